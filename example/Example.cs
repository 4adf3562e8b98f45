// The start: plays the engine's part for the two scripts. It builds the scene, then reads lines:
// "KEYS FRAMES" runs that many 1/60 s frames with those arrows held ("Right 60", "Up+Left 30",
// "none 300"), and "hit TAG" gives the player a trigger contact with a new object of that tag.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Example {
  public static GameObject capsule, player, box;

  // Loads a new scene and builds what the scripts expect in it.
  public static void Setup() {
    SceneManager.LoadScene("Main");
    Engine.Step(0);  // a frame with no arrow held, so none is held over from before
    capsule = new GameObject { tag = "Finish" };
    player = new GameObject();
    player.AddComponent<SpriteRenderer>();
    player.AddComponent<AudioSource>();
    var me = player.AddComponent<objects>();
    me.sprite1 = new Sprite { name = "sprite1" };
    me.sprite2 = new Sprite { name = "sprite2" };
    me.sprite3 = new Sprite { name = "sprite3" };
    me.sprite4 = new Sprite { name = "sprite4" };
    me.crash = new AudioClip { name = "crash" };
    box = new GameObject();
    box.AddComponent<keys>();
  }

  public static void Run(int frames, params KeyCode[] held) {
    for (int i = 0; i < frames; i++) Engine.Step(1f / 60, held);
  }

  public static void Hit(string tag) {
    Engine.Step(0);  // the engine runs Start before any contact
    player.SendMessage("OnTriggerEnter", new GameObject { tag = tag }.AddComponent<Collider>());
  }

  public static string State() {
    var me = player.GetComponent<objects>();
    var sounds = player.GetComponent<AudioSource>().played.Select(p => $"{p.clip.name}@{p.volume}");
    return $"player ({player.transform.x:0.00}, {player.transform.y:0.00}) {player.GetComponent<SpriteRenderer>().sprite?.name}"
      + $" dead={me.dead} falling={me.falling} box ({box.transform.x:0.00}, {box.transform.y:0.00})"
      + $" capsule y={capsule.transform.y:0.00} sounds [{string.Join(" ", sounds)}] scene {SceneManager.loadedScene}";
  }

  public static void Main() {
    Setup();
    for (string line; (line = Console.ReadLine()) != null;) {
      var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
      var arrows = words.Length == 2 && words[0] != "none" ? words[0].Split('+').Select(k => k + "Arrow").ToArray() : new string[0];
      if (words.Length == 2 && words[0] == "hit") Hit(words[1]);
      else if (words.Length == 2 && int.TryParse(words[1], out var frames) && arrows.All(Enum.GetNames<KeyCode>().Contains))
        Run(frames, arrows.Select(Enum.Parse<KeyCode>).ToArray());
      else { Console.WriteLine($"can't read \"{line}\": write KEYS FRAMES (Right 60, Up+Left 30, none 300) or hit TAG"); continue; }
      Console.WriteLine(State());
    }
  }
}

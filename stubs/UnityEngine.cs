// A plain stand-in for the Unity engine, not the engine itself: only the members that src/ and
// example/ call, doing their work in memory. There is no physics, rendering or audio device; the
// host (example/) builds the scene and runs each frame with Engine.Step.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
  public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }

  public class Sprite { public string name; }
  public class AudioClip { public string name; }

  public class GameObject {
    internal readonly List<Component> components = new List<Component>();
    public string tag;
    public Transform transform;
    public GameObject() { transform = AddComponent<Transform>(); Engine.objects.Add(this); }
    // Adds the component and calls its Awake at once.
    public T AddComponent<T>() where T : Component, new() {
      var component = new T { gameObject = this };
      components.Add(component);
      component.Call("Awake");
      return component;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag);
    // Calls the method of that name on each component, private ones too.
    public void SendMessage(string methodName, object value) {
      foreach (var component in components) component.Call(methodName, value);
    }
  }

  public class Component {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal void Call(string method, params object[] args) {
      GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }
  }
  public class Transform : Component {
    public float x, y, z;  // the position; there is no rotation or scale
    public void Translate(float x, float y, float z) { this.x += x; this.y += y; this.z += z; }
  }
  public class SpriteRenderer : Component { public Sprite sprite; }
  public class Collider : Component { }
  public class AudioSource : Component {
    // Each clip played and its volume, as there is no audio device.
    public readonly List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)>();
    public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add((clip, volumeScale)); }
  }

  public class MonoBehaviour : Component {
    internal bool started;
    // Each running coroutine, with the game time at which it is due again.
    internal readonly Dictionary<IEnumerator, double> routines = new Dictionary<IEnumerator, double>();
    public void StartCoroutine(IEnumerator routine) { Resume(routine); }
    internal void Resume(IEnumerator routine) {
      if (routine.MoveNext()) routines[routine] = Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
      else routines.Remove(routine);
    }
  }
  public class WaitForSeconds {
    internal readonly float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
  }
  public static class Time {
    public static float deltaTime { get; internal set; }  // the length of this frame
  }
  public static class Input {
    public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !Engine.before.Contains(key);
  }

  // The host's side: the scene's objects, the game clock and the keys held.
  public static class Engine {
    internal static readonly List<GameObject> objects = new List<GameObject>();
    internal static double time;
    internal static KeyCode[] held = { }, before = { };
    // Runs one frame of that length with those keys held: Start where it has not run yet, then
    // every Update, then the coroutines that are due.
    public static void Step(float seconds, params KeyCode[] keys) {
      before = held; held = keys; Time.deltaTime = seconds; time += seconds;
      var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
      foreach (var b in behaviours.Where(b => !b.started)) { b.started = true; b.Call("Start"); }
      foreach (var b in behaviours) b.Call("Update");
      foreach (var b in behaviours)
        foreach (var routine in b.routines.Where(r => r.Value <= time).Select(r => r.Key).ToList()) b.Resume(routine);
    }
  }
}

namespace UnityEngine.SceneManagement {
  public static class SceneManager {
    public static string loadedScene;  // the last scene loaded, for the host to read
    // Unloads the scene's objects, which ends their coroutines.
    public static void LoadScene(string sceneName) { Engine.objects.Clear(); loadedScene = sceneName; }
  }
}

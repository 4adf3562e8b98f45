// The scripts on the scene that the example builds, run frame by frame on the stand-in engine.
// One class, so the tests never share the engine's static state at the same time.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Each test gets a fresh scene from the constructor, which xUnit runs anew for every test, then
/// drives 1/60 s frames through Example and checks positions, sprites, sounds and the loaded scene,
/// so 60 frames make one game second.
/// </summary>
public class Jobs {
  readonly objects me;
  readonly SpriteRenderer renderer;

  /// <summary>
  /// Setup steps its idle frame before creating the objects, so no Start has run yet when a test
  /// begins.
  /// </summary>
  public Jobs() {
    Example.Setup();
    me = Example.player.GetComponent<objects>();
    renderer = Example.player.GetComponent<SpriteRenderer>();
  }

  [Fact]
  public void KeysMovesAtThreeUnitsASecondAndDiagonally() {
    Example.Run(60, KeyCode.RightArrow);
    // 60 frames with Right held reaching 3 gives three units a second.
    Assert.Equal(3, Example.box.transform.x, 3);
    // x returning to 0 while y reaches 3 shows each held arrow moves at the full rate.
    Example.Run(60, KeyCode.UpArrow, KeyCode.LeftArrow);
    Assert.Equal(0, Example.box.transform.x, 3);
    Assert.Equal(3, Example.box.transform.y, 3);
  }

  [Fact]
  public void ObjectsFindsTheCapsulePicksSpritesOncePerPressAndMovesAtFive() {
    // The first frame runs Start, which finds the capsule and sets sprite1.
    Example.Run(1);
    Assert.Same(Example.capsule, me.capsule);
    Assert.Equal("sprite1", renderer.sprite.name);
    Example.Run(1, KeyCode.UpArrow);
    Assert.Equal("sprite2", renderer.sprite.name);
    renderer.sprite = me.sprite3;
    // GetKeyDown is true only on the frame a key joins the held set, so sprite3 survives; these 60
    // Up frames in all give five units a second.
    Example.Run(59, KeyCode.UpArrow);  // still held: no new press
    Assert.Equal("sprite3", renderer.sprite.name);
    Assert.Equal(5, Example.player.transform.y, 3);
    Example.Run(1, KeyCode.RightArrow);
    Assert.Equal("sprite1", renderer.sprite.name);
    Example.Run(1, KeyCode.DownArrow);
    Assert.Equal("sprite2", renderer.sprite.name);
    Example.Run(1, KeyCode.LeftArrow);
    Assert.Equal("sprite3", renderer.sprite.name);
  }

  [Fact]
  public void ADeadContactPlaysTheCrashThenFallsAndLoadsDead() {
    Example.Hit("dead");
    var played = Assert.Single(Example.player.GetComponent<AudioSource>().played);
    Assert.Equal((me.crash, 0.8f), played);
    Assert.True(me.dead);
    Assert.Equal(10, Example.capsule.transform.y);
    Assert.Equal("sprite4", renderer.sprite.name);
    // The hit's frame takes no time, so falling begins on the 45th frame, at 0.75 s.
    Example.Run(44);
    Assert.False(me.falling);
    Example.Run(1);
    Assert.True(me.falling);
    Example.Hit("dead");  // a second contact while falling changes nothing
    Assert.Single(Example.player.GetComponent<AudioSource>().played);
    Assert.Equal(10, Example.capsule.transform.y);
    Example.Run(239);
    Assert.Equal("Main", SceneManager.loadedScene);
    Example.Run(1);
    // The scene changes 240 frames, four seconds, after falling begins.
    Assert.Equal("Dead", SceneManager.loadedScene);
    Assert.Equal(-20, Example.player.transform.y, 1);
  }

  [Fact]
  public void ASpriteSetBeforeTheFirstFrameIsKept() {
    renderer.sprite = me.sprite3;
    Example.Run(1);
    Assert.Equal("sprite3", renderer.sprite.name);
  }

  [Fact]
  public void AnyOtherContactKillsSilentlyAndArrowsThenDoNothing() {
    Example.Hit("wall");
    Assert.True(me.dead);
    Assert.Empty(Example.player.GetComponent<AudioSource>().played);
    Example.Run(30, KeyCode.RightArrow, KeyCode.UpArrow);
    Assert.Equal(0, Example.player.transform.x);
    Assert.Equal(0, Example.player.transform.y);
    Assert.Equal("sprite4", renderer.sprite.name);
  }
}

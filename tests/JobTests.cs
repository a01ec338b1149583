/*
 * Runs the example scene through Program.Step and checks the printed text and object positions.
 * Run swaps Console.Out for a string writer while it steps through its lines, one 0.5-second frame
 * each, then restores the old writer and returns everything printed. Find looks up objects by name
 * in the shared scene list.
 */
using UnityEngine;
using Xunit;

// The scene is static: the tests stay in one class and put back what they change.
public class JobTests {
  /// <summary>
  /// xUnit creates a new instance for each test, so this Build runs before every test.
  /// </summary>
  Helichange change = Program.Build();

  string Run (params string[] lines) {
    var console = System.Console.Out;
    var output = new System.IO.StringWriter();
    System.Console.SetOut(output);
    foreach (var line in lines) Program.Step(change, line);
    System.Console.SetOut(console);
    return output.ToString();
  }

  static GameObject Find (string name) => GameObject.all.Find(g => g.name == name);

  [Fact]
  public void NeedleFollowsHeightUnlessSwitchedOff () {
    Assert.Contains("needle at 54.381817,525.4667 turned -125", Run(""));
    Assert.Contains("turned -115", Run("up"));
    GameManager.altimeterBool = false;
    Assert.DoesNotContain("draw", Run(""));
    GameManager.altimeterBool = true;
  }

  [Fact]
  public void ViewsCycleAndWrap () {
    foreach (var (word, anchor) in new[] { ("F", "Seat"), ("view", "Left"), ("F", "Right"), ("view", "Back") }) {
      Run(word, "");
      Assert.Equal(Find(anchor).transform.position, Find("Camera").transform.position);
    }
  }

  [Fact]
  public void SwapCyclesThroughPrefabsAndWraps () {
    Run("up");
    foreach (var name in new[] { "Scout", "Gunship", "Scout" })
      Assert.EndsWith($"Hangar (0, 0, 0); {name}(Clone) (0, 15, 0)", Run("C").Trim());
  }

  [Fact]
  public void RocketLaunchesEachTwoSecondsUnlessSparking () {
    Assert.DoesNotContain("play launch", Run("Fire1", "", "", ""));
    Assert.Contains("play launch", Run("up Fire1"));
    Assert.DoesNotContain("play launch", Run("Fire1", "", "", "Fire1"));
    change.HelicopterDefault.GetComponent<helispark>().state = true;
    Assert.DoesNotContain("play launch", Run("Fire1"));
  }

  [Fact]
  public void RocketHitLeavesExplosionAndScorchOnTheCrate () {
    // The crate's centre is at z 20 and each collider is a ball of radius 0.5, so the hit point,
    // and the explosion with it, is expected at z 19.5.
    Run("", "", "", "", "Fire1");
    var scene = Run("");
    Assert.DoesNotContain("Rocket(Clone)", scene);
    Assert.Contains("Explosion(Clone) (0, 5, 19.5)", scene);
    Assert.Same(Find("Crate").transform, Find("Scorch(Clone)").transform.parent);
  }

  [Fact]
  public void GunPushesTheCrateMarksTheRockAndReachesFiftyUnits () {
    var scene = Run("gun");
    Assert.Contains("play gun", scene);
    Assert.Contains("Muzzle", scene);
    Assert.Contains("Spark(Clone) (0, 5, 19.5)", scene);
    Assert.Contains("Crate (0, 5, 21)", scene);
    Assert.Contains("Spark(Clone) (0, 15, 39.5)", Run("up gun"));
    // At z 60 the rock lies beyond fifty units, so the third shot is expected to add no spark,
    // leaving two.
    Find("Rock").transform.position = new Vector3(0, 15, 60);
    Run("gun");
    Assert.Equal(2, GameObject.all.FindAll(g => g.name == "Spark(Clone)").Count);
  }

  [Fact]
  public void BulletFliesUntilItsLifetimeEnds () {
    Assert.Contains("Bullet(Clone) (0, 5, 5)", Run("gun"));
    Assert.DoesNotContain("Bullet(Clone)", Run(""));
  }
}

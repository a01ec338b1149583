// The editor's part: builds the scene and runs a frame for each typed line.
using System.Linq;
using UnityEngine;

/// <summary>
/// Each line read from standard input becomes one Step, and so one 0.5-second frame; the loop ends
/// when ReadLine returns null at the end of input.
/// </summary>
public static class Program {
  public static void Main () {
    var change = Build();
    for (string line; (line = System.Console.ReadLine()) != null;) Step(change, line);
  }

  static GameObject Place (string name, float x, float y, float z) => new(name) { transform = { position = new(x, y, z) } };

  /// <summary>
  /// Prefabs stay in GameObject.all but are inactive, so frames skip them and Step's printout
  /// leaves them out; they only serve as sources for Instantiate.
  /// </summary>
  static GameObject Prefab (string name) => new(name) { activeSelf = false };

  public static Helichange Build () {
    // Clearing first means a second Build, as each test does, starts without objects left over
    // from an earlier scene.
    GameObject.all.Clear();
    var crate = Place("Crate", 0, 5, 20);
    crate.AddComponent<Collider>();
    crate.AddComponent<Rigidbody>();
    Place("Rock", 0, 15, 40).AddComponent<Collider>();
    var camera = Place("Camera", 0, 8, -10);
    var views = camera.AddComponent<HeliCamera>();
    camera.AddComponent<SmoothFollow>();
    views.back = Place("Back", 0, 8, -10).transform;
    views.seat = Place("Seat", 0, 6, 0).transform;
    views.left = Place("Left", -10, 8, 0).transform;
    views.right = Place("Right", 10, 8, 0).transform;

    var rocketObject = Prefab("Rocket");
    var rocketScript = rocketObject.AddComponent<rocket>();
    rocketScript.detonator = Prefab("Explosion");
    rocketScript.scorchMark = Prefab("Scorch");

    var scout = Prefab("Scout");
    scout.AddComponent<helifin>();
    scout.AddComponent<helispark>();
    scout.AddComponent<AudioSource>();
    var gauge = scout.AddComponent<Altimeter>();
    gauge.speedometer_main_tex = new Texture2D { name = "dial" };
    gauge.speedometer_needle_tex = new Texture2D { name = "needle" };
    var launcher = scout.AddComponent<RocketLauncher>();
    // Instantiate points any field holding the source transform at the clone's transform, so in
    // each copied helicopter this refers to that copy.
    launcher.positionr = scout.transform;
    launcher.launchsound = new AudioClip { name = "launch" };
    launcher.gunsound = new AudioClip { name = "gun" };
    launcher.rocketPrefab = rocketObject.AddComponent<Rigidbody>();
    launcher.muzzle = Prefab("Muzzle");
    launcher.gunhit = Prefab("Spark");
    launcher.gunparticle = Prefab("Bullet");
    launcher.gunparticle.AddComponent<SimpleBullet>();

    // The copy is named Scout(Clone) and starts active, hence the rename and SetActive(false) so
    // it can serve as a second prefab.
    var gunship = Object.Instantiate(scout, Vector3.zero, Quaternion.identity);
    gunship.name = "Gunship";
    gunship.SetActive(false);
    var change = Place("Hangar", 0, 0, 0).AddComponent<Helichange>();
    change.HelicopterPrefabs = new[] { scout, gunship };
    change.HelicopterDefault = Object.Instantiate(gunship, new Vector3(0, 5, 0), Quaternion.identity);
    return change;
  }

  public static void Step (Helichange change, string line) {
    foreach (var word in line.Split(' ')) {
      // Words other than gun, view and up, including the empty word that an empty line yields,
      // count as keys or buttons pressed this frame; Engine.Frame clears them afterwards.
      if (word == "gun") change.HelicopterDefault.GetComponent<RocketLauncher>().Fire();
      else if (word == "view") HeliCamera.camBool = true;
      else if (word == "up") change.HelicopterDefault.transform.position += new Vector3(0, 10, 0);
      else Input.down.Add(word);
    }
    Engine.Frame(0.5f);
    System.Console.WriteLine(string.Join("; ", GameObject.all.Where(g => g.activeSelf).Select(g => g.name + " " + g.transform.position)));
  }
}

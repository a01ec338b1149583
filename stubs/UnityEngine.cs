// Stand-in for the Unity engine: the members that the scripts use; drawing and sound are printed.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public struct Vector2(float x, float y) { public float x = x, y = y; }

public struct Vector3(float x, float y, float z) {
  public float x = x, y = y, z = z;
  public static Vector3 zero => new(0, 0, 0);
  public static Vector3 up => new(0, 1, 0);
  public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
  public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
  public static Vector3 operator +(Vector3 a, Vector3 b) => (N.Vector3)a + (N.Vector3)b;
  public static Vector3 operator -(Vector3 a, Vector3 b) => (N.Vector3)a - (N.Vector3)b;
  public static Vector3 operator *(Vector3 a, float d) => (N.Vector3)a * d;
  public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion(float x, float y, float z, float w) {
  public float x = x, y = y, z = z, w = w;
  public static Quaternion identity => new(0, 0, 0, 1);
  public static implicit operator N.Quaternion(Quaternion q) => new(q.x, q.y, q.z, q.w);
  public static implicit operator Quaternion(N.Quaternion q) => new(q.X, q.Y, q.Z, q.W);
  public static Vector3 operator *(Quaternion rotation, Vector3 point) => N.Vector3.Transform(point, rotation);
  public static Quaternion FromToRotation(Vector3 from, Vector3 to) {
    N.Vector3 a = N.Vector3.Normalize(from), b = N.Vector3.Normalize(to);
    return N.Quaternion.Normalize(new(N.Vector3.Cross(a, b), 1 + N.Vector3.Dot(a, b)));
  }
}

public struct Rect(float x, float y, float width, float height) { public float x = x, y = y, width = width, height = height; }

// The GUI rotation, one angle in degrees.
public struct Matrix4x4 { public float angle; }

public struct RaycastHit { public Vector3 point, normal; public Collider collider; }

public struct ContactPoint { public Vector3 point, normal; }

public class Collision { public ContactPoint[] contacts; public Transform transform; }

public enum KeyCode { C, F }

public class Object {
  public string name;
  /// <summary>
  /// Unlike Unity, where a destroyed object also tests false, this stub only checks for null.
  /// </summary>
  public static implicit operator bool(Object o) => o is not null;
  static GameObject Owner(Object obj) => obj as GameObject ?? ((Component)obj).gameObject;
  /// <summary>
  /// Unity removes only a destroyed component, and does so after the current update loop; this stub
  /// drops the owner's whole GameObject from the list at once.
  /// </summary>
  public static void Destroy(Object obj) => GameObject.all.Remove(Owner(obj));

  public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
    var source = Owner(original);
    // The clone is always active, unlike Unity, where cloning an inactive object gives an inactive
    // clone.
    var clone = new GameObject(source.name + "(Clone)") { transform = { position = position, rotation = rotation } };
    foreach (var component in source.components) {
      var copy = (Component)component.MemberwiseClone();
      copy.gameObject = clone;
      foreach (var field in component.GetType().GetFields(GameObject.members))
        if (field.GetValue(component) == source.transform) field.SetValue(copy, clone.transform);
      clone.components.Add(copy);
    }
    foreach (var message in GameObject.wake) clone.SendMessage(message);
    return (T)(original is GameObject ? clone : clone.GetComponent(original.GetType()) as Object);
  }
}

public class GameObject : Object {
  internal const BindingFlags members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
  internal static readonly string[] wake = { "Awake", "OnEnable", "Start" };
  public static List<GameObject> all = new();
  internal List<Component> components = new();
  public Transform transform = new();
  public bool activeSelf = true;
  public GameObject(string name) { this.name = name; all.Add(this); }
  public void SetActive(bool value) => activeSelf = value;
  public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
  public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

  public T AddComponent<T>() where T : Component, new() {
    var component = new T { gameObject = this };
    components.Add(component);
    // Unity calls Start just before a component's first Update; this stub sends it right away,
    // after Awake and OnEnable.
    foreach (var message in wake) Send(component, message);
    return component;
  }

  public void SendMessage(string methodName, params object[] args) => components.ForEach(component => Send(component, methodName, args));

  static void Send(Component component, string methodName, params object[] args) {
    if (component is not Behaviour { enabled: false }) component.GetType().GetMethod(methodName, members)?.Invoke(component, args);
  }
}

public class Component : Object {
  public GameObject gameObject;
  public Transform transform => gameObject.transform;
  public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour { }

public class Transform {
  const float degrees = 180 / MathF.PI;
  public Vector3 position;
  public Quaternion rotation = Quaternion.identity;
  public Transform parent;
  public Vector3 forward => rotation * new Vector3(0, 0, 1);
  public Vector3 up { set => rotation = Quaternion.FromToRotation(Vector3.up, value); }
  public void Translate(Vector3 translation) => position += rotation * translation;

  // Turned about z, then x, then y.
  public Vector3 eulerAngles {
    get {
      Vector3 ahead = forward, right = rotation * new Vector3(1, 0, 0), upward = rotation * Vector3.up;
      return new Vector3(MathF.Asin(Math.Clamp(-ahead.y, -1, 1)), MathF.Atan2(ahead.x, ahead.z), MathF.Atan2(right.y, upward.y)) * degrees;
    }
    set => rotation = N.Quaternion.CreateFromYawPitchRoll(value.y / degrees, value.x / degrees, value.z / degrees);
  }
}

public class Texture2D : Object { }

public class AudioClip : Object { }

public class GUIStyle { }

public class Collider : Component { }

public class AudioSource : Behaviour { public void PlayOneShot(AudioClip clip) => Console.WriteLine("play " + clip.name); }

public static class GUI {
  public static Matrix4x4 matrix;
  public static void DrawTexture(Rect position, Texture2D image) => Console.WriteLine($"draw {image.name} at {position.x},{position.y} turned {matrix.angle}");
}

public static class GUIUtility {
  /// <summary>
  /// The pivot is ignored and only the angle is summed, unlike Unity, which rotates GUI.matrix
  /// about the pivot.
  /// </summary>
  public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => GUI.matrix.angle += angle;
}

public class Rigidbody : Component {
  public Vector3 velocity;
  public void AddForce(Vector3 force) => velocity += force * 0.02f;
  /// <summary>
  /// The position is ignored here, so no torque arises as it would in Unity.
  /// </summary>
  public void AddForceAtPosition(Vector3 force, Vector3 position) => AddForce(force);

  /// <summary>
  /// No gravity is applied here, unlike a Unity Rigidbody with default settings.
  /// </summary>
  void FixedUpdate() {
    var step = velocity * Time.deltaTime;
    if (!Physics.Raycast(transform.position, velocity, out var hit, ((N.Vector3)step).Length())) transform.position += step;
    else {
      transform.position = hit.point;
      velocity = Vector3.zero;
      var contacts = new[] { new ContactPoint { point = hit.point, normal = hit.normal } };
      gameObject.SendMessage("OnCollisionEnter", new Collision { contacts = contacts, transform = hit.collider.transform });
    }
  }
}

public static class Physics {
  // Each Collider is a ball of half a unit; a ray that starts inside one passes out of it.
  public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
    hitInfo = new RaycastHit();
    var unit = N.Vector3.Normalize(direction);
    foreach (var g in GameObject.all) {
      N.Vector3 offset = origin - g.transform.position;
      float along = N.Vector3.Dot(offset, unit), outside = offset.LengthSquared() - 0.25f;
      float distance = -along - MathF.Sqrt(along * along - outside);
      if (g.activeSelf && outside > 0 && distance >= 0 && distance <= maxDistance && g.GetComponent<Collider>() is Collider collider) {
        maxDistance = distance;
        var point = origin + (Vector3)(unit * distance);
        hitInfo = new RaycastHit { point = point, normal = (point - g.transform.position) * 2, collider = collider };
      }
    }
    return hitInfo.collider;
  }
}

public static class Time { public static float time, deltaTime; }

public static class Screen { public const int width = 800, height = 600; }

public static class Input {
  public static List<string> down = new();
  public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
  public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
}

public static class Random {
  public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Engine {
  public static void Frame(float deltaTime) {
    Time.deltaTime = deltaTime;
    Time.time += deltaTime;
    var scene = GameObject.all.ToArray();
    foreach (var message in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
      foreach (var g in scene) if (g.activeSelf) g.SendMessage(message);
    Input.down.Clear();
  }
}

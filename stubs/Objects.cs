// Stand-in for Unity 4's objects and components (UnityEngine): GameObject, its components, the
// behaviours and their coroutines, assets as named placeholders. Written for this project's scripts;
// not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
  public class HideInInspector : Attribute { }

  public class Object
  {
    string objectName;
    internal bool destroyed;
    public virtual string name { get => objectName; set => objectName = value; }

    // As Unity: a destroyed object tests false.
    public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

    public static Object Instantiate(Object original) => Copy(original, null);
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Copy(original, position);

    static Object Copy(Object original, Vector3? position)
    {
      var source = original as GameObject ?? ((Component)original).gameObject;
      var copy = source.Clone();
      copy.name = original.name + "(Clone)";
      if (position.HasValue) copy.transform.position = position.Value;
      Engine.Enter(copy);
      return original is GameObject ? copy : copy.GetComponent(original.GetType());
    }

    // Gone at the end of the frame, with the object's coroutines.
    public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);
  }

  public class GameObject : Object
  {
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
      this.name = name;
      AddComponent<Transform>();
    }

    GameObject() { }

    public Transform transform => (Transform)components[0];
    public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

    public T AddComponent<T>() where T : Component, new()
    {
      var component = new T { gameObject = this };
      // As Unity builds them: serializable class fields (GUIStyle) are never null, nor public strings.
      foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
      {
        if (field.GetValue(component) != null || field.IsDefined(typeof(NonSerializedAttribute))) continue;
        if (field.FieldType == typeof(string)) field.SetValue(component, "");
        else if (field.FieldType.IsDefined(typeof(SerializableAttribute), false) && field.FieldType.IsClass && field.FieldType.GetConstructor(Type.EmptyTypes) != null)
          field.SetValue(component, Activator.CreateInstance(field.FieldType));
      }
      components.Add(component);
      return component;
    }

    public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
    public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

    public static GameObject Find(string name) => Engine.scene.Find(go => go.name == name);

    // A field-by-field copy of each component; references into the original point into the copy.
    internal GameObject Clone()
    {
      var copy = new GameObject { name = name };
      var map = new Dictionary<object, object> { [this] = copy };
      foreach (var component in components)
      {
        var twin = (Component)Activator.CreateInstance(component.GetType(), true);
        map[component] = twin;
        copy.components.Add(twin);
      }
      foreach (var component in components)
        for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
          foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
          {
            var value = field.GetValue(component);
            field.SetValue(map[component], value != null && map.TryGetValue(value, out var mapped) ? mapped : value);
          }
      return copy;
    }
  }

  public class Component : Object
  {
    public GameObject gameObject;
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public Transform transform => gameObject.transform;
    public Renderer renderer => gameObject.renderer;
    public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
    public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));
    public Component GetComponent(Type type) => gameObject.GetComponent(type);
  }

  public class Transform : Component
  {
    public Vector3 position;
    public Vector3 localScale = Vector3.one;
    public void Translate(Vector3 v) => position = position + v;
  }

  public class Renderer : Component
  {
    public bool enabled = true;
  }

  public class Behaviour : Component
  {
    public bool enabled = true;
  }

  public class MonoBehaviour : Behaviour
  {
    internal bool started;

    public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    public static void print(object message) => Debug.Log(message);
  }

  public class Coroutine
  {
    internal MonoBehaviour owner;
    internal IEnumerator routine;
    internal double due;
    internal int frame;
  }

  public class WaitForSeconds
  {
    internal readonly float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
  }

  public class Camera : Behaviour
  {
    public float orthographicSize = 5;

    /// <summary>
    /// This stub takes the first scene object with a Camera as main, unlike Unity, which picks the
    /// enabled camera tagged MainCamera.
    /// </summary>
    public static Camera main => (Camera)Engine.scene.Find(go => go.GetComponent(typeof(Camera)))?.GetComponent(typeof(Camera));

    // Orthographic: Screen.height pixels span twice orthographicSize world units.
    public Ray ScreenPointToRay(Vector3 point)
    {
      float unit = Screen.height / (2 * orthographicSize);
      var at = transform.position;
      return new Ray(new Vector3(at.x + (point.x - Screen.width / 2f) / unit, at.y + (point.y - Screen.height / 2f) / unit, at.z), new Vector3(0, 0, 1));
    }

    public Vector3 WorldToScreenPoint(Vector3 world)
    {
      float unit = Screen.height / (2 * orthographicSize);
      var at = transform.position;
      return new Vector3(Screen.width / 2f + (world.x - at.x) * unit, Screen.height / 2f + (world.y - at.y) * unit, world.z - at.z);
    }
  }

  public class Collider : Component { }

  public class BoxCollider : Collider
  {
    public Vector3 size = Vector3.one;
  }

  public struct Ray
  {
    public Vector3 origin, direction;
    public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
  }

  public struct RaycastHit
  {
    public Collider collider;
  }

  public static class Physics
  {
    // The ray runs along +z: it hits the nearest box collider that holds its x and y.
    public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
    {
      hit = new RaycastHit();
      float nearest = float.MaxValue;
      foreach (var go in Engine.scene)
        if (go.GetComponent(typeof(BoxCollider)) is BoxCollider box)
        {
          var p = go.transform.position;
          var s = go.transform.localScale;
          float depth = p.z - ray.origin.z;
          if (Math.Abs(ray.origin.x - p.x) <= box.size.x * Math.Abs(s.x) / 2 && Math.Abs(ray.origin.y - p.y) <= box.size.y * Math.Abs(s.y) / 2
              && depth >= 0 && depth <= distance && depth < nearest)
          {
            nearest = depth;
            hit.collider = box;
          }
        }
      return hit.collider != null;
    }
  }

  public class AudioClip : Object { }

  public class AudioSource : Behaviour
  {
    public AudioClip clip;
    /// <summary>
    /// No sound plays in this stub: the clip's name is recorded in Engine.sounds, where Unity would
    /// play the clip.
    /// </summary>
    public void Play() => Engine.sounds.Add(clip ? clip.name : "(no clip)");
    public void PlayDelayed(float delay) => Engine.sounds.Add((clip ? clip.name : "(no clip)") + " after " + delay + " s");
  }

  public class GUIText : Behaviour
  {
    public string text = "";
  }

  public class Texture : Object { }

  public class Texture2D : Texture
  {
    /// <summary>
    /// This stub ignores the size, unlike Unity, which makes a texture of that size.
    /// </summary>
    public Texture2D(int width, int height) { }
  }

  public class GUISkin : Object { }
}

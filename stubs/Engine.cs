// Stand-in for Unity 4's player loop (UnityEngine): scenes built by registered builders, the
// messages, coroutines, the fixed 60-a-second frame, input, Application, Time, Screen, Debug and
// PlayerPrefs kept in a text file. Written for this project's scripts; not Unity's code. `Engine`
// is the host's side: the player registers the scenes, feeds the input and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public static class Engine
  {
    public const float FrameTime = 1 / 60f;
    public static readonly List<GameObject> scene = new List<GameObject>();
    public static readonly List<string> sounds = new List<string>(), evals = new List<string>(), logs = new List<string>();
    public static string sceneName;
    public static int frames;

    // This frame's input, set by the host: the mouse in GUI pixels (y down), the left button held,
    // the wheel in pixels, a typed character, Backspace, the keys held ("c", "up", "right").
    public static Vector2 mouse;
    public static bool button, backspace;
    public static float wheel;
    public static char typed;
    public static readonly HashSet<string> keys = new HashSet<string>();
    internal static bool buttonDown, buttonUp;
    static bool buttonBefore;

    static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
    static readonly List<Coroutine> coroutines = new List<Coroutine>();
    static readonly List<GameObject> doomed = new List<GameObject>();
    static string levelToLoad;

    public static void Reset(string prefsFile)
    {
      foreach (var go in scene.ToList()) Kill(go);
      doomed.Clear(); builders.Clear();
      sounds.Clear(); evals.Clear(); logs.Clear();
      frames = 0; levelToLoad = null; sceneName = null;
      mouse = Vector2.zero; button = buttonBefore = backspace = false; wheel = 0; typed = '\0'; keys.Clear();
      GUI.Reset();
      PlayerPrefs.Open(prefsFile);
    }

    public static void RegisterScene(string name, Action builder) => builders[name] = builder;

    // Every object of the scene is destroyed (coroutines stop) and the named builder runs.
    public static void Load(string name)
    {
      foreach (var go in scene.ToList()) Kill(go);
      sceneName = name;
      builders[name]();
    }

    // The object enters the scene: Awake, then Main, on each behaviour.
    public static void Enter(GameObject go)
    {
      scene.Add(go);
      foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) Send(b, "Awake");
      foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) Send(b, "Main");
    }

    internal static void Destroy(GameObject go) => doomed.Add(go);

    static void Kill(GameObject go)
    {
      go.destroyed = true;
      foreach (var c in go.components) c.destroyed = true;
      scene.Remove(go);
      coroutines.RemoveAll(c => c.owner.gameObject == go);
    }

    internal static void RequestLoad(string name) => levelToLoad = name;

    static List<MonoBehaviour> Behaviours() => scene.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();

    // One frame: input; Start for new behaviours; Update; due coroutines; OnGUI; destroys; a
    // requested scene load.
    public static void Frame()
    {
      buttonDown = button && !buttonBefore;
      buttonUp = !button && buttonBefore;
      buttonBefore = button;
      Event.current = new Event { character = typed };
      foreach (var b in Behaviours().Where(b => !b.started))
      {
        b.started = true;
        if (Send(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
      }
      foreach (var b in Behaviours().Where(b => b.started && b.enabled)) Send(b, "Update");
      foreach (var c in coroutines.ToList())
        if (c.frame < frames && Time.time + 1e-4 >= c.due) Step(c);
      GUI.BeginFrame();
      foreach (var b in Behaviours().Where(b => b.started && b.enabled))
      {
        GUI.BeginCall();
        Send(b, "OnGUI");
      }
      GUI.EndFrame();
      foreach (var go in doomed) Kill(go);
      doomed.Clear();
      if (levelToLoad != null)
      {
        var name = levelToLoad;
        levelToLoad = null;
        GUI.Reset();
        Load(name);
      }
      frames++;
      typed = '\0'; backspace = false; wheel = 0;
    }

    internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
    {
      var c = new Coroutine { owner = owner, routine = routine };
      coroutines.Add(c);
      Step(c);
      return c;
    }

    // Runs to the next yield; a WaitForSeconds resumes once that much game time has passed, any
    // other yield in the next frame.
    static void Step(Coroutine c)
    {
      bool more;
      try { more = c.routine.MoveNext(); }
      catch (Exception e) { Debug.Log("Exception: " + e); more = false; }
      if (!more) { coroutines.Remove(c); return; }
      c.frame = frames;
      c.due = Time.time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
    }

    static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

    // Calls the message by name, as Unity does; an exception is logged and the frame goes on.
    static object Send(MonoBehaviour b, string message)
    {
      var key = (b.GetType(), message);
      if (!methods.TryGetValue(key, out var method))
        methods[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
      try { return method?.Invoke(b, null); }
      catch (TargetInvocationException e) { Debug.Log("Exception: " + e.InnerException); return null; }
    }
  }

  public static class Application
  {
    public static bool runInBackground;
    // Takes effect at the end of the frame.
    public static void LoadLevel(string name) => Engine.RequestLoad(name);
    // No web page here: the script is recorded.
    public static void ExternalEval(string script) => Engine.evals.Add(script);
  }

  public static class Time
  {
    public static float deltaTime => Engine.FrameTime;
    public static float time => Engine.frames / 60f;
    public static float timeScale = 1;
  }

  public static class Screen
  {
    public static int width => 960;
    public static int height => 600;
    public static bool showCursor = true;
  }

  public static class Debug
  {
    public static void Log(object message) => Engine.logs.Add(message + "");
  }

  public enum KeyCode { UpArrow, RightArrow }

  public static class Input
  {
    // In screen pixels, y up.
    public static Vector3 mousePosition => new Vector3(Engine.mouse.x, Screen.height - Engine.mouse.y, 0);
    public static bool GetMouseButtonDown(int button) => button == 0 && Engine.buttonDown;
    public static bool GetMouseButtonUp(int button) => button == 0 && Engine.buttonUp;
    public static bool GetKey(string name) => Engine.keys.Contains(name);
    public static bool GetKey(KeyCode key) => GetKey(key == KeyCode.UpArrow ? "up" : "right");
  }

  // Kept in a text file, one key a line (kind, key, value), written at each change.
  public static class PlayerPrefs
  {
    static readonly Dictionary<string, object> values = new Dictionary<string, object>();
    static string file;

    internal static void Open(string path)
    {
      file = path;
      values.Clear();
      if (!File.Exists(path)) return;
      foreach (var line in File.ReadAllLines(path))
      {
        var part = line.Split('\t', 3);
        if (part.Length < 3) continue;
        var text = System.Text.RegularExpressions.Regex.Unescape(part[2]);
        values[part[1]] = part[0] == "int" ? int.Parse(text) : part[0] == "float" ? float.Parse(text, System.Globalization.CultureInfo.InvariantCulture) : text;
      }
    }

    static void Save()
    {
      File.WriteAllLines(file, values.Select(kv =>
        (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t" + kv.Key + "\t" +
        (kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value + "").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t")));
    }

    static void Set(string key, object value) { values[key] = value; Save(); }
    static T Get<T>(string key, T missing) => values.TryGetValue(key, out var v) && v is T t ? t : missing;

    public static void SetInt(string key, int value) => Set(key, value);
    public static void SetFloat(string key, float value) => Set(key, value);
    public static void SetString(string key, string value) => Set(key, value);
    public static int GetInt(string key) => Get(key, 0);
    public static float GetFloat(string key) => Get(key, 0f);
    public static string GetString(string key) => Get(key, "");
    public static bool HasKey(string key) => values.ContainsKey(key);
    public static void DeleteAll() { values.Clear(); Save(); }
  }
}

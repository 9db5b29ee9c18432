// Stand-in for Unity 4's immediate-mode GUI (UnityEngine): each draw call records what it shows on
// the 960 x 600 screen; scroll views clip and scroll; buttons, toggles, the vertical slider and the
// text field take the mouse and the keyboard. Written for this project's scripts; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public enum TextAnchor { UpperLeft, MiddleCenter }

  public class GUIStyleState
  {
    public Color textColor = Color.black;
  }

  [Serializable]
  public class GUIStyle
  {
    public GUIStyleState normal = new GUIStyleState();
    public int fontSize;
    public TextAnchor alignment;
  }

  public class GUIContent
  {
    public string text = "";
    public Texture image;
    public string tooltip = "";
    public GUIContent(string text, string tooltip = "") { this.text = text; this.tooltip = tooltip; }
    public GUIContent(Texture image, string tooltip = "") { this.image = image; this.tooltip = tooltip; }
  }

  public class Event
  {
    // This frame's typed character, '\0' when none.
    public char character;
    public static Event current = new Event();
  }

  // One thing shown on the screen: its kind (label, box, button, toggle, textfield, texture), its
  // text or texture name, its rect in screen pixels (y down) and its colour.
  public class DrawItem
  {
    public string kind, text;
    public Texture image;
    public Rect rect;
    public Color color;
    public bool on;
  }

  public static class GUI
  {
    public static GUISkin skin;
    public static int depth;
    public static Color color = Color.white;
    public static Matrix4x4 matrix = Matrix4x4.identity;
    public static string tooltip = "";

    // What the last frame showed, in drawing order.
    public static List<DrawItem> screen = new List<DrawItem>();
    static List<DrawItem> drawing = new List<DrawItem>();
    static readonly Stack<(Rect clip, float dx, float dy)> views = new Stack<(Rect, float, float)>();
    static string hot, keyboard;
    static bool pressTaken, wheelTaken;
    static int keyboardFrame = -1;

    internal static void Reset() { hot = keyboard = null; screen = new List<DrawItem>(); }

    internal static void BeginFrame()
    {
      drawing = new List<DrawItem>();
      pressTaken = wheelTaken = false;
    }

    // Each OnGUI call starts with no tooltip, white, the identity matrix and the default skin.
    internal static void BeginCall()
    {
      tooltip = "";
      color = Color.white;
      matrix = Matrix4x4.identity;
      skin = null;
      views.Clear();
    }

    internal static void EndFrame()
    {
      screen = drawing;
      if (Engine.buttonDown && keyboardFrame != Engine.frames) keyboard = null;
      if (Engine.buttonUp) hot = null;
    }

    // The innermost open scroll view: its clip on the screen and its content's offset; else the screen.
    static (Rect clip, float dx, float dy) Top => views.Count > 0 ? views.Peek() : (new Rect(0, 0, Screen.width, Screen.height), 0f, 0f);

    static Rect Clip => Top.clip;

    // From GUI pixels inside the open scroll views to screen pixels.
    static Rect Place(Rect r)
    {
      var (_, dx, dy) = Top;
      return new Rect((r.x + dx) * matrix.m00 + matrix.m03, (r.y + dy) * matrix.m11 + matrix.m13, r.width * matrix.m00, r.height * matrix.m11);
    }

    static bool Under(Rect s) => s.Contains(Engine.mouse) && Clip.Contains(Engine.mouse);

    static string Key(string kind, Rect s) => kind + " " + s.x + " " + s.y + " " + s.width + " " + s.height;

    // Records what is shown (nothing outside the clip) and takes the control's tooltip when the
    // mouse is over it.
    static Rect Draw(string kind, Rect r, GUIContent content, GUIStyle style, bool on = false)
    {
      var s = Place(r);
      if (!s.Overlaps(Clip)) return s;
      drawing.Add(new DrawItem { kind = kind, text = content.text, image = content.image, rect = s, on = on, color = style == null ? color : color * style.normal.textColor });
      if (content.tooltip != "" && Under(s)) tooltip = content.tooltip;
      return s;
    }

    // The first control under a press takes it; a release over the control that took it clicks.
    static bool Press(string key, Rect s)
    {
      if (!Engine.buttonDown || pressTaken || !Under(s)) return false;
      pressTaken = true;
      hot = key;
      return true;
    }

    static bool Clicked(string key, Rect s)
    {
      if (!Engine.buttonUp || hot != key) return false;
      hot = null;
      return Under(s);
    }

    public static void Label(Rect r, string text) => Draw("label", r, new GUIContent(text), null);
    public static void Label(Rect r, string text, GUIStyle style) => Draw("label", r, new GUIContent(text), style);
    public static void Label(Rect r, Texture image) => Draw("label", r, new GUIContent(image), null);
    public static void Label(Rect r, GUIContent content) => Draw("label", r, content, null);
    public static void Label(Rect r, GUIContent content, GUIStyle style) => Draw("label", r, content, style);
    public static void Box(Rect r, GUIContent content) => Draw("box", r, content, null);
    public static void Box(Rect r, GUIContent content, GUIStyle style) => Draw("box", r, content, style);
    public static void DrawTexture(Rect r, Texture image) => Draw("texture", r, new GUIContent(image), null);

    public static bool Button(Rect r, GUIContent content) => Button(r, content, null);
    public static bool Button(Rect r, string text, GUIStyle style) => Button(r, new GUIContent(text), style);
    public static bool Button(Rect r, GUIContent content, GUIStyle style)
    {
      var s = Draw("button", r, content, style);
      var key = Key("button", s);
      Press(key, s);
      return Clicked(key, s);
    }

    public static bool Toggle(Rect r, bool value, string text)
    {
      var s = Place(r);
      var key = Key("toggle", s);
      Press(key, s);
      if (Clicked(key, s)) value = !value;
      Draw("toggle", r, new GUIContent(text), null, value);
      return value;
    }

    // While the left button, pressed inside it, is held, the value follows the mouse's y: top at
    // the top edge, bottom at the bottom edge.
    public static float VerticalSlider(Rect r, float value, float top, float bottom)
    {
      var s = Place(r);
      var key = Key("slider", s);
      Press(key, s);
      if (Engine.button && hot == key)
        value = Math.Clamp(top + (bottom - top) * (Engine.mouse.y - s.y) / s.height, Math.Min(top, bottom), Math.Max(top, bottom));
      return value;
    }

    // A press inside gives it the keyboard; then typed characters are appended up to maxLength
    // and Backspace removes the last one.
    public static string TextField(Rect r, string text, int maxLength, GUIStyle style)
    {
      var s = Place(r);
      var key = Key("textfield", s);
      if (Press(key, s)) { keyboard = key; keyboardFrame = Engine.frames; }
      if (keyboard == key)
      {
        if (Event.current.character != '\0' && text.Length < maxLength) text += Event.current.character;
        if (Engine.backspace && text.Length > 0) text = text.Substring(0, text.Length - 1);
      }
      Draw("textfield", r, new GUIContent(text), style);
      return text;
    }

    // Content is drawn at position + (r - view.position) - scroll, clipped to position; the wheel
    // over position scrolls within 0 ... view.height - position.height.
    public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view)
    {
      var p = Place(position);
      if (Engine.wheel != 0 && !wheelTaken && Under(p))
      {
        wheelTaken = true;
        scroll.y += Engine.wheel;
      }
      scroll.x = Math.Clamp(scroll.x, 0, Math.Max(0, view.width - position.width));
      scroll.y = Math.Clamp(scroll.y, 0, Math.Max(0, view.height - position.height));
      var c = Clip;
      float x0 = Math.Max(p.x, c.x), y0 = Math.Max(p.y, c.y);
      var clip = new Rect(x0, y0, Math.Max(0, Math.Min(p.xMax, c.xMax) - x0), Math.Max(0, Math.Min(p.yMax, c.yMax) - y0));
      var (_, dx, dy) = Top;
      views.Push((clip, dx + position.x - view.x - scroll.x, dy + position.y - view.y - scroll.y));
      return scroll;
    }

    public static void EndScrollView() => views.Pop();
  }
}

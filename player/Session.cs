// The host's part: takes the user's commands, runs the frames (60 a second of game time) and prints
// what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Player
{
  /// <summary>
  /// Engine and GUI are static, so a new Session resets the running game and its prefs file rather
  /// than running a second game beside it.
  /// </summary>
  public class Session
  {
    public Session(string prefsFile)
    {
      // With the invariant culture, float.Parse of command arguments and the printed time use a
      // dot on any machine, so "wait 1.5" means 90 frames.
      CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
      // The order matters: Reset clears the registered builders, Register refills them, and Load
      // then needs "game01" registered, or its dictionary lookup throws.
      Engine.Reset(prefsFile);
      Scenes.Register();
      Engine.Load("game01");
    }

    // Runs one command, one frame at least, and returns what it prints.
    public string Run(string line)
    {
      var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
      if (word.Length == 0) return "";
      try
      {
        switch (word[0])
        {
          case "move": Mouse(word); Frames(1); break;
          case "down": Mouse(word); Engine.button = true; Frames(1); break;
          case "up": Mouse(word); Engine.button = false; Frames(1); break;
          // GUI.Button clicks only on a release that follows a press in an earlier frame, so a
          // click takes two frames: down, then up.
          case "click": Mouse(word); Engine.button = true; Frames(1); Engine.button = false; Frames(1); break;
          case "scroll": Mouse(word); Engine.wheel = float.Parse(word[3]); Frames(1); break;
          case "type":
            // Keeps the text after the command word with its inner spaces, so "type  a b" types
            // 'a', ' ', 'b' at one frame each, and a text field sees one character per frame.
            var text = line.Trim().Substring(4).TrimStart();
            foreach (char c in text) { Engine.typed = c; Frames(1); }
            if (text == "") Frames(1);
            break;
          case "backspace": Engine.backspace = true; Frames(1); break;
          case "hold": Engine.keys.UnionWith(word[1].Split(',')); Frames(Seconds(word[2])); Engine.keys.Clear(); break;
          case "wait": Frames(Seconds(word[1])); break;
          case "show": Frames(1); return Show();
          default: return "unknown command: " + word[0] + "\n";
        }
      }
      catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
      {
        return "bad command: " + line + "\n";
      }
      return "";
    }

    static void Mouse(string[] word) => Engine.mouse = new Vector2(float.Parse(word[1]), float.Parse(word[2]));

    /// <summary>
    /// Turns seconds into frames, rounded, with at least one: "2" gives 120 frames and "0.001"
    /// gives 1.
    /// </summary>
    static int Seconds(string s) => Math.Max(1, (int)Math.Round(double.Parse(s) * 60));

    static void Frames(int n)
    {
      for (int i = 0; i < n; i++) Engine.Frame();
    }

    static string Quote(string text) => "\"" + text.Replace("\n", "\\n") + "\"";

    static string Colour(Color c, string word = " colour ") => c == Color.white ? "" : word + (Color32)c;

    // The scene and the time; each shown text and texture with its GUI position and colour; each
    // shown sprite; each enabled GUIText; then the sounds, ExternalEval scripts and log lines since
    // the last show.
    static string Show()
    {
      var o = new StringBuilder();
      // Frame increments frames after each run, so frames - 1 is the frame just shown, and the
      // first show after start prints time 0.00.
      o.AppendLine("scene " + Engine.sceneName + " time " + ((Engine.frames - 1) / 60f).ToString("0.00"));
      foreach (var item in GUI.screen)
      {
        // Skips transparent items, and labels or boxes with neither image nor text. Because &&
        // binds tighter than ||, the alpha test covers every kind.
        if (item.color.a <= 0 || item.kind is "label" or "box" && item.image == null && item.text == "") continue;
        var what = item.kind == "toggle" ? (item.on ? "on" : "off") : item.image != null ? item.image.name : Quote(item.text);
        o.AppendLine(item.kind + " " + what + " " + Math.Round(item.rect.x) + "," + Math.Round(item.rect.y) + Colour(item.color));
      }
      foreach (var go in Engine.scene)
      {
        if (go.GetComponent<tk2dSprite>() is tk2dSprite sprite && go.renderer && go.renderer.enabled)
        {
          // With the camera at (0, 0, -10) and orthographicSize 5 there are 60 pixels a unit. A
          // sprite at (-8.3, -4.2) maps to x 480 - 498 = -18 and y 300 - 252 = 48 with y up, and
          // it is printed as -18,552 with y down.
          var at = Camera.main.WorldToScreenPoint(go.transform.position);
          o.AppendLine("sprite " + go.name + " " + (go.GetComponent<tk2dSpriteAnimator>().clip ?? "-") + " " + Math.Round(at.x) + "," + Math.Round(Screen.height - at.y) + Colour(sprite.color, " tint "));
        }
        if (go.GetComponent<GUIText>() is GUIText guiText && guiText.enabled) o.AppendLine("guitext " + Quote(guiText.text));
      }
      foreach (var s in Engine.sounds) o.AppendLine("sound " + s);
      foreach (var s in Engine.evals) o.AppendLine("eval " + s);
      foreach (var s in Engine.logs) o.AppendLine("log " + s);
      Engine.sounds.Clear(); Engine.evals.Clear(); Engine.logs.Clear();
      return o.ToString();
    }
  }
}

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One run of the player, as a user would start it: the scenes it builds, the commands it takes, the
// screen it prints.
public sealed class Game : IDisposable
{
  public readonly string Prefs;
  readonly Session session;

  public Game(string prefs = null)
  {
    Prefs = prefs ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
    // A new program starts with the walker's shared counter at 0.
    whiteZombieScript.numberOfTurnsCounter = 0;
    session = new Session(Prefs);
  }

  public string Run(params string[] commands) => string.Concat(commands.Select(session.Run));

  public string Show() => Run("show");

  public void ClickGlobe(int times)
  {
    for (int i = 0; i < times; i++) Run("click 320 250");
  }

  // The count drawn at the top left.
  public static double CountIn(string screen) => double.Parse(Regex.Match(screen, "label \"([0-9,]+)\" 53,18").Groups[1].Value.Replace(",", ""), CultureInfo.InvariantCulture);

  public double Count() => CountIn(Show());

  // Shows the frame of the game's next one-a-second tick: sprites it pops have no clip yet ("-").
  public string ShowTick()
  {
    do Run("wait 0.01"); while (Engine.frames % 60 != 0);
    return Show();
  }

  public static int Popped(string screen) => Regex.Matches(screen, "^sprite ZombieAnimatedSprite\\(Clone\\) - ", RegexOptions.Multiline).Count;

  public addZombieScript Script => (addZombieScript)GameObject.Find("Main Camera").GetComponent(typeof(addZombieScript));

  public int Zombies() => Regex.Matches(Show(), "^sprite ZombieAnimatedSprite", RegexOptions.Multiline).Count;

  public void Dispose() => File.Delete(Prefs);
}

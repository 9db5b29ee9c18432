/*
 * Drives one fresh Game per test through the commands a user would give (click, move, down, up,
 * scroll, wait, hold, type) and checks the printed screen for labels, buttons, textures and
 * sprites at exact coordinates. Each Game gets its own prefs file, deleted when the using block
 * disposes it; a second Game opened on the same file stands for the next start. PlayerPrefs is
 * read through static calls and Game resets a static walker counter, which is why Game's assembly
 * attribute turns off parallel test runs.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One test for each job the game offers, run as the player runs it.
public class JobTests
{
  /// <summary>
  /// Picks the panel title drawn at y 18. It gives an empty string when none of the three titles is
  /// on screen, so a missing panel fails Assert.Equal with a readable value.
  /// </summary>
  static string Title(string screen) => Regex.Match(screen, "label \"(SHOP|UPGRADE|EXTRAS)\" \\d+,18").Groups[1].Value;

  // Blinking texts show in some frames only: show until the text is there.
  static string ShowUntil(Game game, string text)
  {
    var screen = "";
    // Gives up after 60 shows so a text that never appears cannot loop forever; the last screen is
    // returned and the caller's Contains fails on it.
    for (int i = 0; i < 60 && !screen.Contains(text); i++) screen = game.Show();
    return screen;
  }

  [Fact]
  public void Start_ShowsTheCountTheIconAndTheGlobe()
  {
    using var game = new Game();
    var screen = game.Show();
    Assert.Contains("label \"0\" 53,18", screen);
    Assert.Contains("box zombieGeneralCounter 8,9", screen);
    Assert.Contains("button \"\" 270,200", screen);
    Assert.DoesNotContain("SHOP", screen);
  }

  [Fact]
  public void ClickingTheGlobe_AddsTheClickValueAndSendsAZombieOff()
  {
    using var game = new Game();
    // 100,450 is off the globe and must not count.
    game.Run("click 100 450");
    Assert.Equal(0, game.Count());
    game.ClickGlobe(1);
    var screen = game.Run("show", "show");
    Assert.Contains("label \"1\" 53,18", screen);
    // The pattern accepts the sent-off zombie anywhere from 317 to 319 across and 251 to 253 down,
    // just beside the 320,250 click.
    Assert.Matches("sprite ZombieAnimatedSprite\\(Clone\\) Zombie 31[7-9],25[1-3]", screen);
    game.ClickGlobe(9);
    game.Run("wait 14");
    Assert.Equal(0, game.Zombies());
  }

  [Fact]
  public void Shops_AppearAtThePriceBeforeAndSellOnlyWithEnough()
  {
    using var game = new Game();
    // Nine zombies do not bring BITE; the tenth does. 901,156 is its BUY button, and with 10
    // against a price of 50 the purchase must not happen.
    game.ClickGlobe(9);
    Assert.DoesNotContain("BITE", game.Show());
    game.ClickGlobe(1);
    game.Run("click 901 156");
    var screen = game.Show();
    Assert.Contains("label \"BITE\" 646,75", screen);
    Assert.Contains("label \"50\" 646,124", screen);
    Assert.Contains("label \"OWN : 0\" 656,182", screen);
    Assert.Contains("label \"10\" 53,18", screen);
    Assert.DoesNotContain("NEEDLE", screen);
    game.ClickGlobe(40);
    game.Run("click 901 156");
    screen = game.Show();
    Assert.Contains("label \"OWN : 1\" 656,182", screen);
    // Buying at exactly 50 leaves 0 and raises the price by an eighth: 50 × 1.125 = 56.25, drawn
    // as 56. NEEDLE, at 500, shows only now.
    Assert.Contains("label \"56\" 646,124", screen);
    Assert.Contains("label \"0\" 53,18", screen);
    Assert.Contains("label \"NEEDLE\" 646,225", screen);
    Assert.Contains("label \"500\" 646,274", screen);
    Assert.Contains("button \"BUY\" 876,292", screen);
  }

  [Fact]
  public void Production_AddsItsValueEverySecondAndPopsASprite()
  {
    using var game = new Game();
    game.ClickGlobe(50);
    game.Run("click 901 156");
    // ShowTick waits for the next one-second frame; one BITE adds 1 between two such frames and
    // pops one new sprite.
    var count = Game.CountIn(game.ShowTick());
    var screen = game.ShowTick();
    Assert.Equal(count + 1, Game.CountIn(screen));
    Assert.Equal(1, Game.Popped(screen));
  }

  [Fact]
  public void Upgrades_AreSoldFromTheUpgradePanelOnceUnlocked()
  {
    using var game = new Game();
    game.ClickGlobe(250);
    // 943,26 is the forward tab arrow from SHOP to UPGRADE; 250 buys Human Pop Vol.1, while Click
    // Better waits for level 1.
    game.Run("click 943 26");
    var screen = game.Show();
    Assert.Contains("label \"Human Pop Vol.1\" 646,75", screen);
    Assert.Contains("label \"250\" 646,124", screen);
    Assert.Contains("label \"Click Better\" 646,375", screen);
    Assert.Contains("label \"Unlock at level 1\" 646,442", screen);
    game.Run("click 901 156");
    screen = game.Show();
    Assert.Contains("label \"bought\" 646,142", screen);
    Assert.Contains("label \"0\" 53,18", screen);
  }

  [Fact]
  public void Tabs_MoveBetweenShopUpgradeAndExtrasBothWays()
  {
    using var game = new Game();
    // The > arrow is absent at 49 and the panel reads SHOP at 50; 657,26 steps backwards through
    // the panels and 943,26 forwards, each full cycle ending on SHOP.
    game.ClickGlobe(49);
    Assert.DoesNotContain("button \">\"", game.Show());
    game.ClickGlobe(1);
    Assert.Equal("SHOP", Title(game.Show()));
    foreach (var title in new[] { "EXTRAS", "UPGRADE", "SHOP" })
      Assert.Equal(title, Title(game.Run("click 657 26", "show")));
    foreach (var title in new[] { "UPGRADE", "EXTRAS", "SHOP" })
      Assert.Equal(title, Title(game.Run("click 943 26", "show")));
  }

  [Fact]
  public void Extras_ShowTheLevelProgressAndTheStats()
  {
    using var game = new Game();
    game.ClickGlobe(50);
    // Setting the counter directly leaves the click totals at 50. 10,100 of the 25,000 needed is
    // 40.4%, drawn as 40%.
    game.Script.generalCounter = 10100;
    var screen = game.Run("click 657 26", "show");
    Assert.Contains("label \"you have to reach\" 656,97", screen);
    Assert.Contains("label \"25000\" 656,109", screen);
    Assert.Contains("label \"40%\" 656,172", screen);
    Assert.Contains("texture greenSeparator 713,170", screen);
    screen = game.Run("scroll 800 300 550", "show");
    Assert.Contains("label \"STATS\" 646,62", screen);
    Assert.Contains("\"- actual number of zombies - \\n\\n10,100\"", screen);
    Assert.Contains("\"- total number of zombies (this game) - \\n\\n50\"", screen);
    Assert.Contains("\"- total click on earth (all time) - \\n\\n50\"", screen);
    Assert.Contains("\"- game started - \\n\\n" + System.DateTime.Now.ToString("dd/MM/yyyy") + "\"", screen);
    Assert.Contains("\"- total stuff owned - \\n\\n0\"", screen);
  }

  [Fact]
  public void SoftReset_WithTheBarFullGoesUpALevelAndStartsOver()
  {
    using var game = new Game();
    game.ClickGlobe(50);
    game.Run("click 901 156");
    // 25,000 fills the bar, so the blinking reset hint appears; 800,490 is the soft reset.
    game.Script.generalCounter = 25000;
    game.Run("click 657 26");
    Assert.Contains("\"You should reset now to up\"", ShowUntil(game, "You should reset"));
    var screen = game.Run("click 800 490", "show");
    // The bar now runs from level 1 to 2, the target doubles to 50,000, and the count, BITE stock
    // and price start over.
    Assert.Contains("label \"1\" 656,170", screen);
    Assert.Contains("label \"2\" 894,170", screen);
    Assert.Contains("label \"50000\" 656,109", screen);
    Assert.Contains("label \"0\" 53,18", screen);
    screen = game.Run("click 943 26", "show");
    Assert.Contains("label \"OWN : 0\" 656,182", screen);
    Assert.Contains("label \"50\" 646,124", screen);
    screen = game.Run("click 943 26", "show");
    Assert.Contains("label \"55555\" 646,424", screen);
  }

  [Fact]
  public void HardReset_AsksThenCancelsOrDeletesEverything()
  {
    using var game = new Game();
    game.ClickGlobe(50);
    // In EXTRAS, 800,450 first saves at 50; after scrolling 100, the same point asks for the hard
    // reset.
    game.Run("click 657 26", "click 800 450", "scroll 800 300 100", "click 800 450");
    Assert.Contains("Are you sure ? \\n\\n\\n all progression will be lost ...", ShowUntil(game, "Are you sure"));
    var screen = game.Run("click 590 375", "show");
    Assert.DoesNotContain("YES", screen);
    Assert.Contains("label \"50\" 53,18", screen);
    Assert.Equal("50", PlayerPrefs.GetString("generalCounterPref"));
    // 590,375 cancelled above; 370,375 confirms, wiping the count and deleting the key until a
    // later save writes 0 within 61 seconds.
    screen = game.Run("click 800 450", "click 370 375", "show");
    Assert.DoesNotContain("YES", screen);
    Assert.DoesNotContain("SHOP", screen);
    Assert.Contains("label \"0\" 53,18", screen);
    Assert.False(PlayerPrefs.HasKey("generalCounterPref"));
    game.Run("wait 61");
    Assert.Equal("0", PlayerPrefs.GetString("generalCounterPref"));
  }

  [Fact]
  public void Saving_KeepsTheGameForTheNextStart()
  {
    using var game = new Game();
    game.ClickGlobe(60);
    // 60 clicks less BITE's 50 leaves 10, which the save in EXTRAS writes.
    game.Run("click 901 156", "click 657 26", "click 800 450");
    Assert.Contains("label \"Game Saved !\" 10,485", game.Show());
    game.ClickGlobe(3);
    // With the message still up, the pref is expected to stay at 10, not 13, so this second click
    // stores nothing.
    game.Run("click 800 450");
    Assert.Equal("10", PlayerPrefs.GetString("generalCounterPref"));
    Assert.DoesNotContain("Game Saved !", game.Run("wait 2", "show"));
    // Replaces the stored start date so the stats must show the loaded one, not today's.
    PlayerPrefs.SetString("startedDatePref", "01/02/2020");
    using var next = new Game(game.Prefs);
    var screen = next.Run("show", "show");
    Assert.Contains("label \"OWN : 1\" 656,182", screen);
    Assert.Contains("label \"56\" 646,124", screen);
    var count = next.Count();
    // One BITE makes 1 a second, so after 60 seconds the saved counter is 60 higher.
    next.Run("wait 60");
    Assert.Equal(count + 60, double.Parse(PlayerPrefs.GetString("generalCounterPref")));
    Assert.Contains("\"- game started - \\n\\n01/02/2020\"", next.Run("click 657 26", "scroll 800 300 550", "show"));
  }

  [Fact]
  public void WindowColour_FollowsTheSliders()
  {
    using var game = new Game();
    game.ClickGlobe(50);
    // Scrolling 1550 reaches the colour sliders; after the drag and the click at 880,168, the
    // channels read 0, 255 and 153 and the title and window take that colour.
    game.Run("click 657 26", "scroll 800 300 1550", "click 730 117", "down 805 150", "move 805 202", "up 805 202", "click 880 168");
    var screen = game.Show();
    Assert.Contains("label \"0\" 572,212", screen);
    Assert.Contains("label \"255\" 646,212", screen);
    Assert.Contains("label \"153\" 720,212", screen);
    Assert.Contains("label \"Window Color\" 646,62 colour 0,255,153,255", screen);
    Assert.Contains("texture tempTextureColor 640,46 colour 0,255,153,255", screen);
  }

  [Fact]
  public void RenderingOptions_ShowFpsStopSpritesAndTakeThreeDigits()
  {
    using var game = new Game();
    game.ClickGlobe(50);
    game.Run("click 901 156", "click 657 26", "scroll 800 300 1100", "click 855 104", "wait 1");
    Assert.Contains("guitext \"60.00\"", game.Show());
    // With the frame counter on at 60.00, 791,233 and 791,333 stop the sprites, so a globe click
    // 14 seconds later shows none.
    game.Run("click 791 233", "click 791 333", "wait 14");
    game.ClickGlobe(1);
    Assert.Equal(0, game.Zombies());
    // Three backspaces empty the field; from 4a271 only digits are kept, at most three, giving
    // 427.
    game.Run("click 860 470", "backspace", "backspace", "backspace", "type 4a271");
    Assert.Contains("textfield \"427\" 831,458", game.Show());
  }

  [Fact]
  public void Hover_ShowsDescriptionsMastersAndCursors()
  {
    using var game = new Game();
    game.ClickGlobe(50);
    // The cursor texture sits 4 pixels up-left of the pointer: 700,80 gives 696,76 and 320,250
    // gives 316,246.
    var screen = game.Run("move 700 80", "show");
    Assert.Contains("label \"'' Bite all the humans that pass by you ! ''\" 20,505", screen);
    Assert.Contains("label \" producing 0 zombies per second\" 20,515", screen);
    Assert.Matches("sprite masterAnimatedSpriteLeft\\(Clone\\) clipMaster ", screen);
    Assert.Matches("sprite masterAnimatedSpriteRight\\(Clone\\) clipMaster ", screen);
    Assert.Contains("texture cursorNormal 696,76", screen);
    screen = game.Run("click 943 26", "move 700 80", "show");
    Assert.Contains("label \"\\n\\n\\n\\nEnable Randomly human Pop.", screen);
    Assert.Contains("texture cursorHover 316,246", game.Run("move 320 250", "show"));
    Assert.Contains("texture cursorClicked 316,246", game.Run("down 320 250", "show"));
  }

  [Fact]
  public void WhiteZombie_DoublesTheMultiplierOnItsFirstAndThirdCrossing()
  {
    using var game = new Game();
    // Each move to 27,28 plus 17 seconds gives one white zombie crossing; this needs the shared
    // turn counter at 0, as Game's constructor sets it.
    var screen = game.Run("move 27 28", "wait 17", "show");
    Assert.Contains("label \"X2 MULTIPLIER\" 20,520 colour 141,198,63,255", screen);
    Assert.Matches("sprite whiteZombieAnimatedSprite\\(Clone\\) whiteZombie \\d+,552 tint 141,198,63,255", screen);
    game.ClickGlobe(1);
    // One click doubled gives 2; the second crossing is X2 again (2 + 2 = 4), the third X4 (4 + 4
    // = 8); moving to 500,400 then brings back a plain 1.
    Assert.Equal(2, game.Count());
    screen = game.Run("move 27 28", "wait 17", "show");
    Assert.Contains("X2 MULTIPLIER", screen);
    game.ClickGlobe(1);
    Assert.Equal(4, game.Count());
    screen = game.Run("move 27 28", "wait 17", "show");
    Assert.Contains("label \"X4 MULTIPLIER\" 710,520 colour 128,0,0,255", screen);
    game.ClickGlobe(1);
    Assert.Equal(8, game.Count());
    screen = game.Run("move 500 400", "show");
    Assert.DoesNotContain("MULTIPLIER", screen);
    Assert.DoesNotContain("whiteZombie", screen);
    game.ClickGlobe(1);
    Assert.Equal(9, game.Count());
  }

  [Fact]
  public void Human_TurnedByAClickMultipliesByTenUntilItHasGone()
  {
    using var game = new Game();
    game.Script.generalCounter = 250;
    // 250 buys Human Pop Vol.1; PopHuman is random, so it is called until a human clone exists.
    game.Run("click 943 26", "click 901 156");
    while (!game.Script.tempHumanSpriteClone) game.Script.PopHuman();
    string At()
    {
      var at = Regex.Match(game.Show(), "sprite HumanAnimatedSprite\\(Clone\\) \\S+ (\\d+),(\\d+)");
      return at.Groups[1] + " " + at.Groups[2];
    }
    // The first click on the human, half a second in, leaves it as it is; a later one turns it,
    // plays a death sound and shows X10, all gone 35 seconds on.
    game.Run("wait 0.5", "click " + At());
    Assert.Contains("Human ", game.Show());
    game.Run("wait 0.6", "click 100 450");
    Assert.DoesNotContain("MULTIPLIER", game.Show());
    var screen = game.Run("click " + At(), "show");
    Assert.Contains("HumanZombie ", screen);
    Assert.Matches("sound audioDead\\d\\d", screen);
    Assert.Contains("label \"X10 MULTIPLIER\" 360,540", screen);
    Assert.Contains("HumanZombieAfter", game.Run("wait 0.5", "show"));
    screen = game.Run("wait 35", "show");
    Assert.DoesNotContain("HumanAnimatedSprite", screen);
    Assert.DoesNotContain("MULTIPLIER", screen);
    var count = game.Count();
    game.ClickGlobe(1);
    Assert.Equal(count + 1, game.Count());
  }

  [Fact]
  public void Code_AddsZombiesWhileCAndAnArrowAreHeldInPink()
  {
    using var game = new Game();
    game.ClickGlobe(50);
    // With the default colour nothing is added; after picking the colour, c and up add 60e9 over a
    // second (1e9 for each of 60 frames), c and right 30e12 over half a second.
    game.Run("click 657 26", "scroll 800 300 1550", "hold c,up 1");
    Assert.Equal(50, game.Count());
    game.Run("click 805 117", "click 880 168", "hold c,up 1");
    Assert.Equal(50 + 60e9, game.Count());
    game.Run("hold c,right 0.5");
    Assert.Equal(50 + 60e9 + 30e12, game.Count());
  }

  [Fact]
  public void TheEnd_ShowsOnlyTheBlinkingLimitScreen()
  {
    var prefs = Path.GetTempFileName();
    // Prefs lines hold type, key and value split by tabs; a 1E+37 counter with initialStepPref 1
    // starts in the game02Matrix scene.
    File.WriteAllText(prefs, "int\tinitialStepPref\t1\nstring\tgeneralCounterPref\t1E+37\n");
    using var game = new Game(prefs);
    Assert.Contains("scene game02Matrix", game.Show());
    // Each of 60 screens, less its first line and log lines, must hold the restart label and at
    // most one more line, the blinking limit text, seen in some frames only.
    var screens = Enumerable.Range(0, 60).Select(i => game.Show().Split('\n').Skip(1).Where(line => line.Length > 0 && !line.StartsWith("log")).ToList()).ToList();
    Assert.All(screens, s => Assert.Contains("label \"To Restart game , clear your cookies !\" 0,300", s));
    Assert.All(screens, s => Assert.InRange(s.Count, 1, 2));
    Assert.Contains(screens, s => s.Contains("label \"YOU HAVE REACHED THE LIMIT OF THE GAME !\\n\\n I CALL YOU NEO NOW !\" 0,0 colour 0,255,0,255"));
    Assert.Contains(screens, s => s.Count == 1);
  }

  [Fact]
  public void Credits_OpenTheirPages()
  {
    using var game = new Game();
    game.ClickGlobe(50);
    // Scrolling 1802 reaches the credits; each click plays the click sound and opens a page in a
    // new tab through script eval.
    game.Run("click 657 26", "scroll 800 300 1802", "show");
    var screen = game.Run("click 800 240", "show");
    Assert.Contains("sound audioClick", screen);
    Assert.Contains("eval window.open('http://orteil.dashnet.org/cookieclicker/', '_blank')", screen);
    Assert.Contains("eval window.open('http://studio.example', '_blank')", game.Run("click 800 300", "show"));
  }
}

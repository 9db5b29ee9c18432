/*
 * Pins the formulas behind the jobs by writing addZombieScript's public fields through Game.Script
 * and reading the effect off the screen or the fields. Flags set in one loop pass stay set, so
 * each pass expects the value of the strongest flag so far.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// The rules the jobs rest on.
public class RuleTests
{
  [Fact]
  public void ClickValue_IsTheStrongestClickUpgradeTimesTheMultiplier()
  {
    using var game = new Game();
    // With upgrade 18 set the click adds 100; a multiplier of 3 makes it 300.
    foreach (var (upgrade, value) in new[] { (2, 2), (6, 5), (12, 20), (18, 100) })
    {
      game.Script.upgradeBought[upgrade] = true;
      var count = game.Count();
      game.ClickGlobe(1);
      Assert.Equal(count + value, game.Count());
    }
    game.Script.multiplier = 3;
    var before = game.Count();
    game.ClickGlobe(1);
    Assert.Equal(before + 300, game.Count());
  }

  [Fact]
  public void PriceRise_IsAnEighthLessTheCutOfTheStrongestPriceUpgrade()
  {
    using var game = new Game();
    game.ClickGlobe(10);
    // -1 means no upgrade: 54,800 × 1.125 = 61,650; each later upgrade expects a rise 40, 80, 200
    // and 400 smaller. Price and counter are reset each pass so every buy starts alike.
    foreach (var (upgrade, price) in new[] { (-1, "61,650"), (1, "61,610"), (7, "61,570"), (10, "61,450"), (14, "61,250") })
    {
      if (upgrade >= 0) game.Script.upgradeBought[upgrade] = true;
      game.Script.priceArray[0] = 54800.0;
      game.Script.generalCounter = 54800;
      Assert.Contains("label \"" + price + "\" 646,124", game.Run("click 901 156", "show"));
    }
  }

  [Fact]
  public void GloryAndMrSmith_ShowTheCrownAndGiveTwoPillsForOne()
  {
    using var game = new Game();
    game.Script.upgradeBought[15] = true;
    game.Script.upgradeBought[16] = true;
    game.Script.generalCounter = 2e8;
    Assert.Contains("texture crown 6,2", game.Run("show", "show"));
    // Scrolling 1000 reaches the pills; one purchase gives two, while BITE still gives one.
    var screen = game.Run("scroll 800 300 1000", "click 901 454", "show");
    Assert.Contains("label \"MORPHEUS PILLS\" 646,373", screen);
    Assert.Contains("label \"OWN : 2\" 656,480", screen);
    Assert.Contains("label \"OWN : 1\" 656,182", game.Run("scroll 800 300 -1000", "click 901 156", "show"));
  }

  [Fact]
  public void Production_AddsTenPercentALevelTimesTheMultiplier()
  {
    using var game = new Game();
    game.Script.ownArray[0] = 5;
    game.Script.actualLevel = 2;
    game.Script.multiplier = 2;
    // Five BITE at 1 each, plus 10% a level for level 2, times 2: 5 × 1.2 × 2 = 12.
    Assert.Contains("label \"producing 12 zombies per second\" 20,460", game.Run("move 27 28", "show"));
  }

  [Fact]
  public void ProductionUpgrades_RebuildTheShopValuesEachSecond()
  {
    using var game = new Game();
    for (int i = 0; i < 9; i++) game.Script.ownArray[i] = 1;
    Assert.Contains("producing 1,492 zombies", game.Run("move 27 28", "show"));
    // Values apply only after the next second's rebuild; upgrade 5 alone doubles 1,492 to 2,984.
    foreach (var (upgrade, production) in new[] { (5, "2,984"), (3, "3,002"), (8, "3,248"), (9, "5,246") })
    {
      game.Script.upgradeBought[upgrade] = true;
      Assert.Contains("producing " + production + " zombies", game.Run("wait 1", "show"));
    }
  }

  [Fact]
  public void PoppedSprites_AreOneForEachThousandBegunUpToTheChosenValue()
  {
    using var game = new Game();
    game.Script.ownArray[0] = 5001;
    // 5,001 produced begins six thousands, so six sprites; the chosen value 3 caps it, and an
    // empty one gives none.
    Assert.Equal(6, Game.Popped(game.ShowTick()));
    game.Script.intManually = "3";
    Assert.Equal(3, Game.Popped(game.ShowTick()));
    game.Script.intManually = "";
    Assert.Equal(0, Game.Popped(game.ShowTick()));
  }

  [Fact]
  public void HumanOdds_FollowTheStrongestHumanPopUpgrade()
  {
    using var game = new Game();
    var script = game.Script;
    // With 16 the odds value is 5000; each stronger upgrade lowers it.
    script.upgradeBought[16] = true;
    script.PopHuman();
    Assert.Equal(5000, script.randomPopHumanValue2);
    foreach (var (upgrade, odds) in new[] { (4, 2500), (11, 1000), (13, 500), (17, 250), (19, 100) })
    {
      script.upgradeBought[upgrade] = true;
      script.PopHuman();
      Assert.Equal(odds, script.randomPopHumanValue2);
    }
  }

  [Fact]
  public void EverySavedKeyIsReadBackUnderTheNameItWasWrittenWith()
  {
    using var game = new Game();
    var saved = game.Script;
    saved.SavePlayerPrefs();
    // tempActualLevel is written only: nothing in the game sets it or reads it back.
    var fields = File.ReadAllLines(game.Prefs).Select(line => line.Split('\t')[1]).Where(key => key.EndsWith("Pref"))
      .Select(key => typeof(addZombieScript).GetField(key[..^4])).Where(field => field.Name != "tempActualLevel").ToList();
    // Gives each saved field a distinct value: true, "s" plus its index, or index plus one, so no
    // field keeps its default and a swapped key shows.
    for (int n = 0; n < fields.Count; n++)
    {
      var type = fields[n].FieldType;
      fields[n].SetValue(saved, type == typeof(bool) ? true : type == typeof(string) ? "s" + n : Convert.ChangeType(n + 1, type));
    }
    for (int i = 0; i < 9; i++) { saved.ownArray[i] = i + 2; saved.priceArray[i] = i + 100.0; }
    for (int i = 0; i < 20; i++) saved.upgradeBought[i] = i % 3 == 0;
    saved.SavePlayerPrefs();
    using var next = new Game(game.Prefs);
    var loaded = next.Script;
    Assert.All(fields, field => Assert.Equal(field.GetValue(saved), field.GetValue(loaded)));
    for (int i = 0; i < 9; i++) { Assert.Equal(saved.ownArray[i], loaded.ownArray[i]); Assert.Equal(saved.priceArray[i], loaded.priceArray[i]); }
    for (int i = 0; i < 20; i++) Assert.Equal(saved.upgradeBought[i], loaded.upgradeBought[i]);
  }
}

/*
 * xUnit tests that drive the game through the Play, Engine and Game helpers and then read the UI
 * objects and the public static fields of StaticVariables. Each test builds a state first: a
 * finished level, a launch with given progress, or a fresh start. It then advances game time or
 * clicks, and asserts on panel texts, button states and saved fields. The Static helper lets the
 * progress tests loop over level numbers instead of naming every field.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules, branches and error paths that the game rests on.
public class RuleTests
{
    /// <summary>
    /// Reads a public static field by name through reflection, with null as the target because the
    /// field is static; GetField returns null for an unknown name, so a mistyped name fails the
    /// test with a null reference.
    /// </summary>
    static object Static(string name) => typeof(StaticVariables).GetField(name).GetValue(null);

    // stars from level length / points: over 4 or not above 0 fails, up to 4 one star, up to 2 two, up to 1.2 three
    [Theory]
    [InlineData(100, 24, "failed")]
    [InlineData(100, 25, "*..")]
    [InlineData(100, 50, "*.*")]
    [InlineData(600, 500, "*.*")]
    [InlineData(600, 501, "***")]
    [InlineData(100, 0, "failed")]
    [InlineData(100, -10, "failed")]
    public void StarsAndFailureAtTheEdges(int length, int points, string stars)
    {
        Play.Finish(1);
        (StaticVariables.lvlPase, StaticVariables.points) = (length, points);
        // Lets 1.1 seconds of game time pass before the completion panel is read.
        Play.Wait(1.1f);
        LvlComplateContoller panel = Game.complete;
        bool failed = stars == "failed";
        Assert.Equal(failed ? "LEVEL FAILED!" : "LEVEL COMPLETED!", panel.lowPoints.text);
        // A failure must hide the next-level button and show both failure star images.
        Assert.Equal((!failed, failed), (panel.buttonNextLvl.activeSelf, panel.starf1.activeSelf && panel.starf3.activeSelf));
        if (!failed)
        {
            // Builds a mask such as "*.*", where star1 and star3 are shown and star2 is hidden.
            Assert.Equal(stars, new string(new[] { panel.star1, panel.star2, panel.star3 }.Select(s => s.activeSelf ? '*' : '.').ToArray()));
        }
        // Level 1 counts as passed only on success, and it then stores the number of stars shown.
        Assert.Equal((!failed, failed ? 0 : stars.Count(c => c == '*')), (StaticVariables.lvl1Pase, StaticVariables.lvl1StarsGet));
    }

    // all levels passed but one: only the button after it is locked, and each button shows its own level's points and stars
    [Theory]
    [MemberData(nameof(Gaps))]
    public void UnlockChainEachLevelNeedsThePreviousOne(int gap)
    {
        // Level n gets n*10 points, n%4 stars and passed status, except level gap; with gap 5,
        // only the level 6 button should be locked.
        Play.Launch(Enumerable.Range(1, 16).SelectMany(n => new[] { ($"lvl{n}Points", n * 10), ($"lvl{n}StarsGet", n % 4), ($"lvl{n}Pase", n == gap ? 0 : 1) }).ToArray());
        foreach (MenuLvlController level in Game.levels)
        {
            int n = level.buttonID;
            Assert.Equal(n != gap + 1, level.GetComponent<Button>().interactable);
            Assert.Equal(n == gap + 1, level.notActiveImage.activeSelf);
            Assert.Equal((n * 10).ToString(), level.lvlPoints.text);
            // A locked button's stars are not checked.
            if (n != gap + 1)
            {
                Assert.Equal(n % 4, new[] { level.star1, level.star2, level.star3 }.Count(s => s.activeSelf));
            }
        }
    }

    /// <summary>
    /// Gaps run from 1 to 15, so the locked button gap+1 is always a real level from 2 to 16.
    /// </summary>
    public static TheoryData<int> Gaps => new TheoryData<int>(Enumerable.Range(1, 15));

    [Fact]
    public void ProgressSavedAtLevelEndIsLoadedAtTheNextLaunch()
    {
        string[] kinds = { "Points", "Pase", "StarsGet" };
        // The callback sets the other levels' fields while level 1 finishes; even-numbered levels
        // count as passed.
        Play.Finish(1, () =>
        {
            foreach (int n in Enumerable.Range(2, 15))
            {
                typeof(StaticVariables).GetField($"lvl{n}Points").SetValue(null, n * 7);
                typeof(StaticVariables).GetField($"lvl{n}Pase").SetValue(null, n % 2 == 0);
                typeof(StaticVariables).GetField($"lvl{n}StarsGet").SetValue(null, n % 4);
            }
        });
        Play.Wait(1.1f);
        // Snapshots 48 values (16 levels times 3 kinds) before the relaunch.
        var saved = Enumerable.Range(1, 16).SelectMany(n => kinds.Select(k => Static($"lvl{n}{k}"))).ToList();
        Play.Relaunch();
        Assert.Equal(saved, Enumerable.Range(1, 16).SelectMany(n => kinds.Select(k => Static($"lvl{n}{k}"))));
        // Level 14 stores 14*7 = 98 points, and finishing level 1 makes level 2 the next one.
        Assert.Equal((2, true, 3, 98), (StaticVariables.NextLvl, StaticVariables.lvl1Pase, StaticVariables.lvl1StarsGet, StaticVariables.lvl14Points));
    }

    // what each level spawns: m small, s medium, v large meteors, e energy, h shield items, S sun, B black hole
    [Theory]
    [InlineData(1, 580, "m")]
    [InlineData(2, 550, "m")]
    [InlineData(3, 600, "s")]
    [InlineData(4, 500, "se")]
    [InlineData(5, 500, "mse")]
    [InlineData(6, 480, "mseh")]
    [InlineData(7, 480, "sveh")]
    [InlineData(8, 480, "sveh")]
    [InlineData(9, 480, "msveh")]
    [InlineData(10, 400, "msveh")]
    [InlineData(11, 480, "mehS")]
    [InlineData(12, 400, "msvehS")]
    [InlineData(13, 480, "msvehS")]
    [InlineData(14, 480, "mehB")]
    [InlineData(15, 400, "msvehB")]
    [InlineData(16, 400, "msvehB")]
    public void LevelSettingsThroughLoadNextLvl(int level, int length, string spawns)
    {
        Play.Fresh();
        GameManager.LoadNextLVL(level);
        // The flag order matches the letters in "msvehSB"; the sun and the black hole count only
        // when both their spawn and active flags are set.
        bool[] flags = { StaticVariables.meteorMaliActive, StaticVariables.meteorSrednjiActive, StaticVariables.meteorVelikiActive, StaticVariables.energyBallSpawn,
            StaticVariables.shildSpawn, StaticVariables.sunSpawn && StaticVariables.sunActive, StaticVariables.blackSpawn && StaticVariables.blackActive };
        Assert.Equal((level, length), (StaticVariables.lvlID, StaticVariables.lvlPase));
        Assert.Equal(string.Concat("msvehSB".Where((c, i) => flags[i])), spawns);
    }

    [Fact]
    public void WatchedAdStartsWithOneOfEachAndUnusedItemsAdd100Each()
    {
        // With the ad watched, the level starts with one shield and one energy ball; both stay
        // unused, so 100 each is added to the score.
        Play.Finish(1, () => StaticVariables.AdWatched = true);
        Assert.Equal(("1", "1"), (Game.health.numShild.text, Game.health.numFire.text));
        Assert.Equal(Play.Score() + 200, StaticVariables.lvl1Points);
    }

    [Fact]
    public void EmptyItemButtonsAndPauseWhenDeadOrDoneDoNothing()
    {
        Play.Level(1);
        Play.Wait(3);
        Play.Click("ShildButton");
        Play.Click("EnergyBallButton");
        Assert.False(Game.rocket.shild.activeSelf || Game.rocket.energyPartical.activeSelf || StaticVariables.shildActivate || StaticVariables.energyBallActivate);
        // Waits up to 55 seconds without hovering until the rocket dies.
        Assert.True(Play.Until(() => StaticVariables.isDead, 55, hover: 0));
        Engine.Frame(Game.manager.PauseButton);
        Assert.False(Game.manager.pauseMenu.activeSelf);
        Play.Finish(1);
        // Pause is also ignored after the level ends, and time keeps running at scale 1.
        Engine.Frame(Game.manager.PauseButton);
        Assert.False(Game.manager.pauseMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}

using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// What the player does and sees, one short test each, played through the game's own classes.
public class GameTests
{
    static bool[] Shown(params GameObject[] objects) => objects.Select(o => o.activeSelf).ToArray();

    [Fact]
    public void LaunchReadsSavedProgressThenOpensLevelSelect()
    {
        Play.Launch(("lvl3Points", 420), ("lvl3Pase", 1), ("lvl16StarsGet", 2), ("NextLvl", 4), ("InGameStyle", 2), ("rocketActive", 1), ("newGameClick", 1));
        Assert.Equal(1, Engine.scene);
        Assert.Equal((420, true, 2, 4, 2, 1, true), (StaticVariables.lvl3Points, StaticVariables.lvl3Pase, StaticVariables.lvl16StarsGet,
            StaticVariables.NextLvl, StaticVariables.InGameStyle, StaticVariables.rocketActive, StaticVariables.newGameClick));
    }

    [Fact]
    public void LevelSelectShowsPointsStarsAndLocks()
    {
        Play.Launch(("lvl1Points", 580), ("lvl1StarsGet", 2), ("lvl1Pase", 1));
        MenuLvlController one = Game.levels[0], two = Game.levels[1], three = Game.levels[2];
        Assert.Equal("580", one.lvlPoints.text);
        Assert.Equal(new[] { true, true, false, false, false, true }, Shown(one.star1, one.star2, one.star3, one.starf1, one.starf2, one.starf3));
        Assert.True(two.GetComponent<Button>().interactable);
        Assert.False(two.notActiveImage.activeSelf);
        Assert.False(three.GetComponent<Button>().interactable);
        Assert.True(three.notActiveImage.activeSelf);
    }

    [Fact]
    public void UnlockedLevelButtonSetsLevelUpAndOpensGame()
    {
        Play.Launch(("lvl2Pase", 1));
        Assert.False(Game.Command("LvlButton 4"));
        Play.Click("LvlButton 3");
        Assert.Equal(2, Engine.scene);
        Assert.Equal((3, 600, true, false), (StaticVariables.lvlID, StaticVariables.lvlPase, StaticVariables.meteorSrednjiActive, StaticVariables.meteorMaliActive));
    }

    [Fact]
    public void GameStartShowsLevelAndCountsDownWhileNothingMoves()
    {
        Play.Level(2);
        GameManager m = Game.manager;
        Assert.Equal(("LEVEL", "2", "3", "0", "0"), (m.lvlText.text, m.nextLvl.text, m.countDownText.text, Game.health.numShild.text, Game.health.numFire.text));
        Play.Wait(1);
        Assert.Equal("2", m.countDownText.text);
        Play.Wait(1);
        Assert.Equal("1", m.countDownText.text);
        Play.Wait(0.9f);
        Assert.Equal(new Vector3(-5, 0, 0), Game.rocket.transform.position);
        Assert.Equal("Score: 0", m.scoreText.text);
        Play.Wait(0.1f);
        Assert.Equal("", m.countDownText.text);
        Play.Wait(1);
        Assert.True(Game.rocket.transform.position.y < -1);
        Assert.NotEmpty(Play.Tagged("meteor"));
    }

    [Fact]
    public void SpawnerSendsEachKindOnItsTimerAndSunAndBlackHoleAtTheirPoints()
    {
        Play.Level(9);
        Play.Wait(6.1f);
        var kinds = Play.Tagged("meteor").Select(o => o.GetComponent<MeteorController>().vrstaMeteora).ToList();
        Assert.Equal((3, 3, 1), (kinds.Count(k => k == 3), kinds.Count(k => k == 2), kinds.Count(k => k == 1)));
        Assert.Equal((1, 1), (Play.Tagged("shildBall").Length, Play.Tagged("energyBall").Length));
        Assert.Empty(Play.Tagged("sun"));
        foreach (var (level, tag) in new[] { (11, "sun"), (14, "blackHole") })
        {
            Play.Level(level);
            Play.Wait(3);
            Assert.Equal(new Vector3(12, 0, 0), Play.Tagged(tag).Single().transform.position);
            Assert.Equal(1, tag == "sun" ? StaticVariables.sunBr : StaticVariables.blackBr);
        }
    }

    [Fact]
    public void MeteorsAndItemsSpinAndFlyLeftAtTheirKindsSpeed()
    {
        Play.Level(9);
        Play.Wait(6.1f);
        var flying = Play.Tagged("meteor").Concat(Play.Tagged("shildBall")).Concat(Play.Tagged("energyBall"))
            .GroupBy(o => o.GetComponent<MeteorController>().vrstaMeteora).ToDictionary(g => g.Key, g => g.First().transform);
        var before = flying.ToDictionary(f => f.Key, f => (f.Value.position.x, f.Value.rotation));
        Play.Wait(0.5f);
        foreach (var (kind, speed) in new[] { (1, 3f), (2, 5f), (3, 6f), (4, 6f), (5, 7f) })
        {
            Assert.Equal(before[kind].x - speed * 0.5f, flying[kind].position.x, 2);
            Assert.NotEqual(before[kind].rotation, flying[kind].rotation);
        }
    }

    [Fact]
    public void TapMakesRocketJumpAndTiltThenFallAndTiltDown()
    {
        Play.Level(1);
        Play.Wait(3);
        Transform rocket = Game.rocket.transform;
        float y = rocket.position.y;
        Play.Click("TapButton");
        Assert.True(rocket.rotation.z > 0.2f);
        Play.Wait(0.3f);
        Assert.True(rocket.position.y > y + 0.5f);
        Play.Wait(1);
        Assert.True(rocket.position.y < y);
        Assert.True(rocket.rotation.z < 0);
    }

    [Fact]
    public void ScoreAndProgressRiseTenASecondAndSpawningStops50BeforeEnd()
    {
        Play.Level(1);
        StaticVariables.lvlPase = 100;
        Play.Wait(5);
        Assert.InRange(Play.Score(), 19, 20);
        Assert.Equal(100, Game.manager.lvlEndSlider.maxValue);
        Assert.InRange(Game.manager.lvlEndSlider.value, 19, 21);
        Assert.True(StaticVariables.meteorMaliActive);
        Play.Wait(3.1f);
        Assert.False(StaticVariables.meteorMaliActive);
    }

    [Fact]
    public void MeteorHitKillsRocketAndStopsTheGame()
    {
        Play.Level(1);
        Play.Wait(3);
        Assert.True(Play.Until(() => StaticVariables.isDead, 55, hover: 0));
        float y = Game.rocket.transform.position.y;
        Play.Wait(0.1f);
        Assert.True(Game.rocket == null);
        Assert.True(Game.health.boom.activeSelf);
        Assert.Equal(y, Game.health.boom.transform.position.y, 1);
        Assert.True(Game.manager.gameOverMenu.activeSelf);
        Assert.Same(Game.manager.explosion, Game.manager.GetComponent<AudioSource>().lastOneShot);
        Assert.Equal(1, Time.timeScale);
        Play.Wait(0.9f);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void RocketPicksUpItemItFliesInto()
    {
        Play.Level(6);
        StaticVariables.meteorMaliActive = StaticVariables.meteorSrednjiActive = false;
        Play.Wait(3);
        Assert.True(Play.Until(() => Play.Tagged("shildBall").Any(), 4, hover: 0));
        GameObject item = Play.Tagged("shildBall")[0];
        string log = Play.Log(() => Assert.True(Play.Until(() => item == null, 3, hover: item.transform.position.y)));
        Play.Wait(Engine.step);
        Assert.Contains("Pokupljen shild", log);
        Assert.Equal((1, "1"), (StaticVariables.shild, Game.health.numShild.text));
    }

    [Fact]
    public void ShieldLetsMeteorsPassForStylesShieldTimeThenIsUsedUp()
    {
        Play.Level(1, () => StaticVariables.AdWatched = true);
        Play.Wait(3);
        Play.Click("ShildButton");
        Assert.True(Game.rocket.shild.activeSelf);
        Assert.True(Play.Until(() => Play.Tagged("meteor").Any(), 2));
        GameObject meteor = Play.Tagged("meteor")[0];
        Assert.True(Play.Until(() => meteor.transform.position.x < -6.5f, 3, hover: meteor.transform.position.y));
        Assert.False(StaticVariables.isDead);
        Assert.Equal(1, StaticVariables.shild);
        Play.Wait(1.5f);
        Assert.Equal(0, StaticVariables.shild);
        Assert.False(Game.rocket.shild.activeSelf);
        Assert.True(Game.rocket.GetComponent<PolygonCollider2D>().isTrigger);
    }

    [Fact]
    public void EnergyBallExplodesMeteorsNearRocketThenIsUsedUp()
    {
        Play.Level(1, () => StaticVariables.AdWatched = true);
        Play.Wait(3);
        GameObject near = null;
        Assert.True(Play.Until(() => (near = Play.Tagged("meteor").FirstOrDefault(m => Vector3.Distance(m.transform.position, Game.rocket.transform.position) < 2.4f)) != null, 20, hover: 0));
        Play.Click("EnergyBallButton");
        Assert.True(near == null);
        Assert.NotEmpty(Play.Tagged("explosion"));
        Assert.True(Game.rocket.energyPartical.activeSelf);
        Play.Wait(1.5f);
        Assert.Equal(0, StaticVariables.energyBall);
        Assert.False(Game.rocket.energyPartical.activeSelf);
    }

    [Fact]
    public void SunBurnsMeteorsDrainsHealthAndScoreThenKillsUpClose()
    {
        Play.Level(11);
        Play.Wait(3);
        Assert.True(Play.Until(() => StaticVariables.inSunRadius, 15, hover: 0));
        Assert.NotEmpty(Play.Tagged("explosion"));
        int score = Play.Score();
        Play.Until(() => false, 1, hover: 0);
        Assert.True(Play.Score() < score);
        Assert.True(Game.health.healthSlider.value < 1);
        Assert.True(Play.Until(() => StaticVariables.isDead, 5, hover: 0));
    }

    [Fact]
    public void BlackHoleHalvesTapForceAndDrainsScoreThenKillsUpClose()
    {
        Play.Level(14);
        StaticVariables.meteorMaliActive = false;
        Play.Wait(3);
        Assert.True(Play.Until(() => StaticVariables.inBlackRadius, 15, hover: 0));
        int score = Play.Score();
        Play.Until(() => false, 0.5f, hover: 0);
        Assert.Equal(100, StaticVariables.tapForce);
        Assert.True(Play.Score() < score);
        Assert.True(Play.Until(() => !StaticVariables.inBlackRadius, 3));
        Assert.Equal(200, StaticVariables.tapForce);
        Assert.True(Play.Until(() => StaticVariables.isDead, 10, hover: 0));
    }

    [Theory]
    [InlineData(11, "sun")]
    [InlineData(14, "blackHole")]
    public void LeftBorderRemovesMeteorsAndLetsSunOrBlackHoleComeAgain(int level, string tag)
    {
        Play.Level(level);
        StaticVariables.moveSpeedSun = 10;
        Play.Wait(3);
        for (int pass = 0; pass < 3; pass++)
        {
            GameObject body = Play.Tagged(tag).Single();
            Assert.True(Play.Until(() => body == null, 3));
            Play.Wait(Engine.step);
        }
        Play.Wait(2);
        Assert.Empty(Play.Tagged(tag));
        Assert.NotEmpty(Play.Tagged("meteor"));
        Assert.All(Play.Tagged("meteor"), m => Assert.True(m.transform.position.x > -12.5f));
    }

    [Fact]
    public void PauseFreezesEverythingUntilResume()
    {
        Play.Level(1);
        Play.Wait(4.5f);
        Play.Click("PauseButton");
        Assert.True(Game.manager.pauseMenu.activeSelf);
        Func<string> state = () => Game.manager.scoreText.text + Game.manager.countDownText.text + string.Join(",", Play.Tagged("meteor").Append(Game.rocket.gameObject).Select(o => o.transform.position));
        string frozen = state();
        Play.Wait(2);
        Assert.Equal(frozen, state());
        Play.Click("ResumeButton");
        Play.Wait(0.1f);
        Assert.False(Game.manager.pauseMenu.activeSelf);
        Assert.NotEqual(frozen, state());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void QuitDialogCancelsBackToItsPanelOrQuitsToMenu(bool dead)
    {
        Play.Level(1);
        Play.Wait(3);
        if (dead)
        {
            Assert.True(Play.Until(() => StaticVariables.isDead, 55, hover: 0));
            Play.Wait(0.1f);
        }
        else
        {
            Play.Click("PauseButton");
        }
        GameObject panel = dead ? Game.manager.gameOverMenu : Game.manager.pauseMenu;
        Play.Click("PauseQuit");
        Assert.Equal(new[] { false, true }, Shown(panel, Game.manager.quitMenu));
        Play.Click("PauseQuitCancle");
        Assert.Equal(new[] { true, false }, Shown(panel, Game.manager.quitMenu));
        Play.Click("PauseQuit");
        Play.Click("QuitButton");
        Assert.Equal(0, Engine.scene);
    }

    [Fact]
    public void RestartPlaysSameLevelFromItsCountdown()
    {
        Play.Level(2);
        Play.Wait(4);
        Play.Click("PauseButton");
        Play.Click("RestartButton");
        Assert.Equal(2, Engine.scene);
        Assert.Equal((2, "3", false, 1f), (StaticVariables.lvlID, Game.manager.countDownText.text, Game.manager.pauseMenu.activeSelf, Time.timeScale));
        Assert.Equal(new Vector3(-5, 0, 0), Game.rocket.transform.position);
    }

    [Fact]
    public void LevelEndStoresScoreAsLevelPointsAndOpensCompletePanel()
    {
        Play.Finish(1);
        Assert.True(Game.manager.LvlCompliteMenu.activeSelf);
        Assert.InRange(Play.Score(), 60, 61);
        Assert.Equal(Play.Score(), StaticVariables.lvl1Points);
    }

    [Fact]
    public void CompletePanelShowsCountsScoreAndStarsThenSavesProgress()
    {
        Play.Finish(1);
        LvlComplateContoller panel = Game.complete;
        Play.Wait(1.1f);
        Assert.Equal(("LEVEL COMPLETED!", "0", "0", StaticVariables.lvl1Points.ToString()), (panel.lowPoints.text, panel.shildPuta.text, panel.energyPuta.text, panel.score.text));
        Assert.Equal(new[] { true, true, true, true }, Shown(panel.star1, panel.star2, panel.star3, panel.buttonNextLvl));
        Assert.Equal((true, 3), (StaticVariables.lvl1Pase, StaticVariables.lvl1StarsGet));
        Assert.Equal((1, 3, StaticVariables.lvl1Points, 2), (PlayerPrefs.GetInt("lvl1Pase"), PlayerPrefs.GetInt("lvl1StarsGet"), PlayerPrefs.GetInt("lvl1Points"), PlayerPrefs.GetInt("NextLvl")));
    }

    [Theory]
    [MemberData(nameof(LevelsWithANext))]
    public void NextLevelButtonOpensLevelSelectWithNextLevelUnlocked(int level)
    {
        Play.Finish(level);
        Play.Wait(1.1f);
        Play.Click("NextLvlButton");
        Assert.Equal((1, level + 1), (Engine.scene, StaticVariables.lvlID));
        Assert.True(Game.levels[level].GetComponent<Button>().interactable);
    }

    public static TheoryData<int> LevelsWithANext => new TheoryData<int>(Enumerable.Range(1, 15));

    [Fact]
    public void MenuButtonGoesBackToSceneZero()
    {
        Play.Finish(1);
        Play.Click("MenuButton");
        Assert.Equal(0, Engine.scene);
    }

    [Theory]
    [InlineData(0, 5f, 200f, 2.5f)]
    [InlineData(1, 4f, 210f, 3.5f)]
    [InlineData(2, 7f, 215f, 2.8f)]
    public void RocketStyleShowsItsRocketWithItsShieldTimeTapForceAndEnergyRadius(int style, float shieldTime, float tapForce, float energyRadius)
    {
        Play.Launch(("rocketActive", style));
        Play.Click("LvlButton 1");
        Assert.Equal(Enumerable.Range(0, 3).Select(i => i == style), Shown(Game.rocketStyles.rocketStyle));
        Assert.Equal((shieldTime, tapForce, energyRadius), (StaticVariables.shildDuration, StaticVariables.tapForce, StaticVariables.energyEfect));
        Play.Wait(3);
        Play.Click("TapButton");
        Assert.Equal((tapForce - 9.81f) * Engine.step, Game.rocket.GetComponent<Rigidbody2D>().velocity.y, 3);
    }

    [Fact]
    public void InGameStyleShowsItsButtonPanel()
    {
        Play.Launch(("InGameStyle", 2));
        Play.Click("LvlButton 1");
        Play.Wait(Engine.step);
        Assert.Equal(new[] { false, false, true }, Shown(Game.buttonStyles.ButtonStyles));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SoundsPlayWhileSoundIsOnAndEngineStopsOnPauseAndLevelEnd(bool on)
    {
        Play.Level(1, () => (StaticVariables.AdWatched, StaticVariables.audioSourceActive) = (true, on));
        StaticVariables.lvlPase = 60;
        AudioSource engine = Game.rocket.GetComponent<AudioSource>();
        Play.Wait(3);
        Assert.Equal((on, true), (engine.isPlaying, engine.loop));
        Play.Click("ShildButton");
        Assert.Same(on ? Game.rocket.shildSound : null, engine.lastOneShot);
        Play.Click("EnergyBallButton");
        Assert.Same(on ? Game.rocket.enerySound : null, engine.lastOneShot);
        Play.Click("PauseButton");
        Assert.False(engine.isPlaying);
        Play.Click("ResumeButton");
        Assert.Equal(on, engine.isPlaying);
        Assert.True(Play.Until(() => StaticVariables.lvlDone, 7));
        Assert.False(engine.isPlaying);
    }

    [Fact]
    public void ModuleRequestToPlaceholderFailsQuietlyAndLevelSelectGoesOn()
    {
        string log = Play.Log(() =>
        {
            Play.Launch();
            Play.Wait(0.1f);
        });
        Assert.Equal(Environment.NewLine, log);
        Play.Click("LvlButton 1");
        Assert.Equal(2, Engine.scene);
    }
}

/*
 * Builds the game's three scenes out of plain objects and lets text lines drive them. Launch hands
 * Engine a builder for each scene index and starts scene 0. Command turns a line into frames or a
 * button click, and Screen reports what the player would see as text. The builders fill the static
 * fields that Command, Screen and the button table read, and every read of the scene 2 fields
 * first checks that scene 2 is in play. A button is clicked only while its shown test holds, which
 * follows the panels that are open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

// Unity's part: the objects of scenes 0, 1 and 2, the frames, the buttons on screen and what the screen shows.
public static class Game
{
    // scene 1
    public static MenuLvlController[] levels;
    // scene 2
    public static GameManager manager;
    public static LvlComplateContoller complete;
    public static TapController rocket;
    public static PlayerHealth health;
    public static RocketStyleController rocketStyles;
    public static ObjectSpawnManager spawner;
    public static StyleContollerInGame buttonStyles;

    // a button's handler, and when the button is on screen
    static readonly Dictionary<string, (Func<bool> shown, Action click)> buttons = new Dictionary<string, (Func<bool>, Action)>
    {
        // Command runs the shown test before the click. So the four play buttons work only in
        // scene 2 with no panel open, the panel buttons need their own panel open, and Next level
        // also needs the panel's next button active.
        ["TapButton"] = (Playing, () => rocket.TapButton()),
        ["ShildButton"] = (Playing, () => rocket.ShildButton()),
        ["EnergyBallButton"] = (Playing, () => rocket.EnergyBallButton()),
        ["PauseButton"] = (Playing, () => manager.PauseButton()),
        ["ResumeButton"] = (() => Open(manager.pauseMenu), () => manager.ResumeButton()),
        ["RestartButton"] = (() => Open(manager.pauseMenu) || Open(manager.gameOverMenu) || Open(manager.LvlCompliteMenu), () => manager.RestartButton()),
        ["PauseQuit"] = (() => Open(manager.pauseMenu) || Open(manager.gameOverMenu), () => manager.PauseQuit()),
        ["PauseQuitCancle"] = (() => Open(manager.quitMenu), () => manager.PauseQuitCancle()),
        ["QuitButton"] = (() => Open(manager.quitMenu), () => manager.QuitButton()),
        ["MenuButton"] = (() => Open(manager.LvlCompliteMenu), () => manager.MenuButton()),
        ["NextLvlButton"] = (() => Open(manager.LvlCompliteMenu) && complete.buttonNextLvl.activeSelf, () => manager.NextLvlButton()),
    };

    public static void Launch()
    {
        // Scene 0's builder adds only a LoadManager. Command itself never changes scene.
        Engine.AddScene(0, () => new GameObject().AddComponent<LoadManager>());
        Engine.AddScene(1, LevelSelect);
        Engine.AddScene(2, Play);
        Engine.Start(0);
    }

    // "wait SECONDS" runs frames for that much game time; any other line clicks that handler's button, if it is on screen
    public static bool Command(string line)
    {
        // The line must not be blank: words would be empty and words[0] would throw, which is why
        // Program skips blank lines.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The invariant culture makes "wait 0.5" parse the same on any locale. A "wait" with a bad
        // or missing number falls through to the table, which has no "wait" key, so the call
        // returns false.
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            // This counts frames of Engine.step, not scaled time, so Time.timeScale does not
            // change the count. With a step of 0.02, "wait 0.5" gives 25 frames. A wait shorter
            // than half a step, or a negative one, runs no frames.
            for (int i = (int)Math.Round(seconds / Engine.step); i > 0; i--)
            {
                Engine.Frame();
            }
            return true;
        }
        // A number outside 1..16, or a scene other than 1, falls through to the table, which has
        // no "LvlButton" key, so the call returns false.
        if (words[0] == "LvlButton" && words.Length == 2 && int.TryParse(words[1], out int number) && Engine.scene == 1 && number >= 1 && number <= 16)
        {
            // The ids run from 1, so id n sits at index n - 1.
            MenuLvlController level = levels[number - 1];
            if (level.GetComponent<Button>().interactable)
            {
                Engine.Frame(level.LvlButton);
                return true;
            }
            return false;
        }
        // The caller reports a false result as a button that is not on screen.
        if (!buttons.TryGetValue(words[0], out var button) || !button.shown())
        {
            return false;
        }
        Engine.Frame(button.click);
        return true;
    }

    public static string Screen()
    {
        if (Engine.scene == 0)
        {
            return "[scene 0] loading saved progress";
        }
        var s = new StringBuilder();
        if (Engine.scene == 1)
        {
            s.Append("[scene 1] level select");
            foreach (MenuLvlController l in levels)
            {
                // An id with remainder 1 mod 4 starts a new row, so ids 1, 5, 9 and 13 begin the
                // four rows of four. The id is padded to width 2.
                s.Append(l.buttonID % 4 == 1 ? "\n" : "  |  ").Append($"{l.buttonID,2}: ");
                // An active notActiveImage marks the level locked. Otherwise the level's points
                // text and its three stars are shown.
                s.Append(l.notActiveImage.activeSelf ? "locked" : $"{l.lvlPoints.text} points, stars {Stars(l.star1, l.star2, l.star3)}");
            }
            return s.ToString();
        }
        // Any scene other than 0 or 1 is reported as scene 2.
        s.AppendLine($"[scene 2] {manager.lvlText.text} {manager.nextLvl.text}  countdown '{manager.countDownText.text}'  {manager.scoreText.text}  shields {health.numShild.text}  energy {health.numFire.text}");
        s.Append($"progress {manager.lvlEndSlider.value:F0}/{manager.lvlEndSlider.maxValue:F0}  health {health.healthSlider.value:F2}  rocket ");
        // The Object == operator treats a destroyed rocket as null, and then the explosion's
        // position is shown instead.
        s.Append(rocket == null ? $"gone, explosion at {health.boom.transform.position}" : $"{rocket.transform.position}, style {Shown(rocketStyles.rocketStyle)}");
        s.AppendLine($"  buttons style {Shown(buttonStyles.ButtonStyles)}");
        var panels = new[] { ("pause", manager.pauseMenu), ("quit", manager.quitMenu), ("game over", manager.gameOverMenu), ("level complete", manager.LvlCompliteMenu) };
        // The open panels are listed in the array's fixed order. An empty join means none is open.
        string open = string.Join(", ", panels.Where(p => p.Item2.activeSelf).Select(p => p.Item1));
        s.Append("panels: " + (open == "" ? "none" : open));
        // Count sees only objects that are in the scene, active and not waiting to be destroyed.
        // The items figure adds shield and energy balls together.
        s.Append($"  in play: {Count("meteor")} meteors, {Count("shildBall") + Count("energyBall")} items, {Count("sun")} suns, {Count("blackHole")} black holes");
        // The completion details are shown only while that panel is open.
        if (manager.LvlCompliteMenu.activeSelf)
        {
            s.Append($"\n{complete.lowPoints.text}  score {complete.score.text}  shields {complete.shildPuta.text}  energy {complete.energyPuta.text}");
            s.Append($"  stars {Stars(complete.star1, complete.star2, complete.star3)}" + (complete.buttonNextLvl.activeSelf ? "  next button" : ""));
        }
        return s.ToString();
    }

    /// <summary>
    /// The scene check comes first and short-circuits, so manager is not read in another scene,
    /// where it may not be set yet.
    /// </summary>
    static bool Open(GameObject panel) => Engine.scene == 2 && panel.activeSelf;

    static bool Playing() => Engine.scene == 2 && !new[] { manager.pauseMenu, manager.quitMenu, manager.gameOverMenu, manager.LvlCompliteMenu }.Any(p => p.activeSelf);

    static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    /// <summary>
    /// An active star gives '*' and an inactive one '.', so only the first two active gives "**.".
    /// </summary>
    static string Stars(params GameObject[] stars) => new string(stars.Select(o => o.activeSelf ? '*' : '.').ToArray());

    /// <summary>
    /// This gives the index of the first active style, or -1 if none is active.
    /// </summary>
    static int Shown(GameObject[] styles) => Array.FindIndex(styles, o => o.activeSelf);

    static GameObject[] Things(int count, bool active = true)
    {
        return Enumerable.Range(0, count).Select(i => Thing(active)).ToArray();
    }

    /// <summary>
    /// The object joins the scene when it is constructed and is deactivated afterwards.
    /// </summary>
    static GameObject Thing(bool active = true, float x = 0, float y = 0)
    {
        var o = new GameObject();
        o.transform.position = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    static Text Label() => new GameObject().AddComponent<Text>();

    // scene 1: the 16 level buttons and the module's request
    static void LevelSelect()
    {
        // Ids 1..16 give levels[i].buttonID == i + 1, which Command's indexing relies on.
        levels = Enumerable.Range(1, 16).Select(id =>
        {
            var o = new GameObject();
            o.AddComponent<Button>();
            var level = o.AddComponent<MenuLvlController>();
            level.buttonID = id;
            level.lvlPoints = Label();
            // All seven start inactive, so every level reads unlocked until a script activates its
            // notActiveImage.
            GameObject[] s = Things(7, false);
            (level.star1, level.star2, level.star3, level.starf1, level.starf2, level.starf3, level.notActiveImage) = (s[0], s[1], s[2], s[3], s[4], s[5], s[6]);
            return level;
        }).ToArray();
        new GameObject().AddComponent<NewGameModul>();
    }

    // scene 2: the game
    static void Play()
    {
        var o = new GameObject();
        o.AddComponent<AudioSource>();
        manager = o.AddComponent<GameManager>();
        (manager.scoreText, manager.countDownText, manager.lvlText, manager.nextLvl) = (Label(), Label(), Label(), Label());
        (manager.pauseMenu, manager.quitMenu, manager.gameOverMenu, manager.lvlFailed) = (Thing(false), Thing(false), Thing(false), Thing(false));
        manager.lvlEndSlider = new GameObject().AddComponent<Slider>();
        (manager.explosion, manager.click) = (new AudioClip(), new AudioClip());
        manager.LvlCompliteMenu = Thing(false);
        // The completion controller sits on the inactive panel object itself.
        complete = manager.LvlCompliteMenu.AddComponent<LvlComplateContoller>();
        GameObject[] s = Things(7, false);
        (complete.star1, complete.star2, complete.star3, complete.starf1, complete.starf2, complete.starf3, complete.buttonNextLvl) = (s[0], s[1], s[2], s[3], s[4], s[5], s[6]);
        (complete.score, complete.shildPuta, complete.energyPuta, complete.lowPoints) = (Label(), Label(), Label(), Label());

        // The rocket starts at x = -5, tagged Player.
        GameObject r = Thing(true, -5, 0);
        r.tag = "Player";
        r.AddComponent<Rigidbody2D>();
        r.AddComponent<PolygonCollider2D>();
        r.AddComponent<AudioSource>();
        rocket = r.AddComponent<TapController>();
        (rocket.shild, rocket.energyPartical, rocket.shildSound, rocket.enerySound) = (Thing(), Thing(), new AudioClip(), new AudioClip());
        health = r.AddComponent<PlayerHealth>();
        (health.boom, health.numShild, health.numFire) = (Thing(), Label(), Label());
        health.healthSlider = new GameObject().AddComponent<Slider>();
        // The slider's maximum is 1 by default, so the rocket starts at full health.
        health.healthSlider.value = 1;
        health.destroyDistance = 1;
        health.blackDestroyDistance = 1;
        rocketStyles = r.AddComponent<RocketStyleController>();
        // All three styles start active, so Shown reports 0 until a script deactivates the first.
        rocketStyles.rocketStyle = Things(3);

        spawner = new GameObject().AddComponent<ObjectSpawnManager>();
        // One explosion prefab is shared by all five flying kinds.
        GameObject explosion = Engine.Prefab("explosion");
        // The meteors get kinds 3, 2 and 1, the shield ball kind 4 and the energy ball kind 5.
        spawner.meteors = new[] { Flying("meteor", 3, explosion), Flying("meteor", 2, explosion), Flying("meteor", 1, explosion) };
        spawner.energyShild = new[] { Flying("shildBall", 4, explosion), Flying("energyBall", 5, explosion) };
        spawner.sunBlackHole = new[] { Body("sun"), Body("blackHole") };
        (spawner.sunSpawnPoint, spawner.BlackSpawnPoint) = (Thing(true, 12, 0), Thing(true, 12, 0));

        // A trigger box 1 wide and 20 tall at x = -12 covers x -12.5..-11.5 and y -10..10. The
        // spawn points sit opposite, at x = 12.
        GameObject border = Thing(true, -12, 0);
        var edge = border.AddComponent<Collider2D>();
        edge.isTrigger = true;
        edge.size = new Vector2(1, 20);
        border.AddComponent<MeteorBorder>();

        buttonStyles = new GameObject().AddComponent<StyleContollerInGame>();
        buttonStyles.ButtonStyles = Things(3);
    }

    // a meteor, solid, or an item, a trigger that the rocket picks up
    static GameObject Flying(string tag, int kind, GameObject explosion)
    {
        GameObject o = Engine.Prefab(tag);
        // Meteors are solid and items are triggers.
        o.AddComponent<Collider2D>().isTrigger = tag != "meteor";
        var meteor = o.AddComponent<MeteorController>();
        meteor.vrstaMeteora = kind;
        meteor.explosion = explosion;
        // Only items get the pickup controller.
        if (tag != "meteor")
        {
            o.AddComponent<ShildEnergyController>();
        }
        return o;
    }

    // the sun or the black hole
    static GameObject Body(string tag)
    {
        GameObject o = Engine.Prefab(tag);
        var c = o.AddComponent<Collider2D>();
        c.isTrigger = true;
        // The 3 by 3 trigger is larger than the default 1 by 1 box.
        c.size = new Vector2(3, 3);
        o.AddComponent<SunContoller>();
        return o;
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the program does, on a saved-progress file of its own, and plays it through the program's commands.
static class Play
{
    // StaticVariables as the game starts them, kept before any test plays
    static readonly Dictionary<FieldInfo, object> start = typeof(StaticVariables).GetFields().ToDictionary(f => f, f => f.GetValue(null));

    // StaticVariables as in a new process
    public static void Fresh()
    {
        foreach (var field in start)
        {
            field.Key.SetValue(null, field.Value);
        }
    }

    // a new start, its saved progress holding these values
    public static void Launch(params (string key, int value)[] saved)
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
        foreach (var (key, value) in saved)
        {
            PlayerPrefs.SetInt(key, value);
        }
        Relaunch();
    }

    // a new start on the same saved progress; scene 0 opens the level select in its first frame
    public static void Relaunch()
    {
        Fresh();
        Game.Launch();
        Wait(Engine.step);
    }

    // starts level n, unlocked; setup runs before the game scene wakes
    public static void Level(int n, Action setup = null)
    {
        Launch(n > 1 ? new[] { ($"lvl{n - 1}Pase", 1) } : new (string, int)[0]);
        setup?.Invoke();
        Click("LvlButton " + n);
    }

    // plays level n, made 60 long, to its end
    public static void Finish(int n = 1, Action setup = null)
    {
        Level(n, setup);
        StaticVariables.lvlPase = 60;
        Wait(3);
        Assert.True(Until(() => StaticVariables.lvlDone, 7));
    }

    public static void Wait(float seconds) => Assert.True(Game.Command("wait " + seconds.ToString(CultureInfo.InvariantCulture)));

    public static void Click(string button) => Assert.True(Game.Command(button), button);

    // runs frames until done, for at most that many seconds, tapping whenever the rocket is below hover
    public static bool Until(Func<bool> done, float seconds, float hover = float.NaN)
    {
        for (float t = 0; t < seconds && !done(); t += Engine.step)
        {
            if (!(Game.rocket != null && Game.rocket.transform.position.y < hover && Game.Command("TapButton")))
            {
                Wait(Engine.step);
            }
        }
        return done();
    }

    public static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);

    public static int Score() => int.Parse(Game.manager.scoreText.text.Substring("Score: ".Length));

    // what the game logs while it runs
    public static string Log(Action run)
    {
        TextWriter was = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(was);
        }
        return log.ToString();
    }
}

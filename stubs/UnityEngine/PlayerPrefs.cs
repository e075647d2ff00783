// Stand-in for the Unity engine: saved values in a plain text file, one "key=value" a line.
// Its path is PLAYERPREFS_FILE, by default playerprefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        static Dictionary<string, int> Read()
        {
            return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
        }

        public static int GetInt(string key)
        {
            return Read().TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            var values = Read();
            values[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }
    }
}

// Stand-in for Unity's PlayerPrefs: kept in the file PLAYER_PREFS names, by default one in the
// user's application-data folder, so they survive a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string FilePath => Environment.GetEnvironmentVariable("PLAYER_PREFS")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity-player", "playerprefs.txt");

        // One "key=value" a line.
        static Dictionary<string, int> Load()
        {
            string path = FilePath;
            return !File.Exists(path) ? new Dictionary<string, int>() : File.ReadAllLines(path).Where(l => l.Contains('='))
                .ToDictionary(l => l.Substring(0, l.LastIndexOf('=')), l => int.Parse(l.Substring(l.LastIndexOf('=') + 1)));
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Load().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Load().ContainsKey(key);
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Load();
            prefs[key] = value;
            string path = Path.GetFullPath(FilePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Each SetInt rewrites the file at once, whereas Unity keeps prefs in memory and
            // writes them on PlayerPrefs.Save or on quitting.
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }
}

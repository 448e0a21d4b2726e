// Stand-in for the Unity engine (UnityEngine), not the engine itself: saved settings, kept in a
// text file that the host picks (or in memory alone).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        static string file;

        /// <summary>For the host: reads the values kept in the file; null keeps them in memory, starting empty.</summary>
        public static void Open(string path)
        {
            file = path;
            ints.Clear();
            floats.Clear();
            if (path == null || !File.Exists(path)) return;
            foreach (string[] part in File.ReadAllLines(path).Select(line => line.Split('\t')))
            {
                if (part[0] == "int") ints[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
                else floats[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            float value;
            return floats.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            if (ints.ContainsKey(key) && ints[key] == value) return;
            ints[key] = value;
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            if (floats.ContainsKey(key) && floats[key] == value) return;
            floats[key] = value;
            Save();
        }

        static void Save()
        {
            if (file == null) return;
            File.WriteAllLines(file, ints.Select(p => "int\t" + p.Key + "\t" + p.Value.ToString(CultureInfo.InvariantCulture))
                .Concat(floats.Select(p => "float\t" + p.Key + "\t" + p.Value.ToString("R", CultureInfo.InvariantCulture))));
        }
    }
}

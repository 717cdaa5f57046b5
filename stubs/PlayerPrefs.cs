// Stand-in for Unity's PlayerPrefs: the values live in a plain text file, written through on every
// Set, so a saved career survives the program's end. The file is PLAYERPREFS_FILE, by default
// PlayerPrefs.txt in the working directory. Each Set appends a line "type<TAB>key<TAB>value"; on
// loading, the last line of a key wins and the file is rewritten with one line a key.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string path;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                    if (string.IsNullOrEmpty(path)) path = "PlayerPrefs.txt";
                    values = new Dictionary<string, object>();
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path))
                        {
                            string[] part = line.Split('\t', 3);
                            if (part.Length < 3) continue;
                            if (part[0] == "i") values[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
                            if (part[0] == "f") values[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
                            if (part[0] == "s") values[part[1]] = part[2];
                        }
                    }
                    List<string> lines = new List<string>();
                    foreach (KeyValuePair<string, object> kv in values) lines.Add(Line(kv.Key, kv.Value));
                    File.WriteAllLines(path, lines);
                }
                return values;
            }
        }

        static string Line(string key, object value)
        {
            string type = value is int ? "i" : value is float ? "f" : "s";
            return type + "\t" + key + "\t" + Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            File.AppendAllText(path, Line(key, value) + "\n");
        }

        static T Get<T>(string key, T defaultValue)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        public static void DeleteAll()
        {
            Values.Clear();
            File.WriteAllText(path, string.Empty);
        }
    }
}

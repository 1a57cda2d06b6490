// Stand-in for the Unity engine's PlayerPrefs: the values are kept in a plain text file in the working directory.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        class Values
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static Values values;
        static Values V => values ??= File.Exists(FileName) ? JsonSerializer.Deserialize<Values>(File.ReadAllText(FileName)) : new Values();
        static void Save() => File.WriteAllText(FileName, JsonSerializer.Serialize(V, new JsonSerializerOptions { WriteIndented = true }));

        public static int GetInt(string key, int defaultValue = 0) => V.Ints.TryGetValue(key, out var value) ? value : defaultValue;
        public static string GetString(string key, string defaultValue = "") => V.Strings.TryGetValue(key, out var value) ? value : defaultValue;
        public static bool HasKey(string key) => V.Ints.ContainsKey(key) || V.Strings.ContainsKey(key);

        /// <summary>
        /// Each set or delete here writes the whole file at once; Unity keeps changes in memory
        /// until PlayerPrefs.Save or quitting.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            V.Strings.Remove(key);
            V.Ints[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            V.Ints.Remove(key);
            V.Strings[key] = value;
            Save();
        }

        public static void DeleteKey(string key)
        {
            V.Ints.Remove(key);
            V.Strings.Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            values = new Values();
            Save();
        }
    }
}

// Stand-in for Unity's PlayerPrefs (UnityEngine): int, float and string values kept apart per key,
// in memory; when the host names a file, it is read now and written when the game quits.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }
        static Store store = new Store();
        static string file;

        // A key holds one type at a time: setting it under another type drops the old value.
        public static void SetInt(string key, int value) { Drop(key); store.Ints[key] = value; }
        public static void SetFloat(string key, float value) { Drop(key); store.Floats[key] = value; }
        public static void SetString(string key, string value) { Drop(key); store.Strings[key] = value; }
        public static int GetInt(string key) => store.Ints.TryGetValue(key, out int v) ? v : 0;
        public static float GetFloat(string key) => store.Floats.TryGetValue(key, out float v) ? v : 0f;
        public static string GetString(string key) => store.Strings.TryGetValue(key, out string v) ? v : "";
        public static void DeleteAll() => store = new Store();

        static void Drop(string key) { store.Ints.Remove(key); store.Floats.Remove(key); store.Strings.Remove(key); }

        /// <summary>Host side: keeps the prefs in this file, reading it now if it exists.</summary>
        public static void UseFile(string path)
        {
            file = path;
            store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
        }

        internal static void WriteFile()
        {
            if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(store));
        }
    }
}

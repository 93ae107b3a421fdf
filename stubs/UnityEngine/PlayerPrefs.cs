// Stand-in for Unity's engine (UnityEngine.PlayerPrefs): typed key/value pairs kept in a JSON file under
// Application.persistentDataPath, read on first use and written on every change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Each value carries its type ("i:", "f:" or "s:"): Unity's getters see only their own type.
        internal static Dictionary<string, string> prefs;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, string> Prefs => prefs ??= File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
            : new Dictionary<string, string>();

        static string Get(string key, string type) =>
            Prefs.TryGetValue(key, out string v) && v.StartsWith(type) ? v.Substring(2) : null;

        static void Set(string key, string type, string value)
        {
            Prefs[key] = type + value;
            Save();
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Get(key, "i:") is string v ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) =>
            Get(key, "f:") is string v ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static string GetString(string key, string defaultValue = "") => Get(key, "s:") ?? defaultValue;

        public static void SetInt(string key, int value) => Set(key, "i:", value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, "f:", value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, "s:", value);

        /// <summary>
        /// This stub has no DeleteKey or DeleteAll, which Unity offers, so a stored key can only be
        /// overwritten.
        /// </summary>
        public static bool HasKey(string key) => Prefs.ContainsKey(key);

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs));
        }
    }
}

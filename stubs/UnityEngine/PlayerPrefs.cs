// Stand-in for UnityEngine.PlayerPrefs: int/float/string values by key, kept in the file PlayerPrefs.json
// in Application.persistentDataPath (written on every change).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly object s_Lock = new object();
        private static Dictionary<string, string[]> s_Values;
        private static string s_LoadedFrom;

        private static string FilePath
        {
            get { return Application.persistentDataPath + "/PlayerPrefs.json"; }
        }

        // Loads the file on first use, and again if the persistent-data folder has changed.
        private static Dictionary<string, string[]> Values()
        {
            string path = FilePath;
            if (s_Values != null && s_LoadedFrom == path)
                return s_Values;
            s_Values = new Dictionary<string, string[]>();
            s_LoadedFrom = path;
            if (File.Exists(path))
            {
                try
                {
                    Dictionary<string, string[]> read = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(path));
                    if (read != null)
                        s_Values = read;
                }
                catch (JsonException e)
                {
                    Debug.LogWarning("PlayerPrefs: unreadable file " + path + ": " + e.Message);
                }
            }
            return s_Values;
        }

        private static void Set(string key, string type, string value)
        {
            lock (s_Lock)
            {
                Values()[key] = new[] { type, value };
                Save();
            }
        }

        private static string[] Get(string key)
        {
            lock (s_Lock)
            {
                return Values().TryGetValue(key, out string[] v) ? v : null;
            }
        }

        public static void SetInt(string key, int value) { Set(key, "int", value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, "string", value ?? ""); }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            string[] v = Get(key);
            return v != null && v[0] == "int" && int.TryParse(v[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }

        public static float GetFloat(string key, float defaultValue)
        {
            string[] v = Get(key);
            return v != null && v[0] == "float" && float.TryParse(v[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue)
        {
            string[] v = Get(key);
            return v != null && v[0] == "string" ? v[1] : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Get(key) != null;
        }

        public static void DeleteKey(string key)
        {
            lock (s_Lock)
            {
                if (Values().Remove(key))
                    Save();
            }
        }

        /// <summary>
        /// Private here, unlike Unity's public PlayerPrefs.Save, so calling PlayerPrefs.Save() does
        /// not compile against this stub; Set and DeleteKey call it on every change instead of
        /// waiting for an explicit save or quit.
        /// </summary>
        private static void Save()
        {
            lock (s_Lock)
            {
                Dictionary<string, string[]> values = Values();
                File.WriteAllText(s_LoadedFrom, JsonSerializer.Serialize(values));
            }
        }
    }
}

// Stand-in for UnityEngine (not Unity's code): PlayerPrefs kept in memory and saved to a typed text file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, KeyValuePair<char, object>> data;
        static string filePath;

        public static string FilePath
        {
            get
            {
                if (filePath != null) return filePath;
                // Values live in a plain text file, at this path or the one the BEGGAR_PLAYERPREFS
                // variable names, rather than in the platform store Unity uses.
                string env = Environment.GetEnvironmentVariable("BEGGAR_PLAYERPREFS");
                return string.IsNullOrEmpty(env) ? "PlayerPrefs.txt" : env;
            }
            // Changing the path, like Reload, drops the values in memory, so anything not yet
            // saved is lost and the next access reads the new file.
            set { filePath = value; data = null; }
        }

        public static void Reload() { data = null; }

        static Dictionary<string, KeyValuePair<char, object>> Data
        {
            get
            {
                if (data == null) Load();
                return data;
            }
        }

        static void Load()
        {
            data = new Dictionary<string, KeyValuePair<char, object>>();
            if (!File.Exists(FilePath)) return;
            foreach (string raw in File.ReadAllText(FilePath, Encoding.UTF8).Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                int t1 = line.IndexOf('\t');
                int t2 = t1 < 0 ? -1 : line.IndexOf('\t', t1 + 1);
                if (t2 < 0) continue;
                string type = line.Substring(0, t1);
                string key = Unescape(line.Substring(t1 + 1, t2 - t1 - 1));
                string value = Unescape(line.Substring(t2 + 1));
                if (type == "i") data[key] = new KeyValuePair<char, object>('i', int.Parse(value, CultureInfo.InvariantCulture));
                else if (type == "f") data[key] = new KeyValuePair<char, object>('f', float.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture));
                else if (type == "s") data[key] = new KeyValuePair<char, object>('s', value);
            }
        }

        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var key in Data.Keys.OrderBy(k => k, StringComparer.Ordinal))
            {
                var e = data[key];
                string value = e.Key == 'i' ? ((int)e.Value).ToString(CultureInfo.InvariantCulture)
                    : e.Key == 'f' ? ((float)e.Value).ToString("R", CultureInfo.InvariantCulture)
                    : (string)e.Value;
                sb.Append(e.Key).Append('\t').Append(Escape(key)).Append('\t').Append(Escape(value)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            if (s.IndexOf('\\') < 0) return s;
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        static T Get<T>(string key, char type, T defaultValue)
        {
            return Data.TryGetValue(key, out var e) && e.Key == type ? (T)e.Value : defaultValue;
        }

        public static void SetInt(string key, int value) { Data[key] = new KeyValuePair<char, object>('i', value); }
        public static int GetInt(string key) { return Get(key, 'i', 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, 'i', defaultValue); }
        public static void SetFloat(string key, float value) { Data[key] = new KeyValuePair<char, object>('f', value); }
        public static float GetFloat(string key) { return Get(key, 'f', 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, 'f', defaultValue); }
        public static void SetString(string key, string value) { Data[key] = new KeyValuePair<char, object>('s', value ?? ""); }
        public static string GetString(string key) { return Get(key, 's', ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, 's', defaultValue); }
        public static bool HasKey(string key) { return Data.ContainsKey(key); }
        public static void DeleteKey(string key) { Data.Remove(key); }
        public static void DeleteAll() { Data.Clear(); }
    }
}

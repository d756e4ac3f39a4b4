// Stand-in for the parts of Unity's engine (UnityEngine) that the pages in src/ use. Unity is not
// available here; this is not the engine, only what lets the pages' own code build and run.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Component
    {
        // With no game objects here, the only component a Component can hand out is itself.
        public T GetComponent<T>()
        {
            return this is T component ? component : default;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class TextAsset
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    /// <summary>
    /// Int preferences by key, kept in playerprefs.txt in the working folder (one key=value a line).
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.txt";
        // Read on first use of PlayerPrefs.
        static readonly Dictionary<string, int> Values = Load();

        static Dictionary<string, int> Load()
        {
            Dictionary<string, int> values = new Dictionary<string, int>();
            if (File.Exists(FileName))
            {
                foreach (string line in File.ReadAllLines(FileName))
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0 && int.TryParse(line.Substring(equals + 1), out int value))
                    {
                        values[line.Substring(0, equals)] = value;
                    }
                }
            }
            return values;
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in Values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(FileName, lines);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Dropdown : Component
    {
        public int value;
    }
}

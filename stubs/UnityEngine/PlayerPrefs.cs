// Stand-in for the Unity engine, not Unity's code: int values by key, saved to a file in the
// working folder that the next run reads back.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, int> values;

        private static Dictionary<string, int> Values
        {
            get { return values ?? (values = Read()); }
        }

        public static int GetInt(string key)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : 0;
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

        public static void DeleteAll()
        {
            Values.Clear();
        }

        // Host side: what a new run of the game starts with, the file as the last Save left it.
        public static void Load()
        {
            values = Read();
        }

        private static Dictionary<string, int> Read()
        {
            Dictionary<string, int> read = new Dictionary<string, int>();
            if (File.Exists(FileName))
            {
                foreach (string line in File.ReadAllLines(FileName))
                {
                    int cut = line.LastIndexOf('=');
                    read[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1));
                }
            }
            return read;
        }
    }
}

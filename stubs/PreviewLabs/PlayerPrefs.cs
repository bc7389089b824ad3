// Small working replacement for the PreviewLabs PlayerPrefs plugin: integer values kept in memory,
// written by Flush to a file in Application.persistentDataPath and read back on first use.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static string FilePath { get { return Path.Combine(UnityEngine.Application.persistentDataPath, "PlayerPrefs.txt"); } }

        // Every value the game has set, for the host to show.
        public static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FilePath))
                        foreach (string[] kv in File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(kv => kv.Length == 2))
                            values[kv[0]] = int.Parse(kv[1]);
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            int v;
            return Values.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value) { Values[key] = value; }

        public static void Flush()
        {
            Directory.CreateDirectory(UnityEngine.Application.persistentDataPath);
            File.WriteAllLines(FilePath, Values.Select(kv => kv.Key + "\t" + kv.Value));
        }
    }
}

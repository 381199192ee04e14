// Stand-in for PreviewLabs' PlayerPrefs, a free Unity script that keeps saved values in a file of its
// own: ints by key, written to the file on Flush and read back from it at first use.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static string path = "playerprefs.txt";
		static Dictionary<string, int> values;

		// The file the values live in; setting it drops what was read, so the next use reads it again.
		public static string filePath
		{
			get { return path; }
			set { path = value; values = null; }
		}

		static Dictionary<string, int> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, int>();
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
					{
						string[] keyValue = line.Split('\t');
						values[keyValue[0]] = int.Parse(keyValue[1]);
					}
			}
			return values;
		}

		public static int GetInt(string key) => Values().TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) { Values()[key] = value; }

		public static void Flush() { File.WriteAllLines(path, Values().Select(kv => kv.Key + "\t" + kv.Value)); }
	}
}

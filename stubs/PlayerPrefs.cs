// Stand-in for the Unity engine, written for this project: PlayerPrefs, which keeps its values in
// PlayerPrefs.txt beside the running program (its output folder), one key=value a line, so they
// last between starts as they do on the phone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> ints;

		/// <summary>The saved values, read from the file on first use; no file means none yet.</summary>
		static Dictionary<string, int> Ints
		{
			get
			{
				if (ints != null) return ints;
				ints = new Dictionary<string, int>();
				if (!File.Exists(path)) return ints;
				foreach (string line in File.ReadAllLines(path))
				{
					int eq = line.IndexOf('=');
					int value;
					if (eq > 0 && int.TryParse(line.Substring(eq + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
						ints[line.Substring(0, eq)] = value;
				}
				return ints;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Ints[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			ints = new Dictionary<string, int>();
			Save();
		}

		static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in ints) lines.Add(pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture));
			File.WriteAllLines(path, lines);
		}
	}
}

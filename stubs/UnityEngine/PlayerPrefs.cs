// A stand-in for the Unity engine: PlayerPrefs kept as key=value lines in PlayerPrefs.txt.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs live in this text file in the working directory, where Unity keeps them in a
		/// per-platform store such as the Windows registry.
		/// </summary>
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		// Read from the file on first use.
		static Dictionary<string, string> all {
			get {
				if (values == null) {
					values = new Dictionary<string, string> ();
					foreach (string line in File.Exists (file) ? File.ReadAllLines (file) : new string[0]) {
						int split = line.IndexOf ('=');
						if (split > 0) {
							values [line.Substring (0, split).Trim ()] = line.Substring (split + 1).Trim ();
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey (string key)
		{
			return all.ContainsKey (key);
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return all.TryGetValue (key, out string value) && int.TryParse (value, out int number) ? number : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return all.TryGetValue (key, out string value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			all [key] = value.ToString ();
		}

		public static void SetString (string key, string value)
		{
			all [key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines (file, all.Select (pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll ()
		{
			values = new Dictionary<string, string> ();
		}
	}
}

// Stand-in for UnityEngine.PlayerPrefs: keys and values kept in a file (path from BRATAZA_PLAYERPREFS, else PlayerPrefs.txt in the current directory).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// Each line: kind (i or s), tab, escaped key, tab, escaped value. The file is read again when the path changes.
		static Dictionary<string, KeyValuePair<char, string>> values;
		static string loadedPath;
		static readonly object sync = new object();

		static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("BRATAZA_PLAYERPREFS");
				return string.IsNullOrEmpty(path) ? Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.txt") : path;
			}
		}

		static Dictionary<string, KeyValuePair<char, string>> Values
		{
			get
			{
				string path = FilePath;
				if (values == null || path != loadedPath)
				{
					values = new Dictionary<string, KeyValuePair<char, string>>();
					loadedPath = path;
					if (File.Exists(path))
					{
						foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
						{
							string[] parts = line.Split('\t');
							if (parts.Length == 3 && parts[0].Length == 1)
								values[Uri.UnescapeDataString(parts[1])] = new KeyValuePair<char, string>(parts[0][0], Uri.UnescapeDataString(parts[2]));
						}
					}
				}
				return values;
			}
		}

		static void Set(string key, char kind, string value)
		{
			lock (sync)
			{
				Values[key] = new KeyValuePair<char, string>(kind, value);
				Write();
			}
		}

		static string Get(string key, char kind)
		{
			lock (sync)
			{
				KeyValuePair<char, string> entry;
				return Values.TryGetValue(key, out entry) && entry.Key == kind ? entry.Value : null;
			}
		}

		static void Write()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, KeyValuePair<char, string>> entry in Values)
				sb.Append(entry.Value.Key).Append('\t').Append(Uri.EscapeDataString(entry.Key)).Append('\t').Append(Uri.EscapeDataString(entry.Value.Value)).Append('\n');
			File.WriteAllText(loadedPath, sb.ToString(), Encoding.UTF8);
		}

		public static bool HasKey(string key)
		{
			lock (sync)
				return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			lock (sync)
			{
				if (Values.Remove(key))
					Write();
			}
		}

		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			string s = Get(key, 'i');
			return s == null ? defaultValue : int.Parse(s, CultureInfo.InvariantCulture);
		}

		public static void SetString(string key, string value) { Set(key, 's', value ?? string.Empty); }

		public static string GetString(string key) { return GetString(key, string.Empty); }

		public static string GetString(string key, string defaultValue)
		{
			return Get(key, 's') ?? defaultValue;
		}

		// Every change is already in the file.
		public static void Save()
		{
		}
	}
}

// Stand-in for Unity's UnityEngine (no Unity here): PlayerPrefs kept in a plain text file (Player.PrefsPath).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	// File: one line per key, "int|string <TAB> key <TAB> value", with \\, \t, \n escaped.
	// Read on first use, written through on every change. With Player.PrefsPath null: memory only.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		internal static void Reset()
		{
			values = null;
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					string path = Player.PrefsPath;
					if (path != null && File.Exists(path))
						foreach (string line in File.ReadAllLines(path))
						{
							string[] parts = line.Split('\t');
							if (parts.Length != 3)
								continue;
							string key = Unescape(parts[1]);
							string v = Unescape(parts[2]);
							if (parts[0] == "int")
								values[key] = int.Parse(v, CultureInfo.InvariantCulture);
							else
								values[key] = v;
						}
				}
				return values;
			}
		}

		static void Write()
		{
			string path = Player.PrefsPath;
			if (path == null)
				return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> p in Values)
			{
				string type = p.Value is int ? "int" : "string";
				string v = Convert.ToString(p.Value, CultureInfo.InvariantCulture);
				sb.Append(type).Append('\t').Append(Escape(p.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			try
			{
				string dir = Path.GetDirectoryName(Path.GetFullPath(path));
				if (!string.IsNullOrEmpty(dir))
					Directory.CreateDirectory(dir);
				File.WriteAllText(path, sb.ToString());
			}
			catch (Exception e)
			{
				Player.Log("PlayerPrefs: cannot write " + path + ": " + e.Message);
			}
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else
					sb.Append(s[i]);
			}
			return sb.ToString();
		}

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }

		/// <summary>
		/// Each set rewrites the whole file at once in this stub, while Unity keeps changes in
		/// memory until PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetInt(string key, int value) { Values[key] = value; Write(); }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; Write(); }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
	}
}

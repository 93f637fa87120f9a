// Stand-in for the framework's settings store: name=value lines in the user's config folder,
// read at start and written by Save, so settings survive a restart.
using System;
using System.Collections.Generic;
using System.IO;

namespace DVDVideoSoft.AppFx
{
	public class SettingsProvider
	{
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();
		private readonly string path;

		public SettingsProvider(string appName)
		{
			path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appName, "settings.txt");
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int i = line.IndexOf('=');
					if (i > 0)
					{
						values[line.Substring(0, i)] = line.Substring(i + 1);
					}
				}
			}
		}

		public string Get(string name, string defaultValue)
		{
			string value;
			return values.TryGetValue(name, out value) ? value : defaultValue;
		}

		public int GetInt(string name, int defaultValue)
		{
			int value;
			return int.TryParse(Get(name, ""), out value) ? value : defaultValue;
		}

		public bool GetBool(string name)
		{
			return Get(name, "") == bool.TrueString;
		}

		public void Set(string name, object value)
		{
			values[name] = Convert.ToString(value);
		}

		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(path, lines.ToArray());
		}
	}
}

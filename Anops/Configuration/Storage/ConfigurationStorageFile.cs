using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Anops.Configuration.Storage
{
	/// <summary>
	/// A configuration storage kept in one UTF-8 text file, one "key=value" line per entry (keys hold
	/// no '='); backslashes and line breaks are escaped as \\, \n and \r. Changes reach the file only
	/// on <see cref="Save"/>.
	/// </summary>
	sealed class ConfigurationStorageFile: AbstractConfigurationStorage
	{
		private readonly string path;
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		/// <summary>
		/// Reads the file at path; a missing file gives an empty storage.
		/// </summary>
		public ConfigurationStorageFile(string path)
		{
			this.path = path;
			if (!File.Exists(path))
			{
				return;
			}

			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				int separator = line.IndexOf('=');
				if (separator > 0)
				{
					values[Unescape(line.Substring(0, separator))] = Unescape(line.Substring(separator + 1));
				}
			}
		}

		/// <summary>
		/// A missing key reads as null; setting null removes the key.
		/// </summary>
		public override string this[string keyName]
		{
			get
			{
				string value;
				return values.TryGetValue(keyName, out value) ? value : null;
			}
			set
			{
				if (value == null)
				{
					values.Remove(keyName);
				}
				else
				{
					values[keyName] = value;
				}
			}
		}

		public override bool containsKey(string keyName)
		{
			return values.ContainsKey(keyName);
		}

		/// <summary>
		/// Writes all entries to the file, replacing its contents.
		/// </summary>
		public void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> entry in values)
			{
				lines.Add(Escape(entry.Key) + "=" + Escape(entry.Value));
			}

			File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
		}

		private static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		private static string Unescape(string s)
		{
			StringBuilder result = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					i++;
					result.Append(s[i] == 'n' ? '\n' : s[i] == 'r' ? '\r' : s[i]);
				}
				else
				{
					result.Append(s[i]);
				}
			}

			return result.ToString();
		}
	}
}

using System;
using System.Collections.Generic;

namespace Anops.Configuration.Storage
{
	/// <summary>
	/// This class defines some utility methods for a configuration storage.
	/// </summary>
	abstract class AbstractConfigurationStorage: IConfigurationStorage
	{
		public abstract string this[string keyName] { get; set; }

		public abstract bool containsKey(string keyName);

		/// <summary>
		/// Utility function that allows parsing strings to some typed list.
		/// </summary>
		/// <typeparam name="T">Type of the list elements.</typeparam>
		public virtual List<T> ParseList<T>(String keyName, ToTypeConverter<T> converter)
		{
			// Splitting on commas breaks values that contain commas themselves.
			String[] tokens = this[keyName].Split(new char[]{','});
			List<T> result = new List<T>();
			foreach (String token in tokens)
			{
				if (token.Length < 2)
				{
					continue;
				}

				result.Add(converter(token.Substring(1, token.Length - 2)));
			}

			return result;
		}

		/// <summary>
		/// Utility function that converts a list of elementts to the string representation
		/// that can be stored in one entry.
		/// </summary>
		/// <typeparam name="T">Type of the list elements.</typeparam>
		public virtual void StoreList<T>(String keyName, List<T> values)
		{
			String s = "";

			for (int i = 0; i < values.Count; i++)
			{
				s += "\"" + values[i].ToString() + "\"";
				if (i < values.Count - 1)
				{
					s += ",";
				}
			}

			this[keyName] = s;
		}
	}
}

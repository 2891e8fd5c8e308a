// Stand-in for the maker's generic library, which cannot be had: only the members the program calls.
using System;
using System.IO;
using System.Reflection;

namespace AltaRix.Generic
{
	public static class ExecutingAssembly
	{
		/// <summary>The per-user data folder of the running program, created if missing.</summary>
		public static string ApplicationDataPath
		{
			get
			{
				Assembly entry = Assembly.GetEntryAssembly();
				string name = entry != null ? entry.GetName().Name : AppDomain.CurrentDomain.FriendlyName;
				string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), name);
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}
}

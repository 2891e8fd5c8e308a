namespace Anops.Configuration.Storage
{
	/// <summary>
	/// This class is a wrapper for another <see cref="IConfigurationStorage"/> implementation and assigns a prefix to the key names.
	/// </summary>
	sealed class ConfigurationStoragePrefixWrapper: AbstractConfigurationStorage
	{
		private readonly IConfigurationStorage parent;
		private readonly string prefix;

		/// <summary>
		/// Keys become prefix/key in the parent, so nested wrappers build paths such as a/b/key.
		/// </summary>
		public ConfigurationStoragePrefixWrapper(IConfigurationStorage parent, string prefix)
		{
			this.prefix = prefix;
			this.parent = parent;
		}

		public override string this[string keyName]
		{
			get { return parent[prefix + "/" + keyName]; }
			set { parent[prefix + "/" + keyName] = value; }
		}

		public override bool containsKey(string keyName)
		{
			return parent.containsKey(prefix + "/" + keyName);
		}

		public override string ToString()
		{
			return parent.ToString() + "/" + prefix;
		}
	}
}

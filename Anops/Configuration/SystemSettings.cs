/*
 * Holds the application-wide settings as one shared instance backed by a single global.settings
 * file in the application data folder. Registration and screen settings each see that file through
 * a prefix wrapper, so their keys sit under "Registration" and "Screen". Nothing is written until
 * Save or Dispose flushes the shared storage.
 */
namespace Anops.Configuration {
	using System.IO;

	

	using AltaRix.Generic;

	using Anops.Configuration.Storage;

	sealed class SystemSettings {
		// static instance

		public static readonly SystemSettings Current = new SystemSettings(
			new ConfigurationStorageFile(Path.Combine(ExecutingAssembly.ApplicationDataPath, "global.settings"))
		);

		// settings

		private readonly ScreenConfig screen;
		private readonly RegistrationConfig registration;
		
		// storage

		private readonly ConfigurationStorageFile storage;

		private SystemSettings(ConfigurationStorageFile storage) {
			this.storage = storage;
			registration = new RegistrationConfig(new ConfigurationStoragePrefixWrapper(this.storage, "Registration"));
			screen = new ScreenConfig(new ConfigurationStoragePrefixWrapper(this.storage, "Screen"));
		}

		#region Properties

		public RegistrationConfig Registration { get { return registration; } }
		public ScreenConfig Screen { get { return screen; } }
		#endregion Properties

		#region Methods
		public void Dispose() {
			this.Save();
		}

		public void Save() {
			storage.Save();
		}
		#endregion Methods
	}
}

/*
 * Exposes a session timeout kept as text in a key-value storage, parsing it on every read and
 * formatting it on every write.
 */
using Anops.Configuration.Storage;

namespace Anops.Configuration
{
	sealed class SessionConfig
	{
        readonly IConfigurationStorage storage;
        
        public SessionConfig(IConfigurationStorage storage)
        {
            this.storage = storage;
        }

		/// <summary>
		/// Die Timeout Einstellungen
		/// </summary>
		public int Timeout
		{
			get { return Formatter.Parse(storage["Timeout"], 10); }
			set { storage["Timeout"] = Formatter.ToString(value); }
		}
		
		/// <summary>
		/// Reads the other config's timeout and writes it into this config's storage.
		/// </summary>
		public void CopyFrom(SessionConfig session)
		{
			Timeout = session.Timeout;
		}
	}
}

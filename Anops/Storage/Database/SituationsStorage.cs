/*
 * Stores training situations per session id as gzip-compressed, binary-serialized blobs in a
 * database table, with an in-memory dictionary beside it. Save writes to the table only when
 * registration allows it, and otherwise keeps the situation in the dictionary. Load checks that
 * dictionary first and then the table.
 */
namespace Anops.Storage.Database {
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.Serialization.Formatters.Binary;

	using ICSharpCode.SharpZipLib.GZip;
	using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

	using AltaRix.SQLite;

	using Anops.Configuration;
	using Training;

	sealed class SituationsStorage {
		#region Member

		private readonly DatabaseContext context;
		private readonly SituationsTable table;
		private readonly Dictionary<System.Guid, Anops.Training.TrainingSituation> cache = new Dictionary<System.Guid, TrainingSituation>();

		#endregion Member

		#region Constructor

		public SituationsStorage(DatabaseContext context, SituationsTable table) {
			this.table = table;
			this.context = context;
		}

		#endregion Constructor

		#region Method

		public void Clear() {
			table.Clear(context);
			cache.Clear();
		}

		public TrainingSituation Load(TrainingSession session) {
			if(cache.ContainsKey(session.Id)) {
				return cache[session.Id];
			}

			byte[] buffer;
			if(!table.Get(context, session.Id, out buffer)) {
				return null;
			}

			try {
				using(var stream = new MemoryStream(buffer)) {
					using(var input = new GZipInputStream(stream)) {
						var formatter = new BinaryFormatter();
						return (TrainingSituation)formatter.Deserialize(input);
					}
				}
			} catch {
				// Any failure to decompress or deserialize deletes that session's row and reports
				// the situation as absent.
				this.table.Delete(context, session.Id);
				return null;
			}
		}

		public void Save(TrainingSession session, TrainingSituation situation) {
			bool writeToDatabase = SystemSettings.Current.Registration.IsValid;
			if(writeToDatabase) {
				// With valid registration, a save is still refused when an open profile has a
				// trainer style that registration does not allow. With no profile open, it goes
				// through.
				writeToDatabase = ProfilesManager.Instance.Current == null || 
					SystemSettings.Current.Registration.IsTrainerAllowed(ProfilesManager.Instance.Current.TrainerStyle);
			}

			if(writeToDatabase) {
				using(var stream = new MemoryStream()) {
					using(var output = new GZipOutputStream(stream)) {
						var formatter = new BinaryFormatter();
						formatter.Serialize(output, situation);

						// Finish writes the gzip trailer before the length is read. GetBuffer can
						// be longer than Length, hence the trimmed copy.
						output.Finish();

						byte[] buffer = new byte[stream.Length];
						System.Array.Copy(stream.GetBuffer(), buffer, stream.Length);

						table.Update(context, session.Id, buffer);
					}
				}
			} else {
				cache[session.Id] = situation;
			}
		}
		#endregion Method
	}
}

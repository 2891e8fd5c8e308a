using Anops.Configuration.Storage;
using Anops.Training.Styles;

namespace Anops.Configuration
{
	/// <summary>
	/// A settings container which contains all other settings class.
	/// </summary>
	sealed class Settings
	{
		#region Fields

		/// <summary>
		/// Settings bound to the currently used test procedure style.
		/// </summary>
		public readonly KeymappingConfig Keymapping;

		/// <summary>
		/// Settings which format in which the fixpoint is displayed.
		/// </summary>
		public readonly FixPointConfig FixPoint;

		/// <summary>
		/// Settings which format in which the training points are displayed.
		/// </summary>
		public readonly TrainingPointConfig TrainingPoint;

		/// <summary>
		/// Session settings.
		/// </summary>
		public readonly SessionConfig Session;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Wenn die Konfiguration geladen wurde kann diese wie eine Eigenschaft
		/// angesprochen werden (kein Speichern notwendig).
		/// </summary>
		/// <param name="storage">Der ConfigurationStore.</param>
		/// <param name="trainerStyle">Der eingesetzte TrainerStyle.</param>
		public Settings(IConfigurationStorage storage, ITrainerStyle trainerStyle)
		{
			this.TrainingPoint = new TrainingPointConfig(new ConfigurationStoragePrefixWrapper(storage, "TrainingPoint"));
			// Key mapping depends on the trainer style, so that style must be known before the
			// settings are built.
			this.Keymapping = new KeymappingConfig(new ConfigurationStoragePrefixWrapper(storage, "Keys"), trainerStyle);
			this.FixPoint = new FixPointConfig(new ConfigurationStoragePrefixWrapper(storage, "FixPoint"));
			this.Session = new SessionConfig(new ConfigurationStoragePrefixWrapper(storage, "Session"));
		}

		#endregion Constructors
	}
}

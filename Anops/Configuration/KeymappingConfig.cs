/*
 * Reads and writes four key-block settings held as text in a string-keyed configuration storage,
 * each under a key equal to its property name. Every getter passes the stored text and a default
 * block to Formatter.Parse, and every setter stores Formatter.ToString of the value.
 */
using Anops.Configuration.Storage;
using Anops.Training.Styles;

namespace Anops.Configuration
{
	internal sealed class KeymappingConfig
	{
		private readonly IConfigurationStorage storage;
		private readonly ITrainerStyle trainerStyle;

		public KeymappingConfig(IConfigurationStorage storage, ITrainerStyle trainerStyle)
		{
			this.storage = storage;
			this.trainerStyle = trainerStyle;
		}

		public VirtualKeyBlock FixPoint
		{
			get
			{
				// FixPoint's default comes from the trainer style given to the constructor, while
				// the other three use blocks found by name.
				return Formatter.Parse(this.storage["FixPoint"], this.trainerStyle.DefaultKeymappingFixPoint);
			}
			set
			{
				this.storage["FixPoint"] = Formatter.ToString(value);
			}
		}
		public VirtualKeyBlock TrainingPoint
		{
			get
			{
				return Formatter.Parse(this.storage["TrainingPoint"], VirtualKeyBlocks.Find("Leertaste"));
			}
			set
			{
				this.storage["TrainingPoint"] = Formatter.ToString(value);
			}
		}
		public VirtualKeyBlock TrainingPointO
		{
			get
			{
				return Formatter.Parse(this.storage["TrainingPointO"], 
					VirtualKeyBlocks.Find("Tastenblock U-Ü,J-Ä,N-Minus"));
			}
			set
			{
				this.storage["TrainingPointO"] = Formatter.ToString(value);
			}
		}
		public VirtualKeyBlock TrainingPointX
		{
			get
			{
				return Formatter.Parse(this.storage["TrainingPointX"], 
					VirtualKeyBlocks.Find("Tastenblock Q-R,A-F,Y-V"));
			}
			set
			{
				this.storage["TrainingPointX"] = Formatter.ToString(value);
			}
		}

		/// <summary>
		/// Each value is written through this instance's setters into its own storage, so whatever
		/// the source getters return, defaults included, gets stored here.
		/// </summary>
		public void CopyFrom(KeymappingConfig keymapping)
		{
			this.FixPoint = keymapping.FixPoint;
			this.TrainingPoint = keymapping.TrainingPoint;
			this.TrainingPointO = keymapping.TrainingPointO;
			this.TrainingPointX = keymapping.TrainingPointX;
		}
	}
}

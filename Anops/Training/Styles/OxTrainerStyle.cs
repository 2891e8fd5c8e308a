using System;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Storage;
using AltaRix.Generic.Algorithmns;

namespace Anops.Training.Styles {
	/// <summary>
	/// Training mode style Ox.
	/// </summary>
	internal class OxTrainerStyle: AnopsFamilyBaseTrainerStyle {
		/// <summary>
		/// Provides the only existing instance of this class.
		/// </summary>
		public readonly static OxTrainerStyle Instance = new OxTrainerStyle();
		/// <summary>
		/// Creates a training situation by using the current setting.
		/// </summary>
		/// <returns>Training situation to learn on.</returns>
		public override TrainingPoint GeneratePoint(TrainingSituation situation) {
			// some randomizing
			// search all usable slots in visible region
			SlotLocation slot = SearchNextLocation(situation);
			// return new point in slot respective center
			return new TrainingPoint(slot.X, slot.Y, 1.0F, RandomNumbers.Chance50Percent()? TrainingpointShapes.Circle: TrainingpointShapes.Cross);
		}

		public override void InsertPoint(TrainingSituation situation, TrainingPoint trainingPoint) {
			// A fully correct answer raises the slot by 0.5, a seen point with the wrong shape
			// lowers it by 1.5 and an unseen point by 3, so misses draw future points most
			// strongly.
			AnopsFamilyBaseTrainerStyle.InsertPoint(situation, trainingPoint, trainingPoint.WasRecognized? (trainingPoint.WasShapeRecognized? 0.5f: -1.5f): -3.0F);
		}

		/// <summary>
		/// Determines the virtual key fix point by default.
		/// </summary>
		/// <returns>Virtual key fix point, or null, not to apply a fixation.</returns>
		public override VirtualKeyBlock DefaultKeymappingFixPoint {
			get {
				// The lookup name must match the key block name exactly; a failed lookup yields no
				// fixation.
				return VirtualKeyBlocks.Find("Leertaste");
			}
		}

		/// <summary>
		/// Provides the key mapping info message.
		/// </summary>
		public override String KeymappingInfoMessage {
			get {
				KeymappingConfig keymapping = ProfilesManager.Instance.Current.Settings.Keymapping;
				return "O  Trainingspunkt gesehen:           <" + keymapping.TrainingPointO.Title + ">."
					+ Environment.NewLine
					+ Environment.NewLine
					+ "X  Trainingspunkt gesehen:           <" + keymapping.TrainingPointX.Title + ">.";
			}
		}

		/// <summary>
		/// Determines the minimal size of a training point, at that it works at all. Neccessary to 
		/// adjust the minimum of the size setting in the configuration.
		/// </summary>
		public override Int32 MinimalTrainingPointSize {
			get {
				// Lower bound for the size setting, in the same tenth-degree units as the size
				// slider, so 0.5°.
				return 5;
			}
		}

		/// <summary>
		/// Provides the title of this mode for user interface purposes.
		/// </summary>
		public override String ModeTitle {
			get {
				return "Gestaltwahrnehmung (beidhändig)";
			}
		}

		/// <summary>
		/// Provides the tooltip for this mode for user interface purposes.
		/// </summary>
		public override String ModeTooltip {
			get {
				return "Unterscheidung von O und X";
			}
		}

		/// <summary>
		/// Provides the name of this mode.
		/// </summary>
		public override String Name {
			get {
				return "Ox";
			}
		}

		/// <summary>
		/// Calls for key down event of mode.
		/// </summary>
		/// <param name="e">Arguements (e)</param>
		/// <param name="shape">Result shape or null</param>
		/// <param name="timeout">Timeout after a key board stroke</param>
		/// <returns>Result expected</returns>
		public override Boolean OnKeyDown(KeyEventArgs e, out TrainingpointShapes? shape, out Int32 timeout) {
			// Each answer is followed by a random pause of 1700 to 2999 ms, assuming Next(n)
			// returns 0 to n-1, so the next point's timing cannot be anticipated.
			timeout = 1700 + RandomNumbers.Next(1300);
			// The O mapping is tested first, so a key bound to both O and X always answers Circle.
			if(ProfilesManager.Instance.Current.Settings.Keymapping.TrainingPointO.Matches(e)) {
				shape = TrainingpointShapes.Circle;
				return true;
			} else if(ProfilesManager.Instance.Current.Settings.Keymapping.TrainingPointX.Matches(e)) {
				shape = TrainingpointShapes.Cross;
				return true;
			} else {
				// Unmapped input gives no shape and false, leaving the current point unanswered.
				shape = null;
				return false;
			}
		}

		/// <summary>
		/// Calls for key press event of mode.
		/// </summary>
		/// <param name="e">Arguements (e)</param>
		/// <param name="shape">Result shape or null</param>
		/// <param name="timeout">Timeout after a key board stroke</param>
		/// <returns>Result expected</returns>
		public override Boolean OnKeyPress(KeyPressEventArgs e, out TrainingpointShapes? shape, out Int32 timeout) {
			timeout = 1700 + RandomNumbers.Next(1300);
			if(ProfilesManager.Instance.Current.Settings.Keymapping.TrainingPointO.Matches(e)) {
				shape = TrainingpointShapes.Circle;
				return true;
			} else if(ProfilesManager.Instance.Current.Settings.Keymapping.TrainingPointX.Matches(e)) {
				shape = TrainingpointShapes.Cross;
				return true;
			} else {
				shape = null;
				return false;
			}
		}

		/// <summary>
		/// Calls for mouse click event of mode.
		/// </summary>
		/// <param name="e">Arguements (e)</param>
		/// <param name="shape">Result shape or null</param>
		/// <param name="timeout">Timeout after a key board stroke</param>
		/// <returns>Result expected</returns>
		public override Boolean OnMouseClick(MouseEventArgs e, out TrainingpointShapes? shape, out Int32 timeout) {
			timeout = 1700 + RandomNumbers.Next(1300);
			if(ProfilesManager.Instance.Current.Settings.Keymapping.TrainingPointO.Matches(e)) {
				shape = TrainingpointShapes.Circle;
				return true;
			} else if(ProfilesManager.Instance.Current.Settings.Keymapping.TrainingPointX.Matches(e)) {
				shape = TrainingpointShapes.Cross;
				return true;
			} else {
				shape = null;
				return false;
			}
		}

		/// <summary>
		/// Determines, whether this mode works with more than a single training point.
		/// </summary>
		public override Boolean UsesMultipleTrainingPoints {
			get {
				return true;
			}
		}

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public OxTrainerStyle() { }
	}
}

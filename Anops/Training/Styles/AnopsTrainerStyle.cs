using System;
using Anops.Storage;
using System.Windows.Forms;
using Anops.Configuration;
using AltaRix.Generic.Algorithmns;

namespace Anops.Training.Styles
{
	/// <summary>
	/// Training with dot-shaped points; a seen point is confirmed with the one training-point key.
	/// </summary>
	class AnopsTrainerStyle: AnopsFamilyBaseTrainerStyle
	{
		/// <summary>
		/// Shared instance; the style keeps no per-session state.
		/// </summary>
		public static readonly AnopsTrainerStyle Instance = new AnopsTrainerStyle();

		public override string KeymappingInfoMessage
		{
			get
			{
				KeymappingConfig km = ProfilesManager.Instance.Current.Settings.Keymapping;
				return "Trainingspunkt gesehen:                 <" + km.TrainingPoint.Title + ">.";
			}
		}

		public override VirtualKeyBlock DefaultKeymappingFixPoint
		{
			get { return VirtualKeyBlocks.Find("Strg-Taste"); }
		}

		public override int MinimalTrainingPointSize { get { return 1; } }

		public override string ModeTitle { get { return "Punktwahrnehmung"; } }

		public override string ModeTooltip { get { return "Erkennung von Lichtpunkten"; } }

		public override string Name { get { return "Anops"; } }

		public override bool UsesMultipleTrainingPoints { get { return false; } }

		public override TrainingPoint GeneratePoint(TrainingSituation situation)
		{
			SlotLocation next = SearchNextLocation(situation);
			return new TrainingPoint(next.X, next.Y, 1, TrainingpointShapes.Dot);
		}

		/// <summary>
		/// A seen point gains 0.5 and a missed one costs 3, so misses draw future points most
		/// strongly.
		/// </summary>
		public override void InsertPoint(TrainingSituation situation, TrainingPoint trainingPoint)
		{
			InsertPoint(situation, trainingPoint, trainingPoint.WasRecognized ? 0.5f : -3f);
		}

		/// <summary>
		/// Every input path picks a timeout of 1700 to 2999 ms and reports no shape, so the point's
		/// own dot counts as seen; the result is only whether the input matches the training-point
		/// key.
		/// </summary>
		public override bool OnKeyDown(KeyEventArgs e, out TrainingpointShapes? shape, out int timeout)
		{
			timeout = 1700 + RandomNumbers.Next(1300);
			shape = null;

			return ProfilesManager.Instance.Current.Settings.Keymapping.TrainingPoint.Matches(e);
		}

		public override bool OnKeyPress(KeyPressEventArgs e, out TrainingpointShapes? shape, out int timeout)
		{
			timeout = 1700 + RandomNumbers.Next(1300);
			shape = null;

			return ProfilesManager.Instance.Current.Settings.Keymapping.TrainingPoint.Matches(e);
		}

		public override bool OnMouseClick(MouseEventArgs e, out TrainingpointShapes? shape, out int timeout)
		{
			timeout = 1700 + RandomNumbers.Next(1300);
			shape = null;

			return ProfilesManager.Instance.Current.Settings.Keymapping.TrainingPoint.Matches(e);
		}
	}
}

/*
 * Defines a one-handed training mode in which each generated point is randomly an O or an X, and
 * only O is to be confirmed with the configured key. It exposes one shared instance, takes
 * locations from the inherited SearchNextLocation, and scores each answered point before handing
 * it to the base InsertPoint overload with that score.
 */
using System;
using Anops.Storage;
using System.Windows.Forms;
using Anops.Configuration;
using AltaRix.Generic.Algorithmns;
using AltaRix.SQLite;
using Anops.Forms;
using Anops.Storage.Database;

namespace Anops.Training.Styles
{
	class OxHalfTrainerStyle: AnopsFamilyBaseTrainerStyle
	{
		public static readonly OxHalfTrainerStyle Instance = new OxHalfTrainerStyle();
		
		public override string KeymappingInfoMessage
		{
			get
			{
				KeymappingConfig km = ProfilesManager.Instance.Current.Settings.Keymapping;
				return "O  Trainingspunkt gesehen:                 <" + km.TrainingPoint.Title + ">." + Environment.NewLine + Environment.NewLine
					 + "X  Trainingspunkt gesehen:           NICHT bestätigen.";
			}
		}

		public override VirtualKeyBlock DefaultKeymappingFixPoint
		{
			get { return VirtualKeyBlocks.Find("Strg-Taste"); }
		}

		public override int MinimalTrainingPointSize { get { return 5; } }

		public override string ModeTitle { get { return "Gestaltwahrnehmung (einhändig)"; } }

		public override string ModeTooltip { get { return "Unterscheidung von O und X"; } }

		public override string Name { get { return "OxHalf"; } }

		public override bool UsesMultipleTrainingPoints { get { return false; } }

		public override TrainingPoint GeneratePoint(TrainingSituation situation)
		{
			SlotLocation next = SearchNextLocation(situation);
			// A coin flip picks Circle or Cross; the third argument is fixed at 1.
			return new TrainingPoint(next.X, next.Y, 1, 
				RandomNumbers.Chance50Percent() ? TrainingpointShapes.Circle : TrainingpointShapes.Cross);
		}

		public override void InsertPoint(TrainingSituation situation, TrainingPoint trainingPoint)
		{
			// Scoring table: confirmed circle +1, confirmed cross -0.5, missed circle -0.5,
			// unconfirmed cross 0, so only circles can raise a slot's score.
			float scoreDelta;
			if (trainingPoint.WasRecognized)
			{
				scoreDelta = ( trainingPoint.Shape == TrainingpointShapes.Circle ) ? 1f : -0.5f;
			}
			else
			{
				scoreDelta = (trainingPoint.Shape == TrainingpointShapes.Circle) ? -0.5f : 0f;
			}

			InsertPoint(situation, trainingPoint, scoreDelta);
		}

		public override bool OnKeyDown(KeyEventArgs e, out TrainingpointShapes? shape, out int timeout)
		{
			// Timeout is 1700 ms plus a random addition from RandomNumbers.Next(1300); shape stays
			// null because the key only confirms seeing a point, not which shape it has.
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

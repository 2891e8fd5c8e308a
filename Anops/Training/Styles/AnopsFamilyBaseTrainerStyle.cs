using System;
using System.Collections.Generic;
using System.Linq;
using AltaRix.Generic.Algorithmns;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Storage;

namespace Anops.Training.Styles {
	/// <summary>
	/// Base trainer style for AnOps.
	/// </summary>
	internal abstract class AnopsFamilyBaseTrainerStyle: ITrainerStyle {
		/// <summary>
		/// Radius to determine neighbor slots on adding a training point.
		/// </summary>
		private const Int32 Radius = 5;

		/// <summary>
		/// Creates a training situation by using the current setting.
		/// </summary>
		/// <returns>Training situation to learn on.</returns>
		public abstract TrainingPoint GeneratePoint(TrainingSituation situation);

		/// <summary>
		/// Determines the virtual key fix point by default.
		/// </summary>
		/// <returns>Virtual key fix point, or null, not to apply a fixation.</returns>
		public abstract VirtualKeyBlock DefaultKeymappingFixPoint {
			get;
		}

		/// <summary>
		/// Equality comparer. Two objects are equal, if their name matches.
		/// </summary>
		public override Boolean Equals(Object obj) {
			// A non-style or null argument throws on the cast or member access and falls back to
			// reference equality.
			try {
				return ((ITrainerStyle)obj).Name.Equals(this.Name);
			}
			catch {
				return base.Equals(obj);
			}
		}

		/// <summary>
		/// Provides the key mapping info message.
		/// </summary>
		public abstract String KeymappingInfoMessage {
			get;
		}

		/// <summary>
		/// Provides the hash code of this instance based on its <see cref="Name"/>.
		/// </summary>
		/// <returns>Hash code of this instance.</returns>
		public override Int32 GetHashCode() {
			// Must stay consistent with Equals, which compares only Name.
			return this.Name.GetHashCode();
		}

		/// <summary>
		/// Inserts the <paramref name="trainingPoint"/>.
		/// </summary>
		public abstract void InsertPoint(TrainingSituation situation, TrainingPoint trainingPoint);

		/// <summary>
		/// Determines the minimal size of a training point, at that it works at all. Neccessary to 
		/// adjust the minimum of the size setting in the configuration.
		/// </summary>
		public abstract Int32 MinimalTrainingPointSize {
			get;
		}

		/// <summary>
		/// Provides the title of this mode for user interface purposes.
		/// </summary>
		public abstract String ModeTitle {
			get;
		}

		/// <summary>
		/// Provides the tooltip for this mode for user interface purposes.
		/// </summary>
		public abstract String ModeTooltip {
			get;
		}

		/// <summary>
		/// Provides the name of this mode.
		/// </summary>
		public abstract String Name {
			get;
		}

		/// <summary>
		/// Calls for key down event of mode.
		/// </summary>
		/// <param name="e">Arguements (e)</param>
		/// <param name="shape">Result shape or null</param>
		/// <param name="timeout">Timeout after a key board stroke</param>
		/// <returns>Result expected</returns>
		public abstract Boolean OnKeyDown(KeyEventArgs e, out TrainingpointShapes? shape, out Int32 timeout);

		/// <summary>
		/// Calls for key press event of mode.
		/// </summary>
		/// <param name="e">Arguements (e)</param>
		/// <param name="shape">Result shape or null</param>
		/// <param name="timeout">Timeout after a key board stroke</param>
		/// <returns>Result expected</returns>
		public abstract Boolean OnKeyPress(KeyPressEventArgs e, out TrainingpointShapes? shape, out Int32 timeout);

		/// <summary>
		/// Calls for mouse click event of mode.
		/// </summary>
		/// <param name="e">Arguements (e)</param>
		/// <param name="shape">Result shape or null</param>
		/// <param name="timeout">Timeout after a key board stroke</param>
		/// <returns>Result expected</returns>
		public abstract Boolean OnMouseClick(MouseEventArgs e, out TrainingpointShapes? shape, out Int32 timeout);

		/// <summary>
		/// Determines, whether this mode works with more than a single training point.
		/// </summary>
		public abstract Boolean UsesMultipleTrainingPoints {
			get;
		}

		/// <summary>
		/// Enscores the current <paramref name="situation"/> with adding the <paramref name="trainingPoint"/>.
		/// </summary>
		/// <param name="trainingPoint">Training point with absolute position on current screen.</param>
		/// <param name="situation">Training situation</param>
		/// <param name="baseScore">Score to vote the slot directly</param>
		internal static void InsertPoint(TrainingSituation situation, TrainingPoint trainingPoint, Single baseScore) {
			// enscoring
			situation.TestSlot(trainingPoint);
			Int32 dx, dy;
			Single distance, deltascore;
			// Neighbor slots within the radius get a share of the base score, so weak answers also
			// pull nearby slots into the next choices.
			foreach(SlotLocation neighbor in trainingPoint.Location.SlotsInRadius(Radius)) {
				dx = Math.Abs(neighbor.X - trainingPoint.Location.X);
				dy = Math.Abs(neighbor.Y - trainingPoint.Location.Y) ;
				distance = (Single)Math.Sqrt(dx * dx + dy * dy);
				// Score falls off linearly with distance, e.g. base -3 at distance 2 gives -3 * (1
				// - 2/5) = -1.8; a slot at the full radius of 5 gets zero.
				deltascore = baseScore * (1 - distance/Radius);
				situation.EnscoreSlot(neighbor.X, neighbor.Y, deltascore);
			}
		}

		/// <summary>
		/// Searches the most rating location in the current <paramref name="situation"/>.
		/// </summary>
		internal static SlotLocation SearchNextLocation(ISlotMatrix situation) {
			// Don't care about current allowed split width, as this is a class feature for trainer styles.
			Int32 trainingPointIndex = -1;
			List<SlotLocation> candidates = SystemSettings.Current.Screen.GetVisibleSlots().Slots().ToList();
			// Half-normal value divided by 3, so about 99.7% of steps fall within 0..1 and most
			// stay near 0, favouring the lowest-scored slots.
			Double step = Math.Abs(RandomNumbers.NextGauss()) / 3;   // gauss distribution of potential slot positions
			// In the remaining 10% of cases, or when the step exceeds 1, the index stays -1 and a
			// uniformly random slot is taken below.
			if(RandomNumbers.ChancePercent(90) && step <= 1) {
				// Shuffling before the sort spreads slots of equal score randomly, assuming the
				// sort does not keep the shuffled order deterministic for ties.
				ListShuffler<SlotLocation>.ShuffleInPlace(candidates);   // initial shuffle
				candidates.Sort(new ScoreComparer(situation));
				// Only slots before the first one scoring 9.9 or more are eligible, so
				// well-recognised slots are chosen only by the random fallback.
				Int32 lastOne = candidates.FindIndex(slot => situation.GetSlotScore(slot.X, slot.Y) >= 9.9F);
				if(lastOne < 0) {
					// When no slot reaches 9.9, the whole sorted list is eligible.
					lastOne = candidates.Count - 1;
				}
				// Ceiling makes step 0 pick index 0 and any positive step at least index 1, e.g.
				// step 0.2 with lastOne 40 gives index 8.
				trainingPointIndex = (Int32)Math.Ceiling(step * lastOne);
			}
			// Also catches an empty candidate list, although Next(0) then cannot yield a usable
			// index and the indexer below fails.
			if(trainingPointIndex < 0 || trainingPointIndex >= candidates.Count) {   // error, out of bounds
				trainingPointIndex = RandomNumbers.Next(candidates.Count);	      // choose a random slot index
			}
			return candidates[trainingPointIndex];
		}
	}
}

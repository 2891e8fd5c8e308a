using System;
using System.Collections.Generic;

namespace Anops.Training
{
    /// <summary>
    /// Orders slot locations by the score of the slots on them;
    /// empty locations come first.
    /// </summary>
    internal class ScoreComparer : IComparer<SlotLocation>
    {
        private readonly ISlotMatrix slotMatrix;

        public ScoreComparer(ISlotMatrix slotMatrix)
        {
            this.slotMatrix = slotMatrix;
            // The field is assigned before the check, but the exception still stops any use of a
            // null matrix.
            if (slotMatrix == null)
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Compares the slots at two locations by their adjusted scores:
        ///     a score of zero or less counts as its absolute value,
        ///     a positive score counts as the greater of (0, score-0.5).
        /// </summary>
        public int Compare(SlotLocation x, SlotLocation y)
        {
            Slot slotX = slotMatrix.IsSlotEmpty(x.X, x.Y) ? null : slotMatrix[x.X, x.Y];
            Slot slotY = slotMatrix.IsSlotEmpty(y.X, y.Y) ? null : slotMatrix[y.X, y.Y];

            // Catches two empty locations as equal and, as a reference test, also the same slot.
            if (ReferenceEquals(slotX, slotY))
            {
                return 0;
            }

            // An empty location sorts before any occupied one.
            if (slotX == null)
            {
                return -1;
            }

            if (slotY == null)
            {
                return 1;
            }

            double scoreX = getScore(slotX.Score);
            double scoreY = getScore(slotY.Score);

            return scoreX.CompareTo(scoreY);
        }

        /// <summary>
        /// Zero and negative scores map to their absolute value, positive ones are lowered by 0.5
        /// down to 0; so -1 ranks like 1, and 0.3 ties with 0.
        /// </summary>
        protected static double getScore(double score)
        {
            if (score <= 0)
            {
                return Math.Abs(score);
            }

            return Math.Max(0, score - 0.5);
        }
    }
}

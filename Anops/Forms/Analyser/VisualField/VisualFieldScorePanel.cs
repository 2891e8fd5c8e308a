using System.Drawing;
using Anops.Training;

namespace Anops.Forms.Analyser.VisualField
{
    /// <summary>
    /// Colours each slot by its score, from dark (-10, missed) to bright (+10, seen).
    /// </summary>
    internal class VisualFieldScorePanel : VisualFieldBasePanel
    {
        public VisualFieldScorePanel()
        {
            Legend = new[]
            {
                new LegendEntry(ColorFromScore(Slot.MAXIMAL_SCORE), "+10"),
                new LegendEntry(ColorFromScore(0f), "0"),
                new LegendEntry(ColorFromScore(-Slot.MAXIMAL_SCORE), "-10"),
            };
        }

        /// <summary>
        /// Every training style scores its slots, so every style is shown.
        /// </summary>
        public override bool IsTrainerSupported
        {
            get { return true; }
        }

        public override Color? this[int x, int y]
        {
            get
            {
                if (Situation == null || Situation.IsSlotEmpty(x, y))
                {
                    return null;
                }

                return ColorFromScore(Situation.GetSlotScore(x, y));
            }
        }
    }
}

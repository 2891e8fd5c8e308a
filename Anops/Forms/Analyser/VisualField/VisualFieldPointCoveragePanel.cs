/*
 * Colours each non-empty visual field slot by how often it was tested, scaled against the highest
 * test count in the current situation. A three-step legend is built to match, and the maximum is
 * recomputed whenever the session changes.
 */
using System;
using System.Drawing;
using Anops.Configuration;
using Anops.Training;

namespace Anops.Forms.Analyser.VisualField
{
	class VisualFieldPointCoveragePanel : VisualFieldBasePanel
	{
		public override bool IsTrainerSupported { get { return true; } }
		private int MaxDirectTests { get;  set; }

		public override Color? this[int x, int y]
		{
			get
			{
				if ((Situation == null) || Situation.IsSlotEmpty(x, y))
				{
					return null;
				}
				Slot slot = Situation[x, y];
				if (slot.Tests == 0)
				{
					return null;
				}
				// The slot with MaxDirectTests tests gets brightness 255; for example 5 of 10
				// tests gives (int)127.5 = 127.
				return BasePanel.ColorFromBrightness((int) (255f*slot.Tests/MaxDirectTests));
			}
		}

		protected override void OnSessionChanged(EventArgs e)
		{
			RebuildLegend();
			base.OnSessionChanged(e);
		}

		private void RebuildLegend()
		{
			if (Situation == null)
			{
				MaxDirectTests = 0;
				Legend = null;
				return;
			}

			MaxDirectTests = 0;
			foreach (SlotLocation location in Situation.NonEmptySlots())
			{
				MaxDirectTests = Math.Max(MaxDirectTests, Situation[location.X, location.Y].Tests);
			}

			Legend = new[]
			         {
			         	new LegendEntry(BasePanel.ColorFromBrightness(255), string.Format("{0} Testpunkte", MaxDirectTests)),
			         	new LegendEntry(BasePanel.ColorFromBrightness(255/2), string.Format("{0} Testpunkte", MaxDirectTests/2)),
			         	new LegendEntry(BasePanel.ColorFromBrightness(0), "1 Testpunkt"),
			         };
		}
	}
}

/*
 * Colours each visual-field slot by how its score changed against an older situation. Whenever the
 * session changes, it looks up a situation from at least a week earlier. The indexer then compares
 * slot scores between the two, red for a drop and blue for a gain.
 */
namespace Anops.Forms.Analyser.VisualField {
	using System;
	using System.Drawing;

	using AltaRix.Generic;

	using Anops.Training;

	internal class VisualFieldTimeDeltaPanel : VisualFieldBasePanel {
		public VisualFieldTimeDeltaPanel() {
			Legend = new LegendEntry[] {
				new LegendEntry(Color.FromArgb(255, 0, 0), "Veränderung: <-10"),
				new LegendEntry(Color.FromArgb(255, 255, 255), "keine Veränderung"),
				new LegendEntry(Color.FromArgb(0, 0, 255), "Veränderung: >+10")
			};
		}

		public override bool IsTrainerSupported {
			get {
				return true;
			}
		}

		private TrainingSituation TargetSituation { get; set; }

		public override Color? this[int x, int y] {
			get {
				if(TargetSituation == null) return null;

				try {
					// The difference is clamped to -10..10. A gain of 4 gives rgb 255 - 102 = 153,
					// so (153,153,255); a drop of 10 or more gives pure red.
					double delta = Math.Max(-10, Math.Min(10, Situation.GetSlotScore(x, y) - TargetSituation.GetSlotScore(x, y)));

					int rgb = 255 - (int)(Math.Abs(delta) * 255 / 10);

					return delta > 0 ? Color.FromArgb(rgb, rgb, 255) : Color.FromArgb(255, rgb, rgb);
				} catch(Exception ex) {
					Console.Error.WriteLine("Ausnahme: " + ex);
				}

				return null;
			}
		}

		protected override void OnSessionChanged(System.EventArgs e) {
			SearchTargetSituation();

			base.OnSessionChanged(e);
		}

		private void SearchTargetSituation() {
			if(Sessions == null || Session == null) {
				this.TargetSituation = null;
				return;
			}

			var border = this.Session.End.Subtract(new TimeSpan(7, 0, 0, 0)); // muss mindestens von einer woche sein
			TrainingSession session = null;

			// Keeps the last session in enumeration order that ended or began at or before the
			// border.
			foreach(var item in Sessions) {
				if(item.End.CompareTo(border) <= 0)
					session = item;
				else if(item.Begin.CompareTo(border) <= 0)
					session = item;
			}

			this.TargetSituation = session == null ? null : Profile.Situations[session];
		}
	}
}

/*
 * Paints a two-part attention chart onto a Graphics surface. The upper part plots one dot per
 * calendar day around the selected session, and the lower part shows a timeline of that session
 * coloured by attention state. Draw trims the area by Margin, clears it and calls PaintOverall,
 * whose returned height decides where PaintSession starts. Both parts read the panel's Session,
 * and when it is null only the background is cleared. Day dots come from the current profile's
 * sessions, while the timeline walks Profile.Events between the session's begin and end.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Anops.Storage;
using Anops.Training;

namespace Anops.Forms.Analyser
{
	internal sealed class TimeBar : BasePanel
	{
		public TimeBar()
		{
			InitializeComponent();
		}

		public override void Draw(Graphics g, Rectangle area)
		{
			// The drawing area is shrunk by the control's Margin on every side before anything is
			// painted.
			area.Location = new Point(area.Location.X + Margin.Left, area.Location.Y + Margin.Top);
			area.Size = new Size(area.Width - Margin.Left - Margin.Right, area.Height - Margin.Top - Margin.Bottom);

			g.Clear(BackColor);

			// PaintOverall returns 0 without a session, otherwise the height it used; the extra 25
			// below adds a gap before the session timeline.
			int height = PaintOverall(g, area);

			if (Session == null) return;
			height += 25;

			area = new Rectangle(area.X, area.Y + height, area.Width, area.Height - height);
			PaintSession(g, area, Session);
			return;
		}

		/// <summary>
		/// Fills a square of side 2 * radius centred on (x, y); with radius 2 this is a 4-pixel
		/// dot, one day column wide.
		/// </summary>
		private static void DrawPoint(Graphics g, Brush brush, int x, int y, int radius)
		{
			g.FillRectangle(brush, x - radius, y - radius, radius * 2, radius * 2);
		}

		/// <summary>
		/// Returns the height used so Draw can place the session part below it: the title height,
		/// the 80-pixel plot and 25 pixels for date labels and spacing.
		/// </summary>
		private int PaintOverall(Graphics g, Rectangle rectangle)
		{
			if (Session == null) return 0;

			// Calculate title height and display title
			Font titleFont = new Font(Font, FontStyle.Bold);
			SizeF titleSize = DrawStringCentered(g, "Aufmerksamkeitsverlauf (Übersicht)", rectangle.Left + (rectangle.Width / 2), rectangle.Top, titleFont);
			titleFont.Dispose();
			int titleHeight = (int)Math.Ceiling(titleSize.Height) + 10;

			// Calculate the date lables on the X axis
			SizeF lableSize = g.MeasureString("01-01-2010", Font);
			int XLableWidth = (int)Math.Ceiling(lableSize.Width) + 5;

			// Half a label width is reserved on each side so date labels centred on the first and
			// last columns stay inside the area.
			int barLeft = rectangle.Left + (XLableWidth / 2);
			int barWidth = rectangle.Width - XLableWidth;
			int barTop = rectangle.Top + titleHeight + 10;

			// Draw axises
			g.DrawLine(Pens.Black, barLeft - 5, barTop + 80 + 1, barLeft + barWidth, barTop + 80 + 1);
			g.DrawLine(Pens.Black, barLeft, barTop - 4, barLeft, barTop + 80 + 5);
			g.DrawLine(Pens.Black, barLeft, barTop - 4, barLeft - 5, barTop - 4);

			// We use 4 Pixels for one Day
			int daysToView = (barWidth / 4);
			// Each day takes 4 pixels, so the width is rounded down to whole days: 403 pixels give
			// 100 days and a 400-pixel bar.
			barWidth = daysToView * 4;

			// For 100 days, 32 days follow the selected day and 67 precede it, so the selected day
			// falls in column 67.
			int daysBelowSession = (int)((daysToView - 1) * 0.33);
			int daysAboveSession = daysToView - 1 - daysBelowSession;

			// Calculate the Range of Dates we want to show
			DateTime selectedSessionBegin = Session.Begin.Date;
			DateTime dateFrom = selectedSessionBegin - new TimeSpan(daysAboveSession, 0, 0, 0);
			// dateTill is exclusive: sessions on that date are skipped below.
			DateTime dateTill = dateFrom + new TimeSpan(daysToView, 0, 0, 0);

			// Draw value labels (Y axis)
			SizeF percentSize = g.MeasureString("100%", Font);
			g.DrawString("100%", Font, Brushes.Black, new RectangleF(new PointF(barLeft - percentSize.Width, barTop), percentSize));

			percentSize = g.MeasureString("90%", Font);
			g.DrawString("90%", Font, Brushes.Black, new RectangleF(new PointF(barLeft - percentSize.Width, barTop + 80 - percentSize.Height), percentSize));

			// Draw date labels (X axis)
			DrawStringCentered(g, dateFrom.ToShortDateString(), barLeft, barTop + 80 + 5, Font);
			DrawStringCentered(g, dateTill.ToShortDateString(), barLeft + barWidth, barTop + 80 + 5, Font);

			TimeSpan offsetSpan = (Session.Begin - dateFrom);
			// Session.Begin is at or after midnight of its own date, so the floor gives
			// daysAboveSession, the column of the selected day.
			int offset = (int) Math.Floor(offsetSpan.TotalDays);

			//Draw 'today' lable
			DrawStringCentered(g, Session.Begin.ToShortDateString(), barLeft + offset * 4 + 2, barTop + 80 + 5, Font);

			// Draw 'today' bar
			g.FillRectangle(SystemBrushes.Highlight, barLeft + offset * 4, barTop, 4, 80);

			// Draw sessions
			for (int i = 0; i < ProfilesManager.Instance.Current.Sessions.Length; ++i)
			{
				TrainingSession session = ProfilesManager.Instance.Current.Sessions[i];

				if (session.Begin.Date < dateFrom) continue;
				if (session.Begin.Date >= dateTill) continue;

				TimeSpan duriation = session.Duration;
				TimeSpan attDuriation = session.AttractionDuration;

				// Add further sessions of the same day
				while (i < Sessions.Length - 1 && Sessions[i + 1].Begin.Date == session.Begin.Date)
				{
					// Advancing i makes the for loop skip the merged entries, so the day is drawn
					// once with combined durations; only adjacent entries of Sessions with the
					// same date are merged.
					++i;
					duriation = duriation.Add(Sessions[i].Duration);
					attDuriation = attDuriation.Add(Sessions[i].AttractionDuration);
				}

				// Days with under a second of total training are not plotted, which also keeps the
				// division below from dividing by zero.
				if (duriation.TotalSeconds < 1) continue;

				double percent = attDuriation.TotalSeconds / duriation.TotalSeconds;
				// Ratios are clamped to 0.9..1.0 and stretched to 0..1: 0.95 becomes 0.5 and is
				// drawn 40 of 80 pixels above the baseline, and anything under 90 % rests on the
				// baseline.
				percent = Math.Min(1.0, Math.Max(0.9, percent));
				percent = percent * 10 - 9; // Show area 90 - 100% -> 0 - 100%

				// Draw the Point above at the correct height

				// For one Date (and therefor four pixels) we always draw one point. To properly draw all previous sessions, we
				// calculate how mony days we are from the realative beginning (dateFrom)
				int offsetInDays = (int)Math.Floor((session.Begin.Date - dateFrom).TotalDays);
				// The dot is centred in its 4-pixel day column, and its bottom edge lies at the
				// computed height.
				DrawPoint(g, Brushes.Black, barLeft + offsetInDays * 4 + 2, barTop + 80 - ((int)(percent * 80)) - 2, 2);
			}

			return titleHeight + 80 + 25;
		}

		/// <summary>
		/// Draws the session as a 20-pixel bar from begin to end, green while attention held and
		/// red while lost, then a legend; returns a height from the rectangle's top just past the
		/// legend.
		/// </summary>
		private int PaintSession(Graphics g, Rectangle rectangle, TrainingSession session)
		{
			// Calculate title height and display title
			Font titleFont = new Font(Font, FontStyle.Bold);
			SizeF titleSize = DrawStringCentered(g, "Ausgewählte Sitzung", rectangle.Left + (rectangle.Width / 2), rectangle.Top, titleFont);
			titleFont.Dispose();
			int titleHeight = (int)Math.Ceiling(titleSize.Height) + 5;

			int top = rectangle.Top + titleHeight;
			int left = rectangle.Left;
			int width = rectangle.Width;

			// Calculate the time lables on the X axis
			SizeF lableSize = g.MeasureString("00:00 Uhr", Font);
			int XLableWidth = (int)Math.Ceiling(lableSize.Width) + 5;

			int barLeft = left + (XLableWidth / 2);
			int barWidth = width - XLableWidth;

			// Draw time begin label
			DrawStringCentered(g, session.Begin.ToShortTimeString() + " Uhr", barLeft, top + 20 + 5, Font);

			// Draw time end label
			DrawStringCentered(g, session.End.ToShortTimeString() + " Uhr", barLeft + barWidth, top + 20 + 5, Font);

			// Draw time bars; Loop for every second
			bool valid = true;

			TimeSpan totalDuriationSpan = session.End - session.Begin;
			double seconds = Math.Ceiling(totalDuriationSpan.TotalSeconds);

			if (seconds >= 1.0)
			{
				// The whole-second span maps onto barWidth: a 60-second session on a 300-pixel bar
				// gives 5 pixels per second.
				double pixelsPerSecond = barWidth / Math.Ceiling((session.End - session.Begin).TotalSeconds);

				// lastX is where the current coloured run began; its colour is 'valid', which
				// starts true so the bar is green until the first AttractionLost.
				int lastX = 0;

				Profile.Events.ForEach(session.Begin, session.End, delegate(DateTime timestamp, string text)
				{
					if (!text.Equals("AttractionLost") && !text.Equals("AttractionRestored"))
						return;

					// Each event closes the run up to its own pixel: at 5 px/s, AttractionLost at
					// 12 s fills green 0..60, and AttractionRestored at 30 s fills red 60..150.
					int x = (int)Math.Round(Math.Ceiling((timestamp - session.Begin).TotalSeconds) * pixelsPerSecond);
					g.FillRectangle(valid ? Brushes.Green : Brushes.Red, barLeft + 1 + lastX, top + 1, x - lastX, 19);
					lastX = x;

					// The new state depends only on the event text, so a repeated AttractionLost
					// stays red.
					valid = "AttractionRestored".Equals(text);
				});

				// The last run up to the session end keeps the last state; in the example it is
				// green from 150 to 300.
				int endX = (int)Math.Round(Math.Ceiling((session.End - session.Begin).TotalSeconds) * pixelsPerSecond);
				g.FillRectangle(valid ? Brushes.Green : Brushes.Red, barLeft + 1 + lastX, top + 1, endX - lastX, 19);
			}
			else
			{
				// A session shorter than a second has no usable scale and is shown fully green.
				g.FillRectangle(Brushes.Green, barLeft + 1, top + 1, barWidth, 20);
			}

			// The border is drawn after the fills so it stays visible; the fills start one pixel
			// inside it.
			g.DrawRectangle(Pens.Black, barLeft, top, barWidth, 20);

			// Draw the legend boxes & labels
			int legendTop = titleHeight + (int)lableSize.Height + 20 + 10;
			int legendWidth = barWidth / 2;

			// legendTop + top - titleHeight equals top + label height + 30, which puts the legend
			// 5 pixels below the time labels drawn at top + 25.
			g.FillRectangle(Brushes.Green, barLeft, legendTop + top - titleHeight, 10, 10);
			StringFormat legendFormat = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
			g.DrawString("Aufmerksamkeit vorhanden", Font, Brushes.Black, new RectangleF(barLeft + 15, legendTop + top - titleHeight, legendWidth - 15, 10), legendFormat);

			g.FillRectangle(Brushes.Red, barLeft + legendWidth, legendTop + top - titleHeight, 10, 10);
			g.DrawString("Aufmerksamkeit verloren", Font, Brushes.Black, new RectangleF(barLeft + legendWidth + 15, legendTop + top - titleHeight, legendWidth - 15, 10), legendFormat);
			legendFormat.Dispose();

			legendTop += 15;

			return legendTop;
		}

		#region IDisposable Member

		/// <summary>
		/// Disposes the designer container only when managed resources are being released, then
		/// defers to the base panel.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code


		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion
		#region IPanel Member

		public override bool IsTrainerSupported { get { return true; } }

		#endregion
	}
}

using System;
using System.Text;
using Anops.Training;
using System.Drawing;
using Anops.Storage;

namespace Anops.Forms.Analyser.VisualField
{
    using Configuration = Anops.Configuration;
    /// <summary>
    /// This panel is drawing a visual field plot but has no interactive elements,
    /// which makes it suitable to print it on paper.
    /// </summary>
    internal class VisualFieldCompactPanel : VisualFieldScorePanel
    {

        public enum AttractionSummaryStyle { None, CurrentSession, ThreeSessions, OneWeek, OneMonth };

        /// <summary>
        /// Determines whether to include a summary about the attraction
        /// time within the visual field.
        /// </summary>
        public AttractionSummaryStyle AttractionSummary { get; set; }

        /// <summary>
        /// Determines whether to draw the screen size on the graphics.
        /// </summary>
        public bool IncludeScreenSize { get; set; }

        /// <summary>
        /// Draws the visual field and its background on the specified
        /// <code>Graphics</code> and <code>Rectangle</code>.
        /// </summary>
        /// <param name="g">the paint canvas</param>
        /// <param name="area">defines the area where to draw within the
        /// canvas</param>
        public override void Draw(Graphics g, Rectangle area)
        {
            // The base plot is drawn first so the screen outline and the info box are painted on
            // top of it.
            base.Draw(g, area);

            if (IncludeScreenSize)
            {
                DrawScreenSize(g);
            }

            // The info box comes last so it stays readable over the plot and the screen outline.
            DrawInfoBox(g);

        }


        private void DrawInfoBox(Graphics g)
        {
            // Without a session there is no date or attention share to show, so no box is drawn at
            // all.
            if (Session == null)
            {
                return;
            }

            // Generate the string to display.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Stand:");
            sb.AppendLine("  " + Session.End.ToShortDateString());
            sb.AppendLine("  " + Session.End.ToShortTimeString() + " h");

            if (Situation != null)
            {
                // Contrast is shown scaled by ten with format "##", which prints nothing for a
                // value of zero, e.g. 0.65 gives "7" after rounding.
                sb.AppendLine("Kontrast: " + (Situation.PointContrast * 10.0).ToString("##"));
                sb.AppendLine("Größe: " + Situation.PointSize.ToString("0.#") + "°");
            }

            if (IncludeScreenSize)
            {
                sb.AppendLine("Bildschirm:");
                sb.AppendLine(" " + Configuration.SystemSettings.Current.Screen.Size.Width + " x " + Configuration.SystemSettings.Current.Screen.Size.Height + " mm²");
                sb.AppendLine("Entfernung:");
                sb.AppendLine(" " + Configuration.SystemSettings.Current.Screen.Distance + " mm");
            }

            sb.AppendLine("Aufmerksamkeit:");
            // With the None style only the heading is written and no percentage follows it.
            if (AttractionSummary != AttractionSummaryStyle.None)
            {
                if (AttractionSummary == AttractionSummaryStyle.CurrentSession)
                {
                    
                    // A session of zero length counts as full attention, which avoids a division
                    // by zero, e.g. 45 s attraction out of 60 s gives 75.00%.
                    double result =
                    Session.Duration.TotalSeconds > 0 ?
                    Session.AttractionDuration.TotalSeconds * 100 / Session.Duration.TotalSeconds : 100;
                    sb.AppendLine(String.Format(" {0:f}%", result));
                }
                else
                {
                    // The current session is added after the loop, so the average covers the
                    // earlier sessions plus this one.
                    TrainingSession[] sessions;
                    switch (AttractionSummary)
                    {
                        case AttractionSummaryStyle.ThreeSessions:
                            sessions = Sessions.Before(Session, 3);
                            break;
                        case AttractionSummaryStyle.OneWeek:
                            sessions = Sessions.Before(Session, new TimeSpan(7, 0, 0, 0));
                            break;
                        case AttractionSummaryStyle.OneMonth:
                            sessions = Sessions.Before(Session, new TimeSpan(30, 0, 0, 0));
                            break;
                        // Only the three history styles can reach this switch, because None and
                        // CurrentSession are handled above.
                        default: throw new InvalidOperationException();
                    }

                    double totalDuration = 0.0;
                    double totalAttraction = 0.0;
                    foreach (TrainingSession current in sessions)
                    {
                        totalDuration += current.Duration.TotalSeconds;
                        totalAttraction += current.AttractionDuration.TotalSeconds;
                    }
                    // Include current session
                    totalDuration += Session.Duration.TotalSeconds;
                    totalAttraction += Session.AttractionDuration.TotalSeconds;


                    // The average is weighted by duration rather than per session, e.g. 30 s of 60
                    // s and 90 s of 90 s give 120 of 150 s, which is 80%.
                    double average = totalDuration > 0 ? totalAttraction * 100.0 / totalDuration : 100;
                    sb.AppendLine(String.Format(" Ø {0:f}%", average));
                }
            }

            // Measure the width of the string for a box with boarders.
            SizeF size = g.MeasureString(sb.ToString(), Font);
            // The 15 pixels of padding leave room for the 5-pixel inset on each side plus the
            // border.
            int width = (int)size.Width + 15;
            int height = (int)size.Height + 15;
            // The box is anchored to the top right corner of the visible clip area, 1 pixel in
            // from the edge so the border is not clipped.
            Rectangle rectangle = new Rectangle((int)g.VisibleClipBounds.X + (int)g.VisibleClipBounds.Width - width - 1, 1, width, height);

            // Create a translucent background.
            using (Brush background = new SolidBrush(Color.FromArgb(127, Color.White)))
                g.FillRectangle(background, rectangle);
            g.DrawRectangle(Pens.Black, rectangle);
            // The text rectangle is shrunk by 5 pixels on each side so the string does not touch
            // the border.
            rectangle.Inflate(-5, -5);

            // Draw the description on there
            g.DrawString(sb.ToString(), Font, Brushes.Black, rectangle);
        }

        private void DrawScreenSize(Graphics g)
        {

            // Get the sizes of the plot.
            Size size;
            Size slotSize;
            Size wholeSize;
            Point centerPoint;
            // The slot size is needed to turn angles into plot pixels.
            GetSizes(g, out size, out slotSize, out wholeSize, out centerPoint);


            // Fetch the fixpoint coordinate.
            Point fixpoint = Configuration.SystemSettings.Current.Screen.ConvertRelativeToPoint(ProfilesManager.Instance.Current.Settings.FixPoint.RelativePosition);
            int left = fixpoint.X;
            // Screen distances are measured in pixels from the fixation point to each screen edge,
            // so an off-centre fixation point gives an uneven outline.
            int right = Configuration.SystemSettings.Current.Screen.Resolution.Width - fixpoint.X;
            int top = fixpoint.Y;
            int bottom = Configuration.SystemSettings.Current.Screen.Resolution.Height - fixpoint.Y;


            // Calculate the angle between the boarders of the screen and the
            // fixpoint.
            float thetaLeft = System.Math.Abs(Configuration.SystemSettings.Current.Screen.PixelsXToAngle(left));
            float thetaRight = System.Math.Abs(Configuration.SystemSettings.Current.Screen.PixelsXToAngle(right));
            float thetaTop = System.Math.Abs(Configuration.SystemSettings.Current.Screen.PixelsYToAngle(top));
            float thetaBottom = System.Math.Abs(Configuration.SystemSettings.Current.Screen.PixelsYToAngle(bottom));

            // Trim all values to smallest value.
            left = (int)System.Math.Floor(slotSize.Width * thetaLeft);
            right = (int)System.Math.Floor(slotSize.Width * thetaRight);

            top = (int)System.Math.Floor(slotSize.Height * thetaTop);
            bottom = (int)System.Math.Floor(slotSize.Height * thetaBottom);

            // The outline is placed around the plot origin, so it shows how far the screen reaches
            // from the fixation point in each direction.
            g.DrawRectangle(Pens.Goldenrod, centerPoint.X - left, centerPoint.Y - top, left + right, bottom + top);

        }

    }
}

/*
 * Tests the simple analyser form and the visual field score panel on training data that a Trainer
 * inserts into a new current profile. The form opens on the latest session, and choosing a session
 * or summary style passes the choice to its compact panel and time bar. The score panel test
 * checks that a point in slot row 20 sets the field's top and is drawn in the top row.
 */
using System;
using System.Drawing;
using Anops.Forms.Analyser;
using Anops.Forms.Analyser.VisualField;
using Anops.Storage;
using Anops.Training;
using Anops.Training.Styles;
using Xunit;

namespace Anops.Tests
{
	public class SimpleAnalyserFormTests
	{
		[Fact]
		public void ShowsTheLatestSessionAndFollowsTheChoices()
		{
			TestSupport.ConfigureScreen();
			Profile profile = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
			// Two sessions: points more than ten minutes apart start a new one.
			DateTime start = DateTime.Now.AddHours(-2);
			using (Trainer trainer = new Trainer(profile))
			{
				// Points at minutes 0, 5, 60 and 65 split at the 55-minute gap into two sessions
				// of two points each.
				foreach (int minute in new[] { 0, 5, 60, 65 })
					trainer.Insert(new TrainingPoint(new[] { start.AddMinutes(minute).ToString("yyyyMMddHHmmss"), "3.5", "-2.5", "400", "1", "1", "Dot", "Dot" }));
			}
			// Sessions are in time order, so index 1 is the later one.
			TrainingSession first = profile.Sessions[0], latest = profile.Sessions[1];

			using (SimpleAnalyserForm form = new SimpleAnalyserForm())
			{
				// With no choice made, both panels show the latest session.
				Assert.Same(latest, form.compactPanel.Session);
				Assert.Same(latest, form.timeBar.Session);
				Assert.True(form.compactPanel.IncludeScreenSize);

				form.sessionBox.SelectedItem = first;
				Assert.Same(first, form.compactPanel.Session);
				Assert.Same(first, form.timeBar.Session);

				// The combo index maps to the summary enum by its numeric value.
				form.summaryBox.SelectedIndex = (int)VisualFieldCompactPanel.AttractionSummaryStyle.OneWeek;
				Assert.Equal(VisualFieldCompactPanel.AttractionSummaryStyle.OneWeek, form.compactPanel.AttractionSummary);
			}
		}

		[Fact]
		public void TheVisualFieldDrawsItsTopRow()
		{
			TestSupport.ConfigureScreen();
			Profile profile = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
			using (Trainer trainer = new Trainer(profile))
				trainer.Insert(new TrainingPoint(new[] { DateTime.Now.AddHours(-1).ToString("yyyyMMddHHmmss"), "3.5", "20.5", "400", "1", "1", "Dot", "Dot" }));

			var panel = new VisualFieldScorePanel { Session = profile.Sessions[0] };
			// A point at y 20.5 lies in slot row 20, which becomes the field's top.
			Assert.Equal(20, panel.Dimension.Max.Y);
			// 30 x 36 slots in 400 x (400 - 35) px give 10 px slots; slot (3, 20) is the top row's 19th.
			var image = new Bitmap(400, 400);
			panel.Draw(Graphics.FromImage(image), new Rectangle(0, 0, 400, 400));
			// Pixel (185, 5) lies inside slot (3, 20), so it must carry that slot's colour.
			Assert.Equal(panel[3, 20].Value.ToArgb(), image.GetPixel(185, 5).ToArgb());
		}
	}
}

using System;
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
				foreach (int minute in new[] { 0, 5, 60, 65 })
					trainer.Insert(new TrainingPoint(new[] { start.AddMinutes(minute).ToString("yyyyMMddHHmmss"), "3.5", "-2.5", "400", "1", "1", "Dot", "Dot" }));
			}
			TrainingSession first = profile.Sessions[0], latest = profile.Sessions[1];

			using (SimpleAnalyserForm form = new SimpleAnalyserForm())
			{
				Assert.Same(latest, form.compactPanel.Session);
				Assert.Same(latest, form.timeBar.Session);
				Assert.True(form.compactPanel.IncludeScreenSize);

				form.sessionBox.SelectedItem = first;
				Assert.Same(first, form.compactPanel.Session);
				Assert.Same(first, form.timeBar.Session);

				form.summaryBox.SelectedIndex = (int)VisualFieldCompactPanel.AttractionSummaryStyle.OneWeek;
				Assert.Equal(VisualFieldCompactPanel.AttractionSummaryStyle.OneWeek, form.compactPanel.AttractionSummary);
			}
		}
	}
}

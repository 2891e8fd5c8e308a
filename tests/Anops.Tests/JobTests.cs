/*
 * End-to-end tests that run the program's jobs through its real forms, profiles, database and PDF
 * exporter rather than through single classes. Each test first calls TestSupport.ConfigureScreen
 * and then makes a profile current, either with TestSupport.SelectNewProfile or with
 * ProfilesManager.Instance.Select. Press feeds key strokes to the trainer in the order the
 * keyboard would deliver them. ProfileWithLoggedSession writes session and log rows directly into
 * a profile file, and Captions counts caption text in the pages of the exported PDFs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Anops.Forms.Analyser;
using Anops.Forms.Analyser.VisualField;
using Anops.Forms.Configuration.Controls;
using Anops.Pdf;
using Anops.Storage;
using Anops.Storage.Database;
using Anops.Training;
using Anops.Training.Gui;
using Anops.Training.Styles;
using Xunit;

namespace Anops.Tests
{
	/// <summary>The program's jobs, each through the classes the program joins for it.</summary>
	public class JobTests
	{
		/// <summary>A key stroke as the keyboard delivers it: the key down to a previewing form first and to the control unless the form handled it, then its character unless the key down was handled.</summary>
		private static void Press(Control control, Keys key, char character = '\0')
		{
			var down = new KeyEventArgs(key);
			// OnKeyDown and OnKeyPress are protected, so reflection is the only way to raise them
			// without a real keyboard message.
			MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
			Form form = control.FindForm();
			// The form sees the key first only when KeyPreview is set, and a control that is
			// itself the form is not sent the key twice.
			if (form != null && form != control && form.KeyPreview)
				onKeyDown.Invoke(form, new object[] { down });
			if (!down.Handled)
				onKeyDown.Invoke(control, new object[] { down });
			// A KeyPress follows only when a character was given and no handler set
			// SuppressKeyPress, the same as the keyboard does.
			if (character != '\0' && !down.SuppressKeyPress)
				typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(control, new object[] { new KeyPressEventArgs(character) });
		}

		[Fact]
		public void TrainingShowsPointsAnswersTheStyleKeyAndCommitsTheSessionOnClose()
		{
			TestSupport.ConfigureScreen();
			Profile profile = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
			profile.Settings.FixPoint.Shape = SimpleFixPointShape.Title;
			profile.Settings.FixPoint.Timeout = 600; // no attention check while the test runs
			// Counts trainer events that are raised after training has stopped; it must stay zero.
			int raised = 0;
			using (var form = new TrainerForm())
			{
				form.Show();
				TrainerPanel panel = form.Controls.OfType<TrainerPanel>().Single();
				Assert.False(panel.Running);
				// Pressing A starts the run, and a fix point becomes visible.
				Press(panel, Keys.A);
				Assert.True(panel.Running);
				Assert.Contains(panel.Controls.Cast<Control>(), c => c is IFixPointShape && c.Visible);

				TrainingPointShape point = panel.Controls.OfType<TrainingPointShape>().Single();
				int answered = 0;
				// Polls for up to 60 seconds, pumping messages every 10 ms so that the trainer's
				// timers can show points, until seven points have been answered.
				for (DateTime until = DateTime.Now.AddSeconds(60); answered < 7 && DateTime.Now < until; Thread.Sleep(10))
				{
					Application.DoEvents();
					if (!point.Visible) continue;
					Assert.True(form.Bounds.Contains(point.Bounds));
					// Space answers the visible point, and the point is hidden at once, before the
					// next pump.
					Press(panel, Keys.Space, ' ');
					Assert.False(point.Visible);
					answered++;
				}
				Assert.Equal(7, answered);

				// The first Escape only stops the run; the second one closes the form.
				Press(panel, Keys.Escape);
				Assert.False(panel.Running);
				// The handlers are added after the run has stopped, so any event they count comes
				// from a trainer that should be idle or closed.
				panel.TrainingpointMissed += (s, e) => raised++;
				panel.TrainingpointRecognized += (s, e) => raised++;
				Press(panel, Keys.Escape);
				Assert.False(form.Visible);
			}
			// A closed trainer shows no more points.
			for (DateTime until = DateTime.Now.AddSeconds(5); DateTime.Now < until; Thread.Sleep(10))
				Application.DoEvents();
			Assert.Equal(0, raised);
			// Closing the form saves exactly one session, and that session has a non-empty
			// situation.
			TrainingSession session = Assert.Single(profile.Sessions);
			Assert.False(profile.Situations[session].IsEmpty);
		}

		/// <summary>Writes a session and its log rows straight into the profile's file, as a registered program leaves them.</summary>
		private static string ProfileWithLoggedSession(DateTime begin, int points)
		{
			Profile created = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
			// The profile is closed before its file is opened directly, and callers reopen it by
			// file name.
			created.Close();
			using (var db = new ProfileDatabase(created.FileName, false))
			{
				for (int i = 0; i < points; i++)
					db.Logs.Insert(db.DefaultContext, begin.AddSeconds(10 * i), 2 + i % 5, -3 + i % 4, 600, 1, 0.5, "Dot", i % 3 == 0 ? "" : "Dot");
				// The session lasts ten seconds per row, so 12 rows give 120 seconds.
				db.Sessions.Update(db.DefaultContext, Guid.NewGuid(), begin, TimeSpan.FromSeconds(10 * points));
			}
			return created.FileName;
		}

		[Fact]
		public void ReconstructRebuildsTheSituationOfASessionFromTheLog()
		{
			TestSupport.ConfigureScreen();
			var profile = new Profile(ProfileWithLoggedSession(new DateTime(2026, 3, 2, 10, 0, 0), 12));
			ProfilesManager.Instance.Select(profile);
			TrainingSession session = Assert.Single(profile.Sessions);
			// A session read only from the log has no situation until Reconstruct rebuilds it.
			Assert.Null(profile.Situations[session]);

			profile.Reconstruct(null);

			TrainingSituation situation = profile.Situations[session];
			Assert.NotNull(situation);
			Assert.NotEmpty(situation.NonEmptySlots());
			// Clear drops the cached situations, so the lookup is null again.
			profile.Situations.Clear();
			Assert.Null(profile.Situations[session]);
		}

		[Fact]
		public void ExtendedAnalysisShowsTheLatestSessionAndExportsBothReports()
		{
			TestSupport.ConfigureScreen();
			var profile = new Profile(ProfileWithLoggedSession(new DateTime(2026, 3, 2, 10, 0, 0), 12));
			ProfilesManager.Instance.Select(profile);
			// Adds a later ten-minute session straight into the file, and the profile is reloaded
			// so that it sees that session.
			using (var db = new ProfileDatabase(profile.FileName, false))
				db.Sessions.Update(db.DefaultContext, Guid.NewGuid(), new DateTime(2026, 4, 7, 9, 0, 0), TimeSpan.FromMinutes(10));
			profile = new Profile(profile.FileName);
			ProfilesManager.Instance.Select(profile);
			profile.Reconstruct(null);

			using (var form = new ExtendedAnalyserForm())
			{
				form.Show();
				Application.DoEvents();
				SessionViewer viewer = form.Controls.Find("sessionViewer1", true).OfType<SessionViewer>().Single();
				// The analyser opens on the last session.
				Assert.Equal(profile.Sessions.Last, viewer.Session);
			}

			string compact = Path.GetTempFileName(), detailed = Path.GetTempFileName();
			TextSharpPdfExporter.Instance.ExportCompactPdf(compact, profile.Sessions, ReportFrequency.Weekly);
			// The logged session lasts 2 minutes and the added one 10 minutes, which makes the
			// 12-minute caption.
			TextSharpPdfExporter.Instance.ExportDetailedPdf(detailed, profile.Sessions, ReportFrequency.Monthly);
			// Both pictures show the April session, after all 12 minutes of training.
			Assert.Equal(2, Captions(detailed, "Trainingszeit von 0 Stunden 12 Minuten"));
			// Both files must look like PDFs with at least one page object, and they are deleted
			// afterwards.
			foreach (string pdf in new[] { compact, detailed })
			{
				string text = File.ReadAllText(pdf);
				Assert.StartsWith("%PDF", text);
				Assert.Contains("/Type/Page", text);
				File.Delete(pdf);
			}
		}

		/// <summary>How often the PDF's page content holds the caption.</summary>
		private static int Captions(string pdf, string caption)
		{
			var reader = new iTextSharp.text.pdf.PdfReader(pdf);
			// Joins the raw content streams of every page as ASCII, so only text that is stored
			// literally in those streams can be matched.
			string pages = string.Concat(Enumerable.Range(1, reader.NumberOfPages).Select(n => System.Text.Encoding.ASCII.GetString(reader.GetPageContent(n))));
			reader.Close();
			// Splitting on the caption gives one part more than there are matches; for example, "x
			// C y C" gives three parts, which means two matches.
			return pages.Split(new[] { caption }, StringSplitOptions.None).Length - 1;
		}

		[Fact]
		public void ADetailedReportOfSessionsInOneMonthHoldsTheirPicture()
		{
			TestSupport.ConfigureScreen();
			Profile profile = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
			foreach (int day in new[] { 2, 9 })
			{
				// Two ten-minute sessions fall in the same month, and each is given an empty
				// situation.
				var session = new TrainingSession(Guid.NewGuid(), new DateTime(2026, 3, day, 10, 0, 0), TimeSpan.FromMinutes(10));
				profile.Sessions.Save(session);
				profile.Situations[session] = new TrainingSituation();
			}

			string detailed = Path.GetTempFileName();
			TextSharpPdfExporter.Instance.ExportDetailedPdf(detailed, profile.Sessions, ReportFrequency.Monthly);
			// The monthly report merges both sessions into one picture of 20 minutes.
			Assert.Equal(1, Captions(detailed, "Trainingszeit von 0 Stunden 20 Minuten"));
			File.Delete(detailed);
		}
	}
}

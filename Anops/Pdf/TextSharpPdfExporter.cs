/*
 * Writes training reports as A4 PDF files with iTextSharp through one lazily created shared
 * instance. Each export creates the file, adds metadata and a heading with the current profile's
 * title, then walks the sessions in the given order while keeping the previous one, so that a
 * change of week or month between their end times can be detected. The compact report lists every
 * session with a duration footer per period via WriteSectionFooter. The detailed report renders a
 * visual-field chart with WritePicture at each period change and adds a page break after every
 * second chart.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Anops.Storage;
using Anops.Training;
using Anops.Forms.Analyser;
using Anops.Forms.Analyser.VisualField;

namespace Anops.Pdf
{
	using iTextSharp.text.pdf;
	using iTextSharp.text;

	sealed internal class TextSharpPdfExporter : IExportPdf
	{
		private static TextSharpPdfExporter instance;

		private TextSharpPdfExporter()
		{

		}

		/// <summary>
		/// Creates the exporter on first access and returns that same object afterwards.
		/// </summary>
		public static IExportPdf Instance
		{
			get
			{
				if (instance == null) instance = new TextSharpPdfExporter();
				return instance;
			}
		}

		public void ExportCompactPdf(string fileName, IEnumerable<TrainingSession> sessions, ReportFrequency frequency)
		{
			int sumTotal = 0;
			int sumSection = 0;

			Document pdfDocument = new Document(PageSize.A4);
			Stream output = File.Create(fileName);
			PdfWriter.GetInstance(pdfDocument, output);
			pdfDocument.Open();

			pdfDocument.AddTitle("Anops Auswertung");
			pdfDocument.AddAuthor("Anops");
			pdfDocument.AddCreationDate();
			pdfDocument.AddSubject("Anops Auswertung");

			pdfDocument.Add(new Paragraph(String.Format("Auswertung des Profils \"{0}\",\nerstellt am {1} um {2} Uhr", ProfilesManager.Instance.Current.Title, DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString())));
			pdfDocument.Add(new Paragraph(" "));
			pdfDocument.Add(new Paragraph("Übungssitzungen:"));

			TrainingSession oldsession = null;

			foreach (TrainingSession session in sessions)
			{
				// A true result means the footer for the finished period was written, so the
				// section sum restarts before the current session is added.
				if (WriteSectionFooter(pdfDocument, oldsession, frequency, session, sumSection))
					sumSection = 0;

				oldsession = session;

				pdfDocument.Add(new Paragraph("          " + session.ToLongString(), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10)));
				// Minutes are truncated per session, so a 90-second session adds 1 minute to both
				// sums.
				sumSection += (int)session.Duration.TotalMinutes;
				sumTotal += (int)session.Duration.TotalMinutes;
			}

			// Passing null as the current session forces the footer for the last open period; with
			// no sessions oldsession is null and nothing is written.
			WriteSectionFooter(pdfDocument, oldsession, frequency, null, sumSection);
			// Minutes are split into hours and remainder: 135 becomes 2 Stunden 15 Minuten.
			pdfDocument.Add(new Paragraph(String.Format("Gesamte Übungsdauer: {0} Stunden {1} Minuten", sumTotal / 60, sumTotal - 60 * (sumTotal / 60)), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12)));

			pdfDocument.Close();
			output.Close();
		}

		public void ExportDetailedPdf(string fileName, IEnumerable<TrainingSession> aSessions, ReportFrequency frequency)
		{
			int sum = 0;

			Document pdfDocument = new Document(PageSize.A4);
			Stream output = File.Create(fileName);
			PdfWriter.GetInstance(pdfDocument, output);
			pdfDocument.Open();

			pdfDocument.AddTitle("Anops Auswertung");
			pdfDocument.AddAuthor("Anops");
			pdfDocument.AddCreationDate();
			pdfDocument.AddSubject("Anops Auswertung");

			pdfDocument.Add(new Paragraph(String.Format("Auswertung der Sitzungen des Profils \"{0}\",\nerstellt am {1} um {2} Uhr", ProfilesManager.Instance.Current.Title, DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString())));
			pdfDocument.Add(new Paragraph(" "));

			switch (frequency)
			{
				case ReportFrequency.Weekly: pdfDocument.Add(new Paragraph("Wöchentliche Sehfeldstati (grafisch):")); break;
				case ReportFrequency.Monthly: pdfDocument.Add(new Paragraph("Monatliche Sehfeldstati (grafisch):")); break;
				// Any other frequency throws here, before any session is processed.
				default: throw new NotImplementedException();
			}

			TrainingSession session = null, previousPeriodEnd = null;
			int counter = 0;

			foreach (TrainingSession newsession in aSessions)
			{
				sum += (int)newsession.Duration.TotalMinutes;

				// A picture is written for the session that opens a new period. Its training time
				// includes the session itself.
				if (WritePicture(pdfDocument, session, frequency, newsession, sum, null))
				{
					// Keeps the session just before the period change for the final comparison
					// after the loop.
					previousPeriodEnd = session;
					++counter;
					// A new page starts after every second chart, and after the odd ones two blank
					// paragraphs separate them.
					if (counter % 2 == 0)
						pdfDocument.NewPage();
					else
					{
						pdfDocument.Add(new Paragraph(" "));
						pdfDocument.Add(new Paragraph(" "));
					}
				}

				session = newsession;
			}

			// The last session gets a final picture with the full total. It is compared against
			// the last session before the most recent period change, or against itself, which is
			// always drawn, if there was none.
			if (session != null)
				WritePicture(pdfDocument, previousPeriodEnd ?? session, frequency, session, sum, null);

			pdfDocument.Close();
			output.Close();
		}

		/// <summary>
		/// Returns false without writing when there is no previous session or when both sessions
		/// end in the same week or month. If both share the same Begin, the period check is skipped
		/// and the chart is always drawn.
		/// </summary>
		private bool WritePicture(Document pdfDocument, TrainingSession oldsession, ReportFrequency frequency, TrainingSession session, int wholeSum, TrainingSession[] sessions)
		{
			if (oldsession == null) return false;

			if (oldsession.Begin != session.Begin)
			{
				switch (frequency)
				{
					case ReportFrequency.Weekly: if (!AltaRix.Generic.DateTimeHelper.InDifferentWeek(oldsession.End, session.End)) return false; break;
					case ReportFrequency.Monthly: if (!AltaRix.Generic.DateTimeHelper.InDifferentMonth(oldsession.End, session.End)) return false; break;
					default: throw new NotImplementedException();
				}
			}

			pdfDocument.Add(new Paragraph(String.Format("Ergebnis am {0} um {1} Uhr", session.End.ToShortDateString(), session.End.ToShortTimeString()), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12)));
			pdfDocument.Add(new Paragraph(String.Format(" nach einer Trainingszeit von {0} Stunden {1} Minuten:", wholeSum / 60, wholeSum - 60 * (wholeSum / 60)), new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10)));

			Paragraph paragraph = new Paragraph();

			// A VisualFieldCompactPanel is drawn off-screen into a 360x270 bitmap, encoded as PNG
			// in memory and embedded; its attraction summary covers one week or one month,
			// matching the frequency.
			System.Drawing.Bitmap image = new System.Drawing.Bitmap(360, 270, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			VisualFieldCompactPanel panel = new VisualFieldCompactPanel()
			{
				IncludeScreenSize = false,
				AttractionSummary = frequency == ReportFrequency.Weekly ? VisualFieldCompactPanel.AttractionSummaryStyle.OneWeek : VisualFieldCompactPanel.AttractionSummaryStyle.OneMonth,
				Session = session
			};

			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image))
				panel.Draw(graphics, new System.Drawing.Rectangle(0, 0, 360, 270));
			MemoryStream png = new MemoryStream();
			image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			image.Dispose();
			iTextSharp.text.Image pdfImage = iTextSharp.text.Image.GetInstance(png.ToArray());
			paragraph.Add(pdfImage);

			pdfDocument.Add(paragraph);

			return true;
		}

		/// <summary>
		/// Writes the period total when session is null, meaning the end of the list, or when
		/// session ends in another week or month than oldsession; returning true tells the caller
		/// to reset its section sum.
		/// </summary>
		private bool WriteSectionFooter(Document pdfDocument, TrainingSession oldsession, ReportFrequency frequency, TrainingSession session, int sectionSum)
		{
			if (oldsession == null)
				return false;

			switch (frequency)
			{
				case ReportFrequency.Weekly:
					if ((session == null) || AltaRix.Generic.DateTimeHelper.InDifferentWeek(oldsession.End, session.End))
					{
						pdfDocument.Add(new Paragraph(String.Format("     Wochenübungsdauer: {0} Stunden {1} Minuten", sectionSum / 60, sectionSum - 60 * (sectionSum / 60))));
						pdfDocument.Add(new Paragraph(" "));
						return true;
					}
					break;
				case ReportFrequency.Monthly:
					if ((session == null) || AltaRix.Generic.DateTimeHelper.InDifferentMonth(oldsession.End, session.End))
					{
						pdfDocument.Add(
							new Paragraph(String.Format("     Monatsübungsdauer: {0} Stunden {1} Minuten", sectionSum / 60, sectionSum - 60 * (sectionSum / 60))));
						pdfDocument.Add(new Paragraph(" "));
						return true;
					}
					break;
				default:
					throw new NotImplementedException();
			}

			return false;
		}
	}
}

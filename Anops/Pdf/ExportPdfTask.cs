/*
 * Exports training sessions to a PDF file in compact or detailed form as a Task whose worker shows
 * a progress form, and shows a message box if the export fails. Mode, FileName, Sessions and
 * Frequency are public fields read in Work, so they must be set before the task runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AltaRix.Generic.Threads;
using AltaRix.Generic.Threads.Forms;
using Anops.Pdf;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections;
using Anops.Storage.File;
using Anops.Storage.Database;
using Anops.Training;
using Anops.Configuration.Storage;
using Anops.Forms.Analyser;

namespace Anops.Pdf
{
    internal sealed class ExportPdfTask : Task
    {
        public enum Modes : int
        {
            Compact = 0,
            Detailed = 1
        }

        public Modes Mode;
        public String FileName;

        public IEnumerable<TrainingSession> Sessions;
        public ReportFrequency Frequency;

        public ExportPdfTask() : base()
        {
            this.Worker.SplashForm = new SimpleProgressForm("Daten werden exportiert");
        }

        protected override void OnTaskCompleted(TaskCompletedEventArgs e)
        {
            base.OnTaskCompleted(e);

            // Only a failure is reported here; success adds nothing beyond the base handling.
            if (e.Error != null)
                MessageBox.Show("Beim Exportieren ist ein Fehler aufgetreten: " + e.Error.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void Work(DoWorkEventArgs e)
        {
            // A Mode value other than the two named ones does nothing, so no file is written.
            switch (Mode)
            {
                case Modes.Detailed:
                    TextSharpPdfExporter.Instance.ExportDetailedPdf(this.FileName, this.Sessions, this.Frequency);
                    break;

                case Modes.Compact:
                    TextSharpPdfExporter.Instance.ExportCompactPdf(this.FileName, this.Sessions, this.Frequency);
                    break;
            }
        }
    }
}

/*
 * Declares export of training sessions to a PDF file, in detailed or compact form, grouped by a
 * given report frequency.
 */
using System.Collections.Generic;
using Anops.Forms.Analyser;

namespace Anops.Pdf
{
    internal interface IExportPdf
    {
        void ExportDetailedPdf(string fileName, IEnumerable<Training.TrainingSession> aSessions, ReportFrequency frequency);
        void ExportCompactPdf(string fileName, IEnumerable<Training.TrainingSession> sessions, ReportFrequency frequency);
    }
}

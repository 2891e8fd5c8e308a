/*
 * Declares option enums for export scope and report frequency, with fixed integer values starting
 * at zero.
 */
namespace Anops.Forms.Analyser
{
    public enum ExportArea : int
    {
        Everything = 0,
        SelectionOnly = 1
    }

    public enum ReportFrequency : int
    {
        Weekly = 0,
        Monthly = 1
    }
}

/*
 * Describes a monitor's physical size in millimetres, built from a given width and height, from an
 * inch diagonal and aspect ratio, or by parsing a title that starts with an inch diagonal followed
 * by a double quote. ToString returns the title. Private helpers render an exception and its inner
 * chain as text.
 */
using System;
using System.Globalization;

namespace Anops.Forms.Configuration
{
    internal class MonitorSetting
    {
        public int Height;
        public string Title;
        public int Width;
        public const float RATIO_4_3 = 4f / 3;
        public const float RATIO_5_4 = 5f / 4;
        public const float RATIO_16_9 = 16f / 9;
        public const float RATIO_16_10 = 16f / 10;

        public MonitorSetting(string aTitle, int aWidth, int aHeight)
        {
            Title = aTitle;
            Width = aWidth;
            Height = aHeight;
        }

        public MonitorSetting(string aTitle, float diagonal, float ratio)
        {
            Title = aTitle;
            float diagonalMm = 25.4f * diagonal;
            // Solves h² + (ratio·h)² = d²; e.g. 19 inches at 4:3 gives 482.6 mm, height 290 and
            // width 387.
            Height = (int)Math.Round(Math.Sqrt(diagonalMm * diagonalMm / (1 + ratio * ratio)));
            Width = (int)Math.Round(Height * ratio);
        }

        public MonitorSetting(string aTitle)
        {
            Title = aTitle;
            // Stays -1 when the title has no double quote.
            Width = -1;
            Height = -1;
            if (Title.Contains("\""))
            {
                int i = Title.IndexOf("\"");
                // Text before the first quote must parse with a comma decimal separator, or Parse
                // throws.
                double diagonal = double.Parse(Title.Substring(0, i), new CultureInfo("de-DE"));
                if ((!Title.Contains("LCD") && !Title.Contains("TFT")))
                {
                    // Titles without LCD or TFT are sized from a diagonal 2 inches smaller.
                    diagonal -= 2; // Abzug vom Hersteller-Wert
                }

                if (Title.Contains("16:10"))
                {
                    // sqrt(356) is the 16:10 diagonal; e.g. 22 inches gives 474 by 296 mm.
                    Width = (int)Math.Round(16 * diagonal / Math.Sqrt(356) * 25.4);
                    Height = (int)Math.Round(10 * diagonal / Math.Sqrt(356) * 25.4);
                }
                else
                { // 4:3
                    // A 3-4-5 triangle makes width 4/5 and height 3/5 of the diagonal.
                    Width = (int)Math.Round(4 * diagonal / 5d * 25.4);
                    Height = (int)Math.Round(3 * diagonal / 5d * 25.4);
                }
            }
        }


        public override string ToString()
        {
            return this.Title;
        }


        private static string DumpException(Exception e)
        {
            if (e == null)
            {
                return string.Empty;
            }
            // Recursion ends at a null inner exception, which contributes an empty string.
            return (DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()) +
                " Ausnahme in " + SafeString(e.Source) + ": " + Environment.NewLine +
                "an Position: " + SafeString(e.StackTrace) + Environment.NewLine +
                "Meldung: " + SafeString(e.Message) + Environment.NewLine +
                "HelpLink: " + SafeString(e.HelpLink) + Environment.NewLine +
                "InnerException: " + DumpException(e.InnerException);
        }

        private static string SafeString(string s)
        {
            if (s != null)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    return s;
                }
                return "(leer)";
            }
            return "(null)";
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace Anops {
	internal partial class MainForm {
		/// <summary>The font families the program's forms name.</summary>
		private static readonly string[] usedFontFamilies = { "Microsoft Sans Serif", "Segoe UI" };

		/// <summary>
		/// Reports each font family the forms name but the system lacks on standard error; the
		/// forms then draw with a substitute font.
		/// </summary>
		private void CheckFonts() {
			List<string> installed = new List<string>();
			using (InstalledFontCollection fonts = new InstalledFontCollection()) {
				foreach (FontFamily family in fonts.Families) {
					installed.Add(family.Name);
				}
			}
			foreach (string name in usedFontFamilies) {
				if (!installed.Contains(name)) {
					Console.Error.WriteLine("Schriftart \"{0}\" ist nicht installiert, es wird eine Ersatzschrift verwendet.", name);
				}
			}
		}
	}
}

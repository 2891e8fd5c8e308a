using Anops.Forms.Configuration.Controls;

namespace Anops.Forms.Configuration.Controls {
	/// <summary>
	/// Slider to set the point size of trainer points in tenth degree.
	/// </summary>
	internal sealed class PointSizeBar : SizeBar {
		/// <summary>
		/// Formats the <paramref name="value"/> of the control.
		/// </summary>
		/// <param name="value">Value to format</param>
		protected override string FormatValue(int value) {
			// Values are stored in tenths of a degree, so 15 is shown as 1.5°; the float division
			// keeps the decimal place.
			return (value / 10F) + "°";
		}
	}
}

// Stand-in for the maker's generic library, which cannot be had: only the members the program calls.
using System;
using System.Drawing;

namespace AltaRix.Generic
{
	/// <summary>A colour by hue (0..360), saturation (0..255) and brightness (0..255).</summary>
	public class HsbColor
	{
		public HsbColor(float hue, float saturation, float brightness)
		{
			this.hue = hue;
			this.saturation = saturation;
			this.brightness = brightness;
		}

		public Color Color
		{
			get
			{
				double h = ((hue % 360) + 360) % 360 / 60.0;
				double s = Clamp(saturation) / 255.0;
				double v = Clamp(brightness) / 255.0;
				int sector = (int) Math.Floor(h) % 6;
				double f = h - Math.Floor(h);
				double p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
				double[][] rgb =
				{
					new[] { v, t, p }, new[] { q, v, p }, new[] { p, v, t },
					new[] { p, q, v }, new[] { t, p, v }, new[] { v, p, q }
				};
				double[] c = rgb[sector];
				return Color.FromArgb((int) Math.Round(c[0] * 255), (int) Math.Round(c[1] * 255), (int) Math.Round(c[2] * 255));
			}
		}

		/// <summary>The colour with its hue turned by the given degrees; saturation and brightness stay.</summary>
		public static Color ShiftHue(Color color, float degrees)
		{
			float max = Math.Max(color.R, Math.Max(color.G, color.B));
			float min = Math.Min(color.R, Math.Min(color.G, color.B));
			float saturation = max == 0 ? 0 : (max - min) / max * 255;
			return Color.FromArgb(color.A, new HsbColor(color.GetHue() + degrees, saturation, max).Color);
		}

		private static float Clamp(float value)
		{
			return Math.Max(0, Math.Min(255, value));
		}

		private readonly float hue;
		private readonly float saturation;
		private readonly float brightness;
	}
}

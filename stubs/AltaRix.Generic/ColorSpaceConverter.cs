// Stand-in for the maker's generic library, which cannot be had: only the members the program calls.
using System;
using System.Drawing;

namespace AltaRix.Generic.Colors
{
	public static class ColorSpaceConverter
	{
		public struct CIELab
		{
			public CIELab(double l, double a, double b)
			{
				L = l;
				A = a;
				B = b;
			}

			public double L;
			public double A;
			public double B;
		}

		/// <summary>CIE L*a*b* under the D65 white point to sRGB, clamped to the displayable range.</summary>
		public static Color LabtoRGB(CIELab lab)
		{
			double fy = (lab.L + 16) / 116.0;
			double fx = fy + lab.A / 500.0;
			double fz = fy - lab.B / 200.0;
			double x = 0.95047 * InverseF(fx);
			double y = 1.00000 * InverseF(fy);
			double z = 1.08883 * InverseF(fz);
			double r = 3.2404542 * x - 1.5371385 * y - 0.4985314 * z;
			double g = -0.9692660 * x + 1.8760108 * y + 0.0415560 * z;
			double b = 0.0556434 * x - 0.2040259 * y + 1.0572252 * z;
			return Color.FromArgb(ToByte(r), ToByte(g), ToByte(b));
		}

		private static double InverseF(double t)
		{
			const double delta = 6.0 / 29.0;
			return t > delta ? t * t * t : 3 * delta * delta * (t - 4.0 / 29.0);
		}

		private static int ToByte(double linear)
		{
			double c = linear <= 0.0031308 ? 12.92 * linear : 1.055 * Math.Pow(linear, 1 / 2.4) - 0.055;
			return (int) Math.Round(Math.Max(0, Math.Min(1, c)) * 255);
		}
	}
}

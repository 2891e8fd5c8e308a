/*
 * Converts configuration values to and from strings. Each Parse overload falls back to the given
 * default when the text is empty or can't be read. Each ToString overload writes the matching text
 * form, with sizes and points as two comma-separated integers.
 */
using System.Drawing;
using System.Globalization;

namespace Anops.Configuration.Storage
{
	internal static class Formatter
	{
		#region Methods

		public static VirtualKeyBlock Parse(string value, VirtualKeyBlock defaultValue)
		{
			if (string.IsNullOrEmpty(value))
			{
				return defaultValue;
			}
			try
			{
				return VirtualKeyBlocks.Find(value);
			}
			catch
			{
				return defaultValue;
			}
		}

		public static int Parse(string value, int defaultValue)
		{
			if (string.IsNullOrEmpty(value))
			{
				return defaultValue;
			}
			try
			{
				return int.Parse(value);
			}
			catch
			{
				return defaultValue;
			}
		}

		public static double Parse(string value, double defaultValue)
		{
			if (string.IsNullOrEmpty(value))
			{
				return defaultValue;
			}
			try
			{
				return double.Parse(value, CultureInfo.InvariantCulture);
			}
			catch
			{
				return defaultValue;
			}
		}

		/// <summary>
		/// Any failure, including a missing second part as in "3", ends in the catch and yields the
		/// default; "3,4" gives width 3 and height 4.
		/// </summary>
		public static Size Parse(string value, Size defaultValue)
		{
			try
			{
				string[] size = value.Split(',');
				return new Size(System.Convert.ToInt32(size[0]), System.Convert.ToInt32(size[1]));
			}
			catch
			{
				return defaultValue;
			}
		}

		/// <summary>
		/// Only exactly two integer parts are accepted, so "3,4,5" or "3,x" keeps the default
		/// point.
		/// </summary>
		public static Point Parse(string value, Point defaultValue)
		{
			Point newpoint = defaultValue;
			int x, y;
			string[] coords = value.Split(',');
			if ((coords.Length == 2) && int.TryParse(coords[0], out x) && int.TryParse(coords[1], out y))
			{
				newpoint = new Point(x, y);
			}

			return newpoint;
		}

		public static string ToString(VirtualKeyBlock keyBlock)
		{
			return keyBlock.Title;
		}

		public static string ToString(double d)
		{
			// The "0.##" pattern keeps at most two decimals, so 1.234 is written as "1.23", always
			// with a dot so the invariant-culture Parse reads it back.
			return d.ToString("0.##", CultureInfo.InvariantCulture);
		}

		public static string ToString(int i)
		{
			return i.ToString();
		}

		public static string ToString(Size s)
		{
			return string.Format("{0},{1}", s.Width, s.Height);
		}

		public static string ToString(Point p)
		{
			return string.Format("{0},{1}", p.X, p.Y);
		}

		#endregion Methods
	}
}

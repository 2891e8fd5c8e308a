using System;
using System.Drawing;
using System.Windows.Forms;
using Anops.Configuration.Storage;
using Anops.Storage;
using Anops.Training;

namespace Anops.Configuration
{
	/// <summary>
	/// The monitor the training runs on, its visible size and the viewing distance, kept as text in
	/// the given storage; converts between degrees of visual angle and pixels on that monitor.
	/// </summary>
	internal sealed class ScreenConfig
	{
		private readonly IConfigurationStorage storage;

		public ScreenConfig(IConfigurationStorage storage)
		{
			this.storage = storage;
		}

		/// <summary>
		/// Device name of the chosen monitor, as System.Windows.Forms.Screen gives it.
		/// </summary>
		public string DeviceName
		{
			get { return this.storage["DeviceName"]; }
			set { this.storage["DeviceName"] = value; }
		}

		/// <summary>
		/// Visible size of the monitor in mm.
		/// </summary>
		public Size Size
		{
			get { return Formatter.Parse(this.storage["Size"], Size.Empty); }
			set { this.storage["Size"] = Formatter.ToString(value); }
		}

		/// <summary>
		/// Distance between the eyes and the monitor in mm.
		/// </summary>
		public int Distance
		{
			get { return Formatter.Parse(this.storage["Distance"], 0); }
			set { this.storage["Distance"] = Formatter.ToString(value); }
		}

		/// <summary>
		/// Size of the monitor's bounds in px when it was chosen.
		/// </summary>
		public Size Resolution
		{
			get { return Formatter.Parse(this.storage["Resolution"], Size.Empty); }
			set { this.storage["Resolution"] = Formatter.ToString(value); }
		}

		/// <summary>
		/// Top left corner of the monitor's bounds in px when it was chosen.
		/// </summary>
		public Point Location
		{
			get { return Formatter.Parse(this.storage["Location"] ?? String.Empty, Point.Empty); }
			set { this.storage["Location"] = Formatter.ToString(value); }
		}

		/// <summary>
		/// Number of pixels on the monitor.
		/// </summary>
		public int Area
		{
			get { return this.Resolution.Width * this.Resolution.Height; }
		}

		public bool IsConfigured
		{
			get
			{
				return !String.IsNullOrEmpty(this.DeviceName)
					&& this.Size.Width > 0 && this.Size.Height > 0
					&& this.Resolution.Width > 0 && this.Resolution.Height > 0
					&& this.Distance > 0;
			}
		}

		/// <summary>
		/// True when the stored monitor is gone or its bounds are no longer the stored ones.
		/// </summary>
		public bool ConfigurationChanged
		{
			get
			{
				foreach (Screen screen in Screen.AllScreens)
				{
					if (screen.DeviceName == this.DeviceName)
					{
						return screen.Bounds != new Rectangle(this.Location, this.Resolution);
					}
				}

				return true;
			}
		}

		/// <summary>
		/// Degrees of visual angle that a horizontal distance of the given pixels spans, seen from
		/// straight in front of its one end.
		/// </summary>
		public float PixelsXToAngle(int pixels)
		{
			return (float)ToDegrees(Math.Atan(pixels * this.Size.Width / (double)this.Resolution.Width / this.Distance));
		}

		public float PixelsYToAngle(int pixels)
		{
			return (float)ToDegrees(Math.Atan(pixels * this.Size.Height / (double)this.Resolution.Height / this.Distance));
		}

		/// <summary>
		/// Size in px of something that spans the given degrees of visual angle.
		/// </summary>
		public Size ConvertToAbsoluteSize(float degrees)
		{
			double mm = 2 * this.Distance * Math.Tan(ToRadians(degrees / 2));
			Size size = this.Size;
			Size resolution = this.Resolution;
			return new Size(
				(int)Math.Round(mm * resolution.Width / size.Width),
				(int)Math.Round(mm * resolution.Height / size.Height));
		}

		/// <summary>
		/// Turns a position in percent of the monitor's width and height into px on it.
		/// </summary>
		public Point ConvertRelativeToPoint(Point relative)
		{
			Size resolution = this.Resolution;
			return new Point(resolution.Width * relative.X / 100, resolution.Height * relative.Y / 100);
		}

		/// <summary>
		/// Turns angles to the right (X) and upwards (Y) of the fix point at center into px.
		/// </summary>
		public Point ConvertToPoint(PointF angle, Point center)
		{
			double distance = this.Distance;
			Size size = this.Size;
			Size resolution = this.Resolution;
			double x = distance * Math.Tan(ToRadians(angle.X)) * resolution.Width / size.Width;
			double y = distance * Math.Tan(ToRadians(angle.Y)) * resolution.Height / size.Height;
			return new Point(center.X + (int)Math.Round(x), center.Y - (int)Math.Round(y));
		}

		/// <summary>
		/// The one-degree slots around the current profile's fix point in which a training point of
		/// the profile's size lies fully on the monitor, as TrainingPointShape demands. A point in
		/// slot (x, y) lies at angles from x to x + 1 and from y to y + 1.
		/// </summary>
		public SlotArea GetVisibleSlots()
		{
			Settings settings = ProfilesManager.Instance.Current.Settings;
			Point fixPoint = this.ConvertRelativeToPoint(settings.FixPoint.RelativePosition);
			Size pointSize = this.ConvertToAbsoluteSize(settings.TrainingPoint.Size);
			// TrainingPointShape draws a point at least 5 px wide and tall.
			int borderX = (int)Math.Ceiling(Math.Max(pointSize.Width, 5) / 2.0f);
			int borderY = (int)Math.Ceiling(Math.Max(pointSize.Height, 5) / 2.0f);
			Size resolution = this.Resolution;

			// Nothing found leaves Min above Max, an area without slots.
			int minX = int.MaxValue, minY = int.MaxValue, maxX = int.MinValue, maxY = int.MinValue;
			for (int i = -TrainingSituation.SlotCount; i <= TrainingSituation.SlotCount; i++)
			{
				Point low = this.ConvertToPoint(new PointF(i, i), fixPoint);
				Point high = this.ConvertToPoint(new PointF(i + 1, i + 1), fixPoint);
				if (low.X - borderX >= 0 && high.X + borderX < resolution.Width)
				{
					minX = Math.Min(minX, i);
					maxX = Math.Max(maxX, i);
				}
				// Upwards angles give smaller px values.
				if (high.Y - borderY >= 0 && low.Y + borderY < resolution.Height)
				{
					minY = Math.Min(minY, i);
					maxY = Math.Max(maxY, i);
				}
			}

			return new SlotArea(minX, minY, maxX, maxY);
		}

		private static double ToRadians(double degrees)
		{
			return degrees * Math.PI / 180;
		}

		private static double ToDegrees(double radians)
		{
			return radians * 180 / Math.PI;
		}
	}
}

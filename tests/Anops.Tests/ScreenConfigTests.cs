using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Configuration.Storage;
using Anops.Storage;
using Anops.Training;
using Anops.Training.Gui;
using Anops.Training.Styles;
using Xunit;

namespace Anops.Tests
{
	public class ScreenConfigTests
	{
		/// <summary>Just below the far edge of a slot.</summary>
		private const float Far = 0.9999f;

		[Fact]
		public void AnglesAndPixelsConvertThroughTheViewingGeometry()
		{
			// 500 x 240 mm shown with 1000 x 800 px seen from 300 mm: 0.5 mm a px across, 0.3 mm a px down.
			var screen = new ScreenConfig(new ConfigurationStorageFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".settings")));
			screen.Size = new Size(500, 240);
			screen.Resolution = new Size(1000, 800);
			screen.Distance = 300;

			// 600 px across and 1000 px down both span 300 mm: atan(300 / 300) = 45 degrees.
			Assert.Equal(45.0, screen.PixelsXToAngle(600), 3);
			Assert.Equal(45.0, screen.PixelsYToAngle(1000), 3);
			// 90 degrees span 2 * 300 mm * tan(45) = 600 mm: 1200 px across, 2000 px down.
			Assert.Equal(new Size(1200, 2000), screen.ConvertToAbsoluteSize(90));
			// 45 degrees right of and up from (500, 400) are 300 mm away: 600 px right, 1000 px up (smaller Y).
			Assert.Equal(new Point(1100, -600), screen.ConvertToPoint(new PointF(45, 45), new Point(500, 400)));
			Assert.Equal(new Point(300, 560), screen.ConvertRelativeToPoint(new Point(30, 70)));
		}

		[Fact]
		public void VisibleSlotsFollowTheFixPointAndHoldTheirPointsFullyOnScreen()
		{
			TestSupport.ConfigureScreen();
			Profile profile = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
			ScreenConfig screen = SystemSettings.Current.Screen;
			SlotArea centred = screen.GetVisibleSlots();
			profile.Settings.FixPoint.RelativePosition = new Point(30, 70);
			SlotArea area = screen.GetVisibleSlots();

			// Left of and below the centre leaves more room to the right and upwards.
			Assert.True(area.Min.X > centred.Min.X && area.Max.X > centred.Max.X);
			Assert.True(area.Min.Y > centred.Min.Y && area.Max.Y > centred.Max.Y);
			Assert.NotEmpty(area.Slots());
			using (var panel = new Control { Size = screen.Resolution })
			using (var shape = new TrainingPointShape { Parent = panel })
			{
				foreach (SlotLocation slot in area.Slots())
				{
					foreach (float dx in new[] { 0, Far })
					{
						foreach (float dy in new[] { 0, Far })
						{
							Assert.True(Shows(shape, profile, slot.X + dx, slot.Y + dy), "slot " + slot.X + ", " + slot.Y);
						}
					}
				}
				Assert.False(Shows(shape, profile, area.Max.X + 1 + Far, 0));
				Assert.False(Shows(shape, profile, area.Min.X - 1, 0));
				Assert.False(Shows(shape, profile, 0, area.Max.Y + 1 + Far));
				Assert.False(Shows(shape, profile, 0, area.Min.Y - 1));
			}
		}

		[Fact]
		public void TheConfigurationChangesWhenTheMonitorsBoundsDifferOrItIsGone()
		{
			TestSupport.ConfigureScreen();
			ScreenConfig screen = SystemSettings.Current.Screen;
			Assert.False(screen.ConfigurationChanged);
			screen.Location = new Point(screen.Location.X + 1, screen.Location.Y);
			Assert.True(screen.ConfigurationChanged);

			TestSupport.ConfigureScreen();
			screen.DeviceName = "Kein Monitor";
			Assert.True(screen.ConfigurationChanged);
			TestSupport.ConfigureScreen();
		}

		/// <summary>Whether the trainer's point shape accepts a point at the given angles on its full-screen panel.</summary>
		private static bool Shows(TrainingPointShape shape, Profile profile, float x, float y)
		{
			try
			{
				shape.TrainingPoint = new TrainingPoint(DateTime.Now, x, y, 0,
					profile.Settings.TrainingPoint.Contrast, profile.Settings.TrainingPoint.Size, "Dot", null);
				return true;
			}
			catch (ArgumentOutOfRangeException)
			{
				return false;
			}
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Storage;
using Anops.Training.Styles;
using Xunit;

// The program keeps its settings and the current profile in process-wide singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Anops.Tests
{
	internal static class TestSupport
	{
		/// <summary>The primary screen as the screen settings dialog stores it: 400 x 300 mm seen from 500 mm.</summary>
		public static void ConfigureScreen()
		{
			ScreenConfig screen = SystemSettings.Current.Screen;
			screen.DeviceName = Screen.PrimaryScreen.DeviceName;
			screen.Resolution = Screen.PrimaryScreen.Bounds.Size;
			screen.Location = Screen.PrimaryScreen.Bounds.Location;
			screen.Size = new Size(400, 300);
			screen.Distance = 500;
		}

		/// <summary>A new profile in the profiles folder, made current as the profile manager would.</summary>
		public static Profile SelectNewProfile(ITrainerStyle style)
		{
			ProfilesManager manager = ProfilesManager.Instance; // reads the profiles folder before the new file exists
			var profile = new Profile("Test " + Guid.NewGuid().ToString("N").Substring(0, 8), "Tester", Profile.ViewPort.BothEyes, style);
			manager.Add(profile);
			manager.Select(profile);
			return profile;
		}
	}
}

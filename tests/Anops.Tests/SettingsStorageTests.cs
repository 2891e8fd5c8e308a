/*
 * Tests reading settings back after they are persisted. A file storage round-trips an awkward
 * multi-line value. A profile's settings survive an export, a close and a reopen. Colour change
 * settings are stored per shape type. The shape change interval is clamped both when set and when
 * read from storage.
 */
using System;
using System.Drawing;
using System.IO;
using Anops.Configuration;
using Anops.Configuration.Storage;
using Anops.Storage;
using Anops.Training.Gui;
using Anops.Training.Gui.FixPointShapes;
using Anops.Training.Gui.FixPointShapes.ColorAnimator;
using Anops.Training.Styles;
using Xunit;

namespace Anops.Tests
{
	public class SettingsStorageTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".settings");

		public void Dispose()
		{
			File.Delete(file);
		}

		[Fact]
		public void AFileStorageKeepsMultiLineValuesWithBackslashesThroughSave()
		{
			// The value mixes CRLF, a bare LF, '=' and backslashes, including a trailing one, and
			// must come back unchanged.
			const string name = "Praxis Dr. Müller\r\nC:\\Daten\\neu\nZeile = 3\\";
			var storage = new ConfigurationStorageFile(file);
			storage["Registration/Name"] = name;
			storage.Save();

			var reread = new ConfigurationStorageFile(file);
			Assert.Equal(name, reread["Registration/Name"]);
			// A key that was never written reads as null.
			Assert.Null(reread["Registration/Code"]);
		}

		[Fact]
		public void ProfileSettingsAreReadBackFromTheReopenedProfile()
		{
			Profile profile = TestSupport.SelectNewProfile(OxTrainerStyle.Instance);
			Settings settings = profile.Settings;
			settings.TrainingPoint.Size = 1.5f;
			settings.TrainingPoint.Contrast = 0.25f;
			settings.FixPoint.Shape = GameFixPointShape.Title;
			settings.FixPoint.Size = 0.75f;
			settings.FixPoint.RelativePosition = new Point(30, 70);
			settings.FixPoint.Timeout = 25;
			settings.Keymapping.FixPoint = VirtualKeyBlocks.Find("Pfeil nach links oder rechts");
			settings.Keymapping.TrainingPointO = VirtualKeyBlocks.Find("Tastenreihe A - L");
			string exported = Path.GetTempFileName();
			profile.Export(exported); // the profile stays usable after its export
			// This change is made after the export, yet it is read back from the original file. So
			// the export leaves the profile working and saving.
			settings.Session.Timeout = 45;
			profile.Close();
			// The exported copy opens as its own profile with the same title.
			var copy = new Profile(exported);
			Assert.Equal(profile.Title, copy.Title);
			copy.Close();
			File.Delete(exported);

			var reopened = new Profile(profile.FileName);
			Settings reread = reopened.Settings;
			Assert.Equal(1.5f, reread.TrainingPoint.Size);
			Assert.Equal(0.25f, reread.TrainingPoint.Contrast);
			Assert.Equal(GameFixPointShape.Title, reread.FixPoint.Shape);
			Assert.Equal(0.75f, reread.FixPoint.Size);
			Assert.Equal(new Point(30, 70), reread.FixPoint.RelativePosition);
			Assert.Equal(25, reread.FixPoint.Timeout);
			Assert.Equal("Pfeil nach links oder rechts", reread.Keymapping.FixPoint.Title);
			Assert.Equal("Tastenreihe A - L", reread.Keymapping.TrainingPointO.Title);
			Assert.Equal(45, reread.Session.Timeout);
			reopened.Close();
		}

		[Fact]
		public void ColourChangeSettingsAreStoredForTheirShapeAndReadBack()
		{
			FixPointConfig fixPoint = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance).Settings.FixPoint;
			var settings = new ColorChangeFixPointShapeSettings
			{
				ColorAnimator = new LabLuminance80CAnimator(),
				RandomizeShapes = true,
				ChangeShapeIntervalSeconds = 25
			};
			// The defaults are cleared first, so exactly the two added shapes are stored.
			settings.SelectedShapes.Clear();
			settings.SelectedShapes.AddRange(new[] { GeometricShapes.CROSS, GeometricShapes.CIRCLE });
			fixPoint.SetSettingsForFixPointShape(typeof(ColorChangeFixPointShape), settings);

			ColorChangeFixPointShapeSettings read = fixPoint.GetSettingsForFixPointShape(typeof(ColorChangeFixPointShape));
			Assert.Equal(new LabLuminance80CAnimator().Title, read.ColorAnimator.Title);
			// Both the shapes and their order are read back.
			Assert.Equal(new[] { GeometricShapes.CROSS, GeometricShapes.CIRCLE }, read.SelectedShapes);
			Assert.True(read.RandomizeShapes);
			Assert.Equal(25, read.ChangeShapeIntervalSeconds);
		}

		[Fact]
		public void TheShapeChangeIntervalStaysWithinOneToThirtySeconds()
		{
			// An interval of 0 is raised to the lower bound of 1.
			Assert.Equal(1, new ColorChangeFixPointShapeSettings { ChangeShapeIntervalSeconds = 0 }.ChangeShapeIntervalSeconds);

			var storage = new ConfigurationStorageFile(file);
			// The key is the shape type's name plus "/ChangeShapeIntervalSeconds". A stored 45
			// reads back as the upper bound of 30.
			storage[typeof(ColorChangeFixPointShape).Name + "/ChangeShapeIntervalSeconds"] = "45";
			Assert.Equal(30, new FixPointConfig(storage).GetSettingsForFixPointShape(typeof(ColorChangeFixPointShape)).ChangeShapeIntervalSeconds);
		}
	}
}

/*
 * Tests the settings dialog loading from a profile and storing back into it. The controls are set
 * directly, and OK is clicked on a shown form before StoreTo. The tests also check that key blocks
 * conflict with each other and that the colour change panel's settings end up in the profile's fix
 * point config.
 */
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Forms.Configuration;
using Anops.Storage;
using Anops.Training.Gui;
using Anops.Training.Gui.FixPointShapes;
using Anops.Training.Styles;
using Xunit;

namespace Anops.Tests
{
	public class SettingsFormTests
	{
		[Fact]
		public void StoresChosenSettingsInTheProfile()
		{
			Profile profile = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
			using (SettingsForm form = new SettingsForm())
			{
				form.LoadFrom(profile);
				// A bar value of 15 is stored as a point size of 1.5, a factor of ten.
				form.pointSizeBar.Value = 15;
				form.fixPointShapeBox.Value = GameFixPointShape.Title;
				form.trainingPointKeyBox.Key = VirtualKeyBlocks.Find("Tastenreihe A - L");
				form.sessionDurationBox.Value = 20;
				form.Show();
				form.okButton.PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
				form.StoreTo(profile);
			}

			Settings settings = profile.Settings;
			Assert.Equal(1.5f, settings.TrainingPoint.Size);
			Assert.Equal(GameFixPointShape.Title, settings.FixPoint.Shape);
			Assert.Equal("Tastenreihe A - L", settings.Keymapping.TrainingPoint.Title);
			// The fix point key is not set in this test; the stored value is pinned only by this
			// assertion.
			Assert.Equal("Pfeil nach links oder rechts", settings.Keymapping.FixPoint.Title);
			Assert.Equal(20, settings.Session.Timeout);
		}

		[Fact]
		public void RefusesConflictingKeys()
		{
			using (SettingsForm form = new SettingsForm())
			{
				form.LoadFrom(TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance));
				Assert.Null(form.KeyConflict());
				// The "Pfeil nach links" block for the training point, combined with the game fix
				// point shape, is reported as a conflict.
				form.trainingPointKeyBox.Key = VirtualKeyBlocks.Find("Pfeil nach links");
				form.fixPointShapeBox.Value = GameFixPointShape.Title;
				Assert.NotNull(form.KeyConflict());
			}
		}

		[Fact]
		public void StoresColorChangeSettingsThroughFixPointConfig()
		{
			Profile profile = TestSupport.SelectNewProfile(OxTrainerStyle.Instance);
			using (SettingsForm form = new SettingsForm())
			{
				form.LoadFrom(profile);
				form.fixPointShapeBox.Value = ColorChangeFixPointShape.Title;
				// The test reads the panel's settings, changes them and assigns them back before
				// storing.
				ColorChangeFixPointShapeSettings chosen = form.colorChangePanel.Settings;
				chosen.ChangeShapeIntervalSeconds = 20;
				form.colorChangePanel.Settings = chosen;
				form.StoreTo(profile);
			}

			// The stored value is read back per shape type through FixPointConfig.
			Assert.Equal(20, profile.Settings.FixPoint.GetSettingsForFixPointShape(typeof(ColorChangeFixPointShape)).ChangeShapeIntervalSeconds);
		}
	}
}

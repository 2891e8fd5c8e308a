/*
 * Tests drive the profile manager dialog through its own controls against the process-wide
 * ProfilesManager singleton. One test fills in the title and user boxes, clicks create and then
 * OK. Another checks that a blank title is refused without adding a profile. A third deletes a
 * selected profile and checks that its file is gone. Profiles made here stay in the singleton, so
 * tests assert on membership rather than on exact counts.
 */
using System.IO;
using System.Windows.Forms;
using Anops.Forms.ProfileManagement;
using Anops.Storage;
using Anops.Training.Styles;
using Xunit;

namespace Anops.Tests
{
	public class ProfileManagerFormTests
	{
		[Fact]
		public void NewProfileIsListedAndSelectedOnOk()
		{
			using (var dlg = new ProfileManagerForm())
			{
				dlg.ProfilesManager = ProfilesManager.Instance;
				dlg.SelectedItem = ProfilesManager.Instance.Current;
				// The dialog is shown before the button clicks because Button.PerformClick raises
				// Click only when the button can be selected, which a hidden form's buttons
				// cannot.
				dlg.Show();
				dlg.titleBox.Text = "Neues Profil";
				dlg.userBox.Text = "Erika";
				dlg.createButton.PerformClick();
				dlg.okButton.PerformClick();

				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				Assert.Contains(dlg.SelectedItem, ProfilesManager.Instance.Profiles);
				Assert.Equal("Neues Profil", dlg.SelectedItem.Title);
				Assert.Equal("Erika", dlg.SelectedItem.User);
			}
		}

		[Fact]
		public void EmptyTitleIsRefused()
		{
			using (var dlg = new ProfileManagerForm())
			{
				dlg.ProfilesManager = ProfilesManager.Instance;
				int count = ProfilesManager.Instance.Profiles.Length;
				// A title of a single space counts as blank.
				dlg.titleBox.Text = " ";

				// A refused title gives a non-null result, and the unchanged profile count shows
				// that nothing was added.
				Assert.NotNull(dlg.CreateProfile());
				Assert.Equal(count, ProfilesManager.Instance.Profiles.Length);
			}
		}

		[Fact]
		public void DeleteDropsProfileAndFile()
		{
			ProfilesManager manager = ProfilesManager.Instance;
			// The helper adds the profile and makes it current, so deleting it also has to clear
			// Current.
			Profile profile = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
			using (var dlg = new ProfileManagerForm())
			{
				dlg.ProfilesManager = manager;
				dlg.SelectedItem = profile;
				dlg.DeleteSelected();
			}

			Assert.DoesNotContain(profile, manager.Profiles);
			// Deleting the current profile leaves the manager with no current profile.
			Assert.Null(manager.Current);
			Assert.False(File.Exists(profile.FileName));
		}
	}
}

using System.Reflection;
using System.Windows.Forms;
using Anops.Storage;
using Anops.Training.Styles;
using Xunit;

namespace Anops.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void CaptionAndMenusFollowTheCurrentProfile()
		{
			TestSupport.ConfigureScreen();
			// MainForm never detaches from the manager: its handlers are dropped after each build.
			FieldInfo handlers = typeof(ProfilesManager).GetField("PropertyChanged", BindingFlags.Instance | BindingFlags.NonPublic);
			object before = handlers.GetValue(ProfilesManager.Instance);
			try
			{
				ProfilesManager.Instance.Select(null);
				using (MainForm form = new MainForm())
					AssertState(form, "Anops Home", false);
				// Dropping the first form's handlers keeps the disposed form from reacting to the
				// next profile selection.
				handlers.SetValue(ProfilesManager.Instance, before);

				Profile profile = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance);
				using (MainForm form = new MainForm())
					AssertState(form, "Anops Home [ " + profile.Title + " ]", true);
			}
			finally
			{
				handlers.SetValue(ProfilesManager.Instance, before);
			}
		}

		private static void AssertState(MainForm form, string caption, bool withProfile)
		{
			ToolStripItemCollection menus = form.MainMenuStrip.Items;
			Assert.Equal(caption, form.Text);
			// Menus 1 and 2 are enabled only with a current profile. Item 1 of menu 2 stays hidden
			// either way.
			Assert.Equal(withProfile, menus[1].Enabled);
			Assert.Equal(withProfile, menus[2].Enabled);
			Assert.False(((ToolStripMenuItem)menus[2]).DropDownItems[1].Available);
		}
	}
}

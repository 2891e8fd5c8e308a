/*
 * Tests the monitor settings dialog on configs backed by fresh temporary files. A size preset is
 * chosen by its displayed text, and OK is clicked on a shown form. One test lets a timer run a
 * refused OK inside ShowDialog's modal loop: it closes the error message, checks that the entries
 * were kept, then picks a preset and confirms. Another calls the validation directly for a missing
 * size and a zero distance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Configuration.Storage;
using Anops.Forms.Configuration;
using Xunit;

namespace Anops.Tests
{
	public class ScreenFormTests
	{
		private static ScreenConfig NewConfig()
		{
			// Each call gets a new file name, so configs never share stored values.
			return new ScreenConfig(new ConfigurationStorageFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".settings")));
		}

		/// <summary>
		/// Selects the item whose ToString equals the title; if none matches, the selection stays
		/// as it was.
		/// </summary>
		private static void SelectPreset(ScreenForm form, string title)
		{
			foreach (object item in form.sizeBox.Items)
			{
				if (item.ToString() == title)
				{
					form.sizeBox.SelectedItem = item;
				}
			}
		}

		[Fact]
		public void StoresChosenMonitorSizeAndDistance()
		{
			ScreenConfig config = NewConfig();
			using (ScreenForm form = new ScreenForm())
			{
				form.LoadFrom(config);
				form.monitorBox.SelectedIndex = 0;
				SelectPreset(form, "22\" TFT 16:10");
				form.distanceBox.Value = 600;
				form.Show();
				form.okButton.PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
				form.SaveTo(config);
			}

			Assert.Equal(Screen.AllScreens[0].DeviceName, config.DeviceName);
			Assert.Equal(Screen.AllScreens[0].Bounds, new Rectangle(config.Location, config.Resolution));
			// The "22\" TFT 16:10" preset stores 474 x 296 mm.
			Assert.Equal(new Size(474, 296), config.Size);
			Assert.Equal(600, config.Distance);
			// The stored name, location and resolution all come from monitor 0, so nothing counts
			// as changed.
			Assert.False(config.ConfigurationChanged);
		}

		[Fact]
		public void ARefusedOkKeepsTheDialogOpenWithItsEntries()
		{
			using (ScreenForm form = new ScreenForm())
			using (Timer timer = new Timer { Interval = 100 })
			{
				form.LoadFrom(NewConfig());
				form.distanceBox.Value = 600;
				int step = 0;
				bool answered = false, keptOpen = false;
				// Every 100 ms tick first closes any other open form, which is the refusal
				// message. Only when none is open does it move on a step.
				timer.Tick += delegate
				{
					// The first OK is refused with a message box, which is answered here.
					Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
					if (message != null)
						message.Close();
					else if (step == 0)
					{
						step = 1;
						// BeginInvoke posts the click so it runs from the dialog's loop. The
						// refusal message is modal, so answered is set only once a later tick has
						// closed that message.
						form.BeginInvoke(new Action(() => { form.okButton.PerformClick(); answered = true; }));
					}
					else if (step == 1 && answered)
					{
						step = 2;
						// Step 1 records that the dialog stayed open with the distance still at
						// 600. It then picks a valid preset and confirms again, which closes the
						// dialog with OK.
						keptOpen = form.Visible && form.distanceBox.Value == 600;
						SelectPreset(form, "19\" TFT 5:4");
						form.BeginInvoke(new Action(form.okButton.PerformClick));
					}
				};
				timer.Start();

				Assert.Equal(DialogResult.OK, form.ShowDialog());
				Assert.True(keptOpen);
			}
		}

		[Fact]
		public void RefusesSizeOrDistanceThatIsNotPositive()
		{
			using (ScreenForm form = new ScreenForm())
			{
				form.LoadFrom(NewConfig());
				// A fresh config has no monitor size, so validation fails before any preset is
				// chosen.
				Assert.NotNull(form.ValidationError());
				SelectPreset(form, "19\" TFT 5:4");
				Assert.Null(form.ValidationError());
				form.distanceBox.Value = 0;
				Assert.NotNull(form.ValidationError());
			}
		}
	}
}

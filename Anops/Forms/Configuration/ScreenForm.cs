using System;
using System.Drawing;
using System.Windows.Forms;
using Anops.Configuration;

namespace Anops.Forms.Configuration
{
	/// <summary>
	/// Lets the user choose the monitor for the training, its visible size and the viewing distance.
	/// </summary>
	internal partial class ScreenForm : Form
	{
		public ScreenForm()
		{
			InitializeComponent();

			for (int i = 0; i < Screen.AllScreens.Length; i++)
			{
				monitorBox.Items.Add(new MonitorDevice(i));
			}

			sizeBox.Items.AddRange(new object[] {
				new MonitorSetting("15\" TFT"),
				new MonitorSetting("17\" Röhrenmonitor"),
				new MonitorSetting("17\" TFT 5:4", 17f, MonitorSetting.RATIO_5_4),
				new MonitorSetting("19\" TFT 5:4", 19f, MonitorSetting.RATIO_5_4),
				new MonitorSetting("21,5\" TFT 16:9", 21.5f, MonitorSetting.RATIO_16_9),
				new MonitorSetting("22\" TFT 16:10"),
				new MonitorSetting("24\" TFT 16:10", 24f, MonitorSetting.RATIO_16_10),
				new MonitorSetting("27\" TFT 16:9", 598, 336)
			});
		}

		/// <summary>
		/// Selects the stored monitor (the primary one if it is gone) and shows the stored size and distance.
		/// </summary>
		public void LoadFrom(ScreenConfig config)
		{
			int index = Array.FindIndex(Screen.AllScreens, s => s.DeviceName == config.DeviceName);
			monitorBox.SelectedIndex = index >= 0 ? index : Array.FindIndex(Screen.AllScreens, s => s.Primary);

			widthBox.Value = config.Size.Width;
			heightBox.Value = config.Size.Height;
			if (config.Distance > 0)
			{
				distanceBox.Value = config.Distance;
			}
		}

		public void SaveTo(ScreenConfig config)
		{
			Screen screen = Screen.AllScreens[((MonitorDevice)monitorBox.SelectedItem).Index];
			config.DeviceName = screen.DeviceName;
			config.Resolution = screen.Bounds.Size;
			config.Location = screen.Bounds.Location;
			config.Size = new Size((int)widthBox.Value, (int)heightBox.Value);
			config.Distance = (int)distanceBox.Value;
		}

		/// <summary>
		/// The reason the entries cannot be saved, or null when they can.
		/// </summary>
		internal string ValidationError()
		{
			if (widthBox.Value <= 0 || heightBox.Value <= 0 || distanceBox.Value <= 0)
			{
				return "Bitte geben Sie Breite, Höhe und Abstand jeweils größer als 0 mm an.";
			}

			return null;
		}

		private void sizeBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			MonitorSetting setting = (MonitorSetting)sizeBox.SelectedItem;
			widthBox.Value = setting.Width;
			heightBox.Value = setting.Height;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			string error = ValidationError();
			if (error != null)
			{
				MessageBox.Show(error, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
		}
	}
}

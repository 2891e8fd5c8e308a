// Stand-in for the maker's generic library, which cannot be had: only the members the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AltaRix.Generic.Threads.Forms
{
	/// <summary>A small window with a caption, a progress bar and the worker's progress text.</summary>
	public class SimpleProgressForm : Form
	{
		public SimpleProgressForm(string caption)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 70);
			progressText = new Label { Location = new Point(10, 10), Size = new Size(300, 20), Text = caption };
			progressBar = new ProgressBar { Location = new Point(10, 35), Size = new Size(300, 20), Style = ProgressBarStyle.Marquee };
			Controls.Add(progressText);
			Controls.Add(progressBar);
		}

		public void ShowProgress(int percent, string text)
		{
			progressBar.Style = ProgressBarStyle.Continuous;
			progressBar.Value = Math.Max(0, Math.Min(100, percent));
			if (text != null) progressText.Text = text;
		}

		private readonly Label progressText;
		private readonly ProgressBar progressBar;
	}
}

// Stand-in for the maker's generic library, which cannot be had: only the members the program calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AltaRix.Generic.Threads.Forms;

namespace AltaRix.Generic.Threads
{
	/// <summary>The worker events after which the progress form closes.</summary>
	[Flags]
	public enum GenericThreadWorkerEvents
	{
		None = 0,
		Completed = 1
	}

	public static class ModalBackgroundWorker
	{
		/// <summary>
		/// Runs the work on a BackgroundWorker that reports progress and shows the progress form modally
		/// over the owner until the work completes. A failure of the work is shown in a message box.
		/// </summary>
		public static void RunModalAsync(object argument, IWin32Window owner, DoWorkEventHandler work,
		                                 GenericThreadWorkerEvents closeOn, SimpleProgressForm progressForm)
		{
			var worker = new BackgroundWorker { WorkerReportsProgress = true };
			worker.DoWork += work;
			worker.ProgressChanged += (sender, e) => progressForm.ShowProgress(e.ProgressPercentage, e.UserState as string);
			worker.RunWorkerCompleted += (sender, e) =>
			{
				if ((closeOn & GenericThreadWorkerEvents.Completed) != 0) progressForm.Close();
				if (e.Error != null) MessageBox.Show(owner, e.Error.Message, progressForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			progressForm.Shown += (sender, e) => worker.RunWorkerAsync(argument);
			progressForm.ShowDialog(owner);
		}
	}
}

// Stand-in for the maker's generic library, which cannot be had: only the members the program calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AltaRix.Generic.Threads
{
	/// <summary>A piece of work that runs off the UI thread while its splash form shows.</summary>
	public abstract class Task
	{
		protected Task()
		{
			Worker = new TaskWorker();
			Worker.DoWork += (sender, e) => Work(e);
			Worker.RunWorkerCompleted += (sender, e) =>
			{
				if (Worker.SplashForm != null) Worker.SplashForm.Close();
				OnTaskCompleted(new TaskCompletedEventArgs(e.Error));
			};
		}

		public TaskWorker Worker { get; private set; }

		public void RunAsync()
		{
			if (Worker.SplashForm != null) Worker.SplashForm.Show();
			Worker.RunWorkerAsync();
		}

		protected abstract void Work(DoWorkEventArgs e);

		protected virtual void OnTaskCompleted(TaskCompletedEventArgs e)
		{
		}
	}

	public class TaskWorker : BackgroundWorker
	{
		public Form SplashForm { get; set; }
	}

	public class TaskCompletedEventArgs : EventArgs
	{
		public TaskCompletedEventArgs(Exception error)
		{
			Error = error;
		}

		public Exception Error { get; private set; }
	}
}

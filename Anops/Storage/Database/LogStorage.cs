using System;
using System.Threading;
using Anops.Training;
using Anops.Training.Styles;
using AltaRix.SQLite;

namespace Anops.Storage.Database
{
	/// <summary>
	/// Writes training points to the log table and reads them back, and rebuilds a past session's
	/// situation from the table.
	/// </summary>
	internal sealed class LogStorage : ILogger
	{
		private readonly DatabaseContext context;
		private readonly LogTable storage;
		private readonly ITrainerStyle style;
		private bool importing;

		public LogStorage(DatabaseContext context, LogTable storage, ITrainerStyle style)
		{
			this.storage = storage;
			this.context = context;
			this.style = style;
		}
		public void Clear()
		{
			this.storage.Clear(this.context);
		}
		public void ForEach(TrainingPointHandler handler)
		{
			PointProxy proxy = new PointProxy(handler);
			this.storage.ForEach(this.context, new LogTable.DatasetHandler(proxy.Handler));
		}
		public void Import(ILogger source)
		{
			this.context.BeginTransaction();
			this.importing = true;
			try { source.ForEach(new TrainingPointHandler(this.Insert)); }
			finally { this.importing = false; }
			this.context.CommitTransaction();
		}
		/// <summary>
		/// Returns before the row is written: the write runs on its own thread, and the lock on the
		/// context lets only one such write run at a time. During Import the row is written before
		/// it returns, inside the import's transaction. Nothing is written unless the
		/// registration is valid and, when a profile is active, its trainer style is allowed.
		/// </summary>
		public void Insert(TrainingPoint pt)
		{
			// check permission to write into the logfile
			if (!Anops.Configuration.SystemSettings.Current.Registration.IsValid)
				return;
			if (ProfilesManager.Instance.Current != null && 
					!Anops.Configuration.SystemSettings.Current.Registration.IsTrainerAllowed(
					ProfilesManager.Instance.Current.TrainerStyle))
				return;
			// perform the operation
			ThreadStart write = delegate()
			{
				lock (context)
				{
					// Reaction time is stored in whole milliseconds, cut off toward zero, e.g.
					// 15,000,000 ticks / 10,000 = 1500 ms. A missing seen shape is stored as an
					// empty string.
					this.storage.Insert(this.context, pt.Timestamp, pt.FractionalAngle.X, pt.FractionalAngle.Y,
						pt.ReactionTime.Ticks / TimeSpan.TicksPerMillisecond, pt.Contrast, pt.Size,
						pt.Shape.ToString(), pt.SeenShape == null ? String.Empty : pt.SeenShape.ToString());
				}
			};
			if (this.importing) write();
			else new Thread(write).Start();
		}
		/// <summary>
		/// Only the rows the table hands back for session.End go to the builder.
		/// </summary>
		public TrainingSituation Replay(TrainingSession session)
		{
			var builder = new SituationBuilder(new TrainingSituation(), this.style);
			this.storage.ForEach(this.context, session.End, new LogTable.DatasetHandler(builder.Insert));
			return builder.Situation;
		}
		/// <summary>
		/// Adapts the table's row callback to TrainingPointHandler. Contrast and size are narrowed
		/// from double to float.
		/// </summary>
		private sealed class PointProxy
		{
			private readonly TrainingPointHandler target;

			public PointProxy(TrainingPointHandler target)
			{
				this.target = target;
			}
			public void Handler(DateTime timestamp, double angleX, double angleY, int reactionTime, double contrast, double size, string shape, string recognizedShape)
			{
				this.target(new TrainingPoint(timestamp, angleX, angleY, reactionTime, (float)contrast, (float)size, shape, recognizedShape));
			}
		}
	}
}

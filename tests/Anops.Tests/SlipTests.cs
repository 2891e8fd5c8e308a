/*
 * Small regression tests across storage and training types. They cover the point queue dropping
 * the next points, a reaction time keeping its milliseconds after a log round trip, and two events
 * within one second both being kept. They also check that changing a copy of SlotArea.Empty leaves
 * Empty alone, and which sessions SessionsStorage.Before returns.
 */
using System;
using System.IO;
using Anops.Storage;
using Anops.Storage.Database;
using Anops.Training;
using Anops.Training.Styles;
using Xunit;

namespace Anops.Tests
{
	public class SlipTests
	{
		private static readonly DateTime Now = new DateTime(2020, 5, 20, 10, 0, 0);

		[Fact]
		public void DiscardDropsExactlyTheNextPoints()
		{
			// With Discard at 2, the first two points enqueued are dropped and only the third is
			// kept.
			var queue = new TrainingpointQueue { Discard = 2 };
			var points = new TrainingPoint[3];
			for (int i = 0; i < points.Length; i++)
			{
				points[i] = new TrainingPoint(Now.AddSeconds(i), 1.5, 2.5, 400, 1f, 1f, "Dot", "Dot");
				queue.Enqueue(points[i]);
			}

			Assert.Equal(new[] { points[2] }, queue.ToArray());
		}

		[Fact]
		public void AReactionTimeReadBackFromTheLogKeepsItsMilliseconds()
		{
			string file = Path.GetTempFileName();
			try
			{
				using (var db = new TempDatabase(file))
				{
					db.Logs.Insert(db.DefaultContext, Now, 1.5, 2.5, 450, 1.0, 1.0, "Dot", "Dot");
					TrainingPoint read = null;
					// The callback keeps only the last point read; the log holds just one.
					new LogStorage(db.DefaultContext, db.Logs, AnopsTrainerStyle.Instance).ForEach(point => read = point);
					Assert.Equal(TimeSpan.FromMilliseconds(450), read.ReactionTime);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void EventsInTheSameSecondAreAllKept()
		{
			string file = Path.GetTempFileName();
			try
			{
				using (var db = new ProfileDatabase(file, true))
				{
					db.Events.Insert(db.DefaultContext, Now, "AttractionLost");
					// The two events are 300 ms apart, within the same second, and both are kept.
					db.Events.Insert(db.DefaultContext, Now.AddMilliseconds(300), "AttractionMissed");
					int count = 0;
					db.Events.ForEach(db.DefaultContext, null, null, delegate { count++; });
					Assert.Equal(2, count);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void IncludingASlotInACopyOfEmptyLeavesEmptyAsItWas()
		{
			SlotArea area = SlotArea.Empty;
			// Include changes only the local area; the next lines show Empty still at 0.
			area.Include(3, -2);
			Assert.Equal(3, area.Max.X);
			Assert.Equal(-2, area.Min.Y);
			Assert.Equal(0, SlotArea.Empty.Max.X);
			Assert.Equal(0, SlotArea.Empty.Min.Y);
		}

		[Fact]
		public void TheSessionsBeforeOneInATimeSpanAreTheEarlierOnesInRange()
		{
			SessionsStorage sessions = TestSupport.SelectNewProfile(AnopsTrainerStyle.Instance).Sessions;
			var old = new TrainingSession(Guid.NewGuid(), Now.AddDays(-10), TimeSpan.FromMinutes(20));
			var earlier = new TrainingSession(Guid.NewGuid(), Now.AddDays(-2), TimeSpan.FromMinutes(20));
			var current = new TrainingSession(Guid.NewGuid(), Now, TimeSpan.FromMinutes(20));
			foreach (TrainingSession session in new[] { old, earlier, current })
			{
				sessions.Save(session);
			}

			// With a seven-day span, only the session two days earlier is returned. The
			// ten-day-old session is out of range, and current itself is left out.
			Assert.Equal(new[] { earlier }, sessions.Before(current, TimeSpan.FromDays(7)));
		}
	}
}

using System;
using System.Data.SQLite;
using System.Data;
using Anops.Forms;

namespace Anops.Storage.Database
{
    /// <summary>
    /// Table wrapper for the table "events". A wrapper class simplifies access to the database
    /// and hides the details of the queries.
    /// </summary>
    internal sealed class EventTable : AltaRix.SQLite.Table
    {
        /// <summary>
        /// The timestamp is kept in whole seconds and is no key, so events in the same second are
        /// all kept.
        /// </summary>
        public EventTable()
            : base("events", new AltaRix.SQLite.Column[] {
                new AltaRix.SQLite.Column("timestamp", "INTEGER"),
                new AltaRix.SQLite.Column("text", "VARCHAR") })
		{
		}

		public delegate void DatasetHandler(DateTime timestamp, String text);

		/// <summary>
		/// A null bound leaves that side open; both bounds are inclusive and rows arrive oldest
		/// first.
		/// </summary>
		public void ForEach(AltaRix.SQLite.DatabaseContext context, DateTime? begin, DateTime? end, DatasetHandler handler)
		{
            using (SQLiteCommand c = new SQLiteCommand(string.Format("SELECT * FROM [{0}] WHERE [timestamp] >= @begin AND [timestamp] <= @end ORDER BY timestamp ASC;", this.Name)))
			{
				c.Parameters.Add("@begin", DbType.Int64);
				c.Parameters.Add("@end", DbType.Int64);
                c.Parameters["@begin"].Value = (begin != null ? AltaRix.SQLite.DateTimeHelper.DateTimeToEpochSeconds(begin.Value) : Int64.MinValue);
				c.Parameters["@end"].Value = (end != null ? AltaRix.SQLite.DateTimeHelper.DateTimeToEpochSeconds(end.Value) : Int64.MaxValue);

				ForEach(context, c,
					delegate(SQLiteDataReader reader)
					{
						handler(AltaRix.SQLite.DateTimeHelper.EpochSecondsToDateTime( Convert.ToInt64(reader["timestamp"])), Convert.ToString(reader["text"]));
					});
			}
		}

		public void Insert(AltaRix.SQLite.DatabaseContext context, DateTime timestamp, String eventText)
		{
            // The timestamp is no key, so a later event in the same second is added beside the
            // earlier one.
            using (SQLiteCommand c = new SQLiteCommand(string.Format("INSERT OR REPLACE INTO [{0}] ([timestamp], [text]) VALUES (@timestamp, @text);", this.Name)))
			{
				c.Parameters.Add("@timestamp", DbType.Int64);
				c.Parameters.Add("@text", DbType.String);
				c.Parameters["@timestamp"].Value = AltaRix.SQLite.DateTimeHelper.DateTimeToEpochSeconds(timestamp);
				c.Parameters["@text"].Value = eventText;

				context.ExecuteIsolatedNonQuery(c);
			}
		}
	}
}

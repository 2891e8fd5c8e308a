/*
 * Stores one row per session in a SQLite table: an id, a start time and a duration, both as whole
 * seconds. Update inserts or overwrites a row keyed by the id text, and ForEach reads every row
 * back in order of start time. A private Converter turns each reader row into typed values for the
 * caller's DatasetHandler.
 */
using System;
using System.Data;
using System.Data.SQLite;
using AltaRix.SQLite;

namespace Anops.Storage.Database
{
  internal sealed class SessionsTable : Table
  {
    public SessionsTable()
      : base("sessions", new[] { new Column("id", "VARCHAR", "PRIMARY KEY"),
                                 new Column("timestamp", "INTEGER"),
                                 new Column("duration", "INTEGER") })
    {
    }

    public int ForEach(DatabaseContext context, DatasetHandler handler)
    {
      // Rows come in ascending start time. Each row goes through Converter.Handle, which turns the
      // raw columns back into typed values before calling the handler.
      return ForEach(context,
                     String.Format("SELECT * FROM [{0}] ORDER BY timestamp ASC;", Name),
                     new Converter(handler).Handle);
    }

    /// <summary>
    /// Updates a session information item.
    /// </summary>
    /// <param name="id">The session ID.</param>
    /// <param name="timestamp">
    /// The time of the session start (precision of seconds).
    /// </param>
    /// <param name="duration">The session duration (precision of seconds).</param>
    public void Update(DatabaseContext context, Guid id, DateTime timestamp, TimeSpan duration)
    {
      // INSERT OR REPLACE on the id primary key makes a repeated Update for one session overwrite
      // its row instead of failing.
      using (var command = new SQLiteCommand(
               String.Format("INSERT OR REPLACE INTO [{0}] ([id],[timestamp],[duration]) VALUES (@id, @timestamp, @duration);", Name)))
      {
        command.Parameters.Add("@id", DbType.String);
        command.Parameters.Add("@timestamp", DbType.Int64);
        command.Parameters.Add("@duration", DbType.Int64);

        command.Parameters["@id"].Value = id.ToString();
        command.Parameters["@timestamp"].Value = AltaRix.SQLite.DateTimeHelper.DateTimeToEpochSeconds(timestamp);
        // Whole ticks are divided by ticks per second, so any fraction is dropped: 90.7 seconds is
        // stored as 90.
        command.Parameters["@duration"].Value = duration.Ticks / TimeSpan.TicksPerSecond;

        context.ExecuteIsolatedNonQuery(command);
      }
    }

    #region Nested types

    private sealed class Converter
    {
      readonly DatasetHandler handler;

      #region Creation and disposal

      public Converter(DatasetHandler handler)
      {
        this.handler = handler;
      }

      #endregion

      #region Public methods

      public void Handle(SQLiteDataReader reader)
      {
        // Turns the stored id text back into a Guid and the stored second counts back into a
        // DateTime and a TimeSpan, reversing the conversions done in Update.
        handler(
          new Guid(Convert.ToString(reader["id"])),
          DateTimeHelper.EpochSecondsToDateTime(Convert.ToInt64(reader["timestamp"])),
          new TimeSpan(0, 0, 0, Convert.ToInt32(reader["duration"])));
      }

      #endregion
    }

    public delegate void DatasetHandler(Guid id, DateTime timestamp, TimeSpan duration);

    #endregion
  }
}

/*
 * Stores test records in a SQLite table keyed by timestamp and reads them back through a typed
 * callback. Insert scales fractional values by ten into integer columns. For each row a ForEach
 * query returns, Converter reverses that scaling and passes the fields to the caller's
 * DatasetHandler. Every ForEach overload hands its query to the base Table and asks for ascending
 * timestamp order, with each row going to Converter.Handle. Writes go through the context's
 * ExecuteIsolatedNonQuery.
 */
using System;
using System.Data;
using System.Data.SQLite;

using AltaRix.SQLite;

namespace Anops.Storage.Database
{
	internal sealed class LogTable
		: Table
	{
		public delegate void DatasetHandler
		(
			DateTime timestamp,
			double angleX,
			double angleY,
			int reactionTime,
			double contrast,
			double size,
			string shape,
			string recognizedShape);

		/// <summary>
		/// Timestamp is the primary key, so at most one row exists per stored timestamp value. The
		/// other numeric columns hold tenths as integers.
		/// </summary>
		public LogTable()
			: base("logs", new Column[]
				{
					new Column("timestamp", "INTEGER", "PRIMARY KEY"),
					new Column("anglex", "INTEGER"),
					new Column("angley", "INTEGER"),
					new Column("reactiontime", "INTEGER"),
					new Column("contrast", "INTEGER"),
					new Column("size", "INTEGER"),
					new Column("shape", "VARCHAR"),
					new Column("seenshape", "VARCHAR")
				})
		{ }

		public int ForEach(DatabaseContext context, DateTime start, DateTime end, DatasetHandler handler)
		{
			// Both bounds are inclusive. The table name is formatted into the SQL text, while the
			// range is bound as parameters.
			using (var command = new SQLiteCommand(string.Format(@"SELECT * FROM [{0}] WHERE [timestamp] >= @begin AND [timestamp] <= @end ORDER BY timestamp ASC;", Name)))
			{
				command.Parameters.Add("@begin", DbType.Int64);
				command.Parameters.Add("@end", DbType.Int64);
				command.Parameters["@begin"].Value = start.DateTimeToEpochSeconds();
				command.Parameters["@end"].Value = end.DateTimeToEpochSeconds();
				return ForEach(context, command, new ReaderHandler(new Converter(handler).Handle));
			}
		}

		public int ForEach(DatabaseContext context, DateTime end, DatasetHandler handler)
		{
			// The range starts at 2000-01-01, so rows stamped earlier are not visited by this
			// overload.
			return ForEach(context, new DateTime(2000, 1, 1), end, handler);
		}

		public int ForEach(DatabaseContext context, DatasetHandler handler)
		{
			return ForEach(context, string.Format(@"SELECT * FROM [{0}] ORDER BY timestamp ASC;", Name), new ReaderHandler(new Converter(handler).Handle));
		}

		public void Insert
		(
			DatabaseContext context,
			DateTime timestamp,
			double angleX,
			double angleY,
			long reactionTime,
			double contrast,
			double size,
			string shape,
			string recognizedShape)
		{
			// INSERT OR REPLACE overwrites an existing row with the same converted timestamp
			// instead of failing.
			using (var command = new SQLiteCommand(string.Format(@"INSERT OR REPLACE INTO [{0}] ([timestamp], [anglex], [angley], [reactiontime], [contrast], [size], [shape], [seenshape]) VALUES (@timestamp, @anglex, @angley, @reactiontime, @contrast, @size, @shape, @seenshape);", Name)))
			{
				command.Parameters.Add("@timestamp", DbType.Int64);
				command.Parameters.Add("@anglex", DbType.Int32);
				command.Parameters.Add("@angley", DbType.Int32);
				command.Parameters.Add("@reactiontime", DbType.Int32);
				command.Parameters.Add("@contrast", DbType.Int32);
				command.Parameters.Add("@size", DbType.Int32);
				command.Parameters.Add("@shape", DbType.String);
				command.Parameters.Add("@seenshape", DbType.String);
				command.Parameters["@timestamp"].Value = timestamp.DateTimeToEpochSeconds();
				// Multiplying by ten and casting truncates toward zero, keeping one decimal: 12.37
				// becomes 123 and reads back as 12.3, while -0.55 becomes -5.
				command.Parameters["@anglex"].Value = (int)(angleX * 10.0);
				command.Parameters["@angley"].Value = (int)(angleY * 10.0);
				command.Parameters["@reactiontime"].Value = reactionTime;
				command.Parameters["@contrast"].Value = (int)(contrast * 10.0);
				command.Parameters["@size"].Value = (int)(size * 10.0);
				// Null shapes are stored as empty strings, so they read back as empty, not null.
				command.Parameters["@shape"].Value = shape ?? string.Empty;
				command.Parameters["@seenshape"].Value = recognizedShape ?? string.Empty;
				context.ExecuteIsolatedNonQuery(command);
			}
		}

		/// <summary>
		/// Adapts the reader callback the base class expects to a DatasetHandler. Each ForEach call
		/// builds a new instance around its handler.
		/// </summary>
		private sealed class Converter
		{
			private readonly DatasetHandler handler;

			public Converter(DatasetHandler handler)
			{
				this.handler = handler;
			}

			public void Handle(SQLiteDataReader reader)
			{
				// These column names must match those declared in the constructor. Dividing by
				// 10.0 restores the one-decimal values written by Insert.
				var timeStamp = Convert.ToInt64(reader["timestamp"]).EpochSecondsToDateTime();
				var angleX = Convert.ToInt32(reader["anglex"]) / 10.0;
				var angleY = Convert.ToInt32(reader["angley"]) / 10.0;
				var reactionTime = Convert.ToInt32(reader["reactiontime"]);
				var contrast = Convert.ToInt32(reader["contrast"]) / 10.0;
				var size = Convert.ToInt32(reader["size"]) / 10.0;
				var shape = Convert.ToString(reader["shape"]);
				var recognizedShape = Convert.ToString(reader["seenshape"]);
				handler(timeStamp, angleX, angleY, reactionTime, contrast, size, shape, recognizedShape);
			}
		}
	}
}

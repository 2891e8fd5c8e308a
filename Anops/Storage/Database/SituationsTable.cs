/*
 * Stores one binary blob per session id in the situations table, together with the time of its
 * last write. Guids are kept in their string form, so Get, Update and Delete must all use the same
 * ToString format to match a row. Update both inserts and overwrites, because session_id is the
 * primary key and a conflicting row is replaced.
 */
using System;
using System.Data.SQLite;
using System.Data;
using AltaRix.SQLite;

namespace Anops.Storage.Database
{
	/// <summary>
	/// Table wrapper for the table "situations". A wrapper class simplifies access to the database
	/// and hides the details of the queries.
	/// </summary>
	sealed class SituationsTable : AltaRix.SQLite.Table
	{
		public SituationsTable()
			: base("situations", new Column[] {
				new Column("session_id", "VARCHAR", "PRIMARY KEY ON CONFLICT REPLACE"),
				new Column("last_access", "INTEGER"),
				new Column("data", "BLOB") })
		{
		}

		public void Delete(DatabaseContext context, Guid sessionId)
		{
			using (SQLiteCommand c = new SQLiteCommand(string.Format("DELETE FROM [{0}] WHERE [session_id]=@session_id", this.Name)))
			{
				c.Parameters.Add("@session_id", DbType.String);
				c.Parameters["@session_id"].Value = sessionId.ToString();

				context.ExecuteNonQuery(c);
			}
		}

		public Boolean Get(DatabaseContext context, Guid sessionId, out byte[] data)
		{
			using (SQLiteCommand c = new SQLiteCommand(string.Format("SELECT data FROM [{0}] WHERE [session_id] = @session_id;", this.Name)))
			{
				c.Parameters.Add("@session_id", DbType.String);
				c.Parameters["@session_id"].Value = sessionId.ToString();
				
				Object o = context.ExecuteScalar(c);
				// Both a missing row (null) and a stored NULL data column end here, so callers
				// cannot tell them apart; data is set to null and false is returned.
				if (o is DBNull || o == null)
				{
					data = null;
					return false;
				}
				else
				{
					data = (byte[])o;
				}
			}

			return true;
		}

		public void Update(DatabaseContext context, Guid sessionId, byte[] data)
		{
			using (SQLiteCommand c = new SQLiteCommand(string.Format("INSERT OR REPLACE INTO [{0}] ([session_id], [last_access], [data]) VALUES (@session_id, @last_access, @data);", this.Name)))
			{
				c.Parameters.Add("@session_id", DbType.String);
				c.Parameters.Add("@data", DbType.Binary);
				c.Parameters.Add("@last_access", DbType.Int64);
				// last_access takes the local DateTime.Now converted to epoch seconds, so it is
				// refreshed on every write.
				c.Parameters["@last_access"].Value = DateTimeHelper.DateTimeToEpochSeconds(DateTime.Now);
				c.Parameters["@session_id"].Value = sessionId.ToString();
				c.Parameters["@data"].Value = data;

				context.ExecuteIsolatedNonQuery(c);
			}
		}
	}
}

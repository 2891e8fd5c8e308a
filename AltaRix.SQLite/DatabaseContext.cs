/*
 * Wraps one SQLite connection with at most one open transaction and helpers that run commands on
 * it, reopening the connection whenever it is closed. Table describes a table by its columns and
 * Index entries, and builds it with CREATE statements. It tests the table with a probing SELECT,
 * and ForEach walks query results row by row. KeyValueTable is a two-column string store on top of
 * Table that uses parameterised statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace AltaRix.SQLite
{
	public class DatabaseContext : IDisposable
	{
		public DatabaseContext(Database database, SQLiteConnection connection)
		{
			this.database = database;
			this.connection = connection;
		}

		/// <summary>
		/// Every command helper reads this property, so a context closed by Close or Database.Close
		/// reopens on its next use.
		/// </summary>
		public SQLiteConnection Connection
		{
			get
			{
				if (this.connection.State == ConnectionState.Closed)
				{
					this.connection.Open();
				}

				return this.connection;
			}
		}

		public SQLiteTransaction Transaction
		{
			get { return this.transaction; }
		}

		public Database Database
		{
			get { return this.database; }
		}

		/// <summary>
		/// Disposing hands the context back to its Database, which closes the connection unless it
		/// is the master one.
		/// </summary>
		public void Dispose()
		{
			this.database.Release(this);
		}

		/// <summary>
		/// Only one transaction per context may be open; a second Begin throws instead of nesting.
		/// </summary>
		public void BeginTransaction()
		{
			if (this.transaction != null)
				throw new SQLiteException("Nested transactions");

			this.transaction = this.Connection.BeginTransaction();
		}

		public void CommitTransaction()
		{
			if (this.transaction == null)
				throw new SQLiteException("No transaction active");

			this.transaction.Commit();
			this.transaction = null;
		}

		public void RollbackTransaction()
		{
			if (this.transaction == null)
				throw new SQLiteException("No transaction active");

			this.transaction.Rollback();
			this.transaction = null;
		}

		/// <summary>
		/// An open transaction is committed rather than rolled back, so pending work is kept when
		/// the context closes.
		/// </summary>
		public void Close()
		{
			if (this.Transaction != null)
			{
				this.CommitTransaction();
			}

			this.connection.Close();
		}

		/// <summary>
		/// The command's connection is assigned here, so callers such as Table and KeyValueTable
		/// can build commands without one.
		/// </summary>
		public int ExecuteNonQuery(SQLiteCommand command)
		{
			command.Connection = this.Connection;
			return command.ExecuteNonQuery();
		}

		public object ExecuteScalar(SQLiteCommand command)
		{
			command.Connection = this.Connection;
			return command.ExecuteScalar();
		}

		public int ExecuteNonQuery(string query)
		{
			using (var command = new SQLiteCommand(query, this.Connection))
			{
				return command.ExecuteNonQuery();
			}
		}

		public object ExecuteScalarQuery(string query)
		{
			using (var command = this.Connection.CreateCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = query;
				return command.ExecuteScalar();
			}
		}

		/// <summary>
		/// Inside an existing transaction the command just joins it, and committing is left to
		/// whoever began that transaction. Otherwise it gets its own transaction, which is
		/// committed on success or rolled back and rethrown on a DbException.
		/// </summary>
		public int ExecuteIsolatedNonQuery(SQLiteCommand command)
		{
			if (this.Transaction != null)
			{
				return this.ExecuteNonQuery(command);
			}
			else
			{
				command.Connection = this.Connection;
				this.BeginTransaction();
				try
				{
					int result = command.ExecuteNonQuery();
					this.CommitTransaction();
					return result;
				}
				catch (DbException)
				{
					this.RollbackTransaction();
					throw;
				}
			}
		}

		public int ExecuteIsolatedNonQuery(string query)
		{
			if (this.Transaction != null)
			{
				return this.ExecuteNonQuery(query);
			}
			else
			{
				using (SQLiteCommand command = new SQLiteCommand(query, this.Connection))
				{
					return this.ExecuteIsolatedNonQuery(command);
				}
			}
		}

		/// <summary>
		/// The reader stays tied to this context's connection; callers dispose it when done, as
		/// ForEach does.
		/// </summary>
		public SQLiteDataReader ExecuteReader(SQLiteCommand command)
		{
			command.Connection = this.Connection;
			return command.ExecuteReader();
		}

		public SQLiteDataReader ExecuteReader(string query)
		{
			using (var command = new SQLiteCommand(query, this.Connection))
			{
				return this.ExecuteReader(command);
			}
		}

		private readonly SQLiteConnection connection;
		readonly Database database;
		private SQLiteTransaction transaction;
	}

	/// <summary>
	/// The name "PRIMARY", in any letter case, makes this the table's primary key in Table.Create.
	/// Constructors without a unique flag default to unique.
	/// </summary>
	public class Index
	{
		public readonly string[] Fields;
		public readonly string Name;
		public readonly bool Unique;

		public Index(string name, string[] fields, bool unique)
		{
			this.Name = name;
			this.Fields = fields;
			this.Unique = unique;
		}

		public Index(string name, string field, bool unique) : this(name, new[] { field }, unique)
		{
		}

		public Index(string name, string[] fields) : this(name, fields, true)
		{
		}

		public Index(string name, string field) : this(name, field, true)
		{
		}
	}

	public class Table
	{
		public static readonly DateTime Epoch = DateTimeHelper.Epoch;
		private readonly IEnumerable<Column> columns;
		private readonly IEnumerable<Index> indexes;
		private readonly string name;

		public string Name
		{
			get { return this.name; }
		}

		public IEnumerable<Column> Columns
		{
			get { return this.columns; }
		}

		public IEnumerable<Index> Indexes
		{
			get { return this.indexes; }
		}

		public Table(string name, IEnumerable<Column> fields, IEnumerable<Index> indexes)
		{
			this.name = name;
			this.columns = fields;
			this.indexes = indexes;
		}

		public Table(string name, IEnumerable<Column> fields) : this(name, fields, null)
		{
		}

		private static string[] EscapeColumnnames(IEnumerable<string> columns)
		{
			var fields = new List<string>();
			foreach (string column in columns)
			{
				fields.Add("[" + column + "]");
			}

			return fields.ToArray();
		}

		/// <summary>
		/// Example: columns id INTEGER with no constraint and name TEXT NOT NULL, a PRIMARY index
		/// on id, and a non-unique index ix on name. This yields "CREATE TABLE IF NOT EXISTS [t]
		/// ([id] INTEGER ,[name] TEXT NOT NULL,PRIMARY KEY ([id]) ON CONFLICT REPLACE);" followed
		/// by "CREATE INDEX IF NOT EXISTS ix ON [t] ([name]);". Primary and unique indexes become
		/// inline constraints that replace conflicting rows. Only non-unique indexes become
		/// separate statements.
		/// </summary>
		public void Create(DatabaseContext context)
		{
			var fields = new List<string>();
			foreach (Column field in this.Columns)
			{
				fields.Add(String.Format("[{0}] {1} {2}", field.Name, field.Type, field.Constraint));
			}

			List<string> constraints = new List<string>();
			List<string> indextables = new List<string>();
			if (this.indexes != null)
			{
				foreach (Index index in this.indexes)
				{
					if (index.Name.Equals("PRIMARY", StringComparison.InvariantCultureIgnoreCase))
						constraints.Add("PRIMARY KEY (" + String.Join(",", EscapeColumnnames(index.Fields)) +
							") ON CONFLICT REPLACE");
					else if (index.Unique)
						constraints.Add("UNIQUE (" + String.Join(",", EscapeColumnnames(index.Fields)) +
							") ON CONFLICT REPLACE");
					else
						indextables.Add(String.Format("CREATE INDEX IF NOT EXISTS {0} ON [{1}] ({2});", index.Name, this.Name,
						                              string.Join(",", EscapeColumnnames(index.Fields))));
				}
			}

			string mainfields = string.Join(",", fields.ToArray());
			// The comma separating columns from constraints is added only when constraints exist.
			if (constraints.Count > 0)
				mainfields += ",";

			mainfields += string.Join(",", constraints.ToArray());

			context.ExecuteIsolatedNonQuery(String.Format("CREATE TABLE IF NOT EXISTS [{0}] ({1});", this.Name, mainfields));
			foreach (string indextable in indextables)
			{
				context.ExecuteIsolatedNonQuery(indextable);
			}
		}

		/// <summary>
		/// Returns false when selecting every declared column fails with an SQLiteException, for
		/// example because the table or any one column is missing. An empty table still passes.
		/// </summary>
		public bool Check(DatabaseContext context)
		{
			var fields = new List<string>();
			foreach (Column field in this.Columns)
			{
				fields.Add(String.Format("[{0}]", field.Name));
			}


			try
			{
				context.ExecuteScalarQuery(String.Format("SELECT {0} FROM {1} WHERE 1 LIMIT 1", String.Join(",", fields.ToArray()),
				                                         this.Name));
			}
			catch (SQLiteException)
			{
				return false;
			}

			return true;
		}

		public void Upgrade(DatabaseContext context)
		{
		}

		public delegate void ReaderHandler(SQLiteDataReader reader);

		protected int ForEach(DatabaseContext context, ReaderHandler handler)
		{
			return this.ForEach(context, String.Format("SELECT * FROM [{0}];", this.Name), handler);
		}

		protected int ForEach(DatabaseContext context, string command, ReaderHandler handler)
		{
			using (var cmd = new SQLiteCommand(command))
			{
				return this.ForEach(context, cmd, handler);
			}
		}

		/// <summary>
		/// Returns the number of rows passed to the handler. The reader is disposed once the loop
		/// ends, so a handler must not keep it.
		/// </summary>
		protected int ForEach(DatabaseContext context, SQLiteCommand command, ReaderHandler handler)
		{
			int result = 0;
			using (SQLiteDataReader reader = context.ExecuteReader(command))
			{
				if (!reader.HasRows)
					return 0;
				while (reader.Read())
				{
					handler(reader);
					result++;
				}
			}

			return result;
		}

		public virtual void Clear(DatabaseContext context)
		{
			context.ExecuteNonQuery(String.Format("DELETE FROM [{0}]", this.Name));
		}
	}

	/// <summary>
	/// The key column replaces on conflict, so each key holds exactly one value.
	/// </summary>
	public class KeyValueTable : Table
	{
		public KeyValueTable(string name)
			: base(name, new[]
			{
				new Column("key", "VARCHAR", "PRIMARY KEY ON CONFLICT REPLACE"), 
				new Column("value", "VARCHAR")
			})
		{
		}

		public void Set(DatabaseContext context, string key, string value)
		{
			using (var command = new SQLiteCommand(String.Format("INSERT OR REPLACE INTO [{0}] ([key], [value]) VALUES (@key, @value)", this.Name)))
			{
				command.Parameters.Add("@key", DbType.String);
				command.Parameters.Add("@value", DbType.String);

				command.Parameters["@key"].Value = key;
				command.Parameters["@value"].Value = value;
				context.ExecuteIsolatedNonQuery(command);
			}
		}

		/// <summary>
		/// A missing key makes ExecuteScalar return null, which Convert.ToString turns into an
		/// empty string. On failure, the query and key are attached to the exception's Data before
		/// it is rethrown.
		/// </summary>
		public string Get(DatabaseContext context, string key)
		{
			string sqlquery = String.Format("SELECT value FROM [{0}] WHERE [key]=@key", this.Name);
			try
			{
				using (var command = new SQLiteCommand(sqlquery))
				{
					command.Parameters.Add("@key", DbType.String);

					command.Parameters["@key"].Value = key;
					return Convert.ToString(context.ExecuteScalar(command));
				}
			}
			catch (Exception e)
			{
				e.Data["sqlquery"] = sqlquery;
				e.Data["@key"] = key;
				throw e;
			}
		}

		/// <summary>
		/// COUNT(value) skips NULLs, so a key stored with a null value reports false.
		/// </summary>
		public bool Contains(DatabaseContext context, string key)
		{
			using (var command = new SQLiteCommand(String.Format("SELECT COUNT(value) FROM [{0}] WHERE [key]=@key", this.Name)))
			{
				command.Parameters.Add("@key", DbType.String);
				command.Parameters["@key"].Value = key;
				return Convert.ToInt32(context.ExecuteScalar(command)) > 0;
			}
		}
	}
}

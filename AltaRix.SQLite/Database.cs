/*
 * Opens an SQLite file, optionally creating it first, and makes sure each given table exists,
 * building any that fail their check inside one transaction. The tables are then kept by name for
 * lookup. Access goes through DatabaseContext objects: the first one acquired shares the master
 * connection, and later ones get their own cloned connections. Close shuts every context and then
 * the master connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace AltaRix.SQLite
{
	public class Column
	{
		public Column(string name, string type, string constraint)
		{
			this.Name = name;
			this.Type = type;
			this.Constraint = constraint;
		}

		public Column(string name, string type) : this(name, type, string.Empty)
		{
		}

		public readonly string Constraint;
		public readonly string Name;
		public readonly string Type;
	}

	public class Database : IDisposable
	{
		/// <summary>
		/// If a table's Check fails, it is created and then upgraded. A later table with the same
		/// name replaces an earlier one in the lookup.
		/// </summary>
		public Database(string filename, IEnumerable<Table> tables, bool create)
		{
			if (create)
			{
				SQLiteConnection.CreateFile(filename);
			}

			var builder = new SQLiteConnectionStringBuilder { DataSource = filename };
			this.masterConnection = new SQLiteConnection(builder.ToString());
			this.masterConnection.Open();

			// DefaultContext is the first context acquired, so it runs on the master connection.
			// All table checks and creation happen in one transaction, so a SQLiteException rolls
			// back every table made in this call and closes the connection again.
			this.DefaultContext.BeginTransaction();
			try
			{
				foreach (Table table in tables)
				{
					if (!table.Check(this.DefaultContext))
					{
						table.Create(this.DefaultContext);
						table.Upgrade(this.DefaultContext);
					}

					this.tables[table.Name] = table;
				}

				this.DefaultContext.CommitTransaction();
			}
			catch (SQLiteException)
			{
				this.DefaultContext.RollbackTransaction();
				this.masterConnection.Close();
				throw;
			}
		}

		/// <summary>
		/// An unknown name throws KeyNotFoundException from the dictionary.
		/// </summary>
		public Table this[string table]
		{
			get { return this.tables[table]; }
		}

		public DatabaseContext DefaultContext
		{
			get
			{
				if (this.defaultContext == null)
				{
					this.defaultContext = this.Acquire();
				}

				return this.defaultContext;
			}
		}

		public void Dispose()
		{
			this.Close();
		}

		public void Open()
		{
			this.masterConnection.Open();
		}

		public void Close()
		{
			foreach (DatabaseContext context in this.contextList)
			{
				context.Close();
			}

			this.contextList.Clear();
			this.masterConnection.Close();
		}

		/// <summary>
		/// Removes the context from the list, but closes it only when it has its own cloned
		/// connection, so the shared master connection stays open.
		/// </summary>
		public void Release(DatabaseContext context)
		{
			lock (this)
			{
				this.contextList.Remove(context);
				if (context.Connection != this.masterConnection)
				{
					context.Close();
				}
			}
		}

		/// <summary>
		/// Hands out the master connection whenever no context is listed, which covers the first
		/// call and any call after every context has been released. Otherwise it hands out a clone.
		/// The lock keeps that count check and the Add together.
		/// </summary>
		public DatabaseContext Acquire()
		{
			lock (this)
			{
				var result = new DatabaseContext(this,
				                                 this.contextList.Count == 0
					                                 ? this.masterConnection
					                                 : (SQLiteConnection) this.masterConnection.Clone());
				this.contextList.Add(result);
				return result;
			}
		}

		public void Vacuum()
		{
			this.Vacuum(this.DefaultContext);
		}

		public void Vacuum(DatabaseContext context)
		{
			context.ExecuteNonQuery("VACUUM");
		}

		private readonly SQLiteConnection masterConnection;
		private readonly List<DatabaseContext> contextList = new List<DatabaseContext>();

		private readonly Dictionary<string, Table> tables = new Dictionary<string, Table>();

		private DatabaseContext defaultContext;
	}
}

/*
 * Exercises the SQLite wrapper. The tests cover table and index creation, conflict replacement,
 * schema checks, a key-value table, transaction rules, and the epoch-seconds conversion helpers.
 * Each test class instance gets its own temporary database file, which Dispose deletes after the
 * test.
 */
using System;
using System.Data.SQLite;
using System.IO;
using AltaRix.SQLite;
using Xunit;

namespace Anops.Tests
{
	public class SQLiteTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets a fresh file name.
		/// </summary>
		private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

		public void Dispose()
		{
			File.Delete(file);
		}

		private class ItemTable : Table
		{
			/// <summary>
			/// The ItemTable has three indexes: "PRIMARY" on id, a unique index on code, and a
			/// non-unique index named items_name on name.
			/// </summary>
			public ItemTable(params Column[] columns)
				: base("items", columns, new[]
				{
					new Index("PRIMARY", "id"), new Index("code", "code", true), new Index("items_name", "name", false)
				})
			{
			}

			public int Count(DatabaseContext context)
			{
				// ForEach runs an empty callback here, so only its returned row count is used.
				return ForEach(context, r => { });
			}
		}

		private static readonly Column[] ItemColumns =
			{ new Column("id", "INTEGER"), new Column("code", "VARCHAR"), new Column("name", "VARCHAR") };

		[Fact]
		public void TablesAreCreatedWithIndexesAndReplaceConflictingRows()
		{
			var table = new ItemTable(ItemColumns);
			using (var db = new Database(file, new Table[] { table }, true))
			{
				DatabaseContext c = db.DefaultContext;
				// The second insert clashes on id 1 and replaces ('a','x'). The third clashes on
				// the unique code 'b' and replaces that row. Only (2,'b','z') remains, which is
				// why the count is 1.
				c.ExecuteNonQuery("INSERT INTO items VALUES (1, 'a', 'x')");
				c.ExecuteNonQuery("INSERT INTO items VALUES (1, 'b', 'y')");
				c.ExecuteNonQuery("INSERT INTO items VALUES (2, 'b', 'z')");
				Assert.Equal(1, table.Count(c));
				Assert.Equal("z", c.ExecuteScalarQuery("SELECT name FROM items WHERE id = 2"));
				// SQLite returns COUNT(*) as a 64-bit integer, hence 1L.
				Assert.Equal(1L, c.ExecuteScalarQuery("SELECT COUNT(*) FROM sqlite_master WHERE type = 'index' AND name = 'items_name'"));
				Assert.Same(table, db["items"]);
			}
		}

		[Fact]
		public void ATableThatLacksADeclaredColumnFailsCheckAndIsCreated()
		{
			var other = new KeyValueTable("other");
			// The file starts with an "items" table that has only id. ItemTable's check then fails
			// on the missing code and name columns, and "other" fails because it does not exist.
			using (var db = new Database(file, new[] { new Table("items", new[] { new Column("id", "INTEGER") }) }, true))
			{
				Assert.False(new ItemTable(ItemColumns).Check(db.DefaultContext));
				Assert.False(other.Check(db.DefaultContext));
			}
			// Reopening with "other" declared creates it, so its check now passes.
			using (var db = new Database(file, new Table[] { other }, false))
			{
				Assert.True(other.Check(db.DefaultContext));
			}
		}

		[Fact]
		public void KeyValueTableSetsReplacesAndReads()
		{
			var kv = new KeyValueTable("settings");
			using (var db = new Database(file, new Table[] { kv }, true))
			{
				DatabaseContext c = db.DefaultContext;
				Assert.False(kv.Contains(c, "k"));
				Assert.Equal("", kv.Get(c, "k"));
				kv.Set(c, "k", "one");
				kv.Set(c, "k", "two");
				Assert.True(kv.Contains(c, "k"));
				Assert.Equal("two", kv.Get(c, "k"));
				kv.Set(c, "k", null);
				Assert.False(kv.Contains(c, "k"));
			}
		}

		[Fact]
		public void TransactionsDoNotNestAndIsolatedCommandsRollBack()
		{
			var kv = new KeyValueTable("settings");
			using (var db = new Database(file, new Table[] { kv }, true))
			{
				DatabaseContext c = db.DefaultContext;
				c.BeginTransaction();
				// A second BeginTransaction on the same context throws instead of nesting.
				Assert.Throws<SQLiteException>(() => c.BeginTransaction());
				c.CommitTransaction();

				c.ExecuteNonQuery("CREATE TABLE t (v INTEGER CHECK (v < 10))");
				// The second insert breaks the CHECK. The isolated command rolls back the first
				// insert too and leaves no open transaction.
				Assert.Throws<SQLiteException>(() => c.ExecuteIsolatedNonQuery("INSERT INTO t VALUES (1); INSERT INTO t VALUES (99);"));
				Assert.Null(c.Transaction);
				Assert.Equal(0L, c.ExecuteScalarQuery("SELECT COUNT(*) FROM t"));
			}
		}

		[Fact]
		public void EpochSecondsRoundTripAndDropSubSeconds()
		{
			// The expected values show the epoch used here is 2008-01-01 00:00:00: 1 min 30.9 s
			// gives 90, the 900 ms are dropped, and the day before gives -86400.
			DateTime value = new DateTime(2008, 1, 1, 0, 1, 30, 900);
			Assert.Equal(90L, value.DateTimeToEpochSeconds());
			Assert.Equal(new DateTime(2008, 1, 1, 0, 1, 30), 90L.EpochSecondsToDateTime());
			Assert.Equal(-86400L, new DateTime(2007, 12, 31).DateTimeToEpochSeconds());
		}
	}
}

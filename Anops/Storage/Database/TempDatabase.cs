/*
 * Opens a database at the given file with a single log table and exposes that table as Logs.
 */
using AltaRix.SQLite;

namespace Anops.Storage.Database
{
    sealed class TempDatabase : AltaRix.SQLite.Database
    {

        public readonly LogTable Logs;

        public TempDatabase(string filename) :
            base(filename, new Table[] { new LogTable() }, true)
        {
            Logs = (LogTable)base["logs"];
        }

    }
}

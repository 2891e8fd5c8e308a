/*
 * Opens or creates one profile's SQLite database with five tables, and exposes each table as a
 * typed field. The table objects are handed to the base class, then looked up again by name and
 * cast, so each name used here must match the name its table class passes to its base, as
 * SettingsTable does with "settings".
 */
using AltaRix.SQLite;

namespace Anops.Storage.Database
{
    /// <summary>
    /// The database of one profile file, holding its settings, logs, sessions, situations and events.
    /// </summary>
    sealed class ProfileDatabase : AltaRix.SQLite.Database
    {

        public readonly SettingsTable Settings;
        public readonly LogTable Logs;
        public readonly SessionsTable Sessions;
        public readonly SituationsTable Situations;
        public readonly EventTable Events;

        public ProfileDatabase(string filename, bool create) :
            base(filename, new Table[] { new SettingsTable(), new LogTable(), new SessionsTable(), new SituationsTable(), new EventTable() }, create)
        {
            Settings = (SettingsTable)base["settings"];
            Logs = (LogTable)base["logs"];
            Sessions = (SessionsTable)base["sessions"];
            Situations = (SituationsTable)base["situations"];
            Events = (EventTable)base["events"];
        }

    }
}

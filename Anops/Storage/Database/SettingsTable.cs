using AltaRix.SQLite;

namespace Anops.Storage.Database
{
    /// <summary>
    /// Key/value table "settings" that holds a profile's settings.
    /// </summary>
    sealed class SettingsTable : KeyValueTable
    {

        public SettingsTable() : base("settings")
        {
        }

    }
}

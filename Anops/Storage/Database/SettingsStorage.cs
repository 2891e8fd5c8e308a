/*
 * Exposes a settings table as configuration storage: each key read, write and lookup goes to the
 * table together with the stored database context.
 */
using System;
using Anops.Configuration.Storage;
using AltaRix.SQLite;

namespace Anops.Storage.Database
{
    sealed class SettingsStorage : AbstractConfigurationStorage
    {

        private readonly SettingsTable baseTable;
        private readonly DatabaseContext context;

        public SettingsStorage(DatabaseContext context, SettingsTable baseTable)
        {
            this.baseTable = baseTable;
            this.context = context;
        }

        /// <summary>
        /// Nothing is cached here, so every access reaches the table and callers see whatever it
        /// returns for a missing key.
        /// </summary>
        public override string this[string keyName]
        {
            get
            {
                return baseTable.Get(context, keyName);
            }
            set
            {
                baseTable.Set(context, keyName, value);
            }
        }

        public override bool containsKey(string keyName)
        {
            return baseTable.Contains(context, keyName);
        }

    }
}

using System;
using AltaRix.SQLite;

namespace Anops.Storage.Database
{
    sealed class EventStorage
    {
        private readonly DatabaseContext context;
        private readonly EventTable storage;
        
        public EventStorage(DatabaseContext context, EventTable storage)
        {
            this.context = context;
            this.storage = storage;
        }

        private void Insert( String text )
        {
            // Each event gets its own thread, so callers never wait on the database. Because of
            // that, the order in which events are written is not guaranteed; the time is taken here.
            System.Threading.Thread bgthread = new System.Threading.Thread( this.Background_Insert );
            bgthread.Start( new object[] { System.DateTime.Now, text } );
        }

        private void Background_Insert(object timeAndText)
        {
            // Locking the shared context keeps the background inserts from using it at the same
            // time.
            lock(this.context)
            {
                // The timestamp was taken when the event was raised, not when the write runs.
                this.Insert((DateTime) ((object[]) timeAndText)[0], (String) ((object[]) timeAndText)[1]);
            }
        }

        private void Insert(DateTime timestamp, string eventText)
        {
            storage.Insert(context, timestamp, eventText);
        }

        public void ForEach(DateTime? begin, DateTime? end, EventTable.DatasetHandler handler)
        {
            storage.ForEach(context, begin, end, handler);
        }

        public void InsertAttractionConfirmed()
        {
            this.Insert("AttractionConfirmed");
        }

        public void InsertAttractionLost()
        {
            this.Insert("AttractionLost");
        }

        public void InsertAttractionMissed()
        {
            this.Insert("AttractionMissed");
        }

        public void InsertAttractionRestored()
        {
            this.Insert("AttractionRestored");
        }
    }
}

/*
 * Puts a small per-session cache in front of SituationsStorage: reads load a session's situation
 * once and reuse it, writes save to storage before updating the cache, and a session without a
 * stored situation can be rebuilt from its log through LogStorage.Replay.
 */
using System;
using System.Collections.Generic;
using Anops.Training;
using Anops.Storage.Database;

namespace Anops.Storage
{
    internal class SituationsManager
    {
        private readonly LogStorage logs;
        private readonly SituationsStorage situations;

        private readonly Dictionary<TrainingSession, TrainingSituation>  situationsCache =
            new Dictionary<TrainingSession,TrainingSituation>();

        public SituationsManager(LogStorage logs, SituationsStorage situations)
        {
            this.logs = logs;
            this.situations = situations;
        }

        /// <summary>
        /// The cache is cleared completely once it grows past 25 entries rather than evicting
        /// single sessions.
        /// </summary>
        public TrainingSituation this[TrainingSession session]
        {
            get
            {
                if (!situationsCache.ContainsKey(session))
                {
                    if (situationsCache.Count > 25)
                        situationsCache.Clear();

                    situationsCache[session] = situations.Load(session);
                }

                return situationsCache[session];
            }
            set
            {
                situations.Save(session, value);
                situationsCache[session] = value;

                // Clearing after the write can drop the entry just stored, so the next read loads
                // it back from storage.
                if (situationsCache.Count > 25)
                    situationsCache.Clear();
            }
        }

        public void Clear()
        {
            situations.Clear();
            situationsCache.Clear();
        }

        /// <summary>
        /// Rebuilds a session's situation from its log only when none is stored.
        /// </summary>
        public void ReplayIfNeeded(TrainingSession session)
        {
            // Checks storage directly rather than the cache, so each call loads from storage.
            if (situations.Load(session) == null)
            {
                Console.Error.WriteLine("Sitzung vom {0} muss rekonstruiert werden", session.Begin);

                // Goes through the indexer setter, so the rebuilt situation is both saved and
                // cached.
                this[session] = logs.Replay(session);
            }
        }
    }
}

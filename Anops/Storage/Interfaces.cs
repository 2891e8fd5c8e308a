/*
 * Declares storage contracts: a logger that hands each training point to a callback, and an
 * indexable, enumerable collection of training sessions with first, last and preceding-session
 * lookups.
 */
using System;
using System.Collections.Generic;

using Anops.Training;

namespace Anops.Storage
{
    internal delegate void TrainingPointHandler(TrainingPoint pt);

    internal interface ILogger {
        void ForEach(TrainingPointHandler handler);
    }

    internal interface ITrainingSessions: IEnumerable<TrainingSession> {
        int Length { get; }
        TrainingSession this[int index] { get; }
        TrainingSession First { get; }
        TrainingSession Last { get; }
        /// <summary>
        /// The Before overloads look back from a given session by one step, by a count of sessions,
        /// or by a span of time.
        /// </summary>
        TrainingSession Before(TrainingSession session);
        TrainingSession[] Before(TrainingSession session, int count);
        TrainingSession[] Before(TrainingSession session, TimeSpan duration);
    }
}

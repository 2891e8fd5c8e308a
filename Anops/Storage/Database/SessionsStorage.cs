using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Anops.Configuration;
using AltaRix.SQLite;
using Anops.Training;

namespace Anops.Storage.Database
{
    /// <summary>
    /// Представляет класс для работы с записями тренировочных сессий.
    /// </summary>
    /// <remarks>
    /// По умолчанию, все тренировочные сессии загружаются в память при первичной инициализации класса.
    /// Данный класс не является потокобезопасным. Если необходимо работать с ним из нескольких параллельных
    /// потоков, необходимо самостоятельно реализовать поддержку многопоточности.
    /// </remarks>
    internal sealed class SessionsStorage : ITrainingSessions, IEnumerable<TrainingSession>
    {
        private readonly DatabaseContext context;
        private readonly SessionsTable storage;
        private readonly Dictionary<Guid, TrainingSession> cache = new Dictionary<Guid, TrainingSession>();
        private TrainingSession[] sessions;

        /// <summary>
        /// Инициализирует новый экземпляр класса.
        /// </summary>
        /// <param name="context">Контекст базы данных, которая используется для кэширования записей.</param>
        /// <param name="storage">Объект, позволяющий выполнять операции над сессиями тренировки в базе данных.</param>
        public SessionsStorage(DatabaseContext context, SessionsTable storage)
        {
            this.storage = storage;
            this.context = context;
            LoadSessionsFromDatabase();
        }

        /// <summary>
        /// Получает первую по времени тренировочную сессию.
        /// </summary>
        public TrainingSession First
        {
            get
            {
                BuildCache();
                if (sessions != null && sessions.Length > 0)
                {
                    return sessions[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Получает последнюю по времени тренировочную сессию.
        /// </summary>
        public TrainingSession Last
        {
            get
            {
                BuildCache();
                if (sessions != null && sessions.Length > 0)
                {
                    return sessions[sessions.Length - 1];
                }
                return null;
            }
        }

        /// <summary>
        /// Получает количество сессий.
        /// </summary>
        public int Length
        {
            get
            {
                BuildCache();
                if (sessions != null)
                {
                    return sessions.Length;
                }
                return 0;
            }
        }

        /// <summary>
        /// Получает сессию по указанному индексу.
        /// </summary>
        public TrainingSession this[int index]
        {
            get
            {
                BuildCache();
                if (sessions != null)
                {
                    // An index outside 0..Length-1 throws from the array access; null is returned
                    // only when the store is empty.
                    return sessions[index];
                }
                return null;
            }
        }

        /// <summary>
        /// Получает сессию, предшествующую указанной.
        /// </summary>
        /// <param name="session">Текущая сессия.</param>
        /// <returns>Объект, представляющий сессию, предшествующую указанной. Если сессии отсутствуют в хранилище, 
        /// возвращается значение <b>null</b>.</returns>
        public TrainingSession Before(TrainingSession session)
        {
            BuildCache();
            if (sessions == null || sessions.Length == 0) return null;
            // IndexOf compares references unless TrainingSession overrides Equals, so a separate
            // object with the same Id may not be found.
            var i = Array.IndexOf(sessions, session);
            // An index of 0 means the session is first, and -1 means it is not in the store; both
            // give null.
            if (i <= 0) return null;
            return sessions[i - 1];
        }

        /// <summary>
        /// Получает массив, содержащий указанное количество сессий, предшествующих указанной.
        /// </summary>
        /// <param name="session">Сессия, предшествующие найденным.</param>
        /// <param name="count">Количество получаемых сессий.</param>
        /// <returns>Массив, содержащий не более указанного количества сессий, предшествующих указанной. 
        /// Если сессия является первой или сессии отсутствуют и в хранилище, 
        /// возвращается значение пустой массив.</returns>
        public TrainingSession[] Before(TrainingSession session, int count)
        {
            BuildCache();
            if (sessions == null || sessions.Length == 0) return new TrainingSession[0];
            var i = Array.IndexOf(sessions, session);
            if (i < 0) return new TrainingSession[0];
            // At most i sessions precede index i, so for i = 2 and count = 5 the array holds two
            // sessions copied from index 0.
            var items = new TrainingSession[Math.Min(count, i)];
            Array.Copy(sessions, Math.Max(0, i - count), items, 0, Math.Min(count, i));
            return items;
        }

        /// <summary>
        /// Получает массив, содержащий все сессии, начинающиеся в указанный период времени перед указанной.
        /// </summary>
        /// <param name="session">Сессия, предшествующие найденным.</param>
        /// <param name="duration">Продолжительность периода времени, в котором ищутся начальные сессии.
        /// </param>
        /// <returns>Если сессия является первой или сессии отсутствуют и в хранилище, возвращается 
        /// значение пустой массив. 
        /// В остальных случаях, возвращается массив, содержащий сессии, начинающиеся в указанный период времени перед
        /// указанной.</returns>
        public TrainingSession[] Before(TrainingSession session, TimeSpan duration)
        {
            BuildCache();
            if (sessions == null || sessions.Length == 0) return new TrainingSession[0];
            // Only sessions that begin before the given one count, so it is never included itself.
            return (from sess in sessions where sess.Begin >= session.Begin - duration && sess.Begin < session.Begin
                    select sess).ToArray();
        }

        /// <summary>
        /// Очищает кэш тренировочных сессий.
        /// </summary>
        public void Clear()
        {
            cache.Clear();
            sessions = null;
            // The in-memory cache and sorted array are cleared before the table, so a failure in
            // storage.Clear still leaves memory empty.
            storage.Clear(context);
        }

        /// <summary>
        /// Возвращает перечисляемый объект, обеспечивающий последовательный проход по всем закэшированным
        /// сессиям.
        /// </summary>
        /// <returns>Перечисляемый объект, обеспечивающий последовательный проход по всем закэшированным элементам сессий.</returns> 
        public IEnumerator<TrainingSession> GetEnumerator()
        {
            BuildCache();
            return ((IEnumerable<TrainingSession>)(sessions ?? new TrainingSession[0])).GetEnumerator();
        }

        /// <summary>
        /// Получает массив сессий, которые были сделаны в указанный день.
        /// </summary>
        /// <param name="date">Дата, для которой нужно получить сессии.</param>
        /// <returns>Массив, содержащий сессии, сделанные в указанный день. 
        /// Если сессии отсутствуют на указанную дату, возвращается пустой массив.</returns>
        public TrainingSession[] OfDay(DateTime date)
        {
            // The cache count is checked directly because the enumeration below rebuilds the
            // sorted array itself.
            if (cache.Count == 0) return new TrainingSession[0];
            var result = new List<TrainingSession>();
            var state = 0;
            foreach (var sess in this)
            {
                // Sessions arrive sorted by Begin, so the first one on a later day ends the scan;
                // with dates 1, 2, 2, 3 and date 2 the loop stops at 3 after collecting two.
                switch (sess.Begin.Date.CompareTo(date.Date))
                {
                    case 0:
                        result.Add(sess);
                        break;
                    case 1:
                        state = 1;
                        break;
                }
                if (state > 0) break;
            }
            return result.ToArray();
        }

        /// <summary>
        /// Сохраняет указанную сессию тренировки в кэше, а также перезаписывает информацию о ней
        /// в базе данных.
        /// </summary>
        /// <param name="trainingSession">Сессия тренировки.</param>
        public void Save(TrainingSession trainingSession)
        {
            // The sorted array is dropped before the cache changes, so the next read re-sorts and
            // includes this session even if it was new or moved in time.
            sessions = null;
            cache[trainingSession.Id] = trainingSession;
            // The cache is updated before these checks, so an unsaved session still appears in
            // memory until the next load.
            if (!SystemSettings.Current.Registration.IsValid) return;
            // With no current profile the style check is skipped and the session is written
            // whenever registration is valid.
            if (ProfilesManager.Instance.Current != null && !SystemSettings.Current.Registration.IsTrainerAllowed(
                ProfilesManager.Instance.Current.TrainerStyle)) return;
            storage.Update(context, trainingSession.Id, trainingSession.Begin, trainingSession.Duration);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void BuildCache()
        {
            // The sorted array is rebuilt lazily only after Save, Clear or loading set it to null,
            // so repeated reads reuse one array.
            if (sessions == null && cache.Count > 0)
            {
                sessions = new TrainingSession[cache.Count];
                cache.Values.CopyTo(sessions, 0);
                // Sorting by Begin is what makes First, Last, the indexer and every Before
                // overload mean "earliest" and "preceding"; sessions with equal Begin have no
                // defined order between them.
                Array.Sort(sessions, new SessionsComparer());
            }
        }

        private void LoadSessionsFromDatabase()
        {
            // Loading replaces the whole cache; rows with a repeated Id overwrite earlier ones, so
            // the last row read wins.
            cache.Clear();
            sessions = null;
            var collector = new SessionsCollector()
            {
                Sessions = cache,
            };
            storage.ForEach(context, collector.Handler);
        }

        private sealed class SessionsComparer : IComparer<TrainingSession>
        {
            public int Compare(TrainingSession x, TrainingSession y)
            {
                return x.Begin.CompareTo(y.Begin);
            }
        }

        private sealed class SessionsCollector
        {
            public Dictionary<Guid, TrainingSession> Sessions;
            public void Handler(Guid id, DateTime timestamp, TimeSpan duration)
            {
                // Each row builds a new session object with only id, start and duration.
                Sessions[id] = new TrainingSession(id, timestamp, duration);
            }
        }
    }
}

/*
 * Feeds training points into the current session, updates the training situation through the
 * profile's style and logs each point unless logging is disabled. The constructor continues from
 * the situation stored for the profile's last session when one exists, and otherwise starts a new
 * situation. When the session builder throws on a point, the open session is saved with its
 * situation and a new session is started from the old situation. Commit and Dispose save the open
 * session; a later Insert then begins a new one.
 */
using System;
using System.Diagnostics;
using Anops.Storage;
using Anops.Storage.Database;
using Anops.Training.Styles;
using AltaRix.Generic.Algorithmns;

namespace Anops.Training
{
    internal class Trainer : IDisposable
    {
        private static ITrainerStyle[] styles = null;

        public static ITrainerStyle[] Styles
        {
            get
            {
                // The three styles are created on first access and shared by all trainers.
                if (styles == null)
                {
                    styles = new ITrainerStyle[]{
                                new AnopsTrainerStyle(), 
                                new OxHalfTrainerStyle(),
                                new OxTrainerStyle()
                    };
                }

                return styles;
            }
        }

        public static ITrainerStyle GetStyleByName(String name)
        {
            // Ordinal, case-sensitive match; an unknown name gives null.
            foreach (ITrainerStyle style in Styles)
                if (String.Equals(name, style.Name))
                    return style;

            return null;
        }

        protected readonly Profile Profile;
        protected bool disableLogger;
        protected TrainingSessionBuilder sessionBuilder;
        protected TrainingSituation situation;

        private readonly Stopwatch buildWatch = new Stopwatch();
        private readonly Stopwatch dbWatch = new Stopwatch();

        public Trainer(Profile profile)
        {
            this.dbWatch.Reset();
            this.dbWatch.Stop();
            this.buildWatch.Reset();
            this.buildWatch.Stop();

            this.Profile = profile;

            TrainingSession session;

            // A NullReferenceException while reading Last is treated as having no previous
            // session.
            try { session = this.Profile.Sessions.Last; }
            catch (NullReferenceException) { session = null; }

            if (session != null)
            {
                this.sessionBuilder = new TrainingSessionBuilder();
                this.situation = this.Profile.Situations[session];
            }
            else
            {
                this.sessionBuilder = new TrainingSessionBuilder();
                this.situation = new TrainingSituation();
            }

            // A last session with no stored situation ends here with ArgumentException.
            if (this.situation == null)
                throw new ArgumentException();
        }

        public bool DisableLogger
        {
            get { return disableLogger; }
            set { disableLogger = value; }
        }

        public TrainingPoint GeneratePoint()
        {
            return this.Style.GeneratePoint(this.situation);
        }

        public ITrainerStyle Style { get { return this.Profile.TrainerStyle; } }

        public void Insert(TrainingPoint pt)
        {
            try
            {
                buildWatch.Start();
                // Any exception from the builder commits the current session, starts a new one and
                // retries once; a failure on the retry goes to the caller.
                this.sessionBuilder.Insert(pt);
                buildWatch.Stop();
            }
            catch (System.Exception)
            {
                dbWatch.Start();
                CommitSession();
                CreateSession();
                dbWatch.Stop();

                buildWatch.Start();
                this.sessionBuilder.Insert(pt);
                buildWatch.Stop();
            }

            // buildWatch adds up time in the builder and the style, dbWatch time spent committing
            // and logging.
            buildWatch.Start();
            this.Style.InsertPoint(this.situation, pt);
            buildWatch.Stop();

            if (!this.DisableLogger)
            {
                dbWatch.Start();
                this.Profile.Logger.Insert(pt);
                dbWatch.Stop();
            }
        }

        private void CreateSession()
        {
            this.sessionBuilder = new TrainingSessionBuilder();
            this.situation = new TrainingSituation(this.situation);
        }

        protected virtual void CommitSession()
        {
            // A null or empty builder saves nothing, which lets Commit run twice and lets Insert
            // after Commit fall into its catch and open a new session.
            if (this.sessionBuilder == null || this.sessionBuilder.IsEmpty)
                return;

            TrainingSession session = this.sessionBuilder.ToSession();
            this.Profile.Sessions.Save(session);
            this.Profile.Situations[session] = this.situation;
        }

        public void Commit()
        {
            this.CommitSession();
            this.sessionBuilder = null;
        }

        public void Dispose()
        {
            this.Commit();
        }
    }
}

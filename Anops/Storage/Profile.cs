/*
 * Wraps one profile database file and the storage objects built on its default context, with
 * profile values kept as strings under keyed settings. One constructor opens an existing file; the
 * other picks an unused file name, creates the database and writes the given values first. Close,
 * Delete and Export manage the file itself. RebuildFromLogs replays the log entries into cleared
 * tables inside a transaction, and Reconstruct replays situations per session while reporting
 * progress. Setters raise PropertyChanged with the property name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Anops.Configuration;
using Anops.Training;
using Anops.Training.Styles;
using Anops.Storage.Database;

namespace Anops.Storage
{
    class Profile
    {
        // Datenbank
        readonly ProfileDatabase db;

        public readonly EventStorage Events;
        public readonly LogStorage Logger;
        public readonly SessionsStorage Sessions;
        readonly SettingsStorage settings;

        public readonly Settings Settings;
        public readonly SituationsManager Situations;

        /// <summary>
        /// Created on first access to Trainer and then reused.
        /// </summary>
        Trainer trainer;
        public Trainer Trainer
        {
            get
            {
                if (trainer == null)
                    trainer = new Trainer(this);
                return trainer;
            }
        }

        public ITrainerStyle TrainerStyle
        {
            get
            {
                // Only the style name is stored, so it is resolved back into a style object
                // through Trainer on every read.
                return Trainer.GetStyleByName(settings["/Profile/Trainer"]);
            }
            set
            {
                settings["/Profile/Trainer"] = value.Name;
                FirePropertyChangedEvent("TrainerStyle");
            }
        }
        public enum ViewPort { LeftEye, RightEye, BothEyes }
        public ViewPort Eyes
        {
            get
            {
                // Any exception, such as from missing or unrecognized text, makes the getter
                // return BothEyes.
                try
                {
                    string str = settings["/Profile/Eyes"];
                    return (ViewPort)Enum.Parse(typeof(ViewPort), str);
                }
                catch { return ViewPort.BothEyes; }
            }
            set
            {
                settings["/Profile/Eyes"] = value.ToString();
                FirePropertyChangedEvent("Eyes");
            }
        }
        readonly string filename;
        public string FileName { get { return filename; } }

        public DateTime LastModified { get { return System.IO.File.GetLastWriteTime(filename); } }

        public string User
        {
            get { return settings["/Profile/Username"]; }
            set 
            { 
                settings["/Profile/Username"] = value;
                FirePropertyChangedEvent("User");
            }
        }
        public string Title
        {
            get { return settings["/Profile/Title"]; }
            set
            {
                settings["/Profile/Title"] = value;
                FirePropertyChangedEvent("Title");
            }
        }

        /// <summary>
        /// The settings must exist before Logger and Settings are built, because both receive
        /// TrainerStyle, which is read from the settings.
        /// </summary>
        public Profile(string filename)
        {
            this.filename = filename;
            db = new ProfileDatabase(filename, false);
            settings = new SettingsStorage(db.DefaultContext, db.Settings);
            Logger = new LogStorage(db.DefaultContext, db.Logs, TrainerStyle);
            Sessions = new SessionsStorage(db.DefaultContext, db.Sessions);
            Situations = new SituationsManager(Logger, new SituationsStorage(db.DefaultContext, db.Situations));
            Settings = new Settings(settings, TrainerStyle);
            Events = new EventStorage(db.DefaultContext, db.Events);
        }
        /// <summary>
        /// Title, user, eyes and style are written into the new settings before Logger and Settings
        /// are built, so TrainerStyle already returns the chosen style.
        /// </summary>
        public Profile(string title, string name, ViewPort eyes, ITrainerStyle style)
        {
            filename = GetFileName(title, true);
            db = new ProfileDatabase(filename, true);
            settings = new SettingsStorage(db.DefaultContext, db.Settings);
            Title = title;
            User = name;
            Eyes = eyes;
            TrainerStyle = style;
            
            Logger = new LogStorage(db.DefaultContext, db.Logs, TrainerStyle);
            Sessions = new SessionsStorage(db.DefaultContext, db.Sessions);
            Situations = new SituationsManager(Logger, new SituationsStorage(db.DefaultContext, db.Situations));
            Settings = new Settings(settings, TrainerStyle);
            Events = new EventStorage(db.DefaultContext, db.Events);
        }
        /// <summary>
        /// Without conflict resolution, the plain name is returned even if that file exists. With
        /// it, if "Run.adb" exists, the result is "Run(1).adb", and if that also exists,
        /// "Run(2).adb".
        /// </summary>
        public static string GetFileName(string title, bool resolveConflicts)
        {
            if (!resolveConflicts)
                return Path.Combine(ProfilesManager.BasePath, CreateValidFileName(title) + ".adb");
            
            int versionCount = 0;
            string basename = Path.Combine(ProfilesManager.BasePath, CreateValidFileName(title));
            string filename;

            do
            {
                // The counter goes up only after the name is built, so the first candidate has no
                // suffix.
                filename = versionCount == 0 ? basename + ".adb" : basename + "(" + versionCount + ").adb";
                ++versionCount;
            }
            while (System.IO.File.Exists(filename));

            return filename;
        }
        /// <summary>
        /// Trims the title and replaces each invalid file-name or path character with an
        /// underscore, so "a/b" becomes "a_b".
        /// </summary>
        private static string CreateValidFileName(string title)
        {
            string filename = title.Trim();

            foreach (char c in Path.GetInvalidFileNameChars())
                filename = filename.Replace(c.ToString(), "_");

            foreach (char c in Path.GetInvalidPathChars())
                filename = filename.Replace(c.ToString(), "_");

            //Ermittle sichere Länge des Dateinamens
            if (filename.Length > 160)
                filename = filename.Remove(156);
            return filename;
        }
        public void Close()
        {
            db.Close();
        }
        /// <summary>
        /// Closes the database before deleting its file, and ignores any failure to delete it.
        /// </summary>
        public void Delete()
        {
            Close();
            try { System.IO.File.Delete(filename); }
            catch { }
        }
        /// <summary>
        /// The database is closed for the copy and stays closed if the copy succeeds. If the copy
        /// fails, it is reopened before the exception is rethrown.
        /// </summary>
        public void Export(string exfilename)
        {
            Close();
            try { System.IO.File.Copy(filename, exfilename, true); }
            catch { db.Open(); throw; }
        }
        /// <summary>
        /// The logs are first copied into a temporary database, because Logger.Clear wipes the
        /// originals. The clears and the replay of each logged point through a new Trainer's Insert
        /// run in one transaction.
        /// </summary>
        public void RebuildFromLogs()
        {
            string tempfile = Path.GetTempFileName();
            try
            {
                using (TempDatabase tempDB = new TempDatabase(tempfile))
                {
                    LogStorage newLogger = new LogStorage(tempDB.DefaultContext, tempDB.Logs, TrainerStyle);
                    newLogger.Import(Logger);

                    db.DefaultContext.BeginTransaction();
                    Logger.Clear();
                    Situations.Clear();
                    Sessions.Clear();

                    using (Trainer rebuilder = new Trainer(this))
                        newLogger.ForEach(new TrainingPointHandler(rebuilder.Insert));

                    db.DefaultContext.CommitTransaction();
                }
            }
            finally
            {
                // If a transaction is still open because a step failed before the commit, rolling
                // it back restores the cleared tables.
                if (db.DefaultContext.Transaction != null)
                    db.DefaultContext.RollbackTransaction();
                try { System.IO.File.Delete(tempfile); }
                catch { }
            }
        }
        /// <summary>
        /// Progress uses integer percentages: with 4 sessions, it reports 25, 50, 75 and 100, and
        /// then a final 100.
        /// </summary>
        public void Reconstruct(BackgroundWorker worker)
        {
            if(Sessions == null || Sessions.Length == 0)
                return;

            int sessionNum = 0;
            foreach (TrainingSession session in Sessions)
            {
                ++sessionNum;
                if(worker != null && worker.WorkerReportsProgress)
                    worker.ReportProgress(sessionNum * 100 / Sessions.Length, "Sitzung: " + session.Begin.ToShortDateString());
                Situations.ReplayIfNeeded(session);
            }
            if (worker != null && worker.WorkerReportsProgress)
                worker.ReportProgress(100);
        }

        #region PropertyChanged
        /// <summary>
        /// Schnittstelle für eine Veränderung von Konfigurationseigenschaften
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised only when there is at least one subscriber.
        /// </summary>
        private void FirePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}

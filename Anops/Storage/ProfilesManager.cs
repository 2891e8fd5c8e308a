using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using AltaRix.Generic;

namespace Anops.Storage
{
    /// <summary>
    /// Knows the profiles stored in the profiles folder and which of them is selected.
    /// </summary>
    internal sealed class ProfilesManager : INotifyPropertyChanged
    {
        private static ProfilesManager instance;

        /// <summary>
        /// The one manager, created on first use.
        /// </summary>
        public static ProfilesManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new ProfilesManager();
                return instance;
            }
        }

        /// <summary>
        /// The "Profiles" folder under the application data folder, created if missing.
        /// </summary>
        public static string BasePath
        {
            get
            {
                string path = Path.Combine(ExecutingAssembly.ApplicationDataPath, "Profiles");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        private readonly List<Profile> profiles = new List<Profile>();
        private Profile current;

        /// <summary>
        /// Opens one profile per *.adb file in <see cref="BasePath"/>.
        /// </summary>
        private ProfilesManager()
        {
            foreach (string filename in Directory.GetFiles(BasePath, "*.adb"))
                profiles.Add(new Profile(filename));
            Sort();
        }

        private void Sort()
        {
            profiles.Sort(delegate(Profile a, Profile b)
            {
                int result = StringComparer.CurrentCultureIgnoreCase.Compare(a.Title, b.Title);
                return result != 0 ? result : StringComparer.OrdinalIgnoreCase.Compare(a.FileName, b.FileName);
            });
        }

        /// <summary>
        /// All profiles, sorted by title.
        /// </summary>
        public Profile[] Profiles
        {
            get { return profiles.ToArray(); }
        }

        /// <summary>
        /// The selected profile, or null when none is selected.
        /// </summary>
        public Profile Current
        {
            get { return current; }
        }

        /// <summary>
        /// Makes profile the current one; raises PropertyChanged("Current") when that changes it.
        /// </summary>
        public void Select(Profile profile)
        {
            if (profile == current)
                return;
            current = profile;
            OnPropertyChanged("Current");
        }

        /// <summary>
        /// Adds a profile created or imported into <see cref="BasePath"/>; raises PropertyChanged("Profiles").
        /// </summary>
        public void Add(Profile profile)
        {
            profiles.Add(profile);
            Sort();
            OnPropertyChanged("Profiles");
        }

        /// <summary>
        /// Drops a deleted profile; if it was the current one, none is current afterwards.
        /// Raises PropertyChanged("Profiles").
        /// </summary>
        public void Remove(Profile profile)
        {
            profiles.Remove(profile);
            if (profile == current)
                current = null;
            OnPropertyChanged("Profiles");
        }

        /// <summary>
        /// Opens the profile's file anew in place of profile, whose database is closed (e.g. after
        /// Profile.Export), and returns the new profile; it stays current if profile was.
        /// Raises PropertyChanged("Profiles").
        /// </summary>
        public Profile Reload(Profile profile)
        {
            Profile reloaded = new Profile(profile.FileName);
            profiles[profiles.IndexOf(profile)] = reloaded;
            if (profile == current)
                current = reloaded;
            OnPropertyChanged("Profiles");
            return reloaded;
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

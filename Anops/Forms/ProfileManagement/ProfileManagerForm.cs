/*
 * Shows the profiles of a ProfilesManager in a list view and lets the user create, delete, export
 * and import profiles, and import training logs into the selected one. The ProfilesManager
 * property must be set first: its setter fills the list, and every action reads from or changes
 * that manager. Each action follows the same order: change the manager or profile, refill the list
 * with FillList, then restore or set SelectedItem so the profile buttons match the selection. The
 * selected profile is held in one field, which both the SelectedItem setter and the list's own
 * selection event keep up to date.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Anops.Storage;
using Anops.Storage.File;
using Anops.Training;
using Anops.Training.Styles;

namespace Anops.Forms.ProfileManagement
{
    /// <summary>
    /// Lists the profiles and creates, deletes, exports and imports them; the selected profile is
    /// the one MainForm makes current on OK.
    /// </summary>
    internal partial class ProfileManagerForm : Form
    {
        private ProfilesManager profilesManager;
        private Profile selectedItem;

        public ProfileManagerForm()
        {
            InitializeComponent();
            // Casting the enum to an index ties the order of eyesBox's items to the order of
            // Profile.ViewPort; CreateProfile casts the index back the same way.
            eyesBox.SelectedIndex = (int)Profile.ViewPort.BothEyes;
            styleBox.Items.AddRange(Trainer.Styles);
            // A style is selected from the start, so the casts of SelectedItem in CreateProfile
            // and styleBox_SelectedIndexChanged find one, provided Trainer.Styles is not empty.
            styleBox.SelectedIndex = 0;
        }

        public ProfilesManager ProfilesManager
        {
            get { return profilesManager; }
            set
            {
                profilesManager = value;
                // Assigning the manager is what first shows its profiles.
                FillList();
            }
        }

        /// <summary>
        /// The profile selected in the list, or null.
        /// </summary>
        public Profile SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // Rows are matched by reference on each item's Tag; a profile not in the list, or
                // null, leaves no row selected, while the field still takes the value.
                foreach (ListViewItem item in profileList.Items)
                    item.Selected = item.Tag == value;
                selectedItem = value;
                UpdateButtons();
            }
        }

        private void FillList()
        {
            // Saved before the rows are rebuilt so the same Profile object is selected again; an
            // object that was replaced is not found by reference.
            Profile selected = SelectedItem;
            profileList.Items.Clear();
            foreach (Profile profile in profilesManager.Profiles)
            {
                // The columns are title, user and last change, in the current culture's short date
                // and time pattern "g".
                ListViewItem item = new ListViewItem(new string[] { profile.Title, profile.User, profile.LastModified.ToString("g") });
                item.Tag = profile;
                profileList.Items.Add(item);
            }
            SelectedItem = selected;
        }

        private void UpdateButtons()
        {
            // These three buttons act on the selected profile, so they are enabled only while one
            // is selected.
            deleteButton.Enabled = selectedItem != null;
            exportButton.Enabled = selectedItem != null;
            importLogButton.Enabled = selectedItem != null;
        }

        /// <summary>
        /// Creates the profile described by the new-profile fields and selects it; returns the
        /// reason when the fields are refused, otherwise null.
        /// </summary>
        internal string CreateProfile()
        {
            // Only a blank title is refused here; the user field may stay empty.
            if (titleBox.Text.Trim().Length == 0)
                return "Bitte geben Sie einen Titel für das neue Profil ein.";

            // Title and user are stored trimmed; the view port comes from the list index and the
            // style from the selected item.
            Profile profile = new Profile(titleBox.Text.Trim(), userBox.Text.Trim(), (Profile.ViewPort)eyesBox.SelectedIndex, (ITrainerStyle)styleBox.SelectedItem);
            profilesManager.Add(profile);
            FillList();
            // This is needed because FillList only restores the selection that was there before.
            SelectedItem = profile;
            titleBox.Text = string.Empty;
            userBox.Text = string.Empty;
            return null;
        }

        /// <summary>
        /// Deletes the selected profile and its file.
        /// </summary>
        internal void DeleteSelected()
        {
            Profile profile = SelectedItem;
            // The profile's file is deleted before it is removed from the manager; Remove also
            // clears the manager's current profile if it was this one.
            profile.Delete();
            profilesManager.Remove(profile);
            FillList();
        }

        /// <summary>
        /// Adds the points of a training log file to the selected profile's log and rebuilds its
        /// sessions from the log.
        /// </summary>
        private void ImportLog(string filename)
        {
            Profile profile = SelectedItem;
            // The log file is disposed as soon as its points are imported, before the sessions are
            // rebuilt.
            using (FileLogger log = FileLogger.FromFilename(filename))
                profile.Logger.Import(log);
            profile.RebuildFromLogs();
            FillList();
        }

        private void createButton_Click(object sender, EventArgs e)
        {
            string error = CreateProfile();
            if (error != null)
                MessageBox.Show(this, error, "Neues Profil", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, string.Format("Soll das Profil \"{0}\" mit allen Trainingsdaten gelöscht werden?", SelectedItem.Title),
                    "Profil löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                DeleteSelected();
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            Profile profile = SelectedItem;
            // The dialog proposes the profile's own file name, without its folder.
            exportDialog.FileName = Path.GetFileName(profile.FileName);
            if (exportDialog.ShowDialog(this) != DialogResult.OK)
                return;

            try
            {
                profile.Export(exportDialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Profil exportieren", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a failed export, the profile is not reloaded and the list stays as it was.
                return;
            }
            // Export leaves the profile's database closed: the profile is read anew from its file.
            Profile reloaded = profilesManager.Reload(profile);
            // The rows still tag the old Profile object that Reload replaced, so the list is
            // refilled and the new object is selected explicitly.
            FillList();
            SelectedItem = reloaded;
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            if (importDialog.ShowDialog(this) != DialogResult.OK)
                return;

            // The chosen file is copied to the path that Profile.GetFileName builds from its name
            // without extension, and the profile is then opened from that copy.
            string filename = Profile.GetFileName(Path.GetFileNameWithoutExtension(importDialog.FileName), true);
            System.IO.File.Copy(importDialog.FileName, filename);
            Profile profile = new Profile(filename);
            profilesManager.Add(profile);
            FillList();
            SelectedItem = profile;
        }

        private void importLogButton_Click(object sender, EventArgs e)
        {
            if (importLogDialog.ShowDialog(this) == DialogResult.OK)
                ImportLog(importLogDialog.FileName);
        }

        private void profileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected row counts. The field is set directly, not through
            // SelectedItem, so the list's selection is not set again from inside its own event.
            selectedItem = profileList.SelectedItems.Count == 0 ? null : (Profile)profileList.SelectedItems[0].Tag;
            UpdateButtons();
        }

        private void styleBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tool tip follows the chosen style and shows that style's ModeTooltip.
            toolTip.SetToolTip(styleBox, ((ITrainerStyle)styleBox.SelectedItem).ModeTooltip);
        }
    }
}

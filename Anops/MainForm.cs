/*
 * Main window that ties profile selection, license state and first-run setup to the menus and
 * title bar. It listens to ProfilesManager.Instance for profile changes and keeps a single Title
 * listener on the current profile. When a profile is current, it enables the training and analysis
 * menus and loads that profile's sessions on a background worker behind a modal progress form. On
 * first show it walks the user through registration, screen settings and profile choice, in that
 * order. Menu clicks open modal dialogs, each disposed by a using block, and license restrictions
 * decide whether extended analysis is offered.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AltaRix.Generic.Forms;
using AltaRix.Generic.Threads;
using AltaRix.Generic.Threads.Forms;

using Anops.Forms;
using Anops.Forms.Analyser;
using Anops.Forms.Configuration;
using Anops.Forms.ProfileManagement;
using Anops.Storage;
using Anops.Properties;
using Anops.Configuration;
using Anops.Training.Gui;
using Anops.Training;

#endregion

namespace Anops {
	/// <summary>
	/// Main form for Anops 2
	/// </summary>
	internal partial class MainForm : NiceForm {
		/// <summary>
		/// InitializeComponent must run first, because the later calls and the profile handler
		/// write to controls it creates.
		/// </summary>
		public MainForm() {
			InitializeComponent();
			CheckFonts();
			applyLicenseRestrictions();
			
			// The manager's event may be raised off the UI thread, so the handler checks
			// InvokeRequired and marshals with a blocking Invoke before any control is touched.
			ProfilesManager.Instance.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e) {
				                                        	    if (InvokeRequired) {
					                                        	    Invoke(new PropertyChangedDelegate(OnProfilesManagerPropertyChanged), sender, e);
					                                            } else {
					                                            	OnProfilesManagerPropertyChanged(sender, e);
					                                            }
				                                        	};
			// Called once by hand so the caption and menu state match whatever profile is already
			// current; the handler ignores the event arguments, so the empty property name is
			// harmless.
			OnProfilesManagerPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
		}

		/// <summary>
		/// Resource and registration texts store line breaks as "\n"; they are converted to
		/// Environment.NewLine before being shown in the label.
		/// </summary>
		protected void showLicense() {
			if(SystemSettings.Current.Registration.IsValid)
				licLabel.Text = SystemSettings.Current.Registration.Name.Replace("\n", Environment.NewLine);
			else
				licLabel.Text = Resources.DemoWarnung.Replace("\n", Environment.NewLine);
		}

		#region Eventhandling

		/// <summary>
		/// Delegate shape used by Invoke and BeginInvoke to re-dispatch the property-changed
		/// handlers on the UI thread.
		/// </summary>
		private delegate void PropertyChangedDelegate(object sender, PropertyChangedEventArgs e);

		/// <summary>
		/// Detaching from every profile before attaching to the current one means repeated calls
		/// never stack handlers on the same profile.
		/// </summary>
		private void OnProfilesManagerPropertyChanged(object sender, PropertyChangedEventArgs e) {
			foreach (Profile p in ProfilesManager.Instance.Profiles) {
				p.PropertyChanged -= OnProfilePropertyChanged;
			}
			Profile curr = ProfilesManager.Instance.Current;
			string productName = SystemSettings.Current.Registration.ProductName;
			if (curr == null) {
				Text = productName;
				trainingToolStripMenuItem.Enabled = false;
				auswertungToolStripMenuItem.Enabled = false;
			} else {
				// For example, product name "Anops" and title "Anna" give the caption "Anops [
				// Anna ]".
				Text = string.Format("{0} [ {1} ]", productName, curr.Title);

				trainingToolStripMenuItem.Enabled = true;
				auswertungToolStripMenuItem.Enabled = true;
				// Sessions are rebuilt in worker_DoWork while the progress form keeps the window
				// modal; the title listener is attached after this call.
				ModalBackgroundWorker.RunModalAsync(null, this, worker_DoWork, GenericThreadWorkerEvents.Completed, new SimpleProgressForm("Sitzungen werden geladen"));
				curr.PropertyChanged += OnProfilePropertyChanged;
			}
		}

		/// <summary>
		/// Uses BeginInvoke, which does not wait for the UI thread, and only a "Title" change
		/// updates the caption.
		/// </summary>
		private void OnProfilePropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (InvokeRequired) {
				BeginInvoke(new PropertyChangedDelegate(OnProfilePropertyChanged), sender, e);
				return;
			}
			Profile curr = ProfilesManager.Instance.Current;
			string productName = SystemSettings.Current.Registration.ProductName;
			if (e.PropertyName.Equals("Title")) {
				Text = string.Format("{0} [ {1} ]", productName, curr.Title);
			}
		}

		/// <summary>
		/// Runs on the worker thread, so it must not touch controls; the worker is handed to the
		/// current profile's Reconstruct.
		/// </summary>
		private void worker_DoWork(object sender, DoWorkEventArgs e) {
			BackgroundWorker worker = (BackgroundWorker)sender;
			ProfilesManager.Instance.Current.Reconstruct(worker);
		}

		/// <summary>
		/// Startup order: offer registration, refresh the license text, force screen settings if
		/// they are missing or changed, then settle the profile.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e) {
            licenseLabel.Text = licenseLabel.Text.Replace("\n", Environment.NewLine);
            // Alpha 127 makes the layout panel half-transparent white over the form background.
            tableLayoutPanel1.BackColor = Color.FromArgb(127, Color.White);
            
            if (!SystemSettings.Current.Registration.IsValid) {
                if(MessageBox.Show(
                    Resources.KeineRegistrierungsinformationenLang.Replace("\n", Environment.NewLine),
                    Resources.KeineRegistrierungsinformationenKurz.Replace("\n", Environment.NewLine),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question
                ) == DialogResult.Yes) {
                    ShowDialogRegistration();
                }
            }
            showLicense();
			if (!SystemSettings.Current.Screen.IsConfigured) {
				MessageBox.Show(
					Resources.KeineSystemeinstellungenLang.Replace("\n", Environment.NewLine),
					Resources.KeineSystemeinstellungenKurz.Replace("\n", Environment.NewLine),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk
				);
				ShowDialogSystemSettings();
			} else if (SystemSettings.Current.Screen.ConfigurationChanged) {
				// The changed-settings notice reuses the missing-settings caption; only the long
				// text differs.
				MessageBox.Show(
					Resources.GeaenderteSystemeinstellungenLang.Replace("\n", Environment.NewLine),
					Resources.KeineSystemeinstellungenKurz.Replace("\n", Environment.NewLine),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk
				);
				ShowDialogSystemSettings();
			}

			Profile[] profiles = ProfilesManager.Instance.Profiles;
			// With no profiles the manager dialog opens; with exactly one it is selected
			// automatically; with more, the user picks later from the menu.
			if (profiles == null || profiles.Length == 0) {
				MessageBox.Show(
					Resources.KeinProfilLang.Replace("\n", Environment.NewLine),
					Resources.KeinProfilKurz.Replace("\n", Environment.NewLine),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk
				);
				ShowDialogProfileManager();
			} else if (profiles.Length == 1) {
				ProfilesManager.Instance.Select(profiles[0]);
			}
			// Run again because the registration dialog above may have changed the license level.
			applyLicenseRestrictions();
		}
		#endregion
		#region Dialogs
		private void ShowDialogAbout() {
			using (AboutBox dlg = new AboutBox()) {
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// The current profile is preselected; Cancel leaves the selection untouched.
		/// </summary>
		private void ShowDialogProfileManager() {
			using (ProfileManagerForm dlg = new ProfileManagerForm()) {
				dlg.ProfilesManager = ProfilesManager.Instance;
				dlg.SelectedItem = ProfilesManager.Instance.Current;
				if (dlg.ShowDialog() == DialogResult.OK) {
					ProfilesManager.Instance.Select(dlg.SelectedItem);
				}
			}
		}

		/// <summary>
		/// Reached only from the training menu, which is disabled while no profile is current.
		/// </summary>
		private void ShowDialogProfileSettings() {
			using (SettingsForm dlg = new SettingsForm()) {
					dlg.LoadFrom(ProfilesManager.Instance.Current);
					if (dlg.ShowDialog() == DialogResult.OK) {
						dlg.StoreTo(ProfilesManager.Instance.Current);
					}
			}
		}

		/// <summary>
		/// Only a valid registration is saved to disk; an invalid one is stored in memory but not
		/// saved, and the user sees the company contact text.
		/// </summary>
		private void ShowDialogRegistration() {
			using (RegisterForm dlg = new RegisterForm()) {
                dlg.LoadFrom(SystemSettings.Current.Registration);
				if (dlg.ShowDialog() == DialogResult.OK) {
                    dlg.StoreTo(SystemSettings.Current.Registration);
					if (SystemSettings.Current.Registration.IsValid) {
						SystemSettings.Current.Save();
						applyLicenseRestrictions();
						// Mode titles are joined with "," into the success message, for example
						// "A,B" for two styles.
						System.Collections.Generic.List<string> modes = new System.Collections.Generic.List<string>();
						foreach (Training.Styles.ITrainerStyle tm in SystemSettings.Current.Registration.TrainerStyles) {
							modes.Add(tm.ModeTitle);
						}

						MessageBox.Show(
								string.Format(Resources.RegistrierungErfolgLang, string.Join(",", modes.ToArray())).Replace("\n", Environment.NewLine),
                                Resources.RegistrierungErfolgKurz.Replace("\n", Environment.NewLine),
                                MessageBoxButtons.OK, MessageBoxIcon.Information
						);
					} else {
						MessageBox.Show(
                            Resources.UngueltigeRegistrierungsinformationenLang.Replace("\n", Environment.NewLine) + Environment.NewLine + Resources.Firmendaten,
							SystemSettings.Current.Registration.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand
						);
					}
				}
			}
			// Runs on every path, including Cancel, so the label always matches the registration
			// state.
			showLicense();
		}

		private void ShowDialogSimpleAnalysis() {
			// Any exception in the check, such as from a missing current profile, is caught just
			// like the zero-sessions case and leads to the same "no results" message.
			try {
				if (ProfilesManager.Instance.Current.Sessions.Length == 0)
					throw new Exception();
			} catch {
				MessageBox.Show(
					"Es liegen noch keine Übungsergebnisse vor.",
					"Keine Übungsergebnisse",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand
				);
				return;
			}
			using (SimpleAnalyserForm dlg = new SimpleAnalyserForm()) {
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Screen settings are written and saved only when the dialog returns OK.
		/// </summary>
		private void ShowDialogSystemSettings() {
			using (ScreenForm dlg = new ScreenForm()) {
				dlg.LoadFrom(SystemSettings.Current.Screen);
				if (dlg.ShowDialog() == DialogResult.OK) {
					dlg.SaveTo(SystemSettings.Current.Screen);
					SystemSettings.Current.Save();
				}
			}
		}

		private void ShowDialogTraining() {
			using (TrainerForm dlg = new TrainerForm()) {
				// Only TrainingException is caught and reported; any other exception leaves this
				// method.
				try {
					dlg.ShowDialog();
				} catch (TrainingException ex) {
					MessageBox.Show(
						"Das Training wurde auf Grund eines Fehlers abgebrochen:" + Environment.NewLine
						+ ex.Message + Environment.NewLine
						+ "Bitte wenden Sie sich an Ihren therapeutischen Betreuer",
						"Trainingsfehler",
						MessageBoxButtons.OK, MessageBoxIcon.Hand
					);
				}
			}
		}
		#endregion

		#region MenuItems

		/// <summary>
		/// Extended analysis is hidden and disabled unless the license is professional, and the
		/// license label shows the matching edition text.
		/// </summary>
		private void applyLicenseRestrictions() {
			erweiterteAuswertungToolStripMenuItem.Enabled = SystemSettings.Current.Registration.IsProfessional;
			erweiterteAuswertungToolStripMenuItem.Visible = SystemSettings.Current.Registration.IsProfessional;
			licenseLabel.Text = SystemSettings.Current.Registration.IsProfessional
			                    	? Resources.LizenzProfessional
			                    	: Resources.LizenzPersonal;
		}

		private void einstellungenToolStripMenuItem_Click(object sender, EventArgs e) {
			ShowDialogSystemSettings();
		}

		private void einstellungenToolStripMenuItem1_Click(object sender, EventArgs e) {
			ShowDialogProfileSettings();
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e) {
			ShowDialogProfileManager();
		}

		private void trainierenToolStripMenuItem_Click(object sender, EventArgs e) {
			ShowDialogTraining();
		}


		private void beendenToolStripMenuItem_Click(object sender, EventArgs e) {
			Close();
		}

		private void auswertungToolStripMenuItem1_Click(object sender, System.EventArgs e) {
			ShowDialogSimpleAnalysis();
		}

		private void erweiterteAuswertungToolStripMenuItem_Click(object sender, System.EventArgs e) {
			// Checked again here, since the menu item's state is set elsewhere and may lag behind
			// the registration.
			if(!SystemSettings.Current.Registration.IsProfessional)   return;

			// Same session check as the simple analysis: any failure, or zero sessions, shows the
			// message and returns.
			try {
				if (ProfilesManager.Instance.Current.Sessions.Length == 0)
					throw new Exception();
			} catch {
				MessageBox.Show(
					"Es liegen noch keine Übungsergebnisse vor.",
					"Keine Übungsergebnisse",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand
				);

				return;
			}
			using (ExtendedAnalyserForm dlg = new ExtendedAnalyserForm()) {
				dlg.ShowDialog();
			}
		}

		private void registrierungToolStripMenuItem_Click(object sender, EventArgs e) {
			ShowDialogRegistration();
		}

		private void überToolStripMenuItem_Click(object sender, EventArgs e) {
			this.ShowDialogAbout();
		}
		#endregion
	}
}

/*
 * Runs a borderless training session that fills the configured screen and hosts a TrainerPanel.
 * Load places and sizes the form. Shown creates the point queue and warns if the form's area does
 * not match the screen. Recognized and missed points go into the queue, and its PointAvailable
 * event stores them in the current profile's trainer data. Attraction events are logged to the
 * profile, and losing attraction also clears the queue. Closing commits the trainer data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Storage;
using AltaRix.Generic.Forms;
using System.Media;

namespace Anops.Training.Gui {
    partial class TrainerForm : NiceForm {
        /// <summary>
        /// Created only in TrainerForm_Shown; the panel handlers that use it assume Shown has
        /// already run.
        /// </summary>
        private TrainingpointQueue pointQueue;

        public TrainerForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Hide and Show calls on Cursor are counted, so this pairing with Deactivate keeps the
        /// cursor visible outside the form.
        /// </summary>
        void TrainerForm_Activated(object sender, EventArgs e) {
            trainerPanel1.Focus();
            Cursor.Hide();
        }


        void TrainerForm_Deactivate( object sender, EventArgs e ) {
            this.trainerPanel1.Running = false;
            Cursor.Show();
        }

        private void TrainerForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Runs on every close path: Escape, the panel's Close event, or closing from outside.
            ProfilesManager.Instance.Current.Trainer.Commit();
        }

        private void TrainerForm_KeyDown(object sender, KeyEventArgs e) {
            // Escape closes only while training is stopped, and losing focus also stops it. The
            // handled key does not reach the panel, which would take it as "go on".
            if( e.KeyCode.Equals( Keys.Escape ) && !this.trainerPanel1.Running ) {
                this.Close();
                e.Handled = true;
            }
        }

        private void TrainerForm_Shown(object sender, EventArgs e) {
            pointQueue = new TrainingpointQueue();
            pointQueue.PointAvailable += new TrainingpointQueue.PointAvailableHandler( pointQueue_PointAvailable );

            // Example: a screen area of 1920x1080 = 2,073,600 gives a 5% tolerance of 103,680. A
            // form of 1920x1040 (diff 76,800) passes, and 1900x1000 (diff 173,600) warns. Any form
            // larger than the screen area warns, even within 5%.
            int currentSize = 0, targetSize = 0, sizeDifference = 0;
            currentSize = this.Size.Width * this.Size.Height;
            targetSize = SystemSettings.Current.Screen.Area;
            sizeDifference = Math.Abs( currentSize - targetSize );
            if( currentSize > targetSize || sizeDifference > targetSize*0.05 ) {
                Console.WriteLine( "Vollbild-Trigger: Form-Size: {0}x{1}, Form-Area: {2}, Screen-Size: {3}x{4}, Screen-Area: {5}",
                    this.Size.Width, this.Size.Height, currentSize, SystemSettings.Current.Screen.Resolution.Width, SystemSettings.Current.Screen.Resolution.Height, SystemSettings.Current.Screen.Area );
                MessageBox.Show( "Warnung: Das Vollbild konnte nicht vollständig hergestellt werden. Bitte schauen Sie im Handbuch nach.", "Vollbildmodus fehlerhaft", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }

        void pointQueue_PointAvailable( object sender, TrainingpointQueue.PointAvailableArgs e ) {
            ProfilesManager.Instance.Current.Trainer.Insert( e.Point );
        }

        void trainerPanel1_AttractionConfirmed( object sender, EventArgs e ) {
            ProfilesManager.Instance.Current.Events.InsertAttractionConfirmed();
        }

        void trainerPanel1_AttractionMissed( object sender, EventArgs e ) {
            SystemSounds.Beep.Play();
            ProfilesManager.Instance.Current.Events.InsertAttractionMissed();   
        }

        private void trainerPanel1_Close_1( object sender, EventArgs e ) {
            this.Close();
        }

        /// <summary>
        /// Sets the queue's Discard to 1 once attraction returns; its effect lies inside
        /// TrainingpointQueue.
        /// </summary>
        void trainerPanel1_GotAttraction( object sender, EventArgs e ) {
            pointQueue.Discard = 1;
            ProfilesManager.Instance.Current.Events.InsertAttractionRestored();   
        }

        void trainerPanel1_LostAttraction( object sender, EventArgs e ) {
            SystemSounds.Beep.Play();
            ProfilesManager.Instance.Current.Events.InsertAttractionLost();
            // Points still pending when attraction is lost are cleared and never reach
            // PointAvailable.
            pointQueue.Discard = -1;
            pointQueue.Clear();
        }

        void trainerPanel1_TrainingpointMissed( object sender, TrainingPointEventArgs e ) {
            pointQueue.Enqueue( e.TrainingPoint );
        }

        /// <summary>
        /// Recognized and missed points share one queue and are stored the same way.
        /// </summary>
        void trainerPanel1_TrainingpointRecognized( object sender, TrainingPointEventArgs e ) {
            pointQueue.Enqueue( e.TrainingPoint );   
        }

        private void TrainerForm_Load(object sender, EventArgs e)
        {
            // Manual start position and Normal state are needed for Location and Size to take
            // effect. Shown later checks the resulting size against the screen area.
            this.StartPosition = FormStartPosition.Manual;
            this.WindowState = FormWindowState.Normal;
            Location = SystemSettings.Current.Screen.Location;
            Size = SystemSettings.Current.Screen.Resolution;
        }

    }

}

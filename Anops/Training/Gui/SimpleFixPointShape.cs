/*
 * Draws the fix point and runs a reaction test on it: after a random wait the dot turns into a
 * rectangle, and the user then has ReactionTimeout milliseconds to give the profile's FixPoint
 * input. checkAttractionTimer times the wait and reactionTimer the answer window; starting one
 * stops the other, and input is acted on only while the shape is visible and the answer window is
 * open. Hits and misses drive HasAttraction, which decides which of the four attraction events is
 * raised. While the linked training point shape is visible both timers are locked, so their ticks
 * wait until it hides.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Anops.Storage;
using Anops.Configuration;
using AltaRix.Generic.Algorithmns;

namespace Anops.Training.Gui
{
    internal class SimpleFixPointShape : AnimatedShape, IFixPointShape
    {
        private TrainingPointShape trainingPointShape;

        private readonly LockableTimer checkAttractionTimer = new LockableTimer();
        private readonly LockableTimer reactionTimer = new LockableTimer();
        /// <summary>
        /// Starts true, so the first miss raises AttractionLost rather than AttractionMissed.
        /// </summary>
        private bool hasAttraction = true;

        public SimpleFixPointShape() : base()
        {
            this.reactionTimer.Enabled = false;
            this.reactionTimer.Tick += new EventHandler(reactionTimer_Tick);

            this.checkAttractionTimer.Enabled = false;
            this.checkAttractionTimer.Tick += new EventHandler(checkAttractionTimer_Tick);

            // Sets a 2000 ms answer window and starts hidden, so no timer runs until the shape is
            // shown.
            this.ReactionTimeout = 2000;
            this.AnimationInterval = 150;
            this.AnimationSteps = 10;
            this.BrightnessDelta = 10;
            this.MinSize = new Size(10, 10);
            this.Shape = AnimationDrawingShape.Dot;
            this.Animated = true;

            this.Visible = false;
        }

        public static string Title
        {
            get { return "Einfacher Punkt"; }
        }

        public bool HasAttraction
        {
            get { return hasAttraction; }
            set { hasAttraction = value; }
        }

        public int ReactionTimeout
        {
            get { return this.reactionTimer.Interval; }
            set { this.reactionTimer.Interval = value; }
        }

        public event EventHandler AttractionConfirmed;
        public event EventHandler AttractionLost;
        public event EventHandler AttractionMissed;
        public event EventHandler AttractionRestored;

        public TrainingPointShape TrainingPoint
        {
            get { return this.trainingPointShape; }
            set
            {
                // Moves the VisibleChanged subscription from the old shape to the new one, so only
                // one shape locks the timers.
                if (object.ReferenceEquals(this.TrainingPoint, value))
                    return;

                if (this.trainingPointShape != null)
                {
                    this.trainingPointShape.VisibleChanged -= new EventHandler(trainingPointShape_VisibleChanged);
                }

                this.trainingPointShape = value;
                this.trainingPointShape.VisibleChanged += new EventHandler(trainingPointShape_VisibleChanged);
            }
        }

        #region Sendfunktionen
        /// <summary>
        /// These let another control forward its input to the matching handlers below.
        /// </summary>
        public void SendKeyDown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        public void SendKeyPress(KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        public void SendMouseClick(MouseEventArgs e)
        {
            OnMouseClick(e);
        }
        #endregion

        public override string ToString()
        {
            return Title;
        }

        #region Events
        /// <summary>
        /// A hit shows the dot again and schedules the next test; the first hit after a loss raises
        /// AttractionRestored instead of AttractionConfirmed.
        /// </summary>
        protected virtual void OnAttractionConfirmed()
        {
            Shape = AnimationDrawingShape.Dot;
            RestartCheckAttractionTimer();

            if (!HasAttraction)
            {
                OnAttractionRestored();
                return;
            }

            this.fireEvent(AttractionConfirmed);
        }

        protected virtual void OnAttractionLost()
        {
            HasAttraction = false;

            this.fireEvent(AttractionLost, EventArgs.Empty);
        }

        /// <summary>
        /// A miss waits RandomNumbers.Next(1000, 5000) milliseconds before the next test; the first
        /// miss while having attraction raises AttractionLost, later misses raise AttractionMissed.
        /// </summary>
        protected virtual void OnAttractionMissed()
        {
            Shape = AnimationDrawingShape.Dot;
            RestartCheckAttractionTimer(RandomNumbers.Next(1000, 5000));

            if (HasAttraction)
            {
                OnAttractionLost();
                return;
            }

            this.fireEvent(AttractionMissed);
        }

        protected virtual void OnAttractionRestored()
        {
            HasAttraction = true;
            this.fireEvent(AttractionRestored);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (!Visible)
                return;
            // reactionTimer is enabled only between the switch to the rectangle and a hit or miss,
            // so input during the wait is ignored.
            if (!this.reactionTimer.Enabled)
                return;

            if (ProfilesManager.Instance.Current.Settings.Keymapping.FixPoint.Matches(e))
            {
                OnAttractionConfirmed();
                // Marks the key as handled, which the MouseEventArgs in OnMouseClick cannot do.
                e.Handled = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (!Visible)
                return;
            if (!this.reactionTimer.Enabled)
                return;

            if (ProfilesManager.Instance.Current.Settings.Keymapping.FixPoint.Matches(e))
            {
                OnAttractionConfirmed();
                e.Handled = true;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (!Visible)
                return;
            if (!this.reactionTimer.Enabled)
                return;

            if (ProfilesManager.Instance.Current.Settings.Keymapping.FixPoint.Matches(e))
            {
                OnAttractionConfirmed();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible)
            {
                // Each time the shape is shown it reloads size, position and color from the
                // current profile and settings, then starts the wait; hiding stops both timers.
                Size = SystemSettings.Current.Screen.ConvertToAbsoluteSize(ProfilesManager.Instance.Current.Settings.FixPoint.Size);
                CenteredLocation = SystemSettings.Current.Screen.ConvertRelativeToPoint(ProfilesManager.Instance.Current.Settings.FixPoint.RelativePosition);
                BaseColor = FixPointConfig.Color;
                RestartCheckAttractionTimer();
                return;
            }

            this.reactionTimer.Stop();
            this.checkAttractionTimer.Stop();
        }
        #endregion

        private void RestartCheckAttractionTimer()
        {
            // Timeout is in seconds, and the wait is drawn between half and one and a half times
            // it: a Timeout of 4 gives RandomNumbers.Next(2000, 6000).
            int intervalBase = ProfilesManager.Instance.Current.Settings.FixPoint.Timeout * 1000;

            RestartCheckAttractionTimer(RandomNumbers.Next(intervalBase / 2, (int)(intervalBase * 1.5)));
        }

        private void RestartCheckAttractionTimer(int interval)
        {
            // Stopping reactionTimer first keeps the two phases from overlapping.
            reactionTimer.Stop();
            checkAttractionTimer.Interval = interval;
            checkAttractionTimer.Start();
        }

        private void RestartReactionTimer()
        {
            Shape = AnimationDrawingShape.Rectangle;
            reactionTimer.Start();
        }

        /// <summary>
        /// Ends the wait: the shape becomes a rectangle and the answer window opens.
        /// </summary>
        private void checkAttractionTimer_Tick(object sender, EventArgs e)
        {
            checkAttractionTimer.Stop();
            this.RestartReactionTimer();
        }

        /// <summary>
        /// No input arrived in time, so the answer window closes and counts as a miss.
        /// </summary>
        private void reactionTimer_Tick(object sender, EventArgs e)
        {
            this.reactionTimer.Stop();
            this.OnAttractionMissed();
        }

        private void trainingPointShape_VisibleChanged(object sender, System.EventArgs e)
        {
            // Locking while the training point is visible defers any tick until it hides again,
            // when each timer raises at most one held tick.
            this.reactionTimer.Locked = TrainingPoint.Visible;
            this.checkAttractionTimer.Locked = TrainingPoint.Visible;
        }

        private void fireEvent(EventHandler handler)
        {
            fireEvent(handler, EventArgs.Empty);
        }

        private void fireEvent(EventHandler handler, EventArgs args)
        {
            if (handler != null)
                handler(this, args);
        }

        #region IFixPointShape Members

        /// <summary>
        /// Explicit interface members map to the control's own Visible, Size and Location.
        /// </summary>
        bool IFixPointShape.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }

        Size IFixPointShape.Size
        {
            get
            {
                return Size;
            }
        }

        Point IFixPointShape.Location
        {
            get
            {
                return Location;
            }
        }
        
        #endregion
    }
}

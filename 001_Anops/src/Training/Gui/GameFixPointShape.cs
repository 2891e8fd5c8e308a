using System;
using System.Windows.Forms;
using System.Drawing;
using Anops.Storage;
using Anops.Configuration;
using AltaRix.Generic.Algorithmns;

namespace Anops.Training.Gui
{
    /// <summary>
    /// The fix point game steered with the cursor keys: to check attention the point turns into an
    /// arrow pointing left or right at random, and only the arrow key of that direction confirms.
    /// Otherwise it works as SimpleFixPointShape does.
    /// </summary>
    internal class GameFixPointShape : AnimatedShape, IFixPointShape
    {
        private static readonly GeometricShape LeftArrow = new Arrow(true);
        private static readonly GeometricShape RightArrow = new Arrow(false);

        private TrainingPointShape trainingPointShape;

        private readonly LockableTimer checkAttractionTimer = new LockableTimer();
        private readonly LockableTimer reactionTimer = new LockableTimer();
        private bool hasAttraction = true;
        private Keys direction;

        /// <summary>
        /// Starts hidden; timers only run after it becomes visible.
        /// </summary>
        public GameFixPointShape() : base()
        {
            this.reactionTimer.Enabled = false;
            this.reactionTimer.Tick += new EventHandler(reactionTimer_Tick);

            this.checkAttractionTimer.Enabled = false;
            this.checkAttractionTimer.Tick += new EventHandler(checkAttractionTimer_Tick);

            this.reactionTimer.Interval = 2000;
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
            get { return "Spiel mit Pfeiltasten"; }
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
        /// A confirm after a lost attraction only restores it, without raising AttractionConfirmed.
        /// </summary>
        protected virtual void OnAttractionConfirmed()
        {
            Shape = AnimationDrawingShape.Dot;
            RestartCheckAttractionTimer();

            if (!hasAttraction)
            {
                OnAttractionRestored();
                return;
            }

            this.fireEvent(AttractionConfirmed);
        }

        protected virtual void OnAttractionLost()
        {
            hasAttraction = false;

            this.fireEvent(AttractionLost);
        }

        /// <summary>
        /// After a miss the next check comes after 1 to 5 seconds; the first miss marks attraction
        /// lost, later misses raise AttractionMissed.
        /// </summary>
        protected virtual void OnAttractionMissed()
        {
            Shape = AnimationDrawingShape.Dot;
            RestartCheckAttractionTimer(RandomNumbers.Next(1000, 5000));

            if (hasAttraction)
            {
                OnAttractionLost();
                return;
            }

            this.fireEvent(AttractionMissed);
        }

        protected virtual void OnAttractionRestored()
        {
            hasAttraction = true;
            this.fireEvent(AttractionRestored);
        }

        /// <summary>
        /// Only the arrow key the shown arrow points to confirms, and only while it is shown; the
        /// other arrow key does nothing.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (!Visible)
                return;
            if (!this.reactionTimer.Enabled)
                return;

            if (e.KeyData == this.direction)
            {
                OnAttractionConfirmed();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Size, position and colour are read from the current profile each time the shape is
        /// shown; hiding stops both timers.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible)
            {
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

        protected override GeometricShape getCurrentCustomGeometricShape()
        {
            return this.direction == Keys.Left ? LeftArrow : RightArrow;
        }

        /// <summary>
        /// Interval is randomised between half and one and a half times the configured timeout in
        /// seconds.
        /// </summary>
        private void RestartCheckAttractionTimer()
        {
            int intervalBase = ProfilesManager.Instance.Current.Settings.FixPoint.Timeout * 1000;

            RestartCheckAttractionTimer(RandomNumbers.Next(intervalBase / 2, (int)(intervalBase * 1.5)));
        }

        private void RestartCheckAttractionTimer(int interval)
        {
            reactionTimer.Stop();
            checkAttractionTimer.Interval = interval;
            checkAttractionTimer.Start();
        }

        /// <summary>
        /// Opens the reaction window with an arrow pointing to a randomly chosen side.
        /// </summary>
        private void RestartReactionTimer()
        {
            this.direction = RandomNumbers.Chance50Percent() ? Keys.Left : Keys.Right;
            Shape = AnimationDrawingShape.Custom;
            reactionTimer.Start();
        }

        private void checkAttractionTimer_Tick(object sender, EventArgs e)
        {
            checkAttractionTimer.Stop();
            this.RestartReactionTimer();
        }

        private void reactionTimer_Tick(object sender, EventArgs e)
        {
            this.reactionTimer.Stop();
            this.OnAttractionMissed();
        }

        /// <summary>
        /// While the training point is visible both timers are held; ticks during that time fire
        /// once it hides.
        /// </summary>
        private void trainingPointShape_VisibleChanged(object sender, System.EventArgs e)
        {
            this.reactionTimer.Locked = TrainingPoint.Visible;
            this.checkAttractionTimer.Locked = TrainingPoint.Visible;
        }

        private void fireEvent(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// A filled triangle with its tip at the left or right edge.
        /// </summary>
        private sealed class Arrow : GeometricShape
        {
            private readonly bool left;

            public Arrow(bool left) : base(left ? "Pfeil nach links" : "Pfeil nach rechts")
            {
                this.left = left;
            }

            public override void draw(Graphics g, Pen pen, Brush brush, Rectangle bounds)
            {
                int tip = left ? bounds.Left : bounds.Right;
                int back = left ? bounds.Right : bounds.Left;
                g.FillPolygon(brush, new Point[] {
                    new Point(tip, bounds.Top + bounds.Height / 2),
                    new Point(back, bounds.Top),
                    new Point(back, bounds.Bottom) });
            }
        }

        #region IFixPointShape Members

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

/*
 * Draws the fix point as an animated shape and runs repeated attention checks on it. While the
 * shape is visible, a timer waits a random time, then switches to the check colour and gives the
 * user ReactionTimeout milliseconds to press the mapped fix-point key or click. A response
 * restarts the wait and fires either confirmed or restored. A timeout fires lost on the first miss
 * and missed afterwards, then waits again. A separate timer rotates the drawn shape among the
 * selected ones, and both check timers are locked while the training point is visible.
 */
namespace Anops.Training.Gui.FixPointShapes {
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Timers;

	using Anops.Storage;
	using AltaRix.Generic.Algorithmns;


	internal class ColorChangeFixPointShape : AnimatedShape, IFixPointShape {
		public event EventHandler AttractionConfirmed;
		public event EventHandler AttractionLost;
		public event EventHandler AttractionMissed;
		public event EventHandler AttractionRestored;

		public static string Title { get { return "Farbwechsel Erkennung"; } }

		public bool HasAttraction { get { return hasAttraction; } set { hasAttraction = value; } }
		public int ReactionTimeout { get { return reactionTimer.Interval; } set { reactionTimer.Interval = value; } }
		public TrainingPointShape TrainingPoint { get { return trainingPointShape; } set {
			// Moves the VisibleChanged subscription from the old training point to the new one, so
			// only one handler stays attached; assigning the same shape again changes nothing.
			if(this.TrainingPoint == value) return;

			if(trainingPointShape != null)
				trainingPointShape.VisibleChanged -= trainingPointShape_VisibleChanged;

			trainingPointShape = value;
			trainingPointShape.VisibleChanged += trainingPointShape_VisibleChanged;
		} }
		public ColorChangeFixPointShapeSettings Settings { get { return settings; } set {} }

		public void SendKeyDown(KeyEventArgs e) {
			this.OnKeyDown(e);
		}

		public void SendKeyPress(KeyPressEventArgs e) {
			this.OnKeyPress(e);
		}

		public void SendMouseClick(MouseEventArgs e) {
			this.OnMouseClick(e);
		}

		public override string ToString() {
			return Title;
		}

		readonly Size MIN_SIZE;
		readonly LockableTimer checkAttractionTimer, reactionTimer;
		readonly System.Timers.Timer changeShapeTimer;
		int currentShapeIndex;
		readonly Random random;
		bool hasAttraction;
		TrainingPointShape trainingPointShape;
		ColorChangeFixPointShapeSettings settings;

		/// <summary>
		/// Selects the colour in getAnimationColor: the check colour while waiting for a reaction,
		/// and the animator's step colour otherwise.
		/// </summary>
		ColorChangeFixPointShape.FixPointState fixPointState = FixPointState.DefaultAnimation;

		public ColorChangeFixPointShape() {
			MIN_SIZE = new System.Drawing.Size(10, 10);
			checkAttractionTimer = new LockableTimer();
			reactionTimer = new LockableTimer();
			changeShapeTimer = new System.Timers.Timer();
			// Seeded from a new GUID's hash, so instances created close together do not share a
			// sequence.
			random = new Random(Guid.NewGuid().GetHashCode());
			hasAttraction = true;
			settings = ProfilesManager.Instance.Current.Settings.FixPoint.GetSettingsForFixPointShape(typeof(ColorChangeFixPointShape));

			reactionTimer.Enabled = false;
			reactionTimer.Tick += reactionTimer_Tick;
			checkAttractionTimer.Enabled = false;
			checkAttractionTimer.Tick += checkAttractionTimer_Tick;

			changeShapeTimer.Enabled = false;
			// Seconds from the profile settings become the first millisecond interval; later
			// intervals are redrawn in changeShapeTimerElapsed.
			changeShapeTimer.Interval = settings.ChangeShapeIntervalSeconds * 1000;
			changeShapeTimer.Elapsed += changeShapeTimerElapsed;

			ReactionTimeout = 2000;

			AnimationSteps = 100;
			// 100 steps of 35 ms make one 3.5 s animation cycle.
			AnimationInterval = 3500 / AnimationSteps;

			BrightnessDelta = 10;

			Shape = AnimationDrawingShape.Custom;

			Animated = true;

			this.Visible = false;

			this.MinSize = this.MIN_SIZE;

			// make sure min size is always smaller than size
			this.SizeChanged += (sender, args) => {
				// MinSize shrinks with the control; a 6x20 size gives a 6x10 minimum.
				MinSize = new Size(Math.Min(MIN_SIZE.Width, Size.Width), Math.Min(MIN_SIZE.Height, Size.Height));
			};
		}

		protected override Color getAnimationColor(int step) {
			Color c;

			if(this.fixPointState == FixPointState.CheckingAttentionState) {
				c = settings.ColorAnimator.getCheckAttractionColor();
			} else {
				c = settings.ColorAnimator.getColor(step, this.AnimationSteps);
			}
			return c;
		}

		protected virtual void OnAttractionConfirmed() {
			this.fixPointState = FixPointState.DefaultAnimation;

			// Restarting stops the reaction timer, which ends the current check.
			RestartCheckAttractionTimer();

			// A response after a lost attraction counts as a restoration rather than a
			// confirmation.
			if(!HasAttraction) {
				OnAttractionRestored();
				return;
			}

			fireEvent(AttractionConfirmed);
		}

		protected virtual void OnAttractionLost() {
			HasAttraction = false;

			fireEvent(AttractionLost, EventArgs.Empty);
		}

		protected virtual void OnAttractionMissed() {
			this.fixPointState = FixPointState.DefaultAnimation;

			// After a miss, the next check waits a random interval drawn with bounds 1000 and 5000
			// ms instead of one based on the profile timeout.
			RestartCheckAttractionTimer(AltaRix.Generic.Algorithmns.RandomNumbers.Next(1000, 5000));

			// Only the first miss in a row fires AttractionLost; later misses fire
			// AttractionMissed until a response restores attraction.
			if(HasAttraction) {
				OnAttractionLost();
				return;
			}

			fireEvent(AttractionMissed);
		}

		protected virtual void OnAttractionRestored() {
			HasAttraction = true;

			fireEvent(AttractionRestored);
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);

			// Input counts only while the shape is visible and a check is waiting for a reaction.
			if(!this.Visible || !reactionTimer.Enabled)
				return;

			if(Storage.ProfilesManager.Instance.Current.Settings.Keymapping.FixPoint.Matches(e)) {
				OnAttractionConfirmed();
				e.Handled = true;
			}
		}
		protected override void OnKeyPress(KeyPressEventArgs e) {
			base.OnKeyPress(e);

			if(!this.Visible || !reactionTimer.Enabled)
				return;

			if(Storage.ProfilesManager.Instance.Current.Settings.Keymapping.FixPoint.Matches(e)) {
				OnAttractionConfirmed();
				e.Handled = true;
			}
		}
		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);

			if(!this.Visible || !reactionTimer.Enabled)
				return;

			if(Storage.ProfilesManager.Instance.Current.Settings.Keymapping.FixPoint.Matches(e)) {
				OnAttractionConfirmed();
			}
		}
		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);

			// Becoming visible re-reads size, position and colour from the settings and starts the
			// check and shape timers; hiding stops all three timers.
			if(this.Visible) {
				float size = Storage.ProfilesManager.Instance.Current.Settings.FixPoint.Size;
				Point pos = Storage.ProfilesManager.Instance.Current.Settings.FixPoint.RelativePosition;

				this.Size = Configuration.SystemSettings.Current.Screen.ConvertToAbsoluteSize(size);
				this.CenteredLocation = Configuration.SystemSettings.Current.Screen.ConvertRelativeToPoint(pos);
				this.BaseColor = Configuration.FixPointConfig.Color;

				RestartCheckAttractionTimer();

				changeShapeTimer.Start();
			} else {
				reactionTimer.Stop();
				checkAttractionTimer.Stop();

				changeShapeTimer.Stop();
			}
		}

		private void RestartCheckAttractionTimer() {
			int interval = Storage.ProfilesManager.Instance.Current.Settings.FixPoint.Timeout * 1000;

			// Waits between half and one and a half times the profile timeout; a timeout of 4 s
			// gives bounds of 2000 and 6000 ms.
			RestartCheckAttractionTimer(AltaRix.Generic.Algorithmns.RandomNumbers.Next(interval / 2, (int)(interval * 1.5)));
		}

		private void RestartCheckAttractionTimer(int interval) {
			reactionTimer.Stop();

			checkAttractionTimer.Interval = interval;
			checkAttractionTimer.Start();
		}

		private void CheckAttractionStart() {
			this.fixPointState = FixPointState.CheckingAttentionState;
			reactionTimer.Start();
		}

		/// <summary>
		/// Each wait is one-shot: the timer stops and the check begins.
		/// </summary>
		private void checkAttractionTimer_Tick(object sender, EventArgs e) {
			checkAttractionTimer.Stop();

			CheckAttractionStart();
		}

		private void reactionTimer_Tick(object sender, EventArgs e) {
			reactionTimer.Stop();

			OnAttractionMissed();
		}

		private void changeShapeTimerElapsed(object sender, EventArgs e) {
			this.currentShapeIndex = calculateNextShape();

			double nextInterval = settings.ChangeShapeIntervalSeconds * 1000; // convert to milliseconds
			// Scales the interval by a factor from 0.80 to 1.20 in steps of 0.01; 5 s gives 4000
			// to 6000 ms.
			nextInterval *= 0.8 + (random.Next(41) / 100.0); //+/- 20%
			changeShapeTimer.Interval = (int)nextInterval;

			changeShapeTimer.Start();

		}

		protected override GeometricShape getCurrentCustomGeometricShape() {
			return settings.SelectedShapes[this.currentShapeIndex];
		}

		/// <summary>
		/// With randomizing on, it redraws until the index differs, unless only one shape is
		/// selected. Otherwise it steps forward and wraps, so index 2 of 3 goes to 0.
		/// </summary>
		private int calculateNextShape() {
			int nextIndex = this.currentShapeIndex;

			if(settings.RandomizeShapes) {
				while(settings.SelectedShapes.Count > 1 && nextIndex == this.currentShapeIndex) {
					nextIndex = random.Next(settings.SelectedShapes.Count);
				}
			} else {
				nextIndex++;
				nextIndex %= settings.SelectedShapes.Count;
			}

			return nextIndex;
		}

		private void trainingPointShape_VisibleChanged(object sender, EventArgs e) {
			// Both check timers stay locked for as long as the training point is shown.
			reactionTimer.Locked = this.TrainingPoint.Visible;
			checkAttractionTimer.Locked = this.TrainingPoint.Visible;
		}

		private void fireEvent(EventHandler handler) {
			fireEvent(handler, EventArgs.Empty);
		}
		private void fireEvent(EventHandler handler, EventArgs args) {
			if(handler != null) 
				handler(this, args);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			// 
			// ColorChangeFixPointShape
			// 
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CenteredLocation = new System.Drawing.Point(90, 90);
			this.Name = "ColorChangeFixPointShape";
			this.ResumeLayout(false);
		}
		#endregion

		#region IFixPointShape-Members
		
		bool IFixPointShape.Visible { get { return this.Visible; } set { this.Visible = value; } }
		Size IFixPointShape.Size { get { return this.Size; } }
		Point IFixPointShape.Location { get { return this.Location; } }
		#endregion

		private enum FixPointState { 
			DefaultAnimation,
			CheckingAttentionState
		}
	}
}

/*
 * Runs one training session inside a panel that holds a start text, a pause text, a training-point
 * shape and a fix-point shape created from the current profile on the first start. The session
 * state is not stored but read from which of these are visible. Running switches between them and
 * starts or stops the session timeout. While running, key presses and clicks go to both shapes,
 * whose events are re-raised from this panel. The fix-point events also drive a counter that makes
 * OnPaintBackground draw a reminder after three misses in a row; on timeout a warning is shown,
 * the session paused and Close raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Storage;
using AltaRix.Generic;
using AltaRix.Generic.Algorithmns;
using AltaRix.Generic.Components;
using Timer = System.Windows.Forms.Timer;

namespace Anops.Training.Gui
{
	internal class TrainerPanel : UserControl
	{
		enum State { Stopped, Paused, Running }

		#region member
		public event EventHandler AttractionConfirmed;
		public event EventHandler AttractionLost;
		public event EventHandler AttractionMissed;
		public event EventHandler AttractionRestored;
		public event EventHandler Close;
		public event EventHandler<TrainingPointEventArgs> TrainingpointMissed;
		public event EventHandler<TrainingPointEventArgs> TrainingpointRecognized;

		/// <summary>
		/// Number of consecutive lost or missed attractions at which the reminder is drawn; any
		/// confirmation or restore resets the count.
		/// </summary>
		private const int MISSED_FIXPOINTS_BEFORE_HINT = 3;
		private const string FIXPOINT_HINT_MSG = "Bitte vergessen Sie nicht, den Fixationspunkt zu bestätigen!";
		private readonly Color FIXPOINT_HINT_COLOR = Color.Red;
		private static readonly Random random = new Random();

		private readonly Font demoFont = new Font(FontFamily.GenericSansSerif, 40, FontStyle.Bold);
		private readonly Font fixpointHintFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Regular);
		private readonly Label pauseLabel = new Label();
		private readonly Label fixpointMissedLabel = new Label();
		private readonly Label startLabel = new Label();

		private readonly Point demoLocation;
		private readonly Timer sessionTimeoutTimer;
		private readonly TrainingPointShape trainingPointShape = new TrainingPointShape();
		private IFixPointShape fixPointShape;
		private int attractionMissedCounter;

		#endregion

		#region construction

		public TrainerPanel()
		{
			InitializeComponent();
			sessionTimeoutTimer = new Timer();
			sessionTimeoutTimer.Tick += new EventHandler(sessionTimeoutTimer_Tick);
			sessionTimeoutTimer.Stop();
			// Chosen once per panel, so the demo watermark stays in the same place across
			// repaints.
			demoLocation = new Point(RandomNumbers.Next(50, 400), RandomNumbers.Next(50, 400));

			// Any exception while reading the profile for this text leaves a placeholder text
			// instead.
			try
			{
				startLabel.Text =
					"Tastaturbelegung während des Übens:" + Environment.NewLine +
					"=============================================" + Environment.NewLine + Environment.NewLine +
					"Start des Trainings:                               beliebige Taste." + Environment.NewLine + Environment.NewLine +
					(ProfilesManager.Instance.Current.Settings.FixPoint.Shape.Equals(GameFixPointShape.Title) ?
					"Fixationspunkt-Kontrolle:             Cursortasten." : "Fixationspunkt-Änderung gesehen:      <" + Storage.ProfilesManager.Instance.Current.Settings.Keymapping.FixPoint.Title + ">.") + Environment.NewLine + Environment.NewLine +
					Storage.ProfilesManager.Instance.Current.TrainerStyle.KeymappingInfoMessage + Environment.NewLine + Environment.NewLine +
					"Pause / Ende:                                Esc-Taste." + Environment.NewLine + Environment.NewLine +
					"=============================================";
			}
			catch
			{
				startLabel.Text = "Designer-Modus";
			}
			startLabel.Dock = DockStyle.Fill;
			startLabel.TextAlign = ContentAlignment.MiddleCenter;
			startLabel.ForeColor = Color.White;
			Controls.Add(startLabel);

			pauseLabel.Visible = false;
			pauseLabel.Dock = DockStyle.Fill;
			pauseLabel.TextAlign = ContentAlignment.MiddleCenter;
			pauseLabel.ForeColor = Color.White;
			pauseLabel.BackColor = Color.FromArgb(0, 0, 0, 0);
			pauseLabel.Text = "Pause\n\n\nDrücken Sie eine beliebige Taste zum Fortfahren, <ESC> zum Beenden";
			Controls.Add(pauseLabel);

			fixpointMissedLabel.Text = "\n\n\nBitte vergessen Sie nicht, den Fixpunkt zu bestätigen!";
			fixpointMissedLabel.Visible = false;
			fixpointMissedLabel.Dock = DockStyle.Fill;
			fixpointMissedLabel.TextAlign = ContentAlignment.MiddleCenter;
			fixpointMissedLabel.ForeColor = Color.Red;
			fixpointMissedLabel.BackColor = Color.FromArgb(0, 0, 0, 0);
			Controls.Add(fixpointMissedLabel);

			// The training-point shape stays hidden here; Running switches its Enabled flag, not
			// its visibility.
			trainingPointShape.Visible = false;
			trainingPointShape.Missed += new EventHandler(trainingPointShape_Missed);
			trainingPointShape.Recognized += new EventHandler(trainingPointShape_Recognized);
			Controls.Add(trainingPointShape);
		}

		#endregion

		#region properties

		public bool Running
		{
			get
			{
				return Status == State.Running;
			}
			set
			{
				// Focus is taken even when the state does not change, so later keys reach
				// OnKeyDown.
				Focus();
				if (value == Running) return;
				if (value)
				{
					// create fix point shape dynamically, e.g. depended on current style
					if (fixPointShape == null)
					{
						// Created once and kept for the panel's lifetime. The instance must be a
						// Control for the cast to succeed, and its attraction events are routed
						// through the On methods so the missed counter is updated.
						fixPointShape = Configuration.FixPointShapes.GetInstance(ProfilesManager.Instance.Current.Settings.FixPoint.Shape);
						Controls.Add((Control)fixPointShape);
						fixPointShape.Visible = false;
						fixPointShape.Visible = true;
						fixPointShape.AttractionLost += delegate(object s, EventArgs e) { OnAttractionLost(); };
						fixPointShape.AttractionRestored += delegate(object s, EventArgs e) { OnAttractionRestored(); };
						fixPointShape.AttractionConfirmed += delegate(object s, EventArgs e) { OnAttractionConfirmed(); };
						fixPointShape.AttractionMissed += delegate(object s, EventArgs e) { OnAttractionMissed(); };
					}
					// start timeout
					sessionTimeoutTimer.Interval = ProfilesManager.Instance.Current.Settings.Session.Timeout * 1000 * 60;
					sessionTimeoutTimer.Start();
					// show fix point
					startLabel.Visible = false;
					pauseLabel.Visible = false;
					fixPointShape.Visible = true;
					trainingPointShape.Enabled = true;
				}
				else
				{
					// Reached only when currently running, which requires fixPointShape to exist,
					// so it is not null here; showing the pause label is what makes Status report
					// Paused.
					sessionTimeoutTimer.Stop();
					trainingPointShape.Enabled = false;
					fixPointShape.Visible = false;
					pauseLabel.Visible = true;
				}
				Invalidate();
			}
		}

		private State Status
		{
			get
			{
				// A visible fix point means running; otherwise a visible pause label means paused.
				// Before the first start neither holds, so the panel reports Stopped.
				if (fixPointShape != null && fixPointShape.Visible)
				{
					return State.Running;
				}
				if (pauseLabel.Visible)
				{
					return State.Paused;
				}
				return State.Stopped;
			}
		}

		#endregion

		private int AttractionMissedCounter
		{
			get
			{
				return attractionMissedCounter;
			}
			set
			{
				// Invalidates so the reminder in OnPaintBackground appears or disappears as soon
				// as the count crosses the threshold.
				attractionMissedCounter = value;
				Invalidate();
			}
		}

		#region methods

		public void Start()
		{
			Running = true;
		}

		public void Stop()
		{
			Running = false;
		}

		#endregion

		#region overridable actions

		protected void OnAttractionConfirmed()
		{
			// Each of the four attraction methods raises its event before changing the counter:
			// confirm and restore reset it to 0, while lost and missed add one.
			EventHandler handler = AttractionConfirmed;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
			AttractionMissedCounter = 0;
		}

		protected void OnAttractionLost()
		{
			EventHandler handler = AttractionLost;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
			AttractionMissedCounter++;
		}

		protected void OnAttractionMissed()
		{
			EventHandler handler = AttractionMissed;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
			AttractionMissedCounter++;
		}

		protected void OnAttractionRestored()
		{
			EventHandler handler = AttractionRestored;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
			AttractionMissedCounter = 0;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// When stopped or paused, any key starts or resumes the session. While running, Escape
			// pauses and every other key goes to both shapes, which may set Handled.
			switch (Status)
			{
				case State.Stopped:
				case State.Paused:
					Running = true;
					e.Handled = true;
					break;
				case State.Running:
					if (e.KeyCode.Equals(Keys.Escape))
					{
						Running = false;
						e.Handled = true;
					}
					else
					{
						fixPointShape.SendKeyDown(e);
						trainingPointShape.SendKeyDown(e);
					}
					break;
			}
			if (e.Handled)
			{
				// A handled key also suppresses the matching KeyPress and skips the base handler.
				e.SuppressKeyPress = true;
				return;
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			fixPointShape.SendKeyPress(e);
			trainingPointShape.SendKeyPress(e);
			if (e.Handled) return;
			base.OnKeyPress(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			if (Status == State.Running)
			{
				fixPointShape.SendMouseClick(e);
				trainingPointShape.SendMouseClick(e);
			}
			base.OnMouseClick(e);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (this.IsInDesignMode()) return;
			// draw background
			Color backgroundColor = Color.FromArgb(0, 33, 74);
			using (Brush backgroundBrush = new SolidBrush(backgroundColor))
				e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);
			// draw demo mode
			if (!SystemSettings.Current.Registration.IsTrainerAllowed(ProfilesManager.Instance.Current.TrainerStyle))
			{
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				using (Brush demoBrush = new SolidBrush(Color.FromArgb(0, 74, 69)))
					e.Graphics.DrawString("DEMO-MODUS",
						demoFont, demoBrush, demoLocation);
			}
			// draw fix point hint
			if (attractionMissedCounter >= MISSED_FIXPOINTS_BEFORE_HINT)
			{
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				SizeF messageSize = e.Graphics.MeasureString(FIXPOINT_HINT_MSG, fixpointHintFont);
				var x = (Size.Width - messageSize.Width) / 2;
				// Without a fix point the hint is centred horizontally and placed slightly below
				// the vertical middle.
				var y = (1.1f * (Size.Height - messageSize.Height) / 2);

				if (fixPointShape != null)
				{
					var fixp = fixPointShape.Location;
					var fixs = fixPointShape.Size;
					// Placed 10 pixels below the fix point, or 10 pixels above it when it would
					// run past the bottom edge.
					y = fixp.Y + fixs.Height + 10;
					if (y + messageSize.Height > Size.Height)
					{
						y = fixp.Y - messageSize.Height - 10;
					}
					// Centred on the fix point, then kept inside the panel: width 800, message
					// 300, fix point at 700 with width 40 gives 570, which overflows and is moved
					// to 500.
					x = (fixp.X + (fixs.Width / 2)) - (messageSize.Width / 2);
					x = Math.Max(0, x);
					if (x + messageSize.Width > Size.Width)
					{
						x = Size.Width - messageSize.Width;
					}
				}

				using (Brush hintBrush = new SolidBrush(FIXPOINT_HINT_COLOR))
					e.Graphics.DrawString(FIXPOINT_HINT_MSG,
						fixpointHintFont,
						hintBrush, x, y);
			}
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					// Arrow keys would otherwise move focus; marking them as input keys sends them
					// to OnKeyDown and on to the shapes.
					e.IsInputKey = true;
					break;
				default:
					base.OnPreviewKeyDown(e);
					break;
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Repaints so the background, demo text and hint are drawn again for the new size.
			Invalidate();
		}

		protected void OnTrainingpointMissed()
		{
			// The event carries the shape's TrainingPoint as it stands when the event is raised.
			TrainingPointEventArgs e = new TrainingPointEventArgs(trainingPointShape.TrainingPoint);
			EventHandler<TrainingPointEventArgs> handler = TrainingpointMissed;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected void OnTrainingpointRecognized()
		{
			TrainingPointEventArgs e = new TrainingPointEventArgs(trainingPointShape.TrainingPoint);
			EventHandler<TrainingPointEventArgs> handler = TrainingpointRecognized;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
			{
				// Taking focus when shown lets the first key press start the session.
				Focus();
			}
		}

		#endregion

		#region event handler

		private void sessionTimeoutTimer_Tick(object sender, EventArgs e)
		{
			// Chooses the unit for the message: 1 gives the singular word, any other value the
			// plural.
			var mins = ProfilesManager.Instance.Current.Settings.Session.Timeout;
			var minsStr = String.Format("{0} {1}", mins, mins == 1 ? "Minute" : "Minuten");
			MessageBox.Show("Sie haben mehr als " + minsStr + " durchgehend geübt." +
				Environment.NewLine + "Bitte legen Sie eine Pause von mindestens einer halben Stunde ein." +
				Environment.NewLine + "Durch zu langes Üben können Sie Ihre Augen schädigen!",
				"Bitte Pause einlegen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			// Pauses the session, which also stops this timer, before asking the owner to close.
			Stop();
			if (Close != null)
				Close(this, EventArgs.Empty);
		}

		private void trainingPointShape_Missed(object sender, EventArgs e)
		{
			OnTrainingpointMissed();
		}

		private void trainingPointShape_Recognized(object sender, EventArgs e)
		{
			OnTrainingpointRecognized();
		}

		#endregion

		#region windows form designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				// The timer and fonts are created by this panel and released here on explicit
				// disposal.
				sessionTimeoutTimer.Dispose();
				demoFont.Dispose();
				fixpointHintFont.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(9F, 20F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "TrainerStyle";
			this.Size = new Size(225, 231);
			this.ResumeLayout(false);

		}

		#endregion
	}
}

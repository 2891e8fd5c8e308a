/*
 * Shows one training point at a time and records whether it was recognized. Enabling starts
 * nextTimer with a random delay; its tick makes the shape visible, which generates a new point
 * from the current profile's trainer and starts the one-second recognizeTimer. Input accepted by
 * the trainer style raises Recognized, while the timer running out raises Missed. Either one hides
 * the shape, and hiding restarts nextTimer for the next point.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AltaRix.Generic.Algorithmns;
using Anops.Configuration;
using Anops.Storage;

namespace Anops.Training.Gui
{
	internal class TrainingPointShape : AnimatedShape
	{
		#region Events

		public event EventHandler Missed;

		public event EventHandler Recognized;

		#endregion Events

		#region Felder

		TrainingPoint trainingPoint;
		/// <summary>
		/// nextTimer times the pause while the shape is hidden; recognizeTimer times the answer
		/// window while it is shown.
		/// </summary>
		readonly Timer nextTimer = new Timer();
		readonly Timer recognizeTimer = new Timer();

		#endregion Felder

		#region Erstellung

		/// <summary>
		/// Konstruktor der Klasse TrainingPointShape.
		/// </summary>
		public TrainingPointShape()
		{
			nextTimer.Tick += nextTimer_Tick;
			recognizeTimer.Tick += recognizeTimer_Tick;

			Visible = false;
			Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				nextTimer.Dispose();
				recognizeTimer.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Erstellung

		#region Eigenschaften

		public TrainingPoint TrainingPoint
		{
			get { return trainingPoint; }
			set
			{
				// Assigning the same point again skips the shape, size, position and colour
				// recalculation.
				if (trainingPoint == value)
				{
					return;
				}

				trainingPoint = value;
				if (trainingPoint != null)
				{
					switch (trainingPoint.Shape)
					{
						case TrainingpointShapes.Dot:
							Shape = AnimationDrawingShape.Dot;
							break;
						case TrainingpointShapes.Circle:
							Shape = AnimationDrawingShape.Circle;
							break;
						case TrainingpointShapes.Cross:
							Shape = AnimationDrawingShape.Cross;
							break;
						default:
							throw new NotImplementedException();
					}

					// absolute Größe berechnen
					Size absSize = SystemSettings.Current.Screen.ConvertToAbsoluteSize(trainingPoint.Size);
					// Both dimensions are clamped to at least 5 pixels, so very small points stay
					// drawable.
					Size = new Size(Math.Max(absSize.Width, 5), Math.Max(absSize.Height, 5));

					// tatsächliche Bildschirmkoordinaten berechnen
					Point pos = SystemSettings.Current.Screen.ConvertToPoint(trainingPoint.FractionalAngle, SystemSettings.Current.Screen.ConvertRelativeToPoint(ProfilesManager.Instance.Current.Settings.FixPoint.RelativePosition));

					// Punkt überprüfen ob er im sichtbaren Bereich liegt
					if (Parent != null)
					{
						// Half the size, rounded up, is the margin the centre must keep from each
						// edge; for example, a 7-pixel-wide point needs a centre X from 4 up to
						// the parent width minus 5.
						int border_x = (int) Math.Ceiling(Size.Width/2.0f);
						int border_y = (int) Math.Ceiling(Size.Height/2.0f);
						if ((pos.X + border_x >= Parent.Size.Width)
							|| (pos.Y + border_y >= Parent.Size.Height)
							|| (pos.X - border_x < 0)
							|| (pos.Y - border_y < 0))
						{
							// OnVisibleChanged catches this exception and tries another generated
							// point.
							throw new ArgumentOutOfRangeException("Trainingspunkt im nicht sichtbaren Bereich verworfen.");
						}
					}

					CenteredLocation = pos;
					BaseColor = trainingPoint.Color;
				}
			}
		}

		#endregion Eigenschaften

		#region Methoden

		public void SendKeyDown(KeyEventArgs e)
		{
			OnKeyDown(e);
		}

		public void SendKeyPress(KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}

		public void SendMouseClick(MouseEventArgs e)
		{
			OnMouseClick(e);
		}

		#endregion Methoden

		#region Events

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);

			if (Enabled)
			{
				// Hiding first and stopping both timers resets any point in progress, so every
				// enable starts with a fresh pause of between 1000 and 2000 ms taken from
				// RandomNumbers.
				Visible = false;
				recognizeTimer.Stop();
				nextTimer.Stop();

				nextTimer.Interval = RandomNumbers.Next(1000, 2000);
				nextTimer.Start();
			}
			else
			{
				recognizeTimer.Stop();
				nextTimer.Stop();
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			int timeout;
			TrainingpointShapes? shape;
			// Input counts only while recognizeTimer runs, that is while a point is shown. The
			// trainer style decides whether the key matches and supplies the shape seen and the
			// pause before the next point.
			if (recognizeTimer.Enabled && (trainingPoint != null) && ProfilesManager.Instance.Current.TrainerStyle.OnKeyDown(e, out shape, out timeout))
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				// When the style reports no shape, the shape of the displayed point is recorded as
				// seen.
				OnRecognized(shape ?? TrainingPoint.Shape, timeout);
			}


			if (!e.Handled)
			{
				base.OnKeyDown(e);
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			int timeout;
			TrainingpointShapes? shape;
			// In der Regel reicht Enter
			if (recognizeTimer.Enabled && (trainingPoint != null) && ProfilesManager.Instance.Current.TrainerStyle.OnKeyPress(e, out shape, out timeout))
			{
				e.Handled = true;
				OnRecognized(shape ?? TrainingPoint.Shape, timeout);
			}

			if (!e.Handled)
			{
				base.OnKeyPress(e);
			}
		}

		protected void OnMissed()
		{
			if (TrainingPoint != null)
			{
				// Passing null records the point as not seen, which leaves its reaction time at
				// zero.
				TrainingPoint.SetRecognized(null);
			}
			// The interval is set before Visible = false below, because hiding is what starts
			// nextTimer with it.
			nextTimer.Interval = RandomNumbers.Next(1500, 2000);

			if (Missed != null)
			{
				Missed(this, EventArgs.Empty);
			}
			Visible = false;
		}


		protected override void OnMouseClick(MouseEventArgs e)
		{
			int timeout;
			TrainingpointShapes? shape;
			if (recognizeTimer.Enabled && (trainingPoint != null) && ProfilesManager.Instance.Current.TrainerStyle.OnMouseClick(e, out shape, out timeout))
			{
				OnRecognized(shape ?? TrainingPoint.Shape, timeout);
				return;
			}

			base.OnMouseClick(e);
		}

		protected void OnRecognized(TrainingpointShapes shape, int nextTimeout)
		{
			if (TrainingPoint != null)
			{
				TrainingPoint.SetRecognized(shape);
			}

			// The trainer style decides the pause before the next point through the timeout value.
			nextTimer.Interval = nextTimeout;

			if (Recognized != null)
			{
				Recognized(this, EventArgs.Empty);
			}
			Visible = false;
		}


		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			Animated = false;

			if (Visible)
			{
				Profile currentProfile = ProfilesManager.Instance.Current;
				Trainer trainer = currentProfile.Trainer;
				nextTimer.Stop();
				// Vor jedem Anzeigen einen neuen zufälligen Punkt generieren
				int maxTrials = 10;
				bool success = false;
				while (!success && (maxTrials > 0))
				{
					try
					{
						TrainingPoint = trainer.GeneratePoint();
						success = true;
					}
					catch (ArgumentOutOfRangeException)
					{
						success = false;
					}
					maxTrials--;
				}
				if (!success)
				{
					throw new TrainingException("Der darstellbare anoptische Bereich liegt ausserhalb des sichtbaren Bereichs.");
				}

				// The point counts as missed if no accepted input arrives within 1000 ms.
				recognizeTimer.Interval = 1000;
				recognizeTimer.Start();
			}
			else
			{
				recognizeTimer.Stop();
				nextTimer.Start();
			}
		}


		void nextTimer_Tick(object sender, EventArgs e)
		{
			// Stopping first makes each pause fire only once; showing the shape then starts the
			// recognition window.
			nextTimer.Stop();
			Visible = true;
		}

		void recognizeTimer_Tick(object sender, EventArgs e)
		{
			OnMissed();
		}

		#endregion Events
	}

	internal class TrainingPointEventArgs : EventArgs
	{
		public TrainingPoint TrainingPoint;

		public TrainingPointEventArgs(TrainingPoint trainingPoint)
		{
			this.TrainingPoint = trainingPoint;
		}
	}
}

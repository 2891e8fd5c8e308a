/*
 * Draws one shape, centred in the control: a dot, ring, filled rectangle, cross or custom
 * geometry. While a Windows Forms timer runs, the shape pulses. Each tick turns a rising counter
 * into a rise-and-fall step, derives a colour and a size from that step, replaces the shared
 * brush, pen and size fields, and invalidates. OnPaint then draws with whatever those fields hold.
 * When the timer is off, OnPaint resets the fields to BaseColor and nearly the full control size,
 * and the control's visibility switches the timer on and off.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AltaRix.Generic;
using Timer = System.Windows.Forms.Timer;


namespace Anops.Training.Gui
{
	public class AnimatedShape : UserControl
	{
		#region member

		private int animationSteps = 10;
		private Color baseColor = Color.White;
		private int brightnessDelta = 20;
		/// <summary>
		/// The brush, pen and size are shared between the tick handler, which sets them, and
		/// OnPaint, which reads them; whoever replaces the brush or pen disposes the old one first.
		/// </summary>
		private Brush currentBrush = new SolidBrush(Color.White);
		private Pen currentPen = new Pen(Brushes.White, 3);
		private Size currentSize = new Size(0, 0);
		private Size minSize = new Size(0, 0);
		private AnimationDrawingShape shape = AnimationDrawingShape.Circle;

		#endregion

		#region construction

		/// <summary>
		/// Initializes a new instance of <see cref="AnimatedShape"/>.
		/// </summary>
		public AnimatedShape()
		{
			InitializeComponent();
			animationTimer = new Timer();
			animationTimer.Tick += new System.EventHandler(animationTimer_Tick);
			animationTimer.Enabled = false;
			// The timer starts disabled; it is turned on through Animated, which OnVisibleChanged
			// sets from Visible.
			animationTimer.Interval = 150;
		}

		#endregion

		#region properties

		public bool Animated
		{
			get { return animationTimer.Enabled; }
			set
			{
				if (animationTimer.Enabled == value) return;
				animationTimer.Enabled = value;
			}
		}

		public int AnimationInterval
		{
			get { return animationTimer.Interval; }
			set
			{
				animationTimer.Interval = value;
			}
		}

		public int AnimationSteps
		{
			get { return animationSteps; }
			set
			{
				animationSteps = value;
				// Restarting the counter keeps it within 0 to twice the new step count minus one,
				// the range the tick handler cycles through.
				animationStep = 0;
			}
		}

		public Color BaseColor
		{
			get { return baseColor; }
			set
			{
				if (baseColor == value) return;
				baseColor = value;
				currentBrush.Dispose();
				currentPen.Dispose();
				currentBrush = new SolidBrush(BaseColor);
				currentPen = new Pen(BaseColor, 3);
				Invalidate();
			}
		}

		public int BrightnessDelta
		{
			get { return brightnessDelta; }
			set
			{
				if (brightnessDelta == value) return;
				brightnessDelta = value;
				Invalidate();
			}
		}

		public Point CenteredLocation
		{
			get
			{
				// Half the size is rounded up, so a width of 25 gives an offset of 13; the setter
				// subtracts the same offset, so a point that is set reads back unchanged while the
				// size stays the same.
				int x = Location.X + (int)(System.Math.Ceiling(Size.Width / 2f));
				int y = Location.Y + (int)(System.Math.Ceiling(Size.Height / 2f));
				return new Point(x, y);
			}
			set
			{
				int x = value.X - (int)(System.Math.Ceiling(Size.Width / 2f));
				int y = value.Y - (int)(System.Math.Ceiling(Size.Height / 2f));
				Location = new Point(x, y);
			}
		}

		public virtual Size MinSize
		{
			get { return minSize; }
			set
			{
				if (minSize == value) return;
				minSize = value;
				Invalidate();
			}
		}

		public AnimationDrawingShape Shape
		{
			get { return shape; }
			set
			{
				if (shape == value) return;
				shape = value;
				Invalidate();
			}
		}

		#endregion

		#region overrides

		protected override void OnVisibleChanged(System.EventArgs e)
		{
			base.OnVisibleChanged(e);
			Animated = Visible;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!animationTimer.Enabled)
			{
				currentBrush.Dispose();
				currentPen.Dispose();
				currentBrush = new SolidBrush(BaseColor);
				currentPen = new Pen(currentBrush, 3);
				// Without animation the shape fills the control, one pixel smaller so the right
				// and bottom edges still fall inside it.
				currentSize = new Size(Size.Width - 1, Size.Height - 1);
			}
			// Centres the current size; integer division rounds the offset down, e.g. a control
			// 100 wide with 81 drawn gives an offset of 9.
			Point location = new Point((Size.Width - currentSize.Width) / 2, (Size.Height - currentSize.Height) / 2);
			Rectangle currentRectangle = new Rectangle(location, currentSize);
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			switch (Shape)
			{
				case AnimationDrawingShape.Dot:
					e.Graphics.FillEllipse(currentBrush, currentRectangle);
					break;
				case AnimationDrawingShape.Circle:
					currentPen.Dispose();
					// The ring uses a 6-pixel pen and shrinks the rectangle by that width on every
					// side so the thick stroke stays inside the control.
					currentPen = new Pen(currentBrush, 6);
					currentRectangle.Inflate(-(int)currentPen.Width, -(int)currentPen.Width);
					e.Graphics.DrawEllipse(currentPen, currentRectangle);
					break;
				case AnimationDrawingShape.Rectangle:
					e.Graphics.FillRectangle(currentBrush, currentRectangle);
					break;
				case AnimationDrawingShape.Cross:
					Point crossTopRight = new Point(location.X + currentRectangle.Width - 1, location.Y);
					Point crossBottomLeft = new Point(location.X, location.Y + currentRectangle.Height - 1);
					Point crossBottomRight = new Point(crossTopRight.X, crossBottomLeft.Y);
					e.Graphics.DrawLine(currentPen, location, crossBottomRight);
					e.Graphics.DrawLine(currentPen, crossBottomLeft, crossTopRight);
					break;
				case AnimationDrawingShape.Custom:
					getCurrentCustomGeometricShape().draw(e.Graphics, currentPen, currentBrush, currentRectangle);
					break;
			}
		}

		#endregion

		#region methods

		protected virtual GeometricShape getCurrentCustomGeometricShape()
		{
			// Used only for the Custom shape; derived classes can return their own geometry.
			return GeometricShapes.CIRCLE;
		}

		#endregion

		#region animation

		/// <summary>
		/// Folds a counter running from 0 to max - 1 into a rise and fall: with max 20, values 0 to
		/// 10 come back as they are and 11 to 19 give 9 down to 1.
		/// </summary>
		private static int SawTooth(int value, int max)
		{
			if (value > max / 2)
			{
				return max - value;
			}
			return value;
		}

		private int animationStep;
		private readonly Timer animationTimer;

		private void animationTimer_Tick(object sender, System.EventArgs e)
		{
			// With 10 steps the counter runs 0 to 19, so step goes 0, 1 … 10, 9 … 1 and repeats,
			// growing and shrinking the shape once per cycle.
			int step = SawTooth(animationStep, AnimationSteps * 2);
			Color color = getAnimationColor(step);
			// The previous brush and pen are released before they are replaced.
			currentBrush.Dispose();
			currentPen.Dispose();
			currentBrush = new SolidBrush(color);
			currentPen = new Pen(color, 3);
			currentSize = getAnimationShapeSize(step);
			animationStep++;
			if (animationStep >= AnimationSteps * 2)
			{
				animationStep = 0;
			}
			Invalidate();
		}

		protected virtual Color getAnimationColor(int step)
		{
			// The value passed to ShiftHue grows linearly with the step: with a delta of 20, step
			// 10 passes 200.
			return HsbColor.ShiftHue(BaseColor, step * BrightnessDelta);
		}

		protected virtual Size getAnimationShapeSize(int step)
		{
			// Step 0 gives minSize and step AnimationSteps gives the full control size. For
			// example, width 100, minimum 40, 10 steps and step 5 give 40 + 60 × 0.5 = 70; the
			// casts truncate.
			double progress = step / (double)AnimationSteps;
			int widthDistance = Size.Width - minSize.Width;
			int heightDistance = Size.Height - minSize.Height;
			double widthCurrent = minSize.Width + (widthDistance * progress);
			double heightCurrent = minSize.Height + (heightDistance * progress);
			return new Size((int)widthCurrent, (int)heightCurrent);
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
				// The timer, brush and pen are created by this control and released here on
				// explicit disposal.
				animationTimer.Dispose();
				currentBrush.Dispose();
				currentPen.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AnimatedShape
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "AnimatedShape";
			this.ResumeLayout(false);

		}

		#endregion
	}
}

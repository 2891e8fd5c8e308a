using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Anops.Training.Gui.FixPointShapes.ColorAnimator
{
    /// <summary>
    /// Shows an animator's colours: the outer ring runs once through its colour range, the inner
    /// circle shows its check colour.
    /// </summary>
    public class ColorRangeForm : UserControl
    {
        /// <summary>
        /// As many steps as the colour-change fix point animates through.
        /// </summary>
        private const int Steps = 100;

        private IColorAnimator animator;

        public ColorRangeForm()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        public IColorAnimator Animator
        {
            get { return this.animator; }
            set
            {
                this.animator = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int diameter = Math.Min(this.ClientSize.Width, this.ClientSize.Height) - 1;
            Rectangle outer = new Rectangle((this.ClientSize.Width - diameter) / 2, (this.ClientSize.Height - diameter) / 2, diameter, diameter);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // One slice per step, clockwise from the top; each overlaps the next slightly so no
            // gaps show between them.
            float sweep = 360f / Steps;
            for (int step = 0; step < Steps; step++)
            {
                using (Brush brush = new SolidBrush(this.animator.getColor(step, Steps)))
                {
                    e.Graphics.FillPie(brush, outer, step * sweep - 90, sweep + 1);
                }
            }

            Rectangle inner = outer;
            inner.Inflate(-diameter / 4, -diameter / 4);
            using (Brush brush = new SolidBrush(this.animator.getCheckAttractionColor()))
            {
                e.Graphics.FillEllipse(brush, inner);
            }
        }
    }
}

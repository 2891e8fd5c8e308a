/*
 * Paints a grid-shaped visual field diagram on an abstract panel, with a legend strip underneath.
 * Draw fills the background first, and stops there if the trainer is unsupported or there is
 * nothing to scale. Otherwise GetSizes fits square slots into the area left above the legend, and
 * DrawGraph colours each slot through the abstract indexer. DrawAxes then draws over the graph,
 * and DrawLegend fills a framed strip that DrawInnerLegend divides among the Legend entries, each
 * painted by DrawLegendEntry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Anops.Training;

namespace Anops.Forms.Analyser.VisualField
{
    /// <summary>
    /// Custom panel to paint visual field diagrams.
    /// </summary>
    abstract class VisualFieldBasePanel : BasePanel
    {
        // Define height of the legend place
        private const int LegendHeight = 30;
        // Define height-gaps between the two plain parts
        private const int LegendMargin = 5;

        /// <summary>
        /// Runs InitializeComponent, which assigns the hatched BackgroundBrush, the bold font and
        /// the foreground colour, so Draw has a brush to fill with.
        /// </summary>
        internal VisualFieldBasePanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Subclasses return the colour of slot (x, y) in Dimension's coordinates, or null to leave
        /// that slot showing the background; DrawGraph calls this once per slot.
        /// </summary>
        public abstract Color? this[int x, int y]
        {
            get;
        }

        /// <summary>
        /// Yields SlotArea.Empty while Situation is null, which makes Draw stop after painting the
        /// background.
        /// </summary>
        public virtual SlotArea Dimension
        {
            get
            {
                if (this.Situation == null)
                {
                    return SlotArea.Empty;
                }

                return this.Situation.Dimension;
            }
        }

        /// <summary>
        /// Set by subclasses; while it is null the legend strip shows only its frame and caption.
        /// </summary>
        public LegendEntry[] Legend
        {
            get;
            protected set;
        }

        protected Brush BackgroundBrush
        {
            get;
            set;
        }

        public override void Draw(System.Drawing.Graphics g, Rectangle area)
        {
            // Draw the background
            g.FillRectangle(this.BackgroundBrush, g.VisibleClipBounds); 

            // An unsupported trainer gets a message centred 10 px above the middle of the area
            // instead of a diagram.
            if (!this.IsTrainerSupported)
            {
                this.DrawStringCentered(g, "Der Trainigsmodus wird vom Auswertungsmodul nicht unterstützt", area.Width / 2, area.Height / 2 - 10, this.Font);
                return;
            }

            // Returning here keeps GetSizes from dividing the drawing area by the width and height
            // of an empty dimension.
            if (this.Dimension.Equals(SlotArea.Empty))
            {
                return;
            }

            Size size;
            Size slotSize;
            Size wholeSize;
            Point centerPoint;

            this.GetSizes(g, out size, out slotSize, out wholeSize, out centerPoint);

            // The graph is drawn before the axes, so axis lines, ticks and the red target stay
            // visible on top of coloured slots.
            this.DrawGraph(g, centerPoint, slotSize);
            this.DrawAxes(g, centerPoint, size, slotSize);

            // The legend top follows the fitted diagram height rather than the panel bottom: a
            // 600x435 clip with a 21x20 dimension gives 20 px slots, a 400 px diagram and a legend
            // at y 405.
            this.DrawLegend(g, new Rectangle(0, size.Height + LegendMargin, wholeSize.Width - 1, LegendHeight));
        }

        /// <summary>
        /// Draws the coordinate-axes with a special shifting and a red target point
        /// </summary>
        /// <param name="g">The drawing context</param>
        /// <param name="centerPoint">The coordinates of the target point</param>
        /// <param name="size">The size of the view</param>
        /// <param name="slotSize">The size of one slot</param>
        protected void DrawAxes(Graphics g, Point centerPoint, Size size, Size slotSize)
        {
            g.DrawLine(Pens.Black, new Point(centerPoint.X, 0), new Point(centerPoint.X, size.Height));
            g.DrawLine(Pens.Black, new Point(0, centerPoint.Y), new Point(size.Width, centerPoint.Y));

            // A 7x7 square covering 3 px either side of the axis crossing.
            g.FillRectangle(Brushes.Red, centerPoint.X - 3, centerPoint.Y - 3, 7, 7);

            StringFormat format = new StringFormat()
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center,
            };

            Brush brush = new SolidBrush(this.ForeColor);

            // Ticks sit on slot boundaries at f * slot width from the origin, skipping the origin
            // itself; every fifth tick is 10 px long and gets a degree label centred below the
            // axis, the rest are 6 px.
            for (int f = Dimension.Min.X + 1; f <= Dimension.Max.X; f++)
            {
                if (f == 0)
                {
                    continue;
                }

                int x = f * slotSize.Width + centerPoint.X;

                int sizeUp = (f % 5 == 0) ? 10 : 6;

                // The tick spans sizeUp / 2 on each side of the axis, so -5..+5 px for long ticks
                // and -3..+3 px for short ones.
                g.DrawLine(Pens.Black, x, centerPoint.Y - sizeUp / 2, x, centerPoint.Y - (sizeUp / 2) + sizeUp);

                if (f % 5 == 0)
                {
                    g.DrawString(f + "°", Font, brush, new Rectangle(x - 20, centerPoint.Y, 40, LegendHeight), format);
                }
            }
            for (int i = Dimension.Min.Y; i <= Dimension.Max.Y-1; i++)
            {
                if (i == 0)
                {
                    continue;
                }

                // This is the bottom edge of row i as DrawGraph places it, and labels go to the
                // right of the axis in a box starting 15 px above the tick.
                int y = centerPoint.Y - i * slotSize.Height;
                int sizeUp = (i % 5 == 0) ? 10 : 6;

                g.DrawLine(Pens.Black, centerPoint.X - sizeUp / 2, y, centerPoint.X - (sizeUp / 2) + sizeUp, y);

                if (i % 5 == 0)
                {
                    g.DrawString(i + "°", Font, brush, new Rectangle(centerPoint.X, y - 15, 40, LegendHeight), format);
                }
            }
            brush.Dispose();
            format.Dispose();
        }

        /// <summary>
        /// Draws the graph slot by slot.
        /// </summary>
        /// <param name="g">The drawing context</param>
        /// <param name="centerPoint">The coordinates of the target point</param>
        /// <param name="slotSize">The size of one slot</param>
        protected void DrawGraph(Graphics g, Point centerPoint, Size slotSize)
        {
            SlotArea dimension = this.Dimension;

            // Row Y is filled from (Y + 1) slots above the horizontal axis down to Y slots above
            // it, so row 0 sits directly on the axis: with 20 px slots and origin (200, 120), slot
            // (-1, 0) fills x 180, y 100, 20x20.
            foreach (SlotLocation location in dimension.Slots())
            {
                Color? color;

                color = this[location.X, location.Y];

                if (color != null)
                {
                    using (Brush brush = new SolidBrush(color.Value))
                        g.FillRectangle(
                            brush,
                            location.X * slotSize.Width + centerPoint.X,
                            centerPoint.Y - (location.Y + 1) * slotSize.Height,
                            slotSize.Width,
                            slotSize.Height);
                }
            }
        }

        /// <summary>
        /// Draws the inner part of the legend.
        /// </summary>
        protected void DrawInnerLegend(Graphics g, Rectangle bounds)
        {
            if (this.Legend == null)
            {
                return;
            }

            // Each entry gets an equal share of the width minus a 5 px gap, never below zero: 400
            // px for 4 entries gives 95 px items placed 100 px apart.
            int width = Math.Max(0, bounds.Width / this.Legend.Length - 5);
            Rectangle itemBounds = new Rectangle(bounds.X, bounds.Y, width, bounds.Height);

            foreach (LegendEntry entry in this.Legend)
            {
                this.DrawLegendEntry(g, itemBounds, entry);
                itemBounds.Offset(width + 5, 0);
            }
        }

        /// <summary>
        /// Draws the legend.
        /// </summary>
        /// <param name="g">The drawing context</param>
        /// <param name="bounds">The boundaries of the legend</param>
        protected void DrawLegend(Graphics g, Rectangle bounds)
        {
            StringFormat format = new StringFormat()
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Near,
            };

            Brush brush = new SolidBrush(this.ForeColor);

            // White box with a black border, the caption in its left 70 px, and entries starting
            // 80 px in with a 2 px inset.
            g.FillRectangle(Brushes.White, bounds);
            g.DrawRectangle(Pens.Black, bounds);

            g.DrawString("Legende: ", Font, brush, new Rectangle(bounds.X + 2, bounds.Y + 2, 70, bounds.Height - 4), format);
            brush.Dispose();
            format.Dispose();

            this.DrawInnerLegend(g, new Rectangle(bounds.X + 80, bounds.Y + 2, bounds.Width - 82, bounds.Height - 4));
        }

        protected void DrawLegendEntry(Graphics g, Rectangle bounds, LegendEntry entry)
        {
            StringFormat format = new StringFormat()
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Near,
            };

            // The colour swatch is a square as tall as the entry, and the text starts 5 px to its
            // right in the remaining width.
            Rectangle colorRect = new Rectangle(bounds.X, bounds.Y, bounds.Height, bounds.Height);
            Rectangle textRect = new Rectangle(bounds.X + bounds.Height + 5, bounds.Y, bounds.Width - bounds.Height - 5, bounds.Height);

            using (Brush brush = new SolidBrush(entry.Color))
                g.FillRectangle(brush, colorRect);
            g.DrawRectangle(Pens.Black, colorRect);
            g.DrawString(entry.Text, Font, Brushes.Black, textRect, format);
            format.Dispose();
        }

        protected void GetSizes(Graphics g, out Size size, out Size slotSize, out Size wholeSize, out Point centerPoint)
        {
            // The diagram area is the visible clip minus the legend height and margin, so a 435 px
            // tall clip leaves 400 px.
            size = new Size(
                (int)Math.Floor(g.VisibleClipBounds.Width),
                (int)Math.Floor(g.VisibleClipBounds.Height) - VisualFieldBasePanel.LegendHeight - VisualFieldBasePanel.LegendMargin);

            wholeSize = size;

            // Slots take the largest whole pixel size that fits the dimension, then shrink to the
            // smaller side to stay square: 600x400 over 21x20 gives 28 and 20, so 20x20.
            slotSize = new Size(
                (int)Math.Floor((double)size.Width / Dimension.Width),
                (int)Math.Floor((double)size.Height / Dimension.Height));

            slotSize.Width = Math.Min(slotSize.Width, slotSize.Height);
            slotSize.Height = slotSize.Width;

            // The diagram shrinks to an exact multiple of the slot size, 420x400 in that example,
            // while wholeSize keeps the unshrunk copy for the legend width.
            size.Width = slotSize.Width * Dimension.Width;
            size.Height = slotSize.Height * Dimension.Height;

            // The origin sits |Min.X| slots from the left and |Max.Y| + 1 slots from the top, below
            // the row Max.Y. Example: Min.X = -10 and Max.Y = 5 with 20 px slots give (200, 120).
            centerPoint = new Point(Math.Abs(Dimension.Min.X) * slotSize.Width, (Math.Abs(Dimension.Max.Y) + 1) * slotSize.Height);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackgroundBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.SmallConfetti, Color.FromArgb(193, 173, 255), Color.FromArgb(255, 248, 183));

            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.ForeColor = Color.FromArgb(160, 107, 0);
            this.Name = "VisualFieldBasePanel";
            this.ResumeLayout(false);
        }

        #endregion
    }
}

using System.Windows.Forms;
using System.Drawing;
using AltaRix.Generic.Algorithmns;

namespace Anops.Training.Gui
{
    /// <summary>
    /// The fix point game steered with the cursor keys: to check attention the point turns into an
    /// arrow pointing left or right at random, and only the arrow key of that direction confirms.
    /// Otherwise it works as SimpleFixPointShape does.
    /// </summary>
    internal class GameFixPointShape : SimpleFixPointShape
    {
        private static readonly GeometricShape LeftArrow = new Arrow(true);
        private static readonly GeometricShape RightArrow = new Arrow(false);

        private Keys direction;

        public new static string Title
        {
            get { return "Spiel mit Pfeiltasten"; }
        }

        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// Only the arrow key the shown arrow points to confirms, and only while it is shown; the
        /// fix-point key, other keys and the mouse do nothing.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (Visible && Shape == AnimationDrawingShape.Custom && e.KeyData == this.direction)
            {
                OnAttractionConfirmed();
                e.Handled = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
        }

        /// <summary>
        /// SimpleFixPointShape opens the reaction window by turning into a rectangle; the game shows
        /// an arrow to a randomly chosen side instead.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Shape == AnimationDrawingShape.Rectangle)
            {
                this.direction = RandomNumbers.Chance50Percent() ? Keys.Left : Keys.Right;
                Shape = AnimationDrawingShape.Custom;
            }
            base.OnPaint(e);
        }

        protected override GeometricShape getCurrentCustomGeometricShape()
        {
            return this.direction == Keys.Left ? LeftArrow : RightArrow;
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
    }
}

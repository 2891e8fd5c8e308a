using System.Collections.Generic;
using System.Drawing;

namespace Anops.Training.Gui
{
	/// <summary>
	/// The shapes a custom-drawn fix point can take, drawn as AnimatedShape draws its dot, circle
	/// and cross.
	/// </summary>
	public static class GeometricShapes
	{
		public static readonly GeometricShape DOT = new Dot();
		public static readonly GeometricShape CIRCLE = new Circle();
		public static readonly GeometricShape CROSS = new Cross();

		public static List<GeometricShape> getShapes()
		{
			return new List<GeometricShape> { DOT, CIRCLE, CROSS };
		}

		/// <summary>
		/// The shape whose name is given, or null for an unknown name.
		/// </summary>
		public static GeometricShape byName(string name)
		{
			return getShapes().Find(shape => shape.ToString() == name);
		}

		private sealed class Dot : GeometricShape
		{
			public Dot() : base("Punkt")
			{
			}

			public override void draw(Graphics g, Pen pen, Brush brush, Rectangle bounds)
			{
				g.FillEllipse(brush, bounds);
			}
		}

		private sealed class Circle : GeometricShape
		{
			public Circle() : base("Kreis")
			{
			}

			/// <summary>
			/// A 6 px ring, inset by its width so the stroke is not clipped.
			/// </summary>
			public override void draw(Graphics g, Pen pen, Brush brush, Rectangle bounds)
			{
				using (Pen ring = new Pen(brush, 6))
				{
					bounds.Inflate(-6, -6);
					g.DrawEllipse(ring, bounds);
				}
			}
		}

		private sealed class Cross : GeometricShape
		{
			public Cross() : base("Kreuz")
			{
			}

			public override void draw(Graphics g, Pen pen, Brush brush, Rectangle bounds)
			{
				g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
				g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Top);
			}
		}
	}
}

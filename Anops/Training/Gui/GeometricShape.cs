using System.Drawing;

namespace Anops.Training.Gui
{
	/// <summary>
	/// A named shape that draws itself into a rectangle; its name is what the settings show and
	/// store.
	/// </summary>
	public abstract class GeometricShape
	{
		private readonly string name;

		protected GeometricShape(string name)
		{
			this.name = name;
		}

		public abstract void draw(Graphics g, Pen pen, Brush brush, Rectangle bounds);

		public override string ToString()
		{
			return name;
		}
	}
}

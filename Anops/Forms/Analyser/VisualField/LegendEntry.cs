using System.Drawing;

namespace Anops.Forms.Analyser.VisualField
{
    /// <summary>
    /// One colour swatch of a visual field legend with its description.
    /// </summary>
    internal sealed class LegendEntry
    {
        public LegendEntry(Color color, string text)
        {
            this.Color = color;
            this.Text = text;
        }

        public Color Color
        {
            get;
            private set;
        }

        public string Text
        {
            get;
            private set;
        }
    }
}

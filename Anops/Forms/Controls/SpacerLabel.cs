using System.Drawing;
using System.Windows.Forms;

namespace Anops.Forms.Controls
{
  /// <summary>
  /// Panel that paints a caption followed by a divider line across its vertical center
  /// </summary>
  internal sealed class SpacerLabel : Panel
  {
    private string label = string.Empty;
    private Color spacerColor;

    /// <summary>
    /// Create a new labelled divider
    /// </summary>
    public SpacerLabel()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Caption in front of the line
    /// </summary>
    public string Label
    {
      get { return label; }
      set
      {
        label = value;
        Invalidate();
      }
    }

    /// <summary>
    /// Colour of the line
    /// </summary>
    public Color SpacerColor
    {
      get { return spacerColor; }
      set
      {
        spacerColor = value;
        Invalidate();
      }
    }

    /// <summary>
    /// Paint caption and divider
    /// </summary>
    /// <param name="e">Draw data</param>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      var size = e.Graphics.MeasureString(Label, Font);
      var top = (Height - size.Height) / 2;
      var h2 = Height / 2;

      using (var brush = new SolidBrush(ForeColor))
        e.Graphics.DrawString(Label, Font, brush, 0, top);

      // The line starts a few pixels after the caption and runs to the right edge.
      using (var pen = new Pen(SpacerColor))
        e.Graphics.DrawLine(pen, size.Width + 3, h2, Width, h2);
    }

    private void InitializeComponent()
    {
      SuspendLayout();

      ResizeRedraw = true;
      SpacerColor = SystemColors.ControlDark;

      ResumeLayout(false);
    }
  }
}

using System.Drawing;
using System.Windows.Forms;

namespace Anops.Forms.Controls
{
  /// <summary>
  /// Simple panel that paints a divider line across its center
  /// </summary>
  internal sealed class Spacer : Panel
  {
    /// <summary>
    /// Create a new divider
    /// </summary>
    public Spacer()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Paint divider
    /// </summary>
    /// <param name="e">Draw data</param>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      // Integer division rounds down, so odd remaining heights place the line one pixel above true
      // center.
      var h2 = (Height - Margin.Vertical) / 2;

      // Line sits vertically centred within the area left after top and bottom margins, e.g.
      // height 20 with margins 2 and 4 gives y = 2 + 7 = 9.
      using (var pen = new Pen(ForeColor))
        e.Graphics.DrawLine(pen, Margin.Left,
          Margin.Top + h2, Width - Margin.Right,
          Margin.Top + h2);
    }

    private void InitializeComponent()
    {
      SuspendLayout();

      ForeColor = SystemColors.ControlDark;

      ResumeLayout(false);
    }
  }
}

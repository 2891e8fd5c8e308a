using System.Drawing;
using Anops.Training;
using Anops.Training.Styles;

namespace Anops.Forms.Analyser.VisualField
{
  /// <summary>
  /// Panel to show the visual field
  /// </summary>
  internal class VisualFieldSlotTypePanel : VisualFieldBasePanel
  {
    /// <summary>
    /// Create a new visual field panel
    /// </summary>
    public VisualFieldSlotTypePanel()
    {
      Legend = new[]
        {
          new LegendEntry(Color.Green, "bestätigte Punkte"),
          new LegendEntry(Color.Yellow, "neutrale Punkte"),
          new LegendEntry(Color.Red, "verpasste Punkte"),
        };
    }

    /// <summary>
    /// Check if the panel supports the train style
    /// </summary>
    public override bool IsTrainerSupported
    {
      // Panel applies only to the Anops training style.
      get { return TrainerStyle is AnopsTrainerStyle; }
    }


    /// <summary>
    /// Return color of a special slot
    /// </summary>
    /// <param name="x">Horizontal index</param>
    /// <param name="y">Vertical index</param>
    public override Color? this[int x, int y]
    {
      get
      {
        // Null means no colour; also returned before any situation is assigned.
        if (Situation == null || Situation.IsSlotEmpty(x, y))
          return null;

        var slot = Situation[x, y];
        // Slots never tested stay uncoloured, so a slot with zero tests is not reported as green.
        if (slot.Tests == 0)
          return null;

        // Green only when no test was missed, red only when none was recognized, yellow when both
        // occurred.
        return slot.NotRecognizedTests == 0 ? Color.Green : slot.RecognizedTests == 0 ? Color.Red : Color.Yellow;
      }
    }
  }
}

/*
 * Creates a new color-change fix point shape, or a new settings panel for one, on every call, and
 * keeps no state between calls.
 */
using Anops.Training.Gui.FixPointShapes.ColorAnimator;
using System.Windows.Forms;

namespace Anops.Training.Gui.FixPointShapes
{
    internal class ColorChangeFixPointShapeFactory
    {

        public ColorChangeFixPointShape newShape()
        {
            return new ColorChangeFixPointShape();
        }

        public ColorChangeFixPointShapeSettingsPanel newSettingsPanel()
        {
            return new ColorChangeFixPointShapeSettingsPanel();
        }

    }
}

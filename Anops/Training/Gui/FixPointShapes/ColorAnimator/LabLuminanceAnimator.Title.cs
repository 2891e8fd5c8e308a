using CIELab = AltaRix.Generic.Colors.ColorSpaceConverter.CIELab;

namespace Anops.Training.Gui.FixPointShapes.ColorAnimator
{
    public abstract partial class LabLuminanceAnimator
    {
        /// <summary>
        /// The title names the luminance and the check colour, which together tell the nine
        /// animators apart.
        /// </summary>
        public LabLuminanceAnimator(int luminance, string attractionColorName, string colorDescription, params CIELab[] colors) :
            base("Helligkeit " + luminance + ", Kontrollfarbe " + attractionColorName,
                "Farbwechsel durch " + colorDescription + " bei gleicher Helligkeit (L* = " + luminance
                + "); zur Kontrolle wird der Fixationspunkt " + attractionColorName + ".",
                colors) { }
    }
}

/*
 * Color animators that blend linearly in CIELab space between a fixed list of color stops, plus
 * nine concrete animators that each supply three stops and one check color. For each animation
 * step, PointBasedColorAnimator picks the two stops around that step, interpolates L, A and B
 * between them, and converts the result to RGB. LabLuminanceAnimator takes a luminance value and
 * an attraction color name and passes them on. Each concrete class uses one L value for its stops,
 * its check color and its luminance argument, so only A and B change while it animates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Anops.Configuration;
using AltaRix.Generic.Colors;
using CIELab = AltaRix.Generic.Colors.ColorSpaceConverter.CIELab;

namespace Anops.Training.Gui.FixPointShapes.ColorAnimator
{
    #region Abstract Implementation
    public abstract class PointBasedColorAnimator : AbstractColorAnimator
    {

        /// <summary>
        /// Stops are kept in the order given; getColor treats index 0 as the start of the animation
        /// and the last index as its end.
        /// </summary>
        private List<CIELab> colors = new List<CIELab>();

        /// <summary>
        /// The params array is copied into the list, so replacing entries in the caller's array
        /// later does not move the stops.
        /// </summary>
        public PointBasedColorAnimator(string title, string description, params CIELab[] colors) : base (title, description)
        {
            this.colors.AddRange(colors);
        }

        /// <summary>
        /// Returns the list itself rather than a copy, so a subclass that adds or removes entries
        /// changes the stops getColor blends between.
        /// </summary>
        protected List<CIELab> Colors
        {
            get
            {
                return colors;
            }
        }

        /// <summary>
        /// Step 0 yields the first stop and step totalSteps yields the last, each with its channels
        /// cut to whole numbers.
        /// </summary>
        public override Color getColor(int currentStep, int totalSteps)
        {
            // The step fraction v is mapped to one of the Count - 1 segments between the stops,
            // e.g. with 3 stops and v = 0.75, i = 1 and the blend runs from stop 1 to stop 2.
            double v = (double)currentStep / totalSteps;
            int i = (int)(v * (colors.Count - 1));
            int j = i + 1;


            // At the end of the range (v = 1), j would pass the last stop, so both indices are
            // shifted back and the last segment ends on the last stop. This needs at least two
            // stops, or i becomes negative.
            while (j >= colors.Count)
            {
                j--;
                i--;
            }


            CIELab from = colors[i];
            CIELab to = colors[j];
            // vd0 is the position inside the segment, e.g. with v = 0.75 and 3 stops, d0 = 1/2 and
            // vd0 = 0.5.
            double d0 = (double)i / (colors.Count - 1);
            double vd0 = (v - d0) * (colors.Count - 1);
            // The int cast truncates toward zero, e.g. for LabLuminance50AAnimator at v = 0.25, A
            // = 16.712494 + (47.3125 - 16.712494) * 0.5 = 32.012497, which becomes 32, while L
            // stays 50.
            int L1 = (int)(from.L + (to.L - from.L) * vd0);
            int A1 = (int)(from.A + (to.A - from.A) * vd0);
            int B1 = (int)(from.B + (to.B - from.B) * vd0);
            return ColorSpaceConverter.LabtoRGB(new CIELab(L1, A1, B1));
        }
    }

    public abstract partial class LabLuminanceAnimator : PointBasedColorAnimator
    {

        /// <summary>
        /// Forwards to the overload that also takes a description and supplies the fixed text
        /// "Rot/Grün/Blau"; LabLuminance50AAnimator calls that overload directly with its own text.
        /// </summary>
        public LabLuminanceAnimator(int luminance, string attractionColorName, params CIELab[] colors) :
            this (luminance, attractionColorName, "Rot/Grün/Blau", colors) {}
    }
    #endregion

    #region Luminance 50
    /// <summary>
    /// Three stops give two segments, so the first half of the steps blends stop 0 into stop 1 and
    /// the second half blends stop 1 into stop 2.
    /// </summary>
    public class LabLuminance50AAnimator : LabLuminanceAnimator
    {

        public LabLuminance50AAnimator() : base (50, "grün", "Blau, Lila und Pink",
            new CIELab(50, 16.712494, -55.325005),
            new CIELab(50, 47.3125, -44.487503),
            new CIELab(50, 53.049988, 17.987503)
        ) { }

        /// <summary>
        /// Returns a fixed color that is not one of the animated stops, converted from Lab at the
        /// same L of 50.
        /// </summary>
        public override Color getCheckAttractionColor()
        {
            return ColorSpaceConverter.LabtoRGB(new CIELab(50, -53.412506, 54.324997));
        }

    }

    /// <summary>
    /// This class and every animator below it pass no description, so they get the default from the
    /// three-argument constructor.
    /// </summary>
    public class LabLuminance50BAnimator : LabLuminanceAnimator
    {

        public LabLuminance50BAnimator() : base (50, "gelb",
            new CIELab(50, -6.237503, -36.199997),
            new CIELab(50, 35.199997, -47.675003),
            new CIELab(50, 72.8125, -31.737503)
        ) { }

        public override Color getCheckAttractionColor()
        {
            return ColorSpaceConverter.LabtoRGB(new CIELab(50, 10.337509, 58.15001));
        }

    }

    public class LabLuminance50CAnimator : LabLuminanceAnimator
    {

        public LabLuminance50CAnimator() : base (50, "rot",
            new CIELab(50, -31.737503, -1.7750015),
            new CIELab(50, 19.262497, -45.762505),
            new CIELab(50, 74.08751, -43.212494)
        ) { }

        public override Color getCheckAttractionColor()
        {
            return ColorSpaceConverter.LabtoRGB(new CIELab(50, 69.625, 66.4375));
        }

    }
    #endregion

    #region Luminance 65
    /// <summary>
    /// Same pattern at L = 65: three stops and a check color, all at the luminance passed to the
    /// base.
    /// </summary>
    public class LabLuminance65AAnimator : LabLuminanceAnimator
    {

        public LabLuminance65AAnimator() : base (65, "grün",
            new CIELab(65, -32.375, -15.800003),
            new CIELab(65, 14.800003, -11.337494),
            new CIELab(65, 46.037506, 21.174988)
        ) { }

        public override Color getCheckAttractionColor()
        {
            return ColorSpaceConverter.LabtoRGB(new CIELab(65, -64.8875, 67.075));
        }

    }

    public class LabLuminance65BAnimator : LabLuminanceAnimator
    {

        public LabLuminance65BAnimator() : base (65, "gelb",
            new CIELab(65, -31.737503, -19.625),
            new CIELab(65, 14.162506, -25.362495),
            new CIELab(65, 60.0625, -10.0625)
        ) { }

        public override Color getCheckAttractionColor()
        {
            return ColorSpaceConverter.LabtoRGB(new CIELab(65, -8.150002, 70.899994));
        }
    }

    public class LabLuminance65CAnimator : LabLuminanceAnimator
    {

        public LabLuminance65CAnimator() : base (65, "orange",
            new CIELab(65, -47.675003, 12.887497),
            new CIELab(65, -3.0499954, -26.637497),
            new CIELab(65, 61.975006, -20.900002)
        ) { }

        public override Color getCheckAttractionColor()
        {
            return ColorSpaceConverter.LabtoRGB(new CIELab(65, 46.675003, 74.725006));
        }
    }
    #endregion

    #region Luminance 80
    /// <summary>
    /// Same pattern at L = 80.
    /// </summary>
    public class LabLuminance80AAnimator : LabLuminanceAnimator
    {

        public LabLuminance80AAnimator() : base (80, "grün",
            new CIELab(80, -20.900002, -17.074997),
            new CIELab(80, 2.050003, 3.324997),
            new CIELab(80, 15.4375, 46.675003)
        ) { }

        public override Color getCheckAttractionColor()
        {
            return ColorSpaceConverter.LabtoRGB(new CIELab(80, -78.275, 79.1875));
        }

    }

    public class LabLuminance80BAnimator : LabLuminanceAnimator
    {

        public LabLuminance80BAnimator() : base (80, "gelb",
            new CIELab(80, -47.675003, 0.13749695),
            new CIELab(80, -4.324997, -11.974998),
            new CIELab(80, 32.012497, -11.337494)
        ) { }

        public override Color getCheckAttractionColor()
        {
            return ColorSpaceConverter.LabtoRGB(new CIELab(80, -17.712502, 83.649994));
        }
    }

    public class LabLuminance80CAnimator : LabLuminanceAnimator
    {

        /// <summary>
        /// The order of the stops sets the direction of the blend: step 0 starts at the first value
        /// listed here and the last step ends at the third.
        /// </summary>
        public LabLuminance80CAnimator() : base (80, "orange-gelb",
            new CIELab(80, -55.325005, 78.55),
            new CIELab(80, -59.7875, 19.899994),
            new CIELab(80, -24.724998, -14.525002)
        ) { }

        public override Color getCheckAttractionColor()
        {
            return ColorSpaceConverter.LabtoRGB(new CIELab(80, 17.34999, 45.40001));
        }
    }
    #endregion

}

/*
 * Picks the key block for the fix point from the selected shape: null for the simple shape,
 * otherwise the block found under one fixed title, compared exactly.
 */
using System;
using Anops.Configuration;
using Anops.Training.Gui;

namespace Anops.Forms.Configuration.Controls
{
    internal sealed class GameKeySelector : IKeySelector
    {
        private readonly FixPointShapeBox box;

        public GameKeySelector(FixPointShapeBox box)
        {
            this.box = box;
        }

        public VirtualKeyBlock Key
        {
            get
            {
                if (String.Equals(this.box.Value, SimpleFixPointShape.Title))
                    return null;

                return VirtualKeyBlocks.Find("Pfeil nach links oder rechts");
            }
        }
    }
}

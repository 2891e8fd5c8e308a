/*
 * Holds the fixed catalogue of virtual key blocks and finds a block by its title. Each block pairs
 * a display title with one or more virtual keys: modifier keys, character keys built from a string
 * of characters, mouse buttons or special keys. Find walks AllKeyBlocks in array order and returns
 * the first block whose title equals the description exactly. It throws when no block matches.
 */
using System;
using System.Windows.Forms;

namespace Anops.Configuration
{
    static class VirtualKeyBlocks
    {
        /// <summary>
        /// The comparison is exact and case-sensitive. A null description throws
        /// NullReferenceException at the first Equals call, before any lookup.
        /// </summary>
        public static VirtualKeyBlock Find( string description )
        {
            // This one description is rewritten to the title of the U-Ü block before the search,
            // so both strings resolve to that same block.
            if ( description.Equals( "Tastenblock U-P,J-L,N-M" ) )
            {
                description = "Tastenblock U-Ü,J-Ä,N-Minus";
            }

            foreach (VirtualKeyBlock key in VirtualKeyBlocks.AllKeyBlocks)
            {
                if ( key.Title.Equals( description ) )
                    return key;
            }
            // A missing title raises a plain Exception rather than returning null, so callers must
            // pass a title that appears in AllKeyBlocks.
            throw new Exception("Invalid key");
        }

        /// <summary>
        /// Every title here is distinct, so Find's result does not depend on array order.
        /// VirtualCharKey.Build turns a string into one key per character, so the single letters
        /// use one-character strings. The last two entries each pass two special keys, so one block
        /// can stand for alternative keys, for example either Up or Down.
        /// </summary>
        public readonly static VirtualKeyBlock[] AllKeyBlocks = new VirtualKeyBlock[] {
            new VirtualKeyBlock( "Strg-Taste",          new VirtualModifierKey(Keys.ControlKey)), 
            new VirtualKeyBlock( "Umschalttaste",       new VirtualModifierKey(Keys.ShiftKey)), 
            new VirtualKeyBlock( "Leertaste",           new VirtualCharKey(' ') ),
            new VirtualKeyBlock( "Tastenblock Q-R,A-F,Y-V", VirtualCharKey.Build( "QWERASDFYXCV" ) ),
            new VirtualKeyBlock( "Tastenblock U-Ü,J-Ä,N-Minus", VirtualCharKey.Build("UIOPÜJKLÖÄNM,.-;:_#'+*") ),
            new VirtualKeyBlock( "Tastenreihe Q - P", VirtualCharKey.Build( "QWERTZUIOPÜ+*" ) ),
            new VirtualKeyBlock( "Tastenreihe A - L", VirtualCharKey.Build( "ASDFGHJKLÖÄ\'#" ) ),
            new VirtualKeyBlock( "Tastenreihe Y - M", VirtualCharKey.Build( "<>YXCVBNM;:_-.," ) ),
            new VirtualKeyBlock( "A", VirtualCharKey.Build("A") ),
            new VirtualKeyBlock( "B", VirtualCharKey.Build("B") ),
            new VirtualKeyBlock( "C", VirtualCharKey.Build("C") ),
            new VirtualKeyBlock( "D", VirtualCharKey.Build("D") ),
            new VirtualKeyBlock( "E", VirtualCharKey.Build("E") ),
            new VirtualKeyBlock( "F", VirtualCharKey.Build("F") ),
            new VirtualKeyBlock( "G", VirtualCharKey.Build("G") ),
            new VirtualKeyBlock( "H", VirtualCharKey.Build("H") ),
            new VirtualKeyBlock( "I", VirtualCharKey.Build("I") ),
            new VirtualKeyBlock( "J", VirtualCharKey.Build("J") ),
            new VirtualKeyBlock( "K", VirtualCharKey.Build("K") ),
            new VirtualKeyBlock( "L", VirtualCharKey.Build("L") ),
            new VirtualKeyBlock( "M", VirtualCharKey.Build("M") ),
            new VirtualKeyBlock( "N", VirtualCharKey.Build("N") ),
            new VirtualKeyBlock( "O", VirtualCharKey.Build("O") ),
            new VirtualKeyBlock( "P", VirtualCharKey.Build("P") ),
            new VirtualKeyBlock( "Q", VirtualCharKey.Build("Q") ),
            new VirtualKeyBlock( "R", VirtualCharKey.Build("R") ),
            new VirtualKeyBlock( "S", VirtualCharKey.Build("S") ),
            new VirtualKeyBlock( "T", VirtualCharKey.Build("T") ),
            new VirtualKeyBlock( "U", VirtualCharKey.Build("U") ),
            new VirtualKeyBlock( "V", VirtualCharKey.Build("V") ),
            new VirtualKeyBlock( "W", VirtualCharKey.Build("W") ),
            new VirtualKeyBlock( "X", VirtualCharKey.Build("X") ),
            new VirtualKeyBlock( "Y", VirtualCharKey.Build("Y") ),
            new VirtualKeyBlock( "Z", VirtualCharKey.Build("Z") ),
            new VirtualKeyBlock( "Linke Maustaste",     new VirtualMouseKey(MouseButtons.Left)), 
            new VirtualKeyBlock( "Mittlere Maustaste",  new VirtualMouseKey(MouseButtons.Middle)), 
            new VirtualKeyBlock( "Rechte Maustaste",    new VirtualMouseKey(MouseButtons.Right)),
            new VirtualKeyBlock( "Pfeil nach links",    new VirtualSpecialKey(Keys.Left)),
            new VirtualKeyBlock( "Pfeil nach rechts",   new VirtualSpecialKey(Keys.Right)),
            new VirtualKeyBlock( "Pfeil nach oben",     new VirtualSpecialKey(Keys.Up)),
            new VirtualKeyBlock( "Pfeil nach unten",    new VirtualSpecialKey(Keys.Down)),
            new VirtualKeyBlock( "Pfeil nach oben oder unten", 
                new VirtualSpecialKey(Keys.Up), 
                new VirtualSpecialKey(Keys.Down)),
            new VirtualKeyBlock( "Pfeil nach links oder rechts", 
                new VirtualSpecialKey(Keys.Left),
                new VirtualSpecialKey(Keys.Right)),
        };
    }
}

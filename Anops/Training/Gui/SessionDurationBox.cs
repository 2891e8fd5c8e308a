/*
 * A combo box preloaded with session lengths from 5 to 45 minutes in 5-minute steps. Value
 * converts between the selected entry and its minute count, parsed from the entry's text.
 */
using System;
using System.Windows.Forms;

namespace Anops.Training.Gui
{
    class SessionDurationBox : ComboBox
    {
        public SessionDurationBox()
            : base()
        {
            this.Items.Clear();
            this.Items.AddRange( new String[] 
            {
                "5 Minuten",
                "10 Minuten",
                "15 Minuten",
                "20 Minuten",
                "25 Minuten",
                "30 Minuten",
                "35 Minuten",
                "40 Minuten",
                "45 Minuten"
            } );
        }

        /// <summary>
        /// Parses the text before the first space. For example, "25 Minuten" becomes "25", which
        /// becomes 25.
        /// </summary>
        private int getIntegerValue( int index )
        {
            if ( index < 0||index >= this.Items.Count )
                throw new ArgumentOutOfRangeException( "Out of range" );

            string s = this.Items[index].ToString();
            s = s.Substring( 0, s.IndexOf(" ") );

            return Convert.ToInt32( s );
        }

        public int Value
        {
            get
            {
                // With nothing selected, SelectedIndex is -1, so reading Value throws
                // ArgumentOutOfRangeException.
                return this.getIntegerValue( this.SelectedIndex );
            }
            set
            {
                // A value with no matching entry, such as 12, leaves the current selection
                // unchanged.
                for(int idx = 0;idx < this.Items.Count;idx++)
                {
                    int n = this.getIntegerValue( idx );
                    if ( n == value )
                    {
                        this.SelectedIndex = idx;
                    }
                }
            }
        }        
    }
}

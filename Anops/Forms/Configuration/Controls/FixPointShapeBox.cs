/*
 * A combo box listing the available fix point shape titles, preselecting the first, whose Value
 * gets and sets the selected title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Training.Gui;

namespace Anops.Forms.Configuration.Controls
{
    internal sealed class FixPointShapeBox : ComboBox
    {
        public FixPointShapeBox() : base()
        {
            this.Items.Clear();
            this.Items.AddRange(FixPointShapes.AvailableShapeTitles);
            // Needs at least one title, since selecting index 0 in an empty list throws.
            this.SelectedIndex = 0;
        }

        public String Value
        {
            get
            {
                // The cast gives null when nothing is selected.
                return (String)this.SelectedItem;
            }
            // An unknown title has no index, so the lookup throws and falls back to the first entry.
            set
            {
                try
                {
                    this.SelectedItem = this.Items[this.Items.IndexOf(value)];
                }
                catch
                {
                    this.SelectedIndex = 0;
                }
            }
        }
    }
}

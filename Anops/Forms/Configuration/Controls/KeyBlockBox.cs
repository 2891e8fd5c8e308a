/*
 * A drop-down list of all key blocks, shown by their Title, whose Key property gets and sets the
 * selection as a VirtualKeyBlock.
 */
using System.Windows.Forms;
using Anops.Configuration;

namespace Anops.Forms.Configuration.Controls
{
    /// <summary>
    /// Offers every key block of VirtualKeyBlocks.AllKeyBlocks by its title.
    /// </summary>
    internal sealed class KeyBlockBox : ComboBox, IKeySelector
    {
        public KeyBlockBox() : base()
        {
            // DropDownList blocks typed text, so the Key getter's cast meets only listed blocks,
            // or null when nothing is selected.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DisplayMember = "Title";
            this.Items.AddRange(VirtualKeyBlocks.AllKeyBlocks);
        }

        public VirtualKeyBlock Key
        {
            get { return (VirtualKeyBlock)this.SelectedItem; }
            set { this.SelectedItem = value; }
        }
    }
}

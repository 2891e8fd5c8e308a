/*
 * Describes a bindable input that detects overlap with another binding and tests key-down, mouse
 * and character events against itself.
 */
using System.Windows.Forms;
using Anops.Configuration.Storage;
using AltaRix.Generic.Algorithmns;

namespace Anops.Configuration
{
    internal interface IVirtualKey
    {
        bool Conflicts(IVirtualKey other);
        bool Matches(KeyEventArgs e);
        bool Matches(MouseEventArgs e);
        bool Matches(KeyPressEventArgs e);
    }
}

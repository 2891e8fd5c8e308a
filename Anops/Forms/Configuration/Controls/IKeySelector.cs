/*
 * Declares a contract for controls that expose a selected virtual key block.
 */
namespace Anops.Forms.Configuration.Controls
{
    internal interface IKeySelector
    {
        Anops.Configuration.VirtualKeyBlock Key { get; }
    }
}

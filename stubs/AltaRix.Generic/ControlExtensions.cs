// Stand-in for the maker's generic library, which cannot be had: only the members the program calls.
using System.Windows.Forms;

namespace AltaRix.Generic.Components
{
	public static class ControlExtensions
	{
		/// <summary>True while the control, or one of its parents, is hosted by a forms designer.</summary>
		public static bool IsInDesignMode(this Control control)
		{
			for (Control c = control; c != null; c = c.Parent)
			{
				if (c.Site != null && c.Site.DesignMode) return true;
			}
			return false;
		}
	}
}

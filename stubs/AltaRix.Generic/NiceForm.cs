// Stand-in for the maker's generic library, which cannot be had: a plain base form for the program's windows.
using System.Windows.Forms;

namespace AltaRix.Generic.Forms
{
	public class NiceForm : Form
	{
	}
}

/*
 * Wraps one screen index for a selection list, whose text shows the monitor number and pixel size;
 * the index must exist in Screen.AllScreens when constructed.
 */
using System;
using System.Windows.Forms;

namespace Anops.Forms.Configuration
{
	class MonitorDevice
	{
		private String description;
		private int index;

		public MonitorDevice(int index)
		{
			this.index = index;
			this.description = "Monitor " + index + " (Auflösung: " + Screen.AllScreens[index].Bounds.Width + "x" + Screen.AllScreens[index].Bounds.Height + ")";
		}
		
		public int Index
		{
			get { return index; }
		}
	
		public override string ToString()
		{
 			return description;
		}

	}
}

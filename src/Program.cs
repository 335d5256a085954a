/*
 * Turns on visual styles and compatible text rendering, then runs FormMain until it closes.
 */
using System;
using System.Windows.Forms;

namespace Transfert_MC2100.UI
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormMain());
		}
	}
}

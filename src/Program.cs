using System;
using System.Windows.Forms;

namespace LoopFilterTool
{
	static class Program
	{
		/// <summary>
		/// The main entry point: opens the main window, which loads the start-up design.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Forms.mainForm());
		}
	}
}

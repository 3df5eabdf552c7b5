using System;
using System.Windows.Forms;

namespace DownUtility
{
	static class Program
	{
		/// <summary>
		/// The entry point: runs the main window.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Main());
		}
	}
}

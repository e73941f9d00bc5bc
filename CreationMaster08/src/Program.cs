using System;
using System.Windows.Forms;

namespace CreationMaster08
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			// FifaEnvironment takes Environment.CurrentDirectory as the launch folder, where the
			// Templates folder lies beside the program.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}

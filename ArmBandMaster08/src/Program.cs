using System;
using System.Windows.Forms;

namespace ArmBandMaster08
{
	internal static class Program
	{
		/// <summary>
		/// The form reads Armbands, Templates, Patch and Original from the current directory
		/// (FifaEnvironment.LaunchDir), so it is set to the program's folder first.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Application.Run(new ArmBandForm());
		}
	}
}

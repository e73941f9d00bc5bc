using System;
using System.IO;
using System.Windows.Forms;

namespace ManagerMaster08
{
    public static class Program
    {
        /// <summary>
        /// The working directory becomes the program's folder, which FifaEnvironment takes as the
        /// launch folder holding Templates.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Environment.CurrentDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}

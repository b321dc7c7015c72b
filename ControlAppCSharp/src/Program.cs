using System;
using System.Windows.Forms;

namespace ControlAppCSharp
{
    static class Program
    {
        /// <summary>
        /// Keeps the first five command-line arguments in Global.var and opens the main window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Global.var.argsLength = args.Length;
            if (args.Length > 0) Global.var.args0 = args[0];
            if (args.Length > 1) Global.var.args1 = args[1];
            if (args.Length > 2) Global.var.args2 = args[2];
            if (args.Length > 3) Global.var.args3 = args[3];
            if (args.Length > 4) Global.var.args4 = args[4];
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}

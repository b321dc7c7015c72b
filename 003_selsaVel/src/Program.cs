using System;
using System.Windows.Forms;

namespace selsaVel
{
    static class Program
    {
        /// <summary>
        /// The main entry point of the camera test program: runs the viewer window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmViewer());
        }
    }
}

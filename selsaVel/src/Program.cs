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
            // The serial helpers echo each camera command into Global.var.term; this program
            // shows no serial log, so the echo goes to a text box that is not shown.
            Global.var.term = new TextBox();
            // A reply that fails its check is sent again and counted in this label's number.
            Global.var.Retry_Cnt_Str = new Label { Text = "Retries:        0" };
            // Opens the Camera Link serial port of the camera, which every camera command uses.
            SerialFunctions.CameraLinkSerial.belbetec_clSerialInit(Global.var.serialIndex, ref Global.var.serialRef);
            Application.Run(new FrmViewer());
        }
    }
}

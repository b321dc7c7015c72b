using System;
using System.Drawing;
using System.Windows.Forms;

namespace selsaVel
{
    /// <summary>
    /// The "please wait" window Report.make_report shows while the report is built and disposes
    /// when it is done.
    /// </summary>
    public class frmWaitReport : Form
    {
        public frmWaitReport()
        {
            Label lblWait = new Label();
            lblWait.Text = "Generating report, please wait...";
            lblWait.Dock = DockStyle.Fill;
            lblWait.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblWait);

            Text = "Report";
            ClientSize = new Size(320, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}

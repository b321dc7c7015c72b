using System;
using System.Drawing;
using System.Windows.Forms;

namespace selsaVel
{
    /// <summary>
    /// Tuning help: twice a second, while FrmViewer has frame buffers, shows the mean of each
    /// tap's ROI in the current frame (C and D only in four-tap mode), as the tests measure them.
    /// </summary>
    public class frmLiveTools : Form
    {
        Label lblMeans;
        Timer tmrLive;

        public frmLiveTools()
        {
            lblMeans = new Label();
            lblMeans.Dock = DockStyle.Fill;
            lblMeans.Font = new Font(FontFamily.GenericMonospace, 12);
            lblMeans.Text = "No frame";
            Controls.Add(lblMeans);

            Text = "Tuning Help";
            ClientSize = new Size(260, 110);

            tmrLive = new Timer();
            // A Forms timer ticks on the UI thread, so a tick can also run inside a trigger's
            // DoEvents during a test.
            tmrLive.Interval = 500;
            tmrLive.Tick += new EventHandler(tmrLive_Tick);
            tmrLive.Start();
            FormClosed += delegate { tmrLive.Stop(); };
        }

        private void tmrLive_Tick(object sender, EventArgs e)
        {
            // Without buffers the label keeps its last text, which is "No frame" before the first
            // frame.
            if (FrmViewer.m_Buffers == null)
                return;

            string text = "Tap A mean: " + Tap_Mean(Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y) + "\n" +
                          "Tap B mean: " + Tap_Mean(Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y);
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                text += "\nTap C mean: " + Tap_Mean(Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y) + "\n" +
                        "Tap D mean: " + Tap_Mean(Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y);
            lblMeans.Text = text;
        }

        private string Tap_Mean(int UL_X, int UL_Y)
        {
            // Uses the regions and step that base_reset set for the current tap mode; "#0.0" keeps
            // one decimal, so 127.46 shows as "127.5".
            return ImageProcessing.Average_ROI_Color(UL_X, UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET,
                Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR).ToString("#0.0");
        }
    }
}

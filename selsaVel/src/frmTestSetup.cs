using System;
using System.Drawing;
using System.Windows.Forms;

namespace selsaVel
{
    /// <summary>
    /// Test setup: shown modally before each run for the serial number and the test flags, and
    /// home of the camera setup routines the tests share (tap mode reset, exposure for a DN level,
    /// default mode).
    /// </summary>
    public class frmTestSetup : Form
    {
        /// <summary>
        /// The latest instance; every new instance replaces it, and the constructor does no camera
        /// work, so callers can create one just to refresh this.
        /// </summary>
        static public frmTestSetup Setupinstance;

        private Label lblSerial;
        private TextBox txtSerial;
        private CheckBox chkAutoRun;
        private CheckBox chkLin;
        private CheckBox chkPTC;
        private CheckBox chkGain;
        private CheckBox chkPDC;
        private CheckBox chkSUB;
        private CheckBox chkSTD;
        private CheckBox chkCOC;
        private CheckBox chkReport;
        private Label lblStatus;
        private Button btnOK;

        public frmTestSetup()
        {
            InitializeComponent();
            Setupinstance = this;

            txtSerial.Text = Global.var.REPORT.SERIAL_NUMBER;
            chkAutoRun.Checked = Global.var.REPORT.AUTO_RUN;
            chkLin.Checked = Global.var.Linearity_Test.RUN_TEST;
            chkPTC.Checked = Global.var.PTC_Test.RUN_TEST;
            chkGain.Checked = Global.var.SYSTEM_GAIN_TEST.RUN_TEST;
            chkPDC.Checked = Global.var.PDC.RUN_TEST;
            chkSUB.Checked = Global.var.SUB.RUN_TEST;
            chkSTD.Checked = Global.var.STDDEV.RUN_TEST;
            chkCOC.Checked = Global.var.COC.RUN_TEST;
            chkReport.Checked = Global.var.REPORT.GENERATE_REPORT;
        }

        /// <summary>
        /// Shows the state of the running test.
        /// </summary>
        public string setLabel
        {
            get { return lblStatus.Text; }
            set
            {
                lblStatus.Text = value;
                lblStatus.Refresh();
            }
        }

        /// <summary>
        /// Keeps the serial number and flags for the run and makes the report folder
        /// REPORT_PATH\&lt;serial&gt;_Report that every test writes into.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Global.var.REPORT.SERIAL_NUMBER = txtSerial.Text.Trim();
            Global.var.REPORT.AUTO_RUN = chkAutoRun.Checked;
            Global.var.Linearity_Test.RUN_TEST = chkLin.Checked;
            Global.var.PTC_Test.RUN_TEST = chkPTC.Checked;
            Global.var.SYSTEM_GAIN_TEST.RUN_TEST = chkGain.Checked;
            Global.var.PDC.RUN_TEST = chkPDC.Checked;
            Global.var.SUB.RUN_TEST = chkSUB.Checked;
            Global.var.STDDEV.RUN_TEST = chkSTD.Checked;
            Global.var.COC.RUN_TEST = chkCOC.Checked;
            Global.var.REPORT.GENERATE_REPORT = chkReport.Checked;
            System.IO.Directory.CreateDirectory(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report");
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Puts the camera in the given tap mode with triggered exposure and sets what the tests
        /// read for it: the frame delay of that mode, the tap regions and the pixel step. It only
        /// talks to the camera, never to the acquisition objects, which may not exist.
        /// </summary>
        public static void base_reset(int TAP_MODE)
        {
            CameraFunctions.Common.readout_mode("TPE");
            // The readout mode register counts the taps from 0: 1 tap is 0, 2 taps 1, 4 taps 3.
            CameraFunctions.Common.camera_output = TAP_MODE - 1;

            switch (TAP_MODE)
            {
                case 1:
                    Global.var.CAMERA.DELAY = Global.var.CAMERA.DELAY_1T;
                    break;
                case 2:
                    Global.var.CAMERA.DELAY = Global.var.CAMERA.DELAY_2T;
                    break;
                default:
                    Global.var.CAMERA.DELAY = Global.var.CAMERA.DELAY_4T;
                    break;
            }

            // A colour sensor is measured on every other pixel of its Bayer pattern.
            Global.var.ROI.STEP = Global.var.CAMERA.COLOR ? 2 : 1;

            // One 100 x 100 region in the middle of each tap's part of the frame: the taps split
            // the sensor into halves side by side (A left, B right), and at 4 taps the lower half
            // again (C left, D right).
            Global.var.ROI.ROIX = 100;
            Global.var.ROI.ROIY = 100;
            int half_x = SENSOR_WIDTH / 2;
            int half_y = (TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP) ? SENSOR_HEIGHT / 2 : SENSOR_HEIGHT;
            Global.var.ROI.TAP_A_UL_X = (half_x - Global.var.ROI.ROIX) / 2;
            Global.var.ROI.TAP_A_UL_Y = (half_y - Global.var.ROI.ROIY) / 2;
            Global.var.ROI.TAP_B_UL_X = half_x + Global.var.ROI.TAP_A_UL_X;
            Global.var.ROI.TAP_B_UL_Y = Global.var.ROI.TAP_A_UL_Y;
            Global.var.ROI.TAP_C_UL_X = Global.var.ROI.TAP_A_UL_X;
            Global.var.ROI.TAP_C_UL_Y = half_y + Global.var.ROI.TAP_A_UL_Y;
            Global.var.ROI.TAP_D_UL_X = Global.var.ROI.TAP_B_UL_X;
            Global.var.ROI.TAP_D_UL_Y = Global.var.ROI.TAP_C_UL_Y;
        }

        /// <summary>
        /// Size of the camera's frame.
        /// </summary>
        const int SENSOR_WIDTH = 1024;
        const int SENSOR_HEIGHT = 1024;

        /// <summary>
        /// Free-running readout at the INI's tap mode, the state the camera is saved in.
        /// </summary>
        public static void set_default_mode()
        {
            base_reset(Global.var.CAMERA.TAP_MODE);
            CameraFunctions.Common.readout_mode("FR");
        }

        /// <summary>
        /// Sets the exposure so the mean of the given colour (row and column offset and step of
        /// its pixels) over the middle of the frame reaches DN. The exposure is halved in on
        /// within MIN_TPE_EXP_MS..MAX_TPE_EXP_MS, so a DN out of reach leaves it at that end of
        /// the range.
        /// </summary>
        public static void set_DN(int DN, Color test_color, int row_offset, int column_offset, int step)
        {
            set_exposure(DN, (x, y, w, h) => ImageProcessing.Average_ROI_Color(x, y, w, h, row_offset, column_offset, step, test_color));
        }

        public void set_exposure_for_DN(int DN, Color test_color, int row_offset, int column_offset, int step)
        {
            setLabel = "Setting exposure for " + DN.ToString() + " DN";
            set_DN(DN, test_color, row_offset, column_offset, step);
        }

        public void set_exposure_for_DN_Truesense(int DN, Color test_color)
        {
            setLabel = "Setting exposure for " + DN.ToString() + " DN";
            set_exposure(DN, (x, y, w, h) => ImageProcessing.Average_ROI_Truesense(x, y, w, h, test_color));
        }

        private static void set_exposure(int DN, Func<int, int, int, int, double> mean_of)
        {
            double low = Global.var.CAMERA.MIN_TPE_EXP_MS;
            double high = Global.var.CAMERA.MAX_TPE_EXP_MS;
            int width = FrmViewer.m_Buffers.Width;
            int height = FrmViewer.m_Buffers.Height;

            for (int i = 0; i < 12; i++)
            {
                CameraFunctions.Common.TPE = (low + high) / 2;
                Trigger.soft_trigger_delay();
                if (mean_of(width / 4, height / 4, width / 2, height / 2) < DN)
                    low = (low + high) / 2;
                else
                    high = (low + high) / 2;
            }
            CameraFunctions.Common.TPE = (low + high) / 2;
            Trigger.soft_trigger_delay();
        }

        private void InitializeComponent()
        {
            this.lblSerial = new Label();
            this.txtSerial = new TextBox();
            this.chkAutoRun = new CheckBox();
            this.chkLin = new CheckBox();
            this.chkPTC = new CheckBox();
            this.chkGain = new CheckBox();
            this.chkPDC = new CheckBox();
            this.chkSUB = new CheckBox();
            this.chkSTD = new CheckBox();
            this.chkCOC = new CheckBox();
            this.chkReport = new CheckBox();
            this.lblStatus = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();

            this.lblSerial.Location = new Point(12, 15);
            this.lblSerial.Size = new Size(90, 20);
            this.lblSerial.Text = "Serial Number";
            this.txtSerial.Location = new Point(105, 12);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new Size(160, 20);

            CheckBox[] boxes = { chkAutoRun, chkLin, chkPTC, chkGain, chkPDC, chkSUB, chkSTD, chkCOC, chkReport };
            string[] names = { "Auto Run per INI", "Linearity", "PTC", "System Gain", "Pixel Defects", "Substrate", "Std Dev", "COC", "Generate Report" };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Location = new Point(15, 42 + 22 * i);
                boxes[i].Size = new Size(250, 20);
                boxes[i].Text = names[i];
                boxes[i].Name = "chk" + names[i].Replace(" ", "");
                this.Controls.Add(boxes[i]);
            }

            this.lblStatus.Location = new Point(12, 245);
            this.lblStatus.Size = new Size(260, 20);
            this.lblStatus.Name = "lblStatus";
            this.btnOK.Location = new Point(190, 270);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(280, 305);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmTestSetup";
            this.Text = "Test Setup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SerialFunctions;
using Global;

namespace ControlAppCSharp
{
    /// <summary>
    /// Main window of the control program: opens the Camera Link serial port, reads the camera's
    /// identity into Global.var, holds the serial log, the retry count and the BIT window that
    /// strings.cs writes to, and opens each tool window.
    /// </summary>
    public class frmMain : Form
    {
        public TextBox txtTerm;
        public Label lblRetries;
        public TextBox txtBIT;
        public Button cmdStatusLED;
        public Button cmdMainBIT;
        public Button cmdStatusRegs;
        public Button cmdBITClear;
        public Label lblPort;
        public Label lblIdentity;
        public FlowLayoutPanel pnlTools;
        public bool Connected = false;

        public frmMain()
        {
            Text = "Camera Control";
            ClientSize = new Size(900, 640);
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);

            lblPort = new Label { Location = new Point(8, 8), Size = new Size(560, 20) };
            lblIdentity = new Label { Location = new Point(8, 30), Size = new Size(560, 40) };

            txtTerm = new TextBox { Location = new Point(8, 76), Size = new Size(560, 380), Multiline = true, ScrollBars = ScrollBars.Vertical, Font = new Font(FontFamily.GenericMonospace, 8.25f) };
            // strings.Send parses the count after the first 16 characters of this text.
            lblRetries = new Label { Location = new Point(8, 462), Size = new Size(200, 20), Text = "Retries:        0" };

            txtBIT = new TextBox { Location = new Point(8, 486), Size = new Size(430, 146), Multiline = true, ScrollBars = ScrollBars.Vertical };
            cmdStatusLED = new Button { Location = new Point(446, 486), Size = new Size(122, 24), Text = "Status" };
            cmdMainBIT = new Button { Location = new Point(446, 514), Size = new Size(122, 24), Text = "Run BIT" };
            cmdStatusRegs = new Button { Location = new Point(446, 542), Size = new Size(122, 24), Text = "Status Registers" };
            cmdBITClear = new Button { Location = new Point(446, 570), Size = new Size(122, 24), Text = "Clear BIT" };
            cmdMainBIT.Click += (s, e) => strings.dragster_process_main_BIT(s, e, true);
            cmdStatusRegs.Click += strings.dragster_check_status_registers;
            cmdBITClear.Click += strings.dragster_BIT_window_clear;

            pnlTools = new FlowLayoutPanel { Location = new Point(580, 8), Size = new Size(312, 624), FlowDirection = FlowDirection.TopDown };
            AddTool("Camera Info", () => new frmInfo());
            AddTool("Readout", () => new frmReadout());
            AddTool("Mode Registers", () => new FrmModeReg_HSV());
            AddTool("Autotune", () => new frmAutotune());
            AddTool("Copy User Set", () => new frmCopyUser());
            AddTool("EEPROM", () => new frmEEPROM_TG6());
            AddTool("FPGA Serdes", () => new frmFPGASerdesHSV());
            AddTool("Four Tap ADC", () => new frmFourTapADC());
            AddTool("Pixel Defect Map", () => new frmPDC_COL_HSV());
            AddTool("Save / Load Files", () => new frmSaveLoadFiles());
            AddTool("Trigger / Strobe", () => new frmTriggerStrobe());

            Controls.AddRange(new Control[] { lblPort, lblIdentity, txtTerm, lblRetries, txtBIT, cmdStatusLED,
                cmdMainBIT, cmdStatusRegs, cmdBITClear, pnlTools });

            var.term = txtTerm;
            var.Retry_Cnt_Str = lblRetries;
            var.textBox_BIT = txtBIT;
            var.Status_LED = cmdStatusLED;

            Load += frmMain_Load;
        }

        /// <summary>One button per tool window; each click opens a new instance of it.</summary>
        public Button AddTool(string caption, Func<Form> create)
        {
            Button b = new Button { Size = new Size(300, 30), Text = caption, Enabled = false };
            b.Click += (s, e) => create().Show();
            pnlTools.Controls.Add(b);
            return b;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            Connected = OpenPort();
            if (Connected)
            {
                ReadIdentity();
                foreach (Control c in pnlTools.Controls)
                    c.Enabled = true;
            }
        }

        /// <summary>
        /// Lists the Camera Link serial ports and opens the one at var.serialIndex. Returns false
        /// and logs the library's error text when there is no port or it does not open.
        /// </summary>
        public bool OpenPort()
        {
            int status, i, nameBytes, IDBytes, version = 0;
            StringBuilder manufacturerName, portID;

            status = CameraLinkSerial.belbetec_clGetNumPorts(ref var.numPorts);
            if (status != 0 || var.numPorts == 0)
            {
                strings.echo_string(var.term, "No Camera Link serial port\r\n" + (status != 0 ? CameraLinkSerial.clErrorParse(status) + "\r\n" : ""));
                return false;
            }
            for (i = 0; i < var.numPorts && i < var.ports.Length; i++)
            {
                nameBytes = 256; IDBytes = 256;
                manufacturerName = new StringBuilder(nameBytes);
                portID = new StringBuilder(IDBytes);
                status = CameraLinkSerial.belbetec_clGetPortInfo(i, manufacturerName, ref nameBytes, portID, ref IDBytes, ref version);
                if (status != 0)
                    continue;
                var.mfr[i] = manufacturerName.ToString();
                var.port_ID[i] = portID.ToString();
                var.ports[i] = var.mfr[i] + " " + var.port_ID[i];
                strings.echo_string(var.term, "Port " + i + ": " + var.ports[i] + "\r\n");
            }
            status = CameraLinkSerial.belbetec_clSerialInit(var.serialIndex, ref var.serialRef);
            if (status != 0)
            {
                strings.echo_string(var.term, CameraLinkSerial.clErrorParse(status) + "\r\n");
                return false;
            }
            lblPort.Text = "Port: " + var.ports[var.serialIndex];
            return true;
        }

        /// <summary>
        /// Reads the camera's identity through Common, with the same commands frmInfo uses: model number (its 4 hex
        /// digits in CameraType, in decimal as frmInfo shows it in CameraName), serial number
        /// (decimal), and the micro and FPGA revisions as 4 hex digits each, major then minor.
        /// </summary>
        public void ReadIdentity()
        {
            CameraFunctions.Common.dummy_read();
            var.CameraType = CameraFunctions.Common.camera_family;
            var.CameraName = long.Parse(var.CameraType, System.Globalization.NumberStyles.HexNumber).ToString();
            var.CameraSerlNum = CameraFunctions.Common.serial_number.ToString();
            var.MicroRevison = strings.right(CameraFunctions.Common.microcontroller_major_rev, 2)
                + strings.right(CameraFunctions.Common.microcontroller_minor_rev, 2);
            var.FPGARevison = strings.right(CameraFunctions.Common.FPGA_major_rev, 2)
                + strings.right(CameraFunctions.Common.FPGA_minor_rev, 2);
            lblIdentity.Text = "Camera " + var.CameraName + " (type " + var.CameraType + ")   S/N " + var.CameraSerlNum
                + "\r\nMicro " + var.MicroRevison + "   FPGA " + var.FPGARevison;
            Text = "Camera Control  :   " + var.CameraName;
        }
    }
}

/*
 * Reads four 16-bit mode registers from the camera and shows each one as its raw hex text plus
 * sixteen checkboxes, one per bit. When the form loads, it sends one read whose response is never
 * used. It then reads register indices "0000" to "0003" in order and passes each response string
 * to the matching SetModeN method. Each SetModeN method parses the string as hex and sets checkbox
 * N_i from bit i of the value. The Refresh button runs the same load handler again, so a refresh
 * and the first display follow the same path through the code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SerialFunctions;

namespace ControlAppCSharp
{
    /// <summary>
    /// Mode Register Form for HSV Camera 
    /// </summary>
    public class FrmModeReg_HSV : Form
    {
        /// <summary>
        /// Builds the controls only. The camera reads happen later, in the Load handler that
        /// InitializeComponent attaches, when the form is first shown.
        /// </summary>
        public FrmModeReg_HSV()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles Form.Load and is also called by cmdRefresh_Click. The reads run one after
        /// another and each response goes straight into its SetModeN call. If a response is not
        /// valid hex, long.Parse throws inside SetModeN. The remaining reads and the title update
        /// then do not run, and the registers already shown keep their new values.
        /// </summary>
        private void FrmModeReg_HSV_Load(object sender, EventArgs e)
        {
            // Nothing in this method looks at the response of this first read, because the next
            // statement overwrites resp before it is used.
            string resp = strings.ReadCamera("04", "07", "0000", "Dummy read");
            // Mode Register 1 
            resp = strings.ReadCamera("05", "00", "0000", "Read Mode Reg 1");
            SetMode1(resp);

            // Only the third argument changes between the four register reads. "0000" to "0003"
            // select registers 1 to 4, while "05" and "00" stay the same.
            resp = strings.ReadCamera("05", "00", "0001", "Read Mode Reg 2");
            SetMode2(resp);

            resp = strings.ReadCamera("05", "00", "0002", "Read Mode Reg 3");
            SetMode3(resp);

            resp = strings.ReadCamera("05", "00", "0003", "Read Mode Reg 4");
            SetMode4(resp);

            // Builds the window caption from the current Text plus the camera name and the micro
            // and FPGA revision values held in Global.var.
            this.Text = this.Text + "  :   " + Global.var.CameraName + "    Micro " + Global.var.MicroRevison + "  FPGA " + Global.var.FPGARevison;
        }

        /// <summary>
        /// Shows the raw response in textModeReg1, then maps the low 16 bits of its hex value onto
        /// chkMode1_0 to chkMode1_15. Each box is cleared before it is tested, so a bit that has
        /// dropped since the last refresh unticks its box. Example: "8001" parses to 32769
        /// (0x8001). Bit 0 (mask 1) and bit 15 (mask 32768) match, so only chkMode1_0 and
        /// chkMode1_15 end up checked. Bits above 15 have no checkbox and are ignored.
        /// </summary>
        private void SetMode1(string resp)
        {
            textModeReg1.Text = resp;
            // NumberStyles.HexNumber takes plain hex digits with optional surrounding whitespace
            // but no "0x" prefix. An empty string throws FormatException, and more than 16 hex
            // digits throws OverflowException.
            long num = long.Parse(resp, System.Globalization.NumberStyles.HexNumber);
            // The mask starts at bit 0. Each following step doubles it, giving 1, 2, 4 … 32768 for
            // bits 0 to 15. A long holds all of these without overflow.
            long mask = 1;

            chkMode1_0.Checked = false;
            // Because the mask has a single bit set, comparing the AND result with the mask is the
            // same as testing that result for nonzero.
            if ((num & mask) == mask)
            {
                chkMode1_0.Checked = true;
            }

            // Moves the mask to the next higher bit. Each block below tests exactly one bit, so
            // the order of these blocks must match the checkbox numbering.
            mask = mask * 2;
            chkMode1_1.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_1.Checked = true;
            }

            mask = mask * 2;
            chkMode1_2.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_2.Checked = true;
            }

            mask = mask * 2;
            chkMode1_3.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_3.Checked = true;
            }

            mask = mask * 2;
            chkMode1_4.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_4.Checked = true;
            }

            mask = mask * 2;
            chkMode1_5.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_5.Checked = true;
            }

            mask = mask * 2;
            chkMode1_6.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_6.Checked = true;
            }

            mask = mask * 2;
            chkMode1_7.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_7.Checked = true;
            }

            mask = mask * 2;
            chkMode1_8.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_8.Checked = true;
            }

            mask = mask * 2;
            chkMode1_9.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_9.Checked = true;
            }

            mask = mask * 2;
            chkMode1_10.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_10.Checked = true;
            }

            mask = mask * 2;
            chkMode1_11.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_11.Checked = true;
            }

            mask = mask * 2;
            chkMode1_12.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_12.Checked = true;
            }

            mask = mask * 2;
            chkMode1_13.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_13.Checked = true;
            }

            mask = mask * 2;
            chkMode1_14.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_14.Checked = true;
            }

            mask = mask * 2;
            chkMode1_15.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode1_15.Checked = true;
            }
        }

        /// <summary>
        /// Applies the same clear-then-test scheme to register 2: the text goes to textModeReg2 and
        /// bit i goes to chkMode2_i. Example: "0006" is 6 = 0b110, so only chkMode2_1 and
        /// chkMode2_2 are checked and the other fourteen are cleared.
        /// </summary>
        private void SetMode2(string resp)
        {
            textModeReg2.Text = resp;
            // Uses the same hex rules as register 1. A malformed response throws here, before any
            // checkbox in this group has been touched, though textModeReg2 already shows the raw
            // text.
            long num = long.Parse(resp, System.Globalization.NumberStyles.HexNumber);
            long mask = 1;

            chkMode2_0.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_0.Checked = true;
            }

            mask = mask * 2;
            chkMode2_1.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_1.Checked = true;
            }

            mask = mask * 2;
            chkMode2_2.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_2.Checked = true;
            }

            mask = mask * 2;
            chkMode2_3.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_3.Checked = true;
            }

            mask = mask * 2;
            chkMode2_4.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_4.Checked = true;
            }

            mask = mask * 2;
            chkMode2_5.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_5.Checked = true;
            }

            mask = mask * 2;
            chkMode2_6.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_6.Checked = true;
            }

            mask = mask * 2;
            chkMode2_7.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_7.Checked = true;
            }

            mask = mask * 2;
            chkMode2_8.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_8.Checked = true;
            }

            mask = mask * 2;
            chkMode2_9.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_9.Checked = true;
            }

            mask = mask * 2;
            chkMode2_10.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_10.Checked = true;
            }

            mask = mask * 2;
            chkMode2_11.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_11.Checked = true;
            }

            mask = mask * 2;
            chkMode2_12.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_12.Checked = true;
            }

            mask = mask * 2;
            chkMode2_13.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_13.Checked = true;
            }

            mask = mask * 2;
            chkMode2_14.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_14.Checked = true;
            }

            mask = mask * 2;
            chkMode2_15.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode2_15.Checked = true;
            }
        }

        /// <summary>
        /// Applies the same scheme to register 3, filling textModeReg3 and chkMode3_0 to
        /// chkMode3_15. Example: "1000" is 4096 = 2^12, so the only box left checked is
        /// chkMode3_12.
        /// </summary>
        private void SetMode3(string resp)
        {
            textModeReg3.Text = resp;
            long num = long.Parse(resp, System.Globalization.NumberStyles.HexNumber);
            // The mask reaches 4096 on the thirteenth step. That step is the one that tests
            // chkMode3_12.
            long mask = 1;

            chkMode3_0.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_0.Checked = true;
            }

            mask = mask * 2;
            chkMode3_1.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_1.Checked = true;
            }

            mask = mask * 2;
            chkMode3_2.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_2.Checked = true;
            }

            mask = mask * 2;
            chkMode3_3.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_3.Checked = true;
            }

            mask = mask * 2;
            chkMode3_4.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_4.Checked = true;
            }

            mask = mask * 2;
            chkMode3_5.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_5.Checked = true;
            }

            mask = mask * 2;
            chkMode3_6.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_6.Checked = true;
            }

            mask = mask * 2;
            chkMode3_7.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_7.Checked = true;
            }

            mask = mask * 2;
            chkMode3_8.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_8.Checked = true;
            }

            mask = mask * 2;
            chkMode3_9.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_9.Checked = true;
            }

            mask = mask * 2;
            chkMode3_10.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_10.Checked = true;
            }

            mask = mask * 2;
            chkMode3_11.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_11.Checked = true;
            }

            mask = mask * 2;
            chkMode3_12.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_12.Checked = true;
            }

            mask = mask * 2;
            chkMode3_13.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_13.Checked = true;
            }

            mask = mask * 2;
            chkMode3_14.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_14.Checked = true;
            }

            mask = mask * 2;
            chkMode3_15.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode3_15.Checked = true;
            }
        }

        /// <summary>
        /// Applies the same scheme to register 4, filling textModeReg4 and chkMode4_0 to
        /// chkMode4_15. Example: "0210" is 0x0200 + 0x0010 = 528, so chkMode4_4 (mask 16) and
        /// chkMode4_9 (mask 512) are checked and the rest are cleared.
        /// </summary>
        private void SetMode4(string resp)
        {
            textModeReg4.Text = resp;
            long num = long.Parse(resp, System.Globalization.NumberStyles.HexNumber);
            long mask = 1;

            chkMode4_0.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_0.Checked = true;
            }

            mask = mask * 2;
            chkMode4_1.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_1.Checked = true;
            }

            mask = mask * 2;
            chkMode4_2.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_2.Checked = true;
            }

            mask = mask * 2;
            chkMode4_3.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_3.Checked = true;
            }

            mask = mask * 2;
            chkMode4_4.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_4.Checked = true;
            }

            mask = mask * 2;
            chkMode4_5.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_5.Checked = true;
            }

            mask = mask * 2;
            chkMode4_6.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_6.Checked = true;
            }

            mask = mask * 2;
            chkMode4_7.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_7.Checked = true;
            }

            mask = mask * 2;
            chkMode4_8.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_8.Checked = true;
            }

            mask = mask * 2;
            chkMode4_9.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_9.Checked = true;
            }

            mask = mask * 2;
            chkMode4_10.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_10.Checked = true;
            }

            mask = mask * 2;
            chkMode4_11.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_11.Checked = true;
            }

            mask = mask * 2;
            chkMode4_12.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_12.Checked = true;
            }

            mask = mask * 2;
            chkMode4_13.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_13.Checked = true;
            }

            mask = mask * 2;
            chkMode4_14.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_14.Checked = true;
            }

            mask = mask * 2;
            chkMode4_15.Checked = false;
            if ((num & mask) == mask)
            {
                chkMode4_15.Checked = true;
            }
        }

        /// <summary>
        /// Re-runs the whole load sequence: the first read, the four register reads, the checkbox
        /// updates and the caption update. It passes its own sender and args through, which the
        /// load handler does not use.
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            FrmModeReg_HSV_Load(sender, e);
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose. InitializeComponent never
        /// assigns components, so it stays null and the guard skips that call. The base Form still
        /// disposes the child controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates four group boxes side by side, each holding a text box and sixteen checkboxes.
        /// In each column bit 15 is at the top (y = 20) and bit 0 at the bottom (y = 376), with the
        /// text box placed in the gap between bit 8 and bit 7. Only the Refresh click and the form
        /// Load event get handlers. Ticking a checkbox therefore writes nothing back, and the next
        /// refresh replaces it. SuspendLayout and ResumeLayout group the layout work while the
        /// controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textModeReg1 = new System.Windows.Forms.TextBox();
            this.chkMode1_0 = new System.Windows.Forms.CheckBox();
            this.chkMode1_1 = new System.Windows.Forms.CheckBox();
            this.chkMode1_2 = new System.Windows.Forms.CheckBox();
            this.chkMode1_3 = new System.Windows.Forms.CheckBox();
            this.chkMode1_4 = new System.Windows.Forms.CheckBox();
            this.chkMode1_5 = new System.Windows.Forms.CheckBox();
            this.chkMode1_6 = new System.Windows.Forms.CheckBox();
            this.chkMode1_7 = new System.Windows.Forms.CheckBox();
            this.chkMode1_8 = new System.Windows.Forms.CheckBox();
            this.chkMode1_9 = new System.Windows.Forms.CheckBox();
            this.chkMode1_10 = new System.Windows.Forms.CheckBox();
            this.chkMode1_11 = new System.Windows.Forms.CheckBox();
            this.chkMode1_12 = new System.Windows.Forms.CheckBox();
            this.chkMode1_13 = new System.Windows.Forms.CheckBox();
            this.chkMode1_14 = new System.Windows.Forms.CheckBox();
            this.chkMode1_15 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textModeReg2 = new System.Windows.Forms.TextBox();
            this.chkMode2_0 = new System.Windows.Forms.CheckBox();
            this.chkMode2_1 = new System.Windows.Forms.CheckBox();
            this.chkMode2_2 = new System.Windows.Forms.CheckBox();
            this.chkMode2_3 = new System.Windows.Forms.CheckBox();
            this.chkMode2_4 = new System.Windows.Forms.CheckBox();
            this.chkMode2_5 = new System.Windows.Forms.CheckBox();
            this.chkMode2_6 = new System.Windows.Forms.CheckBox();
            this.chkMode2_7 = new System.Windows.Forms.CheckBox();
            this.chkMode2_8 = new System.Windows.Forms.CheckBox();
            this.chkMode2_9 = new System.Windows.Forms.CheckBox();
            this.chkMode2_10 = new System.Windows.Forms.CheckBox();
            this.chkMode2_11 = new System.Windows.Forms.CheckBox();
            this.chkMode2_12 = new System.Windows.Forms.CheckBox();
            this.chkMode2_13 = new System.Windows.Forms.CheckBox();
            this.chkMode2_14 = new System.Windows.Forms.CheckBox();
            this.chkMode2_15 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textModeReg3 = new System.Windows.Forms.TextBox();
            this.chkMode3_0 = new System.Windows.Forms.CheckBox();
            this.chkMode3_1 = new System.Windows.Forms.CheckBox();
            this.chkMode3_2 = new System.Windows.Forms.CheckBox();
            this.chkMode3_3 = new System.Windows.Forms.CheckBox();
            this.chkMode3_4 = new System.Windows.Forms.CheckBox();
            this.chkMode3_5 = new System.Windows.Forms.CheckBox();
            this.chkMode3_6 = new System.Windows.Forms.CheckBox();
            this.chkMode3_7 = new System.Windows.Forms.CheckBox();
            this.chkMode3_8 = new System.Windows.Forms.CheckBox();
            this.chkMode3_9 = new System.Windows.Forms.CheckBox();
            this.chkMode3_10 = new System.Windows.Forms.CheckBox();
            this.chkMode3_11 = new System.Windows.Forms.CheckBox();
            this.chkMode3_12 = new System.Windows.Forms.CheckBox();
            this.chkMode3_13 = new System.Windows.Forms.CheckBox();
            this.chkMode3_14 = new System.Windows.Forms.CheckBox();
            this.chkMode3_15 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textModeReg4 = new System.Windows.Forms.TextBox();
            this.chkMode4_0 = new System.Windows.Forms.CheckBox();
            this.chkMode4_1 = new System.Windows.Forms.CheckBox();
            this.chkMode4_2 = new System.Windows.Forms.CheckBox();
            this.chkMode4_3 = new System.Windows.Forms.CheckBox();
            this.chkMode4_4 = new System.Windows.Forms.CheckBox();
            this.chkMode4_5 = new System.Windows.Forms.CheckBox();
            this.chkMode4_6 = new System.Windows.Forms.CheckBox();
            this.chkMode4_7 = new System.Windows.Forms.CheckBox();
            this.chkMode4_8 = new System.Windows.Forms.CheckBox();
            this.chkMode4_9 = new System.Windows.Forms.CheckBox();
            this.chkMode4_10 = new System.Windows.Forms.CheckBox();
            this.chkMode4_11 = new System.Windows.Forms.CheckBox();
            this.chkMode4_12 = new System.Windows.Forms.CheckBox();
            this.chkMode4_13 = new System.Windows.Forms.CheckBox();
            this.chkMode4_14 = new System.Windows.Forms.CheckBox();
            this.chkMode4_15 = new System.Windows.Forms.CheckBox();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textModeReg1);
            this.groupBox1.Controls.Add(this.chkMode1_0);
            this.groupBox1.Controls.Add(this.chkMode1_1);
            this.groupBox1.Controls.Add(this.chkMode1_2);
            this.groupBox1.Controls.Add(this.chkMode1_3);
            this.groupBox1.Controls.Add(this.chkMode1_4);
            this.groupBox1.Controls.Add(this.chkMode1_5);
            this.groupBox1.Controls.Add(this.chkMode1_6);
            this.groupBox1.Controls.Add(this.chkMode1_7);
            this.groupBox1.Controls.Add(this.chkMode1_8);
            this.groupBox1.Controls.Add(this.chkMode1_9);
            this.groupBox1.Controls.Add(this.chkMode1_10);
            this.groupBox1.Controls.Add(this.chkMode1_11);
            this.groupBox1.Controls.Add(this.chkMode1_12);
            this.groupBox1.Controls.Add(this.chkMode1_13);
            this.groupBox1.Controls.Add(this.chkMode1_14);
            this.groupBox1.Controls.Add(this.chkMode1_15);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(188, 401);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mode Register 1";
            // 
            // textModeReg1
            // 
            this.textModeReg1.Location = new System.Drawing.Point(115, 198);
            this.textModeReg1.Name = "textModeReg1";
            this.textModeReg1.Size = new System.Drawing.Size(53, 20);
            this.textModeReg1.TabIndex = 16;
            // 
            // chkMode1_0
            // 
            this.chkMode1_0.AutoSize = true;
            this.chkMode1_0.Location = new System.Drawing.Point(7, 376);
            this.chkMode1_0.Name = "chkMode1_0";
            this.chkMode1_0.Size = new System.Drawing.Size(127, 17);
            this.chkMode1_0.TabIndex = 15;
            this.chkMode1_0.Text = "Free Run        ( Bit 0 )";
            this.chkMode1_0.UseVisualStyleBackColor = true;
            // 
            // chkMode1_1
            // 
            this.chkMode1_1.AutoSize = true;
            this.chkMode1_1.Location = new System.Drawing.Point(7, 353);
            this.chkMode1_1.Name = "chkMode1_1";
            this.chkMode1_1.Size = new System.Drawing.Size(94, 17);
            this.chkMode1_1.TabIndex = 14;
            this.chkMode1_1.Text = "Strobe Polarity";
            this.chkMode1_1.UseVisualStyleBackColor = true;
            // 
            // chkMode1_2
            // 
            this.chkMode1_2.AutoSize = true;
            this.chkMode1_2.Location = new System.Drawing.Point(7, 330);
            this.chkMode1_2.Name = "chkMode1_2";
            this.chkMode1_2.Size = new System.Drawing.Size(96, 17);
            this.chkMode1_2.TabIndex = 13;
            this.chkMode1_2.Text = "Trigger Polarity";
            this.chkMode1_2.UseVisualStyleBackColor = true;
            // 
            // chkMode1_3
            // 
            this.chkMode1_3.AutoSize = true;
            this.chkMode1_3.Location = new System.Drawing.Point(7, 307);
            this.chkMode1_3.Name = "chkMode1_3";
            this.chkMode1_3.Size = new System.Drawing.Size(96, 17);
            this.chkMode1_3.TabIndex = 12;
            this.chkMode1_3.Text = "Trigger Source";
            this.chkMode1_3.UseVisualStyleBackColor = true;
            // 
            // chkMode1_4
            // 
            this.chkMode1_4.AutoSize = true;
            this.chkMode1_4.Location = new System.Drawing.Point(7, 284);
            this.chkMode1_4.Name = "chkMode1_4";
            this.chkMode1_4.Size = new System.Drawing.Size(53, 17);
            this.chkMode1_4.TabIndex = 11;
            this.chkMode1_4.Text = "12 Bit";
            this.chkMode1_4.UseVisualStyleBackColor = true;
            // 
            // chkMode1_5
            // 
            this.chkMode1_5.AutoSize = true;
            this.chkMode1_5.Location = new System.Drawing.Point(7, 261);
            this.chkMode1_5.Name = "chkMode1_5";
            this.chkMode1_5.Size = new System.Drawing.Size(53, 17);
            this.chkMode1_5.TabIndex = 10;
            this.chkMode1_5.Text = "10 Bit";
            this.chkMode1_5.UseVisualStyleBackColor = true;
            // 
            // chkMode1_6
            // 
            this.chkMode1_6.AutoSize = true;
            this.chkMode1_6.Location = new System.Drawing.Point(7, 238);
            this.chkMode1_6.Name = "chkMode1_6";
            this.chkMode1_6.Size = new System.Drawing.Size(47, 17);
            this.chkMode1_6.TabIndex = 9;
            this.chkMode1_6.Text = "8 Bit";
            this.chkMode1_6.UseVisualStyleBackColor = true;
            // 
            // chkMode1_7
            // 
            this.chkMode1_7.AutoSize = true;
            this.chkMode1_7.Location = new System.Drawing.Point(7, 215);
            this.chkMode1_7.Name = "chkMode1_7";
            this.chkMode1_7.Size = new System.Drawing.Size(68, 17);
            this.chkMode1_7.TabIndex = 8;
            this.chkMode1_7.Text = "Bottom 8";
            this.chkMode1_7.UseVisualStyleBackColor = true;
            // 
            // chkMode1_8
            // 
            this.chkMode1_8.AutoSize = true;
            this.chkMode1_8.Location = new System.Drawing.Point(7, 181);
            this.chkMode1_8.Name = "chkMode1_8";
            this.chkMode1_8.Size = new System.Drawing.Size(67, 17);
            this.chkMode1_8.TabIndex = 7;
            this.chkMode1_8.Text = "Input TP";
            this.chkMode1_8.UseVisualStyleBackColor = true;
            // 
            // chkMode1_9
            // 
            this.chkMode1_9.AutoSize = true;
            this.chkMode1_9.Location = new System.Drawing.Point(7, 158);
            this.chkMode1_9.Name = "chkMode1_9";
            this.chkMode1_9.Size = new System.Drawing.Size(75, 17);
            this.chkMode1_9.TabIndex = 6;
            this.chkMode1_9.Text = "Output TP";
            this.chkMode1_9.UseVisualStyleBackColor = true;
            // 
            // chkMode1_10
            // 
            this.chkMode1_10.AutoSize = true;
            this.chkMode1_10.Location = new System.Drawing.Point(7, 135);
            this.chkMode1_10.Name = "chkMode1_10";
            this.chkMode1_10.Size = new System.Drawing.Size(109, 17);
            this.chkMode1_10.TabIndex = 5;
            this.chkMode1_10.Text = "Medium Mode CL";
            this.chkMode1_10.UseVisualStyleBackColor = true;
            // 
            // chkMode1_11
            // 
            this.chkMode1_11.AutoSize = true;
            this.chkMode1_11.Location = new System.Drawing.Point(7, 112);
            this.chkMode1_11.Name = "chkMode1_11";
            this.chkMode1_11.Size = new System.Drawing.Size(96, 17);
            this.chkMode1_11.TabIndex = 4;
            this.chkMode1_11.Text = "Base Mode CL";
            this.chkMode1_11.UseVisualStyleBackColor = true;
            // 
            // chkMode1_12
            // 
            this.chkMode1_12.AutoSize = true;
            this.chkMode1_12.Location = new System.Drawing.Point(7, 89);
            this.chkMode1_12.Name = "chkMode1_12";
            this.chkMode1_12.Size = new System.Drawing.Size(86, 17);
            this.chkMode1_12.TabIndex = 3;
            this.chkMode1_12.Text = "Full Readout";
            this.chkMode1_12.UseVisualStyleBackColor = true;
            // 
            // chkMode1_13
            // 
            this.chkMode1_13.AutoSize = true;
            this.chkMode1_13.Location = new System.Drawing.Point(6, 66);
            this.chkMode1_13.Name = "chkMode1_13";
            this.chkMode1_13.Size = new System.Drawing.Size(98, 17);
            this.chkMode1_13.TabIndex = 2;
            this.chkMode1_13.Text = "42.5Mhz (OSC)";
            this.chkMode1_13.UseVisualStyleBackColor = true;
            // 
            // chkMode1_14
            // 
            this.chkMode1_14.AutoSize = true;
            this.chkMode1_14.Location = new System.Drawing.Point(6, 43);
            this.chkMode1_14.Name = "chkMode1_14";
            this.chkMode1_14.Size = new System.Drawing.Size(61, 17);
            this.chkMode1_14.TabIndex = 1;
            this.chkMode1_14.Text = "30 Mhz";
            this.chkMode1_14.UseVisualStyleBackColor = true;
            // 
            // chkMode1_15
            // 
            this.chkMode1_15.AutoSize = true;
            this.chkMode1_15.Location = new System.Drawing.Point(7, 20);
            this.chkMode1_15.Name = "chkMode1_15";
            this.chkMode1_15.Size = new System.Drawing.Size(75, 17);
            this.chkMode1_15.TabIndex = 0;
            this.chkMode1_15.Text = "OSC DIV2";
            this.chkMode1_15.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textModeReg2);
            this.groupBox2.Controls.Add(this.chkMode2_0);
            this.groupBox2.Controls.Add(this.chkMode2_1);
            this.groupBox2.Controls.Add(this.chkMode2_2);
            this.groupBox2.Controls.Add(this.chkMode2_3);
            this.groupBox2.Controls.Add(this.chkMode2_4);
            this.groupBox2.Controls.Add(this.chkMode2_5);
            this.groupBox2.Controls.Add(this.chkMode2_6);
            this.groupBox2.Controls.Add(this.chkMode2_7);
            this.groupBox2.Controls.Add(this.chkMode2_8);
            this.groupBox2.Controls.Add(this.chkMode2_9);
            this.groupBox2.Controls.Add(this.chkMode2_10);
            this.groupBox2.Controls.Add(this.chkMode2_11);
            this.groupBox2.Controls.Add(this.chkMode2_12);
            this.groupBox2.Controls.Add(this.chkMode2_13);
            this.groupBox2.Controls.Add(this.chkMode2_14);
            this.groupBox2.Controls.Add(this.chkMode2_15);
            this.groupBox2.Location = new System.Drawing.Point(208, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(188, 401);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mode Register 2";
            // 
            // textModeReg2
            // 
            this.textModeReg2.Location = new System.Drawing.Point(123, 198);
            this.textModeReg2.Name = "textModeReg2";
            this.textModeReg2.Size = new System.Drawing.Size(53, 20);
            this.textModeReg2.TabIndex = 16;
            // 
            // chkMode2_0
            // 
            this.chkMode2_0.AutoSize = true;
            this.chkMode2_0.Location = new System.Drawing.Point(7, 376);
            this.chkMode2_0.Name = "chkMode2_0";
            this.chkMode2_0.Size = new System.Drawing.Size(122, 17);
            this.chkMode2_0.TabIndex = 15;
            this.chkMode2_0.Text = "Dig Gain / Offset En";
            this.chkMode2_0.UseVisualStyleBackColor = true;
            // 
            // chkMode2_1
            // 
            this.chkMode2_1.AutoSize = true;
            this.chkMode2_1.Location = new System.Drawing.Point(7, 353);
            this.chkMode2_1.Name = "chkMode2_1";
            this.chkMode2_1.Size = new System.Drawing.Size(89, 17);
            this.chkMode2_1.TabIndex = 14;
            this.chkMode2_1.Text = "LUT Enabled";
            this.chkMode2_1.UseVisualStyleBackColor = true;
            // 
            // chkMode2_2
            // 
            this.chkMode2_2.AutoSize = true;
            this.chkMode2_2.Location = new System.Drawing.Point(7, 330);
            this.chkMode2_2.Name = "chkMode2_2";
            this.chkMode2_2.Size = new System.Drawing.Size(86, 17);
            this.chkMode2_2.TabIndex = 13;
            this.chkMode2_2.Text = "LUT Loaded";
            this.chkMode2_2.UseVisualStyleBackColor = true;
            // 
            // chkMode2_3
            // 
            this.chkMode2_3.AutoSize = true;
            this.chkMode2_3.Location = new System.Drawing.Point(7, 307);
            this.chkMode2_3.Name = "chkMode2_3";
            this.chkMode2_3.Size = new System.Drawing.Size(66, 17);
            this.chkMode2_3.TabIndex = 12;
            this.chkMode2_3.Text = "Histo Eq";
            this.chkMode2_3.UseVisualStyleBackColor = true;
            // 
            // chkMode2_4
            // 
            this.chkMode2_4.AutoSize = true;
            this.chkMode2_4.Location = new System.Drawing.Point(7, 284);
            this.chkMode2_4.Name = "chkMode2_4";
            this.chkMode2_4.Size = new System.Drawing.Size(99, 17);
            this.chkMode2_4.TabIndex = 11;
            this.chkMode2_4.Text = "Column Corr En";
            this.chkMode2_4.UseVisualStyleBackColor = true;
            // 
            // chkMode2_5
            // 
            this.chkMode2_5.AutoSize = true;
            this.chkMode2_5.Location = new System.Drawing.Point(7, 261);
            this.chkMode2_5.Name = "chkMode2_5";
            this.chkMode2_5.Size = new System.Drawing.Size(86, 17);
            this.chkMode2_5.TabIndex = 10;
            this.chkMode2_5.Text = "Pixel Corr En";
            this.chkMode2_5.UseVisualStyleBackColor = true;
            // 
            // chkMode2_6
            // 
            this.chkMode2_6.AutoSize = true;
            this.chkMode2_6.Location = new System.Drawing.Point(7, 238);
            this.chkMode2_6.Name = "chkMode2_6";
            this.chkMode2_6.Size = new System.Drawing.Size(86, 17);
            this.chkMode2_6.TabIndex = 9;
            this.chkMode2_6.Text = "Row Corr En";
            this.chkMode2_6.UseVisualStyleBackColor = true;
            // 
            // chkMode2_7
            // 
            this.chkMode2_7.AutoSize = true;
            this.chkMode2_7.Location = new System.Drawing.Point(7, 215);
            this.chkMode2_7.Name = "chkMode2_7";
            this.chkMode2_7.Size = new System.Drawing.Size(57, 17);
            this.chkMode2_7.TabIndex = 8;
            this.chkMode2_7.Text = "M2 B7";
            this.chkMode2_7.UseVisualStyleBackColor = true;
            // 
            // chkMode2_8
            // 
            this.chkMode2_8.AutoSize = true;
            this.chkMode2_8.Location = new System.Drawing.Point(7, 181);
            this.chkMode2_8.Name = "chkMode2_8";
            this.chkMode2_8.Size = new System.Drawing.Size(64, 17);
            this.chkMode2_8.TabIndex = 7;
            this.chkMode2_8.Text = "CGT En";
            this.chkMode2_8.UseVisualStyleBackColor = true;
            // 
            // chkMode2_9
            // 
            this.chkMode2_9.AutoSize = true;
            this.chkMode2_9.Location = new System.Drawing.Point(7, 158);
            this.chkMode2_9.Name = "chkMode2_9";
            this.chkMode2_9.Size = new System.Drawing.Size(87, 17);
            this.chkMode2_9.TabIndex = 6;
            this.chkMode2_9.Text = "CGT Loaded";
            this.chkMode2_9.UseVisualStyleBackColor = true;
            // 
            // chkMode2_10
            // 
            this.chkMode2_10.AutoSize = true;
            this.chkMode2_10.Location = new System.Drawing.Point(7, 135);
            this.chkMode2_10.Name = "chkMode2_10";
            this.chkMode2_10.Size = new System.Drawing.Size(64, 17);
            this.chkMode2_10.TabIndex = 5;
            this.chkMode2_10.Text = "COT En";
            this.chkMode2_10.UseVisualStyleBackColor = true;
            // 
            // chkMode2_11
            // 
            this.chkMode2_11.AutoSize = true;
            this.chkMode2_11.Location = new System.Drawing.Point(7, 112);
            this.chkMode2_11.Name = "chkMode2_11";
            this.chkMode2_11.Size = new System.Drawing.Size(87, 17);
            this.chkMode2_11.TabIndex = 4;
            this.chkMode2_11.Text = "COT Loaded";
            this.chkMode2_11.UseVisualStyleBackColor = true;
            // 
            // chkMode2_12
            // 
            this.chkMode2_12.AutoSize = true;
            this.chkMode2_12.Location = new System.Drawing.Point(7, 89);
            this.chkMode2_12.Name = "chkMode2_12";
            this.chkMode2_12.Size = new System.Drawing.Size(58, 17);
            this.chkMode2_12.TabIndex = 3;
            this.chkMode2_12.Text = "M2 BC";
            this.chkMode2_12.UseVisualStyleBackColor = true;
            // 
            // chkMode2_13
            // 
            this.chkMode2_13.AutoSize = true;
            this.chkMode2_13.Location = new System.Drawing.Point(7, 66);
            this.chkMode2_13.Name = "chkMode2_13";
            this.chkMode2_13.Size = new System.Drawing.Size(59, 17);
            this.chkMode2_13.TabIndex = 2;
            this.chkMode2_13.Text = "M2 BD";
            this.chkMode2_13.UseVisualStyleBackColor = true;
            // 
            // chkMode2_14
            // 
            this.chkMode2_14.AutoSize = true;
            this.chkMode2_14.Location = new System.Drawing.Point(7, 43);
            this.chkMode2_14.Name = "chkMode2_14";
            this.chkMode2_14.Size = new System.Drawing.Size(58, 17);
            this.chkMode2_14.TabIndex = 1;
            this.chkMode2_14.Text = "M2 BE";
            this.chkMode2_14.UseVisualStyleBackColor = true;
            // 
            // chkMode2_15
            // 
            this.chkMode2_15.AutoSize = true;
            this.chkMode2_15.Location = new System.Drawing.Point(7, 20);
            this.chkMode2_15.Name = "chkMode2_15";
            this.chkMode2_15.Size = new System.Drawing.Size(57, 17);
            this.chkMode2_15.TabIndex = 0;
            this.chkMode2_15.Text = "M2 BF";
            this.chkMode2_15.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textModeReg3);
            this.groupBox3.Controls.Add(this.chkMode3_0);
            this.groupBox3.Controls.Add(this.chkMode3_1);
            this.groupBox3.Controls.Add(this.chkMode3_2);
            this.groupBox3.Controls.Add(this.chkMode3_3);
            this.groupBox3.Controls.Add(this.chkMode3_4);
            this.groupBox3.Controls.Add(this.chkMode3_5);
            this.groupBox3.Controls.Add(this.chkMode3_6);
            this.groupBox3.Controls.Add(this.chkMode3_7);
            this.groupBox3.Controls.Add(this.chkMode3_8);
            this.groupBox3.Controls.Add(this.chkMode3_9);
            this.groupBox3.Controls.Add(this.chkMode3_10);
            this.groupBox3.Controls.Add(this.chkMode3_11);
            this.groupBox3.Controls.Add(this.chkMode3_12);
            this.groupBox3.Controls.Add(this.chkMode3_13);
            this.groupBox3.Controls.Add(this.chkMode3_14);
            this.groupBox3.Controls.Add(this.chkMode3_15);
            this.groupBox3.Location = new System.Drawing.Point(402, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(187, 401);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Mode Register 3";
            // 
            // textModeReg3
            // 
            this.textModeReg3.Location = new System.Drawing.Point(122, 198);
            this.textModeReg3.Name = "textModeReg3";
            this.textModeReg3.Size = new System.Drawing.Size(53, 20);
            this.textModeReg3.TabIndex = 16;
            // 
            // chkMode3_0
            // 
            this.chkMode3_0.AutoSize = true;
            this.chkMode3_0.Location = new System.Drawing.Point(7, 376);
            this.chkMode3_0.Name = "chkMode3_0";
            this.chkMode3_0.Size = new System.Drawing.Size(40, 17);
            this.chkMode3_0.TabIndex = 15;
            this.chkMode3_0.Text = "AE";
            this.chkMode3_0.UseVisualStyleBackColor = true;
            // 
            // chkMode3_1
            // 
            this.chkMode3_1.AutoSize = true;
            this.chkMode3_1.Location = new System.Drawing.Point(7, 353);
            this.chkMode3_1.Name = "chkMode3_1";
            this.chkMode3_1.Size = new System.Drawing.Size(65, 17);
            this.chkMode3_1.TabIndex = 14;
            this.chkMode3_1.Text = "AE Gain";
            this.chkMode3_1.UseVisualStyleBackColor = true;
            // 
            // chkMode3_2
            // 
            this.chkMode3_2.AutoSize = true;
            this.chkMode3_2.Location = new System.Drawing.Point(7, 330);
            this.chkMode3_2.Name = "chkMode3_2";
            this.chkMode3_2.Size = new System.Drawing.Size(87, 17);
            this.chkMode3_2.TabIndex = 13;
            this.chkMode3_2.Text = "AE Exposure";
            this.chkMode3_2.UseVisualStyleBackColor = true;
            // 
            // chkMode3_3
            // 
            this.chkMode3_3.AutoSize = true;
            this.chkMode3_3.Location = new System.Drawing.Point(7, 307);
            this.chkMode3_3.Name = "chkMode3_3";
            this.chkMode3_3.Size = new System.Drawing.Size(56, 17);
            this.chkMode3_3.TabIndex = 12;
            this.chkMode3_3.Text = "AE Iris";
            this.chkMode3_3.UseVisualStyleBackColor = true;
            // 
            // chkMode3_4
            // 
            this.chkMode3_4.AutoSize = true;
            this.chkMode3_4.Location = new System.Drawing.Point(7, 284);
            this.chkMode3_4.Name = "chkMode3_4";
            this.chkMode3_4.Size = new System.Drawing.Size(91, 17);
            this.chkMode3_4.TabIndex = 11;
            this.chkMode3_4.Text = "AE Hysteresis";
            this.chkMode3_4.UseVisualStyleBackColor = true;
            // 
            // chkMode3_5
            // 
            this.chkMode3_5.AutoSize = true;
            this.chkMode3_5.Location = new System.Drawing.Point(7, 261);
            this.chkMode3_5.Name = "chkMode3_5";
            this.chkMode3_5.Size = new System.Drawing.Size(85, 17);
            this.chkMode3_5.TabIndex = 10;
            this.chkMode3_5.Text = "AE Open Iris";
            this.chkMode3_5.UseVisualStyleBackColor = true;
            // 
            // chkMode3_6
            // 
            this.chkMode3_6.AutoSize = true;
            this.chkMode3_6.Location = new System.Drawing.Point(7, 238);
            this.chkMode3_6.Name = "chkMode3_6";
            this.chkMode3_6.Size = new System.Drawing.Size(89, 17);
            this.chkMode3_6.TabIndex = 9;
            this.chkMode3_6.Text = "AE CLose Iris";
            this.chkMode3_6.UseVisualStyleBackColor = true;
            // 
            // chkMode3_7
            // 
            this.chkMode3_7.AutoSize = true;
            this.chkMode3_7.Location = new System.Drawing.Point(7, 215);
            this.chkMode3_7.Name = "chkMode3_7";
            this.chkMode3_7.Size = new System.Drawing.Size(66, 17);
            this.chkMode3_7.TabIndex = 8;
            this.chkMode3_7.Text = "OSD CP";
            this.chkMode3_7.UseVisualStyleBackColor = true;
            // 
            // chkMode3_8
            // 
            this.chkMode3_8.AutoSize = true;
            this.chkMode3_8.Location = new System.Drawing.Point(7, 181);
            this.chkMode3_8.Name = "chkMode3_8";
            this.chkMode3_8.Size = new System.Drawing.Size(73, 17);
            this.chkMode3_8.TabIndex = 7;
            this.chkMode3_8.Text = "OSD Text";
            this.chkMode3_8.UseVisualStyleBackColor = true;
            // 
            // chkMode3_9
            // 
            this.chkMode3_9.AutoSize = true;
            this.chkMode3_9.Location = new System.Drawing.Point(7, 158);
            this.chkMode3_9.Name = "chkMode3_9";
            this.chkMode3_9.Size = new System.Drawing.Size(63, 17);
            this.chkMode3_9.TabIndex = 6;
            this.chkMode3_9.Text = "OSD 2x";
            this.chkMode3_9.UseVisualStyleBackColor = true;
            // 
            // chkMode3_10
            // 
            this.chkMode3_10.AutoSize = true;
            this.chkMode3_10.Location = new System.Drawing.Point(7, 135);
            this.chkMode3_10.Name = "chkMode3_10";
            this.chkMode3_10.Size = new System.Drawing.Size(106, 17);
            this.chkMode3_10.TabIndex = 5;
            this.chkMode3_10.Text = "OSD Color Mode";
            this.chkMode3_10.UseVisualStyleBackColor = true;
            // 
            // chkMode3_11
            // 
            this.chkMode3_11.AutoSize = true;
            this.chkMode3_11.Location = new System.Drawing.Point(7, 112);
            this.chkMode3_11.Name = "chkMode3_11";
            this.chkMode3_11.Size = new System.Drawing.Size(65, 17);
            this.chkMode3_11.TabIndex = 4;
            this.chkMode3_11.Text = "OSD LP";
            this.chkMode3_11.UseVisualStyleBackColor = true;
            // 
            // chkMode3_12
            // 
            this.chkMode3_12.AutoSize = true;
            this.chkMode3_12.Location = new System.Drawing.Point(7, 89);
            this.chkMode3_12.Name = "chkMode3_12";
            this.chkMode3_12.Size = new System.Drawing.Size(83, 17);
            this.chkMode3_12.TabIndex = 3;
            this.chkMode3_12.Text = "OSD Src (0)";
            this.chkMode3_12.UseVisualStyleBackColor = true;
            // 
            // chkMode3_13
            // 
            this.chkMode3_13.AutoSize = true;
            this.chkMode3_13.Location = new System.Drawing.Point(7, 66);
            this.chkMode3_13.Name = "chkMode3_13";
            this.chkMode3_13.Size = new System.Drawing.Size(83, 17);
            this.chkMode3_13.TabIndex = 2;
            this.chkMode3_13.Text = "OSD Src (1)";
            this.chkMode3_13.UseVisualStyleBackColor = true;
            // 
            // chkMode3_14
            // 
            this.chkMode3_14.AutoSize = true;
            this.chkMode3_14.Location = new System.Drawing.Point(7, 43);
            this.chkMode3_14.Name = "chkMode3_14";
            this.chkMode3_14.Size = new System.Drawing.Size(83, 17);
            this.chkMode3_14.TabIndex = 1;
            this.chkMode3_14.Text = "OSD Src (2)";
            this.chkMode3_14.UseVisualStyleBackColor = true;
            // 
            // chkMode3_15
            // 
            this.chkMode3_15.AutoSize = true;
            this.chkMode3_15.Location = new System.Drawing.Point(7, 20);
            this.chkMode3_15.Name = "chkMode3_15";
            this.chkMode3_15.Size = new System.Drawing.Size(83, 17);
            this.chkMode3_15.TabIndex = 0;
            this.chkMode3_15.Text = "OSD Src (3)";
            this.chkMode3_15.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textModeReg4);
            this.groupBox4.Controls.Add(this.chkMode4_0);
            this.groupBox4.Controls.Add(this.chkMode4_1);
            this.groupBox4.Controls.Add(this.chkMode4_2);
            this.groupBox4.Controls.Add(this.chkMode4_3);
            this.groupBox4.Controls.Add(this.chkMode4_4);
            this.groupBox4.Controls.Add(this.chkMode4_5);
            this.groupBox4.Controls.Add(this.chkMode4_6);
            this.groupBox4.Controls.Add(this.chkMode4_7);
            this.groupBox4.Controls.Add(this.chkMode4_8);
            this.groupBox4.Controls.Add(this.chkMode4_9);
            this.groupBox4.Controls.Add(this.chkMode4_10);
            this.groupBox4.Controls.Add(this.chkMode4_11);
            this.groupBox4.Controls.Add(this.chkMode4_12);
            this.groupBox4.Controls.Add(this.chkMode4_13);
            this.groupBox4.Controls.Add(this.chkMode4_14);
            this.groupBox4.Controls.Add(this.chkMode4_15);
            this.groupBox4.Location = new System.Drawing.Point(595, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(187, 401);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Mode Register 4";
            // 
            // textModeReg4
            // 
            this.textModeReg4.Location = new System.Drawing.Point(108, 198);
            this.textModeReg4.Name = "textModeReg4";
            this.textModeReg4.Size = new System.Drawing.Size(53, 20);
            this.textModeReg4.TabIndex = 16;
            // 
            // chkMode4_0
            // 
            this.chkMode4_0.AutoSize = true;
            this.chkMode4_0.Location = new System.Drawing.Point(7, 376);
            this.chkMode4_0.Name = "chkMode4_0";
            this.chkMode4_0.Size = new System.Drawing.Size(112, 17);
            this.chkMode4_0.TabIndex = 15;
            this.chkMode4_0.Text = "Show AE Window";
            this.chkMode4_0.UseVisualStyleBackColor = true;
            // 
            // chkMode4_1
            // 
            this.chkMode4_1.AutoSize = true;
            this.chkMode4_1.Location = new System.Drawing.Point(7, 353);
            this.chkMode4_1.Name = "chkMode4_1";
            this.chkMode4_1.Size = new System.Drawing.Size(111, 17);
            this.chkMode4_1.TabIndex = 14;
            this.chkMode4_1.Text = "Show AF Window";
            this.chkMode4_1.UseVisualStyleBackColor = true;
            // 
            // chkMode4_2
            // 
            this.chkMode4_2.AutoSize = true;
            this.chkMode4_2.Location = new System.Drawing.Point(7, 330);
            this.chkMode4_2.Name = "chkMode4_2";
            this.chkMode4_2.Size = new System.Drawing.Size(95, 17);
            this.chkMode4_2.TabIndex = 13;
            this.chkMode4_2.Text = "Show AF Data";
            this.chkMode4_2.UseVisualStyleBackColor = true;
            // 
            // chkMode4_3
            // 
            this.chkMode4_3.AutoSize = true;
            this.chkMode4_3.Location = new System.Drawing.Point(7, 307);
            this.chkMode4_3.Name = "chkMode4_3";
            this.chkMode4_3.Size = new System.Drawing.Size(88, 17);
            this.chkMode4_3.TabIndex = 12;
            this.chkMode4_3.Text = "Show AF Full";
            this.chkMode4_3.UseVisualStyleBackColor = true;
            // 
            // chkMode4_4
            // 
            this.chkMode4_4.AutoSize = true;
            this.chkMode4_4.Location = new System.Drawing.Point(7, 284);
            this.chkMode4_4.Name = "chkMode4_4";
            this.chkMode4_4.Size = new System.Drawing.Size(78, 17);
            this.chkMode4_4.TabIndex = 11;
            this.chkMode4_4.Text = "Buad 9600";
            this.chkMode4_4.UseVisualStyleBackColor = true;
            // 
            // chkMode4_5
            // 
            this.chkMode4_5.AutoSize = true;
            this.chkMode4_5.Location = new System.Drawing.Point(7, 261);
            this.chkMode4_5.Name = "chkMode4_5";
            this.chkMode4_5.Size = new System.Drawing.Size(84, 17);
            this.chkMode4_5.TabIndex = 10;
            this.chkMode4_5.Text = "Baud 19200";
            this.chkMode4_5.UseVisualStyleBackColor = true;
            // 
            // chkMode4_6
            // 
            this.chkMode4_6.AutoSize = true;
            this.chkMode4_6.Location = new System.Drawing.Point(7, 238);
            this.chkMode4_6.Name = "chkMode4_6";
            this.chkMode4_6.Size = new System.Drawing.Size(84, 17);
            this.chkMode4_6.TabIndex = 9;
            this.chkMode4_6.Text = "Baud 38400";
            this.chkMode4_6.UseVisualStyleBackColor = true;
            // 
            // chkMode4_7
            // 
            this.chkMode4_7.AutoSize = true;
            this.chkMode4_7.Location = new System.Drawing.Point(7, 215);
            this.chkMode4_7.Name = "chkMode4_7";
            this.chkMode4_7.Size = new System.Drawing.Size(84, 17);
            this.chkMode4_7.TabIndex = 8;
            this.chkMode4_7.Text = "Baud 57600";
            this.chkMode4_7.UseVisualStyleBackColor = true;
            // 
            // chkMode4_8
            // 
            this.chkMode4_8.AutoSize = true;
            this.chkMode4_8.Location = new System.Drawing.Point(7, 181);
            this.chkMode4_8.Name = "chkMode4_8";
            this.chkMode4_8.Size = new System.Drawing.Size(90, 17);
            this.chkMode4_8.TabIndex = 7;
            this.chkMode4_8.Text = "Baud 115200";
            this.chkMode4_8.UseVisualStyleBackColor = true;
            // 
            // chkMode4_9
            // 
            this.chkMode4_9.AutoSize = true;
            this.chkMode4_9.Location = new System.Drawing.Point(7, 158);
            this.chkMode4_9.Name = "chkMode4_9";
            this.chkMode4_9.Size = new System.Drawing.Size(106, 17);
            this.chkMode4_9.TabIndex = 6;
            this.chkMode4_9.Text = "Hot Pixel Corr En";
            this.chkMode4_9.UseVisualStyleBackColor = true;
            // 
            // chkMode4_10
            // 
            this.chkMode4_10.AutoSize = true;
            this.chkMode4_10.Location = new System.Drawing.Point(7, 135);
            this.chkMode4_10.Name = "chkMode4_10";
            this.chkMode4_10.Size = new System.Drawing.Size(104, 17);
            this.chkMode4_10.TabIndex = 5;
            this.chkMode4_10.Text = "Hot Pixel - Mono";
            this.chkMode4_10.UseVisualStyleBackColor = true;
            // 
            // chkMode4_11
            // 
            this.chkMode4_11.AutoSize = true;
            this.chkMode4_11.Location = new System.Drawing.Point(7, 112);
            this.chkMode4_11.Name = "chkMode4_11";
            this.chkMode4_11.Size = new System.Drawing.Size(58, 17);
            this.chkMode4_11.TabIndex = 4;
            this.chkMode4_11.Text = "M4 BB";
            this.chkMode4_11.UseVisualStyleBackColor = true;
            // 
            // chkMode4_12
            // 
            this.chkMode4_12.AutoSize = true;
            this.chkMode4_12.Location = new System.Drawing.Point(7, 89);
            this.chkMode4_12.Name = "chkMode4_12";
            this.chkMode4_12.Size = new System.Drawing.Size(72, 17);
            this.chkMode4_12.TabIndex = 3;
            this.chkMode4_12.Text = "Trig Flash";
            this.chkMode4_12.UseVisualStyleBackColor = true;
            // 
            // chkMode4_13
            // 
            this.chkMode4_13.AutoSize = true;
            this.chkMode4_13.Location = new System.Drawing.Point(7, 66);
            this.chkMode4_13.Name = "chkMode4_13";
            this.chkMode4_13.Size = new System.Drawing.Size(69, 17);
            this.chkMode4_13.TabIndex = 2;
            this.chkMode4_13.Text = "Trig Shut";
            this.chkMode4_13.UseVisualStyleBackColor = true;
            // 
            // chkMode4_14
            // 
            this.chkMode4_14.AutoSize = true;
            this.chkMode4_14.Location = new System.Drawing.Point(7, 43);
            this.chkMode4_14.Name = "chkMode4_14";
            this.chkMode4_14.Size = new System.Drawing.Size(58, 17);
            this.chkMode4_14.TabIndex = 1;
            this.chkMode4_14.Text = "M4 BE";
            this.chkMode4_14.UseVisualStyleBackColor = true;
            // 
            // chkMode4_15
            // 
            this.chkMode4_15.AutoSize = true;
            this.chkMode4_15.Location = new System.Drawing.Point(7, 20);
            this.chkMode4_15.Name = "chkMode4_15";
            this.chkMode4_15.Size = new System.Drawing.Size(57, 17);
            this.chkMode4_15.TabIndex = 0;
            this.chkMode4_15.Text = "M4 BF";
            this.chkMode4_15.UseVisualStyleBackColor = true;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(19, 427);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(75, 23);
            this.cmdRefresh.TabIndex = 20;
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // FrmModeReg_HSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 462);
            this.Controls.Add(this.cmdRefresh);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmModeReg_HSV";
            this.Text = "FrmModeReg ";
            this.Load += new System.EventHandler(this.FrmModeReg_HSV_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Variable declaration
        /// <summary>
        /// Stays null because nothing in this class creates it. Dispose checks for that.
        /// </summary>
        private IContainer components = null;
        private GroupBox groupBox1;
        /// <summary>
        /// Holds the response string exactly as it was read, before parsing. It shows what the
        /// camera returned even when the checkboxes disagree with what a user expects.
        /// </summary>
        private TextBox textModeReg1;
        /// <summary>
        /// Checked when bit 0 (value 1) of register 1 is set. The trailing number of each
        /// chkModeN_i name is the bit index SetModeN tests for it.
        /// </summary>
        private CheckBox chkMode1_0;
        private CheckBox chkMode1_1;
        private CheckBox chkMode1_2;
        private CheckBox chkMode1_3;
        private CheckBox chkMode1_4;
        private CheckBox chkMode1_5;
        private CheckBox chkMode1_6;
        private CheckBox chkMode1_7;
        private CheckBox chkMode1_8;
        private CheckBox chkMode1_9;
        private CheckBox chkMode1_10;
        private CheckBox chkMode1_11;
        private CheckBox chkMode1_12;
        private CheckBox chkMode1_13;
        private CheckBox chkMode1_14;
        /// <summary>
        /// Tests the highest bit, mask 32768 (0x8000). It is the last block in SetMode1 and the top
        /// box in the group.
        /// </summary>
        private CheckBox chkMode1_15;
        private GroupBox groupBox2;
        /// <summary>
        /// Receives register 2's raw response before SetMode2 parses it, so a response that fails
        /// to parse still appears here.
        /// </summary>
        private TextBox textModeReg2;
        private CheckBox chkMode2_0;
        private CheckBox chkMode2_1;
        private CheckBox chkMode2_2;
        private CheckBox chkMode2_3;
        private CheckBox chkMode2_4;
        private CheckBox chkMode2_5;
        private CheckBox chkMode2_6;
        private CheckBox chkMode2_7;
        private CheckBox chkMode2_8;
        private CheckBox chkMode2_9;
        private CheckBox chkMode2_10;
        private CheckBox chkMode2_11;
        private CheckBox chkMode2_12;
        private CheckBox chkMode2_13;
        private CheckBox chkMode2_14;
        private CheckBox chkMode2_15;
        private GroupBox groupBox3;
        /// <summary>
        /// Shows register 3's raw text, filled by SetMode3 in the same way as the other three
        /// register text boxes.
        /// </summary>
        private TextBox textModeReg3;
        private CheckBox chkMode3_0;
        private CheckBox chkMode3_1;
        private CheckBox chkMode3_2;
        private CheckBox chkMode3_3;
        private CheckBox chkMode3_4;
        private CheckBox chkMode3_5;
        private CheckBox chkMode3_6;
        private CheckBox chkMode3_7;
        private CheckBox chkMode3_8;
        private CheckBox chkMode3_9;
        private CheckBox chkMode3_10;
        private CheckBox chkMode3_11;
        private CheckBox chkMode3_12;
        private CheckBox chkMode3_13;
        private CheckBox chkMode3_14;
        private CheckBox chkMode3_15;
        private GroupBox groupBox4;
        /// <summary>
        /// Shows register 4's raw text. It is written by SetMode4, the last of the four steps in
        /// each load or refresh.
        /// </summary>
        private TextBox textModeReg4;
        private CheckBox chkMode4_0;
        private CheckBox chkMode4_1;
        private CheckBox chkMode4_2;
        private CheckBox chkMode4_3;
        private CheckBox chkMode4_4;
        private CheckBox chkMode4_5;
        private CheckBox chkMode4_6;
        private CheckBox chkMode4_7;
        private CheckBox chkMode4_8;
        private CheckBox chkMode4_9;
        private CheckBox chkMode4_10;
        private CheckBox chkMode4_11;
        private CheckBox chkMode4_12;
        private CheckBox chkMode4_13;
        private CheckBox chkMode4_14;
        private CheckBox chkMode4_15;
        /// <summary>
        /// Its Click handler is the only way to re-read the registers after the form is shown.
        /// </summary>
        private Button cmdRefresh;

        #endregion

    }
}

/*
 * Shows and edits the camera's identity values and Quad timing values, reading them from the
 * camera and writing them back mostly through SerialFunctions.strings. On load the form calls five
 * read handlers in turn so each section is filled before use, then adds the camera name and
 * revisions from Global.var to the caption. Reads send fixed command strings and parse each hex
 * reply into decimal text; writes go the other way, parsing decimal text, formatting it as
 * uppercase hex, passing it through Make_4 and handing it to WriteCameraEEPROM with a base and
 * offset. Global.var.CameraType decides whether the Quad section applies and where the clock rate
 * is stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlAppCSharp
{
    public partial class frmInfo : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Designer-created controls. Text boxes ending in Q are the ones the Quad read and write
        /// handlers fill and parse. For camera types without a Quad section, the Quad read handler
        /// disables these boxes together with the labels it lists.
        /// </summary>
        private GroupBox groupBox1;
        private Label label2;
        private TextBox txtSensorSN;
        private Label label1;
        private TextBox txtSN;
        private Label label3;
        private TextBox txtSubstrate;
        private Label label7;
        private Label label6;
        private TextBox txtuCMinor;
        private Label label5;
        private TextBox txtMicro;
        private Label label4;
        private TextBox txtHardwareRev;
        private TextBox txtModel;
        private Label label9;
        private TextBox txtTGMinor;
        private Label label8;
        private TextBox txtFPGARev;
        private Label label10;
        private TextBox txtClock_Rate;
        private RichTextBox richtxtNotesSD;
        private Button cmdRead;
        private Button cmdWrite;
        private GroupBox groupBox2;
        private Label label11;
        private TextBox txtLVALStart;
        private Label label22;
        private TextBox txtT_B_CrackLoc;
        private Label label21;
        private TextBox txtL_R_CrackLoc;
        private Label label20;
        private TextBox txtSNR_Size;
        private Label label19;
        private TextBox txtSNR_Right;
        private Label label18;
        private TextBox txtSNR_Left;
        private Label label17;
        private TextBox txtTROSize;
        private Label label16;
        private TextBox txtTRORightStart;
        private Label label15;
        private TextBox txtTROLeftStart;
        private Label label14;
        private TextBox txtFVALStop;
        private Label label13;
        private TextBox txtFVALStart;
        private Label label12;
        private TextBox txtLVALStop;
        private Button cmdSysRead;
        private Button cmdSysWrite;
        private Label label24;
        private GroupBox groupBox3;
        private Button cmdEEReadQuad;
        private Button cmdEEWriteQuad;
        private Label label28;
        private TextBox txtSNR_RIGHT_AFEB_Q;
        private Label label29;
        private TextBox txtSNR_LEFT_AFEA_Q;
        private Label label30;
        private TextBox txt_TRO_SIZE_Q;
        private Label label31;
        private TextBox txt_TRO_RIGHT_START_Q;
        private Label label32;
        private TextBox txt_TRO_LEFT_START_Q;
        private Label label33;
        private TextBox txtFVAL_STOP_Q;
        private Label label34;
        private TextBox txtFVAL_START_Q;
        private Label label35;
        private TextBox txtLVAL_STOP_Q;
        private Label label36;
        private TextBox txtLVAL_START_Q;
        private Label label23;
        private TextBox txtPDM_V_OFFSET_Q;
        private Label label25;
        private TextBox txtPDM_H_OFFSET_Q;
        private GroupBox groupBox4;
        private Label label26;
        private TextBox txtPDM_V_OFFSET_DT;
        private Label label27;
        private TextBox txtPDM_H_OFFSET_DT;
        private Button cmdEEReadDual;
        private Button cmdEEWriteDual;
        private Label label37;
        private TextBox txtSNR_RIGHT_DT;
        private Label label38;
        private TextBox txtSNR_LEFT_DT;
        private Label label39;
        private TextBox txt_TRO_SIZE_DT;
        private Label label40;
        private TextBox txt_TRO_RIGHT_START_DT;
        private Label label41;
        private TextBox txt_TRO_LEFT_START_DT;
        private Label label42;
        private TextBox txtFVAL_STOP_DT;
        private Label label43;
        private TextBox txtFVAL_START_DT;
        private Label label44;
        private TextBox txtLVAL_STOP_DT;
        private Label label45;
        private TextBox txtLVAL_START_DT;
        private Label label46;
        private TextBox txtFVAL_STOP_OS_Q;
        private Label label47;
        private TextBox txtFVAL_START_OS_Q;
        private Label label48;
        private TextBox txtLVAL_STOP_OS_Q;
        private Label label49;
        private TextBox txtLVAL_START_OS_Q;
        private Label label50;
        private TextBox txtSNR_RIGHT_AFED_Q;
        private Label label51;
        private TextBox txtSNR_LEFT_AFEC_Q;
        private Label label53;
        private TextBox txtInternalFVALLenQ;
        private Label label52;
        private Label label54;
        private TextBox txtInternalLVALLenQ;
        private Label label55;
        private TextBox txtFVAL_STOP_OS_DT;
        private Label label56;
        private TextBox txtFVAL_START_OS_DT;
        private Label label57;
        private TextBox txtLVAL_STOP_OS_DT;
        private Label label58;
        private TextBox txtLVAL_START_OS_DT;
        private Label label59;
        private TextBox txtInternalLVALLenDT;
        private Label label60;
        private TextBox txtInternalFVALLenDT;
        private Label label61;
        private GroupBox groupBox5;
        private Label label62;
        private Label label63;
        private TextBox txtInternalLVALLenST;
        private TextBox txtFVAL_STOP_OS_ST;
        private Label label64;
        private Label label65;
        private TextBox txtInternalFVALLenST;
        private Label label66;
        private TextBox txtFVAL_START_OS_ST;
        private Label label67;
        private TextBox txtLVAL_STOP_OS_ST;
        private Label label68;
        private TextBox txtLVAL_START_OS_ST;
        private Label label69;
        private TextBox txtPDM_V_OFFSET_ST;
        private Label label70;
        private TextBox txtPDM_H_OFFSET_ST;
        private Button cmdEEReadSingle;
        private Button cmdEEWriteSingle;
        private Label label72;
        private Label label76;
        private TextBox txtFVAL_STOP_ST;
        private Label label77;
        private TextBox txtFVAL_START_ST;
        private Label label78;
        private TextBox txtLVAL_STOP_ST;
        private Label label79;
        private TextBox txtLVAL_START_ST;
        private TextBox txt_SNR_ST;
        private Label label71;
        private Label label75;
        private Label label73;
        private Label label74;
        private Label label80;
        private Label label81;
        private Label label82;
        private TextBox txtFPGA_HCLK_ST;
        private TextBox txtFPGA_HCLK_DT;
        private Label label86;
        private TextBox txtFPGA_FVAL;
        private Label label85;
        private TextBox txtFPGA_LVAL;
        private Label label84;
        private Label label83;
        private Label label90;
        private TextBox txtBlackLen;
        private Label label89;
        private TextBox txtBlackStart;
        private Label label88;
        private TextBox txtHblkLen;
        private Label label87;
        private Label label91;
        private TextBox txtBinningOffset;



        /// <summary>
        /// Only builds the controls; no camera traffic happens in the constructor.
        /// </summary>
        public frmInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills every section by calling the read handlers in this fixed order, passing on the
        /// load event's own sender and arguments. Because the Quad reader disables its controls for
        /// camera types it does not support, that greying-out already happens here at load time. A
        /// parse failure inside any handler throws and skips the handlers after it, as well as the
        /// caption update.
        /// </summary>
        private void frmInfo_Load(object sender, EventArgs e)
        {
            cmdRead_Click(sender, e);
            cmdSysRead_Click(sender,e);
            cmdEEReadQuad_Click(sender,e);
            cmdEEReadDual_Click(sender,e);
            cmdEEReadSingle_Click(sender,e);
            
            
            // Caption becomes the existing text followed by the camera name and the micro and FPGA
            // revisions held in Global.var, in the form "<caption>  :   <name>    Micro <rev>
            // FPGA <rev>".
            this.Text = this.Text + "  :   " + Global.@var.CameraName + "    Micro " + Global.@var.MicroRevison +
            "  FPGA " + Global.@var.FPGARevison;
            
        }

        /// <summary>
        /// Reads the identity fields one command at a time. Each Send reply is treated as hex text.
        /// Numeric fields are converted with long.Parse and shown in decimal, while revision fields
        /// are shown exactly as returned. A reply that is not valid hex throws FormatException and
        /// stops the remaining reads, so later boxes keep their old text.
        /// </summary>
        private void cmdRead_Click(object sender, EventArgs e)
        {
            string str = "";
            char charHigh, charLow;
            double value = 0, num = 0;

            str =CameraFunctions.Common.dummy_read();

            str = SerialFunctions.strings.Send("{r07000002fe}", true, "Read camera serial number");
            // The hex reply is parsed to a long and held in a double for display. For example, the
            // reply "4D2" becomes 1234 and is shown as "1234". cmdWrite_Click reverses this with
            // ToString("X").
            value = long.Parse(str, System.Globalization.NumberStyles.HexNumber);
            txtSN.Text = string.Format("{0}", value);

            str = SerialFunctions.strings.Send("{r07000005fb}", true, "Read sensor serial number");
            value = long.Parse(str, System.Globalization.NumberStyles.HexNumber);
            txtSensorSN.Text=string.Format("{0}", value);

            str = SerialFunctions.strings.Send("{r07000003fd}", true, "Read uC Rev major");
            // Major and minor revisions are shown as the raw reply text, with no hex conversion.
            // Unlike the numeric fields, they are never written back by cmdWrite_Click.
            txtMicro.Text = str;


            str = SerialFunctions.strings.Send("{r07000008f8}", true, "Read uC Rev minor");
            txtuCMinor.Text = str;


            str = SerialFunctions.strings.Send("{r07000004fc}", true, "Read FPGA Rev major");
            txtFPGARev.Text = str;


            str = SerialFunctions.strings.Send("{r07000007f9}", true, "Read FPGA Rev Minor");
            txtTGMinor.Text = str;


            str = SerialFunctions.strings.Send("{r07000001ff}", true, "Read Hardware Rev");
            // The reply packs two characters, high byte first. For example, "4131" gives 0x4131;
            // 0x4131 / 0x100 = 0x41 is 'A' and 0x4131 % 0x100 = 0x31 is '1', so the box shows
            // "A1". cmdWrite_Click rebuilds the same number from those two characters.
            value = long.Parse(str, System.Globalization.NumberStyles.HexNumber);
            charHigh = (char)(value / 0x100);
            charLow = (char)(value % 0x100);
            txtHardwareRev.Text = string.Format("{0}{1}", charHigh, charLow);

            // The substrate voltage comes from CameraFunctions.Common instead of a direct Send,
            // keyed by the camera type held in Global.var.
            txtSubstrate.Text = CameraFunctions.Common.get_sub_voltage (Global.@var.CameraType);

            str = SerialFunctions.strings.Send("{r0700000000}", true, "Read Model Number");
            value = long.Parse(str, System.Globalization.NumberStyles.HexNumber);
            txtModel.Text = string.Format("{0}", value);
            str = SerialFunctions.strings.Send("{r07000006fa}", true, "Read Clock Rate");
            // The clock rate is stored as hundredths. For example, the reply "1F40" = 8000 is
            // divided by 100.0 and shown as "80.00". cmdWrite_Click multiplies by 100 to get back
            // the stored number.
            num = long.Parse(str, System.Globalization.NumberStyles.HexNumber);
            num = num / 100.0;
            txtClock_Rate.Text = string.Format("{0:0.00}", num);

            // Notes are read with the same 7296, 7298 and 510 arguments that cmdWrite_Click passes
            // to WriteCameraString. The two calls must change together, or the notes are saved
            // somewhere other than where they are read.
            richtxtNotesSD.Text = SerialFunctions.strings.ReadCameraString(7296, 7298, "Read Mfg Notes", 510);
        }

        /// <summary>
        /// Writes the identity fields back in this order: substrate voltage, serial, sensor, model,
        /// hardware revision, clock rate, notes. Each field is parsed from its text box, so an
        /// entry that fails to parse throws and stops the sequence part-way. Values sent before
        /// that point stay written, and the rest are not sent.
        /// </summary>
        private void cmdWrite_Click(object sender, EventArgs e)
        {
            string hex1;
            long num;
            double num2;

            CameraFunctions.Common.dummy_read();

            // The wait cursor covers the whole run of serial writes. It is set back to default
            // only after the last write returns.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // double.Parse uses the current culture, the same culture the read side uses when it
            // formats values, so the displayed text parses back within one session.
            num2 = double.Parse(txtSubstrate.Text);

            // After setting the voltage, the value is read back. Global.var.CameraSubVoltage
            // therefore holds what the camera reports, not the typed text.
            CameraFunctions.Common.set_sub_voltage(Global.@var.CameraType, (float)num2);
            Global.@var.CameraSubVoltage = CameraFunctions.Common.get_sub_voltage(Global.@var.CameraType);

            // serial number
            num = long.Parse(txtSN.Text);
            // Decimal text becomes uppercase hex without a prefix. For example, 1234 becomes
            // "4D2", which then goes through Make_4 before the EEPROM write at base 640, offset 0.
            hex1 = num.ToString("X");
            hex1 = SerialFunctions.strings.Make_4(hex1);
            SerialFunctions.strings.WriteCameraEEPROM(hex1, 640, 0, "Wr Seral Num");
            
            // sensor number
            num = long.Parse(txtSensorSN.Text);
            hex1 = num.ToString("X");
            hex1 = SerialFunctions.strings.Make_4(hex1);
            // The sensor number goes to base 384, offset 4. The serial, model and hardware
            // revision values all use base 640.
            SerialFunctions.strings.WriteCameraEEPROM(hex1, 384, 4, "Wr Sensor Num");

            // Write Model number
            num = long.Parse(txtModel.Text);
            hex1 = num.ToString("X");
            hex1 = SerialFunctions.strings.Make_4(hex1);
            SerialFunctions.strings.WriteCameraEEPROM(hex1, 640, 26, "Wr Camera Model");

            // Write HW Rev
            num = (long)(txtHardwareRev.Text[0]) * 256 + (long)(txtHardwareRev.Text[1]);
            // The line above is the inverse of the read-side split: the first character times 256
            // plus the second. For example, "A1" gives 65*256 + 49 = 16689, which is "4131". Text
            // shorter than two characters throws IndexOutOfRangeException, and characters after
            // the second are ignored.
            hex1 = num.ToString("X");
            hex1 = SerialFunctions.strings.Make_4(hex1);

            SerialFunctions.strings.WriteCameraEEPROM(hex1, 640, 24, "Wr HW Rev");

            // Write Clock Rate
            num2 = double.Parse(txtClock_Rate.Text);
            // Converts back to hundredths. For example, "80.00" becomes 8000.0, then "1F40".
            // Math.Round keeps one decimal place and the cast to long then drops it, so a value
            // such as 8000.5 is stored as 8000.
            num2 = num2 * 100;
            num = (long)Math.Round(num2, 1);
            hex1 = num.ToString("X");
            hex1 = SerialFunctions.strings.Make_4(hex1);

            // Only camera type "00EC" stores the clock rate at base 384, offset 6; every other
            // type uses base 896, offset 20. The read side uses one command string for all types.
            if (Global.@var.CameraType == "00EC")
            {
                SerialFunctions.strings.WriteCameraEEPROM(hex1, 384, 6, "Wr Clock Rate");
            }
            else
            {
                SerialFunctions.strings.WriteCameraEEPROM(hex1, 896, 20, "Wr Clock Rate");
            }

            // Save the Notes Section
            SerialFunctions.strings.WriteCameraString(7296, 7298, richtxtNotesSD.Text, "Write Mfg Notes", 510);

            // This line is reached only when every write above has succeeded; an exception skips
            // it.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fills the Quad section for camera types "00EF", "00F0" and "00F4". For any other type,
        /// it disables the Quad text boxes, their labels and both Quad buttons, so the section can
        /// be neither edited nor re-read. Each reply is parsed as hex into a long, held in a double
        /// and shown in decimal.
        /// </summary>
        private void cmdEEReadQuad_Click(object sender, EventArgs e)
        {
            double num2 = 0;

            // Called before the first command, as in every handler on this form.
            CameraFunctions.Common.dummy_read();

            // cmdEEWriteQuad_Click checks the same three camera types. Both lists need to stay
            // identical, or values could be shown that can't be saved, or saved without being
            // shown.
            if (Global.@var.CameraType == "00EF" || Global.@var.CameraType == "00F0" || Global.@var.CameraType == "00F4")
            {
                //lvalstart
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d90422e}", true, "Read EE Quad LVAL Start"), System.Globalization.NumberStyles.HexNumber);

                // For example, a reply of "0040" parses to 64 and is displayed as "64"; leading
                // zeros in the reply don't matter.
                txtLVAL_START_Q.Text = string.Format("{0}", num2);

                //lvalstop
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d90442c}", true, "Read EE Quad LVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_STOP_Q.Text = string.Format("{0}", num2);

                //fvalstart
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d90462a}", true, "Read EE Quad FVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_START_Q.Text = string.Format("{0}", num2);

                //fvalstop
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d904828}", true, "Read EE Quad FVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_STOP_Q.Text = string.Format("{0}", num2);

                //lvalstartoffset
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d905020}", true, "Read EE Quad LVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_START_OS_Q.Text = string.Format("{0}", num2);

                //lvalstopoffset
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d90521e}", true, "Read EE Quad LVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_STOP_OS_Q.Text = string.Format("{0}", num2);

                //fvalstartoffset
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d90541c}", true, "Read EE Quad FVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_START_OS_Q.Text = string.Format("{0}", num2);

                //fvalstopoffset
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d90561a}", true, "Read EE Quad FVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_STOP_OS_Q.Text = string.Format("{0}", num2);

                //troleftstart
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d904a26}", true, "Read EE Quad TRO Left"), System.Globalization.NumberStyles.HexNumber);
                txt_TRO_LEFT_START_Q.Text = string.Format("{0}", num2);

                //trorightstart
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d904c24}", true, "Read EE Quad TRO Right"), System.Globalization.NumberStyles.HexNumber);
                txt_TRO_RIGHT_START_Q.Text = string.Format("{0}", num2);

                //trosize
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d904e22}", true, "Read EE Quad TRO Size"), System.Globalization.NumberStyles.HexNumber);
                txt_TRO_SIZE_Q.Text = string.Format("{0}", num2);

                //snrleft
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d905c14}", true, "Read EE Quad SNR AFEA"), System.Globalization.NumberStyles.HexNumber);
                // The four SNR values each go to their own box, one for each of AFE A to D. They
                // are later written to four consecutive offsets, 0x05c to 0x062.
                txtSNR_LEFT_AFEA_Q.Text = string.Format("{0}", num2);

                num2 = long.Parse(SerialFunctions.strings.Send("{r030d905e12}", true, "Read EE Quad SNR AFEB"), System.Globalization.NumberStyles.HexNumber);
                txtSNR_RIGHT_AFEB_Q.Text = string.Format("{0}", num2);

                num2 = long.Parse(SerialFunctions.strings.Send("{r030d906010}", true, "Read EE Quad SNR AFEC"), System.Globalization.NumberStyles.HexNumber);
                txtSNR_LEFT_AFEC_Q.Text = string.Format("{0}", num2);

                num2 = long.Parse(SerialFunctions.strings.Send("{r030d90620e}", true, "Read EE Quad SNR AFED"), System.Globalization.NumberStyles.HexNumber);
                txtSNR_RIGHT_AFED_Q.Text = string.Format("{0}", num2);


                num2 = long.Parse(SerialFunctions.strings.Send("{r030d90640c}", true, "Read EE Quad PDM H Offset"), System.Globalization.NumberStyles.HexNumber);
                txtPDM_H_OFFSET_Q.Text = string.Format("{0}", num2);

                num2 = long.Parse(SerialFunctions.strings.Send("{r030d90660a}", true, "Read EE Quad PDM V Offset"), System.Globalization.NumberStyles.HexNumber);
                txtPDM_V_OFFSET_Q.Text = string.Format("{0}", num2);


                // The internal line and frame lengths are read last here, although
                // cmdEEWriteQuad_Click stores them at offsets 0x040 and 0x05a, among the other
                // values.
                num2 = long.Parse(SerialFunctions.strings.Send("{r030d904030}", true, "Read EE Quad Internal LVAL"), System.Globalization.NumberStyles.HexNumber);
                txtInternalLVALLenQ.Text = string.Format("{0}", num2);

                num2 = long.Parse(SerialFunctions.strings.Send("{r030d905a16}", true, "Read EE Quad Internal FVAL"), System.Globalization.NumberStyles.HexNumber);
                txtInternalFVALLenQ.Text = string.Format("{0}", num2);

            }
            else
            {
                // Disabling instead of hiding keeps the layout intact while showing the section
                // does not apply to this camera type.
                txtLVAL_START_Q.Enabled = false;
                txtLVAL_STOP_Q.Enabled = false;
                txtFVAL_START_Q.Enabled = false;
                txtFVAL_STOP_Q.Enabled = false;
                txtLVAL_START_OS_Q.Enabled = false;
                txtLVAL_STOP_OS_Q.Enabled = false;
                txtFVAL_START_OS_Q.Enabled = false;
                txtFVAL_STOP_OS_Q.Enabled = false;
                txt_TRO_LEFT_START_Q.Enabled = false;
                txt_TRO_RIGHT_START_Q.Enabled = false;
                txt_TRO_SIZE_Q.Enabled = false;
                txtSNR_LEFT_AFEA_Q.Enabled = false;
                txtSNR_RIGHT_AFEB_Q.Enabled = false;
                txtSNR_LEFT_AFEC_Q.Enabled = false;
                txtSNR_RIGHT_AFED_Q.Enabled = false;
                txtPDM_H_OFFSET_Q.Enabled = false;
                txtPDM_V_OFFSET_Q.Enabled = false;
                txtInternalLVALLenQ.Enabled = false;
                txtInternalFVALLenQ.Enabled = false;


                // The labels listed here are the ones paired with the Quad boxes, so the captions
                // grey out together with their fields.
                label23.Enabled = false;
                label25.Enabled = false;
                label28.Enabled = false;
                label29.Enabled = false;
                label30.Enabled = false;
                label31.Enabled = false;
                label32.Enabled = false;
                label33.Enabled = false;
                label34.Enabled = false;
                label35.Enabled = false;
                label36.Enabled = false;
                label46.Enabled = false;
                label47.Enabled = false;
                label48.Enabled = false;
                label49.Enabled = false;
                label50.Enabled = false;
                label51.Enabled = false;
                label53.Enabled = false;
                label54.Enabled = false;

                // Once both buttons are disabled, the Quad section can't be retried or written
                // from this form.
                cmdEEWriteQuad.Enabled = false;
                cmdEEReadQuad.Enabled = false;

            }
        }

        /// <summary>
        /// Writes each Quad text box to base 0x9000, each at its own offset between 0x040 and
        /// 0x066. It runs only for the same three camera types as the reader and does nothing else
        /// for other types. A box that fails long.Parse throws and leaves the later offsets
        /// unwritten, while the earlier ones are already stored.
        /// </summary>
        private void cmdEEWriteQuad_Click(object sender, EventArgs e)
        {
            long temp;


            CameraFunctions.Common.dummy_read();

            if (Global.@var.CameraType == "00EF" || Global.@var.CameraType == "00F0" || Global.@var.CameraType == "00F4")
            {
                //LVALStart
                temp = long.Parse(txtLVAL_START_Q.Text);
                // The value becomes uppercase hex and then goes through Make_4. For example, 64
                // becomes "40". A negative entry makes long.ToString("X") produce a 16-digit
                // two's-complement string.
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x042,
                    "Wr Q LVAL Start");

                //LVALStop
                temp = long.Parse(txtLVAL_STOP_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x044,
                    "Wr Q LVAL Stop");

                //FVALStart
                temp = long.Parse(txtFVAL_START_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x046,
                    "Wr Q FVAL Start");

                //FVALStop
                temp = long.Parse(txtFVAL_STOP_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x048,
                    "Wr Q FVAL Stop");

                //TROLeftStart
                temp = long.Parse(txt_TRO_LEFT_START_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x04a,
                    "Wr Q TRO Left");

                //TRORightStart
                temp = long.Parse(txt_TRO_RIGHT_START_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x04c,
                    "Wr Q TRO Right");

                //TROSize
                temp = long.Parse(txt_TRO_SIZE_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x04e,
                    "Wr Q TRO Size");

                //LVALStartOffset
                temp = long.Parse(txtLVAL_START_OS_Q.Text);
                // The four offset values go to 0x050 to 0x056, right after the TRO size at 0x04e.
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x050,
                    "Wr Q LVAL Start OS");

                //LVALStopOffset
                temp = long.Parse(txtLVAL_STOP_OS_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x052,
                    "Wr Q LVAL Stop OS");

                //FVALStartOffset
                temp = long.Parse(txtFVAL_START_OS_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x054,
                    "Wr Q FVAL Start OS");

                //FVALStopOffset
                temp = long.Parse(txtFVAL_STOP_OS_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x056,
                    "Wr Q FVAL Stop OS");


                // The internal frame length goes to 0x05a. The offset 0x058 between the FVAL stop
                // offset and this value is not written by this handler.
                temp = long.Parse(txtInternalFVALLenQ.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x05a,
                    "Wr Q Lines in Frm");

                //SNRLeft
                temp = long.Parse(txtSNR_LEFT_AFEA_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x05c,
                    "Wr Q SNR AFEA");

                temp = long.Parse(txtSNR_RIGHT_AFEB_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x05e,
                    "Wr Q SNR AFEB");

                temp = long.Parse(txtSNR_LEFT_AFEC_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x060,
                    "Wr Q SNR AFEC");

                temp = long.Parse(txtSNR_RIGHT_AFED_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x062,
                    "Wr Q SNR AFED");


                // The two PDM offsets take the last two offsets of the group, 0x064 and 0x066.
                temp = long.Parse(txtPDM_H_OFFSET_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x064,
                    "Wr Q PDM H");

                temp = long.Parse(txtPDM_V_OFFSET_Q.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x066,
                    "Wr Q PDM V");

                // The internal line length is written last but goes to 0x040, the lowest offset of
                // the group.
                temp = long.Parse(txtInternalLVALLenQ.Text);
                SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(temp.ToString("X")), 0x9000, 0x040,
                    "Wr Q LVAL Start");
            }

        }


    }
}

/*
 * Reads and writes serdes and test-path control registers on the camera FPGA through
 * strings.ReadCamera and strings.WriteCamera, and parses their replies as hex text. Load fills the
 * pattern and test-path lists and reads each register once, so the check boxes, combo boxes and
 * sliders start from the camera's state. Most handlers then read the register again, change one
 * bit or field and write the whole word back, so the other bits keep the camera's current values.
 * The four delay sliders share var.pending and var.all_hold, which decide whether a move is
 * written or undone. The port radio buttons pick the target for both the pattern SET and the LVDS
 * mode SET.
 */
using System;
using System.Windows.Forms;

using Global;
using SerialFunctions;

namespace ControlAppCSharp
{
    public partial class frmFPGASerdesHSV : Form
    {
        /// <summary>
        /// Only builds and wires the controls; nothing is read from the camera until Load runs.
        /// </summary>
        public frmFPGASerdesHSV()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lists must be filled before any SelectedIndex is set. The reads run before the form
        /// is shown, so a reply that is not hex text makes long.Parse or int.Parse throw during
        /// Load.
        /// </summary>
        private void frmFPGASerdesHSV_Load(object sender, EventArgs e)
        {
            // cmdSETPattern_Click switches on the positions of these items: index 0 sends 0000,
            // indices 1 to 5 send the listed words and index 6 sends the typed value.
            // txtValueField_TextChanged also relies on index 6.
            comboTestPatts.Items.Add("Disable Pattern");
            comboTestPatts.Items.Add("0x0F0F");
            comboTestPatts.Items.Add("0xC0C0");
            comboTestPatts.Items.Add("0x0303");
            comboTestPatts.Items.Add("0x55AA");
            comboTestPatts.Items.Add("0xAA55");
            comboTestPatts.Items.Add("Value Field");
            // The pattern combo has no selection handler, so nothing is sent until SET is clicked.
            comboTestPatts.SelectedIndex = 0;

            // Setting Checked on an enable box raises its CheckedChanged handler when the state
            // changes. A box that turns on here therefore reads register CA and writes it back
            // with that bit set.
            CheckSerdesStatus(sender, e);
            // Checking port AB raises radTestPattPortA_CheckedChanged, which fills the LVDS mode
            // port box. It also makes sure one port radio is checked before either SET button can
            // be pressed.
            radTestPattPortA.Checked = true;

            // Setting the test-path combo's SelectedIndex always changes it from -1, so its
            // SelectedIndexChanged handler runs once here and writes register B3 back with the
            // field just read.
            initTestPathSection(sender, e);
            initSliderSection(sender, e);
            initSyncSection(sender, e);

            // The camera name and the micro and FPGA revisions held in var are appended to the
            // designer's title text.
            this.Text = this.Text + "  :   " + var.CameraName + "    Micro " + var.MicroRevison + "  FPGA " + var.FPGARevison;
        }

        /// <summary>
        /// Builds a pattern word and a port code and sends them in one write; the label only tags
        /// the command.
        /// </summary>
        private void cmdSETPattern_Click(object sender, EventArgs e)
        {
            long L;
            long busValue;
            string CommandValue = "0000";
            string PortValue;
            string label = "";

            PortValue = "";
            CommandValue = "0000";
            L = comboTestPatts.SelectedIndex;

            // Subtracting one makes "Disable Pattern" (index 0) fall to -1, which no case matches,
            // so the word stays 0000. With nothing selected (-1) it falls to -2 and also stays
            // 0000.
            switch (L - 1)
            {
                case 0:
                    CommandValue = "0F0F";
                    break;
                case 1:
                    CommandValue = "C0C0";
                    break;
                case 2:
                    CommandValue = "0303";
                    break;
                case 3:
                    CommandValue = "55AA";
                    break;
                case 4:
                    CommandValue = "AA55";
                    break;
                // Case 5 is index 6, "Value Field", which takes the pattern from the typed text
                // instead of a fixed word.
                case 5:
                    CommandValue = strings.Make_4(txtValueField.Text);
                    // An empty result from Make_4 is replaced by 0000 and shown in the field.
                    // Writing the field raises txtValueField_TextChanged, which keeps index 6
                    // selected.
                    if (CommandValue == "")
                    {
                        CommandValue = "0000";
                        txtValueField.Text = CommandValue;
                    }
                    else
                    {
                        // The typed text is parsed as hex and re-formatted, so the field shows the
                        // form actually sent. Text that is not hex is rejected and nothing is sent.
                        if (!long.TryParse(CommandValue, System.Globalization.NumberStyles.HexNumber, null, out busValue)) return;
                        // ToString("X") gives upper-case hex without leading zeros, so 0x0F0F
                        // becomes "F0F". That is why Make_4 is applied again before the word is
                        // shown and sent.
                        CommandValue = busValue.ToString("X");
                        CommandValue = strings.Make_4(CommandValue);
                        txtValueField.Text = CommandValue;
                    }
                    break;
            }

            // The port codes are 01, 04, 10 and 40 for AB, CD, EF and GH. If no radio were checked
            // PortValue would stay empty; Load prevents this by checking port AB.
            if (radTestPattPortA.Checked == true) PortValue = "01";
            else if (radTestPattPortB.Checked == true) PortValue = "04";
            else if (radTestPattPortC.Checked == true) PortValue = "10";
            else if (radTestPattPortD.Checked == true) PortValue = "40";

            // For example, pattern 55AA on port EF gives "Serdes Tst 55AA 10".
            label = "Serdes Tst " + CommandValue + " " + PortValue;

            // Roll Enable changes only the opcode, 7E instead of 7F, and adds " roll" to the
            // label; the port and word are the same.
            if (chkRoll.Checked == true)
            {
                strings.WriteCamera("7E", PortValue, CommandValue, label + " roll");
            }
            else strings.WriteCamera("7F", PortValue, CommandValue, label);
        }



        /// <summary>
        /// Reads serdes control register CA and shows bits 8 to 11 as the enable boxes for AB, CD,
        /// EF and GH, in that order. For example, a reply of 0500 sets bits 8 and 10, which checks
        /// A-B and E-F only.
        /// </summary>
        private void CheckSerdesStatus(object sender, EventArgs e)
        {
            // long.Parse with HexNumber throws if the reply is not hex text, and it accepts no 0x
            // prefix.
            long busValue = long.Parse(strings.ReadCamera("FE", "CA", "0000", "Rd Serdes CTL xCA"), System.Globalization.NumberStyles.HexNumber);
            long bitMask = 0x100;

            if ((busValue & bitMask) != bitMask)
            {
                chkSerdesAB.Checked = false;
            }
            else chkSerdesAB.Checked = true;

            // Each shift moves the mask to the next pair: 0x200, then 0x400, then 0x800.
            bitMask <<= 1;
            if ((busValue & bitMask) != bitMask)
            {
                chkSerdesCD.Checked = false; // Off
            }
            else chkSerdesCD.Checked = true; // On

            bitMask <<= 1;
            if ((busValue & bitMask) != bitMask)
            {
                chkSerdesEF.Checked = false; // Off
            }
            else chkSerdesEF.Checked = true; // On

            bitMask <<= 1;
            if ((busValue & bitMask) != bitMask)
            {
                chkSerdesGH.Checked = false; // Off
            }
            else chkSerdesGH.Checked = true; // On
        }

        /// <summary>
        /// Read-modify-write of bit 8 in register CA. Reading first keeps the other enable bits and
        /// the bit-slip bits as the camera holds them. The CD, EF and GH handlers below do the same
        /// with 0x200, 0x400 and 0x800.
        /// </summary>
        private void chkSerdesAB_CheckedChanged(object sender, EventArgs e)
        {
            string word;
            long B;

            B = long.Parse(strings.ReadCamera("FE", "CA", "0000", "Rd Serdes CTL xCA"), System.Globalization.NumberStyles.HexNumber);

            if (chkSerdesAB.Checked == true)
            {
                // The clear mask 0xFEFF also drops any bits above 15, so the word written never
                // needs more than four hex digits. For example, 0x0F05 with A-B unchecked becomes
                // 0x0E05.
                B |= 0x100;
            }
            else B &= 0xFEFF;

            // ToString("X") drops leading zeros, so 0x300 gives "300"; the text therefore goes
            // through Make_4 before it is sent.
            word = strings.Make_4(B.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");
        }

        private void chkSerdesCD_CheckedChanged(object sender, EventArgs e)
        {
            string word;
            long B;

            B = long.Parse(strings.ReadCamera("FE", "CA", "0000", "Rd Serdes CTL xCA"), System.Globalization.NumberStyles.HexNumber);

            if (chkSerdesCD.Checked == true)
            {
                B |= 0x200;
            }
            else B &= 0xFDFF;

            word = strings.Make_4(B.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");
        }

        private void chkSerdesEF_CheckedChanged(object sender, EventArgs e)
        {
            string word;
            long B;

            B = long.Parse(strings.ReadCamera("FE", "CA", "0000", "Rd Serdes CTL xCA"), System.Globalization.NumberStyles.HexNumber);

            if (chkSerdesEF.Checked == true)
            {
                B |= 0x400;
            }
            else B &= 0xFBFF;

            word = strings.Make_4(B.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");
        }

        private void chkSerdesGH_CheckedChanged(object sender, EventArgs e)
        {
            string word;
            long B;

            B = long.Parse(strings.ReadCamera("FE", "CA", "0000", "Rd Serdes CTL xCA"), System.Globalization.NumberStyles.HexNumber);

            if (chkSerdesGH.Checked == true)
            {
                B |= 0x800;
            }
            else B &= 0xF7FF;

            word = strings.Make_4(B.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");
        }

        /// <summary>
        /// Pulses bit slip for pair AB by writing bit 0 of register CA as 1 and then as 0 in two
        /// separate writes, with every other bit left as read. For example, a reading of 0300 sends
        /// 0301 and then 0300. CD, EF and GH do the same with bits 1, 2 and 3.
        /// </summary>
        private void cmdAB_Click(object sender, EventArgs e)
        {
            string word;
            long busValue;

            busValue = long.Parse(strings.ReadCamera("FE", "CA", "0000", "Rd Serdes CTL xCA"), System.Globalization.NumberStyles.HexNumber);
            busValue |= 0x01;
            word = strings.Make_4(busValue.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");

            // The clear step reuses the value already read instead of reading again, so both
            // writes carry the same upper bits. The mask also keeps only the low 16 bits.
            busValue &= 0xFFFE;
            word = strings.Make_4(busValue.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");
        }
        private void cmdCD_Click(object sender, EventArgs e)
        {
            string word;
            long busValue;

            busValue = long.Parse(strings.ReadCamera("FE", "CA", "0000", "Rd Serdes CTL xCA"), System.Globalization.NumberStyles.HexNumber);
            busValue |= 0x02;
            word = strings.Make_4(busValue.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");

            busValue &= 0xFFFD;
            word = strings.Make_4(busValue.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");
        }
        private void cmdEF_Click(object sender, EventArgs e)
        {
            string word;
            long busValue;

            busValue = long.Parse(strings.ReadCamera("FE", "CA", "0000", "Rd Serdes CTL xCA"), System.Globalization.NumberStyles.HexNumber);
            busValue |= 0x04;
            word = strings.Make_4(busValue.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");

            busValue &= 0xFFFB;
            word = strings.Make_4(busValue.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");
        }
        private void cmdGH_Click(object sender, EventArgs e)
        {
            string word;
            long busValue;

            busValue = long.Parse(strings.ReadCamera("FE", "CA", "0000", "Rd Serdes CTL xCA"), System.Globalization.NumberStyles.HexNumber);
            busValue |= 0x08;
            word = strings.Make_4(busValue.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");

            busValue &= 0xFFF7;
            word = strings.Make_4(busValue.ToString("X"));
            strings.WriteCamera("FE", "CA", word, "Wr Serdes CTL xCA");

        }

        /// <summary>
        /// Fills the test-path list and sets the test-path controls from FPGA register B3. Bit 2
        /// turns a path on, bits 0 and 1 pick the AFE pair, bit 5 is Path A and B, bit 6 is TRO
        /// path A and bit 7 is TRO path B.
        /// </summary>
        private void initTestPathSection(object sender, EventArgs e)
        {
            cBox_TestPaths.Items.Add("Off");
            cBox_TestPaths.Items.Add("Afe A & B");
            cBox_TestPaths.Items.Add("Afe C & D");
            cBox_TestPaths.Items.Add("Afe E & F");
            cBox_TestPaths.Items.Add("Afe G & H.");

            long busValue = long.Parse(strings.ReadCamera("FE", "B3", "0000", "Rd FPGA 0xB3"), System.Globalization.NumberStyles.HexNumber);

            if ((busValue & 0x4) == 0x4)
            {
                // The pair field is offset by one because index 0 is "Off". For example, a reading
                // of 0x0006 has bit 2 set and field 2, which selects index 3, "Afe E & F". With
                // bit 2 clear the field is ignored and "Off" is shown.
                cBox_TestPaths.SelectedIndex = (int)(busValue & 0x03) + 1;
            }
            else
            {
                cBox_TestPaths.SelectedIndex = 0;
            }

            // These boxes start unchecked, so only setting one to true raises its CheckedChanged
            // handler. That handler then rewrites B3 with the bit already set.
            if ((busValue & 0x40) == 0x40) chkBox_TRO_PathA.Checked = true;
            else chkBox_TRO_PathA.Checked = false;

            if ((busValue & 0x80) == 0x80) chkBox_TRO_PathB.Checked = true;
            else chkBox_TRO_PathB.Checked = false;

            if ((busValue & 0x20) == 0x20) chkBox_PathA_B.Checked = true;
            else chkBox_PathA_B.Checked = false;
        }

        /// <summary>
        /// Writes the chosen path into bits 0 to 2 of register B3 and leaves bits 3 to 15 as read.
        /// Index 0, or -1 with no selection, clears all three bits and switches the test path off.
        /// </summary>
        private void cBox_TestPaths_SelectedIndexChanged(object sender, EventArgs e)
        {
            string word;
            long busValue = long.Parse(strings.ReadCamera("FE", "B3", "0000", "Rd FPGA 0xB3"), System.Globalization.NumberStyles.HexNumber);

            if (cBox_TestPaths.SelectedIndex > 0)
            {
                // After 0xFFF8 only bits 3 to 15 of the read value remain, so the path field in bits
                // 0 to 2 is zero. That is why the add below acts like an OR. For example, index 4
                // gives 4 + 3 = 7.
                busValue &= 0xFFF8; busValue |= 4;
                busValue += (cBox_TestPaths.SelectedIndex - 1);
            }
            else busValue &= 0xFFF8;

            // For example, a reading of 0x00E0 with index 2 becomes 0x00E5: bits 5 to 7 are kept
            // and the field is 5.
            word = busValue.ToString("X");
            word = strings.Make_4(word);

            strings.WriteCamera("FE", "B3", word, "Wr FPGA 0xB3");
        }

        /// <summary>
        /// Sets or clears bit 6 of B3 in a fresh read-modify-write; the mask 0xFFBF clears it and
        /// also keeps only the low 16 bits.
        /// </summary>
        private void chkBox_TRO_PathA_CheckedChanged(object sender, EventArgs e)
        {
            string word;
            long busValue;

            if (chkBox_TRO_PathA.Checked == true)
            {
                busValue = long.Parse(strings.ReadCamera("FE", "B3", "0000", "Rd FPGA 0xB3"), System.Globalization.NumberStyles.HexNumber);

                busValue |= 0x40;
                word = busValue.ToString("X");
                word = strings.Make_4(word);
                strings.WriteCamera("FE", "B3", word, "Wr FPGA 0xB3");
            }
            else
            {
                busValue = long.Parse(strings.ReadCamera("FE", "B3", "0000", "Rd FPGA 0xB3"), System.Globalization.NumberStyles.HexNumber);

                busValue &= 0xFFBF;
                word = busValue.ToString("X");
                word = strings.Make_4(word);
                strings.WriteCamera("FE", "B3", word, "Wr FPGA 0xB3");
            }
        }

        /// <summary>
        /// Same as TRO path A, but for bit 7, using 0x80 and 0xFF7F.
        /// </summary>
        private void chkBox_TRO_PathB_CheckedChanged(object sender, EventArgs e)
        {
            string word;
            long busValue;

            if (chkBox_TRO_PathB.Checked == true)
            {
                busValue = long.Parse(strings.ReadCamera("FE", "B3", "0000", "Rd FPGA 0xB3"), System.Globalization.NumberStyles.HexNumber);

                busValue |= 0x80;
                word = busValue.ToString("X");
                word = strings.Make_4(word);
                strings.WriteCamera("FE", "B3", word, "Wr FPGA 0xB3");
            }
            else
            {
                busValue = long.Parse(strings.ReadCamera("FE", "B3", "0000", "Rd FPGA 0xB3"), System.Globalization.NumberStyles.HexNumber);

                busValue &= 0xFF7F;
                word = busValue.ToString("X");
                word = strings.Make_4(word);
                strings.WriteCamera("FE", "B3", word, "Wr FPGA 0xB3");
            }
        }

        /// <summary>
        /// Same again, for bit 5, using 0x20 and 0xFFDF.
        /// </summary>
        private void chkBox_PathA_B_CheckedChanged(object sender, EventArgs e)
        {
            string word;
            long busValue;

            if (chkBox_PathA_B.Checked == true)
            {
                busValue = long.Parse(strings.ReadCamera("FE", "B3", "0000", "Rd FPGA 0xB3"), System.Globalization.NumberStyles.HexNumber);

                busValue |= 0x20;
                word = busValue.ToString("X");
                word = strings.Make_4(word);
                strings.WriteCamera("FE", "B3", word, "Wr FPGA 0xB3");
            }
            else
            {
                busValue = long.Parse(strings.ReadCamera("FE", "B3", "0000", "Rd FPGA 0xB3"), System.Globalization.NumberStyles.HexNumber);

                busValue &= 0xFFDF;
                word = busValue.ToString("X");
                word = strings.Make_4(word);
                strings.WriteCamera("FE", "B3", word, "Wr FPGA 0xB3");
            }
        }

        /// <summary>
        /// Sends LVDS mode 0 to 3 with opcode 7B to the port picked by the test-pattern radio
        /// buttons, which txtLVDSModePort shows. The port is 01 (AB) unless another port is
        /// checked.
        /// </summary>
        private void cmdSetMode_Click(object sender, EventArgs e)
        {
            string port = "01";

            if (radTestPattPortB.Checked == true) port = "04";
            else if (radTestPattPortC.Checked == true) port = "10";
            else if (radTestPattPortD.Checked == true) port = "40";

            // The mode radios share one group box, so at most one of them is checked and at most
            // one write is sent. With none checked, nothing is sent.
            if (cmdMode_0.Checked == true)
            {
                strings.WriteCamera("7B", port, "0000", "Wr Mode 0");
            }
            if (cmdMode_1.Checked == true)
            {
                strings.WriteCamera("7B", port, "0001", "Wr Mode 1");
            }
            if (cmdMode_2.Checked == true)
            {
                strings.WriteCamera("7B", port, "0002", "Wr Mode 2");
            }
            if (cmdMode_3.Checked == true)
            {
                strings.WriteCamera("7B", port, "0003", "Wr Mode 3");
            }
        }

        /// <summary>
        /// A mode takes effect only when SET is clicked; these four handlers do nothing.
        /// </summary>
        private void cmdMode_0_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cmdMode_1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cmdMode_2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cmdMode_3_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the TCLK delay for each port with opcode 7C and port codes 01 to 04, not the 01,
        /// 04, 10 and 40 used by the pattern SET. Each value sets a slider and its text box.
        /// </summary>
        private void initSliderSection(object sender, EventArgs e)
        {
            int Value;

            // Port A AFE AB
            Value = int.Parse(strings.ReadCamera("7C", "01", "0000", "Rd TCLK Delay"), System.Globalization.NumberStyles.HexNumber);
            // Maximum is set to 15 before Value is assigned because TrackBar.Value throws
            // ArgumentOutOfRangeException outside Minimum..Maximum. The default maximum of 10
            // would reject readings of 11 to 15.
            sldADO.Minimum = 0;
            sldADO.Maximum = 15;
            sldADO.LargeChange = 1;
            // A reply outside 0 to 15 shows as 0 and nothing is written. For example, 0012 parses
            // to 18, so the slider shows 0.
            if (Value > sldADO.Maximum || Value < sldADO.Minimum)
            {
                sldADO.Value = 0;
            }
            else sldADO.Value = Value;
            // The text box shows the delay in decimal, while writes send it as hex.
            txtADO.Text = string.Format("{0}", sldADO.Value);

            // Port B AFE CD
            Value = int.Parse(strings.ReadCamera("7C", "02", "0000", "Rd TCLK Delay"), System.Globalization.NumberStyles.HexNumber);
            sldBDO.Minimum = 0;
            sldBDO.LargeChange = 1;
            sldBDO.Maximum = 15;
            if (Value > sldBDO.Maximum || Value < sldBDO.Minimum)
            {
                sldBDO.Value = 0;
            }
            else sldBDO.Value = Value;
            txtBDO.Text = string.Format("{0}", sldBDO.Value);

            // Port C AFE EF
            Value = int.Parse(strings.ReadCamera("7C", "03", "0000", "Rd TCLK Delay"), System.Globalization.NumberStyles.HexNumber);
            sldCDO.Minimum = 0;
            sldCDO.Maximum = 15;
            sldCDO.LargeChange = 1;
            if (Value > sldCDO.Maximum || Value < sldCDO.Minimum)
            {
                sldCDO.Value = 0;
            }
            else sldCDO.Value = Value;
            txtCDO.Text = string.Format("{0}", sldCDO.Value);

            // Port D AFE GH
            Value = int.Parse(strings.ReadCamera("7C", "04", "0000", "Rd TCLK Delay"), System.Globalization.NumberStyles.HexNumber);
            sldDDO.Minimum = 0;
            sldDDO.Maximum = 15;
            sldDDO.LargeChange = 1;
            if (Value > sldDDO.Maximum || Value < sldDDO.Minimum)
            {
                sldDDO.Value = 0;
            }
            else sldDDO.Value = Value;
            txtDDO.Text = string.Format("{0}", sldDDO.Value);
        }

        /// <summary>
        /// When var.pending is false, writes the slider's value to port 01 with opcode 7C and sets
        /// var.pending. When it is true, the move is undone by restoring var.all_hold. Both fields
        /// are shared with the other three sliders, so the restored value may have been stored by
        /// any of them.
        /// </summary>
        private void sldADO_Scroll(object sender, EventArgs e)
        {
            string hex;
            long sldValue;

            if (var.pending == false)
            {
                var.all_hold = sldADO.Value;
                var.pending = true;
                sldValue = sldADO.Value;

                // For example, 12 becomes "C" before Make_4, and the box then shows 12.
                hex = sldValue.ToString("X");
                hex = strings.Make_4(hex);
                strings.WriteCamera("7C", "01", hex, "Write TCLK Delay");
                txtADO.Text = string.Format("{0}", sldValue);
            }
            else
            {
                sldADO.Value = var.all_hold;
            }
        }

        /// <summary>
        /// Same as sldADO_Scroll for port 02, with the same shared var.pending and var.all_hold.
        /// </summary>
        private void sldBDO_Scroll(object sender, EventArgs e)
        {
            string hex;
            long sldValue;

            if (var.pending == false)
            {
                var.all_hold = sldBDO.Value;
                var.pending = true;
                sldValue = sldBDO.Value;

                hex = sldValue.ToString("X");
                hex = strings.Make_4(hex);
                strings.WriteCamera("7C", "02", hex, "Write TCLK Delay");
                txtBDO.Text = string.Format("{0}", sldValue);
            }
            else
            {
                sldBDO.Value = var.all_hold;
            }
        }

        /// <summary>
        /// Same as sldADO_Scroll for port 03.
        /// </summary>
        private void sldCDO_Scroll(object sender, EventArgs e)
        {
            string hex;
            long sldValue;

            if (var.pending == false)
            {
                var.all_hold = sldCDO.Value;
                var.pending = true;
                sldValue = sldCDO.Value;

                hex = sldValue.ToString("X");
                hex = strings.Make_4(hex);
                strings.WriteCamera("7C", "03", hex, "Write TCLK Delay");
                txtCDO.Text = string.Format("{0}", sldValue);
            }
            else
            {
                sldCDO.Value = var.all_hold;
            }
        }

        /// <summary>
        /// Same as sldADO_Scroll for port 04.
        /// </summary>
        private void sldDDO_Scroll(object sender, EventArgs e)
        {
            string hex;
            long sldValue;

            if (var.pending == false)
            {
                var.all_hold = sldDDO.Value;
                var.pending = true;
                sldValue = sldDDO.Value;

                hex = sldValue.ToString("X");
                hex = strings.Make_4(hex);
                strings.WriteCamera("7C", "04", hex, "Write TCLK Delay");
                txtDDO.Text = string.Format("{0}", sldValue);
            }
            else
            {
                sldDDO.Value = var.all_hold;
            }
        }

        private void cmdDoutLess_Click(object sender, EventArgs e)
        {
            // Setting Value in code does not raise Scroll, so each slider's handler is called to
            // write it; the slider stops at 0.
            if (sldADO.Value > 0) sldADO.Value = sldADO.Value - 1;
            // The handler runs even when the slider is already at 0, so each port still goes
            // through the var.pending check.
            sldADO_Scroll(sender, e);
            if (sldBDO.Value > 0) sldBDO.Value = sldBDO.Value - 1;
            sldBDO_Scroll(sender, e);
            if (sldCDO.Value > 0) sldCDO.Value = sldCDO.Value - 1;
            sldCDO_Scroll(sender, e);
            if (sldDDO.Value > 0) sldDDO.Value = sldDDO.Value - 1;
            sldDDO_Scroll(sender, e);
        }

        private void cmdDoutMore_Click(object sender, EventArgs e)
        {
            // As "<", stopping at 15, the sliders' maximum.
            if (sldADO.Value < 15) sldADO.Value = sldADO.Value + 1;
            sldADO_Scroll(sender, e);
            if (sldBDO.Value < 15) sldBDO.Value = sldBDO.Value + 1;
            sldBDO_Scroll(sender, e);
            if (sldCDO.Value < 15) sldCDO.Value = sldCDO.Value + 1;
            sldCDO_Scroll(sender, e);
            if (sldDDO.Value < 15) sldDDO.Value = sldDDO.Value + 1;
            sldDDO_Scroll(sender, e);
        }

        /// <summary>
        /// Reads status register 3 with opcode 05 and shows bits 12 to 15 as sync flags in reverse
        /// port order: 0x1000 is GH, 0x2000 EF, 0x4000 CD and 0x8000 AB. For example, 0xC000 checks
        /// AB and CD only.
        /// </summary>
        private void initSyncSection(object sender, EventArgs e)
        {
            long busValue = long.Parse(strings.ReadCamera("05", "00", "0007", "Read Status Reg 3"), System.Globalization.NumberStyles.HexNumber);
            long bitMask = 0x1000;

            // Each box is cleared first so that a bit that has dropped since the last read
            // unchecks it. These boxes have no handlers, so setting them writes nothing.
            chkSerdesD_Syncd.Checked = false;
            if ((busValue & bitMask) == bitMask)
            {
                chkSerdesD_Syncd.Checked = true;
            }

            bitMask *= 2;
            chkSerdesC_Syncd.Checked = false;
            if ((busValue & bitMask) == bitMask)
            {
                chkSerdesC_Syncd.Checked = true;
            }

            bitMask *= 2;
            chkSerdesB_Syncd.Checked = false;
            if ((busValue & bitMask) == bitMask)
            {
                chkSerdesB_Syncd.Checked = true;
            }

            bitMask *= 2;
            chkSerdesA_Syncd.Checked = false;
            if ((busValue & bitMask) == bitMask)
            {
                chkSerdesA_Syncd.Checked = true;
            }
        }

        /// <summary>
        /// Starts auto sync for AB with opcode 7D and port 01, then reads the status right away to
        /// refresh the sync boxes. CD, EF and GH use 02, 04 and 08.
        /// </summary>
        private void cmdAutoSyncA_Click(object sender, EventArgs e)
        {
            strings.WriteCamera("7D", "01", "0000", "Auto Sync Serdes AB");
            initSyncSection(sender, e);
        }

        private void cmdAutoSyncB_Click(object sender, EventArgs e)
        {
            strings.WriteCamera("7D", "02", "0000", "Auto Sync Serdes CD");
            initSyncSection(sender, e);
        }

        private void cmdAutoSyncC_Click(object sender, EventArgs e)
        {
            strings.WriteCamera("7D", "04", "0000", "Auto Sync Serdes EF");
            initSyncSection(sender, e);
        }

        private void cmdAutoSyncD_Click(object sender, EventArgs e)
        {
            strings.WriteCamera("7D", "08", "0000", "Auto Sync Serdes GH");
            initSyncSection(sender, e);
        }

        /// <summary>
        /// Any change to the text, whether typed or set by cmdSETPattern_Click, selects "Value
        /// Field", so the next SET sends the field.
        /// </summary>
        private void txtValueField_TextChanged(object sender, EventArgs e)
        {
            comboTestPatts.SelectedIndex = 6;
        }

        /// <summary>
        /// CheckedChanged fires both for the radio being cleared and for the one being checked, so
        /// only the newly checked one updates the LVDS port box. The four handlers keep that box
        /// matching the port cmdSetMode_Click will use.
        /// </summary>
        private void radTestPattPortA_CheckedChanged(object sender, EventArgs e)
        {
            if (radTestPattPortA.Checked == true) txtLVDSModePort.Text = "Port AB";
        }

        private void radTestPattPortB_CheckedChanged(object sender, EventArgs e)
        {
            if (radTestPattPortB.Checked == true) txtLVDSModePort.Text = "Port CD";
        }

        private void radTestPattPortC_CheckedChanged(object sender, EventArgs e)
        {
            if (radTestPattPortC.Checked == true) txtLVDSModePort.Text = "Port EF";
        }

        private void radTestPattPortD_CheckedChanged(object sender, EventArgs e)
        {
            if (radTestPattPortD.Checked == true) txtLVDSModePort.Text = "Port GH";
        }

    }
}

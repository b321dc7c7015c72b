/*
 * Lets an operator view and edit a camera's tuning limits and parameters held in EEPROM, read back
 * the last tuning results, and send tune, report and match commands. The two radio buttons pick
 * one of two parameter blocks, based at 0x1a0 or 0x1c0, and the read, write and result handlers
 * all take their addresses from whichever radio is checked. CmdRead_Click walks the block word by
 * word and splits each four-digit hex reply into a high byte (left two digits) and a low byte
 * (right two digits). CmdWrite_Click writes the same fields back at matching offsets with the same
 * byte placement. Loading the form or switching the radio reloads both the parameters and the
 * results. Iteration counts reach the camera three ways: stored in the block, sent with a live
 * tune from the second iterations box, or stored at 0x300 offset 0xB4 for tuning at boot.
 */
using System;
using System.Windows.Forms;
using SerialFunctions;
using Global;

namespace ControlAppCSharp
{
    public partial class frmAutotune : Form {
        public frmAutotune() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first shows, and the order matters. The reads fill txtIterations2
        /// from EEPROM, and the assignment after them replaces it with 100, so a live tune starts
        /// at 100 rather than at the stored count.
        /// </summary>
        private void frmAutotune_Load(object sender, EventArgs e) {
            // If the radio was not already checked, setting it raises radio30Mhz_CheckedChanged,
            // which reads the 30 MHz block; the explicit calls below then read it again.
            radio30Mhz.Checked = true;
            CmdRead_Click(sender, e);
            CmdReadResults_Click(sender, e);
            txtIterations2.Text = "100";
            chkOSDOn.Checked = true;
            chkTempStab.Checked = true;
            // Appends the camera name and the micro and FPGA revisions, held in Global.var, to the
            // window title.
            this.Text = this.Text + "  :   " + Global.var.CameraName +  "    Micro " + Global.var.MicroRevison + "  FPGA " + Global.var.FPGARevison;
        }
        /// <summary>
        /// Switching radios raises CheckedChanged on both buttons, once for the one being cleared
        /// and once for the one being set. The Checked test lets only the newly set one reload, so
        /// each switch reads the block once.
        /// </summary>
        private void radio30Mhz_CheckedChanged(object sender, EventArgs e) {
            if (radio30Mhz.Checked) {
                CmdRead_Click(sender, e);
                CmdReadResults_Click(sender, e);
            }
        }
        private void radio40Mhz_CheckedChanged(object sender, EventArgs e) {
            if (radio40Mhz.Checked) {
                CmdRead_Click(sender, e);
                CmdReadResults_Click(sender, e);
            }
        }

        /// <summary>
        /// Fills the parameter boxes from EEPROM. The increments give offsets from the base of
        /// 0x00, 0x02, 0x04, 0x06, 0x08, then a jump of 10 to 0x12, 0x14, 0x16, 0x18, and finally
        /// 0x1c. These are the same offsets CmdWrite_Click uses. A reply that is not hex makes
        /// long.Parse throw.
        /// </summary>
        private void CmdRead_Click(object sender, EventArgs e) {
            long Addr;
            if (radio30Mhz.Checked) {
                Addr = 0x1a0;
            } else {
                Addr = 0x1c0;
            }
            long g0;
            
            float value;
            // The address is sent as hex text through Make_4; for example, 0x1a0 becomes "1A0"
            // before that call.
            string hex = Addr.ToString("X");
            hex = strings.Make_4(hex);
            string Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
                    // Limits are stored in tenths, so a byte of 0x2D (45) shows as 4.50. The right
                    // two digits feed the noise limit and the left two feed the black limit.
                    g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    value = (float)g0 / 10;
                    this.txtNoiseLimit.Text = String.Format("{0:0.00}", value);
                    g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    value = (float)g0 / 10;
                    this.txtBlackLimit.Text = String.Format("{0:0.00}", value);

                    Addr = Addr + 2;
                    hex = Addr.ToString("X");
                    hex = strings.Make_4(hex);
                    Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");

                    g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    value = (float)g0 / 10;
                    this.txtBrightLimit.Text = String.Format("{0:0.00}", value);
                    g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    value = (float)g0 / 10;
                    this.txtLinearityLimit.Text = String.Format("{0:0.00}", value);
                
                    Addr = Addr + 2;
                    hex = Addr.ToString("X");
                    hex = strings.Make_4(hex);
                    Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
                    // Tune gain takes the whole word rather than one byte, which fits the 0..4095
                    // range on its label; 0x0FFF shows as 4095.
                    g0 = long.Parse(Value, System.Globalization.NumberStyles.HexNumber);
                    this.txtTuneGain.Text = String.Format("{0}", g0);

                    Addr = Addr + 2;
                    hex = Addr.ToString("X");
                    hex = strings.Make_4(hex);
                    Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
                    g0 = long.Parse(Value, System.Globalization.NumberStyles.HexNumber);

                    // Offset 0x06 holds the tune offset in its low byte and the maximum exposure
                    // in its high byte, both shown as plain decimals.
                    g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    this.txtTuneOffset.Text = String.Format("{0}", g0);

                    g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    this.txtExposureMax.Text = String.Format("{0}", g0);

                    Addr = Addr + 2;
                    hex = Addr.ToString("X");
                    hex = strings.Make_4(hex);
                    Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
                    g0 = long.Parse(Value, System.Globalization.NumberStyles.HexNumber);

                    // Only the low byte at offset 0x08 is shown, as the minimum exposure; the high
                    // byte is not displayed.
                    g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    this.txtExposureMin.Text = String.Format("{0}", g0);

                    // The step of 10 moves from offset 0x08 to 0x12, so no box is filled from
                    // offsets 0x0A to 0x10.
                    Addr = Addr + 10;
                    hex = Addr.ToString("X");
                    hex = strings.Make_4(hex);
                    Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
                    g0 = long.Parse(Value, System.Globalization.NumberStyles.HexNumber);

                    g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    // Bytes above 128 show as negative: 250 (0xFA) shows as -6, while 128 and
                    // below show unchanged. Clamp, sample and dout values all use this rule, and
                    // CmdWrite_Click keeps the low byte of the negative value, the stored byte.
                    if(g0 > 128){g0 = g0 - 256;}
                    this.txtClampMin.Text = String.Format("{0}", g0);

                    g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    if (g0 > 128) { g0 = g0 - 256; }
                    this.txtClampMax.Text = String.Format("{0}", g0);

                    Addr = Addr + 2;
                    hex = Addr.ToString("X");
                    hex = strings.Make_4(hex);
                    Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
                    g0 = long.Parse(Value, System.Globalization.NumberStyles.HexNumber);

                    g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    if (g0 > 128) { g0 = g0 - 256; }
                    this.txtSampleMin.Text = String.Format("{0}", g0);

                    g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    if (g0 > 128) { g0 = g0 - 256; }
                    this.txtSampleMax.Text = String.Format("{0}", g0);

                    Addr = Addr + 2;
                    hex = Addr.ToString("X");
                    hex = strings.Make_4(hex);
                    Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
                    g0 = long.Parse(Value, System.Globalization.NumberStyles.HexNumber);

                    g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    if (g0 > 128) { g0 = g0 - 256; }
                    this.txtDoutMin.Text = String.Format("{0}", g0);

                    g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    if (g0 > 128) { g0 = g0 - 256; }
                    this.txtDoutMax.Text = String.Format("{0}", g0);

                    Addr = Addr + 2;
                    hex = Addr.ToString("X");
                    hex = strings.Make_4(hex);
                    Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
                    g0 = long.Parse(Value, System.Globalization.NumberStyles.HexNumber);
                    // Tuning control is shown as the raw two hex digits of the low byte.
                    // CmdWrite_Click sends the box text back unchanged, so the box must hold hex.
                    this.txtTuningCTRL.Text = strings.right(Value, 2);

                    g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
                    this.txtIterations.Text = String.Format("{0}", g0);
                    // Copying the stored count into txtIterations2 makes a live tune use it until
                    // the box is edited.
                    this.txtIterations2.Text = this.txtIterations.Text;
                    // The step of 4 skips offset 0x1a and lands on 0x1c, whose low byte is the
                    // tuning code, shown as raw hex digits.
                    Addr = Addr + 4;
                    hex = Addr.ToString("X");
                    hex = strings.Make_4(hex);
                    Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
                    g0 = long.Parse(Value, System.Globalization.NumberStyles.HexNumber);
                    this.txtTuningCode.Text = strings.right(Value, 2);
        }
        /// <summary>
        /// Writes every parameter box back to the block chosen by the radio, one word per call,
        /// passing the base and offset separately. Each paired word is built as high-byte text
        /// followed by low-byte text, the reverse of the order the two boxes are read. A box that
        /// fails to parse throws partway through, and the words already sent stay written.
        /// </summary>
        private void CmdWrite_Click(object sender, EventArgs e) {
            long Addr;
            if (radio30Mhz.Checked) {
                Addr = 0x1a0;
            } else {
                Addr = 0x1c0;
            }
            long g0;
            string byte1, byte2;
            
            // Limits are scaled to tenths and truncated by the cast: "4.56" gives 45.6, then 45,
            // then "2D".
            g0 = (long)(float.Parse(this.txtNoiseLimit.Text) * 10);
            byte1 = g0.ToString("X");
            g0 = (long)(float.Parse(this.txtBlackLimit.Text) * 10);
            byte2 = g0.ToString("X");

            strings.WriteCameraEEPROM(strings.Make_2(byte2) + strings.Make_2(byte1), Addr, 0x00, "Write EEPROM Tuning");

            g0 = (long)(float.Parse(this.txtBrightLimit.Text) * 10);
            byte1 = g0.ToString("X");
            g0 = (long)(float.Parse(this.txtLinearityLimit.Text) * 10);
            byte2 = g0.ToString("X");
            strings.WriteCameraEEPROM(strings.Make_2(byte2) + strings.Make_2(byte1), Addr, 0x02, "Write EEPROM Tuning");
            
            // Gain is typed in decimal and fills the whole word: 4095 becomes "FFF" before Make_4.
            g0 = long.Parse(this.txtTuneGain.Text);
            byte1 = g0.ToString("X");
            strings.WriteCameraEEPROM(strings.Make_4(byte1), Addr, 0x04, "Write EEPROM Tuning");

                    g0 = long.Parse(this.txtTuneOffset.Text);
                    byte1 = g0.ToString("X");
                    g0 = long.Parse(this.txtExposureMax.Text);
                    byte2 = g0.ToString("X");
                    strings.WriteCameraEEPROM(strings.Make_2(byte2) + strings.Make_2(byte1), Addr, 0x06, "Write EEPROM Tuning");


                    g0 = long.Parse(this.txtExposureMin.Text);
                    byte1 = g0.ToString("X");
                    strings.WriteCameraEEPROM(strings.Make_4(byte1), Addr, 0x08, "Write EEPROM Tuning");
                    

                    g0 = long.Parse(this.txtClampMin.Text);
                    byte1 = g0.ToString("X");
                    g0 = long.Parse(this.txtClampMax.Text);
                    byte2 = g0.ToString("X");
                    strings.WriteCameraEEPROM(strings.Make_2(byte2) + strings.Make_2(byte1), Addr, 0x12, "Write EEPROM Tuning");
                    

                    g0 = long.Parse(this.txtSampleMin.Text);
                    byte1 = g0.ToString("X");
                    g0 = long.Parse(this.txtSampleMax.Text);
                    byte2 = g0.ToString("X");
                    strings.WriteCameraEEPROM(strings.Make_2(byte2) + strings.Make_2(byte1), Addr, 0x14, "Write EEPROM Tuning");
                    

                    g0 = long.Parse(this.txtDoutMin.Text);
                    byte1 = g0.ToString("X");
                    g0 = long.Parse(this.txtDoutMax.Text);
                    byte2 = g0.ToString("X");
                    strings.WriteCameraEEPROM(strings.Make_2(byte2) + strings.Make_2(byte1), Addr, 0x16, "Write EEPROM Tuning");


                    // Tuning control text is used as typed, so it is taken as hex, while
                    // iterations are typed in decimal and converted.
                    byte1 = this.txtTuningCTRL.Text;
                    g0 = long.Parse(this.txtIterations.Text);
                    byte2 = g0.ToString("X");
                    strings.WriteCameraEEPROM(strings.Make_2(byte2) + strings.Make_2(byte1), Addr, 0x18, "Write EEPROM Tuning");

                    byte1 = this.txtTuningCode.Text;
                    // Offset 0x1c holds the tuning code in its low byte, with "00" as the high
                    // byte.
                    strings.WriteCameraEEPROM(strings.Make_2("00") + strings.Make_2(byte1), Addr, 0x1c, "Write EEPROM Tuning");
                    
        }

        /// <summary>
        /// Fills the result boxes from the result area, based at 0x1ab or 0x1cb according to the
        /// radio. Each byte is a value in tenths, like the limits, so 0x0C shows as 1.20.
        /// </summary>
        private void CmdReadResults_Click(object sender, EventArgs e) {
            long Addr;
            float value;
            if (radio30Mhz.Checked) {
                Addr = 0x1ab;
            } else {
                Addr = 0x1cb;
            }
            long g0;
            string hex;
            string Value;


            Addr = Addr + 0;
            hex = Addr.ToString("X");
            hex = strings.Make_4(hex);
            Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
            g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
            value = (float)g0 / 10;
            this.txtNoiseLeft.Text = String.Format("{0:0.00}", value);
            g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
            value = (float)g0 / 10;
            this.txtNoiseRight.Text = String.Format("{0:0.00}", value);


            Addr = Addr + 0;
            hex = Addr.ToString("X");
            hex = strings.Make_4(hex);
            Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
            g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
            value = (float)g0 / 10;
            this.txtNoiseLeft.Text = String.Format("{0:0.00}", value);
            g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
            value = (float)g0 / 10;
            this.txtNoiseRight.Text = String.Format("{0:0.00}", value);


            Addr = Addr + 2;
            hex = Addr.ToString("X");
            hex = strings.Make_4(hex);
            Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
            g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
            value = (float)g0 / 10;
            this.txtBlackLeft.Text = String.Format("{0:0.00}", value);
            g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
            value = (float)g0 / 10;
            this.txtBlackRight.Text = String.Format("{0:0.00}", value);

            Addr = Addr + 2;
            hex = Addr.ToString("X");
            hex = strings.Make_4(hex);
            Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
            g0 = long.Parse(strings.right(Value, 2), System.Globalization.NumberStyles.HexNumber);
            value = (float)g0 / 10;
            this.txtBrightError.Text = String.Format("{0:0.00}", value);
            g0 = long.Parse(strings.left(Value, 2), System.Globalization.NumberStyles.HexNumber);
            value = (float)g0 / 10;
            this.txtLinearError.Text = String.Format("{0:0.00}", value);

            Addr = Addr + 2;
            hex = Addr.ToString("X");
            hex = strings.Make_4(hex);
            Value = strings.ReadCamera("03", "0d", hex, "EE Read Tuning");
            // The status is shown as raw hex digits. The labels beside it read 00 as success, 01
            // as failed and 02 as unable to saturate.
            this.txtTuningStat.Text = strings.right(Value, 2);
        }
        /// <summary>
        /// The sub-command is two digits. The first is 1 to wait for a stable board temperature and
        /// the second is 1 to keep the OSD on, giving "11", "01", "10" or "00". The decimal
        /// iteration count is sent as hex.
        /// </summary>
        private void cmdTune_Click(object sender, EventArgs e) {

            // The count comes from txtIterations2, not from the stored-iterations box, so a live
            // tune can use a count that differs from the one in EEPROM. For example, 100 is sent
            // as "64" passed through Make_4. A non-numeric box throws before anything is sent.
            string i1 = strings.Make_4(long.Parse(txtIterations2.Text).ToString("X"));

            if (chkOSDOn.Checked) {
                if (chkTempStab.Checked) {
                    //run with wait for temperature on board stable
                    strings.WriteCamera("10", "11", i1, "Tune Camera");
                } else {
                    //just tune
                    strings.WriteCamera("10", "01", i1, "Tune Camera");
                }
            } else {
                if (chkTempStab.Checked) {
                    //run with wait for temperature on board stable
                    strings.WriteCamera("10", "10", i1, "Tune Camera");
                } else {
                    //just tune
                    strings.WriteCamera("10", "00", i1, "Tune Camera");
                }
            }
            
        }
        /// <summary>
        /// Sends sub-command 09 of command 10, the same command Tune uses, with a zero argument.
        /// </summary>
        private void cmdReport_Click(object sender, EventArgs e) {
            strings.WriteCamera("10", "09", "0000", "Report Tuning");
            
        }
        /// <summary>
        /// Sends sub-command 04 of command 10, also with a zero argument.
        /// </summary>
        private void cmdMatch_Click(object sender, EventArgs e) {
            strings.WriteCamera("10", "04", "0000", "Match");
        }
        /// <summary>
        /// Stores the iteration count for tuning at boot in a word at 0x300 offset 0xB4, outside
        /// the tuning block. The count comes from the stored-iterations box, not from
        /// txtIterations2.
        /// </summary>
        private void cmdWriteEE_Click(object sender, EventArgs e) {
            string HY;
            
            if(chkTempStab.Checked){
                long temp;
                // With the temperature wait on, the count is raised by 16 and converted to hex:
                // 100 becomes 116, which is 0x74. Without it, the count is converted as is.
                temp   = Int64.Parse(txtIterations.Text);
                temp = temp + 16;
                HY = strings.Make_4(temp.ToString("X"));
            }else{
                HY = strings.Make_4(Int64.Parse(txtIterations.Text).ToString("X"));
            }
            // Joining the left and right two digits of HY rebuilds the same four characters in the
            // same order.
            strings.WriteCameraEEPROM(strings.left(HY, 2) + strings.right(HY, 2), 0x300, 0xB4, "Write EEPROM Tuning");
            
        }

        /// <summary>
        /// Writes "ffff" to the same word cmdWriteEE_Click sets, replacing any boot iteration
        /// count.
        /// </summary>
        private void cmdClearEE_Click(object sender, EventArgs e) {
            string HY;
            HY = "ffff";
            strings.WriteCameraEEPROM(strings.left(HY, 2) + strings.right(HY, 2), 0x300, 0xB4, "Write EEPROM Tuning");
            

        }

        /// <summary>
        /// Left empty: the OSD and temperature boxes are read only when Tune or Write EE is
        /// pressed, so ticking them sends nothing.
        /// </summary>
        private void chkOSDOn_CheckedChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Left empty for the same reason as the OSD box handler.
        /// </summary>
        private void chkTempStab_CheckedChanged(object sender, EventArgs e) {

        }
    }
}

/*
 * Reads, writes and erases a camera EEPROM over the serial link. Picking a named region fills the
 * start and end hex boxes, and View then reads words from that range into the first text box,
 * eight per row. The second box can hold a copy of a view. The Read/Write group works on one
 * address as a byte or a word, and the erase group writes "ffff" over the boxed range or over
 * addresses 0 to 0x97FF. All hardware access goes through SerialFunctions, and
 * Global.var.CameraType chooses some ranges and which view routine runs.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

namespace ControlAppCSharp
{
    public partial class frmEEPROM_TG6 : Form
    {
        /// <summary>
        /// InitializeComponent builds the controls and attaches every event handler, so the form
        /// needs it before anything else runs.
        /// </summary>
        public frmEEPROM_TG6()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends one fixed command string through SerialFunctions.strings.Send, with a label
        /// describing it as a read of the FPGA major revision.
        /// </summary>
        private void frmEEprom_TG6(object sender, EventArgs e)
        {
            SerialFunctions.strings.Send("{r07000004fc}", true, "Read FPGA Major Rev");
        }

		private void radioFactory1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// CheckedChanged fires on both check and uncheck, so the range is written only for the
			// button that became checked.
			if ((radioFactory1.Checked)) {

				if (Global.var.CameraType == "00EF") {
					ulong StartAdd = 0x0500;
					ulong EndAdd = 0xAFF;
					// Format "X" writes uppercase hex with no prefix, so 0x500 shows as "500".
					// ParseViewRange and cmdChunk_Click read it back in that form.
					txtStartAdd1.Text = StartAdd.ToString("X");
					txtEndAdd1.Text = EndAdd.ToString("X");
				} 
                else {
					ulong StartAdd = 0x500;
					ulong EndAdd = 0xAFF;
					txtStartAdd1.Text = StartAdd.ToString("X");
					txtEndAdd1.Text = EndAdd.ToString("X");
				}
			}
		}

		private void radioUser1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ((radioUser1.Checked)) {
                // This range, 0x380 to 0x4FF, is the same one the Manufacture button sets.
                ulong StartAdd = 0x380;
                ulong EndAdd = 0x4FF;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			}
		}

		private void radioPDM1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ((radioPDM1.Checked)) {
                ulong StartAdd = 0xC00;
                // The end box is inclusive as typed, but the view loop stops before Stop. With
                // 0xC00 to 0x13FF, the last word read is at 0x13FE.
                ulong EndAdd = 0x13FF;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			}
		}

		private void radioLUT1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ((radioLUT1.Checked)) {
                ulong StartAdd = 0x2000;
                ulong EndAdd = 0x3FFF;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			}
		}

		private void cmdPIO1st_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// For camera types "00F0" and "00F4" the range is 0xA500 to 0xA600. For other types,
			// 0x300 to 0x37F is set when the button is checked.
			if (Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4") {
                ulong StartAdd = 0xA500;
                ulong EndAdd = 0xA600;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			} else if ((cmdPIO1st.Checked)) {
                ulong StartAdd = 0x300;
                ulong EndAdd = 0x37F;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			}
		}

		private void radioPIO2nd1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
            // Uses the same camera-type choice as the PIO 1st button, with 0x8000 to 0x807F as the
            // range for other types.
            if (Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4") {
                ulong StartAdd = 0xA500;
                ulong EndAdd = 0xA600;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			} else if ((radioPIO2nd1.Checked)) {
                ulong StartAdd = 0x8000;
                ulong EndAdd = 0x807F;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			}
		}

		private void radioCLPara1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ((radioCLPara1.Checked)) {
                ulong StartAdd = 0x9000;
                ulong EndAdd = 0x9200;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			}
		}

		private void radioSensorData1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ((radioSensorData1.Checked)) {
                ulong StartAdd = 0x8100;
                ulong EndAdd = 0x81FF;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			}
		}

		private void radioCDC_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ((radioCDC.Checked)) {
                ulong StartAdd = 0x1400;
                ulong EndAdd = 0x1BFF;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			}
		}

		private void radioUserText1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ((radioUserText1.Checked)) {
                // For these two camera types, frmEEPROM_TG6_Load renames this button "RDC", and
                // the range is written as literal hex text.
                if (Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4") {
					txtStartAdd1.Text = "8200";
					txtEndAdd1.Text = "87FF";
                } 
				else {
                    ulong StartAdd = 0x1C80;
                    ulong EndAdd = 0x1CFF;
					txtStartAdd1.Text = StartAdd.ToString("X");
					txtEndAdd1.Text = EndAdd.ToString("X");
				}
			}
		}

		private void radioManufacture1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ((radioManufacture1.Checked)) {
                ulong StartAdd = 0x380;
                ulong EndAdd = 0x4FF;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
			}
		}

		private void radioDebugSpace_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ((radioDebugSpace.Checked)) {
                // Unlike the other region buttons, this one starts a view at once. With 0x91E0 to
                // 0x9200 the view reads 16 words, 0x91E0 through 0x91FE.
                ulong StartAdd = 0x91E0;
                ulong EndAdd = 0x9200;
				txtStartAdd1.Text = StartAdd.ToString("X");
				txtEndAdd1.Text = EndAdd.ToString("X");
				cmdEE1View_Click(sender, e);
			}
		}

        /// <summary>
        /// Reads the start and end boxes of both views as hex. Text that is not hex is reported in
        /// the view box and gives false.
        /// </summary>
        private bool ParseViewRange(out long Start, out long Stop)
        {
            // Stop must be assigned on every path of an out parameter. If the start text fails,
            // the && skips the second TryParse and Stop would otherwise stay unset.
            Stop = 0;
            // NumberStyles.HexNumber accepts hex digits and surrounding white space but no "0x"
            // prefix, so "0x300" is rejected while "300" parses as 768.
            if (long.TryParse(txtStartAdd1.Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out Start) &&
                long.TryParse(txtEndAdd1.Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out Stop))
                return true;
            richTextEEBox1.Text = "Invalid Address Start and Stop.  Not HEX.";
            return false;
        }

        private void EE_SPI_View(System.Object sender, System.EventArgs e)
        {
            long Add, Start, Stop;
            string FPGA_major_rev = CameraFunctions.Common.FPGA_major_rev;
            ulong n=0;
            uint ProgressStop;

            // Clears the old output first, so a parse or range error leaves only its own message
            // in the box.
            richTextEEBox1.Text = "";
            
            if (!ParseViewRange(out Start, out Stop)) return;

            if (Stop < Start)
            {
                richTextEEBox1.Text = "Invalid Address Start and Stop.  Start adress is larger than Stop.";
                Stop = Start;
                return;
            }
            // Worked example with 0x300 to 0x37F: ProgressStop is 0x7F (127) and Maximum becomes
            // 129. The loop makes 64 reads, and each adds 2, so Value ends at 128 and stays within
            // Maximum.
            ProgressStop = Convert.ToUInt32(Stop - Start);
            progressBarView.Minimum = 0;
            progressBarView.Maximum = (int)((ProgressStop)+2);
            progressBarView.Value = 0;

            // Steps one 16-bit word at a time. Stop is exclusive, and an equal Start and Stop
            // gives an empty view.
            for (Add = Start; Add < Stop; Add = Add + 2)
            {
                progressBarView.Value = progressBarView.Value + 2;
                string StrAdd = Add.ToString("X");
                string ByteAdd = SerialFunctions.strings.Make_4(StrAdd);
                // A new row begins at each address that is a multiple of 16, which is 8 words per
                // row. When Start is not a multiple of 16, the first row has no address prefix,
                // and an odd Start never gets one.
                if ((Add % 16) == 0)
                {
                    if (Add != Start)
                    {
                        richTextEEBox1.Text += Environment.NewLine;
                    }
                    richTextEEBox1.Text += ByteAdd + " : ";
                }
                // The word value is read from the camera, and its text is what gets shown and
                // tested below. The local variable's name has nothing to do with the FPGA.
                FPGA_major_rev = SerialFunctions.strings.ReadCamera("03", "0D", ByteAdd, "Read Word");
                richTextEEBox1.Text += FPGA_major_rev + " ";
                // For the CDC, PDM and LUT regions, n counts reads in a row that returned exactly
                // "FFFF", and any other value resets it. The ninth such read makes n reach 8 and
                // ends the view early.
                if ((radioCDC.Checked) || (radioPDM1.Checked) || (radioLUT1.Checked))
                {
                    if (String.Compare("FFFF", FPGA_major_rev) == 0)
                    {
                        n++;
                    }
                    else
                    {
                        n = 0;
                    }
                    if (n > 7)
                    {
                        break;  //break out on unprogrammed spaces for CDC, PDM, LUT
                    }
                }
                // Refresh repaints the box during the blocking loop so each row appears as it is
                // read. Without it the UI would update only when the loop ends.
                richTextEEBox1.Refresh();
            }
            // Runs after a full pass or an early break, returning the bar to empty.
            progressBarView.Value = progressBarView.Minimum;
        }

        /// <summary>
        /// Takes the same steps as EE_SPI_View: it parses and checks the range, sizes the progress
        /// bar, reads words with ReadCamera("03", "0D", …), and stops early after eight "FFFF"
        /// words in the CDC, PDM and LUT regions.
        /// </summary>
        private void EE_PIO_View(System.Object sender, System.EventArgs e)
        {
            long Add, Start, Stop;
            string FPGA_major_rev = CameraFunctions.Common.FPGA_major_rev;
            ulong n = 0;
            uint ProgressStop;

            richTextEEBox1.Text = "";

            if (!ParseViewRange(out Start, out Stop)) return;

            if (Stop < Start)
            {
                richTextEEBox1.Text = "Invalid Address Start and Stop.  Start adress is larger than Stop.";
                Stop = Start;
                return;
            }
            ProgressStop = Convert.ToUInt32(Stop - Start);
            progressBarView.Minimum = 0;
            progressBarView.Maximum = (int)((ProgressStop) + 2);
            progressBarView.Value = 0;

            for (Add = Start; Add < Stop; Add = Add + 2)
            {
                progressBarView.Value = progressBarView.Value + 2;
                string StrAdd = Add.ToString("X");
                string ByteAdd = SerialFunctions.strings.Make_4(StrAdd);
                if ((Add % 16) == 0)
                {
                    if (Add != Start)
                    {
                        richTextEEBox1.Text += Environment.NewLine;
                    }
                    richTextEEBox1.Text += ByteAdd + " : ";
                }
                FPGA_major_rev = SerialFunctions.strings.ReadCamera("03", "0D", ByteAdd, "Read Word");
                richTextEEBox1.Text += FPGA_major_rev + " ";
                if ((radioCDC.Checked) || (radioPDM1.Checked) || (radioLUT1.Checked))
                {
                    if (String.Compare("FFFF", FPGA_major_rev) == 0)
                    {
                        n++;
                    }
                    else
                    {
                        n = 0;
                    }
                    if (n > 7)
                    {
                        break;  //break out on unprogrammed spaces for CDC, PDM, LUT
                    }
                }
                richTextEEBox1.Refresh();
            }
            progressBarView.Value = progressBarView.Minimum;
        }
        /// <summary>
        /// Calls EE_SPI_View for camera types "00F0" and "00F4" and EE_PIO_View for all other
        /// types. Both read from the boxed range.
        /// </summary>
        private void cmdEE1View_Click(object sender, System.EventArgs e)
        {
            if (Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4")
            {
                EE_SPI_View(sender, e);
            }
            else
            {
                EE_PIO_View(sender, e);
            }
        }

        private void cmdCopy_Click(object sender, System.EventArgs e)
        {
            // Overwrites window 2 with the current window 1 text, so whatever window 2 held before
            // is lost.
            richTextEEBox2.Text = richTextEEBox1.Text;
        }

        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            richTextEEBox2.Text = "";
        }


        private void frmEEPROM_TG6_Load(object sender, System.EventArgs e)
        {
            // Starts the Read/Write group at address 0 in byte mode, so radWord is unchecked on
            // open.
            txtAdd.Text = "0";
            txtData.Text = "0";
            radByte.Checked = true;

            if (Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4")
            {
                radioUserText1.Text = "RDC";
            }

            // Appends the camera name and the micro and FPGA revisions from Global.var to the
            // designer title "EEPROM Tables ".
            this.Text = this.Text + "  :   " + Global.var.CameraName + "    Micro " + Global.var.MicroRevison + "  FPGA " + Global.var.FPGARevison;
        }

   


        private void cmdRead_Click(object sender, System.EventArgs e)
        {
            long AddIn;
            string Add4;
            string Outcome;
            string CameraFPGA_valid;

            // An empty address box makes the click do nothing, and txtData keeps its old value.
            if (txtAdd.Text != "")
            {
                // Byte mode passes "0e" and word mode passes "0d" as the second ReadCamera
                // argument. The two branches below differ only in their description text.
                CameraFPGA_valid = (radByte.Checked) ? "0e" : "0d";

                // Empty text is skipped. Other text must be hex.
                if (!long.TryParse(txtAdd.Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out AddIn))
                {
                    // The error text goes into the address box itself. For example, "12G" becomes
                    // "12GNot HEX", and that box fails again until the user edits it.
                    txtAdd.Text = txtAdd.Text + "Not HEX";
                    return;
                }
                Add4 = AddIn.ToString("X");
                Add4 = SerialFunctions.strings.Make_4(Add4);

                if (radByte.Checked)
                {
                    Outcome = "Read EE Byte " + Add4;
                    txtData.Text = SerialFunctions.strings.ReadCamera("03", CameraFPGA_valid, Add4, Outcome);
                }
                else
                {
                    Outcome = "Read EE Word " + Add4;
                    txtData.Text = SerialFunctions.strings.ReadCamera("03", CameraFPGA_valid, Add4, Outcome);
                }
               
            }
        }


        private void cmdWrite_Click(object sender, System.EventArgs e)
        {
            //Write Data
            long AddIn;
            string Add4;
            string Data;
            string Outcome;
            string D1;

            // Both boxes are checked with IsStringHex before long.Parse, which throws on text that
            // is not hex. The address is checked first, so a bad address hides a bad data value.
            if (!SerialFunctions.strings.IsStringHex(txtAdd.Text))
            {
                txtAdd.Text = txtAdd.Text + "Not HEX";
                return;
            }

            if (!SerialFunctions.strings.IsStringHex(txtData.Text))
            {
                txtData.Text = txtData.Text + "Not HEX";
                return;
            }

            // The data text is passed through Make_4 in both byte and word mode before it is sent.
            D1 = SerialFunctions.strings.Make_4(txtData.Text);
            AddIn = long.Parse(txtAdd.Text, NumberStyles.HexNumber);
            Outcome = "Write EE " + SerialFunctions.strings.Make_4(txtAdd.Text) + " " + D1;

            if (radByte.Checked)
            {
                // Byte mode calls WriteCameraEEPROM_BYTE and word mode calls WriteCameraEEPROM.
                // Both get the same padded data, the parsed address, 0 and the description.
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(D1, AddIn, 0, Outcome);
            }
            else
            {
                SerialFunctions.strings.WriteCameraEEPROM(D1, AddIn, 0, Outcome);
            }
        }

        private void cmdChunk_Click(object sender, System.EventArgs e)
        {//erase and chunk'
            //Write Data
            long Start;
            long Stop;
            string D, D1;

            if (!SerialFunctions.strings.IsStringHex(txtStartAdd1.Text))
            {
                txtStartAdd1.Text = txtStartAdd1.Text + "Not HEX";
                return;
            }

            if (!SerialFunctions.strings.IsStringHex(txtEndAdd1.Text))
            {
                txtEndAdd1.Text = txtEndAdd1.Text + "Not HEX";
                return;
            }

            // Takes the range from the view boxes, so any region button picked above also sets
            // what gets erased.
            Start = long.Parse(txtStartAdd1.Text, NumberStyles.HexNumber);
            Stop = long.Parse(txtEndAdd1.Text, NumberStyles.HexNumber);

            if (Stop < Start)
            {
                MessageBox.Show("Invalid Address Start and Stop.  Start adress is larger than Stop.", "Erase", MessageBoxButtons.OK);
                return;
            }

            // The bar runs over halved addresses, which is one step per word. For 0x2000 to
            // 0x3FFF, Minimum is 4096 and Maximum is 8191, and the loop writes "ffff" at 4096
            // words from 0x2000 to 0x3FFE.
            progressBarErase.Minimum = (int)(Start / 2);
            progressBarErase.Maximum = (int)(Stop / 2);
            progressBarErase.Value = (int)(Start/2);

            for (long n = Start; n < Stop; n = n + 2)
            {
                progressBarErase.Value = (int)(n / 2);
                string StrAdd = n.ToString("X");
                D = SerialFunctions.strings.Make_4(StrAdd);
                D1 = "ERASE EEPROM " + D;
                // Each erase is a word write of "ffff" through WriteCameraEEPROM, whatever the
                // Byte/Word setting.
                SerialFunctions.strings.WriteCameraEEPROM("ffff", n, 0, D1);
            }
            progressBarErase.Value = (int)(Start / 2);

            MessageBox.Show("EE Erase Complete", "Erase",MessageBoxButtons.OK);
            // The form closes after every erase that reaches this point, so the user has to reopen
            // it to view the result.
            Close();
         }

        private void setBaud115200(System.Object sender, System.EventArgs e)
        {
            // Sets Global.var.Baud_Change, then sends the rate command to the camera, then
            // switches the grabber port with belbetec_clSetBaudRate. After the sleep, the read of
            // mode register 1 goes out at the new rate.
            Global.var.Baud_Change = true;
            SerialFunctions.strings.Send("{w04090004fc}", true, "Set Baud to 115200");
            int enumValue2 = 0x00000010;
            SerialFunctions.CameraLinkSerial.belbetec_clSetBaudRate(ref Global.var.serialRef, enumValue2);
            // Records the rate as index 4. SetBaud57600 uses 3 and SetBaud38400 uses 2, and
            // cmdEntireEEPORM_Click changes the rate only while this index is 0.
            Global.var.baud_rate = 4;
            labelBaudStatus.ForeColor = Color.Black;
            labelBaudStatus.Text = "Baud Rate 115200";
            Thread.Sleep(1000);
            SerialFunctions.strings.ReadCamera("05", "00", "0000", "Read Mode Reg 1");
        }
    

        private void SetBaud38400(System.Object sender, System.EventArgs e)
        {
            Global.var.Baud_Change = true;
            // Follows the same steps as setBaud115200 with the 38400 command, rate index 2, and no
            // pause before the register read.
            SerialFunctions.strings.Send("{w04090002fe}", true, "Set Baud to 38400");
            int enumValue2 = 0x00000004;
            SerialFunctions.CameraLinkSerial.belbetec_clSetBaudRate(ref Global.var.serialRef, enumValue2);
            Global.var.baud_rate = 2;
            labelBaudStatus.ForeColor = Color.Black;
            labelBaudStatus.Text = "Baud Rate 38400";
            SerialFunctions.strings.ReadCamera("05", "00", "0000", "Read Mode Reg 1");
        }



        private void SetBaud57600(System.Object sender, System.EventArgs e)
        {
            Global.var.Baud_Change = true;
            // Follows the same steps as setBaud115200 with the 57600 command and rate index 3,
            // including the one-second pause.
            SerialFunctions.strings.Send("{w04090003fd}", true, "Set Baud to 57600");
            int enumValue2 = 0x00000008;
            SerialFunctions.CameraLinkSerial.belbetec_clSetBaudRate(ref Global.var.serialRef, enumValue2);
            Global.var.baud_rate = 3;
            labelBaudStatus.ForeColor = Color.Black;
            labelBaudStatus.Text = "Baud Rate 57600";
            Thread.Sleep(1000);
            SerialFunctions.strings.ReadCamera("05", "00", "0000", "Read Mode Reg 1");
        }

        private void richTextEEBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void richTextEEBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void cmdEntireEEPORM_Click(object sender, System.EventArgs e)
        {
            long Add;
            // The full erase covers addresses 0 through 0x97FF and ignores the boxed range.
            long Stop = 0x9800;

            // The answer is stored here and tested only after the baud step, so the baud step does
            // not depend on which button was pressed.
            DialogResult result1 = MessageBox.Show("WARNING. Are you sure you want to erase setting PROM.", "Erase Settings", MessageBoxButtons.OKCancel);
            if (Global.var.baud_rate == 0)
            {
                // Camera types "00EF", "00F0" and "00F4" step from 57600 to 115200, and "00EB"
                // goes to 38400. Other types keep the current rate.
                if (Global.var.CameraType == "00EF")
                {
                    SetBaud57600(sender, e);
                    setBaud115200(sender, e);
                }
                else if (Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4")
                {
                    SetBaud57600(sender, e);
                    setBaud115200(sender, e);
                }
                else if ((Global.var.CameraType == "00EB") && (Global.var.baud_rate == 0))
                {
                    SetBaud38400(sender, e);
                }
            }
            progressBarErase.Minimum = 0;
            // Maximum is 0x9800 / 4 = 9728. The bar runs over quarter addresses here, while
            // cmdChunk_Click uses half addresses.
            progressBarErase.Maximum = (int)(Stop / 4);
            progressBarErase.Value = 0;

            if (result1 == DialogResult.OK)
            {
                // With OK, this makes 0x4C00 (19456) word writes of "FFFF", from address 0 to
                // 0x97FE.
                for (Add = 0; Add < Stop; Add = Add + 2)
                {
                    SerialFunctions.strings.WriteCameraEEPROM("FFFF", Add, 0, "CLEAR EEPROM " + SerialFunctions.strings.Make_4(Add.ToString("X")));
                    // The bar updates only on addresses with bit 0x10 set. For example, Add 0x10
                    // sets Value to 4 and the last write, 0x97FE, sets it to 9727.
                    if ((Add & 0x10) == 0x10)
                    {
                        progressBarErase.Value = (int)(Add / 4);
                    }
                }
            }

            // Resets the bar after an erase and also after Cancel. Unlike cmdChunk_Click, no
            // message is shown and the form stays open.
            progressBarErase.Value = 0;
        }
    }
}

/*
 * Event handlers for a camera control form. Radio buttons and checkboxes turn into fixed hex codes
 * that strings.WriteCamera sends to the camera. The read and write buttons move identification
 * values between the camera and the text boxes, converting between decimal or character text and
 * hex words. The slider loader reads the analog front-end drive registers into 0–7 sliders.
 * Handlers share process-wide settings in Global.@var (timeout, CameraType, CameraSubVoltage) and
 * read Common.microcontroller_minor_rev; the reload and save handlers raise the timeout for one
 * long command and then put it back.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using SerialFunctions;
using CameraFunctions;
using Global;

#pragma warning disable IDE0079
#pragma warning disable RCS1163
#pragma warning disable IDE1006
#pragma warning disable RCS1213
#pragma warning disable IDE0044

namespace ControlAppCSharp
{
	public partial class frmFourTapADC : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each CDS gain handler acts only when its button becomes checked, because CheckedChanged
		/// also fires on the button that is being unchecked; the four buttons pass indexes 0 to 3
		/// to SetCDSGAin.
		/// </summary>
		private void radioCDCGain0_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioCDCGain0.Checked)
			{
				SetCDSGAin(sender, e, 0L);
			}
		}

		private void radioCDCGain3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioCDCGain3.Checked)
			{
				SetCDSGAin(sender, e, 1L);
			}
		}

		private void radioCDCGain6_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioCDCGain6.Checked)
			{
				SetCDSGAin(sender, e, 2L);
			}
		}

		private void radioCDCGain9_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioCDCGain9.Checked)
			{
				SetCDSGAin(sender, e, 3L);
			}
		}

		/// <summary>
		/// The OSD radio handlers pass an index to Detector, which turns it into the register code.
		/// The Serdes button uses index 10 and skips 5–9, so it writes "000D".
		/// </summary>
		private void radioOSDDisable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioOSDDisable.Checked)
			{
				Detector(0L);
			}
		}

		private void radioOSDDetector_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioOSDDetector.Checked)
			{
				Detector(1L);
			}
		}

		private void radioOSDRaster_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioOSDRaster.Checked)
			{
				Detector(2L);
			}
		}

		private void radioOSDRevision_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioOSDRevision.Checked)
			{
				Detector(3L);
			}
		}

		private void radioOSDFrmCnt_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioOSDFrmCnt.Checked)
			{
				Detector(4L);
			}
		}

		private void radioOSDSerdes_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioOSDSerdes.Checked)
			{
				Detector(10L);
			}
		}

		/// <summary>
		/// Writes the same group "04" register "15" as Detector, with "0003" when checked and
		/// "0004" when cleared, so this checkbox and the OSD radio buttons overwrite each other's
		/// last written value.
		/// </summary>
		private void chkX2_CheckedChanged(object sender, System.EventArgs e)
		{
			string writebuf;
			if (chkX2.Checked)
			{
				writebuf = "0003";
			}
			else
			{
				writebuf = "0004";
			}
			strings.WriteCamera("04", "15", writebuf, "Write OSD 2X Status");
		}

		private void cmdUpdate_Click(object sender, System.EventArgs e)
		{
			// The text is parsed as decimal and sent as hex, so an entry of 100 becomes "64"
			// before Make_4; a non-numeric entry throws FormatException here, and nothing in this
			// handler catches it.
			long temp_value = long.Parse(this.textXLoc.Text);
			string temp_string = temp_value.ToString("X");
			temp_string = strings.Make_4(temp_string);
			strings.WriteCamera("04", "16", temp_string, "Write OSD X Offset");
			temp_value = long.Parse(this.textYLoc.Text);
			temp_string = temp_value.ToString("X");
			temp_string = strings.Make_4(temp_string);
			strings.WriteCamera("04", "17", temp_string, "Write OSD Y Offset");
		}

		/// <summary>
		/// Maps an OSD index to its register code: 0 gives "0000", and 1 to 10 give "0001" and
		/// "0005" to "000D". Any index outside 0–10 keeps the default "0000", the same code as
		/// disable.
		/// </summary>
		private void Detector(long var)
		{
			string hexCode = "0000";
			switch (var)
			{
				case 0L:
					{
						hexCode = "0000";
						break;
					}

				case 1L:
					{
						hexCode = "0001";
						break;
					}

				case 2L:
					{
						hexCode = "0005";
						break;
					}

				case 3L:
					{
						hexCode = "0006";
						break;
					}

				case 4L:
					{
						hexCode = "0007";
						break;
					}

				case 5L:
					{
						hexCode = "0008";
						break;
					}

				case 6L:
					{
						hexCode = "0009";
						break;
					}

				case 7L:
					{
						hexCode = "000A";
						break;
					}

				case 8L:
					{
						hexCode = "000B";
						break;
					}

				case 9L:
					{
						hexCode = "000C";
						break;
					}

				case 10L:
					{
						hexCode = "000D";
						break;
					}
			}

			strings.WriteCamera("04", "15", hexCode, "Write OSD Detector Set");
		}

		/// <summary>
		/// Sends fixed read frames in a set order and fills the form. Serial numbers, model and
		/// hardware revision replies are parsed as hex, and a reply that is not hex throws
		/// FormatException. Revision replies are shown as raw text, with major and minor joined by
		/// a colon.
		/// </summary>
		private void cmdRead_Click(object sender, System.EventArgs e)
		{
			string retString = "";
			double temp = 0d;
			double temp2 = 0d;
			this.Text = "Camera Information";
			retString = strings.Send("{r07000002fe}", true, "Read camera serial number");
			temp = long.Parse(retString, NumberStyles.HexNumber);
			this.txtSN.Text = string.Format("{0}", temp);
			retString = strings.Send("{r07000005fb}", true, "Read sensor serial number");
			temp = long.Parse(retString, NumberStyles.HexNumber);
			this.txtSensorSN.Text = string.Format("{0}", temp);
			retString = strings.Send("{r07000003fd}", true, "Read uC Rev major");
			this.txtMicro.Text = retString;
			retString = strings.Send("{r07000008f8}", true, "Read uC Rev minor");
			this.txtMicro.Text = this.txtMicro.Text + ":" + retString;
			retString = strings.Send("{r07000004fc}", true, "Read FPGA Rev major");
			this.txtFPGARev.Text = retString;
			retString = strings.Send("{r07000007f9}", true, "Read FPGA Rev Minor");
			this.txtFPGARev.Text = this.txtFPGARev.Text + ":" + retString;
			retString = strings.Send("{r07000001ff}", true, "Read Hardware Rev");
			temp = long.Parse(retString, NumberStyles.HexNumber);
			// The hardware revision packs two characters into one word: for a reply of 4131, temp
			// is 16689, 16689/256 truncates to 65 ('A') and 16689%256 is 49 ('1'), giving "A1".
			char char1 = (char)(ushort)(temp / 256d);
			char char2 = (char)(ushort)(temp % 256d);
			this.txtHardwareRev.Text = string.Format("{0}{1}", char1, char2);
			// The substrate voltage comes from Common for the current camera type, not from a
			// serial read in this handler.
			this.txtSubstrate.Text = Common.get_sub_voltage(Global.@var.CameraType);

			retString = strings.Send("{r0700000000}", true, "Read Model Number");
			temp = long.Parse(retString, NumberStyles.HexNumber);
			this.txtModel.Text = string.Format("{0}", temp);
			retString = strings.Send("{r07000006fa}", true, "Read Clock Rate");
			temp2 = long.Parse(retString, NumberStyles.HexNumber);
			// The clock reply is in hundredths: a reply of 0FA0 is 4000, shown as "40.00".
			temp2 /= 100d;
			this.txtClock_Rate.Text = string.Format("{0:0.00}", temp2);
		}

		/// <summary>
		/// Writes only when CameraType is "00EF"; for any other type the button does nothing.
		/// </summary>
		private void cmdWrite_Click(object sender, System.EventArgs e)
		{
			string temp_string = "";
			long temp = 0L;
			double temp_value;
			if (Global.@var.CameraType == "00EF")
			{
				temp = long.Parse(this.txtSN.Text);
				temp_string = temp.ToString("X");
				temp_string = strings.Make_4(temp_string);
				// Each value is parsed as decimal, turned into hex and passed through Make_4
				// before the EEPROM write; the two numeric arguments after the value differ per
				// field.
				strings.WriteCameraEEPROM(temp_string, 640L, 0L, "Wr Seral Num");
				temp = long.Parse(this.txtSensorSN.Text);
				temp_string = temp.ToString("X");
				temp_string = strings.Make_4(temp_string);
				strings.WriteCameraEEPROM(temp_string, 384L, 4L, "Wr Sensor Num");
				temp_value = double.Parse(this.txtSubstrate.Text);
				Common.set_sub_voltage(Global.@var.CameraType, (float)temp_value);
				// Reads the voltage back after setting it, so the global copy holds what Common
				// reports rather than the typed text.
				Global.@var.CameraSubVoltage = Common.get_sub_voltage(Global.@var.CameraType);
				temp = long.Parse(this.txtModel.Text);
				temp_string = temp.ToString("X");
				temp_string = strings.Make_4(temp_string);
				strings.WriteCameraEEPROM(temp_string, 640L, 26L, "Wr Camera Model");
				// Reverses the packing done in cmdRead_Click: "A1" gives 65*256+49 = 16689,
				// written as "4131". The text box needs at least two characters, or indexing
				// throws.
				temp = this.txtHardwareRev.Text[0] * 256L + this.txtHardwareRev.Text[1];
				temp_string = temp.ToString("X");
				temp_string = strings.Make_4(temp_string);
				strings.WriteCameraEEPROM(temp_string, 640L, 24L, "Wr HW Rev");
				// Reverses the read scaling: 40.00 becomes 4000, which is "FA0" in hex. Math.Round
				// keeps one decimal, and the long cast then drops any remaining fraction.
				temp_value = double.Parse(this.txtClock_Rate.Text);
				temp_value *= 100d;
				temp = (long)Math.Round(temp_value, 1);
				temp_string = temp.ToString("X");
				temp_string = strings.Make_4(temp_string);
				// The frame is the "w030c" prefix, the value and its checksum from
				// strings.checksum, all inside braces, the same shape as the fixed read frames.
				strings.Send("{w030c" + temp_string + strings.checksum(strings.Make_4(temp_string)) + "}", true, "Wr Camera Freq");
			}
		}

		private void cmdRefresh_Click(object sender, System.EventArgs e)
		{
			// Refresh reruns the form's load handler and so rereads every value it shows.
			frmFourTapADC_Load(sender, e);
		}

		private void cmdReloadFromEEPROM_Click(object sender, System.EventArgs e)
		{
			// The reload can take much longer than a normal command, so the timeout is raised to
			// 30000 for this one write and restored before the form reloads.
			Cursor.Current = Cursors.WaitCursor;
			int temp_timeout = Global.@var.timeout;
			Global.@var.timeout = 30000;
			strings.WriteCamera("00", "FF", "0000", "Reload AFEs & Init");
			Global.@var.timeout = temp_timeout;
			frmFourTapADC_Load(sender, e);
			Cursor.Current = Cursors.Default;
		}

		private void cmdSaveState_Click(object sender, System.EventArgs e)
		{
			strings.Send("{r07000004fc}", true, "Read FPGA Major Rev");
			Cursor.Current = Cursors.WaitCursor;
			int temp_timeout = Global.@var.timeout;
			Global.@var.timeout = 30000;
			// Uses the same raise-and-restore of the timeout as the EEPROM reload, around the save
			// command.
			strings.WriteCamera("03", "00", "0000", "Saving Current to EEPROM");
			Global.@var.timeout = temp_timeout;
			Cursor.Current = Cursors.Default;
		}

		private void cmdCopyUser2Factory_Click(object sender, System.EventArgs e)
		{
		}

		private void cmdSoftTrigger_Click(object sender, System.EventArgs e)
		{
			// Sends the fixed value "0064" to register 05 of group 02.
			strings.WriteCamera("02", "05", "0064", "Soft Trigger");
		}

		/// <summary>
		/// Each drive slider gets range 0–7 with single steps, then shows the hex register reply.
		/// Readings above 7 are replaced by 1 before being set as the value, because a TrackBar
		/// Value outside its range throws ArgumentOutOfRangeException.
		/// </summary>
		private void FormLoadDriveSlider(object sender, System.EventArgs e)
		{
			sldAH1Drive.SetRange(0, 7);
			sldAH1Drive.TickFrequency = 1;
			sldAH1Drive.LargeChange = 1;
			// For example, a reply of "0A" parses to 10, which is above 7 and is shown as 1.
			long temp = long.Parse(strings.ReadCamera("00", "0b", "0000", "Rd AFEA H1 Drv"), NumberStyles.HexNumber);
			if (temp > 7L)
			{
				temp = 1L;
			}
			this.txtAH1Drive.Text = string.Format("{0}", temp);
			this.sldAH1Drive.Value = (int)temp;
			this.sldAH1Drive.Refresh();

			sldAH2Drive.SetRange(0, 7);
			sldAH2Drive.TickFrequency = 1;
			sldAH2Drive.LargeChange = 1;
			temp = long.Parse(strings.ReadCamera("00", "0c", "0000", "Rd AFEA H2 Drv"), NumberStyles.HexNumber);
			if (temp > 7L)
			{
				temp = 1L;
			}
			this.txtAH2Drive.Text = string.Format("{0}", temp);
			this.sldAH2Drive.Value = (int)temp;
			this.sldAH2Drive.Refresh();

			sldBH1Drive.SetRange(0, 7);
			sldBH1Drive.TickFrequency = 1;
			sldBH1Drive.LargeChange = 1;
			temp = long.Parse(strings.ReadCamera("00", "2b", "0000", "Rd AFEB H1 Drv"), NumberStyles.HexNumber);
			if (temp > 7L)
			{
				temp = 1L;
			}
			this.txtBH1Drive.Text = string.Format("{0}", temp);
			this.sldBH1Drive.Value = (int)temp;
			this.sldBH1Drive.Refresh();

			sldBH2Drive.SetRange(0, 7);
			sldBH2Drive.TickFrequency = 1;
			sldBH2Drive.LargeChange = 1;
			temp = long.Parse(strings.ReadCamera("00", "2c", "0000", "Rd AFEB H2 Drv"), NumberStyles.HexNumber);
			if (temp > 7L)
			{
				temp = 1L;
			}
			this.txtBH2Drive.Text = string.Format("{0}", temp);
			this.sldBH2Drive.Value = (int)temp;
			this.sldBH2Drive.Refresh();

			// The AFE B RG and HL sliders are loaded only when the microcontroller minor revision,
			// parsed as hex, is at least 48 (reply "30"). Otherwise those sliders and text boxes
			// keep their earlier contents.
			if (long.Parse(Common.microcontroller_minor_rev, NumberStyles.HexNumber) >= 48L)
			{
				sldBRGDrive.SetRange(0, 7);
				sldBRGDrive.TickFrequency = 1;
				sldBRGDrive.LargeChange = 1;
				temp = long.Parse(strings.ReadCamera("00", "30", "0000", "Rd AFEB RG Drv"), NumberStyles.HexNumber);
				if (temp > 7L)
				{
					temp = 1L;
				}
				this.txtBRGDrive.Text = string.Format("{0}", temp);
				this.sldBRGDrive.Value = (int)temp;
				this.sldBRGDrive.Refresh();
				sldBHLDrive.SetRange(0, 7);
				sldBHLDrive.TickFrequency = 1;
				sldBHLDrive.LargeChange = 1;
				temp = long.Parse(strings.ReadCamera("00", "3e", "0000", "Rd AFEB HL Drv"), NumberStyles.HexNumber);
				if (temp > 7L)
				{
					temp = 1L;
				}
				this.txtBHLDrive.Text = string.Format("{0}", temp);
				this.sldBHLDrive.Value = (int)temp;
				this.sldBHLDrive.Refresh();
			}

			// AFE C and D use group "01" with the same register numbers that AFE A and B use in
			// group "00". The second AFE of each pair sits 0x20 higher: 0b/2b for H1, 0c/2c for
			// H2, 10/30 for RG and 1e/3e for HL.
			sldCH1Drive.SetRange(0, 7);
			sldCH1Drive.TickFrequency = 1;
			sldCH1Drive.LargeChange = 1;
			temp = long.Parse(strings.ReadCamera("01", "0b", "0000", "Rd AFEC H1 Drv"), NumberStyles.HexNumber);
			if (temp > 7L)
			{
				temp = 1L;
			}
			this.txtCH1Drive.Text = string.Format("{0}", temp);
			this.sldCH1Drive.Value = (int)temp;
			this.sldCH1Drive.Refresh();

			sldCH2Drive.SetRange(0, 7);
			sldCH2Drive.TickFrequency = 1;
			sldCH2Drive.LargeChange = 1;
			temp = long.Parse(strings.ReadCamera("01", "0c", "0000", "Rd AFEC H2 Drv"), NumberStyles.HexNumber);
			if (temp > 7L)
			{
				temp = 1L;
			}
			this.txtCH2Drive.Text = string.Format("{0}", temp);
			this.sldCH2Drive.Value = (int)temp;
			this.sldCH2Drive.Refresh();

			sldCRGDrive.SetRange(0, 7);
			sldCRGDrive.TickFrequency = 1;
			sldCRGDrive.LargeChange = 1;
			temp = long.Parse(strings.ReadCamera("01", "10", "0000", "Rd AFEC RG Drv"), NumberStyles.HexNumber);
			if (temp > 7L)
			{
				temp = 1L;
			}
			this.txtCRGDrive.Text = string.Format("{0}", temp);
			this.sldCRGDrive.Value = (int)temp;
			this.sldCRGDrive.Refresh();

			sldCHLDrive.SetRange(0, 7);
			sldCHLDrive.TickFrequency = 1;
			sldCHLDrive.LargeChange = 1;
			temp = long.Parse(strings.ReadCamera("01", "1e", "0000", "Rd AFEC HL Drv"), NumberStyles.HexNumber);
			if (temp > 7L)
			{
				temp = 1L;
			}
			this.txtCHLDrive.Text = string.Format("{0}", temp);
			this.sldCHLDrive.Value = (int)temp;
			this.sldCHLDrive.Refresh();

			sldDH1Drive.SetRange(0, 7);
			sldDH1Drive.TickFrequency = 1;
			sldDH1Drive.LargeChange = 1;
			temp = long.Parse(strings.ReadCamera("01", "2b", "0000", "Rd AFED H1 Drv"), NumberStyles.HexNumber);
			if (temp > 7L)
			{
				temp = 1L;
			}
			this.txtDH1Drive.Text = string.Format("{0}", temp);
			this.sldDH1Drive.Value = (int)temp;
			this.sldDH1Drive.Refresh();

			sldDH2Drive.SetRange(0, 7);
			sldDH2Drive.TickFrequency = 1;
			sldDH2Drive.LargeChange = 1;
			temp = long.Parse(strings.ReadCamera("01", "2c", "0000", "Rd AFED H2 Drv"), NumberStyles.HexNumber);
			if (temp > 7L)
			{
				temp = 1L;
			}
			this.txtDH2Drive.Text = string.Format("{0}", temp);
			this.sldDH2Drive.Value = (int)temp;
			this.sldDH2Drive.Refresh();
		}

		private void chkARGPol_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void sldARGPE_Scroll(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Disposes the designer's components container only when called with disposing true, then
		/// lets the base Form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

/*
 * Reads a camera's dual settings over the serial link and shows them on the info form. The click
 * handler picks one of four read schemes from Global.var.CameraType. Two of them send fixed
 * command strings through SerialFunctions.strings.Send. The other two read registers through
 * ReadCamera and rebuild each value from a low byte plus a nibble held in a shared register. Every
 * reply is parsed as hexadecimal into a long and written to its text box as decimal text. The
 * reads run one after another inside the click handler, and a reply that fails to parse throws out
 * of the handler, so the boxes after it keep their old text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlAppCSharp
{
	public partial class frmInfo : Form
	{
		#region Methods

		/// <summary>
		///CMDEEReadDual
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdEEReadDual_Click(object sender, EventArgs e)
		{
			// numValue is reused for every read and holds only the most recent parsed reply; each
			// result is copied into its text box before the next read overwrites it.
			long numValue = 0;
			// strRD and strWR are passed as ReadCamera's second field; only the 00EC and 00EA
			// branches use them, and both hold the same "0E"/"0D" pair seen as "030e"/"030d"
			// inside the fixed Send commands.
			string strRD = "0E";
			string strWR = "0D";

			// dummy_read runs once before the branch test, for every camera type, including one
			// that matches no branch.
			CameraFunctions.Common.dummy_read();
			// CameraType is compared as exact, case-sensitive text; a type matching none of the
			// four branches reads nothing and leaves every control as it was.
			if ((Global.var.CameraType == "00EF") || (Global.var.CameraType == "00F0") || (Global.var.CameraType == "00F4"))
			{
				// *** DT LVal_Start
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d90026e}", true, "Read EE Dual LVAL Start"), System.Globalization.NumberStyles.HexNumber);
				// HexNumber parsing turns a reply such as "1A4" into 420, which is shown as "420";
				// an empty, null or non-hex reply makes Int64.Parse throw, ending the handler
				// before the remaining boxes are filled.
				txtLVAL_START_DT.Text = string.Format("{0}", numValue);
				// *** DT LVAL_STOP
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d90046c}", true, "Read EE Dual LVAL Stop"), System.Globalization.NumberStyles.HexNumber);
				txtLVAL_STOP_DT.Text = string.Format("{0}", numValue);
				// *** DT FVAL_START
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d90066a}", true, "Read EE Dual FVAL Start"), System.Globalization.NumberStyles.HexNumber);
				txtFVAL_START_DT.Text = string.Format("{0}", numValue);
				// *** DT FVAL_STOP
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d900868}", true, "Read EE Dual FVAL Stop"), System.Globalization.NumberStyles.HexNumber);
				txtFVAL_STOP_DT.Text = string.Format("{0}", numValue);

				// *** DT OS_LVAL_START
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d901060}", true, "Read EE Dual LVAL Start"), System.Globalization.NumberStyles.HexNumber);
				// The OS boxes get the same four kinds of value as the boxes above, each from its
				// own fixed command; the Send calls go out strictly in the order written.
				txtLVAL_START_OS_DT.Text = string.Format("{0}", numValue);
				// *** DT OS_LVAL_STOP
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d90125e}", true, "Read EE Dual LVAL Stop"), System.Globalization.NumberStyles.HexNumber);
				txtLVAL_STOP_OS_DT.Text = string.Format("{0}", numValue);
				// *** DT OS_FVAL_START
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d90145c}", true, "Read EE Dual FVAL Start"), System.Globalization.NumberStyles.HexNumber);
				txtFVAL_START_OS_DT.Text = string.Format("{0}", numValue);
				// *** DT OS_FVAL_STOP
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d90165a}", true, "Read EE Dual FVAL Stop"), System.Globalization.NumberStyles.HexNumber);
				txtFVAL_STOP_OS_DT.Text = string.Format("{0}", numValue);

				// *** DT_TRO Left
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d900a66}", true, "Read EE Dual TRO Left"), System.Globalization.NumberStyles.HexNumber);
				// The three TRO values are single reads with no merging, unlike the
				// byte-and-nibble reads in the 00EC and 00EA branches.
				txt_TRO_LEFT_START_DT.Text = string.Format("{0}", numValue);
				// *** DT_TRO Right
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d900c64}", true, "Read EE Dual TRO Right"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_RIGHT_START_DT.Text = string.Format("{0}", numValue);
				// *** DT_TRO Size
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d900e62}", true, "Read EE Dual TRO Size"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_SIZE_DT.Text = string.Format("{0}", numValue);

				// *** DT_SNR_LEFT
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d901c54}", true, "Read EE DUAL SNR LEFT"), System.Globalization.NumberStyles.HexNumber);
				txtSNR_LEFT_DT.Text = string.Format("{0}", numValue);
				// *** DT_SNR_AFEB
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d901e52}", true, "Read EE DUAL SNR AFEB"), System.Globalization.NumberStyles.HexNumber);
				txtSNR_RIGHT_DT.Text = string.Format("{0}", numValue);

				// *** DT_H_PDM
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d90244c}", true, "Read EE DUAL PDM H Offset"), System.Globalization.NumberStyles.HexNumber);
				txtPDM_H_OFFSET_DT.Text = string.Format("{0}", numValue);
				// *** DT_V_PDM
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d90264a}", true, "Read EE DUAL PDM V Offset"), System.Globalization.NumberStyles.HexNumber);
				txtPDM_V_OFFSET_DT.Text = string.Format("{0}", numValue);

				// *** DT Internal LVAL
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d900070}", true, "Read EE DUAL Internal LVAL"), System.Globalization.NumberStyles.HexNumber);
				// Only this branch fills the two internal length boxes; it does not touch their
				// Enabled state.
				txtInternalLVALLenDT.Text = string.Format("{0}", numValue);
				// *** DT Internal FVAL
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d901a56}", true, "Read EE DUAL Internal FVAL"), System.Globalization.NumberStyles.HexNumber);
				txtInternalFVALLenDT.Text = string.Format("{0}", numValue);

			}
			else if ((Global.var.CameraType == "00EB") || (Global.var.CameraType == "00F1") || (Global.var.CameraType == "10EB"))
			{
				// *** DT1 LVal_Start & OStart
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03B647}", true, "Read EE Dual LVAL Start"), System.Globalization.NumberStyles.HexNumber);
				// This branch writes to the same text boxes as the 00EF branch but uses a
				// different fixed command for each of them.
				txtLVAL_START_DT.Text = string.Format("{0}", numValue);
				// *** 1- LVAL_STOP & OStop

				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03B845}", true, "Read EE Dual LVAL Stop"), System.Globalization.NumberStyles.HexNumber);
				txtLVAL_STOP_DT.Text = string.Format("{0}", numValue);

				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03BA43}", true, "Read EE Dual FVAL Start"), System.Globalization.NumberStyles.HexNumber);
				txtFVAL_START_DT.Text = string.Format("{0}", numValue);
				// *** DT2 FVAL_STOP
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03BC41}", true, "Read EE Dual FVAL Stop"), System.Globalization.NumberStyles.HexNumber);
				txtFVAL_STOP_DT.Text = string.Format("{0}", numValue);

				// *** 2- TRO Left
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03e11c}", true, "Read EE Dual TRO Left"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_LEFT_START_DT.Text = string.Format("{0}", numValue);
				// *** 3_DT_TRO Right
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03e31a}", true, "Read EE Dual TRO Right"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_RIGHT_START_DT.Text = string.Format("{0}", numValue);
				// *** DT_TRO Size
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03e518}", true, "Read EE Dual TRO Size"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_SIZE_DT.Text = string.Format("{0}", numValue);

				// *** 4_DT_SNR_LEFT
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030e03de1f}", true, "Read EE DUAL SNR LEFT"), System.Globalization.NumberStyles.HexNumber);
				// The SNR left command carries "030e" while SNR AFEB carries "030d"; the two PDM
				// commands below also carry "030e".
				txtSNR_LEFT_DT.Text = string.Format("{0}", numValue);
				// *** 4_DT_SNR_AFEB
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03df1e}", true, "Read EE DUAL SNR AFEB"), System.Globalization.NumberStyles.HexNumber);
				txtSNR_RIGHT_DT.Text = string.Format("{0}", numValue);

				// *** 6_DT_H_PDM
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030e03af4e}", true, "Read EE DUAL PDM H Offset"), System.Globalization.NumberStyles.HexNumber);
				txtPDM_H_OFFSET_DT.Text = string.Format("{0}", numValue);
				// *** DT_V_PDM
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030e03b04d}", true, "Read EE DUAL PDM V Offset"), System.Globalization.NumberStyles.HexNumber);
				txtPDM_V_OFFSET_DT.Text = string.Format("{0}", numValue);


				// *** DT1 LVal_Start
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03C637}", true, "Read EE Dual LVAL Start"), System.Globalization.NumberStyles.HexNumber);
				// The OS start/stop boxes are filled after the TRO, SNR and PDM values here, so a
				// parse failure earlier in the branch leaves all four unchanged.
				txtLVAL_START_OS_DT.Text = string.Format("{0}", numValue);
				// *** DT1 LVAL_STOP
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03C835}", true, "Read EE Dual LVAL Stop"), System.Globalization.NumberStyles.HexNumber);
				txtLVAL_STOP_OS_DT.Text = string.Format("{0}", numValue);
				// *** DT2 FVAL_START
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03CA33}", true, "Read EE Dual FVAL Start"), System.Globalization.NumberStyles.HexNumber);
				txtFVAL_START_OS_DT.Text = string.Format("{0}", numValue);
				// *** DT2 FVAL_STOP
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03F20B}", true, "Read EE Dual FVAL Stop"), System.Globalization.NumberStyles.HexNumber);
				txtFVAL_STOP_OS_DT.Text = string.Format("{0}", numValue);

				// Instead of being read, the internal length boxes and their labels are disabled;
				// this handler never enables them again, so they stay disabled if the form later
				// reads a 00EF-type camera.
				txtInternalLVALLenDT.Enabled = false;
				label59.Enabled = false;

				txtInternalFVALLenDT.Enabled = false;
				label60.Enabled = false;

			}
			else if (Global.var.CameraType == "00EC")
			{
				//'' ***** DT_LVals

				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03E7", "Read EEPROM LVAL"), System.Globalization.NumberStyles.HexNumber);

				// The first register packs two values: its low byte is the low part of the start
				// value, and everything above it is the low part of the stop value. For a reply of
				// 0x3412, LSB is 0x12 and MSB is 0x34.
				long numValueLSB = numValue & 0x00FF;
				// The shift keeps all bits above the low byte without masking, so any reply wider
				// than 16 bits adds those bits to the stop value.
				long numValueMSB = numValue >> 8;  //logical shift right is >>

				// The register two addresses further on holds the upper bits of both values, one
				// nibble each.
				long numValue2 = Int64.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03E9", "Read EEPROM LVAL"), System.Globalization.NumberStyles.HexNumber);

				// mask off and merge MSB's
				numValueLSB = numValueLSB + ((numValue2 & 0x000F) << 8);
				// The low nibble becomes bits 8 to 11 of the start value and the high nibble
				// becomes bits 8 to 11 of the stop value. With 0x3412 and 0x57: start = 0x12 +
				// 0x700 = 0x712 = 1810, stop = 0x34 + 0x500 = 0x534 = 1332.
				numValueMSB = numValueMSB + (((numValue2 >> 4) & 0x000F) << 8);  //logical shift right is >>

				// The merged low-byte value goes to the start box and the merged high-byte value
				// goes to the stop box.
				txtLVAL_START_DT.Text = string.Format("{0}", numValueLSB);
				txtLVAL_STOP_DT.Text = string.Format("{0}", numValueMSB);

				//'' ***** DT_FVals

				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03Ea", "Read EEPROM FVAL"), System.Globalization.NumberStyles.HexNumber);
				// FVAL start and stop use the same two-register layout and merge, here at 03Ea and
				// 03Ec.
				numValueLSB = numValue & 0x00FF;
				numValueMSB = numValue >> 8;  //logical shift right is >>

				numValue2 = Int64.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03Ec", "Read EEPROM FVAL"), System.Globalization.NumberStyles.HexNumber);

				// mask off and merge MSB's
				numValueLSB = numValueLSB + ((numValue2 & 0x000F) << 8);
				numValueMSB = numValueMSB + (((numValue2 >> 4) & 0x000F) << 8);  //logical shift right is >>

				txtFVAL_START_DT.Text = string.Format("{0}", numValueLSB);
				txtFVAL_STOP_DT.Text = string.Format("{0}", numValueMSB);

				// *** DT_TRO Left
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03e11c}", true, "Read EE Dual TRO Left"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_LEFT_START_DT.Text = string.Format("{0}", numValue);
				// *** DT_TRO Right
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03e31a}", true, "Read EE Dual TRO Right"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_RIGHT_START_DT.Text = string.Format("{0}", numValue);
				// *** DTTRO Size
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030d03e518}", true, "Read EE Dual TRO Size"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_SIZE_DT.Text = string.Format("{0}", numValue);

				// *** DT_SNR_LEFT
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, "03de", "RD EE DUAL SNR LEFT"), System.Globalization.NumberStyles.HexNumber);
				txtSNR_LEFT_DT.Text = string.Format("{0}", numValue);
				// *** DT_SNR_Right
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", "0D", "03DF", "RD EE DUAL SNR Right"), System.Globalization.NumberStyles.HexNumber);
				txtSNR_RIGHT_DT.Text = string.Format("{0}", numValue);

				// *** DT_H_PDM
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030e03af4e}", true, "Read EE DUAL PDM H Offset"), System.Globalization.NumberStyles.HexNumber);
				txtPDM_H_OFFSET_DT.Text = string.Format("{0}", numValue);
				// *** DT_V_PDM
				numValue = Int64.Parse(SerialFunctions.strings.Send("{r030e03b04d}", true, "Read EE DUAL PDM V Offset"), System.Globalization.NumberStyles.HexNumber);
				txtPDM_V_OFFSET_DT.Text = string.Format("{0}", numValue);

				// *** DT OS_LVALs
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03BE", "Read EEPROM LVAL"), System.Globalization.NumberStyles.HexNumber);

				// The OS LVAL pair uses the same merge with registers 03BE and 03C0, and the OS
				// FVAL pair below uses 03C1 and 03C3.
				numValueLSB = numValue & 0x00FF;
				numValueMSB = numValue >> 8;  //logical shift right is >>

				numValue2 = Int64.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03C0", "Read EEPROM LVAL"), System.Globalization.NumberStyles.HexNumber);

				// mask off and merge MSB's
				numValueLSB = numValueLSB + ((numValue2 & 0x000F) << 8);
				numValueMSB = numValueMSB + (((numValue2 >> 4) & 0x000F) << 8);  //logical shift right is >>

				txtLVAL_START_OS_DT.Text = string.Format("{0}", numValueLSB);
				txtLVAL_STOP_OS_DT.Text = string.Format("{0}", numValueMSB);

				// *** DT OS_FVals
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03C1", "Read EEPROM LVAL"), System.Globalization.NumberStyles.HexNumber);

				numValueLSB = numValue & 0x00FF;
				numValueMSB = numValue >> 8;  //logical shift right is >>

				numValue2 = Int64.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03C3", "Read EEPROM LVAL"), System.Globalization.NumberStyles.HexNumber);

				// mask off and merge MSB's
				numValueLSB = numValueLSB + ((numValue2 & 0x000F) << 8);
				numValueMSB = numValueMSB + (((numValue2 >> 4) & 0x000F) << 8);  //logical shift right is >>

				txtFVAL_START_OS_DT.Text = string.Format("{0}", numValueLSB);
				txtFVAL_STOP_OS_DT.Text = string.Format("{0}", numValueMSB);

				// As in the 00EB branch, the internal length boxes and their labels are disabled
				// rather than read.
				txtInternalLVALLenDT.Enabled = false;
				label59.Enabled = false;

				txtInternalFVALLenDT.Enabled = false;
				label60.Enabled = false;

			}
			else if (Global.var.CameraType == "00EA")
			{
				//'' ***** DT_LVals

				long numValueA, numValueB, numValueC, numValueD;
				// bits is a decimal base address. Each read formats bits plus an offset as
				// lowercase hex, passes it through Make_4 and sends it as ReadCamera's address;
				// for example, 999 becomes "3e7" before Make_4.
				long bits = 999;
				string uphex;

				uphex = (bits).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				// LVAL uses three consecutive registers, bits, bits+1 and bits+2, which are "3e7",
				// "3e8" and "3e9". The first two hold the low bytes of start and stop, and the
				// third holds their upper nibbles.
				numValueA = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual LVAL Start"), System.Globalization.NumberStyles.HexNumber);

				uphex = (bits + 1).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValueB = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual LVAL Stop"), System.Globalization.NumberStyles.HexNumber);

				uphex = (bits + 2).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual LVAL NIB"), System.Globalization.NumberStyles.HexNumber);

				// The nibble register's low nibble becomes bits 8 to 11 of the start value. With A
				// = 0x12 and a nibble register of 0x56, A becomes 0x612 = 1554.
				numValueA = numValueA + ((numValue & 0x000F) << 8);
				txtLVAL_START_DT.Text = string.Format("{0}", numValueA);

				// Masking with 0xF0 and shifting left 4 moves the high nibble straight to bits 8
				// to 11; this gives the same result as the 00EC form ((x >> 4) & 0xF) << 8. With B
				// = 0x34 and 0x56, B becomes 0x534 = 1332.
				numValueB = numValueB + ((numValue & 0x00F0) << 4);
				txtLVAL_STOP_DT.Text = string.Format("{0}", numValueB);

				//'' ***** DT_FVals
				uphex = (bits + 3).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValueC = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual FVAL Start"), System.Globalization.NumberStyles.HexNumber);

				uphex = (bits + 4).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValueD = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual FVAL Stop"), System.Globalization.NumberStyles.HexNumber);

				uphex = (bits + 5).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual FVAL NIB"), System.Globalization.NumberStyles.HexNumber);

				numValueC = numValueC + ((numValue & 0x000F) << 8);
				txtFVAL_START_DT.Text = string.Format("{0}", numValueC);

				numValueD = numValueD + ((numValue & 0x00F0) << 4);
				txtFVAL_STOP_DT.Text = string.Format("{0}", numValueD);

				//' ***** DT OS_LVAL_START
				bits = 958;
				uphex = (bits).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValueA = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual LVAL Start OS"), System.Globalization.NumberStyles.HexNumber);

				uphex = (bits + 1).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValueB = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual LVAL Stop OS"), System.Globalization.NumberStyles.HexNumber);

				uphex = (bits + 2).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual LVAL NIB OS"), System.Globalization.NumberStyles.HexNumber);

				// The OS values merge exactly as the main LVAL and FVAL values above, each nibble
				// register serving one start/stop pair.
				numValueA = numValueA + ((numValue & 0x000F) << 8);
				txtLVAL_START_OS_DT.Text = string.Format("{0}", numValueA);

				numValueB = numValueB + ((numValue & 0x00F0) << 4);
				txtLVAL_STOP_OS_DT.Text = string.Format("{0}", numValueB);

				//'' ***** DT OS_FVAL
				uphex = (bits + 3).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValueC = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual FVAL Start OS"), System.Globalization.NumberStyles.HexNumber);

				uphex = (bits + 4).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValueD = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual FVAL Stop OS"), System.Globalization.NumberStyles.HexNumber);

				uphex = (bits + 5).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual FVAL NIB OS"), System.Globalization.NumberStyles.HexNumber);

				numValueC = numValueC + ((numValue & 0x000F) << 8);
				txtFVAL_START_OS_DT.Text = string.Format("{0}", numValueC);
				numValueD = numValueD + ((numValue & 0x00F0) << 4);
				txtFVAL_STOP_OS_DT.Text = string.Format("{0}", numValueD);

				//'' ***** DT_TROs
				bits = 993;
				uphex = (bits).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strWR, uphex, "Read EE Dual TRO Left"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_LEFT_START_DT.Text = string.Format("{0}", numValue);

				bits = 995;
				uphex = (bits).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strWR, uphex, "Read EE Dual TRO Right"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_RIGHT_START_DT.Text = string.Format("{0}", numValue);

				bits = 997;
				uphex = (bits).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strWR, uphex, "Read EE Dual TRO SIZE"), System.Globalization.NumberStyles.HexNumber);
				txt_TRO_SIZE_DT.Text = string.Format("{0}", numValue);

				//'' ***** DT SNR LEFTs
				bits = 990;
				uphex = (bits).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValueA = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual SNR LEFT"), System.Globalization.NumberStyles.HexNumber);

				uphex = (bits + 1).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValueB = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual SNR Right"), System.Globalization.NumberStyles.HexNumber);

				uphex = (bits + 2).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual SNR NIB"), System.Globalization.NumberStyles.HexNumber);

				// The low nibble goes to SNR left and the high nibble to SNR right, so both can
				// exceed 255 only through that shared register.
				numValueA = numValueA + ((numValue & 0x000F) << 8);
				txtSNR_LEFT_DT.Text = string.Format("{0}", numValueA);

				numValueB = numValueB + ((numValue & 0x00F0) << 4);
				txtSNR_RIGHT_DT.Text = string.Format("{0}", numValueB);

				//'' ***** DT PDMs
				bits = 943;
				uphex = (bits).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual PDM H Offset"), System.Globalization.NumberStyles.HexNumber);
				txtPDM_H_OFFSET_DT.Text = string.Format("{0}", numValue);

				bits = 944;
				uphex = (bits).ToString("x"); ;
				uphex = SerialFunctions.strings.Make_4(uphex);
				numValue = Int64.Parse(SerialFunctions.strings.ReadCamera("03", strRD, uphex, "Rd EE Dual PDM V Offset"), System.Globalization.NumberStyles.HexNumber);
				// This branch neither fills nor disables the internal length boxes, so they keep
				// whatever text and Enabled state they already had.
				txtPDM_V_OFFSET_DT.Text = string.Format("{0}", numValue);
			}
		}

		#endregion Methods
	}
}

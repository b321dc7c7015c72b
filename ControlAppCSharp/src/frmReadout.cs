/*
 * Reads camera registers into the Exposure and Readout dialog, and sends a register write when the
 * user changes one of its controls. Every access goes through SerialFunctions.strings.ReadCamera
 * and WriteCamera as hex strings, and each reply is parsed with Convert.ToInt64(…, 16).
 * frmReadout_Load runs the init methods in a fixed order with Form_Load_flag raised, so handlers
 * that test the flag stay quiet while controls are set from what was read. Refresh All and the
 * refresh loop just run Load again. Sliders that cover a full 16-bit register store the value
 * minus 32768, and several slider handlers share Global.var.pending and its hold fields to decide
 * whether to write or snap back.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SerialFunctions;
using Global;
using CameraFunctions;

namespace ControlAppCSharp
{
    public partial class frmReadout : Form
    {
        public frmReadout()
        {
            // Builds the controls and hooks up their events, including Load; no camera traffic
            // happens until frmReadout_Load runs.
            InitializeComponent();
        }

        //*****************************
        // Global variables
        //*****************************
        public bool loop_flag;
        /// <summary>
        /// True only while frmReadout_Load runs. Handlers that test it skip their camera writes, so
        /// setting a control from a register value doesn't send that value straight back. The
        /// test-pattern radios and the partial-scan checkbox have no such test and still write when
        /// their state changes during load.
        /// </summary>
        public bool Form_Load_flag;

        private void frmReadout_Load(object sender, EventArgs e)
        {
            Form_Load_flag = true;
            
            // Must run before initExposureGroup, because the exposure limits depend on whether
            // radSensor_SingleTap ends up checked, and this method decides that from the
            // readout-mode registers.
            initReadoutModeGroup();

            initExposureGroup();

            // sender and e are forwarded to trackHBin_Scroll and trackVBin_Scroll, which
            // initBinningGroup calls directly so the bin values are written.
            initBinningGroup(sender, e);

            initPartialScanGroup(sender, e);

            initMiscCheckBoxesAndRadio(sender, e);

            initGainOffsetSection(sender, e);

            // Fills the TG constants boxes only for the camera types cmdRead_Click handles; for
            // any other type the boxes keep whatever they held.
            cmdRead_Click(sender, e);

            // Only reads counters into the timing-generator sliders. Setting a TrackBar's Value
            // doesn't raise Scroll, so none of their write handlers run here.
            ReadAllUniversalTracks(sender, e);

            // Special case for EC and EA cameras
            if (Global.var.CameraType == "00EC"||Global.var.CameraType == "00EA")
            {
                // For these two types the TG constants buttons are greyed out; cmdRead_Click above
                // has no branch for them either, so nothing was read.
                cmdRead.Enabled = false;
                CmdWrite.Enabled = false;
                CmdInit.Enabled = false;
            }
            // Lowered once every control holds its register state, so any later user change to a
            // guarded control writes to the camera again.
            Form_Load_flag = false;

            // The caption is the current Text plus the camera name and the micro and FPGA
            // revisions held in Global.var.
            this.Text = this.Text + "  :   " + Global.var.CameraName + "    Micro " + Global.var.MicroRevison + "  FPGA " + Global.var.FPGARevison;
        }

        //==================================
        //  Timing and Mode subpanel
        //==================================

        private void initReadoutModeGroup()
        {
            // Sets the readout, test-pattern, data-format, overscan and tap controls from the bits
            // of mode registers 1 and 2, and from the PIO byte, overscan and readout-mode
            // registers, depending on camera type. Form_Load_flag keeps most of the resulting
            // CheckedChanged events from writing back.
            string val;
            long val_int;
            long mode2_int;

            // Trigger FMC is a custom setting
            //**********************************
            if(Global.var.Trigger_FMC)
            {
                // Only the label changes here; radReadout_DTDE_CheckedChanged checks the same flag
                // to pick which value to send.
                radReadout_DTDE.Text = "Trigger FMC";
            }

            val = SerialFunctions.strings.ReadCamera("05", "00", "0000", "Read Mode Reg 1");
            // val_int holds mode register 1 for the readout, test-pattern and run-VALs tests and
            // for the tap test on some types. The non-tap branch below overwrites it.
            val_int = Convert.ToInt64(val, 16);

            // The chain stops at the first set bit, in the order 0x10, 0x20, 0x40, 0x80, 0x400. A
            // reading of 0x0030 therefore selects Free Run, not Trig Program Exposure. If none of
            // these bits is set, no radio is touched and the earlier choice stays.
            if ((val_int & 0x0010) == 0x0010) radReadout_Freerun.Checked = true;
            else if ((val_int & 0x0020) == 0x0020) radReadout_TPE.Checked = true;
            else if ((val_int & 0x0040) == 0x0040) radReadout_TME.Checked = true;
            else if ((val_int & 0x0080) == 0x0080) radReadout_TDE.Checked = true;
            else if ((val_int & 0x0400) == 0x0400) radReadout_DTDE.Checked = true;

            // Determine whether the serdes test pattern is enabled
            if (Global.var.CameraType == "00EF"||Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4")
            {
                // Bits 0x1000 and 0x2000 take precedence. The PIO byte is read only when both are
                // clear, and Serdes is chosen only when bits 0x40 and 0x80 are both set. A PIO
                // byte of 0xD2 selects Serdes, while 0x52 (only 0x40 set) selects Disable.
                if ((val_int & 0x1000) == 0x1000) radTP_Input.Checked = true;
                else if ((val_int & 0x2000) == 0x2000) radTP_Output.Checked = true;
                else
                {
                    // The PIO byte is read through command FD/B3, the same one
                    // radTP_Serdes_CheckedChanged modifies.
                    val = SerialFunctions.strings.ReadCamera("FD", "B3", "0000", "PIO Read Byte");
                    if ((Convert.ToInt64(val, 16) & 0x00C0) == 0x00C0) radTP_Serdes.Checked = true;
                    else radTP_Disable.Checked = true;
                }
            }
            else
            {
                // On other camera types the Serdes pattern can't be selected, and the other three
                // radios are set from the same two mode bits. Those three handlers don't test
                // Form_Load_flag, so whichever radio becomes checked here sends its pattern write.
                radTP_Serdes.Enabled = false;
                if ((val_int & 0x1000) == 0x1000) radTP_Input.Checked = true;
                else if ((val_int & 0x2000) == 0x2000) radTP_Output.Checked = true;
                else radTP_Disable.Checked = true;
            }

            // Bit 0x08 of mode register 1 is the Run VALs state.
            if ((val_int & 0x08) == 0x08) chkReadout_EnRunVALs.Checked = true;
            else chkReadout_EnRunVALs.Checked = false;

            val = SerialFunctions.strings.ReadCamera("05", "00", "0001", "Read Mode Reg 2");
            // mode2_int holds mode register 2 for the async-reset (0x04), LUT (0x02), data-format
            // (0x20, 0x40, 0x80) and bottom-8 (0x100) tests.
            mode2_int = Convert.ToInt64(val, 16);

            if ((mode2_int & 0x04) == 0x04) chkReadout_AsyncReset.Checked = true;
            else chkReadout_AsyncReset.Checked = false;

            // Same first-match rule as the readout modes: 12 bits wins over 10 and 8. If none is
            // set, the radios stay as they were.
            if ((mode2_int & 0x0020) == 0x0020) radDF_12bits.Checked = true;
            else if ((mode2_int & 0x0040) == 0x0040) radDF_10bits.Checked = true;
            else if ((mode2_int & 0x0080) == 0x0080) radDF_8bits.Checked = true;

            if ((mode2_int & 0x0100) == 0x0100) chkDF_Bottom_8bits.Checked = true;
            else chkDF_Bottom_8bits.Checked = false;

            if (Global.var.CameraType == "00EF" || Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4")
            {
                // Overscan is read only for these three types, and any nonzero value counts as on.
                // For other types the checkbox keeps its current state.
                val = SerialFunctions.strings.ReadCamera("04", "08", "0000", "Read Mode Reg 2E");
                if (Convert.ToInt64(val, 16) > 0) chkSensor_OvrScan.Checked = true;
                else chkSensor_OvrScan.Checked = false;
            }
            if ((mode2_int & 0x02) == 0x02) chkSensor_EnLUT.Checked = true;
            else chkSensor_EnLUT.Checked = false;

            if (Global.var.CameraType == "00EC" || Global.var.CameraType == "00EA" || Global.var.CameraType == "10EB" || Global.var.CameraType == "00E8")
            {
                // For these types, dual or single tap comes from bit 0x400 of mode register 1.
                // That is the same bit that selects Double Trig Double Exp above. Quad tap is
                // unavailable on them.
                if ((val_int & 0x0400) == 0x0400) radSensor_DualTap.Checked = true;
                else radSensor_SingleTap.Checked = true;
                radSensor_QuadTap.Enabled = false;
            }
            else
            {
                // Other types read the readout-mode register and use its low nibble: 0 is single,
                // 1 is dual, 3 is quad. Any other nibble, such as 2, leaves the tap radios as they
                // were.
                val = SerialFunctions.strings.ReadCamera("04", "00", "0000", "Read Readout Mode");
                val_int = Convert.ToInt64(val, 16);
                if ((val_int & 0xF) == 0x00) radSensor_SingleTap.Checked = true;
                else if ((val_int & 0xF) == 0x01) radSensor_DualTap.Checked = true;
                else if ((val_int & 0xF) == 0x03) radSensor_QuadTap.Checked = true;
            }
        }

        private void radReadout_Freerun_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                // Only the radio that becomes checked acts; the one losing its check raises the
                // same event and does nothing. The register work itself happens in
                // CameraFunctions.Common.readout_mode, chosen by the mode code.
                if (radReadout_Freerun.Checked) CameraFunctions.Common.readout_mode("FR");
            }
        }

        private void radReadout_TPE_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radReadout_TPE.Checked) CameraFunctions.Common.readout_mode("TPE");
            }
        }

        private void radReadout_TDE_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radReadout_TDE.Checked) CameraFunctions.Common.readout_mode("TDE");
            }
        }

        private void radReadout_TME_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radReadout_TME.Checked) CameraFunctions.Common.readout_mode("TME");
            }
        }

        private void radReadout_DTDE_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radReadout_DTDE.Checked)
                {
                    // This radio serves both Trigger FMC and Double Trig Double Exp.
                    // Global.var.Trigger_FMC picks the value sent on 04/03, and the radio's
                    // current label goes into the description string.
                    if (Global.var.Trigger_FMC)
                    {
                        SerialFunctions.strings.WriteCamera("04", "03", "0078",  "Write " + radReadout_DTDE.Text);
                    }
                    else
                    {
                        SerialFunctions.strings.WriteCamera("04", "03", "000D", "Write " + radReadout_DTDE.Text);
                    }
                }
            }
        }

        private void chkTOE_CheckedChanged(object sender, EventArgs e)
        {
            string newValue;

            if ((!Form_Load_flag))
            {
                // Command 04/03 carries many separate actions, each picked by its value: 000b/000c
                // here, 0010/0011 for shuttered exposure, 0012/0013 for the shutter, 0005/0006 for
                // async reset, 0007/0008 for run VALs, 0009/000a for the trigger source, and
                // 000D/0078 for the DTDE radio.
                if (chkTOE.Checked)
                {
                    newValue = "000b";
                }
                else
                {
                    newValue = "000c";
                }
                SerialFunctions.strings.WriteCamera("04", "03", newValue,  "Write Trig Over Expose");
            }
        }

        private void chkTSE_CheckedChanged(object sender, EventArgs e)
        {
            string newValue;
            if ((!Form_Load_flag))
            {
                // Checked sends 0010 and unchecked sends 0011, both on the shared 04/03 command.
                if (chkTSE.Checked)
                {
                    newValue = "0010";
                }
                else
                {
                    newValue = "0011";
                }
                SerialFunctions.strings.WriteCamera("04", "03", newValue,  "Write Trig Over Expose");
            }
        }

        private void cmdOpenShut_Click(object sender, EventArgs e)
        {
            // Sent on every click whatever Form_Load_flag is; the form keeps no shutter state, and
            // the two shutter buttons differ only in value (0012 open, 0013 close).
            SerialFunctions.strings.WriteCamera("04", "03", "0012", "Open Shutter");
        }

        private void cmdCloseShut_Click(object sender, EventArgs e)
        {
            SerialFunctions.strings.WriteCamera("04", "03", "0013", "Close Shutter");
        }

        private void chkReadout_AsyncReset_CheckedChanged(object sender, EventArgs e)
        {
            string newValue;
            if ((!Form_Load_flag))
            {
                // Checked sends 0005 and unchecked sends 0006. At load the box is set from bit
                // 0x04 of mode register 2.
                if (chkReadout_AsyncReset.Checked)
                {
                    newValue = "0005";
                }
                else
                {
                    newValue = "0006";
                }
                SerialFunctions.strings.WriteCamera("04", "03", newValue, "Write Async Status");
            }
        }

        private void chkReadout_EnRunVALs_CheckedChanged(object sender, EventArgs e)
        {
            string newValue;

            if ((!Form_Load_flag))
            {
                // 0007 enables and 0008 disables. The state shown at load comes from bit 0x08 of
                // mode register 1.
                if (chkReadout_EnRunVALs.Checked)
                {
                    newValue = "0007";
                }
                else
                {
                    newValue = "0008";
                }
                SerialFunctions.strings.WriteCamera("04", "03", newValue, "Write Run VALs Status");
            }
        }


        //==================================
        //  Data Format 
        //==================================

        private void radTP_Disable_CheckedChanged(object sender, EventArgs e)
        {
            // Writes a pattern code to 04/06: 0000 off, 0001 input, 0002 output. There is no
            // Form_Load_flag test, so this also runs when initReadoutModeGroup checks the radio.
            if (radTP_Disable.Checked)
            {
                SerialFunctions.strings.WriteCamera("04", "06", "0000", "Disable Test Pattern");
            }
        }

        private void radTP_Input_CheckedChanged(object sender, EventArgs e)
        {
            if (radTP_Input.Checked)
            {
                SerialFunctions.strings.WriteCamera("04", "06", "0001", "Enable Input Pattern");
            }
        }

        private void radTP_Output_CheckedChanged(object sender, EventArgs e)
        {
            if (radTP_Output.Checked)
            {
                SerialFunctions.strings.WriteCamera("04", "06", "0002", "Enable Output Pattern");
            }
        }

        private void radTP_Serdes_CheckedChanged(object sender, EventArgs e)
        {
            string val;
            long val_int;

            // Serdes is a PIO-byte setting kept apart from the 04/06 pattern code. Both branches
            // read, modify and write the PIO byte back, and leave its low six bits untouched.
            if ((!Form_Load_flag))
            {
                if (radTP_Serdes.Checked)
                {
                    // The 04/06 pattern is switched off first; then bits 6 and 7 are ORed in. A
                    // read of 0x12 becomes 0x12 | 0xC0 = 0xD2, sent as hex text through Make_4.
                    SerialFunctions.strings.WriteCamera("04", "06", "0000", "Disable Main Pattern");
                    val = SerialFunctions.strings.ReadCamera("FD", "B3", "0000", "PIO Read Byte");
                    val_int = Convert.ToInt64(val, 16) | 0x00C0;
                    val = val_int.ToString("X");
                    val = SerialFunctions.strings.Make_4(val);
                    SerialFunctions.strings.WriteCamera("FD", "B3", val, "PIO Write Byte");
                }
                else
                {
                    // Runs when Serdes loses its check because another test-pattern radio was
                    // picked. ANDing with 63 (0x3F) clears bits 6 and 7, so 0xD2 goes back to
                    // 0x12.
                    val = SerialFunctions.strings.ReadCamera("FD", "B3", "0000", "PIO Read Byte");
                    val_int = Convert.ToInt64(val, 16) & 63;
                    val = val_int.ToString("X");
                    val = SerialFunctions.strings.Make_4(val);
                    SerialFunctions.strings.WriteCamera("FD", "B3", val, "PIO Write Byte");
                }
            }
        }

        private void radDF_12bits_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radDF_12bits.Checked)
                {
                    // Only the CameraFunctions.Common.bit_depth property is set here; any register
                    // traffic for the data format happens inside that class.
                    CameraFunctions.Common.bit_depth = 12;
                }
            }
        }

        private void radDF_10bits_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radDF_10bits.Checked)
                {
                    CameraFunctions.Common.bit_depth = 10;
                }
            }
        }

        private void radDF_8bits_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radDF_8bits.Checked)
                {
                    CameraFunctions.Common.bit_depth = 8;
                }
            }
        }

        private void chkDF_Bottom_8bits_CheckedChanged(object sender, EventArgs e)
        {
            string set_value;

            if ((!Form_Load_flag))
            {
                if (chkDF_Bottom_8bits.Checked)
                {
                    // Command 04/0d: 0003 turns bottom-8 on and 0004 turns it off. Load reads the
                    // state from bit 0x100 of mode register 2.
                    set_value = "0003";
                }
                else
                {
                    set_value = "0004";
                }
                SerialFunctions.strings.WriteCamera("04", "0d", set_value, "Write Bottom 8 Status");
            }
        }

        private void radSensor_SingleTap_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radSensor_SingleTap.Checked)
                {
                    // camera_output takes 0, 1 or 3 for single, dual and quad, the same codes the
                    // readout-mode register's low nibble holds at load. initExposureGroup then
                    // probes the exposure limits again, since its search for a maximum depends on
                    // radSensor_SingleTap.
                    CameraFunctions.Common.camera_output = 0;
                    initExposureGroup();
                }
            }
        }

        private void radSensor_DualTap_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radSensor_DualTap.Checked)
                {
                    CameraFunctions.Common.camera_output = 1;
                    initExposureGroup();
                }
            }
        }

        private void radSensor_QuadTap_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radSensor_QuadTap.Checked)
                {
                    CameraFunctions.Common.camera_output = 3;
                    initExposureGroup();
                }
            }
        }

        private void chkSensor_OvrScan_CheckedChanged(object sender, EventArgs e)
        {
            string newValue;

            if ((!Form_Load_flag))
            {
                // Writes 0001 to 04/08 when checked and 0000 when not. Load treats any nonzero
                // read of 04/08 as checked.
                if (chkSensor_OvrScan.Checked == false)
                {
                    newValue = "0000";
                }
                else
                {
                    newValue = "0001";
                }
                SerialFunctions.strings.WriteCamera("04", "08", newValue, "Write Overscan Status");
            }
        }

        private void chkSensor_EnLUT_CheckedChanged(object sender, EventArgs e)
        {
            string newValue;

            if ((!Form_Load_flag))
            {
                if (chkSensor_EnLUT.Checked)
                {
                    // Command 04/04 carries several toggles chosen by value: 0007/0008 for the
                    // LUT, 0003/0004 for partial scan, and 0005/0006 for common gain and offset.
                    newValue = "0007";
                }
                else
                {
                    newValue = "0008";
                }
                SerialFunctions.strings.WriteCamera("04", "04", newValue, "Write LUT EN Status");
            }
        }

        private void cmdLoadLUT_Click(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                // First the LUT is loaded from EEPROM with 04/45, then the mode-based load is sent
                // on 04/18.
                SerialFunctions.strings.WriteCamera("04", "45", "0002", "Load LUT From EEPROM");
                SerialFunctions.strings.WriteCamera("04", "18", "0000", "Load LUT based on Mode");
                // If the box was clear, this raises chkSensor_EnLUT_CheckedChanged, which sends
                // the 0007 enable. If it was already checked, no event fires and nothing more is
                // written.
                chkSensor_EnLUT.Checked = true;
            }
        }

        //==========================
        // Exposure Group
        //==========================

        private void initExposureGroup()
        {
            // Finds the camera's free-run exposure limits by writing extreme values to register
            // 02/02 and reading back what it kept, then sets both exposure sliders and their text
            // boxes. Probing overwrites the live exposure, so the saved current value is written
            // back near the end. It is called from Load and from the three tap handlers.
            long min, max;
            long val_int;
            string val;

            // This groupbox and the corresponding buttons, timings, checkboxes interact with each other,
            // Therefore if any one item in this group is changed, it will affect other items
            // Therefore this will initExposureGroup() will be called after every update

            // Register 0009h bit D0 controls manual or auto exposure
            // 1 = auto, 0 = manual
            if ((Convert.ToInt64(SerialFunctions.strings.ReadCamera("05", "00", "0000", "Read Mode Reg 1"), 16) & 1) == 1)
            {
                // Setting these radios can raise their CheckedChanged handlers. During load the
                // flag silences them, but when called from a tap handler, a change here writes
                // 04/1d.
                radioExp_Auto.Checked = true;
            }
            else
            {
                radioExp_Manual.Checked = true;
            }

            // Current exposure
            val = SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure");
            // val_int is the exposure to restore afterwards; it is clamped into min..max below.
            val_int = Convert.ToInt64(val, 16);

            //--------------- Read Max Exposure ------------------------

            SerialFunctions.strings.WriteCamera("02", "02", "ffff", "Write Max Exposure");

            // Writing ffff and reading back gives the largest exposure the camera will hold, per
            // the existing note.
            val = SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure");
            max = Convert.ToInt64(val, 16);  // Max exposure as limited by the camera

            // Single tap modes: step the requested maximum down until the camera accepts a usable value
            if (radSensor_SingleTap.Checked && max < 0x2000)
            {
                // In single tap, a max below 0x2000 starts a search from 0xFFE0. Each pass writes
                // the candidate and reads it back, stepping down by 0x100 (0xFFE0, 0xFEE0, …) for
                // at most 16 tries. It stops at the first readback of 0x2000 or more. max becomes
                // the last readback, which can still be below 0x2000 if all 16 tries fall short.
                max = 0xFFE0;
                long imax = max;
                for (int i = 0; i < 0x10; i++)
                {
                    val = max.ToString("X");
                    val = SerialFunctions.strings.Make_4(val);
                    SerialFunctions.strings.WriteCamera("02", "02", val, "Write Max Exposure");
                    imax = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16);
                    if (imax >= 0x2000) break;
                    max = max - 0x100;
                }
                max = imax;
            }

            // Clamps the saved exposure to the ceiling found, so the restore write and the slider
            // value stay inside the new range.
            if (val_int > max) val_int = max;

            //--------------- Read Min Exposure ------------------------
            SerialFunctions.strings.WriteCamera("02", "02", "0001", "Write Min Exposure");

            // After 0001 is written, the read returns the smallest exposure the camera accepts.
            val = SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure");
            min = Convert.ToInt64(val, 16);  // Get min exposure

            if (val_int < min) val_int = min;

            // The slider stores register minus 32768, so a 16-bit register fits its signed range.
            // With min = 1 and max = 0xFFFF the range is -32766..32767. The lower bound sits one
            // above min - 32768, so a value equal to min can't be assigned directly and is
            // special-cased to Minimum below. Ticks fall every max/64.
            trackFR.SetRange((int)(min - 32768 + 1), (int)(max - 32768));
            trackFR.TickFrequency = (int)(max / 64);
            if (val_int == min)
            {
                trackFR.Value = trackFR.Minimum;
            }
            else
            {
                trackFR.Value = (int)val_int - 32768;
            }

            // The text shows register counts divided by 100 with two decimals, so 5000 shows as
            // 50.00; the Set button multiplies by 100 to go back.
            float ftemp = val_int;
            ftemp = ftemp / 100;
            this.txtFreeRun.Text = string.Format("{0:0.00}", ftemp);
            trackFR.Refresh();

            // Restores the exposure that the probing writes replaced, using the clamped value.
            val = val_int.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "02", val, "Write FR Exposure");

            //--------  Trigger Exposure ----------------
            trackTrig.SetRange((int)(min - 32768), 32767);
            // The trigger slider shares min but runs to 32767, i.e. register 0xFFFF. It starts
            // from the free-run exposure, not from a read of the trigger register 02/00.
            trackTrig.TickFrequency = 1023;
            trackTrig.Value = (int)val_int - 32768;

            float mtemp = val_int;
            mtemp = mtemp / 100;
            this.txtTrig.Text = string.Format("{0:0.00}", mtemp);
        }

        /// <summary>
        /// Clamps into trackFR's range before assigning, because TrackBar.Value throws
        /// ArgumentOutOfRangeException outside Minimum..Maximum. It is used after readbacks that
        /// can fall outside the probed limits.
        /// </summary>
        private void SetTrackValue(int newTrackValue)
        {
            if (newTrackValue < trackFR.Minimum)
            {
                trackFR.Value = trackFR.Minimum;
            }
            else if (newTrackValue > trackFR.Maximum)
            {
                trackFR.Value = trackFR.Maximum;
            }
            else
            {
                trackFR.Value = newTrackValue;
            }
        }

        private void trackFR_Scroll(object sender, EventArgs e)
        {
            // While Global.var.pending is set, the slider goes back to trackFR_hold and nothing is
            // written. Otherwise position + 32768 is written to 02/02 and read back, so the text
            // and slider show what the camera kept. Position 0 sends 8000; a readback of 0x7FFF
            // would show 327.67 and move the slider to -1. This handler doesn't set pending
            // itself.
            if (!Global.var.pending)
            {
                Global.var.trackFR_hold = trackFR.Value;
                int newTrackValue;
                Int64 high;
                float ftemp;
                string val;

                high = trackFR.Value + 32768;
                val = high.ToString("X");
                val = SerialFunctions.strings.Make_4(val);

                SerialFunctions.strings.WriteCamera("02", "02", val, "Write FR Exposure");

                high = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16);

                ftemp = high;
                ftemp = ftemp / 100;

                this.txtFreeRun.Text = string.Format("{0:0.00}", ftemp);

                // write it back to the slider in case the camera changed the value. 

                newTrackValue = (int)high - 32768;
                SetTrackValue(newTrackValue);
            }
            else
            {
                trackFR.Value = Global.var.trackFR_hold;
            }
        }

        private void cmdFRLessThen_Click(object sender, EventArgs e)
        {
            string val;
            long temp;

            temp = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16);
            // Steps down by 128 counts from a fresh camera read, not from the text box. At 128 or
            // below it goes to 1 instead, so 200 becomes 72 and 100 becomes 1.
            if (temp > 128)
            {
                temp = temp - 128;
            }
            else
            {
                temp = 1;
            }
            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "02", val, "Write FR Exposure");
            temp = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16); // Get current exposure

            float mtemp = temp;
            mtemp = mtemp / 100;

            this.txtFreeRun.Text = string.Format("{0:0.00}", mtemp);

            int newTrackValue = (int)temp - 32768;
            SetTrackValue(newTrackValue);
        }

        private void cmdFR2Div_Click(object sender, EventArgs e)
        {
            string val;
            long temp;

            temp = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16);  // Get current exposure
            // Integer halving, so 5001 becomes 2500 and 1 becomes 0; the readback that follows
            // shows what the camera accepted.
            temp = temp / 2;
            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "02", val, "Write FR Exposure");
            temp = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16); // Get current exposure

            float mtemp = temp;
            mtemp = mtemp / 100;

            this.txtFreeRun.Text = string.Format("{0:0.00}", mtemp);

            int newTrackValue = (int)temp - 32768;
            SetTrackValue(newTrackValue);
        }

        private void cmdFRSet_Click(object sender, EventArgs e)
        {
            int newTrackValue;
            Int64 temp;
            Int64 high;
            string val;
            float ftemp;

            // high is the probed maximum, because trackFR.Maximum was set to max - 32768.
            high = trackFR.Maximum + 32768;

            // float.Parse follows the current culture and throws on text that isn't a number. The
            // value becomes counts by multiplying by 100 and truncating, so 50.5 gives 5050. Only
            // the upper bound is clamped here; the readback shows what the camera made of anything
            // lower.
            ftemp = float.Parse(txtFreeRun.Text);
            temp = (Int64)(ftemp * 100);
            if (temp > high)
            {
                temp = high;
            }
            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "02", val, "Write FR Exposure");

            // Read back the exposure the camera accepted
            temp = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16);
            ftemp = temp;
            ftemp = ftemp / 100;
            this.txtFreeRun.Text = string.Format("{0:0.00}", ftemp);

            newTrackValue = (int)temp - 32768;
            SetTrackValue(newTrackValue);
        }

        private void cmdFR2Times_Click(object sender, EventArgs e)
        {
            int newTrackValue;
            Int64 temp;
            Int64 high;
            string val;
            float ftemp;

            high = trackFR.Maximum + 32768;
            temp = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16);
            // Doubling starts from a fresh camera read and is capped at the probed maximum.
            if (high < (temp * 2))
            {
                temp = high;
            }
            else
            {
                temp = temp * 2;
            }

            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "02", val, "Write FR Exposure");

            temp = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16);
            ftemp = temp;
            ftemp = ftemp / 100;
            this.txtFreeRun.Text = string.Format("{0:0.00}", ftemp);

            newTrackValue = (int)temp - 32768;
            SetTrackValue(newTrackValue);
        }

        private void cmdFRGreaterThen_Click(object sender, EventArgs e)
        {
            int newTrackValue;
            Int64 temp;
            Int64 high;
            string val;
            float ftemp;

            high = trackFR.Maximum + 32768;
            temp = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16);
            // Adds 128 counts to the fresh read, capped at the probed maximum.
            if (high < (temp + 128))
            {
                temp = high;
            }
            else
            {
                temp = temp + 128;
            }

            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "02", val, "Write FR Exposure");

            temp = Convert.ToInt64(SerialFunctions.strings.ReadCamera("02", "02", "0000", "Read Current Exposure"), 16);
            ftemp = temp;
            ftemp = ftemp / 100;
            this.txtFreeRun.Text = string.Format("{0:0.00}", ftemp);

            newTrackValue = (int)temp - 32768;
            SetTrackValue(newTrackValue);
        }

        private void trackTrig_Scroll(object sender, EventArgs e)
        {
            if (!Global.var.pending)
            {
                // Raises Global.var.pending before writing. After that, Scroll events on this or
                // any other slider that tests the flag snap back to their hold values until the
                // flag is cleared. Trigger exposure goes to register 02/00 and isn't read back, so
                // the text shows the value sent.
                Global.var.pending = true;
                Global.var.trackTR_hold = trackTrig.Value;
                Int64 high;
                float ftemp;
                string val;

                high = trackTrig.Value + 32768;
                val = high.ToString("X");
                val = SerialFunctions.strings.Make_4(val);

                SerialFunctions.strings.WriteCamera("02", "00", val, "Write Trig Exposure");

                ftemp = high;
                ftemp = ftemp / 100;

                txtTrig.Text = string.Format("{0:0.00}", ftemp);

                trackTrig.Value = (int)high - 32768;
            }
            else
            {
                trackTrig.Value = Global.var.trackTR_hold;
            }
        }

        private void cmdTrigLessThen_Click(object sender, EventArgs e)
        {
            string val;
            float ftemp;
            Int64 temp;
            Int64 min;

            // The trigger buttons start from txtTrig rather than a camera read, so text typed but
            // not yet set becomes the base. Steps are 256 counts, clamped to the slider minimum:
            // 10.00 gives 1000 - 256 = 744.
            min = trackTrig.Minimum + 32768;
            ftemp = float.Parse(txtTrig.Text);
            temp = (Int64)(ftemp * 100);
            if (min > temp - 256)
            {
                temp = min;
            }
            else
            {
                temp = temp - 256;
            }

            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "00", val, "Write Trig Exposure");

            ftemp = temp;
            ftemp = ftemp / 100;
            txtTrig.Text = string.Format("{0:0.00}", ftemp);

            trackTrig.Value = (int)temp - 32768;
        }

        private void cmdTrig2Div_Click(object sender, EventArgs e)
        {
            string val;
            float ftemp;
            Int64 temp;
            Int64 min;

            min = trackTrig.Minimum + 32768;
            ftemp = float.Parse(txtTrig.Text);
            temp = (Int64)(ftemp * 100);
            // Halving is clamped up to the slider minimum.
            if (min > temp / 2)
            {
                temp = min;
            }
            else
            {
                temp = temp / 2;
            }
            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "00", val, "Write Trig Exposure");

            ftemp = temp;
            ftemp = ftemp / 100;
            txtTrig.Text = string.Format("{0:0.00}", ftemp);

            trackTrig.Value = (int)temp - 32768;
        }

        private void cmdTrigSet_Click(object sender, EventArgs e)
        {
            string val;
            float ftemp;
            Int64 temp;
            Int64 min;
            Int64 max;

            min = trackTrig.Minimum + 32768;
            max = trackTrig.Maximum + 32768;
            ftemp = float.Parse(txtTrig.Text);

            // Clamped both ways to the trigger slider's range before the write; with min 1, a
            // typed 0.00 becomes 1, shown as 0.01.
            temp = (Int64)(ftemp * 100);
            if (min > temp)
            {
                temp = min;
            }
            else if (max < temp)
            {
                temp = max;
            }
            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "00", val, "Write Trig Exposure");

            ftemp = temp;
            ftemp = ftemp / 100;
            txtTrig.Text = string.Format("{0:0.00}", ftemp);

            trackTrig.Value = (int)temp - 32768;
        }

        private void cmdTrig2Times_Click(object sender, EventArgs e)
        {
            string val;
            float ftemp;
            Int64 temp;
            Int64 max;

            max = trackTrig.Maximum + 32768;
            ftemp = float.Parse(txtTrig.Text);
            temp = (Int64)(ftemp * 100);
            // Doubling is capped at the slider maximum, which stands for register 0xFFFF.
            if (max < (temp * 2))
            {
                temp = max;
            }
            else
            {
                temp = temp * 2;
            }
            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "00", val, "Write Trig Exposure");

            ftemp = temp;
            ftemp = ftemp / 100;
            txtTrig.Text = string.Format("{0:0.00}", ftemp);

            trackTrig.Value = (int)temp - 32768;
        }

        private void cmdTrigGreaterThen_Click(object sender, EventArgs e)
        {
            string val;
            float ftemp;
            Int64 temp;
            Int64 max;

            max = trackTrig.Maximum + 32768;
            ftemp = float.Parse(txtTrig.Text);
            temp = (Int64)(ftemp * 100);
            // Adds 256 counts, capped at the slider maximum.
            if (max < (temp + 256))
            {
                temp = max;
            }
            else
            {
                temp = temp + 256;
            }

            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "00", val, "Write Trig Exposure");

            ftemp = temp;
            ftemp = ftemp / 100;
            txtTrig.Text = string.Format("{0:0.00}", ftemp);

            trackTrig.Value = (int)temp - 32768;
        }

        //==========================
        // Binning section
        //==========================

        private void initBinningGroup(object sender, EventArgs e)
        {
            // Register values outside 1..16 fall back to 1. The
            // initial values come from the free-run bin registers (2b and 2a).
            long val;

            val = Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "2b", "0000", "Read HBin Status"), 16);
            if ((val > 0x10) || (val < 0x01)) val = 0x01;
            trackHBin.SetRange(1, 16);
            trackHBin.TickFrequency = 1;   // Tick interval
            trackHBin.LargeChange = 1;     // Response to page up and page down keys
            trackHBin.Value = (int)val;         // Set default
            // Calling the Scroll handler writes the value just read to both the trigger and the
            // free-run bin registers, so at load the trigger bins end up matching the free-run
            // ones.
            trackHBin_Scroll(sender, e);

            val = Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "2a", "0000", "Read VBin Status"), 16);
            if ((val > 0x10) || (val < 0x01)) val = 0x01;
            trackVBin.SetRange(1, 16);
            trackVBin.TickFrequency = 1;   // Tick interval
            trackVBin.LargeChange = 1;     // Response to page up and page down keys
            trackVBin.Value = (int)val;         // Set default
            trackVBin_Scroll(sender, e);
        }
        private void trackHBin_Scroll(object sender, EventArgs e)
        {
            Int64 high;
            string temp;

            high = trackHBin.Value;
            this.txtHBin.Text = string.Format("{0}", high);
            temp = high.ToString("X");
            temp = SerialFunctions.strings.Make_4(temp);
            // One slider drives two registers, 04/29 for trigger and 04/2b for free run. A value
            // of 4 goes to both as hex text through Make_4.
            SerialFunctions.strings.WriteCamera("04", "29", temp, "Write Trigger H Bin");
            SerialFunctions.strings.WriteCamera("04", "2b", temp, "Write FR H Bin");
        }

        private void trackVBin_Scroll(object sender, EventArgs e)
        {
            Int64 high;
            string temp;

            high = trackVBin.Value;
            this.txtVBin.Text = string.Format("{0}", high);
            temp = high.ToString("X");
            temp = SerialFunctions.strings.Make_4(temp);
            // The vertical equivalents are 04/28 for trigger and 04/2a for free run.
            SerialFunctions.strings.WriteCamera("04", "28", temp, "Write Trigger V Bin");
            SerialFunctions.strings.WriteCamera("04", "2a", temp, "Write FR V Bin");
        }

        //==========================
        // Partial Scan section
        //==========================

        private long GetPSMin()
        {
            return 0;
        }

        private long GetPSMax()
        {
            long ltemp;

            // The partial-scan line range is fixed at 0..6600, and both mapping directions divide
            // by this value.
            ltemp = 6600;

            return ltemp;
        }
        private void initPartialScanGroup(object sender, EventArgs e)
        {
            long level;

            if (Global.var.CameraType == "00EC" || Global.var.CameraType == "00EA")
            {
                // These two types have no partial-scan controls. The whole group is disabled and
                // left empty, and no partial-scan register is read.
                trackPSStart.Enabled = false;
                trackPSStop.Enabled = false;
                txtPSStart.Text = null;
                txtPSStart.Enabled = false;
                txtPSStop.Text = null;
                txtPSStop.Enabled = false;
                label5.Enabled = false;
                label6.Enabled = false;
                chkPSEnable.Enabled = false;
                return;
            }
            // Partial-scan enable is bit 0x100 of status register 3. chkPSEnable has no
            // Form_Load_flag test, so if this changes its state, the 04/04 enable or disable is
            // sent at once.
            if ((Convert.ToInt64(SerialFunctions.strings.ReadCamera("05", "00", "0002", "Read PS Enable Status"), 16) & 0x100) == 0x100)
            {
                chkPSEnable.Checked = true;
            }
            else
            {
                chkPSEnable.Checked = false;
            }

            level = Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "0a", "0000", "Read PS Start"), 16);
            trackPSStart.SetRange(-127, 127);
            trackPSStart.TickFrequency = 1;   // Tick interval
            trackPSStart.LargeChange = 1;     // Response to page up and page down keys
            trackPSStart.SmallChange = 1;
            // false shows the register value without writing it back.
            Set_trackPSStart_Scroll(level, false);

            level = Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "0b", "0000", "Read PS Stop"), 16);
            trackPSStop.SetRange(-127, 127);
            trackPSStop.TickFrequency = 1;   // Tick interval
            trackPSStop.LargeChange = 1;     // Response to page up and page down keys
            trackPSStop.SmallChange = 1;
            Set_trackPSStop_Scroll(level, false);
        }

        /// <summary>
        /// Clamps a line number into GetPSMin..GetPSMax, sets the slider and text from it, and
        /// writes 04/0a only when set is true.
        /// </summary>
        private void Set_trackPSStart_Scroll(long ps_value, bool set)
        {
            long min, max;
            long temp;
            string val;


            min = GetPSMin();
            max = GetPSMax();
            if (ps_value > max)
            {
                ps_value = max;
            }
            else if (ps_value < min)
            {
                ps_value = min;
            }

            // Line to position is ps × 255 / 6600, capped at 254, minus 127. 3300 gives 127.5,
            // truncated to 127, which is position 0. 6600 gives 255, capped to 254, which is
            // position 127. The text shows the clamped line itself, not the slider's rounded
            // value.
            temp = (Int64)((float)(ps_value * 255) / max);
            trackPSStart.Value = (int)Math.Min(temp, 254) - 127;

            this.txtPSStart.Text = string.Format("{0}", ps_value);

            // Setting partial scan parameters
            if (set)
            {
                val = ps_value.ToString("X");
                val = SerialFunctions.strings.Make_4(val);
                SerialFunctions.strings.WriteCamera("04", "0a", val, "Write PS Start");
            }
        }

        private void trackPSStart_Scroll(object sender, EventArgs e)
        {
            long min, max;
            double ftemp;
            long temp;
            string val;

            min = GetPSMin();
            max = GetPSMax();

            // Position to line is (position + 127) / 255 × 6600, truncated. Position 0 gives 3287
            // and the top position 127 gives 6574, so the slider alone never reaches 6600, and a
            // line read at load changes once the slider is moved.
            ftemp = ((float)(((Int64)(trackPSStart.Value) + 127))) / 255d;
            ftemp = ftemp * (float)max;
            temp = (Int64)(ftemp);
            this.txtPSStart.Text = string.Format("{0}", temp);

            // Setting partial scan values
            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("04", "0a", val, "Write PS Start");
        }

        private void Set_trackPSStop_Scroll(long ps_value, bool set)
        {
            long min, max;
            long temp;
            string val;

            min = GetPSMin();
            max = GetPSMax();
            if (ps_value > max)
            {
                ps_value = max;
            }
            else if (ps_value < min)
            {
                ps_value = min;
            }

            // Same mapping as for the start line, here in integer arithmetic, which truncates the
            // same way for these non-negative values.
            temp = (ps_value * 255) / max;
            trackPSStop.Value = (int)Math.Min(temp, 254) - 127;

            this.txtPSStop.Text = string.Format("{0}", ps_value);

            if (set)
            {
                val = ps_value.ToString("X");
                val = SerialFunctions.strings.Make_4(val);
                SerialFunctions.strings.WriteCamera("04", "0b", val, "Write PS Stop");
            }
        }

        private void trackPSStop_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            double ftemp;
            long min, max;
            string val;

            min = GetPSMin();
            max = GetPSMax();

            // Same position-to-line mapping as the start slider, written to 04/0b.
            ftemp = ((float)(((Int64)(trackPSStop.Value) + 127))) / 255d;
            ftemp = ftemp * (float)max;
            temp = (Int64)(ftemp);

            this.txtPSStop.Text = string.Format("{0}", temp);

            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("04", "0b", val, "Write PS Stop");
        }

        private void chkPSEnable_CheckedChanged(object sender, EventArgs e)
        {

            // No Form_Load_flag test, so this also runs when initPartialScanGroup sets the box
            // from the register.
            if (chkPSEnable.Checked)
            {
                SerialFunctions.strings.WriteCamera("04", "04", "0003", "Partial Scan Enable");
            }
            else
            {
                SerialFunctions.strings.WriteCamera("04", "04", "0004", "Partial Scan Disable");
            }
        }


        //========================================================
        // Sets the checkboxes Side tap correction, Pixel correction, Auto Tap Matching, and External Trigger
        //=============================
        private void initMiscCheckBoxesAndRadio(object sender, EventArgs e)
        {
            // Sets the Misc, Master Slave and Histogram EQ controls and the common-gain enable
            // box. The values come from status registers 2, 3 and 4 and a few per-feature
            // registers, with per-type branches that disable controls some cameras lack.
            long val;
            long pixel_bit, ext_trig_bit;
            long master_bit;
            long tap_match_bit;

            string val_str;

            pixel_bit = 0x0010;
            ext_trig_bit = 0x0080;
            master_bit = 0x0004;

            // Read status registers 2, 3 and 4
            val_str = SerialFunctions.strings.ReadCamera("05", "00", "0001", "Read Status Reg 2");
            val = Convert.ToInt64(val_str, 16);

            val_str = SerialFunctions.strings.ReadCamera("05", "00", "0002", "Read Status Reg 3");
            long val_PCD = Convert.ToInt64(val_str, 16);

            val_str = SerialFunctions.strings.ReadCamera("05", "00", "0003", "Read Status Reg 4");
            long val_PCD_2 = Convert.ToInt64(val_str, 16);

            // Pixel correction counts as on if bit 0x10 is set in either status register 3 or
            // status register 4.
            if (((val_PCD & pixel_bit) == pixel_bit) || ((val_PCD_2 & pixel_bit) == pixel_bit))
            { chkPixelCorrector.Checked = true; }
            else { chkPixelCorrector.Checked = false; }

            if (Global.var.CameraType == "00EF")
            {
                // column correction is bit 11 of status reg 2
                if ((val & 0x00000800) == 0x00000800)
                { chkColCorrector.Checked = true; }
                else { chkColCorrector.Checked = false; }
            }
            else // column correction is bit 2 of status reg 2
            {
                // master_bit (0x04) serves here as the column-correction bit of status register 2,
                // and below as the common digital gain bit of status registers 3 and 4.
                if ((val & master_bit) == master_bit)
                { chkColCorrector.Checked = true; }
                else { chkColCorrector.Checked = false; }
            }
            if ((val_PCD & master_bit) == master_bit || (val_PCD_2 & master_bit) == master_bit)
            {
                chkEnCommonDigGain.Checked = true;
            }
            else
            {
                chkEnCommonDigGain.Checked = false;
            }

            // External trigger state from status reg 3
            if ((val_PCD & ext_trig_bit) == ext_trig_bit)
            {
                chkEnExternalTrig.Checked = true;
            }
            else
            {
                chkEnExternalTrig.Checked = false;
            }

            // Check the tap match reg
            if (Global.var.CameraType == "00EC" || Global.var.CameraType == "00EA" || Global.var.CameraType == "00E8")
            {
                chkEnAutoTapMatch.Enabled = false;
            }
            else
            {
                // Only an exact value of 1 in 40/07 counts as enabled; any other value shows the
                // box clear.
                val = Convert.ToInt64(SerialFunctions.strings.ReadCamera("40", "07", "0000", "Read Tap mach Status"), 16);
                if (val == 1)
                {
                    chkEnAutoTapMatch.Checked = true;
                }
                else
                {
                    chkEnAutoTapMatch.Checked = false;
                }
            }

            // Check the appropriate radio button for Master/Slave state
            if (Global.var.CameraType == "00EC" || Global.var.CameraType == "00E8")
            {
                // These types also lose the Histogram EQ controls, not just Master Slave.
                radioDisable.Enabled = false;
                radioMaster.Enabled = false;
                radioSlave.Enabled = false;
                chkHEQ.Enabled = false;
                cmdSetHEQ.Enabled = false;
            }
            else
            {
                // The tests run in order: 04/70 above zero means master; otherwise 04/71 above 2
                // means slave; otherwise disabled. A nonzero 04/70 therefore wins even when 04/71
                // is also set.
                tap_match_bit = (Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "70", "0000", "Read Master/Slave"), 16));
                if (tap_match_bit > 0)
                {
                    radioDisable.Checked = false;
                    radioMaster.Checked = true;
                    radioSlave.Checked = false;
                }
                else if (Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "71", "0000", "Read Master/Slave"), 16) > 2)
                {
                    radioDisable.Checked = false;
                    radioMaster.Checked = false;
                    radioSlave.Checked = true;
                }
                else
                {
                    radioDisable.Checked = true;
                    radioMaster.Checked = false;
                    radioSlave.Checked = false;
                }

                if (Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "60", "0000", "Read Histo EQ"), 16) > 0)
                {
                    chkHEQ.Checked = true;
                }
                else
                {
                    chkHEQ.Checked = false;
                }

                // The maximum gain isn't read back, so the box is left empty. cmdSetHEQ_Click
                // needs a decimal number typed into it.
                txtMaxEQGain.Text = null;
            }
        }
        //==========================
        // Miscellaneous Section
        //==========================

        //Misc - Pixel Correction Click event
        private void chkPixelCorrector_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (chkPixelCorrector.Checked)
                {
                    // Enabling first loads the defect list from EEPROM, then turns correction on;
                    // disabling sends only 0006.
                    SerialFunctions.strings.WriteCamera("04", "1c", "0002", "Load Defects from EEPROM");
                    SerialFunctions.strings.WriteCamera("04", "1c", "0005", "Enable Pixel Correction");
                }
                else
                {
                    SerialFunctions.strings.WriteCamera("04", "1c", "0006", "Disable Pixel Correction");
                }
            }
        }

        //Misc - Column Correction Click event
        private void chkColCorrector_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (chkColCorrector.Checked)
                {
                    // 0001 enables and 0003 disables, on the same 04/1c command the pixel
                    // corrector uses.
                    SerialFunctions.strings.WriteCamera("04", "1c", "0001", "Enable Column Correction");
                }
                else
                {
                    SerialFunctions.strings.WriteCamera("04", "1c", "0003", "Disable column Correction");
                }
            }
        }

        // Misc - External Trigger Set flag
        private void chkEnExternalTrig_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (chkEnExternalTrig.Checked)
                {
                    // 000a selects the external trigger and 0009 the CL trigger, on the shared
                    // 04/03 command. Load reads this state from bit 0x80 of status register 3.
                    SerialFunctions.strings.WriteCamera("04", "03", "000a", "Set External Trigger");
                }
                else
                {
                    SerialFunctions.strings.WriteCamera("04", "03", "0009", "Set CL Trigger");
                }
            }
        }

        //Misc - Auto TAp Match
        private void chkEnAutoTapMatch_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (chkEnAutoTapMatch.Checked)
                {
                    // Command 09/00 takes 1 or 0; the state shown at load comes from register
                    // 40/07.
                    SerialFunctions.strings.WriteCamera("09", "00", "0001", "Enable Auto Tap Match");
                }
                else
                {
                    SerialFunctions.strings.WriteCamera("09", "00", "0000", "Disable Auto Tap Match");
                }
            }
        }

        //Misc - Master Slave
        private void radioDisable_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radioDisable.Checked)
                {
                    // Disable
                    SerialFunctions.strings.WriteCamera("04", "70", "0000", "Master Slave Disable");
                    // Disable clears both the 04/70 and the 04/71 register.
                    SerialFunctions.strings.WriteCamera("04", "71", "0000", "Master Slave Disable");
                }

            }
        }

        private void radioMaster_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radioMaster.Checked)
                {
                    //Enable Master
                    SerialFunctions.strings.WriteCamera("04", "70", "0000", "Master Enable");
                    // Writes 0000 and then 0001 to 04/70, in that order; 04/71 isn't written here.
                    SerialFunctions.strings.WriteCamera("04", "70", "0001", "Master Enable");
                }
            }
        }

        private void radioSlave_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (radioSlave.Checked)
                {
                    // Enable Slave
                    SerialFunctions.strings.WriteCamera("04", "71", "0000", "Slave Enable");
                    // Same 0000-then-0001 sequence, on 04/71; 04/70 isn't written here.
                    SerialFunctions.strings.WriteCamera("04", "71", "0001", "Slave Enable");
                }
            }
        }

        private void cmdSetHEQ_Click(object sender, EventArgs e)
        {
            Int64 temp;
            string value;

            // Convert.ToInt64(string) parses decimal, unlike the register reads, and throws on an
            // empty or non-numeric box. Values above 0xFFFF are capped, so 70000 is sent as FFFF
            // and 300 as 12C.
            temp = Convert.ToInt64(txtMaxEQGain.Text);
            if (temp > 0xFFFF)
            {
                temp = 0xFFFF;
            }
            value = temp.ToString("X");
            value = SerialFunctions.strings.Make_4(value);
            SerialFunctions.strings.WriteCamera("04", "63", value, "Wr Hist EQ Max");
        }

        private void chkHEQ_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (chkHEQ.Checked)
                {
                    // 04/60 takes 1 to enable and 0 to disable; load treats any nonzero read as
                    // enabled.
                    SerialFunctions.strings.WriteCamera("04", "60", "0001", "Enable Histo EQ");
                }
                else
                {
                    SerialFunctions.strings.WriteCamera("04", "60", "0000", "Disable Histo EQ");
                }
            }
        }


        //==========================
        // Digital GainOffsetSection
        //==========================
        //'''Initializes values, limit and ticks of track bars for COM and DGO.'''
        private void initGainOffsetSection(object sender, EventArgs e)
        {
            // Reads the common and master digital gain and offset registers into their sliders and
            // text boxes, clamping out-of-range readings to the slider limits. Only the controls
            // change: no register is written, because assigning TrackBar.Value doesn't raise
            // Scroll.
            Int64 high;
            float ftemp;

            // Common digital gain
            high = Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "24", "0000", "Read Com Dig Gain"), 16);

            // The common gain slider holds half the register value, so its 2048..32767 range
            // stands for register values 4096..65534.
            trackComGain.SetRange(2048, 32767);

            //'''IF under range, set to minimum'''
            if (trackComGain.Minimum > (high / 2))
            {
                // Clamping works on the register value, so a reading of 0x0800 (half is 1024) is
                // raised to 4096.
                high = trackComGain.Minimum * 2;
            }

            //'''IF over range, set to maximum'''
            if (trackComGain.Maximum < (high / 2))
            {
                high = trackComGain.Maximum * 2;
            }

            trackComGain.TickFrequency = 4096;   // Tick interval
            trackComGain.LargeChange = 1024;     // Response to page up and page down keys
            trackComGain.Value = (int)high / 2;           // Set default

            // The text shows register / 65535 × 16. The value 4096 gives 65536/65535, which the
            // #.#### format shows as 1.
            ftemp = high;
            ftemp = ftemp / 65535 * 16;
            txtComGain.Text = ftemp.ToString("#.####");
            trackComGain.Refresh();

            // Common offset, bit 15 indicates sign
            high = Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "30", "0000", "Read Com Dig Offset"), 16);
            // Offsets are sign and magnitude: bit 15 is the sign and the low 15 bits the size,
            // held on the slider as ±4094.
            trackComOffset.SetRange(-4094, 4094);

            //'''IF under range, set to minimum'''
            if (high < trackComOffset.Minimum)
            {
                high = trackComOffset.Minimum;
            }
            //'''IF over range, set to maximum'''
            else if ((high & 0x7fff) > trackComOffset.Maximum)
            {
                // An oversized magnitude is cut to 4094 and the sign bit kept, so 0x8FFF becomes
                // 0x8FFE, which shows as -4094.
                high = (high & 0x8000) | trackComOffset.Maximum;
            }
            trackComOffset.TickFrequency = 512;     // Tick interval
            trackComOffset.LargeChange = 400;       // Response to page up and page down keys
            if ((high & 0x8000) == 0x8000)
            {
                // With the sign bit set, the magnitude goes to the slider as a negative value;
                // 0x8010 becomes -16.
                high = high & 0x7fff;
                trackComOffset.Value = (int)high * -1;
            }
            else
            {
                trackComOffset.Value = (int)high;
            }

            txtComOffset.Text = string.Format("{0:0}", trackComOffset.Value);
            trackComOffset.Refresh();

            // Master digital gain/offset enable
            if (Global.var.CameraType == "00E8")
            {
                // 00E8 has no master gain/offset enable or master gain controls; the master offset
                // is still read below.
                ChkEnMDGO.Enabled = false;
            }
            else
            {
                high = Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "38", "0000", "Read DGO Enable"), 16);
                if (high > 0)
                {
                    ChkEnMDGO.Checked = true;
                }
                else
                {
                    ChkEnMDGO.Checked = false;
                }
            }

            // Master digital gain
            if (Global.var.CameraType == "00E8")
            {
                trackMGain.Enabled = false;
                txtMGain.Enabled = false;
            }
            else
            {
                // Master gain goes into the slider unscaled, clamped to 4096..32767.
                high = Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "36", "0000", "Read Master Dig Gain"), 16);

                trackMGain.SetRange(4096, 32767);

                //'''IF under range, set to minimum'''
                if (trackMGain.Minimum > high)
                {
                    high = trackMGain.Minimum;
                }

                //'''IF over range, set to maximum'''
                else if (trackMGain.Maximum < high)
                {
                    high = trackMGain.Maximum;
                }

                trackMGain.TickFrequency = 4096;   // Tick interval
                trackMGain.LargeChange = 1024;     // Response to page up and page down keys
                trackMGain.Value = (int)high;          // Set default

                // The text here is register / 65535 with up to four decimals, so 4096 reads as
                // .0625.
                float temp = high;
                temp = temp / 65535;

                txtMGain.Text = temp.ToString("#.####");
                trackMGain.Refresh();
            }

            // Master offset, bit 15 indicates sign
            high = Convert.ToInt64(SerialFunctions.strings.ReadCamera("04", "37", "0000", "Read Master Dig Offset"), 16);
            // Same sign-magnitude handling as the common offset, for register 04/37.
            trackMOffset.SetRange(-4094, 4094);

            //'''IF under range, set to minimum'''
            if (high < trackMOffset.Minimum)
            {
                high = trackMOffset.Minimum;
            }
            //'''IF over range, set to maximum'''
            else if ((high & 0x7fff) > trackMOffset.Maximum)
            {
                high = (high & 0x8000) | trackMOffset.Maximum;
            }
            trackMOffset.TickFrequency = 512;     // Tick interval
            trackMOffset.LargeChange = 400;       // Response to page up and page down keys
            if ((high & 0x8000) == 0x8000)
            {
                high = high & 0x7fff;
                trackMOffset.Value = (int)high * -1;
            }
            else
            {
                trackMOffset.Value = (int)high;
            }

            txtMOffset.Text = string.Format("{0:0}", trackMOffset.Value);
            trackMOffset.Refresh();

        }

        private void chkEnCommonDigGain_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                // 04/04 with 0005 enables and 0006 disables. Load sets the box from bit 0x04 of
                // status register 3 or 4.
                if (chkEnCommonDigGain.Checked)
                {
                    SerialFunctions.strings.WriteCamera("04", "04", "0005", "Enable Common GO");
                }
                else
                {
                    SerialFunctions.strings.WriteCamera("04", "04", "0006", "Disable Common GO");
                }
            }
        }
        // For COM Offset and Gain band

        //'''the scroll event runs once any time the track bar is released or when the page down key is pressed via PC keypad.
        //'''  However when element position is changed via dragging or moving the mouse wheel the event runs several times

        private void trackComGain_Scroll(object sender, EventArgs e)
        {
            string val;

            Int64 high;
            high = trackComGain.Value;

            // The slider value is doubled back into the register, so 2048 is sent as 4096 (1000
            // hex). All four gain and offset sliders share Global.var.pending and all_hold. Once
            // pending is set, later Scroll events on any of them reset that slider to all_hold and
            // write nothing.
            if (Global.var.pending == false)
            {
                Global.var.pending = true;
                Global.var.all_hold = trackComGain.Value;

                high = high * 2;
                val = high.ToString("X");
                val = SerialFunctions.strings.Make_4(val);

                SerialFunctions.strings.WriteCamera("04", "24", val, " Com Dig Gain");

                float temp = high;
                temp = temp / 65535;
                temp = temp * 16;

                txtComGain.Text = temp.ToString("#.####");
            }
            else
            {
                trackComGain.Value = Global.var.all_hold;
            }
        }

        private void trackComOffset_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string val;

            if (Global.var.pending == false)
            {
                Global.var.pending = true;
                Global.var.all_hold = trackComOffset.Value;

                temp = trackComOffset.Value;

                // Negative positions are sent as their magnitude with bit 15 set: -16 becomes 16 |
                // 32768 = 0x8010. Positive values are sent as they are.
                if (trackComOffset.Value < 0)
                {
                    temp = temp * -1;
                    temp = temp | 32768;
                }

                val = temp.ToString("X");
                val = SerialFunctions.strings.Make_4(val);

                SerialFunctions.strings.WriteCamera("04", "30", val, " Com Dig Offset");

                txtComOffset.Text = string.Format("{0:0}", trackComOffset.Value);
            }
            else
            {
                trackComOffset.Value = Global.var.all_hold;
            }
        }

        private void ChkEnMDGO_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag))
            {
                if (ChkEnMDGO.Checked)
                {
                    // 04/38 takes 1 or 0; load treats any nonzero read as enabled.
                    SerialFunctions.strings.WriteCamera("04", "38", "0001", "Enable Master GO");
                }
                else
                {
                    SerialFunctions.strings.WriteCamera("04", "38", "0000", "Disable Master GO");
                }
            }
        }

        private void trackMGain_Scroll(object sender, EventArgs e)
        {
            string val;

            Int64 high;
            high = trackMGain.Value;

            if (Global.var.pending == false)
            {
                Global.var.pending = true;
                Global.var.all_hold = trackMGain.Value;

                // The master gain is written unscaled to 04/36, and the text shows value / 65535 ×
                // 16.
                val = high.ToString("X");
                val = SerialFunctions.strings.Make_4(val);
                SerialFunctions.strings.WriteCamera("04", "36", val, " Com Dig Gain");

                float temp = high;
                temp = temp / 65535;
                temp = temp * 16;

                txtMGain.Text = temp.ToString("#.####");
            }
            else
            {
                trackMGain.Value = Global.var.all_hold;
            }
        }

        private void trackMOffset_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string val;

            if (Global.var.pending == false)
            {
                Global.var.pending = true;
                Global.var.all_hold = trackMOffset.Value;

                temp = trackMOffset.Value;

                // Same sign-magnitude encoding as the common offset, written to 04/37.
                if (trackMOffset.Value < 0)
                {
                    temp = temp * -1;
                    temp = temp | 32768;
                }

                val = temp.ToString("X");
                val = SerialFunctions.strings.Make_4(val);

                SerialFunctions.strings.WriteCamera("04", "37", val, " Com Dig Offset");

                txtMOffset.Text = string.Format("{0:0}", trackMOffset.Value);
            }
            else
            {
                trackMOffset.Value = Global.var.all_hold;
            }
        }

        private void cmdRead_Click(object sender, EventArgs e)
        {
            //Click event for read
            if (Global.var.CameraType == "00EB")
            {
                // For 00EB all seven constants come through command 03/0d at addresses 0x8100 plus
                // an offset (0x70 to 0x7a, and 0x4f). CmdWrite_Click uses the same base and
                // offsets for its EEPROM writes. The boxes receive the hex text exactly as
                // returned.
                txtTGClampStart.Text = strings.ReadCamera("03", "0d", "8170", "Read Clamp Start");
                txtTGClampSize.Text = strings.ReadCamera("03", "0d", "8172", "Read Clamp Size");
                txtHBLKIndex.Text = strings.ReadCamera("03", "0d", "8174", "Read HBLK Index");
                txtHBLKLenDT.Text = strings.ReadCamera("03", "0d", "8176", "Read HBLK DT");
                txtHBLKLenST.Text = strings.ReadCamera("03", "0d", "8178", "Read HBLK ST");
                txtADCPipes.Text = strings.ReadCamera("03", "0d", "814f", "Read ADC Pipes");
                txtOSDRate.Text = strings.ReadCamera("03", "0d", "817a", "Read OSD Rate");
            }
            else if (Global.var.CameraType == "00EF")
            {
                // 00EF reads the clamp pair from registers 74/00 and 74/01 and the rest as for
                // 00EB. Other types leave every box untouched.
                txtTGClampStart.Text = strings.ReadCamera("74", "00", "0000", "Read Clamp Start");
                txtTGClampSize.Text = strings.ReadCamera("74", "01", "0000", "Read Clamp Size");
                txtHBLKIndex.Text = strings.ReadCamera("03", "0d", "8174", "Read HBLK Index");
                txtHBLKLenDT.Text = strings.ReadCamera("03", "0d", "8176", "Read HBLK DT");
                txtHBLKLenST.Text = strings.ReadCamera("03", "0d", "8178", "Read HBLK ST");
                txtADCPipes.Text = strings.ReadCamera("03", "0d", "814f", "Read ADC Pipes");
                txtOSDRate.Text = strings.ReadCamera("03", "0d", "817a", "Read OSD Rate");
            }
        }


        private void CmdWrite_Click(object sender, EventArgs e)
        {
            string val;

            //Click event for write
            if (Global.var.CameraType == "00EB")
            {
                // Box text is taken as hex and passed through Make_4 without any range check. Each
                // EEPROM offset pairs with a read address: 0x70 with 8170, 0x72 with 8172, and so
                // on up to 0x7a with 817a.
                val = strings.Make_4(txtTGClampStart.Text);
                strings.WriteCameraEEPROM(val, 0x8100, 0x70, "Write Clamp Start");
                val = strings.Make_4(txtTGClampSize.Text);
                strings.WriteCameraEEPROM(val, 0x8100, 0x72, "Write Clamp Size");
                val = strings.Make_4(txtHBLKIndex.Text);
                strings.WriteCameraEEPROM(val, 0x8100, 0x74, "Write HBLK Index");
                val = strings.Make_4(txtHBLKLenDT.Text);
                strings.WriteCameraEEPROM(val, 0x8100, 0x76, "Write HBLK DT");
                val = strings.Make_4(txtHBLKLenST.Text);
                strings.WriteCameraEEPROM(val, 0x8100, 0x78, "Write HBLK ST");
                val = strings.Make_4(txtADCPipes.Text);
                // ADC pipes uses the byte-wide EEPROM write at 0x4F, matching the 814f read.
                strings.WriteCameraEEPROM_BYTE(val, 0x8100, 0x4F, "Write ADC Pipes");
                val = strings.Make_4(txtOSDRate.Text);
                strings.WriteCameraEEPROM(val, 0x8100, 0x7a, "Write OSD Rate");
            }
            else if (Global.var.CameraType == "00EF")
            {
                val = strings.Make_4(txtTGClampStart.Text);
                // On 00EF the clamp values go to registers 74/00 and 74/01 rather than into the
                // EEPROM; the other five follow the 00EB path.
                strings.WriteCamera("74", "00", val, "Read Clamp Start");
                val = strings.Make_4(txtTGClampSize.Text);
                strings.WriteCamera("74", "01", val, "Read Clamp Size");
                val = strings.Make_4(txtHBLKIndex.Text);
                strings.WriteCameraEEPROM(val, 0x8100, 0x74, "Write HBLK Index");
                val = strings.Make_4(txtHBLKLenDT.Text);
                strings.WriteCameraEEPROM(val, 0x8100, 0x76, "Write HBLK DT");
                val = strings.Make_4(txtHBLKLenST.Text);
                strings.WriteCameraEEPROM(val, 0x8100, 0x78, "Write HBLK ST");
                val = strings.Make_4(txtADCPipes.Text);
                strings.WriteCameraEEPROM_BYTE(val, 0x8100, 0x4F, "Write ADC Pipes");
                val = strings.Make_4(txtOSDRate.Text);
                strings.WriteCameraEEPROM(val, 0x8100, 0x7a, "Write OSD Rate");
            }
        }

        // Screen setting only
        private void ReadAllUniversalTracks(object sender, EventArgs e)
        {

            string val;
            long temp;

            // Only 00EF, 00EB and 00EC have these counters; other types keep empty boxes and
            // default sliders. Each counter is read once and shown as hex text and decimal. Its
            // slider takes value - 32768, so -32768..32767 covers 0000..FFFF; 0x0100 (256) sits at
            // -32512.
            if ((Global.var.CameraType == "00EF" || Global.var.CameraType == "00EB") || Global.var.CameraType == "00EC")
            {
                val = SerialFunctions.strings.ReadCamera("FE", "80", "0000", "Read DT HCNT");
                txtDTHCountHex.Text = val;
                temp = Convert.ToInt64(val, 16);
                txtDTHCount.Text = string.Format("{0:0}", temp);

                trackDTHCount.SetRange(-32768, 32767);
                trackDTHCount.TickFrequency = 64;   // Tick interval
                trackDTHCount.LargeChange = 1;     // Response to page up and page down keys
                trackDTHCount.Value = (int)temp - 32768;       // Set default

                val = SerialFunctions.strings.ReadCamera("FE", "82", "0000", "Read ST HCNT");
                txtSTHCountHex.Text = val;
                temp = Convert.ToInt64(val, 16);
                txtSTHCount.Text = string.Format("{0:0}", temp);

                trackSTHCount.SetRange(-32768, 32767);
                trackSTHCount.TickFrequency = 64;   // Tick interval
                trackSTHCount.LargeChange = 1;     // Response to page up and page down keys
                trackSTHCount.Value = (int)temp - 32768;       // Set default

                val = SerialFunctions.strings.ReadCamera("FE", "84", "0000", "Read V CNT");
                txtVerCountHex.Text = val;
                temp = Convert.ToInt64(val, 16);
                txtVerCount.Text = string.Format("{0:0}", temp);

                trackVerCount.SetRange(-32768, 32767);
                trackVerCount.TickFrequency = 64;   // Tick interval
                trackVerCount.LargeChange = 1;     // Response to page up and page down keys
                trackVerCount.Value = (int)temp - 32768;       // Set default

                val = SerialFunctions.strings.ReadCamera("FE", "88", "0000", "Read HVCCD");
                txtHVCCDHex.Text = val;
                temp = Convert.ToInt64(val, 16);
                txtHVCCD.Text = string.Format("{0:0}", temp);

                trackHVCCD.SetRange(-32768, 32767);
                trackHVCCD.TickFrequency = 64;   // Tick interval
                trackHVCCD.LargeChange = 1;     // Response to page up and page down keys
                trackHVCCD.Value = (int)temp - 32768;       // Set default

                val = SerialFunctions.strings.ReadCamera("FE", "8A", "0000", "Read H Short");
                txtHShortHex.Text = val;
                temp = Convert.ToInt64(val, 16);
                txtHShort.Text = string.Format("{0:0}", temp);

                trackHShort.SetRange(-32768, 32767);
                trackHShort.TickFrequency = 64;   // Tick interval
                trackHShort.LargeChange = 1;     // Response to page up and page down keys
                trackHShort.Value = (int)temp - 32768;       // Set default

                if (Global.var.CameraType == "00EC")
                {
                    // 00EC has no flush counter: its slider and label are disabled and both boxes
                    // stay empty.
                    label17.Enabled = false;
                    trackHflush.Enabled = false;
                }
                else
                {
                    val = SerialFunctions.strings.ReadCamera("FE", "8C", "0000", "Read Flush");
                    txtHFlushHex.Text = val;
                    temp = Convert.ToInt64(val, 16);
                    txtHFlush.Text = string.Format("{0:0}", temp);

                    trackHflush.SetRange(-32768, 32767);
                    trackHflush.TickFrequency = 64;   // Tick interval
                    trackHflush.LargeChange = 1;     // Response to page up and page down keys
                    trackHflush.Value = (int)temp - 32768;       // Set default
                }

                val = SerialFunctions.strings.ReadCamera("FE", "18", "0000", "Read Xfer Pluse Start");
                txtTPStartHex.Text = val;
                temp = Convert.ToInt64(val, 16);
                txtTPStart.Text = string.Format("{0:0}", temp);

                trackTPStart.SetRange(-32768, 32767);
                trackTPStart.TickFrequency = 64;   // Tick interval
                trackTPStart.LargeChange = 1;     // Response to page up and page down keys
                trackTPStart.Value = (int)temp - 32768;       // Set default

                val = SerialFunctions.strings.ReadCamera("FD", "8F", "0000", "Read Xfer Pluse Len");
                txtTPLenHex.Text = val;
                temp = Convert.ToInt64(val, 16);
                txtTPLen.Text = string.Format("{0:0}", temp);

                // TP length sits unshifted on a 0..32767 slider, unlike the other counters, and
                // its Scroll handler writes it without the 32768 offset.
                trackTPLen.SetRange(0, 32767);
                trackTPLen.TickFrequency = 64;   // Tick interval
                trackTPLen.LargeChange = 1;     // Response to page up and page down keys
                trackTPLen.Value = (int)temp;       // Set default

                val = SerialFunctions.strings.ReadCamera("FE", "46", "0000", "Read HBLK Start");
                txtHBLKStartHex.Text = val;
                temp = Convert.ToInt64(val, 16);
                txtHBLKStart.Text = string.Format("{0:0}", temp);

                trackHBLKStart.SetRange(-32768, 32767);
                trackHBLKStart.TickFrequency = 64;   // Tick interval
                trackHBLKStart.LargeChange = 1;     // Response to page up and page down keys
                trackHBLKStart.Value = (int)temp - 32768;       // Set default
            }
        }

        private void cmdSoftTrig_Click(object sender, EventArgs e)
        {
            Int64 temp;
            string val;

            // In Trig Manual Exposure mode, the trigger slider value (position + 32768) divided by
            // 100 and truncated is sent to 02/05. Position 0 gives 32768 / 100 = 327, which is
            // 0x147. In every other mode, 100 / 100 = 1 is sent.
            if (radReadout_TME.Checked)
            {
                temp = trackTrig.Value + 32768;
            }
            else
            {
                temp = 100;
            }

            temp = temp / 100;
            val = temp.ToString("X");
            val = SerialFunctions.strings.Make_4(val);
            SerialFunctions.strings.WriteCamera("02", "05", val, "Cmd Soft Trig");
        }

        private void CmdRefershAll_Click(object sender, EventArgs e)
        {
            // Runs the whole Load sequence again, including every camera read and the
            // Form_Load_flag guard.
            frmReadout_Load(sender, e);
        }

        private void trackDTHCount_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string str;

            // Counter sliders write on every Scroll event with no pending check, adding the 32768
            // back, so position -32512 writes 0100. Both boxes show what was sent; nothing is read
            // back.
            temp = trackDTHCount.Value + 32768;
            str = temp.ToString("X");
            str = SerialFunctions.strings.Make_4(str);
            SerialFunctions.strings.WriteCamera("FE", "80", str, "Write DT HCNT");

            txtDTHCountHex.Text = str;
            txtDTHCount.Text = string.Format("{0:0}", temp);
        }

        private void trackSTHCount_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string str;

            temp = trackSTHCount.Value + 32768;
            str = temp.ToString("X");
            str = SerialFunctions.strings.Make_4(str);
            SerialFunctions.strings.WriteCamera("FE", "82", str, "Write ST HCNT");

            txtSTHCountHex.Text = str;
            txtSTHCount.Text = string.Format("{0:0}", temp);
        }

        private void trackVerCount_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string str;

            temp = trackVerCount.Value + 32768;
            str = temp.ToString("X");
            str = SerialFunctions.strings.Make_4(str);
            SerialFunctions.strings.WriteCamera("FE", "84", str, "Write V CNT");

            txtVerCountHex.Text = str;
            txtVerCount.Text = string.Format("{0:0}", temp);
        }

        private void trackHVCCD_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string str;

            temp = trackHVCCD.Value + 32768;
            str = temp.ToString("X");
            str = SerialFunctions.strings.Make_4(str);
            SerialFunctions.strings.WriteCamera("FE", "88", str, "Write HVCCD");

            txtHVCCDHex.Text = str;
            txtHVCCD.Text = string.Format("{0:0}", temp);
        }

        private void trackHShort_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string str;

            temp = trackHShort.Value + 32768;
            str = temp.ToString("X");
            str = SerialFunctions.strings.Make_4(str);
            SerialFunctions.strings.WriteCamera("FE", "8A", str, "Write H Short");

            txtHShortHex.Text = str;
            txtHShort.Text = string.Format("{0:0}", temp);
        }

        private void trackHflush_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string str;

            temp = trackHflush.Value + 32768;
            str = temp.ToString("X");
            str = SerialFunctions.strings.Make_4(str);
            SerialFunctions.strings.WriteCamera("FE", "8C", str, "Write Flush");

            txtHFlushHex.Text = str;
            txtHFlush.Text = string.Format("{0:0}", temp);
        }

        private void trackTPStart_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string str;

            temp = trackTPStart.Value + 32768;
            str = temp.ToString("X");
            str = SerialFunctions.strings.Make_4(str);
            SerialFunctions.strings.WriteCamera("FE", "18", str, "Write Xfer Pluse Start");

            txtTPStartHex.Text = str;
            txtTPStart.Text = string.Format("{0:0}", temp);
        }

        private void trackTPLen_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string str;

            // TP length goes to FD/8f unshifted, so the slider value is the register value.
            temp = trackTPLen.Value;
            str = temp.ToString("X");
            str = SerialFunctions.strings.Make_4(str);
            SerialFunctions.strings.WriteCamera("FD", "8f", str, "Write Xfer Pluse Start");

            txtTPLenHex.Text = str;
            txtTPLen.Text = string.Format("{0:0}", temp);
        }

        private void trackHBLKStart_Scroll(object sender, EventArgs e)
        {
            Int64 temp;
            string str;

            temp = trackHBLKStart.Value + 32768;
            str = temp.ToString("X");
            str = SerialFunctions.strings.Make_4(str);
            SerialFunctions.strings.WriteCamera("FE", "46", str, "Write HBLK Start");

            txtHBLKStartHex.Text = str;
            txtHBLKStart.Text = string.Format("{0:0}", temp);
        }

        private void radioExp_Manual_CheckedChanged(object sender, EventArgs e)
        {
            // AE mode goes to 04/1d, 0000 for manual and 0001 for auto. The state shown at load
            // comes from bit 0 of mode register 1.
            if ((!Form_Load_flag) && radioExp_Manual.Checked)
            {
                SerialFunctions.strings.WriteCamera("04", "1d", "0000", "Set AE Manual");
            }
        }

        private void radioExp_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if ((!Form_Load_flag) && radioExp_Auto.Checked)
            {
                SerialFunctions.strings.WriteCamera("04", "1d", "0001", "Set AE Auto");
            }
        }

        private void radTrig_us_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radTrig_ms_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cmdUnity_Click(object sender, EventArgs e)
        {
            // Setting Value from code doesn't raise Scroll, so each handler is called directly to
            // send the gain 4096 and offset 0 chosen here. Each handler still obeys
            // Global.var.pending.
            trackMGain.Value = 4096;
            trackMGain_Scroll(sender, e);

            trackMOffset.Value = 0;
            trackMOffset_Scroll(sender, e);
        }

        private void cmdUnityCommon_Click(object sender, EventArgs e)
        {
            // Slider value 2048 becomes register 4096 once the handler doubles it; offset 0 is
            // sent as 0000. Both writes depend on Global.var.pending, as in the scroll handlers.
            trackComGain.Value = 2048;
            trackComGain_Scroll(sender, e);

            trackComOffset.Value = 0;
            trackComOffset_Scroll(sender, e);
        }

        private void CmdInit_Click(object sender, EventArgs e)
        {
        }

        private void cmdStartLoop_Click(object sender, EventArgs e)
        {
            // The loop runs on the UI thread. Application.DoEvents lets the Stop Loop click be
            // handled; that click clears loop_flag, and the loop ends after the current pass. Each
            // pass repeats every camera read that Load makes.
            loop_flag = true;
            do
            {
                frmReadout_Load(sender, e);
                Application.DoEvents();
            } while (loop_flag == true);
        }

        private void cmdStopLoop_Click(object sender, EventArgs e)
        {
            // Takes effect only at the end of the refresh pass that cmdStartLoop_Click is running.
            loop_flag = false;
        }

        private void cmdScottsBaseReset_Click(object sender, EventArgs e)
        {
            // sets some of the base register values for serdes and initializes global readout
            SerialFunctions.strings.WriteCamera("04", "0d", "000", "base reset");

            // Sends a fixed list of register settings in order. Some match values the handlers
            // above send: 04/1d 0000 is manual exposure, 04/04 0006 disables common gain and
            // offset, and 04/1c 0006 disables pixel correction. The form's controls aren't re-read
            // afterwards, so they show the earlier state until Refresh All runs.
            SerialFunctions.strings.WriteCamera("04", "03", "0001", "base reset");
            SerialFunctions.strings.WriteCamera("04", "1d", "0000", "base reset");
            SerialFunctions.strings.WriteCamera("04", "11", "0000", "base reset");
            SerialFunctions.strings.WriteCamera("04", "04", "0006", "base reset");
            SerialFunctions.strings.WriteCamera("04", "00", "0003", "base reset");
            SerialFunctions.strings.WriteCamera("04", "15", "0000", "base reset");

            SerialFunctions.strings.WriteCamera("02", "0b", "0000", "base reset");
            SerialFunctions.strings.WriteCamera("04", "1c", "0006", "base reset");


            SerialFunctions.strings.WriteCamera("fb", "01", "0080", "Pos strobe");     //4-bit Positive strobe output
            SerialFunctions.strings.WriteCamera("fC", "2f", "0080", "cc1 trig");
            SerialFunctions.strings.WriteCamera("fb", "5b", "0080", "Trig Active high"); //Trig Active high
        }
    }
}

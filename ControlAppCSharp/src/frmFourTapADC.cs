/*
 * Shows and edits the front-end settings of four channels, A to D, of a camera reached over a
 * serial link. Each register is paired with a trackbar and text box, or with a check box for
 * polarity flags. On form load the Load_* readers fetch each register as a hex string, cap it to
 * its control's range and show it in decimal. A and B are addressed with first argument "00" and C
 * and D with "01", and B and D sit at their partner's register number plus 0x20. The Set* writers
 * send a slider position back as hex, gated by the shared Global.var pending flag and all_hold
 * value. The Less/More buttons step all four channels' sliders by one and pass each through its
 * writer.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using SerialFunctions;

namespace ControlAppCSharp
{
    public partial class frmFourTapADC : Form
    {

        /// <summary>
        /// Reads the A channel's gain, offset, sample, clamp and DOUT phase, at the same registers as
        /// C but with first argument "00".
        /// </summary>
        private void Load_AFEA_Ctrl (Object sender, EventArgs e)
        {
            String responseString;
            // value is a long because replies are parsed with long.Parse; it is narrowed to int
            // only after it has been capped for the slider.
            long value;

            //A analog board and clocks
            responseString = SerialFunctions.strings.ReadCamera("00", "01", "0000", "Read A Gain");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            // The cap keeps the reading inside the slider's 0..1023 range; a reply of "0400"
            // (1024) is shown as 1023. Only the upper end is checked.
            if (value > 1023)
            {
                value = 1023;
            }
            // The text box shows the decimal value, not the hex text the camera returned.
            txtAGain.Text = String.Format("{0}", value);
            // The range is set before Value is assigned because a TrackBar throws
            // ArgumentOutOfRangeException when Value falls outside its current Minimum..Maximum.
            // Widening first keeps the capped reading legal whatever range the designer left.
            sldAGain.SetRange(0, 1023);
            // One tick every 16 steps gives about 64 tick marks across 0..1023.
            sldAGain.TickFrequency = 16;
            // LargeChange of 1 makes Page Up/Down and clicks on the track move the slider a single
            // step rather than a jump.
            sldAGain.LargeChange = 1;
            // Value is assigned only after the cap, so the int cast receives at most 1023.
            sldAGain.Value = (int)value;
            // Refresh repaints the slider straight away instead of waiting for the next paint
            // message.
            sldAGain.Refresh();

            // Offset at register 0x02 has an eight-bit range, so a reply above 255 is shown as
            // 255; "00C8" shows as 200.
            responseString = SerialFunctions.strings.ReadCamera("00", "02", "0000", "Read A Offset");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 255)
            {
                value = 255;
            }
            txtAOffset.Text = String.Format("{0}", value);
            sldAOffset.SetRange(0, 255);
            // One tick every 4 steps gives about 64 marks across 0..255, matching the gain
            // slider's density.
            sldAOffset.TickFrequency = 4;
            sldAOffset.LargeChange = 1;
            sldAOffset.Value = (int)value;
            sldAOffset.Refresh();

            // Sample at 0x11, clamp at 0x12 and DOUT phase at 0x15 share a 0..63 range with a tick
            // on every step; a reply of "0040" (64) is shown as 63.
            responseString = SerialFunctions.strings.ReadCamera("00", "11", "0000", "Read A Sample");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtASample.Text = String.Format("{0}", value);
            sldASample.SetRange(0, 63);
            sldASample.TickFrequency = 1;
            sldASample.LargeChange = 1;
            sldASample.Value = (int)value;
            sldASample.Refresh();

            // Same 0..63 handling as the sample register; "001F" puts the slider at 31.
            responseString = SerialFunctions.strings.ReadCamera("00", "12", "0000", "Read A clamp");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtAClamp.Text = String.Format("{0}", value);
            sldAClamp.SetRange(0, 63);
            sldAClamp.TickFrequency = 1;
            sldAClamp.LargeChange = 1;
            sldAClamp.Value = (int)value;
            sldAClamp.Refresh();

            // DOUT phase, register 0x15, fills sldADO and txtADO with the same
            // cap-then-range-then-value order.
            responseString = SerialFunctions.strings.ReadCamera("00", "15", "0000", "Read A DOUT Phase");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtADO.Text = String.Format("{0}", value);
            sldADO.SetRange(0, 63);
            sldADO.TickFrequency = 1;
            sldADO.LargeChange = 1;
            sldADO.Value = (int)value;
            sldADO.Refresh();
        }

        /// <summary>
        /// Reads the A channel's H1 and H2 clock polarities and edges, the clocks its write handlers
        /// set, at the C addresses with first argument "00".
        /// </summary>
        private void Load_AFEA_CLOCKS (Object sender, EventArgs e)
        {
            // Each clock group read here is a polarity flag followed by a positive-edge and a
            // negative-edge position.
            String responseString;
            long value;

            //A analog board and clocks
            responseString = SerialFunctions.strings.ReadCamera("00", "08", "0000", "Read A H1 polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            // Polarity is treated as a flag: zero clears the check box and any other reply, e.g. 1
            // or "FFFF", sets it. No cap is needed because only zero versus nonzero matters.
            if (value == 0)
            {
                chkAH1Pol.Checked = false;
            }
            else
            {
                chkAH1Pol.Checked = true;
            }

            // Edge positions use the 0..63 range with one tick per step; a reply of "0050" (80) is
            // shown as 63.
            responseString = SerialFunctions.strings.ReadCamera("00", "09", "0000", "Read A H1 Pos edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtAH1PE.Text = String.Format("{0}", value);
            sldAH1PE.SetRange(0, 63);
            sldAH1PE.TickFrequency = 1;
            sldAH1PE.LargeChange = 1;
            sldAH1PE.Value = (int)value;
            sldAH1PE.Refresh();

            // The negative edge at 0x0a directly follows the positive edge at 0x09, the same
            // layout the H2 pair uses at 0x19/0x1a.
            responseString = SerialFunctions.strings.ReadCamera("00", "0a", "0000", "Read A H1 Neg edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtAH1NE.Text = String.Format("{0}", value);
            sldAH1NE.SetRange(0, 63);
            sldAH1NE.TickFrequency = 1;
            sldAH1NE.LargeChange = 1;
            sldAH1NE.Value = (int)value;
            sldAH1NE.Refresh();

            // H2's registers sit 0x10 above H1's: polarity 0x18, positive edge 0x19, negative edge
            // 0x1a.
            responseString = SerialFunctions.strings.ReadCamera("00", "18", "0000", "Read A H2 polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkAH2Pol.Checked = false;
            }
            else
            {
                chkAH2Pol.Checked = true;
            }

            // Same 0..63 edge handling; "000A" places the slider at 10.
            responseString = SerialFunctions.strings.ReadCamera("00", "19", "0000", "Read A H2 Pos edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtAH2PE.Text = String.Format("{0}", value);
            sldAH2PE.SetRange(0, 63);
            sldAH2PE.TickFrequency = 1;
            sldAH2PE.LargeChange = 1;
            sldAH2PE.Value = (int)value;
            sldAH2PE.Refresh();

            // Last read in this method; any reply above 63 lands the slider at its maximum.
            responseString = SerialFunctions.strings.ReadCamera("00", "1a", "0000", "Read A H2 Neg edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtAH2NE.Text = String.Format("{0}", value);
            sldAH2NE.SetRange(0, 63);
            sldAH2NE.TickFrequency = 1;
            sldAH2NE.LargeChange = 1;
            sldAH2NE.Value = (int)value;
            sldAH2NE.Refresh();
        }

        /// <summary>
        /// Reads the B channel's control registers, the A addresses plus 0x20.
        /// </summary>
        private void Load_AFEB_Ctrl (Object sender, EventArgs e)
        {
            // Ranges match channel A's reader: gain 0..1023, offset 0..255, sample, clamp and DOUT
            // phase 0..63.
            String responseString;
            long value;

            //B analog board and clocks
            responseString = SerialFunctions.strings.ReadCamera("00", "21", "0000", "Read B Gain");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 1023)
            {
                value = 1023;
            }
            txtBGain.Text = String.Format("{0}", value);
            sldBGain.SetRange(0, 1023);
            sldBGain.TickFrequency = 16;
            sldBGain.LargeChange = 1;
            sldBGain.Value = (int)value;
            sldBGain.Refresh();

            // Offset at 0x22, capped at 255 with ticks every 4 steps.
            responseString = SerialFunctions.strings.ReadCamera("00", "22", "0000", "Read B Offset");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 255)
            {
                value = 255;
            }
            txtBOffset.Text = String.Format("{0}", value);
            sldBOffset.SetRange(0, 255);
            sldBOffset.TickFrequency = 4;
            sldBOffset.LargeChange = 1;
            sldBOffset.Value = (int)value;
            sldBOffset.Refresh();

            // Sample at 0x31; "0020" shows as 32.
            responseString = SerialFunctions.strings.ReadCamera("00", "31", "0000", "Read B Sample");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBSample.Text = String.Format("{0}", value);
            sldBSample.SetRange(0, 63);
            sldBSample.TickFrequency = 1;
            sldBSample.LargeChange = 1;
            sldBSample.Value = (int)value;
            sldBSample.Refresh();

            // Clamp at 0x32, 0..63.
            responseString = SerialFunctions.strings.ReadCamera("00", "32", "0000", "Read B clamp");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBClamp.Text = String.Format("{0}", value);
            sldBClamp.SetRange(0, 63);
            sldBClamp.TickFrequency = 1;
            sldBClamp.LargeChange = 1;
            sldBClamp.Value = (int)value;
            sldBClamp.Refresh();

            // DOUT phase at 0x35, 0..63, feeding sldBDO and txtBDO.
            responseString = SerialFunctions.strings.ReadCamera("00", "35", "0000", "Read B DOUT Phase");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBDO.Text = String.Format("{0}", value);
            sldBDO.SetRange(0, 63);
            sldBDO.TickFrequency = 1;
            sldBDO.LargeChange = 1;
            sldBDO.Value = (int)value;
            sldBDO.Refresh();
        }

        /// <summary>
        /// Reads the B channel's RG, H1, H2 and HL clock polarities and edges, the A/C addresses
        /// plus 0x20.
        /// </summary>
        private void Load_AFEB_CLOCKS (Object sender, EventArgs e)
        {
            // Reads four clock groups, RG, H1, H2 and HL, each a polarity flag and two 0..63
            // edges. RG is read first at 0x2d to 0x2f, ahead of H1's lower addresses at 0x28.
            String responseString;
            long value;

            //B analog board and clocks
            responseString = SerialFunctions.strings.ReadCamera("00", "2d", "0000", "Read B RG polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            // Zero unchecks, any nonzero reply checks.
            if (value == 0)
            {
                chkBRGPol.Checked = false;
            }
            else
            {
                chkBRGPol.Checked = true;
            }

            // RG positive edge at 0x2e; "003F" sets the slider to its maximum of 63.
            responseString = SerialFunctions.strings.ReadCamera("00", "2e", "0000", "Read B RG Pos edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBRGPE.Text = String.Format("{0}", value);
            sldBRGPE.SetRange(0, 63);
            sldBRGPE.TickFrequency = 1;
            sldBRGPE.LargeChange = 1;
            sldBRGPE.Value = (int)value;
            sldBRGPE.Refresh();

            // RG negative edge at 0x2f, same cap at 63.
            responseString = SerialFunctions.strings.ReadCamera("00", "2f", "0000", "Read B RG Neg edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBRGNE.Text = String.Format("{0}", value);
            sldBRGNE.SetRange(0, 63);
            sldBRGNE.TickFrequency = 1;
            sldBRGNE.LargeChange = 1;
            sldBRGNE.Value = (int)value;
            sldBRGNE.Refresh();

            // H1 polarity at 0x28, A's 0x08 plus 0x20.
            responseString = SerialFunctions.strings.ReadCamera("00", "28", "0000", "Read B H1 polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkBH1Pol.Checked = false;
            }
            else
            {
                chkBH1Pol.Checked = true;
            }

            // H1 positive edge at 0x29; a reply of "0005" shows as 5.
            responseString = SerialFunctions.strings.ReadCamera("00", "29", "0000", "Read B H1 Pos edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBH1PE.Text = String.Format("{0}", value);
            sldBH1PE.SetRange(0, 63);
            sldBH1PE.TickFrequency = 1;
            sldBH1PE.LargeChange = 1;
            sldBH1PE.Value = (int)value;
            sldBH1PE.Refresh();

            // H1 negative edge at 0x2a.
            responseString = SerialFunctions.strings.ReadCamera("00", "2a", "0000", "Read B H1 Neg edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBH1NE.Text = String.Format("{0}", value);
            sldBH1NE.SetRange(0, 63);
            sldBH1NE.TickFrequency = 1;
            sldBH1NE.LargeChange = 1;
            sldBH1NE.Value = (int)value;
            sldBH1NE.Refresh();

            // H2 polarity at 0x38, zero versus nonzero.
            responseString = SerialFunctions.strings.ReadCamera("00", "38", "0000", "Read B H2 polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkBH2Pol.Checked = false;
            }
            else
            {
                chkBH2Pol.Checked = true;
            }

            // H2 positive edge at 0x39, capped at 63.
            responseString = SerialFunctions.strings.ReadCamera("00", "39", "0000", "Read B H2 Pos edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBH2PE.Text = String.Format("{0}", value);
            sldBH2PE.SetRange(0, 63);
            sldBH2PE.TickFrequency = 1;
            sldBH2PE.LargeChange = 1;
            sldBH2PE.Value = (int)value;
            sldBH2PE.Refresh();

            // H2 negative edge at 0x3a.
            responseString = SerialFunctions.strings.ReadCamera("00", "3a", "0000", "Read B H2 Neg edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBH2NE.Text = String.Format("{0}", value);
            sldBH2NE.SetRange(0, 63);
            sldBH2NE.TickFrequency = 1;
            sldBH2NE.LargeChange = 1;
            sldBH2NE.Value = (int)value;
            sldBH2NE.Refresh();

            // HL group at 0x3b to 0x3d, read last.
            responseString = SerialFunctions.strings.ReadCamera("00", "3b", "0000", "Read B HL polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkBHLPol.Checked = false;
            }
            else
            {
                chkBHLPol.Checked = true;
            }

            // HL positive edge; a reply of "0100" (256) is shown as 63.
            responseString = SerialFunctions.strings.ReadCamera("00", "3c", "0000", "Read B HL Pos edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBHLPE.Text = String.Format("{0}", value);
            sldBHLPE.SetRange(0, 63);
            sldBHLPE.TickFrequency = 1;
            sldBHLPE.LargeChange = 1;
            sldBHLPE.Value = (int)value;
            sldBHLPE.Refresh();

            // HL negative edge, the final register this method reads.
            responseString = SerialFunctions.strings.ReadCamera("00", "3d", "0000", "Read B HL Neg edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtBHLNE.Text = String.Format("{0}", value);
            sldBHLNE.SetRange(0, 63);
            sldBHLNE.TickFrequency = 1;
            sldBHLNE.LargeChange = 1;
            sldBHLNE.Value = (int)value;
            sldBHLNE.Refresh();
        }

        private void Load_AFEC_Ctrl (Object sender, EventArgs e)
        {
            String responseString;
            long value;

            //C analog board and clocks
            responseString = SerialFunctions.strings.ReadCamera("01", "01", "0000", "Read C Gain");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 1023)
            {
                value = 1023;
            }
            txtCGain.Text = String.Format("{0}", value);
            sldCGain.SetRange(0, 1023);
            sldCGain.TickFrequency = 16;
            sldCGain.LargeChange = 1;
            sldCGain.Value = (int)value;
            sldCGain.Refresh();

            // Offset at 0x02, 0..255.
            responseString = SerialFunctions.strings.ReadCamera("01", "02", "0000", "Read C Offset");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 255)
            {
                value = 255;
            }
            txtCOffset.Text = String.Format("{0}", value);
            sldCOffset.SetRange(0, 255);
            sldCOffset.TickFrequency = 4;
            sldCOffset.LargeChange = 1;
            sldCOffset.Value = (int)value;
            sldCOffset.Refresh();

            // Sample at 0x11, 0..63.
            responseString = SerialFunctions.strings.ReadCamera("01", "11", "0000", "Read C Sample");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCSample.Text = String.Format("{0}", value);
            sldCSample.SetRange(0, 63);
            sldCSample.TickFrequency = 1;
            sldCSample.LargeChange = 1;
            sldCSample.Value = (int)value;
            sldCSample.Refresh();

            // Clamp at 0x12, 0..63; "0000" puts the slider at its minimum.
            responseString = SerialFunctions.strings.ReadCamera("01", "12", "0000", "Read C clamp");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCClamp.Text = String.Format("{0}", value);
            sldCClamp.SetRange(0, 63);
            sldCClamp.TickFrequency = 1;
            sldCClamp.LargeChange = 1;
            sldCClamp.Value = (int)value;
            sldCClamp.Refresh();

            // DOUT phase at 0x15, shown in txtCDO.
            responseString = SerialFunctions.strings.ReadCamera("01", "15", "0000", "Read C DOUT Phase");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCDO.Text = String.Format("{0}", value);
            sldCDO.SetRange(0, 63);
            sldCDO.TickFrequency = 1;
            sldCDO.LargeChange = 1;
            sldCDO.Value = (int)value;
            sldCDO.Refresh();
        }

        /// <summary>
        /// Reads C's RG, H1, H2 and HL clock groups, each a polarity flag and two 0..63 edge
        /// positions. They sit at 0x0d-0x0f, 0x08-0x0a, 0x18-0x1a and 0x1b-0x1d under first
        /// argument "01".
        /// </summary>
        private void Load_AFEC_CLOCKS (Object sender, EventArgs e)
        {
            String responseString;
            long value;

            //C analog board and clocks
            responseString = SerialFunctions.strings.ReadCamera("01", "0d", "0000", "Read C RG polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkCRGPol.Checked = false;
            }
            else
            {
                chkCRGPol.Checked = true;
            }

            // RG positive edge at 0x0e.
            responseString = SerialFunctions.strings.ReadCamera("01", "0e", "0000", "Read C RG pos edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCRGPE.Text = String.Format("{0}", value);
            sldCRGPE.SetRange(0, 63);
            sldCRGPE.TickFrequency = 1;
            sldCRGPE.LargeChange = 1;
            sldCRGPE.Value = (int)value;
            sldCRGPE.Refresh();

            // RG negative edge at 0x0f.
            responseString = SerialFunctions.strings.ReadCamera("01", "0f", "0000", "Read C RG Neg edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCRGNE.Text = String.Format("{0}", value);
            sldCRGNE.SetRange(0, 63);
            sldCRGNE.TickFrequency = 1;
            sldCRGNE.LargeChange = 1;
            sldCRGNE.Value = (int)value;
            sldCRGNE.Refresh();

            // H1 polarity at 0x08, the same number A uses, separated by the first argument.
            responseString = SerialFunctions.strings.ReadCamera("01", "08", "0000", "Read C H1 polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkCH1Pol.Checked = false;
            }
            else
            {
                chkCH1Pol.Checked = true;
            }

            // H1 positive edge at 0x09; "0021" shows as 33.
            responseString = SerialFunctions.strings.ReadCamera("01", "09", "0000", "Read C H1 Pos edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCH1PE.Text = String.Format("{0}", value);
            sldCH1PE.SetRange(0, 63);
            sldCH1PE.TickFrequency = 1;
            sldCH1PE.LargeChange = 1;
            sldCH1PE.Value = (int)value;
            sldCH1PE.Refresh();

            // H1 negative edge at 0x0a.
            responseString = SerialFunctions.strings.ReadCamera("01", "0a", "0000", "Read C H1 Neg edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCH1NE.Text = String.Format("{0}", value);
            sldCH1NE.SetRange(0, 63);
            sldCH1NE.TickFrequency = 1;
            sldCH1NE.LargeChange = 1;
            sldCH1NE.Value = (int)value;
            sldCH1NE.Refresh();

            // H2 polarity at 0x18.
            responseString = SerialFunctions.strings.ReadCamera("01", "18", "0000", "Read C H2 polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkCH2Pol.Checked = false;
            }
            else
            {
                chkCH2Pol.Checked = true;
            }

            // H2 positive edge at 0x19, capped at 63.
            responseString = SerialFunctions.strings.ReadCamera("01", "19", "0000", "Read C H2 Pos Edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCH2PE.Text = String.Format("{0}", value);
            sldCH2PE.SetRange(0, 63);
            sldCH2PE.TickFrequency = 1;
            sldCH2PE.LargeChange = 1;
            sldCH2PE.Value = (int)value;
            sldCH2PE.Refresh();

            // H2 negative edge at 0x1a.
            responseString = SerialFunctions.strings.ReadCamera("01", "1a", "0000", "Read C H2 Neg Edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCH2NE.Text = String.Format("{0}", value);
            sldCH2NE.SetRange(0, 63);
            sldCH2NE.TickFrequency = 1;
            sldCH2NE.LargeChange = 1;
            sldCH2NE.Value = (int)value;
            sldCH2NE.Refresh();

            // HL polarity at 0x1b, right after H2's negative edge.
            responseString = SerialFunctions.strings.ReadCamera("01", "1b", "0000", "Read C HL polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkCHLPol.Checked = false;
            }
            else
            {
                chkCHLPol.Checked = true;
            }

            // HL positive edge at 0x1c.
            responseString = SerialFunctions.strings.ReadCamera("01", "1c", "0000", "Read C HL Pos Edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCHLPE.Text = String.Format("{0}", value);
            sldCHLPE.SetRange(0, 63);
            sldCHLPE.TickFrequency = 1;
            sldCHLPE.LargeChange = 1;
            sldCHLPE.Value = (int)value;
            sldCHLPE.Refresh();

            // HL negative edge at 0x1d, the last read here.
            responseString = SerialFunctions.strings.ReadCamera("01", "1d", "0000", "Read C HL Neg Edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtCHLNE.Text = String.Format("{0}", value);
            sldCHLNE.SetRange(0, 63);
            sldCHLNE.TickFrequency = 1;
            sldCHLNE.LargeChange = 1;
            sldCHLNE.Value = (int)value;
            sldCHLNE.Refresh();
        }

        /// <summary>
        /// Reads D's control registers: C's numbers plus 0x20 under "01", so gain 0x21, offset
        /// 0x22, sample 0x31, clamp 0x32 and DOUT phase 0x35, with the same ranges as the other
        /// channels.
        /// </summary>
        private void Load_AFED_Ctrl (Object sender, EventArgs e)
        {
            String responseString;
            long value;

            //D analog board and clocks
            responseString = SerialFunctions.strings.ReadCamera("01", "21", "0000", "Read D Gain");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 1023)
            {
                value = 1023;
            }
            txtDGain.Text = String.Format("{0}", value);
            sldDGain.SetRange(0, 1023);
            sldDGain.TickFrequency = 16;
            sldDGain.LargeChange = 1;
            sldDGain.Value = (int)value;
            sldDGain.Refresh();

            // Offset at 0x22; a reply of "0100" (256) shows as 255.
            responseString = SerialFunctions.strings.ReadCamera("01", "22", "0000", "Read D Offset");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 255)
            {
                value = 255;
            }
            txtDOffset.Text = String.Format("{0}", value);
            sldDOffset.SetRange(0, 255);
            sldDOffset.TickFrequency = 4;
            sldDOffset.LargeChange = 1;
            sldDOffset.Value = (int)value;
            sldDOffset.Refresh();

            // Sample at 0x31.
            responseString = SerialFunctions.strings.ReadCamera("01", "31", "0000", "Read D Sample");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtDSample.Text = String.Format("{0}", value);
            sldDSample.SetRange(0, 63);
            sldDSample.TickFrequency = 1;
            sldDSample.LargeChange = 1;
            sldDSample.Value = (int)value;
            sldDSample.Refresh();

            // Clamp at 0x32.
            responseString = SerialFunctions.strings.ReadCamera("01", "32", "0000", "Read D clamp");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtDClamp.Text = String.Format("{0}", value);
            sldDClamp.SetRange(0, 63);
            sldDClamp.TickFrequency = 1;
            sldDClamp.LargeChange = 1;
            sldDClamp.Value = (int)value;
            sldDClamp.Refresh();

            // DOUT phase at 0x35, into sldDDO and txtDDO.
            responseString = SerialFunctions.strings.ReadCamera("01", "35", "0000", "Read D DOUT Phase");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtDDO.Text = String.Format("{0}", value);
            sldDDO.SetRange(0, 63);
            sldDDO.TickFrequency = 1;
            sldDDO.LargeChange = 1;
            sldDDO.Value = (int)value;
            sldDDO.Refresh();
        }

        /// <summary>
        /// Reads D's RG, H1 and H2 clock groups at 0x2d-0x2f, 0x28-0x2a and 0x38-0x3a under first
        /// argument "01".
        /// </summary>
        private void Load_AFED_CLOCKS (Object sender, EventArgs e)
        {
            String responseString;
            long value;

            //D analog board and clocks
            responseString = SerialFunctions.strings.ReadCamera("01", "2d", "0000", "Read D RG polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkDRGPol.Checked = false;
            }
            else
            {
                chkDRGPol.Checked = true;
            }

            // RG positive edge at 0x2e.
            responseString = SerialFunctions.strings.ReadCamera("01", "2e", "0000", "Read D RG pos edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtDRGPE.Text = String.Format("{0}", value);
            sldDRGPE.SetRange(0, 63);
            sldDRGPE.TickFrequency = 1;
            sldDRGPE.LargeChange = 1;
            sldDRGPE.Value = (int)value;
            sldDRGPE.Refresh();

            // RG negative edge at 0x2f.
            responseString = SerialFunctions.strings.ReadCamera("01", "2f", "0000", "Read D RG Neg edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtDRGNE.Text = String.Format("{0}", value);
            sldDRGNE.SetRange(0, 63);
            sldDRGNE.TickFrequency = 1;
            sldDRGNE.LargeChange = 1;
            sldDRGNE.Value = (int)value;
            sldDRGNE.Refresh();

            // H1 polarity at 0x28.
            responseString = SerialFunctions.strings.ReadCamera("01", "28", "0000", "Read D H1 polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkDH1Pol.Checked = false;
            }
            else
            {
                chkDH1Pol.Checked = true;
            }

            // H1 positive edge at 0x29.
            responseString = SerialFunctions.strings.ReadCamera("01", "29", "0000", "Read D H1 Pos edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtDH1PE.Text = String.Format("{0}", value);
            sldDH1PE.SetRange(0, 63);
            sldDH1PE.TickFrequency = 1;
            sldDH1PE.LargeChange = 1;
            sldDH1PE.Value = (int)value;
            sldDH1PE.Refresh();

            // H1 negative edge at 0x2a.
            responseString = SerialFunctions.strings.ReadCamera("01", "2a", "0000", "Read D H1 Neg edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtDH1NE.Text = String.Format("{0}", value);
            sldDH1NE.SetRange(0, 63);
            sldDH1NE.TickFrequency = 1;
            sldDH1NE.LargeChange = 1;
            sldDH1NE.Value = (int)value;
            sldDH1NE.Refresh();

            // H2 polarity at 0x38.
            responseString = SerialFunctions.strings.ReadCamera("01", "38", "0000", "Read D H2 polarity");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value == 0)
            {
                chkDH2Pol.Checked = false;
            }
            else
            {
                chkDH2Pol.Checked = true;
            }

            // H2 positive edge at 0x39.
            responseString = SerialFunctions.strings.ReadCamera("01", "39", "0000", "Read D H2 Pos Edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtDH2PE.Text = String.Format("{0}", value);
            sldDH2PE.SetRange(0, 63);
            sldDH2PE.TickFrequency = 1;
            sldDH2PE.LargeChange = 1;
            sldDH2PE.Value = (int)value;
            sldDH2PE.Refresh();

            // H2 negative edge at 0x3a, the last read in this method.
            responseString = SerialFunctions.strings.ReadCamera("01", "3a", "0000", "Read D H2 Neg Edge");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            if (value > 63)
            {
                value = 63;
            }
            txtDH2NE.Text = String.Format("{0}", value);
            sldDH2NE.SetRange(0, 63);
            sldDH2NE.TickFrequency = 1;
            sldDH2NE.LargeChange = 1;
            sldDH2NE.Value = (int)value;
            sldDH2NE.Refresh();
        }

        /// <summary>
        /// Reads settings that are not per-channel: a CDS gain selector, an on-screen-display
        /// position and one mode bit. It then disables two group boxes.
        /// </summary>
        private void Load_Remaining_Objects (Object sender, EventArgs e)
        {
            String responseString;
            long value;

            // CDS gain register 0x48 under "00" holds a code from 0 to 3 that picks one of four
            // radio buttons.
            responseString = SerialFunctions.strings.ReadCamera("00", "48", "0000", "Read CDS Gain");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            // All four radios are cleared first so at most one ends up checked. A code outside
            // 0..3, e.g. 4, leaves every radio unchecked and skips SetCDSGAin.
            radioCDCGain0.Checked = false;
            radioCDCGain3.Checked = false;
            radioCDCGain6.Checked = false;
            radioCDCGain9.Checked = false;
            if (value == 0)
            {
                // For each recognised code, SetCDSGAin is called with that same code before its
                // radio is checked. Code 2, for instance, calls SetCDSGAin with 2 and checks
                // radioCDCGain6.
                SetCDSGAin(sender, e, 0);
                radioCDCGain0.Checked = true;
            }
            else if (value == 1)
            {
                SetCDSGAin(sender, e, 1);
                radioCDCGain3.Checked = true;
            }
            else if (value == 2)
            {
                SetCDSGAin(sender, e, 2);
                radioCDCGain6.Checked = true;
            }
            else if (value == 3)
            {
                SetCDSGAin(sender, e, 3);
                radioCDCGain9.Checked = true;
            }

            // OSD X and Y, registers 0x16 and 0x17 under "04", go only to text boxes, so they are
            // shown in decimal with no cap; "0100" shows as 256.
            responseString = SerialFunctions.strings.ReadCamera("04", "16", "0000", "Read OSD Loc X");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            textXLoc.Text = String.Format("{0}", value);

            responseString = SerialFunctions.strings.ReadCamera("04", "17", "0000", "Read OSD Loc Y");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            textYLoc.Text = String.Format("{0}", value);

            // This read passes "0001" as the third argument where every other read passes "0000".
            responseString = SerialFunctions.strings.ReadCamera("05", "00", "0001", "Read Mode Reg 2");
            value = long.Parse(responseString, NumberStyles.HexNumber);
            // Only bit 0 of the reply drives chkX2: a reply of 3 checks it and a reply of 2 clears
            // it.
            if ((value & 0x01) == 0x01)
            {
                chkX2.Checked = true;
            }
            else
            {
                chkX2.Checked = false;
            }

            // Both group boxes are disabled every time this runs, whatever was read.
            groupBox9.Enabled = false;
            groupBox18.Enabled = false;
        }
        
        /// <summary>
        /// Runs every reader in turn, then fills the title. Each step issues its own serial reads,
        /// and none is wrapped in a try, so an exception in any of them skips the steps after it,
        /// including the title update.
        /// </summary>
        private void frmFourTapADC_Load (Object sender, EventArgs e)
        {
            // A's control registers and clocks are read before B's, and the "00" channels before
            // the "01" channels.
            Load_AFEA_Ctrl(sender,e);
            Load_AFEA_CLOCKS(sender,e);
            Load_AFEB_Ctrl(sender,e);
            Load_AFEB_CLOCKS(sender,e);

            Load_AFEC_Ctrl(sender,e);
            Load_AFEC_CLOCKS(sender,e);
            Load_AFED_Ctrl(sender,e);
            Load_AFED_CLOCKS(sender,e);

            // FormLoadDriveSlider, Load_Remaining_Objects and cmdRead_Click run only after all
            // four channels' sliders have been filled.
            FormLoadDriveSlider(sender,e);
            Load_Remaining_Objects(sender,e);
            cmdRead_Click(sender,e);

            // The camera name and the micro and FPGA revisions from Global.var are appended to the
            // existing title, which stays as the prefix.
            this.Text = this.Text + "  :   " + Global.var.CameraName 
            + "    Micro " + Global.var.MicroRevison
            + "  FPGA " + Global.var.FPGARevison;
        }

        /// <summary>
        /// Writes A's gain slider position to register 0x01 under "00". Global.var pending and
        /// all_hold are shared by every Set* method in this form. When pending is false, this call
        /// sets it, records the slider value in all_hold and writes. When pending is already true,
        /// nothing is written and the slider is put back to all_hold, which may have been stored by
        /// another setter.
        /// </summary>
        private void SetAGain (Object sender, EventArgs e)
        {
            String responseString;

            // The gate compares pending with false, so this branch is the only one that sends
            // anything.
            if (Global.var.pending == false)
            {
                // The position is held before the write so that a later blocked call can snap its
                // slider back to it.
                Global.var.all_hold = sldAGain.Value;
                // pending is set before the write and is not cleared in this method, so the next
                // setter that still finds it true takes the else branch.
                Global.var.pending = true;
                long value = sldAGain.Value;
                // "X" formats the value as uppercase hex without leading zeros; 300 becomes "12C"
                // and 1023 becomes "3FF".
                responseString = ((long)value).ToString("X");
                // Make_4 is applied to the hex text, and its result is what WriteCamera receives.
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("00", "01", responseString, "Write A Gain");
                // The text box is updated only after WriteCamera returns, and it shows the decimal
                // value rather than the hex sent.
                txtAGain.Text = String.Format("{0}", value);
            }
            else
            {
               // Blocked branch: the slider is snapped to the held value, and neither the camera
               // nor txtAGain changes.
               sldAGain.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// Same pattern as SetAGain for B, writing register 0x21 under "00", the address
        /// Load_AFEB_Ctrl reads.
        /// </summary>
        private void SetBGain (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldBGain.Value;
                Global.var.pending = true;
                long value = sldBGain.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("00", "21", responseString, "Write B Gain");
                txtBGain.Text = String.Format("{0}", value);
            }
            else
            {
               sldBGain.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// C's gain writer, register 0x01 under "01", the address Load_AFEC_Ctrl reads.
        /// </summary>
        private void SetCGain (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldCGain.Value;
                Global.var.pending = true;
                long value = sldCGain.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("01", "01", responseString, "Write C Gain");
                txtCGain.Text = String.Format("{0}", value);
            }
            else
            {
               sldCGain.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// D's gain writer, register 0x21 under "01".
        /// </summary>
        private void SetDGain (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldDGain.Value;
                Global.var.pending = true;
                long value = sldDGain.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("01", "21", responseString, "Write D Gain");
                txtDGain.Text = String.Format("{0}", value);
            }
            else
            {
               sldDGain.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// Scroll handlers pass straight to the writer without their own range check; the
        /// TrackBar's Value is already within the range the loaders set.
        /// </summary>
        private void sldAGain_Scroll (Object sender, EventArgs e)
        {
            SetAGain(sender,e);
        }

        private void sldBGain_Scroll (Object sender, EventArgs e)
        {
            SetBGain(sender,e);
        }

        private void sldCGain_Scroll (Object sender, EventArgs e)
        {
            SetCGain(sender,e);
        }

        private void sldDGain_Scroll (Object sender, EventArgs e)
        {
            SetDGain(sender,e);
        }
        
        /// <summary>
        /// Steps all four gain sliders down by one in the order A, B, C, D, calling each channel's
        /// writer after moving its slider. Each writer checks pending on entry. If pending is still
        /// set from the previous channel's write when the next writer runs, that channel's slider
        /// is snapped to all_hold instead of being written.
        /// </summary>
        private void cmdGainLess_Click (Object sender, EventArgs e)
        {
            int value;
            value = sldAGain.Value;
            // At zero the value stays 0; otherwise it drops by one, e.g. 512 becomes 511. No
            // negative value reaches the slider.
            if (value == 0)
            {
                value = 0;
            }
            else
            {
                value -= 1; 
            }
            // The slider is moved before the writer runs because the writer reads sldAGain.Value,
            // not this local.
            sldAGain.Value = value;
            SetAGain(sender,e);

            // value is reused for B, so it must be reloaded from B's slider here rather than
            // carried over from A.
            value = sldBGain.Value;
            if (value == 0)
            {
                value = 0;
            }
            else
            {
                value -= 1; 
            }
            sldBGain.Value = value;
            SetBGain(sender,e);

            value = sldCGain.Value;
            if (value == 0)
            {
                value = 0;
            }
            else
            {
                value -= 1; 
            }
            sldCGain.Value = value;
            SetCGain(sender,e);

            value = sldDGain.Value;
            if (value == 0)
            {
                value = 0;
            }
            else
            {
                value -= 1; 
            }
            sldDGain.Value = value;
            SetDGain(sender,e);
        }

        /// <summary>
        /// Steps all four gains up by one, with the same A-to-D order and the same pending
        /// behaviour as cmdGainLess_Click.
        /// </summary>
        private void cmdGainMore_Click (Object sender, EventArgs e)
        {
            int value;
            value = sldAGain.Value;
            // Increment, then cap: 1023 becomes 1024 and is pulled back to 1023, so the slider
            // maximum is never exceeded; 100 becomes 101.
            value += 1; 
            if (value > 1023)
            {
                value = 1023;
            }
            // Setting Value before calling the writer means the writer sends the stepped value.
            sldAGain.Value = value;
            SetAGain(sender,e);

            value = sldBGain.Value;
            value += 1; 
            if (value > 1023)
            {
                value = 1023;
            }
            sldBGain.Value = value;
            SetBGain(sender,e);

            value = sldCGain.Value;
            value += 1; 
            if (value > 1023)
            {
                value = 1023;
            }
            sldCGain.Value = value;
            SetCGain(sender,e);

            value = sldDGain.Value;
            value += 1; 
            if (value > 1023)
            {
                value = 1023;
            }
            sldDGain.Value = value;
            SetDGain(sender,e);
        }

        /// <summary>
        /// Offset writers use the gain writers' pending/all_hold pattern. A writes 0x02 and B 0x22
        /// under "00"; C writes 0x02 and D 0x22 under "01". The value written is at most 255, "FF"
        /// before Make_4.
        /// </summary>
        private void SetAOffset (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldAOffset.Value;
                Global.var.pending = true;
                long value = sldAOffset.Value;
                // For example, a slider at 200 gives the hex text "C8", and 5 gives "5".
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("00", "02", responseString, "Write A Offset");
                txtAOffset.Text = String.Format("{0}", value);
            }
            else
            {
               sldAOffset.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// B's offset writer, register 0x22 under "00".
        /// </summary>
        private void SetBOffset (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldBOffset.Value;
                Global.var.pending = true;
                long value = sldBOffset.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("00", "22", responseString, "Write B Offset");
                txtBOffset.Text = String.Format("{0}", value);
            }
            else
            {
               sldBOffset.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// C's offset writer, register 0x02 under "01".
        /// </summary>
        private void SetCOffset (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldCOffset.Value;
                Global.var.pending = true;
                long value = sldCOffset.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("01", "02", responseString, "Write C Offset");
                txtCOffset.Text = String.Format("{0}", value);
            }
            else
            {
               sldCOffset.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// D's offset writer, register 0x22 under "01".
        /// </summary>
        private void SetDOffset (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldDOffset.Value;
                Global.var.pending = true;
                long value = sldDOffset.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("01", "22", responseString, "Write D Offset");
                txtDOffset.Text = String.Format("{0}", value);
            }
            else
            {
               sldDOffset.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// Offset Scroll handlers, each forwarding to its own channel's writer.
        /// </summary>
        private void sldAOffset_Scroll (Object sender, EventArgs e)
        {
            SetAOffset(sender,e);
        }
        
        private void sldBOffset_Scroll (Object sender, EventArgs e)
        {
            SetBOffset(sender,e);
        }
  
        private void sldCOffset_Scroll (Object sender, EventArgs e)
        {
            SetCOffset(sender,e);
        }

        private void sldDOffset_Scroll (Object sender, EventArgs e)
        {
            SetDOffset(sender,e);
        }

        /// <summary>
        /// Steps all four offsets down by one. The value &gt; 0 guard leaves 0 unchanged and turns
        /// 10 into 9, which gives the same results as the gain buttons' zero test.
        /// </summary>
        private void cmdOffsetLess_Click (Object sender, EventArgs e)
        {
            int value;
            value = sldAOffset.Value;
            if (value > 0)
            {
                value -= 1; 
            }
            sldAOffset.Value = value;
            SetAOffset(sender,e);

            value = sldBOffset.Value;
            if (value > 0)
            {
                value -= 1; 
            }
            sldBOffset.Value = value;
            SetBOffset(sender,e);

            value = sldCOffset.Value;
            if (value > 0)
            {
                value -= 1; 
            }
            sldCOffset.Value = value;
            SetCOffset(sender,e);

            value = sldDOffset.Value;
            if (value > 0)
            {
                value -= 1; 
            }
            sldDOffset.Value = value;
            SetDOffset(sender,e);
        }

        /// <summary>
        /// Steps all four offsets up by one. The value &lt; 255 guard leaves 255 unchanged and
        /// turns 254 into 255, keeping every result inside the 0..255 range the loaders set.
        /// </summary>
        private void cmdOffsetMore_Click (Object sender, EventArgs e)
        {
            int value;
            value = sldAOffset.Value;
            if (value < 255)
            {
                value += 1; 
            }
            sldAOffset.Value = value;
            SetAOffset(sender,e);

            value = sldBOffset.Value;
            if (value < 255)
            {
                value += 1; 
            }
            sldBOffset.Value = value;
            SetBOffset(sender,e);

            value = sldCOffset.Value;
            if (value < 255)
            {
                value += 1; 
            }
            sldCOffset.Value = value;
            SetCOffset(sender,e);

            value = sldDOffset.Value;
            if (value < 255)
            {
                value += 1; 
            }
            sldDOffset.Value = value;
            SetDOffset(sender,e);
        }

        /// <summary>
        /// Sample writers: A writes 0x11 and B 0x31 under "00"; C writes 0x11 and D 0x31 under
        /// "01", the same addresses the loaders read. Values are 0..63, so at most "3F" in hex.
        /// </summary>
        private void SetASample (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldASample.Value;
                Global.var.pending = true;
                long value = sldASample.Value;
                // A slider at 47 gives "2F".
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("00", "11", responseString, "Write A Sample");
                txtASample.Text = String.Format("{0}", value);
            }
            else
            {
               sldASample.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// B's sample writer, register 0x31 under "00".
        /// </summary>
        private void SetBSample (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldBSample.Value;
                Global.var.pending = true;
                long value = sldBSample.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("00", "31", responseString, "Write B Sample");
                txtBSample.Text = String.Format("{0}", value);
            }
            else
            {
               sldBSample.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// C's sample writer, register 0x11 under "01".
        /// </summary>
        private void SetCSample (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldCSample.Value;
                Global.var.pending = true;
                long value = sldCSample.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("01", "11", responseString, "Write C Sample");
                txtCSample.Text = String.Format("{0}", value);
            }
            else
            {
               sldCSample.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// D's sample writer, register 0x31 under "01".
        /// </summary>
        private void SetDSample (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.all_hold = sldDSample.Value;
                Global.var.pending = true;
                long value = sldDSample.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("01", "31", responseString, "Write D Sample");
                txtDSample.Text = String.Format("{0}", value);
            }
            else
            {
               sldDSample.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// Sample Scroll handlers, forwarding unchanged.
        /// </summary>
        private void sldASample_Scroll (Object sender, EventArgs e)
        {
            SetASample(sender,e);
        }

        private void sldBSample_Scroll (Object sender, EventArgs e)
        {
            SetBSample(sender,e);
        }

        private void sldCSample_Scroll (Object sender, EventArgs e)
        {
            SetCSample(sender,e);
        }

        private void sldDSample_Scroll (Object sender, EventArgs e)
        {
            SetDSample(sender,e);
        }
        
        /// <summary>
        /// Steps all four sample settings down by one, A to D; 0 stays 0 and 40 becomes 39.
        /// </summary>
        private void cmdSampleLess_Click (Object sender, EventArgs e)
        {
            int value;
            value = sldASample.Value;
            if (value == 0)
            {
                value = 0;
            }
            else
            {
                value -= 1; 
            }
            sldASample.Value = value;
            SetASample(sender,e);

            value = sldBSample.Value;
            if (value == 0)
            {
                value = 0;
            }
            else
            {
                value -= 1; 
            }
            sldBSample.Value = value;
            SetBSample(sender,e);

            value = sldCSample.Value;
            if (value == 0)
            {
                value = 0;
            }
            else
            {
                value -= 1; 
            }
            sldCSample.Value = value;
            SetCSample(sender,e);

            value = sldDSample.Value;
            if (value == 0)
            {
                value = 0;
            }
            else
            {
                value -= 1; 
            }
            sldDSample.Value = value;
            SetDSample(sender,e);
        }

        /// <summary>
        /// Steps all four sample settings up by one, A to D, capped at the slider maximum.
        /// </summary>
        private void cmdSampleMore_Click (Object sender, EventArgs e)
        {
            int value;
            value = sldASample.Value;
            // Increment, then cap: 63 becomes 64 and is pulled back to 63, and 20 becomes 21.
            value += 1; 
            if (value > 63)
            {
                value = 63;
            }
            sldASample.Value = value;
            SetASample(sender,e);

            value = sldBSample.Value;
            value += 1; 
            if (value > 63)
            {
                value = 63;
            }
            sldBSample.Value = value;
            SetBSample(sender,e);

            value = sldCSample.Value;
            value += 1; 
            if (value > 63)
            {
                value = 63;
            }
            sldCSample.Value = value;
            SetCSample(sender,e);

            value = sldDSample.Value;
            value += 1; 
            if (value > 63)
            {
                value = 63;
            }
            sldDSample.Value = value;
            SetDSample(sender,e);
        }

        /// <summary>
        /// Clamp writers store pending before all_hold, the reverse of the other writers. The order
        /// has no effect because both assignments run back to back before the write. A writes 0x12
        /// and B 0x32 under "00"; C writes 0x12 and D 0x32 under "01".
        /// </summary>
        private void SetAClamp (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                // Once this is set, any other setter that runs while it stays true snaps its
                // slider instead of writing.
                Global.var.pending = true;
                Global.var.all_hold = sldAClamp.Value;
                long value = sldAClamp.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("00", "12", responseString, "Read A Clamp");
                txtAClamp.Text = String.Format("{0}", value);
            }
            else
            {
                sldAClamp.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// B's clamp writer, register 0x32 under "00"; values up to 63 become at most "3F".
        /// </summary>
        private void SetBClamp (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.pending = true;
                Global.var.all_hold = sldBClamp.Value;
                long value = sldBClamp.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("00", "32", responseString, "Read B Clamp");
                txtBClamp.Text = String.Format("{0}", value);
            }
            else
            {
                sldBClamp.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// C's clamp writer, register 0x12 under "01".
        /// </summary>
        private void SetCClamp (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.pending = true;
                Global.var.all_hold = sldCClamp.Value;
                long value = sldCClamp.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("01", "12", responseString, "Read C Clamp");
                txtCClamp.Text = String.Format("{0}", value);
            }
            else
            {
                sldCClamp.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// D's clamp writer, register 0x32 under "01".
        /// </summary>
        private void SetDClamp (Object sender, EventArgs e)
        {
            String responseString;

            if (Global.var.pending == false)
            {
                Global.var.pending = true;
                Global.var.all_hold = sldDClamp.Value;
                long value = sldDClamp.Value;
                responseString = ((long)value).ToString("X");
                responseString = SerialFunctions.strings.Make_4(responseString);
                SerialFunctions.strings.WriteCamera ("01", "32", responseString, "Read D Clamp");
                txtDClamp.Text = String.Format("{0}", value);
            }
            else
            {
                sldDClamp.Value = Global.var.all_hold;
            }
        }

        /// <summary>
        /// Clamp Scroll handlers, each forwarding to its channel's writer.
        /// </summary>
        private void sldAClamp_Scroll (Object sender, EventArgs e)
        {
            SetAClamp(sender,e);
        }

        private void sldBClamp_Scroll (Object sender, EventArgs e)
        {
            SetBClamp(sender,e);
        }

        private void sldCClamp_Scroll (Object sender, EventArgs e)
        {
            SetCClamp(sender,e);
        }

        private void sldDClamp_Scroll (Object sender, EventArgs e)
        {
            SetDClamp(sender,e);
        }

    }
}

/*
 * Turns slider, button and checkbox input on a four-channel ADC form into register writes sent
 * through strings.WriteCamera. Each value setter reads its slider, formats the integer as
 * uppercase hex, passes it through strings.Make_4, writes it with a fixed pair of codes, and then
 * shows the decimal value in a matching text box. Scroll handlers only forward to these setters.
 * The Less/More buttons step all four A–D sliders by one within 0..63 and call the setters in A,
 * B, C, D order. The setters share Global.var.pending and Global.var.all_hold as a gate: while
 * pending is true, a setter writes nothing and puts its slider back to all_hold.
 */
using System;
using System.Windows.Forms;
using SerialFunctions;
using Global;
using CameraFunctions;


namespace ControlAppCSharp
{
    public partial class frmFourTapADC : Form
    {



        /// <summary>
        /// Steps all four clamp sliders down by one, stopping at 0. Each channel's setter is called
        /// right after its slider changes, so the new values are applied one channel at a time.
        /// Example: A at 5 becomes 4, and A at 0 stays 0.
        /// </summary>
        private void cmdClampLess_Click(object sender, EventArgs e)
        {
            Int32 ClampA = 0;
            Int32 ClampB = 0;
            Int32 ClampC = 0;
            Int32 ClampD = 0;

            // The setter is called directly after the slider is changed in code, so the write does
            // not depend on any slider event firing. The button's own sender and e are passed
            // along.
            ClampA = sldAClamp.Value;
            // Floor at zero: a slider at 0 is left at 0 rather than being given -1.
            if (ClampA == 0) ClampA = 0; else ClampA = ClampA - 1;
            sldAClamp.Value = ClampA;
            SetAClamp(sender, e);



            // B, C and D repeat the same read, floor and apply steps in that order, each calling
            // its own setter.
            ClampB = sldBClamp.Value;
            if (ClampB == 0) ClampB = 0; else ClampB = ClampB - 1;
            sldBClamp.Value = ClampB;
            SetBClamp(sender, e);


            ClampC = sldCClamp.Value;
            if (ClampC == 0) ClampC = 0; else ClampC = ClampC - 1;
            sldCClamp.Value = ClampC;
            SetCClamp(sender, e);


            ClampD = sldDClamp.Value;
            if (ClampD == 0) ClampD = 0; else ClampD = ClampD - 1;
            sldDClamp.Value = ClampD;
            SetDClamp(sender, e);

        }

        /// <summary>
        /// Mirror of cmdClampLess_Click: adds one to each clamp slider and caps it at 63. Example:
        /// 62 becomes 63, while 63 becomes 64 and is cut back to 63 before it is assigned.
        /// </summary>
        private void cmdClampMore_Click(object sender, EventArgs e)
        {
            Int32 ClampA = 0;
            Int32 ClampB = 0;
            Int32 ClampC = 0;
            Int32 ClampD = 0;


            ClampA = sldAClamp.Value;
            ClampA = ClampA + 1;
            // The cap is checked after the increment, so the slider is never assigned a value
            // above 63.
            if (ClampA > 63) ClampA = 63;

            sldAClamp.Value = ClampA;
            SetAClamp(sender, e);




            ClampB = sldBClamp.Value;
            ClampB = ClampB + 1;
            if (ClampB > 63) ClampB = 63;
            sldBClamp.Value = ClampB;
            SetBClamp(sender, e);


            ClampC = sldCClamp.Value;
            ClampC = ClampC + 1;
            if (ClampC > 63) ClampC = 63;
            sldCClamp.Value = ClampC;
            SetCClamp(sender, e);


            // D is handled last, so its setter runs after A, B and C have already been applied.
            ClampD = sldDClamp.Value;
            ClampD = ClampD + 1;
            if (ClampD > 63) ClampD = 63;
            sldDClamp.Value = ClampD;
            SetDClamp(sender, e);


        }

        // ***************************************************** Output Drivers ********
        private void SetADout(object sender, EventArgs e)
        {
            // Only when the shared pending flag is false does the value go out to the camera. In
            // that branch the slider value is stored in all_hold, pending is raised, and then the
            // write is made. Nothing in this file sets pending back to false, so once it is raised
            // every gated setter here takes the else branch until something outside these methods
            // clears it.
            if (!Global.var.pending)
            {
                // all_hold is one field shared by every gated setter in this file. It therefore
                // holds the last value accepted by whichever setter ran most recently, not a value
                // kept per slider.
                Global.var.all_hold = sldADO.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                // The value is widened to Int64 before formatting, and ToString("X") gives
                // uppercase hex without leading zeros. Example: 45 becomes "2D" and 10 becomes
                // "A".
                RawValue = sldADO.Value;
                string hexValue = RawValue.ToString("X");
                // Every numeric value written in this file passes through strings.Make_4 before it
                // is handed to WriteCamera.
                hexValue = strings.Make_4(hexValue);
                // The A and B DOUT writes use first code "00" and the C and D writes use "01". The
                // second code is "15" for A and C and "35" for B and D.
                strings.WriteCamera("00", "15", hexValue, "Read A DOUT Phase");
                // The text box is updated only after the write call returns. It shows the decimal
                // value, not the hex string that was sent.
                txtADO.Text = string.Format("{0}", RawValue);

            }
            else
            {
                // The change is rejected: the slider is pushed back to all_hold, which may be a
                // value stored by a different slider's setter.
                sldADO.Value = Global.var.all_hold;
            }
        }
        /// <summary>
        /// Same gate-and-write sequence as SetADout, but for channel B, with its own slider, codes
        /// and text box.
        /// </summary>
        private void SetBDout(object sender, EventArgs e)
        {
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldBDO.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldBDO.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "35", hexValue, "Read B DOUT Phase");
                txtBDO.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldBDO.Value = Global.var.all_hold;
            }

        }
        /// <summary>
        /// Channel C version of the DOUT setter. It differs from channel A only in the first code,
        /// "01".
        /// </summary>
        private void SetCDout(object sender, EventArgs e)
        {
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldCDO.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldCDO.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "15", hexValue, "Read C DOUT Phase");
                txtCDO.Text = string.Format("{0}", RawValue);

            }
            else
            {
                sldCDO.Value = Global.var.all_hold;
            }


        }
        /// <summary>
        /// Channel D version. It uses the same code pair as C except "35" in place of "15", which
        /// matches how B differs from A.
        /// </summary>
        private void SetDDout(object sender, EventArgs e)
        {
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldDDO.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldDDO.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "35", hexValue, "Read D DOUT Phase");
                txtDDO.Text = string.Format("{0}", RawValue);

            }
            else
            {
                sldDDO.Value = Global.var.all_hold;
            }

        }
        /// <summary>
        /// Each of the four DOUT Scroll handlers only forwards to its setter, so dragging a slider
        /// and pressing the step buttons both go through the same pending gate.
        /// </summary>
        private void sldADO_Scroll(object sender, EventArgs e)
        {
            SetADout(sender, e);
        }
        private void sldBDO_Scroll(object sender, EventArgs e)
        {
            SetBDout(sender, e);
        }
        private void sldCDO_Scroll(object sender, EventArgs e)
        {
            SetCDout(sender, e);
        }
        private void sldDDO_Scroll(object sender, EventArgs e)
        {
            SetDDout(sender, e);
        }
        /// <summary>
        /// Steps all four DOUT sliders down by one, with a floor of 0, and applies them in A, B, C,
        /// D order. SetADout raises pending when it writes, so SetBDout and the later setters take
        /// their restore branch if pending is still true when they run.
        /// </summary>
        private void cmdDoutLess_Click(object sender, EventArgs e)
        {
            // One local is reused for all four channels. Each block reloads it from its own slider
            // before changing it.
            Int32 DOut = 0;

            DOut = sldADO.Value;
            // 0 stays 0 and any other value drops by one; for example, 20 becomes 19.
            if (DOut == 0) DOut = 0; else DOut = DOut - 1;
            sldADO.Value = DOut;
            SetADout(sender, e);


            DOut = sldBDO.Value;
            if (DOut == 0) DOut = 0; else DOut = DOut - 1;
            sldBDO.Value = DOut;
            SetBDout(sender, e);

            DOut = sldCDO.Value;
            if (DOut == 0) DOut = 0; else DOut = DOut - 1;
            sldCDO.Value = DOut;
            SetCDout(sender, e);

            DOut = sldDDO.Value;
            if (DOut == 0) DOut = 0; else DOut = DOut - 1;
            sldDDO.Value = DOut;
            SetDDout(sender, e);


        }
        /// <summary>
        /// Steps every DOUT slider up by one, capped at 63, and then calls the matching setter.
        /// Example: 63 + 1 = 64, which is clamped to 63 before assignment.
        /// </summary>
        private void cmdDoutMore_Click(object sender, EventArgs e)
        {
            Int32 DOut = 0;


            DOut = sldADO.Value;
            DOut = DOut + 1;
            // Same upper bound of 63 as the clamp buttons use.
            if (DOut > 63) DOut = 63;

            sldADO.Value = DOut;
            SetADout(sender, e);

            DOut = sldBDO.Value;
            DOut = DOut + 1;
            if (DOut > 63) DOut = 63;

            sldBDO.Value = DOut;
            SetBDout(sender, e);



            DOut = sldCDO.Value;
            DOut = DOut + 1;
            if (DOut > 63) DOut = 63;

            sldCDO.Value = DOut;
            SetCDout(sender, e);


            DOut = sldDDO.Value;
            DOut = DOut + 1;
            if (DOut > 63) DOut = 63;

            sldDDO.Value = DOut;
            SetDDout(sender, e);


        }



        // ***************************************************** CDS manual Mode
        // *********************************************
        // ************************************************ Group A ****************
        // ************************** H1

        private void SetsldAH1PE(object sender, EventArgs e)
        {

            // Same pending gate as the DOUT setters, here for the group A H1 PE slider, written
            // with codes "00" and "09".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldAH1PE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldAH1PE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "09", hexValue, "Wr AFEA H1 PE");
                txtAH1PE.Text = string.Format("{0}", RawValue);
                // The Int64 is cast back to Int32 and assigned to the slider it was read from, so
                // the slider ends with the same value it had on entry.
                Int32 PE = (Int32)RawValue;
                sldAH1PE.Value = PE;
            }
            else
            {
                // When the gate is closed, the slider is put back to the shared all_hold value
                // instead of its own last value.
                sldAH1PE.Value = Global.var.all_hold;
            }

        }

        /// <summary>
        /// Scroll events from the H1 PE slider go straight to SetsldAH1PE with no other handling.
        /// </summary>
        private void sldAH1PE_Scroll(object sender, EventArgs e)
        {

            SetsldAH1PE(sender, e);


        }

        /// <summary>
        /// Group A H1 NE setter, using the same gate and write steps with code "0A". Both branches
        /// fall through to the explicit return, which does not change the outcome.
        /// </summary>
        private void SetsldAH1NE(object sender, EventArgs e)
        {
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldAH1NE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldAH1NE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "0A", hexValue, "Wr AFEA H1 NE");
                txtAH1NE.Text = string.Format("{0}", RawValue);

            }
            else
            {
                sldAH1NE.Value = Global.var.all_hold;
            }


            return;
        }


        /// <summary>
        /// Forwards Scroll on the H1 NE slider to its setter.
        /// </summary>
        private void sldAH1NE_Scroll(object sender, EventArgs e)
        {

            SetsldAH1NE(sender, e);


        }

        /// <summary>
        /// Drive handlers skip the pending gate, so every Scroll event writes at once. The text box
        /// is filled first, and its text (the slider value in decimal) is what goes through Make_4,
        /// not a hex string. Example: a value of 12 sends "12", whereas a PE setter given 12 sends
        /// "C".
        /// </summary>
        private void sldAH1Drive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtAH1Drive.Text = string.Format("{0}", sldAH1Drive.Value);
            hexValue = txtAH1Drive.Text;
            // The string read back from the text box is used as the value, so this write depends
            // on the text box having just been set on the line above.
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("00", "0b", hexValue, "Wr AFEA H1 Drv");


        }

        /// <summary>
        /// Checked writes "0001" and unchecked writes "0000" to group A code "08". This happens on
        /// every CheckedChanged event, including when Checked is changed in code.
        /// </summary>
        private void chkAH1Pol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkAH1Pol.Checked))
            {
                strings.WriteCamera("00", "08", "0001", "Wr AFEA H1 Polarity");
            }
            else
            {
                strings.WriteCamera("00", "08", "0000", "Wr AFEA H1 Polarity");
            }


        }

        private void chkAH1Mask_CheckedChanged(object sender, EventArgs e)
        {
        }

        // *********************************  H2

        private void SetsldAH2PE(object sender, EventArgs e)
        {

            // Group A H2 PE setter. Its code is the H1 code plus 0x10: "09" becomes "19", just as
            // NE goes from "0A" to "1A" and polarity from "08" to "18".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldAH2PE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldAH2PE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "19", hexValue, "Wr AFEA H2 PE");
                txtAH2PE.Text = string.Format("{0}", RawValue);

            }
            else
            {
                sldAH2PE.Value = Global.var.all_hold;
            }


        }

        private void sldAH2PE_Scroll(object sender, EventArgs e)
        {

            SetsldAH2PE(sender, e);


        }

        /// <summary>
        /// Group A H2 NE setter, code "1A", with the same steps as SetsldAH1NE.
        /// </summary>
        private void SetsldAH2NE(object sender, EventArgs e)
        {
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldAH2NE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldAH2NE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "1A", hexValue, "Wr AFEA H2 NE");
                txtAH2NE.Text = string.Format("{0}", RawValue);

            }
            else
            {
                sldAH2NE.Value = Global.var.all_hold;
            }


            return;
        }


        private void sldAH2NE_Scroll(object sender, EventArgs e)
        {

            SetsldAH2NE(sender, e);


        }

        /// <summary>
        /// Group A H2 drive write, code "0c". Like the H1 drive handler, it has no pending gate and
        /// sends the decimal text.
        /// </summary>
        private void sldAH2Drive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtAH2Drive.Text = string.Format("{0}", sldAH2Drive.Value);
            hexValue = txtAH2Drive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("00", "0c", hexValue, "Wr AFEA H2 Drv");


        }

        /// <summary>
        /// Checked writes "0001" and unchecked writes "0000" to group A code "18".
        /// </summary>
        private void chkAH2Pol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkAH2Pol.Checked))
            {
                strings.WriteCamera("00", "18", "0001", "Wr AFEA H2 Neg");
            }
            else
            {
                strings.WriteCamera("00", "18", "0000", "Wr AFEA H2 Pos");
            }


        }

        private void chkAH2Mask_CheckedChanged(object sender, EventArgs e)
        {

        }

        // ************************************************ Group B

        // ************************** RG

        private void SetsldBRGPE(object sender, EventArgs e)
        {

            // Group B RG PE setter, codes "00" and "2E", behind the same pending gate.
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldBRGPE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldBRGPE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "2E", hexValue, "Wr AFEB RG PE");
                txtBRGPE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldBRGPE.Value = Global.var.all_hold;
            }


        }

        private void sldBRGPE_Scroll(object sender, EventArgs e)
        {

            SetsldBRGPE(sender, e);


        }

        /// <summary>
        /// Group B RG NE setter, code "2F".
        /// </summary>
        private void SetsldBRGNE(object sender, EventArgs e)
        {
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldBRGNE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldBRGNE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "2F", hexValue, "Wr AFEB RG NE");
                txtBRGNE.Text = string.Format("{0}", RawValue);

            }
            else
            {
                sldBRGNE.Value = Global.var.all_hold;
            }


            return;
        }


        private void sldBRGNE_Scroll(object sender, EventArgs e)
        {

            SetsldBRGNE(sender, e);


        }

        /// <summary>
        /// Group B RG drive, code "30", written on every Scroll event without the gate.
        /// </summary>
        private void sldBRGDrive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtBRGDrive.Text = string.Format("{0}", sldBRGDrive.Value);
            hexValue = txtBRGDrive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("00", "30", hexValue, "Wr AFEB RG Drv");


        }

        /// <summary>
        /// Group B RG polarity, code "2D": checked sends "0001", unchecked sends "0000".
        /// </summary>
        private void chkBRGPol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkBRGPol.Checked))
            {
                strings.WriteCamera("00", "2D", "0001", "Wr AFEB RG Neg");
            }
            else
            {
                strings.WriteCamera("00", "2D", "0000", "Wr AFEB RG Pos");
            }


        }

        private void chkBRGMask_CheckedChanged(object sender, EventArgs e)
        {
        }

        // *********************************  Group B H1

        private void SetsldBH1PE(object sender, EventArgs e)
        {

            // Group B H1 PE setter, code "29". Group B's H1 codes sit 0x20 above group A's: "09"
            // becomes "29", "0A" becomes "2A", "08" becomes "28" and "0b" becomes "2b".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldBH1PE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldBH1PE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "29", hexValue, "Wr AFEB H1 PE");
                txtBH1PE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldBH1PE.Value = Global.var.all_hold;
            }


        }


        /// <summary>
        /// Forwards Scroll on the group B H1 PE slider to its setter.
        /// </summary>
        private void sldBH1PE_Scroll(object sender, EventArgs e)
        {

            SetsldBH1PE(sender, e);


        }

        private void SetsldBH1NE(object sender, EventArgs e)
        {


            // Group B H1 NE setter, code "2A".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldBH1NE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldBH1NE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "2A", hexValue, "Wr AFEB H1 NE");
                txtBH1NE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldBH1NE.Value = Global.var.all_hold;
            }
            return;
        }


        private void sldBH1NE_Scroll(object sender, EventArgs e)
        {

            SetsldBH1NE(sender, e);


        }

        /// <summary>
        /// Group B H1 polarity, code "28".
        /// </summary>
        private void chkBH1Pol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkBH1Pol.Checked))
            {
                strings.WriteCamera("00", "28", "0001", "Wr AFEB H1 Neg");
            }
            else
            {
                strings.WriteCamera("00", "28", "0000", "Wr AFEB H1 Pos");
            }


        }

        /// <summary>
        /// Group B H1 drive, code "2b", sent as decimal text without the gate.
        /// </summary>
        private void sldBH1Drive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtBH1Drive.Text = string.Format("{0}", sldBH1Drive.Value);
            hexValue = txtBH1Drive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("00", "2b", hexValue, "Wr AFEB H1 Drv");

        }

        // *********************************  Group B H2

        private void SetsldBH2PE(object sender, EventArgs e)
        {

            // Group B H2 PE setter, code "39", again 0x20 above group A's "19".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldBH2PE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldBH2PE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "39", hexValue, "Wr AFEB H2 NE");
                txtBH2PE.Text = string.Format("{0}", RawValue);

            }
            else
            {
                sldBH2PE.Value = Global.var.all_hold;
            }



        }

        private void sldBH2PE_Scroll(object sender, EventArgs e)
        {

            SetsldBH2PE(sender, e);


        }

        /// <summary>
        /// Group B H2 NE setter, code "3A".
        /// </summary>
        private void SetsldBH2NE(object sender, EventArgs e)
        {

            if (!Global.var.pending)
            {
                Global.var.all_hold = sldBH2NE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldBH2NE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "3A", hexValue, "Wr AFEB H2 NE");
                txtBH2NE.Text = string.Format("{0}", RawValue);

            }
            else
            {
                sldBH2NE.Value = Global.var.all_hold;
            }


            return;
        }


        private void sldBH2NE_Scroll(object sender, EventArgs e)
        {

            SetsldBH2NE(sender, e);


        }

        /// <summary>
        /// Group B H2 drive. Its code "2c" sits 0x20 above group A's "0c", outside the 3x range of
        /// the other group B H2 codes.
        /// </summary>
        private void sldBH2Drive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtBH2Drive.Text = string.Format("{0}", sldBH2Drive.Value);
            hexValue = txtBH2Drive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("00", "2c", hexValue, "Wr AFEB H2 Drv");

        }

        /// <summary>
        /// Group B H2 polarity, code "38".
        /// </summary>
        private void chkBH2Pol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkBH2Pol.Checked))
            {
                strings.WriteCamera("00", "38", "0001", "Wr AFEB H2 Neg");
            }
            else
            {
                strings.WriteCamera("00", "38", "0000", "Wr AFEB H2 Pos");
            }


        }

        private void chkBH2Mask_CheckedChanged(object sender, EventArgs e)
        {

        }

        // *********************************  Group B HL

        private void SetsldBHLPE(object sender, EventArgs e)
        {

            // Group B HL PE setter, code "3C". HL has no group A counterpart in this file.
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldBHLPE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldBHLPE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "3C", hexValue, "Wr AFEB HL PE");
                txtBHLPE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldBHLPE.Value = Global.var.all_hold;
            }


        }

        private void sldBHLPE_Scroll(object sender, EventArgs e)
        {

            SetsldBHLPE(sender, e);


        }

        private void SetsldBHLNE(object sender, EventArgs e)
        {
            // Group B HL NE setter, code "3D". The return inside the accepted branch has the same
            // effect as falling through, since nothing follows the if/else.
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldBHLNE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldBHLNE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("00", "3D", hexValue, "Wr AFEB HL NE");
                txtBHLNE.Text = string.Format("{0}", RawValue);

                return;
            }
            else
            {
                sldBHLNE.Value = Global.var.all_hold;
            }
        }


        private void sldBHLNE_Scroll(object sender, EventArgs e)
        {

            SetsldBHLNE(sender, e);


        }

        /// <summary>
        /// Group B HL drive, code "3e", written on every Scroll event without the gate.
        /// </summary>
        private void sldBHLDrive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtBHLDrive.Text = string.Format("{0}", sldBHLDrive.Value);
            hexValue = txtBHLDrive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("00", "3e", hexValue, "Wr AFEB HL Drv");
        }

        /// <summary>
        /// Group B HL polarity, code "3B".
        /// </summary>
        private void chkBHLPol_CheckedChanged(object sender, EventArgs e)
        {
            if ((chkBHLPol.Checked))
            {
                strings.WriteCamera("00", "3B", "0001", "Wr AFEB HL Neg");
            }
            else
            {
                strings.WriteCamera("00", "3B", "0000", "Wr AFEB HL Pos");
            }

        }

        private void chkBHLMask_CheckedChanged(object sender, EventArgs e)
        {
        }

        // ************************************************ Group C

        // ************************** RG

        private void SetsldCRGPE(object sender, EventArgs e)
        {

            // Group C uses first code "01". Its RG codes are "0E", "0F", "10" and "0D", and its H1
            // and H2 codes below repeat group A's second codes exactly.
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldCRGPE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldCRGPE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "0E", hexValue, "Wr AFEC RG PE");
                txtCRGPE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldCRGPE.Value = Global.var.all_hold;
            }


        }

        private void sldCRGPE_Scroll(object sender, EventArgs e)
        {

            SetsldCRGPE(sender, e);


        }

        /// <summary>
        /// Group C RG NE setter, code "0F".
        /// </summary>
        private void SetsldCRGNE(object sender, EventArgs e)
        {
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldCRGNE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldCRGNE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "0F", hexValue, "Wr AFEC RG NE");
                txtCRGNE.Text = string.Format("{0}", RawValue);

            }
            else
            {
                sldCRGNE.Value = Global.var.all_hold;
            }


            return;
        }


        private void sldCRGNE_Scroll(object sender, EventArgs e)
        {

            SetsldCRGNE(sender, e);


        }

        /// <summary>
        /// Group C RG drive, code "10".
        /// </summary>
        private void sldCRGDrive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtCRGDrive.Text = string.Format("{0}", sldCRGDrive.Value);
            hexValue = txtCRGDrive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("01", "10", hexValue, "Wr AFEC RG Drv");


        }

        /// <summary>
        /// Group C RG polarity, code "0D".
        /// </summary>
        private void chkCRGPol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkCRGPol.Checked))
            {
                strings.WriteCamera("01", "0D", "0001", "Wr AFEC RG Neg");
            }
            else
            {
                strings.WriteCamera("01", "0D", "0000", "Wr AFEC RG Pos");
            }


        }

        private void chkCRGMask_CheckedChanged(object sender, EventArgs e)
        {
        }

        // *********************************  Group C H1

        private void SetsldCH1PE(object sender, EventArgs e)
        {

            // Group C H1 PE setter: code "09" under "01", the same second code that group A H1 PE
            // uses under "00".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldCH1PE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldCH1PE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "09", hexValue, "Wr AFEC H1 PE");
                txtCH1PE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldCH1PE.Value = Global.var.all_hold;
            }


        }


        /// <summary>
        /// Forwards Scroll on the group C H1 PE slider to its setter.
        /// </summary>
        private void sldCH1PE_Scroll(object sender, EventArgs e)
        {

            SetsldCH1PE(sender, e);


        }

        private void SetsldCH1NE(object sender, EventArgs e)
        {


            // Group C H1 NE setter, code "0A".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldCH1NE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldCH1NE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "0A", hexValue, "Wr AFEC H1 NE");
                txtCH1NE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldCH1NE.Value = Global.var.all_hold;
            }
            return;
        }


        private void sldCH1NE_Scroll(object sender, EventArgs e)
        {

            SetsldCH1NE(sender, e);


        }

        /// <summary>
        /// Group C H1 drive, code "0b", sent as decimal text.
        /// </summary>
        private void sldCH1Drive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtCH1Drive.Text = string.Format("{0}", sldCH1Drive.Value);
            hexValue = txtCH1Drive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("01", "0b", hexValue, "Wr AFEC H1 Drv");


        }

        /// <summary>
        /// Group C H1 polarity, code "08".
        /// </summary>
        private void chkCH1Pol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkCH1Pol.Checked))
            {
                strings.WriteCamera("01", "08", "0001", "Wr AFEC RG Neg");
            }
            else
            {
                strings.WriteCamera("01", "08", "0000", "Wr AFEC RG Pos");
            }


        }

        private void chkCH1Mask_CheckedChanged(object sender, EventArgs e)
        {

        }

        // *********************************  Group C H2

        private void SetsldCH2PE(object sender, EventArgs e)
        {

            // Group C H2 PE setter, code "19".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldCH2PE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldCH2PE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "19", hexValue, "Wr AFEC H2 PE");
                txtCH2PE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldCH2PE.Value = Global.var.all_hold;
            }

        }

        private void sldCH2PE_Scroll(object sender, EventArgs e)
        {

            SetsldCH2PE(sender, e);


        }

        private void SetsldCH2NE(object sender, EventArgs e)
        {


            // Group C H2 NE setter, code "1A".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldCH2NE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldCH2NE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "1A", hexValue, "Wr AFEC H2 NE");
                txtCH2NE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldCH2NE.Value = Global.var.all_hold;
            }


            return;
        }


        private void sldCH2NE_Scroll(object sender, EventArgs e)
        {

            SetsldCH2NE(sender, e);


        }

        /// <summary>
        /// Group C H2 drive, code "0c".
        /// </summary>
        private void sldCH2Drive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtCH2Drive.Text = string.Format("{0}", sldCH2Drive.Value);
            hexValue = txtCH2Drive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("01", "0c", hexValue, "Wr AFEC H2 Drv");


        }

        /// <summary>
        /// Group C H2 polarity, code "18".
        /// </summary>
        private void chkCH2Pol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkCH2Pol.Checked))
            {
                strings.WriteCamera("01", "18", "0001", "Wr AFEC H2 Neg");
            }
            else
            {
                strings.WriteCamera("01", "18", "0000", "Wr AFEC H2 Pos");
            }


        }

        private void chkCH2Mask_CheckedChanged(object sender, EventArgs e)
        {

        }

        // *********************************  Group C HL

        private void SetsldCHLPE(object sender, EventArgs e)
        {

            // Group C HL PE setter, code "1C". Group C's HL codes are in the 1x range, where group
            // B's are in the 3x range.
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldCHLPE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldCHLPE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "1C", hexValue, "Wr AFEC HL PE");
                txtCHLPE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldCHLPE.Value = Global.var.all_hold;
            }


        }

        private void sldCHLPE_Scroll(object sender, EventArgs e)
        {

            SetsldCHLPE(sender, e);


        }

        private void SetsldCHLNE(object sender, EventArgs e)
        {


            // Group C HL NE setter, code "1D".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldCHLNE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldCHLNE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "1D", hexValue, "Wr AFEC HL NE");
                txtCHLNE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldCHLNE.Value = Global.var.all_hold;
            }



            return;
        }


        private void sldCHLNE_Scroll(object sender, EventArgs e)
        {

            SetsldCHLNE(sender, e);


        }

        /// <summary>
        /// Group C HL drive, code "1e".
        /// </summary>
        private void sldCHLDrive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtCHLDrive.Text = string.Format("{0}", sldCHLDrive.Value);
            hexValue = txtCHLDrive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("01", "1e", hexValue, "Wr AFEC HL Drv");


        }

        /// <summary>
        /// Group C HL polarity, code "1B".
        /// </summary>
        private void chkCHLPol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkCHLPol.Checked))
            {
                strings.WriteCamera("01", "1B", "0001", "Wr AFEC HL Neg");

            }
            else
            {
                strings.WriteCamera("01", "1B", "0000", "Wr AFEC HL Pos");

            }


        }

        private void chkCHLMask_CheckedChanged(object sender, EventArgs e)
        {

        }

        // ************************************************ Group D
        // *********************************  Group D H1

        private void SetsldDH1PE(object sender, EventArgs e)
        {
            // Group D uses group B's second codes under first code "01", so H1 PE is "29", as it
            // is in group B.
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldDH1PE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldDH1PE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "29", hexValue, "Wr AFED H1 PE");
                txtDH1PE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldDH1PE.Value = Global.var.all_hold;
            }

        }

        private void sldDH1PE_Scroll(object sender, EventArgs e)
        {

            SetsldDH1PE(sender, e);


        }

        private void SetsldDH1NE(object sender, EventArgs e)
        {


            // Group D H1 NE setter, code "2A".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldDH1NE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldDH1NE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "2A", hexValue, "Wr AFED H1 NE");
                txtDH1NE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldDH1NE.Value = Global.var.all_hold;
            }
            return;
        }


        private void sldDH1NE_Scroll(object sender, EventArgs e)
        {

            SetsldDH1NE(sender, e);


        }

        /// <summary>
        /// Group D H1 drive, code "2b".
        /// </summary>
        private void sldDH1Drive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtDH1Drive.Text = string.Format("{0}", sldDH1Drive.Value);
            hexValue = txtDH1Drive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("01", "2b", hexValue, "Wr AFED H1 Drv");


        }

        /// <summary>
        /// Group D H1 polarity, code "28".
        /// </summary>
        private void chkDH1Pol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkDH1Pol.Checked))
            {
                strings.WriteCamera("01", "28", "0001", "Wr AFEC H1 Neg");
            }
            else
            {
                strings.WriteCamera("01", "28", "0000", "Wr AFEC H1 Pos");
            }


        }

        private void chkDH1Mask_CheckedChanged(object sender, EventArgs e)
        {

        }

        // *********************************  Group D H2

        private void SetsldDH2PE(object sender, EventArgs e)
        {

            // Group D H2 PE setter, code "39".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldDH2PE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldDH2PE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "39", hexValue, "Wr AFED H2 PE");
                txtDH2PE.Text = string.Format("{0}", RawValue);

            }
            else
            {
                sldDH2PE.Value = Global.var.all_hold;
            }


        }

        private void sldDH2PE_Scroll(object sender, EventArgs e)
        {

            SetsldDH2PE(sender, e);


        }

        private void SetsldDH2NE(object sender, EventArgs e)
        {


            // Group D H2 NE setter, code "3A".
            if (!Global.var.pending)
            {
                Global.var.all_hold = sldDH2NE.Value;
                Global.var.pending = true;
                Int64 RawValue = 0;
                RawValue = sldDH2NE.Value;
                string hexValue = RawValue.ToString("X");
                hexValue = strings.Make_4(hexValue);
                strings.WriteCamera("01", "3A", hexValue, "Wr AFED H2 NE");
                txtDH2NE.Text = string.Format("{0}", RawValue);
            }
            else
            {
                sldDH2NE.Value = Global.var.all_hold;
            }

            return;
        }


        private void sldDH2NE_Scroll(object sender, EventArgs e)
        {

            SetsldDH2NE(sender, e);


        }

        /// <summary>
        /// Group D H2 drive, code "2c".
        /// </summary>
        private void sldDH2Drive_Scroll(object sender, EventArgs e)
        {
            string hexValue;
            txtDH2Drive.Text = string.Format("{0}", sldDH2Drive.Value);
            hexValue = txtDH2Drive.Text;
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("01", "2c", hexValue, "Wr AFED H2 Drv");


        }

        /// <summary>
        /// Group D H2 polarity, code "38".
        /// </summary>
        private void chkDH2Pol_CheckedChanged(object sender, EventArgs e)
        {

            if ((chkDH2Pol.Checked))
            {
                strings.WriteCamera("01", "38", "0001", "Wr AFEC H2 Neg");
            }
            else
            {
                strings.WriteCamera("01", "38", "0000", "Wr AFEC H2 Pos");
            }


        }

        private void chkDH2mask_CheckedChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Writes a gain value supplied by the caller rather than read from a control. It uses the
        /// same hex and Make_4 steps as the setters but has no pending gate, and sender and e are
        /// not read. Example: a value of 32 is sent as "20" with codes "00" and "48".
        /// </summary>
        private void SetCDSGAin(object sender, EventArgs e, long value)
        {


            string hexValue = value.ToString("X");
            hexValue = strings.Make_4(hexValue);
            strings.WriteCamera("00", "48", hexValue, "Set CDS Gain");
            return;
        }


    }

}

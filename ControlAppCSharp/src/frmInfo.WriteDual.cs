/*
 * Writes the dual-tap timing values typed on the info form to the connected camera. It picks one
 * of four write layouts from the type string in Global.var.CameraType. Each text box is parsed as
 * a decimal long and turned into a hex string. That string is stored either with WriteCameraEEPROM
 * or WriteCameraEEPROM_BYTE at a base and offset, or with WriteCamera followed by a fixed Send
 * command. For the "00EC" and "00EA" types, LVAL and FVAL values are split into low bytes plus a
 * shared byte holding bits 8-11 of the start (low nibble) and of the stop (high nibble). Writes go
 * out one by one in source order, so a parse failure part way leaves the earlier writes already
 * sent.
 */
using System;
using System.Drawing;

namespace ControlAppCSharp
{
    public partial class frmInfo
    {

        /// <summary>
        /// Click handler for the dual write. Every field is read with long.Parse, so an empty,
        /// non-numeric or out-of-range box throws out of the handler at that field, after all the
        /// fields before it have been written.
        /// </summary>
        private void cmdEEWriteDual_Click(object sender, System.EventArgs e)
        {
            // stemp and ltemp are scratch values reused by every field in every branch; each field
            // overwrites them before use, so no value carries over between fields.
            string stemp = "";
            long ltemp = 0;

            // Runs before the type check, so it happens even when the camera type matches no
            // branch and nothing else is written.
            CameraFunctions.Common.dummy_read();

            // Newest layout: every field is a word written at the same base 36864 with its own
            // even offset, and nothing else is sent after the write.
            if (Global.var.CameraType == "00EF" || Global.var.CameraType == "00F0" || Global.var.CameraType == "00F4")
            {
                //' D48	    I	long    desired lval start position pix of left ccd
                ltemp = long.Parse(txtLVAL_START_DT.Text);
                // "X" gives uppercase hex with no leading zeros, for example 300 becomes "12C";
                // the result then goes through Make_4 before the write.
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                // Offset 2 here; the following fields step by 2 up to 22, then 26, 28, 30, 36 and
                // 38, so offsets 24, 32 and 34 are not touched by this handler.
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 2, "Wr D LVAL Start");
                
                //' D52	    I	long    desired lval stop position pix of left ccd
                ltemp = long.Parse(txtLVAL_STOP_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 4, "Wr D LVAL Stop");
                
                //' D56	    I	long    desired fval start position line of left ccd
                ltemp = long.Parse(txtFVAL_START_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 6, "Wr D FVAL Start");
                
                //' D60	    I	long    desired fval stop position line of left ccd
                ltemp = long.Parse(txtFVAL_STOP_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 8, "Wr D FVAL Stop");

                //' D64	    I	long    desired time rest on word left pix
                ltemp = long.Parse(txt_TRO_LEFT_START_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 10, "Wr D TRO Left");

                //' D68	    I	long    desired time rest on word right pix
                ltemp = long.Parse(txt_TRO_RIGHT_START_DT.Text);                
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 12, "Wr D TRO Right");

                //' D72	    I	long    desired time rest on word size pix
                ltemp = long.Parse(txt_TRO_SIZE_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 14, "Wr D TRO Size");

                //'LVAL start orig sensor
                ltemp = long.Parse(txtLVAL_START_OS_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 16, "Wr D LVAL Start OS");
                
                //'LVAL stop orig sensor
                ltemp = long.Parse(txtLVAL_STOP_OS_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 18, "Wr D LVAL Stop OS");

                //'FVAL start orig sensor
                ltemp = long.Parse(txtFVAL_START_OS_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 20, "Wr D FVAL Start OS");
                
                //'FVAL stop orig sensor
                ltemp = long.Parse(txtFVAL_STOP_OS_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 22, "Wr D FVAL Stop OS");

                //'Lines in Frame
                ltemp = long.Parse(txtInternalFVALLenDT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                // The frame-line count goes to offset 26, skipping 24, so moving a field means
                // checking that its new offset does not collide with another field in this list.
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 26, "Wr D Lines in Frm");                

                //'SNR Mode afeA
                ltemp = long.Parse(txtSNR_LEFT_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 28, "Wr D SNR AFEA");
                
                //'SNR Mode afeb
                ltemp = long.Parse(txtSNR_RIGHT_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 30, "Wr D SNR AFEB");
                //'Pixel Defect Map                
                ltemp = long.Parse(txtPDM_H_OFFSET_DT.Text);
                // Both pixel defect map offsets are written as plain words at 36 and 38, with the
                // same parse, hex and Make_4 steps as the timing fields.
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 36, "Wr D PDM H");
                ltemp = long.Parse(txtPDM_V_OFFSET_DT.Text);
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 38, "Wr D PDM V");


                //'update quad lval start
                ltemp = long.Parse(txtInternalLVALLenDT.Text);
                // The internal LVAL length box goes to offset 0, the lowest address in this block,
                // even though it is written last.
                stemp = ltemp.ToString("X");
                stemp = SerialFunctions.strings.Make_4(stemp);
                SerialFunctions.strings.WriteCameraEEPROM(stemp, 36864, 0, "Wr Q LVAL Start");

                // Ends the handler so the older-camera branches below are never reached for these
                // three types.
                return;
            }            
            else
            {   //old dt cameras
                    // Older dual-tap layout: most fields go through WriteCamera with the fixed
                    // "03" and "0c" arguments, and each is followed by its own fixed Send string.
                    if (Global.var.CameraType == "00EB" || Global.var.CameraType == "00F1" || Global.var.CameraType == "10EB")
                    {

                        ltemp = long.Parse(txtLVAL_START_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // The value is formatted exactly as in the newer branch; only the
                        // transport differs, since WriteCamera takes the hex string without a base
                        // or offset.
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D LVAL Start");
                            //this is in pix!

                        SerialFunctions.strings.Send("{w030d03B647}", true, "WR EE D FVAL Start");     //= 0 latency

                        ltemp = long.Parse(txtLVAL_STOP_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D LVAL Stop");

                        // The fixed Send strings carry no field value; each one follows the
                        // WriteCamera for its field, so a new field here needs both calls, in the
                        // same order.
                        SerialFunctions.strings.Send("{w030d03B845}", true, "WR EE D FVAL Stop");     //= 0 latency

                        ltemp = long.Parse(txtFVAL_START_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D FVAL Start");

                        // Same pattern for FVAL start; the fixed strings differ per field, so each
                        // Send must stay paired with the value written just before it.
                        SerialFunctions.strings.Send("{w030d03BA43}", true, "Wr D FVAL Start");     //= 0

                        ltemp = long.Parse(txtFVAL_STOP_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D FVAL Stop");

                        SerialFunctions.strings.Send("{w030d03BC41}", true, "Wr D FVAL Stop");     //= 0 latency

                        //Time Rest on Word
                        //D10E	    TRO-L	WORD	Time Rest On Word for AFE-A (left) – in pixels
                        ltemp = long.Parse(txt_TRO_LEFT_START_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D TRO Left");

                        // TRO left, right and size each use their own fixed follow-up string after
                        // the common WriteCamera call.
                        SerialFunctions.strings.Send("{w030d03e11c}", true, "Wr D TRO Left");     //= 0 latency


                        //D124	    TRO-R	WORD	Time Rest On Word for AFE-B (right) – in pixels
                        ltemp = long.Parse(txt_TRO_RIGHT_START_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D TRO Right");

                        SerialFunctions.strings.Send("{w030d03e31a}", true, "Wr D TRO Right");     //= 0 latency

                        ltemp = long.Parse(txt_TRO_SIZE_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D TRO Size");

                        SerialFunctions.strings.Send("{w030d03e518}", true, "Wr D TRO Size");     //= 0 latency


                        //'SNR Mode afe's
                        ltemp = long.Parse(txtSNR_LEFT_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // In this layout the SNR values bypass WriteCamera and go straight to
                        // EEPROM at base 0: left as a byte at 990 and right as a word at 991, with
                        // no follow-up Send.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 0, 990, "Wr D SNR Left Byte");

                        ltemp = long.Parse(txtSNR_RIGHT_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM(stemp, 0, 991, "Wr D SNR Right Word");

                        //'Pixel Defect Map
                        ltemp = long.Parse(txtPDM_H_OFFSET_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D PDM H");
                        // The pixel defect map follow-ups use a different fixed prefix from the
                        // timing fields; the existing comment marks them as needing a delay.
                        SerialFunctions.strings.Send("{w030e03af4e}", true, "Wr D PDM H");     // HAS MANDATORY DELAY for EEPROM

                        ltemp = long.Parse(txtPDM_V_OFFSET_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D PDM V");
                        SerialFunctions.strings.Send("{w030e03b04d}", true, "Wr D PDM V");     // HAS MANDATORY DELAY for EEPROM

                        //'LVAL in Original CCD
                        //= 1C4 = 0.053 usec/pixel @ 37.5 mhz
                        ltemp = long.Parse(txtLVAL_START_OS_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D LVAL Start OS");

                        // The original-sensor LVAL and FVAL fields repeat the
                        // WriteCamera-then-Send pair, each with its own fixed string.
                        SerialFunctions.strings.Send("{w030d03C637}", true, "Wr D LVAL Start OS");  // HAS MANDATORY DELAY for EEPROM

                        ltemp = long.Parse(txtLVAL_STOP_OS_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D LVAL Stop OS");

                        SerialFunctions.strings.Send("{w030d03C835}", true, "Wr D LVAL Stop OS");  // HAS MANDATORY DELAY for EEPROM

                        //'FVAL in Original CCD
                        //= 1C4 = .053 usec/pixel @ 37.5 mhz
                        ltemp = long.Parse(txtFVAL_START_OS_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D FVAL Start OS");

                        SerialFunctions.strings.Send("{w030d03CA33}", true, "Wr D FVAL Start OS");     // HAS MANDATORY DELAY for EEPROM

                        ltemp = long.Parse(txtFVAL_STOP_OS_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D FVAL Stop OS");

                        SerialFunctions.strings.Send("{w030d03F20B}", true, "Wr D FVAL Stop OS");     // HAS MANDATORY DELAY for EEPROM

                        // Stops here so the "00EC" and "00EA" branches are skipped.
                        return;
                    }
                    else if (Global.var.CameraType == "00EC")
                    {
                        // Declares working values for the "00EC" layout. This layout stores each
                        // 12-bit start/stop pair as two low bytes plus one byte holding both upper
                        // nibbles.
                        long ltemp_lval_start, ltemp_lval_stop, ltemp_lval_start_nib;
                        long ltemp_lvalos_start, ltemp_lvalos_stop, ltemp_lvalos_start_nib;
                        long ltemp_fval_start, ltemp_fval_stop, ltemp_fval_start_nib;
                        long ltemp_fvalos_start, ltemp_fvalos_stop, ltemp_fvalos_start_nib;

                        ltemp_lval_start = long.Parse(txtLVAL_START_DT.Text);
                        // Keeps bits 8-11 of the start in the low half of the shared byte, for
                        // example 0x123 gives 0x1; then the start is cut to its low byte, 0x23.
                        ltemp_lval_start_nib = (ltemp_lval_start & 0xF00) >> 8;
                        ltemp_lval_start = ltemp_lval_start & 0xFF;

                        ltemp_lval_stop = long.Parse(txtLVAL_STOP_DT.Text);
                        // The shift binds tighter than the OR, so bits 8-11 of the stop land in
                        // bits 4-7; with stop 0x456 this adds 0x40, giving 0x41. Anything above
                        // bit 11 is dropped by the masks, so only 0 to 4095 round-trips.
                        ltemp_lval_start_nib = ltemp_lval_start_nib | (ltemp_lval_stop & 0xF00) >> 4;
                        ltemp_lval_stop = ltemp_lval_stop & 0xFF;

                        // The stop byte comes first in the string, then the start byte, for
                        // example Make_2("56") + Make_2("23"), and the pair is written as one word
                        // at offset 103.
                        stemp = SerialFunctions.strings.Make_2(ltemp_lval_stop.ToString("X")) + SerialFunctions.strings.Make_2(ltemp_lval_start.ToString("X"));
                        SerialFunctions.strings.WriteCameraEEPROM(stemp, 896, 103, "Write LVAL EEPROM");

                        stemp = SerialFunctions.strings.Make_4(ltemp_lval_start_nib.ToString("X"));
                        // The shared nibble byte goes to offset 105, the address just after the
                        // word at 103.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 105, "Write LVAL EEPROM");

                        ltemp_fval_start = long.Parse(txtFVAL_START_DT.Text);
                        ltemp_fval_start_nib = (ltemp_fval_start & 0xF00) >> 8;
                        ltemp_fval_start = ltemp_fval_start & 0xFF;

                        ltemp_fval_stop = long.Parse(txtFVAL_STOP_DT.Text);
                        ltemp_fval_start_nib = ltemp_fval_start_nib | (ltemp_fval_stop & 0xF00) >> 4;
                        ltemp_fval_stop = ltemp_fval_stop & 0xFF;

                        stemp = SerialFunctions.strings.Make_2(ltemp_fval_stop.ToString("X")) + SerialFunctions.strings.Make_2(ltemp_fval_start.ToString("X"));
                        // FVAL uses the same split as LVAL: the low-byte word goes to 106 and its
                        // nibble byte to 108.
                        SerialFunctions.strings.WriteCameraEEPROM(stemp, 896, 106, "Write FVAL EEPROM");

                        stemp = SerialFunctions.strings.Make_4(ltemp_fval_start_nib.ToString("X"));
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 108, "Write FVAL EEPROM");

                        //Time Rest on Word
                        //D10E    TRO-L   WORD  Time Rest On Word for AFE-A (left) in pixels
                        ltemp = long.Parse(txt_TRO_LEFT_START_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // TRO left, right and size are written as in the older layout, with
                        // WriteCamera followed by the same fixed Send strings.
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D TRO Left");

                        SerialFunctions.strings.Send("{w030d03e11c}", true, "Wr D TRO Left");   //= 0 latency

                        //D124  TRO-R   WORD  Time Rest On Word for AFE-B (right) in pixels
                        ltemp = long.Parse(txt_TRO_RIGHT_START_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D TRO Right");

                        SerialFunctions.strings.Send("{w030d03e31a}", true, "Wr D TRO Right");   //= 0 latency

                        ltemp = long.Parse(txt_TRO_SIZE_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D TRO Size");

                        SerialFunctions.strings.Send("{w030d03e518}", true, "Wr D TRO Size");   //= 0 latency

                        //'SNR Mode afe's
                        ltemp = long.Parse(txtSNR_LEFT_DT.Text);
                        // Only SNR left is cut to its low byte before the byte write at 94; SNR
                        // right is written whole as a word at 95.
                        ltemp = ltemp & 0xff;
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 94, "Wr D SNR AFEA");

                        ltemp = long.Parse(txtSNR_RIGHT_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM(stemp, 896, 95, "Wr D SNR AFEB");

                        //'Pixel Defect Map
                        ltemp = long.Parse(txtPDM_H_OFFSET_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D PDM H");

                        // The pixel defect map is sent with the same WriteCamera and fixed
                        // follow-up pair as the older layout.
                        SerialFunctions.strings.Send("{w030e03af4e}", true, "Wr D PDM H");     // HAS MANDATORY DELAY for EEPROM

                        ltemp = long.Parse(txtPDM_V_OFFSET_DT.Text);
                        stemp = ltemp.ToString("X");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCamera("03", "0c", stemp, "Wr D PDM V");

                            SerialFunctions.strings.Send("{w030e03b04d}", true, "Wr D PDM V");     // HAS MANDATORY DELAY for EEPROM

                        //'LVAL in Original CCD
                        //= 15E = 0.077 usec/pixel @ 26 mhz
                        ltemp_lvalos_start = long.Parse(txtLVAL_START_OS_DT.Text);
                        // The original-sensor LVAL pair is split the same way as the dual LVAL
                        // pair, but stored lower in the block: word at 62, nibble byte at 64.
                        ltemp_lvalos_start_nib = (ltemp_lvalos_start & 0xF00) >> 8;
                        ltemp_lvalos_start = ltemp_lvalos_start & 0xFF;
                        ltemp_lvalos_stop = long.Parse(txtLVAL_STOP_OS_DT.Text);
                        ltemp_lvalos_start_nib = ltemp_lvalos_start_nib | (ltemp_lvalos_stop & 0xF00) >> 4;
                        ltemp_lvalos_stop = ltemp_lvalos_stop & 0xFF;

                        stemp = SerialFunctions.strings.Make_2(ltemp_lvalos_stop.ToString("X")) + SerialFunctions.strings.Make_2(ltemp_lvalos_start.ToString("X"));
                        SerialFunctions.strings.WriteCameraEEPROM(stemp, 896, 62, "Write LVAL EEPROM");
                        stemp = SerialFunctions.strings.Make_4(ltemp_lvalos_start_nib.ToString("X"));
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 64, "Write LVAL EEPROM");

                        ltemp_fvalos_start = long.Parse(txtFVAL_START_OS_DT.Text);
                        ltemp_fvalos_start_nib = (ltemp_fvalos_start & 0xF00) >> 8;
                        ltemp_fvalos_start = ltemp_fvalos_start & 0xFF;

                        ltemp_fvalos_stop = long.Parse(txtFVAL_STOP_OS_DT.Text);
                        ltemp_fvalos_start_nib = ltemp_fvalos_start_nib | (ltemp_fvalos_stop & 0xF00) >> 4;
                        ltemp_fvalos_stop = ltemp_fvalos_stop & 0xFF;

                        stemp = SerialFunctions.strings.Make_2(ltemp_fvalos_stop.ToString("X")) + SerialFunctions.strings.Make_2(ltemp_fvalos_start.ToString("X"));
                        // The original-sensor FVAL word goes to 65 and its nibble byte to 67,
                        // mirroring the 106/108 layout of the dual FVAL.
                        SerialFunctions.strings.WriteCameraEEPROM(stemp, 896, 65, "Write FVAL EEPROM");

                        stemp = SerialFunctions.strings.Make_4(ltemp_fvalos_start_nib.ToString("X"));
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 67, "Write FVAL EEPROM");


                        // Stops here so the "00EA" branch is skipped.
                        return;
                    }

                    else if (Global.var.CameraType == "00EA")
                    {
                        // The "00EA" layout uses the same addresses as "00EC" for LVAL and FVAL,
                        // but writes start and stop low bytes as separate bytes instead of one
                        // word.
                        long ltemp_lval_start_ea, ltemp_lval_stop_ea, ltemp_lval_start_nib_ea, ltemp_lval_stop_nib_ea;
                        long ltemp_lvalos_start_ea, ltemp_lvalos_stop_ea, ltemp_lvalos_start_nib_ea, ltemp_lvalos_stop_nib_ea;
                        long ltemp_fval_start_ea, ltemp_fval_stop_ea, ltemp_fval_start_nib_ea, ltemp_fval_stop_nib_ea;
                        long ltemp_fvalos_start_ea, ltemp_fvalos_stop_ea, ltemp_fvalos_start_nib_ea, ltemp_fvalos_stop_nib_ea;
                        // j builds each shared nibble byte; it is reused for every pair and is
                        // int, which holds any nibble result up to 0xFF.
                        int j;

                        ltemp_lval_start_ea = long.Parse(txtLVAL_START_DT.Text);
                        // Despite the "nib" name, this holds the low byte of the start, for
                        // example 0x123 gives 0x23.
                        ltemp_lval_start_nib_ea = ltemp_lval_start_ea & 0xFF;
                        // This branch formats with lowercase "x", unlike the other branches, so
                        // 0x2C becomes "2c" before Make_4.
                        stemp = ltemp_lval_start_nib_ea.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // The start low byte goes to 103 and the stop low byte to 104, where
                        // "00EC" writes both as one word at 103.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 103, "Wr EE Dual LVAL Start");

                        ltemp_lval_stop_ea = long.Parse(txtLVAL_STOP_DT.Text);
                        ltemp_lval_stop_nib_ea = ltemp_lval_stop_ea & 0xFF;
                        stemp = ltemp_lval_stop_nib_ea.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 104, "Wr EE Dual LVAL Stop");

                        // The cast applies to the masked value before the shift, so j gets bits
                        // 8-11 of the start in its low nibble, for example 0x123 gives 1.
                        j = (int)(ltemp_lval_start_ea & 0xF00) >> 8;
                        // Adds bits 8-11 of the stop in the high nibble, for example stop 0x456
                        // makes j 0x41, which goes to offset 105.
                        j = j | (int)(ltemp_lval_stop_ea & 0xF00) >> 4;
                        stemp = j.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 105, "Wr EE Dual  LVAL NIB");

                        ltemp_fval_start_ea = long.Parse(txtFVAL_START_DT.Text);
                        ltemp_fval_start_nib_ea = ltemp_fval_start_ea & 0xFF;
                        stemp = ltemp_fval_start_nib_ea.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // FVAL follows the same byte pattern: start at 106, stop at 107, shared
                        // nibble byte at 108.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 106, "Wr EE Dual FVAL Start");

                        ltemp_fval_stop_ea = long.Parse(txtFVAL_STOP_DT.Text);
                        ltemp_fval_stop_nib_ea = ltemp_fval_stop_ea & 0xFF;
                        stemp = ltemp_fval_stop_nib_ea.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 107, "Wr EE Dual FVAL Stop");

                        j = (int)(ltemp_fval_start_ea & 0xF00) >> 8;
                        j = j | (int)(ltemp_fval_stop_ea & 0xF00) >> 4;
                        stemp = j.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 108, "Wr EE Dual FVAL NIB");


                        ltemp_lvalos_start_ea = long.Parse(txtLVAL_START_OS_DT.Text);
                        ltemp_lvalos_start_nib_ea = ltemp_lvalos_start_ea & 0xFF;
                        stemp = ltemp_lvalos_start_nib_ea.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // Original-sensor LVAL uses bytes 62, 63 and 64, the same addresses as the
                        // "00EC" word and nibble.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 62, "Wr EE Dual LVAL Start OS");

                        ltemp_lvalos_stop_ea = long.Parse(txtLVAL_STOP_OS_DT.Text);
                        ltemp_lvalos_stop_nib_ea = ltemp_lvalos_stop_ea & 0xFF;
                        stemp = ltemp_lvalos_stop_nib_ea.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 63, "Wr EE Dual LVAL Stop OS");

                        j = (int)(ltemp_lvalos_start_ea & 0xF00) >> 8;
                        j = j | (int)(ltemp_lvalos_stop_ea & 0xF00) >> 4;
                        stemp = j.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // The shared nibble byte for the original-sensor LVAL pair goes to 64, the
                        // third address of that group.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 64, "Wr EE Dual LVAL NIB OS");


                        ltemp_fvalos_start_ea = long.Parse(txtFVAL_START_OS_DT.Text);
                        ltemp_fvalos_start_nib_ea = ltemp_fvalos_start_ea & 0xFF;
                        stemp = ltemp_fvalos_start_nib_ea.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 65, "Wr EE Dual FVAL Start OS");

                        ltemp_fvalos_stop_ea = long.Parse(txtFVAL_STOP_OS_DT.Text);
                        ltemp_fvalos_stop_nib_ea = ltemp_fvalos_stop_ea & 0xFF;
                        stemp = ltemp_fvalos_stop_nib_ea.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 66, "Wr EE Dual FVAL Stop OS");

                        j = (int)(ltemp_fvalos_start_ea & 0xF00) >> 8;
                        j = j | (int)(ltemp_fvalos_stop_ea & 0xF00) >> 4;
                        stemp = j.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // Original-sensor FVAL finishes at 67 with its nibble byte, after its
                        // start and stop at 65 and 66.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 67, "Wr EE Dual FVAL NIB");


                        ltemp = long.Parse(txt_TRO_LEFT_START_DT.Text);
                        stemp = ltemp.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // The TRO values go straight to EEPROM as bytes at 97, 99 and 101 without
                        // masking, unlike the WriteCamera path the other older types use.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 97, "Wr EE Dual TRO Left");

                        ltemp = long.Parse(txt_TRO_RIGHT_START_DT.Text);
                        stemp = ltemp.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 99, "Wr EE Dual TRO Right");

                        ltemp = long.Parse(txt_TRO_SIZE_DT.Text);
                        stemp = ltemp.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 101, "Wr EE Dual TRO Size");

                        //SNR
                        ltemp_lval_start_ea = long.Parse(txtSNR_LEFT_DT.Text);
                        // The LVAL variables are reused for the SNR values; this is only correct
                        // because every LVAL write above has already finished.
                        ltemp_lval_start_nib_ea = ltemp_lval_start_ea & 0xFF;
                        stemp = ltemp_lval_start_nib_ea.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 94, "Wr EE Dual SNR LEFT");


                        ltemp_lval_stop_ea = long.Parse(txtSNR_RIGHT_DT.Text);
                        ltemp_lval_stop_nib_ea = ltemp_lval_stop_ea & 0xFF;
                        stemp = ltemp_lval_stop_nib_ea.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 95, "Wr EE Dual SNR Right");

                        j = (int)(ltemp_lval_start_ea & 0xF00) >> 8;
                        j = j | (int)(ltemp_lval_stop_ea & 0xF00) >> 4;
                        stemp = j.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // The two SNR values share a nibble byte at 98, built like the LVAL and
                        // FVAL ones, for example left 0x123 and right 0x456 give 0x41.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 98, "Wr EE Dual FVAL NIB");

                        // Pixel defect map
                        ltemp = long.Parse(txtPDM_H_OFFSET_DT.Text);
                        stemp = ltemp.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // The pixel defect map offsets go whole as bytes at 47 and 48.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 47, "Wr EE Dual PDM H Offset");


                        ltemp = long.Parse(txtPDM_V_OFFSET_DT.Text);
                        stemp = ltemp.ToString("x");
                        stemp = SerialFunctions.strings.Make_4(stemp);
                        // There is no return after this branch, but nothing follows it. Any camera
                        // type not matched above falls through with no field written.
                        SerialFunctions.strings.WriteCameraEEPROM_BYTE(stemp, 896, 48, "Wr EE Dual PDM V Offset");

                    }

                }
        }

    }

}

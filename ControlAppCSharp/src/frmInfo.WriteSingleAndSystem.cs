/*
 * Moves camera timing settings between this form's text boxes and the camera over the serial link,
 * through SerialFunctions.strings. The boxes hold decimal text and the wire carries hexadecimal,
 * so every value is either parsed from a box and formatted as hex before sending, or received as
 * hex and shown in decimal. Global.var.CameraType picks the command set and the EEPROM layout. The
 * EEPROM path packs start/stop pairs differently for each camera family. The live-register read
 * fills the System boxes and enables or disables some of them, and the matching write sends those
 * same boxes back, skipping the ones the read left disabled or cleared. Every handler calls
 * CameraFunctions.Common.dummy_read before any other serial call.
 */
#region

using System.Windows.Forms;

#endregion

namespace ControlAppCSharp
{
    public partial class frmInfo
    {
        /// <summary>
        /// The disposing flag is true only on an explicit Dispose call, so the designer's
        /// components container is released then and not during finalization. The base Form.Dispose
        /// call must still run in both cases so the window handle is freed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       /// <summary>
       /// Writes the single-tap signal boxes into camera storage, with one branch per camera
       /// family; a camera type matching no branch sends nothing. Each value is parsed with
       /// long.Parse, so an empty or non-numeric box throws and stops the handler, leaving the
       /// writes already sent in place.
       /// </summary>
       private void cmdEEWriteSingle_Click(object sender, System.EventArgs e)
        {
            string pioValueHex = "";
            long pioValue = 0;

            // The returned value is discarded; only the call itself matters before the writes
            // begin.
            CameraFunctions.Common.dummy_read();
            // Writes one word per field at the even offsets 128 to 154 under base 36864, except
            // the SNR, which uses the byte-wide write. Offset 152 is never written here.
            if (Global.var.CameraType == "00EF")
            {
                // Example: 500 in the box becomes "1F4" from ToString("X"), and Make_4 formats
                // that text before it is written.
                pioValue = long.Parse(txtLVAL_START_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                // The offsets step by 2 because each WriteCameraEEPROM call stores a word: 130,
                // 132, 134 and 136 for the four normal timing fields.
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 130, "Wr S LVAL Start");

                pioValue = long.Parse(txtLVAL_STOP_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 132, "Wr S LVAL Stop");

                pioValue = long.Parse(txtFVAL_START_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 134, "Wr S FVAL Start");

                pioValue = long.Parse(txtFVAL_STOP_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 136, "Wr S FVAL Stop");

                pioValue = long.Parse(txtLVAL_START_OS_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                // The OS timing fields sit in a second block at 144 to 150, with the same
                // start/stop order as the normal block.
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 144, "Wr S LVAL Start OS");

                pioValue = long.Parse(txtLVAL_STOP_OS_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 146, "Wr S LVAL Stop OS");

                pioValue = long.Parse(txtFVAL_START_OS_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 148, "Wr S FVAL Start OS");

                pioValue = long.Parse(txtFVAL_STOP_OS_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 150, "Wr S FVAL Stop OS");

                pioValue = long.Parse(txtInternalFVALLenST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                // The lines-per-frame value goes to 154, just after the OS block.
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 154, "Wr S Lines in Frm");

                pioValue = long.Parse(txt_SNR_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                // The value still goes through Make_4 like the others, but it is stored with
                // WriteCameraEEPROM_BYTE rather than the word write used for the neighbouring
                // fields.
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 36864, 156, "Wr S SNR AFEA");

                pioValue = long.Parse(txtPDM_H_OFFSET_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                // The PDM offsets go to 164 and 166 as words.
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 164, "Wr S PDM H");

                pioValue = long.Parse(txtPDM_V_OFFSET_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 166, "Wr S PDM V");

                pioValue = long.Parse(txtInternalLVALLenST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                // Written last, but its offset 128 is below every other field in this branch, so
                // statement order does not follow address order. The label passed here repeats the
                // one used for offset 130.
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 36864, 128, "Wr S LVAL Start");

            }
            else if ((Global.var.CameraType == "00EB") || (Global.var.CameraType == "00F1") || (Global.var.CameraType == "10EB"))
            {

                // For these three types, each field is sent with WriteCamera on "03"/"0c" and then
                // a fixed Send string that is different for each field. The two calls belong
                // together and in this order, so moving or copying a block means carrying the
                // WriteCamera call, its matching fixed string and the label with it.
                pioValue = long.Parse(txtLVAL_START_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S LVAL Start");
                SerialFunctions.strings.Send("{w030d03BE3F}", true, "Wr S LVAL Start");

                pioValue = long.Parse(txtLVAL_STOP_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S LVAL Stop");
                SerialFunctions.strings.Send("{w030d03C03D}", true, "Wr S LVAL Stop");

                pioValue = long.Parse(txtFVAL_START_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S FVAL Start");
                SerialFunctions.strings.Send("{w030d03C23B}", true, "Wr S FVAL Start");

                pioValue = long.Parse(txtFVAL_STOP_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S FVAL Stop");
                SerialFunctions.strings.Send("{w030d03C439}", true, "Wr S FVAL Stop");

                // In this branch the SNR and PDM fields are sent between the normal and the OS
                // timing fields, an order that differs from the 00EF branch.
                pioValue = long.Parse(txt_SNR_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S SNR AFEA");
                SerialFunctions.strings.Send("{w030e03a756}", true, "Wr S SNR AFEA");

                pioValue = long.Parse(txtPDM_H_OFFSET_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S PDM H");
                SerialFunctions.strings.Send("{w030e03cc31}", true, "Wr S PDM H");

                pioValue = long.Parse(txtPDM_V_OFFSET_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S PDM V");
                SerialFunctions.strings.Send("{w030e03cd30}", true, "Wr S PDM V");

                // The OS timing fields follow the same WriteCamera-then-Send pattern, each with
                // its own fixed string.
                pioValue = long.Parse(txtLVAL_START_OS_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S LVAL Start OS");
                SerialFunctions.strings.Send("{w030d03F409}", true, "Wr S LVAL Start OS");

                pioValue = long.Parse(txtLVAL_STOP_OS_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S LVAL Stop OS");
                SerialFunctions.strings.Send("{w030d03F607}", true, "Wr S LVAL Stop OS");

                pioValue = long.Parse(txtFVAL_START_OS_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S FVAL Start OS");
                SerialFunctions.strings.Send("{w030d03F805}", true, "Wr S FVAL Start OS");
                

                pioValue = long.Parse(txtFVAL_STOP_OS_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S FVAL Stop OS");
                SerialFunctions.strings.Send("{w030d03FA03}", true, "Wr S FVAL Stop OS");

            }
            else if (Global.var.CameraType == "00EC")
            {
                // For 00EC, each 12-bit start/stop pair is split into two low bytes and one shared
                // byte that holds both top nibbles. Value holds the start, Value2 the stop, and
                // NIB the packed nibbles.
                long Value = 0;
                long Value2 = 0;
                long NIB = 0;

                Value = long.Parse(txtLVAL_START_ST.Text);
                NIB = (Value & 0x0F00) >> 8;
                Value = (Value & 0xFF);
                Value2 = long.Parse(txtLVAL_STOP_ST.Text);
                NIB = NIB | ((Value2 & 0xF00) >> 4);
                Value2 = (Value2 & 0xFF);

                // The stop's low byte is placed before the start's low byte in the word text. In
                // the example above that is "56" followed by "23".
                pioValueHex = SerialFunctions.strings.Make_2(Value2.ToString("X"))
                              + SerialFunctions.strings.Make_2(Value.ToString("X"));
                // The word goes to 36 and the nibble byte to 38 under base 0x380. This is the same
                // layout the 00EA branch writes byte by byte at 36, 37 and 38.
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 0x380, 36, "Write LVAL EEPROM");

                pioValueHex = SerialFunctions.strings.Make_4(NIB.ToString("X"));
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 38, "Write LVAL EEPROM");

                // The FVAL pair uses the same packing, with its word at 84 and its nibble byte at
                // 86.
                Value = long.Parse(txtFVAL_START_ST.Text);
                NIB = (Value & 0x0F00) >> 8;
                Value = (Value & 0xFF);
                Value2 = long.Parse(txtFVAL_STOP_ST.Text);
                NIB = NIB | ((Value2 & 0xF00) >> 4);
                Value2 = (Value2 & 0xFF);

                pioValueHex = SerialFunctions.strings.Make_2(Value2.ToString("X"))
                              + SerialFunctions.strings.Make_2(Value.ToString("X"));
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 0x380, 84, "Write FVAL EEPROM");

                pioValueHex = SerialFunctions.strings.Make_4(NIB.ToString("X"));
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 86, "Write FVAL EEPROM");

                // The SNR and PDM fields on 00EC are not written to EEPROM here. They use the same
                // WriteCamera and fixed-string pairs as the 00EB group.
                pioValue = long.Parse(txt_SNR_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S SNR AFEA");
                SerialFunctions.strings.Send("{w030e03a756}", true, "Wr S SNR AFEA");

                pioValue = long.Parse(txtPDM_H_OFFSET_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S PDM H");
                SerialFunctions.strings.Send("{w030e03cc31}", true, "Wr S PDM H");

                pioValue = long.Parse(txtPDM_V_OFFSET_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("03", "0c", pioValueHex, "Wr S PDM V");
                SerialFunctions.strings.Send("{w030e03cd30}", true, "Wr S PDM V");

                // The OS pairs repeat the packing: LVAL OS has its word at 68 and nibble at 70,
                // and FVAL OS has its word at 71 and nibble at 73, the same offsets the 00EA
                // branch uses.
                Value = long.Parse(txtLVAL_START_OS_ST.Text);
                NIB = (Value & 0x0F00) >> 8;
                Value = (Value & 0xFF);
                Value2 = long.Parse(txtLVAL_STOP_OS_ST.Text);
                NIB = NIB | ((Value2 & 0xF00) >> 4);
                Value2 = (Value2 & 0xFF);


                pioValueHex = SerialFunctions.strings.Make_2(Value2.ToString("X"))
                              + SerialFunctions.strings.Make_2(Value.ToString("X"));
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 0x380, 68, "Write LVAL EEPROM OS");

                pioValueHex = SerialFunctions.strings.Make_4(NIB.ToString("X"));
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 70, "Write LVAL EEPROM  OS");

                Value = long.Parse(txtFVAL_START_OS_ST.Text);
                NIB = (Value & 0x0F00) >> 8;
                Value = (Value & 0xFF);
                Value2 = long.Parse(txtFVAL_STOP_OS_ST.Text);
                NIB = NIB | ((Value2 & 0xF00) >> 4);
                Value2 = (Value2 & 0xFF);

                pioValueHex = SerialFunctions.strings.Make_2(Value2.ToString("X"))
                              + SerialFunctions.strings.Make_2(Value.ToString("X"));
                SerialFunctions.strings.WriteCameraEEPROM(pioValueHex, 0x380, 71, "Write FVAL EEPROM OS");

                pioValueHex = SerialFunctions.strings.Make_4(NIB.ToString("X"));
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 73, "Write FVAL EEPROM  OS");
            }
            else if (Global.var.CameraType == "00EA") {
                // For 00EA, every write is byte-wide and each low byte goes to its own offset. The
                // hex text is formatted in lower case ("x") here, unlike the "X" used elsewhere.
                long myValue = long.Parse(txtLVAL_START_ST.Text);
                // The mask keeps bits 0 to 7; for example, 0x123 gives 0x23, written to 36.
                long NIB = (myValue & 0xFF);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 36, "Wr EE Signal LVAL Start");

                long myValue2 = long.Parse(txtLVAL_STOP_ST.Text);
                NIB = (myValue2 & 0xFF);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 37, "Wr EE Signal LVAL Stop");

                // With start 0x123 and stop 0x456, this gives 0x01 | 0x40 = 0x41, which is written
                // to 38.
                NIB = ((myValue & 0x0F00) >> 8) | ((myValue2 & 0x0F00) >> 4);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 38, "Wr EE Signal LVAL NIB");

                // The FVAL pair reuses myValue and myValue2. Its low bytes go to 84 and 85 and its
                // nibble byte to 86.
                myValue = long.Parse(txtFVAL_START_ST.Text);
                NIB = (myValue & 0xFF);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 84, "Wr EE Signal FVAL Start");

                myValue2 = long.Parse(txtFVAL_STOP_ST.Text);
                NIB = (myValue2 & 0xFF);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 85, "Wr EE Signal FVAL Stop");

                NIB = ((myValue & 0x0F00) >> 8) | ((myValue2 & 0x0F00) >> 4);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 86, "Wr EE Signal FVAL NIB");

                // The OS pairs take offsets 68 to 70 for LVAL and 71 to 73 for FVAL, in the same
                // start, stop, nibble order.
                myValue = long.Parse(txtLVAL_START_OS_ST.Text);
                NIB = (myValue & 0xFF);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 68, "Wr EE Signal LVAL Start OS");

                myValue2 = long.Parse(txtLVAL_STOP_OS_ST.Text);
                NIB = (myValue2 & 0xFF);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 69, "Wr EE Signal LVAL Stop OS");

                NIB = ((myValue & 0x0F00) >> 8) | ((myValue2 & 0x0F00) >> 4);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 70, "Wr EE Signal LVAL NIB OS");

                myValue = long.Parse(txtFVAL_START_OS_ST.Text);
                NIB = (myValue & 0xFF);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 71, "Wr EE Signal FVAL Start OS");

                myValue2 = long.Parse(txtFVAL_STOP_OS_ST.Text);
                NIB = (myValue2 & 0xFF);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 72, "Wr EE Signal LVAL Stop OS");

                NIB = ((myValue & 0x0F00) >> 8) | ((myValue2 & 0x0F00) >> 4);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 73, "Wr EE Signal FVAL NIB");

                // The SNR's low byte goes to 39 and its nibble byte to 41; offset 40 is not
                // written by this branch.
                long myValue3 = long.Parse(txt_SNR_ST.Text);

                NIB = (myValue3 & 0xFF);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 39, "Wr EE Signal SNR LEFT");

                // myValue4 is fixed at 0, so the upper nibble of the byte at 41 is always zero and
                // only SNR bits 8 to 11 remain. For example, SNR 0x2A5 gives 0x02.
                long myValue4 = 0;
                NIB = ((myValue3 & 0x0F00) >> 8) | ((myValue4 & 0x0F00) >> 4);
                pioValueHex = NIB.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 41, "Wr EE Signal SNR NIB");

                // The PDM offsets are formatted without the 0xFF mask that the other fields in
                // this branch get before being written to 76 and 77.
                myValue = long.Parse(txtPDM_H_OFFSET_ST.Text);
                pioValueHex = myValue.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 76, "Wr EE Signal PDM H Offset");

                myValue = long.Parse(txtPDM_V_OFFSET_ST.Text);
                pioValueHex = myValue.ToString("x");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraEEPROM_BYTE(pioValueHex, 0x380, 77, "Wr EE Signal PDM V Offset");
            }
        }

        /// <summary>
        /// Fills the System boxes from live camera registers. Each reply is taken as hex text and
        /// shown in decimal. A reply that is not valid hex makes Int64.Parse throw, which stops the
        /// rest of the reads while boxes filled earlier keep their new values.
        /// </summary>
        private void cmdSysRead_Click(object sender, System.EventArgs e)
        {
            string pioValueHex = "";
            long pioValue = 0;

            // The value assigned here is replaced by the reply on the next line.
            pioValueHex = CameraFunctions.Common.dummy_read();
            pioValueHex = SerialFunctions.strings.Send("{r041b0005fb}", true, "Read TRO Left Start");
            pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
            txtTROLeftStart.Text = string.Format("{0}", pioValue);

            pioValueHex = SerialFunctions.strings.Send("{r041b0006fa}", true, "Read TRO right Start");
            pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
            txtTRORightStart.Text = string.Format("{0}", pioValue);

            pioValueHex = SerialFunctions.strings.Send("{r041b0007f9}", true, "Read TRO Size");
            pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
            txtTROSize.Text = string.Format("{0}", pioValue);

            pioValueHex = SerialFunctions.strings.Send("{r041b0008f8}", true, "Read LVAL Start");
            pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
            txtLVALStart.Text = string.Format("{0}", pioValue);

            pioValueHex = SerialFunctions.strings.Send("{r041b0009f7}", true, "Read LVAL Stop");
            pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
            txtLVALStop.Text = string.Format("{0}", pioValue);

            pioValueHex = SerialFunctions.strings.Send("{r041b000af6}", true, "Read FVAL Start");
            pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
            txtFVALStart.Text = string.Format("{0}", pioValue);

            pioValueHex = SerialFunctions.strings.Send("{r041b000bf5}", true, "Read FVAL Stop");
            pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
            txtFVALStop.Text = string.Format("{0}", pioValue);

            // On 00EC the SNR values come from register page "60" through ReadCamera. Other types
            // use fixed Send strings.
            if (Global.var.CameraType == "00EC")
            {
                pioValueHex = SerialFunctions.strings.ReadCamera("60", "00", "0000","Read SNR Left");
                pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                txtSNR_Left.Text = string.Format("{0}", pioValue);

                pioValueHex = SerialFunctions.strings.ReadCamera("05", "00", "0000","Read Mode Reg 1");;
                pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                // Bit 0x0400 of mode register 1 decides whether a right SNR exists. For example,
                // 0x0C00 has the bit set and enables the box, while 0x0800 does not.
                if ((pioValue & 0x0400) == 0x0400)
                {
                    txtSNR_Right.Enabled = true;
                    label19.Enabled = true;

                    pioValueHex = SerialFunctions.strings.ReadCamera("60", "01", "0000","Read SNR Right");
                    pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                    txtSNR_Right.Text = string.Format("{0}", pioValue);

                }
                else
                {
                    // The box is emptied as well as disabled. cmdSysWrite_Click checks Enabled
                    // before parsing it, so an empty box is never passed to long.Parse on that
                    // path.
                    txtSNR_Right.Text = "";
                    txtSNR_Right.Enabled = false;
                    label19.Enabled = false;
                }
            }
            else
            {
                // This branch fills both SNR boxes but does not change their Enabled state.
                pioValueHex = SerialFunctions.strings.Send("{r041b000ff1}", true, "Read SNR Left");
                pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                txtSNR_Left.Text = string.Format("{0}", pioValue);

                pioValueHex = SerialFunctions.strings.Send("{r041b0010f0}", true, "Read SNR Right");
                pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                txtSNR_Right.Text = string.Format("{0}", pioValue);
            }

            // The SNR size uses its own command here. On the write side it is sent as a hand-built
            // "{wFD5D...}" frame rather than through WriteCameraCounter.
            pioValueHex = SerialFunctions.strings.Send("{rfd5d000000}", true, "Read SNR Size");
            pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
            txtSNR_Size.Text = string.Format("{0}", pioValue);

            pioValueHex = SerialFunctions.strings.Send("{r041b0011ef}", true, "Read Tap Crack");
            pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
            txtL_R_CrackLoc.Text = string.Format("{0}", pioValue);

            // The binning offset is read for every camera type, but the else branch below disables
            // its box for types outside the four listed.
            pioValueHex = SerialFunctions.strings.ReadCamera("FD", "9F", "0000","Read Binning Offset");;
            pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
            txtBinningOffset.Text = string.Format("{0}", pioValue);

            // These four types get the FPGA PIO reads at FE 2A, 80, 82, 84 and 98. Only 00EF also
            // reads the HBLK and clamp registers. cmdSysWrite_Click uses the same type test for
            // its matching writes.
            if ((Global.var.CameraType == "00EF") || (Global.var.CameraType == "00F0") || (Global.var.CameraType == "00F1") || (Global.var.CameraType == "00F4"))
            {
                pioValueHex = SerialFunctions.strings.ReadCamera("FE", "2A", "0000","Read PIO 0x2a");;
                pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                txtT_B_CrackLoc.Text = string.Format("{0}", pioValue);

                pioValueHex = SerialFunctions.strings.ReadCamera("FE", "80", "0000", "Read PIO 0x80");
                pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                txtFPGA_HCLK_DT.Text = string.Format("{0}", pioValue);

                pioValueHex = SerialFunctions.strings.ReadCamera("FE", "82", "0000", "Read PIO 0x82");
                pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                txtFPGA_HCLK_ST.Text = string.Format("{0}", pioValue);

                pioValueHex =SerialFunctions.strings.ReadCamera("FE", "84", "0000", "Read PIO 0x84");
                pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                txtFPGA_FVAL.Text = string.Format("{0}", pioValue);

                pioValueHex = SerialFunctions.strings.ReadCamera("FE", "98", "0000", "Read PIO 0x98");
                pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                txtFPGA_LVAL.Text = string.Format("{0}", pioValue);

                if (Global.var.CameraType == "00EF")
                {
                    // The output mode picks the HBLK register: 0 or 2 selects "73"/"01" and any
                    // other value selects "73"/"00". The write handler applies the same test, so
                    // the two address the same register as long as camera_output does not change
                    // between them.
                    var outmode = CameraFunctions.Common.camera_output;

                    if ((outmode == 0) || (outmode == 2))
                    {
                        pioValueHex = SerialFunctions.strings.ReadCamera("73", "01", "0000",
                                                                         "Rd Single HBLK Len");
                    }
                    else
                    {
                        pioValueHex = SerialFunctions.strings.ReadCamera("73", "00", "0000",
                                                                         "Rd Dual HBLK Len");
                    }
                    pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                    txtHblkLen.Text = string.Format("{0}", pioValue);

                    pioValueHex = SerialFunctions.strings.ReadCamera("74", "00", "0000", "Rd CLP Start");
                    pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                    txtBlackStart.Text = string.Format("{0}", pioValue);

                    pioValueHex = SerialFunctions.strings.ReadCamera("74", "01", "0000", "Rd CLP Len");
                    pioValue = System.Int64.Parse(pioValueHex, System.Globalization.NumberStyles.HexNumber);
                    txtBlackLen.Text = string.Format("{0}", pioValue);
                }
            }
            else
            {
                // The boxes are disabled, but only the clamp boxes are cleared. Any stale text
                // left in the FPGA boxes is not sent, because cmdSysWrite_Click skips those writes
                // for these camera types.
                txtT_B_CrackLoc.Enabled = false;
                label22.Enabled = false;

                txtFPGA_HCLK_DT.Enabled = false;
                txtFPGA_HCLK_ST.Enabled = false;
                txtFPGA_FVAL.Enabled = false;
                txtFPGA_LVAL.Enabled = false;
                txtHblkLen.Enabled = false;
                txtBlackStart.Enabled = false;
                txtBlackLen.Enabled = false;
                txtBlackStart.Text = "";
                txtBlackLen.Text = "";
                label88.Enabled = false;
                label89.Enabled = false;
                label90.Enabled = false;
                txtBinningOffset.Enabled = false;
                label91.Enabled = false;
            }            
        }

        /// <summary>
        /// Sends the System boxes back to the camera: decimal text is parsed, formatted as hex and
        /// written, mostly through WriteCameraCounter with a numeric index. A box that is empty or
        /// non-numeric makes long.Parse throw, which stops the remaining writes.
        /// </summary>
        private void cmdSysWrite_Click(object sender, System.EventArgs e)
        {
            string pioValueHex = "";
            long pioValue = 0;

            // As in the other handlers, this is called before any write and its result is not
            // used.
            CameraFunctions.Common.dummy_read();
            // LVAL and FVAL go to counters 8 to 11 and TRO to 5 to 7. These pair with the boxes
            // cmdSysRead_Click fills from the matching read commands.
            pioValue = long.Parse(txtLVALStart.Text);
            pioValueHex = pioValue.ToString("X");
            pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
            // Example: 1000 in the box becomes "3E8" before Make_4 and the counter write.
            SerialFunctions.strings.WriteCameraCounter( pioValueHex, 8, "LVAL Start");

            pioValue = long.Parse(txtLVALStop.Text);
            pioValueHex = pioValue.ToString("X");
            pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
            SerialFunctions.strings.WriteCameraCounter(pioValueHex, 9, "LVAL Stop");
            
            pioValue = long.Parse(txtFVALStart.Text);
            pioValueHex = pioValue.ToString("X");
            pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
            SerialFunctions.strings.WriteCameraCounter(pioValueHex, 10, "FVAL Start");
            

            pioValue = long.Parse(txtFVALStop.Text);
            pioValueHex = pioValue.ToString("X");
            pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
            SerialFunctions.strings.WriteCameraCounter(pioValueHex, 11, "FVAL Stop");


            pioValue = long.Parse(txtTROLeftStart.Text);
            pioValueHex = pioValue.ToString("X");
            pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
            SerialFunctions.strings.WriteCameraCounter(pioValueHex, 5, "TRO Left Start");
            
            pioValue = long.Parse(txtTRORightStart.Text);
            pioValueHex = pioValue.ToString("X");
            pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
            SerialFunctions.strings.WriteCameraCounter(pioValueHex, 6, "TRO Right Start");
            
            pioValue = long.Parse(txtTROSize.Text);
            pioValueHex = pioValue.ToString("X");
            pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
            SerialFunctions.strings.WriteCameraCounter(pioValueHex, 7, "TRO Size");

            // SNR Left goes to counter 15 on every camera type. The right SNR uses counter 16 and
            // the tap crack uses counter 17.
            pioValue = long.Parse(txtSNR_Left.Text);
            pioValueHex = pioValue.ToString("X");
            pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
            SerialFunctions.strings.WriteCameraCounter(pioValueHex, 15, "SNR Left");
            
            // cmdSysRead empties and disables this box on 00EC cameras without a right SNR.
            if (txtSNR_Right.Enabled)
            {
                pioValue = long.Parse(txtSNR_Right.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCameraCounter(pioValueHex, 16, "SNR Right");
            }

            pioValue = long.Parse(txtSNR_Size.Text);
            pioValueHex = pioValue.ToString("X");
            pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
            // The frame is built here: the fixed "{wFD5D" prefix, the formatted value, a checksum
            // computed by SerialFunctions.strings.checksum over the Make_4 text of that value, and
            // the closing brace.
            SerialFunctions.strings.Send("{wFD5D" + pioValueHex + SerialFunctions.strings.checksum(SerialFunctions.strings.Make_4(pioValueHex)) + "}", true, "Write SNR Size");

            pioValue = long.Parse(txtL_R_CrackLoc.Text);
            pioValueHex = pioValue.ToString("X");
            pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
            SerialFunctions.strings.WriteCameraCounter(pioValueHex, 17, "Tap Crack L-R");

            // This is the same four-type test as in cmdSysRead_Click, so boxes that the read
            // disabled for other types are not parsed here.
            if ((Global.var.CameraType == "00EF") || (Global.var.CameraType == "00F0") || (Global.var.CameraType == "00F1") || (Global.var.CameraType == "00F4"))
            {
                // The T-B crack location is read for all four types but written as counter 18 only
                // on 00EF.
                if (Global.var.CameraType == "00EF")
                {
                    pioValue = long.Parse(txtT_B_CrackLoc.Text);
                    pioValueHex = pioValue.ToString("X");
                    pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                    SerialFunctions.strings.WriteCameraCounter(pioValueHex, 18, "Tap Crack T-B");
                }
                
                // The FPGA values go back to page "FE" at the same addresses 80, 82, 84 and 98
                // that the read used, through WriteCamera instead of a counter index.
                pioValue = long.Parse(txtFPGA_HCLK_DT.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("FE", "80", pioValueHex, "Write PIO 0x80");

                pioValue = long.Parse(txtFPGA_HCLK_ST.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("FE", "82", pioValueHex, "Write PIO 0x82");


                pioValue = long.Parse(txtFPGA_FVAL.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("FE", "84", pioValueHex, "Write PIO 0x84");

                pioValue = long.Parse(txtFPGA_LVAL.Text);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                SerialFunctions.strings.WriteCamera("FE", "98", pioValueHex, "Write PIO 0x98");

                if (Global.var.CameraType == "00EF")
                {
                    var outmode = CameraFunctions.Common.camera_output;
                    // hblk
                    pioValue = long.Parse(txtHblkLen.Text);
                    pioValueHex = pioValue.ToString("X");
                    pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);

                    // This follows the same output-mode rule as the read, so single mode (0 or 2)
                    // writes "73"/"01" and any other value writes "73"/"00".
                    if ((outmode == 0) || (outmode == 2))
                    {
                        SerialFunctions.strings.WriteCamera("73", "01", pioValueHex, "Wr Single HBLK Len");
                    }
                    else
                    {
                        SerialFunctions.strings.WriteCamera("73", "00", pioValueHex, "Wr Dual HBLK Len");
                    }

                    // black
                    pioValue = long.Parse(txtBlackStart.Text);
                    pioValueHex = pioValue.ToString("X");
                    pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                    SerialFunctions.strings.WriteCamera("74", "00", pioValueHex, "Wr CLP Start");

                    pioValue = long.Parse(txtBlackLen.Text);
                    pioValueHex = pioValue.ToString("X");
                    pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                    SerialFunctions.strings.WriteCamera("74", "01", pioValueHex, "Wr CLP Len");
                }
                

                pioValue = long.Parse(txtBinningOffset.Text);
                // Only the low 4 bits are kept; for example, 21 (0x15) becomes 5.
                pioValue = pioValue & 0x0F;
                // The box is rewritten with the masked number, so after the click it shows the
                // value actually sent rather than what was typed.
                txtBinningOffset.Text = string.Format("{0}", pioValue);
                pioValueHex = pioValue.ToString("X");
                pioValueHex = SerialFunctions.strings.Make_4(pioValueHex);
                // The register is given as "9f" here and as "9F" in the read handler.
                SerialFunctions.strings.WriteCamera("FD", "9f", pioValueHex, "Binning Offset");

			}
        }
    }
}

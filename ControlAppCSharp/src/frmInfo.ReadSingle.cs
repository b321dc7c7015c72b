namespace ControlAppCSharp
{
    partial class frmInfo : global::System.Windows.Forms.Form
    {
        private void cmdEEReadSingle_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            long b;
            long lval_stop, lval_start, lval_nib;
            string PDM = "0E";

            // perform a dummy read
            CameraFunctions.Common.dummy_read();

            if (Global.var.CameraType == "00EF")
            {
                b = long.Parse(SerialFunctions.strings.Send("{r030d9082ee}", true, "Read EE Single LVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_START_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d9084ec}", true, "Read EE Single LVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_STOP_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d9086ea}", true, "Read EE Single FVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_START_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d9088e8}", true, "Read EE Single FVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_STOP_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d9090e0}", true, "Read EE Single LVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_START_OS_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d9092de}", true, "Read EE Single LVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_STOP_OS_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d9094dc}", true, "Read EE Single FVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_START_OS_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d9096da}", true, "Read EE Single FVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_STOP_OS_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.ReadCamera("03", "0E", "909C", "Read EE Single SNR LEFT"), System.Globalization.NumberStyles.HexNumber);
                txt_SNR_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d90A4cc}", true, "Read EE Single PDM H Offset"), System.Globalization.NumberStyles.HexNumber);
                txtPDM_H_OFFSET_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d90a6ca}", true, "Read EE Single PDM V Offset"), System.Globalization.NumberStyles.HexNumber);
                txtPDM_V_OFFSET_ST.Text = string.Format("{0}", b);
                
                b = long.Parse(SerialFunctions.strings.Send("{r030d9080f0}", true, "Read EE Single Internal LVAL"), System.Globalization.NumberStyles.HexNumber);
                txtInternalLVALLenST.Text = string.Format("{0}", b);
                
                b = long.Parse(SerialFunctions.strings.Send("{r030d909ad6}", true, "Read EE Single Internal FVAL"), System.Globalization.NumberStyles.HexNumber);
                txtInternalFVALLenST.Text = string.Format("{0}", b);
            }
            else if (Global.var.CameraType == "00EB" || Global.var.CameraType == "00F1" || Global.var.CameraType == "10EB")
            {
                b = long.Parse(SerialFunctions.strings.Send("{r030d03BE3F}", true, "Read EE Single LVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_START_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d03C03D}", true, "Read EE Single LVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_STOP_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d03C23B}", true, "Read EE Single FVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_START_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d03C439}", true, "Read EE Single FVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_STOP_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030e03a756}", true, "Read EE Single SNR LEFT"), System.Globalization.NumberStyles.HexNumber);
                txt_SNR_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030e03cc31}", true, "Read EE Single PDM H Offset"), System.Globalization.NumberStyles.HexNumber);
                txtPDM_H_OFFSET_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030e03cd30}", true, "Read EE Single PDM V Offset"), System.Globalization.NumberStyles.HexNumber);
                txtPDM_V_OFFSET_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d03F409}", true, "Read EE Single LVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_START_OS_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d03F607}", true, "Read EE Single LVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtLVAL_STOP_OS_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d03F805}", true, "Read EE Single FVAL Start"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_START_OS_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030d03FA03}", true, "Read EE Single FVAL Stop"), System.Globalization.NumberStyles.HexNumber);
                txtFVAL_STOP_OS_ST.Text = string.Format("{0}", b);

                txtInternalLVALLenST.Enabled = false;
                label62.Enabled = false;
                txtInternalFVALLenST.Enabled = false;
                label64.Enabled = false;
            }
            else if (Global.var.CameraType == "00EC")
            {
                b = long.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03A4", "Read EEPROM LVAL"), System.Globalization.NumberStyles.HexNumber);
                long b2 = long.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03A6", "Read EEPROM LVAL"), System.Globalization.NumberStyles.HexNumber);
                lval_stop = b >> 8;
                lval_start = b & 0xff;
                lval_start += (b2 & 0xf) << 8;
                lval_stop += ((b2 >> 4) & 0xf) << 8;
                txtLVAL_START_ST.Text = string.Format("{0}", lval_start);
                txtLVAL_STOP_ST.Text = string.Format("{0}", lval_stop);

                b = long.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03D4", "Read EEPROM FVAL"), System.Globalization.NumberStyles.HexNumber);
                b2 = long.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03D6", "Read EEPROM FVAL"), System.Globalization.NumberStyles.HexNumber);
                lval_stop = b >> 8;
                lval_start = b & 0xff;
                lval_start += (b2 & 0xf) << 8;
                lval_stop += ((b2 >> 4) & 0xf) << 8;
                txtFVAL_START_ST.Text = string.Format("{0}", lval_start);
                txtFVAL_STOP_ST.Text = string.Format("{0}", lval_stop);

                b = long.Parse(SerialFunctions.strings.ReadCamera("03", "0e", "03A7", "RD EE Signle SNR LEFT"), System.Globalization.NumberStyles.HexNumber);
                txt_SNR_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030e03cc31}", true, "Read EE Single PDM H Offset"), System.Globalization.NumberStyles.HexNumber);
                txtPDM_H_OFFSET_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.Send("{r030e03cd30}", true, "Read EE Single PDM V Offset"), System.Globalization.NumberStyles.HexNumber);
                txtPDM_V_OFFSET_ST.Text = string.Format("{0}", b);

                b = long.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03C4", "Read EEPROM LVAL OS"), System.Globalization.NumberStyles.HexNumber);
                b2 = long.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03C6", "Read EEPROM LVAL OS"), System.Globalization.NumberStyles.HexNumber);
                lval_stop = b >> 8;
                lval_start = b & 0xff;
                lval_start += (b2 & 0xf) << 8;
                lval_stop += ((b2 >> 4) & 0xf) << 8;
                txtLVAL_START_OS_ST.Text = string.Format("{0}", lval_start);
                txtLVAL_STOP_OS_ST.Text = string.Format("{0}", lval_stop);

                b = long.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03C7", "Read EEPROM FVAL OS"), System.Globalization.NumberStyles.HexNumber);
                b2 = long.Parse(SerialFunctions.strings.ReadCamera("03", "0d", "03C9", "Read EEPROM FVAL OS"), System.Globalization.NumberStyles.HexNumber);
                lval_stop = b >> 8;
                lval_start = b & 0xff;
                lval_start += (b2 & 0xf) << 8;
                lval_stop += ((b2 >> 4) & 0xf) << 8;
                txtFVAL_START_OS_ST.Text = string.Format("{0}", lval_start);
                txtFVAL_STOP_OS_ST.Text = string.Format("{0}", lval_stop);

                txtInternalLVALLenST.Enabled = false;
                label62.Enabled = false;
                txtInternalFVALLenST.Enabled = false;
                label64.Enabled = false;
            }
            else if (Global.var.CameraType == "00EA")
            {
                long b2;
                long b3;
                long b5;  // right

                // lval start
                long hx = 932;
                string addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal LVAL Start"),
                    System.Globalization.NumberStyles.HexNumber);
                
                // lval stop
                hx = 933;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                lval_stop = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal LVAL Stop"),
                    System.Globalization.NumberStyles.HexNumber);

                hx = 934;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b3 = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal LVAL NIB"),
                    System.Globalization.NumberStyles.HexNumber);
                b = b + (((b3 & 0xf)) << 8);
                txtLVAL_START_ST.Text = string.Format("{0}", b);

                lval_stop = lval_stop + (((b3 & 0xf0)) << 4);
                txtLVAL_STOP_ST.Text = string.Format("{0}", lval_stop);








                // fval start
                hx = 980;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                lval_start = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal FVAL Start"),
                    System.Globalization.NumberStyles.HexNumber);

                // FVAL Stop
                hx = 981;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                lval_nib = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal FVAL Stop"),
                    System.Globalization.NumberStyles.HexNumber);

                hx = 982;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b2 = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal FVAL NIB"),
                    System.Globalization.NumberStyles.HexNumber);

                lval_start = lval_start + (((b2 & 0xf)) << 8);
                txtFVAL_START_ST.Text = string.Format("{0}", lval_start);

                lval_nib = lval_nib + (((b2 & 0xf0)) << 4);
                txtFVAL_STOP_ST.Text = string.Format("{0}", lval_nib);






                // lval start
                hx = 964;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal LVAL Start OS"),
                    System.Globalization.NumberStyles.HexNumber);

                // lval stop
                hx = 965;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                lval_stop = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal LVAL Stop OS"),
                    System.Globalization.NumberStyles.HexNumber);

                hx = 966;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b3 = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal LVAL NIB OS"),
                    System.Globalization.NumberStyles.HexNumber);
                b = b + (((b3 & 0xf)) << 8);
                txtLVAL_START_OS_ST.Text = string.Format("{0}", b);

                lval_stop = lval_stop + (((b3 & 0xf0)) << 4);
                txtLVAL_STOP_OS_ST.Text = string.Format("{0}", lval_stop);






                // fval start
                hx = 967;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                lval_start = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal FVAL Start OS"),
                    System.Globalization.NumberStyles.HexNumber);

                // FVAL Stop
                hx = 968;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                lval_nib = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal FVAL Stop OS"),
                    System.Globalization.NumberStyles.HexNumber);

                hx = 969;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b2 = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal FVAL NIB OS"),
                    System.Globalization.NumberStyles.HexNumber);

                lval_start = lval_start + (((b2 & 0xf)) << 8);
                txtFVAL_START_OS_ST.Text = string.Format("{0}", lval_start);

                lval_nib = lval_nib + (((b2 & 0xf0)) << 4);
                txtFVAL_STOP_OS_ST.Text = string.Format("{0}", lval_nib);

                 


                // SNR Left and right.
                // SNR Left
                hx = 935;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal SNR LEFT"),
                    System.Globalization.NumberStyles.HexNumber);

                // SNR Right
                hx = 936;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b5 = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal SNR Right"),
                    System.Globalization.NumberStyles.HexNumber);

                hx = 937;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b2 = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal SNR NIB"),
                    System.Globalization.NumberStyles.HexNumber);
                b += ((b2 & 0xf) << 8);
                txt_SNR_ST.Text = string.Format("{0}", b);


                // PDM Offset H
                hx = 972;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal PDM H Offset"),
                    System.Globalization.NumberStyles.HexNumber);
                txtPDM_H_OFFSET_ST.Text = string.Format("{0}", b);

                // PDM Offset V
                hx = 973;
                addr = hx.ToString("x");
                addr = SerialFunctions.strings.Make_4(addr);
                b = long.Parse(SerialFunctions.strings.ReadCamera("03", PDM, addr, "Rd EE Signal PDM V Offset"),
                    System.Globalization.NumberStyles.HexNumber);
                txtPDM_V_OFFSET_ST.Text = string.Format("{0}", b);
            }
        }
    }
}

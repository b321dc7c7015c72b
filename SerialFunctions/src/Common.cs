using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SerialFunctions;

namespace CameraFunctions
{
    /// <summary>
    /// Camera values both programs ask for by name. Each member goes to the camera through
    /// strings.ReadCamera / WriteCamera / the EEPROM helpers, with the registers the tool windows
    /// use for the same value: identity reads at 07/00 (the data word selects the item), EEPROM
    /// words through 03/0C + 03/0D, PIO bytes at FD, the SPI transfer buffer at 61/10 (index in the
    /// high byte, value in the low byte), trigger exposure at 02/00 in hundredths of a ms.
    /// </summary>
    public class Common
    {
        // The same reader INIFile uses in the test program.
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
             string key, string def, StringBuilder retVal,
        int size, string filePath);

        /// <summary>
        /// Stored only; frmReadout sets it with the data format radios and writes no register for
        /// it.
        /// </summary>
        public static int bit_depth = 12;

        //---------------------------------------------------------
        // The same harmless read FrmModeReg_HSV sends ahead of its register reads
        //---------------------------------------------------------
        public static string dummy_read()
        {
            return strings.ReadCamera("04", "07", "0000", "Dummy read");
        }

        public static long serial_number
        {
            get { return long.Parse(strings.ReadCamera("07", "00", "0002", "Read camera serial number"), NumberStyles.HexNumber); }
        }

        /// <summary>
        /// The model number as the four hex digits the camera sends, e.g. "00EF"; the same text the
        /// windows compare Global.var.CameraType with.
        /// </summary>
        public static string camera_family
        {
            get { return strings.ReadCamera("07", "00", "0000", "Read Model Number"); }
        }

        public static string microcontroller_major_rev
        {
            get { return strings.ReadCamera("07", "00", "0003", "Read uC Rev major"); }
        }

        public static string microcontroller_minor_rev
        {
            get { return strings.ReadCamera("07", "00", "0008", "Read uC Rev minor"); }
        }

        public static string FPGA_major_rev
        {
            get { return strings.ReadCamera("07", "00", "0004", "Read FPGA Rev major"); }
        }

        public static string FPGA_minor_rev
        {
            get { return strings.ReadCamera("07", "00", "0007", "Read FPGA Rev Minor"); }
        }

        /// <summary>
        /// MHz with two decimals; the camera keeps hundredths (0x0FA0 = 4000 gives "40.00"), as
        /// frmInfo shows it.
        /// </summary>
        public static string clock_rate
        {
            get
            {
                double num = long.Parse(strings.ReadCamera("07", "00", "0006", "Read Clock Rate"), NumberStyles.HexNumber);
                return string.Format("{0:0.00}", num / 100.0);
            }
        }

        /// <summary>
        /// Degrees C as a number in text, through strings.read_temp (item 9 of the 07/00 reads).
        /// </summary>
        public static string temperature
        {
            get { return strings.read_temp("{r07000009f7}").ToString(); }
        }

        /// <summary>
        /// The substrate voltage is kept in hundredths of a volt in the EEPROM word beside the
        /// clock rate: block 384 for type "00EC", block 896 for the others, as frmInfo places the
        /// clock rate. Shown with two decimals, e.g. 0x041A = 1050 gives "10.50".
        /// </summary>
        public static string get_sub_voltage(string camera_type)
        {
            string address = strings.Make_4((sub_voltage_address(camera_type)).ToString("X"));
            double num = long.Parse(strings.ReadCamera("03", "0d", address, "Read Substrate"), NumberStyles.HexNumber);
            return string.Format("{0:0.00}", num / 100.0);
        }

        public static void set_sub_voltage(string camera_type, float volts)
        {
            long num = (long)Math.Round(volts * 100.0);
            strings.WriteCameraEEPROM(strings.Make_4(num.ToString("X")), sub_voltage_address(camera_type), 0, "Wr Substrate");
        }

        private static long sub_voltage_address(string camera_type)
        {
            if (camera_type == "00EC")
                return 384 + 8;
            return 896 + 22;
        }

        //---------------------------------------------------------
        // PIO bytes, read and written as frmReadout does at FD/B3
        //---------------------------------------------------------
        public static UInt16 GPIO_read_byte(int reg)
        {
            return UInt16.Parse(strings.ReadCamera("FD", strings.Make_2(reg.ToString("X")), "0000", "PIO Read Byte"), NumberStyles.HexNumber);
        }

        public static void GPIO_write_byte(int reg, UInt16 value)
        {
            strings.WriteCamera("FD", strings.Make_2(reg.ToString("X")), strings.Make_4(value.ToString("X")), "PIO Write Byte");
        }

        /// <summary>
        /// One byte into the SPI transfer buffer; a "64","01" page write then stores the buffer.
        /// The index goes in the high byte and the value in the low byte, as frmSaveLoadFiles packs
        /// 61/10: index 0x1A, value 0xFF gives "1AFF".
        /// </summary>
        public static void spi_byte_write(long index, long data)
        {
            string ad = index.ToString("X") + (data & 0xff).ToString("X2");
            strings.WriteCamera("61", "10", strings.Make_4(ad), "SPI Wr Byte " + index.ToString("X"));
        }

        /// <summary>
        /// Readout mode command at 04/03 (the register frmReadout sends DTDE, 0x000D, to): FR 2,
        /// TPE 3, TDE 4, TME 0x0E.
        /// </summary>
        public static void readout_mode(string mode)
        {
            string code = "";
            if (mode == "FR") code = "0002";
            else if (mode == "TPE") code = "0003";
            else if (mode == "TDE") code = "0004";
            else if (mode == "TME") code = "000E";
            strings.WriteCamera("04", "03", code, "Write " + mode);
        }

        /// <summary>
        /// Sensor tap mode, register 04/00 low nibble as frmReadout reads it: 0 single, 1 dual,
        /// 3 quad.
        /// </summary>
        public static int camera_output
        {
            get { return (int)(Convert.ToInt64(strings.ReadCamera("04", "00", "0000", "Read Readout Mode"), 16) & 0xF); }
            set { strings.WriteCamera("04", "00", strings.Make_4(value.ToString("X")), "Write Readout Mode"); }
        }

        /// <summary>
        /// Trigger exposure in ms. The camera keeps hundredths of a ms at 02/00 ("Write Trig
        /// Exposure" in frmReadout), so 12.5 is written as 0x04E2 and reads back as 12.5.
        /// </summary>
        public static double TPE
        {
            get { return Convert.ToInt64(strings.ReadCamera("02", "00", "0000", "Read Trig Exposure"), 16) / 100.0; }
            set
            {
                long num = (long)Math.Round(value * 100.0);
                strings.WriteCamera("02", "00", strings.Make_4(num.ToString("X")), "Write Trig Exposure");
            }
        }

        /// <summary>
        /// The value of one key in one section of Global.var.INI.INI_filename, cut at its first
        /// tab, read as INIFile.GetIniSettings reads it.
        /// </summary>
        public static string GetIniSettings(string strKey, string strSection)
        {
            string strValue;
            StringBuilder temp = new StringBuilder(1024);
            GetPrivateProfileString(strSection, strKey, "NOT FOUND", temp, 1024, Global.var.INI.INI_filename);
            strValue = temp.ToString();
            int val = strings.instr(strValue, "\t");
            if (val > 0)
            {
                strValue = strings.left(strValue, val);
            }
            else
            {
                if (MessageBox.Show("INI File Parse Error", "Parsing " + strValue, MessageBoxButtons.OK) == DialogResult.OK)
                { System.Environment.Exit(0); }
            }
            return strValue;
        }

        /// <summary>
        /// Saves the camera EEPROM in the address,data,space lines of frmSaveLoadFiles' factory
        /// file: file_name + ".fca" holds the two user blocks (A), file_name + ".fcb" the
        /// factory MFG and Sensor space (B). Report.cs passes false for both flags and nothing
        /// else calls it, so they select nothing here.
        /// </summary>
        public static void saveCameraSettings_AB(string file_name, bool flag1, bool flag2)
        {
            using (StreamWriter sw = new StreamWriter(file_name + ".fca"))
            {
                save_header(sw);
                save_words(sw, 0x0000, 0x0200, "USER PIO Space");
                save_words(sw, 0x0200, 0x0400, "USER Mode Space");
                save_words(sw, 0x0400, 0x0480, "USER Name Space");
                save_words(sw, 0x0800, 0x0A00, "USER PIO Space");
                save_words(sw, 0x0A00, 0x0C00, "USER Mode Space");
                save_words(sw, 0x0C00, 0x0C80, "USER Name Space");
            }
            using (StreamWriter sw = new StreamWriter(file_name + ".fcb"))
            {
                save_header(sw);
                save_words(sw, 0x4000, 0x4200, "USER MFG Space");
                save_words(sw, 0x4200, 0x4400, "USER Sensor Space");
            }
        }

        private static void save_header(StreamWriter sw)
        {
            sw.WriteLine("// Camera serial number ," + serial_number.ToString());
            sw.WriteLine("// Micro Major rev ," + microcontroller_major_rev);
            sw.WriteLine("// Micro Minor rev ," + microcontroller_minor_rev);
            sw.WriteLine("// FPGA Major rev ," + FPGA_major_rev);
            sw.WriteLine("// FPGA Minor rev ," + FPGA_minor_rev);
            sw.WriteLine("// Model ," + int.Parse(camera_family, NumberStyles.HexNumber).ToString());
            sw.WriteLine("// Date," + System.DateTime.Now);
        }

        private static void save_words(StreamWriter sw, long start, long end, string space)
        {
            for (long eeAddress = start; eeAddress < end; eeAddress += 2)
            {
                string address = eeAddress.ToString("X4");
                string data = strings.ReadCamera("03", "0d", address, "Read EE Word");
                sw.WriteLine(address + "," + data + "," + space);
            }
        }
    }
}

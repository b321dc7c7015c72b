/*
 * Loads camera-test settings from an INI file into the shared static Global.var structure.
 * open_ini_file lets the user pick the file and stores its path in Global.var.INI.INI_filename.
 * GetIniSettings reads that path through the Win32 GetPrivateProfileString call, so the path must
 * be set before From_INI runs. From_INI calls GetIniSettings once per setting and converts typed
 * values with bool, int and double Parse. Malformed text therefore throws out of From_INI partway
 * through, leaving the earlier fields already assigned.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace selsaVel
{
    class INIFile
    {
        // Determine INI file settings.  INI Strings
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
             string key, string def, StringBuilder retVal,
        int size, string filePath);

        /// <summary>
        /// Returns the value of strKey in section strSection. The key comes first in this method's
        /// parameters but is passed second to the API. Every call reopens the file named by
        /// Global.var.INI.INI_filename, so that field must hold a valid path first.
        /// </summary>
        public static string GetIniSettings(string strKey, string strSection)
        {
            string strValue;
            // The API writes at most 1024 characters, terminator included, so any longer value
            // comes back cut short.
            StringBuilder temp = new StringBuilder(1024);
            // "NOT FOUND" is returned when the section or key is absent. It contains no tab, so a
            // missing key always ends up in the error branch below.
            GetPrivateProfileString(strSection, strKey, "NOT FOUND", temp, 1024, Global.var.INI.INI_filename);
            strValue = temp.ToString();
            int val = 0;
            char tab = '\t';
            // Values are expected to carry a tab after the setting. Only when the helper reports a
            // tab position above zero is the value cut by left to the text up to that position,
            // which drops any trailing remark.
            if (SerialFunctions.strings.instr(strValue, tab.ToString()) > 0)
            {
                val = SerialFunctions.strings.instr(strValue, tab.ToString());
                strValue = SerialFunctions.strings.left(strValue, val);
            }
            else
            {
                // A value with no tab, including the "NOT FOUND" default, shows a box with an OK
                // button. Clicking OK ends the whole process with exit code 0, so no partial value
                // is ever returned to From_INI.
                if (MessageBox.Show("INI File Parse Error", "Parsing " + strValue, MessageBoxButtons.OK) == DialogResult.OK)
                { System.Environment.Exit(0); }
            }

            return strValue.ToString();
        }

        /// <summary>
        /// Shows a file picker and returns OK only when a file was chosen. In that case later
        /// GetIniSettings calls read the chosen file.
        /// </summary>
        public static DialogResult open_ini_file()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Starts browsing in the "Camera INI Files" folder beside the running executable.
            openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Camera INI Files";
            openFileDialog1.Filter = "Camera INI File|*.ini";
            openFileDialog1.Title = "Open Camera Test INI File .ini File";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // From here on, every GetIniSettings call reads this file.
                Global.var.INI.INI_filename = openFileDialog1.FileName;
                return DialogResult.OK;
            }
            // Any result other than OK leaves INI_filename unchanged and is reported as Cancel.
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Fills Global.var from the current INI file in a fixed order. Some later steps depend on
        /// fields set earlier, such as MAX_SIG and MAX_PIXELS in the PixelDefect block.
        /// </summary>
        public static void From_INI()
        {
            Global.var.USB.BAUD = INIFile.GetIniSettings("Baud", "USB");
            Global.var.USB.PORT = INIFile.GetIniSettings("Port", "USB");
            Global.var.CAMERA.SET_EXP_MS = INIFile.GetIniSettings("Set_Exp_ms", "Commands");
            Global.var.CAMERA.SET_EXP_US = INIFile.GetIniSettings("Set_Exp_us", "Commands");
            Global.var.CAMERA.ENABLE_PDC = INIFile.GetIniSettings("Enable_PDC", "Commands");
            Global.var.CAMERA.DISABLE_PDC = INIFile.GetIniSettings("Disable_PDC", "Commands");

            // bool.Parse accepts only "True" or "False", in any case and with surrounding white
            // space. Any other text throws FormatException and stops loading here.
            Global.var.CARD.USE_CARD = bool.Parse(INIFile.GetIniSettings("Use_INI_Configs", "Card"));
            Global.var.CARD.SERVER = INIFile.GetIniSettings("Capture_Card_Server", "Card");
            // int.Parse and double.Parse use the current culture, so a decimal separator that
            // culture does not expect makes the load fail.
            Global.var.CARD.RESOURCE_INDEX = int.Parse(INIFile.GetIniSettings("Capture_Card_Resource_Index", "Card"));
            Global.var.CARD.Config_File_1T = INIFile.GetIniSettings("1T_Config_File", "Card");
            Global.var.CARD.Config_File_2T = INIFile.GetIniSettings("2T_Config_File", "Card");
            Global.var.CARD.Config_File_4T = INIFile.GetIniSettings("4T_Config_File", "Card");
            Global.var.CARD.Config_File_4T_2X = INIFile.GetIniSettings("4T_Config_File_2X", "Card");
            Global.var.CARD.Config_File_4T_4X = INIFile.GetIniSettings("4T_Config_File_4X", "Card");

            Global.var.REPORT.GENERATE_REPORT = bool.Parse(INIFile.GetIniSettings("Generate_Report", "Report"));
            Global.var.REPORT.REPORT_PATH = INIFile.GetIniSettings("Report_Path", "Report");
            // The literal "MyDocuments" is replaced with the user's Personal folder path; any
            // other value is used as written.
            if (Global.var.REPORT.REPORT_PATH == "MyDocuments") { Global.var.REPORT.REPORT_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); }
            Global.var.REPORT.REPORT_TEMPLATE = INIFile.GetIniSettings("4T_Report_Template", "Report");
            Global.var.REPORT.BRIEF = bool.Parse(INIFile.GetIniSettings("Brief", "Report"));
            Global.var.REPORT.CLEANUP = bool.Parse(INIFile.GetIniSettings("Cleanup", "Report"));
            Global.var.REPORT.CREATE_ZIP = bool.Parse(INIFile.GetIniSettings("Create_Zip", "Report"));

            Global.var.REPORT.SAVE_FACTORY = bool.Parse(INIFile.GetIniSettings("Save_Factory", "Report"));
            Global.var.REPORT.SAVE_STATE = bool.Parse(INIFile.GetIniSettings("Save_State", "Report"));
            Global.var.REPORT.SET_DEFAULT = bool.Parse(INIFile.GetIniSettings("Set_Default_State", "Report"));

            Global.var.CAMERA.EXTERNAL_TRIGGER = bool.Parse(INIFile.GetIniSettings("External_Trigger", "Trigger"));
            Global.var.CAMERA.CC1_LOW_COMMAND = INIFile.GetIniSettings("CC1_Active_Low", "Trigger");
            Global.var.CAMERA.CC1_HI_COMMAND = INIFile.GetIniSettings("CC1_Active_High", "Trigger");
            Global.var.CAMERA.EXT_LOW_COMMAND = INIFile.GetIniSettings("Ext_Active_Low", "Trigger");
            Global.var.CAMERA.EXT_HI_COMMAND = INIFile.GetIniSettings("Ext_Active_High", "Trigger");
            Global.var.CAMERA.CC1_SOURCE_COMMAND = INIFile.GetIniSettings("CC1_Source", "Trigger");
            Global.var.CAMERA.EXT_SOURCE_COMMAND = INIFile.GetIniSettings("Ext_Source", "Trigger");
            Global.var.CAMERA.STROBE_POL = INIFile.GetIniSettings("Strobe_Pol_Pos", "Trigger");

            Global.var.CAMERA.CAM_TYPE = INIFile.GetIniSettings("Type", "Camera");
            Global.var.CAMERA.COLOR = bool.Parse(INIFile.GetIniSettings("Color", "Camera"));
            Global.var.CAMERA.TRUESENSE = bool.Parse(INIFile.GetIniSettings("Truesense", "Camera"));
            Global.var.CAMERA.FPGA = INIFile.GetIniSettings("FPGA", "Camera");

            double f1 = double.Parse(INIFile.GetIniSettings("1_T_FPS", "Camera"));
            // Turns frames per second into a wait in milliseconds: one frame period, truncated to
            // an int, plus 100. For example, 30 fps gives 33.33, which becomes 33, plus 100 for
            // 133 ms. The same rule applies to the 2T and 4T delays below.
            Global.var.CAMERA.DELAY_1T = (int)((1 / f1) * 1000) + 100; // 100 mS extra over the frame period

            f1 = double.Parse(INIFile.GetIniSettings("2_T_FPS", "Camera"));
            Global.var.CAMERA.DELAY_2T = (int)((1 / f1) * 1000) + 100;

            f1 = double.Parse(INIFile.GetIniSettings("4_T_FPS", "Camera"));
            Global.var.CAMERA.DELAY_4T = (int)((1 / f1) * 1000) + 100;

            Global.var.Linearity_Test.RUN_TEST = bool.Parse(INIFile.GetIniSettings("Run_LIN", "Linearity"));
            Global.var.Linearity_Test.fit_low_percentage = double.Parse(INIFile.GetIniSettings("Fit_LOW", "Linearity"));
            Global.var.Linearity_Test.fit_hi_percentage = double.Parse(INIFile.GetIniSettings("Fit_HI", "Linearity"));

            Global.var.PTC_Test.RUN_TEST = bool.Parse(INIFile.GetIniSettings("Run_PTC", "PTC"));
            Global.var.PTC_Test.MIN_PLOT = int.Parse(INIFile.GetIniSettings("MIN_Plot", "PTC"));

            Global.var.SUB.RUN_TEST = bool.Parse(INIFile.GetIniSettings("Run_SUB", "SubTest"));
            Global.var.SUB.sub_adder = double.Parse(INIFile.GetIniSettings("Sub_Adder", "SubTest"));

            Global.var.SYSTEM_GAIN_TEST.RUN_TEST = bool.Parse(INIFile.GetIniSettings("Run_GAIN", "Gain"));
            Global.var.SYSTEM_GAIN_TEST.GAIN_MIN_FIT = int.Parse(INIFile.GetIniSettings("Min_Fit", "Gain"));
            Global.var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS = int.Parse(INIFile.GetIniSettings("Max_Fit", "Gain"));

            // MAX_PIXELS must be read before the DEFECTS arrays are allocated further down, since
            // it sets their row count.
            Global.var.PDC.MAX_PIXELS= int.Parse(INIFile.GetIniSettings("Max_Defects", "PixelDefect"));
            Global.var.PDC.RUN_TEST = bool.Parse(INIFile.GetIniSettings("Run_PDC", "PixelDefect"));
            Global.var.PDC.DETECT_ONLY = bool.Parse(INIFile.GetIniSettings("Detect_Only", "PixelDefect"));
            Global.var.PDC.VERIFY_DEFECTS = bool.Parse(INIFile.GetIniSettings("Verify_PDC", "PixelDefect"));
            Global.var.PDC.MAX_SIG = double.Parse(INIFile.GetIniSettings("Max_Sig", "PixelDefect"));
            Global.var.PDC.DEFECT_TEST_X_LOC = int.Parse(INIFile.GetIniSettings("Offset_X", "PixelDefect"));
            Global.var.PDC.DEFECT_TEST_Y_LOC = int.Parse(INIFile.GetIniSettings("Offset_Y", "PixelDefect"));

            // The RMV-71M type keeps the dark threshold as the ratio Dark_Thresh / Max_Sig. Other
            // types scale that ratio by 4095. For example, a threshold of 2 with a Max_Sig of 100
            // gives 0.02 for RMV-71M and 81.9 otherwise. Max_Sig is read just above, so the order
            // matters.
            if (Global.var.CAMERA.CAM_TYPE == "RMV-71M")
            {
                Global.var.PDC.DARK_THRESH_DN = double.Parse(INIFile.GetIniSettings("Dark_Thresh", "PixelDefect")) / Global.var.PDC.MAX_SIG;
            }
            else
            {
                Global.var.PDC.DARK_THRESH_DN = 4095*(double.Parse(INIFile.GetIniSettings("Dark_Thresh", "PixelDefect")) / Global.var.PDC.MAX_SIG);
            }
            // Both tables get one row per allowed defect and five string columns. A negative
            // Max_Defects throws when the arrays are created.
            Global.var.PDC.DEFECTS = new string[Global.var.PDC.MAX_PIXELS, 5]; 
            Global.var.PDC.DEFECTS_VERIFY = new string[Global.var.PDC.MAX_PIXELS, 5]; 
            // Percent settings are stored as fractions: a value of 50 becomes 0.5.
            Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL = double.Parse(INIFile.GetIniSettings("Bright_Test_Level", "PixelDefect")) / 100.0;
            Global.var.PDC.BRIGHT_THRESH_PERCENT = double.Parse(INIFile.GetIniSettings("Bright_Thresh", "PixelDefect")) / 100.0;
            Global.var.PDC.DEFECT_X_ROI = int.Parse(INIFile.GetIniSettings("X_ROI", "PixelDefect"));
            Global.var.PDC.DEFECT_Y_ROI = int.Parse(INIFile.GetIniSettings("Y_ROI", "PixelDefect"));
           
            Global.var.CAMERA.TAP_MODE = int.Parse(INIFile.GetIniSettings("Test_Mode_Taps", "Test"));
            // Color.FromName does not throw on an unknown name, so a misspelled colour still
            // loads, just not as a known colour.
            Global.var.ROI.TEST_COLOR = System.Drawing.Color.FromName(INIFile.GetIniSettings("Test_Color", "Test"));
            Global.var.CAMERA.MAX_TPE = INIFile.GetIniSettings("Max_TPE_exp_ms", "Test");
            // The maximum exposure is kept both as the raw string in MAX_TPE and as a number in
            // MAX_TPE_EXP_MS.
            Global.var.CAMERA.MAX_TPE_EXP_MS = double.Parse(Global.var.CAMERA.MAX_TPE);
            Global.var.CAMERA.MIN_TPE_EXP_MS = double.Parse(INIFile.GetIniSettings("Min_TPE_exp_ms", "Test"));
            Global.var.CAMERA.TAP_MODE = int.Parse(INIFile.GetIniSettings("Test_Mode_Taps", "Test"));

            Global.var.COC.INPUT_CRC_4T = double.Parse(INIFile.GetIniSettings("Input_TP_CRC_4T", "COC"));
            Global.var.COC.INPUT_CRC_4T_2X = double.Parse(INIFile.GetIniSettings("Input_TP_CRC_4T_2X", "COC"));
            Global.var.COC.INPUT_CRC_4T_4X = double.Parse(INIFile.GetIniSettings("Input_TP_CRC_4T_4X", "COC"));
            Global.var.COC.OUTPUT_CRC_4T = double.Parse(INIFile.GetIniSettings("Output_TP_CRC_4T", "COC"));
            Global.var.COC.INPUT_CRC_2T = double.Parse(INIFile.GetIniSettings("Input_TP_CRC_2T", "COC"));
            Global.var.COC.OUTPUT_CRC_2T = double.Parse(INIFile.GetIniSettings("Output_TP_CRC_2T", "COC"));
            Global.var.COC.INPUT_CRC_1T = double.Parse(INIFile.GetIniSettings("Input_TP_CRC_1T", "COC"));
            Global.var.COC.OUTPUT_CRC_1T = double.Parse(INIFile.GetIniSettings("Output_TP_CRC_1T", "COC"));
            Global.var.COC.RUN_TEST = bool.Parse(INIFile.GetIniSettings("Run_COC", "COC"));
            Global.var.COC.COC_DR_MIN = double.Parse(INIFile.GetIniSettings("Dynamic_Range_Minimum", "COC"));
            Global.var.COC.COC_RN_MAX = double.Parse(INIFile.GetIniSettings("Read_Noise_Maximum", "COC"));
            Global.var.COC.COC_CHARGE_MIN = double.Parse(INIFile.GetIniSettings("Charge_Capacity_Minimum", "COC"));
            Global.var.COC.COC_STD_DEV_MAX = double.Parse(INIFile.GetIniSettings("Dark_Std_Deviation_Maximum", "COC"));
            Global.var.COC.COC_PERC_NONLIN_MAX = double.Parse(INIFile.GetIniSettings("Percent_NonLin_Max", "COC"));
            Global.var.COC.COC_TAP_TAP_MAX = double.Parse(INIFile.GetIniSettings("Percent_Tap_Tap_Max", "COC"));
            Global.var.COC.COC_INT_TEMP_MAX = double.Parse(INIFile.GetIniSettings("Internal_Temp_Max", "COC"));

            // The FFT thresholds are read from the COC section, not the FFT section, so they must
            // be listed under COC in the file.
            Global.var.FFT.H_FFT_THRESH = double.Parse(INIFile.GetIniSettings("H_FFT_THRESH", "COC"));
            Global.var.FFT.V_FFT_THRESH = double.Parse(INIFile.GetIniSettings("V_FFT_THRESH", "COC"));

            Global.var.STDDEV.RUN_TEST = bool.Parse(INIFile.GetIniSettings("Run_STD", "StdDev"));
            Global.var.STDDEV.DN = int.Parse(INIFile.GetIniSettings("DN", "StdDev"));
            Global.var.STDDEV.BRIGHT_DN = int.Parse(INIFile.GetIniSettings("DN_BRIGHT", "StdDev"));
            Global.var.STDDEV.AUTO_RUN = bool.Parse(INIFile.GetIniSettings("Auto_Run", "StdDev"));

            // The FFT run flags come from their own FFT section and complete the load. Every key
            // in this method must be present with a tab-terminated value, or the process exits as
            // described in GetIniSettings.
            Global.var.FFT.RUN_TEST = bool.Parse(INIFile.GetIniSettings("RUN_FFT", "FFT"));
            Global.var.FFT.RUN_H = bool.Parse(INIFile.GetIniSettings("H_FFT", "FFT"));
            Global.var.FFT.RUN_V = bool.Parse(INIFile.GetIniSettings("V_FFT", "FFT"));
            Global.var.FFT.DUMP_TO_FILE = bool.Parse(INIFile.GetIniSettings("DUMP_DATA", "FFT"));
        }
    }
}

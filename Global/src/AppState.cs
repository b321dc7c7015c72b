/*
 * Holds the program's shared state as public static fields grouped into nested structs inside one
 * class, so any code that can see namespace Global reads and writes a single process-wide copy
 * without creating an object. The groups cover camera settings and serial command strings, INI and
 * report settings, per-test limits, results and pass flags, fixed-size buffers for the four taps A
 * to D, plot series, ROI offsets, serial-port state and main-window controls. There are no
 * methods, so the only ordering the code imposes is static initialization. Each nested struct runs
 * its own field initializers no later than the first access to one of its static fields, and it
 * does so independently of the other structs. Fields with no initializer start as null, 0, false,
 * IntPtr.Zero or Color.Empty.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;


namespace Global
{
    /// <summary>
    /// Because a type named var is in scope here, C# binds a local declaration such as var x = ...
    /// inside namespace Global, or in any file that imports it, to this class rather than to
    /// implicit typing. Members are reached as var.CAMERA.FPGA, var.test and so on. The nested
    /// structs hold only static fields, so a struct instance or a copy of one carries no data.
    /// </summary>
    public class var
    {
        /// <summary>
        /// Camera identity, timing and command settings. Every string here is null until something
        /// assigns it.
        /// </summary>
        public struct CAMERA
        {
            public static string FPGA;
            /// <summary>
            /// This is a plain int, not a CAMERA_TAP_MODE. Its start value 0 matches no member of
            /// that enum, which defines only FOUR_TAP = 4, so Enum.IsDefined on the cast value
            /// returns false until another value is stored.
            /// </summary>
            public static int TAP_MODE = 0;
            public static string CAM_TYPE;
            /// <summary>
            /// The 1T, 2T and 4T suffixes follow the same tap-mode naming as the CARD config files,
            /// the COC CRC fields and the PDC defect offsets. Each mode keeps its own independent
            /// value.
            /// </summary>
            public static int DELAY_1T;
            public static int DELAY_2T;
            public static int DELAY_4T;
            public static int DELAY;
            public static string MAX_TPE;
            /// <summary>
            /// Nothing here enforces MIN_TPE_EXP_MS &lt;= MAX_TPE_EXP_MS. Both start at 0.0 until
            /// they are assigned.
            /// </summary>
            public static double MAX_TPE_EXP_MS;
            public static double MIN_TPE_EXP_MS;
            /// <value>SERIAL COMMANDS</value>
            public static string CC1_LOW_COMMAND;
            /// <summary>
            /// Each command string is null until loaded. String concatenation with + treats null as
            /// empty, but calling a method on a null one throws NullReferenceException.
            /// </summary>
            public static string CC1_HI_COMMAND;
            public static string EXT_LOW_COMMAND;
            public static string EXT_HI_COMMAND;
            public static string CC1_SOURCE_COMMAND;
            public static string EXT_SOURCE_COMMAND;
            public static string STROBE_POL;
            public static string SET_EXP_MS;
            public static string SET_EXP_US;
            public static string ENABLE_PDC;
            public static string DISABLE_PDC;
            /// <summary>
            /// The explicit = false initializers produce the same value a bool field gets by
            /// default.
            /// </summary>
            public static bool COLOR = false;
            public static bool TRUESENSE = false;
            public static bool EXTERNAL_TRIGGER = false;

        }
        public struct INI //Information for who should handle INI file write & reads
        {
            /// <summary>
            /// Null until set. The two folder paths below use escaped backslashes, so each holds
            /// single backslashes at run time. Both are absolute paths on drive C: and are siblings
            /// under one parent folder.
            /// </summary>
            public static string INI_filename;
            public static string INI_file_path = "C:\\belbetec\\Camera INI Files";
            public static string SERIAL_INI_file_path = "C:\\belbetec\\Serial INI Files";
        }
        /// <summary>
        /// Values collected for a report run. The read-noise entries are strings while the max-DN
        /// entries are ints, so the two kinds need different conversions before they can be
        /// compared.
        /// </summary>
        public struct REPORT
        {
            public static string REPORT_PATH;
            public static string REPORT_TEMPLATE;
            public static string REPORT_TEMPLATE_PATH;
            public static string SERIAL_NUMBER;
            public static string REPORT_DATE;
            public static string SUBSTRATE;
            public static string BIT_DEPTH;
            public static string VERSION_MAJOR;
            public static string VERSION_MINOR;
            public static string TAP_A_READNOISE;
            public static string TAP_B_READNOISE;
            public static string TAP_C_READNOISE;
            public static string TAP_D_READNOISE;
            public static int TAP_A_MAX_DN;
            public static int TAP_B_MAX_DN;
            public static int TAP_C_MAX_DN;
            public static int TAP_D_MAX_DN;
            public static long START_TIME;
            public static long END_TIME;
            /// <summary>
            /// All eight option flags from AUTO_RUN to SAVE_STATE start false, so each option is
            /// off until code sets it.
            /// </summary>
            public static bool AUTO_RUN = false;
            public static bool GENERATE_REPORT = false;
            public static bool BRIEF = false;
            public static bool CREATE_ZIP = false;
            public static bool CLEANUP = false;
            public static bool SAVE_FACTORY = false;
            public static bool SET_DEFAULT = false;
            public static bool SAVE_STATE = false;
            public static int DEFECT_71M_LOADED;
            public static int DEFECT_71M_VERIFIED;
            public static int OFFSET_71M;
        }
        /// <summary>
        /// MEAN_LEVEL starts at 0, and both flags start false.
        /// </summary>
        public struct MEAN
        {
            public static int MEAN_LEVEL;
            public static bool MEAN_BEEN_RUN = false;
            public static bool MEAN_2000_PASS = false;
        }
        /// <summary>
        /// Inside REPORT, the unqualified name SUBSTRATE resolves to the string field
        /// REPORT.SUBSTRATE, not to this struct. Elsewhere in var it names this struct, so code
        /// inside REPORT must write var.SUBSTRATE to reach SUB_VOLTAGE.
        /// </summary>
        public struct SUBSTRATE
        {
            public static double SUB_VOLTAGE;
        }
        /// <summary>
        /// COC settings, measured values, limits and pass flags.
        /// </summary>
        public struct COC
        {
            public static int H_CRACK_LOC;
            public static int V_CRACK_LOC;
            /// <summary>
            /// Measured CRC values are kept for five input modes (1T, 2T, 4T, 4T_2X, 4T_4X) but
            /// only three output modes (1T, 2T, 4T). The pass flags below follow the same
            /// five-and-three split.
            /// </summary>
            public static double INPUT_CRC_4T;
            public static double INPUT_CRC_4T_2X;
            public static double INPUT_CRC_4T_4X;
            public static double OUTPUT_CRC_4T;
            public static double INPUT_CRC_2T;
            public static double OUTPUT_CRC_2T;
            public static double INPUT_CRC_1T;
            public static double OUTPUT_CRC_1T;
            public static bool RUN_TEST = false;

            public static bool COC_BEEN_RUN = false;
            /// <summary>
            /// The limits come in two kinds. Each _MIN is a floor and each _MAX is a ceiling. All
            /// of them read 0.0 until assigned.
            /// </summary>
            public static double COC_DR_MIN;
            public static double COC_RN_MAX;
            public static double COC_CHARGE_MIN;
            public static double COC_STD_DEV_MAX;
            public static double COC_PERC_NONLIN_MAX;
            public static double COC_INT_TEMP_MAX;
            public static double COC_TAP_TAP_MAX;

            /// <summary>
            /// Every pass flag starts false, so any check that has not run, or whose result was
            /// never stored, reads as not passed. The per-tap flags come in sets of four, one each
            /// for taps A, B, C and D.
            /// </summary>
            public static bool VERTICAL_CRACK_PASS = false;
            public static bool HORIZONTAL_CRACK_PASS = false;
            public static bool INPUT_CRC_PASS_1T = false;
            public static bool OUTPUT_CRC_PASS_1T = false;
            public static bool INPUT_CRC_PASS_2T = false;
            public static bool OUTPUT_CRC_PASS_2T = false;
            public static bool INPUT_CRC_PASS_4T = false;
            public static bool OUTPUT_CRC_PASS_4T = false;
            public static bool INPUT_CRC_PASS_4T_2X = false;
            public static bool INPUT_CRC_PASS_4T_4X = false;
            public static bool STROBE_10MS_PASS = false;
            public static bool STROBE_20MS_PASS = false;
            public static bool A_PERCLIN_PASS = false;
            public static bool B_PERCLIN_PASS = false;
            public static bool C_PERCLIN_PASS = false;
            public static bool D_PERCLIN_PASS = false;
            public static bool A_TAP_TAP_PASS = false;
            public static bool B_TAP_TAP_PASS = false;
            public static bool C_TAP_TAP_PASS = false;
            public static bool D_TAP_TAP_PASS = false;
            public static bool RN_PASS = false;
            public static bool DR_PASS = false;
            public static bool CHG_PASS = false;
            public static bool DRK_STD_DEV_PASS = false;
            public static bool INT_TEMP_PASS = false;
            public static bool EXT_TRIGGER_PASS = false;
            public static bool SFW_TRIGGER_PASS = false;
            public static bool FFT_H_PASS = false;
            public static bool FFT_V_PASS = false;
        }
        /// <summary>
        /// BAUD and PORT are kept as strings. The baud values var.baud_rate and var.baud further
        /// down are separate int fields, and nothing here keeps them in step with this one.
        /// </summary>
        public struct USB
        {
            public static string BAUD;
            public static string PORT;
            /// <summary>
            /// "Green" is spelled exactly as the FILTER.Green member name, so
            /// Enum.Parse(typeof(FILTER), SELECTED_FILTER) yields FILTER.Green. Any new value must
            /// match a member name in the same case for that conversion to succeed.
            /// </summary>
            public static string SELECTED_FILTER = "Green";
            public static bool WHEEL;
        }
        public struct PDC
        {
            public static int MAX_PIXELS;
            /// <summary>
            /// Both defect tables are null until some code allocates them, and whoever allocates
            /// them picks both dimensions. Use GetLength(0) and GetLength(1) rather than assuming a
            /// size.
            /// </summary>
            public static string[,] DEFECTS;
            public static string[,] DEFECTS_VERIFY;
            public static bool VERIFY_DEFECTS = false;
            public static bool DEFECTS_VERIFIED = false;
            public static bool FROM_PDC = false;
            public static bool DETECT_ONLY = false;
            /// <summary>
            /// These have no initializer and start false, the same as the flags above that are set
            /// to false explicitly.
            /// </summary>
            public static bool RUN_TEST;
            public static bool FORCE_DEFECT_WHITE;
            public static double DARK_THRESH_DN;
            public static double MAX_SIG;
            public static int DEFECT_X_ROI;
            public static int DEFECT_Y_ROI;
            public static int DEFECT_WHITE = 4;
            public static double BRIGHT_THRESH_PERCENT;
            public static double BRIGHT_THRESH_TEST_LEVEL;
            /// <summary>
            /// One X/Y offset pair is kept per tap mode: 4T, 2T and 1T. There is none for the 4T_2X
            /// and 4T_4X modes that CARD and COC list.
            /// </summary>
            public static int DEFECT_OFFSET_X_4T;
            public static int DEFECT_OFFSET_Y_4T;
            public static int DEFECT_OFFSET_X_2T;
            public static int DEFECT_OFFSET_Y_2T;
            public static int DEFECT_OFFSET_X_1T;
            public static int DEFECT_OFFSET_Y_1T;
            public static int DEFECT_TEST_X_LOC;
            public static int DEFECT_TEST_Y_LOC;
            /// <summary>
            /// As ints, 0xc00 is 3072 and 0xffff is 65535. A 16-bit signed short with the same bits
            /// would read -1, so comparisons against the terminator must be made at int or ushort
            /// width.
            /// </summary>
            public static int DEFECT_BASE_ADDR = 0xc00;
            public static int DEFECT_TERMINATOR = 0xffff;
            /// <summary>
            /// Null until allocated. This is a different array from the DEFECTS string tables.
            /// </summary>
            public static int[,] PDC_Img_0;
        }
        /// <summary>
        /// Eight fixed series slots, each with X and Y arrays of 256 doubles plus a name, color and
        /// point count.
        /// </summary>
        public struct Plot_Data
        {
            public static string Plot_Title;
            public static int Num_Series;
            public static int Num_Points;
            public static string Plot_Type;
            public static string Plot_Window;
            public static string X_Axis_Label;
            public static string Y_Axis_Label;
            public static string Plot_SN;
            /// <summary>
            /// The arrays have 256 slots, so a series can hold indices 0 to 255. Writing index 256
            /// throws IndexOutOfRangeException, so each SeriesN_Numpoints must stay at or below
            /// 256.
            /// </summary>
            public static double[] Series1_X = new double[256];
            public static double[] Series1_Y = new double[256];
            public static string Series1_Name;
            /// <summary>
            /// Unset series colors are default(Color), which equals Color.Empty, not a visible
            /// color.
            /// </summary>
            public static Color Series1_Color;
            public static int Series1_Numpoints;
            public static double[] Series2_X = new double[256];
            public static double[] Series2_Y = new double[256];
            public static string Series2_Name;
            public static Color Series2_Color;
            public static int Series2_Numpoints;
            public static double[] Series3_X = new double[256];
            public static double[] Series3_Y = new double[256];
            public static string Series3_Name;
            public static Color Series3_Color;
            public static int Series3_Numpoints;
            public static double[] Series4_X = new double[256];
            public static double[] Series4_Y = new double[256];
            public static string Series4_Name;
            public static Color Series4_Color;
            public static int Series4_Numpoints;
            public static double[] Series5_X = new double[256];
            public static double[] Series5_Y = new double[256];
            public static string Series5_Name;
            public static Color Series5_Color;
            public static int Series5_Numpoints;
            public static double[] Series6_X = new double[256];
            public static double[] Series6_Y = new double[256];
            public static string Series6_Name;
            public static Color Series6_Color;
            public static int Series6_Numpoints;
            public static double[] Series7_X = new double[256];
            public static double[] Series7_Y = new double[256];
            public static string Series7_Name;
            public static Color Series7_Color;
            public static int Series7_Numpoints;
            public static double[] Series8_X = new double[256];
            public static double[] Series8_Y = new double[256];
            public static string Series8_Name;
            public static Color Series8_Color;
            public static int Series8_Numpoints;
            
        }
        /// <summary>
        /// The axis labels name the mean and the variance of bright minus dark. The K arrays below
        /// hold one such x/y set plus a fitted y for each tap.
        /// </summary>
        public struct SYSTEM_GAIN_TEST
        {
            public static bool RUN_TEST;
            /// <summary>
            /// GAIN_MIN_FIT and GAIN_MAX_POINTS start at 0. Any point count taken from them must
            /// stay within the 256-element arrays.
            /// </summary>
            public static int GAIN_MIN_FIT;
            public static string GAIN_title = "System Gain";
            public static string GAIN_X_Label = "Mean (bright - dark)";
            public static string GAIN_Y_Label = "Variance (bright - dark)";
            public static double[] tap_A_K_y = new double[256];
            public static double[] tap_A_K_x = new double[256];
            public static double[] tap_A_K_FIT_y = new double[256];
            public static int GAIN_MAX_POINTS;
            public static double[] tap_B_K_y = new double[256];
            public static double[] tap_B_K_x = new double[256];
            public static double[] tap_B_K_FIT_y = new double[256];
            public static double[] tap_C_K_y = new double[256];
            public static double[] tap_C_K_x = new double[256];
            public static double[] tap_C_K_FIT_y = new double[256];
            public static double[] tap_D_K_y = new double[256];
            public static double[] tap_D_K_x = new double[256];
            public static double[] tap_D_K_FIT_y = new double[256];
            /// <summary>
            /// Each of the four taps has four 256-element arrays (bright variance, dark variance,
            /// bright mean, dark mean), giving 16 arrays in this group.
            /// </summary>
            public static double[] tap_A_variance_bright_y = new double[256];
            public static double[] tap_A_variance_dark_y = new double[256];
            public static double[] tap_A_mean_bright_y = new double[256];
            public static double[] tap_A_mean_dark_y = new double[256];
            public static double[] tap_B_variance_bright_y = new double[256];
            public static double[] tap_B_variance_dark_y = new double[256];
            public static double[] tap_B_mean_bright_y = new double[256];
            public static double[] tap_B_mean_dark_y = new double[256];
            public static double[] tap_C_variance_bright_y = new double[256];
            public static double[] tap_C_variance_dark_y = new double[256];
            public static double[] tap_C_mean_bright_y = new double[256];
            public static double[] tap_C_mean_dark_y = new double[256];
            public static double[] tap_D_variance_bright_y = new double[256];
            public static double[] tap_D_variance_dark_y = new double[256];
            public static double[] tap_D_mean_bright_y = new double[256];
            public static double[] tap_D_mean_dark_y = new double[256];
            /// <summary>
            /// One scalar K result per tap, each 0.0 until computed.
            /// </summary>
            public static double tap_A_K;
            public static double tap_B_K;
            public static double tap_C_K;
            public static double tap_D_K;
        }
        /// <summary>
        /// On first access to any field of this struct, its initializers allocate 24 arrays of 400
        /// by 400 ints: 24 × 160,000 × 4 bytes = 15,360,000 bytes. Touching a field of another
        /// struct does not trigger this allocation.
        /// </summary>
        public struct PTC_Test
        {
            public static bool RUN_TEST;
            /// <summary>
            /// MIN_PLOT starts at 3 rather than the default 0.
            /// </summary>
            public static int MIN_PLOT = 3;
            public static string PTC_title = "Photon Transfer Curve";
            public static string PTC_X_Label = "Light Value Average(DN)";
            public static string PTC_Y_Label = "Noise (DN)";
            /// <summary>
            /// Three 400 by 400 images per tap, with indices 0 to 399 in each dimension. C#
            /// rectangular arrays are stored row-major, so the last index varies fastest in memory.
            /// </summary>
            public static int[,] A_Img_0 = new int[400, 400];
            public static int[,] A_Img_1 = new int[400, 400];
            public static int[,] A_Img_2 = new int[400, 400];
            public static int[,] B_Img_0 = new int[400, 400];
            public static int[,] B_Img_1 = new int[400, 400];
            public static int[,] B_Img_2 = new int[400, 400];
            public static int[,] C_Img_0 = new int[400, 400];
            public static int[,] C_Img_1 = new int[400, 400];
            public static int[,] C_Img_2 = new int[400, 400];
            public static int[,] D_Img_0 = new int[400, 400];
            public static int[,] D_Img_1 = new int[400, 400];
            public static int[,] D_Img_2 = new int[400, 400];
            /// <summary>
            /// Three images give three unordered pairs, (0,1), (0,2) and (1,2), so each tap has
            /// three of these arrays, named after the index pair.
            /// </summary>
            public static int[,] A_Img_0_1 = new int[400, 400];
            public static int[,] A_Img_0_2 = new int[400, 400];
            public static int[,] A_Img_1_2 = new int[400, 400];
            public static int[,] B_Img_0_1 = new int[400, 400];
            public static int[,] B_Img_0_2 = new int[400, 400];
            public static int[,] B_Img_1_2 = new int[400, 400];
            public static int[,] C_Img_0_1 = new int[400, 400];
            public static int[,] C_Img_0_2 = new int[400, 400];
            public static int[,] C_Img_1_2 = new int[400, 400];
            public static int[,] D_Img_0_1 = new int[400, 400];
            public static int[,] D_Img_0_2 = new int[400, 400];
            public static int[,] D_Img_1_2 = new int[400, 400];
            /// <summary>
            /// These two arrays are shared by all taps, whereas the noise arrays below have one set
            /// per tap.
            /// </summary>
            public static double[] PTC_top_avg_sig_x = new double[256];
            public static double[] PTC_bot_avg_sig_x = new double[256];
            /// <summary>
            /// Exposure values are ints here, while the matching x/y arrays are doubles. Each use
            /// of them needs a conversion.
            /// </summary>
            public static int[] ptc_exposure = new int[256];
            /// <summary>
            /// Four noise series per tap (fixed, shot, read, total), each with 256 slots.
            /// </summary>
            public static double[] tap_A_fixed_y = new double[256];
            public static double[] tap_A_shot_y = new double[256];
            public static double[] tap_A_read_y = new double[256];
            public static double[] tap_A_total_y = new double[256];
            public static double[] tap_B_fixed_y = new double[256];
            public static double[] tap_B_shot_y = new double[256];
            public static double[] tap_B_read_y = new double[256];
            public static double[] tap_B_total_y = new double[256];
            public static double[] tap_C_fixed_y = new double[256];
            public static double[] tap_C_shot_y = new double[256];
            public static double[] tap_C_read_y = new double[256];
            public static double[] tap_C_total_y = new double[256];
            public static double[] tap_D_fixed_y = new double[256];
            public static double[] tap_D_shot_y = new double[256];
            public static double[] tap_D_read_y = new double[256];
            public static double[] tap_D_total_y = new double[256];
            /// <summary>
            /// The scalars per tap mirror the buffers: mean and std_dev values numbered 0 to 2 for
            /// the three images, and three DIFF_std_dev values, one for each of the three pair
            /// arrays.
            /// </summary>
            public static double tap_A_mean0;
            public static double tap_A_mean1;
            public static double tap_A_mean2;
            public static double tap_A_dark_bias;
            public static double tap_A_read_noise;
            public static double tap_A_std_dev0;
            public static double tap_A_std_dev1;
            public static double tap_A_std_dev2;
            public static double tap_A_DIFF_std_dev0;
            public static double tap_A_DIFF_std_dev1;
            public static double tap_A_DIFF_std_dev2;
            public static double tap_A_total;
            public static double tap_B_mean0;
            public static double tap_B_mean1;
            public static double tap_B_mean2;
            public static double tap_B_dark_bias;
            public static double tap_B_read_noise;
            public static double tap_B_std_dev0;
            public static double tap_B_std_dev1;
            public static double tap_B_std_dev2;
            public static double tap_B_DIFF_std_dev0;
            public static double tap_B_DIFF_std_dev1;
            public static double tap_B_DIFF_std_dev2;
            public static double tap_B_total;
            public static double tap_C_mean0;
            public static double tap_C_mean1;
            public static double tap_C_mean2;
            public static double tap_C_dark_bias;
            public static double tap_C_read_noise;
            public static double tap_C_std_dev0;
            public static double tap_C_std_dev1;
            public static double tap_C_std_dev2;
            public static double tap_C_DIFF_std_dev0;
            public static double tap_C_DIFF_std_dev1;
            public static double tap_C_DIFF_std_dev2;
            public static double tap_C_total;
            public static double tap_D_mean0;
            public static double tap_D_mean1;
            public static double tap_D_mean2;
            public static double tap_D_dark_bias;
            public static double tap_D_read_noise;
            public static double tap_D_std_dev0;
            public static double tap_D_std_dev1;
            public static double tap_D_std_dev2;
            public static double tap_D_DIFF_std_dev0;
            public static double tap_D_DIFF_std_dev1;
            public static double tap_D_DIFF_std_dev2;
            public static double tap_D_total;
        }
        /// <summary>
        /// Linearity and tap-to-tap non-linearity data, with titles, limits, arrays and plot colors
        /// for taps A to D.
        /// </summary>
        public struct Linearity_Test
        {
            public static bool RUN_TEST;
            /// <summary>
            /// Both fit percentages are 0.0 until set. Nothing here orders low below high.
            /// </summary>
            public static double fit_low_percentage;
            public static double fit_hi_percentage;
            /// <summary>
            /// The title and label strings are fixed text. They could be changed at run time
            /// because they are not readonly.
            /// </summary>
            public static string Tap_Tap_title = "Tap to Tap % Non-Linearity";
            public static string Tap_Tap_X_Label = "Exposure";
            public static string Tap_Tap_Y_Label = "% Non-Linearity";
            public static string Tap_tap_tap_A_B_title = "Tap A-B %NL";
            public static string Tap_tap_tap_A_C_title = "Tap A-C %NL";
            public static string Tap_tap_tap_A_D_title = "Tap A-D %NL";
            public static string Tap_tap_tap_B_C_title = "Tap B-C %NL";
            public static string Tap_tap_tap_B_D_title = "Tap B-D %NL";
            public static string Tap_tap_tap_C_D_title = "Tap C-D %NL";
            public static string Linearity_title = "Linearity";
            public static string Linearity_X_Label = "Exposure";
            public static string Linearity_Y_Label = "Light Value Average(DN)";
            public static string tap_A_Lin_title = "Tap A Lin";
            public static string tap_A_Fit_title = "Tap A Fit";
            public static string tap_B_Lin_title = "Tap B Lin";
            public static string tap_B_Fit_title = "Tap B Fit";
            public static string tap_C_Lin_title = "Tap C Lin";
            public static string tap_C_Fit_title = "Tap C Fit";
            public static string tap_D_Lin_title = "Tap D Lin";
            public static string tap_D_Fit_title = "Tap D Fit";
            public static string tap_A_perclin_title = "Tap A % Non-Linearity";
            public static string tap_B_perclin_title = "Tap B % Non-Linearity";
            public static string tap_C_perclin_title = "Tap C % Non-Linearity";
            public static string tap_D_perclin_title = "Tap D % Non-Linearity";
            public static string tap_AB_perclin_title = "A-B % Non-Linearity";
            public static string tap_AC_perclin_title = "A-C % Non-Linearity";
            public static string tap_AD_perclin_title = "A-D % Non-Linearity";
            public static string tap_BC_perclin_title = "B-C % Non-Linearity";
            public static string tap_BD_perclin_title = "B-D % Non-Linearity";
            public static string tap_CD_perclin_title = "C-D % Non-Linearity";
            /// <summary>
            /// The max and min integers for each tap start at 0. Nothing here keeps min at or below
            /// max.
            /// </summary>
            public static int a_dl_dt_max;
            public static int a_dl_dt_min;
            public static int b_dl_dt_max;
            public static int b_dl_dt_min;
            public static int c_dl_dt_max;
            public static int c_dl_dt_min;
            public static int d_dl_dt_max;
            public static int d_dl_dt_min;
            /// <summary>
            /// Each of these arrays holds 256 doubles. Per tap there are lin, perc_lin and fit x/y
            /// sets.
            /// </summary>
            public static double[] tap_A_lin_x = new double[256];
            public static double[] tap_B_lin_x = new double[256];
            public static double[] tap_C_lin_x = new double[256];
            public static double[] tap_D_lin_x = new double[256];
            public static double[] tap_A_lin_y = new double[256];
            public static double[] tap_B_lin_y = new double[256];
            public static double[] tap_C_lin_y = new double[256];
            public static double[] tap_D_lin_y = new double[256];
            public static double[] tap_A_perc_lin_x = new double[256];
            public static double[] tap_B_perc_lin_x = new double[256];
            public static double[] tap_C_perc_lin_x = new double[256];
            public static double[] tap_D_perc_lin_x = new double[256];
            public static double[] tap_A_perc_lin_y = new double[256];
            public static double[] tap_B_perc_lin_y = new double[256];
            public static double[] tap_C_perc_lin_y = new double[256];
            public static double[] tap_D_perc_lin_y = new double[256];
            public static double[] tap_A_fit_x = new double[256];
            public static double[] tap_B_fit_x = new double[256];
            public static double[] tap_C_fit_x = new double[256];
            public static double[] tap_D_fit_x = new double[256];
            public static double[] tap_A_fit_y = new double[256];
            public static double[] tap_B_fit_y = new double[256];
            public static double[] tap_C_fit_y = new double[256];
            public static double[] tap_D_fit_y = new double[256];
            /// <summary>
            /// Four taps give C(4,2) = 6 pairs (A-B, A-C, A-D, B-C, B-D, C-D). Each pair has its
            /// own x and y array, and the titles and colors above follow the same order.
            /// </summary>
            public static double[] tap_A_B_tap_tap_x = new double[256];
            public static double[] tap_A_C_tap_tap_x = new double[256];
            public static double[] tap_A_D_tap_tap_x = new double[256];
            public static double[] tap_B_C_tap_tap_x = new double[256];
            public static double[] tap_B_D_tap_tap_x = new double[256];
            public static double[] tap_C_D_tap_tap_x = new double[256];
            public static double[] tap_A_B_tap_tap_y = new double[256];
            public static double[] tap_A_C_tap_tap_y = new double[256];
            public static double[] tap_A_D_tap_tap_y = new double[256];
            public static double[] tap_B_C_tap_tap_y = new double[256];
            public static double[] tap_B_D_tap_tap_y = new double[256];
            public static double[] tap_C_D_tap_tap_y = new double[256];
            /// <summary>
            /// The Lin/Fit colors repeat every two taps. Taps A and C both use Blue/Red, and taps B
            /// and D both use Green/Black.
            /// </summary>
            public static Color tap_A_Lin_color = Color.Blue;
            public static Color tap_A_Fit_color = Color.Red;
            public static Color tap_B_Lin_color = Color.Green;
            public static Color tap_B_Fit_color = Color.Black;
            public static Color tap_C_Lin_color = Color.Blue;
            public static Color tap_C_Fit_color = Color.Red;
            public static Color tap_D_Lin_color = Color.Green;
            public static Color tap_D_Fit_color = Color.Black;

            /// <summary>
            /// The four per-tap % non-linearity colors are all different. Some of the six pair
            /// colors repeat them: AC is Black, BD is Blue and CD is Red.
            /// </summary>
            public static Color tap_A_perclin_color = Color.Blue;
            public static Color tap_B_perclin_color = Color.Red;
            public static Color tap_C_perclin_color = Color.Green;
            public static Color tap_D_perclin_color = Color.Black;
            public static Color tap_AB_perclin_color = Color.SkyBlue;
            public static Color tap_AC_perclin_color = Color.Black;
            public static Color tap_AD_perclin_color = Color.YellowGreen;
            public static Color tap_BC_perclin_color = Color.Gray;
            public static Color tap_BD_perclin_color = Color.Blue;
            public static Color tap_CD_perclin_color = Color.Red;
        }
        /// <summary>
        /// Frame grabber card settings: one config file per tap mode, matching the modes listed
        /// under COC.
        /// </summary>
        public struct CARD
        {
            /// <summary>
            /// USE_CARD starts false, SERVER starts null and RESOURCE_INDEX starts 0.
            /// </summary>
            public static bool USE_CARD;
            public static string SERVER;
            public static int RESOURCE_INDEX;
            public static string Config_File_1T;
            public static string Config_File_2T;
            public static string Config_File_4T;
            public static string Config_File_4T_2X;
            public static string Config_File_4T_4X;
        }
        public struct FFT
        {
            /// <summary>
            /// Both FFT arrays are null until assigned, and their size is set by whoever allocates
            /// them.
            /// </summary>
            public static int[,] FFTNormalized;
            public static int[,] FFTPhaseNormalized;
            public static bool RUN_TEST;
            public static bool RUN_H;
            public static bool RUN_V;
            public static bool DUMP_TO_FILE;
            /// <summary>
            /// This flag is separate from COC.FFT_V_PASS, so setting one leaves the other
            /// unchanged.
            /// </summary>
            public static bool V_FFT_PASS;
            /// <summary>
            /// The thresholds and maxima are all 0.0 until assigned.
            /// </summary>
            public static double H_FFT_THRESH;
            public static double V_FFT_THRESH;
            public static double MAX_H_FFT;
            public static double MAX_V_FFT;
        }

        /// <summary>
        /// The implicit values are None = 0, Green = 1, Red = 2 and Blue = 3, so default(FILTER) is
        /// None.
        /// </summary>
        public enum FILTER
        {
            None,
            Green,
            Red,
            Blue
        }
        /// <summary>
        /// Three untyped slots of each of four types (string, bool, int, long). The field names
        /// carry no meaning of their own, so each use decides what a slot holds.
        /// </summary>
        public struct FormParameters
        {
            public static string str1;
            public static string str2;
            public static string str3;
            public static bool bool1;
            public static bool bool2;
            public static bool bool3;
            public static int int1;
            public static int int2;
            public static int int3;
            public static long long1;
            public static long long2;
            public static long long3;
        }
        /// <summary>
        /// FreeRun = 0 and Trigger = 1, so an unassigned MODE value reads as FreeRun.
        /// </summary>
        public enum MODE { FreeRun, Trigger}

        /// <summary>
        /// TEST_COLOR starts as Color.Empty, and every int offset starts at 0.
        /// </summary>
        public struct ROI
        {
            public static Color TEST_COLOR;
            public static int ROIX;
            public static int ROIY;
            /// <summary>
            /// Each of the four taps has its own X/Y pair. Together with ROIX and ROIY and the
            /// offsets below, these are plain ints that nothing here bounds to any image size.
            /// </summary>
            public static int TAP_A_UL_X;
            public static int TAP_A_UL_Y;
            public static int TAP_B_UL_X;
            public static int TAP_B_UL_Y;
            public static int TAP_C_UL_X;
            public static int TAP_C_UL_Y;
            public static int TAP_D_UL_X;
            public static int TAP_D_UL_Y;
            public static int ROW_OFFSET;
            public static int COLUMN_OFFSET;
            /// <summary>
            /// There are row and column offsets for Red, Green and Blue, which are the FILTER
            /// members other than None.
            /// </summary>
            public static int RED_ROW_OFFSET;
            public static int RED_COLUMN_OFFSET;
            public static int GREEN_ROW_OFFSET;
            public static int GREEN_COLUMN_OFFSET;
            public static int BLUE_ROW_OFFSET;
            public static int BLUE_COLUMN_OFFSET;
            /// <summary>
            /// STEP starts at 0, so any loop that advances by it must have it set first.
            /// </summary>
            public static int STEP;

        }
        /// <summary>
        /// Both flags start false, and both DN values start at 0.
        /// </summary>
        public struct STDDEV
        {
            public static bool AUTO_RUN;
            public static bool RUN_TEST;
            public static int DN;
            public static int BRIGHT_DN;
        }
        /// <summary>
        /// RASTER_MEAN and RASTER_STD_DEV start at 0.0.
        /// </summary>
        public struct HISTO
        {
            public static double RASTER_MEAN;
            public static double RASTER_STD_DEV;
            /// <summary>
            /// 4096 bins cover indices 0 to 4095, which are exactly the values that fit in 12 bits.
            /// Using any value of 4096 or more, or a negative value, as an index throws
            /// IndexOutOfRangeException.
            /// </summary>
            public static int[] HISTOGRAM = new int[4096];
        }
        public struct SUB
        {
            public static bool RUN_TEST;
            /// <summary>
            /// Only tap A has a derivative array and summary values here. The other structs keep a
            /// set for each of the four taps.
            /// </summary>
            public static double[] tap_a_derivative = new double[256];
            public static double tap_a_largest;
            public static double tap_a_low_mean;
            public static double sub_adder;
         }
        /// <summary>
        /// The tests in the order of their int values, from LINEARITY = 0 to CURRENT_STABILITY = 9.
        /// </summary>
        public enum TEST
        {
            LINEARITY,
            PTC,
            GAIN,
            PDC,
            HISTO,
            SUB,
            DIGITAL_SAT,
            DRIFT,
            FFT,
            CURRENT_STABILITY
        }
        /// <summary>
        /// The serial and port values start at 0, and timeout starts at 1000.
        /// </summary>
        public static int serialRef = 0;
        public static int writeBufferSize = 0;
        public static int readBufferSize = 0;
        public static int timeout = 1000;
        /// <summary>
        /// Starts as the empty string rather than null, so its string methods can be called before
        /// anything is assigned.
        /// </summary>
        public static string sendString = "";
        /// <summary>
        /// These WinForms controls are null until assigned. A control must be accessed on the
        /// thread that created its handle, so code on other threads has to marshal through Invoke
        /// or BeginInvoke.
        /// </summary>
        public static System.Windows.Forms.TextBox term;

        public static int numPorts = 0;
        /// <summary>
        /// The capacity only presizes the buffer. Appending past 520 characters grows the
        /// StringBuilder instead of failing.
        /// </summary>
        public static System.Text.StringBuilder receivestring = new System.Text.StringBuilder(520); // 512 bytes +8 byte for header packet
        public static int serialIndex = 0;
        /// <summary>
        /// All three pointers start as IntPtr.Zero.
        /// </summary>
        public static IntPtr init_addr;
        public static IntPtr write_addr;
        public static IntPtr read_addr;
        public static System.Windows.Forms.TextBox textBox_BIT;
        /// <summary>
        /// Null until a port object is created and stored here.
        /// </summary>
        public static SerialPort myport;
        public static System.Windows.Forms.Button Status_LED;
        public static System.Windows.Forms.Label Retry_Cnt_Str;
        /// <summary>
        /// A ushort, so it holds 0 to 65535. Storing an int outside that range needs an explicit
        /// cast, which wraps in an unchecked context.
        /// </summary>
        public static ushort user_selected;
        public static bool manufacture_flag;
        public static bool expert_flag;
        /// <summary>
        /// These exposure limits are longs, while CAMERA keeps its exposure limits as doubles.
        /// Converting between the two truncates any fractional part.
        /// </summary>
        public static long min_exp_us;
        public static long max_exp_us;
        public static string CameraType;
        public static string CameraName;
        public static string CameraSerlNum;
        public static string CameraSubVoltage;
        public static string CameraClkRate;
        public static string MicroRevison;
        public static string FPGARevison;
        /// <summary>
        /// An unassigned TEST holds 0, which is LINEARITY.
        /// </summary>
        public static TEST test;
        /// <summary>
        /// baud_rate, baud and USB.BAUD are independent fields, and nothing here derives one from
        /// another.
        /// </summary>
        public static int baud_rate = 0;
        public static bool Baud_Change = false;
        public static bool Baud_Change_Flush = false;
        /// <summary>
        /// Starts at 0. It is an int, so it can count up to int.MaxValue.
        /// </summary>
        public static int Baud_Change_Flush_Cnt = 0;
        public static bool From_Zipload = false;
        public static string file_name = "";
        public static bool LUT_Store_to_EEPROM = false;
        public static bool Exposure_In_us = false;
        public static int LIGHT_LEVEL;


        /// <summary>MAIN GUI SPECIFIC</summary>
        public static int argsLength = 0;
        /// <summary>
        /// There are five argument slots, args0 to args4, each starting empty rather than null.
        /// argsLength starts at 0.
        /// </summary>
        public static string args0 = "";
        public static string args1 = "";
        public static string args2 = "";
        public static string args3 = "";
        public static string args4 = "";
        /// <summary>
        /// Each of the three arrays has ten slots, indexed 0 to 9, and each slot starts null. Index
        /// 10 or above throws.
        /// </summary>
        public static string[] ports = new string[10];
        public static string[] mfr = new string[10];
        public static string[] port_ID = new string[10];
        public static bool pending = false;
        /// <summary>
        /// All eleven _hold fields start at -1 rather than the default 0.
        /// </summary>
        public static int trackFR_hold = -1;
        public static int trackTR_hold = -1;
        public static int sldAGain_hold = -1;
        public static int sldBGain_hold = -1;
        public static int sldCGain_hold = -1;
        public static int sldDGain_hold = -1;
        public static int sldAOffset_hold = -1;
        public static int sldBOffset_hold = -1;
        public static int sldCOffset_hold = -1;
        public static int sldDOffset_hold = -1;
        public static int all_hold = -1;
        /// <summary>
        /// The path and command strings start as empty strings, not null.
        /// </summary>
        public static string LoadFromFilePath = "";
        public static string SaveToFilePath = "";
        public static string LoadLUTFromFilePath = "";
        public static string SaveLUTToFilePath = "";
        public static string LoadPDMFromFilePath = "";
        public static string SavePDMToFilePath = "";
        public static string LoadFFCFromFilePath = "";
        public static string GenericRWCommand = "";
        public static string BootFilePath = "";
        public static bool got_frame = false;
        public static bool b_Average = false;
        public static int baud = 0;
        public static bool filter_installed = false;
        public static bool continue_test = false;
        public static bool COMM_PORT = false;
        /// <summary>
        /// SUB_PROCESSING_COMPLETE starts true, while the other four processing-complete flags
        /// start false.
        /// </summary>
        public static bool LIN_PROCESSING_COMPLETE = false;
        public static bool PTC_PROCESSING_COMPLETE = false;
        public static bool GAIN_PROCESSING_COMPLETE = false;
        public static bool PDC_PROCESSING_COMPLETE = false;
        public static bool SUB_PROCESSING_COMPLETE = true;
        /// <summary>
        /// These seven been-run flags start false. MEAN.MEAN_BEEN_RUN and COC.COC_BEEN_RUN are
        /// separate flags that live in their own structs.
        /// </summary>
        public static bool LIN_BEEN_RUN = false;
        public static bool PTC_BEEN_RUN = false;
        public static bool GAIN_BEEN_RUN = false;
        public static bool PDC_BEEN_RUN = false;
        public static bool HISTO_BEEN_RUN = false;
        public static bool SUB_BEEN_RUN = false;
        public static bool STDDEV_BEEN_RUN = false;
        public static bool CAMERA_SETUP = false;
        public static bool NEW_ARDUINO;
        public static bool Trigger_FMC;
    }
    /// <summary>
    /// Declared at namespace level, outside var, so it is reached as Global.CAMERA_TAP_MODE. Its
    /// only member, FOUR_TAP, has the value 4.
    /// </summary>
    public enum CAMERA_TAP_MODE { FOUR_TAP = 4 }
}

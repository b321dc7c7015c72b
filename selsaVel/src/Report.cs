/*
 * Builds a camera test report by opening a Word template through Office interop and filling its
 * ##-prefixed markers. The values come from the test results in Global.var, from camera registers
 * read over the serial link, and from INI files. make_report runs in fixed phases: gather values,
 * run a find-and-replace over every story range, place images and defect tables through the Word
 * selection, optionally save camera state or settings, then write the document, PDF, optional zip
 * and single-page COC PDF and delete working files. The *_BEEN_RUN flags and the tap mode decide
 * whether each section is filled or marked as not run, so the tests must set them first.
 */
using System;
using System.Linq;
using System.Threading;
using System.IO.Ports;
using System.Reflection;
using ZedGraph;
using Microsoft.Office.Interop.Word;
using Chilkat;

namespace selsaVel
{
    /// <summary>
    /// Has no fields of its own. Every input and output of the report goes through shared static
    /// objects such as Global.var, the camera and serial helpers, and the files in the report
    /// folder.
    /// </summary>
    class Report
    {
        /// <summary>
        /// Makes the report by taking the inserted data and making the formatted report
        /// </summary>
        public static void make_report()
        {
            AssemblyName firmwareRevision = new AssemblyName(Assembly.GetExecutingAssembly().FullName);

            //Report variables
            Microsoft.Office.Interop.Word._Application WrdApp;
            Microsoft.Office.Interop.Word.WdLineStyle oLineStyle;
            // Holds each defect table built from a CSV file. The same variable is reused for the
            // raw table and the verified table.
            Microsoft.Office.Interop.Word.Table oTable;
            Microsoft.Office.Interop.Word._Document oDoc;
            // Set to the range of each located marker, so an inserted image or table lands where
            // that marker stood.
            Microsoft.Office.Interop.Word.Range oRng;

            //Text reading variables
            string resp;
            // Stays empty unless the mean value is read from the mean-test INI file during the
            // replace pass. The later ##MEAN_COC choice tests it for emptiness, so this variable
            // links those two marker decisions.
            string PTC_mean = "";
            // Created on every call but only used when REPORT.CREATE_ZIP is set.
            Chilkat.Zip zipObject = new Chilkat.Zip();
            // Holds the camera temperature text. It is both parsed for the temperature check and
            // inserted unchanged at ##TEMP.
            string log;


            //Show wait form while report is running
            System.Windows.Forms.Form frmWaitReport = new frmWaitReport();
            // The wait form is shown non-modally, so this method keeps running while it is up. It
            // is disposed as the very last step of make_report.
            frmWaitReport.Show();
            frmWaitReport.BringToFront();

            //Test information to be inserted into report
            Global.var.REPORT.VERSION_MAJOR = firmwareRevision.Version.Major.ToString();
            // Both version parts are stored in Global.var.REPORT as text, because the replace pass
            // reads them back from there and not from firmwareRevision.
            Global.var.REPORT.VERSION_MINOR = firmwareRevision.Version.Minor.ToString();

            // BIT_DEPTH is refreshed only when the viewer has buffers. Otherwise whatever value
            // REPORT.BIT_DEPTH already holds is what ##BITDEPTH shows.
            if (FrmViewer.m_Buffers != null)
                Global.var.REPORT.BIT_DEPTH = FrmViewer.m_Buffers.PixelDepth.ToString();

            // Read noise is stored as text rounded by "#0.00", so 2.346 becomes "2.35". The
            // electron and dynamic-range figures later parse this text back, so they work from the
            // rounded value, not the raw one.
            Global.var.REPORT.TAP_A_READNOISE = Global.var.PTC_Test.tap_A_read_noise.ToString("#0.00");
            Global.var.REPORT.TAP_B_READNOISE = Global.var.PTC_Test.tap_B_read_noise.ToString("#0.00");
            // Uses the default DateTime text of the current culture. The same string fills every
            // ##REPORT_DATE occurrence.
            Global.var.REPORT.REPORT_DATE = System.DateTime.Now.ToString();

            // C and D read noise are only refreshed on four-tap cameras. On other tap modes the
            // fields keep their earlier contents, but every C and D marker is written as NA
            // anyway, so those contents never reach the report.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                Global.var.REPORT.TAP_C_READNOISE = Global.var.PTC_Test.tap_C_read_noise.ToString("#0.00");
                Global.var.REPORT.TAP_D_READNOISE = Global.var.PTC_Test.tap_D_read_noise.ToString("#0.00");
            }

            // Starts a Word instance through COM. It lives until Quit near the end, after all
            // saves and exports are done.
            WrdApp = new Microsoft.Office.Interop.Word.Application();

            //Camera Data
            string analog_gain_A = "";
            // Register replies default to empty strings. The C and D ones are filled only on
            // four-tap cameras and are hex-parsed only under the same four-tap test, so on other
            // tap modes the empty strings are never parsed.
            string analog_gain_B = "";
            string analog_gain_C = "";
            string analog_gain_D = "";
            string analog_offset_A = "";
            string analog_offset_B = "";
            string analog_offset_C = "";
            string analog_offset_D = "";

            // Builds the template path from the executable's folder, the Report Templates
            // subfolder and REPORT_TEMPLATE. It is typed as object because the interop Open call
            // takes its arguments by ref.
            object ofile = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Report Templates\\" + Global.var.REPORT.REPORT_TEMPLATE;
            // Missing.Value is passed for every optional interop argument that is not set, so Word
            // uses its own default for that parameter.
            object oMissing = System.Reflection.Missing.Value;
            object oFalse = false;
            object oTrue = true;
            // wdReplaceOne replaces only the first match within the searched story, while
            // wdReplaceAll replaces every match. Each marker below picks one of these two.
            object oReplaceOne = Microsoft.Office.Interop.Word.WdReplace.wdReplaceOne;
            object oReplaceAll = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;

            // The twelfth argument (Visible) and the thirteenth (OpenAndRepair) are true; all
            // others are left at their defaults, so the template is not opened read-only. It is
            // never overwritten, because every later save uses SaveAs2 to a path in the report
            // folder.
            oDoc = WrdApp.Documents.Open(ref ofile, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oTrue, ref oTrue,
                                                ref oMissing, ref oMissing, ref oMissing);

            // Temperature text comes from the camera helper. It is read before the Word work so
            // the pass/fail flag below is ready when ##INTERNAL_TEMP_COC is filled.
            log = CameraFunctions.Common.temperature;

            // Only a reading strictly below COC_INT_TEMP_MAX passes: with a maximum of 60, a
            // reading of 59.9 passes and 60 fails. Text that is not a number in the current
            // culture makes double.Parse throw at this point.
            if (double.Parse(log) < Global.var.COC.COC_INT_TEMP_MAX)
                Global.var.COC.INT_TEMP_PASS = true;
            else
                Global.var.COC.INT_TEMP_PASS = false;//Bad camera if COC.INT_TEMP_PASS is false

            // Microcontroller and FPGA revisions are kept as text and later inserted with
            // ReplaceAll, so every copy of those markers in a story is filled.
            string micro_major = CameraFunctions.Common.microcontroller_major_rev;
            string micro_minor = CameraFunctions.Common.microcontroller_minor_rev;
            string fpga_major = CameraFunctions.Common.FPGA_major_rev;
            string fpga_minor = CameraFunctions.Common.FPGA_minor_rev;
           
            // The FPGA value chooses which INI keys give the register codes. The matching value
            // uses the plain A/B keys; every other value uses the keys ending in _2T.
            if (Global.var.CAMERA.FPGA == "TG6")
            {
                // For the one camera type named in this test, the A offset is taken from
                // REPORT.OFFSET_71M instead of being read from the camera, so no serial request is
                // sent for it.
                if (Global.var.CAMERA.CAM_TYPE == "RMV-71M")
                {
                    analog_offset_A = Global.var.REPORT.OFFSET_71M.ToString();
                }
                else
                {
                    // Each register read has two steps. The Camera section of the INI file maps a
                    // key to a register code, and that code is wrapped as {r<code>000000} and
                    // sent. The reply text from Send is kept and later parsed as hexadecimal.
                    resp = INIFile.GetIniSettings("A_Offset", "Camera");
                    analog_offset_A = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera A Analog Offset");
                }

                // The A gain, B gain and B offset are read over serial in every case under this
                // FPGA value, including for the named camera type.
                resp = INIFile.GetIniSettings("A_Analog_Gain", "Camera");
                analog_gain_A = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera A Analog Gain");

                resp = INIFile.GetIniSettings("B_Analog_Gain", "Camera");
                analog_gain_B = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera B Analog Gain");

                resp = INIFile.GetIniSettings("B_Offset", "Camera");
                analog_offset_B = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera B Analog Offset");
            }
            else
            {
                // These reads mirror the branch above but use the _2T keys and read both gains
                // before both offsets. The resulting strings feed the same ##A/##B gain and offset
                // markers.
                resp = INIFile.GetIniSettings("A_Analog_Gain_2T", "Camera");
                analog_gain_A = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera A Analog Gain");
                resp = INIFile.GetIniSettings("B_Analog_Gain_2T", "Camera");
                analog_gain_B = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera B Analog Gain");

                resp = INIFile.GetIniSettings("A_Offset_2T", "Camera");
                analog_offset_A = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera A Analog Offset");
                resp = INIFile.GetIniSettings("B_Offset_2T", "Camera");
                analog_offset_B = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera B Analog Offset");
            }

            // The C and D gains and offsets are read only on four-tap cameras. These keys have no
            // _2T form, so both FPGA branches share them.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                resp = INIFile.GetIniSettings("C_Analog_Gain", "Camera");
                analog_gain_C = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera C Analog Gain");
                resp = INIFile.GetIniSettings("D_Analog_Gain", "Camera");
                analog_gain_D = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera D Analog Gain");

                resp = INIFile.GetIniSettings("C_Offset", "Camera");
                analog_offset_C = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera C Analog Offset");
                resp = INIFile.GetIniSettings("D_Offset", "Camera");
                analog_offset_D = SerialFunctions.strings.Send(@"{r" + resp + "000000}", true, "Read Camera D Analog Offset");
            }

            // The camera family string is both the ##TYPE text and the input get_sub_voltage uses
            // to produce the ##SUB value.
            string camFamily = CameraFunctions.Common.camera_family;
            string sub_volt = CameraFunctions.Common.get_sub_voltage(camFamily);
            string clk_rate = CameraFunctions.Common.clock_rate;

            // Each story range (the main text and, separately, parts such as headers and footers)
            // gets the whole set of replacements, so a marker in a header is filled as well as one
            // in the body. Everything in this loop runs once per story, including the INI read for
            // the mean value.
            foreach (Microsoft.Office.Interop.Word.Range headerRange in oDoc.StoryRanges)
            {
                // Every replacement repeats four steps on the range's Find: set the marker, set
                // the replacement, set Wrap, then Execute. ##TYPE uses ReplaceOne, so only its
                // first occurrence in a story is filled and a second copy there would stay as the
                // raw marker.
                headerRange.Find.Text = "##TYPE";
                headerRange.Find.Replacement.Text = camFamily;
                // Wrap is set to wdFindContinue before each search so the lookup is not stopped at
                // the current range bounds. The markers can therefore appear in any order within a
                // story.
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;

                // Only the eleventh positional argument of Find.Execute, Replace, is supplied; the
                // rest stay at their defaults. Because whole-word matching is not requested, a new
                // marker must not be a prefix of an existing one, or it would clip that longer
                // marker.
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // The clock rate is inserted exactly as the camera helper returned it, without any
                // formatting.
                headerRange.Find.Text = "##CLOCK";
                headerRange.Find.Replacement.Text = clk_rate;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // The model uses ReplaceAll, so every copy of ##MODEL in a story gets CAM_TYPE,
                // unlike the single-use markers around it.
                headerRange.Find.Text = "##MODEL";
                headerRange.Find.Replacement.Text = Global.var.CAMERA.CAM_TYPE;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceAll,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // The date text fixed at the start of the method is used here, so every story
                // shows the same timestamp.
                headerRange.Find.Text = "##REPORT_DATE";
                headerRange.Find.Replacement.Text = Global.var.REPORT.REPORT_DATE;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceAll,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // The serial number is replaced everywhere it appears. It is the same
                // REPORT.SERIAL_NUMBER that later names the report folder and output files.
                headerRange.Find.Text = "##SN";
                headerRange.Find.Replacement.Text = Global.var.REPORT.SERIAL_NUMBER;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceAll,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // BITDEPTH uses ReplaceOne, so only the first copy per story is filled.
                headerRange.Find.Text = "##BITDEPTH";
                headerRange.Find.Replacement.Text = Global.var.REPORT.BIT_DEPTH;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // The version parts use ReplaceAll, so several copies in one story are all filled.
                headerRange.Find.Text = "##VERSION_MAJOR";
                headerRange.Find.Replacement.Text = Global.var.REPORT.VERSION_MAJOR;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceAll,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##VERSION_MINOR";
                headerRange.Find.Replacement.Text = Global.var.REPORT.VERSION_MINOR;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceAll,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // Read noise goes in as the two-decimal text prepared before the loop; no further
                // formatting happens here.
                headerRange.Find.Text = "##A_READNOISE";
                headerRange.Find.Replacement.Text = Global.var.REPORT.TAP_A_READNOISE;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##B_READNOISE";
                headerRange.Find.Replacement.Text = Global.var.REPORT.TAP_B_READNOISE;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // The maximum DN values use their default ToString. These same fields also drive
                // the full-well and dynamic-range figures further down.
                headerRange.Find.Text = "##A_FULLMEAN";
                headerRange.Find.Replacement.Text = Global.var.REPORT.TAP_A_MAX_DN.ToString();
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##B_FULLMEAN";
                headerRange.Find.Replacement.Text = Global.var.REPORT.TAP_B_MAX_DN.ToString();
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // Dark mean and standard deviation come from the histogram results and are rounded
                // to two decimals, so 12.3456 shows as "12.35".
                headerRange.Find.Text = "##DARK_MEAN";
                headerRange.Find.Replacement.Text = Global.var.HISTO.RASTER_MEAN.ToString("#0.00");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##DARK_STD_DEV";
                headerRange.Find.Replacement.Text = Global.var.HISTO.RASTER_STD_DEV.ToString("#0.00");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // The FFT threshold and measured maximum are both shown with two decimals. The
                // matching pass flag is reported separately under ##FFT_COC.
                headerRange.Find.Text = "##FFT_THRESH";
                headerRange.Find.Replacement.Text = Global.var.FFT.V_FFT_THRESH.ToString("#0.00");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##FFT_RESULT";
                headerRange.Find.Replacement.Text = Global.var.FFT.MAX_V_FFT.ToString("#0.00");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // On cameras that are not four-tap, every C and D marker is written as NA rather
                // than left as a raw marker, whatever the C and D fields hold.
                headerRange.Find.Text = "##C_READNOISE";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = Global.var.REPORT.TAP_C_READNOISE;
                else
                    headerRange.Find.Replacement.Text = "NA";

                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                 
                headerRange.Find.Text = "##D_READNOISE";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = Global.var.REPORT.TAP_D_READNOISE;
                else
                    headerRange.Find.Replacement.Text = "NA";


                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##C_FULLMEAN";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = Global.var.REPORT.TAP_C_MAX_DN.ToString();
                else
                    headerRange.Find.Replacement.Text = "NA";

                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                
                headerRange.Find.Text = "##D_FULLMEAN";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = Global.var.REPORT.TAP_D_MAX_DN.ToString();
                else
                    headerRange.Find.Replacement.Text = "NA";

                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // The sub voltage text was obtained from get_sub_voltage before the loop, so the
                // camera helper is queried once and not once per story.
                headerRange.Find.Text = "##SUB";
                headerRange.Find.Replacement.Text = sub_volt;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // Temperature is inserted unchanged and with ReplaceAll. The same text was already
                // parsed for the COC temperature check.
                headerRange.Find.Text = "##TEMP";
                headerRange.Find.Replacement.Text = log;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceAll,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // END_TIME is written with its default ToString, so its format depends on its type
                // and the current culture.
                headerRange.Find.Text = "##ET";
                headerRange.Find.Replacement.Text = Global.var.REPORT.END_TIME.ToString();
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##PDC_LEVEL";
                // The fractional test level is multiplied by 4095 and rounded to a whole number by
                // "#0": a level of 0.25 gives 1023.75, which prints as "1024".
                headerRange.Find.Replacement.Text = (Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095).ToString("#0");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##PDC_DARK";
                // The dark threshold is already in DN, so it is only rounded to a whole number,
                // with no scaling.
                headerRange.Find.Replacement.Text = Global.var.PDC.DARK_THRESH_DN.ToString("#0");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##PDC_BRIGHT";
                // Scaled the same way as ##PDC_LEVEL: a BRIGHT_THRESH_PERCENT of 0.2 gives 819.
                headerRange.Find.Replacement.Text = (Global.var.PDC.BRIGHT_THRESH_PERCENT * 4095).ToString("#0");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                // Revision text is inserted unchanged with ReplaceAll. The same holds for the
                // three revision markers after this one.
                headerRange.Find.Text = "##MICRO_REV_MAJOR";
                headerRange.Find.Replacement.Text = micro_major;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceAll,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##MICRO_REV_MINOR";
                headerRange.Find.Replacement.Text = micro_minor;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceAll,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##FPGA_REV_MAJOR";
                headerRange.Find.Replacement.Text = fpga_major;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceAll,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##FPGA_REV_MINOR";
                headerRange.Find.Replacement.Text = fpga_minor;
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceAll,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##A_GAIN";
                // The register reply is read as hexadecimal and written out as decimal, so a reply
                // of "1F" becomes "31". Any reply other than hex digits, with optional surrounding
                // whitespace, makes int.Parse throw inside the loop.
                headerRange.Find.Replacement.Text = int.Parse(analog_gain_A, System.Globalization.NumberStyles.HexNumber).ToString();
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##B_GAIN";
                headerRange.Find.Replacement.Text = int.Parse(analog_gain_B, System.Globalization.NumberStyles.HexNumber).ToString();
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##C_GAIN";
                // The C gain is parsed only under the same four-tap test that caused it to be
                // read, so the empty default is never parsed.
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = int.Parse(analog_gain_C, System.Globalization.NumberStyles.HexNumber).ToString();
                else
                    headerRange.Find.Replacement.Text = "NA";

                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##D_GAIN";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = int.Parse(analog_gain_D, System.Globalization.NumberStyles.HexNumber).ToString();
                else
                    headerRange.Find.Replacement.Text = "NA";

                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // Offsets go through the same hex-to-decimal conversion as the gains: a reply of
                // "0A" prints as "10".
                headerRange.Find.Text = "##A_OFFSET";
                headerRange.Find.Replacement.Text = int.Parse(analog_offset_A, System.Globalization.NumberStyles.HexNumber).ToString();
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##B_OFFSET";
                headerRange.Find.Replacement.Text = int.Parse(analog_offset_B, System.Globalization.NumberStyles.HexNumber).ToString();
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##C_OFFSET";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = int.Parse(analog_offset_C, System.Globalization.NumberStyles.HexNumber).ToString();
                else
                    headerRange.Find.Replacement.Text = "NA";
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##D_OFFSET";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = int.Parse(analog_offset_D, System.Globalization.NumberStyles.HexNumber).ToString();
                else
                    headerRange.Find.Replacement.Text = "NA";
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                 
                // The fitted conversion gain K per tap is shown with two decimals. The same K
                // values feed the full-well and electron read-noise figures below.
                headerRange.Find.Text = "##A_FIT_GAIN";
                headerRange.Find.Replacement.Text = Global.var.SYSTEM_GAIN_TEST.tap_A_K.ToString("#0.00");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##B_FIT_GAIN";
                headerRange.Find.Replacement.Text = Global.var.SYSTEM_GAIN_TEST.tap_B_K.ToString("#0.00");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##C_FIT_GAIN";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = Global.var.SYSTEM_GAIN_TEST.tap_C_K.ToString("#0.00");
                else
                    headerRange.Find.Replacement.Text = "NA";

                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##D_FIT_GAIN";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = Global.var.SYSTEM_GAIN_TEST.tap_D_K.ToString("#0.00");
                else
                    headerRange.Find.Replacement.Text = "NA";

                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // The mean level has three sources, tried in order: a mean test run in this
                // session, then the mean-test INI file if it exists, and otherwise NA.
                if (Global.var.MEAN.MEAN_BEEN_RUN)
                {
                    headerRange.Find.Text = "##MEAN_2000LEVEL";
                    headerRange.Find.Replacement.Text = Global.var.MEAN.MEAN_LEVEL.ToString();
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                }
                else if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) +
                                "\\Serial Ini Files\\belbetec_MEAN#.ini"))
                {
                    // Points the shared INI filename at the mean-test file so that GetIniSettings
                    // reads from it. This method does not restore the previous filename
                    // afterwards.
                    Global.var.INI.INI_filename = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) +
                                                            "\\Serial Ini Files\\belbetec_MEAN#.ini";
                    // Setting PTC_mean here is what later makes ##MEAN_COC print "pass". Because
                    // the loop runs per story, this read repeats for every story range.
                    PTC_mean = CameraFunctions.Common.GetIniSettings("Mean", "Mean_Test");
                    headerRange.Find.Text = "##MEAN_2000LEVEL";
                    headerRange.Find.Replacement.Text = PTC_mean;
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                }
                else
                {
                    // Neither the mean test nor the INI file is available, so PTC_mean stays empty
                    // and the COC mean marker will also get NA.
                    headerRange.Find.Text = "##MEAN_2000LEVEL";
                    headerRange.Find.Replacement.Text = "NA";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                }
                
                // Full well is K times the maximum DN, rounded to a whole number: K 10.5 and 4000
                // DN give "42000".
                headerRange.Find.Text = "##A_FULLWELL";
                headerRange.Find.Replacement.Text = (Global.var.SYSTEM_GAIN_TEST.tap_A_K * Global.var.REPORT.TAP_A_MAX_DN).ToString("#0");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##B_FULLWELL";
                headerRange.Find.Replacement.Text = (Global.var.SYSTEM_GAIN_TEST.tap_B_K * Global.var.REPORT.TAP_B_MAX_DN).ToString("#0");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##C_FULLWELL";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = (Global.var.SYSTEM_GAIN_TEST.tap_C_K * Global.var.REPORT.TAP_C_MAX_DN).ToString("#0");
                else
                    headerRange.Find.Replacement.Text = "NA";
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##D_FULLWELL";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = (Global.var.SYSTEM_GAIN_TEST.tap_D_K * Global.var.REPORT.TAP_D_MAX_DN).ToString("#0");
                else
                    headerRange.Find.Replacement.Text = "NA";
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // Read noise in electrons is K times the rounded read-noise text, printed by
                // "#00.0" with at least two integer digits. K 0.5 and "2.35" give 1.175, shown as
                // "01.2"; K 10 gives "23.5".
                headerRange.Find.Text = "##A_RN_E";
                headerRange.Find.Replacement.Text = (Global.var.SYSTEM_GAIN_TEST.tap_A_K *
                                                    double.Parse(Global.var.REPORT.TAP_A_READNOISE)).ToString("#00.0");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##B_RN_E";
                headerRange.Find.Replacement.Text = (Global.var.SYSTEM_GAIN_TEST.tap_B_K *
                                                    double.Parse(Global.var.REPORT.TAP_B_READNOISE)).ToString("#00.0");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##C_RN_E";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = (Global.var.SYSTEM_GAIN_TEST.tap_C_K *
                                                        double.Parse(Global.var.REPORT.TAP_C_READNOISE)).ToString("#00.0");
                else
                    headerRange.Find.Replacement.Text = "NA";
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##D_RN_E";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = (Global.var.SYSTEM_GAIN_TEST.tap_D_K *
                                                        double.Parse(Global.var.REPORT.TAP_D_READNOISE)).ToString("#00.0");
                else
                    headerRange.Find.Replacement.Text = "NA";
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // Dynamic range is 20·log10(maximum DN / read noise), rounded to a whole number.
                // With 4000 DN and "2.00", the ratio is 2000 and the result prints as "66".
                headerRange.Find.Text = "##A_DR";
                headerRange.Find.Replacement.Text = (20 * Math.Log10(Global.var.REPORT.TAP_A_MAX_DN / double.Parse(Global.var.REPORT.TAP_A_READNOISE))).ToString("#0");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##B_DR";
                headerRange.Find.Replacement.Text = (20 * Math.Log10(Global.var.REPORT.TAP_B_MAX_DN / double.Parse(Global.var.REPORT.TAP_B_READNOISE))).ToString("#0");
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // C and D dynamic range are computed only on four-tap cameras, where their
                // read-noise text was refreshed before the loop.
                headerRange.Find.Text = "##C_DR";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = (20 * Math.Log10(Global.var.REPORT.TAP_C_MAX_DN /
                                                        double.Parse(Global.var.REPORT.TAP_C_READNOISE))).ToString("#0");
                else
                    headerRange.Find.Replacement.Text = "NA";

                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                headerRange.Find.Text = "##D_DR";
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    headerRange.Find.Replacement.Text = (20 * Math.Log10(Global.var.REPORT.TAP_D_MAX_DN /
                                                        double.Parse(Global.var.REPORT.TAP_D_READNOISE))).ToString("#0");
                else
                    headerRange.Find.Replacement.Text = "NA";
                headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing);
               
                //PIXEL DEFECT
                if (!Global.var.PDC_BEEN_RUN)
                {
                    // When the defect test has not run, both defect markers are replaced with text
                    // here. When it has run, they are left in place for the table-building pass
                    // after this loop, which needs them to find its insertion points.
                    headerRange.Find.Text = "##DEFECT_TABLE";
                    headerRange.Find.Replacement.Text = "PIXEL DEFECTS NOT RUN";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##DEFECT_VERIFIED";
                    headerRange.Find.Replacement.Text = "PIXEL DEFECTS NOT VERIFIED";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                }
                    

                //LINEARITY

                if (!Global.var.LIN_BEEN_RUN)
                {
                    // Linearity placeholders get "not run" text only when linearity has not run.
                    // Otherwise they stay for the image pass after the loop.
                    headerRange.Find.Text = "##TOP_LINEARITY_IMAGE";
                    headerRange.Find.Replacement.Text = "LINEARITY NOT RUN";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##TOP_PERCLIN_IMAGE";
                    headerRange.Find.Replacement.Text = "LINEARITY NOT RUN";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##TOP_TAPTAP_IMAGE";
                    headerRange.Find.Replacement.Text = "LINEARITY NOT RUN";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    // The bottom linearity markers are handled only on four-tap cameras. On other
                    // tap modes they are left untouched here.
                    if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    {
                        headerRange.Find.Text = "##BOT_LINEARITY_IMAGE";
                        headerRange.Find.Replacement.Text = "LINEARITY NOT RUN";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        headerRange.Find.Text = "##BOT_PERCLIN_IMAGE";
                        headerRange.Find.Replacement.Text = "LINEARITY NOT RUN";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        headerRange.Find.Text = "##BOT_TAPTAP_IMAGE";
                        headerRange.Find.Replacement.Text = "LINEARITY NOT RUN";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    }
                }
                    
               
                
                //PTC
                if (!Global.var.PTC_BEEN_RUN)
                {
                    // When PTC has not run, the A and B image markers get "not run" text, and C
                    // and D do too on four-tap cameras. Otherwise all of them wait for the image
                    // pass.
                    headerRange.Find.Text = "##A_PTC_IMAGE";
                    headerRange.Find.Replacement.Text = "PTC NOT RUN";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##B_PTC_IMAGE";
                    headerRange.Find.Replacement.Text = "PTC NOT RUN";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    {
                        headerRange.Find.Text = "##C_PTC_IMAGE";
                        headerRange.Find.Replacement.Text = "PTC NOT RUN";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        headerRange.Find.Text = "##D_PTC_IMAGE";
                        headerRange.Find.Replacement.Text = "PTC NOT RUN";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    }
                }
                    
                //CONVERSION GAIN
                if (!Global.var.GAIN_BEEN_RUN)
                {
                    // When conversion gain has not run, its plot markers get "not run" text, with
                    // the bottom one only on four-tap cameras.
                    headerRange.Find.Text = "##TOP_K_IMAGE";
                    headerRange.Find.Replacement.Text = "CONVERSION GAIN NOT RUN";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    
                    if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    {
                        headerRange.Find.Text = "##BOT_K_IMAGE";
                        headerRange.Find.Replacement.Text = "CONVERSION GAIN NOT RUN";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    }
                }
                    
                //COC
                if (Global.var.COC.COC_BEEN_RUN)
                {
                    // COC markers are touched only when COC has run; otherwise every COC marker
                    // stays raw in this pass. Within COC, the FPGA value splits the work again:
                    // the matching value reports the four-tap CRC results, and any other value
                    // writes NA for those four markers.
                    if (Global.var.CAMERA.FPGA == "TG6")
                    {
                        headerRange.Find.Text = "##INPUT_TP_CRC_COC_4T";
                        // pass_fail turns each stored boolean into the lowercase word "pass" or
                        // "fail".
                        headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.INPUT_CRC_PASS_4T);
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        headerRange.Find.Text = "##INPUT_TP_CRC_2X";
                        headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.INPUT_CRC_PASS_4T_2X);
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        headerRange.Find.Text = "##INPUT_CRC_4X";
                        headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.INPUT_CRC_PASS_4T_4X);
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        headerRange.Find.Text = "##OUTPUT_TP_CRC_COC_4T";
                        headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.OUTPUT_CRC_PASS_4T);
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    }

                    else
                    {
                        // Under other FPGA values, the four CRC markers that only apply to the
                        // four-tap results are written as NA rather than left as raw markers.
                        headerRange.Find.Text = "##INPUT_TP_CRC_2X";
                        headerRange.Find.Replacement.Text = "NA";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        headerRange.Find.Text = "##INPUT_CRC_4X";
                        headerRange.Find.Replacement.Text = "NA";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        headerRange.Find.Text = "##INPUT_TP_CRC_COC_4T";
                        headerRange.Find.Replacement.Text = "NA";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        headerRange.Find.Text = "##OUTPUT_TP_CRC_COC_4T";
                        headerRange.Find.Replacement.Text = "NA";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    }

                    // The 2T and 1T CRC results are reported under every FPGA value, after the
                    // branch above.
                    headerRange.Find.Text = "##INPUT_TP_CRC_COC_2T";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.INPUT_CRC_PASS_2T);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##OUTPUT_TP_CRC_COC_2T";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.OUTPUT_CRC_PASS_2T);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##INPUT_TP_CRC_COC_1T";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.INPUT_CRC_PASS_1T);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##OUTPUT_TP_CRC_COC_1T";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.OUTPUT_CRC_PASS_1T);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    // These checks read flags set by earlier tests, except INT_TEMP_PASS, which
                    // this method set from the temperature before the loop.
                    headerRange.Find.Text = "##FULLWELL_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.CHG_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##RN_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.RN_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##DR_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.DR_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##DARKSTDDEV_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.DRK_STD_DEV_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    // Uses the flag computed near the top of make_report, so it reflects the
                    // temperature read during this call.
                    headerRange.Find.Text = "##INTERNAL_TEMP_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.INT_TEMP_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##APERCLIN_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.A_PERCLIN_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##BPERCLIN_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.B_PERCLIN_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    // Percent-linearity results for C and D count only on four-tap cameras. Other
                    // tap modes get NA.
                    headerRange.Find.Text = "##CPERCLIN_COC";
                    if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                        headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.C_PERCLIN_PASS);
                    else
                        headerRange.Find.Replacement.Text = "NA";

                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    
                    headerRange.Find.Text = "##DPERCLIN_COC";
                    if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                        headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.D_PERCLIN_PASS);
                    else
                        headerRange.Find.Replacement.Text = "NA";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    // The mean COC result follows the same three sources as ##MEAN_2000LEVEL. Any
                    // non-empty value read from the INI file gives the literal "pass", the same
                    // spelling pass_fail returns.
                    if (Global.var.MEAN.MEAN_BEEN_RUN)
                    {
                        headerRange.Find.Text = "##MEAN_COC";
                        headerRange.Find.Replacement.Text = pass_fail(Global.var.MEAN.MEAN_2000_PASS);
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    }
                    else if (PTC_mean != "")
                    {
                        headerRange.Find.Text = "##MEAN_COC";
                        headerRange.Find.Replacement.Text = "pass";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    }
                    else
                    {
                        headerRange.Find.Text = "##MEAN_COC";
                        headerRange.Find.Replacement.Text = "NA";
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    }


                    // For the named camera type with the defect test run, the defect markers get
                    // the DEFECT_71M_LOADED and DEFECT_71M_VERIFIED text. This happens only inside
                    // the COC block; the pass after the loop handles ##DEFECT_TABLE for this type
                    // as well.
                    if ((Global.var.PDC_BEEN_RUN) && (Global.var.CAMERA.CAM_TYPE == "RMV-71M"))
                    {
                        headerRange.Find.Text = "##DEFECT_TABLE";
                        headerRange.Find.Replacement.Text = Global.var.REPORT.DEFECT_71M_LOADED.ToString();
                        headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                        headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        if (Global.var.PDC.DEFECTS_VERIFIED)
                        {
                            headerRange.Find.Text = "##DEFECT_VERIFIED";
                            headerRange.Find.Replacement.Text = Global.var.REPORT.DEFECT_71M_VERIFIED.ToString();
                            headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                            headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                                ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                        }
                    }
                                                                                                                                                       
                    // Strobe, crack and trigger results are copied straight from their COC flags
                    // through pass_fail.
                    headerRange.Find.Text = "##STROBE_10MS_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.STROBE_10MS_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##STROBE_20MS_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.STROBE_20MS_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##VERT_CRACK_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.VERTICAL_CRACK_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##HORIZ_CRACK_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.HORIZONTAL_CRACK_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##EXT_TRIGGER_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.EXT_TRIGGER_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##SOFT_TRIGGER_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.SFW_TRIGGER_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    // Tap-to-tap results follow the same pattern, with C reported only on four-tap
                    // cameras.
                    headerRange.Find.Text = "##ATAP_TAP_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.A_TAP_TAP_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##BTAP_TAP_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.B_TAP_TAP_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    headerRange.Find.Text = "##CTAP_TAP_COC";
                    if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                        headerRange.Find.Replacement.Text = pass_fail(Global.var.COC.C_TAP_TAP_PASS);
                    else
                        headerRange.Find.Replacement.Text = "NA";
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    // The FFT result comes from the FFT group's own pass flag, not from a COC
                    // field, but it is still written only when COC has run.
                    headerRange.Find.Text = "##FFT_COC";
                    headerRange.Find.Replacement.Text = pass_fail(Global.var.FFT.V_FFT_PASS);
                    headerRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
                    headerRange.Find.Execute(ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceOne,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                }//End of COC if

            }//End of For Each

            // Images are placed through the application Selection rather than the story ranges.
            // Each block finds the marker, which selects it, inserts the TIF from the serial's
            // report folder at that range, then runs Find again for the marker with an empty
            // ReplaceWith. The image files themselves are named with a ## prefix, such as
            // ##TOP_LIN.tif.
            if (Global.var.LIN_BEEN_RUN)
            {
                // Find.Execute returns false when the marker is absent, and that image is then
                // skipped with no error.
                if (WrdApp.Selection.Find.Execute(FindText: "##TOP_LINEARITY_IMAGE"))
                {
                    oRng = WrdApp.Selection.Range; 
                    // The two flags are LinkToFile false and SaveWithDocument true, so the picture
                    // data is stored inside the document. That is why the cleanup step can later
                    // delete the TIF files without losing the images.
                    oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##TOP_LIN.tif", oFalse, oTrue, oRng);
                    WrdApp.Selection.Find.Execute(FindText: "##TOP_LINEARITY_IMAGE", ReplaceWith: "");
                }

                if (WrdApp.Selection.Find.Execute(FindText: "##TOP_PERCLIN_IMAGE"))
                {
                    oRng = WrdApp.Selection.Range;
                    oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##TOP_PERCLIN.tif", oFalse, oTrue, oRng);
                    WrdApp.Selection.Find.Execute(FindText: "##TOP_PERCLIN_IMAGE", ReplaceWith: "");
                }

                if (WrdApp.Selection.Find.Execute(FindText: "##TOP_TAPTAP_IMAGE"))
                {
                    oRng = WrdApp.Selection.Range;
                    oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##TOP_TAP_TAP.tif", oFalse, oTrue, oRng);
                    WrdApp.Selection.Find.Execute(FindText: "##TOP_TAPTAP_IMAGE", ReplaceWith: "");
                }

                // The bottom linearity plots exist only on four-tap cameras.
                if ((Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP) && (Global.var.LIN_BEEN_RUN))
                {
                    if (WrdApp.Selection.Find.Execute(FindText: "##BOT_LINEARITY_IMAGE"))
                    {
                        oRng = WrdApp.Selection.Range;
                        oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BOT_LIN.tif", oFalse, oTrue, oRng);
                        WrdApp.Selection.Find.Execute(FindText: "##BOT_LINEARITY_IMAGE", ReplaceWith: "");
                    }

                    if (WrdApp.Selection.Find.Execute(FindText: "##BOT_PERCLIN_IMAGE"))
                    {
                        oRng = WrdApp.Selection.Range;
                        oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BOT_PERCLIN.tif", oFalse, oTrue, oRng);
                        WrdApp.Selection.Find.Execute(FindText: "##BOT_PERCLIN_IMAGE", ReplaceWith: "");
                    }

                    if (WrdApp.Selection.Find.Execute(FindText: "##BOT_TAPTAP_IMAGE"))
                    {
                        oRng = WrdApp.Selection.Range;
                        oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BOT_TAP_TAP.tif", oFalse, oTrue, oRng);
                        WrdApp.Selection.Find.Execute(FindText: "##BOT_TAPTAP_IMAGE", ReplaceWith: "");
                    }
                }

            }

            // The PTC plots follow the same find, insert and clear sequence: A and B always, C and
            // D only on four-tap cameras.
            if (Global.var.PTC_BEEN_RUN)
            {
                if (WrdApp.Selection.Find.Execute(FindText: "##A_PTC_IMAGE"))
                {
                    oRng = WrdApp.Selection.Range;
                    oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##A_PTC.tif", oFalse, oTrue, oRng);
                    WrdApp.Selection.Find.Execute(FindText: "##A_PTC_IMAGE", ReplaceWith: "");
                }

                if (WrdApp.Selection.Find.Execute(FindText: "##B_PTC_IMAGE"))
                {
                    oRng = WrdApp.Selection.Range;
                    oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##B_PTC.tif", oFalse, oTrue, oRng);
                    WrdApp.Selection.Find.Execute(FindText: "##B_PTC_IMAGE", ReplaceWith: "");
                }

                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    if (WrdApp.Selection.Find.Execute(FindText: "##C_PTC_IMAGE"))
                    {
                        oRng = WrdApp.Selection.Range;
                        oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##C_PTC.tif", oFalse, oTrue, oRng);
                        WrdApp.Selection.Find.Execute(FindText: "##C_PTC_IMAGE", ReplaceWith: "");
                    }

                    if (WrdApp.Selection.Find.Execute(FindText: "##D_PTC_IMAGE"))
                    {
                        oRng = WrdApp.Selection.Range;
                        oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##D_PTC.tif", oFalse, oTrue, oRng);
                        WrdApp.Selection.Find.Execute(FindText: "##D_PTC_IMAGE", ReplaceWith: "");
                    }
                }

            }

            // The conversion gain plots are split into top and bottom, with the bottom one only on
            // four-tap cameras.
            if (Global.var.GAIN_BEEN_RUN)
            {
                if (WrdApp.Selection.Find.Execute(FindText: "##TOP_K_IMAGE"))
                {
                    oRng = WrdApp.Selection.Range;
                    oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##TOP_GAIN.tif", oFalse, oTrue, oRng);
                    WrdApp.Selection.Find.Execute(FindText: "##TOP_K_IMAGE", ReplaceWith: "");
                }

                 if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    if (WrdApp.Selection.Find.Execute(FindText: "##BOT_K_IMAGE"))
                    {
                        oRng = WrdApp.Selection.Range;
                        oDoc.InlineShapes.AddPicture(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BOT_GAIN.tif", oFalse, oTrue, oRng);
                        WrdApp.Selection.Find.Execute(FindText: "##BOT_K_IMAGE", ReplaceWith: "");
                    }
                }
            }

            // Once the defect test has run, every camera type except the named one gets a table
            // built from ##DEFECT_RAW.csv at ##DEFECT_TABLE. The named type gets the
            // DEFECT_71M_LOADED text instead.
            if (Global.var.PDC_BEEN_RUN)
            {
                if (Global.var.CAMERA.CAM_TYPE != "RMV-71M")
                {
                    if (WrdApp.Selection.Find.Execute(FindText: "##DEFECT_TABLE"))
                    {
                        oRng = WrdApp.Selection.Range;

                        //This is a bad way of doing this, but it is simple
                        string csv_file_location = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##DEFECT_RAW.csv";
                        // Data starts on table row 2 because row 1 holds the column titles written
                        // below.
                        int row = 2;
                        string line;
                        string[] data;
                        int num_lines;
                        using (System.IO.StreamReader file = new System.IO.StreamReader(@csv_file_location))
                        {
                            // In the CSV, the second comma field of the first line is the defect
                            // count. The second line is read and discarded, and each following
                            // line must give five fields. A line with fewer than five fields makes
                            // data[4] throw.
                            line = file.ReadLine();
                            data = line.Split(',');
                            num_lines = int.Parse(data[1]);

                            // Tables.Add puts the table in place of the selected marker text. It
                            // creates count+2 rows by 5 columns, so a count of 3 gives a title
                            // row, data rows 2 to 4, and one more row. More data lines than
                            // count+1 would address a row past the table.
                            oTable = oDoc.Tables.Add(oRng, num_lines + 2, 5, ref oMissing, ref oMissing);
                            oTable.AllowAutoFit = true;
                            oTable.Cell(1, 1).Range.Text = "Defect X";
                            oTable.Cell(1, 2).Range.Text = "Defect Y";
                            oTable.Cell(1, 3).Range.Text = "ROI Average";
                            oTable.Cell(1, 4).Range.Text = "Pixel Value";
                            oTable.Cell(1, 5).Range.Text = "Defect Type";
                            // The chained assignment also stores the line style in oLineStyle.
                            // Enable = 1 then turns on all borders of the table.
                            oTable.Borders.OutsideLineStyle = oLineStyle = Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleSingle;
                            oTable.Borders.Enable = 1;

                            line = file.ReadLine();

                            while((line = file.ReadLine()) != null)
                            {
                                data = line.Split(',');
                                // Selecting each row moves the application Selection into the
                                // table. Later Selection.Find calls start from there, so these
                                // lookups depend on the order of the markers in the template.
                                oTable.Rows[row].Select();
                                oTable.Cell(row, 1).Range.Text = data[0];
                                oTable.Cell(row, 2).Range.Text = data[1];
                                oTable.Cell(row, 3).Range.Text = data[2];
                                oTable.Cell(row, 4).Range.Text = data[3];
                                oTable.Cell(row, 5).Range.Text = data[4];

                                row++;
                            }

                            file.Close();
                        }
                    }
                    
                    // oRng is reassigned to the current selection range here.
                    oRng = WrdApp.Selection.Range;
                }
                else if (WrdApp.Selection.Find.Execute(FindText: "##DEFECT_TABLE"))
                {
                    // For the named camera type, the marker is located and Find is run again with
                    // the DEFECT_71M_LOADED text as ReplaceWith.
                    oRng = WrdApp.Selection.Range;
                    WrdApp.Selection.Find.Execute(FindText: "##DEFECT_TABLE", ReplaceWith: Global.var.REPORT.DEFECT_71M_LOADED.ToString());
                }

                // With defects verified, cameras other than the named type get a second table from
                // ##DEFECT_verify.csv. It uses the same layout, row numbering and header-line
                // handling as the raw table.
                if (Global.var.PDC.DEFECTS_VERIFIED)
                {
                    if (Global.var.CAMERA.CAM_TYPE != "RMV-71M")
                    {
                        oRng = WrdApp.Selection.Range;
                        if (WrdApp.Selection.Find.Execute(FindText: "##DEFECT_VERIFIED"))
                        {
                            oRng = WrdApp.Selection.Range;

                            //This is a bad way of doing this, but it is simple
                            string csv_file_location = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##DEFECT_verify.csv";
                            int row = 2;
                            string line;
                            string[] data;
                            int num_lines;
                            using (System.IO.StreamReader file = new System.IO.StreamReader(@csv_file_location))
                            {
                                line = file.ReadLine();
                                data = line.Split(',');
                                num_lines = int.Parse(data[1]);

                                // A count of zero builds no table. The verified marker gets the
                                // "ZERO PIXELS AFTER CORRECTION" text instead.
                                if (num_lines != 0)
                                {
                                    oTable = oDoc.Tables.Add(oRng, num_lines + 2, 5, ref oMissing, ref oMissing);
                                    oTable.AllowAutoFit = true;
                                    oTable.Cell(1, 1).Range.Text = "Defect X";
                                    oTable.Cell(1, 2).Range.Text = "Defect Y";
                                    oTable.Cell(1, 3).Range.Text = "ROI Average";
                                    oTable.Cell(1, 4).Range.Text = "Pixel Value";
                                    oTable.Cell(1, 5).Range.Text = "Defect Type";
                                    oTable.Borders.OutsideLineStyle = oLineStyle = Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleSingle;
                                    oTable.Borders.Enable = 1;

                                    line = file.ReadLine();

                                    while ((line = file.ReadLine()) != null)
                                    {
                                        data = line.Split(',');
                                        oTable.Rows[row].Select();
                                        oTable.Cell(row, 1).Range.Text = data[0];
                                        oTable.Cell(row, 2).Range.Text = data[1];
                                        oTable.Cell(row, 3).Range.Text = data[2];
                                        oTable.Cell(row, 4).Range.Text = data[3];
                                        oTable.Cell(row, 5).Range.Text = data[4];

                                        row++;
                                    }

                                    file.Close();
                                }
                                else
                                {
                                    WrdApp.Selection.Find.Execute(FindText: "##DEFECT_VERIFIED", ReplaceWith: "ZERO PIXELS AFTER CORRECTION");
                                }
                            }

                        }
                    }
                }
                else
                {
                    // When verification has not run, the verified marker is given text saying so.
                    oRng = WrdApp.Selection.Range;
                    WrdApp.Selection.Find.Execute(FindText: "##DEFECT_VERIFIED", ReplaceWith: "DEFECT VERIFICATION NOT RUN");
                }

                // A final search for ##DEFECT_VERIFIED with an empty ReplaceWith runs after every
                // branch above.
                oRng = WrdApp.Selection.Range;
                WrdApp.Selection.Find.Execute(FindText: "##DEFECT_VERIFIED", ReplaceWith: "");
            }
            else
            {
                // When the defect test has not run, these searches use "DEFECT CORRECTION NOT RUN"
                // and "DEFECT VERIFICATION NOT RUN". They only act on markers that the replace
                // pass did not already fill.
                if (WrdApp.Selection.Find.Execute(FindText: "##DEFECT_TABLE"))
                {
                    oRng = WrdApp.Selection.Range;
                    WrdApp.Selection.Find.Execute(FindText: "##DEFECT_TABLE", ReplaceWith: "DEFECT CORRECTION NOT RUN");
                }

                if (WrdApp.Selection.Find.Execute(FindText: "##DEFECT_VERIFIED"))
                {
                    oRng = WrdApp.Selection.Range;
                    WrdApp.Selection.Find.Execute(FindText: "##DEFECT_VERIFIED", ReplaceWith: "DEFECT VERIFICATION NOT RUN");
                }
            }
                
            // The optional camera steps run after the document is filled but before it is saved.
            if (Global.var.REPORT.SET_DEFAULT)
            {
                frmTestSetup.set_default_mode();
            }

            if (Global.var.REPORT.SAVE_STATE)
            {
                // The shared serial timeout is raised to 30000 only for the save-state command and
                // restored right after, so later serial calls keep their usual value. Thread.Sleep
                // then pauses this method for 10 seconds.
                int temp_timeout = Global.var.timeout;
                Global.var.timeout = 30000;
                SerialFunctions.strings.Send(@"{w0300000000}", true, "Save Camera State");
                Global.var.timeout = temp_timeout;
                System.Threading.Thread.Sleep(10000);
            }

            if (Global.var.REPORT.SAVE_FACTORY)
            {
                // Camera settings are written into the report folder under the base name
                // <serial>_Factory.
                CameraFunctions.Common.saveCameraSettings_AB(Global.var.REPORT.REPORT_PATH + "\\" +
                        Global.var.REPORT.SERIAL_NUMBER + "_Report\\" + Global.var.REPORT.SERIAL_NUMBER + "_Factory", false, false);
            }

            // The document is first saved under <serial>_Report with the default format. The next
            // SaveAs2 uses wdFormatPDF under the same base name, which produces the .pdf.
            oDoc.SaveAs2(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" +
                        Global.var.REPORT.SERIAL_NUMBER + "_Report",ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            oDoc.SaveAs2(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" +
                        Global.var.REPORT.SERIAL_NUMBER + "_Report", Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF, oMissing, oMissing,
                        oMissing, oMissing, oMissing, oMissing, oTrue, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, ref oMissing);

            // Polls until the PDF exists and calls DoEvents on each pass so the application's
            // message queue keeps being processed. The loop has no timeout.
            while(!System.IO.File.Exists(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" +
                        Global.var.REPORT.SERIAL_NUMBER + "_Report.pdf"))
                System.Windows.Forms.Application.DoEvents();

            // The zip is built only when CREATE_ZIP is set. It is written into the report folder
            // itself.
            if(Global.var.REPORT.CREATE_ZIP == true)
            {
                //Create zip archive of the report files
                string zip_file = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report.zip";
                zipObject.NewZip(zip_file);

                string report_path = Global.var.REPORT.REPORT_PATH + "\\";
                // AppendFromDir makes the patterns below relative to REPORT_PATH. Archive entries
                // therefore keep their <serial>_Report\ folder prefix.
                zipObject.AppendFromDir = report_path;

                bool recurse = false; // non-recursive
                // Only .tif, .csv, .fca and .fcb files and the .docx are added, with no recursion.
                // The PDF and the zip itself match none of these patterns.
                zipObject.AppendFiles(Global.var.REPORT.SERIAL_NUMBER + "_Report\\*.tif", recurse);
                zipObject.AppendFiles(Global.var.REPORT.SERIAL_NUMBER + "_Report\\*.csv", recurse);
                zipObject.AppendFiles(Global.var.REPORT.SERIAL_NUMBER + "_Report\\*.fca", recurse);
                zipObject.AppendFiles(Global.var.REPORT.SERIAL_NUMBER + "_Report\\*.fcb", recurse);
                zipObject.AppendFiles(Global.var.REPORT.SERIAL_NUMBER + "_Report\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report.docx", recurse);

                // Writes the archive to disk and closes it. The Chilkat object is not used again
                // after this.
                zipObject.WriteZipAndClose();
            }

            oDoc.SaveAs2(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" +
                        Global.var.REPORT.SERIAL_NUMBER + "_Report", Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF, oMissing, oMissing,
                        oMissing, oMissing, oMissing, oMissing, oTrue, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, ref oMissing);

            // The COC PDF is a single-page export without opening the result. Page 7 is exported
            // for the named camera type and page 17 otherwise, to <serial>_COC.pdf.
            if (Global.var.COC.COC_BEEN_RUN)
            {
                if (Global.var.CAMERA.CAM_TYPE == "RMV-71M")
                {
                    oDoc.ExportAsFixedFormat(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" +
                        Global.var.REPORT.SERIAL_NUMBER + "_COC", Microsoft.Office.Interop.Word.WdExportFormat.wdExportFormatPDF, false,
                            Microsoft.Office.Interop.Word.WdExportOptimizeFor.wdExportOptimizeForPrint, Microsoft.Office.Interop.Word.WdExportRange.wdExportFromTo,
                                    7, 7, Microsoft.Office.Interop.Word.WdExportItem.wdExportDocumentContent, false, true,
                                            Microsoft.Office.Interop.Word.WdExportCreateBookmarks.wdExportCreateNoBookmarks, true, true, false, ref oMissing);
                }
                else
                {
                    oDoc.ExportAsFixedFormat(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" +
                        Global.var.REPORT.SERIAL_NUMBER + "_COC", Microsoft.Office.Interop.Word.WdExportFormat.wdExportFormatPDF, false,
                        Microsoft.Office.Interop.Word.WdExportOptimizeFor.wdExportOptimizeForPrint, Microsoft.Office.Interop.Word.WdExportRange.wdExportFromTo,
                                17, 17, Microsoft.Office.Interop.Word.WdExportItem.wdExportDocumentContent, false, true,
                                        Microsoft.Office.Interop.Word.WdExportCreateBookmarks.wdExportCreateNoBookmarks, true, true, false, ref oMissing);
                }
            }

            // Waits for the report PDF again, pumping messages the same way as the earlier wait.
            while (!System.IO.File.Exists(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" +
                        Global.var.REPORT.SERIAL_NUMBER + "_Report.pdf"))
                System.Windows.Forms.Application.DoEvents();

            if (Global.var.COC.COC_BEEN_RUN)
            {
                // Waits for the COC PDF only when it was exported. Otherwise this loop would never
                // end.
                while (!System.IO.File.Exists(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" +
                        Global.var.REPORT.SERIAL_NUMBER + "_COC.pdf"))
                    System.Windows.Forms.Application.DoEvents();
            }

            // Closes without saving further changes, since every output file has already been
            // written, and then ends the Word instance.
            oDoc.Close(false, oMissing, oMissing);
            WrdApp.Quit();


            // Cleanup runs after Word has closed the document, so the .docx is no longer open when
            // it is deleted. Only .tif, .csv, .docx, .fca and .fcb files directly in the folder
            // are removed; the PDFs and zip stay.
            if (Global.var.REPORT.CLEANUP)
            {
                string _report_location = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\";
                System.IO.DirectoryInfo report_dir = new System.IO.DirectoryInfo(@_report_location);

                foreach (System.IO.FileInfo file in report_dir.GetFiles("*.tif"))
                    file.Delete();

                foreach (System.IO.FileInfo file in report_dir.GetFiles("*.csv"))
                    file.Delete();

                foreach (System.IO.FileInfo file in report_dir.GetFiles("*.docx"))
                    file.Delete();

                foreach (System.IO.FileInfo file in report_dir.GetFiles("*.fca"))
                    file.Delete();

                foreach (System.IO.FileInfo file in report_dir.GetFiles("*.fcb"))
                    file.Delete();
            }
            // Closes the wait form shown at the start once every step above has finished.
            frmWaitReport.Dispose();
        }

        /// <summary>
        /// Maps true to "pass" and false to "fail" in lowercase. This matches the "pass" literal
        /// written for ##MEAN_COC, so the COC page uses one spelling throughout.
        /// </summary>
        public static string pass_fail(bool passornot)
        {
            if(passornot == true)
                return "pass";
            else
                return "fail";
        }
    }
}

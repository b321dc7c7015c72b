/*
 * Runs the COC pass/fail checks. Some checks compare results already stored in Global.var
 * (histogram, linearity, photon-transfer, system-gain and report values) against COC_* limits.
 * Others drive the live camera: the FFT, trigger, strobe, crack and CRC checks. COC_manager calls
 * every check in a fixed order after Clear_Booleans has set the pass flags to false, and each
 * check writes its outcome back into shared Global.var fields. The hardware checks share the
 * FrmViewer transfer and buffer objects: they freeze or grab acquisition, write camera registers
 * through SerialFunctions.strings.WriteCamera, fire Trigger.soft_trigger and sleep before reading
 * pixels. Check_CRC rebuilds the acquisition objects for each tap mode through stop_acq_destroy
 * and restart_grab_clear, then restores the saved tap mode.
 */
using System;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DALSA.SaperaLT.SapClassGui;

namespace selsaVel
{
    /// <summary>
    /// Static-only holder: every method is public, parameterless and void, so all inputs and
    /// outputs pass through Global.var rather than through arguments or return values.
    /// </summary>
    class COC
    {
        /// <summary>
        /// Runs the checks in a set order. The computed checks read values stored earlier in
        /// Linearity_Test, PTC_Test, SYSTEM_GAIN_TEST, HISTO and REPORT, so those measurements have
        /// to be in place before this is called. Nothing here catches exceptions, so a throw in any
        /// check skips the later checks and leaves COC_BEEN_RUN unchanged.
        /// </summary>
        public static void COC_manager()
        {
            // Resetting first means any flag a check never reaches reads as false afterward, for
            // example C and D linearity in two-tap mode or the strobe flags on an RMV-71M.
            Clear_Booleans();

            Check_Std_Dev(); // No conditions

            // RMV-71M cameras skip the strobe test here and Find_Cracks below, and Check_Trigger
            // and Check_CRC also branch on the same model string.
            if (Global.var.CAMERA.CAM_TYPE != "RMV-71M")
            {
                Check_Strobe(); // No conditions
            }

            // Linearity and tap-to-tap both scan the Linearity_Test curves over each tap's
            // a..d_dl_dt_min..max index range, so those bounds must lie inside the curve arrays.
            Check_Linearity(); // No conditions
            Check_Tap_Tap(); // No conditions
            // Read noise, full well and dynamic range all average over taps A and B, or A to D in
            // four-tap mode, using Global.var.CAMERA.TAP_MODE as it stands when they run.
            Check_Read_Noise(); // No conditions
            Check_Full_Well(); // No conditions
            // The FFT check switches the light panel off, and Check_Trigger later switches it on,
            // so this ordering decides the panel state for the checks that follow.
            Check_FFT();
            Check_Dynamic_Range();
            Check_Trigger(); // No conditions

            if (Global.var.CAMERA.CAM_TYPE != "RMV-71M")
            {
                Find_Cracks(); // No conditions
            }

            // Check_CRC tears down and rebuilds the viewer's acquisition objects for several tap
            // modes before restoring the saved tap mode, so it runs after every check that uses
            // the current acquisition setup.
            Check_CRC(); // No conditions

            // Reached only when every check above has returned without throwing.
            Global.var.COC.COC_BEEN_RUN = true;
        }

        /// <summary>
        /// Sets the listed pass flags to false. Each check then sets a flag to true only when its
        /// limit is met, so any check that is skipped or not reached leaves its flag false.
        /// </summary>
        public static void Clear_Booleans()
        {
            // Cracks
            Global.var.COC.VERTICAL_CRACK_PASS = false;
            Global.var.COC.HORIZONTAL_CRACK_PASS = false;

            // CRC
            Global.var.COC.INPUT_CRC_PASS_4T = false;
            Global.var.COC.OUTPUT_CRC_PASS_4T = false;
            Global.var.COC.INPUT_CRC_PASS_2T = false;
            Global.var.COC.OUTPUT_CRC_PASS_2T = false;
            Global.var.COC.INPUT_CRC_PASS_1T = false;
            Global.var.COC.OUTPUT_CRC_PASS_1T = false;

            // Strobe
            Global.var.COC.STROBE_10MS_PASS = false;
            Global.var.COC.STROBE_20MS_PASS = false;

            // Linearity
            Global.var.COC.A_PERCLIN_PASS = false;
            Global.var.COC.B_PERCLIN_PASS = false;
            Global.var.COC.C_PERCLIN_PASS = false;
            Global.var.COC.D_PERCLIN_PASS = false;

            // Read Noise
            Global.var.COC.RN_PASS = false;

            // Dynamic Range
            Global.var.COC.DR_PASS = false;

            // Full Well
            Global.var.COC.CHG_PASS = false;

            // Std Dev
            Global.var.COC.DRK_STD_DEV_PASS = false;

            // Temp
            Global.var.COC.INT_TEMP_PASS = false;

            // Trigger
            Global.var.COC.EXT_TRIGGER_PASS = false;
            Global.var.COC.SFW_TRIGGER_PASS = false;

            // Tap Balance
            Global.var.COC.A_TAP_TAP_PASS = false;
            Global.var.COC.B_TAP_TAP_PASS = false;
            Global.var.COC.C_TAP_TAP_PASS = false;
            Global.var.COC.D_TAP_TAP_PASS = false;

            // FFT
            Global.var.COC.FFT_H_PASS = false;
            Global.var.COC.FFT_V_PASS = false;
        }

        /// <summary>
        /// Captures a frame with the light panel off and takes a 256 x 256 window from it. It runs
        /// a forward FFT on that window, shifts it so zero frequency sits at the centre, and plots
        /// the result. It then scans one line of the normalized spectrum on each side of the centre
        /// for the largest value.
        /// </summary>
        public static void Check_FFT()
        {
            FrmViewer.Viewerinstance.light_panel_off();

            // Window size. The index 128 used in the scans below is half of this 256.
            int fft_x = 256;
            int fft_y = 256;
            int x = 1;
            int y = 1;
            bool off_center = false;
            bool top_right = off_center, bot_left = off_center, bot_right = off_center, center = false;

            int fft_test = 0;

            int FFT_max = 0;

            // fft_test is 0, so the window origin is 400 pixels left of and above the image
            // centre. On a 2048 x 2048 buffer that gives x = y = 624, covering 624..879 in each
            // direction.
            if (fft_test == 0)
            {
                x = FrmViewer.m_Buffers.Width / 2 - 400;
                y = FrmViewer.m_Buffers.Height / 2 - 400;
            }
            if (top_right == true)
            {
                x = FrmViewer.m_Buffers.Width / 2 + 400;
                y = FrmViewer.m_Buffers.Height / 2 - 400;
            }
            if (bot_left == true)
            {
                x = FrmViewer.m_Buffers.Width / 2 - 400;
                y = FrmViewer.m_Buffers.Height / 2 + 400;
            }
            if (bot_right == true)
            {
                x = FrmViewer.m_Buffers.Width / 2 + 400;
                y = FrmViewer.m_Buffers.Height / 2 + 400;
            }
            if (center == true)
            {
                x = FrmViewer.m_Buffers.Width / 2 - 128;
                y = FrmViewer.m_Buffers.Height / 2 - 128;
            }
            frmTestSetup.set_DN(Global.var.STDDEV.DN, Color.Green, Global.var.ROI.GREEN_ROW_OFFSET, Global.var.ROI.GREEN_COLUMN_OFFSET, Global.var.ROI.STEP);

            // Two soft triggers, each followed by CAMERA.DELAY milliseconds, come after set_DN and
            // before the FFT object is built from the window at (x, y).
            Trigger.soft_trigger(false);
            Thread.Sleep(Global.var.CAMERA.DELAY);

            Trigger.soft_trigger(false);
            Thread.Sleep(Global.var.CAMERA.DELAY);

            // ForwardFFT, FFTShift and FFTPlot run in this order because FFTShift fills
            // FFTShifted, which is what FFTPlot is given. The scans below then read
            // Global.var.FFT.FFTNormalized.
            FFT test = new FFT(x, y, fft_x, fft_y, true);
            test.ForwardFFT();
            test.FFTShift();
            test.FFTPlot(test.FFTShifted);

            if (Global.var.FFT.RUN_V == true)
            {
                // Holds the first index at 128 and steps the second from 126 down to 1. This skips
                // 128 and 127: the centre bin of the shifted spectrum and its nearest neighbour.
                for (int i = 2; i < 128; i++)
                {
                    // FFT_max starts at 0, so if every scanned value is 0 or less the stored
                    // maximum stays 0.
                    if (Global.var.FFT.FFTNormalized[128, 128 - i] > FFT_max)
                    {
                        FFT_max = Global.var.FFT.FFTNormalized[128, 128 - i];
                    }
                }
                Global.var.FFT.MAX_V_FFT = FFT_max;

                // A peak strictly below V_FFT_THRESH passes, and a peak equal to the threshold
                // fails. The result is written to Global.var.FFT.V_FFT_PASS.
                if (Global.var.FFT.MAX_V_FFT < Global.var.FFT.V_FFT_THRESH)
                {
                    Global.var.FFT.V_FFT_PASS = true;
                }
                else
                {
                    Global.var.FFT.V_FFT_PASS = false;
                }
            }
            if (Global.var.FFT.RUN_H == true)
            {
                // Reset so the vertical maximum does not carry into this scan. It holds the second
                // index at 128 and steps the first from 130 up to 255, the last index of a
                // 256-wide array.
                FFT_max = 0;
                for (int k = 2; k < 128; k++)
                {
                    if (Global.var.FFT.FFTNormalized[128 + k, 128] > FFT_max)
                    {
                        FFT_max = Global.var.FFT.FFTNormalized[128 + k, 128];
                    }
                }
                Global.var.FFT.MAX_H_FFT = FFT_max;
            }

            // When DUMP_TO_FILE is set, writes the same 126 vertical-scan values as sample,value
            // rows to ##FFT_RAW.csv in the serial number's _Report folder. StreamWriter overwrites
            // an existing file, and a missing folder makes its constructor throw
            // DirectoryNotFoundException.
            if (Global.var.FFT.DUMP_TO_FILE == true)
            {
                using (StreamWriter writer = new StreamWriter(Global.var.REPORT.REPORT_PATH + @"\" + Global.var.REPORT.SERIAL_NUMBER + "_Report" + "\\" + @"##FFT_RAW" + ".csv"))
                {
                    writer.WriteLine("sample ," + "FFT Data");
                    for (int i = 2; i < 128; i++)
                    {
                        writer.WriteLine(i.ToString() + "," + Global.var.FFT.FFTNormalized[128, 128 - i].ToString("G"));
                    }
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// For each tap pair, scans the tap-to-tap curve only over the index range that both taps'
        /// linearity bounds share, keeping the largest value. A-B, A-C and A-D feed one maximum,
        /// B-C and B-D a second, and C-D a third. Each maximum is then compared with
        /// COC_TAP_TAP_MAX.
        /// </summary>
        public static void Check_Tap_Tap()
        {
            int start_dl_dt;
            int end_dl_dt;

            double A_B_max_tap_tap = 0;
            double B_C_max_tap_tap = 0;
            double C_D_max_tap_tap = 0;

            // The overlap starts at the larger of the two minima and ends at the smaller of the
            // two maxima. With A on 10..200 and B on 15..180, the scan covers 15..180. If the
            // ranges do not overlap, start exceeds end and the loop runs zero times, leaving the
            // maximum at 0.
            if (Global.var.Linearity_Test.a_dl_dt_min > Global.var.Linearity_Test.b_dl_dt_min)
            {
                start_dl_dt = Global.var.Linearity_Test.a_dl_dt_min;
            }
            else
            {
                start_dl_dt = Global.var.Linearity_Test.b_dl_dt_min;
            }
            if (Global.var.Linearity_Test.a_dl_dt_max < Global.var.Linearity_Test.b_dl_dt_max)
            {
                end_dl_dt = Global.var.Linearity_Test.a_dl_dt_max;
            }
            else
            {
                end_dl_dt = Global.var.Linearity_Test.b_dl_dt_max;
            }
            for (int i = start_dl_dt; i <= end_dl_dt; i++)
            {
                // The maximum starts at 0, so negative values in the curve never raise it.
                if (Global.var.Linearity_Test.tap_A_B_tap_tap_y[i] > A_B_max_tap_tap)
                {
                    A_B_max_tap_tap = Global.var.Linearity_Test.tap_A_B_tap_tap_y[i];
                }
            }
            // Only four-tap mode checks the pairs involving C and D. In other modes
            // B_C_max_tap_tap and C_D_max_tap_tap stay 0, and their flags pass whenever
            // COC_TAP_TAP_MAX is above 0.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                if (Global.var.Linearity_Test.a_dl_dt_min > Global.var.Linearity_Test.c_dl_dt_min)
                {
                    start_dl_dt = Global.var.Linearity_Test.a_dl_dt_min;
                }
                else
                {
                    start_dl_dt = Global.var.Linearity_Test.c_dl_dt_min;
                }
                if (Global.var.Linearity_Test.a_dl_dt_max < Global.var.Linearity_Test.c_dl_dt_max)
                {
                    end_dl_dt = Global.var.Linearity_Test.a_dl_dt_max;
                }
                else
                {
                    end_dl_dt = Global.var.Linearity_Test.c_dl_dt_max;
                }
                for (int i = start_dl_dt; i <= end_dl_dt; i++)
                {
                    // Compared against the running A_B maximum, so A_TAP_TAP_PASS reflects the
                    // worst of A-B, A-C and A-D together.
                    if (Global.var.Linearity_Test.tap_A_C_tap_tap_y[i] > A_B_max_tap_tap)
                    {
                        A_B_max_tap_tap = Global.var.Linearity_Test.tap_A_C_tap_tap_y[i];
                    }
                }
                if (Global.var.Linearity_Test.a_dl_dt_min > Global.var.Linearity_Test.d_dl_dt_min)
                {
                    start_dl_dt = Global.var.Linearity_Test.a_dl_dt_min;
                }
                else
                {
                    start_dl_dt = Global.var.Linearity_Test.d_dl_dt_min;
                }
                if (Global.var.Linearity_Test.a_dl_dt_max < Global.var.Linearity_Test.d_dl_dt_max)
                {
                    end_dl_dt = Global.var.Linearity_Test.a_dl_dt_max;
                }
                else
                {
                    end_dl_dt = Global.var.Linearity_Test.d_dl_dt_max;
                }
                for (int i = start_dl_dt; i <= end_dl_dt; i++)
                {
                    if (Global.var.Linearity_Test.tap_A_D_tap_tap_y[i] > A_B_max_tap_tap)
                    {
                        A_B_max_tap_tap = Global.var.Linearity_Test.tap_A_D_tap_tap_y[i];
                    }
                }
                if (Global.var.Linearity_Test.b_dl_dt_min > Global.var.Linearity_Test.c_dl_dt_min)
                {
                    start_dl_dt = Global.var.Linearity_Test.b_dl_dt_min;
                }
                else
                {
                    start_dl_dt = Global.var.Linearity_Test.c_dl_dt_min;
                }
                if (Global.var.Linearity_Test.b_dl_dt_max < Global.var.Linearity_Test.c_dl_dt_max)
                {
                    end_dl_dt = Global.var.Linearity_Test.b_dl_dt_max;
                }
                else
                {
                    end_dl_dt = Global.var.Linearity_Test.c_dl_dt_max;
                }
                for (int i = start_dl_dt; i <= end_dl_dt; i++)
                {
                    if (Global.var.Linearity_Test.tap_B_C_tap_tap_y[i] > B_C_max_tap_tap)
                    {
                        B_C_max_tap_tap = Global.var.Linearity_Test.tap_B_C_tap_tap_y[i];
                    }
                }
                if (Global.var.Linearity_Test.b_dl_dt_min > Global.var.Linearity_Test.d_dl_dt_min)
                {
                    start_dl_dt = Global.var.Linearity_Test.b_dl_dt_min;
                }
                else
                {
                    start_dl_dt = Global.var.Linearity_Test.d_dl_dt_min;
                }
                if (Global.var.Linearity_Test.b_dl_dt_max < Global.var.Linearity_Test.d_dl_dt_max)
                {
                    end_dl_dt = Global.var.Linearity_Test.b_dl_dt_max;
                }
                else
                {
                    end_dl_dt = Global.var.Linearity_Test.d_dl_dt_max;
                }
                for (int i = start_dl_dt; i <= end_dl_dt; i++)
                {
                    // Shares B_C_max_tap_tap with the B-C scan above, so B_TAP_TAP_PASS covers the
                    // worse of B-C and B-D.
                    if (Global.var.Linearity_Test.tap_B_D_tap_tap_y[i] > B_C_max_tap_tap)
                    {
                        B_C_max_tap_tap = Global.var.Linearity_Test.tap_B_D_tap_tap_y[i];
                    }
                }
                if (Global.var.Linearity_Test.c_dl_dt_min > Global.var.Linearity_Test.d_dl_dt_min)
                {
                    start_dl_dt = Global.var.Linearity_Test.c_dl_dt_min;
                }
                else
                {
                    start_dl_dt = Global.var.Linearity_Test.d_dl_dt_min;
                }
                if (Global.var.Linearity_Test.c_dl_dt_max < Global.var.Linearity_Test.d_dl_dt_max)
                {
                    end_dl_dt = Global.var.Linearity_Test.c_dl_dt_max;
                }
                else
                {
                    end_dl_dt = Global.var.Linearity_Test.d_dl_dt_max;
                }
                for (int i = start_dl_dt; i <= end_dl_dt; i++)
                {
                    if (Global.var.Linearity_Test.tap_C_D_tap_tap_y[i] > C_D_max_tap_tap)
                    {
                        C_D_max_tap_tap = Global.var.Linearity_Test.tap_C_D_tap_tap_y[i];
                    }
                }
            }

            // Strict less-than: a maximum exactly equal to COC_TAP_TAP_MAX fails.
            if (A_B_max_tap_tap < Global.var.COC.COC_TAP_TAP_MAX)
            {
                Global.var.COC.A_TAP_TAP_PASS = true;
            }
            else
            {
                Global.var.COC.A_TAP_TAP_PASS = false;
            }
            if (B_C_max_tap_tap < Global.var.COC.COC_TAP_TAP_MAX)
            {
                Global.var.COC.B_TAP_TAP_PASS = true;
            }
            else
            {
                Global.var.COC.B_TAP_TAP_PASS = false;
            }
            if (C_D_max_tap_tap < Global.var.COC.COC_TAP_TAP_MAX)
            {
                Global.var.COC.C_TAP_TAP_PASS = true;
            }
            else
            {
                Global.var.COC.C_TAP_TAP_PASS = false;
            }
        }

        /// <summary>
        /// RASTER_STD_DEV comes from an earlier histogram measurement. The check passes only when
        /// it is strictly below COC_STD_DEV_MAX, so equality fails.
        /// </summary>
        public static void Check_Std_Dev()
        {
            if (Global.var.HISTO.RASTER_STD_DEV < Global.var.COC.COC_STD_DEV_MAX)
            {
                Global.var.COC.DRK_STD_DEV_PASS = true;
            }
            else
            {
                Global.var.COC.DRK_STD_DEV_PASS = false;
            }
        }

        /// <summary>
        /// Switches the light panel on and captures a short-exposure and a long-exposure frame in
        /// two passes: first with EXTERNAL_TRIGGER true, then with it false. Each pass succeeds
        /// only if the longer exposure gives a brighter mean over the same ROI. The caller's
        /// EXTERNAL_TRIGGER setting is restored at the end.
        /// </summary>
        public static void Check_Trigger()
        {
            int itemp;
            string rd_val;

            double frame_1 = 0;
            double frame_2 = 0;

            FrmViewer.Viewerinstance.light_panel_on();

            // Saved so the original trigger mode can be put back at the end, after both passes
            // have forced it.
            bool save_trig = Global.var.CAMERA.EXTERNAL_TRIGGER;

            Global.var.CAMERA.EXTERNAL_TRIGGER = true;

            Trigger.soft_trigger(false);

            AbortDlg WaitGrabDlg1 = new AbortDlg(FrmViewer.m_Xfer);
            // If Freeze returns true, the AbortDlg is shown modally, and any result other than OK
            // calls Abort. Grab then restarts acquisition, followed by a one-second settle.
            if ((FrmViewer.m_Xfer.Freeze()) && ((WaitGrabDlg1.ShowDialog() != DialogResult.OK)))
            {
                FrmViewer.m_Xfer.Abort();
            }
            FrmViewer.m_Xfer.Grab();
            Thread.Sleep(1000);

            if (Global.var.CAMERA.CAM_TYPE == "RMV-71M")
            {
                // For RMV-71M the value 10 is scaled by 1000 to 10000, formatted as hex text 2710,
                // passed through Make_4 and written to register 02/03. The second exposure, 20000,
                // becomes 4E20.
                itemp = 10; // in microseconds
                itemp *= 1000;

                rd_val = SerialFunctions.strings.Make_4(itemp.ToString("X"));
                SerialFunctions.strings.WriteCamera("02", "03", rd_val, "Write 10,000us Exp");
                Trigger.soft_trigger(false);
                // Waiting twice CAMERA.DELAY after the trigger lets the triggered frame reach the
                // buffer before the ROI average is taken.
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                frame_1 = ImageProcessing.Average_ROI_AllPixels(100, 100, 200, 200);

                itemp = 20; // in microseconds
                itemp *= 1000;

                rd_val = SerialFunctions.strings.Make_4(itemp.ToString("X"));
                SerialFunctions.strings.WriteCamera("02", "03", rd_val, "Write 20,000us Exp");
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                frame_2 = ImageProcessing.Average_ROI_AllPixels(100, 100, 200, 200);
            }
            else
            {
                // Other models use register 02/00 with the value scaled by 100: 10 * 100 = 1000
                // (hex 3E8) and 20 * 100 = 2000 (hex 7D0).
                itemp = 10; // in milliseconds
                itemp *= 100;

                rd_val = SerialFunctions.strings.Make_4(itemp.ToString("X"));
                SerialFunctions.strings.WriteCamera("02", "00", rd_val, "Trig Exp to 10ms");
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                frame_1 = ImageProcessing.Average_ROI_AllPixels(100, 100, 200, 200);

                itemp = 20; // in milliseconds
                itemp *= 100;

                rd_val = SerialFunctions.strings.Make_4(itemp.ToString("X"));
                SerialFunctions.strings.WriteCamera("02", "00", rd_val, "Trig Exp to 10ms");
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                frame_2 = ImageProcessing.Average_ROI_AllPixels(100, 100, 200, 200);
            }

            // Only a strictly brighter second frame sets the flag. An equal or darker one leaves
            // the false set by Clear_Booleans, since this method never writes false.
            if (frame_2 > frame_1)
            {
                Global.var.COC.EXT_TRIGGER_PASS = true;
            }

            // Repeats the same two exposures with EXTERNAL_TRIGGER false, this time scoring
            // SFW_TRIGGER_PASS.
            Global.var.CAMERA.EXTERNAL_TRIGGER = false;

            Trigger.soft_trigger(false);

            AbortDlg WaitGrabDlg2 = new AbortDlg(FrmViewer.m_Xfer);
            if ((FrmViewer.m_Xfer.Freeze()) && ((WaitGrabDlg2.ShowDialog() != DialogResult.OK)))
            {
                FrmViewer.m_Xfer.Abort();
            }
            FrmViewer.m_Xfer.Grab();
            Thread.Sleep(1000);

            if (Global.var.CAMERA.CAM_TYPE == "RMV-71M")
            {
                itemp = 10; // in microseconds
                itemp *= 1000;

                rd_val = SerialFunctions.strings.Make_4(itemp.ToString("X"));
                SerialFunctions.strings.WriteCamera("02", "03", rd_val, "Write 10,000us Exp");
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                frame_1 = ImageProcessing.Average_ROI_AllPixels(100, 100, 200, 200);

                itemp = 20; // in microseconds
                itemp *= 1000;

                rd_val = SerialFunctions.strings.Make_4(itemp.ToString("X"));
                SerialFunctions.strings.WriteCamera("02", "03", rd_val, "Write 20,000us Exp");
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                frame_2 = ImageProcessing.Average_ROI_AllPixels(100, 100, 200, 200);
            }
            else
            {
                itemp = 10; // in milliseconds
                itemp *= 100;

                rd_val = SerialFunctions.strings.Make_4(itemp.ToString("X"));
                SerialFunctions.strings.WriteCamera("02", "00", rd_val, "Trig Exp to 10ms");
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                frame_1 = ImageProcessing.Average_ROI_AllPixels(100, 100, 200, 200);

                itemp = 20; // in milliseconds
                itemp *= 100;

                rd_val = SerialFunctions.strings.Make_4(itemp.ToString("X"));
                SerialFunctions.strings.WriteCamera("02", "00", rd_val, "Trig Exp to 10ms");
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                frame_2 = ImageProcessing.Average_ROI_AllPixels(100, 100, 200, 200);
            }

            if (frame_2 > frame_1)
            {
                Global.var.COC.SFW_TRIGGER_PASS = true;
            }
            // Restores the value saved at entry. The camera's exposure register is left at the
            // longer value written last.
            Global.var.CAMERA.EXTERNAL_TRIGGER = save_trig;
        }

        public static void Check_Dynamic_Range()
        {
            double avg_dr = 0;

            // Per-tap dynamic range in dB is 20 * log10(max DN / read noise): 4000 DN over 4 DN of
            // noise gives 20 * log10(1000) = 60 dB. All four taps are computed in every mode, but
            // only A and B enter the average outside four-tap mode.
            double tap_A_DR_db = 20 * Math.Log10(Global.var.REPORT.TAP_A_MAX_DN / Global.var.PTC_Test.tap_A_read_noise);
            double tap_B_DR_db = 20 * Math.Log10(Global.var.REPORT.TAP_B_MAX_DN / Global.var.PTC_Test.tap_B_read_noise);
            double tap_C_DR_db = 20 * Math.Log10(Global.var.REPORT.TAP_C_MAX_DN / Global.var.PTC_Test.tap_C_read_noise);
            double tap_D_DR_db = 20 * Math.Log10(Global.var.REPORT.TAP_D_MAX_DN / Global.var.PTC_Test.tap_D_read_noise);

            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                avg_dr = (tap_A_DR_db + tap_B_DR_db + tap_C_DR_db + tap_D_DR_db) / 4;
            }
            else
            {
                avg_dr = (tap_A_DR_db + tap_B_DR_db) / 2;
            }

            // Passes at 90% of COC_DR_MIN or above. With a 60 dB minimum the cut-off is 54 dB, so
            // an average of 54.0 passes and 53.9 fails.
            if (avg_dr >= Global.var.COC.COC_DR_MIN - (0.10 * Global.var.COC.COC_DR_MIN))
            {
                Global.var.COC.DR_PASS = true;
            }
            else
            {
                Global.var.COC.DR_PASS = false;
            }
        }

        public static void Check_Full_Well()
        {
            double avg_charge = 0;

            // Charge per tap is the system-gain factor K times that tap's maximum DN, averaged
            // over the active taps. K = 2.5 with 4000 DN gives 10000, and four such taps average
            // to 10000.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                avg_charge = Global.var.SYSTEM_GAIN_TEST.tap_A_K * Global.var.REPORT.TAP_A_MAX_DN + Global.var.SYSTEM_GAIN_TEST.tap_B_K * Global.var.REPORT.TAP_B_MAX_DN;
                avg_charge += Global.var.SYSTEM_GAIN_TEST.tap_C_K * Global.var.REPORT.TAP_C_MAX_DN + Global.var.SYSTEM_GAIN_TEST.tap_D_K * Global.var.REPORT.TAP_D_MAX_DN;
                avg_charge /= 4;
            }
            else
            {
                avg_charge = (Global.var.SYSTEM_GAIN_TEST.tap_A_K * Global.var.REPORT.TAP_A_MAX_DN + Global.var.SYSTEM_GAIN_TEST.tap_B_K * Global.var.REPORT.TAP_B_MAX_DN) / 2;
            }

            // Uses the same 10% margin as dynamic range: a COC_CHARGE_MIN of 10000 accepts any
            // average of 9000 or more.
            if (avg_charge >= Global.var.COC.COC_CHARGE_MIN - (0.10 * Global.var.COC.COC_CHARGE_MIN))
            {
                Global.var.COC.CHG_PASS = true;
            }
            else
            {
                Global.var.COC.CHG_PASS = false;
            }
        }

        public static void Check_Read_Noise()
        {
            double avg_read_noise = 0;

            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                // Dividing by 4.0 and 2.0 keeps the mean in floating point. Read noise of 3, 4, 5
                // and 4 averages to 4.0.
                avg_read_noise = (Global.var.PTC_Test.tap_A_read_noise + Global.var.PTC_Test.tap_B_read_noise + Global.var.PTC_Test.tap_C_read_noise + Global.var.PTC_Test.tap_D_read_noise) / 4.0;
            }
            else
            {
                avg_read_noise = (Global.var.PTC_Test.tap_A_read_noise + Global.var.PTC_Test.tap_B_read_noise) / 2.0;
            }

            // Strictly below COC_RN_MAX passes. An average equal to the limit fails.
            if (avg_read_noise < Global.var.COC.COC_RN_MAX)
            {
                Global.var.COC.RN_PASS = true;
            }
            else
            {
                Global.var.COC.RN_PASS = false;
            }
        }

        /// <summary>
        /// For each active tap, finds the largest percent-nonlinearity value within that tap's
        /// dl_dt min..max range. The tap passes if that maximum does not exceed
        /// COC_PERC_NONLIN_MAX. C and D are evaluated only in four-tap mode.
        /// </summary>
        public static void Check_Linearity()
        {
            double perc_nonlin_max = 0;

            for (int i = Global.var.Linearity_Test.a_dl_dt_min; i <= Global.var.Linearity_Test.a_dl_dt_max; i++)
            {
                if (Global.var.Linearity_Test.tap_A_perc_lin_y[i] > perc_nonlin_max)
                {
                    perc_nonlin_max = Global.var.Linearity_Test.tap_A_perc_lin_y[i];
                }
            }

            // Here equality passes, because only greater-than fails. This differs from the strict
            // limits in the tap-to-tap and read-noise checks. Starting from 0 means negative
            // values never raise the maximum.
            if (perc_nonlin_max > Global.var.COC.COC_PERC_NONLIN_MAX)
            {
                Global.var.COC.A_PERCLIN_PASS = false;
            }
            else
            {
                Global.var.COC.A_PERCLIN_PASS = true;
            }

            // Reset so tap A's maximum does not carry into tap B's result. The same reset precedes
            // C and D.
            perc_nonlin_max = 0;
            for (int i = Global.var.Linearity_Test.b_dl_dt_min; i <= Global.var.Linearity_Test.b_dl_dt_max; i++)
            {
                if (Global.var.Linearity_Test.tap_B_perc_lin_y[i] > perc_nonlin_max)
                {
                    perc_nonlin_max = Global.var.Linearity_Test.tap_B_perc_lin_y[i];
                }
            }

            if (perc_nonlin_max > Global.var.COC.COC_PERC_NONLIN_MAX)
            {
                Global.var.COC.B_PERCLIN_PASS = false;
            }
            else
            {
                Global.var.COC.B_PERCLIN_PASS = true;
            }

            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                perc_nonlin_max = 0;
                for (int i = Global.var.Linearity_Test.c_dl_dt_min; i <= Global.var.Linearity_Test.c_dl_dt_max; i++)
                {
                    if (Global.var.Linearity_Test.tap_C_perc_lin_y[i] > perc_nonlin_max)
                    {
                        perc_nonlin_max = Global.var.Linearity_Test.tap_C_perc_lin_y[i];
                    }
                }

                if (perc_nonlin_max > Global.var.COC.COC_PERC_NONLIN_MAX)
                {
                    Global.var.COC.C_PERCLIN_PASS = false;
                }
                else
                {
                    Global.var.COC.C_PERCLIN_PASS = true;
                }

                perc_nonlin_max = 0;
                for (int i = Global.var.Linearity_Test.d_dl_dt_min; i <= Global.var.Linearity_Test.d_dl_dt_max; i++)
                {
                    if (Global.var.Linearity_Test.tap_D_perc_lin_y[i] > perc_nonlin_max)
                    {
                        perc_nonlin_max = Global.var.Linearity_Test.tap_D_perc_lin_y[i];
                    }
                }

                if (perc_nonlin_max > Global.var.COC.COC_PERC_NONLIN_MAX)
                {
                    Global.var.COC.D_PERCLIN_PASS = false;
                }
                else
                {
                    Global.var.COC.D_PERCLIN_PASS = true;
                }
            }
        }

        /// <summary>
        /// Restarts acquisition, then runs two strobe measurements at exposure values 1000 and
        /// 2000. For each one it writes the exposure to register 02/00, sends T:01:STR on
        /// serialPort1, fires a software trigger through register 02/05, and requests the measured
        /// width with T:01:WID. The parsed width is divided by 1000 and compared with 10 or 20,
        /// allowing a difference of up to 1.
        /// </summary>
        public static void Check_Strobe()
        {
            Trigger.soft_trigger(false);

            string rd_value;

            double adjusted_exposure;
            int exp;

            AbortDlg WaitGrabDlg = new AbortDlg(FrmViewer.m_Xfer);
            if ((FrmViewer.m_Xfer.Freeze()) && ((WaitGrabDlg.ShowDialog() != DialogResult.OK)))
            {
                FrmViewer.m_Xfer.Abort();
            }
            FrmViewer.m_Xfer.Grab();

            Thread.Sleep(1000);

            //********** Strobe Test 1 ***********

            //************************************

            exp = 10;
            exp *= 100;

            rd_value = SerialFunctions.strings.Make_4(exp.ToString("X"));

            SerialFunctions.strings.WriteCamera("02", "00", rd_value, "Trig Exp to 10ms");

            // Each serial command is followed by a 500 ms wait before ReadExisting, which returns
            // only what has already arrived. The reply to T:01:STR is read so it is no longer
            // buffered, then overwritten.
            FrmViewer.Viewerinstance.serialPort1.Write("T:01:STR");
            Thread.Sleep(500);

            rd_value = FrmViewer.Viewerinstance.serialPort1.ReadExisting();

            // The trigger here is a camera register write rather than Trigger.soft_trigger, sent
            // after the strobe command.
            SerialFunctions.strings.WriteCamera("02", "05", "0001", "Software Trigger");

            rd_value = "12";
            FrmViewer.Viewerinstance.serialPort1.Write("T:01:WID");
            Thread.Sleep(500);

            rd_value = FrmViewer.Viewerinstance.serialPort1.ReadExisting();

            // These warnings only show a message box. After OK is clicked, the method continues
            // and the string helpers and Double.Parse still run on the same reply.
            if ((rd_value == "") || (rd_value == "-1"))
            {
                MessageBox.Show("Strobe Test Failure - Check Strobe Output", "Strobe Failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // mid with start 1 and length Length - 2, followed by right with length Length - 10,
            // reduces the reply to the text handed to Double.Parse.
            rd_value = SerialFunctions.strings.mid(rd_value, 1, rd_value.Length - 2);

            if ((rd_value == "") || (rd_value == "-1"))
            {
                MessageBox.Show("Strobe Test Failure - Check Strobe Output", "Strobe Failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            rd_value = SerialFunctions.strings.right(rd_value, rd_value.Length - 10);
            if ((rd_value == "") || (rd_value == "-1"))
            {
                MessageBox.Show("Strobe Test Failure - Check Strobe Output", "Strobe Failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Double.Parse throws on non-numeric text, and nothing here catches it. A reply of
            // 10250 gives 10.25, within 1 of 10, so the flag passes; 11500 gives 11.5 and fails.
            adjusted_exposure = Double.Parse(rd_value) / 1000;

            if (Math.Abs(10 - (adjusted_exposure)) <= 1)
            {
                Global.var.COC.STROBE_10MS_PASS = true;
            }
            else
            {
                Global.var.COC.STROBE_10MS_PASS = false;
            }

            //********** END Strobe Test 1 ***********

            // ##########################################

            //********** Strobe Test 2 ***********

            //************************************

            exp = 20;
            exp *= 100;

            rd_value = SerialFunctions.strings.Make_4(exp.ToString("X"));

            SerialFunctions.strings.WriteCamera("02", "00", rd_value, "Trig Exp to 10ms");

            FrmViewer.Viewerinstance.serialPort1.Write("T:01:STR");
            Thread.Sleep(500);

            rd_value = FrmViewer.Viewerinstance.serialPort1.ReadExisting();

            SerialFunctions.strings.WriteCamera("02", "05", "0001", "Software Trigger");

            rd_value = "12";
            FrmViewer.Viewerinstance.serialPort1.Write("T:01:WID");
            Thread.Sleep(500);

            rd_value = FrmViewer.Viewerinstance.serialPort1.ReadExisting();

            if ((rd_value == "") || (rd_value == "-1"))
            {
                MessageBox.Show("Strobe Test Failure - Check Strobe Output", "Strobe Failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            rd_value = SerialFunctions.strings.mid(rd_value, 1, rd_value.Length - 2);

            if ((rd_value == "") || (rd_value == "-1"))
            {
                MessageBox.Show("Strobe Test Failure - Check Strobe Output", "Strobe Failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            rd_value = SerialFunctions.strings.right(rd_value, rd_value.Length - 10);
            if ((rd_value == "") || (rd_value == "-1"))
            {
                MessageBox.Show("Strobe Test Failure - Check Strobe Output", "Strobe Failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            adjusted_exposure = Double.Parse(rd_value) / 1000;
            // Same tolerance around 20: values from 19000 to 21000 inclusive, divided by 1000,
            // pass.
            if (Math.Abs(20 - (adjusted_exposure)) <= 1)
            {
                Global.var.COC.STROBE_20MS_PASS = true;
            }
            else
            {
                Global.var.COC.STROBE_20MS_PASS = false;
            }
        }

        /// <summary>
        /// Captures the camera's input and output test patterns in several tap modes and computes
        /// ImageProcessing.CRC over each frame. Each value is logged to ##CRC.csv, and a pass flag
        /// is set only on an exact match with the stored expected CRC. The tap mode in force on
        /// entry is restored at the end.
        /// </summary>
        public static void Check_CRC()
        {
            int i;

            double crc_calc;
            // x keeps the caller's tap mode through the sequence of mode changes below, so it can
            // be restored after the using block's work.
            int x = Global.var.CAMERA.TAP_MODE;
            int frame_size_x, frame_size_y;

            // Bit depth is read from the current buffers before stop_acq_destroy destroys them.
            Global.var.REPORT.BIT_DEPTH = FrmViewer.m_Buffers.PixelDepth.ToString();

            stop_acq_destroy();

            // Overwrites any existing ##CRC.csv in the serial number's _Report folder. A missing
            // folder makes the StreamWriter constructor throw.
            using (StreamWriter writer = new StreamWriter(Global.var.REPORT.REPORT_PATH + @"\" + Global.var.REPORT.SERIAL_NUMBER + "_Report" + "\\" + @"##CRC" + ".csv"))
            {
                writer.WriteLine("Mode" + ",CRC");

                // Only TG6 runs any sequence. For other FPGA values the file holds just the header
                // line, and the tap mode is still restored.
                if (Global.var.CAMERA.FPGA == "TG6")
                {
                    // Non-RMV-71M cameras get 4-tap, 4-tap 2X and 4-tap 4X runs. The 2-tap run
                    // happens for every TG6 camera, and the 1-tap run only for non-RMV-71M.
                    if (Global.var.CAMERA.CAM_TYPE != "RMV-71M")
                    {
                        //****************** 4 Tap ***********************
                        FrmViewer.Viewerinstance.Text = "Checking CRC 4 Tap";
                        // Each mode follows the same sequence: set TAP_MODE, base_reset, build
                        // acquisition objects named for the mode, read the new buffer size,
                        // restart grabbing, select a pattern, trigger four frames, take the CRC,
                        // log it, and finally call stop_acq_destroy.
                        Global.var.CAMERA.TAP_MODE = 4;
                        frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);

                        FrmViewer.Viewerinstance.CreateNewObjectsTest("4 Tap");

                        // Size is read after CreateNewObjectsTest because each call creates new
                        // buffers, and the CRC is taken over their width and height.
                        frame_size_x = FrmViewer.m_Buffers.Width;
                        frame_size_y = FrmViewer.m_Buffers.Height;

                        restart_grab_clear();

                        // Register 04/06 value 0001 selects the pattern logged as Input TP, and
                        // 0002 selects the one logged as Output TP.
                        SerialFunctions.strings.WriteCamera("04", "06", "0001", "Input TP");

                        // i runs from 1 to 4, giving four triggers, each followed by twice
                        // CAMERA.DELAY.
                        for (i = 1; i < 5; i++)
                        {
                            Trigger.soft_trigger(false);
                            Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                        }

                        crc_calc = ImageProcessing.CRC(frame_size_x, frame_size_y);

                        writer.WriteLine("4 Tap Input TP," + crc_calc.ToString("0"));
                        // Exact equality with the stored value, so any difference fails. The 2X
                        // and 4X runs below check only the input pattern.
                        if (crc_calc == Global.var.COC.INPUT_CRC_4T)
                        {
                            Global.var.COC.INPUT_CRC_PASS_4T = true;
                        }
                        else
                        {
                            Global.var.COC.INPUT_CRC_PASS_4T = false;
                        }

                        SerialFunctions.strings.WriteCamera("04", "06", "0002", "Output TP");

                        for (i = 1; i < 5; i++)
                        {
                            Trigger.soft_trigger(false);
                            Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                        }
                        crc_calc = ImageProcessing.CRC(frame_size_x, frame_size_y);

                        writer.WriteLine("4 Tap Outputt TP," + crc_calc.ToString("0"));
                        if (crc_calc == Global.var.COC.OUTPUT_CRC_4T)
                        {
                            Global.var.COC.OUTPUT_CRC_PASS_4T = true;
                        }
                        else
                        {
                            Global.var.COC.OUTPUT_CRC_PASS_4T = false;
                        }
                        stop_acq_destroy();

                        //****************** 4 Tap 2X ***********************
                        FrmViewer.Viewerinstance.Text = "Checking CRC 4 Tap 2X Binning";
                        Global.var.CAMERA.TAP_MODE = 4;
                        frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);

                        FrmViewer.Viewerinstance.CreateNewObjectsTest("4 Tap 2X");

                        frame_size_x = FrmViewer.m_Buffers.Width;
                        frame_size_y = FrmViewer.m_Buffers.Height;

                        restart_grab_clear();

                        SerialFunctions.strings.WriteCamera("04", "06", "0001", "Input TP");

                        for (i = 1; i < 5; i++)
                        {
                            Trigger.soft_trigger(false);
                            Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                        }

                        crc_calc = ImageProcessing.CRC(frame_size_x, frame_size_y);

                        writer.WriteLine("4 Tap 2X Input TP," + crc_calc.ToString("0"));
                        if (crc_calc == Global.var.COC.INPUT_CRC_4T_2X)
                        {
                            Global.var.COC.INPUT_CRC_PASS_4T_2X = true;
                        }
                        else
                        {
                            Global.var.COC.INPUT_CRC_PASS_4T_2X = false;
                        }

                        stop_acq_destroy();

                        //****************** 4 Tap 4X ***********************
                        FrmViewer.Viewerinstance.Text = "Checking CRC 4 Tap 4X Binning";
                        Global.var.CAMERA.TAP_MODE = 4;
                        frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);

                        FrmViewer.Viewerinstance.CreateNewObjectsTest("4 Tap 4X");

                        frame_size_x = FrmViewer.m_Buffers.Width;
                        frame_size_y = FrmViewer.m_Buffers.Height;

                        restart_grab_clear();

                        SerialFunctions.strings.WriteCamera("04", "06", "0001", "Input TP");

                        for (i = 1; i < 5; i++)
                        {
                            Trigger.soft_trigger(false);
                            Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                        }

                        crc_calc = ImageProcessing.CRC(frame_size_x, frame_size_y);

                        writer.WriteLine("4 Tap 4X Input TP," + crc_calc.ToString("0"));
                        if (crc_calc == Global.var.COC.INPUT_CRC_4T_4X)
                        {
                            Global.var.COC.INPUT_CRC_PASS_4T_4X = true;
                        }
                        else
                        {
                            Global.var.COC.INPUT_CRC_PASS_4T_4X = false;
                        }

                        stop_acq_destroy();

                    }
                    //****************** 2 Tap ***********************
                    FrmViewer.Viewerinstance.Text = "Checking CRC 2 Tap";
                    Global.var.CAMERA.TAP_MODE = 2;
                    frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);

                    FrmViewer.Viewerinstance.CreateNewObjectsTest("2 Tap");

                    frame_size_x = FrmViewer.m_Buffers.Width;
                    frame_size_y = FrmViewer.m_Buffers.Height;

                    restart_grab_clear();

                    SerialFunctions.strings.WriteCamera("04", "06", "0001", "Input TP");

                    for (i = 1; i < 5; i++)
                    {
                        Trigger.soft_trigger(false);
                        Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                    }
                    crc_calc = ImageProcessing.CRC(frame_size_x, frame_size_y);

                    writer.WriteLine("2 Tap Input TP," + crc_calc.ToString("0"));
                    if (crc_calc == Global.var.COC.INPUT_CRC_2T)
                    {
                        Global.var.COC.INPUT_CRC_PASS_2T = true;
                    }
                    else
                    {
                        Global.var.COC.INPUT_CRC_PASS_2T = false;
                    }

                    SerialFunctions.strings.WriteCamera("04", "06", "0002", "Output TP");

                    for (i = 1; i < 5; i++)
                    {
                        Trigger.soft_trigger(false);
                        Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                    }
                    crc_calc = ImageProcessing.CRC(frame_size_x, frame_size_y);
                    if (crc_calc == Global.var.COC.OUTPUT_CRC_2T)
                    {
                        Global.var.COC.OUTPUT_CRC_PASS_2T = true;
                    }
                    else
                    {
                        Global.var.COC.OUTPUT_CRC_PASS_2T = false;
                    }

                    writer.WriteLine("2 Tap Output TP," + crc_calc.ToString("0"));

                    stop_acq_destroy();

                    if (Global.var.CAMERA.CAM_TYPE != "RMV-71M")
                    {
                        //****************** 1 Tap ***********************
                        FrmViewer.Viewerinstance.Text = "Checking CRC 1 Tap";
                        Global.var.CAMERA.TAP_MODE = 1;
                        frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);

                        FrmViewer.Viewerinstance.CreateNewObjectsTest("1 Tap");

                        frame_size_x = FrmViewer.m_Buffers.Width;
                        frame_size_y = FrmViewer.m_Buffers.Height;

                        restart_grab_clear();

                        SerialFunctions.strings.WriteCamera("04", "06", "0001", "Input TP");

                        for (i = 1; i < 5; i++)
                        {
                            Trigger.soft_trigger(false);
                            Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                        }

                        crc_calc = ImageProcessing.CRC(frame_size_x, frame_size_y);

                        writer.WriteLine("1 Tap Input TP," + crc_calc.ToString("0"));
                        if (crc_calc == Global.var.COC.INPUT_CRC_1T)
                        {
                            Global.var.COC.INPUT_CRC_PASS_1T = true;
                        }
                        else
                        {
                            Global.var.COC.INPUT_CRC_PASS_1T = false;
                        }

                        SerialFunctions.strings.WriteCamera("04", "06", "0002", "Output TP");

                        for (i = 1; i < 5; i++)
                        {
                            Trigger.soft_trigger(false);
                            Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                        }
                        crc_calc = ImageProcessing.CRC(frame_size_x, frame_size_y);

                        writer.WriteLine("1 Tap Output TP," + crc_calc.ToString("0"));
                        if (crc_calc == Global.var.COC.OUTPUT_CRC_1T)
                        {
                            Global.var.COC.OUTPUT_CRC_PASS_1T = true;
                        }
                        else
                        {
                            Global.var.COC.OUTPUT_CRC_PASS_1T = false;
                        }
                    }
                }
                // Restores the tap mode saved at entry and reapplies it through base_reset,
                // whichever branches ran above.
                Global.var.CAMERA.TAP_MODE = x;
                frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);
                writer.Close();
            }
        }

        /// <summary>
        /// Triggers, restarts acquisition and reads the buffer size, pitch and address. It then
        /// forces tap gains, writing 0x3FF to some taps and 0 to others, triggers new frames, and
        /// scans near the image middle for the first pixel-to-pixel drop larger than 300. Each
        /// direction passes only if that drop sits exactly at the last pixel before the midpoint.
        /// The original gains are written back afterward.
        /// </summary>
        public static void Find_Cracks()
        {
            int i, j;

            int start_row;

            int frame_size_x, frame_size_y;

            IntPtr pointer;

            int pitch;

            bool Vert_Crk;

            byte lower;
            double current;

            int A_cur;
            int B_cur;
            int C_cur;
            int D_cur;

            string hex_val;

            Trigger.soft_trigger(false);

            AbortDlg WaitGrabDlg = new AbortDlg(FrmViewer.m_Xfer);
            if ((FrmViewer.m_Xfer.Freeze()) && ((WaitGrabDlg.ShowDialog() != DialogResult.OK)))
            {
                FrmViewer.m_Xfer.Abort();
            }

            // Width and height are taken before Grab and are used both for the scan ranges and for
            // the expected crack positions.
            frame_size_x = FrmViewer.m_Buffers.Width;
            frame_size_y = FrmViewer.m_Buffers.Height;

            FrmViewer.m_Xfer.Grab();
            Thread.Sleep(1000);

            // Pitch is the byte length of one buffer row, used to step between rows in the raw
            // reads below.
            pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out pointer);
            FrmViewer.m_Buffers.ReleaseAddress(pointer);

            // The vertical-crack scan uses the row a quarter of the way down: 2048 rows gives row
            // 512.
            start_row = frame_size_y / 4;

            frmTestSetup.set_DN(2000, Global.var.ROI.TEST_COLOR, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP);

            if (Global.var.CAMERA.FPGA == "TG6")
            {
                // Current gains are read as hex text and parsed so they can be written back after
                // the scans. Text that is not hex makes int.Parse throw.
                A_cur = int.Parse(SerialFunctions.strings.ReadCamera("00", "01", "0000", "Read A Gain"), NumberStyles.HexNumber);
                B_cur = int.Parse(SerialFunctions.strings.ReadCamera("00", "21", "0000", "Read B Gain"), NumberStyles.HexNumber);
                C_cur = int.Parse(SerialFunctions.strings.ReadCamera("01", "01", "0000", "Read C Gain"), NumberStyles.HexNumber);
                D_cur = int.Parse(SerialFunctions.strings.ReadCamera("01", "21", "0000", "Read D Gain"), NumberStyles.HexNumber);

                // 0x3FF formats as 3FF and 0x0 as 0, each passed through Make_4 before being
                // written. A, C and D get 3FF and B gets 0.
                hex_val = 0x3FF.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("00", "01", hex_val, "Write A Gain");

                hex_val = 0x0.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("00", "21", hex_val, "Write B Gain");

                hex_val = 0x3FF.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("01", "01", hex_val, "Write C Gain");

                hex_val = 0x3FF.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("01", "21", hex_val, "Write D Gain");

                // Four triggers, each followed by twice CAMERA.DELAY, come after the gain writes
                // and before the buffer is read.
                for (j = 1; j < 5; j++)
                {
                    Trigger.soft_trigger(false);
                    Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                }

                Vert_Crk = false;

                // Scans 100 columns centred on the midpoint. Width 2048 covers i = 974..1073,
                // comparing each pixel with the next one to its right.
                for (i = (frame_size_x / 2 - 50); i < ((frame_size_x / 2) + 50); i++)
                {
                    // Pixels are read as 16-bit little-endian values at byte offset 2*i +
                    // row*pitch: bytes D0 07 give 0x07D0 = 2000.
                    lower = Marshal.ReadByte(pointer, 2 * i + start_row * pitch);
                    current = (double)(Marshal.ReadByte(pointer, 2 * i + start_row * pitch + 1) << 8) + (double)lower;

                    lower = Marshal.ReadByte(pointer, 2 * (i + 1) + start_row * pitch);

                    // A drop of more than 300 counts marks the crack. For example, 2000 followed
                    // by 1650 is below 1700, so the location is recorded and the loop breaks at
                    // the first such column.
                    if ((double)(Marshal.ReadByte(pointer, 2 * (i + 1) + start_row * pitch + 1) << 8) + (double)lower < current - 300)
                    {
                        Global.var.COC.V_CRACK_LOC = i;
                        Vert_Crk = true;
                    }

                    if (Vert_Crk == true)
                    {
                        break;
                    }
                }

                // Second stage: B goes back to 3FF and C to 0, followed by four more triggers
                // before the horizontal scan.
                hex_val = 0x3FF.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("00", "21", hex_val, "Write B Gain");

                hex_val = 0x0.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("01", "01", hex_val, "Write C Gain");

                for (j = 1; j < 5; j++)
                {
                    Trigger.soft_trigger(false);
                    Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                }

                // The horizontal scan walks down column width/4 over the 100 rows centred on the
                // middle, comparing each pixel with the one pitch bytes below it.
                i = frame_size_x / 4;
                Vert_Crk = false;

                for (j = (frame_size_y / 2 - 50); j < ((frame_size_y / 2) + 50); j++)
                {

                    //get pixel data location
                    lower = Marshal.ReadByte(pointer, 2 * i + j * pitch);
                    current = (double)(Marshal.ReadByte(pointer, 2 * i + j * pitch + 1) << 8) + (double)lower;

                    lower = Marshal.ReadByte(pointer, 2 * i + (j + 1) * pitch);

                    if ((double)(Marshal.ReadByte(pointer, 2 * i + (j + 1) * pitch + 1) << 8) + (double)lower < current - 300)
                    {
                        Global.var.COC.H_CRACK_LOC = j;
                        Vert_Crk = true;
                    }

                    if (Vert_Crk == true)
                    {
                        break;
                    }
                }

                // Writes back the gains read before the scans, in the same A, B, C, D register
                // order, then triggers four frames at the restored settings.
                hex_val = A_cur.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("00", "01", hex_val, "Write A Gain");

                hex_val = B_cur.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("00", "21", hex_val, "Write B Gain");

                hex_val = C_cur.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("01", "01", hex_val, "Write C Gain");

                hex_val = D_cur.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("01", "21", hex_val, "Write D Gain");

                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);

                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);

                // A pass requires the drop at exactly the last row of the top half. With 2048 rows
                // that means H_CRACK_LOC = 1023, between rows 1023 and 1024. The vertical check
                // likewise needs column width/2 - 1.
                if (Global.var.COC.H_CRACK_LOC == frame_size_y / 2 - 1)
                {
                    Global.var.COC.HORIZONTAL_CRACK_PASS = true;
                }
                else
                {
                    Global.var.COC.HORIZONTAL_CRACK_PASS = false;
                }

                if (Global.var.COC.V_CRACK_LOC == frame_size_x / 2 - 1)
                {
                    Global.var.COC.VERTICAL_CRACK_PASS = true;
                }
                else
                {
                    Global.var.COC.VERTICAL_CRACK_PASS = false;
                }
            }
            else
            {
                // Non-TG6 cameras read and set only taps A and B and run only the vertical scan.
                // HORIZONTAL_CRACK_PASS keeps the false from Clear_Booleans.
                A_cur = int.Parse(SerialFunctions.strings.ReadCamera("00", "01", "0000", "Read A Gain"), NumberStyles.HexNumber);
                B_cur = int.Parse(SerialFunctions.strings.ReadCamera("00", "21", "0000", "Read B Gain"), NumberStyles.HexNumber);

                hex_val = 0x3FF.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("00", "01", hex_val, "Write A Gain");

                hex_val = 0x0.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("00", "21", hex_val, "Write B Gain");

                Vert_Crk = false;

                // Same 100-column scan on row height/4 as the TG6 branch. A drop larger than 300
                // records V_CRACK_LOC and stops the loop.
                for (i = (frame_size_x / 2 - 50); i < ((frame_size_x / 2) + 50); i++)
                {
                    lower = Marshal.ReadByte(pointer, 2 * i + start_row * pitch);
                    current = (double)(Marshal.ReadByte(pointer, 2 * i + start_row * pitch + 1) << 8) + (double)lower;

                    lower = Marshal.ReadByte(pointer, 2 * (i + 1) + start_row * pitch);

                    if ((double)(Marshal.ReadByte(pointer, 2 * (i + 1) + start_row * pitch + 1) << 8) + (double)lower < current - 300)
                    {
                        Global.var.COC.V_CRACK_LOC = i;
                        Vert_Crk = true;
                    }

                    if (Vert_Crk)
                    {
                        break;
                    }
                }

                hex_val = A_cur.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("00", "01", hex_val, "Write A Gain");

                hex_val = B_cur.ToString("X");
                hex_val = SerialFunctions.strings.Make_4(hex_val);
                SerialFunctions.strings.WriteCamera("00", "21", hex_val, "Write B Gain");

                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);

                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);
                Trigger.soft_trigger(false);
                Thread.Sleep(Global.var.CAMERA.DELAY * 2);

                // Same rule as TG6: the drop must be at column width/2 - 1, so width 2048 needs
                // 1023.
                if (Global.var.COC.V_CRACK_LOC == frame_size_x / 2 - 1)
                {
                    Global.var.COC.VERTICAL_CRACK_PASS = true;
                }
                else
                {
                    Global.var.COC.VERTICAL_CRACK_PASS = false;
                }
            }
        }

        /// <summary>
        /// Fires one trigger and freezes the transfer, calling Abort if the wait dialog is not
        /// closed with OK. It then destroys and disposes the viewer's acquisition objects.
        /// Check_CRC follows each call with CreateNewObjectsTest before touching the buffers again.
        /// </summary>
        public static void stop_acq_destroy()
        {
            Trigger.soft_trigger(false);

            AbortDlg WaitGrabDlg2 = new AbortDlg(FrmViewer.m_Xfer);
            if ((FrmViewer.m_Xfer.Freeze()) && ((WaitGrabDlg2.ShowDialog() != DialogResult.OK)))
            {
                FrmViewer.m_Xfer.Abort();
            }
            FrmViewer.Viewerinstance.DestroyObjects();
            FrmViewer.Viewerinstance.DisposeObjects();
        }

        /// <summary>
        /// Restarts grabbing on the newly created transfer and waits one second. It then issues two
        /// soft triggers 400 ms apart before the caller selects its test pattern and triggers its
        /// own frames.
        /// </summary>
        public static void restart_grab_clear()
        {
            FrmViewer.m_Xfer.Grab();
            Thread.Sleep(1000);

            Trigger.soft_trigger(false);
            Thread.Sleep(400);
            Trigger.soft_trigger(false);
            Thread.Sleep(400);
        }
    }
}

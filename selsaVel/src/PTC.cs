/*
 * Runs a photon-transfer sweep on the camera and derives per-tap signal and noise curves from it.
 * PTC_manager clears the shared result arrays in Global.var.PTC_Test, takes one dark point with
 * the light panel off through dark(), then steps the exposure over 255 more levels and calls
 * bright(i) for each. dark() and bright() both capture three frames into per-tap ROI buffers,
 * compute raw means and standard deviations, then difference each frame pair, scale by 1/sqrt(2)
 * and measure again. dark() must run first, because every later bright() call subtracts the tap
 * read noise it stores. Save_SUB writes the first 101 sweep points to a CSV report.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using DALSA.SaperaLT.SapClassBasic;
using DALSA.SaperaLT.SapClassGui;
using ZedGraph;
using Chilkat;
using SerialFunctions;
using CameraFunctions;
using selsaVel;

namespace selsaVel
{
    /// <summary>
    /// Static helpers that share all their state through Global.var.PTC_Test, Global.var.ROI and
    /// Global.var.SUB; taps C and D are processed only when TAP_MODE is FOUR_TAP, while taps A and
    /// B are processed in either mode.
    /// </summary>
    class PTC
    {
        /// <summary>
        /// Drives the whole sweep: index 0 of every result array is filled by dark() and indices 1
        /// to 255 by bright(i), in that order. PTC_PROCESSING_COMPLETE is set only if the loop runs
        /// to its end.
        /// </summary>
        public static void PTC_manager()
        {
            frmTestSetup.Setupinstance.setLabel = "Running PTC Test";

            // Issues a soft trigger before any transfer control is touched; what the false
            // argument selects is decided inside Trigger.
            Trigger.soft_trigger(false);

            int i;

            // Uses the viewer's shared transfer object, so this test acts on the same acquisition
            // the viewer displays.
            SapTransfer xfer = FrmViewer.m_Xfer;

            // Grab one frame 
            AbortDlg dlgStop = new AbortDlg(xfer);
            // When Freeze succeeds, the abort dialog waits for it to finish; any result other than
            // OK aborts the transfer instead of waiting further.
            if (xfer.Freeze())
            {
                if (dlgStop.ShowDialog() != DialogResult.OK)
                {
                    xfer.Abort();
                }
            }

            // Resets the per-point arrays so that the graphs and Save_SUB do not mix values left
            // over from an earlier run with the new sweep.
            Array.Clear(Global.var.PTC_Test.PTC_top_avg_sig_x, 0, 255);
            Array.Clear(Global.var.PTC_Test.PTC_bot_avg_sig_x, 0, 255);

            Array.Clear(Global.var.PTC_Test.tap_A_fixed_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_A_shot_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_A_read_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_A_total_y, 0, 255);

            Array.Clear(Global.var.PTC_Test.tap_B_fixed_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_B_shot_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_B_read_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_B_total_y, 0, 255);

            Array.Clear(Global.var.PTC_Test.tap_C_fixed_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_C_shot_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_C_read_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_C_total_y, 0, 255);

            Array.Clear(Global.var.PTC_Test.tap_D_fixed_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_D_shot_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_D_read_y, 0, 255);
            Array.Clear(Global.var.PTC_Test.tap_D_total_y, 0, 255);

            // Exposure values for each point are rewritten inside the sweep, so clearing here only
            // matters for points the sweep does not reach.
            Array.Clear(Global.var.PTC_Test.ptc_exposure, 0, 255);

            // The derivative array lives under Global.var.SUB, not PTC_Test, but it is filled from
            // tap A's fixed-pattern curve, so it is reset together with the other arrays.
            Array.Clear(Global.var.SUB.tap_a_derivative, 0, 255);

            // Scalar accumulators are zeroed so that the three-tap variants cannot carry values
            // from a previous four-tap run into averages that read them.
            Global.var.PTC_Test.tap_A_mean0 = 0;
            Global.var.PTC_Test.tap_A_mean1 = 0;
            Global.var.PTC_Test.tap_A_mean2 = 0;
            Global.var.PTC_Test.tap_A_dark_bias = 0;
            Global.var.PTC_Test.tap_A_read_noise = 0;
            Global.var.PTC_Test.tap_A_std_dev0 = 0;
            Global.var.PTC_Test.tap_A_std_dev1 = 0;
            Global.var.PTC_Test.tap_A_std_dev2 = 0;
            Global.var.PTC_Test.tap_A_total = 0;

            Global.var.PTC_Test.tap_B_mean0 = 0;
            Global.var.PTC_Test.tap_B_mean1 = 0;
            Global.var.PTC_Test.tap_B_mean2 = 0;
            Global.var.PTC_Test.tap_B_dark_bias = 0;
            Global.var.PTC_Test.tap_B_read_noise = 0;
            Global.var.PTC_Test.tap_B_std_dev0 = 0;
            Global.var.PTC_Test.tap_B_std_dev1 = 0;
            Global.var.PTC_Test.tap_B_std_dev2 = 0;
            Global.var.PTC_Test.tap_B_total = 0;

            Global.var.PTC_Test.tap_C_mean0 = 0;
            Global.var.PTC_Test.tap_C_mean1 = 0;
            Global.var.PTC_Test.tap_C_mean2 = 0;
            Global.var.PTC_Test.tap_C_dark_bias = 0;
            Global.var.PTC_Test.tap_C_read_noise = 0;
            Global.var.PTC_Test.tap_C_std_dev0 = 0;
            Global.var.PTC_Test.tap_C_std_dev1 = 0;
            Global.var.PTC_Test.tap_C_std_dev2 = 0;
            Global.var.PTC_Test.tap_C_total = 0;

            Global.var.PTC_Test.tap_D_mean0 = 0;
            Global.var.PTC_Test.tap_D_mean1 = 0;
            Global.var.PTC_Test.tap_D_mean2 = 0;
            Global.var.PTC_Test.tap_D_dark_bias = 0;
            Global.var.PTC_Test.tap_D_read_noise = 0;
            Global.var.PTC_Test.tap_D_std_dev0 = 0;
            Global.var.PTC_Test.tap_D_std_dev1 = 0;
            Global.var.PTC_Test.tap_D_std_dev2 = 0;
            Global.var.PTC_Test.tap_D_total = 0;

            // Marks the test as started before any capture; a run that stops early still leaves
            // this flag true while PTC_PROCESSING_COMPLETE stays false.
            Global.var.PTC_BEEN_RUN = true;

            // Restarts continuous grabbing after the freeze, so that the frames captured for each
            // point come from a live transfer.
            xfer.Grab();

            // Waits a second after starting the grab before switching the light panel off for the
            // dark measurement.
            Thread.Sleep(1000);
            FrmViewer.Viewerinstance.light_panel_off();

            i = 0;
            // Linear exposure ramp: step = (MAX − MIN) / 256, and point i gets MIN + i × step. For
            // example, MIN 1 and MAX 513 give a step of 2, so i = 0 gives 1 and i = 3 gives 7.
            // Because i stops at 255, the last point is MIN + 255 × step and never reaches MAX.
            CameraFunctions.Common.TPE = i * ((Global.var.CAMERA.MAX_TPE_EXP_MS - Global.var.CAMERA.MIN_TPE_EXP_MS) / 256.0) + Global.var.CAMERA.MIN_TPE_EXP_MS;
            // The cast truncates toward zero, so an exposure of 7.9 is recorded as 7 in
            // ptc_exposure.
            int actual_exposure = (int)CameraFunctions.Common.TPE;

            Global.var.PTC_Test.ptc_exposure[i] = actual_exposure;
            // Two triggers, each followed by a 400 ms pause, separate the exposure change from the
            // dark capture. DoEvents then lets the UI process pending messages before dark()
            // blocks it again.
            Trigger.soft_trigger(false);
            Thread.Sleep(400);
            Trigger.soft_trigger(false);
            Thread.Sleep(400);
            Application.DoEvents();

            // The dark point fills index 0 of every curve and sets the tap read-noise values that
            // all bright() calls rely on, so it has to run before the loop.
            dark();
            // The light panel goes back on only after the dark frames are captured, so every later
            // point is an illuminated one.
            FrmViewer.Viewerinstance.light_panel_on();

            // Starts at 1 because index 0 already holds the dark point; this loop yields 255
            // illuminated points.
            for (i = 1; i < 256; i++)
            {
                // Same ramp as the dark point, recomputed for each index, so point i's exposure
                // does not depend on earlier iterations.
                CameraFunctions.Common.TPE = i * ((Global.var.CAMERA.MAX_TPE_EXP_MS - Global.var.CAMERA.MIN_TPE_EXP_MS) / 256.0) + Global.var.CAMERA.MIN_TPE_EXP_MS;
                actual_exposure = (int)CameraFunctions.Common.TPE;

                Global.var.PTC_Test.ptc_exposure[i] = actual_exposure;
                Trigger.soft_trigger(false);

                // Camera-specific settle time after the new exposure is set and triggered, before
                // frames for this point are captured.
                Thread.Sleep(Global.var.CAMERA.DELAY);

                bright(i);

                // Reports progress as the top-half average signal and a one-based counter, so i =
                // 1 shows "2 of 256" and the dark point counts as image 1.
                FrmViewer.Viewerinstance.Text = "Light Level = " + Global.var.PTC_Test.PTC_top_avg_sig_x[i].ToString("0.0") + "          PTC image " + (i + 1).ToString() + " of 256";
            }

            // Reached only when all 255 illuminated points finish without an exception.
            Global.var.PTC_PROCESSING_COMPLETE = true;
        }

        /// <summary>
        /// Measures one illuminated point and stores signal, total noise, shot noise, read noise
        /// and fixed-pattern noise at this index. It depends on the read noise that dark() left in
        /// the tap_X_read_noise fields.
        /// </summary>
        public static void bright(int index)
        {
            double sum1 = 0;
            double sum2 = 0;
            double sum3 = 0;
            double sum4 = 0;

            // Three frames are captured, each after its own trigger delay, into slots 0, 1 and 2;
            // the later differencing needs all three slots to be current.
            Trigger.soft_trigger_delay();
            copy_ROI_buffers(0);

            Trigger.soft_trigger_delay();
            copy_ROI_buffers(1);

            Trigger.soft_trigger_delay();
            copy_ROI_buffers(2);

            // Raw-frame means must be read now, because compute_mean_buffers(true) further down
            // overwrites the same tap_X_meanN fields with difference-image means.
            compute_mean_buffers(false);

            // Signal is the mean over the three frames, averaged across taps A and B. For example,
            // A means of 100, 102 and 104 give 102, B means of 98, 100 and 102 give 100, so the
            // top value is 101.
            sum1 = (Global.var.PTC_Test.tap_A_mean0 + Global.var.PTC_Test.tap_A_mean1 + Global.var.PTC_Test.tap_A_mean2) / 3;
            sum2 = (Global.var.PTC_Test.tap_B_mean0 + Global.var.PTC_Test.tap_B_mean1 + Global.var.PTC_Test.tap_B_mean2) / 3;
            Global.var.PTC_Test.PTC_top_avg_sig_x[index] = (sum1 + sum2) / 2;

            // The bottom-half signal exists only for four-tap cameras; in two-tap mode
            // PTC_bot_avg_sig_x keeps its cleared value.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                sum3 = (Global.var.PTC_Test.tap_C_mean0 + Global.var.PTC_Test.tap_C_mean1 + Global.var.PTC_Test.tap_C_mean2) / 3;
                sum4 = (Global.var.PTC_Test.tap_D_mean0 + Global.var.PTC_Test.tap_D_mean1 + Global.var.PTC_Test.tap_D_mean2) / 3;
                Global.var.PTC_Test.PTC_bot_avg_sig_x[index] = (sum3 + sum4) / 2;
            }

            // Standard deviations take the raw means just computed, so this call must follow
            // compute_mean_buffers(false) and precede the difference-buffer pass.
            compute_std_deviation_buffers(false);

            // Total noise for the point is the plain average of the three per-frame standard
            // deviations. It still includes any pattern that repeats from frame to frame.
            Global.var.PTC_Test.tap_A_total_y[index] = (Global.var.PTC_Test.tap_A_std_dev0 + Global.var.PTC_Test.tap_A_std_dev1 + Global.var.PTC_Test.tap_A_std_dev2) / 3;
            Global.var.PTC_Test.tap_B_total_y[index] = (Global.var.PTC_Test.tap_B_std_dev0 + Global.var.PTC_Test.tap_B_std_dev1 + Global.var.PTC_Test.tap_B_std_dev2) / 3;

            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                Global.var.PTC_Test.tap_C_total_y[index] = (Global.var.PTC_Test.tap_C_std_dev0 + Global.var.PTC_Test.tap_C_std_dev1 + Global.var.PTC_Test.tap_C_std_dev2) / 3;
                Global.var.PTC_Test.tap_D_total_y[index] = (Global.var.PTC_Test.tap_D_std_dev0 + Global.var.PTC_Test.tap_D_std_dev1 + Global.var.PTC_Test.tap_D_std_dev2) / 3;
            }

            // Subtracting two frames of the same scene cancels the part that is identical in both,
            // so the difference images hold only noise that changes between frames.
            difference_image_buffers();
            // Two frames with independent temporal noise σ differ by noise of σ × sqrt(2), so
            // dividing by sqrt(2) brings the difference images back to single-frame scale.
            divide_buffer(Math.Sqrt(2.0));

            // Means of the difference buffers overwrite tap_X_meanN; the next call uses them as
            // centres for the deviations.
            compute_mean_buffers(true);

            // Fills the tap_X_DIFF_std_devN fields, which hold temporal noise per frame pair after
            // the sqrt(2) scaling.
            compute_std_deviation_buffers(true);

            // Shot noise for each tap 
            Global.var.PTC_Test.tap_A_shot_y[index] = Math.Sqrt(Math.Pow((Global.var.PTC_Test.tap_A_DIFF_std_dev0 + Global.var.PTC_Test.tap_A_DIFF_std_dev1 + Global.var.PTC_Test.tap_A_DIFF_std_dev2) / 3, 2) - Math.Pow(Global.var.PTC_Test.tap_A_read_noise, 2));
            // Read noise does not vary with exposure here: each point repeats the value measured
            // once in dark().
            Global.var.PTC_Test.tap_A_read_y[index] = Global.var.PTC_Test.tap_A_read_noise;
            // Fixed pattern is what remains of total noise after removing shot and read noise in
            // quadrature. For example, total 6, shot 4 and read 3 give sqrt(36 − 16 − 9) =
            // sqrt(11) ≈ 3.32. A negative argument makes Math.Sqrt return NaN.
            Global.var.PTC_Test.tap_A_fixed_y[index] = Math.Sqrt(Math.Pow(Global.var.PTC_Test.tap_A_total_y[index], 2) - Math.Pow(Global.var.PTC_Test.tap_A_shot_y[index], 2) - Math.Pow(Global.var.PTC_Test.tap_A_read_noise, 2)); 

            // Needs five earlier points, so indices 1 to 4 keep the cleared 0. At index 5 the
            // comparison is with tap_A_fixed_y[0], which dark() never writes and so stays at its
            // cleared value.
            if (index >= 5)
            {
                // Raises 2 to the absolute change in tap A fixed-pattern noise across five points.
                // For example, values of 3.3 and 2.3 give 2^1 = 2, and no change gives 2^0 = 1.
                Global.var.SUB.tap_a_derivative[index] = Math.Pow(2, Math.Abs(Global.var.PTC_Test.tap_A_fixed_y[index] - Global.var.PTC_Test.tap_A_fixed_y[index - 5]));
            }

            // Tap B follows the same formulas as tap A but has no derivative curve.
            Global.var.PTC_Test.tap_B_shot_y[index] = Math.Sqrt(Math.Pow((Global.var.PTC_Test.tap_B_DIFF_std_dev0 + Global.var.PTC_Test.tap_B_DIFF_std_dev1 + Global.var.PTC_Test.tap_B_DIFF_std_dev2) / 3, 2) - Math.Pow(Global.var.PTC_Test.tap_B_read_noise, 2));
            Global.var.PTC_Test.tap_B_read_y[index] = Global.var.PTC_Test.tap_B_read_noise;
            Global.var.PTC_Test.tap_B_fixed_y[index] = Math.Sqrt(Math.Pow(Global.var.PTC_Test.tap_B_total_y[index], 2) - Math.Pow(Global.var.PTC_Test.tap_B_shot_y[index], 2) - Math.Pow(Global.var.PTC_Test.tap_B_read_noise, 2));

            // Taps C and D get shot, read and fixed-pattern values only on four-tap cameras, using
            // the read noise that dark() measured for them in the same mode.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                Global.var.PTC_Test.tap_C_shot_y[index] = Math.Sqrt(Math.Pow((Global.var.PTC_Test.tap_C_DIFF_std_dev0 + Global.var.PTC_Test.tap_C_DIFF_std_dev1 + Global.var.PTC_Test.tap_C_DIFF_std_dev2) / 3, 2) - Math.Pow(Global.var.PTC_Test.tap_C_read_noise, 2));
                Global.var.PTC_Test.tap_C_read_y[index] = Global.var.PTC_Test.tap_C_read_noise;
                Global.var.PTC_Test.tap_C_fixed_y[index] = Math.Sqrt(Math.Pow(Global.var.PTC_Test.tap_C_total_y[index], 2) - Math.Pow(Global.var.PTC_Test.tap_C_shot_y[index], 2) - Math.Pow(Global.var.PTC_Test.tap_C_read_noise, 2));

                Global.var.PTC_Test.tap_D_shot_y[index] = Math.Sqrt(Math.Pow((Global.var.PTC_Test.tap_D_DIFF_std_dev0 + Global.var.PTC_Test.tap_D_DIFF_std_dev1 + Global.var.PTC_Test.tap_D_DIFF_std_dev2) / 3, 2) - Math.Pow(Global.var.PTC_Test.tap_D_read_noise, 2));
                Global.var.PTC_Test.tap_D_read_y[index] = Global.var.PTC_Test.tap_D_read_noise;
                Global.var.PTC_Test.tap_D_fixed_y[index] = Math.Sqrt(Math.Pow(Global.var.PTC_Test.tap_D_total_y[index], 2) - Math.Pow(Global.var.PTC_Test.tap_D_shot_y[index], 2) - Math.Pow(Global.var.PTC_Test.tap_D_read_noise, 2));
            }
        }

        /// <summary>
        /// Measures the zero-light point: the per-tap dark bias, read noise and the index-0 entries
        /// of each curve. For RMV-71M cameras it lowers the offset register during the capture and
        /// then restores it.
        /// </summary>
        public static void dark()
        {
            //Installing an offset change here to subtract 8 for 71M camera family.

            String  _80X_reg_current;
            String  _80X_value = "";
            int _80x_value_int = 0;

            // The register adjustment applies only when CAM_TYPE matches this exact string; other
            // cameras are captured at their current offset.
            if (Global.var.CAMERA.CAM_TYPE == "RMV-71M")
            {
                _80X_value = SerialFunctions.strings.ReadCamera("00", "80", "0000", "Offset");
                // The register reply is parsed as hexadecimal; a reply that is not valid hex makes
                // int.Parse throw before anything is written back.
                _80x_value_int = int.Parse(_80X_value, System.Globalization.NumberStyles.HexNumber);
                // For example, a reply of "0040" parses to 64, and subtracting 8 gives 56, which
                // is written as "38" after formatting by Make_4.
                _80x_value_int = _80x_value_int - 8;
                // The lowered offset is recorded for the report before it is sent to the camera.
                Global.var.REPORT.OFFSET_71M = _80x_value_int;
                _80X_reg_current = SerialFunctions.strings.Make_4(_80x_value_int.ToString("X"));
                SerialFunctions.strings.WriteCamera("00", "80", _80X_reg_current, "Offset");
            }

            // Same three-frame capture as in bright(), here taken with the light panel off.
            Trigger.soft_trigger_delay();
            copy_ROI_buffers(0);

            Trigger.soft_trigger_delay();
            copy_ROI_buffers(1);

            Trigger.soft_trigger_delay();
            copy_ROI_buffers(2);

            // Raw means become the dark bias; like in bright(), they must be consumed before the
            // difference pass overwrites tap_X_meanN.
            compute_mean_buffers(false);

            // Dark bias is the mean of the three dark frames for the tap. For example, 10, 11 and
            // 12 give 11.
            Global.var.PTC_Test.tap_A_dark_bias = (Global.var.PTC_Test.tap_A_mean0 + Global.var.PTC_Test.tap_A_mean1 + Global.var.PTC_Test.tap_A_mean2) / 3;
            Global.var.PTC_Test.tap_B_dark_bias = (Global.var.PTC_Test.tap_B_mean0 + Global.var.PTC_Test.tap_B_mean1 + Global.var.PTC_Test.tap_B_mean2) / 3;

            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                Global.var.PTC_Test.tap_C_dark_bias = (Global.var.PTC_Test.tap_C_mean0 + Global.var.PTC_Test.tap_C_mean1 + Global.var.PTC_Test.tap_C_mean2) / 3;
                Global.var.PTC_Test.tap_D_dark_bias = (Global.var.PTC_Test.tap_D_mean0 + Global.var.PTC_Test.tap_D_mean1 + Global.var.PTC_Test.tap_D_mean2) / 3;
            }

            // Standard deviations of the raw dark frames feed total_y[0]; they use the raw means,
            // so this must stay after compute_mean_buffers(false).
            compute_std_deviation_buffers(false);

            Global.var.PTC_Test.tap_A_total_y[0] = (Global.var.PTC_Test.tap_A_std_dev0 + Global.var.PTC_Test.tap_A_std_dev1 + Global.var.PTC_Test.tap_A_std_dev2) / 3;
            Global.var.PTC_Test.tap_B_total_y[0] = (Global.var.PTC_Test.tap_B_std_dev0 + Global.var.PTC_Test.tap_B_std_dev1 + Global.var.PTC_Test.tap_B_std_dev2) / 3;

            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                Global.var.PTC_Test.tap_C_total_y[0] = (Global.var.PTC_Test.tap_C_std_dev0 + Global.var.PTC_Test.tap_C_std_dev1 + Global.var.PTC_Test.tap_C_std_dev2) / 3;
                Global.var.PTC_Test.tap_D_total_y[0] = (Global.var.PTC_Test.tap_D_std_dev0 + Global.var.PTC_Test.tap_D_std_dev1 + Global.var.PTC_Test.tap_D_std_dev2) / 3;
            }

            // The difference and sqrt(2) steps are the same as in bright(), so read noise here is
            // on the same scale as the temporal noise that bright() later compares against it.
            difference_image_buffers();
            divide_buffer(Math.Sqrt(2.0));

            compute_mean_buffers(true);

            compute_std_deviation_buffers(true);

            // Read noise is the average of the three scaled frame-pair deviations. It stays in
            // these fields for the rest of the sweep and is subtracted at every illuminated point.
            Global.var.PTC_Test.tap_A_read_noise = (Global.var.PTC_Test.tap_A_DIFF_std_dev0 + Global.var.PTC_Test.tap_A_DIFF_std_dev1 + Global.var.PTC_Test.tap_A_DIFF_std_dev2) / 3;
            Global.var.PTC_Test.tap_B_read_noise = (Global.var.PTC_Test.tap_B_DIFF_std_dev0 + Global.var.PTC_Test.tap_B_DIFF_std_dev1 + Global.var.PTC_Test.tap_B_DIFF_std_dev2) / 3;

            Global.var.PTC_Test.tap_A_read_y[0] = Global.var.PTC_Test.tap_A_read_noise;
            Global.var.PTC_Test.tap_B_read_y[0] = Global.var.PTC_Test.tap_B_read_noise;
            // The x value of the dark point is the average dark bias of taps A and B, so the curve
            // starts at the offset level rather than at zero.
            Global.var.PTC_Test.PTC_top_avg_sig_x[0] = (Global.var.PTC_Test.tap_A_dark_bias + Global.var.PTC_Test.tap_B_dark_bias) / 2;

            // Shot noise is defined as zero at the dark point instead of being computed, which
            // avoids the quadrature subtraction on dark data.
            Global.var.PTC_Test.tap_A_shot_y[0] = 0.0;
            Global.var.PTC_Test.tap_B_shot_y[0] = 0.0;

            // Tap C and D read noise is set only in four-tap mode; otherwise those fields keep the
            // zero written by PTC_manager.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                Global.var.PTC_Test.tap_C_read_noise = (Global.var.PTC_Test.tap_C_DIFF_std_dev0 + Global.var.PTC_Test.tap_C_DIFF_std_dev1 + Global.var.PTC_Test.tap_C_DIFF_std_dev2) / 3;
                Global.var.PTC_Test.tap_D_read_noise = (Global.var.PTC_Test.tap_D_DIFF_std_dev0 + Global.var.PTC_Test.tap_D_DIFF_std_dev1 + Global.var.PTC_Test.tap_D_DIFF_std_dev2) / 3;

                Global.var.PTC_Test.tap_C_read_y[0] = Global.var.PTC_Test.tap_C_read_noise;
                Global.var.PTC_Test.tap_D_read_y[0] = Global.var.PTC_Test.tap_D_read_noise;
                Global.var.PTC_Test.PTC_bot_avg_sig_x[0] = (Global.var.PTC_Test.tap_C_dark_bias + Global.var.PTC_Test.tap_D_dark_bias) / 2;

                Global.var.PTC_Test.tap_C_shot_y[0] = 0.0;
                Global.var.PTC_Test.tap_D_shot_y[0] = 0.0;
            }
            // Writes back the original reply string, not a value recomputed from the parsed
            // number, so the register returns to exactly what was read.
            if (Global.var.CAMERA.CAM_TYPE == "RMV-71M")
            {
                SerialFunctions.strings.WriteCamera("00", "80", _80X_value, "Offset");
            }
        }

        /// <summary>
        /// Scales every difference buffer of each active tap by the given divisor over that tap's
        /// ROI. It must run after difference_image_buffers, because the difference buffers are its
        /// input.
        /// </summary>
        public static void divide_buffer(Double divisor)
        {
            //Divide image by divisor of sqrt(2).
            ImageProcessing.Divide_Image(Global.var.PTC_Test.A_Img_0_1, divisor, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            ImageProcessing.Divide_Image(Global.var.PTC_Test.A_Img_0_2, divisor, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            ImageProcessing.Divide_Image(Global.var.PTC_Test.A_Img_1_2, divisor, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            ImageProcessing.Divide_Image(Global.var.PTC_Test.B_Img_0_1, divisor, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            ImageProcessing.Divide_Image(Global.var.PTC_Test.B_Img_0_2, divisor, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            ImageProcessing.Divide_Image(Global.var.PTC_Test.B_Img_1_2, divisor, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

            // Taps C and D buffers are only scaled in four-tap mode, matching the cases in which
            // difference_image_buffers fills them.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                ImageProcessing.Divide_Image(Global.var.PTC_Test.C_Img_0_1, divisor, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                ImageProcessing.Divide_Image(Global.var.PTC_Test.C_Img_0_2, divisor, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                ImageProcessing.Divide_Image(Global.var.PTC_Test.C_Img_1_2, divisor, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                ImageProcessing.Divide_Image(Global.var.PTC_Test.D_Img_0_1, divisor, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                ImageProcessing.Divide_Image(Global.var.PTC_Test.D_Img_0_2, divisor, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                ImageProcessing.Divide_Image(Global.var.PTC_Test.D_Img_1_2, divisor, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            }
        }

        /// <summary>
        /// Forms the three pairwise differences 0–1, 0–2 and 1–2 from the three captured frames of
        /// each active tap. The _0_1, _0_2 and _1_2 suffixes name the frame pair.
        /// </summary>
        public static void difference_image_buffers()
        {
            // Each tap uses its own upper-left corner but the shared ROIX × ROIY size, so all taps
            // are measured over regions of equal area.
            ImageProcessing.Difference_Image(Global.var.PTC_Test.A_Img_0, Global.var.PTC_Test.A_Img_1, Global.var.PTC_Test.A_Img_0_1, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            ImageProcessing.Difference_Image(Global.var.PTC_Test.A_Img_0, Global.var.PTC_Test.A_Img_2, Global.var.PTC_Test.A_Img_0_2, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            ImageProcessing.Difference_Image(Global.var.PTC_Test.A_Img_1, Global.var.PTC_Test.A_Img_2, Global.var.PTC_Test.A_Img_1_2, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            ImageProcessing.Difference_Image(Global.var.PTC_Test.B_Img_0, Global.var.PTC_Test.B_Img_1, Global.var.PTC_Test.B_Img_0_1, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            ImageProcessing.Difference_Image(Global.var.PTC_Test.B_Img_0, Global.var.PTC_Test.B_Img_2, Global.var.PTC_Test.B_Img_0_2, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            ImageProcessing.Difference_Image(Global.var.PTC_Test.B_Img_1, Global.var.PTC_Test.B_Img_2, Global.var.PTC_Test.B_Img_1_2, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

            // Without four-tap mode, the C and D difference buffers are left as they were.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                ImageProcessing.Difference_Image(Global.var.PTC_Test.C_Img_0, Global.var.PTC_Test.C_Img_1, Global.var.PTC_Test.C_Img_0_1, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                ImageProcessing.Difference_Image(Global.var.PTC_Test.C_Img_0, Global.var.PTC_Test.C_Img_2, Global.var.PTC_Test.C_Img_0_2, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                ImageProcessing.Difference_Image(Global.var.PTC_Test.C_Img_1, Global.var.PTC_Test.C_Img_2, Global.var.PTC_Test.C_Img_1_2, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                ImageProcessing.Difference_Image(Global.var.PTC_Test.D_Img_0, Global.var.PTC_Test.D_Img_1, Global.var.PTC_Test.D_Img_0_1, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                ImageProcessing.Difference_Image(Global.var.PTC_Test.D_Img_0, Global.var.PTC_Test.D_Img_2, Global.var.PTC_Test.D_Img_0_2, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                ImageProcessing.Difference_Image(Global.var.PTC_Test.D_Img_1, Global.var.PTC_Test.D_Img_2, Global.var.PTC_Test.D_Img_1_2, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
            }
        }
        /// <summary>
        /// Copies each active tap's ROI into the frame slot chosen by buff_index. Only 0, 1 and 2
        /// match a case; any other value copies nothing.
        /// </summary>
        public static void copy_ROI_buffers(int buff_index)
        {
            // The slot number decides which of the three frame buffers is overwritten, so callers
            // fill 0, 1 and 2 in turn after separate triggers.
            switch (buff_index)
            {
                case 0:
                    {
                        ImageProcessing.Copy_ROI(Global.var.PTC_Test.A_Img_0, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                        ImageProcessing.Copy_ROI(Global.var.PTC_Test.B_Img_0, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

                        if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                        {
                            ImageProcessing.Copy_ROI(Global.var.PTC_Test.C_Img_0, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                            ImageProcessing.Copy_ROI(Global.var.PTC_Test.D_Img_0, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                        }

                        break;
                    }
                case 1:
                    {
                        ImageProcessing.Copy_ROI(Global.var.PTC_Test.A_Img_1, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                        ImageProcessing.Copy_ROI(Global.var.PTC_Test.B_Img_1, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

                        if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                        {
                            ImageProcessing.Copy_ROI(Global.var.PTC_Test.C_Img_1, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                            ImageProcessing.Copy_ROI(Global.var.PTC_Test.D_Img_1, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                        }

                        break;
                    }
                case 2:
                    {
                        ImageProcessing.Copy_ROI(Global.var.PTC_Test.A_Img_2, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                        ImageProcessing.Copy_ROI(Global.var.PTC_Test.B_Img_2, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

                        if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                        {
                            ImageProcessing.Copy_ROI(Global.var.PTC_Test.C_Img_2, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                            ImageProcessing.Copy_ROI(Global.var.PTC_Test.D_Img_2, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                        }

                        break;
                    }
            }
        }
        /// <summary>
        /// Computes per-tap means either over the three raw frames or over the three difference
        /// buffers. Both modes write to the same tap_X_mean0..2 fields, so each call replaces the
        /// previous results.
        /// </summary>
        public static void compute_mean_buffers(bool is_difference_buffer)
        {
            // With true, mean0, mean1 and mean2 correspond to the pairs 0–1, 0–2 and 1–2 rather
            // than to frames 0, 1 and 2.
            if (is_difference_buffer)
            {
                Global.var.PTC_Test.tap_A_mean0 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.A_Img_0_1, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                Global.var.PTC_Test.tap_A_mean1 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.A_Img_0_2, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                Global.var.PTC_Test.tap_A_mean2 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.A_Img_1_2, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);

                Global.var.PTC_Test.tap_B_mean0 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.B_Img_0_1, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                Global.var.PTC_Test.tap_B_mean1 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.B_Img_0_2, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                Global.var.PTC_Test.tap_B_mean2 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.B_Img_1_2, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);

                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    Global.var.PTC_Test.tap_C_mean0 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.C_Img_0_1, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                    Global.var.PTC_Test.tap_C_mean1 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.C_Img_0_2, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                    Global.var.PTC_Test.tap_C_mean2 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.C_Img_1_2, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);

                    Global.var.PTC_Test.tap_D_mean0 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.D_Img_0_1, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                    Global.var.PTC_Test.tap_D_mean1 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.D_Img_0_2, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                    Global.var.PTC_Test.tap_D_mean2 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.D_Img_1_2, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                }
            }
            else
            {
                // The raw pass passes the ROW_OFFSET and COLUMN_OFFSET settings to Compute_Mean,
                // as the difference pass does.
                Global.var.PTC_Test.tap_A_mean0 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.A_Img_0, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                Global.var.PTC_Test.tap_A_mean1 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.A_Img_1, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                Global.var.PTC_Test.tap_A_mean2 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.A_Img_2, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);

                Global.var.PTC_Test.tap_B_mean0 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.B_Img_0, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                Global.var.PTC_Test.tap_B_mean1 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.B_Img_1, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                Global.var.PTC_Test.tap_B_mean2 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.B_Img_2, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);

                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    Global.var.PTC_Test.tap_C_mean0 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.C_Img_0, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                    Global.var.PTC_Test.tap_C_mean1 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.C_Img_1, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                    Global.var.PTC_Test.tap_C_mean2 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.C_Img_2, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);

                    Global.var.PTC_Test.tap_D_mean0 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.D_Img_0, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                    Global.var.PTC_Test.tap_D_mean1 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.D_Img_1, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                    Global.var.PTC_Test.tap_D_mean2 = ImageProcessing.Compute_Mean(Global.var.PTC_Test.D_Img_2, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
                }
            }
        }

        /// <summary>
        /// Computes per-tap standard deviations around the matching mean field, so it must follow
        /// compute_mean_buffers called with the same flag. Raw results go to tap_X_std_devN and
        /// difference results to tap_X_DIFF_std_devN.
        /// </summary>
        public static void compute_std_deviation_buffers(bool is_difference_buffer)
        {
            if (is_difference_buffer)
            {
                // Each deviation pairs a buffer with the mean of the same index; mean0 belongs to
                // pair 0–1, mean1 to 0–2 and mean2 to 1–2.
                Global.var.PTC_Test.tap_A_DIFF_std_dev0 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.A_Img_0_1, Global.var.PTC_Test.tap_A_mean0, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                Global.var.PTC_Test.tap_A_DIFF_std_dev1 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.A_Img_0_2, Global.var.PTC_Test.tap_A_mean1, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                Global.var.PTC_Test.tap_A_DIFF_std_dev2 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.A_Img_1_2, Global.var.PTC_Test.tap_A_mean2, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

                Global.var.PTC_Test.tap_B_DIFF_std_dev0 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.B_Img_0_1, Global.var.PTC_Test.tap_B_mean0, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                Global.var.PTC_Test.tap_B_DIFF_std_dev1 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.B_Img_0_2, Global.var.PTC_Test.tap_B_mean1, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                Global.var.PTC_Test.tap_B_DIFF_std_dev2 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.B_Img_1_2, Global.var.PTC_Test.tap_B_mean2, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    Global.var.PTC_Test.tap_C_DIFF_std_dev0 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.C_Img_0_1, Global.var.PTC_Test.tap_C_mean0, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                    Global.var.PTC_Test.tap_C_DIFF_std_dev1 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.C_Img_0_2, Global.var.PTC_Test.tap_C_mean1, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                    Global.var.PTC_Test.tap_C_DIFF_std_dev2 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.C_Img_1_2, Global.var.PTC_Test.tap_C_mean2, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

                    Global.var.PTC_Test.tap_D_DIFF_std_dev0 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.D_Img_0_1, Global.var.PTC_Test.tap_D_mean0, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                    Global.var.PTC_Test.tap_D_DIFF_std_dev1 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.D_Img_0_2, Global.var.PTC_Test.tap_D_mean1, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                    Global.var.PTC_Test.tap_D_DIFF_std_dev2 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.D_Img_1_2, Global.var.PTC_Test.tap_D_mean2, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                }
            }
            else
            {
                // Raw deviations keep frame order: std_dev0 uses frame 0 with mean0, and so on.
                Global.var.PTC_Test.tap_A_std_dev0 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.A_Img_0, Global.var.PTC_Test.tap_A_mean0, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                Global.var.PTC_Test.tap_A_std_dev1 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.A_Img_1, Global.var.PTC_Test.tap_A_mean1, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                Global.var.PTC_Test.tap_A_std_dev2 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.A_Img_2, Global.var.PTC_Test.tap_A_mean2, Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

                Global.var.PTC_Test.tap_B_std_dev0 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.B_Img_0, Global.var.PTC_Test.tap_B_mean0, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                Global.var.PTC_Test.tap_B_std_dev1 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.B_Img_1, Global.var.PTC_Test.tap_B_mean1, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                Global.var.PTC_Test.tap_B_std_dev2 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.B_Img_2, Global.var.PTC_Test.tap_B_mean2, Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    Global.var.PTC_Test.tap_C_std_dev0 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.C_Img_0, Global.var.PTC_Test.tap_C_mean0, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                    Global.var.PTC_Test.tap_C_std_dev1 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.C_Img_1, Global.var.PTC_Test.tap_C_mean1, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                    Global.var.PTC_Test.tap_C_std_dev2 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.C_Img_2, Global.var.PTC_Test.tap_C_mean2, Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);

                    Global.var.PTC_Test.tap_D_std_dev0 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.D_Img_0, Global.var.PTC_Test.tap_D_mean0, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                    Global.var.PTC_Test.tap_D_std_dev1 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.D_Img_1, Global.var.PTC_Test.tap_D_mean1, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                    Global.var.PTC_Test.tap_D_std_dev2 = ImageProcessing.Compute_STD_DEV(Global.var.PTC_Test.D_Img_2, Global.var.PTC_Test.tap_D_mean2, Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY);
                }
            }
        }

        /// <summary>
        /// Writes tap A's signal, fixed-pattern and derivative values for points 0 to 100 to a CSV
        /// file in the serial number's report folder. It reads only arrays that the sweep has
        /// already filled.
        /// </summary>
        public static void Save_SUB()
        {
            int i = 0;
            //Variables used for raw data storage.
            String fileName_SUB = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\" + "##SUB.csv";
            // The first column of every data row is this single string, computed once from the
            // camera family and repeated on each row.
            string product_family = CameraFunctions.Common.get_sub_voltage(CameraFunctions.Common.camera_family);

            // Opening the file by path replaces any existing file of the same name; if the report
            // folder does not exist, StreamWriter throws.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(fileName_SUB))
            {

                // Four text lines precede the data rows, so a reader of the CSV has to skip them
                // before parsing columns.
                file.WriteLine("Date " + DateTime.Now);
                file.WriteLine("Substrate Value,Avg Signal,Fixed Pattern,Derivative");
                file.WriteLine("Tap A Largest " + Global.var.SUB.tap_a_largest);
                file.WriteLine("Tap A Low Mean " + Global.var.SUB.tap_a_low_mean);

                // The bound is inclusive, giving 101 rows: the dark point at index 0 and the first
                // 100 illuminated points.
                for (i = 0; i <= 100; i++)
                {
                    // Index 0 of the fixed-pattern and derivative columns keeps the value from
                    // clearing, because dark() does not write those entries.
                    file.WriteLine(product_family + "," + Global.var.PTC_Test.PTC_top_avg_sig_x[i] + "," + Global.var.PTC_Test.tap_A_fixed_y[i] + "," + Global.var.SUB.tap_a_derivative[i]);
                }

                file.Close();
            }
        }
    }
}

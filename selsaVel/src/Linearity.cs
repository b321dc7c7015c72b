/*
 * Runs camera tuning and test sequences that change a camera register or the exposure, trigger a
 * frame, and measure region averages or standard deviations from FrmViewer's shared buffer. When
 * AUTO_RUN is set, std_dev_manager first tunes per-tap offsets against whole-frame noise and
 * per-tap gains against tap A's level, then measures dark noise and sets a pass flag.
 * linearity_manager sweeps 256 exposure settings and stores each tap's ROI average. It then picks
 * a fit window per tap from user percentages of 4095 and hands those windows to least_squares and
 * tap_tap. All inputs and results live in Global.var, so least_squares and tap_tap depend on
 * arrays and indices filled earlier by linearity_manager, and the measurements block the calling
 * thread on triggers and sleeps.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using DALSA.SaperaLT.SapClassBasic;
using DALSA.SaperaLT.SapClassGui;


namespace selsaVel
{
    /// <summary>
    /// Holds only static methods and no fields of its own; every input and result passes through
    /// Global.var, FrmViewer's buffer and the camera's serial registers, so callers must set those
    /// up before calling.
    /// </summary>
    class Linearity
    {

        //function that allows me to manage all of the initial setup points for STD DEV testing
        public static void std_dev_manager()
        {
            //get dimensions of the input image
            int X = FrmViewer.m_Buffers.Width;
            // When AUTO_RUN is set, the camera is driven to the STDDEV.DN level and
            // minimize_dark_std_dev tunes the offsets, then it is driven to BRIGHT_DN and
            // minimize_bright_std_dev tunes the gains; that tuning stays in the camera for the
            // dark measurement that follows. For the one camera type compared by name,
            // set_exposure_for_DN replaces set_DN in all three places, each time with
            // BRIGHT_THRESH_TEST_LEVEL * 4095 truncated to int, so 0.25 gives 1023. X and Y span
            // the full buffer, so the dark average and deviation cover the whole frame from corner
            // (0,0).
            int Y = FrmViewer.m_Buffers.Height;

            // if the AUTO_RUN flag is set from events file
            if (Global.var.STDDEV.AUTO_RUN == true)
            {

                //go get and zero pixels so we can get a reference dark signal
                if (Global.var.CAMERA.CAM_TYPE != "RMV-71M")
                    selsaVel.frmTestSetup.set_DN(Global.var.STDDEV.DN, Color.Green, Global.var.ROI.GREEN_ROW_OFFSET, Global.var.ROI.GREEN_COLUMN_OFFSET, Global.var.ROI.STEP);
                else selsaVel.frmTestSetup.Setupinstance.set_exposure_for_DN(
                    (int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Global.var.ROI.TEST_COLOR, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP);

                //get reference DARK std deviation
                selsaVel.Linearity.minimize_dark_std_dev();


                //here we want to set exposure to a fairly light level
                if (Global.var.CAMERA.CAM_TYPE != "RMV-71M")
                    selsaVel.frmTestSetup.set_DN(Global.var.STDDEV.BRIGHT_DN, Color.Green, Global.var.ROI.GREEN_ROW_OFFSET, Global.var.ROI.GREEN_COLUMN_OFFSET, Global.var.ROI.STEP);
                else selsaVel.frmTestSetup.Setupinstance.set_exposure_for_DN(
                    (int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Global.var.ROI.TEST_COLOR, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP);

                //minimize with that level
                selsaVel.Linearity.minimize_bright_std_dev();
            }

            //reset panel so we are in full dark
            FrmViewer.Viewerinstance.light_panel_off();

            //set exposure to user designated DN level
            if (Global.var.CAMERA.CAM_TYPE != "RMV-71M")
                selsaVel.frmTestSetup.set_DN(Global.var.STDDEV.DN, Color.Green, Global.var.ROI.GREEN_ROW_OFFSET, Global.var.ROI.GREEN_COLUMN_OFFSET, Global.var.ROI.STEP);
            else selsaVel.frmTestSetup.Setupinstance.set_exposure_for_DN(
                (int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Global.var.ROI.TEST_COLOR, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP);

            // grab image using frmViewer
            selsaVel.Trigger.soft_trigger(false);
            // The average and deviation are read only after the trigger and a wait of twice
            // CAMERA.DELAY milliseconds. The average is computed first and passed into
            // Compute_STD_DEV2, so the two calls must stay in this order and keep the same region
            // and sampling arguments.
            Thread.Sleep(2 * Global.var.CAMERA.DELAY);

            //compute mean
            Global.var.HISTO.RASTER_MEAN = selsaVel.ImageProcessing.Average_ROI_Color(0, 0, X, Y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

            //compute Std Dev
            Global.var.HISTO.RASTER_STD_DEV = ImageProcessing.Compute_STD_DEV2(Global.var.HISTO.RASTER_MEAN, 0, 0, X, Y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

            //test pass/fail
            if (Global.var.HISTO.RASTER_STD_DEV < Global.var.COC.COC_STD_DEV_MAX)
                Global.var.COC.DRK_STD_DEV_PASS = true;
            else Global.var.COC.DRK_STD_DEV_PASS = false;

            // display answer
            FrmViewer.Viewerinstance.Text = "Mean = " + Global.var.HISTO.RASTER_MEAN.ToString() + " Std Dev = " + Global.var.HISTO.RASTER_STD_DEV.ToString();
            // The pass test is strict, so a deviation exactly equal to COC_STD_DEV_MAX, say 2.0
            // against 2.0, sets DRK_STD_DEV_PASS false. The panel goes back on only after the dark
            // frame is measured, and the average, deviation and flag stay in Global.var.
            FrmViewer.Viewerinstance.light_panel_on();

        }


        //function to minimize the bright std dev
        public static void minimize_bright_std_dev()
        {

            //acquire image
            selsaVel.Trigger.soft_trigger(false);
            // Matches taps B, C and D to tap A by changing only their gains; tap A's gain is never
            // written here. For each other tap, the gain is stepped down one count while its ROI
            // average stays above A's, stepped back one, then stepped up while it stays below, and
            // stepped back one again. C and D are handled only in four-tap mode.
            Thread.Sleep(2 * Global.var.CAMERA.DELAY);

            // current_std_dev is set once from tap A's ROI average on the first frame and never
            // refreshed, so A's starting level is the target for every later loop even as the
            // other gains change.
            double current_std_dev = 0.0;
            
            int x, y;
            x = FrmViewer.m_Buffers.Width;
            y = FrmViewer.m_Buffers.Height;

            //define variables
            string GAIN_STRING;
            // The A and B gains are read from the camera in every tap mode; C and D are read and
            // walked only when TAP_MODE is 4.
            int TAPA_GAIN = 0, TAPB_GAIN = 0, TAPC_GAIN = 0, TAPD_GAIN = 0;

            //get gain, offset and std dev

            TAPA_GAIN = Int32.Parse(SerialFunctions.strings.ReadCamera("00", "01", "0000", "Read A Gain"), System.Globalization.NumberStyles.HexNumber);
            // Gains come back as hex text and are parsed with HexNumber, so a reply such as "01F4"
            // becomes 500. A reply that is not valid hex makes Int32.Parse throw before any
            // register is written.
            TAPB_GAIN = Int32.Parse(SerialFunctions.strings.ReadCamera("00", "21", "0000", "Read B Gain"), System.Globalization.NumberStyles.HexNumber);
            //if this is a tap 4 camera
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                TAPC_GAIN = Int32.Parse(SerialFunctions.strings.ReadCamera("01", "01", "0000", "Read C Gain"), System.Globalization.NumberStyles.HexNumber);
                TAPD_GAIN = Int32.Parse(SerialFunctions.strings.ReadCamera("01", "21", "0000", "Read D Gain"), System.Globalization.NumberStyles.HexNumber);
            }

            // try to maximize A level first
            current_std_dev = ImageProcessing.Average_ROI_Color
                (Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

            // A do-while always writes and measures at least once, so B's gain moves down by one
            // even if B is already at or below the target. The loop stops at the first frame where
            // B's ROI average is not above tap A's.
            do
            {

                // Each pass changes the gain by one count; starting at 512, three passes write
                // 509.
                TAPB_GAIN -= 1;
                // ToString("X") gives uppercase hex with no prefix, so 509 becomes "1FD", and
                // Make_4 is applied before the write. A negative count would format as eight hex
                // digits, such as FFFFFFFF for -1.
                GAIN_STRING = TAPB_GAIN.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("00", "21", GAIN_STRING, "Write B Gain");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                // The loop condition reads the buffer only after this trigger and a sleep of twice
                // CAMERA.DELAY milliseconds, so each test uses a frame requested after the latest
                // gain write.
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

            } while (ImageProcessing.Average_ROI_Color
                (Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR) > current_std_dev);

            //backup one
            TAPB_GAIN += 1;
            // The loop exits with the camera holding the first gain at which B was no longer above
            // A. Adding one writes back the gain from the pass before, which is the last one
            // tested with B above A, or the starting gain if the very first step already stopped
            // the loop.
            GAIN_STRING = TAPB_GAIN.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
            SerialFunctions.strings.WriteCamera("00", "21", GAIN_STRING, "Write B Gain");
                                               

            //now do again and search for last better answer
            do
            {

                // The upward search begins from the restored gain, raises B by one per pass and
                // stops at the first frame where B's average is not below A's. Like the downward
                // loop it always takes at least one step.
                TAPB_GAIN += 1;
                GAIN_STRING = TAPB_GAIN.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("00", "21", GAIN_STRING, "Write B Gain");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

            } while (ImageProcessing.Average_ROI_Color
                (Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR) < current_std_dev);


            // backup one
            TAPB_GAIN -= 1;
            // Subtracting one leaves B at the gain just below the one that ended the upward loop.
            // That is the last gain with B under A, or the restored gain if the first upward step
            // already ended the loop.
            GAIN_STRING = TAPB_GAIN.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
            SerialFunctions.strings.WriteCamera("00", "21", GAIN_STRING, "Write B Gain");

            //try to maximize C level
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
            // Taps C and D repeat B's down, back, up, back sequence against the same tap A target,
            // using their own ROI corners. C is finished and written before D starts.
            do
            {

                TAPC_GAIN -= 1;
                GAIN_STRING = TAPC_GAIN.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                // The write uses the same two register strings as the C gain read above, so the
                // read and the writes address the same setting.
                SerialFunctions.strings.WriteCamera("01", "01", GAIN_STRING, "Write C Gain");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

            } while (ImageProcessing.Average_ROI_Color
                (Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR) > current_std_dev);

            // backup one
            TAPC_GAIN += 1;
            // As for B, this restores the gain from the pass before the one that ended the
            // downward loop.
            GAIN_STRING = TAPC_GAIN.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
            SerialFunctions.strings.WriteCamera("01", "01", GAIN_STRING, "Write C Gain");

            // now try again, searching for largest value
            do
            {

                // This loop stops at the first frame whose C average is not below tap A's target;
                // it does not look for a maximum.
                TAPC_GAIN += 1;
                GAIN_STRING = TAPC_GAIN.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("01", "01", GAIN_STRING, "Write C Gain");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

            } while (ImageProcessing.Average_ROI_Color
                (Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR) < current_std_dev);

            // backup one
            TAPC_GAIN -= 1;
            // C ends one count below the gain that ended the upward loop, the same rule as for B.
            GAIN_STRING = TAPC_GAIN.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
            SerialFunctions.strings.WriteCamera("01", "01", GAIN_STRING, "Write C Gain");

            //repeat for tap D
            do
            {

                // D is tuned last, after C's gain is already written, and C is not revisited
                // afterwards.
                TAPD_GAIN -= 1;
                GAIN_STRING = TAPD_GAIN.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("01", "21", GAIN_STRING, "Write D Gain");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);
            } while (ImageProcessing.Average_ROI_Color
                (Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR) > current_std_dev);

            //backup one 
            TAPD_GAIN += 1;
            // Restores the D gain from the pass before the one that ended the downward loop.
            GAIN_STRING = TAPD_GAIN.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
            SerialFunctions.strings.WriteCamera("01", "21", GAIN_STRING, "Write D Gain");

            //now do again
            do
            {

                // The upward search on D stops at the first frame whose D average reaches tap A's
                // target or goes past it.
                TAPD_GAIN += 1;
                GAIN_STRING = TAPD_GAIN.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("01", "21", GAIN_STRING, "Write D Gain");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);
            } while (ImageProcessing.Average_ROI_Color
                (Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR) < current_std_dev);

            //backup one 
            TAPD_GAIN -= 1;
            // This final write leaves D one count below the gain that ended the upward search.
            GAIN_STRING = TAPD_GAIN.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
            SerialFunctions.strings.WriteCamera("01", "21", GAIN_STRING, "Write D Gain");
            }

        }


        //function to help minimize the dark std dev levels
        public static void minimize_dark_std_dev()
        {

            //acquire image
            selsaVel.Trigger.soft_trigger(false);
            // Tunes each tap's offset to lower the standard deviation of the whole frame, not of
            // that tap's region. For each tap in turn it steps the offset down one count while the
            // deviation keeps falling, writes the starting offset back, steps up while the
            // deviation keeps falling, and finally writes the best offset found. best_std_dev
            // carries over between directions and between taps, so a step is kept only if it beats
            // every frame measured so far in this call.
            Thread.Sleep(2 * Global.var.CAMERA.DELAY);

            double current_std_dev, best_std_dev;

            // x and y span the whole buffer, so every deviation in this method covers the full
            // frame, sampled with the ROI offsets, step and color.
            int x, y;
            x = FrmViewer.m_Buffers.Width;
            y = FrmViewer.m_Buffers.Height;

            //define variables
            string GAIN_STRING;
            // The A and B offsets are read from the camera in every tap mode; C and D are read
            // and walked only in 4-tap mode.
            int TAPA_OFFSET = 0, TAPB_OFFSET = 0, TAPC_OFFSET = 0, TAPD_OFFSET = 0;
            // FTAPn holds the best offset found so far for tap n, and BTAPn holds the offset being
            // tried. Both start at the value read from the camera, so a search that finds nothing
            // better leaves FTAPn at the original.
            int FTAPA, FTAPB, FTAPC, FTAPD;
            int BTAPA, BTAPB, BTAPC, BTAPD;

            // The zero starts remain only for C and D outside four-tap mode, where those taps are
            // never written.
            FTAPA = BTAPA = 0;
            FTAPB = BTAPB = 0;
            FTAPC = BTAPC = 0;
            FTAPD = BTAPD = 0;

            //get gain, offset and std dev
            TAPA_OFFSET = Int32.Parse(SerialFunctions.strings.ReadCamera("00", "02", "0000", "Read A Offset"), System.Globalization.NumberStyles.HexNumber);
            // Each offset read is parsed as hex and copied into both the best and the trial
            // variable before any search starts.
            FTAPA = BTAPA = TAPA_OFFSET;

            TAPB_OFFSET = Int32.Parse(SerialFunctions.strings.ReadCamera("00", "22", "0000", "Read B Offset"), System.Globalization.NumberStyles.HexNumber);
            FTAPB = BTAPB = TAPB_OFFSET;

            //if this is a tap 4 camera
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                TAPC_OFFSET = Int32.Parse(SerialFunctions.strings.ReadCamera("01", "02", "0000", "Read C Offset"), System.Globalization.NumberStyles.HexNumber);
                FTAPC = BTAPC = TAPC_OFFSET;

                TAPD_OFFSET = Int32.Parse(SerialFunctions.strings.ReadCamera("01", "22", "0000", "Read D Offset"), System.Globalization.NumberStyles.HexNumber);
                FTAPD = BTAPD = TAPD_OFFSET;
            }

            // The 100000 is replaced at once by the deviation of the first frame. That value is
            // the baseline every step must beat, and with no better step each tap ends at its
            // starting offset.
            best_std_dev = 100000;
            // The frame's own average is computed first and fed into Compute_STD_DEV2, so each
            // deviation is taken about that frame's average; the same nested call recurs in every
            // search step.
            current_std_dev = best_std_dev = ImageProcessing.Compute_STD_DEV2
                (ImageProcessing.Average_ROI_Color(0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR),
                0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);


            //minimize std dev for tap A
            while (true)
            {
                // Each pass writes the trial offset before it triggers, so the camera holds BTAPA
                // when the frame is measured. For example, start at 40 with a baseline of 3.0: 39
                // gives 2.8 and 38 gives 2.9, so FTAPA becomes 39 and the loop breaks with 38
                // still written.
                BTAPA -= 1;
                GAIN_STRING = BTAPA.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("00", "02", GAIN_STRING, "Write A Offset");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

                current_std_dev = ImageProcessing.Compute_STD_DEV2(ImageProcessing.Average_ROI_Color(0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR),
                0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                // Only a strict drop counts, so an equal deviation also ends the search in this
                // direction.
                if (current_std_dev < best_std_dev)
                {
                    best_std_dev = current_std_dev;
                    FTAPA = BTAPA;
                }
                else break;
            }
            //go back to initial
            BTAPA = Convert.ToInt32(TAPA_OFFSET);
            // The break leaves the rejected offset in the camera, so the starting value is written
            // back before the upward search; in the example the camera goes from 38 back to 40.
            GAIN_STRING = BTAPA.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);

            SerialFunctions.strings.WriteCamera("00", "02", GAIN_STRING, "Write A Offset");


            //now go in other direction
            while (true)
            {
                // The upward search starts at the start value plus one but compares against
                // best_std_dev from the downward search. In the example, 41 must beat 2.8 rather
                // than the 3.0 baseline; if it does not, FTAPA stays 39.
                BTAPA += 1;
                GAIN_STRING = BTAPA.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("00", "02", GAIN_STRING, "Write A Offset");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

                current_std_dev = ImageProcessing.Compute_STD_DEV2(ImageProcessing.Average_ROI_Color(0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR),
                0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                if (current_std_dev < best_std_dev)
                {
                    best_std_dev = current_std_dev;
                    FTAPA = BTAPA;
                }
                else break;
            }

            //at this point we have found the best offset value for A so set it
            BTAPA = Convert.ToInt32(FTAPA);
            // FTAPA is either the original offset or the last improving step in one direction.
            // Writing it here leaves A at its chosen offset while tap B's frames are measured.
            GAIN_STRING = BTAPA.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
            SerialFunctions.strings.WriteCamera("00", "02", GAIN_STRING, "Write A Offset");


            //minimize std dev for tap B
            while (true)
            {
                // Tap B's search starts with best_std_dev still holding the lowest value found for
                // A, so a B step must improve on A's result to be kept.
                BTAPB -= 1;
                GAIN_STRING = BTAPB.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("00", "22", GAIN_STRING, "Write B Offset");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

                current_std_dev = ImageProcessing.Compute_STD_DEV2(ImageProcessing.Average_ROI_Color
                    (0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR),
                    0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                if (current_std_dev < best_std_dev)
                {
                    best_std_dev = current_std_dev;
                    FTAPB = BTAPB;
                }
                else break;
            }
            //go back to initial
            BTAPB = Convert.ToInt32(TAPB_OFFSET);
            // Restores B's starting offset, because the downward search ended with a rejected
            // value written to the camera.
            GAIN_STRING = BTAPB.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);

            SerialFunctions.strings.WriteCamera("00", "22", GAIN_STRING, "Write B Offset");


            //now go in other direction
            while (true)
            {
                BTAPB += 1;
                GAIN_STRING = BTAPB.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("00", "22", GAIN_STRING, "Write B Offset");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

                current_std_dev = ImageProcessing.Compute_STD_DEV2(ImageProcessing.Average_ROI_Color(0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR),
                0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                if (current_std_dev < best_std_dev)
                {
                    best_std_dev = current_std_dev;
                    FTAPB = BTAPB;
                }
                else break;
            }
            //at this point we have found the best offset value for B so set it
            BTAPB = Convert.ToInt32(FTAPB);
            // B's chosen offset is set before C and D. Those two run only in four-tap mode; in
            // two-tap mode the method ends here with only A and B tuned.
            GAIN_STRING = BTAPB.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
            SerialFunctions.strings.WriteCamera("00", "22", GAIN_STRING, "Write B Offset");


            //minimize std dev for tap C
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
            // C and D repeat the same down, restore, up, set sequence on their own register
            // strings. They are still measured on the whole frame and still compared against the
            // running best deviation.
            while (true)
            {
                BTAPC -= 1;
                GAIN_STRING = BTAPC.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("01", "02", GAIN_STRING, "Write C Offset");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

                current_std_dev = ImageProcessing.Compute_STD_DEV2(ImageProcessing.Average_ROI_Color(0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR),
                0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                if (current_std_dev < best_std_dev)
                {
                    best_std_dev = current_std_dev;
                    FTAPC = BTAPC;
                }
                else break;
            }
            //go back to initial
            BTAPC = Convert.ToInt32(TAPC_OFFSET);
            // Writes C's starting offset back after the downward search stopped on a rejected
            // value.
            GAIN_STRING = BTAPC.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);

            SerialFunctions.strings.WriteCamera("01", "02", GAIN_STRING, "Write C Offset");


            //now go in other direction
            while (true)
            {
                BTAPC += 1;
                GAIN_STRING = BTAPC.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("01", "02", GAIN_STRING, "Write C Offset");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

                current_std_dev = ImageProcessing.Compute_STD_DEV2(ImageProcessing.Average_ROI_Color(0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR),
                0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                if (current_std_dev < best_std_dev)
                {
                    best_std_dev = current_std_dev;
                    FTAPC = BTAPC;
                }
                else break;
            }

            //at this point we have found the best offset value for C so set it
            BTAPC = Convert.ToInt32(FTAPC);
            // Leaves C at its best offset before D is searched, so D's frames include C's chosen
            // setting.
            GAIN_STRING = BTAPC.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
            SerialFunctions.strings.WriteCamera("01", "02", GAIN_STRING, "Write C Offset");


            //minimize std dev for tap D
            while (true)
            {
                // D's search must beat the lowest deviation reached by A, B and C so far.
                BTAPD -= 1;
                GAIN_STRING = BTAPD.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("01", "22", GAIN_STRING, "Write D Offset");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

                current_std_dev = ImageProcessing.Compute_STD_DEV2(ImageProcessing.Average_ROI_Color
                    (0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR),
                    0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                if (current_std_dev < best_std_dev)
                {
                    best_std_dev = current_std_dev;
                    FTAPD = BTAPD;
                }
                else break;
            }
            //go back to initial
            BTAPD = Convert.ToInt32(TAPD_OFFSET);
            // Restores D's starting offset before the upward search.
            GAIN_STRING = BTAPD.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);

            SerialFunctions.strings.WriteCamera("01", "22", GAIN_STRING, "Write D Offset");


            //now go in other direction
            while (true)
            {
                // Each upward D step is kept only while it lowers the running best deviation.
                BTAPD += 1;
                GAIN_STRING = BTAPD.ToString("X");
                GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
                SerialFunctions.strings.WriteCamera("01", "22", GAIN_STRING, "Write D Offset");

                //acquire image
                selsaVel.Trigger.soft_trigger(false);
                Thread.Sleep(2 * Global.var.CAMERA.DELAY);

                current_std_dev = ImageProcessing.Compute_STD_DEV2(ImageProcessing.Average_ROI_Color(0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR),
                0, 0, x, y, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                if (current_std_dev < best_std_dev)
                {
                    best_std_dev = current_std_dev;
                    FTAPD = BTAPD;
                }
                else break;
            }
            //at this point we have found the best offset value for D so set it
            BTAPD = Convert.ToInt32(FTAPD);
            // The last write leaves D at FTAPD, which is either its original offset or the last
            // improving step.
            GAIN_STRING = BTAPD.ToString("X");
            GAIN_STRING = SerialFunctions.strings.Make_4(GAIN_STRING);
            SerialFunctions.strings.WriteCamera("01", "22", GAIN_STRING, "Write D Offset");
            }
        }

        //function to calculate individual linearity level from lowest point to 90% of full scale
        public static void linearity_manager()
        {
            //display the darkness
            FrmViewer.Viewerinstance.light_panel_on();
            // Sweeps the exposure over 256 evenly spaced settings with the panel lit and stores
            // each tap's ROI average against the truncated exposure. It then picks a fit window
            // per tap, fits a line to it and compares the taps. LIN_BEEN_RUN is set before the
            // sweep and LIN_PROCESSING_COMPLETE only after tap_tap returns, so an exception
            // partway through leaves the first true and the second unchanged.
            frmTestSetup.Setupinstance.setLabel = "Running Linearity Test";

            //acquire image only one so we have initialized a correct buffer 
            selsaVel.Trigger.soft_trigger(false);

            //start an acquisition and wait for user to complete if it is cont
            SapBuffer m_Buffers = FrmViewer.m_Buffers;
            // These are FrmViewer's shared transfer and buffer, so each reading in the sweep
            // measures whatever that buffer holds after the trigger.
            SapTransfer m_Xfer = FrmViewer.m_Xfer;

            AbortDlg dlg = new AbortDlg(m_Xfer);
            // When Freeze returns true, the abort dialog is shown for the transfer, and any result
            // other than OK aborts it; the method goes on to the sweep either way.
            if (m_Xfer.Freeze())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    m_Xfer.Abort();
                }
            }

            //get size 
            int X = m_Buffers.Width;
            int Y = m_Buffers.Height;
            

            //initialize global variables;
            Global.var.Linearity_Test.a_dl_dt_min = 0;
            // Window indices start at 0 on each run, and a search below that finds no qualifying
            // step leaves its index at 0.
            Global.var.Linearity_Test.a_dl_dt_max = 0;
            Global.var.Linearity_Test.b_dl_dt_min = 0;
            Global.var.Linearity_Test.b_dl_dt_max = 0;
            Global.var.Linearity_Test.c_dl_dt_min = 0;
            Global.var.Linearity_Test.c_dl_dt_max = 0;
            Global.var.Linearity_Test.d_dl_dt_min = 0;
            Global.var.Linearity_Test.d_dl_dt_max = 0;

            // The max DN values are reset here so the per-run maxima found in the sweep start from
            // 0 and only rise.
            Global.var.REPORT.TAP_A_MAX_DN = 0;
            Global.var.REPORT.TAP_B_MAX_DN = 0;
            Global.var.REPORT.TAP_C_MAX_DN = 0;
            Global.var.REPORT.TAP_D_MAX_DN = 0;

            // Indices 0 through 254 of every result array are zeroed before the sweep.
            // least_squares and tap_tap fill only their windows, so the cleared entries show what
            // lies outside each window.
            Array.Clear(Global.var.Linearity_Test.tap_A_fit_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_B_fit_x, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_A_fit_y, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_B_fit_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_C_fit_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_D_fit_x, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_C_fit_y, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_D_fit_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_A_lin_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_A_lin_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_B_lin_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_B_lin_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_C_lin_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_C_lin_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_D_lin_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_D_lin_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_A_perc_lin_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_A_perc_lin_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_B_perc_lin_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_B_perc_lin_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_C_perc_lin_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_C_perc_lin_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_D_perc_lin_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_D_perc_lin_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_A_B_tap_tap_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_A_B_tap_tap_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_A_C_tap_tap_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_A_C_tap_tap_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_A_D_tap_tap_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_A_D_tap_tap_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_B_C_tap_tap_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_B_C_tap_tap_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_B_D_tap_tap_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_B_D_tap_tap_y, 0, 255);

            Array.Clear(Global.var.Linearity_Test.tap_C_D_tap_tap_x, 0, 255);
            Array.Clear(Global.var.Linearity_Test.tap_C_D_tap_tap_y, 0, 255);

            // have to grab now cold system bugs start showing up later
            m_Xfer.Grab();  
            // The grab and the two trigger-and-wait pairs use fixed sleeps of 1000, 600 and 600
            // ms, so at least 2.2 seconds pass before the first exposure step.
            Thread.Sleep(1000);

            selsaVel.Trigger.soft_trigger(false);
            Thread.Sleep(600);

            selsaVel.Trigger.soft_trigger(false);
            Thread.Sleep(600);

            Global.var.LIN_BEEN_RUN = true;

            //calculate all 256 levels
            for (int i = 0; i < 256; i++)
            {

                // The exposure for step i is MIN plus i 256ths of the span from MIN to MAX, so the
                // sweep never reaches MAX. With MIN 1 and MAX 257 the step is 1.0, i = 0 gives 1
                // and i = 255 gives 256. Dividing by 256.0 keeps fractional steps, while the
                // stored x is truncated, so 3.7 becomes 3 and close steps can share an x.
                CameraFunctions.Common.TPE = (i * ((Global.var.CAMERA.MAX_TPE_EXP_MS - Global.var.CAMERA.MIN_TPE_EXP_MS) / 256.0)) + Global.var.CAMERA.MIN_TPE_EXP_MS;

                //let's be sure to display accrate exposure times
                int current_exposure_INT = (int)CameraFunctions.Common.TPE;
               
                //get exposure
                selsaVel.Trigger.soft_trigger_delay();

                //get data into array
                Global.var.Linearity_Test.tap_A_lin_x[i] = current_exposure_INT;
                // Taps A and B always get x values, and C and D only in four-tap mode; otherwise
                // those two lin arrays keep what the clear left.
                Global.var.Linearity_Test.tap_B_lin_x[i] = current_exposure_INT;

                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    Global.var.Linearity_Test.tap_C_lin_x[i] = current_exposure_INT;
                    Global.var.Linearity_Test.tap_D_lin_x[i] = current_exposure_INT;
                }

                // Each tap's reading is taken after soft_trigger_delay returns with TPE already
                // set. Each tap is averaged over its own ROI corner, with ROIX, ROIY, the offsets,
                // step and color shared by all taps.
                Global.var.Linearity_Test.tap_A_lin_y[i] = selsaVel.ImageProcessing.Average_ROI_Color
                    (Global.var.ROI.TAP_A_UL_X, Global.var.ROI.TAP_A_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                Global.var.Linearity_Test.tap_B_lin_y[i] = selsaVel.ImageProcessing.Average_ROI_Color
                    (Global.var.ROI.TAP_B_UL_X, Global.var.ROI.TAP_B_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                //get max to update and display on main page
                if (Global.var.Linearity_Test.tap_A_lin_y[i] > Global.var.REPORT.TAP_A_MAX_DN)
                    Global.var.REPORT.TAP_A_MAX_DN = (int)Global.var.Linearity_Test.tap_A_lin_y[i];
                // The reported max is the largest ROI average seen in the sweep, truncated to int
                // when it is stored, so 4012.8 is reported as 4012.
                if (Global.var.Linearity_Test.tap_B_lin_y[i] > Global.var.REPORT.TAP_B_MAX_DN)
                    Global.var.REPORT.TAP_B_MAX_DN = (int)Global.var.Linearity_Test.tap_B_lin_y[i];

                
                if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    Global.var.Linearity_Test.tap_C_lin_y[i] = selsaVel.ImageProcessing.Average_ROI_Color
                        (Global.var.ROI.TAP_C_UL_X, Global.var.ROI.TAP_C_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                    Global.var.Linearity_Test.tap_D_lin_y[i] = selsaVel.ImageProcessing.Average_ROI_Color
                        (Global.var.ROI.TAP_D_UL_X, Global.var.ROI.TAP_D_UL_Y, Global.var.ROI.ROIX, Global.var.ROI.ROIY, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);

                    //get max to update and display on main page
                    if (Global.var.Linearity_Test.tap_C_lin_y[i] > Global.var.REPORT.TAP_C_MAX_DN)
                        Global.var.REPORT.TAP_C_MAX_DN = (int)Global.var.Linearity_Test.tap_C_lin_y[i];
                    if (Global.var.Linearity_Test.tap_D_lin_y[i] > Global.var.REPORT.TAP_D_MAX_DN)
                        Global.var.REPORT.TAP_D_MAX_DN = (int)Global.var.Linearity_Test.tap_D_lin_y[i];

                }

                //update viewer
                Application.DoEvents();
                // DoEvents processes pending window messages once per step while this loop holds
                // the thread. The title shows tap A's average with one decimal and a step count
                // that starts at 1.
                FrmViewer.Viewerinstance.Text = "Light Level = " + Global.var.Linearity_Test.tap_A_lin_y[i].ToString("0.0") + "       Linearity image " + (i + 1).ToString() + " of 256";

            }
            

            //becuse of the noise we don't want to 254 top and bottom so move within range determined by user's events files
            int y;
            // Scanning down from 255, the upper window index is the first step found whose average
            // is at or under fit_hi_percentage of 4095. With 0.9 the threshold is 3685.5, so if
            // every step from 230 up reads higher and step 229 reads 3680, the max is 229.
            for (y = 255; y >= 0; y--)
                if (Global.var.Linearity_Test.tap_A_lin_y[y] <= 4095 * Global.var.Linearity_Test.fit_hi_percentage)
                {
                    Global.var.Linearity_Test.a_dl_dt_max = y;
                    break;
                }
            for (y = 255; y >= 0; y--)
                if (Global.var.Linearity_Test.tap_B_lin_y[y] <= 4095 * Global.var.Linearity_Test.fit_hi_percentage)
                {
                    Global.var.Linearity_Test.b_dl_dt_max = y;
                    break;
                }

            // Scanning up from 0, the lower index is the first step whose average is at or above
            // fit_low_percentage of 4095; with 0.1 the first average of at least 409.5 sets the
            // min.
            for (y = 0; y < 256; y++)
                if (Global.var.Linearity_Test.tap_A_lin_y[y] >= 4095 * Global.var.Linearity_Test.fit_low_percentage)
                {
                    Global.var.Linearity_Test.a_dl_dt_min = y;
                    break;
                }
            for (y = 0; y < 256; y++)
                if (Global.var.Linearity_Test.tap_B_lin_y[y] >= 4095 * Global.var.Linearity_Test.fit_low_percentage)
                {
                    Global.var.Linearity_Test.b_dl_dt_min = y;
                    break;
                }

            // The C and D windows are found the same way only in four-tap mode; otherwise their
            // indices stay at the 0 set before the sweep.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                for (y = 255; y >= 0; y--)
                    if (Global.var.Linearity_Test.tap_C_lin_y[y] <= 4095 * Global.var.Linearity_Test.fit_hi_percentage)
                    {
                        Global.var.Linearity_Test.c_dl_dt_max = y;
                        break;
                    }
                for (y = 255; y >= 0; y--)
                    if (Global.var.Linearity_Test.tap_D_lin_y[y] <= 4095 * Global.var.Linearity_Test.fit_hi_percentage)
                    {
                        Global.var.Linearity_Test.d_dl_dt_max = y;
                        break;
                    }

                for (y = 0; y < 256; y++)
                    if (Global.var.Linearity_Test.tap_C_lin_y[y] >= 4095 * Global.var.Linearity_Test.fit_low_percentage)
                    {
                        Global.var.Linearity_Test.c_dl_dt_min = y;
                        break;
                    }

                for (y = 0; y < 256; y++)
                    if (Global.var.Linearity_Test.tap_D_lin_y[y] >= 4095 * Global.var.Linearity_Test.fit_low_percentage)
                    {
                        Global.var.Linearity_Test.d_dl_dt_min = y;
                        break;
                    }
            }

            // Each tap is fitted over its own window, and the tap string selects which arrays
            // least_squares reads and writes.
            selsaVel.Linearity.least_squares(Global.var.Linearity_Test.a_dl_dt_min, Global.var.Linearity_Test.a_dl_dt_max, "A");
            selsaVel.Linearity.least_squares(Global.var.Linearity_Test.b_dl_dt_min, Global.var.Linearity_Test.b_dl_dt_max, "B");

            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                selsaVel.Linearity.least_squares(Global.var.Linearity_Test.c_dl_dt_min, Global.var.Linearity_Test.c_dl_dt_max, "C");
                selsaVel.Linearity.least_squares(Global.var.Linearity_Test.d_dl_dt_min, Global.var.Linearity_Test.d_dl_dt_max, "D");
            }

            
            //get tap_to_tap calcs
            tap_tap();

            //we are done
            Global.var.LIN_PROCESSING_COMPLETE = true;
        }


        //function to figure out tap to tap linearity
        public static void tap_tap()
        {

             // For each pair of taps, the comparison covers only the steps inside both fit
             // windows. The start is the larger of the two mins and the end the smaller of the two
             // maxes, so A at 20..230 and B at 25..228 give 25..228. If the overlap is empty the
             // loop does not run and the pair's arrays keep their cleared values. The method reads
             // windows and lin arrays left by linearity_manager, so it must run after the sweep
             // and the window searches.
             int i;
            int min, max;

            //go between A and B
            //first determine max and min
            if (Global.var.Linearity_Test.a_dl_dt_min > Global.var.Linearity_Test.b_dl_dt_min) min = Global.var.Linearity_Test.a_dl_dt_min;
            else min = Global.var.Linearity_Test.b_dl_dt_min;

            if (Global.var.Linearity_Test.a_dl_dt_max < Global.var.Linearity_Test.b_dl_dt_max) max = Global.var.Linearity_Test.a_dl_dt_max;
            else max = Global.var.Linearity_Test.b_dl_dt_max;

            for (i = min; i <= max; i++)
            {
                Global.var.Linearity_Test.tap_A_B_tap_tap_x[i] = Global.var.Linearity_Test.tap_A_lin_x[i];
                // The stored value is the absolute difference as a percent of the pair's average,
                // so readings of 1000 and 1010 give 100 * 10 / 1005, about 0.995. Two readings of
                // 0 make this 0/0, which stores NaN.
                Global.var.Linearity_Test.tap_A_B_tap_tap_y[i] = 100.0 * Math.Abs(Global.var.Linearity_Test.tap_A_lin_y[i] - Global.var.Linearity_Test.tap_B_lin_y[i]) / ((Global.var.Linearity_Test.tap_A_lin_y[i] + Global.var.Linearity_Test.tap_B_lin_y[i]) / 2.0);
            }

            // Pairs that involve C or D are computed only in four-tap mode, so in two-tap mode
            // only the A-B arrays change.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                if (Global.var.Linearity_Test.a_dl_dt_min > Global.var.Linearity_Test.c_dl_dt_min) min = Global.var.Linearity_Test.a_dl_dt_min;
                else min = Global.var.Linearity_Test.c_dl_dt_min;

                if (Global.var.Linearity_Test.a_dl_dt_max < Global.var.Linearity_Test.c_dl_dt_max) max = Global.var.Linearity_Test.a_dl_dt_max;
                else max = Global.var.Linearity_Test.c_dl_dt_max;

                for (i = min; i <= max; i++)
                {
                    Global.var.Linearity_Test.tap_A_C_tap_tap_x[i] = Global.var.Linearity_Test.tap_A_lin_x[i];
                    Global.var.Linearity_Test.tap_A_C_tap_tap_y[i] = 100.0 * Math.Abs(Global.var.Linearity_Test.tap_A_lin_y[i] - Global.var.Linearity_Test.tap_C_lin_y[i]) / ((Global.var.Linearity_Test.tap_A_lin_y[i] + Global.var.Linearity_Test.tap_C_lin_y[i]) / 2.0);
                }

                if (Global.var.Linearity_Test.a_dl_dt_min > Global.var.Linearity_Test.d_dl_dt_min) min = Global.var.Linearity_Test.a_dl_dt_min;
                else min = Global.var.Linearity_Test.d_dl_dt_min;

                if (Global.var.Linearity_Test.a_dl_dt_max < Global.var.Linearity_Test.d_dl_dt_max) max = Global.var.Linearity_Test.a_dl_dt_max;
                else max = Global.var.Linearity_Test.d_dl_dt_max;

                for (i = min; i <= max; i++)
                {
                    Global.var.Linearity_Test.tap_A_D_tap_tap_x[i] = Global.var.Linearity_Test.tap_A_lin_x[i];
                    Global.var.Linearity_Test.tap_A_D_tap_tap_y[i] = 100.0 * Math.Abs(Global.var.Linearity_Test.tap_A_lin_y[i] - Global.var.Linearity_Test.tap_D_lin_y[i]) / ((Global.var.Linearity_Test.tap_A_lin_y[i] + Global.var.Linearity_Test.tap_D_lin_y[i]) / 2.0);
                }

                //go between B and C
                if (Global.var.Linearity_Test.b_dl_dt_min > Global.var.Linearity_Test.c_dl_dt_min) min = Global.var.Linearity_Test.b_dl_dt_min;
                else min = Global.var.Linearity_Test.c_dl_dt_min;

                // Every pair uses the same overlap rule, so the six tap-to-tap arrays can cover
                // different index ranges.
                if (Global.var.Linearity_Test.b_dl_dt_max < Global.var.Linearity_Test.c_dl_dt_max) max = Global.var.Linearity_Test.b_dl_dt_max;
                else max = Global.var.Linearity_Test.c_dl_dt_max;

                for (i = min; i <= max; i++)
                {
                    Global.var.Linearity_Test.tap_B_C_tap_tap_x[i] = Global.var.Linearity_Test.tap_B_lin_x[i];
                    Global.var.Linearity_Test.tap_B_C_tap_tap_y[i] = 100.0 * Math.Abs(Global.var.Linearity_Test.tap_B_lin_y[i] - Global.var.Linearity_Test.tap_C_lin_y[i]) / ((Global.var.Linearity_Test.tap_B_lin_y[i] + Global.var.Linearity_Test.tap_C_lin_y[i]) / 2.0);
                }

                //go between B and D
                if (Global.var.Linearity_Test.b_dl_dt_min > Global.var.Linearity_Test.d_dl_dt_min) min = Global.var.Linearity_Test.b_dl_dt_min;
                else min = Global.var.Linearity_Test.d_dl_dt_min;

                if (Global.var.Linearity_Test.b_dl_dt_max < Global.var.Linearity_Test.d_dl_dt_max) max = Global.var.Linearity_Test.b_dl_dt_max;
                else max = Global.var.Linearity_Test.d_dl_dt_max;

                for (i = min; i <= max; i++)
                {
                    Global.var.Linearity_Test.tap_B_D_tap_tap_x[i] = Global.var.Linearity_Test.tap_B_lin_x[i];
                    Global.var.Linearity_Test.tap_B_D_tap_tap_y[i] = 100.0 * Math.Abs(Global.var.Linearity_Test.tap_B_lin_y[i] - Global.var.Linearity_Test.tap_D_lin_y[i]) / ((Global.var.Linearity_Test.tap_B_lin_y[i] + Global.var.Linearity_Test.tap_D_lin_y[i]) / 2.0);
                }

                //go between C and D
                if (Global.var.Linearity_Test.c_dl_dt_min > Global.var.Linearity_Test.d_dl_dt_min) min = Global.var.Linearity_Test.c_dl_dt_min;
                else min = Global.var.Linearity_Test.d_dl_dt_min;

                if (Global.var.Linearity_Test.c_dl_dt_max < Global.var.Linearity_Test.d_dl_dt_max) max = Global.var.Linearity_Test.c_dl_dt_max;
                else max = Global.var.Linearity_Test.d_dl_dt_max;

                for (i = min; i <= max; i++)
                {
                    Global.var.Linearity_Test.tap_C_D_tap_tap_x[i] = Global.var.Linearity_Test.tap_C_lin_x[i];
                    Global.var.Linearity_Test.tap_C_D_tap_tap_y[i] = 100.0 * Math.Abs(Global.var.Linearity_Test.tap_C_lin_y[i] - Global.var.Linearity_Test.tap_D_lin_y[i]) / ((Global.var.Linearity_Test.tap_C_lin_y[i] + Global.var.Linearity_Test.tap_D_lin_y[i]) / 2.0);
                }
            }
        }

        // function to calculate least squares slope line
        public static void least_squares(int min, int max, string tap)
        {
            // Fits y = a*x + b to one tap's sweep over the inclusive window from min to max using
            // running sums. It then writes each point's distance from the line as a percent of
            // 4095, and the line's value at each point. The tap must be "A", "B", "C" or "D"; any
            // other string matches no branch, so the sums stay 0 and only the x copies are
            // written.
            int i, N;
            double Exy = 0, Ex = 0, Ey = 0, Exx = 0, Ex2 = 0, a = 0, b = 0;

            // N is the number of indices in the inclusive window, max - min + 1; min 10 and max
            // 200 give N = 191.
            N = (min - max - 1) * -1;
            // The sums are Σxy, Σx, Σy and Σx² over the window, where x is the truncated exposure
            // and y the ROI average.
            for (i = min; i <= max; i++)
            {

                if (tap == "A")
                {
                    Exy = Exy + (Global.var.Linearity_Test.tap_A_lin_y[i] * Global.var.Linearity_Test.tap_A_lin_x[i]);
                    Ex = Ex + Global.var.Linearity_Test.tap_A_lin_x[i];
                    Ey = Ey + Global.var.Linearity_Test.tap_A_lin_y[i];
                    Exx = Exx + Math.Pow(Global.var.Linearity_Test.tap_A_lin_x[i], 2);

                }
                else if (tap == "B")
                {
                    Exy = Exy + (Global.var.Linearity_Test.tap_B_lin_y[i] * Global.var.Linearity_Test.tap_B_lin_x[i]);
                    Ex = Ex + Global.var.Linearity_Test.tap_B_lin_x[i];
                    Ey = Ey + Global.var.Linearity_Test.tap_B_lin_y[i];
                    Exx = Exx + Math.Pow(Global.var.Linearity_Test.tap_B_lin_x[i], 2);

                }
                else if (tap == "C")
                {
                    Exy = Exy + (Global.var.Linearity_Test.tap_C_lin_y[i] * Global.var.Linearity_Test.tap_C_lin_x[i]);
                    Ex = Ex + Global.var.Linearity_Test.tap_C_lin_x[i];
                    Ey = Ey + Global.var.Linearity_Test.tap_C_lin_y[i];
                    Exx = Exx + Math.Pow(Global.var.Linearity_Test.tap_C_lin_x[i], 2);

                }
                else if (tap == "D")
                {
                    Exy = Exy + (Global.var.Linearity_Test.tap_D_lin_y[i] * Global.var.Linearity_Test.tap_D_lin_x[i]);
                    Ex = Ex + Global.var.Linearity_Test.tap_D_lin_x[i];
                    Ey = Ey + Global.var.Linearity_Test.tap_D_lin_y[i];
                    Exx = Exx + Math.Pow(Global.var.Linearity_Test.tap_D_lin_x[i], 2);
                }
            }
            Ex2 = Math.Pow(Ex, 2);

            // The slope is a = (NΣxy - ΣxΣy) / (NΣx² - (Σx)²). For points (1,2), (2,4) and (3,6):
            // N = 3, Σx = 6, Σy = 12, Σxy = 28 and Σx² = 14, so the denominator is 6 and a = (84 -
            // 72) / 6 = 2.
            a = ((N * Exy) - (Ex * Ey)) / (N * Exx - Ex2);
            // The intercept is b = (ΣyΣx² - ΣxΣxy) / (the same denominator); in the example (168 -
            // 168) / 6 = 0. When every x in the window is equal, including a one-point window,
            // both numerators and the denominator are 0, so a and b come out NaN.
            b = ((Ey * Exx) - (Ex * Exy)) / (N * Exx - Ex2);

            for (i = min; i <= max; i++)
            {
                if (tap == "A")
                {
                    // The deviation is the absolute residual as a percent of 4095, not of the
                    // local signal, so a point 40.95 from the line gives 1.0 at any level.
                    Global.var.Linearity_Test.tap_A_perc_lin_y[i] = Math.Abs((a * Global.var.Linearity_Test.tap_A_lin_x[i]) + b - Global.var.Linearity_Test.tap_A_lin_y[i]);
                    Global.var.Linearity_Test.tap_A_perc_lin_y[i] = Global.var.Linearity_Test.tap_A_perc_lin_y[i] / 4095;
                    Global.var.Linearity_Test.tap_A_perc_lin_y[i] = Global.var.Linearity_Test.tap_A_perc_lin_y[i] * 100;
                }
                else if (tap == "B")
                {
                    Global.var.Linearity_Test.tap_B_perc_lin_y[i] = Math.Abs((a * Global.var.Linearity_Test.tap_B_lin_x[i]) + b - Global.var.Linearity_Test.tap_B_lin_y[i]);
                    Global.var.Linearity_Test.tap_B_perc_lin_y[i] = Global.var.Linearity_Test.tap_B_perc_lin_y[i] / 4095;
                    Global.var.Linearity_Test.tap_B_perc_lin_y[i] = Global.var.Linearity_Test.tap_B_perc_lin_y[i] * 100;
                }
                else if (tap == "C")
                {
                    Global.var.Linearity_Test.tap_C_perc_lin_y[i] = Math.Abs((a * Global.var.Linearity_Test.tap_C_lin_x[i]) + b - Global.var.Linearity_Test.tap_C_lin_y[i]);
                    Global.var.Linearity_Test.tap_C_perc_lin_y[i] = Global.var.Linearity_Test.tap_C_perc_lin_y[i] / 4095;
                    Global.var.Linearity_Test.tap_C_perc_lin_y[i] = Global.var.Linearity_Test.tap_C_perc_lin_y[i] * 100;
                }
                else if (tap == "D")
                {
                    Global.var.Linearity_Test.tap_D_perc_lin_y[i] = Math.Abs((a * Global.var.Linearity_Test.tap_D_lin_x[i]) + b - Global.var.Linearity_Test.tap_D_lin_y[i]);
                    Global.var.Linearity_Test.tap_D_perc_lin_y[i] = Global.var.Linearity_Test.tap_D_perc_lin_y[i] / 4095;
                    Global.var.Linearity_Test.tap_D_perc_lin_y[i] = Global.var.Linearity_Test.tap_D_perc_lin_y[i] * 100;
                }
            }
            //now make the 256 long arrays and fill pixel levels
            for (i = 0; i < 256; i++)
            {
                // Every call copies the x arrays of all four taps, whatever tap is passed, so
                // these copies come out the same after each call from linearity_manager.
                Global.var.Linearity_Test.tap_A_fit_x[i] = Global.var.Linearity_Test.tap_A_lin_x[i];
                Global.var.Linearity_Test.tap_B_fit_x[i] = Global.var.Linearity_Test.tap_B_lin_x[i];
                Global.var.Linearity_Test.tap_C_fit_x[i] = Global.var.Linearity_Test.tap_C_lin_x[i];
                Global.var.Linearity_Test.tap_D_fit_x[i] = Global.var.Linearity_Test.tap_D_lin_x[i];

                //for non-fit
                Global.var.Linearity_Test.tap_A_perc_lin_x[i] = Global.var.Linearity_Test.tap_A_lin_x[i];
                Global.var.Linearity_Test.tap_B_perc_lin_x[i] = Global.var.Linearity_Test.tap_B_lin_x[i];
                Global.var.Linearity_Test.tap_C_perc_lin_x[i] = Global.var.Linearity_Test.tap_C_lin_x[i];
                Global.var.Linearity_Test.tap_D_perc_lin_x[i] = Global.var.Linearity_Test.tap_D_lin_x[i];
            }
            // fit_y is written only inside the window, and indices outside it keep the zero from
            // linearity_manager's clear.
            for (i = min; i <= max; i++)
            {               
                if (tap == "A")
                    Global.var.Linearity_Test.tap_A_fit_y[i] = (a * Global.var.Linearity_Test.tap_A_lin_x[i]) + b;
                if (tap == "B")
                    Global.var.Linearity_Test.tap_B_fit_y[i] = (a * Global.var.Linearity_Test.tap_B_lin_x[i]) + b;
                if (tap == "C")
                    Global.var.Linearity_Test.tap_C_fit_y[i] = (a * Global.var.Linearity_Test.tap_C_lin_x[i]) + b;
                if (tap == "D")
                    Global.var.Linearity_Test.tap_D_fit_y[i] = (a * Global.var.Linearity_Test.tap_D_lin_x[i]) + b;
            }
        }
    }
}

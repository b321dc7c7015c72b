/*
 * Runs a system gain test for the camera. It stops any running transfer and starts grabbing again.
 * With the light panel on, it steps the exposure through GAIN_MAX_POINTS values and records each
 * tap's ROI variance and mean from pairs of frames, then does the same with the panel off. It then
 * subtracts dark from bright and fits a line of variance against mean for each tap. gain_manager
 * drives the order: bright and dark each fill Img_0 and then Img_1 through copy_ROI_buffers before
 * reading them, and least_squares turns the bright-minus-dark arrays into a slope. All inputs and
 * results pass through the shared static var, Common and viewer state, and taps C and D are only
 * touched when TAP_MODE is FOUR_TAP.
 */
using System;
using Global;
using CameraFunctions;

using System.Windows.Forms;
using System.Threading;
using DALSA.SaperaLT.SapClassGui;



namespace selsaVel
{
    /// <summary>
    /// Holds only static methods and keeps no fields, so every result of the test lives in
    /// var.SYSTEM_GAIN_TEST and every setting it uses comes from var.CAMERA and var.ROI.
    /// </summary>
    class GAIN
    {
        /// <summary>
        /// Runs the whole sequence on the calling thread. Application.DoEvents is called once,
        /// after the panel turns on, and not during the capture loops. After it returns, the K
        /// arrays, the FIT arrays and tap_A_K and tap_B_K (plus tap_C_K and tap_D_K in four-tap
        /// mode) are filled, and GAIN_PROCESSING_COMPLETE is true.
        /// </summary>
        public static void gain_manager()
        {
            frmTestSetup.Setupinstance.setLabel = "Running System Gain Test";
            
            Trigger.soft_trigger(false);

            AbortDlg Abort_dialog = new AbortDlg(FrmViewer.m_Xfer);

            // The abort dialog is shown only when Freeze reports true. If the user does not
            // confirm with OK, the transfer is aborted outright.
            if (FrmViewer.m_Xfer.Freeze() == true)
            {
                if (Abort_dialog.ShowDialog() != DialogResult.OK)
                {
                    FrmViewer.m_Xfer.Abort();
                }
            }


            // The run flag is set before any frame is taken, so it stays true even if a later step
            // throws.
            var.GAIN_BEEN_RUN = true;
            FrmViewer.m_Xfer.Grab();
            // Gives the freshly started grab one second before the light panel changes and
            // triggers begin.
            Thread.Sleep(1000);
            
            FrmViewer.Viewerinstance.light_panel_on(); 

            // Two trigger cycles follow the panel switching on, and their frames are never copied
            // or measured.
            Trigger.soft_trigger_delay();
            Trigger.soft_trigger_delay();
            Application.DoEvents();

            for (int i = 0; i < var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS; i++)  //acquire bright data
            {
                // Exposure grows by one 256th of the camera's exposure span per step. For example,
                // with MIN 1 ms and MAX 257 ms, step i = 10 gives 1 + 256/256·10 = 11 ms. The span
                // is only fully covered when GAIN_MAX_POINTS reaches 256.
                Common.TPE = ((var.CAMERA.MAX_TPE_EXP_MS - var.CAMERA.MIN_TPE_EXP_MS) / 256d * i) + var.CAMERA.MIN_TPE_EXP_MS;
                bright(i);      
                // The title shows tap A's bright mean, so bright(i) must run before it to fill
                // index i.
                FrmViewer.Viewerinstance.Text = "Light Level = " + var.SYSTEM_GAIN_TEST.tap_A_mean_bright_y[i].ToString("0.0") + "        Gain bright image " + (i + 1).ToString() + " of " + var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS.ToString();
            }


            FrmViewer.Viewerinstance.light_panel_off();

            // Uses the same exposure sequence as the bright loop, so index i in the dark arrays
            // matches the same exposure as index i in the bright arrays.
            for (int i = 0; i < var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS; i++) //acquire dark data
            {
                Common.TPE = ((var.CAMERA.MAX_TPE_EXP_MS - var.CAMERA.MIN_TPE_EXP_MS) / 256d * i) + var.CAMERA.MIN_TPE_EXP_MS;
                dark(i);
                // LIGHT_LEVEL ends up holding the truncated tap A dark mean of the last step.
                var.LIGHT_LEVEL = (int)(var.SYSTEM_GAIN_TEST.tap_A_mean_dark_y[i]);
                FrmViewer.Viewerinstance.Text = "Light Level = " + var.SYSTEM_GAIN_TEST.tap_A_mean_dark_y[i].ToString("0.0") + "       Gain dark image " + (i + 1).ToString() + " of " + var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS.ToString();
            }

            // Only indices from GAIN_MIN_FIT up to GAIN_MAX_POINTS − 1 are filled. Entries below
            // GAIN_MIN_FIT keep whatever they held before, and least_squares reads only this same
            // range.
            for (int i = var.SYSTEM_GAIN_TEST.GAIN_MIN_FIT; i < var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS; i++) //Compute K using signal data
            {
                // y is the bright variance minus the dark variance, and x is the bright mean minus
                // the dark mean, taken at the same exposure index.
                var.SYSTEM_GAIN_TEST.tap_A_K_y[i] = var.SYSTEM_GAIN_TEST.tap_A_variance_bright_y[i] - var.SYSTEM_GAIN_TEST.tap_A_variance_dark_y[i];
                var.SYSTEM_GAIN_TEST.tap_A_K_x[i] = var.SYSTEM_GAIN_TEST.tap_A_mean_bright_y[i] - var.SYSTEM_GAIN_TEST.tap_A_mean_dark_y[i];

                var.SYSTEM_GAIN_TEST.tap_B_K_y[i] = var.SYSTEM_GAIN_TEST.tap_B_variance_bright_y[i] - var.SYSTEM_GAIN_TEST.tap_B_variance_dark_y[i];
                var.SYSTEM_GAIN_TEST.tap_B_K_x[i] = var.SYSTEM_GAIN_TEST.tap_B_mean_bright_y[i] - var.SYSTEM_GAIN_TEST.tap_B_mean_dark_y[i];

                if (var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP) //In Dalsa camera settings 4 is Four Tap Mode
                {
                    var.SYSTEM_GAIN_TEST.tap_C_K_y[i] = var.SYSTEM_GAIN_TEST.tap_C_variance_bright_y[i] - var.SYSTEM_GAIN_TEST.tap_C_variance_dark_y[i];
                    var.SYSTEM_GAIN_TEST.tap_C_K_x[i] = var.SYSTEM_GAIN_TEST.tap_C_mean_bright_y[i] - var.SYSTEM_GAIN_TEST.tap_C_mean_dark_y[i];
                    
                    var.SYSTEM_GAIN_TEST.tap_D_K_y[i] = var.SYSTEM_GAIN_TEST.tap_D_variance_bright_y[i] - var.SYSTEM_GAIN_TEST.tap_D_variance_dark_y[i];
                    var.SYSTEM_GAIN_TEST.tap_D_K_x[i] = var.SYSTEM_GAIN_TEST.tap_D_mean_bright_y[i] - var.SYSTEM_GAIN_TEST.tap_D_mean_dark_y[i];
                }
            }

            // Clears 255 entries of tap A's fitted array starting at index 0. The B, C and D
            // fitted arrays are not cleared here.
            Array.Clear(var.SYSTEM_GAIN_TEST.tap_A_K_FIT_y, 0, 255);

            var.SYSTEM_GAIN_TEST.tap_A_K = 0;

            // The upper bound is GAIN_MAX_POINTS − 1 because least_squares treats max as
            // inclusive. K is the reciprocal of the fitted slope. Since this is double division, a
            // zero slope gives Infinity, and a NaN slope gives NaN, rather than an exception.
            var.SYSTEM_GAIN_TEST.tap_A_K = 1 / least_squares(var.SYSTEM_GAIN_TEST.GAIN_MIN_FIT, var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS - 1, "A");
            var.SYSTEM_GAIN_TEST.tap_B_K = 1 / least_squares(var.SYSTEM_GAIN_TEST.GAIN_MIN_FIT, var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS - 1, "B");

            if (var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                var.SYSTEM_GAIN_TEST.tap_C_K = 1 / least_squares(var.SYSTEM_GAIN_TEST.GAIN_MIN_FIT, var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS - 1, "C");
                var.SYSTEM_GAIN_TEST.tap_D_K = 1 / least_squares(var.SYSTEM_GAIN_TEST.GAIN_MIN_FIT, var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS - 1, "D");
            }

            // Set only after every fit has finished, so a reader checking this flag sees K values
            // that are already written.
            var.GAIN_PROCESSING_COMPLETE = true;

        }

        /// <summary>
        /// Measures one exposure step with the light panel on. Two triggers each capture a frame
        /// into a different buffer set. Both sets feed Compute_Variance_Squared, while only the
        /// Img_0 set feeds Compute_Mean.
        /// </summary>
        public static void bright(int index)
        {
            
            // The copy after each trigger is what separates the two frames: if both copies
            // followed one trigger, Img_0 and Img_1 could hold the same image.
            Trigger.soft_trigger_delay();
            copy_ROI_buffers(0);
            Trigger.soft_trigger_delay();
            copy_ROI_buffers(1);

            var.SYSTEM_GAIN_TEST.tap_A_variance_bright_y[index] = ImageProcessing.Compute_Variance_Squared(var.PTC_Test.A_Img_0, var.PTC_Test.A_Img_1, var.ROI.TAP_A_UL_X, var.ROI.TAP_A_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
            var.SYSTEM_GAIN_TEST.tap_B_variance_bright_y[index] = ImageProcessing.Compute_Variance_Squared(var.PTC_Test.B_Img_0, var.PTC_Test.B_Img_1, var.ROI.TAP_B_UL_X, var.ROI.TAP_B_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
            if (var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                var.SYSTEM_GAIN_TEST.tap_C_variance_bright_y[index] = ImageProcessing.Compute_Variance_Squared(var.PTC_Test.C_Img_0, var.PTC_Test.C_Img_1, var.ROI.TAP_C_UL_X, var.ROI.TAP_C_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
                var.SYSTEM_GAIN_TEST.tap_D_variance_bright_y[index] = ImageProcessing.Compute_Variance_Squared(var.PTC_Test.D_Img_0, var.PTC_Test.D_Img_1, var.ROI.TAP_D_UL_X, var.ROI.TAP_D_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
            }

            // Means take the extra ROW_OFFSET and COLUMN_OFFSET arguments, which the variance
            // calls do not receive.
            var.SYSTEM_GAIN_TEST.tap_A_mean_bright_y[index] = ImageProcessing.Compute_Mean(var.PTC_Test.A_Img_0, var.ROI.TAP_A_UL_X, var.ROI.TAP_A_UL_Y, var.ROI.ROIX, var.ROI.ROIY, var.ROI.ROW_OFFSET, var.ROI.COLUMN_OFFSET);
            var.SYSTEM_GAIN_TEST.tap_B_mean_bright_y[index] = ImageProcessing.Compute_Mean(var.PTC_Test.B_Img_0, var.ROI.TAP_B_UL_X, var.ROI.TAP_B_UL_Y, var.ROI.ROIX, var.ROI.ROIY, var.ROI.ROW_OFFSET, var.ROI.COLUMN_OFFSET);
            if (var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                var.SYSTEM_GAIN_TEST.tap_C_mean_bright_y[index] = ImageProcessing.Compute_Mean(var.PTC_Test.C_Img_0, var.ROI.TAP_C_UL_X, var.ROI.TAP_C_UL_Y, var.ROI.ROIX, var.ROI.ROIY, var.ROI.ROW_OFFSET, var.ROI.COLUMN_OFFSET);
                var.SYSTEM_GAIN_TEST.tap_D_mean_bright_y[index] = ImageProcessing.Compute_Mean(var.PTC_Test.D_Img_0, var.ROI.TAP_D_UL_X, var.ROI.TAP_D_UL_Y, var.ROI.ROIX, var.ROI.ROIY, var.ROI.ROW_OFFSET, var.ROI.COLUMN_OFFSET);
            }

        }

        /// <summary>
        /// Mirrors bright exactly, capturing and measuring the same way but writing into the dark
        /// arrays. The caller has already switched the panel off.
        /// </summary>
        public static void dark(int index)
        {
            Trigger.soft_trigger_delay();
            copy_ROI_buffers(0);
            Trigger.soft_trigger_delay();
            copy_ROI_buffers(1);
            var.SYSTEM_GAIN_TEST.tap_A_variance_dark_y[index] = ImageProcessing.Compute_Variance_Squared(var.PTC_Test.A_Img_0, var.PTC_Test.A_Img_1, var.ROI.TAP_A_UL_X, var.ROI.TAP_A_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
            var.SYSTEM_GAIN_TEST.tap_B_variance_dark_y[index] = ImageProcessing.Compute_Variance_Squared(var.PTC_Test.B_Img_0, var.PTC_Test.B_Img_1, var.ROI.TAP_B_UL_X, var.ROI.TAP_B_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
            if (var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                var.SYSTEM_GAIN_TEST.tap_C_variance_dark_y[index] = ImageProcessing.Compute_Variance_Squared(var.PTC_Test.C_Img_0, var.PTC_Test.C_Img_1, var.ROI.TAP_C_UL_X, var.ROI.TAP_C_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
                var.SYSTEM_GAIN_TEST.tap_D_variance_dark_y[index] = ImageProcessing.Compute_Variance_Squared(var.PTC_Test.D_Img_0, var.PTC_Test.D_Img_1, var.ROI.TAP_D_UL_X, var.ROI.TAP_D_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
            }

            var.SYSTEM_GAIN_TEST.tap_A_mean_dark_y[index] = ImageProcessing.Compute_Mean(var.PTC_Test.A_Img_0, var.ROI.TAP_A_UL_X, var.ROI.TAP_A_UL_Y, var.ROI.ROIX, var.ROI.ROIY, var.ROI.ROW_OFFSET, var.ROI.COLUMN_OFFSET);
            var.SYSTEM_GAIN_TEST.tap_B_mean_dark_y[index] = ImageProcessing.Compute_Mean(var.PTC_Test.B_Img_0, var.ROI.TAP_B_UL_X, var.ROI.TAP_B_UL_Y, var.ROI.ROIX, var.ROI.ROIY, var.ROI.ROW_OFFSET, var.ROI.COLUMN_OFFSET);
            if (var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                var.SYSTEM_GAIN_TEST.tap_C_mean_dark_y[index] = ImageProcessing.Compute_Mean(var.PTC_Test.C_Img_0, var.ROI.TAP_C_UL_X, var.ROI.TAP_C_UL_Y, var.ROI.ROIX, var.ROI.ROIY, var.ROI.ROW_OFFSET, var.ROI.COLUMN_OFFSET);
                var.SYSTEM_GAIN_TEST.tap_D_mean_dark_y[index] = ImageProcessing.Compute_Mean(var.PTC_Test.D_Img_0, var.ROI.TAP_D_UL_X, var.ROI.TAP_D_UL_Y, var.ROI.ROIX, var.ROI.ROIY, var.ROI.ROW_OFFSET, var.ROI.COLUMN_OFFSET);
            }

        }


        /// <summary>
        /// Index 0 fills the Img_0 buffers and index 1 fills the Img_1 buffers. Any other value
        /// matches no case and copies nothing. Each tap passes its own upper-left corner with the
        /// shared ROIX by ROIY size.
        /// </summary>
        public static void copy_ROI_buffers(int buff_index)
        {

            switch (buff_index)
            {

                case 0:  //buffer1

                    ImageProcessing.Copy_ROI(var.PTC_Test.A_Img_0, var.ROI.TAP_A_UL_X, var.ROI.TAP_A_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
                    ImageProcessing.Copy_ROI(var.PTC_Test.B_Img_0, var.ROI.TAP_B_UL_X, var.ROI.TAP_B_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
                    if (var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    {
                        ImageProcessing.Copy_ROI(var.PTC_Test.C_Img_0, var.ROI.TAP_C_UL_X, var.ROI.TAP_C_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
                        ImageProcessing.Copy_ROI(var.PTC_Test.D_Img_0, var.ROI.TAP_D_UL_X, var.ROI.TAP_D_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
                    }
                    break;

                case 1: //buffer2

                    ImageProcessing.Copy_ROI(var.PTC_Test.A_Img_1, var.ROI.TAP_A_UL_X, var.ROI.TAP_A_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
                    ImageProcessing.Copy_ROI(var.PTC_Test.B_Img_1, var.ROI.TAP_B_UL_X, var.ROI.TAP_B_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
                    if (var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                    {
                        ImageProcessing.Copy_ROI(var.PTC_Test.C_Img_1, var.ROI.TAP_C_UL_X, var.ROI.TAP_C_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
                        ImageProcessing.Copy_ROI(var.PTC_Test.D_Img_1, var.ROI.TAP_D_UL_X, var.ROI.TAP_D_UL_Y, var.ROI.ROIX, var.ROI.ROIY);
                    }
                    break;
            }

        }

        /// <summary>
        /// Ordinary least-squares fit of K_y against K_x for one tap over the inclusive range min
        /// to max. It returns the slope and writes the fitted line into that tap's FIT array. The
        /// tap is picked by an exact, case-sensitive string compare against "A" to "D". Any other
        /// string leaves every sum at zero, so the slope becomes 0/0, which is NaN.
        /// </summary>
        public static double least_squares(int min, int max, string tap)
        {


            double sum_Kx_Ky = 0;  // Sum (Kx*Ky)
            double sum_Kx = 0;  // Sum (Kx)
            double sum_Ky = 0;  // Sum (Ky)
            double sum_Kx_square = 0;  // Sum (Kx^2)
            double denominator = 0;

            double m = 0;  // slope 
            double b = 0;  // y intercept

            double N = 0;


            // Counts both ends of the range. For example, min 10 and max 19 give N = 10.
            N = max - min + 1;  // Number of data points (inclusive)

            // Each tap string matches exactly one branch. The A/B chain and the C/D chain are
            // separate ifs, but no string can satisfy both.
            for (int i = min; i <= max; i++)
            {
                if (tap == "A") //Used tap_A_K vars and values
                {
                                       
                    sum_Kx_Ky = sum_Kx_Ky + (var.SYSTEM_GAIN_TEST.tap_A_K_y[i] * var.SYSTEM_GAIN_TEST.tap_A_K_x[i]);
                    sum_Kx = sum_Kx + var.SYSTEM_GAIN_TEST.tap_A_K_x[i];
                    sum_Ky = sum_Ky + var.SYSTEM_GAIN_TEST.tap_A_K_y[i];
                    sum_Kx_square = sum_Kx_square + Math.Pow(var.SYSTEM_GAIN_TEST.tap_A_K_x[i], 2);
                    
                }
                else if (tap == "B") //Used tap_B_K vars and values
                {                    
                    sum_Kx_Ky = sum_Kx_Ky + (var.SYSTEM_GAIN_TEST.tap_B_K_y[i] * var.SYSTEM_GAIN_TEST.tap_B_K_x[i]);
                    sum_Kx = sum_Kx + var.SYSTEM_GAIN_TEST.tap_B_K_x[i];
                    sum_Ky = sum_Ky + var.SYSTEM_GAIN_TEST.tap_B_K_y[i];
                    sum_Kx_square = sum_Kx_square + Math.Pow(var.SYSTEM_GAIN_TEST.tap_B_K_x[i], 2);
                }

                if (tap == "C") //Used tap_C_K vars and values
                {
                    
                    sum_Kx_Ky = sum_Kx_Ky + (var.SYSTEM_GAIN_TEST.tap_C_K_y[i] * var.SYSTEM_GAIN_TEST.tap_C_K_x[i]);
                    sum_Kx = sum_Kx + var.SYSTEM_GAIN_TEST.tap_C_K_x[i];
                    sum_Ky = sum_Ky + var.SYSTEM_GAIN_TEST.tap_C_K_y[i];
                    sum_Kx_square = sum_Kx_square + Math.Pow(var.SYSTEM_GAIN_TEST.tap_C_K_x[i], 2);
                }
                else if (tap == "D") //Used tap_D_K vars and values
                {
                    
                    sum_Kx_Ky = sum_Kx_Ky + (var.SYSTEM_GAIN_TEST.tap_D_K_y[i] * var.SYSTEM_GAIN_TEST.tap_D_K_x[i]);
                    sum_Kx = sum_Kx + var.SYSTEM_GAIN_TEST.tap_D_K_x[i];
                    sum_Ky = sum_Ky + var.SYSTEM_GAIN_TEST.tap_D_K_y[i];
                    sum_Kx_square = sum_Kx_square + Math.Pow(var.SYSTEM_GAIN_TEST.tap_D_K_x[i], 2);
                }
            }

            // Despite its name, this holds only (ΣKx)², which is the part subtracted in both
            // denominators below.
            denominator = Math.Pow(sum_Kx, 2);
                       
            // Slope m = (NΣxy − ΣxΣy) / (NΣx² − (Σx)²). For example, the points (1,2), (2,4),
            // (3,6) give N = 3, Σx = 6, Σy = 12, Σxy = 28 and Σx² = 14, so m = (84 − 72) / (42 −
            // 36) = 2. If every x is equal, the denominator is zero.
            m = ((N * sum_Kx_Ky) - (sum_Kx * sum_Ky)) / ((N * sum_Kx_square) - denominator);//Compute slope
            
            // Intercept b = (ΣyΣx² − ΣxΣxy) / (NΣx² − (Σx)²). For the same three points this gives
            // (168 − 168) / 6 = 0.
            b = ((sum_Ky * sum_Kx_square) - (sum_Kx * sum_Kx_Ky)) / ((N * sum_Kx_square) - denominator); //Compute y-Intercept

            // Writes fitted values only inside min to max, using the same x values that were used
            // for the fit.
            for (int i = min; i <= max; i++) //Compute y values (Ky) based on line equation
            {
                if (tap == "A")
                {
                    var.SYSTEM_GAIN_TEST.tap_A_K_FIT_y[i] = (m * var.SYSTEM_GAIN_TEST.tap_A_K_x[i]) + b; //Line Equation 
                }
                else if (tap == "B")

                {
                    var.SYSTEM_GAIN_TEST.tap_B_K_FIT_y[i] = (m * var.SYSTEM_GAIN_TEST.tap_B_K_x[i]) + b;
                }

                if (tap == "C")
                {
                    var.SYSTEM_GAIN_TEST.tap_C_K_FIT_y[i] = (m * var.SYSTEM_GAIN_TEST.tap_C_K_x[i]) + b;
                }
                else if (tap == "D")
                {
                    var.SYSTEM_GAIN_TEST.tap_D_K_FIT_y[i] = (m * var.SYSTEM_GAIN_TEST.tap_D_K_x[i]) + b;
                }
            }

                // Returns the raw slope, and gain_manager stores its reciprocal as the tap's K.
                return (m);  //K = 1/m

        }



    }
}

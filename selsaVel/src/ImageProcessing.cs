/*
 * Reads and writes 16-bit pixels directly in the frame buffer exposed by FrmViewer.m_Buffers, and
 * runs the statistics and defect scans built on them. Each pixel takes two bytes, low byte first,
 * at byte offset 2 * x + y * pitch, so x picks the column and y the row. Sampling is shared
 * through Global.var.ROI: STEP sets the cell size and ROW_OFFSET and COLUMN_OFFSET pick the pixel
 * inside each cell. find_brightest, find_brightest2 and mark_dark_defect_color_cmos overwrite
 * those offsets, so averages and scans run later depend on calls made before them. Defect scans
 * append rows to Global.var.PDC.DEFECTS from a start index the caller passes in and hand back the
 * next free index through an out parameter, so one scan's result can feed the next. Copy_ROI fills
 * int[,] arrays that Difference_Image, Divide_Image, Compute_Mean, Compute_STD_DEV and
 * Compute_Variance_Squared then index relative to the window's upper-left corner.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using DALSA;

namespace selsaVel
{
    /// <summary>
    /// The class has no fields of its own. Every method reads the pitch, sizes and base address
    /// from FrmViewer.m_Buffers again on each call, so a buffer change between calls is picked up
    /// with no reset step.
    /// </summary>
    class ImageProcessing
    {

        /// <summary>
        /// Polls Global.var.got_frame until it becomes true or timeout milliseconds have passed.
        /// Nothing in this method sets or clears the flag. If it is already true on entry, the loop
        /// body never runs and the method returns at once, so a caller waiting for a new frame has
        /// to clear the flag before starting the grab.
        /// </summary>
        public static void wait_grab(int timeout)
        {
            long time;
            long elapsed;

            // Start time in whole milliseconds. Ticks count 100 ns units and TicksPerMillisecond
            // is 10000, so the integer division drops anything below a millisecond.
            time = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            elapsed = 0;

            // Both conditions are checked before each pass. With a timeout of 0 or less, elapsed
            // starts at 0, which is not below the timeout, so the body is skipped and the timeout
            // message below still appears.
            while ((elapsed < timeout) && (Global.var.got_frame == false))
            {
                // DoEvents processes pending window messages on this thread. Without it the form
                // would stop responding for the whole wait, and no handler running on this thread
                // could change got_frame while the loop spins.
                System.Windows.Forms.Application.DoEvents();
                // The same millisecond conversion as the start time, so the difference is whole
                // milliseconds since entry.
                elapsed = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) - time;
            }

            // The message depends only on elapsed time. If the frame arrives in the same pass that
            // elapsed reaches the timeout, the flag is set but the message still shows. The method
            // returns normally in both cases, so a caller can tell a timeout apart only by
            // checking got_frame itself.
            if (elapsed >= timeout)
                System.Windows.Forms.MessageBox.Show("wait_grab timed out - timeout = " + timeout + " elapsed time = " + elapsed);

        }

        /// <summary>
        /// Copies a SIZE_X by SIZE_Y window whose upper-left pixel is (UL_X, UL_Y) into buff_to,
        /// zero-based. The first array index is the column offset and the second the row offset, so
        /// buff_to must be at least [SIZE_X, SIZE_Y] or the write throws IndexOutOfRangeException.
        /// The window has to lie inside the frame, because the reads are not checked against Width
        /// or Height.
        /// </summary>
        public static void Copy_ROI(int[,] buff_to, int UL_X, int UL_Y, int SIZE_X, int SIZE_Y)
        {
            int x;
            int y;
            int pitch;
            byte test;
            int pixel;



            IntPtr Ptr;

            // Pitch is the byte length of one buffer row. Row y starts y * pitch bytes after the
            // base address, and column x starts 2 * x bytes into that row.
            pitch = FrmViewer.m_Buffers.Pitch;

            // The base address obtained here is the one every read below uses. Each buffer method
            // in this class opens with the same get-then-release pair before touching pixels.
            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            // x runs over columns in the outer loop and y over rows in the inner loop, so memory
            // is read down each column instead of along each row.
            for (x = UL_X; x < UL_X + SIZE_X; x++)
            {

                for (y = UL_Y; y < UL_Y + SIZE_Y; y++)
                {
                    // The low byte comes first. For x = 10, y = 3 and pitch 8192, it sits at
                    // offset 20 + 24576 = 24596 and the high byte at 24597. Bytes 0x34 and 0x0A
                    // combine to 0x0A34 = 2612.
                    test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * x + y * pitch);
                    pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * x + y * pitch + 1) << 8) + test;
                    // Subtracting the corner makes the array zero-based wherever the window lies:
                    // pixel (UL_X + 2, UL_Y + 5) lands in buff_to[2, 5].
                    buff_to[x - UL_X, y - UL_Y] = pixel;
                }


            }

        }

        /// <summary>
        /// Counts the pixel values in a SIZE_X by SIZE_Y window centred in the frame, adding one to
        /// buff_to[value] for each pixel. Counts are added to what buff_to already holds, so a
        /// fresh histogram needs a cleared array. buff_to needs an entry for every value that can
        /// occur, or the increment throws IndexOutOfRangeException.
        /// </summary>
        public static void Histogram_ROI(int[] buff_to, int SIZE_X, int SIZE_Y)
        {
            int x;
            int y;
            int width;
            int height;
            int pitch;
            byte test;
            int pixel;


            IntPtr Ptr;

            // Width and height are read here only to centre the window; the window size comes from
            // the arguments.
            width = FrmViewer.m_Buffers.Width;
            height = FrmViewer.m_Buffers.Height;
            pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);


            // Both halves use integer division. Width 4000 and SIZE_X 100 give 2000 - 50 = 1950,
            // so columns 1950 through 2049 are counted. The row start is worked out the same way
            // from height and SIZE_Y.
            int x_sta = (width / 2) - (SIZE_X / 2);
            int y_sta = (height / 2) - (SIZE_Y / 2);

            for (x = x_sta; x < x_sta + SIZE_X; x++)
            {

                for (y = y_sta; y < y_sta + SIZE_Y; y++)
                {
                    // The same two-byte little-endian assembly as Copy_ROI, applied to each pixel
                    // of the centred window.
                    test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * x + y * pitch);
                    pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * x + y * pitch + 1) << 8) + test;
                    // The raw 16-bit value is the bin index, so the histogram has one bin per
                    // possible level and no scaling.
                    buff_to[pixel]++;
                }


            }

        }

        /// <summary>
        /// Writes buff_one minus buff_two into buff_result at the sampled positions only. All three
        /// arrays are indexed relative to (UL_X, UL_Y). Entries of buff_result between samples keep
        /// whatever they held before, and results can be negative because the values are plain
        /// ints.
        /// </summary>
        public static void Difference_Image(int[,] buff_one, int[,] buff_two, int[,] buff_result, int UL_X, int UL_Y, int SIZE_X, int SIZE_Y)
        {
            int x;
            int y;


            // Sampling starts ROW_OFFSET columns and COLUMN_OFFSET rows into the window and then
            // moves by STEP. With UL_X 100, SIZE_X 8, ROW_OFFSET 1 and STEP 2, x takes 101, 103,
            // 105 and 107, which are array columns 1, 3, 5 and 7. STEP must be positive or the
            // loop never ends.
            for (x = UL_X + Global.var.ROI.ROW_OFFSET; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
            {

                for (y = UL_Y + Global.var.ROI.COLUMN_OFFSET; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                {
                    // A plain int subtraction: 1200 - 1250 stores -50, with no clamp at zero.
                    buff_result[x - UL_X, y - UL_Y] = buff_one[x - UL_X, y - UL_Y] - buff_two[x - UL_X, y - UL_Y];
                }


            }
        }

        /// <summary>
        /// Divides buff in place at the same sampled positions as Difference_Image, with the same
        /// corner-relative indexing and global offsets and step. Entries between samples are left
        /// untouched.
        /// </summary>
        public static void Divide_Image(int[,] buff, double divisor, int UL_X, int UL_Y, int SIZE_X, int SIZE_Y)
        {
            int x;
            int y;
            int val;

            for (x = UL_X + Global.var.ROI.ROW_OFFSET; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
            {

                for (y = UL_Y + Global.var.ROI.COLUMN_OFFSET; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                {
                    // The quotient is a double and the cast truncates toward zero: 7 / 2.0 = 3.5
                    // is stored as 3, and -7 / 2.0 = -3.5 as -3.
                    val = (int)(buff[x - UL_X, y - UL_Y] / divisor);
                    buff[x - UL_X, y - UL_Y] = val;
                }
            }
        }

        /// <summary>
        /// Averages buff over a sampled grid relative to (UL_X, UL_Y). The start offsets come from
        /// the row_offset and column_offset arguments, but the step still comes from
        /// Global.var.ROI.STEP. If no position is visited, for example when row_offset is not below
        /// SIZE_X, the result is 0 / 0, which is NaN for doubles.
        /// </summary>
        public static double Compute_Mean(int[,] buff, int UL_X, int UL_Y, int SIZE_X, int SIZE_Y, int row_offset, int column_offset)
        {
            int x;
            int y;
            double mean = 0;
            double points = 0;

            for (x = UL_X + row_offset; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
            {

                for (y = UL_Y + column_offset; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                {
                    // The sum is a double, so it stays exact for any realistic window: 65535 added
                    // ten million times is about 6.6e11, far below the 2^53 limit of exact double
                    // integers.
                    mean = mean + (double)buff[x - UL_X, y - UL_Y];

                    points++;
                }
            }

            // The mean of the visited samples only. With STEP 2 and both offsets 0, a 4 by 4
            // window averages the 4 samples at array positions (0,0), (0,2), (2,0) and (2,2).
            return mean / points;

        }

        /// <summary>
        /// Tests one value against a band around Mean and writes a defect row at index defect_count
        /// when the value falls outside. Both bounds are inclusive: with Mean 1000 and Threshold
        /// 50, 1050 and 950 are flagged but 1049 and 951 are not. Returns 1 when a row was written
        /// and 0 otherwise, so callers add the result to their index to move past the row just
        /// filled.
        /// </summary>
        public static int check_pixel(int x, int y, System.Drawing.Color test_color, double Mean, double pixel, double Threshold, int defect_count)
        {
            int dc = 0;

            if (pixel >= (Mean + Threshold))
            {
                // Each row holds five strings: column, row, label, mean and pixel value, the last
                // two to two decimals. The format "#0" prints whole numbers with no grouping, so x
                // = 1234 is written as "1234".
                Global.var.PDC.DEFECTS[defect_count, 0] = x.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 1] = y.ToString("#0");
                // The label is a fixed prefix plus Color.Name. For a known color such as
                // Color.Green the name is "Green", giving "BF Bright Green".
                Global.var.PDC.DEFECTS[defect_count, 2] = "BF Bright " + test_color.Name;
                Global.var.PDC.DEFECTS[defect_count, 3] = Mean.ToString("#0.00");
                Global.var.PDC.DEFECTS[defect_count, 4] = pixel.ToString("#0.00");
                dc++;
            }
            else if (pixel <= (Mean - Threshold))
            {
                Global.var.PDC.DEFECTS[defect_count, 0] = x.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 1] = y.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 2] = "BF Dark " + test_color.Name;
                Global.var.PDC.DEFECTS[defect_count, 3] = Mean.ToString("#0.00");
                Global.var.PDC.DEFECTS[defect_count, 4] = pixel.ToString("#0.00");
                dc++;
            }

            return dc;
        }

        /// <summary>
        /// Walks the window in 4 by 4 tiles and checks, in each tile, the positions chosen by
        /// Test_color, passing each value to check_pixel. Offsets within the tile, as (column,
        /// row): Green uses the anti-diagonal (0,3), (1,2), (2,1), (3,0); Gray eight checkerboard
        /// cells; Blue (0,1) and (1,0); Red (2,3) and (3,2). Any other color checks nothing. Rows
        /// are written from index defect_count2, and defect_count receives the index after the last
        /// row.
        /// </summary>
        public static void mark_bright_defect_truesense(int width, int height, int UL_X, int UL_Y, int SIZE_X, int SIZE_Y, double Mean, double Threshold, out int defect_count, int defect_count2, System.Drawing.Color Test_color)
        {
            int x;
            int y;
            int defect_index;
            int pitch;
            double pixel = 0;
            // When one of these flags is true, that color's positions are overwritten with bytes
            // 255, 255 (value 65535) instead of being checked. With the values assigned here,
            // every branch below takes the check path.
            bool IGNORE_GREEN = false;
            bool IGNORE_GRAY = false;
            bool IGNORE_BLUE = false;
            bool IGNORE_RED = false;

            byte test;
            // defect_index is the running write position. After each check defect_count2 is set
            // back to it, so the two always name the same next free row.
            defect_index = defect_count2;

            IntPtr Ptr;

            pitch = FrmViewer.m_Buffers.Pitch;

            // The pixel positions are computed from this base address and pitch. Widths and
            // heights come from the width and height arguments, not from the buffer.
            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);


            pixel = 0;



            // Color's == compares the stored value and known-color state, so Color.Green matches
            // but Color.FromArgb with the same components does not and falls through every branch.
            if (Test_color == System.Drawing.Color.Green)
            {

                // Both loop bounds are inclusive. A window starting at 0 with SIZE_X 8 visits
                // tiles at x = 0, 4 and 8, one tile more than 8 / 4, and the tile at 8 reaches
                // past the window.
                for (x = UL_X; x <= UL_X + SIZE_X; x += 4)
                {
                    for (y = UL_Y; y <= UL_Y + SIZE_Y; y += 4)
                    {
                        // A tile is skipped whole when its origin lies past width - 3 or height -
                        // 3. With width 20 the tile at x = 16 is checked (16 <= 17) and the one at
                        // x = 20 is not.
                        if ((x <= (width - 3)) && (y <= (height - 3)))
                        {
                            // The first green position is column x, row y + 3, and the coordinates
                            // passed to check_pixel below are the same ones read here.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 3) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 3) * pitch + 1) << 8) + test;


                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 3) * pitch + 1, 255);

                            }
                            else
                            {
                                // Passing defect_index as the slot and adding the 0-or-1 result
                                // moves the slot only when a row was written, so defects fill
                                // consecutive rows with no gaps.
                                defect_index += check_pixel(x, y + 3, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            // Re-syncing after every position keeps defect_count2 valid for the
                            // branches that pass it instead of defect_index.
                            defect_count2 = defect_index;

                            // Second anti-diagonal cell (x + 1, y + 2). Each step moves one column
                            // right and one row up from the previous read.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 2) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 2) * pitch + 1) << 8) + test;
                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 2) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 1, y + 2, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 1) * pitch + 1) << 8) + test;
                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 1) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 2, y + 1, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                            
                            // Last anti-diagonal cell (x + 3, y). The four green reads cover one
                            // cell in each column and each row of the tile.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y) * pitch + 1) << 8) + test;
                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 3, y, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                        }

                    }
                }
            }
            else if (Test_color == System.Drawing.Color.Gray)
            {
                // The same inclusive tile walk and origin guard as the green branch; only the
                // positions read inside each tile differ.
                for (x = UL_X; x <= UL_X + SIZE_X; x += 4)
                {
                    for (y = UL_Y; y <= UL_Y + SIZE_Y; y += 4)
                    {
                        if ((x <= (width - 3)) && (y <= (height - 3)))
                        {
                            // Gray reads the eight tile cells where column offset plus row offset
                            // is even: (0,0), (0,2), (1,1), (1,3), (2,0), (2,2), (3,1) and (3,3),
                            // in that order.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + y * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + y * pitch + 1) << 8) + test;


                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch + 1, 255);

                            }
                            else
                            {
                                // Gray rows get the label "BF Bright Gray" or "BF Dark Gray",
                                // because check_pixel appends Test_color.Name.
                                defect_index += check_pixel(x, y, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 2) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 2) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 2) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x, y + 2, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 1, y + 1, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                            
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (   y + 3) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 3) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 3) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 1, y + 3, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 2, y, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 2) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 2) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 2) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 2, y + 2, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 1) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 1) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 3, y + 1, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 3) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 3) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 3) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 3, y + 3, Test_color, Mean, pixel, Threshold, defect_index);

                            }
                            defect_count2 = defect_index;

                        }
                    }
                }
            }
            else if (Test_color == System.Drawing.Color.Blue)
            {
                // Blue keeps the same tile walk but reads only two cells per tile, so it checks a
                // quarter as many pixels as Gray over the same window.
                for (x = UL_X; x <= UL_X + SIZE_X; x += 4)
                {
                    for (y = UL_Y; y <= UL_Y + SIZE_Y; y += 4)
                    {
                        if ((x <= (width - 3)) && (y <= (height - 3)))
                        {
                            // Blue's first cell is (x, y + 1), one row down in the tile's first
                            // column.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch + 1) << 8) + test;


                            if (IGNORE_BLUE == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 1) * pitch + 1, 255);

                            }
                            else
                            {
                                // Blue and Red pass defect_count2 as the slot instead of
                                // defect_index. Because defect_count2 is reset to defect_index
                                // after every check, both name the same next free row.
                                defect_index += check_pixel(x, y + 1, Test_color, Mean, pixel, Threshold, defect_count2);

                            }
                            defect_count2 = defect_index;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch + 1) << 8) + test;
                            if (IGNORE_BLUE == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 1, y, Test_color, Mean, pixel, Threshold, defect_count2);

                            }
                            defect_count2 = defect_index;

                        }
                    }
                }
            }
            else if (Test_color == System.Drawing.Color.Red)
            {
                for (x = UL_X; x <= UL_X + SIZE_X; x += 4)
                {
                    for (y = UL_Y; y <= UL_Y + SIZE_Y; y += 4)
                    {
                        if ((x <= (width - 3)) && (y <= (height - 3)))
                        {
                            // Red's cells (x + 2, y + 3) and (x + 3, y + 2) sit in the tile's
                            // lower-right corner, on the same anti-diagonal direction as green's
                            // cells.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 3) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 3) * pitch + 1) << 8) + test;


                            if (IGNORE_RED == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 3) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 2, y + 3, Test_color, Mean, pixel, Threshold, defect_count2);

                            }
                            defect_count2 = defect_index;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 2) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 2) * pitch + 1) << 8) + test;
                            if (IGNORE_RED == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 2) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel(x + 3, y + 2, Test_color, Mean, pixel, Threshold, defect_count2);

                            }
                            defect_count2 = defect_index;

                        }
                    }
                }
            }

            // Handing back the running index lets the caller pass it as defect_count2 to the next
            // scan, so several colors can append to one DEFECTS table in turn.
            defect_count = defect_index;

        }

        /// <summary>
        /// The same inclusive band test, row layout and "BF Bright" / "BF Dark" labels as
        /// check_pixel, returning 1 when a row was written. It is private and used by
        /// mark_bright_defect_color.
        /// </summary>
        static int check_pixel_color_ccd(int x, int y, System.Drawing.Color Test_Color, double mean, double pixel, double Threshold, int defect_count)
        {
            int dc = 0;

            if (pixel >= (mean + Threshold))
            {
                Global.var.PDC.DEFECTS[defect_count, 0] = x.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 1] = y.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 2] = "BF Bright " + Test_Color.Name;
                Global.var.PDC.DEFECTS[defect_count, 3] = mean.ToString("#0.00");
                Global.var.PDC.DEFECTS[defect_count, 4] = pixel.ToString("#0.00");
                dc++;
            }
            else if (pixel <= (mean - Threshold))
            {
                Global.var.PDC.DEFECTS[defect_count, 0] = x.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 1] = y.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 2] = "BF Dark " + Test_Color.Name;
                Global.var.PDC.DEFECTS[defect_count, 3] = mean.ToString("#0.00");
                Global.var.PDC.DEFECTS[defect_count, 4] = pixel.ToString("#0.00");
                dc++;
            }

            return dc;
        }

        /// <summary>
        /// Walks the window in cells of Global.var.ROI.STEP and checks chosen pixels of each cell
        /// with check_pixel_color_ccd. For green with STEP 2 it checks both pixels of one diagonal
        /// of every 2 by 2 cell, the diagonal set by row_offset and col_offset. Any other color or
        /// step checks one pixel per cell at (x + row_offset, y + col_offset). Rows go in from
        /// index defect_count2, and defect_count returns the next free index.
        /// </summary>
        public static void mark_bright_defect_color(int UL_X, int UL_Y, int SIZE_X, int SIZE_Y, double Mean, double Threshold, out int defect_count, int defect_count2, System.Drawing.Color Test_Color, int row_offset, int col_offset)
        {
            int x;
            int y;

            double pixel;

            byte test;

            IntPtr Ptr;


            int pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            pixel = 0;

            // Offsets (0,0) and (1,1) both read the main diagonal (x, y) and (x + 1, y + 1), while
            // (1,0) and (0,1) both read the other diagonal (x + 1, y) and (x, y + 1). Only the
            // read order changes, which affects the row order in DEFECTS but not which pixels are
            // flagged. Offsets other than 0 and 1 match no branch and check nothing.
            if ((Test_Color == System.Drawing.Color.Green) && (Global.var.ROI.STEP == 2))
            {
                for (x = UL_X; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
                {
                    for (y = UL_Y; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                    {
                        if ((row_offset == 0) && (col_offset == 0))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test;
                            // Here defect_count2 is both the write slot and the running count,
                            // moved forward by the 0-or-1 return.
                            defect_count2 += check_pixel_color_ccd(x, y, Test_Color, Mean, pixel, Threshold, defect_count2);

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd(x + 1, y + 1, Test_Color, Mean, pixel, Threshold, defect_count2);
                        }
                        else if ((row_offset == 1) && (col_offset == 0))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd(x + 1, y, Test_Color, Mean, pixel, Threshold, defect_count2);

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd(x, y + 1, Test_Color, Mean, pixel, Threshold, defect_count2);
                        }
                        else if ((row_offset == 0) && (col_offset == 1))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd(x, y + 1, Test_Color, Mean, pixel, Threshold, defect_count2);

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd(x + 1, y, Test_Color, Mean, pixel, Threshold, defect_count2);
                        }
                        else if ((row_offset == 1) && (col_offset == 1))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd(x + 1, y + 1, Test_Color, Mean, pixel, Threshold, defect_count2);

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd(x, y, Test_Color, Mean, pixel, Threshold, defect_count2);
                        }

                    }
                }
            }
            else
            {
                // The general case, also taken by green when STEP is not 2. Each cell contributes
                // one pixel.
                for (x = UL_X; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
                {


                    for (y = UL_Y; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                    {


                        // row_offset moves along x (columns) and col_offset along y (rows). With
                        // the window at (0,0), STEP 2, row_offset 1 and col_offset 0, the first
                        // pixels read are (1,0), (1,2), (1,4), going down one column before moving
                        // right.
                        test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + row_offset) + (y + col_offset) * pitch);
                        pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + row_offset) + (y + col_offset) * pitch + 1) << 8) + test;

                        defect_count2 += check_pixel_color_ccd(x + row_offset, y + col_offset, Test_Color, Mean, pixel, Threshold, defect_count2);
                    }



                }
            }

            // The final index includes any rows that were already present before this call started
            // at defect_count2.
            defect_count = defect_count2;

        }

        /// <summary>
        /// Checks sampled pixels against Mean and Threshold and writes rows straight into DEFECTS,
        /// with the check chosen by test, matched exactly and case-sensitively. "gray" flags values
        /// outside the band either way, "dark" only values above it, "bright" only values below it,
        /// and any other string flags nothing. Bounds are strict, so a value exactly at Mean +
        /// Threshold is not flagged, unlike in check_pixel. Sampling uses Global.var.ROI offsets,
        /// not parameters, and each row added is checked against PDC.MAX_PIXELS.
        /// </summary>
        public static void mark_dark_defect_color_cmos(int UL_X, int UL_Y, int SIZE_X, int SIZE_Y, double Mean, double Threshold, out int defect_count, int defect_count2, System.Drawing.Color Test_Color, string test)
        {

            int x;
            int y;
            double pixel = 0;
            byte pixel2;
            IntPtr Ptr;
            int pitch2;

            pitch2 = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            pixel = 0;
            // The green branch reads two pixels per STEP-by-STEP cell from the global offsets;
            // every other color, and green at any other step, goes to the branches below.
            if ((Test_Color == System.Drawing.Color.Green) && (Global.var.ROI.STEP == 2))
            {
                for (x = UL_X; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
                {
                    for (y = UL_Y; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                    {
                        // The first pixel of the cell is at (x + ROW_OFFSET, y + COLUMN_OFFSET),
                        // so ROW_OFFSET shifts the column and COLUMN_OFFSET the row.
                        pixel2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + Global.var.ROI.ROW_OFFSET) + (y + Global.var.ROI.COLUMN_OFFSET) * pitch2);
                        pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + Global.var.ROI.ROW_OFFSET) + (y + Global.var.ROI.COLUMN_OFFSET) * pitch2 + 1) << 8) + pixel2;

                        if (test == "gray")
                        {
                            // Strict on both sides. With Mean 1000 and Threshold 50, 1051 and 949
                            // are flagged but 1050 and 950 are not.
                            if ((pixel > (Mean + Threshold)) || (pixel < (Mean - Threshold)))
                            {
                                // The reported coordinates include the offsets, so they are
                                // absolute frame positions of the pixel just read.
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.ROW_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.COLUMN_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Gray - outside tol" + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                // The check runs after the count is increased, so it fires first
                                // when the count equals MAX_PIXELS and again for every later row.
                                // The count includes rows written before this call.
                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    // The label names the branch and read that overflowed. It
                                    // appears in the dialog caption and in the dump file name.
                                    dump_overload_data("gray_color_green", defect_count2);
                                }

                            }

                        }
                        else if (test == "dark")
                        {
                            // In "dark" mode only the upper side is tested; values below Mean -
                            // Threshold pass silently.
                            if (pixel > (Mean + Threshold))
                            {
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.ROW_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.COLUMN_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Dark - Bright Pixel " + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    dump_overload_data("dark_color_green", defect_count2);
                                }

                            }
                        }
                        else if (test == "bright")
                        {
                            // In "bright" mode only the lower side is tested; values above Mean +
                            // Threshold pass silently.
                            if (pixel < (Mean - Threshold))
                            {
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.ROW_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.COLUMN_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Bright - Dim Pixel " + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    dump_overload_data("bright_color_green", defect_count2);
                                }

                            }
                        }


                        // The second read swaps the two offsets. With ROW_OFFSET 1 and
                        // COLUMN_OFFSET 0, the cell's pixels (x + 1, y) and then (x, y + 1) are
                        // read, which are both pixels of one diagonal. When the two offsets are
                        // equal, both reads hit the same pixel, and an out-of-band value there
                        // yields two rows.
                        pixel2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + Global.var.ROI.COLUMN_OFFSET) + (y + Global.var.ROI.ROW_OFFSET) * pitch2);
                        pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + Global.var.ROI.COLUMN_OFFSET) + (y + Global.var.ROI.ROW_OFFSET) * pitch2 + 1) << 8) + pixel2;

                        if (test == "gray")
                        {
                            if ((pixel > (Mean + Threshold)) || (pixel < (Mean - Threshold)))
                            {
                                // For gray, the row's coordinates use the same swapped offsets as
                                // the read above.
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.COLUMN_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.ROW_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Gray - outside tol" + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    // A second set of labels, ending in 2, separates overflow
                                    // during the swapped read from overflow during the first read
                                    // of the same cell.
                                    dump_overload_data("gray_color_green2", defect_count2);

                                }

                            }

                        }
                        else if (test == "dark")
                        {
                            if (pixel > (Mean + Threshold))
                            {
                                // The "dark" and "bright" rows here also report the swapped
                                // coordinates, which match the pixel just read.
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.COLUMN_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.ROW_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Dark - Bright Pixel " + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    dump_overload_data("dark_color_green2", defect_count2);

                                }

                            }
                        }
                        else if (test == "bright")
                        {
                            if (pixel < (Mean - Threshold))
                            {
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.COLUMN_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.ROW_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Bright - Dim Pixel " + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    dump_overload_data("bright_color_green2", defect_count2);

                                }

                            }
                        }

                    }

                }
            }
            else if (Global.var.ROI.STEP == 2)
            {
                // For blue and red, the stored per-color offsets, such as those written by
                // find_brightest, replace the working offsets before sampling. The assignment
                // persists after return, so Average_ROI, Compute_STD_DEV and the other users of
                // ROW_OFFSET and COLUMN_OFFSET then sample that color's position. Other colors
                // keep the working offsets already in place.
                if (Test_Color == System.Drawing.Color.Blue)
                {
                    Global.var.ROI.ROW_OFFSET = Global.var.ROI.BLUE_ROW_OFFSET;
                    Global.var.ROI.COLUMN_OFFSET = Global.var.ROI.BLUE_COLUMN_OFFSET;
                }
                else if (Test_Color == System.Drawing.Color.Red)
                {
                    Global.var.ROI.ROW_OFFSET = Global.var.ROI.RED_ROW_OFFSET;
                    Global.var.ROI.COLUMN_OFFSET = Global.var.ROI.RED_COLUMN_OFFSET;
                }

                for (x = UL_X; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
                {

                    for (y = UL_Y; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                    {
                        // One pixel per 2 by 2 cell at the offsets just chosen. With
                        // BLUE_ROW_OFFSET 1 and BLUE_COLUMN_OFFSET 0, cells at (0,0), (0,2),
                        // (2,0)... read (1,0), (1,2), (3,0)...
                        pixel2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + Global.var.ROI.ROW_OFFSET) + (y + Global.var.ROI.COLUMN_OFFSET) * pitch2);
                        pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + Global.var.ROI.ROW_OFFSET) + (y + Global.var.ROI.COLUMN_OFFSET) * pitch2 + 1) << 8) + pixel2;

                        if (test == "gray")
                        {
                            if ((pixel > (Mean + Threshold)) || (pixel < (Mean - Threshold)))
                            {
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.ROW_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.COLUMN_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Gray - outside tol" + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    // This label separates overflow in the single-pixel STEP 2
                                    // branch from the green branch and the general branch.
                                    dump_overload_data("gray_color_not_green", defect_count2);

                                }

                            }

                        }
                        else if (test == "dark")
                        {
                            if (pixel > (Mean + Threshold))
                            {
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.ROW_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.COLUMN_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Dark - Bright Pixel " + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    dump_overload_data("dark_color_not_green", defect_count2);

                                }

                            }
                        }
                        else if (test == "bright")
                        {
                            if (pixel < (Mean - Threshold))
                            {
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.ROW_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.COLUMN_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Bright - Dim Pixel " + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    dump_overload_data("bright_color_not_green", defect_count2);

                                }

                            }
                        }

                    }

                }
            }
            else
            {
                // Any STEP other than 2, for any color, samples one pixel per cell at the working
                // offsets as they stand. No per-color offsets are loaded here.
                for (x = UL_X; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
                {

                    for (y = UL_Y; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                    {
                        // With STEP 1 and both offsets 0, this reads every pixel of the window, so
                        // the scan covers all colors alike.
                        pixel2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + Global.var.ROI.ROW_OFFSET) + (y + Global.var.ROI.COLUMN_OFFSET) * pitch2);
                        pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + Global.var.ROI.ROW_OFFSET) + (y + Global.var.ROI.COLUMN_OFFSET) * pitch2 + 1) << 8) + pixel2;

                        if (test == "gray")
                        {
                            if ((pixel > (Mean + Threshold)) || (pixel < (Mean - Threshold)))
                            {
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.ROW_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.COLUMN_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Gray - outside tol" + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    // The general branch passes the bare test name as its overflow
                                    // label.
                                    dump_overload_data("gray", defect_count2);
                                }

                            }

                        }
                        else if (test == "dark")
                        {
                            if (pixel > (Mean + Threshold))
                            {
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.ROW_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.COLUMN_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Dark - Bright Pixel " + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    dump_overload_data("dark", defect_count2);
                                }

                            }
                        }
                        else if (test == "bright")
                        {
                            if (pixel < (Mean - Threshold))
                            {
                                Global.var.PDC.DEFECTS[defect_count2, 0] = (x + Global.var.ROI.ROW_OFFSET).ToString("#0");

                                Global.var.PDC.DEFECTS[defect_count2, 1] = (y + Global.var.ROI.COLUMN_OFFSET).ToString("#0");
                                Global.var.PDC.DEFECTS[defect_count2, 2] = "Bright - Dim Pixel " + Test_Color.Name;
                                Global.var.PDC.DEFECTS[defect_count2, 3] = Mean.ToString("#0.00");
                                Global.var.PDC.DEFECTS[defect_count2, 4] = pixel.ToString("#0.00");
                                defect_count2++;


                                if (defect_count2 >= Global.var.PDC.MAX_PIXELS)
                                {
                                    dump_overload_data("bright", defect_count2);
                                }

                            }
                        }

                    }

                }
            }


            // The returned index counts every row in DEFECTS, including those added before this
            // call.
            defect_count = defect_count2;

        }

        /// <summary>
        /// Offers to save every defect row gathered so far to a CSV file, then calls
        /// Application.Exit. The dialog shows a question icon and only an OK button, and the file
        /// is written when Show returns OK. Rows 0 to defect_count2 - 1 are written, so rows from
        /// scans that ran before the one that overflowed are included.
        /// </summary>
        public static void dump_overload_data(string from_where, int defect_count2)
        {
            if (System.Windows.Forms.MessageBox.Show("Dump Defects to file?", "512 Defects Exceeded In " + from_where, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                // The path is
                // REPORT_PATH\SERIAL_NUMBER_Report\##_<from_where>_DEFECT_OVERLOAD.csv. The
                // _Report folder must already exist, or the StreamWriter constructor throws
                // DirectoryNotFoundException, and a file with the same name is overwritten.
                using (StreamWriter writer = new StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##_" + from_where + "_DEFECT_OVERLOAD.csv"))
                {
                    // The first line gives the row count and the second the column headings, so a
                    // reader finds the row count before the data.
                    writer.WriteLine("# Defects ," + defect_count2);
                    writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");

                    for (int i = 0; i < defect_count2; i++)
                    {
                        // Cells are written in DEFECTS column order 0, 1, 3, 4, 2, which matches
                        // the heading: X, Y, mean, pixel value, then the label last.
                        writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);

                    }

                    writer.Close();
                }
            }

            // Application.Exit asks every message loop to end and then returns to this caller. The
            // calling scan keeps running after this returns until control gets back to a message
            // loop.
            System.Windows.Forms.Application.Exit();

        }

        /// <summary>
        /// Flags only values at or above Mean + Threshold, labelled "DF Bright" plus the color
        /// name, and writes the row at defect_count. Values below the band are never recorded.
        /// Returns 1 or 0 like check_pixel.
        /// </summary>
        public static int check_pixel_dark(int x, int y, System.Drawing.Color test_color, double Mean, double pixel, double Threshold, int defect_count)
        {
            int dc = 0;
            if (pixel >= (Mean + Threshold))
            {
                Global.var.PDC.DEFECTS[defect_count, 0] = x.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 1] = y.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 2] = "DF Bright " + test_color.Name;
                Global.var.PDC.DEFECTS[defect_count, 3] = Mean.ToString("#0.00");
                Global.var.PDC.DEFECTS[defect_count, 4] = pixel.ToString("#0.00");
                dc++;
            }

            return dc;
        }
        /// <summary>
        /// Uses the same 4 by 4 tile walk and per-color cells as mark_bright_defect_truesense, but
        /// passes each value to check_pixel_dark, so only values at or above Mean + Threshold are
        /// recorded. The tile origin is limited by the fixed bounds 3293 and 2469 instead of a
        /// width and height, which this method does not take. Rows go in from defect_count2, and
        /// defect_count returns the next free index.
        /// </summary>
        public static void mark_dark_defect_truesense(int UL_X, int UL_Y, int SIZE_X, int SIZE_Y, double Mean, double Threshold, out int defect_count, int defect_count2, System.Drawing.Color Test_color)
        {

            int x;
            int y;
            int defect_index;
            int pitch;
            double pixel = 0;
            bool IGNORE_GREEN = false;
            bool IGNORE_GRAY = false;
            bool IGNORE_BLUE = false;
            bool IGNORE_RED = false;

            byte test;
            // Only defect_index carries the running position here; defect_count2 keeps its
            // starting value for the whole call.
            defect_index = defect_count2;

            IntPtr Ptr;


            pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);


            pixel = 0;




            if (Test_color == System.Drawing.Color.Green)
            {

                // Inclusive bounds as in the bright scan: with UL_X 0 and SIZE_X 8, tiles start at
                // x = 0, 4 and 8.
                for (x = UL_X; x <= UL_X + SIZE_X; x += 4)
                {
                    for (y = UL_Y; y <= UL_Y + SIZE_Y; y += 4)
                    {
                        // These fixed limits on the tile origin apply whatever the buffer's actual
                        // size; the same numbers, less one, bound Average_ROI_Truesense.
                        if ((x <= 3293) && (y <= 2469))
                        {
                            // Green's anti-diagonal starts at (x, y + 3), the bottom-left cell of
                            // the tile, as in the bright scan.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 3) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 3) * pitch + 1) << 8) + test;


                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 3) * pitch + 1, 255);

                            }
                            else
                            {
                                // Only the high side is tested, so a cell far below the mean adds
                                // no row and leaves defect_index unchanged.
                                defect_index += check_pixel_dark(x, y + 3, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 2) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 2) * pitch + 1) << 8) + test;
                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 2) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 1, y + 2, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 1) * pitch + 1) << 8) + test;
                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 1) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 2, y + 1, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y) * pitch + 1) << 8) + test;
                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 3, y, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                        }

                    }
                }
            }
            else if (Test_color == System.Drawing.Color.Gray)
            {
                for (x = UL_X; x <= UL_X + SIZE_X; x += 4)
                {
                    for (y = UL_Y; y <= UL_Y + SIZE_Y; y += 4)
                    {
                        if ((x <= 3293) && (y <= 2469))
                        {
                            // Gray reads the eight checkerboard cells in the same order as the
                            // bright scan: (0,0), (0,2), (1,1), (1,3), (2,0), (2,2), (3,1), (3,3).
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + y * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + y * pitch + 1) << 8) + test;


                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x, y, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 2) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 2) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 2) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x, y + 2, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 1, y + 1, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 3) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 3) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 3) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 1, y + 3, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 2, y, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 2) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 2) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 2) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 2, y + 2, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 1) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 1) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 3, y + 1, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 3) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 3) * pitch + 1) << 8) + test;
                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 3) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 3, y + 3, Test_color, Mean, pixel, Threshold, defect_index);

                            }

                        }
                    }
                }
            }
            else if (Test_color == System.Drawing.Color.Blue)
            {
                // Blue and Red stop 3 short of the window end. With UL_Y 0 and SIZE_Y 10, y takes
                // 0 and 4 (8 exceeds 7), whereas the green loop would also visit 8.
                for (x = UL_X; x <= UL_X + SIZE_X - 3; x += 4)
                {
                    for (y = UL_Y; y <= UL_Y + SIZE_Y - 3; y += 4)
                    {
                        if ((x <= 3293) && (y <= 2469))
                        {
                            // Blue cells are (x, y + 1) and (x + 1, y), the same positions as the
                            // bright scan.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch + 1) << 8) + test;


                            if (IGNORE_BLUE == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 1) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x, y + 1, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch + 1) << 8) + test;
                            if (IGNORE_BLUE == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 1, y, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                        }
                    }
                }
            }
            else if (Test_color == System.Drawing.Color.Red)
            {
                for (x = UL_X; x <= UL_X + SIZE_X - 3; x += 4)
                {
                    for (y = UL_Y; y <= UL_Y + SIZE_Y - 3; y += 4)
                    {
                        if ((x <= 3293) && (y <= 2469))
                        {
                            // Red cells are (x + 2, y + 3) and (x + 3, y + 2), the same positions
                            // as the bright scan.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 3) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 3) * pitch + 1) << 8) + test;


                            if (IGNORE_RED == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 3) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 2, y + 3, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 2) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 2) * pitch + 1) << 8) + test;
                            if (IGNORE_RED == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 2) * pitch + 1, 255);

                            }
                            else
                            {
                                defect_index += check_pixel_dark(x + 3, y + 2, Test_color, Mean, pixel, Threshold, defect_index);

                            }


                        }
                    }
                }
            }

            // Returns the next free index so the next scan can continue the same DEFECTS table.
            defect_count = defect_index;

        }

        /// <summary>
        /// Inclusive band test on both sides, like check_pixel_color_ccd. It writes one row at
        /// defect_count and returns 1 when the value falls outside, otherwise 0. It is private and
        /// used by mark_dark_defect_color.
        /// </summary>
        static int check_pixel_color_ccd_dark(int x, int y, System.Drawing.Color Test_Color, double mean, double pixel, double Threshold, int defect_count)
        {

            int dc = 0;
            if (pixel >= (mean + Threshold))
            {

                Global.var.PDC.DEFECTS[defect_count, 0] = x.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 1] = y.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 2] = "DF Bright " + Test_Color.Name;
                Global.var.PDC.DEFECTS[defect_count, 3] = mean.ToString("#0.00");
                Global.var.PDC.DEFECTS[defect_count, 4] = pixel.ToString("#0.00");
                dc++;
            }
            else if (pixel <= (mean - Threshold))
            {
                Global.var.PDC.DEFECTS[defect_count, 0] = x.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 1] = y.ToString("#0");
                Global.var.PDC.DEFECTS[defect_count, 2] = "DF Bright " + Test_Color.Name;
                Global.var.PDC.DEFECTS[defect_count, 3] = mean.ToString("#0.00");
                Global.var.PDC.DEFECTS[defect_count, 4] = pixel.ToString("#0.00");
                dc++;
            }

            return dc;
        }

        /// <summary>
        /// Samples the same pixels as mark_bright_defect_color: a diagonal pair per 2 by 2 cell for
        /// green at STEP 2, otherwise one pixel per cell at (x + row_offset, y + col_offset). Each
        /// value goes to check_pixel_color_ccd_dark. Unlike mark_dark_defect_color_cmos, the
        /// offsets come from the arguments and no global offsets are changed.
        /// </summary>
        public static void mark_dark_defect_color(int UL_X, int UL_Y, int SIZE_X, int SIZE_Y, double Mean, double Threshold, out int defect_count, int defect_count2, System.Drawing.Color Test_Color, int row_offset, int col_offset)
        {
            int x;
            int y;
            double pixel;
            byte test;

            IntPtr Ptr;


            int pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            pixel = 0;

            // The condition reads Global.var.ROI.STEP, so the diagonal-pair mode depends on the
            // global step even though the offsets are arguments.
            if ((Test_Color == System.Drawing.Color.Green) && (Global.var.ROI.STEP == 2))
            {
                for (x = UL_X; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
                {

                    for (y = UL_Y; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                    {
                        // Offsets (0,0) and (1,1) check the main diagonal, and (1,0) and (0,1) the
                        // other one. Offsets outside 0 and 1 check nothing in this branch.
                        if ((row_offset == 0) && (col_offset == 0))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test;
                            // defect_count2 is the write slot and moves on by the 0-or-1 return,
                            // so rows stay contiguous.
                            defect_count2 += check_pixel_color_ccd_dark(x, y, Test_Color, Mean, pixel, Threshold, defect_count2);

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd_dark(x + 1, y + 1, Test_Color, Mean, pixel, Threshold, defect_count2);
                        }
                        else if ((row_offset == 1) && (col_offset == 0))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd_dark(x + 1, y, Test_Color, Mean, pixel, Threshold, defect_count2);

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd_dark(x, y + 1, Test_Color, Mean, pixel, Threshold, defect_count2);
                        }
                        else if ((row_offset == 0) && (col_offset == 1))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd_dark(x, y + 1, Test_Color, Mean, pixel, Threshold, defect_count2);

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd_dark(x + 1, y, Test_Color, Mean, pixel, Threshold, defect_count2);
                        }
                        else if ((row_offset == 1) && (col_offset == 1))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd_dark(x + 1, y + 1, Test_Color, Mean, pixel, Threshold, defect_count2);

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
                            pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test;
                            defect_count2 += check_pixel_color_ccd_dark(x, y, Test_Color, Mean, pixel, Threshold, defect_count2);
                        }

                    }
                }
            }
            else
            {
                for (x = UL_X; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
                {


                    for (y = UL_Y; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                    {


                        // With STEP 2, row_offset 0 and col_offset 1, the pixels read are (0,1),
                        // (0,3), ..., (2,1), ... relative to the window corner.
                        test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + row_offset) + (y + col_offset) * pitch);
                        pixel = (System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + row_offset) + (y + col_offset) * pitch + 1) << 8) + test;

                        defect_count2 += check_pixel_color_ccd_dark(x + row_offset, y + col_offset, Test_Color, Mean, pixel, Threshold, defect_count2);
                    }



                }
            }

            // The out value counts every row in DEFECTS, including rows present before this call.
            defect_count = defect_count2;

        }

        /// <summary>
        /// Population standard deviation of buff around the given mean, over the sampled grid set
        /// by Global.var.ROI offsets and STEP, with buff indexed relative to (UL_X, UL_Y). The mean
        /// is taken as given and not recomputed, so it should come from the same grid, for example
        /// from Compute_Mean with the same offsets.
        /// </summary>
        public static double Compute_STD_DEV(int[,] buff, double mean, int UL_X, int UL_Y, int SIZE_X, int SIZE_Y)
        {
            int x;
            int y;
            double pixel = 0;
            double size = 0;
            double sd = 0;



            for (x = UL_X + Global.var.ROI.ROW_OFFSET; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
            {

                for (y = UL_Y + Global.var.ROI.COLUMN_OFFSET; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                {
                    // The deviation of one sample. Values 10, 12 and 14 with mean 12 give squared
                    // deviations 4, 0 and 4.
                    pixel = Math.Abs(((double)buff[x - UL_X, y - UL_Y]) - mean);

                    sd = sd + (Math.Pow(pixel, 2));
                    size++;
                }
            }

            // Dividing by the sample count gives the population form: continuing the example, 8 /
            // 3 = 2.667, whose square root 1.633 is returned. No samples gives 0 / 0, which is
            // NaN.
            sd = sd / size;
            sd = Math.Sqrt(sd);

            return sd;
        }

        /// <summary>
        /// Averages the squared pixel-by-pixel difference of two corner-relative buffers over the
        /// global sampled grid, then halves it. The differences are not centred on their own mean,
        /// so a constant offset between the two buffers adds its square to the result.
        /// </summary>
        public static double Compute_Variance_Squared(int[,] buff, int[,] buff2, int UL_X, int UL_Y, int SIZE_X, int SIZE_Y)
        {
            int x;
            int y;
            double pixel = 0;
            double size = 0;
            double sd = 0;




            for (x = UL_X + Global.var.ROI.ROW_OFFSET; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
            {

                for (y = UL_Y + Global.var.ROI.COLUMN_OFFSET; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                {
                    // With differences 2 and -4 at two samples, the squares are 4 and 16.
                    pixel = Math.Pow(((Double)buff[x - UL_X, y - UL_Y] - (Double)buff2[x - UL_X, y - UL_Y]), 2);


                    sd = sd + pixel;
                    size++;
                }
            }

            // Continuing the example, the mean square is 20 / 2 = 10. No samples gives NaN.
            sd = sd / size;
            // Halving gives 5 in the example. If the two buffers carry independent noise of equal
            // variance, the difference has twice that variance, so half the mean square estimates
            // one buffer's variance.
            sd = sd / 2;
            return sd;
        }

        /// <summary>
        /// Averages every pixel of the window straight from the frame buffer, ignoring the global
        /// STEP and offsets. An empty window gives 0 / 0, which is NaN.
        /// </summary>
        public static double Average_ROI_AllPixels(int UL_X, int UL_Y, int SIZE_X, int SIZE_Y)
        {
            int x;
            int y;
            double mean;
            double points;
            byte test;
            byte test2;
            IntPtr Ptr;

            int pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            mean = 0;
            points = 0;



            for (x = UL_X; x < UL_X + SIZE_X; x++)
            {

                for (y = UL_Y; y < UL_Y + SIZE_Y; y++)
                {
                    test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
                    test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1);
                    // The byte is promoted to int before the shift, so the high byte is not lost:
                    // 0x0A << 8 is 2560, and adding low byte 0x34 gives 2612.
                    mean = mean + ((test2 << 8) + test);

                    points++;


                }
            }

            return mean / points;


        }

        /// <summary>
        /// Averages straight from the frame buffer over the grid set by Global.var.ROI.ROW_OFFSET,
        /// COLUMN_OFFSET and STEP, so the result changes whenever another method rewrites those
        /// globals. No samples gives NaN.
        /// </summary>
        public static double Average_ROI(int UL_X, int UL_Y, int SIZE_X, int SIZE_Y)
        {
            int x;
            int y;
            double mean;
            double points;
            byte test;
            byte test2;
            IntPtr Ptr;

            int pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            mean = 0;
            points = 0;



            // The offset moves the start but not the end. With SIZE_X 4, ROW_OFFSET 1 and STEP 2,
            // x takes UL_X + 1 and UL_X + 3, so two columns are sampled.
            for (x = UL_X + Global.var.ROI.ROW_OFFSET; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
            {

                for (y = UL_Y + Global.var.ROI.COLUMN_OFFSET; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                {
                    test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
                    test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1);
                    mean = mean + ((test2 << 8) + test);

                    points++;


                }
            }

            return mean / points;


        }

        /// <summary>
        /// C#'s % keeps the sign of the dividend, so -3 % 2 is -1. Testing != 0 rather than == 1
        /// keeps negative odd numbers odd.
        /// </summary>
        public static bool IsOdd(Int32 value)
        {
            return value % 2 != 0;
        }

        /// <summary>
        /// Zero and negative even numbers count as even, since -4 % 2 is 0.
        /// </summary>
        public static bool IsEven(Int32 value)
        {
            return value % 2 == 0;
        }

        /// <summary>
        /// Reads the 2 by 2 cell at (x_start, y_start) and finds its brightest pixel. For Green,
        /// Red or Blue, it sets both the working offsets and that color's stored offsets to the
        /// brightest pixel's position, writes them to a small CSV file, and returns the pixel's
        /// value. For any other color, no offsets change, no file is written and the result is 0.
        /// </summary>
        public static int find_brightest(int x_start, int y_start, System.Drawing.Color testcolor)
        {

            int x, y;
            IntPtr Ptr;
            int pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);


            string position;
            byte test;
            Int32 A;
            Int32 B;
            Int32 C;
            Int32 D;

            Int32 result = 0;

            x = x_start;
            y = y_start;

            // Positions, as (column, row) from the start: A is (0,0), B is (1,0), C is (0,1) and D
            // is (1,1). These match the offsets assigned below.
            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
            A = (((System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test));

            x = x_start + 1;
            y = y_start;
            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
            B = (((System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test));

            x = x_start;
            y = y_start + 1;
            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
            C = (((System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test));

            x = x_start + 1;
            y = y_start + 1;
            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
            D = (((System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test));

            // The tree always lands on a largest value, but ties break toward later letters
            // because every comparison is strict. All four equal gives D, and A = C = 5 with B =
            // 3, D = 1 gives C.
            if (A > B)
            {
                if (A > C)
                {
                    if (A > D)
                    {
                        position = "A";
                    }
                    else
                    {
                        position = "D";
                    }
                }
                else
                {
                    if (D > C)
                    {
                        position = "D";
                    }
                    else
                    {
                        position = "C";
                    }
                }
            }
            else
            {
                if (B > C)
                {
                    if (B > D)
                    {
                        position = "B";
                    }
                    else
                    {
                        position = "D";
                    }
                }
                else
                {
                    if (C > D)
                    {
                        position = "C";
                    }
                    else
                    {
                        position = "D";
                    }
                }
            }


            // Only the three named colors set offsets. Other colors keep the computed position
            // unused and return 0.
            if (testcolor == System.Drawing.Color.Green)
            {
                switch (position)
                {
                    case ("A"):

                        // The working offsets and the green offsets are set together, so later
                        // scans that read ROW_OFFSET and COLUMN_OFFSET sample this position right
                        // away.
                        Global.var.ROI.ROW_OFFSET = 0;
                        Global.var.ROI.COLUMN_OFFSET = 0;
                        Global.var.ROI.GREEN_ROW_OFFSET = 0;
                        Global.var.ROI.GREEN_COLUMN_OFFSET = 0;
                        result = A;

                        break;

                    case ("B"):
                        Global.var.ROI.ROW_OFFSET = 1;
                        Global.var.ROI.COLUMN_OFFSET = 0;
                        Global.var.ROI.GREEN_ROW_OFFSET = 1;
                        Global.var.ROI.GREEN_COLUMN_OFFSET = 0;
                        result = B;

                        break;

                    case ("C"):
                        Global.var.ROI.ROW_OFFSET = 0;
                        Global.var.ROI.COLUMN_OFFSET = 1;
                        Global.var.ROI.GREEN_ROW_OFFSET = 0;
                        Global.var.ROI.GREEN_COLUMN_OFFSET = 1;
                        result = C;

                        break;

                    case ("D"):
                        Global.var.ROI.ROW_OFFSET = 1;
                        Global.var.ROI.COLUMN_OFFSET = 1;
                        Global.var.ROI.GREEN_ROW_OFFSET = 1;
                        Global.var.ROI.GREEN_COLUMN_OFFSET = 1;
                        result = D;

                        break;
                }

                // Written to REPORT_PATH\SERIAL_NUMBER_Report\##GREEN_pixel_offsets.csv. The
                // folder must exist, and an earlier file with that name is overwritten.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREEN_pixel_offsets.csv"))
                {
                    file.WriteLine("Row Offset (x) ,Column Offset (y)");
                    // Both pairs are written. Right after the switch they are always equal,
                    // because the same case sets both.
                    file.WriteLine(Global.var.ROI.ROW_OFFSET + "," + Global.var.ROI.COLUMN_OFFSET);
                    file.WriteLine("Green Row Offset (x),Green Column Offset (y)");
                    file.WriteLine(Global.var.ROI.GREEN_ROW_OFFSET + "," + Global.var.ROI.GREEN_COLUMN_OFFSET);

                    file.Close();
                }
            }
            else if (testcolor == System.Drawing.Color.Red)
            {
                switch (position)
                {
                    case ("A"):

                        Global.var.ROI.ROW_OFFSET = 0;
                        Global.var.ROI.COLUMN_OFFSET = 0;
                        Global.var.ROI.RED_ROW_OFFSET = 0;
                        Global.var.ROI.RED_COLUMN_OFFSET = 0;
                        result = A;

                        break;

                    case ("B"):
                        Global.var.ROI.ROW_OFFSET = 1;
                        Global.var.ROI.COLUMN_OFFSET = 0;
                        Global.var.ROI.RED_ROW_OFFSET = 1;
                        Global.var.ROI.RED_COLUMN_OFFSET = 0;
                        result = B;

                        break;

                    case ("C"):
                        Global.var.ROI.ROW_OFFSET = 0;
                        Global.var.ROI.COLUMN_OFFSET = 1;
                        Global.var.ROI.RED_ROW_OFFSET = 0;
                        Global.var.ROI.RED_COLUMN_OFFSET = 1;
                        result = C;

                        break;

                    case ("D"):
                        Global.var.ROI.ROW_OFFSET = 1;
                        Global.var.ROI.COLUMN_OFFSET = 1;
                        Global.var.ROI.RED_ROW_OFFSET = 1;
                        Global.var.ROI.RED_COLUMN_OFFSET = 1;
                        result = D;

                        break;
                }

                // Same layout as the green file, with the red offsets on the second data line.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##RED_pixel_offsets.csv"))
                {
                    file.WriteLine("Row Offset (x) ,Column Offset (y)");
                    file.WriteLine(Global.var.ROI.ROW_OFFSET + "," + Global.var.ROI.COLUMN_OFFSET);
                    file.WriteLine("Red Row Offset (x),Red Column Offset (y)");
                    file.WriteLine(Global.var.ROI.RED_ROW_OFFSET + "," + Global.var.ROI.RED_COLUMN_OFFSET);

                    file.Close();
                }
            }
            else if (testcolor == System.Drawing.Color.Blue)
            {
                switch (position)
                {
                    case ("A"):

                        Global.var.ROI.ROW_OFFSET = 0;
                        Global.var.ROI.COLUMN_OFFSET = 0;
                        Global.var.ROI.BLUE_ROW_OFFSET = 0;
                        Global.var.ROI.BLUE_COLUMN_OFFSET = 0;
                        result = A;

                        break;

                    case ("B"):
                        Global.var.ROI.ROW_OFFSET = 1;
                        Global.var.ROI.COLUMN_OFFSET = 0;
                        Global.var.ROI.BLUE_ROW_OFFSET = 1;
                        Global.var.ROI.BLUE_COLUMN_OFFSET = 0;
                        result = B;

                        break;

                    case ("C"):
                        Global.var.ROI.ROW_OFFSET = 0;
                        Global.var.ROI.COLUMN_OFFSET = 1;
                        Global.var.ROI.BLUE_ROW_OFFSET = 0;
                        Global.var.ROI.BLUE_COLUMN_OFFSET = 1;
                        result = C;

                        break;

                    case ("D"):
                        Global.var.ROI.ROW_OFFSET = 1;
                        Global.var.ROI.COLUMN_OFFSET = 1;
                        Global.var.ROI.BLUE_ROW_OFFSET = 1;
                        Global.var.ROI.BLUE_COLUMN_OFFSET = 1;
                        result = D;

                        break;
                }

                // Same layout again for blue. Each color writes its own file, so running all three
                // leaves three files.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUE_pixel_offsets.csv"))
                {
                    file.WriteLine("Row Offset (x) ,Column Offset (y)");
                    file.WriteLine(Global.var.ROI.ROW_OFFSET + "," + Global.var.ROI.COLUMN_OFFSET);
                    file.WriteLine("Blue Row Offset (x),Blue Column Offset (y)");
                    file.WriteLine(Global.var.ROI.BLUE_ROW_OFFSET + "," + Global.var.ROI.BLUE_COLUMN_OFFSET);

                    file.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the same 2 by 2 cell and picks the brightest pixel with the same tie rules as
        /// find_brightest, returning its value. For green it also assigns the stored green, blue
        /// and red offsets in one pass. It writes no file. Any other color sets only the working
        /// offsets.
        /// </summary>
        public static int find_brightest2(int x_start, int y_start, System.Drawing.Color testcolor)
        {

            int x, y;
            IntPtr Ptr;
            int pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);


            string position;
            byte test;
            Int32 A;
            Int32 B;
            Int32 C;
            Int32 D;

            Int32 result = 0;

            x = x_start;
            y = y_start;

            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
            A = (((System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test));

            x = x_start + 1;
            y = y_start;
            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
            B = (((System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test));

            x = x_start;
            y = y_start + 1;
            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
            C = (((System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test));

            x = x_start + 1;
            y = y_start + 1;
            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
            D = (((System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1) << 8) + test));

            if (A > B)
            {
                if (A > C)
                {
                    if (A > D)
                    {
                        position = "A";
                    }
                    else
                    {
                        position = "D";
                    }
                }
                else
                {
                    if (D > C)
                    {
                        position = "D";
                    }
                    else
                    {
                        position = "C";
                    }
                }
            }
            else
            {
                if (B > C)
                {
                    if (B > D)
                    {
                        position = "B";
                    }
                    else
                    {
                        position = "D";
                    }
                }
                else
                {
                    if (C > D)
                    {
                        position = "C";
                    }
                    else
                    {
                        position = "D";
                    }
                }
            }


            if (testcolor == System.Drawing.Color.Green)
            {
                // The diagonal holding the brightest pixel becomes the green diagonal: A or D
                // gives green offset (0,0), and B or C gives (1,0), the form the green two-pixel
                // scans use to pick a diagonal. Of the two remaining positions, the brighter is
                // stored as the blue offset and the other as red.
                switch (position)
                {
                    case ("A"):
                        result = A;
                        // A won, so B at (1,0) and C at (0,1) remain. If B is brighter, blue takes
                        // (1,0) and red (0,1); otherwise they swap.
                        if (B > C)
                        {

                            Global.var.ROI.ROW_OFFSET = 0;
                            Global.var.ROI.COLUMN_OFFSET = 0;
                            Global.var.ROI.GREEN_ROW_OFFSET = 0;
                            Global.var.ROI.GREEN_COLUMN_OFFSET = 0;


                            Global.var.ROI.BLUE_ROW_OFFSET = 1;
                            Global.var.ROI.BLUE_COLUMN_OFFSET = 0;
                            Global.var.ROI.RED_ROW_OFFSET = 0;
                            Global.var.ROI.RED_COLUMN_OFFSET = 1;


                        }
                        else
                        {
                            Global.var.ROI.ROW_OFFSET = 0;
                            Global.var.ROI.COLUMN_OFFSET = 0;
                            Global.var.ROI.GREEN_ROW_OFFSET = 0;
                            Global.var.ROI.GREEN_COLUMN_OFFSET = 0;


                            Global.var.ROI.BLUE_ROW_OFFSET = 0;
                            Global.var.ROI.BLUE_COLUMN_OFFSET = 1;
                            Global.var.ROI.RED_ROW_OFFSET = 1;
                            Global.var.ROI.RED_COLUMN_OFFSET = 0;
                        }

                        break;

                    case ("B"):
                        result = B;
                        // B won, so the green diagonal is the anti-diagonal and A at (0,0) and D
                        // at (1,1) remain. The brighter of the two becomes blue.
                        if (A > D)
                        {
                            Global.var.ROI.ROW_OFFSET = 1;
                            Global.var.ROI.COLUMN_OFFSET = 0;
                            Global.var.ROI.GREEN_ROW_OFFSET = 1;
                            Global.var.ROI.GREEN_COLUMN_OFFSET = 0;

                            Global.var.ROI.BLUE_ROW_OFFSET = 0;
                            Global.var.ROI.BLUE_COLUMN_OFFSET = 0;
                            Global.var.ROI.RED_ROW_OFFSET = 1;
                            Global.var.ROI.RED_COLUMN_OFFSET = 1;
                        }
                        else
                        {
                            Global.var.ROI.ROW_OFFSET = 1;
                            Global.var.ROI.COLUMN_OFFSET = 0;
                            Global.var.ROI.GREEN_ROW_OFFSET = 1;
                            Global.var.ROI.GREEN_COLUMN_OFFSET = 0;

                            Global.var.ROI.BLUE_ROW_OFFSET = 1;
                            Global.var.ROI.BLUE_COLUMN_OFFSET = 1;
                            Global.var.ROI.RED_ROW_OFFSET = 0;
                            Global.var.ROI.RED_COLUMN_OFFSET = 0;
                        }

                        break;

                    case ("C"):
                        result = C;
                        // C lies on the same diagonal as B, so this case assigns exactly as the B
                        // case does.
                        if (A > D)
                        {
                            Global.var.ROI.ROW_OFFSET = 1;
                            Global.var.ROI.COLUMN_OFFSET = 0;
                            Global.var.ROI.GREEN_ROW_OFFSET = 1;
                            Global.var.ROI.GREEN_COLUMN_OFFSET = 0;

                            Global.var.ROI.BLUE_ROW_OFFSET = 0;
                            Global.var.ROI.BLUE_COLUMN_OFFSET = 0;
                            Global.var.ROI.RED_ROW_OFFSET = 1;
                            Global.var.ROI.RED_COLUMN_OFFSET = 1;
                        }
                        else
                        {
                            Global.var.ROI.ROW_OFFSET = 1;
                            Global.var.ROI.COLUMN_OFFSET = 0;
                            Global.var.ROI.GREEN_ROW_OFFSET = 1;
                            Global.var.ROI.GREEN_COLUMN_OFFSET = 0;

                            Global.var.ROI.BLUE_ROW_OFFSET = 1;
                            Global.var.ROI.BLUE_COLUMN_OFFSET = 1;
                            Global.var.ROI.RED_ROW_OFFSET = 0;
                            Global.var.ROI.RED_COLUMN_OFFSET = 0;
                        }

                        break;

                    case ("D"):
                        result = D;
                        // D lies on the same diagonal as A, so this case mirrors the A case: green
                        // (0,0) and the brighter of B and C as blue.
                        if (B > C)
                        {
                            Global.var.ROI.ROW_OFFSET = 0;
                            Global.var.ROI.COLUMN_OFFSET = 0;
                            Global.var.ROI.GREEN_ROW_OFFSET = 0;
                            Global.var.ROI.GREEN_COLUMN_OFFSET = 0;

                            Global.var.ROI.BLUE_ROW_OFFSET = 1;
                            Global.var.ROI.BLUE_COLUMN_OFFSET = 0;
                            Global.var.ROI.RED_ROW_OFFSET = 0;
                            Global.var.ROI.RED_COLUMN_OFFSET = 1;
                        }
                        else
                        {
                            Global.var.ROI.ROW_OFFSET = 0;
                            Global.var.ROI.COLUMN_OFFSET = 0;
                            Global.var.ROI.GREEN_ROW_OFFSET = 0;
                            Global.var.ROI.GREEN_COLUMN_OFFSET = 0;

                            Global.var.ROI.BLUE_ROW_OFFSET = 0;
                            Global.var.ROI.BLUE_COLUMN_OFFSET = 1;
                            Global.var.ROI.RED_ROW_OFFSET = 1;
                            Global.var.ROI.RED_COLUMN_OFFSET = 0;
                        }



                        break;
                }
            }

            else
            {
                // Red, Blue and every other color land here. Only the working offsets move to the
                // brightest pixel's position, and the stored per-color offsets stay as they were.
                switch (position)
                {
                    case ("A"):

                        Global.var.ROI.ROW_OFFSET = 0;
                        Global.var.ROI.COLUMN_OFFSET = 0;

                        result = A;

                        break;

                    case ("B"):
                        Global.var.ROI.ROW_OFFSET = 1;
                        Global.var.ROI.COLUMN_OFFSET = 0;

                        result = B;

                        break;

                    case ("C"):

                        Global.var.ROI.ROW_OFFSET = 0;
                        Global.var.ROI.COLUMN_OFFSET = 1;

                        result = C;

                        break;

                    case ("D"):
                        Global.var.ROI.ROW_OFFSET = 1;
                        Global.var.ROI.COLUMN_OFFSET = 1;

                        result = D;

                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Overwrites the tap regions at TAP_A, TAP_B and, in four-tap mode, TAP_C and TAP_D with
        /// fixed levels, one level per region, changing the frame held in the buffer. Each region
        /// spans ROIX + 1 columns and ROIY + 1 rows from its upper-left corner, because both loop
        /// bounds are inclusive.
        /// </summary>
        public static void set_white()
        {
            int x;
            int y;
            int width;
            int height;
            int pitch;
            IntPtr Ptr;
            width = FrmViewer.m_Buffers.Width;
            height = FrmViewer.m_Buffers.Height;
            pitch = FrmViewer.m_Buffers.Pitch;


            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            byte buff = (byte)0;
            byte buff2 = (byte)0;


            // The value is split into its two bytes: 4095 is 0x0FFF, so the low byte is 255 and
            // the high byte 15.
            Int32 white_value = 4095;
            buff = (byte)white_value;
            buff2 = (byte)(white_value >> 8);

            // Inclusive bounds: with TAP_A_UL_X 100 and ROIX 10, columns 100 through 110 are
            // written, 11 in all.
            for (x = Global.var.ROI.TAP_A_UL_X; x <= Global.var.ROI.TAP_A_UL_X + Global.var.ROI.ROIX; x++)
            {

                for (y = Global.var.ROI.TAP_A_UL_Y; y <= Global.var.ROI.TAP_A_UL_Y + Global.var.ROI.ROIY; y++)
                {

                    System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch, buff);
                    System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch + 1, buff2);


                }
            }
            // 2048 is 0x0800, giving low byte 0 and high byte 8.
            white_value = 2048;
            buff = (byte)white_value;
            buff2 = (byte)(white_value >> 8);
            for (x = Global.var.ROI.TAP_B_UL_X; x <= Global.var.ROI.TAP_B_UL_X + Global.var.ROI.ROIX; x++)
            {

                for (y = Global.var.ROI.TAP_B_UL_Y; y <= Global.var.ROI.TAP_B_UL_Y + Global.var.ROI.ROIY; y++)
                {

                    System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch, buff);
                    System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch + 1, buff2);


                }
            }


            // 1024 is 0x0400, giving low byte 0 and high byte 4. The bytes are prepared before the
            // mode check but used only inside it.
            white_value = 1024;
            buff = (byte)white_value;
            buff2 = (byte)(white_value >> 8);
            // In any mode other than FOUR_TAP, only regions A and B are written.
            if (Global.var.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
            {
                for (x = Global.var.ROI.TAP_C_UL_X; x <= Global.var.ROI.TAP_C_UL_X + Global.var.ROI.ROIX; x++)
                {

                    for (y = Global.var.ROI.TAP_C_UL_Y; y <= Global.var.ROI.TAP_C_UL_Y + Global.var.ROI.ROIY; y++)
                    {

                        System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch, buff);
                        System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch + 1, buff2);


                    }
                }

                // 512 is 0x0200, giving low byte 0 and high byte 2.
                white_value = 512;
                buff = (byte)white_value;
                buff2 = (byte)(white_value >> 8);
                for (x = Global.var.ROI.TAP_D_UL_X; x <= Global.var.ROI.TAP_D_UL_X + Global.var.ROI.ROIX; x++)
                {

                    for (y = Global.var.ROI.TAP_D_UL_Y; y <= Global.var.ROI.TAP_D_UL_Y + Global.var.ROI.ROIY; y++)
                    {

                        System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch, buff);
                        System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch + 1, buff2);


                    }
                }
            }


            FrmViewer.m_Buffers.ReleaseAddress(Ptr);
        }

        /// <summary>
        /// Returns the sum of every 16-bit value in the width by height area starting at the
        /// buffer's top-left pixel. The double holds integer sums exactly below 2^53, and even
        /// 65535 per pixel over ten million pixels is about 6.6e11. A change to one pixel changes
        /// the sum, but changes that cancel out, such as swapping two pixels, leave it the same.
        /// </summary>
        public static double CRC(int width, int height)
        {
            int x;
            int y;
            IntPtr Ptr;
            double pixel = 0;
            int pitch_val;
            byte test;
            byte test2;

            pitch_val = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            // width and height come from the caller and are not checked against the buffer's own
            // size.
            for (x = 0; x < width; x++)
            {

                for (y = 0; y < height; y++)
                {
                    test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch_val);
                    test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch_val + 1);
                    pixel = pixel + ((test2 << 8) + test);
                }
            }
            return pixel;
        }

        /// <summary>
        /// Averages the same per-color tile cells that the truesense defect scans check, with 4 by
        /// 4 tiles whose origin is limited to x &lt;= 3292 and y &lt;= 2468. The green loop uses
        /// exclusive bounds while Gray, Blue and Red use inclusive ones. An unlisted color, or a
        /// window with no accepted tile, leaves both sums at zero and returns NaN.
        /// </summary>
        public static double Average_ROI_Truesense(int x_start, int y_start, int x_size, int y_size, System.Drawing.Color Test_Color)
        {

            int x;
            int y;
            IntPtr Ptr;
            int pitch;



            // When one of these flags is true, each cell of that color is set to 65535 after it
            // has been added to the sum, marking in the frame which pixels were averaged. The
            // average itself does not depend on the flags.
            bool IGNORE_GREEN = false;
            bool IGNORE_GRAY = false;
            bool IGNORE_BLUE = false;
            bool IGNORE_RED = false;


            pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            double pixel = 0;
            double points = 0;
            byte test;
            byte test2;

            if (Test_Color == System.Drawing.Color.Green)
            {
                points = 0;

                // Exclusive bounds: with x_start 0 and x_size 8, green tiles start at x = 0 and 4
                // only.
                for (x = x_start; x < (x_start + x_size); x += 4)
                {
                    for (y = y_start; y < (y_start + y_size); y += 4)
                    {

                        // The origin limits are one below the fixed limits used by
                        // mark_dark_defect_truesense.
                        if ((x <= (3293 - 1)) && (y <= (2469 - 1)))
                        {
                            // Green adds the four anti-diagonal cells (0,3), (1,2), (2,1) and
                            // (3,0), so each accepted tile adds 4 to points.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 3) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 3) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;
                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 3) * pitch + 1, 255);

                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 2) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 2) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 2) * pitch + 1, 255);

                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 1) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 1) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 1) * pitch + 1, 255);


                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;


                            if (IGNORE_GREEN == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y) * pitch + 1, 255);


                            }


                        }

                    }
                }
            }
            else if (Test_Color == System.Drawing.Color.Gray)
            {
                points = 0;

                // Inclusive bounds: with x_start 0 and x_size 8, gray tiles start at x = 0, 4 and
                // 8, one more than the green branch over the same window.
                for (x = x_start; x <= (x_start + x_size); x += 4)
                {
                    for (y = y_start; y <= (y_start + y_size); y += 4)
                    {

                        if ((x <= (3293 - 1)) && (y <= (2469 - 1)))
                        {
                            // Gray adds the eight checkerboard cells, so each accepted tile adds 8
                            // to points.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 0) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 0) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 0) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 0) * pitch + 1, 255);

                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 2) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 2) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 2) * pitch + 1, 255);

                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;


                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1, 255);


                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 3) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 3) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y + 3) * pitch + 1, 255);


                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 0) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 0) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 0) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 0) * pitch + 1, 255);


                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 2) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 2) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 2) * pitch + 1, 255);


                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 1) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 1) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;


                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 1) * pitch + 1, 255);


                            }



                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 3) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 3) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_GRAY == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 3) * pitch + 1, 255);


                            }

                        }

                    }
                }
            }
            else if (Test_Color == System.Drawing.Color.Blue)
            {
                points = 0;

                for (x = x_start; x <= (x_start + x_size); x += 4)
                {
                    for (y = y_start; y <= (y_start + y_size); y += 4)
                    {

                        if ((x <= (3293 - 1)) && (y <= (2469 - 1)))
                        {
                            // Blue adds (0,1) and (1,0), two cells per accepted tile.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;
                            if (IGNORE_BLUE == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 1) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y + 1) * pitch + 1, 255);

                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_BLUE == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 1) + (y) * pitch + 1, 255);

                            }



                        }

                    }
                }
            }
            else if (Test_Color == System.Drawing.Color.Red)
            {
                points = 0;

                for (x = x_start; x <= (x_start + x_size); x += 4)
                {
                    for (y = y_start; y <= (y_start + y_size); y += 4)
                    {

                        if ((x <= (3293 - 1)) && (y <= (2469 - 1)))
                        {
                            // Red adds (2,3) and (3,2), two cells per accepted tile.
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 3) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 2) + (y + 3) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_RED == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 3) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 2) + (y + 3) * pitch + 1, 255);

                            }




                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 2) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 3) + (y + 2) * pitch + 1);
                            pixel = pixel + ((test2 << 8) + test);
                            points++;

                            if (IGNORE_RED == true)
                            {
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 2) * pitch, 255);
                                System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x + 3) + (y + 2) * pitch + 1, 255);

                            }



                        }

                    }
                }
            }

            // The mean of every accepted cell: three gray tiles holding values of 100 give 2400 /
            // 24 = 100.
            return pixel / points;
        }

        /// <summary>
        /// Returns one pixel's 16-bit value as a double. x and y are not checked against the frame,
        /// so a caller must keep them inside it.
        /// </summary>
        public static double get_pixel(int x, int y)
        {
            IntPtr Ptr;

            int pitch = FrmViewer.m_Buffers.Pitch;
            FrmViewer.m_Buffers.GetAddress(out Ptr);

            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            byte test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
            byte test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1);

            double pixel = ((test2 << 8) + test);

            return pixel;
        }

        /// <summary>
        /// Averages the same pixels that mark_bright_defect_color checks: a diagonal pair per 2 by
        /// 2 cell for green when Global.var.ROI.STEP is 2, otherwise one pixel per cell at (x +
        /// row_offset, y + column_offset). The loops advance by the global STEP. If nothing is
        /// read, for example green at STEP 2 with offsets other than 0 and 1, the result is NaN.
        /// </summary>
        public static double Average_ROI_Color(int UL_X, int UL_Y, int SIZE_X, int SIZE_Y, int row_offset, int column_offset, int step, System.Drawing.Color Test_Color)
        {
            int x;
            int y;
            double mean;
            double points;
            byte test;
            byte test2;

            IntPtr Ptr;


            int pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            mean = 0;
            points = 0;


            // The mode is chosen by the global STEP, matching the condition in
            // mark_bright_defect_color and mark_dark_defect_color, so an average and a scan made
            // with the same settings sample the same pixels.
            if ((Test_Color == System.Drawing.Color.Green) && (Global.var.ROI.STEP == 2))
            {
                for (x = UL_X; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
                {

                    for (y = UL_Y; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                    {
                        // Offsets (0,0) and (1,1) average the main diagonal, and (1,0) and (0,1)
                        // the other one. Each cell adds two values and two points.
                        if ((row_offset == 0) && (column_offset == 0))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1);
                            mean = mean + ((test2 << 8) + test);
                            points++;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1);
                            mean = mean + ((test2 << 8) + test);
                            points++;


                        }
                        else if ((row_offset == 1) && (column_offset == 0))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch + 1);
                            mean = mean + ((test2 << 8) + test);
                            points++;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch + 1);
                            mean = mean + ((test2 << 8) + test);
                            points++;

                        }
                        else if ((row_offset == 0) && (column_offset == 1))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch + 1);
                            mean = mean + ((test2 << 8) + test);
                            points++;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y) * pitch + 1);
                            mean = mean + ((test2 << 8) + test);
                            points++;

                        }
                        else if ((row_offset == 1) && (column_offset == 1))
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + 1) + (y + 1) * pitch + 1);
                            mean = mean + ((test2 << 8) + test);
                            points++;

                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1);
                            mean = mean + ((test2 << 8) + test);
                            points++;

                        }

                    }
                }
            }
            else
            {
                for (x = UL_X; x < UL_X + SIZE_X; x += Global.var.ROI.STEP)
                {


                    for (y = UL_Y; y < UL_Y + SIZE_Y; y += Global.var.ROI.STEP)
                    {


                        // With STEP 2 and offsets (1,1), cells at (0,0) and (2,0) contribute
                        // pixels (1,1) and (3,1).
                        test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + row_offset) + (y + column_offset) * pitch);
                        test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x + row_offset) + (y + column_offset) * pitch + 1);
                        mean = mean + ((test2 << 8) + test);
                        points++;


                    }



                }
            }

            // The mean of every pixel read: a window of four green cells whose pixels are all 500
            // gives 4000 / 8 = 500.
            return mean / points;


        }

        /// <summary>
        /// Population standard deviation around a given mean, read straight from the frame buffer.
        /// For green with step 2 it visits every column and alternates the row phase by column,
        /// giving a checkerboard. Otherwise it samples a plain grid with the step argument. The
        /// window starts at (x_start + row_offset, y_start + column_offset), and the end moves by
        /// the same offsets.
        /// </summary>
        public static double Compute_STD_DEV2(double mean, int x_start, int y_start, int x_size, int y_size, int row_offset, int column_offset, int step, System.Drawing.Color Test_Color)
        {

            int x;
            int y;
            IntPtr Ptr;
            int pitch;

            double sd;
            double nval;

            byte test;
            byte test2;

            double size = 0;


            pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            nval = 0;
            sd = 0;



            if ((Test_Color == System.Drawing.Color.Green) && (step == 2))
            {

                // x advances by 1, not by step, so every column inside the window contributes
                // samples.
                for (x = x_start + row_offset; x < (x_start + x_size + row_offset); x++)
                {
                    // The row limit is reduced by one step. With y_start 0, y_size 8,
                    // column_offset 0 and step 2, y takes 0, 2 and 4, three samples per column
                    // rather than four.
                    for (y = y_start + column_offset; y < (y_start + y_size + column_offset) - step; y += step)
                    {

                        // Parity is counted from the window's first column. With x_start 0 and
                        // row_offset 0, column 0 reads rows y and column 1 reads rows y + 1, so
                        // each column is shifted one row from its neighbours.
                        if (IsOdd(x - x_start - row_offset) == true)
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y + 1) * pitch + 1);
                        }
                        else
                        {
                            test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
                            test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1);
                        }

                        // The int value minus the double mean gives a double deviation: 1020 -
                        // 1000.5 = 19.5.
                        nval = ((test2 << 8) + test) - mean;



                        sd = sd + (Math.Pow(nval, 2));
                        size++;
                    }
                }

            }
            else
            {

                // The plain grid uses the step argument, not the global STEP. With step 2 and
                // offsets (0,1), the first samples are (0,1), (0,3), ... from the window corner.
                for (x = x_start + row_offset; x < (x_start + x_size + row_offset); x += step)
                {

                    for (y = y_start + column_offset; y < (y_start + y_size + column_offset); y += step)
                    {



                        test = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch);
                        test2 = System.Runtime.InteropServices.Marshal.ReadByte(Ptr, 2 * (x) + (y) * pitch + 1);

                        nval = ((test2 << 8) + test) - mean;



                        sd = sd + (Math.Pow(nval, 2));
                        size++;
                    }
                }
            }

            // Division by the sample count gives the population form. No samples gives 0 / 0,
            // which is NaN.
            sd = sd / size;
            sd = Math.Sqrt(sd);

            return sd;
        }

        /// <summary>
        /// Sets pixels to 65535 (bytes 255, 255) in the same pattern Compute_STD_DEV2 walks: a
        /// column-parity checkerboard for green with step 2, otherwise a grid at the step argument
        /// from the offset start. This marks the sampled positions in the frame itself.
        /// </summary>
        public static void set_white_address_color(int x_start, int y_start, int x_size, int y_size, int row_offset, int column_offset, int step, System.Drawing.Color Test_Color)
        {
            int x;
            int y;
            IntPtr Ptr;

            int pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);



            if ((Test_Color == System.Drawing.Color.Green) && (step == 2))

            {
                // Every column is visited and the row phase alternates with parity, so rows
                // advance by step while the marks form a checkerboard.
                for (x = x_start + row_offset; x < (x_start + x_size + row_offset); x ++)
                {
                    // This row limit is not reduced by step. With y_start 0, y_size 8,
                    // column_offset 0 and step 2, y takes 0, 2, 4 and 6.
                    for (y = y_start + column_offset; y < (y_start + y_size + column_offset); y += step)
                    {
                        // Odd columns counted from the window start write one row lower, matching
                        // the y + 1 read in Compute_STD_DEV2.
                        if (IsOdd(x-x_start-row_offset)==true)
                        {
                            System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y+1) * pitch, 255);
                            System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y+1) * pitch + 1, 255);
                        }
                        else
                        {
                            System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch, 255);
                            System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch + 1, 255);

                        }
                    }
                }

            }

            else
            {
                // The plain grid: with x_start 0, x_size 4, row_offset 1 and step 2, x takes 1 and
                // 3.
                for (x = x_start + row_offset; x < (x_start + x_size + row_offset); x += step)
                {
                    for (y = y_start + column_offset; y < (y_start + y_size + column_offset); y += step)
                    {
                        
                            System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch, 255);
                            System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch + 1, 255);


                    }

                }
            }


        }

        /// <summary>
        /// Sets pixels to 65535 on a grid from (x_start, y_start). Here x_size and y_size are end
        /// coordinates, not widths: with x_start 10, x_size 20 and step 4, x takes 10, 14 and 18.
        /// When x_size is not above x_start, nothing is written.
        /// </summary>
        public static void set_white_address(int x_start, int y_start, int x_size, int y_size, int step)
        {
            int x;
            int y;
            IntPtr Ptr;
            int pitch = FrmViewer.m_Buffers.Pitch;

            FrmViewer.m_Buffers.GetAddress(out Ptr);
            FrmViewer.m_Buffers.ReleaseAddress(Ptr);

            for (x = x_start; x < x_size; x += step)
            {
                for (y = y_start; y < y_size; y += step)
                {
                    // Bytes 255 and 255 form the value 0xFFFF, the largest a 16-bit pixel can
                    // hold.
                    System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch, 255);
                    System.Runtime.InteropServices.Marshal.WriteByte(Ptr, 2 * (x) + (y) * pitch + 1, 255);


                }

            }
        }
    }
}

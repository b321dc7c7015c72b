/*
 * Calibrates a camera's pixel-defect correction by planting one known test defect, measuring where
 * the camera reports it, storing those offsets in camera memory, then scanning lit and dark frames
 * tile by tile for each color plane. Every stage shares the static Global.var.PDC.DEFECTS string
 * table and a count passed from call to call. Clearing, marking, sorting, duplicate marking,
 * packing and correction assignment must therefore run in that order. Each pass writes CSV files
 * under the report folder, which the merge and final-sort methods read back to build the table
 * sent over serial or SPI.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using selsaVel;

using DALSA;
using DALSA.SaperaLT;
using DALSA.SaperaLT.SapClassBasic;
using DALSA.SaperaLT.SapClassGui;
using System.Drawing;
using System.IO;

using System.Threading;

namespace selsaVel
{
	/// <summary>
	/// Every member is static, so these fields and the Global.var state they work on last for the
	/// whole program; one run's leftovers stay visible to the next unless a method resets them, as
	/// PDC_manager does for PDC_TABLE_IN_SPI and DEFECTS_VERIFIED on entry.
	/// </summary>
	class PDC
	{
	    /// <summary>
	    /// Numeric value of ver_num, set only on the camera-type branch in PDC_manager; for example
	    /// ver_num "5A" parses to 0x5A, which is 90, is at least 0x50 and so turns on the SPI table
	    /// path.
	    /// </summary>
	    static public  long conversion;
	    /// <summary>
	    /// Substring returned by strings.right(MicroRevison, 2), parsed as hex into conversion; it
	    /// is assigned only for the one camera type checked in PDC_manager and otherwise keeps
	    /// whatever value an earlier run left.
	    /// </summary>
	    static public string ver_num;
	    /// <summary>
	    /// Picks the table route: true sends tables with WriteToCamera_SPI and plants the test
	    /// defect with Setup_For_Defects_SPI, false uses the serial register commands of
	    /// write_defect_table_to_camera and Setup_For_Defects.
	    /// </summary>
	    static public bool PDC_TABLE_IN_SPI = false;
	    /// <summary>
	    /// Gates the dump_sort_w_dups, dump_marked and dump_packed calls inside the two CMOS
	    /// runners; while false, those runners write no SORTWDUPS, MARKED or PACKED files.
	    /// </summary>
	    static public bool DUMP_DEFECT_INTERMEDIATE_FILES=false;
//------------------------------------------------------------
// Pixel Defect Manger
//
	static public void PDC_manager()
	{
	Form form1 = new frmTestSetup ();

		// Cleared on every entry so a value set for an earlier camera cannot route this camera's
		// tables to SPI; only the revision check below sets it true again.
		PDC_TABLE_IN_SPI = false;
		// Tears down the current transfer and viewer objects first; each tap-mode pass later
		// rebuilds them with CreateNewObjectsTest and reads the buffer size from the rebuilt
		// objects.
		stop_acq_destroy();
		Global.var.PDC_BEEN_RUN = true;	// so that exit saved report will not ask:

		// Starts in find mode: while this flag is false, sort_defects,
		// save_sorted_defect_table_to_file, write_defect_table_to_camera and both
		// set_defect_correction methods do their work instead of returning early.
		Global.var.PDC.DEFECTS_VERIFIED = false;

		// The panel stays off while the test defect is planted and the offsets are measured; the
		// runners switch it on again at the start of each bright scan.
		FrmViewer.Viewerinstance.light_panel_off ();


		FrmViewer.Viewerinstance.Text = "Setting Up Pixel Defect Test";


		// Writes the terminator into the first x, y and correction slots at DEFECT_BASE_ADDR,
		// leaving an empty serial table before Setup_For_Defects writes its single test entry
		// there.
		clear_defect_eeprom();

        // The CMOS route and the SPI revision check apply to one CAM_TYPE value; every other type
        // goes to find_ccd_defects and keeps the serial table writes.
        if (Global.var.CAMERA.CAM_TYPE == "RMV-71M") {
            // long.Parse with HexNumber accepts only hex digits; if the revision tail holds
            // anything else a FormatException is thrown here and the whole test stops before any
            // camera setup.
            ver_num = SerialFunctions.strings.right(Global.var.MicroRevison, 2) ;
            conversion = long.Parse (ver_num, System.Globalization.NumberStyles.HexNumber);
            // Revisions from 0x50 up keep the table in SPI: a tail of "4F" parses to 79 and stays
            // serial, while "50" parses to 80 and switches to SPI.
            if (conversion >= 0x50) {
                PDC_TABLE_IN_SPI = true;
            }
        }
		// must be run at reset position 4 tap/high res.. but could redo for 2Tap LR.. maybe later
		// set all the defect lut from the table to zero locations and offsets.. magic pixels

		if(PDC_TABLE_IN_SPI) {
			// Zeroes the offset pair at 0x9200 and sends a one-entry SPI table at
			// DEFECT_TEST_X_LOC, DEFECT_TEST_Y_LOC, the position get_offsets later measures
			// against.
			Setup_For_Defects_SPI();
		}
		else {
			// Zeroes the tap-mode offset registers, then writes a single serial entry at the test
			// location with the DEFECT_WHITE correction followed by a terminator.
			Setup_For_Defects();
		}
    	// these will have made 2 or 4 tap high res modes.. find out which


		if (Global.var.CAMERA.CAM_TYPE != "RMV-71M") {
    	    // The CCD path measures offsets in up to three tap modes before its color or mono
    	    // scans; the CMOS path measures one two-tap offset pair.
    	    find_ccd_defects();
		}
		else {
			find_cmos_defects();
		}
	 }

	 //****************************************************************************

    static public void find_cmos_defects() 
    {
        // at this point we have the trigger mode setup.. for 2 tap.. and all the register settings.
        // So we can set up the defect stuff.

        // buuffer size -- independant of tap mode.
         int ref_tap = Global.var.CAMERA.TAP_MODE;


        //we are in 2 tap high res.. find the pixel defects
        FrmViewer.Viewerinstance.Text = "Finding Defect Offsets CMOS";
        // Tap mode is forced to 2 and nothing later in this method restores it, so CAMERA.TAP_MODE
        // is still 2 after the CMOS test returns.
        Global.var.CAMERA.TAP_MODE = 2;
        // The camera is reset for the new tap mode before the viewer objects are rebuilt, and the
        // width and height are read only after CreateNewObjectsTest so they match that mode.
        frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);
        FrmViewer.Viewerinstance.CreateNewObjectsTest("2 Tap");
        int width = FrmViewer.m_Buffers.Width;
        int height = FrmViewer.m_Buffers.Height;

        // The capture array is indexed [x, y] with the buffer width first; get_offsets reads it
        // with the same index order.
        Global.var.PDC.PDC_Img_0 = new int[width, height];
        System.Array.Clear(Global.var.PDC.PDC_Img_0, 0, Global.var.PDC.PDC_Img_0.Length);
        // PDC is enabled before grabbing so the frame copied below is taken with the camera's
        // correction active on the one planted entry.
        SerialFunctions.strings.Send (Global.var.CAMERA.ENABLE_PDC, true, "Enable PDC");
        // Starts continuous grabbing and blocks for roughly 1.8 seconds inside restart_grab_clear
        // before the trigger-and-wait cycles below.
        restart_grab_clear();
        // Four trigger-and-wait cycles run before the copy, so the frame copied is the one in the
        // buffer after the last of them.
        Trigger.soft_trigger_delay();
        Trigger.soft_trigger_delay();
        Trigger.soft_trigger_delay();
        Trigger.soft_trigger_delay();

        // Copies the full width by height frame, starting at the origin, into PDC_Img_0 for
        // get_offsets to scan.
        ImageProcessing.Copy_ROI(Global.var.PDC.PDC_Img_0, 0, 0, width, height);
        // Both offsets come back as 999 when no pixel in the scanned 200 by 200 corner reaches
        // 3000; get_offsets only shows a message then, and the 999 values are still written below.
        get_offsets(out Global.var.PDC.DEFECT_OFFSET_X_2T, out Global.var.PDC.DEFECT_OFFSET_Y_2T, width, height);
        // Offsets go out as hex text from ToString("X") passed through Make_4; a horizontal offset
        // of 10 starts as "A", and the 999 failure value as "3E7".
        SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_OFFSET_X_2T.ToString("X")), 0x9200, 0x60, "Wr PDM H Offset");
        SerialFunctions.strings.WriteCameraEEPROM(SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_OFFSET_Y_2T.ToString("X")), 0x9200, 0x62, "Wr PDM V Offset");


        

        // CAMERA.COLOR picks the three-color CMOS run or the single-plane one; both receive the
        // width and height of the two-tap buffer measured above.
        if (Global.var.CAMERA.COLOR)
        {
            run_color_pdc_cmos(width, height);
        }
        else
        {
            run_mono_pdc_cmos(width, height);
        }

    }
	 //**************************************************+++++++
	
    static public void find_ccd_defects() 
    {
        // at this point we have the trigger mode setup.. for 4 tap.. and all the register settings.
        // So we can set up the defect stuff.

        // buuffer size -- independant of tap mode.
         int ref_tap = Global.var.CAMERA.TAP_MODE;
         // width and height are reassigned by each tap-mode pass, so the values handed to the
         // color or mono runner come from the last pass that ran: one-tap normally, two-tap for
         // the excluded camera type.
         int width, height;

		// The four-tap measurement runs only for one CAMERA.FPGA value; for any other value
		// DEFECT_OFFSET_X_4T and Y_4T are neither measured nor written.
		if(Global.var.CAMERA.FPGA == "TG6") {

		    //we are in 4 tap high res.. find the pixel defects
		    FrmViewer.Viewerinstance.Text = "Finding Defect Offsets 4 Tap";
		    // Each pass follows the same order: set TAP_MODE, reset the camera, rebuild the viewer
		    // objects, size a fresh PDC_Img_0, enable PDC, grab, trigger once, copy the frame and
		    // measure.
		    Global.var.CAMERA.TAP_MODE =  4;
		    frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);
		    FrmViewer.Viewerinstance.CreateNewObjectsTest("4 Tap");

		    width = FrmViewer.m_Buffers.Width;
		    height = FrmViewer.m_Buffers.Height;

		    Global.var.PDC.PDC_Img_0 = new int[width, height];
		    System.Array.Clear(Global.var.PDC.PDC_Img_0, 0, Global.var.PDC.PDC_Img_0.Length);

		    // The enable command here is a fixed string, where the CMOS path sends
		    // CAMERA.ENABLE_PDC; the reply is kept in a local.
		    string send = SerialFunctions.strings.Send("{w041C0002FE}", true, "Load and Enable PDC"); // enable PDC, though not loaded yet..
		    restart_grab_clear();
		    Trigger.soft_trigger_delay();
		    // One trigger-and-wait runs before the copy in these CCD passes, against four in the
		    // CMOS path.
		    ImageProcessing.Copy_ROI(Global.var.PDC.PDC_Img_0, 0, 0, width, height);
		    // Results land in the four-tap fields; the two-tap and one-tap passes fill their own
		    // pairs, so no pass overwrites another's offsets.
		    get_offsets(out Global.var.PDC.DEFECT_OFFSET_X_4T, out Global.var.PDC.DEFECT_OFFSET_Y_4T, width, height);

		}

		// For every other camera type the four-tap objects are destroyed before the two-tap
		// rebuild; the excluded type skips this teardown.
		if (Global.var.CAMERA.CAM_TYPE != "Recce 5P5"){ // not on Recce's
			stop_acq_destroy();
		}
        
        //we are in 2 tap high res.. find the pixel defects
        FrmViewer.Viewerinstance.Text = "Finding Defect Offsets 2 Tap";
        // The two-tap pass has no condition, so DEFECT_OFFSET_X_2T and Y_2T are measured on every
        // CCD run.
        Global.var.CAMERA.TAP_MODE = 2;
        frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);
        FrmViewer.Viewerinstance.CreateNewObjectsTest("2 Tap");


        width = FrmViewer.m_Buffers.Width;
        height = FrmViewer.m_Buffers.Height;

        // A new array sized to the two-tap buffer replaces the four-tap capture before Copy_ROI
        // fills it.
        Global.var.PDC.PDC_Img_0 = new int[width, height];
        System.Array.Clear(Global.var.PDC.PDC_Img_0, 0, Global.var.PDC.PDC_Img_0.Length);

        string myString =  SerialFunctions.strings.Send("{w041C0002FE}", true, "Load and Enable PDC"); // enable PDC, though not loaded yet..
        restart_grab_clear();
        Trigger.soft_trigger_delay();
        ImageProcessing.Copy_ROI(Global.var.PDC.PDC_Img_0, 0, 0, width, height);
        get_offsets(out Global.var.PDC.DEFECT_OFFSET_X_2T, out Global.var.PDC.DEFECT_OFFSET_Y_2T, width, height);

	// The one-tap pass is skipped for the excluded camera type; for that type DEFECT_OFFSET_X_1T
	// and Y_1T keep whatever values the fields already held.
	if(Global.var.CAMERA.CAM_TYPE != "Recce 5P5") { // not on Recce's
	        stop_acq_destroy();
	        FrmViewer.Viewerinstance.Text = "Finding Defect Offsets 1 Tap";
	        Global.var.CAMERA.TAP_MODE = 1;
	        frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);
	        FrmViewer.Viewerinstance.CreateNewObjectsTest("1 Tap");

	        width = FrmViewer.m_Buffers.Width;
	        height = FrmViewer.m_Buffers.Height;

	        Global.var.PDC.PDC_Img_0 = new int[width, height];
	        System.Array.Clear(Global.var.PDC.PDC_Img_0, 0, Global.var.PDC.PDC_Img_0.Length);
	        myString = SerialFunctions.strings.Send("{w041C0002FE}", true, "Load and Enable PDC"); // enable PDC, though not loaded yet..
	        restart_grab_clear();
	        Trigger.soft_trigger_delay();
	        ImageProcessing.Copy_ROI(Global.var.PDC.PDC_Img_0, 0, 0, width, height);
	        // These one-tap offsets are written to the camera further down only when the same
	        // camera-type test passes again.
	        get_offsets(out Global.var.PDC.DEFECT_OFFSET_X_1T, out Global.var.PDC.DEFECT_OFFSET_Y_1T, width, height);

	}
        // set the offset defects for 2 tap, 4 tap, 1 tap pages

		if(Global.var.CAMERA.FPGA == "TG6") {
	        // PDC is disabled before the offset writes, and nothing later in this method enables
	        // it; the runners and write_defect_table_to_camera send their own enable commands.
	        FrmViewer.Viewerinstance.Text = "Writing 4 Tap Offsets to Camera Memory";
	        // turn off PDC while loading
	        myString = SerialFunctions.strings.Send("{w041c0006fa}", true, "Disable PDC");

	        // Four-tap offsets go to address 0x9000 at 0x64 and 0x66; the two- and one-tap pairs
	        // use other offsets in that area, and the non-matching FPGA branch uses register
	        // commands instead.
	        myString = Global.var.PDC.DEFECT_OFFSET_X_4T.ToString("X");
	        myString = SerialFunctions.strings.Make_4(myString);
	        SerialFunctions.strings.WriteCameraEEPROM(myString, 0x9000, 0x64, "Wr Quad PDM H");
	        myString = Global.var.PDC.DEFECT_OFFSET_Y_4T.ToString("X");
	        myString = SerialFunctions.strings.Make_4(myString);
	        SerialFunctions.strings.WriteCameraEEPROM(myString, 0x9000, 0x66, "Wr Quad PDM V");
		}

        FrmViewer.Viewerinstance.Text = "Writing 2 Tap Offsets to Camera Memory";
		// For the matching FPGA the two-tap pair goes into EEPROM; otherwise each value is loaded
		// with WriteCamera and then followed by a fixed command string.
		if(Global.var.CAMERA.FPGA == "TG6") {
	        myString = Global.var.PDC.DEFECT_OFFSET_X_2T.ToString("X");
	        myString = SerialFunctions.strings.Make_4(myString);
	        SerialFunctions.strings.WriteCameraEEPROM(myString, 0x9000, 0x24, "Wr Dual PDM H");
	        myString = Global.var.PDC.DEFECT_OFFSET_Y_2T.ToString("X");
	        myString = SerialFunctions.strings.Make_4(myString);
	        SerialFunctions.strings.WriteCameraEEPROM(myString, 0x9000, 0x26, "Wr Dual PDM V");
		}
		else {
			myString = Global.var.PDC.DEFECT_OFFSET_X_2T.ToString("X");
	        myString = SerialFunctions.strings.Make_4(myString);
	        // Both WriteCamera calls in this branch use the same "03", "0c" arguments with only
	        // the value changing, so the fixed Send after each is what differs between the
	        // horizontal and vertical writes; each Send must follow its own WriteCamera call.
	        SerialFunctions.strings.WriteCamera("03", "0c", myString, "Wr D PDM H");
	        myString =  SerialFunctions.strings.Send("{w030e03af4e}", true, "Wr D PDM H");
	        myString = Global.var.PDC.DEFECT_OFFSET_Y_2T.ToString("X");
	        myString = SerialFunctions.strings.Make_4(myString);
	        SerialFunctions.strings.WriteCamera("03", "0c", myString, "Wr D PDM V");
	        myString =  SerialFunctions.strings.Send("{w030e03b04d}", true, "Wr D PDM V");
		}
		// No one-tap write for the excluded camera type, matching the skipped one-tap measurement.
		if(Global.var.CAMERA.CAM_TYPE != "Recce 5P5") {	// no 1 tap defects on recce
		        FrmViewer.Viewerinstance.Text = "Writing 1 Tap Offsets to Camera Memory";
		        // This test reads Global.var.CameraType, a different field from the
		        // CAMERA.CAM_TYPE used by the other camera-type checks in this class, and chooses
		        // EEPROM writes or the register-command pairs.
		        if(Global.var.CameraType != "RMV-71M") {
		            myString = Global.var.PDC.DEFECT_OFFSET_X_1T.ToString("X");
		            myString = SerialFunctions.strings.Make_4(myString);
		            SerialFunctions.strings.WriteCameraEEPROM(myString, 0x9000, 0x9D, "Wr Single PDM H");
		            myString = Global.var.PDC.DEFECT_OFFSET_Y_1T.ToString("X");
		            myString = SerialFunctions.strings.Make_4(myString);
		            SerialFunctions.strings.WriteCameraEEPROM(myString, 0x9000, 0xA0, "Wr Single PDM V");
		        }
		        else {
			myString = Global.var.PDC.DEFECT_OFFSET_X_1T.ToString("X");
			myString = SerialFunctions.strings.Make_4(myString);
			SerialFunctions.strings.WriteCamera("03", "0c", myString, "Wr S PDM H");
			myString =  SerialFunctions.strings.Send("{w030e03cc31}", true, "Wr S PDM H");
			myString = Global.var.PDC.DEFECT_OFFSET_Y_1T.ToString("X");
			myString = SerialFunctions.strings.Make_4(myString);
			SerialFunctions.strings.WriteCamera("03", "0c", myString, "Wr S PDM V");
			myString =  SerialFunctions.strings.Send("{w030e03cd30}", true, "Wr S PDM V");
		        }
		}
        // The runner follows CAMERA.COLOR and, for color cameras, CAMERA.TRUESENSE; each runner
        // receives the width and height of the last tap mode configured.
        if (Global.var.CAMERA.COLOR)
        {
            if (Global.var.CAMERA.TRUESENSE)
            {
                run_color_truesense_PDC(width, height);
            }
            else
            {
                run_color_PDC(width, height);
            }
        }
        else
        {
            run_mono_PDC(width, height);
        }
		// Restores the caller's TAP_MODE and resets the camera to it, but the viewer object set
		// rebuilt afterwards is chosen by camera type alone, not from ref_tap.
		Global.var.CAMERA.TAP_MODE = ref_tap;
		stop_acq_destroy();
		frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);
		if(Global.var.CAMERA.CAM_TYPE == "Recce 5P5") {
			FrmViewer.Viewerinstance.CreateNewObjectsTest("2 Tap");
		}
		else {
       		   FrmViewer.Viewerinstance.CreateNewObjectsTest("4 Tap");
		}
    }
	 //**************************************************+++++++

    static public void run_color_truesense_PDC(int width, int height) 
    {
        // This one form instance is shown modally before the pan, red and blue passes; each
        // ShowDialog blocks this method until the form is closed.
        Form form1 = new frmTestSetup();
        Global.var.PDC.FROM_PDC = true;


//*********
//setup for DN level 
//*********
        FrmViewer.Viewerinstance.Text = "Setting Green Exposure for DN";
        // The target level is BRIGHT_THRESH_TEST_LEVEL times 4095, truncated to int; for example
        // 0.5 gives (int)2047.5, which is 2047.
        frmTestSetup.Setupinstance.set_exposure_for_DN_Truesense((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Color.Green);

//diable the PDC defect, since this is the test for defects
        SerialFunctions.strings.Send (Global.var.CAMERA.DISABLE_PDC, true, "Disable PDC");

//******
//green areas
//******
        int current_x, current_y;
        // cur_avg holds either the whole-frame average or the current tile's average; av_enclosing
        // holds the threshold handed to the marking calls and is recomputed for the bright and
        // dark phases.
        double av_enclosing, cur_avg;
        // defect_count is passed into each marking call and comes back through out, so it grows
        // across tiles and across the bright and dark phases of one pass.
        int defect_count;

        // While SAVEDIP is false, none of the LoadSaveDlg save dialogs inside the passes open.
        bool SAVEDIP = false; // used for debug

        LoadSaveDlg frame_save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);

        // Runs once, or twice with VERIFY_DEFECTS: the first pass finds and loads, then sets
        // DEFECTS_VERIFIED, and the second pass breaks at its end; with DETECT_ONLY set the while
        // test ends the loop after the first pass even when the flag was set.
        do
        {
            FrmViewer.Viewerinstance.light_panel_on();


            // On the verify pass PDC is enabled again, so the frames measured include the
            // correction loaded by the first pass.
            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                SerialFunctions.strings.Send (Global.var.CAMERA.ENABLE_PDC, true, "Enable PDC");
            }

            // drkish. 
            defect_count = 0;
            // Rows are reset to empty strings before marking, so rows at or beyond defect_count
            // stay empty through sorting and packing.
            clear_defect_table();
            // Five trigger-and-wait cycles run after the panel turns on and before the whole-frame
            // average is taken.
            Trigger.trigger_delay_n(5);

            // The whole-frame green average sets one bright threshold for every tile; an average
            // of 2000 with BRIGHT_THRESH_PERCENT 1.2 gives 2400.
            cur_avg = ImageProcessing.Average_ROI_Truesense(0, 0, width, height, Color.Green);
            av_enclosing = cur_avg * Global.var.PDC.BRIGHT_THRESH_PERCENT;
            // normal eexposure for bright

//bright pass of green pixels

            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Verifying Green Bright Field Defects";
            }
            else
            {
                FrmViewer.Viewerinstance.Text = "Finding Green Bright Field Defects";
            }

            // Tiles of DEFECT_X_ROI by DEFECT_Y_ROI are visited column by column; these while
            // loops also visit a last partial tile, so with width 100 and a 30-pixel ROI, x takes
            // 0, 30, 60 and 90.
            current_x = 0;
            while (current_x < width)
            {
                current_y = 0;
                while (current_y < height)
                {
                    cur_avg = ImageProcessing.Average_ROI_Truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Color.Green);
                    // Receives the frame size besides the tile, the tile average and the
                    // whole-frame threshold, and appends any defects after the current
                    // defect_count.
                    ImageProcessing.mark_bright_defect_truesense(width, height, current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, cur_avg, av_enclosing, out defect_count, defect_count, Color.Green);
                    current_y += Global.var.PDC.DEFECT_Y_ROI;
                }
                current_x += Global.var.PDC.DEFECT_X_ROI;
            }

            // the defects are still in the table

            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }

            // Switching the panel off before the dark phase makes the next frames a dark field for
            // the same tiles.
            FrmViewer.Viewerinstance.light_panel_off();

            // take the dark picture.. using average as threashold
            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Verifying Green Dark Field Defects";
            }
            else
            {
                FrmViewer.Viewerinstance.Text = "Finding Green Dark Field Defects";
            }

            // The dark threshold is the fixed DARK_THRESH_DN value and not derived from any
            // average; the tile average is still passed beside it.
            av_enclosing = Global.var.PDC.DARK_THRESH_DN;

            Trigger.trigger_delay_n(5);

            current_x = 0;
            while (current_x < width)
            {
                current_y = 0;
                while (current_y < height)
                {
                    cur_avg = ImageProcessing.Average_ROI_Truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Color.Green);
                    ImageProcessing.mark_dark_defect_truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, cur_avg, av_enclosing, out defect_count, defect_count, Color.Green);
                    current_y += Global.var.PDC.DEFECT_Y_ROI;
                }
                current_x += Global.var.PDC.DEFECT_X_ROI;
            }

            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }

//raw file is file before sorting
            FrmViewer.Viewerinstance.Text = "Writing Raw Green Defect File";
            // The raw file holds the bright and dark defects in the order found; on a verify pass
            // the name becomes ##GREENDEFECT_verify.csv.
            save_raw_defect_table_to_file(defect_count, "GREEN");


            FrmViewer.Viewerinstance.Text = "Sorting Green Defects";
            // On a verify pass sort_defects leaves the order unchanged, so the verify-named files
            // below hold found order.
            sort_defects(defect_count);
            string myfilename;
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_SORTWDUPS.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_SORTWDUPS_verify.csv";
            }
            // Fields go out as x, y, table column 3, column 4, then column 2, matching the
            // header's Average, Pixel Value and Defect Type order.
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + defect_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
            // Returns defect_count less the duplicates, but duplicates are only marked XXX in x
            // and y; the file below still lists all defect_count rows with the marks visible.
            int packed_count = mark_duplicate_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_MARKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_MARKED_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + defect_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            // Packing drops the XXX rows and empties every row past the packed count, so this
            // file's header shows packed_count while its loop prints defect_count rows; with 10
            // found and 2 duplicates, the last two rows print as empty fields.
            packed_count = pack_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_PACKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_PACKED_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + packed_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            FrmViewer.Viewerinstance.Text = "Figuring Green Defect Corrections";
            // Correction codes are set only on the first packed_count rows, grouping neighbors
            // that share a y coordinate.
            set_defect_correction_truesense(packed_count, "GREEN");

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Writing " + packed_count + " Green Defects to Camera";
            }
            // Writes ##GREENDEFECT_CORRECTED.csv, which merge_defect_files_truesense reads later;
            // on a verify pass nothing is written, so the first pass's file remains.
            save_sorted_defect_table_to_file(packed_count, "GREEN");
            // sends to camera from the defect table
            if (!Global.var.PDC.DETECT_ONLY)
            {
                // Loads the green table into camera memory at DEFECT_BASE_ADDR; skipped in
                // detect-only mode and, inside the method, on a verify pass.
                write_defect_table_to_camera(packed_count);
            }

            // Setting DEFECTS_VERIFIED here before looping is what turns the next pass into a
            // verify pass; without VERIFY_DEFECTS, or once verified, the loop breaks.
            if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)
            {
                Global.var.PDC.DEFECTS_VERIFIED = true;
            }
            else
            {
                break;
            }
        } while (!Global.var.PDC.DETECT_ONLY);

// get rid of the defect
        clear_defect_eeprom();
// clear the defect code for next test
        defect_count = 0;
        // The camera table was cleared just before this, so the next color's captures start
        // without the green corrections loaded; the software table is emptied as well.
        clear_defect_table();
        // Reset so the next color's first pass runs in find mode again.
        Global.var.PDC.DEFECTS_VERIFIED = false;
// diable the PDC defect, since this is the test for defects
        SerialFunctions.strings.Send (Global.var.CAMERA.DISABLE_PDC, true, "Disable PDC");

//******
//gray areas
//******
        Global.var.ROI.TEST_COLOR = Color.Gray;
        // TEST_COLOR is set before the modal form opens and CAMERA_SETUP is cleared; the pan
        // exposure is set only after the form closes.
        Global.var.CAMERA_SETUP = false;
        form1.ShowDialog();
//*********
//setup for DN level 
//*********
        //gray exposure setup
        FrmViewer.Viewerinstance.Text = "Setting Pan Exposure for DN";
        // Pan exposure uses Color.Gray with the same target formula as green.
        frmTestSetup.Setupinstance.set_exposure_for_DN_Truesense((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Color.Gray);

        do
        {
            FrmViewer.Viewerinstance.light_panel_on();

            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                SerialFunctions.strings.Send (Global.var.CAMERA.ENABLE_PDC, true, "Enable PDC");     // enable PDC, though not loaded yet..
            }
            FrmViewer.Viewerinstance.light_panel_on();

            defect_count = 0;
            clear_defect_table();

            Trigger.trigger_delay_n(5);



            // The pan average is taken right after the five trigger-and-wait cycles; with SAVEDIP
            // on, the dialog after it would save that same frame.
            cur_avg = ImageProcessing.Average_ROI_Truesense(0, 0, width, height, Color.Gray);
            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }

            // One bright threshold for every pan tile, built the same way as for green.
            av_enclosing = cur_avg * Global.var.PDC.BRIGHT_THRESH_PERCENT;
            // normal eexposure for bright

//bright pass of pan pixels

            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Verifying Pan Bright Field Defects";
            }
            else
            {
                FrmViewer.Viewerinstance.Text = "Finding Pan Bright Field Defects";
            }

            // Same while-loop tiling as green, including a partial last tile, but averaging and
            // marking on Color.Gray.
            current_x = 0;
            while (current_x < width)
            {
                current_y = 0;
                while (current_y < height)
                {
                    cur_avg = ImageProcessing.Average_ROI_Truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Color.Gray);
                    ImageProcessing.mark_bright_defect_truesense(width, height, current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, cur_avg, av_enclosing, out defect_count, defect_count, Color.Gray);
                    current_y += Global.var.PDC.DEFECT_Y_ROI;
                }
                current_x += Global.var.PDC.DEFECT_X_ROI;
            }

            // the defects are still in the table

            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }
            FrmViewer.Viewerinstance.light_panel_off();

            // take the dark picture.. using average as threashold
            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Verifying Pan Dark Field Defects";
            }
            else
            {
                FrmViewer.Viewerinstance.Text = "Finding Pan Dark Field Defects";
            }

            // The pan dark phase uses the same fixed DARK_THRESH_DN threshold as green.
            av_enclosing = Global.var.PDC.DARK_THRESH_DN;

            Trigger.trigger_delay_n(5);

            current_x = 0;
            while (current_x < width)
            {
                current_y = 0;
                while (current_y < height)
                {
                    cur_avg = ImageProcessing.Average_ROI_Truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Color.Gray);
                    ImageProcessing.mark_dark_defect_truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, cur_avg, av_enclosing, out defect_count, defect_count, Color.Gray);
                    current_y += Global.var.PDC.DEFECT_Y_ROI;
                }
                current_x += Global.var.PDC.DEFECT_X_ROI;
            }

            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }

//raw file is file before sorting
            FrmViewer.Viewerinstance.Text = "Writing Raw Pan Defect File";
            // Raw pan results go to ##PANDEFECT_RAW.csv, or ##PANDEFECT_verify.csv on a verify
            // pass.
            save_raw_defect_table_to_file(defect_count, "PAN");


            FrmViewer.Viewerinstance.Text = "Sorting Pan Defects";
            sort_defects(defect_count);
            string myfilename;
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##PANDEFECT_SORTWDUPS.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##PANDEFECT_SORTWDUPS_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + defect_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
            // Duplicates are found only between neighboring rows, which is why the sort has to run
            // before this.
            int packed_count = mark_duplicate_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##PANDEFECT_MARKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##PANDEFECT_MARKED_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + defect_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            // After packing, rows 0 to packed_count - 1 hold the unique pan defects in y-then-x
            // order.
            packed_count = pack_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##PANDEFECT_PACKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##PANDEFECT_PACKED_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + packed_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            FrmViewer.Viewerinstance.Text = "Figuring Pan Defect Corrections";
            // Pan corrections use the same rules as green; the color name given does not enter
            // into the codes chosen.
            set_defect_correction_truesense(packed_count, "PAN");

            // Unlike the green pass, the sorted file is saved before the status text, and the
            // status text shows defect_count, the count before packing.
            save_sorted_defect_table_to_file(packed_count, "PAN");
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Writing " + defect_count + " Pan Defects to Camera";
            }

            if (!Global.var.PDC.DETECT_ONLY)
            {
                // The pan table replaces whatever the camera held, since
                // write_defect_table_to_camera clears the table first.
                write_defect_table_to_camera(packed_count); // sends to camera from the defect table
            }

            // Same two-pass control as green: VERIFY_DEFECTS asks for one more pass, and the flag
            // set here makes it a verify pass.
            if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)
            {
                Global.var.PDC.DEFECTS_VERIFIED = true;
            }
            else
            {
                break;
            }
        } while (!Global.var.PDC.DETECT_ONLY);

        // get rid of the defect
        clear_defect_eeprom();
        // clear the defect code for next test
        defect_count = 0;
        // Empties the software table after the camera table was cleared, so the red pass starts
        // from nothing.
        clear_defect_table();
        Global.var.PDC.DEFECTS_VERIFIED = false;
        // diable the PDC defect, since this is the test for defects
        SerialFunctions.strings.Send (Global.var.CAMERA.DISABLE_PDC, true, "Disable PDC");

//******
//red areas
//******
        Global.var.ROI.TEST_COLOR = Color.Red;
        // TEST_COLOR becomes red before the modal form; CAMERA_SETUP is cleared the same way as
        // before the pan pass.
        Global.var.CAMERA_SETUP = false;

        form1.ShowDialog();
//*********
//setup for DN level 
//*********
        //red exposure setup
        FrmViewer.Viewerinstance.Text = "Setting Red Exposure for DN";
        // Red exposure target uses the same formula; only the color argument changes.
        frmTestSetup.Setupinstance.set_exposure_for_DN_Truesense((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Color.Red);

        do
        {
            FrmViewer.Viewerinstance.light_panel_on();

            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                SerialFunctions.strings.Send (Global.var.CAMERA.ENABLE_PDC, true, "Enable PDC");     // enable PDC, though not loaded yet..
            }
            defect_count = 0;
            clear_defect_table();
            Trigger.trigger_delay_n(5);

            // Whole-frame red average taken after five trigger-and-wait cycles; multiplied by
            // BRIGHT_THRESH_PERCENT it becomes the bright threshold for every red tile.
            cur_avg = ImageProcessing.Average_ROI_Truesense(0, 0, width, height, Color.Red);
            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }

            av_enclosing = cur_avg * Global.var.PDC.BRIGHT_THRESH_PERCENT;
            // normal eexposure for bright

//bright pass of red pixels

            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Verifying Red Bright Field Defects";
            }
            else
            {
                FrmViewer.Viewerinstance.Text = "Finding Red Bright Field Defects";
            }

            // Red and blue use for loops that stop at width - DEFECT_X_ROI, so only whole tiles
            // are scanned; with width 100 and ROI 30, x takes 0, 30 and 60, and columns 90 to 99
            // are never averaged.
            for (current_x = 0; current_x <= width - Global.var.PDC.DEFECT_X_ROI; current_x += Global.var.PDC.DEFECT_X_ROI)
            {
                for (current_y = 0; current_y <= height - Global.var.PDC.DEFECT_Y_ROI; current_y += Global.var.PDC.DEFECT_Y_ROI)
                {
                    cur_avg = ImageProcessing.Average_ROI_Truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Color.Red);
                    ImageProcessing.mark_bright_defect_truesense(width, height, current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, cur_avg, av_enclosing, out defect_count, defect_count, Color.Red);
                }
            }

            // the defects are still in the table

            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }
            FrmViewer.Viewerinstance.light_panel_off();
            // take the dark picture.. using average as threashold
            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Verifying Red Dark Field Defects";
            }
            else
            {
                FrmViewer.Viewerinstance.Text = "Finding Red Dark Field Defects";
            }

            // Same fixed dark threshold as the green and pan passes.
            av_enclosing = Global.var.PDC.DARK_THRESH_DN;

            Trigger.trigger_delay_n(5);

            for (current_x = 0; current_x <= width - Global.var.PDC.DEFECT_X_ROI; current_x += Global.var.PDC.DEFECT_X_ROI)
            {
                for (current_y = 0; current_y <= height - Global.var.PDC.DEFECT_Y_ROI; current_y += Global.var.PDC.DEFECT_Y_ROI)
                {
                    cur_avg = ImageProcessing.Average_ROI_Truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Color.Red);
                    ImageProcessing.mark_dark_defect_truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, cur_avg, av_enclosing, out defect_count, defect_count, Color.Red);
                }
            }

            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }

//raw file is file before sorting
            FrmViewer.Viewerinstance.Text = "Writing Raw Red Defect File";
            // Raw red results go to ##REDDEFECT_RAW.csv, or the _verify name on a verify pass.
            save_raw_defect_table_to_file(defect_count, "RED");



            FrmViewer.Viewerinstance.Text = "Sorting Red Defects";
            sort_defects(defect_count);
            string myfilename;
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_SORTWDUPS.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_SORTWDUPS_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + defect_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
            // Marks consecutive repeats of the same x and y after the sort; the returned count
            // excludes them.
            int packed_count = mark_duplicate_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_MARKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_MARKED_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + defect_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            // Compacts the table so the first packed_count rows are unique red defects.
            packed_count = pack_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_PACKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_PACKED_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + packed_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }



            FrmViewer.Viewerinstance.Text = "Figuring Red Defect Corrections";
            // Red corrections are chosen from row grouping and edge position, the same rules as
            // the other colors here.
            set_defect_correction_truesense(packed_count, "RED");


            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Writing " + defect_count + " Red Defects to Camera";
            }
            // Writes ##REDDEFECT_CORRECTED.csv on the find pass only; the merge at the end reads
            // it.
            save_sorted_defect_table_to_file(packed_count, "RED");
            if (!Global.var.PDC.DETECT_ONLY)
            {
                write_defect_table_to_camera(packed_count); // sends to camera from the defect table
            }

            // A verify pass repeats the red scans with the loaded table in effect, and only its
            // raw file is kept.
            if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)
            {
                Global.var.PDC.DEFECTS_VERIFIED = true;
            }
            else
            {
                break;
            }
        } while (!Global.var.PDC.DETECT_ONLY);

// get rid of the defect
        clear_defect_eeprom();
// clear the defect code for next test
        defect_count = 0;
        // The red pass leaves an empty software table and, just before this, an empty camera
        // table.
        clear_defect_table();
        Global.var.PDC.DEFECTS_VERIFIED = false;
// diable the PDC defect, since this is the test for defects
        SerialFunctions.strings.Send (Global.var.CAMERA.DISABLE_PDC, true, "Disable PDC");

//******
//blue areas
//******
        Global.var.ROI.TEST_COLOR = Color.Blue;
        // TEST_COLOR becomes blue before the form; CAMERA_SETUP is cleared again.
        Global.var.CAMERA_SETUP = false;

        form1.ShowDialog();
//*********
//setup for DN level 
//*********
        //blue exposure setup
        FrmViewer.Viewerinstance.Text = "Setting Blue Exposure for DN";
        // Blue exposure target, same formula as the other colors.
        frmTestSetup.Setupinstance.set_exposure_for_DN_Truesense((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Color.Blue);
        do
        {
            FrmViewer.Viewerinstance.light_panel_on();

            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                SerialFunctions.strings.Send (Global.var.CAMERA.ENABLE_PDC, true, "Enable PDC");     // enable PDC, though not loaded yet..
            }
            defect_count = 0;
            clear_defect_table();

            Trigger.trigger_delay_n(5);

            // Whole-frame blue average for the bright threshold.
            cur_avg = ImageProcessing.Average_ROI_Truesense(0, 0, width, height, Color.Blue);
            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }

            av_enclosing = cur_avg * Global.var.PDC.BRIGHT_THRESH_PERCENT;
            // normal eexposure for bright

//bright pass of blue pixels

            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Verifying Blue Bright Field Defects";
            }
            else
            {
                FrmViewer.Viewerinstance.Text = "Finding Blue Bright Field Defects";
            }

            // Whole tiles only, as in the red pass.
            for (current_x = 0; current_x <= width - Global.var.PDC.DEFECT_X_ROI; current_x += Global.var.PDC.DEFECT_X_ROI)
            {
                for (current_y = 0; current_y <= height - Global.var.PDC.DEFECT_Y_ROI; current_y += Global.var.PDC.DEFECT_Y_ROI)
                {
                    cur_avg = ImageProcessing.Average_ROI_Truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Color.Blue);
                    ImageProcessing.mark_bright_defect_truesense(width, height, current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, cur_avg, av_enclosing, out defect_count, defect_count, Color.Blue);
                }
            }

            // the defects are still in the table

            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }
            FrmViewer.Viewerinstance.light_panel_off();
            // take the dark picture.. using average as threashold
            if (Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Verifying Blue Dark Field Defects";
            }
            else
            {
                FrmViewer.Viewerinstance.Text = "Finding Blue Dark Field Defects";
            }

            // Fixed dark threshold again.
            av_enclosing = Global.var.PDC.DARK_THRESH_DN;

            Trigger.trigger_delay_n(5);

            for (current_x = 0; current_x <= width - Global.var.PDC.DEFECT_X_ROI; current_x += Global.var.PDC.DEFECT_X_ROI)
            {
                for (current_y = 0; current_y <= height - Global.var.PDC.DEFECT_Y_ROI; current_y += Global.var.PDC.DEFECT_Y_ROI)
                {
                    cur_avg = ImageProcessing.Average_ROI_Truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Color.Blue);
                    ImageProcessing.mark_dark_defect_truesense(current_x, current_y, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, cur_avg, av_enclosing, out defect_count, defect_count, Color.Blue);
                }
            }

            if (SAVEDIP)
            {
                LoadSaveDlg save_dlg = new LoadSaveDlg(FrmViewer.m_Buffers, false, false);
                save_dlg.ShowDialog();
                save_dlg.Dispose();
            }

//raw file is file before sorting
            FrmViewer.Viewerinstance.Text = "Writing Raw Blue Defect File";
            // Raw blue results go to ##BLUEDEFECT_RAW.csv or its _verify name.
            save_raw_defect_table_to_file(defect_count, "BLUE");

            FrmViewer.Viewerinstance.Text = "Sorting Blue Defects";
            sort_defects(defect_count);
            string myfilename;
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_SORTWDUPS.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_SORTWDUPS_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + defect_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
            // Duplicates are only marked here; pack_defects removes them next.
            int packed_count = mark_duplicate_defects(defect_count);
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_MARKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_MARKED_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + defect_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            // Packed blue table feeds the correction step and the CORRECTED file.
            packed_count = pack_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_PACKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_PACKED_verify.csv";
            }
            using (StreamWriter writer = new StreamWriter(myfilename))
            {
                writer.WriteLine("# Defects ," + packed_count);
                writer.WriteLine("Defect X,Defect Y,Average,Pixel Value,Defect Type");
                for (int i = 0; i < defect_count; i++)
                {
                    writer.WriteLine(Global.var.PDC.DEFECTS[i, 0] + "," + Global.var.PDC.DEFECTS[i, 1] + "," + Global.var.PDC.DEFECTS[i, 3] + "," + Global.var.PDC.DEFECTS[i, 4] + "," + Global.var.PDC.DEFECTS[i, 2]);
                }
                writer.Close();
            }

            FrmViewer.Viewerinstance.Text = "Figuring Blue Defect Corrections";
            // Blue correction codes follow the same grouping rules as the other colors.
            set_defect_correction_truesense(packed_count, "BLUE");


            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                FrmViewer.Viewerinstance.Text = "Writing " + defect_count + " Blue Defects to Camera";
            }
            // Writes ##BLUEDEFECT_CORRECTED.csv, the last of the four files the merge reads.
            save_sorted_defect_table_to_file(packed_count, "BLUE");
            if (!Global.var.PDC.DETECT_ONLY)
            {
                write_defect_table_to_camera(packed_count); // sends to camera from the defect table
            }

            if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)
            {
                Global.var.PDC.DEFECTS_VERIFIED = true;
            }
            else
            {
                break;
            }
        } while (!Global.var.PDC.DETECT_ONLY);
        // After the blue loop the flag is cleared but the camera table is not;
        // write_defect_table_to_camera clears it itself before the final load.
        Global.var.PDC.DEFECTS_VERIFIED = false;
// diable the PDC defect, since this is the test for defects
        SerialFunctions.strings.Send (Global.var.CAMERA.DISABLE_PDC, true, "Disable PDC");


        FrmViewer.Viewerinstance.Text = "Merging Data Files";


// clear the defect code for next test
        defect_count = 0;
        // The merge refills DEFECTS from files, so the table is emptied first.
        clear_defect_table();
        // Joins the green, red, blue and pan CORRECTED files into ##MERGE_DEFECT.csv, taking the
        // serial number from the green file's header.
        merge_defect_files_truesense();

        // Reads ##MERGE_DEFECT.csv back, drops terminator rows, sorts all colors together and
        // returns the combined count used for the load.
        defect_count = final_sort();

// now write our defect table:



        FrmViewer.Viewerinstance.Text = "Loading " + defect_count.ToString("#0") + " to Camera";
        // Cleared right before the load, because write_defect_table_to_camera returns without
        // writing while the flag is true.
        Global.var.PDC.DEFECTS_VERIFIED = false;
        if (!Global.var.PDC.DETECT_ONLY)
        {
            // The merged table of all four colors replaces the blue-only table left in the camera.
            write_defect_table_to_camera(defect_count); // sends to camera from the defect table
        }

        // Marks the test done; the viewer is then set back to the green filter.
        Global.var.PDC_PROCESSING_COMPLETE = true;

        // resetting back to defaults
        FrmViewer.Viewerinstance.Text = "Pixel Defect Test Complete";
        FrmViewer.Viewerinstance.select_filter("Green");
		
    }
	
	//***************************************************+
	//***************************************************+

	static public void run_color_PDC(int width, int height)
	{
	//*********
	//setup for DN level 
	//*********
        FrmViewer.Viewerinstance.light_panel_on();
        FrmViewer.Viewerinstance.Text = "Setting Green Exposure for DN";
        // set_DN is called on the class with the green row and column offsets and STEP; the same
        // three values go unchanged to every green average and marking call in this pass.
        frmTestSetup.set_DN((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Color.Green, Global.var.ROI.GREEN_ROW_OFFSET, Global.var.ROI.GREEN_COLUMN_OFFSET, Global.var.ROI.STEP);

	//diable the PDC defect, since this is the test for defects
	    SerialFunctions.strings.Send ("{w041C0006FA}", true, "Disable PDC");

	//******
	//green areas
	//******

		int x_loop, y_loop;
		// average_2t holds whole-frame or per-tile averages and average_enclosing the current
		// threshold, recomputed for each phase.
		double average_2t, average_enclosing;
		int defect_count;

		// One setup form shown modally before the red and blue passes; each ShowDialog blocks
		// until it closes.
		Form form1 = new frmTestSetup ();
		Global.var.PDC.FROM_PDC = true;

		// Same find-then-verify loop as the truesense runner: a second pass only with
		// VERIFY_DEFECTS, and none with DETECT_ONLY.
		do
		{
			FrmViewer.Viewerinstance.light_panel_on();


			// The enable command on the verify pass is a fixed string labelled Load and Enable PDC
			// rather than CAMERA.ENABLE_PDC.
			if (Global.var.PDC.DEFECTS_VERIFIED)
				SerialFunctions.strings.Send ("{w041C0002FE}", true, "Load and Enable PDC");     // enable PDC, though not loaded yet..


		// darkish.
			defect_count = 0;
			clear_defect_table();
			// Five trigger-and-wait cycles after the panel turns on, before the whole-frame
			// average.
			Trigger.trigger_delay_n(5);



			
			// Whole-frame green average over the positions given by the green offsets and STEP;
			// multiplied by BRIGHT_THRESH_PERCENT it becomes the single bright threshold for every
			// tile.
			average_2t = ImageProcessing.Average_ROI_Color(0, 0, width, height, Global.var.ROI.GREEN_ROW_OFFSET, Global.var.ROI.GREEN_COLUMN_OFFSET, Global.var.ROI.STEP, Color.Green);
			average_enclosing = average_2t * Global.var.PDC.BRIGHT_THRESH_PERCENT;
			// normal eexposure for bright
			
		

		// bright pass of green pixels

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Green Bright Field Defects";
			}
			else
			{
				 FrmViewer.Viewerinstance.Text = "Finding Green Bright Field Defects";
			}

			 // Whole tiles only: x stops at width - DEFECT_X_ROI, so a right-hand strip narrower
			 // than one ROI is not scanned.
			 for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.GREEN_ROW_OFFSET, Global.var.ROI.GREEN_COLUMN_OFFSET, Global.var.ROI.STEP, Color.Green);
					// Receives the same green row and column offsets as the average call, and adds
					// any defects after defect_count.
					ImageProcessing.mark_bright_defect_color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Green, Global.var.ROI.GREEN_ROW_OFFSET, Global.var.ROI.GREEN_COLUMN_OFFSET);
				}
			}

		// the defects are still in the table

//**********************************
	

			FrmViewer.Viewerinstance.light_panel_off();
		

		// take the dark picture.. using average as threashold
			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				 FrmViewer.Viewerinstance.Text ="Verifying Green Dark Field Defects";
			}
			else
			{
				 FrmViewer.Viewerinstance.Text = "Finding Green Dark Field Defects";
			}

			// The dark phase uses DARK_THRESH_DN directly as its threshold.
			average_enclosing = Global.var.PDC.DARK_THRESH_DN;

			Trigger.trigger_delay_n(5);

			 for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.GREEN_ROW_OFFSET, Global.var.ROI.GREEN_COLUMN_OFFSET, Global.var.ROI.STEP, Color.Green);
					ImageProcessing.mark_dark_defect_color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Green, Global.var.ROI.GREEN_ROW_OFFSET, Global.var.ROI.GREEN_COLUMN_OFFSET);
				}
			}
			
		// raw file is file before sorting
			 FrmViewer.Viewerinstance.Text = "Writing Raw Green Defect File";
			// Raw green file, or its _verify name on a verify pass.
			save_raw_defect_table_to_file(defect_count, "GREEN");

			FrmViewer.Viewerinstance.Text = "Sorting Green Defects";
			// Sorts by y then x on the find pass only.
			sort_defects(defect_count);
            string myfilename;
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_SORTWDUPS.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_SORTWDUPS_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + defect_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}
		
			FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
			// Marks consecutive duplicates; the returned count excludes them.
			int packed_count = mark_duplicate_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_MARKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_MARKED_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + defect_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}

		    // The first packed_count rows now hold unique defects in y-then-x order.
		    packed_count = pack_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_PACKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_PACKED_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + packed_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}

			FrmViewer.Viewerinstance.Text = "Figuring Green Defect Corrections";
			// Color CCD runs use the CMOS correction rules, where two row neighbors count as
			// adjacent only when their x values differ by 2 on a color camera.
			set_defect_correction_CMOS(packed_count, "GREEN");

			if ( ! Global.var.PDC.DEFECTS_VERIFIED )
			{
				FrmViewer.Viewerinstance.Text = "Writing " + defect_count + " Green Defects to Camera";
			}
			// ##GREENDEFECT_CORRECTED.csv is the input the sorted merge reads at the end of this
			// method.
			save_sorted_defect_table_to_file(packed_count, "GREEN");
			if ( !Global.var.PDC.DETECT_ONLY )
			{
				// Skipped in detect-only mode and, inside the method, on a verify pass.
				write_defect_table_to_camera(packed_count);	// sends to camera from the defect table
			}

			// The flag set here makes the next iteration a verify pass; the pass after that
			// breaks.
			if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)	// find them one more time
			{
				Global.var.PDC.DEFECTS_VERIFIED = true;

			}
			else
			{
				break;
			}
		} while (!Global.var.PDC.DETECT_ONLY);

// get rid of the defect
		clear_defect_eeprom();
// clear the defect code for next test
		defect_count = 0;
		// Empties the software table after the camera table was cleared just before.
		clear_defect_table();
		Global.var.PDC.DEFECTS_VERIFIED = false;

// diable the PDC defect, since this is the test for defects
		SerialFunctions.strings.Send ("{w041C0006FA}", true, "Disable PDC");

	//******
	//red areas
	//******
		Global.var.ROI.TEST_COLOR = Color.Red;
		// TEST_COLOR and CAMERA_SETUP are set before the modal form, as for the other colors.
		Global.var.CAMERA_SETUP = false;

		// setup the camera for red detect

		form1.ShowDialog();

	//*********
	//setup for DN level 
	//*********
	//red exposure setup
		FrmViewer.Viewerinstance.Text = "Setting Red Exposure for DN";
		// Red exposure uses the red offsets, which also go to every red average and marking call.
		frmTestSetup.set_DN((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Color.Red, Global.var.ROI.RED_ROW_OFFSET, Global.var.ROI.RED_COLUMN_OFFSET, Global.var.ROI.STEP);

		do
		{
			FrmViewer.Viewerinstance.light_panel_on();

			if (Global.var.PDC.DEFECTS_VERIFIED)
				SerialFunctions.strings.Send ("{w041C0002FE}", true, "Load and Enable PDC");     // enable PDC, though not loaded yet..
			defect_count = 0;
			clear_defect_table();
			Trigger.trigger_delay_n(5);
			
			// Whole-frame red average over the red positions sets the bright threshold.
			average_2t = ImageProcessing.Average_ROI_Color(0, 0, width, height, Global.var.ROI.RED_ROW_OFFSET, Global.var.ROI.RED_COLUMN_OFFSET, Global.var.ROI.STEP, Color.Red);
			average_enclosing = average_2t * Global.var.PDC.BRIGHT_THRESH_PERCENT;
			// normal eexposure for bright

		// bright pass of red pixels

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Red Bright Field Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text="Finding Red Bright Field Defects";
			}

			// Whole tiles only, as in the green pass.
			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.RED_ROW_OFFSET, Global.var.ROI.RED_COLUMN_OFFSET, Global.var.ROI.STEP, Color.Red);
					ImageProcessing.mark_bright_defect_color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Red, Global.var.ROI.RED_ROW_OFFSET, Global.var.ROI.RED_COLUMN_OFFSET);
				}
			}

			FrmViewer.Viewerinstance.light_panel_off();

		// take the dark picture.. using average as threashold
			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Red Dark Field Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Red Dark Field Defects";
			}

			// Fixed dark threshold.
			average_enclosing = Global.var.PDC.DARK_THRESH_DN;

			Trigger.trigger_delay_n(5);

			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.RED_ROW_OFFSET, Global.var.ROI.RED_COLUMN_OFFSET, Global.var.ROI.STEP, Color.Red);
					ImageProcessing.mark_dark_defect_color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Red, Global.var.ROI.RED_ROW_OFFSET, Global.var.ROI.RED_COLUMN_OFFSET);
				}
			}

		// raw file is file before sorting
			FrmViewer.Viewerinstance.Text = "Writing Raw Red Defect File";
			// Raw red file, or its _verify name.
			save_raw_defect_table_to_file(defect_count, "RED");


			FrmViewer.Viewerinstance.Text = "Sorting Red Defects";
			sort_defects(defect_count);
            string myfilename;
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_SORTWDUPS.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_SORTWDUPS_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + defect_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}
		
			FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
			// Duplicates among the sorted red rows are marked here.
			int packed_count = mark_duplicate_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_MARKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_MARKED_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + defect_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}

		    // Compacts the red rows.
		    packed_count = pack_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_PACKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_PACKED_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + packed_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}

			FrmViewer.Viewerinstance.Text = "Figuring Red Defect Corrections";
			// Red correction codes from the CMOS rules.
			set_defect_correction_CMOS(packed_count, "RED");

			if ( ! Global.var.PDC.DEFECTS_VERIFIED )
			{
				FrmViewer.Viewerinstance.Text = "Writing " + defect_count + " Red Defects to Camera";
			}
			// Writes ##REDDEFECT_CORRECTED.csv on the find pass only.
			save_sorted_defect_table_to_file(packed_count, "RED");
			if (!Global.var.PDC.DETECT_ONLY)
			{
				write_defect_table_to_camera(packed_count);	// sends to camera from the defect table
			}

			// Same two-pass control as the green loop.
			if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)	// find them one more time
			{
				Global.var.PDC.DEFECTS_VERIFIED = true;
			}
			else
			{
				break;
			}
		} while (!Global.var.PDC.DETECT_ONLY);

// get rid of the defect
		clear_defect_eeprom();
// clear the defect code for next test
		defect_count = 0;
		// Empties the software table before the blue setup.
		clear_defect_table();
		Global.var.PDC.DEFECTS_VERIFIED = false;
// diable the PDC defect, since this is the test for defects
		SerialFunctions.strings.Send ("{w041C0006FA}", true, "Disable PDC");


	//******
	//blue areas
	//******
		Global.var.ROI.TEST_COLOR = Color.Blue;
		// TEST_COLOR and CAMERA_SETUP set before the blue form opens.
		Global.var.CAMERA_SETUP = false;

		form1.ShowDialog();
	//*********
	//setup for DN level 
	//*********
        //blue exposure setup
		FrmViewer.Viewerinstance.Text = "Setting Blue Exposure for DN";
		// Blue exposure uses the blue offsets, passed on to all blue averages and marking calls.
		frmTestSetup.set_DN((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Color.Blue, Global.var.ROI.BLUE_ROW_OFFSET, Global.var.ROI.BLUE_COLUMN_OFFSET, Global.var.ROI.STEP);
		do
		{
            FrmViewer.Viewerinstance.light_panel_on();
			if (Global.var.PDC.DEFECTS_VERIFIED)
				SerialFunctions.strings.Send ("{w041C0002FE}", true, "Load and Enable PDC");     // enable PDC, though not loaded yet..
			defect_count = 0;
			clear_defect_table();
		
			Trigger.trigger_delay_n(5);
			
			// Whole-frame blue average over the blue positions.
			average_2t = ImageProcessing.Average_ROI_Color(0, 0, width, height, Global.var.ROI.BLUE_ROW_OFFSET, Global.var.ROI.BLUE_COLUMN_OFFSET, Global.var.ROI.STEP, Color.Blue);

			average_enclosing = average_2t * Global.var.PDC.BRIGHT_THRESH_PERCENT;
			// normal eexposure for bright
			

		// bright pass of blue pixels

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Blue Bright Field Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Blue Bright Field Defects";
			}

			// Whole tiles only, as in the other passes of this runner.
			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.BLUE_ROW_OFFSET, Global.var.ROI.BLUE_COLUMN_OFFSET, Global.var.ROI.STEP, Color.Blue);
					ImageProcessing.mark_bright_defect_color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Blue, Global.var.ROI.BLUE_ROW_OFFSET, Global.var.ROI.BLUE_COLUMN_OFFSET);
				}
			}

			FrmViewer.Viewerinstance.light_panel_off();
			// take the dark picture.. using average as threashold
			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Blue Dark Field Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Blue Dark Field Defects";
			}

			// Fixed dark threshold.
			average_enclosing = Global.var.PDC.DARK_THRESH_DN;

			Trigger.trigger_delay_n(5);

			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.BLUE_ROW_OFFSET, Global.var.ROI.BLUE_COLUMN_OFFSET, Global.var.ROI.STEP, Color.Blue);
					ImageProcessing.mark_dark_defect_color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Blue, Global.var.ROI.BLUE_ROW_OFFSET, Global.var.ROI.BLUE_COLUMN_OFFSET);
				}
			}

		// raw file is file before sorting
			FrmViewer.Viewerinstance.Text = "Writing Raw Blue Defect File";
			// Raw blue file, or its _verify name.
			save_raw_defect_table_to_file(defect_count, "BLUE");



			FrmViewer.Viewerinstance.Text = "Sorting Blue Defects";
			sort_defects(defect_count);
            string myfilename;
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_SORTWDUPS.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_SORTWDUPS_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + defect_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}
		
			FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
			// Marks consecutive duplicates among the sorted blue rows.
			int packed_count = mark_duplicate_defects(defect_count);
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_MARKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_MARKED_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + defect_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}

		    
			// Compacts the blue rows.
			packed_count = pack_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_PACKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_PACKED_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + packed_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}

			FrmViewer.Viewerinstance.Text = "Figuring Blue Defect Corrections";
			// Blue correction codes from the CMOS rules.
			set_defect_correction_CMOS(packed_count, "BLUE");

			if ( ! Global.var.PDC.DEFECTS_VERIFIED )
			{
				FrmViewer.Viewerinstance.Text = "Writing " + defect_count + " BLUE Defects to Camera";
			}
			// Writes ##BLUEDEFECT_CORRECTED.csv, the last CORRECTED file the merge reads.
			save_sorted_defect_table_to_file(packed_count, "BLUE");
			if ( !Global.var.PDC.DETECT_ONLY )
			{
				write_defect_table_to_camera(packed_count);	// sends to camera from the defect table
			}

			if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)	// find them one more time
			{
				Global.var.PDC.DEFECTS_VERIFIED = true;
			}
			else
			{
                break;
			}
		} while (!Global.var.PDC.DETECT_ONLY);

    	// No camera-table clear after blue; the flag is cleared so the merges and the final load
    	// below run in find mode.
    	Global.var.PDC.DEFECTS_VERIFIED = false;
	// diable the PDC defect, since this is the test for defects
		SerialFunctions.strings.Send ("{w041C0006FA}", true, "Disable PDC");
	

		FrmViewer.Viewerinstance.Text = "Merging Data Files";


	// clear the defect code for next test
		defect_count = 0;
		clear_defect_table();
		// With verify and sorted both false, stitches the three RAW files into ##DEFECT_RAW.csv,
		// summing the count in each file's "# Defects ," header line.
		merge_defect_files(false, false);
	// clear the defect code for next test
		defect_count = 0;
		clear_defect_table();
		// The verify merge runs only when a verify pass could have produced the three _verify
		// files; it also stores their summed count in DEFECT_71M_VERIFIED.
		if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DETECT_ONLY)
		{
			merge_defect_files(true, false);
		}

	// clear the defect code for next test
		defect_count = 0;
		clear_defect_table();
		// The sorted merge reads the three CORRECTED files into ##MERGE_DEFECT.csv, the file
		// final_sort reads next.
		merge_defect_files(false, true);

		// The returned count covers all three colors and sets how many rows are loaded.
		defect_count = final_sort();

	// now write our defect table:

		FrmViewer.Viewerinstance.Text = "Loading " + defect_count.ToString("#0") + " to Camera";
		Global.var.PDC.DEFECTS_VERIFIED = false;
		// Setting DEFECTS_VERIFIED to false just before it makes sure the write is not skipped.
		if ( !Global.var.PDC.DETECT_ONLY )
		{
			write_defect_table_to_camera(defect_count);	// sends to camera from the defect table
		}

		Global.var.PDC_PROCESSING_COMPLETE = true;

	// resetting back to defaults
		FrmViewer.Viewerinstance.Text = "Pixel Defect Test Complete";
		FrmViewer.Viewerinstance.select_filter("Green");
		// This runner leaves DEFECTS_VERIFIED true when it returns, unlike the other runners;
		// PDC_manager clears it on its next call.
		Global.var.PDC.DEFECTS_VERIFIED = true;
	}



//**********************************

	static public int final_sort_CMOS() 
	{
		string my_string;
		int id;
		int  defect_count = 0;
		string[] my_strings;
		// Reads ##MERGED_DEFECTS.csv, written by merge_defect_files_CMOS; if it is missing, the
		// StreamReader constructor throws FileNotFoundException.
		using (StreamReader reader = new StreamReader(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MERGED_DEFECTS.csv"))
		{
			my_string = reader.ReadLine();
			my_strings = my_string.Split(',');
			// The serial number is the text after the first "r " in the first field: for "Serial
			// Number 1234", IndexOf finds "r " at index 12, start is 14, and the substring is
			// "1234".
			int start = 2 + my_strings[0].IndexOf ("r ");
			int stop = my_strings[0].Length;
			// int.Parse needs that text to be a plain integer; a serial containing letters throws
			// FormatException here, before any row is read.
			id = int.Parse (my_strings[0].Substring (start, (stop - start)));

		// finish writing string
			defect_count = 0;
			// Reads to end of file; each row needs at least three comma-separated fields, or the
			// index into my_strings throws.
			while ((my_string = reader.ReadLine()) != null)
			{
				my_strings = my_string.Split(',');

			// save good defects that are NOT ffff
				if (my_strings[0] != "ffff")
				{
					// Only x, y and correction are kept; rows with "ffff" in the first field are
					// dropped, so the output gets exactly one terminator at its end.
					Global.var.PDC.DEFECTS[defect_count,0] = my_strings[0];
					Global.var.PDC.DEFECTS[defect_count,1] = my_strings[1];
					Global.var.PDC.DEFECTS[defect_count,2] = my_strings[2];
					defect_count++;
				}
			}
			reader.Close();
		}
		// Sorting happens only while DEFECTS_VERIFIED is false; the runners clear it before
		// calling this.
		sort_defects(defect_count);	



		// Writes ##DEFECTS_SORTED.csv with the parsed serial number, the sorted rows and one ffff
		// terminator; the returned count excludes the terminator.
		using (StreamWriter writer = new StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##DEFECTS_SORTED.csv"))
		{
			writer.WriteLine ("Serial Number " + id);
			for (int i=0; i<defect_count; i++)
			{
				writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,2]);
			}
			writer.WriteLine ("ffff,ffff,ff");
			writer.Close();
		}
		
		return(defect_count);
	}
	/// <summary>
	/// Same steps as final_sort_CMOS but reads ##MERGE_DEFECT.csv and writes ##DEFECT_Sorted.csv;
	/// the truesense and color CCD runners call this one.
	/// </summary>
	static public int final_sort() 
	{
		string my_string;
		int id, defect_count=0;
		string[] my_strings;
		using (StreamReader reader = new StreamReader(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MERGE_DEFECT.csv"))
		{
			my_string = reader.ReadLine();
			my_strings = my_string.Split(',');
			// Same serial-number extraction: the text after the first "r " in the first field,
			// parsed as an integer.
			int start = 2 + my_strings[0].IndexOf ("r ");
			int stop = my_strings[0].Length;
			id = int.Parse (my_strings[0].Substring (start, (stop - start)));


			// finish writing string
			defect_count = 0;
			while ((my_string = reader.ReadLine()) != null)
			{
				my_strings = my_string.Split(',');
			// save good defects that are NOT ffff
				if (my_strings[0] != "ffff")
				{
					// ffff terminator rows from the merged file are skipped; every other row adds
					// its x, y and correction at the next free index.
					Global.var.PDC.DEFECTS[defect_count,0] = my_strings[0];
					Global.var.PDC.DEFECTS[defect_count,1] = my_strings[1];
					Global.var.PDC.DEFECTS[defect_count,2] = my_strings[2];
					defect_count++;
				}
			}
			reader.Close();
		}
		sort_defects(defect_count);	



		// Output starts with the serial number, lists the sorted rows and ends with one terminator
		// row.
		using (StreamWriter writer = new StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##DEFECT_Sorted.csv"))
		{
			writer.WriteLine ("Serial Number " + id);
			for (int i=0; i<defect_count; i++)
			{
				writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,2]);
			}
			writer.WriteLine ("ffff,ffff,ff");
			writer.Close();
		}

		return(defect_count);
	}

//**********************************
	

//**********************************
	static public void merge_defect_files_CMOS()
	{
	// defect_count is the next free row and keeps growing across the three files, so red rows
	// follow green and blue rows follow red.
	int defect_count=0;
		int id;
		string my_string;
		// Only the green file's header is parsed for the serial number; the red and blue headers
		// are read and discarded.
		using (StreamReader reader = new StreamReader(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_CORRECTED.csv"))
		{
		// get rid of serial number
			my_string = reader.ReadLine();
			string[] my_strings = my_string.Split(',');
			int start = 2 + my_strings[0].IndexOf ("r ");
			int stop = my_strings[0].Length;
			// Same "r " search as the final sorts; a non-numeric serial throws here and no file is
			// merged.
			id = int.Parse (my_strings[0].Substring (start, (stop - start)));

		// finish writing string
			while ((my_string = reader.ReadLine()) != null)
			{
			// save good defects that are NOT ffff
				my_strings = my_string.Split(',');
				// ffff rows are skipped, so no input terminator ends up inside the merged table.
				if (my_strings[0] != "ffff")
				{
					Global.var.PDC.DEFECTS[defect_count,0] = my_strings[0];
					Global.var.PDC.DEFECTS[defect_count,1] = my_strings[1];
					Global.var.PDC.DEFECTS[defect_count,2] = my_strings[2];
					defect_count++;
				}
			}
			reader.Close();
		}

		// Red rows are appended after the green ones with the same ffff filter.
		using (StreamReader reader = new StreamReader(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_CORRECTED.csv"))
		{
		// just to readline, there is only one serial number in a file
			my_string = reader.ReadLine();
			// The split header fields are not used; the line is read only to move past it.
			string[] my_strings = my_string.Split(',');

		// finish writing string
			while ((my_string = reader.ReadLine()) != null)
			{
			// save good defects that are NOT ffff
				my_strings = my_string.Split(',');
				if (my_strings[0] != "ffff")
				{
					Global.var.PDC.DEFECTS[defect_count,0] = my_strings[0];
					Global.var.PDC.DEFECTS[defect_count,1] = my_strings[1];
					Global.var.PDC.DEFECTS[defect_count,2] = my_strings[2];
					defect_count++;
				}
			}
			reader.Close();
		}


		// Blue rows are appended after red.
		using (StreamReader reader = new StreamReader(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_CORRECTED.csv"))
		{
		// just to readline, there is only one serial number in a file
			my_string = reader.ReadLine();
			string[] my_strings = my_string.Split(',');
			

		// finish writing string
			while ((my_string = reader.ReadLine()) != null)
			{
			// save good defects that are NOT ffff
				my_strings = my_string.Split(',');
				if (my_strings[0] != "ffff")
				{
					Global.var.PDC.DEFECTS[defect_count,0] = my_strings[0];
					Global.var.PDC.DEFECTS[defect_count,1] = my_strings[1];
					Global.var.PDC.DEFECTS[defect_count,2] = my_strings[2];
					defect_count++;
				}
			}
			reader.Close();
		}


// don't re-write the stats.. let them stand since this is a CMOS camera..
		using (StreamWriter writer = new StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MERGED_DEFECTS.csv"))
		{
			// Writes ##MERGED_DEFECTS.csv in file order, green then red then blue, with one
			// terminator; final_sort_CMOS sorts the rows afterwards.
			writer.WriteLine ("Serial Number " + id);
			for (int i=0; i<defect_count; i++)
			{
				writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,2]);
			}
			writer.WriteLine ("ffff,ffff,ff");

			writer.Close();
		}
	}

	/// <summary>
	/// Same merge as the CMOS version with a fourth input, the pan CORRECTED file, and a different
	/// output, ##MERGE_DEFECT.csv, which final_sort reads.
	/// </summary>
	static public void merge_defect_files_truesense()
	{
		int defect_count = 0;
		int id = 0;
		string my_string;

		using (StreamReader reader = new StreamReader(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_CORRECTED.csv"))
		{
		// get rid of serial number
			my_string = reader.ReadLine();
			string[] my_strings = my_string.Split(',');
			int start = 2 + my_strings[0].IndexOf ("r ");
			int stop = my_strings[0].Length;
			// The serial number again comes from the green file alone.
			id = int.Parse (my_strings[0].Substring (start, (stop - start)));

		// finish writing string
			while ((my_string = reader.ReadLine()) != null)
			{
				my_strings = my_string.Split(',');
				// Green rows other than ffff fill the table from row 0.
				if (my_strings[0] != "ffff")
				{
					Global.var.PDC.DEFECTS[defect_count,0] = my_strings[0];
					Global.var.PDC.DEFECTS[defect_count,1] = my_strings[1];
					Global.var.PDC.DEFECTS[defect_count,2] = my_strings[2];
					defect_count++;
				}
			}
			reader.Close();
		}

		using (StreamReader reader = new StreamReader(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_CORRECTED.csv"))
		{
		// just to readline, there is only one serial number in a file
			my_string = reader.ReadLine();
			string[] my_strings = my_string.Split(',');

		// finish writing string
			while ((my_string = reader.ReadLine()) != null)
			{
				my_strings = my_string.Split(',');
				if (my_strings[0] != "ffff")
				{
					Global.var.PDC.DEFECTS[defect_count,0] = my_strings[0];
					Global.var.PDC.DEFECTS[defect_count,1] = my_strings[1];
					Global.var.PDC.DEFECTS[defect_count,2] = my_strings[2];
					defect_count++;
				}
			}
			reader.Close();
		}


		using (StreamReader reader = new StreamReader(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_CORRECTED.csv"))
		{
		// just to readline, there is only one serial number in a file
			my_string = reader.ReadLine();
			string[] my_strings = my_string.Split(',');

		// finish writing string
			while ((my_string = reader.ReadLine()) != null)
			{
				my_strings = my_string.Split(',');
				if (my_strings[0] != "ffff")
				{
					Global.var.PDC.DEFECTS[defect_count,0] = my_strings[0];
					Global.var.PDC.DEFECTS[defect_count,1] = my_strings[1];
					Global.var.PDC.DEFECTS[defect_count,2] = my_strings[2];
					defect_count++;
				}
			}
			reader.Close();
		}




		// Pan rows are appended last, so the merged file holds green, red, blue, then pan rows
		// until final_sort reorders them.
		using (StreamReader reader = new StreamReader(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##PANDEFECT_CORRECTED.csv"))
		{
		// just to readline, there is only one serial number in a file
			my_string = reader.ReadLine();
			string[] my_strings = my_string.Split(',');

		// finish writing string
			while ((my_string = reader.ReadLine()) != null)
			{
				my_strings = my_string.Split(',');
				if (my_strings[0] != "ffff")
				{
					Global.var.PDC.DEFECTS[defect_count,0] = my_strings[0];
					Global.var.PDC.DEFECTS[defect_count,1] = my_strings[1];
					Global.var.PDC.DEFECTS[defect_count,2] = my_strings[2];
					defect_count++;
				}
			}
			reader.Close();
		}

		// One Serial Number header, all rows, and one terminator, the layout final_sort expects.
		using (StreamWriter writer = new StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MERGE_DEFECT.csv"))
		{
			writer.WriteLine ("Serial Number " + id);

			for (int i=0; i<defect_count; i++)
			{
				writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,2]);
			}
		    writer.WriteLine ("ffff,ffff,ff");
		    writer.Close();
		}
	}

	/// <summary>
	/// Chooses inputs by flags: sorted reads the three CORRECTED files; otherwise verify chooses
	/// the _verify files over the RAW ones. When both flags are true, sorted wins.
	/// </summary>
	static public void merge_defect_files(bool verify, bool sorted)
	{
	//counts number of data entries
		int defect_count = 0;
	// serial number read from the corrected file
		int defect = 0;
	// position in the defect table
		int index = 0;
		string my_string;
		string ref_string;

		// File names match what save_raw_defect_table_to_file writes with the color names GREEN,
		// RED and BLUE.
		if (!verify)
		{
		    ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_RAW.csv";
		}
		else
		{
		    ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_verify.csv";
		}
		if (sorted)
		{
        	 ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##GREENDEFECT_CORRECTED.csv";
		}
		// A missing input file throws from the StreamReader constructor and stops the merge.
		using (StreamReader reader = new StreamReader(ref_string))
		{
		// just to readline, there is only one serial number in the test
			if (sorted)
			{
				// For sorted input only the green header's serial number is parsed, into defect;
				// red and blue headers are skipped.
				my_string = reader.ReadLine(); // name we will read the name of count later.
				string[] my_strings = my_string.Split(',');
				int start = 2 + my_strings[0].IndexOf ("r ");
				int stop = my_strings[0].Length;
				defect = int.Parse (my_strings[0].Substring (start, (stop - start)));
			}
			else
			{
				// Unsorted files start with "# Defects ,N"; Split puts "N" in field 1, which
				// becomes the starting count, and the label line after it is skipped.
				my_string = reader.ReadLine();
				string[] my_strings = my_string.Split(',');
				defect_count = int.Parse(my_strings[1]);
				my_string = reader.ReadLine(); // get rid of the next label line

			}
		// finish writing string
			while ((my_string = reader.ReadLine()) != null)
			{
				// index is the next free table row and is shared by all three files.
				string[] my_strings = my_string.Split(',');
				if (sorted)
				{
					
					if (my_strings[0] != "ffff")
					{
						Global.var.PDC.DEFECTS[index,0] = my_strings[0];
						Global.var.PDC.DEFECTS[index,1] = my_strings[1];
						Global.var.PDC.DEFECTS[index,2] = my_strings[2];
						index++;
					}
				}
				else
				{
					// Unsorted rows copy all five fields in file order, so table column 2 holds
					// the file's Average and column 4 its Defect Type; the output writes them back
					// in that order, keeping the file layout unchanged.
					Global.var.PDC.DEFECTS[index,0] = my_strings[0];
					Global.var.PDC.DEFECTS[index,1] = my_strings[1];
					Global.var.PDC.DEFECTS[index,2] = my_strings[2];
					Global.var.PDC.DEFECTS[index,3] = my_strings[3];
					Global.var.PDC.DEFECTS[index,4] = my_strings[4];
					index++;

				}
			}
			reader.Close();
		}

		if (!verify)
		{
		    ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_RAW.csv";
		}
		else
		{
		    ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_verify.csv";
		}
		if (sorted)
		{
		     ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##REDDEFECT_CORRECTED.csv";
		}

		using (StreamReader reader = new StreamReader(ref_string))
		{
		// just to readline, there is only one serial number in a file
			if (sorted)
				my_string = reader.ReadLine();
			else
			{
				my_string = reader.ReadLine();
				string[] my_strings = my_string.Split(',');
				// Each unsorted file's header count is added, so defect_count ends as the sum of
				// the three headers, not the rows actually read.
				defect_count += int.Parse(my_strings[1]);
				my_string = reader.ReadLine(); // get rid of the next label line
			}

		// finish writing string
			while ((my_string = reader.ReadLine()) != null)
			{
				string[] my_strings = my_string.Split(',');
				if (sorted)
				{
					
					if (my_strings[0] != "ffff")
					{
						Global.var.PDC.DEFECTS[index,0] = my_strings[0];
						Global.var.PDC.DEFECTS[index,1] = my_strings[1];
						Global.var.PDC.DEFECTS[index,2] = my_strings[2];
						index++;
					}
				}
				else
				{
					Global.var.PDC.DEFECTS[index,0] = my_strings[0];
					Global.var.PDC.DEFECTS[index,1] = my_strings[1];
					Global.var.PDC.DEFECTS[index,2] = my_strings[2];
					Global.var.PDC.DEFECTS[index,3] = my_strings[3];
					Global.var.PDC.DEFECTS[index,4] = my_strings[4];
					index++;

				}
			}
			reader.Close();
		}


		if (!verify)
		{
		    ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_RAW.csv";
		}
		else
		{
		    ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_verify.csv";
		}
		if (sorted)
		{
		    ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##BLUEDEFECT_CORRECTED.csv";
		}

		using (StreamReader reader = new StreamReader(ref_string))
		{
		// just to readline, there is only one serial number in the camera file
			if (sorted)
				my_string = reader.ReadLine();
			else
			{
				my_string = reader.ReadLine();
				string[] my_strings = my_string.Split(',');
				defect_count += int.Parse(my_strings[1]);
				my_string = reader.ReadLine(); // get rid of the next label line

			}

		// finish writing string
			while ((my_string = reader.ReadLine()) != null)
			{
				string[] my_strings = my_string.Split(',');
				if (sorted)
				{
					
					if (my_strings[0] != "ffff")
					{
						Global.var.PDC.DEFECTS[index,0] = my_strings[0];
						Global.var.PDC.DEFECTS[index,1] = my_strings[1];
						Global.var.PDC.DEFECTS[index,2] = my_strings[2];
						index++;
					}
				}
				else
				{
					Global.var.PDC.DEFECTS[index,0] = my_strings[0];
					Global.var.PDC.DEFECTS[index,1] = my_strings[1];
					Global.var.PDC.DEFECTS[index,2] = my_strings[2];
					Global.var.PDC.DEFECTS[index,3] = my_strings[3];
					Global.var.PDC.DEFECTS[index,4] = my_strings[4];
					index++;

				}
			}
			// For sorted input the count written becomes the number of rows read, replacing the
			// zero left when no header counts are parsed; unsorted input keeps the header sum.
			if (sorted)
			{
				defect_count = index; // entries actually read from the corrected files
			}
			reader.Close();
		}


		if (!verify)
		{
		   ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##DEFECT_RAW.csv";
		}
		else
		{
		   ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##DEFECT_verify.csv";
		   // The verify merge records the summed header counts in DEFECT_71M_VERIFIED.
		   Global.var.REPORT.DEFECT_71M_VERIFIED = defect_count;
		}

		if (sorted)
		{
		   ref_string = Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MERGE_DEFECT.csv";
		}

		// Sorted output gets the Serial Number header and a terminator; unsorted output gets the
		// same two header lines as the RAW files and no terminator.
		using (StreamWriter writer = new StreamWriter(ref_string))
		{
			if (sorted)
				writer.WriteLine ("Serial Number " + defect);
			else
			{
				writer.WriteLine ("# Defects ," + defect_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
			}

			// Writes exactly defect_count rows; with unsorted input that is the header sum, so the
			// table rows up to that index are what get printed.
			for (int i=0; i<defect_count; i++)
			{
				if (sorted)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				else
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,2] + "," 
					+ Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4]);
				}
			}
			if (sorted)
		    writer.WriteLine ("ffff,ffff,ff");
		    writer.Close();
		}
	}

//**************************************************+++++++

	static public void run_color_pdc_cmos(int width, int height)
	{

	// diable the PDC defect, since this is the test for defects
		SerialFunctions.strings.Send ("{w041C0006FA}", true, "Disable PDC");
	//******
	//green areas
	//******

		int x_loop, y_loop;
		double average_2t, average_enclosing;
		int defect_count;

		// One setup form shown modally before the red and blue passes.
		Form form1 = new frmTestSetup ();
		Global.var.PDC.FROM_PDC = true;

		// Each color loop makes three scans: a bright scan at a fixed threshold, a gray scan with
		// per-tile thresholds after the DN exposure is set, and a dark scan with the panel off.
		do
		{
			FrmViewer.Viewerinstance.light_panel_on();

			// Table and count start empty each pass, so a verify pass counts only what it finds
			// itself.
			defect_count = 0;
			clear_defect_table();

			// only find manny magenta blips

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Green Bright CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Green Bright CMOS Defects";
			}

			// fine for bright
			SerialFunctions.strings.Send ("{w02020048b8}", true, "Set Triggered Exposure to 72ms");
			// A command labelled as an exposure change goes out first, then four trigger-and-wait
			// cycles run before any tile is averaged.
			Trigger.trigger_delay_n (4);
			// The bright threshold is a fixed constant for every tile and every color, not derived
			// from an average.
			average_enclosing = 0x0ccc;

			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					// Average_ROI_Color here gets the generic ROW_OFFSET and COLUMN_OFFSET for all
					// three colors, where run_color_PDC passes per-color offsets.
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Green);
					// All three scans call mark_dark_defect_color_cmos; the last string argument,
					// "bright", "gray" or "dark", is what tells them apart.
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Green, "bright");
				}
			}

			FrmViewer.Viewerinstance.Text = "Setting Exposure for DN";
			// The exposure is retuned to the DN target after the bright scan, so the gray scan
			// works on differently exposed frames from the bright one.
			frmTestSetup.Setupinstance.set_exposure_for_DN((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Color.Green, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP);

		// bright pass of green pixels

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Green Gray CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Green Gray CMOS Defects";
			}
			
			// Four trigger-and-wait cycles after the exposure change, before the gray tiles are
			// averaged.
			Trigger.trigger_delay_n (4);

		// raw pass of green pixels
			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Green);
					// The gray threshold is recomputed per tile from that tile's own average; a
					// tile average of 1500 with BRIGHT_THRESH_PERCENT 1.1 gives 1650.
					average_enclosing = average_2t * Global.var.PDC.BRIGHT_THRESH_PERCENT;
				// looks for the same defect in raw data.. doesn't make one
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Green, "gray");
				}
			}

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Green Dark CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Green Dark CMOS Defects";
			}

			FrmViewer.Viewerinstance.light_panel_off();


			// With the panel off, another labelled exposure command is sent, and four more
			// trigger-and-wait cycles run before the dark frames are read.
			SerialFunctions.strings.Send ("{w02030224da}", true, "Set Triggered Exposure to 500usec");
			Trigger.trigger_delay_n (4);
		// need to use an average exposure here in the dark to pick the dark pixels out
			average_2t = ImageProcessing.Average_ROI_Color(0, 0, width, height, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Green);

			// The dark threshold multiplies the headroom below 4095 by DARK_THRESH_DN: a frame
			// average of 95 with 0.1 gives (4095 - 95) × 0.1 = 400. Here DARK_THRESH_DN is a
			// factor, where the CCD runners use it directly.
			average_enclosing = (4095 - average_2t) * Global.var.PDC.DARK_THRESH_DN;
			// this is backwards for dark.. low is the thing you want..
																	
			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Green);
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Green, "dark");
				}
			}
		

		// raw file is file before sorting
			FrmViewer.Viewerinstance.Text = "Writing Raw Green Defect File";
			// The raw file is written on both passes; on a verify pass it is the _verify file and
			// nothing after it runs.
			save_raw_defect_table_to_file(defect_count, "GREEN");
			// Sorting, duplicate handling, correction codes, loading and the CORRECTED file all
			// happen on the find pass only.
			if (!Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Sorting Green Defects";
				sort_defects(defect_count);
				// The dumps write the table as it stands after each step, under names built from
				// the color given.
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_sort_w_dups(defect_count, "GREEN");	// use for debug
				}

				FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
				int packed_count = mark_duplicate_defects(defect_count);	// mark them
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_marked(defect_count, "GREEN");		// use for debug
				}

				FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
				// Removes the XXX rows so the table holds packed_count unique rows.
				packed_count = pack_defects(defect_count);		// actually remove them here
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_packed(defect_count, "GREEN");		// use for debug
				}


				FrmViewer.Viewerinstance.Text = "Figuring Green Defect Corrections";
				// Correction codes are set on the packed rows before they are sent.
				set_defect_correction_CMOS(packed_count, "GREEN");
				// Per-color writes here are not gated by DETECT_ONLY, unlike the final load after
				// merging; PDC_TABLE_IN_SPI from PDC_manager picks SPI or serial.
				if(PDC_TABLE_IN_SPI) {
				  WriteToCamera_SPI(packed_count);	// sends to camera from the defect table
				}
				else {
					write_defect_table_to_camera(packed_count);

				}

                // The CORRECTED file is saved after the write, from the same packed rows;
                // merge_defect_files_CMOS reads it once all colors are done.
                save_sorted_defect_table_to_file(packed_count, "GREEN");
			}

			// VERIFY_DEFECTS gives one more green pass, which only scans and writes the verify raw
			// file.
			if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)	// find them one more time
			{
				Global.var.PDC.DEFECTS_VERIFIED = true;
			}
			else
			{
				break;
			}
		} while (!Global.var.PDC.DETECT_ONLY);

// clear the defect code for next test
		defect_count = 0;
		clear_defect_table();
		// Reset so the red loop starts in find mode.
		Global.var.PDC.DEFECTS_VERIFIED = false;

	// diable the PDC defect, since this is the test for defects
		SerialFunctions.strings.Send ("{w041C0006FA}", true, "Disable PDC");
	//******
	//red areas
	//******
		Global.var.ROI.TEST_COLOR = Color.Red;
		// TEST_COLOR and CAMERA_SETUP are set before the modal form, as in the other runners.
		Global.var.CAMERA_SETUP = false;
		// setup the camera for red detect

		form1.ShowDialog();
		do
		{

			FrmViewer.Viewerinstance.light_panel_on();

			defect_count = 0;
			clear_defect_table();

		// bright pass of red pixels
			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Red Bright CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Red Bright CMOS Defects";
			}

		// fine for bright
			SerialFunctions.strings.Send ("{w02020048b8}", true, "Set Triggered Exposure to 72ms");
			// Same fixed bright threshold and wait count as the green loop.
			Trigger.trigger_delay_n (4);
			average_enclosing = 0x0ccc;
			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Red);
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Red, "bright");
				}
			}


			FrmViewer.Viewerinstance.Text = "Setting Exposure for DN";
			// Retunes to the DN target on red before the gray scan.
			frmTestSetup.Setupinstance.set_exposure_for_DN((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Color.Red, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP);
			

		// drk pass of red pixels
			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Red Gray CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Red Gray CMOS Defects";
			}

			Trigger.trigger_delay_n (4);
			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Red);
					// Per-tile gray threshold from the red tile's own average.
					average_enclosing = average_2t * Global.var.PDC.BRIGHT_THRESH_PERCENT;
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Red, "gray");
				}
			}

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Red Dark CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Red Dark CMOS Defects";
			}

			FrmViewer.Viewerinstance.light_panel_off();


			SerialFunctions.strings.Send ("{w02030224da}", true, "Set Triggered Exposure to 500usec");
			Trigger.trigger_delay_n (4);
		// need to use an average exposure here in the dark to pick the dark pixels out
			average_2t = ImageProcessing.Average_ROI_Color(0, 0, width, height, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Red);
			// Dark threshold from the whole-frame red average, computed as in the green loop.
			average_enclosing = (4095 - average_2t) * Global.var.PDC.DARK_THRESH_DN;
			
		
			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Red);
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Red, "dark");
				}
			}
		

		// raw file is file before sorting
			FrmViewer.Viewerinstance.Text = "Writing Raw Red Defect File";
			// Raw red file, or its _verify name on the verify pass.
			save_raw_defect_table_to_file(defect_count, "RED");

			if (!Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Sorting Red Defects";
				sort_defects(defect_count);
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_sort_w_dups(defect_count, "RED");	// use for debug
				}

				FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
				// Duplicates are marked among the sorted red rows; the dumps are written only when
				// the flag is on.
				int packed_count = mark_duplicate_defects(defect_count);	// mark them
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_marked(defect_count, "RED");		// use for debug
				}


				FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
				packed_count = pack_defects(defect_count);		// actually remove them here
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_packed(defect_count, "RED");		// use for debug
				}

				FrmViewer.Viewerinstance.Text = "Figuring Red Defect Corrections";
				// Red correction codes on the packed rows.
				set_defect_correction_CMOS(packed_count, "RED");

			// copying back to the defects array for output to the table
				if ( ! Global.var.PDC.DEFECTS_VERIFIED )
				{
					FrmViewer.Viewerinstance.Text = "Writing " + defect_count + " Red Defects to Camera";
				}

				// Loads the red table by SPI or serial, independent of DETECT_ONLY.
				if(PDC_TABLE_IN_SPI) {
				  WriteToCamera_SPI(packed_count);	// sends to camera from the defect table
				}
				else {
					write_defect_table_to_camera(packed_count);

				}

				// ##REDDEFECT_CORRECTED.csv comes from the same packed rows just sent.
				save_sorted_defect_table_to_file(packed_count, "RED");
			}

			if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)	// find them one more time
			{
				Global.var.PDC.DEFECTS_VERIFIED = true;
			}
			else
			{
				break;
			}
		} while (!Global.var.PDC.DETECT_ONLY);

// clear the defect code for next test
		defect_count = 0;
		clear_defect_table();
		// Reset before the blue setup.
		Global.var.PDC.DEFECTS_VERIFIED = false;
	// diable the PDC defect, since this is the test for defects
		SerialFunctions.strings.Send ("{w041C0006FA}", true, "Disable PDC");

	//******
	//blue areas
	//******
		Global.var.ROI.TEST_COLOR = Color.Blue;
		// Blue setup follows the same order: TEST_COLOR, CAMERA_SETUP, then the modal form.
		Global.var.CAMERA_SETUP = false;
		// setup the camera for blue detect

		form1.ShowDialog();
		do
		{
			FrmViewer.Viewerinstance.light_panel_on();

			defect_count = 0;
			clear_defect_table();

		// bright pass of blue pixels
			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Blue Bright CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Blue Bright CMOS Defects";
			}

		// fine for bright
			SerialFunctions.strings.Send ("{w02020048b8}", true, "Set Triggered Exposure to 72ms");
			Trigger.trigger_delay_n (4);
			// Same fixed bright threshold.
			average_enclosing = 0x0ccc;

			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Blue);
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Blue, "bright");
				}
			}

			FrmViewer.Viewerinstance.Text = "Setting Exposure for DN";
			// Retunes to the DN target on blue before the gray scan.
			frmTestSetup.Setupinstance.set_exposure_for_DN((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Color.Blue, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP);

		// drk pass of blue pixels
			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Blue Gray CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Blue Gray CMOS Defects";
			}

			Trigger.trigger_delay_n (4);
			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Blue);
					// Per-tile gray threshold from the blue tile's own average.
					average_enclosing = average_2t * Global.var.PDC.BRIGHT_THRESH_PERCENT;
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Blue, "gray");
				}
			}

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Blue Dark CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Blue Dark CMOS Defects";
			}

			FrmViewer.Viewerinstance.light_panel_off();


			SerialFunctions.strings.Send ("{w02030224da}", true, "Set Triggered Exposure to 500usec");
			Trigger.trigger_delay_n (4);
		// need to use an average exposure here in the dark to pick the dark pixels out
			average_2t = ImageProcessing.Average_ROI_Color(0, 0, width, height, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Blue);
			// Dark threshold from the whole-frame blue average.
			average_enclosing = (4095 - average_2t) * Global.var.PDC.DARK_THRESH_DN;
	



			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Color.Blue);
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Color.Blue, "dark");
				}
			}
		

		// raw file is file before sorting
			FrmViewer.Viewerinstance.Text = "Writing Raw Blue Defect File";
			// Raw blue file, or its _verify name.
			save_raw_defect_table_to_file(defect_count, "BLUE");

			if (!Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Sorting Blue Defects";
				sort_defects(defect_count);
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_sort_w_dups(defect_count, "BLUE");	// use for debug
				}

				FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
				int packed_count = mark_duplicate_defects(defect_count);	// mark them
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_marked(defect_count, "BLUE");	// use for debug
				}

				FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
				packed_count = pack_defects(defect_count);		// actually remove them here
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_packed(defect_count, "BLUE");	// use for debug
				}

				FrmViewer.Viewerinstance.Text = "Figuring Blue Defect Corrections";
				// Blue correction codes on the packed rows.
				set_defect_correction_CMOS(packed_count, "BLUE");

				if(PDC_TABLE_IN_SPI) {
				  WriteToCamera_SPI(packed_count);	// sends to camera from the defect table
				}
				else {
					write_defect_table_to_camera(packed_count);

				}

				// ##BLUEDEFECT_CORRECTED.csv, the last CORRECTED file the merge reads.
				save_sorted_defect_table_to_file(packed_count, "BLUE");
			}

			if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)	// find them one more time
			{
				Global.var.PDC.DEFECTS_VERIFIED = true;
			}
			else
			{
				break;
			}
		} while (!Global.var.PDC.DETECT_ONLY);

		// The flag is cleared so the final sort and load below run in find mode.
		Global.var.PDC.DEFECTS_VERIFIED = false;
	// diable the PDC defect, since this is the test for defects
		SerialFunctions.strings.Send ("{w041C0006FA}", true, "Disable PDC");
	

	// clear the defect code for next test
		defect_count = 0;
		clear_defect_table();



		FrmViewer.Viewerinstance.Text = "Merging Data Files";
		// Merges the green, red and blue CORRECTED files into ##MERGED_DEFECTS.csv.
		merge_defect_files_CMOS();



		FrmViewer.Viewerinstance.Text = "Sorting Data Files";
	// now write our defect table:
		defect_count = final_sort_CMOS();

		// The loaded count after merging and sorting is kept for reporting as DEFECT_71M_LOADED.
		Global.var.REPORT.DEFECT_71M_LOADED = defect_count;

		FrmViewer.Viewerinstance.Text = "Loading " + defect_count.ToString("#0") + " Defects to Camera";
		Global.var.PDC.DEFECTS_VERIFIED = false;
		// The final load is gated by DETECT_ONLY and replaces the last per-color table in the
		// camera with all three colors together.
		if ( !Global.var.PDC.DETECT_ONLY )
		{
			if(PDC_TABLE_IN_SPI) {
			  WriteToCamera_SPI(defect_count);	// sends to camera from the defect table
			}
			else {
			  write_defect_table_to_camera(defect_count);	// sends to camera from the defect table
			}
		}

		Global.var.PDC_PROCESSING_COMPLETE = true;

	// resetting back to defaults
		FrmViewer.Viewerinstance.Text = "Pixel Defect Test Complete";
		FrmViewer.Viewerinstance.select_filter("Green");
	}

//**************************************************+++++++

	static public void run_mono_pdc_cmos(int width, int height)
	{

	// diable the PDC defect, since this is the test for defects
		SerialFunctions.strings.Send ("{w041C0006FA}", true, "Disable PDC");
	//******
	//analyse areas
	//******

		int x_loop, y_loop;
		double average_2t, average_enclosing;
		int defect_count;


		// Single-plane version of the CMOS scans using ROI.TEST_COLOR for every average and
		// marking call; the waits use four soft_trigger_delay calls instead of trigger_delay_n.
		do
		{
			FrmViewer.Viewerinstance.light_panel_on();

			defect_count = 0;
			clear_defect_table();

			// only find manny magenta blips

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Bright CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Bright CMOS Defects";
			}

		// fine for bright
			SerialFunctions.strings.Send ("{w02020048b8}", true, "Set Triggered Exposure to 72ms");
			// Four soft trigger-and-wait calls after the exposure command, before the bright tiles
			// are read.
			Trigger.soft_trigger_delay();
			Trigger.soft_trigger_delay();
			Trigger.soft_trigger_delay();
			Trigger.soft_trigger_delay();
			// Same fixed bright threshold as in the color CMOS runner.
			average_enclosing = 0x0ccc;

			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Global.var.ROI.TEST_COLOR, "bright");
				}
			}

			FrmViewer.Viewerinstance.Text = "Setting Exposure for DN";
			// Retunes to the DN target on TEST_COLOR before the gray scan.
			frmTestSetup.Setupinstance.set_exposure_for_DN((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Global.var.ROI.TEST_COLOR, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP);

		// gray pass of pixels

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Gray CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Gray CMOS Defects";
			}
			
			Trigger.soft_trigger_delay();
			Trigger.soft_trigger_delay();
			Trigger.soft_trigger_delay();
			Trigger.soft_trigger_delay();
			

			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);
					// Per-tile gray threshold from each tile's own average.
					average_enclosing = average_2t * Global.var.PDC.BRIGHT_THRESH_PERCENT;
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Global.var.ROI.TEST_COLOR, "gray");
				}
			}

			if (Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Dark CMOS Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Dark CMOS Defects";
			}

		// dark pass of pixels
			FrmViewer.Viewerinstance.light_panel_off();


			SerialFunctions.strings.Send ("{w02030224da}", true, "Set Triggered Exposure to 500usec");
			Trigger.soft_trigger_delay();
			Trigger.soft_trigger_delay();
			Trigger.soft_trigger_delay();
			Trigger.soft_trigger_delay();
		// need to use an average exposure here in the dark to pick the dark pixels out
			average_2t = ImageProcessing.Average_ROI_Color(0, 0, width, height, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);
			// Dark threshold from the whole-frame average, as in the color CMOS runner.
			average_enclosing = (4095 - average_2t) * Global.var.PDC.DARK_THRESH_DN;



			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);
					ImageProcessing.mark_dark_defect_color_cmos(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Global.var.ROI.TEST_COLOR, "dark");
				}
			}
		

		// raw file is file before sorting
			FrmViewer.Viewerinstance.Text = "Saving Raw Data to disk";
			// An empty color gives file names such as ##DEFECT_RAW.csv and ##DEFECT_verify.csv.
			save_raw_defect_table_to_file(defect_count, "");	// save the raw data

			// Everything from sorting to loading runs on the find pass only.
			if (!Global.var.PDC.DEFECTS_VERIFIED)
			{
				FrmViewer.Viewerinstance.Text = "Sorting Defects";
				sort_defects(defect_count);
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					// Debug dumps here put MONO in their names, while the raw and CORRECTED saves
					// in this method use an empty color.
					dump_sort_w_dups(defect_count, "MONO");	// use for debug
				}


				FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
				int packed_count = mark_duplicate_defects(defect_count);	// mark them
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_marked(defect_count, "MONO");	// use for debug
				}


				FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
				packed_count = pack_defects(defect_count);		// actually remove them here
				if(DUMP_DEFECT_INTERMEDIATE_FILES) {	// must be enabled with a source code edit
					dump_packed(defect_count, "MONO");	// use for debug
				}


				FrmViewer.Viewerinstance.Text = "Figuring Defect Corrections";
				// set_defect_correction_CMOS does not read its color argument; the codes depend on
				// CAMERA.COLOR, which is false on this path.
				set_defect_correction_CMOS(packed_count, "GREEN");	// for mono only green is used for CMOS

				// The loaded count is the packed count of this single pass, stored before the
				// DETECT_ONLY check, so it is set even when nothing is written.
				Global.var.REPORT.DEFECT_71M_LOADED = packed_count;

				if ( !Global.var.PDC.DETECT_ONLY ) {
					if(PDC_TABLE_IN_SPI) {
						WriteToCamera_SPI(packed_count);
					}
					else {
					    write_defect_table_to_camera(packed_count);	// sends to camera from the defect table
					}
				}
				save_sorted_defect_table_to_file(packed_count, "");
			}
			else {
				// On the verify pass the stored verified count is the raw number of defects found,
				// before any sorting or duplicate removal.
				Global.var.REPORT.DEFECT_71M_VERIFIED = defect_count;
			}

			if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)	// find them one more time
			{
				Global.var.PDC.DEFECTS_VERIFIED = true;
			}
			else
			{
				break;
			}
		} while (!Global.var.PDC.DETECT_ONLY);
        
		// Unlike the color runners, DEFECTS_VERIFIED is not cleared after the loop, so it is still
		// true here when a verify pass ran.
		Global.var.PDC_PROCESSING_COMPLETE = true;

	// resetting back to defaults
		FrmViewer.Viewerinstance.Text = "Pixel Defect Test Complete";
	}



//**************************************************+++++++

static public void dump_marked(int count, string color)
{
	string filename;

	// With color GREEN the names are ##GREENDEFECT_MARKED.csv, or ##GREENDEFECT_MARKED_verify.csv
	// on a verify pass.
	if (!Global.var.PDC.DEFECTS_VERIFIED)
	{
		 filename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##" + color + "DEFECT_MARKED.csv";
	}
	else
	{
		 filename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##" + color + "DEFECT_MARKED_verify.csv";
	}
	using (StreamWriter writer = new StreamWriter(filename))
	{
		writer.WriteLine ("# Defects ," + count);
		writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");

		// Prints count rows in the raw-file field order; XXX marks show in the x and y fields of
		// duplicates.
		for (int i=0; i<count; i++)
		{
			writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
		}
		writer.Close();
	}
}
/// <summary>
/// Writes the sorted table, duplicates included, under ##&lt;color&gt;DEFECT_SORTWDUPS.csv; the
/// CMOS runners call it on the find pass only, when DUMP_DEFECT_INTERMEDIATE_FILES is true.
/// </summary>
static public void dump_sort_w_dups(int count, string color)
{
	string filename;
	if (!Global.var.PDC.DEFECTS_VERIFIED)
	{
		 filename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##" + color + "DEFECT_SORTWDUPS.csv";
	}
	else
	{
		 filename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##" + color + "DEFECT_SORTWDUPS_verify.csv";
	}
	using (StreamWriter writer = new StreamWriter(filename))
	{
		writer.WriteLine ("# Defects ," + count);
		writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");

		for (int i=0; i<count; i++)
		{
			writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
		}
		writer.Close();
	}
}
/// <summary>
/// The header shows the count passed in; the CMOS runners pass the count from before packing, so
/// rows past the packed count print as the empty fields pack_defects left.
/// </summary>
static public void dump_packed(int count, string color)
{
	string filename;

	if (!Global.var.PDC.DEFECTS_VERIFIED)
	{
		 filename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##" + color + "DEFECT_PACKED.csv";
	}
	else
	{
		 filename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##" + color + "DEFECT_PACKED_verify.csv";
	}
	using (StreamWriter writer = new StreamWriter(filename))
	{
		writer.WriteLine ("# Defects ," + count);
		writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");

		for (int i=0; i<count; i++)
		{
			writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
		}
		writer.Close();
	}
}
//------------------------------------------------------------

	static public void run_mono_PDC(int width, int height)
	{
	//*********
	//setup for DN level 
	//*********
        FrmViewer.Viewerinstance.light_panel_on();
        FrmViewer.Viewerinstance.Text = "Setting Exposure for DN";
        // Sets the DN exposure for TEST_COLOR once, before the loop, with the panel on; the verify
        // pass reuses it.
        frmTestSetup.set_DN((int)(Global.var.PDC.BRIGHT_THRESH_TEST_LEVEL * 4095), Global.var.ROI.TEST_COLOR, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP);
	//diable the PDC defect, since this is the test for defects
		SerialFunctions.strings.Send ("{w041C0006FA}", true, "Disable PDC");
	//******
	//analyse areas
	//******

		int x_loop, y_loop;
		double average_2t, average_enclosing;
		int defect_count;

		// Ends only through break: one pass without VERIFY_DEFECTS, two with it. DETECT_ONLY does
		// not shorten it as it does in the other runners.
		do
		{
			FrmViewer.Viewerinstance.light_panel_on();

			defect_count = 0;
			clear_defect_table();


			// pulse around for forst average
			Trigger.trigger_delay_n(5);
			// Whole-frame average of TEST_COLOR; times BRIGHT_THRESH_PERCENT it is the bright
			// threshold for every tile.
			average_2t = ImageProcessing.Average_ROI_Color(0, 0, width, height, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);
			average_enclosing = average_2t * Global.var.PDC.BRIGHT_THRESH_PERCENT;
			// normal eexposure for bright
		// bright pass of pixels

			if (Global.var.PDC.VERIFY_DEFECTS)
			{
				// The status text tests VERIFY_DEFECTS, not DEFECTS_VERIFIED, so with verification
				// on both passes show the Verifying text.
				FrmViewer.Viewerinstance.Text = "Verifying Bright Field Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Bright Field Defects";
			}

			// Whole tiles only: the loops stop at width - DEFECT_X_ROI and height - DEFECT_Y_ROI.
			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);
					// this sets up the defect array correcly for slopes of 4 and above.. if a col is passed
					ImageProcessing.mark_bright_defect_color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Global.var.ROI.TEST_COLOR, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
				}
			}

			// the defects are still in the table

			FrmViewer.Viewerinstance.light_panel_off();
			// take the dark picture.. using average as threashold
			average_enclosing = Global.var.PDC.DARK_THRESH_DN;

			// Same VERIFY_DEFECTS test for the dark-phase status text.
			if (Global.var.PDC.VERIFY_DEFECTS)
			{
				FrmViewer.Viewerinstance.Text = "Verifying Dark Field Defects";
			}
			else
			{
				FrmViewer.Viewerinstance.Text = "Finding Dark Field Defects";
			}

			// run this down once, to get rid of effects of light_panel_off on the dark spot finder
			Trigger.trigger_delay_n (5);

			// The dark scan uses DARK_THRESH_DN directly as its threshold, set just after the
			// panel was switched off.
			for(x_loop = 0; x_loop <= width - Global.var.PDC.DEFECT_X_ROI; x_loop += Global.var.PDC.DEFECT_X_ROI)
			{
				for(y_loop = 0; y_loop <= height - Global.var.PDC.DEFECT_Y_ROI; y_loop += Global.var.PDC.DEFECT_Y_ROI)
				{
					average_2t = ImageProcessing.Average_ROI_Color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET, Global.var.ROI.STEP, Global.var.ROI.TEST_COLOR);
					ImageProcessing.mark_dark_defect_color(x_loop, y_loop, Global.var.PDC.DEFECT_X_ROI, Global.var.PDC.DEFECT_Y_ROI, average_2t, average_enclosing, out defect_count, defect_count, Global.var.ROI.TEST_COLOR, Global.var.ROI.ROW_OFFSET, Global.var.ROI.COLUMN_OFFSET);
				}
			}



		// raw file is file before sorting

			save_raw_defect_table_to_file(defect_count, "");

			// Sorts right after the raw save with no status text; on a verify pass the order is
			// left as found.
			sort_defects(defect_count);
            string myfilename;
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MONODEFECT_SORTWDUPS.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MONODEFECT_SORTWDUPS_verify.csv";
            }
          
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + defect_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}
		
			FrmViewer.Viewerinstance.Text = "Removing Duplicate Defects";
			// Duplicates are marked in the sorted rows and counted out of packed_count.
			int packed_count = mark_duplicate_defects(defect_count);
            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MONODEFECT_MARKED.csv";
            }
            else
            {
                myfilename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MONODEFECT_MARKED_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + defect_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}

		    // Compacts to the unique rows; the file below prints defect_count rows under a
		    // packed_count header.
		    packed_count = pack_defects(defect_count);

            if (!Global.var.PDC.DEFECTS_VERIFIED)
            {
			    myfilename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MONODEFECT_PACKED.csv";
                }
            else
            {
			    myfilename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##MONODEFECT_PACKED_verify.csv";
            }
			using (StreamWriter writer = new StreamWriter(myfilename))
			{
				writer.WriteLine ("# Defects ," + packed_count);
				writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
				writer.Close();
			}

			// CMOS correction rules with an empty color; on this mono path single interior defects
			// get code 3 and interior pairs 2 then 1.
			set_defect_correction_CMOS(packed_count, "");

            // Loads unless DETECT_ONLY; on a verify pass the method returns without writing.
            if (!Global.var.PDC.DETECT_ONLY)
            {
                write_defect_table_to_camera(packed_count);	// sends to camera from the defect table
            }
			// Writes ##DEFECT_CORRECTED.csv on the find pass only.
			save_sorted_defect_table_to_file(packed_count, "");

			if (Global.var.PDC.VERIFY_DEFECTS && !Global.var.PDC.DEFECTS_VERIFIED)	// find them one more time
			{
				Global.var.PDC.DEFECTS_VERIFIED = true;
			}
			else
			{
				break;
			}
		} while (true);

		// Marks the test done; DEFECTS_VERIFIED is left as the loop ended.
		Global.var.PDC_PROCESSING_COMPLETE = true;

	        // resetting back to defaults
			FrmViewer.Viewerinstance.Text = "Pixel Defect Test Complete";
	}



	/// <summary>
	/// Writes ##&lt;color&gt;DEFECT_CORRECTED.csv: a Serial Number header, x, y and correction for
	/// the first defect_count rows, then a ffff terminator; the merges parse that header with
	/// int.Parse, so SERIAL_NUMBER must be numeric for them.
	/// </summary>
	static public void save_sorted_defect_table_to_file(int defect_count, string color)
	{
	// but don't save it if it is a verify run
		if (!Global.var.PDC.DEFECTS_VERIFIED)
		{
			using (StreamWriter writer = new StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##" + color + "DEFECT_CORRECTED.csv"))
			{
				writer.WriteLine ("Serial Number " + Global.var.REPORT.SERIAL_NUMBER);
				for (int i=0; i<defect_count; i++)
				{
					writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,2]);
				}
			    writer.WriteLine ("ffff,ffff,ff");
			    writer.Close();
			}
		}
	}

	/// <summary>
	/// Both names are what merge_defect_files opens: color RED gives ##REDDEFECT_RAW.csv on a find
	/// pass and ##REDDEFECT_verify.csv on a verify pass.
	/// </summary>
	static public void save_raw_defect_table_to_file(int defect_count, string color)
	{
	// a verify run goes to its own file
		string filename;
		if (!Global.var.PDC.DEFECTS_VERIFIED)
		{
			 filename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##" + color + "DEFECT_RAW.csv";
		}
		else
		{
			 filename = Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##" + color + "DEFECT_verify.csv";
		}

		using (StreamWriter writer = new StreamWriter(filename))
		{
			writer.WriteLine ("# Defects ," + defect_count);
			writer.WriteLine ("Defect X,Defect Y,Average,Pixel Value,Defect Type");

			for (int i=0; i<defect_count; i++)
			{
				// Field order is table columns 0, 1, 3, 4 and then 2, so the last field is
				// whatever column 2 holds when this is called.
				writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4] + "," + Global.var.PDC.DEFECTS[i,2]);
			}
			writer.Close();
		}
	}


	/// <summary>
	/// Sets all five columns of every row up to MAX_PIXELS to empty strings; the sort, correction
	/// and write code call int.Parse on x, y and correction, so only rows below the current count
	/// may be parsed after this.
	/// </summary>
	static public void clear_defect_table()
	{
		for(int i=0; i<Global.var.PDC.MAX_PIXELS; i++)
		{
			Global.var.PDC.DEFECTS[i,0] = ""; Global.var.PDC.DEFECTS[i,1] = ""; Global.var.PDC.DEFECTS[i,2] = ""; 
			Global.var.PDC.DEFECTS[i,3] = ""; Global.var.PDC.DEFECTS[i,4] = ""; 
		}
	}

	//------------------------------------------------------------
	//send information from SOFTWARE/arrays to camera

	static public void write_defect_table_to_camera(int defect_count)
	{
	// but don't write it if it is a verify
		if (!Global.var.PDC.DEFECTS_VERIFIED)
		{
			// Each defect uses five address units from DEFECT_BASE_ADDR: x at base, y at base + 2,
			// correction at base + 4, and the next defect at base + 5, so with base 0x100 the
			// second defect starts at 0x105. The terminator is written at base first.
			int defect_base = Global.var.PDC.DEFECT_BASE_ADDR;
			string my_string;
		// clear out defect table eeprom with a call to default
			clear_defect_eeprom();
			for(int i=0; i<defect_count; i++)
			{
				// x, y and correction must be decimal integer text; int.Parse then ToString("X4")
				// gives at least four hex digits, so correction "12" becomes "000C" and x 1300
				// becomes "0514".
				string defectx = int.Parse(Global.var.PDC.DEFECTS[i,0]).ToString("X4");
				string defecty = int.Parse(Global.var.PDC.DEFECTS[i,1]).ToString("X4");
				string defectcorr = int.Parse(Global.var.PDC.DEFECTS[i,2]).ToString("X4");

	// send X information
				SerialFunctions.strings.Send ("{w030c" + defectx + SerialFunctions.strings.checksum(defectx) + "}", true, "Write PDM X");
				// Each field goes out as a value command with its checksum, then an address
				// command that stores it; x and y use one address command, the correction another.
				my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
				SerialFunctions.strings.Send ("{w030d" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
				defect_base += 2;

				SerialFunctions.strings.Send ("{w030c" + defecty + SerialFunctions.strings.checksum(defecty) + "}", true, "Write PDM X");
				my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
				SerialFunctions.strings.Send ("{w030d" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
				defect_base += 2;

				SerialFunctions.strings.Send ("{w030c" + defectcorr + SerialFunctions.strings.checksum(defectcorr) + "}", true, "Write PDM Correction");
				my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
				SerialFunctions.strings.Send ("{w030e" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
				defect_base++;                          //address increases by only one in this case
			}
	// send terminator information

			my_string = SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_TERMINATOR.ToString("X"));
			// After the last entry the terminator fills the next x, y and correction slots, so the
			// camera table ends right after defect_count entries; with zero defects it lands at
			// the base address.
			SerialFunctions.strings.Send ("{w030c" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM X end");
			my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
			SerialFunctions.strings.Send ("{w030d" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
			defect_base += 2;

			my_string = SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_TERMINATOR.ToString("X"));
			SerialFunctions.strings.Send ("{w030c" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM Y end");
			my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
			SerialFunctions.strings.Send ("{w030d" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
			defect_base += 2;

			my_string = SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_TERMINATOR.ToString("X"));
			SerialFunctions.strings.Send ("{w030c" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write Correction end");
			my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
			SerialFunctions.strings.Send ("{w030e" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
			defect_base++;                          //address increases by only one in this case

			// PDC is enabled at the end, only when the table was written; a call made on a verify
			// pass sends nothing at all.
			SerialFunctions.strings.Send (Global.var.CAMERA.ENABLE_PDC, true, "Load and Enable PDC");
		}
	}

	/// <summary>
	/// Packs each defect into five bytes (x high, x low, y high, y low, correction) in a 256-byte
	/// page buffer through spi_byte_write, and commits each full page with the page-write command,
	/// numbering pages from 0.
	/// </summary>
	static public void WriteToCamera_SPI(int numDefects) {
	
		// You can remove this for most units. Some, because of previous firmware, will still
		// need this however.
		SerialFunctions.strings.WriteCamera("64", "00", "0000", "Ease PDC SPI Sector");

		// cnt is the byte position in the current page, p the number of defects stored, and page
		// the next page number to commit.
		long cnt,i,p;

		long page = 0;
		cnt = 0; p = 0;
		for(i=0;i<numDefects;i++) {

		    // Values are parsed as decimal text, so Setup_For_Defects_SPI stores its test location
		    // with plain ToString().
		    long x = long.Parse(Global.var.PDC.DEFECTS[i,0]);
		    long y = long.Parse(Global.var.PDC.DEFECTS[i,1]);
		    long c = long.Parse(Global.var.PDC.DEFECTS[i,2]);


		    // A record starting at 251 or lower fits in the page; one starting at 251 ends exactly
		    // at 256, which commits the page and wraps cnt to 0.
		    if(cnt <= 251) { // runs of 5 defects each
		      CameraFunctions.Common.spi_byte_write(cnt++,x>>8);
		      CameraFunctions.Common.spi_byte_write(cnt++,x);
		      CameraFunctions.Common.spi_byte_write(cnt++,y>>8);
		      CameraFunctions.Common.spi_byte_write(cnt++,y);
		      CameraFunctions.Common.spi_byte_write(cnt++,c);
		      p++;
		      if(cnt == 256) {
			  SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
			  page++; cnt = 0;
		      }
		    }
		    else {
		       // Records starting at 252 to 255 straddle two pages: the bytes that fit are
		       // written, the page is committed, and the rest start the next page at 0. With 51
		       // records filling 0 to 254, the 52nd starts at 255, puts x high there, then writes
		       // its other four bytes at 0 to 3.
		       if(cnt == 252) { //252, 253, 254, 255, end

		         CameraFunctions.Common.spi_byte_write(cnt++,x>>8);
		         CameraFunctions.Common.spi_byte_write(cnt++,x);
		         CameraFunctions.Common.spi_byte_write(cnt++,y>>8);
		         CameraFunctions.Common.spi_byte_write(cnt++,y);
			  SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
			  page++; cnt = 0; //only half of data is used in this page
		         CameraFunctions.Common.spi_byte_write(cnt++,c);
		         p++;
		       }
		       // Each branch resets cnt to a small value, so at most one of these four checks
		       // fires for a given defect.
		       if(cnt == 253) { //253, 254, 255, end

		         CameraFunctions.Common.spi_byte_write(cnt++,x>>8);
		         CameraFunctions.Common.spi_byte_write(cnt++,x);
		         CameraFunctions.Common.spi_byte_write(cnt++,y>>8);
			  SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
			  page++; cnt = 0; //only 3/4 of data is used in this page
		         CameraFunctions.Common.spi_byte_write(cnt++,y);
		         CameraFunctions.Common.spi_byte_write(cnt++,c);
		         p++;
		       }
		       if(cnt == 254) { //254, 255, end

		         CameraFunctions.Common.spi_byte_write(cnt++,x>>8);
		         CameraFunctions.Common.spi_byte_write(cnt++,x);
			  SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
			  page++; cnt = 0; //correction is last byte of page
		         CameraFunctions.Common.spi_byte_write(cnt++,y>>8);
		         CameraFunctions.Common.spi_byte_write(cnt++,y);
		         CameraFunctions.Common.spi_byte_write(cnt++,c);
		         p++;
		       } 
		       if(cnt == 255) { //255, end

		         CameraFunctions.Common.spi_byte_write(cnt++,x>>8);
			  SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
			  page++; cnt = 0; // must not write correction byte, so equals overwrite
		         CameraFunctions.Common.spi_byte_write(cnt++,x);
		         CameraFunctions.Common.spi_byte_write(cnt++,y>>8);
		         CameraFunctions.Common.spi_byte_write(cnt++,y);
		         CameraFunctions.Common.spi_byte_write(cnt++,c);
		         p++;
		       }
		    }
		}

	// so pad table out with 0xffff to end it.. must touch the correction byte since page write does this
	// page write happens with a 255 in the correction byte.. 
	// this fills the rest of the table 
		if(numDefects > 0) {
			// The last partial page is padded with 0xff from cnt through 255 and committed; with
			// one defect, bytes 5 to 255 are padded and page 0 is written once. With zero defects
			// no page follows the erase command.
			if(p == numDefects) {
			  while(cnt <= 255 ) {
			     CameraFunctions.Common.spi_byte_write(cnt++,0xff);
			  }
			}
			SerialFunctions.strings.WriteCamera("64", "01", SerialFunctions.strings.Make_4(page.ToString("X")), "SPI Page Write");
			page++; cnt = 0; // must not write correction byte, so equals overwrite
		}

		// Unlike the serial writer, this method does not check DEFECTS_VERIFIED, and it enables
		// PDC after every call.
		SerialFunctions.strings.Send (Global.var.CAMERA.ENABLE_PDC, true, "Load and Enable PDC");

	}
	
	//------------------------------------------------------------
	//checks for 2 iterations of a defect to exist, in which
	//we mark one of the defects as XXX-> marking it as already
	//corrected.
	
	static public int mark_duplicate_defects(int defect_count)
	{
		int i, j, count;
		// Expects sort_defects to have put equal x, y pairs next to each other; only consecutive
		// repeats are found.
		int new_count = defect_count;
		for(i=0;i<=defect_count;i++)
		{
			// count is the run length of identical x, y starting at i; rows i+1 to i+count-1 get
			// XXX in x and y while row i stays, and i jumps to the run's last row. For (5,7),
			// (5,7), (5,7), (9,7) the count is 3, rows 1 and 2 are marked and 2 is returned.
			count=count_dup_defects(i,defect_count);
			for(j=i;j<i+count-1;j++)
			{
				Global.var.PDC.DEFECTS[j+1,0] = "XXX";
				Global.var.PDC.DEFECTS[j+1,1] = "XXX";
				new_count--;
			}
			i = i + count - 1;
		}
		return(new_count);
	}

	/// <summary>
	/// Sets each packed row's correction code in column 2 from how many row neighbors
	/// count_row_defects reports and whether x lies near the left or right edge of the viewer
	/// buffer; the debug branches that store 4 do not run because debug is false.
	/// </summary>
	static public void set_defect_correction_truesense(int defect_count, string color)
	{
	// 1 is correct of 1 column
	// 2 is correct and 1 column and 1 frame
	// 3 is corrections 1 frame
		int i, j, row_count;
		bool debug = false;

		if (!Global.var.PDC.DEFECTS_VERIFIED)
		{
			for(i=0; i<defect_count; i++)
			{
				// row_count counts neighbors on the same y whose x steps by 1 for mono or 2 for
				// color.
				row_count = count_row_defects(i, defect_count);

				// A lone defect gets 12 when x < 4, 13 when x > width - 5, otherwise 11; with a
				// 1000-pixel-wide buffer, x = 996 is on the right edge since 996 > 995.
				if (row_count == 1)
				{
				// single defect.. find in the defect->correction table
					if(int.Parse(Global.var.PDC.DEFECTS[i,0]) < 4)
					{
						if ( ! debug )
						{
							Global.var.PDC.DEFECTS[i,2] = "12";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "4";
						}
					}
					else if(int.Parse(Global.var.PDC.DEFECTS[i,0]) > FrmViewer.m_Buffers.Width - 5)
					{
						if ( ! debug )
						{
							Global.var.PDC.DEFECTS[i,2] = "13";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "4";
						}
					}
					else 
					{
						if ( ! debug )
						{
							Global.var.PDC.DEFECTS[i,2] = "11";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "4";
						}
					}
				}
				else if (row_count == 2)
				{
				// left margin
					if(int.Parse(Global.var.PDC.DEFECTS[i,0]) < 4)
					{
						// For a pair the left-edge test looks at the first x and the right-edge
						// test at the second; either way the i++ that follows consumes the second
						// row.
						if ( ! debug )
						{
							Global.var.PDC.DEFECTS[i,2] = "0";
							Global.var.PDC.DEFECTS[i+1,2] = "12";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "4";
							Global.var.PDC.DEFECTS[i+1,2] = "4";
						}
						i++;
					}
					// right margin
					else if(int.Parse(Global.var.PDC.DEFECTS[i+1,0]) > FrmViewer.m_Buffers.Width - 5)
					{
						if ( ! debug )
						{
							Global.var.PDC.DEFECTS[i,2] = "13";
							Global.var.PDC.DEFECTS[i+1,2] = "13";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "4";
							Global.var.PDC.DEFECTS[i+1,2] = "4";
						}
						i++;
					}
					else
					{
						if ( ! debug )
						{
							Global.var.PDC.DEFECTS[i,2] = "13";
							Global.var.PDC.DEFECTS[i+1,2] = "12";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "4";
							Global.var.PDC.DEFECTS[i+1,2] = "4";
						}
						i++;
					}
				}
				else
				{
				// multiple defects.. keep same row start x first one by 1
					Global.var.PDC.DEFECTS[i,2] = "13";
					// For three or more, rows from i up to the one before the last get 13 and the
					// last gets 12; after the loop j equals i + row_count - 1. Row_count 3 at i =
					// 5 gives rows 5 and 6 code 13 and row 7 code 12.
					for(j=i+1; j<i + row_count - 1; j++)
					{
						if ( ! debug )
						{
							Global.var.PDC.DEFECTS[j,2] = "13";
						}
						else
						{
							Global.var.PDC.DEFECTS[j,2] = "4";
						}
					}
				// change top of row's defect by +1 for correction
					if ( ! debug )
					{
						Global.var.PDC.DEFECTS[j,2] = "12";
					}
					else
					{
						Global.var.PDC.DEFECTS[j,2] = "4";
					}
				// loop to the bottom defect in the row
					i = i + row_count - 1;
				}
			}
		}
	}

	/// <summary>
	/// Same grouping as the truesense version with different codes and narrower edges: left edge is
	/// x &lt; 2, right edge x &gt; width - 3, and each code has a color and a mono value picked by
	/// CAMERA.COLOR.
	/// </summary>
	static public void set_defect_correction_CMOS(int defect_count, string color)
	{
	// 1 is correct of 1 column
	// 2 is correct and 1 column and 1 frame
	// 3 is corrections 1 frame

		if (!Global.var.PDC.DEFECTS_VERIFIED)
		{
			for(int i=0; i<defect_count; i++)
			{

				// count_row_defects steps x by 2 for color and 1 for mono, so color neighbors two
				// columns apart form a group.
				int column_count = count_row_defects(i, defect_count);
				// Single defects: color 9, 10, 8 and mono 1, 2, 3 for left edge, right edge and
				// interior; with a 1280-wide buffer, x = 1278 is on the right edge since 1278 >
				// 1277.
				if (column_count == 1)
				{
				// single defect.. find in the defect->correction table
					// left margin
					if(int.Parse(Global.var.PDC.DEFECTS[i,0]) < 2)
					{
						if (Global.var.CAMERA.COLOR )
						{
							Global.var.PDC.DEFECTS[i,2] = "9";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "1";
						}
					}
					// right margin
					else if(int.Parse(Global.var.PDC.DEFECTS[i,0]) > FrmViewer.m_Buffers.Width - 3)
					{
						if (Global.var.CAMERA.COLOR )
						{
							Global.var.PDC.DEFECTS[i,2] = "10";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "2";
						}
					}
					else
					{
						if (Global.var.CAMERA.COLOR )
						{
							Global.var.PDC.DEFECTS[i,2] = "8";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "3";
						}
					}
				}

				else if (column_count == 2)
				{
				// left margin
					if(int.Parse(Global.var.PDC.DEFECTS[i,0]) < 2)
					{
						// Pairs: left edge sets 0 then 9 (mono 0 then 1), right edge 10 and 10
						// (mono 2 and 2), interior 10 then 9 (mono 2 then 1); i++ then skips the
						// second row.
						if (Global.var.CAMERA.COLOR )
						{
							Global.var.PDC.DEFECTS[i,2] = "0";
							Global.var.PDC.DEFECTS[i+1,2] = "9";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "0";
							Global.var.PDC.DEFECTS[i+1,2] = "1";
						}
						i++;
					}
					// right margin
					else if(int.Parse(Global.var.PDC.DEFECTS[i+1,0]) > FrmViewer.m_Buffers.Width - 3)
					{
						if (Global.var.CAMERA.COLOR )
						{
							Global.var.PDC.DEFECTS[i,2] = "10";
							Global.var.PDC.DEFECTS[i+1,2] = "10";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "2";
							Global.var.PDC.DEFECTS[i+1,2] = "2";
						}
						i++;
					}
					else
					{
						if (Global.var.CAMERA.COLOR )
						{
							Global.var.PDC.DEFECTS[i,2] = "10";
							Global.var.PDC.DEFECTS[i+1,2] = "9";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "2";
							Global.var.PDC.DEFECTS[i+1,2] = "1";
						}
						i++;
					}
				}
				else
				{
				// multiple defects.. keep same row start x first one by 1

				// set the first in the location
					if (Global.var.CAMERA.COLOR )
					{
						// Three or more: first row 10 (mono 2), middle rows 7 for both camera
						// kinds, last row 9 (mono 1); i then moves to the last row so the loop's
						// increment starts the next group.
						Global.var.PDC.DEFECTS[i,2] = "10";
					}
					else
					{
						Global.var.PDC.DEFECTS[i,2] = "2";
					}

					int j;
					for(j=i+1; j<i + column_count - 1; j++)
					{
						if (Global.var.CAMERA.COLOR )
						{
							Global.var.PDC.DEFECTS[j,2] = "7";

						}
						else
						{
							Global.var.PDC.DEFECTS[j,2] = "7";
						}
					}
				// change top of row's defect by +1 for correction
					if (Global.var.CAMERA.COLOR )
					{
						Global.var.PDC.DEFECTS[j,2] = "9";
					}
					else
					{
						Global.var.PDC.DEFECTS[j,2] = "1";
					}
				// loop to the bottom defect in the row
					i = i + column_count - 1;

				}
			}
		}
	}

	//------------------------------------------------------------
	//counts how often the same defect follows in the table
	static public int count_dup_defects(int index, int defect_count)
	{
		// Walks forward while the next row has identical x and y text and index is below
		// defect_count - 1, returning 1 for a row with no repeat. Strings are compared, so "07"
		// and "7" would not match.
		int count = 1;		//how many times the same pixel defect value
							//corrected...1 time, then repeated
		//if defect repeated.
		//last defect in data never repeates.
		while( Global.var.PDC.DEFECTS[index,0] == Global.var.PDC.DEFECTS[index+1,0] &&
			   Global.var.PDC.DEFECTS[index,1] == Global.var.PDC.DEFECTS[index+1,1] && 
			   index < defect_count-1 )
		{
			//increment count
			count++;
			//check next defect packet.
			index++;
		}
		return count;
	}

	/// <summary>
	/// Walks forward while the next row has the same y text, adding one for each neighbor whose x
	/// is exactly 1 (mono) or 2 (color) greater. It keeps walking past gaps on that row: mono rows
	/// at x 3, 4 and 9 with the same y give 2.
	/// </summary>
	static public int count_row_defects(int index, int defect_count)
	{
		int count = 1;	//how many times the same row corrected...1 time, then repeated
						//if defect repeated.
						//last defect in data never repeates.
		while( Global.var.PDC.DEFECTS[index,1] == Global.var.PDC.DEFECTS[index+1,1] && index < defect_count-1 )
		{
			if (Global.var.CAMERA.COLOR )
			{
				if(int.Parse(Global.var.PDC.DEFECTS[index,0]) + 2 == int.Parse(Global.var.PDC.DEFECTS[index+1,0]) && index < defect_count-1)
				{
				//increment count
					count++;
				}
			}
			else
			{
				if(int.Parse(Global.var.PDC.DEFECTS[index,0]) + 1 == int.Parse(Global.var.PDC.DEFECTS[index+1,0]) && index < defect_count-1)
				{
				//increment count
					count++;
				}
			}
		//check next defect packet.
			index++;
		}
		return count;
	}

	/// <summary>
	/// Sets codes by looking only at the next row: the same y with x one greater forms a pair,
	/// anything else is single; mono pairs get 2 then 1, mono singles 3, and color rows 8. With
	/// dump_defects true it writes ##&lt;color&gt;table_dump_before_load.csv with all five columns.
	/// </summary>
	static public void set_defect_corrections(int defect_count, string color)
	{
	// 1 is correct of 1 column
	// 2 is correct and 1 column and 1 frame
	// 3 is corrections 1 frame
		int i;
		bool debug = false;
		bool dump_defects = true;



		if (!Global.var.PDC.DEFECTS_VERIFIED)
		{
			for(i=0; i<defect_count; i++)
			{
				// The last row has no next row and goes straight to the single-defect codes.
				if(i != defect_count - 1)
				{
					if(int.Parse(Global.var.PDC.DEFECTS[i + 1,1]) == int.Parse(Global.var.PDC.DEFECTS[i, 1]))
					{
					//both dark.. sensor code
						if(int.Parse(Global.var.PDC.DEFECTS[i + 1,0]) == int.Parse(Global.var.PDC.DEFECTS[i,0]) + 1)
						{
							if (Global.var.CAMERA.COLOR )
							{
								if ( ! debug )
								{
									Global.var.PDC.DEFECTS[i,2] = "8";
								}
								else
								{
									Global.var.PDC.DEFECTS[i,2] = "4";
								}
							}
							else
							{
								if ( ! debug )
								{
									Global.var.PDC.DEFECTS[i + 1,2] = "1";
									Global.var.PDC.DEFECTS[i, 2] = "2";
								}
								else
								{
									Global.var.PDC.DEFECTS[i + 1,2] = "4";
									Global.var.PDC.DEFECTS[i,2] = "4";
								}
							}
							i++;
						}
						else
						{
							if (Global.var.CAMERA.COLOR )
							{
								if ( ! debug )
								{
									Global.var.PDC.DEFECTS[i,2] = "8";
								}
								else
								{
									Global.var.PDC.DEFECTS[i,2] = "4";
								}
							}
							else
							{
								if ( ! debug )
								{
									Global.var.PDC.DEFECTS[i,2] = "3";
								}
								else
								{
									Global.var.PDC.DEFECTS[i,2] = "4";
								}
							}
						}
					}
					else
					{
						if (Global.var.CAMERA.COLOR )
						{
							if ( ! debug )
							{
								Global.var.PDC.DEFECTS[i,2] = "8";
							}
							else
							{
								Global.var.PDC.DEFECTS[i,2] = "4";
							}
						}
						else
						{
							if ( ! debug )
							{
								Global.var.PDC.DEFECTS[i,2] = "3";
							}
							else
							{
								Global.var.PDC.DEFECTS[i,2] = "4";
							}
						}
					}
				}
				else
				{
					if (Global.var.CAMERA.COLOR )
					{
						if ( ! debug )
						{
							Global.var.PDC.DEFECTS[i,2] = "8";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "4";
						}
					}
					else
					{
						if ( ! debug )
						{
							Global.var.PDC.DEFECTS[i,2] = "3";
						}
						else
						{
							Global.var.PDC.DEFECTS[i,2] = "4";
						}
					}
				}
			}

			// dump_defects is a local set true, so on a find pass the dump file is written each
			// time.
			if (dump_defects)
			{
			    using (StreamWriter writer = new StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##" + color + "table_dump_before_load.csv"))
			    {
				    writer.WriteLine ("Serial Number " + Global.var.REPORT.SERIAL_NUMBER);
				    for (i=0; i<defect_count; i++)
				    {
					    writer.WriteLine (Global.var.PDC.DEFECTS[i,0] + "," + Global.var.PDC.DEFECTS[i,1] + "," + Global.var.PDC.DEFECTS[i,2] + "," + Global.var.PDC.DEFECTS[i,3] + "," + Global.var.PDC.DEFECTS[i,4]);
				    }
				    writer.Close();
			    }

			}
		}
	}

/// <summary>
/// Writes DEFECT_TERMINATOR into the x, y and correction slots at DEFECT_BASE_ADDR, +2 and +4, the
/// layout write_defect_table_to_camera uses, so the serially loaded table holds no entries.
/// </summary>
static public void clear_defect_eeprom()
{
	int defect_base = Global.var.PDC.DEFECT_BASE_ADDR;

	string my_string;
// write terminator on defect base address


	my_string = SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_TERMINATOR.ToString("X"));
	SerialFunctions.strings.Send ("{w030c" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM X end");

	my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
	SerialFunctions.strings.Send ("{w030d" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
	defect_base += 2;

	my_string = SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_TERMINATOR.ToString("X"));
	SerialFunctions.strings.Send ("{w030c" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM Y end");
	my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
	SerialFunctions.strings.Send ("{w030d" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
	defect_base += 2;
	my_string = SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_TERMINATOR.ToString("X"));
	SerialFunctions.strings.Send ("{w030c" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write Correction end");
	my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
	SerialFunctions.strings.Send ("{w030e" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
	defect_base++;						//address increases by only one in this case
}
	//------------------------------------------------------------
	//condenses the defect table to only corrected pixel defects

	static public int pack_defects(int defects)
	{
		// A temporary table of MAX_PIXELS rows receives the kept rows; DEFECTS is then emptied and
		// refilled from it, so every row at or past the returned count is empty afterwards.
		string[,] tmp = new string[Global.var.PDC.MAX_PIXELS, 5];
		int pointer_1 = 0;
		int pointer_2 = 0;
		int i;

		//Clear out the tmp arrarys
		for(i=0;i<Global.var.PDC.MAX_PIXELS;i++)
		{
			tmp[i,0] = "";  tmp[i,1] = "";  tmp[i,2] = "";
			tmp[i,3] = "";  tmp[i,4] = "";
		}
		// Rows whose x is XXX are skipped, and all five columns of each kept row are copied in
		// order; rows A, XXX, XXX, B give A, B and return 2.
		while(pointer_1 < defects)
		{
			//Extracting defects with NO duplicates and putting
			//them into temp structure
			while(Global.var.PDC.DEFECTS[pointer_1,0]=="XXX") 
			{
				pointer_1++;
			}
			if(pointer_1 < defects)
			{
				tmp[pointer_2,0] = Global.var.PDC.DEFECTS[pointer_1,0];
				tmp[pointer_2,1] = Global.var.PDC.DEFECTS[pointer_1,1];
				tmp[pointer_2,2] = Global.var.PDC.DEFECTS[pointer_1,2];
				tmp[pointer_2,3] = Global.var.PDC.DEFECTS[pointer_1,3];
				tmp[pointer_2,4] = Global.var.PDC.DEFECTS[pointer_1,4];
				pointer_1++;pointer_2++;
			}
		}

		//clear defect array out
		for(i=0;i<Global.var.PDC.MAX_PIXELS;i++)
		{
			Global.var.PDC.DEFECTS[i,0] = "";  Global.var.PDC.DEFECTS[i,1] = "";  Global.var.PDC.DEFECTS[i,2] = "";
			Global.var.PDC.DEFECTS[i,3] = "";  Global.var.PDC.DEFECTS[i,4] = "";
		}
		//write temp to defects array
		for(i=0;i<pointer_2;i++)
		{
			Global.var.PDC.DEFECTS[i,0] = tmp[i,0];
			Global.var.PDC.DEFECTS[i,1] = tmp[i,1];
			Global.var.PDC.DEFECTS[i,2] = tmp[i,2];
			Global.var.PDC.DEFECTS[i,3] = tmp[i,3];
			Global.var.PDC.DEFECTS[i,4] = tmp[i,4];
		}
		return(pointer_2);
	}

	//------------------------------------------------------------
	static public void sort_defects(int defects)
	{
		int i;
		// swapped is set true at the start of each sweep and false on any swap, so each while loop
		// repeats until a sweep makes no swap.
		bool swapped = false;
		string str1, str2, str3;
		// With debug true every call, verify passes included, overwrites ##Bubble_sort.csv with
		// the first defects rows.
		bool debug = true;
		
		// Verify passes skip both sorts and keep found order.
		if (!Global.var.PDC.DEFECTS_VERIFIED)
		{
		// sort the Y position
			while(!swapped)
			{
				swapped = true;
				for(i = 0; i <= defects - 2; i++)
				{
					// The first stage orders rows by y alone, parsing with int.Parse on each
					// comparison, so every y in the first defects rows must be integer text.
					if(int.Parse(Global.var.PDC.DEFECTS[i + 1,1]) < int.Parse(Global.var.PDC.DEFECTS[i, 1]))
					{
						// A swap exchanges columns 0 to 2; columns 3 and 4 are left in place.
						str1 = Global.var.PDC.DEFECTS[i,0];
						str2 = Global.var.PDC.DEFECTS[i,1];
						str3 = Global.var.PDC.DEFECTS[i,2];
						Global.var.PDC.DEFECTS[i,0] = Global.var.PDC.DEFECTS[i + 1, 0];
						Global.var.PDC.DEFECTS[i + 1,0] = str1;
						Global.var.PDC.DEFECTS[i,1] = Global.var.PDC.DEFECTS[i + 1, 1];
						Global.var.PDC.DEFECTS[i + 1,1] = str2;
						Global.var.PDC.DEFECTS[i,2] = Global.var.PDC.DEFECTS[i + 1, 2];
						Global.var.PDC.DEFECTS[i + 1,2] = str3;
						swapped = false;
					}
				}
			}

		// sort the X position within a row
			swapped = false;
			// The second stage swaps neighbors only when they share y, which orders x within each
			// row because equal-y rows are already contiguous. (5,2), (3,1), (1,2) become (3,1),
			// (5,2), (1,2) after the y stage and (3,1), (1,2), (5,2) after this one.
			while(!swapped)
			{
				swapped = true;
				for(i = 0; i <= defects - 2; i++)
				{
					if(int.Parse(Global.var.PDC.DEFECTS[i + 1,1]) == int.Parse(Global.var.PDC.DEFECTS[i, 1]) &&
					   int.Parse(Global.var.PDC.DEFECTS[i + 1,0]) < int.Parse(Global.var.PDC.DEFECTS[i, 0]))
					{
						str1 = Global.var.PDC.DEFECTS[i,0];
						str2 = Global.var.PDC.DEFECTS[i,1];
						str3 = Global.var.PDC.DEFECTS[i,2];
						Global.var.PDC.DEFECTS[i,0] = Global.var.PDC.DEFECTS[i + 1, 0];
						Global.var.PDC.DEFECTS[i + 1,0] = str1;
						Global.var.PDC.DEFECTS[i,1] = Global.var.PDC.DEFECTS[i + 1, 1];
						Global.var.PDC.DEFECTS[i + 1,1] = str2;
						Global.var.PDC.DEFECTS[i,2] = Global.var.PDC.DEFECTS[i + 1, 2];
						Global.var.PDC.DEFECTS[i + 1,2] = str3;
						swapped = false;
					}
				}
			}
		}


    	// write message for defect dump testing

		if ( debug )
		{
    		using (StreamWriter writer = new StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" +  Global.var.REPORT.SERIAL_NUMBER + "_Report\\##Bubble_sort.csv"))
			{
			writer.WriteLine ("Serial Number " + Global.var.REPORT.SERIAL_NUMBER);
			for (int i1=0; i1<defects; i1++)
			{
				writer.WriteLine (Global.var.PDC.DEFECTS[i1,0] + "," + Global.var.PDC.DEFECTS[i1,1] + "," + Global.var.PDC.DEFECTS[i1,2] + "," + Global.var.PDC.DEFECTS[i1,3] + "," + Global.var.PDC.DEFECTS[i1,4]);
			}
			writer.Close();
			}
		}
	}

	/// <summary>
	/// Zeroes the offset pair at 0x9200, puts one entry at DEFECT_TEST_X_LOC, DEFECT_TEST_Y_LOC
	/// with correction 4 in row 0, and sends it as a one-defect SPI table: bytes 0 to 4 hold it and
	/// the rest of page 0 is 0xff.
	/// </summary>
	static public void Setup_For_Defects_SPI()
	{
		SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9200, 0x60, "Wr PDM H Offset");
		SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9200, 0x62, "Wr PDM V Offset");
		string x_loc, y_loc;
		// Plain ToString() gives decimal text here because WriteToCamera_SPI parses the table with
		// long.Parse; the serial setup formats hex instead.
		x_loc = Global.var.PDC.DEFECT_TEST_X_LOC.ToString();
		y_loc = Global.var.PDC.DEFECT_TEST_Y_LOC.ToString();

		// just needs 3 more, but who cares..
		Global.var.PDC.DEFECTS[0,0] = x_loc;
		Global.var.PDC.DEFECTS[0,1] = y_loc;
		Global.var.PDC.DEFECTS[0,2] = "4";
		WriteToCamera_SPI(1);
	}
	/// <summary>
	/// Resets the tap-mode offsets, then writes one serial entry (test location, DEFECT_WHITE
	/// correction) and the terminator at DEFECT_BASE_ADDR, in the five-unit layout
	/// write_defect_table_to_camera uses.
	/// </summary>
	static public void Setup_For_Defects()
	{
		string x_loc, y_loc, correction, terminator;

		int defect_base = Global.var.PDC.DEFECT_BASE_ADDR;

		// Values are turned into hex text through Make_4 once and reused; the three terminator
		// writes share the same text.
		x_loc = SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_TEST_X_LOC.ToString("X"));
		y_loc = SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_TEST_Y_LOC.ToString("X"));
		correction = SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_WHITE.ToString("X"));
		terminator = SerialFunctions.strings.Make_4(Global.var.PDC.DEFECT_TERMINATOR.ToString("X"));

		// The matching-FPGA branch zeroes EEPROM offsets at 0x9000 for the CCD tap modes or the
		// 0x9200 pair, depending on camera type; the other branch zeroes the two- and one-tap
		// values with register writes, each followed by its fixed command.
		if (Global.var.CAMERA.FPGA == "TG6") {
			if(Global.var.CAMERA.CAM_TYPE != "RMV-71M") {
			   SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9000, 0x64, "Wr Quad PDM H");
			   SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9000, 0x66, "Wr Quad PDM V");  
	
			   SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9000, 0x24, "Wr Dual PDM H");
			   SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9000, 0x26, "Wr Dual PDM V"); 

			   SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9000, 0x9D, "Wr Single PDM H");
			   SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9000, 0xA0, "Wr Single PDM V"); 
			}
			else {
				if(Global.var.CAMERA.CAM_TYPE != "RMV-71M") {
			           SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9000, 0x24, "Wr Dual PDM H");
			           SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9000, 0x26, "Wr Dual PDM V"); 
				}
			   SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9200, 0x60, "Wr PDM H Offset");
			   SerialFunctions.strings.WriteCameraEEPROM("0000", 0x9200, 0x62, "Wr PDM V Offset");  
			}
		} else {
			SerialFunctions.strings.WriteCamera("03", "0c", "0000", "Wr D PDM H");
			SerialFunctions.strings.Send ("{w030e03af4e}", true, "Wr D PDM H");
			SerialFunctions.strings.WriteCamera("03", "0c", "0000", "Wr D PDM V");
			SerialFunctions.strings.Send ("{w030e03b04d}", true, "Wr D PDM V");

			SerialFunctions.strings.WriteCamera("03", "0c", "0000", "Wr S PDM H");
			SerialFunctions.strings.Send ("{w030e03cc31}", true, "Wr S PDM H");
			SerialFunctions.strings.WriteCamera("03", "0c", "0000", "Wr S PDM V");
			SerialFunctions.strings.Send ("{w030e03cd30}", true, "Wr S PDM V");
		}

	// send x pixel pos
		string my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
		// The address string is built before the value is sent, but the value command still goes
		// out first and the address command second, as in write_defect_table_to_camera.
		SerialFunctions.strings.Send ("{w030c" + x_loc + SerialFunctions.strings.checksum(x_loc) + "}", true, "Write PDM X");
		
		SerialFunctions.strings.Send ("{w030d" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
		defect_base += 2;

	// send y pixel pos
		my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
		SerialFunctions.strings.Send ("{w030c" + y_loc + SerialFunctions.strings.checksum(y_loc) + "}", true, "Write PDM Y");
		SerialFunctions.strings.Send ("{w030d" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
		defect_base += 2;

	// send correction for the defect as white
		my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
		SerialFunctions.strings.Send ("{w030c" + correction + SerialFunctions.strings.checksum(correction) + "}", true, "Write PDM Correction");
		SerialFunctions.strings.Send ("{w030e" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
		defect_base++;							//address increases by only one in this case

	// send terminator information

		my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
		// The terminator entry takes the next x, y and correction slots, so the camera table holds
		// exactly the one test entry.
		SerialFunctions.strings.Send ("{w030c" + terminator + SerialFunctions.strings.checksum(terminator) + "}", true, "Write PDM X end");
		SerialFunctions.strings.Send ("{w030d" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
		defect_base += 2;

		my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
		SerialFunctions.strings.Send ("{w030c" + terminator + SerialFunctions.strings.checksum(terminator) + "}", true, "Write PDM Y end");
		SerialFunctions.strings.Send ("{w030d" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
		defect_base += 2;

		my_string = SerialFunctions.strings.Make_4(defect_base.ToString("X"));
		SerialFunctions.strings.Send ("{w030c" + terminator + SerialFunctions.strings.checksum(terminator) + "}", true, "Write Correction end");
		SerialFunctions.strings.Send ("{w030e" + my_string + SerialFunctions.strings.checksum(my_string) + "}", true, "Write PDM address");
		defect_base++;							//address increases by only one in this case
	}

	//alternative method for finding defect
	//looks for defect pixel.. on camera not in spec-only a confidence check
	static public void get_offsets(out int x_offset, out int y_offset, int width, int height)
	{
	//Init values to known bogus
		x_offset = 999;
		y_offset = 999;


		// Scans a fixed 200 by 200 corner of PDC_Img_0, x outer and y inner, whatever width and
		// height are, so the capture must be at least 200 in each direction. Every pixel at 3000
		// or more overwrites the result, so the last hit in scan order wins.
		for(int i=0;i<200;i++)
		{
			for(int j=0;j<200;j++)
			{
				if(Global.var.PDC.PDC_Img_0[i,j] >= 3000 )
				{
					// Offsets are distances from the planted location: with DEFECT_TEST_X_LOC 100,
					// a bright pixel at x 103 gives 3, and one at x 97 also gives 3.
					x_offset = Math.Abs(Global.var.PDC.DEFECT_TEST_X_LOC - i);
					y_offset = Math.Abs(Global.var.PDC.DEFECT_TEST_Y_LOC - j);
				}
			}
		}


		if(x_offset < 0 || y_offset < 0){
			MessageBox.Show (FrmViewer.Viewerinstance, "Invalid Defect Offsets - Results will be invalid", "DEFECT OFFSET ERROR", MessageBoxButtons.OK);
		}

		// When no pixel reached 3000 the 999 values stay; the message box only warns, and the
		// caller still writes 999 to the camera.
		if(x_offset == 999 || y_offset == 999)  {
			MessageBox.Show (FrmViewer.Viewerinstance, "Invalid Defect Offsets - Results will be invalid", "DEFECT OFFSET ERROR", MessageBoxButtons.OK);
		}
	}

	/// <summary>
	/// Copies the whole width by height frame from the origin into PDC_Img_0, the same call the
	/// offset passes make inline.
	/// </summary>
	static public void copy_ROI_buffers(int width, int height)
	{
	// copies the 5, x 5 spot from all 3 colors.. we are looking for the 4 white cols, and green
	//green
		ImageProcessing.Copy_ROI(Global.var.PDC.PDC_Img_0, 0, 0, width, height);
	}



//--------------------------

static public void stop_acq_destroy()
{

	// The software trigger is switched off before the transfer is frozen.
	Trigger.soft_trigger(false);
	
		AbortDlg abortDlg = new AbortDlg( FrmViewer.m_Xfer );
		// When Freeze returns true, the AbortDlg for the transfer is shown modally, and any result
		// other than OK calls Abort on the transfer.
		if( FrmViewer.m_Xfer.Freeze() )
		{
		if ( abortDlg.ShowDialog() != DialogResult.OK  )
			FrmViewer.m_Xfer.Abort();
		}

	// Objects are destroyed and then disposed; each tap-mode pass calls CreateNewObjectsTest after
	// this, before it reads m_Buffers again.
	FrmViewer.Viewerinstance.DestroyObjects();
	FrmViewer.Viewerinstance.DisposeObjects();
}

/// <summary>
/// Starts continuous grabbing, waits one second, then makes two soft_trigger(false) calls with 400
/// ms pauses, blocking the calling thread for about 1.8 seconds; each offset pass calls it right
/// before its trigger-and-copy steps.
/// </summary>
static public void restart_grab_clear()
{
    FrmViewer.m_Xfer.Grab();
    System.Threading.Thread.Sleep(1000);
    Trigger.soft_trigger(false);
    System.Threading.Thread.Sleep(400);
    Trigger.soft_trigger(false);
    System.Threading.Thread.Sleep(400);
}

    }
}

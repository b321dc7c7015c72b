/*
 * Shows camera test results as ZedGraph charts and stores each one as an image and a CSV file.
 * Twelve chart controls share one spot under the menu, and the menu handlers make exactly one of
 * them visible at a time. When the form is shown, each builder for a finished test reads that
 * test's result arrays from the shared SystemSettings object, fills a chart, sizes it, saves it as
 * a .tif and then calls its Save method to write the same series as CSV in the report folder. The
 * load menu item reads such a CSV back into SystemSettings.Plot_Data, and createPlot redraws it on
 * the chart named in the file. SetSize has to run before every image is taken, because the image
 * is rendered at the chart's current size.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CameraFunctions;
using SystemSettings = Global.@var;

namespace selsaVel
{
    public partial class FrmPlot : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only builds the controls and menus. No chart gets data here; FrmPlot_Load fills them
        /// later from the test results already stored in SystemSettings.
        /// </summary>
        public FrmPlot()
        {
            // Creates the twelve charts at the staggered designer positions. SetSize later stacks
            // them all at one spot.
            InitializeComponent();
        }

        /// <summary>
        /// Charts are built only for tests whose flag is set. Everything starts hidden so that only
        /// the charts picked below are shown. Runs on Shown, not Load: under Mono a chart hidden
        /// before the form's window holds it never appears in the form when it is shown later.
        /// </summary>
        private void FrmPlot_Load(object sender, System.EventArgs e)
        {
            // Set all Visible false
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;


            // Linearity results. The top charts for taps A and B are always built. The bottom
            // charts for taps C and D are built only in four-tap mode, because only the bottom
            // builders read the C and D arrays.
            if (SystemSettings.LIN_BEEN_RUN)
            {
                // TAP_MODE is stored as an int and compared with the enum value cast to int. Every
                // mode other than FOUR_TAP takes the two-tap branch.
                if (SystemSettings.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    // The bottom menu items start disabled in InitializeComponent, so the four-tap
                    // case is the only way to reach the bottom linearity charts without loading a
                    // file.
                    botLinAndFitToolStripMenuItem.Enabled = true;
                    botPercLinToolStripMenuItem.Enabled = true;
                    botTapToTapToolStripMenuItem.Enabled = true;
                    // Each builder writes a .tif and a CSV into REPORT_PATH/<serial>_Report. That
                    // folder must already exist: neither Image.Save nor StreamWriter creates
                    // missing directories, and a missing folder throws out of this Shown handler.
                    creatLinearity(BOT_LIN);
                    createPercLin(BOT_PERCLIN);
                    createTapTap(BOT_TAP_TAP);
                }
                else
                {
                    // These items are already disabled by InitializeComponent, so this branch
                    // leaves them as they were.
                    botLinAndFitToolStripMenuItem.Enabled = false;
                    botPercLinToolStripMenuItem.Enabled = false;
                    botTapToTapToolStripMenuItem.Enabled = false;
                }

                // The top builders run whether or not the camera has four taps. The top tap-to-tap
                // chart holds only the A-B difference.
                creatLinearity(TOP_LIN);
                createPercLin(TOP_PERCLIN);
                createTapTap(TOP_TAP_TAP);
                plotAndFitToolStripMenuItem.Enabled = true;
                percentNonToolStripMenuItem.Enabled = true;
                tapToTapToolStripMenuItem.Enabled = true;

                // Only TOP_LIN is made visible. The percent and tap-to-tap charts stay hidden
                // until their menu item is clicked.
                TOP_LIN.Visible = true;
                // Every builder has already sized the charts before saving its image. This call
                // lays them out again now that TOP_LIN is visible.
                SetSize();

            }

            // PTC results. Four-tap cameras get one chart per tap, A to D; other cameras only A
            // and B. A_PTC is the chart shown in both cases.
            if (SystemSettings.PTC_BEEN_RUN)
            {
                if (SystemSettings.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    // These four items start disabled in InitializeComponent and are enabled only
                    // here or after a matching file is loaded.
                    APTCToolStripMenuItem.Enabled = true;
                    BPTCToolStripMenuItem.Enabled = true;
                    CPTCToolStripMenuItem.Enabled = true;
                    DPTCToolStripMenuItem.Enabled = true;
                    createPTC(A_PTC);
                    createPTC(B_PTC);
                    createPTC(C_PTC);
                    createPTC(D_PTC);
                    // If several tests have run, more than one chart ends up visible. All of them
                    // sit at the same spot, and the one added to Controls first (gain, then PTC,
                    // then linearity) is drawn in front.
                    A_PTC.Visible = true;
                }
                else
                {
                    // C and D stay disabled as InitializeComponent left them, so their unbuilt
                    // charts cannot be selected.
                    APTCToolStripMenuItem.Enabled = true;
                    BPTCToolStripMenuItem.Enabled = true;
                    createPTC(A_PTC);
                    createPTC(B_PTC);
                    A_PTC.Visible = true;
                }
            }

            // Gain results. TOP_GAIN (taps A and B) is always built; BOT_GAIN (taps C and D) only
            // in four-tap mode.
            if (SystemSettings.GAIN_BEEN_RUN)
            {
                topGainToolStripMenuItem.Enabled = true;

                createGain(TOP_GAIN);

                // The same four-tap check as above decides whether the bottom gain chart is built.
                if (SystemSettings.CAMERA.TAP_MODE == (int)Global.CAMERA_TAP_MODE.FOUR_TAP)
                {
                    botGainToolStripMenuItem.Enabled = true;

                    createGain(BOT_GAIN);

                }



                // TOP_GAIN is the gain chart shown, even in four-tap mode. BOT_GAIN is reached
                // through its own menu item.
                TOP_GAIN.Visible = true;
            }

        }

        /// <summary>
        /// Builds a gain chart from SYSTEM_GAIN_TEST. TOP_GAIN uses taps A and B, and any other
        /// chart name uses taps C and D. Each tap gives a measured curve and a fit curve, both
        /// using that tap's x array. Points run from GAIN_MIN_FIT up to but not including
        /// GAIN_MAX_POINTS, so both bounds must lie inside the arrays. The method then rescales,
        /// sizes, saves the image and writes the CSV through Save_GAIN.
        /// </summary>
        private void createGain(ZedGraph.ZedGraphControl zgc)
        {
            ZedGraph.GraphPane g = zgc.GraphPane;
            int i = 0;
            string tt = " ";
            string xt = "";
            string xfit = "";
            string yt = "";
            string yfit = "";
            Color xc = Color.Aqua;
            Color xfc = Color.Aqua;
            Color yc = Color.Aqua;
            Color yfc = Color.Aqua;
            ZedGraph.PointPairList x = new ZedGraph.PointPairList();
            ZedGraph.PointPairList xf = new ZedGraph.PointPairList();
            ZedGraph.PointPairList y = new ZedGraph.PointPairList();
            ZedGraph.PointPairList yf = new ZedGraph.PointPairList();

            // Clearing first means a second call on the same chart replaces the old curves instead
            // of adding to them.
            g.CurveList.Clear();
            // Pages printed from this chart default to landscape.
            zgc.PrintDocument.DefaultPageSettings.Landscape = true;

            // The camera family string is passed to get_sub_voltage, and the returned text is
            // placed in the title unchanged.
            string cf = CameraFunctions.Common.camera_family; 
            string Vab = CameraFunctions.Common.get_sub_voltage(cf);
            Vab = CameraFunctions.Common.get_sub_voltage(cf);
            // Top or bottom is chosen by the control's Name from InitializeComponent. Renaming a
            // control would change which taps it shows.
            if (zgc.Name == "TOP_GAIN")
            {
                tt = "Top Tap " + SystemSettings.SYSTEM_GAIN_TEST.GAIN_title + " SN: " + SystemSettings.REPORT.SERIAL_NUMBER
                    + " VAB = " + Vab + "\r\n";
                // The second title line shows the tap's K value and K times 4095.0, both to two
                // decimals. For example, K = 2.5 prints e/DN = 2.50 e = 10237.50.
                tt += " e/DN = " + SystemSettings.SYSTEM_GAIN_TEST.tap_A_K.ToString("0.00") + " e = " + ( SystemSettings.SYSTEM_GAIN_TEST.tap_A_K * 4095.0 ).ToString("0.00");
            }
            else
            {
                tt = "Bot Tap " + SystemSettings.SYSTEM_GAIN_TEST.GAIN_title + " SN: " + SystemSettings.REPORT.SERIAL_NUMBER
                    + " VAB = " + Vab + "\r\n";  
                // The bottom title uses tap C's K value only; tap D's K is not shown in the title.
                tt += " e/DN = " + SystemSettings.SYSTEM_GAIN_TEST.tap_C_K.ToString("0.00") + " e = " + (SystemSettings.SYSTEM_GAIN_TEST.tap_C_K * 4095.0).ToString("0.00");
            }

            // The \r\n placed inside tt splits the title over two lines.
            g.Title.Text = tt;
            // Axis labels come from the gain test settings, so the loaded CSV and the chart use
            // the same text.
            g.XAxis.Title.Text = SystemSettings.SYSTEM_GAIN_TEST.GAIN_X_Label; ;
            g.YAxis.Title.Text = SystemSettings.SYSTEM_GAIN_TEST.GAIN_Y_Label;

            // Major and minor grid lines are turned on for both axes, as on every chart built in
            // this class.
            g.YAxis.MajorGrid.IsVisible = true;
            g.XAxis.MajorGrid.IsVisible = true;
            g.YAxis.MinorGrid.IsVisible = true;
            g.XAxis.MinorGrid.IsVisible = true;

            // These strings become legend labels in the order of the AddCurve calls below: xt
            // names the first tap's data, yt that tap's fit, xfit the second tap's data and yfit
            // the second tap's fit.
            if( zgc.Name == "TOP_GAIN" )
            {
                xt = "Tap A Gain";
                yt = "Tap A Fit";
                xfit = "Tap B Gain";
                yfit = "Tap B Fit";
            }
            else
            {
                xt = "Tap C Gain";
                yt = "Tap C Fit";
                xfit = "Tap D Gain";
                yfit = "Tap D Fit";

            }

            // Colors follow the same order: blue for the first tap's data, red for its fit, green
            // for the second tap's data and yellow for its fit.
            xc = Color.Blue;
            yc = Color.Red;
            xfc = Color.Green;
            yfc = Color.Yellow;



            // The upper bound is exclusive. With GAIN_MIN_FIT = 10 and GAIN_MAX_POINTS = 256, each
            // of the four curves gets 246 points, indices 10 to 255. If the minimum is not below
            // the maximum, all four curves are empty.
            for (i = SystemSettings.SYSTEM_GAIN_TEST.GAIN_MIN_FIT; i < SystemSettings.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS; i++)
            {
                if (zgc.Name == "TOP_GAIN")
                {
                    // Data and fit share one x array, so each fit point sits at the same x as its
                    // measurement.
                    x.Add( SystemSettings.SYSTEM_GAIN_TEST.tap_A_K_x[i], SystemSettings.SYSTEM_GAIN_TEST.tap_A_K_y[i]);
                    xf.Add(SystemSettings.SYSTEM_GAIN_TEST.tap_A_K_x[i], SystemSettings.SYSTEM_GAIN_TEST.tap_A_K_FIT_y[i] );

                    y.Add(SystemSettings.SYSTEM_GAIN_TEST.tap_B_K_x[i], SystemSettings.SYSTEM_GAIN_TEST.tap_B_K_y[i]);
                    yf.Add(SystemSettings.SYSTEM_GAIN_TEST.tap_B_K_x[i], SystemSettings.SYSTEM_GAIN_TEST.tap_B_K_FIT_y[i]);
                }
                else
                {
                    // The bottom chart reads the C and D arrays with the same index range as the
                    // top chart.
                    x.Add(SystemSettings.SYSTEM_GAIN_TEST.tap_C_K_x[i], SystemSettings.SYSTEM_GAIN_TEST.tap_C_K_y[i]);
                    xf.Add(SystemSettings.SYSTEM_GAIN_TEST.tap_C_K_x[i], SystemSettings.SYSTEM_GAIN_TEST.tap_C_K_FIT_y[i]);

                    y.Add(SystemSettings.SYSTEM_GAIN_TEST.tap_D_K_x[i], SystemSettings.SYSTEM_GAIN_TEST.tap_D_K_y[i]);
                    yf.Add(SystemSettings.SYSTEM_GAIN_TEST.tap_D_K_x[i], SystemSettings.SYSTEM_GAIN_TEST.tap_D_K_FIT_y[i]);
                }
            }

            // Each list is added exactly once, so the legend has four entries in the order shown.
            g.AddCurve(xt, x, xc, ZedGraph.SymbolType.Circle);
            g.AddCurve(yt, xf, yc, ZedGraph.SymbolType.Circle);
            g.AddCurve(xfit, y, xfc, ZedGraph.SymbolType.Circle);
            g.AddCurve(yfit, yf, yfc, ZedGraph.SymbolType.Circle);

            // AxisChange recomputes the axis ranges from the new curves. Without it, the chart
            // keeps the scale it had before this call.
            zgc.AxisChange();
            // Sizing before GetImage makes the saved picture the same size as the chart on screen.
            SetSize();
            // The image is saved as REPORT_PATH/<serial>_Report/##<chart name>.tif. Backslashes
            // are replaced with the platform separator so the same path string works under Mono.
            zgc.GetImage().Save( (SystemSettings.REPORT.REPORT_PATH + "\\" + SystemSettings.REPORT.SERIAL_NUMBER + "_Report\\##" + zgc.Name + ".tif").Replace('\\', Path.DirectorySeparatorChar));
            // The CSV uses the same base name as the image, with a .csv extension.
            Save_GAIN(zgc);
        }

        /// <summary>
        /// Writes the gain curves as CSV in the layout the load menu item reads: header lines, then
        /// four series of 256 rows each. Indices 0 to 255 are always written, whatever GAIN_MIN_FIT
        /// and GAIN_MAX_POINTS limit the chart to, so every gain array needs at least 256 entries.
        /// </summary>
        private void Save_GAIN(ZedGraph.ZedGraphControl zgc)
        {
            int i = 0;
            // n is the series count in the header. The loader reads exactly this many series
            // blocks.
            int n = 4;
            // max is the number of rows per series. Each count line says max - 1 = 255, because
            // the loader reads from index 0 through that number inclusive, which is 256 rows.
            int max = 256;
            string title = "";

            string csv = SystemSettings.REPORT.REPORT_PATH + "\\" + SystemSettings.REPORT.SERIAL_NUMBER + "_Report\\##" + zgc.Name + ".csv";
            if (zgc.Name == "TOP_GAIN")
                title = "Top Taps " + SystemSettings.SYSTEM_GAIN_TEST.GAIN_title + " Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;
            else
                title = "Bot Taps " + SystemSettings.SYSTEM_GAIN_TEST.GAIN_title + " Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;

            // StreamWriter creates the file or overwrites an older one. The using block disposes
            // it even if a write throws.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(csv))
            {
                // The loader discards this first line without parsing it, so its text can change
                // freely.
                file.WriteLine("Date " + System.DateTime.Now);
                // Header lines are 'label ,value'. The loader keeps only the text after the first
                // comma, up to a second comma if there is one.
                file.WriteLine("Title ," + title);
                file.WriteLine("Camera SN: ," + SystemSettings.REPORT.SERIAL_NUMBER);
                // This count is what makes the loader expect four series blocks after the axis
                // line.
                file.WriteLine("Number of Data Sets ," + n.ToString());
                // On reload, 'Linear' leaves the chart's axis types as they are; only 'Log'
                // changes them.
                file.WriteLine("Plot Type ,Linear");    // Linear
                // The chart name is read back to decide which control createPlot draws into.
                file.WriteLine("Plot_Window ," + zgc.Name);
                // Both labels share one line and are split at the comma when read back: X first,
                // then Y.
                file.WriteLine(SystemSettings.SYSTEM_GAIN_TEST.GAIN_X_Label + "," + SystemSettings.SYSTEM_GAIN_TEST.GAIN_Y_Label);
                // This count line belongs to the first series block in both branches below. Every
                // later block writes its own count line.
                file.WriteLine("Number of Data Points ," + (max - 1).ToString());

                // Top file order is A data, A fit, B data, B fit. Bottom file order is the same
                // for C and D.
                if (zgc.Name == "TOP_GAIN")
                {
                    // A series line is 'name ,color name'. Color.Blue.Name gives Blue, which
                    // Color.FromName turns back into the same color on reload.
                    file.WriteLine("A Gain ," + Color.Blue.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.SYSTEM_GAIN_TEST.tap_A_K_x[i].ToString() + "," + SystemSettings.SYSTEM_GAIN_TEST.tap_A_K_y[i].ToString());

                    // Each block after the first starts with its own count line, as the loader
                    // expects.
                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("A Fit ," + Color.Red.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.SYSTEM_GAIN_TEST.tap_A_K_x[i].ToString() + "," + SystemSettings.SYSTEM_GAIN_TEST.tap_A_K_FIT_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("B Gain ," + Color.Yellow.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.SYSTEM_GAIN_TEST.tap_B_K_x[i].ToString() + "," + SystemSettings.SYSTEM_GAIN_TEST.tap_B_K_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("B Fit ," + Color.Green.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.SYSTEM_GAIN_TEST.tap_B_K_x[i].ToString() + "," + SystemSettings.SYSTEM_GAIN_TEST.tap_B_K_FIT_y[i].ToString());

                 }
                else
                {
                    // The bottom blocks use the C and D arrays, with the same four-block layout
                    // and counts as the top.
                    file.WriteLine("C Gain ," + Color.Blue.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.SYSTEM_GAIN_TEST.tap_C_K_x[i].ToString() + "," + SystemSettings.SYSTEM_GAIN_TEST.tap_C_K_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("C Fit ," + Color.Red.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.SYSTEM_GAIN_TEST.tap_C_K_x[i].ToString() + "," + SystemSettings.SYSTEM_GAIN_TEST.tap_C_K_FIT_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("D Gain ," + Color.Yellow.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.SYSTEM_GAIN_TEST.tap_D_K_x[i].ToString() + "," + SystemSettings.SYSTEM_GAIN_TEST.tap_D_K_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("D Fit ," + Color.Green.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.SYSTEM_GAIN_TEST.tap_D_K_x[i].ToString() + "," + SystemSettings.SYSTEM_GAIN_TEST.tap_D_K_FIT_y[i].ToString());
                }

                file.Close();
            }
        }

        /// <summary>
        /// Draws tap-to-tap percent difference curves from Linearity_Test. TOP_TAP_TAP shows only
        /// the A-B pair. Any other chart name gets all six pairs of the four taps. Each pair is
        /// plotted only over the indices where both taps have data: from the larger of the two
        /// dl_dt_min values to the smaller of the two dl_dt_max values, both ends included.
        /// </summary>
        private void createTapTap(ZedGraph.ZedGraphControl zgc)
        {
            ZedGraph.GraphPane g = zgc.GraphPane;
            int i = 0;
            int n = 0;
            int first, last;
            ZedGraph.PointPairList p0 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p1 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p2 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p3 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p4 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p5 = new ZedGraph.PointPairList();

            // Clearing first means rebuilding this chart does not keep old curves.
            g.CurveList.Clear();
            zgc.PrintDocument.DefaultPageSettings.Landscape = true;
            // The title word Top or Bottom is chosen by the control name, like the curve set
            // below.
            if (zgc.Name == "TOP_TAP_TAP")
                g.Title.Text = "Top Tap to Tap % Difference Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;
            else
                g.Title.Text = "Bottom Tap to Tap % Difference Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;

            // These axis labels are fixed text, and Save_Tap_Tap writes the same two words as its
            // axis line.
            g.XAxis.Title.Text = "Exposure";
            g.YAxis.Title.Text = "Tap-Tap % Difference";

            g.YAxis.MajorGrid.IsVisible = true;
            g.XAxis.MajorGrid.IsVisible = true;
            g.YAxis.MinorGrid.IsVisible = true;
            g.XAxis.MinorGrid.IsVisible = true;

            // first is the later of the two starts. For example, a_dl_dt_min = 5 and b_dl_dt_min =
            // 8 give first = 8.
            if (SystemSettings.Linearity_Test.a_dl_dt_min > SystemSettings.Linearity_Test.b_dl_dt_min)
                first = SystemSettings.Linearity_Test.a_dl_dt_min;
            else
                first = SystemSettings.Linearity_Test.b_dl_dt_min;

            // last is the earlier of the two ends. With a_dl_dt_max = 200 and b_dl_dt_max = 190,
            // last = 190, so indices 8 to 190 give 183 points.
            if (SystemSettings.Linearity_Test.a_dl_dt_max < SystemSettings.Linearity_Test.b_dl_dt_max)
                last = SystemSettings.Linearity_Test.a_dl_dt_max;
            else
                last = SystemSettings.Linearity_Test.b_dl_dt_max;

            // If first is greater than last, the loop adds nothing and the A-B curve is empty.
            for (i = first; i <= last; i++)
            {
                p0.Add(SystemSettings.Linearity_Test.tap_A_B_tap_tap_x[i], SystemSettings.Linearity_Test.tap_A_B_tap_tap_y[i]);
            }

            // The curve color comes from Linearity_Test. Save_Tap_Tap writes that same color by
            // name.
            g.AddCurve("Tap A-B % Difference", p0, SystemSettings.Linearity_Test.tap_AB_perclin_color, ZedGraph.SymbolType.Circle);

            // Only the bottom chart adds the pairs that involve taps C and D. Its A-B curve uses
            // the same data as the top chart's.
            if (zgc.Name != "TOP_TAP_TAP")
            {
                // Every pair follows the same overlap rule: start at the larger minimum and end at
                // the smaller maximum.
                if (SystemSettings.Linearity_Test.a_dl_dt_min > SystemSettings.Linearity_Test.c_dl_dt_min)
                    first = SystemSettings.Linearity_Test.a_dl_dt_min;
                else
                    first = SystemSettings.Linearity_Test.c_dl_dt_min;

                if (SystemSettings.Linearity_Test.a_dl_dt_max < SystemSettings.Linearity_Test.c_dl_dt_max)
                    last = SystemSettings.Linearity_Test.a_dl_dt_max;
                else
                    last = SystemSettings.Linearity_Test.c_dl_dt_max;

                // For A and C, a_dl_dt_min = 5 and c_dl_dt_min = 3 give first = 5, so tap C's
                // earlier indices are left out.
                for (i = first; i <= last; i++)
                {
                    p1.Add(SystemSettings.Linearity_Test.tap_A_C_tap_tap_x[i], SystemSettings.Linearity_Test.tap_A_C_tap_tap_y[i]);
                }

                g.AddCurve("Tap A-C % Difference", p1, SystemSettings.Linearity_Test.tap_AC_perclin_color, ZedGraph.SymbolType.Circle);

                // The A-D overlap is computed separately because each tap has its own valid span.
                if (SystemSettings.Linearity_Test.a_dl_dt_min > SystemSettings.Linearity_Test.d_dl_dt_min)
                    first = SystemSettings.Linearity_Test.a_dl_dt_min;
                else
                    first = SystemSettings.Linearity_Test.d_dl_dt_min;

                if (SystemSettings.Linearity_Test.a_dl_dt_max < SystemSettings.Linearity_Test.d_dl_dt_max)
                    last = SystemSettings.Linearity_Test.a_dl_dt_max;
                else
                    last = SystemSettings.Linearity_Test.d_dl_dt_max;

                for (i = first; i <= last; i++)
                {
                    p2.Add(SystemSettings.Linearity_Test.tap_A_D_tap_tap_x[i], SystemSettings.Linearity_Test.tap_A_D_tap_tap_y[i]);
                }

                g.AddCurve("Tap A-D % Difference", p2, SystemSettings.Linearity_Test.tap_AD_perclin_color, ZedGraph.SymbolType.Circle);

                // B-C, B-D and C-D do not involve tap A, so tap A's span plays no part in their
                // ranges.
                if (SystemSettings.Linearity_Test.b_dl_dt_min > SystemSettings.Linearity_Test.c_dl_dt_min)
                    first = SystemSettings.Linearity_Test.b_dl_dt_min;
                else
                    first = SystemSettings.Linearity_Test.c_dl_dt_min;

                if (SystemSettings.Linearity_Test.b_dl_dt_max < SystemSettings.Linearity_Test.c_dl_dt_max)
                    last = SystemSettings.Linearity_Test.b_dl_dt_max;
                else
                    last = SystemSettings.Linearity_Test.c_dl_dt_max;

                for (i = first; i <= last; i++)
                {
                    p3.Add(SystemSettings.Linearity_Test.tap_B_C_tap_tap_x[i], SystemSettings.Linearity_Test.tap_B_C_tap_tap_y[i]);
                }

                g.AddCurve("Tap B-C % Difference", p3, SystemSettings.Linearity_Test.tap_BC_perclin_color, ZedGraph.SymbolType.Circle);

                if (SystemSettings.Linearity_Test.b_dl_dt_min > SystemSettings.Linearity_Test.d_dl_dt_min)
                    first = SystemSettings.Linearity_Test.b_dl_dt_min;
                else
                    first = SystemSettings.Linearity_Test.d_dl_dt_min;

                if (SystemSettings.Linearity_Test.b_dl_dt_max < SystemSettings.Linearity_Test.d_dl_dt_max)
                    last = SystemSettings.Linearity_Test.b_dl_dt_max;
                else
                    last = SystemSettings.Linearity_Test.d_dl_dt_max;

                for (i = first; i <= last; i++)
                {
                    p4.Add(SystemSettings.Linearity_Test.tap_B_D_tap_tap_x[i], SystemSettings.Linearity_Test.tap_B_D_tap_tap_y[i]);
                }

                g.AddCurve("Tap B-D % Difference", p4, SystemSettings.Linearity_Test.tap_BD_perclin_color, ZedGraph.SymbolType.Circle);

                // The last pair, C-D, completes the six combinations of four taps.
                if (SystemSettings.Linearity_Test.c_dl_dt_min > SystemSettings.Linearity_Test.d_dl_dt_min)
                    first = SystemSettings.Linearity_Test.c_dl_dt_min;
                else
                    first = SystemSettings.Linearity_Test.d_dl_dt_min;

                if (SystemSettings.Linearity_Test.c_dl_dt_max < SystemSettings.Linearity_Test.d_dl_dt_max)
                    last = SystemSettings.Linearity_Test.c_dl_dt_max;
                else
                    last = SystemSettings.Linearity_Test.d_dl_dt_max;

                for (i = first; i <= last; i++)
                {
                    p5.Add(SystemSettings.Linearity_Test.tap_C_D_tap_tap_x[i], SystemSettings.Linearity_Test.tap_C_D_tap_tap_y[i]);
                }

                // The six curves are added in the order A-B, A-C, A-D, B-C, B-D, C-D, which is the
                // same order Save_Tap_Tap writes them.
                g.AddCurve("Tap C-D % Difference", p5, SystemSettings.Linearity_Test.tap_CD_perclin_color, ZedGraph.SymbolType.Circle);
            }

            // Rescales to the curves just added.
            zgc.AxisChange();
            // Sizes all charts before the image is taken.
            SetSize();
            // Saved as ##TOP_TAP_TAP.tif or ##BOT_TAP_TAP.tif in the serial number's report
            // folder.
            zgc.GetImage().Save( (SystemSettings.REPORT.REPORT_PATH + "\\" + SystemSettings.REPORT.SERIAL_NUMBER + "_Report\\##" + zgc.Name + ".tif").Replace('\\', Path.DirectorySeparatorChar));
            // Save_Tap_Tap recomputes the same overlap ranges, so the CSV rows match the plotted
            // points.
            Save_Tap_Tap(zgc);
        }

        /// <summary>
        /// Writes the tap-to-tap curves as CSV. TOP_TAP_TAP gets one series (A-B); any other name
        /// gets six, in the order createTapTap adds them. Each series starts with a count of last -
        /// first, one less than the number of rows that follow. That is the form the loader
        /// expects, since it reads from index 0 through the count inclusive.
        /// </summary>
        private void Save_Tap_Tap(ZedGraph.ZedGraphControl zgc)
        {
            int i = 0, first = 0, last = 0;
            int n;
            int total;

            // The file name matches the image name apart from the extension.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(SystemSettings.REPORT.REPORT_PATH + "\\" + SystemSettings.REPORT.SERIAL_NUMBER + "_Report\\##" + zgc.Name + ".csv"))
            {
                file.WriteLine("Date " + System.DateTime.Now);
                if (zgc.Name == "TOP_TAP_TAP")
                {
                    file.WriteLine("Title ," + "Top Tap to Tap % Difference");
                    // n is both the series count in the header and the switch selector below, so
                    // it is only ever 1 or 6.
                    n = 1;
                }
                else
                {
                    file.WriteLine("Title ," + "Bottom Tap to Tap % Difference");
                    // The bottom file holds six series, which the loader stores as series 1 to 6.
                    // createPlot draws up to six series.
                    n = 6;
                }

                file.WriteLine("Camera SN: ," + SystemSettings.REPORT.SERIAL_NUMBER);
                file.WriteLine("Number of Data Sets ," + n.ToString());
                file.WriteLine("Plot Type ,Linear");    // Linear
                file.WriteLine("Plot_Window ," + zgc.Name);
                // The axis line uses the same label text as the chart built in createTapTap.
                file.WriteLine("Exposure" + "," + "Tap-Tap % Difference");

                // Each case writes every series block for its chart, each with its own count line,
                // name line and rows.
                switch (n)
                {

                    case 1:
                        {
                            if (SystemSettings.Linearity_Test.a_dl_dt_min > SystemSettings.Linearity_Test.b_dl_dt_min)
                                first = SystemSettings.Linearity_Test.a_dl_dt_min;
                            else
                                first = SystemSettings.Linearity_Test.b_dl_dt_min;

                            if (SystemSettings.Linearity_Test.a_dl_dt_max < SystemSettings.Linearity_Test.b_dl_dt_max)
                                last = SystemSettings.Linearity_Test.a_dl_dt_max;
                            else
                                last = SystemSettings.Linearity_Test.b_dl_dt_max;
                            // With first = 8 and last = 190 the count line says 182, 183 rows
                            // follow, and the loader reads indices 0 to 182, which is 183 rows.
                            total = last - first;
                            file.WriteLine("Number of Data Points ," + total.ToString());
                            // The series name comes from Tap_tap_tap_A_B_title, not from the
                            // legend text on the chart. After a reload, the legend shows this
                            // title.
                            file.WriteLine(SystemSettings.Linearity_Test.Tap_tap_tap_A_B_title + "," + SystemSettings.Linearity_Test.tap_AB_perclin_color.Name);
                            // Rows are written as x,y using ToString with the current culture.
                            for (i = first; i <= last; i++)
                                file.WriteLine(SystemSettings.Linearity_Test.tap_A_B_tap_tap_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_A_B_tap_tap_y[i].ToString());

                            break;
                        }
                    // The bottom file repeats the A-B block first, then A-C, A-D, B-C, B-D and
                    // C-D.
                    case 6:
                        {
                            if (SystemSettings.Linearity_Test.a_dl_dt_min > SystemSettings.Linearity_Test.b_dl_dt_min)
                                first = SystemSettings.Linearity_Test.a_dl_dt_min;
                            else
                                first = SystemSettings.Linearity_Test.b_dl_dt_min;

                            if (SystemSettings.Linearity_Test.a_dl_dt_max < SystemSettings.Linearity_Test.b_dl_dt_max)
                                last = SystemSettings.Linearity_Test.a_dl_dt_max;
                            else
                                last = SystemSettings.Linearity_Test.b_dl_dt_max;
                            total = last - first;
                            file.WriteLine("Number of Data Points ," + total.ToString());
                            file.WriteLine(SystemSettings.Linearity_Test.Tap_tap_tap_A_B_title + "," + SystemSettings.Linearity_Test.tap_AB_perclin_color.Name);
                            for (i = first; i <= last; i++)
                                file.WriteLine(SystemSettings.Linearity_Test.tap_A_B_tap_tap_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_A_B_tap_tap_y[i].ToString());

                            // The range is recomputed for each pair, because a count line from the
                            // previous pair would not match this pair's rows.
                            if (SystemSettings.Linearity_Test.a_dl_dt_min > SystemSettings.Linearity_Test.c_dl_dt_min)
                                first = SystemSettings.Linearity_Test.a_dl_dt_min;
                            else
                                first = SystemSettings.Linearity_Test.c_dl_dt_min;

                            if (SystemSettings.Linearity_Test.a_dl_dt_max < SystemSettings.Linearity_Test.c_dl_dt_max)
                                last = SystemSettings.Linearity_Test.a_dl_dt_max;
                            else
                                last = SystemSettings.Linearity_Test.c_dl_dt_max;
                            // If a pair has no overlap, the count is negative and no rows follow.
                            // The loader's loop then runs zero times, so the file stays readable.
                            total = last - first;
                            file.WriteLine("Number of Data Points ," + total.ToString());
                            file.WriteLine(SystemSettings.Linearity_Test.Tap_tap_tap_A_C_title + "," + SystemSettings.Linearity_Test.tap_AC_perclin_color.Name);
                            for (i = first; i <= last; i++)
                                file.WriteLine(SystemSettings.Linearity_Test.tap_A_C_tap_tap_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_A_C_tap_tap_y[i].ToString());

                            if (SystemSettings.Linearity_Test.a_dl_dt_min > SystemSettings.Linearity_Test.d_dl_dt_min)
                                first = SystemSettings.Linearity_Test.a_dl_dt_min;
                            else
                                first = SystemSettings.Linearity_Test.d_dl_dt_min;

                            if (SystemSettings.Linearity_Test.a_dl_dt_max < SystemSettings.Linearity_Test.d_dl_dt_max)
                                last = SystemSettings.Linearity_Test.a_dl_dt_max;
                            else
                                last = SystemSettings.Linearity_Test.d_dl_dt_max;
                            total = last - first;
                            file.WriteLine("Number of Data Points ," + total.ToString());
                            file.WriteLine(SystemSettings.Linearity_Test.Tap_tap_tap_A_D_title + "," + SystemSettings.Linearity_Test.tap_AD_perclin_color.Name);
                            for (i = first; i <= last; i++)
                                file.WriteLine(SystemSettings.Linearity_Test.tap_A_D_tap_tap_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_A_D_tap_tap_y[i].ToString());

                            if (SystemSettings.Linearity_Test.b_dl_dt_min > SystemSettings.Linearity_Test.c_dl_dt_min)
                                first = SystemSettings.Linearity_Test.b_dl_dt_min;
                            else
                                first = SystemSettings.Linearity_Test.c_dl_dt_min;

                            if (SystemSettings.Linearity_Test.b_dl_dt_max < SystemSettings.Linearity_Test.c_dl_dt_max)
                                last = SystemSettings.Linearity_Test.b_dl_dt_max;
                            else
                                last = SystemSettings.Linearity_Test.c_dl_dt_max;
                            total = last - first;
                            file.WriteLine("Number of Data Points ," + total.ToString());
                            file.WriteLine(SystemSettings.Linearity_Test.Tap_tap_tap_B_C_title + "," + SystemSettings.Linearity_Test.tap_BC_perclin_color.Name);
                            for (i = first; i <= last; i++)
                                file.WriteLine(SystemSettings.Linearity_Test.tap_B_C_tap_tap_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_B_C_tap_tap_y[i].ToString());

                            if (SystemSettings.Linearity_Test.b_dl_dt_min > SystemSettings.Linearity_Test.d_dl_dt_min)
                                first = SystemSettings.Linearity_Test.b_dl_dt_min;
                            else
                                first = SystemSettings.Linearity_Test.d_dl_dt_min;

                            if (SystemSettings.Linearity_Test.b_dl_dt_max < SystemSettings.Linearity_Test.d_dl_dt_max)
                                last = SystemSettings.Linearity_Test.b_dl_dt_max;
                            else
                                last = SystemSettings.Linearity_Test.d_dl_dt_max;
                            total = last - first;
                            file.WriteLine("Number of Data Points ," + total.ToString());
                            file.WriteLine(SystemSettings.Linearity_Test.Tap_tap_tap_B_D_title + "," + SystemSettings.Linearity_Test.tap_BD_perclin_color.Name);
                            for (i = first; i <= last; i++)
                                file.WriteLine(SystemSettings.Linearity_Test.tap_B_D_tap_tap_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_B_D_tap_tap_y[i].ToString());

                            if (SystemSettings.Linearity_Test.c_dl_dt_min > SystemSettings.Linearity_Test.d_dl_dt_min)
                                first = SystemSettings.Linearity_Test.c_dl_dt_min;
                            else
                                first = SystemSettings.Linearity_Test.d_dl_dt_min;

                            if (SystemSettings.Linearity_Test.c_dl_dt_max < SystemSettings.Linearity_Test.d_dl_dt_max)
                                last = SystemSettings.Linearity_Test.c_dl_dt_max;
                            else
                                last = SystemSettings.Linearity_Test.d_dl_dt_max;
                            total = last - first;
                            file.WriteLine("Number of Data Points ," + total.ToString());
                            file.WriteLine(SystemSettings.Linearity_Test.Tap_tap_tap_C_D_title + "," + SystemSettings.Linearity_Test.tap_CD_perclin_color.Name);
                            for (i = first; i <= last; i++)
                                file.WriteLine(SystemSettings.Linearity_Test.tap_C_D_tap_tap_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_C_D_tap_tap_y[i].ToString());

                            break;
                        }
                }

                file.Close();
            }
        }


        /// <summary>
        /// Plots percent non-linearity per tap: taps A and B on TOP_PERCLIN, taps C and D on any
        /// other chart. Each tap's curve covers that tap's own range, from dl_dt_min to dl_dt_max
        /// inclusive, so the two curves can start and end at different exposures.
        /// </summary>
        private void createPercLin(ZedGraph.ZedGraphControl zgc)
        {
            ZedGraph.GraphPane g = zgc.GraphPane;
            int i = 0;
            ZedGraph.PointPairList p0 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p1 = new ZedGraph.PointPairList();

            // Clearing first means rebuilding this chart does not keep old curves.
            g.CurveList.Clear();
            zgc.PrintDocument.DefaultPageSettings.Landscape = true;
            // The title text depends on the control name; the curves below choose their taps by
            // the same test.
            if (zgc.Name == "TOP_PERCLIN")
                g.Title.Text = "Top % Non-Linearity Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;
            else
                g.Title.Text = "Bottom % Non-Linearity Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;

            g.XAxis.Title.Text = "Exposure";
            g.YAxis.Title.Text = "% Non-Linearity";

            g.YAxis.MajorGrid.IsVisible = true;
            g.XAxis.MajorGrid.IsVisible = true;
            g.YAxis.MinorGrid.IsVisible = true;
            g.XAxis.MinorGrid.IsVisible = true;

            if (zgc.Name == "TOP_PERCLIN")
            {
                // For example, a_dl_dt_min = 5 and a_dl_dt_max = 200 give tap A 196 points.
                for (i = SystemSettings.Linearity_Test.a_dl_dt_min; i <= SystemSettings.Linearity_Test.a_dl_dt_max; i++)
                {
                    p0.Add(SystemSettings.Linearity_Test.tap_A_perc_lin_x[i], SystemSettings.Linearity_Test.tap_A_perc_lin_y[i]);

                }

                // Tap B uses its own bounds, so it can have a different number of points than tap
                // A.
                for (i = SystemSettings.Linearity_Test.b_dl_dt_min; i <= SystemSettings.Linearity_Test.b_dl_dt_max; i++)
                {
                    p1.Add(SystemSettings.Linearity_Test.tap_B_perc_lin_x[i], SystemSettings.Linearity_Test.tap_B_perc_lin_y[i]);
                }

                // Curves are added A then B, the same order Save_PercLin writes them.
                g.AddCurve("Tap A Percent NonLinearity", p0, SystemSettings.Linearity_Test.tap_A_perclin_color, ZedGraph.SymbolType.Circle);
                g.AddCurve("Tap B Percent NonLinearity", p1, SystemSettings.Linearity_Test.tap_B_perclin_color, ZedGraph.SymbolType.Circle);
            }
            else
            {
                // The bottom chart reads tap C and D arrays with their own bounds.
                for (i = SystemSettings.Linearity_Test.c_dl_dt_min; i <= SystemSettings.Linearity_Test.c_dl_dt_max; i++)
                {
                    p0.Add(SystemSettings.Linearity_Test.tap_C_perc_lin_x[i], SystemSettings.Linearity_Test.tap_C_perc_lin_y[i]);

                }

                for (i = SystemSettings.Linearity_Test.d_dl_dt_min; i <= SystemSettings.Linearity_Test.d_dl_dt_max; i++)
                {
                    p1.Add(SystemSettings.Linearity_Test.tap_D_perc_lin_x[i], SystemSettings.Linearity_Test.tap_D_perc_lin_y[i]);
                }

                g.AddCurve("Tap C Percent NonLinearity", p0, SystemSettings.Linearity_Test.tap_C_perclin_color, ZedGraph.SymbolType.Circle);
                g.AddCurve("Tap D Percent NonLinearity", p1, SystemSettings.Linearity_Test.tap_D_perclin_color, ZedGraph.SymbolType.Circle);
            }

            // Rescales to the new curves.
            zgc.AxisChange();
            SetSize();
            // Saved as ##TOP_PERCLIN.tif or ##BOT_PERCLIN.tif.
            zgc.GetImage().Save( (SystemSettings.REPORT.REPORT_PATH + "\\" + SystemSettings.REPORT.SERIAL_NUMBER + "_Report\\##" + zgc.Name + ".tif").Replace('\\', Path.DirectorySeparatorChar));
            // Save_PercLin writes both taps over their shared overlap rather than each tap's own
            // range, so a reloaded chart can have fewer points than this one.
            Save_PercLin(zgc);
        }

        /// <summary>
        /// Writes the two percent non-linearity curves as CSV, always two series. Both series use
        /// one index range, the overlap of the two taps' ranges. The count line before each series
        /// is last - first, so the loader's inclusive loop reads every row that follows.
        /// </summary>
        private void Save_PercLin(ZedGraph.ZedGraphControl zgc)
        {
            int i;
            int first, last;
            int n;
            int total;

            // The file name matches the image name apart from the extension.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(SystemSettings.REPORT.REPORT_PATH + "\\" + SystemSettings.REPORT.SERIAL_NUMBER + "_Report\\##" + zgc.Name + ".csv"))
            {
                file.WriteLine("Date " + System.DateTime.Now);
                // The title line reuses the A (top) or C (bottom) curve title as the plot title.
                if (zgc.Name == "TOP_PERCLIN")
                    file.WriteLine("Title ," + SystemSettings.Linearity_Test.tap_A_perclin_title);
                else
                    file.WriteLine("Title ," + SystemSettings.Linearity_Test.tap_C_perclin_title);
                file.WriteLine("Camera SN: ," + SystemSettings.REPORT.SERIAL_NUMBER);
                // The series count is two for either chart.
                n = 2;
                file.WriteLine("Number of Data Sets ," + n.ToString());
                file.WriteLine("Plot Type ,Linear");    // Linear
                file.WriteLine("Plot_Window ," + zgc.Name);
                // The axis line matches the labels set in createPercLin.
                file.WriteLine("Exposure" + "," + "% Non-Linearity");

                if (zgc.Name == "TOP_PERCLIN")
                {

                    // The overlap starts at the larger of the two minimums, for example max(5, 8)
                    // = 8.
                    if (SystemSettings.Linearity_Test.a_dl_dt_min > SystemSettings.Linearity_Test.b_dl_dt_min)
                        first = SystemSettings.Linearity_Test.a_dl_dt_min;
                    else
                        first = SystemSettings.Linearity_Test.b_dl_dt_min;

                    if (SystemSettings.Linearity_Test.a_dl_dt_max < SystemSettings.Linearity_Test.b_dl_dt_max)
                        last = SystemSettings.Linearity_Test.a_dl_dt_max;
                    else
                        last = SystemSettings.Linearity_Test.b_dl_dt_max;
                    // Both series share first and last, so they have the same count. It is still
                    // written before each block, because the loader expects a count line at the
                    // start of every series.
                    total = last - first;
                    file.WriteLine("Number of Data Points ," + total.ToString());
                    file.WriteLine(SystemSettings.Linearity_Test.tap_A_perclin_title + "," + SystemSettings.Linearity_Test.tap_A_perclin_color.Name);
                    for (i = first; i <= last; i++)
                    {
                        file.WriteLine(SystemSettings.Linearity_Test.tap_A_perc_lin_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_A_perc_lin_y[i].ToString());
                    }

                    total = last - first;
                    file.WriteLine("Number of Data Points ," + total.ToString());
                    file.WriteLine(SystemSettings.Linearity_Test.tap_B_perclin_title + "," + SystemSettings.Linearity_Test.tap_B_perclin_color.Name);
                    for (i = first; i <= last; i++)
                    {
                        file.WriteLine(SystemSettings.Linearity_Test.tap_B_perc_lin_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_B_perc_lin_y[i].ToString());
                    }
                }
                else
                {
                    // The bottom file uses the overlap of the C and D ranges.
                    if (SystemSettings.Linearity_Test.c_dl_dt_min > SystemSettings.Linearity_Test.d_dl_dt_min)
                        first = SystemSettings.Linearity_Test.c_dl_dt_min;
                    else
                        first = SystemSettings.Linearity_Test.d_dl_dt_min;

                    if (SystemSettings.Linearity_Test.c_dl_dt_max < SystemSettings.Linearity_Test.d_dl_dt_max)
                        last = SystemSettings.Linearity_Test.c_dl_dt_max;
                    else
                        last = SystemSettings.Linearity_Test.d_dl_dt_max;
                    total = last - first;
                    file.WriteLine("Number of Data Points ," + total.ToString());
                    file.WriteLine(SystemSettings.Linearity_Test.tap_C_perclin_title + "," + SystemSettings.Linearity_Test.tap_C_perclin_color.Name);
                    for (i = first; i <= last; i++)
                    {
                        file.WriteLine(SystemSettings.Linearity_Test.tap_C_perc_lin_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_C_perc_lin_y[i].ToString());
                    }

                    total = last - first;
                    file.WriteLine("Number of Data Points ," + total.ToString());
                    file.WriteLine(SystemSettings.Linearity_Test.tap_D_perclin_title + "," + SystemSettings.Linearity_Test.tap_D_perclin_color.Name);
                    for (i = first; i <= last; i++)
                    {
                        file.WriteLine(SystemSettings.Linearity_Test.tap_D_perc_lin_x[i].ToString() + "," + SystemSettings.Linearity_Test.tap_D_perc_lin_y[i].ToString());
                    }
                }

                file.Close();
            }
        }

        /// <summary>
        /// Builds a PTC chart for one tap on log-log axes: four noise curves (fixed, shot, read and
        /// total) against average signal. Taps A and B use the top average-signal array, and C and
        /// D use the bottom one. Points run from PTC_Test.MIN_PLOT to index 255. Before plotting,
        /// any noise value below 1.0 is raised to 1.0 inside the shared PTC_Test arrays, so
        /// Save_PTC and any later reader see the raised values for those indices.
        /// </summary>
        private void createPTC(ZedGraph.ZedGraphControl zgc)
        {
            ZedGraph.GraphPane g = zgc.GraphPane;
            int i = 0;

            string fixedTitle = "";
            string shotTitle = "";
            string readTitle = "";
            string totalTitle = "";
            Color fixedColor = Color.Aqua;
            Color readColor = Color.Aqua;
            Color shotColor = Color.Aqua;
            Color totalColor = Color.Aqua;
            ZedGraph.PointPairList fixedNoise = new ZedGraph.PointPairList();
            ZedGraph.PointPairList shotNoise = new ZedGraph.PointPairList();
            ZedGraph.PointPairList readNoise = new ZedGraph.PointPairList();
            ZedGraph.PointPairList totalNoise = new ZedGraph.PointPairList();

            // Clearing first means rebuilding this chart does not keep old curves.
            g.CurveList.Clear();
            zgc.PrintDocument.DefaultPageSettings.Landscape = true;

            // The tap letter in the title comes from the control name, and the same name picks the
            // arrays below.
            if (zgc.Name == "A_PTC")
                g.Title.Text = "A Tap " + SystemSettings.PTC_Test.PTC_title + " Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;
            else if (zgc.Name == "B_PTC")
                g.Title.Text = "B Tap " + SystemSettings.PTC_Test.PTC_title + " Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;
            else if (zgc.Name == "C_PTC")
                g.Title.Text = "C Tap " + SystemSettings.PTC_Test.PTC_title + " Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;
            else if (zgc.Name == "D_PTC")
                g.Title.Text = "D Tap " + SystemSettings.PTC_Test.PTC_title + " Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;

            // Axis labels come from PTC_Test. Save_PTC writes the same pair as its axis line.
            g.XAxis.Title.Text = SystemSettings.PTC_Test.PTC_X_Label;
            g.YAxis.Title.Text = SystemSettings.PTC_Test.PTC_Y_Label;
            // Both axes are logarithmic, which matches the 'Log' plot type Save_PTC writes.
            g.YAxis.Type = ZedGraph.AxisType.Log;
            g.XAxis.Type = ZedGraph.AxisType.Log;
            // Setting a fixed minimum stops autoscaling at that end: y starts at 1.0 and x at
            // 10.0, so points with x below 10 fall to the left of the visible range.
            g.YAxis.Scale.Min = 1.0;
            g.XAxis.Scale.Min = 10.0;


            g.YAxis.MajorGrid.IsVisible = true;
            g.XAxis.MajorGrid.IsVisible = true;
            g.YAxis.MinorGrid.IsVisible = true;
            g.XAxis.MinorGrid.IsVisible = true;

            fixedTitle = "Fixed";
            shotTitle = "Shot";
            readTitle = "Read";
            totalTitle = "Total";

            fixedColor = Color.Yellow;
            shotColor = Color.Green;
            readColor = Color.Red;
            totalColor = Color.Blue;



            // The end of the loop is fixed at 256 rather than read from a setting, so all PTC
            // arrays need 256 entries. A MIN_PLOT of 256 or more leaves every curve empty.
            for (i = SystemSettings.PTC_Test.MIN_PLOT; i < 256; i++)
            {
                // Each branch raises any value below 1.0 to 1.0 and stores it back in PTC_Test, so
                // the log axis never receives zero or a negative value. For example, 0.4 becomes
                // 1.0 and 1.7 stays 1.7. Only indices from MIN_PLOT upward are changed.
                if (zgc.Name == "A_PTC")
                {
                    // Error protection
                    if (SystemSettings.PTC_Test.tap_A_fixed_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_A_fixed_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_A_shot_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_A_shot_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_A_read_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_A_read_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_A_total_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_A_total_y[i] = 1.0;

                    // Taps A and B share PTC_top_avg_sig_x as their x values.
                    fixedNoise.Add(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i], SystemSettings.PTC_Test.tap_A_fixed_y[i]);
                    shotNoise.Add(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i], SystemSettings.PTC_Test.tap_A_shot_y[i]);

                    readNoise.Add(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i], SystemSettings.PTC_Test.tap_A_read_y[i]);
                    totalNoise.Add(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i], SystemSettings.PTC_Test.tap_A_total_y[i]);
                }
                else if (zgc.Name == "B_PTC")
                {
                    // Error protection
                    if (SystemSettings.PTC_Test.tap_B_fixed_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_B_fixed_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_B_shot_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_B_shot_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_B_read_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_B_read_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_B_total_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_B_total_y[i] = 1.0;

                    // Tap B uses the same top x array as tap A, with its own noise arrays.
                    fixedNoise.Add(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i], SystemSettings.PTC_Test.tap_B_fixed_y[i]);
                    shotNoise.Add(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i], SystemSettings.PTC_Test.tap_B_shot_y[i]);

                    readNoise.Add(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i], SystemSettings.PTC_Test.tap_B_read_y[i]);
                    totalNoise.Add(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i], SystemSettings.PTC_Test.tap_B_total_y[i]);
                }
                else if (zgc.Name == "C_PTC")
                {
                    // Error protection
                    if (SystemSettings.PTC_Test.tap_C_fixed_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_C_fixed_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_C_shot_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_C_shot_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_C_read_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_C_read_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_C_total_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_C_total_y[i] = 1.0;

                    // Taps C and D use PTC_bot_avg_sig_x as their x values.
                    fixedNoise.Add(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i], SystemSettings.PTC_Test.tap_C_fixed_y[i]);
                    shotNoise.Add(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i], SystemSettings.PTC_Test.tap_C_shot_y[i]);

                    readNoise.Add(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i], SystemSettings.PTC_Test.tap_C_read_y[i]);
                    totalNoise.Add(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i], SystemSettings.PTC_Test.tap_C_total_y[i]);
                }
                else if (zgc.Name == "D_PTC")
                {
                    // Error protection
                    if (SystemSettings.PTC_Test.tap_D_fixed_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_D_fixed_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_D_shot_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_D_shot_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_D_read_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_D_read_y[i] = 1.0;

                    if (SystemSettings.PTC_Test.tap_D_total_y[i] < 1.0)
                        SystemSettings.PTC_Test.tap_D_total_y[i] = 1.0;

                    // Tap D also uses the bottom x array.
                    fixedNoise.Add(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i], SystemSettings.PTC_Test.tap_D_fixed_y[i]);
                    shotNoise.Add(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i], SystemSettings.PTC_Test.tap_D_shot_y[i]);

                    readNoise.Add(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i], SystemSettings.PTC_Test.tap_D_read_y[i]);
                    totalNoise.Add(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i], SystemSettings.PTC_Test.tap_D_total_y[i]);
                }
            }

            // The curves are Fixed in yellow, Shot in green, Read in red and Total in blue, the same
            // names and colors Save_PTC writes, so a reloaded file looks the same.
            g.AddCurve(fixedTitle, fixedNoise, fixedColor, ZedGraph.SymbolType.Circle);
            g.AddCurve(shotTitle, shotNoise, shotColor, ZedGraph.SymbolType.Circle);
            g.AddCurve(readTitle, readNoise, readColor, ZedGraph.SymbolType.Circle);
            g.AddCurve(totalTitle, totalNoise, totalColor, ZedGraph.SymbolType.Circle);

            // Rescales the log axes to the data; the fixed minimums set above are kept.
            zgc.AxisChange();
            SetSize();
            // Saved as ##A_PTC.tif through ##D_PTC.tif.
            zgc.GetImage().Save( (SystemSettings.REPORT.REPORT_PATH + "\\" + SystemSettings.REPORT.SERIAL_NUMBER + "_Report\\##" + zgc.Name + ".tif").Replace('\\', Path.DirectorySeparatorChar));
            // The CSV is written after the clamping loop, so it holds the raised values for
            // indices from MIN_PLOT up.
            Save_PTC(zgc);
        }

        /// <summary>
        /// Writes one tap's PTC data as CSV with plot type Log, so a reload switches the chart to
        /// log-log axes. There are four series of 256 rows each, indices 0 to 255. This includes
        /// the indices below MIN_PLOT that the chart leaves out and that were not clamped.
        /// </summary>
        private void Save_PTC(ZedGraph.ZedGraphControl zgc)
        {
            int i = 0;
            // Four series: fixed, shot, read and total.
            int n = 4;
            // max rows per series. Each count line says 255, which the loader's inclusive loop
            // turns back into 256 rows.
            int max = 256;
            string title = "";

            // The file name matches the image name apart from the extension.
            string csv = SystemSettings.REPORT.REPORT_PATH + "\\" + SystemSettings.REPORT.SERIAL_NUMBER + "_Report\\##" + zgc.Name + ".csv";
            // The title line gets the tap letter from the chart name.
            if (zgc.Name == "A_PTC")
                title = "A Tap " + SystemSettings.PTC_Test.PTC_title + " Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;
            else if (zgc.Name == "B_PTC")
                title = "B Tap " + SystemSettings.PTC_Test.PTC_title + " Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;

            // Creates or overwrites the file; the using block closes it on any exit.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(csv))
            {
                file.WriteLine("Date " + System.DateTime.Now);
                file.WriteLine("Title ," + title);
                file.WriteLine("Camera SN: ," + SystemSettings.REPORT.SERIAL_NUMBER);
                file.WriteLine("Number of Data Sets ," + n.ToString());
                // 'Log' is the exact text createPlot compares against to switch to log axes.
                file.WriteLine("Plot Type ,Log");
                file.WriteLine("Plot_Window ," + zgc.Name);
                // The axis line matches the labels createPTC uses.
                file.WriteLine(SystemSettings.PTC_Test.PTC_X_Label + "," + SystemSettings.PTC_Test.PTC_Y_Label);
                // Series order Fixed, Shot, Read, Total with yellow, green, red and blue, the same
                // order and colors createPTC adds the curves.
                if (zgc.Name == "A_PTC")
                {
                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Fixed ," + Color.Yellow.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_A_fixed_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Shot ," + Color.Green.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_A_shot_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Read ," + Color.Red.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_A_read_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Total ," + Color.Blue.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_A_total_y[i].ToString());
                }
                else if (zgc.Name == "B_PTC")
                {
                    // Tap B writes the top x array with its own noise arrays.
                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Fixed ," + Color.Yellow.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_B_fixed_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Shot ," + Color.Green.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_B_shot_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Read ," + Color.Red.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_B_read_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Total ," + Color.Blue.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_top_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_B_total_y[i].ToString());
                }
                // This is a separate if, but the four chart names are distinct, so at most one of
                // the four blocks writes series.
                if (zgc.Name == "C_PTC")
                {
                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Fixed ," + Color.Yellow.Name);
                    // The bottom taps write the bottom average-signal array as x, as createPTC
                    // plots them.
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_C_fixed_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Shot ," + Color.Green.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_C_shot_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Read ," + Color.Red.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_C_read_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Total ," + Color.Blue.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_C_total_y[i].ToString());
                }
                else if (zgc.Name == "D_PTC")
                {
                    // Tap D uses the same layout as tap C, with its own noise arrays.
                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Fixed ," + Color.Yellow.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_D_fixed_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Shot ," + Color.Green.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_D_shot_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Read ," + Color.Red.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_D_read_y[i].ToString());

                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                    file.WriteLine("Total ," + Color.Blue.Name);
                    for (i = 0; i < max; i++)
                        file.WriteLine(SystemSettings.PTC_Test.PTC_bot_avg_sig_x[i].ToString() + "," + SystemSettings.PTC_Test.tap_D_total_y[i].ToString());
                }
                file.Close();
            }
        }

        /// <summary>
        /// Draws measured linearity and its fit for two taps: A and B on TOP_LIN, C and D on any
        /// other chart, using all 256 indices of each array. Titles and colors come from
        /// Linearity_Test and are assigned inside the loop, taking the same values on every pass,
        /// so after the loop they hold the chosen pair's settings.
        /// </summary>
        private void creatLinearity(ZedGraph.ZedGraphControl zgc)
        {
            ZedGraph.GraphPane g = zgc.GraphPane;
            int i = 0;

            string xt = "";
            string xfit = "";
            string yt = "";
            string yfit = "";
            Color xc = Color.Aqua;
            Color xfc = Color.Aqua;
            Color yc = Color.Aqua;
            Color yfc = Color.Aqua;
            ZedGraph.PointPairList x = new ZedGraph.PointPairList();
            ZedGraph.PointPairList xf = new ZedGraph.PointPairList();
            ZedGraph.PointPairList y = new ZedGraph.PointPairList();
            ZedGraph.PointPairList yf = new ZedGraph.PointPairList();

            // Clearing first means rebuilding this chart does not keep old curves.
            g.CurveList.Clear();
            zgc.PrintDocument.DefaultPageSettings.Landscape = true;
            // The title is the shared Linearity_title with Top or Bottom in front.
            if (zgc.Name == "TOP_LIN")
                g.Title.Text = "Top " + SystemSettings.Linearity_Test.Linearity_title + " Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;
            else
                g.Title.Text = "Bottom " + SystemSettings.Linearity_Test.Linearity_title + " Camera SN: " + SystemSettings.REPORT.SERIAL_NUMBER;

            // Axis labels come from Linearity_Test. Save_Linearity writes the same pair.
            g.XAxis.Title.Text = SystemSettings.Linearity_Test.Linearity_X_Label;
            g.YAxis.Title.Text = SystemSettings.Linearity_Test.Linearity_Y_Label;

            g.YAxis.MajorGrid.IsVisible = true;
            g.XAxis.MajorGrid.IsVisible = true;
            g.YAxis.MinorGrid.IsVisible = true;
            g.XAxis.MinorGrid.IsVisible = true;

            // All 256 points are added with no dl_dt range. The percent and tap-to-tap charts trim
            // to those ranges.
            for (i = 0; i < 256; i++)
            {
                // Data and fit have their own x arrays, unlike the gain chart, where both share
                // one.
                if (zgc.Name == "TOP_LIN")
                {
                    x.Add(SystemSettings.Linearity_Test.tap_A_lin_x[i], SystemSettings.Linearity_Test.tap_A_lin_y[i]);
                    xf.Add(SystemSettings.Linearity_Test.tap_A_fit_x[i], SystemSettings.Linearity_Test.tap_A_fit_y[i]);

                    y.Add(SystemSettings.Linearity_Test.tap_B_lin_x[i], SystemSettings.Linearity_Test.tap_B_lin_y[i]);
                    yf.Add(SystemSettings.Linearity_Test.tap_B_fit_x[i], SystemSettings.Linearity_Test.tap_B_fit_y[i]);

                    xt = SystemSettings.Linearity_Test.tap_A_Lin_title;
                    xfit = SystemSettings.Linearity_Test.tap_A_Fit_title;
                    yt = SystemSettings.Linearity_Test.tap_B_Lin_title;
                    yfit = SystemSettings.Linearity_Test.tap_B_Fit_title;

                    xc = SystemSettings.Linearity_Test.tap_A_Lin_color;
                    xfc = SystemSettings.Linearity_Test.tap_A_Fit_color;
                    yc = SystemSettings.Linearity_Test.tap_B_Lin_color;
                    yfc = SystemSettings.Linearity_Test.tap_B_Fit_color;
                }
                else
                {
                    // The bottom chart reads the C and D arrays.
                    x.Add(SystemSettings.Linearity_Test.tap_C_lin_x[i], SystemSettings.Linearity_Test.tap_C_lin_y[i]);
                    xf.Add(SystemSettings.Linearity_Test.tap_C_fit_x[i], SystemSettings.Linearity_Test.tap_C_fit_y[i]);

                    y.Add(SystemSettings.Linearity_Test.tap_D_lin_x[i], SystemSettings.Linearity_Test.tap_D_lin_y[i]);
                    yf.Add(SystemSettings.Linearity_Test.tap_D_fit_x[i], SystemSettings.Linearity_Test.tap_D_fit_y[i]);

                    xt = SystemSettings.Linearity_Test.tap_C_Lin_title;
                    xfit = SystemSettings.Linearity_Test.tap_C_Fit_title;
                    yt = SystemSettings.Linearity_Test.tap_D_Lin_title;
                    yfit = SystemSettings.Linearity_Test.tap_D_Fit_title;

                    xc = SystemSettings.Linearity_Test.tap_C_Lin_color;
                    xfc = SystemSettings.Linearity_Test.tap_C_Fit_color;
                    yc = SystemSettings.Linearity_Test.tap_D_Lin_color;
                    yfc = SystemSettings.Linearity_Test.tap_D_Fit_color;
                }
            }

            // Curves are added as A data, A fit, B data, B fit (or C and D), the same order
            // Save_Linearity writes its series.
            g.AddCurve(xt, x, xc, ZedGraph.SymbolType.Circle);
            g.AddCurve(xfit, xf, xfc, ZedGraph.SymbolType.Circle);
            g.AddCurve(yt, y, yc, ZedGraph.SymbolType.Circle);
            g.AddCurve(yfit, yf, yfc, ZedGraph.SymbolType.Circle);

            // Rescales to the four curves.
            zgc.AxisChange();
            SetSize();
            // Saved as ##TOP_LIN.tif or ##BOT_LIN.tif.
            zgc.GetImage().Save( (SystemSettings.REPORT.REPORT_PATH + "\\" + SystemSettings.REPORT.SERIAL_NUMBER + "_Report\\##" + zgc.Name + ".tif").Replace('\\', Path.DirectorySeparatorChar));
            // The CSV follows the image, under the same base name.
            Save_Linearity(zgc);
        }

        /// <summary>
        /// Writes the four linearity curves as CSV. After the header, each i from 1 to 4 writes a
        /// count line of 255, a name and color line and 256 x,y rows. The switch maps i to the
        /// first tap's data, its fit, the second tap's data and its fit, using A and B for TOP_LIN
        /// and C and D otherwise.
        /// </summary>
        private void Save_Linearity(ZedGraph.ZedGraphControl zgc)
        {
            int i = 0;
            int j = 0;
            // Four series, which is also the bound of the loop below.
            int n = 4;
            // 256 rows per series, written with a count of 255 for the loader's inclusive loop.
            int max = 256;

            // The file name matches the image name apart from the extension.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(SystemSettings.REPORT.REPORT_PATH + "\\" + SystemSettings.REPORT.SERIAL_NUMBER + "_Report\\##" + zgc.Name + ".csv"))
            {
                file.WriteLine("Date " + System.DateTime.Now);
                // The title line holds only Linearity_title, without Top or Bottom. On reload,
                // createPlot adds that word back for TOP_LIN and BOT_LIN.
                file.WriteLine("Title ," + SystemSettings.Linearity_Test.Linearity_title);
                file.WriteLine("Camera SN: ," + SystemSettings.REPORT.SERIAL_NUMBER);
                file.WriteLine("Number of Data Sets ," + n.ToString());
                file.WriteLine("Plot Type ,Linear");    // Linear
                file.WriteLine("Plot_Window ," + zgc.Name);
                // The axis line matches the labels on the chart.
                file.WriteLine(SystemSettings.Linearity_Test.Linearity_X_Label + "," + SystemSettings.Linearity_Test.Linearity_Y_Label);

                // The loop and switch fix the series order. Changing it changes which series
                // number each curve gets when the file is reloaded.
                for (i = 1; i <= n; i++)
                {
                    switch (i)
                    {
                        // Series 1 is the measured curve of tap A or tap C.
                        case 1:
                            {
                                if (zgc.Name == "TOP_LIN")
                                {
                                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                                    file.WriteLine(SystemSettings.Linearity_Test.tap_A_Lin_title + "," + SystemSettings.Linearity_Test.tap_A_Lin_color.Name);
                                    for (j = 0; j < max; j++)
                                        file.WriteLine(SystemSettings.Linearity_Test.tap_A_lin_x[j].ToString() + "," + SystemSettings.Linearity_Test.tap_A_lin_y[j].ToString());
                                }
                                else
                                {
                                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                                    file.WriteLine(SystemSettings.Linearity_Test.tap_C_Lin_title + "," + SystemSettings.Linearity_Test.tap_C_Lin_color.Name);
                                    for (j = 0; j < max; j++)
                                        file.WriteLine(SystemSettings.Linearity_Test.tap_C_lin_x[j].ToString() + "," + SystemSettings.Linearity_Test.tap_C_lin_y[j].ToString());
                                }

                                break;
                            }
                        // Series 2 is that tap's fit.
                        case 2:
                            {
                                if (zgc.Name == "TOP_LIN")
                                {
                                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                                    file.WriteLine(SystemSettings.Linearity_Test.tap_A_Fit_title + "," + SystemSettings.Linearity_Test.tap_A_Fit_color.Name);
                                    for (j = 0; j < max; j++)
                                        file.WriteLine(SystemSettings.Linearity_Test.tap_A_fit_x[j].ToString() + "," + SystemSettings.Linearity_Test.tap_A_fit_y[j].ToString());
                                }
                                else
                                {
                                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                                    file.WriteLine(SystemSettings.Linearity_Test.tap_C_Fit_title + "," + SystemSettings.Linearity_Test.tap_C_Fit_color.Name);
                                    for (j = 0; j < max; j++)
                                        file.WriteLine(SystemSettings.Linearity_Test.tap_C_fit_x[j].ToString() + "," + SystemSettings.Linearity_Test.tap_C_fit_y[j].ToString());
                                }
                                break;
                            }
                        // Series 3 is the measured curve of tap B or tap D.
                        case 3:
                            {
                                if (zgc.Name == "TOP_LIN")
                                {
                                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                                    file.WriteLine(SystemSettings.Linearity_Test.tap_B_Lin_title + "," + SystemSettings.Linearity_Test.tap_B_Lin_color.Name);
                                    for (j = 0; j < max; j++)
                                        file.WriteLine(SystemSettings.Linearity_Test.tap_B_lin_x[j].ToString() + "," + SystemSettings.Linearity_Test.tap_B_lin_y[j].ToString());
                                }
                                else
                                {
                                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                                    file.WriteLine(SystemSettings.Linearity_Test.tap_D_Lin_title + "," + SystemSettings.Linearity_Test.tap_D_Lin_color.Name);
                                    for (j = 0; j < max; j++)
                                        file.WriteLine(SystemSettings.Linearity_Test.tap_D_lin_x[j].ToString() + "," + SystemSettings.Linearity_Test.tap_D_lin_y[j].ToString());
                                }
                                break;
                            }
                        // Series 4 is that tap's fit.
                        case 4:
                            {
                                if (zgc.Name == "TOP_LIN")
                                {
                                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                                    file.WriteLine(SystemSettings.Linearity_Test.tap_B_Fit_title + "," + SystemSettings.Linearity_Test.tap_B_Fit_color.Name);
                                    for (j = 0; j < max; j++)
                                        file.WriteLine(SystemSettings.Linearity_Test.tap_B_fit_x[j].ToString() + "," + SystemSettings.Linearity_Test.tap_B_fit_y[j].ToString());
                                }
                                else
                                {
                                    file.WriteLine("Number of Data Points ," + (max - 1).ToString());
                                    file.WriteLine(SystemSettings.Linearity_Test.tap_D_Fit_title + "," + SystemSettings.Linearity_Test.tap_D_Fit_color.Name);
                                    for (j = 0; j < max; j++)
                                        file.WriteLine(SystemSettings.Linearity_Test.tap_D_fit_x[j].ToString() + "," + SystemSettings.Linearity_Test.tap_D_fit_y[j].ToString());
                                }
                                break;
                            }
                    }
                }

                file.Close();
            }

        }

        /// <summary>
        /// Places all twelve charts at (10, 25), just under the 24-pixel menu strip. Each is sized
        /// to the client area minus 150 pixels of width and 50 of height, so the 1142 by 720 client
        /// from InitializeComponent gives 992 by 670. Hidden charts are sized too, so switching
        /// charts needs no resize.
        /// </summary>
        private void SetSize()
        {
            // Every chart gets the same position, which is why only one chart at a time is kept
            // visible.
            TOP_LIN.Location = new Point(10, 25);
            // ClientRectangle is read each time, so the size follows the window after every
            // resize.
            TOP_LIN.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            TOP_PERCLIN.Location = new Point(10, 25);
            TOP_PERCLIN.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            TOP_TAP_TAP.Location = new Point(10, 25);
            TOP_TAP_TAP.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            BOT_LIN.Location = new Point(10, 25);
            BOT_LIN.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            BOT_PERCLIN.Location = new Point(10, 25);
            BOT_PERCLIN.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            BOT_TAP_TAP.Location = new Point(10, 25);
            BOT_TAP_TAP.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            A_PTC.Location = new Point(10, 25);
            A_PTC.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            B_PTC.Location = new Point(10, 25);
            B_PTC.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            C_PTC.Location = new Point(10, 25);
            C_PTC.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            D_PTC.Location = new Point(10, 25);
            D_PTC.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            TOP_GAIN.Location = new Point(10, 25);
            TOP_GAIN.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);

            BOT_GAIN.Location = new Point(10, 25);
            BOT_GAIN.Size = new Size(ClientRectangle.Width - 150, ClientRectangle.Height - 50);
        }

        /// <summary>
        /// Reads a CSV written by one of the Save methods into SystemSettings.Plot_Data. It then
        /// draws the data with createPlot on the chart named in the file and shows that chart
        /// through its menu handler. Lines are read in a fixed order without checks, so a shorter
        /// file, a missing comma or a non-numeric value throws from this handler as a
        /// NullReference, IndexOutOfRange or Format exception.
        /// </summary>
        private void loadPlotFromFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The dialog lists only .csv files; the content is not checked until it is parsed
            // below.
            dlg.Filter = "Plot File|*.csv";
            dlg.Title = "Load Plot From File .csv File";

            // If the dialog is cancelled, nothing is read and the charts are left as they were.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // OpenFile opens the chosen file read-only; the reader below reads from this
                // stream.
                Stream fs = dlg.OpenFile();
                if (fs != null)
                {
                    using (System.IO.StreamReader s = new System.IO.StreamReader(fs))
                    {
                        string[] parts;
                        int i;
                        int j;

                        // The date line is read and thrown away.
                        s.ReadLine();   // Date
                        // parts[0] is the label and goes unused; parts[1] is the value. A title
                        // containing a comma keeps only the part before that comma.
                        parts = s.ReadLine().Split(',');    // Title
                        var t = parts[0];
                        SystemSettings.Plot_Data.Plot_Title = parts[1];
                        parts = s.ReadLine().Split(',');    // SN
                        t = parts[0];
                        // The serial number is stored separately so createPlot can put it in the
                        // title.
                        SystemSettings.Plot_Data.Plot_SN = parts[1];
                        parts = s.ReadLine().Split(',');    // # series
                        t = parts[0];
                        // The series count decides how many series blocks the loop below reads.
                        // The switch has cases for series 1 to 8.
                        SystemSettings.Plot_Data.Num_Series = int.Parse(parts[1]);
                        parts = s.ReadLine().Split(',');    // Plot Type
                        t = parts[0];
                        // Stored as text. createPlot switches to log axes only when it equals
                        // 'Log'.
                        SystemSettings.Plot_Data.Plot_Type = parts[1];
                        parts = s.ReadLine().Split(',');    // Plot Chart
                        t = parts[0];
                        // The chart name decides which control is redrawn once reading is
                        // finished.
                        SystemSettings.Plot_Data.Plot_Window = parts[1];

                        // Set all Visible false
                        TOP_LIN.Visible = false;
                        TOP_PERCLIN.Visible = false;
                        TOP_TAP_TAP.Visible = false;
                        BOT_LIN.Visible = false;
                        BOT_PERCLIN.Visible = false;
                        BOT_TAP_TAP.Visible = false;
                        A_PTC.Visible = false;
                        B_PTC.Visible = false;
                        C_PTC.Visible = false;
                        D_PTC.Visible = false;



                        // X Y Axis Labels
                        parts = s.ReadLine().Split(',');
                        // The axis line has no label field: the X label comes before the comma and
                        // the Y label after it.
                        SystemSettings.Plot_Data.X_Axis_Label = parts[0];
                        SystemSettings.Plot_Data.Y_Axis_Label = parts[1];

                        // Series are numbered from 1 in file order, so series 1 is the first block
                        // written by the Save method.
                        for (i = 1; i <= SystemSettings.Plot_Data.Num_Series; i++)
                        {
                            // Each series block starts with its own count line.
                            parts = s.ReadLine().Split(',');    // Num Data Points
                            t = parts[0];
                            // Num_Points is the last index of the series, not its length. A count
                            // of 255 means 256 rows follow, because the loops below run j = 0
                            // through Num_Points inclusive.
                            SystemSettings.Plot_Data.Num_Points = int.Parse(parts[1]);

                            switch (i)
                            {
                                case 1:
                                    {
                                        // The count is stored per series so createPlot can loop
                                        // over each series up to its own last index.
                                        SystemSettings.Plot_Data.Series1_Numpoints = SystemSettings.Plot_Data.Num_Points;
                                        parts = s.ReadLine().Split(',');    // Name and color
                                        SystemSettings.Plot_Data.Series1_Name = parts[0];
                                        // Color.FromName turns the saved name back into a color.
                                        // Names written from a known color, such as Blue, give the
                                        // same color back.
                                        SystemSettings.Plot_Data.Series1_Color = Color.FromName(parts[1]);

                                        // For a tap-to-tap file with a count of 182, this reads
                                        // 183 rows, exactly as many as Save_Tap_Tap wrote.
                                        for (j = 0; j <= SystemSettings.Plot_Data.Num_Points; j++)
                                        {
                                            parts = s.ReadLine().Split(',');
                                            SystemSettings.Plot_Data.Series1_X[j] = System.Convert.ToDouble(parts[0]);
                                            SystemSettings.Plot_Data.Series1_Y[j] = System.Convert.ToDouble(parts[1]);
                                        }
                                        break;
                                    }
                                // Series 2 to 8 repeat series 1, each into its own fields.
                                case 2:
                                    {
                                        SystemSettings.Plot_Data.Series2_Numpoints = SystemSettings.Plot_Data.Num_Points;
                                        parts = s.ReadLine().Split(',');    // Name and color
                                        SystemSettings.Plot_Data.Series2_Name = parts[0];
                                        SystemSettings.Plot_Data.Series2_Color = Color.FromName(parts[1]);

                                        for (j = 0; j <= SystemSettings.Plot_Data.Num_Points; j++)
                                        {
                                            parts = s.ReadLine().Split(',');
                                            SystemSettings.Plot_Data.Series2_X[j] = System.Convert.ToDouble(parts[0]);
                                            SystemSettings.Plot_Data.Series2_Y[j] = System.Convert.ToDouble(parts[1]);
                                        }
                                        break;
                                    }
                                case 3:
                                    {
                                        SystemSettings.Plot_Data.Series3_Numpoints = SystemSettings.Plot_Data.Num_Points;
                                        parts = s.ReadLine().Split(',');    // Name and color
                                        SystemSettings.Plot_Data.Series3_Name = parts[0];
                                        SystemSettings.Plot_Data.Series3_Color = Color.FromName(parts[1]);

                                        for (j = 0; j <= SystemSettings.Plot_Data.Num_Points; j++)
                                        {
                                            parts = s.ReadLine().Split(',');
                                            SystemSettings.Plot_Data.Series3_X[j] = System.Convert.ToDouble(parts[0]);
                                            SystemSettings.Plot_Data.Series3_Y[j] = System.Convert.ToDouble(parts[1]);
                                        }
                                        break;
                                    }

                                case 4:
                                    {
                                        SystemSettings.Plot_Data.Series4_Numpoints = SystemSettings.Plot_Data.Num_Points;
                                        parts = s.ReadLine().Split(',');    // Name and color
                                        SystemSettings.Plot_Data.Series4_Name = parts[0];
                                        SystemSettings.Plot_Data.Series4_Color = Color.FromName(parts[1]);

                                        for (j = 0; j <= SystemSettings.Plot_Data.Num_Points; j++)
                                        {
                                            parts = s.ReadLine().Split(',');
                                            SystemSettings.Plot_Data.Series4_X[j] = System.Convert.ToDouble(parts[0]);
                                            SystemSettings.Plot_Data.Series4_Y[j] = System.Convert.ToDouble(parts[1]);
                                        }
                                        break;
                                    }

                                case 5:
                                    {
                                        SystemSettings.Plot_Data.Series5_Numpoints = SystemSettings.Plot_Data.Num_Points;
                                        parts = s.ReadLine().Split(',');    // Name and color
                                        SystemSettings.Plot_Data.Series5_Name = parts[0];
                                        SystemSettings.Plot_Data.Series5_Color = Color.FromName(parts[1]);

                                        for (j = 0; j <= SystemSettings.Plot_Data.Num_Points; j++)
                                        {
                                            parts = s.ReadLine().Split(',');
                                            SystemSettings.Plot_Data.Series5_X[j] = System.Convert.ToDouble(parts[0]);
                                            SystemSettings.Plot_Data.Series5_Y[j] = System.Convert.ToDouble(parts[1]);
                                        }
                                        break;
                                    }
                                case 6:
                                    {
                                        SystemSettings.Plot_Data.Series6_Numpoints = SystemSettings.Plot_Data.Num_Points;
                                        parts = s.ReadLine().Split(',');    // Name and color
                                        SystemSettings.Plot_Data.Series6_Name = parts[0];
                                        SystemSettings.Plot_Data.Series6_Color = Color.FromName(parts[1]);

                                        for (j = 0; j <= SystemSettings.Plot_Data.Num_Points; j++)
                                        {
                                            parts = s.ReadLine().Split(',');
                                            SystemSettings.Plot_Data.Series6_X[j] = System.Convert.ToDouble(parts[0]);
                                            SystemSettings.Plot_Data.Series6_Y[j] = System.Convert.ToDouble(parts[1]);
                                        }
                                        break;
                                    }
                                case 7:
                                    {
                                        SystemSettings.Plot_Data.Series7_Numpoints = SystemSettings.Plot_Data.Num_Points;
                                        parts = s.ReadLine().Split(',');    // Name and color
                                        SystemSettings.Plot_Data.Series7_Name = parts[0];
                                        SystemSettings.Plot_Data.Series7_Color = Color.FromName(parts[1]);

                                        for (j = 0; j <= SystemSettings.Plot_Data.Num_Points; j++)
                                        {
                                            parts = s.ReadLine().Split(',');
                                            SystemSettings.Plot_Data.Series7_X[j] = System.Convert.ToDouble(parts[0]);
                                            SystemSettings.Plot_Data.Series7_Y[j] = System.Convert.ToDouble(parts[1]);
                                        }
                                        break;
                                    }
                                case 8:
                                    {
                                        SystemSettings.Plot_Data.Series8_Numpoints = SystemSettings.Plot_Data.Num_Points;
                                        parts = s.ReadLine().Split(',');    // Name and color
                                        SystemSettings.Plot_Data.Series8_Name = parts[0];
                                        SystemSettings.Plot_Data.Series8_Color = Color.FromName(parts[1]);

                                        for (j = 0; j <= SystemSettings.Plot_Data.Num_Points; j++)
                                        {
                                            parts = s.ReadLine().Split(',');
                                            SystemSettings.Plot_Data.Series8_X[j] = System.Convert.ToDouble(parts[0]);
                                            SystemSettings.Plot_Data.Series8_Y[j] = System.Convert.ToDouble(parts[1]);
                                        }
                                        break;
                                    }
                            }
                        }
                    }

                    fs.Close();


                    // Each known chart name leads to its control. Any other Plot_Window value,
                    // such as a gain chart name, matches no branch, and no chart is redrawn.
                    if (SystemSettings.Plot_Data.Plot_Window == "TOP_LIN")
                        createPlot(SystemSettings.Plot_Data.Plot_Window, TOP_LIN);
                    else if (SystemSettings.Plot_Data.Plot_Window == "BOT_LIN")
                        createPlot(SystemSettings.Plot_Data.Plot_Window, BOT_LIN);
                    else if (SystemSettings.Plot_Data.Plot_Window == "TOP_TAP_TAP")
                        createPlot(SystemSettings.Plot_Data.Plot_Window, TOP_TAP_TAP);
                    else if (SystemSettings.Plot_Data.Plot_Window == "BOT_TAP_TAP")
                        createPlot(SystemSettings.Plot_Data.Plot_Window, BOT_TAP_TAP);
                    else if (SystemSettings.Plot_Data.Plot_Window == "TOP_PERCLIN")
                        createPlot(SystemSettings.Plot_Data.Plot_Window, TOP_PERCLIN);
                    else if (SystemSettings.Plot_Data.Plot_Window == "BOT_PERCLIN")
                        createPlot(SystemSettings.Plot_Data.Plot_Window, BOT_PERCLIN);
                    else if (SystemSettings.Plot_Data.Plot_Window == "A_PTC")
                        createPlot(SystemSettings.Plot_Data.Plot_Window, A_PTC);
                    else if (SystemSettings.Plot_Data.Plot_Window == "B_PTC")
                        createPlot(SystemSettings.Plot_Data.Plot_Window, B_PTC);
                    else if (SystemSettings.Plot_Data.Plot_Window == "C_PTC")
                        createPlot(SystemSettings.Plot_Data.Plot_Window, C_PTC);
                    else if (SystemSettings.Plot_Data.Plot_Window == "D_PTC")
                        createPlot(SystemSettings.Plot_Data.Plot_Window, D_PTC);

                    // Calling the click handler directly shows the chart whatever the item's
                    // Enabled state. Enabling the item lets the user come back to the chart from
                    // the menu later.
                    if (SystemSettings.Plot_Data.Plot_Window == "TOP_LIN")
                    {
                        plotAndFitToolStripMenuItem.Enabled = true;
                        plotAndFitToolStripMenuItem_Click(sender, e);
                    }

                    if (SystemSettings.Plot_Data.Plot_Window == "TOP_PERCLIN")
                    {
                        percentNonToolStripMenuItem.Enabled = true;
                        percentNonToolStripMenuItem_Click(sender, e);

                    }

                    if (SystemSettings.Plot_Data.Plot_Window == "TOP_TAP_TAP")
                    {
                        tapToTapToolStripMenuItem.Enabled = true;
                        tapToTapToolStripMenuItem_Click(sender, e); ;
                    }

                    // For bottom charts, the handler is called before the item is enabled. Because
                    // the handler is called directly, this order gives the same result as the top
                    // cases.
                    if (SystemSettings.Plot_Data.Plot_Window == "BOT_LIN")
                    {
                        botLinAndFitToolStripMenuItem_Click(sender, e);
                        botLinAndFitToolStripMenuItem.Enabled = true;
                    }

                    if (SystemSettings.Plot_Data.Plot_Window == "BOT_PERCLIN")
                    {
                        botPercLinToolStripMenuItem_Click(sender, e);
                        botPercLinToolStripMenuItem.Enabled = true;
                    }

                    if (SystemSettings.Plot_Data.Plot_Window == "BOT_TAP_TAP")
                    {
                        botTapToTapToolStripMenuItem_Click(sender, e);
                        botTapToTapToolStripMenuItem.Enabled = true;
                    }

                    // PTC files are shown the same way, one chart per tap letter.
                    if (SystemSettings.Plot_Data.Plot_Window == "A_PTC")
                    {
                        APTCToolStripMenuItem_Click(sender, e);
                        APTCToolStripMenuItem.Enabled = true;

                    }

                    if (SystemSettings.Plot_Data.Plot_Window == "B_PTC")
                    {
                        BPTCToolStripMenuItem_Click(sender, e);
                        BPTCToolStripMenuItem.Enabled = true;
                    }

                    if (SystemSettings.Plot_Data.Plot_Window == "C_PTC")
                    {
                        CPTCToolStripMenuItem_Click(sender, e);
                        CPTCToolStripMenuItem.Enabled = true;
                    }

                    if (SystemSettings.Plot_Data.Plot_Window == "D_PTC")
                    {
                        DPTCToolStripMenuItem_Click(sender, e);
                        DPTCToolStripMenuItem.Enabled = true;
                    }

                    // Lays the charts out again after the redraw.
                    SetSize();
                }

            }


        }

        /// <summary>
        /// Draws the series held in Plot_Data onto the given chart. It sets a title from the stored
        /// title and serial number, the axis labels, log axes when the stored plot type is 'Log',
        /// and up to six curves, each with its stored name and color. No image or CSV is written
        /// for a reloaded plot.
        /// </summary>
        private void createPlot(string plot_window, ZedGraph.ZedGraphControl zgc)
        {
            ZedGraph.GraphPane g = zgc.GraphPane;

            string lbl1 = "";
            string lbl2 = "";
            string lbl3 = "";
            string lbl4 = "";
            string lbl5 = "";
            string lbl6 = "";

            // These default colors and the empty labels are replaced with the file's values before
            // any curve is added.
            Color c1 = Color.SkyBlue;
            Color c2 = Color.Black;
            Color c3 = Color.YellowGreen;
            Color c4 = Color.Gray;
            Color c5 = Color.Blue;
            Color c6 = Color.Red;

            // There is one point list per series, up to six.
            ZedGraph.PointPairList p1 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p2 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p3 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p4 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p5 = new ZedGraph.PointPairList();
            ZedGraph.PointPairList p6 = new ZedGraph.PointPairList();

            int i = 0;


            g.CurveList.Clear();
            zgc.PrintDocument.DefaultPageSettings.Landscape = true;
            // Top or Bottom is put in front based on the chart name. Charts not listed here, such
            // as the PTC charts, get the stored title with nothing in front.
            if (zgc.Name == "TOP_LIN")
                g.Title.Text = "Top " + SystemSettings.Plot_Data.Plot_Title + " Camera SN: " + SystemSettings.Plot_Data.Plot_SN;
            else if (zgc.Name == "TOP_TAP_TAP")
                g.Title.Text = "Top " + SystemSettings.Plot_Data.Plot_Title + " Camera SN: " + SystemSettings.Plot_Data.Plot_SN;
            else if (zgc.Name == "BOT_LIN")
                g.Title.Text = "Bottom " + SystemSettings.Plot_Data.Plot_Title + " Camera SN: " + SystemSettings.Plot_Data.Plot_SN;
            else if (zgc.Name == "BOT_TAP_TAP")
                g.Title.Text = "Top " + SystemSettings.Plot_Data.Plot_Title + " Camera SN: " + SystemSettings.Plot_Data.Plot_SN;
            else if (zgc.Name == "BOT_PERCLIN")
                g.Title.Text = "Bottom " + SystemSettings.Plot_Data.Plot_Title + " Camera SN: " + SystemSettings.Plot_Data.Plot_SN;
            else if (zgc.Name == "TOP_PERCLIN")
                g.Title.Text = "Top " + SystemSettings.Plot_Data.Plot_Title + " Camera SN: " + SystemSettings.Plot_Data.Plot_SN;
            else
                g.Title.Text = SystemSettings.Plot_Data.Plot_Title + " Camera SN: " + SystemSettings.Plot_Data.Plot_SN;

            // The axis labels come from the file's axis line.
            g.XAxis.Title.Text = SystemSettings.Plot_Data.X_Axis_Label;
            g.YAxis.Title.Text = SystemSettings.Plot_Data.Y_Axis_Label;

            // Only the exact text 'Log' switches both axes to log, with minimums of 1.0 and 10.0
            // as in createPTC. Any other value leaves the axis types the chart already has.
            if (SystemSettings.Plot_Data.Plot_Type == "Log")
            {
                g.YAxis.Type = ZedGraph.AxisType.Log;
                g.XAxis.Type = ZedGraph.AxisType.Log;

                g.YAxis.Scale.Min = 1.0;
                g.XAxis.Scale.Min = 10.0;
            }

            g.YAxis.MajorGrid.IsVisible = true;
            g.XAxis.MajorGrid.IsVisible = true;
            g.YAxis.MinorGrid.IsVisible = true;
            g.XAxis.MinorGrid.IsVisible = true;

            // Series blocks build on each other: a count of 4 draws series 1 to 4. Each loop runs
            // to the stored last index inclusive, so a count of 255 gives 256 points.
            if (SystemSettings.Plot_Data.Num_Series >= 1)
            {
                for (i = 0; i <= SystemSettings.Plot_Data.Series1_Numpoints; i++)
                {
                    p1.Add(SystemSettings.Plot_Data.Series1_X[i], SystemSettings.Plot_Data.Series1_Y[i]);
                }

                // The stored name and color are used for the legend entry.
                c1 = SystemSettings.Plot_Data.Series1_Color;
                lbl1 = SystemSettings.Plot_Data.Series1_Name;
                g.AddCurve(lbl1, p1, c1, ZedGraph.SymbolType.Circle);
            }

            // The second series is drawn only when the file declared at least two.
            if (SystemSettings.Plot_Data.Num_Series >= 2)
            {
                for (i = 0; i <= SystemSettings.Plot_Data.Series2_Numpoints; i++)
                {
                    p2.Add(SystemSettings.Plot_Data.Series2_X[i], SystemSettings.Plot_Data.Series2_Y[i]);
                }

                lbl2 = SystemSettings.Plot_Data.Series2_Name;
                c2 = SystemSettings.Plot_Data.Series2_Color;
                g.AddCurve(lbl2, p2, c2, ZedGraph.SymbolType.Circle);
            }

            if (SystemSettings.Plot_Data.Num_Series >= 3)
            {
                for (i = 0; i <= SystemSettings.Plot_Data.Series3_Numpoints; i++)
                {
                    p3.Add(SystemSettings.Plot_Data.Series3_X[i], SystemSettings.Plot_Data.Series3_Y[i]);
                }

                lbl3 = SystemSettings.Plot_Data.Series3_Name;
                c3 = SystemSettings.Plot_Data.Series3_Color;
                g.AddCurve(lbl3, p3, c3, ZedGraph.SymbolType.Circle);
            }

            if (SystemSettings.Plot_Data.Num_Series >= 4)
            {
                for (i = 0; i <= SystemSettings.Plot_Data.Series4_Numpoints; i++)
                {
                    p4.Add(SystemSettings.Plot_Data.Series4_X[i], SystemSettings.Plot_Data.Series4_Y[i]);
                }

                lbl4 = SystemSettings.Plot_Data.Series4_Name;
                c4 = SystemSettings.Plot_Data.Series4_Color;
                g.AddCurve(lbl4, p4, c4, ZedGraph.SymbolType.Circle);
            }

            if (SystemSettings.Plot_Data.Num_Series >= 5)
            {
                for (i = 0; i <= SystemSettings.Plot_Data.Series5_Numpoints; i++)
                {
                    p5.Add(SystemSettings.Plot_Data.Series5_X[i], SystemSettings.Plot_Data.Series5_Y[i]);
                }

                lbl5 = SystemSettings.Plot_Data.Series5_Name;
                c5 = SystemSettings.Plot_Data.Series5_Color;
                g.AddCurve(lbl5, p5, c5, ZedGraph.SymbolType.Circle);
            }

            // Six is the highest series drawn here, which covers the bottom tap-to-tap file.
            if (SystemSettings.Plot_Data.Num_Series >= 6)
            {
                for (i = 0; i <= SystemSettings.Plot_Data.Series6_Numpoints; i++)
                {
                    p6.Add(SystemSettings.Plot_Data.Series6_X[i], SystemSettings.Plot_Data.Series6_Y[i]);
                }

                lbl6 = SystemSettings.Plot_Data.Series6_Name;
                c6 = SystemSettings.Plot_Data.Series6_Color;
                g.AddCurve(lbl6, p6, c6, ZedGraph.SymbolType.Circle);
            }

            // Rescales to the loaded data.
            zgc.AxisChange();
            // Lays the charts out again to the current client area.
            SetSize();
        }

        /// <summary>
        /// Shows TOP_LIN alone. All twelve charts share one position and size, so every other chart
        /// is hidden.
        /// </summary>
        private void plotAndFitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = true;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;
        }

        /// <summary>
        /// Shows only TOP_PERCLIN. All twelve Visible flags are set, so no chart from an earlier
        /// choice stays in front.
        /// </summary>
        private void percentNonToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = true;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;
        }

        /// <summary>
        /// Shows only TOP_TAP_TAP, the chart with the A-B difference.
        /// </summary>
        private void tapToTapToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = true;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;
        }

        /// <summary>
        /// Shows only BOT_LIN. Its menu item is enabled only after a four-tap linearity test or
        /// when a BOT_LIN file is loaded.
        /// </summary>
        private void botLinAndFitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = true;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;
        }

        /// <summary>
        /// Shows only BOT_PERCLIN, the percent non-linearity chart for taps C and D.
        /// </summary>
        private void botPercLinToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = true;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;
        }

        /// <summary>
        /// Shows only BOT_TAP_TAP, the chart with all six tap pairs.
        /// </summary>
        private void botTapToTapToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = true;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;
        }

        /// <summary>
        /// Keeps every chart sized to the client area after each resize.
        /// </summary>
        private void FrmPlot_Resize(object sender, System.EventArgs e)
        {
            // SetSize reads ClientRectangle, so it uses the new size.
            SetSize();
        }

        /// <summary>
        /// Shows only B_PTC, tap B's PTC chart.
        /// </summary>
        private void BPTCToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = true;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;

        }

        /// <summary>
        /// Shows only A_PTC, the same chart FrmPlot_Load shows after a PTC test.
        /// </summary>
        private void APTCToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = true;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;
        }

        /// <summary>
        /// Shows only C_PTC. Its item is enabled only after a four-tap PTC test or when a C_PTC
        /// file is loaded.
        /// </summary>
        private void CPTCToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = true;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;
        }

        /// <summary>
        /// Shows only D_PTC. Its item is enabled the same way as C_PTC's.
        /// </summary>
        private void DPTCToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = true;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = false;
        }

        private void gainGraphsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Shows only TOP_GAIN, the gain chart for taps A and B.
        /// </summary>
        private void topGainToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = true;
            BOT_GAIN.Visible = false;
        }

        /// <summary>
        /// Shows only BOT_GAIN. FrmPlot_Load fills it only after a four-tap gain test, so otherwise
        /// it has no curves.
        /// </summary>
        private void botGainToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Set Visible of menu
            TOP_LIN.Visible = false;
            TOP_PERCLIN.Visible = false;
            TOP_TAP_TAP.Visible = false;
            BOT_LIN.Visible = false;
            BOT_PERCLIN.Visible = false;
            BOT_TAP_TAP.Visible = false;
            A_PTC.Visible = false;
            B_PTC.Visible = false;
            C_PTC.Visible = false;
            D_PTC.Visible = false;
            TOP_GAIN.Visible = false;
            BOT_GAIN.Visible = true;
        }
    }
}

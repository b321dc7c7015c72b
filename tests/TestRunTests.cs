using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using selsaVel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test of FrmViewer's Test menu, run as a user runs it: the viewer starts with a small
    /// INI, the menu item is clicked, the serial number is typed in the setup dialog, and what the
    /// run leaves (files under REPORT_PATH\SN_Report, results, FrmPlot charts) is read back.
    /// Camera, frame grabber and light box are the stand-ins.
    /// </summary>
    [Collection("camera")]
    public class TestRunTests
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "testruns-" + Process.GetCurrentProcess().Id);
        static readonly string Link = Path.Combine(Dir, "lightbox");
        static readonly string Ini = Path.Combine(Dir, "test.ini");
        static readonly string Report = Path.Combine(Dir, "SN1_Report");
        static string Box;

        /// <summary>
        /// Writes the test INI (the shipped one with few points, fast frames, this folder for the
        /// report and the box link) once.
        /// </summary>
        static void Prepare()
        {
            if (Box != null) return;
            Directory.CreateDirectory(Dir);
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            var values = new Dictionary<string, string>
            {
                { "Port", Link }, { "Report_Path", Dir }, { "Generate_Report", "false" },
                { "1_T_FPS", "1000" }, { "2_T_FPS", "1000" }, { "4_T_FPS", "1000" },
                { "Min_Fit", "1" }, { "Max_Fit", "6" }, { "Detect_Only", "false" },
                // The sum of the simulated camera's test patterns over its 1024 x 1024 frame.
                { "Input_TP_CRC_4T", "2145386496" }, { "Output_TP_CRC_2T", "2145386496" }, { "Input_TP_CRC_1T", "2145386496" },
            };
            var lines = File.ReadAllLines(Path.Combine(root, "selsaVel/Camera INI Files/Simulated Camera.ini"))
                .Select(l => Regex.Replace(l, @"^(\w+)=[^\t]*", m => values.ContainsKey(m.Groups[1].Value) ? m.Groups[1].Value + "=" + values[m.Groups[1].Value] : m.Value));
            File.WriteAllLines(Ini, lines);
            // The frame grabber stand-in sees the panel of the box at this link.
            Environment.SetEnvironmentVariable("SIM_LIGHTBOX", Link);
            Box = Path.Combine(root, "stubs/lightbox/lightbox.py");
            Global.var.term = new TextBox();
            SerialFunctions.CameraLinkSerial.belbetec_clSerialInit(Global.var.serialIndex, ref Global.var.serialRef);
        }

        /// <summary>
        /// Runs body on its own UI thread with a started viewer. A timer answers the dialogs: the
        /// file dialogs get the INI or the file in Pick, the setup dialog gets the serial number
        /// and the ticks in Ticks, and any message box is noted in Boxes and closed. The light box
        /// stand-in runs meanwhile.
        /// </summary>
        static void WithViewer(Action<FrmViewer> body, int seconds = 300)
        {
            Prepare();
            Process box = Process.Start(new ProcessStartInfo("python3", "\"" + Box + "\" \"" + Link + "\"") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(Link); i++) Thread.Sleep(100);
            Exception error = null;
            var t = new Thread(() =>
            {
                var answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (s, e) => Answer();
                answer.Start();
                FrmViewer viewer = null;
                try
                {
                    Pick = Ini;
                    // Every run starts from the camera's power-up image registers (test pattern,
                    // serdes patterns, tap gains and offsets), whatever earlier tests left there.
                    foreach (string r in new[] { "0406", "7F01", "7F04", "7F10", "7F40", "0001", "0021", "0101", "0121", "0002", "0022", "0102", "0122", "0080" })
                        SerialFunctions.strings.WriteCamera(r.Substring(0, 2), r.Substring(2), "0000", "Power-up value");
                    viewer = new FrmViewer();
                    viewer.Show();
                    Application.DoEvents();
                    body(viewer);
                }
                catch (Exception ex) { error = ex; }
                answer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close();
                // The program ends here: the next start has run nothing yet.
                Global.var.LIN_BEEN_RUN = Global.var.PTC_BEEN_RUN = Global.var.GAIN_BEEN_RUN = Global.var.PDC_BEEN_RUN = false;
                Global.var.SUB_BEEN_RUN = Global.var.STDDEV_BEEN_RUN = Global.var.COC.COC_BEEN_RUN = false;
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            bool ended = t.Join(TimeSpan.FromSeconds(seconds));
            box.Kill();
            box.WaitForExit();
            // Killed, the box leaves its link behind.
            File.Delete(Link);
            Assert.True(ended, "the run did not end");
            if (error != null) throw new Exception("run failed", error);
        }

        static string Pick;
        static Dictionary<string, bool> Ticks = new Dictionary<string, bool>();
        static List<string> Boxes = new List<string>();

        static void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is frmTestSetup && f.Visible)
                {
                    Find<TextBox>(f).First().Text = "SN1";
                    foreach (CheckBox c in Find<CheckBox>(f))
                        if (Ticks.ContainsKey(c.Name)) c.Checked = Ticks[c.Name];
                    Find<Button>(f).First(b => b.Text == "OK").PerformClick();
                }
                else if (f.Text.StartsWith("Open Camera Test INI") || f.Text.StartsWith("Load Plot From File"))
                {
                    Find<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = Pick;
                    Find<Button>(f).First(b => b.Text == "Open").PerformClick();
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    Boxes.Add(f.Text);
                    f.Close();
                }
            }
        }

        static IEnumerable<T> Find<T>(Control c) where T : Control
        {
            foreach (Control k in c.Controls)
            {
                if (k is T) yield return (T)k;
                foreach (T d in Find<T>(k)) yield return d;
            }
        }

        /// <summary>Clicks Test > item (or any top menu > item) in the form's menu.</summary>
        static void Click(Form f, string top, string item)
        {
            var menu = f.MainMenuStrip.Items.Cast<ToolStripItem>().OfType<ToolStripMenuItem>().First(m => m.Text == top);
            Item(menu, item).PerformClick();
            Application.DoEvents();
        }

        static ToolStripMenuItem Item(ToolStripMenuItem menu, string text)
        {
            foreach (ToolStripMenuItem m in menu.DropDownItems.OfType<ToolStripMenuItem>())
            {
                if (m.Text == text) return m;
                var d = Item(m, text);
                if (d != null) return d;
            }
            return null;
        }

        static FrmPlot Plot()
        {
            return Application.OpenForms.OfType<FrmPlot>().Last();
        }

        /// <summary>
        /// Whether the chart is on screen: its first curve's colour shows in the chart's place in
        /// the plot window (a chart whose window is not inside the form's leaves the form empty).
        /// </summary>
        static bool OnScreen(FrmPlot p, ZedGraph.ZedGraphControl z)
        {
            p.Refresh();
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(20); }
            Rectangle r = Rectangle.Intersect(p.RectangleToScreen(z.Bounds), Screen.PrimaryScreen.Bounds);
            int colour = z.GraphPane.CurveList[0].Color.ToArgb();
            using (var shot = new Bitmap(r.Width, r.Height))
            {
                using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                for (int x = 0; x < r.Width; x++)
                    for (int y = 0; y < r.Height; y++)
                        if (shot.GetPixel(x, y).ToArgb() == colour) return true;
            }
            return false;
        }

        static string[] Csv(string name)
        {
            return File.ReadAllLines(Path.Combine(Report, name));
        }

        /// <summary>
        /// The setup dialog of the next run gets these boxes ticked and the others cleared; the
        /// report folder of the run starts empty.
        /// </summary>
        static void Setup(params string[] ticked)
        {
            Ticks = new Dictionary<string, bool>
            {
                { "chkLinearity", false }, { "chkPTC", false }, { "chkSystemGain", false }, { "chkPixelDefects", false },
                { "chkSubstrate", false }, { "chkStdDev", false }, { "chkCOC", false }, { "chkGenerateReport", false },
            };
            foreach (string s in ticked) Ticks[s] = true;
            Boxes.Clear();
            if (Directory.Exists(Report)) Directory.Delete(Report, true);
        }

        [Fact]
        public void LinearityRunDrawsItsChartsEachViewItemShowsOneAndItsCsvLoadsBack()
        {
            WithViewer(v =>
            {
                Setup();
                Click(v, "Test", "Linearity");
                FrmPlot p = Plot();
                Assert.True(p.TOP_LIN.Visible);
                Assert.Equal(4, p.TOP_LIN.GraphPane.CurveList.Count);
                // The fit runs from 10 % to 90 % of full scale, below the saturation near 40 ms,
                // where the simulated sensor is linear to within the INI's 2 % (the x values are
                // whole ms).
                var lin = Global.var.Linearity_Test.tap_A_lin_y;
                int lo = Global.var.Linearity_Test.a_dl_dt_min, hi = Global.var.Linearity_Test.a_dl_dt_max;
                Assert.InRange(lin[lo], 0.1 * 4095, 0.2 * 4095);
                Assert.InRange(lin[hi], 0.8 * 4095, 0.9 * 4095);
                Assert.InRange(Global.var.Linearity_Test.tap_A_perc_lin_y.Skip(lo).Take(hi - lo + 1).Max(), 0, Global.var.COC.COC_PERC_NONLIN_MAX);
                string[] charts = { "TOP_LIN", "TOP_PERCLIN", "TOP_TAP_TAP", "BOT_LIN", "BOT_PERCLIN", "BOT_TAP_TAP" };
                foreach (string n in charts)
                {
                    Assert.True(File.Exists(Path.Combine(Report, "##" + n + ".tif")), n);
                    Assert.Contains("Plot_Window ," + n, Csv("##" + n + ".csv"));
                }
                // Each View item shows its chart alone.
                string[] items = { "Top Lin and Fit", "Top Perc Lin", "Top Tap to Tap", "Bot Lin and Fit", "Bot Perc Lin", "Bot Tap to Tap" };
                for (int i = 0; i < items.Length; i++)
                {
                    Click(p, "View", items[i]);
                    Assert.Equal(new[] { charts[i] }, Find<ZedGraph.ZedGraphControl>(p).Where(z => z.Visible).Select(z => z.Name));
                    Assert.True(OnScreen(p, Find<ZedGraph.ZedGraphControl>(p).First(z => z.Visible)), charts[i]);
                }
                // A plot window of a run without linearity draws the saved CSV again.
                Global.var.LIN_BEEN_RUN = false;
                var q = new FrmPlot();
                q.Show();
                Assert.Empty(q.TOP_PERCLIN.GraphPane.CurveList);
                Pick = Path.Combine(Report, "##TOP_PERCLIN.csv");
                Click(q, "File", "Load Plot From File");
                Assert.True(OnScreen(q, q.TOP_PERCLIN));
                Assert.Equal(p.TOP_PERCLIN.GraphPane.CurveList.Count, q.TOP_PERCLIN.GraphPane.CurveList.Count);
                // The count line holds the last index of the rows that follow it.
                string[] csv = Csv("##TOP_PERCLIN.csv");
                int count = csv.Select((l, n) => l.StartsWith("Number of Data Points ,") ? n : -1).First(n => n > 0);
                Assert.Equal(int.Parse(csv[count].Split(',')[1]) + 1, q.TOP_PERCLIN.GraphPane.CurveList[0].Points.Count);
                Assert.Equal(double.Parse(csv[count + 2].Split(',')[1]), q.TOP_PERCLIN.GraphPane.CurveList[0].Points[0].Y);
                Assert.Contains("Camera SN: SN1", q.TOP_PERCLIN.GraphPane.Title.Text);
                Assert.Empty(Boxes);
            });
        }

        [Fact]
        public void PtcRunMeasuresTheReadNoiseAndDrawsEachTap()
        {
            WithViewer(v =>
            {
                Setup();
                Click(v, "Test", "PTC");
                FrmPlot p = Plot();
                Assert.True(p.A_PTC.Visible);
                // The simulated camera's read noise is 2 DN.
                Assert.InRange(Global.var.PTC_Test.tap_A_read_noise, 1.5, 3);
                Assert.InRange(Global.var.PTC_Test.tap_D_read_noise, 1.5, 3);
                string[] items = { "A PTC", "B PTC", "C PTC", "D PTC" };
                foreach (string n in new[] { "A_PTC", "B_PTC", "C_PTC", "D_PTC" })
                {
                    Assert.True(File.Exists(Path.Combine(Report, "##" + n + ".tif")), n);
                    Assert.Contains("Plot_Window ," + n, Csv("##" + n + ".csv"));
                    Click(p, "View", items[n[0] - 'A']);
                    Assert.Equal(new[] { n }, Find<ZedGraph.ZedGraphControl>(p).Where(z => z.Visible).Select(z => z.Name));
                    Assert.True(OnScreen(p, Find<ZedGraph.ZedGraphControl>(p).First(z => z.Name == n)), n);
                }
                Assert.Empty(Boxes);
            });
        }

        [Fact]
        public void SystemGainRunFindsTheCameraGain()
        {
            WithViewer(v =>
            {
                Setup();
                // A point past the measured ones, as a run with more points leaves it, is not fitted.
                Global.var.SYSTEM_GAIN_TEST.tap_A_K_x[Global.var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS] = 4000;
                Global.var.SYSTEM_GAIN_TEST.tap_A_K_y[Global.var.SYSTEM_GAIN_TEST.GAIN_MAX_POINTS] = 0;
                Click(v, "Test", "System Gain");
                FrmPlot p = Plot();
                Assert.True(p.TOP_GAIN.Visible);
                // The simulated camera has 4 electrons per DN.
                Assert.InRange(Global.var.SYSTEM_GAIN_TEST.tap_A_K, 3, 5);
                Assert.InRange(Global.var.SYSTEM_GAIN_TEST.tap_C_K, 3, 5);
                foreach (string n in new[] { "TOP_GAIN", "BOT_GAIN" })
                {
                    Assert.True(File.Exists(Path.Combine(Report, "##" + n + ".tif")), n);
                    Assert.Contains("Plot_Window ," + n, Csv("##" + n + ".csv"));
                }
                Click(p, "View", "Bot Gain");
                Assert.Equal(new[] { "BOT_GAIN" }, Find<ZedGraph.ZedGraphControl>(p).Where(z => z.Visible).Select(z => z.Name));
                Assert.True(OnScreen(p, p.BOT_GAIN));
                Click(p, "View", "Top Gain");
                Assert.Equal(new[] { "TOP_GAIN" }, Find<ZedGraph.ZedGraphControl>(p).Where(z => z.Visible).Select(z => z.Name));
                Assert.True(OnScreen(p, p.TOP_GAIN));
                Assert.Empty(Boxes);
            });
        }

        [Fact]
        public void PixelDefectRunFindsTheCameraDefectsAndWritesThemToTheCamera()
        {
            WithViewer(v =>
            {
                Setup();
                Click(v, "Test", "Pixel Defects");
                string[] raw = Csv("##DEFECT_RAW.csv");
                string[] table = Csv("##DEFECT_CORRECTED.csv");
                // The simulated sensor has a bright pixel at (322, 348) and a dark one at (257, 582).
                Assert.Contains(raw, l => l.StartsWith("322,348,"));
                Assert.Contains(raw, l => l.StartsWith("257,582,"));
                Assert.Equal("ffff,ffff,ff", table.Last());
                // The table is in the camera's defect memory: x, y words and the correction byte.
                var first = table[1].Split(',');
                Assert.Equal(int.Parse(first[0]), Convert.ToInt32(SerialFunctions.strings.ReadCamera("03", "0D", "0C00", "Read PDM X"), 16));
                Assert.Equal(int.Parse(first[1]), Convert.ToInt32(SerialFunctions.strings.ReadCamera("03", "0D", "0C02", "Read PDM Y"), 16));
                Assert.Empty(Boxes);
            });
        }

        [Fact]
        public void AutoSubstrateRunWritesTheSubstrateSweep()
        {
            WithViewer(v =>
            {
                Setup();
                Click(v, "Test", "Auto Substrate");
                Assert.True(Global.var.SUB_PROCESSING_COMPLETE);
                string[] rows = Csv("##SUB.csv").Skip(4).ToArray();
                Assert.True(rows.Length >= 101);
                Assert.All(rows, r => Assert.Equal(4, r.Split(',').Length));
                Assert.Empty(Boxes);
            });
        }

        [Fact]
        public void StdDevRunTunesTheTapsThenShowsTheDarkNoise()
        {
            WithViewer(v =>
            {
                Setup();
                // The test measures the live image, so the user starts the grab first; the taps
                // are tuned first (the INI's Auto_Run) on the lit panel.
                Click(v, "Acquisition", "Grab");
                Click(v, "Light Panel", "On");
                Global.var.STDDEV.AUTO_RUN = true;
                Click(v, "Test", "Std Dev");
                // The bright tuning brings taps B (1.5 % more gain than A) and C (1 % less) to A.
                Assert.InRange((short)Convert.ToInt32(SerialFunctions.strings.ReadCamera("00", "21", "0000", "Read B Gain"), 16), -20, -10);
                Assert.InRange((short)Convert.ToInt32(SerialFunctions.strings.ReadCamera("01", "01", "0000", "Read C Gain"), 16), 5, 15);
                Assert.StartsWith("Mean = ", v.Text);
                // The run measures with the panel off: the 100 DN pedestal, with read noise, the
                // taps' offsets and the hot pixels in the spread.
                Assert.InRange(Global.var.HISTO.RASTER_MEAN, 95, 110);
                Assert.InRange(Global.var.HISTO.RASTER_STD_DEV, 2, 8);
                // In two-tap mode B is tuned from the gain it holds and C is left alone.
                SerialFunctions.strings.WriteCamera("01", "01", "0030", "Write C Gain");
                Global.var.CAMERA.TAP_MODE = 2;
                Click(v, "Test", "Std Dev");
                Global.var.CAMERA.TAP_MODE = 4;
                Assert.InRange((short)Convert.ToInt32(SerialFunctions.strings.ReadCamera("00", "21", "0000", "Read B Gain"), 16), -20, -10);
                Assert.Equal("0030", SerialFunctions.strings.ReadCamera("01", "01", "0000", "Read C Gain"));
                Assert.Empty(Boxes);
            });
        }

        [Fact]
        public void AutoRunPerIniRunsTheTickedTestsAndTheCocSequence()
        {
            WithViewer(v =>
            {
                Setup("chkStdDev", "chkCOC");
                // System Gain has not run in this program: no gain, no full well.
                Global.var.SYSTEM_GAIN_TEST.tap_A_K = Global.var.SYSTEM_GAIN_TEST.tap_B_K = 0;
                Global.var.SYSTEM_GAIN_TEST.tap_C_K = Global.var.SYSTEM_GAIN_TEST.tap_D_K = 0;
                Click(v, "Acquisition", "Grab");
                Click(v, "Test", "Auto Run per INI");
                Assert.True(Global.var.COC.COC_BEEN_RUN);
                Assert.True(Global.var.COC.STROBE_10MS_PASS, "strobe 10 ms");
                Assert.True(Global.var.COC.STROBE_20MS_PASS, "strobe 20 ms");
                Assert.True(Global.var.COC.SFW_TRIGGER_PASS, "software trigger");
                Assert.True(Global.var.FFT.V_FFT_PASS, "vertical FFT " + Global.var.FFT.MAX_V_FFT);
                Assert.True(Global.var.COC.VERTICAL_CRACK_PASS, "vertical crack " + Global.var.COC.V_CRACK_LOC);
                Assert.True(Global.var.COC.HORIZONTAL_CRACK_PASS, "horizontal crack " + Global.var.COC.H_CRACK_LOC);
                string[] crc = Csv("##CRC.csv");
                Assert.Equal("Mode,CRC", crc[0]);
                Assert.Contains("1 Tap Output TP,2145386496", crc);
                Assert.True(Global.var.COC.INPUT_CRC_PASS_4T && Global.var.COC.OUTPUT_CRC_PASS_2T && Global.var.COC.INPUT_CRC_PASS_1T);
                Assert.False(Global.var.COC.OUTPUT_CRC_PASS_1T);
                Assert.False(Global.var.COC.CHG_PASS, "full well of 0 e");
                Assert.Empty(Boxes);
            });
        }

        [Fact]
        public void SetDnEndsAtTheEndOfTheExposureRangeWhenTheDnIsOutOfReach()
        {
            WithViewer(v =>
            {
                Click(v, "Light Panel", "On");
                Click(v, "Acquisition", "Grab");
                frmTestSetup.set_DN(5000, System.Drawing.Color.Green, 0, 0, 1);
                Assert.InRange(CameraFunctions.Common.TPE, Global.var.CAMERA.MAX_TPE_EXP_MS - 0.05, Global.var.CAMERA.MAX_TPE_EXP_MS);
                frmTestSetup.set_DN(0, System.Drawing.Color.Green, 0, 0, 1);
                Assert.InRange(CameraFunctions.Common.TPE, Global.var.CAMERA.MIN_TPE_EXP_MS, Global.var.CAMERA.MIN_TPE_EXP_MS + 0.05);
                // A DN in reach is met: about 100 DN a ms over the 100 DN pedestal.
                frmTestSetup.set_DN(2100, System.Drawing.Color.Green, 0, 0, 1);
                Assert.InRange(CameraFunctions.Common.TPE, 19, 21);
            });
        }
    }
}

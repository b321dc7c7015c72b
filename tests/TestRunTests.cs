using System;
using System.Collections.Generic;
using System.Diagnostics;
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
    public class TestRunTests
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "testruns-" + Process.GetCurrentProcess().Id);
        static readonly string Link = Path.Combine(Dir, "lightbox");
        static readonly string Ini = Path.Combine(Dir, "test.ini");
        static readonly string Report = Path.Combine(Dir, "SN1_Report");
        static Process box;

        /// <summary>
        /// Writes the test INI (the shipped one with few points, fast frames, this folder for the
        /// report and the box link) and starts the light box stand-in once.
        /// </summary>
        static void Prepare()
        {
            if (box != null) return;
            Directory.CreateDirectory(Dir);
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            var values = new Dictionary<string, string>
            {
                { "Port", Link }, { "Report_Path", Dir }, { "Generate_Report", "false" },
                { "1_T_FPS", "1000" }, { "2_T_FPS", "1000" }, { "4_T_FPS", "1000" },
                { "Min_Fit", "1" }, { "Max_Fit", "6" }, { "Detect_Only", "false" },
            };
            var lines = File.ReadAllLines(Path.Combine(root, "003_selsaVel/Camera INI Files/Simulated Camera.ini"))
                .Select(l => Regex.Replace(l, @"^(\w+)=[^\t]*", m => values.ContainsKey(m.Groups[1].Value) ? m.Groups[1].Value + "=" + values[m.Groups[1].Value] : m.Value));
            File.WriteAllLines(Ini, lines);
            // The frame grabber stand-in sees the panel of the box at this link.
            Environment.SetEnvironmentVariable("SIM_LIGHTBOX", Link);
            box = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs/lightbox/lightbox.py") + "\" \"" + Link + "\"") { UseShellExecute = false });
            AppDomain.CurrentDomain.ProcessExit += (s, e) => box.Kill();
            for (int i = 0; i < 50 && !File.Exists(Link); i++) Thread.Sleep(100);
            Global.var.term = new TextBox();
            SerialFunctions.CameraLinkSerial.belbetec_clSerialInit(Global.var.serialIndex, ref Global.var.serialRef);
        }

        /// <summary>
        /// Runs body on its own UI thread with a started viewer. A timer answers the dialogs: the
        /// file dialogs get the INI or the file in Pick, the setup dialog gets the serial number
        /// and the ticks in Ticks, and any message box is noted in Boxes and closed.
        /// </summary>
        static void WithViewer(Action<FrmViewer> body, int seconds = 300)
        {
            Prepare();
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
                    viewer = new FrmViewer();
                    viewer.Show();
                    Application.DoEvents();
                    body(viewer);
                }
                catch (Exception ex) { error = ex; }
                answer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close();
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(TimeSpan.FromSeconds(seconds)), "the run did not end");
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

        static string[] Csv(string name)
        {
            return File.ReadAllLines(Path.Combine(Report, name));
        }

        static void Run(string item, params string[] ticked)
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
        public void LinearityRunDrawsItsChartsAndWritesThem()
        {
            WithViewer(v =>
            {
                Run("Linearity");
                Click(v, "Test", "Linearity");
                FrmPlot p = Plot();
                Assert.True(p.TOP_LIN.Visible);
                Assert.Equal(2 * 2, p.TOP_LIN.GraphPane.CurveList.Count);
                // The sweep rises with the exposure and the fit range lies inside it.
                Assert.True(Global.var.Linearity_Test.tap_A_lin_y[200] > Global.var.Linearity_Test.tap_A_lin_y[10]);
                Assert.True(Global.var.Linearity_Test.a_dl_dt_max > Global.var.Linearity_Test.a_dl_dt_min);
                foreach (string n in new[] { "TOP_LIN", "TOP_PERCLIN", "TOP_TAP_TAP", "BOT_LIN", "BOT_PERCLIN", "BOT_TAP_TAP" })
                {
                    Assert.True(File.Exists(Path.Combine(Report, "##" + n + ".tif")), n);
                    Assert.Contains("Plot_Window ," + n, Csv("##" + n + ".csv"));
                }
                Assert.Empty(Boxes);
            });
        }
    }
}

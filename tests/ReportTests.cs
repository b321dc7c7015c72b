using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using selsaVel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The report (Report.make_report with the Word and Chilkat.Zip stand-ins) after a short auto
    /// run: Linearity only, with Generate Report ticked in the setup dialog.
    /// </summary>
    public class ReportTests
    {
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "report-" + Process.GetCurrentProcess().Id);

        static IEnumerable<T> Find<T>(Control c) where T : Control
        {
            foreach (Control k in c.Controls)
            {
                if (k is T) yield return (T)k;
                foreach (T d in Find<T>(k)) yield return d;
            }
        }

        [Fact]
        public void AutoRunWithReportFillsTheTemplateAndZipsTheRunsFiles()
        {
            Directory.CreateDirectory(Dir);
            string link = Path.Combine(Dir, "lightbox");
            string ini = Path.Combine(Dir, "report.ini");
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report Templates", "Report_4T.docx");
            // Report.cs opens the template in "Report Templates" beside the running exe, here the
            // test host; the INI's name leads from there to the copy the build put beside the tests.
            string template = string.Concat(Enumerable.Repeat("../", 20)) + shipped.TrimStart('/');
            var values = new Dictionary<string, string>
            {
                { "Port", link }, { "Report_Path", Dir }, { "Generate_Report", "true" }, { "Create_Zip", "true" },
                { "4T_Report_Template", template }, { "1_T_FPS", "1000" }, { "2_T_FPS", "1000" }, { "4_T_FPS", "1000" },
            };
            File.WriteAllLines(ini, File.ReadAllLines(Path.Combine(Root, "selsaVel/Camera INI Files/Simulated Camera.ini"))
                .Select(l => Regex.Replace(l, @"^(\w+)=[^\t]*", m => values.ContainsKey(m.Groups[1].Value) ? m.Groups[1].Value + "=" + values[m.Groups[1].Value] : m.Value)));

            // As at program start: no Pixel Defects or COC from an earlier test counts for this
            // report (the Auto Run item clears only the other run flags).
            Global.var.PDC_BEEN_RUN = false;
            Global.var.COC.COC_BEEN_RUN = false;

            string oldLink = Environment.GetEnvironmentVariable("SIM_LIGHTBOX");
            Environment.SetEnvironmentVariable("SIM_LIGHTBOX", link);
            Process box = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs/lightbox/lightbox.py") + "\" \"" + link + "\"") { UseShellExecute = false });
            var boxes = new List<string>();
            Exception error = null;
            try
            {
                for (int i = 0; i < 50 && !File.Exists(link); i++) Thread.Sleep(100);
                var t = new Thread(() =>
                {
                    // Answers the INI dialog, the setup dialog (serial number, Linearity and
                    // Generate Report ticked) and notes and closes any message box.
                    var answer = new System.Windows.Forms.Timer { Interval = 200 };
                    answer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            if (f is frmTestSetup && f.Visible)
                            {
                                f.Controls.Find("txtSerial", true)[0].Text = "SN2";
                                foreach (CheckBox c in Find<CheckBox>(f))
                                    c.Checked = c.Text == "Auto Run per INI" || c.Text == "Linearity" || c.Text == "Generate Report";
                                ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                            }
                            else if (f.Text.StartsWith("Open Camera Test INI"))
                            {
                                Find<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = ini;
                                Find<Button>(f).First(b => b.Text == "Open").PerformClick();
                            }
                            else if (f.GetType().Name == "MessageBoxForm")
                            {
                                boxes.Add(f.Text);
                                f.Close();
                            }
                        }
                    };
                    answer.Start();
                    try
                    {
                        Global.var.term = new TextBox();
                        SerialFunctions.CameraLinkSerial.belbetec_clSerialInit(Global.var.serialIndex, ref Global.var.serialRef);
                        FrmViewer viewer = new FrmViewer();
                        viewer.Show();
                        Application.DoEvents();
                        var test = viewer.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == "Test");
                        test.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "Auto Run per INI").PerformClick();
                    }
                    catch (Exception ex) { error = ex; }
                    answer.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close();
                });
                t.IsBackground = true;
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                Assert.True(t.Join(TimeSpan.FromSeconds(300)), "the run did not end");
            }
            finally
            {
                box.Kill();
                Environment.SetEnvironmentVariable("SIM_LIGHTBOX", oldLink);
            }
            if (error != null) throw new Exception("run failed", error);
            Assert.Empty(boxes);

            // Every tag is replaced but those of the COC sheet (COC was not run); the linearity
            // charts are in, the tests not run are named so.
            string folder = Path.Combine(Dir, "SN2_Report");
            string doc = File.ReadAllText(Path.Combine(folder, "SN2_Report.docx"));
            var left = Regex.Matches(File.ReadAllText(shipped), "##[A-Z0-9_]+").Cast<Match>().Select(m => m.Value)
                .Where(tag => doc.Contains(tag)).ToArray();
            Assert.True(left.All(tag => tag.Contains("COC") || tag.Contains("CRC")), string.Join(" ", left));
            Assert.Contains("SN2", doc);
            Assert.Contains("[Picture: ##TOP_LIN.tif", doc);
            Assert.Contains("[Picture: ##BOT_TAP_TAP.tif", doc);
            Assert.Contains("PTC NOT RUN", doc);
            Assert.Contains("PIXEL DEFECTS NOT RUN", doc);
            Assert.Equal(doc, File.ReadAllText(Path.Combine(folder, "SN2_Report.pdf")));

            // The zip holds the run's TIF and CSV files and the document, under the report folder.
            var files = Directory.GetFiles(folder, "*.tif").Concat(Directory.GetFiles(folder, "*.csv"))
                .Select(f => "SN2_Report/" + Path.GetFileName(f)).Concat(new[] { "SN2_Report/SN2_Report.docx" }).OrderBy(n => n).ToArray();
            Assert.Contains("SN2_Report/##TOP_LIN.tif", files);
            Assert.Contains("SN2_Report/##TOP_LIN.csv", files);
            using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(folder, "SN2_Report.zip")))
                Assert.Equal(files, zip.Entries.Select(e => e.FullName).OrderBy(n => n).ToArray());
        }
    }
}

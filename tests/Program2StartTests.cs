/*
 * Tests program 2's start-up: reading the INI into Global.var, the parse error for a value lacking
 * its tab-separated note, cancelling the INI prompt, and a full light-on, snap and average through
 * the viewer. UI work runs through OnUiThread, whose timer answers the file dialog and closes
 * message boxes while recording their captions, so tests can assert on which boxes appeared. The
 * end-to-end test rewrites the shipped INI into a per-process folder. It then starts the Python
 * light box simulator at a link path and waits for that path before opening the viewer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using selsaVel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Program 2's start: the INI read into Global.var, and the viewer started as Main starts it,
    /// with the shipped INI picked in its file dialog, the light box stand-in on its serial port.
    /// </summary>
    public class Program2StartTests
    {
        /// <summary>
        /// BaseDirectory ends with a separator, so the four ".." steps climb from the test output
        /// folder to the folder holding selsaVel and stubs.
        /// </summary>
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        static readonly string ShippedIni = Path.Combine(Root, "selsaVel/Camera INI Files/Simulated Camera.ini");
        /// <summary>
        /// The process id keeps the folders of concurrent test processes apart.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "program2-start-" + Process.GetCurrentProcess().Id);

        /// <summary>
        /// Searches depth-first, checking the control itself first. It returns the first match, or
        /// null when there is none.
        /// </summary>
        static Control Find(Control c, Func<Control, bool> match)
        {
            if (match(c)) return c;
            foreach (Control k in c.Controls)
            {
                Control r = Find(k, match);
                if (r != null) return r;
            }
            return null;
        }

        /// <summary>
        /// Runs body on an STA thread; meanwhile a timer types file into any open-file dialog (or
        /// cancels it when file is null) and closes any message box, noting its caption in boxes.
        /// </summary>
        static void OnUiThread(string file, Action body, System.Collections.Generic.List<string> boxes)
        {
            Exception error = null;
            var t = new Thread(() =>
            {
                // A Forms timer ticks on this thread's message loop, so it still fires while body
                // sits in a modal dialog, a message box or Application.Run.
                var answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (s, e) =>
                {
                    // The open forms are copied first because closing one changes the collection
                    // being walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f.GetType().Name == "MessageBoxForm") { boxes.Add(f.Text); f.Close(); }
                        else if (f.Text.StartsWith("Open Camera Test INI File") && file == null)
                            ((Button)Find(f, c => c is Button && c.Text == "Cancel")).PerformClick();
                        else if (f.Text.StartsWith("Open Camera Test INI File"))
                        {
                            // The exact-type and DropDown checks pick the dialog's editable
                            // file-name box over any other combo boxes.
                            Find(f, c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                            ((Button)Find(f, c => c is Button && c.Text == "Open")).PerformClick();
                        }
                    }
                };
                answer.Start();
                try { body(); }
                catch (Exception ex) { error = ex; }
                answer.Stop();
            });
            // WinForms dialogs need a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Waits up to two minutes. An exception from body is rethrown here wrapped, with the
            // original kept as the inner exception.
            Assert.True(t.Join(120000), "timed out");
            if (error != null) throw new Exception("on the UI thread", error);
        }

        [Fact]
        public void FromIniReadsEveryKeyOfTheShippedFile()
        {
            Global.var.INI.INI_filename = ShippedIni;
            INIFile.From_INI();

            Assert.Equal("9600", Global.var.USB.BAUD);
            Assert.Equal("/tmp/selsaVel-lightbox", Global.var.USB.PORT);
            Assert.Equal(100.0, Global.var.CAMERA.MAX_TPE_EXP_MS);
            Assert.Equal(1.0, Global.var.CAMERA.MIN_TPE_EXP_MS);
            Assert.Equal(110, Global.var.CAMERA.DELAY_4T);
            Assert.Equal(4, Global.var.CAMERA.TAP_MODE);
            Assert.Equal(System.Drawing.Color.Green, Global.var.ROI.TEST_COLOR);
            // The dark threshold is 5 % of 4095, compared to six decimal places.
            Assert.Equal(4095 * 0.05, Global.var.PDC.DARK_THRESH_DN, 6);
            Assert.Equal(100, Global.var.PDC.DEFECTS.GetLength(0));
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Global.var.REPORT.REPORT_PATH);
            Assert.True(Global.var.FFT.DUMP_TO_FILE == false && Global.var.FFT.RUN_TEST);
        }

        [Fact]
        public void ValueWithoutItsTabIsAParseError()
        {
            Directory.CreateDirectory(Dir);
            string ini = Path.Combine(Dir, "notab.ini");
            // Baud has no tab after its value; Port carries "/dev/null", then a tab and a note.
            File.WriteAllText(ini, "[USB]\r\nBaud=9600\r\nPort=/dev/null\tnote\r\n");
            Global.var.INI.INI_filename = ini;
            var boxes = new System.Collections.Generic.List<string>();
            string port = null;

            // The box ends the program when answered OK; the timer closes it instead.
            OnUiThread(ini, () =>
            {
                INIFile.GetIniSettings("Baud", "USB");
                port = INIFile.GetIniSettings("Port", "USB");
            }, boxes);

            // Only the Baud read raises a box, titled from its value. The Port read gets the text
            // before the tab.
            Assert.Equal(new[] { "Parsing 9600" }, boxes);
            Assert.Equal("/dev/null", port);
        }

        [Fact]
        public void CancelOfTheIniPromptsEndsTheProgram()
        {
            var boxes = new System.Collections.Generic.List<string>();
            // As Program.Main runs the viewer: Run returns once the viewer has closed.
            OnUiThread(null, () => Application.Run(new FrmViewer()), boxes);
            // With no file to type, the timer presses Cancel, and the only box expected is the
            // cancel notice.
            Assert.Equal(new[] { "INI Select Cancel" }, boxes);
        }

        [Fact]
        public void LightOnSnapThenShowAverageThroughTheViewer()
        {
            Directory.CreateDirectory(Dir);
            string link = Path.Combine(Dir, "lightbox");
            string ini = Path.Combine(Dir, "start.ini");
            // Only the port, pointed at the link with a note after a tab, and the report path
            // change. Every other line is copied as shipped.
            File.WriteAllLines(ini, File.ReadAllLines(ShippedIni).Select(l =>
                l.StartsWith("Port=") ? "Port=" + link + "\tbox" : l.StartsWith("Report_Path=") ? "Report_Path=" + Dir + "\treports" : l));
            // The frame grabber stand-in sees the panel of the box at this link.
            Environment.SetEnvironmentVariable("SIM_LIGHTBOX", link);
            Process box = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs/lightbox/lightbox.py") + "\" \"" + link + "\"") { UseShellExecute = false });
            var boxes = new System.Collections.Generic.List<string>();
            try
            {
                // Waits up to 5 s, in 50 steps of 100 ms, for the simulator to create its link.
                for (int i = 0; i < 50 && !File.Exists(link); i++) Thread.Sleep(100);
                OnUiThread(ini, () =>
                {
                    // As Program.Main does before it runs the viewer.
                    Global.var.term = new TextBox();
                    SerialFunctions.CameraLinkSerial.belbetec_clSerialInit(Global.var.serialIndex, ref Global.var.serialRef);
                    FrmViewer viewer = new FrmViewer();
                    viewer.Show();
                    try
                    {
                        // The viewer must have opened the port named in the INI.
                        Assert.True(viewer.serialPort1.IsOpen);
                        CameraFunctions.Common.TPE = 5;
                        Global.var.ROI.ROW_OFFSET = 0;
                        Global.var.ROI.COLUMN_OFFSET = 0;
                        ToolStripMenuItem menu(string top, string item) =>
                            (ToolStripMenuItem)((ToolStripMenuItem)viewer.MainMenuStrip.Items.Cast<ToolStripItem>().First(m => m.Text == top)).DropDownItems.Cast<ToolStripItem>().First(m => m.Text == item);

                        menu("Light Panel", "On").PerformClick();
                        Global.var.got_frame = false;
                        menu("Acquisition", "Snap").PerformClick();
                        // Polls for up to 5 s while pumping messages, so the end-of-frame handler
                        // can set the flag.
                        for (int i = 0; i < 100 && !Global.var.got_frame; i++) { Application.DoEvents(); Thread.Sleep(50); }
                        Assert.True(Global.var.got_frame);
                        menu("Processing", "Show Average").PerformClick();

                        // The mean of the 100 x 100 region at (10,10) of the frame, read here.
                        IntPtr p;
                        FrmViewer.m_Buffers.GetAddress(out p);
                        double sum = 0;
                        // Running 10 to 109 in each direction covers the 100 x 100 region. Each
                        // pixel is 2 bytes and is read unsigned, so values above 32767 stay
                        // positive.
                        for (int x = 10; x < 110; x++)
                            for (int y = 10; y < 110; y++)
                                sum += (ushort)Marshal.ReadInt16(p, 2 * x + y * FrmViewer.m_Buffers.Pitch);
                        Assert.InRange(sum / 10000, 300, 4000);
                        // The tool strip's SumPixelValue shows the mean truncated to an integer;
                        // for example, 1234.7 shows as 1234.
                        Assert.Equal(((int)(sum / 10000)).ToString(), viewer.Controls.Find("toolStrip1", false).Cast<ToolStrip>().First().Items["SumPixelValue"].Text);
                    }
                    finally { viewer.Close(); }
                }, boxes);
                // A working start shows no message box at all.
                Assert.Empty(boxes);
            }
            finally
            {
                box.Kill();
            }
        }
    }
}

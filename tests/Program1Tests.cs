/*
 * UI tests for the camera control program's main window and its tool windows, run against the
 * simulated camera. Each test gets a new instance of this class, so the constructor's main window
 * is created fresh, and Dispose closes every window the test left open. The tests drive windows
 * through reflection: they read fields of controls by name, set their values, click buttons, then
 * read the camera back with strings.ReadCamera or check the controls. Camera and EEPROM contents
 * persist from one test to the next, so several tests put back the values they change. The
 * "camera" collection keeps these tests from running in parallel with the other tests that share
 * the same camera.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ControlAppCSharp;
using Global;
using SerialFunctions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Program 1 against the simulated camera (stubs/native/clallserial.c, default type 00EF):
    /// the main window connects, then each tool window is opened with its main-window button and
    /// its own buttons are clicked.
    /// </summary>
    [Collection("camera")]
    public class Program1Tests : IDisposable
    {
        /// <summary>
        /// The connected main window; its tool buttons in pnlTools open the windows under test.
        /// </summary>
        readonly frmMain main;

        public Program1Tests()
        {
            // Showing the window and pumping messages lets it finish its start-up before any test
            // looks at it, and the first test relies on that start-up having connected and read
            // the identity.
            main = new frmMain();
            main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The list is copied before closing because closing a form removes it from
            // Application.OpenForms. Reversing the copy closes the most recently opened window
            // first, so the tool windows close before the main window.
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                f.Close();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads an instance field of the form's own type by name, public or not. A misspelt name
        /// makes GetField return null, so GetValue throws; a wrong T makes the cast throw.
        /// </summary>
        static T C<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
        }

        /// <summary>
        /// DoEvents runs the messages that the click's handler queued before the test reads the
        /// result.
        /// </summary>
        static void Click(Form f, string button)
        {
            C<Button>(f, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Yields every descendant depth first, each parent before its children, so controls nested
        /// inside panels and group boxes are found too.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        T Open<T>(string caption) where T : Form
        {
            // First throws when no button has exactly this caption. The cast assumes the tool
            // panel holds only buttons.
            main.pnlTools.Controls.Cast<Button>().First(b => b.Text == caption).PerformClick();
            Application.DoEvents();
            // Last picks the most recently opened window of type T, which matters when an earlier
            // window of the same type is still open.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Answers the message boxes and file dialogs the windows open: types the file name into a
        /// file dialog and presses OK / Save / Open.
        /// </summary>
        static Timer Answer(string file = null)
        {
            // This is a Windows Forms timer, so it ticks on the UI thread. It also ticks while a
            // modal dialog runs its own message loop, which is how a blocked Click returns.
            // Disposing the returned timer at the end of the using block stops it.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // Only modal forms are answered. The list is a snapshot because pressing a button
                // closes the dialog while the loop is running.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    List<Control> cs = All(f).ToList();
                    // The exact type check skips subclasses of ComboBox, and the DropDown style
                    // picks the editable box where a file name is typed.
                    ComboBox name = cs.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name != null) name.Text = file;
                    // Message boxes get OK; save and open dialogs get Save or Open.
                    Button b = cs.OfType<Button>().FirstOrDefault(x => x.Text == "OK" || x.Text == "Save" || x.Text == "Open");
                    if (b != null) b.PerformClick();
                }
            };
            t.Start();
            return t;
        }

        static string TempFile(string ext)
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call makes a new name in
            // the temp folder.
            return Path.Combine(Path.GetTempPath(), "p1-" + Guid.NewGuid().ToString("N") + ext);
        }

        [Fact]
        public void MainWindowConnectsAndReadsTheIdentity()
        {
            // Connecting reads the simulated camera's identity into the shared var fields. The
            // command description appears in var.term, where the serial helpers echo each command.
            Assert.True(main.Connected);
            Assert.False(string.IsNullOrEmpty(var.port_ID[var.serialIndex]));
            Assert.Equal("00EF", var.CameraType);
            Assert.Equal("239", var.CameraName);
            Assert.Equal("1234", var.CameraSerlNum);
            Assert.Equal("0330", var.MicroRevison);
            Assert.Equal("1204", var.FPGARevison);
            Assert.Contains("S/N 1234", main.lblIdentity.Text);
            Assert.Contains("Read Model Number", var.term.Text);
            Assert.All(main.pnlTools.Controls.Cast<Control>(), b => Assert.True(b.Enabled));
        }

        [Fact]
        public void MainWindowBitButtonsReportAndClear()
        {
            // The BIT buttons write their report into the shared var.textBox_BIT, which Clear
            // empties.
            main.cmdMainBIT.PerformClick();
            Assert.Contains("Check System Error Manager", var.textBox_BIT.Text);
            main.cmdBITClear.PerformClick();
            Assert.Equal("", var.textBox_BIT.Text);
            main.cmdStatusRegs.PerformClick();
            Assert.Contains("Status Reg 3", var.textBox_BIT.Text);
        }

        [Fact]
        public void InfoWritesAndReadsBackSerialNumberAndNotes()
        {
            frmInfo f = Open<frmInfo>("Camera Info");
            Assert.Equal("1234", C<TextBox>(f, "txtSN").Text);
            C<TextBox>(f, "txtSN").Text = "4321";
            C<RichTextBox>(f, "richtxtNotesSD").Text = "new notes";
            Click(f, "cmdWrite");
            C<TextBox>(f, "txtSN").Text = "";
            C<RichTextBox>(f, "richtxtNotesSD").Text = "";
            Click(f, "cmdRead");
            Assert.Equal("4321", C<TextBox>(f, "txtSN").Text);
            Assert.Equal("new notes", C<RichTextBox>(f, "richtxtNotesSD").Text);
            C<TextBox>(f, "txtSN").Text = "1234";
            Click(f, "cmdWrite");
        }

        [Fact]
        public void InfoSingleTapPdmOffsetsReadBackWhereTheyWereWritten()
        {
            frmInfo f = Open<frmInfo>("Camera Info");
            C<TextBox>(f, "txt_SNR_ST").Text = "7";
            C<TextBox>(f, "txtPDM_H_OFFSET_ST").Text = "300";
            C<TextBox>(f, "txtPDM_V_OFFSET_ST").Text = "301";
            Click(f, "cmdEEWriteSingle");
            C<TextBox>(f, "txtPDM_H_OFFSET_ST").Text = "";
            C<TextBox>(f, "txtPDM_V_OFFSET_ST").Text = "";
            Click(f, "cmdEEReadSingle");
            Assert.Equal("300", C<TextBox>(f, "txtPDM_H_OFFSET_ST").Text);
            Assert.Equal("301", C<TextBox>(f, "txtPDM_V_OFFSET_ST").Text);
            // txt_SNR_ST is not emptied before the read. This assert checks only that the read
            // leaves it as 7 or reads 7 back.
            Assert.Equal("7", C<TextBox>(f, "txt_SNR_ST").Text);
        }

        [Fact]
        public void InfoSystemWriteSendsTheFieldsOfTheCameraType()
        {
            // The camera type is a shared global, and the finally block puts it back so later
            // tests see 00EF again.
            string type = var.CameraType;
            try
            {
                var.CameraType = "00EC";
                frmInfo f = Open<frmInfo>("Camera Info");
                Assert.False(C<TextBox>(f, "txtSNR_Right").Enabled);
                Click(f, "cmdSysWrite");
                f.Close();
                // A 00F1 reads and writes the FPGA counters and the binning offset.
                var.CameraType = "00F1";
                f = Open<frmInfo>("Camera Info");
                C<TextBox>(f, "txtFPGA_HCLK_DT").Text = "77";
                C<TextBox>(f, "txtBinningOffset").Text = "5";
                Click(f, "cmdSysWrite");
                // 77 is 0x4D, written as the four-digit hex word 004D to register FE/80. The
                // binning offset 5 goes to FD/9F.
                Assert.Equal("004D", strings.ReadCamera("FE", "80", "0000", "test"));
                Assert.Equal("0005", strings.ReadCamera("FD", "9F", "0000", "test"));
            }
            finally
            {
                var.CameraType = type;
            }
        }

        [Fact]
        public void ReadoutLoadsAndSetsTheFreeRunExposure()
        {
            // A full-frame partial scan stop (6600) and a negative master offset (-100, sign bit 15).
            strings.WriteCamera("04", "0b", "19C8", "test");
            strings.WriteCamera("04", "37", "8064", "test");
            frmReadout f = Open<frmReadout>("Readout");
            // How 6600 maps to slider position 127 depends on the scaling inside frmReadout.
            Assert.Equal(127, C<TrackBar>(f, "trackPSStop").Value);
            Assert.Equal(-100, C<TrackBar>(f, "trackMOffset").Value);
            C<TextBox>(f, "txtFreeRun").Text = "12.5";
            Click(f, "cmdFRSet");
            Assert.Equal("12.50", C<TextBox>(f, "txtFreeRun").Text);
            // 04E2 is 1250, the entered 12.5 times 100. The box is reformatted with two decimals,
            // and the 2 Times button doubles the value to 25.00.
            Assert.Equal("04E2", strings.ReadCamera("02", "02", "0000", "test"));
            Click(f, "cmdFR2Times");
            Assert.Equal("25.00", C<TextBox>(f, "txtFreeRun").Text);
        }

        [Fact]
        public void ModeRegistersRefreshShowsTheBits()
        {
            FrmModeReg_HSV f = Open<FrmModeReg_HSV>("Mode Registers");
            // frmFourTapADC's X2 box writes 04/15 0003; its load reads it back as bit 0 of mode reg 2.
            strings.WriteCamera("04", "15", "0003", "test");
            Click(f, "cmdRefresh");
            Assert.True(C<CheckBox>(f, "chkMode2_0").Checked);
            strings.WriteCamera("04", "15", "0004", "test");
            Click(f, "cmdRefresh");
            // 0004 has bit 0 clear, so the refresh must uncheck the box and not keep its old
            // state.
            Assert.False(C<CheckBox>(f, "chkMode2_0").Checked);
        }

        [Fact]
        public void AutotuneWritesAndReadsTheLimits()
        {
            frmAutotune f = Open<frmAutotune>("Autotune");
            C<TextBox>(f, "txtIterations").Text = "9";
            C<TextBox>(f, "txtClampMax").Text = "33";
            Click(f, "CmdWrite");
            C<TextBox>(f, "txtIterations").Text = "";
            C<TextBox>(f, "txtClampMax").Text = "";
            Click(f, "CmdRead");
            Assert.Equal("9", C<TextBox>(f, "txtIterations").Text);
            Assert.Equal("33", C<TextBox>(f, "txtClampMax").Text);
            // Clamp bytes above 128 are written back as they were read.
            strings.WriteCameraEEPROM("FAFA", 0x1a0, 0x12, "test");
            Click(f, "CmdRead");
            Click(f, "CmdWrite");
            Assert.Equal("FAFA", strings.ReadCamera("03", "0d", "01B2", "test"));
            // The decimal iteration counts go to the camera as hex, with and without the
            // temperature wait.
            C<TextBox>(f, "txtIterations").Text = "100";
            C<CheckBox>(f, "chkTempStab").Checked = false;
            Click(f, "cmdWriteEE");
            // 100 is 0x64. The EEPROM write lands at word 03B4, and the tune command goes to
            // register 10/00.
            Assert.Equal("0064", strings.ReadCamera("03", "0d", "03B4", "test"));
            C<TextBox>(f, "txtIterations2").Text = "100";
            C<CheckBox>(f, "chkOSDOn").Checked = false;
            Click(f, "cmdTune");
            Assert.Equal("0064", strings.ReadCamera("10", "00", "0000", "test"));
        }

        [Fact]
        public void CopyUserCopiesFactoryToTheChosenUser()
        {
            frmCopyUser f = Open<frmCopyUser>("Copy User Set");
            // Index 0 of the source list is the factory set, as the label asserted below shows.
            C<ListBox>(f, "listBoxCopyFrom").SelectedIndex = 0;
            C<ListBox>(f, "listBoxCopyTo").SelectedIndex = 1;
            // cmdCopy shows a message box, and Click returns only once the timer has pressed its
            // OK.
            using (Answer())
                Click(f, "cmdCopy");
            Assert.Equal("Copy Factory to User Complete!", C<Label>(f, "label1").Text);
            Assert.Equal("0003", strings.ReadCamera("03", "22", "0000", "test"));
        }

        [Fact]
        public void EepromWritesReadsAndViews()
        {
            frmEEPROM_TG6 f = Open<frmEEPROM_TG6>("EEPROM");
            C<RadioButton>(f, "radWord").Checked = true;
            C<TextBox>(f, "txtAdd").Text = "380";
            C<TextBox>(f, "txtData").Text = "BEEF";
            Click(f, "cmdWrite");
            C<TextBox>(f, "txtData").Text = "";
            Click(f, "cmdRead");
            Assert.Equal("BEEF", C<TextBox>(f, "txtData").Text);
            C<RadioButton>(f, "radByte").Checked = true;
            C<TextBox>(f, "txtAdd").Text = "381";
            Click(f, "cmdRead");
            // The byte read at 0x381 gives BE, the high byte of the word written at 0x380, so a
            // word is stored low byte first.
            Assert.Equal("00BE", C<TextBox>(f, "txtData").Text);
            C<RadioButton>(f, "radioUser1").Checked = true;
            Click(f, "cmdEE1View");
            Assert.StartsWith("0380 : BEEF ", C<RichTextBox>(f, "richTextEEBox1").Text);
        }

        [Fact]
        public void SerdesSendsTestPatternAndMode()
        {
            frmFPGASerdesHSV f = Open<frmFPGASerdesHSV>("FPGA Serdes");
            // Setting SelectedIndex and Checked in code runs the same change handlers a user's
            // click runs, before the Set buttons send the values.
            C<ComboBox>(f, "comboTestPatts").SelectedIndex = 4;
            C<RadioButton>(f, "radTestPattPortB").Checked = true;
            Click(f, "cmdSETPattern");
            Assert.Equal("55AA", strings.ReadCamera("7F", "04", "0000", "test"));
            C<RadioButton>(f, "cmdMode_2").Checked = true;
            Click(f, "cmdSetMode");
            Assert.Equal("0002", strings.ReadCamera("7B", "04", "0000", "test"));
        }

        [Fact]
        public void SerdesDoutStepsWriteEachSliderAndStopAtTheEnds()
        {
            frmFPGASerdesHSV f = Open<frmFPGASerdesHSV>("FPGA Serdes");
            string[] sliders = { "sldADO", "sldBDO", "sldCDO", "sldDDO" };
            int[] start = { 14, 1, 7, 0 };
            for (int i = 0; i < 4; i++) C<TrackBar>(f, sliders[i]).Value = start[i];
            // The four Dout delays in the camera, 7C/01..04.
            IEnumerable<string> douts() => new[] { "01", "02", "03", "04" }.Select(i => strings.ReadCamera("7C", i, "0000", "test"));
            Click(f, "cmdDoutMore");
            Click(f, "cmdDoutMore");
            // A steps 14 to 15 and stays there, so 15 is the upper end. B goes from 1 to 3, C from
            // 7 to 9 and D from 0 to 2.
            Assert.Equal(new[] { "000F", "0003", "0009", "0002" }, douts());
            for (int n = 0; n < 4; n++) Click(f, "cmdDoutLess");
            // Four steps down from 15, 3, 9 and 2 give 11 (0B), 0, 5 and 0; B and D stop at 0
            // instead of going negative.
            Assert.Equal(new[] { "000B", "0000", "0005", "0000" }, douts());
        }

        [Fact]
        public void DefectMapWritesReadsSavesAndLoads()
        {
            frmPDC_COL_HSV f = Open<frmPDC_COL_HSV>("Pixel Defect Map");
            C<RadioButton>(f, "radPixelType").Checked = true;
            Click(f, "cmdClearAll");
            C<TextBox>(f, "txtCol").Text = "100";
            C<TextBox>(f, "txtRow").Text = "7";
            C<RadioButton>(f, "rad4").Checked = true;
            Click(f, "cmdAdd");
            C<TextBox>(f, "txtCol").Text = "5";
            C<TextBox>(f, "txtRow").Text = "3";
            C<RadioButton>(f, "rad1").Checked = true;
            Click(f, "cmdAdd");
            string list = C<RichTextBox>(f, "richTxtPDM").Text;
            // (5, 3) is listed ahead of (100, 7) although it was added second. Removing \r makes
            // the check independent of the line ending the box uses.
            Assert.Equal(" 1 -     5,     3,  1\n 2 -   100,     7,  4\n", list.Replace("\r", ""));
            Click(f, "cmdWriteToCamera");
            Click(f, "cmdClearAll");
            Click(f, "cmdReadFromCamera");
            Assert.Equal(list, C<RichTextBox>(f, "richTxtPDM").Text);
            string file = TempFile(".def");
            try
            {
                // One timer answers both the save dialog and the load dialog with the same file
                // name.
                using (Answer(file))
                {
                    Click(f, "cmdSaveToFile");
                    Click(f, "cmdClearAll");
                    Click(f, "cmdLoadFromFile");
                }
                Assert.Equal(list, C<RichTextBox>(f, "richTxtPDM").Text);
            }
            finally { File.Delete(file); }

            // The 420-entry splatter pattern fills the pixel region; its terminator stays inside it
            // and the column table's first word at 0x1400 is kept.
            strings.WriteCameraEEPROM("1234", 0x1400, 0, "test");
            Click(f, "cmdSplater");
            Click(f, "cmdWriteToCamera");
            Assert.Equal("1234", strings.ReadCamera("03", "0d", "1400", "test"));
        }

        [Fact]
        public void SaveLoadFilesSavesAFactoryFileAndLoadsItBack()
        {
            frmSaveLoadFiles f = Open<frmSaveLoadFiles>("Save / Load Files");
            string file = TempFile(".fct");
            try
            {
                using (Answer(file))
                {
                    Click(f, "cmdSaveFactory");
                    string[] lines = File.ReadAllLines(file);
                    Assert.Equal("// Camera serial number ,1234", lines[0]);
                    // 04D2 is 1234 in hex, the serial number in the header line. The file is then
                    // edited so that word 0284 holds ABCD, and the load must write that word to
                    // the camera.
                    Assert.Contains("0280,04D2,USER Mode Space", lines);
                    File.WriteAllLines(file, lines.Select(l => l.StartsWith("0284,") ? "0284,ABCD,USER Mode Space" : l));
                    Click(f, "cmdLoadFactory");
                }
                Assert.Equal("ABCD", strings.ReadCamera("03", "0d", "0284", "test"));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void SaveLoadFilesLoadsAFlatFieldFileAndSavesItsTablesBack()
        {
            frmSaveLoadFiles f = Open<frmSaveLoadFiles>("Save / Load Files");
            // User 1's offset table (8 pages of 128 words) and gain table (16 pages), in the
            // saved file's lines: user, word, table, byte index in the page. Each user's tables
            // have their own sectors and keys.
            List<string> tables = Enumerable.Range(0, 1024).Select(n => "1," + (0x1000 + n).ToString("X4") + ",Offset Table 1," + n % 128 * 2)
                .Concat(Enumerable.Range(0, 2048).Select(n => "1," + (0x8000 + n).ToString("X4") + ",Gain Table 1," + n % 128 * 2)).ToList();
            string file = TempFile(".fff"), saved = TempFile(".fff");
            try
            {
                File.WriteAllLines(file, new[] { "// flat field" }.Concat(tables));
                using (Answer(file))
                    Click(f, "cmd71MLoadFF");
                using (Answer(saved))
                    Click(f, "cmdFFF");
                // Assert.Equal on sequences also checks order, so the saved tables must come back
                // line for line in the order they were loaded, with comment lines ignored.
                Assert.Equal(tables, File.ReadAllLines(saved).Where(l => !l.StartsWith("//")));
            }
            finally { File.Delete(file); File.Delete(saved); }
        }

        [Fact]
        public void TriggerStrobeSourceAndPolarityStayOnReopen()
        {
            frmTriggerStrobe f = Open<frmTriggerStrobe>("Trigger / Strobe");
            C<RadioButton>(f, "radExtern").Checked = true;
            C<RadioButton>(f, "radTrigPolarityHigh").Checked = true;
            C<RadioButton>(f, "radStrobePolarityLow").Checked = true;
            f.Close();
            f = Open<frmTriggerStrobe>("Trigger / Strobe");
            // The new window shows the earlier choices, so they are kept outside the closed
            // window's controls.
            Assert.True(C<RadioButton>(f, "radExtern").Checked);
            Assert.True(C<RadioButton>(f, "radTrigPolarityHigh").Checked);
            Assert.True(C<RadioButton>(f, "radStrobePolarityLow").Checked);
            // Sets the source back to CC1 and the strobe polarity back to high, because these
            // settings outlive the window.
            C<RadioButton>(f, "radCC1").Checked = true;
            C<RadioButton>(f, "radStrobePolarityHigh").Checked = true;
        }
    }
}

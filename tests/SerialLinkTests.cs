/*
 * Exercises the serial protocol end to end against the simulated camera. It covers register writes
 * and reads, EEPROM words and strings, exposure and substrate voltage, saved factory-settings
 * files, and the handling of a bad checksum.
 */
using System.Text;
using System.Windows.Forms;
using CameraFunctions;
using SerialFunctions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The serial link through the clallserial stand-in and its simulated camera.
    /// </summary>
    [Collection("camera")]
    public class SerialLinkTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so this runs before every test. It creates the
        /// shared UI objects if missing and opens the link, which must return 0.
        /// </summary>
        public SerialLinkTests()
        {
            if (Global.var.term == null) Global.var.term = new TextBox();
            if (Global.var.Retry_Cnt_Str == null) Global.var.Retry_Cnt_Str = new Label { Text = "Retries:        0" };
            Assert.Equal(0, CameraLinkSerial.belbetec_clSerialInit(0, ref Global.var.serialRef));
        }

        [Fact]
        public void RegisterWriteThenReadThroughSend()
        {
            // A frame is "{", w or r, a four-character address, four data characters, a
            // two-character checksum of the data, and "}". A write returns an empty reply; the
            // read returns the stored data.
            Assert.Equal("", strings.Send("{w04240123" + strings.checksum("0123") + "}", true, "Com Dig Gain"));
            Assert.Equal("0123", strings.Send("{r04240000" + strings.checksum("0000") + "}", true, "Read Com Dig Gain"));
            strings.WriteCamera("FD", "B3", "00C3", "PIO Write Byte");
            Assert.Equal("00C3", strings.ReadCamera("FD", "B3", "0000", "PIO Read Byte"));
        }

        [Fact]
        public void EepromWordAndCameraStringReadBack()
        {
            // The word lands at 0x9000 + 0x42 = 0x9042, which the read passes as its data.
            strings.WriteCameraEEPROM("BEEF", 0x9000, 0x42, "Wr Q LVAL Start");
            Assert.Equal("BEEF", strings.ReadCamera("03", "0d", "9042", "Read EE Quad LVAL Start"));
            strings.WriteCameraString(7296, 7298, "Sim notes", "Write Mfg Notes", 510);
            Assert.Equal("Sim notes", strings.ReadCameraString(7296, 7298, "Read Mfg Notes", 510));
        }

        [Fact]
        public void TpeAndSubstrateVoltageReadBack()
        {
            Common.TPE = 12.5;
            Assert.Equal(12.5, Common.TPE);
            // The voltage reads back as text with two decimals.
            Common.set_sub_voltage(Common.camera_family, 9.8f);
            Assert.Equal("9.80", Common.get_sub_voltage(Common.camera_family));
        }

        [Fact]
        public void FactorySettingsFilesHoldTheEepromWords()
        {
            string name = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sim_Factory");
            strings.WriteCameraEEPROM("1357", 0x4000, 2, "Wr MFG word");
            // Writes name.fca and name.fcb. The EEPROM word written above appears at 0x4000 + 2 as
            // "4002,1357".
            Common.saveCameraSettings_AB(name, false, false);
            Assert.Contains("// Camera serial number ," + Common.serial_number, System.IO.File.ReadAllText(name + ".fca"));
            Assert.Contains("4002,1357,USER MFG Space", System.IO.File.ReadAllText(name + ".fcb"));
        }

        [Fact]
        public void BadChecksumFrameIsNakedAndWaitForAckReportsIt()
        {
            // The frame is 13 characters. The checksum of 0123 is 0x100 − (0x01 + 0x23) = DC, not
            // 00, so the camera answers "?".
            Assert.Equal(0, CameraLinkSerial.belbetec_clSerialWrite(ref Global.var.serialRef, "{w0424012300}", 13, Global.var.timeout));
            Assert.True(strings.wait_for_ack(Global.var.timeout));
            Assert.Equal("?", Global.var.receivestring.ToString());
            // After a baud change Send takes a bad ack as garbled and gives up without a retry.
            Global.var.Baud_Change = true;
            Assert.Equal("", strings.Send("{w0424012300}", true, "Bad checksum"));
            Assert.False(Global.var.Baud_Change);
            // Send logs the garbled reply on the terminal as "???".
            Assert.EndsWith("???\r\n", Global.var.term.Text);
        }
    }
}

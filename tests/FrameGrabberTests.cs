/*
 * Snaps two frames from the simulated grabber at 5 ms and 20 ms exposure and checks that the ROI
 * average rises. The exposure is set over the serial link, and a state file named by SIM_LIGHTBOX
 * turns the panel on. An EndOfFrame handler sets Global.var.got_frame, which the test clears
 * before each Snap and checks after waiting. Objects are created in the order acquisition, buffer,
 * transfer, and destroyed in reverse; the static viewer fields are then nulled and the environment
 * restored.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CameraFunctions;
using DALSA.SaperaLT.SapClassBasic;
using SerialFunctions;
using selsaVel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Frames that a Snap of the frame grabber stand-in delivers, measured by program 2's own
    /// ImageProcessing routines, with the exposure set over the serial link as the tests set it.
    /// </summary>
    [Collection("camera")]
    public class FrameGrabberTests
    {
        [Fact]
        public void SnapAtLongerExposureGivesHigherAverageRoi()
        {
            // These statics are shared with the other tests of the collection, so they are created
            // only when still null.
            if (Global.var.term == null) Global.var.term = new TextBox();
            if (Global.var.Retry_Cnt_Str == null) Global.var.Retry_Cnt_Str = new Label { Text = "Retries:        0" };
            Assert.Equal(0, CameraLinkSerial.belbetec_clSerialInit(0, ref Global.var.serialRef));
            Global.var.ROI.STEP = 1;
            Global.var.ROI.ROW_OFFSET = 0;
            Global.var.ROI.COLUMN_OFFSET = 0;
            // The panel state is read from the file beside this path, so it is written before the
            // grabber is created.
            string light = Path.Combine(Path.GetTempPath(), "FrameGrabberTests-lightbox");
            File.WriteAllText(light + ".state", "panel=on\n");
            string oldLight = Environment.GetEnvironmentVariable("SIM_LIGHTBOX");
            Environment.SetEnvironmentVariable("SIM_LIGHTBOX", light);

            SapAcquisition acq = new SapAcquisition(new SapLocation("Simulated_Grabber_1", 0), "1T.ccf");
            FrmViewer.m_Buffers = new SapBuffer(1, acq, SapBuffer.MemoryType.Default);
            FrmViewer.m_Xfer = new SapAcqToBuf(acq, FrmViewer.m_Buffers);
            FrmViewer.m_Xfer.Pairs[0].EventType = SapXferPair.XferEventType.EndOfFrame;
            // Sets the flag wait_grab waits on, as FrmViewer's handler does.
            FrmViewer.m_Xfer.XferNotify += (sender, e) => { if (e.EventType == SapXferPair.XferEventType.EndOfFrame) Global.var.got_frame = true; };
            try
            {
                // The && chain stops at the first Create that fails, leaving the later objects
                // uncreated.
                Assert.True(acq.Create() && FrmViewer.m_Buffers.Create() && FrmViewer.m_Xfer.Create());
                double[] mean = new double[2];
                double[] exposure = { 5, 20 };
                for (int i = 0; i < 2; i++)
                {
                    Common.TPE = exposure[i];
                    // Cleared before each Snap, so a flag left by the first frame cannot pass the
                    // second.
                    Global.var.got_frame = false;
                    Assert.True(FrmViewer.m_Xfer.Snap());
                    ImageProcessing.wait_grab(3000);
                    Assert.True(Global.var.got_frame);
                    mean[i] = ImageProcessing.Average_ROI(10, 10, 100, 100);
                }
                // Both means must lie inside the 12-bit range, neither black nor at 4095. The 20
                // ms frame must also be at least 100 DN above the 5 ms one.
                Assert.InRange(mean[0], 1, 4094);
                Assert.InRange(mean[1], mean[0] + 100, 4094);
            }
            finally
            {
                // Teardown runs in reverse of creation. Nulling the statics stops later tests from
                // reaching destroyed objects.
                FrmViewer.m_Xfer.Destroy();
                FrmViewer.m_Buffers.Destroy();
                acq.Destroy();
                FrmViewer.m_Xfer = null;
                FrmViewer.m_Buffers = null;
                Environment.SetEnvironmentVariable("SIM_LIGHTBOX", oldLight);
                File.Delete(light + ".state");
            }
        }
    }
}

/*
 * Checks two parts of program 2: the FFT of a frame region and the substrate-voltage window. The
 * FFT test writes a synthetic frame into a one-buffer SapBuffer, swaps it into the static viewer
 * buffer, and runs the forward transform, shift and plot in that order. It then reads the peak
 * positions from Global.var.FFT.FFTNormalized and puts the original buffer back afterward. The
 * substrate test opens the window over the serial link, sets a voltage and reads it back.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DALSA.SaperaLT.SapClassBasic;
using selsaVel;
using Xunit;

namespace Tests
{
    /// <summary>Program 2's FFT (COC's FFT step, Live Tools > FFT) and the substrate window.</summary>
    public class FftTests
    {
        [Fact]
        public void FftOfAFrameRegionPeaksAtItsFrequenciesOnTheRightAxes()
        {
            SapBuffer saved = FrmViewer.m_Buffers;
            SapBuffer buffer = new SapBuffer(1, null, SapBuffer.MemoryType.Default);
            buffer.Create();
            try
            {
                // From (100, 200): 16 cycles per 256 lines down the frame, and a weaker 40 cycles
                // per 256 pixels along each line.
                IntPtr p;
                buffer.GetAddress(out p);
                // Pixels are 16-bit, so columns sit 2 bytes apart and row y starts at y * Pitch
                // bytes. Values stay within 2000 ± 1300, that is 700 to 3300.
                for (int x = 0; x < 256; x++)
                    for (int y = 0; y < 256; y++)
                        Marshal.WriteInt16(p, 2 * (100 + x) + (200 + y) * buffer.Pitch,
                            (short)(2000 + 1000 * Math.Cos(2 * Math.PI * 16 * y / 256) + 300 * Math.Cos(2 * Math.PI * 40 * x / 256)));
                FrmViewer.m_Buffers = buffer;

                // As COC.Check_FFT runs it.
                FFT test = new FFT(100, 200, 256, 256, true);
                test.ForwardFFT();
                // The shift has to come after the transform and before the plot, which is given
                // the shifted array.
                test.FFTShift();
                test.FFTPlot(test.FFTShifted);
                int[,] n = Global.var.FFT.FFTNormalized;

                // After the shift, the zero-frequency term sits at the centre, [128, 128], and is
                // the largest value, normalised to 255.
                Assert.Equal(255, n[128, 128]);
                int vPeak = 2, hPeak = 2;
                // The search starts at offset 2 to step past the centre and its nearest neighbour.
                // A peak at offset i along the second index means i cycles per 256 lines; along
                // the first index it means i cycles per 256 pixels.
                for (int i = 2; i < 128; i++)
                {
                    if (n[128, 128 - i] > n[128, 128 - vPeak]) vPeak = i;
                    if (n[128 + i, 128] > n[128 + hPeak, 128]) hPeak = i;
                }
                Assert.Equal(16, vPeak);
                Assert.Equal(40, hPeak);
                // The 1000 amplitude of the vertical wave outweighs the 300 of the horizontal one,
                // so its peak is taller.
                Assert.True(n[128, 128 - 16] > n[128 + 40, 128]);
                // Each frequency shows on its own axis only.
                Assert.True(n[128 + 16, 128] < n[128 + 40, 128] / 2);
                Assert.True(n[128, 128 - 40] < n[128 + 40, 128] / 2);
            }
            finally
            {
                // The static buffer is restored first, so later tests never see this synthetic
                // frame; only then is the buffer disposed.
                FrmViewer.m_Buffers = saved;
                buffer.Dispose();
            }
        }

        [Fact]
        public void SubstrateWindowSetsThenReadsBackTheVoltage()
        {
            Global.var.term = new TextBox();
            SerialFunctions.CameraLinkSerial.belbetec_clSerialInit(Global.var.serialIndex, ref Global.var.serialRef);
            frmVAB frm = new frmVAB();
            frm.Show();
            try
            {
                string before = frm.txtVAB.Text;
                // Choosing a value different from the current one means a Set that changes nothing
                // cannot pass. The current text must parse as a number.
                string wanted = double.Parse(before) == 7.25 ? "8.50" : "7.25";
                frm.txtVAB.Text = wanted;
                frm.cmdSet.PerformClick();
                // Emptying the box first makes the final text come only from Read.
                frm.txtVAB.Text = "";
                frm.cmdRead.PerformClick();
                Assert.Equal(wanted, frm.txtVAB.Text);
            }
            finally
            {
                frm.Close();
            }
        }
    }
}

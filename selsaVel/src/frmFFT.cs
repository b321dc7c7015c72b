using System;
using System.Drawing;
using System.Windows.Forms;

namespace selsaVel
{
    /// <summary>
    /// Live FFT window: twice a second, while FrmViewer has frame buffers, the 256 x 256 region at
    /// the frame centre goes through FFT (log plot, zero frequency in the middle) and the
    /// normalised magnitudes are shown as a grey image.
    /// </summary>
    public class frmFFT : Form
    {
        const int FFT_SIZE = 256;
        PictureBox picFFT;
        Timer tmrFFT;

        public frmFFT()
        {
            picFFT = new PictureBox();
            picFFT.Location = new Point(0, 0);
            picFFT.Size = new Size(FFT_SIZE, FFT_SIZE);
            Controls.Add(picFFT);

            Text = "FFT";
            ClientSize = new Size(FFT_SIZE, FFT_SIZE);

            tmrFFT = new Timer();
            tmrFFT.Interval = 500;
            tmrFFT.Tick += new EventHandler(tmrFFT_Tick);
            tmrFFT.Start();
            FormClosed += delegate { tmrFFT.Stop(); };
        }

        private void tmrFFT_Tick(object sender, EventArgs e)
        {
            if (FrmViewer.m_Buffers == null)
                return;

            FFT fft = new FFT(FrmViewer.m_Buffers.Width / 2 - FFT_SIZE / 2, FrmViewer.m_Buffers.Height / 2 - FFT_SIZE / 2, FFT_SIZE, FFT_SIZE, true);
            fft.ForwardFFT();
            fft.FFTShift();
            fft.FFTPlot(fft.FFTShifted);

            Bitmap plot = new Bitmap(FFT_SIZE, FFT_SIZE);
            for (int x = 0; x < FFT_SIZE; x++)
                for (int y = 0; y < FFT_SIZE; y++)
                {
                    int v = Global.var.FFT.FFTNormalized[x, y];
                    plot.SetPixel(x, y, Color.FromArgb(v, v, v));
                }

            Image old = picFFT.Image;
            picFFT.Image = plot;
            if (old != null)
                old.Dispose();
        }
    }
}

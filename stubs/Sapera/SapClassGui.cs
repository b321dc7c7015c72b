// Stand-in for the frame grabber's GUI .NET classes (Sapera LT, namespace
// DALSA.SaperaLT.SapClassGui): the image display control and the acquisition, view, abort and
// load/save dialogs. Only the members the programs call are written.
// - ImageBox paints the view's buffer (12-bit scaled to 8-bit gray), lets the user drag a tracker
//   rectangle (Tracker, in image pixels) and shows the pixel value under the mouse.
// - AcqConfigDlg lets the user confirm a server and a camera config file.
// - AbortDlg waits for a transfer to stop; ShowDialog returns OK once it has.
// - ViewDlg chooses fit-to-window or 100 % display.
// - LoadSaveDlg saves the buffer to a raw file the user picks (2 bytes a pixel, low byte first,
//   Width x Height, no header) or loads such a file back.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DALSA.SaperaLT.SapClassBasic;

namespace DALSA.SaperaLT.SapClassGui
{
    public class ImageBox : ScrollableControl
    {
        SapView view;
        Rectangle tracker;
        Point dragStart;
        bool dragging;

        public ImageBox()
        {
            DoubleBuffered = true;
            BackColor = Color.DimGray;
        }

        public ToolStripLabel PixelValueDisplay { get; set; }
        public bool SliderEnable { get; set; }
        public int SliderMaximum { get; set; }
        public int SliderMinimum { get; set; }
        public int SliderValue { get; set; }
        public bool SliderVisible { get; set; }
        public bool TrackerEnable { get; set; }

        /// <summary>The rectangle drawn by the user, in image pixels (empty when none).</summary>
        public Rectangle Tracker { get { return tracker; } }

        public SapView View
        {
            get { return view; }
            set
            {
                if (view != null && view.Window == this) view.Window = null;
                view = value;
                if (view != null) view.Window = this;
                Invalidate();
            }
        }

        /// <summary>Where the image is drawn, in control coordinates.</summary>
        public Rectangle ViewRectangle
        {
            get
            {
                SapBuffer b = Buffer;
                if (b == null) return ClientRectangle;
                double s = ImageScale;
                return new Rectangle(0, 0, (int)(b.Width * s), (int)(b.Height * s));
            }
        }

        SapBuffer Buffer
        {
            get { return view != null && view.Buffer != null && view.Buffer.Initialized ? view.Buffer : null; }
        }

        double ImageScale
        {
            get
            {
                SapBuffer b = Buffer;
                if (b == null || !view.FitToWindow) return 1.0;
                return Math.Max(1e-3, Math.Min((double)ClientSize.Width / b.Width, (double)ClientSize.Height / b.Height));
            }
        }

        /// <summary>Fits the control into its parent below its top (above any bar docked at the
        /// bottom) and sets the scroll range.</summary>
        public void OnSize()
        {
            if (Parent != null)
            {
                int bottom = Parent.ClientSize.Height;
                foreach (Control c in Parent.Controls)
                    if (c != this && c.Visible && c.Dock == DockStyle.Bottom) bottom = Math.Min(bottom, c.Top);
                Size = new Size(Math.Max(1, Parent.ClientSize.Width - Left), Math.Max(1, bottom - Top));
            }
            SapBuffer b = Buffer;
            AutoScroll = b != null && !view.FitToWindow;
            AutoScrollMinSize = AutoScroll ? new Size(b.Width, b.Height) : Size.Empty;
            Invalidate();
        }

        protected override unsafe void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SapBuffer b = Buffer;
            IntPtr address;
            if (b == null || !b.GetAddress(out address) || ClientSize.Width < 1 || ClientSize.Height < 1) return;
            double s = ImageScale;
            int ox = AutoScrollPosition.X, oy = AutoScrollPosition.Y;
            int w = Math.Min(ClientSize.Width, (int)(b.Width * s) + ox);
            int h = Math.Min(ClientSize.Height, (int)(b.Height * s) + oy);
            if (w < 1 || h < 1) return;
            using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppRgb))
            {
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                for (int j = 0; j < h; j++)
                {
                    int y = Math.Min(b.Height - 1, (int)((j - oy) / s));
                    ushort* src = (ushort*)((byte*)address + (long)y * b.Pitch);
                    int* dst = (int*)((byte*)data.Scan0 + (long)j * data.Stride);
                    for (int i = 0; i < w; i++)
                    {
                        // Every buffer is read as 16-bit words with 12 significant bits, whatever
                        // its format; the Sapera ImageBox displays a buffer according to its own
                        // format.
                        int v = Math.Min(4095, (int)src[Math.Min(b.Width - 1, (int)((i - ox) / s))]) >> 4;
                        dst[i] = (v << 16) | (v << 8) | v;
                    }
                }
                bmp.UnlockBits(data);
                e.Graphics.DrawImageUnscaled(bmp, 0, 0);
            }
            if (tracker.Width > 0 && tracker.Height > 0)
                using (Pen pen = new Pen(Color.Lime))
                    e.Graphics.DrawRectangle(pen, (int)(tracker.X * s) + ox, (int)(tracker.Y * s) + oy, (int)(tracker.Width * s), (int)(tracker.Height * s));
        }

        Point ToImage(Point p)
        {
            SapBuffer b = Buffer;
            double s = ImageScale;
            int x = (int)((p.X - AutoScrollPosition.X) / s), y = (int)((p.Y - AutoScrollPosition.Y) / s);
            return new Point(Math.Max(0, Math.Min(b.Width - 1, x)), Math.Max(0, Math.Min(b.Height - 1, y)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!TrackerEnable || Buffer == null || e.Button != MouseButtons.Left) return;
            dragStart = ToImage(e.Location);
            dragging = true;
            tracker = Rectangle.Empty;
            Invalidate();
        }

        protected override unsafe void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SapBuffer b = Buffer;
            IntPtr address;
            if (b == null || !b.GetAddress(out address)) return;
            Point p = ToImage(e.Location);
            if (PixelValueDisplay != null && ViewRectangle.Contains(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y))
                PixelValueDisplay.Text = String.Format("({0},{1}) = {2}", p.X, p.Y, *((ushort*)((byte*)address + (long)p.Y * b.Pitch) + p.X));
            if (dragging)
            {
                tracker = Rectangle.FromLTRB(Math.Min(dragStart.X, p.X), Math.Min(dragStart.Y, p.Y), Math.Max(dragStart.X, p.X) + 1, Math.Max(dragStart.Y, p.Y) + 1);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }

    public class AcqConfigDlg : Form
    {
        public enum ServerCategory
        {
            ServerAcq
        }

        readonly ComboBox server = new ComboBox();
        readonly TextBox config = new TextBox();

        public AcqConfigDlg(SapLocation location, string productDir, ServerCategory category)
        {
            Text = "Acquisition Configuration";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 130);
            server.DropDownStyle = ComboBoxStyle.DropDownList;
            // Only one server is listed, either the location's or a fixed name, and productDir and
            // category are ignored; the Sapera dialog lists the servers it finds.
            server.Items.Add(location != null ? location.ServerName : "Simulated_Grabber_1");
            server.SelectedIndex = 0;
            Button browse = new Button { Text = "Browse...", Location = new Point(330, 44), Width = 80 };
            browse.Click += delegate
            {
                using (OpenFileDialog open = new OpenFileDialog())
                {
                    open.Filter = "Camera config files|*.ccf|All files|*.*";
                    if (open.ShowDialog(this) == DialogResult.OK) config.Text = open.FileName;
                }
            };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(250, 92) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, 92) };
            server.SetBounds(100, 12, 310, 21);
            config.SetBounds(100, 46, 222, 21);
            Controls.AddRange(new Control[] {
                new Label { Text = "Server", Location = new Point(10, 15), AutoSize = true }, server,
                new Label { Text = "Config file", Location = new Point(10, 49), AutoSize = true }, config,
                browse, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public SapLocation ServerLocation
        {
            get { return new SapLocation(server.Text, server.SelectedIndex < 0 ? 0 : server.SelectedIndex); }
        }

        public string ConfigFile
        {
            get { return config.Text; }
        }
    }

    public class AbortDlg : Form
    {
        readonly SapTransfer xfer;
        readonly Timer poll = new Timer();

        public AbortDlg(SapTransfer xfer)
        {
            this.xfer = xfer;
            Text = "Waiting for the transfer to stop";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 60);
            Button abort = new Button { Text = "Abort", DialogResult = DialogResult.Abort, Location = new Point(90, 18) };
            Controls.Add(abort);
            CancelButton = abort;
            poll.Interval = 20;
            poll.Tick += delegate
            {
                if (!this.xfer.Grabbing)
                {
                    poll.Stop();
                    DialogResult = DialogResult.OK;
                }
            };
        }

        /// <summary>Returns OK once the transfer has stopped (at once if it already has), or Abort
        /// when the user gives up waiting.</summary>
        public new DialogResult ShowDialog()
        {
            if (xfer == null || !xfer.Grabbing) return DialogResult.OK;
            poll.Start();
            DialogResult result = base.ShowDialog();
            poll.Stop();
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) poll.Dispose();
            base.Dispose(disposing);
        }
    }

    public class ViewDlg : Form
    {
        readonly CheckBox fit = new CheckBox();

        public ViewDlg(SapView view, Rectangle viewRectangle)
        {
            Text = "View";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 110);
            fit.Text = "Fit image to window";
            fit.Checked = view == null || view.FitToWindow;
            fit.SetBounds(12, 12, 270, 20);
            string size = view != null && view.Buffer != null ? view.Buffer.Width + " x " + view.Buffer.Height : "-";
            Label info = new Label { Text = "Image " + size + ", shown " + viewRectangle.Width + " x " + viewRectangle.Height, Location = new Point(12, 40), AutoSize = true };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(130, 74) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 74) };
            ok.Click += delegate { if (view != null) view.FitToWindow = fit.Checked; };
            Controls.AddRange(new Control[] { fit, info, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }

    public class LoadSaveDlg : System.ComponentModel.Component
    {
        readonly SapBuffer buffer;
        readonly bool load;

        /// <summary>
        /// The sequence flag is ignored and only raw files are read or written, while the Sapera
        /// dialog also offers other image file formats.
        /// </summary>
        public LoadSaveDlg(SapBuffer buffer, bool load, bool sequence)
        {
            this.buffer = buffer;
            this.load = load;
        }

        public DialogResult ShowDialog()
        {
            IntPtr address;
            if (buffer == null || !buffer.GetAddress(out address)) return DialogResult.Cancel;
            int rowBytes = buffer.Width * 2;
            byte[] data = new byte[rowBytes * buffer.Height];
            using (FileDialog dlg = load ? (FileDialog)new OpenFileDialog() : new SaveFileDialog())
            {
                dlg.Filter = "Raw 16-bit image (" + buffer.Width + "x" + buffer.Height + ")|*.raw|All files|*.*";
                dlg.DefaultExt = "raw";
                if (dlg.ShowDialog() != DialogResult.OK) return DialogResult.Cancel;
                if (load)
                {
                    byte[] file = File.ReadAllBytes(dlg.FileName);
                    Array.Copy(file, data, Math.Min(file.Length, data.Length));
                    for (int y = 0; y < buffer.Height; y++)
                        Marshal.Copy(data, y * rowBytes, address + y * buffer.Pitch, rowBytes);
                }
                else
                {
                    for (int y = 0; y < buffer.Height; y++)
                        Marshal.Copy(address + y * buffer.Pitch, data, y * rowBytes, rowBytes);
                    File.WriteAllBytes(dlg.FileName, data);
                }
            }
            return DialogResult.OK;
        }
    }
}

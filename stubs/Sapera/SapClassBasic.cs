// Stand-in for the frame grabber's basic .NET classes (Sapera LT, namespace
// DALSA.SaperaLT.SapClassBasic): acquisition device, image buffer, acquisition-to-buffer
// transfer and view. No grabber is here: the "acquisition device" is the simulated camera of the
// serial-link stand-in, and each frame is made by SimCamera.cs. Only the members the programs
// call are written.
//
// - A buffer is one block of unmanaged memory from Create to Destroy: 2 bytes a pixel, low byte
//   first, 12-bit values, Pitch in bytes, SimCamera.Width x SimCamera.Height pixels. GUARD_ROWS
//   more rows follow the frame (kept zero) so reads a little past the last line stay inside the
//   block. GetAddress always returns the block; ReleaseAddress frees nothing.
// - Snap delivers one frame, Grab delivers a frame every FRAME_MS until Freeze or Abort (both
//   stop at once). Frames are made by a WinForms timer on the thread that started the transfer
//   (the UI thread), so they arrive while that thread pumps messages (Application.DoEvents, or a
//   message loop). Every frame raises XferNotify with EventType EndOfFrame on that thread.
using System;
using System.Runtime.InteropServices;

namespace DALSA.SaperaLT.SapClassBasic
{
    public class SapLocation
    {
        public SapLocation(string serverName, int resourceIndex)
        {
            ServerName = serverName;
            ResourceIndex = resourceIndex;
        }

        public string ServerName { get; private set; }
        public int ResourceIndex { get; private set; }
    }

    public delegate void SapSignalNotifyHandler(object sender, SapSignalNotifyEventArgs e);
    public delegate void SapXferNotifyHandler(object sender, SapXferNotifyEventArgs e);

    public class SapSignalNotifyEventArgs : EventArgs
    {
        public SapSignalNotifyEventArgs(SapAcquisition.AcqSignalStatus status, object context)
        {
            SignalStatus = status;
            Context = context;
        }

        public SapAcquisition.AcqSignalStatus SignalStatus { get; private set; }
        public object Context { get; private set; }
    }

    public class SapXferNotifyEventArgs : EventArgs
    {
        public SapXferNotifyEventArgs(SapXferPair.XferEventType type, int count, bool trash, object context)
        {
            EventType = type;
            EventCount = count;
            Trash = trash;
            Context = context;
        }

        public SapXferPair.XferEventType EventType { get; private set; }
        public int EventCount { get; private set; }
        public bool Trash { get; private set; }
        public object Context { get; private set; }
    }

    public class SapAcquisition : IDisposable
    {
        [Flags]
        public enum AcqSignalStatus
        {
            None = 0,
            SignalPresent = 1
        }

        AcqSignalStatus lastStatus;

        public SapAcquisition(SapLocation location, string configFile)
        {
            Location = location;
            ConfigFile = configFile;
        }

        public SapLocation Location { get; private set; }
        public string ConfigFile { get; private set; }
        public bool Initialized { get; private set; }
        public bool SignalNotifyEnable { get; set; }
        public object SignalNotifyContext { get; set; }
        public event SapSignalNotifyHandler SignalNotify;

        /// <summary>Present while the simulated camera answers on the serial-link stand-in.</summary>
        public AcqSignalStatus SignalStatus
        {
            get { return SimCamera.Register(0x04, 0x00) >= 0 ? AcqSignalStatus.SignalPresent : AcqSignalStatus.None; }
        }

        public bool Create()
        {
            Initialized = true;
            lastStatus = SignalStatus;
            return true;
        }

        public bool Destroy()
        {
            Initialized = false;
            return true;
        }

        public void Dispose()
        {
            Destroy();
        }

        // Called by the transfer on each frame: raises SignalNotify when the status has changed.
        internal void CheckSignal()
        {
            AcqSignalStatus status = SignalStatus;
            if (status != lastStatus && SignalNotifyEnable && SignalNotify != null)
                SignalNotify(this, new SapSignalNotifyEventArgs(status, SignalNotifyContext));
            lastStatus = status;
        }
    }

    public class SapBuffer : IDisposable
    {
        public enum MemoryType
        {
            Default
        }

        const int GUARD_ROWS = 256;
        IntPtr block;

        public SapBuffer(int count, SapAcquisition acquisition, MemoryType type)
        {
            Count = count;
            Acquisition = acquisition;
        }

        public SapAcquisition Acquisition { get; private set; }
        public int Count { get; private set; }
        public int Width { get { return SimCamera.Width; } }
        public int Height { get { return SimCamera.Height; } }
        public int Pitch { get { return Width * 2; } }
        public int PixelDepth { get { return 12; } }
        public bool Initialized { get { return block != IntPtr.Zero; } }

        public bool Create()
        {
            if (block == IntPtr.Zero)
            {
                block = Marshal.AllocHGlobal(Pitch * (Height + GUARD_ROWS));
                Clear();
            }
            return true;
        }

        public unsafe bool Clear()
        {
            if (block == IntPtr.Zero) return false;
            byte* p = (byte*)block;
            long n = (long)Pitch * (Height + GUARD_ROWS);
            for (long i = 0; i < n; i++) p[i] = 0;
            return true;
        }

        public bool GetAddress(out IntPtr address)
        {
            address = block;
            return block != IntPtr.Zero;
        }

        public bool ReleaseAddress(IntPtr address)
        {
            return true;
        }

        public bool Destroy()
        {
            if (block != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(block);
                block = IntPtr.Zero;
            }
            return true;
        }

        public void Dispose()
        {
            Destroy();
        }
    }

    public class SapXferPair
    {
        [Flags]
        public enum XferEventType
        {
            None = 0,
            EndOfFrame = 1
        }

        public XferEventType EventType { get; set; }
    }

    public class SapTransfer : IDisposable
    {
        public enum XferStartMode
        {
            Synchronous
        }

        const int FRAME_MS = 50;
        readonly SapXferPair[] pairs = { new SapXferPair() };
        System.Windows.Forms.Timer timer;
        System.Windows.Forms.Control queue;
        int framesLeft;     // -1 while grabbing
        int eventCount;

        protected SapTransfer(SapAcquisition acquisition, SapBuffer buffer)
        {
            Acquisition = acquisition;
            Buffer = buffer;
        }

        public SapAcquisition Acquisition { get; private set; }
        public SapBuffer Buffer { get; private set; }
        public SapXferPair[] Pairs { get { return pairs; } }
        public XferStartMode StartMode { get; set; }
        public object XferNotifyContext { get; set; }
        public event SapXferNotifyHandler XferNotify;
        public bool Initialized { get { return timer != null; } }

        /// <summary>True while a Snap or Grab is delivering frames.</summary>
        public bool Grabbing { get { return framesLeft != 0; } }

        public bool Create()
        {
            if (timer == null)
            {
                // A WinForms timer only runs on a thread that has a message queue; a window
                // handle made here gives this thread one.
                queue = new System.Windows.Forms.Control();
                IntPtr handle = queue.Handle;
                timer = new System.Windows.Forms.Timer();
                timer.Interval = FRAME_MS;
                timer.Tick += OnFrame;
            }
            return true;
        }

        public bool Snap()
        {
            return Start(1);
        }

        public bool Grab()
        {
            return Start(-1);
        }

        public bool Freeze()
        {
            return Stop();
        }

        public bool Abort()
        {
            return Stop();
        }

        public bool Destroy()
        {
            if (timer != null)
            {
                Stop();
                timer.Dispose();
                timer = null;
                queue.Dispose();
                queue = null;
            }
            return true;
        }

        public void Dispose()
        {
            Destroy();
        }

        bool Start(int frames)
        {
            if (timer == null || Buffer == null || !Buffer.Initialized) return false;
            framesLeft = frames;
            timer.Start();
            return true;
        }

        bool Stop()
        {
            framesLeft = 0;
            if (timer != null) timer.Stop();
            return true;
        }

        void OnFrame(object sender, EventArgs e)
        {
            IntPtr address;
            if (framesLeft == 0 || !Buffer.GetAddress(out address))
            {
                Stop();
                return;
            }
            // The timer is stopped while the frame is made and started again after it, so the
            // next frame is due FRAME_MS after this one ends (a pump never finds frames queued).
            timer.Stop();
            SimCamera.MakeFrame(address, Buffer.Width, Buffer.Height, Buffer.Pitch);
            eventCount++;
            if (framesLeft > 0) framesLeft--;
            if (framesLeft != 0) timer.Start();
            if (Acquisition != null) Acquisition.CheckSignal();
            if ((pairs[0].EventType & SapXferPair.XferEventType.EndOfFrame) != 0 && XferNotify != null)
                XferNotify(this, new SapXferNotifyEventArgs(SapXferPair.XferEventType.EndOfFrame, eventCount, false, XferNotifyContext));
        }
    }

    public class SapAcqToBuf : SapTransfer
    {
        public SapAcqToBuf(SapAcquisition acquisition, SapBuffer buffer) : base(acquisition, buffer)
        {
        }
    }

    /// <summary>Shows a buffer in the ImageBox it is attached to.</summary>
    public class SapView : IDisposable
    {
        public SapView(SapBuffer buffer)
        {
            Buffer = buffer;
            FitToWindow = true;
        }

        public SapBuffer Buffer { get; private set; }
        public bool Initialized { get; private set; }

        /// <summary>Scale the image to the window (true) or show it at 100 % with scroll bars.</summary>
        public bool FitToWindow { get; set; }

        /// <summary>Set by ImageBox.View: the control that paints this view.</summary>
        public System.Windows.Forms.Control Window { get; set; }

        public bool Create()
        {
            Initialized = true;
            return true;
        }

        public bool Show()
        {
            if (Window != null && !Window.IsDisposed) Window.Invalidate();
            return true;
        }

        public bool Destroy()
        {
            Initialized = false;
            return true;
        }

        public void Dispose()
        {
            Destroy();
        }
    }
}

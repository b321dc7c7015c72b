/*
 * Runs the main imaging window. It loads an INI settings file, opens a serial link for the light
 * panel, filter and relay commands, and builds a Sapera acquisition chain: an acquisition device,
 * a one-buffer SapBuffer, an acquisition-to-buffer transfer and a SapView shown in an ImageBox.
 * The chain is built in two stages. CreateNewObjects or CreateNewObjectsTest construct the objects
 * and wire the end-of-frame and signal callbacks, then CreateObjects calls Create on each one;
 * teardown always runs DestroyObjects before DisposeObjects. The acquisition, buffer and transfer
 * are static, so other code reaches the current chain through the class. Menu handlers drive the
 * transfer, save or load the buffer, set Global.var test flags before calling
 * Test_Parser.run_tests, or write commands to the serial port.
 */
using System;
using System.Windows.Forms;
using DALSA.SaperaLT.SapClassBasic;
using DALSA.SaperaLT.SapClassGui;

namespace selsaVel
{
    // FrmViewer inherits from Form base class
    public class FrmViewer : Form
    {
        /// <summary>
        /// Assigned in the constructor, so it refers to the most recently constructed viewer.
        /// </summary>
        static public FrmViewer Viewerinstance;
        /// <summary>
        /// Passes straight through to Form.Text, so setting it changes the window caption.
        /// </summary>
        public string setText
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }
		// stores the user response from the INI file selection
        private DialogResult result;
       
        // Acquisition device, used to acquire a signal
        public static SapAcquisition m_Acquisition;

        // Acquisition buffers, used to store information
        public static SapBuffer m_Buffers;

        // Acquisition transfer, used to performs a grab or a snap
        public static SapAcqToBuf m_Xfer;

        // Display, used to display buffers
        SapView m_View;

        private const int m_AboutID = 256;  // system menu ID for the About Box

        /// <summary>
        /// Starts true in the constructor and is then overwritten by EnableSignalStatus and by
        /// GetSignalStatus.
        /// </summary>
        bool m_IsSignalDetected;		    // Signal detection state
        /// <summary>
        /// Records only whether the acquisition dialog returned OK. Object creation goes ahead
        /// either way.
        /// </summary>
        bool m_online;   // check if camera connected

        // Object's locations
        SapLocation m_ServerLocation;
        /// <summary>
        /// In card mode this is chosen from the tap-mode string; in dialog mode it comes from the
        /// dialog. It keeps its previous value when the tap string matches no branch or when
        /// Restore is true.
        /// </summary>
        String m_ConfigFileName;

        /// <summary>
        /// Created in the constructor after InitializeComponent, not inside it, which is why
        /// OnResize checks it for null.
        /// </summary>
        ImageBox m_ImageBox;
        private System.ComponentModel.IContainer components;
        private ToolStripLabel PixelDataValue;
        private ToolStrip toolStrip1;
        private ToolStripLabel StatusLabel;
        private ToolStripLabel StatusLabelInfo;
        private ToolStripLabel StatusLabelInfoTrash;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel PixelLabel;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem acquisitionToolStripMenuItem;
        private ToolStripMenuItem snapToolStripMenuItem;
        private ToolStripMenuItem grabToolStripMenuItem;
        private ToolStripMenuItem freezeToolStripMenuItem;
        private ToolStripMenuItem overlayToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel SumPixel;
        private ToolStripLabel SumPixelValue;
        private ToolStripMenuItem sumToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem reselectCameraFileToolStripMenuItem;
        private ToolStripMenuItem setupTestToolStripMenuItem;
        private ToolStripMenuItem softTriggerToolStripMenuItem;
        private ToolStripMenuItem linearityToolStripMenuItem;
        private ToolStripMenuItem pTCToolStripMenuItem;
        private ToolStripMenuItem autoRunPerINIToolStripMenuItem;
        private ToolStripMenuItem systemGainToolStripMenuItem;
        private ToolStripMenuItem substrateToolStripMenuItem;
        private ToolStripMenuItem pDCToolStripMenuItem;
        private ToolStripMenuItem lightPanelToolStripMenuItem;
        private ToolStripMenuItem onToolStripMenuItem;
        private ToolStripMenuItem offToolStripMenuItem;
        public System.IO.Ports.SerialPort serialPort1;
        private ToolStripMenuItem sUBToolStripMenuItem;
        private ToolStripMenuItem cameraPowerToolStripMenuItem;
        private ToolStripMenuItem onToolStripMenuItem1;
        private ToolStripMenuItem offToolStripMenuItem1;
        private ToolStripMenuItem versionToolStripMenuItem;
        private ToolStripMenuItem LiveToolStripMenuItem;
        private ToolStripMenuItem stdDevToolStripMenuItem;
        private ToolStripMenuItem fFTToolStripMenuItem;
        private ToolStripMenuItem tuningHelpToolStripMenuItem;
        private ToolStripMenuItem fFTToolStripMenuItem2;

        /// <summary>
        /// Signature of ShowFrameNumber, used with Invoke so the transfer callback updates labels
        /// on the form's own thread.
        /// </summary>
        private delegate void DisplayFrameAcquired(int number, bool trash);

        // FrmViewer constructor
        public FrmViewer()
        {
            // Set before any INI is read. light_panel_on and light_panel_off use NEW_ARDUINO to
            // choose between two command formats.
            Global.var.NEW_ARDUINO = true;
            Global.var.CAMERA_SETUP = false;

            // Create default acquisition object
            m_Acquisition = null;

            // Create buffer object
            m_Buffers = null;

            // Create transfer object
            m_Xfer = null;

            // Create view object
            m_View = null;

            // Signal is assumed present until EnableSignalStatus reads the real status after the
            // chain is created.
            m_IsSignalDetected = true;

            // Must run first: it creates PixelDataValue and serialPort1, and the lines below use
            // both.
            InitializeComponent();

            Viewerinstance = this;

            // 
            //   m_ImageBox
            // 
            m_ImageBox = new ImageBox();
            this.m_ImageBox.Location = new System.Drawing.Point(0, 27);
            this.m_ImageBox.Name = "m_ImageBox";
            // The ImageBox is handed the status-bar label where it shows its pixel readout.
            this.m_ImageBox.PixelValueDisplay = this.PixelDataValue;
            this.m_ImageBox.Size = new System.Drawing.Size(447, 380);
            this.m_ImageBox.SliderEnable = true;
            this.m_ImageBox.SliderMaximum = 10;
            this.m_ImageBox.SliderMinimum = 0;
            this.m_ImageBox.SliderValue = 0;
            this.m_ImageBox.SliderVisible = false;
            this.m_ImageBox.TabIndex = 14;
            this.m_ImageBox.TrackerEnable = false;
            // Stays null until CreateNewObjects or CreateNewObjectsTest attach the newly built
            // view.
            this.m_ImageBox.View = null;

            // 
            // this Form
            // 
            this.Controls.Add(this.m_ImageBox);

			// Loops until an INI file is accepted. Cancel on the retry prompt ends the program:
			// the form is closed as soon as it loads, before anything reads the INI.
			while (true)
            {
                // Only DialogResult.OK leaves the loop; any other result leads to the retry
                // prompt.
                result = INIFile.open_ini_file();
				if (result == DialogResult.OK)
                {
                    break;
                }
				result = MessageBox.Show("Select a Different INI FIle?", "INI Select Cancel", MessageBoxButtons.RetryCancel);
				if (result != DialogResult.Retry)
				{
					// A form cannot be closed while its constructor is still running, so closing
					// is deferred to Load. The return also skips opening the serial port and
					// building the camera chain.
					Load += delegate { Close(); };
					return;
				}
			}

			// Fills Global.var from the accepted file. The serial settings below are read only
			// after this call, so they come from that file. Int32.Parse throws if BAUD is not an
			// integer.
			INIFile.From_INI();
			serialPort1.BaudRate = Int32.Parse(Global.var.USB.BAUD);
			serialPort1.PortName = Global.var.USB.PORT;
			// The port stays open for the life of the form and is closed in FrmViewer_FormClosing.
			serialPort1.Open();
			//initiate Sapera
            if (Global.var.CARD.USE_CARD == true)
            {
                // The board is reset for the configured tap mode before any acquisition object is
                // built.
                frmTestSetup.base_reset(Global.var.CAMERA.TAP_MODE);
				// Only tap modes 1, 2 and 4 build a chain. Any other value leaves the static
				// acquisition, buffer and transfer fields null.
				switch (Global.var.CAMERA.TAP_MODE)
				{
					case 1:
					CreateNewObjectsTest("1 Tap");
					break;
					
					case 2:
					CreateNewObjectsTest("2 Tap");
					break;
					
					case 4:
					CreateNewObjectsTest("4 Tap");
					break;
					
					default:
					break;
				}                
            }
            else
            {      
                // Sapera's GUI configuration dialog, opened with no preselected server or file and
                // limited to acquisition servers.
                AcqConfigDlg dlg = new AcqConfigDlg(null, "", AcqConfigDlg.ServerCategory.ServerAcq);                
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // open acquisition device
                    m_online = true;
                }
                else
                {
                    // unable to init
                    m_online = false;
                }
                // Runs whether or not the dialog returned OK. The objects are built from whatever
                // server location and config file the dialog holds at that point.
                if (!this.CreateNewObjects(dlg, false))
                {
                    // The form has no window yet, so it is closed as soon as it loads.
                    Load += delegate { Close(); };
                }
            }
            // Turns on the tracker once construction is done. sumToolStripMenuItem_Click uses the
            // tracker rectangle as its averaging region.
            m_ImageBox.TrackerEnable = true;
        }

        /// <summary>
        /// Reuses the freeze handler so any running grab is stopped before a single frame is
        /// snapped.
        /// </summary>
        private void snapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            freezeToolStripMenuItem_Click(sender, e);
            m_Xfer.Snap();
        }

        /// <summary>
        /// Same order as Snap: stop any current transfer, then start continuous acquisition.
        /// </summary>
        private void grabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            freezeToolStripMenuItem_Click(sender, e);
            m_Xfer.Grab();
        }

        /// <summary>
        /// When Freeze is accepted, AbortDlg is shown while the transfer stops. Any result other
        /// than OK forces Abort. When Freeze returns false, no dialog is shown.
        /// </summary>
        private void freezeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AbortDlg dlg = new AbortDlg(m_Xfer);
            if (m_Xfer.Freeze())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    m_Xfer.Abort();
                }
            }
        }

        private void FrmViewer_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A tracker width of zero means no region is drawn, so a fixed 100×100 region at (10,10)
        /// is averaged instead. The result is cast to Int32 before it is shown.
        /// </summary>
        private void sumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Int32 processedvalue = 0;
            if (m_ImageBox.Tracker.Width != 0)
            {
                processedvalue = (Int32)ImageProcessing.Average_ROI(m_ImageBox.Tracker.X, m_ImageBox.Tracker.Y, m_ImageBox.Tracker.Width, m_ImageBox.Tracker.Height);
                        
            }
            else
            {
                processedvalue = (Int32)ImageProcessing.Average_ROI(10, 10, 100, 100);
            }
            SumPixelValue.Text = processedvalue.ToString();
        }

        /// <summary>
        /// ViewDlg edits m_View for the visible rectangle. The control is refitted only on OK, but
        /// it is repainted on every path.
        /// </summary>
        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // Set view options            
            ViewDlg dlg = new ViewDlg(m_View, m_ImageBox.ViewRectangle);
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Resize the control to fit the view
                m_ImageBox.OnSize();
            }
            // Update the view
            this.m_ImageBox.Refresh();
        }

        /// <summary>
        /// Hardware resources are released with Destroy before the wrappers are disposed, matching
        /// the order used everywhere else in this class.
        /// </summary>
        private void FrmViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            DestroyObjects();
            DisposeObjects();
        }

        // Resize
        protected override void OnResize(EventArgs argsResize)
        {
            // Setting ClientSize inside InitializeComponent can raise a resize before the
            // constructor creates m_ImageBox.
            if (m_ImageBox != null)
            {
                m_ImageBox.OnSize();
            }

            base.OnResize(argsResize);
        }

        // Read the signal status and enable signal notification

        void EnableSignalStatus()
        {
            if (m_Acquisition != null)
            {
                // The status is read as a bit set: any nonzero value counts as a detected signal.
                m_IsSignalDetected = ((uint)m_Acquisition.SignalStatus != 0);

                if (!m_IsSignalDetected)
                {
                    StatusLabelInfo.Text = "Online... No camera signal detected";
                }
                else
                {
                    StatusLabelInfo.Text = "Online... Camera signal detected";
                }

                // The current status is written to the label first; only then are change
                // notifications turned on, and those are delivered to GetSignalStatus.
                m_Acquisition.SignalNotifyEnable = true;
            }
        }

        /// <summary>
        /// Static handler. The form instance is recovered from the Context that CreateNewObjects
        /// set on the transfer.
        /// </summary>
        static void xfer_XferNotify(object sender, SapXferNotifyEventArgs argsNotify)
        {
            // refer to the calling instance to display information on its status bar
            FrmViewer DialogBox = argsNotify.Context as FrmViewer;

            // refresh view
            if (argsNotify.Trash)
            {
                // Invoke blocks until the form's thread has run ShowFrameNumber with the event
                // count and trash flag.
                DialogBox.Invoke(new DisplayFrameAcquired(DialogBox.ShowFrameNumber), argsNotify.EventCount, true);
            }
            else
            {
                DialogBox.Invoke(new DisplayFrameAcquired(DialogBox.ShowFrameNumber), argsNotify.EventCount, false);
                DialogBox.m_View.Show();
            }
            // Only end-of-frame events set the shared got_frame flag in Global.var.
            if (argsNotify.EventType == SapXferPair.XferEventType.EndOfFrame)
            {
                Global.var.got_frame = true;
            }
            DialogBox.m_View.Show();
        }
       

        /// <summary>
        /// Multiplies the event count by the buffer count. With the single buffer created here, an
        /// EventCount of 5 is shown as 5.
        /// </summary>
        void ShowFrameNumber(int number, bool trash)
        {
            if (trash)
            {
                string frameNumberText = String.Format("Frames acquired in trash buffer: {0}", number * m_Buffers.Count);
                StatusLabelInfoTrash.Text = frameNumberText;
            }
            else
            {
                string frameNumberText = String.Format("Frames acquired :{0}", number * m_Buffers.Count);
                StatusLabelInfo.Text = frameNumberText;
            }
            
        }

        // Called when the signal status changes
        static void GetSignalStatus(object sender, SapSignalNotifyEventArgs argsSignal)
        {
            // refer to the calling instance to display information on its status bar
            FrmViewer DialogBox = argsSignal.Context as FrmViewer;

            // Get the signal detection status
            SapAcquisition.AcqSignalStatus Signal = argsSignal.SignalStatus;
            // Applies the same nonzero rule as EnableSignalStatus, here to the status carried by
            // the notification.
            DialogBox.m_IsSignalDetected = (Signal != 0);
            // Display the signal info
            if (!DialogBox.m_IsSignalDetected)
            {
                DialogBox.StatusLabelInfo.Text = "Online... No camera signal detected";
            }
            else
            {

                DialogBox.StatusLabelInfo.Text = "Online... Camera signal detected";
            }
        }
        /// <summary>
        /// Builds the chain from the frame-grabber settings in Global.var.CARD, using the tap
        /// string to pick the config file. Unlike CreateNewObjects it returns nothing: on failure
        /// the objects are disposed, but OnSize and EnableSignalStatus still run.
        /// </summary>
        public void CreateNewObjectsTest(string tap_mode)
        {
            SapLocation ServerLocation = new SapLocation(Global.var.CARD.SERVER, Global.var.CARD.RESOURCE_INDEX); // new card
                        
            m_ServerLocation = ServerLocation;
            if (tap_mode == "1 Tap")
            {
                m_ConfigFileName = Global.var.CARD.Config_File_1T;
            }
            else if (tap_mode == "2 Tap")
            {
                m_ConfigFileName = Global.var.CARD.Config_File_2T;
            }
            else if (tap_mode == "4 Tap")
            {
                m_ConfigFileName = Global.var.CARD.Config_File_4T;
            }
            else if (tap_mode == "4 Tap 2X")
            {
                m_ConfigFileName = Global.var.CARD.Config_File_4T_2X;
            }
            else if (tap_mode == "4 Tap 4X")
            {
                m_ConfigFileName = Global.var.CARD.Config_File_4T_4X;
            }
            
            // Create acquisition object
            m_Acquisition = new SapAcquisition(m_ServerLocation, m_ConfigFileName);

            // Create buffer object
            m_Buffers = new SapBuffer(1, m_Acquisition, SapBuffer.MemoryType.Default);

            // Create transfer object
            m_Xfer = new SapAcqToBuf(m_Acquisition, m_Buffers);

            // Create view object
            m_View = new SapView(m_Buffers);

            // Create xfer notify events
            m_Xfer.Pairs[0].EventType = SapXferPair.XferEventType.EndOfFrame;

            // Every call subscribes the handler on a newly constructed transfer. The context lets
            // the static handler find this form.
            m_Xfer.XferNotify += new SapXferNotifyHandler(xfer_XferNotify);
            m_Xfer.XferNotifyContext = this;
            m_Xfer.StartMode = SapTransfer.XferStartMode.Synchronous;
            
            // Create signal notify events
            m_Acquisition.SignalNotify += new SapSignalNotifyHandler(GetSignalStatus);
            m_Acquisition.SignalNotifyContext = this;

            // The ImageBox must reference the view before OnSize fits the control to it.
            m_ImageBox.View = m_View;

            // Create buffer, AcqToBuf transfer, and view objects
            if (!CreateObjects())
            {
                // DisposeObjects nulls every field and clears the ImageBox view, so
                // EnableSignalStatus below finds no acquisition and does nothing.
                DisposeObjects();
            }
            // Autofit the ImageBox control to the view            
            m_ImageBox.OnSize();
            // Shows the initial signal state and enables change notifications.
            EnableSignalStatus();

        }
        // Create objects
        public bool CreateNewObjects(AcqConfigDlg acConfigDlg, bool Restore)
        {
            // Retrieve server information from the dialog box
            if (Restore == false)
            {
                // When Restore is true the dialog is never read, and the chain is rebuilt from the
                // previous server location and config file.
                m_ServerLocation = acConfigDlg.ServerLocation;                       
                m_ConfigFileName = acConfigDlg.ConfigFile;
            }
            // Create acquisition object
            m_Acquisition = new SapAcquisition(m_ServerLocation, m_ConfigFileName);

            // Create buffer object
            m_Buffers = new SapBuffer(1, m_Acquisition, SapBuffer.MemoryType.Default);

            // Create transfer object
            m_Xfer = new SapAcqToBuf(m_Acquisition, m_Buffers);

            // Create view object
            m_View = new SapView(m_Buffers);

            // Create xfer notify events
            m_Xfer.Pairs[0].EventType = SapXferPair.XferEventType.EndOfFrame;

            // Same wiring as in CreateNewObjectsTest. The context lets the static callbacks reach
            // this form.
            m_Xfer.XferNotify += new SapXferNotifyHandler(xfer_XferNotify);
            m_Xfer.XferNotifyContext = this;
            m_Xfer.StartMode = SapTransfer.XferStartMode.Synchronous;

            // Create signal notify events
            m_Acquisition.SignalNotify += new SapSignalNotifyHandler(GetSignalStatus);
            m_Acquisition.SignalNotifyContext = this;

            m_ImageBox.View = m_View;

            // Create buffer, AcqToBuf transfer, and view objects
            if (!CreateObjects())
            {
                // After disposal every field is null. Callers react to the false result by closing
                // the form.
                DisposeObjects();
                return false;
            }
            // Autofit the ImageBox control to the view            
            m_ImageBox.OnSize();
            EnableSignalStatus();

            return true;
        }

        /// <summary>
        /// Creates the objects in dependency order: acquisition, then buffer, view and transfer.
        /// Null objects and objects already initialized are skipped. The first failure destroys
        /// whatever was created so far and returns false.
        /// </summary>
        bool CreateObjects()
        {
            // Create acquisition object
            if (m_Acquisition != null && !m_Acquisition.Initialized)
            {
                if (!m_Acquisition.Create())
                {
                    DestroyObjects();
                    return false;
                }
            }

            // Create buffer object
            if (m_Buffers != null && !m_Buffers.Initialized)
            {
                if (!m_Buffers.Create())
                {
                    DestroyObjects();
                    return false;
                }

                // A newly created buffer is cleared, so the view starts from a blank image.
                m_Buffers.Clear();
            }

            // Create view object
            if (m_View != null && !m_View.Initialized)
            {
                if (!m_View.Create())
                {
                    DestroyObjects();
                    return false;
                }
            }

            // Create xfer object
            if (m_Xfer != null && !m_Xfer.Initialized)
            {
                
                // Created last, after both the acquisition and the buffer it connects have been
                // created.
                if (!m_Xfer.Create())
                {
                    DestroyObjects();
                    return false;
                }

            }
                
            return true;
        }
        // Destroy objects
        public void DestroyObjects()
        {
            // Destroy xfer if it has been previously created
            if(m_Xfer != null && m_Xfer.Initialized)
            {
                // Teardown runs in reverse of creation: the transfer goes first because it links
                // the acquisition and buffer, then the view, the buffer and finally the
                // acquisition.
                m_Xfer.Destroy();
            }
            
            // Destroy view if it has been previously created
            if (m_View != null && m_View.Initialized)
                m_View.Destroy();
            
            // Destroy buffer if it has been previously created
            if (m_Buffers != null && m_Buffers.Initialized)
                m_Buffers.Destroy();

            // Destroy acquisition if it has been previously created
            if (m_Acquisition != null && m_Acquisition.Initialized)
                m_Acquisition.Destroy();
        }

        // Dispose objects
        public void DisposeObjects()
        {
            // Each field is nulled after Dispose, so later null checks treat the object as gone
            // and a repeat call skips it.
            if (m_Xfer != null )
            {
                m_Xfer.Dispose();
                m_Xfer = null;
            }
            if (m_View != null)
            {
                m_View.Dispose();
                m_View = null;
                
                // Detaches the view from the ImageBox so the control no longer holds a disposed
                // view.
                m_ImageBox.View = null;
            }
            if (m_Buffers != null)
            {
                m_Buffers.Dispose();
                m_Buffers = null;
            }
            if (m_Acquisition != null)
            {
                
                m_Acquisition.Dispose();
                m_Acquisition = null;
            }
        }

        /// <summary>
        /// The result of Freeze is ignored and nothing waits for it to finish before the buffer is
        /// cleared and the display repainted.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_Xfer.Freeze();
            m_Buffers.Clear();
            this.m_ImageBox.Refresh();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_Xfer.Freeze();

            // The second argument is false for save and true in loadToolStripMenuItem_Click.
            LoadSaveDlg dlg = new LoadSaveDlg(m_Buffers, false, false);
            dlg.ShowDialog();
            dlg.Dispose();
            this.m_ImageBox.Refresh();
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_Xfer.Freeze();

            LoadSaveDlg dlg = new LoadSaveDlg(m_Buffers, true, false);
            dlg.ShowDialog();
            dlg.Dispose();
            this.m_ImageBox.Refresh();
			// Loading an image from file resets the CAMERA_SETUP flag to false.
			Global.var.CAMERA_SETUP= false;
        }

        /// <summary>
        /// Releases the acquisition chain first, then closes the serial port opened in the
        /// constructor.
        /// </summary>
        private void FrmViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            DestroyObjects();
            DisposeObjects();
            serialPort1.Close();
        }

        /// <summary>
        /// Freezes the transfer, tears the whole chain down, asks for a server and config again and
        /// rebuilds. If rebuilding fails the form closes.
        /// </summary>
        private void reselectCameraFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            m_Xfer.Freeze();
            this.DestroyObjects();
            this.DisposeObjects();
            AcqConfigDlg dlg = new AcqConfigDlg(null, "", AcqConfigDlg.ServerCategory.ServerAcq);
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // open acquisition device
                m_online = true;
            }
            else
            {
                // unable to init
                m_online = false;
            }
            if (!this.CreateNewObjects(dlg, false))
            {
                Close();
            }
            m_ImageBox.TrackerEnable = true;
        
        }

        public void softTriggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands off to Trigger.soft_trigger with true; no frame is snapped or grabbed here.
            Trigger.soft_trigger(true);
        }

		/// <summary>
		/// Each test handler follows the same pattern: clear the "been run" flags, turn off
		/// AUTO_RUN, select one test, then call run_tests.
		/// </summary>
		private void linearityToolStripMenuItem_Click(object sender, EventArgs e)
        {
			Global.var.LIN_BEEN_RUN = false;
			Global.var.PTC_BEEN_RUN = false;
			Global.var.GAIN_BEEN_RUN = false;
			Global.var.STDDEV_BEEN_RUN = false;
			Global.var.REPORT.AUTO_RUN = false;
			Global.var.test = Global.var.TEST.LINEARITY;
			Test_Parser.run_tests();
        }

        private void pTCToolStripMenuItem_Click(object sender, EventArgs e)
        {
			Global.var.LIN_BEEN_RUN = false;
			Global.var.PTC_BEEN_RUN = false;
			Global.var.GAIN_BEEN_RUN = false;
			Global.var.STDDEV_BEEN_RUN = false;
			Global.var.REPORT.AUTO_RUN = false;
			Global.var.test = Global.var.TEST.PTC;
			Test_Parser.run_tests();
        }

        /// <summary>
        /// Sets AUTO_RUN and leaves Global.var.test as it is.
        /// </summary>
        private void autoRunPerINIToolStripMenuItem_Click(object sender, EventArgs e)
        {
			Global.var.LIN_BEEN_RUN = false;
			Global.var.PTC_BEEN_RUN = false;
			Global.var.GAIN_BEEN_RUN = false;
			Global.var.STDDEV_BEEN_RUN = false;
			Global.var.REPORT.AUTO_RUN = true;
			Test_Parser.run_tests();
        }

        private void systemGainToolStripMenuItem_Click(object sender, EventArgs e)
        {
			Global.var.LIN_BEEN_RUN = false;
			Global.var.PTC_BEEN_RUN = false;
			Global.var.GAIN_BEEN_RUN = false;
			Global.var.STDDEV_BEEN_RUN = false;
			Global.var.REPORT.AUTO_RUN = false;
			Global.var.test = Global.var.TEST.GAIN;
			Test_Parser.run_tests();
        }

        private void substrateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens frmVAB without blocking and with a literal caption; the viewer stays usable.
            frmVAB frm = new frmVAB();
			frm.Text = "abc";
            frm.Show();
            return;
            
        }

		/// <summary>
		/// Public counterpart of the reselect menu handler with the same steps: freeze, destroy,
		/// dispose, show the dialog and rebuild, closing on failure.
		/// </summary>
		public void stop_acquisition()
		{
            m_Xfer.Freeze();
            this.DestroyObjects();
            this.DisposeObjects();
            AcqConfigDlg dlg = new AcqConfigDlg(null, "", AcqConfigDlg.ServerCategory.ServerAcq);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // open acquisition device
                m_online = true;
            }
            else
            {
                // unable to init
                m_online = false;
            }
            if (!this.CreateNewObjects(dlg, false))
            {
                Close();
            }
            m_ImageBox.TrackerEnable = true;
        }

        /// <summary>
        /// Writes one of two command formats chosen by NEW_ARDUINO. It then waits 500 ms and
        /// discards the reply, so the reply cannot mix with the next read.
        /// </summary>
        public void light_panel_on()
        {
            if (Global.var.NEW_ARDUINO == true)
                serialPort1.Write("R1001\n\r");
            else
                serialPort1.Write("R:1:ON");

            System.Threading.Thread.Sleep(500);
            serialPort1.ReadExisting();
        }

        public void light_panel_off()
        {
            if (Global.var.NEW_ARDUINO == true)
                serialPort1.Write("R1000\n\r");
            else
                serialPort1.Write("R:1:OFF");
            System.Threading.Thread.Sleep(500);
            serialPort1.ReadExisting();
        }
     
        /// <summary>
        /// Filters follow a fixed order. None is always accepted; Green only after None, Red only
        /// after Green, and Blue only after Red. For example, asking for Red while None is selected
        /// sends nothing. Unknown names and out-of-order requests leave SELECTED_FILTER unchanged,
        /// and the names must match the FILTER member names exactly.
        /// </summary>
        public void select_filter(string filter)
        {
                        
            switch(filter)
            {
                case "None":
                    serialPort1.Write("S:01:N");
                    System.Threading.Thread.Sleep(500);
                    serialPort1.ReadExisting();
                    Global.var.USB.SELECTED_FILTER = filter;
                    break;

                case "Green":
                    if ((Global.var.USB.SELECTED_FILTER == Global.var.FILTER.None.ToString()))
                    {
                        serialPort1.Write("S:01:G");
                        System.Threading.Thread.Sleep(500);
                        serialPort1.ReadExisting();
                        Global.var.USB.SELECTED_FILTER = filter;
                    }
                    break;

                case "Red":                
                    if ((Global.var.USB.SELECTED_FILTER == Global.var.FILTER.Green.ToString()))
                    {
                        serialPort1.Write("S:01:R");
                        System.Threading.Thread.Sleep(500);
                        serialPort1.ReadExisting();
                        Global.var.USB.SELECTED_FILTER = filter;
                    }
                    break;

                case "Blue":
                    if ((Global.var.USB.SELECTED_FILTER == Global.var.FILTER.Red.ToString()))
                    { 
                        serialPort1.Write("S:01:B");
                        System.Threading.Thread.Sleep(500);
                        serialPort1.ReadExisting();
                        Global.var.USB.SELECTED_FILTER = filter;
                    }
                    break;

                default:
                    break;
            }
        }

        public void onToolStripMenuItem_Click(object sender, EventArgs e)
        {
            light_panel_on();
        }

        public void offToolStripMenuItem_Click(object sender, EventArgs e)
        {
            light_panel_off();
        }


        /// <summary>
        /// Writes 4096 histogram values (indices 0 to 4095), one per line, to ##HISTO.csv inside
        /// the serial-number report folder. StreamWriter overwrites an existing file and throws if
        /// the folder does not exist.
        /// </summary>
        public void save_histogram_to_file()
        {
            int i;
				using (System.IO.StreamWriter file = new System.IO.StreamWriter(Global.var.REPORT.REPORT_PATH + "\\" + Global.var.REPORT.SERIAL_NUMBER + "_Report" + "\\" + "##HISTO" + ".csv"))
				{
					for (i = 0; i < 4096; i++)
					{
						file.WriteLine(Global.var.HISTO.HISTOGRAM[i]);
					}
					file.Close();
				}

        }

        /// <summary>
        /// Clears SUB_BEEN_RUN, but STDDEV_BEEN_RUN is left as it was.
        /// </summary>
        private void sUBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.var.LIN_BEEN_RUN = false;
            Global.var.PTC_BEEN_RUN = false;
            Global.var.GAIN_BEEN_RUN = false;
            Global.var.REPORT.AUTO_RUN = false;
            Global.var.SUB_BEEN_RUN = false;
            Global.var.test = Global.var.TEST.SUB;
            Test_Parser.run_tests();
            return;
        }

        /// <summary>
        /// Wired to Load, so the caption switches to the version text as soon as the form appears.
        /// </summary>
        private void FrmViewer_Load_1(object sender, EventArgs e)
        {
            versionToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The camera power items write relay-2 commands and read the reply at once, without the
        /// 500 ms wait used by the light panel.
        /// </summary>
        private void onToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            serialPort1.Write("R:2:OFF");
            serialPort1.ReadExisting();
        }

        private void offToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            serialPort1.Write("R:2:ON");
            serialPort1.ReadExisting();
        }

        /// <summary>
        /// Leaves STDDEV_BEEN_RUN and SUB_BEEN_RUN unchanged.
        /// </summary>
        private void pDCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.var.LIN_BEEN_RUN = false;
            Global.var.PTC_BEEN_RUN = false;
            Global.var.GAIN_BEEN_RUN = false;
            Global.var.REPORT.AUTO_RUN = false;
            Global.var.test = Global.var.TEST.PDC;
            Test_Parser.run_tests();
        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Version version = new Version(ProductVersion);
            Text = ("belbetec Imaging Module Rev: " + version.Major.ToString() + "." + version.Minor.ToString() + "." + version.Build.ToString());
        }

        private void stdDevToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.var.LIN_BEEN_RUN = false;
            Global.var.PTC_BEEN_RUN = false;
            Global.var.GAIN_BEEN_RUN = false;
            Global.var.STDDEV_BEEN_RUN = false;
            Global.var.REPORT.AUTO_RUN = false;
            Global.var.test = Global.var.TEST.DRIFT;
            Test_Parser.run_tests();
        }

        /// <summary>
        /// Live tools only select a test and run it; no "been run" flags are reset.
        /// </summary>
        private void tuningHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.var.test = Global.var.TEST.CURRENT_STABILITY;
            Test_Parser.run_tests();
        }

        private void fFTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.var.test = Global.var.TEST.FFT;
            Test_Parser.run_tests();
        }


       
        /// <summary>
        /// serialPort1 was created inside components, so disposing the container also disposes the
        /// port.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the status strip docked at the bottom and the menu bar, and wires each item's
        /// Click. At form level only FormClosing and FrmViewer_Load_1 are attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripLabel();
            this.StatusLabelInfo = new System.Windows.Forms.ToolStripLabel();
            this.StatusLabelInfoTrash = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PixelLabel = new System.Windows.Forms.ToolStripLabel();
            this.PixelDataValue = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SumPixel = new System.Windows.Forms.ToolStripLabel();
            this.SumPixelValue = new System.Windows.Forms.ToolStripLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acquisitionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freezeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overlayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reselectCameraFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linearityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pTCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoRunPerINIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemGainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sUBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stdDevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fFTToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.softTriggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.substrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lightPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cameraPowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.offToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fFTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuningHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel,
            this.StatusLabelInfo,
            this.StatusLabelInfoTrash,
            this.toolStripSeparator1,
            this.PixelLabel,
            this.PixelDataValue,
            this.toolStripSeparator2,
            this.SumPixel,
            this.SumPixelValue});
            this.toolStrip1.Location = new System.Drawing.Point(0, 439);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(1079, 25);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(50, 22);
            this.StatusLabel.Text = "Status :";
            // 
            // StatusLabelInfo
            // 
            this.StatusLabelInfo.Name = "StatusLabelInfo";
            this.StatusLabelInfo.Size = new System.Drawing.Size(49, 22);
            this.StatusLabelInfo.Text = "nothing";
            // 
            // StatusLabelInfoTrash
            // 
            this.StatusLabelInfoTrash.Name = "StatusLabelInfoTrash";
            this.StatusLabelInfoTrash.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // PixelLabel
            // 
            this.PixelLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.PixelLabel.Name = "PixelLabel";
            this.PixelLabel.Size = new System.Drawing.Size(39, 22);
            this.PixelLabel.Text = "Pixel :";
            // 
            // PixelDataValue
            // 
            this.PixelDataValue.Name = "PixelDataValue";
            this.PixelDataValue.Size = new System.Drawing.Size(91, 22);
            this.PixelDataValue.Text = "data not avaible";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // SumPixel
            // 
            this.SumPixel.Name = "SumPixel";
            this.SumPixel.Size = new System.Drawing.Size(53, 22);
            this.SumPixel.Text = "Average:";
            // 
            // SumPixelValue
            // 
            this.SumPixelValue.Name = "SumPixelValue";
            this.SumPixelValue.Size = new System.Drawing.Size(36, 22);
            this.SumPixelValue.Text = "None";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.acquisitionToolStripMenuItem,
            this.overlayToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.reselectCameraFileToolStripMenuItem,
            this.setupTestToolStripMenuItem,
            this.softTriggerToolStripMenuItem,
            this.substrateToolStripMenuItem,
            this.lightPanelToolStripMenuItem,
            this.cameraPowerToolStripMenuItem,
            this.versionToolStripMenuItem,
            this.LiveToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1079, 24);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.loadToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.newToolStripMenuItem.Text = "Clear Image Window";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // acquisitionToolStripMenuItem
            // 
            this.acquisitionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.snapToolStripMenuItem,
            this.grabToolStripMenuItem,
            this.freezeToolStripMenuItem});
            this.acquisitionToolStripMenuItem.Name = "acquisitionToolStripMenuItem";
            this.acquisitionToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.acquisitionToolStripMenuItem.Text = "Acquisition";
            // 
            // snapToolStripMenuItem
            // 
            this.snapToolStripMenuItem.Name = "snapToolStripMenuItem";
            this.snapToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.snapToolStripMenuItem.Text = "Snap";
            this.snapToolStripMenuItem.Click += new System.EventHandler(this.snapToolStripMenuItem_Click);
            // 
            // grabToolStripMenuItem
            // 
            this.grabToolStripMenuItem.Name = "grabToolStripMenuItem";
            this.grabToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.grabToolStripMenuItem.Text = "Grab";
            this.grabToolStripMenuItem.Click += new System.EventHandler(this.grabToolStripMenuItem_Click);
            // 
            // freezeToolStripMenuItem
            // 
            this.freezeToolStripMenuItem.Name = "freezeToolStripMenuItem";
            this.freezeToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.freezeToolStripMenuItem.Text = "Freeze";
            this.freezeToolStripMenuItem.Click += new System.EventHandler(this.freezeToolStripMenuItem_Click);
            // 
            // overlayToolStripMenuItem
            // 
            this.overlayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sumToolStripMenuItem});
            this.overlayToolStripMenuItem.Name = "overlayToolStripMenuItem";
            this.overlayToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.overlayToolStripMenuItem.Text = "Processing";
            // 
            // sumToolStripMenuItem
            // 
            this.sumToolStripMenuItem.Name = "sumToolStripMenuItem";
            this.sumToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.sumToolStripMenuItem.Text = "Show Average";
            this.sumToolStripMenuItem.Click += new System.EventHandler(this.sumToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // reselectCameraFileToolStripMenuItem
            // 
            this.reselectCameraFileToolStripMenuItem.Name = "reselectCameraFileToolStripMenuItem";
            this.reselectCameraFileToolStripMenuItem.Size = new System.Drawing.Size(128, 20);
            this.reselectCameraFileToolStripMenuItem.Text = "Re-Select Config File";
            this.reselectCameraFileToolStripMenuItem.Click += new System.EventHandler(this.reselectCameraFileToolStripMenuItem_Click);
            // 
            // setupTestToolStripMenuItem
            // 
            this.setupTestToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linearityToolStripMenuItem,
            this.pTCToolStripMenuItem,
            this.autoRunPerINIToolStripMenuItem,
            this.systemGainToolStripMenuItem,
            this.pDCToolStripMenuItem,
            this.sUBToolStripMenuItem,
            this.stdDevToolStripMenuItem,
            this.fFTToolStripMenuItem2});
            this.setupTestToolStripMenuItem.Name = "setupTestToolStripMenuItem";
            this.setupTestToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.setupTestToolStripMenuItem.Text = "Test";
            // 
            // linearityToolStripMenuItem
            // 
            this.linearityToolStripMenuItem.Name = "linearityToolStripMenuItem";
            this.linearityToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.linearityToolStripMenuItem.Text = "Linearity";
            this.linearityToolStripMenuItem.Click += new System.EventHandler(this.linearityToolStripMenuItem_Click);
            // 
            // pTCToolStripMenuItem
            // 
            this.pTCToolStripMenuItem.Name = "pTCToolStripMenuItem";
            this.pTCToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.pTCToolStripMenuItem.Text = "PTC";
            this.pTCToolStripMenuItem.Click += new System.EventHandler(this.pTCToolStripMenuItem_Click);
            // 
            // autoRunPerINIToolStripMenuItem
            // 
            this.autoRunPerINIToolStripMenuItem.Name = "autoRunPerINIToolStripMenuItem";
            this.autoRunPerINIToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.autoRunPerINIToolStripMenuItem.Text = "Auto Run per INI";
            this.autoRunPerINIToolStripMenuItem.Click += new System.EventHandler(this.autoRunPerINIToolStripMenuItem_Click);
            // 
            // systemGainToolStripMenuItem
            // 
            this.systemGainToolStripMenuItem.Name = "systemGainToolStripMenuItem";
            this.systemGainToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.systemGainToolStripMenuItem.Text = "System Gain";
            this.systemGainToolStripMenuItem.Click += new System.EventHandler(this.systemGainToolStripMenuItem_Click);
            // 
            // pDCToolStripMenuItem
            // 
            this.pDCToolStripMenuItem.Name = "pDCToolStripMenuItem";
            this.pDCToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.pDCToolStripMenuItem.Text = "Pixel Defects";
            this.pDCToolStripMenuItem.Click += new System.EventHandler(this.pDCToolStripMenuItem_Click);
            // 
            // sUBToolStripMenuItem
            // 
            this.sUBToolStripMenuItem.Name = "sUBToolStripMenuItem";
            this.sUBToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.sUBToolStripMenuItem.Text = "Auto Substrate";
            this.sUBToolStripMenuItem.Click += new System.EventHandler(this.sUBToolStripMenuItem_Click);
            // 
            // stdDevToolStripMenuItem
            // 
            this.stdDevToolStripMenuItem.Name = "stdDevToolStripMenuItem";
            this.stdDevToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.stdDevToolStripMenuItem.Text = "Std Dev";
            this.stdDevToolStripMenuItem.Click += new System.EventHandler(this.stdDevToolStripMenuItem_Click);
            // 
            // fFTToolStripMenuItem2
            // 
            this.fFTToolStripMenuItem2.Name = "fFTToolStripMenuItem2";
            this.fFTToolStripMenuItem2.Size = new System.Drawing.Size(162, 22);
            // 
            // softTriggerToolStripMenuItem
            // 
            this.softTriggerToolStripMenuItem.Name = "softTriggerToolStripMenuItem";
            this.softTriggerToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.softTriggerToolStripMenuItem.Text = "Soft Trigger";
            this.softTriggerToolStripMenuItem.Click += new System.EventHandler(this.softTriggerToolStripMenuItem_Click);
            // 
            // substrateToolStripMenuItem
            // 
            this.substrateToolStripMenuItem.Name = "substrateToolStripMenuItem";
            this.substrateToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.substrateToolStripMenuItem.Text = "Substrate";
            this.substrateToolStripMenuItem.Click += new System.EventHandler(this.substrateToolStripMenuItem_Click);
            // 
            // lightPanelToolStripMenuItem
            // 
            this.lightPanelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onToolStripMenuItem,
            this.offToolStripMenuItem});
            this.lightPanelToolStripMenuItem.Name = "lightPanelToolStripMenuItem";
            this.lightPanelToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.lightPanelToolStripMenuItem.Text = "Light Panel";
            // 
            // onToolStripMenuItem
            // 
            this.onToolStripMenuItem.Name = "onToolStripMenuItem";
            this.onToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
            this.onToolStripMenuItem.Text = "On";
            this.onToolStripMenuItem.Click += new System.EventHandler(this.onToolStripMenuItem_Click);
            // 
            // offToolStripMenuItem
            // 
            this.offToolStripMenuItem.Name = "offToolStripMenuItem";
            this.offToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
            this.offToolStripMenuItem.Text = "Off";
            this.offToolStripMenuItem.Click += new System.EventHandler(this.offToolStripMenuItem_Click);
            // 
            // cameraPowerToolStripMenuItem
            // 
            this.cameraPowerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onToolStripMenuItem1,
            this.offToolStripMenuItem1});
            this.cameraPowerToolStripMenuItem.Name = "cameraPowerToolStripMenuItem";
            this.cameraPowerToolStripMenuItem.Size = new System.Drawing.Size(96, 20);
            this.cameraPowerToolStripMenuItem.Text = "Camera Power";
            // 
            // onToolStripMenuItem1
            // 
            this.onToolStripMenuItem1.Name = "onToolStripMenuItem1";
            this.onToolStripMenuItem1.Size = new System.Drawing.Size(91, 22);
            this.onToolStripMenuItem1.Text = "On";
            this.onToolStripMenuItem1.Click += new System.EventHandler(this.onToolStripMenuItem1_Click);
            // 
            // offToolStripMenuItem1
            // 
            this.offToolStripMenuItem1.Name = "offToolStripMenuItem1";
            this.offToolStripMenuItem1.Size = new System.Drawing.Size(91, 22);
            this.offToolStripMenuItem1.Text = "Off";
            this.offToolStripMenuItem1.Click += new System.EventHandler(this.offToolStripMenuItem1_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.versionToolStripMenuItem.Text = "Version";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // LiveToolStripMenuItem
            // 
            this.LiveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fFTToolStripMenuItem,
            this.tuningHelpToolStripMenuItem});
            this.LiveToolStripMenuItem.Name = "LiveToolStripMenuItem";
            this.LiveToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.LiveToolStripMenuItem.Text = "Live Tools";
            // 
            // fFTToolStripMenuItem
            // 
            this.fFTToolStripMenuItem.Name = "fFTToolStripMenuItem";
            this.fFTToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.fFTToolStripMenuItem.Text = "FFT";
            this.fFTToolStripMenuItem.Click += new System.EventHandler(this.fFTToolStripMenuItem_Click);
            // 
            // tuningHelpToolStripMenuItem
            // 
            this.tuningHelpToolStripMenuItem.Name = "tuningHelpToolStripMenuItem";
            this.tuningHelpToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.tuningHelpToolStripMenuItem.Text = "Tuning Help";
            this.tuningHelpToolStripMenuItem.Click += new System.EventHandler(this.tuningHelpToolStripMenuItem_Click);
            // 
            // FrmViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1079, 464);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmViewer";
            this.Text = "Imaging Window";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmViewer_FormClosing);
            this.Load += new System.EventHandler(this.FrmViewer_Load_1);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace selsaVel
{
    /// <summary>
    /// Shown beside the viewer during an auto run; each test's box is ticked when it has run.
    /// </summary>
    public class frmTestProgress : Form
    {
        /// <summary>
        /// The latest instance; each new form replaces it.
        /// </summary>
        static public frmTestProgress Progressinstance;

        private CheckBox chkLin;
        private CheckBox chkSUB;
        private CheckBox chkPTC;
        private CheckBox chkGAIN;
        private CheckBox chkPDC;
        private CheckBox chkCOC;
        private CheckBox chkReport;

        public frmTestProgress()
        {
            InitializeComponent();
            Progressinstance = this;
        }

        /// <summary>
        /// Refresh paints the tick at once, as the run holds the UI thread between its DoEvents
        /// calls.
        /// </summary>
        public bool checkLin { get { return chkLin.Checked; } set { chkLin.Checked = value; chkLin.Refresh(); } }
        public bool checkSUB { get { return chkSUB.Checked; } set { chkSUB.Checked = value; chkSUB.Refresh(); } }
        public bool checkPTC { get { return chkPTC.Checked; } set { chkPTC.Checked = value; chkPTC.Refresh(); } }
        public bool checkGAIN { get { return chkGAIN.Checked; } set { chkGAIN.Checked = value; chkGAIN.Refresh(); } }
        public bool checkPDC { get { return chkPDC.Checked; } set { chkPDC.Checked = value; chkPDC.Refresh(); } }
        public bool checkCOC { get { return chkCOC.Checked; } set { chkCOC.Checked = value; chkCOC.Refresh(); } }
        public bool checkReport { get { return chkReport.Checked; } set { chkReport.Checked = value; chkReport.Refresh(); } }

        /// <summary>
        /// AutoCheck is off below, so clicks never change a box; only the check setters do.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkLin = new CheckBox();
            this.chkSUB = new CheckBox();
            this.chkPTC = new CheckBox();
            this.chkGAIN = new CheckBox();
            this.chkPDC = new CheckBox();
            this.chkCOC = new CheckBox();
            this.chkReport = new CheckBox();
            this.SuspendLayout();

            CheckBox[] boxes = { chkLin, chkSUB, chkPTC, chkGAIN, chkPDC, chkCOC, chkReport };
            string[] names = { "Linearity", "Substrate", "PTC", "System Gain", "Pixel Defects", "COC", "Report" };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Location = new Point(15, 12 + 24 * i);
                boxes[i].Size = new Size(160, 20);
                boxes[i].Text = names[i];
                boxes[i].AutoCheck = false;
                this.Controls.Add(boxes[i]);
            }

            this.ClientSize = new Size(190, 185);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "frmTestProgress";
            this.Text = "Test Progress";
            this.ResumeLayout(false);
        }
    }
}

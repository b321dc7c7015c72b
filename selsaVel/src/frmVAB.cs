/*
 * Lets the user read and write the camera's substrate voltage through CameraFunctions.Common,
 * passing camera_family on every call so each call goes to whatever camera family is stored there
 * at that moment. Read copies the returned text straight into the box. Set parses the box as a
 * float, writes that value, then reads again through the same path as Read. The box is first
 * filled when the window loads, because Load is wired to the same handler as the Read button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace selsaVel
{
    /// <summary>
    /// The substrate voltage (VAB) window: Read shows the camera's substrate voltage, Set writes
    /// the typed value and shows the value read back.
    /// </summary>
    public class frmVAB : Form
    {
        public TextBox txtVAB;
        public Button cmdRead;
        public Button cmdSet;

        public frmVAB()
        {
            Label lblVAB = new Label();
            lblVAB.Text = "Substrate (V)";
            lblVAB.Location = new Point(12, 15);
            lblVAB.Size = new Size(90, 20);

            txtVAB = new TextBox();
            txtVAB.Location = new Point(105, 12);
            txtVAB.Size = new Size(80, 20);

            cmdRead = new Button();
            cmdRead.Text = "Read";
            cmdRead.Location = new Point(12, 45);
            cmdRead.Size = new Size(80, 25);
            cmdRead.Click += new EventHandler(cmdRead_Click);

            cmdSet = new Button();
            cmdSet.Text = "Set";
            cmdSet.Location = new Point(105, 45);
            cmdSet.Size = new Size(80, 25);
            cmdSet.Click += new EventHandler(cmdSet_Click);

            Controls.Add(lblVAB);
            Controls.Add(txtVAB);
            Controls.Add(cmdRead);
            Controls.Add(cmdSet);
            Text = "Substrate Voltage";
            ClientSize = new Size(200, 85);
            // The Read handler ignores sender and e, so it can serve as the Load handler too.
            // Without this line the box would stay empty until Read or Set is clicked.
            Load += new EventHandler(cmdRead_Click);
        }

        private void cmdRead_Click(object sender, EventArgs e)
        {
            txtVAB.Text = CameraFunctions.Common.get_sub_voltage(CameraFunctions.Common.camera_family);
        }

        private void cmdSet_Click(object sender, EventArgs e)
        {
            // float.Parse uses the current culture, so "12.5" or "12,5" may be the valid form
            // depending on the machine. Empty or non-numeric text throws before set_sub_voltage is
            // called, so nothing is written and the typed text stays in the box.
            CameraFunctions.Common.set_sub_voltage(CameraFunctions.Common.camera_family, float.Parse(txtVAB.Text));
            txtVAB.Text = CameraFunctions.Common.get_sub_voltage(CameraFunctions.Common.camera_family);
        }
    }
}

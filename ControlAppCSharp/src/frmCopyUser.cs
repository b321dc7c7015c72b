/*
 * Lets the user copy a factory entry onto a user slot of a camera, working through the strings and
 * var helpers. On load, slots below `user` fill the source list and the remaining slots, up to
 * eight, fill the destination list, each labelled through GetUserName. cmdCopy_Click needs a
 * selection in both lists and asks for confirmation. It then sends a write command chosen by the
 * revision prefix and source index, and writes the destination's earlier name back with
 * SaveUserName. Destination list index i stands for slot i + user, so Load and cmdCopy_Click must
 * compute user the same way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SerialFunctions;
using Global;

namespace ControlAppCSharp
{
    public class frmCopyUser : Form
    {
        /// <summary>
        /// Set when the matching list raises SelectedIndexChanged; cmdCopy_Click acts only when
        /// both flags are true.
        /// </summary>
        bool CopyTo_flag;
        bool CopyFrom_flag;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox listBoxCopyFrom;
        private System.Windows.Forms.ListBox listBoxCopyTo;
        private System.Windows.Forms.Button cmdCopy;
        private System.Windows.Forms.Label label1;

        public frmCopyUser()
        {
            InitializeComponent();
        }

        private void frmCopyUser_Load(object sender, EventArgs e)
        {


            Int64 b;
            // sensors is the total slot count; user is the number of source slots. By default
            // sources are slots 0–1 and destinations 2–7; with the 0x55 prefix, source is slot 0
            // and destinations are 1–7.
            Int64 sensors = 8;
            Int64 user = 2;

            // Parsing the first two characters of MicroRevison as hex throws if they are not hex
            // digits.
            if (Int64.Parse(strings.left(var.MicroRevison, 2),System.Globalization.NumberStyles.HexNumber)==0x55)
            {
                user = 1;
            }

            label1.Text = "";
            // Filling only an empty list keeps a repeated Load from adding duplicate entries.
            if (listBoxCopyFrom.Items.Count == 0)
            {
                for (b = 0; b < user; b++)
                {
                    listBoxCopyFrom.Items.Add(GetUserName(b));
                }

                for (b = user; b < sensors; b++)
                {
                    listBoxCopyTo.Items.Add(GetUserName(b));
                }
            }
        }

        /// <summary>
        /// Each slot owns a 2048-long block, with the name's addresses at offsets 544 and 736
        /// inside it; for slot 3 these are 6688 and 6880. An empty read falls back to "USER #3".
        /// </summary>
        private string GetUserName(long user)
        {
            string UserName;
            string String;
            Int64 Address1;
            Int64 Address;
            Int64 TotalLen = 2048;
            Int64 StringLen = 512;
            Int64 StartOfStr2 = 224;
            Int64 StartOfStr = 32;
            Int64 WordLen = 64;

            String = "USER #" + user.ToString("");
            Address1 = (user * TotalLen) + (StringLen+StartOfStr);
            Address = (user * TotalLen) + (StringLen + StartOfStr2);
            UserName = strings.ReadCameraString(Address1, Address, "Get String", WordLen);
            if (UserName == "")
            {
                UserName = String;
            }
            return UserName;
        }

        private void cmdCopy_Click(object sender, EventArgs e)
        {
            int a;
            int b;
            Int64 user = 2;


            // Same prefix test as in Load; temp is kept to choose the command below.
            Int64 temp = Int64.Parse(strings.left(var.MicroRevison, 2), System.Globalization.NumberStyles.HexNumber);

            if (temp == 0x55)
            {
                user = 1;
            }


            // The shared timeout is saved, raised to 30000 for the copy, and restored at the end
            // whether or not a copy was made.
            a = var.timeout;
            var.timeout = 30000;
            if ((CopyTo_flag && CopyFrom_flag))
            {
                if (MessageBox.Show("Copying " + GetUserName(listBoxCopyFrom.SelectedIndex) + " to " + GetUserName(listBoxCopyTo.SelectedIndex + user), "Copying User", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    string us;
                    string username;
                    // The destination's current name is read first so SaveUserName can write it
                    // back once the copy command is sent.
                    username = GetUserName(listBoxCopyTo.SelectedIndex + user);
                    label1.Text = (("Camera is copying Factory to User.  Please wait......"));
                    cmdCopy.Enabled = false;
                    // List index plus user gives the slot; with user 2, destination index 0 is
                    // slot 2. The slot number becomes hex text passed through Make_4 as the
                    // command data.
                    b = listBoxCopyTo.SelectedIndex + (int)user;
                    us = strings.Make_4(b.ToString("X"));

                    // Command 22 goes out for the 0x55 prefix or for source index 0; any other
                    // source index sends 23.
                    if (temp == 0x55)  //single user camera
                    {
                        strings.WriteCamera("03", "22", us, "Factory Single to User");
                    }
                    else
                    {
                        if (listBoxCopyFrom.SelectedIndex==0)
                        {
                            strings.WriteCamera("03", "22", us, "Factory Single to User");
                        }
                        else
                        {
                            strings.WriteCamera("03", "23", us, "Factory Dual to User");
                        }


                    }
                    

                    SaveUserName(listBoxCopyTo.SelectedIndex + (int)user, username);
                    cmdCopy.Enabled = true;
                    label1.Text = ("Copy Factory to User Complete!");
                }

            }
            var.timeout = a;
        }

        /// <summary>
        /// Uses the same block addressing as GetUserName; an empty name is replaced with the "USER
        /// #n" default before it is written.
        /// </summary>
        private void SaveUserName(Int64 user, string str)
        {
            string SaveString;
            Int64 Address1;
            Int64 Address;
            Int64 TotalLen = 2048;
            Int64 StringLen = 512;
            Int64 StartOfStr2 = 224;
            Int64 StartOfStr = 32;
            Int64 WordLen = 64;
            if (str == "")
            {
                SaveString = "USER #" + user.ToString("");
            }
            else
            {
                SaveString = str;
            }

            Address1 = (user * TotalLen) + (StringLen + StartOfStr);
            Address = (user * TotalLen) + (StringLen + StartOfStr2);

            strings.WriteCameraString(Address1, Address, SaveString, "Write User Name", WordLen);
        }

        private void listBoxCopyFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            CopyFrom_flag = true;
        }

        private void listBoxCopyTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            CopyTo_flag = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBoxCopyFrom = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listBoxCopyTo = new System.Windows.Forms.ListBox();
            this.cmdCopy = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxCopyFrom);
            this.groupBox1.Location = new System.Drawing.Point(12, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(164, 213);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Copy From Factory";
            // 
            // listBoxCopyFrom
            // 
            this.listBoxCopyFrom.FormattingEnabled = true;
            this.listBoxCopyFrom.Location = new System.Drawing.Point(6, 19);
            this.listBoxCopyFrom.Name = "listBoxCopyFrom";
            this.listBoxCopyFrom.Size = new System.Drawing.Size(151, 186);
            this.listBoxCopyFrom.TabIndex = 2;
            this.listBoxCopyFrom.SelectedIndexChanged += new System.EventHandler(this.listBoxCopyFrom_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listBoxCopyTo);
            this.groupBox2.Location = new System.Drawing.Point(247, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(166, 213);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Copy To User";
            // 
            // listBoxCopyTo
            // 
            this.listBoxCopyTo.FormattingEnabled = true;
            this.listBoxCopyTo.Location = new System.Drawing.Point(6, 19);
            this.listBoxCopyTo.Name = "listBoxCopyTo";
            this.listBoxCopyTo.Size = new System.Drawing.Size(151, 186);
            this.listBoxCopyTo.TabIndex = 3;
            this.listBoxCopyTo.SelectedIndexChanged += new System.EventHandler(this.listBoxCopyTo_SelectedIndexChanged);
            // 
            // cmdCopy
            // 
            this.cmdCopy.Location = new System.Drawing.Point(182, 123);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new System.Drawing.Size(59, 31);
            this.cmdCopy.TabIndex = 2;
            this.cmdCopy.Text = "Copy";
            this.cmdCopy.UseVisualStyleBackColor = true;
            this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Century Schoolbook", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 255);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "txtStatus";
            // 
            // frmCopyUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 327);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdCopy);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmCopyUser";
            this.Text = "frmCopyUser";
            this.Load += new System.EventHandler(this.frmCopyUser_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

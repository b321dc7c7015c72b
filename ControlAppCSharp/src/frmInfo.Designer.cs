namespace ControlAppCSharp {
  public partial class frmInfo : System.Windows.Forms.Form {

    #region Methods

    private void InitializeComponent() {
      groupBox1 = new System.Windows.Forms.GroupBox();
      richtxtNotesSD = new System.Windows.Forms.RichTextBox();
      cmdRead = new System.Windows.Forms.Button();
      cmdWrite = new System.Windows.Forms.Button();
      label10 = new System.Windows.Forms.Label();
      txtClock_Rate = new System.Windows.Forms.TextBox();
      label9 = new System.Windows.Forms.Label();
      txtTGMinor = new System.Windows.Forms.TextBox();
      label8 = new System.Windows.Forms.Label();
      txtFPGARev = new System.Windows.Forms.TextBox();
      label7 = new System.Windows.Forms.Label();
      label6 = new System.Windows.Forms.Label();
      txtuCMinor = new System.Windows.Forms.TextBox();
      label5 = new System.Windows.Forms.Label();
      txtMicro = new System.Windows.Forms.TextBox();
      label4 = new System.Windows.Forms.Label();
      txtHardwareRev = new System.Windows.Forms.TextBox();
      label3 = new System.Windows.Forms.Label();
      txtModel = new System.Windows.Forms.TextBox();
      label2 = new System.Windows.Forms.Label();
      txtSubstrate = new System.Windows.Forms.TextBox();
      txtSensorSN = new System.Windows.Forms.TextBox();
      label1 = new System.Windows.Forms.Label();
      txtSN = new System.Windows.Forms.TextBox();
      groupBox2 = new System.Windows.Forms.GroupBox();
      label90 = new System.Windows.Forms.Label();
      txtBlackLen = new System.Windows.Forms.TextBox();
      label89 = new System.Windows.Forms.Label();
      txtBlackStart = new System.Windows.Forms.TextBox();
      label88 = new System.Windows.Forms.Label();
      txtHblkLen = new System.Windows.Forms.TextBox();
      label87 = new System.Windows.Forms.Label();
      label86 = new System.Windows.Forms.Label();
      txtFPGA_FVAL = new System.Windows.Forms.TextBox();
      label85 = new System.Windows.Forms.Label();
      txtFPGA_LVAL = new System.Windows.Forms.TextBox();
      label84 = new System.Windows.Forms.Label();
      label83 = new System.Windows.Forms.Label();
      label82 = new System.Windows.Forms.Label();
      txtFPGA_HCLK_ST = new System.Windows.Forms.TextBox();
      txtFPGA_HCLK_DT = new System.Windows.Forms.TextBox();
      label24 = new System.Windows.Forms.Label();
      cmdSysRead = new System.Windows.Forms.Button();
      cmdSysWrite = new System.Windows.Forms.Button();
      label22 = new System.Windows.Forms.Label();
      txtT_B_CrackLoc = new System.Windows.Forms.TextBox();
      label21 = new System.Windows.Forms.Label();
      txtL_R_CrackLoc = new System.Windows.Forms.TextBox();
      label20 = new System.Windows.Forms.Label();
      txtSNR_Size = new System.Windows.Forms.TextBox();
      label19 = new System.Windows.Forms.Label();
      txtSNR_Right = new System.Windows.Forms.TextBox();
      label18 = new System.Windows.Forms.Label();
      txtSNR_Left = new System.Windows.Forms.TextBox();
      label17 = new System.Windows.Forms.Label();
      txtTROSize = new System.Windows.Forms.TextBox();
      label16 = new System.Windows.Forms.Label();
      txtTRORightStart = new System.Windows.Forms.TextBox();
      label15 = new System.Windows.Forms.Label();
      txtTROLeftStart = new System.Windows.Forms.TextBox();
      label14 = new System.Windows.Forms.Label();
      txtFVALStop = new System.Windows.Forms.TextBox();
      label13 = new System.Windows.Forms.Label();
      txtFVALStart = new System.Windows.Forms.TextBox();
      label12 = new System.Windows.Forms.Label();
      txtLVALStop = new System.Windows.Forms.TextBox();
      label11 = new System.Windows.Forms.Label();
      txtLVALStart = new System.Windows.Forms.TextBox();
      groupBox3 = new System.Windows.Forms.GroupBox();
      label75 = new System.Windows.Forms.Label();
      label71 = new System.Windows.Forms.Label();
      label54 = new System.Windows.Forms.Label();
      txtInternalLVALLenQ = new System.Windows.Forms.TextBox();
      label53 = new System.Windows.Forms.Label();
      txtInternalFVALLenQ = new System.Windows.Forms.TextBox();
      label52 = new System.Windows.Forms.Label();
      label50 = new System.Windows.Forms.Label();
      label46 = new System.Windows.Forms.Label();
      txtSNR_RIGHT_AFED_Q = new System.Windows.Forms.TextBox();
      label51 = new System.Windows.Forms.Label();
      txtFVAL_STOP_OS_Q = new System.Windows.Forms.TextBox();
      txtSNR_LEFT_AFEC_Q = new System.Windows.Forms.TextBox();
      label47 = new System.Windows.Forms.Label();
      txtFVAL_START_OS_Q = new System.Windows.Forms.TextBox();
      label48 = new System.Windows.Forms.Label();
      txtLVAL_STOP_OS_Q = new System.Windows.Forms.TextBox();
      label49 = new System.Windows.Forms.Label();
      txtLVAL_START_OS_Q = new System.Windows.Forms.TextBox();
      label23 = new System.Windows.Forms.Label();
      txtPDM_V_OFFSET_Q = new System.Windows.Forms.TextBox();
      label25 = new System.Windows.Forms.Label();
      txtPDM_H_OFFSET_Q = new System.Windows.Forms.TextBox();
      cmdEEReadQuad = new System.Windows.Forms.Button();
      cmdEEWriteQuad = new System.Windows.Forms.Button();
      label28 = new System.Windows.Forms.Label();
      txtSNR_RIGHT_AFEB_Q = new System.Windows.Forms.TextBox();
      label29 = new System.Windows.Forms.Label();
      txtSNR_LEFT_AFEA_Q = new System.Windows.Forms.TextBox();
      label30 = new System.Windows.Forms.Label();
      txt_TRO_SIZE_Q = new System.Windows.Forms.TextBox();
      label31 = new System.Windows.Forms.Label();
      txt_TRO_RIGHT_START_Q = new System.Windows.Forms.TextBox();
      label32 = new System.Windows.Forms.Label();
      txt_TRO_LEFT_START_Q = new System.Windows.Forms.TextBox();
      label33 = new System.Windows.Forms.Label();
      txtFVAL_STOP_Q = new System.Windows.Forms.TextBox();
      label34 = new System.Windows.Forms.Label();
      txtFVAL_START_Q = new System.Windows.Forms.TextBox();
      txtLVAL_START_Q = new System.Windows.Forms.TextBox();
      label35 = new System.Windows.Forms.Label();
      txtLVAL_STOP_Q = new System.Windows.Forms.TextBox();
      label36 = new System.Windows.Forms.Label();
      groupBox4 = new System.Windows.Forms.GroupBox();
      label80 = new System.Windows.Forms.Label();
      label73 = new System.Windows.Forms.Label();
      label59 = new System.Windows.Forms.Label();
      label55 = new System.Windows.Forms.Label();
      txtInternalLVALLenDT = new System.Windows.Forms.TextBox();
      txtFVAL_STOP_OS_DT = new System.Windows.Forms.TextBox();
      label60 = new System.Windows.Forms.Label();
      label56 = new System.Windows.Forms.Label();
      txtInternalFVALLenDT = new System.Windows.Forms.TextBox();
      label61 = new System.Windows.Forms.Label();
      txtFVAL_START_OS_DT = new System.Windows.Forms.TextBox();
      label57 = new System.Windows.Forms.Label();
      txtLVAL_STOP_OS_DT = new System.Windows.Forms.TextBox();
      label58 = new System.Windows.Forms.Label();
      txtLVAL_START_OS_DT = new System.Windows.Forms.TextBox();
      label26 = new System.Windows.Forms.Label();
      txtPDM_V_OFFSET_DT = new System.Windows.Forms.TextBox();
      label27 = new System.Windows.Forms.Label();
      txtPDM_H_OFFSET_DT = new System.Windows.Forms.TextBox();
      cmdEEReadDual = new System.Windows.Forms.Button();
      cmdEEWriteDual = new System.Windows.Forms.Button();
      label37 = new System.Windows.Forms.Label();
      txtSNR_RIGHT_DT = new System.Windows.Forms.TextBox();
      label38 = new System.Windows.Forms.Label();
      txtSNR_LEFT_DT = new System.Windows.Forms.TextBox();
      label39 = new System.Windows.Forms.Label();
      txt_TRO_SIZE_DT = new System.Windows.Forms.TextBox();
      label40 = new System.Windows.Forms.Label();
      txt_TRO_RIGHT_START_DT = new System.Windows.Forms.TextBox();
      label41 = new System.Windows.Forms.Label();
      txt_TRO_LEFT_START_DT = new System.Windows.Forms.TextBox();
      txtLVAL_START_DT = new System.Windows.Forms.TextBox();
      label42 = new System.Windows.Forms.Label();
      txtFVAL_STOP_DT = new System.Windows.Forms.TextBox();
      label43 = new System.Windows.Forms.Label();
      txtFVAL_START_DT = new System.Windows.Forms.TextBox();
      label44 = new System.Windows.Forms.Label();
      txtLVAL_STOP_DT = new System.Windows.Forms.TextBox();
      label45 = new System.Windows.Forms.Label();
      groupBox5 = new System.Windows.Forms.GroupBox();
      label81 = new System.Windows.Forms.Label();
      label74 = new System.Windows.Forms.Label();
      label62 = new System.Windows.Forms.Label();
      label63 = new System.Windows.Forms.Label();
      txtInternalLVALLenST = new System.Windows.Forms.TextBox();
      txtFVAL_STOP_OS_ST = new System.Windows.Forms.TextBox();
      label64 = new System.Windows.Forms.Label();
      label65 = new System.Windows.Forms.Label();
      txtInternalFVALLenST = new System.Windows.Forms.TextBox();
      label66 = new System.Windows.Forms.Label();
      txtFVAL_START_OS_ST = new System.Windows.Forms.TextBox();
      label67 = new System.Windows.Forms.Label();
      txtLVAL_STOP_OS_ST = new System.Windows.Forms.TextBox();
      label68 = new System.Windows.Forms.Label();
      txtLVAL_START_OS_ST = new System.Windows.Forms.TextBox();
      label69 = new System.Windows.Forms.Label();
      txtPDM_V_OFFSET_ST = new System.Windows.Forms.TextBox();
      label70 = new System.Windows.Forms.Label();
      txtPDM_H_OFFSET_ST = new System.Windows.Forms.TextBox();
      cmdEEReadSingle = new System.Windows.Forms.Button();
      cmdEEWriteSingle = new System.Windows.Forms.Button();
      label72 = new System.Windows.Forms.Label();
      txt_SNR_ST = new System.Windows.Forms.TextBox();
      label76 = new System.Windows.Forms.Label();
      txtFVAL_STOP_ST = new System.Windows.Forms.TextBox();
      label77 = new System.Windows.Forms.Label();
      txtFVAL_START_ST = new System.Windows.Forms.TextBox();
      label78 = new System.Windows.Forms.Label();
      txtLVAL_STOP_ST = new System.Windows.Forms.TextBox();
      label79 = new System.Windows.Forms.Label();
      txtLVAL_START_ST = new System.Windows.Forms.TextBox();
      label91 = new System.Windows.Forms.Label();
      txtBinningOffset = new System.Windows.Forms.TextBox();
      groupBox1.SuspendLayout();
      groupBox2.SuspendLayout();
      groupBox3.SuspendLayout();
      groupBox4.SuspendLayout();
      groupBox5.SuspendLayout();
      SuspendLayout();
      //
      // groupBox1
      //
      groupBox1.Controls.Add(richtxtNotesSD);
      groupBox1.Controls.Add(cmdRead);
      groupBox1.Controls.Add(cmdWrite);
      groupBox1.Controls.Add(label10);
      groupBox1.Controls.Add(txtClock_Rate);
      groupBox1.Controls.Add(label9);
      groupBox1.Controls.Add(txtTGMinor);
      groupBox1.Controls.Add(label8);
      groupBox1.Controls.Add(txtFPGARev);
      groupBox1.Controls.Add(label7);
      groupBox1.Controls.Add(label6);
      groupBox1.Controls.Add(txtuCMinor);
      groupBox1.Controls.Add(label5);
      groupBox1.Controls.Add(txtMicro);
      groupBox1.Controls.Add(label4);
      groupBox1.Controls.Add(txtHardwareRev);
      groupBox1.Controls.Add(label3);
      groupBox1.Controls.Add(txtModel);
      groupBox1.Controls.Add(label2);
      groupBox1.Controls.Add(txtSubstrate);
      groupBox1.Controls.Add(txtSensorSN);
      groupBox1.Controls.Add(label1);
      groupBox1.Controls.Add(txtSN);
      groupBox1.Location = new System.Drawing.Point(12, 12);
      groupBox1.Name = "groupBox1";
      groupBox1.Size = new System.Drawing.Size(241, 669);
      groupBox1.TabIndex = 0;
      groupBox1.TabStop = false;
      groupBox1.Text = "Camer Information - EEPROM";
      //
      // richtxtNotesSD
      //
      richtxtNotesSD.Location = new System.Drawing.Point(6, 332);
      richtxtNotesSD.Name = "richtxtNotesSD";
      richtxtNotesSD.Size = new System.Drawing.Size(227, 303);
      richtxtNotesSD.TabIndex = 15;
      richtxtNotesSD.Text = "";
      //
      // cmdRead
      //
      cmdRead.Location = new System.Drawing.Point(119, 295);
      cmdRead.Name = "cmdRead";
      cmdRead.Size = new System.Drawing.Size(66, 20);
      cmdRead.TabIndex = 13;
      cmdRead.Text = "Read";
      cmdRead.UseVisualStyleBackColor = true;
      cmdRead.Click += new System.EventHandler(cmdRead_Click);
      //
      // cmdWrite
      //
      cmdWrite.Location = new System.Drawing.Point(20, 295);
      cmdWrite.Name = "cmdWrite";
      cmdWrite.Size = new System.Drawing.Size(66, 20);
      cmdWrite.TabIndex = 12;
      cmdWrite.Text = "Write";
      cmdWrite.UseVisualStyleBackColor = true;
      cmdWrite.Click += new System.EventHandler(cmdWrite_Click);
      //
      // label10
      //
      label10.AutoSize = true;
      label10.Location = new System.Drawing.Point(93, 256);
      label10.Name = "label10";
      label10.Size = new System.Drawing.Size(91, 13);
      label10.TabIndex = 11;
      label10.Text = "Clock Rate (MHz)";
      //
      // txtClock_Rate
      //
      txtClock_Rate.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtClock_Rate.Location = new System.Drawing.Point(6, 253);
      txtClock_Rate.Name = "txtClock_Rate";
      txtClock_Rate.Size = new System.Drawing.Size(81, 20);
      txtClock_Rate.TabIndex = 10;
      //
      // label9
      //
      label9.AutoSize = true;
      label9.Location = new System.Drawing.Point(93, 230);
      label9.Name = "label9";
      label9.Size = new System.Drawing.Size(87, 13);
      label9.TabIndex = 9;
      label9.Text = "FPGA Minor Rev";
      //
      // txtTGMinor
      //
      txtTGMinor.BackColor = System.Drawing.Color.White;
      txtTGMinor.Location = new System.Drawing.Point(6, 227);
      txtTGMinor.Name = "txtTGMinor";
      txtTGMinor.Size = new System.Drawing.Size(49, 20);
      txtTGMinor.TabIndex = 8;
      //
      // label8
      //
      label8.AutoSize = true;
      label8.Location = new System.Drawing.Point(93, 204);
      label8.Name = "label8";
      label8.Size = new System.Drawing.Size(87, 13);
      label8.TabIndex = 7;
      label8.Text = "FPGA Major Rev";
      //
      // txtFPGARev
      //
      txtFPGARev.BackColor = System.Drawing.Color.White;
      txtFPGARev.Location = new System.Drawing.Point(6, 201);
      txtFPGARev.Name = "txtFPGARev";
      txtFPGARev.Size = new System.Drawing.Size(49, 20);
      txtFPGARev.TabIndex = 6;
      //
      // label7
      //
      label7.AutoSize = true;
      label7.Location = new System.Drawing.Point(93, 178);
      label7.Name = "label7";
      label7.Size = new System.Drawing.Size(103, 13);
      label7.TabIndex = 5;
      label7.Text = "Controller Minor Rev";
      //
      // label6
      //
      label6.AutoSize = true;
      label6.Location = new System.Drawing.Point(93, 152);
      label6.Name = "label6";
      label6.Size = new System.Drawing.Size(103, 13);
      label6.TabIndex = 5;
      label6.Text = "Controller Major Rev";
      //
      // txtuCMinor
      //
      txtuCMinor.BackColor = System.Drawing.Color.White;
      txtuCMinor.Location = new System.Drawing.Point(6, 175);
      txtuCMinor.Name = "txtuCMinor";
      txtuCMinor.Size = new System.Drawing.Size(49, 20);
      txtuCMinor.TabIndex = 4;
      //
      // label5
      //
      label5.AutoSize = true;
      label5.Location = new System.Drawing.Point(93, 126);
      label5.Name = "label5";
      label5.Size = new System.Drawing.Size(92, 13);
      label5.TabIndex = 5;
      label5.Text = "Camera Hardware";
      //
      // txtMicro
      //
      txtMicro.BackColor = System.Drawing.Color.White;
      txtMicro.Location = new System.Drawing.Point(6, 149);
      txtMicro.Name = "txtMicro";
      txtMicro.Size = new System.Drawing.Size(49, 20);
      txtMicro.TabIndex = 4;
      //
      // label4
      //
      label4.AutoSize = true;
      label4.Location = new System.Drawing.Point(93, 100);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(75, 13);
      label4.TabIndex = 5;
      label4.Text = "Camera Model";
      //
      // txtHardwareRev
      //
      txtHardwareRev.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtHardwareRev.Location = new System.Drawing.Point(6, 123);
      txtHardwareRev.Name = "txtHardwareRev";
      txtHardwareRev.Size = new System.Drawing.Size(81, 20);
      txtHardwareRev.TabIndex = 4;
      //
      // label3
      //
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(93, 74);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(76, 13);
      label3.TabIndex = 3;
      label3.Text = "VAB Substrate";
      //
      // txtModel
      //
      txtModel.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtModel.Location = new System.Drawing.Point(6, 97);
      txtModel.Name = "txtModel";
      txtModel.Size = new System.Drawing.Size(81, 20);
      txtModel.TabIndex = 4;
      //
      // label2
      //
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(93, 48);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(69, 13);
      label2.TabIndex = 3;
      label2.Text = "Sensor Serial";
      //
      // txtSubstrate
      //
      txtSubstrate.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSubstrate.Location = new System.Drawing.Point(6, 71);
      txtSubstrate.Name = "txtSubstrate";
      txtSubstrate.Size = new System.Drawing.Size(81, 20);
      txtSubstrate.TabIndex = 2;
      //
      // txtSensorSN
      //
      txtSensorSN.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSensorSN.Location = new System.Drawing.Point(6, 45);
      txtSensorSN.Name = "txtSensorSN";
      txtSensorSN.Size = new System.Drawing.Size(81, 20);
      txtSensorSN.TabIndex = 2;
      //
      // label1
      //
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(93, 22);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(72, 13);
      label1.TabIndex = 1;
      label1.Text = "Camera Serial";
      //
      // txtSN
      //
      txtSN.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSN.Location = new System.Drawing.Point(6, 19);
      txtSN.Name = "txtSN";
      txtSN.Size = new System.Drawing.Size(81, 20);
      txtSN.TabIndex = 0;
      //
      // groupBox2
      //
      groupBox2.Controls.Add(label91);
      groupBox2.Controls.Add(txtBinningOffset);
      groupBox2.Controls.Add(label90);
      groupBox2.Controls.Add(txtBlackLen);
      groupBox2.Controls.Add(label89);
      groupBox2.Controls.Add(txtBlackStart);
      groupBox2.Controls.Add(label88);
      groupBox2.Controls.Add(txtHblkLen);
      groupBox2.Controls.Add(label87);
      groupBox2.Controls.Add(label86);
      groupBox2.Controls.Add(txtFPGA_FVAL);
      groupBox2.Controls.Add(label85);
      groupBox2.Controls.Add(txtFPGA_LVAL);
      groupBox2.Controls.Add(label84);
      groupBox2.Controls.Add(label83);
      groupBox2.Controls.Add(label82);
      groupBox2.Controls.Add(txtFPGA_HCLK_ST);
      groupBox2.Controls.Add(txtFPGA_HCLK_DT);
      groupBox2.Controls.Add(label24);
      groupBox2.Controls.Add(cmdSysRead);
      groupBox2.Controls.Add(cmdSysWrite);
      groupBox2.Controls.Add(label22);
      groupBox2.Controls.Add(txtT_B_CrackLoc);
      groupBox2.Controls.Add(label21);
      groupBox2.Controls.Add(txtL_R_CrackLoc);
      groupBox2.Controls.Add(label20);
      groupBox2.Controls.Add(txtSNR_Size);
      groupBox2.Controls.Add(label19);
      groupBox2.Controls.Add(txtSNR_Right);
      groupBox2.Controls.Add(label18);
      groupBox2.Controls.Add(txtSNR_Left);
      groupBox2.Controls.Add(label17);
      groupBox2.Controls.Add(txtTROSize);
      groupBox2.Controls.Add(label16);
      groupBox2.Controls.Add(txtTRORightStart);
      groupBox2.Controls.Add(label15);
      groupBox2.Controls.Add(txtTROLeftStart);
      groupBox2.Controls.Add(label14);
      groupBox2.Controls.Add(txtFVALStop);
      groupBox2.Controls.Add(label13);
      groupBox2.Controls.Add(txtFVALStart);
      groupBox2.Controls.Add(label12);
      groupBox2.Controls.Add(txtLVALStop);
      groupBox2.Controls.Add(label11);
      groupBox2.Controls.Add(txtLVALStart);
      groupBox2.Location = new System.Drawing.Point(259, 12);
      groupBox2.Name = "groupBox2";
      groupBox2.Size = new System.Drawing.Size(169, 658);
      groupBox2.TabIndex = 1;
      groupBox2.TabStop = false;
      groupBox2.Text = "Current Camera Values";
      //
      // label90
      //
      label90.AutoSize = true;
      label90.Location = new System.Drawing.Point(61, 586);
      label90.Name = "label90";
      label90.Size = new System.Drawing.Size(55, 13);
      label90.TabIndex = 46;
      label90.Text = "Black Len";
      //
      // txtBlackLen
      //
      txtBlackLen.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtBlackLen.Location = new System.Drawing.Point(6, 583);
      txtBlackLen.Name = "txtBlackLen";
      txtBlackLen.Size = new System.Drawing.Size(44, 20);
      txtBlackLen.TabIndex = 45;
      //
      // label89
      //
      label89.AutoSize = true;
      label89.Location = new System.Drawing.Point(61, 565);
      label89.Name = "label89";
      label89.Size = new System.Drawing.Size(57, 13);
      label89.TabIndex = 44;
      label89.Text = "Black start";
      //
      // txtBlackStart
      //
      txtBlackStart.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtBlackStart.Location = new System.Drawing.Point(6, 561);
      txtBlackStart.Name = "txtBlackStart";
      txtBlackStart.Size = new System.Drawing.Size(44, 20);
      txtBlackStart.TabIndex = 43;
      //
      // label88
      //
      label88.AutoSize = true;
      label88.Location = new System.Drawing.Point(61, 542);
      label88.Name = "label88";
      label88.Size = new System.Drawing.Size(71, 13);
      label88.TabIndex = 42;
      label88.Text = "HBLK Length";
      //
      // txtHblkLen
      //
      txtHblkLen.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtHblkLen.Location = new System.Drawing.Point(6, 539);
      txtHblkLen.Name = "txtHblkLen";
      txtHblkLen.Size = new System.Drawing.Size(44, 20);
      txtHblkLen.TabIndex = 41;
      //
      // label87
      //
      label87.AutoSize = true;
      label87.ForeColor = System.Drawing.Color.BlueViolet;
      label87.Location = new System.Drawing.Point(57, 520);
      label87.Name = "label87";
      label87.Size = new System.Drawing.Size(79, 13);
      label87.TabIndex = 40;
      label87.Text = "AFE H Settings";
      //
      // label86
      //
      label86.AutoSize = true;
      label86.Location = new System.Drawing.Point(62, 496);
      label86.Name = "label86";
      label86.Size = new System.Drawing.Size(99, 13);
      label86.TabIndex = 39;
      label86.Text = "FPGA Int FVAL x84";
      //
      // txtFPGA_FVAL
      //
      txtFPGA_FVAL.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFPGA_FVAL.Location = new System.Drawing.Point(6, 493);
      txtFPGA_FVAL.Name = "txtFPGA_FVAL";
      txtFPGA_FVAL.Size = new System.Drawing.Size(44, 20);
      txtFPGA_FVAL.TabIndex = 38;
      //
      // label85
      //
      label85.AutoSize = true;
      label85.Location = new System.Drawing.Point(62, 470);
      label85.Name = "label85";
      label85.Size = new System.Drawing.Size(99, 13);
      label85.TabIndex = 37;
      label85.Text = "FPGA Int LVAL x98";
      //
      // txtFPGA_LVAL
      //
      txtFPGA_LVAL.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFPGA_LVAL.Location = new System.Drawing.Point(6, 467);
      txtFPGA_LVAL.Name = "txtFPGA_LVAL";
      txtFPGA_LVAL.Size = new System.Drawing.Size(44, 20);
      txtFPGA_LVAL.TabIndex = 36;
      //
      // label84
      //
      label84.AutoSize = true;
      label84.Location = new System.Drawing.Point(61, 444);
      label84.Name = "label84";
      label84.Size = new System.Drawing.Size(103, 13);
      label84.TabIndex = 35;
      label84.Text = "FPGA HCLK ST x82";
      //
      // label83
      //
      label83.AutoSize = true;
      label83.Location = new System.Drawing.Point(61, 418);
      label83.Name = "label83";
      label83.Size = new System.Drawing.Size(104, 13);
      label83.TabIndex = 34;
      label83.Text = "FPGA HCLK DT x80";
      //
      // label82
      //
      label82.AutoSize = true;
      label82.ForeColor = System.Drawing.Color.BlueViolet;
      label82.Location = new System.Drawing.Point(61, 395);
      label82.Name = "label82";
      label82.Size = new System.Drawing.Size(98, 13);
      label82.TabIndex = 33;
      label82.Text = "Internal Frame Cnts";
      //
      // txtFPGA_HCLK_ST
      //
      txtFPGA_HCLK_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFPGA_HCLK_ST.Location = new System.Drawing.Point(6, 441);
      txtFPGA_HCLK_ST.Name = "txtFPGA_HCLK_ST";
      txtFPGA_HCLK_ST.Size = new System.Drawing.Size(44, 20);
      txtFPGA_HCLK_ST.TabIndex = 32;
      //
      // txtFPGA_HCLK_DT
      //
      txtFPGA_HCLK_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFPGA_HCLK_DT.Location = new System.Drawing.Point(6, 414);
      txtFPGA_HCLK_DT.Name = "txtFPGA_HCLK_DT";
      txtFPGA_HCLK_DT.Size = new System.Drawing.Size(44, 20);
      txtFPGA_HCLK_DT.TabIndex = 31;
      //
      // label24
      //
      label24.AutoSize = true;
      label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      label24.ForeColor = System.Drawing.Color.Red;
      label24.Location = new System.Drawing.Point(57, 319);
      label24.Name = "label24";
      label24.Size = new System.Drawing.Size(60, 13);
      label24.TabIndex = 30;
      label24.Text = "TG6 Only";
      //
      // cmdSysRead
      //
      cmdSysRead.Location = new System.Drawing.Point(89, 613);
      cmdSysRead.Name = "cmdSysRead";
      cmdSysRead.Size = new System.Drawing.Size(66, 20);
      cmdSysRead.TabIndex = 27;
      cmdSysRead.Text = "Read";
      cmdSysRead.UseVisualStyleBackColor = true;
      cmdSysRead.Click += new System.EventHandler(cmdSysRead_Click);
      //
      // cmdSysWrite
      //
      cmdSysWrite.Location = new System.Drawing.Point(6, 613);
      cmdSysWrite.Name = "cmdSysWrite";
      cmdSysWrite.Size = new System.Drawing.Size(66, 20);
      cmdSysWrite.TabIndex = 26;
      cmdSysWrite.Text = "Write";
      cmdSysWrite.UseVisualStyleBackColor = true;
      cmdSysWrite.Click += new System.EventHandler(cmdSysWrite_Click);
      //
      // label22
      //
      label22.AutoSize = true;
      label22.Location = new System.Drawing.Point(61, 344);
      label22.Name = "label22";
      label22.Size = new System.Drawing.Size(99, 13);
      label22.TabIndex = 25;
      label22.Text = "T-B Crack Detector";
      //
      // txtT_B_CrackLoc
      //
      txtT_B_CrackLoc.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtT_B_CrackLoc.Location = new System.Drawing.Point(6, 341);
      txtT_B_CrackLoc.Name = "txtT_B_CrackLoc";
      txtT_B_CrackLoc.Size = new System.Drawing.Size(44, 20);
      txtT_B_CrackLoc.TabIndex = 24;
      //
      // label21
      //
      label21.AutoSize = true;
      label21.Location = new System.Drawing.Point(56, 297);
      label21.Name = "label21";
      label21.Size = new System.Drawing.Size(99, 13);
      label21.TabIndex = 23;
      label21.Text = "L-R Crack Detector";
      //
      // txtL_R_CrackLoc
      //
      txtL_R_CrackLoc.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtL_R_CrackLoc.Location = new System.Drawing.Point(6, 297);
      txtL_R_CrackLoc.Name = "txtL_R_CrackLoc";
      txtL_R_CrackLoc.Size = new System.Drawing.Size(44, 20);
      txtL_R_CrackLoc.TabIndex = 22;
      //
      // label20
      //
      label20.AutoSize = true;
      label20.Location = new System.Drawing.Point(56, 274);
      label20.Name = "label20";
      label20.Size = new System.Drawing.Size(53, 13);
      label20.TabIndex = 21;
      label20.Text = "SNR Size";
      //
      // txtSNR_Size
      //
      txtSNR_Size.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSNR_Size.Location = new System.Drawing.Point(6, 271);
      txtSNR_Size.Name = "txtSNR_Size";
      txtSNR_Size.Size = new System.Drawing.Size(44, 20);
      txtSNR_Size.TabIndex = 20;
      //
      // label19
      //
      label19.AutoSize = true;
      label19.Location = new System.Drawing.Point(56, 248);
      label19.Name = "label19";
      label19.Size = new System.Drawing.Size(58, 13);
      label19.TabIndex = 19;
      label19.Text = "SNR Right";
      //
      // txtSNR_Right
      //
      txtSNR_Right.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSNR_Right.Location = new System.Drawing.Point(6, 245);
      txtSNR_Right.Name = "txtSNR_Right";
      txtSNR_Right.Size = new System.Drawing.Size(44, 20);
      txtSNR_Right.TabIndex = 18;
      //
      // label18
      //
      label18.AutoSize = true;
      label18.Location = new System.Drawing.Point(56, 222);
      label18.Name = "label18";
      label18.Size = new System.Drawing.Size(51, 13);
      label18.TabIndex = 17;
      label18.Text = "SNR Left";
      //
      // txtSNR_Left
      //
      txtSNR_Left.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSNR_Left.Location = new System.Drawing.Point(6, 219);
      txtSNR_Left.Name = "txtSNR_Left";
      txtSNR_Left.Size = new System.Drawing.Size(44, 20);
      txtSNR_Left.TabIndex = 16;
      //
      // label17
      //
      label17.AutoSize = true;
      label17.Location = new System.Drawing.Point(56, 188);
      label17.Name = "label17";
      label17.Size = new System.Drawing.Size(90, 13);
      label17.TabIndex = 15;
      label17.Text = "Tap Reorder Size";
      //
      // txtTROSize
      //
      txtTROSize.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtTROSize.Location = new System.Drawing.Point(6, 186);
      txtTROSize.Name = "txtTROSize";
      txtTROSize.Size = new System.Drawing.Size(44, 20);
      txtTROSize.TabIndex = 14;
      //
      // label16
      //
      label16.AutoSize = true;
      label16.Location = new System.Drawing.Point(56, 163);
      label16.Name = "label16";
      label16.Size = new System.Drawing.Size(95, 13);
      label16.TabIndex = 13;
      label16.Text = "Tap Reorder Right";
      //
      // txtTRORightStart
      //
      txtTRORightStart.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtTRORightStart.Location = new System.Drawing.Point(6, 160);
      txtTRORightStart.Name = "txtTRORightStart";
      txtTRORightStart.Size = new System.Drawing.Size(44, 20);
      txtTRORightStart.TabIndex = 12;
      //
      // label15
      //
      label15.AutoSize = true;
      label15.Location = new System.Drawing.Point(56, 137);
      label15.Name = "label15";
      label15.Size = new System.Drawing.Size(88, 13);
      label15.TabIndex = 11;
      label15.Text = "Tap Reorder Left";
      //
      // txtTROLeftStart
      //
      txtTROLeftStart.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtTROLeftStart.Location = new System.Drawing.Point(6, 134);
      txtTROLeftStart.Name = "txtTROLeftStart";
      txtTROLeftStart.Size = new System.Drawing.Size(44, 20);
      txtTROLeftStart.TabIndex = 10;
      //
      // label14
      //
      label14.AutoSize = true;
      label14.Location = new System.Drawing.Point(56, 103);
      label14.Name = "label14";
      label14.Size = new System.Drawing.Size(58, 13);
      label14.TabIndex = 9;
      label14.Text = "FVAL Stop";
      //
      // txtFVALStop
      //
      txtFVALStop.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVALStop.Location = new System.Drawing.Point(6, 99);
      txtFVALStop.Name = "txtFVALStop";
      txtFVALStop.Size = new System.Drawing.Size(44, 20);
      txtFVALStop.TabIndex = 8;
      //
      // label13
      //
      label13.AutoSize = true;
      label13.Location = new System.Drawing.Point(56, 74);
      label13.Name = "label13";
      label13.Size = new System.Drawing.Size(58, 13);
      label13.TabIndex = 7;
      label13.Text = "FVAL Start";
      //
      // txtFVALStart
      //
      txtFVALStart.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVALStart.Location = new System.Drawing.Point(6, 73);
      txtFVALStart.Name = "txtFVALStart";
      txtFVALStart.Size = new System.Drawing.Size(44, 20);
      txtFVALStart.TabIndex = 6;
      //
      // label12
      //
      label12.AutoSize = true;
      label12.Location = new System.Drawing.Point(56, 48);
      label12.Name = "label12";
      label12.Size = new System.Drawing.Size(58, 13);
      label12.TabIndex = 5;
      label12.Text = "LVAL Stop";
      //
      // txtLVALStop
      //
      txtLVALStop.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVALStop.Location = new System.Drawing.Point(6, 47);
      txtLVALStop.Name = "txtLVALStop";
      txtLVALStop.Size = new System.Drawing.Size(44, 20);
      txtLVALStop.TabIndex = 4;
      //
      // label11
      //
      label11.AutoSize = true;
      label11.Location = new System.Drawing.Point(56, 20);
      label11.Name = "label11";
      label11.Size = new System.Drawing.Size(58, 13);
      label11.TabIndex = 3;
      label11.Text = "LVAL Start";
      //
      // txtLVALStart
      //
      txtLVALStart.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVALStart.Location = new System.Drawing.Point(6, 16);
      txtLVALStart.Name = "txtLVALStart";
      txtLVALStart.Size = new System.Drawing.Size(44, 20);
      txtLVALStart.TabIndex = 2;
      //
      // groupBox3
      //
      groupBox3.Controls.Add(label75);
      groupBox3.Controls.Add(label71);
      groupBox3.Controls.Add(label54);
      groupBox3.Controls.Add(txtInternalLVALLenQ);
      groupBox3.Controls.Add(label53);
      groupBox3.Controls.Add(txtInternalFVALLenQ);
      groupBox3.Controls.Add(label52);
      groupBox3.Controls.Add(label50);
      groupBox3.Controls.Add(label46);
      groupBox3.Controls.Add(txtSNR_RIGHT_AFED_Q);
      groupBox3.Controls.Add(label51);
      groupBox3.Controls.Add(txtFVAL_STOP_OS_Q);
      groupBox3.Controls.Add(txtSNR_LEFT_AFEC_Q);
      groupBox3.Controls.Add(label47);
      groupBox3.Controls.Add(txtFVAL_START_OS_Q);
      groupBox3.Controls.Add(label48);
      groupBox3.Controls.Add(txtLVAL_STOP_OS_Q);
      groupBox3.Controls.Add(label49);
      groupBox3.Controls.Add(txtLVAL_START_OS_Q);
      groupBox3.Controls.Add(label23);
      groupBox3.Controls.Add(txtPDM_V_OFFSET_Q);
      groupBox3.Controls.Add(label25);
      groupBox3.Controls.Add(txtPDM_H_OFFSET_Q);
      groupBox3.Controls.Add(cmdEEReadQuad);
      groupBox3.Controls.Add(cmdEEWriteQuad);
      groupBox3.Controls.Add(label28);
      groupBox3.Controls.Add(txtSNR_RIGHT_AFEB_Q);
      groupBox3.Controls.Add(label29);
      groupBox3.Controls.Add(txtSNR_LEFT_AFEA_Q);
      groupBox3.Controls.Add(label30);
      groupBox3.Controls.Add(txt_TRO_SIZE_Q);
      groupBox3.Controls.Add(label31);
      groupBox3.Controls.Add(txt_TRO_RIGHT_START_Q);
      groupBox3.Controls.Add(label32);
      groupBox3.Controls.Add(txt_TRO_LEFT_START_Q);
      groupBox3.Controls.Add(label33);
      groupBox3.Controls.Add(txtFVAL_STOP_Q);
      groupBox3.Controls.Add(label34);
      groupBox3.Controls.Add(txtFVAL_START_Q);
      groupBox3.Controls.Add(txtLVAL_START_Q);
      groupBox3.Controls.Add(label35);
      groupBox3.Controls.Add(txtLVAL_STOP_Q);
      groupBox3.Controls.Add(label36);
      groupBox3.Location = new System.Drawing.Point(434, 12);
      groupBox3.Name = "groupBox3";
      groupBox3.Size = new System.Drawing.Size(152, 658);
      groupBox3.TabIndex = 2;
      groupBox3.TabStop = false;
      groupBox3.Text = "Quad Tap";
      //
      // label75
      //
      label75.AutoSize = true;
      label75.ForeColor = System.Drawing.Color.BlueViolet;
      label75.Location = new System.Drawing.Point(67, 455);
      label75.Name = "label75";
      label75.Size = new System.Drawing.Size(75, 13);
      label75.TabIndex = 46;
      label75.Text = "Defect Offsets";
      //
      // label71
      //
      label71.AutoSize = true;
      label71.ForeColor = System.Drawing.Color.BlueViolet;
      label71.Location = new System.Drawing.Point(67, 319);
      label71.Name = "label71";
      label71.Size = new System.Drawing.Size(58, 13);
      label71.TabIndex = 45;
      label71.Text = "Over Scan";
      //
      // label54
      //
      label54.AutoSize = true;
      label54.Location = new System.Drawing.Point(56, 566);
      label54.Name = "label54";
      label54.Size = new System.Drawing.Size(92, 13);
      label54.TabIndex = 44;
      label54.Text = "Internal LVAL Len";
      //
      // txtInternalLVALLenQ
      //
      txtInternalLVALLenQ.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtInternalLVALLenQ.Location = new System.Drawing.Point(6, 563);
      txtInternalLVALLenQ.Name = "txtInternalLVALLenQ";
      txtInternalLVALLenQ.Size = new System.Drawing.Size(44, 20);
      txtInternalLVALLenQ.TabIndex = 43;
      //
      // label53
      //
      label53.AutoSize = true;
      label53.Location = new System.Drawing.Point(56, 592);
      label53.Name = "label53";
      label53.Size = new System.Drawing.Size(92, 13);
      label53.TabIndex = 42;
      label53.Text = "Internal FVAL Len";
      //
      // txtInternalFVALLenQ
      //
      txtInternalFVALLenQ.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtInternalFVALLenQ.Location = new System.Drawing.Point(6, 589);
      txtInternalFVALLenQ.Name = "txtInternalFVALLenQ";
      txtInternalFVALLenQ.Size = new System.Drawing.Size(44, 20);
      txtInternalFVALLenQ.TabIndex = 41;
      //
      // label52
      //
      label52.AutoSize = true;
      label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      label52.ForeColor = System.Drawing.Color.Red;
      label52.Location = new System.Drawing.Point(56, 538);
      label52.Name = "label52";
      label52.Size = new System.Drawing.Size(60, 13);
      label52.TabIndex = 40;
      label52.Text = "TG6 Only";
      //
      // label50
      //
      label50.AutoSize = true;
      label50.Location = new System.Drawing.Point(56, 298);
      label50.Name = "label50";
      label50.Size = new System.Drawing.Size(89, 13);
      label50.TabIndex = 23;
      label50.Text = "SNR Right AFED";
      //
      // label46
      //
      label46.AutoSize = true;
      label46.Location = new System.Drawing.Point(56, 426);
      label46.Name = "label46";
      label46.Size = new System.Drawing.Size(76, 13);
      label46.TabIndex = 39;
      label46.Text = "FVAL Stop OS";
      //
      // txtSNR_RIGHT_AFED_Q
      //
      txtSNR_RIGHT_AFED_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSNR_RIGHT_AFED_Q.Location = new System.Drawing.Point(6, 294);
      txtSNR_RIGHT_AFED_Q.Name = "txtSNR_RIGHT_AFED_Q";
      txtSNR_RIGHT_AFED_Q.Size = new System.Drawing.Size(44, 20);
      txtSNR_RIGHT_AFED_Q.TabIndex = 22;
      //
      // label51
      //
      label51.AutoSize = true;
      label51.Location = new System.Drawing.Point(56, 271);
      label51.Name = "label51";
      label51.Size = new System.Drawing.Size(81, 13);
      label51.TabIndex = 21;
      label51.Text = "SNR Left AFEC";
      //
      // txtFVAL_STOP_OS_Q
      //
      txtFVAL_STOP_OS_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_STOP_OS_Q.Location = new System.Drawing.Point(6, 422);
      txtFVAL_STOP_OS_Q.Name = "txtFVAL_STOP_OS_Q";
      txtFVAL_STOP_OS_Q.Size = new System.Drawing.Size(44, 20);
      txtFVAL_STOP_OS_Q.TabIndex = 38;
      //
      // txtSNR_LEFT_AFEC_Q
      //
      txtSNR_LEFT_AFEC_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSNR_LEFT_AFEC_Q.Location = new System.Drawing.Point(6, 268);
      txtSNR_LEFT_AFEC_Q.Name = "txtSNR_LEFT_AFEC_Q";
      txtSNR_LEFT_AFEC_Q.Size = new System.Drawing.Size(44, 20);
      txtSNR_LEFT_AFEC_Q.TabIndex = 20;
      //
      // label47
      //
      label47.AutoSize = true;
      label47.Location = new System.Drawing.Point(56, 397);
      label47.Name = "label47";
      label47.Size = new System.Drawing.Size(76, 13);
      label47.TabIndex = 37;
      label47.Text = "FVAL Start OS";
      //
      // txtFVAL_START_OS_Q
      //
      txtFVAL_START_OS_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_START_OS_Q.Location = new System.Drawing.Point(6, 394);
      txtFVAL_START_OS_Q.Name = "txtFVAL_START_OS_Q";
      txtFVAL_START_OS_Q.Size = new System.Drawing.Size(44, 20);
      txtFVAL_START_OS_Q.TabIndex = 36;
      //
      // label48
      //
      label48.AutoSize = true;
      label48.Location = new System.Drawing.Point(56, 371);
      label48.Name = "label48";
      label48.Size = new System.Drawing.Size(76, 13);
      label48.TabIndex = 35;
      label48.Text = "LVAL Stop OS";
      //
      // txtLVAL_STOP_OS_Q
      //
      txtLVAL_STOP_OS_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_STOP_OS_Q.Location = new System.Drawing.Point(6, 369);
      txtLVAL_STOP_OS_Q.Name = "txtLVAL_STOP_OS_Q";
      txtLVAL_STOP_OS_Q.Size = new System.Drawing.Size(44, 20);
      txtLVAL_STOP_OS_Q.TabIndex = 34;
      //
      // label49
      //
      label49.AutoSize = true;
      label49.Location = new System.Drawing.Point(56, 345);
      label49.Name = "label49";
      label49.Size = new System.Drawing.Size(76, 13);
      label49.TabIndex = 33;
      label49.Text = "LVAL Start OS";
      //
      // txtLVAL_START_OS_Q
      //
      txtLVAL_START_OS_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_START_OS_Q.Location = new System.Drawing.Point(6, 342);
      txtLVAL_START_OS_Q.Name = "txtLVAL_START_OS_Q";
      txtLVAL_START_OS_Q.Size = new System.Drawing.Size(44, 20);
      txtLVAL_START_OS_Q.TabIndex = 32;
      //
      // label23
      //
      label23.AutoSize = true;
      label23.Location = new System.Drawing.Point(56, 506);
      label23.Name = "label23";
      label23.Size = new System.Drawing.Size(72, 13);
      label23.TabIndex = 31;
      label23.Text = "PDM V Offset";
      //
      // txtPDM_V_OFFSET_Q
      //
      txtPDM_V_OFFSET_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtPDM_V_OFFSET_Q.Location = new System.Drawing.Point(6, 503);
      txtPDM_V_OFFSET_Q.Name = "txtPDM_V_OFFSET_Q";
      txtPDM_V_OFFSET_Q.Size = new System.Drawing.Size(44, 20);
      txtPDM_V_OFFSET_Q.TabIndex = 30;
      //
      // label25
      //
      label25.AutoSize = true;
      label25.Location = new System.Drawing.Point(55, 480);
      label25.Name = "label25";
      label25.Size = new System.Drawing.Size(73, 13);
      label25.TabIndex = 29;
      label25.Text = "PDM H Offset";
      //
      // txtPDM_H_OFFSET_Q
      //
      txtPDM_H_OFFSET_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtPDM_H_OFFSET_Q.Location = new System.Drawing.Point(6, 477);
      txtPDM_H_OFFSET_Q.Name = "txtPDM_H_OFFSET_Q";
      txtPDM_H_OFFSET_Q.Size = new System.Drawing.Size(44, 20);
      txtPDM_H_OFFSET_Q.TabIndex = 28;
      //
      // cmdEEReadQuad
      //
      cmdEEReadQuad.Location = new System.Drawing.Point(80, 615);
      cmdEEReadQuad.Name = "cmdEEReadQuad";
      cmdEEReadQuad.Size = new System.Drawing.Size(66, 20);
      cmdEEReadQuad.TabIndex = 27;
      cmdEEReadQuad.Text = "Read";
      cmdEEReadQuad.UseVisualStyleBackColor = true;
      cmdEEReadQuad.Click += new System.EventHandler(cmdEEReadQuad_Click);
      //
      // cmdEEWriteQuad
      //
      cmdEEWriteQuad.Location = new System.Drawing.Point(6, 615);
      cmdEEWriteQuad.Name = "cmdEEWriteQuad";
      cmdEEWriteQuad.Size = new System.Drawing.Size(66, 20);
      cmdEEWriteQuad.TabIndex = 26;
      cmdEEWriteQuad.Text = "Write";
      cmdEEWriteQuad.UseVisualStyleBackColor = true;
      cmdEEWriteQuad.Click += new System.EventHandler(cmdEEWriteQuad_Click);
      //
      // label28
      //
      label28.AutoSize = true;
      label28.Location = new System.Drawing.Point(56, 244);
      label28.Name = "label28";
      label28.Size = new System.Drawing.Size(88, 13);
      label28.TabIndex = 19;
      label28.Text = "SNR Right AFEB";
      //
      // txtSNR_RIGHT_AFEB_Q
      //
      txtSNR_RIGHT_AFEB_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSNR_RIGHT_AFEB_Q.Location = new System.Drawing.Point(6, 240);
      txtSNR_RIGHT_AFEB_Q.Name = "txtSNR_RIGHT_AFEB_Q";
      txtSNR_RIGHT_AFEB_Q.Size = new System.Drawing.Size(44, 20);
      txtSNR_RIGHT_AFEB_Q.TabIndex = 18;
      //
      // label29
      //
      label29.AutoSize = true;
      label29.Location = new System.Drawing.Point(56, 217);
      label29.Name = "label29";
      label29.Size = new System.Drawing.Size(81, 13);
      label29.TabIndex = 17;
      label29.Text = "SNR Left AFEA";
      //
      // txtSNR_LEFT_AFEA_Q
      //
      txtSNR_LEFT_AFEA_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSNR_LEFT_AFEA_Q.Location = new System.Drawing.Point(6, 214);
      txtSNR_LEFT_AFEA_Q.Name = "txtSNR_LEFT_AFEA_Q";
      txtSNR_LEFT_AFEA_Q.Size = new System.Drawing.Size(44, 20);
      txtSNR_LEFT_AFEA_Q.TabIndex = 16;
      //
      // label30
      //
      label30.AutoSize = true;
      label30.Location = new System.Drawing.Point(56, 190);
      label30.Name = "label30";
      label30.Size = new System.Drawing.Size(90, 13);
      label30.TabIndex = 15;
      label30.Text = "Tap Reorder Size";
      //
      // txt_TRO_SIZE_Q
      //
      txt_TRO_SIZE_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txt_TRO_SIZE_Q.Location = new System.Drawing.Point(6, 185);
      txt_TRO_SIZE_Q.Name = "txt_TRO_SIZE_Q";
      txt_TRO_SIZE_Q.Size = new System.Drawing.Size(44, 20);
      txt_TRO_SIZE_Q.TabIndex = 14;
      //
      // label31
      //
      label31.AutoSize = true;
      label31.Location = new System.Drawing.Point(56, 162);
      label31.Name = "label31";
      label31.Size = new System.Drawing.Size(95, 13);
      label31.TabIndex = 13;
      label31.Text = "Tap Reorder Right";
      //
      // txt_TRO_RIGHT_START_Q
      //
      txt_TRO_RIGHT_START_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txt_TRO_RIGHT_START_Q.Location = new System.Drawing.Point(6, 158);
      txt_TRO_RIGHT_START_Q.Name = "txt_TRO_RIGHT_START_Q";
      txt_TRO_RIGHT_START_Q.Size = new System.Drawing.Size(44, 20);
      txt_TRO_RIGHT_START_Q.TabIndex = 12;
      //
      // label32
      //
      label32.AutoSize = true;
      label32.Location = new System.Drawing.Point(56, 135);
      label32.Name = "label32";
      label32.Size = new System.Drawing.Size(88, 13);
      label32.TabIndex = 11;
      label32.Text = "Tap Reorder Left";
      //
      // txt_TRO_LEFT_START_Q
      //
      txt_TRO_LEFT_START_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txt_TRO_LEFT_START_Q.Location = new System.Drawing.Point(6, 132);
      txt_TRO_LEFT_START_Q.Name = "txt_TRO_LEFT_START_Q";
      txt_TRO_LEFT_START_Q.Size = new System.Drawing.Size(44, 20);
      txt_TRO_LEFT_START_Q.TabIndex = 10;
      //
      // label33
      //
      label33.AutoSize = true;
      label33.Location = new System.Drawing.Point(56, 101);
      label33.Name = "label33";
      label33.Size = new System.Drawing.Size(58, 13);
      label33.TabIndex = 9;
      label33.Text = "FVAL Stop";
      //
      // txtFVAL_STOP_Q
      //
      txtFVAL_STOP_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_STOP_Q.Location = new System.Drawing.Point(6, 97);
      txtFVAL_STOP_Q.Name = "txtFVAL_STOP_Q";
      txtFVAL_STOP_Q.Size = new System.Drawing.Size(44, 20);
      txtFVAL_STOP_Q.TabIndex = 8;
      //
      // label34
      //
      label34.AutoSize = true;
      label34.Location = new System.Drawing.Point(56, 74);
      label34.Name = "label34";
      label34.Size = new System.Drawing.Size(58, 13);
      label34.TabIndex = 7;
      label34.Text = "FVAL Start";
      //
      // txtFVAL_START_Q
      //
      txtFVAL_START_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_START_Q.Location = new System.Drawing.Point(6, 70);
      txtFVAL_START_Q.Name = "txtFVAL_START_Q";
      txtFVAL_START_Q.Size = new System.Drawing.Size(44, 20);
      txtFVAL_START_Q.TabIndex = 6;
      //
      // txtLVAL_START_Q
      //
      txtLVAL_START_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_START_Q.Location = new System.Drawing.Point(6, 16);
      txtLVAL_START_Q.Name = "txtLVAL_START_Q";
      txtLVAL_START_Q.Size = new System.Drawing.Size(44, 20);
      txtLVAL_START_Q.TabIndex = 2;
      //
      // label35
      //
      label35.AutoSize = true;
      label35.Location = new System.Drawing.Point(56, 46);
      label35.Name = "label35";
      label35.Size = new System.Drawing.Size(58, 13);
      label35.TabIndex = 5;
      label35.Text = "LVAL Stop";
      //
      // txtLVAL_STOP_Q
      //
      txtLVAL_STOP_Q.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_STOP_Q.Location = new System.Drawing.Point(6, 44);
      txtLVAL_STOP_Q.Name = "txtLVAL_STOP_Q";
      txtLVAL_STOP_Q.Size = new System.Drawing.Size(44, 20);
      txtLVAL_STOP_Q.TabIndex = 4;
      //
      // label36
      //
      label36.AutoSize = true;
      label36.Location = new System.Drawing.Point(56, 19);
      label36.Name = "label36";
      label36.Size = new System.Drawing.Size(58, 13);
      label36.TabIndex = 3;
      label36.Text = "LVAL Start";
      //
      // groupBox4
      //
      groupBox4.Controls.Add(label80);
      groupBox4.Controls.Add(label73);
      groupBox4.Controls.Add(label59);
      groupBox4.Controls.Add(label55);
      groupBox4.Controls.Add(txtInternalLVALLenDT);
      groupBox4.Controls.Add(txtFVAL_STOP_OS_DT);
      groupBox4.Controls.Add(label60);
      groupBox4.Controls.Add(label56);
      groupBox4.Controls.Add(txtInternalFVALLenDT);
      groupBox4.Controls.Add(label61);
      groupBox4.Controls.Add(txtFVAL_START_OS_DT);
      groupBox4.Controls.Add(label57);
      groupBox4.Controls.Add(txtLVAL_STOP_OS_DT);
      groupBox4.Controls.Add(label58);
      groupBox4.Controls.Add(txtLVAL_START_OS_DT);
      groupBox4.Controls.Add(label26);
      groupBox4.Controls.Add(txtPDM_V_OFFSET_DT);
      groupBox4.Controls.Add(label27);
      groupBox4.Controls.Add(txtPDM_H_OFFSET_DT);
      groupBox4.Controls.Add(cmdEEReadDual);
      groupBox4.Controls.Add(cmdEEWriteDual);
      groupBox4.Controls.Add(label37);
      groupBox4.Controls.Add(txtSNR_RIGHT_DT);
      groupBox4.Controls.Add(label38);
      groupBox4.Controls.Add(txtSNR_LEFT_DT);
      groupBox4.Controls.Add(label39);
      groupBox4.Controls.Add(txt_TRO_SIZE_DT);
      groupBox4.Controls.Add(label40);
      groupBox4.Controls.Add(txt_TRO_RIGHT_START_DT);
      groupBox4.Controls.Add(label41);
      groupBox4.Controls.Add(txt_TRO_LEFT_START_DT);
      groupBox4.Controls.Add(txtLVAL_START_DT);
      groupBox4.Controls.Add(label42);
      groupBox4.Controls.Add(txtFVAL_STOP_DT);
      groupBox4.Controls.Add(label43);
      groupBox4.Controls.Add(txtFVAL_START_DT);
      groupBox4.Controls.Add(label44);
      groupBox4.Controls.Add(txtLVAL_STOP_DT);
      groupBox4.Controls.Add(label45);
      groupBox4.Location = new System.Drawing.Point(592, 12);
      groupBox4.Name = "groupBox4";
      groupBox4.Size = new System.Drawing.Size(159, 658);
      groupBox4.TabIndex = 3;
      groupBox4.TabStop = false;
      groupBox4.Text = "Dual Tap";
      //
      // label80
      //
      label80.AutoSize = true;
      label80.ForeColor = System.Drawing.Color.BlueViolet;
      label80.Location = new System.Drawing.Point(57, 453);
      label80.Name = "label80";
      label80.Size = new System.Drawing.Size(75, 13);
      label80.TabIndex = 51;
      label80.Text = "Defect Offsets";
      //
      // label73
      //
      label73.AutoSize = true;
      label73.ForeColor = System.Drawing.Color.BlueViolet;
      label73.Location = new System.Drawing.Point(70, 319);
      label73.Name = "label73";
      label73.Size = new System.Drawing.Size(58, 13);
      label73.TabIndex = 50;
      label73.Text = "Over Scan";
      //
      // label59
      //
      label59.AutoSize = true;
      label59.Location = new System.Drawing.Point(56, 564);
      label59.Name = "label59";
      label59.Size = new System.Drawing.Size(92, 13);
      label59.TabIndex = 49;
      label59.Text = "Internal LVAL Len";
      //
      // label55
      //
      label55.AutoSize = true;
      label55.Location = new System.Drawing.Point(56, 420);
      label55.Name = "label55";
      label55.Size = new System.Drawing.Size(76, 13);
      label55.TabIndex = 39;
      label55.Text = "FVAL Stop OS";
      //
      // txtInternalLVALLenDT
      //
      txtInternalLVALLenDT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtInternalLVALLenDT.Location = new System.Drawing.Point(6, 561);
      txtInternalLVALLenDT.Name = "txtInternalLVALLenDT";
      txtInternalLVALLenDT.Size = new System.Drawing.Size(44, 20);
      txtInternalLVALLenDT.TabIndex = 48;
      //
      // txtFVAL_STOP_OS_DT
      //
      txtFVAL_STOP_OS_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_STOP_OS_DT.Location = new System.Drawing.Point(6, 417);
      txtFVAL_STOP_OS_DT.Name = "txtFVAL_STOP_OS_DT";
      txtFVAL_STOP_OS_DT.Size = new System.Drawing.Size(44, 20);
      txtFVAL_STOP_OS_DT.TabIndex = 38;
      //
      // label60
      //
      label60.AutoSize = true;
      label60.Location = new System.Drawing.Point(56, 590);
      label60.Name = "label60";
      label60.Size = new System.Drawing.Size(92, 13);
      label60.TabIndex = 47;
      label60.Text = "Internal FVAL Len";
      //
      // label56
      //
      label56.AutoSize = true;
      label56.Location = new System.Drawing.Point(56, 394);
      label56.Name = "label56";
      label56.Size = new System.Drawing.Size(76, 13);
      label56.TabIndex = 37;
      label56.Text = "FVAL Start OS";
      //
      // txtInternalFVALLenDT
      //
      txtInternalFVALLenDT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtInternalFVALLenDT.Location = new System.Drawing.Point(6, 587);
      txtInternalFVALLenDT.Name = "txtInternalFVALLenDT";
      txtInternalFVALLenDT.Size = new System.Drawing.Size(44, 20);
      txtInternalFVALLenDT.TabIndex = 46;
      //
      // label61
      //
      label61.AutoSize = true;
      label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      label61.ForeColor = System.Drawing.Color.Red;
      label61.Location = new System.Drawing.Point(55, 538);
      label61.Name = "label61";
      label61.Size = new System.Drawing.Size(60, 13);
      label61.TabIndex = 45;
      label61.Text = "TG6 Only";
      //
      // txtFVAL_START_OS_DT
      //
      txtFVAL_START_OS_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_START_OS_DT.Location = new System.Drawing.Point(6, 391);
      txtFVAL_START_OS_DT.Name = "txtFVAL_START_OS_DT";
      txtFVAL_START_OS_DT.Size = new System.Drawing.Size(44, 20);
      txtFVAL_START_OS_DT.TabIndex = 36;
      //
      // label57
      //
      label57.AutoSize = true;
      label57.Location = new System.Drawing.Point(56, 369);
      label57.Name = "label57";
      label57.Size = new System.Drawing.Size(76, 13);
      label57.TabIndex = 35;
      label57.Text = "LVAL Stop OS";
      //
      // txtLVAL_STOP_OS_DT
      //
      txtLVAL_STOP_OS_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_STOP_OS_DT.Location = new System.Drawing.Point(6, 365);
      txtLVAL_STOP_OS_DT.Name = "txtLVAL_STOP_OS_DT";
      txtLVAL_STOP_OS_DT.Size = new System.Drawing.Size(44, 20);
      txtLVAL_STOP_OS_DT.TabIndex = 34;
      //
      // label58
      //
      label58.AutoSize = true;
      label58.Location = new System.Drawing.Point(56, 341);
      label58.Name = "label58";
      label58.Size = new System.Drawing.Size(76, 13);
      label58.TabIndex = 33;
      label58.Text = "LVAL Start OS";
      //
      // txtLVAL_START_OS_DT
      //
      txtLVAL_START_OS_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_START_OS_DT.Location = new System.Drawing.Point(6, 338);
      txtLVAL_START_OS_DT.Name = "txtLVAL_START_OS_DT";
      txtLVAL_START_OS_DT.Size = new System.Drawing.Size(44, 20);
      txtLVAL_START_OS_DT.TabIndex = 32;
      //
      // label26
      //
      label26.AutoSize = true;
      label26.Location = new System.Drawing.Point(57, 500);
      label26.Name = "label26";
      label26.Size = new System.Drawing.Size(72, 13);
      label26.TabIndex = 31;
      label26.Text = "PDM V Offset";
      //
      // txtPDM_V_OFFSET_DT
      //
      txtPDM_V_OFFSET_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtPDM_V_OFFSET_DT.Location = new System.Drawing.Point(6, 497);
      txtPDM_V_OFFSET_DT.Name = "txtPDM_V_OFFSET_DT";
      txtPDM_V_OFFSET_DT.Size = new System.Drawing.Size(44, 20);
      txtPDM_V_OFFSET_DT.TabIndex = 30;
      //
      // label27
      //
      label27.AutoSize = true;
      label27.Location = new System.Drawing.Point(56, 474);
      label27.Name = "label27";
      label27.Size = new System.Drawing.Size(73, 13);
      label27.TabIndex = 29;
      label27.Text = "PDM H Offset";
      //
      // txtPDM_H_OFFSET_DT
      //
      txtPDM_H_OFFSET_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtPDM_H_OFFSET_DT.Location = new System.Drawing.Point(6, 471);
      txtPDM_H_OFFSET_DT.Name = "txtPDM_H_OFFSET_DT";
      txtPDM_H_OFFSET_DT.Size = new System.Drawing.Size(44, 20);
      txtPDM_H_OFFSET_DT.TabIndex = 28;
      //
      // cmdEEReadDual
      //
      cmdEEReadDual.Location = new System.Drawing.Point(85, 613);
      cmdEEReadDual.Name = "cmdEEReadDual";
      cmdEEReadDual.Size = new System.Drawing.Size(66, 20);
      cmdEEReadDual.TabIndex = 27;
      cmdEEReadDual.Text = "Read";
      cmdEEReadDual.UseVisualStyleBackColor = true;
      cmdEEReadDual.Click += new System.EventHandler(cmdEEReadDual_Click);
      //
      // cmdEEWriteDual
      //
      cmdEEWriteDual.Location = new System.Drawing.Point(6, 613);
      cmdEEWriteDual.Name = "cmdEEWriteDual";
      cmdEEWriteDual.Size = new System.Drawing.Size(66, 20);
      cmdEEWriteDual.TabIndex = 26;
      cmdEEWriteDual.Text = "Write";
      cmdEEWriteDual.UseVisualStyleBackColor = true;
      cmdEEWriteDual.Click += new System.EventHandler(cmdEEWriteDual_Click);
      //
      // label37
      //
      label37.AutoSize = true;
      label37.Location = new System.Drawing.Point(56, 245);
      label37.Name = "label37";
      label37.Size = new System.Drawing.Size(58, 13);
      label37.TabIndex = 19;
      label37.Text = "SNR Right";
      //
      // txtSNR_RIGHT_DT
      //
      txtSNR_RIGHT_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSNR_RIGHT_DT.Location = new System.Drawing.Point(6, 241);
      txtSNR_RIGHT_DT.Name = "txtSNR_RIGHT_DT";
      txtSNR_RIGHT_DT.Size = new System.Drawing.Size(44, 20);
      txtSNR_RIGHT_DT.TabIndex = 18;
      //
      // label38
      //
      label38.AutoSize = true;
      label38.Location = new System.Drawing.Point(56, 218);
      label38.Name = "label38";
      label38.Size = new System.Drawing.Size(51, 13);
      label38.TabIndex = 17;
      label38.Text = "SNR Left";
      //
      // txtSNR_LEFT_DT
      //
      txtSNR_LEFT_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtSNR_LEFT_DT.Location = new System.Drawing.Point(6, 215);
      txtSNR_LEFT_DT.Name = "txtSNR_LEFT_DT";
      txtSNR_LEFT_DT.Size = new System.Drawing.Size(44, 20);
      txtSNR_LEFT_DT.TabIndex = 16;
      //
      // label39
      //
      label39.AutoSize = true;
      label39.Location = new System.Drawing.Point(56, 189);
      label39.Name = "label39";
      label39.Size = new System.Drawing.Size(90, 13);
      label39.TabIndex = 15;
      label39.Text = "Tap Reorder Size";
      //
      // txt_TRO_SIZE_DT
      //
      txt_TRO_SIZE_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txt_TRO_SIZE_DT.Location = new System.Drawing.Point(6, 186);
      txt_TRO_SIZE_DT.Name = "txt_TRO_SIZE_DT";
      txt_TRO_SIZE_DT.Size = new System.Drawing.Size(44, 20);
      txt_TRO_SIZE_DT.TabIndex = 14;
      //
      // label40
      //
      label40.AutoSize = true;
      label40.Location = new System.Drawing.Point(56, 162);
      label40.Name = "label40";
      label40.Size = new System.Drawing.Size(95, 13);
      label40.TabIndex = 13;
      label40.Text = "Tap Reorder Right";
      //
      // txt_TRO_RIGHT_START_DT
      //
      txt_TRO_RIGHT_START_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txt_TRO_RIGHT_START_DT.Location = new System.Drawing.Point(6, 159);
      txt_TRO_RIGHT_START_DT.Name = "txt_TRO_RIGHT_START_DT";
      txt_TRO_RIGHT_START_DT.Size = new System.Drawing.Size(44, 20);
      txt_TRO_RIGHT_START_DT.TabIndex = 12;
      //
      // label41
      //
      label41.AutoSize = true;
      label41.Location = new System.Drawing.Point(56, 136);
      label41.Name = "label41";
      label41.Size = new System.Drawing.Size(88, 13);
      label41.TabIndex = 11;
      label41.Text = "Tap Reorder Left";
      //
      // txt_TRO_LEFT_START_DT
      //
      txt_TRO_LEFT_START_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txt_TRO_LEFT_START_DT.Location = new System.Drawing.Point(6, 133);
      txt_TRO_LEFT_START_DT.Name = "txt_TRO_LEFT_START_DT";
      txt_TRO_LEFT_START_DT.Size = new System.Drawing.Size(44, 20);
      txt_TRO_LEFT_START_DT.TabIndex = 10;
      //
      // txtLVAL_START_DT
      //
      txtLVAL_START_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_START_DT.Location = new System.Drawing.Point(6, 17);
      txtLVAL_START_DT.Name = "txtLVAL_START_DT";
      txtLVAL_START_DT.Size = new System.Drawing.Size(44, 20);
      txtLVAL_START_DT.TabIndex = 2;
      //
      // label42
      //
      label42.AutoSize = true;
      label42.Location = new System.Drawing.Point(56, 99);
      label42.Name = "label42";
      label42.Size = new System.Drawing.Size(58, 13);
      label42.TabIndex = 9;
      label42.Text = "FVAL Stop";
      //
      // txtFVAL_STOP_DT
      //
      txtFVAL_STOP_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_STOP_DT.Location = new System.Drawing.Point(6, 96);
      txtFVAL_STOP_DT.Name = "txtFVAL_STOP_DT";
      txtFVAL_STOP_DT.Size = new System.Drawing.Size(44, 20);
      txtFVAL_STOP_DT.TabIndex = 8;
      //
      // label43
      //
      label43.AutoSize = true;
      label43.Location = new System.Drawing.Point(56, 73);
      label43.Name = "label43";
      label43.Size = new System.Drawing.Size(58, 13);
      label43.TabIndex = 7;
      label43.Text = "FVAL Start";
      //
      // txtFVAL_START_DT
      //
      txtFVAL_START_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_START_DT.Location = new System.Drawing.Point(6, 70);
      txtFVAL_START_DT.Name = "txtFVAL_START_DT";
      txtFVAL_START_DT.Size = new System.Drawing.Size(44, 20);
      txtFVAL_START_DT.TabIndex = 6;
      //
      // label44
      //
      label44.AutoSize = true;
      label44.Location = new System.Drawing.Point(56, 48);
      label44.Name = "label44";
      label44.Size = new System.Drawing.Size(58, 13);
      label44.TabIndex = 5;
      label44.Text = "LVAL Stop";
      //
      // txtLVAL_STOP_DT
      //
      txtLVAL_STOP_DT.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_STOP_DT.Location = new System.Drawing.Point(6, 44);
      txtLVAL_STOP_DT.Name = "txtLVAL_STOP_DT";
      txtLVAL_STOP_DT.Size = new System.Drawing.Size(44, 20);
      txtLVAL_STOP_DT.TabIndex = 4;
      //
      // label45
      //
      label45.AutoSize = true;
      label45.Location = new System.Drawing.Point(56, 20);
      label45.Name = "label45";
      label45.Size = new System.Drawing.Size(58, 13);
      label45.TabIndex = 3;
      label45.Text = "LVAL Start";
      //
      // groupBox5
      //
      groupBox5.Controls.Add(label81);
      groupBox5.Controls.Add(label74);
      groupBox5.Controls.Add(label62);
      groupBox5.Controls.Add(label63);
      groupBox5.Controls.Add(txtInternalLVALLenST);
      groupBox5.Controls.Add(txtFVAL_STOP_OS_ST);
      groupBox5.Controls.Add(label64);
      groupBox5.Controls.Add(label65);
      groupBox5.Controls.Add(txtInternalFVALLenST);
      groupBox5.Controls.Add(label66);
      groupBox5.Controls.Add(txtFVAL_START_OS_ST);
      groupBox5.Controls.Add(label67);
      groupBox5.Controls.Add(txtLVAL_STOP_OS_ST);
      groupBox5.Controls.Add(label68);
      groupBox5.Controls.Add(txtLVAL_START_OS_ST);
      groupBox5.Controls.Add(label69);
      groupBox5.Controls.Add(txtPDM_V_OFFSET_ST);
      groupBox5.Controls.Add(label70);
      groupBox5.Controls.Add(txtPDM_H_OFFSET_ST);
      groupBox5.Controls.Add(cmdEEReadSingle);
      groupBox5.Controls.Add(cmdEEWriteSingle);
      groupBox5.Controls.Add(label72);
      groupBox5.Controls.Add(txt_SNR_ST);
      groupBox5.Controls.Add(label76);
      groupBox5.Controls.Add(txtFVAL_STOP_ST);
      groupBox5.Controls.Add(label77);
      groupBox5.Controls.Add(txtFVAL_START_ST);
      groupBox5.Controls.Add(label78);
      groupBox5.Controls.Add(txtLVAL_STOP_ST);
      groupBox5.Controls.Add(label79);
      groupBox5.Controls.Add(txtLVAL_START_ST);
      groupBox5.Location = new System.Drawing.Point(757, 12);
      groupBox5.Name = "groupBox5";
      groupBox5.Size = new System.Drawing.Size(153, 658);
      groupBox5.TabIndex = 4;
      groupBox5.TabStop = false;
      groupBox5.Text = "Single Tap";
      //
      // label81
      //
      label81.AutoSize = true;
      label81.ForeColor = System.Drawing.Color.BlueViolet;
      label81.Location = new System.Drawing.Point(57, 453);
      label81.Name = "label81";
      label81.Size = new System.Drawing.Size(75, 13);
      label81.TabIndex = 52;
      label81.Text = "Defect Offsets";
      //
      // label74
      //
      label74.AutoSize = true;
      label74.ForeColor = System.Drawing.Color.BlueViolet;
      label74.Location = new System.Drawing.Point(70, 319);
      label74.Name = "label74";
      label74.Size = new System.Drawing.Size(58, 13);
      label74.TabIndex = 51;
      label74.Text = "Over Scan";
      //
      // label62
      //
      label62.AutoSize = true;
      label62.Location = new System.Drawing.Point(56, 564);
      label62.Name = "label62";
      label62.Size = new System.Drawing.Size(92, 13);
      label62.TabIndex = 49;
      label62.Text = "Internal LVAL Len";
      //
      // label63
      //
      label63.AutoSize = true;
      label63.Location = new System.Drawing.Point(56, 417);
      label63.Name = "label63";
      label63.Size = new System.Drawing.Size(76, 13);
      label63.TabIndex = 39;
      label63.Text = "FVAL Stop OS";
      //
      // txtInternalLVALLenST
      //
      txtInternalLVALLenST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtInternalLVALLenST.Location = new System.Drawing.Point(6, 561);
      txtInternalLVALLenST.Name = "txtInternalLVALLenST";
      txtInternalLVALLenST.Size = new System.Drawing.Size(44, 20);
      txtInternalLVALLenST.TabIndex = 48;
      //
      // txtFVAL_STOP_OS_ST
      //
      txtFVAL_STOP_OS_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_STOP_OS_ST.Location = new System.Drawing.Point(6, 414);
      txtFVAL_STOP_OS_ST.Name = "txtFVAL_STOP_OS_ST";
      txtFVAL_STOP_OS_ST.Size = new System.Drawing.Size(44, 20);
      txtFVAL_STOP_OS_ST.TabIndex = 38;
      //
      // label64
      //
      label64.AutoSize = true;
      label64.Location = new System.Drawing.Point(56, 590);
      label64.Name = "label64";
      label64.Size = new System.Drawing.Size(92, 13);
      label64.TabIndex = 47;
      label64.Text = "Internal FVAL Len";
      //
      // label65
      //
      label65.AutoSize = true;
      label65.Location = new System.Drawing.Point(56, 391);
      label65.Name = "label65";
      label65.Size = new System.Drawing.Size(76, 13);
      label65.TabIndex = 37;
      label65.Text = "FVAL Start OS";
      //
      // txtInternalFVALLenST
      //
      txtInternalFVALLenST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtInternalFVALLenST.Location = new System.Drawing.Point(6, 587);
      txtInternalFVALLenST.Name = "txtInternalFVALLenST";
      txtInternalFVALLenST.Size = new System.Drawing.Size(44, 20);
      txtInternalFVALLenST.TabIndex = 46;
      //
      // label66
      //
      label66.AutoSize = true;
      label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      label66.ForeColor = System.Drawing.Color.Red;
      label66.Location = new System.Drawing.Point(57, 538);
      label66.Name = "label66";
      label66.Size = new System.Drawing.Size(60, 13);
      label66.TabIndex = 45;
      label66.Text = "TG6 Only";
      //
      // txtFVAL_START_OS_ST
      //
      txtFVAL_START_OS_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_START_OS_ST.Location = new System.Drawing.Point(6, 388);
      txtFVAL_START_OS_ST.Name = "txtFVAL_START_OS_ST";
      txtFVAL_START_OS_ST.Size = new System.Drawing.Size(44, 20);
      txtFVAL_START_OS_ST.TabIndex = 36;
      //
      // label67
      //
      label67.AutoSize = true;
      label67.Location = new System.Drawing.Point(56, 366);
      label67.Name = "label67";
      label67.Size = new System.Drawing.Size(76, 13);
      label67.TabIndex = 35;
      label67.Text = "LVAL Stop OS";
      //
      // txtLVAL_STOP_OS_ST
      //
      txtLVAL_STOP_OS_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_STOP_OS_ST.Location = new System.Drawing.Point(6, 362);
      txtLVAL_STOP_OS_ST.Name = "txtLVAL_STOP_OS_ST";
      txtLVAL_STOP_OS_ST.Size = new System.Drawing.Size(44, 20);
      txtLVAL_STOP_OS_ST.TabIndex = 34;
      //
      // label68
      //
      label68.AutoSize = true;
      label68.Location = new System.Drawing.Point(56, 338);
      label68.Name = "label68";
      label68.Size = new System.Drawing.Size(76, 13);
      label68.TabIndex = 33;
      label68.Text = "LVAL Start OS";
      //
      // txtLVAL_START_OS_ST
      //
      txtLVAL_START_OS_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_START_OS_ST.Location = new System.Drawing.Point(6, 335);
      txtLVAL_START_OS_ST.Name = "txtLVAL_START_OS_ST";
      txtLVAL_START_OS_ST.Size = new System.Drawing.Size(44, 20);
      txtLVAL_START_OS_ST.TabIndex = 32;
      //
      // label69
      //
      label69.AutoSize = true;
      label69.Location = new System.Drawing.Point(56, 500);
      label69.Name = "label69";
      label69.Size = new System.Drawing.Size(72, 13);
      label69.TabIndex = 31;
      label69.Text = "PDM V Offset";
      //
      // txtPDM_V_OFFSET_ST
      //
      txtPDM_V_OFFSET_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtPDM_V_OFFSET_ST.Location = new System.Drawing.Point(6, 497);
      txtPDM_V_OFFSET_ST.Name = "txtPDM_V_OFFSET_ST";
      txtPDM_V_OFFSET_ST.Size = new System.Drawing.Size(44, 20);
      txtPDM_V_OFFSET_ST.TabIndex = 30;
      //
      // label70
      //
      label70.AutoSize = true;
      label70.Location = new System.Drawing.Point(56, 474);
      label70.Name = "label70";
      label70.Size = new System.Drawing.Size(73, 13);
      label70.TabIndex = 29;
      label70.Text = "PDM H Offset";
      //
      // txtPDM_H_OFFSET_ST
      //
      txtPDM_H_OFFSET_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtPDM_H_OFFSET_ST.Location = new System.Drawing.Point(6, 471);
      txtPDM_H_OFFSET_ST.Name = "txtPDM_H_OFFSET_ST";
      txtPDM_H_OFFSET_ST.Size = new System.Drawing.Size(44, 20);
      txtPDM_H_OFFSET_ST.TabIndex = 28;
      //
      // cmdEEReadSingle
      //
      cmdEEReadSingle.Location = new System.Drawing.Point(82, 613);
      cmdEEReadSingle.Name = "cmdEEReadSingle";
      cmdEEReadSingle.Size = new System.Drawing.Size(66, 20);
      cmdEEReadSingle.TabIndex = 27;
      cmdEEReadSingle.Text = "Read";
      cmdEEReadSingle.UseVisualStyleBackColor = true;
      cmdEEReadSingle.Click += new System.EventHandler(cmdEEReadSingle_Click);
      //
      // cmdEEWriteSingle
      //
      cmdEEWriteSingle.Location = new System.Drawing.Point(6, 613);
      cmdEEWriteSingle.Name = "cmdEEWriteSingle";
      cmdEEWriteSingle.Size = new System.Drawing.Size(66, 20);
      cmdEEWriteSingle.TabIndex = 26;
      cmdEEWriteSingle.Text = "Write";
      cmdEEWriteSingle.UseVisualStyleBackColor = true;
      cmdEEWriteSingle.Click += new System.EventHandler(cmdEEWriteSingle_Click);
      //
      // label72
      //
      label72.AutoSize = true;
      label72.Location = new System.Drawing.Point(56, 136);
      label72.Name = "label72";
      label72.Size = new System.Drawing.Size(51, 13);
      label72.TabIndex = 17;
      label72.Text = "SNR Left";
      //
      // txt_SNR_ST
      //
      txt_SNR_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txt_SNR_ST.Location = new System.Drawing.Point(6, 133);
      txt_SNR_ST.Name = "txt_SNR_ST";
      txt_SNR_ST.Size = new System.Drawing.Size(44, 20);
      txt_SNR_ST.TabIndex = 16;
      //
      // label76
      //
      label76.AutoSize = true;
      label76.Location = new System.Drawing.Point(56, 99);
      label76.Name = "label76";
      label76.Size = new System.Drawing.Size(58, 13);
      label76.TabIndex = 9;
      label76.Text = "FVAL Stop";
      //
      // txtFVAL_STOP_ST
      //
      txtFVAL_STOP_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_STOP_ST.Location = new System.Drawing.Point(6, 96);
      txtFVAL_STOP_ST.Name = "txtFVAL_STOP_ST";
      txtFVAL_STOP_ST.Size = new System.Drawing.Size(44, 20);
      txtFVAL_STOP_ST.TabIndex = 8;
      //
      // label77
      //
      label77.AutoSize = true;
      label77.Location = new System.Drawing.Point(56, 73);
      label77.Name = "label77";
      label77.Size = new System.Drawing.Size(58, 13);
      label77.TabIndex = 7;
      label77.Text = "FVAL Start";
      //
      // txtFVAL_START_ST
      //
      txtFVAL_START_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtFVAL_START_ST.Location = new System.Drawing.Point(6, 70);
      txtFVAL_START_ST.Name = "txtFVAL_START_ST";
      txtFVAL_START_ST.Size = new System.Drawing.Size(44, 20);
      txtFVAL_START_ST.TabIndex = 6;
      //
      // label78
      //
      label78.AutoSize = true;
      label78.Location = new System.Drawing.Point(56, 48);
      label78.Name = "label78";
      label78.Size = new System.Drawing.Size(58, 13);
      label78.TabIndex = 5;
      label78.Text = "LVAL Stop";
      //
      // txtLVAL_STOP_ST
      //
      txtLVAL_STOP_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_STOP_ST.Location = new System.Drawing.Point(6, 44);
      txtLVAL_STOP_ST.Name = "txtLVAL_STOP_ST";
      txtLVAL_STOP_ST.Size = new System.Drawing.Size(44, 20);
      txtLVAL_STOP_ST.TabIndex = 4;
      //
      // label79
      //
      label79.AutoSize = true;
      label79.Location = new System.Drawing.Point(56, 20);
      label79.Name = "label79";
      label79.Size = new System.Drawing.Size(58, 13);
      label79.TabIndex = 3;
      label79.Text = "LVAL Start";
      //
      // txtLVAL_START_ST
      //
      txtLVAL_START_ST.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtLVAL_START_ST.Location = new System.Drawing.Point(6, 17);
      txtLVAL_START_ST.Name = "txtLVAL_START_ST";
      txtLVAL_START_ST.Size = new System.Drawing.Size(44, 20);
      txtLVAL_START_ST.TabIndex = 2;
      //
      // label91
      //
      label91.AutoSize = true;
      label91.Location = new System.Drawing.Point(61, 368);
      label91.Name = "label91";
      label91.Size = new System.Drawing.Size(73, 13);
      label91.TabIndex = 48;
      label91.Text = "Binning Offset";
      //
      // txtBinningOffset
      //
      txtBinningOffset.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
      txtBinningOffset.Location = new System.Drawing.Point(6, 365);
      txtBinningOffset.Name = "txtBinningOffset";
      txtBinningOffset.Size = new System.Drawing.Size(44, 20);
      txtBinningOffset.TabIndex = 47;
      //
      // frmInfo
      //
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(919, 679);
      Controls.Add(groupBox5);
      Controls.Add(groupBox4);
      Controls.Add(groupBox3);
      Controls.Add(groupBox2);
      Controls.Add(groupBox1);
      Name = "frmInfo";
      Text = "Camera Information and Settings";
      Load += new System.EventHandler(frmInfo_Load);
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      groupBox2.ResumeLayout(false);
      groupBox2.PerformLayout();
      groupBox3.ResumeLayout(false);
      groupBox3.PerformLayout();
      groupBox4.ResumeLayout(false);
      groupBox4.PerformLayout();
      groupBox5.ResumeLayout(false);
      groupBox5.PerformLayout();
      ResumeLayout(false);
    }

    #endregion

  }

}

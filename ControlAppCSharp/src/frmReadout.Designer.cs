namespace ControlAppCSharp
{
    partial class frmReadout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radReadout_DTDE = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkDF_Bottom_8bits = new System.Windows.Forms.CheckBox();
            this.radDF_8bits = new System.Windows.Forms.RadioButton();
            this.radDF_10bits = new System.Windows.Forms.RadioButton();
            this.radDF_12bits = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radTP_Serdes = new System.Windows.Forms.RadioButton();
            this.radTP_Output = new System.Windows.Forms.RadioButton();
            this.radTP_Input = new System.Windows.Forms.RadioButton();
            this.radTP_Disable = new System.Windows.Forms.RadioButton();
            this.chkReadout_EnRunVALs = new System.Windows.Forms.CheckBox();
            this.chkReadout_AsyncReset = new System.Windows.Forms.CheckBox();
            this.cmdCloseShut = new System.Windows.Forms.Button();
            this.cmdOpenShut = new System.Windows.Forms.Button();
            this.chkTSE = new System.Windows.Forms.CheckBox();
            this.chkTOE = new System.Windows.Forms.CheckBox();
            this.radReadout_TDE = new System.Windows.Forms.RadioButton();
            this.radReadout_TME = new System.Windows.Forms.RadioButton();
            this.radReadout_TPE = new System.Windows.Forms.RadioButton();
            this.radReadout_Freerun = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmdLoadLUT = new System.Windows.Forms.Button();
            this.chkSensor_EnLUT = new System.Windows.Forms.CheckBox();
            this.chkSensor_OvrScan = new System.Windows.Forms.CheckBox();
            this.radSensor_QuadTap = new System.Windows.Forms.RadioButton();
            this.radSensor_DualTap = new System.Windows.Forms.RadioButton();
            this.radSensor_SingleTap = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cmdSoftTrig = new System.Windows.Forms.Button();
            this.CmdRefershAll = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radTrig_ms = new System.Windows.Forms.RadioButton();
            this.radTrig_us = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTrig = new System.Windows.Forms.TextBox();
            this.txtFreeRun = new System.Windows.Forms.TextBox();
            this.cmdTrigGreaterThen = new System.Windows.Forms.Button();
            this.cmdTrig2Times = new System.Windows.Forms.Button();
            this.cmdTrigSet = new System.Windows.Forms.Button();
            this.cmdTrig2Div = new System.Windows.Forms.Button();
            this.cmdTrigLessThen = new System.Windows.Forms.Button();
            this.cmdFRGreaterThen = new System.Windows.Forms.Button();
            this.cmdFR2Times = new System.Windows.Forms.Button();
            this.cmdFRSet = new System.Windows.Forms.Button();
            this.cmdFR2Div = new System.Windows.Forms.Button();
            this.cmdFRLessThen = new System.Windows.Forms.Button();
            this.trackTrig = new System.Windows.Forms.TrackBar();
            this.trackFR = new System.Windows.Forms.TrackBar();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.radioExp_Auto = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chkPSEnable = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPSStop = new System.Windows.Forms.TextBox();
            this.txtPSStart = new System.Windows.Forms.TextBox();
            this.trackPSStop = new System.Windows.Forms.TrackBar();
            this.trackPSStart = new System.Windows.Forms.TrackBar();
            this.radioExp_Manual = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVBin = new System.Windows.Forms.TextBox();
            this.txtHBin = new System.Windows.Forms.TextBox();
            this.trackVBin = new System.Windows.Forms.TrackBar();
            this.trackHBin = new System.Windows.Forms.TrackBar();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chkEnAutoTapMatch = new System.Windows.Forms.CheckBox();
            this.chkEnExternalTrig = new System.Windows.Forms.CheckBox();
            this.chkColCorrector = new System.Windows.Forms.CheckBox();
            this.chkPixelCorrector = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.radioSlave = new System.Windows.Forms.RadioButton();
            this.radioMaster = new System.Windows.Forms.RadioButton();
            this.radioDisable = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdSetHEQ = new System.Windows.Forms.Button();
            this.txtMaxEQGain = new System.Windows.Forms.TextBox();
            this.chkHEQ = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.cmdUnityCommon = new System.Windows.Forms.Button();
            this.chkEnCommonDigGain = new System.Windows.Forms.CheckBox();
            this.txtComOffset = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.trackComOffset = new System.Windows.Forms.TrackBar();
            this.txtComGain = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.trackComGain = new System.Windows.Forms.TrackBar();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.cmdUnity = new System.Windows.Forms.Button();
            this.ChkEnMDGO = new System.Windows.Forms.CheckBox();
            this.txtMOffset = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.trackMOffset = new System.Windows.Forms.TrackBar();
            this.txtMGain = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.trackMGain = new System.Windows.Forms.TrackBar();
            this.trackSTHCount = new System.Windows.Forms.TrackBar();
            this.trackDTHCount = new System.Windows.Forms.TrackBar();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtHBLKStartHex = new System.Windows.Forms.TextBox();
            this.txtTPLenHex = new System.Windows.Forms.TextBox();
            this.txtTPStartHex = new System.Windows.Forms.TextBox();
            this.txtHFlushHex = new System.Windows.Forms.TextBox();
            this.txtHShortHex = new System.Windows.Forms.TextBox();
            this.txtHVCCDHex = new System.Windows.Forms.TextBox();
            this.txtVerCountHex = new System.Windows.Forms.TextBox();
            this.txtSTHCountHex = new System.Windows.Forms.TextBox();
            this.txtDTHCountHex = new System.Windows.Forms.TextBox();
            this.txtHBLKStart = new System.Windows.Forms.TextBox();
            this.txtTPLen = new System.Windows.Forms.TextBox();
            this.txtTPStart = new System.Windows.Forms.TextBox();
            this.txtHFlush = new System.Windows.Forms.TextBox();
            this.txtHShort = new System.Windows.Forms.TextBox();
            this.txtHVCCD = new System.Windows.Forms.TextBox();
            this.txtVerCount = new System.Windows.Forms.TextBox();
            this.txtSTHCount = new System.Windows.Forms.TextBox();
            this.txtDTHCount = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.trackHBLKStart = new System.Windows.Forms.TrackBar();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.trackTPLen = new System.Windows.Forms.TrackBar();
            this.trackTPStart = new System.Windows.Forms.TrackBar();
            this.trackHflush = new System.Windows.Forms.TrackBar();
            this.trackHShort = new System.Windows.Forms.TrackBar();
            this.trackHVCCD = new System.Windows.Forms.TrackBar();
            this.trackVerCount = new System.Windows.Forms.TrackBar();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtHBLKLenST = new System.Windows.Forms.TextBox();
            this.CmdInit = new System.Windows.Forms.Button();
            this.cmdRead = new System.Windows.Forms.Button();
            this.CmdWrite = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtOSDRate = new System.Windows.Forms.TextBox();
            this.txtADCPipes = new System.Windows.Forms.TextBox();
            this.txtHBLKLenDT = new System.Windows.Forms.TextBox();
            this.txtHBLKIndex = new System.Windows.Forms.TextBox();
            this.txtTGClampSize = new System.Windows.Forms.TextBox();
            this.txtTGClampStart = new System.Windows.Forms.TextBox();
            this.cmdStopLoop = new System.Windows.Forms.Button();
            this.cmdStartLoop = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.cmdScottsBaseReset = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackTrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFR)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackPSStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackPSStart)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackVBin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHBin)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackComOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackComGain)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackMOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackMGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackSTHCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackDTHCount)).BeginInit();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackHBLKStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackTPLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackTPStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHflush)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHShort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHVCCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackVerCount)).BeginInit();
            this.groupBox16.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radReadout_DTDE);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.chkReadout_EnRunVALs);
            this.groupBox1.Controls.Add(this.chkReadout_AsyncReset);
            this.groupBox1.Controls.Add(this.cmdCloseShut);
            this.groupBox1.Controls.Add(this.cmdOpenShut);
            this.groupBox1.Controls.Add(this.chkTSE);
            this.groupBox1.Controls.Add(this.chkTOE);
            this.groupBox1.Controls.Add(this.radReadout_TDE);
            this.groupBox1.Controls.Add(this.radReadout_TME);
            this.groupBox1.Controls.Add(this.radReadout_TPE);
            this.groupBox1.Controls.Add(this.radReadout_Freerun);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 382);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Readout Modes";
            // 
            // radReadout_DTDE
            // 
            this.radReadout_DTDE.AutoSize = true;
            this.radReadout_DTDE.Location = new System.Drawing.Point(9, 114);
            this.radReadout_DTDE.Name = "radReadout_DTDE";
            this.radReadout_DTDE.Size = new System.Drawing.Size(138, 17);
            this.radReadout_DTDE.TabIndex = 12;
            this.radReadout_DTDE.TabStop = true;
            this.radReadout_DTDE.Text = "Double Trig Double Exp";
            this.radReadout_DTDE.UseVisualStyleBackColor = true;
            this.radReadout_DTDE.CheckedChanged += new System.EventHandler(this.radReadout_DTDE_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkDF_Bottom_8bits);
            this.groupBox3.Controls.Add(this.radDF_8bits);
            this.groupBox3.Controls.Add(this.radDF_10bits);
            this.groupBox3.Controls.Add(this.radDF_12bits);
            this.groupBox3.Location = new System.Drawing.Point(119, 265);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(108, 117);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Data Format";
            // 
            // chkDF_Bottom_8bits
            // 
            this.chkDF_Bottom_8bits.AutoSize = true;
            this.chkDF_Bottom_8bits.Location = new System.Drawing.Point(14, 92);
            this.chkDF_Bottom_8bits.Name = "chkDF_Bottom_8bits";
            this.chkDF_Bottom_8bits.Size = new System.Drawing.Size(68, 17);
            this.chkDF_Bottom_8bits.TabIndex = 3;
            this.chkDF_Bottom_8bits.Text = "Bottom 8";
            this.chkDF_Bottom_8bits.UseVisualStyleBackColor = true;
            this.chkDF_Bottom_8bits.CheckedChanged += new System.EventHandler(this.chkDF_Bottom_8bits_CheckedChanged);
            // 
            // radDF_8bits
            // 
            this.radDF_8bits.AutoSize = true;
            this.radDF_8bits.Location = new System.Drawing.Point(14, 65);
            this.radDF_8bits.Name = "radDF_8bits";
            this.radDF_8bits.Size = new System.Drawing.Size(51, 17);
            this.radDF_8bits.TabIndex = 2;
            this.radDF_8bits.TabStop = true;
            this.radDF_8bits.Text = "8 Bits";
            this.radDF_8bits.UseVisualStyleBackColor = true;
            this.radDF_8bits.CheckedChanged += new System.EventHandler(this.radDF_8bits_CheckedChanged);
            // 
            // radDF_10bits
            // 
            this.radDF_10bits.AutoSize = true;
            this.radDF_10bits.Location = new System.Drawing.Point(14, 42);
            this.radDF_10bits.Name = "radDF_10bits";
            this.radDF_10bits.Size = new System.Drawing.Size(57, 17);
            this.radDF_10bits.TabIndex = 1;
            this.radDF_10bits.TabStop = true;
            this.radDF_10bits.Text = "10 Bits";
            this.radDF_10bits.UseVisualStyleBackColor = true;
            this.radDF_10bits.CheckedChanged += new System.EventHandler(this.radDF_10bits_CheckedChanged);
            // 
            // radDF_12bits
            // 
            this.radDF_12bits.AutoSize = true;
            this.radDF_12bits.Location = new System.Drawing.Point(14, 19);
            this.radDF_12bits.Name = "radDF_12bits";
            this.radDF_12bits.Size = new System.Drawing.Size(57, 17);
            this.radDF_12bits.TabIndex = 0;
            this.radDF_12bits.TabStop = true;
            this.radDF_12bits.Text = "12 Bits";
            this.radDF_12bits.UseVisualStyleBackColor = true;
            this.radDF_12bits.CheckedChanged += new System.EventHandler(this.radDF_12bits_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radTP_Serdes);
            this.groupBox2.Controls.Add(this.radTP_Output);
            this.groupBox2.Controls.Add(this.radTP_Input);
            this.groupBox2.Controls.Add(this.radTP_Disable);
            this.groupBox2.Location = new System.Drawing.Point(7, 259);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(106, 117);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Test Patterns";
            // 
            // radTP_Serdes
            // 
            this.radTP_Serdes.AutoSize = true;
            this.radTP_Serdes.Location = new System.Drawing.Point(12, 85);
            this.radTP_Serdes.Name = "radTP_Serdes";
            this.radTP_Serdes.Size = new System.Drawing.Size(84, 17);
            this.radTP_Serdes.TabIndex = 3;
            this.radTP_Serdes.TabStop = true;
            this.radTP_Serdes.Text = "Serdes TRO";
            this.radTP_Serdes.UseVisualStyleBackColor = true;
            this.radTP_Serdes.CheckedChanged += new System.EventHandler(this.radTP_Serdes_CheckedChanged);
            // 
            // radTP_Output
            // 
            this.radTP_Output.AutoSize = true;
            this.radTP_Output.Location = new System.Drawing.Point(12, 62);
            this.radTP_Output.Name = "radTP_Output";
            this.radTP_Output.Size = new System.Drawing.Size(57, 17);
            this.radTP_Output.TabIndex = 2;
            this.radTP_Output.TabStop = true;
            this.radTP_Output.Text = "Output";
            this.radTP_Output.UseVisualStyleBackColor = true;
            this.radTP_Output.CheckedChanged += new System.EventHandler(this.radTP_Output_CheckedChanged);
            // 
            // radTP_Input
            // 
            this.radTP_Input.AutoSize = true;
            this.radTP_Input.Location = new System.Drawing.Point(12, 39);
            this.radTP_Input.Name = "radTP_Input";
            this.radTP_Input.Size = new System.Drawing.Size(49, 17);
            this.radTP_Input.TabIndex = 1;
            this.radTP_Input.TabStop = true;
            this.radTP_Input.Text = "Input";
            this.radTP_Input.UseVisualStyleBackColor = true;
            this.radTP_Input.CheckedChanged += new System.EventHandler(this.radTP_Input_CheckedChanged);
            // 
            // radTP_Disable
            // 
            this.radTP_Disable.AutoSize = true;
            this.radTP_Disable.Location = new System.Drawing.Point(12, 19);
            this.radTP_Disable.Name = "radTP_Disable";
            this.radTP_Disable.Size = new System.Drawing.Size(60, 17);
            this.radTP_Disable.TabIndex = 0;
            this.radTP_Disable.TabStop = true;
            this.radTP_Disable.Text = "Disable";
            this.radTP_Disable.UseVisualStyleBackColor = true;
            this.radTP_Disable.CheckedChanged += new System.EventHandler(this.radTP_Disable_CheckedChanged);
            // 
            // chkReadout_EnRunVALs
            // 
            this.chkReadout_EnRunVALs.AutoSize = true;
            this.chkReadout_EnRunVALs.Location = new System.Drawing.Point(35, 236);
            this.chkReadout_EnRunVALs.Name = "chkReadout_EnRunVALs";
            this.chkReadout_EnRunVALs.Size = new System.Drawing.Size(110, 17);
            this.chkReadout_EnRunVALs.TabIndex = 9;
            this.chkReadout_EnRunVALs.Text = "Enable Run VALs";
            this.chkReadout_EnRunVALs.UseVisualStyleBackColor = true;
            this.chkReadout_EnRunVALs.CheckedChanged += new System.EventHandler(this.chkReadout_EnRunVALs_CheckedChanged);
            // 
            // chkReadout_AsyncReset
            // 
            this.chkReadout_AsyncReset.AutoSize = true;
            this.chkReadout_AsyncReset.Location = new System.Drawing.Point(19, 216);
            this.chkReadout_AsyncReset.Name = "chkReadout_AsyncReset";
            this.chkReadout_AsyncReset.Size = new System.Drawing.Size(154, 17);
            this.chkReadout_AsyncReset.TabIndex = 8;
            this.chkReadout_AsyncReset.Text = "Enable Async Reset / FRS";
            this.chkReadout_AsyncReset.UseVisualStyleBackColor = true;
            this.chkReadout_AsyncReset.CheckedChanged += new System.EventHandler(this.chkReadout_AsyncReset_CheckedChanged);
            // 
            // cmdCloseShut
            // 
            this.cmdCloseShut.Location = new System.Drawing.Point(132, 185);
            this.cmdCloseShut.Name = "cmdCloseShut";
            this.cmdCloseShut.Size = new System.Drawing.Size(83, 21);
            this.cmdCloseShut.TabIndex = 7;
            this.cmdCloseShut.Text = "Close Shutter";
            this.cmdCloseShut.UseVisualStyleBackColor = true;
            this.cmdCloseShut.Click += new System.EventHandler(this.cmdCloseShut_Click);
            // 
            // cmdOpenShut
            // 
            this.cmdOpenShut.Location = new System.Drawing.Point(35, 185);
            this.cmdOpenShut.Name = "cmdOpenShut";
            this.cmdOpenShut.Size = new System.Drawing.Size(80, 21);
            this.cmdOpenShut.TabIndex = 6;
            this.cmdOpenShut.Text = "Open Shutter";
            this.cmdOpenShut.UseVisualStyleBackColor = true;
            this.cmdOpenShut.Click += new System.EventHandler(this.cmdOpenShut_Click);
            // 
            // chkTSE
            // 
            this.chkTSE.AutoSize = true;
            this.chkTSE.Location = new System.Drawing.Point(53, 162);
            this.chkTSE.Name = "chkTSE";
            this.chkTSE.Size = new System.Drawing.Size(140, 17);
            this.chkTSE.TabIndex = 5;
            this.chkTSE.Text = "Trig Shuttered Exposure";
            this.chkTSE.UseVisualStyleBackColor = true;
            this.chkTSE.CheckedChanged += new System.EventHandler(this.chkTSE_CheckedChanged);
            // 
            // chkTOE
            // 
            this.chkTOE.AutoSize = true;
            this.chkTOE.Location = new System.Drawing.Point(53, 139);
            this.chkTOE.Name = "chkTOE";
            this.chkTOE.Size = new System.Drawing.Size(131, 17);
            this.chkTOE.TabIndex = 4;
            this.chkTOE.Text = "Trig Overlap Exposure";
            this.chkTOE.UseVisualStyleBackColor = true;
            this.chkTOE.CheckedChanged += new System.EventHandler(this.chkTOE_CheckedChanged);
            // 
            // radReadout_TDE
            // 
            this.radReadout_TDE.AutoSize = true;
            this.radReadout_TDE.Location = new System.Drawing.Point(9, 91);
            this.radReadout_TDE.Name = "radReadout_TDE";
            this.radReadout_TDE.Size = new System.Drawing.Size(127, 17);
            this.radReadout_TDE.TabIndex = 3;
            this.radReadout_TDE.TabStop = true;
            this.radReadout_TDE.Text = "Trig Double Exposure";
            this.radReadout_TDE.UseVisualStyleBackColor = true;
            this.radReadout_TDE.CheckedChanged += new System.EventHandler(this.radReadout_TDE_CheckedChanged);
            // 
            // radReadout_TME
            // 
            this.radReadout_TME.AutoSize = true;
            this.radReadout_TME.Location = new System.Drawing.Point(9, 68);
            this.radReadout_TME.Name = "radReadout_TME";
            this.radReadout_TME.Size = new System.Drawing.Size(128, 17);
            this.radReadout_TME.TabIndex = 2;
            this.radReadout_TME.TabStop = true;
            this.radReadout_TME.Text = "Trig Manual Exposure";
            this.radReadout_TME.UseVisualStyleBackColor = true;
            this.radReadout_TME.CheckedChanged += new System.EventHandler(this.radReadout_TME_CheckedChanged);
            // 
            // radReadout_TPE
            // 
            this.radReadout_TPE.AutoSize = true;
            this.radReadout_TPE.Location = new System.Drawing.Point(9, 45);
            this.radReadout_TPE.Name = "radReadout_TPE";
            this.radReadout_TPE.Size = new System.Drawing.Size(132, 17);
            this.radReadout_TPE.TabIndex = 1;
            this.radReadout_TPE.TabStop = true;
            this.radReadout_TPE.Text = "Trig Program Exposure";
            this.radReadout_TPE.UseVisualStyleBackColor = true;
            this.radReadout_TPE.CheckedChanged += new System.EventHandler(this.radReadout_TPE_CheckedChanged);
            // 
            // radReadout_Freerun
            // 
            this.radReadout_Freerun.AutoSize = true;
            this.radReadout_Freerun.Location = new System.Drawing.Point(9, 22);
            this.radReadout_Freerun.Name = "radReadout_Freerun";
            this.radReadout_Freerun.Size = new System.Drawing.Size(69, 17);
            this.radReadout_Freerun.TabIndex = 0;
            this.radReadout_Freerun.TabStop = true;
            this.radReadout_Freerun.Text = "Free Run";
            this.radReadout_Freerun.UseVisualStyleBackColor = true;
            this.radReadout_Freerun.CheckedChanged += new System.EventHandler(this.radReadout_Freerun_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmdLoadLUT);
            this.groupBox4.Controls.Add(this.chkSensor_EnLUT);
            this.groupBox4.Controls.Add(this.chkSensor_OvrScan);
            this.groupBox4.Controls.Add(this.radSensor_QuadTap);
            this.groupBox4.Controls.Add(this.radSensor_DualTap);
            this.groupBox4.Controls.Add(this.radSensor_SingleTap);
            this.groupBox4.Location = new System.Drawing.Point(6, 384);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(230, 157);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sensor Readout ";
            // 
            // cmdLoadLUT
            // 
            this.cmdLoadLUT.Location = new System.Drawing.Point(18, 123);
            this.cmdLoadLUT.Name = "cmdLoadLUT";
            this.cmdLoadLUT.Size = new System.Drawing.Size(180, 21);
            this.cmdLoadLUT.TabIndex = 12;
            this.cmdLoadLUT.Text = "Load LUT From EEPROM";
            this.cmdLoadLUT.UseVisualStyleBackColor = true;
            this.cmdLoadLUT.Click += new System.EventHandler(this.cmdLoadLUT_Click);
            // 
            // chkSensor_EnLUT
            // 
            this.chkSensor_EnLUT.AutoSize = true;
            this.chkSensor_EnLUT.Location = new System.Drawing.Point(131, 97);
            this.chkSensor_EnLUT.Name = "chkSensor_EnLUT";
            this.chkSensor_EnLUT.Size = new System.Drawing.Size(83, 17);
            this.chkSensor_EnLUT.TabIndex = 11;
            this.chkSensor_EnLUT.Text = "Enable LUT";
            this.chkSensor_EnLUT.UseVisualStyleBackColor = true;
            this.chkSensor_EnLUT.CheckedChanged += new System.EventHandler(this.chkSensor_EnLUT_CheckedChanged);
            // 
            // chkSensor_OvrScan
            // 
            this.chkSensor_OvrScan.AutoSize = true;
            this.chkSensor_OvrScan.Location = new System.Drawing.Point(11, 97);
            this.chkSensor_OvrScan.Name = "chkSensor_OvrScan";
            this.chkSensor_OvrScan.Size = new System.Drawing.Size(102, 17);
            this.chkSensor_OvrScan.TabIndex = 10;
            this.chkSensor_OvrScan.Text = "Overscan Mode";
            this.chkSensor_OvrScan.UseVisualStyleBackColor = true;
            this.chkSensor_OvrScan.CheckedChanged += new System.EventHandler(this.chkSensor_OvrScan_CheckedChanged);
            // 
            // radSensor_QuadTap
            // 
            this.radSensor_QuadTap.AutoSize = true;
            this.radSensor_QuadTap.Location = new System.Drawing.Point(9, 67);
            this.radSensor_QuadTap.Name = "radSensor_QuadTap";
            this.radSensor_QuadTap.Size = new System.Drawing.Size(162, 17);
            this.radSensor_QuadTap.TabIndex = 2;
            this.radSensor_QuadTap.TabStop = true;
            this.radSensor_QuadTap.Text = "Quad Tap (Top/Bottom Line)";
            this.radSensor_QuadTap.UseVisualStyleBackColor = true;
            this.radSensor_QuadTap.CheckedChanged += new System.EventHandler(this.radSensor_QuadTap_CheckedChanged);
            // 
            // radSensor_DualTap
            // 
            this.radSensor_DualTap.AutoSize = true;
            this.radSensor_DualTap.Location = new System.Drawing.Point(8, 44);
            this.radSensor_DualTap.Name = "radSensor_DualTap";
            this.radSensor_DualTap.Size = new System.Drawing.Size(153, 17);
            this.radSensor_DualTap.TabIndex = 1;
            this.radSensor_DualTap.TabStop = true;
            this.radSensor_DualTap.Text = "Dual Tap (Odd/Even Pixel)";
            this.radSensor_DualTap.UseVisualStyleBackColor = true;
            this.radSensor_DualTap.CheckedChanged += new System.EventHandler(this.radSensor_DualTap_CheckedChanged);
            // 
            // radSensor_SingleTap
            // 
            this.radSensor_SingleTap.AutoSize = true;
            this.radSensor_SingleTap.Location = new System.Drawing.Point(8, 21);
            this.radSensor_SingleTap.Name = "radSensor_SingleTap";
            this.radSensor_SingleTap.Size = new System.Drawing.Size(105, 17);
            this.radSensor_SingleTap.TabIndex = 0;
            this.radSensor_SingleTap.TabStop = true;
            this.radSensor_SingleTap.Text = "Single Tap (L2R)";
            this.radSensor_SingleTap.UseVisualStyleBackColor = true;
            this.radSensor_SingleTap.CheckedChanged += new System.EventHandler(this.radSensor_SingleTap_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cmdSoftTrig);
            this.groupBox5.Controls.Add(this.CmdRefershAll);
            this.groupBox5.Controls.Add(this.groupBox6);
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.button1);
            this.groupBox5.Controls.Add(this.radioExp_Auto);
            this.groupBox5.Controls.Add(this.groupBox8);
            this.groupBox5.Controls.Add(this.radioExp_Manual);
            this.groupBox5.Controls.Add(this.groupBox7);
            this.groupBox5.Location = new System.Drawing.Point(242, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(407, 535);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Exposure";
            // 
            // cmdSoftTrig
            // 
            this.cmdSoftTrig.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.cmdSoftTrig.Location = new System.Drawing.Point(259, 478);
            this.cmdSoftTrig.Name = "cmdSoftTrig";
            this.cmdSoftTrig.Size = new System.Drawing.Size(119, 26);
            this.cmdSoftTrig.TabIndex = 8;
            this.cmdSoftTrig.Text = "Soft Trigger";
            this.cmdSoftTrig.UseVisualStyleBackColor = false;
            this.cmdSoftTrig.Click += new System.EventHandler(this.cmdSoftTrig_Click);
            // 
            // CmdRefershAll
            // 
            this.CmdRefershAll.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.CmdRefershAll.Location = new System.Drawing.Point(42, 478);
            this.CmdRefershAll.Name = "CmdRefershAll";
            this.CmdRefershAll.Size = new System.Drawing.Size(119, 26);
            this.CmdRefershAll.TabIndex = 7;
            this.CmdRefershAll.Text = "Refresh All";
            this.CmdRefershAll.UseVisualStyleBackColor = false;
            this.CmdRefershAll.Click += new System.EventHandler(this.CmdRefershAll_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radTrig_ms);
            this.groupBox6.Controls.Add(this.radTrig_us);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.txtTrig);
            this.groupBox6.Controls.Add(this.txtFreeRun);
            this.groupBox6.Controls.Add(this.cmdTrigGreaterThen);
            this.groupBox6.Controls.Add(this.cmdTrig2Times);
            this.groupBox6.Controls.Add(this.cmdTrigSet);
            this.groupBox6.Controls.Add(this.cmdTrig2Div);
            this.groupBox6.Controls.Add(this.cmdTrigLessThen);
            this.groupBox6.Controls.Add(this.cmdFRGreaterThen);
            this.groupBox6.Controls.Add(this.cmdFR2Times);
            this.groupBox6.Controls.Add(this.cmdFRSet);
            this.groupBox6.Controls.Add(this.cmdFR2Div);
            this.groupBox6.Controls.Add(this.cmdFRLessThen);
            this.groupBox6.Controls.Add(this.trackTrig);
            this.groupBox6.Controls.Add(this.trackFR);
            this.groupBox6.Location = new System.Drawing.Point(8, 77);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(383, 203);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Manual Exposure Parameters";
            // 
            // radTrig_ms
            // 
            this.radTrig_ms.AutoSize = true;
            this.radTrig_ms.Location = new System.Drawing.Point(18, 180);
            this.radTrig_ms.Name = "radTrig_ms";
            this.radTrig_ms.Size = new System.Drawing.Size(38, 17);
            this.radTrig_ms.TabIndex = 16;
            this.radTrig_ms.TabStop = true;
            this.radTrig_ms.Text = "ms";
            this.radTrig_ms.UseVisualStyleBackColor = true;
            this.radTrig_ms.CheckedChanged += new System.EventHandler(this.radTrig_ms_CheckedChanged);
            // 
            // radTrig_us
            // 
            this.radTrig_us.AutoSize = true;
            this.radTrig_us.Location = new System.Drawing.Point(18, 162);
            this.radTrig_us.Name = "radTrig_us";
            this.radTrig_us.Size = new System.Drawing.Size(36, 17);
            this.radTrig_us.TabIndex = 15;
            this.radTrig_us.TabStop = true;
            this.radTrig_us.Text = "us";
            this.radTrig_us.UseVisualStyleBackColor = true;
            this.radTrig_us.CheckedChanged += new System.EventHandler(this.radTrig_us_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Triggered";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Free Run";
            // 
            // txtTrig
            // 
            this.txtTrig.BackColor = System.Drawing.Color.LawnGreen;
            this.txtTrig.Location = new System.Drawing.Point(18, 132);
            this.txtTrig.Name = "txtTrig";
            this.txtTrig.Size = new System.Drawing.Size(55, 20);
            this.txtTrig.TabIndex = 12;
            // 
            // txtFreeRun
            // 
            this.txtFreeRun.BackColor = System.Drawing.Color.LawnGreen;
            this.txtFreeRun.Location = new System.Drawing.Point(18, 47);
            this.txtFreeRun.Name = "txtFreeRun";
            this.txtFreeRun.Size = new System.Drawing.Size(55, 20);
            this.txtFreeRun.TabIndex = 11;
            // 
            // cmdTrigGreaterThen
            // 
            this.cmdTrigGreaterThen.Location = new System.Drawing.Point(316, 91);
            this.cmdTrigGreaterThen.Name = "cmdTrigGreaterThen";
            this.cmdTrigGreaterThen.Size = new System.Drawing.Size(44, 24);
            this.cmdTrigGreaterThen.TabIndex = 10;
            this.cmdTrigGreaterThen.Text = ">";
            this.cmdTrigGreaterThen.UseVisualStyleBackColor = true;
            this.cmdTrigGreaterThen.Click += new System.EventHandler(this.cmdTrigGreaterThen_Click);
            // 
            // cmdTrig2Times
            // 
            this.cmdTrig2Times.Location = new System.Drawing.Point(266, 91);
            this.cmdTrig2Times.Name = "cmdTrig2Times";
            this.cmdTrig2Times.Size = new System.Drawing.Size(44, 24);
            this.cmdTrig2Times.TabIndex = 9;
            this.cmdTrig2Times.Text = "*2";
            this.cmdTrig2Times.UseVisualStyleBackColor = true;
            this.cmdTrig2Times.Click += new System.EventHandler(this.cmdTrig2Times_Click);
            // 
            // cmdTrigSet
            // 
            this.cmdTrigSet.Location = new System.Drawing.Point(209, 91);
            this.cmdTrigSet.Name = "cmdTrigSet";
            this.cmdTrigSet.Size = new System.Drawing.Size(51, 24);
            this.cmdTrigSet.TabIndex = 8;
            this.cmdTrigSet.Text = "Set";
            this.cmdTrigSet.UseVisualStyleBackColor = true;
            this.cmdTrigSet.Click += new System.EventHandler(this.cmdTrigSet_Click);
            // 
            // cmdTrig2Div
            // 
            this.cmdTrig2Div.Location = new System.Drawing.Point(159, 91);
            this.cmdTrig2Div.Name = "cmdTrig2Div";
            this.cmdTrig2Div.Size = new System.Drawing.Size(44, 24);
            this.cmdTrig2Div.TabIndex = 7;
            this.cmdTrig2Div.Text = "/2";
            this.cmdTrig2Div.UseVisualStyleBackColor = true;
            this.cmdTrig2Div.Click += new System.EventHandler(this.cmdTrig2Div_Click);
            // 
            // cmdTrigLessThen
            // 
            this.cmdTrigLessThen.Location = new System.Drawing.Point(109, 91);
            this.cmdTrigLessThen.Name = "cmdTrigLessThen";
            this.cmdTrigLessThen.Size = new System.Drawing.Size(44, 24);
            this.cmdTrigLessThen.TabIndex = 6;
            this.cmdTrigLessThen.Text = "<";
            this.cmdTrigLessThen.UseVisualStyleBackColor = true;
            this.cmdTrigLessThen.Click += new System.EventHandler(this.cmdTrigLessThen_Click);
            // 
            // cmdFRGreaterThen
            // 
            this.cmdFRGreaterThen.Location = new System.Drawing.Point(316, 16);
            this.cmdFRGreaterThen.Name = "cmdFRGreaterThen";
            this.cmdFRGreaterThen.Size = new System.Drawing.Size(44, 24);
            this.cmdFRGreaterThen.TabIndex = 5;
            this.cmdFRGreaterThen.Text = ">";
            this.cmdFRGreaterThen.UseVisualStyleBackColor = true;
            this.cmdFRGreaterThen.Click += new System.EventHandler(this.cmdFRGreaterThen_Click);
            // 
            // cmdFR2Times
            // 
            this.cmdFR2Times.Location = new System.Drawing.Point(266, 16);
            this.cmdFR2Times.Name = "cmdFR2Times";
            this.cmdFR2Times.Size = new System.Drawing.Size(44, 24);
            this.cmdFR2Times.TabIndex = 4;
            this.cmdFR2Times.Text = "*2";
            this.cmdFR2Times.UseVisualStyleBackColor = true;
            this.cmdFR2Times.Click += new System.EventHandler(this.cmdFR2Times_Click);
            // 
            // cmdFRSet
            // 
            this.cmdFRSet.Location = new System.Drawing.Point(209, 16);
            this.cmdFRSet.Name = "cmdFRSet";
            this.cmdFRSet.Size = new System.Drawing.Size(51, 24);
            this.cmdFRSet.TabIndex = 4;
            this.cmdFRSet.Text = "Set";
            this.cmdFRSet.UseVisualStyleBackColor = true;
            this.cmdFRSet.Click += new System.EventHandler(this.cmdFRSet_Click);
            // 
            // cmdFR2Div
            // 
            this.cmdFR2Div.Location = new System.Drawing.Point(159, 16);
            this.cmdFR2Div.Name = "cmdFR2Div";
            this.cmdFR2Div.Size = new System.Drawing.Size(44, 24);
            this.cmdFR2Div.TabIndex = 3;
            this.cmdFR2Div.Text = "/2";
            this.cmdFR2Div.UseVisualStyleBackColor = true;
            this.cmdFR2Div.Click += new System.EventHandler(this.cmdFR2Div_Click);
            // 
            // cmdFRLessThen
            // 
            this.cmdFRLessThen.Location = new System.Drawing.Point(109, 16);
            this.cmdFRLessThen.Name = "cmdFRLessThen";
            this.cmdFRLessThen.Size = new System.Drawing.Size(44, 24);
            this.cmdFRLessThen.TabIndex = 2;
            this.cmdFRLessThen.Text = "<";
            this.cmdFRLessThen.UseVisualStyleBackColor = true;
            this.cmdFRLessThen.Click += new System.EventHandler(this.cmdFRLessThen_Click);
            // 
            // trackTrig
            // 
            this.trackTrig.Location = new System.Drawing.Point(88, 125);
            this.trackTrig.Name = "trackTrig";
            this.trackTrig.Size = new System.Drawing.Size(282, 45);
            this.trackTrig.TabIndex = 1;
            this.trackTrig.Scroll += new System.EventHandler(this.trackTrig_Scroll);
            // 
            // trackFR
            // 
            this.trackFR.Location = new System.Drawing.Point(88, 46);
            this.trackFR.Name = "trackFR";
            this.trackFR.Size = new System.Drawing.Size(282, 45);
            this.trackFR.TabIndex = 0;
            this.trackFR.Scroll += new System.EventHandler(this.trackFR_Scroll);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.button2.Location = new System.Drawing.Point(273, 25);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(119, 26);
            this.button2.TabIndex = 5;
            this.button2.Text = "Iris";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.button1.Location = new System.Drawing.Point(113, 25);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(119, 26);
            this.button1.TabIndex = 4;
            this.button1.Text = "AE Exposure Params";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // radioExp_Auto
            // 
            this.radioExp_Auto.AutoSize = true;
            this.radioExp_Auto.Location = new System.Drawing.Point(6, 45);
            this.radioExp_Auto.Name = "radioExp_Auto";
            this.radioExp_Auto.Size = new System.Drawing.Size(47, 17);
            this.radioExp_Auto.TabIndex = 3;
            this.radioExp_Auto.TabStop = true;
            this.radioExp_Auto.Text = "Auto";
            this.radioExp_Auto.UseVisualStyleBackColor = true;
            this.radioExp_Auto.CheckedChanged += new System.EventHandler(this.radioExp_Auto_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chkPSEnable);
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.txtPSStop);
            this.groupBox8.Controls.Add(this.txtPSStart);
            this.groupBox8.Controls.Add(this.trackPSStop);
            this.groupBox8.Controls.Add(this.trackPSStart);
            this.groupBox8.Location = new System.Drawing.Point(6, 378);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(385, 87);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Partial Scan Enable";
            // 
            // chkPSEnable
            // 
            this.chkPSEnable.AutoSize = true;
            this.chkPSEnable.Location = new System.Drawing.Point(113, 0);
            this.chkPSEnable.Name = "chkPSEnable";
            this.chkPSEnable.Size = new System.Drawing.Size(15, 14);
            this.chkPSEnable.TabIndex = 18;
            this.chkPSEnable.UseVisualStyleBackColor = true;
            this.chkPSEnable.CheckedChanged += new System.EventHandler(this.chkPSEnable_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Stop Line";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Start Line";
            // 
            // txtPSStop
            // 
            this.txtPSStop.Location = new System.Drawing.Point(331, 51);
            this.txtPSStop.Name = "txtPSStop";
            this.txtPSStop.Size = new System.Drawing.Size(45, 20);
            this.txtPSStop.TabIndex = 15;
            // 
            // txtPSStart
            // 
            this.txtPSStart.Location = new System.Drawing.Point(331, 19);
            this.txtPSStart.Name = "txtPSStart";
            this.txtPSStart.Size = new System.Drawing.Size(45, 20);
            this.txtPSStart.TabIndex = 14;
            // 
            // trackPSStop
            // 
            this.trackPSStop.Location = new System.Drawing.Point(64, 51);
            this.trackPSStop.Name = "trackPSStop";
            this.trackPSStop.Size = new System.Drawing.Size(259, 45);
            this.trackPSStop.TabIndex = 2;
            this.trackPSStop.Scroll += new System.EventHandler(this.trackPSStop_Scroll);
            // 
            // trackPSStart
            // 
            this.trackPSStart.Location = new System.Drawing.Point(63, 22);
            this.trackPSStart.Name = "trackPSStart";
            this.trackPSStart.Size = new System.Drawing.Size(260, 45);
            this.trackPSStart.TabIndex = 1;
            this.trackPSStart.Scroll += new System.EventHandler(this.trackPSStart_Scroll);
            // 
            // radioExp_Manual
            // 
            this.radioExp_Manual.AutoSize = true;
            this.radioExp_Manual.Location = new System.Drawing.Point(6, 22);
            this.radioExp_Manual.Name = "radioExp_Manual";
            this.radioExp_Manual.Size = new System.Drawing.Size(60, 17);
            this.radioExp_Manual.TabIndex = 2;
            this.radioExp_Manual.TabStop = true;
            this.radioExp_Manual.Text = "Manual";
            this.radioExp_Manual.UseVisualStyleBackColor = true;
            this.radioExp_Manual.CheckedChanged += new System.EventHandler(this.radioExp_Manual_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Controls.Add(this.txtVBin);
            this.groupBox7.Controls.Add(this.txtHBin);
            this.groupBox7.Controls.Add(this.trackVBin);
            this.groupBox7.Controls.Add(this.trackHBin);
            this.groupBox7.Location = new System.Drawing.Point(6, 286);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(383, 89);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Binning Modes";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "V Bin";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "H Bin";
            // 
            // txtVBin
            // 
            this.txtVBin.Location = new System.Drawing.Point(330, 51);
            this.txtVBin.Name = "txtVBin";
            this.txtVBin.Size = new System.Drawing.Size(45, 20);
            this.txtVBin.TabIndex = 13;
            // 
            // txtHBin
            // 
            this.txtHBin.Location = new System.Drawing.Point(331, 18);
            this.txtHBin.Name = "txtHBin";
            this.txtHBin.Size = new System.Drawing.Size(45, 20);
            this.txtHBin.TabIndex = 12;
            // 
            // trackVBin
            // 
            this.trackVBin.Location = new System.Drawing.Point(63, 54);
            this.trackVBin.Name = "trackVBin";
            this.trackVBin.Size = new System.Drawing.Size(262, 45);
            this.trackVBin.TabIndex = 2;
            this.trackVBin.Scroll += new System.EventHandler(this.trackVBin_Scroll);
            // 
            // trackHBin
            // 
            this.trackHBin.Location = new System.Drawing.Point(63, 22);
            this.trackHBin.Name = "trackHBin";
            this.trackHBin.Size = new System.Drawing.Size(262, 45);
            this.trackHBin.TabIndex = 1;
            this.trackHBin.Scroll += new System.EventHandler(this.trackHBin_Scroll);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chkEnAutoTapMatch);
            this.groupBox9.Controls.Add(this.chkEnExternalTrig);
            this.groupBox9.Controls.Add(this.chkColCorrector);
            this.groupBox9.Controls.Add(this.chkPixelCorrector);
            this.groupBox9.Location = new System.Drawing.Point(655, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(251, 117);
            this.groupBox9.TabIndex = 5;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Misc";
            // 
            // chkEnAutoTapMatch
            // 
            this.chkEnAutoTapMatch.AutoSize = true;
            this.chkEnAutoTapMatch.Location = new System.Drawing.Point(7, 89);
            this.chkEnAutoTapMatch.Name = "chkEnAutoTapMatch";
            this.chkEnAutoTapMatch.Size = new System.Drawing.Size(139, 17);
            this.chkEnAutoTapMatch.TabIndex = 3;
            this.chkEnAutoTapMatch.Text = "Enable Auto Tap Match";
            this.chkEnAutoTapMatch.UseVisualStyleBackColor = true;
            this.chkEnAutoTapMatch.CheckedChanged += new System.EventHandler(this.chkEnAutoTapMatch_CheckedChanged);
            // 
            // chkEnExternalTrig
            // 
            this.chkEnExternalTrig.AutoSize = true;
            this.chkEnExternalTrig.Location = new System.Drawing.Point(7, 66);
            this.chkEnExternalTrig.Name = "chkEnExternalTrig";
            this.chkEnExternalTrig.Size = new System.Drawing.Size(136, 17);
            this.chkEnExternalTrig.TabIndex = 2;
            this.chkEnExternalTrig.Text = "Enable External Trigger";
            this.chkEnExternalTrig.UseVisualStyleBackColor = true;
            this.chkEnExternalTrig.CheckedChanged += new System.EventHandler(this.chkEnExternalTrig_CheckedChanged);
            // 
            // chkColCorrector
            // 
            this.chkColCorrector.AutoSize = true;
            this.chkColCorrector.Location = new System.Drawing.Point(7, 43);
            this.chkColCorrector.Name = "chkColCorrector";
            this.chkColCorrector.Size = new System.Drawing.Size(143, 17);
            this.chkColCorrector.TabIndex = 1;
            this.chkColCorrector.Text = "Enable Column Corrector";
            this.chkColCorrector.UseVisualStyleBackColor = true;
            this.chkColCorrector.CheckedChanged += new System.EventHandler(this.chkColCorrector_CheckedChanged);
            // 
            // chkPixelCorrector
            // 
            this.chkPixelCorrector.AutoSize = true;
            this.chkPixelCorrector.Location = new System.Drawing.Point(7, 20);
            this.chkPixelCorrector.Name = "chkPixelCorrector";
            this.chkPixelCorrector.Size = new System.Drawing.Size(130, 17);
            this.chkPixelCorrector.TabIndex = 0;
            this.chkPixelCorrector.Text = "Enable Pixel Corrector";
            this.chkPixelCorrector.UseVisualStyleBackColor = true;
            this.chkPixelCorrector.CheckedChanged += new System.EventHandler(this.chkPixelCorrector_CheckedChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.radioSlave);
            this.groupBox10.Controls.Add(this.radioMaster);
            this.groupBox10.Controls.Add(this.radioDisable);
            this.groupBox10.Location = new System.Drawing.Point(655, 126);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(251, 48);
            this.groupBox10.TabIndex = 6;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Master Slave";
            // 
            // radioSlave
            // 
            this.radioSlave.AutoSize = true;
            this.radioSlave.Location = new System.Drawing.Point(166, 19);
            this.radioSlave.Name = "radioSlave";
            this.radioSlave.Size = new System.Drawing.Size(52, 17);
            this.radioSlave.TabIndex = 2;
            this.radioSlave.TabStop = true;
            this.radioSlave.Text = "Slave";
            this.radioSlave.UseVisualStyleBackColor = true;
            this.radioSlave.CheckedChanged += new System.EventHandler(this.radioSlave_CheckedChanged);
            // 
            // radioMaster
            // 
            this.radioMaster.AutoSize = true;
            this.radioMaster.Location = new System.Drawing.Point(89, 20);
            this.radioMaster.Name = "radioMaster";
            this.radioMaster.Size = new System.Drawing.Size(57, 17);
            this.radioMaster.TabIndex = 1;
            this.radioMaster.TabStop = true;
            this.radioMaster.Text = "Master";
            this.radioMaster.UseVisualStyleBackColor = true;
            this.radioMaster.CheckedChanged += new System.EventHandler(this.radioMaster_CheckedChanged);
            // 
            // radioDisable
            // 
            this.radioDisable.AutoSize = true;
            this.radioDisable.Location = new System.Drawing.Point(7, 20);
            this.radioDisable.Name = "radioDisable";
            this.radioDisable.Size = new System.Drawing.Size(60, 17);
            this.radioDisable.TabIndex = 0;
            this.radioDisable.TabStop = true;
            this.radioDisable.Text = "Disable";
            this.radioDisable.UseVisualStyleBackColor = true;
            this.radioDisable.CheckedChanged += new System.EventHandler(this.radioDisable_CheckedChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label7);
            this.groupBox11.Controls.Add(this.cmdSetHEQ);
            this.groupBox11.Controls.Add(this.txtMaxEQGain);
            this.groupBox11.Controls.Add(this.chkHEQ);
            this.groupBox11.Location = new System.Drawing.Point(655, 180);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(251, 82);
            this.groupBox11.TabIndex = 7;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Histogram EQ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Max HEQ Gain:";
            // 
            // cmdSetHEQ
            // 
            this.cmdSetHEQ.Location = new System.Drawing.Point(166, 46);
            this.cmdSetHEQ.Name = "cmdSetHEQ";
            this.cmdSetHEQ.Size = new System.Drawing.Size(51, 24);
            this.cmdSetHEQ.TabIndex = 8;
            this.cmdSetHEQ.Text = "Set";
            this.cmdSetHEQ.UseVisualStyleBackColor = true;
            this.cmdSetHEQ.Click += new System.EventHandler(this.cmdSetHEQ_Click);
            // 
            // txtMaxEQGain
            // 
            this.txtMaxEQGain.BackColor = System.Drawing.Color.LawnGreen;
            this.txtMaxEQGain.Location = new System.Drawing.Point(104, 46);
            this.txtMaxEQGain.Name = "txtMaxEQGain";
            this.txtMaxEQGain.Size = new System.Drawing.Size(42, 20);
            this.txtMaxEQGain.TabIndex = 12;
            // 
            // chkHEQ
            // 
            this.chkHEQ.AutoSize = true;
            this.chkHEQ.Location = new System.Drawing.Point(158, 17);
            this.chkHEQ.Name = "chkHEQ";
            this.chkHEQ.Size = new System.Drawing.Size(59, 17);
            this.chkHEQ.TabIndex = 0;
            this.chkHEQ.Text = "Enable";
            this.chkHEQ.UseVisualStyleBackColor = true;
            this.chkHEQ.CheckedChanged += new System.EventHandler(this.chkHEQ_CheckedChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.cmdUnityCommon);
            this.groupBox12.Controls.Add(this.chkEnCommonDigGain);
            this.groupBox12.Controls.Add(this.txtComOffset);
            this.groupBox12.Controls.Add(this.label9);
            this.groupBox12.Controls.Add(this.trackComOffset);
            this.groupBox12.Controls.Add(this.txtComGain);
            this.groupBox12.Controls.Add(this.label8);
            this.groupBox12.Controls.Add(this.trackComGain);
            this.groupBox12.Location = new System.Drawing.Point(7, 19);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(240, 108);
            this.groupBox12.TabIndex = 8;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Common Tap (L/R) Combined (AE)";
            // 
            // cmdUnityCommon
            // 
            this.cmdUnityCommon.Location = new System.Drawing.Point(190, 10);
            this.cmdUnityCommon.Name = "cmdUnityCommon";
            this.cmdUnityCommon.Size = new System.Drawing.Size(44, 25);
            this.cmdUnityCommon.TabIndex = 23;
            this.cmdUnityCommon.Text = "Unity";
            this.cmdUnityCommon.UseVisualStyleBackColor = true;
            this.cmdUnityCommon.Click += new System.EventHandler(this.cmdUnityCommon_Click);
            // 
            // chkEnCommonDigGain
            // 
            this.chkEnCommonDigGain.AutoSize = true;
            this.chkEnCommonDigGain.Location = new System.Drawing.Point(83, 19);
            this.chkEnCommonDigGain.Name = "chkEnCommonDigGain";
            this.chkEnCommonDigGain.Size = new System.Drawing.Size(62, 17);
            this.chkEnCommonDigGain.TabIndex = 20;
            this.chkEnCommonDigGain.Text = "Enable ";
            this.chkEnCommonDigGain.UseVisualStyleBackColor = true;
            this.chkEnCommonDigGain.CheckedChanged += new System.EventHandler(this.chkEnCommonDigGain_CheckedChanged);
            // 
            // txtComOffset
            // 
            this.txtComOffset.Location = new System.Drawing.Point(189, 74);
            this.txtComOffset.Name = "txtComOffset";
            this.txtComOffset.Size = new System.Drawing.Size(45, 20);
            this.txtComOffset.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Offset:";
            // 
            // trackComOffset
            // 
            this.trackComOffset.Location = new System.Drawing.Point(53, 69);
            this.trackComOffset.Name = "trackComOffset";
            this.trackComOffset.Size = new System.Drawing.Size(131, 45);
            this.trackComOffset.TabIndex = 17;
            this.trackComOffset.Scroll += new System.EventHandler(this.trackComOffset_Scroll);
            // 
            // txtComGain
            // 
            this.txtComGain.Location = new System.Drawing.Point(189, 36);
            this.txtComGain.Name = "txtComGain";
            this.txtComGain.Size = new System.Drawing.Size(45, 20);
            this.txtComGain.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Gain:";
            // 
            // trackComGain
            // 
            this.trackComGain.Location = new System.Drawing.Point(52, 38);
            this.trackComGain.Name = "trackComGain";
            this.trackComGain.Size = new System.Drawing.Size(131, 45);
            this.trackComGain.TabIndex = 2;
            this.trackComGain.Scroll += new System.EventHandler(this.trackComGain_Scroll);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.groupBox14);
            this.groupBox13.Controls.Add(this.groupBox12);
            this.groupBox13.Location = new System.Drawing.Point(655, 275);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(251, 245);
            this.groupBox13.TabIndex = 9;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Gain and Offset";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.cmdUnity);
            this.groupBox14.Controls.Add(this.ChkEnMDGO);
            this.groupBox14.Controls.Add(this.txtMOffset);
            this.groupBox14.Controls.Add(this.label10);
            this.groupBox14.Controls.Add(this.trackMOffset);
            this.groupBox14.Controls.Add(this.txtMGain);
            this.groupBox14.Controls.Add(this.label11);
            this.groupBox14.Controls.Add(this.trackMGain);
            this.groupBox14.Location = new System.Drawing.Point(7, 131);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(240, 109);
            this.groupBox14.TabIndex = 9;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Master Tap (L/R) Combined (AE)";
            // 
            // cmdUnity
            // 
            this.cmdUnity.Location = new System.Drawing.Point(189, 10);
            this.cmdUnity.Name = "cmdUnity";
            this.cmdUnity.Size = new System.Drawing.Size(44, 25);
            this.cmdUnity.TabIndex = 22;
            this.cmdUnity.Text = "Unity";
            this.cmdUnity.UseVisualStyleBackColor = true;
            this.cmdUnity.Click += new System.EventHandler(this.cmdUnity_Click);
            // 
            // ChkEnMDGO
            // 
            this.ChkEnMDGO.AutoSize = true;
            this.ChkEnMDGO.Location = new System.Drawing.Point(81, 18);
            this.ChkEnMDGO.Name = "ChkEnMDGO";
            this.ChkEnMDGO.Size = new System.Drawing.Size(62, 17);
            this.ChkEnMDGO.TabIndex = 21;
            this.ChkEnMDGO.Text = "Enable ";
            this.ChkEnMDGO.UseVisualStyleBackColor = true;
            this.ChkEnMDGO.CheckedChanged += new System.EventHandler(this.ChkEnMDGO_CheckedChanged);
            // 
            // txtMOffset
            // 
            this.txtMOffset.Location = new System.Drawing.Point(189, 74);
            this.txtMOffset.Name = "txtMOffset";
            this.txtMOffset.Size = new System.Drawing.Size(45, 20);
            this.txtMOffset.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Offset:";
            // 
            // trackMOffset
            // 
            this.trackMOffset.Location = new System.Drawing.Point(52, 70);
            this.trackMOffset.Name = "trackMOffset";
            this.trackMOffset.Size = new System.Drawing.Size(131, 45);
            this.trackMOffset.TabIndex = 17;
            this.trackMOffset.Scroll += new System.EventHandler(this.trackMOffset_Scroll);
            // 
            // txtMGain
            // 
            this.txtMGain.Location = new System.Drawing.Point(189, 35);
            this.txtMGain.Name = "txtMGain";
            this.txtMGain.Size = new System.Drawing.Size(45, 20);
            this.txtMGain.TabIndex = 16;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Gain:";
            // 
            // trackMGain
            // 
            this.trackMGain.Location = new System.Drawing.Point(52, 41);
            this.trackMGain.Name = "trackMGain";
            this.trackMGain.Size = new System.Drawing.Size(131, 45);
            this.trackMGain.TabIndex = 2;
            this.trackMGain.Scroll += new System.EventHandler(this.trackMGain_Scroll);
            // 
            // trackSTHCount
            // 
            this.trackSTHCount.Location = new System.Drawing.Point(131, 52);
            this.trackSTHCount.Name = "trackSTHCount";
            this.trackSTHCount.Size = new System.Drawing.Size(407, 45);
            this.trackSTHCount.TabIndex = 11;
            this.trackSTHCount.Scroll += new System.EventHandler(this.trackSTHCount_Scroll);
            // 
            // trackDTHCount
            // 
            this.trackDTHCount.Location = new System.Drawing.Point(131, 28);
            this.trackDTHCount.Name = "trackDTHCount";
            this.trackDTHCount.Size = new System.Drawing.Size(407, 45);
            this.trackDTHCount.TabIndex = 10;
            this.trackDTHCount.Scroll += new System.EventHandler(this.trackDTHCount_Scroll);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label29);
            this.groupBox15.Controls.Add(this.label28);
            this.groupBox15.Controls.Add(this.txtHBLKStartHex);
            this.groupBox15.Controls.Add(this.txtTPLenHex);
            this.groupBox15.Controls.Add(this.txtTPStartHex);
            this.groupBox15.Controls.Add(this.txtHFlushHex);
            this.groupBox15.Controls.Add(this.txtHShortHex);
            this.groupBox15.Controls.Add(this.txtHVCCDHex);
            this.groupBox15.Controls.Add(this.txtVerCountHex);
            this.groupBox15.Controls.Add(this.txtSTHCountHex);
            this.groupBox15.Controls.Add(this.txtDTHCountHex);
            this.groupBox15.Controls.Add(this.txtHBLKStart);
            this.groupBox15.Controls.Add(this.txtTPLen);
            this.groupBox15.Controls.Add(this.txtTPStart);
            this.groupBox15.Controls.Add(this.txtHFlush);
            this.groupBox15.Controls.Add(this.txtHShort);
            this.groupBox15.Controls.Add(this.txtHVCCD);
            this.groupBox15.Controls.Add(this.txtVerCount);
            this.groupBox15.Controls.Add(this.txtSTHCount);
            this.groupBox15.Controls.Add(this.txtDTHCount);
            this.groupBox15.Controls.Add(this.label20);
            this.groupBox15.Controls.Add(this.trackHBLKStart);
            this.groupBox15.Controls.Add(this.label19);
            this.groupBox15.Controls.Add(this.label18);
            this.groupBox15.Controls.Add(this.label17);
            this.groupBox15.Controls.Add(this.label16);
            this.groupBox15.Controls.Add(this.label15);
            this.groupBox15.Controls.Add(this.label14);
            this.groupBox15.Controls.Add(this.label13);
            this.groupBox15.Controls.Add(this.label12);
            this.groupBox15.Controls.Add(this.trackTPLen);
            this.groupBox15.Controls.Add(this.trackTPStart);
            this.groupBox15.Controls.Add(this.trackHflush);
            this.groupBox15.Controls.Add(this.trackHShort);
            this.groupBox15.Controls.Add(this.trackHVCCD);
            this.groupBox15.Controls.Add(this.trackVerCount);
            this.groupBox15.Controls.Add(this.trackSTHCount);
            this.groupBox15.Controls.Add(this.trackDTHCount);
            this.groupBox15.Location = new System.Drawing.Point(7, 571);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(643, 276);
            this.groupBox15.TabIndex = 12;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Universal Timing Generator Counters";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(593, 11);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(26, 13);
            this.label29.TabIndex = 47;
            this.label29.Text = "Hex";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(556, 11);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(27, 13);
            this.label28.TabIndex = 46;
            this.label28.Text = "Dec";
            // 
            // txtHBLKStartHex
            // 
            this.txtHBLKStartHex.Location = new System.Drawing.Point(589, 230);
            this.txtHBLKStartHex.Name = "txtHBLKStartHex";
            this.txtHBLKStartHex.Size = new System.Drawing.Size(39, 20);
            this.txtHBLKStartHex.TabIndex = 45;
            // 
            // txtTPLenHex
            // 
            this.txtTPLenHex.Location = new System.Drawing.Point(589, 204);
            this.txtTPLenHex.Name = "txtTPLenHex";
            this.txtTPLenHex.Size = new System.Drawing.Size(39, 20);
            this.txtTPLenHex.TabIndex = 44;
            // 
            // txtTPStartHex
            // 
            this.txtTPStartHex.Location = new System.Drawing.Point(589, 178);
            this.txtTPStartHex.Name = "txtTPStartHex";
            this.txtTPStartHex.Size = new System.Drawing.Size(39, 20);
            this.txtTPStartHex.TabIndex = 43;
            // 
            // txtHFlushHex
            // 
            this.txtHFlushHex.Location = new System.Drawing.Point(589, 152);
            this.txtHFlushHex.Name = "txtHFlushHex";
            this.txtHFlushHex.Size = new System.Drawing.Size(39, 20);
            this.txtHFlushHex.TabIndex = 42;
            // 
            // txtHShortHex
            // 
            this.txtHShortHex.Location = new System.Drawing.Point(589, 126);
            this.txtHShortHex.Name = "txtHShortHex";
            this.txtHShortHex.Size = new System.Drawing.Size(39, 20);
            this.txtHShortHex.TabIndex = 41;
            // 
            // txtHVCCDHex
            // 
            this.txtHVCCDHex.Location = new System.Drawing.Point(589, 103);
            this.txtHVCCDHex.Name = "txtHVCCDHex";
            this.txtHVCCDHex.Size = new System.Drawing.Size(39, 20);
            this.txtHVCCDHex.TabIndex = 40;
            // 
            // txtVerCountHex
            // 
            this.txtVerCountHex.Location = new System.Drawing.Point(589, 78);
            this.txtVerCountHex.Name = "txtVerCountHex";
            this.txtVerCountHex.Size = new System.Drawing.Size(39, 20);
            this.txtVerCountHex.TabIndex = 39;
            // 
            // txtSTHCountHex
            // 
            this.txtSTHCountHex.Location = new System.Drawing.Point(589, 51);
            this.txtSTHCountHex.Name = "txtSTHCountHex";
            this.txtSTHCountHex.Size = new System.Drawing.Size(39, 20);
            this.txtSTHCountHex.TabIndex = 38;
            // 
            // txtDTHCountHex
            // 
            this.txtDTHCountHex.Location = new System.Drawing.Point(589, 28);
            this.txtDTHCountHex.Name = "txtDTHCountHex";
            this.txtDTHCountHex.Size = new System.Drawing.Size(39, 20);
            this.txtDTHCountHex.TabIndex = 37;
            // 
            // txtHBLKStart
            // 
            this.txtHBLKStart.Location = new System.Drawing.Point(544, 229);
            this.txtHBLKStart.Name = "txtHBLKStart";
            this.txtHBLKStart.Size = new System.Drawing.Size(39, 20);
            this.txtHBLKStart.TabIndex = 36;
            // 
            // txtTPLen
            // 
            this.txtTPLen.Location = new System.Drawing.Point(544, 203);
            this.txtTPLen.Name = "txtTPLen";
            this.txtTPLen.Size = new System.Drawing.Size(39, 20);
            this.txtTPLen.TabIndex = 35;
            // 
            // txtTPStart
            // 
            this.txtTPStart.Location = new System.Drawing.Point(544, 177);
            this.txtTPStart.Name = "txtTPStart";
            this.txtTPStart.Size = new System.Drawing.Size(39, 20);
            this.txtTPStart.TabIndex = 34;
            // 
            // txtHFlush
            // 
            this.txtHFlush.Location = new System.Drawing.Point(544, 151);
            this.txtHFlush.Name = "txtHFlush";
            this.txtHFlush.Size = new System.Drawing.Size(39, 20);
            this.txtHFlush.TabIndex = 33;
            // 
            // txtHShort
            // 
            this.txtHShort.Location = new System.Drawing.Point(544, 125);
            this.txtHShort.Name = "txtHShort";
            this.txtHShort.Size = new System.Drawing.Size(39, 20);
            this.txtHShort.TabIndex = 32;
            // 
            // txtHVCCD
            // 
            this.txtHVCCD.Location = new System.Drawing.Point(544, 102);
            this.txtHVCCD.Name = "txtHVCCD";
            this.txtHVCCD.Size = new System.Drawing.Size(39, 20);
            this.txtHVCCD.TabIndex = 31;
            // 
            // txtVerCount
            // 
            this.txtVerCount.Location = new System.Drawing.Point(544, 77);
            this.txtVerCount.Name = "txtVerCount";
            this.txtVerCount.Size = new System.Drawing.Size(39, 20);
            this.txtVerCount.TabIndex = 30;
            // 
            // txtSTHCount
            // 
            this.txtSTHCount.Location = new System.Drawing.Point(544, 50);
            this.txtSTHCount.Name = "txtSTHCount";
            this.txtSTHCount.Size = new System.Drawing.Size(39, 20);
            this.txtSTHCount.TabIndex = 29;
            // 
            // txtDTHCount
            // 
            this.txtDTHCount.Location = new System.Drawing.Point(544, 27);
            this.txtDTHCount.Name = "txtDTHCount";
            this.txtDTHCount.Size = new System.Drawing.Size(39, 20);
            this.txtDTHCount.TabIndex = 28;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label20.Location = new System.Drawing.Point(6, 234);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(67, 16);
            this.label20.TabIndex = 27;
            this.label20.Text = "HBlk Start";
            // 
            // trackHBLKStart
            // 
            this.trackHBLKStart.Location = new System.Drawing.Point(131, 231);
            this.trackHBLKStart.Name = "trackHBLKStart";
            this.trackHBLKStart.Size = new System.Drawing.Size(407, 45);
            this.trackHBLKStart.TabIndex = 26;
            this.trackHBLKStart.Scroll += new System.EventHandler(this.trackHBLKStart_Scroll);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label19.Location = new System.Drawing.Point(6, 209);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(92, 16);
            this.label19.TabIndex = 25;
            this.label19.Text = "TP Length (*4)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label18.Location = new System.Drawing.Point(6, 183);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 16);
            this.label18.TabIndex = 24;
            this.label18.Text = "TP Start";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label17.Location = new System.Drawing.Point(6, 158);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 16);
            this.label17.TabIndex = 23;
            this.label17.Text = "HFlush";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label16.Location = new System.Drawing.Point(6, 129);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(49, 16);
            this.label16.TabIndex = 22;
            this.label16.Text = "HShort";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label15.Location = new System.Drawing.Point(6, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 16);
            this.label15.TabIndex = 21;
            this.label15.Text = "HVCCD";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label14.Location = new System.Drawing.Point(6, 78);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 16);
            this.label14.TabIndex = 20;
            this.label14.Text = "VCNT ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label13.Location = new System.Drawing.Point(6, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(87, 16);
            this.label13.TabIndex = 19;
            this.label13.Text = "HCNT Single";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label12.Location = new System.Drawing.Point(6, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(114, 16);
            this.label12.TabIndex = 18;
            this.label12.Text = "HCNT Quad/Dual";
            // 
            // trackTPLen
            // 
            this.trackTPLen.Location = new System.Drawing.Point(131, 205);
            this.trackTPLen.Name = "trackTPLen";
            this.trackTPLen.Size = new System.Drawing.Size(407, 45);
            this.trackTPLen.TabIndex = 17;
            this.trackTPLen.Scroll += new System.EventHandler(this.trackTPLen_Scroll);
            // 
            // trackTPStart
            // 
            this.trackTPStart.Location = new System.Drawing.Point(131, 180);
            this.trackTPStart.Name = "trackTPStart";
            this.trackTPStart.Size = new System.Drawing.Size(407, 45);
            this.trackTPStart.TabIndex = 16;
            this.trackTPStart.Scroll += new System.EventHandler(this.trackTPStart_Scroll);
            // 
            // trackHflush
            // 
            this.trackHflush.Location = new System.Drawing.Point(131, 154);
            this.trackHflush.Name = "trackHflush";
            this.trackHflush.Size = new System.Drawing.Size(407, 45);
            this.trackHflush.TabIndex = 15;
            this.trackHflush.Scroll += new System.EventHandler(this.trackHflush_Scroll);
            // 
            // trackHShort
            // 
            this.trackHShort.Location = new System.Drawing.Point(131, 129);
            this.trackHShort.Name = "trackHShort";
            this.trackHShort.Size = new System.Drawing.Size(407, 45);
            this.trackHShort.TabIndex = 14;
            this.trackHShort.Scroll += new System.EventHandler(this.trackHShort_Scroll);
            // 
            // trackHVCCD
            // 
            this.trackHVCCD.Location = new System.Drawing.Point(131, 103);
            this.trackHVCCD.Name = "trackHVCCD";
            this.trackHVCCD.Size = new System.Drawing.Size(407, 45);
            this.trackHVCCD.TabIndex = 13;
            this.trackHVCCD.Scroll += new System.EventHandler(this.trackHVCCD_Scroll);
            // 
            // trackVerCount
            // 
            this.trackVerCount.Location = new System.Drawing.Point(131, 78);
            this.trackVerCount.Name = "trackVerCount";
            this.trackVerCount.Size = new System.Drawing.Size(407, 45);
            this.trackVerCount.TabIndex = 12;
            this.trackVerCount.Scroll += new System.EventHandler(this.trackVerCount_Scroll);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label27);
            this.groupBox16.Controls.Add(this.txtHBLKLenST);
            this.groupBox16.Controls.Add(this.CmdInit);
            this.groupBox16.Controls.Add(this.cmdRead);
            this.groupBox16.Controls.Add(this.CmdWrite);
            this.groupBox16.Controls.Add(this.label26);
            this.groupBox16.Controls.Add(this.label25);
            this.groupBox16.Controls.Add(this.label24);
            this.groupBox16.Controls.Add(this.label23);
            this.groupBox16.Controls.Add(this.label22);
            this.groupBox16.Controls.Add(this.label21);
            this.groupBox16.Controls.Add(this.txtOSDRate);
            this.groupBox16.Controls.Add(this.txtADCPipes);
            this.groupBox16.Controls.Add(this.txtHBLKLenDT);
            this.groupBox16.Controls.Add(this.txtHBLKIndex);
            this.groupBox16.Controls.Add(this.txtTGClampSize);
            this.groupBox16.Controls.Add(this.txtTGClampStart);
            this.groupBox16.Location = new System.Drawing.Point(660, 582);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(246, 265);
            this.groupBox16.TabIndex = 13;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Universal TG Constants (in Hex)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label27.Location = new System.Drawing.Point(85, 132);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(129, 16);
            this.label27.TabIndex = 30;
            this.label27.Text = "HBlk Length (Single)";
            // 
            // txtHBLKLenST
            // 
            this.txtHBLKLenST.BackColor = System.Drawing.Color.LawnGreen;
            this.txtHBLKLenST.Location = new System.Drawing.Point(8, 131);
            this.txtHBLKLenST.Name = "txtHBLKLenST";
            this.txtHBLKLenST.Size = new System.Drawing.Size(55, 20);
            this.txtHBLKLenST.TabIndex = 29;
            // 
            // CmdInit
            // 
            this.CmdInit.Location = new System.Drawing.Point(168, 208);
            this.CmdInit.Name = "CmdInit";
            this.CmdInit.Size = new System.Drawing.Size(69, 24);
            this.CmdInit.TabIndex = 28;
            this.CmdInit.Text = "Init";
            this.CmdInit.UseVisualStyleBackColor = true;
            this.CmdInit.Click += new System.EventHandler(this.CmdInit_Click);
            // 
            // cmdRead
            // 
            this.cmdRead.Location = new System.Drawing.Point(93, 208);
            this.cmdRead.Name = "cmdRead";
            this.cmdRead.Size = new System.Drawing.Size(69, 24);
            this.cmdRead.TabIndex = 27;
            this.cmdRead.Text = "Read";
            this.cmdRead.UseVisualStyleBackColor = true;
            this.cmdRead.Click += new System.EventHandler(this.cmdRead_Click);
            // 
            // CmdWrite
            // 
            this.CmdWrite.Location = new System.Drawing.Point(17, 208);
            this.CmdWrite.Name = "CmdWrite";
            this.CmdWrite.Size = new System.Drawing.Size(69, 24);
            this.CmdWrite.TabIndex = 26;
            this.CmdWrite.Text = "Write";
            this.CmdWrite.UseVisualStyleBackColor = true;
            this.CmdWrite.Click += new System.EventHandler(this.CmdWrite_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label26.Location = new System.Drawing.Point(85, 183);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(111, 16);
            this.label26.TabIndex = 25;
            this.label26.Text = "OSD Update rate";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label25.Location = new System.Drawing.Point(85, 158);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(74, 16);
            this.label25.TabIndex = 24;
            this.label25.Text = "ADC Pipes";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label24.Location = new System.Drawing.Point(85, 106);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(156, 16);
            this.label24.TabIndex = 23;
            this.label24.Text = "HBlk Length (Quad/Dual)";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label23.Location = new System.Drawing.Point(85, 80);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(72, 16);
            this.label23.TabIndex = 22;
            this.label23.Text = "HBlk Index";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label22.Location = new System.Drawing.Point(85, 53);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(76, 16);
            this.label22.TabIndex = 21;
            this.label22.Text = "Clamp Size";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label21.Location = new System.Drawing.Point(85, 27);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 16);
            this.label21.TabIndex = 20;
            this.label21.Text = "Clamp Start";
            // 
            // txtOSDRate
            // 
            this.txtOSDRate.BackColor = System.Drawing.Color.LawnGreen;
            this.txtOSDRate.Location = new System.Drawing.Point(8, 182);
            this.txtOSDRate.Name = "txtOSDRate";
            this.txtOSDRate.Size = new System.Drawing.Size(55, 20);
            this.txtOSDRate.TabIndex = 18;
            // 
            // txtADCPipes
            // 
            this.txtADCPipes.BackColor = System.Drawing.Color.LawnGreen;
            this.txtADCPipes.Location = new System.Drawing.Point(8, 157);
            this.txtADCPipes.Name = "txtADCPipes";
            this.txtADCPipes.Size = new System.Drawing.Size(55, 20);
            this.txtADCPipes.TabIndex = 17;
            // 
            // txtHBLKLenDT
            // 
            this.txtHBLKLenDT.BackColor = System.Drawing.Color.LawnGreen;
            this.txtHBLKLenDT.Location = new System.Drawing.Point(8, 105);
            this.txtHBLKLenDT.Name = "txtHBLKLenDT";
            this.txtHBLKLenDT.Size = new System.Drawing.Size(55, 20);
            this.txtHBLKLenDT.TabIndex = 16;
            // 
            // txtHBLKIndex
            // 
            this.txtHBLKIndex.BackColor = System.Drawing.Color.LawnGreen;
            this.txtHBLKIndex.Location = new System.Drawing.Point(8, 79);
            this.txtHBLKIndex.Name = "txtHBLKIndex";
            this.txtHBLKIndex.Size = new System.Drawing.Size(55, 20);
            this.txtHBLKIndex.TabIndex = 15;
            // 
            // txtTGClampSize
            // 
            this.txtTGClampSize.BackColor = System.Drawing.Color.LawnGreen;
            this.txtTGClampSize.Location = new System.Drawing.Point(8, 53);
            this.txtTGClampSize.Name = "txtTGClampSize";
            this.txtTGClampSize.Size = new System.Drawing.Size(55, 20);
            this.txtTGClampSize.TabIndex = 14;
            // 
            // txtTGClampStart
            // 
            this.txtTGClampStart.BackColor = System.Drawing.Color.LawnGreen;
            this.txtTGClampStart.Location = new System.Drawing.Point(8, 27);
            this.txtTGClampStart.Name = "txtTGClampStart";
            this.txtTGClampStart.Size = new System.Drawing.Size(55, 20);
            this.txtTGClampStart.TabIndex = 13;
            // 
            // cmdStopLoop
            // 
            this.cmdStopLoop.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.cmdStopLoop.Location = new System.Drawing.Point(312, 879);
            this.cmdStopLoop.Name = "cmdStopLoop";
            this.cmdStopLoop.Size = new System.Drawing.Size(119, 26);
            this.cmdStopLoop.TabIndex = 14;
            this.cmdStopLoop.Text = "Stop Loop";
            this.cmdStopLoop.UseVisualStyleBackColor = false;
            this.cmdStopLoop.Click += new System.EventHandler(this.cmdStopLoop_Click);
            // 
            // cmdStartLoop
            // 
            this.cmdStartLoop.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.cmdStartLoop.Location = new System.Drawing.Point(176, 879);
            this.cmdStartLoop.Name = "cmdStartLoop";
            this.cmdStartLoop.Size = new System.Drawing.Size(119, 26);
            this.cmdStartLoop.TabIndex = 15;
            this.cmdStartLoop.Text = "Refresh All Loop";
            this.cmdStartLoop.UseVisualStyleBackColor = false;
            this.cmdStartLoop.Click += new System.EventHandler(this.cmdStartLoop_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(190, 850);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(229, 13);
            this.label30.TabIndex = 16;
            this.label30.Text = "Refresh Loop updated this dialog until stopped.";
            // 
            // cmdScottsBaseReset
            // 
            this.cmdScottsBaseReset.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.cmdScottsBaseReset.Location = new System.Drawing.Point(700, 879);
            this.cmdScottsBaseReset.Name = "cmdScottsBaseReset";
            this.cmdScottsBaseReset.Size = new System.Drawing.Size(119, 26);
            this.cmdScottsBaseReset.TabIndex = 17;
            this.cmdScottsBaseReset.Text = "Base Reset";
            this.cmdScottsBaseReset.UseVisualStyleBackColor = false;
            this.cmdScottsBaseReset.Click += new System.EventHandler(this.cmdScottsBaseReset_Click);
            // 
            // frmReadout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 537);
            this.Controls.Add(this.cmdScottsBaseReset);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.cmdStartLoop);
            this.Controls.Add(this.cmdStopLoop);
            this.Controls.Add(this.groupBox16);
            this.Controls.Add(this.groupBox15);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmReadout";
            this.Text = "Exposure and Readout";
            this.Load += new System.EventHandler(this.frmReadout_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackTrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFR)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackPSStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackPSStart)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackVBin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHBin)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackComOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackComGain)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackMOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackMGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackSTHCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackDTHCount)).EndInit();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackHBLKStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackTPLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackTPStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHflush)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHShort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHVCCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackVerCount)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkReadout_EnRunVALs;
        private System.Windows.Forms.CheckBox chkReadout_AsyncReset;
        private System.Windows.Forms.Button cmdCloseShut;
        private System.Windows.Forms.Button cmdOpenShut;
        private System.Windows.Forms.CheckBox chkTSE;
        private System.Windows.Forms.CheckBox chkTOE;
        private System.Windows.Forms.RadioButton radReadout_TDE;
        private System.Windows.Forms.RadioButton radReadout_TME;
        private System.Windows.Forms.RadioButton radReadout_TPE;
        private System.Windows.Forms.RadioButton radReadout_Freerun;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkDF_Bottom_8bits;
        private System.Windows.Forms.RadioButton radDF_8bits;
        private System.Windows.Forms.RadioButton radDF_10bits;
        private System.Windows.Forms.RadioButton radDF_12bits;
        private System.Windows.Forms.RadioButton radTP_Output;
        private System.Windows.Forms.RadioButton radTP_Input;
        private System.Windows.Forms.RadioButton radTP_Disable;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkSensor_OvrScan;
        private System.Windows.Forms.RadioButton radSensor_QuadTap;
        private System.Windows.Forms.RadioButton radSensor_DualTap;
        private System.Windows.Forms.RadioButton radSensor_SingleTap;
        private System.Windows.Forms.CheckBox chkSensor_EnLUT;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioExp_Auto;
        private System.Windows.Forms.RadioButton radioExp_Manual;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTrig;
        private System.Windows.Forms.TextBox txtFreeRun;
        private System.Windows.Forms.Button cmdTrigGreaterThen;
        private System.Windows.Forms.Button cmdTrig2Times;
        private System.Windows.Forms.Button cmdTrigSet;
        private System.Windows.Forms.Button cmdTrig2Div;
        private System.Windows.Forms.Button cmdTrigLessThen;
        private System.Windows.Forms.Button cmdFRGreaterThen;
        private System.Windows.Forms.Button cmdFR2Times;
        private System.Windows.Forms.Button cmdFRSet;
        private System.Windows.Forms.Button cmdFR2Div;
        private System.Windows.Forms.Button cmdFRLessThen;
        private System.Windows.Forms.TrackBar trackTrig;
        private System.Windows.Forms.TrackBar trackFR;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtVBin;
        private System.Windows.Forms.TextBox txtHBin;
        private System.Windows.Forms.TrackBar trackVBin;
        private System.Windows.Forms.TrackBar trackHBin;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtPSStop;
        private System.Windows.Forms.TextBox txtPSStart;
        private System.Windows.Forms.TrackBar trackPSStop;
        private System.Windows.Forms.TrackBar trackPSStart;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkPSEnable;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox chkEnAutoTapMatch;
        private System.Windows.Forms.CheckBox chkEnExternalTrig;
        private System.Windows.Forms.CheckBox chkColCorrector;
        private System.Windows.Forms.CheckBox chkPixelCorrector;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton radioSlave;
        private System.Windows.Forms.RadioButton radioMaster;
        private System.Windows.Forms.RadioButton radioDisable;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button cmdSetHEQ;
        private System.Windows.Forms.TextBox txtMaxEQGain;
        private System.Windows.Forms.CheckBox chkHEQ;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox txtComOffset;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TrackBar trackComOffset;
        private System.Windows.Forms.TextBox txtComGain;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TrackBar trackComGain;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox txtMOffset;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TrackBar trackMOffset;
        private System.Windows.Forms.TextBox txtMGain;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TrackBar trackMGain;
        private System.Windows.Forms.Button cmdSoftTrig;
        private System.Windows.Forms.Button CmdRefershAll;
        private System.Windows.Forms.TrackBar trackSTHCount;
        private System.Windows.Forms.TrackBar trackDTHCount;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TrackBar trackTPLen;
        private System.Windows.Forms.TrackBar trackTPStart;
        private System.Windows.Forms.TrackBar trackHflush;
        private System.Windows.Forms.TrackBar trackHShort;
        private System.Windows.Forms.TrackBar trackHVCCD;
        private System.Windows.Forms.TrackBar trackVerCount;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TrackBar trackHBLKStart;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Button CmdInit;
        private System.Windows.Forms.Button cmdRead;
        private System.Windows.Forms.Button CmdWrite;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtOSDRate;
        private System.Windows.Forms.TextBox txtADCPipes;
        private System.Windows.Forms.TextBox txtHBLKLenDT;
        private System.Windows.Forms.TextBox txtHBLKIndex;
        private System.Windows.Forms.TextBox txtTGClampSize;
        private System.Windows.Forms.TextBox txtTGClampStart;
        private System.Windows.Forms.Button cmdLoadLUT;
        private System.Windows.Forms.CheckBox chkEnCommonDigGain;
        private System.Windows.Forms.CheckBox ChkEnMDGO;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtHBLKLenST;
        private System.Windows.Forms.TextBox txtHBLKStartHex;
        private System.Windows.Forms.TextBox txtTPLenHex;
        private System.Windows.Forms.TextBox txtTPStartHex;
        private System.Windows.Forms.TextBox txtHFlushHex;
        private System.Windows.Forms.TextBox txtHShortHex;
        private System.Windows.Forms.TextBox txtHVCCDHex;
        private System.Windows.Forms.TextBox txtVerCountHex;
        private System.Windows.Forms.TextBox txtSTHCountHex;
        private System.Windows.Forms.TextBox txtDTHCountHex;
        private System.Windows.Forms.TextBox txtHBLKStart;
        private System.Windows.Forms.TextBox txtTPLen;
        private System.Windows.Forms.TextBox txtTPStart;
        private System.Windows.Forms.TextBox txtHFlush;
        private System.Windows.Forms.TextBox txtHShort;
        private System.Windows.Forms.TextBox txtHVCCD;
        private System.Windows.Forms.TextBox txtVerCount;
        private System.Windows.Forms.TextBox txtSTHCount;
        private System.Windows.Forms.TextBox txtDTHCount;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.RadioButton radTP_Serdes;
        private System.Windows.Forms.RadioButton radTrig_ms;
        private System.Windows.Forms.RadioButton radTrig_us;
        private System.Windows.Forms.RadioButton radReadout_DTDE;
        private System.Windows.Forms.Button cmdUnityCommon;
        private System.Windows.Forms.Button cmdUnity;
        private System.Windows.Forms.Button cmdStopLoop;
        private System.Windows.Forms.Button cmdStartLoop;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button cmdScottsBaseReset;
    }
}

namespace ControlAppCSharp
{
    partial class frmPDC_COL_HSV
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label16 = new System.Windows.Forms.Label();
            this.radRowType = new System.Windows.Forms.RadioButton();
            this.radColumnType = new System.Windows.Forms.RadioButton();
            this.radPixelType = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radRow3 = new System.Windows.Forms.RadioButton();
            this.radRow0 = new System.Windows.Forms.RadioButton();
            this.radRow2 = new System.Windows.Forms.RadioButton();
            this.radRow1 = new System.Windows.Forms.RadioButton();
            this.cmdSort = new System.Windows.Forms.Button();
            this.cmdClearAll = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.rad10 = new System.Windows.Forms.RadioButton();
            this.rad9 = new System.Windows.Forms.RadioButton();
            this.rad8 = new System.Windows.Forms.RadioButton();
            this.rad7 = new System.Windows.Forms.RadioButton();
            this.rad6 = new System.Windows.Forms.RadioButton();
            this.rad5 = new System.Windows.Forms.RadioButton();
            this.rad4 = new System.Windows.Forms.RadioButton();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.rad0 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRow = new System.Windows.Forms.TextBox();
            this.txtCol = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmdSplater = new System.Windows.Forms.Button();
            this.radBlack = new System.Windows.Forms.RadioButton();
            this.radWhite = new System.Windows.Forms.RadioButton();
            this.cmdLForm = new System.Windows.Forms.Button();
            this.CmdXHair = new System.Windows.Forms.Button();
            this.richTxtPDM = new System.Windows.Forms.RichTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmdWriteOffsets = new System.Windows.Forms.Button();
            this.cmdReadOffsets = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtColOffsetFull = new System.Windows.Forms.TextBox();
            this.txtVOffsetFull = new System.Windows.Forms.TextBox();
            this.txtHOffsetFull = new System.Windows.Forms.TextBox();
            this.cmdResetDefect = new System.Windows.Forms.Button();
            this.cmdLoadFromFile = new System.Windows.Forms.Button();
            this.cmdSaveToFile = new System.Windows.Forms.Button();
            this.cmdSoftTrigger = new System.Windows.Forms.Button();
            this.cmdTestInCamera = new System.Windows.Forms.Button();
            this.cmdReadFromCamera = new System.Windows.Forms.Button();
            this.cmdWriteToCamera = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSerialNum = new System.Windows.Forms.TextBox();
            this.chkCDM = new System.Windows.Forms.CheckBox();
            this.chkCommonPDC = new System.Windows.Forms.CheckBox();
            this.chkRDM = new System.Windows.Forms.CheckBox();
            this.richTextPDC = new System.Windows.Forms.RichTextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chkViewAsByte = new System.Windows.Forms.CheckBox();
            this.comboBox_SPI_REG = new System.Windows.Forms.ComboBox();
            this.cmdDumpRAM = new System.Windows.Forms.Button();
            this.TxtFPGA_RAM = new System.Windows.Forms.TextBox();
            this.TxtSPI_Reg = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmdDumpSPISector = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSPISector = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSPIPage = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.richTextPDC2 = new System.Windows.Forms.RichTextBox();
            this.cmdPDCCopy = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.radRowType);
            this.groupBox1.Controls.Add(this.radColumnType);
            this.groupBox1.Controls.Add(this.radPixelType);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(728, 53);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Edit Defect Type";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.MediumBlue;
            this.label16.Location = new System.Drawing.Point(391, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 18);
            this.label16.TabIndex = 3;
            this.label16.Text = "Defect ";
            // 
            // radRowType
            // 
            this.radRowType.AutoSize = true;
            this.radRowType.Location = new System.Drawing.Point(266, 21);
            this.radRowType.Name = "radRowType";
            this.radRowType.Size = new System.Drawing.Size(47, 17);
            this.radRowType.TabIndex = 2;
            this.radRowType.TabStop = true;
            this.radRowType.Text = "Row";
            this.radRowType.UseVisualStyleBackColor = true;
            this.radRowType.CheckedChanged += new System.EventHandler(this.radRowType_CheckedChanged);
            // 
            // radColumnType
            // 
            this.radColumnType.AutoSize = true;
            this.radColumnType.Location = new System.Drawing.Point(158, 21);
            this.radColumnType.Name = "radColumnType";
            this.radColumnType.Size = new System.Drawing.Size(60, 17);
            this.radColumnType.TabIndex = 1;
            this.radColumnType.TabStop = true;
            this.radColumnType.Text = "Column";
            this.radColumnType.UseVisualStyleBackColor = true;
            this.radColumnType.CheckedChanged += new System.EventHandler(this.radColumnType_CheckedChanged);
            // 
            // radPixelType
            // 
            this.radPixelType.AutoSize = true;
            this.radPixelType.Location = new System.Drawing.Point(46, 21);
            this.radPixelType.Name = "radPixelType";
            this.radPixelType.Size = new System.Drawing.Size(47, 17);
            this.radPixelType.TabIndex = 0;
            this.radPixelType.TabStop = true;
            this.radPixelType.Text = "Pixel";
            this.radPixelType.UseVisualStyleBackColor = true;
            this.radPixelType.CheckedChanged += new System.EventHandler(this.radPixelType_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.cmdSort);
            this.groupBox2.Controls.Add(this.cmdClearAll);
            this.groupBox2.Controls.Add(this.cmdDelete);
            this.groupBox2.Controls.Add(this.cmdAdd);
            this.groupBox2.Controls.Add(this.rad10);
            this.groupBox2.Controls.Add(this.rad9);
            this.groupBox2.Controls.Add(this.rad8);
            this.groupBox2.Controls.Add(this.rad7);
            this.groupBox2.Controls.Add(this.rad6);
            this.groupBox2.Controls.Add(this.rad5);
            this.groupBox2.Controls.Add(this.rad4);
            this.groupBox2.Controls.Add(this.rad3);
            this.groupBox2.Controls.Add(this.rad2);
            this.groupBox2.Controls.Add(this.rad1);
            this.groupBox2.Controls.Add(this.rad0);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtRow);
            this.groupBox2.Controls.Add(this.txtCol);
            this.groupBox2.Location = new System.Drawing.Point(12, 71);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 573);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Map Type";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radRow3);
            this.groupBox5.Controls.Add(this.radRow0);
            this.groupBox5.Controls.Add(this.radRow2);
            this.groupBox5.Controls.Add(this.radRow1);
            this.groupBox5.Location = new System.Drawing.Point(14, 418);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(190, 132);
            this.groupBox5.TabIndex = 39;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Row Correction Only";
            // 
            // radRow3
            // 
            this.radRow3.AutoSize = true;
            this.radRow3.Location = new System.Drawing.Point(22, 89);
            this.radRow3.Name = "radRow3";
            this.radRow3.Size = new System.Drawing.Size(97, 17);
            this.radRow3.TabIndex = 22;
            this.radRow3.TabStop = true;
            this.radRow3.Text = "(3) Force Black";
            this.radRow3.UseVisualStyleBackColor = true;
            this.radRow3.CheckedChanged += new System.EventHandler(this.radRow3_CheckedChanged);
            // 
            // radRow0
            // 
            this.radRow0.AutoSize = true;
            this.radRow0.Location = new System.Drawing.Point(22, 20);
            this.radRow0.Name = "radRow0";
            this.radRow0.Size = new System.Drawing.Size(67, 17);
            this.radRow0.TabIndex = 19;
            this.radRow0.TabStop = true;
            this.radRow0.Text = "(0) Mono";
            this.radRow0.UseVisualStyleBackColor = true;
            this.radRow0.CheckedChanged += new System.EventHandler(this.radRow0_CheckedChanged);
            // 
            // radRow2
            // 
            this.radRow2.AutoSize = true;
            this.radRow2.Location = new System.Drawing.Point(22, 66);
            this.radRow2.Name = "radRow2";
            this.radRow2.Size = new System.Drawing.Size(98, 17);
            this.radRow2.TabIndex = 21;
            this.radRow2.TabStop = true;
            this.radRow2.Text = "(2) Force White";
            this.radRow2.UseVisualStyleBackColor = true;
            this.radRow2.CheckedChanged += new System.EventHandler(this.radRow2_CheckedChanged);
            // 
            // radRow1
            // 
            this.radRow1.AutoSize = true;
            this.radRow1.Location = new System.Drawing.Point(22, 43);
            this.radRow1.Name = "radRow1";
            this.radRow1.Size = new System.Drawing.Size(67, 17);
            this.radRow1.TabIndex = 20;
            this.radRow1.TabStop = true;
            this.radRow1.Text = "(1) Bayer";
            this.radRow1.UseVisualStyleBackColor = true;
            this.radRow1.CheckedChanged += new System.EventHandler(this.radRow1_CheckedChanged);
            // 
            // cmdSort
            // 
            this.cmdSort.Location = new System.Drawing.Point(125, 374);
            this.cmdSort.Name = "cmdSort";
            this.cmdSort.Size = new System.Drawing.Size(79, 22);
            this.cmdSort.TabIndex = 18;
            this.cmdSort.Text = "Sort";
            this.cmdSort.UseVisualStyleBackColor = true;
            this.cmdSort.Click += new System.EventHandler(this.cmdSort_Click);
            // 
            // cmdClearAll
            // 
            this.cmdClearAll.Location = new System.Drawing.Point(16, 374);
            this.cmdClearAll.Name = "cmdClearAll";
            this.cmdClearAll.Size = new System.Drawing.Size(79, 22);
            this.cmdClearAll.TabIndex = 17;
            this.cmdClearAll.Text = "Clear All";
            this.cmdClearAll.UseVisualStyleBackColor = true;
            this.cmdClearAll.Click += new System.EventHandler(this.cmdClearAll_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(125, 337);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(79, 22);
            this.cmdDelete.TabIndex = 16;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(16, 337);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(79, 22);
            this.cmdAdd.TabIndex = 15;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // rad10
            // 
            this.rad10.AutoSize = true;
            this.rad10.Location = new System.Drawing.Point(16, 299);
            this.rad10.Name = "rad10";
            this.rad10.Size = new System.Drawing.Size(121, 17);
            this.rad10.TabIndex = 14;
            this.rad10.TabStop = true;
            this.rad10.Text = "(10) Copy Bayer Left";
            this.rad10.UseVisualStyleBackColor = true;
            // 
            // rad9
            // 
            this.rad9.AutoSize = true;
            this.rad9.Location = new System.Drawing.Point(16, 276);
            this.rad9.Name = "rad9";
            this.rad9.Size = new System.Drawing.Size(122, 17);
            this.rad9.TabIndex = 13;
            this.rad9.TabStop = true;
            this.rad9.Text = "(9) Copy Bayer Right";
            this.rad9.UseVisualStyleBackColor = true;
            // 
            // rad8
            // 
            this.rad8.AutoSize = true;
            this.rad8.Location = new System.Drawing.Point(16, 253);
            this.rad8.Name = "rad8";
            this.rad8.Size = new System.Drawing.Size(116, 17);
            this.rad8.TabIndex = 12;
            this.rad8.TabStop = true;
            this.rad8.Text = "(8) Copy Bayer Ave";
            this.rad8.UseVisualStyleBackColor = true;
            // 
            // rad7
            // 
            this.rad7.AutoSize = true;
            this.rad7.Location = new System.Drawing.Point(16, 230);
            this.rad7.Name = "rad7";
            this.rad7.Size = new System.Drawing.Size(133, 17);
            this.rad7.TabIndex = 11;
            this.rad7.TabStop = true;
            this.rad7.Text = "(7) Replicate Last Pixel";
            this.rad7.UseVisualStyleBackColor = true;
            // 
            // rad6
            // 
            this.rad6.AutoSize = true;
            this.rad6.Location = new System.Drawing.Point(16, 207);
            this.rad6.Name = "rad6";
            this.rad6.Size = new System.Drawing.Size(63, 17);
            this.rad6.TabIndex = 10;
            this.rad6.TabStop = true;
            this.rad6.Text = "(6) XOR";
            this.rad6.UseVisualStyleBackColor = true;
            // 
            // rad5
            // 
            this.rad5.AutoSize = true;
            this.rad5.Location = new System.Drawing.Point(16, 184);
            this.rad5.Name = "rad5";
            this.rad5.Size = new System.Drawing.Size(97, 17);
            this.rad5.TabIndex = 9;
            this.rad5.TabStop = true;
            this.rad5.Text = "(5) Force Black";
            this.rad5.UseVisualStyleBackColor = true;
            // 
            // rad4
            // 
            this.rad4.AutoSize = true;
            this.rad4.Location = new System.Drawing.Point(16, 161);
            this.rad4.Name = "rad4";
            this.rad4.Size = new System.Drawing.Size(98, 17);
            this.rad4.TabIndex = 8;
            this.rad4.TabStop = true;
            this.rad4.Text = "(4) Force White";
            this.rad4.UseVisualStyleBackColor = true;
            // 
            // rad3
            // 
            this.rad3.AutoSize = true;
            this.rad3.Location = new System.Drawing.Point(16, 138);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(107, 17);
            this.rad3.TabIndex = 7;
            this.rad3.TabStop = true;
            this.rad3.Text = "(3) Copy Average";
            this.rad3.UseVisualStyleBackColor = true;
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.Location = new System.Drawing.Point(16, 115);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(110, 17);
            this.rad2.TabIndex = 6;
            this.rad2.TabStop = true;
            this.rad2.Text = "(2) Copy Left Pixel";
            this.rad2.UseVisualStyleBackColor = true;
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.Location = new System.Drawing.Point(16, 92);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(117, 17);
            this.rad1.TabIndex = 5;
            this.rad1.TabStop = true;
            this.rad1.Text = "(1) Copy Right Pixel";
            this.rad1.UseVisualStyleBackColor = true;
            // 
            // rad0
            // 
            this.rad0.AutoSize = true;
            this.rad0.Location = new System.Drawing.Point(16, 69);
            this.rad0.Name = "rad0";
            this.rad0.Size = new System.Drawing.Size(105, 17);
            this.rad0.TabIndex = 4;
            this.rad0.TabStop = true;
            this.rad0.Text = "(0) No Correction";
            this.rad0.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(112, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Row (V)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Column (H)";
            // 
            // txtRow
            // 
            this.txtRow.Location = new System.Drawing.Point(115, 37);
            this.txtRow.Name = "txtRow";
            this.txtRow.Size = new System.Drawing.Size(59, 20);
            this.txtRow.TabIndex = 1;
            // 
            // txtCol
            // 
            this.txtCol.Location = new System.Drawing.Point(40, 37);
            this.txtCol.Name = "txtCol";
            this.txtCol.Size = new System.Drawing.Size(59, 20);
            this.txtCol.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmdSplater);
            this.groupBox4.Controls.Add(this.radBlack);
            this.groupBox4.Controls.Add(this.radWhite);
            this.groupBox4.Controls.Add(this.cmdLForm);
            this.groupBox4.Controls.Add(this.CmdXHair);
            this.groupBox4.Location = new System.Drawing.Point(249, 529);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(196, 115);
            this.groupBox4.TabIndex = 25;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "PCD Default Maps";
            // 
            // cmdSplater
            // 
            this.cmdSplater.Location = new System.Drawing.Point(14, 87);
            this.cmdSplater.Name = "cmdSplater";
            this.cmdSplater.Size = new System.Drawing.Size(79, 22);
            this.cmdSplater.TabIndex = 22;
            this.cmdSplater.Text = "Splatter Form";
            this.cmdSplater.UseVisualStyleBackColor = true;
            this.cmdSplater.Click += new System.EventHandler(this.cmdSplater_Click);
            // 
            // radBlack
            // 
            this.radBlack.AutoSize = true;
            this.radBlack.Location = new System.Drawing.Point(123, 49);
            this.radBlack.Name = "radBlack";
            this.radBlack.Size = new System.Drawing.Size(52, 17);
            this.radBlack.TabIndex = 21;
            this.radBlack.TabStop = true;
            this.radBlack.Text = "Black";
            this.radBlack.UseVisualStyleBackColor = true;
            // 
            // radWhite
            // 
            this.radWhite.AutoSize = true;
            this.radWhite.Location = new System.Drawing.Point(123, 25);
            this.radWhite.Name = "radWhite";
            this.radWhite.Size = new System.Drawing.Size(53, 17);
            this.radWhite.TabIndex = 20;
            this.radWhite.TabStop = true;
            this.radWhite.Text = "White";
            this.radWhite.UseVisualStyleBackColor = true;
            // 
            // cmdLForm
            // 
            this.cmdLForm.Location = new System.Drawing.Point(14, 55);
            this.cmdLForm.Name = "cmdLForm";
            this.cmdLForm.Size = new System.Drawing.Size(79, 22);
            this.cmdLForm.TabIndex = 19;
            this.cmdLForm.Text = "L Form";
            this.cmdLForm.UseVisualStyleBackColor = true;
            this.cmdLForm.Click += new System.EventHandler(this.cmdLForm_Click);
            // 
            // CmdXHair
            // 
            this.CmdXHair.Location = new System.Drawing.Point(14, 27);
            this.CmdXHair.Name = "CmdXHair";
            this.CmdXHair.Size = new System.Drawing.Size(79, 22);
            this.CmdXHair.TabIndex = 18;
            this.CmdXHair.Text = "X Hair";
            this.CmdXHair.UseVisualStyleBackColor = true;
            this.CmdXHair.Click += new System.EventHandler(this.CmdXHair_Click);
            // 
            // richTxtPDM
            // 
            this.richTxtPDM.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold);
            this.richTxtPDM.Location = new System.Drawing.Point(249, 71);
            this.richTxtPDM.Name = "richTxtPDM";
            this.richTxtPDM.Size = new System.Drawing.Size(216, 452);
            this.richTxtPDM.TabIndex = 26;
            this.richTxtPDM.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmdWriteOffsets);
            this.groupBox3.Controls.Add(this.cmdReadOffsets);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtColOffsetFull);
            this.groupBox3.Controls.Add(this.txtVOffsetFull);
            this.groupBox3.Controls.Add(this.txtHOffsetFull);
            this.groupBox3.Location = new System.Drawing.Point(451, 529);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(275, 115);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Defect Offsets";
            // 
            // cmdWriteOffsets
            // 
            this.cmdWriteOffsets.Location = new System.Drawing.Point(172, 57);
            this.cmdWriteOffsets.Name = "cmdWriteOffsets";
            this.cmdWriteOffsets.Size = new System.Drawing.Size(79, 22);
            this.cmdWriteOffsets.TabIndex = 19;
            this.cmdWriteOffsets.Text = "Write";
            this.cmdWriteOffsets.UseVisualStyleBackColor = true;
            this.cmdWriteOffsets.Click += new System.EventHandler(this.cmdWriteOffsets_Click);
            // 
            // cmdReadOffsets
            // 
            this.cmdReadOffsets.Location = new System.Drawing.Point(172, 26);
            this.cmdReadOffsets.Name = "cmdReadOffsets";
            this.cmdReadOffsets.Size = new System.Drawing.Size(79, 22);
            this.cmdReadOffsets.TabIndex = 18;
            this.cmdReadOffsets.Text = "Read";
            this.cmdReadOffsets.UseVisualStyleBackColor = true;
            this.cmdReadOffsets.Click += new System.EventHandler(this.cmdReadOffsets_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(79, 83);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "Col Offset Full";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(79, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "V Offset Full";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(79, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "H Offset Full";
            // 
            // txtColOffsetFull
            // 
            this.txtColOffsetFull.BackColor = System.Drawing.Color.Lime;
            this.txtColOffsetFull.Location = new System.Drawing.Point(27, 80);
            this.txtColOffsetFull.Name = "txtColOffsetFull";
            this.txtColOffsetFull.Size = new System.Drawing.Size(46, 20);
            this.txtColOffsetFull.TabIndex = 2;
            // 
            // txtVOffsetFull
            // 
            this.txtVOffsetFull.BackColor = System.Drawing.Color.Lime;
            this.txtVOffsetFull.Location = new System.Drawing.Point(27, 54);
            this.txtVOffsetFull.Name = "txtVOffsetFull";
            this.txtVOffsetFull.Size = new System.Drawing.Size(46, 20);
            this.txtVOffsetFull.TabIndex = 1;
            // 
            // txtHOffsetFull
            // 
            this.txtHOffsetFull.BackColor = System.Drawing.Color.Lime;
            this.txtHOffsetFull.Location = new System.Drawing.Point(27, 28);
            this.txtHOffsetFull.Name = "txtHOffsetFull";
            this.txtHOffsetFull.Size = new System.Drawing.Size(46, 20);
            this.txtHOffsetFull.TabIndex = 0;
            // 
            // cmdResetDefect
            // 
            this.cmdResetDefect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.cmdResetDefect.Location = new System.Drawing.Point(670, 202);
            this.cmdResetDefect.Name = "cmdResetDefect";
            this.cmdResetDefect.Size = new System.Drawing.Size(70, 82);
            this.cmdResetDefect.TabIndex = 38;
            this.cmdResetDefect.Text = "Reset Defect EEPROM Space";
            this.cmdResetDefect.UseVisualStyleBackColor = false;
            this.cmdResetDefect.Click += new System.EventHandler(this.cmdResetDefect_Click);
            // 
            // cmdLoadFromFile
            // 
            this.cmdLoadFromFile.Location = new System.Drawing.Point(494, 415);
            this.cmdLoadFromFile.Name = "cmdLoadFromFile";
            this.cmdLoadFromFile.Size = new System.Drawing.Size(218, 22);
            this.cmdLoadFromFile.TabIndex = 37;
            this.cmdLoadFromFile.Text = "Load Defect List From File";
            this.cmdLoadFromFile.UseVisualStyleBackColor = true;
            this.cmdLoadFromFile.Click += new System.EventHandler(this.cmdLoadFromFile_Click);
            // 
            // cmdSaveToFile
            // 
            this.cmdSaveToFile.Location = new System.Drawing.Point(494, 383);
            this.cmdSaveToFile.Name = "cmdSaveToFile";
            this.cmdSaveToFile.Size = new System.Drawing.Size(218, 22);
            this.cmdSaveToFile.TabIndex = 36;
            this.cmdSaveToFile.Text = "Save Defect List To File";
            this.cmdSaveToFile.UseVisualStyleBackColor = true;
            this.cmdSaveToFile.Click += new System.EventHandler(this.cmdSaveToFile_Click);
            // 
            // cmdSoftTrigger
            // 
            this.cmdSoftTrigger.BackColor = System.Drawing.Color.Yellow;
            this.cmdSoftTrigger.Location = new System.Drawing.Point(496, 316);
            this.cmdSoftTrigger.Name = "cmdSoftTrigger";
            this.cmdSoftTrigger.Size = new System.Drawing.Size(127, 22);
            this.cmdSoftTrigger.TabIndex = 35;
            this.cmdSoftTrigger.Text = "Soft Trigger";
            this.cmdSoftTrigger.UseVisualStyleBackColor = false;
            this.cmdSoftTrigger.Click += new System.EventHandler(this.cmdSoftTrigger_Click);
            // 
            // cmdTestInCamera
            // 
            this.cmdTestInCamera.Location = new System.Drawing.Point(496, 273);
            this.cmdTestInCamera.Name = "cmdTestInCamera";
            this.cmdTestInCamera.Size = new System.Drawing.Size(127, 22);
            this.cmdTestInCamera.TabIndex = 34;
            this.cmdTestInCamera.Text = "Test In Camera";
            this.cmdTestInCamera.UseVisualStyleBackColor = true;
            this.cmdTestInCamera.Click += new System.EventHandler(this.cmdTestInCamera_Click);
            // 
            // cmdReadFromCamera
            // 
            this.cmdReadFromCamera.Location = new System.Drawing.Point(496, 245);
            this.cmdReadFromCamera.Name = "cmdReadFromCamera";
            this.cmdReadFromCamera.Size = new System.Drawing.Size(127, 22);
            this.cmdReadFromCamera.TabIndex = 33;
            this.cmdReadFromCamera.Text = "Read From Camera";
            this.cmdReadFromCamera.UseVisualStyleBackColor = true;
            this.cmdReadFromCamera.Click += new System.EventHandler(this.cmdReadFromCamera_Click);
            // 
            // cmdWriteToCamera
            // 
            this.cmdWriteToCamera.Location = new System.Drawing.Point(496, 217);
            this.cmdWriteToCamera.Name = "cmdWriteToCamera";
            this.cmdWriteToCamera.Size = new System.Drawing.Size(127, 22);
            this.cmdWriteToCamera.TabIndex = 32;
            this.cmdWriteToCamera.Text = "Write To Camera";
            this.cmdWriteToCamera.UseVisualStyleBackColor = true;
            this.cmdWriteToCamera.Click += new System.EventHandler(this.cmdWriteToCamera_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(606, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "Camera Serial Numer";
            // 
            // txtSerialNum
            // 
            this.txtSerialNum.Location = new System.Drawing.Point(508, 71);
            this.txtSerialNum.Name = "txtSerialNum";
            this.txtSerialNum.Size = new System.Drawing.Size(92, 20);
            this.txtSerialNum.TabIndex = 30;
            // 
            // chkCDM
            // 
            this.chkCDM.AutoSize = true;
            this.chkCDM.Location = new System.Drawing.Point(496, 129);
            this.chkCDM.Name = "chkCDM";
            this.chkCDM.Size = new System.Drawing.Size(179, 17);
            this.chkCDM.TabIndex = 29;
            this.chkCDM.Text = "Enable + Load Column Corrector";
            this.chkCDM.UseVisualStyleBackColor = true;
            this.chkCDM.CheckedChanged += new System.EventHandler(this.chkCDM_CheckedChanged);
            // 
            // chkCommonPDC
            // 
            this.chkCommonPDC.AutoSize = true;
            this.chkCommonPDC.Location = new System.Drawing.Point(496, 106);
            this.chkCommonPDC.Name = "chkCommonPDC";
            this.chkCommonPDC.Size = new System.Drawing.Size(166, 17);
            this.chkCommonPDC.TabIndex = 28;
            this.chkCommonPDC.Text = "Enable + Load Pixel Corrector";
            this.chkCommonPDC.UseVisualStyleBackColor = true;
            this.chkCommonPDC.CheckedChanged += new System.EventHandler(this.chkCommonPDC_CheckedChanged);
            // 
            // chkRDM
            // 
            this.chkRDM.AutoSize = true;
            this.chkRDM.Location = new System.Drawing.Point(496, 152);
            this.chkRDM.Name = "chkRDM";
            this.chkRDM.Size = new System.Drawing.Size(166, 17);
            this.chkRDM.TabIndex = 39;
            this.chkRDM.Text = "Enable + Load Row Corrector";
            this.chkRDM.UseVisualStyleBackColor = true;
            this.chkRDM.CheckedChanged += new System.EventHandler(this.chkRDM_CheckedChanged);
            // 
            // richTextPDC
            // 
            this.richTextPDC.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Bold);
            this.richTextPDC.Location = new System.Drawing.Point(15, 19);
            this.richTextPDC.Name = "richTextPDC";
            this.richTextPDC.Size = new System.Drawing.Size(307, 479);
            this.richTextPDC.TabIndex = 44;
            this.richTextPDC.Text = "";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.richTextPDC2);
            this.groupBox6.Controls.Add(this.cmdPDCCopy);
            this.groupBox6.Controls.Add(this.richTextPDC);
            this.groupBox6.Location = new System.Drawing.Point(822, 12);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(658, 800);
            this.groupBox6.TabIndex = 45;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "SPI and FPGA RAM Space";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chkViewAsByte);
            this.groupBox8.Controls.Add(this.comboBox_SPI_REG);
            this.groupBox8.Controls.Add(this.cmdDumpRAM);
            this.groupBox8.Controls.Add(this.TxtFPGA_RAM);
            this.groupBox8.Controls.Add(this.TxtSPI_Reg);
            this.groupBox8.Controls.Add(this.label21);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Location = new System.Drawing.Point(6, 548);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(646, 114);
            this.groupBox8.TabIndex = 46;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "FPGA RAM";
            // 
            // chkViewAsByte
            // 
            this.chkViewAsByte.AutoSize = true;
            this.chkViewAsByte.Location = new System.Drawing.Point(407, 44);
            this.chkViewAsByte.Name = "chkViewAsByte";
            this.chkViewAsByte.Size = new System.Drawing.Size(87, 17);
            this.chkViewAsByte.TabIndex = 62;
            this.chkViewAsByte.Text = "View as Byte";
            this.chkViewAsByte.UseVisualStyleBackColor = true;
            // 
            // comboBox_SPI_REG
            // 
            this.comboBox_SPI_REG.FormattingEnabled = true;
            this.comboBox_SPI_REG.Location = new System.Drawing.Point(183, 67);
            this.comboBox_SPI_REG.Name = "comboBox_SPI_REG";
            this.comboBox_SPI_REG.Size = new System.Drawing.Size(172, 21);
            this.comboBox_SPI_REG.TabIndex = 61;
            this.comboBox_SPI_REG.SelectedIndexChanged += new System.EventHandler(this.comboBox_SPI_REG_SelectedIndexChanged);
            // 
            // cmdDumpRAM
            // 
            this.cmdDumpRAM.Location = new System.Drawing.Point(20, 38);
            this.cmdDumpRAM.Name = "cmdDumpRAM";
            this.cmdDumpRAM.Size = new System.Drawing.Size(130, 23);
            this.cmdDumpRAM.TabIndex = 55;
            this.cmdDumpRAM.Text = "Dump FPGA RAM";
            this.cmdDumpRAM.UseVisualStyleBackColor = true;
            this.cmdDumpRAM.Click += new System.EventHandler(this.cmdDumpRAM_Click);
            // 
            // TxtFPGA_RAM
            // 
            this.TxtFPGA_RAM.Location = new System.Drawing.Point(183, 15);
            this.TxtFPGA_RAM.Name = "TxtFPGA_RAM";
            this.TxtFPGA_RAM.Size = new System.Drawing.Size(59, 20);
            this.TxtFPGA_RAM.TabIndex = 56;
            // 
            // TxtSPI_Reg
            // 
            this.TxtSPI_Reg.Location = new System.Drawing.Point(183, 41);
            this.TxtSPI_Reg.Name = "TxtSPI_Reg";
            this.TxtSPI_Reg.Size = new System.Drawing.Size(59, 20);
            this.TxtSPI_Reg.TabIndex = 57;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(256, 18);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 13);
            this.label21.TabIndex = 58;
            this.label21.Text = "RAM Address(HEX)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(254, 44);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(114, 13);
            this.label22.TabIndex = 59;
            this.label22.Text = "SPI REG Pointer(HEX)";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.cmdDumpSPISector);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.txtSPISector);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.txtSPIPage);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Location = new System.Drawing.Point(6, 664);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(646, 130);
            this.groupBox7.TabIndex = 46;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "SPI Space";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(443, 71);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(131, 13);
            this.label20.TabIndex = 65;
            this.label20.Text = "Page 51 - Offset Odd data";
            // 
            // cmdDumpSPISector
            // 
            this.cmdDumpSPISector.Location = new System.Drawing.Point(46, 19);
            this.cmdDumpSPISector.Name = "cmdDumpSPISector";
            this.cmdDumpSPISector.Size = new System.Drawing.Size(130, 23);
            this.cmdDumpSPISector.TabIndex = 50;
            this.cmdDumpSPISector.Text = "Dump SPI ";
            this.cmdDumpSPISector.UseVisualStyleBackColor = true;
            this.cmdDumpSPISector.Click += new System.EventHandler(this.cmdDumpSPISector_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(232, 97);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(84, 13);
            this.label19.TabIndex = 64;
            this.label19.Text = "Sector 30 - PDC";
            // 
            // txtSPISector
            // 
            this.txtSPISector.Location = new System.Drawing.Point(46, 54);
            this.txtSPISector.Name = "txtSPISector";
            this.txtSPISector.Size = new System.Drawing.Size(59, 20);
            this.txtSPISector.TabIndex = 51;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(232, 84);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(162, 13);
            this.label17.TabIndex = 63;
            this.label17.Text = "Sector 29 - Medium40Mhz Offset";
            // 
            // txtSPIPage
            // 
            this.txtSPIPage.Location = new System.Drawing.Point(46, 80);
            this.txtSPIPage.Name = "txtSPIPage";
            this.txtSPIPage.Size = new System.Drawing.Size(59, 20);
            this.txtSPIPage.TabIndex = 52;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(232, 71);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(165, 13);
            this.label18.TabIndex = 62;
            this.label18.Text = "Sector 28 - Medium 30Mhz Offset";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(117, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 53;
            this.label5.Text = "Sector(Dec)";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(232, 58);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(117, 13);
            this.label15.TabIndex = 61;
            this.label15.Text = "Sector 27 - Base Offset";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(117, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 54;
            this.label6.Text = "Page(Dec)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(443, 58);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 13);
            this.label14.TabIndex = 60;
            this.label14.Text = "Page 1 - Offset Even data";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(232, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(108, 13);
            this.label9.TabIndex = 55;
            this.label9.Text = "Sector 24 - Base FFC";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(441, 32);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 13);
            this.label13.TabIndex = 59;
            this.label13.Text = "Page 100 - FFC Odd";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(232, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(156, 13);
            this.label10.TabIndex = 56;
            this.label10.Text = "Sector 25 - Medium 30Mhz FFC";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(441, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 13);
            this.label12.TabIndex = 58;
            this.label12.Text = "Page 50  - FFC Even";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(232, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(153, 13);
            this.label11.TabIndex = 57;
            this.label11.Text = "Sector 26 - Medium40Mhz FFC";
            // 
            // richTextPDC2
            // 
            this.richTextPDC2.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Bold);
            this.richTextPDC2.Location = new System.Drawing.Point(330, 17);
            this.richTextPDC2.Name = "richTextPDC2";
            this.richTextPDC2.Size = new System.Drawing.Size(310, 481);
            this.richTextPDC2.TabIndex = 47;
            this.richTextPDC2.Text = "";
            // 
            // cmdPDCCopy
            // 
            this.cmdPDCCopy.Location = new System.Drawing.Point(295, 504);
            this.cmdPDCCopy.Name = "cmdPDCCopy";
            this.cmdPDCCopy.Size = new System.Drawing.Size(79, 33);
            this.cmdPDCCopy.TabIndex = 46;
            this.cmdPDCCopy.Text = "Copy";
            this.cmdPDCCopy.UseVisualStyleBackColor = true;
            this.cmdPDCCopy.Click += new System.EventHandler(this.cmdPDCCopy_Click);
            // 
            // frmPDC_COL_HSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 650);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.chkRDM);
            this.Controls.Add(this.cmdResetDefect);
            this.Controls.Add(this.cmdLoadFromFile);
            this.Controls.Add(this.cmdSaveToFile);
            this.Controls.Add(this.cmdSoftTrigger);
            this.Controls.Add(this.cmdTestInCamera);
            this.Controls.Add(this.cmdReadFromCamera);
            this.Controls.Add(this.cmdWriteToCamera);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSerialNum);
            this.Controls.Add(this.chkCDM);
            this.Controls.Add(this.chkCommonPDC);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.richTxtPDM);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmPDC_COL_HSV";
            this.Text = "frmPDC_COL";
            this.Load += new System.EventHandler(this.frmPDC_COL_HSV_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radColumnType;
        private System.Windows.Forms.RadioButton radPixelType;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdSort;
        private System.Windows.Forms.Button cmdClearAll;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.RadioButton rad10;
        private System.Windows.Forms.RadioButton rad9;
        private System.Windows.Forms.RadioButton rad8;
        private System.Windows.Forms.RadioButton rad7;
        private System.Windows.Forms.RadioButton rad6;
        private System.Windows.Forms.RadioButton rad5;
        private System.Windows.Forms.RadioButton rad4;
        private System.Windows.Forms.RadioButton rad3;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.RadioButton rad0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRow;
        private System.Windows.Forms.TextBox txtCol;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radBlack;
        private System.Windows.Forms.RadioButton radWhite;
        private System.Windows.Forms.Button cmdLForm;
        private System.Windows.Forms.Button CmdXHair;
        private System.Windows.Forms.RichTextBox richTxtPDM;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button cmdWriteOffsets;
        private System.Windows.Forms.Button cmdReadOffsets;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtColOffsetFull;
        private System.Windows.Forms.TextBox txtVOffsetFull;
        private System.Windows.Forms.TextBox txtHOffsetFull;
        private System.Windows.Forms.Button cmdResetDefect;
        private System.Windows.Forms.Button cmdLoadFromFile;
        private System.Windows.Forms.Button cmdSaveToFile;
        private System.Windows.Forms.Button cmdSoftTrigger;
        private System.Windows.Forms.Button cmdTestInCamera;
        private System.Windows.Forms.Button cmdReadFromCamera;
        private System.Windows.Forms.Button cmdWriteToCamera;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSerialNum;
        private System.Windows.Forms.CheckBox chkCDM;
        private System.Windows.Forms.CheckBox chkCommonPDC;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton radRowType;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radRow3;
        private System.Windows.Forms.RadioButton radRow0;
        private System.Windows.Forms.RadioButton radRow2;
        private System.Windows.Forms.RadioButton radRow1;
        private System.Windows.Forms.CheckBox chkRDM;
        private System.Windows.Forms.Button cmdSplater;
        private System.Windows.Forms.RichTextBox richTextPDC;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RichTextBox richTextPDC2;
        private System.Windows.Forms.Button cmdPDCCopy;
        private System.Windows.Forms.Button cmdDumpSPISector;
        private System.Windows.Forms.TextBox txtSPISector;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSPIPage;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button cmdDumpRAM;
        private System.Windows.Forms.TextBox TxtFPGA_RAM;
        private System.Windows.Forms.TextBox TxtSPI_Reg;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox_SPI_REG;
        private System.Windows.Forms.CheckBox chkViewAsByte;
    }
}

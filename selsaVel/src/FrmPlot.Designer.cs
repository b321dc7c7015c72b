namespace selsaVel
{
    partial class FrmPlot
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TOP_LIN = new ZedGraph.ZedGraphControl();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadPlotFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linearityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotAndFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.percentNonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tapToTapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.botLinAndFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.botPercLinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.botTapToTapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pTCGraphsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.APTCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BPTCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CPTCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DPTCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gainGraphsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TOP_PERCLIN = new ZedGraph.ZedGraphControl();
            this.TOP_TAP_TAP = new ZedGraph.ZedGraphControl();
            this.BOT_LIN = new ZedGraph.ZedGraphControl();
            this.BOT_PERCLIN = new ZedGraph.ZedGraphControl();
            this.BOT_TAP_TAP = new ZedGraph.ZedGraphControl();
            this.A_PTC = new ZedGraph.ZedGraphControl();
            this.B_PTC = new ZedGraph.ZedGraphControl();
            this.C_PTC = new ZedGraph.ZedGraphControl();
            this.D_PTC = new ZedGraph.ZedGraphControl();
            this.TOP_GAIN = new ZedGraph.ZedGraphControl();
            this.BOT_GAIN = new ZedGraph.ZedGraphControl();
            this.topGainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.botGainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TOP_LIN
            // 
            this.TOP_LIN.Location = new System.Drawing.Point(35, 25);
            this.TOP_LIN.Name = "TOP_LIN";
            this.TOP_LIN.ScrollGrace = 0D;
            this.TOP_LIN.ScrollMaxX = 0D;
            this.TOP_LIN.ScrollMaxY = 0D;
            this.TOP_LIN.ScrollMaxY2 = 0D;
            this.TOP_LIN.ScrollMinX = 0D;
            this.TOP_LIN.ScrollMinY = 0D;
            this.TOP_LIN.ScrollMinY2 = 0D;
            this.TOP_LIN.Size = new System.Drawing.Size(687, 680);
            this.TOP_LIN.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1142, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadPlotFromFileToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadPlotFromFileToolStripMenuItem
            // 
            this.loadPlotFromFileToolStripMenuItem.Name = "loadPlotFromFileToolStripMenuItem";
            this.loadPlotFromFileToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.loadPlotFromFileToolStripMenuItem.Text = "Load Plot From File";
            this.loadPlotFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadPlotFromFileToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linearityToolStripMenuItem,
            this.pTCGraphsToolStripMenuItem,
            this.gainGraphsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // linearityToolStripMenuItem
            // 
            this.linearityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotAndFitToolStripMenuItem,
            this.percentNonToolStripMenuItem,
            this.tapToTapToolStripMenuItem,
            this.botLinAndFitToolStripMenuItem,
            this.botPercLinToolStripMenuItem,
            this.botTapToTapToolStripMenuItem});
            this.linearityToolStripMenuItem.Name = "linearityToolStripMenuItem";
            this.linearityToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.linearityToolStripMenuItem.Text = "Linearity Graphs";
            // 
            // plotAndFitToolStripMenuItem
            // 
            this.plotAndFitToolStripMenuItem.Enabled = false;
            this.plotAndFitToolStripMenuItem.Name = "plotAndFitToolStripMenuItem";
            this.plotAndFitToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.plotAndFitToolStripMenuItem.Text = "Top Lin and Fit";
            this.plotAndFitToolStripMenuItem.Click += new System.EventHandler(this.plotAndFitToolStripMenuItem_Click);
            // 
            // percentNonToolStripMenuItem
            // 
            this.percentNonToolStripMenuItem.Enabled = false;
            this.percentNonToolStripMenuItem.Name = "percentNonToolStripMenuItem";
            this.percentNonToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.percentNonToolStripMenuItem.Text = "Top Perc Lin";
            this.percentNonToolStripMenuItem.Click += new System.EventHandler(this.percentNonToolStripMenuItem_Click);
            // 
            // tapToTapToolStripMenuItem
            // 
            this.tapToTapToolStripMenuItem.Enabled = false;
            this.tapToTapToolStripMenuItem.Name = "tapToTapToolStripMenuItem";
            this.tapToTapToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.tapToTapToolStripMenuItem.Text = "Top Tap to Tap";
            this.tapToTapToolStripMenuItem.Click += new System.EventHandler(this.tapToTapToolStripMenuItem_Click);
            // 
            // botLinAndFitToolStripMenuItem
            // 
            this.botLinAndFitToolStripMenuItem.Enabled = false;
            this.botLinAndFitToolStripMenuItem.Name = "botLinAndFitToolStripMenuItem";
            this.botLinAndFitToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.botLinAndFitToolStripMenuItem.Text = "Bot Lin and Fit";
            this.botLinAndFitToolStripMenuItem.Click += new System.EventHandler(this.botLinAndFitToolStripMenuItem_Click);
            // 
            // botPercLinToolStripMenuItem
            // 
            this.botPercLinToolStripMenuItem.Enabled = false;
            this.botPercLinToolStripMenuItem.Name = "botPercLinToolStripMenuItem";
            this.botPercLinToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.botPercLinToolStripMenuItem.Text = "Bot Perc Lin";
            this.botPercLinToolStripMenuItem.Click += new System.EventHandler(this.botPercLinToolStripMenuItem_Click);
            // 
            // botTapToTapToolStripMenuItem
            // 
            this.botTapToTapToolStripMenuItem.Enabled = false;
            this.botTapToTapToolStripMenuItem.Name = "botTapToTapToolStripMenuItem";
            this.botTapToTapToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.botTapToTapToolStripMenuItem.Text = "Bot Tap to Tap";
            this.botTapToTapToolStripMenuItem.Click += new System.EventHandler(this.botTapToTapToolStripMenuItem_Click);
            // 
            // pTCGraphsToolStripMenuItem
            // 
            this.pTCGraphsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.APTCToolStripMenuItem,
            this.BPTCToolStripMenuItem,
            this.CPTCToolStripMenuItem,
            this.DPTCToolStripMenuItem});
            this.pTCGraphsToolStripMenuItem.Name = "pTCGraphsToolStripMenuItem";
            this.pTCGraphsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.pTCGraphsToolStripMenuItem.Text = "PTC Graphs";
            // 
            // APTCToolStripMenuItem
            // 
            this.APTCToolStripMenuItem.Enabled = false;
            this.APTCToolStripMenuItem.Name = "APTCToolStripMenuItem";
            this.APTCToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.APTCToolStripMenuItem.Text = "A PTC";
            this.APTCToolStripMenuItem.Click += new System.EventHandler(this.APTCToolStripMenuItem_Click);
            // 
            // BPTCToolStripMenuItem
            // 
            this.BPTCToolStripMenuItem.Enabled = false;
            this.BPTCToolStripMenuItem.Name = "BPTCToolStripMenuItem";
            this.BPTCToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.BPTCToolStripMenuItem.Text = "B PTC";
            this.BPTCToolStripMenuItem.Click += new System.EventHandler(this.BPTCToolStripMenuItem_Click);
            // 
            // CPTCToolStripMenuItem
            // 
            this.CPTCToolStripMenuItem.Enabled = false;
            this.CPTCToolStripMenuItem.Name = "CPTCToolStripMenuItem";
            this.CPTCToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.CPTCToolStripMenuItem.Text = "C PTC";
            this.CPTCToolStripMenuItem.Click += new System.EventHandler(this.CPTCToolStripMenuItem_Click);
            // 
            // DPTCToolStripMenuItem
            // 
            this.DPTCToolStripMenuItem.Enabled = false;
            this.DPTCToolStripMenuItem.Name = "DPTCToolStripMenuItem";
            this.DPTCToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.DPTCToolStripMenuItem.Text = "D PTC";
            this.DPTCToolStripMenuItem.Click += new System.EventHandler(this.DPTCToolStripMenuItem_Click);
            // 
            // gainGraphsToolStripMenuItem
            // 
            this.gainGraphsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topGainToolStripMenuItem,
            this.botGainToolStripMenuItem});
            this.gainGraphsToolStripMenuItem.Name = "gainGraphsToolStripMenuItem";
            this.gainGraphsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.gainGraphsToolStripMenuItem.Text = "Gain Graphs";
            this.gainGraphsToolStripMenuItem.Click += new System.EventHandler(this.gainGraphsToolStripMenuItem_Click);
            // 
            // TOP_PERCLIN
            // 
            this.TOP_PERCLIN.Location = new System.Drawing.Point(73, 44);
            this.TOP_PERCLIN.Name = "TOP_PERCLIN";
            this.TOP_PERCLIN.ScrollGrace = 0D;
            this.TOP_PERCLIN.ScrollMaxX = 0D;
            this.TOP_PERCLIN.ScrollMaxY = 0D;
            this.TOP_PERCLIN.ScrollMaxY2 = 0D;
            this.TOP_PERCLIN.ScrollMinX = 0D;
            this.TOP_PERCLIN.ScrollMinY = 0D;
            this.TOP_PERCLIN.ScrollMinY2 = 0D;
            this.TOP_PERCLIN.Size = new System.Drawing.Size(687, 680);
            this.TOP_PERCLIN.TabIndex = 2;
            // 
            // TOP_TAP_TAP
            // 
            this.TOP_TAP_TAP.Location = new System.Drawing.Point(111, 66);
            this.TOP_TAP_TAP.Name = "TOP_TAP_TAP";
            this.TOP_TAP_TAP.ScrollGrace = 0D;
            this.TOP_TAP_TAP.ScrollMaxX = 0D;
            this.TOP_TAP_TAP.ScrollMaxY = 0D;
            this.TOP_TAP_TAP.ScrollMaxY2 = 0D;
            this.TOP_TAP_TAP.ScrollMinX = 0D;
            this.TOP_TAP_TAP.ScrollMinY = 0D;
            this.TOP_TAP_TAP.ScrollMinY2 = 0D;
            this.TOP_TAP_TAP.Size = new System.Drawing.Size(687, 680);
            this.TOP_TAP_TAP.TabIndex = 3;
            // 
            // BOT_LIN
            // 
            this.BOT_LIN.Location = new System.Drawing.Point(142, 90);
            this.BOT_LIN.Name = "BOT_LIN";
            this.BOT_LIN.ScrollGrace = 0D;
            this.BOT_LIN.ScrollMaxX = 0D;
            this.BOT_LIN.ScrollMaxY = 0D;
            this.BOT_LIN.ScrollMaxY2 = 0D;
            this.BOT_LIN.ScrollMinX = 0D;
            this.BOT_LIN.ScrollMinY = 0D;
            this.BOT_LIN.ScrollMinY2 = 0D;
            this.BOT_LIN.Size = new System.Drawing.Size(687, 680);
            this.BOT_LIN.TabIndex = 4;
            // 
            // BOT_PERCLIN
            // 
            this.BOT_PERCLIN.Location = new System.Drawing.Point(171, 110);
            this.BOT_PERCLIN.Name = "BOT_PERCLIN";
            this.BOT_PERCLIN.ScrollGrace = 0D;
            this.BOT_PERCLIN.ScrollMaxX = 0D;
            this.BOT_PERCLIN.ScrollMaxY = 0D;
            this.BOT_PERCLIN.ScrollMaxY2 = 0D;
            this.BOT_PERCLIN.ScrollMinX = 0D;
            this.BOT_PERCLIN.ScrollMinY = 0D;
            this.BOT_PERCLIN.ScrollMinY2 = 0D;
            this.BOT_PERCLIN.Size = new System.Drawing.Size(687, 680);
            this.BOT_PERCLIN.TabIndex = 5;
            // 
            // BOT_TAP_TAP
            // 
            this.BOT_TAP_TAP.Location = new System.Drawing.Point(194, 131);
            this.BOT_TAP_TAP.Name = "BOT_TAP_TAP";
            this.BOT_TAP_TAP.ScrollGrace = 0D;
            this.BOT_TAP_TAP.ScrollMaxX = 0D;
            this.BOT_TAP_TAP.ScrollMaxY = 0D;
            this.BOT_TAP_TAP.ScrollMaxY2 = 0D;
            this.BOT_TAP_TAP.ScrollMinX = 0D;
            this.BOT_TAP_TAP.ScrollMinY = 0D;
            this.BOT_TAP_TAP.ScrollMinY2 = 0D;
            this.BOT_TAP_TAP.Size = new System.Drawing.Size(687, 680);
            this.BOT_TAP_TAP.TabIndex = 6;
            // 
            // A_PTC
            // 
            this.A_PTC.Location = new System.Drawing.Point(220, 156);
            this.A_PTC.Name = "A_PTC";
            this.A_PTC.ScrollGrace = 0D;
            this.A_PTC.ScrollMaxX = 0D;
            this.A_PTC.ScrollMaxY = 0D;
            this.A_PTC.ScrollMaxY2 = 0D;
            this.A_PTC.ScrollMinX = 0D;
            this.A_PTC.ScrollMinY = 0D;
            this.A_PTC.ScrollMinY2 = 0D;
            this.A_PTC.Size = new System.Drawing.Size(687, 680);
            this.A_PTC.TabIndex = 7;
            // 
            // B_PTC
            // 
            this.B_PTC.Location = new System.Drawing.Point(246, 180);
            this.B_PTC.Name = "B_PTC";
            this.B_PTC.ScrollGrace = 0D;
            this.B_PTC.ScrollMaxX = 0D;
            this.B_PTC.ScrollMaxY = 0D;
            this.B_PTC.ScrollMaxY2 = 0D;
            this.B_PTC.ScrollMinX = 0D;
            this.B_PTC.ScrollMinY = 0D;
            this.B_PTC.ScrollMinY2 = 0D;
            this.B_PTC.Size = new System.Drawing.Size(687, 680);
            this.B_PTC.TabIndex = 8;
            // 
            // C_PTC
            // 
            this.C_PTC.Location = new System.Drawing.Point(275, 201);
            this.C_PTC.Name = "C_PTC";
            this.C_PTC.ScrollGrace = 0D;
            this.C_PTC.ScrollMaxX = 0D;
            this.C_PTC.ScrollMaxY = 0D;
            this.C_PTC.ScrollMaxY2 = 0D;
            this.C_PTC.ScrollMinX = 0D;
            this.C_PTC.ScrollMinY = 0D;
            this.C_PTC.ScrollMinY2 = 0D;
            this.C_PTC.Size = new System.Drawing.Size(687, 680);
            this.C_PTC.TabIndex = 9;
            // 
            // D_PTC
            // 
            this.D_PTC.Location = new System.Drawing.Point(307, 224);
            this.D_PTC.Name = "D_PTC";
            this.D_PTC.ScrollGrace = 0D;
            this.D_PTC.ScrollMaxX = 0D;
            this.D_PTC.ScrollMaxY = 0D;
            this.D_PTC.ScrollMaxY2 = 0D;
            this.D_PTC.ScrollMinX = 0D;
            this.D_PTC.ScrollMinY = 0D;
            this.D_PTC.ScrollMinY2 = 0D;
            this.D_PTC.Size = new System.Drawing.Size(687, 680);
            this.D_PTC.TabIndex = 10;
            // 
            // TOP_GAIN
            // 
            this.TOP_GAIN.Location = new System.Drawing.Point(334, 249);
            this.TOP_GAIN.Name = "TOP_GAIN";
            this.TOP_GAIN.ScrollGrace = 0D;
            this.TOP_GAIN.ScrollMaxX = 0D;
            this.TOP_GAIN.ScrollMaxY = 0D;
            this.TOP_GAIN.ScrollMaxY2 = 0D;
            this.TOP_GAIN.ScrollMinX = 0D;
            this.TOP_GAIN.ScrollMinY = 0D;
            this.TOP_GAIN.ScrollMinY2 = 0D;
            this.TOP_GAIN.Size = new System.Drawing.Size(687, 680);
            this.TOP_GAIN.TabIndex = 11;
            // 
            // BOT_GAIN
            // 
            this.BOT_GAIN.Location = new System.Drawing.Point(364, 277);
            this.BOT_GAIN.Name = "BOT_GAIN";
            this.BOT_GAIN.ScrollGrace = 0D;
            this.BOT_GAIN.ScrollMaxX = 0D;
            this.BOT_GAIN.ScrollMaxY = 0D;
            this.BOT_GAIN.ScrollMaxY2 = 0D;
            this.BOT_GAIN.ScrollMinX = 0D;
            this.BOT_GAIN.ScrollMinY = 0D;
            this.BOT_GAIN.ScrollMinY2 = 0D;
            this.BOT_GAIN.Size = new System.Drawing.Size(687, 680);
            this.BOT_GAIN.TabIndex = 12;
            // 
            // topGainToolStripMenuItem
            // 
            this.topGainToolStripMenuItem.Name = "topGainToolStripMenuItem";
            this.topGainToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.topGainToolStripMenuItem.Text = "Top Gain";
            this.topGainToolStripMenuItem.Click += new System.EventHandler(this.topGainToolStripMenuItem_Click);
            // 
            // botGainToolStripMenuItem
            // 
            this.botGainToolStripMenuItem.Name = "botGainToolStripMenuItem";
            this.botGainToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.botGainToolStripMenuItem.Text = "Bot Gain";
            this.botGainToolStripMenuItem.Click += new System.EventHandler(this.botGainToolStripMenuItem_Click);
            // 
            // FrmPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1142, 720);
            this.Controls.Add(this.BOT_GAIN);
            this.Controls.Add(this.TOP_GAIN);
            this.Controls.Add(this.D_PTC);
            this.Controls.Add(this.C_PTC);
            this.Controls.Add(this.B_PTC);
            this.Controls.Add(this.A_PTC);
            this.Controls.Add(this.BOT_TAP_TAP);
            this.Controls.Add(this.BOT_PERCLIN);
            this.Controls.Add(this.BOT_LIN);
            this.Controls.Add(this.TOP_TAP_TAP);
            this.Controls.Add(this.TOP_PERCLIN);
            this.Controls.Add(this.TOP_LIN);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmPlot";
            this.Text = "FrmPlot1";
            this.Shown += new System.EventHandler(this.FrmPlot_Load);
            this.Resize += new System.EventHandler(this.FrmPlot_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadPlotFromFileToolStripMenuItem;
        internal ZedGraph.ZedGraphControl TOP_LIN;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linearityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plotAndFitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem percentNonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tapToTapToolStripMenuItem;
        internal ZedGraph.ZedGraphControl TOP_PERCLIN;
        internal ZedGraph.ZedGraphControl TOP_TAP_TAP;
        internal ZedGraph.ZedGraphControl BOT_LIN;
        internal ZedGraph.ZedGraphControl BOT_PERCLIN;
        internal ZedGraph.ZedGraphControl BOT_TAP_TAP;
        private System.Windows.Forms.ToolStripMenuItem botLinAndFitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem botPercLinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem botTapToTapToolStripMenuItem;
        internal ZedGraph.ZedGraphControl A_PTC;
        private System.Windows.Forms.ToolStripMenuItem pTCGraphsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem APTCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BPTCToolStripMenuItem;
        internal ZedGraph.ZedGraphControl B_PTC;
        private System.Windows.Forms.ToolStripMenuItem CPTCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DPTCToolStripMenuItem;
        internal ZedGraph.ZedGraphControl C_PTC;
        internal ZedGraph.ZedGraphControl D_PTC;
        internal ZedGraph.ZedGraphControl TOP_GAIN;
        private System.Windows.Forms.ToolStripMenuItem gainGraphsToolStripMenuItem;
        internal ZedGraph.ZedGraphControl BOT_GAIN;
        private System.Windows.Forms.ToolStripMenuItem topGainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem botGainToolStripMenuItem;
    }
}

namespace NewInfoCenterApp
{
    partial class MainScreen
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

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportTDCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overlappedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.e84DebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioLevelTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tdFFTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waterfallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tdFFTTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waterfallTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spectrogramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LP1GroupBox = new System.Windows.Forms.GroupBox();
            this.LP2GroupBox = new System.Windows.Forms.GroupBox();
            this.sysStatStr1 = new System.Windows.Forms.Label();
            this.LP1e84StatStr = new System.Windows.Forms.Label();
            this.LP1contStatStr = new System.Windows.Forms.Label();
            this.LP1promptStr = new System.Windows.Forms.Label();
            this.LP1batStatStr = new System.Windows.Forms.Label();
            this.LP1chargeStatStr = new System.Windows.Forms.Label();
            this.LP1debugStatStr = new System.Windows.Forms.Label();
            this.LP1stateStr = new System.Windows.Forms.Label();
            this.sysStatStr2 = new System.Windows.Forms.Label();
            this.LP2e84StatStr = new System.Windows.Forms.Label();
            this.LP2contStatStr = new System.Windows.Forms.Label();
            this.LP2promptStr = new System.Windows.Forms.Label();
            this.LP2batStatStr = new System.Windows.Forms.Label();
            this.LP2chargeStatStr = new System.Windows.Forms.Label();
            this.LP2debugStatStr = new System.Windows.Forms.Label();
            this.LP2stateStr = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.LP1GroupBox.SuspendLayout();
            this.LP2GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.fileNameToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(860, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.importToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exportCSVToolStripMenuItem,
            this.exportTDCSVToolStripMenuItem,
            this.debugFilesToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Text = "&Import VibPlot File...";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exportCSVToolStripMenuItem
            // 
            this.exportCSVToolStripMenuItem.Name = "exportCSVToolStripMenuItem";
            this.exportCSVToolStripMenuItem.Text = "Export &CSV...";
            this.exportCSVToolStripMenuItem.Click += new System.EventHandler(this.exportCSVToolStripMenuItem_Click);
            // 
            // exportTDCSVToolStripMenuItem
            // 
            this.exportTDCSVToolStripMenuItem.Enabled = false;
            this.exportTDCSVToolStripMenuItem.Name = "exportTDCSVToolStripMenuItem";
            this.exportTDCSVToolStripMenuItem.Text = "Export &Time Domain CSV...";
            this.exportTDCSVToolStripMenuItem.Click += new System.EventHandler(this.exportTDCSVToolStripMenuItem_Click);
            // 
            // debugFilesToolStripMenuItem
            // 
            this.debugFilesToolStripMenuItem.Name = "debugFilesToolStripMenuItem";
            this.debugFilesToolStripMenuItem.Text = "Create &Debug Files";
            this.debugFilesToolStripMenuItem.Click += new System.EventHandler(this.debugFilesToolStripMenuItem_Click);
            // 
            // overlappedToolStripMenuItem
            // 
            this.overlappedToolStripMenuItem.Enabled = false;
            this.overlappedToolStripMenuItem.CheckOnClick = true;
            this.overlappedToolStripMenuItem.Name = "overlappedToolStripMenuItem";
            this.overlappedToolStripMenuItem.Text = "Overlapped Records";
            this.overlappedToolStripMenuItem.Click += new System.EventHandler(this.overlappedToolStripMenuItem_Click);
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Text = "&Register...";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.e84DebugToolStripMenuItem,
            this.radioLevelTestToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // e84DebugToolStripMenuItem
            // 
            this.e84DebugToolStripMenuItem.Name = "e84DebugToolStripMenuItem";
            this.e84DebugToolStripMenuItem.Text = "&E84 Debug...";
            this.e84DebugToolStripMenuItem.Click += new System.EventHandler(this.e84DebugToolStripMenuItem_Click);
            // 
            // radioLevelTestToolStripMenuItem
            // 
            this.radioLevelTestToolStripMenuItem.Name = "radioLevelTestToolStripMenuItem";
            this.radioLevelTestToolStripMenuItem.Text = "&Radio Level Test...";
            this.radioLevelTestToolStripMenuItem.Click += new System.EventHandler(this.radioLevelTestToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registerToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tdFFTToolStripMenuItem,
            this.waterfallToolStripMenuItem,
            this.tdFFTTestToolStripMenuItem,
            this.waterfallTestToolStripMenuItem,
            this.spectrogramToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.overlappedToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // tdFFTToolStripMenuItem
            // 
            this.tdFFTToolStripMenuItem.Enabled = false;
            this.tdFFTToolStripMenuItem.Name = "tdFFTToolStripMenuItem";
            this.tdFFTToolStripMenuItem.Text = "Time Domain with FFT";
            // 
            // waterfallToolStripMenuItem
            // 
            this.waterfallToolStripMenuItem.Enabled = false;
            this.waterfallToolStripMenuItem.Name = "waterfallToolStripMenuItem";
            this.waterfallToolStripMenuItem.Text = "Waterfall";
            // 
            // tdFFTTestToolStripMenuItem
            // 
            this.tdFFTTestToolStripMenuItem.Enabled = false;
            this.tdFFTTestToolStripMenuItem.Name = "tdFFTTestToolStripMenuItem";
            this.tdFFTTestToolStripMenuItem.Text = "All Measures Time Domain with FFT";
            // 
            // waterfallTestToolStripMenuItem
            // 
            this.waterfallTestToolStripMenuItem.Enabled = false;
            this.waterfallTestToolStripMenuItem.Name = "waterfallTestToolStripMenuItem";
            this.waterfallTestToolStripMenuItem.Text = "All Measures Waterfall";
            // 
            // spectrogramToolStripMenuItem
            // 
            this.spectrogramToolStripMenuItem.Enabled = false;
            this.spectrogramToolStripMenuItem.Name = "spectrogramToolStripMenuItem";
            this.spectrogramToolStripMenuItem.Text = "Spectrogram";
            this.tdFFTTestToolStripMenuItem.Click += new System.EventHandler(this.tdFFTTestToolStripMenuItem_Click);
            this.waterfallTestToolStripMenuItem.Click += new System.EventHandler(this.waterfallTestToolStripMenuItem_Click);
            this.spectrogramToolStripMenuItem.Click += new System.EventHandler(this.spectrogramToolStripMenuItem_Click);
            // 
            // fileNameToolStripMenuItem
            // 
            this.fileNameToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.fileNameToolStripMenuItem.Name = "fileNameToolStripMenuItem";
            this.fileNameToolStripMenuItem.Text = " ";
            // 
            // LP1GroupBox
            // 
            this.LP1GroupBox.Controls.Add(this.sysStatStr1);
            this.LP1GroupBox.Controls.Add(this.LP1e84StatStr);
            this.LP1GroupBox.Controls.Add(this.LP1contStatStr);
            this.LP1GroupBox.Controls.Add(this.LP1promptStr);
            this.LP1GroupBox.Controls.Add(this.LP1batStatStr);
            this.LP1GroupBox.Controls.Add(this.LP1chargeStatStr);
            this.LP1GroupBox.Controls.Add(this.LP1debugStatStr);
            this.LP1GroupBox.Controls.Add(this.LP1stateStr);
            this.LP1GroupBox.Location = new System.Drawing.Point(12, 36);
            this.LP1GroupBox.Name = "LP1GroupBox";
            this.LP1GroupBox.Size = new System.Drawing.Size(420, 240);
            this.LP1GroupBox.TabIndex = 1;
            this.LP1GroupBox.TabStop = false;
            this.LP1GroupBox.Text = "LP1";
            // 
            // LP2GroupBox
            // 
            this.LP2GroupBox.Controls.Add(this.sysStatStr2);
            this.LP2GroupBox.Controls.Add(this.LP2e84StatStr);
            this.LP2GroupBox.Controls.Add(this.LP2contStatStr);
            this.LP2GroupBox.Controls.Add(this.LP2promptStr);
            this.LP2GroupBox.Controls.Add(this.LP2batStatStr);
            this.LP2GroupBox.Controls.Add(this.LP2chargeStatStr);
            this.LP2GroupBox.Controls.Add(this.LP2debugStatStr);
            this.LP2GroupBox.Controls.Add(this.LP2stateStr);
            this.LP2GroupBox.Location = new System.Drawing.Point(440, 36);
            this.LP2GroupBox.Name = "LP2GroupBox";
            this.LP2GroupBox.Size = new System.Drawing.Size(420, 240);
            this.LP2GroupBox.TabIndex = 2;
            this.LP2GroupBox.TabStop = false;
            this.LP2GroupBox.Text = "LP2";
            // 
            // sysStatStr1
            // 
            this.sysStatStr1.AutoSize = false;
            this.sysStatStr1.Location = new System.Drawing.Point(10, 24);
            this.sysStatStr1.Name = "sysStatStr1";
            this.sysStatStr1.Size = new System.Drawing.Size(400, 22);
            this.sysStatStr1.TabIndex = 0;
            // 
            // LP1e84StatStr
            // 
            this.LP1e84StatStr.AutoSize = false;
            this.LP1e84StatStr.Location = new System.Drawing.Point(10, 50);
            this.LP1e84StatStr.Name = "LP1e84StatStr";
            this.LP1e84StatStr.Size = new System.Drawing.Size(400, 22);
            this.LP1e84StatStr.TabIndex = 1;
            // 
            // LP1contStatStr
            // 
            this.LP1contStatStr.AutoSize = false;
            this.LP1contStatStr.Location = new System.Drawing.Point(10, 76);
            this.LP1contStatStr.Name = "LP1contStatStr";
            this.LP1contStatStr.Size = new System.Drawing.Size(400, 22);
            this.LP1contStatStr.TabIndex = 2;
            // 
            // LP1promptStr
            // 
            this.LP1promptStr.AutoSize = false;
            this.LP1promptStr.Location = new System.Drawing.Point(10, 102);
            this.LP1promptStr.Name = "LP1promptStr";
            this.LP1promptStr.Size = new System.Drawing.Size(400, 22);
            this.LP1promptStr.TabIndex = 3;
            // 
            // LP1batStatStr
            // 
            this.LP1batStatStr.AutoSize = false;
            this.LP1batStatStr.Location = new System.Drawing.Point(10, 128);
            this.LP1batStatStr.Name = "LP1batStatStr";
            this.LP1batStatStr.Size = new System.Drawing.Size(400, 22);
            this.LP1batStatStr.TabIndex = 4;
            // 
            // LP1chargeStatStr
            // 
            this.LP1chargeStatStr.AutoSize = false;
            this.LP1chargeStatStr.Location = new System.Drawing.Point(10, 154);
            this.LP1chargeStatStr.Name = "LP1chargeStatStr";
            this.LP1chargeStatStr.Size = new System.Drawing.Size(400, 22);
            this.LP1chargeStatStr.TabIndex = 5;
            // 
            // LP1debugStatStr
            // 
            this.LP1debugStatStr.AutoSize = false;
            this.LP1debugStatStr.Location = new System.Drawing.Point(10, 180);
            this.LP1debugStatStr.Name = "LP1debugStatStr";
            this.LP1debugStatStr.Size = new System.Drawing.Size(400, 22);
            this.LP1debugStatStr.TabIndex = 6;
            // 
            // LP1stateStr
            // 
            this.LP1stateStr.AutoSize = false;
            this.LP1stateStr.Location = new System.Drawing.Point(10, 206);
            this.LP1stateStr.Name = "LP1stateStr";
            this.LP1stateStr.Size = new System.Drawing.Size(400, 22);
            this.LP1stateStr.TabIndex = 7;
            // 
            // sysStatStr2
            // 
            this.sysStatStr2.AutoSize = false;
            this.sysStatStr2.Location = new System.Drawing.Point(10, 24);
            this.sysStatStr2.Name = "sysStatStr2";
            this.sysStatStr2.Size = new System.Drawing.Size(400, 22);
            this.sysStatStr2.TabIndex = 0;
            // 
            // LP2e84StatStr
            // 
            this.LP2e84StatStr.AutoSize = false;
            this.LP2e84StatStr.Location = new System.Drawing.Point(10, 50);
            this.LP2e84StatStr.Name = "LP2e84StatStr";
            this.LP2e84StatStr.Size = new System.Drawing.Size(400, 22);
            this.LP2e84StatStr.TabIndex = 1;
            // 
            // LP2contStatStr
            // 
            this.LP2contStatStr.AutoSize = false;
            this.LP2contStatStr.Location = new System.Drawing.Point(10, 76);
            this.LP2contStatStr.Name = "LP2contStatStr";
            this.LP2contStatStr.Size = new System.Drawing.Size(400, 22);
            this.LP2contStatStr.TabIndex = 2;
            // 
            // LP2promptStr
            // 
            this.LP2promptStr.AutoSize = false;
            this.LP2promptStr.Location = new System.Drawing.Point(10, 102);
            this.LP2promptStr.Name = "LP2promptStr";
            this.LP2promptStr.Size = new System.Drawing.Size(400, 22);
            this.LP2promptStr.TabIndex = 3;
            // 
            // LP2batStatStr
            // 
            this.LP2batStatStr.AutoSize = false;
            this.LP2batStatStr.Location = new System.Drawing.Point(10, 128);
            this.LP2batStatStr.Name = "LP2batStatStr";
            this.LP2batStatStr.Size = new System.Drawing.Size(400, 22);
            this.LP2batStatStr.TabIndex = 4;
            // 
            // LP2chargeStatStr
            // 
            this.LP2chargeStatStr.AutoSize = false;
            this.LP2chargeStatStr.Location = new System.Drawing.Point(10, 154);
            this.LP2chargeStatStr.Name = "LP2chargeStatStr";
            this.LP2chargeStatStr.Size = new System.Drawing.Size(400, 22);
            this.LP2chargeStatStr.TabIndex = 5;
            // 
            // LP2debugStatStr
            // 
            this.LP2debugStatStr.AutoSize = false;
            this.LP2debugStatStr.Location = new System.Drawing.Point(10, 180);
            this.LP2debugStatStr.Name = "LP2debugStatStr";
            this.LP2debugStatStr.Size = new System.Drawing.Size(400, 22);
            this.LP2debugStatStr.TabIndex = 6;
            // 
            // LP2stateStr
            // 
            this.LP2stateStr.AutoSize = false;
            this.LP2stateStr.Location = new System.Drawing.Point(10, 206);
            this.LP2stateStr.Name = "LP2stateStr";
            this.LP2stateStr.Size = new System.Drawing.Size(400, 22);
            this.LP2stateStr.TabIndex = 7;
            // 
            // MainScreen
            // 
            this.ClientSize = new System.Drawing.Size(872, 290);
            this.Controls.Add(this.LP1GroupBox);
            this.Controls.Add(this.LP2GroupBox);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainScreen";
            this.Load += new System.EventHandler(this.MainScreen_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainScreen_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.LP1GroupBox.ResumeLayout(false);
            this.LP2GroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportTDCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem overlappedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem e84DebugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem radioLevelTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem fileNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tdFFTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem waterfallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tdFFTTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem waterfallTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spectrogramToolStripMenuItem;
        private System.Windows.Forms.GroupBox LP1GroupBox;
        private System.Windows.Forms.GroupBox LP2GroupBox;
        public System.Windows.Forms.Label sysStatStr1;
        public System.Windows.Forms.Label LP1e84StatStr;
        public System.Windows.Forms.Label LP1contStatStr;
        public System.Windows.Forms.Label LP1promptStr;
        public System.Windows.Forms.Label LP1batStatStr;
        public System.Windows.Forms.Label LP1chargeStatStr;
        public System.Windows.Forms.Label LP1debugStatStr;
        public System.Windows.Forms.Label LP1stateStr;
        public System.Windows.Forms.Label sysStatStr2;
        public System.Windows.Forms.Label LP2e84StatStr;
        public System.Windows.Forms.Label LP2contStatStr;
        public System.Windows.Forms.Label LP2promptStr;
        public System.Windows.Forms.Label LP2batStatStr;
        public System.Windows.Forms.Label LP2chargeStatStr;
        public System.Windows.Forms.Label LP2debugStatStr;
        public System.Windows.Forms.Label LP2stateStr;
    }
}

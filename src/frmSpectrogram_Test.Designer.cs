namespace NewInfoCenterApp
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ChartDirector;
    
    
    public partial class frmSpectrogram_Test : System.Windows.Forms.Form
    {
        private static int mainGraphHeight;

        private static int mainGraphWidth;

        private static int SpectrogramGraphHeight;

        private static int SpectrogramGraphWidth;

        private static int xAxisMinIdx;

        private static int xAxisMaxIdx;

        private static int numXAxisPoints;

        private static double yAxisMax;

        private static double yAxisMajorTick;

        private static double yAxisMinorTick;

        private static bool firstScreenUpdate = true;

        private static bool startupDelay = true;

        private static bool updateSpecPlots = false;

        private static int redXMarker = 0;

        private System.Windows.Forms.GroupBox toolsGroupBox;

        private System.Windows.Forms.Button savePB;

        private System.Windows.Forms.Button CloseButton;

        private System.Windows.Forms.GroupBox xToolsGroupBox;

        private System.Windows.Forms.RadioButton XzoomFullPB;

        private System.Windows.Forms.RadioButton XzoomInPB;

        private System.Windows.Forms.RadioButton pointerPB;

        private System.Windows.Forms.RadioButton XzoomOutPB;

        private System.Windows.Forms.GroupBox yToolsGroupBox;

        private System.Windows.Forms.Button YzoomFullPB;

        private System.Windows.Forms.Button YzoomOutPB;

        private System.Windows.Forms.Button YzoomInPB;

        private WinChartViewer mainLRMS_Graph;

        private WinViewPortControl mainViewport;

        private WinChartViewer mainTrueRMS_Graph;

        private WinChartViewer mainPeak_Graph;

        private WinChartViewer mainRMS_Graph;

        private WinChartViewer xSpectrogram_Graph;

        private WinChartViewer ySpectrogram_Graph;

        private System.Windows.Forms.GroupBox specToolsGroupBox;

        private WinChartViewer zSpectrogram_Graph;

        private CheckBox swapXY;

        private CheckBox autoYColors;

        private CheckBox autoY;

        private GroupBox redToolsGroupBox;

        private CheckBox hideStats;

        private CheckBox hideTags;

        private System.Windows.Forms.TextBox hotSpotBox;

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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            #pragma warning disable 0169
            #pragma warning disable 0219
            this.components = new System.ComponentModel.Container();
            this.toolsGroupBox = new System.Windows.Forms.GroupBox();
            this.redToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.hideStats = new System.Windows.Forms.CheckBox();
            this.hideTags = new System.Windows.Forms.CheckBox();
            this.specToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.autoYColors = new System.Windows.Forms.CheckBox();
            this.swapXY = new System.Windows.Forms.CheckBox();
            this.savePB = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.xToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.XzoomFullPB = new System.Windows.Forms.RadioButton();
            this.XzoomInPB = new System.Windows.Forms.RadioButton();
            this.pointerPB = new System.Windows.Forms.RadioButton();
            this.XzoomOutPB = new System.Windows.Forms.RadioButton();
            this.yToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.autoY = new System.Windows.Forms.CheckBox();
            this.YzoomFullPB = new System.Windows.Forms.Button();
            this.YzoomOutPB = new System.Windows.Forms.Button();
            this.YzoomInPB = new System.Windows.Forms.Button();
            this.hotSpotBox = new System.Windows.Forms.TextBox();
            this.mainLRMS_Graph = new ChartDirector.WinChartViewer();
            this.mainViewport = new ChartDirector.WinViewPortControl(this.components);
            this.mainTrueRMS_Graph = new ChartDirector.WinChartViewer();
            this.mainPeak_Graph = new ChartDirector.WinChartViewer();
            this.mainRMS_Graph = new ChartDirector.WinChartViewer();
            this.xSpectrogram_Graph = new ChartDirector.WinChartViewer();
            this.ySpectrogram_Graph = new ChartDirector.WinChartViewer();
            this.zSpectrogram_Graph = new ChartDirector.WinChartViewer();
            this.toolsGroupBox.SuspendLayout();
            this.redToolsGroupBox.SuspendLayout();
            this.specToolsGroupBox.SuspendLayout();
            this.xToolsGroupBox.SuspendLayout();
            this.yToolsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLRMS_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainViewport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTrueRMS_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPeak_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRMS_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xSpectrogram_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ySpectrogram_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zSpectrogram_Graph)).BeginInit();
            this.SuspendLayout();
            // 
            // toolsGroupBox
            // 
            this.toolsGroupBox.Controls.Add(this.redToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.specToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.savePB);
            this.toolsGroupBox.Controls.Add(this.CloseButton);
            this.toolsGroupBox.Controls.Add(this.xToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.yToolsGroupBox);
            this.toolsGroupBox.Location = new System.Drawing.Point(8, 8);
            this.toolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolsGroupBox.Name = "toolsGroupBox";
            this.toolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolsGroupBox.Size = new System.Drawing.Size(152, 960);
            this.toolsGroupBox.TabIndex = 34;
            this.toolsGroupBox.TabStop = false;
            this.toolsGroupBox.Text = "Tools";
            // 
            // redToolsGroupBox
            // 
            this.redToolsGroupBox.Controls.Add(this.hideStats);
            this.redToolsGroupBox.Controls.Add(this.hideTags);
            this.redToolsGroupBox.Location = new System.Drawing.Point(4, 584);
            this.redToolsGroupBox.Name = "redToolsGroupBox";
            this.redToolsGroupBox.Size = new System.Drawing.Size(144, 120);
            this.redToolsGroupBox.TabIndex = 41;
            this.redToolsGroupBox.TabStop = false;
            this.redToolsGroupBox.Text = "Reduced Graphs";
            // 
            // hideStats
            // 
            this.hideStats.Location = new System.Drawing.Point(16, 72);
            this.hideStats.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hideStats.Name = "hideStats";
            this.hideStats.Size = new System.Drawing.Size(120, 40);
            this.hideStats.TabIndex = 37;
            this.hideStats.Text = "Hide Stats";
            this.hideStats.UseVisualStyleBackColor = true;
            this.hideStats.CheckedChanged += new System.EventHandler(this.hideStats_CheckedChanged);
            // 
            // hideTags
            // 
            this.hideTags.Location = new System.Drawing.Point(16, 32);
            this.hideTags.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hideTags.Name = "hideTags";
            this.hideTags.Size = new System.Drawing.Size(120, 40);
            this.hideTags.TabIndex = 36;
            this.hideTags.Text = "Hide Tags";
            this.hideTags.UseVisualStyleBackColor = true;
            this.hideTags.CheckedChanged += new System.EventHandler(this.hideTags_CheckedChanged);
            // 
            // specToolsGroupBox
            // 
            this.specToolsGroupBox.Controls.Add(this.autoYColors);
            this.specToolsGroupBox.Controls.Add(this.swapXY);
            this.specToolsGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.specToolsGroupBox.Location = new System.Drawing.Point(8, 720);
            this.specToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.specToolsGroupBox.Name = "specToolsGroupBox";
            this.specToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.specToolsGroupBox.Size = new System.Drawing.Size(136, 112);
            this.specToolsGroupBox.TabIndex = 37;
            this.specToolsGroupBox.TabStop = false;
            this.specToolsGroupBox.Text = "Spectrogram";
            // 
            // autoYColors
            // 
            this.autoYColors.Location = new System.Drawing.Point(8, 64);
            this.autoYColors.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.autoYColors.Name = "autoYColors";
            this.autoYColors.Size = new System.Drawing.Size(120, 40);
            this.autoYColors.TabIndex = 10;
            this.autoYColors.Text = "Auto Scale Colors";
            this.autoYColors.UseVisualStyleBackColor = true;
            this.autoYColors.CheckedChanged += new System.EventHandler(this.autoYColors_CheckedChanged);
            // 
            // swapXY
            // 
            this.swapXY.Location = new System.Drawing.Point(8, 24);
            this.swapXY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.swapXY.Name = "swapXY";
            this.swapXY.Size = new System.Drawing.Size(120, 40);
            this.swapXY.TabIndex = 7;
            this.swapXY.Text = "Swap X/Y Axes";
            this.swapXY.UseVisualStyleBackColor = true;
            this.swapXY.CheckedChanged += new System.EventHandler(this.swapXY_CheckedChanged_1);
            // 
            // savePB
            // 
            this.savePB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.savePB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.savePB.Location = new System.Drawing.Point(16, 72);
            this.savePB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.savePB.Name = "savePB";
            this.savePB.Size = new System.Drawing.Size(120, 40);
            this.savePB.TabIndex = 36;
            this.savePB.Text = "SaveAs";
            this.savePB.Click += new System.EventHandler(this.savePB_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(16, 24);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 40);
            this.CloseButton.TabIndex = 35;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // xToolsGroupBox
            // 
            this.xToolsGroupBox.Controls.Add(this.XzoomFullPB);
            this.xToolsGroupBox.Controls.Add(this.XzoomInPB);
            this.xToolsGroupBox.Controls.Add(this.pointerPB);
            this.xToolsGroupBox.Controls.Add(this.XzoomOutPB);
            this.xToolsGroupBox.Location = new System.Drawing.Point(8, 128);
            this.xToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xToolsGroupBox.Name = "xToolsGroupBox";
            this.xToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xToolsGroupBox.Size = new System.Drawing.Size(136, 224);
            this.xToolsGroupBox.TabIndex = 32;
            this.xToolsGroupBox.TabStop = false;
            this.xToolsGroupBox.Text = "X-Axis";
            // 
            // XzoomFullPB
            // 
            this.XzoomFullPB.Appearance = System.Windows.Forms.Appearance.Button;
            this.XzoomFullPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.XzoomFullPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.XzoomFullPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.XzoomFullPB.Location = new System.Drawing.Point(8, 168);
            this.XzoomFullPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.XzoomFullPB.Name = "XzoomFullPB";
            this.XzoomFullPB.Size = new System.Drawing.Size(120, 40);
            this.XzoomFullPB.TabIndex = 7;
            this.XzoomFullPB.Text = "Zoom Full";
            this.XzoomFullPB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.XzoomFullPB.CheckedChanged += new System.EventHandler(this.XzoomFullPB_CheckedChanged);
            // 
            // XzoomInPB
            // 
            this.XzoomInPB.Appearance = System.Windows.Forms.Appearance.Button;
            this.XzoomInPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.XzoomInPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.XzoomInPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.XzoomInPB.Location = new System.Drawing.Point(8, 72);
            this.XzoomInPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.XzoomInPB.Name = "XzoomInPB";
            this.XzoomInPB.Size = new System.Drawing.Size(120, 40);
            this.XzoomInPB.TabIndex = 5;
            this.XzoomInPB.Text = "Zoom In";
            this.XzoomInPB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.XzoomInPB.CheckedChanged += new System.EventHandler(this.XzoomInPB_CheckedChanged);
            // 
            // pointerPB
            // 
            this.pointerPB.Appearance = System.Windows.Forms.Appearance.Button;
            this.pointerPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pointerPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pointerPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pointerPB.Location = new System.Drawing.Point(8, 24);
            this.pointerPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pointerPB.Name = "pointerPB";
            this.pointerPB.Size = new System.Drawing.Size(120, 40);
            this.pointerPB.TabIndex = 4;
            this.pointerPB.Text = "Pointer";
            this.pointerPB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pointerPB.CheckedChanged += new System.EventHandler(this.pointerPB_CheckedChanged);
            // 
            // XzoomOutPB
            // 
            this.XzoomOutPB.Appearance = System.Windows.Forms.Appearance.Button;
            this.XzoomOutPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.XzoomOutPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.XzoomOutPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.XzoomOutPB.Location = new System.Drawing.Point(8, 120);
            this.XzoomOutPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.XzoomOutPB.Name = "XzoomOutPB";
            this.XzoomOutPB.Size = new System.Drawing.Size(120, 40);
            this.XzoomOutPB.TabIndex = 6;
            this.XzoomOutPB.Text = "Zoom Out";
            this.XzoomOutPB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.XzoomOutPB.CheckedChanged += new System.EventHandler(this.XzoomOutPB_CheckedChanged);
            // 
            // yToolsGroupBox
            // 
            this.yToolsGroupBox.Controls.Add(this.autoY);
            this.yToolsGroupBox.Controls.Add(this.YzoomFullPB);
            this.yToolsGroupBox.Controls.Add(this.YzoomOutPB);
            this.yToolsGroupBox.Controls.Add(this.YzoomInPB);
            this.yToolsGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.yToolsGroupBox.Location = new System.Drawing.Point(8, 360);
            this.yToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.yToolsGroupBox.Name = "yToolsGroupBox";
            this.yToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.yToolsGroupBox.Size = new System.Drawing.Size(136, 216);
            this.yToolsGroupBox.TabIndex = 31;
            this.yToolsGroupBox.TabStop = false;
            this.yToolsGroupBox.Text = "Y-Axis";
            // 
            // autoY
            // 
            this.autoY.Location = new System.Drawing.Point(8, 168);
            this.autoY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.autoY.Name = "autoY";
            this.autoY.Size = new System.Drawing.Size(120, 40);
            this.autoY.TabIndex = 34;
            this.autoY.Text = "Auto Scale";
            this.autoY.UseVisualStyleBackColor = true;
            this.autoY.CheckedChanged += new System.EventHandler(this.autoY_CheckedChanged);
            // 
            // YzoomFullPB
            // 
            this.YzoomFullPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YzoomFullPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.YzoomFullPB.Location = new System.Drawing.Point(8, 120);
            this.YzoomFullPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.YzoomFullPB.Name = "YzoomFullPB";
            this.YzoomFullPB.Size = new System.Drawing.Size(120, 40);
            this.YzoomFullPB.TabIndex = 32;
            this.YzoomFullPB.Text = "Zoom Full";
            this.YzoomFullPB.UseVisualStyleBackColor = true;
            this.YzoomFullPB.Click += new System.EventHandler(this.YzoomFullPB_Click);
            // 
            // YzoomOutPB
            // 
            this.YzoomOutPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YzoomOutPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.YzoomOutPB.Location = new System.Drawing.Point(8, 72);
            this.YzoomOutPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.YzoomOutPB.Name = "YzoomOutPB";
            this.YzoomOutPB.Size = new System.Drawing.Size(120, 40);
            this.YzoomOutPB.TabIndex = 31;
            this.YzoomOutPB.Text = "Zoom Out";
            this.YzoomOutPB.UseVisualStyleBackColor = true;
            this.YzoomOutPB.Click += new System.EventHandler(this.YzoomOutPB_Click);
            // 
            // YzoomInPB
            // 
            this.YzoomInPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YzoomInPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.YzoomInPB.Location = new System.Drawing.Point(8, 24);
            this.YzoomInPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.YzoomInPB.Name = "YzoomInPB";
            this.YzoomInPB.Size = new System.Drawing.Size(120, 40);
            this.YzoomInPB.TabIndex = 30;
            this.YzoomInPB.Text = "Zoom In";
            this.YzoomInPB.UseVisualStyleBackColor = true;
            this.YzoomInPB.Click += new System.EventHandler(this.YzoomInPB_Click);
            // 
            // hotSpotBox
            // 
            this.hotSpotBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hotSpotBox.Location = new System.Drawing.Point(8, 976);
            this.hotSpotBox.Multiline = true;
            this.hotSpotBox.Name = "hotSpotBox";
            this.hotSpotBox.Size = new System.Drawing.Size(128, 20);
            this.hotSpotBox.TabIndex = 42;
            this.hotSpotBox.TabStop = false;
            this.hotSpotBox.Visible = false;
            // 
            // mainLRMS_Graph
            // 
            this.mainLRMS_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mainLRMS_Graph.Location = new System.Drawing.Point(168, 232);
            this.mainLRMS_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mainLRMS_Graph.Name = "mainLRMS_Graph";
            this.mainLRMS_Graph.Size = new System.Drawing.Size(616, 206);
            this.mainLRMS_Graph.TabIndex = 45;
            this.mainLRMS_Graph.TabStop = false;
            this.mainLRMS_Graph.ZoomDirection = ChartDirector.WinChartDirection.HorizontalVertical;
            this.mainLRMS_Graph.ZoomInHeightLimit = 0.1D;
            this.mainLRMS_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseMoveHotSpot);
            this.mainLRMS_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseLeaveHotSpot);
            this.mainLRMS_Graph.ViewPortChanged += new ChartDirector.WinViewPortEventHandler(this.mainGraph_ViewPortChanged);
            this.mainLRMS_Graph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.main_Graph_Click);
            // 
            // mainViewport
            // 
            this.mainViewport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mainViewport.Location = new System.Drawing.Point(168, 880);
            this.mainViewport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mainViewport.Name = "mainViewport";
            this.mainViewport.Size = new System.Drawing.Size(616, 88);
            this.mainViewport.TabIndex = 44;
            this.mainViewport.TabStop = false;
            this.mainViewport.Viewer = this.mainTrueRMS_Graph;
            // 
            // mainTrueRMS_Graph
            // 
            this.mainTrueRMS_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mainTrueRMS_Graph.Location = new System.Drawing.Point(168, 664);
            this.mainTrueRMS_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mainTrueRMS_Graph.Name = "mainTrueRMS_Graph";
            this.mainTrueRMS_Graph.Size = new System.Drawing.Size(616, 206);
            this.mainTrueRMS_Graph.TabIndex = 43;
            this.mainTrueRMS_Graph.TabStop = false;
            this.mainTrueRMS_Graph.ZoomInHeightLimit = 0.1D;
            this.mainTrueRMS_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseMoveHotSpot);
            this.mainTrueRMS_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseLeaveHotSpot);
            this.mainTrueRMS_Graph.ViewPortChanged += new ChartDirector.WinViewPortEventHandler(this.mainGraph_ViewPortChanged);
            this.mainTrueRMS_Graph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.main_Graph_Click);
            // 
            // mainPeak_Graph
            // 
            this.mainPeak_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mainPeak_Graph.Location = new System.Drawing.Point(168, 448);
            this.mainPeak_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mainPeak_Graph.Name = "mainPeak_Graph";
            this.mainPeak_Graph.Size = new System.Drawing.Size(616, 206);
            this.mainPeak_Graph.TabIndex = 42;
            this.mainPeak_Graph.TabStop = false;
            this.mainPeak_Graph.ZoomInHeightLimit = 0.1D;
            this.mainPeak_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseMoveHotSpot);
            this.mainPeak_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseLeaveHotSpot);
            this.mainPeak_Graph.ViewPortChanged += new ChartDirector.WinViewPortEventHandler(this.mainGraph_ViewPortChanged);
            this.mainPeak_Graph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.main_Graph_Click);
            // 
            // mainRMS_Graph
            // 
            this.mainRMS_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mainRMS_Graph.Location = new System.Drawing.Point(168, 18);
            this.mainRMS_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mainRMS_Graph.Name = "mainRMS_Graph";
            this.mainRMS_Graph.Size = new System.Drawing.Size(616, 206);
            this.mainRMS_Graph.TabIndex = 41;
            this.mainRMS_Graph.TabStop = false;
            this.mainRMS_Graph.ZoomDirection = ChartDirector.WinChartDirection.HorizontalVertical;
            this.mainRMS_Graph.ZoomInHeightLimit = 0.1D;
            this.mainRMS_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseMoveHotSpot);
            this.mainRMS_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseLeaveHotSpot);
            this.mainRMS_Graph.ViewPortChanged += new ChartDirector.WinViewPortEventHandler(this.mainGraph_ViewPortChanged);
            this.mainRMS_Graph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.main_Graph_Click);
            // 
            // xSpectrogram_Graph
            // 
            this.xSpectrogram_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.xSpectrogram_Graph.Location = new System.Drawing.Point(800, 16);
            this.xSpectrogram_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xSpectrogram_Graph.Name = "xSpectrogram_Graph";
            this.xSpectrogram_Graph.Size = new System.Drawing.Size(696, 304);
            this.xSpectrogram_Graph.TabIndex = 46;
            this.xSpectrogram_Graph.TabStop = false;
            // 
            // ySpectrogram_Graph
            // 
            this.ySpectrogram_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ySpectrogram_Graph.Location = new System.Drawing.Point(800, 328);
            this.ySpectrogram_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ySpectrogram_Graph.Name = "ySpectrogram_Graph";
            this.ySpectrogram_Graph.Size = new System.Drawing.Size(696, 304);
            this.ySpectrogram_Graph.TabIndex = 47;
            this.ySpectrogram_Graph.TabStop = false;
            // 
            // zSpectrogram_Graph
            // 
            this.zSpectrogram_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.zSpectrogram_Graph.Location = new System.Drawing.Point(800, 640);
            this.zSpectrogram_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.zSpectrogram_Graph.Name = "zSpectrogram_Graph";
            this.zSpectrogram_Graph.Size = new System.Drawing.Size(696, 304);
            this.zSpectrogram_Graph.TabIndex = 48;
            this.zSpectrogram_Graph.TabStop = false;
            // 
            // frmSpectrogram_Test
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1894, 999);
            this.Controls.Add(this.hotSpotBox);
            this.Controls.Add(this.zSpectrogram_Graph);
            this.Controls.Add(this.ySpectrogram_Graph);
            this.Controls.Add(this.xSpectrogram_Graph);
            this.Controls.Add(this.mainLRMS_Graph);
            this.Controls.Add(this.mainViewport);
            this.Controls.Add(this.mainTrueRMS_Graph);
            this.Controls.Add(this.mainPeak_Graph);
            this.Controls.Add(this.mainRMS_Graph);
            this.Controls.Add(this.toolsGroupBox);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1910, 1038);
            this.Name = "frmSpectrogram_Test";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmSpectrogram_Test";
            this.Load += new System.EventHandler(this.frmSpectrogram_Test_Load);
            this.ResizeEnd += new System.EventHandler(this.frmSpectrogram_Test_ResizeEnd);
            this.Resize += new System.EventHandler(this.frmSpectrogram_Test_Resize);
            this.toolsGroupBox.ResumeLayout(false);
            this.redToolsGroupBox.ResumeLayout(false);
            this.specToolsGroupBox.ResumeLayout(false);
            this.xToolsGroupBox.ResumeLayout(false);
            this.yToolsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLRMS_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainViewport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTrueRMS_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPeak_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRMS_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xSpectrogram_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ySpectrogram_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zSpectrogram_Graph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            #pragma warning restore 0219
            #pragma warning restore 0169
        }

        #endregion
    }
}

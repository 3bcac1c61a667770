namespace NewInfoCenterApp
{
    partial class frmWaterfall
    {
        private System.Windows.Forms.GroupBox xToolsGroupBox;
        private System.Windows.Forms.RadioButton XzoomFullPB;
        private System.Windows.Forms.RadioButton XzoomInPB;
        private System.Windows.Forms.RadioButton pointerPB;
        private System.Windows.Forms.RadioButton XzoomOutPB;
        private System.Windows.Forms.GroupBox yToolsGroupBox;
        private System.Windows.Forms.Button YzoomFullPB;
        private System.Windows.Forms.Button YzoomOutPB;
        private System.Windows.Forms.Button YzoomInPB;
        private ChartDirector.WinChartViewer waterfallReduced_Graph;
        private ChartDirector.WinViewPortControl waterfallViewport;
        private System.Windows.Forms.GroupBox toolsGroupBox;
        private ChartDirector.WinChartViewer waterfall_Graph;
        private System.Windows.Forms.Button savePB;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.GroupBox tdToolsGroupBox;
        private System.Windows.Forms.RadioButton wf5MinButton;
        private System.Windows.Forms.CheckBox autoYWaterfall;
        private System.Windows.Forms.RadioButton wfFullButton;
        private System.Windows.Forms.RadioButton wf10MinButton;
        private System.Windows.Forms.RadioButton wf1MinButton;
        private System.Windows.Forms.CheckBox autoY;
        private System.Windows.Forms.GroupBox redToolsGroupBox;
        private System.Windows.Forms.CheckBox hideStats;
        private System.Windows.Forms.CheckBox hideTags;
        private System.Windows.Forms.TextBox hotSpotBox;


        private System.ComponentModel.IContainer components = null;
    }
}

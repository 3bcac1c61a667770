/*
 * Shows a four-part analysis window for the loaded recording. The parts are a zoomable line graph
 * of one reduced data type (legacy RMS, RMS, peak or true RMS, chosen by
 * MainScreen.tdGraphRedType), a viewport strip of the whole data set, a time-domain sample graph
 * around the selected reduced record and a 77-point FFT graph for that record. The selected record
 * index, redXMarker, is the shared state: clicks and navigation keys move it through
 * trackLineLegend, and the time-domain and FFT graphs are then redrawn from it. Load sets up the
 * controls while updatePlots is false, so their change handlers store settings without drawing; it
 * then lays out the screen, and updateScreen starts the first draw through the ChartDirector
 * ViewPortChanged event. All form state is static, so every open instance shares it, and Load
 * resets most of it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using ChartDirector;

namespace NewInfoCenterApp
    {
    /// <summary>
    /// Summary description for frmTDwFFT.
    /// </summary>
    public class frmTDwFFT : System.Windows.Forms.Form
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //=====================================================================================================================
        // Class Variables
        //=====================================================================================================================
        private static int analysisWindow = 1;          // Based on Analysis Window Buttons (1, 5, 10 ,30 or 60 second capture in td4.bin)
        /// <summary>
        /// Height of each of the three full-size graphs, set in setScreenLayout as (tools box
        /// height − 88 − 20) / 3. drawChart, drawTDChart, drawFFTChart and the saved image all size
        /// their charts from it.
        /// </summary>
        private static int mainGraphHeight;             // Calculate during resize for each of Three Main Graphs
        /// <summary>
        /// Common width of the three graphs and the viewport strip, recomputed in setScreenLayout
        /// from the form width less the tools column and a margin.
        /// </summary>
        private static int mainGraphWidth;              // Calculace during resize for each of Thee Main Graphs
        /// <summary>
        /// While true, setScreenLayout only moves controls and does not draw. Load sets it true
        /// first, so Resize events raised while the window size is being set cannot draw before the
        /// data and axes are ready.
        /// </summary>
        private static bool firstScreenUpdate = true;   // Set to true if form is just opening. False after 1st Screen Draw (after Load)

        /// <summary>
        /// Absolute index into DataFile.mainXAxis of the selected reduced record. trackLineLegend
        /// writes it, and drawTDChart and drawFFTChart read it to pick the time-domain window and
        /// the FFT block. Load resets it to 0.
        /// </summary>
        private static int redXMarker = 0;              // Keep Track of the redXMarker line

        /// <summary>
        /// First index of the visible slice, set by drawChart from the viewport's left edge.
        /// Subtracting it from redXMarker gives the position inside the slice that trackLineLegend
        /// and ProcessCmdKey work with.
        /// </summary>
        private static int xAxisMinIdx;                 // Used to calc min Index on mainXAxis for the current ViewPort Range
        /// <summary>
        /// Last index of the visible slice. Load sets it to the record count, and drawChart
        /// recomputes it from the viewport's right edge.
        /// </summary>
        private static int xAxisMaxIdx;                 // Used to calc max Index on mainXAxis for the current ViewPort Range
        /// <summary>
        /// Number of points in the visible slice (xAxisMaxIdx − xAxisMinIdx + 1); keyboard movement
        /// of the track line stays within 0 .. numXAxisPoints − 1.
        /// </summary>
        private static int numXAxisPoints;              // Number of visible xAxisPoints on all visible line graphs
        /// <summary>
        /// Gate for redrawing the time-domain and FFT graphs. It is false while Load sets
        /// checkboxes and radio buttons, so their CheckedChanged handlers only record settings.
        /// updateScreen sets it true just before the first viewport update, so the ViewPortChanged
        /// handler then draws all the graphs.
        /// </summary>
        private static bool updatePlots = false;        // Allow updating 1st view of plots Zoom adjustments

        /// <summary>
        /// Upper limit of the fixed Y scale shared by the reduced graph and the FFT graph when auto
        /// scale is off. The Y zoom buttons change it in steps of 0.1, and YzoomFullPB restores 2.
        /// </summary>
        private static double yAxisMax;
        /// <summary>
        /// Major tick step for the fixed Y scale; the Y zoom handlers keep it at yAxisMax / 4.
        /// </summary>
        private static double yAxisMajorTick;
        /// <summary>
        /// Minor tick step; the Y zoom handlers keep it at yAxisMax / 8, half the major step.
        /// </summary>
        private static double yAxisMinorTick;

        /// <summary>
        /// Short name of the reduced data type (LRMS, RMS, PEAK or TRMS), set in adjustForScaling
        /// and used in the default file name of the saved image.
        /// </summary>
        private static string redTypeStr = "";
        /// <summary>
        /// Indexed directly by MainScreen.tdGraphRedType, so the order must match that value: 0
        /// legacy RMS, 1 RMS, 2 peak, 3 true RMS. The switch statements below use the same mapping,
        /// and the value must lie in 0..3 for the lookup in Load.
        /// </summary>
        private static string[] windowTitle = {"Time Domain and FFT Graphs with Legacy RMS - ",
                                               "Time Domain and FFT Graphs with with RMS - ",
                                               "Time Domain and FFT Graphs with Peak - ",
                                               "Time Domain and FFT Graphs with True RMS - "};

        //======================================================================================================================
        // ChartDirector Controls 
        //======================================================================================================================
        private WinChartViewer tdReduced_Graph;     // Main Line Graph for RMS / Peak data
        /// <summary>
        /// Strip below the reduced graph that plots the whole data set. Its Viewer is
        /// tdReduced_Graph, so moving or resizing its selection changes the reduced graph's
        /// viewport.
        /// </summary>
        private WinViewPortControl tdViewport;      // ViewPort Graph for full RMS /Peak Data
        /// <summary>
        /// Time-domain sample graph around redXMarker, rebuilt by drawTDChart; its width in seconds
        /// comes from analysisWindow.
        /// </summary>
        private WinChartViewer td_Graph;            // Time Demand 0/5/10/30/60 Second Graph
        /// <summary>
        /// FFT graph of the 77 frequency points stored for redXMarker, rebuilt by drawFFTChart.
        /// </summary>
        private WinChartViewer fft_Graph;           // Mini-Waterfall FFT Graph
        //======================================================================================================================

        //======================================================================================================================
        // Screen Controls
        //
        //  Zoom and Axes buttons an all 4 graph ( Three RMS Graph and one Time domain Graxh)
        //
        //  Selection of reduced Graph Red contorls (RMS, LRMS, Peak, True RMS)
        //  Seleciton of Analysis Window - 1, 5, 10, 30, 60
        //======================================================================================================================
        private System.Windows.Forms.GroupBox xToolsGroupBox;
        /// <summary>
        /// The four X-axis radio buttons share xToolsGroupBox, so checking one unchecks the others.
        /// Each one's CheckedChanged handler sets the reduced graph's mouse mode.
        /// </summary>
        private System.Windows.Forms.RadioButton XzoomFullPB;
        private System.Windows.Forms.RadioButton XzoomInPB;
        private System.Windows.Forms.RadioButton pointerPB;
        private System.Windows.Forms.RadioButton XzoomOutPB;
        private System.Windows.Forms.GroupBox yToolsGroupBox;
        private System.Windows.Forms.Button YzoomFullPB;
        private System.Windows.Forms.Button YzoomOutPB;
        private System.Windows.Forms.Button YzoomInPB;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.GroupBox toolsGroupBox;
        private System.Windows.Forms.Button savePB;
        private System.Windows.Forms.GroupBox tdToolsGroupBox;
        /// <summary>
        /// The five window buttons set analysisWindow to 1, 5, 10, 30 or 60 through their
        /// CheckedChanged handlers.
        /// </summary>
        private System.Windows.Forms.RadioButton td60SecButton;
        private System.Windows.Forms.RadioButton td30SecButton;
        private System.Windows.Forms.RadioButton td10SecButton;
        private System.Windows.Forms.RadioButton td1SecButton;
        /// <summary>
        /// Auto scale for the time-domain graph; kept in step with
        /// Configuration.graph_opts.tdFFT_autoTDscale.
        /// </summary>
        private System.Windows.Forms.CheckBox autoYTD;
        private System.Windows.Forms.RadioButton td5SecButton;
        /// <summary>
        /// Auto scale shared by the reduced and FFT graphs; kept in step with tdFFT_autoREDscale.
        /// </summary>
        private System.Windows.Forms.CheckBox autoY;
        /// <summary>
        /// Hides tags on the time-domain graph; kept in step with tdFFT_hideTagsOnTD.
        /// </summary>
        private System.Windows.Forms.CheckBox hideTags;
        private System.Windows.Forms.GroupBox redToolsGroupBox;
        /// <summary>
        /// Shown and enabled only for the peak and true RMS types (see adjustForScaling); kept in
        /// step with tdFFT_hideStatsOnRed.
        /// </summary>
        private System.Windows.Forms.CheckBox hideStats;
        /// <summary>
        /// Hides tags on both the reduced graph and the viewport strip; kept in step with
        /// tdFFT_hideTagsOnRed.
        /// </summary>
        private System.Windows.Forms.CheckBox hideTagsRed;
        //======================================================================================================================

        //======================================================================================================================
        // Memmber Variables
        //
        //======================================================================================================================
        private System.Windows.Forms.TextBox hotSpotBox;
        //======================================================================================================================

        //======================================================================================================================
        // InitializeComponent()
        //
        //======================================================================================================================
        public frmTDwFFT()
            {
            // Creates the controls and wires their event handlers; no data is read until Load.
            InitializeComponent();
            }
        private void frmTDwFFT_ResizeEnd(Object sender, System.EventArgs e)
            {

            }

        /// <summary>
        /// Handles every size change, including those raised while Load sets WindowState, Width and
        /// Height. The layout is redone each time, and setScreenLayout decides whether to redraw.
        /// </summary>
        private void frmTDwFFT_Resize(Object sender, EventArgs e)
            {
            // The sender is this form, so the layout follows its outer Size rather than
            // ClientSize.
            Control owner = (Control)sender;
            setScreenLayout(owner.Size);

            }

        //======================================================================================================================
        // Close Event Handler
        //======================================================================================================================
        private void CloseButton_Click(object sender, System.EventArgs e)
            {
            // Closing does not clear the static fields; the next Load resets the ones it depends
            // on.
            this.Close();
            }

        //======================================================================================================================
        // Load Event Handler Sets Up Screen 
        //
        //======================================================================================================================
        private void frmTDwFFT_Load(object sender, System.EventArgs e)
            {
            Logging.logFunctionEntry();


            //------------------------------------------------------------------------------------------------------------------
            // Set Window Title based on RedType (set in mainScreen)
            // Threre is a differetn window for RMS, LRMS, PEAK and True RMS
            //------------------------------------------------------------------------------------------------------------------
            this.Text = windowTitle[(int)MainScreen.tdGraphRedType] + DataFile.currentFileName;

            //------------------------------------------------------------------------------------------------------------------
            // Set main Window Settings
            //------------------------------------------------------------------------------------------------------------------
            redXMarker = 0;
            // Cleared before any checkbox or radio button below changes state. The CheckedChanged
            // handlers they trigger therefore store their settings but draw nothing, since no
            // chart range or layout exists yet.
            updatePlots = false;
            // Keeps the Resize events raised by the window state and size changes below from
            // drawing before setup finishes.
            firstScreenUpdate = true;

            //------------------------------------------------------------------------------------------------------------------
            // Disable Save Button if not registered and not in trial mode
            //------------------------------------------------------------------------------------------------------------------
            if ( (!MainScreen.isRegistered) &&  ( !MainScreen.isTrialPeriod))
                savePB.Enabled = false;

            //------------------------------------------------------------------------------------------------------------------
            // Set Default Display Options - from Save Config - (stored in Configuration)
            //------------------------------------------------------------------------------------------------------------------
            if (Configuration.graph_opts.tdFFT_hideTagsOnRed)
                hideTagsRed.Checked = true;
            else
                hideTagsRed.Checked = false;

            // As with hideTagsRed above, each assignment raises the box's CheckedChanged handler
            // only when the value actually changes. That handler writes the same value back to
            // Configuration.graph_opts, so the boxes and the saved options stay in step.
            if (Configuration.graph_opts.tdFFT_hideStatsOnRed)
                hideStats.Checked = true;
            else
                hideStats.Checked = false;

            if (Configuration.graph_opts.tdFFT_autoREDscale)
                autoY.Checked = true;
            else
                autoY.Checked = false;

            if (Configuration.graph_opts.tdFFT_autoTDscale)
                autoYTD.Checked = true;
            else
                autoYTD.Checked = false;

            if (Configuration.graph_opts.tdFFT_hideTagsOnTD)
                hideTags.Checked = true;
            else
                hideTags.Checked = false;

            //------------------------------------------------------------------------------------------------------------------
            // Set  Other Screen COntrols
            //------------------------------------------------------------------------------------------------------------------
            pointerPB.Checked = true;
            // Checking the 1-second button runs td1SecButton_CheckedChanged, which sets
            // analysisWindow to 1 when the state changes; pointerPB, just above, likewise puts the
            // reduced graph into scroll-on-drag mode. With updatePlots still false, neither draws.
            td1SecButton.Checked = true;


            //------------------------------------------------------------------------------------------------------
            // Open Window to same Window Settings as Mail Screen (Normal or Maximized)
            //------------------------------------------------------------------------------------------------------
            if (Program.mainScreen.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Maximized;
            else
                {
                // Matches the main screen's outer size. Each of these assignments can raise
                // Resize, which lays out without drawing because firstScreenUpdate is still true.
                this.WindowState = FormWindowState.Normal;
                this.Width = Program.mainScreen.Size.Width;
                this.Height = Program.mainScreen.Size.Height;
                }

            //------------------------------------------------------------------------------------------------------------------
            // Adjust Controls for Current Scaneen Size and Resiolution
            //------------------------------------------------------------------------------------------------------------------
            adjustForScaling();

            //-------------------------------------------------------------------------------------------------------------------
            // Set up data
            //-------------------------------------------------------------------------------------------------------------------
            yAxisMax = 2;  // would like this to come from somewhere
            // Default fixed Y scale of 0..2 with ticks of 0.5 and 0.25; YzoomFullPB_Click restores
            // the same values.
            yAxisMajorTick = 0.5;
            yAxisMinorTick = 0.25;

            // Start with the whole record range; drawChart replaces both indexes on its first run.
            // adjustForScaling, called above, must run before setScreenLayout, because the graphs
            // are placed from toolsGroupBox's width, which it sets.
            xAxisMinIdx = 0;
            xAxisMaxIdx = (int)DataFile.header.num_rec;

            //-------------------------------------------------------------------------------------------------------
            // Set Up Screen
            //------------------------------------------------------------------------------------------------------
            setScreenLayout(this.Size);

            //------------------------------------------------------------------------------------------------------------------
            // Now Screen Ready, Get Image Maps and Draw Charts
            //------------------------------------------------------------------------------------------------------------------
            firstScreenUpdate = false;
            // firstScreenUpdate is cleared just above, so later Resize events redraw; updateScreen
            // then draws every chart for the first time.
            updateScreen();


            Logging.logFunctionExit();
            }

        //=====================================================================================================================
        // setUpScreenment 
        //=====================================================================================================================
        private void setScreenLayout(Size s)
            {
            //--------------------------------------------------------------------------------------------------------------
            // Resize Tools Group Box which holds the zoom buttoons in case screen resize message is commig fromn the 
            // Window off the Application, not the Menution on the full application.
            
            //  mainGraphHeight - allow enough room for viewport widow which is alway 88 points tall.
            //
            //  For Each Graph
            //      Graphs start just at the right side of the toolGroupBox and continups to the 
            //      right boundary of the application.
            //----------------------------------------------------------------------------------------------------------
            toolsGroupBox.Height = s.Height - toolsGroupBox.Top - Scaling.windowBottomMargin;

            // The three graphs share the height left after the 88-pixel viewport and 20 pixels of
            // gaps. With a tools box 960 high, (960 − 88 − 20) / 3 = 284 using integer division.
            // Stacking the reduced graph, viewport, time-domain and FFT graphs with 5-pixel gaps
            // then ends 955 pixels below the top, inside the tools box.
            mainGraphHeight = (toolsGroupBox.Height - 88 - 20) / 3;         // 88 for viewport - 20 for gaps between graphs
            // windowBottomMargin also serves as the right-hand margin here.
            mainGraphWidth = s.Width - toolsGroupBox.Width - Scaling.windowBottomMargin;

            //--------------------------------------------
            // Main Graphs - RMS or Peak
            //--------------------------------------------
            tdReduced_Graph.Top = toolsGroupBox.Top;
            // Each graph starts 5 pixels to the right of the tools column.
            tdReduced_Graph.Left = toolsGroupBox.Right + 5;
            tdReduced_Graph.Height = mainGraphHeight;
            tdReduced_Graph.Width = mainGraphWidth;

            //--------------------------------------------
            // ViewPort Graphs 
            //--------------------------------------------
            tdViewport.Top = tdReduced_Graph.Bottom + 5;
            // The top is taken from tdReduced_Graph.Bottom, so the reduced graph's height must be
            // set before this block.
            tdViewport.Left = toolsGroupBox.Right + 5;
            // The 88 here must match the 88 used for mainGraphHeight above and the 88-pixel chart
            // built in drawFullChart.
            tdViewport.Height = 88;
            tdViewport.Width = mainGraphWidth;

            //--------------------------------------------
            // Time Domain 
            //--------------------------------------------
            td_Graph.Top = tdViewport.Top + 88 + 5;
            // td_Graph.Top comes from the viewport's top plus its fixed 88-pixel height and a
            // 5-pixel gap.
            td_Graph.Left = toolsGroupBox.Right + 5;
            td_Graph.Height = mainGraphHeight;
            td_Graph.Width = mainGraphWidth;

            //--------------------------------------------
            // Mini FFT Plot
            //--------------------------------------------
            fft_Graph.Left = toolsGroupBox.Right + 5;
            // Placed below td_Graph using mainGraphHeight rather than td_Graph.Bottom; both give
            // the same value here.
            fft_Graph.Top = td_Graph.Top + mainGraphHeight + 5;
            fft_Graph.Height = mainGraphHeight;
            fft_Graph.Width = mainGraphWidth;

            //--------------------------------------------------------------------------------------------------------------
            // Only draw when application is already open and for resiz event or min/max
            //--------------------------------------------------------------------------------------------------------------
            if (!firstScreenUpdate)
                {
                // Runs on Resize only after Load has finished, redrawing every chart at the new
                // size.
                updateScreen();
                }
            }

        /// <summary>
        /// Rebuilds every chart. It resets the reduced viewer to the full data range, lets the
        /// ViewPortChanged event draw the reduced, time-domain and FFT graphs, and draws the
        /// viewport strip last. It is called from Load and from setScreenLayout on resize, so a
        /// resize also discards any X zoom.
        /// </summary>
        private void updateScreen()
        {
            Logging.logFunctionEntry();

            // Kept false while the viewer's range is being reset.
            updatePlots = false;

            // Draw Arry Graph
            initChartViewer(tdReduced_Graph);       // Used to be intializeRMSGraphs

            // Draw Waveform Graphs
            updatePlots = true;
            // updatePlots is true before this call. The call raises ViewPortChanged, whose handler
            // runs drawChart and then drawTDChart and drawFFTChart; drawChart also recomputes
            // xAxisMinIdx, xAxisMaxIdx and numXAxisPoints.
            tdReduced_Graph.updateViewPort(true, true);
            // Drawn after the viewport update, because its X scale is read from the viewer's full
            // range, which initChartViewer has just set.
            drawFullChart(tdViewport, tdReduced_Graph);     // Draw Full ViewPort, and then tagMarkers

            Logging.logFunctionExit();
            }

        //------------------------------------------------------------------------------------------------------
        // //  Routine used to redraw the button positions
        //------------------------------------------------------------------------------------------------------
        private void adjustForScaling()
            {
            //--------------------------------------------------------------------------------------------------
            // Adjust Width of toolsGroup Box and XaS, Y-Axis subGroups
            //--------------------------------------------------------------------------------------------------
            toolsGroupBox.Width = Scaling.buttonWidth + 4 * Scaling.buttonSpacing;
            // Each subgroup is two spacings wider than a button and holds its buttons one spacing
            // in, leaving a spacing on each side; the outer box adds two more spacings. With
            // buttonWidth 120 and buttonSpacing 8, this gives 136 for each subgroup and 152 for
            // toolsGroupBox, the sizes used in InitializeComponent.
            xToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;
            yToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;
            redToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;
            tdToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;

            // Fonts are set on the group boxes for their own titles; each control also gets
            // buttonFont below.
            toolsGroupBox.Font = Scaling.buttonFont;
            xToolsGroupBox.Font = Scaling.buttonFont;
            yToolsGroupBox.Font = Scaling.buttonFont;
            redToolsGroupBox.Font = Scaling.buttonFont;
            tdToolsGroupBox.Font = Scaling.buttonFont;

            //--------------------------------------------------------------------------------------------------
            //  Close and Save buttons
            //--------------------------------------------------------------------------------------------------
            CloseButton.Top = Scaling.buttonFirstPosition;
            // Close and Save are direct children of toolsGroupBox and sit two spacings in. That
            // lines them up with the subgroups' buttons, which sit one spacing into a subgroup
            // that is itself one spacing in.
            CloseButton.Left = Scaling.buttonSpacing * 2;
            CloseButton.Width = Scaling.buttonWidth;
            CloseButton.Height = Scaling.buttonHeight;
            CloseButton.Font = Scaling.buttonFont;

            // Each control below starts one button height plus one spacing under the one before
            // it. With a height of 32 and spacing of 8, the tops step by 40.
            savePB.Top = CloseButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            savePB.Left = Scaling.buttonSpacing * 2;
            savePB.Width = Scaling.buttonWidth;
            savePB.Height = Scaling.buttonHeight;
            savePB.Font = Scaling.buttonFont;

            //--------------------------------------------
            // X-Axis Controls in xToolsGroupBox
            //--------------------------------------------
            xToolsGroupBox.Top = savePB.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            xToolsGroupBox.Left = Scaling.buttonSpacing;
            // Group heights are a multiple of one row unit, buttonHeight + 2.5 × buttonSpacing,
            // truncated to int. With a height of 32 and spacing of 8 the unit is 52, so the four
            // rows here give 208.
            xToolsGroupBox.Height = (int)(4.0 * (Scaling.buttonHeight + 2.5 * Scaling.buttonSpacing));

            // Positions inside a group box are relative to that box, so the first control of each
            // group starts at buttonFirstPosition.
            pointerPB.Top = Scaling.buttonFirstPosition;
            pointerPB.Left = Scaling.buttonSpacing;
            pointerPB.Width = Scaling.buttonWidth;
            pointerPB.Height = Scaling.buttonHeight;
            pointerPB.Font = Scaling.buttonFont;

            XzoomInPB.Top = pointerPB.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            XzoomInPB.Left = Scaling.buttonSpacing;
            XzoomInPB.Width = Scaling.buttonWidth;
            XzoomInPB.Height = Scaling.buttonHeight;
            XzoomInPB.Font = Scaling.buttonFont;

            XzoomOutPB.Top = XzoomInPB.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            XzoomOutPB.Left = Scaling.buttonSpacing;
            XzoomOutPB.Width = Scaling.buttonWidth;
            XzoomOutPB.Height = Scaling.buttonHeight;
            XzoomOutPB.Font = Scaling.buttonFont;

            XzoomFullPB.Top = XzoomOutPB.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            XzoomFullPB.Left = Scaling.buttonSpacing;
            XzoomFullPB.Width = Scaling.buttonWidth;
            XzoomFullPB.Height = Scaling.buttonHeight;
            XzoomFullPB.Font = Scaling.buttonFont;

            //--------------------------------------------
            // Y-Axis Controls in yToolsGroupBox
            //--------------------------------------------
            yToolsGroupBox.Top = xToolsGroupBox.Bottom + Scaling.buttonSpacing;
            yToolsGroupBox.Left = Scaling.buttonSpacing;
            // 3.65 units hold three buttons and the Auto Scale checkbox: 189 pixels with the
            // example sizes (3.65 × 52 = 189.8, truncated).
            yToolsGroupBox.Height = (int)(3.65 * (Scaling.buttonHeight + 2.5 * Scaling.buttonSpacing));

            YzoomInPB.Top = Scaling.buttonFirstPosition;
            YzoomInPB.Left = Scaling.buttonSpacing;
            YzoomInPB.Width = Scaling.buttonWidth;
            YzoomInPB.Height = Scaling.buttonHeight;
            YzoomInPB.Font = Scaling.buttonFont;

            YzoomOutPB.Top = YzoomInPB.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            YzoomOutPB.Left = Scaling.buttonSpacing;
            YzoomOutPB.Width = Scaling.buttonWidth;
            YzoomOutPB.Height = Scaling.buttonHeight;
            YzoomOutPB.Font = Scaling.buttonFont;

            YzoomFullPB.Top = YzoomOutPB.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            YzoomFullPB.Left = Scaling.buttonSpacing;
            YzoomFullPB.Width = Scaling.buttonWidth;
            YzoomFullPB.Height = Scaling.buttonHeight;
            YzoomFullPB.Font = Scaling.buttonFont;

            autoY.Top = YzoomFullPB.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            // Checkboxes sit one spacing further in than buttons and are 90% as wide and 80% as
            // tall.
            autoY.Left = 2 * Scaling.buttonSpacing;
            autoY.Width = (int)(0.9 * Scaling.buttonWidth);
            autoY.Height = (int)(0.8 * Scaling.buttonHeight);
            autoY.Font = Scaling.buttonFont;   // autoScale

            //--------------------------------------------
            //  Reduce Graph Area
            //--------------------------------------------
            redToolsGroupBox.Top = yToolsGroupBox.Bottom + Scaling.buttonSpacing;
            redToolsGroupBox.Left = Scaling.buttonSpacing;

            // Sets the label and group height for the reduced data type. Legacy RMS and RMS show
            // only Hide Tags, so the group is 1.05 units tall and Hide Stats is hidden and
            // disabled. Peak and true RMS add Hide Stats and use 1.65 units, which is 54 and 85
            // pixels with the example sizes. A value outside 0..3 matches no case and leaves
            // redTypeStr and hideStats as they were.
            switch (MainScreen.tdGraphRedType)
                {
                case 1:
                    redTypeStr = "RMS";
                    redToolsGroupBox.Height = (int)(1.05 * (Scaling.buttonHeight + 2.5 * Scaling.buttonSpacing));
                    hideStats.Visible = false;
                    hideStats.Enabled = false;
                    break;

                case 0:
                    redTypeStr = "LRMS";
                    redToolsGroupBox.Height = (int)(1.05 * (Scaling.buttonHeight + 2.5 * Scaling.buttonSpacing));
                    hideStats.Visible = false;
                    hideStats.Enabled = false;
                    break;

                case 2:
                    redTypeStr = "PEAK";
                    redToolsGroupBox.Height = (int)(1.65 * (Scaling.buttonHeight + 2.5 * Scaling.buttonSpacing));
                    hideStats.Visible = true;
                    hideStats.Enabled = true;
                    break;

                case 3:
                    redTypeStr = "TRMS";
                    redToolsGroupBox.Height = (int)(1.65 * (Scaling.buttonHeight + 2.5 * Scaling.buttonSpacing));
                    hideStats.Visible = true;
                    hideStats.Enabled = true;
                    break;
                }

            hideTagsRed.Top = Scaling.buttonFirstPosition;
            hideTagsRed.Left = 2 * Scaling.buttonSpacing;
            hideTagsRed.Width = (int)(0.9 * Scaling.buttonWidth);
            hideTagsRed.Height = (int)(0.8 * Scaling.buttonHeight);
            hideTagsRed.Font = Scaling.buttonFont;

            // Checkboxes in a group step down by 0.65 × buttonHeight + spacing, closer together
            // than buttons: 20 + 8 = 28 with the example sizes.
            hideStats.Top = hideTagsRed.Top + (int)(0.65 * Scaling.buttonHeight) + Scaling.buttonSpacing;
            hideStats.Left = 2 * Scaling.buttonSpacing;
            hideStats.Width = (int)(0.9 * Scaling.buttonWidth);
            hideStats.Height = (int)(0.8 * Scaling.buttonHeight);
            hideStats.Font = Scaling.buttonFont;   // hideStats

            //--------------------------------------------
            // TD GB - 5 buttons, two Checks
            //--------------------------------------------
            tdToolsGroupBox.Top = redToolsGroupBox.Bottom + Scaling.buttonSpacing;
            tdToolsGroupBox.Left = Scaling.buttonSpacing;
            // Five buttons and two checkboxes fit in 5.95 units: 309 pixels with the example sizes
            // (5.95 × 52 = 309.4).
            tdToolsGroupBox.Height = (int)(5.95 * (Scaling.buttonHeight + 2.5 * Scaling.buttonSpacing));

            td1SecButton.Top = Scaling.buttonFirstPosition;
            td1SecButton.Left = Scaling.buttonSpacing;
            td1SecButton.Width = Scaling.buttonWidth;
            td1SecButton.Height = Scaling.buttonHeight;
            td1SecButton.Font = Scaling.buttonFont;

            td5SecButton.Top = td1SecButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            td5SecButton.Left = Scaling.buttonSpacing;
            td5SecButton.Width = Scaling.buttonWidth;
            td5SecButton.Height = Scaling.buttonHeight;
            td5SecButton.Font = Scaling.buttonFont;

            td10SecButton.Top = td5SecButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            td10SecButton.Left = Scaling.buttonSpacing;
            td10SecButton.Width = Scaling.buttonWidth;
            td10SecButton.Height = Scaling.buttonHeight;
            td10SecButton.Font = Scaling.buttonFont;

            td30SecButton.Top = td10SecButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            td30SecButton.Left = Scaling.buttonSpacing;
            td30SecButton.Width = Scaling.buttonWidth;
            td30SecButton.Height = Scaling.buttonHeight;
            td30SecButton.Font = Scaling.buttonFont;

            td60SecButton.Top = td30SecButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            td60SecButton.Left = Scaling.buttonSpacing;
            td60SecButton.Width = Scaling.buttonWidth;
            td60SecButton.Height = Scaling.buttonHeight;
            td60SecButton.Font = Scaling.buttonFont;

            autoYTD.Top = td60SecButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            autoYTD.Left = 2 * Scaling.buttonSpacing;
            autoYTD.Width = (int)(0.9 * Scaling.buttonWidth);
            autoYTD.Height = (int)(0.8 * Scaling.buttonHeight);
            autoYTD.Font = Scaling.buttonFont;   // autoScale

            hideTags.Top = autoYTD.Top + (int)(0.65 * Scaling.buttonHeight) + Scaling.buttonSpacing;
            hideTags.Left = 2 * Scaling.buttonSpacing;
            hideTags.Width = (int)(0.9 * Scaling.buttonWidth);
            hideTags.Height = (int)(0.8 * Scaling.buttonHeight);
            hideTags.Font = Scaling.buttonFont;   // hideTags

            }

        //======================================================================================================================
        // initializeChartViewer()  - Used to be initializeRMSGraph()
        //
        // Initialize chart viewer so that scroll bar covers entire data set.

        private void initChartViewer(WinChartViewer viewer)
            {
            // Set full x-axis range to the full range.
            viewer.setFullRange("x", DataFile.mainXAxis[0], DataFile.mainXAxis[DataFile.mainXAxis.Length - 1]);

            // Initialize the view port to show the full data.
            viewer.ViewPortWidth = 1;
            // Together with the width of 1 set just above, a left edge of 0 shows the whole range
            // and discards any earlier zoom. The full range runs from the first to the last entry
            // of DataFile.mainXAxis, which must therefore be non-empty; bSearch in drawChart also
            // expects it sorted by time. The zoom limit of 10 / Length lets the view narrow to
            // about ten points: with 7200 records, the narrowest view is 10 / 7200 of the full
            // range. A wheel ratio of 1.1 changes the visible width by 10% per step.
            viewer.ViewPortLeft = 0;

            // Limit zoom in to 10 points.
            viewer.ZoomInWidthLimit = 10.0 / DataFile.mainXAxis.Length;

            // Set the mouse wheel zoom ratio to 10%
            viewer.MouseWheelZoomRatio = 1.1;
            }

        //======================================================================================================================
        // drawChart() - Used to be drawRMSChart()
        //
        // Draw Most Top Graph  - Either RMS or Peak (of all 7 datasets)
        // There are Four Types of Redesed graph with seperate title, lables and visible datasets
        //     RMS - External (x,y,z,res)
        //     LRMS - Legacy (x,y,z,res)
        //     PEAK - (x,y,z,res)  
        //     TRMS
        //  Checkbox labeled Stats sets previously saved config to show or hide the 
        //  statistics on the graph
        //======================================================================================================================
        private void drawChart(WinChartViewer viewer)
            {
            // Tag arrays are sized for every tag in the file. addTagsToGraph fills the ones that
            // fall in view and returns their count, which getNewTagHotspots uses later.
            string[] tagTxt = new string[DataFile.header.num_tags];
            Mark[] tagMark = new Mark[DataFile.header.num_tags];
            int numTags = 0;

            Logging.logFunctionEntry();
            string graphStyle = "";

            //------------------------------------------------------------------
            // Get xAxis Times from Chart Viewer
            //------------------------------------------------------------------
            DateTime min = ChartDirector.Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));
            // The viewport edges, given as fractions 0..1 of the full range, are turned into chart
            // time values and then into DateTime.
            DateTime max = ChartDirector.Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft + viewer.ViewPortWidth));

            // bSearch returns a fractional position in mainXAxis. Flooring the start and taking
            // the ceiling of the end keep the points just outside each edge, so the lines reach
            // the plot borders. If min falls at 40.3 and max at 79.6, the slice covers indexes
            // 40..80, which is 41 points.
            int startIndex = (int)Math.Floor(ChartDirector.Chart.bSearch(DataFile.mainXAxis, min));
            // These statics record the slice for trackLineLegend, ProcessCmdKey and the X
            // zoom-full handler.
            xAxisMinIdx = startIndex;

            int endIndex = (int)Math.Ceiling(ChartDirector.Chart.bSearch(DataFile.mainXAxis, max));
            xAxisMaxIdx = endIndex;

            int noOfPoints = endIndex - startIndex + 1;
            numXAxisPoints = noOfPoints;

            //------------------------------------------------------------------
            // Create new arrays based on Viewer Object Times
            //------------------------------------------------------------------
            DateTime[] timeStamps = (DateTime[])ChartDirector.Chart.arraySlice(DataFile.mainXAxis, startIndex, noOfPoints);
                                                                                                    // Xaxis == Time -  use with all seven graphs
            double[] xData = (double[])ChartDirector.Chart.arraySlice(DataFile.xRMS, startIndex, noOfPoints);     // xRMS rounding located in readBinFile
            // All thirteen data series are sliced on each redraw, although the switch below plots
            // only the set for one type.
            double[] yData = (double[])ChartDirector.Chart.arraySlice(DataFile.yRMS, startIndex, noOfPoints);     // yRMS rounding located in readBinFile
            double[] zData = (double[])ChartDirector.Chart.arraySlice(DataFile.zRMS, startIndex, noOfPoints);     // zRMS                              "
            double[] resData = (double[])ChartDirector.Chart.arraySlice(DataFile.resultantRMS, startIndex, noOfPoints);   // resultantRMS

            double[] LRMSxData = (double[])ChartDirector.Chart.arraySlice(DataFile.xLRMS, startIndex, noOfPoints);     // xLRMS rounding located in readBinFile
            double[] LRMSyData = (double[])ChartDirector.Chart.arraySlice(DataFile.yLRMS, startIndex, noOfPoints);     // yLRMS rounding located in readBinFile
            double[] LRMSzData = (double[])ChartDirector.Chart.arraySlice(DataFile.zLRMS, startIndex, noOfPoints);     // zLRMS                              "
            double[] LRMSresData = (double[])ChartDirector.Chart.arraySlice(DataFile.resultantLRMS, startIndex, noOfPoints);   // resultantLRMS                              "

            double[] peakxData = (double[])ChartDirector.Chart.arraySlice(DataFile.xPeak, startIndex, noOfPoints);     // xPeak  rounding located in readBinFile
            double[] peakyData = (double[])ChartDirector.Chart.arraySlice(DataFile.yPeak, startIndex, noOfPoints);     // yPeak  rounding located in readBinFile
            double[] peakzData = (double[])ChartDirector.Chart.arraySlice(DataFile.zPeak, startIndex, noOfPoints);     // zPeak  rounding located in readBinFile
            double[] peakresData = (double[])ChartDirector.Chart.arraySlice(DataFile.resultantPeak, startIndex, noOfPoints);   // resultantPeak  rounding located in readBinFile

            // Each slice uses the same start and count as timeStamps, so index i refers to the
            // same record in every array.
            double[] trms = (double[])ChartDirector.Chart.arraySlice(DataFile.tRMS, startIndex, noOfPoints);                    // trms

            //------------------------------------------------------------------
            // Create Acutal Graph Code
            //------------------------------------------------------------------
            XYChart c = new XYChart(mainGraphWidth, mainGraphHeight);
            // The plot area is inset by the Scaling margins and filled with a vertical gradient
            // spanning the chart height.
            c.setPlotArea(Scaling.plotLeftMargin1,
                          Scaling.plotTopMargin1,
                          mainGraphWidth - Scaling.plotRightMargin1,
                          mainGraphHeight - Scaling.plotBottomMargin1,
                          c.linearGradientColor(0, 0, 0, mainGraphHeight, 0xf0f0ff, 0xa0c0ff),
                          -1, Chart.Transparent, 0xffffff, 0xffffff);

            // Clip data are outside the plot area - helps for tagline anchors off the graph
            c.setClipping();

            // Legend uses line style keys
            c.getLegend().setLineStyleKey();
            c.getLegend().setFontSize(Scaling.axisLegendFontSize);

            // Set axis colors and label style
            c.xAxis().setColors(Chart.Transparent);
            c.yAxis().setColors(Chart.Transparent);
            c.xAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            c.yAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            c.xAxis2().setColors(Chart.Transparent);

            // Headers and lable
            c.addText(mainGraphWidth - 275, 7, MainScreen.optsStr, Scaling.systemFontBold, Scaling.promptFontSize, 0x000000).setAlignment(Chart.TopRight);

            // Add a line layer to the chart
            LineLayer layer = c.addLineLayer2();
            layer.setLineWidth(1);
            layer.setFastLineMode();

            // The x-coordinates are the timeStamps
            layer.setXData(timeStamps);

            //------------------------------------------------------------------
            // There are four RMS standard graphs - RMS, LRMS, PEAK and TRMS
            //------------------------------------------------------------------
            switch (MainScreen.tdGraphRedType)
                {
                // The case numbers follow MainScreen.tdGraphRedType: 1 RMS, 0 legacy RMS, 2 peak,
                // 3 true RMS. The three axis sets use the same colours in every type, and the
                // resultant set is added only when its Configuration.config flag is on.
                case 1:     // "RMS"
                    c.addTitle("RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    layer.addDataSet(xData, Constants.X_AXIS_COLOR.ToArgb(), "xRMS");
                    layer.addDataSet(yData, Constants.Y_AXIS_COLOR.ToArgb(), "yRMS");
                    layer.addDataSet(zData, Constants.Z_AXIS_COLOR.ToArgb(), "zRMS");
                    if (Configuration.config.addResToRMS)
                        layer.addDataSet(resData, Constants.RES_COLOR.ToArgb(), "Resultant RMS");

                    // graphStyle tells MainScreen.addStatsToGraph which graph's statistics to add;
                    // it stays empty if the type matches no case.
                    graphStyle = "mainRMS_Graph";
                    break;

                case 0:     // "Legacy RMS"
                    c.addTitle("Legacy RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    layer.addDataSet(LRMSxData, Constants.X_AXIS_COLOR.ToArgb(), "xLRMS");
                    layer.addDataSet(LRMSyData, Constants.Y_AXIS_COLOR.ToArgb(), "yLRMS");
                    layer.addDataSet(LRMSzData, Constants.Z_AXIS_COLOR.ToArgb(), "zLRMS");
                    if (Configuration.config.addResToLRMS)
                        layer.addDataSet(LRMSresData, Constants.RES_COLOR.ToArgb(), "Resultant LRMS");

                    graphStyle = "mainLRMS_Graph";
                    break;

                case 2:     // "PEAK"
                    c.addTitle("Peak Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("Peak (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    layer.addDataSet(peakxData, Constants.X_AXIS_COLOR.ToArgb(), "xPeak");
                    layer.addDataSet(peakyData, Constants.Y_AXIS_COLOR.ToArgb(), "yPeak");
                    layer.addDataSet(peakzData, Constants.Z_AXIS_COLOR.ToArgb(), "zPeak");
                    if (Configuration.config.addResToPeak)
                        layer.addDataSet(peakresData, Constants.RES_COLOR.ToArgb(), "Resultant Peak");

                    graphStyle = "mainPeak_Graph";
                    break;

                case 3:     // "True RMS"
                    c.addTitle("True RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("True RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    // True RMS is a single series and takes the X-axis colour.
                    layer.addDataSet(trms, Constants.X_AXIS_COLOR.ToArgb(), "True RMS");

                    graphStyle = "mainTrueRMS_Graph";
                    break;
                }

            // Statistics are added unless the saved option hides them. The Hide Stats box is
            // hidden for legacy RMS and RMS, so for those types the saved setting alone decides.
            if (!Configuration.graph_opts.tdFFT_hideStatsOnRed)
                MainScreen.addStatsToGraph(graphStyle, ref c);

            // Tags are placed from DataFile.tagX against the visible timeStamps; numTags stays 0
            // when tags are hidden.
            if (!Configuration.graph_opts.tdFFT_hideTagsOnRed)
                numTags = MainScreen.addTagsToGraph(viewer, DataFile.tagX, timeStamps, noOfPoints, ref c, ref tagMark, ref tagTxt);

            // Synchronise the axis labels so they do not scroll when zoomed or scrolled.
            viewer.syncDateAxisWithViewPort("x", c.xAxis());

            //--------------------------------------------------------------------------------------------------------------
            // syncDateAxisWithViewPort Guaranteeds even Xasis labels even as user is scrolling 
            //--------------------------------------------------------------------------------------------------------------
            // Set number of ticks (auto, low density, medium density, high density)
            c.yAxis().setTickDensity(30);
            // With auto scale, ChartDirector picks the Y range. Otherwise the range is fixed at
            // 0..yAxisMax with the static tick steps, which the Y zoom buttons change.
            if (Configuration.graph_opts.tdFFT_autoREDscale)
                c.yAxis().setLinearScale();
            else
                c.yAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

            // The format conditions below are tested in order against the tick interval chosen for
            // the visible range. At least 360 days gives year labels, at least 30 days month
            // labels and at least one day day labels; anything shorter gets date-and-time or
            // time-of-day labels with tenths of seconds.
            c.xAxis().setTickDensity(75);

            // Year labels when the tick interval is at least 360 days
            c.xAxis().setFormatCondition("align", 360 * 24 * 3600.0);
            c.xAxis().setLabelFormat("{value|yyyy}");

            // Month labels when the tick interval is at least 30 days
            c.xAxis().setFormatCondition("align", 30 * 24 * 3600.0);
            //Line Graph X-axis Labels
            c.xAxis().setMultiFormat(ChartDirector.Chart.StartOfYearFilter(), "{value|mmm yyyy}",
                ChartDirector.Chart.AllPassFilter(), "{value|mmm}");

            // 24 × 3600 = 86400 seconds, one day.
            c.xAxis().setFormatCondition("align", 24 * 3600.0);
            // Line Graph X-axis Labels
            // "Jan 04 2009", "Feb 2009", "Mar","Apr","May","Jun","Jul","Aug","Sep","Oct","Nov","Dec"
            c.xAxis().setMultiFormat(ChartDirector.Chart.StartOfYearFilter(), "<*block,halign=left*>{value|mmm dd yyyy}",
                ChartDirector.Chart.StartOfMonthFilter(), "{value|mmm dd}");
            // Within the one-day case, labels that start neither a year nor a month show only the
            // day number.
            c.xAxis().setMultiFormat2(ChartDirector.Chart.AllPassFilter(), "{value|dd}");

            //
            // For all other cases (such as ranges shorter than 1 day), we use the date and time as the axis label for the first label of 
            // the day, and "hh:nn:ss.f" for other labels.
            //
            c.xAxis().setFormatCondition("else");
            c.xAxis().setMultiFormat(ChartDirector.Chart.StartOfDayFilter(), "{value|mmm dd yyyy - hh:nn:ss.f}",
                ChartDirector.Chart.AllPassFilter(), "{value|hh:nn:ss.f}");

            //------------------------------------------------------------------------------------------------------
            // Add a trend line layer for mouse driven  track line
            //------------------------------------------------------------------------------------------------------
            if (!viewer.IsInMouseMoveEvent)
                { trackLineLegend(c, redXMarker - xAxisMinIdx); }

            // Set the chart image to the WinChartViewer
            viewer.Chart = c;

            //------------------------------------------------------------------------------------------------------
            // Add the Mouse Over hotpots for the tags
            //------------------------------------------------------------------------------------------------------
            if (!Configuration.graph_opts.tdFFT_hideTagsOnRed)
                {
                // Hotspots are built from c after the track line overlay and viewer.Chart are set.
                // The track-line call above, made only outside mouse-move events, passes
                // redXMarker − xAxisMinIdx, the marker's position in the new slice.
                // trackLineLegend adds xAxisMinIdx back, so the marker keeps its record unless
                // that record lies past the end of mainXAxis.
                String hotSpots = MainScreen.getNewTagHotspots(c, tagMark, tagTxt, numTags);
                // An empty string means no tag produced a hotspot, and the viewer's ImageMap is
                // left untouched.
                if (hotSpots != "")
                    {
                    viewer.ImageMap = hotSpots;
                    viewer.HotSpotCursor = Cursors.Hand;
                    }
                }

            Logging.logFunctionExit();

            }

        //======================================================================================================================
        // drawFullChart() Used to be drawRwVPGraph
        //
        // draw the ViewPort Graph  - Either RMS or Peak for all data
        // There are Four Types of Redesed graph with seperate visible datasets
        //     RMS - External (x,y,z,res)
        //     LRMS - Legacy (x,y,z,res)
        //     PEAK - (x,y,z,res)  
        //     TRMS
        //======================================================================================================================
        private void drawFullChart(WinViewPortControl vpc, WinChartViewer viewer)
            {
            Logging.logFunctionEntry();
            // Starting at 0.1 gives the strip's Y axis a minimum top even when every value is
            // smaller; the maximums of the plotted series can only raise it.
            double yMax = 0.1;

            // Create an XYChart object the width of the graphs and 88 pixels tall
            XYChart c = new XYChart(mainGraphWidth, 88);
            // The plot area uses the second set of Scaling margins inside the fixed 88-pixel
            // height, the same height setScreenLayout gives the viewport control.
            c.setPlotArea(Scaling.plotLeftMargin1,
                          Scaling.plotTopMargin2,
                          mainGraphWidth - Scaling.plotRightMargin1,
                          88 - Scaling.plotBottomMargin2,
                          c.linearGradientColor(0, 0, 0, 73, 0xf0f0ff, 0xa0c0ff),
                          -1, 0x888888, Chart.Transparent, 0xffffff);

            // Set axis colors and label style
            c.xAxis().setColors(Chart.Transparent);
            // Labels drawn at size 1 in white are barely visible on this strip.
            c.xAxis().setLabelStyle(Scaling.systemFont, 1, 0xffffff);
            c.yAxis().setLabelStyle(Scaling.systemFont, 1, 0xffffff);
            c.xAxis2().setColors(Chart.Transparent);
            c.yAxis().setColors(0x000000, 0x000000, -1, -1);

            // Add a line layer to the chart using fast line mode with the x-values equal to the timeStamos
            LineLayer layer = c.addLineLayer();
            layer.setFastLineMode();
            // The strip plots each whole series against all of mainXAxis, whatever the reduced
            // graph's zoom.
            layer.setXData(DataFile.mainXAxis);

            // Add title - Changed Title to one line only for viewport
            c.addTitle("ViewPort Graph shows the full True RMS data set. When the X-Axis is Zoomed, highlights section of data shown above.", 
                        Scaling.systemFontBold, Scaling.axisFontSize);

            // Each type plots the same series in the same colours as in drawChart, but on the full
            // arrays. LINQ's Max throws InvalidOperationException on an empty array, so each
            // plotted series must hold data.
            switch (MainScreen.tdGraphRedType)
                {
                case 0:     // "Legacy RMS",
                    layer.addDataSet(DataFile.xLRMS, Constants.X_AXIS_COLOR.ToArgb());
                    if (yMax < DataFile.xLRMS.Max()) yMax = DataFile.xLRMS.Max();
                    layer.addDataSet(DataFile.yLRMS, Constants.Y_AXIS_COLOR.ToArgb());
                    if (yMax < DataFile.yLRMS.Max()) yMax = DataFile.yLRMS.Max();
                    layer.addDataSet(DataFile.zLRMS, Constants.Z_AXIS_COLOR.ToArgb());
                    if (yMax < DataFile.zLRMS.Max()) yMax = DataFile.zLRMS.Max();

                    if (Configuration.config.addResToLRMS)
                        {
                        layer.addDataSet(DataFile.resultantLRMS, Constants.RES_COLOR.ToArgb());
                        if (yMax < DataFile.resultantLRMS.Max()) yMax = DataFile.resultantLRMS.Max();
                        }
                    break;

                case 1:     // "RMS"
                    layer.addDataSet(DataFile.xRMS, Constants.X_AXIS_COLOR.ToArgb());
                    if (yMax < DataFile.xRMS.Max()) yMax = DataFile.xRMS.Max();
                    layer.addDataSet(DataFile.yRMS, Constants.Y_AXIS_COLOR.ToArgb());
                    if (yMax < DataFile.yRMS.Max()) yMax = DataFile.yRMS.Max();
                    layer.addDataSet(DataFile.zRMS, Constants.Z_AXIS_COLOR.ToArgb());
                    if (yMax < DataFile.zRMS.Max()) yMax = DataFile.zRMS.Max();
              
                    if (Configuration.config.addResToRMS)
                        { 
                        layer.addDataSet(DataFile.resultantRMS, Constants.RES_COLOR.ToArgb());
                        if (yMax < DataFile.resultantRMS.Max()) yMax = DataFile.resultantRMS.Max();
                        }
                    break;
                    
                case 2:     // "PEAK"
                    layer.addDataSet(DataFile.xPeak, Constants.X_AXIS_COLOR.ToArgb());
                    if (yMax < DataFile.xPeak.Max()) yMax = DataFile.xPeak.Max();

                    layer.addDataSet(DataFile.yPeak, Constants.Y_AXIS_COLOR.ToArgb());
                    if (yMax < DataFile.yPeak.Max()) yMax = DataFile.yPeak.Max();

                    layer.addDataSet(DataFile.zPeak, Constants.Z_AXIS_COLOR.ToArgb());
                    if (yMax < DataFile.zPeak.Max()) yMax = DataFile.zPeak.Max();

                    if (Configuration.config.addResToPeak)
                        {
                        layer.addDataSet(DataFile.resultantPeak, Constants.RES_COLOR.ToArgb());
                        if (yMax < DataFile.resultantPeak.Max()) yMax = DataFile.resultantPeak.Max();
                        }
                    break;

                case 3:     // "True RMS"
                    layer.addDataSet(DataFile.tRMS, Constants.X_AXIS_COLOR.ToArgb());
                    if (yMax < DataFile.tRMS.Max()) yMax = DataFile.tRMS.Max();
                    break;
                }

            //--------------------------------------------------------------------
            // Set the ViewPortXAxis to show the full range of the data 
            // Arguments - startValue, endValue
            //--------------------------------------------------------------------
            c.xAxis().setDateScale(viewer.getValueAtViewPort("x", 0), viewer.getValueAtViewPort("x", 1));
            // The X scale runs between the viewer's values at viewport positions 0 and 1. These
            // are the two ends of the full range set by initChartViewer, so the strip covers the
            // whole recording at any zoom.
            c.xAxis().setTickDensity(75);

            //--------------------------------------------------------------------
            // Draw the tag lines for the plot
            //--------------------------------------------------------------------
            if (!Configuration.graph_opts.tdFFT_hideTagsOnRed)
                MainScreen.addTagsToViewPort(DataFile.tagX, ref c);

            //--------------------------------------------------------------------
            // Max Data Points truncated to 1/10 then + 0.1
            //--------------------------------------------------------------------
            c.yAxis().setRounding(true, true);

            // Truncate to tenths, then add one tenth. A maximum of 1.37 becomes 13.7, which is
            // cast to 13, giving 1.3 and then 1.4; the starting 0.1 alone gives 0.2.
            yMax = ((ushort)(yMax * 10.0)) / 10.0;
            yMax = yMax + 0.1;
            c.yAxis().setLinearScale(0, yMax);

            //--------------------------------------------------------------------
            // Output the chart
            //--------------------------------------------------------------------
            vpc.Chart = c;

            Logging.logFunctionExit();
            }

        //======================================================================================================================
        // drawTDChart()
        //
        // draw Time Domain Graph around the selected reduced data record
        //======================================================================================================================
        private void drawTDChart(WinChartViewer viewer)
            {
            // Sized for every tag in the file, as in drawChart; addTagsToTDGraph fills them and
            // returns the count used for hotspots.
            string[] tagTxt = new string[DataFile.header.num_tags];                // Tag Strings
            Mark[] tagMark = new Mark[DataFile.header.num_tags];                   // Tags with Anchor Graphs and LineColor
            int numTags = 0;

            Logging.logFunctionEntry();

            //-----------------------------------------------------------------------
            // Time Domain Chart has 5 different analysis views (1,5,10,30,60 sec)
            // The window is centred on the selected reduced record (512 samples per second)
            // and moved left when it would run past the end of the data.
            //-----------------------------------------------------------------------
            int samplesPerRecord;
            // samplesPerRecord is the number of time-domain samples that one reduced record
            // advances: 85 when header.td_overlapped is set, otherwise 256.
            if (DataFile.header.td_overlapped)
                samplesPerRecord = 85;
            else
                samplesPerRecord = 256;

            //------------------------------------------------------------------
            // Get new Time-Domain Middle
            //------------------------------------------------------------------
            double centerTime = 0.25 + redXMarker * samplesPerRecord / 512.0;
            // The centre of record r is 0.25 s plus r × samplesPerRecord / 512 s. For record 10
            // without overlap that is 0.25 + 2560 / 512 = 5.25 s, which is sample 2688. With
            // overlap it is 0.25 + 850 / 512 ≈ 1.91 s, which is sample 978 after truncation.
            int centerIndex = (int)(centerTime * 512);

            // Half the window, 256 × analysisWindow samples, lies before the centre, so sample
            // 2688 with a 1-second window starts at 2432. Near the beginning of the data, the
            // start is clamped to 0 and the window extends to the right instead.
            int startIndex = centerIndex - analysisWindow * 256;
            if (startIndex < 0)
                startIndex = 0;

            // The window spans 512 × analysisWindow samples after its start: a start of 2432 gives
            // an end of 2944, and a 5-second window covers 2560 samples.
            int endIndex = startIndex + 256 * analysisWindow * 2;
            if (!(endIndex < DataFile.xAxisTD.Length))
                {
                // Fill in partial graphs - toward right side
                endIndex = DataFile.xAxisTD.Length - 1;
                // When the window would run past the data, it slides left to end on the last
                // sample, keeping its full width unless that would start before the first sample.
                // With 10000 samples and record 39 (centre 10112, window 1), the end becomes 9999
                // and the start 9487.
                startIndex = endIndex - 256 * analysisWindow * 2;
                if (startIndex < 0)
                    startIndex = 0;
                }

            // The count includes both ends, so a 1-second window has 513 points. It is capped at
            // num_rec × samplesPerRecord, computed in long so the product cannot overflow int;
            // with 2 records of 256 samples, 513 becomes 512.
            int noOfPoints = endIndex - startIndex + 1;
            if (noOfPoints > (long)DataFile.header.num_rec * samplesPerRecord)
                noOfPoints = (int)((long)DataFile.header.num_rec * samplesPerRecord);

            // Pull out the sizes from the arrays
            double[] tdXaxisArray = (double[])ChartDirector.Chart.arraySlice(DataFile.xAxisTD, startIndex, noOfPoints);    // Xaxis == Time calc before, can use with all six graphs
            // The three axes are sliced with the same start and count as the time values, so index
            // i matches across all four arrays.
            double[] tdxTDarry = (double[])ChartDirector.Chart.arraySlice(DataFile.xTD, startIndex, noOfPoints);            // x sample array
            double[] tdyTDarry = (double[])ChartDirector.Chart.arraySlice(DataFile.yTD, startIndex, noOfPoints);            // y sample array
            double[] tdzTDarry = (double[])ChartDirector.Chart.arraySlice(DataFile.zTD, startIndex, noOfPoints);            // z sample array

            //------------------------------------------------------------------
            // Time Domain Graph
            //------------------------------------------------------------------
            XYChart c = new XYChart(mainGraphWidth, mainGraphHeight);
            c.setPlotArea(Scaling.plotLeftMargin1,
                          Scaling.plotTopMargin1,
                          mainGraphWidth - Scaling.plotRightMargin1,
                          mainGraphHeight - Scaling.plotBottomMargin1,
                          c.linearGradientColor(0, 0, 0, mainGraphHeight, 0xf0f0ff, 0xa0c0ff),
                          -1, Chart.Transparent, 0xffffff, 0xffffff);

            // Clip data are outside the plot area - helps for tagline anchors off the graph
            c.setClipping();

            // Legend uses line style keys
            c.getLegend().setLineStyleKey();
            c.getLegend().setFontSize(Scaling.axisLegendFontSize);

            // Set axis colors and label style
            c.xAxis().setColors(Chart.Transparent);
            c.yAxis().setColors(Chart.Transparent);
            c.xAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            c.yAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);

            // Add a line layer to the chart
            LineLayer layer = c.addLineLayer2();
            layer.setLineWidth(1);
            layer.setFastLineMode();

            // The x-coordinates are the timeStamps
            layer.setXData(tdXaxisArray);
            // The title shows redXMarker, the record the window is centred on.
            c.addTitle("Time Domain Vibration Data (for Reduced Data Record " + redXMarker.ToString() + ")",
                        Scaling.systemFontBold, Scaling.titleFontSize);
            c.yAxis().setTitle("Vibration (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

            layer.addDataSet(tdxTDarry, Constants.X_AXIS_COLOR.ToArgb(), "X-Axis");
            layer.addDataSet(tdyTDarry, Constants.Y_AXIS_COLOR.ToArgb(), "Y-Axis");
            layer.addDataSet(tdzTDarry, Constants.Z_AXIS_COLOR.ToArgb(), "Z-Axis");

            // Time-domain tags come from DataFile.TDtagX and are placed against the sample times
            // in tdXaxisArray.
            if (!Configuration.graph_opts.tdFFT_hideTagsOnTD)
                numTags = MainScreen.addTagsToTDGraph(viewer, DataFile.TDtagX, tdXaxisArray, noOfPoints, ref c, ref tagMark, ref tagTxt);

            // Without auto scale the range is fixed at −2..2 g with ticks of 0.5 and 0.25; the Y
            // zoom buttons do not change this graph.
            if (Configuration.graph_opts.tdFFT_autoTDscale)
                c.yAxis().setLinearScale();
            else
                c.yAxis().setLinearScale(-2, 2, 0.5, 0.25);

            //------------------------------------------------------------------
            // X axis labels as time of day
            //------------------------------------------------------------------
            String[] sensLabels = { "", "", "", "", "", ""};
            // tdXaxisArray holds seconds from recordingStart, so its first value × 1000 ms gives
            // the clock time of the first plotted sample.
            DateTime startSensTime = DataFile.recordingStart.AddMilliseconds(tdXaxisArray[0] * 1000);

            // Six labels fall at 0, 0.2, 0.4, 0.6, 0.8 and 1.0 × analysisWindow seconds after the
            // start, so a 5-second window gets labels one second apart. setLinearScale2 spreads
            // them evenly from the first to the last plotted time.
            sensLabels[0] = startSensTime.ToString("HH:mm:ss.ff");
            sensLabels[1] = startSensTime.AddMilliseconds(200 * analysisWindow).ToString("HH:mm:ss.ff");
            sensLabels[2] = startSensTime.AddMilliseconds(400 * analysisWindow).ToString("HH:mm:ss.ff");
            sensLabels[3] = startSensTime.AddMilliseconds(600 * analysisWindow).ToString("HH:mm:ss.ff");
            sensLabels[4] = startSensTime.AddMilliseconds(800 * analysisWindow).ToString("HH:mm:ss.ff");
            sensLabels[5] = startSensTime.AddMilliseconds(1000 * analysisWindow).ToString("HH:mm:ss.ff");
            c.xAxis().setLinearScale2(tdXaxisArray[0], tdXaxisArray[noOfPoints - 1], sensLabels);

            //------------------------------------------------------------------
            // Shade the samples outside the half second of the selected record
            //------------------------------------------------------------------
            double leftZoneStart;
            double leftZoneEnd;
            double rightZoneStart;
            double rightZoneEnd;

            // The shading covers samples outside the half second centred on the record, centerTime
            // ± 0.25 s. For record 10 without overlap, the unshaded band runs from 5.0 to 5.5 s.
            // Record 0 has its centre at 0.25, so its band runs from 0 to 0.5 s and the left zone
            // is empty.
            if (redXMarker == 0)
                {
                leftZoneStart = 0;
                leftZoneEnd = 0;
                rightZoneStart = 0.5;
                rightZoneEnd = tdXaxisArray[noOfPoints - 1];
                }
            else
                {
                leftZoneStart = tdXaxisArray[0];
                leftZoneEnd = centerTime - 0.25;
                rightZoneStart = centerTime + 0.25;
                rightZoneEnd = tdXaxisArray[noOfPoints - 1];
                }

            c.xAxis().addZone(leftZoneStart,
                                leftZoneEnd,
                                0xffcc66);

            c.xAxis().addZone(rightZoneStart,
                                 rightZoneEnd,
                                 0xffcc66);

            // Output the chart
            viewer.Chart = c;

            // Same hotspot handling as the reduced graph; an empty string leaves the viewer's
            // ImageMap untouched.
            if (!Configuration.graph_opts.tdFFT_hideTagsOnTD)
                {
                String hotSpots = MainScreen.getNewTagHotspots(c, tagMark, tagTxt, numTags);
                if (hotSpots != "")
                    {
                    viewer.ImageMap = hotSpots;
                    viewer.HotSpotCursor = Cursors.Hand;
                    }
                }

            Logging.logFunctionExit();
            }

        //======================================================================================================================
        // drawFFTChart() - Mini-Waterfiall chart showing the FFT of the selected record - 77 frequency points
        //                  displayed every 1/2 second
        //======================================================================================================================
        private void drawFFTChart(WinChartViewer viewer)
            {
            Logging.logFunctionEntry();

            int startIndex;
            // Each record owns 77 consecutive values in xFFTs, yFFTs and zFFTs, starting at
            // redXMarker × 77; record 3 uses indexes 231..307. The record-0 branch gives the same
            // 0 as the formula.
            if (redXMarker == 0)
                startIndex = 0;
            else
               startIndex = (redXMarker) * 77;

            int FFT_Freq_PtsMini3D = 77;
            int noOfPoints = FFT_Freq_PtsMini3D;

            // fftXaxisArray is the X-axis FFT series; the frequency values for the X coordinates
            // come from DataFile.xWaterFall below.
            double[] fftXaxisArray = (double[])ChartDirector.Chart.arraySlice(DataFile.xFFTs, startIndex, noOfPoints);
            double[] yFFT = (double[])ChartDirector.Chart.arraySlice(DataFile.yFFTs, startIndex, noOfPoints);
            double[] zFFT = (double[])ChartDirector.Chart.arraySlice(DataFile.zFFTs, startIndex, noOfPoints);

            //------------------------------------------------------------------
            // Create the Chart
            //------------------------------------------------------------------
            XYChart c = new XYChart(mainGraphWidth, mainGraphHeight);
            c.setPlotArea(Scaling.plotLeftMargin1,
                          Scaling.plotTopMargin1,
                          mainGraphWidth - Scaling.plotRightMargin1,
                          mainGraphHeight - Scaling.plotBottomMargin3,
                          c.linearGradientColor(0, 0, 0, mainGraphHeight, 0xf0f0ff, 0xa0c0ff),
                          -1, Chart.Transparent, 0xffffff, 0xffffff);

            // Clip data are outside the plot area
            c.setClipping();

            // Legend uses line style keys
            c.getLegend().setLineStyleKey();
            c.getLegend().setFontSize(Scaling.axisLegendFontSize);

            // Set axis colors and label style
            c.xAxis().setColors(Chart.Transparent);
            c.yAxis().setColors(Chart.Transparent);
            c.xAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            c.yAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);

            // Add a line layer to the chart
            LineLayer layer = c.addLineLayer2();
            layer.setLineWidth(1);
            layer.setFastLineMode();

            // The x-coordinates are the frequencies
            layer.setXData(DataFile.xWaterFall);
            // The title counts 500 ms per record, so record 3 covers 1.5 s to 2.0 s after
            // recordingStart.
            DateTime graphStart = DataFile.recordingStart.AddMilliseconds(redXMarker * 500);
            DateTime graphEnd = DataFile.recordingStart.AddMilliseconds((redXMarker * 500) + 500);
            c.addTitle("256-Point FFT from " + graphStart.ToString("HH:mm:ss.f") + " to " + graphEnd.ToString("HH:mm:ss.f") +
                        " (for Reduced Data Record " + redXMarker.ToString() + ")", Scaling.systemFontBold, Scaling.titleFontSize);
            c.yAxis().setTitle("Vibration (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
            c.xAxis().setTitle("Frequency (Hz)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

            layer.addDataSet(fftXaxisArray, Constants.X_AXIS_COLOR.ToArgb(), "X-Axis");
            layer.addDataSet(yFFT, Constants.Y_AXIS_COLOR.ToArgb(), "Y-Axis");
            layer.addDataSet(zFFT, Constants.Z_AXIS_COLOR.ToArgb(), "Z-Axis");

            // Set number of ticks (auto, low density, medium density, high density)
            c.yAxis().setTickDensity(30);
            // Shares the reduced graph's auto-scale flag and yAxisMax, so autoY and the Y zoom
            // buttons rescale both graphs together.
            if (Configuration.graph_opts.tdFFT_autoREDscale)
                c.yAxis().setLinearScale();
            else
                c.yAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

            // Fixed 0..150 Hz axis with major ticks every 10 Hz and minor ticks every 5 Hz.
            c.xAxis().setLinearScale(0, 150, 10, 5);

            //Output the mini-waterfall chart
            viewer.Chart = c;

            Logging.logFunctionExit();
            }

        //======================================================================================================================
        // trackLineLegend() - track line that updates 2nd and third graphs based on x-axis time
        //======================================================================================================================
        private void trackLineLegend(XYChart c, int xIdx)
            {
            // xIdx is a position in the visible slice, and adding xAxisMinIdx gives the record
            // index. An index past the end of mainXAxis returns early, leaving redXMarker and the
            // chart unchanged.
            if (xIdx + xAxisMinIdx >= DataFile.mainXAxis.Length) 
                return;

            // Legend colors for up to four datasets
            int[] graphColors =  { Constants.X_AXIS_COLOR.ToArgb(), 
                                   Constants.Y_AXIS_COLOR.ToArgb(), 
                                   Constants.Z_AXIS_COLOR.ToArgb(),
                                   Constants.RES_COLOR.ToArgb() };

            // Apart from Load's reset to 0, this line is the only place redXMarker is written.
            redXMarker = xIdx + xAxisMinIdx;    // Get Actual Index

            // The layer is initialized as a drawing area to draw the always on track cursor 
            DrawArea d = c.initDynamicLayer();

            // The plot area object
            PlotArea plotArea = c.getPlotArea();

            // The trend line X-position
            DateTime timeStamp = DataFile.mainXAxis[redXMarker];
            // The line, dots and legend go on the chart's dynamic layer, which is drawn over the
            // chart image. initDynamicLayer clears that layer, so each call replaces the previous
            // track line instead of adding another.
            int xCoor = c.getXCoor( ChartDirector.Chart.CTime(timeStamp) );

            // Draw a vertical line across the plot area at the timeStamp position
            d.vline(plotArea.getTopY(), plotArea.getBottomY(), xCoor, 0xaaaaaa);

            // Containers for the legend entries
            System.Collections.ArrayList legendEntries = new System.Collections.ArrayList();

            //------------------------------------------------------------------------------------------------------------------
            // Iterate through all the layers to find the visible layers
            //------------------------------------------------------------------------------------------------------------------
            for (int i = 0; i < c.getLayerCount(); ++i)
                {
                // Layers and their data sets are visited in Z order.
                Layer layer = c.getLayerByZ(i);

                // Iterate through all the data sets in the layer
                for (int j = 0; j < layer.getDataSetCount(); ++j)
                    {
                    DataSet dataSet = layer.getDataSetByZ(j);

                    // Get the color, name and position of the data set
                    string name = dataSet.getDataName();
                    int color = dataSet.getDataColor();

                    // Data sets with no name or a transparent colour get no legend entry or dot.
                    // For the others, getValue(xIdx) reads the value at the same slice position
                    // the track line marks; Chart.NoValue shows as N/A, and other values are shown
                    // with two decimals.
                    if (!((string.IsNullOrEmpty(name)) || (color == Chart.Transparent)))
                        {
                        // v is the y value of the data set at the timeStamp position
                        double v = dataSet.getValue(xIdx);

                        // Add to the legend entries
                        legendEntries.Add("<*block*>" + dataSet.getLegendIcon() + " " + name + ": "
                            + (v == Chart.NoValue ? "N/A" : c.formatValue(v, "{value|2}")) + "<*/*>");

                        // Draw a track dot for data points in the plot area
                        int yCoor = c.getYCoor(dataSet.getPosition(xIdx), dataSet.getUseYAxis());
                        // A dot is drawn only when the value's Y position lies inside the plot
                        // area, so values cut off by a fixed Y scale get no dot.
                        if ((yCoor >= plotArea.getTopY()) && (yCoor <= plotArea.getBottomY()))
                            {
                            d.circle(xCoor, yCoor, 4, 4, color, color);
                            }
                        }
                    }
                }

            // Create the legend time text
            string legendText = @"<*block,maxWidth=" + plotArea.getWidth() + @"*><*block*><*font=Arial Bold*>[" +
                                timeStamp.ToString("HH:mm:ss.f") + @"]<*/*>        ";

            // Display the legend on the top of the plot area
            TTFText t = d.text(legendText, Scaling.systemFontBold, Scaling.axisLegendFontSize);
            // The record's clock time goes first, at legendX; the data-set entries follow on the
            // same baseline, legendY1.
            t.draw(Scaling.legendX, Scaling.legendY1, 0x000000, Chart.BottomLeft);

            // After the reversal, an entry's position i2 sets both its place and its colour.
            // Positions 0..2 step right from legendNextX by legendOffsetX, and position 3 goes
            // legendResOffsetX left of the plot's right edge in RES_COLOR. For true RMS there is
            // one entry, drawn at legendNextX in the X-axis colour.
            legendEntries.Reverse();      // Draw order of Res, Z, Y, X
            // Draw the legend entries
            int i2 = 0;
            foreach (Object legendEntry in legendEntries)
                {
                legendText = legendEntry.ToString();
                t = d.text(legendText, Scaling.systemFontBold, Scaling.axisLegendFontSize);
                if (i2 == 3)
                    t.draw(plotArea.getRightX() - Scaling.legendResOffsetX, Scaling.legendY1, graphColors[i2], Chart.BottomLeft);
                else
                    t.draw(Scaling.legendNextX + (Scaling.legendOffsetX*i2), Scaling.legendY1, graphColors[i2], Chart.BottomLeft);

                ++i2;
                }

        }

        //======================================================================================================================
        // ProcessCmdKey() - look for keystokes to move reduced graph track line left and right
        //
        //   - Update 2 and 3rd graph, Timedomain and Mini-waterfall pants to reflect cur location
        //======================================================================================================================
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
            // skipEvent means the marker moved and the graphs need redrawing; entered_key means
            // one of the six navigation keys was pressed, and the key is consumed here.
            bool skipEvent = false;
            bool entered_key = false;
            // The keys work on the marker's position in the visible slice. A position that starts
            // inside 0 .. numXAxisPoints − 1 stays inside that range after any move below.
            int redXPos = redXMarker - xAxisMinIdx;

            // keyData includes modifier bits, so these cases match only the plain keys;
            // Shift+Right and similar combinations go to the base class.
            switch (keyData)
                {
                case Keys.Right:
                    entered_key = true;

                    // Moves one point. At the last visible point nothing changes, and skipEvent
                    // stays false.
                    if (redXPos < numXAxisPoints - 1)
                        {
                        redXPos += 1;
                        skipEvent = true;
                        }

                    break;

                case Keys.Left:
                    entered_key = true;

                    if (redXPos > 0)
                        {
                        redXPos -= 1;
                        skipEvent = true;
                        }

                    break;

                case Keys.Home:
                    entered_key = true;

                    if (redXPos > 0)
                        {
                        redXPos = 0;
                        skipEvent = true;
                        }
                    break;

                case Keys.End:
                    entered_key = true;

                    if (redXPos < numXAxisPoints - 1)
                        {
                        redXPos = numXAxisPoints - 1;
                        skipEvent = true;
                        }
                    break;

                case Keys.Prior:    //  page up
                    entered_key = true;

                    // Page Up moves right by a fifth of the visible points and stops at the last
                    // one: with 100 points, 90 becomes 99. With fewer than 5 points the step is 0,
                    // but the redraw below still runs.
                    if (redXPos < numXAxisPoints - 1)
                        {
                        redXPos += numXAxisPoints / 5;
                        if (redXPos > numXAxisPoints - 1) redXPos = numXAxisPoints - 1;
                        skipEvent = true;
                        }
                    break;

                case Keys.Next:   //  page down
                    entered_key = true;

                    if (redXPos > 0)
                        {
                        // Page Down moves left by a fifth of the visible points and stops at 0:
                        // with 100 points, 15 becomes 0.
                        redXPos -= numXAxisPoints / 5;
                        if (redXPos < 0) redXPos = 0;
                        skipEvent = true;
                        }

                    break;
                }

            // Runs only when the position changed. trackLineLegend turns the position back into a
            // record index and stores it in redXMarker, updateDisplay shows the new overlay
            // without rebuilding the chart, and the time-domain and FFT graphs are redrawn for the
            // new record.
            if (skipEvent)
                {
                // Track LIne - which sets redXMarker
                trackLineLegend((XYChart)tdReduced_Graph.Chart, redXPos);
                tdReduced_Graph.updateDisplay();

                // new time domain graph
                if (updatePlots)
                    {
                    drawTDChart(td_Graph);
                    drawFFTChart(fft_Graph);
                    }
                }

            //------------------------------------------
            // Keys handled here are not passed on
            //------------------------------------------
            if (entered_key)
                return true;
            else
                return base.ProcessCmdKey(ref msg, keyData);
            }

        //======================================================================================================================
        // Event Handling Buttons
        //======================================================================================================================
        //======================================================================================================================
        // pointerPB CheckedChanged Event Handler (Click) - Sets Mouse Useage to Scroll on Drag
        //======================================================================================================================
        private void pointerPB_CheckedChanged(object sender, System.EventArgs e)
            {
            // Runs for both the newly checked and the unchecked button of the group; only the
            // checked one changes MouseUsage.
            if (((RadioButton)sender).Checked)
                tdReduced_Graph.MouseUsage = WinChartMouseUsage.ScrollOnDrag;
            }

        //======================================================================================================================
        // XzoomInPB CheckedChanged Event Handler (Click)
        //======================================================================================================================
        private void XzoomInPB_CheckedChanged(object sender, System.EventArgs e)
            {
            if (((RadioButton)sender).Checked)
                tdReduced_Graph.MouseUsage = WinChartMouseUsage.ZoomIn;
            }

        //======================================================================================================================
        // XzoomOutPB CheckedChanged Event Handler (Click)
        //======================================================================================================================
        private void XzoomOutPB_CheckedChanged(object sender, System.EventArgs e)
            {
            if (((RadioButton)sender).Checked)
                tdReduced_Graph.MouseUsage = WinChartMouseUsage.ZoomOut;
            }

        //======================================================================================================================
        // XzoomFullPB CheckedChanged Event Handler (Click)
        //
        //======================================================================================================================
        private void XzoomFullPB_CheckedChanged(object sender, System.EventArgs e)
            {
            //---------------------------------------
            // Update ViewPort
            //---------------------------------------
            tdReduced_Graph.ViewPortLeft = 0;
            // Setting the left edge to 0 and the width to 1, then calling updateViewPort, raises
            // ViewPortChanged. Its handler redraws the reduced graph, recomputing xAxisMinIdx, and
            // then the time-domain and FFT graphs.
            tdReduced_Graph.ViewPortWidth = 1;
            tdReduced_Graph.updateViewPort(true, true);

            //---------------------------------------
            // Redraw track line - After ViewPortChanged event handler
            //---------------------------------------
            if (tdReduced_Graph.Chart != null)
                {
                // The track line is redrawn at the marker's position in the new slice; Chart is
                // null only before the first draw.
                trackLineLegend((XYChart)tdReduced_Graph.Chart, redXMarker - xAxisMinIdx);
                tdReduced_Graph.updateDisplay();
                }

            //---------------------------------------
            // Set Variables forUser Events
            //---------------------------------------
            tdReduced_Graph.MouseUsage = WinChartMouseUsage.ScrollOnDrag;
            // This handler runs on both checking and unchecking. Checking pointerPB unchecks this
            // button, which runs the handler a second time, so the button acts as a one-shot reset
            // and leaves the mouse in scroll mode.
            pointerPB.Checked = true;
            }

        //======================================================================================================================
        // YzoomInPB Click Event Handler
        //
        //======================================================================================================================
        private void YzoomInPB_Click(object sender, System.EventArgs e)
            {
            // Clicks that arrive while either viewer is inside its ViewPortChanged handler are
            // ignored.
            WinChartViewer[] graphsToUpdate = { tdReduced_Graph, fft_Graph };

            foreach (WinChartViewer graph in graphsToUpdate)
                if (graph.IsInViewPortChangedEvent)
                    return;

            //---------------------------------------
            // Calculate scaling of y=axis - floats
            //---------------------------------------
            if (yAxisMax > 0.1)
                {
                // Lowers the limit by 0.1 while it is above 0.1 and keeps the ticks at a quarter
                // and an eighth of it: 2 becomes 1.9, with ticks of 0.475 and 0.2375. The
                // time-domain graph has its own fixed scale and is not redrawn.
                yAxisMax -= .1;
                yAxisMajorTick = yAxisMax / 4;
                yAxisMinorTick = yAxisMax / 8;

                //---------------------------------------
                // Apply scaling to Two Charts
                //---------------------------------------
                drawChart(tdReduced_Graph);

                if (updatePlots)
                    drawFFTChart(fft_Graph);
                }
            }

        //======================================================================================================================
        // YzoomOutPB Click Event Handler
        //
        //======================================================================================================================
        private void YzoomOutPB_Click(object sender, System.EventArgs e)
            {
            WinChartViewer[] graphsToUpdate = { tdReduced_Graph, fft_Graph };
            foreach (WinChartViewer graph in graphsToUpdate)
                if (graph.IsInViewPortChangedEvent)
                    return;

            // There is no upper limit; each click adds 0.1, so 2 becomes 2.1 with ticks of 0.525
            // and 0.2625.
            yAxisMax += .1;
            yAxisMajorTick = yAxisMax / 4;
            yAxisMinorTick = yAxisMax / 8;

            drawChart(tdReduced_Graph);

            if (updatePlots)
                drawFFTChart(fft_Graph);
            }

        //======================================================================================================================
        // YzoomFullPB Click Event Handler
        //
        //======================================================================================================================
        private void YzoomFullPB_Click(object sender, System.EventArgs e)
            {
            WinChartViewer[] graphsToUpdate = { tdReduced_Graph, fft_Graph };

            foreach (WinChartViewer graph in graphsToUpdate)
                if (graph.IsInViewPortChangedEvent)
                    return;

            // Restores the defaults set in Load.
            yAxisMax = 2;
            yAxisMajorTick = 0.5;
            yAxisMinorTick = 0.25;

            drawChart(tdReduced_Graph);

            if (updatePlots)
                drawFFTChart(fft_Graph);
            }

        //======================================================================================================================
        // autoY CheckedChanged Event Handler (Click)
        //
        //======================================================================================================================
        private void autoY_CheckedChanged(object sender, System.EventArgs e)
            {
            // Writes the choice back to the saved options, which drawChart and drawFFTChart read.
            // During Load, updatePlots is false, so nothing is drawn.
            Configuration.graph_opts.tdFFT_autoREDscale = ((CheckBox)sender).Checked;

            if (updatePlots)
                {
                drawChart(tdReduced_Graph);
                drawFFTChart(fft_Graph);
                }
            }

        //======================================================================================================================
        // hideTagsRed CheckedChanged Event Handler (Click) 
        //
        //======================================================================================================================
        private void hideTagsRed_CheckedChanged(object sender, System.EventArgs e)
            {
            // The viewport strip reads the same option for its tag lines, so it is redrawn along
            // with the reduced graph.
            Configuration.graph_opts.tdFFT_hideTagsOnRed = ((CheckBox)sender).Checked;

            if (updatePlots)
                {
                drawChart(tdReduced_Graph);
                drawFullChart(tdViewport, tdReduced_Graph);
                }
            }

        //======================================================================================================================
        // hideStats CheckedChanged Event Handler (Click) 
        //
        //======================================================================================================================
        private void hideStats_CheckedChanged(object sender, System.EventArgs e)
            {
            // Only the reduced graph shows statistics.
            Configuration.graph_opts.tdFFT_hideStatsOnRed = ((CheckBox)sender).Checked;

            if (updatePlots)
                {
                drawChart(tdReduced_Graph);
                }
            }

        //======================================================================================================================
        //
        // Time Domain Graph Buttons (5 Total)
        //
        //======================================================================================================================
        //======================================================================================================================
        // td1SecButton CheckedChanged Event Handler (Click) 
        //
        //======================================================================================================================
        private void td1SecButton_CheckedChanged(object sender, System.EventArgs e)
            {
            // When the selection moves, every button in the group gets CheckedChanged, so only the
            // newly checked one acts. The FFT graph does not depend on the window width and is not
            // redrawn.
            if (((RadioButton)sender).Checked)
                {
                analysisWindow = 1;

                if (updatePlots)
                    {
                    drawTDChart(td_Graph);
                    }
                }
            }

        //======================================================================================================================
        // td5SecButton CheckedChanged Event Handler (Click) 
        //
        //======================================================================================================================
        private void td5SecButton_CheckedChanged(object sender, System.EventArgs e)
            {
            if (((RadioButton)sender).Checked)
                {
                // Five seconds is 2560 samples around the record, with labels one second apart.
                analysisWindow = 5;

                if (updatePlots)
                    {
                    drawTDChart(td_Graph);
                    }
                }
            }

        //======================================================================================================================
        // td10SecButton CheckedChanged Event Handler (Click) 
        //
        //======================================================================================================================
        private void td10SecButton_CheckedChanged(object sender, System.EventArgs e)
            {
            if (((RadioButton)sender).Checked)
                {
                // Ten seconds is 5120 samples, with labels two seconds apart.
                analysisWindow = 10;

                if (updatePlots)
                    {
                    drawTDChart(td_Graph);
                    }
                }
            }

        //======================================================================================================================
        // td30SecButton CheckedChanged Event Handler (Click) 
        //
        //======================================================================================================================
        private void td30SecButton_CheckedChanged(object sender, System.EventArgs e)
            {
            if (((RadioButton)sender).Checked)
                {
                // Thirty seconds is 15360 samples; near either end of the data, drawTDChart shifts
                // or shortens the window to fit.
                analysisWindow = 30;

                if (updatePlots)
                    {
                    drawTDChart(td_Graph);
                    }
                }
            }

        //======================================================================================================================
        // td60SecButton CheckedChanged Event Handler (Click) 
        //
        //======================================================================================================================
        private void td60SecButton_CheckedChanged(object sender, System.EventArgs e)
            {
            if (((RadioButton)sender).Checked)
                {
                // Sixty seconds is 30720 samples, with labels twelve seconds apart.
                analysisWindow = 60;

                if (updatePlots)
                    {
                    drawTDChart(td_Graph);
                    }
                }
            }

        //======================================================================================================================
        // autoYTD CheckedChanged Event Handler (Click) - Autoscale on Y-Axis
        //
        //======================================================================================================================
        private void autoYTD_CheckedChanged(object sender, System.EventArgs e)
            {
            Configuration.graph_opts.tdFFT_autoTDscale = ((CheckBox)sender).Checked;

            if (updatePlots)
                {
                drawTDChart(td_Graph);
                }
            }

        //======================================================================================================================
        // hideTags CheckedChanged Event Handler (Click) - Hides Vertical Taglines on TD Graphs
        //
        //======================================================================================================================
        private void hideTags_CheckedChanged(object sender, System.EventArgs e)
            {
            // Only the time-domain graph reads this option; the reduced graph uses hideTagsRed.
            Configuration.graph_opts.tdFFT_hideTagsOnTD = ((CheckBox)sender).Checked;

            if (updatePlots)
                {
                drawTDChart(td_Graph);
                }
            }

        //======================================================================================================================
        // Graph Event Handling 
        //======================================================================================================================
        //======================================================================================================================
        // ViewPortChanged Event Handler - Redraw tdGraph and miniFFP graphs to match redRMSGraph
        //======================================================================================================================
        private void tdReduced_Graph_ViewPortChanged(object sender, WinViewPortEventArgs e)
        {
            WinChartViewer viewer = sender as WinChartViewer;
            // NeedUpdateChart means the visible range changed, so drawChart rebuilds the slice. In
            // doing so it recomputes xAxisMinIdx, xAxisMaxIdx and numXAxisPoints and redraws the
            // track line.
            if (e.NeedUpdateChart)
            {
                drawChart(viewer);
                // updatePlots is false only before the first updateScreen and briefly inside
                // updateScreen.
                if (updatePlots)
                {
                    drawTDChart(td_Graph);
                    drawFFTChart(fft_Graph);
                }
            }
        }

        //======================================================================================================================
        // Click Event Handler - Reduced Line Graph Mouse Click To Update Time Dependent Graph/MiniWaterfall 
        //======================================================================================================================
        private void tdReduced_Graph_Click(object sender, System.EventArgs e)
            {
            WinChartViewer viewer = sender as WinChartViewer;
            //---------------------------------------------------------------------------
            // Get the x- coordinate that was clicked on
            //---------------------------------------------------------------------------
            XYChart c = (XYChart)viewer.Chart;
            // getNearestXValue snaps the mouse X to the nearest data X value. getXIndexOf then
            // gives that value's index in the layer's data, which is the slice position
            // trackLineLegend expects.
            double x = c.getNearestXValue(viewer.PlotAreaMouseX);

            Layer layer0 = c.getLayerByZ(0);
            // xIdx stays 0 when the lookup throws, and only positive positions update the marker,
            // so a click at position 0 or a failed lookup changes nothing.
            int xIdx = 0;
            try { xIdx = (int)layer0.getXIndexOf(x); }
            catch { xAxisMaxIdx = 0; }

            //---------------------------------------------------------------------------
            // Only update when a valid index was found
            //---------------------------------------------------------------------------
            if (xIdx > 0)
                {
                // Draw a track line at the position
                trackLineLegend((XYChart)viewer.Chart, xIdx);
                // updateDisplay shows the new overlay without rebuilding the chart.
                viewer.updateDisplay();

                //---------------------------------------
                // Update Time-Domain and Mini-Waterfall
                //---------------------------------------
                if (updatePlots)
                    {
                    drawTDChart(td_Graph);
                    drawFFTChart(fft_Graph);
                    }
                }
            }

        //======================================================================================================================
        // SaveAS Button Clicked - To Save curent view as PNG, GIF, JPG, BMP, SVG, PDF
        //======================================================================================================================
        private void savePB_Click(object sender, System.EventArgs e)
            {
            string defFilename = DataFile.currentFileName;

            // Trim off the extension, add a graph type and _Screen
            SaveFileDialog fileDlg = new SaveFileDialog();
            // The filter offers six formats; ChartDirector's makeChart writes the file in the
            // format given by the chosen extension.
            fileDlg.Filter = "PNG (*.png)|*.png|JPG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|BMP (*.bmp)|*.bmp|SVG (*.svg)|*.svg|PDF (*.pdf)|*.pdf";
            // The last four characters of the data file name are dropped and the reduced type is
            // added, so a file named run.bin gives run-TDwPEAK_Screen for peak data. The name must
            // be at least four characters long for Substring.
            fileDlg.FileName = defFilename.Substring(0, defFilename.Length - 4) + "-TDw" + redTypeStr + "_Screen";

            // Show save file dialog box
            if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                if (tdReduced_Graph.Chart != null)
                    {
                    // The final image is the combination of three charts - top to bottom
                    MultiChart m = new MultiChart(mainGraphWidth + 20, (mainGraphHeight * 3) + 25);
                    m.addChart(10, 10, tdReduced_Graph.Chart);
                    m.addChart(10, 10 + mainGraphHeight + 5, td_Graph.Chart);
                    m.addChart(10, 10 + (2 * (mainGraphHeight + 5)), fft_Graph.Chart);
                    m.makeChart(fileDlg.FileName);
                    }
                }
            }

        //======================================================================================================================
        // MouseMoveHotSpot() Overloaded Event Handlers
        //======================================================================================================================
        //======================================================================================================================
        // MouseLeaveHotSpot Event Handler (OnMouse Hover over Img-Map Hotspot)
        //======================================================================================================================
        private void _MouseLeaveHotSpot(Object sender, WinHotSpotEventArgs e)
            {
            // One text box serves the hotspots of both graphs, and leaving any hotspot hides it.
            hotSpotBox.Visible = false;
            }

        //======================================================================================================================
        // MouseMoveHotSpot Event Handler (OnMouse Hover over Img-Map Hotspot) - Redicted over Tag
        //======================================================================================================================
        private void _MouseMoveHotSpot(Object sender, WinHotSpotEventArgs e)
            {
            // The reduced graph's handler passes false and the time-domain graph's handler below
            // passes true; otherwise the two are the same.
            MainScreen.displayTagHotSpot(this, e, ref hotSpotBox, false);
            }

        //======================================================================================================================
        // MouseMoveHotSpot Event Handler (OnMouse Hover over Img-Map Hotspot) on the Time Domain Graph
        //======================================================================================================================
        private void _MouseMoveHotSpotTD(Object sender, WinHotSpotEventArgs e)
            {
            MainScreen.displayTagHotSpot(this, e, ref hotSpotBox, true);
            }


        //======================================================================================================================
        // Dispose() overload is generated by VStudio
        //======================================================================================================================
        protected override void Dispose(bool disposing)
            {
            // components holds the parts created with the container, such as tdViewport;
            // base.Dispose disposes the form's child controls.
            if (disposing)
                {
                if (components != null)
                    {
                    components.Dispose();
                    }
                }
            base.Dispose(disposing);
            }

        //======================================================================================================================
        // High Density Code Auto Generated from the GUI Forms Designer
        //======================================================================================================================
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            this.tdReduced_Graph = new ChartDirector.WinChartViewer();
            this.tdViewport = new ChartDirector.WinViewPortControl(this.components);
            this.td_Graph = new ChartDirector.WinChartViewer();
            this.fft_Graph = new ChartDirector.WinChartViewer();
            this.xToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.XzoomInPB = new System.Windows.Forms.RadioButton();
            this.XzoomFullPB = new System.Windows.Forms.RadioButton();
            this.pointerPB = new System.Windows.Forms.RadioButton();
            this.XzoomOutPB = new System.Windows.Forms.RadioButton();
            this.yToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.autoY = new System.Windows.Forms.CheckBox();
            this.YzoomFullPB = new System.Windows.Forms.Button();
            this.YzoomOutPB = new System.Windows.Forms.Button();
            this.YzoomInPB = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.toolsGroupBox = new System.Windows.Forms.GroupBox();
            this.redToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.hideStats = new System.Windows.Forms.CheckBox();
            this.hideTagsRed = new System.Windows.Forms.CheckBox();
            this.tdToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.hideTags = new System.Windows.Forms.CheckBox();
            this.td5SecButton = new System.Windows.Forms.RadioButton();
            this.autoYTD = new System.Windows.Forms.CheckBox();
            this.td60SecButton = new System.Windows.Forms.RadioButton();
            this.td30SecButton = new System.Windows.Forms.RadioButton();
            this.td10SecButton = new System.Windows.Forms.RadioButton();
            this.td1SecButton = new System.Windows.Forms.RadioButton();
            this.savePB = new System.Windows.Forms.Button();
            this.hotSpotBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tdReduced_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tdViewport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.td_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fft_Graph)).BeginInit();
            this.xToolsGroupBox.SuspendLayout();
            this.yToolsGroupBox.SuspendLayout();
            this.toolsGroupBox.SuspendLayout();
            this.redToolsGroupBox.SuspendLayout();
            this.tdToolsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tdReduced_Graph
            // 
            this.tdReduced_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tdReduced_Graph.Location = new System.Drawing.Point(168, 24);
            this.tdReduced_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tdReduced_Graph.Name = "tdReduced_Graph";
            this.tdReduced_Graph.Size = new System.Drawing.Size(1712, 206);
            this.tdReduced_Graph.TabIndex = 0;
            this.tdReduced_Graph.TabStop = false;
            this.tdReduced_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseMoveHotSpot);
            this.tdReduced_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseLeaveHotSpot);
            this.tdReduced_Graph.ViewPortChanged += new ChartDirector.WinViewPortEventHandler(this.tdReduced_Graph_ViewPortChanged);
            this.tdReduced_Graph.Click += new System.EventHandler(this.tdReduced_Graph_Click);
            // 
            // tdViewport
            // 
            this.tdViewport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tdViewport.Location = new System.Drawing.Point(168, 840);
            this.tdViewport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tdViewport.Name = "tdViewport";
            this.tdViewport.Size = new System.Drawing.Size(1712, 88);
            this.tdViewport.TabIndex = 1;
            this.tdViewport.TabStop = false;
            this.tdViewport.Viewer = this.tdReduced_Graph;
            // 
            // td_Graph
            // 
            this.td_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.td_Graph.Location = new System.Drawing.Point(168, 232);
            this.td_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.td_Graph.Name = "td_Graph";
            this.td_Graph.Size = new System.Drawing.Size(1712, 206);
            this.td_Graph.TabIndex = 2;
            this.td_Graph.TabStop = false;
            this.td_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseMoveHotSpotTD);
            this.td_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseLeaveHotSpot);
            // 
            // fft_Graph
            // 
            this.fft_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fft_Graph.Location = new System.Drawing.Point(168, 440);
            this.fft_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.fft_Graph.Name = "fft_Graph";
            this.fft_Graph.Size = new System.Drawing.Size(1712, 206);
            this.fft_Graph.TabIndex = 3;
            this.fft_Graph.TabStop = false;
            // 
            // xToolsGroupBox
            // 
            this.xToolsGroupBox.Controls.Add(this.XzoomInPB);
            this.xToolsGroupBox.Controls.Add(this.XzoomFullPB);
            this.xToolsGroupBox.Controls.Add(this.pointerPB);
            this.xToolsGroupBox.Controls.Add(this.XzoomOutPB);
            this.xToolsGroupBox.Location = new System.Drawing.Point(8, 104);
            this.xToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xToolsGroupBox.Name = "xToolsGroupBox";
            this.xToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xToolsGroupBox.Size = new System.Drawing.Size(136, 184);
            this.xToolsGroupBox.TabIndex = 33;
            this.xToolsGroupBox.TabStop = false;
            this.xToolsGroupBox.Text = "X-Axis Tools";
            // 
            // XzoomInPB
            // 
            this.XzoomInPB.Appearance = System.Windows.Forms.Appearance.Button;
            this.XzoomInPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.XzoomInPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.XzoomInPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.XzoomInPB.Location = new System.Drawing.Point(8, 64);
            this.XzoomInPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.XzoomInPB.Name = "XzoomInPB";
            this.XzoomInPB.Size = new System.Drawing.Size(120, 32);
            this.XzoomInPB.TabIndex = 5;
            this.XzoomInPB.Text = "Zoom In";
            this.XzoomInPB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.XzoomInPB.CheckedChanged += new System.EventHandler(this.XzoomInPB_CheckedChanged);
            // 
            // XzoomFullPB
            // 
            this.XzoomFullPB.Appearance = System.Windows.Forms.Appearance.Button;
            this.XzoomFullPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.XzoomFullPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.XzoomFullPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.XzoomFullPB.Location = new System.Drawing.Point(8, 144);
            this.XzoomFullPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.XzoomFullPB.Name = "XzoomFullPB";
            this.XzoomFullPB.Size = new System.Drawing.Size(120, 32);
            this.XzoomFullPB.TabIndex = 7;
            this.XzoomFullPB.Text = "Zoom Full";
            this.XzoomFullPB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.XzoomFullPB.CheckedChanged += new System.EventHandler(this.XzoomFullPB_CheckedChanged);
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
            this.pointerPB.Size = new System.Drawing.Size(120, 32);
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
            this.XzoomOutPB.Location = new System.Drawing.Point(8, 104);
            this.XzoomOutPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.XzoomOutPB.Name = "XzoomOutPB";
            this.XzoomOutPB.Size = new System.Drawing.Size(120, 32);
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
            this.yToolsGroupBox.Location = new System.Drawing.Point(8, 296);
            this.yToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.yToolsGroupBox.Name = "yToolsGroupBox";
            this.yToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.yToolsGroupBox.Size = new System.Drawing.Size(136, 184);
            this.yToolsGroupBox.TabIndex = 31;
            this.yToolsGroupBox.TabStop = false;
            this.yToolsGroupBox.Text = "Y-Axis Tools";
            // 
            // autoY
            // 
            this.autoY.Location = new System.Drawing.Point(16, 144);
            this.autoY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.autoY.Name = "autoY";
            this.autoY.Size = new System.Drawing.Size(128, 32);
            this.autoY.TabIndex = 33;
            this.autoY.Text = "Auto Scale";
            this.autoY.UseVisualStyleBackColor = true;
            this.autoY.CheckedChanged += new System.EventHandler(this.autoY_CheckedChanged);
            // 
            // YzoomFullPB
            // 
            this.YzoomFullPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YzoomFullPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.YzoomFullPB.Location = new System.Drawing.Point(8, 104);
            this.YzoomFullPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.YzoomFullPB.Name = "YzoomFullPB";
            this.YzoomFullPB.Size = new System.Drawing.Size(120, 32);
            this.YzoomFullPB.TabIndex = 32;
            this.YzoomFullPB.Text = "Zoom Full";
            this.YzoomFullPB.UseVisualStyleBackColor = true;
            this.YzoomFullPB.Click += new System.EventHandler(this.YzoomFullPB_Click);
            // 
            // YzoomOutPB
            // 
            this.YzoomOutPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YzoomOutPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.YzoomOutPB.Location = new System.Drawing.Point(8, 64);
            this.YzoomOutPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.YzoomOutPB.Name = "YzoomOutPB";
            this.YzoomOutPB.Size = new System.Drawing.Size(120, 32);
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
            this.YzoomInPB.Size = new System.Drawing.Size(120, 32);
            this.YzoomInPB.TabIndex = 30;
            this.YzoomInPB.Text = "Zoom In";
            this.YzoomInPB.UseVisualStyleBackColor = true;
            this.YzoomInPB.Click += new System.EventHandler(this.YzoomInPB_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(16, 24);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 32);
            this.CloseButton.TabIndex = 34;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // toolsGroupBox
            // 
            this.toolsGroupBox.Controls.Add(this.redToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.tdToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.xToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.CloseButton);
            this.toolsGroupBox.Controls.Add(this.savePB);
            this.toolsGroupBox.Controls.Add(this.yToolsGroupBox);
            this.toolsGroupBox.Location = new System.Drawing.Point(8, 8);
            this.toolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolsGroupBox.Name = "toolsGroupBox";
            this.toolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolsGroupBox.Size = new System.Drawing.Size(152, 960);
            this.toolsGroupBox.TabIndex = 35;
            this.toolsGroupBox.TabStop = false;
            this.toolsGroupBox.Text = "Tools";
            // 
            // redToolsGroupBox
            // 
            this.redToolsGroupBox.Controls.Add(this.hideStats);
            this.redToolsGroupBox.Controls.Add(this.hideTagsRed);
            this.redToolsGroupBox.Location = new System.Drawing.Point(4, 488);
            this.redToolsGroupBox.Name = "redToolsGroupBox";
            this.redToolsGroupBox.Size = new System.Drawing.Size(144, 120);
            this.redToolsGroupBox.TabIndex = 40;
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
            // hideTagsRed
            // 
            this.hideTagsRed.Location = new System.Drawing.Point(16, 32);
            this.hideTagsRed.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hideTagsRed.Name = "hideTagsRed";
            this.hideTagsRed.Size = new System.Drawing.Size(120, 40);
            this.hideTagsRed.TabIndex = 36;
            this.hideTagsRed.Text = "Hide Tags";
            this.hideTagsRed.UseVisualStyleBackColor = true;
            this.hideTagsRed.CheckedChanged += new System.EventHandler(this.hideTagsRed_CheckedChanged);
            // 
            // tdToolsGroupBox
            // 
            this.tdToolsGroupBox.Controls.Add(this.hideTags);
            this.tdToolsGroupBox.Controls.Add(this.td5SecButton);
            this.tdToolsGroupBox.Controls.Add(this.autoYTD);
            this.tdToolsGroupBox.Controls.Add(this.td60SecButton);
            this.tdToolsGroupBox.Controls.Add(this.td30SecButton);
            this.tdToolsGroupBox.Controls.Add(this.td10SecButton);
            this.tdToolsGroupBox.Controls.Add(this.td1SecButton);
            this.tdToolsGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tdToolsGroupBox.Location = new System.Drawing.Point(8, 608);
            this.tdToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tdToolsGroupBox.Name = "tdToolsGroupBox";
            this.tdToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tdToolsGroupBox.Size = new System.Drawing.Size(136, 304);
            this.tdToolsGroupBox.TabIndex = 37;
            this.tdToolsGroupBox.TabStop = false;
            this.tdToolsGroupBox.Text = "Time Domain";
            // 
            // hideTags
            // 
            this.hideTags.Location = new System.Drawing.Point(16, 256);
            this.hideTags.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hideTags.Name = "hideTags";
            this.hideTags.Size = new System.Drawing.Size(112, 32);
            this.hideTags.TabIndex = 13;
            this.hideTags.Text = "Hide Tags";
            this.hideTags.UseVisualStyleBackColor = true;
            this.hideTags.CheckedChanged += new System.EventHandler(this.hideTags_CheckedChanged);
            // 
            // td5SecButton
            // 
            this.td5SecButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.td5SecButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.td5SecButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.td5SecButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.td5SecButton.Location = new System.Drawing.Point(8, 64);
            this.td5SecButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.td5SecButton.Name = "td5SecButton";
            this.td5SecButton.Size = new System.Drawing.Size(120, 32);
            this.td5SecButton.TabIndex = 10;
            this.td5SecButton.Text = "5 Sec. Window";
            this.td5SecButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.td5SecButton.CheckedChanged += new System.EventHandler(this.td5SecButton_CheckedChanged);
            // 
            // autoYTD
            // 
            this.autoYTD.Location = new System.Drawing.Point(16, 224);
            this.autoYTD.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.autoYTD.Name = "autoYTD";
            this.autoYTD.Size = new System.Drawing.Size(112, 32);
            this.autoYTD.TabIndex = 9;
            this.autoYTD.Text = "Auto Scale";
            this.autoYTD.UseVisualStyleBackColor = true;
            this.autoYTD.CheckedChanged += new System.EventHandler(this.autoYTD_CheckedChanged);
            // 
            // td60SecButton
            // 
            this.td60SecButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.td60SecButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.td60SecButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.td60SecButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.td60SecButton.Location = new System.Drawing.Point(8, 184);
            this.td60SecButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.td60SecButton.Name = "td60SecButton";
            this.td60SecButton.Size = new System.Drawing.Size(120, 32);
            this.td60SecButton.TabIndex = 8;
            this.td60SecButton.Text = "60 Sec. Window";
            this.td60SecButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.td60SecButton.CheckedChanged += new System.EventHandler(this.td60SecButton_CheckedChanged);
            // 
            // td30SecButton
            // 
            this.td30SecButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.td30SecButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.td30SecButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.td30SecButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.td30SecButton.Location = new System.Drawing.Point(8, 144);
            this.td30SecButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.td30SecButton.Name = "td30SecButton";
            this.td30SecButton.Size = new System.Drawing.Size(120, 32);
            this.td30SecButton.TabIndex = 7;
            this.td30SecButton.Text = "30 Sec. Window";
            this.td30SecButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.td30SecButton.CheckedChanged += new System.EventHandler(this.td30SecButton_CheckedChanged);
            // 
            // td10SecButton
            // 
            this.td10SecButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.td10SecButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.td10SecButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.td10SecButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.td10SecButton.Location = new System.Drawing.Point(8, 104);
            this.td10SecButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.td10SecButton.Name = "td10SecButton";
            this.td10SecButton.Size = new System.Drawing.Size(120, 32);
            this.td10SecButton.TabIndex = 6;
            this.td10SecButton.Text = "10 Sec. Window";
            this.td10SecButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.td10SecButton.CheckedChanged += new System.EventHandler(this.td10SecButton_CheckedChanged);
            // 
            // td1SecButton
            // 
            this.td1SecButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.td1SecButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.td1SecButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.td1SecButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.td1SecButton.Location = new System.Drawing.Point(8, 24);
            this.td1SecButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.td1SecButton.Name = "td1SecButton";
            this.td1SecButton.Size = new System.Drawing.Size(120, 32);
            this.td1SecButton.TabIndex = 5;
            this.td1SecButton.Text = "1 Sec. Window";
            this.td1SecButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.td1SecButton.CheckedChanged += new System.EventHandler(this.td1SecButton_CheckedChanged);
            // 
            // savePB
            // 
            this.savePB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.savePB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.savePB.Location = new System.Drawing.Point(16, 64);
            this.savePB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.savePB.Name = "savePB";
            this.savePB.Size = new System.Drawing.Size(120, 32);
            this.savePB.TabIndex = 36;
            this.savePB.Text = "SaveAs";
            this.savePB.Click += new System.EventHandler(this.savePB_Click);
            // 
            // hotSpotBox
            // 
            this.hotSpotBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hotSpotBox.Location = new System.Drawing.Point(8, 976);
            this.hotSpotBox.Multiline = true;
            this.hotSpotBox.Name = "hotSpotBox";
            this.hotSpotBox.Size = new System.Drawing.Size(128, 20);
            this.hotSpotBox.TabIndex = 36;
            this.hotSpotBox.TabStop = false;
            this.hotSpotBox.Visible = false;
            // 
            // frmTDwFFT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1894, 999);
            this.Controls.Add(this.hotSpotBox);
            this.Controls.Add(this.toolsGroupBox);
            this.Controls.Add(this.fft_Graph);
            this.Controls.Add(this.td_Graph);
            this.Controls.Add(this.tdViewport);
            this.Controls.Add(this.tdReduced_Graph);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1910, 1038);
            this.Name = "frmTDwFFT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmTDwFFT";
            this.Load += new System.EventHandler(this.frmTDwFFT_Load);
            this.ResizeEnd += new System.EventHandler(this.frmTDwFFT_ResizeEnd);
            this.Resize += new System.EventHandler(this.frmTDwFFT_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.tdReduced_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tdViewport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.td_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fft_Graph)).EndInit();
            this.xToolsGroupBox.ResumeLayout(false);
            this.yToolsGroupBox.ResumeLayout(false);
            this.toolsGroupBox.ResumeLayout(false);
            this.redToolsGroupBox.ResumeLayout(false);
            this.tdToolsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            }
        }
    }

/*
 * Shows a recording as four time-series line graphs (RMS, legacy RMS, peak and true RMS) above a
 * full-range viewport strip, beside three 3-D surface waterfalls built from the X, Y and Z FFT
 * buffers in DataFile. Load sizes the window, restores options from Configuration.graph_opts and
 * calls updateScreen, whose updateViewPort calls raise mainGraph_ViewPortChanged; that handler
 * draws each line graph through drawChart, keeps the four viewports in step and redraws the
 * waterfalls. One tracking index, redXMarker, is shared by every graph: trackLineLegend writes it,
 * and clicks, cursor keys and viewport changes move it. drawWaterfallChart centres a block of
 * analysisWindow minutes of rows on that index, and drawChart shades the line-graph time outside
 * that block. The state is held in static fields, so it is shared by all instances of the form and
 * kept between openings, and updateWaterfallPlots decides whether the waterfalls are redrawn.
 */
namespace NewInfoCenterApp
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ChartDirector;

    /// <summary>
    /// The form owns only display state; the sample data, time axis, tags and FFT rows are all read
    /// from the static DataFile, and the user options are read from and written back to
    /// Configuration.graph_opts.
    /// </summary>
    public class frmWaterfall_Test : Form
    {
        // These are "sticky" variables that are used to keep track of what is on the Red Graphs before going to a waterfall graph
        // This makes it possible move the tracking line using the keyboard or by clicking on the graphs
        // These also keep track of when the screen or the font size are changed
        private static bool firstScreenUpdate = true;
        /// <summary>
        /// While true, updateBasePlots returns without drawing, so checkbox handlers fired during
        /// start-up do not redraw the line graphs; Load clears it after the checkboxes are
        /// restored.
        /// </summary>
        private static bool startupDelay = true;
        /// <summary>
        /// Holds an absolute index into DataFile.mainXAxis, not an offset inside the current
        /// viewport; subtract xAxisMinIdx to get the position within the visible slice.
        /// </summary>
        private static int redXMarker = 0;      // Keeps track of where the tracking line was on the Red Graphs

        // This keeps track of the analysis window selected by the user
        private static int analysisWindow = 1;

        /// <summary>
        /// Only when this is true do the Y-zoom, click, window-size and viewport handlers redraw
        /// the three waterfalls; updateScreen sets it false for the first three line graphs and
        /// true just before the last one, so the surfaces are built once per full refresh.
        /// </summary>
        private static bool updateWaterfallPlots = false;

        // These keep track of the graph sizes
        private static int mainGraphHeight;
        /// <summary>
        /// Recomputed by setScreenLayout on every resize and used as the pixel size of each new
        /// XYChart, SurfaceChart and of the saved composite image.
        /// </summary>
        private static int mainGraphWidth;
        private static int waterfallGraphHeight;
        private static int waterfallGraphWidth;

        // These keep track of the start and stop index offsets for the XAsis used to plot the data
        private static int xAxisMinIdx;
        /// <summary>
        /// drawChart sets these from the viewport it has just drawn, so they always describe the
        /// most recently drawn line graph; the tracking line and the waterfall row count are both
        /// derived from them.
        /// </summary>
        private static int xAxisMaxIdx;
        /// <summary>
        /// Inclusive count, max minus min plus one, of samples in the visible slice; ProcessCmdKey
        /// uses it as the upper bound when moving the tracking line.
        /// </summary>
        private static int numXAxisPoints;

        // These keep track of Y-Axis maximums, majorTicks, and minorTicks
        private static double yAxisMax;
        /// <summary>
        /// Shared by the line graphs and the waterfall z axis when auto-scaling is off; the Y zoom
        /// buttons keep the major tick at a quarter and the minor tick at an eighth of the maximum.
        /// </summary>
        private static double yAxisMajorTick;
        private static double yAxisMinorTick;

        private GroupBox toolsGroupBox;
        private Button savePB;
        private Button CloseButton;
        private GroupBox xToolsGroupBox;
        private RadioButton XzoomFullPB;
        private RadioButton XzoomInPB;
        private RadioButton pointerPB;
        private RadioButton XzoomOutPB;
        private GroupBox yToolsGroupBox;
        private Button YzoomFullPB;
        private Button YzoomOutPB;
        private Button YzoomInPB;
        /// <summary>
        /// The four line graphs share the same MouseClick, ViewPortChanged and hot-spot handlers,
        /// which tell them apart only through their Name property.
        /// </summary>
        private ChartDirector.WinChartViewer mainLRMS_Graph;
        /// <summary>
        /// Bound to mainTrueRMS_Graph in InitializeComponent, so dragging its selection changes
        /// that graph's viewport, which then propagates to the other three through
        /// mainGraph_ViewPortChanged.
        /// </summary>
        private ChartDirector.WinViewPortControl mainViewport;
        private ChartDirector.WinChartViewer mainTrueRMS_Graph;
        private ChartDirector.WinChartViewer mainPeak_Graph;
        private ChartDirector.WinChartViewer mainRMS_Graph;
        /// <summary>
        /// The three waterfall viewers are never scrolled or zoomed themselves; drawWaterfallChart
        /// replaces their Chart whenever the tracking line or window size changes.
        /// </summary>
        private ChartDirector.WinChartViewer xWaterfall_Graph;
        private ChartDirector.WinChartViewer yWaterfall_Graph;
        private ChartDirector.WinChartViewer zWaterfall_Graph;
        private GroupBox tdToolsGroupBox;
        private RadioButton wf5MinButton;
        private CheckBox autoYWaterfall;
        private RadioButton wfFullButton;
        private RadioButton wf10MinButton;
        private RadioButton wf1MinButton;
        private CheckBox autoY;
        private GroupBox redToolsGroupBox;
        private CheckBox hideStats;
        private CheckBox hideTags;
        /// <summary>
        /// Hidden multiline box that MainScreen.displayTagHotSpot fills and shows when the mouse is
        /// over a tag hot spot, and that _MouseLeaveHotSpot hides again.
        /// </summary>
        private System.Windows.Forms.TextBox hotSpotBox;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem newTDFFTToolStripMenuItem;

        /// <summary>
        /// Container for components created with it, such as mainViewport; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        public frmWaterfall_Test()
        {
            this.InitializeComponent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {

            this.Close();
        }

        private void frmWaterfall_Test_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void frmWaterfall_Test_Resize(object sender, EventArgs e)
        {
            // The sender is the form itself, so its full outer Size, not the client area, drives
            // the layout.
            Control senderControl = (Control)sender;
            setScreenLayout(senderControl.Size);
        }

        /// <summary>
        /// Order matters here: scaling sets the tool panel width that setScreenLayout measures
        /// from, the axis and marker state must be reset before any chart is drawn, and
        /// firstScreenUpdate stays true until the layout is done so that layout does not draw on
        /// its own.
        /// </summary>
        private void frmWaterfall_Test_Load(object sender, EventArgs e)
        {
            Logging.logFunctionEntry();
            // The window title shows the loaded file name; savePB_Click also builds its default
            // output name from the same field.
            Text = "Waterfall Graphs - " + DataFile.currentFileName;
            adjustForScaling();
            // Copies the main window's maximized state, or otherwise its width and height, so this
            // window opens at the same size; changing the size here fires the Resize handler.
            if (Program.mainScreen.WindowState == FormWindowState.Maximized)
                WindowState = FormWindowState.Maximized;
            else
            {
                WindowState = FormWindowState.Normal;
                this.Width = Program.mainScreen.Size.Width;
                this.Height = Program.mainScreen.Size.Height;
            }

            // Setup the Y-Axis graphical parameters
            yAxisMax = 2.0;
            yAxisMajorTick = 0.5;
            yAxisMinorTick = 0.25;

            // Setup the X-Axis graphical parameters
            xAxisMinIdx = 0;
            // Provisional upper bound covering every record; the first drawChart replaces it with
            // the index at the right edge of the viewport.
            xAxisMaxIdx = (int)DataFile.header.num_rec;

            // Setup the trackline
            redXMarker = 0;

            // Setup for screen management
            firstScreenUpdate = true;
            // Saving the composite image is disabled unless the program is registered or still in
            // its trial period.
            if (!MainScreen.isRegistered && !MainScreen.isTrialPeriod)
                savePB.Enabled = false;

            // Set screen controls to match the current values saved in the sticky configuration variables
            if (Configuration.graph_opts.waterfallTest_hideTagsOnRed)
                hideTags.Checked = true;
            else
                hideTags.Checked = false;

            // Each assignment that changes a box's Checked state raises its CheckedChanged
            // handler, which writes the same value back to Configuration and calls
            // updateBasePlots, or for autoYWaterfall tries to redraw the waterfalls, which is
            // skipped while updateWaterfallPlots is false.
            if (Configuration.graph_opts.waterfallTest_hideStatsOnRed)
                hideStats.Checked = true;
            else
                hideStats.Checked = false;

            if (Configuration.graph_opts.waterfallTest_autoWFscale)
                autoYWaterfall.Checked = true;
            else
                autoYWaterfall.Checked = false;

            if (Configuration.graph_opts.waterfallTest_autoREDscale)
                autoY.Checked = true;
            else
                autoY.Checked = false;

            // setup the screen controls
            updateWaterfallPlots = false;
            // From here on updateBasePlots will draw, so later checkbox or window-button changes
            // redraw the line graphs.
            startupDelay = false;

            //setup button selections
            pointerPB.Checked = true;
            // Checking the 1-minute button runs wf1MinButton_CheckedChanged, which sets
            // analysisWindow to 1; the waterfall redraw inside it is skipped because
            // updateWaterfallPlots is still false.
            wf1MinButton.Checked = true;

            // Size and lay out the screen
            setScreenLayout(this.Size);

            // Cleared only after the first layout, so that resizes from now on also call
            // updateScreen and redraw every chart at the new size.
            firstScreenUpdate = false;

            // Draws all four line graphs, the viewport strip and, through the last viewport
            // change, the three waterfalls.
            updateScreen();
            Logging.logFunctionExit();
        }

        /// <summary>
        /// Stacks the four line graphs in the left column and the three waterfalls in the right
        /// column, both starting at the top of the tool panel, and parks the 88-pixel viewport
        /// strip at the bottom of the left column.
        /// </summary>
        private void setScreenLayout (Size s)
        {
            // Adjust the height of the tools groupbox based on the change in height of the form
            toolsGroupBox.Height = s.Height - toolsGroupBox.Top - Scaling.windowBottomMargin;

            // Adjust the size and positions of the Main Graphs
            // Vertical Spacing is height of toolsGroupBox (and the whole window) minus the height of the view port
            mainViewport.Top = toolsGroupBox.Bottom - 88 - 5;       // The 88 is the graph size and the 5 is the vertical spacing
            // Every graph's left edge is placed 5 pixels right of the tool panel, so the panel
            // width set by adjustForScaling moves the whole layout.
            mainViewport.Left = toolsGroupBox.Right + 5;            // The 5 is the horizontal spacing

            // Four graphs share the height between the panel top and the viewport top, less 20
            // pixels for the three 5-pixel gaps and slack; for example, with the panel from 32 to
            // 960 the viewport top is 867 and each graph gets (867 - 32 - 20) / 4 = 203 pixels.
            mainGraphHeight = (mainViewport.Top - toolsGroupBox.Top - 20) / 4;
            // The left column takes 45% of the width beyond the tool panel; a 1910-pixel form with
            // a 152-pixel panel gives (1910 - 152 - 10) * 0.45 = 786 pixels after truncation.
            mainGraphWidth = (int)((s.Width - toolsGroupBox.Width - 10) * 0.45);

            mainRMS_Graph.Left = toolsGroupBox.Right + 5;        // The 5 is the horizontal spacing
            mainRMS_Graph.Top = toolsGroupBox.Top;
            mainRMS_Graph.Height = mainGraphHeight;
            mainRMS_Graph.Width = mainGraphWidth;

            mainLRMS_Graph.Left = toolsGroupBox.Right + 5;        // The 5 is the horizontal spacing
            mainLRMS_Graph.Top = mainRMS_Graph.Top + mainGraphHeight + 5;                  // The 5 is the vertical spacing
            mainLRMS_Graph.Height = mainGraphHeight;
            mainLRMS_Graph.Width = mainGraphWidth;

            mainPeak_Graph.Left = toolsGroupBox.Right + 5;        // The 5 is the horizontal spacing
            mainPeak_Graph.Top = mainLRMS_Graph.Top + mainGraphHeight + 5;                  // The 5 is the vertical spacing
            mainPeak_Graph.Height = mainGraphHeight;
            mainPeak_Graph.Width = mainGraphWidth;

            mainTrueRMS_Graph.Left = toolsGroupBox.Right + 5;        // The 5 is the horizontal spacing
            mainTrueRMS_Graph.Top = mainPeak_Graph.Top + mainGraphHeight + 5;                  // The 5 is the vertical spacing
            mainTrueRMS_Graph.Height = mainGraphHeight;
            mainTrueRMS_Graph.Width = mainGraphWidth;

            // Adjust the size and positions of the Waterfall Graphs
            int xOffset = mainGraphWidth + mainRMS_Graph.Location.X + 5;
            // The three waterfalls split the same vertical span as the tool panel, minus 5 pixels
            // each for the gaps between them.
            int graphHeight = ((s.Height - toolsGroupBox.Top - Scaling.windowBottomMargin) / 3) - 5;
            waterfallGraphHeight = graphHeight;
            // The right column takes 53% of the remaining width, so the two columns together use
            // 98% and leave room for the gaps; the same 1910-pixel form gives 923 pixels.
            waterfallGraphWidth = (int)((s.Width - toolsGroupBox.Width - 15) * .53);

            xWaterfall_Graph.Top = toolsGroupBox.Top;
            xWaterfall_Graph.Left = xOffset;
            xWaterfall_Graph.Height = waterfallGraphHeight;
            xWaterfall_Graph.Width = waterfallGraphWidth;

            yWaterfall_Graph.Top = xWaterfall_Graph.Top + waterfallGraphHeight + 5;
            yWaterfall_Graph.Left = xOffset;
            yWaterfall_Graph.Height = waterfallGraphHeight;
            yWaterfall_Graph.Width = waterfallGraphWidth;

            zWaterfall_Graph.Top = yWaterfall_Graph.Top + waterfallGraphHeight + 5;
            zWaterfall_Graph.Left = xOffset;
            zWaterfall_Graph.Height = waterfallGraphHeight;
            zWaterfall_Graph.Width = waterfallGraphWidth;

            // During Load this is skipped, and Load calls updateScreen itself once the layout is
            // complete.
            if (!firstScreenUpdate)
                updateScreen();
        }

        // Update the display
        private void updateScreen()
        {

            // Each updateViewPort call raises that viewer's ViewPortChanged event, so the actual
            // drawing happens in mainGraph_ViewPortChanged and drawChart; this method only orders
            // those calls.
            Logging.logFunctionEntry();
            // Update graphs here to make sure they are all the right size
            updateWaterfallPlots = false;

            // Each line graph is reset to show the full time range before its viewport is
            // refreshed, which also resets any earlier zoom.
            initChartViewer(mainRMS_Graph);
            mainRMS_Graph.updateViewPort(true, true);

            initChartViewer(mainLRMS_Graph);
            mainLRMS_Graph.updateViewPort(true, true);

            initChartViewer(mainPeak_Graph);
            mainPeak_Graph.updateViewPort(true, true);

            initChartViewer(mainTrueRMS_Graph);

            // Turned on just before the last viewport refresh, so only that ViewPortChanged call
            // builds the three waterfalls instead of all four calls doing so.
            updateWaterfallPlots = true;
            mainTrueRMS_Graph.updateViewPort(true, true);

            // The viewport strip is rebuilt last, once mainTrueRMS_Graph has its full range and
            // current sizes.
            drawFullChart(mainViewport, mainTrueRMS_Graph);
            Logging.logFunctionExit();
        }

        // Common setup for all of the red graphs
        private void initChartViewer(WinChartViewer viewer)
        {
            // Initialize the WinChartViewer parameters
            viewer.setFullRange("x", DataFile.mainXAxis[0], DataFile.mainXAxis[DataFile.mainXAxis.Length - 1]);
            // Sets the scrollable x range to the first and last time stamps and shows all of it;
            // with 5000 samples the zoom-in limit below works out to 10 / 5000 = 0.002 of the full
            // width.
            viewer.ViewPortWidth = 1;
            viewer.ViewPortLeft = 0;

            // NOTE: called 10 so it will be displaying at least 10 points of measured data
            viewer.ZoomInWidthLimit = (double)10 / DataFile.mainXAxis.Length;
            // Each mouse-wheel step zooms by a factor of 1.1.
            viewer.MouseWheelZoomRatio = 1.1;

            // Setting this when it is not already checked runs pointerPB_CheckedChanged, which
            // puts every line graph back into scroll-on-drag mode after the reset.
            pointerPB.Checked = true;
        }

        private void drawChart(WinChartViewer viewer)
        {
            // Sized from the file header so that MainScreen.addTagsToGraph can fill one mark and
            // one label per tag; n receives how many it actually used.
            string[] tagStrs = new string[(int)DataFile.header.num_tags];
            Mark[] m = new Mark[(int)DataFile.header.num_tags];
            int n = 0;

            Logging.logFunctionEntry();

            int redDataCount = 0;

            // Converts the viewer's viewport edges, as fractions of the full range, into dates,
            // then into sample indices on DataFile.mainXAxis.
            DateTime viewPortStartDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));
            DateTime viewPortEndDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft + viewer.ViewPortWidth));
            // bSearch gives a fractional position, so the start is rounded down and the end up to
            // include every sample touching the viewport; positions 10.3 and 20.7 become indices
            // 10 to 21, twelve points.
            int viewPortStartIndex = (int)Math.Floor(Chart.bSearch(DataFile.mainXAxis, viewPortStartDate));
            xAxisMinIdx = viewPortStartIndex;
            int viewPortEndIndex = (int)Math.Ceiling(Chart.bSearch(DataFile.mainXAxis, viewPortEndDate));
            xAxisMaxIdx = viewPortEndIndex;

            int numActivePoints = viewPortEndIndex - viewPortStartIndex + 1;
            numXAxisPoints = numActivePoints;
            // Every series is sliced to the same start and count, so the time stamps and all data
            // arrays stay aligned index for index with the visible slice.
            DateTime[] timeStamps = (DateTime[])Chart.arraySlice(DataFile.mainXAxis, viewPortStartIndex, numActivePoints);
            double[] xAxisData = (double[])Chart.arraySlice(DataFile.xRMS, viewPortStartIndex, numActivePoints);
            double[] yAxisData = (double[])Chart.arraySlice(DataFile.yRMS, viewPortStartIndex, numActivePoints);
            double[] zAxisData = (double[])Chart.arraySlice(DataFile.zRMS, viewPortStartIndex, numActivePoints);
            double[] resultantData = (double[])Chart.arraySlice(DataFile.resultantRMS, viewPortStartIndex, numActivePoints);
            double[] xLegacyData = (double[])Chart.arraySlice(DataFile.xLRMS, viewPortStartIndex, numActivePoints);
            double[] yLegacyData = (double[])Chart.arraySlice(DataFile.yLRMS, viewPortStartIndex, numActivePoints);
            double[] zLegacyData = (double[])Chart.arraySlice(DataFile.zLRMS, viewPortStartIndex, numActivePoints);
            double[] resultantLegacyData = (double[])Chart.arraySlice(DataFile.resultantLRMS, viewPortStartIndex, numActivePoints);
            double[] xPeakData = (double[])Chart.arraySlice(DataFile.xPeak, viewPortStartIndex, numActivePoints);
            double[] yPeakData = (double[])Chart.arraySlice(DataFile.yPeak, viewPortStartIndex, numActivePoints);
            double[] zPeakData = (double[])Chart.arraySlice(DataFile.zPeak, viewPortStartIndex, numActivePoints);
            double[] resultantPeakData = (double[])Chart.arraySlice(DataFile.resultantPeak, viewPortStartIndex, numActivePoints);
            double[] trueData = (double[])Chart.arraySlice(DataFile.tRMS, viewPortStartIndex, numActivePoints);

            // Create an XYChart object of size mainGraphWidth x mainGraphHeight pixels
            XYChart c = new XYChart(mainGraphWidth, mainGraphHeight);

            // Set the plotarea using the scaled margins
            c.setPlotArea(Scaling.plotLeftMargin2, Scaling.plotTopMargin1, mainGraphWidth - Scaling.plotRightMargin2,
                mainGraphHeight - Scaling.plotBottomMargin1, c.linearGradientColor(0, 0, 0, mainGraphHeight, 0xf0f5ff, 0xa0bdff),
                -1, Chart.Transparent, 0xffffff, 0xffffff);

            // Keeps lines from being drawn outside the plot area when the y axis is fixed below
            // the data maximum.
            c.setClipping();

            // Add a legend box at the top of the plot area
            c.getLegend().setLineStyleKey();
            c.getLegend().setFontSize(Scaling.axisLegendFontSize);

            // general axis property
            c.xAxis().setColors(Chart.Transparent);
            c.yAxis().setColors(Chart.Transparent);
            c.xAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            c.yAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            c.xAxis2().setColors(Chart.Transparent);

            // Add a line layer to the chart
            LineLayer lineLayer = c.addLineLayer2();
            lineLayer.setLineWidth(1);
            lineLayer.setFastLineMode();
            lineLayer.setXData(timeStamps);

            // The chart content is picked by the viewer's Name, so these strings must match the
            // names set in InitializeComponent or the graph is drawn with no data.
            switch (viewer.Name)
            {
                // Main RMS Graph
                case "mainRMS_Graph":
                    c.addTitle("RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    lineLayer.addDataSet(xAxisData, Constants.X_AXIS_COLOR.ToArgb(), "X RMS");
                    lineLayer.addDataSet(yAxisData, Constants.Y_AXIS_COLOR.ToArgb(), "Y RMS");
                    lineLayer.addDataSet(zAxisData, Constants.Z_AXIS_COLOR.ToArgb(), "Z RMS");
                    if (Configuration.config.addResToRMS)
                        lineLayer.addDataSet(resultantData, Constants.RES_COLOR.ToArgb(), "Resultant RMS");

                    // Only the RMS graph carries MainScreen.optsStr, right-aligned 15 pixels from
                    // its right edge.
                    c.addText(mainGraphWidth - 15, 0, MainScreen.optsStr, Scaling.systemFontBold, Scaling.promptFontSize, 0x000000).setAlignment(Chart.TopRight);

                    break;

                case "mainLRMS_Graph":
                    c.addTitle("Legacy RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("Legacy RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    lineLayer.addDataSet(xLegacyData, Constants.X_AXIS_COLOR.ToArgb(), "X LRMS");
                    lineLayer.addDataSet(yLegacyData, Constants.Y_AXIS_COLOR.ToArgb(), "Y LRMS");
                    lineLayer.addDataSet(zLegacyData, Constants.Z_AXIS_COLOR.ToArgb(), "Z LRMS");
                    if (Configuration.config.addResToLRMS)
                        lineLayer.addDataSet(resultantLegacyData, Constants.RES_COLOR.ToArgb(), "Resultant LRMS");

                    break;
                case "mainPeak_Graph":
                    c.addTitle("Peak Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("Peak (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    lineLayer.addDataSet(xPeakData, Constants.X_AXIS_COLOR.ToArgb(), "X Peak");
                    lineLayer.addDataSet(yPeakData, Constants.Y_AXIS_COLOR.ToArgb(), "Y Peak");
                    lineLayer.addDataSet(zPeakData, Constants.Z_AXIS_COLOR.ToArgb(), "Z Peak");
                    if (Configuration.config.addResToPeak)
                        lineLayer.addDataSet(resultantPeakData, Constants.RES_COLOR.ToArgb(), "Resultant Peak");
                    break;
                case "mainTrueRMS_Graph":
                    c.addTitle("True RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("True RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    lineLayer.addDataSet(trueData, Constants.X_AXIS_COLOR.ToArgb(), "True RMS");
                    break;
            }

            // Stats and tags are added only while the matching hide box is clear; both options are
            // stored in Configuration and shared by all four graphs.
            if (!Configuration.graph_opts.waterfallTest_hideStatsOnRed)
                MainScreen.addStatsToGraph(viewer.Name, ref c);

            // Returns how many tag marks were placed, which getNewTagHotspots later needs to build
            // the image map.
            if (!Configuration.graph_opts.waterfallTest_hideTagsOnRed)
                n = MainScreen.addTagsToGraph(viewer, DataFile.tagX, timeStamps, numActivePoints, ref c, ref m, ref tagStrs);

            // Synchronize the x-axis of the data chart with the master chart available in viewportchart
            viewer.syncDateAxisWithViewPort("x", c.xAxis());
            // Ties the chart's x scale to the viewer's current viewport so scrolling and zooming
            // move the axis, and all four graphs show the same span.
            c.yAxis().setTickDensity(30);

            // With auto-scale the y range follows the data; otherwise it is fixed from zero to the
            // shared yAxisMax with the shared tick steps set by the Y zoom buttons.
            if (Configuration.graph_opts.waterfallTest_autoREDscale)
                c.yAxis().setLinearScale();
            else
                c.yAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

            // *** NOTE: THIS IS WHERE DATE FORMATTING IS SELECTED ***
            c.xAxis().setTickDensity(75);

            // Label formats are chosen by the spacing of the axis labels in seconds: 360 days or
            // more shows years, 30 days shows months, 1 day shows days, and anything finer shows
            // time of day to a tenth of a second.
            c.xAxis().setFormatCondition("align", 360 * 86400.0);
            c.xAxis().setLabelFormat("{value|yyyy}");

            c.xAxis().setFormatCondition("align", 30 * 86400.0);
            c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "{value|mmm yyyy}", Chart.AllPassFilter(), "{value|mmm}");

            c.xAxis().setFormatCondition("align", 1 * 86400.0);
            c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "<*block,halign=left*>{value|mmm dd yyyy}", Chart.StartOfMonthFilter(), "{value|mmm dd}");
            c.xAxis().setMultiFormat2(Chart.AllPassFilter(), "{value|dd}");

            c.xAxis().setFormatCondition("else");
            c.xAxis().setMultiFormat(Chart.StartOfDayFilter(), "{value|mmm dd yyyy - hh:nn:ss.f}", Chart.AllPassFilter(), "{value|hh:nn:ss.f}");

            // Converts the analysis window in minutes into a sample count, 360 per minute for
            // overlapped data and 120 otherwise; 5 minutes of overlapped data gives 1800 samples,
            // matching drawWaterfallChart's row count.
            if (DataFile.header.td_overlapped)
            {
                redDataCount = analysisWindow * 60 * 6;
            }
            else
            {
                redDataCount = analysisWindow * 60 * 2;
            }

            // Shading is added only when the visible slice holds more samples than the analysis
            // window, so a slice that fits inside the window is left unshaded.
            if (numActivePoints > redDataCount)
            {
                DateTime start1 = timeStamps[0];
                DateTime start2 = start1;
                DateTime end1 = timeStamps[numActivePoints - 1];
                DateTime end2 = end1;

                // With no tracking position the window is taken from the start of the slice: the
                // first zone is empty and the second shades from sample redDataCount to the end.
                if (redXMarker == 0)
                {
                    end1 = timeStamps[redDataCount];
                    end2 = timeStamps[numActivePoints - 1];
                }
                else
                {
                    // The tracking index is made relative to the slice, and the window is centred
                    // on it; with 1000 visible samples, redDataCount 120 and the marker at 500,
                    // the zones cover samples 0 to 440 and 560 to 999.
                    int markerIdx = redXMarker - viewPortStartIndex;
                    if (markerIdx - (redDataCount / 2) > 0)
                    {
                        if (markerIdx + (redDataCount / 2) < numActivePoints)
                        {
                            start2 = timeStamps[markerIdx - (redDataCount / 2)];
                            end1 = timeStamps[markerIdx + (redDataCount / 2)];
                        }
                        else
                        {
                            // Near the right edge the window is pinned to the last redDataCount
                            // samples; end1 stays at the last stamp, so the second zone is empty.
                            start2 = timeStamps[numActivePoints - redDataCount];
                        }
                    }
                    else
                    {
                        // Near the left edge the window is pinned to the first redDataCount
                        // samples, leaving the first zone empty because start2 still equals
                        // start1.
                        end1 = timeStamps[redDataCount - 1];
                    }
                }
                // Both zones are always added; a zone whose start and end are the same time shades
                // nothing.
                c.xAxis().addZone(Chart.CTime(start1), Chart.CTime(start2), 0xffcc66);
                c.xAxis().addZone(Chart.CTime(end1), Chart.CTime(end2), 0xffcc66);
            }


            // During a mouse move the viewer is presumably drawing its own track line, so the
            // tracking legend is only drawn for other updates; it also writes redXMarker back from
            // this chart's slice.
            if (!viewer.IsInMouseMoveEvent)
            {
                trackLineLegend(c, (redXMarker - xAxisMinIdx));
            }
            // Assigning the chart displays it; the image map can only be built afterwards because
            // it needs the laid-out chart.
            viewer.Chart = c;

            if (!Configuration.graph_opts.waterfallTest_hideTagsOnRed)
            {
                // An empty result means no tag hot spots, in which case the previous image map and
                // cursor are left as they were.
                String hotSpot = MainScreen.getNewTagHotspots(c, m, tagStrs, n);
                if (hotSpot != "")
                {
                    viewer.ImageMap = hotSpot;
                    viewer.HotSpotCursor = System.Windows.Forms.Cursors.Hand;
                }
            }
            Logging.logFunctionExit();
        }

        private void drawFullChart(WinViewPortControl vpc, WinChartViewer viewer)
        {
            Logging.logFunctionEntry();
            // Draws the whole data set at a fixed 88-pixel height as the strip under the line
            // graphs, whose selection box shows the part the graphs are viewing.
            double maxMag = 0.1;

            // Create an XYChart object of size mainGraphWidth x 88 pixels
            XYChart viewPortChart = new XYChart(mainGraphWidth, 88);

            // Set the plotarea at (Scaling.plotLeftMargin2...) 
            viewPortChart.setPlotArea(Scaling.plotLeftMargin2, Scaling.plotTopMargin2, mainGraphWidth - Scaling.plotRightMargin2, 88 - Scaling.plotBottomMargin2, viewPortChart.linearGradientColor(0, 0, 0, 73, 0xf0f5ff, 0xa0bdff), -1, 0x888888, Chart.Transparent, 0xffffff);

            // general axis property
            viewPortChart.xAxis().setColors(Chart.Transparent);
            // Axis labels are drawn at size 1 in white, so the strip shows essentially no readable
            // tick labels.
            viewPortChart.xAxis().setLabelStyle(Scaling.systemFont, 1, 0xffffff);//Set Axis label format
            viewPortChart.yAxis().setLabelStyle(Scaling.systemFont, 1, 0xffffff);
            viewPortChart.xAxis2().setColors(Chart.Transparent);
            // Draws the y axis line in black with transparent ticks.
            viewPortChart.yAxis().setColors(0, 0, -1, -1);

            // Add a line layer to the chart
            LineLayer lineLayer = viewPortChart.addLineLayer();
            lineLayer.setFastLineMode();
            // The strip is built with mainTrueRMS_Graph as the viewer, so only the true RMS series
            // is plotted, even though the switch below can add the other series too.
            viewPortChart.addTitle("ViewPort Graph shows the full True RMS data set. When the X-Axis is Zoomed, highlights section of data shown above.", Scaling.systemFontBold, Scaling.axisFontSize);

            // By default, the lineLayer.setXData() command accepts array of values and assume they are sequential
            // starting from zero. We can also pass an array of dates to create a time chart.
            lineLayer.setXData(DataFile.mainXAxis);

            // Add the data sets for the selected graph
            switch (viewer.Name)
            {
                // Main RMS Graph
                case "mainRMS_Graph":
                    lineLayer.addDataSet(DataFile.xRMS, Constants.X_AXIS_COLOR.ToArgb());
                    lineLayer.addDataSet(DataFile.yRMS, Constants.Y_AXIS_COLOR.ToArgb());
                    lineLayer.addDataSet(DataFile.zRMS, Constants.Z_AXIS_COLOR.ToArgb());
                    if (Configuration.config.addResToRMS)
                        lineLayer.addDataSet(DataFile.resultantRMS, Constants.RES_COLOR.ToArgb());
                    break;

                case "mainLRMS_Graph":
                    lineLayer.addDataSet(DataFile.xLRMS, Constants.X_AXIS_COLOR.ToArgb());
                    lineLayer.addDataSet(DataFile.yLRMS, Constants.Y_AXIS_COLOR.ToArgb());
                    lineLayer.addDataSet(DataFile.zLRMS, Constants.Z_AXIS_COLOR.ToArgb());
                    if (Configuration.config.addResToLRMS)
                        lineLayer.addDataSet(DataFile.resultantLRMS, Constants.RES_COLOR.ToArgb());
                    break;
                case "mainPeak_Graph":
                    lineLayer.addDataSet(DataFile.xPeak, Constants.X_AXIS_COLOR.ToArgb());
                    lineLayer.addDataSet(DataFile.yPeak, Constants.Y_AXIS_COLOR.ToArgb());
                    lineLayer.addDataSet(DataFile.zPeak, Constants.Z_AXIS_COLOR.ToArgb());
                    if (Configuration.config.addResToPeak)
                        lineLayer.addDataSet(DataFile.resultantPeak, Constants.RES_COLOR.ToArgb());
                    break;
                case "mainTrueRMS_Graph":
                    lineLayer.addDataSet(DataFile.tRMS, Constants.X_AXIS_COLOR.ToArgb());
                    break;
            }
            // The date scale spans viewport positions 0 to 1, the full range set in
            // initChartViewer, so the strip is independent of the current zoom.
            viewPortChart.xAxis().setDateScale(viewer.getValueAtViewPort("x", 0), viewer.getValueAtViewPort("x", 1));
            viewPortChart.xAxis().setTickDensity(75);

            // Set Tags equal to on or off setting in mainscreen
            if (!Configuration.graph_opts.waterfallTest_hideTagsOnRed)
                MainScreen.addTagsToViewPort(DataFile.tagX, ref viewPortChart);

            // The y range is taken from the true RMS data even when another series is drawn.
            viewPortChart.yAxis().setRounding(true, true);
            // The maximum is truncated to one decimal and raised by 0.1 so the top of the scale
            // sits just above the peak; a maximum of 1.234 gives 12, then 1.2, then 1.3.
            maxMag = DataFile.tRMS.Max();
            maxMag = (ushort)(maxMag * 10) / (double)10.0;
            maxMag = maxMag + (double)0.1;
            viewPortChart.yAxis().setLinearScale(0, maxMag);

            // Assigning the chart to the viewport control makes it draw the strip with the
            // selection box for its linked viewer.
            vpc.Chart = viewPortChart;

            Logging.logFunctionExit();
        }

        private void drawWaterfallChart(WinChartViewer viewer)
        {
            // Builds one surface chart from a block of FFT rows: time along y, the values from
            // DataFile.xWaterFall along x, and magnitude as z and colour, for the axis chosen by
            // the viewer's Name.
            Logging.logFunctionEntry();
            // The x coordinates for every row come from this one shared array; the y values are
            // the row time stamps and the z values the FFT magnitudes.
            double[] xValue = DataFile.xWaterFall;
            // identify the analysis window requested by user and translate to rowCount
            int rowWindow = 60 * (DataFile.header.td_overlapped ? 6 * analysisWindow : 2 * analysisWindow);
            // Figure out how many rows of data we are interested in ...
            int rowCount = (xAxisMaxIdx - xAxisMinIdx) + 1;
            //  ... the smaller of the two dataset are the dataset we are interested in and declare variable
            if (rowCount > rowWindow)
                rowCount = rowWindow;

            // positionIdx index identifies the first row of the waterfall buffer that warrants data representation
            int positionIdx = (int)(redXMarker - (rowWindow / 2));  // centers the analysis window on the tracking line
            // positionRow indexes the time-stamp array DataFile.yWaterFall, one entry per row;
            // positionIdx becomes the matching offset into the flat FFT arrays, which hold 77
            // values per row.
            int positionRow = positionIdx;
            // If the block would run past the last row it is shifted back to end before it; for
            // example 1000 stamps and a 120-row block give a start row of 1000 - 120 - 1 = 879.
            if ((positionRow + rowCount) > DataFile.yWaterFall.Length)
            {
                positionRow = (DataFile.yWaterFall.Length - rowCount) - 1;
                positionIdx = positionRow;
            }


            // A tracking line nearer the start than half a window gives a negative start, which is
            // clamped to row 0; otherwise the row number is scaled to the flat offset, so row 440
            // becomes 33880.
            if (positionIdx < 0)
            {
                positionRow = 0;
                positionIdx = 0;
            }
            else
                positionIdx = positionIdx * 77;
            // Create view of singular yData array
            DateTime[] plotTimeStamps = new DateTime[rowCount]; // Create new billet that is large enough to hold an array of the data we are interested in
            // Copies rowCount consecutive time stamps starting at the chosen row, giving one y
            // value per surface row.
            Array.Copy(DataFile.yWaterFall, positionRow, plotTimeStamps, 0, rowCount); // This copies this segment of the Y-Array into the new billet

            // Create view of singular zData array
            double[] fData = new double[rowCount * 77];

            // This new piece of code get part of waterfall when the view is scrolled
            SurfaceChart viewPortChart = new SurfaceChart(waterfallGraphWidth, waterfallGraphHeight);

            // Determines which view this function is drawing to, and pulls the correct waterfallbuffer ...
            switch (viewer.Name)
            {
                // Each case copies rowCount rows of 77 values from the matching axis buffer,
                // starting at the same offset, so all three waterfalls show the same time block.
                case "xWaterfall_Graph":
                    viewPortChart.addTitle("X-Axis Waterfall Graph", Scaling.systemFontBold, Scaling.titleFontSize);
                    Array.Copy(DataFile.xFFTs, positionIdx, fData, 0, rowCount * 77);
                    break;
                case "yWaterfall_Graph":
                    viewPortChart.addTitle("Y-Axis Waterfall Graph", Scaling.systemFontBold, Scaling.titleFontSize);
                    Array.Copy(DataFile.yFFTs, positionIdx, fData, 0, rowCount * 77);
                    break;
                case "zWaterfall_Graph":
                    viewPortChart.addTitle("Z-Axis Waterfall Graph", Scaling.systemFontBold, Scaling.titleFontSize);
                    Array.Copy(DataFile.zFFTs, positionIdx, fData, 0, rowCount * 77);
                    break;
            }

            // The same scaled label font is used for all three axes.
            viewPortChart.xAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            viewPortChart.yAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            viewPortChart.zAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);

            // Set the center of the plot region and its width x depth x height
            viewPortChart.setPlotRegion((int)(waterfallGraphWidth * 0.50), (int)(waterfallGraphHeight * 0.45), (int)(waterfallGraphWidth * 0.2), waterfallGraphHeight * 2, 120); //x, y, dX, dY

            // Set the elevation and rotation angles to 15 and 55 degrees
            viewPortChart.setViewAngle(15, 55);

            // Set the data to use to plot the chart
            viewPortChart.setData(xValue, Chart.CTime(plotTimeStamps), fData);

            // Set the x-axis to have a tick every 50 units.
            viewPortChart.xAxis().setLinearScale(0, 150, 50, 25);
            // With auto-scale the z range follows the copied data; otherwise it reuses the line
            // graphs' fixed maximum and ticks, so the Y zoom buttons rescale the waterfalls too.
            if (Configuration.graph_opts.waterfallTest_autoWFscale)
                viewPortChart.zAxis().setLinearScale();
            else
                viewPortChart.zAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

            // Six labels are spread evenly along the time axis; the first carries the full date
            // and the rest only the time.
            string[] yAxisOffsetLabel = new string[6];

            // Label positions are at 0, 20, 40, 60 and 80 percent of the block and at its last
            // row; 120 rows give indices 0, 24, 48, 72, 96 and 119.
            DateTime time1 = plotTimeStamps[0];
            DateTime time2 = plotTimeStamps[(int)(rowCount * 0.20)];
            DateTime time3 = plotTimeStamps[(int)(rowCount * 0.40)];
            DateTime time4 = plotTimeStamps[(int)(rowCount * 0.60)];
            DateTime time5 = plotTimeStamps[(int)(rowCount * 0.80)];
            DateTime time6 = plotTimeStamps[rowCount - 1];

            yAxisOffsetLabel[0] = time1.ToString("M/d/yyyy HH:mm.ss.f");
            yAxisOffsetLabel[1] = time2.ToString("HH:mm:ss.f");
            yAxisOffsetLabel[2] = time3.ToString("HH:mm:ss.f");
            yAxisOffsetLabel[3] = time4.ToString("HH:mm:ss.f");
            yAxisOffsetLabel[4] = time5.ToString("HH:mm:ss.f");
            yAxisOffsetLabel[5] = time6.ToString("HH:mm:ss.f");
            // Maps the first and last row times onto the y axis and spreads the six text labels
            // between them in place of computed tick labels.
            viewPortChart.yAxis().setLinearScale2(Chart.CTime(plotTimeStamps[0]), Chart.CTime(plotTimeStamps[rowCount - 1]),
                                                  yAxisOffsetLabel);

            // Set the axis titles
            viewPortChart.xAxis().setTitle("Frequency (Hz))", Scaling.systemFontBold, Scaling.axisTitleFontSize);
            viewPortChart.yAxis().setTitle("Time", Scaling.systemFontBold, Scaling.axisTitleFontSize);
            viewPortChart.zAxis().setTitle("Vibration (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

            // Set color scale values
            double[] colors = {.020, 0xFFFFFF, .030, 0x00FF00, Configuration.config.peak_warning / 100.0 ,0xFFFF00,
                                Configuration.config.peak_error / 100.0, 0xFF0000, yAxisMax, 0x000000};
            // The array lists value and colour pairs; the warning and error thresholds come from
            // Configuration as percentages and are divided by 100, and the top stop is the shared
            // yAxisMax.
            viewPortChart.colorAxis().setColorScale(colors, -1, -1);
            viewPortChart.colorAxis().setLabelStyle(Scaling.systemFont, Scaling.viewPortAxisFontSize);
            viewPortChart.colorAxis().setBoundingBox(0xEEEEEE, 0x444444);

            // The tracking line is marked on the time axis only when its row falls inside the
            // copied block; after clamping at an edge it may lie outside.
            if (((redXMarker - positionRow) >= 0) && ((redXMarker - positionRow) < rowCount))
            {
                Mark m = viewPortChart.yAxis().addMark(Chart.CTime(plotTimeStamps[(redXMarker - positionRow)]), 0, plotTimeStamps[(redXMarker - positionRow)].ToString("HH:mm:ss.f"), Scaling.systemFont, Scaling.tagFontSize);
                m.setAlignment(Chart.Left);
                m.setLineWidth(1);
                m.setDrawOnTop(true);
            }
            // The colour values here include an alpha byte, so they are cast with unchecked to fit
            // in a signed int.
            viewPortChart.setSurfaceAxisGrid(unchecked((int)0xDD000000));

            // The contour lines are semi-transparent white
            viewPortChart.setContourColor(unchecked((int)0x80FFFFFF));

            // Position the color axis near the right side of the plot
            viewPortChart.setColorAxis(waterfallGraphWidth - (int)(Scaling.waterfallLegendOffset * 0.75), (int)(waterfallGraphHeight * 0.50), Chart.Left,
                Scaling.waterfallLegendHeight, Chart.Left).setColorGradient();

            // Output the chart
            viewer.Chart = viewPortChart;

            Logging.logFunctionExit();

        }

        // Draws the tracking line and the legend values at the given index of the graph
        private void trackLineLegend(XYChart c, int xIdx)
        {
            // An index past the end of the time axis draws nothing and leaves redXMarker
            // unchanged.
            if ((xIdx + xAxisMinIdx) >= DataFile.mainXAxis.Length)
                return;

            // Colours follow the legend slots in order: slots 0 to 2 use the X, Y and Z colours
            // and slot 3 the resultant colour, independent of the series colours.
            int[] legendColors = new int[4];
            legendColors[0] = Constants.X_AXIS_COLOR.ToArgb();
            legendColors[1] = Constants.Y_AXIS_COLOR.ToArgb();
            legendColors[2] = Constants.Z_AXIS_COLOR.ToArgb();
            legendColors[3] = Constants.RES_COLOR.ToArgb();

            // This is where the shared tracking index is updated: the slice-relative xIdx is
            // turned back into an absolute index, which every later draw of the line graphs and
            // waterfalls reads.
            redXMarker = xIdx + xAxisMinIdx;

            // Clear the dynamic layer and get the plot area
            DrawArea d = c.initDynamicLayer();
            PlotArea plotArea = c.getPlotArea();

            // Draw the vertical tracking line
            DateTime xValue = DataFile.mainXAxis[redXMarker];
            // The tracking line is drawn on the chart's dynamic layer, which initDynamicLayer
            // cleared, so redrawing it does not rebuild the chart.
            int xCoor = c.getXCoor(Chart.CTime(xValue));
            d.vline(plotArea.getTopY(), plotArea.getBottomY(), xCoor, 0xaaaaaa);

            // Collect the legend entries and mark the data points on the tracking line
            ArrayList legendEntries = new ArrayList();
            // Walks every series of every layer; only named, visible series get a legend entry and
            // a dot where they cross the tracking line.
            for (int i = 0; i < c.getLayerCount(); i++)
            {
                Layer layer = c.getLayerByZ(i);
                for (int j = 0; j < layer.getDataSetCount(); j++)
                {
                    DataSet dataSet = layer.getDataSetByZ(j);
                    string dataName = dataSet.getDataName();
                    int color = dataSet.getDataColor();
                    // Series added without a name, such as the viewport strip's, are skipped.
                    if (!string.IsNullOrEmpty(dataName) && color != Chart.Transparent)
                    {
                        // The value is read at the slice-relative index and shown to two decimals,
                        // or as N/A where the series has no value there.
                        double dataValue = dataSet.getValue(xIdx);
                        legendEntries.Add("<*block*>" + dataSet.getLegendIcon() + " " + dataName + ": " +
                            ((dataValue == Chart.NoValue) ? "N/A" : c.formatValue(dataValue, "{value|2}")) + "<*/*>");

                        // The dot is drawn only when the point's pixel lies inside the plot area,
                        // so values clipped by a fixed y scale get no dot.
                        int yCoor = c.getYCoor(dataSet.getPosition(xIdx), dataSet.getUseYAxis());
                        if ((yCoor >= plotArea.getTopY()) && (yCoor <= plotArea.getBottomY()))
                            d.circle(xCoor, yCoor, 4, 4, color, color);
                    }
                }
            }

            // Draw the time stamp of the tracking line
            string legendText = "<*block,maxWidth=" + plotArea.getWidth() + "*><*block*><*font=Arial Bold*>[" + xValue.ToString("HH:mm:ss.f") + "]<*/*>        ";
            // The tracking time stamp is drawn first at the legend anchor; the series entries are
            // placed to its right.
            TTFText t = d.text(legendText, Scaling.systemFontBold, Scaling.axisLegendFontSize);
            t.draw(Scaling.legendX2, Scaling.legendY2, 0x000000, Chart.BottomLeft);

            // Draw the legend entries, the resultant goes on the right side
            legendEntries.Reverse();
            // Entries are placed at fixed horizontal steps from the legend start; the fourth entry
            // is instead placed against the right edge of the plot area.
            int entry = 0;
            foreach (object legendEntry in legendEntries)
            {
                legendText = legendEntry.ToString();
                t = d.text(legendText, Scaling.systemFontBold, Scaling.axisLegendFontSize);
                if (entry == 3)
                    t.draw(plotArea.getRightX() - Scaling.legendResOffsetX2, Scaling.legendY2, legendColors[entry], Chart.BottomLeft);
                else
                    t.draw(Scaling.legendNextX2 + Scaling.legendOffsetX2 * entry, Scaling.legendY2, legendColors[entry], Chart.BottomLeft);
                entry++;
            }
        }

        // This code manages the tracking line with the arrow keys
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handles cursor keys before the form's normal key routing; the tracking line is moved
            // in slice-relative steps and bounded by 0 and numXAxisPoints - 1.
            bool xTrackLineMoved = false;
            bool cursorKeyUsed = false;
            // Converts the shared absolute index into a position within the visible slice.
            int xIdx = (redXMarker - xAxisMinIdx);

            switch (keyData)
            {
                case Keys.Right:
                    cursorKeyUsed = true;
                    if (xIdx < numXAxisPoints - 1)
                    {
                        xIdx += 1;
                        xTrackLineMoved = true;
                    }
                    break;
                case Keys.Left:
                    cursorKeyUsed = true;
                    if (xIdx > 0)
                    {
                        xIdx -= 1;
                        xTrackLineMoved = true;
                    }
                    break;
                case Keys.Home:
                    cursorKeyUsed = true;
                    if (xIdx > 0)
                    {
                        xIdx = 0;
                        xTrackLineMoved = true;
                    }
                    break;
                case Keys.End:
                    cursorKeyUsed = true;
                    if (xIdx < numXAxisPoints - 1)
                    {
                        xIdx = numXAxisPoints - 1;
                        xTrackLineMoved = true;
                    }
                    break;
                // PageUp moves forward by a fifth of the visible samples and clamps at the last
                // one; with 1000 points, a position of 900 becomes 1100 and is clamped to 999.
                case Keys.PageUp:
                    cursorKeyUsed = true;
                    if (xIdx < numXAxisPoints - 1)
                    {
                        xIdx += numXAxisPoints / 5;
                        if (xIdx > (numXAxisPoints - 1))
                            xIdx = numXAxisPoints - 1;
                        xTrackLineMoved = true;
                    }
                    break;
                // PageDown moves back by a fifth and clamps at zero; with 1000 points, a position
                // of 150 becomes -50 and then 0.
                case Keys.PageDown:
                    cursorKeyUsed = true;
                    if (xIdx > 0)
                    {
                        xIdx -= numXAxisPoints / 5;
                        if (xIdx < 0)
                            xIdx = 0;
                        xTrackLineMoved = true;
                    }
                    break;
            }
            // Only a real move redraws: each line graph's dynamic layer gets the new tracking
            // line, then the waterfalls are rebuilt around it, here without checking
            // updateWaterfallPlots.
            if (xTrackLineMoved)
            {
                // Redrawing only the tracking layer through updateDisplay avoids rebuilding the
                // charts for each key press.
                WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
                foreach (WinChartViewer g in graphs)
                {
                    trackLineLegend((XYChart)g.Chart, xIdx);
                    g.updateDisplay();
                }
                drawWaterfallChart(xWaterfall_Graph);
                drawWaterfallChart(yWaterfall_Graph);
                drawWaterfallChart(zWaterfall_Graph);
            }
            // The handled keys are consumed even when the line did not move, so they do not reach
            // the base handling; all other keys are passed on.
            if (cursorKeyUsed)
                return true;
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        private void savePB_Click(object sender, EventArgs e)
        {
            // The default name drops the last four characters of the data file path, a dot and
            // three-letter extension, and adds a suffix.
            String filePath = DataFile.currentFileName;
            SaveFileDialog saveAs = new SaveFileDialog();
            saveAs.Filter = "PNG (*.png)|*.png|JPG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|BMP (*.bmp)|*.bmp|SVG (*.svg)|*.svg|PDF (*.pdf)|*.pdf";
            saveAs.FileName = filePath.Substring(0, filePath.Length - 4) + "-Waterfall_Screen";

            // Nothing is written if the dialog is cancelled.
            if (saveAs.ShowDialog() != DialogResult.OK) return;
            // The composite is built only when the first line graph has a chart, which is the case
            // once updateScreen has run.
            if (mainRMS_Graph.Chart != null)
            {
                // Stacks the four line graphs and the viewport strip in the left column and the
                // three waterfalls in the right column, 10 pixels from the edges, matching the
                // on-screen arrangement.
                MultiChart m = new MultiChart(mainGraphWidth + waterfallGraphWidth + 25, 3 * (waterfallGraphHeight + 5) + 25);
                m.addChart(10, 10, mainRMS_Graph.Chart);
                m.addChart(10, 10 + mainGraphHeight + 5, mainLRMS_Graph.Chart);
                m.addChart(10, 10 + 2 * (mainGraphHeight + 5), mainPeak_Graph.Chart);
                m.addChart(10, 10 + 3 * (mainGraphHeight + 5), mainTrueRMS_Graph.Chart);
                m.addChart(10, 10 + 4 * (mainGraphHeight + 5), mainViewport.Chart);
                m.addChart(mainGraphWidth + 5, 10, xWaterfall_Graph.Chart);
                m.addChart(mainGraphWidth + 5, 10 + waterfallGraphHeight + 5, yWaterfall_Graph.Chart);
                m.addChart(mainGraphWidth + 5, 10 + 2 * (waterfallGraphHeight + 5), zWaterfall_Graph.Chart);
                m.makeChart(saveAs.FileName);
            }
        }

        private void pointerPB_CheckedChanged(object sender, EventArgs e)
        {
            // A radio button raises CheckedChanged both when checked and when unchecked, so the
            // mouse mode is changed only on the check.
            if (((RadioButton)sender).Checked)
            {
                WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
                foreach (WinChartViewer g in graphs)
                    g.MouseUsage = WinChartMouseUsage.ScrollOnDrag;
            }
        }

        private void XzoomInPB_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
                foreach (WinChartViewer g in graphs)
                    g.MouseUsage = WinChartMouseUsage.ZoomIn;
            }
        }

        private void XzoomOutPB_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
                foreach (WinChartViewer g in graphs)
                    g.MouseUsage = WinChartMouseUsage.ZoomOut;
            }
        }

        /// <summary>
        /// Runs on both checking and unchecking, since it does not test Checked; it resets each
        /// line graph to the full x range and restores pointer mode.
        /// </summary>
        private void XzoomFullPB_CheckedChanged(object sender, EventArgs e)
        {
            WinChartViewer viewer = sender as WinChartViewer;
            WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            foreach (WinChartViewer g in graphs)
            {
                // Setting the viewport to 0 and 1 and calling updateViewPort raises
                // ViewPortChanged, which redraws the chart at full range and updates the shared
                // index bounds.
                g.ViewPortLeft = 0;
                g.ViewPortWidth = 1;
                g.updateViewPort(true, true);

                if (g.Chart != null)
                {
                    // Redraws the tracking line at the same absolute position, now relative to the
                    // full-range slice.
                    trackLineLegend((XYChart)g.Chart, redXMarker - xAxisMinIdx);
                    g.updateDisplay();

                }
                g.MouseUsage = WinChartMouseUsage.ScrollOnDrag;
            }
            // Checking pointerPB unchecks this button in the same group, which raises this handler
            // a second time with the same reset.
            pointerPB.Checked = true;
        }

        private void YzoomInPB_Click(object sender, EventArgs e)
        {
            // The button is ignored while any line graph is inside its ViewPortChanged handling,
            // so a redraw does not start during one already in progress.
            WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            foreach (WinChartViewer g in graphs)
                if (g.IsInViewPortChangedEvent) return;
            // Zoom in stops once the maximum is no longer above 0.1.
            if (yAxisMax > 0.1)
            {
                // Each click lowers the shared maximum by 0.1 and re-derives the ticks; 2.0
                // becomes 1.9, with a major tick of 0.475 and a minor tick of 0.2375.
                yAxisMax = yAxisMax - 0.1;
                yAxisMajorTick = yAxisMax / 4.0;
                yAxisMinorTick = yAxisMax / 8.0;
                Cursor.Current = Cursors.WaitCursor;

                foreach (WinChartViewer g in graphs) drawChart(g);
                // The waterfalls share the same fixed scale, so they are rebuilt too when they are
                // active.
                if (updateWaterfallPlots)
                {
                    drawWaterfallChart(xWaterfall_Graph);
                    drawWaterfallChart(yWaterfall_Graph);
                    drawWaterfallChart(zWaterfall_Graph);
                }
                Cursor.Current = Cursors.Arrow;

            }

        }

        private void YzoomOutPB_Click(object sender, EventArgs e)
        {
            WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            foreach (WinChartViewer g in graphs)
                if (g.IsInViewPortChangedEvent) return;
            // Zoom out stops at 2.0, the value Load and the full-zoom button set.
            if (yAxisMax < 2.0)
            {
                yAxisMax = yAxisMax + 0.1;
                yAxisMajorTick = yAxisMax / 4.0;
                yAxisMinorTick = yAxisMax / 8.0;
                Cursor.Current = Cursors.WaitCursor;
                foreach (WinChartViewer g in graphs) drawChart(g);
                if (updateWaterfallPlots)
                {
                    drawWaterfallChart(xWaterfall_Graph);
                    drawWaterfallChart(yWaterfall_Graph);
                    drawWaterfallChart(zWaterfall_Graph);
                }
                Cursor.Current = Cursors.Arrow;
            }
        }

        private void YzoomFullPB_Click(object sender, EventArgs e)
        {
            WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            foreach (WinChartViewer g in graphs)
                if (g.IsInViewPortChangedEvent) return;
            // Restores the same y scale that Load sets.
            yAxisMax = 2.0;
            yAxisMajorTick = 0.5;
            yAxisMinorTick = 0.25;
            Cursor.Current = Cursors.WaitCursor;
            foreach (WinChartViewer g in graphs) drawChart(g);
            if (updateWaterfallPlots)
            {
                drawWaterfallChart(xWaterfall_Graph);
                drawWaterfallChart(yWaterfall_Graph);
                drawWaterfallChart(zWaterfall_Graph);
            }
            Cursor.Current = Cursors.Arrow;
        }

        // These event handlers keep track of the display parameters in the Red Graphs that
        // should stay "sticky" from one waterfall to the next (or as long as this window is open )
        private void autoY_CheckedChanged(object sender, EventArgs e)
        {
            // The option is saved in Configuration so it is still set the next time the form
            // opens, then the line graphs are redrawn.
            CheckBox cb = (CheckBox)sender;
            Configuration.graph_opts.waterfallTest_autoREDscale = cb.Checked;
            updateBasePlots();
        }

        private void hideTags_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            Configuration.graph_opts.waterfallTest_hideTagsOnRed = cb.Checked;
            updateBasePlots();
            // The viewport strip shows tags as well, so it is rebuilt too; the stats option does
            // not affect it.
            drawFullChart(mainViewport, mainTrueRMS_Graph);
        }
        
        private void hideStats_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            Configuration.graph_opts.waterfallTest_hideStatsOnRed = cb.Checked;
            updateBasePlots();
        }

        private void updateBasePlots()
        {
            // Returns without drawing during start-up; afterwards it rebuilds all four line
            // graphs, which also redraws their tracking lines and shaded windows.
            if (startupDelay)
                return;
            WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            foreach (WinChartViewer g in graphs) drawChart(g);
        }

        // These functions handle the changes of the waterfall analysis windows and re-draws the waterfalls
        private void wf1MinButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                // The window size is in minutes; drawChart and drawWaterfallChart both turn it
                // into a row count, and the line graphs are redrawn so their shading matches.
                analysisWindow = 1;
                if (updateWaterfallPlots) // only update graphs when waterfall graph views are active
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Logging.logFunctionEntry();
                    drawWaterfallChart(xWaterfall_Graph);
                    drawWaterfallChart(yWaterfall_Graph);
                    drawWaterfallChart(zWaterfall_Graph);
                    Logging.logFunctionExit();
                    Cursor.Current = Cursors.Arrow;
                }
                updateBasePlots();
            }
        }

        private void wf5MinButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                // Five minutes gives 600 rows of non-overlapped data or 1800 of overlapped data.
                analysisWindow = 5;
                if (updateWaterfallPlots) // only update graphs when waterfall graph views are active
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Logging.logFunctionEntry();
                    drawWaterfallChart(xWaterfall_Graph);
                    drawWaterfallChart(yWaterfall_Graph);
                    drawWaterfallChart(zWaterfall_Graph);
                    Logging.logFunctionExit();
                    Cursor.Current = Cursors.Arrow;
                }
                updateBasePlots();
            }
        }

        private void wf10MinButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                // Ten minutes gives 1200 rows of non-overlapped data or 3600 of overlapped data.
                analysisWindow = 10;
                if (updateWaterfallPlots) // only update graphs when waterfall graph views are active
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Logging.logFunctionEntry();
                    drawWaterfallChart(xWaterfall_Graph);
                    drawWaterfallChart(yWaterfall_Graph);
                    drawWaterfallChart(zWaterfall_Graph);
                    Logging.logFunctionExit();
                    Cursor.Current = Cursors.Arrow;
                }
                updateBasePlots();
            }
        }

        private void wfFullButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                // 99 acts as a value large enough that the row count is normally limited by the
                // visible slice instead: 11880 rows of non-overlapped data or 35640 of overlapped
                // data.
                analysisWindow = 99;
                if (updateWaterfallPlots) // only update graphs when waterfall graph views are active
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Logging.logFunctionEntry();
                    drawWaterfallChart(xWaterfall_Graph);
                    drawWaterfallChart(yWaterfall_Graph);
                    drawWaterfallChart(zWaterfall_Graph);
                    Logging.logFunctionExit();
                    Cursor.Current = Cursors.Arrow;
                }
                updateBasePlots();
            }
        }

        private void autoYWaterfall_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Only the waterfall z scale uses this option, so the line graphs are not redrawn.
            Configuration.graph_opts.waterfallTest_autoWFscale = cb.Checked;
            if (updateWaterfallPlots) // only update graphs when waterfall graph views are active
            {
                Cursor.Current = Cursors.WaitCursor;
                Logging.logFunctionEntry();
                drawWaterfallChart(xWaterfall_Graph);
                drawWaterfallChart(yWaterfall_Graph);
                drawWaterfallChart(zWaterfall_Graph);
                Logging.logFunctionExit();
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Event handler - user click on the plotarea
        /// </summary>
        private void main_Graph_Click(object sender, EventArgs e)
        {
            WinChartViewer viewer = sender as WinChartViewer;
            WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            XYChart c = (XYChart)viewer.Chart;
            // Snaps the click to the nearest x value, then finds its index in the first layer,
            // which is relative to the visible slice like every other track index.
            double xv = c.getNearestXValue(viewer.PlotAreaMouseX);
            Layer l = c.getLayerByZ(0);
            int xIdx = l.getXIndexOf(xv);
            // Only a positive index moves the tracking line; a click that resolves to the first
            // visible sample or to no match changes nothing.
            if (xIdx > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (WinChartViewer g in graphs)
                {
                    trackLineLegend((XYChart)g.Chart, xIdx);
                    g.updateDisplay();
                }
                // After the tracking line is moved, the line graphs are rebuilt so their shaded
                // windows centre on the new position.
                updateBasePlots();
                if (updateWaterfallPlots)
                {
                    drawWaterfallChart(xWaterfall_Graph);
                    drawWaterfallChart(yWaterfall_Graph);
                    drawWaterfallChart(zWaterfall_Graph);
                }
                Cursor.Current = Cursors.Arrow;
            }
        }


        /// <summary>
        /// When the ViewPort is changed on the WinChartViewer, update all the charts and track cursors
        /// so that they are synchronized with the view port.
        /// </summary>
        private void mainGraph_ViewPortChanged(Object sender, WinViewPortEventArgs e)
        {
            WinChartViewer viewer = sender as WinChartViewer;
            WinChartViewer[] graphs = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            int xIdx = 0;
            // update the chart if necessary
            if (e.NeedUpdateChart)
                drawChart(viewer);

            // Update the other graphs to synchronize them with the latest view port. In this demo,
            // all charts have a same x-axis - so when one chart is zoomed/scrolled, we need to
            // update the other charts so that their x-axis is consistent with the view port.
            foreach (WinChartViewer g in graphs)
            {
                // Any graph whose viewport differs from the sender's is given the same left edge
                // and width and refreshed; that refresh raises its own ViewPortChanged, which
                // finds the others already in step and so does not loop.
                if ((g.ViewPortLeft != viewer.ViewPortLeft) || (g.ViewPortWidth != viewer.ViewPortWidth))
                {
                    g.ViewPortLeft = viewer.ViewPortLeft;
                    g.ViewPortWidth = viewer.ViewPortWidth;
                    g.updateViewPort(e.NeedUpdateChart, e.NeedUpdateImageMap);
                }
                if (g.Chart != null)
                {
                    // If the tracking line has scrolled out of view it is moved to the middle of
                    // the slice; with indices 1000 to 1999 and a marker at 500, xIdx becomes 499
                    // and redXMarker becomes 1499.
                    if (redXMarker > xAxisMaxIdx)
                        xIdx = (xAxisMaxIdx - xAxisMinIdx) / 2;
                    else
                        if (redXMarker < xAxisMinIdx)
                        xIdx = (xAxisMaxIdx - xAxisMinIdx) / 2;
                    else
                        xIdx = redXMarker - xAxisMinIdx;
                    trackLineLegend((XYChart)g.Chart, xIdx);
                    g.updateDisplay();
                }
            }
            // The waterfalls are rebuilt after every graph has been updated, so they use the final
            // tracking index and bounds.
            if (updateWaterfallPlots)
            {
                drawWaterfallChart(xWaterfall_Graph);
                drawWaterfallChart(yWaterfall_Graph);
                drawWaterfallChart(zWaterfall_Graph);
            }
        }

        private void newTDFFTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the time-domain FFT form modally and disposes of it when it closes.
            Form frm = new frmTDwFFT_Test();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void _MouseMoveHotSpot(Object sender, WinHotSpotEventArgs e)
        {
            // Delegates to MainScreen to fill and position hotSpotBox for the tag under the mouse;
            // the false flag is passed unchanged.
            MainScreen.displayTagHotSpot(this, e, ref hotSpotBox, false);
        }

        private void _MouseLeaveHotSpot(Object sender, WinHotSpotEventArgs e)
        {
            // Hides the tag box whenever the mouse leaves a hot spot on any line graph.
            hotSpotBox.Visible = false;
        }

        /// Adjust screen layout for various display scales
        private void adjustForScaling()
        {

            // Adjust the size of toolsGroupBox to cover the side of the tool buttons (relies on the button width scalled value)
            toolsGroupBox.Width = Scaling.buttonWidth + 4 * Scaling.buttonSpacing;
            // The inner group boxes are two button spacings wider than a button, and the outer
            // panel is four spacings wider, so the inner boxes fit inside it.
            xToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;
            yToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;
            tdToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;
            redToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;

            // adjust the fonts
            toolsGroupBox.Font = Scaling.buttonFont;
            xToolsGroupBox.Font = Scaling.buttonFont;
            yToolsGroupBox.Font = Scaling.buttonFont;
            tdToolsGroupBox.Font = Scaling.buttonFont;
            redToolsGroupBox.Font = Scaling.buttonFont;

            // Set sizes and locations of tool buttons
            // We are using buttons instead of specialized buttons from the component library because changing the font on teh buttons can cause odd movement between
            // clicks for buttons that should not handle screen scaling (like CloseButton for example)

            // Calculate the position of each of the tool buttons ... all buttons have the same height and width
            // The code below only requires setting the size and location of a single button and then relies on that to apply the right size elsewhere.
            CloseButton.Top = Scaling.buttonFirstPosition;
            // Buttons are stacked from buttonFirstPosition down, each one button height and one
            // spacing below the one before it.
            CloseButton.Left = 2 * Scaling.buttonSpacing;
            CloseButton.Width = Scaling.buttonWidth;
            CloseButton.Height = Scaling.buttonHeight;
            CloseButton.Font = Scaling.buttonFont;

            savePB.Top = CloseButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            savePB.Left = 2 * Scaling.buttonSpacing;
            savePB.Width = Scaling.buttonWidth;
            savePB.Height = Scaling.buttonHeight;
            savePB.Font = Scaling.buttonFont;

            xToolsGroupBox.Top = savePB.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            xToolsGroupBox.Left = Scaling.buttonSpacing;
            // Group box heights are multiples of a button height plus 2.5 spacings, sized to the
            // number of rows each holds, including its label and the checkbox rows.
            xToolsGroupBox.Height = (int)(4 * (Scaling.buttonHeight + (2.5 * Scaling.buttonSpacing)));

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

            yToolsGroupBox.Top = xToolsGroupBox.Bottom + Scaling.buttonSpacing;
            yToolsGroupBox.Left = Scaling.buttonSpacing;
            yToolsGroupBox.Height = (int)(3.65 * (Scaling.buttonHeight + (2.5 * Scaling.buttonSpacing)));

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
            autoY.Left = 2 * Scaling.buttonSpacing;
            autoY.Width = (int)(.9 * Scaling.buttonWidth);
            autoY.Height = (int)(.8 * Scaling.buttonHeight);
            autoY.Font = Scaling.buttonFont;

            redToolsGroupBox.Top = yToolsGroupBox.Bottom + Scaling.buttonSpacing;
            redToolsGroupBox.Left = Scaling.buttonSpacing;
            redToolsGroupBox.Height = (int)(1.65 * (Scaling.buttonHeight + (2.5 * Scaling.buttonSpacing)));

            hideTags.Top = Scaling.buttonFirstPosition;
            hideTags.Left = 2 * Scaling.buttonSpacing;
            hideTags.Width = (int)(.9 * Scaling.buttonWidth);
            hideTags.Height = (int)(.8 * Scaling.buttonHeight);
            hideTags.Font = Scaling.buttonFont;

            // Checkbox rows are packed more tightly than button rows, 0.65 of a button height
            // apart.
            hideStats.Top = hideTags.Top + (int)(.65 * Scaling.buttonHeight) + Scaling.buttonSpacing;
            hideStats.Left = 2 * Scaling.buttonSpacing;
            hideStats.Width = (int)(.9 * Scaling.buttonWidth);
            hideStats.Height = (int)(.8 * Scaling.buttonHeight);
            hideStats.Font = Scaling.buttonFont;

            tdToolsGroupBox.Top = redToolsGroupBox.Bottom + Scaling.buttonSpacing;
            tdToolsGroupBox.Left = Scaling.buttonSpacing;
            tdToolsGroupBox.Height = (int)(4.55 * (Scaling.buttonHeight + (2.5 * Scaling.buttonSpacing)));

            wf1MinButton.Top = Scaling.buttonFirstPosition;
            wf1MinButton.Left = Scaling.buttonSpacing;
            wf1MinButton.Width = Scaling.buttonWidth;
            wf1MinButton.Height = Scaling.buttonHeight;
            wf1MinButton.Font = Scaling.buttonFont;

            wf5MinButton.Top = wf1MinButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            wf5MinButton.Left = Scaling.buttonSpacing;
            wf5MinButton.Width = Scaling.buttonWidth;
            wf5MinButton.Height = Scaling.buttonHeight;
            wf5MinButton.Font = Scaling.buttonFont;

            wf10MinButton.Top = wf5MinButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            wf10MinButton.Left = Scaling.buttonSpacing;
            wf10MinButton.Width = Scaling.buttonWidth;
            wf10MinButton.Height = Scaling.buttonHeight;
            wf10MinButton.Font = Scaling.buttonFont;

            wfFullButton.Top = wf10MinButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            wfFullButton.Left = Scaling.buttonSpacing;
            wfFullButton.Width = Scaling.buttonWidth;
            wfFullButton.Height = Scaling.buttonHeight;
            wfFullButton.Font = Scaling.buttonFont;

            autoYWaterfall.Top = wfFullButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
            autoYWaterfall.Left = 2 * Scaling.buttonSpacing;
            autoYWaterfall.Width = (int)(.9 * Scaling.buttonWidth);
            autoYWaterfall.Height = (int)(.8 * Scaling.buttonHeight);
            autoYWaterfall.Font = Scaling.buttonFont;

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on an explicit dispose, then lets the base
            // Form release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls, sets their design-time sizes and positions, which adjustForScaling
        /// and setScreenLayout later override, and attaches every event handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolsGroupBox = new System.Windows.Forms.GroupBox();
            this.redToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.hideStats = new System.Windows.Forms.CheckBox();
            this.hideTags = new System.Windows.Forms.CheckBox();
            this.tdToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.wf5MinButton = new System.Windows.Forms.RadioButton();
            this.autoYWaterfall = new System.Windows.Forms.CheckBox();
            this.wfFullButton = new System.Windows.Forms.RadioButton();
            this.wf10MinButton = new System.Windows.Forms.RadioButton();
            this.wf1MinButton = new System.Windows.Forms.RadioButton();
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
            this.mainLRMS_Graph = new ChartDirector.WinChartViewer();
            this.mainViewport = new ChartDirector.WinViewPortControl(this.components);
            this.mainTrueRMS_Graph = new ChartDirector.WinChartViewer();
            this.mainPeak_Graph = new ChartDirector.WinChartViewer();
            this.mainRMS_Graph = new ChartDirector.WinChartViewer();
            this.xWaterfall_Graph = new ChartDirector.WinChartViewer();
            this.yWaterfall_Graph = new ChartDirector.WinChartViewer();
            this.zWaterfall_Graph = new ChartDirector.WinChartViewer();
            this.hotSpotBox = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.newTDFFTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsGroupBox.SuspendLayout();
            this.redToolsGroupBox.SuspendLayout();
            this.tdToolsGroupBox.SuspendLayout();
            this.xToolsGroupBox.SuspendLayout();
            this.yToolsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLRMS_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainViewport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTrueRMS_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPeak_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRMS_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xWaterfall_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yWaterfall_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zWaterfall_Graph)).BeginInit();
            this.SuspendLayout();
            // 
            // toolsGroupBox
            // 
            this.toolsGroupBox.Controls.Add(this.redToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.tdToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.savePB);
            this.toolsGroupBox.Controls.Add(this.CloseButton);
            this.toolsGroupBox.Controls.Add(this.xToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.yToolsGroupBox);
            this.toolsGroupBox.Location = new System.Drawing.Point(8, 32);
            this.toolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolsGroupBox.Name = "toolsGroupBox";
            this.toolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolsGroupBox.Size = new System.Drawing.Size(152, 920);
            this.toolsGroupBox.TabIndex = 34;
            this.toolsGroupBox.TabStop = false;
            this.toolsGroupBox.Text = "Tools";
            // 
            // redToolsGroupBox
            // 
            this.redToolsGroupBox.Controls.Add(this.hideStats);
            this.redToolsGroupBox.Controls.Add(this.hideTags);
            this.redToolsGroupBox.Location = new System.Drawing.Point(4, 496);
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
            // tdToolsGroupBox
            // 
            this.tdToolsGroupBox.Controls.Add(this.wf5MinButton);
            this.tdToolsGroupBox.Controls.Add(this.autoYWaterfall);
            this.tdToolsGroupBox.Controls.Add(this.wfFullButton);
            this.tdToolsGroupBox.Controls.Add(this.wf10MinButton);
            this.tdToolsGroupBox.Controls.Add(this.wf1MinButton);
            this.tdToolsGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tdToolsGroupBox.Location = new System.Drawing.Point(8, 624);
            this.tdToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tdToolsGroupBox.Name = "tdToolsGroupBox";
            this.tdToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tdToolsGroupBox.Size = new System.Drawing.Size(136, 240);
            this.tdToolsGroupBox.TabIndex = 39;
            this.tdToolsGroupBox.TabStop = false;
            this.tdToolsGroupBox.Text = "Waterfall";
            // 
            // wf5MinButton
            // 
            this.wf5MinButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.wf5MinButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.wf5MinButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wf5MinButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wf5MinButton.Location = new System.Drawing.Point(8, 64);
            this.wf5MinButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wf5MinButton.Name = "wf5MinButton";
            this.wf5MinButton.Size = new System.Drawing.Size(120, 32);
            this.wf5MinButton.TabIndex = 10;
            this.wf5MinButton.Text = "5 Min. Window";
            this.wf5MinButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wf5MinButton.CheckedChanged += new System.EventHandler(this.wf5MinButton_CheckedChanged);
            // 
            // autoYWaterfall
            // 
            this.autoYWaterfall.Location = new System.Drawing.Point(16, 184);
            this.autoYWaterfall.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.autoYWaterfall.Name = "autoYWaterfall";
            this.autoYWaterfall.Size = new System.Drawing.Size(120, 32);
            this.autoYWaterfall.TabIndex = 9;
            this.autoYWaterfall.Text = "Auto Scale";
            this.autoYWaterfall.UseVisualStyleBackColor = true;
            this.autoYWaterfall.CheckedChanged += new System.EventHandler(this.autoYWaterfall_CheckedChanged);
            // 
            // wfFullButton
            // 
            this.wfFullButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.wfFullButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.wfFullButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wfFullButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wfFullButton.Location = new System.Drawing.Point(8, 144);
            this.wfFullButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wfFullButton.Name = "wfFullButton";
            this.wfFullButton.Size = new System.Drawing.Size(120, 32);
            this.wfFullButton.TabIndex = 7;
            this.wfFullButton.Text = "Full Window";
            this.wfFullButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wfFullButton.CheckedChanged += new System.EventHandler(this.wfFullButton_CheckedChanged);
            // 
            // wf10MinButton
            // 
            this.wf10MinButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.wf10MinButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.wf10MinButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wf10MinButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wf10MinButton.Location = new System.Drawing.Point(8, 104);
            this.wf10MinButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wf10MinButton.Name = "wf10MinButton";
            this.wf10MinButton.Size = new System.Drawing.Size(120, 32);
            this.wf10MinButton.TabIndex = 6;
            this.wf10MinButton.Text = "10 Min. Window";
            this.wf10MinButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wf10MinButton.CheckedChanged += new System.EventHandler(this.wf10MinButton_CheckedChanged);
            // 
            // wf1MinButton
            // 
            this.wf1MinButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.wf1MinButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.wf1MinButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wf1MinButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wf1MinButton.Location = new System.Drawing.Point(8, 24);
            this.wf1MinButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wf1MinButton.Name = "wf1MinButton";
            this.wf1MinButton.Size = new System.Drawing.Size(120, 32);
            this.wf1MinButton.TabIndex = 5;
            this.wf1MinButton.Text = "1 Min. Window";
            this.wf1MinButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wf1MinButton.CheckedChanged += new System.EventHandler(this.wf1MinButton_CheckedChanged);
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
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(16, 24);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 32);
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
            this.xToolsGroupBox.Location = new System.Drawing.Point(8, 112);
            this.xToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xToolsGroupBox.Name = "xToolsGroupBox";
            this.xToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xToolsGroupBox.Size = new System.Drawing.Size(136, 184);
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
            this.XzoomFullPB.Location = new System.Drawing.Point(8, 144);
            this.XzoomFullPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.XzoomFullPB.Name = "XzoomFullPB";
            this.XzoomFullPB.Size = new System.Drawing.Size(120, 32);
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
            this.XzoomInPB.Location = new System.Drawing.Point(8, 64);
            this.XzoomInPB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.XzoomInPB.Name = "XzoomInPB";
            this.XzoomInPB.Size = new System.Drawing.Size(120, 32);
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
            this.yToolsGroupBox.Location = new System.Drawing.Point(8, 312);
            this.yToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.yToolsGroupBox.Name = "yToolsGroupBox";
            this.yToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.yToolsGroupBox.Size = new System.Drawing.Size(136, 184);
            this.yToolsGroupBox.TabIndex = 31;
            this.yToolsGroupBox.TabStop = false;
            this.yToolsGroupBox.Text = "Y-Axis";
            // 
            // autoY
            // 
            this.autoY.Location = new System.Drawing.Point(16, 144);
            this.autoY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.autoY.Name = "autoY";
            this.autoY.Size = new System.Drawing.Size(120, 32);
            this.autoY.TabIndex = 34;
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
            // mainLRMS_Graph
            // 
            this.mainLRMS_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mainLRMS_Graph.Location = new System.Drawing.Point(168, 240);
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
            this.mainTrueRMS_Graph.Location = new System.Drawing.Point(168, 672);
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
            this.mainPeak_Graph.Location = new System.Drawing.Point(168, 456);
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
            this.mainRMS_Graph.Location = new System.Drawing.Point(168, 24);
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
            // xWaterfall_Graph
            // 
            this.xWaterfall_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.xWaterfall_Graph.Location = new System.Drawing.Point(792, 24);
            this.xWaterfall_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xWaterfall_Graph.Name = "xWaterfall_Graph";
            this.xWaterfall_Graph.Size = new System.Drawing.Size(696, 304);
            this.xWaterfall_Graph.TabIndex = 46;
            this.xWaterfall_Graph.TabStop = false;
            // 
            // yWaterfall_Graph
            // 
            this.yWaterfall_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.yWaterfall_Graph.Location = new System.Drawing.Point(792, 336);
            this.yWaterfall_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.yWaterfall_Graph.Name = "yWaterfall_Graph";
            this.yWaterfall_Graph.Size = new System.Drawing.Size(696, 304);
            this.yWaterfall_Graph.TabIndex = 47;
            this.yWaterfall_Graph.TabStop = false;
            // 
            // zWaterfall_Graph
            // 
            this.zWaterfall_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.zWaterfall_Graph.Location = new System.Drawing.Point(792, 648);
            this.zWaterfall_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.zWaterfall_Graph.Name = "zWaterfall_Graph";
            this.zWaterfall_Graph.Size = new System.Drawing.Size(696, 304);
            this.zWaterfall_Graph.TabIndex = 48;
            this.zWaterfall_Graph.TabStop = false;
            // 
            // hotSpotBox
            // 
            this.hotSpotBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hotSpotBox.Location = new System.Drawing.Point(8, 976);
            this.hotSpotBox.Multiline = true;
            this.hotSpotBox.Name = "hotSpotBox";
            this.hotSpotBox.Size = new System.Drawing.Size(128, 20);
            this.hotSpotBox.TabIndex = 49;
            this.hotSpotBox.TabStop = false;
            this.hotSpotBox.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTDFFTToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // newTDFFTToolStripMenuItem
            // 
            this.newTDFFTToolStripMenuItem.Name = "newTDFFTToolStripMenuItem";
            this.newTDFFTToolStripMenuItem.Text = "Time Domain with FFT";
            this.newTDFFTToolStripMenuItem.Click += new System.EventHandler(this.newTDFFTToolStripMenuItem_Click);
            // 
            // frmWaterfall_Test
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1894, 999);
            this.Controls.Add(this.hotSpotBox);
            this.Controls.Add(this.mainRMS_Graph);
            this.Controls.Add(this.zWaterfall_Graph);
            this.Controls.Add(this.yWaterfall_Graph);
            this.Controls.Add(this.xWaterfall_Graph);
            this.Controls.Add(this.mainLRMS_Graph);
            this.Controls.Add(this.mainViewport);
            this.Controls.Add(this.mainTrueRMS_Graph);
            this.Controls.Add(this.mainPeak_Graph);
            this.Controls.Add(this.toolsGroupBox);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1910, 1038);
            this.Name = "frmWaterfall_Test";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmWaterfall_Test";
            this.Load += new System.EventHandler(this.frmWaterfall_Test_Load);
            this.ResizeEnd += new System.EventHandler(this.frmWaterfall_Test_ResizeEnd);
            this.Resize += new System.EventHandler(this.frmWaterfall_Test_Resize);
            this.toolsGroupBox.ResumeLayout(false);
            this.redToolsGroupBox.ResumeLayout(false);
            this.tdToolsGroupBox.ResumeLayout(false);
            this.xToolsGroupBox.ResumeLayout(false);
            this.yToolsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLRMS_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainViewport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTrueRMS_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPeak_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRMS_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xWaterfall_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yWaterfall_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zWaterfall_Graph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * Shows one vibration measure over time in a zoomable line chart, an overview strip of the whole
 * recording, and a 3-D waterfall of per-record spectra taken from a window around a cursor. Load
 * lays out the tool panel and the graph areas, then calls updateScreen. updateScreen resets the
 * viewport, which raises ViewPortChanged; that handler runs drawChart, which fixes the visible
 * index range, and then drawWaterfallChart, which slices the spectra around that range. Every
 * handler shares the static fields: the cursor index redXMarker, the visible range xAxisMinIdx to
 * xAxisMaxIdx, the window length analysisWindow and the manual scale yAxisMax. The
 * updateWaterfallPlots flag keeps waterfall redraws off until the first full draw.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MathNet.Numerics.IntegralTransforms;
using ChartDirector;


namespace NewInfoCenterApp
{
    public partial class frmWaterfall : Form
    {
        /// <summary>
        /// Pixel sizes of the reduced line chart and the waterfall chart, set by setScreenLayout
        /// and used to size the charts when they are built.
        /// </summary>
        private static int mainGraphHeight;
        private static int mainGraphWidth;
        private static int waterfallGraphHeight;
        private static int waterfallGraphWidth;
        /// <summary>
        /// First and last indexes into DataFile.mainXAxis that the reduced chart shows. drawChart
        /// sets them from the viewport, and the cursor code works with offsets from xAxisMinIdx.
        /// </summary>
        private static int xAxisMinIdx;
        private static int xAxisMaxIdx;
        /// <summary>
        /// Count of visible records, xAxisMaxIdx - xAxisMinIdx + 1. The keyboard handler uses it to
        /// keep the cursor offset in range.
        /// </summary>
        private static int numXAxisPoints;
        /// <summary>
        /// Manual scale shared by the reduced chart's y axis and the waterfall's z axis. It is used
        /// only when the matching Auto Scale box is off.
        /// </summary>
        private static double yAxisMax;
        private static double yAxisMajorTick;
        private static double yAxisMinorTick;
        /// <summary>
        /// While true, setScreenLayout only moves controls and does not redraw. Load holds it true
        /// until its own layout pass is done.
        /// </summary>
        private static bool firstScreenUpdate = true;
        /// <summary>
        /// Starts true and is only ever cleared, in Load. Until then the check box handlers store
        /// their setting but skip redrawing. The field is static, so it stays false for later
        /// instances.
        /// </summary>
        private static bool startupDelay = true;
        /// <summary>
        /// Absolute index into DataFile.mainXAxis, not an offset within the visible slice. Zero has
        /// a special meaning in drawChart, which then pins the analysis window to the start of the
        /// view.
        /// </summary>
        private static int redXMarker = 0;  // The current cursor position for the red graph
        /// <summary>
        /// Window length in minutes: 1, 5, 10, or 99 for Full. Each minute counts as 120 records,
        /// or 360 when the file header marks the data as overlapped.
        /// </summary>
        private static int analysisWindow = 1;
        /// <summary>
        /// Stays false until updateScreen has run. Every path that calls drawWaterfallChart checks
        /// it first, so no waterfall is drawn before the charts have been set up.
        /// </summary>
        private static bool updateWaterfallPlots = false;
        /// <summary>
        /// Indexed by MainScreen.waterfallGraphType from 0 to 11. Type / 4 picks the axis (X, Y, Z)
        /// and type % 4 picks the measure (Legacy RMS, RMS, Peak, True RMS). For example, type 6
        /// gives "Y-Axis Waterfall Graph with Peak - ". Every switch in this class groups the cases
        /// the same way.
        /// </summary>
        private static string[] windowTitle = {"X-Axis Waterfall Graph with Legacy RMS - ",
                                        "X-Axis Waterfall Graph with RMS - ",
                                        "X-Axis Waterfall Graph with Peak - ",
                                        "X-Axis Waterfall Graph with True RMS - ",
                                        "Y-Axis Waterfall Graph with Legacy RMS - ",
                                        "Y-Axis Waterfall Graph with RMS - ",
                                        "Y-Axis Waterfall Graph with Peak - ",
                                        "Y-Axis Waterfall Graph with True RMS - ",
                                        "Z-Axis Waterfall Graph with Legacy RMS - ",
                                        "Z-Axis Waterfall Graph with RMS - ",
                                        "Z-Axis Waterfall Graph with Peak - ",
                                        "Z-Axis Waterfall Graph with True RMS - "};
        /// <summary>
        /// Short measure tag set by adjustForScaling and used in the default file name for saving.
        /// </summary>
        private static string redTypeStr = "";

        public frmWaterfall()
        {
            // Creates and wires the controls only. The data-dependent setup waits for Load,
            // because it needs the form's final size and the loaded file.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------------
        //		FRMWATERFALL CONTROL EVENT HANDLERS 
        // ---------------------------------------------------------------------------

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmWaterfall_ResizeEnd(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Resize event also fires while Load sets WindowState and the size. setScreenLayout
        /// then skips drawing as long as firstScreenUpdate is true.
        /// </summary>
        private void frmWaterfall_Resize(object sender, EventArgs e)
        {
            Control ctl = (Control)sender;
            setScreenLayout(ctl.Size);

        }


        private void frmWaterfall_Load(object sender, EventArgs e)
        {
            Logging.logFunctionEntry();

            // Example: with type 9, the title is "Z-Axis Waterfall Graph with RMS - " followed by
            // the current file name.
            Text = windowTitle[(int)MainScreen.waterfallGraphType] + DataFile.currentFileName;

            // Must run before setScreenLayout, because the layout reads toolsGroupBox.Width, and
            // that width is set here from the scaled button size.
            adjustForScaling();

            // Match the window state and size of the main screen
            if (Program.mainScreen.WindowState == FormWindowState.Maximized)
                WindowState = FormWindowState.Maximized;
            else
            {
                // Copies the main screen's outer size so that both windows line up. The Resize
                // event this raises only repositions controls.
                WindowState = FormWindowState.Normal;
                this.Width = Program.mainScreen.Size.Width;
                this.Height = Program.mainScreen.Size.Height;
            }

            // Default manual scale of 0 to 2 with ticks at 0.5 and 0.25. YzoomFullPB restores the
            // same values.
            yAxisMax = 2;
            yAxisMajorTick = 0.5;
            yAxisMinorTick = 0.25;
            xAxisMinIdx = 0;
            // Placeholder only. drawChart replaces both bounds with the range the viewport
            // actually shows.
            xAxisMaxIdx = (int)DataFile.header.num_rec;

            // Places the cursor at the first record, which makes drawChart start the analysis
            // window at the left of the view.
            redXMarker = 0;

            firstScreenUpdate = true;

            // Saving stays available only when the program is registered or in its trial period.
            if (!MainScreen.isRegistered && !MainScreen.isTrialPeriod)
                savePB.Enabled = false;

            // Copies the stored chart options into the check boxes. Their handlers write the same
            // value back into Configuration and, because startupDelay is still true on the first
            // load, they do not redraw.
            if (Configuration.graph_opts.waterfall_autoREDscale) autoY.Checked = true; else autoY.Checked = false;
            if (Configuration.graph_opts.waterfall_autoWFscale) autoYWaterfall.Checked = true; else autoYWaterfall.Checked = false;
            if (Configuration.graph_opts.waterfall_hideTagsOnRed) hideTags.Checked = true; else hideTags.Checked = false;
            if (Configuration.graph_opts.waterfall_hideStatsOnRed) hideStats.Checked = true; else hideStats.Checked = false;

            // Cleared before the radio buttons are set below, so that checking wf1MinButton only
            // stores analysisWindow = 1 and draws nothing.
            updateWaterfallPlots = false;

            // From here on, the check box handlers redraw when toggled.
            startupDelay = false;
            // Checking these raises their CheckedChanged handlers, which set pan-on-drag mouse
            // mode and a one-minute window.
            pointerPB.Checked = true;
            wf1MinButton.Checked = true;

            // Positions the graphs for the final window size. Drawing is still held back here, so
            // updateScreen below draws only once.
            setScreenLayout(Size);
            firstScreenUpdate = false;

            updateScreen();

            Logging.logFunctionExit();

        }


        // setScreenLayout
        //
        // This routine is used to setup/resize the screen based
        // on the current size of the waterfall screen.

        private void setScreenLayout(Size s)
        {
            // Setup Tools
            toolsGroupBox.Height = s.Height - toolsGroupBox.Top - Scaling.windowBottomMargin;

            // Splits the tool panel's height between the parts: the waterfall gets half minus 20
            // pixels at the bottom, an 88-pixel viewport sits above it, and the reduced chart
            // takes the rest at the top. Example: panel Top 8 and Bottom 944 give a waterfall
            // height of 448 at Top 491, a viewport at Top 398, and a reduced chart height of 385.
            waterfallGraphHeight = (toolsGroupBox.Bottom - toolsGroupBox.Top) / 2 - 20;
            // Graph width is the form width less the tool panel and a 50-pixel margin. For
            // example, 1910 - 152 - 50 = 1708.
            waterfallGraphWidth = s.Width - toolsGroupBox.Width - 50;

            mainGraphWidth = waterfallGraphWidth;

            // The waterfall is anchored 5 pixels above the panel's bottom edge.
            waterfall_Graph.Top = toolsGroupBox.Bottom - waterfallGraphHeight - 5;
            waterfall_Graph.Height = waterfallGraphHeight;
            waterfall_Graph.Left = toolsGroupBox.Right + 5;
            waterfall_Graph.Width = waterfallGraphWidth;

            // The viewport sits 5 pixels above the waterfall, and its fixed 88-pixel height
            // matches the chart that drawFullChart builds.
            waterfallViewport.Top = waterfall_Graph.Top - 5 - 88;
            waterfallViewport.Left = toolsGroupBox.Right + 5;
            waterfallViewport.Width = mainGraphWidth;
            waterfallViewport.Height = 88;

            // The reduced chart fills the space from the panel top down to 5 pixels above the
            // viewport.
            mainGraphHeight = waterfallViewport.Top - toolsGroupBox.Top - 5;

            waterfallReduced_Graph.Top = toolsGroupBox.Top;
            waterfallReduced_Graph.Left = toolsGroupBox.Right + 5;
            waterfallReduced_Graph.Height = mainGraphHeight;
            waterfallReduced_Graph.Width = mainGraphWidth;

            // After Load, every resize rebuilds all the charts at the new sizes.
            if (!firstScreenUpdate)
                updateScreen();

        }

        private void updateScreen()
        {
            Logging.logFunctionEntry();

            // Set before updateViewPort so that the ViewPortChanged handler also draws the
            // waterfall.
            updateWaterfallPlots = true;
            initChartViewer(waterfallReduced_Graph);

            // Raises ViewPortChanged, whose handler calls drawChart. That call fills in
            // xAxisMinIdx, xAxisMaxIdx and the cursor before the overview is drawn.
            waterfallReduced_Graph.updateViewPort(true, true);
            // Drawn last because it reads the full x range that initChartViewer has just set on
            // the viewer.
            drawFullChart(waterfallViewport, waterfallReduced_Graph);

            Logging.logFunctionExit();
        }

        /// <summary>
        /// Resets the viewer to show the whole recording. Viewport positions from 0 to 1 map
        /// linearly onto the first and last timestamps.
        /// </summary>
        private void initChartViewer(WinChartViewer viewer)
        {
            // Set the full x range to be the entire data set
            viewer.setFullRange("x", DataFile.mainXAxis[0], DataFile.mainXAxis[DataFile.mainXAxis.Length - 1]);

            // Initialize the viewer to show all data
            viewer.ViewPortWidth = 1;
            // A left of 0 and a width of 1 show the whole range, so after a reset every record is
            // visible.
            viewer.ViewPortLeft = 0;

            // Set the maximum zoom to 10 points
            viewer.ZoomInWidthLimit = 10.0 / DataFile.mainXAxis.Length;

            // The narrowest view allowed is 10 records. With 12000 records, for example, the width
            // limit is 10/12000 ≈ 0.00083 of the full range.
            viewer.MouseWheelZoomRatio = 1.1;  // Set zoom ratio to 1.1 per wheel event
        }

        /// <summary>
        /// Rebuilds the reduced line chart for the current viewport. It recomputes the shared
        /// visible range, plots the measure chosen by waterfallGraphType, shades everything outside
        /// the analysis window, and draws the cursor legend.
        /// </summary>
        private void drawChart(WinChartViewer viewer)
        {
            // Filled by MainScreen.addTagsToGraph, then handed to getNewTagHotspots to build the
            // tooltip image map.
            string[] strs = new string[DataFile.header.num_tags];
            Mark[] ptrs = new Mark[DataFile.header.num_tags];
            int numTags = 0;

            Logging.logFunctionEntry();

            string fileI = "";
            int x, analysisTime;
            // Given values only so the compiler accepts them. The shading block below replaces
            // them with slice timestamps before they are used.
            DateTime myXMinDt = System.DateTime.Now.ToLocalTime();
            DateTime myXMaxDt = System.DateTime.Now.ToLocalTime();
            DateTime xAxisMarkerMin = System.DateTime.Now.ToLocalTime();
            DateTime xAxisMarkerMax = System.DateTime.Now.ToLocalTime();

            // Turns the viewport's fractional left and right edges into the dates they stand for
            // on the full x range.
            DateTime viewPortStartDate = (DateTime)Chart.NTime((double)viewer.getValueAtViewPort("x",
                                              viewer.ViewPortLeft));
            DateTime viewPortEndDate = (DateTime)Chart.NTime((double)viewer.getValueAtViewPort("x",
                                              viewer.ViewPortLeft + viewer.ViewPortWidth));
            // Get the array slice that represents the visible data
            x = (int)Math.Floor(Chart.bSearch(DataFile.mainXAxis, viewPortStartDate));
            // bSearch returns a fractional index, so the start is rounded down and the end rounded
            // up to cover every visible record. For example, 100.4 and 399.2 give indexes 100 to
            // 400, which is 301 points.
            xAxisMinIdx = x;
            int endIndex = (int)Math.Ceiling(Chart.bSearch(DataFile.mainXAxis, viewPortEndDate));
            xAxisMaxIdx = endIndex;

            // Number of data points that are visible
            int noOfPoints = endIndex - x + 1;
            // Stored for the keyboard handler, which clamps the cursor offset to the range 0 to
            // numXAxisPoints - 1.
            numXAxisPoints = noOfPoints;

            // Extract the part of the arrays that are visible.
            DateTime[] xAxisSlice = (DateTime[])Chart.arraySlice(DataFile.mainXAxis, x, noOfPoints);
            // Slices are taken for every measure. The switch below picks the ones added to the
            // layer.
            double[] xRMSSlice = (double[])Chart.arraySlice(DataFile.xRMS, x, noOfPoints);
            double[] yRMSSlice = (double[])Chart.arraySlice(DataFile.yRMS, x, noOfPoints);
            double[] zRMSSlice = (double[])Chart.arraySlice(DataFile.zRMS, x, noOfPoints);
            double[] resRMSSlice = (double[])Chart.arraySlice(DataFile.resultantRMS, x, noOfPoints);
            double[] xLRMSSlice = (double[])Chart.arraySlice(DataFile.xLRMS, x, noOfPoints);
            double[] yLRMSSlice = (double[])Chart.arraySlice(DataFile.yLRMS, x, noOfPoints);
            double[] zLRMSSlice = (double[])Chart.arraySlice(DataFile.zLRMS, x, noOfPoints);
            double[] resLRMSSlice = (double[])Chart.arraySlice(DataFile.resultantLRMS, x, noOfPoints);
            double[] xPeakSlice = (double[])Chart.arraySlice(DataFile.xPeak, x, noOfPoints);
            double[] yPeakSlice = (double[])Chart.arraySlice(DataFile.yPeak, x, noOfPoints);
            double[] zPeakSlice = (double[])Chart.arraySlice(DataFile.zPeak, x, noOfPoints);
            double[] resPeakSlice = (double[])Chart.arraySlice(DataFile.resultantPeak, x, noOfPoints);
            double[] trueRMSSlice = (double[])Chart.arraySlice(DataFile.tRMS, x, noOfPoints);

            // Create a XYChart object filling the main graph area
            XYChart mainFFTChart = new XYChart(mainGraphWidth, mainGraphHeight);

            // Set the plotarea with a light blue gradient background, no border and
            // white grid lines. Set clipping mode to clip the data lines to the plot area.
            mainFFTChart.setPlotArea(Scaling.plotLeftMargin1, Scaling.plotTopMargin1,
                mainGraphWidth - Scaling.plotRightMargin1, mainGraphHeight - Scaling.plotBottomMargin1, mainFFTChart.linearGradientColor(0,
                0, 0, mainGraphHeight, 0xf0f6ff, 0xa0c0ff), -1, Chart.Transparent, 0xffffff, 0xffffff);
            // Clips the lines to the plot area, so zoomed-in data does not spill over the axes.
            mainFFTChart.setClipping();

            mainFFTChart.getLegend().setLineStyleKey();
            mainFFTChart.getLegend().setFontSize(Scaling.axisLegendFontSize);

            // Make the x and y axis lines transparent
            mainFFTChart.xAxis().setColors(Chart.Transparent);
            mainFFTChart.yAxis().setColors(Chart.Transparent);

            // Set the axes label font
            mainFFTChart.xAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            mainFFTChart.yAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);

            // Set the top x-axis to the same colors as the bottom x-axis
            mainFFTChart.xAxis2().setColors(Chart.Transparent);

            // Add Chart Build Options Text 
            mainFFTChart.addText(mainGraphWidth - 275, 7, MainScreen.optsStr, Scaling.systemFontBold, Scaling.promptFontSize, 0x000000).setAlignment(Chart.TopRight);

            // Add a line layer to the chart
            LineLayer layer = mainFFTChart.addLineLayer2();

            // Set the default line width to 1 pixel
            layer.setLineWidth(1);

            // Use fast line mode to draw lines
            layer.setFastLineMode();

            // The layer's x values are the slice timestamps, so x indexes on this chart are
            // offsets from xAxisMinIdx. trackLineLegend and the click handler depend on this.
            layer.setXData(xAxisSlice);

            // Cases are grouped by type % 4 and ignore the axis part, so every axis choice shows
            // the same measure on the reduced chart.
            switch (MainScreen.waterfallGraphType)
            {
                // RMS
                case 1:
                case 5:
                case 9:
                    mainFFTChart.addTitle("RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    mainFFTChart.yAxis().setTitle("RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    // The legend names matter: trackLineLegend shows only data sets that have a
                    // name.
                    layer.addDataSet(xRMSSlice, Constants.X_AXIS_COLOR.ToArgb(), "xRMS");
                    layer.addDataSet(yRMSSlice, Constants.Y_AXIS_COLOR.ToArgb(), "yRMS");
                    layer.addDataSet(zRMSSlice, Constants.Z_AXIS_COLOR.ToArgb(), "zRMS");
                    // The resultant series is added only when the configuration asks for it, so
                    // the layer holds three or four data sets.
                    if (Configuration.config.addResToRMS)
                        layer.addDataSet(resRMSSlice, Constants.RES_COLOR.ToArgb(), "Resultant RMS");

                    // Key passed to MainScreen.addStatsToGraph to choose which statistics to add.
                    fileI = "mainRMS_Graph";
                    break;

                // Legacy RMS
                case 0:
                case 4:
                case 8:
                    mainFFTChart.addTitle("Legacy RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    mainFFTChart.yAxis().setTitle("Legacy RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    layer.addDataSet(xLRMSSlice, Constants.X_AXIS_COLOR.ToArgb(), "xRMS");
                    layer.addDataSet(yLRMSSlice, Constants.Y_AXIS_COLOR.ToArgb(), "yRMS");
                    layer.addDataSet(zLRMSSlice, Constants.Z_AXIS_COLOR.ToArgb(), "zRMS");
                    if (Configuration.config.addResToLRMS)
                        layer.addDataSet(resLRMSSlice, Constants.RES_COLOR.ToArgb(), "Resultant RMS");

                    fileI = "mainLRMS_Graph";
                    break;

                // Peak
                case 2:
                case 6:
                case 10:
                    mainFFTChart.addTitle("Peak Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    mainFFTChart.yAxis().setTitle("Peak (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    layer.addDataSet(xPeakSlice, Constants.X_AXIS_COLOR.ToArgb(), "xPeak");
                    layer.addDataSet(yPeakSlice, Constants.Y_AXIS_COLOR.ToArgb(), "yPeak");
                    layer.addDataSet(zPeakSlice, Constants.Z_AXIS_COLOR.ToArgb(), "zPeak");
                    if (Configuration.config.addResToPeak)
                        layer.addDataSet(resPeakSlice, Constants.RES_COLOR.ToArgb(), "Resultant Peak");

                    fileI = "mainPeak_Graph";
                    break;

                // True RMS
                case 3:
                case 7:
                case 11:
                    mainFFTChart.addTitle("True RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    mainFFTChart.yAxis().setTitle("True RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

                    // True RMS has a single series, drawn in the X-axis color.
                    layer.addDataSet(trueRMSSlice, Constants.X_AXIS_COLOR.ToArgb(), "True RMS");

                    fileI = "mainTrueRMS_Graph";
                    break;

                default:
                    // Fires only in debug builds. In a release build the chart has no data set, no
                    // titles, and an empty fileI.
                    Debug.Assert(false);
                    break;
            }

            // Add the line statisticis to the main graph
            if (!Configuration.graph_opts.waterfall_hideStatsOnRed)
                MainScreen.addStatsToGraph(fileI, ref mainFFTChart);

            // Add the "Tags" to the main graph
            if (!Configuration.graph_opts.waterfall_hideTagsOnRed)
                numTags = MainScreen.addTagsToGraph(viewer, DataFile.tagX, xAxisSlice, noOfPoints, ref mainFFTChart, ref ptrs, ref strs);

            // Set up the date/time axis to match the viewport
            viewer.syncDateAxisWithViewPort("x", mainFFTChart.xAxis());

            // Set the y-axis tick density
            mainFFTChart.yAxis().setTickDensity(30);

            // Auto or set y-range
            if (Configuration.graph_opts.waterfall_autoREDscale)
                mainFFTChart.yAxis().setLinearScale();
            else
                mainFFTChart.yAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

            // Set the x-axis tick density
            mainFFTChart.xAxis().setTickDensity(75);

            // Set up the label format for the axis depending on the major tick spacing:
            // years, months, days, or otherwise time of day with fractions of a second.
            mainFFTChart.xAxis().setFormatCondition("align", 360 * 86400);
            // Each setFormatCondition sets the label format for a range of major tick spacing: at
            // least 360 days shows years, at least 30 days shows months, at least one day shows
            // days, and anything finer shows time of day in tenths of a second.
            mainFFTChart.xAxis().setLabelFormat("{value|yyyy}");

            mainFFTChart.xAxis().setFormatCondition("align", 30 * 86400);
            mainFFTChart.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "{value|mmm yyyy}",
                Chart.AllPassFilter(), "{value|mmm}");

            mainFFTChart.xAxis().setFormatCondition("align", 86400);
            mainFFTChart.xAxis().setMultiFormat(Chart.StartOfYearFilter(),
                "<*block,halign=left*>{value|mmm dd yyyy}", Chart.StartOfMonthFilter(), "{value|mmm dd}");
            mainFFTChart.xAxis().setMultiFormat2(Chart.AllPassFilter(), "{value|dd}");

            mainFFTChart.xAxis().setFormatCondition("else");

            mainFFTChart.xAxis().setMultiFormat(Chart.StartOfDayFilter(),
                "{value|mmm dd yyyy - hh:nn:ss.f}", Chart.AllPassFilter(), "{value|hh:nn:ss.f}");

            // Highlight the redline x
            if (!DataFile.header.td_overlapped)
            {
                // Window length in records. For example, one minute is 120 records, or 360 when
                // overlapped, and Full (99) is 11880 or 35640.
                analysisTime = analysisWindow * 60 * 2;
            }
            else
            {
                analysisTime = analysisWindow * 60 * 6;
            }
            
            // When the view holds no more records than the window, no shading is drawn and the
            // whole view counts as the window.
            if (noOfPoints > analysisTime)
            {
                // Starts with both window edges at the ends of the view. The branches below move
                // only the edges they change.
                myXMinDt = xAxisSlice[0];
                xAxisMarkerMin = myXMinDt;
                myXMaxDt = xAxisSlice[noOfPoints - 1];
                xAxisMarkerMax = myXMaxDt;

                // Handle first position
                if (redXMarker == 0)
                {
                    // With the cursor at 0, the unshaded window runs from the first visible record
                    // to the record analysisTime places later.
                    xAxisMarkerMax = xAxisSlice[analysisTime];
                    myXMaxDt = xAxisSlice[noOfPoints - 1];
                }
                else
                {
                    // Otherwise the window is centered on the cursor, half on each side. With
                    // analysisTime 120 and the cursor 500 records past xAxisMinIdx, the unshaded
                    // band runs from xAxisSlice[440] to xAxisSlice[560].
                    if ((redXMarker - xAxisMinIdx) - analysisTime / 2 > 0)
                    {
                        // The centered window fits only if it also ends before the last visible
                        // record.
                        if ((redXMarker - xAxisMinIdx) + analysisTime / 2 < noOfPoints)
                        {
                            xAxisMarkerMin = xAxisSlice[(redXMarker - xAxisMinIdx) - analysisTime / 2];
                            xAxisMarkerMax = xAxisSlice[(redXMarker - xAxisMinIdx) + analysisTime / 2];
                        }
                        else
                        {
                            // Near the right edge the window is pinned to the last analysisTime
                            // records. With 1000 points and 120, it starts at xAxisSlice[880] and
                            // its end stays at the last point.
                            xAxisMarkerMin = xAxisSlice[noOfPoints - analysisTime];
                        }
                    }
                    else
                    {
                        // Near the left edge, including an offset of exactly analysisTime/2 or a
                        // cursor left of the view, the window is pinned to the first analysisTime
                        // records.
                        xAxisMarkerMax = xAxisSlice[analysisTime - 1];
                    }
                }

                // Shade the data before the analysis window
                mainFFTChart.xAxis().addZone(Chart.CTime(myXMinDt), Chart.CTime(xAxisMarkerMin), 0xffcc66);

                // Shade the data after the analysis window
                mainFFTChart.xAxis().addZone(Chart.CTime(xAxisMarkerMax), Chart.CTime(myXMaxDt), 0xffcc66);

            }

            // Draw the track line legend unless the mouse is moving over the viewer
            if (!viewer.IsInMouseMoveEvent)
            {
                // Skipped while the mouse moves over the viewer. The offset it passes makes
                // trackLineLegend store the same absolute index back into redXMarker.
                trackLineLegend(mainFFTChart, redXMarker - xAxisMinIdx);
            }

            // Assigning the chart displays it. The cursor line is on the dynamic layer that
            // trackLineLegend has already drawn.
            viewer.Chart = mainFFTChart;

            // Include tool tip for the chart
            if (!Configuration.graph_opts.waterfall_hideTagsOnRed)
            {
                // Hotspots are built only when tags are shown. An empty map is not assigned.
                string imageMap = MainScreen.getNewTagHotspots(mainFFTChart, ptrs, strs, numTags);
                if (imageMap != "")
                {
                    viewer.ImageMap = imageMap;
                    viewer.HotSpotCursor = Cursors.Hand;
                }
            }

            Logging.logFunctionExit();
        }


        // This method draws the overview chart for the ViewPortControl
        private void drawFullChart(WinViewPortControl vpc, WinChartViewer viewer)
        {
            // Builds the 88-pixel overview strip for the viewport control from the full data
            // arrays rather than the visible slice. The y range is fixed from the largest plotted
            // value.
            Logging.logFunctionEntry(); 

            // Lower bound for the y range, so flat or all-zero data still gets a scale above zero.
            double maxData = 0.1;

            // Create a XYChart object of the main graph width and 88 pixels high
            XYChart currentFFTChart = new XYChart(mainGraphWidth, 88);

            // Set the plotarea with a light blue gradient background
            currentFFTChart.setPlotArea(Scaling.plotLeftMargin1, Scaling.plotTopMargin2,
                mainGraphWidth - Scaling.plotRightMargin1, 88 - Scaling.plotBottomMargin2, currentFFTChart.linearGradientColor(0,
                0, 0, 73, 0xf0f6ff, 0xa0c0ff), -1, 0x888888, Chart.Transparent, 0xffffff);

            // Hide the axis labels by drawing them tiny and white
            currentFFTChart.xAxis().setColors(Chart.Transparent);
            // Labels are drawn at 1 point in white, so the overview keeps its axes but shows no
            // readable text.
            currentFFTChart.xAxis().setLabelStyle(Scaling.systemFont, 1.0f, 0xffffff);
            currentFFTChart.yAxis().setLabelStyle(Scaling.systemFont, 1.0f, 0xffffff);
            currentFFTChart.xAxis2().setColors(Chart.Transparent);

            // Set the y-axis line and tick colors to disable the ticks
            currentFFTChart.yAxis().setColors(0, 0, -1, -1);

            // Add a line layer to the chart
            LineLayer layer = currentFFTChart.addLineLayer();
            layer.setFastLineMode();
            // Uses the whole timestamp array so the viewport control can highlight where the
            // zoomed view sits within the whole recording.
            layer.setXData(DataFile.mainXAxis);

            // Add title to the first pane
            currentFFTChart.addTitle("ViewPort Graph shows the full True RMS data set. When the X-Axis is Zoomed, highlights section of data shown above.",
                 Scaling.systemFontBold, Scaling.axisFontSize);

            // Add the data sets to the line layer and track the largest value
            switch (MainScreen.waterfallGraphType)
            {
                // Legacy RMS
                case 0:
                case 4:
                case 8:
                    // Each series is added and its maximum is folded into maxData. The resultant
                    // series counts only when it is plotted.
                    layer.addDataSet(DataFile.xLRMS, Constants.X_AXIS_COLOR.ToArgb());
                    if (maxData < DataFile.xLRMS.Max())
                        maxData = DataFile.xLRMS.Max();

                    layer.addDataSet(DataFile.yLRMS, Constants.Y_AXIS_COLOR.ToArgb());
                    if (maxData < DataFile.yLRMS.Max())
                        maxData = DataFile.yLRMS.Max();

                    layer.addDataSet(DataFile.zLRMS, Constants.Z_AXIS_COLOR.ToArgb());
                    if (maxData < DataFile.zLRMS.Max())
                        maxData = DataFile.zLRMS.Max();

                    if(Configuration.config.addResToLRMS)
                    {
                        layer.addDataSet(DataFile.resultantLRMS, Constants.RES_COLOR.ToArgb());
                        if (maxData < DataFile.resultantLRMS.Max())
                            maxData = DataFile.resultantLRMS.Max();
                    }
                    
                break;

                // Graph_Type is RMS
                case 1:
                case 5:
                case 9:
                    layer.addDataSet(DataFile.xRMS, Constants.X_AXIS_COLOR.ToArgb());
                    if (maxData < DataFile.xRMS.Max())
                        maxData = DataFile.xRMS.Max();

                    layer.addDataSet(DataFile.yRMS, Constants.Y_AXIS_COLOR.ToArgb());
                    if (maxData < DataFile.yRMS.Max())
                        maxData = DataFile.yRMS.Max();

                    layer.addDataSet(DataFile.zRMS, Constants.Z_AXIS_COLOR.ToArgb());
                    if (maxData < DataFile.zRMS.Max())
                        maxData = DataFile.zRMS.Max();

                    if (Configuration.config.addResToRMS)
                    {
                        layer.addDataSet(DataFile.resultantRMS, Constants.RES_COLOR.ToArgb());
                        if (maxData < DataFile.resultantRMS.Max())
                            maxData = DataFile.resultantRMS.Max();
                    }
                    
                    break;

                // Peak
                case 2:
                case 6:
                case 10:
                    layer.addDataSet(DataFile.xPeak, Constants.X_AXIS_COLOR.ToArgb());
                    if (maxData < DataFile.xPeak.Max())
                        maxData = DataFile.xPeak.Max();

                    layer.addDataSet(DataFile.yPeak, Constants.Y_AXIS_COLOR.ToArgb());
                    if (maxData < DataFile.yPeak.Max())
                        maxData = DataFile.yPeak.Max();

                    layer.addDataSet(DataFile.zPeak, Constants.Z_AXIS_COLOR.ToArgb());
                    if (maxData < DataFile.zPeak.Max())
                        maxData = DataFile.zPeak.Max();

                    if (Configuration.config.addResToPeak)
                    {
                        layer.addDataSet(DataFile.resultantPeak, Constants.RES_COLOR.ToArgb());
                        if (maxData < DataFile.resultantPeak.Max())
                            maxData = DataFile.resultantPeak.Max();
                    }
                    
                    break;

                // True RMS
                case 3:
                case 7:
                case 11:
                    // Only the True RMS series is plotted and scanned in this case.
                    layer.addDataSet(DataFile.tRMS, Constants.X_AXIS_COLOR.ToArgb());
                    if (maxData < DataFile.tRMS.Max())
                        maxData = DataFile.tRMS.Max();
                    
                    
                    break;

                default:
                    Debug.Assert(false);
                    break;

            }

            // Set up the date/time axis to match the viewport
            currentFFTChart.xAxis().setDateScale(viewer.getValueAtViewPort("x", 0), 
                viewer.getValueAtViewPort("x", 1));
            
            // Set the x-axis tick density
            currentFFTChart.xAxis().setTickDensity(75);

            // Add tags to the ViewPort chart
            if (!Configuration.graph_opts.waterfall_hideTagsOnRed)
            {
                MainScreen.addTagsToViewPort(DataFile.tagX, ref currentFFTChart);
            }

            // Rounding is set before setLinearScale below, which fixes the range at 0 to maxData.
            currentFFTChart.yAxis().setRounding(true, true);

            // Truncates to tenths and adds one tenth. For example, 1.37 becomes 13, then 1.3, then
            // 1.4, and the default 0.1 becomes 0.2. The ushort cast keeps the value only while
            // maxData * 10 stays at or below 65535.
            maxData = ((ushort)(maxData * 10)) / 10.0;
            maxData += 0.1;

            currentFFTChart.yAxis().setLinearScale(0, maxData);

            // Set the chart to the viewport
            vpc.Chart = currentFFTChart;

            Logging.logFunctionExit();
        }


        /// <summary>
        /// Builds the 3-D surface: frequency across, time in depth, amplitude up. It takes up to
        /// one analysis window of per-record spectra centered on redXMarker, stored 77 values per
        /// record in the flat xFFTs, yFFTs or zFFTs array.
        /// </summary>
        private void drawWaterfallChart(WinChartViewer viewer)
        {
            Logging.logFunctionEntry();

            int sliceStart, sliceEnd, xIndex;
            // Window length in records. For example, 5 minutes gives 600, or 1800 when overlapped.
            int slicePoints = 60 * (DataFile.header.td_overlapped ? 6 * analysisWindow : 2 * analysisWindow);
            // A row count, not an index: the rows shown are the visible record count, capped at
            // the window length.
            sliceEnd = xAxisMaxIdx - xAxisMinIdx + 1;

            if (sliceEnd > slicePoints)
                sliceEnd = slicePoints;

            // Centers the rows on the cursor. For example, cursor 500 and 120 points start at
            // record 440.
            xIndex = redXMarker - slicePoints / 2;
            sliceStart = xIndex;
            // If the window would run past the end of the timestamps, it is moved back. For
            // example, with length 1000 and 120 rows the start becomes 879.
            if (sliceStart + sliceEnd > DataFile.yWaterFall.Length)
            {
                sliceStart = DataFile.yWaterFall.Length - sliceEnd - 1;
                xIndex = sliceStart;
            }
            // Turns a record index into an offset in the flat spectrum array. For example, 440 ×
            // 77 = 33880.
            if (xIndex >= 0)
                xIndex *= 77;
            else
            {
                // A negative start, with the cursor near the beginning, is clamped to the first
                // record.
                sliceStart = 0;
                xIndex = 0;
            }

            // Frequency axis of the waterfall
            double[] waterfallAxis = DataFile.xWaterFall;

            // Waterfall array used to slice the data from the Y-Axis
            DateTime[] waterfallTimeAxis = new DateTime[sliceEnd];
            // One row of 77 values per record. setData needs the frequency axis from
            // DataFile.xWaterFall to have 77 points to line up with these rows.
            double[] waterfall_FFT_Axis = new double[sliceEnd * 77];

            // Copies the timestamps for the same rows, giving the time axis of the surface.
            Array.Copy(DataFile.yWaterFall, sliceStart, waterfallTimeAxis, 0, sliceEnd);

            // Create a SurfaceChart object with the specified dimensions
            SurfaceChart fftWFChart = new SurfaceChart(waterfallGraphWidth, waterfallGraphHeight);

            // Depending on which axis we want to view we will copy
            // the arrays allocated for each of the respective axises
            switch (MainScreen.waterfallGraphType)
            {
                // X-Axis
                case 0:
                // Cases are grouped by type / 4: 0–3 read X spectra, 4–7 Y, and 8–11 Z. The
                // measure part does not matter here.
                case 1:
                case 2:
                case 3:
                    fftWFChart.addTitle("X-Axis Waterfall Graph", Scaling.systemFontBold, Scaling.titleFontSize);
                    Array.Copy(DataFile.xFFTs, xIndex, waterfall_FFT_Axis, 0, sliceEnd * 77);
                    break;

                // Y-Axis
                case 4:
                case 5:
                case 6:
                case 7:
                    fftWFChart.addTitle("Y-Axis Waterfall Graph", Scaling.systemFontBold, Scaling.titleFontSize);
                    Array.Copy(DataFile.yFFTs, xIndex, waterfall_FFT_Axis, 0, sliceEnd * 77);
                    break;

                // Z-Axis
                case 8:
                case 9:
                case 10:
                case 11:
                    fftWFChart.addTitle("Z-Axis Waterfall Graph", Scaling.systemFontBold, Scaling.titleFontSize);
                    Array.Copy(DataFile.zFFTs, xIndex, waterfall_FFT_Axis, 0, sliceEnd * 77);
                    break;

                default:
                    Debug.Assert(false);
                    break;

            }

            fftWFChart.xAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            fftWFChart.yAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            fftWFChart.zAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);

            // Arguments are the plot center at 50% of the width and 45% of the height, a width of
            // 20% of the graph, a depth of three times the graph height, and a fixed vertical size
            // of 120. For a 1708×448 graph that is center (854, 201), width 341, depth 1344.
            fftWFChart.setPlotRegion((int)((double)waterfallGraphWidth * 0.5),
                    (int)((double)waterfallGraphHeight * 0.45), (int)(waterfallGraphWidth * 0.2), (int)(waterfallGraphHeight * 3.0), 120);

            // Set the view angle to 15 degrees in elevation and 55 degrees in azimuth
            fftWFChart.setViewAngle(15, 55);

            // Set the data to use to plot the chart
            fftWFChart.setData(waterfallAxis, Chart.CTime(waterfallTimeAxis),
                waterfall_FFT_Axis);

            // Set the frequency axis scale
            fftWFChart.xAxis().setLinearScale(0, 150, 50, 25);

            // Auto or set z-range
            if (Configuration.graph_opts.waterfall_autoWFscale)
                fftWFChart.zAxis().setLinearScale();
            else
                fftWFChart.zAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

            // Loop through the waterfallTimeAxis and create the time markers
            string[] dateTimeArr = new string[6];

            // Create and set down the DateTime Axis for the waterfall graph
            DateTime timMark = waterfallTimeAxis[0];
            // Labels at 0, 20, 40, 60 and 80 percent of the rows and at the last row. For example,
            // 120 rows use indexes 0, 24, 48, 72, 96 and 119.
            DateTime timMark1 = waterfallTimeAxis[(int)((double)sliceEnd * 0.2)];
            DateTime timMark2 = waterfallTimeAxis[(int)((double)sliceEnd * 0.4)];
            DateTime timMark3 = waterfallTimeAxis[(int)((double)sliceEnd * 0.6)];
            DateTime timMark4 = waterfallTimeAxis[(int)((double)sliceEnd * 0.8)];
            DateTime timMark5 = waterfallTimeAxis[sliceEnd - 1];

            // Only the first label carries the date. The others show time of day.
            dateTimeArr[0] = timMark.ToString("M/d/yyyy HH:mm.ss.f");
            dateTimeArr[1] = timMark1.ToString("HH:mm:ss.f");
            dateTimeArr[2] = timMark2.ToString("HH:mm:ss.f");
            dateTimeArr[3] = timMark3.ToString("HH:mm:ss.f");
            dateTimeArr[4] = timMark4.ToString("HH:mm:ss.f");
            dateTimeArr[5] = timMark5.ToString("HH:mm:ss.f");

            // Calling YAxis since the visual positioning of the timeAxis graph is along the Y-Axis
            fftWFChart.yAxis().setLinearScale2(Chart.CTime(waterfallTimeAxis[0]),
                Chart.CTime(waterfallTimeAxis[sliceEnd - 1]), dateTimeArr);

            // Add axis titles
            fftWFChart.xAxis().setTitle("Frequency (Hz)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
            fftWFChart.yAxis().setTitle("Time", Scaling.systemFontBold, Scaling.axisTitleFontSize);
            fftWFChart.zAxis().setTitle("Vibration (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

            // Create a color axis with continuous color scale. White (ffffff) is 
            // for low values, green (00ff00) for medium values, yellow (ffff00)
            // above the warning level, and red (ff0000) above the error level.
            double[] colourAxis = { 0.02, 0xffffff, 0.03, 0x00FF00, Configuration.config.peak_warning / 100.0, 0xffff00, 
                                      Configuration.config.peak_error / 100.0, 0xff0000, yAxisMax, 0 };
            // Color stops at 0.02 white, 0.03 green, peak_warning/100 yellow, peak_error/100 red,
            // and yAxisMax with color 0, so the thresholds are given in hundredths of a g. For
            // example, a warning setting of 50 turns the surface yellow at 0.5 g.
            fftWFChart.colorAxis().setColorScale(colourAxis, -1, -1);
            fftWFChart.colorAxis().setLabelStyle(Scaling.systemFont, Scaling.viewPortAxisFontSize);
            fftWFChart.colorAxis().setBoundingBox(0xeeeeee, 0x444444);

            // The cursor is marked only when it falls inside the copied rows. For example, cursor
            // 500 with start 440 marks row 60, the middle of 120.
            if ((redXMarker - sliceStart) >= 0 && (redXMarker - sliceStart) < sliceEnd)
            {
                Mark tempMark = fftWFChart.yAxis().addMark(Chart.CTime(waterfallTimeAxis[redXMarker - sliceStart]), 0,
                    waterfallTimeAxis[redXMarker - sliceStart].ToString("HH:mm:ss.f"), Scaling.systemFont, Scaling.tagFontSize);
                tempMark.setAlignment(Chart.Left);
                tempMark.setLineWidth(1);
                tempMark.setDrawOnTop(true);
            }

            // Set the surface grid lines to semi-transparent black (dd000000)
            fftWFChart.setSurfaceAxisGrid(unchecked((int)0xdd000000));

            // Set semi-transparent white (80ffffff) contour colors
            fftWFChart.setContourColor(unchecked((int)0x80ffffff));

            // Add a color axis (the legend) near the right edge at half the graph
            // height, with the labels on the left side.
            fftWFChart.setColorAxis(waterfallGraphWidth - Scaling.waterfallLegendOffset, (int)(waterfallGraphHeight * 0.5), Chart.Left,
                Scaling.waterfallLegendHeight, Chart.Left).setColorGradient();

            // Pass the chart to the viewer to display the chart.
            viewer.Chart = fftWFChart;

            Logging.logFunctionExit();
        }

        /// <summary>
        /// Draws the cursor line, a dot on each named series, and a legend with the cursor's time
        /// and values on the chart's dynamic layer. xIdx is an offset into the visible slice.
        /// Callers must call updateDisplay afterwards for the change to show.
        /// </summary>
        private void trackLineLegend(XYChart c, int xIdx)
        {
            // An index past the data ends the call before redXMarker is updated, so the cursor
            // stays where it was.
            if (xIdx + xAxisMinIdx >= DataFile.mainXAxis.Length)
                return;

            // Colors for the legend entries by position, not by series. The fourth entry is also
            // placed against the right edge of the plot area. After this setup, redXMarker is set
            // to the absolute index.
            int[] lineColor = new int[4];
            lineColor[0] = Constants.X_AXIS_COLOR.ToArgb();
            lineColor[1] = Constants.Y_AXIS_COLOR.ToArgb();
            lineColor[2] = Constants.Z_AXIS_COLOR.ToArgb();
            lineColor[3] = Constants.RES_COLOR.ToArgb();

            // Caching current X-Value that the Red Cross-Hair is located at
            redXMarker = xIdx + xAxisMinIdx;

            // Get a reference to the drawing area for the chart
            DrawArea d = c.initDynamicLayer();

            PlotArea plotArea = c.getPlotArea();
            // Converts the absolute record index into its timestamp and then into the pixel column
            // for the vertical line.
            DateTime timeAtIndex = DataFile.mainXAxis[redXMarker];
            int xVal = c.getXCoor(Chart.CTime(timeAtIndex));

            d.vline(plotArea.getTopY(), plotArea.getBottomY(), xVal, 0xAAAAAA);

            // ArrayList to contain the legend labels
            ArrayList LegText = new ArrayList();

            // Iterate all layers in the chart
            for (int i = 0; i < c.getLayerCount(); ++i)
            {
                Layer layer = c.getLayerByZ(i);

                // Iterate all data sets in the layer
                for (int j = 0; j < layer.getDataSetCount(); ++j)
                {
                    DataSet dataSet = layer.getDataSetByZ(j);

                    // We only need to process the data set if it has a legend
                    String dataName = dataSet.getDataName();
                    int color = dataSet.getDataColor();

                    // Unnamed or invisible series get no legend entry or dot.
                    if (!String.IsNullOrEmpty(dataName) && color != Chart.Transparent)
                    {
                        // Build the legend label, consist of the legend icon, name, and the data 
                        // value.
                        double dataValue = dataSet.getValue(xIdx);
                        // Each entry carries the series' legend icon, name and value to two
                        // decimals, or "N/A" where the series has no value at that index.
                        LegText.Add("<*block*>" + dataSet.getLegendIcon() + " " + dataName + ": " +
                                (dataValue == Chart.NoValue ? "N/A" : c.formatValue(dataValue, "{value|2}"))
                                + "<*/*>");

                        // Draw the ticks on the data lines, in the case using y-coors from 
                        // dataSet.getPosition().
                        int yVal = c.getYCoor(dataSet.getPosition(xIdx), dataSet.getUseYAxis());
                        // Values beyond the current y range get no dot, which matters when the
                        // manual scale cuts off peaks.
                        if (yVal >= plotArea.getTopY() && yVal <= plotArea.getBottomY())
                        {
                            d.circle(xVal, yVal, 4, 4, color, color);
                        }
                    }
                }
            }

            // Build the legend, and place it inside the plot area.
            string legendText = "<*block,maxWidth=" + plotArea.getWidth() + "*><*block*><*font=Arial Bold*>[" +
                timeAtIndex.ToString("HH:mm:ss.f") + "]<*/*>        ";

            // The bracketed cursor time is drawn first at the legend origin. The series entries
            // follow along the same baseline.
            TTFText t = d.text(legendText, Scaling.systemFontBold, Scaling.axisLegendFontSize);

            // Draw the time of the cursor position
            t.draw(Scaling.legendX, Scaling.legendY1, 0, Chart.BottomLeft);

            // The list is reversed before it is laid out, so the entries are placed and colored in
            // the reverse of the order the loops found them.
            LegText.Reverse();

            int iCounter = 0;

            foreach (string txt in LegText)
            {
                legendText = txt;
                t = d.text(legendText, Scaling.systemFontBold, Scaling.axisLegendFontSize);
                // The fourth entry goes against the right edge. The others step right from
                // legendNextX by legendOffsetX each.
                if (iCounter == 3)
                    t.draw(plotArea.getRightX() - Scaling.legendResOffsetX, Scaling.legendY1, lineColor[iCounter], Chart.BottomLeft);
                else
                    t.draw(Scaling.legendNextX + (Scaling.legendOffsetX * iCounter), Scaling.legendY1, lineColor[iCounter], Chart.BottomLeft);

                iCounter++;
            }
        }

        // Handles the navigation keys and will update
        // the red Crosshair for the TD graph
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Save whether or not we updated the display (since we can't flag the
            // destination switch statement)
            bool updated = false;
            // Tracks whether the key was one of the six navigation keys. Those keys are consumed
            // even at the ends of the range.
            bool matched = false;

            // Check for arrow keys:
            int value = redXMarker - xAxisMinIdx;
            // value is the cursor's offset within the visible records, so every key moves within
            // the current view only.
            switch (keyData)
            {
                case Keys.Right:
                    matched = true;
                    if (value < numXAxisPoints - 1)
                    {
                        value++;
                        updated = true;
                    }
                    break;

                case Keys.Left:
                    matched = true;
                    if (value > 0)
                    {
                        value--;
                        updated = true;
                    }
                    break;

                case Keys.Home:
                    matched = true;
                    if (value > 0)
                    {
                        value = 0;
                        updated = true;
                    }
                    break;

                case Keys.End:
                    matched = true;
                    if (value < numXAxisPoints - 1)
                    {
                        value = numXAxisPoints - 1;
                        updated = true;
                    }
                    break;

                case Keys.PageUp:
                    matched = true;
                    if (value < numXAxisPoints - 1)
                    {
                        // Page Up moves later by a fifth of the view and Page Down moves earlier.
                        // With 500 visible records, offset 450 plus 100 clamps to 499.
                        value += numXAxisPoints / 5;
                        if (value > numXAxisPoints - 1)
                            value = numXAxisPoints - 1;
                        updated = true;
                    }
                    break;

                case Keys.PageDown:
                    matched = true;
                    if (value > 0)
                    {
                        value -= numXAxisPoints / 5;
                        if (value < 0)
                            value = 0;
                        updated = true;
                    }
                    break;
            }

            // Moves the cursor legend first, which also stores the new redXMarker. The redraws
            // below use that new value.
            if (updated)
            {
                WinChartViewer[] chartViews = {
                                              waterfallReduced_Graph,
                                          };
                foreach (WinChartViewer viewer in chartViews)
                {
                    trackLineLegend(viewer.Chart as XYChart, value);
                    viewer.updateDisplay();
                }

                // This bit updates the FFT
                if (updateWaterfallPlots)
                {
                    // The waterfall follows the cursor, and drawChart moves the shaded window to
                    // match.
                    drawWaterfallChart(waterfall_Graph);
                    drawChart(waterfallReduced_Graph);
                }
            }
            // Returning true marks the key as handled, so navigation keys never move focus between
            // controls.
            if (matched)
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void pointerPB_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a radio button is unchecked, so these handlers act
            // only on the one being checked.
            if (((RadioButton)sender).Checked)
                waterfallReduced_Graph.MouseUsage = WinChartMouseUsage.ScrollOnDrag;
        }

        private void XzoomInPB_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                waterfallReduced_Graph.MouseUsage = WinChartMouseUsage.ZoomIn;
        }

        private void XzoomOutPB_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                waterfallReduced_Graph.MouseUsage = WinChartMouseUsage.ZoomOut;
        }

        /// <summary>
        /// This handler runs on every CheckedChanged, checked or not. Checking pointerPB below
        /// unchecks this button and runs the reset once more. On that second run, setting pointerPB
        /// again raises no event.
        /// </summary>
        private void XzoomFullPB_CheckedChanged(object sender, EventArgs e)
        {
            // Left 0 and width 1 show the whole recording again.
            waterfallReduced_Graph.ViewPortLeft = 0;
            waterfallReduced_Graph.ViewPortWidth = 1;

            // Trigger the ViewPortChanged event to update the display
            waterfallReduced_Graph.updateViewPort(true, true);

            // Update the track line marker
            if(waterfallReduced_Graph.Chart != null)
            {
                // Redraws the cursor using the range just recomputed by the ViewPortChanged
                // handler.
                trackLineLegend(waterfallReduced_Graph.Chart as XYChart,
                    redXMarker - xAxisMinIdx);
                waterfallReduced_Graph.updateDisplay();
            }

            // To avoid confusion, set back to Pointer Mode
            waterfallReduced_Graph.MouseUsage = WinChartMouseUsage.ScrollOnDrag;
            pointerPB.Checked = true;
        }

        private void YzoomInPB_Click(object sender, EventArgs e)
        {
            // Checks to see if either of the screens are loading or currently updating
            foreach (WinChartViewer viewer in new WinChartViewer[] { waterfallReduced_Graph, waterfall_Graph })
                if (viewer.IsInViewPortChangedEvent) return;

            // Shrinks the manual maximum by 0.1 while it is above 0.1, with the major tick at a
            // quarter and the minor tick at an eighth. For example, 2.0 becomes 1.9 with ticks
            // 0.475 and 0.2375.
            if (yAxisMax > 0.1)
            {
                Cursor.Current = Cursors.WaitCursor;
                yAxisMax -= 0.1;
                yAxisMajorTick = yAxisMax / 4;
                yAxisMinorTick = yAxisMax / 8;
                XYChart c = (XYChart)waterfallReduced_Graph.Chart;
                c.yAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);
                // drawChart rebuilds the reduced chart from yAxisMax, so when its auto scale is
                // on, only the waterfall's manual z range is affected.
                drawChart(waterfallReduced_Graph);

                SurfaceChart d = (SurfaceChart)waterfall_Graph.Chart;
                c.yAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

                if(updateWaterfallPlots)
                    drawWaterfallChart(waterfall_Graph);
                Cursor.Current = Cursors.Arrow;
            }
        }

        private void YzoomOutPB_Click(object sender, EventArgs e)
        {

            // Checks to see if either of the screens are loading or currently updating
            foreach (WinChartViewer viewer in new WinChartViewer[] { waterfallReduced_Graph, waterfall_Graph })
                if (viewer.IsInViewPortChangedEvent) return;

            // Grows the manual maximum by 0.1 while it is below 2.0, the same ceiling that Zoom
            // Full restores.
            if (yAxisMax < 2.0)
            {
                Cursor.Current = Cursors.WaitCursor;
                yAxisMax += 0.1;
                yAxisMajorTick = yAxisMax / 4;
                yAxisMinorTick = yAxisMax / 8;
                XYChart c = (XYChart)waterfallReduced_Graph.Chart;
                c.yAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);
                drawChart(waterfallReduced_Graph);

                SurfaceChart d = (SurfaceChart)waterfall_Graph.Chart;
                d.yAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

                if (updateWaterfallPlots)
                    drawWaterfallChart(waterfall_Graph);
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Puts the manual scale back to the load defaults of 2.0, 0.5 and 0.25, then rebuilds both
        /// charts.
        /// </summary>
        private void YzoomFullPB_Click(object sender, EventArgs e)
        {
            // Checks to see if either of the screens are loading or currently updating
            foreach (WinChartViewer viewer in new WinChartViewer[] { waterfallReduced_Graph, waterfall_Graph })
                if (viewer.IsInViewPortChangedEvent) return;

            Cursor.Current = Cursors.WaitCursor;
            yAxisMax = 2.0;
            yAxisMajorTick = 0.5;
            yAxisMinorTick = 0.25;
            drawChart(waterfallReduced_Graph);
            if(updateWaterfallPlots)
                drawWaterfallChart(waterfall_Graph);
            Cursor.Current = Cursors.Arrow;
        }

        // This is the event hadler to deal with setting the Auto Scale
        // flag for the RED graph field(s).
        private void autoY_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is saved even during startup, so the box and Configuration always agree.
            // drawChart reads it from Configuration.
            Configuration.graph_opts.waterfall_autoREDscale = ((CheckBox)sender).Checked;
            // When initializing this form we do not want any lagging chart
            // redraws caused by the application of our default selections
            if (startupDelay)
                return;

            // Only redraw the graph...
            drawChart(waterfallReduced_Graph);
        }

        // Controls the toggle of displaying the Tag Markers on the RED graph
        private void hideTags_CheckedChanged(object sender, EventArgs e)
        {
            Configuration.graph_opts.waterfall_hideTagsOnRed = ((CheckBox)sender).Checked;
            // When initializing this form we do not want any lagging chart
            // redraws caused by the application of our default selections
            if (startupDelay)
                return;

            // Tags appear on both the reduced chart and the overview, so both are rebuilt.
            drawChart(waterfallReduced_Graph);
            drawFullChart(waterfallViewport, waterfallReduced_Graph);
        }

        // Controls the toggle of displaying the Statistics on the RED graph
        private void hideStats_CheckedChanged(object sender, EventArgs e)
        {
            Configuration.graph_opts.waterfall_hideStatsOnRed = ((CheckBox)sender).Checked;
            // When initializing this form we do not want any lagging chart
            // redraws caused by the application of our default selections
            if (startupDelay)
                return;

            drawChart(waterfallReduced_Graph);
        }

        private void wf1MinButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // Changing the window length redraws both the waterfall rows and the shaded band
                // on the reduced chart, which are sized from the same minutes.
                analysisWindow = 1;
                if (updateWaterfallPlots)
                {
                    // Set to waitCursor
                    Cursor.Current = Cursors.WaitCursor;

                    Logging.logFunctionEntry();

                    // update the waterFall Plots
                    drawWaterfallChart(waterfall_Graph);
                    drawChart(waterfallReduced_Graph);

                    Logging.logFunctionExit();

                    // Set back cursor
                    Cursor.Current = Cursors.Arrow;
                }
            }
        }

        private void wf5MinButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                analysisWindow = 5;

                if (updateWaterfallPlots)
                {
                    // Set to waitCursor
                    Cursor.Current = Cursors.WaitCursor;

                    Logging.logFunctionEntry();

                    // update the waterFall Plots
                    drawWaterfallChart(waterfall_Graph);
                    drawChart(waterfallReduced_Graph);

                    Logging.logFunctionExit();

                    // Set back cursor
                    Cursor.Current = Cursors.Arrow;
                }
            }

        }

        private void wf10MinButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                analysisWindow = 10;

                if (updateWaterfallPlots)
                {
                    // Set to waitCursor
                    Cursor.Current = Cursors.WaitCursor;

                    Logging.logFunctionEntry();

                    // update the waterFall Plots
                    drawWaterfallChart(waterfall_Graph);
                    drawChart(waterfallReduced_Graph);

                    Logging.logFunctionExit();

                    // Set back cursor
                    Cursor.Current = Cursors.Arrow;
                }
            }
        }

        private void wfFullButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // 99 minutes is 11880 records, or 35640 overlapped. The waterfall is still capped
                // at the visible record count.
                analysisWindow = 99;

                if (updateWaterfallPlots)
                {
                    // Set to waitCursor
                    Cursor.Current = Cursors.WaitCursor;

                    Logging.logFunctionEntry();

                    // update the waterFall Plots
                    drawWaterfallChart(waterfall_Graph);
                    drawChart(waterfallReduced_Graph);

                    Logging.logFunctionExit();

                    // Set back cursor
                    Cursor.Current = Cursors.Arrow;
                }
            }
        }

        private void autoYWaterfall_CheckedChanged(object sender, EventArgs e)
        {
            Configuration.graph_opts.waterfall_autoWFscale = ((CheckBox)sender).Checked;
            // Has no startupDelay check. Only the updateWaterfallPlots flag prevents a redraw
            // during Load.
            if (updateWaterfallPlots)
            {
                // Set to waitCursor
                Cursor.Current = Cursors.WaitCursor;

                Logging.logFunctionEntry();

                // update the waterFall Plots
                drawWaterfallChart(waterfall_Graph);

                Logging.logFunctionExit();

                // Set back cursor
                Cursor.Current = Cursors.Arrow;
            }
        }

        // Controls the interaction BETWEEEN REDWFmarker and TimePeakGraph show with lines
        // interacting with eachother
        private void waterfallReduced_Graph_Click(object sender, EventArgs e)
        {
            WinChartViewer viewer = sender as WinChartViewer;
            WinChartViewer[] chartViews = {
                                              waterfallReduced_Graph,
                                          };

            // Get the data x-value that is nearest to the mouse
            XYChart c = (XYChart)viewer.Chart;
            // Snaps the mouse position to the nearest plotted timestamp.
            double xValue = c.getNearestXValue(viewer.PlotAreaMouseX);

            // Find the data point that is closest to the mouse pointer
            Layer layer = c.getLayerByZ(0);

            // Get the index of the data point that is closest to the mouse pointer
            int xIndex = layer.getXIndexOf(xValue);

            // Layer 0's x data is the visible slice, so the index is an offset from xAxisMinIdx.
            // An index of 0 or below leaves the cursor where it is.
            if (xIndex > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Update the track cursor and data value legend in all charts in this 
                // ViewPortControl
                foreach (WinChartViewer v in chartViews)
                {
                    // trackLineLegend turns the offset into an absolute redXMarker before the
                    // waterfall is redrawn.
                    trackLineLegend(v.Chart as XYChart, xIndex);
                    v.updateDisplay();
                }

                if (updateWaterfallPlots)
                {
                    // update the waterFall Plots
                    drawWaterfallChart(waterfall_Graph);

                }
                // Rebuilt so that the shaded analysis window moves with the new cursor.
                drawChart(waterfallReduced_Graph);
                
                Cursor.Current = Cursors.Arrow;
            }
        }

        // Note: This routine DOES NOT move the track cursor itself since this item is exclusively dependant upon the
        // user cicking on the following items:
        //      Point in the reduced chart
        //      Navigation keys on the keyboard
        private void waterfallReduced_Graph_ViewPortChanged(object sender, WinViewPortEventArgs e)
        {
            // Get source WinChartViewer
            WinChartViewer src = sender as WinChartViewer;
            WinChartViewer[] chartViews = {
                                              waterfallReduced_Graph,
                                          };
            // Offset within the visible records that is passed on to trackLineLegend.
            int indexer = 0;
            // Update chart if necessary
            if (e.NeedUpdateChart)
                drawChart(src);

            foreach (WinChartViewer viewer in chartViews)
            {
                // Synchronize the views if necessary
                if (viewer.ViewPortLeft != src.ViewPortLeft || viewer.ViewPortWidth !=
                    src.ViewPortWidth)
                {
                    viewer.ViewPortLeft = src.ViewPortLeft;
                    viewer.ViewPortWidth = src.ViewPortWidth;

                    // Update the display, as the data range has changed.
                    viewer.updateViewPort(e.NeedUpdateChart, e.NeedUpdateImageMap);
                }

                // The existing comment covers where the cursor goes. Because trackLineLegend
                // stores the offset back as redXMarker, scrolling the cursor out of view moves it
                // to the middle of the new view.
                if (viewer.Chart != null)
                {
                    // Keeps the cursor when it lies within the visible span; otherwise it moves to
                    // the middle of the visible span. A view over records 1000–1400 gives offset
                    // 200.
                    if (redXMarker > xAxisMaxIdx)
                        indexer = (xAxisMaxIdx - xAxisMinIdx) / 2;
                    else if (redXMarker < xAxisMinIdx)
                        indexer = (xAxisMaxIdx - xAxisMinIdx) / 2;
                    else
                        indexer = redXMarker - xAxisMinIdx;

                    trackLineLegend((XYChart)viewer.Chart, indexer);
                    viewer.updateDisplay();
                }
            }

            // Redrawn after the cursor has been placed, so the waterfall centers on the updated
            // redXMarker.
            if (updateWaterfallPlots)
                drawWaterfallChart(waterfall_Graph);
        }

        private void savePB_Click(object sender, EventArgs e)
        {
            string path = DataFile.currentFileName;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PNG (*.png)|*.png|" +
                "JPG (*.jpg)|*.jpg|" +
                "GIF (*.gif)|*.gif|" +
                "BMP (*.bmp)|*.bmp|" +
                "SVG (*.svg)|*.svg|" +
                "PDF (*.pdf)|*.pdf";

            // Drops the last four characters of the loaded file's name and appends the measure
            // tag. For example, "run01.dat" with Peak gives "run01-WFwPEAK_Screen".
            sfd.FileName = path.Substring(0, path.Length - 4) + "-WFw" + redTypeStr + "_Screen";
            // Show the dialog and get result.

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Save the chart
                if (waterfallReduced_Graph.Chart != null)
                {
                    // Stacks the reduced chart at (10, 10) and the waterfall 5 pixels below it.
                    // With heights 385 and 448 the image is 858 pixels tall, and the waterfall
                    // starts at y = 400. The overview strip is not included.
                    MultiChart m = new MultiChart(mainGraphWidth + 20,
                        waterfallGraphHeight + mainGraphHeight + 25);
                    m.addChart(10, 10, waterfallReduced_Graph.Chart);
                    m.addChart(10, 10 + mainGraphHeight + 5, waterfall_Graph.Chart);
                    // makeChart chooses the image format from the extension of the file name
                    // picked in the dialog.
                    m.makeChart(sfd.FileName);
                }
            }
        }

        private void _MouseLeaveHotSpot(object sender, WinHotSpotEventArgs e)
        {
            hotSpotBox.Visible = false;
        }

        private void _MouseMoveHotSpot(object sender, WinHotSpotEventArgs e)
        {
            // Shows the tag text for the hotspot under the mouse in hotSpotBox. Leaving the
            // hotspot hides the box again.
            MainScreen.displayTagHotSpot(this, e, ref hotSpotBox, false);
        }

        // Places a tool button at the given position using the scaled button size and font
        private static void placeToolButton(Control button, int left, int top)
        {
            button.Top = top;
            button.Left = left;
            button.Width = Scaling.buttonWidth;
            button.Height = Scaling.buttonHeight;
            button.Font = Scaling.buttonFont;
        }

        // Places a tool check box at the given height using the scaled check box size and font
        private static void placeToolCheckBox(Control box, int top)
        {
            box.Top = top;
            // Check boxes are indented by two spacings and are narrower and shorter than buttons,
            // at 90% and 80% of the button size.
            box.Left = 2 * Scaling.buttonSpacing;
            box.Width = (int)(0.9 * Scaling.buttonWidth);
            box.Height = (int)(0.8 * Scaling.buttonHeight);
            box.Font = Scaling.buttonFont;
        }

        // Lays out the tool panel according to the current display scaling
        private void adjustForScaling()
        {
            // Example with a 120×32 button and a spacing of 8: group width 136, row step 40, row
            // height 52. The X tools box is then 208 tall.
            int groupWidth = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;
            int rowStep = Scaling.buttonHeight + Scaling.buttonSpacing;
            double rowHeight = Scaling.buttonHeight + 2.5 * Scaling.buttonSpacing;

            // Group box widths and fonts
            toolsGroupBox.Width = Scaling.buttonWidth + 4 * Scaling.buttonSpacing;
            xToolsGroupBox.Width = groupWidth;
            yToolsGroupBox.Width = groupWidth;
            tdToolsGroupBox.Width = groupWidth;
            redToolsGroupBox.Width = groupWidth;

            toolsGroupBox.Font = Scaling.buttonFont;
            xToolsGroupBox.Font = Scaling.buttonFont;
            yToolsGroupBox.Font = Scaling.buttonFont;
            tdToolsGroupBox.Font = Scaling.buttonFont;
            redToolsGroupBox.Font = Scaling.buttonFont;

            // Close and Save buttons
            placeToolButton(CloseButton, Scaling.buttonSpacing * 2, Scaling.buttonFirstPosition);
            // Save sits one row below Close. Each group box then starts one row below the control
            // above it.
            placeToolButton(savePB, Scaling.buttonSpacing * 2, CloseButton.Top + rowStep);

            // X-Axis tools
            xToolsGroupBox.Top = savePB.Top + rowStep;
            xToolsGroupBox.Left = Scaling.buttonSpacing;
            xToolsGroupBox.Height = (int)(4.0 * rowHeight);

            // Button positions are relative to the group box that contains them, so each group box
            // starts again at buttonFirstPosition.
            placeToolButton(pointerPB, Scaling.buttonSpacing, Scaling.buttonFirstPosition);
            placeToolButton(XzoomInPB, Scaling.buttonSpacing, pointerPB.Top + rowStep);
            placeToolButton(XzoomOutPB, Scaling.buttonSpacing, XzoomInPB.Top + rowStep);
            placeToolButton(XzoomFullPB, Scaling.buttonSpacing, XzoomOutPB.Top + rowStep);

            // Y-Axis tools
            yToolsGroupBox.Top = xToolsGroupBox.Bottom + Scaling.buttonSpacing;
            yToolsGroupBox.Left = Scaling.buttonSpacing;
            yToolsGroupBox.Height = (int)(3.65 * rowHeight);

            placeToolButton(YzoomInPB, Scaling.buttonSpacing, Scaling.buttonFirstPosition);
            placeToolButton(YzoomOutPB, Scaling.buttonSpacing, YzoomInPB.Top + rowStep);
            placeToolButton(YzoomFullPB, Scaling.buttonSpacing, YzoomOutPB.Top + rowStep);
            placeToolCheckBox(autoY, YzoomFullPB.Top + rowStep);

            // Reduced graph tools
            redToolsGroupBox.Top = yToolsGroupBox.Bottom + Scaling.buttonSpacing;
            redToolsGroupBox.Left = Scaling.buttonSpacing;

            // Sets the save-name tag and the height of the reduced-graph box. RMS and Legacy RMS
            // hide the statistics box, so their group box is shorter. A type outside 0–11 leaves
            // both unchanged.
            switch (MainScreen.waterfallGraphType)
            {
                // RMS
                case 1:
                case 5:
                case 9:
                    redTypeStr = "RMS";
                    redToolsGroupBox.Height = (int)(1.05 * rowHeight);
                    hideStats.Visible = false;
                    hideStats.Enabled = false;
                    break;

                // Legacy RMS
                case 0:
                case 4:
                case 8:
                    redTypeStr = "LRMS";
                    redToolsGroupBox.Height = (int)(1.05 * rowHeight);
                    hideStats.Visible = false;
                    hideStats.Enabled = false;
                    break;

                // Peak
                case 2:
                case 6:
                case 10:
                    redTypeStr = "PEAK";
                    redToolsGroupBox.Height = (int)(1.65 * rowHeight);
                    hideStats.Visible = true;
                    hideStats.Enabled = true;
                    break;

                // True RMS
                case 3:
                case 7:
                case 11:
                    redTypeStr = "TRMS";
                    redToolsGroupBox.Height = (int)(1.65 * rowHeight);
                    hideStats.Visible = true;
                    hideStats.Enabled = true;
                    break;
            }

            placeToolCheckBox(hideTags, Scaling.buttonFirstPosition);
            // The second check box sits 0.65 button heights plus one spacing below the first.
            placeToolCheckBox(hideStats, hideTags.Top + (int)(0.65 * Scaling.buttonHeight) + Scaling.buttonSpacing);

            // Waterfall tools
            tdToolsGroupBox.Top = redToolsGroupBox.Bottom + Scaling.buttonSpacing;
            tdToolsGroupBox.Left = Scaling.buttonSpacing;
            tdToolsGroupBox.Height = (int)(4.55 * rowHeight);

            placeToolButton(wf1MinButton, Scaling.buttonSpacing, Scaling.buttonFirstPosition);
            placeToolButton(wf5MinButton, Scaling.buttonSpacing, wf1MinButton.Top + rowStep);
            placeToolButton(wf10MinButton, Scaling.buttonSpacing, wf5MinButton.Top + rowStep);
            placeToolButton(wfFullButton, Scaling.buttonSpacing, wf10MinButton.Top + rowStep);
            placeToolCheckBox(autoYWaterfall, wfFullButton.Top + rowStep);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the viewport control, which was created with this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.waterfallReduced_Graph = new ChartDirector.WinChartViewer();
            this.waterfallViewport = new ChartDirector.WinViewPortControl(this.components);
            this.waterfall_Graph = new ChartDirector.WinChartViewer();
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
            this.hotSpotBox = new System.Windows.Forms.TextBox();
            this.xToolsGroupBox.SuspendLayout();
            this.yToolsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waterfallReduced_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterfallViewport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterfall_Graph)).BeginInit();
            this.toolsGroupBox.SuspendLayout();
            this.redToolsGroupBox.SuspendLayout();
            this.tdToolsGroupBox.SuspendLayout();
            this.SuspendLayout();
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
            this.xToolsGroupBox.Size = new System.Drawing.Size(136, 184);
            this.xToolsGroupBox.TabIndex = 34;
            this.xToolsGroupBox.TabStop = false;
            this.xToolsGroupBox.Text = "X-Axis Tools";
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
            this.yToolsGroupBox.Location = new System.Drawing.Point(8, 320);
            this.yToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.yToolsGroupBox.Name = "yToolsGroupBox";
            this.yToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.yToolsGroupBox.Size = new System.Drawing.Size(136, 184);
            this.yToolsGroupBox.TabIndex = 35;
            this.yToolsGroupBox.TabStop = false;
            this.yToolsGroupBox.Text = "Y-Axis Tools";
            // 
            // autoY
            // 
            this.autoY.Location = new System.Drawing.Point(16, 144);
            this.autoY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.autoY.Name = "autoY";
            this.autoY.Size = new System.Drawing.Size(120, 32);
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
            // waterfallReduced_Graph
            // 
            this.waterfallReduced_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.waterfallReduced_Graph.Location = new System.Drawing.Point(168, 24);
            this.waterfallReduced_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.waterfallReduced_Graph.Name = "waterfallReduced_Graph";
            this.waterfallReduced_Graph.Size = new System.Drawing.Size(1408, 232);
            this.waterfallReduced_Graph.TabIndex = 36;
            this.waterfallReduced_Graph.TabStop = false;
            this.waterfallReduced_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseMoveHotSpot);
            this.waterfallReduced_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler(this._MouseLeaveHotSpot);
            this.waterfallReduced_Graph.ViewPortChanged += new ChartDirector.WinViewPortEventHandler(this.waterfallReduced_Graph_ViewPortChanged);
            this.waterfallReduced_Graph.Click += new System.EventHandler(this.waterfallReduced_Graph_Click);
            // 
            // waterfallViewport
            // 
            this.waterfallViewport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.waterfallViewport.Location = new System.Drawing.Point(168, 264);
            this.waterfallViewport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.waterfallViewport.Name = "waterfallViewport";
            this.waterfallViewport.Size = new System.Drawing.Size(1408, 112);
            this.waterfallViewport.TabIndex = 37;
            this.waterfallViewport.TabStop = false;
            this.waterfallViewport.Viewer = this.waterfallReduced_Graph;
            // 
            // waterfall_Graph
            // 
            this.waterfall_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.waterfall_Graph.Location = new System.Drawing.Point(168, 376);
            this.waterfall_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.waterfall_Graph.Name = "waterfall_Graph";
            this.waterfall_Graph.Size = new System.Drawing.Size(1408, 600);
            this.waterfall_Graph.TabIndex = 38;
            this.waterfall_Graph.TabStop = false;
            // 
            // toolsGroupBox
            // 
            this.toolsGroupBox.Controls.Add(this.redToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.tdToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.savePB);
            this.toolsGroupBox.Controls.Add(this.CloseButton);
            this.toolsGroupBox.Controls.Add(this.xToolsGroupBox);
            this.toolsGroupBox.Controls.Add(this.yToolsGroupBox);
            this.toolsGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolsGroupBox.Location = new System.Drawing.Point(8, 8);
            this.toolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolsGroupBox.Name = "toolsGroupBox";
            this.toolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolsGroupBox.Size = new System.Drawing.Size(152, 936);
            this.toolsGroupBox.TabIndex = 39;
            this.toolsGroupBox.TabStop = false;
            this.toolsGroupBox.Text = "Tools";
            // 
            // redToolsGroupBox
            // 
            this.redToolsGroupBox.Controls.Add(this.hideStats);
            this.redToolsGroupBox.Controls.Add(this.hideTags);
            this.redToolsGroupBox.Location = new System.Drawing.Point(4, 512);
            this.redToolsGroupBox.Name = "redToolsGroupBox";
            this.redToolsGroupBox.Size = new System.Drawing.Size(144, 120);
            this.redToolsGroupBox.TabIndex = 39;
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
            this.tdToolsGroupBox.Location = new System.Drawing.Point(8, 640);
            this.tdToolsGroupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tdToolsGroupBox.Name = "tdToolsGroupBox";
            this.tdToolsGroupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tdToolsGroupBox.Size = new System.Drawing.Size(136, 264);
            this.tdToolsGroupBox.TabIndex = 38;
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
            this.CloseButton.FlatAppearance.BorderSize = 2;
            this.CloseButton.Location = new System.Drawing.Point(16, 24);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 32);
            this.CloseButton.TabIndex = 35;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // hotSpotBox
            // 
            this.hotSpotBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hotSpotBox.Location = new System.Drawing.Point(8, 968);
            this.hotSpotBox.Multiline = true;
            this.hotSpotBox.Name = "hotSpotBox";
            this.hotSpotBox.Size = new System.Drawing.Size(128, 20);
            this.hotSpotBox.TabIndex = 40;
            this.hotSpotBox.TabStop = false;
            this.hotSpotBox.Visible = false;
            // 
            // frmWaterfall
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1894, 999);
            this.Controls.Add(this.hotSpotBox);
            this.Controls.Add(this.toolsGroupBox);
            this.Controls.Add(this.waterfall_Graph);
            this.Controls.Add(this.waterfallViewport);
            this.Controls.Add(this.waterfallReduced_Graph);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1910, 1038);
            this.Name = "frmWaterfall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmWaterfall";
            this.Load += new System.EventHandler(this.frmWaterfall_Load);
            this.ResizeEnd += new System.EventHandler(this.frmWaterfall_ResizeEnd);
            this.Resize += new System.EventHandler(this.frmWaterfall_Resize);
            this.xToolsGroupBox.ResumeLayout(false);
            this.yToolsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.waterfallReduced_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterfallViewport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waterfall_Graph)).EndInit();
            this.toolsGroupBox.ResumeLayout(false);
            this.redToolsGroupBox.ResumeLayout(false);
            this.tdToolsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

/*
 * Shows one recording as four stacked summary charts (RMS, legacy RMS, peak and true RMS) that
 * share one time view port, beside a time-domain chart and a frequency chart for the record picked
 * with a marker on those summaries. Load restores the options from Configuration and sizes the
 * form, then setScreenLayout places the charts and updateScreen draws them; later redraws come
 * from resizing, view port changes, clicks, keys and the tool buttons. The static redXMarker ties
 * the charts together: trackLineLegend sets it from whichever summary chart is used, and
 * drawTDChart and drawFFTChart read it to choose which slice of DataFile's arrays to plot. The
 * static flags firstScreenUpdate, startupDelay and updatePlots stop events raised during setup
 * from drawing charts before their sizes and data ranges exist. All plotted values come from
 * DataFile's static arrays, which this form only reads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Linq;
using System.ComponentModel;
using Chart = ChartDirector.Chart;
using WinChartDirection = ChartDirector.WinChartDirection;

namespace NewInfoCenterApp {

   /// <summary>
   /// Form holding all the charts and tool buttons. Its instance fields are controls created in
   /// InitializeComponent, while the drawing state below is static, so it outlives a single form;
   /// Load and the first layout pass assign each of these values before they are used.
   /// </summary>
   public class frmTDwFFT_Test : Form {
      Button CloseButton;
      ChartDirector.WinChartViewer td_Graph;
      ChartDirector.WinChartViewer fft_Graph;
      ChartDirector.WinChartViewer mainRMS_Graph;
      ChartDirector.WinChartViewer mainPeak_Graph;
      ChartDirector.WinChartViewer mainTrueRMS_Graph;

      GroupBox toolsGroupBox;
      GroupBox xToolsGroupBox;
      RadioButton XzoomFullPB;
      RadioButton XzoomInPB;
      RadioButton pointerPB;
      RadioButton XzoomOutPB;
      /// <summary>
      /// Overview strip that InitializeComponent binds to mainTrueRMS_Graph; moving its view port
      /// rectangle changes that viewer's view port, and mainGraph_ViewPortChanged then copies the
      /// change to the other three summary viewers.
      /// </summary>
      ChartDirector.WinViewPortControl mainViewport;
      Button savePB;
      RadioButton td60SecButton;
      RadioButton td30SecButton;
      RadioButton td10SecButton;
      RadioButton td1SecButton;
      GroupBox yToolsGroupBox;
      Button YzoomFullPB;
      Button YzoomOutPB;
      Button YzoomInPB;
      CheckBox autoYTD;
      RadioButton td5SecButton;
      CheckBox autoY;
      CheckBox hideTags;
      CheckBox hideStats;
      CheckBox hideTagsRed;
      GroupBox redToolsGroupBox;
      GroupBox tdToolsGroupBox;
      ChartDirector.WinChartViewer mainLRMS_Graph;
      /// <summary>
      /// Hidden text box that MainScreen.displayTagHotSpot is given while the mouse is over a tag
      /// hotspot; _MouseLeaveHotSpot hides it again.
      /// </summary>
      TextBox hotSpotBox;

      /// <summary>
      /// Designer container; mainViewport is constructed with it, and Dispose releases it.
      /// </summary>
      private IContainer components = null;

      /// <summary>
      /// Length of the time-domain window in seconds (1, 5, 10, 30 or 60, set by the window radio
      /// buttons). drawTDChart takes 2 × 256 × this many samples, which at 512 samples a second is
      /// this many seconds of data.
      /// </summary>
      private static int analysisWindow = 1;
      /// <summary>
      /// True while Load is setting the window state and size, so the Resize events this raises
      /// only lay out controls and do not call updateScreen before the data ranges and defaults are
      /// set.
      /// </summary>
      private static bool firstScreenUpdate = true;
      /// <summary>
      /// Makes updateBaseGraphs return at once until Load has restored the option checkboxes, whose
      /// CheckedChanged handlers would otherwise redraw the summary charts before they have been
      /// set up.
      /// </summary>
      private static bool startupDelay = true;

      /// <summary>
      /// Pixel size of each of the four stacked summary charts, computed in setScreenLayout and
      /// used by drawChart, drawFullChart and savePB_Click.
      /// </summary>
      private static int mainGraphHeight;
      private static int mainGraphWidth;

      /// <summary>
      /// Sizes of the time-domain and FFT charts, computed in setScreenLayout; the FFT width is set
      /// equal to the TD width there.
      /// </summary>
      private static int TDGraphHeight;
      private static int TDGraphWidth;
      private static int FFTGraphHeight;
      private static int FFTGraphWidth;
      /// <summary>
      /// Absolute index range into DataFile.mainXAxis that the summary charts currently show,
      /// rewritten by every drawChart call. xAxisMinIdx converts between the absolute marker index
      /// in redXMarker and the slice-relative index that the charts, the keyboard handler and
      /// trackLineLegend work with.
      /// </summary>
      private static int xAxisMinIdx;
      private static int xAxisMaxIdx;
      /// <summary>
      /// Point count of the visible slice (endIndex - startIndex + 1); ProcessCmdKey keeps the
      /// relative marker index within 0 to numXAxisPoints - 1.
      /// </summary>
      private static int numXAxisPoints;

      /// <summary>
      /// Absolute index of the selected reduced record in DataFile.mainXAxis. It is set in Load and
      /// by trackLineLegend, and drawTDChart and drawFFTChart read it to pick their data and
      /// titles.
      /// </summary>
      private static int redXMarker = 0;

      /// <summary>
      /// Fixed y scale used by the summary charts and the FFT chart while auto scaling is off. The
      /// Y zoom buttons move the maximum in steps of 0.1 and set the ticks to a quarter and an
      /// eighth of it.
      /// </summary>
      private static double yAxisMax;
      private static double yAxisMajorTick;
      private static double yAxisMinorTick;

      /// <summary>
      /// Guards drawing of the time-domain and FFT charts. It stays false until updateScreen has
      /// drawn the first three summary charts, so handlers fired during setup skip drawTDChart and
      /// drawFFTChart.
      /// </summary>
      private static bool updatePlots = false;

      // Main Time Domain Graph Frame (frmTDwFFT_Test)
      public frmTDwFFT_Test () {
         InitializeComponent ();
      }

      private void frmTDwFFT_Test_ResizeEnd (object sender, EventArgs e) {
      }

      /// <summary>
      /// Every resize lays the charts out again from the sender's new size; setScreenLayout also
      /// redraws all charts unless Load is still running.
      /// </summary>
      private void frmTDwFFT_Test_Resize (object sender, EventArgs e) {

         Control tf = (Control)sender;

         setScreenLayout (tf.Size);
      }

      private void CloseButton_Click (object sender, EventArgs e) {
         Close ();
      }

      /// <summary>
      /// Order matters here: the defaults, option checkboxes and window size are set while
      /// firstScreenUpdate and startupDelay still hold back redraws, the layout is computed once,
      /// and only then does updateScreen draw everything.
      /// </summary>
      private void frmTDwFFT_Test_Load (object sender, EventArgs e) {

         Logging.logFunctionEntry ();

         Text = "Time Domain and FFT Graphs - " + DataFile.currentFileName;

         // Tool box widths must be scaled before setScreenLayout runs, because it derives every
         // chart width from toolsGroupBox.Width.
         adjustForScaling ();

         // Set before WindowState and size change below, since those raise Resize, and
         // setScreenLayout must not redraw yet.
         firstScreenUpdate = true;

         // set screen size to match main screen size, don't allow user to resize
         if (Program.mainScreen.WindowState == FormWindowState.Maximized)
            WindowState = FormWindowState.Maximized;
         else {
            WindowState = FormWindowState.Normal;
            this.Width = Program.mainScreen.Size.Width;
            this.Height = Program.mainScreen.Size.Height;
         }

         // Default fixed y scale of 0 to 2 g with ticks every 0.5 and 0.25; YzoomFullPB_Click
         // restores the same values.
         yAxisMax = 2.0;
         yAxisMajorTick = 0.5;
         yAxisMinorTick = 0.25;

         // Start from the whole record range with the marker on the first record; drawChart
         // narrows the index range to the view port once it draws.
         xAxisMinIdx = 0;
         xAxisMaxIdx = (int)DataFile.header.num_rec;
         redXMarker = 0;

         updatePlots = false;

         // Image export is offered only when the application is registered or in its trial period.
         if (!MainScreen.isRegistered &&
             !MainScreen.isTrialPeriod)
            savePB.Enabled = false;

         // Restore the saved options. Each change of Checked raises the matching CheckedChanged
         // handler, which writes the same value back to Configuration.graph_opts;
         // updateBaseGraphs, which some of them call, returns at once while startupDelay is still
         // true.
         if (Configuration.graph_opts.tdFFTtest_hideTagsOnRed)
            hideTagsRed.Checked = true;
         else
            hideTagsRed.Checked = false;

         if (Configuration.graph_opts.tdFFTtest_hideStatsOnRed)
            hideStats.Checked = true;
         else
            hideStats.Checked = false;

         if (Configuration.graph_opts.tdFFTtest_autoREDscale)
            autoY.Checked = true;
         else
            autoY.Checked = false;

         if (Configuration.graph_opts.tdFFTtest_autoTDscale)
            autoYTD.Checked = true;
         else
            autoYTD.Checked = false;

         if (Configuration.graph_opts.tdFFTtest_hideTagsOnTD)
            hideTags.Checked = true;
         else
            hideTags.Checked = false;

         // From here on updateBaseGraphs draws. The radio buttons checked next only set the mouse
         // mode of the summary viewers and analysisWindow, because updatePlots is still false and
         // their handlers skip the TD redraw.
         startupDelay = false;

         pointerPB.Checked = true;
         td1SecButton.Checked = true;

         // Lays out with firstScreenUpdate still true, so setScreenLayout does not redraw;
         // updateScreen below then draws every chart once.
         setScreenLayout (Size);

         firstScreenUpdate = false;

         updateScreen ();

         Logging.logFunctionExit ();
      }

      /// <summary>
      /// Splits the client area into a left column of four equal summary charts above the overview
      /// strip, and a right column with the time-domain chart over the FFT chart. Every measurement
      /// starts from toolsGroupBox, which is first stretched to the form height less
      /// Scaling.windowBottomMargin.
      /// </summary>
      private void setScreenLayout (Size s) {

         toolsGroupBox.Height = s.Height - toolsGroupBox.Top - Scaling.windowBottomMargin;

         // The overview strip is 88 px tall, the same height drawFullChart gives its chart, and
         // ends 5 px above the bottom of the tool box.
         mainViewport.Top = toolsGroupBox.Bottom - 88 - 5;
         mainViewport.Left = toolsGroupBox.Right + 5;

         // Four charts and three 5 px gaps share the space above the strip. For example, a tool
         // box top of 8 and a strip top of 843 give (843 - 8 - 20) / 4 = 203 px each, and the
         // stack ends at 8 + 4 × 203 + 15 = 835, 8 px above the strip.
         mainGraphHeight = (mainViewport.Top - toolsGroupBox.Top - 20) / 4;
         // Summary charts take 45% of the width to the right of the tool box; a 1910 px window
         // with a 152 px tool box gives (1910 - 152 - 10) × 0.45 = 786.6, truncated to 786 px.
         mainGraphWidth = (int)((s.Width - toolsGroupBox.Width - 10) * 0.45);

         // set position of main RMS_Graph 
         mainRMS_Graph.Left = toolsGroupBox.Right + 5;
         mainRMS_Graph.Top = toolsGroupBox.Top;
         mainRMS_Graph.Height = mainGraphHeight;
         mainRMS_Graph.Width = mainGraphWidth;

         // set position of main LRMS_Graph below main rms graph
         mainLRMS_Graph.Left = toolsGroupBox.Right + 5;
         mainLRMS_Graph.Top = mainRMS_Graph.Top + mainGraphHeight + 5;
         mainLRMS_Graph.Height = mainGraphHeight;
         mainLRMS_Graph.Width = mainGraphWidth;

         // set position of main Peak_Graph below main LRMS graph
         mainPeak_Graph.Left = toolsGroupBox.Right + 5;
         mainPeak_Graph.Top = mainLRMS_Graph.Top + mainGraphHeight + 5;
         mainPeak_Graph.Height = mainGraphHeight;
         mainPeak_Graph.Width = mainGraphWidth;

         // set position of main TRMS_Graph below main peak graph
         mainTrueRMS_Graph.Left = toolsGroupBox.Right + 5;
         mainTrueRMS_Graph.Top = mainPeak_Graph.Top + mainGraphHeight + 5;
         mainTrueRMS_Graph.Height = mainGraphHeight;
         mainTrueRMS_Graph.Width = mainGraphWidth;

         // set position of td_Graph and fft_Graph to right of main RMS graph
         int rightpos = mainGraphWidth + mainRMS_Graph.Location.X + 5;

         // The TD chart gets 55% of the available height less 5 px and the FFT chart the rest less
         // 10 px, so with the 5 px gap between them the column ends 5 px above the tool box
         // bottom. For 928 px available: TD = 510 - 5 = 505, FFT = 928 - 505 - 10 = 413.
         TDGraphHeight = (int)((s.Height - toolsGroupBox.Top - Scaling.windowBottomMargin) * 0.55) - 5;
         FFTGraphHeight = s.Height - toolsGroupBox.Top - Scaling.windowBottomMargin - TDGraphHeight - 10;

         // The right column takes 53% of the width to the right of the tool box; with the figures
         // above, (1910 - 152 - 15) × 0.53 = 923.79, truncated to 923 px.
         TDGraphWidth = (int)((s.Width - toolsGroupBox.Width - 15) * 0.53);
         FFTGraphWidth = TDGraphWidth;

         // set position of main TD_Graph to right of toolsGroupBox
         td_Graph.Top = toolsGroupBox.Top;
         td_Graph.Left = rightpos;
         td_Graph.Height = TDGraphHeight;
         td_Graph.Width = TDGraphWidth;

         // set position of main FFT_Graph to right of toolsGroupBox, below TD graph
         fft_Graph.Top = td_Graph.Top + TDGraphHeight + 5;
         fft_Graph.Left = rightpos;
         fft_Graph.Height = FFTGraphHeight;
         fft_Graph.Width = FFTGraphWidth;

         // Charts are rendered at a fixed pixel size taken from the statics above, so after Load
         // every resize rebuilds them at the new sizes.
         if (!firstScreenUpdate)
            updateScreen ();
      }

      /// <summary>
      /// Rebuilds every chart: it resets all four summary viewers to the full range, draws three of
      /// them directly and leaves the True RMS viewer to its ViewPortChanged event, then draws the
      /// overview strip.
      /// </summary>
      private void updateScreen () {

         Logging.logFunctionEntry ();

         // Keeps the ViewPortChanged handler from drawing the TD and FFT charts while the summary
         // charts are only partly built.
         updatePlots = false;

         initChartViewer (mainRMS_Graph);
         initChartViewer (mainLRMS_Graph);
         initChartViewer (mainPeak_Graph);
         initChartViewer (mainTrueRMS_Graph);

         // mainTrueRMS_Graph is not drawn here; the updateViewPort call below raises
         // ViewPortChanged, and mainGraph_ViewPortChanged draws it.
         drawChart (mainRMS_Graph);
         drawChart (mainLRMS_Graph);
         drawChart (mainPeak_Graph);

         // Set before updateViewPort so that the ViewPortChanged handler it triggers also draws
         // the time-domain and FFT charts for the current marker.
         updatePlots = true;

         mainTrueRMS_Graph.updateViewPort (true, true);

         // Passing mainTrueRMS_Graph selects the True RMS series for the strip, matching the
         // viewer the strip is bound to.
         drawFullChart (mainViewport, mainTrueRMS_Graph);

         mainTrueRMS_Graph.Visible = true;

         Logging.logFunctionExit ();
      }

      /// <summary>
      /// Resets one summary viewer so that it shows the whole recording; updateScreen calls it for
      /// all four viewers before each full redraw.
      /// </summary>
      private void initChartViewer (ChartDirector.WinChartViewer viewer) {

         // Set the full x range to be the duration of the data
         viewer.setFullRange ("x", DataFile.mainXAxis[0], DataFile.mainXAxis[DataFile.mainXAxis.Length - 1]);

         // Initialize the view port to show the full time range
         viewer.ViewPortWidth = 1.0;
         viewer.ViewPortLeft = 0.0;

         // Set the maximum zoom to 10 points
         viewer.ZoomInWidthLimit = 10.0 / DataFile.mainXAxis.Length;

         // Set the mouse wheel zoom ratio to 10%
         viewer.MouseWheelZoomRatio = 1.10;

         // Checking the pointer button switches all four viewers back to scroll-on-drag through
         // pointerPB_CheckedChanged, but only when it was not already checked, since the event
         // fires only on a change.
         pointerPB.Checked = true;
      }

      /// <summary>
      /// Draws one summary chart for the part of the recording inside the viewer's view port. It
      /// also rewrites the shared xAxisMinIdx, xAxisMaxIdx and numXAxisPoints, so the viewer drawn
      /// last defines the slice used by the keyboard and marker code; mainGraph_ViewPortChanged
      /// keeps all four viewers on the same view port, so in step they agree.
      /// </summary>
      private void drawChart (ChartDirector.WinChartViewer viewer) {

         // Buffers for tag marks and their hotspot text, sized to the tag count in the file
         // header; addTagsToGraph fills them and returns how many it used, and getNewTagHotspots
         // reads that many back.
         string[] lookUp = new string[(int)DataFile.header.num_tags];
         ChartDirector.Mark[] marks = new ChartDirector.Mark[(int)DataFile.header.num_tags];
         int j = 0;

         Logging.logFunctionEntry ();

         // The view port edges, held as fractions of the full range, are converted back to dates
         // so they can be searched in the time axis.
         DateTime viewPortStartDate = Chart.NTime (viewer.getValueAtViewPort ("x", viewer.ViewPortLeft));
         DateTime viewPortEndDate = Chart.NTime (viewer.getValueAtViewPort ("x", viewer.ViewPortLeft + viewer.ViewPortWidth));

         // bSearch returns a fractional index; flooring the start and taking the ceiling of the
         // end keeps the points just outside each edge so the lines reach the plot borders.
         // Example: 12.4 and 57.2 give indices 12 and 58, so noOfPoints = 47.
         int startIndex = (int)Math.Floor (Chart.bSearch (DataFile.mainXAxis, viewPortStartDate));
         xAxisMinIdx = startIndex;

         int endIndex = (int)Math.Ceiling (Chart.bSearch (DataFile.mainXAxis, viewPortEndDate));
         xAxisMaxIdx = endIndex;

         int noOfPoints = endIndex - startIndex + 1;
         numXAxisPoints = noOfPoints;

         // Extract the part of the data array that are visible.
         DateTime[] viewPortTimeStamps =
               (DateTime[])Chart.arraySlice (DataFile.mainXAxis, startIndex, noOfPoints);
         // Every series is sliced with the same start and count, so index i in each array matches
         // viewPortTimeStamps[i]; trackLineLegend depends on this when it reads values by relative
         // index.
         double[] viewPortxRMS = (double[])Chart.arraySlice (DataFile.xRMS, startIndex, noOfPoints);
         double[] viewPortyRMS = (double[])Chart.arraySlice (DataFile.yRMS, startIndex, noOfPoints);
         double[] viewPortzRMS = (double[])Chart.arraySlice (DataFile.zRMS, startIndex, noOfPoints);
         double[] resRMS = (double[])Chart.arraySlice (DataFile.resultantRMS, startIndex, noOfPoints);

         double[] viewPortxLRMS = (double[])Chart.arraySlice (DataFile.xLRMS, startIndex, noOfPoints);
         double[] viewPortyLRMS = (double[])Chart.arraySlice (DataFile.yLRMS, startIndex, noOfPoints);
         double[] viewPortzLRMS = (double[])Chart.arraySlice (DataFile.zLRMS, startIndex, noOfPoints);
         double[] resLRMS = (double[])Chart.arraySlice (DataFile.resultantLRMS, startIndex, noOfPoints);

         double[] viewPortxPeak = (double[])Chart.arraySlice (DataFile.xPeak, startIndex, noOfPoints);
         double[] viewPortyPeak = (double[])Chart.arraySlice (DataFile.yPeak, startIndex, noOfPoints);
         double[] viewPortzPeak = (double[])Chart.arraySlice (DataFile.zPeak, startIndex, noOfPoints);
         double[] resPeak = (double[])Chart.arraySlice (DataFile.resultantPeak, startIndex, noOfPoints);

         double[] viewPorttRMS = (double[])Chart.arraySlice (DataFile.tRMS, startIndex, noOfPoints);

         // Create a XYChart object the size of the main graph
         ChartDirector.XYChart mainChart = new ChartDirector.XYChart (mainGraphWidth, mainGraphHeight);

         // Set the plot area inside the scaled margins of the main graph
         mainChart.setPlotArea (Scaling.plotLeftMargin2, Scaling.plotTopMargin1,
                                mainGraphWidth - Scaling.plotRightMargin2, mainGraphHeight - Scaling.plotBottomMargin1,
                                 mainChart.linearGradientColor (0, 0, 0, mainGraphHeight, 0xf0f0ff, 0xa0c0ff), -1, Chart.Transparent, 0xffffff, 0xffffff);

         // Set clipping mode to clip the data lines to the plot area.
         mainChart.setClipping ();

         // Use line style legend keys
         mainChart.getLegend ().setLineStyleKey ();

         mainChart.getLegend ().setFontSize (Scaling.axisLegendFontSize);

         // Axis lines are made transparent, so only labels and grid lines show.
         mainChart.xAxis ().setColors (Chart.Transparent);
         mainChart.yAxis ().setColors (Chart.Transparent);

         mainChart.xAxis ().setLabelStyle (Scaling.systemFont, Scaling.axisFontSize);
         mainChart.yAxis ().setLabelStyle (Scaling.systemFont, Scaling.axisFontSize);
         mainChart.xAxis2 ().setColors (Chart.Transparent);

         // One line layer carries every series of this chart; trackLineLegend later walks the data
         // sets of the chart's layers to build its legend.
         ChartDirector.LineLayer layer2 = mainChart.addLineLayer2 ();
         layer2.setLineWidth (1);
         layer2.setFastLineMode ();

         // Set the x coordinates of the data
         layer2.setXData (viewPortTimeStamps);

         // Content is chosen by the viewer's Name as set in InitializeComponent, so a viewer whose
         // name matches no case gets a chart without title or series.
         switch (viewer.Name) {

            case "mainRMS_Graph":

               mainChart.addTitle ("RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
               mainChart.yAxis ().setTitle ("RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
               layer2.addDataSet (viewPortxRMS, Constants.X_AXIS_COLOR.ToArgb (), "X RMS");
               layer2.addDataSet (viewPortyRMS, Constants.Y_AXIS_COLOR.ToArgb (), "Y RMS");
               layer2.addDataSet (viewPortzRMS, Constants.Z_AXIS_COLOR.ToArgb (), "Z RMS");
               // The optional resultant series for each chart type is switched by the main
               // configuration, not by this form's options.
               if (Configuration.config.addResToRMS)
                  layer2.addDataSet (resRMS, Constants.RES_COLOR.ToArgb (), "Resultant RMS");

               // Only the RMS chart carries MainScreen.optsStr, aligned at its top right corner 15
               // px in from the right edge.
               mainChart.addText (mainGraphWidth - 15, 0, MainScreen.optsStr,
                                  Scaling.systemFontBold, Scaling.promptFontSize, 0).setAlignment (Chart.TopRight);

               break;

            case "mainLRMS_Graph":

               mainChart.addTitle ("Legacy RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
               mainChart.yAxis ().setTitle ("Legacy RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
               layer2.addDataSet (viewPortxLRMS, Constants.X_AXIS_COLOR.ToArgb (), "X LRMS");
               layer2.addDataSet (viewPortyLRMS, Constants.Y_AXIS_COLOR.ToArgb (), "Y LRMS");
               layer2.addDataSet (viewPortzLRMS, Constants.Z_AXIS_COLOR.ToArgb (), "Z LRMS");
               if (Configuration.config.addResToLRMS)
                  layer2.addDataSet (resLRMS, Constants.RES_COLOR.ToArgb (), "Resultant RMS");

               break;

            case "mainPeak_Graph":

               mainChart.addTitle ("Peak Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
               mainChart.yAxis ().setTitle ("Peak (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
               layer2.addDataSet (viewPortxPeak, Constants.X_AXIS_COLOR.ToArgb (), "X Peak");
               layer2.addDataSet (viewPortyPeak, Constants.Y_AXIS_COLOR.ToArgb (), "Y Peak");
               layer2.addDataSet (viewPortzPeak, Constants.Z_AXIS_COLOR.ToArgb (), "Z Peak");
               if (Configuration.config.addResToPeak)
                  layer2.addDataSet (resPeak, Constants.RES_COLOR.ToArgb (), "Resultant Peak");

               break;

            case "mainTrueRMS_Graph":

               mainChart.addTitle ("True RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
               mainChart.yAxis ().setTitle ("True RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
               // True RMS is a single series, drawn in the X axis colour.
               layer2.addDataSet (viewPorttRMS, Constants.X_AXIS_COLOR.ToArgb (), "True RMS");


               break;
         }

         // include stats info if requested
         if (!Configuration.graph_opts.tdFFTtest_hideStatsOnRed)
            MainScreen.addStatsToGraph (viewer.Name, ref mainChart);

         // include tags info if requested
         if (!Configuration.graph_opts.tdFFTtest_hideTagsOnRed)
            j = MainScreen.addTagsToGraph (viewer, DataFile.tagX, viewPortTimeStamps, noOfPoints,
                                                 ref mainChart, ref marks, ref lookUp);

         // Synchronize the date time axis with the view port, and define the date/time 
         // labels on the axis
         viewer.syncDateAxisWithViewPort ("x", mainChart.xAxis ());

         // Set the y-axis ticks to be not so dense to avoid visual clustering
         mainChart.yAxis ().setTickDensity (30);

         // Auto scale leaves the y range to the library; otherwise the shared yAxisMax scale
         // applies, the same one drawFFTChart uses, so the Y zoom buttons move both.
         if (Configuration.graph_opts.tdFFTtest_autoREDscale)
            mainChart.yAxis ().setLinearScale ();
         else
            mainChart.yAxis ().setLinearScale (0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

         // Set the x-axis ticks to be not so dense to avoid visual clustering
         mainChart.xAxis ().setTickDensity (75);

         // Set axis label format based on the time range using a wide variety of formats
         mainChart.xAxis ().setFormatCondition ("align", 360 * 86400d);
         // When the label step is a multiple of 360 days, labels show the year only.
         mainChart.xAxis ().setLabelFormat ("{value|yyyy}");

         // A step that is a multiple of 30 days shows month names, adding the year on the first
         // label of each year.
         mainChart.xAxis ().setFormatCondition ("align", 30 * 86400d);
         mainChart.xAxis ().setMultiFormat (Chart.StartOfYearFilter (), "{value|mmm yyyy}",
                                            Chart.AllPassFilter (), "{value|mmm}");

         // Day steps show the day number, with the month at month starts and the full date at year
         // starts.
         mainChart.xAxis ().setFormatCondition ("align", 1 * 86400d);
         mainChart.xAxis ().setMultiFormat (Chart.StartOfYearFilter (), "<*block,halign=left*>{value|mmm dd yyyy}",
                                            Chart.StartOfMonthFilter (), "{value|mmm dd}");
         mainChart.xAxis ().setMultiFormat2 (Chart.AllPassFilter (), "{value|dd}");

         // Any finer step shows clock time to tenths of a second, with the full date on the first
         // label of each day.
         mainChart.xAxis ().setFormatCondition ("else");
         mainChart.xAxis ().setMultiFormat (Chart.StartOfDayFilter (), "{value|mmm dd yyyy - hh:nn:ss.f}",
                                            Chart.AllPassFilter (), "{value|hh:nn:ss.f}");

         // Skipped while the viewer is handling a mouse move; when drawn from
         // mainGraph_ViewPortChanged, that handler draws the track line itself after this returns.
         // Otherwise the kept record is converted to an index in the new slice, e.g. record 120
         // with the view starting at 100 gives 20.
         if (!viewer.IsInMouseMoveEvent) {
            trackLineLegend (mainChart, redXMarker - xAxisMinIdx);
         }

         // Assign the chart to the WinChartViewer
         viewer.Chart = mainChart;

         // Tag hotspots are attached only while tags are shown and the generated map is not empty;
         // the hand cursor then marks them.
         if (!Configuration.graph_opts.tdFFTtest_hideTagsOnRed) {
            string newImageMap = MainScreen.getNewTagHotspots (mainChart, marks, lookUp, j);
            if (newImageMap != "") {
               viewer.ImageMap = newImageMap;
               viewer.HotSpotCursor = Cursors.Hand;
            }
         }

         Logging.logFunctionExit ();
      }

      /// <summary>
      /// Draws the 88 px overview chart of the whole recording into the view port control, over
      /// which the control shows the viewer's current view port. The series come from the same Name
      /// switch as drawChart but are not sliced, and the axis labels are set to size 1 in white,
      /// the plot area's edge colour.
      /// </summary>
      private void drawFullChart (ChartDirector.WinViewPortControl vpc,
                                  ChartDirector.WinChartViewer viewer) {

         Logging.logFunctionEntry ();

         // Height 88 matches the strip height that setScreenLayout reserves.
         ChartDirector.XYChart c = new ChartDirector.XYChart (mainGraphWidth, 88);

         c.setPlotArea (Scaling.plotLeftMargin2, Scaling.plotTopMargin2,
                        mainGraphWidth - Scaling.plotRightMargin2, 88 - Scaling.plotBottomMargin2,
                        c.linearGradientColor (0, 0, 0, 73, 0xf0f0ff, 0xa0c0ff), -1, 0x888888, Chart.Transparent, 0xffffff);
         c.xAxis ().setColors (Chart.Transparent);
         c.xAxis ().setLabelStyle (Scaling.systemFont, 1, 0xffffff);
         c.yAxis ().setLabelStyle (Scaling.systemFont, 1, 0xffffff);
         c.xAxis2 ().setColors (Chart.Transparent);
         c.yAxis ().setColors (0x00, 0x00, -1, -1);

         ChartDirector.LineLayer layer = c.addLineLayer ();
         layer.setFastLineMode ();

         c.addTitle ("ViewPort Graph shows the full True RMS data set. " +
            "When the X-Axis is Zoomed, highlights section of data shown above.", Scaling.systemFontBold, Scaling.axisFontSize);

         // Set the x-axis data
         layer.setXData (DataFile.mainXAxis);

         switch (viewer.Name) {

            case "mainRMS_Graph":

               layer.addDataSet (DataFile.xRMS, Constants.X_AXIS_COLOR.ToArgb ());
               layer.addDataSet (DataFile.yRMS, Constants.Y_AXIS_COLOR.ToArgb ());
               layer.addDataSet (DataFile.zRMS, Constants.Z_AXIS_COLOR.ToArgb ());
               if (Configuration.config.addResToRMS)
                  layer.addDataSet (DataFile.resultantRMS, Constants.RES_COLOR.ToArgb ());

               break;

            case "mainLRMS_Graph":

               layer.addDataSet (DataFile.xLRMS, Constants.X_AXIS_COLOR.ToArgb ());
               layer.addDataSet (DataFile.yLRMS, Constants.Y_AXIS_COLOR.ToArgb ());
               layer.addDataSet (DataFile.zLRMS, Constants.Z_AXIS_COLOR.ToArgb ());
               if (Configuration.config.addResToLRMS)
                  layer.addDataSet (DataFile.resultantLRMS, Constants.RES_COLOR.ToArgb ());

               break;

            case "mainPeak_Graph":

               layer.addDataSet (DataFile.xPeak, Constants.X_AXIS_COLOR.ToArgb ());
               layer.addDataSet (DataFile.yPeak, Constants.Y_AXIS_COLOR.ToArgb ());
               layer.addDataSet (DataFile.zPeak, Constants.Z_AXIS_COLOR.ToArgb ());
               if (Configuration.config.addResToPeak)
                  layer.addDataSet (DataFile.resultantPeak, Constants.RES_COLOR.ToArgb ());

               break;

            case "mainTrueRMS_Graph":

               layer.addDataSet (DataFile.tRMS, Constants.X_AXIS_COLOR.ToArgb ());

               break;
         }

         // The date axis spans the viewer's full range (fractions 0 to 1), not its current view
         // port, so the strip always covers the whole recording.
         c.xAxis ().setDateScale (viewer.getValueAtViewPort ("x", 0),
                                   viewer.getValueAtViewPort ("x", 1));

         c.xAxis ().setTickDensity (75);

         // Tags appear on the strip under the same option that controls them on the summary
         // charts.
         if (!Configuration.graph_opts.tdFFTtest_hideTagsOnRed) 
            MainScreen.addTagsToViewPort (DataFile.tagX, ref c);

         c.yAxis ().setRounding (true, true);
         // The y maximum comes from the True RMS data for any series set: the peak is truncated to
         // one decimal and 0.1 is added. Example: 1.37 → 13.7 → 13 → 1.3 → 1.4, so the top sits
         // 0.03 above the peak.
         double yMax = DataFile.tRMS.Max();
         yMax = ((UInt16)(yMax * 10.0)) / 10.0;
         yMax += 0.1;
         c.yAxis ().setLinearScale (0, yMax);

         vpc.Chart = c;

         Logging.logFunctionExit ();
      }

      /// <summary>
      /// Draws the raw X, Y and Z samples around the selected reduced record for analysisWindow
      /// seconds, shading everything outside the half second that belongs to that record. Sample
      /// positions are computed from the record number and the 512-per-second rate in the note
      /// below rather than searched for in DataFile.xAxisTD.
      /// </summary>
      private void drawTDChart (ChartDirector.WinChartViewer viewer) {

         // Tag buffers as in drawChart, filled by addTagsToTDGraph from the time-domain tag
         // positions.
         string[] lookUp = new string[(int)DataFile.header.num_tags];
         ChartDirector.Mark[] marks = new ChartDirector.Mark[(int)DataFile.header.num_tags];
         int j = 0;

         Logging.logFunctionEntry ();

         // note, x-axis measurements in sec, 512 samples per sec; samples per reduced record
         // depend on whether the time domain data is overlapped ...
         int samplesPerRecord;
         // The step in samples between reduced records is fixed here at 85 for overlapped data and
         // 256 otherwise.
         if (DataFile.header.td_overlapped)
            samplesPerRecord = 85;
         else
            samplesPerRecord = 256;

         // 1 sec window begins 0.25 worth of sample before it starts and goes until 0.25 worth of sample after it ends ...
         double redStart = 0.25 + ((double)(redXMarker) * samplesPerRecord * (1.0 / 512.0));

         // Non-overlapped record 4 gives redStart = 0.25 + 4 × 256 / 512 = 2.25 s and
         // redStartIndex = 1152; overlapped record 6 gives 0.25 + 510 / 512 = 1.24609375 s and
         // index 638. The cast truncates toward zero.
         int redStartIndex = (int)(redStart * 512);

         // The window starts half its length (analysisWindow × 256 samples) before redStartIndex
         // and spans 2 × 256 × analysisWindow samples, so it is centred on the record. Record 4
         // with a 1 s window covers 896 to 1408.
         int startIndex = redStartIndex - (analysisWindow * 256);
         if (startIndex < 0) startIndex = 0;  // catch underflow if first record

         int endIndex = startIndex + (analysisWindow * 256 * 2);

         // Near the end of the data the window slides back to end on the last sample, keeping its
         // full width when enough samples exist and starting at 0 otherwise.
         if (!(endIndex < DataFile.xAxisTD.Length)) {
            endIndex = DataFile.xAxisTD.Length - 1;
            startIndex = endIndex - (256 * analysisWindow * 2);
            if (startIndex < 0) startIndex = 0;
         }

         // Inclusive count, so a full window holds 2 × 256 × analysisWindow + 1 points, e.g. 513
         // for 1 s.
         int noOfPoints = endIndex - startIndex + 1;

         // this fixes a graph crash if number of reduced records less than 5, 10 or 30 ...
         if (noOfPoints > DataFile.header.num_rec * samplesPerRecord)
            noOfPoints = (int)(DataFile.header.num_rec * samplesPerRecord);

         // Extract the part of the data array that are visible.
         double[] viewPortTimeStampsTD = (double[])Chart.arraySlice (DataFile.xAxisTD, startIndex, noOfPoints);
         // The three axes are sliced with the same start and count as the time stamps, whose first
         // and last values bound the x scale below.
         double[] viewPortxTD = (double[])Chart.arraySlice (DataFile.xTD, startIndex, noOfPoints);
         double[] viewPortyTD = (double[])Chart.arraySlice (DataFile.yTD, startIndex, noOfPoints);
         double[] viewPortzTD = (double[])Chart.arraySlice (DataFile.zTD, startIndex, noOfPoints);

         // Create a XYChart object of size TD_Graph Width x TD_Graph Height
         ChartDirector.XYChart mainChart = new ChartDirector.XYChart (TDGraphWidth, TDGraphHeight);

         // Set the plot area at (TD_plotLeftMargin, TD_plotTopMargin) and of size TD_Graph Width - 
         // TD_plotRightMargin x TD_Graph Height - TD_plotBottomMargin. Use a vertical gradient color from light blue
         // (f0f0ff) to blue (a0c0ff) as the background.
         mainChart.setPlotArea (Scaling.plotLeftMargin1, Scaling.plotTopMargin1,
                                        TDGraphWidth - Scaling.plotRightMargin1, TDGraphHeight - Scaling.plotBottomMargin1,
                                        mainChart.linearGradientColor (0, 0, 0, TDGraphHeight, 0xf0f0ff, 0xa0c0ff), -1, Chart.Transparent, 0xffffff, 0xffffff);

         // Set clipping mode to clip the data lines to the plot area.
         mainChart.setClipping ();
         mainChart.getLegend ().setLineStyleKey ();

         mainChart.getLegend ().setFontSize (Scaling.axisLegendFontSize);

         mainChart.xAxis ().setColors (Chart.Transparent);
         mainChart.yAxis ().setColors (Chart.Transparent);

         mainChart.xAxis ().setLabelStyle (Scaling.systemFont, Scaling.axisFontSize);
         mainChart.yAxis ().setLabelStyle (Scaling.systemFont, Scaling.axisFontSize);

         ChartDirector.LineLayer layer = mainChart.addLineLayer2 ();
         layer.setLineWidth (1);
         layer.setFastLineMode ();

         // Set the x coordinates of the data
         layer.setXData (viewPortTimeStampsTD);

         // The title names the absolute record index held in redXMarker.
         mainChart.addTitle ("Time Domain Vibration Data (for Reduced Data Record " + redXMarker.ToString () + ")",
                             Scaling.systemFontBold, Scaling.titleFontSize);
         mainChart.yAxis ().setTitle ("Vibration (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
         layer.addDataSet (viewPortxTD, Constants.X_AXIS_COLOR.ToArgb (), "X-Axis");
         layer.addDataSet (viewPortyTD, Constants.Y_AXIS_COLOR.ToArgb (), "Y-Axis");
         layer.addDataSet (viewPortzTD, Constants.Z_AXIS_COLOR.ToArgb (), "Z-Axis");

         // include tags info if requested
         if (!Configuration.graph_opts.tdFFTtest_hideTagsOnTD)
            j = MainScreen.addTagsToTDGraph (viewer, DataFile.TDtagX, viewPortTimeStampsTD, noOfPoints,
                                                ref mainChart, ref marks, ref lookUp);

         // The TD scale is independent of the Y zoom buttons: either automatic or a fixed ±2 g
         // with ticks at 0.5 and 0.25.
         if (Configuration.graph_opts.tdFFTtest_autoTDscale)
            mainChart.yAxis ().setLinearScale ();
         else
            mainChart.yAxis ().setLinearScale (-2.0, 2.0, 0.5, 0.25);

         // Six labels from the first sample's clock time in steps of 200 ms × analysisWindow,
         // covering analysisWindow seconds; a 5 s window reads start, +1 s, … +5 s. The TD time
         // axis is in seconds from the recording start, hence the factor 1000 into milliseconds.
         string[] xLabels = new string[6];
         DateTime timeStamp = DataFile.recordingStart.AddMilliseconds (1000.0 * viewPortTimeStampsTD[0]);
         xLabels[0] = timeStamp.ToString ("HH:mm:ss.ff");
         xLabels[1] = timeStamp.AddMilliseconds (200 * analysisWindow).ToString ("HH:mm:ss.ff");
         xLabels[2] = timeStamp.AddMilliseconds (400 * analysisWindow).ToString ("HH:mm:ss.ff");
         xLabels[3] = timeStamp.AddMilliseconds (600 * analysisWindow).ToString ("HH:mm:ss.ff");
         xLabels[4] = timeStamp.AddMilliseconds (800 * analysisWindow).ToString ("HH:mm:ss.ff");
         xLabels[5] = timeStamp.AddMilliseconds (1000 * analysisWindow).ToString ("HH:mm:ss.ff");
         // setLinearScale2 spreads the six text labels evenly between the first and last time
         // stamps instead of labelling numeric values.
         mainChart.xAxis ().setLinearScale2 (viewPortTimeStampsTD[0],
                                             viewPortTimeStampsTD[noOfPoints - 1], xLabels);

         // add zones to x-axis outside the section where 1 sec data plotted
         double zoneStart1, zoneStart2, zoneEnd1, zoneEnd2;

         // The unshaded band runs from redStart - 0.25 to redStart + 0.25 s. For record 0 the
         // first zone is empty (0 to 0) and the band is 0 to 0.5 s; for record 4, redStart 2.25
         // gives a band of 2.0 to 2.5 s with shading on both sides.
         if (redXMarker == 0) {
            zoneStart1 = 0;
            zoneEnd1 = 0;
            zoneStart2 = 0.5;
            zoneEnd2 = viewPortTimeStampsTD[noOfPoints - 1];
         }
         else {
            zoneStart1 = viewPortTimeStampsTD[0];
            zoneEnd1 = redStart - 0.25;
            zoneStart2 = redStart + 0.25;
            zoneEnd2 = viewPortTimeStampsTD[noOfPoints - 1];
         }

         // Both zones use the same fill colour on the x axis, behind the traces.
         mainChart.xAxis ().addZone (zoneStart1, zoneEnd1, 0xffcc66);
         mainChart.xAxis ().addZone (zoneStart2, zoneEnd2, 0xffcc66);

         viewer.Chart = mainChart;

         // Hotspots follow the TD tag option, not the one used by the summary charts.
         if (!Configuration.graph_opts.tdFFTtest_hideTagsOnTD) {
            string newImageMap = MainScreen.getNewTagHotspots (mainChart, marks, lookUp, j);
            if (newImageMap != "") {
               viewer.ImageMap = newImageMap;
               viewer.HotSpotCursor = Cursors.Hand;
            }
         }

         Logging.logFunctionExit ();
      }

      /// <summary>
      /// Draws the X, Y and Z spectra for the selected record, each a block of 77 values taken from
      /// DataFile.xFFTs, yFFTs and zFFTs at offset redXMarker × 77 and plotted against
      /// DataFile.xWaterFall.
      /// </summary>
      private void drawFFTChart (ChartDirector.WinChartViewer viewer) {

         Logging.logFunctionEntry ();

         // FFTs are taken at 500ms intervals and have 256 points each

         double fftInterval = 500;
         int noOfSamples = 77;

         // Record 3 takes values 231 to 307 of each array.
         int startFFT = redXMarker * noOfSamples;
         int endFFT = startFFT + noOfSamples;
         int noOfFFTs = noOfSamples;

         // Extract the part of the data array that are visible.
         double[] viewPortxWaterfall = (double[])
               Chart.arraySlice (DataFile.xFFTs, startFFT, noOfFFTs);
         double[] viewPortyWaterfall = (double[])
               Chart.arraySlice (DataFile.yFFTs, startFFT, noOfFFTs);
         double[] viewPortzWaterfall = (double[])
               Chart.arraySlice (DataFile.zFFTs, startFFT, noOfFFTs);

         // Create a XYChart object of size FFT_Graph Width x FFT_Graph Height
         ChartDirector.XYChart mainChart = new ChartDirector.XYChart (FFTGraphWidth, FFTGraphHeight);

         // Set the plot area at (FFT_plotLeftMargin, FFT_plotTopMargin) and of size FFT_Graph Width - 
         // FFT_plotRightMargin x FFT_Graph Height - FFT_plotBottomMargin. Use a vertical gradient color from light blue
         // (f0f0ff) to blue (a0c0ff) as the background.
         mainChart.setPlotArea (Scaling.plotLeftMargin1, Scaling.plotTopMargin1,
                                        FFTGraphWidth - Scaling.plotRightMargin1, FFTGraphHeight - Scaling.plotBottomMargin3,
                                        mainChart.linearGradientColor (0, 0, 0, FFTGraphHeight, 0xf0f0ff, 0xa0c0ff), -1, Chart.Transparent, 0xffffff, 0xffffff);

         // Set clipping mode to clip the data lines to the plot area.
         mainChart.setClipping ();
         mainChart.getLegend ().setLineStyleKey ();
         mainChart.getLegend ().setFontSize (Scaling.axisLegendFontSize);

         mainChart.xAxis ().setColors (Chart.Transparent);
         mainChart.yAxis ().setColors (Chart.Transparent);

         mainChart.xAxis ().setLabelStyle (Scaling.systemFont, Scaling.axisFontSize);
         mainChart.yAxis ().setLabelStyle (Scaling.systemFont, Scaling.axisFontSize);

         ChartDirector.LineLayer layer = mainChart.addLineLayer2 ();
         layer.setLineWidth (1);
         layer.setFastLineMode ();

         // Set the x coordinates of the data
         layer.setXData (DataFile.xWaterFall);

         // The title window runs from redXMarker × 500 ms after the recording start to 500 ms
         // later; record 3 spans 1.5 s to 2.0 s after the start, shown as clock times.
         DateTime fftStart = DataFile.recordingStart.AddMilliseconds ((double)redXMarker * fftInterval);
         DateTime fftEnd = DataFile.recordingStart.AddMilliseconds ((double)redXMarker * fftInterval + fftInterval);
         mainChart.addTitle ("256-Point FFT from " + fftStart.ToString ("HH:mm:ss.f") + " to " + fftEnd.ToString ("HH:mm:ss.f") +
            " (for Reduced Data Record " + redXMarker.ToString () + ")", Scaling.systemFontBold, Scaling.titleFontSize);
         mainChart.yAxis ().setTitle ("Vibration (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
         mainChart.xAxis ().setTitle ("Frequency (Hz)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
         layer.addDataSet (viewPortxWaterfall, Constants.X_AXIS_COLOR.ToArgb (), "X-Axis");
         layer.addDataSet (viewPortyWaterfall, Constants.Y_AXIS_COLOR.ToArgb (), "Y-Axis");
         layer.addDataSet (viewPortzWaterfall, Constants.Z_AXIS_COLOR.ToArgb (), "Z-Axis");

         // Shares the auto-scale option and the yAxisMax scale with the summary charts, which is
         // why the Y tool buttons and the Auto Scale box redraw this chart too.
         if (Configuration.graph_opts.tdFFTtest_autoREDscale)
            mainChart.yAxis ().setLinearScale ();
         else
            mainChart.yAxis ().setLinearScale (0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

         // The frequency axis is fixed at 0 to 150 Hz whatever xWaterFall holds.
         mainChart.xAxis ().setLinearScale (0, 150);

         viewer.Chart = mainChart;

         Logging.logFunctionExit ();
      }

      /// <summary>
      /// Draws the marker line, a dot for each series and a value legend on the chart's dynamic
      /// layer at slice-relative index xIdx, and stores the absolute record in redXMarker. Every
      /// caller passes an index into the visible slice, so xIdx + xAxisMinIdx is the record in
      /// DataFile.mainXAxis.
      /// </summary>
      private void trackLineLegend (ChartDirector.XYChart c, int xIdx) {

         // An index at or past the end of the data leaves both the marker and the chart untouched.
         if (!((xIdx + xAxisMinIdx) < DataFile.mainXAxis.Length))
            return;

         // Legend text colours by entry position: X, Y, Z, then the resultant.
         int[] colours = new int[4];
         colours[0] = Constants.X_AXIS_COLOR.ToArgb ();
         colours[1] = Constants.Y_AXIS_COLOR.ToArgb ();
         colours[2] = Constants.Z_AXIS_COLOR.ToArgb ();
         colours[3] = Constants.RES_COLOR.ToArgb ();

         // Keep track of the marker position
         redXMarker = (int)(xIdx + xAxisMinIdx);

         // Draw the track line and legend on the dynamic layer of the chart
         ChartDirector.DrawArea d = c.initDynamicLayer ();

         // The plot area object
         ChartDirector.PlotArea plotArea = c.getPlotArea ();

         // The marker's x position comes from the record's time stamp through the chart's date
         // axis, and the line spans the full plot height.
         DateTime scanTimeStamp = DataFile.mainXAxis[redXMarker];
         int xScanLocation2 = c.getXCoor (Chart.CTime (scanTimeStamp));
         d.vline (plotArea.getTopY (), plotArea.getBottomY (), xScanLocation2, 0xaaaaaa);

         // Analyse color of the plot legend
         ArrayList strs = new ArrayList ();
         // Every named, visible data set on every layer gets a legend entry and a dot.
         for (int i = 0; i < c.getLayerCount (); ++i) {
            ChartDirector.Layer layer = c.getLayerByZ (i);
            for (int j = 0; j < layer.getDataSetCount (); ++j) {
               ChartDirector.DataSet ds = layer.getDataSetByZ (j);
               string dname = ds.getDataName ();
               int dcolor = ds.getDataColor ();

               // Values are read by the same relative index, which is valid because drawChart
               // sliced every series from xAxisMinIdx; a missing value prints N/A.
               if (!string.IsNullOrEmpty (dname) && (dcolor != Chart.Transparent)) {

                  // get the data value
                  double val = ds.getValue (xIdx);

                  // Add the text
                  strs.Add ("<*block*>" + ds.getLegendIcon () + " " + dname + ": " +
                     (val == Chart.NoValue ? "N/A" : c.formatValue (val, "{value|2}")) + "<*/*>");

                  // get the y-coordinate of the data point
                  int yCoor = c.getYCoor (ds.getPosition (xIdx), ds.getUseYAxis ());

                  // Mark the data point on the track line
                  if ((yCoor >= plotArea.getTopY ()) && (yCoor <= plotArea.getBottomY ()))
                  {
                     // A dot is drawn only when the point falls inside the plot area, since a
                     // fixed y scale can place it above the top.
                     d.circle (xScanLocation2, yCoor, 4, 4, dcolor, dcolor);
                  }
               }
            }
         }

         // use a box block with full plot area width to ensure the rendering aligns nicely at the top area
         string xStr = "<*block,maxWidth=" + plotArea.getWidth () +
            "*><*block*><*font=Arial Bold*>[" + scanTimeStamp.ToString ("HH:mm:ss.f") + "]<*/*>        ";
         // The time stamp of the marked record is drawn first at the legend position; the series
         // entries are placed to its right.
         ChartDirector.TTFText t = d.text (xStr, Scaling.systemFontBold, Scaling.axisLegendFontSize);

         // draw the time stamp text at the legend position
         t.draw (Scaling.legendX2, Scaling.legendY2, 0, Chart.BottomLeft);

         // Reverse the legend so that the line order as the same as the data sets, away
         // from the axis.
         strs.Reverse ();

         // display each legend entry in the colour of its axis
         int j2 = 0;
         // The fourth entry is drawn against the right edge of the plot area; the others step
         // right from legendNextX2 by legendOffsetX2, so entry 2 sits at legendNextX2 + 2 ×
         // legendOffsetX2. Each takes its colour from colours by position.
         foreach (object temp in strs) {
            // Draw the legends (using setBackground)
            xStr = temp.ToString ();
            t = d.text (xStr, Scaling.systemFontBold, Scaling.axisLegendFontSize);
            if (j2 == 3)
               t.draw (plotArea.getRightX () - Scaling.legendResOffsetX2, Scaling.legendY2, colours[j2], Chart.BottomLeft);
            else
               t.draw (Scaling.legendNextX2 + (Scaling.legendOffsetX2 * j2), Scaling.legendY2, colours[j2], Chart.BottomLeft);

            ++j2;
         }
      }

      /// <summary>
      /// Moves the marker with Right, Left, Home, End, PageUp and PageDown inside the visible
      /// slice, then redraws the track line on all four summary charts and, once updatePlots is
      /// set, the TD and FFT charts. These keys are reported as handled even when the marker is
      /// already at an edge, so they never reach the base class.
      /// </summary>
      protected override bool ProcessCmdKey (ref Message msg, Keys keyData) {

         bool didStuff = false;
         bool wasUsed = false;

         // Works in slice-relative index: record 120 with the view starting at 100 gives 20.
         int xIdx = redXMarker - xAxisMinIdx;

         switch (keyData) {
            case Keys.Right:
               wasUsed = true;

               if (xIdx < (numXAxisPoints - 1)) {
                  xIdx++;
                  didStuff = true;
               }
               break;
            case Keys.Left:
               wasUsed = true;

               if (xIdx > 0) {
                  xIdx--;
                  didStuff = true;
               }
               break;
            case Keys.Home:
               wasUsed = true;

               if (xIdx > 0) {
                  xIdx = 0;
                  didStuff = true;
               }
               break;
            case Keys.End:
               wasUsed = true;

               if (xIdx < (numXAxisPoints - 1)) {
                  xIdx = numXAxisPoints - 1;
                  didStuff = true;
               }
               break;
            // PageUp moves right by a fifth of the visible points and stops at the last one; with
            // 101 points from index 90: 90 + 20 = 110, clamped to 100. With fewer than five points
            // the step is 0.
            case Keys.PageUp:
               wasUsed = true;

               if (xIdx < (numXAxisPoints - 1)) {
                  xIdx += (numXAxisPoints / 5);
                  if (xIdx > (numXAxisPoints - 1))
                     xIdx = numXAxisPoints - 1;
                  didStuff = true;
               }
               break;
            // PageDown moves left by the same step and stops at 0.
            case Keys.PageDown:
               wasUsed = true;

               if (xIdx > 0) {
                  xIdx -= (numXAxisPoints / 5);
                  if (xIdx < 0)
                     xIdx = 0;
                  didStuff = true;
               }
               break;
         }

         // The first trackLineLegend call turns the relative index back into redXMarker and the
         // later calls see the same value; updateDisplay repaints each viewer so the new dynamic
         // layer shows without rebuilding its chart.
         if (didStuff) {
            ChartDirector.WinChartViewer[] V = {
                                                     mainRMS_Graph,
                                                     mainLRMS_Graph,
                                                     mainPeak_Graph,
                                                     mainTrueRMS_Graph
                                               };

            foreach (ChartDirector.WinChartViewer v in V) {
               trackLineLegend ((ChartDirector.XYChart)v.Chart, xIdx);
               v.updateDisplay ();
            }

            if (updatePlots) {
               drawTDChart (td_Graph);
               drawFFTChart (fft_Graph);
            }
         }

         if (wasUsed) return true;

         return base.ProcessCmdKey (ref msg, keyData);
      }

      /// <summary>
      /// Composes the four summary charts, the overview strip and the TD and FFT charts into one
      /// image and writes it to the path chosen in the dialog. The default name drops the last four
      /// characters of the data file name and appends -TD_Screen, so run01.dat becomes
      /// run01-TD_Screen.
      /// </summary>
      private void savePB_Click (object sender, EventArgs e) {

         string filename = DataFile.currentFileName;

         SaveFileDialog saveFileDialog1 = new SaveFileDialog ();
         saveFileDialog1.Filter = "PNG (*.png)|*.png|" +
                                  "JPG (*.jpg)|*.jpg|" +
                                  "GIF (*.gif)|*.gif|" +
                                  "BMP (*.bmp)|*.bmp|" +
                                  "SVG (*.svg)|*.svg|" +
                                  "PDF (*.pdf)|*.pdf";
         saveFileDialog1.FileName = filename.Substring (0, (filename.Length) - 4) + "-TD_Screen";
         if (saveFileDialog1.ShowDialog () != DialogResult.OK) return;

         // Nothing is written until the summary charts have been drawn.
         if (mainRMS_Graph.Chart != null) {
            // The canvas is as wide as both columns plus 25 px and as tall as the right column
            // plus 25 px.
            ChartDirector.MultiChart m = new ChartDirector.MultiChart (mainGraphWidth + TDGraphWidth + 25,
                                                                       TDGraphHeight + FFTGraphHeight + 25);
            // Left column at x = 10 with rows every mainGraphHeight + 5 px from y = 10; the fifth
            // row is the overview strip.
            m.addChart (10, 10, mainRMS_Graph.Chart);
            m.addChart (10, 10 + (mainGraphHeight + 5), mainLRMS_Graph.Chart);
            m.addChart (10, 10 + ((mainGraphHeight + 5) * 2), mainPeak_Graph.Chart);
            m.addChart (10, 10 + ((mainGraphHeight + 5) * 3), mainTrueRMS_Graph.Chart);
            m.addChart (10, 10 + ((mainGraphHeight + 5) * 4), mainViewport.Chart);

            // The right column starts at mainGraphWidth + 5, with the FFT chart placed below the
            // TD chart.
            m.addChart (mainGraphWidth + 5, 10, td_Graph.Chart);
            m.addChart (mainGraphWidth + 5, TDGraphHeight + 5, fft_Graph.Chart);

            // makeChart picks the image format from the file name's extension.
            m.makeChart (saveFileDialog1.FileName);
         }
      }

      /// <summary>
      /// Pointer mode: dragging a summary chart scrolls it, and mainGraph_ViewPortChanged makes the
      /// others follow. It acts only when this button becomes checked, since CheckedChanged also
      /// fires when it is unchecked.
      /// </summary>
      private void pointerPB_CheckedChanged (object sender, EventArgs e) {

         if (((RadioButton)sender).Checked) {

            ChartDirector.WinChartViewer[] V =
                                             {
                                                mainRMS_Graph,
                                                mainLRMS_Graph,
                                                mainPeak_Graph,
                                                mainTrueRMS_Graph
                                             };

            foreach (ChartDirector.WinChartViewer v in V)
               v.MouseUsage = ChartDirector.WinChartMouseUsage.ScrollOnDrag;
         }
      }

      /// <summary>
      /// Zoom-in mode for all four summary viewers, applied only when this button becomes checked.
      /// </summary>
      private void XzoomInPB_CheckedChanged (object sender, EventArgs e) {

         if (((RadioButton)sender).Checked) {

            ChartDirector.WinChartViewer[] V = { 
                                                    mainRMS_Graph,
                                                    mainLRMS_Graph,
                                                    mainPeak_Graph,
                                                    mainTrueRMS_Graph
                                               };

            foreach (ChartDirector.WinChartViewer v in V)
               v.MouseUsage = ChartDirector.WinChartMouseUsage.ZoomIn;
         }
      }

      /// <summary>
      /// Zoom-out mode for all four summary viewers, applied only when this button becomes checked.
      /// </summary>
      private void XzoomOutPB_CheckedChanged (object sender, EventArgs e) {

         if (((RadioButton)sender).Checked) {

            ChartDirector.WinChartViewer[] V = { 
                                                    mainRMS_Graph,
                                                    mainLRMS_Graph,
                                                    mainPeak_Graph,
                                                    mainTrueRMS_Graph
                                               };

            foreach (ChartDirector.WinChartViewer v in V)
               v.MouseUsage = ChartDirector.WinChartMouseUsage.ZoomOut;
         }
      }

      /// <summary>
      /// Resets all four viewers to the full range and returns to pointer mode. It does not test
      /// Checked, so it also runs when the pointerPB.Checked = true at the end unchecks this
      /// button, and the full view is then applied again; Zoom Full therefore never stays selected.
      /// </summary>
      private void XzoomFullPB_CheckedChanged (object sender, EventArgs e) {

         ChartDirector.WinChartViewer v = sender as ChartDirector.WinChartViewer;
         ChartDirector.WinChartViewer[] V = {
                                               mainRMS_Graph,
                                               mainLRMS_Graph,
                                               mainPeak_Graph,
                                               mainTrueRMS_Graph
                                            };

         foreach (ChartDirector.WinChartViewer vv in V) {

            vv.ViewPortLeft = 0;
            vv.ViewPortWidth = 1;

            // updateViewPort raises ViewPortChanged, whose handler redraws the chart at the full
            // range.
            vv.updateViewPort (true, true);

            if (vv.Chart != null) {
               // Redraws the marker on the kept record, now indexed inside the full slice.
               trackLineLegend ((ChartDirector.XYChart)vv.Chart, redXMarker - xAxisMinIdx);
               vv.updateDisplay ();
            }

            vv.MouseUsage = ChartDirector.WinChartMouseUsage.ScrollOnDrag;
         }

         pointerPB.Checked = true;
      }

      /// <summary>
      /// Lowers the fixed y maximum by 0.1 and redraws the summary charts and the FFT chart; 2.0
      /// becomes 1.9 with ticks 0.475 and 0.2375. It stops once the maximum is no longer above 0.1,
      /// and in auto-scale mode the charts ignore the value.
      /// </summary>
      private void YzoomInPB_Click (object sender, EventArgs e) {

         ChartDirector.WinChartViewer[] V = { 
                                               mainRMS_Graph,
                                                mainLRMS_Graph,
                                                mainPeak_Graph,
                                                mainTrueRMS_Graph
                                           };

         // A press while any summary viewer is inside its ViewPortChanged handler is dropped.
         foreach (ChartDirector.WinChartViewer v in V)
            if (v.IsInViewPortChangedEvent)
               return;

         if (yAxisMax > 0.1) {
            yAxisMax -= 0.1;

            yAxisMajorTick = yAxisMax / 4;
            yAxisMinorTick = yAxisMax / 8;

            updateBaseGraphs ();

            if (updatePlots)
               drawFFTChart (fft_Graph);
         }
      }

      /// <summary>
      /// Raises the fixed y maximum by 0.1 with no upper limit: 2.0 becomes 2.1 with ticks 0.525
      /// and 0.2625.
      /// </summary>
      private void YzoomOutPB_Click (object sender, EventArgs e) {

         ChartDirector.WinChartViewer[] V = { 
                                               mainRMS_Graph,
                                                mainLRMS_Graph,
                                                mainPeak_Graph,
                                                mainTrueRMS_Graph
                                           };

         foreach (ChartDirector.WinChartViewer v in V)
            if (v.IsInViewPortChangedEvent)
               return;

         yAxisMax += 0.1;

         yAxisMajorTick = yAxisMax / 4;
         yAxisMinorTick = yAxisMax / 8;

         updateBaseGraphs ();

         if (updatePlots)
            drawFFTChart (fft_Graph);
      }

      /// <summary>
      /// Restores the default scale that Load sets.
      /// </summary>
      private void YzoomFullPB_Click (object sender, EventArgs e) {

         ChartDirector.WinChartViewer[] V = { 
                                               mainRMS_Graph,
                                                mainLRMS_Graph,
                                                mainPeak_Graph,
                                                mainTrueRMS_Graph
                                           };

         foreach (ChartDirector.WinChartViewer v in V)
            if (v.IsInViewPortChangedEvent)
               return;

         yAxisMax = 2.0;
         yAxisMajorTick = 0.5;
         yAxisMinorTick = 0.25;

         updateBaseGraphs ();

         if (updatePlots)
            drawFFTChart (fft_Graph);
      }

      /// <summary>
      /// Stores the option and, once setup is done, redraws the summary and FFT charts, both of
      /// which read it.
      /// </summary>
      private void autoY_CheckedChanged (object sender, EventArgs e) {

         Configuration.graph_opts.tdFFTtest_autoREDscale = ((CheckBox)sender).Checked;

         if (updatePlots) {
            updateBaseGraphs ();
            drawFFTChart (fft_Graph);
         }
      }

      /// <summary>
      /// Stores the option and redraws the summary charts and the overview strip, the charts that
      /// read it; the TD chart uses its own tag option.
      /// </summary>
      private void hideTagsRed_CheckedChanged (object sender, EventArgs e) {

         Configuration.graph_opts.tdFFTtest_hideTagsOnRed = ((CheckBox)sender).Checked;

         // force base line graphs to redraw since FFTs don't have tags
         updateBaseGraphs ();
         drawFullChart (mainViewport, mainTrueRMS_Graph);
      }

      /// <summary>
      /// Stats appear only on the summary charts, so only they are redrawn.
      /// </summary>
      private void hideStats_CheckedChanged (object sender, EventArgs e) {

         Configuration.graph_opts.tdFFTtest_hideStatsOnRed = ((CheckBox)sender).Checked;

         // force base line graphs to redraw 
         updateBaseGraphs ();
      }

      /// <summary>
      /// Redraws all four summary charts at their current view port; it does nothing until Load has
      /// cleared startupDelay. drawChart also redraws each track line unless a mouse move is in
      /// progress.
      /// </summary>
      private void updateBaseGraphs () {

         if (startupDelay)
            return;

         // force base line graphs to redraw since FFT scale was changed, and
         // red markers moved since they are on FFT graph ...
         ChartDirector.WinChartViewer[] V = { 
                                               mainRMS_Graph,
                                                mainLRMS_Graph,
                                                mainPeak_Graph,
                                                mainTrueRMS_Graph
                                           };

         foreach (ChartDirector.WinChartViewer v in V)
            drawChart (v);
      }

      /// <summary>
      /// Each window button sets analysisWindow and redraws the TD chart once updatePlots is set;
      /// only the checking transition acts. A 1 s window takes 512 samples around the record.
      /// </summary>
      private void td1SecButton_CheckedChanged (object sender, EventArgs e) {

         if (((RadioButton)sender).Checked) {
            analysisWindow = 1;
            if (updatePlots) {
               drawTDChart (td_Graph);
            }
         }
      }

      /// <summary>
      /// 5 s window: drawTDChart takes 2 × 256 × 5 = 2560 samples around the record.
      /// </summary>
      private void td5SecButton_CheckedChanged (object sender, EventArgs e) {

         if (((RadioButton)sender).Checked) {
            analysisWindow = 5;
            if (updatePlots) {
               drawTDChart (td_Graph);
            }
         }
      }

      /// <summary>
      /// 10 s window: 5120 samples.
      /// </summary>
      private void td10SecButton_CheckedChanged (object sender, EventArgs e) {

         if (((RadioButton)sender).Checked) {
            analysisWindow = 10;
            if (updatePlots) {
               drawTDChart (td_Graph);
            }
         }
      }

      /// <summary>
      /// 30 s window: 15360 samples.
      /// </summary>
      private void td30SecButton_CheckedChanged (object sender, EventArgs e) {

         if (((RadioButton)sender).Checked) {
            analysisWindow = 30;
            if (updatePlots) {
               drawTDChart (td_Graph);
            }
         }
      }

      /// <summary>
      /// 60 s window: 30720 samples.
      /// </summary>
      private void td60SecButton_CheckedChanged (object sender, EventArgs e) {

         if (((RadioButton)sender).Checked) {
            analysisWindow = 60;
            if (updatePlots) {
               drawTDChart (td_Graph);
            }
         }
      }

      /// <summary>
      /// Only the TD chart reads this auto-scale option.
      /// </summary>
      private void autoYTD_CheckedChanged (object sender, EventArgs e) {

         Configuration.graph_opts.tdFFTtest_autoTDscale = ((CheckBox)sender).Checked;

         if (updatePlots) {
            drawTDChart (td_Graph);
         }
      }

      /// <summary>
      /// Only the TD chart reads this tag option.
      /// </summary>
      private void hideTags_CheckedChanged (object sender, EventArgs e) {

         Configuration.graph_opts.tdFFTtest_hideTagsOnTD = ((CheckBox)sender).Checked;

         if (updatePlots) {
            drawTDChart (td_Graph);
         }
      }

      /// <summary>
      /// Handles view port changes on any summary viewer, whether from dragging, zooming, the
      /// overview strip or updateViewPort calls. The sender is redrawn when the event asks for it,
      /// then its range is copied to the other three.
      /// </summary>
      private void mainGraph_ViewPortChanged (object sender, ChartDirector.WinViewPortEventArgs e) {

         ChartDirector.WinChartViewer viewer = sender as ChartDirector.WinChartViewer;
         ChartDirector.WinChartViewer[] V = {
                                               mainRMS_Graph,
                                               mainLRMS_Graph,
                                               mainPeak_Graph,
                                               mainTrueRMS_Graph
                                            };

         // Update the chart if necessary
         if (e.NeedUpdateChart)
            drawChart (viewer);

         // Only viewers whose range differs are updated, so the ViewPortChanged events their
         // updateViewPort calls raise find all four in step and copy nothing further.
         foreach (ChartDirector.WinChartViewer v in V) {
            if ((v.ViewPortLeft != viewer.ViewPortLeft) || (v.ViewPortWidth != viewer.ViewPortWidth)) {
               v.ViewPortLeft = viewer.ViewPortLeft;
               v.ViewPortWidth = viewer.ViewPortWidth;
               v.updateViewPort (e.NeedUpdateChart, e.NeedUpdateImageMap);
            }

            // Each chart then gets the track line for the kept record, converted into the newly
            // visible slice.
            if (v.Chart != null) {
               trackLineLegend ((ChartDirector.XYChart)v.Chart, redXMarker - xAxisMinIdx);
               v.updateDisplay ();
            }
         }

         // The TD and FFT charts depend only on the marker but are redrawn on every view port
         // change once setup is done.
         if (updatePlots) {
            drawTDChart (td_Graph);
            drawFFTChart (fft_Graph);
         }
      }

      /// <summary>
      /// Moves the marker to the data point nearest a click on any summary chart, then redraws the
      /// track line on all four and, once setup is done, the TD and FFT charts.
      /// </summary>
      private void main_Graph_Click (object sender, EventArgs e) {

         ChartDirector.WinChartViewer viewer = sender as ChartDirector.WinChartViewer;
         ChartDirector.WinChartViewer[] V = {
                                               mainRMS_Graph,
                                               mainLRMS_Graph,
                                               mainPeak_Graph,
                                               mainTrueRMS_Graph
                                            };

         // Find the nearest x-value to the mouse
         ChartDirector.XYChart c = (ChartDirector.XYChart)viewer.Chart;
         // The click's x position in the plot area is turned into the nearest x value, and the
         // bottom layer turns that value into an index within the visible slice.
         double xValue = c.getNearestXValue (viewer.PlotAreaMouseX);


         // Get the data series index that is nearest the 
         // x-value
         ChartDirector.Layer xLayer = c.getLayerByZ (0);
         int xIdx = xLayer.getXIndexOf (xValue);

         // A result of 0, the first visible point, or below leaves the marker unchanged.
         if (xIdx > 0) {

            foreach (ChartDirector.WinChartViewer v in V) {
               trackLineLegend ((ChartDirector.XYChart)v.Chart, xIdx);
               v.updateDisplay ();
            }

            if (updatePlots) {
               drawTDChart (td_Graph);
               drawFFTChart (fft_Graph);
            }
         }
      }

      /// <summary>
      /// Shows tag text for a hotspot on a summary chart; the last argument is false here and true
      /// in the TD chart's handler.
      /// </summary>
      private void _MouseMoveHotSpot (object sender, ChartDirector.WinHotSpotEventArgs e) {

         MainScreen.displayTagHotSpot (this, e, ref hotSpotBox, false);
      }

      /// <summary>
      /// Shared by the summary and TD viewers to hide the tag box when the mouse leaves a hotspot.
      /// </summary>
      private void _MouseLeaveHotSpot (object sender, ChartDirector.WinHotSpotEventArgs e) {

         hotSpotBox.Visible = false;
      }

      private void _MouseMoveHotSpotTD (object sender, ChartDirector.WinHotSpotEventArgs e) {

         MainScreen.displayTagHotSpot (this, e, ref hotSpotBox, true);
      }

      /// <summary>
      /// Resizes and stacks the tool buttons from the Scaling values, replacing the designer
      /// coordinates; each button or group sits buttonHeight + buttonSpacing below the previous
      /// one. Group heights are multiples of the button pitch, e.g. with buttonHeight 32 and
      /// buttonSpacing 8 the X-axis group is 32 × 4 + 8 × 2.5 × 4 = 208 px.
      /// </summary>
      private void adjustForScaling () {

         // The outer tool box is wider than the inner groups by 2 × buttonSpacing; setScreenLayout
         // measures every chart width from it.
         toolsGroupBox.Width = Scaling.buttonWidth + (4 * Scaling.buttonSpacing);
         xToolsGroupBox.Width = Scaling.buttonWidth + (2 * Scaling.buttonSpacing);
         yToolsGroupBox.Width = Scaling.buttonWidth + (2 * Scaling.buttonSpacing);
         redToolsGroupBox.Width = Scaling.buttonWidth + (2 * Scaling.buttonSpacing);
         tdToolsGroupBox.Width = Scaling.buttonWidth + (2 * Scaling.buttonSpacing);
         toolsGroupBox.Font = Scaling.buttonFont;
         xToolsGroupBox.Font = Scaling.buttonFont;
         yToolsGroupBox.Font = Scaling.buttonFont;
         redToolsGroupBox.Font = Scaling.buttonFont;
         tdToolsGroupBox.Font = Scaling.buttonFont;

         CloseButton.Top = Scaling.buttonFirstPosition;
         CloseButton.Left = Scaling.buttonSpacing * 2;
         CloseButton.Width = Scaling.buttonWidth;
         CloseButton.Height = Scaling.buttonHeight;
         CloseButton.Font = Scaling.buttonFont;

         savePB.Top = CloseButton.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
         savePB.Left = Scaling.buttonSpacing * 2;
         savePB.Width = Scaling.buttonWidth;
         savePB.Height = Scaling.buttonHeight;
         savePB.Font = Scaling.buttonFont;

         xToolsGroupBox.Top = savePB.Top + Scaling.buttonHeight + Scaling.buttonSpacing;
         xToolsGroupBox.Left = Scaling.buttonSpacing;
         // The X-axis group holds the four mode buttons.
         xToolsGroupBox.Height = (int)((Scaling.buttonHeight * 4) + (Scaling.buttonSpacing * 2.5 * 4));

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
         yToolsGroupBox.Height = (int)((Scaling.buttonHeight * 3.65) + (Scaling.buttonSpacing * 2.5 * 3.65));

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
         autoY.Width = (int)(Scaling.buttonWidth * 0.9);
         autoY.Height = (int)(Scaling.buttonHeight * 0.8);
         autoY.Font = Scaling.buttonFont;

         redToolsGroupBox.Top = yToolsGroupBox.Bottom + Scaling.buttonSpacing;
         redToolsGroupBox.Left = Scaling.buttonSpacing;
         redToolsGroupBox.Height = (int)((Scaling.buttonHeight * 1.65) + (Scaling.buttonSpacing * 2.5 * 1.65));

         hideTagsRed.Top = Scaling.buttonFirstPosition;
         hideTagsRed.Left = 2 * Scaling.buttonSpacing;
         hideTagsRed.Width = (int)(Scaling.buttonWidth * 0.9);
         hideTagsRed.Height = (int)(Scaling.buttonHeight * 0.8);
         hideTagsRed.Font = Scaling.buttonFont;

         // Checkboxes stack closer than buttons, 0.65 × buttonHeight + buttonSpacing apart.
         hideStats.Top = hideTagsRed.Top + (int)(Scaling.buttonHeight * 0.65) + Scaling.buttonSpacing;
         hideStats.Left = 2 * Scaling.buttonSpacing;
         hideStats.Width = (int)(Scaling.buttonWidth * 0.9);
         hideStats.Height = (int)(Scaling.buttonHeight * 0.8);
         hideStats.Font = Scaling.buttonFont;

         tdToolsGroupBox.Top = redToolsGroupBox.Bottom + Scaling.buttonSpacing;
         tdToolsGroupBox.Left = Scaling.buttonSpacing;
         // The Time Domain group holds the five window buttons and the two checkboxes below them.
         tdToolsGroupBox.Height = (int)((Scaling.buttonHeight * 5.95) + (Scaling.buttonSpacing * 2.5 * 5.95));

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
         autoYTD.Width = (int)(Scaling.buttonWidth * 0.9);
         autoYTD.Height = (int)(Scaling.buttonHeight * 0.8);
         autoYTD.Font = Scaling.buttonFont;

         hideTags.Top = autoYTD.Top + (int)(Scaling.buttonHeight * 0.65) + Scaling.buttonSpacing;
         hideTags.Left = 2 * Scaling.buttonSpacing;
         hideTags.Width = (int)(Scaling.buttonWidth * 0.9);
         hideTags.Height = (int)(Scaling.buttonHeight * 0.8);
         hideTags.Font = Scaling.buttonFont;
      }

      /// <summary>
      /// Disposes the designer container created in InitializeComponent, then lets the base Form
      /// dispose its controls.
      /// </summary>
      protected override void Dispose (bool disposing) {

         if (disposing && (components != null)) {
            components.Dispose ();
         }

         base.Dispose (disposing);
      }

      /// <summary>
      /// Creates and wires the controls with designer coordinates for a 1894 × 999 client area;
      /// adjustForScaling and setScreenLayout replace most sizes and positions at load. Layout is
      /// suspended while the controls are configured and resumed at the end.
      /// </summary>
      private void InitializeComponent () {
         this.components = new System.ComponentModel.Container ();
         this.toolsGroupBox = new System.Windows.Forms.GroupBox ();
         this.redToolsGroupBox = new System.Windows.Forms.GroupBox ();
         this.hideStats = new System.Windows.Forms.CheckBox ();
         this.hideTagsRed = new System.Windows.Forms.CheckBox ();
         this.tdToolsGroupBox = new System.Windows.Forms.GroupBox ();
         this.hideTags = new System.Windows.Forms.CheckBox ();
         this.td5SecButton = new System.Windows.Forms.RadioButton ();
         this.autoYTD = new System.Windows.Forms.CheckBox ();
         this.td60SecButton = new System.Windows.Forms.RadioButton ();
         this.td30SecButton = new System.Windows.Forms.RadioButton ();
         this.td10SecButton = new System.Windows.Forms.RadioButton ();
         this.td1SecButton = new System.Windows.Forms.RadioButton ();
         this.savePB = new System.Windows.Forms.Button ();
         this.CloseButton = new System.Windows.Forms.Button ();
         this.xToolsGroupBox = new System.Windows.Forms.GroupBox ();
         this.XzoomFullPB = new System.Windows.Forms.RadioButton ();
         this.XzoomInPB = new System.Windows.Forms.RadioButton ();
         this.pointerPB = new System.Windows.Forms.RadioButton ();
         this.XzoomOutPB = new System.Windows.Forms.RadioButton ();
         this.yToolsGroupBox = new System.Windows.Forms.GroupBox ();
         this.autoY = new System.Windows.Forms.CheckBox ();
         this.YzoomFullPB = new System.Windows.Forms.Button ();
         this.YzoomOutPB = new System.Windows.Forms.Button ();
         this.YzoomInPB = new System.Windows.Forms.Button ();
         // The viewport control is constructed with the designer container.
         this.mainViewport = new ChartDirector.WinViewPortControl (this.components);
         this.mainTrueRMS_Graph = new ChartDirector.WinChartViewer ();
         this.mainPeak_Graph = new ChartDirector.WinChartViewer ();
         this.mainRMS_Graph = new ChartDirector.WinChartViewer ();
         this.fft_Graph = new ChartDirector.WinChartViewer ();
         this.td_Graph = new ChartDirector.WinChartViewer ();
         this.mainLRMS_Graph = new ChartDirector.WinChartViewer ();
         this.hotSpotBox = new System.Windows.Forms.TextBox ();
         this.toolsGroupBox.SuspendLayout ();
         this.redToolsGroupBox.SuspendLayout ();
         this.tdToolsGroupBox.SuspendLayout ();
         this.xToolsGroupBox.SuspendLayout ();
         this.yToolsGroupBox.SuspendLayout ();
         ((System.ComponentModel.ISupportInitialize)(this.mainViewport)).BeginInit ();
         ((System.ComponentModel.ISupportInitialize)(this.mainTrueRMS_Graph)).BeginInit ();
         ((System.ComponentModel.ISupportInitialize)(this.mainPeak_Graph)).BeginInit ();
         ((System.ComponentModel.ISupportInitialize)(this.mainRMS_Graph)).BeginInit ();
         ((System.ComponentModel.ISupportInitialize)(this.fft_Graph)).BeginInit ();
         ((System.ComponentModel.ISupportInitialize)(this.td_Graph)).BeginInit ();
         ((System.ComponentModel.ISupportInitialize)(this.mainLRMS_Graph)).BeginInit ();
         this.SuspendLayout ();
         // 
         // toolsGroupBox
         // 
         this.toolsGroupBox.Controls.Add (this.redToolsGroupBox);
         this.toolsGroupBox.Controls.Add (this.tdToolsGroupBox);
         this.toolsGroupBox.Controls.Add (this.savePB);
         this.toolsGroupBox.Controls.Add (this.CloseButton);
         this.toolsGroupBox.Controls.Add (this.xToolsGroupBox);
         this.toolsGroupBox.Controls.Add (this.yToolsGroupBox);
         this.toolsGroupBox.Location = new System.Drawing.Point (8, 8);
         this.toolsGroupBox.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.toolsGroupBox.Name = "toolsGroupBox";
         this.toolsGroupBox.Padding = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.toolsGroupBox.Size = new System.Drawing.Size (152, 928);
         this.toolsGroupBox.TabIndex = 33;
         this.toolsGroupBox.TabStop = false;
         this.toolsGroupBox.Text = "Tools";
         // 
         // redToolsGroupBox
         // 
         this.redToolsGroupBox.Controls.Add (this.hideStats);
         this.redToolsGroupBox.Controls.Add (this.hideTagsRed);
         this.redToolsGroupBox.Location = new System.Drawing.Point (4, 496);
         this.redToolsGroupBox.Name = "redToolsGroupBox";
         this.redToolsGroupBox.Size = new System.Drawing.Size (144, 120);
         this.redToolsGroupBox.TabIndex = 39;
         this.redToolsGroupBox.TabStop = false;
         this.redToolsGroupBox.Text = "Reduced Graphs";
         // 
         // hideStats
         // 
         this.hideStats.Location = new System.Drawing.Point (16, 72);
         this.hideStats.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.hideStats.Name = "hideStats";
         this.hideStats.Size = new System.Drawing.Size (120, 40);
         this.hideStats.TabIndex = 37;
         this.hideStats.Text = "Hide Stats";
         this.hideStats.UseVisualStyleBackColor = true;
         this.hideStats.CheckedChanged += new System.EventHandler (this.hideStats_CheckedChanged);
         // 
         // hideTagsRed
         // 
         this.hideTagsRed.Location = new System.Drawing.Point (16, 32);
         this.hideTagsRed.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.hideTagsRed.Name = "hideTagsRed";
         this.hideTagsRed.Size = new System.Drawing.Size (120, 40);
         this.hideTagsRed.TabIndex = 36;
         this.hideTagsRed.Text = "Hide Tags";
         this.hideTagsRed.UseVisualStyleBackColor = true;
         this.hideTagsRed.CheckedChanged += new System.EventHandler (this.hideTagsRed_CheckedChanged);
         // 
         // tdToolsGroupBox
         // 
         this.tdToolsGroupBox.Controls.Add (this.hideTags);
         this.tdToolsGroupBox.Controls.Add (this.td5SecButton);
         this.tdToolsGroupBox.Controls.Add (this.autoYTD);
         this.tdToolsGroupBox.Controls.Add (this.td60SecButton);
         this.tdToolsGroupBox.Controls.Add (this.td30SecButton);
         this.tdToolsGroupBox.Controls.Add (this.td10SecButton);
         this.tdToolsGroupBox.Controls.Add (this.td1SecButton);
         this.tdToolsGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.tdToolsGroupBox.Location = new System.Drawing.Point (8, 616);
         this.tdToolsGroupBox.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.tdToolsGroupBox.Name = "tdToolsGroupBox";
         this.tdToolsGroupBox.Padding = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.tdToolsGroupBox.Size = new System.Drawing.Size (136, 304);
         this.tdToolsGroupBox.TabIndex = 38;
         this.tdToolsGroupBox.TabStop = false;
         this.tdToolsGroupBox.Text = "Time Domain";
         // 
         // hideTags
         // 
         this.hideTags.Location = new System.Drawing.Point (16, 256);
         this.hideTags.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.hideTags.Name = "hideTags";
         this.hideTags.Size = new System.Drawing.Size (120, 32);
         this.hideTags.TabIndex = 12;
         this.hideTags.Text = "Hide Tags";
         this.hideTags.UseVisualStyleBackColor = true;
         this.hideTags.CheckedChanged += new System.EventHandler (this.hideTags_CheckedChanged);
         // 
         // td5SecButton
         // 
         this.td5SecButton.Appearance = System.Windows.Forms.Appearance.Button;
         this.td5SecButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
         this.td5SecButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.td5SecButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.td5SecButton.Location = new System.Drawing.Point (8, 64);
         this.td5SecButton.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.td5SecButton.Name = "td5SecButton";
         this.td5SecButton.Size = new System.Drawing.Size (120, 32);
         this.td5SecButton.TabIndex = 11;
         this.td5SecButton.Text = "5 Sec. Window";
         this.td5SecButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.td5SecButton.CheckedChanged += new System.EventHandler (this.td5SecButton_CheckedChanged);
         // 
         // autoYTD
         // 
         this.autoYTD.Location = new System.Drawing.Point (16, 224);
         this.autoYTD.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.autoYTD.Name = "autoYTD";
         this.autoYTD.Size = new System.Drawing.Size (120, 32);
         this.autoYTD.TabIndex = 10;
         this.autoYTD.Text = "Auto Scale";
         this.autoYTD.UseVisualStyleBackColor = true;
         this.autoYTD.CheckedChanged += new System.EventHandler (this.autoYTD_CheckedChanged);
         // 
         // td60SecButton
         // 
         this.td60SecButton.Appearance = System.Windows.Forms.Appearance.Button;
         this.td60SecButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
         this.td60SecButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.td60SecButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.td60SecButton.Location = new System.Drawing.Point (8, 184);
         this.td60SecButton.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.td60SecButton.Name = "td60SecButton";
         this.td60SecButton.Size = new System.Drawing.Size (120, 32);
         this.td60SecButton.TabIndex = 8;
         this.td60SecButton.Text = "60 Sec. Window";
         this.td60SecButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.td60SecButton.CheckedChanged += new System.EventHandler (this.td60SecButton_CheckedChanged);
         // 
         // td30SecButton
         // 
         this.td30SecButton.Appearance = System.Windows.Forms.Appearance.Button;
         this.td30SecButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
         this.td30SecButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.td30SecButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.td30SecButton.Location = new System.Drawing.Point (8, 144);
         this.td30SecButton.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.td30SecButton.Name = "td30SecButton";
         this.td30SecButton.Size = new System.Drawing.Size (120, 32);
         this.td30SecButton.TabIndex = 7;
         this.td30SecButton.Text = "30 Sec. Window";
         this.td30SecButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.td30SecButton.CheckedChanged += new System.EventHandler (this.td30SecButton_CheckedChanged);
         // 
         // td10SecButton
         // 
         this.td10SecButton.Appearance = System.Windows.Forms.Appearance.Button;
         this.td10SecButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
         this.td10SecButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.td10SecButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.td10SecButton.Location = new System.Drawing.Point (8, 104);
         this.td10SecButton.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.td10SecButton.Name = "td10SecButton";
         this.td10SecButton.Size = new System.Drawing.Size (120, 32);
         this.td10SecButton.TabIndex = 6;
         this.td10SecButton.Text = "10 Sec. Window";
         this.td10SecButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.td10SecButton.CheckedChanged += new System.EventHandler (this.td10SecButton_CheckedChanged);
         // 
         // td1SecButton
         // 
         this.td1SecButton.Appearance = System.Windows.Forms.Appearance.Button;
         this.td1SecButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
         this.td1SecButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.td1SecButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.td1SecButton.Location = new System.Drawing.Point (8, 24);
         this.td1SecButton.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.td1SecButton.Name = "td1SecButton";
         this.td1SecButton.Size = new System.Drawing.Size (120, 32);
         this.td1SecButton.TabIndex = 5;
         this.td1SecButton.Text = "1 Sec. Window";
         this.td1SecButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.td1SecButton.CheckedChanged += new System.EventHandler (this.td1SecButton_CheckedChanged);
         // 
         // savePB
         // 
         this.savePB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.savePB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.savePB.Location = new System.Drawing.Point (16, 64);
         this.savePB.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.savePB.Name = "savePB";
         this.savePB.Size = new System.Drawing.Size (120, 32);
         this.savePB.TabIndex = 36;
         this.savePB.Text = "SaveAs";
         this.savePB.Click += new System.EventHandler (this.savePB_Click);
         // 
         // CloseButton
         // 
         this.CloseButton.Location = new System.Drawing.Point (16, 24);
         this.CloseButton.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.CloseButton.Name = "CloseButton";
         this.CloseButton.Size = new System.Drawing.Size (120, 32);
         this.CloseButton.TabIndex = 35;
         this.CloseButton.Text = "Close";
         this.CloseButton.UseVisualStyleBackColor = true;
         this.CloseButton.Click += new System.EventHandler (this.CloseButton_Click);
         // 
         // xToolsGroupBox
         // 
         this.xToolsGroupBox.Controls.Add (this.XzoomFullPB);
         this.xToolsGroupBox.Controls.Add (this.XzoomInPB);
         this.xToolsGroupBox.Controls.Add (this.pointerPB);
         this.xToolsGroupBox.Controls.Add (this.XzoomOutPB);
         this.xToolsGroupBox.Location = new System.Drawing.Point (8, 112);
         this.xToolsGroupBox.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.xToolsGroupBox.Name = "xToolsGroupBox";
         this.xToolsGroupBox.Padding = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.xToolsGroupBox.Size = new System.Drawing.Size (136, 184);
         this.xToolsGroupBox.TabIndex = 32;
         this.xToolsGroupBox.TabStop = false;
         this.xToolsGroupBox.Text = "X-Axis";
         // 
         // XzoomFullPB
         // 
         this.XzoomFullPB.Appearance = System.Windows.Forms.Appearance.Button;
         this.XzoomFullPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
         this.XzoomFullPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.XzoomFullPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.XzoomFullPB.Location = new System.Drawing.Point (8, 144);
         this.XzoomFullPB.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.XzoomFullPB.Name = "XzoomFullPB";
         this.XzoomFullPB.Size = new System.Drawing.Size (120, 32);
         this.XzoomFullPB.TabIndex = 7;
         this.XzoomFullPB.Text = "Zoom Full";
         this.XzoomFullPB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.XzoomFullPB.CheckedChanged += new System.EventHandler (this.XzoomFullPB_CheckedChanged);
         // 
         // XzoomInPB
         // 
         this.XzoomInPB.Appearance = System.Windows.Forms.Appearance.Button;
         this.XzoomInPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
         this.XzoomInPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.XzoomInPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.XzoomInPB.Location = new System.Drawing.Point (8, 64);
         this.XzoomInPB.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.XzoomInPB.Name = "XzoomInPB";
         this.XzoomInPB.Size = new System.Drawing.Size (120, 32);
         this.XzoomInPB.TabIndex = 5;
         this.XzoomInPB.Text = "Zoom In";
         this.XzoomInPB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.XzoomInPB.CheckedChanged += new System.EventHandler (this.XzoomInPB_CheckedChanged);
         // 
         // pointerPB
         // 
         this.pointerPB.Appearance = System.Windows.Forms.Appearance.Button;
         this.pointerPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
         this.pointerPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.pointerPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.pointerPB.Location = new System.Drawing.Point (8, 24);
         this.pointerPB.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.pointerPB.Name = "pointerPB";
         this.pointerPB.Size = new System.Drawing.Size (120, 32);
         this.pointerPB.TabIndex = 4;
         this.pointerPB.Text = "Pointer";
         this.pointerPB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.pointerPB.CheckedChanged += new System.EventHandler (this.pointerPB_CheckedChanged);
         // 
         // XzoomOutPB
         // 
         this.XzoomOutPB.Appearance = System.Windows.Forms.Appearance.Button;
         this.XzoomOutPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb (((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
         this.XzoomOutPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.XzoomOutPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.XzoomOutPB.Location = new System.Drawing.Point (8, 104);
         this.XzoomOutPB.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.XzoomOutPB.Name = "XzoomOutPB";
         this.XzoomOutPB.Size = new System.Drawing.Size (120, 32);
         this.XzoomOutPB.TabIndex = 6;
         this.XzoomOutPB.Text = "Zoom Out";
         this.XzoomOutPB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.XzoomOutPB.CheckedChanged += new System.EventHandler (this.XzoomOutPB_CheckedChanged);
         // 
         // yToolsGroupBox
         // 
         this.yToolsGroupBox.Controls.Add (this.autoY);
         this.yToolsGroupBox.Controls.Add (this.YzoomFullPB);
         this.yToolsGroupBox.Controls.Add (this.YzoomOutPB);
         this.yToolsGroupBox.Controls.Add (this.YzoomInPB);
         this.yToolsGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.yToolsGroupBox.Location = new System.Drawing.Point (8, 304);
         this.yToolsGroupBox.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.yToolsGroupBox.Name = "yToolsGroupBox";
         this.yToolsGroupBox.Padding = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.yToolsGroupBox.Size = new System.Drawing.Size (136, 176);
         this.yToolsGroupBox.TabIndex = 31;
         this.yToolsGroupBox.TabStop = false;
         this.yToolsGroupBox.Text = "Y-Axis";
         // 
         // autoY
         // 
         this.autoY.Location = new System.Drawing.Point (16, 144);
         this.autoY.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.autoY.Name = "autoY";
         this.autoY.Size = new System.Drawing.Size (120, 32);
         this.autoY.TabIndex = 34;
         this.autoY.Text = "Auto Scale";
         this.autoY.UseVisualStyleBackColor = true;
         this.autoY.CheckedChanged += new System.EventHandler (this.autoY_CheckedChanged);
         // 
         // YzoomFullPB
         // 
         this.YzoomFullPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.YzoomFullPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.YzoomFullPB.Location = new System.Drawing.Point (8, 104);
         this.YzoomFullPB.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.YzoomFullPB.Name = "YzoomFullPB";
         this.YzoomFullPB.Size = new System.Drawing.Size (120, 32);
         this.YzoomFullPB.TabIndex = 32;
         this.YzoomFullPB.Text = "Zoom Full";
         this.YzoomFullPB.UseVisualStyleBackColor = true;
         this.YzoomFullPB.Click += new System.EventHandler (this.YzoomFullPB_Click);
         // 
         // YzoomOutPB
         // 
         this.YzoomOutPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.YzoomOutPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.YzoomOutPB.Location = new System.Drawing.Point (8, 64);
         this.YzoomOutPB.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.YzoomOutPB.Name = "YzoomOutPB";
         this.YzoomOutPB.Size = new System.Drawing.Size (120, 32);
         this.YzoomOutPB.TabIndex = 31;
         this.YzoomOutPB.Text = "Zoom Out";
         this.YzoomOutPB.UseVisualStyleBackColor = true;
         this.YzoomOutPB.Click += new System.EventHandler (this.YzoomOutPB_Click);
         // 
         // YzoomInPB
         // 
         this.YzoomInPB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.YzoomInPB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.YzoomInPB.Location = new System.Drawing.Point (8, 24);
         this.YzoomInPB.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.YzoomInPB.Name = "YzoomInPB";
         this.YzoomInPB.Size = new System.Drawing.Size (120, 32);
         this.YzoomInPB.TabIndex = 30;
         this.YzoomInPB.Text = "Zoom In";
         this.YzoomInPB.UseVisualStyleBackColor = true;
         this.YzoomInPB.Click += new System.EventHandler (this.YzoomInPB_Click);
         // 
         // mainViewport
         // 
         this.mainViewport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mainViewport.Location = new System.Drawing.Point (168, 864);
         this.mainViewport.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.mainViewport.Name = "mainViewport";
         this.mainViewport.Size = new System.Drawing.Size (616, 88);
         this.mainViewport.TabIndex = 37;
         this.mainViewport.TabStop = false;
         // Binds the overview strip to the True RMS viewer, which is why updateScreen drives the
         // strip through that viewer.
         this.mainViewport.Viewer = this.mainTrueRMS_Graph;
         // 
         // mainTrueRMS_Graph
         // 
         this.mainTrueRMS_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mainTrueRMS_Graph.Location = new System.Drawing.Point (168, 656);
         this.mainTrueRMS_Graph.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.mainTrueRMS_Graph.Name = "mainTrueRMS_Graph";
         this.mainTrueRMS_Graph.Size = new System.Drawing.Size (616, 206);
         this.mainTrueRMS_Graph.TabIndex = 36;
         this.mainTrueRMS_Graph.TabStop = false;
         this.mainTrueRMS_Graph.ZoomInHeightLimit = 0.1;
         this.mainTrueRMS_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler (this._MouseMoveHotSpot);
         this.mainTrueRMS_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler (this._MouseLeaveHotSpot);
         this.mainTrueRMS_Graph.ViewPortChanged += new ChartDirector.WinViewPortEventHandler (this.mainGraph_ViewPortChanged);
         // All four summary viewers share the same hotspot, view port and click handlers, which
         // tell them apart by sender.
         this.mainTrueRMS_Graph.MouseClick += new System.Windows.Forms.MouseEventHandler (this.main_Graph_Click);
         // 
         // mainPeak_Graph
         // 
         this.mainPeak_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mainPeak_Graph.Location = new System.Drawing.Point (168, 448);
         this.mainPeak_Graph.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.mainPeak_Graph.Name = "mainPeak_Graph";
         this.mainPeak_Graph.Size = new System.Drawing.Size (616, 206);
         this.mainPeak_Graph.TabIndex = 35;
         this.mainPeak_Graph.TabStop = false;
         this.mainPeak_Graph.ZoomInHeightLimit = 0.1;
         this.mainPeak_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler (this._MouseMoveHotSpot);
         this.mainPeak_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler (this._MouseLeaveHotSpot);
         this.mainPeak_Graph.ViewPortChanged += new ChartDirector.WinViewPortEventHandler (this.mainGraph_ViewPortChanged);
         this.mainPeak_Graph.MouseClick += new System.Windows.Forms.MouseEventHandler (this.main_Graph_Click);
         // 
         // mainRMS_Graph
         // 
         this.mainRMS_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mainRMS_Graph.Location = new System.Drawing.Point (168, 48);
         this.mainRMS_Graph.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.mainRMS_Graph.Name = "mainRMS_Graph";
         this.mainRMS_Graph.Size = new System.Drawing.Size (616, 182);
         this.mainRMS_Graph.TabIndex = 34;
         this.mainRMS_Graph.TabStop = false;
         this.mainRMS_Graph.ZoomDirection = WinChartDirection.HorizontalVertical;
         this.mainRMS_Graph.ZoomInHeightLimit = 0.1;
         this.mainRMS_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler (this._MouseMoveHotSpot);
         this.mainRMS_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler (this._MouseLeaveHotSpot);
         this.mainRMS_Graph.ViewPortChanged += new ChartDirector.WinViewPortEventHandler (this.mainGraph_ViewPortChanged);
         this.mainRMS_Graph.MouseClick += new System.Windows.Forms.MouseEventHandler (this.main_Graph_Click);
         // 
         // fft_Graph
         // 
         this.fft_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.fft_Graph.Location = new System.Drawing.Point (792, 568);
         this.fft_Graph.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.fft_Graph.Name = "fft_Graph";
         this.fft_Graph.Size = new System.Drawing.Size (696, 384);
         this.fft_Graph.TabIndex = 39;
         // No event handlers are attached to the FFT viewer.
         this.fft_Graph.TabStop = false;
         // 
         // td_Graph
         // 
         this.td_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.td_Graph.Location = new System.Drawing.Point (792, 48);
         this.td_Graph.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.td_Graph.Name = "td_Graph";
         this.td_Graph.Size = new System.Drawing.Size (696, 512);
         this.td_Graph.TabIndex = 38;
         this.td_Graph.TabStop = false;
         // The TD viewer uses its own hotspot handler and the shared leave handler.
         this.td_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler (this._MouseMoveHotSpotTD);
         this.td_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler (this._MouseLeaveHotSpot);
         // 
         // mainLRMS_Graph
         // 
         this.mainLRMS_Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mainLRMS_Graph.Location = new System.Drawing.Point (168, 232);
         this.mainLRMS_Graph.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.mainLRMS_Graph.Name = "mainLRMS_Graph";
         this.mainLRMS_Graph.Size = new System.Drawing.Size (616, 206);
         this.mainLRMS_Graph.TabIndex = 40;
         this.mainLRMS_Graph.TabStop = false;
         this.mainLRMS_Graph.ZoomDirection = WinChartDirection.HorizontalVertical;
         this.mainLRMS_Graph.ZoomInHeightLimit = 0.1;
         this.mainLRMS_Graph.MouseMoveHotSpot += new ChartDirector.WinHotSpotEventHandler (this._MouseMoveHotSpot);
         this.mainLRMS_Graph.MouseLeaveHotSpot += new ChartDirector.WinHotSpotEventHandler (this._MouseLeaveHotSpot);
         this.mainLRMS_Graph.ViewPortChanged += new ChartDirector.WinViewPortEventHandler (this.mainGraph_ViewPortChanged);
         this.mainLRMS_Graph.MouseClick += new System.Windows.Forms.MouseEventHandler (this.main_Graph_Click);
         // 
         // hotSpotBox
         // 
         this.hotSpotBox.Font = new System.Drawing.Font ("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.hotSpotBox.Location = new System.Drawing.Point (8, 976);
         this.hotSpotBox.Multiline = true;
         this.hotSpotBox.Name = "hotSpotBox";
         this.hotSpotBox.Size = new System.Drawing.Size (128, 20);
         this.hotSpotBox.TabIndex = 41;
         this.hotSpotBox.TabStop = false;
         this.hotSpotBox.Visible = false;
         // 
         // frmTDwFFT_Test
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.ClientSize = new System.Drawing.Size (1894, 999);
         this.Controls.Add (this.hotSpotBox);
         this.Controls.Add (this.mainLRMS_Graph);
         this.Controls.Add (this.fft_Graph);
         this.Controls.Add (this.td_Graph);
         this.Controls.Add (this.mainViewport);
         this.Controls.Add (this.mainTrueRMS_Graph);
         this.Controls.Add (this.mainPeak_Graph);
         this.Controls.Add (this.mainRMS_Graph);
         this.Controls.Add (this.toolsGroupBox);
         this.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size (1910, 1038);
         this.Name = "frmTDwFFT_Test";
         // Manual start position; Load then maximises the form or copies the main screen's size.
         this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
         this.Text = "frmTDwFFT_Test";
         // Load drives the first full draw, and Resize lays out and redraws afterwards.
         this.Load += new System.EventHandler (this.frmTDwFFT_Test_Load);
         this.ResizeEnd += new System.EventHandler (this.frmTDwFFT_Test_ResizeEnd);
         this.Resize += new System.EventHandler (this.frmTDwFFT_Test_Resize);
         this.toolsGroupBox.ResumeLayout (false);
         this.redToolsGroupBox.ResumeLayout (false);
         this.tdToolsGroupBox.ResumeLayout (false);
         this.xToolsGroupBox.ResumeLayout (false);
         this.yToolsGroupBox.ResumeLayout (false);
         ((System.ComponentModel.ISupportInitialize)(this.mainViewport)).EndInit ();
         ((System.ComponentModel.ISupportInitialize)(this.mainTrueRMS_Graph)).EndInit ();
         ((System.ComponentModel.ISupportInitialize)(this.mainPeak_Graph)).EndInit ();
         ((System.ComponentModel.ISupportInitialize)(this.mainRMS_Graph)).EndInit ();
         ((System.ComponentModel.ISupportInitialize)(this.fft_Graph)).EndInit ();
         ((System.ComponentModel.ISupportInitialize)(this.td_Graph)).EndInit ();
         ((System.ComponentModel.ISupportInitialize)(this.mainLRMS_Graph)).EndInit ();
         this.ResumeLayout (false);
         this.PerformLayout ();
      }
   }
}

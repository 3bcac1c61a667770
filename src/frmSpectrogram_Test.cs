/*
 * Shows four time-series vibration charts (RMS, Legacy RMS, Peak, True RMS) over one shared,
 * zoomable time window, a full-range navigator chart under them, and three spectrogram contour
 * charts of per-axis FFT data for the same window. Static fields hold the visible record range
 * (xAxisMinIdx, xAxisMaxIdx, numXAxisPoints), the selected record (redXMarker) and the fixed Y
 * scale. drawChart writes the range, and trackLineLegend, the key handler and drawSpectrogramChart
 * read it. Load copies saved options into the checkboxes, lays out the controls, then updateScreen
 * draws everything. Clicks, keys and view port changes move the selected record on all line charts
 * and redraw the spectrograms once updateSpecPlots is set. Option checkboxes write directly into
 * Configuration.graph_opts, which the drawing methods read.
 */
namespace NewInfoCenterApp
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Windows.Forms;
    using ChartDirector;

    public partial class frmSpectrogram_Test : System.Windows.Forms.Form
    {
        public frmSpectrogram_Test()
        {
            this.InitializeComponent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSpectrogram_Test_ResizeEnd(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The sender is the form itself, so every resize step re-lays out the controls.
        /// setScreenLayout only redraws the charts once firstScreenUpdate has been cleared, so
        /// resizes raised while Load sets WindowState, Width and Height just move controls.
        /// </summary>
        private void frmSpectrogram_Test_Resize(object sender, EventArgs e)
        {
            Control obj = (Control)sender;
            this.setScreenLayout(obj.Size);
        }

        /// <summary>
        /// The order matters: scaling sizes come first, because layout reads the tool panel's width
        /// and bottom; checkbox states come next; and drawing comes last, once the layout statics
        /// are set.
        /// </summary>
        private void frmSpectrogram_Test_Load(object sender, EventArgs e)
        {
            Logging.logFunctionEntry();

            this.Text = "Spectrogram Graphs - " + DataFile.currentFileName;

            // This must run before setScreenLayout, which positions the graphs relative to
            // toolsGroupBox.Right and toolsGroupBox.Width.
            adjustForScaling();

            if (Program.mainScreen.WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                this.Width = Program.mainScreen.Size.Width;
                this.Height = Program.mainScreen.Size.Height;
            }

            // These are the same defaults that YzoomFullPB restores: a 0 to 2.00 scale with ticks
            // at quarter and eighth steps.
            yAxisMax = 2.00;
            yAxisMajorTick = 0.50;
            yAxisMinorTick = 0.25;

            xAxisMinIdx = 0;
            // This is only a starting value; drawChart overwrites it with the last visible index
            // as soon as a line chart is drawn.
            xAxisMaxIdx = (int)DataFile.header.num_rec;
            redXMarker = 0;
            // Keeps the swapXY and autoYColors handlers, which fire when their Checked values are
            // set below, from drawing spectrograms before any range or chart size exists.
            updateSpecPlots = false;

            if (!MainScreen.isRegistered && !MainScreen.isTrialPeriod) savePB.Enabled = false;

            // Setting Checked raises CheckedChanged only when the value changes. The handler
            // writes the same value back to the configuration and calls updateBasePlots, which
            // returns at once while startupDelay is set.
            if (Configuration.graph_opts.specTest_hideTagsOnRed) hideTags.Checked = true;
            else hideTags.Checked = false;

            if (Configuration.graph_opts.specTest_hideStatsOnRed) hideStats.Checked = true;
            else hideStats.Checked = false;

            if (Configuration.graph_opts.specTest_autoSpecScale) autoYColors.Checked = true;
            else autoYColors.Checked = false;

            if (Configuration.graph_opts.specTest_swapAxes) swapXY.Checked = true;
            else swapXY.Checked = false;

            if (Configuration.graph_opts.specTest_autoREDscale) autoY.Checked = true;
            else autoY.Checked = false;

            // From here on, updateBasePlots draws. Checking pointerPB puts all four line charts
            // into scroll-on-drag mode.
            startupDelay = false;
            pointerPB.Checked = true;

            // Layout runs while firstScreenUpdate is still set, so it does not draw. The flag is
            // then cleared and the single full draw happens explicitly.
            this.setScreenLayout(this.Size);
            firstScreenUpdate = false;
            updateScreen();

            Logging.logFunctionExit();
        }

        /// <summary>
        /// Sizes the four line charts, the navigator and the three spectrograms from the form size
        /// s, and stores the chart sizes in statics that drawChart, drawSpectrogramChart and
        /// savePB_Click use as image sizes. Example: with s.Height 1038, panel top 8 and a bottom
        /// margin of 40, the panel is 990 high and its bottom is at 998. The navigator top is then
        /// 998 - 93 = 905, and each line chart is (905 - 8 - 20) / 4 = 219 high.
        /// </summary>
        private void setScreenLayout(System.Drawing.Size s)
        {
            toolsGroupBox.Height = s.Height - toolsGroupBox.Top - Scaling.windowBottomMargin;

            // 88 is the fixed navigator height that drawFullChart also uses for its chart, and 5
            // is the gap kept above the panel bottom.
            mainViewport.Top = toolsGroupBox.Bottom - 88 - 5;
            mainViewport.Left = toolsGroupBox.Right + 5;

            mainGraphHeight = (mainViewport.Top - toolsGroupBox.Top - 20) / 4;
            // The line charts take 45% of the width right of the tool panel, and the spectrograms
            // take 53%. For example, a 1910-pixel-wide form with a 152-pixel panel gives (1910 -
            // 152 - 10) * 0.45 = 786 for the line charts.
            mainGraphWidth = (int)((s.Width - toolsGroupBox.Width - 10) * 0.45);

            mainRMS_Graph.Left = toolsGroupBox.Right + 5;
            mainRMS_Graph.Top = toolsGroupBox.Top;
            mainRMS_Graph.Height = mainGraphHeight;
            mainRMS_Graph.Width = mainGraphWidth;

            mainLRMS_Graph.Left = toolsGroupBox.Right + 5;
            mainLRMS_Graph.Top = mainRMS_Graph.Top + mainGraphHeight + 5;
            mainLRMS_Graph.Height = mainGraphHeight;
            mainLRMS_Graph.Width = mainGraphWidth;

            mainPeak_Graph.Left = toolsGroupBox.Right + 5;
            mainPeak_Graph.Top = mainLRMS_Graph.Top + mainGraphHeight + 5;
            mainPeak_Graph.Height = mainGraphHeight;
            mainPeak_Graph.Width = mainGraphWidth;

            mainTrueRMS_Graph.Left = toolsGroupBox.Right + 5;
            mainTrueRMS_Graph.Top = mainPeak_Graph.Top + mainGraphHeight + 5;
            mainTrueRMS_Graph.Height = mainGraphHeight;
            mainTrueRMS_Graph.Width = mainGraphWidth;

            // The spectrogram column starts 5 pixels right of the line charts.
            int specLeft = mainGraphWidth + mainRMS_Graph.Location.X + 5;
            // Three spectrograms split the panel's height, each losing 5 pixels for the gap below
            // it.
            int specHeight = (s.Height - toolsGroupBox.Top - Scaling.windowBottomMargin) / 3 - 5;

            SpectrogramGraphHeight = specHeight;
            SpectrogramGraphWidth = (int)((s.Width - toolsGroupBox.Width - 15) * 0.53);

            xSpectrogram_Graph.Top = toolsGroupBox.Top;
            xSpectrogram_Graph.Left = specLeft;
            xSpectrogram_Graph.Height = SpectrogramGraphHeight;
            xSpectrogram_Graph.Width = SpectrogramGraphWidth;

            ySpectrogram_Graph.Top = xSpectrogram_Graph.Top + SpectrogramGraphHeight + 5;
            ySpectrogram_Graph.Left = specLeft;
            ySpectrogram_Graph.Height = SpectrogramGraphHeight;
            ySpectrogram_Graph.Width = SpectrogramGraphWidth;

            zSpectrogram_Graph.Top = ySpectrogram_Graph.Top + SpectrogramGraphHeight + 5;
            zSpectrogram_Graph.Left = specLeft;
            zSpectrogram_Graph.Height = SpectrogramGraphHeight;
            zSpectrogram_Graph.Width = SpectrogramGraphWidth;

            // Chart images are built at fixed pixel sizes from these statics, so the charts must
            // be redrawn after every layout change, except before the first full draw.
            if (!firstScreenUpdate) updateScreen();
        }

        /// <summary>
        /// Resets all four line charts to the full time range and redraws them. The True RMS chart
        /// is drawn through its view port update, which runs mainGraph_ViewPortChanged; that
        /// handler draws the chart, keeps the other viewers in step and draws the spectrograms with
        /// the freshly computed range.
        /// </summary>
        private void updateScreen()
        {
            Logging.logFunctionEntry();

            // Cleared so that any handler raised while the ranges are being reset does not draw
            // spectrograms from a stale xAxisMinIdx or xAxisMaxIdx.
            updateSpecPlots = false;

            initChartViewer(mainRMS_Graph);
            initChartViewer(mainLRMS_Graph);
            initChartViewer(mainPeak_Graph);
            initChartViewer(mainTrueRMS_Graph);

            drawChart(mainRMS_Graph);
            drawChart(mainLRMS_Graph);
            drawChart(mainPeak_Graph);

            updateSpecPlots = true;

            // Updating the view port of the last graph also redraws the spectrograms
            mainTrueRMS_Graph.updateViewPort(true, true);
            // The navigator reads its full date range from the True RMS viewer, so that viewer's
            // range must already be set by initChartViewer.
            drawFullChart(mainViewport, mainTrueRMS_Graph);

            Logging.logFunctionExit();
        }

        /// <summary>
        /// setFullRange maps view port 0..1 onto the first..last timestamp of mainXAxis; a width of
        /// 1 at left 0 shows every record.
        /// </summary>
        private void initChartViewer(WinChartViewer viewer)
        {
            viewer.setFullRange("x", DataFile.mainXAxis[0], DataFile.mainXAxis[DataFile.mainXAxis.Length - 1]);

            viewer.ViewPortWidth = 1;
            viewer.ViewPortLeft = 0;

            // The smallest view port width is 10 records' worth of the axis. For example, 1000
            // timestamps give a limit of 0.01, so zooming stops at about 10 visible records.
            viewer.ZoomInWidthLimit = 10.0 / DataFile.mainXAxis.Length;
            viewer.MouseWheelZoomRatio = 1.1;

            // This is called once per viewer, but pointerPB raises CheckedChanged only on the
            // first call that actually changes it.
            pointerPB.Checked = true;
        }

        /// <summary>
        /// Builds a fresh XYChart for one line viewer from the slice of data inside its view port.
        /// As a side effect, it stores that slice's index range in the shared statics, which the
        /// track line, the keys and the spectrograms read afterwards.
        /// </summary>
        private void drawChart(WinChartViewer viewer)
        {
            // Tag arrays are sized to the header's tag count; addTagsToGraph fills them and
            // returns how many entries it used.
            string[] tagLabels = new string[(int)DataFile.header.num_tags];
            Mark[] tagMarks = new Mark[(int)DataFile.header.num_tags];
            int tagCount = 0;

            Logging.logFunctionEntry();

            // Get the start date and end date that are visible on the chart.
            DateTime viewPortStartDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));
            DateTime viewPortEndDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft + viewer.ViewPortWidth));

            // Get the array indexes that corresponds to the visible start and end dates
            int startIndex = (int)Math.Floor(Chart.bSearch(DataFile.mainXAxis, viewPortStartDate));
            // bSearch returns a fractional index, so Floor and Ceiling widen the slice to include
            // any point partly in view. For example, 12.3 to 57.6 gives indexes 12 to 58, which is
            // 47 points.
            xAxisMinIdx = startIndex;
            int endIndex = (int)Math.Ceiling(Chart.bSearch(DataFile.mainXAxis, viewPortEndDate));
            xAxisMaxIdx = endIndex;
            int noOfPoints = endIndex - startIndex + 1;
            numXAxisPoints = noOfPoints;

            // Extract the part of the data array that are visible.
            DateTime[] viewPortTimeStamps = (DateTime[])Chart.arraySlice(DataFile.mainXAxis, startIndex, noOfPoints);
            // Every series is sliced whatever the viewer is, but the switch below only plots the
            // ones for this viewer's name.
            double[] xRMS = (double[])Chart.arraySlice(DataFile.xRMS, startIndex, noOfPoints);
            double[] yRMS = (double[])Chart.arraySlice(DataFile.yRMS, startIndex, noOfPoints);
            double[] zRMS = (double[])Chart.arraySlice(DataFile.zRMS, startIndex, noOfPoints);
            double[] resRMS = (double[])Chart.arraySlice(DataFile.resultantRMS, startIndex, noOfPoints);
            double[] xLRMS = (double[])Chart.arraySlice(DataFile.xLRMS, startIndex, noOfPoints);
            double[] yLRMS = (double[])Chart.arraySlice(DataFile.yLRMS, startIndex, noOfPoints);
            double[] zLRMS = (double[])Chart.arraySlice(DataFile.zLRMS, startIndex, noOfPoints);
            double[] resLRMS = (double[])Chart.arraySlice(DataFile.resultantLRMS, startIndex, noOfPoints);
            double[] xPeak = (double[])Chart.arraySlice(DataFile.xPeak, startIndex, noOfPoints);
            double[] yPeak = (double[])Chart.arraySlice(DataFile.yPeak, startIndex, noOfPoints);
            double[] zPeak = (double[])Chart.arraySlice(DataFile.zPeak, startIndex, noOfPoints);
            double[] resPeak = (double[])Chart.arraySlice(DataFile.resultantPeak, startIndex, noOfPoints);
            double[] trueRMS = (double[])Chart.arraySlice(DataFile.tRMS, startIndex, noOfPoints);

            // The image size comes from the layout statics, so this must run after
            // setScreenLayout.
            XYChart c = new XYChart(mainGraphWidth, mainGraphHeight);

            c.setPlotArea(Scaling.plotLeftMargin2, Scaling.plotTopMargin1, mainGraphWidth - Scaling.plotRightMargin2,
                mainGraphHeight - Scaling.plotBottomMargin1,
                c.linearGradientColor(0, 0, 0, mainGraphHeight, 0xF0F6FF, 0xA0C0FF), -1, Chart.Transparent,
                0xffffff, 0xffffff);

            // Set clipping mode to clip the data lines to the plot area.
            c.setClipping();

            c.getLegend().setLineStyleKey();
            c.getLegend().setFontSize(Scaling.axisLegendFontSize);

            c.xAxis().setColors(Chart.Transparent);
            c.yAxis().setColors(Chart.Transparent);

            c.xAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            c.yAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);

            c.xAxis2().setColors(Chart.Transparent);

            // All series go into one line layer; trackLineLegend walks this layer's data sets to
            // build the legend entries and the dots.
            LineLayer layer = c.addLineLayer2();
            layer.setLineWidth(1);

            // Use fast line mode to optimize for non-scatter charts
            layer.setFastLineMode();

            layer.setXData(viewPortTimeStamps);

            // The series are chosen by the control's Name string; a viewer whose name matches no
            // case gets a chart with titles from no case and no data.
            switch (viewer.Name)
            {
                case "mainRMS_Graph":
                    c.addTitle("RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
                    layer.addDataSet(xRMS, Constants.X_AXIS_COLOR.ToArgb(), "X RMS");
                    layer.addDataSet(yRMS, Constants.Y_AXIS_COLOR.ToArgb(), "Y RMS");
                    layer.addDataSet(zRMS, Constants.Z_AXIS_COLOR.ToArgb(), "Z RMS");
                    if (Configuration.config.addResToRMS) layer.addDataSet(resRMS, Constants.RES_COLOR.ToArgb(), "Resultant RMS");
                    // MainScreen.optsStr is drawn top-right on the RMS chart only.
                    c.addText(mainGraphWidth - 15, 0, MainScreen.optsStr, Scaling.systemFontBold, Scaling.promptFontSize, 0).setAlignment(Chart.TopRight);
                    break;
                case "mainLRMS_Graph":
                    c.addTitle("Legacy RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("Legacy RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
                    layer.addDataSet(xLRMS, Constants.X_AXIS_COLOR.ToArgb(), "X LRMS");
                    layer.addDataSet(yLRMS, Constants.Y_AXIS_COLOR.ToArgb(), "Y LRMS");
                    layer.addDataSet(zLRMS, Constants.Z_AXIS_COLOR.ToArgb(), "Z LRMS");
                    if (Configuration.config.addResToLRMS) layer.addDataSet(resLRMS, Constants.RES_COLOR.ToArgb(), "Resultant RMS");
                    break;
                case "mainPeak_Graph":
                    c.addTitle("Peak Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("Peak (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
                    layer.addDataSet(xPeak, Constants.X_AXIS_COLOR.ToArgb(), "X Peak");
                    layer.addDataSet(yPeak, Constants.Y_AXIS_COLOR.ToArgb(), "Y Peak");
                    layer.addDataSet(zPeak, Constants.Z_AXIS_COLOR.ToArgb(), "Z Peak");
                    if (Configuration.config.addResToPeak) layer.addDataSet(resPeak, Constants.RES_COLOR.ToArgb(), "Resultant Peak");
                    break;
                case "mainTrueRMS_Graph":
                    c.addTitle("True RMS Vibration Data", Scaling.systemFontBold, Scaling.titleFontSize);
                    c.yAxis().setTitle("True RMS (g's)", Scaling.systemFontBold, Scaling.axisTitleFontSize);
                    layer.addDataSet(trueRMS, Constants.X_AXIS_COLOR.ToArgb(), "True RMS");
                    break;
            }

            // Stats and tags follow the Reduced Graphs checkboxes; addTagsToGraph also returns the
            // tag count that the hotspot image map needs below.
            if (!Configuration.graph_opts.specTest_hideStatsOnRed) MainScreen.addStatsToGraph(viewer.Name, ref c);

            if (!Configuration.graph_opts.specTest_hideTagsOnRed)
                tagCount = MainScreen.addTagsToGraph(viewer, DataFile.tagX, viewPortTimeStamps, noOfPoints, ref c, ref tagMarks, ref tagLabels);

            // Ties the x axis scale to the view port, so the axis shows exactly the visible date
            // range.
            viewer.syncDateAxisWithViewPort("x", c.xAxis());

            c.yAxis().setTickDensity(30);

            // With auto scale on, the library picks the y range from the data; otherwise the range
            // is 0 to yAxisMax, as changed by the Y zoom buttons.
            if (Configuration.graph_opts.specTest_autoREDscale) c.yAxis().setLinearScale();
            else c.yAxis().setLinearScale(0, yAxisMax, yAxisMajorTick, yAxisMinorTick);

            c.xAxis().setTickDensity(75);

            // Label format depends on the visible time range
            c.xAxis().setFormatCondition("align", 360 * 86400);
            c.xAxis().setLabelFormat("{value|yyyy}");

            c.xAxis().setFormatCondition("align", 30 * 86400);
            c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "{value|mmm yyyy}", Chart.AllPassFilter(), "{value|mmm}");

            c.xAxis().setFormatCondition("align", 86400);
            c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "<*block,halign=left*>{value|mmm dd yyyy}",
                Chart.StartOfMonthFilter(), "{value|mmm dd}");
            c.xAxis().setMultiFormat2(Chart.AllPassFilter(), "{value|dd}");

            c.xAxis().setFormatCondition("else");
            c.xAxis().setMultiFormat(Chart.StartOfDayFilter(), "{value|mmm dd yyyy - hh:nn:ss.f}", Chart.AllPassFilter(), "{value|hh:nn:ss.f}");

            // redXMarker is absolute and xAxisMinIdx has just been recomputed, so their difference
            // places the track line at the same record inside the new window.
            if (!viewer.IsInMouseMoveEvent)
            {
                trackLineLegend(c, redXMarker - xAxisMinIdx);
            }

            // The image map is built from this chart after it is assigned. When no hotspots come
            // back, ImageMap and the hand cursor are left as they were.
            viewer.Chart = c;

            if (!Configuration.graph_opts.specTest_hideTagsOnRed)
            {
                string imageMap = MainScreen.getNewTagHotspots(c, tagMarks, tagLabels, tagCount);
                if (imageMap != "")
                {
                    viewer.ImageMap = imageMap;
                    viewer.HotSpotCursor = Cursors.Hand;
                }
            }

            Logging.logFunctionExit();
        }

        /// <summary>
        /// Draws the navigator from the full, unsliced data arrays at the fixed 88-pixel height
        /// reserved by setScreenLayout. The WinViewPortControl overlays the viewer's current window
        /// on this chart.
        /// </summary>
        private void drawFullChart(WinViewPortControl vpc, WinChartViewer viewer)
        {
            Logging.logFunctionEntry();

            XYChart c = new XYChart(mainGraphWidth, 88);

            c.setPlotArea(Scaling.plotLeftMargin2, Scaling.plotTopMargin2, mainGraphWidth - Scaling.plotRightMargin2,
                88 - Scaling.plotBottomMargin2,
                c.linearGradientColor(0, 0, 0, 73, 0xF0F6FF, 0xA0C0FF), -1, 0x888888, Chart.Transparent, 0xffffff);

            c.xAxis().setColors(Chart.Transparent);
            // Font size 1 keeps the axis labels from taking space in the short navigator chart.
            c.xAxis().setLabelStyle(Scaling.systemFont, 1, 0xffffff);
            c.yAxis().setLabelStyle(Scaling.systemFont, 1, 0xffffff);
            c.xAxis2().setColors(Chart.Transparent);
            c.yAxis().setColors(0, 0, -1, -1);

            LineLayer layer = c.addLineLayer();
            layer.setFastLineMode();

            c.addTitle("ViewPort Graph shows the full True RMS data set. When the X-Axis is Zoomed, highlights section of data shown above.",
                Scaling.systemFontBold, Scaling.axisFontSize);

            layer.setXData(DataFile.mainXAxis);

            switch (viewer.Name)
            {
                case "mainRMS_Graph":
                    layer.addDataSet(DataFile.xRMS, Constants.X_AXIS_COLOR.ToArgb());
                    layer.addDataSet(DataFile.yRMS, Constants.Y_AXIS_COLOR.ToArgb());
                    layer.addDataSet(DataFile.zRMS, Constants.Z_AXIS_COLOR.ToArgb());
                    if (Configuration.config.addResToRMS) layer.addDataSet(DataFile.resultantRMS, Constants.RES_COLOR.ToArgb());
                    break;
                case "mainLRMS_Graph":
                    layer.addDataSet(DataFile.xLRMS, Constants.X_AXIS_COLOR.ToArgb());
                    layer.addDataSet(DataFile.yLRMS, Constants.Y_AXIS_COLOR.ToArgb());
                    layer.addDataSet(DataFile.zLRMS, Constants.Z_AXIS_COLOR.ToArgb());
                    if (Configuration.config.addResToLRMS) layer.addDataSet(DataFile.resultantLRMS, Constants.RES_COLOR.ToArgb());
                    break;
                case "mainPeak_Graph":
                    layer.addDataSet(DataFile.xPeak, Constants.X_AXIS_COLOR.ToArgb());
                    layer.addDataSet(DataFile.yPeak, Constants.Y_AXIS_COLOR.ToArgb());
                    layer.addDataSet(DataFile.zPeak, Constants.Z_AXIS_COLOR.ToArgb());
                    if (Configuration.config.addResToPeak) layer.addDataSet(DataFile.resultantPeak, Constants.RES_COLOR.ToArgb());
                    break;
                case "mainTrueRMS_Graph":
                    layer.addDataSet(DataFile.tRMS, Constants.X_AXIS_COLOR.ToArgb());
                    break;
            }

            // The x scale spans the viewer's full range: view port positions 0 and 1 are the first
            // and last timestamps given to setFullRange.
            c.xAxis().setDateScale(viewer.getValueAtViewPort("x", 0), viewer.getValueAtViewPort("x", 1));
            c.xAxis().setTickDensity(75);

            // Tags are drawn here only while Hide Tags is off, which is why
            // hideTags_CheckedChanged redraws this chart.
            if (!Configuration.graph_opts.specTest_hideTagsOnRed) MainScreen.addTagsToViewPort(DataFile.tagX, ref c);

            c.yAxis().setRounding(true, true);

            // Scale the y-axis to the largest True RMS value, rounded down to a tenth plus one tenth
            double yMax = DataFile.tRMS.Max();
            yMax = (ushort)(yMax * 10) / 10.0;
            yMax += 0.1;
            c.yAxis().setLinearScale(0, yMax);

            vpc.Chart = c;

            Logging.logFunctionExit();
        }

        /// <summary>
        /// Draws one axis's spectrogram for the record window last stored by drawChart. The FFT
        /// arrays hold 77 consecutive values per record, so record i starts at i * 77. Example:
        /// xAxisMinIdx 100 and xAxisMaxIdx 146 give 47 records, a start of 7700 and 3619 copied
        /// values.
        /// </summary>
        private void drawSpectrogramChart(WinChartViewer viewer)
        {
            Logging.logFunctionEntry();

            int numPoints = xAxisMaxIdx - xAxisMinIdx + 1;
            int fftStartIdx = xAxisMinIdx * 77;

            double[] freqBins = DataFile.xWaterFall;
            DateTime[] timeStamps = new DateTime[numPoints];
            double[] fftValues = new double[numPoints * 77];

            // yWaterFall holds one timestamp per record. Array.Copy throws ArgumentException if
            // it, or the FFT array below, is shorter than the window being copied.
            Array.Copy(DataFile.yWaterFall, xAxisMinIdx, timeStamps, 0, numPoints);

            XYChart chart = new XYChart(SpectrogramGraphWidth, SpectrogramGraphHeight);

            switch (viewer.Name)
            {
                case "xSpectrogram_Graph":
                    chart.addTitle("X-Axis Spectrogram Graph", Scaling.systemFontBold, Scaling.titleFontSize);
                    Array.Copy(DataFile.xFFTs, fftStartIdx, fftValues, 0, numPoints * 77);
                    break;
                case "ySpectrogram_Graph":
                    chart.addTitle("Y-Axis Spectrogram Graph", Scaling.systemFontBold, Scaling.titleFontSize);
                    Array.Copy(DataFile.yFFTs, fftStartIdx, fftValues, 0, numPoints * 77);
                    break;
                case "zSpectrogram_Graph":
                    chart.addTitle("Z-Axis Spectrogram Graph", Scaling.systemFontBold, Scaling.titleFontSize);
                    Array.Copy(DataFile.zFFTs, fftStartIdx, fftValues, 0, numPoints * 77);
                    break;
            }

            chart.xAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            chart.yAxis().setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);

            // The plot area is proportional to the control: with a 696 by 304 chart it starts at
            // 52, 30 and is 574 by 243 pixels.
            chart.setPlotArea((int)(SpectrogramGraphWidth * 0.075), (int)(SpectrogramGraphHeight * 0.1),
                (int)(SpectrogramGraphWidth * 0.825), (int)(SpectrogramGraphHeight * 0.8));

            // Frequency bins form the x grid, the record timestamps form the y grid, and fftValues
            // supplies one z value per bin and record.
            ContourLayer layer = chart.addContourLayer(freqBins, Chart.CTime(timeStamps), fftValues);
            layer.setContourColor(Chart.Transparent);

            chart.xAxis().setColors(Chart.Transparent);

            // Label the time axis at the start, the quarters and the end
            string[] timeLabels = new string[5];
            DateTime startTime = timeStamps[0];
            DateTime firstQTime = timeStamps[numPoints / 4];
            DateTime middleTime = timeStamps[numPoints / 2];
            DateTime lastQTime = timeStamps[numPoints / 4 * 3];
            DateTime endTime = timeStamps[numPoints - 1];
            timeLabels[0] = startTime.ToString("M/d/yyyy HH:mm.ss.f");
            timeLabels[1] = firstQTime.ToString("HH:mm:ss.f");
            timeLabels[2] = middleTime.ToString("HH:mm:ss.f");
            timeLabels[3] = lastQTime.ToString("HH:mm:ss.f");
            timeLabels[4] = endTime.ToString("HH:mm:ss.f");

            // setLinearScale2 spreads the five strings evenly from the first to the last
            // timestamp.
            chart.yAxis().setLinearScale2(Chart.CTime(timeStamps[0]), Chart.CTime(timeStamps[numPoints - 1]), timeLabels);

            // The frequency axis is fixed at 0 to 150, with major ticks every 50 and minor ticks
            // every 25.
            chart.xAxis().setLinearScale(0, 150, 50, 25);
            chart.xAxis().setColors(Chart.Transparent);
            chart.xAxis().setTitle("Frequency Bin (Hz)", Scaling.systemFontBold, Scaling.axisTitleFontSize);

            ColorAxis cAxis = layer.setColorAxis(SpectrogramGraphWidth - (int)(Scaling.waterfallLegendOffset * 0.75),
                (int)(SpectrogramGraphHeight * 0.5), Chart.Left, Scaling.waterfallLegendHeight, Chart.Left);
            cAxis.setLabelStyle(Scaling.systemFont, Scaling.axisFontSize);
            cAxis.setBoundingBox(0xEEEEEE, 0x444444);

            if (Configuration.graph_opts.specTest_autoSpecScale)
            {
                cAxis.setLinearScale();
            }
            else
            {
                // In fixed mode the color axis runs from 0.03 to 2. colorAxisScale holds pairs of
                // a value and a color, and the two middle thresholds come from configuration
                // percentages; for example, a peak_warning of 50 gives 0.5.
                cAxis.setLinearScale(0.03, 2);
                double[] colorAxisScale = {
                    0.02, 0xFFFFFF,
                    0.03, 0x00FF00,
                    Configuration.config.peak_warning / 100.0, 0xFFFF00,
                    Configuration.config.peak_error / 100.0, 0xFF0000,
                    2.00, 0x000000
                };
                cAxis.setColorScale(colorAxisScale, -1, -1);
            }

            // Mark the current cursor position on the time axis
            if (redXMarker - xAxisMinIdx >= 0 && redXMarker - xAxisMinIdx < numPoints)
            {
                Mark marker = chart.yAxis().addMark(Chart.CTime(timeStamps[redXMarker - xAxisMinIdx]), 0,
                    timeStamps[redXMarker - xAxisMinIdx].ToString("HH:mm:ss.f"), Scaling.systemFont, Scaling.tagFontSize);
                marker.setLineWidth(1);
                // Record 0 puts its label on the right-aligned side; every other record uses left
                // alignment.
                if (redXMarker == 0) marker.setAlignment(Chart.Right);
                else marker.setAlignment(Chart.Left);
                marker.setFontAngle(90);
                marker.setDrawOnTop(true);
            }

            // The swap is applied when the option is off, so with Swap X/Y Axes unchecked the
            // frequency axis is vertical and time runs horizontally; checking it keeps frequency
            // horizontal.
            if (!Configuration.graph_opts.specTest_swapAxes) chart.swapXY(true);

            viewer.Chart = chart;

            Logging.logFunctionExit();
        }

        /// <summary>
        /// Draws the track line, a dot per visible series and the value legend on the chart's
        /// dynamic layer. xIdx is relative to the visible slice; the method stores xIdx +
        /// xAxisMinIdx as the new shared selection, so every caller moves the selection for all
        /// charts. Re-initialising the dynamic layer replaces the previous track line without
        /// rebuilding the chart.
        /// </summary>
        private void trackLineLegend(XYChart c, int xIdx)
        {
            // Returns, changing nothing, when the absolute index would run past the end of the
            // time axis.
            if (!(xIdx + xAxisMinIdx < DataFile.mainXAxis.Length)) return;

            // Legend text colors are fixed by position (X, Y, Z, resultant), not taken from the
            // data sets.
            int[] legendColors = new int[4];
            legendColors[0] = Constants.X_AXIS_COLOR.ToArgb();
            legendColors[1] = Constants.Y_AXIS_COLOR.ToArgb();
            legendColors[2] = Constants.Z_AXIS_COLOR.ToArgb();
            legendColors[3] = Constants.RES_COLOR.ToArgb();

            redXMarker = xIdx + xAxisMinIdx;

            DrawArea d = c.initDynamicLayer();
            PlotArea plotArea = c.getPlotArea();

            // Draw a vertical track line at the selected point
            DateTime xValue = DataFile.mainXAxis[redXMarker];
            int xCoor = c.getXCoor(Chart.CTime(xValue));
            d.vline(plotArea.getTopY(), plotArea.getBottomY(), xCoor, 0xAAAAAA);

            ArrayList legendEntries = new ArrayList();

            // Only named, non-transparent data sets get an entry, so unnamed helper series added
            // to the chart are skipped.
            for (int i = 0; i < c.getLayerCount(); ++i)
            {
                Layer layer = c.getLayerByZ(i);
                for (int j = 0; j < layer.getDataSetCount(); ++j)
                {
                    ChartDirector.DataSet dataSet = layer.getDataSetByZ(j);
                    string dataName = dataSet.getDataName();
                    int color = dataSet.getDataColor();
                    if (!string.IsNullOrEmpty(dataName) && color != Chart.Transparent)
                    {
                        // getValue takes the index within the sliced data set, which is why xIdx
                        // stays relative here. A missing point shows as N/A; other values show
                        // with two decimals.
                        double dataValue = dataSet.getValue(xIdx);
                        legendEntries.Add("<*block*>" + dataSet.getLegendIcon() + " " + dataName + ": " +
                            ((dataValue == Chart.NoValue) ? "N/A" : c.formatValue(dataValue, "{value|2}")) + "<*/*>");

                        int yCoor = c.getYCoor(dataSet.getPosition(xIdx), dataSet.getUseYAxis());
                        // Dots are skipped when the value lies outside the plot area, as happens
                        // with a fixed y scale below the data.
                        if (yCoor >= plotArea.getTopY() && yCoor <= plotArea.getBottomY())
                        {
                            d.circle(xCoor, yCoor, 4, 4, color, color);
                        }
                    }
                }
            }

            // The header shows the selected time in brackets, padded with spaces, at the left
            // legend position.
            string legendText = "<*block,maxWidth=" + plotArea.getWidth() + "*><*block*><*font=Arial Bold*>[" +
                xValue.ToString("HH:mm:ss.f") + "]<*/*>        ";
            TTFText t = d.text(legendText, Scaling.systemFontBold, Scaling.axisLegendFontSize);
            t.draw(Scaling.legendX2, Scaling.legendY2, 0x000000, Chart.BottomLeft);

            // After the reversal the k-th entry is drawn in legendColors[k]. The entry at index 3
            // is anchored from the plot area's right edge; the others step right by legendOffsetX2
            // each.
            legendEntries.Reverse();
            int entryIdx = 0;
            foreach (object entry in legendEntries)
            {
                legendText = entry.ToString();
                t = d.text(legendText, Scaling.systemFontBold, Scaling.axisLegendFontSize);
                if (entryIdx == 3)
                    t.draw(plotArea.getRightX() - Scaling.legendResOffsetX2, Scaling.legendY2, legendColors[entryIdx], Chart.BottomLeft);
                else
                    t.draw(Scaling.legendNextX2 + Scaling.legendOffsetX2 * entryIdx, Scaling.legendY2, legendColors[entryIdx], Chart.BottomLeft);
                entryIdx++;
            }
        }

        /// <summary>
        /// Moves the selected record with the keyboard within the visible window and consumes
        /// Right, Left, Home, End, Page Up and Page Down even when the selection cannot move. Keys
        /// with modifier flags do not match these cases and go to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool drawCharts = false;
            bool handled = false;
            // newPosition is relative to the window, running from 0 to numXAxisPoints - 1.
            int newPosition = redXMarker - xAxisMinIdx;
            switch (keyData)
            {
                case Keys.Right:
                    handled = true;
                    if (newPosition < numXAxisPoints - 1)
                    {
                        ++newPosition;
                        drawCharts = true;
                    }
                    break;
                case Keys.Left:
                    handled = true;
                    if (newPosition > 0)
                    {
                        --newPosition;
                        drawCharts = true;
                    }
                    break;
                case Keys.Home:
                    handled = true;
                    if (newPosition > 0)
                    {
                        newPosition = 0;
                        drawCharts = true;
                    }
                    break;
                case Keys.End:
                    handled = true;
                    if (newPosition < numXAxisPoints - 1)
                    {
                        newPosition = numXAxisPoints - 1;
                        drawCharts = true;
                    }
                    break;
                // Page Up moves forward by a fifth of the window and Page Down moves back by a
                // fifth. With 47 records the step is 9, so from 40 Page Up clamps to 46.
                case Keys.Prior:
                    handled = true;
                    if (newPosition < numXAxisPoints - 1)
                    {
                        newPosition += numXAxisPoints / 5;
                        if (newPosition > numXAxisPoints - 1) newPosition = numXAxisPoints - 1;
                        drawCharts = true;
                    }
                    break;
                case Keys.Next:
                    handled = true;
                    if (newPosition > 0)
                    {
                        newPosition -= numXAxisPoints / 5;
                        if (newPosition < 0) newPosition = 0;
                        drawCharts = true;
                    }
                    break;
            }
            // Only the dynamic layer is redrawn on the existing charts; updateDisplay pushes the
            // change to the screen without rebuilding the charts.
            if (drawCharts)
            {
                // Move the track line to the new position
                WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
                foreach (WinChartViewer viewer in viewers)
                {
                    trackLineLegend((XYChart)viewer.Chart, newPosition);
                    viewer.updateDisplay();
                }
                if (updateSpecPlots)
                {
                    drawSpectrogramChart(xSpectrogram_Graph);
                    drawSpectrogramChart(ySpectrogram_Graph);
                    drawSpectrogramChart(zSpectrogram_Graph);
                }
            }
            if (handled) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Saves all eight charts as one image; makeChart picks the format from the chosen file
        /// name's extension.
        /// </summary>
        private void savePB_Click(object sender, EventArgs e)
        {
            string fName = DataFile.currentFileName;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter =
                "PNG (*.png)|*.png|JPG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|BMP (*.bmp)|*.bmp|SVG (*.svg)|*.svg|PDF (*.pdf)|*.pdf";
            // The suggested name drops the last four characters of the data file name, so
            // "run1.dat" becomes "run1-TD_Screen"; Substring throws if the name is shorter than
            // four characters.
            saveFileDialog1.FileName = fName.Substring(0, fName.Length - 4) + "-TD_Screen";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

            // Nothing is written until the first line chart has been drawn.
            if (mainRMS_Graph.Chart != null)
            {
                // The canvas is wide enough for one line chart and one spectrogram side by side,
                // and as tall as three spectrograms with their gaps. The line charts and the
                // navigator stack down the left in steps of mainGraphHeight + 5, and the
                // spectrograms stack on the right.
                MultiChart m = new MultiChart(mainGraphWidth + SpectrogramGraphWidth + 25, 3 * (SpectrogramGraphHeight + 5) + 25);
                m.addChart(10, 10, mainRMS_Graph.Chart);
                m.addChart(10, 10 + mainGraphHeight + 5, mainLRMS_Graph.Chart);
                m.addChart(10, 10 + 2 * (mainGraphHeight + 5), mainPeak_Graph.Chart);
                m.addChart(10, 10 + 3 * (mainGraphHeight + 5), mainTrueRMS_Graph.Chart);
                m.addChart(10, 10 + 4 * (mainGraphHeight + 5), mainViewport.Chart);
                m.addChart(mainGraphWidth + 5, 10, xSpectrogram_Graph.Chart);
                m.addChart(mainGraphWidth + 5, 10 + SpectrogramGraphHeight + 5, ySpectrogram_Graph.Chart);
                m.addChart(mainGraphWidth + 5, 10 + 2 * (SpectrogramGraphHeight + 5), zSpectrogram_Graph.Chart);
                m.makeChart(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Radio buttons raise CheckedChanged when unchecked too, so only the newly checked button
        /// changes the mouse mode.
        /// </summary>
        private void pointerPB_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
                foreach (WinChartViewer viewer in viewers) viewer.MouseUsage = WinChartMouseUsage.ScrollOnDrag;
            }
        }

        private void XzoomInPB_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // Enable zoom-in by clicking in the charts
                WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
                foreach (WinChartViewer viewer in viewers) viewer.MouseUsage = WinChartMouseUsage.ZoomIn;
            }
        }

        private void XzoomOutPB_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // Enable zoom-out by clicking in the charts
                WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
                foreach (WinChartViewer viewer in viewers) viewer.MouseUsage = WinChartMouseUsage.ZoomOut;
            }
        }

        /// <summary>
        /// This handler has no Checked test, so it runs when the button is checked and again when
        /// checking pointerPB at the end unchecks it. The second run repeats the reset and stops
        /// there, because pointerPB is already checked.
        /// </summary>
        private void XzoomFullPB_CheckedChanged(object sender, EventArgs e)
        {
            WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            foreach (WinChartViewer viewer in viewers)
            {
                viewer.ViewPortLeft = 0;
                viewer.ViewPortWidth = 1;
                // updateViewPort raises ViewPortChanged, which redraws the chart and recomputes
                // the shared range before the track line is redrawn below.
                viewer.updateViewPort(true, true);

                if (viewer.Chart != null)
                {
                    trackLineLegend((XYChart)viewer.Chart, redXMarker - xAxisMinIdx);
                    viewer.updateDisplay();
                }

                viewer.MouseUsage = WinChartMouseUsage.ScrollOnDrag;
            }
            pointerPB.Checked = true;
        }

        /// <summary>
        /// Ignores the click while any line viewer is inside its ViewPortChanged handler, so the
        /// charts are not redrawn in the middle of a view port update.
        /// </summary>
        private void YzoomInPB_Click(object sender, EventArgs e)
        {
            WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            foreach (WinChartViewer viewer in viewers)
                if (viewer.IsInViewPortChangedEvent) return;

            if (yAxisMax > 0.1)
            {
                // Each step narrows the fixed scale by 0.10 and keeps four major and eight minor
                // divisions. For example, 2.00 becomes 1.90, with a major tick of 0.475 and a
                // minor tick of 0.2375.
                yAxisMax -= 0.10;
                yAxisMajorTick = yAxisMax / 4;
                yAxisMinorTick = yAxisMax / 8;

                updateBasePlots();
                if (updateSpecPlots)
                {
                    drawSpectrogramChart(xSpectrogram_Graph);
                    drawSpectrogramChart(ySpectrogram_Graph);
                    drawSpectrogramChart(zSpectrogram_Graph);
                }
            }
        }

        private void YzoomOutPB_Click(object sender, EventArgs e)
        {
            WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            foreach (WinChartViewer viewer in viewers)
                if (viewer.IsInViewPortChangedEvent) return;

            // Widening stops once the scale reaches the 2.00 default.
            if (yAxisMax < 2.00)
            {
                yAxisMax += 0.10;
                yAxisMajorTick = yAxisMax / 4;
                yAxisMinorTick = yAxisMax / 8;

                updateBasePlots();
                if (updateSpecPlots)
                {
                    drawSpectrogramChart(xSpectrogram_Graph);
                    drawSpectrogramChart(ySpectrogram_Graph);
                    drawSpectrogramChart(zSpectrogram_Graph);
                }
            }
        }

        private void YzoomFullPB_Click(object sender, EventArgs e)
        {
            WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            foreach (WinChartViewer viewer in viewers)
                if (viewer.IsInViewPortChangedEvent) return;

            yAxisMax = 2.00;
            yAxisMajorTick = 0.50;
            yAxisMinorTick = 0.25;

            updateBasePlots();
            if (updateSpecPlots)
            {
                drawSpectrogramChart(xSpectrogram_Graph);
                drawSpectrogramChart(ySpectrogram_Graph);
                drawSpectrogramChart(zSpectrogram_Graph);
            }
        }

        /// <summary>
        /// Each Reduced Graphs or Y option is stored straight into Configuration.graph_opts, which
        /// drawChart reads, and then the line charts are redrawn.
        /// </summary>
        private void autoY_CheckedChanged(object sender, EventArgs e)
        {
            Configuration.graph_opts.specTest_autoREDscale = ((CheckBox)sender).Checked;
            updateBasePlots();
        }

        private void hideTags_CheckedChanged(object sender, EventArgs e)
        {
            Configuration.graph_opts.specTest_hideTagsOnRed = ((CheckBox)sender).Checked;
            updateBasePlots();
            // Tags are also drawn on the navigator, so it has to be rebuilt as well.
            drawFullChart(mainViewport, mainTrueRMS_Graph);
        }

        private void hideStats_CheckedChanged(object sender, EventArgs e)
        {
            Configuration.graph_opts.specTest_hideStatsOnRed = ((CheckBox)sender).Checked;
            updateBasePlots();
        }

        /// <summary>
        /// Redraws the four line charts in place, without touching their view ports. Each drawChart
        /// call rewrites the shared range from that viewer's view port. It returns while
        /// startupDelay is set, so the checkbox values set during Load cause no drawing.
        /// </summary>
        private void updateBasePlots()
        {
            if (startupDelay) return;

            WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            foreach (WinChartViewer viewer in viewers) drawChart(viewer);
        }

        /// <summary>
        /// The spectrogram options affect only the spectrograms, and those are drawn only once
        /// updateSpecPlots has been set.
        /// </summary>
        private void swapXY_CheckedChanged_1(object sender, EventArgs e)
        {
            Configuration.graph_opts.specTest_swapAxes = ((CheckBox)sender).Checked;
            if (updateSpecPlots)
            {
                drawSpectrogramChart(xSpectrogram_Graph);
                drawSpectrogramChart(ySpectrogram_Graph);
                drawSpectrogramChart(zSpectrogram_Graph);
            }
        }

        private void autoYColors_CheckedChanged(object sender, EventArgs e)
        {
            Configuration.graph_opts.specTest_autoSpecScale = ((CheckBox)sender).Checked;
            if (updateSpecPlots)
            {
                drawSpectrogramChart(xSpectrogram_Graph);
                drawSpectrogramChart(ySpectrogram_Graph);
                drawSpectrogramChart(zSpectrogram_Graph);
            }
        }

        /// <summary>
        /// Selects the data point nearest the click on any line chart. The index comes from layer 0
        /// of the clicked chart's visible slice, so it is already relative, as trackLineLegend
        /// expects. Only indexes above 0 move the selection; a click on the first visible point
        /// does not.
        /// </summary>
        private void main_Graph_Click(object sender, EventArgs e)
        {
            WinChartViewer clickedViewer = sender as WinChartViewer;
            WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };

            XYChart c = (XYChart)clickedViewer.Chart;
            double xValue = c.getNearestXValue(clickedViewer.PlotAreaMouseX);
            Layer layer = c.getLayerByZ(0);
            int xIndex = layer.getXIndexOf(xValue);

            if (xIndex > 0)
            {
                foreach (WinChartViewer viewer in viewers)
                {
                    trackLineLegend((XYChart)viewer.Chart, xIndex);
                    viewer.updateDisplay();
                }
                if (updateSpecPlots)
                {
                    drawSpectrogramChart(xSpectrogram_Graph);
                    drawSpectrogramChart(ySpectrogram_Graph);
                    drawSpectrogramChart(zSpectrogram_Graph);
                }
            }
        }

        /// <summary>
        /// Shared by all four line viewers. It redraws the changed viewer when the library asks,
        /// copies its window to the others and puts the selection back on every chart.
        /// </summary>
        private void mainGraph_ViewPortChanged(object sender, WinViewPortEventArgs e)
        {
            WinChartViewer changedViewer = sender as WinChartViewer;
            WinChartViewer[] viewers = { mainRMS_Graph, mainLRMS_Graph, mainPeak_Graph, mainTrueRMS_Graph };
            int trackIdx = 0;

            // Update the chart if necessary
            if (e.NeedUpdateChart) drawChart(changedViewer);

            // Keep the view ports of all graphs in step
            foreach (WinChartViewer viewer in viewers)
            {
                // updateViewPort raises this handler again for the viewer being synced; this
                // comparison keeps viewers that are already in step from being updated again.
                if (viewer.ViewPortLeft != changedViewer.ViewPortLeft || viewer.ViewPortWidth != changedViewer.ViewPortWidth)
                {
                    viewer.ViewPortLeft = changedViewer.ViewPortLeft;
                    viewer.ViewPortWidth = changedViewer.ViewPortWidth;
                    viewer.updateViewPort(e.NeedUpdateChart, e.NeedUpdateImageMap);
                }

                if (viewer.Chart != null)
                {
                    // A selection outside the new window jumps to its middle. For example, with
                    // indexes 100 to 146 and redXMarker 20, trackIdx is 23, so the selection
                    // becomes record 123.
                    if (redXMarker > xAxisMaxIdx) trackIdx = (xAxisMaxIdx - xAxisMinIdx) / 2;
                    else if (redXMarker < xAxisMinIdx) trackIdx = (xAxisMaxIdx - xAxisMinIdx) / 2;
                    else trackIdx = redXMarker - xAxisMinIdx;

                    trackLineLegend((XYChart)viewer.Chart, trackIdx);
                    viewer.updateDisplay();
                }
            }

            // Spectrograms are redrawn last, so they use the range stored by the latest drawChart
            // call.
            if (updateSpecPlots)
            {
                drawSpectrogramChart(xSpectrogram_Graph);
                drawSpectrogramChart(ySpectrogram_Graph);
                drawSpectrogramChart(zSpectrogram_Graph);
            }
        }

        /// <summary>
        /// Tag hotspot text goes into hotSpotBox, which is passed by reference for MainScreen to
        /// fill and show.
        /// </summary>
        private void _MouseMoveHotSpot(object sender, WinHotSpotEventArgs e)
        {
            MainScreen.displayTagHotSpot(this, e, ref hotSpotBox, false);
        }

        private void _MouseLeaveHotSpot(object sender, WinHotSpotEventArgs e)
        {
            hotSpotBox.Visible = false;
        }

        /// <summary>
        /// Stacks the tool panel from the Scaling sizes: Close, Save, then the X, Y, Reduced Graphs
        /// and Spectrogram groups, each placed a spacing below the previous one. Example: a button
        /// width of 120 and a spacing of 8 give a 152-wide panel and 136-wide groups; each group
        /// sits at left 8, which leaves 8 pixels free on the right.
        /// </summary>
        private void adjustForScaling()
        {
            // Button Panel 
            toolsGroupBox.Width = Scaling.buttonWidth + 4 * Scaling.buttonSpacing;
            xToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;
            yToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;
            redToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;
            specToolsGroupBox.Width = Scaling.buttonWidth + 2 * Scaling.buttonSpacing;

            toolsGroupBox.Font = Scaling.buttonFont;
            xToolsGroupBox.Font = Scaling.buttonFont;
            yToolsGroupBox.Font = Scaling.buttonFont;
            redToolsGroupBox.Font = Scaling.buttonFont;
            specToolsGroupBox.Font = Scaling.buttonFont;

            // Close button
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
            // Each group's height is a multiple of button height plus 2.5 spacings. With a height
            // of 40 and a spacing of 8 this group is 4 * 60 = 240 high, the Y group 219, the
            // Reduced group 99, and the Spectrogram group, which uses 2 spacings, 103.
            xToolsGroupBox.Height = (int)(4 * (Scaling.buttonHeight + 2.5 * Scaling.buttonSpacing));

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
            autoY.Left = 2 * Scaling.buttonSpacing;
            // The checkboxes are 90% of the button width and 80% of the button height, and sit one
            // spacing further in than the buttons.
            autoY.Width = (int)(0.9 * Scaling.buttonWidth);
            autoY.Height = (int)(0.8 * Scaling.buttonHeight);
            autoY.Font = Scaling.buttonFont;

            redToolsGroupBox.Top = yToolsGroupBox.Bottom + Scaling.buttonSpacing;
            redToolsGroupBox.Left = Scaling.buttonSpacing;
            redToolsGroupBox.Height = (int)(1.65 * (Scaling.buttonHeight + 2.5 * Scaling.buttonSpacing));

            hideTags.Top = Scaling.buttonFirstPosition;
            hideTags.Left = 2 * Scaling.buttonSpacing;
            hideTags.Width = (int)(0.9 * Scaling.buttonWidth);
            hideTags.Height = (int)(0.8 * Scaling.buttonHeight);
            hideTags.Font = Scaling.buttonFont;

            // The second checkbox sits 0.65 button heights plus one spacing below the first; with
            // a height of 40 and a spacing of 8 that is 34 pixels.
            hideStats.Top = hideTags.Top + (int)(0.65 * Scaling.buttonHeight) + Scaling.buttonSpacing;
            hideStats.Left = 2 * Scaling.buttonSpacing;
            hideStats.Width = (int)(0.9 * Scaling.buttonWidth);
            hideStats.Height = (int)(0.8 * Scaling.buttonHeight);
            hideStats.Font = Scaling.buttonFont;

            specToolsGroupBox.Top = redToolsGroupBox.Bottom + Scaling.buttonSpacing;
            specToolsGroupBox.Left = Scaling.buttonSpacing;
            specToolsGroupBox.Height = (int)(1.85 * (Scaling.buttonHeight + 2 * Scaling.buttonSpacing));

            swapXY.Top = Scaling.buttonFirstPosition;
            swapXY.Left = 2 * Scaling.buttonSpacing;
            swapXY.Width = (int)(0.9 * Scaling.buttonWidth);
            swapXY.Height = (int)(0.8 * Scaling.buttonHeight);
            swapXY.Font = Scaling.buttonFont;

            autoYColors.Top = swapXY.Top + (int)(0.75 * Scaling.buttonHeight) + Scaling.buttonSpacing;
            autoYColors.Left = 2 * Scaling.buttonSpacing;
            autoYColors.Width = (int)(0.95 * Scaling.buttonWidth);
            autoYColors.Height = (int)(0.8 * Scaling.buttonHeight);
            autoYColors.Font = Scaling.buttonFont;
        }
    }
}

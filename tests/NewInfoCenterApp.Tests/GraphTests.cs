/*
 * Drives each graph window of the main screen through its menu entries after loading a mode 5 test
 * set, then reads the ChartDirector data sets of the drawn charts back and compares them with the
 * arrays DataFile loaded. Loaded, Menu and Set wrap the App helpers and the layer-0 data set
 * lookup. ClickRecord fakes mouse input. Chart reads and mouse events go through App.Run, and each
 * window a test opens is closed again, the main ones in finally blocks.
 */
using System;
using System.Windows.Forms;
using ChartDirector;
using NewInfoCenterApp;
using Xunit;

namespace NewInfoCenterApp.Tests
{
    /* Each graph window, opened from the View menu on a mode 5 file made here */
    public class GraphTests
    {
        /// <summary>
        /// Loaded writes this many reduced records, so chart indices run 0 to 39 and the zoom below
        /// starts at 0.5 × 39 = 19.5.
        /// </summary>
        const uint Records = 40;

        static MainScreen Loaded()
        {
            MainScreen ms = App.Start();
            App.Load(TestData.Mode5(TestData.Dir("graph"), Records, 2));
            return ms;
        }

        static ToolStripMenuItem Menu(MainScreen ms, string name)
        {
            return App.Field<ToolStripMenuItem>(ms, name);
        }

        static DataSet Set(WinChartViewer v, int z)
        {
            // Data set z of the chart's first layer; the tests index the measure they check with
            // it, e.g. 0 for True RMS and 2 for the X series.
            return ((XYChart)v.Chart).getLayerByZ(0).getDataSetByZ(z);
        }

        /* the X spectrum of the cursor record peaks at 20 Hz */
        static void AssertFftPeakAt20Hz(WinChartViewer fft)
        {
            Layer l = ((XYChart)fft.Chart).getLayerByZ(0);
            // The X spectrum is taken as the last data set of layer 0. Mode5 writes X's 0.5 g line
            // at bin 10, so index 10 must sit at 20 Hz (2 Hz per bin) and carry 0.5 to six
            // decimals.
            DataSet x = l.getDataSetByZ(l.getDataSetCount() - 1);
            Assert.Equal(10, l.getXIndexOf(20.0));
            Assert.Equal(0.5, x.getValue(10), 6);
        }

        /* the mouse moved over record i of a reduced chart, then clicked (onClick raises the event the window handles) */
        static void ClickRecord(WinChartViewer v, int i, string onClick)
        {
            // The x pixel is that of record i's timestamp in DataFile.mainXAxis, converted by
            // Chart.CTime; y is a fixed row of 50.
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, ((XYChart)v.Chart).getXCoor(Chart.CTime(DataFile.mainXAxis[i])), 50, 0);
            // OnMouseMove and the click handlers are protected on Control, so they are reached by
            // reflection, and the move is raised before the click.
            foreach (string on in new[] { "OnMouseMove", onClick })
                typeof(Control).GetMethod(on, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(v, new object[] { at });
        }

        [Fact]
        public void TimeDomainWithFftShowsTheChosenMeasureAndFollowsAClick()
        {
            MainScreen ms = Loaded();
            // Opening the entry at index TD_REDUCED_TRUE_RMS is what selects the reduced measure,
            // checked next through MainScreen.tdGraphRedType.
            Form f = App.Open(Menu(ms, "tdFFTToolStripMenuItem").DropDownItems[Constants.TD_REDUCED_TRUE_RMS], "frmTDwFFT");
            try
            {
                Assert.Equal(Constants.TD_REDUCED_TRUE_RMS, MainScreen.tdGraphRedType);
                Assert.False(App.Field<Button>(f, "savePB").Enabled);
                WinChartViewer red = App.Field<WinChartViewer>(f, "tdReduced_Graph");
                App.Run(() =>
                {
                    DataSet trms = Set(red, 0);
                    Assert.Equal("True RMS", trms.getDataName());
                    for (int i = 0; i < Records; i++) Assert.Equal(DataFile.tRMS[i], trms.getValue(i));
                    AssertFftPeakAt20Hz(App.Field<WinChartViewer>(f, "fft_Graph"));

                    // time domain window of 1 s around record 0: 513 samples of the X signal
                    DataSet x = Set(App.Field<WinChartViewer>(f, "td_Graph"), 2);
                    // The tolerance covers the 10-bit count: one count is 5000/1024 ≈ 4.88 mV,
                    // about 0.0098 g at 500 mV/g.
                    Assert.InRange(x.getValue(100) - TestData.X(100), -0.01, 0.01);
                    Assert.Equal(Chart.NoValue, x.getValue(513));

                    // a click on the reduced chart moves the cursor to the record under the mouse
                    ClickRecord(red, 30, "OnClick");
                    Assert.Equal(30, App.Field<int>(typeof(frmTDwFFT), "redXMarker"));

                    // zoom to the second half (from record 19.5 of 0..39): the chart holds records 19 to 39
                    red.ViewPortLeft = 0.5;
                    red.ViewPortWidth = 0.5;
                    // updateViewPort raises the viewport change the window handles; the data set
                    // read next then holds only the zoomed range of 21 records, indices 0 to 20.
                    red.updateViewPort(true, false);
                    Assert.Equal(DataFile.tRMS[19], Set(red, 0).getValue(0));
                    Assert.Equal(Chart.NoValue, Set(red, 0).getValue(21));
                });
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void WaterfallShowsTheMeasureOfItsType()
        {
            MainScreen ms = Loaded();
            // Entry 1 of the Waterfall menu is itself a submenu; its item 2 is the one that sets
            // YWATER_REDUCED_PEAK.
            ToolStripMenuItem yAxis = (ToolStripMenuItem)Menu(ms, "waterfallToolStripMenuItem").DropDownItems[1];
            Form f = App.Open(yAxis.DropDownItems[2], "frmWaterfall");
            try
            {
                Assert.Equal(Constants.YWATER_REDUCED_PEAK, MainScreen.waterfallGraphType);
                App.Run(() =>
                {
                    WinChartViewer red = App.Field<WinChartViewer>(f, "waterfallReduced_Graph");
                    Assert.Equal("yPeak", Set(red, 1).getDataName());
                    Assert.Equal(DataFile.yPeak[7], Set(red, 1).getValue(7));
                    Assert.IsType<SurfaceChart>(App.Field<WinChartViewer>(f, "waterfall_Graph").Chart);
                });
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void AllMeasuresTimeDomainShowsFourMeasuresAndTheSpectrum()
        {
            MainScreen ms = Loaded();
            Form f = App.Open(Menu(ms, "tdFFTTestToolStripMenuItem"), "frmTDwFFT_Test");
            try
            {
                App.Run(() =>
                {
                    Assert.Equal(DataFile.xLRMS[5], Set(App.Field<WinChartViewer>(f, "mainLRMS_Graph"), 2).getValue(5));
                    Assert.Equal(DataFile.tRMS[5], Set(App.Field<WinChartViewer>(f, "mainTrueRMS_Graph"), 0).getValue(5));
                    AssertFftPeakAt20Hz(App.Field<WinChartViewer>(f, "fft_Graph"));
                });
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void AllMeasuresTimeDomainReopensOnAShorterFileWithItsCursorReset()
        {
            MainScreen ms = App.Start();
            App.Load(TestData.Mode5(TestData.Dir("long"), 100, 0));
            Form f = App.Open(Menu(ms, "tdFFTTestToolStripMenuItem"), "frmTDwFFT_Test");
            try
            {
                // OnMouseMove then OnMouseClick on the RMS chart puts the cursor on record 90 of
                // the 100-record file.
                App.Run(() => ClickRecord(App.Field<WinChartViewer>(f, "mainRMS_Graph"), 90, "OnMouseClick"));
                Assert.Equal(90, App.Field<int>(typeof(frmTDwFFT_Test), "redXMarker"));
            }
            finally { App.Close(f); }

            // redXMarker is static and outlives the closed window; with only 20 records, record 90
            // would lie past the end, so the reopened window is expected to set it back to 0.
            App.Load(TestData.Mode5(TestData.Dir("short"), 20, 0));
            f = App.Open(Menu(ms, "tdFFTTestToolStripMenuItem"), "frmTDwFFT_Test");
            try
            {
                Assert.Equal(0, App.Field<int>(typeof(frmTDwFFT_Test), "redXMarker"));
                App.Run(() => AssertFftPeakAt20Hz(App.Field<WinChartViewer>(f, "fft_Graph")));
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void AllMeasuresWaterfallOpensTheAllMeasuresTimeDomainWindow()
        {
            MainScreen ms = Loaded();
            Form f = App.Open(Menu(ms, "waterfallTestToolStripMenuItem"), "frmWaterfall_Test");
            try
            {
                App.Run(() => Assert.IsType<SurfaceChart>(App.Field<WinChartViewer>(f, "zWaterfall_Graph").Chart));
                Form td = App.Open(App.Field<ToolStripMenuItem>(f, "newTDFFTToolStripMenuItem"), "frmTDwFFT_Test");
                App.Close(td);
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void SpectrogramDrawsAContourOfEachAxis()
        {
            MainScreen ms = Loaded();
            Form f = App.Open(Menu(ms, "spectrogramToolStripMenuItem"), "frmSpectrogram_Test");
            try
            {
                App.Run(() =>
                {
                    Assert.IsType<ContourLayer>(((XYChart)App.Field<WinChartViewer>(f, "ySpectrogram_Graph").Chart).getLayerByZ(0));
                    Assert.Equal(DataFile.xPeak[9], Set(App.Field<WinChartViewer>(f, "mainPeak_Graph"), 2).getValue(9));
                });
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void GraphEntriesFollowTheTimeDomainData()
        {
            MainScreen ms = App.Start();
            // A mode 4 .VIB alone, with no .FFT or .DAT beside it: the spectrogram entry stays
            // disabled and no time domain file is shown.
            App.Load(TestData.Vib(TestData.Dir("mode4"), 4, 10, 0));
            Assert.False(Menu(ms, "spectrogramToolStripMenuItem").Enabled);
            Assert.False(MainScreen.displayingTimeDomainFile);
            // Loading the mode 5 set afterwards turns both on, so the entries follow the file
            // loaded last.
            Loaded();
            Assert.True(Menu(ms, "spectrogramToolStripMenuItem").Enabled);
            Assert.True(MainScreen.displayingTimeDomainFile);
        }
    }
}

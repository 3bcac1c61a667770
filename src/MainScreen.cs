/*
 * The main window of a WinForms program: at load it reads the configuration, creates the data
 * folders, checks the licence key, loads the last data file and starts two background threads that
 * run the load ports and write this window's labels. Static fields hold state shared with the
 * chart windows and worker threads: which measure and axis a chart window should show, whether the
 * loaded file has time domain data, and the option text drawn on charts. Menu handlers open modal
 * chart and dialog windows, load, save, import and export files, and switch the records between
 * overlapped and non-overlapped recalculation. Static helpers used by the chart windows add limit
 * statistics, tag marks and hover hot spots to ChartDirector charts, and move label and screen
 * updates onto the UI thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ChartDirector;

namespace NewInfoCenterApp
{
    /// <summary>
    /// Main window: reads the configuration at start, shows the loaded data file and the status of
    /// both load ports.
    /// </summary>
    public partial class MainScreen : Form
    {
        /// <summary>
        /// Volatile because it is read and written across threads; FormClosing sets it to false as
        /// its last step.
        /// </summary>
        public static volatile bool processProcRunning = false;
        public static bool processFlagRunning = false;
        /* true while the loaded file has time domain data */
        public static bool displayingTimeDomainFile = false;
        public static bool isRegistered = false;
        public static bool isTrialPeriod = false;
        /// <summary>
        /// One of Constants.KEY_IS_MISSING, KEY_IS_VALID or KEY_IS_INVALID, as set by checkKey; it
        /// stays 0 until checkKey runs during Load.
        /// </summary>
        public static byte keyStatus = 0;
        /* measure of frmTDwFFT (Constants.TD_REDUCED_*) and axis * 4 + measure of frmWaterfall (Constants.?WATER_REDUCED_*) */
        public static byte tdGraphRedType = Constants.TD_REDUCED_RMS;
        public static byte waterfallGraphType = Constants.XWATER_REDUCED_RMS;
        /* chart build options, shown at the top right of the reduced charts */
        public static string optsStr = "";
        /* the loaded file's tags are BCL (245) tags */
        private static bool bclTags = false;

        public MainScreen()
        {
            InitializeComponent();
            this.Text = Constants.APPNAME;
            this.Size = new Size(Constants.DefaultFormWidth, Constants.DefaultFormHeight);

            /* FFT bin i is at 2 * i Hz */
            for (int i = 0; i < DataFile.xWaterFall.Length; i++)
                DataFile.xWaterFall[i] = 2.0 * i;

            // The position of each name becomes its Tag value, so this order must match the
            // numbering the chart windows read from tdGraphRedType and waterfallGraphType.
            string[] measures = { "Legacy RMS", "RMS", "Peak", "True RMS" };
            string[] axes = { "X-Axis", "Y-Axis", "Z-Axis" };
            for (int m = 0; m < measures.Length; m++)
                tdFFTToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem(measures[m], null, tdFFTMenuItem_Click) { Tag = (byte)m });
            for (int a = 0; a < axes.Length; a++)
            {
                ToolStripMenuItem axis = new ToolStripMenuItem(axes[a]);
                for (int m = 0; m < measures.Length; m++)
                    axis.DropDownItems.Add(new ToolStripMenuItem(measures[m], null, waterfallMenuItem_Click) { Tag = (byte)(a * 4 + m) });
                waterfallToolStripMenuItem.DropDownItems.Add(axis);
            }
        }

        private void MainScreen_Load(object sender, EventArgs e)
        {
            Configuration.workingDir = AppDomain.CurrentDomain.BaseDirectory;
            Directory.SetCurrentDirectory(Configuration.workingDir);    /* the log folder is relative */
            // The configuration is read before the folders below are created, because their paths
            // come from Configuration.config.
            Configuration.GetCurrentConfiguration();
            Configuration.GetAdminRecord();
            Configuration.GetBclOpts();
            Configuration.GetGraphOptions();

            // Directory.CreateDirectory does nothing for a folder that already exists, so this is
            // harmless on every start.
            foreach (string dir in new string[] { Configuration.config.reducedPath, Configuration.config.rawPath, Configuration.config.csvPath, Configuration.config.debugPath })
                Directory.CreateDirectory(dir);
            // Two ports times three stores gives six folders, each as csvPath, then the port name,
            // then the store name.
            foreach (string lp in new string[] { Constants.PORT_1_STR, Constants.PORT_2_STR })
                foreach (string store in new string[] { Constants.MURATEC_DATA_STORE, Constants.DAIFUKU_DATA_STORE, Constants.COMBINED_DATA_STORE })
                    Directory.CreateDirectory(Path.Combine(Configuration.config.csvPath, lp, store));

            // The key is checked before any file is loaded, so isRegistered is set by the time
            // data is shown.
            checkKey();

            // A missing data file is skipped without a message; an unreadable one is reported by
            // loadDataFile.
            if (File.Exists(Configuration.config.dataFileName))
                loadDataFile();

            /* the load ports and the offload watcher; they write this window's labels */
            new Thread(() => Proc.ProcProcess(this)) { IsBackground = true }.Start();
            // Both threads are background threads, so they do not keep the process alive once the
            // window has closed.
            new Thread(() => ProcessFlag.Proc(this)) { IsBackground = true }.Start();
        }

        /* LEDs off and ports closed before the program ends; a disabled port has no links to shut down */
        private void MainScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The ports are created outside this window, so if either is still null no shutdown is
            // requested and closing goes ahead at once.
            if (Proc.lp1 != null && Proc.lp2 != null)
            {
                LoadPort[] running = Array.FindAll(new LoadPort[] { Proc.lp1, Proc.lp2 }, lp => lp.state != LP_STATE.DISABLED);
                foreach (LoadPort lp in running)
                    lp.state = LP_STATE.SHUTDOWN;
                // Waits at most 100 times 100 ms, about 10 seconds, for every running port to
                // reach SHUTDOWN_2; after that the window closes whatever state the ports are in.
                for (int i = 0; i < 100 && Array.Exists(running, lp => lp.state != LP_STATE.SHUTDOWN_2); i++)
                    Thread.Sleep(100);
            }
            processProcRunning = false;
        }

        /* The licence key gci.key beside the program; the check uses a Windows volume call, so a failure leaves it unregistered */
        private void checkKey()
        {
            string keyFile = Path.Combine(Configuration.workingDir, Constants.KEY_FILENAME);
            if (!File.Exists(keyFile))
                keyStatus = Constants.KEY_IS_MISSING;
            else
            {
                try
                {
                    // Only a true result from appKey.validate gives KEY_IS_VALID; false gives
                    // KEY_IS_INVALID.
                    keyStatus = appKey.validate(keyFile) ? Constants.KEY_IS_VALID : Constants.KEY_IS_INVALID;
                }
                catch (Exception ex)
                {
                    // An exception from the check is logged and counted as an invalid key, so it
                    // never stops the window from loading.
                    Logging.Log("Key check failed: " + ex.Message);
                    keyStatus = Constants.KEY_IS_INVALID;
                }
            }
            // Both a missing and an invalid key leave isRegistered false.
            isRegistered = (keyStatus == Constants.KEY_IS_VALID);
            Logging.Log("Key status " + keyStatus.ToString());
        }

        /* Port, SPC and upload threads write the status labels */
        public static void UpdateMainLabel(Label l, string s)
        {
            // BeginInvoke only posts the change to the UI thread, so the caller does not wait and
            // the label may change after this returns.
            if (l.InvokeRequired)
                l.BeginInvoke(new Action(() => l.Text = s));
            else
                l.Text = s;
        }

        /* Reloads config.dataFileName after an upload or import; called from any thread */
        public static void updateScreen()
        {
            MainScreen ms = Program.mainScreen;
            // When called off the UI thread the method posts itself to the UI thread, so
            // GetLastDataSet always runs there.
            if (ms.InvokeRequired)
                ms.BeginInvoke(new Action(updateScreen));
            else
                DataFile.GetLastDataSet();
        }

        /* the graph windows need the time domain and FFT data of a mode 5 file */
        public void enableTDoptions()
        {
            // The flag is set before the menus change, so code reading displayingTimeDomainFile
            // already sees the new state.
            displayingTimeDomainFile = true;
            setTDoptions(true);
        }

        public void disableTDoptions()
        {
            displayingTimeDomainFile = false;
            setTDoptions(false);
        }

        private void setTDoptions(bool on)
        {
            // Every item under the View menu follows the same switch, including ones added to that
            // menu later.
            foreach (ToolStripItem item in viewToolStripMenuItem.DropDownItems)
                item.Enabled = on;
            exportTDCSVToolStripMenuItem.Enabled = on;
            /* a file is loaded with its records not overlapped */
            overlappedToolStripMenuItem.Checked = false;
            // Cleared together with the unchecked overlapped item, so the charts drop the
            // "Overlapped Records" text.
            optsStr = "";
        }

        public void enableBCLoptions()
        {
            // Read by tagString, which decodes tags as BCL fields only while this is true.
            bclTags = true;
        }

        public void disableBCLoptions()
        {
            bclTags = false;
        }

        /// <summary>
        /// Blocks until the window closes, then disposes it, because a form shown with ShowDialog
        /// is not disposed when it closes.
        /// </summary>
        private static void showModal(Form f)
        {
            f.ShowDialog();
            f.Dispose();
        }

        private void tdFFTMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag was boxed as a byte in the constructor, so it unboxes straight to byte; it
            // is stored before the window is created so the window can read it.
            tdGraphRedType = (byte)((ToolStripItem)sender).Tag;
            showModal(new frmTDwFFT());
        }

        private void waterfallMenuItem_Click(object sender, EventArgs e)
        {
            // Holds the axis * 4 + measure value set in the constructor for the chosen submenu
            // item.
            waterfallGraphType = (byte)((ToolStripItem)sender).Tag;
            showModal(new frmWaterfall());
        }

        private void tdFFTTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showModal(new frmTDwFFT_Test());
        }

        private void waterfallTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showModal(new frmWaterfall_Test());
        }

        private void spectrogramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showModal(new frmSpectrogram_Test());
        }

        /* Share of records below the three limits of the chart's measure, in the statistics colour */
        public static void addStatsToGraph(string graphName, ref XYChart c)
        {
            double[] below, limit;
            DataStructures.config_struct cfg = Configuration.config;
            // The chart's name chooses which three percentages and limits are shown; any other
            // name draws nothing.
            switch (graphName)
            {
                case "mainRMS_Graph":
                    below = new double[] { DataFile.percentBelowRMS1, DataFile.percentBelowRMS2, DataFile.percentBelowRMS3 };
                    limit = new double[] { cfg.rmsLimit1, cfg.rmsLimit2, cfg.rmsLimit3 };
                    break;
                case "mainLRMS_Graph":
                    below = new double[] { DataFile.percentBelowLRMS1, DataFile.percentBelowLRMS2, DataFile.percentBelowLRMS3 };
                    limit = new double[] { cfg.lrmsLimit1, cfg.lrmsLimit2, cfg.lrmsLimit3 };
                    break;
                case "mainPeak_Graph":
                    below = new double[] { DataFile.percentBelowPeak1, DataFile.percentBelowPeak2, DataFile.percentBelowPeak3 };
                    limit = new double[] { cfg.peakLimit1, cfg.peakLimit2, cfg.peakLimit3 };
                    break;
                case "mainTrueRMS_Graph":
                    below = new double[] { DataFile.percentBelowTRMS1, DataFile.percentBelowTRMS2, DataFile.percentBelowTRMS3 };
                    limit = new double[] { cfg.tRMSLimit1, cfg.tRMSLimit2, cfg.tRMSLimit3 };
                    break;
                default:
                    return;
            }

            string stats = "";
            for (int i = 0; i < below.Length; i++)
                stats += string.Format("< {0:F2} g: {1:F1}%   ", limit[i], below[i]);
            PlotArea pa = c.getPlotArea();
            // Anchored 5 px in from the plot area's top right corner; TopRight alignment makes the
            // text grow leftwards from there.
            c.addText(pa.getRightX() - 5, pa.getTopY() + 5, stats, Scaling.systemFontBold, Scaling.promptFontSize, Constants.statsColor).setAlignment(Chart.TopRight);
        }

        /* Marks the tags that lie in the visible records; returns how many of marks and tagText it filled */
        public static int addTagsToGraph(WinChartViewer viewer, DateTime[] tagX, DateTime[] visibleTimes, int noOfPoints,
                                         ref XYChart c, ref Mark[] marks, ref string[] tagText)
        {
            int n = 0;
            // The loop ends when the tags run out or marks is full; a null tagX or zero visible
            // points gives 0 marks.
            for (int i = 0; tagX != null && noOfPoints > 0 && i < tagX.Length && n < marks.Length; i++)
            {
                // The visible window runs from the first to the last of the noOfPoints visible
                // times, both ends included.
                if (tagX[i] < visibleTimes[0] || tagX[i] > visibleTimes[noOfPoints - 1])
                    continue;
                // tagY2 holds the tag's index in r_packet, negative for a record over the error limit
                marks[n] = c.xAxis().addMark(Chart.CTime(tagX[i]), DataFile.tagY2[i] < 0 ? 0xff0000 : 0xff9900, "", Scaling.systemFont, Scaling.tagFontSize);
                // Math.Abs turns a negative tagY2 back into the record index, so -12 reads
                // r_packet[12] and is drawn red.
                tagText[n] = tagString(tagX[i].ToString("HH:mm:ss.f"), DataFile.r_packet[(int)Math.Abs(DataFile.tagY2[i])]);
                n++;
            }
            // This count is what getNewTagHotspots must be given as numTags.
            return n;
        }

        /* The same for the time domain chart, whose x values are seconds from the recording start */
        public static int addTagsToTDGraph(WinChartViewer viewer, double[] tdTagX, double[] visibleTdSeconds, int noOfPoints,
                                           ref XYChart c, ref Mark[] marks, ref string[] tagText)
        {
            int n = 0;
            for (int i = 0; tdTagX != null && noOfPoints > 0 && i < tdTagX.Length && n < marks.Length; i++)
            {
                // Index i into tdTagX is also the index into r_td_packet, so records without a tag
                // are skipped even inside the visible range.
                if (DataFile.r_td_packet[i].tag == null || tdTagX[i] < visibleTdSeconds[0] || tdTagX[i] > visibleTdSeconds[noOfPoints - 1])
                    continue;
                // The x value is plotted as seconds directly, with no Chart.CTime conversion as on
                // the record chart.
                marks[n] = c.xAxis().addMark(tdTagX[i], 0xff9900, "", Scaling.systemFont, Scaling.tagFontSize);
                // Seconds are turned back into a time of day: 12.5 s after a 10:00:00.000 start
                // shows "10:00:12.500", to the millisecond rather than the tenth used on the
                // record chart.
                tagText[n] = tagString(DataFile.recordingStart.AddSeconds(tdTagX[i]).ToString("HH:mm:ss.fff"), DataFile.r_td_packet[i]);
                n++;
            }
            return n;
        }

        public static void addTagsToViewPort(DateTime[] tagX, ref XYChart c)
        {
            // Every tag is marked with no visible-range limit and no text; entries equal to
            // DateTime.MinValue are skipped as empty.
            for (int i = 0; tagX != null && i < tagX.Length; i++)
                if (tagX[i] != DateTime.MinValue)
                    c.xAxis().addMark(Chart.CTime(tagX[i]), 0xff9900, "", Scaling.systemFont, Scaling.tagFontSize);
        }

        /* the tag's contents, decoded as the CSV export does */
        private static string tagString(string time, DataStructures.new_r_packet_struct p)
        {
            // An untagged record shows only its time.
            if (p.tag == null)
                return time;
            if (bclTags)
            {
                // The tag bytes are decoded through DataProc.convertNewDFK into the Daifuku fields
                // listed below.
                DataStructures.new_daifuku_packet_struct d = new DataStructures.new_daifuku_packet_struct();
                DataProc.convertNewDFK(ref d, p);
                return string.Format("{0}  BCL: {1}  Offset: {2}  Speed: {3}  ACS: {4}  F1: {5}  F2: {6}  R1: {7}  R2: {8}",
                    time, d.bcl, d.offset, d.speed, d.acs, d.f1, d.f2, d.r1, d.r2);
            }
            // The converter is handed a copy of the tag bytes from Clone, not the packet's own
            // array.
            return time + "  " + DataFile.convertByteArrayToString((byte[])p.tag.Clone());
        }

        /* An image map with one hot spot around each tag mark, carrying its text */
        public static string getNewTagHotspots(XYChart c, Mark[] marks, string[] tagText, int numTags)
        {
            StringBuilder map = new StringBuilder();
            PlotArea pa = c.getPlotArea();
            for (int i = 0; i < numTags; i++)
            {
                // Each mark's value is turned back into a pixel x; the hot spot is 7 px wide, so x
                // = 200 gives coords 197 to 203, spanning the full plot height.
                int x = c.getXCoor(marks[i].getValue());
                // Double quotes in the text are replaced with single ones so they do not end the
                // title attribute early.
                map.AppendFormat("<area shape=\"rect\" coords=\"{0},{1},{2},{3}\" title=\"{4}\">",
                    x - 3, pa.getTopY(), x + 3, pa.getBottomY(), tagText[i].Replace("\"", "'"));
            }
            return map.ToString();
        }

        /* Shows the hot spot's text beside the mouse; above it on the time domain chart, which is lower on the window */
        public static void displayTagHotSpot(Form owner, WinHotSpotEventArgs e, ref System.Windows.Forms.TextBox hotSpotBox, bool timeDomain)
        {
            string text;
            // A hot spot without a title is ignored and the box keeps its previous text and place.
            if (!e.AttrValues.TryGetValue("title", out text))
                return;
            hotSpotBox.Text = text;
            Size size = TextRenderer.MeasureText(text, hotSpotBox.Font);
            // The box is sized to the measured text plus 10 px of width and 6 px of height.
            hotSpotBox.Size = new Size(size.Width + 10, size.Height + 6);
            Point p = owner.PointToClient(Cursor.Position);
            // With the cursor at (300, 400) and a 26 px box, the time domain chart puts it at
            // (315, 364); other charts at (315, 415).
            hotSpotBox.Location = new Point(p.X + 15, timeDomain ? p.Y - hotSpotBox.Height - 10 : p.Y + 15);
            hotSpotBox.Visible = true;
            hotSpotBox.BringToFront();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Configuration.config.reducedPath;
            dlg.Filter = "Vibration Data Files (*.VIB)|*.VIB;*.vib|All Files (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                /* the new name is kept only once it has loaded; else the previous file is shown again */
                string previous = Configuration.config.dataFileName;
                Configuration.config.dataFileName = dlg.FileName;
                // The name is stored first because loadDataFile reads
                // Configuration.config.dataFileName; the configuration is saved only on success.
                if (loadDataFile())
                    Configuration.SaveCurrentConfiguration();
                else
                {
                    Configuration.config.dataFileName = previous;
                    // If the previous file no longer exists nothing is reloaded, but its name is
                    // still kept in the configuration.
                    if (File.Exists(previous))
                        loadDataFile();
                }
            }
            dlg.Dispose();
        }

        /* Loads config.dataFileName; a file the reader cannot read is logged and reported, and gives false */
        private static bool loadDataFile()
        {
            try
            {
                // Any exception from the reader is caught below, so a failed load returns false
                // instead of ending the program.
                DataFile.GetLastDataSet();
                return true;
            }
            catch (Exception ex)
            {
                Logging.Log("File read error: " + Configuration.config.dataFileName + " - " + ex.ToString());
                // The error dialog is modal, so the caller continues only after the user closes
                // it.
                new DLG_Error("File Error", "Unable to read file " + Configuration.config.dataFileName, MessageBoxButtons.OK).ShowDialog();
                return false;
            }
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Import VibPlot File";
            dlg.Filter = "All Files (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
                DataFile.importVibPlotData(dlg.FileName);
            dlg.Dispose();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = Configuration.config.reducedPath;
            // The current file name is offered as the default in the reduced data folder.
            dlg.FileName = DataFile.currentFileName;
            dlg.Filter = "Vibration Data Files (*.VIB)|*.VIB";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    /* the loaded file is not copied onto itself */
                    if (Path.GetFullPath(dlg.FileName) != Path.GetFullPath(Configuration.config.dataFileName))
                        DataFile.saveFileAs(dlg.FileName);
                }
                catch (Exception ex)
                {
                    Logging.Log("File save error: " + dlg.FileName + " - " + ex.ToString());
                    new DLG_Error("File Error", "Unable to save file " + dlg.FileName, MessageBoxButtons.OK).ShowDialog();
                }
            }
            dlg.Dispose();
        }

        private void exportCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataFile.WriteTextFile("", true);
        }

        private void exportTDCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataFile.WriteTimeDomainTextFile();
        }

        private void debugFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataFile.Create_debug_files();
        }

        /* Records recalculated from the time domain data every 85 samples (6 a second) instead of every 256 */
        private void overlappedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item's check state chooses the branch: checked switches to overlapped records,
            // unchecked back to the normal ones.
            if (overlappedToolStripMenuItem.Checked)
            {
                // The record count and overlap flag in the header are set before the data is
                // recalculated, so the two always describe the same record layout.
                DataFile.header.num_rec = DataFile.header.num_overlapped_rec;
                DataFile.header.td_overlapped = true;
                DataProc.recalculateData(Constants.OVERLAP_POINTS);
                // This text is drawn on the reduced charts until it is cleared here or by
                // setTDoptions.
                optsStr = "Overlapped Records";
            }
            else
            {
                DataFile.header.num_rec = DataFile.header.num_non_overlapped_rec;
                DataFile.header.td_overlapped = false;
                DataProc.recalculateData(Constants.TD_POINTS_PER_REC);
                optsStr = "";
            }
        }

        /* The dialog stops both ports' E84 hand-offs; they return to automatic operation after it */
        private void e84DebugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showModal(new DLG_E84Debug());
            // Both ports are set to STARTUP_2 only after the modal dialog has closed.
            Proc.lp1.state = LP_STATE.STARTUP_2;
            Proc.lp2.state = LP_STATE.STARTUP_2;
        }

        private void radioLevelTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showModal(new DLG_RadioLevelTest());
        }

        /* Writes the licence request file beside the program */
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DLG_Register dlg = new DLG_Register();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string request = Path.Combine(Configuration.workingDir, Constants.REQUEST_FILENAME);
                bool written;
                try
                {
                    // A false result and an exception both end with written false, so the user
                    // always gets one of the two messages below.
                    written = appKey.make_request(dlg.licence, dlg.company, dlg.email, request);
                }
                catch (Exception ex)
                {
                    Logging.Log("Request file not written: " + ex.Message);
                    written = false;
                }
                // The message reports either the full path of the request file or that it could
                // not be written.
                new DLG_Error("Register", written ? "The request file was written to " + request + "." : "The request file could not be written.",
                    MessageBoxButtons.OK).ShowDialog();
            }
            dlg.Dispose();
        }
    }
}

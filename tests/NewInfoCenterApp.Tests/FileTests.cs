/*
 * Exercises the File, View and Help jobs on the one main window that App.Start opens, by calling
 * the methods behind the menu entries and then checking the static state of DataFile and
 * Configuration or the files written. A job that opens a modal dialog is started with App.Begin
 * and is not waited for, each dialog is then answered in the order it appears with App.Answer, and
 * App.Ended waits for the job to finish. The tests share that window and the static state, which
 * is why App.cs turns off parallel test runs. Each test first loads or writes its own files in
 * folders made by TestData.Dir.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NewInfoCenterApp;
using Xunit;

namespace NewInfoCenterApp.Tests
{
    /* The File, View and Help jobs of the main window, through the methods their menu entries call */
    public class FileTests
    {
        [Fact]
        public void OpenLoadsTheRecordsAndTagsOfAReducedFile()
        {
            App.Start();
            App.Load(TestData.Vib(TestData.Dir("open"), 4, 20, 2));

            Assert.Equal(20u, DataFile.header.num_rec);
            Assert.Equal(new DateTime(2023, 4, 5, 13, 45, 1, 500), DataFile.mainXAxis[0]);
            // The third argument is the number of decimal places compared, so a float stored in
            // the file may differ in later digits.
            Assert.Equal(0.19, DataFile.xLRMS[9], 6);
            Assert.Equal(0.30, DataFile.xPeak[9], 6);
            Assert.Equal(3.1, DataFile.batteryLevel[9], 6);
            Assert.Equal(20, DataFile.xFreq[9]);
            Assert.Equal("TAG01", DataFile.convertByteArrayToString(DataFile.r_packet[1].tag));
            // The padded text is what the window shows in the menu bar, so the trailing spaces are
            // part of the check.
            Assert.Equal("T4.VIB   ", App.Field<ToolStripMenuItem>(Program.mainScreen, "fileNameToolStripMenuItem").Text);
        }

        [Fact]
        public void OpenOfAFileTheReaderCannotReadKeepsThePreviousFile()
        {
            MainScreen ms = App.Start();
            string good = TestData.Vib(TestData.Dir("good"), 4, 5, 0);
            App.Load(good);
            string bad = Path.Combine(TestData.Dir("bad"), "bad.VIB");
            File.WriteAllText(bad, "not a data file, its date bytes are text");

            // Begin posts the click and returns at once, because the Open entry shows a modal file
            // dialog that Answer must then fill in from this thread. Begin has to come before the
            // answers, and Ended has to come last.
            App.Begin(App.Field<ToolStripMenuItem>(ms, "openToolStripMenuItem").PerformClick);
            App.Answer("Open", bad);
            App.Answer("OK");                                          // "Unable to read file"
            App.Ended();

            // A failed read must leave both the configured name and the loaded records of the
            // earlier file in place.
            Assert.Equal(good, Configuration.config.dataFileName);
            Assert.Equal(5u, DataFile.header.num_rec);
            // The unreadable name must not have been saved to the settings file either.
            Assert.DoesNotContain(bad, File.ReadAllText(Path.Combine(App.Dir, "Settings.cfg")));
        }

        [Fact]
        public void ImportConvertsAVibPlotFileIntoAReducedFile()
        {
            App.Start();
            string src = TestData.VibPlot(TestData.Dir("import"), 10 * 256);
            DataFile.header = new DataStructures.h_packet_struct();     // nothing loaded before

            App.Begin(() => DataFile.importVibPlotData(src));
            App.Answer("OK");                                          // "Import Successful"
            App.Ended();                                               // the import ends by loading its file

            // The converted file is written under the reduced-data folder and then loaded, so the
            // configured file name is set by the import itself.
            Assert.StartsWith(Configuration.config.reducedPath, Configuration.config.dataFileName);
            Assert.EndsWith("-0.VIB", DataFile.currentFileName);      // the import's own file (port 0)
            Assert.Equal(5, DataFile.header.red_mode);
            Assert.InRange(DataFile.xRMS[2], 0.3, 0.4);                // a 0.5 g sine
            Assert.InRange(DataFile.yRMS[2], 0.1, 0.2);                // a 0.2 g sine
            // The spectra are stored one after another, 77 bins for each record, so record 2
            // starts at 2 * 77 = 154. Ordering by the negated value puts the largest bin first.
            // Bin 10 being the peak matches 20 Hz at 2 Hz per bin.
            Assert.Equal(10, Enumerable.Range(0, 77).OrderBy(k => -DataFile.xFFTs[2 * 77 + k]).First());    // 20 Hz
        }

        /* File > Save As through its dialog onto name */
        static void SaveAs(MainScreen ms, string name, params string[] answers)
        {
            // Each entry in answers is clicked in turn after the Save dialog, one for each message
            // box the save shows.
            App.Begin(App.Field<ToolStripMenuItem>(ms, "saveAsToolStripMenuItem").PerformClick);
            App.Answer("Save", name);
            foreach (string a in answers) App.Answer(a);
            App.Ended();
        }

        [Fact]
        public void SaveAsReplacesAnExistingCopyWithItsCompanionsAndKeepsTheLoadedFile()
        {
            MainScreen ms = App.Start();
            string to = TestData.Mode5(TestData.Dir("saved"), 2, 0);   // an older copy with its own .FFT and .DAT
            string from = TestData.Mode5(TestData.Dir("save"), 8, 0);
            App.Load(from);

            // The target already exists, so the one OK answers the overwrite question. Each of the
            // three companion files must then match the source's length.
            SaveAs(ms, to, "OK");                                      // "already exists. Do you want to overwrite it?"
            foreach (string ext in new[] { ".VIB", ".FFT", ".DAT" })
                Assert.Equal(new FileInfo(Path.ChangeExtension(from, ext)).Length, new FileInfo(Path.ChangeExtension(to, ext)).Length);

            // Saving onto the loaded file itself must leave it the same size as the copy made a
            // moment before.
            SaveAs(ms, from, "OK");                                    // onto the loaded file itself
            Assert.Equal(new FileInfo(to).Length, new FileInfo(from).Length);

            // Run makes the change on the window's thread, so the change is complete before the
            // next call starts.
            App.Run(() => Configuration.config.dataFileName = Path.Combine(TestData.Dir("none"), "gone.VIB"));   // no file loaded
            // The first OK confirms the overwrite and the second closes the error box. The test
            // passes only if Ended returns, meaning the save ended instead of hanging or throwing.
            SaveAs(ms, to, "OK", "OK");                                // the error box, and the program goes on
        }

        [Fact]
        public void CsvExportKeepsTheColumnsOfRowsWithAndWithoutTags()
        {
            App.Start();
            App.Load(TestData.Vib(TestData.Dir("csv"), 4, 8, 1));
            string csv = Path.Combine(TestData.Dir("csvout"), "out.CSV");

            App.Run(() => DataFile.WriteTextFile(csv, true));

            // Only data rows start with a quoted grade letter V, W or E, so header and summary
            // lines are left out.
            string[] rows = File.ReadAllLines(csv).Where(l => l.StartsWith("\"V\"") || l.StartsWith("\"W\"") || l.StartsWith("\"E\"")).ToArray();
            Assert.Equal(8, rows.Length);
            Assert.Contains(rows, r => r.Contains("TAG00"));
            // Distinct of the comma counts has a single value only if rows with a tag and rows
            // without one have the same number of columns.
            Assert.Single(rows.Select(r => r.Count(ch => ch == ',')).Distinct());
            Assert.All(rows, r => Assert.EndsWith("3.10", r));          // the battery column
        }

        [Fact]
        public void CsvExportGradesARecordWithAnErrorOnAnyAxisAsAnError()
        {
            App.Start();
            App.Load(TestData.Vib(TestData.Dir("grade"), 4, 8, 0, i =>
            {
                DataStructures.d_packet_struct d = TestData.Record(i);
                if (i == 0) { d.xRMS = 35; d.yRMS = 25; }              // error on X, warning on Y
                if (i == 1) { d.xRMS = 25; d.yRMS = 35; }              // warning on X, error on Y
                return d;
            }));
            string csv = Path.Combine(TestData.Dir("gradeout"), "out.CSV");

            App.Run(() =>
            {
                // With a warning limit of 20 and an error limit of 30, the value 35 is an error
                // and 25 is a warning. A record takes the grade of its worst axis, so records 0
                // and 1 are both errors whichever axis holds the 35.
                Configuration.config.display_rms = true;
                Configuration.config.rms_warning = 20;
                Configuration.config.rms_error = 30;
                DataFile.WriteTextFile(csv, true);
            });

            string[] lines = File.ReadAllLines(csv);
            // Of the 8 records, the 2 above count as errors and neither counts as a warning, and
            // the remaining 6 must be in spec.
            Assert.Contains("\"IN SPEC:\",6,\"OVER WARNING LIMIT\",0,\"OVER ERROR LIMIT\",2", lines);
            string[] rows = lines.Where(l => l.StartsWith("\"V\"") || l.StartsWith("\"W\"") || l.StartsWith("\"E\"")).ToArray();
            Assert.StartsWith("\"E\"", rows[0]);
            Assert.StartsWith("\"E\"", rows[1]);
        }

        [Fact]
        public void TimeDomainExportWritesEverySample()
        {
            App.Start();
            App.Load(TestData.Mode5(TestData.Dir("tdcsv"), 4, 0));
            string csv = Path.Combine(TestData.Dir("tdout"), "td.CSV");

            App.Begin(DataFile.WriteTimeDomainTextFile);
            App.Answer("Save", csv);
            App.Ended();

            string[] lines = File.ReadAllLines(csv);
            // One header line, then 256 lines for each of the 4 records, gives 1 + 1024 = 1025
            // lines.
            Assert.Equal(1 + 4 * 256, lines.Length);
            string[] sample100 = lines[101].Split(',');
            // 100 / 512 = 0.1953125, the time of sample 100 at 512 samples a second.
            Assert.Equal("\"0.1953125\"", sample100[0]);
            Assert.InRange(double.Parse(sample100[1]) - TestData.X(100), -0.01, 0.01);
        }

        [Fact]
        public void DebugFilesCollectTheSettingsAndTodaysFiles()
        {
            App.Ports();
            TestData.Vib(Configuration.config.reducedPath, 4, 5, 0);
            string old = Path.Combine(Configuration.config.debugPath, "old.txt");
            File.WriteAllText(old, "");

            App.Begin(DataFile.Create_debug_files);
            App.Answer("OK");                                          // "clear the folder?"
            App.Answer("OK");                                          // "Debug Files have been copied."

            // The first OK agreed to clear the debug folder, so the file put there beforehand must
            // be gone.
            Assert.False(File.Exists(old));
            foreach (string f in new[] { "settings.cfg", "system.cfg", "T4.VIB" })
                Assert.True(File.Exists(Path.Combine(Configuration.config.debugPath, f)), f);
        }

        [Fact]
        public void OverlappedRecordsRecalculateSixRecordsASecond()
        {
            MainScreen ms = App.Start();
            App.Load(TestData.Mode5(TestData.Dir("overlap"), 8, 0));
            ToolStripMenuItem item = App.Field<ToolStripMenuItem>(ms, "overlappedToolStripMenuItem");

            // Run waits for the click, so the records have been recalculated when the asserts read
            // them.
            App.Run(() => item.PerformClick());
            Assert.True(DataFile.header.td_overlapped);
            Assert.Equal(22u, DataFile.header.num_rec);                 // 8 / 2 * 6 - 2
            Assert.Equal(22, DataFile.xRMS.Length);
            Assert.Equal(0.35, DataFile.xRMS[10], 1);

            // A second click turns overlapping off and must restore the original 8 records.
            App.Run(() => item.PerformClick());
            Assert.False(DataFile.header.td_overlapped);
            Assert.Equal(8u, DataFile.header.num_rec);
        }

        [Fact]
        public void RegisterWritesTheLicenceRequestFile()
        {
            App.Start();
            string request = Path.Combine(TestData.Dir("register"), Constants.REQUEST_FILENAME);

            Assert.True(appKey.make_request("L-1", "ACME", "a@b.c", request));

            string[] lines = File.ReadAllLines(request);
            // The first line of the request file is skipped. The next four lines are the three
            // values given and the machine name.
            Assert.Equal(new[] { "L-1", "ACME", "a@b.c", Environment.MachineName }, lines.Skip(1).Take(4));
            Assert.Equal(64, lines[5].Length);                          // SHA-256 of the volume serial
            // App.Start deletes the key file when it first opens the window, and nothing here
            // writes one, so validation fails.
            Assert.False(appKey.validate(Path.Combine(App.Dir, Constants.KEY_FILENAME)));
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NewInfoCenterApp;
using Xunit;

namespace NewInfoCenterApp.Tests
{
    /* Both load ports, started by the main window, against the device stand-in. LP1 holds a carrier with the tool; LP2 is empty. */
    public class LoadPortTests
    {
        static void WaitState(LoadPort lp, LP_STATE state, int seconds = 40)
        {
            App.WaitUntil(() => lp.state == state, seconds, lp.lpStr + " " + state + " (is " + lp.state + ")");
        }

        static LoadPort Port(int n)
        {
            App.Ports();
            return n == 1 ? Proc.lp1 : Proc.lp2;
        }

        /* a data-ready flag left from before is taken away by its consumer; the port then sends its data LED off */
        static void NoDataWaiting(LoadPort lp)
        {
            int mark = Device.Mark();
            bool waiting = lp.dataWaiting;
            File.Delete(Path.Combine(Configuration.config.csvPath, lp.lpStr, "File_Ready.txt"));
            if (waiting) Device.WaitFor(lp.lpStr.ToLower() + " cont E2 00 03", mark, 10);
        }

        static string Label(System.Windows.Forms.Label l)
        {
            return App.Run(() => l.Text);
        }

        [Fact]
        public void BothPortsStartAndShowTheirReadyStates()
        {
            LoadPort lp1 = Port(1), lp2 = Port(2);
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);
            WaitState(lp2, LP_STATE.READY_FOR_LOAD);

            Assert.Equal(new byte[] { 0, 0, 0x56, 0x78 }, lp1.MAC_Address);
            App.WaitUntil(() => Label(lp1.promptStr) == "LP1 Ready for Unload" && Label(lp2.promptStr) == "LP2 Ready for Load"
                && Label(lp1.batStatStr).StartsWith("SN 0012 - Battery Voltage: 8.20 V"), 10, "labels");  // cleared before each status request
        }

        [Fact]
        public void LoadAndUnloadHandOffs()
        {
            LoadPort lp2 = Port(2);
            WaitState(lp2, LP_STATE.READY_FOR_LOAD);

            Device.Send("lp2 load");
            try
            {
                WaitState(lp2, LP_STATE.LOAD_COMPLETE_2);
                WaitState(lp2, LP_STATE.READY_FOR_UNLOAD);             // the tool in the carrier identified
                Assert.Equal(new byte[] { 0, 0, 0x12, 0x34 }, lp2.MAC_Address);
            }
            finally
            {
                int mark = Device.Mark();
                Device.Send("lp2 unload");
                Device.WaitFor("lp2 cont A1", mark);                   // the tool told to start recording
                WaitState(lp2, LP_STATE.READY_FOR_LOAD);
            }
        }

        /* LP2 takes in a carrier whose tool holds recording; once it is converted and deleted on the tool, check runs
           with the device's mark from the load; then the carrier leaves */
        static void Upload(string recording, Action<int> check)
        {
            LoadPort lp2 = Port(2);
            WaitState(lp2, LP_STATE.READY_FOR_LOAD);
            NoDataWaiting(lp2);

            Device.Send("lp2 upload " + recording);
            int mark = Device.Mark();
            Device.Send("lp2 load");
            try
            {
                Device.WaitFor("lp2 cont C8 39 39 39 39", mark, 90);  // converted, then deleted on the tool
                WaitState(lp2, LP_STATE.READY_FOR_UNLOAD);
                check(mark);
            }
            finally
            {
                Device.Send("lp2 unload");
                WaitState(lp2, LP_STATE.READY_FOR_LOAD);
            }
        }

        [Fact]
        public void UploadedRecordingIsConvertedAndItsReadyFlagDrivesTheDataLed()
        {
            string flag = Path.Combine(Configuration.config.csvPath, "LP2", "File_Ready.txt");
            Upload(TestData.Recording(TestData.Dir("recording"), 2560), mark =>
            {
                System.Threading.Thread.Sleep(2000);
                Assert.False(Device.Seen("lp2 cont E2 00 03", mark));  // the data LED stays on while the flag is there

                string vib = Configuration.config.dataFileName;
                Assert.StartsWith(Path.Combine(Configuration.config.reducedPath, "M0012_20230405_134501_"), vib);
                Assert.EndsWith("-2.VIB", vib);
                Assert.True(File.Exists(Path.Combine(Configuration.config.csvPath, "LP2", "Muratec", Path.GetFileNameWithoutExtension(vib) + ".CSV")));
                Assert.True(File.Exists(flag));
                App.WaitUntil(() => App.Run(() => DataFile.currentFileName) == Path.GetFileName(vib), 10, "file shown");
                Assert.InRange(DataFile.xRMS[2], 0.3, 0.4);            // the recording's 0.5 g sine

                mark = Device.Mark();
                File.Delete(flag);                                     // taken away by the consumer
                Device.WaitFor("lp2 cont E2 00 03", mark, 10);         // data LED off
            });
        }

        [Fact]
        public void UploadedRecordingKeepsItsBarcodeTagsAndTheirCsvColumns()
        {
            // a new BCL tag (21 bytes) and two new Daifuku tags whose AMHS packet counters follow each other
            string recording = TestData.Recording(TestData.Dir("tags"), 2560,
                TestData.Tag(0xFA, "TAG-B", 0, 21), TestData.Tag(0xF5, "TAG-C", 1, 23), TestData.Tag(0xF5, "TAG-D", 2, 23));
            Upload(recording, _ =>
            {
                string vib = Configuration.config.dataFileName;
                App.WaitUntil(() => App.Run(() => DataFile.currentFileName) == Path.GetFileName(vib), 10, "file shown");

                string[] tags = App.Run(() => DataFile.r_packet.Take((int)DataFile.header.num_tags)
                    .Select(t => System.Text.Encoding.ASCII.GetString(t.tag).TrimEnd('\0')).ToArray());
                Assert.Equal(new[] { "TAG-B", "TAG-C", "TAG-D" }, tags);

                string csv = Directory.GetFiles(Path.Combine(Configuration.config.csvPath, "LP2"), Path.GetFileNameWithoutExtension(vib) + ".CSV", SearchOption.AllDirectories).Single();
                string[] rows = File.ReadAllLines(csv).Where(l => System.Text.RegularExpressions.Regex.IsMatch(l, ",\"[VWE]\",")).ToArray();
                Assert.Equal(10, rows.Length);
                Assert.Single(rows.Select(r => r.Count(ch => ch == ',')).Distinct());     // rows with and without tags
            });
        }

        [Fact]
        public void EstopStopsThePortUntilReleased()
        {
            LoadPort lp1 = Port(1);
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);

            Device.Send("lp1 estop");
            WaitState(lp1, LP_STATE.ESTOP);
            App.WaitUntil(() => Label(lp1.promptStr) == "ESTOP Switch Active", 10, "ESTOP label");

            Device.Send("lp1 release");
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);
        }

        [Fact]
        public void ErrorDialogRetryResumesThePort()
        {
            LoadPort lp1 = Port(1);
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);

            Device.Send("lp1 spcerror");
            WaitState(lp1, LP_STATE.SPC_ERROR);
            App.Answer("Retry");
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);
        }

        [Fact]
        public void EmoDialogRestartsBothPortsAfterAnSpcLinkFailsAwaitingAReply()
        {
            LoadPort lp1 = Port(1), lp2 = Port(2);
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);
            WaitState(lp2, LP_STATE.READY_FOR_LOAD);

            Device.Send("emo");                                        // every link falls silent
            try
            {
                App.WaitUntil(() => lp1.spc.state == SPC_STATE.WAIT_FOR_RESPONSE, 10, "an SPC reply awaited");
                lp1.spc_port.Close();                                  // and LP1's SPC link fails under it
                App.WaitUntil(() => App.Run(() => Application.OpenForms.OfType<DLG_Error>().Any()), 30, "EMO dialog");
            }
            finally
            {
                Device.Send("power");
            }
            App.Answer("OK");
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);
            WaitState(lp2, LP_STATE.READY_FOR_LOAD);
            App.Run(() => { foreach (Form d in Application.OpenForms.OfType<DLG_LPError>().ToList()) d.Close(); });   // a link error's box, retried
        }

        [Fact]
        public void ManualModeFromTheErrorDialogAndBackToAuto()
        {
            LoadPort lp1 = Port(1);
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);

            Device.Send("lp1 spcerror");
            App.Answer("Manual Mode");
            App.Answer("Yes");
            WaitState(lp1, LP_STATE.MANUAL);

            App.BackToAuto(lp1);
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);
            System.Threading.Thread.Sleep(1000);
            Assert.Equal(LP_STATE.READY_FOR_UNLOAD, lp1.state);        // no second prompt
        }

        [Fact]
        public void NoInTheManualModePromptLeavesThePortReady()
        {
            LoadPort lp1 = Port(1);
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);
            System.Threading.Thread.Sleep(1000);                       // the port's first commands there hold its sense polls longer than a press

            Device.Send("lp1 button");                                 // the AUTO/MAN button
            WaitState(lp1, LP_STATE.ALLOW_MANUAL_MODE);
            System.Threading.Thread.Sleep(500);                        // the button is released
            App.Answer("No");
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);
            System.Threading.Thread.Sleep(1000);
            Assert.Equal(LP_STATE.READY_FOR_UNLOAD, lp1.state);        // the prompt does not come back
            Assert.False(App.Run(() => Application.OpenForms.OfType<DLG_LPGoToManual>().Any()));
        }

        [Fact]
        public void ClosingTheWindowShutsBothPortsDown()
        {
            LoadPort lp1 = Port(1), lp2 = Port(2);
            WaitState(lp1, LP_STATE.READY_FOR_UNLOAD);
            int mark = Device.Mark();

            App.Close(Program.mainScreen);

            Assert.True(Program.mainScreen.IsDisposed);
            // a controller thread may overwrite its abort and keep its link open: the port then stays in SHUTDOWN_1
            Assert.Contains(lp1.state, new[] { LP_STATE.SHUTDOWN_1, LP_STATE.SHUTDOWN_2 });
            Assert.Contains(lp2.state, new[] { LP_STATE.SHUTDOWN_1, LP_STATE.SHUTDOWN_2 });
            foreach (string lp in new[] { "lp1", "lp2" })
            {
                Device.WaitFor(lp + " spc ho 0", mark, 1);
                Device.WaitFor(lp + " cont E3 03 CF 30", mark, 1);     // LEDs off
            }
            Device.Start();                                            // the next tests start the program again, on links no old thread reads
            Port(1);
        }
    }
}

/*
 * Checks start-up and persistence: App.Start leaves the four configuration files, the data and log
 * paths and an unregistered key state behind; settings survive a save and a fresh read from disk;
 * and a data header keeps its 36-byte layout through writeHeader and readHeader.
 */
using System;
using System.IO;
using NewInfoCenterApp;
using Xunit;

namespace NewInfoCenterApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartWritesConfigurationAndLeavesProgramUnregistered()
        {
            App.Start();

            foreach (string f in new[] { "Settings.cfg", "System.cfg", "bclOpts.cfg", "graphOpts.cfg" })
                Assert.True(File.Exists(Path.Combine(App.Dir, f)), f);
            // Fixed sizes pin the layouts of System.cfg and graphOpts.cfg, so adding or reordering
            // a field in either breaks this check.
            Assert.Equal(276, new FileInfo(Path.Combine(App.Dir, "System.cfg")).Length);
            Assert.Equal(36, new FileInfo(Path.Combine(App.Dir, "graphOpts.cfg")).Length);
            Assert.Contains("reducedPath=" + Path.Combine(App.Dir, "Data\\RDU"), File.ReadAllText(Path.Combine(App.Dir, "Settings.cfg")));
            Assert.True(Directory.Exists(Configuration.config.rawPath));
            Assert.True(File.Exists(Logging.logFileName));
            Assert.False(MainScreen.isRegistered);
            Assert.Equal(Constants.KEY_IS_MISSING, MainScreen.keyStatus);
        }

        [Fact]
        public void SettingsRoundTripThroughSaveAndGet()
        {
            App.Start();
            DataStructures.config_struct saved = Configuration.config;
            try
            {
                Configuration.config.ta3 = 7;
                Configuration.config.tp4 = 45;
                Configuration.config.rms_warning = 25;
                Configuration.config.tool_sn = "T42";
                Configuration.config.lp2_cont_port = "/dev/null";
                Configuration.SaveCurrentConfiguration();

                // A fresh config replaces the one in memory, so the values asserted below can come
                // only from what GetCurrentConfiguration reads back from the file.
                Configuration.config = new DataStructures.config_struct();
                Configuration.GetCurrentConfiguration();

                Assert.Equal(7, Configuration.config.ta3);
                Assert.Equal(45, Configuration.config.tp4);
                Assert.Equal(25, Configuration.config.rms_warning);
                Assert.Equal("T42", Configuration.config.tool_sn);
                Assert.Equal("/dev/null", Configuration.config.lp2_cont_port);
            }
            finally
            {
                // The earlier configuration is put back and saved, so later tests read the
                // settings file as it was before this test.
                Configuration.config = saved;
                Configuration.SaveCurrentConfiguration();
            }
        }

        [Fact]
        public void DataHeaderIs36BytesAndReadsBack()
        {
            DataStructures.h_packet_struct h = new DataStructures.h_packet_struct();
            h.hdr_format = 0xFFFF; h.sn = 123; h.sw_ver = 79; h.red_mode = 5; h.amp_thresh = 3; h.acq_mode = 243;
            h.rec_month = 4; h.rec_day = 5; h.rec_year = 23; h.rec_hour = 13; h.rec_min = 45; h.rec_sec = 1;
            h.x_offset = 2500; h.x_sens = 500; h.y_offset = 2501; h.y_sens = 501; h.z_offset = 2502; h.z_sens = 502;
            // A num_rec of 70000 is above 65535, so the round trip also checks that the record
            // count is not cut to 16 bits.
            h.num_rec = 70000; h.num_tags = 3;

            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            DataFile.writeHeader(ref w, h);
            Assert.Equal(36, ms.Length);

            ms.Position = 0;
            BinaryReader r = new BinaryReader(ms);
            DataStructures.h_packet_struct back = new DataStructures.h_packet_struct();
            DataFile.readHeader(ref r, ref back);
            // Equal compares every header field, so a swapped or misread field fails even when the
            // length is right.
            Assert.Equal(h, back);
        }
    }
}

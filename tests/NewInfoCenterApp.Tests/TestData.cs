using System;
using System.IO;
using NewInfoCenterApp;

namespace NewInfoCenterApp.Tests
{
    /* Data files made by the tests (layouts in the program's DataFile readers) */
    static class TestData
    {
        public static string Dir(string name)
        {
            string d = Path.Combine(Path.GetTempPath(), "nica-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        public static DataStructures.h_packet_struct Header(byte redMode, uint numRec, uint numTags)
        {
            DataStructures.h_packet_struct h = new DataStructures.h_packet_struct();
            h.hdr_format = 0xFFFF; h.sn = 12; h.sw_ver = 79; h.red_mode = redMode; h.amp_thresh = 3; h.acq_mode = 243;
            h.rec_month = 4; h.rec_day = 5; h.rec_year = 23; h.rec_hour = 13; h.rec_min = 45; h.rec_sec = 1;
            h.x_offset = 2500; h.x_sens = 500; h.y_offset = 2500; h.y_sens = 500; h.z_offset = 2500; h.z_sens = 500;
            h.num_rec = numRec; h.num_tags = numTags;
            return h;
        }

        /* reduced record i: xRMS rises by 0.01 per record, tRMS = xRMS + 0.05; battery 3.1 V */
        public static DataStructures.d_packet_struct Record(uint i)
        {
            DataStructures.d_packet_struct d = new DataStructures.d_packet_struct();
            d.rec_idx = i;
            d.xRMS = (ushort)(10 + i); d.yRMS = 8; d.zRMS = 5;
            d.xPeak = (ushort)(30 | 0x1C00); d.yPeak = (ushort)(20 | 0x0C00); d.zPeak = 10;
            d.xFreq = 20; d.yFreq = 10; d.zFreq = 40;
            d.tRMS = (ushort)(15 + i);
            return d;
        }

        /* a .VIB of red_mode with records (Record, or those of record) and, before record 3, tags 0xF3 "TAGnn" */
        public static string Vib(string dir, byte redMode, uint records, uint tags, Func<uint, DataStructures.d_packet_struct> record = null)
        {
            string name = Path.Combine(dir, "T" + redMode + ".VIB");
            BinaryWriter w = new BinaryWriter(File.Create(name));
            using (w)
            {
                DataFile.writeHeader(ref w, Header(redMode, records, tags));
                for (uint i = 0; i < records; i++)
                {
                    if (i == 3)
                        for (uint t = 0; t < tags; t++)
                        {
                            DataStructures.new_r_packet_struct r = DataFile.emptyTag();
                            r.rec_idx = i;
                            System.Text.Encoding.ASCII.GetBytes("TAG" + t.ToString("D2")).CopyTo(r.tag, 0);
                            w.Write((byte)0xF3);
                            DataFile.writeNewLocPacket(ref w, r);
                        }
                    w.Write((byte)0xF8);
                    DataFile.writeDataPacket(ref w, (record ?? Record)(i));
                }
            }
            return name;
        }

        /* the 14 text lines that begin a recording of the tool (serial 012, 2023-04-05 13:45:01, firmware 7.9, calibration 2500 mV / 500 mV/g) */
        static string[] ToolHeader()
        {
            return new[] {
                "Creator=\"Test Tool Vibration Test S/N".PadRight(37) + "012 \"", "Type=\"Raw Time Domain\"", "Date=\"2023-04-05 13:45:01\"", "Comment=\"\"",
                "Identifier=\"Firmware v7.9\"", "Amp. Thresh=\"0x0003\"", "Channels=\"3\"", "Rate=\"512\"", "Data:Struct=\"F9 XYZ\"",
                "Data:Prescale Multiplier=\"0x0040\"", "Data:Transform=\"X:((X*1000*5/1024)-0x09C4)/0x01F4\"",
                "Data:Transform=\"Y:((Y*1000*5/1024)-0x09C4)/0x01F4\"", "Data:Transform=\"Z:((Z*1000*5/1024)-0x09C4)/0x01F4\"", "" };
        }

        /* a legacy VibPlot file: the tool's 14 text lines, then X, Y, Z raw counts of each sample */
        public static string VibPlot(string dir, int samples)
        {
            string name = Path.Combine(dir, "legacy.vib");
            string[] lines = ToolHeader();
            using (BinaryWriter w = new BinaryWriter(File.Create(name)))
            {
                foreach (string l in lines) w.Write(System.Text.Encoding.ASCII.GetBytes(l + "\n"));
                for (int s = 0; s < samples; s++)
                {
                    w.Write(Count(X(s)));
                    w.Write(Count(Y(s)));
                    w.Write(Count(Z(s)));
                }
            }
            return name;
        }

        /* a recording as the tool stores it: its text header, zero padding to a 64-byte page, then tags (an 0xF3
           "TAG-A" if none are given) and 0xF9 samples with X, Y, Z packed as 10-bit counts */
        public static string Recording(string dir, int samples, params byte[][] tags)
        {
            string name = Path.Combine(dir, "recording.bin");
            string[] lines = ToolHeader();
            using (BinaryWriter w = new BinaryWriter(File.Create(name)))
            {
                byte[] header = System.Text.Encoding.ASCII.GetBytes(string.Join("\n", lines) + "\n");
                w.Write(header);
                w.Write(new byte[(64 - header.Length % 64) % 64]);
                for (int s = 0; s < samples; s++)
                {
                    if (s == 700)
                        foreach (byte[] tag in tags.Length > 0 ? tags : new[] { Tag(0xF3, "TAG-A", 0, 23) })
                            w.Write(tag);
                    w.Write((byte)0xF9);
                    w.Write((uint)((Count(X(s)) >> 6 << 2) | (Count(Y(s)) >> 6 << 12) | (Count(Z(s)) >> 6 << 22)));
                }
            }
            return name;
        }

        /* a tag of the recording: its type, then length bytes: the text in 16, the AMHS packet counter, zeros */
        public static byte[] Tag(byte type, string text, byte counter, int length)
        {
            byte[] tag = new byte[1 + length];
            tag[0] = type;
            System.Text.Encoding.ASCII.GetBytes(text).CopyTo(tag, 1);
            tag[17] = counter;
            return tag;
        }

        /* raw count of a sample in g, as the tool stores it (10-bit count << 6, offset 2500 mV, 500 mV/g) */
        public static ushort Count(double g)
        {
            return (ushort)((int)Math.Round((g * 500 + 2500) * 1024 / 5000) << 6);
        }

        public static double X(int s) { return 0.5 * Math.Sin(2 * Math.PI * 20 * s / 512.0); }
        public static double Y(int s) { return 0.2 * Math.Sin(2 * Math.PI * 10 * s / 512.0); }
        public static double Z(int s) { return 0.1 * Math.Sin(2 * Math.PI * 40 * s / 512.0); }

        /* a mode 5 set: .VIB, .FFT (X at 20 Hz, Y 10 Hz, Z 40 Hz) and .DAT of the same signals */
        public static string Mode5(string dir, uint records, uint tags)
        {
            string vib = Vib(dir, 5, records, tags);
            string b = vib.Substring(0, vib.Length - 4);
            using (BinaryWriter w = new BinaryWriter(File.Create(b + ".FFT")))
                for (uint i = 0; i < records; i++)
                {
                    w.Write((long)(36 + i * 256 * 7));
                    foreach (int[] bin in new[] { new[] { 10, 50 }, new[] { 5, 20 }, new[] { 20, 10 } })
                        for (int k = 0; k < 77; k++) w.Write(k == bin[0] ? bin[1] / 100.0 : 0.001);
                }
            BinaryWriter d = new BinaryWriter(File.Create(b + ".DAT"));
            using (d)
            {
                DataFile.writeHeader(ref d, Header(5, records * 256, 0));
                for (int s = 0; s < records * 256; s++)
                {
                    d.Write((byte)0xF9);
                    d.Write(Count(X(s)));
                    d.Write(Count(Y(s)));
                    d.Write(Count(Z(s)));
                }
            }
            return vib;
        }
    }
}

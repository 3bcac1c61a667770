using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace NewInfoCenterApp
{
    /// <summary>
    /// Holds only static members, so one loaded data set is shared by every caller; a new load
    /// allocates fresh arrays for the main record and tag data instead of adding to the old ones.
    /// </summary>
    class DataFile
    {
        /// <summary>
        /// Header of the file last loaded by GetLastDataSet. Its num_rec sizes every per-record
        /// array and its num_tags sizes the tag arrays. WriteTextFile, Count_warnings_and_errors
        /// and saveFileAs read its fields, so it must describe the same file as the arrays.
        /// </summary>
        public static DataStructures.h_packet_struct header = new DataStructures.h_packet_struct();
        /// <summary>
        /// Header of the mode-5 companion .DAT time-domain file. Its num_rec sizes xAxisTD, xTD,
        /// yTD and zTD, its num_tags sizes the TDtag arrays, and WriteTimeDomainTextFile iterates
        /// over its num_rec.
        /// </summary>
        public static DataStructures.h_packet_struct tHdr = new DataStructures.h_packet_struct();
        public static byte currentFileTagType = 0;
        /// <summary>
        /// File name without its directory, set on each load of an existing file and shown in the
        /// main screen's file menu item.
        /// </summary>
        public static string currentFileName;
        /// <summary>
        /// One timestamp per data record: the header start time plus 0.5 s per record, added before
        /// storing, so record 0 is stamped at start + 0.5 s and record 3 at start + 2.0 s.
        /// </summary>
        public static DateTime[] mainXAxis;
        /// <summary>
        /// Header start time, assigned only when a mode-5 file is loaded.
        /// </summary>
        public static DateTime recordingStart;
        /// <summary>
        /// The x/y/z RMS arrays begin each load as copies of the LRMS arrays. In mode 5 they are
        /// replaced by values from the .RMS file or, if that file is missing or unreadable, by RMS
        /// values computed from the FFT spectra.
        /// </summary>
        public static double[] xRMS;
        public static double[] yRMS;
        public static double[] zRMS;
        /// <summary>
        /// Peak arrays hold the low byte of each peak word divided by 100; for sw_ver 79 and above
        /// the high bytes of the x and y peak words carry battery bits instead.
        /// </summary>
        public static double[] xPeak;
        public static double[] yPeak;
        public static double[] zPeak;
        /// <summary>
        /// Frequency arrays hold the low byte of each frequency word as a whole number, e.g. 0x0B2D
        /// gives 45.
        /// </summary>
        public static double[] xFreq;
        public static double[] yFreq;
        public static double[] zFreq;
        /// <summary>
        /// High byte of each frequency word, or 0 for sw_ver 69 to 78, where the x and z high bytes
        /// hold battery bits instead.
        /// </summary>
        public static double[] xFreqN;
        public static double[] yFreqN;
        public static double[] zFreqN;
        /// <summary>
        /// Battery reading per record: the assembled 16-bit value divided by 1000. It stays 0 when
        /// sw_ver is below 69.
        /// </summary>
        public static double[] batteryLevel;
        /// <summary>
        /// Raw RMS words divided by 100, e.g. 37 gives 0.37. These keep the values read even when
        /// mode 5 replaces the RMS arrays.
        /// </summary>
        public static double[] xLRMS;
        public static double[] yLRMS;
        public static double[] zLRMS;
        /// <summary>
        /// Vector magnitude per record, sqrt(x² + y² + z²); axes 0.3, 0.4 and 0 give 0.5.
        /// </summary>
        public static double[] resultantRMS;
        public static double[] resultantLRMS;
        public static double[] resultantPeak;
        /// <summary>
        /// True RMS word divided by 100, one value per record.
        /// </summary>
        public static double[] tRMS;
        /// <summary>
        /// Alarm markers: one entry for each data record over the warning or error limit that
        /// follows a new tag. tagX holds the record time, tagY1 a fixed 3.0 and tagY2 the index of
        /// the last filled tag slot, negated for errors. The arrays are sized by num_tags and
        /// filled in marker order.
        /// </summary>
        public static DateTime[] tagX;
        public static double[] tagY1;
        public static double[] tagY2;
        /// <summary>
        /// Location tags in file order, one slot per header num_tags. Tags of type 243 and 244 have
        /// 0.1 subtracted from loc_delta when they are loaded.
        /// </summary>
        public static DataStructures.new_r_packet_struct[] r_packet;
        /// <summary>
        /// The Int64 that precedes each record's spectra in the .FFT file, one per record.
        /// </summary>
        public static long[] tdPos;

        /// <summary>
        /// Flat spectrum arrays with 77 values per record. Record i occupies indices i*77 through
        /// i*77 + 76, so record 2 starts at 154. Value 0 of each record is set to 0.0 after
        /// reading.
        /// </summary>
        public static double[] xFFTs;
        public static double[] yFFTs;
        public static double[] zFFTs;
        /// <summary>
        /// Fixed at 77 entries, the same count as the per-record spectrum length.
        /// </summary>
        public static double[] xWaterFall = new double[77];
        /// <summary>
        /// One timestamp per FFT record. Record 0 is at the header start time itself, unlike
        /// mainXAxis, which starts at start + 0.5 s.
        /// </summary>
        public static DateTime[] yWaterFall;

        /// <summary>
        /// Time-domain sample axis: sample j sits at j × 0.001953125 (j/512), so sample 512 is at
        /// 1.0.
        /// </summary>
        public static double[] xAxisTD;
        public static double[] xTD;
        public static double[] yTD;
        public static double[] zTD;

        /// <summary>
        /// Axis position of each time-domain tag, equal to the xAxisTD value of the next sample
        /// read after it. TDtagY1 holds a fixed 10.0 for each tag.
        /// </summary>
        public static double[] TDtagX;
        public static double[] TDtagY1;
        /// <summary>
        /// Time-domain tags; rec_idx holds the number of samples read before each tag.
        /// </summary>
        public static DataStructures.new_r_packet_struct[] r_td_packet;
        /// <summary>
        /// Twelve values, three per measure (RMS, LRMS, Peak, True RMS). This class only
        /// initializes them to 0.0.
        /// </summary>
        public static double percentBelowRMS1 = 0.0D;
        public static double percentBelowRMS2 = 0.0D;
        public static double percentBelowRMS3 = 0.0D;
        public static double percentBelowLRMS1 = 0.0D;
        public static double percentBelowLRMS2 = 0.0D;
        public static double percentBelowLRMS3 = 0.0D;
        public static double percentBelowPeak1 = 0.0D;
        public static double percentBelowPeak2 = 0.0D;
        public static double percentBelowPeak3 = 0.0D;
        public static double percentBelowTRMS1 = 0.0D;
        public static double percentBelowTRMS2 = 0.0D;
        public static double percentBelowTRMS3 = 0.0D;
        /// <summary>
        /// Set by processHeaderTranslation when characters 26–29 of the tenth header line read
        /// 1000. The import loop then decodes each axis as a big-endian signed 16-bit value instead
        /// of a little-endian UInt16. The flag keeps its value between calls.
        /// </summary>
        public static bool oldVibData = false;

        /// <summary>
        /// Index of the next data record slot. It is reset to 0 at the start of each load and
        /// advanced only after a data record is fully stored.
        /// </summary>
        private static UInt32 data_idx;

        /// <summary>
        /// Loads the configured data file into the static arrays and returns true, or returns false
        /// without changing them when the file does not exist. Record and tag read errors are
        /// swallowed one record at a time. An exception while opening the file, reading the header
        /// or building the start date propagates to the caller before the cursor is reset.
        /// </summary>
        public static bool GetLastDataSet()
        {
            bool rv = false;
            Logging.logFunctionEntry();

            BinaryReader inFile;
            string fName;
            byte ac_mode = 0, rec_type;
            char[] c = new char[25];
            // Wait cursor for the duration of the load; it is reset to the arrow at the end.
            Cursor.Current = Cursors.WaitCursor;

            DataStructures.d_packet_struct dPacket = new DataStructures.d_packet_struct();
            double offset;

            // rTagIdx is the slot the next tag is read into. It advances only while another slot
            // exists, so with num_tags 3 the third and all later tags land in slot 2.
            uint rTagIdx = 0;
            int workingIndx;
            byte fileTagType = 0;
            DateTime tempTime = new DateTime();
            int j;
            int delta;
            UInt16 val;
            // all3 ends true when the .RMS file is absent or unreadable, which makes the FFT loop
            // compute RMS from the spectra.
            bool all3;
            // The final value comes from reading the mode-5 .DAT time-domain file, and it decides
            // whether the time-domain options are enabled.
            bool TDinFile = false;

            rTagIdx = 0;
            workingIndx = 0;
            DateTime tag_time = new DateTime();
            bool rTagSync = true;
            
            // Default only; the mode-5 branch replaces it with the .DAT companion path before it
            // is used.
            fName = Configuration.workingDir + "\\Data\\RDU";
            data_idx = 0;
            // delta counts tags stored since the last data record. An alarm marker is added only
            // when it is above 0, that is, when a tag came in since the previous record.
            delta = 0;

            if (File.Exists(Configuration.config.dataFileName))
            {

                // The return value is true from here on, even if later records fail to parse.
                rv = true;

                currentFileName = Path.GetFileName(Configuration.config.dataFileName); 
                Program.mainScreen.fileNameToolStripMenuItem.Text = currentFileName + "   ";

                inFile = new BinaryReader(File.Open(Configuration.config.dataFileName, FileMode.Open));
                // Peek at the first word to pick the header layout, then rewind. The new layout
                // starts with this format word, while the old layout starts directly with the
                // serial number, so both readers need the stream at offset 0.
                header.hdr_format = inFile.ReadUInt16();
     
                inFile.BaseStream.Seek(0, SeekOrigin.Begin);
                // 65535 marks the new layout read by readHeader. Any other first word is taken as
                // the old layout and converted by mapOldHeaderToNew.
                if (header.hdr_format == 65535)
                {
                    readHeader(ref inFile, ref header);
                }
                else
                {
                    DataStructures.old_h_packet_struct oldHdr = new DataStructures.old_h_packet_struct();
                    readOldHeader(ref inFile, ref oldHdr);
                    mapOldHeaderToNew(ref header, oldHdr);
                }
        
                // All records count as non-overlapped. Mode 4 has no time-domain data, so those
                // options are disabled and the overlapped count is 0. Otherwise the count is
                // num_rec / 2 × 6 − 2, e.g. 100 records give 298.
                header.num_non_overlapped_rec = header.num_rec;
                header.td_overlapped = false;
                if (header.red_mode == 4)
                {
                    Program.mainScreen.disableTDoptions();
                    header.num_overlapped_rec = 0;
                }
                else
                    header.num_overlapped_rec = (UInt32)(((double)header.num_rec / 2.0) * 6.0) - 2;

                // Start time from the header; rec_year is a two-digit year added to 2000. An
                // out-of-range month, day or time makes the DateTime constructor throw here.
                tempTime = new DateTime((int)header.rec_year + 2000, header.rec_month, header.rec_day,
                    header.rec_hour, header.rec_min, header.rec_sec, 0);


                // Every per-record array is sized by header num_rec. A data record beyond that
                // count fails on the array index, the catch swallows it and data_idx does not
                // advance. Surplus records are therefore dropped, and the stream stays aligned
                // because the packet was already read.
                mainXAxis = new DateTime[header.num_rec];
                xRMS = new double[header.num_rec];
                yRMS = new double[header.num_rec];
                zRMS = new double[header.num_rec];
                resultantRMS = new double[header.num_rec];

                xLRMS = new double[header.num_rec];
                yLRMS = new double[header.num_rec];
                zLRMS = new double[header.num_rec];
                resultantLRMS = new double[header.num_rec];

                xPeak = new double[header.num_rec];
                yPeak = new double[header.num_rec];
                zPeak = new double[header.num_rec];
                resultantPeak = new double[header.num_rec];

                tRMS = new double[header.num_rec];

                xFreq = new double[header.num_rec];
                yFreq = new double[header.num_rec];
                zFreq = new double[header.num_rec];
                xFreqN = new double[header.num_rec];
                yFreqN = new double[header.num_rec];
                zFreqN = new double[header.num_rec];
                batteryLevel = new double[header.num_rec];

                // Tag arrays are sized by header num_tags. With num_tags 0 they are empty: the
                // element access throws before any packet bytes are read, and the catch leaves
                // those bytes to be read as record types.
                tagX = new DateTime[header.num_tags];
                tagY1 = new double[header.num_tags];
                tagY2 = new double[header.num_tags];
                r_packet = new DataStructures.new_r_packet_struct[header.num_tags];

                // Each record is one type byte followed by a body whose length depends on the
                // type: 32 bytes for 243–245, 28 for 250/251 (plus one byte per tag in some
                // files), 24 for 248. A type with no case consumes only its type byte, so the next
                // byte is read as a new type.
                while (inFile.BaseStream.Position != inFile.BaseStream.Length)
                {
                    rec_type = inFile.ReadByte();
                    // Type 0xF1 is handled as a 248 data record and type 0x02 as a 250 tag before
                    // the switch runs.
                    if (rec_type == 0xF1)
                        rec_type = 0xF8;
                    if (rec_type == 0x02)
                        rec_type = 0xFA;
                    switch (rec_type)
                    {
                        // 245 tags use the full new packet and enable the BCL options. ac_mode
                        // tracks the last tag type seen and later becomes header.acq_mode.
                        case 245:
                            Program.mainScreen.enableBCLoptions();
                            ac_mode = rec_type;
                            try {
                                readNewLocPacket(ref inFile, ref r_packet[rTagIdx]);
                                // delta advances together with rTagIdx, so a tag that overwrites
                                // the last slot does not count toward an alarm marker.
                                if ((rTagIdx + 1) < header.num_tags) {
                                    rTagIdx++;
                                    delta++;
                                }

                            }
                            catch
                            {
                            }
                            break;
                        // 243/244 tags also use the new packet, and loc_delta is reduced by 0.1
                        // after reading, e.g. 0.3 becomes 0.2. WriteTextFile turns loc_delta × 100
                        // into milliseconds, so this moves the tag 10 ms earlier.
                        case 243:
                        case 244:
                            Program.mainScreen.disableBCLoptions();
                            ac_mode = rec_type;
                            try
                            {
                                readNewLocPacket(ref inFile, ref r_packet[rTagIdx]);
                                r_packet[rTagIdx].loc_delta -= 0.1F;

                                if ((rTagIdx + 1) < header.num_tags) {
                                    rTagIdx++;
                                    delta++;
                                }
                            }
                            catch
                            {
                            }
                            break;
                        // 250/251 are the short-packet tag types. Subtracting 7 maps them to
                        // 243/244 (250 → 243, 251 → 244), so ac_mode and later code see one code
                        // per family.
                        case 250:
                        case 251:
                            Program.mainScreen.disableBCLoptions();
                            rec_type -= 7;
                            ac_mode = rec_type;
                            try
                            {
                                readLocPacket(ref inFile, ref r_packet[rTagIdx]);
                                // The first short tag decides the file's layout by peeking at the
                                // next character's low byte. A value of 0xF0 or above looks like a
                                // record type, so tags carry no extra byte (type 1). A lower value
                                // means each tag is followed by one extra byte (type 2), which is
                                // read into msb_mac for every later tag. At end of file PeekChar
                                // returns -1, which casts to 0xFF and selects type 1.
                                switch (fileTagType)
                                {
                                    case 0:
                                        byte d = (byte)inFile.PeekChar();
                                        if (d >= 0xf0)
                                            fileTagType = 1;
                                        else
                                            fileTagType = 2;
                                        break;
                                    case 1:
                                        break;
                                    case 2:
                                        r_packet[rTagIdx].msb_mac = inFile.ReadByte();
                                        break;
                                }

                                // Adjust_BCL_packet moves the short packet's trailing bytes one
                                // field along so they line up with the new packet's field layout.
                                Adjust_BCL_packet(ref r_packet[rTagIdx]);
                                if ((rTagIdx + 1) < header.num_tags) {
                                    rTagIdx++;
                                    delta++;
                                }
                            }
                            catch
                            {
                            }
                            break;
                        // Data record: the clock advances 500 ms before the time is stored, so the
                        // first record is stamped start + 0.5 s.
                        case 248:
                            try {
                                readDataPacket(ref inFile, ref dPacket);
                                tempTime = tempTime.AddMilliseconds(500);
                                mainXAxis[data_idx] = tempTime;
                                // Raw words are in hundredths: 37 becomes 0.37.
                                xLRMS[data_idx] = ((double)dPacket.xRMS) / 100.0;
                                yLRMS[data_idx] = ((double)dPacket.yRMS) / 100.0;
                                zLRMS[data_idx] = ((double)dPacket.zRMS) / 100.0;

                                // Only the low byte is a peak value: xPeak 0x0A34 gives 0x34 = 52,
                                // stored as 0.52.
                                xPeak[data_idx] = ((double)(dPacket.xPeak & 0xFF)) / 100.0;
                                yPeak[data_idx] = ((double)(dPacket.yPeak & 0xFF)) / 100.0;
                                zPeak[data_idx] = ((double)(dPacket.zPeak & 0xFF)) / 100.0;


                                // Frequency is the low byte as an integer; the high byte is
                                // decoded below according to sw_ver.
                                xFreq[data_idx] = ((double)(dPacket.xFreq & 0xFF));
                                yFreq[data_idx] = ((double)(dPacket.yFreq & 0xFF));
                                zFreq[data_idx] = ((double)(dPacket.zFreq & 0xFF));

                                // sw_ver selects the high-byte layout. Below 69, the frequency
                                // high bytes are the secondary frequency values. From 69 to 78,
                                // the x and z frequency high bytes form the battery value and
                                // secondary frequency is 0. From 79 up, the frequency high bytes
                                // are secondary values again and battery comes from the peak high
                                // bytes.
                                if (header.sw_ver >= 69)
                                {
                                    if(header.sw_ver >= 79)
                                    {
                                        xFreqN[data_idx] = ((double)((dPacket.xFreq >> 8) & 0xFF));
                                        yFreqN[data_idx] = ((double)((dPacket.yFreq >> 8) & 0xFF));
                                        zFreqN[data_idx] = ((double)((dPacket.zFreq >> 8) & 0xFF));
                                        // Battery is built from the xPeak high byte in the low 8
                                        // bits and the yPeak high byte in the high 8 bits. xPeak
                                        // 0x0A34 and yPeak 0x0C12 give 0x0C0A = 3082, stored as
                                        // 3.082.
                                        UInt16 bat = (UInt16)(dPacket.xPeak >> 8);
                                        bat = (UInt16)(bat | (dPacket.yPeak & 0xFF00));
                                        batteryLevel[data_idx] = ((double)(bat)) / 1000.0;
                                    }
                                    else {
                                        xFreqN[data_idx] = 0;
                                        yFreqN[data_idx] = 0;
                                        zFreqN[data_idx] = 0;
                                        // Here battery is built from the zFreq high byte (low) and
                                        // the xFreq high byte (high). zFreq 0x0B20 and xFreq
                                        // 0x0D05 give 0x0D0B = 3339, stored as 3.339.
                                        UInt16 bat = (UInt16)(dPacket.zFreq >> 8);
                                        bat = (UInt16)(bat | (dPacket.xFreq & 0xFF00));
                                        batteryLevel[data_idx] = ((double)(bat)) / 1000.0;  
                                    }
                                }
                                else
                                {
                                    xFreqN[data_idx] = ((double)((dPacket.xFreq >> 8) & 0xFF));
                                    yFreqN[data_idx] = ((double)((dPacket.yFreq >> 8) & 0xFF));
                                    zFreqN[data_idx] = ((double)((dPacket.zFreq >> 8) & 0xFF));
                                }

                                // True RMS in hundredths, scaled the same way as LRMS.
                                tRMS[data_idx] = ((double)dPacket.tRMS) / 100.0;

                                //get tags

                                if (recordExceedsError(dPacket)) {
                                    // Error marker, checked before the warning branch so a record
                                    // gets at most one marker. rTagIdx is unsigned, but rTagIdx -
                                    // 1 is computed as a signed long, so the test needs rTagIdx of
                                    // at least 2. delta > 0 requires a tag since the previous
                                    // record.
                                    if (((rTagIdx) - 1) > 0 && delta > 0) {

                                        tag_time = tempTime.AddMilliseconds((double)(r_packet[rTagIdx - 1].loc_delta * 100.0F));


                                        // The marker sits at the record's own time. tagY2 is the
                                        // negated index of the latest filled slot, e.g. rTagIdx 4
                                        // gives -3.
                                        tagX[workingIndx] = tempTime;
                                        tagY1[workingIndx] = 3.0;
                                        tagY2[workingIndx] = -(rTagIdx - 1);
                                        workingIndx++;
                                    }
                                }
                                else if (recordExceedsWarning(dPacket)) {
                                    // Warning marker: same conditions as the error branch, but
                                    // tagY2 stays positive, e.g. rTagIdx 4 gives 3.
                                    if (((rTagIdx) - 1) > 0 && delta > 0) {

                                        tag_time = tempTime.AddMilliseconds((double)(r_packet[rTagIdx - 1].loc_delta * 100.0F));

                                        tagX[workingIndx] = tempTime;
                                        tagY1[workingIndx] = 3.0;
                                        tagY2[workingIndx] = rTagIdx - 1;
                                        workingIndx++;
                                    }
                                }

                                
                                // Advance only after every field of the record is stored, and
                                // restart the tag count for the next interval.
                                data_idx++;
                                delta = 0;

                            }
                            catch { };
                            break;
                    }
                }

                // Close the main file before inFile is reused for the companion files.
                inFile.Close();

                // RMS arrays start as copies of LRMS; mode 5 may overwrite them below, while the
                // LRMS arrays keep the values read.
                System.Array.Copy(xLRMS, xRMS, header.num_rec);
                System.Array.Copy(yLRMS, yRMS, header.num_rec);
                System.Array.Copy(zLRMS, zRMS, header.num_rec);
                // Resultants for every record. Record slots that were never filled stay 0 in all
                // arrays, so their resultants are 0.
                for (int i = 0; i < header.num_rec; i++) {
                    resultantRMS[i] = Math.Sqrt(xRMS[i] * xRMS[i] + yRMS[i] * yRMS[i] + zRMS[i] * zRMS[i]);
                    resultantLRMS[i] = Math.Sqrt(xLRMS[i] * xLRMS[i] + yLRMS[i] * yLRMS[i] + zLRMS[i] * zLRMS[i]);
                    resultantPeak[i] = Math.Sqrt(xPeak[i] * xPeak[i] + yPeak[i] * yPeak[i] + zPeak[i] * zPeak[i]);
                }

                // acq_mode becomes the last tag type seen (250/251 already mapped to 243/244), or
                // 0 when the file has no tags.
                header.acq_mode = ac_mode;

                // Reduction mode 5 has three companion files named after the data file: .RMS
                // (per-record RMS), .FFT (spectra) and .DAT (time-domain samples).
                if (header.red_mode == 5)
                {
                    string fftFName;
                    // When the path contains RDU it is replaced by RAW. Both are three characters
                    // long, so cutting to the original length minus 4 still removes the
                    // 4-character extension: ...\RDU\M12.VIB becomes ...\RAW\M12 and then
                    // ...\RAW\M12.FFT.
                    if (Configuration.config.dataFileName.Contains("RDU"))
                    {
                        fftFName = Configuration.config.dataFileName.Replace("RDU", "RAW").Substring(0, Configuration.config.dataFileName.Length - 4);
                        fftFName = fftFName + ".FFT";
                    }
                    else
                    {
                        fftFName = Configuration.config.dataFileName.Substring(0, Configuration.config.dataFileName.Length - 4);
                        fftFName = fftFName + ".FFT";
                    }

                    // Reset the clock to the start time, because the main loop advanced it; the
                    // FFT loop stamps from here.
                    tempTime = new DateTime((int)header.rec_year + 2000, header.rec_month, header.rec_day,
                        header.rec_hour, header.rec_min, header.rec_sec, 0);
                    recordingStart = tempTime;

                    string rmsFName = "";
                    if (Configuration.config.dataFileName.Contains("RDU"))
                    {
                        rmsFName = Configuration.config.dataFileName.Replace("RDU", "RAW").Substring(0, Configuration.config.dataFileName.Length - 4);
                        rmsFName = rmsFName + ".RMS";
                        fName = Configuration.config.dataFileName.Replace("RDU", "RAW").Substring(0, Configuration.config.dataFileName.Length - 4);
                        fName = fName + ".DAT";
                    }
                    else
                    {
                        rmsFName = Configuration.config.dataFileName.Substring(0, Configuration.config.dataFileName.Length - 4);
                        rmsFName = rmsFName + ".RMS";
                        fName = Configuration.config.dataFileName.Substring(0, Configuration.config.dataFileName.Length - 4);
                        fName = fName + ".DAT";
                    }

                    // The .RMS file holds three doubles (x, y, z) per record, in record order. Any
                    // failure, including a file shorter than num_rec records, sets all3 so that
                    // RMS is recomputed from the spectra. Values read before the failure stay
                    // unless the FFT step replaces them.
                    if (System.IO.File.Exists(rmsFName))
                    {
                        try
                        {
                            inFile = new BinaryReader(File.Open(rmsFName, FileMode.Open));
                            
                            for (int ii = 0; ii < header.num_rec; ii++)
                            {
                                xRMS[ii] = inFile.ReadDouble();
                                yRMS[ii] = inFile.ReadDouble();
                                zRMS[ii] = inFile.ReadDouble();
                                resultantRMS[ii] = Math.Sqrt(xRMS[ii] * xRMS[ii] + yRMS[ii] * yRMS[ii] + zRMS[ii] * zRMS[ii]);
                            }
                            all3 = false;
                            inFile.Close();
                        }
                        catch (Exception ex)
                        {
                            string tStr = ex.ToString();
                            all3 = true;
                        }
                    } else
                        all3 = true;
                    
                    // Each .FFT record is one Int64 followed by 77 doubles for x, then y, then z:
                    // 8 + 3 × 616 = 1856 bytes.
                    if (System.IO.File.Exists(fftFName))
                    {
                        try
                        {
                            // The position and spectrum arrays are reallocated on every mode-5
                            // load, so a read that fails partway leaves them partly filled.
                            tdPos = new long[header.num_rec];

                            xFFTs = new double[header.num_rec * 77];
                            yFFTs = new double[header.num_rec * 77];
                            zFFTs = new double[header.num_rec * 77];
                            yWaterFall = new DateTime[header.num_rec];

                            double d = 0.0;
                            inFile = new BinaryReader(File.Open(fftFName, FileMode.Open));

                            for (uint i = 0; i < header.num_rec; ++i)
                            {
                                // The stamp is taken before the clock advances, so record 0 is at
                                // the start time and record 1 at start + 0.5 s.
                                yWaterFall[i] = tempTime;
                                tempTime = tempTime.AddMilliseconds(500);
                                d += 0.5;

                                tdPos[i] = inFile.ReadInt64();

                                for (j = 0; j < 77; j++)
                                {
                                    double aDouble = inFile.ReadDouble();
                                    xFFTs[(i * 77) + j] = aDouble;
                                }
                                // Value 0 of the x spectrum is overwritten with 0.0 after reading;
                                // y and z get the same treatment below.
                                xFFTs[(i * 77)] = 0.0;


                                for (j = 0; j < 77; j++)
                                {
                                    double aDouble = inFile.ReadDouble();
                                    yFFTs[(i * 77) + j] = aDouble;
                                }
                                yFFTs[(i * 77)] = 0.0;

                                for (j = 0; j < 77; j++)
                                {
                                    double aDouble = inFile.ReadDouble();
                                    zFFTs[(i * 77) + j] = aDouble;
                                }

                                zFFTs[(i * 77)] = 0.0;
                                // Without usable .RMS data, each axis RMS comes from its 77
                                // spectrum values via DataProc.calculateRMS. resultantRMS is not
                                // recomputed here and keeps the values computed from the LRMS
                                // copies.
                                if (all3)
                                {
                                    double[] x = new double[77];
                                    Array.Copy(xFFTs, (i * 77), x, 0, 77);
                                    xRMS[i] = DataProc.calculateRMS(x);
                                    Array.Copy(yFFTs, (i * 77), x, 0, 77);
                                    yRMS[i] = DataProc.calculateRMS(x);
                                    Array.Copy(zFFTs, (i * 77), x, 0, 77);
                                    zRMS[i] = DataProc.calculateRMS(x);

                                }
                            }


                            // Provisional; the .DAT step below sets the final value.
                            TDinFile = true;
                            inFile.Close();

                        }
                        catch (Exception ex)
                        {
                            string tStr = ex.ToString();
                            TDinFile = false;
                        }
                    } else
                        TDinFile = false;
                    
                    // The .DAT companion has its own header, read into tHdr with the same
                    // format-word check as the main file.
                    if (System.IO.File.Exists(fName))
                    {
                        try
                        {
                            double d, sample;

                            inFile = new BinaryReader(File.Open(fName, FileMode.Open));
                            fileTagType = 0;
                            rTagIdx = 0;
                            j = 0;
                            tHdr.hdr_format = inFile.ReadUInt16();
                            inFile.BaseStream.Seek(0, SeekOrigin.Begin);

                            // Old layout: fields are copied one by one into tHdr, as
                            // mapOldHeaderToNew does for the main header.
                            if (tHdr.hdr_format == 65535)
                            {
                                readHeader(ref inFile, ref tHdr);
                            }
                            else
                            {
                                DataStructures.old_h_packet_struct oldHdr = new DataStructures.old_h_packet_struct();
                                readOldHeader(ref inFile, ref oldHdr);
                                tHdr.hdr_format = 65535;
                                tHdr.sn = oldHdr.sn;
                                tHdr.sw_ver = oldHdr.sw_ver;
                                tHdr.red_mode = oldHdr.red_mode;
                                tHdr.amp_thresh = oldHdr.amp_thresh;
                                tHdr.acq_mode = oldHdr.acq_mode;
                                tHdr.rec_month = oldHdr.rec_month;
                                tHdr.rec_day = oldHdr.rec_day;
                                tHdr.rec_year = oldHdr.rec_year;
                                tHdr.rec_hour = oldHdr.rec_hour;
                                tHdr.rec_min = oldHdr.rec_min;
                                tHdr.rec_sec = oldHdr.rec_sec;
                                tHdr.x_offset = oldHdr.x_offset;
                                tHdr.x_sens = oldHdr.x_sens;
                                tHdr.y_offset = oldHdr.y_offset;
                                tHdr.y_sens = oldHdr.y_sens;
                                tHdr.z_offset = oldHdr.z_offset;
                                tHdr.z_sens = oldHdr.z_sens;

                                tHdr.num_rec = oldHdr.num_rec;
                                tHdr.num_tags = oldHdr.num_tags;
                            }
                            // Time-domain arrays are sized from tHdr, not from the main header.
                            xAxisTD = new double[tHdr.num_rec];
                            xTD = new double[tHdr.num_rec];
                            yTD = new double[tHdr.num_rec];
                            zTD = new double[tHdr.num_rec];
                            TDtagX = new double[tHdr.num_tags];
                            TDtagY1 = new double[tHdr.num_tags];
                            r_td_packet = new DataStructures.new_r_packet_struct[tHdr.num_tags];
                            tempTime = new DateTime((int)tHdr.rec_year + 2000, tHdr.rec_month, tHdr.rec_day,
                                tHdr.rec_hour, tHdr.rec_min, tHdr.rec_sec, 0);
                            // d is the axis position of the next sample and starts at 0.
                            d = 0.0;
                            // Same type-byte loop as the main file, with the same 0xF1 and 0x02
                            // remapping.
                            while (inFile.BaseStream.Position != inFile.BaseStream.Length)
                            {
                                rec_type = inFile.ReadByte();
                                if (rec_type == 0xF1)
                                    rec_type = 0xF8;
                                if (rec_type == 0x02)
                                    rec_type = 0xFA;
                                switch (rec_type)
                                {
                                    // Every tag type is read with readTDLocPacket: 23 bytes, 16
                                    // tag bytes and 7 trailing bytes, with no rec_idx or
                                    // loc_delta. The tag's position is the current axis value, and
                                    // rec_idx is set to the number of samples read so far.
                                    case 243:
                                    case 244:
                                    case 245:
                                    case 250:
                                    case 251:
                                        try
                                        {
                                            readTDLocPacket(ref inFile, ref r_td_packet[rTagIdx]);
                                            TDtagX[rTagIdx] = d;
                                            TDtagY1[rTagIdx] = 10.0;
                                            r_td_packet[rTagIdx].rec_idx = (uint)j;


                                            // Advance only while another slot exists; later tags
                                            // overwrite the last slot.
                                            if ((rTagIdx + 1) < header.num_tags)
                                                rTagIdx++;
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    // Sample record: three UInt16 values for x, y and z. Each is
                                    // divided by 64, scaled by 5000/1024, shifted by the main
                                    // header's offset and divided by its sensitivity. With offset
                                    // 2500 and sensitivity 500, a raw 40960 gives 640 → 3125 → 625
                                    // → 1.25.
                                    case 0xF9:
                                        try
                                        {

                                            val = inFile.ReadUInt16();
                                            sample = (double)val / 64.0;
                                            sample = ((sample * 5000.0) / 1024.0) - (double)header.x_offset;
                                            sample /= (double)header.x_sens;
                                            xTD[j] = sample;

                                            val = inFile.ReadUInt16();
                                            sample = (double)val / 64.0;
                                            sample = ((sample * 5000.0) / 1024.0) - (double)header.y_offset;
                                            sample /= (double)header.y_sens;
                                            yTD[j] = sample;

                                            val = inFile.ReadUInt16();
                                            sample = (double)val / 64.0;
                                            sample = ((sample * 5000.0) / 1024.0) - (double)header.z_offset;
                                            sample /= (double)header.z_sens;
                                            zTD[j] = sample;



                                            xAxisTD[j] = d;
                                            // One sample step is 1/512 = 0.001953125 on the axis.
                                            d += 0.001953125;

                                            j++;

                                        }
                                        catch
                                        {
                                            // A failed sample sets TDinFile false, but it is set
                                            // true again once the loop reaches the end of the
                                            // file.
                                            TDinFile = false;
                                        }
                                        break;
                                }
                            }

                            inFile.Close();

                            // Reached only when the whole file was scanned without an exception
                            // escaping the loop.
                            TDinFile = true;

                        }
                        catch (Exception ex)
                        {
                            Logging.Log("Time Domain Data Exception: " + ex.ToString()); 
                            TDinFile = false;
                        }
                    } else 
                        TDinFile = false;
                    
                    // The time-domain options follow the .DAT result; the .FFT result alone does
                    // not enable them.
                    if (TDinFile)
                        Program.mainScreen.enableTDoptions();
                    else
                        Program.mainScreen.disableTDoptions();

                }
                // Called for every existing file, after the arrays are filled, in mode 5 and in
                // other modes alike.
                DataProc.calculatePercentBelow();
            
            }

            // The cursor is reset on both the found and the missing-file paths.
            Cursor.Current = Cursors.Arrow;

            Logging.logFunctionExit();
            return rv;
        }

        /// <summary>
        /// True when the record is at or over the error limit for the active display mode, checked
        /// in the order RMS, peak, true RMS. Raw words are compared with the configured limits
        /// directly, and peak uses the whole 16-bit word, high byte included. Returns false when no
        /// display mode is set.
        /// </summary>
        public static bool recordExceedsError(DataStructures.d_packet_struct dPacket)
        {
            if (Configuration.config.display_rms)
            {
                if ((dPacket.xRMS >= Configuration.config.rms_error) || (dPacket.yRMS >= Configuration.config.rms_error) || (dPacket.zRMS >= Configuration.config.rms_error))
                    return true;
            }
            else if (Configuration.config.display_peak)
            {
                if ((dPacket.xPeak >= Configuration.config.peak_error) || (dPacket.yPeak >= Configuration.config.peak_error) || (dPacket.zPeak >= Configuration.config.peak_error))
                    return true;
            }
            else if (Configuration.config.display_trms)
            {
                if ((dPacket.tRMS >= Configuration.config.trms_error))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as recordExceedsError but with the warning limits. GetLastDataSet calls it
        /// only for records that are not errors.
        /// </summary>
        public static bool recordExceedsWarning(DataStructures.d_packet_struct dPacket)
        {
            if (Configuration.config.display_rms)
            {
                if ((dPacket.xRMS >= Configuration.config.rms_warning) || (dPacket.yRMS >= Configuration.config.rms_warning) || (dPacket.zRMS >= Configuration.config.rms_warning))
                    return true;
            }
            else if (Configuration.config.display_peak)
            {
                if ((dPacket.xPeak >= Configuration.config.peak_warning) || (dPacket.yPeak >= Configuration.config.peak_warning) || (dPacket.zPeak >= Configuration.config.peak_warning))
                    return true;
            }
            else if (Configuration.config.display_trms)
            {
                if ((dPacket.tRMS >= Configuration.config.trms_warning))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Converts one raw upload into the files the reduction step reads. Unless importFile is
        /// set, the input is split into timestamped .TDM samples and .BCL tags plus a .BEF text
        /// dump, then merged by time into .NEW with an .AFT dump; an import copies the input to
        /// .NEW instead. The .NEW records are then rewritten into .DAT (new header), -Legacy.DAT
        /// and .TXT, and the names are stored in Proc for lpNum. Returns -2 when a file cannot be
        /// opened and 4 on success.
        /// </summary>
        public static int Write_raw_data_file(string fname, string new_fname, byte fType, byte lpNum, Boolean importFile)
        {
            Logging.logFunctionEntry();

            Form errorDlg;
            BinaryReader inFile, inRawFile, tagFile;
            BinaryWriter outFile, outNew, outTag, tdBinReadable, outLegacy;
            StreamWriter txtFile, binReadable;
            string txstr, curFName, split, datFname, fName, consoleStr, tdmFName, legacyFName, txtFName;
            DataStructures.h_packet_struct hdr = new DataStructures.h_packet_struct();
            byte[] recordType5 = new byte[6];
            byte[] pOld = new byte[6];
            byte[] daiF = new byte[4];
            byte[] tBuffer = new byte[10];
            byte rec_type;
            DataStructures.new_r_packet_struct emptyRow = new DataStructures.new_r_packet_struct();
            DataStructures.new_r_packet_struct lastRow = new DataStructures.new_r_packet_struct();
            // Counters for breaks in the +1 sequences of sample bytes (xOff, yDoff, zOff) and of
            // tag counters (the amhs counters).
            int xOff, yDoff, zOff, amhsMacErrors, amhsPacketErrors;
            // bufIndx is reused as the number of counter steps between two 245 tags.
            int bufIndx = 23;
            // These Proc names are overwritten by the names built from rawPath below before any of
            // them is read.
            switch (lpNum)
            {
                case 0:
                    datFname = Proc.newDatFileName;
                    fName = Proc.newFFTFileName;
                    consoleStr = Proc.newRawFileName;
                    break;
                case 1:
                    datFname = Proc.newLp1DatFileName;
                    fName = Proc.newLp1FFTFileName;
                    consoleStr = Proc.newLp1RawFileName;
                    break;
                case 2:
                    datFname = Proc.newLp2DatFileName;
                    consoleStr = Proc.newLp2RawFileName;
                    fName = Proc.newLp2FFTFileName;
                    break;
            }
            double tTime = 0, tGetTime, tOutOld, slTime, amhsOffset, amhsTime;
            long dataIn, tagsWritten;
            // One sample period, 1/512 of a time unit. Tags are stamped six periods before the
            // current sample time.
            double rTim = 0.001953125;
            // -1 means no 245 tag has been seen yet; after that it holds the previous tag's packet
            // counter.
            int amhsAlarms = -1;
            dataIn = 0;
            tagsWritten = 0;
            xOff = 0;
            yDoff = 0;
            zOff = 0;
            amhsMacErrors = 0;
            amhsPacketErrors = 0;
            amhsOffset = 0;
            slTime = 0;
            // Replaces the last three characters, e.g. X.RAW becomes X.TXT.
            txtFName = fname.Substring(0, fname.Length - 3) + "TXT";

            // Prefix letter by tag type: M for 243/250, D for 244/245/251, C for 255, N otherwise.
            string appendLetter = "N";
            switch (fType)
            {
                case 243:
                case 250:
                    appendLetter = "M";
                    break;
                case 244:
                case 245:
                case 251:
                    appendLetter = "D";
                    break;
                case 255:
                    appendLetter = "C";
                    break;
                case 246:
                case 247:
                case 248:
                case 249:
                    break;
            }

            // All output names share one pattern: prefix M, new_fname 1234, tool id T7 and lpNum 1
            // give M1234_T7-1.DAT, .RAW and .FFT in rawPath.
            datFname = Path.Combine(Configuration.config.rawPath, string.Format("{0}{1}_{2}-{3}.DAT", appendLetter, new_fname, Configuration.admin.tool_id, lpNum));
            consoleStr = Path.Combine(Configuration.config.rawPath, string.Format("{0}{1}_{2}-{3}.RAW", appendLetter, new_fname, Configuration.admin.tool_id, lpNum));
            fName = Path.Combine(Configuration.config.rawPath, string.Format("{0}{1}_{2}-{3}.FFT", appendLetter, new_fname, Configuration.admin.tool_id, lpNum));
            // Keep a copy of the unmodified input, overwriting any earlier copy.
            File.Copy(fname, consoleStr, true);
            // Imports are already in merged form, so the split and merge passes are skipped.
            if (!importFile)
            {
                try
                {
                    inFile = new BinaryReader(File.Open(fname, FileMode.Open));
                }
                catch (Exception ex)
                {
                    txstr = "File open error: " + fname;
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "Unable to open file " + fname, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                    return -2;
                }

                // Each output is opened in turn. On failure, every file opened before it is closed
                // and -2 is returned.
                curFName = fname.Substring(0, fname.Length - 3) + "BEF";
                try
                {
                    txtFile = new StreamWriter(File.Open(curFName, FileMode.Create));
                }
                catch (Exception ex)
                {
                    txstr = "File open error: " + curFName;
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "Unable to create file " + curFName, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                    inFile.Close();
                    return -2;
                }

                curFName = fname.Substring(0, fname.Length - 3) + "AFT";
                try
                {
                    binReadable = new StreamWriter(File.Open(curFName, FileMode.Create));
                }
                catch (Exception ex)
                {
                    txstr = "File open error: " + curFName;
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "Unable to create file " + curFName, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                    inFile.Close();
                    txtFile.Close();
                    return -2;
                }

                tdmFName = fname.Substring(0, fname.Length - 3) + "TDM";
                try
                {
                    tdBinReadable = new BinaryWriter(File.Open(tdmFName, FileMode.Create));
                }
                catch (Exception ex)
                {
                    txstr = "File open error: " + tdmFName;
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "Unable to open file " + tdmFName, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                    inFile.Close();
                    txtFile.Close();
                    binReadable.Close();
                    return -2;
                }

                curFName = fname.Substring(0, fname.Length - 3) + "BCL";
                try
                {
                    outTag = new BinaryWriter(File.Open(curFName, FileMode.Create));
                }
                catch (Exception ex)
                {
                    txstr = "File open error: " + curFName;
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "Unable to open file " + curFName, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                    inFile.Close();
                    txtFile.Close();
                    binReadable.Close();
                    tdBinReadable.Close();
                    return -2;
                }

                split = fname.Substring(0, fname.Length - 3) + "NEW";
                try
                {
                    outFile = new BinaryWriter(File.Open(split, FileMode.Create));
                }
                catch (Exception ex)
                {
                    txstr = "File open error: " + split;
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "Unable to create file " + split, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                    inFile.Close();
                    txtFile.Close();
                    binReadable.Close();
                    tdBinReadable.Close();
                    outTag.Close();
                    return -2;
                }
                // Copies the 14 header text lines unchanged to .NEW, each ended by a newline.
                for (int i = 0; i < 14; i++)
                {
                    byte[] textStr = DataProc.readBinaryString(ref inFile);
                    outFile.Write(textStr);
                    outFile.Write('\n');
                }

                #region processFile
                // Split pass: samples advance the clock and tags are stamped relative to it. Tags
                // go to .BCL, samples to .TDM, and every record is also dumped as hex to .BEF.
                while (inFile.BaseStream.Position != inFile.BaseStream.Length)
                {
                    rec_type = inFile.ReadByte();
                    switch (rec_type)
                    {
                        // 250/251 tags have 21-byte bodies. The stamp is the clock minus six
                        // sample periods, floored at 0: after 10 samples, 10/512 − 6/512 = 4/512 =
                        // 0.0078125. Each .BCL entry is an 8-byte double, the type byte and the
                        // body.
                        case 250:
                        case 251:
                            try
                            {
                                emptyRow.tag = inFile.ReadBytes(21);
                                tagsWritten++;
                                if (tTime > (rTim * 6))
                                    slTime = tTime - (rTim * 6);
                                else
                                    slTime = 0;
                                outTag.Write(slTime);
                                outTag.Write(rec_type);
                                outTag.Write(emptyRow.tag, 0, 21);
                                txtFile.Write(string.Format("{0,15:F9}: ", slTime));

                                txtFile.Write(string.Format("{0:X2} - ", rec_type));
                                for (int i = 0; i < 21; i++)
                                    txtFile.Write(string.Format("{0:X2} ", emptyRow.tag[i]));
                                txtFile.WriteLine();
                            }
                            catch
                            {
                            }
                            break;
                        // 243/244 tags carry 23-byte bodies and use the same six-period offset.
                        case 243:
                        case 244:
                            try
                            {
                                emptyRow.tag = inFile.ReadBytes(23);
                                if (tTime > (rTim * 6))
                                    slTime = tTime - (rTim * 6);
                                else
                                    slTime = 0;
                                tagsWritten++;
                                outTag.Write(slTime);
                                outTag.Write(rec_type);
                                outTag.Write(emptyRow.tag, 0, 23);
                                txtFile.Write(string.Format("{0,15:F9}: ", slTime));
                                txtFile.Write(string.Format("{0:X2} - ", rec_type));
                                for (int i = 0; i < 23; i++)
                                    txtFile.Write(string.Format("{0:X2} ", emptyRow.tag[i]));
                                txtFile.WriteLine();
                            }
                            catch
                            {
                            }
                            break;
                        // 245 tags are timed from their packet counter rather than from the sample
                        // clock. The first one uses the six-period offset; each later one adds 0.1
                        // per counter step, wrapping at 256. Counters 250 then 3 give 256 − 250 +
                        // 3 = 9 steps, so +0.9. An unchanged counter counts as a full 256 steps,
                        // so +25.6.
                        case 245:
                            try
                            {
                                emptyRow.tag = inFile.ReadBytes(23);
                                emptyRow.amhs_packet_num = emptyRow.tag[16];
                                if (amhsAlarms < 0)
                                {
                                    // amhs_packet_num is taken from the tag bytes read above.
                                    amhsAlarms = emptyRow.amhs_packet_num;
                                    if (tTime > (rTim * 6))
                                        slTime = tTime - (rTim * 6);
                                    else
                                        slTime = 0;
                                    amhsOffset = slTime;
                                }
                                else
                                {
                                    amhsTime = tTime - amhsOffset;
                                    amhsOffset = tTime;
                                    if (amhsAlarms < emptyRow.amhs_packet_num)
                                        bufIndx = emptyRow.amhs_packet_num - amhsAlarms;
                                    else
                                        bufIndx = 256 - amhsAlarms + emptyRow.amhs_packet_num;
                                    slTime += (bufIndx * 0.1);
                                    amhsAlarms = emptyRow.amhs_packet_num;
                                }
                                tagsWritten++;
                                outTag.Write(slTime);
                                outTag.Write(rec_type);
                                outTag.Write(emptyRow.tag, 0, 23);
                                txtFile.Write(string.Format("{0,15:F9}: ", slTime));
                                txtFile.Write(string.Format("{0:X2} - ", rec_type));
                                for (int i = 0; i < 23; i++)
                                    txtFile.Write(string.Format("{0:X2} ", emptyRow.tag[i]));
                                txtFile.WriteLine();
                            }
                            catch
                            {
                            }
                            break;
                        // Sample record: 4 data bytes. The clock advances first, so the first
                        // sample is stamped 1/512. Each .TDM entry is the double, the type byte
                        // and the 4 bytes.
                        case 249:
                            try
                            {
                                daiF = inFile.ReadBytes(4);
                                dataIn++;
                                tTime += rTim;
                                tdBinReadable.Write(tTime);
                                tdBinReadable.Write(rec_type);
                                tdBinReadable.Write(daiF, 0, 4);
                                txtFile.Write(string.Format("{0,15:F9}: ", tTime));
                                txtFile.Write(string.Format("{0:X2} - ", rec_type));
                                for (int i = 0; i < 4; i++)
                                    txtFile.Write(string.Format("{0:X2} ", daiF[i]));
                                txtFile.WriteLine();

                            }
                            catch
                            {
                            }
                            break;
                    }
                }
                // Close the split outputs so they can be reopened for reading in the merge.
                inFile.Close();
                tdBinReadable.Close();
                outTag.Close();

                #endregion

                // Merge pass: curFName still names the .BCL file, so inRawFile reads tags and
                // tagFile reads the .TDM samples.
                inRawFile = new BinaryReader(File.Open(curFName, FileMode.Open));
                
                tagFile = new BinaryReader(File.Open(tdmFName, FileMode.Open));

                // 999999 marks that no tag is pending. Each side's first timestamp is read only if
                // that side has entries.
                tOutOld = 999999;
                tGetTime = 0;
                if (tagsWritten > 0)
                    tOutOld = inRawFile.ReadDouble();
                if (dataIn > 0)
                    tGetTime = tagFile.ReadDouble();
                // Writes whichever of the next sample and the next tag has the earlier stamp. On a
                // tie the tag goes first, because the sample test is strict. The loop ends when
                // the sample side runs out, so tags stamped after the last sample are not written.
                while (true)
                {
                    if (tGetTime < tOutOld)
                    {
                        // A sample entry needs 5 more bytes after its stamp (type byte and 4 data
                        // bytes); fewer remaining bytes end the merge.
                        if (tagFile.BaseStream.Position > (tagFile.BaseStream.Length - 5))
                        {  
                            break;
                        }

                        // The stamp is dropped: .NEW gets only the type byte and data bytes, while
                        // the .AFT dump keeps the stamp.
                        rec_type = tagFile.ReadByte();
                        daiF = tagFile.ReadBytes(4);
                        outFile.Write(rec_type);
                        outFile.Write(daiF, 0, 4);
                        binReadable.Write(string.Format("{0,15:F9}: ", tGetTime));
                        binReadable.Write(string.Format("{0:X2} - ", rec_type));
                        for (int i = 0; i < 4; i++)
                            binReadable.Write(string.Format("{0:X2} ", daiF[i]));
                        binReadable.WriteLine();
                        try
                        {
                            tGetTime = tagFile.ReadDouble();
                        }
                        catch
                        {
                            break;
                        }
                    }
                    else
                    {
                        // At the end of the tag file the marker value is restored, so only samples
                        // are taken from then on.
                        if (inRawFile.BaseStream.Position > (inRawFile.BaseStream.Length - 1))
                            tOutOld = 999999;
                        else
                        {
                            rec_type = inRawFile.ReadByte();
                            switch (rec_type)
                            {
                                case 250:
                                case 251:
                                    // A truncated tag body also restores the marker value instead
                                    // of being written.
                                    if (inRawFile.BaseStream.Position > (inRawFile.BaseStream.Length - 21))
                                        tOutOld = 999999;
                                    else
                                    {
                                        emptyRow.tag = inRawFile.ReadBytes(21);
                                        outFile.Write(rec_type);
                                        outFile.Write(emptyRow.tag, 0, 21);
                                        binReadable.Write(string.Format("{0,15:F9}: ", tOutOld));
                                        binReadable.Write(string.Format("{0:X2} - ", rec_type));
                                        for (int i = 0; i < 21; i++)
                                            binReadable.Write(string.Format("{0:X2} ", emptyRow.tag[i]));
                                        binReadable.WriteLine();
                                        try
                                        {
                                            tOutOld = inRawFile.ReadDouble();
                                        }
                                        catch
                                        {
                                            tOutOld = 999999;
                                        }
                                    }
                                    break;
                                case 243:
                                case 244:
                                case 245:
                                    if (inRawFile.BaseStream.Position > (inRawFile.BaseStream.Length - 23))
                                        tOutOld = 999999;
                                    else
                                    {
                                        emptyRow.tag = inRawFile.ReadBytes(23);
                                        outFile.Write(rec_type);
                                        outFile.Write(emptyRow.tag, 0, 23);
                                        binReadable.Write(string.Format("{0,15:F9}: ", tOutOld));
                                        binReadable.Write(string.Format("{0:X2} - ", rec_type));
                                        for (int i = 0; i < 23; i++)
                                            binReadable.Write(string.Format("{0:X2} ", emptyRow.tag[i]));
                                        binReadable.WriteLine();
                                        try
                                        {

                                            tOutOld = inRawFile.ReadDouble();
                                        }
                                        catch
                                        {
                                            tOutOld = 999999;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                tagFile.Close();
                inRawFile.Close();
                outFile.Close();
                txtFile.Close();
                binReadable.Close();
            }
            else   //import file
            {
                // An import is copied unchanged to .NEW, overwriting any older one.
                split = fname.Substring(0, fname.Length - 3) + "NEW";
                File.Copy(fname, split, true);
            }

            #region postProcess
            try
            {
                // The post-process pass reads .NEW, whether it was merged above or copied for an
                // import.
                inFile = new BinaryReader(File.Open(split, FileMode.Open));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + split;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "Unable to open file " + split, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                return -2;
            }
            try
            {
                outNew = new BinaryWriter(File.Open(datFname, FileMode.Create));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + datFname;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "Unable to open file " + datFname, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                inFile.Close();
                return -2;
            }
            try
            {
                txtFile = new StreamWriter(File.Open(txtFName, FileMode.Create));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + txtFName;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "Unable to open file " + txtFName, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                inFile.Close();
                outNew.Close();
                return -2;
            }

            // -Legacy.DAT receives the header text lines and the 6-byte sample records, without
            // type bytes.
            legacyFName = Path.Combine(Configuration.config.rawPath, string.Format("{0}{1}_{2}-{3}-Legacy.DAT", appendLetter, new_fname, Configuration.admin.tool_id, lpNum));
            try
            {
                outLegacy = new BinaryWriter(File.Open(legacyFName, FileMode.Create));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + legacyFName;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "Unable to open file " + legacyFName, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                inFile.Close();
                outNew.Close();
                txtFile.Close();
                return -2;
            }

            // processHeaderTranslation consumes the text header lines from .NEW, copies them to
            // the legacy file and the text dump, and fills hdr's date, serial, version and
            // calibration fields.
            processHeaderTranslation(ref inFile, ref outLegacy, ref txtFile, ref hdr);

            // Placeholder header with zero counts. The records below raise the counts, and
            // reWriteHeader overwrites this header at the end.
            hdr.red_mode = 0x05;
            hdr.acq_mode = 0x00;
            hdr.num_rec = 0;
            hdr.num_tags = 0;
            hdr.hdr_format = 65535;
            writeHeader(ref outNew, hdr);

            // Each record is rewritten in .DAT form: type byte, then body.
            while (inFile.BaseStream.Position != inFile.BaseStream.Length)
            {
                rec_type = inFile.ReadByte();
                switch (rec_type)
                {
                    case 250:
                    case 251:
                        try
                        {
                            // 250/251: the type becomes 243/244 and the 21-byte body is written as
                            // 23 bytes.
                            emptyRow.tag = inFile.ReadBytes(21);
                            hdr.num_tags++;
                            rec_type -= 7;
                            hdr.acq_mode = rec_type;
                            outNew.Write(rec_type);
                            txtFile.Write(string.Format("{0:X2} ", rec_type));
                            for(int i = 0; i < 21; i++ )
                                txtFile.Write(string.Format("{0:X2} ", emptyRow.tag[i]));

                            // Adjust_BCL_packet rearranges only the struct's named fields; the tag
                            // bytes written below are not changed by it.
                            Adjust_BCL_packet(ref emptyRow);
                            // ReadBytes(21) yields a 21-element array, so it is padded with zeros
                            // to 23 bytes before writing.
                            Array.Resize(ref emptyRow.tag, 23);
                            outNew.Write(emptyRow.tag, 0, 23);
                            txtFile.Write(" - ");
                            for (int i = 0; i < emptyRow.tag.Length; i++)
                                txtFile.Write(string.Format("{0:C}", emptyRow.tag[i]));
                            txtFile.WriteLine();

                        }
                        catch
                        {
                        }
                        break;
                    case 243:
                    case 244:
                    case 245:
                        try
                        {
                            // 243–245 bodies are already 23 bytes and are copied unchanged.
                            emptyRow.tag = inFile.ReadBytes(23);
                            hdr.num_tags++;
                            hdr.acq_mode = rec_type;
                            outNew.Write(rec_type);
                            outNew.Write(emptyRow.tag, 0, 23);
                            txtFile.Write(string.Format("{0:X2} ", rec_type));
                            for(int i = 0; i < 23; i++)
                                txtFile.Write(string.Format("{0:X2} ", emptyRow.tag[i]));
                            txtFile.Write(" - ");
                            for (int i = 0; i < emptyRow.tag.Length; i++)
                                txtFile.Write(string.Format("{0:C}", emptyRow.tag[i]));
                            txtFile.WriteLine();

                            // From the second tag on, a counter that is not the previous value
                            // plus 1 (with byte wrap, 255 → 0) counts as a break.
                            if (hdr.num_tags > 1)
                            {
                                if ((byte)(lastRow.amhs_packet_num + 1) != emptyRow.amhs_packet_num)
                                    amhsMacErrors++;
                                if ((byte)(lastRow.vib_packet_num + 1) != emptyRow.vib_packet_num)
                                    amhsPacketErrors++;
                            }
                            lastRow = emptyRow;
                        }
                        catch
                        {
                        }
                        break;
                    // Sample record: .DAT gets the type byte plus 6 bytes, and the legacy file
                    // gets the same 6 bytes with no type byte. An import already has the 6 bytes;
                    // otherwise the 4 raw bytes are spread over 6.
                    case 249:
                        try
                        {
                            if (importFile)
                            {
                                recordType5 = inFile.ReadBytes(6);
                                hdr.num_rec++;
                                outNew.Write(rec_type);
                            }
                            else
                            {
                                daiF = inFile.ReadBytes(4);
                                hdr.num_rec++;
                                outNew.Write(rec_type);
                                // Bit layout: byte 0 takes bits 2–3 of raw 0 at the top; byte 1
                                // takes the low nibble of raw 1 over the high nibble of raw 0;
                                // byte 2 takes bits 4–5 of raw 1 at the top; byte 3 takes raw 2
                                // shifted left 2 over the top two bits of raw 1; byte 4 takes the
                                // top two bits of raw 2; byte 5 is raw 3. For example, AC 5B 3D 7E
                                // gives C0 BA 40 F5 00 7E.
                                recordType5[0] = (byte)((daiF[0] << 4) & 0xc0);
                                recordType5[1] = (byte)(((daiF[1] << 4) | (daiF[0] >> 4)) & 0xff);
                                recordType5[2] = (byte)((daiF[1] << 2) & 0xc0);
                                recordType5[3] = (byte)(((daiF[2] << 2) | (daiF[1] >> 6)) & 0xff);
                                recordType5[4] = (byte)((daiF[2]) & 0xc0);
                                recordType5[5] = (byte)(daiF[3]);


                            }
                            outNew.Write(recordType5, 0, 6);
                            outLegacy.Write(recordType5, 0, 6);


                            txtFile.Write(string.Format("{0:X2} ", rec_type));
                            if (importFile)
                            {
                                for(int i = 0; i < 6; i++)
                                    txtFile.Write(string.Format("{0:X2} ", recordType5[i]));
                            }
                            else
                            {
                                for(int i = 0; i < 4; i++ )
                                    txtFile.Write(string.Format("{0:X2} ", daiF[i]));
                            }


                            txtFile.WriteLine(string.Format("- X: {0:X2}{1:X2} Y: {2:X2}{3:X2} Z: {4:X2}{5:X2}",
                                recordType5[0], recordType5[1], recordType5[2], recordType5[3], recordType5[4], recordType5[5]));

                            // Gap counting starts once a record with a nonzero first byte has been
                            // seen, since pOld starts all zero. Bytes 1, 3 and 5 are each expected
                            // to be the previous value plus 1, with byte wrap.
                            if (pOld[0] != 0)
                            {
                                if ((byte)(pOld[1] + 1) != recordType5[1])
                                    xOff++;
                                if ((byte)(pOld[3] + 1) != recordType5[3])
                                    yDoff++;
                                if ((byte)(pOld[5] + 1) != recordType5[5])
                                    zOff++;
                            }

                            for (int i = 0; i < 6; i++)
                                pOld[i] = recordType5[i];
                        }
                        catch
                        {
                        }
                        break;
                }
            }
                
            inFile.Close();
            outNew.Close();
            outLegacy.Close();
            txtFile.Close();

            // Overwrites the placeholder header in .DAT with the final record count, tag count and
            // last tag type.
            reWriteHeader(datFname, hdr);

            // Publishes the new names for this lpNum; any other lpNum value leaves Proc unchanged.
            switch (lpNum)
            {
                case 0:
                    Proc.newDatFileName = datFname;
                    Proc.newFFTFileName = fName;
                    Proc.newRawFileName = consoleStr;
                    break;
                case 1:
                    Proc.newLp1DatFileName = datFname;
                    Proc.newLp1FFTFileName = fName;
                    Proc.newLp1RawFileName = consoleStr;
                    break;
                case 2:
                    Proc.newLp2DatFileName = datFname;
                    Proc.newLp2FFTFileName = fName;
                    Proc.newLp2RawFileName = consoleStr;
                    break;
            }
            #endregion
            Logging.logFunctionExit();

            // 4 signals success to the caller; the failures above return -2.
            return 4;
        }

        /// <summary>
        /// Reduces one raw upload to a .VIB file. The 14 text header lines are parsed into a binary
        /// header (mode 4), tags are written as new-format packets and data records as data
        /// packets, and a .TXT dump mirrors everything. Each data record is also graded into Proc's
        /// warning and error counts. On success the .VIB becomes the configured data file. Returns
        /// -4 when a file cannot be opened and 6 on success.
        /// </summary>
        public static int Create_reduced_data_file(string fname, string new_fname, byte fType, byte lpNum)
        {
            Logging.logFunctionEntry();
            Form errorDlg;
            string txstr, consoleStr, fName, appendString;
            BinaryReader inFile;
            BinaryWriter outFile;
            StreamWriter txtFile;
            DataStructures.h_packet_struct hdr = new DataStructures.h_packet_struct();
            byte currentRecType=0;
            byte lastTagType;
            byte[] oTag;
            DataStructures.new_r_packet_struct tagRow = new DataStructures.new_r_packet_struct();
            DataStructures.rTag_packet_struct emptyRow = new DataStructures.rTag_packet_struct();
            DataStructures.rTag_packet_struct tempRow = new DataStructures.rTag_packet_struct();
            DataStructures.d_packet_struct dataRow = new DataStructures.d_packet_struct();
            float rPos = 0;
            int curFileErrors = 0;
            int curFileOffset = 0;
            // Reset because Process_reduced_data_record increments these for every data record
            // below.
            Proc.num_uploaded_warnings = 0;
            Proc.num_uploaded_errors = 0;
            switch (fType)
            {
                case 243:
                case 250:
                    appendString = "M";
                    break;
                case 244:
                case 245:
                case 251:
                    appendString = "D";
                    break;
                case 255:
                    appendString = "C";
                    break;
                default:
                    appendString = "N";
                    break;
            }

            // Same name pattern as the raw files, but in reducedPath with a .VIB extension.
            fName = Path.Combine(Configuration.config.reducedPath, string.Format("{0}{1}_{2}-{3}.VIB", appendString, new_fname, Configuration.admin.tool_id, lpNum));
            consoleStr = Path.Combine(Configuration.config.reducedPath, string.Format("{0}{1}_{2}-{3}.RAW", appendString, new_fname, Configuration.admin.tool_id, lpNum));
            File.Copy(fname, consoleStr, true);
            Logging.Log("    RX File Opening source file: " + fname);
            try
            {
                inFile = new BinaryReader(File.Open(fname, FileMode.Open));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + fname;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "File not converted.  Unable to open source file: " + fname, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                return -4;
            }

            // The text dump sits next to the copied .RAW, with TXT replacing the last three
            // characters.
            consoleStr = consoleStr.Substring(0, consoleStr.Length - 3) + "TXT";
            Logging.Log("    RX File Opening destination text file: " + consoleStr);
            try
            {
                txtFile = new StreamWriter(File.Open(consoleStr, FileMode.Create));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + consoleStr;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "File not converted.  Unable to destination text file: " + consoleStr, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                inFile.Close();
                return -4;
            }
            // Header fields are taken from fixed character positions in each text line, and a
            // failed TryParse leaves the field 0. The first line holds the serial, read as four
            // characters from position 38 when position 37 is a space, otherwise from 37.
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            if (oTag[37] == 0x20)
                txstr = Encoding.ASCII.GetString(oTag, 38, 4);
            else
                txstr = Encoding.ASCII.GetString(oTag, 37, 4);
            UInt16.TryParse(txstr, out hdr.sn);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);

            // From the third header line: year at 8–9, month at 11–12, day at 14–15, hour at
            // 17–18, minute at 20–21, second at 23–24.
            txstr = Encoding.ASCII.GetString(oTag, 11, 2);
            byte.TryParse(txstr, out hdr.rec_month);
            txstr = Encoding.ASCII.GetString(oTag, 14, 2);
            byte.TryParse(txstr, out hdr.rec_day);
            txstr = Encoding.ASCII.GetString(oTag, 8, 2);
            byte.TryParse(txstr, out hdr.rec_year);
            txstr = Encoding.ASCII.GetString(oTag, 17, 2);
            byte.TryParse(txstr, out hdr.rec_hour);
            txstr = Encoding.ASCII.GetString(oTag, 20, 2);
            byte.TryParse(txstr, out hdr.rec_min);
            txstr = Encoding.ASCII.GetString(oTag, 23, 2);
            byte.TryParse(txstr, out hdr.rec_sec);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            // Version from the characters at 22 and 24 of the fifth line, e.g. '7' and '9' give
            // 79.
            txstr = Encoding.ASCII.GetString(oTag, 22, 1) + Encoding.ASCII.GetString(oTag, 24, 1);
            byte.TryParse(txstr, out hdr.sw_ver);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            txstr = Encoding.ASCII.GetString(oTag, 15, 4);
            // Amplitude threshold as four hex characters: 0003 gives 3, and values over 0xFF fail
            // the byte parse and leave 0.
            byte.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.amp_thresh);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            // The eleventh to thirteenth lines hold x, y and z calibration: offset as four hex
            // characters at 37 and sensitivity at 45.
            txstr = Encoding.ASCII.GetString(oTag, 37, 4);
            UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.x_offset);
            txstr = Encoding.ASCII.GetString(oTag, 45, 4);
            UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.x_sens);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            txstr = Encoding.ASCII.GetString(oTag, 37, 4);
            UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.y_offset);
            txstr = Encoding.ASCII.GetString(oTag, 45, 4);
            UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.y_sens);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            txstr = Encoding.ASCII.GetString(oTag, 37, 4);
            UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.z_offset);
            txstr = Encoding.ASCII.GetString(oTag, 45, 4);
            UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.z_sens);
            oTag = DataProc.readBinaryString(ref inFile);
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);

            // Mode 4 marks a reduced file without time-domain data. The counts start at 0 and grow
            // with each record.
            hdr.red_mode = 0x04;
            hdr.acq_mode = 0x00;
            hdr.num_rec = 0;
            hdr.num_tags = 0;

            Logging.Log("    RX File Opening destination reduced file: " + fName);
            try
            {
                outFile = new BinaryWriter(File.Open(fName, FileMode.Create));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + fName;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "Unable to open file " + fName, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                inFile.Close();
                txtFile.Close();
                return -4;
            }

            hdr.hdr_format = 65535;
            // Placeholder header; reWriteHeader replaces it once the counts are known.
            writeHeader(ref outFile, hdr);
            #region processOriginal

            lastTagType = 0;
            // Record loop: an unknown byte is counted and skipped one byte at a time.
            while (inFile.BaseStream.Position != inFile.BaseStream.Length)
            {
                currentRecType = inFile.ReadByte();
                switch (currentRecType)
                {
                    case 243:
                    case 244:
                    case 245:
                        try
                        {
                            // 243–245 tags have 23-byte bodies. rec_idx is the number of data
                            // records seen so far, and loc_delta rises by 0.1 per tag since the
                            // last data record. Two tags after the third data record get rec_idx 3
                            // with loc_delta 0.0 and 0.1.
                            tagRow.tag = inFile.ReadBytes(23);
                            lastTagType = currentRecType;
                            hdr.acq_mode = currentRecType;
                            txtFile.WriteLine();
                            txtFile.Write(string.Format("{0:X2} ", currentRecType));
                            outFile.Write(currentRecType);
                            tagRow.rec_idx = hdr.num_rec;
                            tagRow.loc_delta = rPos;
                            rPos += 0.1F;
                            for (int i = 0; i < 23; i++)
                                txtFile.Write(string.Format("{0:X2} ", tagRow.tag[i]));
                            hdr.num_tags++;
                            
                            // For 245 tags the dump shows bytes 0–2 as one 24-bit number and bytes
                            // 3–4 as a 16-bit number, e.g. 01 02 03 gives 66051.
                            if (hdr.acq_mode == 245)
                            {
                                UInt32 guid;
                                int id;
                                guid = (UInt32)((int)(tagRow.tag[0]) << 16);
                                guid |= (UInt32)((int)(tagRow.tag[1]) << 8);
                                guid |= (UInt32)tagRow.tag[2];
                                id = tagRow.tag[3] << 8;
                                id |= tagRow.tag[4];
                                txtFile.Write(string.Format(" - {0:D5}, {1:D4}", guid, id));
                            }
                            else
                            {
                                // Other tag types are shown as text after nullFillTagString turns
                                // the zero padding into spaces.
                                nullFillTagString(ref tagRow);
                                txstr = Encoding.ASCII.GetString(tagRow.tag);
                                txtFile.Write(" - " + txstr);
                            }

                            // writeNewLocPacket writes the first 16 tag bytes followed by the
                            // struct's eight byte fields, not the remaining tag bytes.
                            writeNewLocPacket(ref outFile, tagRow);
                        }
                        catch
                        {
                        }
                        break;
                    case 250:
                    case 251:
                        try
                        {
                            // 250/251 bodies are 21 bytes. Subtracting 7 maps the type to 243/244
                            // before writing, so the .VIB holds only those tag codes.
                            tagRow.tag = inFile.ReadBytes(21);
                            currentRecType -= 7;
                            lastTagType = currentRecType;
                            hdr.acq_mode = currentRecType;
                            txtFile.WriteLine();
                            txtFile.Write(string.Format("{0:X2} ", currentRecType));
                            outFile.Write(currentRecType);
                            tagRow.rec_idx = hdr.num_rec;
                            tagRow.loc_delta = rPos;
                            rPos += 0.1F;
                            for (int i = 0; i < 21; i++)
                                txtFile.Write(string.Format("{0:X2} ", tagRow.tag[i]));
                            
                            Adjust_BCL_packet(ref tagRow);
                            
                            hdr.num_tags++;
                            nullFillTagString(ref tagRow);
                            txstr = Encoding.ASCII.GetString(tagRow.tag);
                            txtFile.Write(" - " + txstr);

                            writeNewLocPacket(ref outFile, tagRow);
                            
                        }
                        catch
                        {
                        }
                        break;
                    case 248:
                        txtFile.WriteLine();
                        txtFile.Write(string.Format("{0:X2} ", currentRecType));
                        try {
                            // The data record body is ten words with no index. rec_idx is set to
                            // the 1-based record count before writing, and rPos restarts so the
                            // next tags are measured from this record.
                            readDataValues(ref inFile, ref dataRow);
                            hdr.num_rec++;
                            rPos = 0F;
                            dataRow.rec_idx = hdr.num_rec;
                            outFile.Write(currentRecType);
                            writeDataPacket(ref outFile, dataRow);

                            txtFile.Write(string.Format("{0:X4} ", dataRow.xRMS));
                            txtFile.Write(string.Format("{0:X4} ", dataRow.yRMS));
                            txtFile.Write(string.Format("{0:X4} ", dataRow.zRMS));
                            txtFile.Write(string.Format("{0:X4} ", dataRow.xPeak));
                            txtFile.Write(string.Format("{0:X4} ", dataRow.yPeak));
                            txtFile.Write(string.Format("{0:X4} ", dataRow.zPeak));
                            txtFile.Write(string.Format("{0:X4} ", dataRow.xFreq));
                            txtFile.Write(string.Format("{0:X4} ", dataRow.yFreq));
                            txtFile.Write(string.Format("{0:X4} ", dataRow.zFreq));
                            txtFile.Write(string.Format("{0:X4} ", dataRow.tRMS));
                            // Grades the record into Proc's warning and error counts.
                            Process_reduced_data_record(dataRow);
                        }
                        catch { };
                        break;
                    default:
                        // Unknown bytes are counted, logged and dumped; only that one byte is
                        // consumed.
                        curFileErrors++;
                        txstr = string.Format("Bad record detected ({0:X2}).", currentRecType);
                        Logging.Log(txstr);
                        txtFile.Write(string.Format("{0:X2} ", currentRecType));
                        break;
                }
            }
            #endregion

            txstr = string.Format("Total Offsets :  {0}", curFileOffset);
            Logging.Log(txstr);
            txtFile.WriteLine();
            txtFile.WriteLine();
            txtFile.WriteLine(txstr);

            // The totals go both to the log and to the end of the text dump.
            txstr = string.Format("Num Warnings: {0}", Proc.num_uploaded_warnings);
            Logging.Log(txstr);
            txtFile.WriteLine();
            txtFile.WriteLine(txstr);

            txstr = string.Format("Num Errors: {0}", Proc.num_uploaded_errors);
            Logging.Log(txstr);
            txtFile.WriteLine();
            txtFile.WriteLine(txstr);

            inFile.Close();
            outFile.Close();
            txtFile.Close();
            // Final header with the counts and the last tag type.
            reWriteHeader(fName, hdr);
            Logging.Log("Reduced data file written");
            
            // The new .VIB becomes the current data file and the configuration is saved, so the
            // next GetLastDataSet loads it.
            Configuration.config.dataFileName = fName;
            Configuration.SaveCurrentConfiguration();
            Logging.logFunctionExit();

            return 6;
        }

        /// <summary>
        /// Adds one to Proc's error or warning count for one data record, with the error limit
        /// checked first. Limits are compared with raw words and are inclusive: with rms_error 50,
        /// an xRMS of 50 counts as an error. Peak uses only the low byte of each word. RMS mode
        /// takes precedence over peak, and peak over true RMS.
        /// </summary>
        public static void Process_reduced_data_record(DataStructures.d_packet_struct d)
        {
            if (Configuration.config.display_rms)
            {
                if ((d.xRMS >= Configuration.config.rms_error || d.yRMS >= Configuration.config.rms_error ||
                    d.zRMS >= Configuration.config.rms_error))
                {
                    Proc.num_uploaded_errors++;
                }
                else if ((d.xRMS >= Configuration.config.rms_warning || d.yRMS >= Configuration.config.rms_warning ||
                    d.zRMS >= Configuration.config.rms_warning))
                {
                    Proc.num_uploaded_warnings++;
                }
                else
                {
                }
            }
            else if (Configuration.config.display_peak)
            {
                if (((d.xPeak & 0xFF) >= Configuration.config.peak_error || (d.yPeak & 0xFF) >= Configuration.config.peak_error ||
                    (d.zPeak & 0xFF) >= Configuration.config.peak_error))
                {
                    Proc.num_uploaded_errors++;
                }
                else if (((d.xPeak & 0xFF) >= Configuration.config.peak_warning || (d.yPeak & 0xFF) >= Configuration.config.peak_warning ||
                    (d.zPeak & 0xFF) >= Configuration.config.peak_warning))
                {
                    Proc.num_uploaded_warnings++;
                }
                else
                {
                }
            }
            else if (Configuration.config.display_trms)
            {
                if ((d.tRMS >= Configuration.config.trms_error))
                {
                    Proc.num_uploaded_errors++;
                }
                else if ((d.tRMS >= Configuration.config.trms_warning))
                {
                    Proc.num_uploaded_warnings++;
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Writes three CSV exports of the current data file. The main file has one row per data
        /// record with the latest tag, the -2 file has up to five tags per row, and the -3 file has
        /// its own summary, a legend and separate B rows for tags. Record times run from the header
        /// start in 0.5 s steps. Returns -1 or -5 when a file cannot be opened and 7 on success.
        /// </summary>
        public static int Write_csv_data_file(byte fType, string lpStr, byte lpNum)
        {
            Logging.logFunctionEntry();
            Form errorDlg;
            string txstr;
            BinaryReader inFile;
            StreamWriter csvFile, outFile, outFile3;
            string readingType;
            string path, consoleStr;
            string recType;
            DataStructures.h_packet_struct hdr = new DataStructures.h_packet_struct();
            DataStructures.d_packet_struct dPacket = new DataStructures.d_packet_struct();
            // Holds up to five tags collected between two data records.
            DataStructures.new_r_packet_struct[] tagBuffer = new DataStructures.new_r_packet_struct[5];
            DataStructures.new_r_packet_struct rPacket, newRow;


            int tagsInLine = 0, i;
            int tagHour, tagMin;
            double tagSec;
            string[] tmpStrArray;

            double[] rms = new double[3];
            double[] lrms = new double[3];
            double[] peak = new double[3];
            double[] freq = new double[3];
            double[] freqN = new double[3];
            double tRms, bat;
            byte recT, type;
            string tStr1;
            // Reused for each 245 tag decoded by DataProc.convertNewDFK.
            DataStructures.new_daifuku_packet_struct testStruct = new DataStructures.new_daifuku_packet_struct();

            // Each starts with a zeroed 16-byte tag, which copyTag needs as its destination.
            rPacket = emptyTag();
            newRow = emptyTag();
            for (i = 0; i < 5; i++)
                tagBuffer[i] = emptyTag();

            i = 0;

            try
            {
                inFile = new BinaryReader(File.Open(Configuration.config.dataFileName, FileMode.Open));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + Configuration.config.dataFileName;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "Unable to open file " + Configuration.config.dataFileName, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                return -1;
            }
            // The header is read with readHeader directly, so the file is expected to start with
            // the new header layout.
            readHeader(ref inFile, ref hdr);

            // The row clock starts at the header time and advances 0.5 s before each data row.
            tagHour = hdr.rec_hour;
            tagMin = hdr.rec_min;
            tagSec = (double)hdr.rec_sec;

            // Prefix letter and folder name by tag type.
            switch (fType)
            {
                case 243:  //muratec
                case 250:
                    readingType = "M";
                    recType = "Muratec";
                    break;
                case 244:   //daifuku
                case 245:
                case 251:
                    readingType = "D";
                    recType = "Daifuku";
                    break;
                case 255:
                    readingType = "C";
                    recType = "Combined";
                    break;
                default:
                    readingType = "N";
                    recType = "Combined";
                    break;
            }

            // With no lpStr the files go straight into csvPath; otherwise they go into csvPath,
            // then lpStr, then the type name.
            if (lpStr == "")
                path = Configuration.config.csvPath;
            else
                path = Path.Combine(Configuration.config.csvPath, lpStr, recType);

            // Names join prefix, four-digit serial (12 gives 0012), four-digit year, month, day,
            // hour, minute, second, tool id and lpNum; the -2 and -3 names add a suffix.
            consoleStr = Path.Combine(path, string.Format("{0}{1:D4}_{2:D4}{3:D2}{4:D2}_{5:D2}{6:D2}{7:D2}_{8}-{9}.CSV", readingType, hdr.sn, hdr.rec_year + 2000,
                hdr.rec_month, hdr.rec_day, hdr.rec_hour, hdr.rec_min, hdr.rec_sec, Configuration.admin.tool_id, lpNum));
            string tFName = Path.Combine(path, string.Format("{0}{1:D4}_{2:D4}{3:D2}{4:D2}_{5:D2}{6:D2}{7:D2}_{8}-{9}-2.CSV", readingType, hdr.sn, hdr.rec_year + 2000,
                hdr.rec_month, hdr.rec_day, hdr.rec_hour, hdr.rec_min, hdr.rec_sec, Configuration.admin.tool_id, lpNum));
            string fName3 = Path.Combine(path, string.Format("{0}{1:D4}_{2:D4}{3:D2}{4:D2}_{5:D2}{6:D2}{7:D2}_{8}-{9}-3.CSV", readingType, hdr.sn, hdr.rec_year + 2000,
                hdr.rec_month, hdr.rec_day, hdr.rec_hour, hdr.rec_min, hdr.rec_sec, Configuration.admin.tool_id, lpNum));
            txstr = "  Attempting to write CSV file: " + consoleStr;
            Logging.Log("    RX File " + txstr);
            try
            {
                csvFile = new StreamWriter(File.Open(consoleStr, FileMode.Create));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + consoleStr;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "Unable to open file " + consoleStr, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                inFile.Close();
                return -5;
            }
            try
            {
                outFile = new StreamWriter(File.Open(tFName, FileMode.Create));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + tFName;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "Unable to open file " + tFName, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                inFile.Close();
                csvFile.Close();
                return -5;
            }
            try
            {
                outFile3 = new StreamWriter(File.Open(fName3, FileMode.Create));
            }
            catch (Exception ex)
            {
                txstr = "File open error: " + fName3;
                Logging.Log(txstr + " - " + ex.ToString());
                errorDlg = new DLG_Error("File Error", "Unable to open file " + fName3, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                inFile.Close();
                csvFile.Close();
                outFile.Close();
                return -5;
            }

            // The main and -2 files open with one header row holding the summary column titles
            // followed by the record column titles.
            csvFile.Write("\"Fab ID\",\"Phase ID\",\"Tool ID\",\"Tool S/N\",");
            outFile.Write("\"Fab ID\",\"Phase ID\",\"Tool ID\",\"Tool S/N\",");
            outFile3.Write("\"Fab ID\",\"Phase ID\",\"Tool ID\",\"Tool S/N\",");
            csvFile.Write("\"Vib S/N\",\"Vib Ver.\",\"Start Date\",\"Start Time\",\"Limit Type\",");
            outFile.Write("\"Vib S/N\",\"Vib Ver.\",\"Start Date\",\"Start Time\",\"Limit Type\",");
            outFile3.Write("\"Vib S/N\",\"Vib Ver.\",\"Start Date\",\"Start Time\",\"Limit Type\",");
            csvFile.Write("\"Warning Level\",\"Error Level\",\"# Records\",\"# Location Tags\",\"# In Spec.\",\"# Warnings\",\"# Errors\",");
            outFile.Write("\"Warning Level\",\"Error Level\",\"# Records\",\"# Location Tags\",\"# In Spec.\",\"# Warnings\",\"# Errors\",");
            outFile3.Write("\"Warning Level\",\"Error Level\",\"# Records\",\"# Location Tags\",\"# In Spec.\",\"# Warnings\",\"# Errors\",");
            csvFile.Write("\"Record Type\",\"Time\",\"X RMS\",\"Y RMS\",\"Z RMS\",\"X PEAK\",\"Y PEAK\",\"Z PEAK\",\"X FREQ\",\"Y FREQ\",\"Z FREQ\",");
            outFile.Write("\"Record Type\",\"Time\",\"X RMS\",\"Y RMS\",\"Z RMS\",\"X PEAK\",\"Y PEAK\",\"Z PEAK\",\"X FREQ\",\"Y FREQ\",\"Z FREQ\",");
            // -3 ends its summary title row here and writes the values on the next line, then a
            // legend and its own record title row.
            outFile3.WriteLine();
            outFile3.Write(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",",
                    Configuration.admin.fab_id, Configuration.admin.phase_id, Configuration.admin.tool_id, Configuration.config.tool_sn));
            // The version is split into tenths, e.g. sw_ver 79 prints 7.9.
            outFile3.Write(string.Format("{0:D4},{1}.{2},", hdr.sn, hdr.sw_ver / 10, (hdr.sw_ver % 10)));
            outFile3.Write(string.Format("\"{0:D4}/{1:D2}/{2:D2}\",{3:D2}:{4:D2}:{5:D2},",
                (hdr.rec_year + 2000), hdr.rec_month, hdr.rec_day,
                hdr.rec_hour, hdr.rec_min, hdr.rec_sec));
            // Limits are shown divided by 100, e.g. rms_warning 25 prints 0.25; with no display
            // mode the three columns stay empty.
            if (Configuration.config.display_rms)
                outFile3.Write(string.Format("\"RMS\",{0:F2},{1:F2},", ((float)Configuration.config.rms_warning / 100.0), ((float)Configuration.config.rms_error / 100.0)));
            else if (Configuration.config.display_peak)
                outFile3.Write("\"PEAK\",{0:F2},{1:F2},", ((float)Configuration.config.peak_warning / 100.0), ((float)Configuration.config.peak_error / 100.0));
            else if (Configuration.config.display_trms)
                outFile3.Write("\"TRUE RMS\",{0:F2},{1:F2},", ((float)Configuration.config.trms_warning / 100.0), ((float)Configuration.config.trms_error / 100.0));
            else
                outFile3.Write(",,,");

            outFile3.Write("{0},{1},", hdr.num_rec, hdr.num_tags);
            // In-spec count is num_rec minus Proc's current warning and error counts, as left by
            // whichever step last set them.
            outFile3.Write("{0},{1},{2}", hdr.num_rec - Proc.num_uploaded_warnings - Proc.num_uploaded_errors, Proc.num_uploaded_warnings, Proc.num_uploaded_errors);

            outFile3.Write("\n\n\"Record Type Legend\"\n\"V\",\"Vibration Record Below Warning Level\"\n");
            outFile3.Write("\"W\",\"Vibration Record Above Warning Level, Below Error Level\"\n");
            outFile3.Write("\"E\",\"Vibration Record Above Error Level\"\n");
            outFile3.Write("\"B\",\"Barcode Data\"\n");
            outFile3.Write("\n\"Record Type\",\"Time\",\"X RMS\",\"Y RMS\",\"Z RMS\",\"X PEAK\",\"Y PEAK\",\"Z PEAK\",\"X FREQ\",\"Y FREQ\",\"Z FREQ\",");

            
            // amp_thresh 0 prints 0.03 in the column titles; otherwise it is divided by 100, e.g.
            // 5 gives 0.05.
            if (hdr.amp_thresh == 0)
            {
                csvFile.Write("\"True RMS\",\"X > 0.03 g's\",\"Y > 0.03 g's\",\"Z > 0.03 g's\",");
                outFile.Write("\"True RMS\",\"X > 0.03 g's\",\"Y > 0.03 g's\",\"Z > 0.03 g's\",");
                outFile3.Write("\"True RMS\",\"X > 0.03 g's\",\"Y > 0.03 g's\",\"Z > 0.03 g's\",");
            }
            else
            {
                csvFile.Write("\"True RMS\",\"X > {0:F2} g's\",\"Y > {1:F2} g's\",\"Z > {2:F2} g's\",", (float)hdr.amp_thresh / 100.0, (float)hdr.amp_thresh / 100.0, (float)hdr.amp_thresh / 100.0);
                outFile.Write("\"True RMS\",\"X > {0:F2} g's\",\"Y > {1:F2} g's\",\"Z > {2:F2} g's\",", (float)hdr.amp_thresh / 100.0, (float)hdr.amp_thresh / 100.0, (float)hdr.amp_thresh / 100.0);
                outFile3.Write("\"True RMS\",\"X > {0:F2} g's\",\"Y > {1:F2} g's\",\"Z > {2:F2} g's\",", (float)hdr.amp_thresh / 100.0, (float)hdr.amp_thresh / 100.0, (float)hdr.amp_thresh / 100.0);

            }

            // The tag columns depend on the type: -2 always gets five tag slots, and for 245 each
            // slot has eight fields.
            switch (fType)
            {
                case 243:  //muratec
                case 250:
                    csvFile.Write("\"Bar Code Module\",\"Mark ID\",\"Distance\",\"Full Bar Code\"");
                    outFile.Write("\"Bar Code 1\",\"Bar Code 2\",\"Bar Code 3\",\"Bar Code 4\",\"Bar Code 5\"");
                    outFile3.Write("\"Bar Code Module\",\"Mark ID\",\"Distance\",\"Full Bar Code\"");
                    break;
                case 244:   //daifuku
                case 251:
                    csvFile.Write("\"Bar Code\"");
                    outFile.Write("\"Bar Code 1\",\"Bar Code 2\",\"Bar Code 3\",\"Bar Code 4\",\"Bar Code 5\"");
                    outFile3.Write("\"Bar Code\"");
                    break;
                case 245:  //daifuku2
                    csvFile.Write("\"Bar Code\",\"Offset\",\"Target Speed\",\"ACS Input\"," +
                        "\"Analog F1\",\"Analog F2\",\"Analog R1\",\"Analog R2\"");
                    outFile.Write("\"Bar Code 1\",\"Offset 1\",\"Target Speed 1\",\"ACS Input 1\"," +
                        "\"Analog F1 1\",\"Analog F2 1\",\"Analog R1 1\",\"Analog R2 1\",");
                    outFile.Write("\"Bar Code 2\",\"Offset 2\",\"Target Speed 2\",\"ACS Input 2\"," +
                        "\"Analog F1 2\",\"Analog F2 2\",\"Analog R1 2\",\"Analog R2 2\",");
                    outFile.Write("\"Bar Code 3\",\"Offset 3\",\"Target Speed 3\",\"ACS Input 3\"," +
                        "\"Analog F1 3\",\"Analog F2 3\",\"Analog R1 3\",\"Analog R2 3\",");
                    outFile.Write("\"Bar Code 4\",\"Offset 4\",\"Target Speed 4\",\"ACS Input 4\"," +
                        "\"Analog F1 4\",\"Analog F2 4\",\"Analog R1 4\",\"Analog R2 4\",");
                    outFile.Write("\"Bar Code 5\",\"Offset 5\",\"Target Speed 5\",\"ACS Input 5\"," +
                        "\"Analog F1 5\",\"Analog F2 5\",\"Analog R1 5\",\"Analog R2 5\"");
                    outFile3.Write("\"Bar Code\",\"Offset\",\"Target Speed\",\"ACS Input\"," +
                        "\"Analog F1\",\"Analog F2\",\"Analog R1\",\"Analog R2\"");
                    break;
                case 255:  //combined
                    csvFile.Write("\"Bar Code\"");
                    outFile.Write("\"Bar Code 1\",\"Bar Code 2\",\"Bar Code 3\",\"Bar Code 4\",\"Bar Code 5\"");
                    break;
                case 246:
                    break;
                case 247:
                    break;
                case 248:
                    break;
                case 249:
                    break;
            }
            // The Battery column appears only for sw_ver 69 or above outside mode 5, matching the
            // data rows.
            if (hdr.sw_ver >= 69 && hdr.red_mode != 0x05)
            {
                csvFile.WriteLine(",\"Battery\",");
                outFile.WriteLine(",\"Battery\",");
                outFile3.WriteLine(",\"Battery\",");
            }
            else
            {
                csvFile.WriteLine();
                outFile.WriteLine();
                outFile3.WriteLine();
            }
            // Second line of the main and -2 files: the summary values.
            csvFile.Write(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",",
                Configuration.admin.fab_id, Configuration.admin.phase_id, Configuration.admin.tool_id, Configuration.config.tool_sn));
            outFile.Write(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",",
                    Configuration.admin.fab_id, Configuration.admin.phase_id, Configuration.admin.tool_id, Configuration.config.tool_sn));
            csvFile.Write(string.Format("{0:D4},{1}.{2},", hdr.sn, hdr.sw_ver / 10, (hdr.sw_ver % 10)));
            outFile.Write(string.Format("{0:D4},{1}.{2},", hdr.sn, hdr.sw_ver / 10, (hdr.sw_ver % 10)));

            csvFile.Write(string.Format("\"{0:D4}/{1:D2}/{2:D2}\",{3:D2}:{4:D2}:{5:D2},",
                (hdr.rec_year + 2000), hdr.rec_month, hdr.rec_day,
                hdr.rec_hour, hdr.rec_min, hdr.rec_sec));
            outFile.Write(string.Format("\"{0:D4}/{1:D2}/{2:D2}\",{3:D2}:{4:D2}:{5:D2},",
                (hdr.rec_year + 2000), hdr.rec_month, hdr.rec_day,
                hdr.rec_hour, hdr.rec_min, hdr.rec_sec));
            if (Configuration.config.display_rms)
            {
                csvFile.Write(string.Format("\"RMS\",{0:F2},{1:F2},", ((double)Configuration.config.rms_warning / 100.0), ((double)Configuration.config.rms_error / 100.0)));
                outFile.Write(string.Format("\"RMS\",{0:F2},{1:F2},", ((double)Configuration.config.rms_warning / 100.0), ((double)Configuration.config.rms_error / 100.0)));
            }
            else if (Configuration.config.display_peak)
            {
                csvFile.Write(string.Format("\"PEAK\",{0:F2},{1:F2},", ((double)Configuration.config.peak_warning / 100.0), ((double)Configuration.config.peak_error / 100.0)));
                outFile.Write(string.Format("\"PEAK\",{0:F2},{1:F2},", ((double)Configuration.config.peak_warning / 100.0), ((double)Configuration.config.peak_error / 100.0)));
            }
            else if (Configuration.config.display_trms)
            {
                csvFile.Write(string.Format("\"TRUE RMS\",{0:F2},{1:F2},", ((double)Configuration.config.trms_warning / 100.0), ((double)Configuration.config.trms_error / 100.0)));
                outFile.Write(string.Format("\"TRUE RMS\",{0:F2},{1:F2},", ((double)Configuration.config.trms_warning / 100.0), ((double)Configuration.config.trms_error / 100.0)));
            }
            else
            {
                csvFile.Write(",,,");
                outFile.Write(",,,");
            }
            csvFile.Write(string.Format("{0},{1},", hdr.num_rec, hdr.num_tags));
            outFile.Write(string.Format("{0},{1},", hdr.num_rec, hdr.num_tags));
            csvFile.WriteLine(string.Format("{0},{1},{2}", hdr.num_rec - Proc.num_uploaded_warnings - Proc.num_uploaded_errors, Proc.num_uploaded_warnings, Proc.num_uploaded_errors));
            outFile.WriteLine(string.Format("{0},{1},{2}", hdr.num_rec - Proc.num_uploaded_warnings - Proc.num_uploaded_errors, Proc.num_uploaded_warnings, Proc.num_uploaded_errors));
            // Tags are buffered until the next data record, which writes one row per file and then
            // clears the buffer.
            while (inFile.BaseStream.Position != inFile.BaseStream.Length)
            {
                type = inFile.ReadByte();
                switch (type)
                {
                    // 245 tags: at most five are buffered per interval, but each gets its own B
                    // row in -3. Its time is the row clock plus loc_delta with no minute carry, so
                    // 59.5 + 0.6 shows 60.1.
                    case 245:
                        recT = type;
                        try
                        {
                            readNewLocPacket(ref inFile, ref rPacket);
                            copyTag(ref newRow, rPacket);
                            if (tagsInLine < 5)
                                copyTag(ref tagBuffer[tagsInLine++], rPacket);

                            outFile3.Write(string.Format("\"B\",{0:D2}:{1:D2}:{2:F1},", tagHour, tagMin, tagSec + rPacket.loc_delta));
                            // Thirteen commas skip the value columns up to the tag columns.
                            outFile3.Write(",,,,,,,,,,,,,");
                            DataProc.convertNewDFK(ref testStruct, rPacket);
                            outFile3.WriteLine(string.Format("\"\t{0}\",{1},{2},{3},{4},{5},{6},{7}",
                                testStruct.bcl, testStruct.offset, testStruct.speed, testStruct.acs, testStruct.f1, testStruct.f2, testStruct.r1, testStruct.r2));
                        }
                        catch
                        {
                        }
                        break;
                    // 243/244: the tag text with its zero padding cleared. For 243 it is also
                    // written once unquoted, before the quoted copy.
                    case 243:
                    case 244:
                        recT = type;
                        try
                        {
                            readNewLocPacket(ref inFile, ref rPacket);
                            copyTag(ref newRow, rPacket);
                            if (tagsInLine < 5)
                                copyTag(ref tagBuffer[tagsInLine++], rPacket);

                            outFile3.Write(string.Format("\"B\",{0:D2}:{1:D2}:{2:F1},", tagHour, tagMin, tagSec + rPacket.loc_delta));
                            outFile3.Write(",,,,,,,,,,,,,");
                            tStr1 = convertByteArrayToString(rPacket.tag);
                            if (type == 243)
                                outFile3.Write(string.Format("{0},", tStr1));
                            outFile3.WriteLine(string.Format("\"\t{0}\"", tStr1));

                        }
                        catch
                        {
                        }
                        break;
                    // 250/251 map to 243/244, use the 28-byte short packet and are realigned by
                    // Adjust_BCL_packet.
                    case 250:
                    case 251:
                        type -= 7;
                        recT = type;
                        try
                        {
                            readLocPacket(ref inFile, ref rPacket);
                            Adjust_BCL_packet(ref rPacket);
                            copyTag(ref newRow, rPacket);
                            if (tagsInLine < 5)
                                copyTag(ref tagBuffer[tagsInLine++], rPacket);

                            outFile3.Write(string.Format("\"B\",{0:D2}:{1:D2}:{2:F1},", tagHour, tagMin, tagSec + rPacket.loc_delta));
                            outFile3.Write(",,,,,,,,,,,,,");
                            tStr1 = convertByteArrayToString(rPacket.tag);
                            if (type == 243)
                                outFile3.Write(string.Format("{0},", tStr1));
                            outFile3.WriteLine(string.Format("\"\t{0}\"", tStr1));
                            

                        }
                        catch
                        {
                        }
                        break;
                    case 248:
                        try
                        {
                            readDataPacket(ref inFile, ref dPacket);
                            // The clock advances before the row is written, carrying seconds into
                            // minutes and hours; after 23:59:59.5 it wraps to 00:00:00.0.
                            tagSec += 0.5;
                            if (tagSec >= 60.0)
                            {
                                tagSec = 0.0;
                                tagMin++;
                                if (tagMin >= 60)
                                {
                                    tagMin = 0;
                                    tagHour++;
                                    if (tagHour >= 24)
                                        tagHour = 0;
                                }
                            }

                            // Scaling matches GetLastDataSet: words are in hundredths, and peak
                            // comes from the low byte only.
                            rms[0] = (double)dPacket.xRMS / 100.0;
                            rms[1] = (double)dPacket.yRMS / 100.0;
                            rms[2] = (double)dPacket.zRMS / 100.0;
                            peak[0] = (double)(dPacket.xPeak & 0xFF) / 100.0;
                            peak[1] = (double)(dPacket.yPeak & 0xFF) / 100.0;
                            peak[2] = (double)(dPacket.zPeak & 0xFF) / 100.0;
                            freq[0] = (double)(dPacket.xFreq & 0xFF);
                            freq[1] = (double)(dPacket.yFreq & 0xFF);
                            freq[2] = (double)(dPacket.zFreq & 0xFF);
                            bat = 0;
                            // Same sw_ver layouts as GetLastDataSet, except that mode 5 files
                            // always use the below-69 layout and report no battery.
                            if (hdr.sw_ver >= 69 && hdr.red_mode != 0x05)
                            {
                                if (hdr.sw_ver >= 79)
                                {
                                    freqN[0] = ((double)((dPacket.xFreq >> 8) & 0xFF));
                                    freqN[1] = ((double)((dPacket.yFreq >> 8) & 0xFF));
                                    freqN[2] = ((double)((dPacket.zFreq >> 8) & 0xFF));
                                    UInt16 tBat = (UInt16)(dPacket.xPeak >> 8);
                                    tBat = (UInt16)(tBat | (dPacket.yPeak & 0xFF00));
                                    bat = ((double)(tBat)) / 1000.0;
                                }
                                else
                                {
                                    freqN[0] = 0;
                                    freqN[1] = 0;
                                    freqN[2] = 0;
                                    UInt16 tBat = (UInt16)(dPacket.zFreq >> 8);
                                    tBat = (UInt16)(tBat | (dPacket.xFreq & 0xFF00));
                                    bat = ((double)(tBat)) / 1000.0;
                                }
                            }
                            else
                            {
                                freqN[0] = ((double)((dPacket.xFreq >> 8) & 0xFF));
                                freqN[1] = ((double)((dPacket.yFreq >> 8) & 0xFF));
                                freqN[2] = ((double)((dPacket.zFreq >> 8) & 0xFF));
                            }

                            tRms = dPacket.tRMS / 100.0;

                            // Grade V, W or E from the scaled values.
                            recType = getRecordType(rms, peak, tRms);

                            csvFile.Write(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",{4:D4},",
                                Configuration.admin.fab_id, Configuration.admin.phase_id, Configuration.admin.tool_id, Configuration.config.tool_sn, hdr.sn));
                            outFile.Write(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",{4:D4},",
                                Configuration.admin.fab_id, Configuration.admin.phase_id, Configuration.admin.tool_id, Configuration.config.tool_sn, hdr.sn));

                            // Eleven empty columns complete the 16 summary columns after the five
                            // filled ones.
                            csvFile.Write(",,,,,,,,,,,"); //filler for non vbr data
                            outFile.Write(",,,,,,,,,,,"); //filler for non vbr data
                            try
                            {
                                // Seconds are right-aligned to four characters, so 5.5 prints with
                                // a leading space.
                                csvFile.Write(string.Format("\"{0}\",{1:D2}:{2:D2}:{3,4:F1},", recType, tagHour, tagMin, tagSec));
                                outFile.Write(string.Format("\"{0}\",{1:D2}:{2:D2}:{3,4:F1},", recType, tagHour, tagMin, tagSec));
                                outFile3.Write(string.Format("\"{0}\",{1:D2}:{2:D2}:{3,4:F1},", recType, tagHour, tagMin, tagSec));
                            }
                            catch (Exception ex1)
                            {
                                Logging.Log("CSV Creation Error - " + ex1.ToString());
                            }
                            csvFile.Write(string.Format("{0:F2},{1:F2},{2:F2},{3:F2},{4:F2},{5:F2},{6:D3},{7:D3},{8:D3},{9,3:F2},{10:D3},{11:D3},{12:D3},",
                                rms[0], rms[1], rms[2], peak[0], peak[1], peak[2], (int)freq[0], (int)freq[1], (int)freq[2], tRms, (int)freqN[0], (int)freqN[1], (int)freqN[2]));
                            outFile.Write(string.Format("{0:F2},{1:F2},{2:F2},{3:F2},{4:F2},{5:F2},{6:D3},{7:D3},{8:D3},{9,3:F2},{10:D3},{11:D3},{12:D3},",
                                rms[0], rms[1], rms[2], peak[0], peak[1], peak[2], (int)freq[0], (int)freq[1], (int)freq[2], tRms, (int)freqN[0], (int)freqN[1], (int)freqN[2]));
                            outFile3.Write(string.Format("{0:F2},{1:F2},{2:F2},{3:F2},{4:F2},{5:F2},{6:D3},{7:D3},{8:D3},{9,3:F2},{10:D3},{11:D3},{12:D3},",
                                rms[0], rms[1], rms[2], peak[0], peak[1], peak[2], (int)freq[0], (int)freq[1], (int)freq[2], tRms, (int)freqN[0], (int)freqN[1], (int)freqN[2]));
                            // With no buffered tags, the tag columns are filled with empty values
                            // according to the type.
                            if (tagsInLine == 0)
                            {
                                switch (fType)
                                {
                                    case 243:   // MURATEC
                                    case 250: // MURATEC2
                                        csvFile.Write(",,,");
                                        outFile.Write(",,,,");
                                        outFile3.Write(",,,");
                                        break;
                                    case 244:   // DAIFUKU
                                    case 251: // DAIFUKU2
                                    case 255: // COMBINED
                                        csvFile.Write(",");
                                        outFile.Write(",,,,");
                                        break;
                                    case 245:  // DAIFUKU_V3
                                        csvFile.Write(",,,,,,,");
                                        outFile.Write(",,,,,,,,");
                                        outFile.Write(",,,,,,,,");
                                        outFile.Write(",,,,,,,,");
                                        outFile.Write(",,,,,,,,");
                                        outFile.Write(",,,,,,,");
                                        break;
                                    case 246:
                                        break;
                                    case 247:
                                        break;
                                    case 248:
                                        break;
                                    case 249:
                                        break;
                                }
                            }
                            else
                            {
                                // 245: every buffered tag goes to -2 with its eight decoded
                                // fields; each unfilled slot gets a single separator.
                                if (fType == 245)
                                {
                                    for (i = 0; i < 5; i++)
                                    {
                                        if (i < tagsInLine)
                                        {
                                            if (i > 0)
                                                outFile.Write(",");
                                            DataProc.convertNewDFK(ref testStruct, tagBuffer[i]);
                                            outFile.Write(string.Format("\"\t{0}\",{1},{2},{3},{4},{5},{6},{7}",
                                                testStruct.bcl, testStruct.offset, testStruct.speed, testStruct.acs, testStruct.f1, testStruct.f2, testStruct.r1, testStruct.r2));
                                        }
                                        else
                                            outFile.Write(",");
                                    }
                                    // csvFile gets the details of the last buffered 245 tag, which
                                    // testStruct still holds after the loop.
                                    if (tagsInLine > 0)
                                    {
                                        csvFile.Write(string.Format("\"\t{0}\",{1},{2},{3},{4},{5},{6},{7}",
                                            testStruct.bcl, testStruct.offset, testStruct.speed, testStruct.acs, testStruct.f1, testStruct.f2, testStruct.r1, testStruct.r2));

                                    }
                                }
                                else
                                {
                                    // Other types: the main file gets the most recent tag's raw
                                    // ASCII unquoted. For 243/250 it also gets a quoted copy
                                    // cleaned by convertByteArrayToString, which zero-fills
                                    // rPacket.tag after its first zero.
                                    txstr = Encoding.ASCII.GetString(rPacket.tag);
                                    csvFile.Write(txstr);
                                    if (fType == 250 || fType == 243)
                                    {
                                        csvFile.Write(string.Format(",\"\t{0}\"", convertByteArrayToString(rPacket.tag)));
                                        outFile3.Write(",,,");
                                    }
                                    for (i = 0; i < 5; i++)
                                    {
                                        if (i < tagsInLine)
                                        {
                                            if (i > 0)
                                                outFile.Write(",");
                                            // Empty buffered slots print nothing between their
                                            // separators.
                                            if (!tagIsEmpty(tagBuffer[i]))
                                            {
                                                outFile.Write(string.Format("\"\t{0}\"",
                                                    convertByteArrayToString(tagBuffer[i].tag)));
                                            }
                                        }
                                        else
                                            outFile.Write(",");
                                    }
                                }
                                // The buffer is cleared so the next row shows only tags that
                                // arrive after this record.
                                tagsInLine = 0;
                            }

                            // The battery value ends the row for the same versions that got a
                            // Battery column.
                            if (hdr.sw_ver >= 69 && hdr.red_mode != 0x05)
                            {
                                csvFile.WriteLine(string.Format(",{0,3:F2}", bat));
                                outFile.WriteLine(string.Format(",{0,3:F2}", bat));
                                outFile3.WriteLine(string.Format(",{0,3:F2}", bat));
                            }
                            else
                            {
                                csvFile.WriteLine();
                                outFile.WriteLine();
                                outFile3.WriteLine();
                            }

                            newRow = emptyTag();
                        }
                        catch
                        {
                        }
                        break;
                }
            }
            csvFile.Close();
            outFile.Close();
            outFile3.Close();
            inFile.Close();

            // When FTP is enabled, the -3 file is also copied to an upload folder under a name
            // built from the header time; a failed copy is only logged.
            if (Configuration.config.enable_ftp)
            {
                tFName = Path.Combine("D:\\Data\\VibDataToUpload", string.Format("vibdata_{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}{5:D2}.CSV",
                (hdr.rec_year + 2000), hdr.rec_month, hdr.rec_day,
                hdr.rec_hour, hdr.rec_min, hdr.rec_sec));
                try
                {
                    File.Copy(fName3, tFName, true);
                }
                catch (Exception ex)
                {
                    txstr = "File copy error: " + fName3 + " to " + tFName;
                    Logging.Log(txstr + " - " + ex.ToString());
                }
            }
            Logging.logFunctionExit();
            // 7 signals success to the caller.
            return 7;
        }

        /// <summary>
        /// Imports a legacy file. Its header lines are translated into a -C.DAT file followed by
        /// 0xF9 sample records; then the tag type is detected, Write_raw_data_file runs in import
        /// mode, DataProc.Reduce_data_file reduces the result, and a CSV export and a reload of the
        /// current data file follow. A missing input file returns without a message, and each
        /// failing step shows an error dialog and stops.
        /// </summary>
        public static void importVibPlotData(string fname)
        {
            BinaryReader inFile;
            BinaryWriter outFile;
            StreamWriter txtFile;
            Form errorDlg;
            string fName, txstr;
            DataStructures.h_packet_struct hdr = new DataStructures.h_packet_struct();
            byte[] tByteArr = new byte[512];
            if (File.Exists(fname))
            {
                string tempFile;
                UInt16 x, y, z;
                byte recordType;

                string consoleStr;
                string workingFName = Path.GetFileName(fname);
                // If the input already lies under rawPath, the output goes next to it; otherwise
                // it goes into rawPath. Both replace the last four characters with -C.DAT, e.g.
                // A12.RAW becomes A12-C.DAT.
                if (fname.IndexOf(Configuration.config.rawPath) > -1)
                {
                    fName = fname.Substring(0, fname.Length - 4) + "-C.DAT";
                }
                else
                {
                    fName = Path.Combine(Configuration.config.rawPath, string.Format("{0}-C.DAT", workingFName.Substring(0, workingFName.Length - 4)));
                }

                try
                {
                    inFile = new BinaryReader(File.Open(fname, FileMode.Open));
                }
                catch (Exception ex)
                {
                    txstr = "File open error: " + fname;
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "Unable to open file " + fname, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                    return;
                }

                try
                {
                    outFile = new BinaryWriter(File.Open(fName, FileMode.Create));
                }
                catch (Exception ex)
                {

                    txstr = "File open error: " + fName;
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "Unable to open conversion file " + fName + ".  VibPlot data file not converted.", MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                    inFile.Close();
                    return;
                }

                consoleStr = fname.Substring(0, fname.Length - 3) + "TXT";
                try
                {
                    txtFile = new StreamWriter(File.Open(consoleStr, FileMode.Create));
                }
                catch (Exception ex)
                {

                    txstr = "File open error: " + consoleStr;
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "Unable to open file debug text file " + fname, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                    inFile.Close();
                    outFile.Close();
                    return;
                }
                try
                {
                    // Copies the header lines and sets oldVibData, which selects the sample
                    // decoding below.
                    processHeaderTranslation(ref inFile, ref outFile, ref txtFile, ref hdr);
                }
                catch (Exception ex)
                {
                    txstr = "File conversion error: " + fname;
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "Unable to convert header.  Verify selected file is a Legacy VibPlot data file: " + fname, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                    inFile.Close();
                    outFile.Close();
                    txtFile.Close();
                    return;
                }
                while (inFile.BaseStream.Position != inFile.BaseStream.Length)
                {
                    try
                    {
                        // Old samples are big-endian signed 16-bit values in thousandths,
                        // converted back to raw counts: 1000 → 1.0 → 3000 → 614.4 → 39321 after ×
                        // 64 and truncation, and -1000 gives 26214. The default offset 2500 and
                        // sensitivity 500 map these back to about ±1.0.
                        if (oldVibData)
                        {
                            byte tByte;
                            short tShrt;
                            double tDbl;
                            tByte = inFile.ReadByte();
                            tShrt = (short)(tByte << 8);
                            tByte = inFile.ReadByte();
                            tShrt |= tByte;
                            tDbl = tShrt / 1000.0;
                            tDbl = tDbl * 500.0 + 2500.0;
                            tDbl = (tDbl * 1024.0) / 5000.0;
                            x = (UInt16)(tDbl * 64.0);

                            tByte = inFile.ReadByte();
                            tShrt = (short)(tByte << 8);
                            tByte = inFile.ReadByte();
                            tShrt |= tByte;
                            tDbl = tShrt / 1000.0;
                            tDbl = tDbl * 500.0 + 2500.0;
                            tDbl = (tDbl * 1024.0) / 5000.0;
                            y = (UInt16)(tDbl * 64.0);

                            tByte = inFile.ReadByte();
                            tShrt = (short)(tByte << 8);
                            tByte = inFile.ReadByte();
                            tShrt |= tByte;
                            tDbl = tShrt / 1000.0;
                            tDbl = tDbl * 500.0 + 2500.0;
                            tDbl = (tDbl * 1024.0) / 5000.0;
                            z = (UInt16)(tDbl * 64.0);
                        }
                        else
                        {
                            // Newer samples are three little-endian UInt16 values, copied as they
                            // are.
                            x = inFile.ReadUInt16();
                            y = inFile.ReadUInt16();
                            z = inFile.ReadUInt16();
                        }

                        // Each sample is written as an 0xF9 record: the type byte followed by
                        // three words.
                        outFile.Write((byte)0xF9);
                        outFile.Write(x);
                        outFile.Write(y);
                        outFile.Write(z);
                    }
                    catch (Exception ex)
                    {
                        // Any read failure, including a short final record, stops the whole import
                        // with a dialog.
                        txstr = "File conversion error on data record.";
                        Logging.Log(txstr + " - " + ex.ToString());
                        errorDlg = new DLG_Error("File Error", "Unable to convert time domain data record.  Verify selected file is a Legacy VibPlot data file: " + fname, MessageBoxButtons.OK);
                        errorDlg.ShowDialog();
                        inFile.Close();
                        outFile.Close();
                        txtFile.Close();
                        return;
                    }
                }

                txtFile.WriteLine();
                txtFile.WriteLine();
                inFile.Close();
                outFile.Close();
                txtFile.Close();


                try
                {
                    // DataProc.Determine_tag_type returns the tag type and, through tempFile, the
                    // name used for the outputs.
                    recordType = (DataProc.Determine_tag_type(fName, out tempFile));
                }
                catch (Exception ex)
                {
                    txstr = "File conversion error on Determine Tag Type.";
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "An error has occured during the conversion process.  Verify selected file is a Legacy VibPlot data file: " + fname, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();

                    return;
                }
                try
                {
                    // Runs the post-process in import mode with lpNum 0. It sets
                    // Proc.newDatFileName, which the reduction reads next.
                    Write_raw_data_file(fName, tempFile, recordType, 0, true);

                }
                catch (Exception ex)
                {
                    txstr = "File conversion error on Write raw data file.";
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "An error has occured during the conversion process.  Verify selected file is a Legacy VibPlot data file: " + fname, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();

                    return;
                }

                try
                {
                    DataProc.Reduce_data_file(Proc.newDatFileName, tempFile, "", recordType, 0);
                }
                catch (Exception ex)
                {
                    txstr = "File conversion error on Reduce data file.";
                    Logging.Log(txstr + " - " + ex.ToString());
                    errorDlg = new DLG_Error("File Error", "An error has occured during the conversion process.  Verify selected file is a Legacy VibPlot data file: " + fname, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();

                    return;
                }

                Cursor.Current = Cursors.Arrow;
                // The success message comes first; the CSV export and the reload run after the
                // dialog closes.
                errorDlg = new DLG_Error("Import Successful", "The selected VibPlot data file has been imported successfully.  Converted file is located at " + Configuration.config.dataFileName, MessageBoxButtons.OK);
                errorDlg.ShowDialog();
                Write_csv_data_file(recordType, "", 0);
                GetLastDataSet();
                MainScreen.updateScreen();
            }
        }

        /// <summary>
        /// Exports the loaded time-domain arrays to a CSV chosen by the user: one row per sample
        /// with time and x, y, z, plus tag columns on the sample at which a tag was recorded. Needs
        /// a prior mode-5 load that filled tHdr and the time-domain arrays.
        /// </summary>
        public static void WriteTimeDomainTextFile()
        {
            StreamWriter outFile;
            uint j, v;
            double t = 0.0;

            int tHour, tMin;
            float tSec = 0.0F;
            DateTime nTime, bTime;
            DataStructures.new_r_packet_struct tagRow;
            DataStructures.new_daifuku_packet_struct ndp;
            ndp = new DataStructures.new_daifuku_packet_struct();
            double xf = 0.0, yf = 0.0;
            String fName, wFName, path;
            string tStr = "";
            DialogResult dRslt;
            SaveFileDialog fSave;
            bool enableTDoptions = true;
            // Suggested name: the data file name without its four-character extension plus
            // _TimeDomain.CSV, in workingDir\Data.
            path = Configuration.workingDir + "\\Data";
            wFName = Path.GetFileName(Configuration.config.dataFileName);
            wFName = wFName.Substring(0, wFName.Length - 4);
            wFName += "_TimeDomain.CSV";
            fSave = new SaveFileDialog
            {
                InitialDirectory = path,
                Title = "Export Time Domain Data CSV File",
                CheckPathExists = true,
                OverwritePrompt = true,
                ValidateNames = true,
                FileName = wFName,
                DefaultExt = "CSV",
                Filter = "CSV Files (*.csv)|*.csv",
                FilterIndex = 2,
                RestoreDirectory = true
            };

            // Cancelling returns without writing anything.
            dRslt = fSave.ShowDialog();
            if (dRslt == DialogResult.OK)
            {
                tStr = fSave.FileName;
            }
            else
                return;

            if (tStr != "")
            {
                try
                {
                    outFile = new StreamWriter(File.Open(tStr, FileMode.Create));

                    tHour = header.rec_hour;
                    tMin = header.rec_min;
                    tSec = header.rec_sec;

                    outFile.Write("\"Time\",\"X\",\"Y\",\"Z\",");
                    switch (header.acq_mode)
                    {
                        case 243:  //muratec
                        case 250:
                            outFile.Write("\"Bar Code Module\",\"Mark ID\",\"Distance\",\"Full Bar Code\"");
                            break;
                        case 244:   //daifuku
                        case 251:
                            outFile.Write("\"Bar Code\"");
                            break;
                        case 245:  //daifuku2
                            outFile.Write("\"Bar Code\",\"Offset\",\"Target Speed\",\"ACS Input\"," +
                                "\"Analog F1\",\"Analog F2\",\"Analog R1\",\"Analog R2\"");
                            break;
                    }
                    outFile.WriteLine();
                    v = 0;
                    DataStructures.new_r_packet_struct newRow = emptyTag();
                    // v walks the tags in order. A tag is attached when its stored position equals
                    // the sample's axis value exactly, which works because both were assigned the
                    // same d. If two tags share a position, only the first is attached and later
                    // tags are not reached.
                    for (j = 0; j < tHdr.num_rec; j++)
                    {
                        if (v < tHdr.num_tags)
                        {
                            if (TDtagX[v] == xAxisTD[j])
                            {
                                // The tag fields are taken from r_packet at index v.
                                copyTag(ref newRow, r_packet[v]);
                                v++;
                            }
                        }
                        // Time with seven decimals, axis values with nine.
                        outFile.Write(string.Format("\"{0:F7}\",{1:F9},{2:F9},{3:F9},", (double)xAxisTD[j], (double)xTD[j], (double)yTD[j], (double)zTD[j]));

                        // Tag columns appear only on rows with a tag; other rows end after z.
                        if (!tagIsEmpty(newRow))
                        {
                            switch (header.acq_mode)
                            {
                                case 243:  //muratec
                                case 250:
                                    string[] tmpStrArray;
                                    // splitTagIntoStrings splits the tag text on commas; missing
                                    // parts leave empty columns.
                                    splitTagIntoStrings(newRow, out tmpStrArray);
                                    if (tmpStrArray.Length < 1)
                                        outFile.Write(",");
                                    else
                                        outFile.Write(string.Format("\"{0}\",", tmpStrArray[0]));
                                    if (tmpStrArray.Length < 2)
                                        outFile.Write(",");
                                    else
                                        outFile.Write(string.Format("\"{0}\",", tmpStrArray[1]));
                                    if (tmpStrArray.Length < 3)
                                        outFile.Write(",");
                                    else
                                        outFile.Write(string.Format("\"{0}\",", tmpStrArray[2]));
                                    outFile.Write(string.Format("\"\t{0}\",", convertByteArrayToString(newRow.tag)));
                                    break;
                                case 244:   //daifuku
                                case 251:
                                    outFile.Write(string.Format("\"\t{0}\",", convertByteArrayToString(newRow.tag)));
                                    break;
                                case 245:  //daifuku2
                                    DataProc.convertNewDFK(ref ndp, newRow);
                                    outFile.Write(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},",
                                        ndp.bcl, ndp.offset, ndp.speed, ndp.acs, ndp.f1, ndp.f2, ndp.r1, ndp.r2));
                                    break;
                            }
                        }
                        outFile.WriteLine();
                        // Reset so that a tag prints on one row only.
                        newRow = emptyTag();

                    }
                    outFile.Close();
                }
                catch (Exception ex)
                {
                    // Any failure while writing, not only when opening, is reported as an
                    // inability to create the file.
                    String txstr = "File open error: " + tStr;
                    Logging.Log(txstr + " - " + ex.ToString());
                    Form errorDlg = new DLG_Error("File Error", "Unable to create file " + tStr, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Exports the loaded main data to a CSV: summary lines, then one row per record with
        /// grade, time, values, latest tag and battery. A non-empty fname is used as given;
        /// otherwise a save dialog picks the name, and cancelling returns.
        /// </summary>
        public static void WriteTextFile(string fname, bool fullDataFlag)
        {
            StreamWriter outFile;
            uint j, v;
            byte bla;
            int tHour, tMin;
            float tSec = 0.0F;
            DateTime nTime, bTime;
            DataStructures.new_r_packet_struct tagRow;
            DataStructures.new_daifuku_packet_struct ndp;
            ndp = new DataStructures.new_daifuku_packet_struct();
            double xf = 0.0, yf = 0.0;
            String fName, wFName, path;
            string recType;
            string tStr = "";
            DialogResult dRslt;
            SaveFileDialog fSave;
            bool enableTDoptions = true;
            double errorVal = 0, warnVal = 0;
            path = Configuration.workingDir + "\\Data";
            wFName = Path.GetFileName(Configuration.config.dataFileName);
            wFName = wFName.Substring(0, wFName.Length - 4);
            // The suffix follows the display mode; with none selected it falls back to _TrueRMS.
            if (Configuration.config.display_rms)
                wFName = wFName + "_RMS.CSV";
            else if (Configuration.config.display_peak)
                wFName = wFName + "_PEAK.CSV";
            else
                wFName = wFName + "_TrueRMS.CSV";

            if (fname != "")
            {
                tStr = fname;
            }
            else
            {
                fSave = new SaveFileDialog
                {
                    InitialDirectory = path,
                    Title = "Export VELTADEX Vibration Data CSV File",
                    CheckPathExists = true,
                    OverwritePrompt = true,
                    ValidateNames = true,
                    FileName = wFName,
                    DefaultExt = "CSV",
                    Filter = "CSV Files (*.csv)|*.csv",
                    FilterIndex = 2,
                    RestoreDirectory = true
                };

                dRslt = fSave.ShowDialog();
                if (dRslt == DialogResult.OK)
                {
                    tStr = fSave.FileName;
                }
                else
                    return;

            }
            if (tStr != "")
            {
                try
                {
                    outFile = new StreamWriter(File.Open(tStr, FileMode.Create));
                    // Recount from the loaded arrays so the summary line matches the rows below.
                    Count_warnings_and_errors();
                    // Limits are scaled to the same units as the arrays, e.g. rms_error 50 becomes
                    // 0.50; with no display mode both stay 0.
                    if (Configuration.config.display_rms)
                    {
                        errorVal = ((double)Configuration.config.rms_error / 100.0);
                        warnVal = ((double)Configuration.config.rms_warning / 100.0);
                    }
                    else if (Configuration.config.display_peak)
                    {
                        errorVal = ((double)Configuration.config.peak_error / 100.0);
                        warnVal = ((double)Configuration.config.peak_warning / 100.0);
                    }
                    else if (Configuration.config.display_trms)
                    {
                        errorVal = ((double)Configuration.config.trms_error / 100.0);
                        warnVal = ((double)Configuration.config.trms_warning / 100.0);
                    }
                    
                    tHour = header.rec_hour;
                    tMin = header.rec_min;
                    tSec = header.rec_sec;

                    outFile.WriteLine(string.Format(
                        "\"ACCELEROMETER TEST TOOL DATA   VERSION {0}.{1}  S/N {2}\"", (header.sw_ver / 10), (header.sw_ver % 10), header.sn));
                    // A time-domain file adds LRMS columns after the RMS columns.
                    if (MainScreen.displayingTimeDomainFile)
                    {
                        // The date prints rec_year as stored, with two digits.
                        outFile.WriteLine(string.Format(
                            "\"TEST INITIATED: {0:D2}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}   Reduced Time Domain Data\"\n", header.rec_month, header.rec_day, header.rec_year, header.rec_hour, header.rec_min, header.rec_sec));
                    }
                    else
                    {
                        outFile.WriteLine(string.Format(
                            "\"TEST INITIATED: {0:D2}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}   CONTINUOUS  R, P, F, RMS & N > 0.03 g's\"\n", header.rec_month, header.rec_day, header.rec_year, header.rec_hour, header.rec_min, header.rec_sec));
                    }
                    if (Configuration.config.display_rms)
                    {
                        outFile.WriteLine(string.Format(
                            "\"{0} RECORDS ACQUIRED  {1} LOCATION TAG(S)  RMS WARNING LEVEL: {2:F2}  RMS ERROR LEVEL: {3:F2}\"",
                            header.num_rec, header.num_tags,
                            ((double)Configuration.config.rms_warning / 100.0), ((double)Configuration.config.rms_error / 100.0)));
                    }
                    else if (Configuration.config.display_peak)
                    {
                        outFile.WriteLine(string.Format(
                            "\"{0} RECORDS ACQUIRED  {1} LOCATION TAG(S)  PEAK WARNING LEVEL: {2:F2}  PEAK ERROR LEVEL: {3:F2}\"",
                            header.num_rec, header.num_tags,
                            ((double)Configuration.config.peak_warning / 100.0), ((double)Configuration.config.peak_error / 100.0)));
                    }
                    else if (Configuration.config.display_trms)
                    {
                        outFile.WriteLine(string.Format(
                            "\"{0} RECORDS ACQUIRED  {1} LOCATION TAG(S)  TRUE RMS WARNING LEVEL: {2:F2}  TRUE RMS ERROR LEVEL: {3:F2}\"",
                            header.num_rec, header.num_tags,
                            ((double)Configuration.config.trms_warning / 100.0), ((double)Configuration.config.trms_error / 100.0)));
                    }
                    else
                    {
                        outFile.WriteLine(string.Format(
                            "\"{0} RECORDS ACQUIRED  {1} LOCATION TAG(S)\"", header.num_rec, header.num_tags));
                    }
                    outFile.WriteLine(string.Format(
                        "\"IN SPEC:\",{0},\"OVER WARNING LIMIT\",{1},\"OVER ERROR LIMIT\",{2}", header.num_rec - Proc.num_uploaded_warnings - Proc.num_uploaded_errors, Proc.num_uploaded_warnings, Proc.num_uploaded_errors));
                    if (MainScreen.displayingTimeDomainFile)
                        outFile.Write(string.Format(
                            "\"Record Type\",\"Time\",\"X RMS\",\"Y RMS\",\"Z RMS\",\"X LRMS\",\"Y LRMS\",\"Z LRMS\",\"X PEAK\",\"Y PEAK\",\"Z PEAK\",\"X FREQ\",\"Y FREQ\",\"Z FREQ\",")
                            );
                    else
                        outFile.Write(string.Format(
                            "\"Record Type\",\"Time\",\"X RMS\",\"Y RMS\",\"Z RMS\",\"X PEAK\",\"Y PEAK\",\"Z PEAK\",\"X FREQ\",\"Y FREQ\",\"Z FREQ\",")
                            );
                    // amp_thresh 0 prints 0.03 in the titles; otherwise the value is amp_thresh /
                    // 100.
                    if (header.amp_thresh == 0)
                        outFile.Write(string.Format("\"True RMS\",\"X > 0.03 g's\",\"Y > 0.03 g's\",\"Z > 0.03 g's\",", header.amp_thresh));
                    else
                        outFile.Write(string.Format("\"True RMS\",\"X > {0:F2} g's\",\"Y > {0:F2} g's\",\"Z > {0:F2} g's\",", (header.amp_thresh / 100.0)));
                    switch (header.acq_mode)
                    {
                        case 243:  //muratec
                        case 250:
                            outFile.Write(string.Format("\"Bar Code Module\",\"Mark ID\",\"Distance\",\"Full Bar Code\""));
                            break;
                        case 244:   //daifuku
                        case 251:
                            outFile.Write(string.Format("\"Bar Code\""));
                            break;
                        case 245:  //daifuku2
                            outFile.Write("\"Bar Code\",\"Offset\",\"Target Speed\",\"ACS Input\"," +
                                "\"Analog F1\",\"Analog F2\",\"Analog R1\",\"Analog R2\"");
                            break;
                    }
                    // Battery title only for sw_ver 69 or above outside mode 5, as in the data
                    // rows.
                    if (header.sw_ver >= 69 && header.red_mode != 0x05)
                        outFile.Write(string.Format(",\"Battery\""));
                    outFile.WriteLine();
                    v = 0;
                    // nTime is the start time that tag times are computed from.
                    nTime = new DateTime(header.rec_year + 2000, header.rec_month, header.rec_day, header.rec_hour, header.rec_min, header.rec_sec, 0);
                    DataStructures.new_r_packet_struct newRow = emptyTag();

                    for (j = 0; j < header.num_rec; j++)
                    {
                        // Attaches every tag whose time is before this record's timestamp, keeping
                        // only the last such tag. Tag time is start + rec_idx × 500 ms + loc_delta
                        // × 100 ms, so rec_idx 3 with loc_delta 0.1 is start + 1.51 s. Record 3,
                        // at start + 2.0 s, is the first record past it.
                        while (v < header.num_tags)
                        {
                            bTime = nTime.AddMilliseconds(((r_packet[v].rec_idx * 500.0) + ((double)r_packet[v].loc_delta * 100.0)));
                            if (mainXAxis[j] > bTime)
                            {
                                copyTag(ref newRow, r_packet[v]);
                                v++;
                            }
                            else
                                break;
                        }

                        // Grade from the loaded arrays with the scaled limits.
                        recType = getRecordTypeFromData(j, warnVal, errorVal);

                        // The clock advances before printing, so the first row shows start + 0.5
                        // s, matching mainXAxis; it wraps at 24 hours.
                        tSec += 0.5F;
                        if (tSec >= 60.0F)
                        {
                            tSec = 0.0F;
                            tMin++;
                            if (tMin >= 60)
                            {
                                tMin = 0;
                                tHour++;
                                if (tHour >= 24)
                                    tHour = 0;
                            }
                        }

                        outFile.Write(string.Format("\"{0}\",{1:D2}:{2:D2}:{3:F1},", recType, tHour, tMin, tSec));

                        // The time-domain layout adds LRMS and uses the RMS arrays, which mode 5
                        // may have replaced; the standard layout prints LRMS in the RMS columns.
                        if (MainScreen.displayingTimeDomainFile)
                        {
                            outFile.Write(string.Format("{0:F2},{1:F2},{2:F2},{3:F2},{4:F2},{5:F2},{6:F2},{7:F2},{8:F2},{9:D3},{10:D3},{11:D3},{12:F2},{13:D3},{14:D3},{15:D3},",
                                xRMS[j], yRMS[j], zRMS[j], xLRMS[j], yLRMS[j], zLRMS[j], xPeak[j], yPeak[j], zPeak[j], (int)xFreq[j], (int)yFreq[j], (int)zFreq[j], tRMS[j], (int)xFreqN[j], (int)yFreqN[j], (int)zFreqN[j]));
                        }
                        else
                        {
                            outFile.Write(string.Format("{0:F2},{1:F2},{2:F2},{3:F2},{4:F2},{5:F2},{6:D3},{7:D3},{8:D3},{9:F2},{10:D3},{11:D3},{12:D3},",
                                xLRMS[j], yLRMS[j], zLRMS[j], xPeak[j], yPeak[j], zPeak[j], (int)xFreq[j], (int)yFreq[j], (int)zFreq[j], tRMS[j], (int)xFreqN[j], (int)yFreqN[j], (int)zFreqN[j]));
                        }

                        if (!tagIsEmpty(newRow))
                        {
                            switch (header.acq_mode)
                            {
                                case 243:  //muratec
                                case 250:
                                    string[] tmpStrArray;
                                    splitTagIntoStrings(newRow, out tmpStrArray);
                                    if (tmpStrArray.Length < 1)
                                        outFile.Write(",");
                                    else
                                        outFile.Write(string.Format("\"{0}\",", tmpStrArray[0]));
                                    if (tmpStrArray.Length < 2)
                                        outFile.Write(",");
                                    else
                                        outFile.Write(string.Format("\"{0}\",", tmpStrArray[1]));
                                    if (tmpStrArray.Length < 3)
                                        outFile.Write(",");
                                    else
                                        outFile.Write(string.Format("\"{0}\",", tmpStrArray[2]));
                                    outFile.Write(string.Format("\"\t{0}\",", convertByteArrayToString(newRow.tag)));
                                    break;
                                case 244:   //daifuku
                                case 251:
                                    outFile.Write(string.Format("\"\t{0}\",", convertByteArrayToString(newRow.tag)));
                                    break;
                                case 245:  //daifuku2
                                    DataProc.convertNewDFK(ref ndp, newRow);
                                    outFile.Write(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},",
                                        ndp.bcl, ndp.offset, ndp.speed, ndp.acs, ndp.f1, ndp.f2, ndp.r1, ndp.r2));
                                    break;
                            }
                        }
                        else
                        {
                            // Without a tag, empty columns keep the battery value aligned.
                            switch (header.acq_mode)
                            {
                                case 243:  //muratec
                                case 250:
                                    outFile.Write(",,,,");
                                    break;
                                case 244:   //daifuku
                                case 251:
                                    outFile.Write(",");
                                    break;
                                case 245:  //daifuku2
                                    outFile.Write(",,,,,,,,");
                                    break;
                            }
                        }
                        if (header.sw_ver >= 69 && header.red_mode != 0x05)
                            outFile.Write(string.Format("{0:F2}", batteryLevel[j]));
                        outFile.WriteLine();
                        // Reset so that a tag prints only on the row it was attached to.
                        newRow = emptyTag();
                    }
                    outFile.Close();
                }
                catch (Exception ex)
                {
                    string txstr = "File open error: " + tStr;
                    Logging.Log(txstr + " - " + ex.ToString());
                    Form errorDlg = new DLG_Error("File Error", "Unable to create file " + tStr, MessageBoxButtons.OK);
                    errorDlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Copies the current data file to newFname, replacing it. For mode 5 it also copies each
        /// companion file that exists, replacing the target's companions too.
        /// </summary>
        public static void saveFileAs(string newFname)
        {

            // The target is deleted first because the copy below does not overwrite.
            if (File.Exists(newFname))
                File.Delete(newFname);

            File.Copy(Configuration.config.dataFileName, newFname);
            // Companions are looked up under the RAW form of the data file name and copied under
            // the RAW form of the target name.
            if (header.red_mode == 5)
            {
                string rawFName;
                if (Configuration.config.dataFileName.Contains("RDU"))
                    rawFName = Configuration.config.dataFileName.Replace("RDU", "RAW");
                else
                    rawFName = Configuration.config.dataFileName;

                string newRawFName = newFname.Replace("RDU", "RAW");

                // Each companion name swaps the last three characters, e.g. M12.VIB gives M12.FFT;
                // companions that do not exist are skipped.
                string cName = rawFName.Substring(0, rawFName.Length - 3) + "FFT";
                string nName = newRawFName.Substring(0, newRawFName.Length - 3) + "FFT";
                if (File.Exists(cName))
                    File.Copy(cName, nName, true);

                cName = rawFName.Substring(0, rawFName.Length - 3) + "DAT";
                nName = newRawFName.Substring(0, newRawFName.Length - 3) + "DAT";
                if (File.Exists(cName))
                    File.Copy(cName, nName, true);


                cName = rawFName.Substring(0, rawFName.Length - 3) + "txt";
                nName = newRawFName.Substring(0, newRawFName.Length - 3) + "txt";
                if (File.Exists(cName))
                    File.Copy(cName, nName, true);

                cName = rawFName.Substring(0, rawFName.Length - 3) + "RMS";
                nName = newRawFName.Substring(0, newRawFName.Length - 3) + "RMS";
                if (File.Exists(cName))
                    File.Copy(cName, nName, true);

                cName = rawFName.Substring(0, rawFName.Length - 3) + "RAW";
                nName = newRawFName.Substring(0, newRawFName.Length - 3) + "RAW";
                if (File.Exists(cName))
                    File.Copy(cName, nName, true);

                // The legacy companion swaps the last four characters for -Legacy.DAT.
                cName = rawFName.Substring(0, rawFName.Length - 4) + "-Legacy.DAT";
                nName = newRawFName.Substring(0, newRawFName.Length - 4) + "-Legacy.DAT";
                if (File.Exists(cName))
                    File.Copy(cName, nName, true);
            }
        }

        /// <summary>
        /// After the user confirms, empties the top level of debugPath and copies diagnostic files
        /// into it: the configuration files, both upload files with their text dumps, yesterday's
        /// log, and .VIB, .TXT, .RAW and .CSV files created today or yesterday, then the current
        /// log. Cancelling changes nothing.
        /// </summary>
        public static void Create_debug_files()
        {
            Form errorDlg;

            string fName;
            string fName2;
            DateTime Today = DateTime.Now.ToLocalTime();
            DateTime Yesterday = Today.AddDays(-1);
            errorDlg = new DLG_Error("Create Debug Files", "Warning!  This operation will clear the " + Configuration.config.debugPath + " folder before creating new debug files.", MessageBoxButtons.OKCancel);
            DialogResult dRslt = errorDlg.ShowDialog();
            if (dRslt == DialogResult.OK)
            {
                DirectoryInfo di = new DirectoryInfo(Configuration.config.debugPath);

                // Only files in the folder itself are deleted; subfolders are kept.
                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                Logging.Log("Starting debug copy...");
                Logging.Log(Version.VERSION_STRING);
                //copy config files
                Logging.Log("Copying .CFG Files to Debug Folder...");
                fName = Path.Combine(Configuration.workingDir, "Settings.cfg");
                fName2 = Path.Combine(Configuration.config.debugPath, "settings.cfg");
                if (File.Exists(fName))
                    File.Copy(fName, fName2);

                fName = Path.Combine(Configuration.workingDir, "System.cfg");
                fName2 = Path.Combine(Configuration.config.debugPath, "system.cfg");
                if (File.Exists(fName))
                    File.Copy(fName, fName2);

                Logging.Log("Copying Upload .RAW and .TXT Files to Debug Folder...");
                // The .TXT companion of each upload file is found by replacing .RAW in its name.
                fName = Proc.lp1.upload_fname;
                fName2 = Path.Combine(Configuration.config.debugPath, "LP1_UPLOAD.RAW");
                if (File.Exists(fName))
                    File.Copy(fName, fName2);

                fName = fName.Replace(".RAW", ".TXT");
                fName2 = fName2.Replace(".RAW", ".TXT");
                if (File.Exists(fName))
                    File.Copy(fName, fName2);


                bool compatFile = true;

                fName = Proc.lp2.upload_fname;
                fName2 = Path.Combine(Configuration.config.debugPath, "LP2_UPLOAD.RAW");
                if (File.Exists(fName))
                    File.Copy(fName, fName2);

                fName = fName.Replace(".RAW", ".TXT");
                fName2 = fName2.Replace(".RAW", ".TXT");
                if (File.Exists(fName))
                    File.Copy(fName, fName2);


                //copy log files - from yesterday so log file is complete
                Logging.Log("Copying yesterday's log file to Debug Folder...");
                // The log name joins tool_sn, a hyphen, the date as yyyyMMdd and .log.
                fName = Path.Combine(Logging.logFileFolder, $"{Configuration.config.tool_sn}-{Yesterday.ToString("yyyyMMdd")}.log");
                fName2 = Path.Combine(Configuration.config.debugPath, Path.GetFileName(fName));
                if (File.Exists(fName))
                    File.Copy(fName, fName2);

                //copy todays reduced files
                try
                {
                    Logging.Log("Copying today's and yesterday's reduced data files to Debug Folder...");
                    di = new DirectoryInfo(Configuration.config.reducedPath);
                    // These copies do not overwrite, so a name already present in the folder
                    // throws, and the catch ends the rest of this file group.
                    foreach (FileInfo file in di.GetFiles("*.VIB"))
                    {
                        {
                            FileInfo fi = file;
                            // The Date comparison alone decides: a file created today or yesterday
                            // always passes the year and month tests as well.
                            if ((fi.CreationTime.Year == Today.Year || fi.CreationTime.Year == Yesterday.Year) &&
                                (fi.CreationTime.Month == Today.Month || fi.CreationTime.Month == Yesterday.Month) &&
                                ((fi.CreationTime.Date == Today.Date || fi.CreationTime.Date == Yesterday.Date)))
                            {
                                fName = fi.FullName;
                                fName2 = Path.Combine(Configuration.config.debugPath, Path.GetFileName(fName));
                                Logging.Log("Copying " + fName);
                                if (File.Exists(fName))
                                    File.Copy(fName, fName2);
                            }
                        }
                    }
                }
                catch { }

                //copy yesterdays txt files
                try
                {
                    Logging.Log("Copying today's and yesterday's text files to Debug Folder...");
                    di = new DirectoryInfo(Configuration.config.rawPath);
                    foreach (FileInfo file in di.GetFiles("*.TXT"))
                    {
                        {
                            FileInfo fi = file;
                            if ((fi.CreationTime.Year == Today.Year || fi.CreationTime.Year == Yesterday.Year) &&
                                (fi.CreationTime.Month == Today.Month || fi.CreationTime.Month == Yesterday.Month) &&
                                ((fi.CreationTime.Date == Today.Date || fi.CreationTime.Date == Yesterday.Date)))
                            {
                                fName = fi.FullName;
                                fName2 = Path.Combine(Configuration.config.debugPath, Path.GetFileName(fName));
                                Logging.Log("Copying " + fName);
                                if (File.Exists(fName))
                                    File.Copy(fName, fName2);
                            }
                        }
                    }

                }
                catch { };

                try
                {
                    Logging.Log("Copying today's and yesterday's raw files to Debug Folder...");
                    di = new DirectoryInfo(Configuration.config.rawPath);
                    foreach (FileInfo file in di.GetFiles("*.RAW"))
                    {
                        {
                            FileInfo fi = file;
                            if ((fi.CreationTime.Year == Today.Year || fi.CreationTime.Year == Yesterday.Year) &&
                                (fi.CreationTime.Month == Today.Month || fi.CreationTime.Month == Yesterday.Month) &&
                                ((fi.CreationTime.Date == Today.Date || fi.CreationTime.Date == Yesterday.Date)))
                            {
                                fName = fi.FullName;
                                fName2 = Path.Combine(Configuration.config.debugPath, Path.GetFileName(fName));
                                Logging.Log("Copying " + fName);
                                if (File.Exists(fName))
                                    File.Copy(fName, fName2);
                            }
                        }
                    }

                }
                catch { };

                try
                {
                    Logging.Log("Copying today's and yesterday's CSV files to Debug Folder...");
                    di = new DirectoryInfo(Configuration.config.csvPath);
                    // CSV files are searched in all subfolders but copied flat, so a second file
                    // with the same name ends this group.
                    foreach (FileInfo file in di.GetFiles("*.CSV", SearchOption.AllDirectories))
                    {
                        {
                            FileInfo fi = file;
                            if ((fi.CreationTime.Year == Today.Year || fi.CreationTime.Year == Yesterday.Year) &&
                                (fi.CreationTime.Month == Today.Month || fi.CreationTime.Month == Yesterday.Month) &&
                                ((fi.CreationTime.Date == Today.Date || fi.CreationTime.Date == Yesterday.Date)))
                            {
                                fName = fi.FullName;
                                fName2 = Path.Combine(Configuration.config.debugPath, Path.GetFileName(fName));
                                Logging.Log("Copying " + fName);
                                if (File.Exists(fName))
                                    File.Copy(fName, fName2);
                            }
                        }
                    }

                }
                catch { };

                // Copied outside any try, so a failure here propagates to the caller.
                fName = Logging.logFileName;
                fName2 = Path.Combine(Configuration.config.debugPath, Path.GetFileName(fName));
                if (File.Exists(fName))
                    File.Copy(fName, fName2);

                errorDlg = new DLG_Error("Debug Status", "Debug Files have been copied.", MessageBoxButtons.OK);
                errorDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Grades one loaded record as V, W or E using the current display mode. A later axis can
        /// raise the result but never lowers an E to a W.
        /// </summary>
        public static string getRecordTypeFromData(uint rec_num, double wLimit, double eLimit)
        {
            string recType = "V";
            if (Configuration.config.display_rms)
            {
                // For a time-domain file both RMS and LRMS are tested. Limits are exclusive, so a
                // value equal to eLimit counts only as a warning, and only if it is above wLimit.
                if (MainScreen.displayingTimeDomainFile)
                {
                    if ((xRMS[rec_num] > eLimit ||
                        xLRMS[rec_num] > eLimit))
                        recType = "E";
                    else if ((xRMS[rec_num] > wLimit ||
                        xLRMS[rec_num] > wLimit))
                        recType = "W";

                    if (yRMS[rec_num] > eLimit || yLRMS[rec_num] > eLimit)
                        recType = "E";
                    else if (recType != "E" && (yRMS[rec_num] > wLimit || yLRMS[rec_num] > wLimit))
                        recType = "W";
                    if ((zRMS[rec_num] > eLimit || zLRMS[rec_num] > eLimit))
                        recType = "E";
                    else if (recType != "E" && (zRMS[rec_num] > wLimit || zLRMS[rec_num] > wLimit))
                        recType = "W";
                }
                else
                {
                    // Otherwise only the RMS arrays are tested. With wLimit 0.25 and eLimit 0.5,
                    // axes 0.3, 0.6 and 0.3 give W, then E, and the result stays E.
                    if ((xRMS[rec_num] > eLimit))
                        recType = "E";
                    else if ((xRMS[rec_num] > wLimit))
                        recType = "W";
                    if ((yRMS[rec_num] > eLimit))
                        recType = "E";
                    else if (recType != "E" && (yRMS[rec_num] > wLimit))
                        recType = "W";
                    if ((zRMS[rec_num] > eLimit))
                        recType = "E";
                    else if (recType != "E" && (zRMS[rec_num] > wLimit))
                        recType = "W";
                }
            }
            else if (Configuration.config.display_peak)
            {
                // Peak arrays hold the low byte already scaled, so they are compared with the
                // limits directly.
                if (xPeak[rec_num] > eLimit)
                    recType = "E";
                else if (xPeak[rec_num] > wLimit)
                    recType = "W";
                if (yPeak[rec_num] > eLimit)
                    recType = "E";
                else if (recType != "E" && yPeak[rec_num] > wLimit)
                    recType = "W";
                if (zPeak[rec_num] > eLimit)
                    recType = "E";
                else if (recType != "E" && zPeak[rec_num] > wLimit)
                    recType = "W";
            }
            else if (Configuration.config.display_trms)
            {
                // True RMS is a single value, so one test decides.
                if (tRMS[rec_num] > eLimit)
                    recType = "E";
                else if (tRMS[rec_num] > wLimit)
                    recType = "W";
            }
            return recType;
        }

        /// <summary>
        /// Grades one CSV row from already scaled values: any axis over the warning limit gives W,
        /// then any axis over the error limit gives E. Limits are the configured values divided by
        /// 100 and are exclusive. With rms_error 50 (0.5), RMS {0.2, 0.3, 0.6} gives E, and {0.2,
        /// 0.5, 0.3} with rms_warning 25 gives W.
        /// </summary>
        public static string getRecordType(double[] RMS, double[] PEAK, double tRMS)
        {
            byte i;
            string recType = "V";
            if (Configuration.config.display_rms)
            {
                double warningLimit = (double)Configuration.config.rms_warning / 100.0;
                double errorLimit = (double)Configuration.config.rms_error / 100.0;
                for (i = 0; i < 3; i++)
                {
                    if (RMS[i] > warningLimit)
                    {
                        recType = "W";
                        break;
                    }
                }
                for (i = 0; i < 3; i++)
                {
                    if (RMS[i] > errorLimit)
                    {
                        recType = "E";
                        break;
                    }
                }
            }
            else if (Configuration.config.display_peak)
            {
                double warningLimit = (double)Configuration.config.peak_warning / 100.0;
                double errorLimit = (double)Configuration.config.peak_error / 100.0;
                for (i = 0; i < 3; i++)
                {
                    if (PEAK[i] > warningLimit)
                    {
                        recType = "W";
                        break;
                    }
                }
                for (i = 0; i < 3; i++)
                {
                    if (PEAK[i] > errorLimit)
                    {
                        recType = "E";
                        break;
                    }
                }
            }
            else if (Configuration.config.display_trms)
            {
                double warningLimit = (double)Configuration.config.trms_warning / 100.0;
                double errorLimit = (double)Configuration.config.trms_error / 100.0;
                if (tRMS > warningLimit)
                    recType = "W";
                if (tRMS > errorLimit)
                    recType = "E";
            }
            return recType;
        }


        /// <summary>
        /// Recounts warnings and errors from the loaded arrays, replacing the upload counts. An
        /// error on any axis is checked before any warning, so a record with a warning on X and an
        /// error on Y counts as an error.
        /// </summary>
        public static void Count_warnings_and_errors()
        {
            uint i;
            double error = 0, warning = 0;


            Proc.num_uploaded_errors = 0;
            Proc.num_uploaded_warnings = 0;
            // Limits are scaled by 1/100 to the array units; with no display mode both stay 0 and
            // no record is counted.
            if (Configuration.config.display_rms)
            {
                error = ((double)Configuration.config.rms_error / 100.0);
                warning = ((double)Configuration.config.rms_warning / 100.0);
            }
            else if (Configuration.config.display_peak)
            {
                error = ((double)Configuration.config.peak_error / 100.0);
                warning = ((double)Configuration.config.peak_warning / 100.0);
            }
            else if (Configuration.config.display_trms)
            {
                error = ((double)Configuration.config.trms_error / 100.0);
                warning = ((double)Configuration.config.trms_warning / 100.0);
            }
            for (i = 0; i < header.num_rec; i++)
            {
                // RMS mode tests both RMS and LRMS on each axis. Limits are exclusive here, while
                // Process_reduced_data_record counts a value equal to the limit.
                if (Configuration.config.display_rms)
                {
                    if (xRMS[i] > error || xLRMS[i] > error)
                    {
                        Proc.num_uploaded_errors++;
                    }
                    else if (yRMS[i] > error || yLRMS[i] > error)
                    {
                        Proc.num_uploaded_errors++;
                    }
                    else if (zRMS[i] > error || zLRMS[i] > error)
                    {
                        Proc.num_uploaded_errors++;
                    }
                    else if (xRMS[i] > warning || xLRMS[i] > warning)
                    {
                        Proc.num_uploaded_warnings++;
                    }
                    else if (yRMS[i] > warning || yLRMS[i] > warning)
                    {
                        Proc.num_uploaded_warnings++;
                    }
                    else if (zRMS[i] > warning || zLRMS[i] > warning)
                    {
                        Proc.num_uploaded_warnings++;
                    }
                    else
                    {
                    }
                }
                else if (Configuration.config.display_peak)
                {
                    // Peak arrays hold only the low byte, as scaled by GetLastDataSet.
                    if ((xPeak[i]) > error)
                    {
                        Proc.num_uploaded_errors++;
                    }
                    else if ((yPeak[i]) > error)
                    {
                        Proc.num_uploaded_errors++;
                    }
                    else if ((zPeak[i]) > error)
                    {
                        Proc.num_uploaded_errors++;
                    }
                    else if ((xPeak[i]) > warning)
                    {
                        Proc.num_uploaded_warnings++;
                    }
                    else if ((yPeak[i]) > warning)
                    {
                        Proc.num_uploaded_warnings++;
                    }
                    else if ((zPeak[i]) > warning)
                    {
                        Proc.num_uploaded_warnings++;
                    }
                    else
                    {
                    }
                }
                else if (Configuration.config.display_trms)
                {
                    if (tRMS[i] > error)
                        Proc.num_uploaded_errors++;
                    else if (tRMS[i] > warning)
                        Proc.num_uploaded_warnings++;
                }
            }
        }

        /// <summary>
        /// Copies the text header lines of a raw or legacy file to outFile and to the text dump,
        /// filling hdr from fixed positions. It reads 14 lines, or 11 when the eleventh is empty,
        /// in which case default calibration lines are written instead. It leaves inFile just after
        /// the header lines and sets oldVibData.
        /// </summary>
        public static void processHeaderTranslation(ref BinaryReader inFile, ref BinaryWriter outFile, ref StreamWriter txtFile, ref DataStructures.h_packet_struct hdr)
        {
            byte[] oTag;
            string txstr;

            oTag = DataProc.readBinaryString(ref inFile);
            // A first line longer than 42 bytes has its serial at 38–41; bytes 39–42 are moved two
            // places left to 37–40 and the last two bytes are dropped, so a 50-byte line is
            // written as 48. Shorter lines are written unchanged, with a three-character serial at
            // 37.
            if (oTag.Length > 42)
            {
                txstr = Encoding.ASCII.GetString(oTag);
                txtFile.WriteLine(txstr);
                txstr = Encoding.ASCII.GetString(oTag, 38, 4);
                UInt16.TryParse(txstr, out hdr.sn);
                oTag[37] = oTag[39];
                oTag[38] = oTag[40];
                oTag[39] = oTag[41];
                oTag[40] = oTag[42];
                txstr = Encoding.ASCII.GetString(oTag, 0, oTag.Length - 2);
                outFile.Write(oTag, 0, oTag.Length - 2);
                outFile.Write('\n');

            }
            else
            {
                outFile.Write(oTag, 0, oTag.Length);
                outFile.Write('\n');
                txstr = Encoding.ASCII.GetString(oTag);
                txtFile.WriteLine(txstr);
                txstr = Encoding.ASCII.GetString(oTag, 37, 3);
                UInt16.TryParse(txstr, out hdr.sn);
            }
            oTag = DataProc.readBinaryString(ref inFile);
            outFile.Write(oTag, 0, oTag.Length);
            outFile.Write('\n');
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            outFile.Write(oTag, 0, oTag.Length);
            outFile.Write('\n');
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);

            // Date and time come from the third line, at the same positions as in
            // Create_reduced_data_file.
            txstr = Encoding.ASCII.GetString(oTag, 11, 2);
            byte.TryParse(txstr, out hdr.rec_month);
            txstr = Encoding.ASCII.GetString(oTag, 14, 2);
            byte.TryParse(txstr, out hdr.rec_day);
            txstr = Encoding.ASCII.GetString(oTag, 8, 2);
            byte.TryParse(txstr, out hdr.rec_year);
            txstr = Encoding.ASCII.GetString(oTag, 17, 2);
            byte.TryParse(txstr, out hdr.rec_hour);
            txstr = Encoding.ASCII.GetString(oTag, 20, 2);
            byte.TryParse(txstr, out hdr.rec_min);
            txstr = Encoding.ASCII.GetString(oTag, 23, 2);
            byte.TryParse(txstr, out hdr.rec_sec);
            oTag = DataProc.readBinaryString(ref inFile);
            outFile.Write(oTag, 0, oTag.Length);
            outFile.Write('\n');
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            outFile.Write(oTag, 0, oTag.Length);
            outFile.Write('\n');
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            // Version from characters 22 and 24 of the fifth line, e.g. '7' and '9' give 79.
            txstr = Encoding.ASCII.GetString(oTag, 22, 1) + Encoding.ASCII.GetString(oTag, 24, 1);
            byte.TryParse(txstr, out hdr.sw_ver);
            oTag = DataProc.readBinaryString(ref inFile);
            outFile.Write(oTag, 0, oTag.Length);
            outFile.Write('\n');
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            // When the sixth line's second byte is 109, the threshold is parsed as four hex
            // characters at 15; otherwise it defaults to 3.
            if (oTag[1] == 109)
            {
                txstr = Encoding.ASCII.GetString(oTag, 15, 4);
                byte.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.amp_thresh);
            }
            else
                hdr.amp_thresh = 0x03;
            oTag = DataProc.readBinaryString(ref inFile);
            outFile.Write(oTag, 0, oTag.Length);
            outFile.Write('\n');
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            outFile.Write(oTag, 0, oTag.Length);
            outFile.Write('\n');
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            outFile.Write(oTag, 0, oTag.Length);
            outFile.Write('\n');
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            oTag = DataProc.readBinaryString(ref inFile);
            outFile.Write(oTag, 0, oTag.Length);
            outFile.Write('\n');
            txstr = Encoding.ASCII.GetString(oTag);
            txtFile.WriteLine(txstr);
            // Characters 26–29 of the tenth line read 1000 for the old sample format.
            txstr = Encoding.ASCII.GetString(oTag, 26, 4);
            if (txstr == "1000")
                oldVibData = true;
            else
                oldVibData = false;
            oTag = DataProc.readBinaryString(ref inFile);
            // A non-empty eleventh line starts three calibration lines, with offset and
            // sensitivity as hex at 37 and 45.
            if (oTag.Length != 0)
            {
                outFile.Write(oTag, 0, oTag.Length);
                outFile.Write('\n');
                txstr = Encoding.ASCII.GetString(oTag);
                txtFile.WriteLine(txstr);
                txstr = Encoding.ASCII.GetString(oTag, 37, 4);
                UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.x_offset);
                txstr = Encoding.ASCII.GetString(oTag, 45, 4);
                UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.x_sens);
                oTag = DataProc.readBinaryString(ref inFile);
                // Byte 16 is copied over byte 20 of the y and z lines before they are written.
                oTag[20] = oTag[16];
                outFile.Write(oTag, 0, oTag.Length);
                outFile.Write('\n');
                txstr = Encoding.ASCII.GetString(oTag);
                txtFile.WriteLine(txstr);
                txstr = Encoding.ASCII.GetString(oTag, 37, 4);
                UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.y_offset);
                txstr = Encoding.ASCII.GetString(oTag, 45, 4);
                UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.y_sens);
                oTag = DataProc.readBinaryString(ref inFile);
                oTag[20] = oTag[16];
                outFile.Write(oTag, 0, oTag.Length);
                outFile.Write('\n');
                txstr = Encoding.ASCII.GetString(oTag);
                txtFile.WriteLine(txstr);
                txstr = Encoding.ASCII.GetString(oTag, 37, 4);
                UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.z_offset);
                txstr = Encoding.ASCII.GetString(oTag, 45, 4);
                UInt16.TryParse(txstr, System.Globalization.NumberStyles.HexNumber, null, out hdr.z_sens);
                oTag = DataProc.readBinaryString(ref inFile);
                outFile.Write(oTag, 0, oTag.Length);
                outFile.Write('\n');
                txstr = Encoding.ASCII.GetString(oTag);
                txtFile.WriteLine(txstr);

            }
            else
            {
                // Without calibration lines the defaults are 0x9C4 = 2500 and 0x1F4 = 500. Three
                // transform lines stating them are written, followed by a blank line.
                hdr.x_offset = 0x9c4;
                hdr.y_offset = 0x9c4;
                hdr.z_offset = 0x9c4;
                hdr.x_sens = 0x1f4;
                hdr.y_sens = 0x1f4;
                hdr.z_sens = 0x1f4;
                txstr = string.Format("Data:Transform=\"X:((X*1000*5/1024)-0x{0:X4})/0x{1:X4}\"\n", hdr.x_offset, hdr.x_sens);
                oTag = Encoding.ASCII.GetBytes(txstr);
                outFile.Write(oTag, 0, oTag.Length);
                txtFile.Write(txstr);
                txstr = string.Format("Data:Transform=\"Y:((X*1000*5/1024)-0x{0:X4})/0x{1:X4}\"\n", hdr.y_offset, hdr.y_sens);
                oTag = Encoding.ASCII.GetBytes(txstr);
                outFile.Write(oTag, 0, oTag.Length);
                txtFile.Write(txstr);
                txstr = string.Format("Data:Transform=\"Z:((X*1000*5/1024)-0x{0:X4})/0x{1:X4}\"\n", hdr.z_offset, hdr.z_sens);
                oTag = Encoding.ASCII.GetBytes(txstr);
                outFile.Write(oTag, 0, oTag.Length);
                txtFile.Write(txstr);
                txstr = string.Format("\n");
                oTag = Encoding.ASCII.GetBytes(txstr);
                outFile.Write(oTag, 0, oTag.Length);

            }
        }

        /// <summary>
        /// Writes the binary header in a fixed order, with a zero spare word before the counts.
        /// readHeader and reWriteHeader use the same order, so a field added here must be added
        /// there too.
        /// </summary>
        public static void writeHeader(ref BinaryWriter fp, DataStructures.h_packet_struct h)
        {
            fp.Write(h.hdr_format);
            fp.Write(h.sn);
            fp.Write(h.sw_ver);
            fp.Write(h.red_mode);
            fp.Write(h.amp_thresh);
            fp.Write(h.acq_mode);
            fp.Write(h.rec_month);
            fp.Write(h.rec_day);
            fp.Write(h.rec_year);
            fp.Write(h.rec_hour);
            fp.Write(h.rec_min);
            fp.Write(h.rec_sec);
            fp.Write(h.x_offset);
            fp.Write(h.x_sens);
            fp.Write(h.y_offset);
            fp.Write(h.y_sens);
            fp.Write(h.z_offset);
            fp.Write(h.z_sens);
            // The spare word keeps the counts at the offsets readHeader expects.
            ushort unused = 0;
            fp.Write(unused);
            fp.Write(h.num_rec);
            fp.Write(h.num_tags);
        }

        /// <summary>
        /// Opens the existing file without truncating it and overwrites only the header bytes with
        /// the final values; the records after the header are untouched. Any failure is swallowed,
        /// which leaves the placeholder header in place.
        /// </summary>
        public static void reWriteHeader(string fName, DataStructures.h_packet_struct h)
        {
            try
            {
                BinaryWriter outfile = new BinaryWriter(File.Open(fName, FileMode.Open, FileAccess.ReadWrite));
                outfile.Write(h.hdr_format);
                outfile.Write(h.sn);
                outfile.Write(h.sw_ver);
                outfile.Write(h.red_mode);
                outfile.Write(h.amp_thresh);
                outfile.Write(h.acq_mode);
                outfile.Write(h.rec_month);
                outfile.Write(h.rec_day);
                outfile.Write(h.rec_year);
                outfile.Write(h.rec_hour);
                outfile.Write(h.rec_min);
                outfile.Write(h.rec_sec);
                outfile.Write(h.x_offset);
                outfile.Write(h.x_sens);
                outfile.Write(h.y_offset);
                outfile.Write(h.y_sens);
                outfile.Write(h.z_offset);
                outfile.Write(h.z_sens);
                ushort unused = 0;
                outfile.Write(unused);
                outfile.Write(h.num_rec);
                outfile.Write(h.num_tags);
                outfile.Close();
            }
            catch { }
        }

        /// <summary>
        /// Reads the new layout, including the format word, and discards the spare word.
        /// </summary>
        public static void readHeader(ref BinaryReader fp, ref DataStructures.h_packet_struct h)
        {
            h.hdr_format = fp.ReadUInt16();
            h.sn = fp.ReadUInt16();
            h.sw_ver = fp.ReadByte();
            h.red_mode = fp.ReadByte();
            h.amp_thresh = fp.ReadByte();
            h.acq_mode = fp.ReadByte();
            h.rec_month = fp.ReadByte();
            h.rec_day = fp.ReadByte();
            h.rec_year = fp.ReadByte();
            h.rec_hour = fp.ReadByte();
            h.rec_min = fp.ReadByte();
            h.rec_sec = fp.ReadByte();
            h.x_offset = fp.ReadUInt16();
            h.x_sens = fp.ReadUInt16();
            h.y_offset = fp.ReadUInt16();
            h.y_sens = fp.ReadUInt16();
            h.z_offset = fp.ReadUInt16();
            h.z_sens = fp.ReadUInt16();
            ushort unused = fp.ReadUInt16();
            h.num_rec = fp.ReadUInt32();
            h.num_tags = fp.ReadUInt32();
        }

        /// <summary>
        /// Old layout: no format word, no spare word, and a 16-bit tag count instead of a 32-bit
        /// one.
        /// </summary>
        public static void readOldHeader(ref BinaryReader fp, ref DataStructures.old_h_packet_struct h)
        {
            h.sn = fp.ReadUInt16();
            h.sw_ver = fp.ReadByte();
            h.red_mode = fp.ReadByte();
            h.amp_thresh = fp.ReadByte();
            h.acq_mode = fp.ReadByte();
            h.rec_month = fp.ReadByte();
            h.rec_day = fp.ReadByte();
            h.rec_year = fp.ReadByte();
            h.rec_hour = fp.ReadByte();
            h.rec_min = fp.ReadByte();
            h.rec_sec = fp.ReadByte();
            h.x_offset = fp.ReadUInt16();
            h.x_sens = fp.ReadUInt16();
            h.y_offset = fp.ReadUInt16();
            h.y_sens = fp.ReadUInt16();
            h.z_offset = fp.ReadUInt16();
            h.z_sens = fp.ReadUInt16();
            h.num_rec = fp.ReadUInt32();
            h.num_tags = fp.ReadUInt16();
        }

        /// <summary>
        /// Copies every old field and sets the format word to 65535, so later code treats the
        /// header as the new layout.
        /// </summary>
        public static void mapOldHeaderToNew(ref DataStructures.h_packet_struct newH, DataStructures.old_h_packet_struct oldH)
        {
            newH.hdr_format = 65535;
            newH.sn = oldH.sn;
            newH.sw_ver = oldH.sw_ver;
            newH.red_mode = oldH.red_mode;
            newH.amp_thresh = oldH.amp_thresh;
            newH.acq_mode = oldH.acq_mode;
            newH.rec_month = oldH.rec_month;
            newH.rec_day = oldH.rec_day;
            newH.rec_year = oldH.rec_year;
            newH.rec_hour = oldH.rec_hour;
            newH.rec_min = oldH.rec_min;
            newH.rec_sec = oldH.rec_sec;
            newH.x_offset = oldH.x_offset;
            newH.x_sens = oldH.x_sens;
            newH.y_offset = oldH.y_offset;
            newH.y_sens = oldH.y_sens;
            newH.z_offset = oldH.z_offset;
            newH.z_sens = oldH.z_sens;
            newH.num_rec = oldH.num_rec;
            newH.num_tags = oldH.num_tags;
        }

        /// <summary>
        /// Reads 32 bytes: the index (4), loc_delta as a float (4), the tag (16) and eight single
        /// bytes. writeNewLocPacket writes the same order.
        /// </summary>
        public static void readNewLocPacket(ref BinaryReader fp, ref DataStructures.new_r_packet_struct r)
        {
            r.rec_idx = (uint)fp.ReadUInt32();
            r.loc_delta = fp.ReadSingle();
            r.tag = fp.ReadBytes(16);
            r.amhs_packet_num = fp.ReadByte();
            r.amhs_idle_level = fp.ReadByte();
            r.vib_rx_level = fp.ReadByte();
            r.amhs_version = fp.ReadByte();
            r.msb_mac = fp.ReadByte();
            r.lsb_mac = fp.ReadByte();
            r.vib_packet_num = fp.ReadByte();
            r.tagType = fp.ReadByte();
        }

        /// <summary>
        /// Writes the fields in readNewLocPacket's order. Only the first 16 tag bytes are written,
        /// so tag must hold at least 16 bytes.
        /// </summary>
        public static void writeNewLocPacket(ref BinaryWriter fp, DataStructures.new_r_packet_struct r)
        {
            fp.Write(r.rec_idx);
            fp.Write(r.loc_delta);
            fp.Write(r.tag, 0, 16);
            fp.Write(r.amhs_packet_num);
            fp.Write(r.amhs_idle_level);
            fp.Write(r.vib_rx_level);
            fp.Write(r.amhs_version);
            fp.Write(r.msb_mac);
            fp.Write(r.lsb_mac);
            fp.Write(r.vib_packet_num);
            fp.Write(r.tagType);
        }

        /// <summary>
        /// Short 28-byte form without the MAC, packet number and tag type bytes; the fields it does
        /// not read keep whatever the struct already held.
        /// </summary>
        public static void readLocPacket(ref BinaryReader fp, ref DataStructures.new_r_packet_struct r)
        {
            r.rec_idx = (uint)fp.ReadUInt32();
            r.loc_delta = fp.ReadSingle();
            r.tag = fp.ReadBytes(16);
            r.amhs_packet_num = fp.ReadByte();
            r.amhs_idle_level = fp.ReadByte();
            r.vib_rx_level = fp.ReadByte();
            r.amhs_version = fp.ReadByte();
        }

        /// <summary>
        /// Mirrors readLocPacket's order.
        /// </summary>
        public static void writeLocPacket(ref BinaryWriter fp, DataStructures.new_r_packet_struct r)
        {
            fp.Write(r.rec_idx);
            fp.Write(r.loc_delta);
            fp.Write(r.tag, 0, 16);
            fp.Write(r.amhs_packet_num);
            fp.Write(r.amhs_idle_level);
            fp.Write(r.vib_rx_level);
            fp.Write(r.amhs_version);
        }

        /// <summary>
        /// 23-byte form used in time-domain files: no index, loc_delta or tag type.
        /// </summary>
        public static void readTDLocPacket(ref BinaryReader fp, ref DataStructures.new_r_packet_struct r)
        {
            r.tag = fp.ReadBytes(16);
            r.amhs_packet_num = fp.ReadByte();
            r.amhs_idle_level = fp.ReadByte();
            r.vib_rx_level = fp.ReadByte();
            r.amhs_version = fp.ReadByte();
            r.msb_mac = fp.ReadByte();
            r.lsb_mac = fp.ReadByte();
            r.vib_packet_num = fp.ReadByte();
        }

        /// <summary>
        /// Mirrors readTDLocPacket's order.
        /// </summary>
        public static void writeTDLocPacket(ref BinaryWriter fp, DataStructures.new_r_packet_struct r)
        {
            fp.Write(r.tag, 0, 16);
            fp.Write(r.amhs_packet_num);
            fp.Write(r.amhs_idle_level);
            fp.Write(r.vib_rx_level);
            fp.Write(r.amhs_version);
            fp.Write(r.msb_mac);
            fp.Write(r.lsb_mac);
            fp.Write(r.vib_packet_num);
        }

        /// <summary>
        /// Ten words (20 bytes) with no record index, as found in raw upload files; rec_idx keeps
        /// its old value.
        /// </summary>
        public static void readDataValues(ref BinaryReader fp, ref DataStructures.d_packet_struct d)
        {
            d.xRMS = fp.ReadUInt16();
            d.yRMS = fp.ReadUInt16();
            d.zRMS = fp.ReadUInt16();
            d.xPeak = fp.ReadUInt16();
            d.yPeak = fp.ReadUInt16();
            d.zPeak = fp.ReadUInt16();
            d.xFreq = fp.ReadUInt16();
            d.yFreq = fp.ReadUInt16();
            d.zFreq = fp.ReadUInt16();
            d.tRMS = fp.ReadUInt16();
        }

        /// <summary>
        /// 24 bytes: a 32-bit record index followed by the ten words in readDataValues' order.
        /// </summary>
        public static void readDataPacket(ref BinaryReader fp, ref DataStructures.d_packet_struct d)
        {
            d.rec_idx = fp.ReadUInt32();
            d.xRMS = fp.ReadUInt16();
            d.yRMS = fp.ReadUInt16();
            d.zRMS = fp.ReadUInt16();
            d.xPeak = fp.ReadUInt16();
            d.yPeak = fp.ReadUInt16();
            d.zPeak = fp.ReadUInt16();
            d.xFreq = fp.ReadUInt16();
            d.yFreq = fp.ReadUInt16();
            d.zFreq = fp.ReadUInt16();
            d.tRMS = fp.ReadUInt16();
        }

        /// <summary>
        /// Mirrors readDataPacket, index first.
        /// </summary>
        public static void writeDataPacket(ref BinaryWriter fp, DataStructures.d_packet_struct d)
        {
            fp.Write(d.rec_idx);
            fp.Write(d.xRMS);
            fp.Write(d.yRMS);
            fp.Write(d.zRMS);
            fp.Write(d.xPeak);
            fp.Write(d.yPeak);
            fp.Write(d.zPeak);
            fp.Write(d.xFreq);
            fp.Write(d.yFreq);
            fp.Write(d.zFreq);
            fp.Write(d.tRMS);
        }

        /// <summary>
        /// Returns a zeroed packet with a 16-byte tag, so copyTag can copy into it and tagIsEmpty
        /// reports it as empty.
        /// </summary>
        public static DataStructures.new_r_packet_struct emptyTag()
        {
            DataStructures.new_r_packet_struct tagRow = new DataStructures.new_r_packet_struct();
            tagRow.tag = new byte[16];
            return tagRow;
        }

        /// <summary>
        /// True only when every field and all 16 tag bytes are zero, except that loc_delta counts
        /// as empty whenever it is not positive, so a loc_delta of -0.1 alone does not make a tag
        /// non-empty.
        /// </summary>
        public static bool tagIsEmpty(DataStructures.new_r_packet_struct t)
        {
            if (t.rec_idx != 0)
                return false;
            if (t.loc_delta > 0)
                return false;
            for (int i = 0; i < 16; i++)
                if (t.tag[i] > 0)
                    return false;
            if (t.amhs_packet_num > 0)
                return false;
            if (t.amhs_idle_level > 0)
                return false;
            if (t.vib_rx_level > 0)
                return false;
            if (t.amhs_version > 0)
                return false;
            if (t.msb_mac > 0)
                return false;
            if (t.lsb_mac > 0)
                return false;
            if (t.vib_packet_num > 0)
                return false;
            if (t.tagType > 0)
                return false;
            return true;
        }

        /// <summary>
        /// Copies field by field and copies the tag bytes into the destination's own array. Both
        /// arrays must hold at least 16 bytes, and later changes to the source array do not show in
        /// the copy.
        /// </summary>
        public static void copyTag(ref DataStructures.new_r_packet_struct destTag, DataStructures.new_r_packet_struct srcTag)
        {
            destTag.rec_idx = srcTag.rec_idx;
            destTag.loc_delta = srcTag.loc_delta;
            Array.Copy(srcTag.tag, destTag.tag, 16);
            destTag.amhs_packet_num = srcTag.amhs_packet_num;
            destTag.amhs_idle_level = srcTag.amhs_idle_level;
            destTag.vib_rx_level = srcTag.vib_rx_level;
            destTag.amhs_version = srcTag.amhs_version;
            destTag.msb_mac = srcTag.msb_mac;
            destTag.lsb_mac = srcTag.lsb_mac;
            destTag.vib_packet_num = srcTag.vib_packet_num;
            destTag.tagType = srcTag.tagType;
        }

        /// <summary>
        /// Decodes the tag as ASCII and splits it on commas, so A1,M2,35 gives three parts. On an
        /// exception it returns false with a single empty string.
        /// </summary>
        public static bool splitTagIntoStrings(DataStructures.new_r_packet_struct t, out string[] sArray)
        {
            sArray = new string[1];
            sArray[0] = "";
            try
            {
                string tStr = Encoding.ASCII.GetString(t.tag);
                sArray = tStr.Split(',');
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Finds the first zero byte anywhere in tag and replaces it and the following bytes up to
        /// index 15 with spaces, so AB followed by zeros becomes AB and 14 spaces. A first zero at
        /// index 16 or later changes nothing.
        /// </summary>
        public static void nullFillTagString(ref DataStructures.new_r_packet_struct t)
        {
            int i = Array.IndexOf(t.tag, (byte)0);
            if (i >= 0)
            {
                for (int j = i; j < 16; j++)
                    t.tag[j] = (byte)32;
            }
        }

        /// <summary>
        /// Shifts the trailing bytes of a short packet one field along: packet number → idle level
        /// → rx level → version → lsb_mac. msb_mac becomes both packet numbers and is then cleared.
        /// Values 1, 2, 3, 4 with msb_mac 5 give amhs_packet_num 5, idle 1, rx 2, version 3, lsb 4
        /// and vib_packet_num 5. Each field is read before it is overwritten, so the order of the
        /// assignments matters.
        /// </summary>
        public static void Adjust_BCL_packet(ref DataStructures.new_r_packet_struct p)
        {
            p.vib_packet_num = p.msb_mac;
            p.lsb_mac = p.amhs_version;
            p.amhs_version = p.vib_rx_level;
            p.vib_rx_level = p.amhs_idle_level;
            p.amhs_idle_level = p.amhs_packet_num;
            p.amhs_packet_num = p.vib_packet_num;
            p.msb_mac = 0;
        }
        /// <summary>
        /// At the first zero byte it zeroes the rest of the caller's array in place, then decodes
        /// and trims trailing NULs; without a zero byte the whole array is decoded. 41 42 00 43
        /// gives AB and leaves 41 42 00 00 in the array.
        /// </summary>
        public static string convertByteArrayToString(byte[] a)
        {
            int i = 0, j;
            for (i = 0; i < a.Length; i++)
            {
                if (a[i] == 0)
                {
                    for (j = i; j < a.Length; j++)
                        a[j] = 0;
                    return Encoding.ASCII.GetString(a).TrimEnd('\0');
                }
            }
            return Encoding.ASCII.GetString(a);
        }
    }

}

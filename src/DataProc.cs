/*
 * Turns a recorder's raw vibration log into reduced output files, and recomputes spectral metrics
 * for display. Determine_tag_type scans a log once to find which tag packets it holds and builds a
 * base name from its header. Reduce_data_file then replays the log and writes a hex text dump, a
 * CSV time series, a .VIB packet file, an FFT record file and an RMS record file, turning each 256
 * samples into one 0xF8 summary packet. recalculateData rebuilds per-window spectra and metrics in
 * the static arrays of DataFile from its time-domain arrays, and calculatePercentBelow then sums
 * those arrays up against configured limits. Both paths share the same mean removal, Hann window,
 * 256-point FFT and metric helpers.
 */
using System;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MathNet.Numerics;
using MathNet.Numerics.IntegralTransforms;
using System.Management;

namespace NewInfoCenterApp
{
    using hp = DataStructures.h_packet_struct;
    using rp = DataStructures.new_r_packet_struct;
    using dp = DataStructures.d_packet_struct;
    using dfk = DataStructures.new_daifuku_packet_struct;

    /// <summary>
    /// Every method is static; the class keeps no state of its own beyond the shared Hann table,
    /// and reads or writes state held by DataFile, Configuration and Proc.
    /// </summary>
    class DataProc
    {
        //*****************************************************************
        public static byte Determine_tag_type(String fname, out String new_fname)
        {
            // Opens the log, reads the serial number and record time from the text header lines,
            // then walks the binary body tag by tag and counts tag packets by group. Returns a
            // code for the mix it found: 0 when the file is missing or holds no tag packets,
            // otherwise 0xFF, 0xF5, 0xFA or 0xFB. new_fname receives the base name built from the
            // header.
            BinaryReader f;
            byte[] buff = new byte[0];
            byte[] temp = new byte[100];
            int t_cnt = 0;
            int j;
            String parse_str;

            // Only the serial number and date fields of this header are filled; they are used to
            // build new_fname and nothing is written back to the file.
            hp new_hdr = new hp();

            // r243Cnt counts 0xF3 and 0xFA packets, r244Cnt counts 0xF4 and 0xFB packets, and
            // r245Cnt counts 0xF5 packets.
            int r243Cnt = 0, r244Cnt = 0, r245Cnt = 0;

            // Set first so the out parameter is defined on the early return for a missing file.
            new_fname = "";

            if (!File.Exists(fname))
                return 0;

            // FileMode.Open fails, rather than creating a file, if the file has gone since the
            // existence check.
            f = new BinaryReader(File.Open(fname, FileMode.Open));

            // The first header line holds the serial number as three ASCII characters at offsets
            // 37 to 39; a line shorter than 40 bytes makes GetString throw.
            temp = readBinaryString(ref f);
            parse_str = Encoding.ASCII.GetString(temp, 37, 3);                            // Serial Number
            // TryParse sets the field to 0 when the text is not a number, so a malformed header
            // gives serial 0 instead of an exception.
            ushort.TryParse(parse_str, out new_hdr.sn);                                       // Actually, sscanf takes care of removing leading 0's

            // The second line is skipped; the third holds the record date and time as two-digit
            // fields.
            temp = readBinaryString(ref f);
            temp = readBinaryString(ref f);

            // Fields sit at fixed offsets in the third line: year at 8, month at 11, day at 14,
            // hours at 17, minutes at 20 and seconds at 23, each two characters long.
            parse_str = Encoding.ASCII.GetString(temp, 11, 2);                           // Month
            byte.TryParse(parse_str, out new_hdr.rec_month);

            parse_str = Encoding.ASCII.GetString(temp, 14, 2);                           // Day
            byte.TryParse(parse_str, out new_hdr.rec_day);

            parse_str = Encoding.ASCII.GetString(temp, 8, 2);                            // Year
            // Only the last two digits of the year are stored; 2000 is added when the name is
            // built.
            byte.TryParse(parse_str, out new_hdr.rec_year);

            parse_str = Encoding.ASCII.GetString(temp, 17, 2);                           // Hours
            byte.TryParse(parse_str, out new_hdr.rec_hour);

            parse_str = Encoding.ASCII.GetString(temp, 20, 2);                           // Minutes
            byte.TryParse(parse_str, out new_hdr.rec_min);

            parse_str = Encoding.ASCII.GetString(temp, 23, 2);                           // Seconds
            byte.TryParse(parse_str, out new_hdr.rec_sec);

            /*****  Move past the CSV style header info  *****/
            for (j = 3; j < 14; j++)
                temp = readBinaryString(ref f);
            /******************************************************************/

            /***** Read The File Until the End *****/
            while (f.BaseStream.Position != f.BaseStream.Length)
            {
                // Each byte read here is taken as a packet tag, and the matching case consumes
                // that packet's fixed payload so the next read lands on the next tag.
                byte val = f.ReadByte();
                switch (val)
                {
                    case 0xF3:                               // Muratec Barcode
                        buff = f.ReadBytes(23);
                        r243Cnt++;
                        break;

                    // 0xFA packets are shorter than 0xF3 packets but are counted in the same
                    // group.
                    case 0xFA:                               // New BCL Barcode
                        buff = f.ReadBytes(21);
                        r243Cnt++;
                        break;

                    case 0xF4:                               // Daifuku Barcode
                        buff = f.ReadBytes(23);
                        r244Cnt++;
                        break;

                    // 0xFB packets are counted in the same group as 0xF4.
                    case 0xFB:                               // Old BCL Barcoe
                        buff = f.ReadBytes(21);
                        r244Cnt++;
                        break;

                    // 0xF5 has a group of its own and decides the result only when the 0xF3 and
                    // 0xF4 groups are not both present.
                    case 0xF5:                               // New Daifuku Barcode
                        buff = f.ReadBytes(23);
                        r245Cnt++;
                        break;

                    // Result and data packets are skipped without being counted, so they do not
                    // affect the returned code.
                    case 0xF8:                               // Result packet
                        buff = f.ReadBytes(20);
                        break;

                    case 0xF9:                               // Data packet
                        buff = f.ReadBytes(4);
                        break;

                    // Any other byte is treated as a one-byte item, and the scan goes on with the
                    // next byte.
                    default:
                        t_cnt++;                            // Invalid tags
                        break;
                } // End switch
            }
            
            f.Close();
            byte tagType = 0;

            // Order of precedence: if both the 0xF3 and 0xF4 groups are present the result is
            // 0xFF, whatever else was seen. Otherwise any 0xF5 gives 0xF5, then the 0xF3 group
            // gives 0xFA and the 0xF4 group gives 0xFB. For example, three 0xF5 packets and two
            // 0xFB packets give 0xF5.
            if (r244Cnt > 0 && r243Cnt > 0)
                tagType = 0xFF;
            else if (r245Cnt > 0)
                tagType = 0xF5;
            else if (r243Cnt > 0)
                tagType = 0xFA;
            else if (r244Cnt > 0)
                tagType = 0xFB;

            // Builds serial_date_time with zero padding; for example, serial 7 recorded at
            // 09:05:03 gives 0007_YYYYMMDD_090503 with a four-digit year. Header fields that
            // failed to parse appear as zeros.
            new_fname = String.Format("{0:D4}_{1:D4}{2:D2}{3:D2}_{4:D2}{5:D2}{6:D2}",
                        new_hdr.sn, new_hdr.rec_year + 2000, new_hdr.rec_month,
                        new_hdr.rec_day, new_hdr.rec_hour, new_hdr.rec_min, new_hdr.rec_sec);

            return tagType;
        }

        //*****************************************************************
        public static int Reduce_data_file(String fname, String new_fname,
                                        String lpStr, byte fType, byte lpNum)
        {
            // Replays the log at fname from its header on and writes five outputs: a TXT hex dump
            // beside the source, a time-domain CSV, the .VIB packet file, an FFT record file and
            // an RMS record file. fType picks the name prefix and the CSV columns, new_fname is
            // the base name from Determine_tag_type, lpStr is an optional CSV subfolder, and lpNum
            // picks which set of names in Proc is used. If an open fails it shows an error dialog,
            // closes what was open and returns -1 to -4; it returns 5 on success.
            Logging.logFunctionEntry();
            Form dlg_return;
            String log_str;
            BinaryReader f;
            BinaryWriter tempFile;
            BinaryWriter rawFile, rmsTempFile;
            StreamWriter textFile;
            StreamWriter csvFile;
            byte packet;
            String dir, full_name, csv_full_name;
            int j;
            // Hold the Proc names for the chosen lpNum; they are written back to Proc at the end.
            String saveName = "", saveFFTName = "", saveRawName = "";
            String saveRMSTempName;

            hp new_hdr = new hp();
            rp new_r = new rp();
            dp new_d = new dp();
            // One block of 256 converted samples per axis, refilled in place and consumed when
            // full.
            double[] x_val = new double[256], y_val = new double[256], z_val = new double[256];
            double[] xr, yr, zr;
            // Spectrum magnitudes per axis; entries 0 to 76 are written and read, and entry 0 is
            // forced to zero.
            double[] x_out = new double[78], y_out = new double[78], z_out = new double[78];
            int pos;

            // Counts bytes that matched no tag case; the total is reported in the TXT trailer.
            uint offsetNum = 0;
            // Source stream position where the current 256-sample block began; it is written as
            // the first field of each FFT record.
            long wPos;
            // Position of a tag within the current block: each tag takes the running value and
            // then adds 0.1, so the first three tags of a block get 0, 0.1 and 0.2. It resets to 0
            // when a block completes.
            float responderLoc = 0;
            UInt16 value;
            double xAvg, yAvg, zAvg;
            dfk daifuku = new dfk();
            // Set when a tag packet is read and cleared after the next sample row, so tag details
            // go on exactly one CSV row.
            bool wroteData = false;

            // lpNum must be 0, 1 or 2; any other value leaves the names empty, and the Substring
            // below then throws.
            switch (lpNum)
            {
                case 0:
                    saveName = Proc.newDatFileName;
                    saveFFTName = Proc.newFFTFileName;
                    saveRawName = Proc.newRawFileName;
                    break;

                case 1:
                    saveName = Proc.newLp1DatFileName;
                    saveFFTName = Proc.newLp1FFTFileName;
                    saveRawName = Proc.newLp1RawFileName;
                    break;

                case 2:
                    saveName = Proc.newLp2DatFileName;
                    saveFFTName = Proc.newLp2FFTFileName;
                    saveRawName = Proc.newLp2RawFileName;
                    break;
            }

            // Replaces the last three characters of the Proc FFT name with RMS, so a name ending
            // in .FFT gives one ending in .RMS. It is taken before saveFFTName is replaced with
            // the rawPath name below.
            saveRMSTempName = saveFFTName.Substring(0, saveFFTName.Length-3) + "RMS";
            // Open the source file
            try
            {
                // If the source cannot be opened, nothing has been created yet, so only the dialog
                // and the return of -1 follow.
                f = new BinaryReader(File.Open(fname, FileMode.Open));
            }
            catch (Exception e)
            {
                log_str = "File open error: " + fname;
                Logging.Log(log_str + " - "  + e.ToString());
                dlg_return = new DLG_Error("File Error", ("Unable to open file " + fname),
                    System.Windows.Forms.MessageBoxButtons.OK);
                dlg_return.ShowDialog();
                return -1;
            }

            // The packet loop starts from wherever readHeader leaves the stream, and new_hdr
            // supplies the offsets, sensitivities and amplitude threshold used for every sample.
            DataFile.readHeader(ref f, ref new_hdr);

            // Same path as the source with its last three characters replaced, so LOG.DAT becomes
            // LOG.TXT; FileMode.Create overwrites an existing file.
            dir = fname.Substring(0, fname.Length - 3) + "TXT";
            
            // Open the destination text file
            try
            {
                textFile = new StreamWriter(File.Open(dir, FileMode.Create));
            }
            catch (Exception e)
            {
                log_str = "File open error: " + dir;
                Logging.Log(log_str + " - " +  e.ToString());
                dlg_return = new DLG_Error("File Error", ("Unable to open file " + dir),
                    System.Windows.Forms.MessageBoxButtons.OK);
                dlg_return.ShowDialog();
                f.Close();
                return -2;
            }

            /*****  Write Offset File Header  *****/
            textFile.WriteLine(String.Format("Creator=\"VELTADEX Vibration Test Tool, S/N {0:D4}\"", new_hdr.sn));
            textFile.WriteLine("Subject=\"Vibration measurements\"");
            textFile.WriteLine(String.Format("Date=\"{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}\"",
                2000 + new_hdr.rec_year, new_hdr.rec_month, new_hdr.rec_day,
                new_hdr.rec_hour, new_hdr.rec_min, new_hdr.rec_sec));
            textFile.WriteLine("Type=\"Time-Domain Dataset\"");
            // sw_ver holds tenths, so 23 is printed as v2.3.
            textFile.WriteLine(String.Format("Identifier=\"Firmware v{0:0.0}\"", (float)new_hdr.sw_ver / (float)10));
            textFile.WriteLine(String.Format("Amp. Thresh=\"0x{0:X4}\"", new_hdr.amp_thresh));
            textFile.WriteLine("Accrual Peridicity=\"512 measurements per second\"");
            textFile.WriteLine("Data:Structure=\"<u2\"");
            textFile.WriteLine("Data:Labels=\"X,Y,Z\"");
            textFile.WriteLine("Data:Prescale Multiplier=\"0x0040\"");
            // These lines record the same conversion the 0xF9 case applies, with the header
            // offsets and sensitivities shown in hex.
            textFile.WriteLine(String.Format("Data:Transform=\"X:((X*1000*5/1024)-0x{0:X4})/0x{1:X4}\"", new_hdr.x_offset, new_hdr.x_sens));
            textFile.WriteLine(String.Format("Data:Transform=\"Y:((Y*1000*5/1024)-0x{0:X4})/0x{1:X4}\"", new_hdr.y_offset, new_hdr.y_sens));
            textFile.WriteLine(String.Format("Data:Transform=\"Z:((Z*1000*5/1024)-0x{0:X4})/0x{1:X4}\"\n", new_hdr.z_offset, new_hdr.z_sens));

            textFile.WriteLine();

            // Seconds since the first sample, advanced by 1/512 s for each sample and written to
            // the CSV.
            double raw_time_offset = 0;
            // The counts are rebuilt during the replay; the .VIB header is written with them at
            // zero and corrected by reWriteHeader after the loop.
            new_hdr.num_rec = 0;
            new_hdr.num_tags = 0;

            // Prefix letter for the output names: M for 0xF3 and 0xFA, D for 0xF4, 0xF5 and 0xFB,
            // C for 0xFF, and N for anything else. subDirType is set only for the first three.
            String fileType = "N";
            String subDirType = "";
            switch (fType)
            {
                case 0xF3:
                case 0xFA:
                    fileType = "M";
                    subDirType = String.Format("{0}\\{1}\\{2}", lpStr, "Muratec", fileType);
                    break;

                case 0xF4:
                case 0xF5:
                case 0xFB:
                    fileType = "D";
                    subDirType = String.Format("{0}\\{1}\\{2}", lpStr, "Daifuku", fileType);
                    break;

                case 0xFF:
                    fileType = "C";
                    subDirType = String.Format("{0}\\{1}\\{2}", lpStr, "Combined", fileType);
                    break;
            }

            // For example, prefix D, base 0007_..., tool id T1 and lpNum 2 give D0007_..._T1-2.VIB
            // in reducedPath.
            full_name = Path.Combine(Configuration.config.reducedPath, String.Format("{0}{1}_{2}-{3}.VIB", fileType, new_fname, Configuration.admin.tool_id, lpNum));
            // Replaces the Proc-derived FFT name with one in rawPath; this new path is what gets
            // written back to Proc at the end.
            saveFFTName = Path.Combine(Configuration.config.rawPath, String.Format("{0}{1}_{2}-{3}.FFT", fileType, new_fname, Configuration.admin.tool_id, lpNum));

            // With no lpStr the CSV goes straight into csvPath; otherwise it goes into lpStr and
            // then a folder named for the tag group, with the prefix letter still leading the file
            // name.
            if (lpStr == "")
                csv_full_name = Path.Combine(Configuration.config.csvPath, String.Format("{0}{1}_{2}-{3}_TimeDomain.CSV", fileType, new_fname, Configuration.admin.tool_id, lpNum));
            else
                csv_full_name = Path.Combine(Configuration.config.csvPath, String.Format("{0}{1}_{2}-{3}_TimeDomain.CSV", subDirType, new_fname, Configuration.admin.tool_id, lpNum));
                
            // Open the csv file
            try
            {
                // File.Open with FileMode.Create does not create missing folders, so any
                // subfolders must already exist.
                csvFile = new StreamWriter(File.Open(csv_full_name, FileMode.Create));
            }
            catch (Exception e)
            {
                log_str = "File open error: " + csv_full_name;
                Logging.Log(log_str + " - " + e.ToString());
                dlg_return = new DLG_Error("File Error", ("Unable to open file " + csv_full_name),
                    System.Windows.Forms.MessageBoxButtons.OK);
                dlg_return.ShowDialog();
                f.Close();
                textFile.Close();
                return -2;
            }

            // Two header rows of identification, then a blank line, then the column row.
            csvFile.Write("\"Fab ID\",\"Phase ID\",\"Tool ID\",\"Tool S/N\",");
            csvFile.WriteLine("\"Vib S/N\",\"Vib Tool Version\",\"Start Date\",\"Start Time\"");
            csvFile.Write(String.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",", Configuration.admin.fab_id, Configuration.admin.phase_id, Configuration.admin.tool_id, Configuration.config.tool_sn));
            // The version is printed as sw_ver/10 and sw_ver%10, so 23 gives 2.3, without quotes.
            csvFile.Write(String.Format("{0:D4},{1:D}.{2:D},", new_hdr.sn, new_hdr.sw_ver/10, new_hdr.sw_ver%10));
            csvFile.WriteLine(String.Format("\"{0:D4}/{1:D2}/{2:D2}\",\"{3:D2}:{4:D2}:{5:D2}\"", new_hdr.rec_year + 2000, new_hdr.rec_month, new_hdr.rec_day, 
                new_hdr.rec_hour, new_hdr.rec_min, new_hdr.rec_sec));
            csvFile.WriteLine();
            csvFile.Write("\"Time Offset\",\"X Axis\",\"Y Axis\",\"Z Axis\",\"Bar Code\"");
            // Only 0xF5 files get the seven extra tag columns filled by convertNewDFK; other types
            // get the single Bar Code column.
            if (fType == 0xF5)
            {
                csvFile.Write(",\"Offset\",\"Target Speed\",\"ACS Input\",");
                csvFile.WriteLine("\"Analog F1\",\"Analog F2\",\"Analog R1\",\"Analog R2\"");
            }
            else
            {
                csvFile.WriteLine();
            }

            // Open the temp data file for the new .VIB file
            try
            {
                // After its header, this file receives the tags and 0xF8 summary packets in source
                // order.
                tempFile = new BinaryWriter(File.Open(full_name, FileMode.Create));
            }
            catch (Exception e)
            {
                log_str = "File open error: " + full_name;
                Logging.Log(log_str + " - " + e.ToString());
                dlg_return = new DLG_Error("File Error", ("Unable to open file " + full_name),
                    System.Windows.Forms.MessageBoxButtons.OK);
                dlg_return.ShowDialog();
                f.Close();
                textFile.Close();
                csvFile.Close();
                return -3;
            }
            
            // Open the temp data file for the *.FFT File
            try
            {
                // One record per completed block: the block's start position, then 77 doubles each
                // for X, Y and Z.
                rawFile = new BinaryWriter(File.Open(saveFFTName, FileMode.Create));
            }
            catch (Exception e)
            {
                log_str = "File open error: " + saveFFTName;
                Logging.Log(log_str + " - " + e.ToString());
                dlg_return = new DLG_Error("File Error", ("Unable to open file " + saveFFTName),
                    System.Windows.Forms.MessageBoxButtons.OK);
                dlg_return.ShowDialog();
                f.Close();
                textFile.Close();
                csvFile.Close();
                tempFile.Close();
                return -4;
            }

            // Open the temp data file for the *.RMS File
            try
            {
                // Three doubles per completed block: the calculateRMS results for X, Y and Z.
                rmsTempFile = new BinaryWriter(File.Open(saveRMSTempName, FileMode.Create));
            }
            catch (Exception e)
            {
                log_str = "File open error: " + saveRMSTempName;
                Logging.Log(log_str + " - " + e.ToString());
                dlg_return = new DLG_Error("File Error", ("Unable to open file " + saveRMSTempName),
                    System.Windows.Forms.MessageBoxButtons.OK);
                dlg_return.ShowDialog();
                f.Close();
                textFile.Close();
                csvFile.Close();
                tempFile.Close();
                rawFile.Close();
                return -4;
            }


            // The header is written with num_rec and num_tags still zero; reWriteHeader fixes them
            // once the totals are known.
            DataFile.writeHeader(ref tempFile, new_hdr);

            pos = 0;
            xAvg = 0;
            yAvg = 0;
            zAvg = 0;

            // Save offset for reading data later
            wPos = f.BaseStream.Position;

            /*********************************************************/
            while (f.BaseStream.Position != f.BaseStream.Length)
            {
                // Dispatches on the packet tag. Each case must read exactly its own payload
                // length, or every later packet is read out of step.
                packet = f.ReadByte();
                switch (packet)
                {
                    case 0xFA:                               // New BCL Barcode
                    case 0xFB:
                        wroteData = true;
                        new_hdr.num_tags++;
                        // 250 becomes 243 and 251 becomes 244, so the .VIB and TXT outputs contain
                        // only the 0xF3 and 0xF4 codes for these tags.
                        packet -= 7;                                // Bump 250/251 into 243/244
                        tempFile.Write(packet);

                        // A tag records the index of the block it falls in, which is the number of
                        // blocks already completed.
                        new_r.rec_idx = new_hdr.num_rec;
                        new_r.loc_delta = responderLoc;
                        responderLoc += 0.1f;

                        // These packets carry 21 payload bytes; Adjust_BCL_packet then reworks
                        // new_r before it is written.
                        new_r.tag = f.ReadBytes(21);

                        textFile.WriteLine();
                        textFile.Write(String.Format("{0:X2} ", packet));
                        // The hex echo is taken before the adjustment, while the text after the
                        // dash is taken after it.
                        for (j = 0; j < 21; j++)
                            textFile.Write(String.Format("{0:X2} ", new_r.tag[j]));

                        // Adapt these bytes into a format that VELTADEXBarcodes.exe can interpret
                        // correctly.
                        DataFile.Adjust_BCL_packet(ref new_r);
                        
                        textFile.Write(String.Format(" - {0}", DataFile.convertByteArrayToString(new_r.tag)));

                        // Writes the location packet right after the one-byte tag written above.
                        DataFile.writeNewLocPacket(ref tempFile, new_r);
                        break;

                    case 0xF3:                               // Muratec Barcode
                    case 0xF4:                               // Daifuku Barcode
                        wroteData = true;
                        new_hdr.num_tags++;
                        tempFile.Write(packet);

                        new_r.rec_idx = new_hdr.num_rec;
                        new_r.loc_delta = responderLoc;
                        responderLoc += 0.1f;

                        // The payload is 23 bytes, but only the first 21 are echoed as hex.
                        new_r.tag = f.ReadBytes(23);

                        textFile.WriteLine();
                        textFile.Write(String.Format("{0:X2} ", packet));
                        for (j = 0; j < 21; j++)
                            textFile.Write(String.Format("{0:X2} ", new_r.tag[j]));

                        textFile.Write(String.Format(" - {0}", DataFile.convertByteArrayToString(new_r.tag)));

                        DataFile.writeNewLocPacket(ref tempFile, new_r);
                        break;

                    // Handled like 0xF3 and 0xF4, except that the text echo shows a number instead
                    // of a string.
                    case 0xF5:                              // New Daifuku Barcode

                        wroteData = true;
                        new_hdr.num_tags++;
                        tempFile.Write(packet);

                        new_r.rec_idx = new_hdr.num_rec;
                        new_r.loc_delta = responderLoc;
                        responderLoc += 0.1f;

                        new_r.tag = f.ReadBytes(23);

                        textFile.WriteLine();
                        textFile.Write(String.Format("{0:X2} ", packet));
                        for (j = 0; j < 21; j++)
                            textFile.Write(String.Format("{0:X2} ", new_r.tag[j]));
                        // ACS64 change, we no longer have to do the SE Correlation.
                        // I'm leaving the byte array in tact, but am changing it into an unsigned
                        // int for further handling.
                       
                        uint bcl = ((uint)new_r.tag[0] << 16);
                        bcl |= ((uint)new_r.tag[1] << 8);
                        bcl |= ((uint)new_r.tag[2]);
                        // The first three tag bytes form a big-endian 24-bit value: bytes 01 02 03
                        // give 0x010203, printed as 66051.
                        textFile.Write(String.Format(" - {0}", bcl));

                        DataFile.writeNewLocPacket(ref tempFile, new_r);
                        break;

                    case 0xF9:                               // Data packet
                        // BinaryReader reads little-endian, so each axis sample is two bytes, low
                        // byte first, and a data packet takes six bytes after its tag.
                        value = f.ReadUInt16();
                        // A raw sample is scaled by 1/64, then converted to millivolts on a 5 V,
                        // 1024-step scale, and the offset and sensitivity from new_hdr are
                        // applied; a raw 0x8000 gives 512 steps, or 2500 mV, before the offset.
                        double rox_x = value / 64.0;
                        // The conversion uses new_hdr, the header of the file being reduced.
                        rox_x = ((rox_x * 5000 / 1024) - new_hdr.x_offset) / new_hdr.x_sens;
                        // pos counts samples into the current block, from 0 to 255.
                        x_val[pos] = rox_x;
                        // The running sums become the block means once 256 samples are in.
                        xAvg += rox_x;

                        value = f.ReadUInt16();
                        double rox_y = value / 64.0;
                        rox_y = ((rox_y * 5000 / 1024) - new_hdr.y_offset) / new_hdr.y_sens;
                        y_val[pos] = rox_y;
                        yAvg += rox_y;

                        value = f.ReadUInt16();
                        double rox_z = value / 64.0;
                        rox_z = ((rox_z * 5000 / 1024) - new_hdr.z_offset) / new_hdr.z_sens;
                        z_val[pos] = rox_z;
                        zAvg += rox_z;

                        // Each sample gives one CSV row with nine decimals. Tag columns follow
                        // only on the first row after a tag, and if two tags arrive between
                        // samples only the later one appears.
                        csvFile.Write(String.Format("{0:F9},{1:F9},{2:F9},{3:F9}",
                            raw_time_offset, x_val[pos], y_val[pos], z_val[pos]));
                        if (fType == 0xF5)
                        {
                            if (wroteData == false)
                            {
                                csvFile.WriteLine();
                            }
                            else
                            {
                                // Decodes the most recent tag; new_r still holds it because tags
                                // overwrite it and samples do not.
                                convertNewDFK(ref daifuku, new_r);
                                csvFile.WriteLine(String.Format(",{0},{1},{2},{3},{4},{5},{6},{7}",
                                    daifuku.bcl, daifuku.offset, daifuku.speed, daifuku.acs, daifuku.f1,
                                    daifuku.f2, daifuku.r1, daifuku.r2));
                            }
                        }
                        else
                        {
                            if (wroteData == false)
                            {
                                csvFile.WriteLine();
                            }
                            else
                            {
                                // Writes the tag string inside quotes, with a leading tab.
                                csvFile.WriteLine(String.Format("\"\t{0}\"", DataFile.convertByteArrayToString(new_r.tag)));
                            }
                        }
                        // 0.001953125 is 1/512, matching the 512 samples per second stated in the
                        // TXT header.
                        raw_time_offset += 0.001953125;

                        wroteData = false;
                        pos++;
                        // A block is complete: its spectrum and metrics are computed and one 0xF8
                        // packet is written.
                        if (pos == 256)
                        {
                            // Subtracting each axis mean removes the DC level before windowing.
                            xAvg /= 256.0;
                            yAvg /= 256.0;
                            zAvg /= 256.0;

                            for (j = 0; j < 256; j++)
                            {
                                x_val[j] -= xAvg;
                                y_val[j] -= yAvg;
                                z_val[j] -= zAvg;
                            }

                            // Now send this set off to the FFT Handler
                            applyHanningWindow(ref x_val);
                            applyHanningWindow(ref y_val);
                            applyHanningWindow(ref z_val);

                            // The new zero-filled arrays serve as the imaginary parts.
                            // Fourier.Forward works in place, so x_val then holds the real part
                            // and xr the imaginary part.
                            xr = new double[256];
                            yr = new double[256];
                            zr = new double[256];

                            Fourier.Forward(x_val, xr, FourierOptions.Matlab);
                            Fourier.Forward(y_val, yr, FourierOptions.Matlab);
                            Fourier.Forward(z_val, zr, FourierOptions.Matlab);

                            // Bin 0 is the DC term and is left out.
                            x_out[0] = 0.0f;
                            y_out[0] = 0.0f;
                            z_out[0] = 0.0f;
                            // Bins 1 to 76 span 2 to 152 Hz at 2 Hz per bin (512 samples per
                            // second over 256 points). Each magnitude is divided by 128, half the
                            // transform length, because the Matlab convention leaves the forward
                            // transform unscaled.
                            for (j = 1; j < 77; j++)
                            {
                                x_out[j] = (Math.Sqrt((x_val[j] * x_val[j]) + (xr[j] * xr[j]))) / 128.0;
                                y_out[j] = (Math.Sqrt((y_val[j] * y_val[j]) + (yr[j] * yr[j]))) / 128.0;
                                z_out[j] = (Math.Sqrt((z_val[j] * z_val[j]) + (zr[j] * zr[j]))) / 128.0;
                            }
                            // wPos still holds where this block began; it is written before the
                            // three axis arrays.
                            rawFile.Write(wPos);
                            for (j = 0; j < 77; j++)
                                rawFile.Write(x_out[j]);
                            for (j = 0; j < 77; j++)
                                rawFile.Write(y_out[j]);
                            for (j = 0; j < 77; j++)
                                rawFile.Write(z_out[j]);

                            // The next block starts at the current source position, just after
                            // this block's last data packet.
                            wPos = (long)f.BaseStream.Position;

                            // Calculate the RMS Values for the record
                            double calcRMS1 = 0, calcRMS2 = 0, calcRMS3 = 0;
                            double calcPk1 = 0, calcPk2 = 0, calcPk3 = 0;
                            double calcTrms = 0;
                            double fD1, fD2, fD3;
                            int n1, n2, n3;

                            // The calculateRMS values go only to the RMS file; the legacy RMS
                            // feeds the packet below.
                            rmsTempFile.Write(calculateRMS(x_out));
                            rmsTempFile.Write(calculateRMS(y_out));
                            rmsTempFile.Write(calculateRMS(z_out));

                            calcRMS1 = calculateLegacyRMS(x_out);
                            calcRMS2 = calculateLegacyRMS(y_out);
                            calcRMS3 = calculateLegacyRMS(z_out);
                            // calculatePeak returns a single-sided peak, which is doubled before
                            // it is stored. n and fD receive the count of bins above amp_thresh
                            // and the peak frequency in Hz.
                            calcPk1 = 2 * calculatePeak(new_hdr.amp_thresh, x_out, out n1, out fD1);
                            calcPk2 = 2 * calculatePeak(new_hdr.amp_thresh, y_out, out n2, out fD2);
                            calcPk3 = 2 * calculatePeak(new_hdr.amp_thresh, z_out, out n3, out fD3);

                            // calculateTrueRMS returns half the scaled value, so doubling it
                            // restores the full value.
                            calcTrms = 2 * calculateTrueRMS(x_out, y_out, z_out);

                            // Values are stored in hundredths as ushort, so 1.37 becomes 137; the
                            // cast truncates.
                            new_d.xRMS = (ushort)(calcRMS1 * 100.0);            // Each of the results eventually need to be RMS values
                            new_d.yRMS = (ushort)(calcRMS2 * 100.0);            // These get sent up to the host computer
                            new_d.zRMS = (ushort)(calcRMS3 * 100.0);

                            new_d.xPeak = (ushort)(calcPk1 * 100.0);            // Each of the results eventually need to be RMS values
                            new_d.yPeak = (ushort)(calcPk2 * 100.0);            // These get sent up to the host computer
                            new_d.zPeak = (ushort)(calcPk3 * 100.0);

                            // The high byte is the count of bins above the amplitude threshold and
                            // the low byte is the peak frequency: 3 bins at 24 Hz give 0x0318.
                            // Both fit in a byte, since the count is at most 76 and the frequency
                            // at most 152.
                            new_d.xFreq = (ushort)(((ushort)n1 << 8) | (ushort)fD1);
                            new_d.yFreq = (ushort)(((ushort)n2 << 8) | (ushort)fD2);
                            new_d.zFreq = (ushort)(((ushort)n3 << 8) | (ushort)fD3);

                            new_d.tRMS = (ushort)(calcTrms * 100.0);
                            pos = 0;
                            // num_rec now includes this block, so the 0xF8 packet carries a
                            // 1-based index, while tags within the block carry the 0-based count
                            // from before.
                            new_hdr.num_rec++;
                            new_d.rec_idx = new_hdr.num_rec;
                            // Tag positions restart for the next block.
                            responderLoc = 0.0f;
                            // The summary packet follows all tags that arrived during this block.
                            packet = 0xF8;
                            tempFile.Write(packet);
                            DataFile.writeDataPacket(ref tempFile, new_d);

                            // The text echo writes tag 248, which is 0xF8, followed by the ten
                            // packet fields in hex.
                            textFile.WriteLine();
                            textFile.Write(String.Format("{0:X2} ", 248));
                            textFile.Write(String.Format("{0:X4} ", new_d.xRMS));
                            textFile.Write(String.Format("{0:X4} ", new_d.yRMS));
                            textFile.Write(String.Format("{0:X4} ", new_d.zRMS));
                            textFile.Write(String.Format("{0:X4} ", new_d.xPeak));
                            textFile.Write(String.Format("{0:X4} ", new_d.yPeak));
                            textFile.Write(String.Format("{0:X4} ", new_d.zPeak));
                            textFile.Write(String.Format("{0:X4} ", new_d.xFreq));
                            textFile.Write(String.Format("{0:X4} ", new_d.yFreq));
                            textFile.Write(String.Format("{0:X4} ", new_d.zFreq));
                            textFile.Write(String.Format("{0:X4} ", new_d.tRMS));

                            // The sums restart for the next block; the sample arrays are
                            // overwritten as new samples arrive.
                            xAvg = 0;
                            yAvg = 0;
                            zAvg = 0;
                        } // End if == 256
                        break;

                    default:
                        // Bytes that match no case are counted and echoed one at a time, and no
                        // payload is consumed.
                        offsetNum++;
                        
                        textFile.Write(String.Format("{0:X2} ", packet));
                        break;
                } // End switch
            } // End while not EOF

            // Samples left at the end of the file that do not fill a block produce no FFT record
            // and no summary packet.
            textFile.WriteLine();
            textFile.WriteLine();
            textFile.WriteLine(String.Format("Total Offsets :  {0}", offsetNum));

            f.Close();
            tempFile.Close();
            textFile.Close();
            rawFile.Close();
            rmsTempFile.Close();

            try
            {
                // A failure here is ignored, so the header rewrite and the configuration save
                // still run.
                csvFile.Close();                    // Just a precaution
            }
            catch { ; }

            // Reopens the finished .VIB file and writes the counted num_rec and num_tags into its
            // header.
            DataFile.reWriteHeader(full_name, new_hdr);
            // The new .VIB path becomes the current data file, and the configuration is saved.
            Configuration.config.dataFileName = full_name;
            Configuration.SaveCurrentConfiguration();

            // Restore the temporary file names
            switch (lpNum)
            {
                // Writes the names back to Proc. The Dat and Raw names are unchanged, but the FFT
                // name is now the rawPath path built above.
                case 0:
                    Proc.newDatFileName = saveName;
                    Proc.newFFTFileName = saveFFTName;
                    Proc.newRawFileName = saveRawName;
                    break;

                case 1:
                    Proc.newLp1DatFileName = saveName;
                    Proc.newLp1FFTFileName = saveFFTName;
                    Proc.newLp1RawFileName = saveRawName;
                    break;

                case 2:
                    Proc.newLp2DatFileName = saveName;
                    Proc.newLp2FFTFileName = saveFFTName;
                    Proc.newLp2RawFileName = saveRawName;
                    break;
            }
            Logging.logFunctionExit();
            // 5 is the success code; the error paths return -1 to -4.
            return 5;
        }


        /// <summary>
        /// Recomputes a spectrum and a set of metrics for each 256-sample window of the time-domain
        /// arrays in DataFile, with windows starting fft_offset samples apart. All result arrays
        /// are reallocated to header.num_rec entries, so entries for windows past the end of the
        /// data stay zero. Assumes yTD and zTD are at least as long as xTD, and that the header
        /// fields form a valid date, since DateTime throws otherwise.
        /// </summary>
        public static void recalculateData(uint fft_offset)
        {
            Logging.logFunctionEntry();
            uint i, j;
            double[] x_val = new double[256], y_val = new double[256], z_val = new double[256];
            double[] xr, yr, zr;
            double[] x_out = new double[78], y_out = new double[78], z_out = new double[78];
            int n;
            DateTime localTime;
            double fD1, fD2, fD3;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            localTime = new DateTime(DataFile.header.rec_year + 2000, DataFile.header.rec_month, DataFile.header.rec_day,
                DataFile.header.rec_hour, DataFile.header.rec_min, DataFile.header.rec_sec, 0);

            DataFile.tdPos = new long[DataFile.header.num_rec];

            // Spectra for all windows are stored end to end, 77 bins per window, so window i
            // occupies entries i*77 to i*77+76.
            DataFile.xFFTs = new double[DataFile.header.num_rec * 77];
            DataFile.yFFTs = new double[DataFile.header.num_rec * 77];
            DataFile.zFFTs = new double[DataFile.header.num_rec * 77];

            DataFile.yWaterFall = new DateTime[DataFile.header.num_rec];
            DataFile.mainXAxis = new DateTime[DataFile.header.num_rec];
            DataFile.xRMS = new double[DataFile.header.num_rec];
            DataFile.yRMS = new double[DataFile.header.num_rec];
            DataFile.zRMS = new double[DataFile.header.num_rec];
            DataFile.resultantRMS = new double[DataFile.header.num_rec];
            DataFile.xLRMS = new double[DataFile.header.num_rec];
            DataFile.yLRMS = new double[DataFile.header.num_rec];
            DataFile.zLRMS = new double[DataFile.header.num_rec];
            DataFile.resultantLRMS = new double[DataFile.header.num_rec];
            DataFile.xPeak = new double[DataFile.header.num_rec];
            DataFile.yPeak = new double[DataFile.header.num_rec];
            DataFile.zPeak = new double[DataFile.header.num_rec];
            DataFile.resultantPeak = new double[DataFile.header.num_rec];
            DataFile.tRMS = new double[DataFile.header.num_rec];
            DataFile.xFreq = new double[DataFile.header.num_rec];
            DataFile.yFreq = new double[DataFile.header.num_rec];
            DataFile.zFreq = new double[DataFile.header.num_rec];
            DataFile.xFreqN = new double[DataFile.header.num_rec];
            DataFile.yFreqN = new double[DataFile.header.num_rec];
            DataFile.zFreqN = new double[DataFile.header.num_rec];
            // n is the first sample of the current window and always equals i*fft_offset.
            n = 0;


            for (i = 0; i < DataFile.header.num_rec; i++)
            {
                // Stops when a full window no longer fits. With 1000 samples and fft_offset 256,
                // windows start at 0, 256 and 512, and the one at 768 is dropped because 768+256
                // exceeds 1000.
                if (((i * fft_offset) + 256) > DataFile.xTD.LongLength)
                {
                    break;
                }

                double x_val_d = 0.0f, y_val_d = 0.0f, z_val_d = 0.0f;

                // Copies into working arrays so that windowing and the FFT do not alter the stored
                // time data.
                Array.Copy(DataFile.xTD, n, x_val, 0, 256);
                Array.Copy(DataFile.yTD, n, y_val, 0, 256);
                Array.Copy(DataFile.zTD, n, z_val, 0, 256);

                for (j = 0; j < 256; j++)
                {
                    x_val_d += x_val[j];
                    y_val_d += y_val[j];
                    z_val_d += z_val[j];
                }
                // Mean removal, windowing and the FFT follow the same steps as the block
                // processing in Reduce_data_file.
                x_val_d /= 256.0f;
                y_val_d /= 256.0f;
                z_val_d /= 256.0f;
                for (j = 0; j < 256; j++)
                {
                    x_val[j] -= x_val_d;
                    y_val[j] -= y_val_d;
                    z_val[j] -= z_val_d;
                }
                applyHanningWindow(ref x_val);
                applyHanningWindow(ref y_val);
                applyHanningWindow(ref z_val);

                xr = new double[256];
                yr = new double[256];
                zr = new double[256];

                Fourier.Forward(x_val, xr, FourierOptions.Matlab);
                Fourier.Forward(y_val, yr, FourierOptions.Matlab);
                Fourier.Forward(z_val, zr, FourierOptions.Matlab);

                x_out[0] = 0.0f;
                y_out[0] = 0.0f;
                z_out[0] = 0.0f;
                for (j = 1; j < 77; j++)
                {
                    x_out[j] = (Math.Sqrt((x_val[j] * x_val[j]) + (xr[j] * xr[j]))) / 128.0;
                    y_out[j] = (Math.Sqrt((y_val[j] * y_val[j]) + (yr[j] * yr[j]))) / 128.0;
                    z_out[j] = (Math.Sqrt((z_val[j] * z_val[j]) + (zr[j] * zr[j]))) / 128.0;
                }

                // HighPass
                if (Configuration.config.highPassFilter > 0)
                {
                    // Zeroes bins 0 to highPassFilter/2. At 2 Hz per bin, a value of 10 clears
                    // bins 0 to 5, that is 0 to 10 Hz. The counter steps by 2, so an odd value
                    // rounds down: 11 gives the same result as 10.
                    for (j = 0; j <= Configuration.config.highPassFilter; j+=2)
                    {
                        x_out[j / 2] = 0.0f;
                        y_out[j / 2] = 0.0f;
                        z_out[j / 2] = 0.0f;
                    }
                }

                // The high-pass cut is applied before storing, so both the stored spectra and
                // every metric below exclude those bins.
                Array.Copy(x_out, 0, DataFile.xFFTs, (i * 77), 77);
                Array.Copy(y_out, 0, DataFile.yFFTs, (i * 77), 77);
                Array.Copy(z_out, 0, DataFile.zFFTs, (i * 77), 77);

                int calcRMS1n = 0, calcRMS2n = 0, calcRMS3n = 0;

                DataFile.mainXAxis[i] = localTime;
                DataFile.yWaterFall[i] = localTime;
                // calculateRMS values go to xRMS and the like, and the legacy sums go to xLRMS and
                // the like.
                DataFile.xRMS[i] = calculateRMS(x_out);
                DataFile.yRMS[i] = calculateRMS(y_out);
                DataFile.zRMS[i] = calculateRMS(z_out);
                DataFile.xLRMS[i] = calculateLegacyRMS(x_out);
                DataFile.yLRMS[i] = calculateLegacyRMS(y_out);
                DataFile.zLRMS[i] = calculateLegacyRMS(z_out);

                // Peaks are doubled as in Reduce_data_file; the out values give the count of bins
                // above amp_thresh and the peak frequency in Hz.
                DataFile.xPeak[i] = 2 * calculatePeak(DataFile.header.amp_thresh, x_out, out calcRMS1n, out fD1);
                DataFile.yPeak[i] = 2 * calculatePeak(DataFile.header.amp_thresh, y_out, out calcRMS2n, out fD2);
                DataFile.zPeak[i] = 2 * calculatePeak(DataFile.header.amp_thresh, z_out, out calcRMS3n, out fD3);

                // calculateTrueRMS1 returns half the scaled value, so doubling it restores the
                // full value.
                DataFile.tRMS[i] = 2 * calculateTrueRMS1(x_out, y_out, z_out);

                DataFile.xFreq[i] = fD1;
                DataFile.yFreq[i] = fD2;
                DataFile.zFreq[i] = fD3;

                DataFile.xFreqN[i] = calcRMS1n;
                DataFile.yFreqN[i] = calcRMS2n;
                DataFile.zFreqN[i] = calcRMS3n;
                // Each resultant combines the three axes as the square root of the sum of squares;
                // for example, 0.3, 0.4 and 0 give 0.5.
                DataFile.resultantRMS[i] = Math.Sqrt((DataFile.xRMS[i] * DataFile.xRMS[i]) +
                                        (DataFile.yRMS[i] * DataFile.yRMS[i]) +
                                        (DataFile.zRMS[i] * DataFile.zRMS[i]));

                DataFile.resultantLRMS[i] = Math.Sqrt((DataFile.xLRMS[i] * DataFile.xLRMS[i]) +
                                        (DataFile.yLRMS[i] * DataFile.yLRMS[i]) +
                                        (DataFile.zLRMS[i] * DataFile.zLRMS[i]));

                DataFile.resultantPeak[i] = Math.Sqrt((DataFile.xPeak[i] * DataFile.xPeak[i]) +
                                        (DataFile.yPeak[i] * DataFile.yPeak[i]) +
                                        (DataFile.zPeak[i] * DataFile.zPeak[i]));


                // Each window starts fft_offset/512 seconds after the previous one; fft_offset 256
                // moves the timestamp on by 500 ms.
                localTime = localTime.AddMilliseconds(1000 * fft_offset * 0.001953125);
                n += (int)fft_offset;
            } // End while < record max

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
            Logging.logFunctionExit();
        }


        /// <summary>
        /// Unpacks a 0xF5 tag payload into d, with every multi-byte field big-endian. Bytes 0 to 2
        /// form bcl, 3 to 4 offset, 5 to 6 speed and byte 7 acs; bytes 8 to 9, 10 to 11, 12 to 13
        /// and 14 to 15 form f1, f2, r1 and r2. The tag must hold at least 16 bytes.
        /// </summary>
        public static void convertNewDFK(ref dfk d, rp p)
        {
            d.bcl = ((uint)p.tag[0] << 16);
            d.bcl |= ((uint)p.tag[1] << 8);
            d.bcl |= ((uint)p.tag[2]);
            // For example, bytes 0x01 and 0x2C give offset 0x012C, which is 300.
            d.offset = (ushort)(p.tag[3] << 8);
            d.offset |= p.tag[4];
            d.speed = (ushort)(p.tag[5] << 8);
            d.speed |= p.tag[6];
            d.acs = p.tag[7];
            d.f1 = (ushort)(p.tag[8] << 8);
            d.f1 |= p.tag[9];
            d.f2 = (ushort)(p.tag[10] << 8);
            d.f2 |= p.tag[11];
            d.r1 = (ushort)(p.tag[12] << 8);
            d.r1 |= p.tag[13];
            d.r2 = (ushort)(p.tag[14] << 8);
            d.r2 |= p.tag[15];
        }

        /// <summary>
        /// Reads one text line from the binary reader, decoding characters with the reader's
        /// encoding (UTF-8 for the readers created here) until a newline or the end of the stream.
        /// The newline is consumed but not kept, and any carriage return stays in the result. The
        /// text comes back as ASCII bytes, so non-ASCII characters become '?', and an empty array
        /// is returned at the end of the stream.
        /// </summary>
        public static byte[] readBinaryString(ref BinaryReader f)
        {
            StringBuilder genString = new StringBuilder();
            int readVal;
            while ((readVal = f.Read()) != -1)
            {
                char readChar = (char)readVal;
                if (readChar == '\n')
                    break;
                genString.Append(readChar);
            }
            return Encoding.ASCII.GetBytes(genString.ToString());
        }

        /// <summary>
        /// Sums the magnitudes of bins 1 to 76 that exceed 0.00375 and truncates the sum to two
        /// decimals. For example, bins of 0.125 and 0.25 give 0.375, which scales to 37.5,
        /// truncates to 37 and returns 0.37. Bins at or below the floor add nothing, so input with
        /// only small bins gives 0.
        /// </summary>
        public static double calculateLegacyRMS(double[] f)
        {
            int i;
            double sum = 0;

            for (i = 1; i < 77; i++)
            {
                if (f[i] > 0.0037500)
                    sum += f[i];
            }
            return ((int)(sum * 100.0)) / 100.0;
        }

        //******************************************
        public static double calculateRMS(double[] f)
        {
            // Takes the square root of the sum of squares of bins 1 to 76 above 0.00375, scales it
            // by 1.175 and truncates to three decimals. For example, bins of 0.03 and 0.04 give a
            // sum of 0.0025 and a root of 0.05; times 1175 that is 58.75, truncated to 58, so the
            // result is 0.058.
            int i;
            double sum = 0;

            for (i = 1; i < 77; i++)
            {
                if (f[i] > 0.0037500)
                    sum += (f[i] * f[i]);
            }
            return ((int)(Math.Sqrt(sum) * 1175.0)) / 1000.0;
        }

        //******************************************
        public static double calculatePeak(byte amp_thresh, double[] f, out int n, out double freq)  // amp_thresh is the one we're looking for
        {
            // Scans bins 1 to 76 above 0.00375 and returns the largest magnitude. n counts the
            // bins above amp_thresh/100, and freq is twice the peak bin's index, its frequency in
            // Hz. If no bin is above 0.00375, it returns 0 with n and freq both 0.
            int i;
            double peak = 0.0f;
            n = 0;
            freq = 0;

            for (i = 1; i < 77; i++)
            {
                if (f[i] > 0.0037500)
                {
                    // amp_thresh is in hundredths, so 5 means 0.05: a bin of 0.06 is counted and a
                    // bin of 0.05 is not.
                    if (f[i] > (amp_thresh / 100.0))
                        n++;
                    // Get the Max Value for this FFT
                    if (f[i] > peak)
                    {
                        // The strict comparison keeps the lowest bin when two bins share the
                        // maximum.
                        peak = f[i];
                        // Bin 12 maps to 24 Hz.
                        freq = i * 2;
                    }
                }
            }
            return peak;
        }

        //******************************************
        public static double calculateTrueRMS(double[] fX, double[] fY, double[] fZ)
        {
            // Combines all three axes: the squares of every bin 1 to 76 above 0.00375 on each axis
            // are summed, and the root is scaled by 1.633, truncated to hundredths and then
            // halved; callers double the result. For example, a sum of 1.0 gives 1.633, which
            // scales to 163.3, truncates to 163 and returns 0.815.
            int i;
            double sum = 0;
            double rms;

            for (i = 1; i < 77; i++)
            {
                if (fX[i] > 0.0037500)
                {
                    sum += (fX[i] * fX[i]);
                }
                if (fY[i] > 0.0037500)
                {
                    sum += (fY[i] * fY[i]);
                }
                if (fZ[i] > 0.0037500)
                {
                    sum += (fZ[i] * fZ[i]);
                }
            }
            rms = ((int)(Math.Sqrt(sum) * 1.633 * 100.0)) / 200.0;

            return rms;
        }
        //******************************************
        public static double calculateTrueRMS1(double[] fX, double[] fY, double[] fZ)
        {
            // Performs the same computation as calculateTrueRMS; this is the version
            // recalculateData uses.
            int i;
            double sum = 0;
            double rms;

            for (i = 1; i < 77; i++)
            {
                if (fX[i] > 0.0037500)
                {
                    sum += (fX[i] * fX[i]);
                }
                if (fY[i] > 0.0037500)
                {
                    sum += (fY[i] * fY[i]);
                }
                if (fZ[i] > 0.0037500)
                {
                    sum += (fZ[i] * fZ[i]);
                }
            }
            rms = ((int)(Math.Sqrt(sum) * 1.633 * 100.0)) / 200.0;

            return rms;
        }

        /// <summary>
        /// Shared 256-point periodic Hann window from MathNet, built once by the static
        /// initializer; all windowing here assumes 256-sample blocks.
        /// </summary>
        public static double[] hannDoubles = Window.HannPeriodic(256);

        /// <summary>
        /// Multiplies the first 256 entries by the Hann coefficients in place; an array shorter
        /// than 256 throws.
        /// </summary>
        private static void applyHanningWindow(ref double[] data)
        {
            for (int i = 0; i < 256; i++)
                data[i] *= hannDoubles[i];

        }
        /// <summary>
        /// For each of three limits per metric, counts how many values fall strictly below the
        /// limit, then turns the counts into percentages. RMS, legacy RMS and peak are checked on
        /// all three axes, so their counts are out of num_rec*3 values; true RMS has one value per
        /// record and is out of num_rec. It reads the arrays filled by recalculateData, so it must
        /// run after that method.
        /// </summary>
        public static void calculatePercentBelow()
        {
            // Find percent below threshold
            DataFile.percentBelowRMS1 = 0;
            DataFile.percentBelowRMS2 = 0;
            DataFile.percentBelowRMS3 = 0;

            DataFile.percentBelowLRMS1 = 0;
            DataFile.percentBelowLRMS2 = 0;
            DataFile.percentBelowLRMS3 = 0;

            DataFile.percentBelowPeak1 = 0;
            DataFile.percentBelowPeak2 = 0;
            DataFile.percentBelowPeak3 = 0;

            DataFile.percentBelowTRMS1 = 0;
            DataFile.percentBelowTRMS2 = 0;
            DataFile.percentBelowTRMS3 = 0;

            // For example, with 10 records, 24 of the 30 axis RMS values under rmsLimit1 give 80
            // for percentBelowRMS1.
            for (long i = 0; i < DataFile.header.num_rec; i++)
            {
                if (DataFile.xRMS[i] < Configuration.config.rmsLimit1)
                    DataFile.percentBelowRMS1++;
                if (DataFile.xRMS[i] < Configuration.config.rmsLimit2)
                    DataFile.percentBelowRMS2++;
                if (DataFile.xRMS[i] < Configuration.config.rmsLimit3)
                    DataFile.percentBelowRMS3++;

                if (DataFile.yRMS[i] < Configuration.config.rmsLimit1)
                    DataFile.percentBelowRMS1++;
                if (DataFile.yRMS[i] < Configuration.config.rmsLimit2)
                    DataFile.percentBelowRMS2++;
                if (DataFile.yRMS[i] < Configuration.config.rmsLimit3)
                    DataFile.percentBelowRMS3++;

                if (DataFile.zRMS[i] < Configuration.config.rmsLimit1)
                    DataFile.percentBelowRMS1++;
                if (DataFile.zRMS[i] < Configuration.config.rmsLimit2)
                    DataFile.percentBelowRMS2++;
                if (DataFile.zRMS[i] < Configuration.config.rmsLimit3)
                    DataFile.percentBelowRMS3++;

                // Legacy RMS
                if (DataFile.xLRMS[i] < Configuration.config.lrmsLimit1)
                    DataFile.percentBelowLRMS1++;
                if (DataFile.xLRMS[i] < Configuration.config.lrmsLimit2)
                    DataFile.percentBelowLRMS2++;
                if (DataFile.xLRMS[i] < Configuration.config.lrmsLimit3)
                    DataFile.percentBelowLRMS3++;

                if (DataFile.yLRMS[i] < Configuration.config.lrmsLimit1)
                    DataFile.percentBelowLRMS1++;
                if (DataFile.yLRMS[i] < Configuration.config.lrmsLimit2)
                    DataFile.percentBelowLRMS2++;
                if (DataFile.yLRMS[i] < Configuration.config.lrmsLimit3)
                    DataFile.percentBelowLRMS3++;

                if (DataFile.zLRMS[i] < Configuration.config.lrmsLimit1)
                    DataFile.percentBelowLRMS1++;
                if (DataFile.zLRMS[i] < Configuration.config.lrmsLimit2)
                    DataFile.percentBelowLRMS2++;
                if (DataFile.zLRMS[i] < Configuration.config.lrmsLimit3)
                    DataFile.percentBelowLRMS3++;

                // Peak
                if (DataFile.xPeak[i] < Configuration.config.peakLimit1)
                    DataFile.percentBelowPeak1++;
                if (DataFile.xPeak[i] < Configuration.config.peakLimit2)
                    DataFile.percentBelowPeak2++;
                if (DataFile.xPeak[i] < Configuration.config.peakLimit3)
                    DataFile.percentBelowPeak3++;

                if (DataFile.yPeak[i] < Configuration.config.peakLimit1)
                    DataFile.percentBelowPeak1++;
                if (DataFile.yPeak[i] < Configuration.config.peakLimit2)
                    DataFile.percentBelowPeak2++;
                if (DataFile.yPeak[i] < Configuration.config.peakLimit3)
                    DataFile.percentBelowPeak3++;

                if (DataFile.zPeak[i] < Configuration.config.peakLimit1)
                    DataFile.percentBelowPeak1++;
                if (DataFile.zPeak[i] < Configuration.config.peakLimit2)
                    DataFile.percentBelowPeak2++;
                if (DataFile.zPeak[i] < Configuration.config.peakLimit3)
                    DataFile.percentBelowPeak3++;

                // True
                if (DataFile.tRMS[i] < Configuration.config.tRMSLimit1)
                    DataFile.percentBelowTRMS1++;
                if (DataFile.tRMS[i] < Configuration.config.tRMSLimit2)
                    DataFile.percentBelowTRMS2++;
                if (DataFile.tRMS[i] < Configuration.config.tRMSLimit3)
                    DataFile.percentBelowTRMS3++;
            }

            // Convert values to percentages
            DataFile.percentBelowRMS1 = ((DataFile.percentBelowRMS1 / (DataFile.header.num_rec * 3)) * 100);
            DataFile.percentBelowRMS2 = ((DataFile.percentBelowRMS2 / (DataFile.header.num_rec * 3)) * 100);
            DataFile.percentBelowRMS3 = ((DataFile.percentBelowRMS3 / (DataFile.header.num_rec * 3)) * 100);

            DataFile.percentBelowLRMS1 = ((DataFile.percentBelowLRMS1 / (DataFile.header.num_rec * 3)) * 100);
            DataFile.percentBelowLRMS2 = ((DataFile.percentBelowLRMS2 / (DataFile.header.num_rec * 3)) * 100);
            DataFile.percentBelowLRMS3 = ((DataFile.percentBelowLRMS3 / (DataFile.header.num_rec * 3)) * 100);

            DataFile.percentBelowPeak1 = ((DataFile.percentBelowPeak1 / (DataFile.header.num_rec * 3)) * 100);
            DataFile.percentBelowPeak2 = ((DataFile.percentBelowPeak2 / (DataFile.header.num_rec * 3)) * 100);
            DataFile.percentBelowPeak3 = ((DataFile.percentBelowPeak3 / (DataFile.header.num_rec * 3)) * 100);

            // True RMS has one value per record, so its divisor is num_rec alone.
            DataFile.percentBelowTRMS1 = ((DataFile.percentBelowTRMS1 / (DataFile.header.num_rec)) * 100);
            DataFile.percentBelowTRMS2 = ((DataFile.percentBelowTRMS2 / (DataFile.header.num_rec)) * 100);
            DataFile.percentBelowTRMS3 = ((DataFile.percentBelowTRMS3 / (DataFile.header.num_rec)) * 100);
        }
    }
}

/*
 * Groups the record types shared across the program: in-memory copies of the settings files, the
 * current and older data file headers, reduced and tag records, and the decoded fields of a tag.
 * The settings records hold whole file contents. The packet records are written field by field, so
 * the order and integer widths of their fields must match the files.
 */
using System;
using System.Drawing;

namespace NewInfoCenterApp
{
    /* Records shared by the configuration, data file and load port code.  All members are public fields,
       since they are passed by ref / out.  Field widths set the layout of the files written with BinaryWriter. */
    class DataStructures
    {
        /* Settings.cfg, memory copy */
        public struct config_struct
        {
            /// <summary>
            /// Port names come in pairs per load port, lp1 and lp2. The same pairing runs through
            /// the radio address, lock flag, MAC, version, barcode and offset fields below.
            /// </summary>
            public string lp1_spc_port, lp1_cont_port, lp2_spc_port, lp2_cont_port;
            public UInt16 tp1, tp2, tp3, tp4, tp5, ta1, ta2, ta3;
            public string logFilePath, logFileFolder, reducedPath, rawPath, csvPath, debugPath, dataFileName;
            public UInt16 rms_warning, rms_error, peak_warning, peak_error, trms_warning, trms_error, amp_thresh;
            public bool display_rms, display_peak, display_trms;
            public string tool_sn;
            public UInt16 lp1_radio_address, lp2_radio_address;
            public byte lock_1_enabled, lock_2_enabled;
            public UInt32 lp1_MAC, lp2_MAC;
            public Single lp1_Ver, lp2_Ver;
            public UInt32 lp1_barcode, lp2_barcode;
            public UInt16 lp1_offset, lp2_offset;
            public Byte bcl_format, rec_format;
            public bool enable_td, enable_loc, enable_ftp;
            public bool addResToRMS, addResToLRMS, addResToPeak;
            public int highPassFilter;
            public double rmsLimit1, rmsLimit2, rmsLimit3;
            public double lrmsLimit1, lrmsLimit2, lrmsLimit3;
            public double peakLimit1, peakLimit2, peakLimit3;
            public double tRMSLimit1, tRMSLimit2, tRMSLimit3;
        }

        /* System.cfg */
        public struct admin_struct
        {
            public string admin_pw, man_pw, tool_id, fab_id, phase_id;
            public string ftp_ip, udp_ip, local_ip, ftp_port, udp_port, ftp_uname, ftp_pw;
        }

        /* one plotted BCL value in bclOpts.cfg */
        public struct bcl_item_struct
        {
            public double minimum, maximum, conversion;
            public Color line_color;
            public string label;
            /// <summary>
            /// One flag per plot type, so a value can appear on any subset of the RMS, LRMS, Peak
            /// and tRMS plots.
            /// </summary>
            public bool displayOnRMS, displayOnLRMS, displayOnPeak, displayOntRMS;
        }

        public struct bcl_data_struct
        {
            /// <summary>
            /// Seven plotted values, each with its own range, conversion, colour, label and plot
            /// flags.
            /// </summary>
            public bcl_item_struct barCode, targetSpeed, acsInput, F1, F2, R1, R2;
        }

        /* graphOpts.cfg */
        public struct graph_options_struct
        {
            public bool mainScreen_autoREDscale, mainScreen_hideTagsOnRed, mainScreen_hideStatsOnRed;
            public bool tdFFTtest_autoREDscale, tdFFTtest_autoTDscale, tdFFTtest_hideTagsOnTD, tdFFTtest_hideTagsOnRed, tdFFTtest_hideStatsOnRed;
            public bool waterfallTest_autoREDscale, waterfallTest_autoWFscale, waterfallTest_hideTagsOnRed, waterfallTest_hideStatsOnRed;
            public bool specTest_autoREDscale, specTest_swapAxes, specTest_autoSpecScale, specTest_hideTagsOnRed, specTest_hideStatsOnRed;
            public bool tdFFT_autoREDscale, tdFFT_autoTDscale, tdFFT_hideTagsOnTD, tdFFT_hideTagsOnRed, tdFFT_hideStatsOnRed;
            public bool waterfall_autoREDscale, waterfall_autoWFscale, waterfall_hideTagsOnRed, waterfall_hideStatsOnRed;
            public double windowScaler;
            public Int16 fontSizeOffset;
        }

        /* data file header, 36 bytes */
        public struct h_packet_struct
        {
            /// <summary>
            /// hdr_format leads the current header and is absent from the older one, where sn comes
            /// first.
            /// </summary>
            public UInt16 hdr_format, sn;
            public byte sw_ver, red_mode, amp_thresh, acq_mode;
            public byte rec_month, rec_day, rec_year, rec_hour, rec_min, rec_sec;
            public UInt16 x_offset, x_sens, y_offset, y_sens, z_offset, z_sens;
            /// <summary>
            /// num_tags is UInt32 here but UInt16 in the older header, so tag counts above 65535
            /// only fit the current format.
            /// </summary>
            public UInt32 num_rec, num_tags;
            /* memory only */
            public UInt32 num_non_overlapped_rec, num_overlapped_rec;
            public bool td_overlapped;
        }

        /* old data file header, 30 bytes */
        public struct old_h_packet_struct
        {
            public UInt16 sn;
            public byte sw_ver, red_mode, amp_thresh, acq_mode;
            public byte rec_month, rec_day, rec_year, rec_hour, rec_min, rec_sec;
            public UInt16 x_offset, x_sens, y_offset, y_sens, z_offset, z_sens;
            public UInt32 num_rec;
            /// <summary>
            /// At the declared widths the older header sums to 2 + 4 + 6 + 12 + 4 + 2 = 30 bytes.
            /// </summary>
            public UInt16 num_tags;
        }

        /* reduced data record */
        public struct d_packet_struct
        {
            public UInt32 rec_idx;
            /// <summary>
            /// At these widths a reduced record is 4 + 10 × 2 = 24 bytes, and every measure is an
            /// unsigned 16-bit value from 0 to 65535.
            /// </summary>
            public UInt16 xRMS, yRMS, zRMS, xPeak, yPeak, zPeak, xFreq, yFreq, zFreq, tRMS;
        }

        /* tag record */
        public struct new_r_packet_struct
        {
            public UInt32 rec_idx;
            public float loc_delta;
            /// <summary>
            /// Its length is not fixed by the struct, and it is null until assigned. Copying the
            /// struct copies only the array reference, so the copies share the same bytes.
            /// </summary>
            public byte[] tag;
            public byte amhs_packet_num, amhs_idle_level, vib_rx_level, amhs_version, msb_mac, lsb_mac, vib_packet_num, tagType;
        }

        /* fields of a new Daifuku tag */
        public struct new_daifuku_packet_struct
        {
            public UInt32 bcl;
            /// <summary>
            /// Each tag field has its own width: bcl is 32 bits, acs is 8 bits and the rest are 16
            /// bits.
            /// </summary>
            public UInt16 offset, speed;
            public byte acs;
            public UInt16 f1, f2, r1, r2;
        }

        public struct rTag_packet_struct
        {
        }
    }
}

/*
 * CONFIG gives each setting a position, and configFileString holds that setting's text at the same
 * position. Section members map to bracketed headers and the other members map to the key names
 * listed under them. Code turns a member into an array index by casting it to int. The two lists
 * must stay in step, because nothing here ties a member to its string except their order.
 */
namespace NewInfoCenterApp
{
    class Config_Constants
    {
        /* index of each entry in configFileString */
        public enum CONFIG
        {
            /// <summary>
            /// The enum names and the strings don't have to match: MAPDATASECTION reads "[E84]",
            /// GENERALSECTION reads "[FILE]" and INTERNALSYSTEM reads "[LP]". Only their positions
            /// link them.
            /// </summary>
            NCCONSOLESECTION = 0,
            LP1_COM_SPC, LP1_COM_CONT,
            LP2_COM_SPC, LP2_COM_CONT,
            MAPDATASECTION,
            TD_POINTS, RMS_POINTS, LRMS_POINTS, PEAK_POINTS, FFT_POINTS,
            TD_POINTS_FACTOR, RMS_POINTS_FACTOR, PEAK_POINTS_FACTOR,
            GENERALSECTION,
            DEFAULTLOGPATH, DEFAULTLOGFOLDER, REDUCEDDATAPATH, RAWDATAPATH, CSVDATAPATH, DEBUGPATH,
            DATAFILENAME,
            RMSSECTION,
            RMS_WARNING, RMS_ERROR, RMSON,
            PEAKSECTION,
            PEAK_WARNING, PEAK_ERROR, PEAKON,
            TRMSSECTION,
            TRMS_WARNING, TRMS_ERROR, TRMSON, AMP_THRESH,
            INTERNALSYSTEM,
            /// <summary>
            /// For example, TOOL_SN has ordinal 36, so LP1_OFFSET has ordinal 46 and looks up
            /// "lp1_offsete". BCL_FORMAT has ordinal 49 and looks up "bcl_format".
            /// </summary>
            TOOL_SN, LP1_ADDR, LP2_ADDR, LOCK1_ON, LOCK2_ON, LP1_MAC, LP1_VER, LP2_MAC, LP2_VER, LP1_BARCODE, LP1_OFFSET, LP2_BARCODE, LP2_OFFSET, BCL_FORMAT, REC_FORMAT, EN_TD, EN_LOC, EN_FTP,
            ADD_RES_RMS, ADD_RES_LRMS, ADD_RES_PEAK,
            LIMIT_CONFIG_SECTION,
            RMS_LIMIT1, RMS_LIMIT2, RMS_LIMIT3,
            LRMS_LIMIT1, LRMS_LIMIT2, LRMS_LIMIT3,
            PEAK_LIMIT1, PEAK_LIMIT2, PEAK_LIMIT3,
            TRMS_LIMIT1, TRMS_LIMIT2, TRMS_LIMIT3
        }

        public static string[] configFileString = new string[]
        {
            /* 00 */    "[COM]",
            /* 01 */    "lp1_spc", "lp1_control",
            /* 03 */    "lp2_spc", "lp2_control", 
            /* 05 */    "[E84]",            
            /* 06 */    "tp1", "tp2", "tp3", "tp4", "tp5",
            /* 11 */    "ta1", "ta2", "ta3",
            /* 14 */    "[FILE]", 
            /* 15 */    "logFilePath", "logFileFolder", "reducedPath", "rawPath", "csvPath", "debugPath", 
            /* 21 */    "filename",
            /* 22 */    "[RMS]",
            /* 23 */    "rms_warning", "rms_error", "display_rms", 
            /* 26 */    "[PEAK]",
            /* 27 */    "peak_warning", "peak_error", "display_peak",
            /* 30 */    "[TRMS]",
            /* 31 */    "trms_warning", "trms_error", "display_trms", "amp_thresh",
            /* 35 */    "[LP]",
            /* 36 */    "tool_sn", "lp1_id", "lp2_id", "lp1_lock", "lp2_lock", "lp1_foup", "lp1_ver", "lp2_foup", "lp2_ver", "lp1_barcode", "lp1_offsete", "lp2_barcode", "lp2_offset", "bcl_format", "rec_format", "enable_td", "enable_loc", "enable_ftp",
                        "addResToRMS", "addResToLRMS", "addResToPeak",
            /* 57 */    "[LIMITS]",
            /* 58 */    "rmsLimit1", "rmsLimit2", "rmsLimit3", 
                        "lrmsLimit1", "lrmsLimit2", "lrmsLimit3",
                        "peakLimit1", "peakLimit2", "peakLimit3",
                        "tRMSLimit1", "tRMSLimit2", "tRMSLimit3"
        };
    }
}

namespace NewInfoCenterApp
{
    class Config_Constants
    {
        public static string[] configFileString = new string[]
        {
            /* 00 */    "[COM]",
            /* 01 */    "lp1_spc", "lp1_control",
            /* 03 */    "lp2_spc", "lp2_control", 
            /* 05 */    "[E84]",            
            /* 06 */    "tp1", "tp2", "tp3", "tp4", "tp5",
            /* 11 */    "ta1", "ta2", "ta3=2",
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

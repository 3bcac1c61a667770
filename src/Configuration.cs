/*
 * Holds the program's settings in shared static fields and moves them between memory and four
 * files under workingDir: Settings.cfg as key=value text lines, and System.cfg, bclOpts.cfg and
 * graphOpts.cfg as fixed-layout binary records. Each Get method reads its file into the matching
 * static field. When the file is missing, or a read throws (or, for Settings.cfg, the file is
 * empty), the matching LoadDefault method fills the field and the matching Save method writes a
 * fresh file. Every Save method must write fields in exactly the order and byte width its Get
 * method reads them, because nothing in the binary files marks where a field starts. The copy
 * methods duplicate a record field by field into a caller's variable, and getIPAddresses gathers
 * the host's IPv4 addresses into ips.
 */
using System;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Net.NetworkInformation;
using System.Drawing;

namespace NewInfoCenterApp
{
    /// <summary>
    /// Every member shown is static, so all callers share a single copy of each settings record and
    /// of the address list, and a change made anywhere is seen everywhere.
    /// </summary>
    class Configuration
    {


        /// <summary>
        /// Main settings record. GetCurrentConfiguration or LoadDefaultConfiguration fills it and
        /// SaveCurrentConfiguration writes it out, so other code reads and edits it in place rather
        /// than receiving a copy.
        /// </summary>
        public static DataStructures.config_struct config = new DataStructures.config_struct();     /* Graph overall config */
        /// <summary>
        /// Record stored in System.cfg. Each of its twelve string fields has a fixed byte width in
        /// that file, set identically in GetAdminRecord and SaveAdmin.
        /// </summary>
        public static DataStructures.admin_struct admin = new DataStructures.admin_struct();        /* Admin records */
        /// <summary>
        /// Holds seven per-channel plot settings: barCode, targetSpeed, acsInput, F1, F2, R1 and
        /// R2. bclOpts.cfg stores them in that order.
        /// </summary>
        public static DataStructures.bcl_data_struct bcl_data_opts = new DataStructures.bcl_data_struct();  /* BCL Plot various config */
        /// <summary>
        /// Screen options stored in graphOpts.cfg as 26 booleans followed by a double and a 16-bit
        /// integer.
        /// </summary>
        public static DataStructures.graph_options_struct graph_opts = new DataStructures.graph_options_struct();

        /// <summary>
        /// Folder that holds all four settings files and serves as the base for the data paths. It
        /// is null until a caller assigns it, and Path.Combine throws ArgumentNullException on a
        /// null first part, so it must be set before any Get or Save method runs.
        /// </summary>
        public static string workingDir = null;
        public static string localDir = null;

        /// <summary>
        /// Count of IPv4 addresses found by the last getIPAddresses call. It always equals
        /// ips.Length after that call.
        /// </summary>
        public static int num_ips = 0;
        /// <summary>
        /// IPv4 addresses in dotted text form, in the order the resolver returned them. It stays
        /// null until getIPAddresses has run.
        /// </summary>
        public static string[] ips = null;

        /* Private Functions */
        /* Parse this string from the Configuration File. Return left hand side as fieldStr and right hand side as the function return value */
        private static String parseLine(String inLine, out String fStr)
        {
            // Splits on every '=' character. The key is the text before the first '=', and the
            // value is the text between the first and the second, so "KEY=a=b" gives key "KEY" and
            // value "a". Spaces are kept, so "KEY = 5" gives key "KEY " with a trailing space,
            // which matches no field name.
            Char[] delimiter = { '=' };
            String[] words = inLine.Split(delimiter);
            fStr = words[0];
            // A line without '=', such as a bare header line, yields the whole line as the key and
            // "" as the value. An empty line yields key "" and value "".
            if (words.Length > 1) return words[1];
            else return "";
        }


        /* Public Functions */
        /* Read in configuration from the configuration file */
        public static void GetCurrentConfiguration()
        {
            // Starts from hard-coded limits, overlays every recognised key found in Settings.cfg,
            // and falls back to full defaults when the file is missing, empty or throws while
            // being read. It then forces some fields regardless of the file and saves again. Keys
            // may appear in any order. A repeated key keeps its last value, and a key absent from
            // the file leaves whatever the field already held.
            string instr;
            string fieldName, data;
            Single sgl;
            // Settings.cfg is located under workingDir, so workingDir must be set before this
            // method runs.
            string theConfigFile = Path.Combine(workingDir, "Settings.cfg");
           
            // The start time is captured once here and used at the end to build the yyyyMM log
            // folder name.
            DateTime NowTime = DateTime.Now.ToLocalTime();

            /* hard coded for this version */
            config.highPassFilter = 0;

            // These limits are set before the file is read, so a Settings.cfg that lacks the limit
            // keys still ends with these values. LoadDefaultConfiguration assigns the same
            // numbers.
            config.rmsLimit1 = 0.1;
            config.rmsLimit2 = 0.2;
            config.rmsLimit3 = 0.25;
            config.lrmsLimit1 = 0.1;
            config.lrmsLimit2 = 0.2;
            config.lrmsLimit3 = 0.25;
            config.peakLimit1 = 0.1;
            config.peakLimit2 = 0.2;
            config.peakLimit3 = 0.25;
            config.tRMSLimit1 = 0.1;
            config.tRMSLimit2 = 0.2;
            config.tRMSLimit3 = 0.25;




            /* OPEN EXISTING FILE if it exists */
            if (File.Exists(theConfigFile))
            {
                // The open happens outside the try below. A failure to open, such as the file
                // being held by another process, is not caught in this method and reaches the
                // caller.
                using (StreamReader sr = new StreamReader(theConfigFile))
                {
                    // Distinguishes a zero-length file, which goes to the defaults branch further
                    // down, from a file with content. The while condition below would otherwise
                    // simply skip an empty file and keep the hard-coded values.
                    if (!sr.EndOfStream)
                    {
                        /* Config File should contain information as per Config_Constants.configFileString[] */
                        while (!sr.EndOfStream)
                        {

                            // The try covers the handling of a single line, but a throw on any
                            // line abandons the whole file and switches to defaults. Bad numbers
                            // never reach the catch, because every conversion below uses TryParse;
                            // only exceptions such as a failed read do.
                            try
                            {
                                instr = sr.ReadLine();
                                // Each recognised key sets one field and continues to the next
                                // line, so a line sets at most one field and later checks are
                                // skipped. A key matching none of the checks falls through and is
                                // ignored. When a TryParse fails it still sets its out field to 0
                                // or false, so a present but unreadable value overwrites the
                                // earlier value instead of keeping it.
                                data = parseLine(instr, out fieldName);
                                /* Save to RAM Storage*/
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_COM_SPC])
                                {
                                    /* Patch up bad Com Port Number (Backwards Compatibility Mode */
                                    if (data.Length == 1) data = "COM" + data;
                                    // Example: a one-character value "3" becomes "COM3". Values
                                    // such as "COM3" or "12" pass through unchanged.
                                    config.lp1_spc_port = data;
                                    continue;
                                }
                                // Uses the same one-character patch as above, here for the first
                                // pair's second port.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_COM_CONT])
                                {
                                    /* Patch up bad Com Port Number (Backwards Compatibility Mode */
                                    if (data.Length == 1) data = "COM" + data;
                                    config.lp1_cont_port = data;
                                    continue;
                                }
                                // Uses the same patch for the second pair's first port.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_COM_SPC])
                                {
                                    /* Patch up bad Com Port Number (Backwards Compatibility Mode */
                                    if (data.Length == 1) data = "COM" + data;
                                    config.lp2_spc_port = data;
                                    continue;
                                }
                                // Uses the same patch for the second pair's second port.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_COM_CONT])
                                {
                                    /* Patch up bad Com Port Number (Backwards Compatibility Mode */
                                    if (data.Length == 1) data = "COM" + data;
                                    config.lp2_cont_port = data;
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.TD_POINTS])
                                {
                                    // UInt16.TryParse accepts 0 to 65535 only. Text such as
                                    // "70000", "-1" or "2.5" fails and stores 0.
                                    UInt16.TryParse(data, out config.tp1);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_POINTS])
                                {
                                    UInt16.TryParse(data, out config.tp2);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LRMS_POINTS])
                                {
                                    UInt16.TryParse(data, out config.tp3);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_POINTS])
                                {
                                    UInt16.TryParse(data, out config.tp4);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.FFT_POINTS])
                                {
                                    UInt16.TryParse(data, out config.tp5);
                                    continue;
                                }
                                // The three factor keys are parsed like the point counts: a 16-bit
                                // unsigned integer, with 0 on failure.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.TD_POINTS_FACTOR])
                                {
                                    UInt16.TryParse(data, out config.ta1);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_POINTS_FACTOR])
                                {
                                    UInt16.TryParse(data, out config.ta2);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_POINTS_FACTOR])
                                {
                                    UInt16.TryParse(data, out config.ta3);
                                    continue;
                                }
                                // The five path values read here are replaced further down by
                                // paths built from workingDir. Only dataFileName, logFileFolder
                                // and the non-path keys keep what the file holds past the end of
                                // this method, and logFileFolder is also replaced by the current
                                // year and month.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.DEFAULTLOGPATH])
                                {
                                    config.logFilePath = data;
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.DEFAULTLOGFOLDER])
                                {
                                    config.logFileFolder = data;
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.REDUCEDDATAPATH])
                                {
                                    config.reducedPath = data;
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.RAWDATAPATH])
                                {
                                    config.rawPath = data;
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.CSVDATAPATH])
                                {
                                    config.csvPath = data;
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.DEBUGPATH])
                                {
                                    config.debugPath = data;
                                    continue;
                                }
                                // dataFileName is not overridden later, so the file's value
                                // stands. Its default is built under reducedPath in
                                // LoadDefaultConfiguration.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.DATAFILENAME])
                                {
                                    config.dataFileName = data;
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_WARNING])
                                {
                                    // The file holds a fraction, and memory holds hundredths as an
                                    // integer. Example: "0.2" gives 20.5, which the cast truncates
                                    // to 20. "0.126" gives 13.1, which becomes 13, and "0.124"
                                    // gives 12.9, which becomes 12; the +0.5 therefore rounds
                                    // non-negative values to the nearest hundredth. Text that
                                    // fails to parse leaves sgl at 0 and stores 0.
                                    sgl = 0;
                                    Single.TryParse(data, out sgl);
                                    config.rms_warning = (UInt16)(sgl * 100 + 0.5);
                                    continue;
                                }
                                // Same scaling as the warning value: "0.3" is stored as 30.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_ERROR])
                                {
                                    sgl = 0;
                                    Single.TryParse(data, out sgl);
                                    config.rms_error = (UInt16)(sgl * 100 + 0.5);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMSON])
                                {
                                    // Boolean.TryParse accepts "True" or "False" in any letter
                                    // case, which is the form bool.ToString writes in
                                    // SaveCurrentConfiguration. Any other text gives false.
                                    Boolean.TryParse(data, out config.display_rms);
                                    continue;
                                }
                                // Uses the same hundredths scaling as the RMS values.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_WARNING])
                                {
                                    sgl = 0;
                                    Single.TryParse(data, out sgl);
                                    config.peak_warning = (UInt16)(sgl * 100 + 0.5);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_ERROR])
                                {
                                    sgl = 0;
                                    Single.TryParse(data, out sgl);
                                    config.peak_error = (UInt16)(sgl * 100 + 0.5);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAKON])
                                {
                                    Boolean.TryParse(data, out config.display_peak);
                                    continue;
                                }
                                // Uses the same hundredths scaling for the tRMS pair.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMS_WARNING])
                                {
                                    sgl = 0;
                                    Single.TryParse(data, out sgl);
                                    config.trms_warning = (UInt16)(sgl * 100 + 0.5);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMS_ERROR])
                                {
                                    sgl = 0;
                                    Single.TryParse(data, out sgl);
                                    config.trms_error = (UInt16)(sgl * 100 + 0.5);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMSON])
                                {
                                    Boolean.TryParse(data, out config.display_trms);
                                    continue;
                                }
                                // Uses the same hundredths scaling, so the default amp_thresh of 3
                                // corresponds to "0.03" in the file.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.AMP_THRESH])
                                {
                                    sgl = 0;
                                    Single.TryParse(data, out sgl);
                                    config.amp_thresh = (UInt16)(sgl * 100 + 0.5);
                                    continue;
                                }
                                // Taken as raw text, with no trimming or validation.
                                // LoadDefaultAdmin copies this value into admin.tool_id.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.TOOL_SN])
                                {
                                    config.tool_sn = data;
                                    continue;
                                }
                                // Parsed as 16-bit unsigned, like the point counts.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_ADDR])
                                {
                                    UInt16.TryParse(data, out config.lp1_radio_address);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_ADDR])
                                {
                                    UInt16.TryParse(data, out config.lp2_radio_address);
                                    continue;
                                }
                                // The stored value is never parsed. Whatever the file holds, the
                                // field becomes 0, and SaveCurrentConfiguration writes "0" back
                                // for both lock keys.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LOCK1_ON])
                                {
                                    /* disabling link lock */
                                    config.lock_1_enabled = 0;
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LOCK2_ON])
                                {
                                    /* disabling link lock */
                                    config.lock_2_enabled = 0;
                                    continue;
                                }
                                // SaveCurrentConfiguration always writes "0000" for both MAC keys,
                                // which parses here as 0. A value survives a reload only if the
                                // file was edited between a save and the next read.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_MAC])
                                {
                                    UInt32.TryParse(data, out config.lp1_MAC);
                                    continue;
                                }

                                // SaveCurrentConfiguration always writes an empty value for both
                                // version keys. Single.TryParse fails on "" and stores 0.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_VER])
                                {
                                    Single.TryParse(data, out config.lp1_Ver);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_MAC])
                                {
                                    UInt32.TryParse(data, out config.lp2_MAC);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_VER])
                                {
                                    Single.TryParse(data, out config.lp2_Ver);
                                    continue;
                                }
                                // Barcodes are parsed as 32-bit unsigned, so the range is 0 to
                                // 4294967295, with 0 on failure.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_BARCODE])
                                {
                                    UInt32.TryParse(data, out config.lp1_barcode);
                                    continue;
                                }
                                // Offsets are parsed as 16-bit unsigned.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_OFFSET])
                                {
                                    UInt16.TryParse(data, out config.lp1_offset);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_BARCODE])
                                {
                                    UInt32.TryParse(data, out config.lp2_barcode);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_OFFSET])
                                {
                                    UInt16.TryParse(data, out config.lp2_offset);
                                    continue;
                                }
                                // Byte.TryParse accepts only 0 to 255. "256" fails and stores 0.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.BCL_FORMAT])
                                {
                                    Byte.TryParse(data, out config.bcl_format);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.REC_FORMAT])
                                {
                                    Byte.TryParse(data, out config.rec_format);
                                    continue;
                                }
                                // enable_td keeps the file's value. enable_loc and enable_ftp,
                                // read just below, are forced back to false after the file is
                                // processed.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.EN_TD])
                                {
                                    Boolean.TryParse(data, out config.enable_td);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.EN_LOC])
                                {
                                    Boolean.TryParse(data, out config.enable_loc);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.EN_FTP])
                                {
                                    Boolean.TryParse(data, out config.enable_ftp);
                                    continue;
                                }
                                // These three flags are kept as read, with false on unparseable
                                // text.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.ADD_RES_RMS])
                                {
                                    Boolean.TryParse(data, out config.addResToRMS);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.ADD_RES_LRMS])
                                {
                                    Boolean.TryParse(data, out config.addResToLRMS);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.ADD_RES_PEAK])
                                {
                                    Boolean.TryParse(data, out config.addResToPeak);
                                    continue;
                                }
                                // Double.TryParse and the matching ToString in
                                // SaveCurrentConfiguration both use the current culture. A file
                                // read on the machine that wrote it round-trips, whatever decimal
                                // separator that culture uses.
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_LIMIT1])
                                {
                                    Double.TryParse(data, out config.rmsLimit1);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_LIMIT2])
                                {
                                    Double.TryParse(data, out config.rmsLimit2);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_LIMIT3])
                                {
                                    Double.TryParse(data, out config.rmsLimit3);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LRMS_LIMIT1])
                                {
                                    Double.TryParse(data, out config.lrmsLimit1);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LRMS_LIMIT2])
                                {
                                    Double.TryParse(data, out config.lrmsLimit2);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.LRMS_LIMIT3])
                                {
                                    Double.TryParse(data, out config.lrmsLimit3);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_LIMIT1])
                                {
                                    Double.TryParse(data, out config.peakLimit1);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_LIMIT2])
                                {
                                    Double.TryParse(data, out config.peakLimit2);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_LIMIT3])
                                {
                                    Double.TryParse(data, out config.peakLimit3);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMS_LIMIT1])
                                {
                                    Double.TryParse(data, out config.tRMSLimit1);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMS_LIMIT2])
                                {
                                    Double.TryParse(data, out config.tRMSLimit2);
                                    continue;
                                }
                                if (fieldName == Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMS_LIMIT3])
                                {
                                    Double.TryParse(data, out config.tRMSLimit3);
                                    continue;
                                }





                            }
                            catch (Exception e)
                            {
                                // Closes the reader, logs the exception, then replaces every field
                                // with defaults, including any already set from earlier lines, and
                                // overwrites the file. The return skips the forced overrides at
                                // the end of the method. LoadDefaultConfiguration itself assigns
                                // the same workingDir-based paths and yyyyMM folder, leaves
                                // enable_ftp and enable_loc false, and turns display_rms on.
                                sr.Close();
                                Logging.createLogFile();
                                Logging.Log("Error reading configuration file settings.cfg - catch: " + e.ToString());
                                LoadDefaultConfiguration();
                                SaveCurrentConfiguration();
                                return;
                            }
                        }
                        // This is the normal end of a fully read file. No default is loaded on
                        // this path, and the hard-coded limits remain for any limit key that was
                        // absent.
                        sr.Close();
                        // On every path, the log file is created before the first Logging.Log call
                        // of this method. On this path the first log comes from the
                        // SaveCurrentConfiguration call further down.
                        Logging.createLogFile();
                    }
                    /* Empty file, Close File then load the defaults */
                    else
                    {
                        // A file that exists but has no content is treated like a missing file:
                        // defaults are loaded and written.
                        sr.Close();
                        Logging.createLogFile();
                        Logging.Log("Configuration Settings File is Empty");
                        LoadDefaultConfiguration();
                        SaveCurrentConfiguration();
                    }
                }
            }
            else
            {
                /* the file didnt exist so setup the logging information */
                Logging.createLogFile();
                // Missing file: defaults are loaded and a full Settings.cfg is written. Execution
                // then continues to the overrides below, which save a second time.
                LoadDefaultConfiguration();
                SaveCurrentConfiguration();
            }
            
            /* Whether the RAM values are good or if they were default, update for now */
            bool appendOrMake = true;

            // Forced off on every start, whatever the file or the defaults held.
            config.enable_ftp = false;
            config.enable_loc = false;

            // All five data paths are rebuilt from workingDir on each start, so edited path values
            // in Settings.cfg are replaced. Example: a workingDir of C:\App gives
            // C:\App\Data\Logs.
            config.logFilePath = Path.Combine(workingDir, "Data\\Logs");
            config.reducedPath = Path.Combine(workingDir, "Data\\RDU");
            config.rawPath = Path.Combine(workingDir, "Data\\RAW");
            config.csvPath = Path.Combine(workingDir, "DATA\\CSV");
            config.debugPath = Path.Combine(workingDir, "DATA\\DEBUG");

            // Keeps at least one of the three displays on. With all three false, tRMS is switched
            // on; if any one is already true, nothing changes.
            if (config.display_rms == false && config.display_peak == false && config.display_trms == false) config.display_trms = true;

            /* Default save any new changes there *may* have been from Backwards Compatibility settings */
            SaveCurrentConfiguration();

            /* update log file folder */
            config.logFileFolder = String.Format("{0}", NowTime.ToString("yyyyMM"));

            // logFileFolder now holds the six-digit yyyyMM text of the start time. It was assigned
            // after the save, so Settings.cfg keeps the earlier folder value until the next
            // SaveCurrentConfiguration call.
            Logging.Log("Configuration files are located in " + workingDir);

        }


        /* Primary Configuration Settings */
        /* regular RS232 COM Port stuff */
        public static void LoadDefaultConfiguration()
        {
            // Assigns every field that SaveCurrentConfiguration writes, so a save straight after
            // this produces a complete file. lp1_MAC, lp1_Ver, lp2_MAC, lp2_Ver and highPassFilter
            // are left untouched. The method logs through Logging.Log, and the callers in this
            // class create the log file first.
            DateTime NowTime = DateTime.Now.ToLocalTime();

            /* set defaults for global settings if the config file didnt exist or there was a problem reading it */
            config.lp1_spc_port = "COM7";
            config.lp1_cont_port = "COM6";
            config.lp2_spc_port = "COM5";
            config.lp2_cont_port = "COM4";
            // Folder name from the yyyyMM format, giving four year digits and two month digits.
            config.logFileFolder = String.Format("{0}", NowTime.ToString("yyyyMM"));


            bool appendOrMake = true;

            
            // Each path combines workingDir with a relative folder, so the defaults move with the
            // install folder.
            config.logFilePath = Path.Combine(workingDir, "Data\\Logs");
            config.reducedPath = Path.Combine(workingDir, "Data\\RDU");
            config.rawPath = Path.Combine(workingDir, "Data\\RAW");
            config.csvPath = Path.Combine(workingDir, "DATA\\CSV");
            config.debugPath = Path.Combine(workingDir, "DATA\\DEBUG");
            // Built from reducedPath, so this line must stay after the line that sets reducedPath.
            config.dataFileName = Path.Combine(config.reducedPath, "D0144_20180905_162343_Tool-ID-0.VIB");
            // These point counts and factors are the values written to the file on first run. They
            // are also what remains after a parse error.
            config.tp1 = 2;
            config.tp2 = 2;
            config.tp3 = 60;
            config.tp4 = 60;
            config.tp5 = 2;
            config.ta1 = 2;
            config.ta2 = 2;
            config.ta3 = 2;
            // Stored in hundredths: 20 is written to the file as 0.2 and 30 as 0.3.
            config.rms_warning = 20;
            config.rms_error = 30;
            config.peak_warning = 20;
            config.peak_error = 30;
            config.trms_warning = 20;
            config.trms_error = 30;
            config.amp_thresh = 3;
            // Only display_rms starts on, which already satisfies the at-least-one-display rule
            // enforced in GetCurrentConfiguration.
            config.display_rms = true;
            config.display_peak = false;
            config.display_trms = false;
            config.lp1_radio_address = 0;
            config.lp2_radio_address = 0;
            config.lock_1_enabled = 0;
            config.lock_2_enabled = 0;
            // An empty serial, which LoadDefaultAdmin copies into admin.tool_id if it runs
            // afterwards.
            config.tool_sn = "";
            config.lp1_barcode = 0;
            config.lp2_barcode = 0;
            config.lp1_offset = 0;
            config.lp2_offset = 0;
            config.bcl_format = 0;
            config.rec_format = 0;
            config.enable_td = false;
            config.enable_loc = false;
            config.enable_ftp = false;
            config.addResToRMS = false;
            config.addResToLRMS = false;
            config.addResToPeak = false;
            // Same limit values as the hard-coded ones at the start of GetCurrentConfiguration.
            config.rmsLimit1 = 0.1;
            config.rmsLimit2 = 0.2;
            config.rmsLimit3 = 0.25;
            config.lrmsLimit1 = 0.1;
            config.lrmsLimit2 = 0.2;
            config.lrmsLimit3 = 0.25;
            config.peakLimit1 = 0.1;
            config.peakLimit2 = 0.2;
            config.peakLimit3 = 0.25;
            config.tRMSLimit1 = 0.1;
            config.tRMSLimit2 = 0.2;
            config.tRMSLimit3 = 0.25;


            Logging.Log("Loaded Default Configuration Settings");

            return;
        }

        /* write out the configuration to the file named */
        public static void SaveCurrentConfiguration()
        {
            // A StreamWriter opened on a path creates the file or truncates an existing one. Every
            // key is therefore rewritten from memory on each save, in the fixed order below, with
            // bare section-header lines between the groups. Each data line is the key, '=' and the
            // value, the form parseLine splits.
            String defFile = Path.Combine(workingDir, "Settings.cfg");

            Logging.Log("Saving Configuration Settings");

            using (StreamWriter sw = new StreamWriter(defFile))
            {
                // Header lines are written bare, with no '=' or value.
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.NCCONSOLESECTION]);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_COM_SPC] + "=" + config.lp1_spc_port);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_COM_CONT] + "=" + config.lp1_cont_port);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_COM_SPC] + "=" + config.lp2_spc_port);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_COM_CONT] + "=" + config.lp2_cont_port);

                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.MAPDATASECTION]);

                // Numeric fields are written with the default ToString, which gives the plain
                // integer text that UInt16.TryParse reads back.
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.TD_POINTS] + "=" + config.tp1.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_POINTS] + "=" + config.tp2.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LRMS_POINTS] + "=" + config.tp3.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_POINTS] + "=" + config.tp4.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.FFT_POINTS] + "=" + config.tp5.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.TD_POINTS_FACTOR] + "=" + config.ta1.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_POINTS_FACTOR] + "=" + config.ta2.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_POINTS_FACTOR] + "=" + config.ta3.ToString());

                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.GENERALSECTION]);

                // Paths are written as full text. On the next start they are replaced by
                // workingDir-based paths before use.
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.DEFAULTLOGPATH] + "=" + config.logFilePath);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.DEFAULTLOGFOLDER] + "=" + config.logFileFolder);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.REDUCEDDATAPATH] + "=" + config.reducedPath);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.RAWDATAPATH] + "=" + config.rawPath);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.CSVDATAPATH] + "=" + config.csvPath);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.DEBUGPATH] + "=" + config.debugPath);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.DATAFILENAME] + "=" + config.dataFileName);

                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMSSECTION]);
                // Converts hundredths back to a fraction: 20 becomes 0.2 and is written as "0.2".
                // Read back, it becomes 20.5, which truncates to 20, so the value round-trips.
                Single sgl = (Single)(config.rms_warning) / 100;
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_WARNING] + "=" + sgl.ToString());
                sgl = (Single)(config.rms_error) / 100;
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_ERROR] + "=" + sgl.ToString());
                // bool.ToString writes "True" or "False", which Boolean.TryParse accepts.
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMSON] + "=" + config.display_rms.ToString());

                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAKSECTION]);
                sgl = (Single)(config.peak_warning) / 100;
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_WARNING] + "=" + sgl.ToString());
                sgl = (Single)(config.peak_error) / 100;
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_ERROR] + "=" + sgl.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAKON] + "=" + config.display_peak.ToString());

                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMSSECTION]);
                sgl = (Single)(config.trms_warning) / 100;
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMS_WARNING] + "=" + sgl.ToString());
                sgl = (Single)(config.trms_error) / 100;
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMS_ERROR] + "=" + sgl.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMSON] + "=" + config.display_trms.ToString());
                // amp_thresh uses the same scaling: 3 is written as "0.03".
                sgl = (Single)(config.amp_thresh) / 100;
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.AMP_THRESH] + "=" + sgl.ToString());

                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.INTERNALSYSTEM]);
                // tool_sn is written as is. Text containing '=' would be cut at that character
                // when read back by parseLine.
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.TOOL_SN] + "=" + config.tool_sn);
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_ADDR] + "=" + config.lp1_radio_address.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_ADDR] + "=" + config.lp2_radio_address.ToString());
                // Both lock keys are written as the constant "0", not from config.
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LOCK1_ON] + "=" + "0");
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LOCK2_ON] + "=" + "0");
                // MAC keys are written as the constant "0000" and version keys with an empty
                // value, so the in-memory MAC and version values are never saved; a reload gives 0
                // for all four.
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_MAC] + "=" + "0000");
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_VER] + "=");
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_MAC] + "=" + "0000");
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_VER] + "=");
                // The remaining internal-system fields are written from config in the same order
                // that GetCurrentConfiguration checks them, although reading does not depend on
                // order.
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_BARCODE] + "=" + config.lp1_barcode.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP1_OFFSET] + "=" + config.lp1_offset.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_BARCODE] + "=" + config.lp2_barcode.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LP2_OFFSET] + "=" + config.lp2_offset.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.BCL_FORMAT] + "=" + config.bcl_format.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.REC_FORMAT] + "=" + config.rec_format.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.EN_TD] + "=" + config.enable_td.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.EN_LOC] + "=" + config.enable_loc.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.EN_FTP] + "=" + config.enable_ftp.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.ADD_RES_RMS] + "=" + config.addResToRMS.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.ADD_RES_LRMS] + "=" + config.addResToLRMS.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.ADD_RES_PEAK] + "=" + config.addResToPeak.ToString());


                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LIMIT_CONFIG_SECTION]);
                // Doubles are written with current-culture formatting, matching the
                // culture-sensitive Double.TryParse on read.
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_LIMIT1] + "=" + config.rmsLimit1.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_LIMIT2] + "=" + config.rmsLimit2.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.RMS_LIMIT3] + "=" + config.rmsLimit3.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LRMS_LIMIT1] + "=" + config.lrmsLimit1.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LRMS_LIMIT2] + "=" + config.lrmsLimit2.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.LRMS_LIMIT3] + "=" + config.lrmsLimit3.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_LIMIT1] + "=" + config.peakLimit1.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_LIMIT2] + "=" + config.peakLimit2.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.PEAK_LIMIT3] + "=" + config.peakLimit3.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMS_LIMIT1] + "=" + config.tRMSLimit1.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMS_LIMIT2] + "=" + config.tRMSLimit2.ToString());
                sw.WriteLine(Config_Constants.configFileString[(int)Config_Constants.CONFIG.TRMS_LIMIT3] + "=" + config.tRMSLimit3.ToString());

                /* close file */
                sw.Close();
            }
        }

        /// <summary>
        /// Copies each field of config_struct into toCfg with one assignment per field. toCfg is
        /// passed by ref, so the caller's variable receives the values. A field added to
        /// config_struct is copied only once a line is added here. String fields end up sharing the
        /// same string instances, and .NET strings cannot be changed in place.
        /// </summary>
        public static void copyConfig(DataStructures.config_struct fromCfg, ref DataStructures.config_struct toCfg)
        {
            toCfg.lp1_spc_port = fromCfg.lp1_spc_port;
            toCfg.lp1_cont_port = fromCfg.lp1_cont_port;
            toCfg.lp2_spc_port = fromCfg.lp2_spc_port;
            toCfg.lp2_cont_port = fromCfg.lp2_cont_port;

            toCfg.logFilePath = fromCfg.logFilePath;
            toCfg.logFileFolder = fromCfg.logFileFolder;
            toCfg.reducedPath = fromCfg.reducedPath;
            toCfg.rawPath = fromCfg.rawPath;
            toCfg.csvPath = fromCfg.csvPath;
            toCfg.debugPath = fromCfg.debugPath;
            toCfg.dataFileName = fromCfg.dataFileName;

            toCfg.tp1 = fromCfg.tp1;
            toCfg.tp2 = fromCfg.tp2;
            toCfg.tp3 = fromCfg.tp3;
            toCfg.tp4 = fromCfg.tp4;
            toCfg.tp5 = fromCfg.tp5;
            toCfg.ta1 = fromCfg.ta1;
            toCfg.ta2 = fromCfg.ta2;
            toCfg.ta3 = fromCfg.ta3;

            toCfg.trms_warning = fromCfg.trms_warning;
            toCfg.trms_error = fromCfg.trms_error;
            toCfg.amp_thresh = fromCfg.amp_thresh;
            toCfg.rms_warning = fromCfg.rms_warning;
            toCfg.rms_error = fromCfg.rms_error;
            toCfg.peak_warning = fromCfg.peak_warning;
            toCfg.peak_error = fromCfg.peak_error;
            toCfg.display_rms = fromCfg.display_rms;
            toCfg.display_peak = fromCfg.display_peak;
            toCfg.display_trms = fromCfg.display_trms;

            toCfg.lp1_radio_address = fromCfg.lp1_radio_address;
            toCfg.lp2_radio_address = fromCfg.lp2_radio_address;
            toCfg.lock_1_enabled = fromCfg.lock_1_enabled;
            toCfg.lock_2_enabled = fromCfg.lock_2_enabled;
            toCfg.tool_sn = fromCfg.tool_sn;
            toCfg.lp1_MAC = fromCfg.lp1_MAC;
            toCfg.lp1_Ver = fromCfg.lp1_Ver;
            toCfg.lp2_MAC = fromCfg.lp2_MAC;
            toCfg.lp2_Ver = fromCfg.lp2_Ver;
            toCfg.lp1_barcode = fromCfg.lp1_barcode;
            toCfg.lp2_barcode = fromCfg.lp2_barcode;
            toCfg.lp1_offset = fromCfg.lp1_offset;
            toCfg.lp2_offset = fromCfg.lp2_offset;
            toCfg.bcl_format = fromCfg.bcl_format;
            toCfg.rec_format = fromCfg.rec_format;

            toCfg.enable_td = fromCfg.enable_td;
            toCfg.enable_loc = fromCfg.enable_loc;
            toCfg.enable_ftp = fromCfg.enable_ftp;

            toCfg.addResToRMS = fromCfg.addResToRMS;
            toCfg.addResToLRMS = fromCfg.addResToLRMS;
            toCfg.addResToPeak = fromCfg.addResToPeak;

            // highPassFilter is copied here even though SaveCurrentConfiguration never writes it.
            toCfg.highPassFilter = fromCfg.highPassFilter;

            toCfg.rmsLimit1 = fromCfg.rmsLimit1;
            toCfg.rmsLimit2 = fromCfg.rmsLimit2;
            toCfg.rmsLimit3 = fromCfg.rmsLimit3;
            toCfg.lrmsLimit1 = fromCfg.lrmsLimit1;
            toCfg.lrmsLimit2 = fromCfg.lrmsLimit2;
            toCfg.lrmsLimit3 = fromCfg.lrmsLimit3;

            toCfg.peakLimit1 = fromCfg.peakLimit1;
            toCfg.peakLimit2 = fromCfg.peakLimit2;
            toCfg.peakLimit3 = fromCfg.peakLimit3;
            toCfg.tRMSLimit1 = fromCfg.tRMSLimit1;
            toCfg.tRMSLimit2 = fromCfg.tRMSLimit2;
            toCfg.tRMSLimit3 = fromCfg.tRMSLimit3;

        }

        /* Read the Administration Records Stored in the named file. IF there was a fail, clear out all the data and set to default */
        public static void GetAdminRecord()
        {
            // Reads twelve fixed-width fields in the order and byte counts SaveAdmin writes them:
            // 25, 25, 22, 12, 12, 20, 20, 20, 10, 10, 50 and 50, which is 276 bytes in all.
            // Changing a width or the order on one side alone shifts every later field.
            String sysFile = Path.Combine(workingDir, "System.cfg");

            if (File.Exists(sysFile))
            {
                byte[] thebuf;

                // The open happens outside the try, so a failure to open the file reaches the
                // caller instead of the defaults branch.
                using (BinaryReader r = new BinaryReader(File.Open(sysFile, FileMode.Open)))
                {
                    try
                    {
                        // BinaryReader.ReadBytes returns fewer bytes, or none, at end of file
                        // instead of throwing. A short file therefore yields shortened or empty
                        // strings rather than reaching the catch.
                        thebuf = r.ReadBytes(25);
                        // The buffer's own length is passed, so a short read is decoded in full
                        // without indexing past its end.
                        admin.admin_pw = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(25);
                        admin.man_pw = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(22);
                        admin.tool_id = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(12);
                        admin.fab_id = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(12);
                        admin.phase_id = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(20);
                        admin.ftp_ip = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(20);
                        admin.udp_ip = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(20);
                        admin.local_ip = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(10);
                        admin.ftp_port = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(10);
                        admin.udp_port = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(50);
                        admin.ftp_uname = getCodedString(thebuf, thebuf.Length);
                        thebuf = r.ReadBytes(50);
                        admin.ftp_pw = getCodedString(thebuf, thebuf.Length);
                        // The using block also disposes the reader on leaving, after this explicit
                        // close.
                        r.Close();
                    }

                    catch (Exception e)
                    {
                        // Any exception during the reads discards the partly filled record: all
                        // twelve fields are reset to defaults and System.cfg is rewritten.
                        r.Close();
                        Logging.Log("Error reading configuration file settings.cfg - catch: " + e.ToString());
                        LoadDefaultAdmin();
                        SaveAdmin();
                        return;
                    }
                }
            }
            /* looks like the Current Configuration File wasnt there... Create new one */
            else
            {
                // First run: the defaults are written so that the next start finds a System.cfg.
                LoadDefaultAdmin();
                SaveAdmin();
            }


        }


        /* Convert whatever info we got here to printable characters */
        public static String getCodedString(byte[] buf, int len)
        {
            // Clears bit 7 of each of the first len bytes in place, so the caller's array changes.
            // It then decodes the whole array as ASCII and cuts at the first NUL. Example: bytes
            // E1 E2 80 80 become 61 62 00 00, giving "ab\0\0" and the result "ab". SaveAdmin sets
            // bit 7 on every byte, its NUL padding included, which is why that padding reads back
            // here as the terminator.
            int i;
            String instr;
            String retstr = "";

            // Masking to 0x7F keeps every byte within the 7-bit ASCII range the decoder below
            // accepts.
            for (i = 0; i < len; i++) buf[i] = (byte)((buf[i]) & 0x7F);

            // Decoding uses buf.Length rather than len. The callers in this class pass buf.Length
            // as len, so every byte is masked first.
            instr = Encoding.ASCII.GetString(buf, 0, buf.Length);

            int result = instr.IndexOf("\0");
            // Without any NUL, for example when a field fills its full width, the whole decoded
            // text is returned.
            if (result >= 0)
            {
                retstr = instr.Substring(0, result);
            }
            else retstr = instr;
            return retstr;
        }

        public static void LoadDefaultAdmin()
        {
            // Sets fixed defaults for the credentials, addresses, ports and identifiers. SaveAdmin
            // calls PadRight on every one of these strings, so each must be non-null when it
            // saves.
            Logging.Log("Loading Default Admin Settings");

            /* set defaults for global settings if the config file didnt exist or there was a problem reading it */
            /* console specific stuff */
            admin.admin_pw = "<ADMIN_PASSWORD>";
            admin.man_pw = "<MANAGER_PASSWORD>";
            // Copied from config.tool_sn, so loading the configuration before this runs makes
            // tool_id carry the configured serial. If tool_sn were still null here, the following
            // SaveAdmin would throw when padding it.
            admin.tool_id = config.tool_sn;
            admin.fab_id = "FAB";
            admin.phase_id = "PHASE";
            admin.ftp_ip = "192.168.1.106";
            admin.udp_ip = "192.168.1.106";
            admin.local_ip = "192.168.1.106";
            admin.ftp_port = "23100";
            admin.udp_port = "55600";
            admin.ftp_uname = "Admininistrator";
            admin.ftp_pw = "<FTP_PASSWORD>";

        }

        public static void copyAdmin(DataStructures.admin_struct fromAdmin, ref DataStructures.admin_struct toAdmin)
        {

            // Copies the twelve admin fields one by one into the caller's variable, passed by ref.
            // A field added to admin_struct needs its own line here.
            toAdmin.admin_pw = fromAdmin.admin_pw;
            toAdmin.man_pw = fromAdmin.man_pw;
            toAdmin.tool_id = fromAdmin.tool_id;
            toAdmin.fab_id = fromAdmin.fab_id;
            toAdmin.phase_id = fromAdmin.phase_id;
            toAdmin.ftp_ip = fromAdmin.ftp_ip;
            toAdmin.udp_ip = fromAdmin.udp_ip;
            toAdmin.local_ip = fromAdmin.local_ip;
            toAdmin.ftp_port = fromAdmin.ftp_port;
            toAdmin.udp_port = fromAdmin.udp_port;
            toAdmin.ftp_uname = fromAdmin.ftp_uname;
            toAdmin.ftp_pw = fromAdmin.ftp_pw;
        }

        public static void SaveAdmin()
        {
            // Logs before opening the file, so the message appears even if the open then throws.
            Logging.Log("Saving Admin Settings");
            String sysFile = Path.Combine(workingDir, "System.cfg");

            BinaryWriter w;

            // A new file is created when absent. An existing one is opened without truncation, and
            // writing starts at offset 0. For ASCII strings no longer than their widths the record
            // is exactly 276 bytes, so the earlier record is overwritten in full; any extra bytes
            // beyond that in a longer file are never read.
            if (!File.Exists(sysFile))
            {
                w = new BinaryWriter(File.Open(sysFile, FileMode.Create));
            }
            else
            {
                w = new BinaryWriter(File.Open(sysFile, FileMode.Open));
            }

            int i, nchars;
            byte[] thebuf;

            using (w)
            {
                /* Pad pack to nchars terminated by a zero for proper comparisons */
                nchars = 25;
                // PadRight only lengthens. A string of 25 or more characters is left as is, and
                // only its first 25 bytes are written, so longer values are cut. UTF-8 can use
                // more than one byte per non-ASCII character, which reduces how many characters
                // fit in the width.
                thebuf = Encoding.UTF8.GetBytes(admin.admin_pw.PadRight(nchars, '\0'));
                // Sets bit 7 on each byte, the NUL padding included, so padding becomes 0x80.
                // Example: "ab" padded to 25 gives E1 E2 followed by twenty-three 80 bytes.
                // getCodedString clears the bit again on read.
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                nchars = 25;
                thebuf = Encoding.UTF8.GetBytes(admin.man_pw.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                // tool_id takes 22 bytes, matching the third ReadBytes in GetAdminRecord.
                nchars = 22;
                thebuf = Encoding.UTF8.GetBytes(admin.tool_id.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                // fab_id and phase_id take 12 bytes each.
                nchars = 12;
                thebuf = Encoding.UTF8.GetBytes(admin.fab_id.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                nchars = 12;
                thebuf = Encoding.UTF8.GetBytes(admin.phase_id.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                // The three address fields take 20 bytes each.
                nchars = 20;
                thebuf = Encoding.UTF8.GetBytes(admin.ftp_ip.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                nchars = 20;
                thebuf = Encoding.UTF8.GetBytes(admin.udp_ip.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                nchars = 20;
                thebuf = Encoding.UTF8.GetBytes(admin.local_ip.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                // The two port fields take 10 bytes each and are stored as text, not as numbers.
                nchars = 10;
                thebuf = Encoding.UTF8.GetBytes(admin.ftp_port.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                nchars = 10;
                thebuf = Encoding.UTF8.GetBytes(admin.udp_port.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                // The last two fields take 50 bytes each and close the 276-byte record.
                nchars = 50;
                thebuf = Encoding.UTF8.GetBytes(admin.ftp_uname.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                nchars = 50;
                thebuf = Encoding.UTF8.GetBytes(admin.ftp_pw.PadRight(nchars, '\0'));
                for (i = 0; i < nchars; i++) thebuf[i] |= 0x80;
                w.Write(thebuf, 0, nchars);

                // Closing flushes the bytes to disk; the using block disposes the writer again on
                // exit.
                w.Close();
            }
        }

        public static void GetBclOpts()
        {
            // Reads seven channel records in the order barCode, targetSpeed, acsInput, F1, F2, R1,
            // R2. Each is 82 bytes: three 8-byte doubles, a 4-byte colour, a 50-byte label and
            // four 1-byte booleans, making 574 bytes in all and matching SaveBclOpts.
            String bclFileName = Path.Combine(workingDir, "bclOpts.cfg");

            if (File.Exists(bclFileName))
            {
                byte[] thebuf;
                UInt32 u32val;

                // The open is outside the try, so an open failure reaches the caller.
                using (BinaryReader r = new BinaryReader(File.Open(bclFileName, FileMode.Open)))
                {
                    try
                    {
                        // Unlike ReadBytes, ReadDouble, ReadUInt32 and ReadBoolean throw
                        // EndOfStreamException when the file is too short. A truncated bclOpts.cfg
                        // therefore ends in the catch and a full reset to defaults.
                        bcl_data_opts.barCode.minimum = r.ReadDouble();
                        bcl_data_opts.barCode.maximum = r.ReadDouble();
                        bcl_data_opts.barCode.conversion = r.ReadDouble();
                        u32val = r.ReadUInt32();
                        // Unpacks the four bytes written from Color.ToArgb, where alpha is in the
                        // top byte. Example: 0x80102030 gives alpha 0x80, red 0x10, green 0x20 and
                        // blue 0x30. Each Byte cast keeps only the low 8 bits of its shifted
                        // value.
                        bcl_data_opts.barCode.line_color = Color.FromArgb((Byte)(u32val >> 24), (Byte)(u32val >> 16), (Byte)(u32val >> 8), (Byte)u32val);
                        thebuf = r.ReadBytes(50);
                        // The label keeps its NUL padding, so "BarCode" reads back as those seven
                        // characters followed by 43 NULs. Any byte above 0x7F decodes as '?'.
                        bcl_data_opts.barCode.label = Encoding.ASCII.GetString(thebuf, 0, thebuf.Length);
                        bcl_data_opts.barCode.displayOnRMS = r.ReadBoolean();
                        bcl_data_opts.barCode.displayOnLRMS = r.ReadBoolean();
                        bcl_data_opts.barCode.displayOnPeak = r.ReadBoolean();
                        bcl_data_opts.barCode.displayOntRMS = r.ReadBoolean();

                        // Every later channel repeats the same 82-byte pattern, so a field added
                        // to one channel must be added to all seven and to SaveBclOpts in the same
                        // position.
                        bcl_data_opts.targetSpeed.minimum = r.ReadDouble(); ;
                        bcl_data_opts.targetSpeed.maximum = r.ReadDouble(); ;
                        bcl_data_opts.targetSpeed.conversion = r.ReadDouble();
                        u32val = r.ReadUInt32();
                        bcl_data_opts.targetSpeed.line_color = Color.FromArgb((Byte)(u32val >> 24), (Byte)(u32val >> 16), (Byte)(u32val >> 8), (Byte)u32val);
                        thebuf = r.ReadBytes(50);
                        bcl_data_opts.targetSpeed.label = Encoding.ASCII.GetString(thebuf, 0, thebuf.Length);
                        bcl_data_opts.targetSpeed.displayOnRMS = r.ReadBoolean();
                        bcl_data_opts.targetSpeed.displayOnLRMS = r.ReadBoolean();
                        bcl_data_opts.targetSpeed.displayOnPeak = r.ReadBoolean();
                        bcl_data_opts.targetSpeed.displayOntRMS = r.ReadBoolean();

                        bcl_data_opts.acsInput.minimum = r.ReadDouble(); ;
                        bcl_data_opts.acsInput.maximum = r.ReadDouble(); ;
                        bcl_data_opts.acsInput.conversion = r.ReadDouble();
                        u32val = r.ReadUInt32();
                        bcl_data_opts.acsInput.line_color = Color.FromArgb((Byte)(u32val >> 24), (Byte)(u32val >> 16), (Byte)(u32val >> 8), (Byte)u32val);
                        thebuf = r.ReadBytes(50);
                        bcl_data_opts.acsInput.label = Encoding.ASCII.GetString(thebuf, 0, thebuf.Length);
                        bcl_data_opts.acsInput.displayOnRMS = r.ReadBoolean();
                        bcl_data_opts.acsInput.displayOnLRMS = r.ReadBoolean();
                        bcl_data_opts.acsInput.displayOnPeak = r.ReadBoolean();
                        bcl_data_opts.acsInput.displayOntRMS = r.ReadBoolean();

                        bcl_data_opts.F1.minimum = r.ReadDouble(); ;
                        bcl_data_opts.F1.maximum = r.ReadDouble(); ;
                        bcl_data_opts.F1.conversion = r.ReadDouble();
                        u32val = r.ReadUInt32();
                        bcl_data_opts.F1.line_color = Color.FromArgb((Byte)(u32val >> 24), (Byte)(u32val >> 16), (Byte)(u32val >> 8), (Byte)u32val);
                        thebuf = r.ReadBytes(50);
                        bcl_data_opts.F1.label = Encoding.ASCII.GetString(thebuf, 0, thebuf.Length);
                        bcl_data_opts.F1.displayOnRMS = r.ReadBoolean();
                        bcl_data_opts.F1.displayOnLRMS = r.ReadBoolean();
                        bcl_data_opts.F1.displayOnPeak = r.ReadBoolean();
                        bcl_data_opts.F1.displayOntRMS = r.ReadBoolean();

                        bcl_data_opts.F2.minimum = r.ReadDouble(); ;
                        bcl_data_opts.F2.maximum = r.ReadDouble(); ;
                        bcl_data_opts.F2.conversion = r.ReadDouble();
                        u32val = r.ReadUInt32();
                        bcl_data_opts.F2.line_color = Color.FromArgb((Byte)(u32val >> 24), (Byte)(u32val >> 16), (Byte)(u32val >> 8), (Byte)u32val);
                        thebuf = r.ReadBytes(50);
                        bcl_data_opts.F2.label = Encoding.ASCII.GetString(thebuf, 0, thebuf.Length);
                        bcl_data_opts.F2.displayOnRMS = r.ReadBoolean();
                        bcl_data_opts.F2.displayOnLRMS = r.ReadBoolean();
                        bcl_data_opts.F2.displayOnPeak = r.ReadBoolean();
                        bcl_data_opts.F2.displayOntRMS = r.ReadBoolean();

                        bcl_data_opts.R1.minimum = r.ReadDouble(); ;
                        bcl_data_opts.R1.maximum = r.ReadDouble(); ;
                        bcl_data_opts.R1.conversion = r.ReadDouble();
                        u32val = r.ReadUInt32();
                        bcl_data_opts.R1.line_color = Color.FromArgb((Byte)(u32val >> 24), (Byte)(u32val >> 16), (Byte)(u32val >> 8), (Byte)u32val);
                        thebuf = r.ReadBytes(50);
                        bcl_data_opts.R1.label = Encoding.ASCII.GetString(thebuf, 0, thebuf.Length);
                        bcl_data_opts.R1.displayOnRMS = r.ReadBoolean();
                        bcl_data_opts.R1.displayOnLRMS = r.ReadBoolean();
                        bcl_data_opts.R1.displayOnPeak = r.ReadBoolean();
                        bcl_data_opts.R1.displayOntRMS = r.ReadBoolean();

                        bcl_data_opts.R2.minimum = r.ReadDouble(); ;
                        bcl_data_opts.R2.maximum = r.ReadDouble(); ;
                        bcl_data_opts.R2.conversion = r.ReadDouble();
                        u32val = r.ReadUInt32();
                        bcl_data_opts.R2.line_color = Color.FromArgb((Byte)(u32val >> 24), (Byte)(u32val >> 16), (Byte)(u32val >> 8), (Byte)u32val);
                        thebuf = r.ReadBytes(50);
                        bcl_data_opts.R2.label = Encoding.ASCII.GetString(thebuf, 0, thebuf.Length);
                        bcl_data_opts.R2.displayOnRMS = r.ReadBoolean();
                        bcl_data_opts.R2.displayOnLRMS = r.ReadBoolean();
                        bcl_data_opts.R2.displayOnPeak = r.ReadBoolean();
                        bcl_data_opts.R2.displayOntRMS = r.ReadBoolean();
                    }

                    catch (Exception e)
                    {
                        // Fields already read before the failure are overwritten by the defaults,
                        // and bclOpts.cfg is rewritten.
                        r.Close();
                        Logging.Log("Error reading BCL Options file bclOpts.cfg - catch: " + e.ToString());
                        LoadDefaultBclOpts();
                        SaveBclOpts();
                        return;
                    }
                    // This is reached only when all seven records were read without an exception.
                    r.Close();
                }
            }
            /* looks like the Current Configuration File wasnt there... Create new one */
            else
            {
                // First run: defaults are written so that the next start finds a bclOpts.cfg.
                LoadDefaultBclOpts();
                SaveBclOpts();
            }
        }

        /* just set up a default packet with sensible values -but don't write it out */
        public static void LoadDefaultBclOpts()
        {
            // Sets minimum, maximum and conversion only for barCode, targetSpeed, acsInput and F1;
            // F2, R1 and R2 keep whatever those three values already held. Colours, labels and
            // display flags are set for all seven channels.
            Logging.Log("Loading Default BCL Graph Options Settings");

            bcl_data_opts.barCode.minimum = 0.0;
            bcl_data_opts.targetSpeed.minimum = 0.0;
            bcl_data_opts.acsInput.minimum = 0.0;
            bcl_data_opts.F1.minimum = 0.0;

            // barCode spans 0 to 2, and the other three channels with ranges set here span 0 to
            // 10.
            bcl_data_opts.barCode.maximum = 2.0;
            bcl_data_opts.targetSpeed.maximum = 10.0;
            bcl_data_opts.acsInput.maximum = 10.0;
            bcl_data_opts.F1.maximum = 10.0;

            // A conversion of 1 leaves values at the scale they arrive in, wherever the factor is
            // applied as a multiplier.
            bcl_data_opts.barCode.conversion = 1;
            bcl_data_opts.targetSpeed.conversion = 1;
            bcl_data_opts.acsInput.conversion = 1;
            bcl_data_opts.F1.conversion = 1;

            bcl_data_opts.barCode.line_color = Color.Magenta;
            bcl_data_opts.targetSpeed.line_color = Color.Brown;
            bcl_data_opts.acsInput.line_color = Color.Gray;
            bcl_data_opts.F1.line_color = Color.LightBlue;
            bcl_data_opts.F2.line_color = Color.LightGreen;
            bcl_data_opts.R1.line_color = Color.LightCyan;
            bcl_data_opts.R2.line_color = Color.Pink;

            bcl_data_opts.barCode.label = "BarCode";
            bcl_data_opts.targetSpeed.label = "Target Speed";
            bcl_data_opts.acsInput.label = "ACS Input";
            bcl_data_opts.F1.label = "Analog F1";
            bcl_data_opts.F2.label = "Analog F2";
            bcl_data_opts.R1.label = "Analog R1";
            bcl_data_opts.R2.label = "Analog R2";

            // barCode is the only channel shown on all four plots by default; every other channel
            // starts hidden everywhere.
            bcl_data_opts.barCode.displayOnRMS = true;
            bcl_data_opts.barCode.displayOnLRMS = true;
            bcl_data_opts.barCode.displayOnPeak = true;
            bcl_data_opts.barCode.displayOntRMS = true;

            bcl_data_opts.targetSpeed.displayOnRMS = false;
            bcl_data_opts.targetSpeed.displayOnLRMS = false;
            bcl_data_opts.targetSpeed.displayOnPeak = false;
            bcl_data_opts.targetSpeed.displayOntRMS = false;

            bcl_data_opts.acsInput.displayOnRMS = false;
            bcl_data_opts.acsInput.displayOnLRMS = false;
            bcl_data_opts.acsInput.displayOnPeak = false;
            bcl_data_opts.acsInput.displayOntRMS = false;

            bcl_data_opts.F1.displayOnRMS = false;
            bcl_data_opts.F1.displayOnLRMS = false;
            bcl_data_opts.F1.displayOnPeak = false;
            bcl_data_opts.F1.displayOntRMS = false;

            bcl_data_opts.F2.displayOnRMS = false;
            bcl_data_opts.F2.displayOnLRMS = false;
            bcl_data_opts.F2.displayOnPeak = false;
            bcl_data_opts.F2.displayOntRMS = false;

            bcl_data_opts.R1.displayOnRMS = false;
            bcl_data_opts.R1.displayOnLRMS = false;
            bcl_data_opts.R1.displayOnPeak = false;
            bcl_data_opts.R1.displayOntRMS = false;

            bcl_data_opts.R2.displayOnRMS = false;
            bcl_data_opts.R2.displayOnLRMS = false;
            bcl_data_opts.R2.displayOnPeak = false;
            bcl_data_opts.R2.displayOntRMS = false;

        }

        /* so we have a copy - but without a single internal pointer to it - good (if its not locked inside the UC which must then be protected) */
        public static DataStructures.bcl_data_struct copyBCL(DataStructures.bcl_data_struct fromBCL, ref DataStructures.bcl_data_struct toBCL)
        {

            // Copies every field of all seven channels into toBCL, grouped by field rather than by
            // channel. It also returns toBCL, so callers can use either the ref argument or the
            // return value. A new channel field needs seven lines here.
            toBCL.barCode.minimum = fromBCL.barCode.minimum;
            toBCL.targetSpeed.minimum = fromBCL.targetSpeed.minimum;
            toBCL.acsInput.minimum = fromBCL.acsInput.minimum;
            toBCL.F1.minimum = fromBCL.F1.minimum;
            toBCL.F2.minimum = fromBCL.F2.minimum;
            toBCL.R1.minimum = fromBCL.R1.minimum;
            toBCL.R2.minimum = fromBCL.R2.minimum;

            toBCL.barCode.maximum = fromBCL.barCode.maximum;
            toBCL.targetSpeed.maximum = fromBCL.targetSpeed.maximum;
            toBCL.acsInput.maximum = fromBCL.acsInput.maximum;
            toBCL.F1.maximum = fromBCL.F1.maximum;
            toBCL.F2.maximum = fromBCL.F2.maximum;
            toBCL.R1.maximum = fromBCL.R1.maximum;
            toBCL.R2.maximum = fromBCL.R2.maximum;

            toBCL.barCode.conversion = fromBCL.barCode.conversion;
            toBCL.targetSpeed.conversion = fromBCL.targetSpeed.conversion;
            toBCL.acsInput.conversion = fromBCL.acsInput.conversion;
            toBCL.F1.conversion = fromBCL.F1.conversion;
            toBCL.F2.conversion = fromBCL.F2.conversion;
            toBCL.R1.conversion = fromBCL.R1.conversion;
            toBCL.R2.conversion = fromBCL.R2.conversion;

            toBCL.barCode.line_color = fromBCL.barCode.line_color;
            toBCL.targetSpeed.line_color = fromBCL.targetSpeed.line_color;
            toBCL.acsInput.line_color = fromBCL.acsInput.line_color;
            toBCL.F1.line_color = fromBCL.F1.line_color;
            toBCL.F2.line_color = fromBCL.F2.line_color;
            toBCL.R1.line_color = fromBCL.R1.line_color;
            toBCL.R2.line_color = fromBCL.R2.line_color;

            toBCL.barCode.label = fromBCL.barCode.label;
            toBCL.targetSpeed.label = fromBCL.targetSpeed.label;
            toBCL.acsInput.label = fromBCL.acsInput.label;
            toBCL.F1.label = fromBCL.F1.label;
            toBCL.F2.label = fromBCL.F2.label;
            toBCL.R1.label = fromBCL.R1.label;
            toBCL.R2.label = fromBCL.R2.label;

            toBCL.barCode.displayOnRMS = fromBCL.barCode.displayOnRMS;
            toBCL.barCode.displayOnLRMS = fromBCL.barCode.displayOnLRMS;
            toBCL.barCode.displayOnPeak = fromBCL.barCode.displayOnPeak;
            toBCL.barCode.displayOntRMS = fromBCL.barCode.displayOntRMS;

            toBCL.targetSpeed.displayOnRMS = fromBCL.targetSpeed.displayOnRMS;
            toBCL.targetSpeed.displayOnLRMS = fromBCL.targetSpeed.displayOnLRMS;
            toBCL.targetSpeed.displayOnPeak = fromBCL.targetSpeed.displayOnPeak;
            toBCL.targetSpeed.displayOntRMS = fromBCL.targetSpeed.displayOntRMS;

            toBCL.acsInput.displayOnRMS = fromBCL.acsInput.displayOnRMS;
            toBCL.acsInput.displayOnLRMS = fromBCL.acsInput.displayOnLRMS;
            toBCL.acsInput.displayOnPeak = fromBCL.acsInput.displayOnPeak;
            toBCL.acsInput.displayOntRMS = fromBCL.acsInput.displayOntRMS;

            toBCL.F1.displayOnRMS = fromBCL.F1.displayOnRMS;
            toBCL.F1.displayOnLRMS = fromBCL.F1.displayOnLRMS;
            toBCL.F1.displayOnPeak = fromBCL.F1.displayOnPeak;
            toBCL.F1.displayOntRMS = fromBCL.F1.displayOntRMS;

            toBCL.F2.displayOnRMS = fromBCL.F2.displayOnRMS;
            toBCL.F2.displayOnLRMS = fromBCL.F2.displayOnLRMS;
            toBCL.F2.displayOnPeak = fromBCL.F2.displayOnPeak;
            toBCL.F2.displayOntRMS = fromBCL.F2.displayOntRMS;

            toBCL.R1.displayOnRMS = fromBCL.R1.displayOnRMS;
            toBCL.R1.displayOnLRMS = fromBCL.R1.displayOnLRMS;
            toBCL.R1.displayOnPeak = fromBCL.R1.displayOnPeak;
            toBCL.R1.displayOntRMS = fromBCL.R1.displayOntRMS;

            toBCL.R2.displayOnRMS = fromBCL.R2.displayOnRMS;
            toBCL.R2.displayOnLRMS = fromBCL.R2.displayOnLRMS;
            toBCL.R2.displayOnPeak = fromBCL.R2.displayOnPeak;
            toBCL.R2.displayOntRMS = fromBCL.R2.displayOntRMS;

            // Returns the same values that were just written into the ref argument.
            return (toBCL);

        }

        public static void SaveBclOpts()
        {
            // Logs before the file is opened.
            Logging.Log("Saving BCL Settings");

            String bclFileName = Path.Combine(workingDir, "bclOpts.cfg");

            BinaryWriter w;

            // The file is created when absent; otherwise it is opened without truncation and
            // overwritten from offset 0. With ASCII labels of at most 50 characters, the record is
            // always 574 bytes.
            if (!File.Exists(bclFileName))
            {
                w = new BinaryWriter(File.Open(bclFileName, FileMode.Create));
            }
            else
            {
                w = new BinaryWriter(File.Open(bclFileName, FileMode.Open));
            }

            int nchars;
            byte[] thebuf;
            Int32 argb;

            using (w)
            {
                /* Labels are padded to nchars with zeros */
                w.Write(bcl_data_opts.barCode.minimum);
                w.Write(bcl_data_opts.barCode.maximum);
                w.Write(bcl_data_opts.barCode.conversion);
                // ToArgb packs alpha, red, green and blue into one Int32 with alpha in the top
                // byte. BinaryWriter writes it as 4 little-endian bytes, which GetBclOpts reads
                // back as a UInt32 with the same bits.
                argb = bcl_data_opts.barCode.line_color.ToArgb();
                w.Write(argb);
                nchars = 50;
                // A label read from the file is already 50 characters long with NUL padding, so
                // PadRight adds nothing and the bytes round-trip unchanged. A label longer than 50
                // bytes is cut to its first 50.
                thebuf = Encoding.UTF8.GetBytes(bcl_data_opts.barCode.label.PadRight(nchars, '\0'));
                w.Write(thebuf, 0, nchars);
                // BinaryWriter writes each bool as one byte, matching ReadBoolean on read.
                w.Write(bcl_data_opts.barCode.displayOnRMS);
                w.Write(bcl_data_opts.barCode.displayOnLRMS);
                w.Write(bcl_data_opts.barCode.displayOnPeak);
                w.Write(bcl_data_opts.barCode.displayOntRMS);

                // The same field order is repeated for each channel and must match GetBclOpts
                // exactly.
                w.Write(bcl_data_opts.targetSpeed.minimum);
                w.Write(bcl_data_opts.targetSpeed.maximum);
                w.Write(bcl_data_opts.targetSpeed.conversion);
                argb = bcl_data_opts.targetSpeed.line_color.ToArgb();
                w.Write(argb);
                nchars = 50;
                thebuf = Encoding.UTF8.GetBytes(bcl_data_opts.targetSpeed.label.PadRight(nchars, '\0'));
                w.Write(thebuf, 0, nchars);
                w.Write(bcl_data_opts.targetSpeed.displayOnRMS);
                w.Write(bcl_data_opts.targetSpeed.displayOnLRMS);
                w.Write(bcl_data_opts.targetSpeed.displayOnPeak);
                w.Write(bcl_data_opts.targetSpeed.displayOntRMS);

                w.Write(bcl_data_opts.acsInput.minimum);
                w.Write(bcl_data_opts.acsInput.maximum);
                w.Write(bcl_data_opts.acsInput.conversion);
                argb = bcl_data_opts.acsInput.line_color.ToArgb();
                w.Write(argb);
                nchars = 50;
                thebuf = Encoding.UTF8.GetBytes(bcl_data_opts.acsInput.label.PadRight(nchars, '\0'));
                w.Write(thebuf, 0, nchars);
                w.Write(bcl_data_opts.acsInput.displayOnRMS);
                w.Write(bcl_data_opts.acsInput.displayOnLRMS);
                w.Write(bcl_data_opts.acsInput.displayOnPeak);
                w.Write(bcl_data_opts.acsInput.displayOntRMS);

                w.Write(bcl_data_opts.F1.minimum);
                w.Write(bcl_data_opts.F1.maximum);
                w.Write(bcl_data_opts.F1.conversion);
                argb = bcl_data_opts.F1.line_color.ToArgb();
                w.Write(argb);
                nchars = 50;
                thebuf = Encoding.UTF8.GetBytes(bcl_data_opts.F1.label.PadRight(nchars, '\0'));
                w.Write(thebuf, 0, nchars);
                w.Write(bcl_data_opts.F1.displayOnRMS);
                w.Write(bcl_data_opts.F1.displayOnLRMS);
                w.Write(bcl_data_opts.F1.displayOnPeak);
                w.Write(bcl_data_opts.F1.displayOntRMS);

                w.Write(bcl_data_opts.F2.minimum);
                w.Write(bcl_data_opts.F2.maximum);
                w.Write(bcl_data_opts.F2.conversion);
                argb = bcl_data_opts.F2.line_color.ToArgb();
                w.Write(argb);
                nchars = 50;
                thebuf = Encoding.UTF8.GetBytes(bcl_data_opts.F2.label.PadRight(nchars, '\0'));
                w.Write(thebuf, 0, nchars);
                w.Write(bcl_data_opts.F2.displayOnRMS);
                w.Write(bcl_data_opts.F2.displayOnLRMS);
                w.Write(bcl_data_opts.F2.displayOnPeak);
                w.Write(bcl_data_opts.F2.displayOntRMS);

                w.Write(bcl_data_opts.R1.minimum);
                w.Write(bcl_data_opts.R1.maximum);
                w.Write(bcl_data_opts.R1.conversion);
                argb = bcl_data_opts.R1.line_color.ToArgb();
                w.Write(argb);
                nchars = 50;
                thebuf = Encoding.UTF8.GetBytes(bcl_data_opts.R1.label.PadRight(nchars, '\0'));
                w.Write(thebuf, 0, nchars);
                w.Write(bcl_data_opts.R1.displayOnRMS);
                w.Write(bcl_data_opts.R1.displayOnLRMS);
                w.Write(bcl_data_opts.R1.displayOnPeak);
                w.Write(bcl_data_opts.R1.displayOntRMS);

                w.Write(bcl_data_opts.R2.minimum);
                w.Write(bcl_data_opts.R2.maximum);
                w.Write(bcl_data_opts.R2.conversion);
                argb = bcl_data_opts.R2.line_color.ToArgb();
                w.Write(argb);
                nchars = 50;
                thebuf = Encoding.UTF8.GetBytes(bcl_data_opts.R2.label.PadRight(nchars, '\0'));
                w.Write(thebuf, 0, nchars);
                w.Write(bcl_data_opts.R2.displayOnRMS);
                w.Write(bcl_data_opts.R2.displayOnLRMS);
                w.Write(bcl_data_opts.R2.displayOnPeak);
                w.Write(bcl_data_opts.R2.displayOntRMS);

                // Closing flushes the 574 bytes; the using block disposes the writer again.
                w.Close();
            }


        }

        public static void GetGraphOptions()
        {
            // Reads 26 one-byte booleans, then an 8-byte double and a 16-bit integer, in the exact
            // order SaveGraphOptions writes them. A field added at the end of both methods leaves
            // the earlier positions unchanged; an older, shorter file then reaches the catch and
            // is reset.
            String graphOptsPathName = Path.Combine(workingDir, "graphOpts.cfg");

            if (File.Exists(graphOptsPathName))
            {
                // The open is outside the try, so a failure to open reaches the caller.
                using (BinaryReader r = new BinaryReader(File.Open(graphOptsPathName, FileMode.Open)))
                {
                    try
                    {
                        /* Main Screen Options */
                        graph_opts.mainScreen_autoREDscale = r.ReadBoolean();
                        graph_opts.mainScreen_hideTagsOnRed = r.ReadBoolean();
                        graph_opts.mainScreen_hideStatsOnRed = r.ReadBoolean();
                        /* RE TD FFT Screen */
                        graph_opts.tdFFTtest_autoREDscale = r.ReadBoolean();
                        graph_opts.tdFFTtest_autoTDscale = r.ReadBoolean();
                        graph_opts.tdFFTtest_hideTagsOnTD = r.ReadBoolean();
                        graph_opts.tdFFTtest_hideTagsOnRed = r.ReadBoolean();
                        graph_opts.tdFFTtest_hideStatsOnRed = r.ReadBoolean();
                        /* RE Waterfall Screen */
                        graph_opts.waterfallTest_autoREDscale = r.ReadBoolean();
                        graph_opts.waterfallTest_autoWFscale = r.ReadBoolean();
                        graph_opts.waterfallTest_hideTagsOnRed = r.ReadBoolean();
                        graph_opts.waterfallTest_hideStatsOnRed = r.ReadBoolean();
                        /* RE SPECT Screen */
                        graph_opts.specTest_autoREDscale = r.ReadBoolean();
                        graph_opts.specTest_swapAxes = r.ReadBoolean();
                        graph_opts.specTest_autoSpecScale = r.ReadBoolean();
                        graph_opts.specTest_hideTagsOnRed = r.ReadBoolean();
                        graph_opts.specTest_hideStatsOnRed = r.ReadBoolean();
                        /* RD RE TD FFT Screen */
                        graph_opts.tdFFT_autoREDscale = r.ReadBoolean();
                        graph_opts.tdFFT_autoTDscale = r.ReadBoolean();
                        graph_opts.tdFFT_hideTagsOnTD = r.ReadBoolean();
                        graph_opts.tdFFT_hideTagsOnRed = r.ReadBoolean();
                        graph_opts.tdFFT_hideStatsOnRed = r.ReadBoolean();
                        /* RD RE Waterfall Screen */
                        graph_opts.waterfall_autoREDscale = r.ReadBoolean();
                        graph_opts.waterfall_autoWFscale = r.ReadBoolean();
                        graph_opts.waterfall_hideTagsOnRed = r.ReadBoolean();
                        graph_opts.waterfall_hideStatsOnRed = r.ReadBoolean();
                        // windowScaler is read as an 8-byte double; its default is 1.0.
                        graph_opts.windowScaler = r.ReadDouble();
                        // Read as a 2-byte Int16. SaveGraphOptions picks its Write overload from
                        // fontSizeOffset's declared type, so that type must remain a 2-byte
                        // integer for the two methods to line up.
                        graph_opts.fontSizeOffset = r.ReadInt16();
                    }

                    catch (Exception e)
                    {
                        // A short or unreadable file resets every option to its default and
                        // rewrites graphOpts.cfg.
                        r.Close();
                        Logging.Log("Error reading Graph Options file bclOpts.cfg - catch: " + e.ToString());
                        LoadDefaultGraphOptions();
                        SaveGraphOptions();
                        return;
                    }
                    // This is reached only after all 28 values were read.
                    r.Close();
                }
            }
            /* looks like the Current Configuration File wasnt there... Create new one */
            else
            {
                // First run: defaults are written so that the next start finds a graphOpts.cfg.
                LoadDefaultGraphOptions();
                SaveGraphOptions();
            }
        }

        /* just set up a default packet with sensible values -but don't write it out */
        public static void LoadDefaultGraphOptions()
        {
            // Every flag starts false, so no screen auto-scales, hides tags or stats, or swaps
            // axes until the user changes it.
            Logging.Log("Loading Default Graph Options");

            /* Main Screen Options */
            graph_opts.mainScreen_autoREDscale = false;
            graph_opts.mainScreen_hideTagsOnRed = false;
            graph_opts.mainScreen_hideStatsOnRed = false;
            /* RE TD FFT Screen */
            graph_opts.tdFFTtest_autoREDscale = false;
            graph_opts.tdFFTtest_autoTDscale = false;
            graph_opts.tdFFTtest_hideTagsOnTD = false;
            graph_opts.tdFFTtest_hideTagsOnRed = false;
            graph_opts.tdFFTtest_hideStatsOnRed = false;
            /* RE Waterfall Screen */
            graph_opts.waterfallTest_autoREDscale = false;
            graph_opts.waterfallTest_autoWFscale = false;
            graph_opts.waterfallTest_hideTagsOnRed = false;
            graph_opts.waterfallTest_hideStatsOnRed = false;
            /* RE SPECT Screen */
            graph_opts.specTest_autoREDscale = false;
            graph_opts.specTest_swapAxes = false;
            graph_opts.specTest_autoSpecScale = false;
            graph_opts.specTest_hideTagsOnRed = false;
            graph_opts.specTest_hideStatsOnRed = false;
            /* RD RE TD FFT Screen */
            graph_opts.tdFFT_autoREDscale = false;
            graph_opts.tdFFT_autoTDscale = false;
            graph_opts.tdFFT_hideTagsOnTD = false;
            graph_opts.tdFFT_hideTagsOnRed = false;
            graph_opts.tdFFT_hideStatsOnRed = false;
            /* RD RE Waterfall Screen */
            graph_opts.waterfall_autoREDscale = false;
            graph_opts.waterfall_autoWFscale = false;
            graph_opts.waterfall_hideTagsOnRed = false;
            graph_opts.waterfall_hideStatsOnRed = false;
            // A windowScaler of 1.0 and a fontSizeOffset of 0 are the neutral values that leave
            // window size and font size unchanged.
            graph_opts.windowScaler = 1.0;
            graph_opts.fontSizeOffset = 0;
        }

        public static void SaveGraphOptions()
        {
            // The file is under workingDir, like the other settings files.
            String graphOptsPathName = Path.Combine(workingDir, "graphOpts.cfg");


            BinaryWriter w;

            // A new file is created when absent. Otherwise, the fixed-length record overwrites the
            // old one from offset 0 without truncation.
            if (!File.Exists(graphOptsPathName))
            {
                w = new BinaryWriter(File.Open(graphOptsPathName, FileMode.Create));
            }
            else
            {
                w = new BinaryWriter(File.Open(graphOptsPathName, FileMode.Open));
            }


            using (w)
            {
                // This order must stay identical to the reads in GetGraphOptions, because
                // positions alone identify each value.
                w.Write(graph_opts.mainScreen_autoREDscale);
                w.Write(graph_opts.mainScreen_hideTagsOnRed);
                w.Write(graph_opts.mainScreen_hideStatsOnRed);
                w.Write(graph_opts.tdFFTtest_autoREDscale);
                w.Write(graph_opts.tdFFTtest_autoTDscale);
                w.Write(graph_opts.tdFFTtest_hideTagsOnTD);
                w.Write(graph_opts.tdFFTtest_hideTagsOnRed);
                w.Write(graph_opts.tdFFTtest_hideStatsOnRed);
                w.Write(graph_opts.waterfallTest_autoREDscale);
                w.Write(graph_opts.waterfallTest_autoWFscale);
                w.Write(graph_opts.waterfallTest_hideTagsOnRed);
                w.Write(graph_opts.waterfallTest_hideStatsOnRed);
                w.Write(graph_opts.specTest_autoREDscale);
                w.Write(graph_opts.specTest_swapAxes);
                w.Write(graph_opts.specTest_autoSpecScale);
                w.Write(graph_opts.specTest_hideTagsOnRed);
                w.Write(graph_opts.specTest_hideStatsOnRed);
                w.Write(graph_opts.tdFFT_autoREDscale);
                w.Write(graph_opts.tdFFT_autoTDscale);
                w.Write(graph_opts.tdFFT_hideTagsOnTD);
                w.Write(graph_opts.tdFFT_hideTagsOnRed);
                w.Write(graph_opts.tdFFT_hideStatsOnRed);
                w.Write(graph_opts.waterfall_autoREDscale);
                w.Write(graph_opts.waterfall_autoWFscale);
                w.Write(graph_opts.waterfall_hideTagsOnRed);
                w.Write(graph_opts.waterfall_hideStatsOnRed);
                // The double and the 16-bit integer come last, after the 26 one-byte booleans.
                w.Write(graph_opts.windowScaler);
                w.Write(graph_opts.fontSizeOffset);
                w.Close();
            }
        }

        public static int getIPAddresses()
        {
            // Resets the count so that repeated calls do not accumulate.
            num_ips = 0;
            string name = Dns.GetHostName();
            // The host name goes to the console only; it is not stored.
            Console.WriteLine("Host Name: " + name);
            // This list can mix IPv4 and IPv6 entries. A resolver failure throws and reaches the
            // caller, leaving num_ips at 0 and ips as it was before the call.
            IPAddress[] addrArray = Dns.GetHostAddresses(name);

            // The first pass only counts the IPv4 entries, so the array below can be sized
            // exactly. Example: two IPv4 and one IPv6 address give num_ips 2.
            foreach (IPAddress addr in addrArray)
                if (addr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) num_ips++;

            // With no IPv4 address, this is an empty array rather than null.
            ips = new string[num_ips];
            int count = 0;
            // The second pass fills the array in resolver order, applying the same test as the
            // counting pass, so count ends equal to num_ips.
            foreach (IPAddress addr in addrArray)
            {
                if (addr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ips[count] = addr.ToString();
                    count++;
                }
            }
            // The count is returned, and it is also left in num_ips alongside ips for later
            // readers.
            return num_ips;
        }

    }
}

/*
 * Holds the application's fixed values in one static class: license file names and key states,
 * plot colors and font sizes, and window and legend layout numbers. It also holds file names and
 * default folders, firmware version thresholds, default alarm limits, packet sizes, baud rates,
 * time-domain sampling figures, reduced-data type codes, per-minute timing slots, dialog texts and
 * E84 handshake bit masks. It has no methods; other code reads these members. Const members are
 * copied into the code that uses them at build time, so a change reaches other assemblies only
 * after they are rebuilt. The Color fields are static but not readonly and can be reassigned at
 * run time.
 */
using System;
using System.Drawing;

namespace NewInfoCenterApp
{
    class Constants
    {
        /* Trial */
        public const string trialFname = "Trial.lic";
        public const string trialUsageFname = "vUsage.lic";

        /* LICENSE/ACTIVATION/REG */
        public const string APPNAME = "InfoCenter Desktop App";
        public const string KEY_FILENAME = "gci.key";
        public const string REQUEST_FILENAME = "InfoCenter Desktop App.request";
        /// <summary>
        /// Three distinct key states numbered 1 to 3; zero is not one of them.
        /// </summary>
        public const byte KEY_IS_MISSING = 1;
        public const byte KEY_IS_INVALID = 2;
        public const byte KEY_IS_VALID = 3;

        /* common defines */
        public const byte MAX_LINE_LENGTH = 80;
        /// <summary>
        /// Byte-sized flags for byte fields where a bool is not used.
        /// </summary>
        public const byte FALSE = 0x00;
        public const byte TRUE = 0x01;
        public const int THREAD_SLEEP_PERIOD = 100;

        /* Plot Options */
        public static Color X_AXIS_COLOR = Color.FromArgb(0xFF3333);
        public static Color Y_AXIS_COLOR = Color.FromArgb(0x008800);
        public static Color Z_AXIS_COLOR = Color.FromArgb(0x3333CC);

        /// <summary>
        /// These pair with the axis colors above in the same X, Y, Z order.
        /// </summary>
        public static Color X_AXIS_COLOR_MIN = Color.FromArgb(0xF6BDC0);
        public static Color Y_AXIS_COLOR_MIN = Color.FromArgb(0xABF2AD);
        public static Color Z_AXIS_COLOR_MIN = Color.FromArgb(0xABDFF2);

        public static Color RES_COLOR = Color.FromArgb(0x000000);
        public static Color WATERFALL_LINE_COLOR = Color.FromArgb(0xFF9E33);
        public const string defaultSystemFont = "Arial";
        public const string defaultSystemFontBold = "Arial Bold";

        public const double defaultAxisFontSize = 8;
        public const double defaultViewPortAxisFontSize = 8;
        public const double defaultAxisTitleFontSize = 10;
        public const double defaultAxisLegendFontSize = 8;
        public const double defaultTitleFontSize = 11;
        public const double defaultTagFontSize = 8;
        public const double defaultPromptFontSize = 8;
        public const double defaultButtonFontSize = 8;
        public const double defaultMenuFontSize = 9;

        /* Non Vib Tool Resolution Based (XGA, WXGA, 1080p, 4k */
        public const int SizeOffset3100 = 7;
        public const int SizeOffset2600 = 4;
        public const int SizeOffset2200 = 2;
        public const int SizeOffset1900 = -1;
        public const int SizeOffset1600 = -1;
        public const int SizeOffset1300 = -1;
        public const int SizeOffset1100  = -2;
        public const int defaultButtonWidth = 120;
        public const int defaultButtonHeight = 32;
        public const int defaultButtonSpacing = 4;
        public const int defaultButtonFirstPosition = 16;
        public const int DefaultFormWidth = 1910;
        public const int DefaultFormHeight = 1040;
        public const int WindowBottomMargin = 45;
        public const int viewPort1Height = 88;
        public const int viewPort2Height = 88;
        public const int PlotLeftMargin1 = 65;
        public const int PlotLeftMargin2 = 50;
        public const int PlotTopMargin1 = 30;
        public const int PlotTopMargin2 = 15;
        public const int PlotRightMargin1 = 80;
        public const int PlotRightMargin2 = 60;
        public const int PlotBottomMargin1 = 65;
        public const int PlotBottomMargin2 = 25;
        public const int PlotBottomMargin3 = 65;
        public const int waterfallLegendOffset = 100;
        public const int waterfallLegendHeight = 200;

        /// <summary>
        /// The second legend set uses smaller start, step and resultant offsets than the first, and
        /// both sets share an offset of 100.
        /// </summary>
        public const int LegendStartX = 75;
        public const int LegendNextX = 150;
        public const int LegendOffsetX = 100;
        public const int LegendResultantOffset = 150;

        public const int LegendStartX2 = 55;
        public const int LegendNextX2 = 125;
        public const int LegendOffsetX2 = 100;
        public const int LegendResultantOffset2 = 130;

        public const int LegendStartY1 = 30;
        public const int LegendStartY2 = 30;

        public const int promptY = 0;

        /* viewport 1 title */
        public const string viewPortTitle = "ViewPort Graph shows the full True RMS data set. When the X-Axis is Zoomed, highlights section of data shown above.";

        /// <summary>
        /// This is a plain int, not a Color, so a caller converts it. Read as RGB, it is R 200, G
        /// 0, B 255.
        /// </summary>
        public const int statsColor = 0xc800ff;

        /* name of configuration file - full path required for load to work */
        public const string CONFIG_FILENAME = "Settings.cfg";
        public const string ADMIN_FILENAME = "System.cfg";

        /// <summary>
        /// Like the names above, these carry no directory.
        /// </summary>
        public const string BCL_FILENAME = "bclOpts.cfg";
        public const string GRAPH_FILENAME = "graphOpts.cfg";

        /* Default Paths */
        public const string DEFAULT_DATA_PATH = "D:";
        public const string DEFAULT_LOG_FILE_PATH = "Data\\Logs";
        public const string DEFAULT_REDUCED_PATH = "Data\\RDU";
        public const string DEFAULT_RAW_PATH = "Data\\RAW";
        public const string DEFAULT_CSV_PATH = "DATA\\CSV";
        public const string DEFAULT_DEBUG_PATH = "DATA\\DEBUG";
        public const string TRANSFER_FOLDER_PATH = "D:\\Data\\VibDataToUpload";

        public const string MURATEC_DATA_STORE = "Muratec";
        public const string DAIFUKU_DATA_STORE = "Daifuku";
        public const string TAG_HEAD_DATA_STORE = "TagHead";
        public const string COMBINED_DATA_STORE = "Combined";
        public const string DATA_READY_FILE = "File_Ready.txt";
        public const string LP1_UPLOAD_FNAME = "LP1_UPLOAD.RAW";
        public const string LP2_UPLOAD_FNAME = "LP2_UPLOAD.RAW";

        public const string PORT_1_STR = "LP1";
        public const string PORT_2_STR = "LP2";
        /// <summary>
        /// Both ports default to channel 0, as do NEW_LP1_CHANNEL and NEW_LP2_CHANNEL.
        /// </summary>
        public const byte LP1_RADIO_CHANNEL = 0;
        public const byte LP2_RADIO_CHANNEL = 0;
        public const byte RADIO_VER_CHANGE = 49;
        /// <summary>
        /// The byte and float forms of a version threshold go in pairs: 69 matches 6.9 and 79
        /// matches 7.9.
        /// </summary>
        public const float VER_CHANGE_1 = (float)6.25;
        public const byte VER_CHANGE_2 = 69;
        public const float VER_CHANGE_2_FLOAT = (float)6.9;
        public const byte VER_CHANGE_3 = 79;
        public const float VER_CHANGE_3_FLOAT = (float)7.9;
        /// <summary>
        /// The SD thresholds follow the same tenfold byte form: 35 pairs with 3.5 and 41 with 4.1.
        /// SD_VER_CHANGE 31 is also split into its digits, 3 high and 1 low.
        /// </summary>
        public const byte SD_VER_CHANGE_2 = 35; /* 3.5 */
        public const float SD_VER_CHANGE_2_FLOAT = (float)3.5;
        public const byte SD_VER_CHANGE_2a = 41; /*4.1 */
        public const float SD_VER_CHANGE_2a_FLOAT = (float)4.1;
        public const byte SD_VER_CHANGE = 31;
        public const byte SD_VER_CHANGE_HIGH = 3;   /* 31.xx */
        public const byte SD_VER_CHANGE_LOW = 1;    /* xx.31*/
        /// <summary>
        /// All three fit in UInt16, whose maximum is 65535.
        /// </summary>
        public const UInt16 VIB_RECHARGE_LIMIT_1_5 = 850;
        public const UInt16 VIB_RECHARGE_LIMIT_1_6 = 8000;
        public const UInt16 VIB_RECHARGE_LIMIT_OFF_CHARGE = 7200;

        /* default controls values */

        public const UInt16 DEFAULT_WARNING_TRUERMS = 20;
        public const UInt16 DEFAULT_MAX_TRUERMS = 30;
        public const UInt16 DEFAULT_AMP_THRESH = 3;

        public const UInt16 DEFAULT_WARNING_PEAK = 20;
        public const UInt16 DEFAULT_MAX_PEAK = 30;
        public const UInt16 DEFAULT_WARNING_RMS = 20;
        public const UInt16 DEFAULT_MAX_RMS = 30;

        /// <summary>
        /// These are three ascending limits, the same count as the limit keys for each measure in
        /// the configuration key list.
        /// </summary>
        public const double DEFAULT_STAT_LIMIT_1 = 0.10;
        public const double DEFAULT_STAT_LIMIT_2 = 0.20;
        public const double DEFAULT_STAT_LIMIT_3 = 0.25;

        /* defaults for new controller */
        public const byte NEW_LP1_CHANNEL = 0;
        public const byte NEW_LP2_CHANNEL = 0;

        /* file constants */
        public const byte BCL_MURATEC_FORMAT = 0;
        public const byte BCL_DAIFUKU_FORMAT = 1;
        public const byte BCL_NEW_DAIFUKU_FORMAT = 2;
        public const byte REDUCED_RECORDING_MODE = 0;
        public const byte TIME_DOMAIN_RECORDING_MODE = 1;
        public const byte CHARGE_IDLE = 0;
        public const byte CHARGING = 1;
        public const byte CHARGE_ERROR = 2;
        public const byte CHARGE_COMPLETE = 3;

        /* voltage and state of power based on vib tool version for new C file */
        /* log data packet */
        public const byte NEW_R_PACKET_SIZE = 23;
        public const byte R_PACKET_SIZE = 21;
        public const byte REDUCED_PACKET_SIZE = 20;
        public const byte RAW_PACKET_SIZE = 4;
        /// <summary>
        /// A raw packet of 4 grows to 6 when unpacked, so 10 packets take 40 packed and 60
        /// unpacked.
        /// </summary>
        public const byte RAW_UNPACKED_SIZE = 6;

        /* trail file types */
        public const byte ONBOARD_REDUCED_FILE = 4;
        public const byte TIME_DOMAIN_FILE = 5;

        /*  acquisition constants  */
        public const int VIB_TOOL_TEST_BAUD = 101945;
        public const int VIB_TOOL_BAUD = 115200;
        /// <summary>
        /// 230400 is exactly twice 115200.
        /// </summary>
        public const int VIB_TOOL_TIME_DOMAIN_BAUD = 230400;

        /* sets of contract with graph */
        public const double Y_AXIS_MIN = 0;
        public const double Y_AXIS_MAX = 2;
        public const double DEFAULT_Y_AXIS_MAJOR_TICK = 0.5;
        public const double DEFAULT_Y_AXIS_MINOR_TICK = 0.25;

        /* time domain constants */
        public const int TD_POINTS_PER_SEC = 512;
        public const int TD_POINTS_PER_REC = 256;
        public const int FFT_SIZE = 256;
        public const byte FREQ_BINS = 77;
        public const double SEC_PER_REC = 0.5;
        public const int OVERLAP_POINTS = 85;
        public const int RED_PTS_PER_SEC = 2;
        public const int OVERLAP_PTS_PER_SEC = 6;
        public const double TD_DELTA_T = 0.001953125; /* 0.5 / 256 */
        public const double TD_FULL_WINDOW = 0.5;
        public const double TD_HALF_WINDOW = 0.25;
        public const double NOISE_FLOOR  = 0.00375;

        /* types of reduced data */
        public const byte TD_REDUCED_LEGACY_RMS = 0x00;
        public const byte TD_REDUCED_RMS = 0x01;
        public const byte TD_REDUCED_PEAK = 0x02;
        public const byte TD_REDUCED_TRUE_RMS = 0x03;

        /// <summary>
        /// Each waterfall code is axis * 4 + type, with X = 0, Y = 1 and Z = 2, and the type
        /// matches the TD codes above. For example, Y with PEAK (2) gives 1 * 4 + 2 = 6, which is
        /// YWATER_REDUCED_PEAK. The low two bits always give the type.
        /// </summary>
        public const byte XWATER_REDUCED_LEGACY_RMS = 0x00;
        public const byte XWATER_REDUCED_RMS = 0x01;
        public const byte XWATER_REDUCED_PEAK = 0x02;
        public const byte XWATER_REDUCED_TRUE_RMS = 0x03;

        public const byte YWATER_REDUCED_LEGACY_RMS = 0x04;
        public const byte YWATER_REDUCED_RMS = 0x05;
        public const byte YWATER_REDUCED_PEAK = 0x06;
        public const byte YWATER_REDUCED_TRUE_RMS = 0x07;


        public const byte ZWATER_REDUCED_LEGACY_RMS = 0x08;
        public const byte ZWATER_REDUCED_RMS = 0x09;
        public const byte ZWATER_REDUCED_PEAK = 0x0A;
        public const byte ZWATER_REDUCED_TRUE_RMS = 0x0B;

        /* constants for transferring data */
        public const string OLD_TIME = "1/1/2000";
        public const int FTP_RETRY_TIMER = 1000;
        public const int UDP_RETRY_TIMER = 1000;
        public const int UDP_ACK_TIMEOUT = 50;
        /// <summary>
        /// All these slot values lie in 0 to 59. LP1 uses 0 and 30 and LP2 uses 15 and 45, so the
        /// two ports alternate every 15. Each charge-change window starts 5 after its port's slot
        /// and spans 4: 5 to 9 and 35 to 39 for LP1, 20 to 24 and 50 to 54 for LP2.
        /// </summary>
        public const int LP1_STATUS_1_SEC = 0;
        public const int LP1_STATUS_2_SEC = 30;
        public const int LP2_STATUS_1_SEC = 15;
        public const int LP2_STATUS_2_SEC = 45;
        public const int LP1_CHARGE_CHANGE_1_SECa = 5;
        public const int LP1_CHARGE_CHANGE_1_SECb = 9;
        public const int LP1_CHARGE_CHANGE_2_SECa = 35;
        public const int LP1_CHARGE_CHANGE_2_SECb = 39;
        public const int LP2_CHARGE_CHANGE_1_SECa = 20;
        public const int LP2_CHARGE_CHANGE_1_SECb = 24;
        public const int LP2_CHARGE_CHANGE_2_SECa = 50;
        public const int LP2_CHARGE_CHANGE_2_SECb = 54;
        public const int MAX_CHARGER_ON_MINUTES = 15;
        public const int MAX_CHARGER_OFF_MINUTES = 30;
        public const byte MAINTENANCE_RECORDING = 0x01;
        public const byte REGULAR_RECORDING = 0x00;

        /* Main Dialog */
        public const string ErrorCaptionStr = "ERROR_DLG";
        /// <summary>
        /// MispositionedFoupStr has a {0} placeholder for string.Format. Passing PORT_1_STR, for
        /// example, puts "LP1" in the sentence.
        /// </summary>
        public const string EMOErrorStr = "Communications status inducates that the EMO Button may have been Pressed.  System Power is removed while the EMO Button is Pressed.  System is Disabled until EMO Button is Released.  Close all other dialog boxes.  Release EMO Button, then press OK.";
        public const string MispositionedFoupStr = "A Mis-Positioned or Non-Instrumented FOUP is detected on {0}.  Use Manual Mode to remove or re-position FOUP.";
        public const string ControllerErrorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";

        /* Connect to Vib Tool Dialog */
        public const string ConnectToVibToolPW = "Main System Password is required for some features\nof the Connect to Vib Tool dialog box.\n\nPress the Cancel button to disable those features\nrequiring a password.";

        /* MpPasswordForm */
        public const string MasterPWRequired = "Please enter Main System Password to proceed";
        public const string GoToManualPWRequired = "Password is Required for Manual Mode\nPlease Enter Valid Password";
        public const string MainPWRequired = "Main System Password Required";

        /* PaswordForm */
        public const string PWRequired = "Valid Password Required";
        public const string MasterPWprompt = "Enter Main System Password";
        public const string PWprompt = "Enter Password";

        /* Upload Process Form */
        public const string ImproperlyClosedStr = "Improperly Closed Data File Detected";
        /// <summary>
        /// The 100 MB in this text is message wording only; no size constant in this class carries
        /// it.
        /// </summary>
        public const string UploadRecoverStr = "The selected file is larger than 100 MB.\nThis indicates the file that was not properly closed, possibly because of an auto shut down of the Vib Tool due to battery levels.\nThe upload process will attempt to recover data stored prior to the shut down.";

        public const string SystemShutdownStr = "SYSTEM SHUTDOWN IN PROGRESS... PLEASE WAIT";

        /* E84 Lookup Table - from the ITRS Standard */

        /* OUTPUT BITS TO E84 FROM VIB TOOL <CONTROLLER> */
        public const byte E84_L_REQ = 0x01;
        public const byte E84_U_REQ = 0x02;
        public const byte E84_VA = 0x04;
        public const byte E84_READY = 0x08;
        public const byte E84_VS_0 = 0x10;
        public const byte E84_VS_1 = 0x20;
        public const byte E84_HO_AVBL = 0x40;
        public const byte E84_ES = 0x80;

        /* INPUT BITS TO VIB TOOL <CONTROLLER> FROM E84 */
        public const byte E84_VALID = 0x01;
        public const byte E84_CS_0 = 0x02;
        public const byte E84_CS_1 = 0x04;
        public const byte E84_AM_AVBL = 0x08;
        public const byte E84_TR_REQ = 0x10;
        public const byte E84_BUSY = 0x20;
        public const byte E84_COMPT = 0x40;
        public const byte E84_CONT = 0x80;
        /// <summary>
        /// E84_GO reuses 0x02, the same bit as E84_CS_0, so a mask test with either one reads the
        /// same bit.
        /// </summary>
        public const byte E84_GO = 0x02;
    }
}

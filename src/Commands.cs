using System;

namespace NewInfoCenterApp
{
    /// <summary>
    /// Constants only. Several groups reuse the same numbers (channels and ACK/NAK, offsets and
    /// card tokens, event codes and tokens), so a value only has meaning together with the field it
    /// was read from.
    /// </summary>
    class Commands
    {
        #region Tokens
        /// <summary>
        /// Channel numbers are 0, 4, 9, 14 and 15. PC_LP2_CHANNEL shares 9 with VP_TOKEN_NAK, but
        /// they belong to different fields.
        /// </summary>
        public const byte SEARCH_PC_CHANNEL = 0;
        public const byte PC_LP1_CHANNEL = 4;
        public const byte PC_LP2_CHANNEL = 9;
        public const byte AMHS_SYNC_CHANNEL = 14;
        public const byte SEARCHING_CHANNEL = 15;
        public const byte VP_TOKEN_ACK = 8;
        public const byte VP_TOKEN_NAK = 9;
        /// <summary>
        /// The base has no bits outside its mask, so (address &amp; mask) == base can hold. For
        /// example, 0x0011ABCD &amp; 0xffff0000 gives 0x00110000, which is the PC base. With the
        /// VIB base at zero, any address whose upper 16 bits are zero compares equal to it.
        /// </summary>
        public const uint PC_MAC_ADDRESS_MASK = 0xffff0000;
        public const uint PC_MAC_ADDRESS_BASE = 0x110000;
        public const uint VIB_MAC_ADDRESS_MASK = 0xffff0000;
        public const uint VIB_MAC_ADDRESS_BASE = 0x000000;
        /// <summary>
        /// This mask keeps only the top byte, and no base is defined for it here.
        /// </summary>
        public const uint AMHS_MAC_ADDRESS_MASK = 0xff000000;
        /*                              Description           SD card token E8051  */
        public const byte TOKEN_NOCARD = 16;   /* No card present    130 */
        /// <summary>
        /// This block runs consecutively from TOKEN_NOCARD at 16 up to TOKEN_RETRY_SDINIT at 48,
        /// all below the 0x80 block.
        /// </summary>
        public const byte TOKEN_OPENED = 17;   /* Card opened        131 */
        public const byte TOKEN_SIZE = 18;   /* Card size         132 */
        public const byte TOKEN_FILEFULL = 19;   /* File too full      133 */
        public const byte TOKEN_DISKFULL = 20;   /* Disk too full      134 */
        public const byte TOKEN_FILEID = 21;   /* File ID           130 */

        public const byte TOKEN_POWERCYCLE = 22;   /* Card power cycled     131 */
        public const byte TOKEN_OPENING = 23;   /* Open is in process     132 */
        public const byte TOKEN_CLOSED = 24;   /* Card has been closed     133 */
        public const byte TOKEN_TIMEOUT = 25;   /* Timeout waiting for something*/
        public const byte TOKEN_COMMERROR = 26;   /* General Comm error  Comm error   136 */
        public const byte TOKEN_FILEERROR = 27;   /* Corrupt file, probably  137 */
        public const byte TOKEN_WRITEPROT = 28;   /* Card is write prptected */
        public const byte TOKEN_CLOSING = 29;   /* In process of closing the card */
        public const byte TOKEN_REQUEST_SN = 30;   /* SD wants Vib SN */
        public const byte TOKEN_SN = 31;    /* Response to SN request. Followed by 2-byte SN */
        public const byte TOKEN_CONNECT = 32;   /* Connect to PC (SD card)*/
        public const byte TOKEN_CONNECTING = 33;   /* Connecting to PC        142 */
        public const byte TOKEN_DISCONNECT = 34;   /* Disconnect       0x8E */
        public const byte TOKEN_CONNECTED = 35;   /*        0x8F */
        public const byte TOKEN_DISCONNECTED = 36;   /*        0x90 */
        public const byte TOKEN_RESET_VIB = 37;   /* Reset Vib (ASG & SensorSettings)0x91 */
        public const byte TOKEN_SET_SENS = 38;    /* Whole gain command     0x92 */
        public const byte TOKEN_GET_STATIC_VIB = 39;    /* Get static vib ( no vib ) check */
        public const byte TOKEN_INC_X_SENS = 40;    /* Choose gains     0x94 */
        public const byte TOKEN_DEC_X_SENS = 41;    /* Choose gains     0x95  */
        public const byte TOKEN_INC_Y_SENS = 42;    /* Choose gains     0x96  */
        public const byte TOKEN_DEC_Y_SENS = 43;    /* Choose gains     0x97  */
        public const byte TOKEN_INC_Z_SENS = 44;    /* Choose gains     0x98  */
        public const byte TOKEN_DEC_Z_SENS = 45;    /* Choose gains     0x99  */
        public const byte TOKEN_SN2 = 46;    /* Response to 1_wire SN (and config file version!)     0x99  */
        public const byte TOKEN_TEST_VERSION = 47;    /* Send SD command to invoke optional test         0x99  */

        public const byte TOKEN_RETRY_SDINIT = 48;    /* Retry SD init ot getting right sen settings         0x99  */

        /// <summary>
        /// 0x70 sits between the 16–48 block and the 0x80 block and overlaps neither.
        /// </summary>
        public const byte PC_ERROR_TRAFFIC = 0x70;   /* Random data test for PC2SD and LP2SD traffic */


        /* new 00000177 commands for FOUP management by IC only (not PC) */
        public const byte TOKEN_ANYTHING_TO_SAY = 0x80;
        public const byte TOKEN_NOTHING_RIGHT_NOW = 0x81;
        public const byte TOKEN_BUSY = 0x82;
        public const byte NO_TOKEN = 0x83;
        public const byte TOKEN_LIGHT_GREEN = 0x88;
        public const byte TOKEN_LIGHT_YELLOW = 0x89;
        public const byte TOKEN_LIGHT_RED = 0x8A;
        public const byte TOKEN_LIGHTS_OFF = 0x8B;

        public const byte TOKEN_START_MANUAL_RECORDING = 0x8C;
        public const byte TOKEN_CANT_SEND_STOP_RECORDING = 0x8D;

        /* Communications errors */
        public const byte TOKEN_NO_RESPONSE_FROM_SD = 0x8E;
        public const byte TOKEN_NO_RESPONSE_FROM_VIB = 0x8F;

        public const byte PC_R_U_THERE = 0x90;  /* Search for individual LP */
        public const byte PC_I_AM_HERE = 0x91;
        public const byte PC_R_U_THERE_LIST = 0x92;

        public const byte PC_SWITCHING_CHANNELS = 0x95;    /* Channel switch routine */
        public const byte PC_NEW_CHANNEL_VERIFICATION = 0x96;
        public const byte PC_LOCKED_TO_NEW_CHANNEL = 0x97;
        public const byte PC_SEARCH_FOR_AMHS = 0x98;
        public const byte PC_SEARCHING_FOR_AMHS = 0x99;
        public const byte PC_SET_CHANNEL = 0x9A;    // channel number is encoded in mac id, not a separate byte
        public const byte PC_FAILED_NEW_CHANNEL = 0x9B;    // AMHS didn't get back to us
        public const byte PC_SET_LOCATION = 0x9C;

        public const byte TOKEN_NO_ACK_FROM_SD = 0x9D;
        public const byte TOKEN_UNKOWN_COMMAND = 0x9E;              // From VIB
        public const byte TOKEN_CHARGER_DETECTED = 0x9F;      /* vib announces wired charger */
        public const byte TOKEN_BEGIN_RAW = 0xA0;
        public const byte TOKEN_BEGIN_REDUCED = 0xA1;
        public const byte TOKEN_RECORDING_STARTED = 0xA2;
        public const byte TOKEN_STOP_RECORDING = 0xA3;
        public const byte TOKEN_START_CHARGE = 0xA4;
        public const byte TOKEN_STOP_CHARGE = 0xA5;       /* SD to vib msg only */
        public const byte TOKEN_REPORT_STATUS = 0xA6;
        public const byte TOKEN_STATUS_PACKET = 0xA7;
        public const byte TOKEN_RECHARGE_ABORTED = 0xA8;		/* IS to sd  */
        public const byte TOKEN_RECHARGE_NO_CHRG = 0xA9;			/* SD to IS */
        public const byte TOKEN_RECHARGE_STARTED = 0xAA;		/* SD to IS */
        public const byte TOKEN_RECHARGE_COMPLETE = 0xAB;		/* SD to IS */
        public const byte TOKEN_STOPPING_RECORDING = 0xAC;		/* SD to IS */

        public const byte TOKEN_REC_STATUS_PACKET = 0xAD;
        public const byte TOKEN_IDLE_STATUS_PACKET = 0xAE;  /* SD cc to IS */
        /// <summary>
        /// This has the same value, 0xAE, as TOKEN_IDLE_STATUS_PACKET. Only the direction of travel
        /// separates them, and C# rejects both as case labels in one switch.
        /// </summary>
        public const byte TOKEN_TEST_FOR_CHARGER = 0xAE; /* SD to VIB */
        public const byte TOKEN_TEST_PACKET = 0xAF;

        /// <summary>
        /// The low two bits act as flags. START (0xB1) | STOP (0xB2) gives BOTH (0xB3), and NONE
        /// has neither bit set.
        /// </summary>
        public const byte VP_TOKEN_DBUG_NONE = 0xB0;    /* debug log stop and start ( fr GUI )*/
        public const byte VP_TOKEN_DBUG_START = 0xB1;    /* debug log stop and start ( fr GUI )*/
        public const byte VP_TOKEN_DBUG_STOP = 0xB2;    /* debug log stop and start ( fr GUI )*/
        public const byte VP_TOKEN_DBUG_BOTH = 0xB3;    /* debug log stop and start ( fr GUI )*/


        /// <summary>
        /// These are offsets, not tokens. 24 and 25 equal TOKEN_CLOSED and TOKEN_TIMEOUT, so
        /// comparing them to a token byte would match those tokens.
        /// </summary>
        public const byte TOKEN_COMPASS_OFFSET = 24;       // Displayed by the GUI
        public const byte TOKEN_GCI_DEBUG_OFFSET = 25;       // Displayed by the GUI
        /* Old begin raw and begin reduced with compass */
        public const byte TOKEN_BEGIN_RAW_W_COMPASS = 0xB8;
        public const byte TOKEN_BEGIN_REDUCED_W_COMPASS = 0xB9;
        /* Tokens for limitless reduced data + echo testing */
        public const byte TOKEN_BEGIN_REDUCED_WITH_ECHO = 0xBA;
        public const byte TOKEN_READY_REDUCED_WITH_ECHO = 0xBB;

        // File download tokens
        public const byte VP_TOKEN_CONNECT = 0xC0;
        public const byte VP_TOKEN_DIR = 0xC1;
        public const byte VP_TOKEN_FILE = 0xC2;
        public const byte VP_TOKEN_NO_MORE_FILES = 0xC3;
        public const byte VP_TOKEN_SEND_FILE = 0xC4;
        public const byte VP_TOKEN_FILE_PACKET = 0xC5;
        public const byte VP_TOKEN_EOF = 0xC6;
        public const byte VP_TOKEN_FILE_ERR = 0xC7;
        public const byte VP_TOKEN_DELETE_FILE = 0xC8;
        public const byte VP_TOKEN_DELETE_ALL = 0xC9;
        public const byte VP_TOKEN_DELETED = 0xCA;
        public const byte VP_TOKEN_DELETE_FAILURE = 0xCB;
        public const byte VP_TOKEN_NEW_SD_BIN = 0xCC;
        public const byte VP_TOKEN_NEW_VIB_BIN = 0xCD;
        public const byte VP_TOKEN_DISKFULL = 0xCE;
        public const byte VP_TOKEN_CLOSE = 0xCF;
        public const byte VP_TOKEN_PACKET_RXD = 0xD0;
        public const byte VP_TOKEN_SD_VER = 0xD1;

        public const byte VP_TOKEN_NEXT_PAGE = 0xD2;
        public const byte VP_TOKEN_DELETE_NEXT = 0xD3;	// a page of directory just deleted

        public const byte VP_TOKEN_SEND_FILE_MANUAL = 0xD4;
        public const byte VP_TOKEN_SEND_PAGE = 0xD5;

        // Port I/O commands
        public const byte PC_INIT = 0xE0;
        public const byte PC_STATUS = 0xE1;
        public const byte PC_LED = 0xE2;
        public const byte PC_LED_BUF = 0xE3;
        public const byte PC_CHARGER = 0xE6;
        public const byte PC_SCAN_REQ = 0xE8;
        public const byte PC_SCAN_RES = 0xE9;
        public const byte PC_FORCE_CH = 0xEA;

        public const byte PC_FORCE_IDLE = 0xEB;
        public const byte PC_FORCE_OK = 0xEC;
        public const byte PC_RADIO_LEVEL_TEST = 0xEF;

        // LED Commands
        public const byte LED_OFF = 0;
        public const byte LED_ON = 1;
        public const byte LED_FLASHING = 2;
        public const byte LED_OFF_BUF = 3;
        public const byte LED_ON_BUF = 4;
        public const byte LED_FLASHING_BUF = 5;
        // LEDs

        public const byte LED_ALARM = 0;
        public const byte LED_MAINT_MODE = 1;
        public const byte LED_BATTERY = 2;
        public const byte LED_DATA = 3;
        public const byte LED_PLACEMENT = 4;
        public const byte LED_PRESENCE = 5;
        public const byte LED_UNLOAD_READY = 6;
        public const byte LED_LOAD_READY = 7;
        public const byte LED_MANUAL_MODE = 12;
        public const byte LED_AUTO_MODE = 13;
        public const byte FOUP_PLACED = 14;
        public const byte CHARGER_ENABLED = 15;
        // LED_BITFIELD
        public const ushort BUF_LED_ALARM = 0x0001;
        public const ushort BUF_LED_MAINT_MODE = 0x0002;
        public const ushort BUF_LED_BATTERY = 0x0004;
        public const ushort BUF_LED_DATA = 0x0008;
        public const ushort BUF_LED_PLACEMENT = 0x0010;
        public const ushort BUF_LED_PRESENCE = 0x0020;
        public const ushort BUF_LED_UNLOAD_READY = 0x0040;
        public const ushort BUF_LED_LOAD_READY = 0x0080;
        public const ushort BUF_LED_MANUAL_MODE = 0x1000;
        public const ushort BUF_LED_AUTO_MODE = 0x2000;

        /// <summary>
        /// Bits 0–3, 6 and 7 are set (ALARM, MAINT_MODE, BATTERY, DATA, UNLOAD_READY, LOAD_READY).
        /// PLACEMENT (0x10) and PRESENCE (0x20) are the only two left clear.
        /// </summary>
        public const ushort TO_MANUAL_LED_OFF_1 = 0x0cf; // 1100 1111
        // Data collection commands (VIB)
        public const byte VC_TOKEN_LARGE_MURATEC_PACKET = 0xF3;
        public const byte VC_TOKEN_LARGE_DAIFUKU_PACKET = 0xF4;
        public const byte VC_TOKEN_NEW_DAIFUKU_PACKET = 0xF5;
        public const byte VC_TOKEN_TAG_PACKET = 0xF6;
        public const byte VC_TOKEN_COMPASS_PACKET = 0xF7;
        public const byte VC_TOKEN_REDUCED_PACKET = 0xF8;
        public const byte VC_TOKEN_RAW_PACKET = 0xF9;
        public const byte VC_TOKEN_MURATEC_PACKET = 0xFA;
        public const byte VC_TOKEN_DAIFUKU_PACKET = 0xFB;    /* head of each recorded packet (VIB)*/

        /// <summary>
        /// This is the same value as PACKET_REPLY_ID (0xFF); one names a file, the other is a
        /// packet ID.
        /// </summary>
        public const byte COMBINED_TAG_FILE = 0xFF;	// name for tag file with id, radio id, mac offsets

        // Recording Sync Packet ID's
        public const byte PACKET_NO_REPLY_0 = 0xF1;
        public const byte PACKET_NO_REPLY_1 = 0xF2;
        public const byte PACKET_NO_REPLY = 0xFC;  /* No reply expected*/
        public const byte PACKET_ID_PROC_LOCALLY = 0xFD;  /*Slave will process locally*/
        public const byte PACKET_ID_XMIT_RADIO = 0xFE;  /* Xmit radio packet */
        public const byte PACKET_REPLY_ID = 0xFF;

        // Vib - PC sync function commands 
        public const char SYNC_ATTEMPT = 'S';
        public const char SYNC_READY = 's';
        public const char SYNC_CONFIRM = 'C';
        public const char SYNC_VERIFY = 'V';
        public const char SYNC_PACKET_ACK = 'A';
        public const char SYNC_PACKET_NAK = 'K';
        public const char SYNC_REC_TERM = 'X';    // PC directs vib to stop recording
        public const char SYNC_TERMINATED = 'x';    // VIB reports recording terminated
        public const char PC_ACK = 'a';
        public const char PC_NAK = 'n';
        public const char PACKET_REQUEST = 'P'; /* Master asks for packet from slave (VIB) */
        public const char RESEND_PACKET = 'R'; /* Master asks slave (VIB) for retransmission */
        public const char NO_DATA_PACKET = 'N'; /* Master tells slave there is no data (VIB) */
        public const byte DROP_SYNC_COUNT = 10; /* After  x tries, drop the sync no matter what */

        /* Lock Port */
        public const byte LP_NUM_BIT = 0x01;                            /* P2.0 */
        public const byte RADIO_ENABLE_BIT = 0x02;    /* P2.1  radio enable*/
        public const byte SW3 = 0x04;                                   /* P2.2 */
        public const byte SW4 = 0x08;                                   /* P2.3 */

        /*Bits within lock status byte from the PLU*/
        public const byte LOCK_OPEN = 0x01;
        public const byte LOCK_CLOSED = 0x02;  /* Operator turns clockwise*/
        public const byte LOCK_UP = 0x04;
        public const byte LOCK_DOWN = 0x08;

        public const byte LOCK_STATUS_BITS = 0x0F;                  /*  00001111b*/
        /// <summary>
        /// The upper nibble this selects is where MAINT_BUTTON, AUTO_MAN_BUTTON, MOTOR_1_HOME and
        /// MOTOR_2_HOME (0x10–0x80) sit.
        /// </summary>
        public const byte LOCK_STATUS_MASK = 0xF0;              /* The upper four bits are spare*/

        /* Other indicators from PLU*/
        public const byte MAINT_BUTTON = 0x10;
        public const byte AUTO_MAN_BUTTON = 0x20;
        public const byte MOTOR_1_HOME = 0x40;
        public const byte MOTOR_2_HOME = 0x80;
        public const byte PLACEMENT_VOLTAGE = 100;

        #endregion

        #region Event Log Define

        /// <summary>
        /// Event log codes are a separate numbering. 16 and 17 coincide with TOKEN_NOCARD and
        /// TOKEN_OPENED, and 18–27 are not assigned.
        /// </summary>
        public const byte ST_AQ_BEGIN = 16;
        public const byte ST_AQ_NO_CARD = 17;
        public const byte ST_AQ_CONNECTION_FAILED = 28;
        public const byte ST_AQ_RECORD = 29;
        public const byte ST_AQ_RECORD_RAW = 30;
        public const byte ST_AQ_CONNECTION_LOST = 31;
        public const byte ST_AQ_FILE_CLOSED = 32;
        public const byte ST_AQ_FILE_CLOSED_1 = 33;
        public const byte ST_AQ_FILE_ERROR = 34;
        public const byte ST_AQ_USER_CLOSED_FILE = 35;
        public const byte ST_AQ_FULL = 36;
        public const byte ST_AQ_STOPPED_BY_PC = 37;
        public const byte ST_AQ_STOPPED_BY_V = 38;
        #endregion Event Log Define
    }
}

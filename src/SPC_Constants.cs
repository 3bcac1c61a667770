/*
 * Holds the numbers and strings shared by the SPC serial protocol: link speed and wait period, bit
 * masks for the sensor byte, and command words. It also holds the status, event and error codes
 * that arrive in the second field of each line, plus the text shown for each error code. Command
 * strings get the LRC appended in SPC.QueueInsert and are matched against reply command words
 * after trimming the trailing space. The error codes 0x90 to 0xB7 and the msg array must stay in
 * step, because SPC.BuildSPCErrorMsg indexes msg by code minus ERR_FIRST_ERROR.
 */
using System;
using System.Linq;

namespace NewInfoCenterApp
{
    public class SPC_Constants
    {
        //SPC Constants

        //Set to 115200 for production
        public const int BAUD_RATE = 115200;    // max speed for SPC/PI Controller is 115200 - but it runs on Teraterm at 9600
        public const int TIMEOUT = 500;         // number of multiples of sleep time when to time out if we are waiting for a reply
        /// <summary>
        /// Used both as the Thread.Sleep time and as the serial ReadTimeout, so it is also the
        /// longest gap allowed between bytes of one received line.
        /// </summary>
        public const int SLEEP_PERIOD = 100;    // mili-second sleep time between searches of the RX SPC port

        /// <summary>
        /// Single-bit masks for the sensor byte held in SPC.foup_sensors; SPC tests ESTOP_CLEAR to
        /// detect an emergency stop.
        /// </summary>
        public const byte PRESENT_1_ACTIVE = 1;
        public const byte PRESENT_2_ACTIVE = 2;
        public const byte PLACEMENT_ACTIVE = 4;
        public const byte ESTOP_CLEAR = 8;

        /// <summary>
        /// FOUP_PRESENT is 0x07 and PRESENCE_SENSORS is 0x03. ToolBox.isByteBitSet with one of
        /// these returns true when any of the bits is set, not only when all are.
        /// </summary>
        public const byte FOUP_PRESENT = (PRESENT_1_ACTIVE | PRESENT_2_ACTIVE | PLACEMENT_ACTIVE);
        public const byte PRESENCE_SENSORS = (PRESENT_1_ACTIVE | PRESENT_2_ACTIVE);
        public const byte NO_FOUP_PRESENT = 0;

        //Commands
        public const string CFGSET = "cfgset c9 0020  ";
        public const string CFGRD = "cfgrd ";
        public const string SAVECFG = "savecfg ";
        public const string DFLTCFG = "dfltcfg ";

        public const string SETHAND = "sethand 01 00 00 ";
        public const string RDHAND = "rdhand ";

        public const string SETHEART = "setheart ";
        public const string RDHEART = "rdheart ";

        public const string E84T = "e84t ";
        public const string RDTP = "rdtp ";

        public const string E84TP6 = "e84tp6 ";
        public const string RDTP6 = "rdtp6 ";

        public const string UUBT = "uubt 1 ";
        public const string RDUUBT = "rduubt ";

        public const string SETTD = "settd ";
        public const string RDTD = "rdtd ";

        public const string INIT = "init ";
        public const string RESET = "reset ";
        public const string VER = "ver ";
        public const string EVON = "evon ";
        public const string RDEVON = "rdevon ";
        public const string PING = "ping ";
        public const string HEARTBEAT = "heartbeat ";
        public const string ENE84 = "ene84 ";
        public const string RDAUTO = "rdauto ";

        public const string FOUP = "foup ";
        public const string RDFOUP = "rdfoup ";
        public const string RDFOUP2 = "rdfoup2 ";
        public const string SETCLAMP = "setclamp ";
        public const string RDCLAMP = "rdclamp ";

        public const string RDE84 = "rde84 ";
        public const string WRE84 = "wre84 ";
        public const string WRCTR = "wrctr ";

        public const string HO = "ho ";
        public const string ES = "es ";

        public const string RDSENS = "rdsens ";
        public const string SETOUT = "setout ";

        /// <summary>
        /// Has no trailing space, because it is compared as-is with the first field of a received
        /// line.
        /// </summary>
        public const string EVENT_PACKET = "event";

        //Command Error Codes that we use somewhere else.
        public const byte FOUP_NOT_PRESENT = 0x2B;
        public const byte FOUP_MIS_POSITIONED = 0x2C;

        //Status Event Codes
        public const byte EVENT_ENTERED_AUTO = 0x01;
        public const byte EVENT_ENTERED_MANUAL = 0x02;
        public const byte EVENT_CS0_VALID_ON = 0x05;
        public const byte EVENT_CS1_VALID_ON = 0x06;
        public const byte EVENT_CS0_1_VALID_ON = 0x07;
        public const byte WAITING_FOR_UNCLAMP = 0x08;

        //Load Cycle States
        public const byte EVENT_L_REQ_ON_LOAD = 0x10;
        public const byte EVENT_TR_REQ_ON_LOAD = 0x11;
        public const byte EVENT_READY_ON_LOAD = 0x12;
        public const byte EVENT_BUSY_ON_LOAD = 0x13;
        public const byte EVENT_L_REQ_OFF_LOAD = 0x14;
        public const byte EVENT_COMPT_ON_LOAD = 0x15;
        public const byte EVENT_READY_OFF_LOAD = 0x16;
        public const byte EVENT_COMP_OFF_LOAD = 0x17;

        //Unload continuous handoff states
        public const byte EVENT_U_REQ_ON_UNLOAD = 0x20;
        public const byte EVENT_TR_REQ_ON_UNLOAD = 0x21;
        public const byte EVENT_READY_ON_UNLOAD = 0x22;
        public const byte EVENT_BUSY_ON_UNLOAD = 0x23;
        public const byte EVENT_U_REQ_OFF_UNLOAD = 0x24;
        public const byte EVENT_COMPT_ON_UNLOAD = 0x25;
        public const byte EVENT_READY_OFF_UNLOAD = 0x26;
        public const byte EVENT_COMP_OFF_UNLOAD = 0x27;

        //MSG Types
        public const byte STATUS_EVENT = 0x80;
        public const byte COMMAND_OK = 0x81;
        public const byte SENSORS_CHANGED = 0x82;
        public const byte CLAMP_CHANGED = 0x83;
        public const byte INPUT_CHANGED = 0x84;
        public const byte OUTPUT_CHANGED = 0x85;
        public const byte EXT_STATUS = 0x86;
        public const byte EXT_CYCLE_STAT = 0x87;
        public const byte AUX_CHANGE_EVENT = 0x88;

        //Error codes
        public const byte ERR_FIRST_ERROR = 0x90;
        public const byte ERR_COMM_TIMEOUT = 0x90;
        public const byte ERR_INV_CMD = 0x91;
        public const byte ERR_NUM_PARM = 0x92;
        public const byte ERR_PARM_VAL = 0x93;
        public const byte ERR_CMD_SYNTAX = 0x94;
        /// <summary>
        /// A reply with this code is treated as handled, and it does not replace a stored error
        /// code other than 0x97.
        /// </summary>
        public const byte ERR_CMD_DISABLED = 0x95;
        public const byte ERR_CMD_CHECKSUM = 0x96;
        /// <summary>
        /// SPC.CheckResponse always replaces this stored code with the next code it receives.
        /// </summary>
        public const byte ERR_CANT_RAISE_HO_AVBL = 0x97;
        public const byte ERR_AUTO_IN = 0x98;
        public const byte ERR_AUTO_OUT = 0x99;
        public const byte ERR_NOT_UNCLAMPED = 0x9A;
        public const byte ERR_CLAMPED = 0x9B;
        public const byte ERR_MIS_POSITIONED = 0x9C;
        public const byte ERR_INPUTS_ON = 0x9D;
        public const byte ERR_OUTPUTS_ON = 0x9E;
        public const byte ERR_UNCLAMP_TIMEOUT = 0x9F;
        /// <summary>
        /// 0xA0 has no constant, but msg keeps a bare placeholder for it, as it does for 0xAD to
        /// 0xAF, so the index stays equal to code minus 0x90.
        /// </summary>
        public const byte ERR_TP1 = 0xA1;
        public const byte ERR_TP2 = 0xA2;
        public const byte ERR_TP3 = 0xA3;
        public const byte ERR_TP4 = 0xA4;
        public const byte ERR_TP5 = 0xA5;
        public const byte ERR_TP6 = 0xA6;
        public const byte ERR_PROTOCOL = 0xA7;
        public const byte ERR_ABORTED = 0xA8;
        public const byte ERR_SENSORS = 0xA9;
        public const byte ERR_ACCESS_LOAD = 0xAA;
        public const byte ERR_ACCESS_UNLOAD = 0xAB;
        public const byte ERR_DETAILED = 0xAC;
        public const byte ERR_TD0_WARNING = 0xB0;
        public const byte ERR_TD1_WARNING = 0xB1;
        public const byte ERR_EOHT = 0xB2;
        public const byte ERR_RESET_ABORT = 0xB3;
        public const byte ERR_FIRMWARE = 0xB4;
        public const byte ERR_HEARTBEAT = 0xB5;
        public const byte ERR_LC_BLOCKED = 0xB6;
        public const byte ERR_UNKNOWN_START = 0xB7;
        /// <summary>
        /// Equals the last defined code, so adding a code beyond 0xB7 means raising this value and
        /// appending to msg in the same order. msg holds 40 entries, 0x90 to 0xB7 inclusive; for
        /// example, 0xB6 sits at index 0x26, which is 38, the ESTOP text.
        /// </summary>
        public const byte ERR_LAST_ERROR = 0xB7;

        //error message to map msg to runtime error code
        public static string[] msg = 
        {
            "SPC Code 90 - Command timeout.",
            "SPC Code 91 - Invalid Command.",                               
            "SPC Code 92 - Invalid number of Command Parameters.",          
            "SPC Code 93 - Invalid Command Parameter Value.",
            "SPC Code 94 - Command Syntax Error.",
            "SPC Code 95 - Command Disabled.",
            "SPC Code 96 - Checksum Mismatch.",
            "SPC Code 97 - Unable to enter Auto Mode.",
            "SPC Code 98 - E84 Inputs are ON when they should be OFF.",
            "SPC Code 99 - E84 Outputs are ON when they should be OFF.",
            "SPC Code 9A - Unload Unlock Error: AMHS requesting Unload but FOUP is still Locked.",
            "SPC Code 9B - FOUP Locked Error: System reports Locking Mechanism is LOCKED but LP is empty, or contains a mis-positioned FOUP.",
            "SPC Code 9C - FOUP Mis-positioned Error: LP FOUP sensors indicate a FOUP is Mis-positioned.",
            "SPC Code 9D - E84 Inputs On Error: All E84 Inputs must be OFF before SPC Recovery is attempted.",
            "SPC Code 9E - E84 Outputs On Error: All E84 Outputs must be OFF before SPC Recovery is attempted.",
            "SPC Code 9F - Unlock Timeout Error: System did not Unlock the FOUP within the timeout period.",
            "SPC Code A0",
            "SPC Code A1 - E84 TP1 Timeout Error: AMHS did not turn TR_REQ ON within the timeout period.",
            "SPC Code A2 - E84 TP2 Timeout Error: AMHS did not turn BUSY ON within the timeout period.",
            "SPC Code A3 - E84 TP3 Timeout Error: FOUP not Placed (Load) / Removed (Unload) within timeout period.",
            "SPC Code A4 - E84 TP4 Timeout Error: AMHS did not turn BUSY OFF within the timeout period.",
            "SPC Code A5 - E84 TP5 Timeout Error: AMHS did not turn VALID OFF within the timeout period.",
            "SPC Code A6 - E84 TP6 Timeout Error: AMHS did not turn VALID ON within the timeout period during a Continuous Handoff.",
            "SPC Code A7 - E84 Protocol Error: Invalid E84 signal sequence detected.",
            "SPC Code A8 - E84 Handoff Aborted: InfoCenterApp aborted the handoff.",
            "SPC Code A9 - FOUP sensors changed unexpectedly while in Auto Mode.  Sensors should only change during an automated E84 handoff.",
            "SPC Code AA - Access Mode Violation: A FOUP was manually placed on the LP while in Auto Mode.",
            "SPC Code AB - Access Mode Violation: A FOUP was manually removed from the LP while in Auto Mode.",
            "SPC Code AC - E84 Abnormal Signal Change Error: Invalid E84 signal sequence detected.",
            "SPC Code AD",
            "SPC Code AE",
            "SPC Code AF",
            "SPC Code B0 - E84 TD0 Delay Timer Warning: AMHS did not insert a delay between CS_0 and VALID.",
            "SPC Code B1 - E84 TD1 Delay Timer Warning: AMHS did not insert a delay between VALID OFF / VALID ON during a continuous handoff.",
            "SPC Code B2 - End of Handoff Test Error: At the end of an automated E84 handoff, the FOUP sensors are not in the expected state.",
            "SPC Code B3 - E84 Handoff Aborted: InfoCenterApp aborted the handoff with a reset or init command.",
            "SPC Code B4 - SPC Hardware / Firmware Compatibility Error.",
            "SPC Code B5 - SPC Heartbeat Timeout Error.",
            "SPC Code B6 - ESTOP Detected.",
            "SPC Code B7 - SPC Cannot Determine Transfer Type."
        };
    }
}

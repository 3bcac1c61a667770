namespace NewInfoCenterApp
{
    /// <summary>
    /// Indices into the configuration entries. The values are positional, so inserting or
    /// reordering a member shifts every index after it.
    /// </summary>
    public enum CFGIDX
    {
        //COM Port Structure
        COM_idx = 0,

        lp1_spc_idx,                 // COM port for LP1 SPC connection
        lp1_control_idx,             // COM port for LP1 control simulator connection
        lp2_spc_idx,                 // COM port for LP2 SPC connection
        lp2_control_idx,             // COM port for LP2 control simulator connection
        E84_idx,

        //Torque Structure
        tp1_idx,                     // Torque Parameter 1 - TP1:  Torque - Ready (on Unload)
        tp2_idx,                     // Torque Parameter 2 - TP2:  Torque - Sustained greater than limit for less than tt1
        tp3_idx,                     // Torque Parameter 3 - TP3:  Torque - Greater than Limit for less than timeout period.  If timeout counts consecutive torques > limit,
        tp4_idx,                     // Torque Parameter 4 - TP4:  Torque - no-vibe threshold
        tp5_idx,                     // Torque Parameter 5 - TP5:  Dwell to start recording torque data
        ta1_idx,                     // Torque CalibValue - TA1
        ta2_idx,                     // Torque Calib Zero offset - TA2
        ta3_idx,                     // Torque Calib Average - TA3

        //Recording Structure
        FILE_idx,
        logFilePath_idx,
        logFileFolder_idx,
        reducedPath_idx,
        rawPath_idx,
        csvPath_idx,
        debugPath_idx,
        filename_idx,

        RMS_idx,                    // array of recorded Vibration data points - reduced data - Vrms
        rms_warning_idx,            // Warning limit for Vrms
        rms_error_idx,              // Error limit for Vrms
        display_rms_idx,            // Display rms toggle

        PEAK_idx,                   // array of recorded Vibration data points - reduced data - Vpeak
        peak_warning_idx,           // Warning limit for Vpeak
        peak_error_idx,             // Error limit for Vpeak
        display_peak_idx,           // Display peak toggle

        TRMS_idx,                   // array of recorded Torque data points - reduced data - T
        trms_warning_idx,           // Warning limit for T
        trms_error_idx,             // Error limit for T
        display_trms_idx,           // Display torque toggle

        amp_thresh_idx,             // Threshold as a hex for data recording - 16 bits

        LP_idx,
        tool_sn_idx,                // Tool serial number - port this from the i1200 - 6 bytes ASCII
        lp1_id_idx,                 // LP1 ID - from command line argument
        lp2_id_idx,                 // LP2 ID - from command line argument
        lp1_lock_idx,               // LP1 FOUP Lock enable/disable per FOUP / LP / Tool
                                    // indicates if FOUP is required to be present for the LP to lock
        lp2_lock_idx,               // LP2 FOUP Lock enable/disable per FOUP / LP / Tool
        lp1_foup_idx,               // LP1 FOUP ID - run-time entered via scanning or keyboard entry
        lp1_ver_idx,                // Verify FOUP ID character.  choices are YES / NO
        lp2_foup_idx,               // LP2 FOUP ID - run-time entered via scanning or keyboard entry
        lp2_ver_idx,                // Verify FOUP ID character.  choices are YES / NO
        lp1_barcode_idx,            // LP1 barcode reader com port
        lp1_offset_idx,             // LP1 FOUP ID offset character
        lp2_barcode_idx,            // LP2 barcode reader com port
        lp2_offset_idx,             // LP2 FOUP ID offset character

        bcl_format_idx,             // BCL packet format - "STDF" for standard Drariza format, "CSTM" for custom format
        rec_format_idx,             // Record format for vibratory report

        enable_td_idx,              // Enable / disable torque/dwell process - TD0,TD1,TTD0
        enable_loc_idx,             // Enable / disable location offset process - TO1,TO2 (not recommended)
        enable_ftp_idx,             // set to Yes if the control app should upload files
        // set to No to disable upload of reduced files to host

        // Addional reduction factors 
        addResToRMS_idx,
        addResToLRMS_idx,
        addResToPeak_idx,

        LIMITS_idx,

        // New limits - added Aug 15, 2012
        rmsLimit1_idx,              // RMS setpoints for unload on channel tool
        rmsLimit2_idx,
        rmsLimit3_idx,

        lrmsLimit1_idx,             // LRMS setpoints for unload on channel tool
        lrmsLimit2_idx,
        lrmsLimit3_idx,

        peakLimit1_idx,             // peak setpoints for unload on channel tool
        peakLimit2_idx,
        peakLimit3_idx,

        tRMSLimit1_idx,             // TRMS setpoints for unload on channel tool
        tRMSLimit2_idx,
        tRMSLimit3_idx,
    }

    /// <summary>
    /// Backed by byte, so the 0xF0 and 0xF1 markers still fit in one byte.
    /// </summary>
    public enum MS_STATE : byte
    {
        POWER_UP = 0,   // Power up conditions on Corina
        INITIALIZING,   // Upload program, initialized parameters

        READY_TO_LOAD,  // Ready for a "Load" command
        LOADING,        // Executing a "Load" command
        UPLOADING,      // Executing a "Load" command and extracting data from Corina

        CHARGING,       // Executing a "Load" command and charging Corina
        CHARGE_COMPLETE,// Charge complete - waiting for software load to complete

        READY_TO_UNLOAD,// Ready for a "Unload" command
        UNLOADING,      // Executing a "Unload" command

        MANUAL_UNLOADING,   // Executing a "MU" command
        MANUAL_MODE,    // Awaiting user commands

        ERROR,
        SHUTDOWN,       // Powered down state - Turn off the command prompt and let the laptop shut down
        FTP_AVAILABLE,  // Error recovered, waiting for a final ftp file transfer.

        /// <summary>
        /// The marker values sit well above the real states so that new states can be added without
        /// clashing with them.
        /// </summary>
        UNDEFINED = 0xF0,
        MAX_STATE = 0xF1,
    }

    /// <summary>
    /// A separate enum from SPC_STATE, even though several member names are the same. The two sets
    /// of values are not interchangeable.
    /// </summary>
    public enum CONT_STATE
    {
        INITIALIZE = 0,
        IDLE,           // Idle, but maybe check for a request to send a command to the SPC
        MORE_TO_SEND,   // after processing a cycle state, see if there's something else to send
        READY_TO_SEND,  // Called from the button control thread, used to send cycle state commands and indicate when we're ready to go
        CHILD_UPDATE_1,
        ERROR,
        ERROR_RX_REPLY,
        STATUS,         // code for dealing with a STATUS event

        ID_FOUP_1,      // Read barcode scan from reader on COM port
        ID_FOUP_2,      // Process barcode from reader
        ID_FOUP_3,      // Processed barocde with correct offsets - Find torque data in saved FOUP directory - Find rollover leg length, calculate D3.
        ID_FOUP_4,      // Found torque data - store data for report (ID_FOUP_5), check set-up error on save & store data
        ID_FOUP_4a,     // Set-up error and save data
        ID_FOUP_5,      // Process / receive NETData.txt from PC.  Find the frhame that corresponds to the teach frame and reload it into the Vibratory data array
        ID_FOUP_3_old,  // Processed barcode with correct offsets - Find torque data in saved FOUP directory - Find rollover leg length, calculate D3.
        ID_FOUP_4_old,  // Found torque data - store data for report (ID_FOUP_5), check set-up error on save & store data
        ID_FOUP_4a_old, // Set-up error and save data - old barcode, leave file in place
        ID_FOUP_5_old,  // Process / receive NETData.txt from PC.  Find the frhame that corresponds to the teach frame and reload it into the Vibratory data array - old
        ID_FOUP_6,      // error conditions, give user a chance to retry / ignore with Retry/Ignore dialog box
        ID_FOUP_7,      // check user retry / ignore dialog box
        ID_FOUP_FAILED, // no responses to ID_FOUP requests - clear IDing state and exit

        STATUS_REPORT,  // code for sending upload/download status messages to the server

        UPLOAD_DATA_1,  // code for uploading data - parse Unload Recorder memory
        UPLOAD_DATA_2,  // code for uploading data - Translate vibratory data for upload - convert p and v data

        CONV_DATA_1,     // code for Converting data - convert p and v data - used for Auto Calibrate

        WAIT_FOR_ACK,   // Upload / Download data codes
        WAIT_FOR_REPLY,

        ABORT_THREAD,
        UNDEFINED = 0xF0,
    }

    /// <summary>
    /// ESTOP detection in SPC.CheckResponse writes GOTO_ESTOP directly into the load port's state.
    /// </summary>
    public enum LP_STATE
    {
        INIT = 0,//default state of the state machine
        IDLE, //generic idle

        RESET_INT,
        RESET_INT_1,

        STARTUP_1,          // Set E84 to L-Transfer Operations and set E87 to Carrier not loaded
        STARTUP_2,          // Wait for I1200 to send Mapping Start Command
        STARTUP_2A,
        STARTUP_3,          // if recipe flag is set, then upload the recipe
        STARTUP_4,          // Initialize E84, check if a FOUP is present at start. Read LP sensors.  If other state is present, respond accordingly.
        STARTUP_5,          // Startup done, check state of FOUP sensors - if there's a FOUP present, re-init to manual with an event and report this status to I1200.
        STARTUP_6,          // Calibrate RMS sensors
        STARTUP_7,          // Establish com port for TNet

        CHARGE_BATTERIES_1,
        CHARGE_BATTERIES_2,
        CHARGE_BATTERIES_3,
        CHARGE_BATTERIES_4,

        UPLOAD_DATA_1,     // Parse recorder memory
        UPLOAD_DATA_2,     // Vib/Tor Conversion
        UPLOAD_DATA_3,     // Check data dumped - fill vScanItem data structure - continue with Ready for Load
        UPLOAD_DATA_4,

        READY_UNLOAD_1,
        READY_UNLOAD_2,
        READY_FOR_UNLOAD,
        READY_FOR_UNLOAD_NO_VIB,

        UNLOAD_INIT,             // Initialize states for unload cycle after a SPC Control Cycle State 13.
        UNLOAD_FORCE_TIMEOUT,
        UNLOAD_BUSY,             // waiting for unload 
        UNLOAD_COMPLETE,   

        READY_LOAD_1,
        READY_LOAD_2,
        READY_FOR_LOAD,

        LOAD_INIT,               // Initialize states for load cyle after a SPC Control Cycle State 3.
        LOAD_COMPLETE_1,   
        LOAD_COMPLETE_2,     
        LOAD_COMPLETE_3,     

        ALLOW_MANUAL_MODE,

        TO_MANUAL_1,
        TO_MANUAL_2,
        TO_MANUAL_3,
        MANUAL,
    
        TO_AUTO_1,
        TO_AUTO_2,
        TO_AUTO_3,
        TO_AUTO_4,

        ERROR,
        /// <summary>
        /// The target state after an SPC error reset.
        /// </summary>
        SPC_ERROR,        //this is an SPC error that reset takes us to
        CONT_ERROR,
        GOTO_ESTOP,
        ESTOP,
        DISABLED,

        SYSTEM_ERROR,
        /// <summary>
        /// While the load port is in E84_DEBUG, CheckResponse does not log received packets.
        /// </summary>
        E84_DEBUG,
        SYSTEM_TS,
        CHANNEL_LEVEL,
        LEVEL_TEST,
        LEVEL_TEST2,

        SHUTDOWN_0,      // Ensure 'tgz' files are closed / uploaded if command is entered.
        SHUTDOWN,        // LP Application shutdown
        SHUTDOWN_1,
        SHUTDOWN_2,


        UNDEFINED = 0xF0,
    }

    public enum ERROR_CODE
    {
        LP_DISABLED_ERROR = 0x01,
        LP_MANUAL_ERROR = 0x02,
    }

    /// <summary>
    /// States of the SPC.Proc loop. IDLE and MORE_TO_SEND are handled the same way, except that
    /// QueueInsert only moves a port out of IDLE.
    /// </summary>
    public enum SPC_STATE
    {
        INITIALIZE = 0,
        IDLE,
        MORE_TO_SEND, 
        /// <summary>
        /// A dead end inside Proc: only another thread writing state can leave it.
        /// </summary>
        ERROR,
        WAIT_FOR_RESPONSE,
        RX_EVENT,
        ABORT_THREAD,
        UNDEFINED = 0xF0,
    }

    public enum FTP_UDP_STATE
    {
        SETUP = 0,      // Query Control App for host name, user ID, password
        INIT,           // Set-up FTP authentication files, set-up user account for all host cleaning stations
        READY,          // Initialization complete and ready to send a file when requested
        FTP_FILE_SENT,
        UDP_STATUS_SENT,
        UDP_STATUS_RETRY_DELAY,
        UDP_STATUS_RETRY,
        UDP_STATUS_RESEND_1,
        UDP_STATUS_RESEND_2,
        UDP_STATUS_RESEND_3,
        
        ERROR,

        UNDEFINED = 0xF0,
    }

}

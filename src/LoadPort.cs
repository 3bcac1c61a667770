/*
 * Runs one load port's supervisory state machine, which coordinates two serial-connected devices:
 * an SPC driven by text commands and a controller driven by byte commands. processStateMachine is
 * called repeatedly, and its countdowns treat each call as about 10 ms. On each call it reads the
 * status the worker objects publish (spc.state, spc.foup_sensors, spc.cycle_state, cont.state),
 * queues commands on their transmit queues and picks the next state. The worker loops run on
 * background threads started in STARTUP_1 and are stopped through ABORT_THREAD before their ports
 * close. Each port holds a reference to its sibling so charging on the two ports can be
 * coordinated, and main-state changes are recorded as byte records in a concurrent event queue.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Collections.Concurrent;

namespace NewInfoCenterApp
{
    /// <summary>
    /// Each instance serves port 1 or port 2, and the constructor wires it to that port's screen
    /// labels and configuration. otherLP must point at the sibling instance before STARTUP_4,
    /// STARTUP_5, MANUAL, ESTOP or READY_FOR_UNLOAD run, because those states read or command it
    /// without a null check.
    /// </summary>
    public class LoadPort
    {
        /// <summary>
        /// Passed to the Proc loops of both workers when their threads start.
        /// </summary>
        public MainScreen mainForm;
        /// <summary>
        /// The other load port: its state gates charger commands here, and STARTUP_4 and STARTUP_5
        /// queue charger-off and charger-on commands on its controller.
        /// </summary>
        public LoadPort otherLP;

        /// <summary>
        /// Holds main-state change records of ten bytes each (new state, previous state, eight
        /// timestamp bytes), written only when config.enable_ftp is set. It is a concurrent queue
        /// so it can be drained from another thread while the state machine writes.
        /// </summary>
        public ConcurrentQueue<byte> eventQue;
        /// <summary>
        /// Worker threads created in STARTUP_1; a new pair is made each time that state runs, after
        /// RESET_INT has let the previous pair exit.
        /// </summary>
        Thread processContThread = null;
        Thread processSPCThread = null;

        /* LoadPort Variables */
        public MS_STATE main_state;
        /// <summary>
        /// Previous value of main_state, captured by setMainState only when the state actually
        /// changes.
        /// </summary>
        public MS_STATE last_main_state;

        /// <summary>
        /// Port number 1 or 2; it selects the constructor's per-port setup and is passed to
        /// Proc.Update_chanel_levels.
        /// </summary>
        public byte lpNum;
        public string lpStr;
        public SerialPort spc_port;
        public SerialPort cont_port;
        public string spcPortStr;
        public string contPortStr;
        /// <summary>
        /// Current step of processStateMachine; the error and manual states keep the step to resume
        /// in return_state.
        /// </summary>
        public LP_STATE state;
        /// <summary>
        /// Where ERROR, SPC_ERROR and CONT_ERROR go on a retry answer, and where ALLOW_MANUAL_MODE
        /// goes on cancel.
        /// </summary>
        public LP_STATE return_state;
        public byte retries;
        /// <summary>
        /// Tick counter decremented once per state-machine call in the ready, manual and ESTOP
        /// states; 100 ticks is treated as one second.
        /// </summary>
        public int timeout;
        public int button_timeout;
        public LPControler cont;
        public SPC spc;
        /// <summary>
        /// FOUP identity bytes. STARTUP_2 tests bytes 2 and 3 for nonzero, and all four are zeroed
        /// together with ver and verF whenever an unload finishes, or fails with no FOUP present.
        /// </summary>
        public byte[] MAC_Address = new byte[4];
        public uint last_upload_packet = 0;
        public int uploadStatus = 0;

        public Label sysStatStr;
        public Label e84StatStr;
        public Label contStatStr;
        public Label promptStr;
        public Label batStatStr;
        public Label chargeStatStr;
        public Label debugStatStr;
        public Label stateStr;

        public string e84_Valid_Str;
        public string e84_CS_0_Str;
        public string e84_CS_1_Str;
        public string e84_AM_AVBL_Str;
        public string e84_TR_REQ_Str;
        public string e84_BUSY_Str;
        public string e84_COMPT_Str;
        public string e84_CONT_Str;
        public string e84_L_REQ_Str;
        public string e84_U_REQ_Str;
        public string e84_VA_Str;
        public string e84_READY_Str;
        public string e84_VS_0_Str;
        public string e84_VS_1_Str;
        public string e84_HO_AVBL_Str;
        public string e84_ES_Str;

        /// <summary>
        /// Bit 0x20 is the manual button press, which states consume by clearing it with 0xDF, and
        /// bit 0x10 is tested for FFU imbalance.
        /// </summary>
        public byte sensors;
        public byte switches;
        public byte battery_v;
        public byte clamp_status;
        public byte channel;
        public string ver;
        /// <summary>
        /// Numeric version compared against 6.9: above it the unload timestamp carries a seconds
        /// byte, and at or above it CHARGE_BATTERIES_4 may finish charging.
        /// </summary>
        public float verF;
        public ushort snum;

        /// <summary>
        /// When set with a FOUP present, STARTUP_6 takes the data upload path ahead of charging or
        /// unload.
        /// </summary>
        public bool data_available;
        /// <summary>
        /// Compared with v_recharge: a reading above zero and no higher than v_recharge starts a
        /// charge cycle, while a zero reading never does.
        /// </summary>
        public ushort battery;
        public ushort bat_temp;
        public ushort amp_thresh;
        public ushort x_off;
        public ushort x_sens;
        public ushort y_off;
        public ushort y_sens;
        public ushort z_off;
        public ushort z_sens;
        /// <summary>
        /// Tracks the last charger command sent from LOAD_INIT, MANUAL and ESTOP (1 on, 0 off), so
        /// those states send each change once rather than on every tick.
        /// </summary>
        public byte charger_status;
        /// <summary>
        /// Status code read from the controller. UPLOAD_DATA_4 maps some values to halt messages,
        /// and CHARGE_BATTERIES_4 keeps charging while it equals 1.
        /// </summary>
        public byte charge_cycle;
        public string upload_fname;
        public byte page_size;
        public uint data_packet_num;
        public byte uploadFormat;
        public byte mode;
        public ERROR_CODE error;
        public byte xfer;
        public string errorStr;
        /// <summary>
        /// Answer to the error dialog, read by the error states: 0 waits, 1 retries into
        /// return_state, 2 offers manual mode. This class never resets it.
        /// </summary>
        public int errorResponse;
        /// <summary>
        /// Answer to the manual-mode dialog: 1 enters manual mode, 2 returns to return_state, and
        /// any other value keeps ALLOW_MANUAL_MODE waiting.
        /// </summary>
        public int dlgResponse;
        public int[] chLevel = new int[16];
        public int[] chLevelTest = new int[12];
        public int sdVer;
        public byte radioVer;
        public bool dataWaiting;
        /// <summary>
        /// Countdown in state-machine ticks: 1000 for the FOUP-ID retry wait, 500 for the post-load
        /// wait, and 600 when entering READY_FOR_UNLOAD.
        /// </summary>
        public int delay_counter;
        /// <summary>
        /// Set to now on reset, charger start and ESTOP exit, and to the start of 2000 where an old
        /// time is wanted.
        /// </summary>
        public DateTime charger_time;

        /// <summary>
        /// Battery threshold at or below which a present FOUP with a nonzero battery reading is
        /// sent to charge.
        /// </summary>
        public ushort v_recharge;

        /// <summary>
        /// Sent high byte first after command 0xE0 in STARTUP_1 and again when ESTOP clears; for
        /// example 0x1234 goes out as 0x12 then 0x34.
        /// </summary>
        private ushort radioAddress;
        /// <summary>
        /// curSec and lastSec let status polls fire once per matching second: the loop runs many
        /// times a second, and lastSec blocks repeats until the second changes.
        /// </summary>
        private int curSec;
        public int lastSec;
        /// <summary>
        /// Seconds of the minute at which this port polls supplemental status. Port 1 uses 0 and 30
        /// and port 2 uses 15 and 45, so the two ports never poll in the same second.
        /// </summary>
        private int pollSecond_1;
        private int pollSecond_2;
        /// <summary>
        /// Counts, per E84_DEBUG pass, how many of the three E84 values changed (0 to 3).
        /// </summary>
        private byte idx;

        /// <summary>
        /// Marks an unload started as a manual recording session; UNLOAD_BUSY then finishes once
        /// the FOUP is gone and goes straight to manual mode. Retry, load completion and STARTUP_1
        /// clear it.
        /// </summary>
        public bool manual_rec_session;
        /*  errLocX and errLocY are pixel locations where the ESET error boxes are to appear  */

        public ushort errLocX = 0;
        public ushort errLocY = 0;

        private int chargeChange1a;   // Customized hours where Charge Change cycle is expected
        private int chargeChange1b;
        private int chargeChange2a;
        private int chargeChange2b;

        /******************************************************************/
        /*                     THREAD SAFE FUNCTIONS                      */
        /******************************************************************/

        public void EventInsert(byte e)
        {
            // ConcurrentQueue lets the state machine write here while another thread reads through
            // eventRemove.
            eventQue.Enqueue(e);
        }

        /// <summary>
        /// Returns false with e set to 0 when the queue is empty. The Count check is only a
        /// shortcut; TryDequeue still decides the result if another reader empties the queue in
        /// between.
        /// </summary>
        public bool eventRemove(out byte e)
        {
            if (eventQue.Count > 0)
            {
                return eventQue.TryDequeue(out e);
            }
            else
            {
                e = 0;
                return false;
            }
        }

        /// <summary>
        /// A snapshot only; with concurrent readers or writers it can be stale by the time it is
        /// used.
        /// </summary>
        public int eventQueSize()
        {
            return eventQue.Count;
        }

        /// <summary>
        /// Does nothing when state equals main_state, so repeated calls for the same state add no
        /// record.
        /// </summary>
        public void setMainState(MS_STATE state)
        {
            if (main_state != state)
            {
                last_main_state = main_state;
                main_state = state;

                // Record layout is new state, previous state, then the 64-bit DateTime.ToBinary
                // value high byte first, 10 bytes in all, so a reader must take bytes in tens to
                // stay aligned. Enum values are cast to byte, keeping only their low byte.
                if (Configuration.config.enable_ftp)
                {
                    long ticks = DateTime.Now.ToBinary();

                    EventInsert((byte)state);
                    EventInsert((byte)last_main_state);

                    EventInsert((byte)((ticks >> 56) & 0xFF));
                    EventInsert((byte)((ticks >> 48) & 0xFF));
                    EventInsert((byte)((ticks >> 40) & 0xFF));
                    EventInsert((byte)((ticks >> 32) & 0xFF));
                    EventInsert((byte)((ticks >> 24) & 0xFF));
                    EventInsert((byte)((ticks >> 16) & 0xFF));
                    EventInsert((byte)((ticks >> 8) & 0xFF));
                    EventInsert((byte)(ticks & 0xFF));
                }
            }
        }


        /*************** END THREAD SAFE FUNCTIONS **********************/



        public LoadPort(MainScreen f, byte lNum)
        {
            // Configuration.config must be loaded and Program.mainScreen built before this runs,
            // since both are read here. Any lNum other than 1 or 2 leaves the per-port labels,
            // names and ports unset.
            mainForm = f;
            lpNum = lNum;

            // Created before the setMainState call below, which writes to it when FTP is enabled.
            eventQue = new ConcurrentQueue<byte>();
            // main_state begins at the enum default, so the INITIALIZING call records a change
            // (replacing this POWER_UP with that default) only when the default differs from
            // INITIALIZING.
            last_main_state = MS_STATE.POWER_UP;
            setMainState(MS_STATE.INITIALIZING);

            state = LP_STATE.INIT;
            return_state = LP_STATE.INIT;
            // Starting at 1 rather than 0 lets port 1's poll at second 0 fire on its first chance,
            // since the poll test requires curSec to differ from lastSec.
            lastSec = 1;

            // The two ports get different screen labels, error-box positions and poll seconds; the
            // radio address and controller port name come from configuration.
            switch (lNum)
            {
                case 1:
                    lpStr = "LP1";
                    contPortStr = Configuration.config.lp1_cont_port;
                    upload_fname = Configuration.workingDir + "LP1_UPLOAD.RAW";
                    channel = 0;
                    radioAddress = Configuration.config.lp1_radio_address;
                    pollSecond_1 = 0;
                    pollSecond_2 = 30;
                    sysStatStr = Program.mainScreen.sysStatStr1;
                    e84StatStr = Program.mainScreen.LP1e84StatStr;
                    contStatStr = Program.mainScreen.LP1contStatStr;
                    promptStr = Program.mainScreen.LP1promptStr;
                    batStatStr = Program.mainScreen.LP1batStatStr;
                    chargeStatStr = Program.mainScreen.LP1chargeStatStr;
                    debugStatStr = Program.mainScreen.LP1debugStatStr;
                    stateStr = Program.mainScreen.LP1stateStr;
                    errLocX = 400;
                    errLocY = 400;
                    chargeChange1a = 5;
                    chargeChange1b = 9;
                    chargeChange2a = 35;
                    chargeChange2b = 39;
                    break;
                case 2:
                    lpStr = "LP2";
                    contPortStr = Configuration.config.lp2_cont_port;
                    upload_fname = Configuration.workingDir + "LP2_UPLOAD.RAW";
                    channel = 0;
                    radioAddress = Configuration.config.lp2_radio_address;
                    pollSecond_1 = 15;
                    pollSecond_2 = 45;
                    sysStatStr = Program.mainScreen.sysStatStr2;
                    e84StatStr = Program.mainScreen.LP2e84StatStr;
                    contStatStr = Program.mainScreen.LP2contStatStr;
                    promptStr = Program.mainScreen.LP2promptStr;
                    batStatStr = Program.mainScreen.LP2batStatStr;
                    chargeStatStr = Program.mainScreen.LP2chargeStatStr;
                    debugStatStr = Program.mainScreen.LP2debugStatStr;
                    stateStr = Program.mainScreen.LP2stateStr;
                    errLocX = 1300;
                    errLocY = 400;
                    chargeChange1a = 20;
                    chargeChange1b = 24;
                    chargeChange2a = 50;
                    chargeChange2b = 54;
                    break;
            }
        }

   
        /// <summary>
        /// Thread body for the SPC worker. It returns when spc.Proc returns, which the shutdown
        /// code waits for through spc.processRunning after setting ABORT_THREAD.
        /// </summary>
        public void processSPC()
        {
            spc.Proc(mainForm);
        }

        /// <summary>
        /// Thread body for the controller worker, with the same exit handshake through
        /// cont.processRunning and CONT_STATE.ABORT_THREAD.
        /// </summary>
        public void processController()
        {
            cont.Proc(mainForm);
        }

        /// <summary>
        /// One step of the port: each call examines state once, may queue commands and change
        /// state, then returns. Waits are written as states that re-check worker status on later
        /// calls; only RESET_INT and SHUTDOWN_1 block while the workers exit.
        /// </summary>
        public void processStateMachine()
        {
            string str;

            switch (state)
            {
                // INIT does nothing, so the port stays here until state is changed outside this
                // method.
                case LP_STATE.INIT:
                    break;

                case LP_STATE.IDLE:
                    state = LP_STATE.STARTUP_1;
                    break;

                // Blocks the calling thread until both worker loops finish, then closes the ports
                // and restarts at STARTUP_1, which opens them again and starts new threads.
                case LP_STATE.RESET_INT:
                    setMainState(MS_STATE.INITIALIZING);

                    str = " ";
                    MainScreen.UpdateMainLabel(sysStatStr, str);
                    MainScreen.UpdateMainLabel(stateStr, str);
                    MainScreen.UpdateMainLabel(promptStr, str);
                    MainScreen.UpdateMainLabel(contStatStr, str);
                    MainScreen.UpdateMainLabel(batStatStr, str);
                    MainScreen.UpdateMainLabel(e84StatStr, str);

                    // Stop both worker threads before closing their ports; wait until each
                    // loop has seen ABORT_THREAD and exited.
                    spc.state = SPC_STATE.ABORT_THREAD;
                    Thread.Sleep(100);
                    cont.state = CONT_STATE.ABORT_THREAD;
                    Thread.Sleep(100);
                    while (spc.processRunning || cont.processRunning) Thread.Sleep(100);

                    // Closing only after the loops have exited keeps a worker from using a closed
                    // port.
                    spc_port.Close();
                    cont_port.Close();

                    Thread.Sleep(100);
                    charger_time = DateTime.Now;
                    state = LP_STATE.STARTUP_1;
                    
                    break;

                // Runs once per start or restart. Fresh queues drop any commands still waiting
                // from before, and cached sensor values are reset so later states act on new
                // readings.
                case LP_STATE.STARTUP_1:

                    MainScreen.UpdateMainLabel(chargeStatStr, " ");
                    str = lpStr + " Initializing";
                    MainScreen.UpdateMainLabel(promptStr, str);

                    cont.tx_que = new ConcurrentQueue<byte>();
                    spc.tx_que = new ConcurrentQueue<string>();


                    manual_rec_session = false;
                    battery_v = (byte)0;
                    sensors = (byte)0;
                    switches = (byte)0;
                    // 0xFF marks the clamp and FOUP sensors as unread; until rdsens replaces it,
                    // tests such as (foup_sensors & 0x07) == 0x07 see all bits set.
                    clamp_status = 0xFF;
                    spc.in_err = false;
                    spc.err = (byte)0;
                    spc.foup_sensors = 0xFF;
                    charger_status = 0;
                    cont.radio_retries = 0;

                    // The controller port is opened first; on failure the port is disabled and a
                    // dialog shown, and no threads are started.
                    if (cont.initComPort() == false)
                    {
                        cont.state = CONT_STATE.ERROR;
                        state = LP_STATE.DISABLED;
                        MainScreen.UpdateMainLabel(sysStatStr, "System Initialization Error");
                        MainScreen.UpdateMainLabel(promptStr, lpStr + " Disabled");
                        error = ERROR_CODE.LP_DISABLED_ERROR;
                        errorStr = "Unable to open " + lpStr + " Controller COM Port.\n" + lpStr + " Disabled";
                        Proc.ProcErrorDlg(this);
                    }
                    else if (spc.initComPort() == false)
                    {
                        // The controller port is already open at this point, so it is closed and
                        // the disabled port holds no COM handle.
                        if (cont_port.IsOpen) cont_port.Close();
                        spc.state = SPC_STATE.ERROR;
                        state = LP_STATE.DISABLED;
                        MainScreen.UpdateMainLabel(sysStatStr, "System Initialization Error");
                        MainScreen.UpdateMainLabel(promptStr, lpStr + " Disabled");
                        error = ERROR_CODE.LP_DISABLED_ERROR;
                        errorStr = "Unable to open " + lpStr + " SPC COM Port.\n" + lpStr + " Disabled";
                        Proc.ProcErrorDlg(this);
                    }
                    else
                    {
                        // Workers are given their starting states before their threads start, so
                        // the first pass of each loop sees IDLE and MORE_TO_SEND.
                        cont.state = CONT_STATE.IDLE;
                        spc.state = SPC_STATE.MORE_TO_SEND;

                        processContThread = new Thread(processController);
                        processContThread.IsBackground = true;
                        processContThread.Start();

                        processSPCThread = new Thread(processSPC);
                        processSPCThread.IsBackground = true;
                        processSPCThread.Start();

                        // SPC startup sequence, sent in this order. The e84t line carries tp1 to
                        // tp5, so values 2, 2, 60, 60, 2 produce "e84t 2 2 60 60 2 ".
                        spc.QueueInsert("ver ");
                        spc.QueueInsert("ene84 0 ");
                        spc.QueueInsert("cfgset c9 0020  ");
                        spc.QueueInsert("e84t " + string.Format("{0} {1} {2} {3} {4} ",
                                                             Configuration.config.tp1,
                                                             Configuration.config.tp2,
                                                             Configuration.config.tp3,
                                                             Configuration.config.tp4,
                                                             Configuration.config.tp5));
                        spc.QueueInsert("sethand 01 00 00 ");
                        spc.QueueInsert("uubt 1 ");
                        spc.QueueInsert("rdsens ");
                        spc.QueueInsert("setclamp 0 ");

                        // Command 0xE0 followed by the radio address split into two bytes.
                        cont.Queue_Cont_Command(0xE0);
                        cont.Queue_Cont_Command((byte)(radioAddress >> 8));
                        cont.Queue_Cont_Command((byte)(radioAddress & 0xFF));

                        // STARTUP_2 waits until both workers have worked through these queues and
                        // gone idle.
                        state = LP_STATE.STARTUP_2;
                    }
                    break;

                // Waits for both workers to go idle after startup. The error test runs afterwards,
                // so an error seen in the same pass overrides the move to STARTUP_2A.
                case LP_STATE.STARTUP_2:
                    if (spc.state == SPC_STATE.IDLE && cont.state == CONT_STATE.IDLE)
                    {
                        // All three low foup_sensors bits set is the only case treated as a FOUP
                        // fully present; if MAC byte 2 or 3 is then nonzero, the controller is
                        // sent 0xA5, 0xCF.
                        if ((spc.foup_sensors & 0x07) == 0x07)
                        {
                            if (MAC_Address[2] != 0 || MAC_Address[3] != 0)
                            {
                                cont.Queue_Cont_Command(0xA5);
                                cont.Queue_Cont_Command(0xCF);
                            }
                        }
                        state = LP_STATE.STARTUP_2A;
                    }

                    if (spc.in_err || cont.state == CONT_STATE.ERROR)
                    {
                        state = LP_STATE.DISABLED;
                        MainScreen.UpdateMainLabel(sysStatStr, "System Initialization Error");
                        MainScreen.UpdateMainLabel(promptStr, lpStr + " Disabled");
                        if (spc.in_err) errorStr = spc.BuildSPCErrorMsg();
                        else errorStr = lpStr + "  reports a problem with it's Main controller.  " + lpStr + " Disabled.";
                        return_state = LP_STATE.STARTUP_2;
                        error = ERROR_CODE.LP_DISABLED_ERROR;
                        Proc.ProcErrorDlg(this);
                    }
                    break;

                // Sorts the port by sensor state once both workers are idle: bit 0x08 clear sends
                // it to ESTOP handling, otherwise the low three bits pick the FOUP-present, empty
                // or mis-positioned path.
                case LP_STATE.STARTUP_2A:
                    if (spc.state == SPC_STATE.IDLE && cont.state == CONT_STATE.IDLE)
                    {
                        // When the controller reports data not yet offloaded, dataWaiting is set
                        // and an LED pattern shown; the port continues either way.
                        if (!cont.DataOffloaded())
                        {
                            dataWaiting = true;
                            cont.Queue_Cont_Command(0xe2);           /* RC_RC_LED_SET */
                            cont.Queue_Cont_Command(1);
                            cont.Queue_Cont_Command(3);
                        }

                        // Bit 0x08 is the same bit the ESTOP state checks to detect that E-STOP is
                        // not active.
                        if ((spc.foup_sensors & 0x08) != 0)
                        {
                            cont.Queue_Cont_Command(0xE2);              /* RC_LED_SET */
                            cont.Queue_Cont_Command(2);
                            cont.Queue_Cont_Command(13);

                            // Examples: 0x0F goes to STARTUP_3, 0x08 enables E84 and goes to
                            // STARTUP_6, and 0x0D (two of the three low bits) is reported as
                            // mis-positioned.
                            if ((spc.foup_sensors & 0x07) == 0x07)
                            {
                                retries = (byte)0;
                                state = LP_STATE.STARTUP_3;
                            }
                            else if ((spc.foup_sensors & 0x07) == 0x00)
                            {
                                spc.QueueInsert("ene84 1 ");
                                state = LP_STATE.STARTUP_6;
                            }
                            else
                            {
                                // Stops the charger, sends the other commands and parks the port
                                // in ERROR; a retry returns to STARTUP_2 to test the sensors
                                // again.
                                MainScreen.UpdateMainLabel(promptStr, "Mis-Positioned or Non-Instrumented FOUP");
                                cont.Queue_Cont_Command(0xE6);
                                cont.Queue_Cont_Command(0);
                                cont.Queue_Cont_Command(0xE3);
                                cont.Queue_Cont_Command(3);
                                cont.Queue_Cont_Command(0xCF);
                                cont.Queue_Cont_Command(0x30);
                                cont.Queue_Cont_Command(0xE2);          /* RC_RC_LED_SET */
                                cont.Queue_Cont_Command(1);
                                cont.Queue_Cont_Command(0);
                                state = LP_STATE.ERROR;
                                return_state = LP_STATE.STARTUP_2;
                                error = ERROR_CODE.LP_MANUAL_ERROR;
                                errorStr = string.Format("A Mis-Positioned or Non-Instrumented FOUP is detected on {0}.  Use Manual Mode to remove or re-position FOUP.", lpStr);
                                Proc.ProcErrorDlg(this);
                            }
                        }
                        else
                        {
                            // E-STOP active: with a FOUP fully present, charging is turned on
                            // before entering GOTO_ESTOP.
                            if ((spc.foup_sensors & 0x07) == 0x07)
                            {
                                cont.Queue_Cont_Command(0xE6);
                                cont.Queue_Cont_Command(1);
                                charger_time = DateTime.Now;
                            }

                            state = LP_STATE.GOTO_ESTOP;
                        }
                    }
                    else if (spc.in_err || cont.state == CONT_STATE.ERROR)
                    {
                        state = LP_STATE.DISABLED;
                        MainScreen.UpdateMainLabel(sysStatStr, "System Initialization Error");
                        MainScreen.UpdateMainLabel(promptStr, lpStr + " Disabled");
                        if (spc.in_err) errorStr = spc.BuildSPCErrorMsg();
                        else errorStr = lpStr + " reports a problem with it's Main controller.  " + lpStr + " Disabled.";
                        return_state = LP_STATE.STARTUP_2;
                        error = ERROR_CODE.LP_DISABLED_ERROR;
                        Proc.ProcErrorDlg(this);
                    }
                    break;

                // Waits only on the controller; any controller state other than IDLE or ERROR
                // leaves the port here.
                case LP_STATE.STARTUP_3:
                    switch (cont.state)
                    {
                        case CONT_STATE.IDLE:
                            state = LP_STATE.STARTUP_4;
                            break;
                        case CONT_STATE.ERROR:
                            MainScreen.UpdateMainLabel(promptStr, lpStr + " Controller Error");
                            state = LP_STATE.CONT_ERROR;
                            return_state = LP_STATE.STARTUP_2;         // Refresh to STARTUP_2, as if FOUP just placed on tool by operator.
                            error = ERROR_CODE.LP_MANUAL_ERROR;
                            errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                            Proc.ProcErrorDlg(this);
                            break;
                        default:
                            break;
                    }
                    break;

                // Begins FOUP identification once the SPC is idle. The other port's charger is
                // turned off first unless that port's state value lies in 12 to 15, and STARTUP_5
                // turns it back on.
                case LP_STATE.STARTUP_4:
                    if (spc.state == SPC_STATE.IDLE)
                    {
                        if ((int)otherLP.state < 12 || (int)otherLP.state > 15)   // Shut OFF charging in other port to avoid contention
                        {                                                         // for the [ho 0] and [ho 1] mechanism.
                            otherLP.cont.Queue_Cont_Command(0xE6);
                            otherLP.cont.Queue_Cont_Command(0);                   // Set to not charging.
                        }
                        cont.Queue_Cont_Command(0xE6);
                        cont.Queue_Cont_Command(1);

                        Logging.Log(lpStr + " Discovering FOUP -------------------");
                        MainScreen.UpdateMainLabel(contStatStr, "Identifying FOUP");
                        cont.Queue_Cont_Command(0x90);
                        cont.Queue_Cont_Command(0);
                        state = LP_STATE.STARTUP_5;
                    }
                    else if (spc.in_err)
                    {
                        errorStr = spc.BuildSPCErrorMsg();
                        processSPC_Error(LP_STATE.STARTUP_2, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                // Waits for the controller to finish identification: ID_FOUP_FAILED retries after
                // a countdown, IDLE continues, ERROR raises a retryable error, and any other
                // controller state keeps waiting.
                case LP_STATE.STARTUP_5:  // Case must be changed to one of the other possible states by later MC event indicating Controller is no longer busy.

                    // Runs on each finishing outcome, but restores the other port's charger only
                    // when a FOUP sits fully on that port.
                    if (cont.state == CONT_STATE.ID_FOUP_FAILED || cont.state == CONT_STATE.IDLE || cont.state == CONT_STATE.ERROR)
                    {
                        if ((otherLP.spc.foup_sensors & 0x07) == 0x07)
                        {
                            otherLP.cont.Queue_Cont_Command(0xE6);           // Restore charging on other port that was turned off for this STARTUP_5 action.
                            otherLP.cont.Queue_Cont_Command(1);
                        }
                    }

                    switch (cont.state)
                    {
                        // state is set to ERROR and then to STARTUP_7 within this case, so the
                        // port ends in STARTUP_7. cont.state is forced to IDLE so the failure is
                        // not handled twice.
                        case CONT_STATE.ID_FOUP_FAILED:
                            state = LP_STATE.ERROR;
                            cont.state = CONT_STATE.IDLE;

                            MainScreen.UpdateMainLabel(sysStatStr, "Go To Manual Mode to disable retry attempt.");
                            MainScreen.UpdateMainLabel(contStatStr, "Unable to Identify FOUP on " + lpStr);
                            Logging.Log(lpStr + " Discover attempt failed - retrying in 10 seconds.");
                            // 1000 ticks at about 10 ms per call gives the 10 seconds named in the
                            // log line.
                            delay_counter = 1000;
                            state = LP_STATE.STARTUP_7;
                            break;

                        case CONT_STATE.IDLE:
                            spc.QueueInsert("ene84 1 ");

                            // Command 0x9C with 1 is sent only when enable_loc is on and radioVer
                            // is at least 49; UNLOAD_INIT sends it with 0 in manual sessions under
                            // the same test.
                            if (Configuration.config.enable_loc && !(radioVer < 49))
                            {
                                cont.Queue_Cont_Command(0x9C);
                                cont.Queue_Cont_Command(1);
                            }
                            state = LP_STATE.STARTUP_6;
                            cont.Queue_Cont_Command(0xa6);   // Requests supplemental status
                            break;

                        case CONT_STATE.ERROR:
                            MainScreen.UpdateMainLabel(promptStr, lpStr + " Controller Error");
                            state = LP_STATE.CONT_ERROR;
                            return_state = LP_STATE.STARTUP_4;
                            error = ERROR_CODE.LP_MANUAL_ERROR;
                            errorStr = lpStr + " Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot " + lpStr;
                            Proc.ProcErrorDlg(this);
                            break;
                    }
                    break;

                // The two returns hold the port here until the controller is idle or errored and
                // the SPC is idle or errored. A controller error is handled before an SPC error.
                case LP_STATE.STARTUP_6:
                    if (cont.state != CONT_STATE.IDLE && cont.state != CONT_STATE.ERROR) return;
                    if (spc.state != SPC_STATE.IDLE && !spc.in_err) return;

                    if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                        processController_Error(LP_STATE.STARTUP_5, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    else if (spc.state == SPC_STATE.IDLE)
                    {
                        MainScreen.UpdateMainLabel(contStatStr, " ");

                        // Order for a present FOUP: pending data goes to upload, a battery reading
                        // from 1 to v_recharge inclusive goes to charging, and anything else,
                        // including a zero reading, goes to ready-for-unload. With v_recharge
                        // 3600, a reading of 3500 charges and 3700 does not.
                        if ((spc.foup_sensors & 0x07) == 0x07)
                        {
                            if (data_available)
                            {
                                DateTime.TryParse("1/1/2000", out charger_time);            // an old time and date will ensure discharge/charge cycle will immediately be created (if called for)
                                charger_status = 0;                                         // no charging allowed while offloading data
                                CheckForChargerChange();
                                state = LP_STATE.UPLOAD_DATA_1;
                            }
                            else if ((battery > 0) && (battery <= v_recharge))
                            {
                                cont.Queue_Cont_Command(0xE6);                              // Turn on charger.
                                cont.Queue_Cont_Command(1);
                                MainScreen.UpdateMainLabel(promptStr, "Starting Charge Cycle");
                                Logging.Log(lpStr + " Starting Charge Cycle *****");
                                state = LP_STATE.CHARGE_BATTERIES_1;
                            }
                            else  // battery can only go to zero if dead and not connected to charger.
                            {
                                DateTime.TryParse("1/1/2000", out charger_time);
                                charger_status = 0;                                         // this will allow charging later, for instance if on a xferline
                                CheckForChargerChange();
                                state = LP_STATE.READY_UNLOAD_1;
                            }
                        }
                        else state = LP_STATE.READY_LOAD_1;

                        // This LED command follows every branch, including the empty-port path to
                        // READY_LOAD_1.
                        cont.Queue_Cont_Command(0xe2);  // RC_RC_LED_SET
                        cont.Queue_Cont_Command(1);
                        cont.Queue_Cont_Command(13);
                    }
                    else if (spc.in_err)
                    {
                        errorStr = spc.BuildSPCErrorMsg();
                        processSPC_Error(LP_STATE.STARTUP_2, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                // Each idle tick polls the controller with 0xe1. The manual button takes priority
                // over the countdown, and when the count reaches zero the port re-runs STARTUP_2.
                case LP_STATE.STARTUP_7:                                        // 10 second self-timeout when there's problem with FOUP ID
                    if (cont.state == CONT_STATE.IDLE)
                    {
                        cont.Queue_Cont_Command(0xe1);
                    }

                    if (ToolBox.isByteBitSet(sensors, 32))                      // if 'manual button' has been pressed
                    {
                        sensors &= 0xDF;    // the press is taken, so it does not reopen the prompt
                        MainScreen.UpdateMainLabel(sysStatStr, " ");
                        MainScreen.UpdateMainLabel(contStatStr, " ");
                        state = LP_STATE.ALLOW_MANUAL_MODE;
                        return_state = LP_STATE.STARTUP_2;
                        Proc.ProcManualDlg(this);
                    }
                    else if (delay_counter > 0)
                    {
                        delay_counter--;
                        // Trace from 1000: the first update is at 900 ("9 seconds"), then one
                        // every 100 ticks down to 0 ("0 seconds"), and the next call takes the
                        // final branch.
                        if ((delay_counter % 100) == 0)    // Don't refresh LP window at 10 ms rate. 
                        {
                            str = "Unable to Identify FOUP on " + lpStr + " - retrying in " + (delay_counter / 100).ToString() + " seconds";
                            MainScreen.UpdateMainLabel(contStatStr, str);
                        }
                    }
                    else
                    {
                        MainScreen.UpdateMainLabel(sysStatStr, " ");
                        MainScreen.UpdateMainLabel(contStatStr, " ");
                        state = LP_STATE.STARTUP_2;
                    }
                    break;

                // Runs once: marks the port as uploading, queues "ho 0" and an LED pattern, then
                // waits in UPLOAD_DATA_2.
                case LP_STATE.UPLOAD_DATA_1:
                    setMainState(MS_STATE.UPLOADING);
                    MainScreen.UpdateMainLabel(contStatStr, "Starting Data Upload");
                    spc.QueueInsert("ho 0 ");

                    cont.Queue_Cont_Command(0xE2);              /* RC_RC_LED_SET */
                    cont.Queue_Cont_Command(2);
                    cont.Queue_Cont_Command(3);

                    state = LP_STATE.UPLOAD_DATA_2;

                    break;

                // Starts the controller's upload sequence by setting its state directly. This is
                // done only once the controller is IDLE, so the port waits here until then.
                case LP_STATE.UPLOAD_DATA_2:
                    if (cont.state == CONT_STATE.IDLE)
                    {
                        cont.state = CONT_STATE.UPLOAD_DATA_1;
                        state = LP_STATE.UPLOAD_DATA_3;
                    }
                    else if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "A failure occurred during Data Upload from " + lpStr + ".  Contact System Administrator.  Check status of file: " + upload_fname;
                        processController_Error(LP_STATE.UPLOAD_DATA_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                // CONV_DATA_1 is taken as the end of the transfer: the screen is refreshed and the
                // controller is put back to IDLE. Any other controller state keeps waiting.
                case LP_STATE.UPLOAD_DATA_3:
                    switch (cont.state)
                    {
                        case CONT_STATE.CONV_DATA_1:
                            MainScreen.updateScreen();
                            cont.state = CONT_STATE.IDLE;
                            state = LP_STATE.UPLOAD_DATA_4;
                            break;
                        case CONT_STATE.ERROR:
                            errorStr = "A failure occurred during Data Upload from " + lpStr + ".  Contact System Administrator.  Check status of file: " + upload_fname;
                            processController_Error(LP_STATE.UPLOAD_DATA_1, ERROR_CODE.LP_MANUAL_ERROR);
                            break;
                    }
                    break;

                // After the upload, the halt reason in charge_cycle is logged and shown; the port
                // then charges if the battery is low, or goes to ready-for-unload.
                case LP_STATE.UPLOAD_DATA_4:
                    if (cont.state == CONT_STATE.IDLE)
                    {
                        cont.Queue_Cont_Command(0xE2);              /* RC_RC_LED_SET */
                        cont.Queue_Cont_Command(1);
                        cont.Queue_Cont_Command(3);

                        cont.Queue_Cont_Command(0xa6);            // Request supplemental status.
                        dataWaiting = true;

                        switch (charge_cycle)
                        {
                            case 0x23: str = "Recording Halted by User"; break;
                            case 0x1f: str = "Recording Halted by Comm Error"; break;
                            case 0x25: str = "Recording Halted by Debug"; break;
                            case 0x26: str = "Recording Halted by InfoCenter"; break;
                            case 0x20: str = "Recording Halted by File Full Error"; break;
                            case 0x22: str = "Recording Halted by File Write Error"; break;
                            default: str = " "; break;
                        }
                        Logging.Log(lpStr + " " + str);
                        MainScreen.UpdateMainLabel(promptStr, str);
                        dataWaiting = true;
                        if ((battery > 0) && (battery <= v_recharge))
                        {
                            cont.Queue_Cont_Command(0xE6);                     // Turn on charger.
                            cont.Queue_Cont_Command(1);
                            Logging.Log(lpStr + " Starting Charge Cycle *****");
                            state = LP_STATE.CHARGE_BATTERIES_1;               // not changed to CHARGE_BATTERIES_2.  Please keep this.
                        }
                        else
                        {
                            // Two calls so that, with FTP on, the event queue gets both a CHARGING
                            // and a CHARGE_COMPLETE record even when no charge took place.
                            setMainState(MS_STATE.CHARGING);
                            setMainState(MS_STATE.CHARGE_COMPLETE);
                            state = LP_STATE.READY_UNLOAD_1;
                        }
                    }
                    break;

                // Asks the SPC to reset. The second setMainState in READY_UNLOAD_2 records
                // nothing, because the state is already READY_TO_UNLOAD.
                case LP_STATE.READY_UNLOAD_1:
                    spc.QueueInsert("reset 1 ");
                    state = LP_STATE.READY_UNLOAD_2;

                    setMainState(MS_STATE.READY_TO_UNLOAD);
                    break;

                // Same wait pattern as STARTUP_6; on success the ready LED is set and the
                // READY_FOR_UNLOAD counters are primed.
                case LP_STATE.READY_UNLOAD_2:

                    if (cont.state != CONT_STATE.IDLE && cont.state != CONT_STATE.ERROR) return;
                    if (spc.state != SPC_STATE.IDLE && !spc.in_err) return;

                    if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                        processController_Error(LP_STATE.READY_UNLOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    else if (spc.state == SPC_STATE.IDLE)
                    {
                        cont.Queue_Cont_Command(0xE2);              /* RC_RC_LED_SET */
                        cont.Queue_Cont_Command(1);
                        cont.Queue_Cont_Command(6);
                        MainScreen.UpdateMainLabel(promptStr, lpStr + " Ready for Unload");
                        delay_counter = 60 * 10;
                        timeout = 100;
                        state = LP_STATE.READY_FOR_UNLOAD;

                        setMainState(MS_STATE.READY_TO_UNLOAD);
                    }
                    else if (spc.in_err)
                    {
                        errorStr = spc.BuildSPCErrorMsg();
                        processSPC_Error(LP_STATE.READY_UNLOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                // Both variants share this code; the NO_VIB variant also counts idle controller
                // ticks in delay_counter, which a status poll resets to 0.
                case LP_STATE.READY_FOR_UNLOAD:
                case LP_STATE.READY_FOR_UNLOAD_NO_VIB:
                    if (state == LP_STATE.READY_FOR_UNLOAD_NO_VIB)
                        if (cont.state == CONT_STATE.IDLE) delay_counter++;

                    if (timeout > 0) timeout--;

                    // SPC cycle state 5 or 8 starts the unload, and charging is stopped before the
                    // cycle runs.
                    if (spc.cycle_state == 5 || spc.cycle_state == 8)
                    {
                        Logging.Log(lpStr + " E84 Unload Cycle Starting...");
                        MainScreen.UpdateMainLabel(promptStr, lpStr + " Unload Started");
                        cont.Queue_Cont_Command(0xE6);
                        cont.Queue_Cont_Command(0);
                        cont.Queue_Cont_Command(0xE2); /* RC_RC_LED_SET */
                        cont.Queue_Cont_Command(2);
                        cont.Queue_Cont_Command(6);
                        state = LP_STATE.UNLOAD_INIT;
                    }
                    else
                    {
                        // Once per 100 ticks the charging check runs, but only while the other
                        // port's state value is above 9.
                        if (timeout == 0)
                        {
                            timeout = 100;
                            if ((int)otherLP.state > 9) CheckForChargerChange();      // Check for possible charging mux state change.
                            if (ToolBox.isByteBitSet(sensors, 16))      // FFU Unbalanced
                            {
                                timeout = 100;              // Check every 1 second.
                            }
                        }

                        // The manual button is checked on every tick, and clearing 0x20 keeps the
                        // next state from seeing the same press.
                        if (ToolBox.isByteBitSet(sensors, 32))
                        {
                            sensors &= 0xDF;
                            state = LP_STATE.ALLOW_MANUAL_MODE;
                            return_state = LP_STATE.READY_UNLOAD_1;
                            Proc.ProcManualDlg(this);
                        }
                        else
                        {
                            // With the controller idle, 0xe1 is queued each tick, and a
                            // supplemental status request is added once in each of this port's two
                            // poll seconds. For port 2 at second 15, curSec 15 differs from
                            // lastSec, so it polls and sets lastSec to 15, and later ticks in that
                            // second skip.
                            if (cont.state == CONT_STATE.IDLE)
                            {
                                cont.Queue_Cont_Command(0xe1);
                                curSec = DateTime.Now.Second;
                                if ((curSec != lastSec) && ((curSec == pollSecond_1) || (curSec == pollSecond_2)))
                                {
                                    lastSec = curSec;
                                    MainScreen.UpdateMainLabel(contStatStr, "Requesting Vib Tool Status");
                                    MainScreen.UpdateMainLabel(batStatStr, " ");
                                    cont.Queue_Cont_Command(0xa6);              // request supplemental status
                                    delay_counter = 0;
                                }
                            }
                            if (cont.state == CONT_STATE.ERROR)
                            {
                                errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                                processController_Error(LP_STATE.READY_UNLOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                            }
                            else if (spc.in_err)
                            {
                                errorStr = spc.BuildSPCErrorMsg();

                                // If the FOUP is no longer fully present, the charger is stopped
                                // and a retry restarts from STARTUP_2; otherwise the retry goes
                                // back to READY_UNLOAD_1.
                                if ((spc.foup_sensors & 0x07) != 0x07)
                                {
                                    cont.Queue_Cont_Command(0xE6);
                                    cont.Queue_Cont_Command(0);
                                    processSPC_Error(LP_STATE.STARTUP_2, ERROR_CODE.LP_MANUAL_ERROR);
                                }
                                else processSPC_Error(LP_STATE.READY_UNLOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                            }
                            else if ((battery > 0) && (battery <= v_recharge))
                            {
                                cont.Queue_Cont_Command(0xE6);                 // Turn on charger.
                                cont.Queue_Cont_Command(1);
                                cont.Queue_Cont_Command(0xE2); /* RC_RC_LED_SET */
                                cont.Queue_Cont_Command(0);
                                cont.Queue_Cont_Command(6);
                                MainScreen.UpdateMainLabel(promptStr, "Starting Charge Cycle");
                                Logging.Log(lpStr + " Starting Charge Cycle *****");
                                state = LP_STATE.CHARGE_BATTERIES_1;
                            }
                        }
                    }
                    break;

                // Waits for both workers to go idle, checking SPC errors first, then sends the
                // recording start command with a timestamp and thresholds.
                case LP_STATE.UNLOAD_INIT:

                    if (spc.in_err)
                    {
                        errorStr = spc.BuildSPCErrorMsg();
                        processSPC_Error(LP_STATE.READY_UNLOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    else if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                        processController_Error(LP_STATE.READY_UNLOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    else if (cont.state == CONT_STATE.IDLE && spc.state == SPC_STATE.IDLE)
                    {
                        if (manual_rec_session)
                        {
                            setMainState(MS_STATE.MANUAL_UNLOADING);
                            if (Configuration.config.enable_loc && !(radioVer < 49))
                            {
                                cont.Queue_Cont_Command(0x9C);
                                cont.Queue_Cont_Command(0);
                            }
                            MainScreen.UpdateMainLabel(promptStr, lpStr + " Manual Recording Started - Initiating Acquisition");
                        }
                        else
                        {
                            setMainState(MS_STATE.UNLOADING);
                            MainScreen.UpdateMainLabel(promptStr, lpStr + " Unload Started - Initiating Acquisition");
                        }

                        DateTime t = DateTime.Now;

                        // rec_format 0 selects command 0xa1; any other value selects 0xa0.
                        if (Configuration.config.rec_format == 0) cont.Queue_Cont_Command(0xa1);
                        else cont.Queue_Cont_Command(0xa0);

                        cont.Queue_Cont_Command((byte)t.Hour);
                        cont.Queue_Cont_Command((byte)t.Minute);
                        // Seconds are included only when verF is above 6.9, so 6.9 and lower get a
                        // five-byte time and date, and higher versions six.
                        if (verF > 6.9f) cont.Queue_Cont_Command((byte)t.Second);
                        cont.Queue_Cont_Command((byte)t.Day);
                        cont.Queue_Cont_Command((byte)t.Month);
                        // Year minus 2000 fits in one byte for years 2000 through 2255.
                        cont.Queue_Cont_Command((byte)(t.Year - 2000));

                        // Thresholds go low byte first: an amp_thresh of 500 (0x01F4) is sent as
                        // 0xF4 then 0x01.
                        cont.Queue_Cont_Command((byte)(Configuration.config.amp_thresh & 0xFF));
                        cont.Queue_Cont_Command((byte)(Configuration.config.amp_thresh >> 8));

                        cont.Queue_Cont_Command((byte)(Configuration.config.trms_warning & 0xFF));
                        cont.Queue_Cont_Command((byte)(Configuration.config.trms_warning >> 8));

                        cont.Queue_Cont_Command((byte)(Configuration.config.trms_error & 0xFF));
                        cont.Queue_Cont_Command((byte)(Configuration.config.trms_error >> 8));

                        state = LP_STATE.UNLOAD_BUSY;
                    }
                    break;

                // Within this method, only an SPC error moves the port out of this state.
                case LP_STATE.UNLOAD_FORCE_TIMEOUT:
                    if (spc.in_err)
                    {
                        errorStr = spc.BuildSPCErrorMsg();
                        processSPC_Error(LP_STATE.READY_UNLOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                // Unload in progress. An SPC error is checked before a controller error; in both,
                // an empty port clears the FOUP identity and retries toward READY_LOAD_1.
                case LP_STATE.UNLOAD_BUSY:
                    if (spc.in_err)
                    {
                        errorStr = spc.BuildSPCErrorMsg();

                        if ((spc.foup_sensors & 0x07) == 0x00)
                        {
                            ver = "";
                            verF = 0;
                            MAC_Address[0] = 0;
                            MAC_Address[1] = 0;
                            MAC_Address[2] = 0;
                            MAC_Address[3] = 0;
                            processSPC_Error(LP_STATE.READY_LOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                        }
                        else processSPC_Error(LP_STATE.LOAD_COMPLETE_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    else if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";

                        if ((spc.foup_sensors & 0x07) == 0x00)
                        {
                            return_state = LP_STATE.READY_LOAD_1;
                            ver = "";
                            verF = 0;
                            MAC_Address[0] = 0;
                            MAC_Address[1] = 0;
                            MAC_Address[2] = 0;
                            MAC_Address[3] = 0;
                            processController_Error(LP_STATE.READY_LOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                        }
                        else processController_Error(LP_STATE.READY_UNLOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    else if ((spc.cycle_state == 39) || (manual_rec_session && ((spc.foup_sensors & 0x07) == 0)))
                    {
                        // Reached at SPC cycle state 39, or in a manual session as soon as the low
                        // three sensor bits read 0. The FOUP identity is cleared and the
                        // configuration saved.
                        ver = "";
                        verF = 0;
                        MAC_Address[0] = 0;
                        MAC_Address[1] = 0;
                        MAC_Address[2] = 0;
                        MAC_Address[3] = 0;
                        Configuration.SaveCurrentConfiguration();

                        MainScreen.UpdateMainLabel(batStatStr, " ");
                        Logging.Log(lpStr + " E84 Unload Cycle Completed...");
                        if (manual_rec_session) MainScreen.UpdateMainLabel(promptStr, lpStr + " Manual Recording Session");
                        else MainScreen.UpdateMainLabel(promptStr, lpStr + " Unload Completed");
                        cont.Queue_Cont_Command(0xE2);             /* RC_RC_LED_SET */
                        cont.Queue_Cont_Command(0);
                        cont.Queue_Cont_Command(6);

                        // A manual session skips the ALLOW_MANUAL_MODE dialog and runs the same
                        // manual-entry commands directly.
                        if (manual_rec_session)
                        {
                            Logging.Log(lpStr + " Entering Manual Mode");
                            MainScreen.UpdateMainLabel(promptStr, " ");
                            MainScreen.UpdateMainLabel(batStatStr, " ");
                            MainScreen.UpdateMainLabel(contStatStr, "Advancing to Manual Mode");
                            spc.QueueInsert("ene84 0 ");
                            cont.Queue_Cont_Command(0xe3);
                            cont.Queue_Cont_Command(3);
                            cont.Queue_Cont_Command(0xc1);      // to ump background
                            cont.Queue_Cont_Command(0x20);      // request ump fovea to go to background
                            manual_rec_session = false;
                            state = LP_STATE.TO_MANUAL_1;
                            timeout = 100;
                        }
                        else state = LP_STATE.READY_LOAD_1;
                    }
                    break;

                // The controller error check is a separate if, so it also runs in the pass that
                // moved to READY_LOAD_2.
                case LP_STATE.READY_LOAD_1:
                    if (cont.state == CONT_STATE.IDLE && spc.state == SPC_STATE.IDLE)
                    {
                        setMainState(MS_STATE.READY_TO_LOAD);
                        spc.QueueInsert("reset 1 ");
                        state = LP_STATE.READY_LOAD_2;
                    }
                    if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                        processController_Error(LP_STATE.READY_LOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                // Same wait pattern as READY_UNLOAD_2, ending with the load LED pattern.
                case LP_STATE.READY_LOAD_2:
                    if (cont.state != CONT_STATE.IDLE && cont.state != CONT_STATE.ERROR) return;
                    if (spc.state != SPC_STATE.IDLE && !spc.in_err) return;

                    if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                        processController_Error(LP_STATE.READY_LOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    else if (spc.state == SPC_STATE.IDLE)
                    {
                        cont.Queue_Cont_Command(0xE2);             /* RC_RC_LED_SET */
                        cont.Queue_Cont_Command(1);
                        cont.Queue_Cont_Command(7);
                        MainScreen.UpdateMainLabel(promptStr, lpStr + " Ready for Load");
                        state = LP_STATE.READY_FOR_LOAD;
                    }
                    else if (spc.in_err)
                    {
                        errorStr = spc.BuildSPCErrorMsg();
                        processSPC_Error(LP_STATE.READY_LOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                // Only SPC cycle state 5 starts a load here, unlike the 5 or 8 accepted for
                // unload.
                case LP_STATE.READY_FOR_LOAD:

                    if (spc.cycle_state == 5)
                    {
                        Logging.Log(lpStr + " E84 Load Cycle Starting...");
                        setMainState(MS_STATE.LOADING);
                        cont.Queue_Cont_Command(0xE2);             /* RC_RC_LED_SET */
                        cont.Queue_Cont_Command(2);
                        cont.Queue_Cont_Command(7);
                        MainScreen.UpdateMainLabel(promptStr, lpStr + " Load Started");
                        state = LP_STATE.LOAD_INIT;
                    }
                    else
                    {
                        if (cont.state == CONT_STATE.IDLE)
                        {
                            // The manual button is read only while the controller is idle; break
                            // leaves the switch and skips the error checks for this pass.
                            if (ToolBox.isByteBitSet(sensors, 32))
                            {
                                sensors &= 0xDF;
                                state = LP_STATE.ALLOW_MANUAL_MODE;
                                return_state = LP_STATE.READY_LOAD_1;
                                Proc.ProcManualDlg(this);
                                break;
                            }
                            cont.Queue_Cont_Command(0xE1);

                        }

                        if (cont.state == CONT_STATE.ERROR)
                        {
                            errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                            processController_Error(LP_STATE.STARTUP_2, ERROR_CODE.LP_MANUAL_ERROR);
                        }
                        else if (spc.in_err)
                        {
                            errorStr = spc.BuildSPCErrorMsg();
                            processSPC_Error(LP_STATE.STARTUP_2, ERROR_CODE.LP_MANUAL_ERROR);
                        }
                    }
                    break;

                case LP_STATE.LOAD_INIT:

                    // Once the SPC cycle reaches 20 with the charger off, charging is turned on a
                    // single time; charger_status stops repeats on later ticks.
                    if ((spc.cycle_state >= 20) && (charger_status == 0))
                    {
                        charger_status = 1;
                        Logging.Log(lpStr + " Foup returned - turning on charger...");
                        cont.Queue_Cont_Command(0xE6);             // Turn on charger.
                        cont.Queue_Cont_Command(1);
                    }

                    // Cycle state 23 ends the load; "ho 0" is sent and LOAD_COMPLETE_1 waits for
                    // the workers.
                    if (spc.cycle_state == 23)
                    {
                        Logging.Log(lpStr + " E84 Load Cycle Completed...");
                        cont.Queue_Cont_Command(0xE2);             /* RC_RC_LED_SET */
                        cont.Queue_Cont_Command(0);
                        cont.Queue_Cont_Command(7);
                        MainScreen.UpdateMainLabel(promptStr, lpStr + " Load Completed.");
                        spc.QueueInsert("ho 0 ");
                        retries = (byte)0;
                        state = LP_STATE.LOAD_COMPLETE_1;
                    }
                    else if (spc.in_err)
                    {
                        errorStr = spc.BuildSPCErrorMsg();

                        // An SPC error with the port empty retries toward READY_LOAD_1, otherwise
                        // toward LOAD_COMPLETE_1.
                        if ((spc.foup_sensors & 0x07) == 0)
                            processSPC_Error(LP_STATE.READY_LOAD_1, ERROR_CODE.LP_MANUAL_ERROR);
                        else processSPC_Error(LP_STATE.LOAD_COMPLETE_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                case LP_STATE.LOAD_COMPLETE_1:
                    if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                        processController_Error(LP_STATE.LOAD_COMPLETE_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    else if (cont.state == CONT_STATE.IDLE && spc.state == SPC_STATE.IDLE)
                    {
                        MainScreen.UpdateMainLabel(promptStr, lpStr + " Load Completed - Waiting for Recording Session Halt");
                        delay_counter = 500; // 5 seconds
                        state = LP_STATE.LOAD_COMPLETE_2;
                    }
                    break;

                case LP_STATE.LOAD_COMPLETE_2: // must wait here for recorded data to be finished buffering
                    if (delay_counter > 0) delay_counter--;

                    // If the countdown is done but the controller is busy, the port stays here
                    // until it is idle, then restarts at STARTUP_2 as if the FOUP had just been
                    // placed.
                    if (cont.state == CONT_STATE.IDLE)
                    {
                        if (delay_counter == 0)
                        {
                            state = LP_STATE.STARTUP_2;
                            manual_rec_session = false;
                            setMainState(MS_STATE.INITIALIZING);
                            MainScreen.UpdateMainLabel(promptStr, " ");
                            break;
                        }
                    }

                    if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                        processController_Error(LP_STATE.LOAD_COMPLETE_2, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                case LP_STATE.CHARGE_BATTERIES_1:   // CHARGE_BATTERIES_1 used only to startup charging
                    // Starts charging once the controller is idle, then polls in
                    // CHARGE_BATTERIES_2.
                    if (cont.state == CONT_STATE.IDLE)
                    {
                        spc.QueueInsert("ho 0 ");
                        setMainState(MS_STATE.CHARGING);
                        cont.Queue_Cont_Command(0xa4);
                        cont.Queue_Cont_Command(0xe2);             /* RC_RC_LED_SET */
                        cont.Queue_Cont_Command(2);
                        cont.Queue_Cont_Command(2);
                        state = LP_STATE.CHARGE_BATTERIES_2;
                    }

                    if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                        processController_Error(LP_STATE.CHARGE_BATTERIES_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;
                // Waits for one of this port's poll seconds, requests status and checks it in
                // CHARGE_BATTERIES_4. The two poll seconds are 30 apart, so each check cycle takes
                // about 30 seconds.
                case LP_STATE.CHARGE_BATTERIES_2:
                    curSec = DateTime.Now.Second;
                    if ((curSec != lastSec) && ((curSec == pollSecond_1) || (curSec == pollSecond_2)))
                    {
                        lastSec = curSec;
                        cont.Queue_Cont_Command(0xa6);             // request supplemental status
                        state = LP_STATE.CHARGE_BATTERIES_4;
                    }
                    break;

                // Sends 0xa5 and an LED pattern, marks charging complete and moves to
                // READY_UNLOAD_1 in one pass.
                case LP_STATE.CHARGE_BATTERIES_3:
                    cont.Queue_Cont_Command(0xa5);
                    cont.Queue_Cont_Command(0xe2);            /* RC_RC_LED_SET */
                    cont.Queue_Cont_Command(0);
                    cont.Queue_Cont_Command(2);
                    setMainState(MS_STATE.CHARGE_COMPLETE);
                    state = LP_STATE.READY_UNLOAD_1;
                    break;

                // Charging ends only when charge_cycle is not 1 and verF is at least 6.9; below
                // 6.9 the port returns to CHARGE_BATTERIES_2 every time. Example: charge_cycle 1
                // with verF 7.0 keeps charging, and charge_cycle 2 with verF 7.0 ends it.
                case LP_STATE.CHARGE_BATTERIES_4:
                    if (cont.state == CONT_STATE.IDLE)
                    {
                        if ((charge_cycle != 1) && (verF >= 6.9f))
                        {
                            cont.Queue_Cont_Command(0xe2); // RC_RC_LED_SET
                            cont.Queue_Cont_Command(0);
                            cont.Queue_Cont_Command(2);
                            setMainState(MS_STATE.CHARGE_COMPLETE);
                            state = LP_STATE.READY_UNLOAD_1;
                        }
                        else state = LP_STATE.CHARGE_BATTERIES_2;
                    }

                    if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                        processController_Error(LP_STATE.CHARGE_BATTERIES_4, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                // Waits on dlgResponse, which this class never sets; values other than 1 and 2
                // keep the port waiting.
                case LP_STATE.ALLOW_MANUAL_MODE:
                    switch (dlgResponse)
                    {
                        case 1:
                            Logging.Log(lpStr + " Entering Manual Mode");
                            MainScreen.UpdateMainLabel(promptStr, " ");
                            MainScreen.UpdateMainLabel(batStatStr, " ");
                            MainScreen.UpdateMainLabel(contStatStr, "Advancing to Manual Mode");
                            spc.QueueInsert("ene84 0 ");
                            cont.Queue_Cont_Command(0xe3);
                            cont.Queue_Cont_Command(3);
                            cont.Queue_Cont_Command(0xc1);      // Send ump to background
                            cont.Queue_Cont_Command(0x20);      // request ump fovea to go to background
                            state = LP_STATE.TO_MANUAL_1;
                            break;

                        case 2:
                            Logging.Log(lpStr + " Cancelled Entry into Manual Mode");
                            state = return_state;
                            break;
                    }
                    break;

                // Once the controller is idle, queues LEDs, 0xcf when a FOUP is fully present, and
                // charger off, then finishes in TO_MANUAL_2.
                case LP_STATE.TO_MANUAL_1:
                    if (cont.state == CONT_STATE.IDLE)
                    {
                        cont.Queue_Cont_Command(0xE2);             /* RC_RC_LED_SET */
                        cont.Queue_Cont_Command(1);
                        cont.Queue_Cont_Command(12);
                        if ((spc.foup_sensors & 0x07) == 0x07) cont.Queue_Cont_Command(0xcf);
                        cont.Queue_Cont_Command(0xE6);
                        cont.Queue_Cont_Command(0);
                        state = LP_STATE.TO_MANUAL_2;
                    }
                    break;

                // Runs once. With the lowest two sensor bits clear, charger_time is set to the old
                // date, and timeout 100 delays the first manual check by about a second.
                case LP_STATE.TO_MANUAL_2:
                    MainScreen.UpdateMainLabel(promptStr, "Manual Mode");
                    if ((spc.foup_sensors & 0x03) == 0)
                        DateTime.TryParse("1/1/2000", out charger_time);
                    timeout = 100;      // Check manual button and recharge state.
                    state = LP_STATE.MANUAL;
                    setMainState(MS_STATE.MANUAL_MODE);
                    break;

                // Every 10 ticks with the controller idle: start charging if it is off and the
                // FOUP is fully present, unless the other port is identifying its FOUP; stop
                // charging if it is on and the lowest two bits are clear; and leave manual mode on
                // a button press.
                case LP_STATE.MANUAL:
                    if (timeout > 0) timeout--;
                    if (cont.state == CONT_STATE.IDLE)
                    {
                        if (timeout == 0)
                        {
                            timeout = 10;
                            if (otherLP.state != LP_STATE.STARTUP_5)
                            {
                                // On needs all three low bits set, while off needs the lowest two
                                // clear, so a reading such as 0x01 or 0x03 changes nothing.
                                if ((charger_status == 0) && ((spc.foup_sensors & 0x07) == 0x07))
                                {
                                    charger_status = 1;
                                    cont.Queue_Cont_Command(0xE6);          // Turn on charger if off and FOUP present.
                                    cont.Queue_Cont_Command(1);
                                }
                            }
                            if ((charger_status == 1) && ((spc.foup_sensors & 0x03) == 0))                     // FOUP removed and charging
                            {
                                charger_status = 0;
                                cont.Queue_Cont_Command(0xE6);          // Turn Off charger
                                cont.Queue_Cont_Command(0);
                            }
                            // Leaving manual mode turns charging off, re-reads sensors, re-enables
                            // E84 and restarts at STARTUP_2; break skips the 0xe1 poll for this
                            // pass.
                            if (ToolBox.isByteBitSet(sensors, 32))
                            {
                                sensors &= 0xDF;    // the press is taken, so the auto states do not see it again
                                Logging.Log(lpStr + " Exiting Manual Mode");
                                MainScreen.UpdateMainLabel(promptStr, "Returning to Auto Mode");
                                cont.Queue_Cont_Command(0xE6);
                                cont.Queue_Cont_Command(0);
                                spc.QueueInsert("rdsens ");

                                spc.QueueInsert("ene84 1 ");

                                cont.Queue_Cont_Command(0xE2);           /* RC_RC_LED_SET */
                                cont.Queue_Cont_Command(0);
                                cont.Queue_Cont_Command(12);

                                cont.Queue_Cont_Command(0xE2);           /* RC_RC_LED_SET */
                                cont.Queue_Cont_Command(2);
                                cont.Queue_Cont_Command(13);
                                setMainState(MS_STATE.INITIALIZING);
                                state = LP_STATE.STARTUP_2;
                                break;
                            }
                        }
                        cont.Queue_Cont_Command(0xe1);
                    }

                    if (cont.state == CONT_STATE.ERROR)
                    {
                        errorStr = "Controller reported an error.  OK to Retry.  Use Manual Mode to remove FOUP and troubleshoot.";
                        processController_Error(LP_STATE.TO_MANUAL_1, ERROR_CODE.LP_MANUAL_ERROR);
                    }
                    break;

                // Polls rde84 whenever the SPC is idle, and copies each changed input, output or
                // control value into its dbg counterpart.
                case LP_STATE.E84_DEBUG:
                    if (spc.state == SPC_STATE.IDLE)
                    {
                        spc.QueueInsert("rde84 ");
                    }

                    idx = 0;
                    if (spc.e84_inputs != spc.dbg_in)
                    {
                        idx++;
                        spc.dbg_in = spc.e84_inputs;
                    }
                    if (spc.e84_outputs != spc.dbg_out)
                    {
                        idx++;
                        spc.dbg_out = spc.e84_outputs;
                    }
                    if (spc.e84_ctrl != spc.dbg_ctrl)
                    {
                        idx++;
                        spc.dbg_ctrl = spc.e84_ctrl;
                    }
                    break;
                case LP_STATE.SYSTEM_TS:
                    break;
                // Each time the controller is idle, the levels are refreshed on screen and 0xe8 is
                // sent again, so this repeats until another state is set.
                case LP_STATE.CHANNEL_LEVEL:
                    if (cont.state == CONT_STATE.IDLE)
                    {
                        Proc.Update_chanel_levels(lpNum);
                        cont.Queue_Cont_Command(0xe8);
                    }
                    break;

                // The check avoids calling setMainState on every tick while the port stays
                // disabled.
                case LP_STATE.DISABLED:
                    if (main_state != MS_STATE.ERROR)
                        setMainState(MS_STATE.ERROR);
                    break;

                // All three error states share this code: the main state is set to ERROR once,
                // then the code acts on errorResponse.
                case LP_STATE.ERROR:
                case LP_STATE.SPC_ERROR:
                case LP_STATE.CONT_ERROR:
                    if (main_state != MS_STATE.ERROR)
                        setMainState(MS_STATE.ERROR);

                    switch (errorResponse)
                    {
                        case 0:
                            break;
                        // Retry forces both workers to idle, clears the SPC error, resets the SPC,
                        // clears the LEDs and resumes at return_state.
                        case 1: //retry
                            spc.in_err = false;
                            spc.err = 0;
                            cont.state = CONT_STATE.IDLE;
                            spc.state = SPC_STATE.IDLE;
                            manual_rec_session = false;

                            MainScreen.UpdateMainLabel(promptStr, " ");
                            MainScreen.UpdateMainLabel(batStatStr, " ");
                            MainScreen.UpdateMainLabel(contStatStr, " ");
                            MainScreen.UpdateMainLabel(e84StatStr, " ");

                            spc.QueueInsert("reset 1 ");
                            spc.QueueInsert("rdsens ");

                            cont.Queue_Cont_Command(0xE2); /* RC_RC_LED_SET */
                            cont.Queue_Cont_Command(0);
                            cont.Queue_Cont_Command(0);

                            state = return_state;
                            break;
                        // Answer 2 clears the error the same way but opens the manual dialog;
                        // cancelling there returns to the stored return_state.
                        case 2:
                            spc.in_err = false;
                            spc.err = 0;
                            cont.state = CONT_STATE.IDLE;
                            spc.state = SPC_STATE.IDLE;
                            spc.QueueInsert("rdsens ");
                            manual_rec_session = false;
                            state = LP_STATE.ALLOW_MANUAL_MODE;
                            Proc.ProcManualDlg(this);
                            break;
                    }

                    // error is cleared once an answer has been acted on.
                    if (errorResponse != 0) error = 0;
                    break;

                // Runs once on entering E-STOP: sets the error state, shows the prompt, disables
                // E84 and waits in ESTOP.
                case LP_STATE.GOTO_ESTOP:
                    setMainState(MS_STATE.ERROR);
                    MainScreen.UpdateMainLabel(promptStr, "ESTOP Switch Active");
                    MainScreen.UpdateMainLabel(batStatStr, " ");
                    MainScreen.UpdateMainLabel(contStatStr, " ");
                    // With a FOUP fully present, the main state goes to ERROR and then
                    // CHARGE_COMPLETE, so both transitions are recorded.
                    if ((spc.foup_sensors & 0x07) == 0x07)
                    {
                        setMainState(MS_STATE.CHARGE_COMPLETE);
                        cont.Queue_Cont_Command(0xA5);
                        cont.Queue_Cont_Command(0xCF);
                    }
                    else if ((spc.foup_sensors & 0x07) == 0)
                        DateTime.TryParse("1/1/2000", out charger_time);      // Record old time to make it easier to see the charger state in the run-time.log

                    cont.Queue_Cont_Command(0xe2);             /* RC_RC_LED_SET */
                    cont.Queue_Cont_Command(1);
                    cont.Queue_Cont_Command(0);

                    spc.QueueInsert("ene84 0 ");
                    timeout = 100;
                    Logging.Log(lpStr + " ESTOP Switch Activated");
                    state = LP_STATE.ESTOP;
                    break;

                // Every 100 ticks the charger follows the same on/off rules as MANUAL, and every
                // tick checks whether E-STOP has cleared.
                case LP_STATE.ESTOP:
                    if (timeout > 0) timeout--;
                    else
                    {
                        timeout = 100;  // Check every 1 second.
                        if (otherLP.state != LP_STATE.STARTUP_5)
                        {
                            if ((charger_status == 0) && ((spc.foup_sensors & 0x07) == 0x07))    // Turn On charger while ESTOP is active
                            {
                                charger_status = 1;
                                cont.Queue_Cont_Command(0xe6);
                                cont.Queue_Cont_Command(1);
                            }
                        }
                        if ((charger_status == 1) && ((spc.foup_sensors & 0x03) == 0))     // Turn Off charger while ESTOP is active
                        {
                            charger_status = 0;
                            cont.Queue_Cont_Command(0xe6);
                            cont.Queue_Cont_Command(0);
                        }
                    }

                    // On clearing, both workers are forced idle, the radio address is resent as in
                    // STARTUP_1, charging is turned off for a present FOUP, and the port restarts
                    // at STARTUP_2.
                    if (ToolBox.isByteBitSet(spc.foup_sensors, 8)) // E-STOP not active
                    {
                        Logging.Log(lpStr + " ESTOP Switch Cleared");
                        MainScreen.UpdateMainLabel(promptStr, " ");
                        cont.state = CONT_STATE.IDLE;
                        spc.state = SPC_STATE.IDLE;
                        cont.Queue_Cont_Command(0xE0);
                        cont.Queue_Cont_Command((byte)(radioAddress >> 8));
                        cont.Queue_Cont_Command((byte)(radioAddress & 0xFF));

                        if ((spc.foup_sensors & 0x07) == 0x07)
                        {
                            cont.Queue_Cont_Command(0xE6);
                            cont.Queue_Cont_Command(0);
                        }
                        state = LP_STATE.STARTUP_2;
                    }
                    break;



                // Forces errored or initializing workers to idle so shutdown can proceed, then
                // queues LED and hand-off commands. The controller range test relies on enum order
                // from CHILD_UPDATE_1 to ERROR.
                case LP_STATE.SHUTDOWN:
                    if (cont.state == CONT_STATE.INITIALIZE) cont.state = CONT_STATE.IDLE;
                    if (cont.state >= CONT_STATE.CHILD_UPDATE_1 && cont.state <= CONT_STATE.ERROR) cont.state = CONT_STATE.IDLE;
                    if (spc.state == SPC_STATE.ERROR || spc.state == SPC_STATE.INITIALIZE) spc.state = SPC_STATE.IDLE;

                    if (cont.state == CONT_STATE.IDLE && spc.state == SPC_STATE.IDLE)
                    {
                        if ((spc.foup_sensors & 0x07) == 0x07) cont.Queue_Cont_Command(0xCF);
                        cont.Queue_Cont_Command(0xE3);
                        cont.Queue_Cont_Command(3);               // turn off all leds
                        cont.Queue_Cont_Command(0xCF);
                        cont.Queue_Cont_Command(0x30);
                        spc.QueueInsert("ho 0 ");
                        state = LP_STATE.SHUTDOWN_1;
                    }
                    break;

                // Waits for the final commands, then stops both workers, blocks until their loops
                // exit and closes the ports; the null checks cover ports that were never created.
                case LP_STATE.SHUTDOWN_1:
                    if (cont.state == CONT_STATE.ERROR) cont.state = CONT_STATE.IDLE;
                    if (spc.state == SPC_STATE.ERROR) spc.state = SPC_STATE.IDLE;

                    if (cont.state == CONT_STATE.IDLE && spc.state == SPC_STATE.IDLE)
                    {
                        spc.state = SPC_STATE.ABORT_THREAD;
                        cont.state = CONT_STATE.ABORT_THREAD;

                        // wait for the worker threads to exit before closing their ports
                        while (spc.processRunning || cont.processRunning) Thread.Sleep(100);
                        if (spc_port != null) spc_port.Close();
                        if (cont_port != null) cont_port.Close();
                        Logging.Log(lpStr + " Shutdown complete for this Load Port");
                        state = LP_STATE.SHUTDOWN_2;
                    }
                    break;

                // Final state; nothing further runs for this port.
                case LP_STATE.SHUTDOWN_2:
                    break;

                // Any state without its own case sets the main state to ERROR on each pass until
                // the state changes.
                default:
                    if (main_state != MS_STATE.ERROR)
                        setMainState(MS_STATE.ERROR);
                    break;
            }
        }

        public void CheckForChargerChange()
        {
        }
        
        /// <summary>
        /// Shared SPC failure path: sends "ho 0", shows SPC Error, sets two LED patterns, records
        /// where a retry should resume and opens the error dialog. The error-state case then waits
        /// for errorResponse.
        /// </summary>
        public void processSPC_Error(LP_STATE returnState, ERROR_CODE e)
        {
            spc.QueueInsert("ho 0 ");

            MainScreen.UpdateMainLabel(promptStr, lpStr + " SPC Error");
            cont.Queue_Cont_Command(0xE2);     /* RC_RC_LED_SET */
            cont.Queue_Cont_Command(1);
            cont.Queue_Cont_Command(0);
            cont.Queue_Cont_Command(0xE2);     /* RC_RC_LED_SET */
            cont.Queue_Cont_Command(0);
            cont.Queue_Cont_Command(6);

            state = LP_STATE.SPC_ERROR;
            return_state = returnState;
            error = e;
            Proc.ProcErrorDlg(this);
        }

        /// <summary>
        /// Minutes from t to now, built from the span's Hours and Minutes parts: a span of 1 h 30
        /// min gives 60 + 30 = 90. A t in the future gives a negative result.
        /// </summary>
        public int GetDeltaMinutes(DateTime t)
        {
            int dMin;
            DateTime dt = DateTime.Now.ToLocalTime();
            TimeSpan timeD = dt.Subtract(t);
            dMin = timeD.Hours * 60 + timeD.Minutes;
            return dMin;
        }
      


        /// <summary>
        /// Second of the current minute, 0 to 59, the same value the poll checks read directly.
        /// </summary>
        public int GetCurrentSeconds()
        {
            int seconds = 0;

            seconds = DateTime.Now.Second;
            return seconds;
        }

        /// <summary>
        /// Controller failure path: like processSPC_Error but with no LED commands, and the port
        /// goes to CONT_ERROR.
        /// </summary>
        public void processController_Error(LP_STATE returnState, ERROR_CODE e)
        {
            spc.QueueInsert("ho 0 ");
            MainScreen.UpdateMainLabel(promptStr, lpStr + " Controller Error");

            state = LP_STATE.CONT_ERROR;
            return_state = returnState;
            error = e;
            Proc.ProcErrorDlg(this);
        }

      
    }
}

/*
 * Runs the control loop for two load ports on the calling thread, which it names ProcessThread if
 * it has no name. ProcProcess builds each LoadPort with its LPControler and SPC, links the two
 * ports, sets both to STARTUP_1 and can start a background FTP thread. Then, every 10 ms until
 * MainScreen.processProcRunning is cleared, it checks for the all-error condition, refreshes each
 * port's state label when the state changes and steps that port's state machine. lp1 and lp2 are
 * public statics that other threads such as ProcessFlag read. The dialog helpers post their work
 * to the main window's UI thread.
 */
using System;
using System.Threading;
using System.IO.Ports;

using System.Diagnostics;

using System.Windows.Forms;


namespace NewInfoCenterApp
{
    class Proc
    {
        /// <summary>
        /// Set by ProcProcess; the dialog helpers call Invoke or BeginInvoke on it, so they need
        /// ProcProcess to have started.
        /// </summary>
        static MainScreen ms;

        /// <summary>
        /// Null until initializeDataStructures runs, which is why readers on other threads check
        /// for null.
        /// </summary>
        public static LoadPort lp1= null;
        public static LoadPort lp2 = null;

        public static uint num_uploaded_warnings = 0;
        public static uint num_uploaded_errors = 0;

		public static string	newRawFileName;
		public static string	newLp1RawFileName;
		public static string	newLp2RawFileName;

		// FFT Raw files
		public static string	newDatFileName;
		public static string	newLp1DatFileName;
		public static string	newLp2DatFileName;

		// New FFT files
		public static string	newFFTFileName;
		public static string	newLp1FFTFileName;
		public static string	newLp2FFTFileName;



		static Thread	processFtpThread;


		public static void processFtp()
		{
            FTP_UDP.processFTP();
		}

        public static void ProcProcess(MainScreen f)
        {
            ms = f;

            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "ProcessThread";
            }

            // Clearing this flag from another thread ends the loop after the current pass.
            MainScreen.processProcRunning = true;
            initializeDataStructures(f);

            lp1.state = LP_STATE.STARTUP_1;
            lp2.state = LP_STATE.STARTUP_1;

            if (Configuration.config.enable_ftp)
            {
                processFtpThread = new Thread(new ThreadStart(Proc.processFtp));
                // A background thread does not keep the process alive after the foreground threads
                // end.
                processFtpThread.IsBackground = true;
                processFtpThread.Start();
            }

            while (MainScreen.processProcRunning)
            {
                // The > comparison uses the enum's underlying values, so it holds while the states
                // after STARTUP_1 have larger values; the check waits until at least one port has
                // left startup.
                if (lp1.state > LP_STATE.STARTUP_1 || lp2.state > LP_STATE.STARTUP_1)
                {
                    // All four links in ERROR at once is treated as loss of system power from the
                    // EMO button, as the dialog text states.
                    if (lp1.cont.state == CONT_STATE.ERROR && lp1.spc.state == SPC_STATE.ERROR && lp2.cont.state == CONT_STATE.ERROR && lp2.spc.state == SPC_STATE.ERROR)
                    {
                        string nullStr = " ";
                        MainScreen.UpdateMainLabel(lp1.e84StatStr, nullStr);
                        MainScreen.UpdateMainLabel(lp1.contStatStr, nullStr);
                        MainScreen.UpdateMainLabel(lp1.batStatStr, nullStr);
                        MainScreen.UpdateMainLabel(lp1.chargeStatStr, nullStr);
                        MainScreen.UpdateMainLabel(lp1.sysStatStr, nullStr);
                        MainScreen.UpdateMainLabel(lp1.promptStr, nullStr);
                        MainScreen.UpdateMainLabel(lp1.stateStr, nullStr);
                        MainScreen.UpdateMainLabel(lp1.debugStatStr, nullStr);

                        MainScreen.UpdateMainLabel(lp2.e84StatStr, nullStr);
                        MainScreen.UpdateMainLabel(lp2.contStatStr, nullStr);
                        MainScreen.UpdateMainLabel(lp2.batStatStr, nullStr);
                        MainScreen.UpdateMainLabel(lp2.chargeStatStr, nullStr);
                        MainScreen.UpdateMainLabel(lp2.sysStatStr, nullStr);
                        MainScreen.UpdateMainLabel(lp2.promptStr, nullStr);
                        MainScreen.UpdateMainLabel(lp2.stateStr, nullStr);
                        MainScreen.UpdateMainLabel(lp2.debugStatStr, nullStr);

                        lp1.state = LP_STATE.INIT;
                        lp2.state = LP_STATE.INIT;

                        // ShowDialog, run on the main window's UI thread through Invoke, blocks this
                        // loop, so neither port is processed until the operator presses OK.
                        ms.Invoke(new Action(() =>
                        {
                            Form f1 = new DLG_Error("ERROR_DLG", "Communications status inducates that the EMO Button may have been Pressed.  System Power is removed while the EMO Button is Pressed.  System is Disabled until EMO Button is Released.  Close all other dialog boxes.  Release EMO Button, then press OK.", MessageBoxButtons.OK);
                            f1.ShowDialog();
                        }));

                        // After OK, the SPC and controller threads are told to abort and get 500
                        // ms to do so, and then both ports restart from RESET_INT.
                        lp1.spc.state = SPC_STATE.ABORT_THREAD;
                        lp1.cont.state = CONT_STATE.ABORT_THREAD;

                        lp2.spc.state = SPC_STATE.ABORT_THREAD;
                        lp2.cont.state = CONT_STATE.ABORT_THREAD;

                        // Allow SPC to abort
                        Thread.Sleep(500);

                        lp1.state = LP_STATE.RESET_INT;
                        lp2.state = LP_STATE.RESET_INT;

                    }
                }

                if ((old_lp1_state != lp1.state) || (old_lp1c_state != lp1.cont.state) || (old_lp1s_state != lp1.spc.state))
                {
                    bool state_change = true;
                    // The controller moves between IDLE and MORE_TO_SEND while it sends queued
                    // data; skipping those moves leaves the old values in place, so from old
                    // C=IDLE to MORE_TO_SEND nothing is stored or shown.
                    if ((old_lp1c_state == CONT_STATE.IDLE) && (lp1.cont.state == CONT_STATE.MORE_TO_SEND)) state_change = false;
                    if ((old_lp1c_state == CONT_STATE.MORE_TO_SEND) && (lp1.cont.state == CONT_STATE.IDLE)) state_change = false;

                    if (state_change)
                    {
                        old_lp1_state = lp1.state;
                        old_lp1c_state = lp1.cont.state;
                        old_lp1s_state = lp1.spc.state;

                        // Each state is shown as two hex digits of its byte value, so values 3,
                        // 0x10 and 1 give "(M: 03 C:10 S:01)".
                        string stateString = string.Format("(M: {0:X2} C:{1:X2} S:{2:X2})", (byte)lp1.state, (byte)lp1.cont.state, (byte)lp1.spc.state);
                        MainScreen.UpdateMainLabel(lp1.stateStr, stateString);
                    }
                }

                // Both ports are stepped in turn on this one thread, so their state machines never
                // run at the same time.
                lp1.processStateMachine();

                if ((old_lp2_state != lp2.state) || (old_lp2c_state != lp2.cont.state) || (old_lp2s_state != lp2.spc.state))
                {
                    old_lp2_state = lp2.state;
                    old_lp2c_state = lp2.cont.state;
                    old_lp2s_state = lp2.spc.state;

                    string stateString = string.Format("(M: {0:X2} C:{1:X2} S:{2:X2})", (byte)lp2.state, (byte)lp2.cont.state, (byte)lp2.spc.state);
                    MainScreen.UpdateMainLabel(lp2.stateStr, stateString);
                }

                lp2.processStateMachine();

                // The 10 ms pause sets the polling rate and yields the CPU between passes.
                Thread.Sleep(10);
            }
        }

        private static void initializeDataStructures(MainScreen f)
        {
            string nullStr = " ";

            // Each LoadPort is created before the controller and SPC that take it, and lp1.otherLP
            // is set only once lp2 exists.
            lp1 = new LoadPort(f, (byte)1);
            lp1.cont = new LPControler(lp1);
            lp1.spc = new SPC(lp1);

            MainScreen.UpdateMainLabel(lp1.sysStatStr, nullStr);
            MainScreen.UpdateMainLabel(lp1.stateStr, nullStr);
            MainScreen.UpdateMainLabel(lp1.promptStr, nullStr);
            MainScreen.UpdateMainLabel(lp1.contStatStr, nullStr);
            MainScreen.UpdateMainLabel(lp1.batStatStr, nullStr);
            MainScreen.UpdateMainLabel(lp1.e84StatStr, nullStr);

            lp2 = new LoadPort(f, (byte)2);
            lp1.otherLP = lp2;

            lp2.cont = new LPControler(lp2);
            lp2.spc = new SPC(lp2);
            lp2.otherLP = lp1;

            MainScreen.UpdateMainLabel(lp2.sysStatStr, nullStr);
            MainScreen.UpdateMainLabel(lp2.stateStr, nullStr);
            MainScreen.UpdateMainLabel(lp2.promptStr, nullStr);
            MainScreen.UpdateMainLabel(lp2.contStatStr, nullStr);
            MainScreen.UpdateMainLabel(lp2.batStatStr, nullStr);
            MainScreen.UpdateMainLabel(lp2.e84StatStr, nullStr);
        }

        // Returns TRUE if port opens OK
        public static bool initComPort(ref SerialPort p, string port, int baud)
        {
            // p is replaced even if opening fails, so the caller always gets a new SerialPort,
            // possibly closed.
            p = new SerialPort();

            p.PortName = port;
            p.BaudRate = baud;
            // The frame is 8 data bits, even parity and one stop bit; a 1 ms ReadTimeout makes
            // reads throw TimeoutException almost at once when no data is waiting, and -1 lets
            // writes wait without limit.
            p.Parity = Parity.Even;
            p.DataBits = 8;
            p.StopBits = StopBits.One;
            p.Handshake = Handshake.None;
            p.ReadTimeout = 1;
            p.WriteTimeout = -1;

            try
            {
                // The retry after 100 ms runs only if Open returned without opening the port; any
                // exception goes to the catch, which logs it and returns false.
                p.Open();
                if (!p.IsOpen)
                {
                    // try again
                    Thread.Sleep(100);
                    p.Open();
                    if (!p.IsOpen)
                    {
                        Logging.Log(port + " Failed to open LP Controller Port.");
                        return (false);
                    }
                }
                return(true);

            }
            catch (Exception ex)
            {
                Logging.Log(port + " Failed to open SPC Port. " + ex.ToString());
                return(false);
            }
        }

        /// <summary>
        /// BeginInvoke queues the work and returns at once, so this thread never waits on the UI;
        /// every open DLG_RadioLevelTest receives lNum.
        /// </summary>
        public static void Update_chanel_levels (byte lNum)
        {
            // The open level dialog shows the port's levels, on the main window's UI thread.
            ms.BeginInvoke(new Action(() =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is DLG_RadioLevelTest) ((DLG_RadioLevelTest)f).updateChannelLevels(lNum);
            }));
        }

        public static void Update_radio_levels(byte lNum)
        {

        }

        public static void ProcErrorDlg(LoadPort lp)
        {
            lp.errorResponse = 0;
            // Each dialog is built and shown modeless on the main window's UI thread, so the state
            // machine keeps running; the result comes back through errorResponse or dlgResponse,
            // which are cleared first.
            ms.BeginInvoke(new Action(() => new DLG_LPError(lp).Show()));
        }
        public static void ProcManualDlg(LoadPort lp)
        {
            lp.dlgResponse = 0;
            ms.BeginInvoke(new Action(() => new DLG_LPGoToManual(lp).Show()));

        }

        // Needed for both LPs
        // Outgoing ACK NAK packets, other packets are all sent through queue
        public static byte[] ack_packet = { 8 }; 
        public static byte[] nak_packet = { 9 }; 

        // prevent duplicate logging of state changes
        private static LP_STATE old_lp1_state = LP_STATE.UNDEFINED;
        /// <summary>
        /// These start as UNDEFINED so that the first loop pass sees a change and writes each
        /// port's state label.
        /// </summary>
        private static LP_STATE old_lp2_state = LP_STATE.UNDEFINED;
        private static CONT_STATE old_lp1c_state = CONT_STATE.UNDEFINED;
        private static CONT_STATE old_lp2c_state = CONT_STATE.UNDEFINED;
        private static SPC_STATE old_lp1s_state = SPC_STATE.UNDEFINED;
        private static SPC_STATE old_lp2s_state = SPC_STATE.UNDEFINED;

    }

}

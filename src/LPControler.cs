/*
 * Drives one load port's controller board over a serial link as a polled state machine that Proc
 * runs on its own thread. Callers push a command byte and its parameter bytes into tx_que. Proc
 * builds a framed packet with a summed checksum, sends it, waits for an ACK and then a reply, and
 * jumps to the state saved in return_state to act on that reply. The two ports' controllers share
 * one radio, so each checks the other's radio_active and radio_req flags before it transmits. A
 * data upload runs Upload_data_file on a second thread and reports its progress through
 * contLP.uploadStatus, which Proc polls.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Text;
using MathNet.Numerics.LinearAlgebra.Double;

namespace NewInfoCenterApp
{
    /// <summary>
    /// One instance serves each load port. contLP.otherLP.cont reaches the peer instance, whose
    /// radio flags this one reads before sending, so both instances must exist before either one
    /// transmits.
    /// </summary>
    public class LPControler
    {
        /// <summary>
        /// Loop condition for Proc. It is volatile so that a stop written by another thread is seen
        /// on the next pass. Proc sets it true on entry, which overrides any earlier false, and
        /// clears it only in ABORT_THREAD.
        /// </summary>
        public volatile bool processRunning = false;

        public Thread processContThread;

        /// <summary>
        /// Byte stream of pending commands. Each command byte is followed by exactly the parameter
        /// bytes that its case in Proc dequeues. A producer must therefore enqueue a whole command
        /// in order, or every later command is read out of step.
        /// </summary>
        public ConcurrentQueue<byte> tx_que;
        /// <summary>
        /// Current step of Proc. Besides Proc, Upload_data_file writes ABORT_THREAD here and
        /// initComPort writes ERROR.
        /// </summary>
        public CONT_STATE state;
        /// <summary>
        /// State that Proc enters after a good reply, recorded by Send_Cont_buf. A reply that
        /// arrives unprompted while IDLE also ends here, so it goes to whatever state the last send
        /// chose.
        /// </summary>
        public CONT_STATE return_state;
        /// <summary>
        /// Next write position in rx_packet. Right after a byte is stored it equals the count of
        /// bytes held, which the receive states compare with the length byte plus 2.
        /// </summary>
        public byte rx_idx;
        /// <summary>
        /// Total bytes of the last framed packet, header and checksum included. Send_Cont_buf sets
        /// it, and every retransmission writes exactly this many bytes of tx_packet.
        /// </summary>
        public byte tx_idx;
        /// <summary>
        /// One counter shared by ACK failures, reply timeouts and checksum NAKs of the current
        /// packet. Only Send_Cont_buf resets it, so all three kinds of failure together get three
        /// strikes.
        /// </summary>
        public byte retries;
        /// <summary>
        /// One-shot retry flag for the ID_FOUP states. It is set to 1 when a step's request first
        /// goes out and cleared when that request is resent, so each step is tried twice before the
        /// tool is skipped.
        /// </summary>
        public byte retry_cmd;
        /// <summary>
        /// Outgoing frame: [0] header byte, [1] length, [2] channel, [3..6] tool address, [7]
        /// command, [8..] parameters. Send_Cont_buf places the checksum after the last parameter.
        /// </summary>
        public byte[] tx_packet;
        /// <summary>
        /// Incoming reply frame with the same layout: [0] 255, [1] length, [2] reply code, then
        /// data, with the checksum at index length+1. WAIT_FOR_REPLY fills it, and the STATUS and
        /// ID_FOUP states read it afterwards.
        /// </summary>
        public byte[] rx_packet;
        /// <summary>
        /// Replaced by a new array on every readControllerPort call. Proc and the upload thread
        /// both assign it, and each does so only while it is the one reading the port.
        /// </summary>
        public byte[] rx_temp;
        /// <summary>
        /// Last command byte taken from the queue. READY_TO_SEND reads it again later to choose
        /// ID_FOUP_1 for 144 or STATUS for anything else.
        /// </summary>
        private byte tmp_cmd;
        private byte tmp_reply;
        private string tmp_cmd_str;
        /// <summary>
        /// Counts resends after a no-answer style reply (0x8e, 0x8f, 0xf1, 0xf2, 0xfc, 0x9d). 0x24,
        /// 0xa7 and the default case of WAIT_FOR_REPLY reset it.
        /// </summary>
        public byte radio_retries;
        public byte radio_req = 0;          // LP that is active sets this to 0, the other LP sets it to 1 to request use of the radio
        public byte radio_active = 0;           // set to 1 when a thread wants exclusive use of the radio
        /// <summary>
        /// Countdown of empty reads. Each empty read can block for up to the 1 ms ReadTimeout set
        /// in initComPort, so 500 means at least 500 failed reads rather than a fixed time.
        /// </summary>
        public int timeout;
        /// <summary>
        /// The load port this controller serves. Its cont_port, MAC_Address, channel, version and
        /// status fields are read and written throughout this class.
        /// </summary>
        private LoadPort contLP;
        /// <summary>
        /// Prefix for logs and labels, built as "Control " plus the port's lpStr.
        /// </summary>
        private string contStr;
        /// <summary>
        /// Serial port name taken from configuration by lpNum; initComPort opens it.
        /// </summary>
        private string portStr;
        /// <summary>
        /// Three ASCII characters copied from bytes 3 to 5 of a 209 reply and shown in the status
        /// label.
        /// </summary>
        private string cToolVer;
        /// <summary>
        /// Nonzero for commands that are sent without claiming the radio or waiting for the other
        /// port. Every command case in Proc sets it before the radio check reads it.
        /// </summary>
        private byte send_now = 0;

        /// <summary>
        /// Background thread for Upload_data_file. UPLOAD_DATA_1 creates a new one each time it
        /// runs.
        /// </summary>
        Thread processUploadThread;

        /// <summary>
        /// ThreadStart entry point that runs the whole upload on processUploadThread.
        /// </summary>
        private void processUpload()
        {
            Upload_data_file();
        }


        /// <summary>
        /// Up to ten 4-byte tool addresses from the last 146 reply, one row per tool. A row for the
        /// other port's tool stays all zero.
        /// </summary>
        private byte[,] availableTools = new byte[10, 4];
        /// <summary>
        /// Version byte for each row. It is copied into contLP.radioVer when that tool locks in
        /// ID_FOUP_4.
        /// </summary>
        private byte[] availableToolVers = new byte[10];
        /// <summary>
        /// Tool count from the 146 reply, capped at the ten rows of availableTools.
        /// </summary>
        private byte numAvailTools = 0;
        /// <summary>
        /// Row being tried by the ID_FOUP states. Moving it to numAvailTools or beyond makes
        /// ID_FOUP_2 end the search.
        /// </summary>
        private byte currentTool = 0;
        private bool loopControl = false;



        /// <summary>
        /// Sets up the queue, the 110-byte frame buffers and state INITIALIZE. It then picks the
        /// serial port name and the stored firmware version from configuration by lpNum. A port
        /// number other than 1 or 2 leaves portStr null and verF unchanged. The port itself is
        /// opened later by initComPort.
        /// </summary>
        public LPControler(LoadPort l)
        {
            contLP = l;

            contStr = "Control " + l.lpStr;

            tx_que = new ConcurrentQueue<byte>();

            //  lp0 inits
            state = CONT_STATE.INITIALIZE;

            // 110 bytes covers the longest frame built here, SET_DATE_TIME with 12 parameters,
            // which needs 21 bytes. The receive states clamp rx_idx at 109 to stay inside this
            // size.
            tx_packet = new byte[110];
            rx_packet = new byte[110];

            switch (l.lpNum)
            {
                case 1:
                    portStr = Configuration.config.lp1_cont_port;
                    contLP.verF = Configuration.config.lp1_Ver;
                    break;

                case 2:
                    portStr = Configuration.config.lp2_cont_port;
                    contLP.verF = Configuration.config.lp2_Ver;
                    break;
            }

        }

        /// <summary>
        /// Adds one byte and leaves state alone; Queue_Cont_Command also wakes an idle Proc.
        /// </summary>
        public void QueueInsert(byte b)
        {
            tx_que.Enqueue(b);
        }

        /// <summary>
        /// Takes the oldest byte. On an empty queue it returns false and writes 0, so a command
        /// whose parameters are not queued yet goes out with zero parameters.
        /// </summary>
        public bool QueueRemove(out byte b)
        {

            if (tx_que.Count > 0)
            {
                return tx_que.TryDequeue(out b);
            }
            else
            {
                b = 0;
                return false;
            }

        }

        /// <summary>
        /// Thread body. It runs the controller state machine until processRunning is cleared or
        /// ABORT_THREAD returns. Each pass handles one state, and most states finish at once.
        /// WAIT_FOR_REPLY and ERROR_RX_REPLY instead loop inside their case until a whole frame has
        /// arrived or the countdown has run out.
        /// </summary>
        public void Proc(MainScreen f)
        {
            // Names the thread only when it has no name, so a name set by the caller is kept.
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = contStr + "Thread";
            }

            processRunning = true;
            byte tmp;

            bool prt_stts;
            bool show_contr_que;
            bool uploading;
            bool newData;

            while (processRunning)
            {
                switch (state)
                {
                    // Proc does not leave INITIALIZE on its own. The loop spins here until another
                    // writer changes state.
                    case CONT_STATE.INITIALIZE:
                        break;

                    // Both states run the same code. They first read one byte to catch an
                    // unprompted reply, then build and send at most one queued command. With the
                    // queue empty the state falls back to IDLE.
                    case CONT_STATE.IDLE:
                    case CONT_STATE.MORE_TO_SEND:

                        //- receive packets

                        // note rx_temp[0] is reply IDs in all cases except RETRANSMIT_ID_FOUP, in which case it is the command ID.
                        //      We count on the detection of PACKET_RETRANSMIT_ID before it's used in that way.
                        if (readControllerPort(1, out rx_temp) == 1)
                        {
                            // A 255 byte starts a reply that the controller sent without a pending
                            // request. Byte 0 is stored already and the rest is collected in
                            // WAIT_FOR_REPLY. After a good checksum Proc goes to return_state from
                            // the last Send_Cont_buf.
                            if (rx_temp[0] == 255)          //  PACKET_REPLY_ID
                            {
                                Logging.Log_cont(contStr, "Received Packet Reply ID while IDLE.  Processing reply packet.");
                                //  prime the RX packets
                                rx_packet[0] = rx_temp[0];

                                state = CONT_STATE.WAIT_FOR_REPLY;
                                timeout = 3000;
                                rx_idx = 1;
                                // Leaves the switch at once, so no queued command is built on this
                                // pass.
                                break;
                            }
                            else
                            {
                                // Any other stray byte is logged and dropped.
                                Logging.Log_cont(contStr, string.Format("Rx while CONT_IDLE: {0:X2}", rx_temp[0]));
                            }
                        }

                        //  commands that can come down
                        if (QueueRemove(out tmp_cmd))
                        {
                            // The command goes into byte 7 before the switch, and each case fills
                            // the header and parameters around it. Parameters are dequeued in
                            // order straight after the command byte.
                            tx_packet[7] = tmp_cmd;
                            switch (tmp_cmd)
                            {
                                // 144 starts the tool search. It uses header 253 with an all-zero
                                // address, and its single queued parameter goes into byte 2. The
                                // send below picks ID_FOUP_1 as the return state for this command.
                                case 144:               // AVAILABLE_FOUP_ID
                                    tx_packet[0] = 253;
                                    tx_packet[1] = 6;
                                    QueueRemove(out tx_packet[2]);
                                    tx_packet[3] = 0;
                                    tx_packet[4] = 0;
                                    tx_packet[5] = 0;
                                    tx_packet[6] = 0;
                                    send_now = 0;
                                    break;

                                // Barcode packet. Its first queued parameter decides whether the
                                // configured barcode and offset are sent or zeros. send_now is
                                // cleared again at the end of the case, so this command still
                                // waits for the radio.
                                case 156:               //  SET_BARCODE_MODE
                                    tx_packet[0] = (byte)254;
                                    QueueRemove(out send_now);
                                    tx_packet[1] = 12;
                                    tx_packet[2] = contLP.channel;
                                    tx_packet[3] = contLP.MAC_Address[0];
                                    tx_packet[4] = contLP.MAC_Address[1];
                                    tx_packet[5] = contLP.MAC_Address[2];
                                    tx_packet[6] = contLP.MAC_Address[3];
                                    // bcl_format 0, 1 and 2 pick the mode byte placed at [8].
                                    switch (Configuration.config.bcl_format)
                                    {
                                        case 0:
                                            tx_packet[8] = 250;
                                            break;
                                        case 1:
                                            tx_packet[8] = 251;
                                            break;
                                        case 2:
                                            tx_packet[8] = 245;
                                            break;
                                    }
                                    if (send_now > 0)
                                    {
                                        // Splits the 24-bit barcode high byte first, so 0x123456
                                        // gives 0x12, 0x34 and 0x56 in bytes 9 to 11. The casts
                                        // keep only the low 8 bits, so the offset's high and low
                                        // bytes follow in 12 and 13.
                                        tx_packet[9] = (byte)((Configuration.config.lp1_barcode >> 16) & 0xff);
                                        tx_packet[10] = (byte)((Configuration.config.lp1_barcode >> 8) & 0xff);
                                        tx_packet[11] = (byte)(Configuration.config.lp1_barcode & 0xff);
                                        tx_packet[12] = (byte)((Configuration.config.lp1_offset >> 8));
                                        tx_packet[13] = (byte)((Configuration.config.lp1_offset));
                                    }
                                    else
                                    {
                                        tx_packet[9] = (byte)0;
                                        tx_packet[10] = (byte)0;
                                        tx_packet[11] = (byte)0;
                                        tx_packet[12] = (byte)0;
                                        tx_packet[13] = (byte)0;
                                    }
                                    send_now = 0;
                                    break;

                                // Date/time and 184/185 carry queued parameters after the command.
                                // Firmware above 6.9 takes one more byte. With verF 7.0 the length
                                // is 18 and bytes 8 to 19 (12 bytes) are read from the queue. With
                                // verF 6.5 the length is 17 and bytes 8 to 18 (11 bytes) are read.
                                case 160:               //  HOST_COMMAND_SET_DATE_TIME;
                                case 161:               //  HOST_COMMAND_READ_DATE_TIME;
                                case 184:
                                case 185:
                                    tx_packet[0] = (byte)254;
                                    if (contLP.verF > 6.9f)
                                    {
                                        tx_packet[1] = 18;
                                        tmp = 20;
                                    }
                                    else
                                    {
                                        tx_packet[1] = 17;
                                        tmp = 19;
                                    }
                                    tx_packet[2] = contLP.channel;
                                    tx_packet[3] = contLP.MAC_Address[0];
                                    tx_packet[4] = contLP.MAC_Address[1];
                                    tx_packet[5] = contLP.MAC_Address[2];
                                    tx_packet[6] = contLP.MAC_Address[3];
                                    for (byte j = 8; j < tmp; j++)
                                        QueueRemove(out tx_packet[j]);
                                    send_now = 0;
                                    break;

                                // Lock, unlock and resend carry no parameters; only the channel
                                // and the paired tool's address are filled.
                                case 164:                  //  HOST_COMMAND_LOCK;
                                case 165:                  //  HOST_COMMAND_UNLOCK;
                                case 166:                   //  HOST_COMMAND_RESEND_PACKETS;
                                    tx_packet[0] = (byte)254;
                                    tx_packet[1] = 6;
                                    tx_packet[2] = contLP.channel;
                                    tx_packet[3] = contLP.MAC_Address[0];
                                    tx_packet[4] = contLP.MAC_Address[1];
                                    tx_packet[5] = contLP.MAC_Address[2];
                                    tx_packet[6] = contLP.MAC_Address[3];
                                    send_now = 0;
                                    break;

                                // 239 and 232 go out with header 253 and an all-zero channel and
                                // address in place of the paired tool's.
                                case 239:               // GET_INTENSITY_TEST
                                    tx_packet[0] = 253;
                                    tx_packet[1] = 6;
                                    tx_packet[2] = 0;
                                    tx_packet[3] = 0;
                                    tx_packet[4] = 0;
                                    tx_packet[5] = 0;
                                    tx_packet[6] = 0;
                                    send_now = 0;
                                    break;

                                case 232:
                                    tx_packet[0] = 253;
                                    tx_packet[1] = 6;
                                    tx_packet[2] = 0;
                                    tx_packet[3] = 0;
                                    tx_packet[4] = 0;
                                    tx_packet[5] = 0;
                                    tx_packet[6] = 0;
                                    send_now = 0;
                                    break;

                                // 224, 226 and 227 take two, two and three parameters. send_now 1
                                // lets them go without the radio check. Queue order matters:
                                // queuing 226, 1, 6 gives tx_packet[8]=1 and tx_packet[9]=6.
                                case (byte)224:                    //  vibrate
                                    tx_packet[0] = 253;
                                    tx_packet[1] = 8;
                                    tx_packet[2] = 0;
                                    tx_packet[3] = 0;
                                    tx_packet[4] = 0;
                                    tx_packet[5] = 0;
                                    tx_packet[6] = 0;
                                    QueueRemove(out tx_packet[8]);
                                    QueueRemove(out tx_packet[9]);
                                    send_now = 1;
                                    break;

                                case (byte)226:                    //  power save
                                    tx_packet[0] = 253;
                                    tx_packet[1] = 8;
                                    tx_packet[2] = 0;
                                    tx_packet[3] = 0;
                                    tx_packet[4] = 0;
                                    tx_packet[5] = 0;
                                    tx_packet[6] = 0;
                                    QueueRemove(out tx_packet[8]);
                                    QueueRemove(out tx_packet[9]);
                                    send_now = 1;
                                    break;

                                case (byte)227:                    //  vibrate
                                    tx_packet[0] = 253;
                                    tx_packet[1] = 9;
                                    tx_packet[2] = 0;
                                    tx_packet[3] = 0;
                                    tx_packet[4] = 0;
                                    tx_packet[5] = 0;
                                    tx_packet[6] = 0;
                                    QueueRemove(out tx_packet[8]);
                                    QueueRemove(out tx_packet[9]);
                                    QueueRemove(out tx_packet[10]);
                                    send_now = 1;
                                    break;

                                // 230 takes one parameter, which is also stored in
                                // contLP.charger_status. A nonzero value reports the charger
                                // circuit as on and zero as off.
                                case (byte)230:                    //  CHARGER_CTRL
                                    tx_packet[0] = 253;
                                    tx_packet[1] = 7;
                                    tx_packet[2] = 0;
                                    tx_packet[3] = 0;
                                    tx_packet[4] = 0;
                                    tx_packet[5] = 0;
                                    tx_packet[6] = 0;
                                    QueueRemove(out tx_packet[8]);
                                    contLP.charger_status = tx_packet[8];
                                    send_now = 1;
                                    if (contLP.charger_status != 0)
                                        MainScreen.UpdateMainLabel(contLP.chargeStatStr, "Charger circuit enabled");
                                    else
                                        MainScreen.UpdateMainLabel(contLP.chargeStatStr, "Charger circuit disabled");

                                    // A charger_time equal to 1/1/2000 is left as it is. Any other
                                    // value is restamped with the current time on every 230
                                    // command.
                                    if (contLP.charger_time != DateTime.Parse("1/1/2000"))
                                        contLP.charger_time = DateTime.Now;

                                    break;

                                // 225 carries no parameters. Send_Cont_buf does not log it, and
                                // its reply is parsed in STATUS.
                                case (byte)225:                    //  sense
                                    tx_packet[0] = 253;
                                    tx_packet[1] = 6;
                                    tx_packet[2] = 0;
                                    tx_packet[3] = 0;
                                    tx_packet[4] = 0;
                                    tx_packet[5] = 0;
                                    tx_packet[6] = 0;
                                    send_now = 1;
                                    break;

                                // 192 and 207 are sent to the paired tool on its channel with no
                                // parameters.
                                case (byte)192:                    //  get status
                                case (byte)207:                     // CHECK_AVAILABLE_FOUP
                                    tx_packet[0] = (byte)254;
                                    tx_packet[1] = 6;
                                    tx_packet[2] = contLP.channel;
                                    tx_packet[3] = contLP.MAC_Address[0];
                                    tx_packet[4] = contLP.MAC_Address[1];
                                    tx_packet[5] = contLP.MAC_Address[2];
                                    tx_packet[6] = contLP.MAC_Address[3];
                                    send_now = 0;
                                    break;

                            }

                            //  check for radio preemption
                            show_contr_que = true;

                            // The packet goes out now if send_now is set or the other port's
                            // controller is not using the radio. Only commands with send_now 0
                            // claim radio_active, so the send_now commands never make the other
                            // port wait. Otherwise radio_req asks the other side to yield, and
                            // READY_TO_SEND retries on each pass.
                            if ((send_now != 0) || (contLP.otherLP.cont.radio_active == 0))
                            {
                                if (send_now == 0)
                                    radio_active = 1;

                                radio_req = 0;
                                // Clears the waiting message and sends. The reply goes to
                                // ID_FOUP_1 after 144 and to STATUS after every other command.
                                MainScreen.UpdateMainLabel(contLP.debugStatStr, " ");

                                //  send it
                                if (tmp_cmd == 144)     //  INIT UPLOAD SEQUENCE
                                    Send_Cont_buf(CONT_STATE.ID_FOUP_1);
                                else
                                    Send_Cont_buf(CONT_STATE.STATUS);

                            }
                            else
                            {
                                MainScreen.UpdateMainLabel(contLP.debugStatStr, "Waiting on LP2 Radio");

                                // The other port's upload thread sees this flag in check_radio_req
                                // and hands the radio over. READY_TO_SEND then waits for that
                                // side's radio_active to drop.
                                radio_req = 1;
                                state = CONT_STATE.READY_TO_SEND;
                            }

                        }
                        else
                        {
                            // Empty queue: fall back to IDLE and sleep 100 ms, which is the only
                            // pause while polling in this state.
                            state = CONT_STATE.IDLE;

                            Thread.Sleep(100);
                        }

                        break;

                    // Holds the packet already built in tx_packet until the other port's
                    // radio_active is 0, then claims the radio and sends exactly as the IDLE case
                    // would. tmp_cmd still holds the command, so the same return state is chosen.
                    case CONT_STATE.READY_TO_SEND:
                        show_contr_que = true;

                        if (contLP.otherLP.cont.radio_active == 0)
                        {
                            MainScreen.UpdateMainLabel(contLP.debugStatStr, " ");
                            radio_active = 1;
                            radio_req = 0;

                            //  send it
                            if (tmp_cmd == 144)     //  INIT UPLOAD SEQUENCE
                                Send_Cont_buf(CONT_STATE.ID_FOUP_1);
                            else
                                Send_Cont_buf(CONT_STATE.STATUS);

                        }
                        break;

                    // Only drains and logs bytes. A frame starting with 255 is read whole in
                    // ERROR_RX_REPLY and acknowledged, and then ERROR resumes. Proc has no path
                    // from here back to IDLE.
                    case CONT_STATE.ERROR:

                        //- receive packets

                        if (readControllerPort(1, out rx_temp) == 1)
                        {

                            //  note rx_temp[0] is reply IDs in all cases except RETRANSMIT_ID_FOUP, in which case it is the command ID.
                            //      We count on the detection of PACKET_RETRANSMIT_ID before it's used in that way.
                            if (rx_temp[0] == 255)          //  PACKET_REPLY_ID
                            {
                                Logging.Log_cont(contStr, "Received Packet Reply ID while CONT_ERROR.  Processing reply packet.");
                                //  prime the RX packets
                                rx_packet[0] = rx_temp[0];

                                state = CONT_STATE.ERROR_RX_REPLY;
                                timeout = 3000;
                                rx_idx = 1;
                                break;
                            }
                            else
                            {
                                Logging.Log_cont(contStr, string.Format("Rx while CONT_ERROR: {0:X2}", rx_temp[0]));
                            }
                        }
                        break;

                    // Collects the rest of the frame byte by byte with no checksum test. It sends
                    // ack_packet in full, where WAIT_FOR_REPLY sends one byte of it, and returns
                    // to ERROR. 3000 empty reads without a byte also return to ERROR.
                    case CONT_STATE.ERROR_RX_REPLY:

                        while (true)
                        {
                            if (readControllerPort(1, out rx_temp) == 1)
                            {
                                rx_packet[rx_idx] = rx_temp[0];
                                rx_idx++;
                                // Caps rx_idx at 109 so that writes stay inside the 110-byte
                                // buffer. The byte at 109 is logged as lost, the next line clears
                                // it, and later bytes keep landing in that slot.
                                if (rx_idx >= (int)110)
                                {
                                    rx_idx--;
                                    Logging.Log_cont(contStr, string.Format("CONT Rx Overflow - lost byte: {0:X2}", rx_packet[rx_idx]));
                                }
                                // Clears the slot that the next byte will fill.
                                rx_packet[rx_idx] = (byte)0;

                                // A frame is complete once rx_idx equals the length byte plus 2.
                                // With length 4 the frame spans indices 0 to 5 and ends when
                                // rx_idx reaches 6.
                                if (rx_idx >= 2)
                                {
                                    //  check for done
                                    if (rx_idx == (int)(rx_packet[1] + 2))
                                    {
                                        //  we have a complete packet here, log it
                                        Logging.Log_packet(contStr, "RX", rx_packet, rx_packet[1] + 2);

                                        contLP.cont_port.Write(NewInfoCenterApp.Proc.ack_packet, 0, NewInfoCenterApp.Proc.ack_packet.Length);
                                        state = CONT_STATE.ERROR;

                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Each empty read uses one count; at zero the partial frame is
                                // abandoned.
                                if (timeout > 0)
                                    timeout--;
                                else
                                {
                                    Logging.Log(contStr + " Timeout on Error RX Reply");
                                    state = CONT_STATE.ERROR;
                                    break;
                                }
                            }
                        }

                        break;

                    /////////////////////////////////////////////////////////////////////////
                    case CONT_STATE.STATUS:
                    // Acts on the reply left in rx_packet, keyed on the reply code in byte 2, and
                    // then moves to MORE_TO_SEND so any queued command goes next. radio_active is
                    // cleared first because the exchange is over. STATUS_REPORT follows a
                    // successful tool lock and shares this handling.
                    case CONT_STATE.STATUS_REPORT:

                        radio_active = 0;

                        switch (rx_packet[2])
                        {
                            // A 158 reply names, in byte 3, a command the tool did not recognize;
                            // it is only logged.
                            case (byte)158:                    //  vibrate test
                                Logging.Log_cont(contStr, string.Format("Vib Tool Reports Unknown Command {0:X2}", rx_packet[3]));
                                break;

                            case (byte)239:                    //  unused dialog result

                                // Twelve levels from bytes 3 to 14. A zero reading resets the
                                // level to 0, and the first nonzero reading seeds it. Each reading
                                // is then averaged with the stored level: level 40 with reading
                                // 100 gives 70, and seeding with 80 gives (80+80)/2 = 80.
                                for (byte j = 0; j < 12; j++)
                                {
                                    if (rx_packet[3 + j] == 0)
                                        contLP.chLevelTest[j] = 0;
                                    else
                                    {
                                        if (contLP.chLevelTest[j] == 0)
                                            contLP.chLevelTest[j] = rx_packet[j + 3];

                                        //  poor man's digital filter - fast rise & mildly slow fall
                                        contLP.chLevelTest[j] += rx_packet[j + 3];
                                        contLP.chLevelTest[j] /= 2;
                                    }
                                }

                                break;

                            case (byte)233:                    //  matching dialog result

                                // Sixteen levels from bytes 3 to 18 with the same seeding and
                                // halving but no reset on zero. A run of zero readings halves the
                                // level on each reply, so 64 falls to 32, then 16, then 8.
                                for (byte j = 0; j < 16; j++)
                                {
                                    if (contLP.chLevel[j] == 0)
                                        contLP.chLevel[j] = rx_packet[j + 3];

                                    //  poor man's digital filter - fast rise & slow fall 
                                    contLP.chLevel[j] += rx_packet[j + 3];
                                    contLP.chLevel[j] /= 2;
                                }

                                break;

                            case (byte)225:                    //  sense
                                // The contact-status label is kept in READY_FOR_UNLOAD_NO_VIB and
                                // STARTUP_7 and cleared in any other state.
                                if (contLP.state != LP_STATE.READY_FOR_UNLOAD_NO_VIB && contLP.state != LP_STATE.STARTUP_7)
                                    MainScreen.UpdateMainLabel(contLP.contStatStr, " ");

                                //  don't log if only bat_v drifts
                                if (((contLP.sensors & 0xf0) != (rx_packet[3] & 0xf0)) || Math.Abs(contLP.battery_v - rx_packet[5]) > 10 && contLP.battery_v > 32)
                                {
                                    // && binds tighter than ||. The packet is logged when the
                                    // upper sensor nibble changed, or when the battery byte moved
                                    // by more than 10 while the stored value is above 32. Stored
                                    // 40 and new 52 logs; stored 30 and new 45 logs only on a
                                    // sensor change.
                                    Logging.Log_packet(contStr, "RX", rx_packet, rx_packet[1] + 2);
                                }

                                // The "Radio Reset Detected" label appears only when switches
                                // changes to exactly 1.
                                if (contLP.switches != rx_packet[4])
                                {
                                    if (rx_packet[4] == 1)
                                        MainScreen.UpdateMainLabel(contLP.debugStatStr, "Radio Reset Detected");
                                }

                                contLP.sensors = rx_packet[3];
                                contLP.switches = rx_packet[4];
                                contLP.battery_v = rx_packet[5];

                                // Keeps only the upper nibble of the reported sensors and forces
                                // bits 0 and 3 on, so a report of 0xA6 is stored as 0xA9.
                                contLP.sensors &= 0xf0;
                                contLP.sensors |= 0x01;
                                contLP.sensors |= 0x08;

                                break;

                            // Status reply. A length byte of 28 selects the new layout: big-endian
                            // 16-bit fields from byte 3, battery temperature in bytes 7 and 8,
                            // version in 23 and 24, charge cycle in 26 and data flag in 27. Any
                            // other length is read as the old layout, with little-endian fields,
                            // no temperature and the version in 21 and 22.
                            case (byte)167:                     // REPLY_GET_STATUS - STATUS PACKET

                                //  this rx_packet size change will result in a mess from now until we install all
                                //  versions of tools with new size, so we'll use LP versions to determine size
                                if (rx_packet[1] == 28)
                                {
                                    //  new style packet
                                    contLP.snum = (ushort)((rx_packet[3] << 8) | (rx_packet[4]));
                                    // High byte first: battery bytes 0x0E and 0x74 give 3700,
                                    // which the label below shows as 3.70 V.
                                    contLP.battery = (ushort)((rx_packet[5] << 8) | (rx_packet[6]));
                                    contLP.bat_temp = (ushort)((rx_packet[7] << 8) | (rx_packet[8]));
                                    contLP.amp_thresh = (ushort)((rx_packet[9] << 8) | (rx_packet[10]));
                                    contLP.x_off = (ushort)((rx_packet[11] << 8) | (rx_packet[12]));
                                    contLP.x_sens = (ushort)((rx_packet[13] << 8) | (rx_packet[14]));
                                    contLP.y_off = (ushort)((rx_packet[15] << 8) | (rx_packet[16]));
                                    contLP.y_sens = (ushort)((rx_packet[17] << 8) | (rx_packet[18]));
                                    contLP.z_off = (ushort)((rx_packet[19] << 8) | (rx_packet[20]));
                                    contLP.z_sens = (ushort)((rx_packet[21] << 8) | (rx_packet[22]));
                                    contLP.charge_cycle = rx_packet[26];
                                    // BitConverter.ToBoolean treats any nonzero byte as true.
                                    contLP.data_available = System.BitConverter.ToBoolean(rx_packet, 27);
                                    contLP.ver = string.Format("{0}.{1}", rx_packet[23], rx_packet[24]);
                                }
                                else
                                {
                                    //  old style packet support
                                    contLP.snum = (ushort)((rx_packet[4] << 8) | (rx_packet[3]));
                                    // Low byte first here, so bytes 0x74 and 0x0E give the same
                                    // 3700.
                                    contLP.battery = (ushort)((rx_packet[6] << 8) | (rx_packet[5]));
                                    contLP.amp_thresh = (ushort)((rx_packet[8] << 8) | (rx_packet[7]));
                                    contLP.x_off = (ushort)((rx_packet[10] << 8) | (rx_packet[9]));
                                    contLP.x_sens = (ushort)((rx_packet[12] << 8) | (rx_packet[11]));
                                    contLP.y_off = (ushort)((rx_packet[14] << 8) | (rx_packet[13]));
                                    contLP.y_sens = (ushort)((rx_packet[16] << 8) | (rx_packet[15]));
                                    contLP.z_off = (ushort)((rx_packet[18] << 8) | (rx_packet[17]));
                                    contLP.z_sens = (ushort)((rx_packet[20] << 8) | (rx_packet[19]));
                                    contLP.charge_cycle = rx_packet[24];
                                    contLP.data_available = System.BitConverter.ToBoolean(rx_packet, 25);
                                    // The old layout has no temperature, and 0 also drops the
                                    // temperature from the battery label below.
                                    contLP.bat_temp = 0;
                                    contLP.ver = string.Format("{0}.{1}", rx_packet[21], rx_packet[22]);
                                }

                                // Version bytes 7 and 1 become "7.1" and verF 7.1. If parsing
                                // fails, TryParse leaves verF at 0 and the recharge threshold
                                // becomes 850.
                                float.TryParse(contLP.ver, out contLP.verF);

                                // verF sets the recharge threshold here. It also sets the
                                // date/time packet length in IDLE and the page layout in
                                // Upload_data_file.
                                if (contLP.verF > 6.25f)
                                    contLP.v_recharge = 8000;
                                else
                                    contLP.v_recharge = 850;

                                MainScreen.UpdateMainLabel(contLP.contStatStr, "Status Packet received");

                                // bat_temp is in tenths of a degree, so 253 shows as 25.3 C. snum
                                // prints with at least four digits.
                                if (contLP.bat_temp > 0)
                                    MainScreen.UpdateMainLabel(contLP.batStatStr, string.Format("SN {0:D4} - Battery Voltage: {1:0.00} V  {2:0.0} C", contLP.snum, contLP.battery / 1000.0f, contLP.bat_temp / 10.0f));
                                else
                                    MainScreen.UpdateMainLabel(contLP.batStatStr, string.Format("SN {0:D4} - Battery Voltage: {1:0.00} V", contLP.snum, contLP.battery / 1000.0f));

                                //  check for unloadable tool
                                if (contLP.state == LP_STATE.READY_FOR_UNLOAD_NO_VIB)
                                {
                                    // A status reply while waiting in READY_FOR_UNLOAD_NO_VIB
                                    // re-enables unloads. "ho 1 " goes to spc. Each 226 takes the
                                    // next two queued bytes as parameters, so the six bytes form
                                    // two packets: (1, 6) and (1, 13).
                                    contLP.spc.QueueInsert("ho 1 ");
                                    Queue_Cont_Command((byte)226);
                                    Queue_Cont_Command((byte)1);
                                    Queue_Cont_Command((byte)6);           // SEND_POWER_SETTINGS
                                    Queue_Cont_Command((byte)226);
                                    Queue_Cont_Command((byte)1);
                                    Queue_Cont_Command((byte)13);

                                    MainScreen.UpdateMainLabel(contLP.promptStr, "LP1 Ready for Unload");
                                    contLP.state = LP_STATE.READY_FOR_UNLOAD;
                                    contLP.setMainState(MS_STATE.READY_TO_UNLOAD);
                                }

                                break;
                        }

                        // Sends any commands queued above next, or falls back to IDLE if there are
                        // none.
                        state = CONT_STATE.MORE_TO_SEND;

                        break;

                    /////////////////////////////////////////////////////////////////////////
                    case CONT_STATE.ID_FOUP_1:
                        // Handles the reply to 144. Code 146 carries a tool count in byte 3, then
                        // five bytes per tool from byte 4: four address bytes and a version byte.
                        // Tool 1, for example, uses bytes 9 to 12 with its version in 13. Any
                        // other code is treated as zero tools.
                        Array.Clear(availableTools, 0, availableTools.Length);
                        Array.Clear(availableToolVers, 0, availableToolVers.Length);
                        contLP.radioVer = 0;

                        // The count is capped at ten rows, so a reply listing 12 tools is read
                        // only for the first 10.
                        if (rx_packet[2] != 146)
                            numAvailTools = 0;
                        else
                            numAvailTools = (byte)Math.Min((int)rx_packet[3], availableTools.GetLength(0));

                        Logging.Log_cont("DEBUG", contStr + " in ID_FOUP_1");

                        if (numAvailTools == 0)
                        {
                            // ID_FOUP_FAILED only keeps radio_active at 0; Proc stays there until
                            // state is changed from outside.
                            state = CONT_STATE.ID_FOUP_FAILED;
                            radio_active = 0;
                        }
                        else
                        {
                            //  remove our wanderer or otherlp
                            for (byte i = 0; i < numAvailTools; i++)
                            {
                                bool found = true;
                                // An entry matching the other port's tool address is not copied.
                                // Its row keeps the zeros from Array.Clear, still counts toward
                                // numAvailTools, and is still queried later with an all-zero
                                // address.
                                if ((rx_packet[4 + 5 * i] != contLP.otherLP.MAC_Address[0]) || (rx_packet[5 + 5 * i] != contLP.otherLP.MAC_Address[1]) || (rx_packet[6 + 5 * i] != contLP.otherLP.MAC_Address[2]) || (rx_packet[7 + 5 * i] != contLP.otherLP.MAC_Address[3]))
                                {
                                    availableTools[i, 0] = rx_packet[4 + 5 * i];
                                    availableTools[i, 1] = rx_packet[5 + 5 * i];
                                    availableTools[i, 2] = rx_packet[6 + 5 * i];
                                    availableTools[i, 3] = rx_packet[7 + 5 * i];
                                    availableToolVers[i] = rx_packet[8 + 5 * i];
                                }
                            }

                            if (numAvailTools > 0)
                            {
                                // Starts from row 0 and sends command 230 with parameter 1 before
                                // any tool is queried. ID_FOUP_2 runs once that command's reply
                                // arrives.
                                currentTool = 0;

                                //  PACKET_TYPE_POWER_SAVE - unlock a possible radio lock
                                tx_packet[0] = 253;
                                tx_packet[1] = 7;
                                tx_packet[2] = 0;
                                tx_packet[3] = 0;
                                tx_packet[4] = 0;
                                tx_packet[5] = 0;
                                tx_packet[6] = 0;
                                tx_packet[7] = (byte)230;
                                tx_packet[8] = 1;
                                Send_Cont_buf(CONT_STATE.ID_FOUP_2);
                            }
                        }

                        break;

                    // Loop head of the tool search, reached after each step's reply. A 225 sense
                    // reply updates the sensors just as STATUS does. While currentTool is below
                    // numAvailTools, that tool is asked for status (192) on channel 0. Past the
                    // end, 230 goes out with parameter 0, the radio is released and the search
                    // fails.
                    case CONT_STATE.ID_FOUP_2:
                        Logging.Log_cont("DEBUG", contStr + " in CONT_ID_FOUP_2");

                        if (rx_packet[2] == 225)
                        {
                            contLP.sensors = rx_packet[3];
                            contLP.switches = rx_packet[4];
                            contLP.battery_v = rx_packet[5];
                            contLP.sensors &= 0xf0;
                            contLP.sensors |= 0x01;
                            contLP.sensors |= 0x08;
                        }

                        if (currentTool < numAvailTools)
                        {
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}", availableTools[currentTool, 0], availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));

                            //  PACKET_TYPE_GET_STATUS
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = (byte)192;
                            // Gives this status request one resend in ID_FOUP_3 before the tool is
                            // skipped.
                            retry_cmd = 1;

                            Send_Cont_buf(CONT_STATE.ID_FOUP_3);
                        }
                        else
                        {
                            tx_packet[0] = 253;         // PACKET_TYPE_POWER_SAVE
                            tx_packet[1] = 7;
                            tx_packet[2] = 0;
                            tx_packet[3] = 0;
                            tx_packet[4] = 0;
                            tx_packet[5] = 0;
                            tx_packet[6] = 0;
                            tx_packet[7] = (byte)230;
                            tx_packet[8] = 0;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_FAILED);
                            // radio_active drops right after sending, before the ACK arrives; a
                            // good reply in WAIT_FOR_REPLY clears it again.
                            radio_active = 0;
                        }
                        break;

                    // Reply code 209 carries the tool firmware as three ASCII characters in bytes
                    // 3 to 5, and the middle one is ignored. "3.4" gives sdVer (51-48)*10 +
                    // (52-48) = 34.
                    case CONT_STATE.ID_FOUP_3:
                        Logging.Log_cont("DEBUG", contStr + " in ID_FOUP_3");

                        if (rx_packet[2] == 209)                    // CHECK_AVAILABLE_FOUP_STATUS
                        {
                            contLP.sdVer = (rx_packet[3] - 48) * 10 + (rx_packet[5] - 48);

                            // Below 31 the older lock handshake is used. The break sends nothing
                            // and leaves rx_packet holding the same 209 reply, so ID_FOUP_3_old
                            // handles that reply on the next pass.
                            if (contLP.sdVer < 31)                  // old FW
                            {
                                state = CONT_STATE.ID_FOUP_3_old;
                                break;
                            }

                            cToolVer = System.Text.Encoding.ASCII.GetString(rx_packet, 3, 3);

                            MainScreen.UpdateMainLabel(contLP.contStatStr,
                                string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}. ({4})", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3], cToolVer));

                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            // Firmware 31 and up gets 174, and ID_FOUP_4 reads the answer.
                            tx_packet[7] = (byte)174;
                            retry_cmd = 1;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_4);
                        }
                        else if (retry_cmd > 0)
                        {
                            //  if we haven't lost power, try again
                            tx_packet[0] = (byte)254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = (byte)192;
                            retry_cmd = 0;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_3);
                        }
                        else
                        {
                            // Second failure: 207 tells this tool there is no lock, currentTool
                            // moves on, and ID_FOUP_2 tries the next row.
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Skipping FOUP: {0:X2}{1:X2}{2:X2}{3:X2}.", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));

                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = (byte)207;         // PACKET_TYPE_ID_FOUND_LOCKED - send no-lock
                            currentTool++;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_2);
                        }

                        break;

                    // 159 locks the tool in. Its address and version become the port's, the
                    // configuration is saved, and 166 asks it for status, which STATUS_REPORT
                    // handles. 169 skips the tool with 207. Any other reply gets one resend of
                    // 174, and after that the tool is skipped the same way.
                    case CONT_STATE.ID_FOUP_4:
                        Logging.Log_cont("DEBUG", contStr + " in ID_FOUP_4");

                        if (rx_packet[2] == 159)
                        {   // ACK'd by Vib Tool, lock it in
                            contLP.MAC_Address[0] = availableTools[currentTool, 0];
                            contLP.MAC_Address[1] = availableTools[currentTool, 1];
                            contLP.MAC_Address[2] = availableTools[currentTool, 2];
                            contLP.MAC_Address[3] = availableTools[currentTool, 3];
                            contLP.radioVer = availableToolVers[currentTool];
                            // The serial number prints address bytes 2 and 3 as two-digit
                            // decimals, so 12 and 5 show as 1205.
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("S/N {0:D2}{1:D2} Connected to {2}", contLP.MAC_Address[2], contLP.MAC_Address[3], contStr));
                            Configuration.SaveCurrentConfiguration();

                            tx_packet[0] = 254;     // PACKET_TYPE_HOST_COMMAND - report status
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = contLP.MAC_Address[0];
                            tx_packet[4] = contLP.MAC_Address[1];
                            tx_packet[5] = contLP.MAC_Address[2];
                            tx_packet[6] = contLP.MAC_Address[3];
                            tx_packet[7] = (byte)166;
                            Send_Cont_buf(CONT_STATE.STATUS_REPORT);
                        }
                        else if (rx_packet[2] == 169)
                        {   // ACK'd by Vib Tool, no lock - skip this vib tool and move to next (if any)
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Disconnecting FOUP: {0:X2}{1:X2}{2:X2}{3:X2}.", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = (byte)207;         //  send no-lock
                            currentTool++;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_2);
                        }
                        else if (retry_cmd > 0)
                        {
                            tx_packet[0] = (byte)254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = (byte)174;
                            retry_cmd = 0;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_4);
                        }
                        else
                        {
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = (byte)207;         // PACKET_TYPE_ID_FOUND_LOCKED - send no-lock
                            currentTool++;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_2);
                        }
                        break;

                    // Older-firmware handshake. A 209 reply leads to LOCK (164), whose reply
                    // ID_FOUP_4_old checks. Without 209, status 192 is asked once more, and then
                    // the tool is skipped.
                    case CONT_STATE.ID_FOUP_3_old:

                        if (rx_packet[2] == 209)                    // CHECK_AVAILABLE_FOUP_STATUS
                        {
                            contLP.sdVer = (rx_packet[3] - 48) * 10 + (rx_packet[5] - 48);

                            cToolVer = System.Text.Encoding.ASCII.GetString(rx_packet, 3, 3);

                            MainScreen.UpdateMainLabel(contLP.contStatStr,
                                string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}. ({4})", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3], cToolVer));

                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = (byte)164;                    //  'HOST_COMMAND_LOCK'
                            retry_cmd = 1;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_4_old);
                        }
                        else if (retry_cmd > 0)
                        {
                            //  if we haven't lost power, try again
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = 192;
                            retry_cmd = 0;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_3_old);
                        }
                        else
                        {
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}.", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = (byte)207;         // PACKET_TYPE_ID_FOUND_LOCKED - send no-lock
                            currentTool++;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_2);
                        }

                        break;
                    // 170 (lock accepted) leads to UNLOCK (165) and ID_FOUP_5_old, while 169 skips
                    // the tool. Otherwise LOCK is resent once; 0xa4 equals 164. After that, UNLOCK
                    // goes out with ID_FOUP_4a_old as the return state, which skips this tool
                    // whatever the reply.
                    case CONT_STATE.ID_FOUP_4_old:
                        if (rx_packet[2] == 170)                    // HOST_COMMAND_LOCK REPLY
                        {
                            //  CHECK_AVAILABLE_FOUP - 3rd simple step
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}..", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));

                            retry_cmd = 1;
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = 165;            // HOST_COMMAND_UNLOCK - 4th simple step
                            Send_Cont_buf(CONT_STATE.ID_FOUP_5_old);
                        }
                        else if (rx_packet[2] == 169)           // HOST_COMMAND_NO_LOCK
                        {
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}.", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = 207;             // PACKET_TYPE_ID_FOUND_LOCKED - send no-lock
                            currentTool++;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_2);
                        }
                        else if (retry_cmd > 0)
                        {
                            //  if we haven't lost power, try again
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = 0xa4;                     //  'HOST_COMMAND_LOCK'
                            retry_cmd = 0;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_4_old);
                        }
                        else
                        {
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = (byte)165;         // sending UNLOCK which has no reply meaning FW prior to 3.1
                            Send_Cont_buf(CONT_STATE.ID_FOUP_4a_old);
                        }

                        break;
                    // Runs after the reply to that UNLOCK without looking at it: it sends 207 and
                    // moves on to the next tool.
                    case CONT_STATE.ID_FOUP_4a_old:

                        MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}.", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));
                        tx_packet[0] = 254;
                        tx_packet[1] = 6;
                        tx_packet[2] = 0;
                        tx_packet[3] = availableTools[currentTool, 0];
                        tx_packet[4] = availableTools[currentTool, 1];
                        tx_packet[5] = availableTools[currentTool, 2];
                        tx_packet[6] = availableTools[currentTool, 3];
                        tx_packet[7] = 207;             // PACKET_TYPE_ID_FOUND_LOCKED - send no-lock
                        currentTool++;
                        Send_Cont_buf(CONT_STATE.ID_FOUP_2);
                        break;

                    // 171 (unlock accepted) leads to the internal check 150 after a 100 ms pause.
                    // ID_FOUP_7 reads that check's reply, with retry_cmd set for one resend there.
                    // Otherwise UNLOCK is resent once (0xa5 is 165), and then the tool is skipped.
                    case CONT_STATE.ID_FOUP_5_old:
                        if (rx_packet[2] == 171)                    // HOST_COMMAND_UNLOCK REPLY
                        {
                            //  CHECK_AVAILABLE_FOUP - 4th and final simple step
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}...", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));

                            //  ...and we're done at this point
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}....", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));

                            retry_cmd = 1;
                            tx_packet[0] = 253;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = 150;      // PACKET_TYPE_CHECK2 - internal use
                            Thread.Sleep(100);
                            Send_Cont_buf(CONT_STATE.ID_FOUP_7);
                        }
                        else if (retry_cmd > 0)
                        {
                            //  if we haven't lost power, try again
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = 0xa5;                //  'HOST_COMMAND_UNLOCK'
                            retry_cmd = 0;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_5_old);
                        }
                        else
                        {
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}.", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = 207;             // PACKET_TYPE_ID_FOUND_LOCKED - send no-lock
                            currentTool++;
                            Send_Cont_buf(CONT_STATE.ID_FOUP_2);
                        }

                        break;

                    // Code 149 goes on to the same 150 check as ID_FOUP_5_old. Any other reply
                    // sends 207 and sets currentTool to numAvailTools + 1. ID_FOUP_2 then takes
                    // its end branch and fails the search rather than trying further tools.
                    case CONT_STATE.ID_FOUP_6:
                        if (rx_packet[2] == 149)                  // CHECK2 RESPONSE - external code
                        {
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Identifying FOUP: {0:X2}{1:X2}{2:X2}{3:X2}....", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));
                            retry_cmd = 1;
                            tx_packet[0] = 253;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = 150;      // PACKET_TYPE_CHECK2 - internal use
                            Thread.Sleep(100);
                            Send_Cont_buf(CONT_STATE.ID_FOUP_7);
                        }
                        else     //  rx 168 or timeout
                        {
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Failed to Sync to FOUP: {0:X2}{1:X2}{2:X2}{3:X2}", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = 207;             // PACKET_TYPE_ID_FOUND_LOCKED - send no-lock
                            Send_Cont_buf(CONT_STATE.ID_FOUP_2);
                            currentTool = (byte)(numAvailTools + 1);
                        }

                        break;

                    // 151 locks the tool on channel 0: the address is copied, the configuration
                    // saved, and 166 sent with the channel so that STATUS_REPORT follows. Other
                    // replies get one resend of 150. After that, 207 and currentTool =
                    // numAvailTools + 1 end the search.
                    case CONT_STATE.ID_FOUP_7:
                        if (rx_packet[2] == 151)                  // CHECK2 RESPONSE - internal code
                        {
                            contLP.channel = 0;
                            contLP.MAC_Address[0] = availableTools[currentTool, 0];
                            contLP.MAC_Address[1] = availableTools[currentTool, 1];
                            contLP.MAC_Address[2] = availableTools[currentTool, 2];
                            contLP.MAC_Address[3] = availableTools[currentTool, 3];
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("S/N {0:D2}{1:D2} Locked onto Channel {2}", contLP.MAC_Address[2], contLP.MAC_Address[3], contLP.channel));
                            Configuration.SaveCurrentConfiguration();

                            tx_packet[0] = 254;     // PACKET_TYPE_HOST_COMMAND - report status
                            tx_packet[1] = 6;
                            tx_packet[2] = contLP.channel;
                            tx_packet[3] = contLP.MAC_Address[0];
                            tx_packet[4] = contLP.MAC_Address[1];
                            tx_packet[5] = contLP.MAC_Address[2];
                            tx_packet[6] = contLP.MAC_Address[3];
                            tx_packet[7] = (byte)166;
                            Send_Cont_buf(CONT_STATE.STATUS_REPORT);
                        }
                        else if (retry_cmd != 0)       //  again - wanderer responds to CHECK2 once, retry to make sure we got comms
                        {
                            retry_cmd = 0;
                            tx_packet[0] = 253;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = 150;      // PACKET_TYPE_CHECK2 - internal use
                            Send_Cont_buf(CONT_STATE.ID_FOUP_7);
                        }
                        else     //  rx 168 or timeout
                        {
                            MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Failed to Sync to FOUP: {0:X2}{1:X2}{2:X2}{3:X2}", availableTools[currentTool, 0],
                                    availableTools[currentTool, 1], availableTools[currentTool, 2], availableTools[currentTool, 3]));
                            tx_packet[0] = 254;
                            tx_packet[1] = 6;
                            tx_packet[2] = 0;
                            tx_packet[3] = availableTools[currentTool, 0];
                            tx_packet[4] = availableTools[currentTool, 1];
                            tx_packet[5] = availableTools[currentTool, 2];
                            tx_packet[6] = availableTools[currentTool, 3];
                            tx_packet[7] = (byte)207;             // PACKET_TYPE_ID_FOUND_LOCKED - send no-lock
                            Send_Cont_buf(CONT_STATE.ID_FOUP_2);
                            currentTool = (byte)(numAvailTools + 1);
                        }

                        break;

                    // Reached when no tool locked. The radio is released on every pass, and Proc
                    // stays here until state is set from outside.
                    case CONT_STATE.ID_FOUP_FAILED:

                        radio_active = 0;

                        break;

                    /////////////////////////////////////////////////////////////////////////
                    case CONT_STATE.UPLOAD_DATA_1:

                        //  start off the upload thread
                        contLP.last_upload_packet = 0;
                        // Starts Upload_data_file on a background thread, which then owns the
                        // serial port. Proc moves to UPLOAD_DATA_2, which watches
                        // contLP.uploadStatus and does not read the port. IsBackground keeps this
                        // thread from holding the process open on exit.
                        processUploadThread = new Thread(new ThreadStart(processUpload));
                        processUploadThread.IsBackground = true;

                        processUploadThread.Start();
                        state = CONT_STATE.UPLOAD_DATA_2;
                        break;

                    case CONT_STATE.UPLOAD_DATA_2:

                        // Polls uploadStatus, which the upload thread and Process_file_closed
                        // write. 2 means pages are arriving, 3 that files are being converted, and
                        // 1 that every conversion succeeded; negative values are failures. 0 and
                        // 10 mean there is nothing to do.
                        switch (contLP.uploadStatus)
                        {
                            case 0:
                                break;

                            case 1:
                                // Finished upload. Resetting the status to 0 makes this run once.
                                // Command 200 with four '9' bytes then goes to the tool, and its
                                // return state CONV_DATA_1 does nothing, so Proc rests there after
                                // the reply.
                                contLP.uploadStatus = 0;

                                //  stop the data flow
                                tx_packet[0] = 254;
                                tx_packet[1] = 10;
                                tx_packet[2] = contLP.channel;
                                tx_packet[3] = contLP.MAC_Address[0];
                                tx_packet[4] = contLP.MAC_Address[1];
                                tx_packet[5] = contLP.MAC_Address[2];
                                tx_packet[6] = contLP.MAC_Address[3];
                                tx_packet[7] = (byte)200;
                                tx_packet[8] = 57;      //  '9'
                                tx_packet[9] = 57;
                                tx_packet[10] = 57;
                                tx_packet[11] = 57;
                                Send_Cont_buf(CONT_STATE.CONV_DATA_1);
                                break;

                            case 2:
                                // Refreshes the label every tenth packet. Last 20 and current 30
                                // shows 30 and stores 30; current 29 waits.
                                if ((contLP.data_packet_num - contLP.last_upload_packet) >= 10)
                                {
                                    contLP.last_upload_packet = contLP.data_packet_num;
                                    MainScreen.UpdateMainLabel(contLP.contStatStr, string.Format("Received Data Packet {0}", contLP.data_packet_num));
                                }

                                break;

                            case 3:
                                MainScreen.UpdateMainLabel(contLP.contStatStr, "Upload Complete - Converting Data File");
                                // 10 has no case here, so this label is written only once.
                                contLP.uploadStatus = 10;
                                break;

                            // Each failure sets errorStr and moves to ERROR, which Proc does not
                            // leave on its own. -1 is set by Upload_data_file when the upload file
                            // cannot be created; each other value has its own message.
                            case -1:
                                MainScreen.UpdateMainLabel(contLP.contStatStr, "Failed to open upload file for write.  Data File not uploaded.");
                                contLP.uploadStatus = 0;
                                contLP.errorStr = string.Format("A failure occurred during Data Upload from contLP.  File was not removed from Vib Tool.  Contact System Administrator.  Check status of file: {0}", contLP.upload_fname);
                                Logging.Log_cont(contStr + " RX File", contLP.errorStr);

                                state = CONT_STATE.ERROR;
                                break;

                            case -2:
                                MainScreen.UpdateMainLabel(contLP.contStatStr, "Error during re-write of Raw Data File.  Data File not uploaded.");
                                contLP.errorStr = "A failure occurred re-writing the Raw Data File.  File was not removed from Vib Tool.  Contact System Administrator.";
                                contLP.uploadStatus = 0;
                                Logging.Log_cont(contStr + " RX File", contLP.errorStr);

                                state = CONT_STATE.ERROR;
                                break;

                            case -3:
                                MainScreen.UpdateMainLabel(contLP.contStatStr, "Error during time-domain conversion.  Data File not uploaded.");
                                contLP.errorStr = "A failure occurred converting the Time Domain Data.  File was not removed from Vib Tool.  Contact System Administrator.";
                                contLP.uploadStatus = 0;
                                Logging.Log_cont(contStr + " RX File", contLP.errorStr);

                                state = CONT_STATE.ERROR;
                                break;

                            case -4:
                                MainScreen.UpdateMainLabel(contLP.contStatStr, "Error during create of reduced data file.  Data File not uploaded.");
                                contLP.errorStr = "A failure occurred creating the reduced data file.  File was not removed from Vib Tool.  Contact System Administrator.";
                                contLP.uploadStatus = 0;
                                Logging.Log_cont(contStr + " RX File", contLP.errorStr);

                                state = CONT_STATE.ERROR;
                                break;

                            case -5:
                                MainScreen.UpdateMainLabel(contLP.contStatStr, "Error during write of CSV File.  Data File not uploaded.");
                                contLP.errorStr = "A failure occurred creating the CSV file.  File was not removed from Vib Tool.  Contact System Administrator.";
                                contLP.uploadStatus = 0;
                                Logging.Log_cont(contStr + " RX File", contLP.errorStr);

                                state = CONT_STATE.ERROR;
                                break;
                        }

                        break;

                    case CONT_STATE.CONV_DATA_1:             // NOTE: we send the ACK @ the end of the upload, above
                        break;

                    // read/wait for ack after a tx
                    case CONT_STATE.WAIT_FOR_ACK:

                        // Reads one byte per pass. 8 (ACK) moves to WAIT_FOR_REPLY with an empty
                        // buffer. 255 means the reply came without an ACK and is collected from
                        // byte 1. Any other byte, or 500 empty reads, costs one of the three
                        // shared retries: the first two failures resend after 250 ms, and the
                        // third gives up to ERROR.
                        if (readControllerPort(1, out rx_temp) == 1)
                        {
                            if (rx_temp[0] == 8)            //  PACKET_ACK
                            {
                                state = CONT_STATE.WAIT_FOR_REPLY;
                                timeout = 3000;
                                rx_idx = 0;
                            }
                            else if (rx_temp[0] == 255)     //  PACKET_REPLY_ID
                            {
                                Logging.Log_cont(contStr, "Received Packet Reply ID instead of ACK.  Processing reply packet.");
                                //  prime the RX packets
                                rx_packet[0] = rx_temp[0];
                                state = CONT_STATE.WAIT_FOR_REPLY;
                                timeout = 3000;
                                rx_idx = 1;
                                // The radio is released here already; WAIT_FOR_REPLY releases it
                                // again on a good checksum.
                                radio_active = 0;
                            }
                            else         // bad reply, re-send
                            {
                                retries++;
                                if (retries < 3)
                                {
                                    Logging.Log_cont(contStr, string.Format("{0:X2} Received instead of ACK.  Re-Transmitting packet.", rx_temp[0]));
                                    Thread.Sleep(250);
                                    contLP.cont_port.BaseStream.Flush();
                                    // Resends the stored frame using tx_idx instead of calling
                                    // Send_Cont_buf, which would add 1 to the length byte a second
                                    // time.
                                    contLP.cont_port.Write(tx_packet, 0, tx_idx);
                                    timeout = 500;
                                }
                                else
                                {
                                    Logging.Log_cont(contStr, "Giving up.");
                                    state = CONT_STATE.ERROR;
                                    radio_active = 0;
                                }

                            }
                        }
                        else
                        {
                            //  ack timeout
                            if (timeout > 0)
                                timeout--;
                            else
                            {
                                retries++;
                                if (retries < 3)
                                {
                                    Logging.Log_cont(contStr, "Timeout on ACK.");
                                    Thread.Sleep(250);
                                    contLP.cont_port.BaseStream.Flush();
                                    Logging.Log_cont(contStr, "Re-Transmitting packet.");
                                    contLP.cont_port.Write(tx_packet, 0, tx_idx);
                                    timeout = 500;
                                }
                                else
                                {
                                    Logging.Log_cont(contStr, "Giving up.");
                                    state = CONT_STATE.ERROR;
                                    radio_active = 0;
                                }
                                // Shown on every expiry, including the ones that resend.
                                MainScreen.UpdateMainLabel(contLP.contStatStr, "Timeout on Control Board Command");
                            }
                        }
                        break;

                    // Stays inside this case until a frame completes, its checksum fails, or the
                    // retries run out. Because rx_idx is capped at 109, a length byte above 107
                    // can never be matched, and such a frame ends only through the timeout path.
                    case CONT_STATE.WAIT_FOR_REPLY:

                        while (true)
                        {
                            if (readControllerPort(1, out rx_temp) == 1)
                            {
                                rx_packet[rx_idx] = rx_temp[0];
                                rx_idx++;
                                if (rx_idx >= 110)
                                {
                                    rx_idx--;
                                    Logging.Log_cont(contStr, string.Format("CONT Rx Overflow - lost byte: {0:X2}", rx_packet[rx_idx]));
                                }
                                rx_packet[rx_idx] = 0;

                                // Resync: a first byte other than 255 is dropped and collection
                                // starts again at index 0.
                                if (rx_idx == 1)
                                {
                                    if (rx_packet[0] != 255)        //  PACKET_REPLY_ID
                                    {
                                        Logging.Log_cont(contStr, string.Format("{0:X2} Received instead of PACKET_REPLY_ID ({1:X2})", rx_packet[0], (byte)255));
                                        rx_idx = 0;
                                    }
                                }

                                if (rx_idx >= 2)
                                {
                                    //  check for done
                                    if (rx_idx == (int)(rx_packet[1] + 2))
                                    {
                                        //  we have a complete packet here, log it unless it's a sense reply
                                        byte chk;
                                        bool update_mainstr = true;

                                        // Sense replies are not logged, just as Send_Cont_buf does
                                        // not log 225 commands.
                                        if (rx_packet[2] != 225)
                                            Logging.Log_packet(contStr, "RX", rx_packet, rx_packet[1] + 2);

                                        //  calculate CS
                                        chk = 0;

                                        // The checksum is the byte sum, modulo 256, of indices 2
                                        // through the length byte, compared with the byte at
                                        // length + 1. For length 4 with bytes 0xA7, 0x10 and 0x20
                                        // the sum is 0xD7, which must sit at index 5.
                                        for (byte j = 2; j <= rx_packet[1]; j++)
                                            chk += rx_packet[j];

                                        if (chk == rx_packet[rx_packet[1] + 1])
                                        {

                                            //  so it's a good packet...
                                            contLP.cont_port.Write(NewInfoCenterApp.Proc.ack_packet, 0, 1);

                                            //  not in a radio comm process, so free it up
                                            radio_active = 0;

                                            //  what did they reply with?
                                            switch (rx_packet[2])
                                            {
                                                // ack
                                                case 0x24:              //  PACKET_REPLY_ACK
                                                    // REPLY_ACK forgets the paired tool. Version and
                                                    // address are cleared and the configuration is
                                                    // saved, so a later search has to find a tool again.
                                                    radio_retries = 0;

                                                    contLP.ver = "";
                                                    contLP.verF = 0.0f;
                                                    contLP.MAC_Address[0] = 0;
                                                    contLP.MAC_Address[1] = 0;
                                                    contLP.MAC_Address[2] = 0;
                                                    contLP.MAC_Address[3] = 0;
                                                    Configuration.SaveCurrentConfiguration();

                                                    state = return_state;
                                                    break;

                                                case 0x8e:              //  PACKET_REPLY_STRING
                                                case 0x8f:              //  PACKET_REPLY_DATA
                                                case 0xf1:              //  PACKET_REPLY_NO_DATA
                                                case 0xf2:              //  PACKET_REPLY_CANT_UPLOAD
                                                case 0xfc:              //  PACKET_REPLY_DATA_END
                                                case 0x9d:              //  PACKET_REPLY_INTENSITY
                                                    // These codes count as no answer from the tool, and
                                                    // the request is resent up to five times while
                                                    // radio_retries counts. A 166 status request stops
                                                    // sooner: it resends at counts 0, 1 and 2, and the
                                                    // fourth such reply, arriving at count 3, gives up
                                                    // and resets the count.
                                                    if (radio_retries < 5)
                                                    {
                                                        if ((radio_retries == 3) && (tx_packet[7] == 166))
                                                        {
                                                            radio_retries = 0;
                                                            Logging.Log_cont(contStr, "Giving up on status request.  Will retry next period.");
                                                            state = return_state;
                                                            break;
                                                        }

                                                        radio_retries++;
                                                        Logging.Log_packet(contStr, "TX Retry", tx_packet, tx_idx);
                                                        // A resent frame expects an ACK again, so the state
                                                        // goes back to WAIT_FOR_ACK.
                                                        contLP.cont_port.Write(tx_packet, 0, tx_idx);
                                                        timeout = 500;
                                                        state = CONT_STATE.WAIT_FOR_ACK;
                                                    }
                                                    else
                                                    {
                                                        // Retries are used up. return_state runs next, and
                                                        // the load port's state may change so that unloads
                                                        // stay off while the tool is silent.
                                                        Logging.Log_cont(contStr, "NO REPLY Retries > 5.");
                                                        state = return_state;

                                                        //  MANUAL MODE transition here
                                                        if (contLP.state == LP_STATE.READY_FOR_UNLOAD_NO_VIB)
                                                        {
                                                            Logging.Log_cont(contStr, "In UNLOAD_NO_VIB state.");
                                                            // contLP.retries is set to 2 when the port enters
                                                            // READY_FOR_UNLOAD_NO_VIB below. The first two
                                                            // exhausted rounds count it down, and the third
                                                            // drops the port to STARTUP_2.
                                                            if (contLP.retries > 0)
                                                            {
                                                                contLP.retries--;
                                                                Logging.Log_cont(contStr, "  but retrying?");
                                                                MainScreen.UpdateMainLabel(contLP.contStatStr, "Lost contact with Vib Tool - E84 Unloads Disabled");
                                                                MainScreen.UpdateMainLabel(contLP.batStatStr, "Retrying in 10 seconds - Use Manual Mode to trouble-shoot");
                                                            }
                                                            else
                                                            {
                                                                contLP.state = LP_STATE.STARTUP_2;
                                                                Logging.Log_cont(contStr, "  now switched to LP_STARTUP_2");
                                                                MainScreen.UpdateMainLabel(contLP.contStatStr, " ");
                                                                MainScreen.UpdateMainLabel(contLP.batStatStr, " ");
                                                                MainScreen.UpdateMainLabel(contLP.promptStr, "Check Vib Tool Power...");
                                                            }

                                                        }

                                                        // Only a failed 166 status request while
                                                        // READY_FOR_UNLOAD moves the port to
                                                        // READY_FOR_UNLOAD_NO_VIB. The spc string formats to
                                                        // "ho  0 " with two spaces. The queued bytes form
                                                        // two 226 packets with parameters (0, 6) and (2,
                                                        // 13).
                                                        if (contLP.state == LP_STATE.READY_FOR_UNLOAD && tx_packet[7] == 166)
                                                        {
                                                            Logging.Log_cont(contStr, "Switched to UNLOAD_NO_VIB state.");
                                                            MainScreen.UpdateMainLabel(contLP.contStatStr, "Lost contact with Vib Tool - E84 Unloads Disabled");
                                                            MainScreen.UpdateMainLabel(contLP.batStatStr, "Retrying in 10 seconds - Use Manual Mode to trouble-shoot");
                                                            MainScreen.UpdateMainLabel(contLP.promptStr, "Check Vib Tool Power!");
                                                            contLP.state = LP_STATE.READY_FOR_UNLOAD_NO_VIB;
                                                            contLP.retries = 2;
                                                            tmp_cmd_str = string.Format("{0} 0 ", "ho ");
                                                            contLP.spc.QueueInsert(tmp_cmd_str);
                                                            Queue_Cont_Command(226);
                                                            Queue_Cont_Command(0);
                                                            Queue_Cont_Command(6);           // SEND_POWER_SETTINGS
                                                            Queue_Cont_Command(226);
                                                            Queue_Cont_Command(2);
                                                            Queue_Cont_Command(13);
                                                        }
                                                    }

                                                    break;

                                                // A status reply while in READY_FOR_UNLOAD_NO_VIB
                                                // restores unloads: "ho  1 " goes to spc and power
                                                // packets (1, 6) and (1, 13) are queued. The port
                                                // leaves NO_VIB here, so the similar block in
                                                // STATUS's 167 case does not fire for the same
                                                // reply.
                                                case 0xa7:              //  REPLY_GET_STATUS
                                                    radio_retries = 0;
                                                    state = return_state;
                                                    if (contLP.state == LP_STATE.READY_FOR_UNLOAD_NO_VIB)
                                                    {
                                                        tmp_cmd_str = string.Format("{0} 1 ", "ho ");
                                                        contLP.spc.QueueInsert(tmp_cmd_str);
                                                        Queue_Cont_Command(226);
                                                        Queue_Cont_Command(1);
                                                        Queue_Cont_Command(6);           // SEND_POWER_SETTINGS
                                                        Queue_Cont_Command(226);
                                                        Queue_Cont_Command(1);
                                                        Queue_Cont_Command(13);
                                                        MainScreen.UpdateMainLabel(contLP.promptStr, contStr + " Ready for Unload");
                                                        contLP.state = LP_STATE.READY_FOR_UNLOAD;
                                                    }

                                                    break;
                                                default:
                                                    // Any other reply code resets radio_retries and
                                                    // continues in return_state.
                                                    radio_retries = 0;
                                                    state = return_state;
                                                    break;
                                            }

                                        }
                                        else
                                        {
                                            // Bad checksum: a NAK goes out and collection restarts
                                            // from byte 0 with a longer 5000 count. This shares
                                            // the three retries with ACK failures and timeouts.
                                            retries++;
                                            if (retries < 3)
                                            {
                                                Logging.Log_cont(contStr, "CS test failed.  Sending NAK.");

                                                contLP.cont_port.Write(NewInfoCenterApp.Proc.nak_packet, 0, 1);
                                                state = CONT_STATE.WAIT_FOR_REPLY;
                                                timeout = 5000;
                                                rx_idx = 0;
                                            }
                                            else
                                            {
                                                Logging.Log_cont(contStr, "Giving up.");
                                                state = CONT_STATE.ERROR;
                                                radio_active = 0;
                                            }

                                        }

                                        break;
                                    }
                                }
                            }
                            else
                            {
                                //  ack timeout
                                if (timeout > 0)
                                    timeout--;
                                else
                                {
                                    // Out of time on a reply: how much arrived is logged, and the
                                    // frame is resent up to the shared retry limit. The state
                                    // stays WAIT_FOR_REPLY and rx_idx is not reset, so the ACK
                                    // byte for the resend lands in this buffer. At rx_idx 0 the
                                    // resync check drops it.
                                    if (rx_idx > 0)
                                    {
                                        Logging.Log_cont(contStr, string.Format("Partial RX ({0} bytes received)", rx_idx));
                                    }
                                    retries++;
                                    if (retries < 3)
                                    {
                                        Logging.Log_cont(contStr, "Timeout on Reply Code.");
                                        Thread.Sleep(100);
                                        Logging.Log_cont(contStr, "Re-Transmitting packet.");
                                        contLP.cont_port.Write(tx_packet, 0, tx_idx);
                                        timeout = 500;
                                    }
                                    else
                                    {
                                        Logging.Log_cont(contStr, "Giving up.");
                                        state = CONT_STATE.ERROR;
                                        radio_active = 0;
                                        break;
                                    }
                                }
                            }
                        }

                        break;

                    // The upload thread sets this when it terminates or fails. Proc returns
                    // directly, so "Thread exited" below is logged only when another thread clears
                    // processRunning.
                    case CONT_STATE.ABORT_THREAD:
                        Logging.Log_cont(contStr, "Thread exiting");
                        radio_active = 0;
                        processRunning = false;
                        return;

                }
            }

            Logging.Log_cont(contStr, "Thread exited");
        }

        /// <summary>
        /// Blocks until the other port's controller releases the radio, then claims it. Meanwhile
        /// radio_req is raised so that the other side's check_radio_req yields. It polls every 10
        /// ms with no time limit.
        /// </summary>
        private void Wait_for_lp_idle()
        {
            bool show_contr_que = true;
            if (contLP.otherLP.cont.radio_active != 0)
            {
                MainScreen.UpdateMainLabel(contLP.debugStatStr, "Waiting on " + contLP.otherLP.cont.contStr + " Radio Active");
                radio_req = 1;
                while (contLP.otherLP.cont.radio_active != 0)
                    Thread.Sleep(10);
                MainScreen.UpdateMainLabel(contLP.debugStatStr, " ");
            }
            radio_active = 1;
            radio_req = 0;
        }

        /// <summary>
        /// Yields to the other port when that port has requested the radio. It drops radio_active
        /// and radio_req and waits until the other side clears its request, which that side does
        /// when it claims the radio. It ends by raising radio_req so the Wait_for_lp_idle call that
        /// follows each use here can take the radio back.
        /// </summary>
        private void check_radio_req()
        {
            bool show_contr_que = true;
            if (contLP.otherLP.cont.radio_req != 0)
            {
                MainScreen.UpdateMainLabel(contLP.debugStatStr, "Passing to " + contLP.otherLP.cont.contStr + " Radio");
                radio_active = 0;
                radio_req = 0;
                while (contLP.otherLP.cont.radio_req != 0)
                    Thread.Sleep(10);
                MainScreen.UpdateMainLabel(contLP.debugStatStr, " ");
            }
            radio_req = 1;
        }


        /// <summary>
        /// Turns a 13-byte session packet into a stop request. Bytes 8 to 11, where the next page
        /// number goes, become 0xFF, and the checksum at 12 is recomputed over bytes 2 to 11 modulo
        /// 256. buf must be at least 13 bytes long.
        /// </summary>
        private void terminate_cmd(ref byte[] buf)
        {
            //  used to terminate rx/upload using normally decoded commands
            for (byte j = 8; j < 12; j++)
                buf[j] = 0xff;
            buf[12] = 0;
            for (byte j = 2; j <= 11; j++)
                buf[12] += buf[j];
        }

        /// <summary>
        /// Runs on its own thread and pulls a data file from the tool page by page through the
        /// controller. Each request sent from requeue_end_packet is answered by an ACK (step 2), a
        /// 255 (step 3), a length byte (step 4) and the body (step 5), and the body is then handled
        /// by its type (step 6). Data pages are written to upload_fname. After the last page or a
        /// forced stop, Process_file_closed converts the file. requeue_end_packet holds the next
        /// request to send, and other packets are copied over it to change that request.
        /// </summary>
        private void Upload_data_file()
        {
            BinaryWriter fp;
            string rx_file_type_string;

            byte[] ACK = { 0x08 };
            byte[] NAK = { 0x09 };
            // These packets take the channel and address at call time. Each ends with a checksum
            // slot left at 0 so that the loops below can add into it.
            byte[] resend_page_packet = { 0xFE, 0x08, contLP.channel, contLP.MAC_Address[0], contLP.MAC_Address[1], contLP.MAC_Address[2], contLP.MAC_Address[3], 0xD2, 0x01, 0x00 };
            byte[] send_page_packet = { 0xFE, 0x08, contLP.channel, contLP.MAC_Address[0], contLP.MAC_Address[1], contLP.MAC_Address[2], contLP.MAC_Address[3], 0xD2, 0x00, 0x00 };
            byte[] end_session_packet = { 0xFE, 0x0B, contLP.channel, contLP.MAC_Address[0], contLP.MAC_Address[1], contLP.MAC_Address[2], contLP.MAC_Address[3], 0xD5, 0x00, 0x00, 0x00, 0x00, 0x00 };
            byte[] last_page_response = { 0xfe, 0x2, 0x18, 0x18 };

            // Starts as command 196 with four '9' bytes and is resent after each failure.
            // Array.Copy later overwrites it with end_session_packet or send_page_packet.
            byte[] requeue_end_packet = { 0xFE, 0x0B, contLP.channel, contLP.MAC_Address[0], contLP.MAC_Address[1], contLP.MAC_Address[2], contLP.MAC_Address[3], 0xC4, 0x39, 0x39, 0x39, 0x39, 0x00 };           //  packet type 196

            byte[] tx_packet_str = new byte[150];
            byte[] new_start = { 0xF9 };
            byte[] end_start = { 0xF8 };

            byte[] ending = new byte[3];

            byte retries = 0;
            byte checksum;
            byte k;
            int timeout;
            // Local step number, 2 to 6, separate from this.state; this method writes this.state
            // only to stop Proc.
            byte state = 2;
            byte rx_byte_num = 0;
            byte data_packet_byte_num = 0;
            // Index where page data begins: 8 for verF above 6.25, where bytes 4 to 7 hold the
            // page number, and 4 otherwise.
            byte packet_type_offset = 0;
            // Counts data pages in a row that lack the end-marker byte; the marker checks in data
            // phase 3 and in the old layout use it.
            byte shutdown_ignore_cs_stop = 0;



            bool red_data = false;             // 0: time-domain data, 1: reduced (maintenance mode) data

            UInt32 pkt_num;
            byte temp_len = 0;

            // Start of the 4-byte page number in a newer-layout page.
            byte pkt_offset = 4;


            // Old-layout pages are matched against these strings in order, one per page, while
            // data_packet_num runs from 0 to 7.
            string[] header_txt_strings = {"Creator=", "Type=", "Amp. Thresh=", "Data:Struct", "Data:Prescale",
                            "Transform=\"Y", "Transform=\"Z", "\n\n" };


            pkt_num = 0;

            // Both are reset for this upload. data_packet_num then counts accepted pages, and
            // UPLOAD_DATA_2 reads both values.
            contLP.uploadStatus = 0;
            contLP.data_packet_num = 0;

            // CS setup
            for (k = 2; k <= resend_page_packet[1]; k++)
                resend_page_packet[resend_page_packet[1] + 1] += resend_page_packet[k];

            // Same rule as Send_Cont_buf: the sum of bytes 2 through the length byte, stored at
            // length + 1. resend_page_packet, with length 8, gets its sum at index 9.
            for (k = 2; k <= send_page_packet[1]; k++)
                send_page_packet[send_page_packet[1] + 1] += send_page_packet[k];

            for (k = 2; k <= end_session_packet[1]; k++)
                end_session_packet[end_session_packet[1] + 1] += end_session_packet[k];

            // The checksum byte is cleared before summing. The same clear-then-add pattern is used
            // whenever end_session_packet changes later.
            requeue_end_packet[requeue_end_packet[1] + 1] = 0;

            for (k = 2; k <= requeue_end_packet[1]; k++)
                requeue_end_packet[requeue_end_packet[1] + 1] += requeue_end_packet[k];

            //-- open file
            Logging.Log_cont(contStr + " RX File", "Start of Upload Routine.");
            Logging.Log_cont(contStr + " RX File", "  Attempting upload to: " + contLP.upload_fname);
            // FileMode.Create truncates any existing file. If File.Exists still reports it
            // missing, one more open is tried. After that, uploadStatus -1 and ABORT_THREAD stop
            // both threads.
            fp = new BinaryWriter(File.Open(contLP.upload_fname, FileMode.Create));
            if (!File.Exists(contLP.upload_fname))
            {
                Logging.Log_cont(contStr + " RX File", "    Retrying upload to: " + contLP.upload_fname);
                fp = new BinaryWriter(File.Open(contLP.upload_fname, FileMode.Create));
                if (!File.Exists(contLP.upload_fname))
                {
                    contLP.uploadStatus = -1;
                    this.state = CONT_STATE.ABORT_THREAD;
                    Logging.Log(contStr+" RX File - Process Upload Thread exiting");
                    return;
                }
            }
            //-- open file complete

            retries = 0;

            // Lock down Radio 
            Wait_for_lp_idle();

            //  initiate the download
            Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
            // The first request goes out only after the radio is claimed. Later resends repeat
            // check_radio_req and then Wait_for_lp_idle so the other port can use the radio
            // between pages.
            contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);

            timeout = 500;
            state = 2;

            if (contLP.verF > 6.25f)
                packet_type_offset = 8;
            else
                packet_type_offset = 4;

            // 2 tells UPLOAD_DATA_2 that pages are arriving.
            contLP.uploadStatus = 2;
            while (true)
            {
                switch (state)
                {

                    //-- ack from download initiation packet ----------
                    case 2:
                        // Waits for the ACK to the last request. A wrong byte triggers an
                        // immediate resend, and 500 empty reads trigger a resend after the
                        // shutdown check. After an ACK, step 3 gets 5000 reads.
                        if (readControllerPort(1, out rx_temp) == 1)
                        {
                            tmp_reply = rx_temp[0];
                            if (tmp_reply == 0x08)      //  ACK
                            {
                                retries = 0;
                                state = 3;

                                // wait longer here in case there are lockouts
                                timeout = 5000;
                            }
                            else
                            {
                                Logging.Log_cont(contStr + " RX File", string.Format("Received {0:X2} instead of ACK - resending packet.", tmp_reply));
                                check_radio_req();

                                Wait_for_lp_idle();

                                Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);
                            }
                        }
                        else
                        {
                            if (timeout > 0)
                                timeout--;
                            else
                            {
                                timeout = 500;
                                Logging.Log_cont(contStr + " RX File", "Timeout waiting for ACK.  Resending packet.");

                                // While shutting down, each retry path may switch
                                // requeue_end_packet to a terminate request. After more than five
                                // tries it closes the file and stops the controller thread, and the
                                // upload ends.
                                if (checkForShutdown(ref fp, ref retries, ref requeue_end_packet, ref end_session_packet))
                                    return;
                                check_radio_req();

                                Wait_for_lp_idle();
                                Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);
                            }
                        }

                        break;


                    //----- get packet reply ID from page packet -------
                    case 3:
                        // Skips bytes until a 255 starts the reply. 5000 empty reads request the
                        // page again.
                        if (readControllerPort(1, out rx_temp) == 1)
                        {
                            tmp_reply = rx_temp[0];
                            if (tmp_reply == 0xFF)        //  PACKET_REPLY_ID
                            {
                                tx_packet_str[0] = 0xFF;
                                state = 4;
                            }
                        }
                        else
                        {
                            if (timeout > 0)
                                timeout--;
                            else
                            {
                                timeout = 5000;
                                Logging.Log_cont(contStr + " RX File", "Timeout on reply packet.  Re-requesting page");

                                if (checkForShutdown(ref fp, ref retries, ref requeue_end_packet, ref end_session_packet))
                                    return;
                                check_radio_req();

                                Wait_for_lp_idle();
                                Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);
                            }
                        }

                        break;


                    //------- get count in packet
                    case 4:
                        // The length byte counts the rest of the frame, from type through
                        // checksum, so the whole frame is length + 2. Length 70 means 70 more
                        // bytes, stored from index 2, and a frame of 72.
                        if (readControllerPort(1, out rx_temp) == 1)
                        {
                            rx_byte_num = (byte)(rx_temp[0] + 2);

                            //wanderer sends 2 bytes extra overhead (ID and packet length)
                            temp_len = rx_temp[0];

                            tx_packet_str[1] = rx_temp[0];

                            state = 5;
                        }
                        else
                        {
                            if (timeout > 0)
                                timeout--;
                            else
                            {
                                timeout = 5000;
                                Logging.Log_cont(contStr + " RX File", "Timeout on reply packet.  Re-requesting page");

                                if (checkForShutdown(ref fp, ref retries, ref requeue_end_packet, ref end_session_packet))
                                    return;
                                check_radio_req();

                                Wait_for_lp_idle();
                                Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);
                            }
                        }

                        break;


                    //----- get the rest of the packet
                    case 5:

                        // The code waits until the whole body is buffered before reading it, so
                        // one Read call returns it all. Once the timeout runs out, the short read
                        // below requests the page again.
                        if ((contLP.cont_port.BytesToRead < temp_len) && (timeout > 0))
                        {
                            timeout--;

                            break;      //  switch()

                        }
                        else if (readControllerPort(temp_len, out rx_temp) == temp_len)
                        {
                            //-- starting on the length byte onward in tx_packet_str[],
                            //   copy the received bytes from rx_temp[]

                            Array.Copy(rx_temp, 0, tx_packet_str, 2, temp_len);

                            //-- checksum the packet from the packet type on, not including csum byte
                            checksum = 0;
                            // Sums indices 2 to length and compares the result with the byte at
                            // length + 1. With length 70 the sum covers indices 2 to 70 and the
                            // checksum sits at 71.
                            for (k = (byte)(2); k < rx_byte_num - 1; k++)
                            {
                                checksum += tx_packet_str[k];
                            }

                            //-- which is stored in the csum byte
                            if (checksum == tx_packet_str[rx_byte_num - 1])
                            {
                                // it's good, so send ACK, 
                                contLP.cont_port.Write(ACK, 0, 1);

                                // not in a radio comm process, so free it up
                                radio_active = 0;

                                // A good page resets retries, which also counts checkForShutdown's
                                // attempts.
                                retries = 0;

                                //-- and check new packet/vib tool command count, and see what packet type we have
                                if ((tx_packet_str[2] >= 0xF1) && (tx_packet_str[2] <= 0xFC))
                                {
                                    // Codes 0xF1 to 0xFC mean no page this time. The same request
                                    // is sent again at once, without the radio handover and
                                    // without going to step 6.
                                    Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                    contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);
                                    state = 2;
                                    break;
                                }
                                else
                                {
                                    // Prepares the next request before step 6 runs. Below firmware
                                    // 35 only the first ten bytes of end_session_packet (the
                                    // length of resend_page_packet) are copied, so the last three
                                    // bytes of requeue_end_packet keep their values. Firmware 41
                                    // gets 0xD2 in place of 0xD5 as the command.
                                    if (contLP.sdVer < 35)
                                    {
                                        //  use the short packet
                                        Array.Copy(end_session_packet, requeue_end_packet, resend_page_packet.Length);
                                    }
                                    else
                                    {
                                        if (contLP.sdVer == 41)
                                            end_session_packet[7] = 0xD2;
                                        Array.Copy(end_session_packet, requeue_end_packet, end_session_packet.Length);
                                    }
                                    state = 6;
                                }
                            }
                            else
                            {
                                // A bad checksum still gets an ACK, and the page is requested
                                // again with the unchanged request.
                                contLP.cont_port.Write(ACK, 0, 1);

                                Logging.Log_cont(contStr + " RX File", "Checksum mismatch - requesting page again.");

                                check_radio_req();

                                Wait_for_lp_idle();
                                Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);

                                state = 2;
                            }
                        }
                        else        //  did not bring in enough bytes from the port
                        {
                            // Fewer bytes than the length byte promised arrived, even after the
                            // wait, so the request is resent and the exchange starts over at step
                            // 2.
                            timeout = 5000;
                            Logging.Log_cont(contStr + " RX File", "Timeout on reply packet.  Re-requesting page");

                            if (checkForShutdown(ref fp, ref retries, ref requeue_end_packet, ref end_session_packet))
                                return;
                            check_radio_req();

                            Wait_for_lp_idle();
                            Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                            contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);
                        }

                        break;


                    // it's not a bad checksum, so see what the packet ID is
                    case 6:
                        // Type 0xC5 carries page data in a layout chosen by verF. 0xF1, 0xF2 and
                        // 0xFC mean no data, and 0xC6 ends the upload.
                        if (tx_packet_str[2] == 0xC5)
                        {
                            if (contLP.verF > 6.25f)
                            {
                                // we've got good data, so pack it to a file
                                temp_len = (byte)(tx_packet_str[3] - 4);

                                // Byte 3 counts the 4-byte page number plus the data, so 68 leaves
                                // 64 data bytes starting at index 8. BitConverter reads the number
                                // from bytes 4 to 7 in the machine's byte order.
                                pkt_num = BitConverter.ToUInt32(tx_packet_str, pkt_offset);
                                Logging.Log_cont(contStr + " RX File", string.Format("Received packet - {0}", pkt_num));

                                // A page number below the expected one is a repeat. It is dropped
                                // and the request is resent unchanged.
                                if (pkt_num < contLP.data_packet_num)
                                {
                                    Logging.Log_cont(contStr + " RX File", string.Format("Repeated packet received - {0}", pkt_num));

                                    if (checkForShutdown(ref fp, ref retries, ref requeue_end_packet, ref end_session_packet))
                                        return;
                                    check_radio_req();

                                    Wait_for_lp_idle();
                                    Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                    contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);

                                    state = 2;
                                    break;
                                }
                                else
                                {
                                    // Firmware 35 and up must deliver pages in order. A page after
                                    // a gap is dropped, and the unchanged request, which carries
                                    // the expected page number, is resent.
                                    if ((contLP.sdVer >= 35) && (pkt_num != contLP.data_packet_num))
                                    {
                                        Logging.Log_cont(contStr + " RX File", string.Format("Missed packet. Expecting {0}, received - {1}", contLP.data_packet_num, pkt_num));

                                        if (checkForShutdown(ref fp, ref retries, ref requeue_end_packet, ref end_session_packet))
                                            return;
                                        check_radio_req();

                                        Wait_for_lp_idle();
                                        Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                        contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);

                                        state = 2;
                                        break;

                                    }

                                    // data_packet_byte_num walks through the file: 0 finds the
                                    // data type, 1 the end of the header, 2 skips leading zeros
                                    // and 3 writes data. It only moves forward.
                                    switch (data_packet_byte_num)
                                    {
                                        //  this is the first packet to check for the data type, which we latch onto
                                        //      and then we use the latched value to determine when we are finished
                                        //      with the upload
                                        case 0:
                                            // The first page is written whole and then searched
                                            // for Type=. The three characters after Type= and one
                                            // more character decide the type: Type="Red gives Red,
                                            // reduced data and format 0xA1, and anything else
                                            // means raw data and 0xA0.
                                            fp.Write(tx_packet_str, packet_type_offset, temp_len);

                                            List<int> c_positions = ToolBox.IndexOfSequence(tx_packet_str, Encoding.ASCII.GetBytes("Type="), 0);
                                            if (c_positions.Count > 0)
                                            {
                                                string tmp_type_string = System.Text.Encoding.ASCII.GetString(tx_packet_str, c_positions[0] + 6, 3);
                                                if (tmp_type_string == "Red")
                                                {
                                                    red_data = true;
                                                    contLP.uploadFormat = 0xA1;
                                                    Logging.Log_cont(contStr + " RX File", "Data Type is Reduced.");
                                                }
                                                else
                                                {
                                                    red_data = false;
                                                    contLP.uploadFormat = 0xA0;
                                                    Logging.Log_cont(contStr + " RX File", "Data Type is RAW.");
                                                }

                                                data_packet_byte_num++;
                                            }
                                            else
                                            {
                                                // If Type= is still missing once pkt_num * temp_len
                                                // reaches 192 (page 3 at 64 bytes), the search stops
                                                // with uploadFormat 0xA1 and red_data left false.
                                                if ((pkt_num * temp_len) >= 192)
                                                {
                                                    Logging.Log_cont(contStr + " RX File", "Error - Data Type not found.");
                                                    contLP.uploadFormat = 0xA1;
                                                    data_packet_byte_num++;
                                                }
                                            }
                                            break;

                                        //  look for the '\n\n' sequence that denotes the end of the header
                                        //  this will always be before the end of the first batch of zeroes
                                        //  which appear before the first data
                                        case 1:
                                            // Searches for the blank line that ends the header;
                                            // ending[0] is the index just past it. If the blank
                                            // line starts at index 30, bytes 8 to 31 (24 bytes)
                                            // are written and the rest of the page is not.
                                            List<int> d_positions = ToolBox.IndexOfSequence(tx_packet_str, Encoding.ASCII.GetBytes("\n\n"), 0);
                                            if (d_positions.Count > 0)
                                            {
                                                ending[0] = (byte)(d_positions[0] + 2);
                                                fp.Write(tx_packet_str, packet_type_offset, ending[0] - packet_type_offset);
                                                //-- looking for header "\n\n"
                                                Logging.Log_cont(contStr + " RX File", "End of header found.");
                                                // A 64-byte page skips phase 2 and goes straight to
                                                // 3; any other length goes on to phase 2.
                                                data_packet_byte_num++;

                                                //  if this is a page zero from a new data packet, go
                                                //      back into the loop and pick up the first few zeroes
                                                if (temp_len == 64)
                                                    data_packet_byte_num++;
                                            }
                                            else
                                            {
                                                // Header end not found yet, so the whole page is
                                                // written. Once 512 bytes are reached (page 8 at 64
                                                // bytes), phase 3 starts anyway.
                                                fp.Write(tx_packet_str, packet_type_offset, temp_len);
                                                if ((pkt_num * temp_len) >= 512)
                                                {
                                                    Logging.Log_cont(contStr + " RX File", "End of header not found.");
                                                    data_packet_byte_num = 3;
                                                }
                                            }
                                            break;

                                        //  overlaid with the data_packet_byte_num == 1 case, so watch out for
                                        //      modifications here!
                                        case 2:
                                            // data starts with zeroes, so skip til we get to non-zero data
                                            k = packet_type_offset;
                                            while ((k < packet_type_offset + temp_len) && (tx_packet_str[k] == 0)) k++;
                                            // If the packet is all zeros, writing restarts from
                                            // the start of the data.
                                            if (k >= packet_type_offset + temp_len) k = packet_type_offset;
                                            // Example: 64 data bytes whose first 10 are zero are
                                            // written from index 18, which is 54 bytes.
                                            fp.Write(tx_packet_str, k, packet_type_offset + temp_len - k);
                                            //-- looking for zeros
                                            Logging.Log_cont(contStr + " RX File", "End of zero padding.");
                                            data_packet_byte_num = 3;
                                            break;

                                        //  write the data to the file
                                        case 3:
                                            // and see if the data has an early ending
                                            if (!red_data)
                                            {
                                                // Raw data expects a 0xF9 byte somewhere in the page
                                                // buffer. The search covers all 150 bytes of
                                                // tx_packet_str, including header bytes and
                                                // leftovers from longer pages. The second page in a
                                                // row without one stops the upload, and a page with
                                                // one resets the count.
                                                if (Array.IndexOf(tx_packet_str, (byte)0xF9) == -1)
                                                {
                                                    if ((shutdown_ignore_cs_stop = (byte)(shutdown_ignore_cs_stop + 1)) > 1)
                                                    {
                                                        // The stop request goes out, the file is closed and
                                                        // converted, and ABORT_THREAD ends Proc as well. The
                                                        // page that triggered the stop is not written.
                                                        terminate_cmd(ref end_session_packet);
                                                        Array.Copy(end_session_packet, requeue_end_packet, end_session_packet.Length);

                                                        Logging.Log_cont(contStr + " RX File", "Terminating upload due to improperly closed data file.");

                                                        check_radio_req();

                                                        Wait_for_lp_idle();

                                                        Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                                        contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);

                                                        contLP.cont_port.BaseStream.Flush();

                                                        Process_file_closed(ref fp, out rx_file_type_string, red_data);

                                                        this.state = CONT_STATE.ABORT_THREAD;
                                                        return;
                                                    }
                                                }
                                                else
                                                    shutdown_ignore_cs_stop = 0;
                                            }
                                            else
                                            {
                                                // Reduced data looks for 0xF8 and allows two misses;
                                                // the third page in a row without it stops the
                                                // upload.
                                                if (Array.IndexOf(tx_packet_str, (byte)0xF8) == -1)
                                                {
                                                    if ((shutdown_ignore_cs_stop = (byte)(shutdown_ignore_cs_stop + 1)) > 2)
                                                    {
                                                        terminate_cmd(ref end_session_packet);
                                                        Array.Copy(end_session_packet, requeue_end_packet, end_session_packet.Length);

                                                        Logging.Log_cont(contStr + " RX File", "Terminating upload due to improperly closed data file.");

                                                        check_radio_req();

                                                        Wait_for_lp_idle();

                                                        Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                                        contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);

                                                        contLP.cont_port.BaseStream.Flush();

                                                        Process_file_closed(ref fp, out rx_file_type_string, red_data);

                                                        this.state = CONT_STATE.ABORT_THREAD;
                                                        return;
                                                    }
                                                }
                                                else
                                                    shutdown_ignore_cs_stop = 0;
                                            }
                                            fp.Write(tx_packet_str, packet_type_offset, temp_len);
                                            break;
                                    }

                                    // Counts every accepted page, written or not. The count is
                                    // also the page number that the next request asks for.
                                    contLP.data_packet_num++;

                                    // needed to abort packet download and kick out to pkt 198
                                    if (contLP.sdVer >= 35)
                                    {
                                        // Writes the next page number high byte first into bytes 8
                                        // to 11 and recomputes the checksum, so 300 becomes 00 00
                                        // 01 2C.
                                        end_session_packet[8] = (byte)((contLP.data_packet_num & 0xff000000) >> 24);
                                        end_session_packet[9] = (byte)((contLP.data_packet_num & 0x00ff0000) >> 16);
                                        end_session_packet[10] = (byte)((contLP.data_packet_num & 0x0000ff00) >> 8);
                                        end_session_packet[11] = (byte)(contLP.data_packet_num & 0x000000ff);

                                        end_session_packet[end_session_packet[1] + 1] = 0;

                                        for (k = 2; k <= end_session_packet[1]; k++)
                                            end_session_packet[end_session_packet[1] + 1] += end_session_packet[k];

                                        Array.Copy(end_session_packet, requeue_end_packet, end_session_packet.Length);
                                    }

                                    check_radio_req();

                                    Wait_for_lp_idle();

                                    // During SHUTDOWN_0 the request just built is replaced by a
                                    // stop request.
                                    if (contLP.state == LP_STATE.SHUTDOWN_0)
                                    {
                                        terminate_cmd(ref end_session_packet);
                                        Array.Copy(end_session_packet, requeue_end_packet, end_session_packet.Length);
                                        Logging.Log_cont(contStr + " RX File", "Shutdown in progress - terminating upload.");
                                    }

                                    Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                    contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);
                                    state = 2;

                                }
                            }
                            else
                            {
                                // Old layout: SHUTDOWN_0 closes the file without converting it,
                                // marks the port SHUTDOWN and ends both threads.
                                if (contLP.state == LP_STATE.SHUTDOWN_0)
                                {
                                    Logging.Log_cont(contStr + " RX File", "Shutdown in progress - closing file.");
                                    fp.Close();
                                    contLP.state = LP_STATE.SHUTDOWN;
                                    this.state = CONT_STATE.ABORT_THREAD;
                                    return;
                                }

                                // In this layout byte 3 is the data length itself, with no page
                                // number to subtract.
                                temp_len = tx_packet_str[3];

                                // Pages 0 to 6 must each contain their own header string. A page
                                // without it is neither written nor counted, so the same string is
                                // looked for in the next page.
                                if (contLP.data_packet_num < 7)
                                {
                                    List<int> bset = ToolBox.IndexOfSequence(tx_packet_str, Encoding.ASCII.GetBytes(header_txt_strings[contLP.data_packet_num]), 0);
                                    if (bset.Count > 0)
                                    {
                                        // log the data
                                        if (contLP.data_packet_num == 1)
                                        {
                                            // On the Type= page the data type is decided just as
                                            // in the newer layout.
                                            List<int> xy_positions = ToolBox.IndexOfSequence(tx_packet_str, Encoding.ASCII.GetBytes("Type="), 0);
                                            if (xy_positions.Count > 0)
                                            {
                                                string tmp_type_string = System.Text.Encoding.ASCII.GetString(tx_packet_str, xy_positions[0] + 6, 3);
                                                if (tmp_type_string == "Red")
                                                {
                                                    red_data = true;
                                                    contLP.uploadFormat = 0xA1;
                                                    Logging.Log_cont(contStr + " RX File", "Data Type is Reduced.");
                                                }
                                                else
                                                {
                                                    red_data = false;
                                                    contLP.uploadFormat = 0xA0;
                                                    Logging.Log_cont(contStr + " RX File", "Data Type is RAW.");
                                                }
                                            }
                                        }
                                        fp.Write(tx_packet_str, packet_type_offset, temp_len);
                                        contLP.data_packet_num += 1;
                                    }
                                }

                                // special case for next data packet, adds 2 bytes
                                else if (contLP.data_packet_num == 7)
                                {
                                    // Page 7 ends the header. Bytes up to two past the blank line
                                    // are written, and the count advances only when the blank line
                                    // is found. Otherwise the page is written whole and the blank
                                    // line is looked for again in the next page.
                                    List<int> bset = ToolBox.IndexOfSequence(tx_packet_str, Encoding.ASCII.GetBytes(header_txt_strings[contLP.data_packet_num]), 0);
                                    if (bset.Count > 0)
                                    {
                                        contLP.data_packet_num++;
                                        ending[0] = (byte)(bset[0] + 2);

                                        fp.Write(tx_packet_str, packet_type_offset, ending[0] - packet_type_offset);
                                    }
                                    else
                                    {
                                        Logging.Log_cont(contStr + " RX File", "End of header not found.");
                                        fp.Write(tx_packet_str, packet_type_offset, temp_len);
                                    }
                                }

                                // once data has begun
                                else
                                {
                                    // and see if the data has an early ending
                                    if (!red_data)
                                    {
                                        // Same end-marker checks as in phase 3 of the newer
                                        // layout.
                                        if (Array.IndexOf(tx_packet_str, (byte)0xF9) == -1)
                                        {
                                            if ((shutdown_ignore_cs_stop = (byte)(shutdown_ignore_cs_stop + 1)) > 1)
                                            {
                                                terminate_cmd(ref end_session_packet);
                                                Array.Copy(end_session_packet, requeue_end_packet, end_session_packet.Length);

                                                Logging.Log_cont(contStr + " RX File", "Terminating upload due to improperly closed data file.");

                                                check_radio_req();

                                                Wait_for_lp_idle();

                                                Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                                contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);

                                                contLP.cont_port.BaseStream.Flush();

                                                Process_file_closed(ref fp, out rx_file_type_string, red_data);
                                                this.state = CONT_STATE.ABORT_THREAD;
                                                return;
                                            }
                                        }
                                        else
                                            shutdown_ignore_cs_stop = 0;
                                    }
                                    else
                                    {
                                        if (Array.IndexOf(tx_packet_str, (byte)0xF8) == -1)
                                        {
                                            if ((shutdown_ignore_cs_stop = (byte)(shutdown_ignore_cs_stop + 1)) > 2)
                                            {
                                                terminate_cmd(ref end_session_packet);
                                                Array.Copy(end_session_packet, requeue_end_packet, end_session_packet.Length);

                                                Logging.Log_cont(contStr + " RX File", "Terminating upload due to improperly closed data file.");

                                                check_radio_req();

                                                Wait_for_lp_idle();

                                                Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                                contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);

                                                contLP.cont_port.BaseStream.Flush();

                                                Process_file_closed(ref fp, out rx_file_type_string, red_data);
                                                this.state = CONT_STATE.ABORT_THREAD;
                                                return;
                                            }
                                        }
                                        else
                                            shutdown_ignore_cs_stop = 0;
                                    }
                                    fp.Write(tx_packet_str, packet_type_offset, temp_len);

                                    contLP.data_packet_num += 1;
                                }

                                // let the data flow again
                                Array.Copy(end_session_packet, requeue_end_packet, resend_page_packet.Length);

                                // The next request is the first ten bytes of end_session_packet
                                // copied over requeue_end_packet, and the radio handover comes
                                // before it is sent.
                                check_radio_req();

                                Wait_for_lp_idle();

                                if (contLP.state == LP_STATE.SHUTDOWN)
                                {
                                    Logging.Log_cont(contStr + " RX File", "Shutdown in progress - closing file.");
                                    fp.Close();
                                }
                                Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                                contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);
                                state = 2;
                            }
                        }
                        // no data received, request a page from current packet
                        else if (
                            (tx_packet_str[2] == 0xFC) ||
                            (tx_packet_str[2] == 0xF1) ||
                            (tx_packet_str[2] == 0xF2)
                            )
                        {
                            // No-data reply. Firmware at 6.25 or below switches the request to
                            // send_page_packet (command 0xD2, parameter 0). Newer firmware keeps
                            // the current request unless SHUTDOWN_0 turns it into a stop.
                            Logging.Log_cont(contStr + " RX File", string.Format("No response ({0:X2}) - requesting page {1} again.", tx_packet_str[2], contLP.data_packet_num));

                            if (contLP.verF <= 6.25f)
                            {
                                Array.Copy(send_page_packet, requeue_end_packet, send_page_packet.Length);
                            }
                            // new page, reset because the next packet could be variable length
                            else
                            {
                                if (contLP.state == LP_STATE.SHUTDOWN_0)
                                {
                                    terminate_cmd(ref end_session_packet);
                                    Array.Copy(end_session_packet, requeue_end_packet, end_session_packet.Length);
                                    Logging.Log_cont(contStr + " RX File", "Shutdown in progress - terminating upload.");
                                }
                            }

                            check_radio_req();

                            Wait_for_lp_idle();

                            Logging.Log_packet(contStr, "TX", requeue_end_packet, requeue_end_packet.Length);
                            contLP.cont_port.Write(requeue_end_packet, 0, requeue_end_packet.Length);
                            state = 2;

                            retries++;
                        }
                        else if (tx_packet_str[2] == 0xC6)
                        {
                            // 0xC6 ends the upload: the file is closed and converted, and
                            // uploadStatus carries the result. this.state is left alone, so Proc
                            // stays in UPLOAD_DATA_2 to read that result.
                            Logging.Log_cont(contStr, string.Format("Number of packets received - {0}", pkt_num));
                            Process_file_closed(ref fp, out rx_file_type_string, red_data);
                            return;
                        }
                        break;

                }
            }

        }



        /// <summary>
        /// Handles a retry during SHUTDOWN_0. After more than five tries it closes the file, marks
        /// the load port SHUTDOWN and stops the controller thread. Otherwise it copies a terminate
        /// request into the resend buffer. The parameter names do not match the arguments passed
        /// in; the first array is the target and the second is the source. Returns true once it has
        /// closed the file, so the upload must end.
        /// </summary>
        private bool checkForShutdown(ref BinaryWriter fp, ref byte retries, ref byte[] tx_packet_str, ref byte[] send_page_packet)
        {
            if (contLP.state == LP_STATE.SHUTDOWN_0)
            {
                // retries is the upload's own counter, reset on each ACK and each good page.
                // During SHUTDOWN_0, calls one to five turn the request into a stop request, and
                // the sixth call since the last reset closes the file.
                if (++retries > 5)
                {
                    try
                    {
                        fp.Close();
                    }
                    catch
                    {
                    }
                    contLP.state = LP_STATE.SHUTDOWN;
                    state = CONT_STATE.ABORT_THREAD;
                    return true;
                }
                else
                {
                    terminate_cmd(ref send_page_packet);

                    Array.Copy(send_page_packet, tx_packet_str, send_page_packet.Length);
                    Logging.Log_cont(contStr + " RX File", "Shutdown in progress - terminating upload.");

                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Closes the upload file and runs the conversion chain, leaving the outcome in
        /// uploadStatus for UPLOAD_DATA_2. Each step's return value replaces uploadStatus, and the
        /// next step runs only while that value is positive. Raw data goes through
        /// Write_raw_data_file and Reduce_data_file, and reduced data through
        /// Create_reduced_data_file. Both then write the CSV file and the File_Ready flag. A fully
        /// positive chain ends as 1; the first zero or negative result is kept.
        /// </summary>
        private void Process_file_closed(ref BinaryWriter fp, out string rxStr, bool isRed)
        {
            // Releases the radio first, since the page exchange is over.
            radio_active = 0;

            Logging.Log_cont(contStr + " RX File", "EOF Received - closing file.");
            try
            {
                fp.Close();
            }
            catch
            {
            }

            //  determine file type from the fcn we use to create the CSV files
            byte fileType = DataProc.Determine_tag_type(contLP.upload_fname, out rxStr);

            Logging.Log_cont(contStr + " RX File", string.Format("File Type Determined: {0:X2} - {1}", fileType, rxStr));

            // 3 stays visible while Write_raw_data_file or Create_reduced_data_file runs.
            // UPLOAD_DATA_2 may change it to 10 in the meantime, and the step's result replaces it
            // either way.
            contLP.uploadStatus = 3;

            if (!isRed)
            {
                Logging.Log_cont(contStr + " RX File", "File contains Time Domain Data");
                contLP.uploadStatus = DataFile.Write_raw_data_file(contLP.upload_fname, rxStr, fileType, contLP.lpNum, false);

                // The reduction reads the port's own dat file name, newLp1DatFileName for port 1
                // and newLp2DatFileName otherwise, rather than upload_fname.
                if (contLP.uploadStatus > 0)
                    contLP.uploadStatus = DataProc.Reduce_data_file(contLP.lpNum == 1 ? NewInfoCenterApp.Proc.newLp1DatFileName : NewInfoCenterApp.Proc.newLp2DatFileName, rxStr, contLP.lpStr, fileType, contLP.lpNum);      // does a curvefit for Reduced data
            }
            else
            {
                Logging.Log_cont(contStr + " RX File", "File contains Maintenance Mode Data");
                contLP.uploadStatus = DataFile.Create_reduced_data_file(contLP.upload_fname, rxStr, fileType, contLP.lpNum);        // no curvefit, since this data has already been reduced
            }

            if (contLP.uploadStatus > 0)
                contLP.uploadStatus = DataFile.Write_csv_data_file(fileType, contLP.lpStr, contLP.lpNum);

            if (contLP.uploadStatus > 0)
                contLP.uploadStatus = Create_data_available_flag();

            if (contLP.uploadStatus > 0)
                contLP.uploadStatus = 1;

            // A shutdown requested during the upload is completed here.
            if (contLP.state == LP_STATE.SHUTDOWN_0)
                contLP.state = LP_STATE.SHUTDOWN;

        }

        /// <summary>
        /// Creates the port's serial link and opens it at 125000 baud, 8 data bits, no parity, one
        /// stop bit and no handshake. A ReadTimeout of 1 ms makes each read return quickly when the
        /// line is idle, which the countdowns in Proc and Upload_data_file count on. Writes wait
        /// without limit. On failure state becomes ERROR and false is returned. SerialPort.Open
        /// throws when it cannot open the port, and the catch handles that.
        /// </summary>
        public bool initComPort()
        {
            //  serial port init
            contLP.cont_port = new System.IO.Ports.SerialPort();

            //  open the port
            contLP.cont_port.PortName = portStr;
            contLP.cont_port.BaudRate = 125000;
            contLP.cont_port.Parity = System.IO.Ports.Parity.None;
            contLP.cont_port.DataBits = 8;
            contLP.cont_port.StopBits = System.IO.Ports.StopBits.One;
            contLP.cont_port.Handshake = System.IO.Ports.Handshake.None;
            contLP.cont_port.ReadTimeout = 1;
            contLP.cont_port.WriteTimeout = -1;

            try
            {
                contLP.cont_port.Open();
                // Checked twice, with a 100 ms pause, before giving up.
                if (!contLP.cont_port.IsOpen)
                {

                    // try one more time
                    Thread.Sleep(100);
                    contLP.cont_port.Open();

                    if (!contLP.cont_port.IsOpen)
                    {
                        state = CONT_STATE.ERROR;
                        Logging.Log(contLP.lpStr + " Failed to open Controller Port.");
                        return false;
                    }
                }
                Logging.Log(contStr + " COM Port Openned : " + portStr);
                return true;
            }
            catch (Exception e)
            {
                state = CONT_STATE.ERROR;
                Logging.Log(contLP.lpStr + " Failed to open Controller Port. " + e.ToString());
                return false;
            }

        }

        /// <summary>
        /// Writes File_Ready.txt in the port's CSV folder, holding one byte in BinaryWriter's form
        /// of true. It returns 8 in both branches, which keeps Process_file_closed's chain
        /// positive.
        /// </summary>
        private int Create_data_available_flag()
        {
            BinaryWriter fp;
            string rxStr;

            //  open the file
            rxStr = Path.Combine(Configuration.config.csvPath, contLP.lpStr, "File_Ready.txt");
            fp = new BinaryWriter(File.Open(rxStr, FileMode.Create));

            if (File.Exists(rxStr))
            {
                fp.Write(true);
                fp.Close();
            }
            else
            {
                Logging.Log(string.Format("Failed to create Data Available file: {0}",rxStr));
            }

            return 8;
        }

        /// <summary>
        /// Returns true once File_Ready.txt is gone from the port's CSV folder. While the flag from
        /// Create_data_available_flag exists, it returns false.
        /// </summary>
        public bool DataOffloaded()
        {
            string dirStr;

            dirStr = Path.Combine(Configuration.config.csvPath, contLP.lpStr, "File_Ready.txt");

            if (File.Exists(dirStr))
                return false;           //  data hasn't been offloaded
            else
                return true;

        }

        /// <summary>
        /// Adds one byte, either a command or a parameter, so a whole command takes one call per
        /// byte: 226, then its two parameters. IDLE and MORE_TO_SEND run the same code in Proc.
        /// </summary>
        public void Queue_Cont_Command(byte data)
        {
            QueueInsert(data);

            if (state == CONT_STATE.IDLE)
                state = CONT_STATE.MORE_TO_SEND;

            return;
        }

        /// <summary>
        /// Finishes and sends the frame in tx_packet. Callers put in byte 1 the number of bytes
        /// from index 2 through the last parameter. This adds 1 for the checksum, stores the byte
        /// sum of indices 2 to the new length at length + 1, and writes length + 2 bytes. A lock
        /// packet with length 6 becomes length 7, with its checksum at 8 and 9 bytes sent. It also
        /// resets retries, starts a 500-read ACK wait and records rState for the reply.
        /// </summary>
        public void Send_Cont_buf(CONT_STATE rState)
        {
            byte cs_tmp;

            Byte cmd_type = (byte)(tx_packet[7]);

            retries = 0;

            tx_packet[1] += 1;

            tx_idx = tx_packet[1];

            tx_packet[tx_idx + 1] = 0;

            for (byte j = 2; j <= tx_idx; j++)
                tx_packet[tx_idx + 1] += tx_packet[j];

            tx_idx += 2;

            bool show_contr_que = true;

            if (cmd_type != (byte)225)
                Logging.Log_packet(contStr, "TX", tx_packet, tx_idx);

            contLP.cont_port.Write(tx_packet, 0, tx_idx);
            timeout = 500;

            return_state = rState;

            state = CONT_STATE.WAIT_FOR_ACK;
        }

        /// <summary>
        /// Reads up to len bytes into a new array of len + 1 bytes with byte 0 preset to 0, and
        /// returns the count read. A read timeout and any other exception both return 0, and only
        /// the other exceptions are logged. Callers compare the count with len, because a read can
        /// return fewer bytes.
        /// </summary>
        private int readControllerPort(int len, out byte[] buf)
        {
            int ret = 0;

            buf = new byte[len + 1];
            buf[0] = 0;
            try
            {
                ret = contLP.cont_port.Read(buf, 0, len);

                return ret;

            }
            catch (TimeoutException)
            {
                return 0;
            }
            catch (Exception e)
            {
                Logging.Log(state.ToString() + " Non-timeout exception on controller receive.  Exception details: " + e.ToString());
                return 0;
            }
        }
    }
}

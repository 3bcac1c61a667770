/*
 * Runs the serial link to one load port's SPC controller on its own thread. Callers queue command
 * strings with QueueInsert, which appends a byte-sum LRC and CR LF. Proc drains the queue one
 * packet at a time and waits for each reply before sending the next. Waiting input is checked
 * before each send, so unsolicited event lines are read between commands. readSPCPort assembles
 * one newline-terminated line, and CheckResponse splits it, updates the shared status fields and
 * returns 0, 1 or 2 to steer the state machine. initComPort must create the port on the LoadPort
 * before Proc leaves INITIALIZE, because the IDLE path reads that port directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.Collections.Concurrent;
using System.Globalization;
using System.Windows.Forms;


namespace NewInfoCenterApp
{
    public class SPC
    {
        /// <summary>
        /// Loop flag for Proc, volatile so that a value written by another thread is seen by the
        /// loop; Proc sets it true on entry and false in ABORT_THREAD.
        /// </summary>
        public volatile bool processRunning = false;
        public Thread processSPCThread;
        /// <summary>
        /// Drives Proc. QueueInsert moves IDLE to MORE_TO_SEND, but nothing in this class moves the
        /// machine out of INITIALIZE or ERROR, so packets queued in those states stay waiting.
        /// </summary>
        public SPC_STATE state;
        public SPC_STATE return_state;

        /// <summary>
        /// Set when retries are exhausted or when CheckResponse rejects a line; nothing in this
        /// class clears it.
        /// </summary>
        public bool in_err;
        /// <summary>
        /// Status or error code from the last parsed line, kept by the rule in CheckResponse and
        /// formatted by BuildSPCErrorMsg.
        /// </summary>
        public byte err;
        /// <summary>
        /// Parameter 1 of the most recent status event line.
        /// </summary>
        public byte cycle_state;
        /// <summary>
        /// Sensor bit byte (see the SPC_Constants masks), replaced by aux-change events and by the
        /// second parameter of an rdsens reply.
        /// </summary>
        public byte foup_sensors;
        /// <summary>
        /// These three come from an rde84 reply: inputs from parameter 1, outputs from parameter 2
        /// and control from parameter 3.
        /// </summary>
        public byte e84_inputs;
        public byte e84_outputs;
        public byte e84_ctrl;
        public byte dbg_in;
        public byte dbg_out;
        public byte dbg_ctrl;

        private LoadPort spcLP;
        private string spcStr;
        private byte rx_idx;
        private byte tx_idx;
        /// <summary>
        /// Retransmissions already made for tx_packet; reset for each new packet and on giving up.
        /// </summary>
        private byte retries;

        private string cmd;
        /// <summary>
        /// Three version bytes taken from a ver reply.
        /// </summary>
        private byte[] ver = new byte[3];
        /// <summary>
        /// Packet last taken from the queue, kept so that WAIT_FOR_RESPONSE can retransmit it
        /// unchanged.
        /// </summary>
        private string tx_packet;
        private string rx_packet;
        private string rx_temp;

        /// <summary>
        /// First and second parameters of the last parsed line, 0 when absent or not hex; they also
        /// appear in BuildSPCErrorMsg text.
        /// </summary>
        private byte parm1;
        private byte parm2;
        private int timeout;

        private string portStr;
        /// <summary>
        /// Main-screen label for this load port's E84 status, which receives the timeout message.
        /// </summary>
        private Label e84StatStr;

        //Queue of packets to send to the SPC
        public ConcurrentQueue<string> tx_que = new ConcurrentQueue<string>();

        //SPC constructor
        public SPC(LoadPort l)
        {
            spcLP = l;
            spcStr = "SPC " + spcLP.lpStr;
            state = SPC_STATE.INITIALIZE;

            // Only lpNum 1 and 2 pick a port name and label; any other number leaves portStr and
            // e84StatStr null.
            switch (l.lpNum)
            {
                case 1:
                    portStr = Configuration.config.lp1_spc_port;
                    e84StatStr = Program.mainScreen.LP1e84StatStr;
                    break;
                case 2:
                    portStr = Configuration.config.lp2_spc_port;
                    e84StatStr = Program.mainScreen.LP2e84StatStr;
                    break;
            }

        }

        //Queue the cmd/response to be sent - stores string in the concurrentQueue
        public void QueueInsert(string s)
        {
            //Calculate the LRC
            byte lrc = 0;
            // The LRC is the sum of the ASCII bytes wrapped to 8 bits. For "ping " the bytes give
            // 112+105+110+103+32 = 462, and 462 - 256 = 206, so the queued string is "ping CE"
            // followed by CR LF.
            byte[] byteArray = Encoding.ASCII.GetBytes(s);
            for (int i = 0; i < byteArray.Length; i++)
                lrc += byteArray[i];

            string tx_str;
            // {0:X} adds no leading zero, so a sum below 0x10 gives a single hex digit.
            tx_str = s + String.Format("{0:X}", lrc) + "\r\n";
            tx_que.Enqueue(tx_str);
            // Only an IDLE machine is nudged; in INITIALIZE, WAIT_FOR_RESPONSE or ERROR the packet
            // simply waits in the queue.
            if (state == SPC_STATE.IDLE)
                state = SPC_STATE.MORE_TO_SEND;
        }

        //Remove a packet from the queue
        public bool QueueRemove(out string s)
        {
            // Count is checked first so that an empty queue yields an empty string rather than the
            // null that a failed TryDequeue leaves.
            if (tx_que.Count > 0)
            {
                return tx_que.TryDequeue(out s);
            } else
            {
                s = "";
                return false;
            }
        }

        //Process to handle SPC protocol - runs on a thread
        public void Proc(MainScreen f)
        {
            byte[] cs = new byte[2];

            //If thread name not set, create a name
            if (Thread.CurrentThread.Name == null)
                Thread.CurrentThread.Name = this.spcStr + "Thread";

            processRunning = true;
            while (processRunning)
            {
                switch (state)
                {
                    //Wait for State machine to process
                    case SPC_STATE.INITIALIZE:
                        break;


                    //Send something or wait around for the RX port to light up
                    case SPC_STATE.IDLE:
                    // IDLE and MORE_TO_SEND share one path. Pending input wins over sending, so an
                    // event line is consumed before a new command goes out.
                    case SPC_STATE.MORE_TO_SEND:

                        //check RX if there's something there, go to RX_Event
                        if (spcLP.spc_port.BytesToRead > 0)
                        {
                            timeout = SPC_Constants.TIMEOUT;
                            state = SPC_STATE.RX_EVENT;
                            // readSPCPort leaves ReadTimeout at 1 ms, so every path that expects a
                            // line restores the SLEEP_PERIOD per-byte wait first.
                            spcLP.spc_port.ReadTimeout = SPC_Constants.SLEEP_PERIOD; 
                        }
                        else if (QueueRemove(out tx_packet))
                        {
                            // A new packet starts with a fresh retry count.
                            retries = 0;
                            Logging.Log_spc(spcStr, "TX", tx_packet);

                            try
                            {
                                rx_packet = "";
                                spcLP.spc_port.Write(tx_packet);
                            }
                            catch (Exception e)
                            {
                                Logging.Log(spcStr + " Write port failure. " + e.ToString());
                            }
                            // The state moves on even after a failed write, so the retry path in
                            // WAIT_FOR_RESPONSE covers that failure too.
                            state = SPC_STATE.WAIT_FOR_RESPONSE;
                            timeout = SPC_Constants.TIMEOUT;
                            spcLP.spc_port.ReadTimeout = SPC_Constants.SLEEP_PERIOD; 
                        }
                        else
                        {
                            state = SPC_STATE.IDLE;
                            Thread.Sleep(SPC_Constants.SLEEP_PERIOD);
                        }

                        break;

                    //Error state, timer exceeded, or comm port problem
                    case SPC_STATE.ERROR:
                        Thread.Sleep(SPC_Constants.SLEEP_PERIOD);
                        break;

                    // we've sent something, now wait for a reply
                    case SPC_STATE.WAIT_FOR_RESPONSE:

                        rx_packet = "";
                        rx_packet = readSPCPort();

                        // An empty string means a read timeout or read error. With retries at 0
                        // after a send, the first two empty reads retransmit (retries becomes 1,
                        // then 2) and the third fails retries++ < 2. A packet therefore goes out
                        // at most three times before the machine stops in ERROR.
                        if (rx_packet == "")
                        {
                            //check if it's time to resend or set error
                            if (retries++ < 2)
                            {
                                Logging.Log(spcStr + " Re-Transmitting packet.");
                                try
                                {
                                    spcLP.spc_port.Write(tx_packet);    //re-transmit
                                }
                                catch (Exception e)
                                {
                                    Logging.Log(spcStr + " Write port failure. " + e.ToString());
                                }
                                rx_packet = "";
                                spcLP.spc_port.ReadTimeout = SPC_Constants.SLEEP_PERIOD; 
                                timeout = SPC_Constants.TIMEOUT;
                                state = SPC_STATE.WAIT_FOR_RESPONSE;
                            }
                            else
                            {
                                // ERROR only sleeps, so after giving up the rest of the queue is
                                // not sent.
                                retries = 0;
                                in_err = true;
                                Logging.Log(spcStr + " Giving up.");
                                state = SPC_STATE.ERROR;
                                MainScreen.UpdateMainLabel(e84StatStr, "Timeout on SPC Command");
                            }
                        }
                        else
                        {
                            // Case 0 also returns to MORE_TO_SEND, so a rejected packet is dropped
                            // rather than resent; CheckResponse returns no value besides 0, 1 and
                            // 2.
                            switch (CheckResponse())
                            {
                                case 0:             //comm error, give up on this packet
                                    in_err = true;
                                    state = SPC_STATE.MORE_TO_SEND;
                                    break;
                                case 1:             //good reply, check the queue and decide how to get state to MORE_TO_SEND or IDLE
                                    state = SPC_STATE.MORE_TO_SEND;
                                    break;
                                // An event arrived while the reply was still awaited. The state
                                // stays WAIT_FOR_RESPONSE, so the next line read is still treated
                                // as the reply, with the full read wait again.
                                case 2:
                                    timeout = SPC_Constants.TIMEOUT;
                                    spcLP.spc_port.ReadTimeout = SPC_Constants.SLEEP_PERIOD;
                                    //rx_event != fail error, so not ready to receive one
                                    break;
                            }
                        }
                        break;

                    // Reached only when bytes arrived with no packet outstanding; every outcome,
                    // an empty read included, returns to MORE_TO_SEND, because nothing is waiting
                    // on this line.
                    case SPC_STATE.RX_EVENT:
                        rx_packet = readSPCPort();
                        if (rx_packet == "")
                        {
                            Logging.Log(spcStr + " Timeout on rx-event - event flushed.");
                            state = SPC_STATE.MORE_TO_SEND;
                        }
                        else
                        {
                            switch (CheckResponse())
                            {
                                case 0:             //comm error, give up on this packet
                                    in_err = true;
                                    state = SPC_STATE.MORE_TO_SEND;
                                    break;
                                case 1:             //good reply, check the queue and decide how to get state to MORE_TO_SEND or IDLE
                                    state = SPC_STATE.MORE_TO_SEND;
                                    break;
                                case 2:             //rx_event != fail error, so not ready to receive one
                                    state = SPC_STATE.MORE_TO_SEND;
                                    break;
                            }
                        }
                        break;

                    //Exit the thread
                    case SPC_STATE.ABORT_THREAD:
                        Logging.Log(spcStr + " Thread exiting");
                        processRunning = false;
                        break;
                }
                //end of switch
            }
            //end of while::
            Logging.Log(spcStr + " Thread exited");
        }



        /// <summary>
        /// Splits one received line on single spaces into the command word, a hex code and then
        /// parameters; the line keeps its CR LF, so the last field carries it. Returns 0 for a
        /// malformed line or an error code, 1 for a COMMAND_OK or ERR_CMD_DISABLED reply, and 2 for
        /// an event line whose code lies in 0x80 to 0x8F.
        /// </summary>
        private byte CheckResponse()
        {
            byte x = 0;
            cmd = "";

            // Logging is skipped while the load port is in E84_DEBUG.
            if (spcLP.state != LP_STATE.E84_DEBUG && rx_packet != "")
                Logging.Log_spc(spcStr, "RX", rx_packet);

            //Parse the reply
            String[] items = rx_packet.Split(' ');
            // A line with fewer than three fields, such as "ping 81" plus CR LF, is treated as a
            // failed reply.
            if (items.Length < 3)
                return 0;
            cmd = items[0];

            if (!Byte.TryParse(items[1], NumberStyles.HexNumber, null, out x))
                return 0;

            parm1 = 0;
            parm2 = 0;
            // A parameter is read only when at least one more field follows it, so the last field
            // is never taken as a parameter. For example, "rde84 81 0A 3C 01 5F" gives parm1 0x0A,
            // parm2 0x3C and, further down, e84_ctrl 0x01. A failed TryParse leaves 0.
            if (items.Length > 3)
                Byte.TryParse(items[2], NumberStyles.HexNumber, null, out parm1);
            if (items.Length > 4)
                Byte.TryParse(items[3], NumberStyles.HexNumber, null, out parm2);

            //We only track the first error
            if (err == SPC_Constants.ERR_CANT_RAISE_HO_AVBL)
                err = x;

            if (x == SPC_Constants.ERR_CMD_DISABLED)
            {
                if (err < SPC_Constants.ERR_FIRST_ERROR)
                    err = x;
            } else
                err = x;

            //Handle System Commands & Events
            if (cmd == SPC_Constants.EVENT_PACKET)
            {
                switch (err)
                {
                    case SPC_Constants.STATUS_EVENT:
                        cycle_state = parm1;
                        break;
                    case SPC_Constants.AUX_CHANGE_EVENT:
                        // Only a falling ESTOP_CLEAR bit (set in the stored byte, clear in the new
                        // one) sends the load port to GOTO_ESTOP, so this test must run before
                        // foup_sensors is overwritten.
                        if (ToolBox.isByteBitSet(foup_sensors, (byte)(SPC_Constants.ESTOP_CLEAR)) && !ToolBox.isByteBitSet(parm1, (byte) (SPC_Constants.ESTOP_CLEAR)))
                            spcLP.state = LP_STATE.GOTO_ESTOP;
                        foup_sensors = parm1;
                        break;
                }
                // Event codes outside 0x80 to 0xB7 fall through to the reply checks below and end
                // in a return of 0.
                if ((SPC_Constants.STATUS_EVENT <= err) && (err < SPC_Constants.ERR_FIRST_ERROR))
                    return 2;
                else if ((SPC_Constants.ERR_FIRST_ERROR <= err) && (err <= SPC_Constants.ERR_LAST_ERROR))
                    return 0;
            }

            //Handle Command replies
            if (err == SPC_Constants.COMMAND_OK)
            {
                // Command constants end in a space for building packets, so that space is trimmed
                // before comparing with the received command word.
                if (cmd == SPC_Constants.VER.TrimEnd(' '))
                {
                    ver[0] = parm1;
                    ver[1] = parm2;
                    // The third parameter, like the first two, is read only if a field follows it.
                    if (items.Length > 5)
                        Byte.TryParse(items[4], NumberStyles.HexNumber, null, out ver[2]);
                }
                if (cmd == SPC_Constants.RDE84.TrimEnd(' '))
                {
                    e84_inputs = parm1;
                    e84_outputs = parm2;
                    if (items.Length > 5)
                        Byte.TryParse(items[4], NumberStyles.HexNumber, null, out e84_ctrl);
                }
                // rdsens reports the sensor byte in its second parameter.
                if (cmd == SPC_Constants.RDSENS.TrimEnd(' '))
                    foup_sensors = parm2;
                return 1;
            }
            else if (err == SPC_Constants.ERR_CMD_DISABLED)
            {
                // A disabled command counts as handled, so Proc moves on without setting in_err.
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// Creates the port object on the load port with 8 data bits, no parity, one stop bit and
        /// no handshaking, then opens it. Any failure puts this machine in ERROR and returns false.
        /// </summary>
        public bool initComPort()
        {
            //Establish serial port to
            spcLP.spc_port = new SerialPort();
            spcLP.spc_port.PortName = portStr;
            spcLP.spc_port.BaudRate = SPC_Constants.BAUD_RATE;
            spcLP.spc_port.Parity = Parity.None;
            spcLP.spc_port.DataBits = 8;
            spcLP.spc_port.StopBits = StopBits.One;
            spcLP.spc_port.Handshake = Handshake.None;

            spcLP.spc_port.ReadTimeout = SPC_Constants.SLEEP_PERIOD;
            // -1 is SerialPort.InfiniteTimeout, so Write never times out.
            spcLP.spc_port.WriteTimeout = -1;

            try
            {
                spcLP.spc_port.Open();
                // If Open returns without the port being open, one more attempt is made after
                // SLEEP_PERIOD ms.
                if (!spcLP.spc_port.IsOpen)
                {
                    Thread.Sleep(SPC_Constants.SLEEP_PERIOD);
                    spcLP.spc_port.Open();
                    if (!spcLP.spc_port.IsOpen)
                    {
                        state = SPC_STATE.ERROR;
                        Logging.Log(spcStr + " Failed to open SPC Port.");
                        return false;
                    }
                }
                Logging.Log(spcStr + " COM Port Openned : " + portStr);
                return true;
            }
            catch (Exception e)
            {
                state = SPC_STATE.ERROR;
                Logging.Log(spcStr + " Failed to open SPC Port. " + e.ToString());
                return false;
            }
        }


        //Helper function to build an error message to the front-end
        public string BuildSPCErrorMsg()
        {
            // msg is indexed by code minus 0x90, so this check keeps the index within its 40
            // entries; for example, err 0x9C selects msg[12], the mis-positioned text. Codes
            // outside 0x90 to 0xB7 are printed in hex as unknown.
            if ((SPC_Constants.ERR_FIRST_ERROR > err) || (err > SPC_Constants.ERR_LAST_ERROR))
                return spcStr + String.Format(" SPC reports unknown error code {0:X2} ({1:X2}, {2:X2}).  OK to Retry.  Use Manual Mode to remove FOUP for troubleshooting.", err, parm1, parm2);
            return spcStr + String.Format(" reports {0} ({1:X2}, {2:X2}).  OK to Retry.  Use Manual Mode to remove FOUP for troubleshooting.", SPC_Constants.msg[err - SPC_Constants.ERR_FIRST_ERROR], parm1, parm2);
        }


        //Read & convert received string.
        private string readSPCPort()
        {
            int rx;
            string s;
            string spcRet = "";

            byte[] buffer = new byte[2];
            // buffer[0] starts at 0 so that the loop runs at least once.
            buffer[0] = 0;

            // Reads one byte per call until a newline arrives, so the returned line keeps its CR
            // LF. Each read waits up to ReadTimeout, and a timeout or any other exception discards
            // the partial line and returns an empty string.
            while (buffer[0] != '\n')
            {
                try
                {
                    rx = spcLP.spc_port.Read(buffer, 0, 1);
                    if (rx != -1)
                    {
                        s = Encoding.ASCII.GetString(buffer, 0, 1);
                        spcRet += s;
                    }
                }
                catch (TimeoutException)
                {
                    Logging.Log(spcStr + " " + state.ToString() + " Timeout on receive.  Received partial string: " + spcRet);
                    spcRet = "";
                    break;
                }
                catch (Exception e)
                {
                    Logging.Log(spcStr + " " + state.ToString() + " Non -timeout exception on receive.  Partial string: " + spcRet + ".  Exception details: " + e.ToString());
                    spcRet = "";
                    break;
                }
            }

            // This leaves a 1 ms read timeout in place until a caller restores it.
            spcLP.spc_port.ReadTimeout = 1;
            return spcRet;
        }


    }
}

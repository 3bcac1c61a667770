/*
 * Forwards load port events to the host over UDP from a loop that runs while
 * MainScreen.processProcRunning stays true. Each pass drains the queues of Proc.lp1 and Proc.lp2
 * through sendEvents, then sleeps for Constants.UDP_RETRY_TIMER.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace NewInfoCenterApp
{
    /* Sends the load ports' state-change events (10 bytes each, LoadPort.setMainState) to the host by UDP */
    class FTP_UDP
    {
        public static void processFTP()
        {
            using (UdpClient udp = new UdpClient())
            {
                while (MainScreen.processProcRunning)
                {
                    sendEvents(udp, Proc.lp1);
                    sendEvents(udp, Proc.lp2);
                    Thread.Sleep(Constants.UDP_RETRY_TIMER);
                }
            }
        }

        private static void sendEvents(UdpClient udp, LoadPort lp)
        {
            if (lp == null) return;

            // Only whole 10-byte records are taken. A tail of, say, 7 bytes stays queued for a
            // later pass.
            while (lp.eventQueSize() >= 10)
            {
                byte[] rec = new byte[10];
                for (int i = 0; i < rec.Length; i++) lp.eventRemove(out rec[i]);

                // The record is already off the queue, so a failed send, including a port string
                // that int.Parse rejects, is logged and the record dropped.
                try
                {
                    udp.Send(rec, rec.Length, Configuration.admin.udp_ip, int.Parse(Configuration.admin.udp_port));
                    Logging.LogFtpUdp(lp.lpStr + " event sent: " + Logging.ByteArrayToHexString(rec, rec.Length));
                }
                catch (Exception e)
                {
                    Logging.LogFtpUdp(lp.lpStr + " event not sent: " + e.Message);
                }
            }
        }
    }
}

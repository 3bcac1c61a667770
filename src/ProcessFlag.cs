/*
 * Polls once a second whether each existing load port's pending data has been picked up. When a
 * port's dataWaiting is set and its File_Ready.txt under csvPath is gone, the flag is cleared and
 * three bytes are queued on that port's controller.
 */
using System.Threading;

using System.IO;

using System.Net.Sockets;

namespace NewInfoCenterApp
{
    class ProcessFlag
    {

        public static void Proc(MainScreen form)
        {
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "ProcessFlagThread";
            }

            MainScreen.processFlagRunning = true;


            // The loop has no exit condition, so this thread runs until the process ends.
            while (true)
            {
                if (NewInfoCenterApp.Proc.lp1 != null)
                {
                    if (NewInfoCenterApp.Proc.lp1.dataWaiting && Data_offloaded("LP1"))
                    {
                        // Clearing the flag before queueing stops the next pass from queueing the
                        // same three bytes again.
                        NewInfoCenterApp.Proc.lp1.dataWaiting = false;

                        NewInfoCenterApp.Proc.lp1.cont.Queue_Cont_Command(0xE2);
                        NewInfoCenterApp.Proc.lp1.cont.Queue_Cont_Command(0);
                        NewInfoCenterApp.Proc.lp1.cont.Queue_Cont_Command(3);


                    }
                }
                if (NewInfoCenterApp.Proc.lp2 != null)
                {
                    if (NewInfoCenterApp.Proc.lp2.dataWaiting && Data_offloaded("LP2"))
                    {
                        NewInfoCenterApp.Proc.lp2.dataWaiting = false;

                        NewInfoCenterApp.Proc.lp2.cont.Queue_Cont_Command(0xE2);
                        NewInfoCenterApp.Proc.lp2.cont.Queue_Cont_Command(0);
                        NewInfoCenterApp.Proc.lp2.cont.Queue_Cont_Command(3);
                    }
                }

                Thread.Sleep(1000);
            }

        }

        private static bool Data_offloaded(string lpStr)
        {
            // With csvPath C:\Data and LP1 this checks C:\Data\LP1\File_Ready.txt.
            string csv = Path.Combine(Configuration.config.csvPath, lpStr, "File_Ready.txt");

            // The data counts as offloaded once the port's File_Ready.txt has been taken away.
            if (!File.Exists(csv))
                return true;
            else return false;
        }

    }
}

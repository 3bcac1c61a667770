using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;

using System.Runtime.InteropServices;

namespace NewInfoCenterApp
{
    static class Program
    {
        public static MainScreen mainScreen;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetProcessDPIAware();

        [STAThread]
        static void Main()
        {
            // get a unique application ID from the assembly guid
            string appGuid =
            ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false).GetValue(0)).Value.ToString();

            // build a system-wide unique application identifier using the guid
            string mutexId = string.Format("Global\\{{{0}}}", appGuid);

            string mutexName = appGuid;

            // A named mutex held for the process's lifetime allows only one instance per session.
            using (Mutex mutex = new Mutex(false, mutexName))
            {
                // check if our identity already exists
                // WaitOne(0) returns immediately and gives us a boolean result.
                bool alreadyRunning = mutex.WaitOne(0) == false;

                if (alreadyRunning)
                {
                    // Ooh, we're already running, we must emit a warning message...
                    MessageBox.Show("InfoCenterApp is already running.  Only one copy of the InfoCenterApp can run at a time.");
                }
                else
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // mainScreen is kept in a static field so other classes can reach the form.
                    mainScreen =new MainScreen();
                    Application.Run(mainScreen);
                }
            }
        }
    }
}

using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NewInfoCenterApp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NewInfoCenterApp.Tests
{
    /* Starts the main window once, as Program.Main does, on its own UI thread; tests run code on that thread */
    static class App
    {
        public static string Dir = AppDomain.CurrentDomain.BaseDirectory;

        public static MainScreen Start()
        {
            if (Program.mainScreen != null) return Program.mainScreen;

            foreach (string f in new[] { "Settings.cfg", "System.cfg", "bclOpts.cfg", "graphOpts.cfg", Constants.KEY_FILENAME })
                File.Delete(Path.Combine(Dir, f));

            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                Program.mainScreen = new MainScreen();
                Program.mainScreen.Shown += (s, e) => shown.Set();
                Application.Run(Program.mainScreen);
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.WaitOne(60000), "main window did not open");
            return Program.mainScreen;
        }

        public static T Run<T>(Func<T> f)
        {
            return (T)Start().Invoke(f);
        }

        public static void Run(Action a)
        {
            Start().Invoke(a);
        }
    }
}

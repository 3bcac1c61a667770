using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
            if (Program.mainScreen != null && !Program.mainScreen.IsDisposed) return Program.mainScreen;

            foreach (string f in new[] { "Settings.cfg", "System.cfg", "bclOpts.cfg", "graphOpts.cfg", Constants.KEY_FILENAME })
                File.Delete(Path.Combine(Dir, f));
            // the load ports' links, as an operator would set them, point at the device stand-in
            if (Device.Dir == null) Device.Start();
            File.WriteAllLines(Path.Combine(Dir, "Settings.cfg"), new[] { "[COM]", "tool_sn=T1",
                "lp1_spc=" + Path.Combine(Device.Dir, "lp1_spc"), "lp1_control=" + Path.Combine(Device.Dir, "lp1_control"),
                "lp2_spc=" + Path.Combine(Device.Dir, "lp2_spc"), "lp2_control=" + Path.Combine(Device.Dir, "lp2_control") });

            ManualResetEvent shown = new ManualResetEvent(false);
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    Program.mainScreen = new MainScreen();
                    Program.mainScreen.Shown += (s, e) => shown.Set();
                    Application.Run(Program.mainScreen);
                }
                catch (Exception e) when (!(e is ThreadAbortException))  // else lost: the test host ends the thread without a word (an abort is its unload)
                {
                    error = e;
                    shown.Set();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.WaitOne(60000) && error == null, "main window did not open" + (error == null ? "" : ": " + error));
            return Program.mainScreen;
        }

        /* waits until both load ports are the open window's (after a restart, not the closed window's) */
        public static MainScreen Ports()
        {
            MainScreen ms = Start();
            WaitUntil(() => Proc.lp1 != null && Proc.lp2 != null && Proc.lp1.mainForm == ms && Proc.lp2.mainForm == ms, 30, "ports");
            return ms;
        }

        /* the AUTO/MAN button, pressed again while the port stays in manual mode, as an operator does: manual mode looks at
           the last sense reply only every tenth tick, so on a busy machine a press can come and go unseen */
        public static void BackToAuto(LoadPort lp)
        {
            string name = lp.lpStr.ToLower();
            for (int i = 0; lp.state == LP_STATE.MANUAL; i++)
            {
                Assert.True(i < 30, lp.lpStr + " stays in manual mode");
                Device.Send(name + " button");
                Thread.Sleep(1000);                                 // held a quarter second
                int mark = Device.Mark();
                // two sense requests after the press: the port asks the second once it has read the first's reply, without the
                // press; still in manual mode, and holding no press in sensors, it has lost it
                WaitUntil(() => Device.Count(name + " cont E1", mark) >= 2 && (lp.sensors & 0x20) == 0 || lp.state != LP_STATE.MANUAL, 30, lp.lpStr + " sense requests");
            }
        }

        public static T Run<T>(Func<T> f)
        {
            return (T)Start().Invoke(f);
        }

        public static void Run(Action a)
        {
            Start().Invoke(a);
        }

        /* a private field of the program's object */
        public static T Field<T>(object o, string name)
        {
            Type t = o as Type ?? o.GetType();
            return (T)t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o is Type ? null : o);
        }

        /* loads a data file as File > Open does */
        public static void Load(string vib)
        {
            Run(() => { Configuration.config.dataFileName = vib; DataFile.GetLastDataSet(); });
        }

        /* clicks a menu entry, which opens a window modally, and waits for that window */
        public static Form Open(ToolStripItem item, string formType)
        {
            Start().BeginInvoke(new Action(item.PerformClick));
            Form f = null;
            WaitUntil(() => (f = Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == formType && x.Visible))) != null,
                30, formType + " did not open");
            return f;
        }

        static ManualResetEvent ended = new ManualResetEvent(true);

        /* runs a menu entry's action, which may open dialogs, without waiting for it */
        public static void Begin(Action a)
        {
            ended.Reset();
            Start().BeginInvoke(new Action(() => { try { a(); } finally { ended.Set(); } }));
        }

        /* waits until the action Begin started has ended (calls made meanwhile may run inside its dialogs' loops) */
        public static void Ended()
        {
            Assert.True(ended.WaitOne(30000), "the action did not end");
        }

        /* answers the dialog that is open: types fileName into a file dialog, then clicks the button */
        public static void Answer(string button, string fileName = null)
        {
            WaitUntil(() => Run(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    Button b = Controls(f).OfType<Button>().FirstOrDefault(x => x.Text == button && x.Visible);
                    if (f is MainScreen || !f.Visible || b == null) continue;
                    if (fileName != null)
                        Controls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                    f.BeginInvoke(new Action(b.PerformClick));     // posted: a click that opens a modal box does not hold this caller
                    return true;
                }
                return false;
            }), 30, "no dialog with " + button);
        }

        static System.Collections.Generic.IEnumerable<Control> Controls(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control d in Controls(k)) yield return d;
            }
        }

        public static void WaitUntil(Func<bool> condition, int seconds, string what)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (condition()) return;
                Thread.Sleep(100);
            }
            throw new TimeoutException(what);
        }

        public static void Close(Form f)
        {
            Run(() => f.Close());
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace NewInfoCenterApp.Tests
{
    /* The load-port device stand-in (stubs/device/device.py) on four pseudo-terminals; LP1 holds a carrier with the tool */
    static class Device
    {
        public static string Dir;
        static Process proc;
        static List<string> lines = new List<string>();

        public static void Start()
        {
            Dir = TestData.Dir("device");
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "device", "device.py"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            ProcessStartInfo si = new ProcessStartInfo("python3", string.Format("\"{0}\" \"{1}\" --foup lp1", Path.Combine(root, "stubs", "device", "device.py"), Dir));
            si.UseShellExecute = false;
            si.RedirectStandardInput = true;
            si.RedirectStandardOutput = true;
            proc = Process.Start(si);
            List<string> printed = lines = new List<string>();     // a device started before prints into its own list
            proc.OutputDataReceived += (s, e) => { if (e.Data != null) lock (printed) printed.Add(e.Data); };
            proc.BeginOutputReadLine();
            WaitFor("ready", 0);
        }

        public static void Send(string command)
        {
            proc.StandardInput.WriteLine(command);
            proc.StandardInput.Flush();
        }

        /* the number of lines the device has printed so far */
        public static int Mark()
        {
            lock (lines) return lines.Count;
        }

        public static bool Seen(string line, int mark)
        {
            lock (lines) return lines.FindIndex(mark, l => l.StartsWith(line)) >= 0;
        }

        public static int Count(string line, int mark)
        {
            lock (lines) return lines.Skip(mark).Count(l => l.StartsWith(line));
        }

        /* waits for the device to print a line (a command it received) that starts with line, after mark */
        public static void WaitFor(string line, int mark, int seconds = 30)
        {
            App.WaitUntil(() => Seen(line, mark), seconds, "device line " + line);
        }
    }
}

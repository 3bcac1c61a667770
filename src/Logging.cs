/*
 * Writes timestamped text lines into day-stamped files under Data\Logs\<yyyyMM>, each named from
 * the tool serial number and the date. createLogFile builds the folder and the three file names
 * and has to run before the first write. After that, every writer compares today's date with the
 * stored name and calls it again when the day changes, so the files roll over at midnight. The
 * main-log writers share logMutex, tag each line with the calling type and method taken from the
 * stack, and open, append and close the file for each line. The FTP/UDP log has its own mutex and
 * its own name-building method.
 */
using System;
using System.Linq;
using System.Text;

using System.IO;

using System.Windows.Forms;

using System.Diagnostics;

using System.Threading;

using System.Globalization;

using System.Reflection;


namespace NewInfoCenterApp
{
    class Logging
    {
        private static string logPadding = "";

        /// <summary>
        /// Unnamed, so it only orders threads inside this process; Log, Log_packet, Log_cont and
        /// Log_spc each hold it around their single append to logFileName.
        /// </summary>
        private static Mutex logMutex = new Mutex(false);
        private static Mutex logMetricsMutex = new Mutex(false);
        /// <summary>
        /// Taken only by LogFtpUdp, so FTP/UDP lines never wait on the main log's writers.
        /// </summary>
        private static Mutex logFtpUdpMutex = new Mutex(false);

        /// <summary>
        /// Set by createLogFile; logFileFolder is the relative path Data\Logs\&lt;yyyyMM&gt;,
        /// resolved against the process working directory.
        /// </summary>
        public static string logFileFolder;
        public static string logFileName;
        public static string logMetricsFileName;
        public static string logFtpUdpFileName;


        public static void createLogFile()
        {

            // One timestamp feeds the folder and all three names, so they always carry the same
            // day.
            DateTime now = DateTime.Now.ToLocalTime();

            Configuration.config.logFilePath = string.Format(@"Data\Logs");
            Configuration.config.logFileFolder = string.Format(@"{0}", now.ToString("yyyyMM"));
            logFileFolder = string.Format(@"{0}\{1}", Configuration.config.logFilePath, Configuration.config.logFileFolder);
            // CreateDirectory also creates Data and Data\Logs when they are missing.
            if (!Directory.Exists(logFileFolder))
            {
                var di = Directory.CreateDirectory(logFileFolder);
            }
            // The writers test this yyyyMMdd part with Contains to detect a new day, so the date
            // format here and in their check must stay in step.
            logFileName = string.Format(@"{0}\{1}-{2}.log", logFileFolder, Configuration.config.tool_sn, now.ToString("yyyyMMdd"));
            logMetricsFileName = string.Format(@"{0}\{1}-{2}-metrics.log", logFileFolder, Configuration.config.tool_sn, now.ToString("yyyyMMdd"));
            logFtpUdpFileName = string.Format(@"{0}\{1}-{2}-ftpudp.log", logFileFolder, Configuration.config.tool_sn, now.ToString("yyyyMMdd"));
            // These calls can run while Log already holds logMutex on this thread; a Mutex lets
            // its owner acquire it again, and logFileName now holds today's date, so the nested
            // Log writes without calling back here.
            Log(" ");
            Log(Version.VERSION_STRING);
            LogMetrics(" ");
            LogMetrics(Version.VERSION_STRING);
        }

        public static void Log(string s)
        {

            // Frame 1 is the direct caller, so the tag reads like Type:Method; a helper that wraps
            // Log would appear here instead of its own caller.
            MethodBase mb = new StackFrame(1).GetMethod();
            string thisCaller = mb.DeclaringType.Name + ":" + mb.Name;

            DateTime now = DateTime.Now.ToLocalTime();
            
            // Eliminate new line
            s = s.TrimEnd('\n', '\r');

            if (logMutex.WaitOne())
            {
                // "yyy" prints at least three year digits, so for four-digit years it yields the
                // same text as the yyyyMMdd used in the file name.
                string nowDateOnly = now.ToString("yyyMMdd");

                try
                {
                    // logFileName is null until createLogFile first runs, and Contains would then
                    // throw, so that call must come before any logging.
                    if (!logFileName.Contains(nowDateOnly)) createLogFile();

                    // AppendText creates the file if it is absent; the file is opened and closed
                    // for each line, so nothing stays open between calls.
                    using (StreamWriter w = File.AppendText(logFileName))
                    {
                        string nowTimeOnly = now.ToString("HH:mm:ss.fff");
                        w.WriteLine(nowTimeOnly + " " + thisCaller + " | " + s);
                        w.Close();
                    }
                }
                finally
                {
                    logMutex.ReleaseMutex();
                }
            }
        }


        /// <summary>
        /// Writes up to len bytes of a packet as hex, with the port text and direction. For port
        /// text starting with C and byte 2 equal to 167, it also decodes readings from bytes 5 to
        /// 8.
        /// </summary>
        public static void Log_packet(string lp, string direction, byte[] log_buf, int len)
        {
            MethodBase mb = new StackFrame(1).GetMethod();
            string thisCaller = mb.DeclaringType.Name + ":" + mb.Name;

            DateTime now = DateTime.Now.ToLocalTime();

            if (logMutex.WaitOne())
            {
                try
                {
                    string nowDateOnly = now.ToString("yyyMMdd");

                    if (!logFileName.Contains(nowDateOnly)) createLogFile();

                    using (StreamWriter w = File.AppendText(logFileName))
                    {
                        string nowTimeOnly = now.ToString("HH:mm:ss.fff");

                        // lp must not be empty, since Substring(0, 1) throws on an empty string.
                        if (lp.Substring(0, 1) == "C")
                        {
                            // In this branch a line is written only when byte 1 is 28 or 26; the
                            // 28 case reads up to index 8 and the 26 case up to index 6, so
                            // log_buf must be that long.
                            if (log_buf[2] == 167)
                            {
                                if (log_buf[1] == 28)
                                {
                                    ushort vol;
                                    ushort temp;

                                    // Big-endian pairs: bytes 0x0C 0xE4 give 3300, shown as 3.3 V;
                                    // bytes 0x00 0xFA give 250, shown as 25 C.
                                    vol = (ushort)(log_buf[5] << 8 | log_buf[6]);
                                    temp = (ushort)(log_buf[7] << 8 | log_buf[8]);

                                    float fvol, ftemp;
                                    fvol = vol / 1000f;
                                    ftemp = temp / 10f;
                                    w.WriteLine(nowTimeOnly + " " + thisCaller + " | " + lp + " " + direction + " - " + ByteArrayToHexString(log_buf, len) + " - " + fvol.ToString() + " V, " + ftemp.ToString() + " C");
                                }
                                if (log_buf[1] == 26)
                                {
                                    ushort vol;

                                    vol = (ushort)(log_buf[5] << 8 | log_buf[6]);

                                    float fvol;
                                    fvol = vol / 1000f;
                                    w.WriteLine(nowTimeOnly + " " + thisCaller + " | " + lp + " " + direction + " - " + ByteArrayToHexString(log_buf, len) + " - " + fvol.ToString() + " V");
                                }
                            }
                            else
                                w.WriteLine(nowTimeOnly + " " + thisCaller + " | " + lp + " " + direction + " - " + ByteArrayToHexString(log_buf, len));
                        }
                        else
                            w.WriteLine(nowTimeOnly + " " + thisCaller + " | " + lp + " " + direction + " - " + ByteArrayToHexString(log_buf, len));

                        w.Close();
                    }
                }
                finally
                {
                    logMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Same file and format as Log, with idStr placed before the message text.
        /// </summary>
        public static void Log_cont(string idStr, string logStr)
        {
            MethodBase mb = new StackFrame(1).GetMethod();
            string thisCaller = mb.DeclaringType.Name + ":" + mb.Name;

            DateTime now = DateTime.Now.ToLocalTime();

            // Eliminate new line
            logStr = logStr.TrimEnd('\n', '\r');

            if (logMutex.WaitOne())
            {
                try
                {
                    string nowDateOnly = now.ToString("yyyMMdd");

                    if (!logFileName.Contains(nowDateOnly)) createLogFile();

                    using (StreamWriter w = File.AppendText(logFileName))
                    {
                        string nowTimeOnly = now.ToString("HH:mm:ss.fff");
                        w.WriteLine(nowTimeOnly + " " + thisCaller + " | " + idStr + " - " + logStr);
                        w.Close();
                    }
                }
                finally
                {
                    logMutex.ReleaseMutex();
                }
            }
        }
        /// <summary>
        /// Writes an SPC message line; for received rdsens or event 88 messages it also parses a
        /// hex status byte and appends the names of the active inputs.
        /// </summary>
        public static void Log_spc(string lp, string direction, string msg)
        {
            MethodBase mb = new StackFrame(1).GetMethod();
            string thisCaller = mb.DeclaringType.Name + ":" + mb.Name;

            // Eliminate new line
            msg = msg.TrimEnd('\n', '\r');

            DateTime now = DateTime.Now.ToLocalTime();

            if (logMutex.WaitOne())
            {
                try
                {
                    string nowDateOnly = now.ToString("yyyMMdd");

                    if (!logFileName.Contains(nowDateOnly)) createLogFile();

                    using (StreamWriter w = File.AppendText(logFileName))
                    {
                        string nowTimeOnly = now.ToString("HH:mm:ss.fff");

                        // Empty messages are logged and return early; the finally below releases
                        // the mutex.
                        if (msg == "")
                        {
                            w.WriteLine(nowTimeOnly + " " + thisCaller + " | " + lp + " " + direction + ": Empty Message");
                            w.Close();
                            return;
                        }
                        if (direction == "RX")
                        {
                            bool found = false;
                            string input_str = "";

                            // Splits on single spaces, so "event 88 4F" gives split[2] = "4F",
                            // parsed as 0x4F, while rdsens takes split[3]; repeated spaces create
                            // empty tokens and shift these indexes.
                            string[] split = msg.Split(' ');
                            byte in_byte=0;
                            if (msg.StartsWith("rdsens ", StringComparison.Ordinal) && split.Length > 3)
                            {
                                found=true;
                                // TryParse leaves in_byte at 0 when the token is not valid hex.
                                Byte.TryParse(split[3], NumberStyles.HexNumber, null, out in_byte);
                            }
                            if (msg.StartsWith("event 88", StringComparison.Ordinal) && split.Length > 2)
                            {
                                found = true;
                                Byte.TryParse(split[2], NumberStyles.HexNumber, null, out in_byte);
                            }
                            if (found)
                            {
                                
                                if (ToolBox.isByteBitSet(in_byte, 1)) input_str += " (Pres 1 Active)";
                                if (ToolBox.isByteBitSet(in_byte, 2)) input_str += " (Pres 2 Active)";
                                if (ToolBox.isByteBitSet(in_byte, 4)) input_str += " (Placement Active)";
                                if (ToolBox.isByteBitSet(in_byte, 7)) input_str += " (FOUP Present)";
                                // Inverted test: ESTOP is reported as active when its bit is
                                // clear.
                                if (!ToolBox.isByteBitSet(in_byte, 8)) input_str += " (ESTOP Active)";
                            }
                            // With no match, input_str stays empty and the line still ends with "
                            // - ".
                            w.WriteLine(nowTimeOnly + " " + thisCaller + " | " + lp + " " + direction + ": " + msg + " - " + input_str);
                        }
                        else
                        {
                            w.WriteLine(nowTimeOnly + " " + thisCaller + " | " + lp + " " + direction + ": " + msg);
                        }
                        w.Close();
                    }
                }
                finally
                {
                    logMutex.ReleaseMutex();
                }
            }
        }



        public static void LogMetrics(string s)
        {
        }

        public static void createMetricsLogFile()
        {
        }

        public static void logFunctionEntry()
        {
        }
        public static void logFunctionExit()
        {
        }

        /// <summary>
        /// Formats bytes as uppercase hex pairs, each followed by a space.
        /// </summary>
        public static string ByteArrayToHexString(byte[] ba, int len)
        {
            int i = 0;

            StringBuilder hex = new StringBuilder(len * 2);
            foreach (byte b in ba)
            {
                hex.AppendFormat("{0:X2} ", b);

                // The check comes after the append, so a len of 0 or less still emits the first
                // byte, and a len above ba.Length stops at the array's end; {0x01, 0xAB, 0x10}
                // with len 2 gives "01 AB ".
                if (++i >= len)
                {
                    break;
                }
            }
            return hex.ToString();
        }

        /// <summary>
        /// Removes every CR and LF, not only trailing ones, so each call writes exactly one line.
        /// </summary>
        public static void LogFtpUdp(string s)
        {
            DateTime now = DateTime.Now.ToLocalTime();

            MethodBase mb = new StackFrame(1).GetMethod();
            string thisCaller = mb.DeclaringType.Name + ":" + mb.Name;

            if (logFtpUdpMutex.WaitOne())
            {
                try
                {
                    string nowDateOnly = now.ToString("yyyMMdd");

                    // Remove \r\n
                    string noCrNl = s.Replace("\n", "").Replace("\r", "");

                    // logFtpUdpFileName is first set by createLogFile; createFtpUdpLogFile reuses
                    // logFileFolder as last set there, so this log shares the main log's month
                    // folder.
                    if (!logFtpUdpFileName.Contains(nowDateOnly)) createFtpUdpLogFile();

                    using (StreamWriter w = File.AppendText(logFtpUdpFileName))
                    {
                        string nowTimeOnly = now.ToString("HH:mm:ss.fff");
                        w.WriteLine(nowTimeOnly + " | " + thisCaller + ": " + noCrNl);
                        w.Close();
                    }
                }
                finally
                {
                    logFtpUdpMutex.ReleaseMutex();
                }
            }
        }


        /// <summary>
        /// Only rebuilds the name; it neither creates the folder nor writes a header.
        /// </summary>
        public static void createFtpUdpLogFile()
        {

            DateTime now = DateTime.Now.ToLocalTime();

            logFtpUdpFileName = string.Format(@"{0}\{1}-{2}-ftpudp.log", logFileFolder, Configuration.config.tool_sn, now.ToString("yyyyMMdd"));
        }
    }
}

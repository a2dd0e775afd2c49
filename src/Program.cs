using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace IpPhone
{
    internal static class Program
    {
        internal static readonly Process currentProcess = Process.GetCurrentProcess();
        internal static readonly string processName = currentProcess.ProcessName;
        internal static readonly string webCallProgramFullPath = typeof(Program).Assembly.Location;
        internal static readonly string logFileFullName = Path.ChangeExtension(webCallProgramFullPath, ".log");

        /// <summary>
        /// Only the first copy opens a window; a later copy hands its arguments to it or just ends.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (ProcessState.CheckRepeatRun(args) != ProcessState.RepeatRun.NoRepeat)
                return;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WebCall(args));
        }

        /// <summary>
        /// Appends a time-stamped line to the log file while the Log setting is on.
        /// </summary>
        internal static void Log(string message)
        {
            if (Properties.Settings.Default.Log)
                File.AppendAllText(logFileFullName, string.Format("{0:yyyy/MM/dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
        }
    }
}

/*
 * Decides at startup whether another instance of the program is already running, and if so whether
 * to forward this instance's arguments to it. With arguments, it restores the other instances'
 * windows and waits half a second. It then sends the joined arguments to the first other instance
 * through WM_COPYDATA and reports Transfer.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace IpPhone
{
    internal static class ProcessState
    {
        internal enum RepeatRun
        {
            NoRepeat, Repeated, Transfer
        }

        public static RepeatRun CheckRepeatRun(string[] args)
        {
            Process[] pp = Process.GetProcessesByName(Program.processName);

            // A count of one or less means no process other than this one matches the name.
            if (pp.Length <= 1)
            {
                return RepeatRun.NoRepeat;
            }
            if (args.GetLength(0) == 0)
            {
                return RepeatRun.Repeated;
            }

            string strSend = string.Join(" ", args);

            foreach (Process p in pp)
            {
                if (p.Id != Program.currentProcess.Id)
                {
                    Program.Log(string.Format("把視窗還原，ID={0}", p.Id));
                    NativeMethods.ShowWindow(p.MainWindowHandle,
                        NativeMethods.CommandShow.SW_SHOWNORMAL);
                }
            }
            Thread.Sleep(500);

            foreach (Process p in pp)
            {
                if (Program.currentProcess == null
                    || p.Id != Program.currentProcess.Id)
                {
                    List<NativeMethods.SendCopyDataResult> list =
                        NativeMethods.SendCopyData(p, strSend);
                    foreach (NativeMethods.SendCopyDataResult result in list)
                    {
                        Program.Log(string.Format("傳遞資料給先執行的程式(ID={0})：{1} result={2}",
                            result.Process.Id, strSend, result.Result));
                    }
                    // Only the first other instance receives the data, because the loop stops
                    // after one send.
                    break;
                }
            }

            return RepeatRun.Transfer;
        }


    }
}

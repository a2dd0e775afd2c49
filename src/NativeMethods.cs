/*
 * Wraps the user32 calls used to restore another process's window with ShowWindow and to hand it a
 * string through WM_COPYDATA. SendCopyData packs the string into a CopyDataStruct and sends it
 * synchronously to the process's main window. GetCopyData reads such a payload back out of the
 * received message. The struct's field order matches the native COPYDATASTRUCT layout that the
 * message expects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IpPhone
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Keep this field order, since the ref SendMessage overload and Marshal.PtrToStructure map
        /// it field for field onto the native struct.
        /// </summary>
        public struct CopyDataStruct
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        internal const uint WM_SYSCOMMAND = 0x112;
        internal const uint WM_COPYDATA = 0x4A;

        [DllImport("user32.dll")]
        internal static extern int SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        /// <summary>
        /// The ref parameter passes the struct's address, which WM_COPYDATA requires as lParam; the
        /// receiver gets its own copy of the data bytes.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern int SendMessage(IntPtr hWnd, uint Msg, uint wParam, ref CopyDataStruct lParam);

        [DllImport("User32")]
        internal static extern int ShowWindow(IntPtr hwnd, CommandShow nCmdShow);

        internal enum CommandShow
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11,
        }

        internal enum EnumWM_SYSCOMMAND : uint
        {
            SC_CLOSE = 0xF060,
            SC_CONTEXTHELP = 0xF180,
            SC_DEFAULT = 0xF160,
            SC_HOTKEY = 0xF150,
            SC_HSCROLL = 0xF080,
            SCF_ISSECURE = 0x0001,
            SC_KEYMENU = 0xF100,
            SC_MAXIMIZE = 0xF030,
            SC_MINIMIZE = 0xF020,
            SC_MONITORPOWER = 0xF170,
            SC_MOUSEMENU = 0xF090,
            SC_MOVE = 0xF010,
            SC_NEXTWINDOW = 0xF040,
            SC_PREVWINDOW = 0xF050,
            SC_RESTORE = 0xF120,
            SC_SCREENSAVE = 0xF140,
            SC_SIZE = 0xF000,
            SC_TASKLIST = 0xF130,
            SC_VSCROLL = 0xF070,
        }

        /// <summary>
        /// Either argument may be null to match any class or any title.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern IntPtr FindWindow(string lp1, string lp2);

        internal static List<SendCopyDataResult> SendCopyData(Process p, string strSend)
        {
            // The list always holds exactly one entry, for the single process given.
            List<SendCopyDataResult> result = new List<SendCopyDataResult>();
            // The string travels as UTF-16 in unmanaged memory, which is freed once
            // SendMessage returns, because SendMessage waits until the receiving window has
            // handled the message.
            IntPtr sendArgs = Marshal.StringToHGlobalUni(strSend);
            // For an 8-character string, cbData comes to 16 bytes.
            CopyDataStruct cds = new CopyDataStruct();
            cds.dwData = IntPtr.Zero;
            // cbData is the byte count without the terminator, since the system copies only
            // cbData bytes to the receiver.
            cds.cbData = strSend.Length * 2;
            cds.lpData = sendArgs;
            // The int result is widened to long for SendCopyDataResult.
            long r = NativeMethods.SendMessage(p.MainWindowHandle, NativeMethods.WM_COPYDATA, 0, ref cds);
            result.Add(new SendCopyDataResult(p, r));
            Marshal.FreeHGlobal(sendArgs);
            return result;
        }

        internal static string GetCopyData(Message m)
        {
            // LParam points to the struct the system placed in the receiver's memory; it is valid
            // only while the message is being handled, so the string is copied out at once.
            CopyDataStruct cds = (CopyDataStruct)Marshal.PtrToStructure(m.LParam, typeof(CopyDataStruct));
            // Reads exactly cbData bytes of UTF-16, as the copy carries no terminator.
            return Marshal.PtrToStringUni(cds.lpData, cds.cbData / 2);
        }

        public class SendCopyDataResult
        {
            public Process Process { get; private set; }
            /// <summary>
            /// Holds whatever the receiving window returned for WM_COPYDATA.
            /// </summary>
            public Int64 Result { get; private set; } // INT_PTR

            public SendCopyDataResult(Process process, Int64 result)
            {
                this.Process = process;
                this.Result = result;
            }
        }
    }
}

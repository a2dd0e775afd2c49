using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static IpPhone.WebCall;
using Settings = IpPhone.Properties.Settings;
using Timer = System.Windows.Forms.Timer;

namespace IpPhone.Tests
{
    /// <summary>
    /// Each job through WebCall as Program.Main creates it, with the stand-in browser engine and
    /// the phone stand-in on this machine.
    /// </summary>
    public class JobTests : IDisposable
    {
        readonly ConcurrentQueue<string> requests = new ConcurrentQueue<string>();
        readonly Phone.Phone phone;
        WebCall webCall;

        public JobTests()
        {
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            phone = new Phone.Phone(port);
            phone.Request += requests.Enqueue;
            Settings.Default.PhoneIp = "127.0.0.1:" + port;
            // Cleared so each test starts with an empty dial record; a test that needs entries
            // sets them after this and before Start.
            Settings.Default.DialRecord = null;
        }

        public void Dispose()
        {
            // The forms are copied to an array first, since disposing a form can remove it from
            // OpenForms while the collection is being walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            if (webCall != null)
                webCall.Dispose();
            phone.Stop();
        }

        /// <summary>
        /// Builds WebCall with the given command line as Program.Main would, but no message loop
        /// runs it, so callers must pump messages themselves.
        /// </summary>
        void Start(params string[] args)
        {
            webCall = new WebCall(args);
        }

        /// <summary>
        /// DoEvents lets timer ticks and completions posted back to the UI thread, such as
        /// downloads and BackgroundWorker results, run on the test thread. After 5000 ms it gives
        /// up and returns the final check, so a missing event fails the assert instead of hanging
        /// the run.
        /// </summary>
        static bool Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        bool Sent(string path)
        {
            // Matches the whole path and query exactly, e.g.
            // "/sip.cgi?action=call&number=0212345678", so the number must already be stripped of
            // separators.
            return Pump(() => requests.Contains(path));
        }

        static T Field<T>(object owner, string name)
        {
            // Finds private fields only on the object's own runtime type, not its base classes; a
            // wrong name gives null from GetField and then a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static void Call(object owner, string name, params object[] args)
        {
            // Protected methods inherited from a base class, such as ListBox's OnKeyDown, are
            // found too; an exception inside the call arrives wrapped in a
            // TargetInvocationException.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        [Fact]
        public void StartShowsTheTrayMenuAndAboutBoxAndEndQuits()
        {
            Start();
            NotifyIcon icon = Field<NotifyIcon>(webCall, "notifyIcon1");
            Assert.True(icon.Visible);
            Assert.Equal(new[] { "剪貼簿撥號:", "掛斷", "撥號記錄...", "Outlook資料讀取中...", "設定...", "結束", "取消", "關於..." },
                icon.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
            // The About box is open straight after construction, before any message loop runs.
            Assert.Contains(Application.OpenForms.Cast<Form>(), form => form is AboutBox1);

            icon.ContextMenuStrip.Show(0, 0);
            Field<ToolStripMenuItem>(webCall, "toolStripMenuItemCancel").PerformClick();
            Assert.False(icon.ContextMenuStrip.Visible);

            // The first tick clicks End; a later tick ends the loop itself, so if End fails to
            // close WebCall the asserts below fail instead of Application.Run blocking forever.
            int ticks = 0;
            using (Timer user = new Timer { Interval = 500 })
            {
                user.Tick += delegate
                {
                    if (ticks++ == 0)
                        Field<ToolStripMenuItem>(webCall, "toolStripMenuItemEnd").PerformClick();
                    else
                        Application.ExitThread();
                };
                user.Start();
                Application.Run(webCall);
            }
            Assert.False(icon.Visible);
            Assert.True(webCall.IsDisposed);
        }

        [Fact]
        public void CommandLineTelArgumentDials()
        {
            // The middle argument has no tel: prefix, and the count check shows only the two tel:
            // arguments are dialled. The plus sign reaches the query URL-encoded as %2B.
            Start("tel:02-1234-5678", "02-9999-9999", "tel:+886-2-1234-5678");
            Assert.True(Sent("/sip.cgi?action=call&number=0212345678"));
            Assert.True(Sent("/sip.cgi?action=call&number=%2B886212345678"));
            Assert.Equal(2, requests.Count(path => path.StartsWith("/sip.cgi")));
        }

        [Fact]
        public void PhoneCheckFindsThePhoneThenLosesItAndStopsWithoutIp()
        {
            Start();
            ToolStripMenuItem hangUp = Field<ToolStripMenuItem>(webCall, "toolStripMenuItemDown");
            NotifyIcon icon = Field<NotifyIcon>(webCall, "notifyIcon1");
            // Hang-up becomes enabled only after the connection check has loaded "/" from the
            // phone.
            Assert.True(Pump(() => hangUp.Enabled));
            Assert.Contains("/", requests);
            Assert.Equal("與IP phone連線測試成功。", icon.BalloonTipText);

            phone.Stop();
            Call(webCall, "timerCheckConnect_Tick", null, EventArgs.Empty);
            Assert.True(Pump(() => !hangUp.Enabled));
            Assert.Equal("無法與IP phone連線！", icon.BalloonTipText);

            Settings.Default.PhoneIp = "";
            // With no phone IP the check does not retry but switches its own timer off.
            Call(webCall, "timerCheckConnect_Tick", null, EventArgs.Empty);
            Assert.False(Field<Timer>(webCall, "timerCheckConnect").Enabled);
        }

        [Fact]
        public void CopiedNumberShowsTheMenuAndDials()
        {
            Start();
            ContextMenuStrip menu = Field<ContextMenuStrip>(webCall, "contextMenuStrip1");
            ToolStripMenuItem copyDial = Field<ToolStripMenuItem>(webCall, "toolStripMenuItemCopyDial");
            Assert.True(Pump(() => Field<ToolStripMenuItem>(webCall, "toolStripMenuItemDown").Enabled));

            // Neither an empty clipboard nor text that is no number opens the menu on mouse move;
            // the handler is called with null arguments and does not need them.
            Clipboard.Clear();
            Call(webCall, "notifyIcon1_MouseMove", null, null);
            Clipboard.SetText("hello");
            Call(webCall, "notifyIcon1_MouseMove", null, null);
            Assert.False(menu.Visible);

            Clipboard.SetText("(02)2345-6789");
            Call(webCall, "notifyIcon1_MouseMove", null, null);
            Assert.True(menu.Visible);
            Assert.Equal("撥號:0223456789", copyDial.Text);
            copyDial.PerformClick();
            Assert.True(Sent("/sip.cgi?action=call&number=0223456789"));
            // The record keeps the text as copied, parentheses and dash included, while the
            // request carries only the digits.
            Assert.Equal("(02)2345-6789", Field<DialRecord>(webCall, "dialRecord").Items.Cast<DialInfo>().Single().Text);
        }

        [Fact]
        public void HangUpSendsOnhook()
        {
            Start();
            ToolStripMenuItem hangUp = Field<ToolStripMenuItem>(webCall, "toolStripMenuItemDown");
            Assert.True(Pump(() => hangUp.Enabled));
            hangUp.PerformClick();
            Assert.True(Sent("/sip.cgi?action=onhook"));
        }

        [Fact]
        public void DialRecordIsRestoredEditedSavedAndDialled()
        {
            Settings.Default.DialRecord = new StringCollection { "王小明(行動電話):0912-345-678", "02-2345-6789", "03-555-1234" };
            Start();
            ListBox list = Field<ListBox>(Field<DialRecord>(webCall, "dialRecord"), "listBoxDialRecord");
            // A stored line reads as name(field):number, and DialCode keeps the dashes as written;
            // they are stripped only in the request at the end.
            Assert.Equal("0912-345-678", ((DialInfo)list.Items[0]).DialCode);

            Call(list, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
            Assert.Equal(3, list.SelectedItems.Count);
            list.ClearSelected();
            list.SetSelected(1, true);
            // With only index 1 selected, Delete removes "02-2345-6789", and SaveDefault writes
            // the two remaining lines back in their order.
            Call(list, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Call(webCall, "SaveDefault");
            Assert.Equal(new[] { "王小明(行動電話):0912-345-678", "03-555-1234" }, Settings.Default.DialRecord.Cast<string>());

            list.ClearSelected();
            list.SetSelected(0, true);
            Call(list, "OnDoubleClick", EventArgs.Empty);
            Assert.True(Sent("/sip.cgi?action=call&number=0912345678"));
        }

        [Fact]
        public void OutlookContactsAreListedAndDialled()
        {
            string csv = Path.GetTempFileName();
            // The header lacks HomeTelephoneNumber, so that field stays null and is skipped, as is
            // 陳大文's empty business number, which leaves three entries: each contact's business,
            // then mobile number.
            File.WriteAllText(csv, "FullName,BusinessTelephoneNumber,MobileTelephoneNumber\n王小明,02-2345-6789,0912-345-678\n陳大文,,03-555-1234\n");
            Environment.SetEnvironmentVariable("OUTLOOK_CONTACTS_CSV", csv);
            Start();
            ToolStripMenuItem menuItem = Field<ToolStripMenuItem>(webCall, "toolStripMenuItemOutlookDial");
            // The Outlook item is enabled, and renamed from its reading text, only once the
            // background read has finished.
            Assert.True(Pump(() => menuItem.Enabled));
            Assert.Equal("Outlook撥號...", menuItem.Text);

            ListBox list = Field<ListBox>(Field<OutlookDial>(webCall, "outlookDial"), "listBoxOutlook");
            Assert.Equal(new[] { "王小明(公司電話):02-2345-6789", "王小明(行動電話):0912-345-678", "陳大文(行動電話):03-555-1234" },
                list.Items.Cast<DialInfo>().Select(dialInfo => dialInfo.Text));
            list.SelectedIndex = 1;
            Call(list, "OnDoubleClick", EventArgs.Empty);
            Assert.True(Sent("/sip.cgi?action=call&number=0912345678"));
            // Dialling from the Outlook list also adds that same entry to the dial record.
            Assert.Contains(list.Items[1], Field<DialRecord>(webCall, "dialRecord").Items.Cast<object>());
        }

        [Fact]
        public void AutoStartAndTelBoxesWriteTheRegistry()
        {
            Field<CheckBox>(new SettingForm(), "checkBoxAutoRun").Checked = true;
            RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
            Assert.Equal(Program.webCallProgramFullPath, run.GetValue(Program.processName));

            CheckBox autoRun = Field<CheckBox>(new SettingForm(), "checkBoxAutoRun");
            Assert.True(autoRun.Checked);
            autoRun.Checked = false;
            Assert.False(Field<CheckBox>(new SettingForm(), "checkBoxAutoRun").Checked);

            CheckBox urlDial = Field<CheckBox>(new SettingForm(), "checkBoxUrlDial");
            urlDial.Checked = true;
            string tel = @"Software\Classes\tel\shell\open\command";
            Assert.Equal("\"" + Program.webCallProgramFullPath + "\" \"%l\"", Registry.CurrentUser.OpenSubKey(tel).GetValue(""));
            urlDial.Checked = false;
            // Unchecking removes the tel command's default value but leaves the key itself, since
            // OpenSubKey still returns it.
            Assert.Null(Registry.CurrentUser.OpenSubKey(tel).GetValue(""));
        }

        [Fact]
        public void DialWithoutPhoneIpWarnsAndOpensTheSettings()
        {
            Settings.Default.PhoneIp = "";
            List<string> shown = new List<string>();
            // The timer starts before Start because the constructor does not return while its
            // modal forms are open; the ticks run inside those modal loops, record each modal
            // form's title and close it.
            using (Timer user = new Timer { Interval = 200 })
            {
                user.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
                    {
                        shown.Add(form.Text);
                        form.Close();
                    }
                };
                user.Start();
                Start("tel:0223456789");
            }
            Assert.Equal(new[] { "錯誤", "設定" }, shown);
            Assert.DoesNotContain(requests, path => path.StartsWith("/sip.cgi"));
        }

        [Fact]
        public void CopyDataFromASecondCopyDials()
        {
            Start();
            // The copy the system hands over holds cbData bytes and no terminator.
            string text = "王小明 tel:02-2345-6789";
            // The 20 characters of the text give cbData 40 bytes of UTF-16, copied into unmanaged
            // memory that the lParam structure points to.
            NativeMethods.CopyDataStruct cds = new NativeMethods.CopyDataStruct { cbData = text.Length * 2, lpData = Marshal.AllocHGlobal(text.Length * 2) };
            Marshal.Copy(text.ToCharArray(), 0, cds.lpData, text.Length);
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(cds, lParam, false);
            // WndProc handles the message synchronously, so both blocks can be freed right after.
            // The name before tel: is dropped and only the number is dialled.
            Call(webCall, "WndProc", Message.Create(webCall.Handle, WebCall.WM_COPYDATA, IntPtr.Zero, lParam));
            Marshal.FreeHGlobal(lParam);
            Marshal.FreeHGlobal(cds.lpData);
            Assert.True(Sent("/sip.cgi?action=call&number=0223456789"));
        }
    }
}

/*
 * Runs as a tray icon that dials numbers on an IP phone by pointing a WebBrowser at the phone's
 * sip.cgi URLs. Dial requests arrive as "tel:" arguments at startup or through WM_COPYDATA, from
 * the Outlook and dial-record forms through their events, or from clipboard text offered in the
 * context menu when the pointer hovers over the icon. DialText checks and normalizes raw text, and
 * DialInfo parses and formats the "{name}({field}):{code}" strings kept in settings. A
 * timer-driven state machine probes the phone's address and sets IsPhoneConnected, which enables
 * or disables the dial and hang-up items.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IpPhone
{
    /// <summary>
    /// Tray form that routes every dial request through Dial and keeps the connection probe running
    /// on timerCheckConnect.
    /// </summary>
    public class WebCall : Form
    {
        /// <summary>
        /// Validates raw text as a phone number: IsDialCode is true only when, after formatting
        /// characters and extension suffixes are removed, every remaining character is a dial or
        /// allowed character.
        /// </summary>
        public class DialText
        {
            public enum EnumDialType : int
            {
                NotDialCode = 0,
                Extension,
                Local,
                Long,
                Mobile,
                International
            }

            public EnumDialType DialType { get; private set; }

            public bool IsDialCode { get; private set; }
            /// <summary>
            /// Stays null unless CheckDialCode accepts the text.
            /// </summary>
            public string DialCode { get; private set; }
            public string DialString { get; private set; }

            /// <summary>
            /// DialString keeps the trimmed text with its formatting and extension, while DialCode
            /// holds the normalized form.
            /// </summary>
            public DialText(string dialString)
            {
                dialString = dialString.Trim();
                DialString = dialString;
                CheckDialCode(dialString);
            }

            private void CheckDialCode(string dialText)
            {
                if (dialText == null)
                    return;
                // URL-encoded spaces, as in tel: arguments, become real spaces so the regex below
                // strips them.
                dialText = dialText.Replace("%20", " ");
                IsDialCode = false;
                DialType = EnumDialType.NotDialCode;

                // Upper-casing lets a lowercase "p" or "x" act as an extension marker. Trace "(02)
                // 1234-5678 p55": upper-cased it is "(02) 1234-5678 P55", the regex gives
                // "0212345678P55", RemoveExt cuts at P to "0212345678", and the split finds
                // nothing left.
                string dialCode = dialText.Trim().ToUpper();
                dialCode = Regex.Replace(dialCode, allowedCodesRegex, string.Empty);
                dialCode = RemoveExt(dialCode, extSplits);
                // Every dial and allowed character is a separator here, so any other character
                // leaves a non-empty piece and rejects the text. "HELLO" yields ["HELLO"], but
                // "+886212345" yields nothing and keeps its "+" in DialCode.
                string[] splits = dialCode.Split((dialCodes + allowedCodes).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (splits.GetLength(0) != 0)
                {
                    Program.Log(string.Format("文字內容\"{0}\"不是電話號碼", dialText));
                    return;
                }
                // Also reached for text that becomes empty, such as "()-", giving IsDialCode true
                // with an empty DialCode.
                SetDialCode(dialCode);

            }

            /// <summary>
            /// Each marker is handled in the order given. A marker after the start cuts off it and
            /// everything after it. For example, "021234P55" becomes "021234". A marker at index 0
            /// is only removed, and the next one of the same kind then cuts as above.
            /// </summary>
            private static string RemoveExt(string dialString, string[] splitTexts)
            {
                foreach (string splitText in splitTexts)
                {
                    int splitIndex = dialString.IndexOf(splitText);
                    if (splitIndex == 0)
                    {
                        dialString = dialString.Substring(splitText.Length);
                        splitIndex = dialString.IndexOf(splitText);
                    }
                    if (splitIndex > 0)
                        dialString = dialString.Remove(splitIndex);
                }
                return dialString;
            }

            /// <summary>
            /// Joins the pieces with no separator; the one call passes a single string, so DialCode
            /// is that string unchanged.
            /// </summary>
            private void SetDialCode(params string[] dialStrings)
            {
                IsDialCode = true;
                DialCode = string.Join(string.Empty, dialStrings);
            }
        }

        /// <summary>
        /// One dial-record entry; Text is the serialized form that SaveDefault writes to settings.
        /// </summary>
        public class DialInfo
        {
            public string ShowName { get; private set; }
            public string Field { get; private set; }
            public string DialCode { get; private set; }
            public string Text { get; private set; }

            /// <summary>
            /// Parses from the last "):" and then the last "(" before it. For example,
            /// "Desk(Office):1234" gives ShowName "Desk", Field "Office" and DialCode "1234". Text
            /// without "):" becomes a bare DialCode with empty name and field.
            /// </summary>
            public DialInfo(string text)
            {
                string showName = string.Empty;
                string attribute = string.Empty;
                string dialCode = string.Empty;
                string dialShowNameAndAttribute;
                //{showName}({attribute}):{dialString}
                int splitIndex = text.LastIndexOf("):");
                if (splitIndex < 0)
                {
                    dialCode = text;
                }
                else
                {
                    dialCode = text.Substring(splitIndex + 2);
                    // Text ending in "):" returns here with every property still null; so does a
                    // prefix with no "(" at 113.
                    if (dialCode == string.Empty)
                        return;
                    dialShowNameAndAttribute = text.Substring(0, splitIndex);
                    int index = dialShowNameAndAttribute.LastIndexOf('(');
                    if (index < 0)
                        return;
                    showName = dialShowNameAndAttribute.Substring(0, index);
                    attribute = dialShowNameAndAttribute.Substring(index + 1);
                }
                ShowName = showName;
                Field = attribute;
                DialCode = dialCode;
                Text = ToString();
            }

            /// <summary>
            /// Stores the raw DialString, not the normalized DialCode, so "02-1234" and "021234"
            /// make two different records.
            /// </summary>
            public DialInfo(DialText dialText)
            {
                ShowName = string.Empty;
                Field = string.Empty;
                DialCode = dialText.DialString;
                Text = ToString();
            }

            public DialInfo(string fullName, string attribute, string dialCode)
            {
                ShowName = fullName;
                Field = attribute;
                DialCode = dialCode;
                Text = ToString();
            }

            /// <summary>
            /// Returns the bare code when name and field are both empty, so such records round-trip
            /// through the string constructor unchanged.
            /// </summary>
            public override string ToString()
            {
                if (ShowName == string.Empty && Field == string.Empty)
                    return DialCode;
                //{showName}({attribute}):{dialString}
                return string.Format("{0}({1}):{2}", ShowName, Field, DialCode);
            }
        }

        /// <summary>
        /// Probe states read by timerCheckConnect_Tick and set only through SetCheckConnectState.
        /// </summary>
        private enum CheckConnect
        {
            Stop = 0,
            Navigate,
            WaitCompleted,
        }

        #region Const
        /// <summary>
        /// {0} is the phone IP from settings, {1} the escaped dial code.
        /// </summary>
        private const string dialCommand = "http://{0}/sip.cgi?action=call&number={1}";
        private const string onhookCommand = "http://{0}/sip.cgi?action=onhook";
        private const string dialCodes = "123456789*0#";
        private const string internationSymbol = "+";
        private const string allowedCodes = "(), _-PX+";
        /// <summary>
        /// Only these are stripped outright; P and X are handled by RemoveExt, and "+" stays in the
        /// dial code.
        /// </summary>
        private const string allowedCodesRegex = @"[(), _\-]";
        /// <summary>
        /// Each argument must start with this prefix for ProcessArgs to dial the rest of it.
        /// </summary>
        private const string argsCommandDial = "tel:";
        #endregion
        #region Field
        /// <summary>
        /// Markers RemoveExt applies in this order.
        /// </summary>
        static string[] extSplits = new[] { "P", "X", ";" };

        private CheckConnect checkConnectState;

        bool isPhoneConnected;
        /// <summary>
        /// The setter returns early when the value is unchanged, so the balloon and log appear only
        /// on transitions; since it starts false, a phone that never answers shows no balloon. The
        /// dial item needs both this and CanCopyDial.
        /// </summary>
        private bool IsPhoneConnected
        {
            get { return isPhoneConnected; }
            set
            {
                if (isPhoneConnected == value)
                    return;
                notifyIcon1.BalloonTipText = (value) ? "與IP phone連線測試成功。" : "無法與IP phone連線！";
                notifyIcon1.BalloonTipIcon = (value) ? ToolTipIcon.Info : ToolTipIcon.Warning;
                notifyIcon1.ShowBalloonTip(3000);
                Program.Log(string.Format("IsPhoneConnected Change : {0} -> {1}", isPhoneConnected, value));

                isPhoneConnected = value;
                toolStripMenuItemCopyDial.Enabled = value && CanCopyDial;
                toolStripMenuItemDown.Enabled = value;
            }
        }
        bool canCopyDial;
        /// <summary>
        /// The setter reads copyDial.DialText.DialCode when true, so set it true only once DialText
        /// is non-null, as notifyIcon1_MouseMove does.
        /// </summary>
        bool CanCopyDial
        {
            get
            {
                return canCopyDial;
            }
            set
            {
                if (value)
                    toolStripMenuItemCopyDial.Text = "撥號:" + copyDial.DialText.DialCode;
                else
                    toolStripMenuItemCopyDial.Text = "剪貼簿撥號:";

                canCopyDial = value;
                toolStripMenuItemCopyDial.Enabled = value && IsPhoneConnected;
            }
        }
        OutlookDial outlookDial;
        DialRecord dialRecord;
        CopyDial copyDial = new CopyDial();
        /// <summary>
        /// Re-entrancy guard for notifyIcon1_MouseMove.
        /// </summary>
        private bool inMouseMove;
        #endregion
        #region WndProc
        /// <summary>
        /// Another process sends a command line here; it is split on spaces and handled like
        /// startup arguments.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;
        protected override void WndProc(ref Message m)
        {
            string message;
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    message = string.Empty;
                    try
                    {
                        // On failure message stays empty, so nothing is dialled, but the form is
                        // still minimized and the empty string logged.
                        message = NativeMethods.GetCopyData(m).Trim();
                    }
                    catch (Exception ex)
                    {
                        Program.Log(string.Format("WM_COPYDATA error:{0}", ex.Message));
                    }

                    WindowState = FormWindowState.Minimized;

                    Program.Log(string.Format("從另一Process收到字串:{0}", message));

                    if (message != string.Empty)
                        ProcessArgs(message.Split(' '));
                    break;

            }
            // Every message, WM_COPYDATA included, still goes to the base handler.
            base.WndProc(ref m);
        }
        #endregion

        /// <summary>
        /// Handlers are attached before ProcessArgs so a dial from the arguments can be recorded.
        /// The Outlook item stays disabled until BusyStateChange reports not busy.
        /// </summary>
        public WebCall(string[] args)
        {
            InitializeComponent();
            this.Hide();
            ShowInTaskbar = false;
            Program.Log(string.Format("電話IP:\"{0}\"", Properties.Settings.Default.PhoneIp));
            new AboutBox1().Show();

            dialRecord = new DialRecord();
            dialRecord.Dial += dialRecord_Dial;

            toolStripMenuItemOutlookDial.Enabled = false;
            toolStripMenuItemOutlookDial.Text = "Outlook資料讀取中...";

            outlookDial = new OutlookDial();
            outlookDial.BusyStateChange += outlookDial_BusyStateChange;
            outlookDial.VisibleChanged += outlookDial_VisibleChanged;
            outlookDial.DialEvent += outlookDial_Dial;
            ProcessArgs(args);
            // Runs after ProcessArgs, so even if an argument dialled (which sets a 60-second
            // interval), the first probe fires after one second.
            SetCheckConnectState(CheckConnect.Navigate, 1000);
        }

        /// <summary>
        /// Dials each argument that starts with "tel:", in order, and ignores the rest; a null
        /// array does nothing.
        /// </summary>
        internal void ProcessArgs(string[] args)
        {
            if (args == null)
                return;
            foreach (string arg in args)
                if (arg.IndexOf(argsCommandDial) == 0)
                    Dial(arg.Substring(argsCommandDial.Length));
        }

        #region private void WebBrowser(object sender, eventArgs e)
        /// <summary>
        /// Any document completing while WaitCompleted counts as success, including a dial or
        /// hang-up page. The next probe is set 60 seconds out, and every finished browser disposes
        /// itself.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (checkConnectState == CheckConnect.WaitCompleted)
            {
                IsPhoneConnected = true;
                SetCheckConnectState(CheckConnect.Navigate);
            }
            ((WebBrowser)sender).Dispose();
        }
        #endregion
        private void outlookDial_BusyStateChange(object sender, bool isBusy)
        {
            toolStripMenuItemOutlookDial.Enabled = !isBusy;
            if (isBusy)
                toolStripMenuItemOutlookDial.Text = "Outlook資料讀取中...";
            else
                toolStripMenuItemOutlookDial.Text = "Outlook撥號...";
        }
        /// <summary>
        /// Uses the collection's own Contains on the DialInfo object, unlike the clipboard path,
        /// which compares DialCode through ContainsDialRecord.
        /// </summary>
        private void outlookDial_Dial(object sender, DialInfo dialInfo)
        {
            if (!dialRecord.Items.Contains(dialInfo))
                dialRecord.Items.Add(dialInfo);
            Dial(dialInfo.DialCode);
        }
        private void dialRecord_Dial(object sender, DialInfo dialInfo)
        {
            Dial(dialInfo.DialCode);
        }
        /// <summary>
        /// Replaces the stored DialRecord as a whole with each item's Text, in Items order. Runs
        /// after every dialog closes.
        /// </summary>
        void SaveDefault()
        {
            copyDial.ClearDialText();
            Properties.Settings.Default.OutlookSizeWidth = outlookDial.Size.Width;
            Properties.Settings.Default.OutlookSizeHeight =outlookDial.Size.Height;
            Properties.Settings.Default.DialRecord = new System.Collections.Specialized.StringCollection();
            foreach (DialInfo dialInfo in dialRecord.Items)
            {
                Properties.Settings.Default.DialRecord.Add(dialInfo.Text);
            }
            Properties.Settings.Default.Save();
        }

        #region GUI Event
        /// <summary>
        /// The menu opens by itself on hover only when the clipboard holds a dial code. If it is
        /// already open, the hide timer starts; the MouseEnter and MouseLeave handlers stop and
        /// restart it, so the menu hides 3 s after the pointer leaves it.
        /// </summary>
        private void notifyIcon1_MouseMove(object sender, MouseEventArgs e)
        {
            if (inMouseMove)
                return;
            inMouseMove = true;

            if (contextMenuStrip1.Visible)
            {
                timerShowMenu.Start();
                inMouseMove = false;
                return;
            }

            copyDial.UpdateDialText();
            if (copyDial.DialText != null)
            {
                CanCopyDial = copyDial.DialText.IsDialCode;
                if (CanCopyDial)
                    contextMenuStrip1.Show(Cursor.Position);
            }
            inMouseMove = false;
        }

        private void toolStripMenuItemCancel_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.Hide();
        }

        /// <summary>
        /// The tray icon is hidden before Close so it does not linger after exit.
        /// </summary>
        private void toolStripMenuItemEnd_Click(object sender, EventArgs e)
        {
            notifyIcon1.Visible = false;
            Close();
        }

        private void timerShowMenu_Tick(object sender, EventArgs e)
        {
            contextMenuStrip1.Hide();
        }

        private void contextMenuStrip1_MouseEnter(object sender, EventArgs e)
        {
            timerShowMenu.Stop();
        }

        private void contextMenuStrip1_MouseLeave(object sender, EventArgs e)
        {
            timerShowMenu.Start();
        }
        #endregion

        #region Command
        private void Dial(string dialCode)
        {
            Dial(new DialText(dialCode));
        }

        /// <summary>
        /// Text that is not a dial code is only logged. EscapeDataString sends '#' and '+' as %23
        /// and %2B, so they are not read as a URL fragment or a space.
        /// </summary>
        private void Dial(DialText dialText)
        {
            if (dialText.IsDialCode)
            {
                Program.Log(string.Format("Dial:{0}", dialText.DialCode));
                Navigate(string.Format(dialCommand, Properties.Settings.Default.PhoneIp, Uri.EscapeDataString(dialText.DialCode)));
                return;
            }
            Program.Log(string.Format("Dial:{0}，但撥號內容不是電話號碼", dialText.DialCode));
        }

        private void OnhookCommand()
        {
            Navigate(string.Format(onhookCommand, Properties.Settings.Default.PhoneIp));
        }
        /// <summary>
        /// With no IP set, no request is made; the settings dialog opens instead.
        /// </summary>
        private void Navigate(string url)
        {
            if (Properties.Settings.Default.PhoneIp == null || Properties.Settings.Default.PhoneIp == string.Empty)
            {
                Program.Log(string.Format("Navigate:{0}，但沒有設定電話的IP", url));
                MessageBox.Show("沒有設定電話的IP", "錯誤");
                ShowSettingForm();
                return;
            }

            // Each request gets a fresh WebBrowser that disposes itself in
            // webBrowser1_DocumentCompleted.
            webBrowser1 = new WebBrowser();
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
            webBrowser1.Navigate(url);
            // Any navigation pushes the next probe a minute out; the probe path overrides this
            // right after with WaitCompleted.
            SetCheckConnectState(CheckConnect.Navigate);
        }
        #endregion

        /// <summary>
        /// Deduplicates by the raw DialString stored in DialInfo, then dials the normalized code.
        /// </summary>
        private void toolStripMenuItemCopyDial_Click(object sender, EventArgs e)
        {
            DialInfo di = new DialInfo(copyDial.DialText);
            if (!ContainsDialRecord(di))
                dialRecord.Items.Add(di);
            Dial(copyDial.DialText);
        }
        private void toolStripMenuItemDown_Click(object sender, EventArgs e)
        {
            OnhookCommand();
        }

        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            new AboutBox1().Show();
        }

        /// <summary>
        /// Keeps the check mark in step when outlookDial is shown or hidden by other means.
        /// </summary>
        private void outlookDial_VisibleChanged(object sender, EventArgs e)
        {
            toolStripMenuItemOutlookDial.Checked = outlookDial.Visible;
        }

        /// <summary>
        /// CheckOnClick is set in InitializeComponent, so Checked already holds the toggled state
        /// here.
        /// </summary>
        private void toolStripMenuItemOutlookDial_Click(object sender, EventArgs e)
        {
            if (toolStripMenuItemOutlookDial.Checked)
                outlookDial.Show();
            else
                outlookDial.Hide();
        }

        private void toolStripMenuItemSet_Click(object sender, EventArgs e)
        {
            ShowSettingForm();
        }

        private void toolStripMenuItemDialRecord_Click(object sender, EventArgs e)
        {
            ShowDialog(toolStripMenuItemDialRecord, dialRecord);
        }

        /// <summary>
        /// After the dialog, an empty IP stops probing; otherwise a probe fires in one second.
        /// </summary>
        private void ShowSettingForm()
        {
            ShowDialog(toolStripMenuItemSet, new SettingForm());
            if (Properties.Settings.Default.PhoneIp == string.Empty)
                SetCheckConnectState(CheckConnect.Stop);
            else
                SetCheckConnectState(CheckConnect.Navigate, 1000);
        }
        /// <summary>
        /// Disables the menu item while the modal form is open so it cannot be reopened, and saves
        /// settings whatever the result.
        /// </summary>
        private DialogResult ShowDialog(ToolStripMenuItem menu, Form form)
        {
            menu.Enabled = false;
            DialogResult result = form.ShowDialog();
            SaveDefault();
            menu.Enabled = true;
            return result;
        }
        /// <summary>
        /// Linear scan with exact string comparison of DialCode.
        /// </summary>
        private bool ContainsDialRecord(DialInfo dialInfo)
        {
            foreach (DialInfo di in dialRecord.Items)
            {
                if (di.DialCode == dialInfo.DialCode)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Trace: on a Navigate tick the browser goes to the bare IP and the state becomes
        /// WaitCompleted with 1 s; if a page completes within that second the phone counts as
        /// connected and the next tick is 60 s away, otherwise the WaitCompleted tick marks it
        /// disconnected and waits 60 s.
        /// </summary>
        private void timerCheckConnect_Tick(object sender, EventArgs e)
        {
            switch (checkConnectState)
            {
                case CheckConnect.Stop:
                    // Stops the timer, which InitializeComponent enables while the state is still
                    // the default Stop.
                    SetCheckConnectState(checkConnectState);
                    return;
                case CheckConnect.Navigate:
                    string url=Properties.Settings.Default.PhoneIp.Trim();
                    if(url==string.Empty)
                    {
                        SetCheckConnectState(CheckConnect.Stop);
                        return;
                    }
                    Navigate(url);
                    SetCheckConnectState(CheckConnect.WaitCompleted);
                    break;
                case CheckConnect.WaitCompleted:
                    IsPhoneConnected = false;
                    SetCheckConnectState(CheckConnect.Navigate);
                    break;
            }
        }
        /// <summary>
        /// The optional interval overrides the default only when non-zero:
        /// SetCheckConnectState(Navigate) waits 60000 ms and SetCheckConnectState(Navigate, 1000)
        /// waits 1000 ms; WaitCompleted defaults to 1000 ms.
        /// </summary>
        private void SetCheckConnectState(CheckConnect state,params int[] timerInterval)
        {
            int interval = 0;
            if (timerInterval != null && timerInterval.GetLength(0) > 0)
                interval = timerInterval[0];
            switch (state)
            {
                case CheckConnect.Stop:
                    timerCheckConnect.Stop();
                    break;
                case CheckConnect.Navigate:
                    timerCheckConnect.Interval = (interval == 0) ? 60 * 1000 : interval;
                    timerCheckConnect.Start();
                    break;
                case CheckConnect.WaitCompleted:
                    timerCheckConnect.Interval = (interval == 0) ? 1000 : interval;
                    timerCheckConnect.Start();
                    break;
            }
            checkConnectState = state;
        }

        protected override void Dispose(bool disposing)
        {
            // notifyIcon1, contextMenuStrip1 and both timers were created with components, so they
            // are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 設計工具產生的程式碼

        /// <summary>
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebCall));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCopyDial = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDialRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOutlookDial = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.timerShowMenu = new System.Windows.Forms.Timer(this.components);
            this.timerCheckConnect = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "WebCall";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseMove);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCopyDial,
            this.toolStripMenuItemDown,
            this.toolStripMenuItemDialRecord,
            this.toolStripMenuItemOutlookDial,
            this.toolStripMenuItemSet,
            this.toolStripMenuItemEnd,
            this.toolStripMenuItemCancel,
            this.toolStripMenuItemAbout});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 202);
            this.contextMenuStrip1.MouseEnter += new System.EventHandler(this.contextMenuStrip1_MouseEnter);
            this.contextMenuStrip1.MouseLeave += new System.EventHandler(this.contextMenuStrip1_MouseLeave);
            // 
            // toolStripMenuItemCopyDial
            // 
            this.toolStripMenuItemCopyDial.Enabled = false;
            this.toolStripMenuItemCopyDial.Name = "toolStripMenuItemCopyDial";
            this.toolStripMenuItemCopyDial.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemCopyDial.Text = "剪貼簿撥號:";
            this.toolStripMenuItemCopyDial.Click += new System.EventHandler(this.toolStripMenuItemCopyDial_Click);
            // 
            // toolStripMenuItemDown
            // 
            this.toolStripMenuItemDown.Enabled = false;
            this.toolStripMenuItemDown.Name = "toolStripMenuItemDown";
            this.toolStripMenuItemDown.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemDown.Text = "掛斷";
            this.toolStripMenuItemDown.Click += new System.EventHandler(this.toolStripMenuItemDown_Click);
            // 
            // toolStripMenuItemDialRecord
            // 
            this.toolStripMenuItemDialRecord.Name = "toolStripMenuItemDialRecord";
            this.toolStripMenuItemDialRecord.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemDialRecord.Text = "撥號記錄...";
            this.toolStripMenuItemDialRecord.Click += new System.EventHandler(this.toolStripMenuItemDialRecord_Click);
            // 
            // toolStripMenuItemOutlookDial
            // 
            this.toolStripMenuItemOutlookDial.CheckOnClick = true;
            this.toolStripMenuItemOutlookDial.Name = "toolStripMenuItemOutlookDial";
            this.toolStripMenuItemOutlookDial.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemOutlookDial.Text = "Outlook撥號...";
            this.toolStripMenuItemOutlookDial.Click += new System.EventHandler(this.toolStripMenuItemOutlookDial_Click);
            // 
            // toolStripMenuItemSet
            // 
            this.toolStripMenuItemSet.Name = "toolStripMenuItemSet";
            this.toolStripMenuItemSet.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemSet.Text = "設定...";
            this.toolStripMenuItemSet.Click += new System.EventHandler(this.toolStripMenuItemSet_Click);
            // 
            // toolStripMenuItemEnd
            // 
            this.toolStripMenuItemEnd.Name = "toolStripMenuItemEnd";
            this.toolStripMenuItemEnd.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemEnd.Text = "結束";
            this.toolStripMenuItemEnd.Click += new System.EventHandler(this.toolStripMenuItemEnd_Click);
            // 
            // toolStripMenuItemCancel
            // 
            this.toolStripMenuItemCancel.Name = "toolStripMenuItemCancel";
            this.toolStripMenuItemCancel.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemCancel.Text = "取消";
            this.toolStripMenuItemCancel.Click += new System.EventHandler(this.toolStripMenuItemCancel_Click);
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAbout.Text = "關於...";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // timerShowMenu
            // 
            this.timerShowMenu.Interval = 3000;
            this.timerShowMenu.Tick += new System.EventHandler(this.timerShowMenu_Tick);
            // 
            // timerCheckConnect
            // 
            this.timerCheckConnect.Enabled = true;
            this.timerCheckConnect.Interval = 3000;
            this.timerCheckConnect.Tick += new System.EventHandler(this.timerCheckConnect_Tick);
            // 
            // WebCall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 375);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WebCall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WebCall";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Replaced on every Navigate call.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
        private IContainer components;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItemCopyDial;
        private ToolStripMenuItem toolStripMenuItemDown;
        private ToolStripMenuItem toolStripMenuItemSet;
        private ToolStripMenuItem toolStripMenuItemOutlookDial;
        private ToolStripMenuItem toolStripMenuItemEnd;
        private ToolStripMenuItem toolStripMenuItemCancel;
        /// <summary>
        /// 3000 ms, the delay before the open menu hides.
        /// </summary>
        private Timer timerShowMenu;
        private ToolStripMenuItem toolStripMenuItemAbout;
        private ToolStripMenuItem toolStripMenuItemDialRecord;
        /// <summary>
        /// Its designer interval of 3000 ms is replaced by the constructor's call to
        /// SetCheckConnectState.
        /// </summary>
        private Timer timerCheckConnect;
        #endregion
    }
}

/*
 * Shows a small settings window and syncs two of its checkboxes with per-user registry entries.
 * The phone IP, log flag and window position are bound to application settings by the designer
 * code. The auto-run and tel-link checkboxes instead read the registry once in the constructor and
 * write it on every later toggle. Each write opens the key, creating it if missing, sets or
 * deletes one value, logs the outcome and closes the key. The two key fields are reopened on each
 * call, so no handle stays open between calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IpPhone
{
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Per-user startup list, opened under HKEY_CURRENT_USER; the value name is processName and
        /// its data is fullPath.
        /// </summary>
        const string autoRunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// The current user's "tel" handler, under HKEY_CURRENT_USER.
        /// </summary>
        const string urlDialKey = @"Software\Classes\tel\shell\open\command";

        /// <summary>
        /// Command line stored as the tel handler's default value; built in the constructor and
        /// compared against the registry to detect an existing registration.
        /// </summary>
        string urlDialKeyValue;

        private string processName = Program.processName;

        private string fullPath = Program.webCallProgramFullPath;

        RegistryKey regAutoRun;
        RegistryKey regUrlDialKey;

        public SettingForm()
        {
            InitializeComponent();

            Object value = null;

            // 開機自動啟動
            regAutoRun = Registry.CurrentUser.OpenSubKey(autoRunKey, true);
            if (regAutoRun != null)
            {
                // A missing value returns null, which leaves the checkbox at its designer default
                // of unchecked.
                value = regAutoRun.GetValue(processName);
                regAutoRun.Close();
                if (value != null)
                {
                    // Only an exact string match counts as enabled, so an entry pointing at
                    // another path shows as unchecked.
                    checkBoxAutoRun.Checked = value.ToString() == fullPath;
                }
            }

            // Attached only after the initial state is loaded, so reading the registry above does
            // not trigger a write back to it.
            checkBoxAutoRun.CheckedChanged += new System.EventHandler(this.checkBoxAutoRun_CheckedChanged);


            // Outlook文字郵件中的代號上滑鼠的~~~~~~~~~~~
            value = null;

            // For example, a fullPath of C:\a\b.exe gives "C:\a\b.exe" "%l", with both the path
            // and the argument quoted.
            urlDialKeyValue = string.Format("\"{0}\" \"%l\"", fullPath);
            regUrlDialKey = Registry.CurrentUser.OpenSubKey(urlDialKey, true);

            if (regUrlDialKey != null)
            {
                // The empty name reads the key's default value.
                value = regUrlDialKey.GetValue("");
                regUrlDialKey.Close();
                if (value != null)
                {
                    checkBoxUrlDial.Checked = value.ToString() == urlDialKeyValue;
                }
            }


            SetToolTip(labelPhoneIp, textBoxPhoneIp, "國洋網路電話機的IP");
            SetToolTip(checkBoxUrlDial, "是否要讓Outlook的郵件內文有 \"tel:\"開頭的電話號碼可以滑鼠點一下撥號");
            SetToolTip(checkBoxLog, "是否將程式執行記錄儲存於" + Program.logFileFullName);
        }

        private void SetToolTip(Label label, Control control, string caption)
        {
            toolTip1.SetToolTip(label, caption);
			toolTip1.SetToolTip(control, caption);
		}

		private void SetToolTip(Control control, string caption)
		{
			toolTip1.SetToolTip(control, caption);
		}

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Errors are logged rather than thrown, so a failed write leaves the checkbox checked even
        /// though the registry is unchanged.
        /// </summary>
        public void SetAutoStart(bool enable)
        {
            try
            {
                regAutoRun = Registry.CurrentUser.OpenSubKey(autoRunKey, true);
                if (regAutoRun == null)
                {
                    regAutoRun = Registry.CurrentUser.CreateSubKey(autoRunKey);
                }

                if (enable)
                {
                    regAutoRun.SetValue(processName, fullPath);
                    Program.Log("設定為自動啟動。");
                }
                else
                {
                    // Passing false means a value that is already missing does not throw.
                    regAutoRun.DeleteValue(processName, false);
                    Program.Log("已取消自動啟動。");
                }
            }
            catch (Exception ex)
            {
                Program.Log("登錄檔作業失敗:" + ex.Message);
            }
            finally
            {
                if (regAutoRun != null)
                {
                    regAutoRun.Close();
                }
            }
        }

        private void checkBoxAutoRun_CheckedChanged(object sender, EventArgs e)
        {
            SetAutoStart(checkBoxAutoRun.Checked);
        }

        private void checkBoxUrlDial_CheckedChanged(object sender, EventArgs e)
        {
            SetUrlDial(checkBoxUrlDial.Checked);
        }

        private void SetUrlDial(bool enable)
        {
            try
            {
                regUrlDialKey = Registry.CurrentUser.OpenSubKey(urlDialKey, true);
                if (regUrlDialKey == null)
                {
                    regUrlDialKey = Registry.CurrentUser.CreateSubKey(urlDialKey);
                }

                if (enable)
                {
                    regUrlDialKey.SetValue("", urlDialKeyValue);
                    // Reads the value back after writing it, so the log shows what was actually
                    // stored.
                    Program.Log(string.Format("UrlDial已啟動。\tName={0}\tValue={1}", regUrlDialKey.Name, regUrlDialKey.GetValue("").ToString()));
                }
                else
                {
                    // Removes only the default value and leaves the key itself in place.
                    regUrlDialKey.DeleteValue("", false);
                    Program.Log("UrlDial已取消。");
                }
            }
            catch (Exception ex)
            {
                Program.Log("登錄檔作業失敗:" + ex.Message);
            }
            finally
            {
                if (regUrlDialKey != null)
                {
                    regUrlDialKey.Close();
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using static IpPhone.WebCall;

namespace IpPhone
{
    /// <summary>
    /// Lists the phone numbers of the Outlook contacts, one entry for each number a contact has.
    /// </summary>
    public partial class OutlookDial : Form
    {
        /// <summary>
        /// Raised with the double-clicked entry; the window stays open.
        /// </summary>
        public event DialRecord.DialEventHandler DialEvent;
        /// <summary>
        /// Raised on the UI thread with false once the contacts are read; until then the list is
        /// busy.
        /// </summary>
        public event BusyStateChangeHandler BusyStateChange;
        public delegate void BusyStateChangeHandler(object sender, bool isBusy);

        /// <summary>
        /// Starts reading the contacts on a worker, so a slow Outlook does not hold up the start.
        /// </summary>
        public OutlookDial()
        {
            this.InitializeComponent();
            this.Size = new Size(Properties.Settings.Default.OutlookSizeWidth, Properties.Settings.Default.OutlookSizeHeight);
            backgroundWorkerRead.RunWorkerAsync();
        }

        private void backgroundWorkerRead_DoWork(object sender, DoWorkEventArgs e)
        {
            List<DialInfo> list = new List<DialInfo>();
            Outlook.MAPIFolder contacts = new Outlook.Application().GetNamespace("MAPI").GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);
            foreach (object item in contacts.Items)
            {
                Outlook.ContactItem contact = item as Outlook.ContactItem;
                if (contact == null)
                    continue;
                AddNumber(list, contact.FullName, "公司電話", contact.BusinessTelephoneNumber);
                AddNumber(list, contact.FullName, "住家電話", contact.HomeTelephoneNumber);
                AddNumber(list, contact.FullName, "行動電話", contact.MobileTelephoneNumber);
            }
            e.Result = list;
        }

        private static void AddNumber(List<DialInfo> list, string fullName, string field, string number)
        {
            if (!string.IsNullOrEmpty(number))
                list.Add(new DialInfo(fullName, field, number));
        }

        private void backgroundWorkerRead_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                Program.Log(string.Format("讀取Outlook連絡人失敗:{0}", e.Error.Message));
            else
                listBoxOutlook.Items.AddRange(((List<DialInfo>)e.Result).ToArray());
            if (this.BusyStateChange != null)
            {
                this.BusyStateChange(this, false);
            }
        }

        private void listBoxOutlook_DoubleClick(object sender, EventArgs e)
        {
            DialInfo dialInfo = listBoxOutlook.SelectedItem as DialInfo;
            if (dialInfo != null && this.DialEvent != null)
            {
                this.DialEvent(this, dialInfo);
            }
        }

        /// <summary>
        /// WebCall shows and hides this one window from its menu, so the close box only hides it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
            base.OnFormClosing(e);
        }
    }
}

/*
 * Shows saved dial entries, loaded from the DialRecord setting as DialInfo items, in a topmost
 * list window. Double-clicking an entry stores it in DialItem, raises Dial and closes the window.
 * Delete removes the selected entries and Ctrl+A selects every entry. Items exposes the list box's
 * live collection, so removals made here are visible through it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static IpPhone.WebCall;

namespace IpPhone
{
    public partial class DialRecord : Form
    {
        public event DialEventHandler Dial;
        public delegate void DialEventHandler(object sender, DialInfo dialInfo);

        public DialInfo DialItem { get; private set; }
        public ListBox.ObjectCollection Items { get; private set; }

        public DialRecord()
        {
            this.InitializeComponent();
            if (Properties.Settings.Default.DialRecord != null)
            {
                foreach (string s in Properties.Settings.Default.DialRecord)
                {
                    listBoxDialRecord.Items.Add(new DialInfo(s));
                }
            }
            this.Items = listBoxDialRecord.Items;
        }

        private void listBoxDialRecord_DoubleClick(object sender, EventArgs e)
        {
            // If nothing is selected, or the selected item is not a DialInfo, the result is null
            // and the handler only logs.
            this.DialItem = (listBoxDialRecord.SelectedItem as DialInfo);
            if (this.DialItem == null)
            {
                Program.Log("listBoxDialRecord_DoubleClick() this.DialItem == null");
                return;
            }
            if (this.Dial != null)
            {
                this.Dial(this, this.DialItem);
            }
            this.Close();
        }

        private void listBoxDialRecord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Removing an item also drops it from SelectedItems, so taking index 0 each pass
                // empties the selection.
                while (listBoxDialRecord.SelectedItems.Count != 0)
                {
                    listBoxDialRecord.Items.Remove(listBoxDialRecord.SelectedItems[0]);
                }
            }
            else if (e.KeyCode == Keys.A && e.Control == true)
            {
                for (int i = 0; i < listBoxDialRecord.Items.Count; i++)
                {
                    listBoxDialRecord.SetSelected(i, true);
                }
            }
        }
    }
}

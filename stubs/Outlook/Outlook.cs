// Stand-in for Outlook's interop assembly: Outlook is a host program that can't run here. It has
// only the members OutlookDial calls, and serves the contacts from the CSV file that the
// environment variable OUTLOOK_CONTACTS_CSV names: a header line with FullName and the phone
// columns (BusinessTelephoneNumber, HomeTelephoneNumber, MobileTelephoneNumber), then one contact
// a line. With no file named there are no contacts. On Windows the real Outlook takes its place.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderContacts = 10
    }

    public class Application
    {
        public NameSpace GetNamespace(string type)
        {
            return new NameSpace();
        }
    }

    public class NameSpace
    {
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            return new MAPIFolder();
        }
    }

    public class MAPIFolder
    {
        public Items Items
        {
            get
            {
                Items items = new Items();
                string path = Environment.GetEnvironmentVariable("OUTLOOK_CONTACTS_CSV");
                if (string.IsNullOrEmpty(path))
                    return items;
                string[] lines = File.ReadAllLines(path);
                string[] columns = lines[0].Split(',');
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] values = lines[i].Split(',');
                    ContactItem contact = new ContactItem();
                    for (int c = 0; c < columns.Length && c < values.Length; c++)
                        typeof(ContactItem).GetProperty(columns[c].Trim()).SetValue(contact, values[c].Trim());
                    items.Add(contact);
                }
                return items;
            }
        }
    }

    public class Items : List<object>
    {
    }

    public class ContactItem
    {
        public string FullName { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
    }
}

/*
 * Polls the clipboard for new text: each UpdateDialText call compares the clipboard's current text
 * with the last text seen, and when they differ it parses the text into a DialText and sets
 * Change.
 */
using System.Windows.Forms;

namespace IpPhone
{
    public class CopyDial
    {
        public bool Change { get; private set; }
        public WebCall.DialText DialText { get; private set; }

        private string clipboardText;

        /// <summary>
        /// Forgetting the last text makes the next UpdateDialText treat the clipboard's current
        /// text as new, unless that text is empty.
        /// </summary>
        public void ClearDialText()
        {
            this.clipboardText = string.Empty;
        }

        public void UpdateDialText()
        {
            IDataObject data = Clipboard.GetDataObject();
            if (data != null && data.GetDataPresent(DataFormats.Text))
            {
                string copy = data.GetData(DataFormats.Text).ToString();
                if (this.clipboardText == copy)
                {
                    this.Change = false;
                    return;
                }
                Program.Log(string.Format("取得剪貼簿文字內容：{0}", copy));
                this.clipboardText = copy;
                this.DialText = new WebCall.DialText(copy);
                this.Change = true;
            }
        }
    }
}

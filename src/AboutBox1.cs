/*
 * An About dialog that shows the application's product name and assembly version, and closes when
 * OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace IpPhone
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            labelProduct.Text = string.Format("{0}  版本 {1}", Application.ProductName, typeof(AboutBox1).Assembly.GetName().Version);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

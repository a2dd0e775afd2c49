namespace IpPhone
{
    partial class DialRecord
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBoxDialRecord = new System.Windows.Forms.ListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // listBoxDialRecord
            // 
            this.listBoxDialRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDialRecord.FormattingEnabled = true;
            this.listBoxDialRecord.ItemHeight = 12;
            this.listBoxDialRecord.Location = new System.Drawing.Point(0, 0);
            this.listBoxDialRecord.Name = "listBoxDialRecord";
            this.listBoxDialRecord.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxDialRecord.Size = new System.Drawing.Size(292, 273);
            this.listBoxDialRecord.TabIndex = 1;
            this.toolTip1.SetToolTip(this.listBoxDialRecord, "滑鼠快按兩次可以撥號，按Delete鍵可以刪除選取的項目");
            this.listBoxDialRecord.DoubleClick += new System.EventHandler(this.listBoxDialRecord_DoubleClick);
            this.listBoxDialRecord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxDialRecord_KeyDown);
            // 
            // DialRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.listBoxDialRecord);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::IpPhone.Properties.Settings.Default, "DialRecordLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Location = global::IpPhone.Properties.Settings.Default.DialRecordLocation;
            this.Name = "DialRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DialRecord";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBoxDialRecord;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

namespace IpPhone
{
    partial class OutlookDial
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
            this.listBoxOutlook = new System.Windows.Forms.ListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorkerRead = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // listBoxOutlook
            // 
            this.listBoxOutlook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxOutlook.FormattingEnabled = true;
            this.listBoxOutlook.ItemHeight = 12;
            this.listBoxOutlook.Location = new System.Drawing.Point(0, 0);
            this.listBoxOutlook.Name = "listBoxOutlook";
            this.listBoxOutlook.Size = new System.Drawing.Size(292, 273);
            this.listBoxOutlook.TabIndex = 1;
            this.toolTip1.SetToolTip(this.listBoxOutlook, "滑鼠快按兩次可以撥號");
            this.listBoxOutlook.DoubleClick += new System.EventHandler(this.listBoxOutlook_DoubleClick);
            // 
            // backgroundWorkerRead
            // 
            this.backgroundWorkerRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRead_DoWork);
            this.backgroundWorkerRead.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRead_RunWorkerCompleted);
            // 
            // OutlookDial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.listBoxOutlook);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "OutlookDial";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OutlookDial";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBoxOutlook;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker backgroundWorkerRead;
    }
}

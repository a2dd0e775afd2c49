namespace IpPhone
{
    partial class SettingForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.Label labelPhoneIp;
        private System.Windows.Forms.TextBox textBoxPhoneIp;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.CheckBox checkBoxLog;
        private System.Windows.Forms.CheckBox checkBoxAutoRun;
        private System.Windows.Forms.CheckBox checkBoxUrlDial;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelPhoneIp = new System.Windows.Forms.Label();
            this.textBoxPhoneIp = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.checkBoxLog = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoRun = new System.Windows.Forms.CheckBox();
            this.checkBoxUrlDial = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelPhoneIp
            // 
            this.labelPhoneIp.AutoSize = true;
            this.labelPhoneIp.Location = new System.Drawing.Point(11, 15);
            this.labelPhoneIp.Name = "labelPhoneIp";
            this.labelPhoneIp.Size = new System.Drawing.Size(39, 12);
            this.labelPhoneIp.TabIndex = 12;
            this.labelPhoneIp.Text = "電話IP";
            // 
            // textBoxPhoneIp
            // 
            this.textBoxPhoneIp.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::IpPhone.Properties.Settings.Default, "PhoneIp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxPhoneIp.Location = new System.Drawing.Point(70, 12);
            this.textBoxPhoneIp.Name = "textBoxPhoneIp";
            this.textBoxPhoneIp.Size = new System.Drawing.Size(100, 22);
            this.textBoxPhoneIp.TabIndex = 11;
            this.textBoxPhoneIp.Text = global::IpPhone.Properties.Settings.Default.PhoneIp;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(205, 12);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 13;
            this.buttonOk.Text = "關閉";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // checkBoxLog
            // 
            this.checkBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLog.AutoSize = true;
            this.checkBoxLog.Checked = global::IpPhone.Properties.Settings.Default.Log;
            this.checkBoxLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLog.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::IpPhone.Properties.Settings.Default, "Log", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxLog.Location = new System.Drawing.Point(13, 157);
            this.checkBoxLog.Name = "checkBoxLog";
            this.checkBoxLog.Size = new System.Drawing.Size(43, 16);
            this.checkBoxLog.TabIndex = 14;
            this.checkBoxLog.Text = "Log";
            this.checkBoxLog.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoRun
            // 
            this.checkBoxAutoRun.AutoSize = true;
            this.checkBoxAutoRun.Location = new System.Drawing.Point(13, 40);
            this.checkBoxAutoRun.Name = "checkBoxAutoRun";
            this.checkBoxAutoRun.Size = new System.Drawing.Size(120, 16);
            this.checkBoxAutoRun.TabIndex = 15;
            this.checkBoxAutoRun.Text = "電腦開機自動啟動";
            this.checkBoxAutoRun.UseVisualStyleBackColor = true;
            // 
            // checkBoxUrlDial
            // 
            this.checkBoxUrlDial.AutoSize = true;
            this.checkBoxUrlDial.Location = new System.Drawing.Point(13, 62);
            this.checkBoxUrlDial.Name = "checkBoxUrlDial";
            this.checkBoxUrlDial.Size = new System.Drawing.Size(152, 16);
            this.checkBoxUrlDial.TabIndex = 16;
            this.checkBoxUrlDial.Text = "Outlook點Tel:即快速撥號";
            this.checkBoxUrlDial.UseVisualStyleBackColor = true;
            this.checkBoxUrlDial.Visible = false;
            this.checkBoxUrlDial.CheckedChanged += new System.EventHandler(this.checkBoxUrlDial_CheckedChanged);
            // 
            // SettingForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 185);
            this.Controls.Add(this.checkBoxUrlDial);
            this.Controls.Add(this.checkBoxAutoRun);
            this.Controls.Add(this.checkBoxLog);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelPhoneIp);
            this.Controls.Add(this.textBoxPhoneIp);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::IpPhone.Properties.Settings.Default, "SettingLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = global::IpPhone.Properties.Settings.Default.SettingLocation;
            this.Name = "SettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "設定";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

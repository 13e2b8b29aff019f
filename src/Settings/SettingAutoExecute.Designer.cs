namespace EdgeApp.Settings
{
    partial class SettingAutoExecute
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
            this.autoCollectLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoCollectSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.autoDashboardHTMLSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.autoDashboardHTMLLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoDataOutputSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.autoDataOutputLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoReportSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.autoReportLabel = new DevExpress.XtraEditors.LabelControl();
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoDashboardUpdateLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoDashboardUpdateSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            ((System.ComponentModel.ISupportInitialize)(this.autoCollectSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDashboardHTMLSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDataOutputSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoReportSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDashboardUpdateSwitch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // autoCollectLabel
            // 
            this.autoCollectLabel.Location = new System.Drawing.Point(45, 70);
            this.autoCollectLabel.Name = "autoCollectLabel";
            this.autoCollectLabel.Size = new System.Drawing.Size(48, 15);
            this.autoCollectLabel.TabIndex = 1;
            this.autoCollectLabel.Text = "自動収集";
            // 
            // autoCollectSwitch
            // 
            this.autoCollectSwitch.Location = new System.Drawing.Point(90, 100);
            this.autoCollectSwitch.Name = "autoCollectSwitch";
            this.autoCollectSwitch.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.autoCollectSwitch.Properties.OffText = "OFF";
            this.autoCollectSwitch.Properties.OnText = "ON";
            this.autoCollectSwitch.Size = new System.Drawing.Size(146, 26);
            this.autoCollectSwitch.TabIndex = 2;
            this.autoCollectSwitch.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.autoCollectSwitch_EditValueChanging);
            // 
            // autoDashboardHTMLSwitch
            // 
            this.autoDashboardHTMLSwitch.Location = new System.Drawing.Point(90, 310);
            this.autoDashboardHTMLSwitch.Name = "autoDashboardHTMLSwitch";
            this.autoDashboardHTMLSwitch.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.autoDashboardHTMLSwitch.Properties.OffText = "OFF";
            this.autoDashboardHTMLSwitch.Properties.OnText = "ON";
            this.autoDashboardHTMLSwitch.Size = new System.Drawing.Size(146, 26);
            this.autoDashboardHTMLSwitch.TabIndex = 8;
            this.autoDashboardHTMLSwitch.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.autoDashboardHTMLSwitch_EditValueChanging);
            // 
            // autoDashboardHTMLLabel
            // 
            this.autoDashboardHTMLLabel.Location = new System.Drawing.Point(45, 280);
            this.autoDashboardHTMLLabel.Name = "autoDashboardHTMLLabel";
            this.autoDashboardHTMLLabel.Size = new System.Drawing.Size(144, 15);
            this.autoDashboardHTMLLabel.TabIndex = 7;
            this.autoDashboardHTMLLabel.Text = "自動ダッシュボードHTML出力";
            // 
            // autoDataOutputSwitch
            // 
            this.autoDataOutputSwitch.Location = new System.Drawing.Point(90, 240);
            this.autoDataOutputSwitch.Name = "autoDataOutputSwitch";
            this.autoDataOutputSwitch.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.autoDataOutputSwitch.Properties.OffText = "OFF";
            this.autoDataOutputSwitch.Properties.OnText = "ON";
            this.autoDataOutputSwitch.Size = new System.Drawing.Size(146, 26);
            this.autoDataOutputSwitch.TabIndex = 6;
            this.autoDataOutputSwitch.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.autoDataOutputSwitch_EditValueChanging);
            // 
            // autoDataOutputLabel
            // 
            this.autoDataOutputLabel.Location = new System.Drawing.Point(45, 210);
            this.autoDataOutputLabel.Name = "autoDataOutputLabel";
            this.autoDataOutputLabel.Size = new System.Drawing.Size(76, 15);
            this.autoDataOutputLabel.TabIndex = 5;
            this.autoDataOutputLabel.Text = "自動データ出力";
            // 
            // autoReportSwitch
            // 
            this.autoReportSwitch.Location = new System.Drawing.Point(90, 170);
            this.autoReportSwitch.Name = "autoReportSwitch";
            this.autoReportSwitch.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.autoReportSwitch.Properties.OffText = "OFF";
            this.autoReportSwitch.Properties.OnText = "ON";
            this.autoReportSwitch.Size = new System.Drawing.Size(146, 26);
            this.autoReportSwitch.TabIndex = 4;
            this.autoReportSwitch.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.autoReportSwitch_EditValueChanging);
            // 
            // autoReportLabel
            // 
            this.autoReportLabel.Location = new System.Drawing.Point(45, 140);
            this.autoReportLabel.Name = "autoReportLabel";
            this.autoReportLabel.Size = new System.Drawing.Size(72, 15);
            this.autoReportLabel.TabIndex = 3;
            this.autoReportLabel.Text = "自動帳票出力";
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(27, 24);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(72, 15);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "自動実行設定";
            // 
            // autoDashboardUpdateLabel
            // 
            this.autoDashboardUpdateLabel.Location = new System.Drawing.Point(45, 350);
            this.autoDashboardUpdateLabel.Name = "autoDashboardUpdateLabel";
            this.autoDashboardUpdateLabel.Size = new System.Drawing.Size(110, 15);
            this.autoDashboardUpdateLabel.TabIndex = 9;
            this.autoDashboardUpdateLabel.Text = "自動ダッシュボード更新";
            // 
            // autoDashboardUpdateSwitch
            // 
            this.autoDashboardUpdateSwitch.Location = new System.Drawing.Point(90, 380);
            this.autoDashboardUpdateSwitch.Name = "autoDashboardUpdateSwitch";
            this.autoDashboardUpdateSwitch.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.autoDashboardUpdateSwitch.Properties.OffText = "OFF";
            this.autoDashboardUpdateSwitch.Properties.OnText = "ON";
            this.autoDashboardUpdateSwitch.Size = new System.Drawing.Size(146, 26);
            this.autoDashboardUpdateSwitch.TabIndex = 10;
            this.autoDashboardUpdateSwitch.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.autoDashboardUpdateSwitch_EditValueChanging);
            // 
            // SettingAutoExecute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.autoReportSwitch);
            this.Controls.Add(this.autoReportLabel);
            this.Controls.Add(this.autoDataOutputSwitch);
            this.Controls.Add(this.autoDataOutputLabel);
            this.Controls.Add(this.autoDashboardUpdateSwitch);
            this.Controls.Add(this.autoDashboardHTMLSwitch);
            this.Controls.Add(this.autoDashboardUpdateLabel);
            this.Controls.Add(this.autoDashboardHTMLLabel);
            this.Controls.Add(this.autoCollectSwitch);
            this.Controls.Add(this.autoCollectLabel);
            this.Name = "SettingAutoExecute";
            this.Size = new System.Drawing.Size(501, 448);
            ((System.ComponentModel.ISupportInitialize)(this.autoCollectSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDashboardHTMLSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDataOutputSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoReportSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDashboardUpdateSwitch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl autoDiagnosisLabel;
        private DevExpress.XtraEditors.ToggleSwitch autoDiagnosisSwitch;
        private DevExpress.XtraEditors.LabelControl autoCollectLabel;
        private DevExpress.XtraEditors.ToggleSwitch autoCollectSwitch;
        private DevExpress.XtraEditors.ToggleSwitch autoDashboardHTMLSwitch;
        private DevExpress.XtraEditors.LabelControl autoDashboardHTMLLabel;
        private DevExpress.XtraEditors.ToggleSwitch autoDataOutputSwitch;
        private DevExpress.XtraEditors.LabelControl autoDataOutputLabel;
        private DevExpress.XtraEditors.ToggleSwitch autoReportSwitch;
        private DevExpress.XtraEditors.LabelControl autoReportLabel;
        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.LabelControl autoDashboardUpdateLabel;
        private DevExpress.XtraEditors.ToggleSwitch autoDashboardUpdateSwitch;
    }
}

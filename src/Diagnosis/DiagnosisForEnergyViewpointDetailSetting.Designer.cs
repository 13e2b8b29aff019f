namespace EdgeApp.Diagnosis
{
    partial class DiagnosisForEnergyViewpointDetailSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.detailSettingTooltipLabel = new DevExpress.XtraEditors.LabelControl();
            this.fiveViewpointsLabel = new DevExpress.XtraEditors.LabelControl();
            this.viewSettingStartUpEdit = new DevExpress.XtraEditors.CheckEdit();
            this.viewSettingShutDownEdit = new DevExpress.XtraEditors.CheckEdit();
            this.viewSettingUtilStartUpEdit = new DevExpress.XtraEditors.CheckEdit();
            this.viewSettingUtilShutDownEdit = new DevExpress.XtraEditors.CheckEdit();
            this.viewSettingOnRateEdit = new DevExpress.XtraEditors.CheckEdit();
            this.viewSettingSpConEdit = new DevExpress.XtraEditors.CheckEdit();
            this.standbyPowerLabel = new DevExpress.XtraEditors.LabelControl();
            this.viewSettingStopPowerEdit = new DevExpress.XtraEditors.CheckEdit();
            this.viewSettingUtillOffPowerEdit = new DevExpress.XtraEditors.CheckEdit();
            this.viewBreakTimePowerEdit = new DevExpress.XtraEditors.CheckEdit();
            this.viewSettingUtillBreakTimePowerEdit = new DevExpress.XtraEditors.CheckEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingStartUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingShutDownEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingUtilStartUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingUtilShutDownEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingOnRateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingSpConEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingStopPowerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingUtillOffPowerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBreakTimePowerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingUtillBreakTimePowerEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // detailSettingTooltipLabel
            // 
            this.detailSettingTooltipLabel.Appearance.Options.UseTextOptions = true;
            this.detailSettingTooltipLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.detailSettingTooltipLabel.Location = new System.Drawing.Point(34, 12);
            this.detailSettingTooltipLabel.Name = "detailSettingTooltipLabel";
            this.detailSettingTooltipLabel.Size = new System.Drawing.Size(290, 15);
            this.detailSettingTooltipLabel.TabIndex = 1;
            this.detailSettingTooltipLabel.Text = "エネルギーロス診断に使用する省エネ視点を選択してください。";
            // 
            // fiveViewpointsLabel
            // 
            this.fiveViewpointsLabel.Appearance.Options.UseTextOptions = true;
            this.fiveViewpointsLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.fiveViewpointsLabel.Location = new System.Drawing.Point(34, 46);
            this.fiveViewpointsLabel.Name = "fiveViewpointsLabel";
            this.fiveViewpointsLabel.Size = new System.Drawing.Size(55, 15);
            this.fiveViewpointsLabel.TabIndex = 2;
            this.fiveViewpointsLabel.Text = "重点5視点";
            // 
            // viewSettingStartUpEdit
            // 
            this.viewSettingStartUpEdit.Location = new System.Drawing.Point(34, 67);
            this.viewSettingStartUpEdit.Name = "viewSettingStartUpEdit";
            this.viewSettingStartUpEdit.Properties.Caption = "(1)設備立上時間ロス";
            this.viewSettingStartUpEdit.Size = new System.Drawing.Size(298, 19);
            this.viewSettingStartUpEdit.TabIndex = 3;
            // 
            // viewSettingShutDownEdit
            // 
            this.viewSettingShutDownEdit.Location = new System.Drawing.Point(338, 67);
            this.viewSettingShutDownEdit.Name = "viewSettingShutDownEdit";
            this.viewSettingShutDownEdit.Properties.Caption = "(2)設備立下時間ロス";
            this.viewSettingShutDownEdit.Size = new System.Drawing.Size(280, 19);
            this.viewSettingShutDownEdit.TabIndex = 4;
            // 
            // viewSettingUtilStartUpEdit
            // 
            this.viewSettingUtilStartUpEdit.Location = new System.Drawing.Point(34, 92);
            this.viewSettingUtilStartUpEdit.Name = "viewSettingUtilStartUpEdit";
            this.viewSettingUtilStartUpEdit.Properties.Caption = "(3-1)ユーティリティ立上時間ロス";
            this.viewSettingUtilStartUpEdit.Size = new System.Drawing.Size(298, 19);
            this.viewSettingUtilStartUpEdit.TabIndex = 5;
            // 
            // viewSettingUtilShutDownEdit
            // 
            this.viewSettingUtilShutDownEdit.Location = new System.Drawing.Point(338, 92);
            this.viewSettingUtilShutDownEdit.Name = "viewSettingUtilShutDownEdit";
            this.viewSettingUtilShutDownEdit.Properties.Caption = "(3-2)ユーティリティ立下時間ロス";
            this.viewSettingUtilShutDownEdit.Size = new System.Drawing.Size(280, 19);
            this.viewSettingUtilShutDownEdit.TabIndex = 6;
            // 
            // viewSettingOnRateEdit
            // 
            this.viewSettingOnRateEdit.Location = new System.Drawing.Point(338, 117);
            this.viewSettingOnRateEdit.Name = "viewSettingOnRateEdit";
            this.viewSettingOnRateEdit.Properties.Caption = "(5)生産ロス時間割合";
            this.viewSettingOnRateEdit.Size = new System.Drawing.Size(298, 19);
            this.viewSettingOnRateEdit.TabIndex = 7;
            // 
            // viewSettingSpConEdit
            // 
            this.viewSettingSpConEdit.Location = new System.Drawing.Point(34, 117);
            this.viewSettingSpConEdit.Name = "viewSettingSpConEdit";
            this.viewSettingSpConEdit.Properties.Caption = "(4)原単位";
            this.viewSettingSpConEdit.Size = new System.Drawing.Size(280, 19);
            this.viewSettingSpConEdit.TabIndex = 8;
            // 
            // standbyPowerLabel
            // 
            this.standbyPowerLabel.Appearance.Options.UseTextOptions = true;
            this.standbyPowerLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.standbyPowerLabel.Location = new System.Drawing.Point(34, 154);
            this.standbyPowerLabel.Name = "standbyPowerLabel";
            this.standbyPowerLabel.Size = new System.Drawing.Size(48, 15);
            this.standbyPowerLabel.TabIndex = 9;
            this.standbyPowerLabel.Text = "待機電力";
            // 
            // viewSettingStopPowerEdit
            // 
            this.viewSettingStopPowerEdit.Location = new System.Drawing.Point(34, 175);
            this.viewSettingStopPowerEdit.Name = "viewSettingStopPowerEdit";
            this.viewSettingStopPowerEdit.Properties.Caption = "(1)設備停止時エネルギーロス";
            this.viewSettingStopPowerEdit.Size = new System.Drawing.Size(298, 19);
            this.viewSettingStopPowerEdit.TabIndex = 10;
            // 
            // viewSettingUtillOffPowerEdit
            // 
            this.viewSettingUtillOffPowerEdit.Location = new System.Drawing.Point(338, 175);
            this.viewSettingUtillOffPowerEdit.Name = "viewSettingUtillOffPowerEdit";
            this.viewSettingUtillOffPowerEdit.Properties.Caption = "(2)ユーティリティOFF時エネルギーロス";
            this.viewSettingUtillOffPowerEdit.Size = new System.Drawing.Size(280, 19);
            this.viewSettingUtillOffPowerEdit.TabIndex = 11;
            // 
            // viewBreakTimePowerEdit
            // 
            this.viewBreakTimePowerEdit.Location = new System.Drawing.Point(34, 200);
            this.viewBreakTimePowerEdit.Name = "viewBreakTimePowerEdit";
            this.viewBreakTimePowerEdit.Properties.Caption = "(3)休憩時エネルギーロス(設備)";
            this.viewBreakTimePowerEdit.Size = new System.Drawing.Size(298, 19);
            this.viewBreakTimePowerEdit.TabIndex = 12;
            // 
            // viewSettingUtillBreakTimePowerEdit
            // 
            this.viewSettingUtillBreakTimePowerEdit.Location = new System.Drawing.Point(338, 200);
            this.viewSettingUtillBreakTimePowerEdit.Name = "viewSettingUtillBreakTimePowerEdit";
            this.viewSettingUtillBreakTimePowerEdit.Properties.Caption = "(4)休憩時エネルギーロス(ユーティリティ)";
            this.viewSettingUtillBreakTimePowerEdit.Size = new System.Drawing.Size(280, 19);
            this.viewSettingUtillBreakTimePowerEdit.TabIndex = 13;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(385, 254);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 14;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(487, 254);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // DiagnosisForEnergyViewpointDetailSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 293);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.viewSettingUtillBreakTimePowerEdit);
            this.Controls.Add(this.viewBreakTimePowerEdit);
            this.Controls.Add(this.viewSettingUtillOffPowerEdit);
            this.Controls.Add(this.viewSettingStopPowerEdit);
            this.Controls.Add(this.standbyPowerLabel);
            this.Controls.Add(this.viewSettingSpConEdit);
            this.Controls.Add(this.viewSettingOnRateEdit);
            this.Controls.Add(this.viewSettingUtilShutDownEdit);
            this.Controls.Add(this.viewSettingUtilStartUpEdit);
            this.Controls.Add(this.viewSettingShutDownEdit);
            this.Controls.Add(this.viewSettingStartUpEdit);
            this.Controls.Add(this.fiveViewpointsLabel);
            this.Controls.Add(this.detailSettingTooltipLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnosisForEnergyViewpointDetailSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "省エネ視点詳細設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagnosisForEnergyViewpointDetailSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingStartUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingShutDownEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingUtilStartUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingUtilShutDownEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingOnRateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingSpConEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingStopPowerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingUtillOffPowerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBreakTimePowerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSettingUtillBreakTimePowerEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl detailSettingTooltipLabel;
        private DevExpress.XtraEditors.LabelControl fiveViewpointsLabel;
        private DevExpress.XtraEditors.CheckEdit viewSettingStartUpEdit;
        private DevExpress.XtraEditors.CheckEdit viewSettingShutDownEdit;
        private DevExpress.XtraEditors.CheckEdit viewSettingUtilStartUpEdit;
        private DevExpress.XtraEditors.CheckEdit viewSettingUtilShutDownEdit;
        private DevExpress.XtraEditors.CheckEdit viewSettingOnRateEdit;
        private DevExpress.XtraEditors.CheckEdit viewSettingSpConEdit;
        private DevExpress.XtraEditors.LabelControl standbyPowerLabel;
        private DevExpress.XtraEditors.CheckEdit viewSettingStopPowerEdit;
        private DevExpress.XtraEditors.CheckEdit viewSettingUtillOffPowerEdit;
        private DevExpress.XtraEditors.CheckEdit viewBreakTimePowerEdit;
        private DevExpress.XtraEditors.CheckEdit viewSettingUtillBreakTimePowerEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
    }
}

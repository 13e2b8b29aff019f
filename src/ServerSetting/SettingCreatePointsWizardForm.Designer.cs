namespace EdgeApp.ServerSetting
{
    partial class SettingCreatePointsWizardForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LowsystemDialogMvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.LowsystemDialogMvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // LowsystemDialogMvvmContext
            // 
            this.LowsystemDialogMvvmContext.ContainerControl = this;
            this.LowsystemDialogMvvmContext.ViewModelType = typeof(EdgeApp.ServerSetting.SettingCreatePointsViewModel);
            // 
            // SettingCreatePointsWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 638);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(920, 670);
            this.Name = "SettingCreatePointsWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingCreatePointsWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.SettingCreatePointsWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LowsystemDialogMvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.MVVM.MVVMContext LowsystemDialogMvvmContext;
    }
}

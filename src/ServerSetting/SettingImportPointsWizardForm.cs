/*
 * Shows a dialog that hosts a wizard for importing points from a file into the low system with the
 * given ID. The constructor stores the ID and file path, and Load builds the wizard control from
 * them. FormClosing asks the user to confirm unless the dialog result is OK or Abort.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils.MVVM;

using EdgeApp.Common;

namespace EdgeApp.ServerSetting
{
    public class SettingImportPointsWizardForm : DevExpress.XtraEditors.XtraForm
    {
        #region  variables.
        private int _lowsytemID = 0;
        private string _importFilePath = null;

        private IContainer components = null;
        private MVVMContext LowsystemDialogMvvmContext;
        #endregion

        #region constructor.
        public SettingImportPointsWizardForm(int lowsystemID, string filePath)
        {
            // An empty path is rejected as well as null.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException();
            }

            _lowsytemID = lowsystemID;
            _importFilePath = filePath;

            InitializeComponent();
        }
        #endregion

        #region event handler
        private void SettingCreatePointsWizardForm_Load(object sender, EventArgs e)
        {
            this.Text = Constant.SETTING_LOWSYSTEM_HEADER_POINT_MASSEDIT;

            // The control is built on Load, from the ID and path stored by the constructor.
            SettingImportPointsWizarControl control =
                new SettingImportPointsWizarControl(_lowsytemID, _importFilePath);
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
            control.Visible = true;
        }

        private void SettingImportPointsWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Cancelボタン、x-closeButtonなら、確認ダイアログ表示したい。
            if (this.DialogResult == DialogResult.OK || this.DialogResult == DialogResult.Abort)
            {
                return;
            }

            // Button2 is passed as the default button, and any answer other than Yes keeps the
            // form open.
            if (AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL,
                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region designer
        protected override void Dispose(bool disposing)
        {
            // The container owns the MVVM context, so this also disposes it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.LowsystemDialogMvvmContext = new MVVMContext(this.components);
            ((ISupportInitialize)(this.LowsystemDialogMvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // LowsystemDialogMvvmContext
            // 
            this.LowsystemDialogMvvmContext.ContainerControl = this;
            this.LowsystemDialogMvvmContext.ViewModelType = typeof(SettingCreatePointsViewModel);
            // 
            // SettingImportPointsWizardForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(918, 638);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(920, 670);
            this.Name = "SettingImportPointsWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.SettingImportPointsWizardForm_FormClosing);
            this.Load += new EventHandler(this.SettingCreatePointsWizardForm_Load);
            ((ISupportInitialize)(this.LowsystemDialogMvvmContext)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

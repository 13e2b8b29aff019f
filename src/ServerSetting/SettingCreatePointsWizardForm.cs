/*
 * Hosts a two-page wizard for adding or changing a record, with both pages built on the one MVVM
 * context whose view model the form also holds. Each constructor sets that view model's mode, and
 * the change constructor also sets the id being edited. On load, both pages are created and the
 * first is shown. In addition mode, a queued step checks the record limit and assigns a new id.
 * Closing is blocked while CanClose is false; otherwise it asks for confirmation unless the result
 * is already OK or Abort.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils.MVVM;
using EdgeApp.Common;
using static EdgeApp.Common.AppUtils;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// 拠点設定ウィザードフォームクラス
    /// </summary>
    public partial class SettingCreatePointsWizardForm : XtraForm
    {
        #region 変数定義

        //先頭位置(16文字の幅)
        public const int SHARPEN_HEADER_WIDTH = 16;
        //先頭位置(14文字の幅)
        public const int SHARPEN_HEADER_WIDTH2 = 14;
        //余白
        public const int SHARPEN_HEADER_PADDING = 5;
        //余白2
        public const int SHARPEN_HEADER_PADDING2 = 3;

        private SettingCreatePointsViewModel _viewModel;
        private SettingCreatePointsWizardControl1 _firstView;
        private SettingCreatePointsWizardControl2 _secondView;

        #endregion
        #region プロパティ

        /// <summary> 閉じてよいか </summary>
        public bool CanClose { get; set; } = true;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingCreatePointsWizardForm()
        {
            this.InitializeComponent();

            // The view model comes from the form's MVVM context, and the same context is passed to
            // both wizard pages, so the pages and this form share one view model instance.
            _viewModel = this.LowsystemDialogMvvmContext.GetViewModel<SettingCreatePointsViewModel>();

            this.Text = Constant.SETTING_LOWSYSTEM_TITLE_ADDITION;
            _viewModel.LaunchingFormStatus = SettingCreatePointsViewModel.Mode.ADDITION;
        }

        /// <summary>
        /// コンストラクタ(変更)
        /// </summary>
        /// <param name="editId"></param>
        public SettingCreatePointsWizardForm(string editId)
        {
            // Checked before InitializeComponent, so a null id throws before any component is
            // created.
            if (editId == null)
            {
                throw new ArgumentNullException();
            }

            this.InitializeComponent();

            _viewModel = this.LowsystemDialogMvvmContext.GetViewModel<SettingCreatePointsViewModel>();

            this.Text = Constant.SETTING_LOWSYSTEM_TITLE_CHANGE;
            _viewModel.LaunchingFormStatus = SettingCreatePointsViewModel.Mode.CHANGE;
            _viewModel.LowSystemIdText = editId;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 機能名: SettingCreatePointsWizardForm_Load
        ///
        /// 機能概要: 読込時イベント
        ///
        /// 注意事項: なし
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメタ</param>
        private void SettingCreatePointsWizardForm_Load(object sender, EventArgs e)
        {
            // Both pages are added to the form's Controls and filled to its size. Which one is
            // active is decided only by the Switch methods, through Enabled, Visible and z-order.
            _firstView = new SettingCreatePointsWizardControl1(this.LowsystemDialogMvvmContext);
            _firstView.Dock = DockStyle.Fill;
            Controls.Add(_firstView);

            _secondView = new SettingCreatePointsWizardControl2(this.LowsystemDialogMvvmContext);
            _secondView.Dock = DockStyle.Fill;
            Controls.Add(_secondView);

            SwitchToFirstView();

            if (_viewModel.LaunchingFormStatus == SettingCreatePointsViewModel.Mode.ADDITION)
            {
                // Queued with BeginInvoke so it runs after this Load handler has returned. Any
                // message box or Close it issues then happens outside the Load event.
                BeginInvoke(new MethodInvoker(LoadSub));
            }
        }

        private void LoadSub()
        {
            // 最大設定件数チェック
            int ret = SettingCreatePointsModel.CheckMaxRecord();
            // A result of 1 is reported as the configured server limit having been reached. Any
            // negative result is reported as a database read error.
            if (ret == 1)
            {
                ShowMessageOK(string.Format(Constant.SETTING_LOWSYSTEM_MSG_MAX_LOWSYSTEM, SystemSettings.Instance.ServerLimit));
                // Abort lets FormClosing skip the cancel confirmation.
                DialogResult = DialogResult.Abort;
                Close();
            }
            else if (ret < 0)
            {
                ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
            }

            _viewModel.LowSystemIdText = SettingCreatePointsModel.CreateNewLowSystemID().ToString();
        }


        /// <summary>
        /// 1ページ目切り替え
        /// </summary>
        public void SwitchToFirstView()
        {
            _firstView.Enabled = true;
            _firstView.Visible = true;

            _secondView.Enabled = false;
            _secondView.Visible = false;

            _firstView.BringToFront();
        }

        /// <summary>
        /// 2ページ目切り替え
        /// </summary>
        public void SwitchToSecondView()
        {
            _firstView.Enabled = false;
            _firstView.Visible = false;

            _secondView.Enabled = true;
            _secondView.Visible = true;

            _secondView.BringToFront();

            // Runs every time the second page is shown, after it has become visible.
            _secondView.InitializeControlData();
        }

        /// <summary>
        /// 機能名: SettingCreatePointsWizardForm_FormClosing
        ///
        /// 機能概要: クローズ時確認イベント
        ///
        /// 注意事項: なし
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメタ</param>
        private void SettingCreatePointsWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While CanClose is false, every close request is cancelled without a prompt.
            if (!CanClose)
            {
                e.Cancel = true;
                return;
            }

            // OK or Abort, which LoadSub sets, closes without asking.
            if ((DialogResult == DialogResult.OK) || (DialogResult == DialogResult.Abort))
            {
                return;
            }

            // 中止確認ダイアログを表示する
            if (ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                // 処理続行
                e.Cancel = true;
                return;
            }

            // This is reached only when the user answers Yes. No is the default button, so
            // pressing Enter keeps the dialog open, and the caller sees Cancel after a confirmed
            // abort.
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}

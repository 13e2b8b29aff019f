/*
 * Handles the buttons on the first page of a point-creation wizard. Each action checks its input
 * through the view model, then either writes to the database, moves to the second page or fetches
 * model data from the server; two helpers also open file and folder pickers. Long actions call
 * ShowWaitPanel, which disables the body and footer and stops the parent form from closing, and
 * HideWaitPanel undoes all of that. The model-fetch path leaves the panel showing until
 * complteGetTypeName hides it. The parent form is cast to SettingCreatePointsWizardForm, so this
 * control must be hosted in that form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EdgeApp._Demo;

using EdgeApp.Common;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// Wizardビューを制御するクラス
    /// </summary>
    public partial class SettingCreatePointsWizardControl1 : XtraUserControl
    {
        /// <summary>
        /// EdgeCROSS選択ファイル欄のボタンクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void edgecrossPointRegistCsvFileButton_Click(object sender, EventArgs e)
        {
            // The path goes through the dialog and back into the view model; if the dialog is
            // cancelled, the same path is written back.
            _viewModel.PointDataFilePathEdgecross = GetFileNameWithDialog(_viewModel.PointDataFilePathEdgecross);
        }

        /// <summary>
        /// 登録ボタンのクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private async void registButton_Click(object sender, EventArgs e)
        {
            bool resulstRun;
            string message;

            // The check is called with 1 here and with 2 from nextButton_Click; when it returns
            // false, the message it gave back is shown.
            if (_viewModel.CheckInsertOrUpdateDB(out message, 1))
            {
                ShowWaitPanel();

                // 登録処理実行
                try
                {
                    // The await runs inside try, so the finally block turns the UI back on and
                    // allows closing even if the call throws. When the call returns false, the
                    // message shown is the one CheckInsertOrUpdateDB set.
                    resulstRun = await _viewModel.ExcuteInsertOrUpdateDB();
                    if (!resulstRun)
                    {
                        AppUtils.ShowMessageOK(message);
                        return;
                    }
                }
                finally
                {
                    HideWaitPanel();
                }
            }
            else
            {
                AppUtils.ShowMessageOK(message);
            }
        }

        /// <summary>
        /// キャンセルボタンのクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so the code that opened the wizard sees Cancel.
            this.ParentForm.DialogResult = DialogResult.Cancel;
            this.ParentForm.Close();
        }

        /// <summary>
        /// 次へ　ボタンのクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void nextButton_Click(object sender, EventArgs e)
        {
            string message;

            if (_viewModel.CheckInsertOrUpdateDB(out message, 2))
            {
                ((SettingCreatePointsWizardForm)this.ParentForm).SwitchToSecondView();
            }
            else
            {
                AppUtils.ShowMessageOK(message);
            }
        }

        /// <summary>
        /// [ecoServer]欄のホストボタンのクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void ecoserverHostButton_Click(object sender, EventArgs e)
        {
            // In demo mode the button does nothing, and no wait panel is shown.
            if (ClsDemo.IsDemo())
            {
                return;
            }

            // 重いので非同期実行
            ShowWaitPanel();
            // The wait panel is left showing after this call; only complteGetTypeName hides it.
            _viewModel.GetEcoServerModel();
        }

        /// <summary>
        /// 停止ボタンのクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void stopButton_Click(object sender, EventArgs e)
        {
            _viewModel.CancelDownloadAsync();
        }

        /// <summary>
        /// 機種情報の取得処理の終了通知
        /// </summary>
        /// <param name="result">０：正常　１：中断　－１：例外発生</param>
        private void complteGetTypeName(int result, string message)
        {
            // The panel is hidden for every result before any message, so even a silent result of
            // 0 turns the controls back on.
            HideWaitPanel();

            // Only -1 and 1 show a message; 0 and any other value close the panel quietly.
            if (result == -1)
            {
                // 例外発生
                AppUtils.ShowErrorMessage(message);
            }
            else if (result == 1)
            {
                // 中断
                AppUtils.ShowMessageOK(Constant.SETTING_LOWSYSTEM_DOWNLOAD_MODEL_CANCEL);
            }
        }

        /// <summary>
        /// ビューサイズ変更
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void SettingCreatePointsWizardControl1_Resize(object sender, EventArgs e)
        {
            // Keeps the wait panel centred when the control changes size.
            AppUtils.CenteringWaitPanel(this);
        }

        /// <summary>
        /// 処理中表示
        /// </summary>
        private void ShowWaitPanel()
        {
            // stopButton_Click is passed in so the panel's stop button can cancel the download
            // through the view model.
            AppUtils.ShowWaitPanel(this, stopButton_Click, false);
            this.bodyPanel.Enabled = false;
            this.footerPanel.Enabled = false;
            ((SettingCreatePointsWizardForm)this.ParentForm).CanClose = false;
        }

        /// <summary>
        /// 処理中表示終了
        /// </summary>
        private void HideWaitPanel()
        {
            AppUtils.HideWaitPanel(this);
            this.bodyPanel.Enabled = true;
            this.footerPanel.Enabled = true;
            ((SettingCreatePointsWizardForm)this.ParentForm).CanClose = true;
        }

        /// <summary>
        /// 引数で渡したファイル名を元にファイル選択画面を表示して返す
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>選択結果</returns>
        private string GetFileNameWithDialog(string filePath)
        {
            OpenFileDialog diarog = new OpenFileDialog();

            diarog.Filter = Constant.SETTING_LOWSYSTEM_DATA_DIALOG_FILTER;
            diarog.InitialDirectory = AppUtils.GetInitialPath(System.IO.Path.GetDirectoryName(filePath));
            diarog.Title = Constant.SETTING_LOWSYSTEM_MSG_INPUT_POINTREGCSV_DIALOG;

            if (diarog.ShowDialog() == DialogResult.OK)
            {
                return diarog.FileName;
            }
            // On cancel the original path is returned, so the caller's value stays the same.
            return filePath;
        }

        /// <summary>
        /// 引数で渡したフォルダ名を元にフォルダ選択画面を表示して返す
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>選択結果</returns>
        private string GetFolderPathWithDialog(string path)
        {
            FolderBrowserDialog diarog = new FolderBrowserDialog();

            // The folder picker starts at the path itself, not at its parent folder as the file
            // picker does.
            diarog.SelectedPath = AppUtils.GetInitialPath(path);
            diarog.ShowNewFolderButton = false;
            diarog.Description = Constant.SETTING_LOWSYSTEM_FOLDER_DIALOG_DESCRIPTION;

            if (diarog.ShowDialog() == DialogResult.OK)
            {
                return diarog.SelectedPath;
            }
            // On cancel the original path is returned unchanged.
            return path;
        }
    }
}

/*
 * Runs the wizard's Next button: the view model checks the input, the user confirms, the database
 * write is awaited, and on success the hosting wizard form closes with an OK result. A failed
 * check shows an error dialog only for the read-failure message and a plain OK dialog for any
 * other message. Also declares a struct for saving a demand point's registration state.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

using EdgeApp.Common;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// デマンド監視需要地点作成ウィザード
    /// </summary>
    public partial class SettingCreatePointsWizardControl1 : DevExpress.XtraEditors.XtraUserControl
    {
        //需要地点登録状態退避用構造体
        private struct demandPointRegistInfo
        {
            public int pattern;                         //登録パターン
            public int pointId;                         //デマンド監視需要地点ID
            public string point_name;                   //地点名
            public string point_unit;                   //地点身
            public ConstDBData.PointType point_type;    //需要地点種別
        };

        /// <summary>
        /// 次へボタン押下処理
        /// </summary>
        public async void next_Click(object sender, EventArgs e)
        {
            //入力情報チェック
            if (_viewModel.CheckInsertOrUpdateDB(out string retMessage, 1))
            {
                // Reached only when the check with argument 1 passes; answering No leaves the
                // wizard open and writes nothing.
                var regist = AppUtils.ShowMessageYesNo(
                    Constant.SETTING_LOWSYSTEM_REGISTRATION_MESSAGE,
                    MessageBoxDefaultButton.Button1
                    );
                //確認⇒登録しても問題なければ登録処理実施
                if (regist == DialogResult.Yes)
                {
                    //登録処理の実行
                    bool updateResult = await _viewModel.ExcuteInsertOrUpdateDB();
                    // A false result keeps the wizard open so the user can retry after the
                    // write-error dialog.
                    if (updateResult)
                    {
                        // The control must be hosted in SettingCreatePointsWizardForm, since this
                        // direct cast throws for any other parent form.
                        SettingCreatePointsWizardForm parentForm = (SettingCreatePointsWizardForm)this.ParentForm;

                        // Setting OK before closing lets the caller of ShowDialog see that
                        // registration succeeded.
                        parentForm.DialogResult = DialogResult.OK;
                        this.ParentForm.Close();
                    }
                    else
                    {
                        //登録処理が失敗した場合
                        //（エラー表示）
                        AppUtils.ShowErrorMessage(
                            Constant.SETTING_MSG_ERROR_DB_WRITE);
                    }
                }
            }
            else
            {
                //取得処理が失敗した場合は
                //（「問題が発生しました」の表示）
                if (retMessage == Constant.SETTING_MSG_ERROR_DB_READ)
                {
                    // Only the database-read failure message is shown as an error.
                    AppUtils.ShowErrorMessage(retMessage);
                }
                else
                {
                    AppUtils.ShowMessageOK(retMessage);
                }
            }

        }

    }
}

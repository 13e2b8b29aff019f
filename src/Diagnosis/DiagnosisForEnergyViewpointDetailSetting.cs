/*
 * Edits ten on/off energy-saving viewpoint flags held by the SystemSettingsDiagnosis singleton, in
 * a modal dialog. The constructor copies the flags into the check boxes and separately snapshots
 * them into the init fields. That snapshot is the baseline for three things: detecting changes,
 * rolling back the singleton after a failed save, and choosing which changes to log. OK writes
 * every check box back to the singleton, saves it through a OneShotTask, and on success logs each
 * changed flag and closes with DialogResult.OK. Cancel and any other close go through FormClosing,
 * which asks for confirmation only when some check box differs from the snapshot.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using EdgeApp.Common;
using EdgeApp.Main;

namespace EdgeApp.Diagnosis
{
    public partial class DiagnosisForEnergyViewpointDetailSetting : XtraForm
    {
        // 全車種共通ライン名
        private const string COMMON_LINE_ID = "0";

        // 省エネ視点「設備立上時間ロス」初期設定値
        bool initViewSettingStartUp;

        // 省エネ視点「設備立下時間ロス」初期設定値
        bool initViewSettingShutDown;

        // 省エネ視点「ユーティリティ立上時間ロス」初期設定値
        bool initViewSettingUtilStartUp;

        // 省エネ視点「ユーティリティ立下時間ロス」初期設定値
        bool initViewSettingUtilShutDown;

        // 省エネ視点「生産ロス稼働率」初期設定値
        bool initViewSettingOnRate;

        // 省エネ視点「原単位」初期設定値
        bool initViewSettingSpCon;

        // 省エネ視点「設備停止時エネルギーロス」初期設定値
        bool initViewSettingStopPower;

        // 省エネ視点「ユーティリティOFF時エネルギーロス」初期設定値
        bool initViewSettingUtillOffPower;

        // 省エネ視点「休憩時エネルギーロス(設備)」初期設定値
        bool initViewBreakTimePower;

        // 省エネ視点「休憩時エネルギーロス(ユーティリティ)」初期設定値
        bool initViewSettingUtillBreakTimePower;

        /// <summary>
        /// The order of steps matters. The controls exist only after InitializeComponent, so the
        /// text and data steps must follow it. The snapshot is read from the same singleton values
        /// used to fill the boxes, so both start equal and isExsitDataChange starts out false.
        /// </summary>
        public DiagnosisForEnergyViewpointDetailSetting()
        {
            InitializeComponent();

            // Replaces the captions set in the designer with the ConstantAI strings, so the
            // designer captions are not what the user sees at run time.
            this.InitializeText();
            this.InitilizeData();

            //初期値保存
            InitDataSave();
        }

        /// <summary>
        /// 初期化データ設定
        /// </summary>
        private void InitilizeData()
        {
            /// 省エネ視点「設備立上時間ロス」初期設定値
            viewSettingStartUpEdit.Checked = SystemSettingsDiagnosis.Instance.ViewSettingStartUp;
            /// 省エネ視点「設備立下時間ロス」初期設定値
            viewSettingShutDownEdit.Checked = SystemSettingsDiagnosis.Instance.ViewSettingShutDown;
            /// 省エネ視点「ユーティリティ立上時間ロス」初期設定値
            viewSettingUtilStartUpEdit.Checked = SystemSettingsDiagnosis.Instance.ViewSettingUtilStartUp;
            /// 省エネ視点「ユーティリティ立下時間ロス」初期設定値
            viewSettingUtilShutDownEdit.Checked = SystemSettingsDiagnosis.Instance.ViewSettingUtilShutDown;
            /// 省エネ視点「生産ロス稼働率」初期設定値
            viewSettingOnRateEdit.Checked = SystemSettingsDiagnosis.Instance.ViewSettingOnRate;
            // The remaining flags follow the same pattern. Each check box must be paired with the
            // same singleton property here, in InitDataSave, SaveDetailSettingTask,
            // ResetSystemSettingsDiagnosis and AddDiagnosisActionLog. Otherwise a box would be
            // compared, saved, restored or logged against the wrong flag.
            viewSettingSpConEdit.Checked = SystemSettingsDiagnosis.Instance.ViewSettingSpCon;
            viewSettingStopPowerEdit.Checked = SystemSettingsDiagnosis.Instance.ViewSettingStopPower;
            viewSettingUtillOffPowerEdit.Checked = SystemSettingsDiagnosis.Instance.ViewSettingUtillOffPower;
            viewBreakTimePowerEdit.Checked = SystemSettingsDiagnosis.Instance.ViewBreakTimePower;
            viewSettingUtillBreakTimePowerEdit.Checked = SystemSettingsDiagnosis.Instance.ViewSettingUtillBreakTimePower;
        }
        
        /// <summary>
        /// 初期値保持
        /// </summary>
        private void InitDataSave()
        {
            /// 省エネ視点「設備立上時間ロス」初期設定値
            this.initViewSettingStartUp = SystemSettingsDiagnosis.Instance.ViewSettingStartUp;

            /// 省エネ視点「設備立下時間ロス」初期設定値
            this.initViewSettingShutDown = SystemSettingsDiagnosis.Instance.ViewSettingShutDown;

            /// 省エネ視点「ユーティリティ立上時間ロス」初期設定値
            this.initViewSettingUtilStartUp = SystemSettingsDiagnosis.Instance.ViewSettingUtilStartUp;

            /// 省エネ視点「ユーティリティ立下時間ロス」初期設定値
            this.initViewSettingUtilShutDown = SystemSettingsDiagnosis.Instance.ViewSettingUtilShutDown;

            /// 省エネ視点「生産ロス稼働率」初期設定値
            this.initViewSettingOnRate = SystemSettingsDiagnosis.Instance.ViewSettingOnRate;
            /// 省エネ視点「原単位」初期設定値
            this.initViewSettingSpCon = SystemSettingsDiagnosis.Instance.ViewSettingSpCon;
            /// 省エネ視点「設備停止時エネルギーロス」初期設定値
            this.initViewSettingStopPower = SystemSettingsDiagnosis.Instance.ViewSettingStopPower;
            /// 省エネ視点「ユーティリティOFF時エネルギーロス」初期設定値
            this.initViewSettingUtillOffPower = SystemSettingsDiagnosis.Instance.ViewSettingUtillOffPower;
            /// 省エネ視点「休憩時エネルギーロス(設備)」初期設定値
            this.initViewBreakTimePower = SystemSettingsDiagnosis.Instance.ViewBreakTimePower;
            /// 省エネ視点「休憩時エネルギーロス(ユーティリティ)」初期設定値
            this.initViewSettingUtillBreakTimePower = SystemSettingsDiagnosis.Instance.ViewSettingUtillBreakTimePower;
        }

        /// <summary>
        /// 表示名称を画面に反映する。
        /// </summary>
        private void InitializeText()
        {
            /// EnergyDiagnosisに表示するテキストを定義する。
            this.Text = ConstantAI.ENELOS03_CTRL_MAIN;
            this.detailSettingTooltipLabel.Text = ConstantAI.ENELOS03_CTRL_DIAGNOSIS_TARGET_DAWN;
            this.fiveViewpointsLabel.Text = ConstantAI.ENELOS03_CTRL_EMPHASIS_5POINT; 
            // The same EMPHASIS and BASIC constants are passed as item names in
            // AddDiagnosisActionLog, so changing one alters both the caption shown here and the
            // name written to the log.
            viewSettingStartUpEdit.Text = ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_1;
            viewSettingShutDownEdit.Text = ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_2;
            viewSettingUtilStartUpEdit.Text = ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_3_1;
            viewSettingUtilShutDownEdit.Text = ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_3_2;
            // The "(5)" caption goes to viewSettingOnRateEdit and the "(4)" caption to
            // viewSettingSpConEdit, which sits in the left column in the designer. Keep this
            // pairing if captions or positions are rearranged.
            viewSettingOnRateEdit.Text = ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_5;
            viewSettingSpConEdit.Text = ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_4;
            standbyPowerLabel.Text = ConstantAI.ENELOS03_CTRL_BASIC_3POINT;
            viewSettingStopPowerEdit.Text = ConstantAI.ENELOS03_CTRL_BASIC_POINT_1;
            viewSettingUtillOffPowerEdit.Text = ConstantAI.ENELOS03_CTRL_BASIC_POINT_2;
            viewBreakTimePowerEdit.Text = ConstantAI.ENELOS03_CTRL_BASIC_POINT_3;
            viewSettingUtillBreakTimePowerEdit.Text = ConstantAI.ENELOS03_CTRL_BASIC_POINT_4;
            cancelButton.Text = ConstantAI.ENELOS03_CTRL_CANCEL_BUTTON;
            okButton.Text = ConstantAI.ENELOS03_CTRL_OK_BUTTON;
        }

        /// <summary>
        /// 設定変更判定
        /// </summary>
        /// <returns>設定有無</returns>
        private bool isExsitDataChange()
        {
            // Returns true when at least one of the ten check boxes differs from its snapshot
            // value. A box that is toggled and then toggled back compares equal, so it counts as
            // unchanged.
            bool result = false;

            // This block covers the six emphasis-group boxes. The block below covers the four
            // standby-power boxes, and either block alone is enough to set the result to true.
            if (this.viewSettingStartUpEdit.Checked != this.initViewSettingStartUp ||
                this.viewSettingShutDownEdit.Checked != this.initViewSettingShutDown ||
                this.viewSettingUtilStartUpEdit.Checked != this.initViewSettingUtilStartUp ||
                this.viewSettingUtilShutDownEdit.Checked != this.initViewSettingUtilShutDown ||
                this.viewSettingOnRateEdit.Checked != this.initViewSettingOnRate ||
                this.viewSettingSpConEdit.Checked != this.initViewSettingSpCon)
            {
                result = true;
            }

            // Standby-power group, checked independently, so a change there is detected even when
            // the first group is untouched.
            if (this.viewSettingStopPowerEdit.Checked != this.initViewSettingStopPower ||
                this.viewSettingUtillOffPowerEdit.Checked != this.initViewSettingUtillOffPower ||
                this.viewBreakTimePowerEdit.Checked != this.initViewBreakTimePower ||
                this.viewSettingUtillBreakTimePowerEdit.Checked != this.initViewSettingUtillBreakTimePower)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// OKボタンクリック処理
        /// </summary>
        private async void okButton_Click(object sender, EventArgs e)
        {
            // Holds the code returned by SaveDetailSettingTask: 0 when the save succeeds, -1 when
            // Save reports a failure.
            int result = 0;
            /// ステータスの値を変更し、メッセージを表示する。
            AppUtils.ShowWaitPanel(this, null, false);
            // The save runs through OneShotTask under this dialog's name, with the form passed as
            // user data. The wait panel stays up while the await is pending, and this handler
            // resumes only after SaveDetailSettingTask has returned its code.
            result = await new OneShotTask().Start("DiagnosisForEnergyViewpointDetailSetting", this.SaveDetailSettingTask, new object[] { this });
            AppUtils.HideWaitPanel(this);

            /// ステータスの値を変更し、メッセージを表示する。
            if (result != 0)
            {
                // 共通ライン保存処理で失敗した場合、システム設定を初期表示に戻すことで、システム設定とコントロールの値の不一致を回避
                this.ResetSystemSettingsDiagnosis();
                // After the rollback the singleton again matches the snapshot, while the check
                // boxes keep the user's edits. The dialog stays open, so a later Cancel or close
                // still sees the edits and asks before discarding them.
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS03_MSG_SAVE_FAIL);
                AppUtils.HideWaitPanel(this);
                return;
            }

            // Logging runs only on the success path and before the form closes. At that point the
            // init fields still hold the pre-edit values that AddDiagnosisActionLog compares
            // against.
            AppUtils.ShowMessageOK(ConstantAI.ENELOS03_MSG_SAVE_SUCCESS);

            //エネルギー診断アクションログ追加対象処理
            this.AddDiagnosisActionLog();

            // Setting OK before Close lets FormClosing return immediately, without the change
            // check or the discard prompt.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 省エネ視点詳細設定値更新処理
        /// </summary>
        /// <param name="task">ワンショットタスク オブジェクト</param>
        /// <param name="userData">ユーザーデータ</param>
        /// <returns>処理結果</returns>
        private int SaveDetailSettingTask(OneShotTask task, object[] userData)
        {
            // Writes all ten flags into the singleton, including unchanged ones, then persists
            // them with a single Save call. Any nonzero return from Save is reported as -1.
            int result = 0;

            //共通ライン保存
            SystemSettingsDiagnosis.Instance.ViewSettingStartUp = viewSettingStartUpEdit.Checked;
            SystemSettingsDiagnosis.Instance.ViewSettingShutDown = viewSettingShutDownEdit.Checked;
            SystemSettingsDiagnosis.Instance.ViewSettingUtilStartUp = viewSettingUtilStartUpEdit.Checked;
            SystemSettingsDiagnosis.Instance.ViewSettingUtilShutDown = viewSettingUtilShutDownEdit.Checked;
            SystemSettingsDiagnosis.Instance.ViewSettingOnRate = viewSettingOnRateEdit.Checked;
            SystemSettingsDiagnosis.Instance.ViewSettingSpCon = viewSettingSpConEdit.Checked;
            SystemSettingsDiagnosis.Instance.ViewSettingStopPower = viewSettingStopPowerEdit.Checked;
            SystemSettingsDiagnosis.Instance.ViewSettingUtillOffPower = viewSettingUtillOffPowerEdit.Checked;
            SystemSettingsDiagnosis.Instance.ViewBreakTimePower = viewBreakTimePowerEdit.Checked;
            SystemSettingsDiagnosis.Instance.ViewSettingUtillBreakTimePower = viewSettingUtillBreakTimePowerEdit.Checked;

            // If Save fails, the singleton still holds the new values in memory. okButton_Click
            // undoes that by calling ResetSystemSettingsDiagnosis when it receives a nonzero
            // result.
            if (SystemSettingsDiagnosis.Instance.Save() != 0)
            {
                result = -1;
            }

            return result;

        }

        /// <summary>
        /// システム設定の初期状態に戻す
        /// </summary>
        private void ResetSystemSettingsDiagnosis()
        {
            /// 省エネ視点「設備立上時間ロス」
            SystemSettingsDiagnosis.Instance.ViewSettingStartUp = this.initViewSettingStartUp;
            /// 省エネ視点「設備立下時間ロス」
            SystemSettingsDiagnosis.Instance.ViewSettingShutDown = this.initViewSettingShutDown;
            /// 省エネ視点「ユーティリティ立上時間ロス」
            SystemSettingsDiagnosis.Instance.ViewSettingUtilStartUp = this.initViewSettingUtilStartUp;
            /// 省エネ視点「ユーティリティ立下時間ロス」
            SystemSettingsDiagnosis.Instance.ViewSettingUtilShutDown = this.initViewSettingUtilShutDown;
            /// 省エネ視点「生産ロス稼働率」
            SystemSettingsDiagnosis.Instance.ViewSettingOnRate = this.initViewSettingOnRate;
            // Restores the remaining flags from the snapshot. Only the in-memory singleton is
            // reset here; the check boxes keep their values and Save is not called again.
            SystemSettingsDiagnosis.Instance.ViewSettingSpCon = this.initViewSettingSpCon;
            SystemSettingsDiagnosis.Instance.ViewSettingStopPower = this.initViewSettingStopPower;
            SystemSettingsDiagnosis.Instance.ViewSettingUtillOffPower = this.initViewSettingUtillOffPower;
            SystemSettingsDiagnosis.Instance.ViewBreakTimePower = this.initViewBreakTimePower;
            SystemSettingsDiagnosis.Instance.ViewSettingUtillBreakTimePower = this.initViewSettingUtillBreakTimePower;
        }

        /// <summary>
        /// キャンセルボタンクリック処理
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel never prompts by itself. With edits it sets Cancel and leaves the question to
            // FormClosing. Without edits it reports OK, which FormClosing lets through at once.
            if (this.isExsitDataChange())
            {
                // ダイアログの閉じているのはShowDialogメソッドで呼んでいるので、
                // メッセージを出さずにダイアログ閉じて、FormClosingの判定で閉じられない（Cancelされる）ようにする
                this.DialogResult = DialogResult.Cancel;
                // Close raises FormClosing. Because Cancel is neither OK nor Abort and a change
                // exists, the user is asked whether to discard the edits, and any answer other
                // than Yes keeps the dialog open.
                this.Close();
                return;
            }
            else
            {
                // With nothing changed, the dialog returns OK to its caller even though the Cancel
                // button was pressed.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
        }

        /// <summary>
        /// エネルギー診断アクションログ追加処理
        /// </summary>
        private void AddDiagnosisActionLog()
        {
            // A single timestamp is taken before the checks, so every entry written for this save
            // carries the same time.
            DateTime timeStamp = DateTime.Now;
            // Each flag is logged only when its box differs from the snapshot. The entry carries
            // the common line ID, the screen title, the item caption and the saved value as text.
            // For example, a box that started false and is now checked writes one entry whose
            // value is "True".
            if (this.viewSettingStartUpEdit.Checked != this.initViewSettingStartUp)
            {
                DiagnosisActionLogManagement.Instance.AddLog(
                    COMMON_LINE_ID,
                    timeStamp,
                    ConstantAI.ENELOS03_CTRL_MAIN,
                    ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_1,
                    Convert.ToString(SystemSettingsDiagnosis.Instance.ViewSettingStartUp)
                    );
            }
            if (this.viewSettingShutDownEdit.Checked != this.initViewSettingShutDown)
            {
                DiagnosisActionLogManagement.Instance.AddLog(
                    COMMON_LINE_ID,
                    timeStamp,
                    ConstantAI.ENELOS03_CTRL_MAIN,
                    ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_2,
                    Convert.ToString(SystemSettingsDiagnosis.Instance.ViewSettingShutDown)
                    );
            }
            if (this.viewSettingUtilStartUpEdit.Checked != this.initViewSettingUtilStartUp)
            {
                DiagnosisActionLogManagement.Instance.AddLog(
                    COMMON_LINE_ID,
                    timeStamp,
                    ConstantAI.ENELOS03_CTRL_MAIN,
                    ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_3_1,
                    Convert.ToString(SystemSettingsDiagnosis.Instance.ViewSettingUtilStartUp)
                    );
            }
            if (this.viewSettingUtilShutDownEdit.Checked != this.initViewSettingUtilShutDown)
            {
                DiagnosisActionLogManagement.Instance.AddLog(
                    COMMON_LINE_ID,
                    timeStamp,
                    ConstantAI.ENELOS03_CTRL_MAIN,
                    ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_3_2,
                    Convert.ToString(SystemSettingsDiagnosis.Instance.ViewSettingUtilShutDown)
                    );
            }
            if (this.viewSettingOnRateEdit.Checked != this.initViewSettingOnRate)
            {
                DiagnosisActionLogManagement.Instance.AddLog(
                    COMMON_LINE_ID,
                    timeStamp,
                    ConstantAI.ENELOS03_CTRL_MAIN,
                    ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_5,
                    Convert.ToString(SystemSettingsDiagnosis.Instance.ViewSettingOnRate)
                    );
            }
            if (this.viewSettingSpConEdit.Checked != this.initViewSettingSpCon)
            {
                DiagnosisActionLogManagement.Instance.AddLog(
                    COMMON_LINE_ID,
                    timeStamp,
                    ConstantAI.ENELOS03_CTRL_MAIN,
                    ConstantAI.ENELOS03_CTRL_EMPHASIS_POINT_4,
                    Convert.ToString(SystemSettingsDiagnosis.Instance.ViewSettingSpCon)
                    );
            }
            // The last four checks log the standby-power flags under their BASIC captions in the
            // same way, using the values just saved to the singleton.
            if (this.viewSettingStopPowerEdit.Checked != this.initViewSettingStopPower)
            {
                DiagnosisActionLogManagement.Instance.AddLog(
                    COMMON_LINE_ID,
                    timeStamp,
                    ConstantAI.ENELOS03_CTRL_MAIN,
                    ConstantAI.ENELOS03_CTRL_BASIC_POINT_1,
                    Convert.ToString(SystemSettingsDiagnosis.Instance.ViewSettingStopPower)
                    );
            }
            if (this.viewSettingUtillOffPowerEdit.Checked != this.initViewSettingUtillOffPower)
            {
                DiagnosisActionLogManagement.Instance.AddLog(
                    COMMON_LINE_ID,
                    timeStamp,
                    ConstantAI.ENELOS03_CTRL_MAIN,
                    ConstantAI.ENELOS03_CTRL_BASIC_POINT_2,
                    Convert.ToString(SystemSettingsDiagnosis.Instance.ViewSettingUtillOffPower)
                    );
            }
            if (this.viewBreakTimePowerEdit.Checked != this.initViewBreakTimePower)
            {
                DiagnosisActionLogManagement.Instance.AddLog(
                    COMMON_LINE_ID,
                    timeStamp,
                    ConstantAI.ENELOS03_CTRL_MAIN,
                    ConstantAI.ENELOS03_CTRL_BASIC_POINT_3,
                    Convert.ToString(SystemSettingsDiagnosis.Instance.ViewBreakTimePower)
                    );
            }
            if (this.viewSettingUtillBreakTimePowerEdit.Checked != this.initViewSettingUtillBreakTimePower)
            {
                DiagnosisActionLogManagement.Instance.AddLog(
                    COMMON_LINE_ID,
                    timeStamp,
                    ConstantAI.ENELOS03_CTRL_MAIN,
                    ConstantAI.ENELOS03_CTRL_BASIC_POINT_4,
                    Convert.ToString(SystemSettingsDiagnosis.Instance.ViewSettingUtillBreakTimePower)
                    );
            }
        }
        /// <summary>
        /// フォーム閉じるときのイベント
        /// </summary>
        private void DiagnosisForEnergyViewpointDetailSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK comes from a successful save or from Cancel with no edits. Abort is also let
            // through. All of these closes skip both the change check and the prompt.
            if (this.DialogResult == DialogResult.OK || this.DialogResult == DialogResult.Abort)
            {
                //ダイアログでOKを押下した場合またはアラームの場合は
                //入力チェックや確認ダイアログを実施せずに画面を閉じる
                return;
            }

            // Any other result, including closing from the title bar, reaches the change check
            // against the snapshot.
            if (this.isExsitDataChange())
            {
                // Button2 is the default, so pressing Enter on the prompt answers No and keeps the
                // dialog open.
                if(AppUtils.ShowMessageYesNo(ConstantAI.ENELOS03_MSG_EDIT_CANCEL, MessageBoxDefaultButton.Button2)
                   != DialogResult.Yes)// No
                {
                    // Cancelling the close leaves the check boxes as edited, so the user can keep
                    // working or press OK to save.
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // With no edits the result is turned into OK, so the caller sees OK whichever way
                // an unchanged dialog was closed.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}

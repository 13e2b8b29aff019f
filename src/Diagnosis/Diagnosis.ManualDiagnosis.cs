/*
 * Handles the manual diagnosis screen's buttons: running a diagnosis over a chosen date range,
 * saving a threshold setting, opening the individual factor analysis dialog, and registering
 * dashboards for a panel. The long actions share one pattern: disable the navigation bar and tab
 * control, show a wait panel, await a background step, then hide the panel and re-enable the
 * controls. The handlers share instance fields of the partial class, such as the diagnosis start
 * and end dates, the day count, the selected line id and the per-perspective last threshold
 * values. Outcomes are shown through AppUtils message boxes and recorded through
 * ActionLogManagement and DiagnosisActionLogManagement.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;

using EdgeApp.Common;
using EdgeApp.Main;

namespace EdgeApp.Diagnosis
{
    /// <summary>
    /// 診断の基底クラスのコメント
    /// </summary>
    public partial class Diagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        #region 定数

        /// <summary>各観点局によるエネロス起動の場合パネル起動のルートの最大値</summary>
        private const int ENELOS_ADR_MAXID = 10;

        /// <summary>System</summary>
        private static readonly decimal OVERFLOW_MAX = 999999999999.999m;
        /// <summary>System</summary>
        private static readonly decimal OVERFLOW_MIN = -999999999999.999m;

        #endregion

        #region イベント処理メソッド

        /// <summary>
        /// 診断実行ボタンをクリックした時のイベンド処理を行う
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void diagnosisPerformLcButton_Click(object sender, EventArgs e)
        {
            // Both flags are reset at the start of each run, before the detail settings are
            // updated and the dates are read from the editors.
            this.readDataBaseFailFlg = false;
            this.firstInitDiagnosisPage = false;

            //詳細設定更新
            this.detailSettingUpdate();

            //診断対象の開始日付
            this.diagnosisStartDate = Convert.ToDateTime(this.fromDateEdit.EditValue).Date; 
            //診断対象の終了日付
            this.diagnosisEndDate = Convert.ToDateTime(this.toDateEdit.EditValue).Date;
            //診断日数 = 診断対象終了日付-開始日付＋1
            this.diagnosisDay = this.diagnosisEndDate.Subtract(this.diagnosisStartDate).Days + 1;

            //診断対象期間のバリデーションチェック
            if (this.diagnosisDay < 1 || this.diagnosisDay > SystemSettingsDiagnosis.Instance.MaxDayDiagnosis)
            {
                // Both dates are cut to their date part, so any time in the editors does not
                // change the count. The period must be between 1 and MaxDayDiagnosis days
                // inclusive: equal start and end dates give 0 + 1 = 1 day, and an end date before
                // the start gives 0 or less and lands here. With a maximum of 31, a 32-day range
                // is rejected.
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DIAGNOSISPERIOD_INPUT_ERROR);
                return;
            }
            // 診断不可の確認
            if (IsExecuteAutoTask())
            {
                // Diagnosis is refused while IsExecuteAutoTask reports true. Both checks run
                // before any control is disabled, so returning here leaves the screen usable.
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_AUTOMATICPROCESSING_DIAGNOSIS_CANNOT);
                return;
            }
            ((MainForm)this.ParentForm).NaviBarEnabled(false);
            // The navigation bar and tab control are disabled and the wait panel is shown before
            // the await, so no other action or tab can be started while extraction runs. Every
            // exit after this point must re-enable them.
            this.xtraTabControl1.Enabled = false;
            AppUtils.ShowWaitPanel(this, null, false);

            // 「障害」タブが選択されている場合
            if (System.Convert.ToString(this.changePerspectiveGroup.EditValue).Equals("0"))
            {
                // The start entry uses a different message constant for each perspective value:
                // "0" for the fault tab and "1" for the TREND tab. Any other value writes no
                // entry, but the extraction still runs.
                ActionLogManagement.Instance.AddLog(
                    DateTime.Now,
                    ConstantAI.ENELOS01_CTRL_ENELOS_EXTRACTION_BEGIN,
                    ConstantAI.ENELOS01_CTRL_DIAGNOSIS_SATRT_TIME + " " + this.diagnosisStartDate.ToString(this.DATETIME_FORMAT_YMD_OBLIQUE, DateTimeFormatInfo.InvariantInfo),
                    ConstantAI.ENELOS01_CTRL_DIAGNOSIS_END_TIME + " " + this.diagnosisEndDate.ToString(this.DATETIME_FORMAT_YMD_OBLIQUE, DateTimeFormatInfo.InvariantInfo)
                    );
            }
            // 「TREND」タブが選択されている場合
            else if (System.Convert.ToString(this.changePerspectiveGroup.EditValue).Equals("1"))
            {
                ActionLogManagement.Instance.AddLog(
                    DateTime.Now,
                    ConstantAI.ENELOS02_CTRL_ENELOS_EXTRACTION_BEGIN,
                    ConstantAI.ENELOS01_CTRL_DIAGNOSIS_SATRT_TIME + " " + this.diagnosisStartDate.ToString(this.DATETIME_FORMAT_YMD_OBLIQUE, DateTimeFormatInfo.InvariantInfo),
                    ConstantAI.ENELOS01_CTRL_DIAGNOSIS_END_TIME + " " + this.diagnosisEndDate.ToString(this.DATETIME_FORMAT_YMD_OBLIQUE, DateTimeFormatInfo.InvariantInfo)
                );
            }

            //エネロスデータ+診断設定テーブルから「各データテーブル」の抽出
            await this.StartmanualEnergylossExtract();

            // 「障害」タブが選択されている場合
            if (System.Convert.ToString(this.changePerspectiveGroup.EditValue).Equals("0"))
            {
                // The matching end entries are written only after the extraction has been awaited,
                // with the same date strings. These use the invariant culture, so the logged text
                // does not depend on the user's locale.
                ActionLogManagement.Instance.AddLog(
                    DateTime.Now,
                    ConstantAI.ENELOS01_CTRL_ENELOS_EXTRACTION_END,
                    ConstantAI.ENELOS01_CTRL_DIAGNOSIS_SATRT_TIME + " " + this.diagnosisStartDate.ToString(this.DATETIME_FORMAT_YMD_OBLIQUE, DateTimeFormatInfo.InvariantInfo),
                    ConstantAI.ENELOS01_CTRL_DIAGNOSIS_END_TIME + " " + this.diagnosisEndDate.ToString(this.DATETIME_FORMAT_YMD_OBLIQUE, DateTimeFormatInfo.InvariantInfo)
                );
            }
            // 「TREND」タブが選択されている場合
            else if (System.Convert.ToString(this.changePerspectiveGroup.EditValue).Equals("1"))
            {
                ActionLogManagement.Instance.AddLog(
                    DateTime.Now,
                    ConstantAI.ENELOS02_CTRL_ENELOS_EXTRACTION_END,
                    ConstantAI.ENELOS01_CTRL_DIAGNOSIS_SATRT_TIME + " " + this.diagnosisStartDate.ToString(this.DATETIME_FORMAT_YMD_OBLIQUE, DateTimeFormatInfo.InvariantInfo),
                    ConstantAI.ENELOS01_CTRL_DIAGNOSIS_END_TIME + " " + this.diagnosisEndDate.ToString(this.DATETIME_FORMAT_YMD_OBLIQUE, DateTimeFormatInfo.InvariantInfo)
                );
            }

            //ワーストランキングデータ抽出
            this.GetWorstRankingData();
            //ワーストランキング画面：ポイント等の表示
            this.SetWorstRankingDataShow();

            // 検索条件エラーチェック
            if (!AllPointValidFlg())
            {
                // 異常終了する場合バリデーション画面を表示
                AllPointValidePageShow();
            }
            else
            {
                // 正常画面
                this.viewPointValidLCI.Visibility = LayoutVisibility.Never;
                //診断結果テーブル画面：ポイント等の表示
                this.SetDiagnosisResultDataShow();
                //グラフ画面：ポイント等の表示
                this.SetGraphDataShow();
            }

            // 診断日数をDB保存
            SystemSettingsDiagnosis.Instance.DayDiagnosis = this.diagnosisDay;
            // Only a return of -1 counts as a failure. On that path the wait panel and controls
            // are restored here, because the method returns before the normal cleanup below. The
            // operation log entries and DetailSettingAfter are also skipped, although DayDiagnosis
            // has already been assigned in memory.
            if (SystemSettingsDiagnosis.Instance.Save() == -1)
            {
                //DB更新エラー場合表示
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_SAVE_DIAGNOSISSYSTEMSETTING_ERROR);
                AppUtils.HideWaitPanel(this);
                this.xtraTabControl1.Enabled = true;
                ((MainForm)this.ParentForm).NaviBarEnabled(true);
                return;
            }

            // 診断実行の診断開始日付/終了日付操作ログ記録
            DateTime dt = DateTime.Now;
            // Both entries share one timestamp so the start and end dates are recorded as a pair.
            // The label text has its ASCII and full-width colons removed before logging.
            DiagnosisActionLogManagement.Instance.AddLog("0", dt, ConstantAI.ENELOS01_CTRL_RIBBONMENU_ENELOS_DIAGNOSIS, ConstantAI.ENELOS01_CTRL_DIAGNOSIS_SATRT_TIME.Replace(":", "").Replace("：", ""), diagnosisStartDate.ToString(this.DATETIME_FORMAT_YMD_OBLIQUE, DateTimeFormatInfo.InvariantInfo));
            DiagnosisActionLogManagement.Instance.AddLog("0", dt, ConstantAI.ENELOS01_CTRL_RIBBONMENU_ENELOS_DIAGNOSIS, ConstantAI.ENELOS01_CTRL_DIAGNOSIS_END_TIME.Replace(":", "").Replace("：", ""), diagnosisEndDate.ToString(this.DATETIME_FORMAT_YMD_OBLIQUE, DateTimeFormatInfo.InvariantInfo));
            AppUtils.HideWaitPanel(this);

            // AllPointValidFlg is evaluated again after the controls are re-enabled.
            // DetailSettingAfter runs only when validation passed, matching the branch above that
            // showed results instead of the validation page.
            this.xtraTabControl1.Enabled = true;
            ((MainForm)this.ParentForm).NaviBarEnabled(true);

            // 検索条件エラーチェック
            if (AllPointValidFlg())
            {
                //詳細設定後処理
                this.DetailSettingAfter();
            }

            //適用ボタン更新
            this.GetGraphUnitAndBtnStatus();
        }

        /// <summary>
        /// 詳細設定の閾値の保存処理を行う
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void manualThresholdSaveSimpleButton_Click(object sender, EventArgs e)
        {
            // sql stays empty when neither check box is checked, and the check further down then
            // skips the save without any message.
            string sql = "";
            // The rule id is the mapped combo index plus one, so a mapped index of 0 is written as
            // ev_id 1.
            int ruleId = this.ChangePerspectiveComboBoxEnergyLossIdx(this.perspectiveComboBoxEnergyLoss.SelectedIndex) + 1;
            int thshType = 0;
            //選択ポイントも場合
            if (this.manualThresholdCheckEdit.Checked)
            {
                // Type 10 marks a manual value. In automatic mode the type is the automatic combo
                // box's selected index instead.
                thshType = 10;

                string sThsh = Convert.ToString(this.manualThresholdTextEdit.Text);
                Double dThsh;
                // The text must parse as a double and lie within ENE_THSH_VALUE_MIN to
                // ENE_THSH_VALUE_MAX inclusive. Otherwise an error is shown and nothing is
                // written.
                if (Double.TryParse(sThsh, out dThsh)
                    && (dThsh >= ENE_THSH_VALUE_MIN && dThsh <= ENE_THSH_VALUE_MAX))
                {
                    // The value is stored as text reformatted to at most five decimals with no
                    // trailing zeros: "1.2345678" becomes "1.23457" and "2.50" becomes "2.5".
                    sql = String.Format(@"update deterioration_thsh_info 
                                                                    set deterioration_id = {0},
                                                                    thsh = '{1}'
                                                                    where line_id = {2}
                                                                    and ev_id = {3}"
                                , thshType, string.Format("{0:0.#####}", Convert.ToDouble(sThsh))
                                , this.selectedLineId, ruleId);
                }
                else
                {
                    AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_MANUALTHASH_INPUT_ERROR);
                    return;
                }
                 
            }
            else if (this.automaticThresholdCheckEdit.Checked)
            {
                thshType = this.automaticThresholdComboBox.SelectedIndex;
                // Automatic mode stores an empty string as the value, with the combo index as the
                // type.
                sql = String.Format(@"update deterioration_thsh_info 
                                                                    set deterioration_id = {0},
                                                                    thsh = '{1}'
                                                                    where line_id = {2}
                                                                    and ev_id = {3}"
                                    , thshType, ""
                                    , this.selectedLineId, ruleId);
            }
            if (sql!= "")
            {
                // The update runs through OneShotTask with saveEvaluation as the work and the SQL
                // text as its only argument.
                OneShotTask task = new OneShotTask();
                this.xtraTabControl1.Enabled = false;
                ((MainForm)this.ParentForm).NaviBarEnabled(false);
                AppUtils.ShowWaitPanel(this, null, false);

                int ret = await task.Start(
                                    "Diagnosis"
                                    , saveEvaluation
                                    , new object[] { sql }
                                );
                // Controls are restored before the result is checked, so both the failure and
                // success paths leave the screen usable.
                AppUtils.HideWaitPanel(this);
                ((MainForm)this.ParentForm).NaviBarEnabled(true);
                this.xtraTabControl1.Enabled = true;

                // Any nonzero return is a failure. The method returns before logging, so a failed
                // save leaves no operation log entry.
                if (ret != 0)
                {
                    //保存失敗の場合ErrorMessage表示
                    AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_SAVE_MANUALTHASH_ERROR);
                    return;
                }

                // The selected line id, as text, is logged as the first field, together with the
                // perspective text and either the reformatted manual value or the chosen automatic
                // item.
                string selectedLineName = this.selectedLineId.ToString();

                // 詳細設定実行の試験局の設定操作ログ記録
                DiagnosisActionLogManagement.Instance.AddLog(selectedLineName, DateTime.Now, ConstantAI.ENELOS01_CTRL_RIBBONMENU_ENELOS_DIAGNOSIS, this.perspectiveComboBoxEnergyLoss.SelectedItem.ToString(), this.manualThresholdCheckEdit.Checked ? string.Format("{0:0.#####}", Convert.ToDouble(this.manualThresholdTextEdit.Text)) : this.automaticThresholdComboBox.SelectedItem.ToString());

                // After a successful save, the text box is cleared in automatic mode. In manual
                // mode it shows the reformatted value, so it matches what was stored.
                if (this.automaticThresholdCheckEdit.Checked)
                {
                    this.manualThresholdTextEdit.Text = "";
                }
                else if(this.manualThresholdCheckEdit.Checked)
                {
                    this.manualThresholdTextEdit.Text = string.Format("{0:0.#####}", Convert.ToDouble(this.manualThresholdTextEdit.Text));
                }
                //Complete message 表示
                AppUtils.ShowMessageOK(ConstantAI.ENELOS01_MSG_SAVE_MANUALTHASH_SUCCESS);
            }
        }

        /// <summary>
        /// 診断編集の個別要因分析ボタンをクリックした時のイベンド処理
        /// </summary>
        private async void manualDiagnosisFactorBtnClick()
        {
            // 診断不可の確認 
            if (IsExecuteAutoTask())
            {
                // This uses the same automatic-processing guard as the diagnosis run, with a
                // message specific to factor analysis.
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_AUTOMATICPROCESSING_FACTORDIAGNOSIS_CANNOT);
                return;
            }

            this.xtraTabControl1.Enabled = false;
            ((MainForm)this.ParentForm).NaviBarEnabled(false);
            AppUtils.ShowWaitPanel(this, null, false);

            //エネロスデータ+診断設定テーブルから「各データテーブル」の抽出
            await this.StartManualDiagnosis();

            // Controls are restored after StartManualDiagnosis completes and before the modal
            // dialog opens.
            AppUtils.HideWaitPanel(this);
            this.xtraTabControl1.Enabled = true;
            ((MainForm)this.ParentForm).NaviBarEnabled(true);

            //「個別要因分析」画面表示
            Hashtable hash = new Hashtable() { 
                { "lineId", this.selectedLineId },
                { "evId", this.ChangePerspectiveComboBoxEnergyLossIdx(this.perspectiveComboBoxEnergyLoss.SelectedIndex) + 1 },
                { "originalFrom", this.diagnosisStartDate.ToString("d") },
                { "originalTo", this.diagnosisEndDate.ToString("d") },
                { "diagnosisTarget", this.diagnosisTargetEnergyLoss.Text },
                { "perspective", this.perspectiveComboBoxEnergyLoss.SelectedItem},
                { "graphUnit", this.graphUnit},
            };

            // The last threshold is chosen by the raw combo index, 0 to 5, each index reading its
            // own field. Any other index, or a field without a value, leaves null. The evId entry
            // above uses the mapped index instead.
            decimal? lastThsh = null;

            if (this.perspectiveComboBoxEnergyLoss.SelectedIndex == 0 && this.esdLastThsh.HasValue)
            {
                lastThsh = this.esdLastThsh.Value;
            }else if(this.perspectiveComboBoxEnergyLoss.SelectedIndex == 1 && this.eshdLastThsh.HasValue){
                lastThsh = this.eshdLastThsh.Value; 
            }else if(this.perspectiveComboBoxEnergyLoss.SelectedIndex == 2 && this.eusdLastThsh.HasValue){
                lastThsh = this.eusdLastThsh.Value;
            }else if(this.perspectiveComboBoxEnergyLoss.SelectedIndex == 3 && this.eushLastThsh.HasValue){
                lastThsh = this.eushLastThsh.Value;
            }else if(this.perspectiveComboBoxEnergyLoss.SelectedIndex == 4 && this.spconLastThsh.HasValue){
                lastThsh = this.spconLastThsh.Value;
            }else if(this.perspectiveComboBoxEnergyLoss.SelectedIndex == 5 && this.onrateLastThsh.HasValue){
                lastThsh = this.onrateLastThsh.Value;
            }

            // The key is added after the table is built, so the dialog receives eight keys, this
            // possibly null one included. The dates are in the current culture's short date
            // format.
            hash.Add("lastThsh", lastThsh);
            DiagnosisForEnergyLossFactor diagnosisForEnergyLossFactor = new DiagnosisForEnergyLossFactor(hash);
            diagnosisForEnergyLossFactor.ShowDialog();
        }

        /// <summary>
        /// 診断編集のパネル起動ボタンをクリックした時のイベンド処理
        /// </summary>
        private async void diagnosisPanelStartButtonClick()
        {
            //診断編集のパネル起動ボタンポップアップ
            DiagnosisPanelSave frmDiagnosisPanelSave = new DiagnosisPanelSave();
            // The save dialog is modal. PanelID, PanelName, InputResult and ChoiceResult are read
            // only after it closes, and are kept in fields.
            frmDiagnosisPanelSave.ShowDialog();
            
            //「パネル保存」画面前に指定のパネル設定データ
            this.panelID = frmDiagnosisPanelSave.PanelID;
            this.panelName = frmDiagnosisPanelSave.PanelName;
            //「パネル保存」後に入力結果
            this.inputResult = frmDiagnosisPanelSave.InputResult;
            //「パネル保存」後に選択結果
            this.choiceResult = frmDiagnosisPanelSave.ChoiceResult;

            // A choice result of "NG" cancels before any database access. Any other value
            // continues.
            if (this.choiceResult == "NG")
            {
                return;
            }

            // 編集ダッシュボドテーブル登録（エネロス要因の指定の生成）
            int ret = 2;
            // The query result is used only through its row count, to tell whether the panel
            // already has rows. A null result is treated as a read failure, and no transaction has
            // been started yet.
            DataTable dt = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT * from panel_data where id = ? ", this.panelID);
            if (dt == null)
            {
                //パネル設定データ取得存在しない場合表示
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
                return;
            }
            // The transaction on DiagnosisSettingInstance is opened before the background
            // registration. It is committed or rolled back below according to the registration's
            // return code.
            if (!SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
            {
                //DB登録失敗場合ErrorMessage表示
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_SAVE_DASHBORAD_FAIL);
                return;
            }
            
            OneShotTask task = new OneShotTask();
            //指定のパネルにアサインのダッシュボドあるかないか
            //存在しない場合
            if (dt.Rows.Count == 0)
            {
                ((MainForm)this.ParentForm).NaviBarEnabled(false);
                this.xtraTabControl1.Enabled = false;
                AppUtils.ShowWaitPanel(this, null, false);
                // The two branches differ only in the first argument: false when the panel has no
                // rows and true when it does. ENELOS_ADR_MAXID (10) and the panel name are passed
                // in both.
                ret = await task.Start(
                                    "Diagnosis",
                                    DashboradRunRegistration,
                                    new object[] { false, this.panelID, ENELOS_ADR_MAXID, this.panelName }
                                    );
            }
            else
            {
                //診断のパネル起動場合、診断前の編集ダッシュボドを消す
                ((MainForm)this.ParentForm).NaviBarEnabled(false);
                this.xtraTabControl1.Enabled = false;
                AppUtils.ShowWaitPanel(this, null, false);
                ret = await task.Start(
                                    "Diagnosis",
                                    DashboradRunRegistration,
                                    new object[] { true, this.panelID, ENELOS_ADR_MAXID, this.panelName }
                                    );
            }
            
            AppUtils.HideWaitPanel(this);
            this.xtraTabControl1.Enabled = true;
            ((MainForm)this.ParentForm).NaviBarEnabled(true);
            // ret starts at 2 but is always replaced by the task's result. A return of 0 commits,
            // and -1 rolls back and shows an error.
            if (ret == 0)
            {
                //DB登録成功場合、コミット
                if (!SQLiteDBAccess.DiagnosisSettingInstance.Commit())
                {
                    // A failed commit shows the same message as a failed registration.
                    AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_SAVE_DASHBORAD_FAIL);
                    return;
                }
            }
            else if (ret == -1)
            {
                //DB登録失敗場合ErrorMessage表示
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_SAVE_DASHBORAD_FAIL);
                return;
            }
        }

        #endregion

    }
}

/*
 * Runs dashboard panel saving and the power-dependency check for the Diagnosis control. Each save
 * path shows the DiagnosisPanelSave dialog, copies its results into class fields and stops on an
 * "NG" choice. It then opens a SQLite transaction, disables the tab control and navigation bar,
 * and runs a worker through OneShotTask behind a wait panel. Afterwards it restores the UI and
 * commits or rolls back according to the returned code. CheckPowerDataElem validates two date
 * ranges, clears the shared dictionaries, then runs SyncCheckPower and SyncCheckValuePoint in
 * turn, filling the screen after each. These methods are async void, so callers cannot await their
 * completion.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraWaitForm;


using EdgeApp.Main;
using EdgeApp.Common;
using DTUtils = EdgeApp.Common.DiagnosisUtils;



namespace EdgeApp.Diagnosis
{
    public partial class Diagnosis : DevExpress.XtraEditors.XtraUserControl
    {
  

        /// <summary>
        /// パネル保存を起動
        /// </summary>
        private async void PanelSaveStart()
        {

            // ShowDialog blocks until the dialog closes. The four values below are read only after
            // that, and they overwrite the class fields on every call.
            DiagnosisPanelSave form = new DiagnosisPanelSave();
            form.ShowDialog();
     
            panelID = form.PanelID;
            panelName = form.PanelName;
            inputResult = form.InputResult;
            choiceResult = form.ChoiceResult;

            // A choice result of "NG" ends the method before any database access, so no
            // transaction is opened and the UI is never disabled.
            if (choiceResult == "NG")
            {
                return;
            }

            const int RESULT_SUCCESS = 0;
            const int RESULT_FAILURE = -1;
            const int RESULT_FAILURE2 = 2;

            // The starting value 2 is always replaced by the awaited task result, because both
            // branches below assign it.
            int result = RESULT_FAILURE2;

            // A null table means the read itself failed. An empty table means no panel_data row
            // has this ID yet, which decides the flag passed to the worker below.
            DataTable dataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT * from panel_data where id = ? ", new object[] { panelID }) as DataTable;
            if(dataTable == null)
            {
                // DB読み込み失敗
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
                return;
            }

            // The transaction starts only after the read succeeds. Both early returns happen
            // before the UI is disabled, so nothing needs re-enabling on these paths.
            if(false == SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
            {
                // DB書き込み失敗
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_SAVE_DASHBORAD_FAIL);
                return;
            }

            // ワンショットタスク
            OneShotTask oneShot = new OneShotTask();

            // UI無効化
            ((MainForm)ParentForm).NaviBarEnabled(false);
            xtraTabControl1.Enabled = false;

            AppUtils.ShowWaitPanel(this, null, false);
            // The third argument to the worker is false when no row was found and true when the
            // panel ID already exists. For example, an ID with one matching row takes the else
            // branch and passes true.
            if (dataTable.Rows.Count == 0)
            {
                result = await oneShot.Start("Diagnosis", DashboradRunRegistration, false, panelID, 11, panelName);
            }
            else
            {
                result = await oneShot.Start("Diagnosis", DashboradRunRegistration, true, panelID, 11, panelName);
            }
            // The wait panel is hidden and the UI restored before the result is examined, so this
            // happens whatever the result is.
            AppUtils.HideWaitPanel(this);

            // UI無効化解除
            xtraTabControl1.Enabled = true;
            ((MainForm)ParentForm).NaviBarEnabled(true);
            // Only 0 commits and only -1 rolls back. Any other code, including the initial 2,
            // takes neither branch and shows no message.
            if (result == RESULT_SUCCESS)
            {
                // DB書き込みOK
                if (false == SQLiteDBAccess.DiagnosisSettingInstance.Commit())
                {
                    // DB書き込み失敗
                    AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_SAVE_DASHBORAD_FAIL);
                }
            }
            else if(result == RESULT_FAILURE)
            {
                // DB書き込みNG
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();

                // DB書き込み失敗
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_SAVE_DASHBORAD_FAIL);

            }
        }

        /// <summary>
        /// 電力量依存確認の表示
        /// </summary>
        private async void CheckPowerDataElem()
        {
            // Only -1 is treated as failure for both tasks below; any other returned code
            // continues as success.
            const int RESULT_FAILURE = -1;

            // The result group is hidden and the OK flag cleared first. Any early return below
            // therefore leaves the results hidden and blCheckEffectOK false.
            layoutControlGroup9.Visibility = LayoutVisibility.Never;
            blCheckEffectOK = false;
            diagnosisTargetDataGridView.FocusedRowHandle = 0;

            // 他の処理が実行されているならメッセージを表示して処理を抜ける

            if (DTUtils.IsExecuteOther())
            {
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_BUSY_ERROR);
                return;
            }

            // Taking .Date drops the time of day, so the comparisons and day counts below work on
            // whole days.
            fromDateBefore = Convert.ToDateTime(fromDateEditBefore.EditValue).Date;
            toDateBefore = Convert.ToDateTime(toDateEditBefore.EditValue).Date;

            fromDateAfter = Convert.ToDateTime(fromDateEditAfter.EditValue).Date;
            toDateAfter = Convert.ToDateTime(toDateEditAfter.EditValue).Date;

            //開始日、終了日の入力チェック
            if (!(fromDateBefore.CompareTo(toDateBefore) <= 0 && fromDateAfter.CompareTo(toDateAfter) <= 0
                && toDateBefore.Subtract(fromDateBefore).Days <= MAX_PERIOD_DAY
                && toDateAfter.Subtract(fromDateAfter).Days <= MAX_PERIOD_DAY))
            {

                //入力チェックにエラーがあれば終了
                AppUtils.ShowAlertMessageOK(ConstantAI.ENELOS10_MSG_DATE_ERROR);
                // Reached when either range has its start after its end, or spans more than
                // MAX_PERIOD_DAY days. For example, the 1st to the 31st of a month gives Days =
                // 30.
                return;

            }

            //診断対象のラインIDと名称の取得
            lineIDCheckEffectPage = Convert.ToInt32(diagnosisTargetDataGridView.GetDataRow(0)[0]);
            // Together with the previous line, this takes the diagnosis target from row 0 only.
            // Column 0 is converted to the line ID and column 1 is shown as its name.
            diagnosisTargetImprovement.Text = diagnosisTargetDataGridView.GetDataRow(0)[1].ToString();

            // waitPanelの表示
            AppUtils.ShowWaitPanel(this, null, false);

            //UI無効化
            this.xtraTabControl1.Enabled = false;
            ((MainForm)ParentForm).NaviBarEnabled(false);

            //依存チェックモデル作成
            dicUnitPower.Clear();              //パネルに設定されているユニットの辞書
            dicDtPowerBeforeShow.Clear();      //表示用の電力量の辞書(FromからToまで上書きしていく)
            dicDtPowerAfterShow.Clear();       //表示用の電力量の辞書(FromからToまで上書きしていく)
            dicImprovementValue.Clear();       //表示用の消し込み量を記憶する辞書（平均用）
            dicImprovementSumValue.Clear();    //表示用の消し込み量を記憶する辞書（合計用）
            dicBlPowerValueBlank.Clear();      // 電力値取得時のブランクフラグ

            // ワンショットタスク
            OneShotTask oneShot;
            // A new OneShotTask is created for each run. The dictionaries above are cleared before
            // it starts, so the task fills them from empty.
            oneShot = new OneShotTask();

            // 管理値データの取得、dicPowerValueを作成する
            int result = await oneShot.Start("Diagnosis", SyncCheckPower);
            // On failure the wait panel is hidden and the UI re-enabled before the error is shown.
            // The result group stays hidden.
            if(result == RESULT_FAILURE)
            {

                // waitPanelを終了
                AppUtils.HideWaitPanel(this);
                this.xtraTabControl1.Enabled = true;
                ((MainForm)ParentForm).NaviBarEnabled(true);
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_READ_ERROR);
                return;
            }

            //画面データのセット
            SetCheckPowerData();

            // データを辞書に入れる
            dicAllLinePointList.Clear();       // 点名ポイント取得した値の辞書(点ごとに値が入っているdtを取得)
            dicAllLineUnitList.Clear();        // 電力量依存タブで表示する値の辞書(リスト)
            dicAllLineValueList.Clear();       // 電力頻度分布図で表示する値の辞書(リスト、点ごとにdt)
            dicAllLineViewPointBefore.Clear(); // 処置前の即値表示用辞書
            dicAllLineViewPointAfter.Clear();  // 処置後の即値表示用辞書
            dicAllLineBLValueBlank.Clear();    // 点名データ取得時のブランクフラグ
            dicAllLineSumValueList.Clear();    // その他データの合計値格納用辞書

            // データを取ってくる、辞書にデータがセットされない場合は結果-1を返す（SyncCheckValuePoint）

            oneShot = new OneShotTask();
            // The second task starts only after SetCheckPowerData has filled the screen from the
            // first one, and it uses a fresh OneShotTask instance.
            result = await oneShot.Start("Diagnosis", SyncCheckValuePoint);
            // This failure path restores the UI in the same order as the first task's failure
            // path, leaving the dictionaries as the task left them.
            if (result == RESULT_FAILURE)
            {
                AppUtils.HideWaitPanel(this);
                this.xtraTabControl1.Enabled = true;
                ((MainForm)ParentForm).NaviBarEnabled(true);
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_READ_ERROR);
                return;
            }
            else
            {
                // データを実際に取ってきて代入する（SetCheckValuePointData）
                SetCheckValuePointData();
            }


            // waitPanelを終了
            AppUtils.HideWaitPanel(this);
            this.xtraTabControl1.Enabled = true;
            // The dashboard register button is disabled after a successful check, while the tab
            // control and navigation bar are re-enabled.
            dashboardRegisterButton4.Enabled = false;
            ((MainForm)ParentForm).NaviBarEnabled(true);

            // The crosshair handlers for both charts are attached only on the fully successful
            // path, after both sets of data have been placed on screen.
            this.powerConsumptionChartPanel.ChartControl.CustomDrawCrosshair += new DevExpress.XtraCharts.CustomDrawCrosshairEventHandler(OnChartControlCustomDrawCrosshair);
            this.improvementChartPanel.ChartControl.CustomDrawCrosshair += new DevExpress.XtraCharts.CustomDrawCrosshairEventHandler(OnChartImprovementControlCustomDrawCrosshair);

            // The result group is made visible and blCheckEffectOK set true only here, once both
            // tasks have succeeded.
            layoutControlGroup9.Visibility = LayoutVisibility.Always;
            blCheckEffectOK = true;

            return;

        }

        /// <summary>
        /// 電力量依存確認の保存
        /// </summary>
        private async void CheckPowerDataSave()
        {
            // パネル保存を開く
            const int RESULT_EXIST = 0;
            // The codes differ from PanelSaveStart. 0 commits, -2 rolls back with the read-error
            // message, and -1 rolls back with the write-error message.
            const int RESULT_FAILIURE = -2;
            const int RESULT_FAILIURE2 = -1;
            DiagnosisPanelSave form = new DiagnosisPanelSave();
            form.ShowDialog();
     
            panelID = form.PanelID;
            panelName = form.PanelName;
            inputResult = form.InputResult;
            choiceResult = form.ChoiceResult;

            if (choiceResult == "NG")
            {
                return;
            }
            // Unlike PanelSaveStart, there is no panel_data lookup first. The transaction opens
            // right after the dialog, and a failure here returns before the UI is disabled.
            if(false == SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
            {
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_READ_ERROR);
                return;
            }


            // ワンショットタスク
            OneShotTask oneShot = new OneShotTask();

            // UI無効化
            this.xtraTabControl1.Enabled = false;
            ((Main.MainForm)this.ParentForm).NaviBarEnabled(false);

            // パネルの保存
            AppUtils.ShowWaitPanel(this, null, false);
            // savePowerPanel runs with a null argument. Its return code alone decides between
            // commit and rollback below.
            int result = await oneShot.Start("Diagnosis", savePowerPanel, null);
            AppUtils.HideWaitPanel(this);
            // UI無効化解除
            ((Main.MainForm)this.ParentForm).NaviBarEnabled(true);
            this.xtraTabControl1.Enabled = true;

            // A failed commit only shows the write-error message; no rollback is attempted
            // afterwards.
            if (result == RESULT_EXIST)
            {
                // DB書き込みOK
                if (false == SQLiteDBAccess.DiagnosisSettingInstance.Commit())
                {

                    // DB書き込み失敗
                    AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_WRITE_ERROR);
                }
            }
            else if (result == RESULT_FAILIURE)
            {
                // DB書き込みNG
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                // DB書き込み失敗
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_READ_ERROR);

            }
            // This is a separate if rather than else if. Because the codes are distinct, at most
            // one of the three branches runs, and any other code does nothing.
            if (result == RESULT_FAILIURE2)
            {

                // DB書き込みNG
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();

                // DB書き込み失敗
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_WRITE_ERROR);
            }
        }

        /// <summary>
        /// 点名確認の保存
        /// </summary>
        private async void CheckValuePointDataSave()
        {
            // The result codes mirror CheckPowerDataSave: 0 commits, -2 rolls back with the read
            // error, and -1 rolls back with the write error.
            const int RESULT_EXIST = 0;
            const int RESULT_FAILIURE = -2;
            const int RESULT_FAILIURE2 = -1;

            // パネル保存を開く
            DiagnosisPanelSave form = new DiagnosisPanelSave();
            form.ShowDialog();
     
            panelID = form.PanelID;
            panelName = form.PanelName;
            inputResult = form.InputResult;
            choiceResult = form.ChoiceResult;

            if (choiceResult == "NG")
            {
                return;
            }

            // The transaction opens right after the dialog, with no existing-panel lookup. A
            // failure returns before the UI is disabled.
            if(false == SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
            {
                
                // DB書き込み失敗
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_READ_ERROR);
                return;
            }

            // ワンショットタスク
            OneShotTask oneShot = new OneShotTask();

            // UI無効化
            this.xtraTabControl1.Enabled = false;
            ((Main.MainForm)this.ParentForm).NaviBarEnabled(false);

            // パネルの保存
            AppUtils.ShowWaitPanel(this, null, false);
            // saveViewpointPanel runs with a null argument, behind the wait panel and with the tab
            // control and navigation bar disabled.
            int result = await oneShot.Start("Diagnosis", saveViewpointPanel, null);
            AppUtils.HideWaitPanel(this);
            // UI無効化解除
            ((Main.MainForm)this.ParentForm).NaviBarEnabled(true);
            this.xtraTabControl1.Enabled = true;

            if (result == RESULT_EXIST)
            {
                // DB書き込みOK
                if (false == SQLiteDBAccess.DiagnosisSettingInstance.Commit())
                {

                    // DB書き込み失敗
                    AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_WRITE_ERROR);
                }
            }
            else if(result == RESULT_FAILIURE)
            {
                // DB書き込みNG
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                // DB書き込み失敗
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_READ_ERROR);

            }
            // This is checked independently of the branches above, but -1 cannot match them, so a
            // rollback happens at most once.
            if(result == RESULT_FAILIURE2)
            {

                // DB書き込みNG
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();

                // DB書き込み失敗
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_WRITE_ERROR);
            }
        }
        

        /// <summary>
        /// Each member's integer value equals the number in its name. The members are declared in
        /// descending order: 5, 1, 0.
        /// </summary>
        private enum PointNum
        {
            POINTNUM5 = 5,
            POINTNUM1 = 1,
            POINTNUM0 = 0,
        }


    }
}

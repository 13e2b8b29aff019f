/*
 * Sets up the diagnosis screen as one part of a partial user control: it fills every visible
 * caption from ConstantAI, registers the SQLite tables and page-data callbacks with the two
 * database access instances, and prepares the first display. SetDiagnosisInitShow runs the initial
 * setup in order. It hides the detail area, enables the diagnosis button only when line_info
 * returns rows, and fills the start and end date editors from a base day computed by
 * GetAppointedDay. It shares state with the rest of the class through lineInfoDataTable,
 * appointedDayGlobal and firstShowTimePeriod.
 */
using DevExpress.XtraEditors;
using EdgeApp.Common;
using EdgeApp._Demo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EdgeApp.Diagnosis
{
    /// <summary>
    /// 診断画面
    /// </summary>
    public partial class Diagnosis : XtraUserControl
    {
        /// <summary>
        /// 表示言語対応関数
        /// </summary>
        private void InitializeText()
        {
            // タブページ
            this.xtraTabPage1.Text = ConstantAI.ENELOS01_CTRL_RIBBONMENU_ENELOS_DIAGNOSIS;
            this.xtraTabPage2.Text = ConstantAI.ENELOS01_CTRL_RIBBONMENU_IMPROVEMENT_EFFECT;
            // 診断実行ボタン
            this.diagnosisButton.Caption = ConstantAI.ENELOS01_CTRL_DIAGNOSIS;
            this.diagnosisPageGroup.Text = ConstantAI.ENELOS01_CTRL_GROUPMENU_DIAGNOSIS;
            // エネロスランキング
            this.worstRankingLabel.Text = ConstantAI.ENELOS01_CTRL_ENELOS_RANKING;
            // 視点変更グループ
            this.perspectivePageGroup.Text = ConstantAI.ENELOS01_CTRL_GROUPMENU_ENE_VISUAL;
            // Index 0 is the 5-point view and index 1 the 3-point view, so the radio group must
            // already hold at least two items or this indexing throws.
            this.repositoryItemRadioGroup1.Items[0].Description = ConstantAI.ENELOS01_CTRL_VISUAL_5POINT;
            this.repositoryItemRadioGroup1.Items[1].Description = ConstantAI.ENELOS01_CTRL_VISUAL_3POINT;
            this.advancedSettingButton.Caption = ConstantAI.ENELOS01_CTRL_VISUAL_ADVANCED_SET;

            // 起算日、終了日
            this.fromDateEdit.Caption = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_SATRT_TIME;
            this.toDateEdit.Caption = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_END_TIME;

            // 診断日時
            this.diagnosisPeriodPageGroupEnergyLoss.Text = ConstantAI.ENELOS01_CTRL_GROUPMENU_DIAGNOSIS_TIME;

            //収集状況確認
            this.checkCollectionStatusButton.Caption = ConstantAI.ENELOS01_CTRL_GROUPMENU_COLLECTION_CHECK;

            //診断対象元データ
            this.diagnosticSourcePageGroup.Text = ConstantAI.ENELOS01_CTRL_GROUPMENU_DIAGNOSIS_ORGDATA;


            //　パネル管理
            this.diagnosticPanelButtonEnergyLoss.Caption = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_PANEL;
            this.panelManagementPageGroupEnergyLoss.Text = ConstantAI.ENELOS01_CTRL_GROUPMENU_PANEL_MANAGEMENT;

            // 改善効果
            //改善効果ボタン
            this.checkEffectButton.Caption = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_EFFECT;
            // グループ(Before期間)
            this.checkEffectPageGroup.Text = ConstantAI.ENELOS10_CTRL_GROUPMENU_IMPROVEMENT_EFFECT;
            this.fromDateEditBefore.Caption = ConstantAI.ENELOS10_CTRL_BEFORE_START_DAY;
            this.toDateEditBefore.Caption = ConstantAI.ENELOS10_CTRL_BEFORE_END_DAY;
            // グループ(After期間)
            this.fromDateEditAfter.Caption = ConstantAI.ENELOS10_CTRL_AFTER_START_DAY;
            this.toDateEditAfter.Caption = ConstantAI.ENELOS10_CTRL_AFTER_END_DAY;
            //改善前後期間
            this.barStaticItem2.Caption = ConstantAI.ENELOS10_CTRL_BEFORE_IMPROVEMENT;
            this.barStaticItem3.Caption = ConstantAI.ENELOS10_CTRL_AFTER_IMPROVEMENT;
            //グループ(診断日時)
            this.diagnosisPeriodPageGroupImprovement.Text = ConstantAI.ENELOS10_CTRL_GROUPMENU_DIAGNOSIS_TIME;
            //　パネル管理
            this.diagnosticPanelButtonImprovement.Caption = ConstantAI.ENELOS10_CTRL_DIAGNOSIS_PANEL;
            this.panelManagementPageGroupImprovement.Text = ConstantAI.ENELOS10_CTRL_GROUPMENU_PANEL_MANAGEMENT;

            //設備対象ラベル
            this.diagnosisTargetNameLabelImprovement.Text = ConstantAI.ENELOS10_CTRL_FACILITY_TARGET;
            //エネルギーラベル
            this.powerConsumptionLabel.Text = ConstantAI.ENELOS10_CTRL_USE_ELECTRIC_ENERGY;
            //視点ラベル
            this.perspectiveLabelImprovement.Text = ConstantAI.ENELOS10_CTRL_ECO_POINT;

            // 一覧取得区分設定
            this.sortTypeComboBox.Properties.Items.Clear();
            // The insertion order fixes the indices: 0 is the variation list and 1 is the total
            // list.
            this.sortTypeComboBox.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_VARIATION_LIST);
            this.sortTypeComboBox.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_TOTAL_LIST);
            // Index 1 makes the total list the default sort type.
            this.sortTypeComboBox.EditValue = this.sortTypeComboBox.Properties.Items[1];
            this.layoutControlItem13.Text = ConstantAI.ENELOS01_CTRL_POINT_VIEW;
            this.factorDiagnosisButton.Text = ConstantAI.ENELOS01_CTRL_ENELOS_DIAGNOSIS_BUTTON;
            // ダッシュボード登録ボタン（開くパネル保存画面の題名）
            this.dashboardRegisterButton1.Text = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_PANEL;
            // All four dashboard register buttons get the same diagnosis panel caption, which the
            // comment above says becomes the title of the panel save screen they open.
            this.dashboardRegisterButton2.Text = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_PANEL;
            this.dashboardRegisterButton3.Text = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_PANEL;
            this.dashboardRegisterButton4.Text = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_PANEL;
            // 自動閾値チェックボックス
            this.automaticThresholdCheckEdit.Text = ConstantAI.ENELOS01_CTRL_AUTO_THRESHOLD;
            // 自動閾値区分設定
            this.automaticThresholdComboBox.Properties.Items.Clear();
            // The levels are added in descending order, so index 0 is LV3, index 1 is LV2 and
            // index 2 is LV1.
            this.automaticThresholdComboBox.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_AUTO_THRESHOLD_LV3);
            this.automaticThresholdComboBox.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_AUTO_THRESHOLD_LV2);
            this.automaticThresholdComboBox.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_AUTO_THRESHOLD_LV1);
            // Index 1 makes LV2 the default automatic threshold level.
            this.automaticThresholdComboBox.EditValue = this.automaticThresholdComboBox.Properties.Items[1];

            // 手動閾値
            this.manualThresholdCheckEdit.Text = ConstantAI.ENELOS01_CTRL_MANUAL_THRESHOLD;
            // The manual threshold box starts disabled and empty.
            this.manualThresholdTextEdit.Enabled = false;
            this.manualThresholdTextEdit.Text = "";

            this.manualThresholdSaveButton.Text = ConstantAI.ENELOS01_CTRL_SAVE_BUTTON;
            //項目名/設定・現状値の文字を太字に
            diagnosisDataGridView.Appearance.HeaderPanel.FontStyleDelta = FontStyle.Bold;
            // FontStyleDelta adds bold on top of the grid's existing font, so the header and the
            // rows keep their family and size.
            diagnosisDataGridView.Appearance.Row.FontStyleDelta = FontStyle.Bold;
        }
        /// <summary>
        /// 画面出力用変数設定処理
        /// </summary>
        private void PageMonitorChange()
        {
            //Diagnosisテーブルの監査登録
            SQLiteDBAccess.DiagnosisSettingInstance.AddMonitorTable("line_info");
            // Each table is registered on the access instance whose database holds it: line tables
            // and d_operation_point_info go to DiagnosisSettingInstance, and the general point
            // tables go to SettingInstance.
            SQLiteDBAccess.DiagnosisSettingInstance.AddMonitorTable("line_point_info");
            SQLiteDBAccess.SettingInstance.AddMonitorTable("manual_point_info");
            SQLiteDBAccess.SettingInstance.AddMonitorTable("operation_point_info");
            SQLiteDBAccess.SettingInstance.AddMonitorTable("timezone_point_info");
            SQLiteDBAccess.SettingInstance.AddMonitorTable("spcons_point_info");
            SQLiteDBAccess.SettingInstance.AddMonitorTable("point_info");
            SQLiteDBAccess.DiagnosisSettingInstance.AddMonitorTable("d_operation_point_info");

            // The page-data methods are handed to the access instances in pairs, one effect-page
            // method and one diagnosis-page method per instance, matching the two groups of
            // monitored tables above.
            SQLiteDBAccess.DiagnosisSettingInstance.AddObserver(this.DiagnosisCheckEffectPageData);
            SQLiteDBAccess.SettingInstance.AddObserver(this.DiagnosisCheckEffectPageData2);
            SQLiteDBAccess.DiagnosisSettingInstance.AddObserver(this.DiagnosisPageData);
            SQLiteDBAccess.SettingInstance.AddObserver(this.DiagnosisPageData2);
        }
        /// <summary>
        /// 初回読込時の出力設定
        /// </summary>
        private void SetDiagnosisInitShow()
       {
            //閾値のマスク設定を行うためのイベントセット
            this.Load += this.manualThresholdLoad;

            //設備名を表示しない
            this.diagnosisDetailShow(false);

            // モードチェック(ラインのデータがあるかないか)
            if (this.GetLineInfoData())
            {
                // Diagnosis needs at least one line, so the button is enabled only when
                // GetLineInfoData found rows; an empty or failed query leaves it disabled.
                this.diagnosisButton.Enabled = true;
            }
            else
            {
                //ラインが1つでもあることが必須という仕様になったのでないとよびだせな状態にした
                this.diagnosisButton.Enabled = false;
            }
            // Sets the perspective selector's value to 0.
            this.changePerspectiveGroup.EditValue = 0;

            //視点選択ViewPointコンボ3,5点数切り替わりチェックボックスを表示しない
            this.viewPointValidLCI.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // --------------- 基準日時とその周辺日時の取得 開始 ---------------
            // 基準日時を取得
            this.appointedDayGlobal = GetAppointedDay();

            //     表示条件
            // 【起算日】基準日時 - 設定した診断対象期間
            // 【終了日】基準日時 - 1日
            int appointedDay = SystemSettingsDiagnosis.Instance.DayDiagnosis;
            // The start date is the base day minus the configured diagnosis period, and the end
            // date is the day before the base day. For example, with DayDiagnosis 7 and base day
            // D, the range runs from D-7 to D-1, which is seven whole days.
            this.fromDateEdit.EditValue = appointedDayGlobal.AddDays(-appointedDay).Date;
            this.toDateEdit.EditValue = appointedDayGlobal.AddDays(-1).Date;


            //デモ専用
            if (ClsDemo.IsDemo() == true)
            {
                // In demo mode the fixed demo dates replace the computed range, but
                // appointedDayGlobal keeps the computed base day.
                this.fromDateEdit.EditValue = ClsDemo.DIAGNOSIS_FROMDATEEDIT;
                this.toDateEdit.EditValue = ClsDemo.DIAGNOSIS_TODATEEDIT;

            }

            // --------------- 基準日時とその周辺日時の取得 終了 ---------------

            //横軸表示期間取得済(次回表示時は再取得しない)
            this.firstShowTimePeriod = false;
        }

        /// <summary>
        /// 閾値テキストボックスのマスク設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void manualThresholdLoad(object sender, System.EventArgs e)
        {
            //閾値のマスクを行う
            this.manualThresholdTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The mask is applied only when the control's Load event fires, through the handler
            // that SetDiagnosisInitShow subscribes. The RegEx mask type must be set before
            // EditMask so the pattern is read as a regular expression.
            this.manualThresholdTextEdit.Properties.Mask.EditMask = ENE_THSH_VALUE_REG;
        }
        /// <summary>
        /// 診断画面の診断基準日時を取得する関数
        /// ①現在時刻は当日の開始時刻よりも過ぎているか？
        /// ②過ぎていなければ前日、過ぎていれば当日を基準日時とする
        /// </summary>
        /// <returns>診断基準日時</returns>
        private DateTime GetAppointedDay()
        {
            // The default value is always overwritten by one of the two branches below.
            DateTime appointedDay = new DateTime();
            // DayStart is used as the hour of today's start time, so it must be between 0 and 23
            // or the constructor throws.
            DateTime day = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayStart, 0, 0);
            // The current time is truncated to the minute and compared with today's start. For
            // example, with DayStart 6, 05:30 and exactly 06:00 both give the previous day, while
            // 06:01 gives today.
            if (new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0) <= day)
            {
                // 前日
                appointedDay = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(-1).Date;
            }
            else
            {
                // 当日
                appointedDay = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            }
            // The result always carries a midnight time component.
            return appointedDay;
        }

        /// <summary>
        /// 診断と設定の詳細部分の表示・非表示設定
        /// </summary>
        /// <param name="showFlg"></param>
        private void diagnosisDetailShow(bool showFlg)
        {
            // The root layout group, layoutControlGroup1 and the split container are shown or
            // hidden together, so the detail area is never left half visible.
            if (showFlg)
            {
                this.Root.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.splitContainerControl1.Visible = true;
            }
            else
            {
                this.Root.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.splitContainerControl1.Visible = false;
            }
        }
        /// <summary>
        /// DB:ラインテーブル、系統テーブルの取得
        /// </summary>
        /// <returns></returns>
        private bool GetLineInfoData()
        {
            // ① line_info テーブルから初期値を取る。
            // 取得してなければエラー処理してリターンする。
            bool ret = false;

            // The result is kept in lineInfoDataTable for use outside this method; ORDER BY
            // line_id gives a stable line order.
            this.lineInfoDataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                " SELECT" +
                "	 line_id " +
                "	,line_name" +
                "    FROM line_info" +
                "    ORDER BY line_id",
                new object[] { });

            // A non-null table with at least one row is the only case that returns true.
            if ((this.lineInfoDataTable != null) && (this.lineInfoDataTable.Rows.Count > 0))
            {
                ret = true;
            }
            else if (this.lineInfoDataTable == null)
            {
                // Only a null result is treated as a read failure and shown as an error; an empty
                // table returns false with no message.
                EdgeApp.Common.AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
            }
            return ret;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using EdgeApp.Common;
using EdgeApp.Cause;

using CauseDiagnosis = EdgeApp.Cause.CauseDiagnosis;
using ConstantAI = EdgeApp.Common.ConstantAI;
#if ALTERNATE_COPIES // calls APIs that exist nowhere in the project (see README)
using CommonControlPanel = EdgeApp.Common.CommonControlPanel;
#endif

namespace EdgeApp.Diagnosis
{
    public partial class Diagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        private void thresholdCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The two check edits behave as a pair: checking one unchecks the other. That
            // unchecking re-enters this handler with Checked false, where nothing happens.
            // Choosing manual resets the automatic combo to the LV2 item and disables it.
            List<CheckEdit> checkEditList = new List<CheckEdit>() { automaticThresholdCheckEdit, manualThresholdCheckEdit };
            CheckEdit chkEdit = sender as CheckEdit;

            /*チェック状態のとき*/
            if (chkEdit.Checked)
            {
                if (chkEdit.Equals(checkEditList[0]))
                {
                    manualThresholdTextEdit.Enabled = false;
                    automaticThresholdComboBox.Enabled = true;
                }
                else
                {
                    automaticThresholdComboBox.SelectedItem = ConstantAI.ENELOS01_CTRL_AUTO_THRESHOLD_LV2;
                    manualThresholdTextEdit.Enabled = true;
                    automaticThresholdComboBox.Enabled = false;
                }

                foreach (CheckEdit ce in checkEditList)
                {
                    if (ce != chkEdit)
                    {
                        ce.Checked = false;
                    }
                }
            }
        }

        private void perspectiveCombobox_SelectedValueChanged(object sender, EventArgs e)
        {
            // graphUnit is updated before the graph is redrawn, so crosshair labels on the new
            // data carry the new perspective's unit.
            GetGraphUnitAndBtnStatus();
            SetGraphDataShow();
        }

        /// <summary>
        /// Sets graphUnit for the crosshair labels. The diagnosis button and the detail graph are
        /// enabled only when the view setting of the selected perspective is on. Group value "0"
        /// covers indices 0–5, using the MINUTE constant, "%" or BASIC_UNIT. Group value "1" covers
        /// indices 0–3, using GV3_POINT1_UNIT to GV3_POINT4_UNIT. Any other group value or index
        /// keeps the previous graphUnit and leaves the controls enabled.
        /// </summary>
        private void GetGraphUnitAndBtnStatus()
        {
            bool viewingFlg = true;
            int index = ChangePerspectiveComboBoxEnergyLossIdx(perspectiveComboBoxEnergyLoss.SelectedIndex);

            if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("0"))
            {
                if (index == 0)
                {
                    if (!ViewSettingStartUp)
                    {
                        viewingFlg = false;
                    }
                    graphUnit = ConstantAI.ENELOS01_CTRL_MINUTE;
                }
                else if (index == 1)
                {

                    if (!ViewSettingShutDown)
                    {
                        viewingFlg = false;
                    }
                    graphUnit = ConstantAI.ENELOS01_CTRL_MINUTE;
                }
                else if (index == 2)
                {

                    if (!ViewSettingUtilStartUp)
                    {
                        viewingFlg = false;
                    }
                    graphUnit = ConstantAI.ENELOS01_CTRL_MINUTE;
                }
                else if (index == 3)
                {

                    if (!ViewSettingUtilShutDown)
                    {
                        viewingFlg = false;
                    }
                    graphUnit = ConstantAI.ENELOS01_CTRL_MINUTE;
                }
                else if (index == 4)
                {

                    if (!ViewSettingOnRate)
                    {
                        viewingFlg = false;
                    }
                    graphUnit = "%";
                }
                else if (index == 5)
                {

                    if (!ViewSettingSpCon)
                    {
                        viewingFlg = false;
                    }

                    // An empty BASIC_UNIT gives an empty unit, so labels show the value followed
                    // by a single space.
                    if (BASIC_UNIT != "")
                    {
                        graphUnit = BASIC_UNIT;
                    }
                    else
                    {
                        graphUnit = "";
                    }
                }
            }
            else if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("1"))
            {
                if (index == 0)
                {
                    graphUnit = GV3_POINT1_UNIT;
                    if (!ViewSettingStopPower)
                    {
                        viewingFlg = false;
                    }

                }
                else if (index == 1)
                {
                    graphUnit = GV3_POINT2_UNIT;
                    if (!ViewSettingUtillOffPower)
                    {
                        viewingFlg = false;
                    }
                }
                else if (index == 2)
                {
                    graphUnit = GV3_POINT3_UNIT;
                    if (!ViewBreakTimePower)
                    {
                        viewingFlg = false;
                    }
                }
                else if (index == 3)
                {
                    graphUnit = GV3_POINT4_UNIT;
                    if (!ViewSettingUtillBreakTimePower)
                    {
                        viewingFlg = false;
                    }
                }
            }

            if (!viewingFlg)
            {
                factorDiagnosisButton.Enabled = false;
                detailedGraphGroup.ExpandButtonVisible = false;
                detailedGraphGroup.Expanded = false;
            }
            else
            {
                factorDiagnosisButton.Enabled = true;
                detailedGraphGroup.ExpandButtonVisible = true;
                detailedGraphGroup.Expanded = true;
            }
        }

        private void changePerspectiveGroup_EditValueChange(object sender, EventArgs e)
        {
            // Nothing runs while the page is first initialised. When AllPointValidFlg is false,
            // AllPointValidePageShow replaces the result and graph display.
            if (!firstInitDiagnosisPage)
            {
                GetWorstRankingData();
                SetWorstRankingDataShow();
                if (!AllPointValidFlg())
                {
                    AllPointValidePageShow();
                }
                else
                {
                    viewPointValidLCI.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    SetDiagnosisResultDataShow();
                    SetGraphDataShow();
                }
            }
        }
#if ALTERNATE_COPIES // calls APIs that exist nowhere in the project (see README)
        private async void factorDiagnosisButton_Click(object sender, EventArgs e)
        {
            // Set before the run so that the Error check below reflects this click and not an
            // earlier one.
            DiagnosisAnalysisState = CommonControlPanel.ProcessState.InProgress;
            bool showError = true;

            //メニューボタンを押下したタイミングで診断分析を実行する
            if (await this.StartManualDiagnosis() != 0)
            {
                showError = false;
                DTO.ScreenPanelDispInfoDTO screenPanelDispInfoDTO = new DTO.ScreenPanelDispInfoDTO();
                screenPanelDispInfoDTO.SelectedLineId = selectedLineId;
                screenPanelDispInfoDTO.FromDate = diagnosisStartDate;
                screenPanelDispInfoDTO.ToDate = diagnosisEndDate;
                screenPanelDispInfoDTO.CheckedPerspective = ChangePerspectiveComboBoxEnergyLossIdx(perspectiveComboBoxEnergyLoss.SelectedIndex);
                SystemSettingsDiagnosis.Instance.ShowScreenPanelDispInfo(screenPanelDispInfoDTO);
            }
            //分析結果が正常を異なる場合
            if (DiagnosisAnalysisState == CommonControlPanel.ProcessState.Error)
            {
                // The general error message is shown only when the run returned 0. A nonzero
                // result has already shown its panel info instead.
                if (showError)
                {
                    SystemSettingsDiagnosis.Instance.ShowOriginalErrorMessage();
                }
                // Cleanup after an error runs only if a diagnosis is flagged as running. It
                // enables the bar context menu again, clears the diagnosing flag and resets
                // TempLineId to 0.
                if (SystemSettingsDiagnosis.Instance.IsDiagnosing)
                {
                    this.barManager1.Manager.MergedBarsMode = false;  // contextmenustrip の表示有効
                    SystemSettingsDiagnosis.Instance.IsDiagnosing = false;  // 診断中フラグをオフ
                    SystemSettingsDiagnosis.Instance.TempLineId = 0;  // 診断処理対象ラインIDリセット
                }
            }
        }
#endif

        /// <summary>
        /// Runs one manual diagnosis for the selected line and period, and waits for it to end
        /// without blocking the UI thread. The result is the value DiagnosisAnalysisState holds
        /// once it leaves 1. The callers treat any nonzero result as a run whose panel info is
        /// shown, and they suppress the general error message for it.
        /// </summary>
        private async Task<int> StartManualDiagnosis()
        {
            //タスクの実行ステータス取得開始
            EdgeApp.Main.Scheduler.Instance.AddObserver("ManualDiagnosis", ManualCollectObserver);

            /*手動の渡しデータの設定*/
            EdgeApp.Main.EdgeScheduler.ManualDiagnosisData manualDiagReqData = new EdgeApp.Main.EdgeScheduler.ManualDiagnosisData();
            // The line id and both dates are passed as strings. EvId is the perspective combo
            // index plus one, so index 0 maps to EvType value 1.
            manualDiagReqData.LineId = selectedLineId.ToString();
            manualDiagReqData.StartDate = diagnosisStartDate.ToString(DATETIME_FORMAT_YMD);
            manualDiagReqData.EndDate = diagnosisEndDate.ToString(DATETIME_FORMAT_YMD);
            //画面から根本原因分析を定義しているenumに変数に変換
            manualDiagReqData.EvId = (Cause.CauseDiagnosis.EvType)(this.ChangePerspectiveComboBoxEnergyLossIdx(perspectiveComboBoxEnergyLoss.SelectedIndex) + 1);

            manualDiagReqData.IsAuto = Cause.CauseDiagnosis.DivMethod.Manual;
            manualDiagReqData.IsInsertDB = true;/*DBへのインサート実行する*/
            //診断分析を実行（Task）
            int result = await Task.Run(() =>
            {
                //診断分析Taskの引数設定
                DiagnosisAnalysisState = 1;
                //診断分析Taskを実行
                EdgeApp.Main.EdgeScheduler.StartManualDiagnosis(manualDiagReqData);
                //診断分析Task実行中の場合
                while (DiagnosisAnalysisState == 1)
                {
                    // The loop ends only when DiagnosisAnalysisState is changed away from 1 from
                    // outside this lambda. That is why the observer registered above stays in
                    // place until the await returns. The 10 ms sleep keeps the poll from spinning
                    // a thread-pool thread at full load.
                    System.Threading.Thread.Sleep(10); /*10ms待機*/
                }
                //診断分析Task終了。状態をリターン
                return DiagnosisAnalysisState;
            });

            //タスクの実行ステータス取得終了
            EdgeApp.Main.Scheduler.Instance.RemoveObserver("ManualDiagnosis", ManualCollectObserver);
            return result;
        }

        private void diagnosticPanelButtonImprovement_ItemClick(object sender, ItemClickEventArgs e)
        {
            DiagnosisPanelList diagnosisPanelList = new DiagnosisPanelList();
            diagnosisPanelList.ShowDialog();
        }

#if ALTERNATE_COPIES // calls APIs that exist nowhere in the project (see README)
        private async void dashBoardRegisterBtn1_Click(object sender, System.EventArgs e)

        {
            /*ライン未選択*/
            if (0 >= selectedLineId)
            {
                return;
            }
            // When the scheduler is diagnosing this line, the user must agree to stop it; a
            // NotifyAboutProgressDiagnosis value below 1 means no. The scheduler is cancelled and
            // its stop awaited before the manual run. An Error state left by stopping aborts the
            // click.
            if (SystemSettingsDiagnosis.Instance.IsDiaBeingAnalyzedByEdgeScheduler(selectedLineId))
            {
                if (1 > NotifyAboutProgressDiagnosis())
                {
                    return;
                }
                else
                {
                    DiagnosisAnalysisState = CommonControlPanel.ProcessState.InProgress;

                    EdgeApp.Main.Scheduler.Instance.CancelAsync();
                    await SystemSettingsDiagnosis.Instance.StopDiagnosisEdgeScheduler();

                    if (DiagnosisAnalysisState == CommonControlPanel.ProcessState.Error)
                    {
                        return;
                    }
                    if (SystemSettingsDiagnosis.Instance.IsDiagnosing)
                    {
                        this.barManager1.Manager.MergedBarsMode = false;  // contextmenustrip の表示有効
                        SystemSettingsDiagnosis.Instance.IsDiagnosing = false;  // 診断中フラグをオフ
                        SystemSettingsDiagnosis.Instance.TempLineId = 0;  // 診断処理対象ラインIDリセット
                    }
                    // These four calls run only after a scheduled run was stopped here, and before
                    // the manual run starts.
                    SystemSettingsDiagnosis.Instance.setWidgetStatics();
                    SystemSettingsDiagnosis.Instance.MakeHouseDataDic();
                    SystemSettingsDiagnosis.Instance.MakeLineParameterDic();
                    SystemSettingsDiagnosis.Instance.MakeLineCorrelationInfoDic();
                }
            }

            // The state is set to InProgress again because the stop path above also uses it. The
            // Error check at the end must read the state left by this run.
            DiagnosisAnalysisState = CommonControlPanel.ProcessState.InProgress;
            bool showError = true;

            //メニューボタンを押下したタイミングで診断分析を実行する
            if (await this.StartManualDiagnosis() != 0)
            {
                showError = false;
                DTO.ScreenPanelDispInfoDTO screenPanelDispInfoDTO = new DTO.ScreenPanelDispInfoDTO();
                screenPanelDispInfoDTO.SelectedLineId = selectedLineId;
                screenPanelDispInfoDTO.FromDate = diagnosisStartDate;
                screenPanelDispInfoDTO.ToDate = diagnosisEndDate;
                screenPanelDispInfoDTO.CheckedPerspective = ChangePerspectiveComboBoxEnergyLossIdx(perspectiveComboBoxEnergyLoss.SelectedIndex);
                SystemSettingsDiagnosis.Instance.ShowScreenPanelDispInfo(screenPanelDispInfoDTO);
            }
            //分析結果が正常を異なる場合
            if (DiagnosisAnalysisState == CommonControlPanel.ProcessState.Error)
            {
                if (showError)
                {
                    SystemSettingsDiagnosis.Instance.ShowOriginalErrorMessage();
                }
                if (SystemSettingsDiagnosis.Instance.IsDiagnosing)
                {
                    this.barManager1.Manager.MergedBarsMode = false;  // contextmenustrip の表示有効
                    SystemSettingsDiagnosis.Instance.IsDiagnosing = false;  // 診断中フラグをオフ
                    SystemSettingsDiagnosis.Instance.TempLineId = 0;  // 診断処理対象ラインIDリセット
                }
            }
        }
#endif

#if ALTERNATE_COPIES // calls APIs that exist nowhere in the project (see README)
        /// <summary>
        /// Same flow as dashBoardRegisterBtn1_Click.
        /// </summary>
        private async void dashBoardRegisterBtn2_Click(object sender, System.EventArgs e)
        {
            /*ライン未選択*/
            if (0 >= selectedLineId)
            {
                return;
            }
            if (SystemSettingsDiagnosis.Instance.IsDiaBeingAnalyzedByEdgeScheduler(selectedLineId))
            {
                if (1 > NotifyAboutProgressDiagnosis())
                {
                    return;
                }
                else
                {
                    DiagnosisAnalysisState = CommonControlPanel.ProcessState.InProgress;

                    EdgeApp.Main.Scheduler.Instance.CancelAsync();
                    await SystemSettingsDiagnosis.Instance.StopDiagnosisEdgeScheduler();

                    if (DiagnosisAnalysisState == CommonControlPanel.ProcessState.Error)
                    {
                        return;
                    }
                    if (SystemSettingsDiagnosis.Instance.IsDiagnosing)
                    {
                        this.barManager1.Manager.MergedBarsMode = false;  // contextmenustrip の表示有効
                        SystemSettingsDiagnosis.Instance.IsDiagnosing = false;  // 診断中フラグをオフ
                        SystemSettingsDiagnosis.Instance.TempLineId = 0;  // 診断処理対象ラインIDリセット
                    }
                    SystemSettingsDiagnosis.Instance.setWidgetStatics();
                    SystemSettingsDiagnosis.Instance.MakeHouseDataDic();
                    SystemSettingsDiagnosis.Instance.MakeLineParameterDic();
                    SystemSettingsDiagnosis.Instance.MakeLineCorrelationInfoDic();
                }
            }

            DiagnosisAnalysisState = CommonControlPanel.ProcessState.InProgress;
            bool showError = true;

            //メニューボタンを押下したタイミングで診断分析を実行する
            if (await this.StartManualDiagnosis() != 0)
            {
                showError = false;
                DTO.ScreenPanelDispInfoDTO screenPanelDispInfoDTO = new DTO.ScreenPanelDispInfoDTO();
                screenPanelDispInfoDTO.SelectedLineId = selectedLineId;
                screenPanelDispInfoDTO.FromDate = diagnosisStartDate;
                screenPanelDispInfoDTO.ToDate = diagnosisEndDate;
                screenPanelDispInfoDTO.CheckedPerspective = ChangePerspectiveComboBoxEnergyLossIdx(perspectiveComboBoxEnergyLoss.SelectedIndex);
                SystemSettingsDiagnosis.Instance.ShowScreenPanelDispInfo(screenPanelDispInfoDTO);
            }
            //分析結果が正常を異なる場合
            if (DiagnosisAnalysisState == CommonControlPanel.ProcessState.Error)
            {
                if (showError)
                {
                    SystemSettingsDiagnosis.Instance.ShowOriginalErrorMessage();
                }
                if (SystemSettingsDiagnosis.Instance.IsDiagnosing)
                {
                    this.barManager1.Manager.MergedBarsMode = false;  // contextmenustrip の表示有効
                    SystemSettingsDiagnosis.Instance.IsDiagnosing = false;  // 診断中フラグをオフ
                    SystemSettingsDiagnosis.Instance.TempLineId = 0;  // 診断処理対象ラインIDリセット
                }
            }
        }
#endif

        private void DiagnosisGraphCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            setGraphToolsTipDrawCrosshair(e);
        }
        /// <summary>
        /// Labels the first three elements of each group with their value and graphUnit. In groups
        /// of more than three elements, the rest keep their default text. The group header is
        /// replaced by the point argument only when a group has a single element.
        /// </summary>
        private void setGraphToolsTipDrawCrosshair(CustomDrawCrosshairEventArgs e)
        {
            foreach (CrosshairElementGroup group in e.CrosshairElementGroups)
            {
                string strTitle = group.CrosshairElements[0].SeriesPoint.Argument;

                if (group.CrosshairElements.Count > 2)
                {
                    CrosshairElement el1 = group.CrosshairElements[0];
                    CrosshairElement el2 = group.CrosshairElements[1];
                    CrosshairElement el3 = group.CrosshairElements[2];

                    setLabelElement(el1, graphUnit);
                    setLabelElement(el2, graphUnit);
                    setLabelElement(el3, graphUnit);

                    group.CrosshairElements[0] = el1;
                    group.CrosshairElements[1] = el2;
                    group.CrosshairElements[2] = el3;
                }
                else if (group.CrosshairElements.Count == 2)
                {
                    CrosshairElement el1 = group.CrosshairElements[0];
                    CrosshairElement el2 = group.CrosshairElements[1];

                    setLabelElement(el1, graphUnit);
                    setLabelElement(el2, graphUnit);

                    group.CrosshairElements[0] = el1;
                    group.CrosshairElements[1] = el2;
                }
                else if (group.CrosshairElements.Count == 1)
                {
                    group.HeaderElement.Text = strTitle;
                    CrosshairElement el = group.CrosshairElements[0];

                    setLabelElement(el, graphUnit);

                    group.CrosshairElements[0] = el;
                }
            }
        }

        /// <summary>
        /// Empty points are hidden rather than labelled. Otherwise the label is the first value
        /// followed by the unit, so 12.5 with "%" gives "12.5 %".
        /// </summary>
        private void setLabelElement(CrosshairElement element, string unit)
        {
            if (element.SeriesPoint.IsEmpty)
            {
                element.Visible = false;
                return;
            }
            element.LabelElement.Font = new Font(Constant.FONT_NAME, 9, FontStyle.Regular);
            element.LabelElement.Text = String.Format("{0} {1}", element.SeriesPoint.Values[0], unit);
            element.Visible = true;
        }

        private void fromDateEditBefore_EditValueChanged(object sender, EventArgs e)
        {
            // Both handlers of the pair are detached while the range is corrected. Otherwise
            // writing the other editor would raise its handler, which would correct this one in
            // turn. Both are attached again at the end. The rule kept is that the start is never
            // after the end and the span is at most MAX_PERIOD_DAY days. The editor the user
            // changed keeps its value. Times are dropped with .Date before comparing.
            fromDateEditBefore.EditValueChanged -= new System.EventHandler(this.fromDateEditBefore_EditValueChanged);
            toDateEditBefore.EditValueChanged -= new System.EventHandler(this.toDateEditBefore_EditValueChanged);

            DateTime fromDate = Convert.ToDateTime(fromDateEditBefore.EditValue).Date;
            DateTime toDate = Convert.ToDateTime(toDateEditBefore.EditValue).Date;

            // Example with MAX_PERIOD_DAY at 30: a start 40 days before the end moves the end to
            // start + 30. A start after the end moves the end onto the start.
            if (fromDate.CompareTo(toDate) > 0)
            {
                toDateEditBefore.EditValue = fromDate;
            }
            else if (toDate.Subtract(fromDate).Days > MAX_PERIOD_DAY)
            {
                toDateEditBefore.EditValue = fromDate.AddDays(MAX_PERIOD_DAY);
            }

            fromDateEditBefore.EditValueChanged += new System.EventHandler(this.fromDateEditBefore_EditValueChanged);
            toDateEditBefore.EditValueChanged += new System.EventHandler(this.toDateEditBefore_EditValueChanged);
        }

        private void toDateEditBefore_EditValueChanged(object sender, EventArgs e)
        {
            // This mirrors the handler above. Here the end date the user set is kept, and the
            // start is moved back to the end or to end − MAX_PERIOD_DAY days.
            fromDateEditBefore.EditValueChanged -= new System.EventHandler(this.fromDateEditBefore_EditValueChanged);
            toDateEditBefore.EditValueChanged -= new System.EventHandler(this.toDateEditBefore_EditValueChanged);

            DateTime fromDate = Convert.ToDateTime(fromDateEditBefore.EditValue).Date;
            DateTime toDate = Convert.ToDateTime(toDateEditBefore.EditValue).Date;

            if (fromDate.CompareTo(toDate) > 0)
            {
                fromDateEditBefore.EditValue = toDate;
            }
            else if (toDate.Subtract(fromDate).Days > MAX_PERIOD_DAY)
            {
                fromDateEditBefore.EditValue = toDate.AddDays(-MAX_PERIOD_DAY);
            }

            fromDateEditBefore.EditValueChanged += new System.EventHandler(this.fromDateEditBefore_EditValueChanged);
            toDateEditBefore.EditValueChanged += new System.EventHandler(this.toDateEditBefore_EditValueChanged);
        }

        private void fromDateEditAfter_EditValueChanged(object sender, EventArgs e)
        {
            // Same rule as the before-period pair, applied to the after-period editors.
            fromDateEditAfter.EditValueChanged -= new System.EventHandler(this.fromDateEditAfter_EditValueChanged);
            toDateEditAfter.EditValueChanged -= new System.EventHandler(this.toDateEditAfter_EditValueChanged);

            DateTime fromDate = Convert.ToDateTime(fromDateEditAfter.EditValue).Date;
            DateTime toDate = Convert.ToDateTime(toDateEditAfter.EditValue).Date;

            if (fromDate.CompareTo(toDate) > 0)
            {
                toDateEditAfter.EditValue = fromDate;
            }
            else if (toDate.Subtract(fromDate).Days > MAX_PERIOD_DAY)
            {
                toDateEditAfter.EditValue = fromDate.AddDays(MAX_PERIOD_DAY);
            }

            fromDateEditAfter.EditValueChanged += new System.EventHandler(this.fromDateEditAfter_EditValueChanged);
            toDateEditAfter.EditValueChanged += new System.EventHandler(this.toDateEditAfter_EditValueChanged);
        }

        private void toDateEditAfter_EditValueChanged(object sender, EventArgs e)
        {
            // Same rule as toDateEditBefore_EditValueChanged, applied to the after-period editors.
            fromDateEditAfter.EditValueChanged -= new System.EventHandler(this.fromDateEditAfter_EditValueChanged);
            toDateEditAfter.EditValueChanged -= new System.EventHandler(this.toDateEditAfter_EditValueChanged);

            DateTime fromDate = Convert.ToDateTime(fromDateEditAfter.EditValue).Date;
            DateTime toDate = Convert.ToDateTime(toDateEditAfter.EditValue).Date;

            if (fromDate.CompareTo(toDate) > 0)
            {
                fromDateEditAfter.EditValue = toDate;
            }
            else if (toDate.Subtract(fromDate).Days > MAX_PERIOD_DAY)
            {
                fromDateEditAfter.EditValue = toDate.AddDays(-MAX_PERIOD_DAY);
            }

            fromDateEditAfter.EditValueChanged += new System.EventHandler(this.fromDateEditAfter_EditValueChanged);
            toDateEditAfter.EditValueChanged += new System.EventHandler(this.toDateEditAfter_EditValueChanged);
        }

#if ALTERNATE_COPIES // calls APIs that exist nowhere in the project (see README)
        private async void checkEffectButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            /*ライン未選択*/
            if (0 >= selectedLineId)
            {
                return;
            }

            bool isAnalyze = false;
            // If the scheduler is already diagnosing this line, the user is asked first, and a
            // reply below 1 leaves everything as it is. Otherwise the scheduled run is cancelled
            // and its stop awaited before the page is built. An Error state from stopping aborts
            // the click.
            if (SystemSettingsDiagnosis.Instance.IsDiaBeingAnalyzedByEdgeScheduler(selectedLineId))
            {
                if (1 > NotifyAboutProgressDiagnosis())
                {
                    isAnalyze = false;
                    return;
                }
                else
                {
                    DiagnosisAnalysisState = CommonControlPanel.ProcessState.InProgress;

                    EdgeApp.Main.Scheduler.Instance.CancelAsync();
                    await SystemSettingsDiagnosis.Instance.StopDiagnosisEdgeScheduler();

                    if (DiagnosisAnalysisState == CommonControlPanel.ProcessState.Error)
                    {
                        isAnalyze = false;
                        return;
                    }
                    if (SystemSettingsDiagnosis.Instance.IsDiagnosing)
                    {
                        this.barManager1.Manager.MergedBarsMode = false;  // contextmenustrip の表示有効
                        SystemSettingsDiagnosis.Instance.IsDiagnosing = false;  // 診断中フラグをオフ
                        SystemSettingsDiagnosis.Instance.TempLineId = 0;  // 診断処理対象ラインIDリセット
                    }
                    isAnalyze = true;
                }
            }
            else
            {
                EdgeApp.Cause.CauseDiagnosis.Result diaDiagnosisResult = SystemSettingsDiagnosis.Instance.GetDiagnosisResult(selectedLineId, CauseDiagnosis.DivMethod.Manual);
                EdgeApp.Cause.CauseDiagnosis.Result diaAutoDiagnosisResult = SystemSettingsDiagnosis.Instance.GetDiagnosisResult(selectedLineId, CauseDiagnosis.DivMethod.Automatic);

                // If there is neither a manual nor an automatic result for the line, the user is
                // asked whether to run a manual diagnosis now, and declining aborts. If either
                // result is present, the stored data is shown directly.
                if (diaDiagnosisResult == CauseDiagnosis.Result.Unknown  &&  diaAutoDiagnosisResult == CauseDiagnosis.Result.Unknown)
                {
                    if (1 > NotifyAboutCheckEffect())
                    {
                        isAnalyze = false;
                        return;
                    }
                    else
                    {
                        DiagnosisAnalysisState = CommonControlPanel.ProcessState.InProgress;

                        bool showError = true;

                        //メニューボタンを押下したタイミングで診断分析を実行する
                        if (await this.StartManualDiagnosis() != 0)
                        {
                            showError = false;
                            DTO.ScreenPanelDispInfoDTO screenPanelDispInfoDTO = new DTO.ScreenPanelDispInfoDTO();
                            screenPanelDispInfoDTO.SelectedLineId = selectedLineId;
                            screenPanelDispInfoDTO.FromDate = diagnosisStartDate;
                            screenPanelDispInfoDTO.ToDate = diagnosisEndDate;
                            screenPanelDispInfoDTO.CheckedPerspective = ChangePerspectiveComboBoxEnergyLossIdx(perspectiveComboBoxEnergyLoss.SelectedIndex);
                            SystemSettingsDiagnosis.Instance.ShowScreenPanelDispInfo(screenPanelDispInfoDTO);
                        }
                        //分析結果が正常を異なる場合
                        if (DiagnosisAnalysisState == CommonControlPanel.ProcessState.Error)
                        {
                            if (showError)
                            {
                                SystemSettingsDiagnosis.Instance.ShowOriginalErrorMessage();
                            }
                            if (SystemSettingsDiagnosis.Instance.IsDiagnosing)
                            {
                                this.barManager1.Manager.MergedBarsMode = false;  // contextmenustrip の表示有効
                                SystemSettingsDiagnosis.Instance.IsDiagnosing = false;  // 診断中フラグをオフ
                                SystemSettingsDiagnosis.Instance.TempLineId = 0;  // 診断処理対象ラインIDリセット
                            }
                        }
                        isAnalyze = true;
                    }
                }
                else
                {
                    isAnalyze = true;
                }
            }

            // This point is reached after a run, or when a manual or automatic result already
            // exists. In the branch that asks for a manual run, isAnalyze is set even if that run
            // ended in Error, so the page is still built from the stored data.
            if (isAnalyze)
            {
                // lineIDCheckEffectPage is set first because every Set call below reads the line's
                // data through it.
                lineIDCheckEffectPage = selectedLineId;
                SetCheckValuePointData();
                SetCheckDiagnosisValueData();
                SetCheckTextBegin();

                // 省エネ効果確認
                SetCheckPowerData();
                SetCheckTextEnd();

                // 診断結果のがない場合
                if (dicAllLineDiagnosisOn[lineIDCheckEffectPage] != 1 &&
                    dicAllDiagnosticThresholdMax[lineIDCheckEffectPage] != 1 && dicAllDiagnosticThresholdMin[lineIDCheckEffectPage] != 1 &&
                    dicAllLineViewSetting[lineIDCheckEffectPage][0] != 1 && dicAllLineViewSetting[lineIDCheckEffectPage][1] != 1 && dicAllLineViewSetting[lineIDCheckEffectPage][2] != 1 &&
                    dicAllLineViewSetting[lineIDCheckEffectPage][3] != 1 && dicAllLineViewSetting[lineIDCheckEffectPage][4] != 1 && dicAllLineViewSetting[lineIDCheckEffectPage][5] != 1 &&
                    dicAllLineViewSetting[lineIDCheckEffectPage][6] != 1 && dicAllLineViewSetting[lineIDCheckEffectPage][7] != 1 && dicAllLineViewSetting[lineIDCheckEffectPage][8] != 1 &&
                    dicAllLineViewSetting[lineIDCheckEffectPage][9] != 1 &&
                    dicAllDiagnosticBLTimeOver0[lineIDCheckEffectPage] != 1)
                {
                    // The empty message replaces the chart only when none of the diagnosis,
                    // threshold, view-setting and BL-time flags for the line equals 1. Any single
                    // 1 shows the chart. The view-setting entry needs at least ten elements,
                    // indices 0 to 9.
                    powerConsumptionChartPanel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    viewPointValidLCI.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    emptyLCI.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    viewPointValidLCI.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    powerConsumptionChartPanel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    emptyLCI.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }
#endif

        /*改善効果確認層データを設定*/
        private void SetCheckValuePointData()
        {
            /*設備の大中小名を取得*/
            pointList = dicAllLinePointList[lineIDCheckEffectPage];
            // The cached data of the line are copied into the page fields. Every dictionary must
            // hold an entry for lineIDCheckEffectPage.
            dicUnitList = dicAllLineUnitList[lineIDCheckEffectPage];
            dicValueList = dicAllLineValueList[lineIDCheckEffectPage];
            dicSumValueList = dicAllLineSumValueList[lineIDCheckEffectPage];
            dicViewPointBefore = dicAllLineViewPointBefore[lineIDCheckEffectPage];
            dicViewPointAfter = dicAllLineViewPointAfter[lineIDCheckEffectPage];
            dicBLValueBlank = dicAllLineBLValueBlank[lineIDCheckEffectPage];
            // The combo is cleared so that no points of a previously shown line remain. Its text
            // is set only after the current line's point keys are added.
            perspectiveComboBoxImprovement.Properties.Items.Clear();

            foreach (string key in pointList.Keys)
            {
                perspectiveComboBoxImprovement.Properties.Items.Add(key);
            }
            perspectiveComboBoxImprovement.Text = ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_5POINT;
        }

        /// <summary>
        /// Fills the savings panel for lineIDCheckEffectPage from the per-line dictionaries. Every
        /// dictionary read here must hold an entry for that line.
        /// </summary>
        private void SetCheckPowerData()
        {
            /*省エネ効果表示用*/
            DataTable dtPowerBeforeShow = dicDtPowerBeforeShow[lineIDCheckEffectPage];
            DataTable dtPowerAfterShow = dicDtPowerAfterShow[lineIDCheckEffectPage];
            /*電単位*/
            unitPower = dicUnitPower[lineIDCheckEffectPage];
            /*改善有効判定フラグ*/
            bool blPowerValueBlankBefore = dicBlPowerValueBlank[lineIDCheckEffectPage][0];
            bool blPowerValueBlankAfter = dicBlPowerValueBlank[lineIDCheckEffectPage][1];
            bool blPowerValueBlankkHanteiFlg = blPowerValueBlankBefore && blPowerValueBlankAfter;

            /*省エネ削減効果*/
            decimal valueImprovement = dicImprovementValue[lineIDCheckEffectPage];

            /*改善前合計*/
            decimal valuePowerBeforeSum = dicImprovementSumValue[lineIDCheckEffectPage][0];
            /*改善後合計*/
            decimal valuePowerAfterSum = dicImprovementSumValue[lineIDCheckEffectPage][1];

            // Series 0 holds the before period and series 1 the after period. Each table needs at
            // least two columns: the first is used as the argument and the second as the value.
            // The legend name has the period appended, formatted with dataFormatList[0].
            Series seriesBeforeMain = powerConsumptionChartPanel.Series[0];
            seriesBeforeMain.Name = ConstantAI.ENELOS10_CTRL_BEFORE_POWER_IMPROVEMENT + " " + fromDateBefore.ToString(dataFormatList[0]) + " - " + toDateBefore.ToString(dataFormatList[0]);
            seriesBeforeMain.DataSource = dtPowerBeforeShow;
            seriesBeforeMain.ArgumentDataMember = dtPowerBeforeShow.Columns[0].ColumnName;
            seriesBeforeMain.ValueDataMembers[0] = dtPowerBeforeShow.Columns[1].ColumnName;

            Series seriesAfterMain = powerConsumptionChartPanel.Series[1];
            seriesAfterMain.Name = ConstantAI.ENELOS10_CTRL_AFTER_POWER_IMPROVEMENT + " " + fromDateAfter.ToString(dataFormatList[0]) + " - " + toDateAfter.ToString(dataFormatList[0]);
            seriesAfterMain.DataSource = dtPowerAfterShow;
            seriesAfterMain.ArgumentDataMember = dtPowerAfterShow.Columns[0].ColumnName;
            seriesAfterMain.ValueDataMembers[0] = dtPowerAfterShow.Columns[1].ColumnName;

            // A unit is appended as "[unit]" only when unitPower is not the empty string. An empty
            // unit leaves the titles bare, and UnitMoney below follows the same rule.
            if (String.Empty.CompareTo(unitPower) == 0)
            {
                powerConsumptionChartPanel.Item3Title = ConstantAI.ENELOS10_CTRL_REDUCE_POWER;
                powerConsumptionChartPanel.Item1Title = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_BEFORE_POWER_SUM;
                powerConsumptionChartPanel.Item2Title = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_AFTER_POWER_SUM;
            }
            else
            {
                powerConsumptionChartPanel.Item3Title = ConstantAI.ENELOS10_CTRL_REDUCE_POWER + "[" + unitPower + "]";
                powerConsumptionChartPanel.Item1Title = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_BEFORE_POWER_SUM + "[" + unitPower + "]";
                powerConsumptionChartPanel.Item2Title = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_AFTER_POWER_SUM + "[" + unitPower + "]";
            }

            if (String.Empty.CompareTo(SystemSettingsDiagnosis.Instance.UnitMoney) == 0)
            {
                powerConsumptionChartPanel.Item4Title = ConstantAI.ENELOS10_CTRL_REDUCE_MONEY;
            }
            else
            {
                powerConsumptionChartPanel.Item4Title = ConstantAI.ENELOS10_CTRL_REDUCE_MONEY + "[" + SystemSettingsDiagnosis.Instance.UnitMoney + "]";
            }

            // Reduction and money are shown only when both the before and after sums are
            // available. If one is missing, only the available sum is shown and the other three
            // fields are blank. In these flags, true means the sum is displayed.
            if (blPowerValueBlankkHanteiFlg)
            {
                // The reduction is limited to ±999,999,999,999.999 before it is formatted and
                // before the money value is derived from it. Both fields therefore show the
                // limited figure.
                if (valueImprovement.CompareTo(999999999999.999M) > 0)
                {
                    valueImprovement = 999999999999.999M;
                }
                if (valueImprovement.CompareTo(-999999999999.999M) < 0)
                {
                    valueImprovement = -999999999999.999M;
                }

                // "#,##0.#####" shows digit grouping and at most five decimals, with no trailing
                // zeros. For example, 1234.5 becomes "1,234.5".
                powerConsumptionChartPanel.Item1Value = String.Format("{0:#,##0.#####}", valuePowerBeforeSum);
                powerConsumptionChartPanel.Item2Value = String.Format("{0:#,##0.#####}", valuePowerAfterSum);
                powerConsumptionChartPanel.Item3Value = String.Format("{0:#,##0.#####}", valueImprovement);

                decimal valueMoneyImprovement = 0;
                // The reduction is rounded to five decimals, matching the #,##0.##### display,
                // before it is multiplied by the unit price. Example: 1,234.567891 becomes
                // 1,234.56789. At a price of 25 that is 30,864.19725, which is shown as "30,864".
                valueMoneyImprovement = Math.Round(valueImprovement, 5, MidpointRounding.AwayFromZero) * SystemSettingsDiagnosis.Instance.ElectricityUnitPrice;
                // Money is limited to whole units. Floor and Ceiling turn the bounds into
                // 999,999,999,999 and −999,999,999,999. Because the tests use >= and <=, a value
                // exactly on a bound is also set to that whole number.
                if (valueMoneyImprovement.CompareTo(999999999999.999M) >= 0)
                {
                    valueMoneyImprovement = Math.Floor(999999999999.999M);
                }
                if (valueMoneyImprovement.CompareTo(-999999999999.999M) <= 0)
                {
                    valueMoneyImprovement = Math.Ceiling(-999999999999.999M);
                }
                powerConsumptionChartPanel.Item4Value = String.Format("{0:#,##0}", valueMoneyImprovement);
            }
            else
            {
                if (blPowerValueBlankBefore)
                {
                    powerConsumptionChartPanel.Item1Value = String.Format("{0:#,##0.#####}", valuePowerBeforeSum);
                }
                else
                {
                    powerConsumptionChartPanel.Item1Value = String.Empty;
                }

                if (blPowerValueBlankAfter)
                {
                    powerConsumptionChartPanel.Item2Value = String.Format("{0:#,##0.#####}", valuePowerAfterSum);
                }
                else
                {
                    powerConsumptionChartPanel.Item2Value = String.Empty;
                }

                powerConsumptionChartPanel.Item3Value = String.Empty;
                powerConsumptionChartPanel.Item4Value = String.Empty;
            }
        }
    }
}

/*
 * Shows the factor analysis of process energy loss. When the form loads, and each time the focused
 * row changes, it fills the labels for the selected rank and then builds the comparison graph and
 * the energy-loss graph one after the other on background tasks. While the graphs are built, a
 * wait panel is shown and both layout groups are hidden. The field breRank keeps the trimmed "no"
 * column value of the row last drawn, so focusing the same rank again does nothing. The evaluation
 * button saves the ratings and, on success, marks every row with rate 2.
 */
using DevExpress.XtraEditors;
using EdgeApp.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using System.Data;
using EdgeApp.Main;
using DevExpress.Utils;
using System.Drawing;

namespace EdgeApp.Diagnosis
{    
    /// <summary>
    /// 공정 에너지 예측 요인분석
    /// </summary>
    public partial class DiagnosisForEnergyLossFactor : XtraForm
    {
        #region 공정 변수
        /// <summary>
        /// The numbers, not the order of declaration, are the codes: day_of_week is 1 and month is
        /// 2, though both are listed after day_type at 20.
        /// </summary>
        enum CauseCategoryType
        {
            strtup_hour = 11,           // 전력 시작 시간(해당 라인 기동 시각)
            shtdwn_hour = 12,           // 전력 종료 시간(해당 라인 정지 시각)
            prdct_strt_hour = 13,       // 전체 라인 생산 시작 시간

            prdct_end_hour = 14,        // 전체 라인 생산 종료 시간
            prdct_end_hour_yst = 15,    // 전체 라인 전날 생산 종료 시간
            util_strtup_hour = 16,      // 유틸 시작 시간(해당 라인 기동 시각)
            util_shtdwn_hour = 17,      // 유틸 종료 시간(해당 라인 정지 시각)
            onrate_worst_hour = 18,     // 평균 대비 가동률이 낮은 시간대
            
            spcon_worst_hour = 19,      // 평균 대비 SPCON이 높은 시간대
            day_type = 20,              // 평일/휴일 구분
            ten_days = 3,               // 상순/중간/하순
            month = 2,                  // 월    
            day_of_week = 1,            // 요일

            prdctnum_yest = 30,         // 전날 양산 생산량
            prdctnum = 31,              // 당일 양산 생산량
            stop_production_number = 32,    // 제품별 전환 횟수
            stop_production_minutes = 33,   // 제품별 전환 시간
            /// <summary>
            /// value_usr_001 to value_usr_020 take the consecutive codes 51 to 70, so value_usr_N
            /// equals 50 + N; for example, value_usr_015 is 65.
            /// </summary>
            value_usr_001 = 51,             // value_usr_001

            value_usr_002 = 52,             // value_usr_002
            value_usr_003 = 53,             // value_usr_003
            value_usr_004 = 54,             // value_usr_004
            value_usr_005 = 55,             // value_usr_005
            value_usr_006 = 56,             // value_usr_006

            value_usr_007 = 57,             // value_usr_007
            value_usr_008 = 58,             // value_usr_008
            value_usr_009 = 59,             // value_usr_009
            value_usr_010 = 60,             // value_usr_010
            value_usr_011 = 61,             // value_usr_011

            value_usr_012 = 62,             // value_usr_012
            value_usr_013 = 63,             // value_usr_013
            value_usr_014 = 64,             // value_usr_014
            value_usr_015 = 65,             // value_usr_015
            value_usr_016 = 66,             // value_usr_016

            value_usr_017 = 67,             // value_usr_017
            value_usr_018= 68,              // value_usr_018
            value_usr_019 = 69,             // value_usr_019
            value_usr_020 = 70,             // value_usr_020
        }
        /// <summary>
        /// Codes 1 to 6 for the kinds of deviation that are evaluated.
        /// </summary>
        enum EvType
        {
            LINE_STRTUP_TIME = 1, // 라인 기동시각 편차
            LINE_SHTDOWN_TIME = 2, // 라인 정지시각 편차
            UTIL_STRTUP_TIME = 3, // 유틸 기동시각 편차
            UTIL_SHTDOWN_TIME = 4, // 유틸 정지시각 편차
            OCCUPANCY_RATE = 5, // 누적가동 시간 차이
            SPCONS = 6, // 누적SPCON 차이
        }
        #endregion

        /// <summary>
        /// 공정 에너지 예측 요인분석 데이터 표출
        /// </summary>
        public async void SetDataEnergyLossFactor()
        {
            // This call to the bool overload comes before the try block, so an exception it throws
            // is not handled by the catch below.
            this.SetDataEnergyLossFactor(true);

            try
            {
                // 편집기 기본 컨텍스트 메뉴 제거
                this.adviceEdit.ContextMenuStrip = new ContextMenuStrip();

                // With a null or empty table, nothing is drawn, but the finally block still
                // re-enables the form and disables evaluationBtn.
                if (this.diagnosisResultTable != null && this.diagnosisResultTable.Rows.Count > 0)
                {
                    // The first row is shown by default, and both graphs below are also built for
                    // row index 0.
                    this.SetLabelByRow(0);

                    // The form is disabled and the groups are hidden until both graphs are done,
                    // so the half-built charts are not shown or used.
                    this.Enabled = false;
                    this.layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    AppUtils.ShowWaitPanel(this);
                    // The graphs are awaited in sequence: the comparison graph finishes before the
                    // energy-loss graph starts, and each receives the row index inside an object
                    // array.
                    await new OneShotTask().Start("SetCauseCompareGraph", this.SetCauseCompareGraph, new object[] { 0 });
                    await new OneShotTask().Start("SetCauseEnergyLossGraph", this.SetCauseEnergyLossGraph, new object[] { 0 });
                    AppUtils.HideWaitPanel(this);
                    
                    this.layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.evaluationBtn.Text = ConstantAI.ENELOS08_CTRL_EVALUATIONBTN;
                    // Setting breRank to row 0's rank lets rowFocused_EnergyLossFactor ignore a
                    // focus event on the row that is already drawn; a null cell becomes "".
                    this.breRank = this.energyLossGridView.GetRowCellValue(0, this.noColumn) == null? "" : this.energyLossGridView.GetRowCellValue(0, this.noColumn).ToString().Trim();

                    // 그래프 폰트 적용
                    (this.comparisonGraph.Diagram as XYDiagram).AxisX.Label.Font = new System.Drawing.Font(Constant.FONT_NAME, 9.0F, FontStyle.Regular);
                   
                    // "&"기호 보이기
                    this.comparisonLabel.Appearance.TextOptions.HotkeyPrefix = HKeyPrefix.None;
                    this.energylossLabel.Appearance.TextOptions.HotkeyPrefix = HKeyPrefix.None;
                }
            }
            catch (Exception ex)
            {
                // A failure may come while the wait panel is up and the groups are hidden, so both
                // are restored before the message is shown.
                AppUtils.HideWaitPanel(this);
                this.layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                EdgeApp.Common.AppUtils.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // This runs on success, on failure and in the empty case, so the form is
                // re-enabled and evaluationBtn always ends disabled here.
                this.Enabled = true;
                this.evaluationBtn.Enabled = false;
            }
        }

        /// <summary>
        /// 공정진단 요인조정 평가결과 Row Focused시 LABEL 표출
        /// </summary>
        private async void rowFocused_EnergyLossFactor()
        {
            // A negative handle means no data row is focused.
            int selRow = this.energyLossGridView.FocusedRowHandle;

            // The handler returns when the focused row's trimmed rank equals breRank; for example,
            // if breRank is "3" and another row also has rank "3", nothing is redrawn.
            if (selRow < 0  || this.breRank == (this.energyLossGridView.GetRowCellValue(selRow, this.noColumn) == null ? "" : this.energyLossGridView.GetRowCellValue(selRow, this.noColumn).ToString().Trim()))
            {
                return;
            }
            else
            {
                // breRank is updated before the awaits, so a repeated focus event on the same rank
                // during the graph build returns early.
                this.breRank = this.energyLossGridView.GetRowCellValue(selRow, this.noColumn) == null ? "" : this.energyLossGridView.GetRowCellValue(selRow, this.noColumn).ToString().Trim();
                this.SetLabelByRow(selRow);

                //분석 시작 시 폼 리사이즈가 되지 않도록 고정시킴
                this.dashboardRegisterButton.Enabled = false;
                // The maximize box is turned off and the border is fixed, so the form cannot be
                // resized while the graphs are being built.
                this.MaximizeBox = false;
                this.FormBorderStyle = FormBorderStyle.FixedSingle;

                //그리드 최대 높이 적용 
                this.EnergyLossGrid.MaximumSize = new Size(this.EnergyLossGrid.Width, this.EnergyLossGrid.Height);

                // The groups are hidden while the graphs are built, and the grid's maximum size
                // was pinned to its current size just before, so it cannot grow into the freed
                // space.
                this.layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                AppUtils.ShowWaitPanel(this);
                await new OneShotTask().Start("SetCauseCompareGraph", this.SetCauseCompareGraph, new object[] { selRow });
                await new OneShotTask().Start("SetCauseEnergyLossGraph", this.SetCauseEnergyLossGraph, new object[] { selRow });
                AppUtils.HideWaitPanel(this);

                this.layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // A size of (0, 0) removes the limits again, so the grid and layoutControlItem12
                // can resize once both graphs are shown.
                this.EnergyLossGrid.MaximumSize = new Size(0, 0);
                this.layoutControlItem12.MaxSize = new Size(0,0);
                
                this.dashboardRegisterButton.Enabled = true;
                this.MaximizeBox = true;
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
        }

        /// <summary>
        /// 평가하기 버튼 클릭 시 공정조정 요인분석 평가값 저장
        /// </summary>
        private async void clickEvaluation()
        {
            // Evaluation is skipped while isInit is set.
            if (!this.isInit)
            {
                if (this.diagnosisResultTable.Rows.Count > 0)
                {
                    // A save happens only if at least one row has rate '0' or '1'.
                    if (this.diagnosisResultTable.Select("rate = '0' or rate = '1' ").Length != 0)
                    {
                        this.Enabled = false;
                        AppUtils.ShowWaitPanel(this);
                        // 평가결과 DB저장 프로시저 호출
                        int result = await new OneShotTask().Start("DiagnosisForEnergyLossFactor", this.saveResultInfo, null);

                        AppUtils.HideWaitPanel(this);
                        this.Enabled = true;
                        if (result <= 0)
                        {
                            EdgeApp.Common.AppUtils.ShowErrorMessage(ConstantAI.ENELOS08_MSG_DB_ERROR);
                        }
                        else
                        {
                            // After a successful save, rate is set to 2 in both the grid and
                            // diagnosisResultTable, so a later click finds no row with rate 0 or 1
                            // and does nothing.
                            for (int i = 0; i < this.energyLossGridView.RowCount; i++)
                            {
                                this.energyLossGridView.SetRowCellValue(i, this.rateColumn, 2);
                            }

                            for (int i = 0; i < this.diagnosisResultTable.Rows.Count; i++)
                            {
                                this.diagnosisResultTable.Rows[i]["rate"] = 2;
                            }
                            this.evaluationBtn.Enabled = false;
                        }
                    }
                }
            }
        }
    }
}

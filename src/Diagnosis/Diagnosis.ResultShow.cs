/*
 * Drives the diagnosis result area for the line focused in the worst-ranking grid, and saves the
 * current view as a dashboard panel. The two display methods read the focused row's line_id into
 * the shared selectedLineId field and refresh the period and target labels. One then shows the
 * invalid-viewpoints message and hides the result layout. The other fills the right grid and combo
 * box in the mode picked by changePerspectiveGroup ("0" or "1"). DashboradRunRegistration later
 * writes selectedLineId, the diagnosis dates, the thresholds and the viewpoint flags into the
 * panel tables, so a saved panel reflects whatever line was shown last.
 */
using System;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;

using System.Data.SQLite;
using EdgeApp.Main;
using EdgeApp.Common;
using EdgeApp;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraCharts.Native;

namespace EdgeApp.Diagnosis
{
    public partial class Diagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Used when no viewpoint is valid for the focused line. It still updates selectedLineId
        /// and the header labels, then shows the message item and hides the result groups, so no
        /// earlier result stays on screen.
        /// </summary>
        public void AllPointValidePageShow()
        {
            // Both display methods return without changes unless the ranking table is loaded and a
            // row is focused; a negative handle means no data row has focus.
            if (worstRainkDataTable != null)
            {
                if (this.worstRankingDataGridView.FocusedRowHandle >= 0)
                {
                    // FocusedRowHandle is a view handle, and it can differ from the table position
                    // once the grid is sorted or filtered. It is therefore mapped to the data
                    // source row before worstRainkDataTable is indexed.
                    int rowIndex = this.worstRankingDataGridView.GetDataSourceRowIndex(this.worstRankingDataGridView.FocusedRowHandle);
                    // A database null in line_id converts to an empty string, so rows without a
                    // line stop here and leave selectedLineId and the labels unchanged.
                    if ((this.worstRainkDataTable.Rows[rowIndex]["line_id"]).ToString() == "")
                    {
                        return;
                    }
                    // Convert.ToInt16 throws OverflowException for ids above 32767. The value kept
                    // in selectedLineId is the one DashboradRunRegistration saves as the panel's
                    // line_id.
                    selectedLineId = Convert.ToInt16(this.worstRainkDataTable.Rows[rowIndex]["line_id"]);//更新　

                    //set period label
                    this.diagnosisPeriod.Text = string.Format("{0}-{1}", this.diagnosisStartDate.ToString("d"), this.diagnosisEndDate.ToString("d"));
                    //set target
                    this.diagnosisTargetEnergyLoss.Text = Convert.ToString(this.worstRainkDataTable.Rows[rowIndex]["line_name"]);
                    // Showing this message item and setting Never on the groups below go together,
                    // leaving the message as the only content of the result area.
                    this.viewPointValidLCI.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.viewPointValidLC.Text = ConstantAI.ENELOS01_MSG_VIEWPOINTS_INVALID;

                    //いずれも無効な場合 診断結果の画面を全てを非表示にする
                    //set property of Grid Chart
                    this.layoutControlItem8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlGroup3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlItem16.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlGroup11.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.detailedGraphGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlGroup6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Refreshes the result area for the focused line. Unlike AllPointValidePageShow, it reads
        /// cells straight from the view by row handle, which already follows the grid's sorting. It
        /// also recomputes appointedDayGlobal before choosing the grid mode.
        /// </summary>
        public void SetDiagnosisResultDataShow()
        {
            if (worstRainkDataTable != null)
            {
                if (this.worstRankingDataGridView.FocusedRowHandle >= 0)
                {
                    // The shared field is updated before the mode-specific fill calls below run.
                    appointedDayGlobal = GetAppointedDay();
                    int focusedRowHandle = this.worstRankingDataGridView.FocusedRowHandle;

                    if ((this.worstRankingDataGridView.GetRowCellValue(focusedRowHandle, "line_id")).ToString() == "")
                    {
                        return;
                    }
                    selectedLineId = Convert.ToInt16(this.worstRankingDataGridView.GetRowCellValue(focusedRowHandle, "line_id"));//更新　
                    //set period label
                    this.diagnosisPeriod.Text = string.Format("{0}-{1}", this.diagnosisStartDate.ToString("d"), this.diagnosisEndDate.ToString("d"));
                    //set target
                    this.diagnosisTargetEnergyLoss.Text = Convert.ToString(this.worstRankingDataGridView.GetRowCellValue(focusedRowHandle, "line_name"));

                    // "0" selects the dark-skinned grid and the _5 fill methods. "1" selects the
                    // default skin, shows layoutControlGroup6 and uses the _3 fill methods. Any
                    // other value updates only the labels and selectedLineId.
                    if (Convert.ToString(this.changePerspectiveGroup.EditValue).Equals("0"))
                    {
                        this.emptySpaceItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                        this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        this.layoutControlGroup6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        // A skin name takes effect only with UseDefaultLookAndFeel turned off,
                        // which the next line does.
                        this.diagnosisDataGrid.LookAndFeel.SkinName = "Office 2016 Black";
                        this.diagnosisDataGrid.LookAndFeel.UseDefaultLookAndFeel = false;
                        // selectedLineId was set just above, so both fill calls work on the
                        // focused line.
                        SetDataRightGridView_5(selectedLineId);
                        SetDataComboBox_5();
                    }
                    else if (Convert.ToString(this.changePerspectiveGroup.EditValue).Equals("1"))
                    {
                        this.emptySpaceItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                        this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        this.layoutControlGroup6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        this.layoutControlItem16.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                        
                        // The same grid control serves both modes, so clearing the skin name and
                        // re-enabling the default look undo the dark skin that mode "0" applies.
                        this.diagnosisDataGrid.LookAndFeel.SkinName = "";
                        this.diagnosisDataGrid.LookAndFeel.UseDefaultLookAndFeel = true;

                        SetDataRightGridView_3(selectedLineId);
                        SetDataComboBox_3();
                    }
                }
            }

        }
        #region 画面登録パネルに表示するデータ登録

        /// <summary>
        /// 現在の表示内容をダッシュボードのパネルとして登録する
        /// </summary>
        /// <param name="task">実行タスク</param>
        /// <param name="userData">更新有無、パネルID、パネルタイプ、パネルタイトル</param>
        /// <returns>0:成功 -1:失敗</returns>
        public int DashboradRunRegistration(OneShotTask task, object[] userData)
        {

            // Id and type pass through Convert.ToInt16, so values outside -32768..32767 throw
            // OverflowException instead of being stored.
            bool toBeUpdated = Convert.ToBoolean(userData[0]);
            int panelOrder = Convert.ToInt16(userData[1]);
            int panelType = Convert.ToInt16(userData[2]);
            string panelTitle = Convert.ToString(userData[3]);
            // The delete counters stay 0 for a new panel, so the later -1 checks on them matter
            // only in the update path.
            int deleteResult1 = 0; int deleteResult2 = 0; int deleteResult3 = 0; int deleteResult4 = 0;
            // Updating clears this panel id from all four panel tables before the inserts below
            // reuse it. Only a result of -1 counts as failure, so a table holding no rows for this
            // id does not fail the registration.
            if (toBeUpdated)
            {
                deleteResult1 = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"DELETE FROM panel_data
                                            WHERE id = ?", new object[] { panelOrder });

                deleteResult2 = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"delete from panel_data_worst_ranking		
                                                    where id = ?", new object[] { panelOrder });

                deleteResult3 = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"delete FROM panel_data_ranking	
                                                    where id = ?", new object[] { panelOrder });
                deleteResult4 = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"delete FROM panel_data_boxplot		
                                                    where id = ?", new object[] { panelOrder });

            }

            int insertResult = 0;
            // Both dates are stored as the panel's original period in DATETIME_FORMAT_YMD; it is
            // the same range shown in diagnosisPeriod.
            string fromDate = diagnosisStartDate.ToString(DATETIME_FORMAT_YMD);
            string toDate = diagnosisEndDate.ToString(DATETIME_FORMAT_YMD);

            // Type 10 stores the worst-ranking table panel, and type 11 stores the energy-loss
            // result panel for selectedLineId.
            if (panelType == 10)
            {
                // Stays 0 when changePerspectiveGroup holds neither "0" nor "1". In mode "0" the
                // current sort combo index is saved, so index 1 saves worst_type 1; mode "1"
                // always saves 2.
                int orderbyIndex=0;
                if (Convert.ToString(this.changePerspectiveGroup.EditValue).Equals("0"))
                {
                    orderbyIndex = this.sortTypeComboBox.SelectedIndex;
                }
                else if (Convert.ToString(this.changePerspectiveGroup.EditValue).Equals("1"))
                {
                    orderbyIndex = 2;
                }
                // update_datetime takes the current time at insert, so re-registering an existing
                // panel refreshes it.
                insertResult = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"insert into panel_data(
                                                    id, -- パネルID
                                                    type, -- パネルタイプ
                                                    update_datetime, -- 更新日時
                                                    title, -- パネルタイトル
                                                    original_from_date, -- オリジナルの開始日
                                                    original_to_date,-- オリジナルの終了日
                                                    worst_type -- ワーストランキング表　選択順
                                                    )
                                                    VALUES(?,?,?,?,?,?,?);", new object[] {
                panelOrder,
                panelType,
                DateTime.Now.ToString(DATETIME_FORMAT_YMDHMS),
                panelTitle,                              
                fromDate,
                toDate,
                orderbyIndex
                });
            }
            else if (panelType == 11)
            {
                // Mode "0" stores energyloss_type 0 together with the six last-used thresholds.
                // Mode "1" stores energyloss_type 1 and leaves the threshold columns out. Both
                // modes save the ten viewpoint flags as 1 or 0.
                if (Convert.ToString(this.changePerspectiveGroup.EditValue).Equals("0"))
                {
                    // Placeholders are positional: the 24 values below must keep the order of the
                    // 24 listed columns. That order is the eight fixed fields, then the six
                    // thresholds, then the ten flags.
                    insertResult = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"insert into panel_data(
                                                            id, -- パネルID
                                                            type, -- パネルタイプ
                                                            update_datetime, -- 更新日時
                                                            title, -- パネルタイトル
                                                            line_id, -- 設備ID
                                                            original_from_date, -- オリジナルの開始日
                                                            original_to_date,-- オリジナルの終了日
                                                            energyloss_type, -- エネルギーロス診断結果表　視点
                                                            thsh_startup,
                                                            thsh_shutdown,
                                                            thsh_util_startup,
                                                            thsh_util_shutdown,
                                                            thsh_onrate,
                                                            thsh_spcon,
                                                            startup_visible, -- 視点設定（設備立上ロス時間）
                                                            shutdown_visible, -- 視点設定（設備立下ロス時間）
                                                            utilstartup_visible, -- 視点設定（ユーティリティロス時間（立上））
                                                            utilshutdown_visible, -- 視点設定（ユーティリティロス時間（立下））
                                                            onrate_visible, -- 視点設定（設備ON中稼働時間割合）
                                                            spcon_visible, -- 視点設定（生産中原単位）
                                                            stoppower_visible, -- 視点設定（設備停止時使用電力量）
                                                            utiloffpower_visible, -- 視点設定（ユーティリティOFF時使用電力量）
                                                            breaktimepower_visible, -- 視点設定（休憩時間使用電力量（設備））
                                                            utilbreaktimepower_visible -- 視点設定（休憩時間使用電力量（ユーティリティ））
                                                            )
                                                            VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?);", new object[] {
                panelOrder,
                panelType,
                DateTime.Now.ToString(DATETIME_FORMAT_YMDHMS),
                panelTitle,
                selectedLineId,//更新       
                fromDate,
                toDate,
                              0,
                              esdLastThsh,
                              eshdLastThsh,
                              eusdLastThsh,
                              eushLastThsh,
                              onrateLastThsh,
                              spconLastThsh,
                              ViewSettingStartUp ? 1 : 0,
                              ViewSettingShutDown ? 1 : 0,
                              ViewSettingUtilStartUp ? 1 : 0,
                              ViewSettingUtilShutDown ? 1 : 0,
                              ViewSettingOnRate ? 1 : 0,
                              ViewSettingSpCon ? 1 : 0,
                              ViewSettingStopPower ? 1 : 0,
                              ViewSettingUtillOffPower ? 1 : 0,
                              ViewBreakTimePower ? 1 : 0,
                              ViewSettingUtillBreakTimePower ? 1 : 0
                                                            });

                }// box diagram mode
                else if (Convert.ToString(this.changePerspectiveGroup.EditValue).Equals("1"))
                {
                    // Same layout without the threshold columns: 18 columns matched by 18 ordered
                    // values, ending in the ten viewpoint flags.
                    insertResult = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"insert into panel_data(
                                                            id, -- パネルID
                                                            type, -- パネルタイプ
                                                            update_datetime, -- 更新日時
                                                            title, -- パネルタイトル
                                                            line_id, -- 設備ID
                                                            original_from_date, -- オリジナルの開始日
                                                            original_to_date,-- オリジナルの終了日
                                                            energyloss_type, -- エネルギーロス診断結果表　視点
                                                            startup_visible, -- 視点設定（設備立上ロス時間）
                                                            shutdown_visible, -- 視点設定（設備立下ロス時間）
                                                            utilstartup_visible, -- 視点設定（ユーティリティロス時間（立上））
                                                            utilshutdown_visible, -- 視点設定（ユーティリティロス時間（立下））
                                                            onrate_visible, -- 視点設定（設備ON中稼働時間割合）
                                                            spcon_visible, -- 視点設定（生産中原単位）
                                                            stoppower_visible, -- 視点設定（設備停止時使用電力量）
                                                            utiloffpower_visible, -- 視点設定（ユーティリティOFF時使用電力量）
                                                            breaktimepower_visible, -- 視点設定（休憩時間使用電力量（設備））
                                                            utilbreaktimepower_visible -- 視点設定（休憩時間使用電力量（ユーティリティ））
                                                            )
                                                            VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?);", new object[] {
                panelOrder,
                panelType,
                DateTime.Now.ToString(DATETIME_FORMAT_YMDHMS),
                panelTitle,  
                selectedLineId,//更新       
                fromDate,
                toDate,
                               1,
                              ViewSettingStartUp ? 1 : 0,
                              ViewSettingShutDown ? 1 : 0,
                              ViewSettingUtilStartUp ? 1 : 0,
                              ViewSettingUtilShutDown ? 1 : 0,
                              ViewSettingOnRate ? 1 : 0,
                              ViewSettingSpCon ? 1 : 0,
                              ViewSettingStopPower ? 1 : 0,
                              ViewSettingUtillOffPower ? 1 : 0,
                              ViewBreakTimePower ? 1 : 0,
                              ViewSettingUtillBreakTimePower ? 1 : 0});
                }
            }

            // Counts ranking rows whose insert reported exactly 1 affected row; the check below
            // compares this count with the table's row count.
            int worstRankingResult = 0;

            if (panelType == 10)
            {
                // Each row of worstRainkDataTable becomes one panel_data_worst_ranking row keyed
                // by the panel id, with its rowid saved as worst_rank.
                for (int i = 0; i < worstRainkDataTable.Rows.Count; i++)
                {
                    int value = 0;
                    int rowid = Convert.ToInt16(this.worstRainkDataTable.Rows[i]["rowid"]);
                    int lineid = 0;
                    // An empty line_id (database null) leaves lineid at 0, which sends the row to
                    // the two-column insert without a line_id.
                    if ((this.worstRainkDataTable.Rows[i]["line_id"]).ToString() != "")
                    {
                        lineid = Convert.ToInt16(this.worstRainkDataTable.Rows[i]["line_id"]);
                    }
                    //更新　
                    if (lineid > 0)
                    {
                        value = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT into panel_data_worst_ranking(
	                                                        id, -- パネルID
	                                                        worst_rank,-- ワーストランキング表　オリジナルの順位
	                                                        line_id -- 設備ID
                                                        )
                                                        VALUES(?,?,?);", new object[] {
                        panelOrder,
                        rowid , lineid//更新
                         });
                    }
                    else
                    {
                        // Rows without a line still get a rank row, so the saved ranking keeps
                        // every position of the table.
                        value = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT into panel_data_worst_ranking(
	                                                        id, -- パネルID
	                                                        worst_rank-- ワーストランキング表　オリジナルの順位
                                                        )
                                                        VALUES(?,?);", new object[] {
                        panelOrder,
                        rowid
                         });
                    }

                    // Only exactly 1 counts. For example, with 5 ranking rows where one insert
                    // returns -1, the count ends at 4 and the panel is reported as failed.
                    if (value == 1)
                    {
                        worstRankingResult = worstRankingResult + 1;
                    }
                }
            }

            // Starts true and is cleared by any failed check below.
            bool registerResult = true;

            if (panelType == 10)
            {
                if (toBeUpdated)
                {
                    // When updating, a -1 from any of the four deletes also fails the
                    // registration, alongside the panel insert and the ranking row count.
                    if (deleteResult1 == -1 || deleteResult2 == -1 || deleteResult3 == -1 || deleteResult4 == -1 || insertResult == -1 || worstRankingResult != worstRainkDataTable.Rows.Count)
                    {
                        registerResult = false;
                    }
                }
                else
                {
                    if (insertResult == -1 || worstRankingResult != worstRainkDataTable.Rows.Count)
                    {
                        registerResult = false;
                    }
                }
            }
            else if (panelType == 11)
            {
                if (toBeUpdated)
                {
                    // Type 11 writes no ranking rows, so only the deletes (when updating) and the
                    // single panel insert are checked.
                    if (deleteResult1 == -1 || deleteResult2 == -1 || deleteResult3 == -1 || deleteResult4 == -1 || insertResult == -1)
                    {
                        registerResult = false;
                    }
                }
                else
                {
                    if (insertResult == -1)
                    {
                        registerResult = false;
                    }
                }
            }

            // Maps the checks to the documented contract: 0 when every checked step succeeded, -1
            // otherwise.
            if (!registerResult)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
}

/*
 * Drives part of the diagnosis screen. It draws the evaluation cells of the diagnosis grid as HTML
 * and marks a value red and underlined when it reaches that line's threshold. It picks a button
 * editor per row from the detailed-data save period, and loads the per-line manual thresholds from
 * SQLite into the fields that cell drawing reads. It also reloads pages on the UI thread when
 * certain tables change, and builds the before/after daily tables for the effect check.
 * GetLastThshData has to run for the current line before the grid repaints, or cells are compared
 * against the previous line's thresholds.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using EdgeApp._Demo;
using EdgeApp.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace EdgeApp.Diagnosis
{
    public partial class Diagnosis : XtraUserControl
    {
        /// <summary>
        /// Replaces the display text of the six evaluation columns with a right-aligned HTML div.
        /// For columns 1 to 4 the test value is the hidden "...MaxHide" column of the same row, not
        /// the shown value. For columns 5 and 6 the shown value itself is compared. For example,
        /// evaluationValue1MaxHide 12.5 against esdLastThsh 10 gives red underlined text, while 9.9
        /// gives plain text. A null threshold makes the lifted "&gt;=" comparison false, so no
        /// highlight is drawn.
        /// </summary>
        private void diagnosisDataGV_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Rows without a backing DataRow are left to default drawing.
            if (diagnosisDataGridView.GetDataRow(e.RowHandle) == null)
            {
                return;
            }
            if (e.Column.FieldName == "evaluationValue1")
            {
                // A DBNull evaluation value keeps the grid's default text, so empty cells get no
                // HTML wrapper.
                if (diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue1") != DBNull.Value)
                {
                    decimal evaluationValue1MaxHide = Convert.ToDecimal(diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue1MaxHide"));
                    decimal evaluationValue1 = Convert.ToDecimal(diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue1"));

                    // The highlight is inclusive: a maximum exactly equal to the threshold is
                    // marked.
                    if (evaluationValue1MaxHide >= esdLastThsh)
                    {
                        e.DisplayText = "<div style='text-align:right !important;text-decoration:underline; color:red; '>" + evaluationValue1 + "</div>";
                    }
                    else
                    {
                        e.DisplayText = "<div style='text-align:right !important;'>" + evaluationValue1 + "</div>";
                    }
                }
            }
            else if (e.Column.FieldName == "evaluationValue2")
            {
                if (diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue2") != DBNull.Value)
                {
                    decimal evaluationValue2MaxHide = Convert.ToDecimal(diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue2MaxHide"));
                    decimal evaluationValue2 = Convert.ToDecimal(diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue2"));

                    if (evaluationValue2MaxHide >= eshdLastThsh)
                    {
                        e.DisplayText = "<div style='text-align:right !important;text-decoration:underline; color:red; '>" + evaluationValue2 + "</div>";
                    }
                    else
                    {
                        e.DisplayText = "<div style='text-align:right !important;'>" + evaluationValue2 + "</div>";
                    }
                }
            }
            else if (e.Column.FieldName == "evaluationValue3")
            {
                if (diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue3") != DBNull.Value)
                {
                    decimal evaluationValue3MaxHide = Convert.ToDecimal(diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue3MaxHide"));
                    decimal evaluationValue3 = Convert.ToDecimal(diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue3"));

                    if (evaluationValue3MaxHide >= eusdLastThsh)
                    {
                        e.DisplayText = "<div style='text-align:right !important;text-decoration:underline; color:red; '>" + evaluationValue3 + "</div>";
                    }
                    else
                    {
                        e.DisplayText = "<div style='text-align:right !important;'>" + evaluationValue3 + "</div>";
                    }
                }
            }
            else if (e.Column.FieldName == "evaluationValue4")
            {
                if (diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue4") != DBNull.Value)
                {
                    decimal evaluationValue4MaxHide = Convert.ToDecimal(diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue4MaxHide"));
                    decimal evaluationValue4 = Convert.ToDecimal(diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue4"));

                    if (evaluationValue4MaxHide >= eushLastThsh)
                    {
                        e.DisplayText = "<div style='text-align:right !important;text-decoration:underline; color:red; '>" + evaluationValue4 + "</div>";
                    }
                    else
                    {
                        e.DisplayText = "<div style='text-align:right !important;'>" + evaluationValue4 + "</div>";
                    }
                }
            }
            else if (e.Column.FieldName == "evaluationValue5")
            {
                // Unlike columns 1 to 4, this compares the displayed value directly, as there is
                // no hidden maximum column for it.
                if (diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue5") != DBNull.Value)
                {
                    var value5 = Convert.ToDecimal(diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue5"));

                    if (value5 >= this.onrateLastThsh)
                    {
                        e.DisplayText = "<div style='text-align:right !important;text-decoration:underline; color:red; '>" + value5 + "</div>";
                    }
                    else
                    {
                        e.DisplayText = "<div style='text-align:right !important;'>" + value5 + "</div>";
                    }
                }
            }
            else if (e.Column.FieldName == "evaluationValue6")
            {
                if (diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue6") != DBNull.Value)
                {
                    var value6 = Convert.ToDecimal(diagnosisDataGridView.GetRowCellValue(e.RowHandle, "evaluationValue6"));

                    if (value6 >= this.spconLastThsh)
                    {
                        e.DisplayText = "<div style='text-align:right !important;text-decoration:underline; color:red; '>" + value6 + "</div>";
                    }
                    else
                    {
                        e.DisplayText = "<div style='text-align:right !important;'>" + value6 + "</div>";
                    }
                }
            }
        }

        /// <summary>
        /// Only cells whose column uses repositoryItemButtonEdit1 are handled, and each row is
        /// given either editor 1 or editor 2. Editor 1 is used when dailyDate falls inside the save
        /// window ending at GetAppointedDay().
        /// </summary>
        private void diagnosisDataGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            GridView gridView = sender as GridView;

            if (e.Column.ColumnEditName == "repositoryItemButtonEdit1")
            {
                DataRow dr = gridView.GetDataRow(e.RowHandle);
                int gridViewIndex = gridView.GetDataSourceRowIndex(e.RowHandle);
                DateTime dailyDate = Convert.ToDateTime(gridView.GetRowCellValue(e.RowHandle, "dailyDate"));

                // The appointed day is the inclusive end of the window, and the window starts
                // SavePeriodDayDetailedData - 1 days earlier. With a period of 7 and an appointed
                // day of the 10th, the window is the 4th to the 10th.
                DateTime appointedDay = GetAppointedDay();

                // TimeSpan.Days truncates toward zero. A dailyDate only a few hours before the
                // window start therefore gives 0 and still passes this test.
                if (dailyDate.Subtract(appointedDay.AddDays(1 - SystemSettingsDiagnosis.Instance.SavePeriodDayDetailedData)).Days >= 0)
                {
                    if (appointedDay.Subtract(dailyDate).Days >= 0)
                    {
                        // The early return means that a row inside the window keeps editor 1 even
                        // in demo mode. The demo rules below can only change rows outside the
                        // window.
                        e.RepositoryItem = repositoryItemButtonEdit1;
                        return;
                    }
                    else
                    {
                        e.RepositoryItem = repositoryItemButtonEdit2;
                    }
                }
                else
                {
                    e.RepositoryItem = repositoryItemButtonEdit2;
                }

                // In demo mode, rows outside the window get editor 1 when dailyDate lies inside
                // the fixed demo from/to range, both ends inclusive, and editor 2 otherwise.
                if (ClsDemo.IsDemo())
                {
                    if (dailyDate.CompareTo(ClsDemo.DIAGNOSIS_FROMDATEEDIT) < 0)
                    {
                        e.RepositoryItem = repositoryItemButtonEdit2;
                    }
                    else if (ClsDemo.DIAGNOSIS_TODATEEDIT.CompareTo(dailyDate) < 0)
                    {
                        e.RepositoryItem = repositoryItemButtonEdit2;
                    }
                    else
                    {
                        e.RepositoryItem = repositoryItemButtonEdit1;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the manual thresholds of one line for evaluation types 1 to 6 in a single row. It
        /// uses the type-1 row as the base and LEFT JOINs one alias per other type. If the line has
        /// no manual type-1 row, the query returns no rows and all six thresholds stay null, even
        /// when other types exist. The six threshold fields are reset and refilled from this
        /// result. The table is returned unchanged to the caller.
        /// </summary>
        public DataTable GetLastThshData(int lineId)
        {

            DataTable dtPara = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(string.Format(
                                                    @"SELECT 
	                                                    ltd1.line_id as linId, -- 設備ID
	                                                    ltd1.last_thsh as esdLastThsh,-- 設備立上げのムダ時間の閾値
	                                                    ltd2.last_thsh as eshdLastThsh, -- 設備立下げのムダ時間の閾値
	                                                    ltd3.last_thsh as eusdLastThsh, -- ユーティリティのムダ時間（立上）の閾値
	                                                    ltd4.last_thsh as eushLastThsh, -- ユーティリティのムダ時間（立下）の閾値
	                                                    ltd5.last_thsh as onrateLastThsh, -- 設備ON中の稼働時間割合いの閾値
	                                                    ltd6.last_thsh as spconLastThsh -- 生産中の原単位の閾値
                                                    from last_thsh_data ltd1
                                                    LEFT JOIN last_thsh_data ltd2 on ltd1.line_id = ltd2.line_id and ltd2.ev_type = 2 and ltd2.manual_flg = 1
                                                    LEFT JOIN last_thsh_data ltd3 on ltd1.line_id = ltd3.line_id and ltd3.ev_type = 3 and ltd3.manual_flg = 1
                                                    LEFT JOIN last_thsh_data ltd4 on ltd1.line_id = ltd4.line_id and ltd4.ev_type = 4 and ltd4.manual_flg = 1
                                                    LEFT JOIN last_thsh_data ltd5 on ltd1.line_id = ltd5.line_id and ltd5.ev_type = 5 and ltd5.manual_flg = 1
                                                    LEFT JOIN last_thsh_data ltd6 on ltd1.line_id = ltd6.line_id and ltd6.ev_type = 6 and ltd6.manual_flg = 1
                                                    where ltd1.line_id = {0} 
                                                      and ltd1.ev_type = 1
	                                                  and ltd1.manual_flg = 1
                                                    GROUP BY ltd1.line_id ",
                                                    lineId));

            // Each field is cleared first, so thresholds of the previously loaded line never
            // remain when this line lacks one.
            esdLastThsh = null;
            eshdLastThsh = null;
            eusdLastThsh = null;
            eushLastThsh = null;
            onrateLastThsh = null;
            spconLastThsh = null;

            // Each threshold is set only when its column is non-null. A missing joined type leaves
            // that field null, which switches off highlighting for that column.
            if (dtPara != null && dtPara.Rows.Count > 0)
            {
                if (dtPara.Rows[0]["esdLastThsh"] != DBNull.Value)
                {
                    esdLastThsh = Convert.ToDecimal(dtPara.Rows[0]["esdLastThsh"]);
                }

                if (dtPara.Rows[0]["eshdLastThsh"] != DBNull.Value)
                {
                    eshdLastThsh = Convert.ToDecimal(dtPara.Rows[0]["eshdLastThsh"]);
                }

                if (dtPara.Rows[0]["eusdLastThsh"] != DBNull.Value)
                {
                    eusdLastThsh = Convert.ToDecimal(dtPara.Rows[0]["eusdLastThsh"]);
                }

                if (dtPara.Rows[0]["eushLastThsh"] != DBNull.Value)
                {
                    eushLastThsh = Convert.ToDecimal(dtPara.Rows[0]["eushLastThsh"]);
                }

                if (dtPara.Rows[0]["onrateLastThsh"] != DBNull.Value)
                {
                    onrateLastThsh = Convert.ToDecimal(dtPara.Rows[0]["onrateLastThsh"]);
                }

                if (dtPara.Rows[0]["spconLastThsh"] != DBNull.Value)
                {
                    spconLastThsh = Convert.ToDecimal(dtPara.Rows[0]["spconLastThsh"]);
                }
            }
            else if (dtPara == null)
            {
                readDataBaseFailFlg = true;
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
            }

            return dtPara;
        }

        /// <summary>
        /// Hands the scheduler a fixed list of nine task names and returns its answer about whether
        /// they are executing.
        /// </summary>
        private static bool IsExecuteAutoTask()
        {
            return Main.Scheduler.Instance.IsExecutingTaskNew(
                                                                new String[] {
                                                                              "CollectionEdgecross",
                                                                              "CollectionEcoServer",
                                                                              "AutoDiagnosis",
                                                                              "DashboardUpdate",
                                                                              "DashboardHTML",
                                                                              "DataOutput",
                                                                              "ReportDaily",
                                                                              "ReportMonthly",
                                                                              "ReportYearly"
                                                                              });
        }

        /// <summary>
        /// Marshals the diagnosis page refresh onto the control's UI thread.
        /// </summary>
        private delegate void updateDiagnosisTableDelegate();
        private void DiagnosisPageData(string table)
        {
            // Only changes to line_info or d_operation_point_info trigger a refresh. Other table
            // names are ignored.
            if (table != "line_info" && table != "d_operation_point_info")
            {
                return;
            }

            // The flag is set before posting, so SetDiagnosisInitShow sees it when it runs.
            // BeginInvoke queues the call and returns without waiting.
            firstInitDiagnosisPage = true;

            BeginInvoke(new updateDiagnosisTableDelegate(SetDiagnosisInitShow));
        }

        private delegate void updateDiagnosisTableDelegate2();
        private void DiagnosisPageData2(string table)
        {
            // Same refresh path as DiagnosisPageData, but it reacts to the five point-information
            // tables instead.
            if (table != "manual_point_info" && table != "operation_point_info" && table != "timezone_point_info" && table != "spcons_point_info" && table != "point_info")
            {
                return;
            }

            firstInitDiagnosisPage = true;

            BeginInvoke(new updateDiagnosisTableDelegate2(SetDiagnosisInitShow));
        }

        /// <summary>
        /// Swaps combo indices 4 and 5 and passes every other index through unchanged. For example,
        /// 4 becomes 5, 5 becomes 4 and 2 stays 2. Applying it twice returns the original index.
        /// </summary>
        private int ChangePerspectiveComboBoxEnergyLossIdx(int idx)
        {

            int selectedIndex = 0;
            if (idx == 4)
            {
                selectedIndex = 5;
            }
            else if (idx == 5)
            {
                selectedIndex = 4;
            }
            else
            {
                selectedIndex = idx;
            }

            return selectedIndex;
        }

        /// <summary>
        /// Rebuilds the effect-check page. It hides two layout parts and loads the line list into
        /// the target grid. It then sets the default before/after date ranges and the date editor
        /// limits.
        /// </summary>
        private void SetDataLeftGridView2()
        {
            layoutControlItem25.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Replaces the combo box's context menu with a new empty one.
            perspectiveComboBoxImprovement.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            layoutControlGroup9.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lineInfoCheckEffectPage = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT
	                                        line_id
	                                       ,line_name
                                           FROM line_info
                                           ORDER BY line_id");
            // The minimum width is reset first. It is widened again only when the empty-list
            // message is shown.
            splitContainerControl2.Panel1.MinSize = 0;
            // A null table means the query failed. In that case only an error is shown, and the
            // grid, dates and button are left as they were.
            if (lineInfoCheckEffectPage is null)
            {
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS10_MSG_READ_ERROR);
            }
            else
            {
                if (lineInfoCheckEffectPage.Rows.Count == 0)
                {
                    // With no lines, a message label is placed 20 pixels below the grid's top edge
                    // and the effect button is disabled. The panel is also kept at least the label
                    // width plus 40 pixels wide so the message is not clipped.
                    AppUtils.AddMessageLabel(diagnosisTargetGrid, ConstantAI.ENELOS10_CTRL_DIAGNOSIS_TARGET_LIST_NONE);
                    // First() throws if no control with MESSAGELABEL_NAME is found under the grid.
                    var msgLabel = diagnosisTargetGrid.Controls.Find(MESSAGELABEL_NAME, true).First() as LabelControl;
                    msgLabel.Location = new Point(diagnosisTargetGrid.Location.X, diagnosisTargetGrid.Location.Y + 20);
                    this.checkEffectButton.Enabled = false;
                    splitContainerControl2.Panel1.MinSize = msgLabel.Width + 40;
                }
                else
                {
                    this.checkEffectButton.Enabled = true;
                    AppUtils.RemoveMessageLabel(diagnosisTargetGrid);
                }
                var column = diagnosisTargetDataGridView.Columns[0] as GridColumn;
                column.Caption = ConstantAI.ENELOS10_CTRL_GRIDVIEW_LINE_ID;
                column.Width = 40;
                // The field name is taken from the query column at the grid column's visible
                // position. The first two visible columns therefore bind to line_id and line_name
                // in SELECT order.
                column.FieldName = lineInfoCheckEffectPage.Columns[column.VisibleIndex].ColumnName;

                column = diagnosisTargetDataGridView.Columns[1] as GridColumn;
                column.Caption = ConstantAI.ENELOS10_CTRL_GRIDVIEW_LINE_NAME;
                column.FieldName = lineInfoCheckEffectPage.Columns[column.VisibleIndex].ColumnName;

                diagnosisTargetGrid.DataSource = lineInfoCheckEffectPage;
                diagnosisTargetDataGridView.BestFitColumns();

                // Clears the effect-check flag each time the line list is reloaded.
                blCheckEffectOK = false;

                // Handlers are detached while default dates are set, so these assignments do not
                // fire the change logic. Removing before re-adding at the end also keeps exactly
                // one subscription per editor across repeated calls.
                fromDateEditBefore.EditValueChanged -= new EventHandler(fromDateEditBefore_EditValueChanged);
                toDateEditBefore.EditValueChanged -= new EventHandler(toDateEditBefore_EditValueChanged);
                fromDateEditAfter.EditValueChanged -= new EventHandler(fromDateEditAfter_EditValueChanged);
                toDateEditAfter.EditValueChanged -= new EventHandler(toDateEditAfter_EditValueChanged);

                DateTime currentDay;
                // The current time is truncated to the minute so it can be compared with the
                // business-day start.
                currentDay = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0);

                var openFormDay = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayStart, 0, 0);

                // Up to and including the configured day-start hour, today still counts as the
                // previous business day, so every range shifts back one extra day. At 07:30 with
                // DayStart 8, the before range runs from 61 to 32 days back and the after range
                // from 31 to 2 days back. Later in the day the ranges are 60 to 31 and 30 to 1
                // days back, which is thirty days each.
                if (currentDay <= openFormDay)
                {
                    fromDateEditBefore.EditValue = currentDay.AddDays(-60).AddDays(-1).Date;
                    toDateEditBefore.EditValue = currentDay.AddDays(-31).AddDays(-1).Date;
                    fromDateEditAfter.EditValue = currentDay.AddDays(-30).AddDays(-1).Date;
                    toDateEditAfter.EditValue = currentDay.AddDays(-1).AddDays(-1).Date;
                }
                else
                {
                    fromDateEditBefore.EditValue = currentDay.AddDays(-60).Date;
                    toDateEditBefore.EditValue = currentDay.AddDays(-31).Date;
                    fromDateEditAfter.EditValue = currentDay.AddDays(-30).Date;
                    toDateEditAfter.EditValue = currentDay.AddDays(-1).Date;
                }

                // Demo mode overrides the computed ranges with fixed before and after periods.
                if (ClsDemo.IsDemo())
                {
                    fromDateEditBefore.EditValue = new DateTime(2020, 8, 17);
                    toDateEditBefore.EditValue = new DateTime(2020, 8, 30);
                    fromDateEditAfter.EditValue = new DateTime(2020, 9, 7);
                    toDateEditAfter.EditValue = new DateTime(2020, 9, 20);
                }

                // The four date editors accept dates from DateTime's minimum date up to maxDate.
                var dateTimeMin = Convert.ToDateTime("0001-01-01");
                repositoryItemDateEdit3.MinValue = dateTimeMin;
                repositoryItemDateEdit3.MaxValue = this.maxDate;
                repositoryItemDateEdit4.MinValue = dateTimeMin;
                repositoryItemDateEdit4.MaxValue = this.maxDate;
                repositoryItemDateEdit5.MinValue = dateTimeMin;
                repositoryItemDateEdit5.MaxValue = this.maxDate;
                repositoryItemDateEdit6.MinValue = dateTimeMin;
                repositoryItemDateEdit6.MaxValue = this.maxDate;

                fromDateEditBefore.EditValueChanged += new EventHandler(fromDateEditBefore_EditValueChanged);
                toDateEditBefore.EditValueChanged += new EventHandler(toDateEditBefore_EditValueChanged);
                fromDateEditAfter.EditValueChanged += new EventHandler(fromDateEditAfter_EditValueChanged);
                toDateEditAfter.EditValueChanged += new EventHandler(toDateEditAfter_EditValueChanged);
            }
        }
        /// <summary>
        /// Builds the before and after series for one column over days offsets. It expects args
        /// keys "columnName", "days", "tableBefore" and "tableAfter". For each offset i it looks up
        /// the row whose date_time equals fromDate + i formatted with dataFormatList[1] in each
        /// table. The found value is added to that side's sum and written to a display table. Both
        /// display tables share a date label made with dataFormatList[0]. It returns the rounded
        /// sums, their difference and the two display tables.
        /// </summary>
        private Dictionary<string, Object> GetViewPointData(Dictionary<string, object> args)
        {
            Dictionary<string, Object> argsHensu = new Dictionary<string, Object>();
            var columnName = (string)args["columnName"];
            int days = (int)args["days"];
            var dt1 = (DataTable)args["tableBefore"];
            var dt2 = (DataTable)args["tableAfter"];

            DataTable dtTable1 = new DataTable();
            dtTable1.Columns.Add("date_time", typeof(string));
            dtTable1.Columns.Add("value", typeof(decimal));

            DataTable dtTable2 = new DataTable();
            dtTable2.Columns.Add("date_time", typeof(string));
            dtTable2.Columns.Add("value", typeof(decimal));

            DataRow newrow1;
            DataRow newrow2;

            DateTime compareDate1 = new DateTime();
            DateTime compareDate2 = new DateTime();

            decimal sum1 = 0;
            decimal sum2 = 0;

            string toDateTime = "";

            for (var i = 0; i < days; i++)
            {
                newrow1 = dtTable1.NewRow();
                newrow2 = dtTable2.NewRow();

                toDateTime = "";

                // Offsets past maxDate clamp the lookup date to maxDate and give the before side
                // an empty label.
                if (maxDate.Subtract(this.fromDateBefore).Days >= i)
                {
                    compareDate1 = fromDateBefore.AddDays(i);
                    // A day past toDateBefore gets no before label, although its value is still
                    // looked up.
                    if (compareDate1.CompareTo(this.toDateBefore) <= 0)
                    {
                        toDateTime = compareDate1.ToString(this.dataFormatList[0]);
                    }
                    else
                    {
                        toDateTime = "";
                    }
                }
                else
                {
                    compareDate1 = this.maxDate;
                    toDateTime = "";
                }

                if (maxDate.Subtract(this.fromDateAfter).Days >= i)
                {
                    compareDate2 = fromDateAfter.AddDays(i);
                    if (compareDate2.CompareTo(this.toDateAfter) <= 0)
                    {
                        // When both sides have a date for this offset, the label joins them as
                        // "before,after". Otherwise it shows whichever date exists, or nothing.
                        if (toDateTime.CompareTo("") == 0)
                        {
                            toDateTime = compareDate2.ToString(this.dataFormatList[0]);
                        }
                        else
                        {
                            toDateTime = toDateTime + "," + compareDate2.ToString(this.dataFormatList[0]);
                        }
                    }
                }
                else
                {
                    compareDate2 = this.maxDate;
                }

                newrow1["date_time"] = toDateTime;

                // DataTable.Select is matched on the formatted date string, and only the first
                // matching row is used. A DBNull value leaves the sum unchanged and stores DBNull
                // for display.
                var rows1 = dt1.Select("date_time='" + compareDate1.ToString(this.dataFormatList[1]) + "'");

                if (rows1.Length > 0 && !(rows1[0][columnName] is DBNull))
                {
                    sum1 = sum1 + Convert.ToDecimal(rows1[0][columnName]);
                    newrow1["value"] = Convert.ToDecimal(rows1[0][columnName]);
                }
                else
                {
                    newrow1["value"] = DBNull.Value;
                }

                dtTable1.Rows.Add(newrow1);


                newrow2["date_time"] = toDateTime;

                var rows2 = dt2.Select("date_time='" + compareDate2.ToString(this.dataFormatList[1]) + "'");

                // The after side re-checks the maxDate bound here, so a clamped compareDate2 never
                // adds a value.
                if (maxDate.Subtract(this.fromDateAfter).Days >= i && rows2.Length > 0 && !(rows2[0][columnName] is DBNull))
                {
                    sum2 = sum2 + Convert.ToDecimal(rows2[0][columnName]);
                    newrow2["value"] = Convert.ToDecimal(rows2[0][columnName]);
                }
                else
                {
                    newrow2["value"] = DBNull.Value;
                }

                dtTable2.Rows.Add(newrow2);
            }

            // Each sum is rounded to a whole number, with halves going away from zero. The stored
            // "value" is before minus after. For example, sums of 120.5 and 80.4 become 121 and
            // 80, giving a value of 41.
            sum1 = Math.Round(sum1, 0, MidpointRounding.AwayFromZero);
            argsHensu.Add("fromValueSum", sum1);

            sum2 = Math.Round(sum2, 0, MidpointRounding.AwayFromZero);
            argsHensu.Add("toValueSum", sum2);

            argsHensu.Add("value", sum1 - sum2);

            argsHensu.Add("dtBeforeShow", dtTable1);
            argsHensu.Add("dtAfterShow", dtTable2);

            return argsHensu;
        }

        private delegate void updateTableDelegate();
        /// <summary>
        /// Queues a reload of the effect-check page on the UI thread when line_info,
        /// line_point_info or d_operation_point_info changes.
        /// </summary>
        private void DiagnosisCheckEffectPageData(string table)
        {
            if (table != "line_info" && table != "line_point_info" && table != "d_operation_point_info")
            {
                return;
            }

            BeginInvoke(new updateTableDelegate(SetDataLeftGridView2));
        }

        private void DiagnosisCheckEffectPageData2(string table)
        {
            // Only a point_info change triggers the same reload here.
            if (table != "point_info")
            {
                return;
            }

            BeginInvoke(new updateTableDelegate(SetDataLeftGridView2));
        }

        /// <summary>
        /// Disposes the designer component container only when called from Dispose(), not from a
        /// finalizer, and then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

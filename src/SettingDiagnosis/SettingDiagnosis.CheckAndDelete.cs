/*
 * Validates the diagnosis-setting form before it is saved, and relays line-deletion progress and
 * results back to the control. CommonCheck runs its checks in a fixed order and stops at the first
 * failure: required fields, then the referenced points, then a lookup of the focused line, then
 * work and break times against the day-start hour, then numeric ranges. The progress and
 * table-refresh helpers go through BeginInvoke, so they can be called from any thread while the
 * real work runs on the control's UI thread. DeleteLineObserver receives task results and copies
 * the outcome of the "DeleteLineInfo" task into the shared LineDeleteState.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EdgeApp.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using System.Data;
using System.Data.SQLite;
using DevExpress.XtraEditors.Repository;
using EdgeApp.Models;
using static EdgeApp.Main.Scheduler;

namespace EdgeApp.SettingDiagnosis
{
    public partial class SettingDiagnosis : XtraUserControl
    {
        /// <summary>
        /// Check input data. 
        /// </summary>        
        private bool CommonCheck()
        {
            //---Null check
            if (string.IsNullOrEmpty(lineNameText.Text))
            {
                // Each failed check shows one message naming the field and returns false at once,
                // so the user sees only the first problem found. The field label is trimmed of
                // ASCII and full-width colons so it reads cleanly inside the message.
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.ENELOS01_CTRL_DIAGNOSIS_TARGET));
                return false;
            }
            if (string.IsNullOrEmpty(energyPointText.Text))
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_ENE_POINT.Trim(new char[] { ':', '：' })));
                return false;
            }
            // The production point is required only while the product-count checkbox is ticked.
            if (string.IsNullOrEmpty(productionPointText.Text) && productNumExistCheckEdit.Checked)
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_PRODUCTION_QUANTITY_POINT.Trim(new char[] { ':', '：' })));
                return false;
            }
            if (string.IsNullOrEmpty(shiftTimeTxt.Text))
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_PRODUCTION_DESCRIPTION.Trim(new char[] { ':', '：' })));
                return false;
            }
            if (string.IsNullOrEmpty(taktTimeTxt.Text))
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_TACT_TIME.Trim(new char[] { ':', '：' })));
                return false;
            }
            // The energy threshold value is required only when its combo is enabled and set to the
            // method that takes a typed value.
            if (string.IsNullOrEmpty(eneThshValueTxt.Text) && eneThshCombo.EditValue.ToString() == ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD2 && eneThshCombo.Enabled)
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE.Trim(new char[] { ':', '：' })));
                return false;
            }
            // This is the same rule for the utilization threshold; both combos are compared
            // against the same method constant.
            if (string.IsNullOrEmpty(utilThshValueTxt.Text) && utilThshCombo.EditValue.ToString() == ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD2 && utilThshCombo.Enabled)
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL.Trim(new char[] { ':', '：' })));
                return false;
            }
            if (string.IsNullOrEmpty(startMaskTimeTxt.Text))
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_PRODUCTION_MASTER_AFTER.Trim(new char[] { ':', '：' })));
                return false;
            }
            if (string.IsNullOrEmpty(shutDownMaskTimeTxt.Text))
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_PRODUCTION_MASTER_BEFORE.Trim(new char[] { ':', '：' })));
                return false;
            }

            //Check power information exists in rt_tags_x table.
            PointInfo pointInfo = new PointInfo(energyPointText.Text.Split(':')[0].ToString());
            // The point key is the text before the first colon of the field. The point must exist
            // in the database and must not be in error. A point with no Type passes, and a point
            // with a Type is accepted only when that Type is 1.
            if (pointInfo.IsError || !(pointInfo.isValidInDB) )
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_POINT_NOT_FOUND, ConstantAI.LSTG01_MSG_ENE));
                return false;
            }
            if (pointInfo.Type.HasValue && pointInfo.Type != 1)
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_POINT_TYPE_ERROR, ConstantAI.LSTG01_MSG_ENE));
                return false;
            }

            //Check product information exists in rt_tags_x table.
            if (productNumExistCheckEdit.Checked)
            {
                // The production point gets the same existence and type checks as the energy
                // point, but only when product counting is on.
                pointInfo = new PointInfo(productionPointText.Text.Split(':')[0].ToString());

                if (pointInfo.IsError || !(pointInfo.isValidInDB))
                {
                    AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_POINT_NOT_FOUND, ConstantAI.LSTG01_MSG_P));
                    return false;
                }
                if (pointInfo.Type.HasValue && pointInfo.Type != 1)
                {
                    AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_POINT_TYPE_ERROR, ConstantAI.LSTG01_MSG_P));
                    return false;
                }
            }
            //Check referance information exists in rt_tags_x table.
            if (!string.IsNullOrEmpty(measurePointTxt.Text))
            {
                // The reference/utilization point is optional; it is checked only when its field
                // holds text.
                pointInfo = new PointInfo(measurePointTxt.Text.Split(':')[0].ToString());
                if (pointInfo.IsError || !(pointInfo.isValidInDB))
                {
                    AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_POINT_NOT_FOUND, ConstantAI.LSTG01_MSG_UTIL));
                    return false;
                }
                if (pointInfo.Type.HasValue && pointInfo.Type != 1)
                {
                    AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_POINT_TYPE_ERROR, ConstantAI.LSTG01_MSG_UTIL));
                    return false;
                }
            }

            DataTable result = new DataTable();

            // This looks up the focused line's row in line_info by _gridViewCurrentFocusLineId.
            // Any exception from the query ends validation with the database error message instead
            // of going on to the time checks.
            try
            {
                string sql =
                            "SELECT\t\r\n" +
                                                    "line_id\t\t\t\r\n\t" +
                                                   ",line_name\r\n\t" +
                                                   ",ene_lowsystem_id\r\n\t" +
                                                   ",ene_id\r\n\t" +
                                                   ",p_lowsystem_id\r\n\t" +
                                                   ",p_id\r\n\t" +
                                                   ",util_lowsystem_id\r\n\t" +
                                                   ",util_id\r\n\t" +
                                                   ",ene_thsh_value\r\n\t" +
                                                   ",util_thsh_value\r\n\t" +
                                                   ",holiday_prdct_num\r\n\t" +
                                                   ",startup_mask_time\r\n\t" +
                                                   ",shutdowm_mask_time\r\n\t" +
                                                   ",shift_time\r\n\t" +
                                                   ",takt_time\t\t\t\r\n\t" +
                                                   ",work_start_time\t\t\t\r\n\t" +
                                                   ",work_end_time\t\t\r\n\t" +
                                                   ",ene_thsh\t\t\r\n\t" +
                                                   ",util_thsh\t\t\r\n\t" +
                                                   ",p_setting\t\t\t\r\n" +
                                                  "FROM line_info\t\t\t\t\r\n" +
                                                  "WHERE line_id = ?";
                result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                            sql,
                                            _gridViewCurrentFocusLineId);
            }
            catch (Exception exception)
            {
                AppUtils.ShowMessageOK(ConstantAI.LSTG01_MSG_DB_ERROR);
                return false;
            }

            //Check work datetime.
            if (!startupDateEdit.ReadOnly && string.IsNullOrEmpty(Convert.ToString(startupDateEdit.EditValue)))
            {
                // Work start and end times are required only while the start date edit is
                // editable.
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_START_WORK_TIME));
                return false;
            }
            if (!startupDateEdit.ReadOnly && string.IsNullOrEmpty(Convert.ToString(shutdownDateEdit.EditValue)))
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_END_WORK_TIME));
                return false;
            }
            // This builds the day boundary: today's date at SystemSettings.Instance.DayStart
            // o'clock. compare holds the same instant as now and is the cutoff that work and break
            // periods must not span.
            DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayStart, 0, 0);
            DateTime compare = Convert.ToDateTime(now);
            if (!startupDateEdit.ReadOnly && !string.IsNullOrEmpty(startupDateEdit.EditValue.ToString()) && !string.IsNullOrEmpty(shutdownDateEdit.EditValue.ToString()))
            {
                // The times are compared as HH:mm strings, so only hour and minute count; for
                // example, 08:00:10 and 08:00:50 count as equal and are rejected.
                if (DateTime.Parse(startupDateEdit.EditValue.ToString()).ToString("HH:mm") == DateTime.Parse(shutdownDateEdit.EditValue.ToString()).ToString("HH:mm"))
                {
                    AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_START_END_TIME_DIFFERENT, ConstantAI.LSTG01_MSG_DATE_CROSS_WORK_TIME));
                    return false;
                }

                DateTime startTime = Convert.ToDateTime(startupDateEdit.EditValue.ToString());
                DateTime endTime = Convert.ToDateTime(shutdownDateEdit.EditValue.ToString());

                // These three branches reject a period that crosses the day-start boundary. With
                // DayStart 6, a period from 05:00 to 07:00 hits the first branch (start ≤ 06:00,
                // end > 06:00). A period from 05:00 to 04:00 hits the second branch (it wraps and
                // starts before the boundary). All three branches show the same message.
                if ((DateTime.Compare(startTime, compare) <= 0 && DateTime.Compare(endTime, compare) > 0))
                {
                    AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_DATE_CROSS, now.ToString("HH:mm"), ConstantAI.LSTG01_MSG_DATE_CROSS_WORK_TIME));
                    return false;
                }
                else if ((DateTime.Compare(startTime, endTime) > 0 && DateTime.Compare(startTime, compare) <= 0))
                {
                    AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_DATE_CROSS, now.ToString("HH:mm"), ConstantAI.LSTG01_MSG_DATE_CROSS_WORK_TIME));
                    return false;
                }
                else if ((DateTime.Compare(endTime, compare) > 0 && DateTime.Compare(endTime, startTime) < 0))
                {
                    AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_DATE_CROSS, now.ToString("HH:mm"), ConstantAI.LSTG01_MSG_DATE_CROSS_WORK_TIME));
                    return false;
                }
            }
            //Check Break time  
            var dtPeriod = this.gridControlPeriod.DataSource as DataTable;
            // A grid with no DataTable bound counts as zero break rows, so the loop is skipped.
            int dtRowCont = dtPeriod == null ? 0 : dtPeriod.Rows.Count;

            if (dtRowCont > 0) // When data exists
            {
                for (int dataRowId = 0; dataRowId < dtRowCont; dataRowId++)
                {
                    // Each break time is reduced to a short time string. A blank cell becomes "",
                    // and a row with either side blank skips all break checks.
                    string start = ((dtPeriod.Rows[dataRowId] != null) && !string.IsNullOrEmpty(dtPeriod.Rows[dataRowId]["break_start_time"].ToString())) ? Convert.ToDateTime(dtPeriod.Rows[dataRowId]["break_start_time"].ToString()).ToShortTimeString() : "";
                    string end = ((dtPeriod.Rows[dataRowId] != null) && !string.IsNullOrEmpty(dtPeriod.Rows[dataRowId]["break_end_time"].ToString())) ? Convert.ToDateTime(dtPeriod.Rows[dataRowId]["break_end_time"].ToString()).ToShortTimeString() : "";

                    if (!string.IsNullOrEmpty(start) && !string.IsNullOrEmpty(end))
                    {
                        // Start and end are compared as short time strings, so a break of zero
                        // length is rejected before the boundary checks.
                        if (start == end)
                        {
                            AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_START_END_TIME_DIFFERENT, ConstantAI.LSTG01_MSG_DATE_CROSS_BREAK_TIME));
                            return false;
                        }

                        // The values are re-parsed from time-only strings, so they carry today's
                        // date, the same date as compare. For example, with DayStart 6, a break
                        // from 05:30 to 06:30 is rejected by the first branch, and a break from
                        // 23:00 to 01:00 passes all three.
                        DateTime startTime = Convert.ToDateTime(start);
                        DateTime endTime = Convert.ToDateTime(end);

                        if ((DateTime.Compare(startTime, compare) <= 0 && DateTime.Compare(endTime, compare) > 0))
                        {
                            // The boundary is shown here as DayStart padded to two digits plus
                            // ":00"; for example, 6 shows as "06:00".
                            AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_DATE_CROSS, SystemSettings.Instance.DayStart.ToString().PadLeft(2, '0') + ":00", ConstantAI.LSTG01_MSG_DATE_CROSS_BREAK_TIME));
                            return false;
                        }
                        else if ((DateTime.Compare(startTime, endTime) > 0 && DateTime.Compare(startTime, compare) <= 0))
                        {
                            AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_DATE_CROSS, SystemSettings.Instance.DayStart.ToString().PadLeft(2, '0') + ":00", ConstantAI.LSTG01_MSG_DATE_CROSS_BREAK_TIME));
                            return false;
                        }
                        else if ((DateTime.Compare(endTime, compare) > 0 && DateTime.Compare(endTime, startTime) < 0))
                        {
                            AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_DATE_CROSS, SystemSettings.Instance.DayStart.ToString().PadLeft(2, '0') + ":00", ConstantAI.LSTG01_MSG_DATE_CROSS_BREAK_TIME));
                            return false;
                        }
                    }
                }
            }
            //---Check the formula
            //Check the range of takt time.
            if (!string.IsNullOrEmpty(taktTimeTxt.Text))
            {
                // Takt time must be a whole number from 1 to 1440 inclusive. The text must already
                // be an integer, because int.Parse raises an exception on anything else.
                if (int.Parse(taktTimeTxt.Text) < 1m || int.Parse(taktTimeTxt.Text) > 1440m)
                {
                    AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_OUT_OF_RANGE, ConstantAI.LSTG01_MSG_TAKT_TIME, 1m, 1440m));
                    return false;
                }
            }

            //Check the range of business start break time.
            if (string.IsNullOrEmpty(startMaskTimeTxt.Text) || int.Parse(startMaskTimeTxt.Text) < 0 || int.Parse(startMaskTimeTxt.Text) > 360)
            {
                // Startup mask time must be from 0 to 360 inclusive. Empty text also reaches this
                // message, and checking it first keeps int.Parse from seeing an empty string.
                AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_OUT_OF_RANGE, ConstantAI.LSTG01_MSG_STARTUP_MASK_TIME, 0, 360));
                return false;
            }
            //Check the range of business end break time.
            if (string.IsNullOrEmpty(shutDownMaskTimeTxt.Text) || int.Parse(shutDownMaskTimeTxt.Text) < 0 || int.Parse(shutDownMaskTimeTxt.Text) > 360)
            {
                // Shutdown mask time has the same range, 0 to 360 inclusive.
                AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_OUT_OF_RANGE, ConstantAI.LSTG01_MSG_SHUTDOWN_MASK_TIME, 0, 360));
                return false;
            }
            //Check the range of cross shift time.
            if (string.IsNullOrEmpty(shiftTimeTxt.Text) || int.Parse(shiftTimeTxt.Text) < -60 || int.Parse(shiftTimeTxt.Text) > 60)
            {
                // Shift time may be negative and must lie from -60 to 60 inclusive; for example,
                // -61 and 61 are both rejected.
                AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_OUT_OF_RANGE, ConstantAI.LSTG01_MSG_SHIFT_TIME, -60, 60));
                return false;
            }

            //Check the range of En threshold. 
            if (eneThshValueTxt.Enabled)
            {
                // The energy threshold is checked only while its text box is enabled, and empty
                // text is allowed here.
                if (!string.IsNullOrEmpty(eneThshValueTxt.Text))
                {
                    decimal result_value;
                    if (decimal.TryParse(eneThshValueTxt.Text, out result_value))
                    {
                        // The accepted range is 0 to 999999999999.999 inclusive. Text that fails
                        // decimal.TryParse gets the same out-of-range message as a value outside
                        // the range.
                        if (result_value < 0m || result_value > 999999999999.999m)
                        {
                            AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_OUT_OF_RANGE, ConstantAI.LSTG01_MSG_ENE_THSH, 0m, 999999999999.999m));
                            return false;
                        }
                    }
                    else
                    {
                        AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_OUT_OF_RANGE, ConstantAI.LSTG01_MSG_ENE_THSH, 0m, 999999999999.999m));
                        return false;
                    }
                }
            }

            //Check the range of Utilization threshold.
            if (utilThshValueTxt.Enabled)
            {
                // The utilization threshold follows the same rules as the energy threshold: it is
                // checked only when enabled, empty text is allowed, and the range is the same.
                if (!string.IsNullOrEmpty(utilThshValueTxt.Text))
                {
                    decimal result_value;
                    if (decimal.TryParse(utilThshValueTxt.Text, out result_value))
                    {
                        if (result_value < 0m || result_value > 999999999999.999m)
                        {
                            AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_OUT_OF_RANGE, ConstantAI.LSTG01_MSG_UTIL_THSH, 0m, 999999999999.999m));
                            return false;
                        }

                    }
                    else
                    {
                        AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_OUT_OF_RANGE, ConstantAI.LSTG01_MSG_UTIL_THSH, 0m, 999999999999.999m));
                        return false;
                    }

                }
            }

            //Check the range of holiday productive number.
            if (!string.IsNullOrEmpty(holidayPrdcNumTxt.Text))
            {
                double result_value;
                // The holiday production number is optional and is parsed as a double. Both
                // unparseable text and values outside 0 to HOLIDAY_PRDC_NUM_MAX inclusive show the
                // same message.
                if (double.TryParse(holidayPrdcNumTxt.Text, out result_value))
                {
                    if (result_value < 0d || result_value > HOLIDAY_PRDC_NUM_MAX)
                    {
                        AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_OUT_OF_RANGE, ConstantAI.LSTG01_MSG_HOLIDAY_PRDCT_NUM, 0d, HOLIDAY_PRDC_NUM_MAX));
                        return false;
                    }
                }
                else
                {
                    AppUtils.ShowMessageOK(string.Format(ConstantAI.LSTG01_MSG_OUT_OF_RANGE, ConstantAI.LSTG01_MSG_HOLIDAY_PRDCT_NUM, 0d, HOLIDAY_PRDC_NUM_MAX));
                    return false;
                }
            }
            // Reaching this line means every check above passed.
            return true;
        }

        /// <summary>
        /// This is the progress callback for deletion. It queues UpadateProgressWaitPanel on the
        /// control's thread without waiting, so the caller is not blocked while the UI updates.
        /// </summary>
        private void DeleteProgressReport(object currentObj, object allObj)
        {
            this.BeginInvoke(new ProgressReport(UpadateProgressWaitPanel),
                currentObj,
                allObj);
        }

        private void UpadateProgressWaitPanel(object currentValue, object maxValue)
        {
            // Both values arrive as objects and are turned into ints via ToString and int.Parse.
            // Each one must therefore print as an integer, for example a boxed 3 becomes "3" and
            // then 3.
            AppUtils.ChangeProgressWaitPanel(
                this, int.Parse(currentValue.ToString()),
                int.Parse(maxValue.ToString()),
                ConstantAI.SETTINGDIAGNOSIS_DELETE_DATA_MESSAGE);
        }
        #region Check taskC delete complete
        /// <summary>
        /// Receives the result of the line deletion task.
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <param name="result"></param>
        /// <param name="resultObject"></param>
        private void DeleteLineObserver(TaskInfo taskInfo, int result, object resultObject)
        {
            ///Check rec FIN from taskC
            if (taskInfo.TaskName == "DeleteLineInfo" && LineDeleteState == 2)
            {
                // LineDeleteState is overwritten only while it equals 2 and the result comes from
                // the "DeleteLineInfo" task. Results from other tasks are ignored. For example, if
                // the state is 2 and the result is 0, the state becomes 0, and any later callback
                // is ignored unless the new state is again 2.
                LineDeleteState = result;
            }
        }
        #endregion

        #region BeginInvoke UI
        /// <summary>
        /// Show line info
        /// </summary>
        /// <param name="table"></param>
        private void UpdateLineInfoTablePageData(string table)
        {
            // This queues UpdateLineInfoPageData on the control's thread with the given table
            // string and returns at once, without waiting for the refresh to finish.
            this.BeginInvoke(new updateTableDelegate(UpdateLineInfoPageData), table);
        }
        #endregion
    }
}

/*
 * Computes per-line baselines and thresholds for the energy loss diagnosis, reading and writing
 * the diagnosis SQLite database. WaitPowerCompute walks the lines in _lineInfoList and their
 * target months. Where energy_data lacks a wait or utility-on power, it derives the value from
 * seven sampled days of the previous month in el_day_data, or else from up to seven work days held
 * in _energylossDateInfo, and then updates or inserts the energy_data row. GetPattern maps one
 * day's stored status code for a line to the pattern "A", "B" or "CD".
 * DeteriorationLocationExtract turns evaluation values and a configured threshold type into a
 * threshold, which replaces the matching last_thsh_data row. StartDate and EndDate bound the
 * fallback days and the stored periods, and ExtractType tags each stored threshold.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using EdgeApp.Cause;
using EdgeApp.Common;
using EdgeApp.EnergylossExtract;
using EdgeApp.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Contracts;
using System.Linq;
using static EdgeApp.Common.Constant;

namespace EdgeApp.EnergylossExtract
{
    /// <summary>
    /// 省エネドクター診断　省エネロス抽出処理
    /// </summary>
    public partial class EnergylossExtract
    {
        #region 待機時電力量,稼働時電力量算出

        /// <summary>
        /// 待機時電力量算出
        /// </summary>
        /// <returns></returns>
        private bool WaitPowerCompute()
        {
            // Returns false at the first failed query or write, which stops the remaining lines
            // and months; returns true once every target month of every line has been handled.
            string strMsg = null;
            strMsg = "■■■待機時電力量算出 開始 | （{0}）";
            DateTime dtmNow = DateTime.Now;
            Console.WriteLine(string.Format(strMsg, dtmNow.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // Each target entry is a month string that is matched against energy_data.date_time
            // and is also parsed with Convert.ToDateTime, so it must be a parseable date.
            foreach (LineInfo lineInfo in _lineInfoList)
            {
                List<string> dtYear = _targetDateYearMonthList[lineInfo.Id];

                foreach (string targetDate in dtYear)
                {
                    // The two flags record which values are missing and must be computed; values
                    // already stored are kept as they are.
                    bool IsWaitPower = false;
                    bool IsUtilOnPower = false;

                    //待機時電力量
                    double? CalWaitPower = null;
                    //稼働時電力量
                    double? CalUtilOnPower = null;

                    // Reads the existing energy_data row for this line and month to see which of
                    // its values are still NULL.
                    DataTable dtTask = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT line_id						
                                                , date_time						
                                                , wait_power						
                                                , util_on_power						
                                                , stop_power_thsh						
                                                , utiloff_power_thsh						
                                                FROM energy_data						
                                                WHERE  line_id = ? AND date_time = ? ", lineInfo.Id, targetDate);

                    // A null table means the query failed, and the whole run ends with false.
                    if (dtTask == null)
                    {
                        return false;
                    }
                    else if (dtTask.Rows.Count == 0)
                    {
                        // With no row yet, both values are computed, even for a line without a
                        // UtilId, so the INSERT below fills both columns.
                        IsWaitPower = true;
                        IsUtilOnPower = true;
                    }
                    else
                    {
                        IsWaitPower = dtTask.Rows[0]["wait_power"] == DBNull.Value;
                        // Utility-on power counts as missing only for lines that have a UtilId;
                        // for other lines an existing row never triggers its recomputation.
                        IsUtilOnPower = lineInfo.UtilId.HasValue && dtTask.Rows[0]["util_on_power"] == DBNull.Value ? true : false;
                    }

                    // When neither value is missing the month is skipped, so stored values are
                    // never overwritten.
                    if (IsWaitPower || IsUtilOnPower)
                    {
                        // Samples come from the month before the target. A target in month M
                        // yields days 16, 18, 20, 22, 24, 26 and 28 of month M−1, each quoted as a
                        // SQL literal for the IN list.
                        dtmNow = Convert.ToDateTime(targetDate);
                        dtmNow = dtmNow.AddMonths(-1);
                        string strTargetYeartMonth = dtmNow.ToString(TIME_FORMAT_YYYYMM);
                        List<string> strYearMonthList = new List<string>();
                        strYearMonthList.Add(string.Format("'{0}-16'", strTargetYeartMonth));
                        strYearMonthList.Add(string.Format("'{0}-18'", strTargetYeartMonth));
                        strYearMonthList.Add(string.Format("'{0}-20'", strTargetYeartMonth));
                        strYearMonthList.Add(string.Format("'{0}-22'", strTargetYeartMonth));
                        strYearMonthList.Add(string.Format("'{0}-24'", strTargetYeartMonth));
                        strYearMonthList.Add(string.Format("'{0}-26'", strTargetYeartMonth));
                        strYearMonthList.Add(string.Format("'{0}-28'", strTargetYeartMonth));

                        // For lines with a PId, days whose prdct_num is at or below
                        // HolidayPrdctNum are left out of both queries; other lines use every
                        // sampled day that exists.
                        string strHolidayPrdct = lineInfo.PId.HasValue ? string.Format(" AND prdct_num>{0}", lineInfo.HolidayPrdctNum) : "";

                        //待機時電力量が算出か、稼働時電力量が算出必要
                        string strSql = string.Format(@"SELECT 		
                                                                        COUNT(1) AS count,									
                                                                        MIN(min_power) AS min_power, 
                                                                        MIN(util_min_power) AS util_min_power,
                                                                        SUM(wait_minutes) AS wait_minutes,
                                                                        SUM(work_minutes) AS work_minutes
                                                                    FROM el_day_data		
                                                                    WHERE date_time IN ({0}) AND line_id = ? {1}", string.Join(",", strYearMonthList), strHolidayPrdct);

                        // This aggregate supplies the number of sampled days found and the wait
                        // and work minute totals used as denominators below.
                        DataTable dt = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(strSql, lineInfo.Id);

                        // If at least one sampled day exists, the values come from el_day_data.
                        // Otherwise, including when the aggregate query failed, the fallback
                        // branch uses in-memory daily data.
                        if (dt != null && dt.Rows.Count > 0 && dt.Rows[0].Field<long>("count") > 0)
                        {
                            // Per-day columns are read separately so SumValue can total them by
                            // column index: 0 util_on_power, 1 util_on_time, 3 wait_power, 4
                            // work_power.
                            strSql = string.Format(@"SELECT 	
                                                                        util_on_power,
                                                                        util_on_time,
                                                                        util_work_power,
                                                                        wait_power,
                                                                        work_power
                                                                    FROM el_day_data		
                                                                    WHERE date_time IN ({0}) AND line_id = ? {1}", string.Join(",", strYearMonthList), strHolidayPrdct);
                            DataTable dtLine = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(strSql, lineInfo.Id);

                            if (IsWaitPower)
                            {
                                // Each energy sum is clamped by CheckOverFlow, and a null sum
                                // counts as zero.
                                double dblWorkPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(dtLine, 4) ?? 0);
                                double dblWaitPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(dtLine, 3) ?? 0);
                                // A NULL SUM, which happens if every matching wait_minutes or
                                // work_minutes value is NULL, is read as zero.
                                long lngWorkMinutes = dt.Rows[0].Field<long?>("work_minutes") ?? 0;
                                long lngWaitMinutes = dt.Rows[0].Field<long?>("wait_minutes") ?? 0;

                                // PId lines divide wait energy by wait minutes only, while other
                                // lines average over wait and work time together. Example: wait
                                // 100 over 50 minutes and work 500 over 150 minutes give 100/50 =
                                // 2 with a PId, and (500+100)/(150+50) = 3 without.
                                if (lineInfo.PId.HasValue)
                                {
                                    // A zero denominator leaves CalWaitPower null, and that null
                                    // is later written to the database as NULL.
                                    if (lngWaitMinutes != 0)
                                        CalWaitPower = dblWaitPower / lngWaitMinutes;
                                }
                                else if (lngWorkMinutes + lngWaitMinutes != 0)
                                {
                                    CalWaitPower = DiagnosisUtils.Add(dblWorkPower, dblWaitPower) / (lngWorkMinutes + lngWaitMinutes);
                                }
                                // The quotient is clamped again; a null result stays null.
                                CalWaitPower = CalWaitPower.HasValue ? DiagnosisUtils.CheckOverFlow(CalWaitPower.Value) : CalWaitPower;
                            }

                            if (IsUtilOnPower)
                            {
                                // Utility-on power is the summed column 0 divided by the summed
                                // util_on_time, computed the same way for both PId cases. Example:
                                // 120 over 40 gives 3. A zero total time leaves the value null.
                                double dblUtilWorkPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(dtLine, 0) ?? 0);
                                double dblUtilOnTime = DiagnosisUtils.SumValue(dtLine, 1) ?? 0;

                                if (lineInfo.PId.HasValue)
                                {
                                    if (dblUtilOnTime != 0)
                                        CalUtilOnPower = dblUtilWorkPower / dblUtilOnTime;
                                }
                                else
                                {
                                    if (dblUtilOnTime != 0)
                                        CalUtilOnPower = dblUtilWorkPower / dblUtilOnTime;
                                }
                                CalUtilOnPower = CalUtilOnPower.HasValue ? DiagnosisUtils.CheckOverFlow(CalUtilOnPower.Value) : CalUtilOnPower;
                            }
                        }
                        else
                        {
                            // Fallback: accumulates per-day results from _energylossDateInfo over
                            // the dates that GetTargetDateList returns for this target, with the
                            // same PId and non-PId split as above.
                            double totalCalWaitPower = 0;
                            double totalCalUtilOnPower = 0;
                            int totalDiffMinutes = 0;
                            double dblTotalUtilOtime = 0;
                            int intCnt = 0;

                            // A date is skipped if it falls outside StartDate..EndDate, has no
                            // daily data, or is not a work day; only accepted days raise intCnt.
                            List<DateTime> targetDateList = GetTargetDateList(Convert.ToDateTime(targetDate));

                            foreach (DateTime taretDate in targetDateList)
                            {
                                // 対象期間前の日付の場合
                                if (StartDate > taretDate)
                                    continue;

                                // 対象期間後の日付の場合
                                if (taretDate > EndDate)
                                    continue;

                                string strDay = taretDate.ToString(TIME_FORMAT_YYYYMMDD);

                                EnergylossData1Day dto = _energylossDateInfo.GetEnergylossData1Day(strDay, lineInfo.Id);

                                if (dto != null && dto.IsWorkDay)
                                {
                                    //みなし稼働の場合
                                    if (lineInfo.PId.HasValue)
                                    {
                                        // PId lines sum only wait energy and wait minutes, while
                                        // other lines sum wait plus work. Utility-on energy and
                                        // time are summed the same way for both.
                                        totalCalWaitPower = DiagnosisUtils.Add(totalCalWaitPower, dto.CalWaitPower);
                                        totalDiffMinutes += dto.CalWaitMinutes;
                                        totalCalUtilOnPower = DiagnosisUtils.Add(totalCalUtilOnPower, dto.UtilOnPower);
                                        dblTotalUtilOtime += dto.UtilOnTime;
                                    }
                                    else
                                    {
                                        totalCalWaitPower = DiagnosisUtils.Add(totalCalWaitPower, DiagnosisUtils.Add(dto.CalWaitPower, dto.CalWorkPower));
                                        totalDiffMinutes += (dto.CalWaitMinutes + dto.CalWorkMinutes);
                                        totalCalUtilOnPower = DiagnosisUtils.Add(totalCalUtilOnPower, dto.UtilOnPower);
                                        dblTotalUtilOtime += dto.UtilOnTime;
                                    }
                                    intCnt++;
                                }

                                // The loop stops once seven work days are collected; if the list
                                // runs out first, fewer days are used.
                                if (intCnt >= 7)
                                    break;
                            }

                            // With no accepted day, or a zero denominator, the value stays null.
                            // Example: three work days totalling 90 energy over 45 minutes give
                            // 90/45 = 2.
                            if (intCnt >= 1)
                            {
                                if (IsWaitPower && totalDiffMinutes != 0)
                                {
                                    CalWaitPower = totalCalWaitPower / totalDiffMinutes;
                                    CalWaitPower = DiagnosisUtils.CheckOverFlow(CalWaitPower.Value);
                                }

                                if (IsUtilOnPower && dblTotalUtilOtime != 0)
                                {
                                    CalUtilOnPower = totalCalUtilOnPower / dblTotalUtilOtime;
                                    CalUtilOnPower = DiagnosisUtils.CheckOverFlow(CalUtilOnPower.Value);
                                }
                            }
                        }

                        // energy_data is read again to choose between UPDATE and INSERT for this
                        // month.
                        DataTable dtResult = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT line_id						
                                                , date_time						
                                                , wait_power						
                                                , util_on_power						
                                                , stop_power_thsh						
                                                , utiloff_power_thsh						
                                                FROM energy_data						
                                                WHERE  line_id = ? AND date_time = ? ", lineInfo.Id, targetDate);

                        // If the first aggregate query or this re-read failed, the run ends with
                        // false and nothing is written for this month.
                        if (dt == null || dtResult == null)
                        {
                            return false;
                        }
                        else if (dtResult.Rows.Count > 0)
                        {
                            //Update
                            int intResult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"UPDATE energy_data 					
                                                SET   wait_power = ?						
                                                     ,util_on_power = ?						
                                                     WHERE  line_id = ? AND date_time = ? ",
                                 IsWaitPower ? (object)CalWaitPower : dtResult.Rows[0]["wait_power"],
                                 IsUtilOnPower || !lineInfo.UtilId.HasValue ? (object)CalUtilOnPower : dtResult.Rows[0]["util_on_power"],
                                 lineInfo.Id, targetDate);

                            // The UPDATE writes a computed value only where one was missing and
                            // writes back the stored value otherwise. For a line without a UtilId,
                            // util_on_power receives CalUtilOnPower, which is null there because
                            // IsUtilOnPower is false. A result of -1 is treated as failure.
                            if (intResult == -1)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            //Insert
                            int intResult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"INSERT INTO  energy_data (					
                                                                              line_id						
                                                                             ,date_time						
                                                                             ,wait_power						
                                                                             ,util_on_power)						
                                                     VALUES(?,?,?,?) ", lineInfo.Id, targetDate, CalWaitPower, CalUtilOnPower);

                            // The INSERT supplies only the two computed values, either of which
                            // may be NULL; the threshold columns get no value here. A result of -1
                            // ends the run with false.
                            if (intResult == -1)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            // Logs the end time once every line and month has been processed without failure.
            strMsg = "■■■待機時電力量算出 終了 | （{0}）";
            dtmNow = DateTime.Now;
            Console.WriteLine(string.Format(strMsg, dtmNow.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            return true;
        }

        #endregion 待機時電力量,稼働時電力量算出

        #region　パターン抽出

        /// <summary>
        /// パターン抽出
        /// </summary>
        /// <param name="targetDate">日付</param>
        /// <param name="iLineId">設備Id</param>
        /// <returns></returns>
        private string GetPattern(DateTime targetDate, int iLineId)
        {
            // Returns "A" for a failed query, a missing row, an empty, NULL, "0" or "3" status,
            // and any status not listed below. Status "2" gives "B" and status "1" gives "CD".
            string strMsg = null;

            strMsg = String.Format("■■■★処理パターン抽出(設備ID:{0}) 開始 | （{1}）", iLineId.ToString(), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
            Console.WriteLine(strMsg);

            // Each line has its own status column, named state_ plus the Id zero-padded to three
            // digits. For example, Id 7 reads state_007 for the requested day.
            string strSql = string.Format(@"SELECT state_{0}	
                                                     FROM   energyloss_status_data
                                                     WHERE  date_time = ?  ", iLineId.ToString().PadLeft(3, '0'));

            DataTable dt = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(strSql, targetDate.ToString(TIME_FORMAT_YYYYMMDD));

            if (dt == null)
            {
                strMsg = String.Format("■■■★処理パターン抽出 終了 処理パターンＡ(ＤＢアクセスエラー) | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                Console.WriteLine(strMsg);
                return "A";
            }

            if (dt.Rows.Count == 0)
            {
                strMsg = String.Format("■■■★処理パターン抽出 終了 処理パターンＡ(データ無) | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                Console.WriteLine(strMsg);
                return "A";
            }

            // The cell is converted to a string first, so a DBNull becomes an empty string and
            // falls into pattern A.
            object obj = dt.Rows[0][0].ToString();

            if (string.IsNullOrEmpty(obj.ToString()) || "0".Equals(obj.ToString()) || "3".Equals(obj.ToString()))
            {
                strMsg = String.Format("■■■★処理パターン抽出 終了 処理パターンＡ | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                Console.WriteLine(strMsg);
                return "A";
            }
            else if ("2".Equals(obj.ToString()))
            {
                strMsg = String.Format("■■■★処理パターン抽出 終了 処理パターンＢ | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                Console.WriteLine(strMsg);
                return "B";
            }
            else if ("1".Equals(obj.ToString()))
            {
                strMsg = String.Format("■■■★処理パターン抽出 終了 処理パターンＣＤ | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                Console.WriteLine(strMsg);
                return "CD";
            }

            strMsg = String.Format("■■■★　処理パターン抽出 終了 処理パターンＡ(該当無) | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
            Console.WriteLine(strMsg);
            return "A";
        }

        #endregion

        /// <summary>
        /// (ℌ)悪化箇所抽出
        /// </summary>
        /// <param name="lineInfoList">設備情報リスト</param>
        /// <returns>0：成功、-1：エラー</returns>
        public int DeteriorationLocationExtract(List<LineInfo> lineInfoList)
        {
            // Returns -1 only when an INSERT into last_thsh_data fails, and 0 otherwise; failed
            // SELECTs just leave the threshold null.
            Console.WriteLine(String.Format("■■■(チ) 悪化箇所抽出 開始| （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            foreach (LineInfo lineInfo in lineInfoList)
            {
                // Runs once per FIVE_POINTS value, casting it to ViewPoint to get that view
                // point's evaluation window from StartDate and EndDate.
                foreach (int viewPoint in Enum.GetValues(typeof(FIVE_POINTS)))
                {
                    // strSql stays empty for any value that has no case below.
                    string strSql = "";
                    //表示対象オペレーターコード
                    int evStyle = 0;
                    DateTime dtmFrom = default(DateTime);
                    DateTime dtmTo = default(DateTime);
                    DiagnosisUtils util = new DiagnosisUtils();
                    Tuple<DateTime, DateTime> evaluationPeriod = util.GetEvaluationPeriod((EdgeApp.ConstDBData.ViewPoint)viewPoint, StartDate, EndDate);
                    dtmFrom = evaluationPeriod.Item1;
                    dtmTo = evaluationPeriod.Item2;

                    switch (viewPoint)
                    {
                        // The four start-up and shut-down view points read event rows inside the
                        // evaluation window at minute precision, and pass evStyle 0 to the
                        // percentile calculation.
                        case (int)EnergylossExtract.FIVE_POINTS.VIEW_SETTING_START_UP:
                            evStyle = 0;
                            strSql = String.Format(@"SELECT 
	                                                        strftime('%Y/%m/%d %H:%M', date_time) as dateTime,
	                                                        evaluation_value as evaluationValue  
                                                        from el_startup_data
                                                        where line_id= {0}
	                                                        and date_time >= '{1}'
	                                                        and date_time <= '{2}' ORDER BY {3};"
                                    , lineInfo.Id, dtmFrom.ToString("yyyy-MM-dd HH:mm"), dtmTo.ToString("yyyy-MM-dd HH:mm"), "evaluationValue");
                            break;
                        case (int)EnergylossExtract.FIVE_POINTS.VIEW_SETTING_SHUT_DOWN:
                            evStyle = 0;
                            strSql = String.Format(@"SELECT 
	                                                            strftime('%Y/%m/%d %H:%M', date_time) as dateTime,
	                                                            evaluation_value as evaluationValue 
                                                            from el_shutdown_data
                                                            where line_id= {0}
	                                                            and date_time >= '{1}'
	                                                            and date_time <= '{2}' ORDER BY {3};"
                                    , lineInfo.Id, dtmFrom.ToString("yyyy-MM-dd HH:mm"), dtmTo.ToString("yyyy-MM-dd HH:mm"), "evaluationValue");
                            break;
                        case (int)EnergylossExtract.FIVE_POINTS.VIEW_SETTING_UTIL_START_UP:
                            evStyle = 0;
                            strSql = String.Format(@"SELECT 
	                                                            strftime('%Y/%m/%d %H:%M', date_time) as dateTime,
	                                                            evaluation_value as evaluationValue  
                                                            from el_util_startup_data
                                                            where line_id= {0}
	                                                            and date_time >= '{1}'
	                                                            and date_time <= '{2}' ORDER BY {3};"
                                    , lineInfo.Id, dtmFrom.ToString("yyyy-MM-dd HH:mm"), dtmTo.ToString("yyyy-MM-dd HH:mm"), "evaluationValue");
                            break;
                        case (int)EnergylossExtract.FIVE_POINTS.VIEW_SETTING_UTIL_SHUT_UP:
                            evStyle = 0;
                            strSql = String.Format(@"SELECT 
	                                                                strftime('%Y/%m/%d %H:%M', date_time) as dateTime,
	                                                                evaluation_value as evaluationValue 
                                                                from el_util_shutdown_data
                                                                where line_id= {0}
	                                                                and date_time >= '{1}'
	                                                                and date_time <= '{2}' ORDER BY {3};"
                                    , lineInfo.Id, dtmFrom.ToString("yyyy-MM-dd HH:mm"), dtmTo.ToString("yyyy-MM-dd HH:mm"), "evaluationValue");
                            break;
                        // The on-rate and specific-consumption view points read daily values over
                        // StartDate..EndDate instead of the evaluation window and skip NULL
                        // values; their evStyle of 1 or 5 is passed to calcPercentile.
                        case (int)EnergylossExtract.FIVE_POINTS.VIEW_SETTING_ONRATE:
                            evStyle = 1;
                            strSql = String.Format(@"SELECT 
	                                                  strftime('%Y/%m/%d', date_time) as dateTime,
                                                      evaluation_value_onrate as evaluationValue
                                                    from el_day_data
                                                    where line_id= {0}
                                                    and date_time >= '{1}'
                                                    and date_time <= '{2}' and evaluationValue is not null ORDER BY {3};"
                                    , lineInfo.Id, StartDate.ToString("yyyy-MM-dd"), EndDate.ToString("yyyy-MM-dd"), "evaluationValue");
                            break;
                        case (int)EnergylossExtract.FIVE_POINTS.VIEW_SETTING_SPCON:
                            evStyle = 5;
                            strSql = String.Format(@"SELECT 
	                                                strftime('%Y/%m/%d', date_time) as dateTime,
	                                                evaluation_value_spcon as evaluationValue
                                                from el_day_data
                                                where line_id= {0}
	                                                and date_time >= '{1}'
	                                                and date_time <= '{2}' and evaluationValue is not null ORDER BY {3};"
                                    , lineInfo.Id, StartDate.ToString("yyyy-MM-dd"), EndDate.ToString("yyyy-MM-dd"), "evaluationValue");
                            break;
                        default:
                            break;
                    }

                    // Every query sorts its rows by evaluation value before they reach the
                    // percentile calculation.
                    DataTable dt = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(strSql);

                    // strLastThsh stays null when there are no evaluation rows or no threshold
                    // setting, and that null is still stored below.
                    string strLastThsh = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The threshold type and the manual value come from the settings database,
                        // keyed by line and view point; only the first row is used.
                        DataTable threshDt = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(String.Format(@"SELECT
                                                    deterioration_id as deteriorationId,-- 悪化箇所閾値種別
                                                    thsh -- 閾値
                                                    from deterioration_thsh_info
                                                    where line_id = {0}
                                                    and ev_id = {1}", lineInfo.Id, viewPoint));

                        if (threshDt != null && threshDt.Rows.Count > 0)
                        {
                            // The type is read as a 16-bit integer and compared with
                            // DETERIORATION_TYPE. For MANUAL, the stored thsh read on the next
                            // line remains the result.
                            int deteriorationId = Convert.ToInt16(threshDt.Rows[0]["deteriorationId"]);
                            strLastThsh = Convert.ToString(threshDt.Rows[0]["thsh"]);

                            decimal decThsh = default(decimal);
                            // The automatic types map to a percentile level: strict 0.5, standard
                            // 0.6 and loosen 0.7.
                            switch ((DETERIORATION_TYPE)deteriorationId)
                            {
                                case DETERIORATION_TYPE.AUTO_STRICT:
                                    decThsh = 0.5m;
                                    break;
                                case DETERIORATION_TYPE.AUTO_STANDARDD:
                                    if (viewPoint == 5)
                                    {
                                        decThsh = 0.6m;
                                    }
                                    else
                                    {
                                        decThsh = 0.6m;
                                    }
                                    break;
                                case DETERIORATION_TYPE.AUTO_LOOSEN:
                                    if (viewPoint == 5)
                                    {
                                        decThsh = 0.7m;
                                    }
                                    else
                                    {
                                        decThsh = 0.7m;
                                    }
                                    break;
                                case DETERIORATION_TYPE.MANUAL:
                                    break;
                            }
                            // For automatic types the threshold is recomputed from the sorted
                            // evaluation rows at that level, replacing the stored thsh.
                            if (deteriorationId == (int)(DETERIORATION_TYPE.AUTO_STRICT)
                              || deteriorationId == (int)(DETERIORATION_TYPE.AUTO_STANDARDD)
                              || deteriorationId == (int)(DETERIORATION_TYPE.AUTO_LOOSEN))
                            {
                                strLastThsh = Convert.ToString(
                                Cause.CauseDiagnosis.calcPercentile(
                                    dt.AsEnumerable().ToList(),
                                    "evaluationValue",
                                    decThsh, evStyle));
                            }
                        }
                    }

                    // Replaces the earlier threshold for this line, view point and ExtractType by
                    // deleting the old row before inserting the new one.
                    int intResult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"DELETE from last_thsh_data 
                                                    where line_id = ? 
                                                      and ev_type = ?
                                                      and manual_flg = ?", lineInfo.Id, viewPoint, (int)ExtractType);

                    // If the DELETE fails, the insert is skipped and the loop moves on to the next
                    // view point without an error result.
                    if (intResult != -1)
                    {
                        // The new row records StartDate and EndDate as its original period,
                        // together with the threshold, which may be null.
                        intResult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"insert into 
	                                                last_thsh_data(line_id,
	                                                ev_type,
	                                                manual_flg,
	                                                original_from_date,
	                                                original_to_date,
	                                                last_thsh)
                                                VALUES(?,?,?,?,?,?)", lineInfo.Id, viewPoint, (int)ExtractType,
                             StartDate.ToString("yyyy-MM-dd"), EndDate.ToString("yyyy-MM-dd"), strLastThsh);

                        if (intResult == -1)
                        {
                            return -1;
                        }
                    }
                }
            }

            // Logs the end time after every line and view point has been handled.
            Console.WriteLine(String.Format("■■■(チ) 悪化箇所抽出 終了| （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            return 0;
        }
    }
}

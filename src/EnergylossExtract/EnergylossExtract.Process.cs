/*
 * Derives per-line stop-power and utility-off power thresholds for each collected month, stores
 * them in energy_data and passes them to _energylossDateInfo through AddThsh. It also runs one
 * day's energy-loss extraction for one line. EnergyThshAutoCompute walks _lineInfoList against
 * _targetDateYearMonthList. It first samples the previous month's el_day_data. When that yields
 * nothing usable, it rebuilds one-minute data for up to seven work days of the target month
 * through GetTargetDateList and CollectionReplacement. EnergylossExtractProcess reads the line's
 * status column in energyloss_status_data to pick pattern A, B, C or D. For C and D it clears the
 * day's earlier results with deletePreviousCalculateData before estimation and table writes, and
 * it finally records the pattern in _energylossDateInfo.Data1DayDict. In both of those methods a
 * failed query, load or checked write returns false at once, and rows written by earlier
 * iterations stay in place.
 */
using EdgeApp.Common;
using EdgeApp.Models;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;

namespace EdgeApp.EnergylossExtract
{
    /// <summary>
    /// エネルギーロス抽出
    /// </summary>
    public partial class EnergylossExtract
    {
        #region メソッド
        /// <summary>
        /// 電力量自動閾値算出
        /// </summary>
        /// <returns></returns>
        private bool EnergyThshAutoCompute()
        {
            // Runs over every line and each of its target months. A false return means one query,
            // update, insert or collection load failed, and thresholds for the lines and months
            // handled before that point are already stored.
            Console.WriteLine(String.Format("■■■電力量自動閾値算出 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            
            foreach (var lineInfo in _lineInfoList)
            {
                //閾値が手動入力のみの場合は対象外
                if (lineInfo.EneThsh == (int)DataSegmentEnum.MANUALVALUE && (lineInfo.UtilId == null || lineInfo.UtilThsh == (int)DataSegmentEnum.MANUALVALUE))
                {
                    // Energy is set by hand and the utility threshold is either absent or set by
                    // hand, so nothing is computed for any month of this line and AddThsh is never
                    // called for it.
                    continue;
                }

                //収集日付累積クラスが保持している年月日を処理する。
                foreach (var targetDate in _targetDateYearMonthList[lineInfo.Id])
                {
                    //自動計算フラグ
                    bool isEneautoupdate = false;
                    // The two flags decide independently which threshold is recomputed. A
                    // threshold whose flag stays false keeps the value already stored in
                    // energy_data, or null when a new row is inserted.
                    bool isUtilautoupdate = false;
                    //電力量閾値
                    double? eneThsh = null;
                    //ユーティリティ電力量閾値
                    double? utilThsh = null;
                    //DBから対象エネルギーロスデータ取得
                    var dtEnegyData = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                                @"SELECT line_id							
                                                , date_time							
                                                , wait_power							
                                                , util_on_power							
                                                , stop_power_thsh							
                                                , utiloff_power_thsh							
                                                FROM energy_data							
                                                WHERE  line_id = ? AND date_time = ? ", new Object[] { lineInfo.Id, targetDate });
                    //エラーの場合
                    if (dtEnegyData == null)
                    {
                        // A null table means the query failed and the whole run stops. An empty
                        // table is not an error; it only means no row exists yet for this line and
                        // month.
                        return false;
                    }

                    //エネルギーロスデータがNULLの場合は、自動計算
                    if (dtEnegyData.Rows.Count == 0)
                    {
                        // With no stored row, each threshold is computed whenever the line asks
                        // for automatic values. With a stored row (the else branch), an automatic
                        // threshold is recomputed only while its stored column is null, so this
                        // method does not replace a value already written.
                        isEneautoupdate = lineInfo.EneThsh == (int)DataSegmentEnum.AUTOVALUE;
                        // A line with no UtilId never gets a utility threshold, whatever UtilThsh
                        // says.
                        isUtilautoupdate = lineInfo.UtilId == null ? false : lineInfo.UtilThsh == (int)DataSegmentEnum.AUTOVALUE;
                    }
                    else
                    {
                        //閾値が自動計算の場合、かつエネルギーロスデータの閾値がNULLの場合
                        isEneautoupdate = lineInfo.EneThsh == (int)DataSegmentEnum.AUTOVALUE && (dtEnegyData.Rows[0].Field<double?>("stop_power_thsh") == null);
                        //閾値が自動計算の場合、かつエネルギーロスデータのユーティリティ閾値が NULL の場合
                        isUtilautoupdate = lineInfo.UtilThsh == (int)DataSegmentEnum.AUTOVALUE && (lineInfo.UtilId == null ? false : (dtEnegyData.Rows[0].Field<double?>("utiloff_power_thsh") == null));
                    }
                    //自動計算フラグが成立した場合
                    if (isEneautoupdate || isUtilautoupdate)
                    {
                        // The month string is parsed and stepped back one month, so the sampled
                        // days come from the month before the target: for target month M, the
                        // samples are days 16 to 28 of M−1.
                        DateTime targetUJDateYearMonth = Convert.ToDateTime(targetDate);
                        //1カ月前を取得
                        targetUJDateYearMonth = targetUJDateYearMonth.AddMonths(-1);
                        // Seven quoted literals are spliced straight into the IN clause of both
                        // el_day_data queries below: days 16, 18, 20, 22, 24, 26 and 28 of the
                        // previous month. Only rows whose date_time equals one of these strings
                        // are counted.
                        var targetYmdList = new List<string>();
                        string time = targetUJDateYearMonth.ToString(Constant.TIME_FORMAT_YYYYMM);
                        //日付
                        //16日
                        targetYmdList.Add(String.Format("'{0}-16'", time));
                        //18日
                        targetYmdList.Add(String.Format("'{0}-18'", time));
                        //20日
                        targetYmdList.Add(String.Format("'{0}-20'", time));
                        //22日
                        targetYmdList.Add(String.Format("'{0}-22'", time));
                        //24日
                        targetYmdList.Add(String.Format("'{0}-24'", time));
                        //26日
                        targetYmdList.Add(String.Format("'{0}-26'", time));
                        //28日
                        targetYmdList.Add(String.Format("'{0}-28'", time));

                        //第1停止点が存在しているかを確認する
                        string whereStrTmp = lineInfo.PId == null ? "" : string.Format(" AND prdct_num>{0}", lineInfo.HolidayPrdctNum);
                        //エネルギーロス一日単位に対象年月の第一停止点情報を取得
                        var lineDayQuerySql = String.Format(@"SELECT 		
                                                                        COUNT(1) AS count,								
                                                                        MIN(min_power) AS min_power, 
                                                                        MIN(util_min_power) AS util_min_power,
                                                                        SUM(wait_minutes) AS wait_minutes,
                                                                        SUM(work_minutes) AS work_minutes
                                                                    FROM el_day_data		
                                                                    WHERE date_time IN ({0}) AND line_id = ? {1}",
                                                                    string.Join(",", targetYmdList), whereStrTmp);
                        // The aggregate returns one row: the number of matching sample days, their
                        // lowest min_power and util_min_power, and the summed wait and work
                        // minutes. When PId is set, whereStrTmp also drops days whose prdct_num is
                        // not above HolidayPrdctNum; without PId every sample day counts.
                        var dtLineDayData = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(lineDayQuerySql, new Object[] { lineInfo.Id });
                        //エラー判定用
                        bool isError = false;

                        // The sampled path is used only when the query succeeded and at least one
                        // sample day matched. Otherwise isError sends control to the fallback,
                        // which rebuilds data from the target month's collected data.
                        if (dtLineDayData != null && dtLineDayData.Rows.Count > 0 && dtLineDayData.Rows[0].Field<Int64>("count") > 0)
                        {
                            //第1停止点情報が正常取得できた場合は、


                            //エネルギーロス一日単位情報を取得
                            lineDayQuerySql = String.Format(@"SELECT 	
                                                                        util_on_power,
                                                                        util_on_time,
                                                                        util_work_power,
                                                                        wait_power,
                                                                        work_power
                                                                    FROM el_day_data		
                                                                    WHERE date_time IN ({0}) AND line_id = ? {1}",
                                                                    string.Join(",", targetYmdList), whereStrTmp);
                            // Uses the same sample days and filter, now returning one row per day.
                            // The columns are read by position below: index 2 is util_work_power
                            // and index 4 is work_power, so reordering this SELECT changes which
                            // column gets summed.
                            var dtLineData = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(lineDayQuerySql, new Object[] { lineInfo.Id });
                            // Total work minutes over the sampled days is the divisor of both
                            // averages. A null sum counts as 0, and zero minutes sends control to
                            // the fallback instead of dividing.
                            long workMinutes = dtLineDayData.Rows[0].Field<Int64?>("work_minutes") ?? 0;
                            if (workMinutes != 0)
                            {
                                //閾値自動設定が指定されている場合
                                if (isEneautoupdate)
                                {
                                    var eneTotalPower = DiagnosisUtils.SumValue(dtLineData, 4);
                                    // Average power per work minute is the summed work_power,
                                    // first passed through CheckOverFlow, divided by workMinutes.
                                    var eneAve = DiagnosisUtils.CheckOverFlow(eneTotalPower ?? 0) / workMinutes;
                                    var eneMinPower = dtLineDayData.Rows[0].Field<double>("min_power");
                                    // The sampled minimum weighs four times as much as the
                                    // average: 0.2 × average + 0.8 × minimum. E.g. work_power
                                    // summing to 12000 over 600 minutes gives an average of 20;
                                    // with min_power 5 the threshold is 0.2 × 20 + 0.8 × 5 = 8.
                                    eneThsh = eneAve * 0.2 + eneMinPower * 0.8;
                                    //閾値の小数点以下桁数
                                    int pointDigit = 2;
                                    // Decimal places come from EnePoint when it is valid in the DB
                                    // and set, otherwise 2. With AwayFromZero, 8.125 rounded to 2
                                    // places becomes 8.13 rather than 8.12.
                                    if (lineInfo.EnePoint.isValidInDB && lineInfo.EnePoint.DecimalPoint != null)
                                    {
                                        pointDigit = (int)lineInfo.EnePoint.DecimalPoint;
                                    }
                                    //    四捨五入…MidpointRounding.AwayFromZero
                                    eneThsh = Math.Round(eneThsh.Value, pointDigit, MidpointRounding.AwayFromZero);

                                    //オーバーフローチェック
                                    eneThsh = DiagnosisUtils.CheckOverFlow(eneThsh.Value);
                                }
                                //ユーティリティ閾値自動設定が指定されている場合
                                if (isUtilautoupdate)
                                {
                                    // Utility counterpart: sums column 2 (util_work_power) and
                                    // takes util_min_power. It shares the same workMinutes divisor
                                    // and the same 0.2/0.8 weighting, with decimal places taken
                                    // from UtilPoint.
                                    var utilTotalPower = DiagnosisUtils.SumValue(dtLineData, 2);
                                    var utilAve = DiagnosisUtils.CheckOverFlow(utilTotalPower ?? 0) / workMinutes;
                                    var utilMinPower = dtLineDayData.Rows[0].Field<double>("util_min_power");
                                    int pointDigit = 2;
                                    if (lineInfo.UtilPoint.isValidInDB && lineInfo.UtilPoint.DecimalPoint != null)
                                    {
                                        pointDigit = (int)lineInfo.UtilPoint.DecimalPoint;
                                    }
                                    utilThsh = utilAve * 0.2 + utilMinPower * 0.8;
                                    //    四捨五入…MidpointRounding.AwayFromZero
                                    utilThsh = Math.Round(utilThsh.Value, pointDigit, MidpointRounding.AwayFromZero);

                                    //オーバーフローチェック
                                    utilThsh = DiagnosisUtils.CheckOverFlow(utilThsh.Value);
                                }
                            }
                            else
                            {
                                //エラー
                                isError = true;
                            }
                        }
                        else
                        {
                            //エラー
                            isError = true;
                        }
                        //前月の第一停止点情報を取得失敗合は閾値を再取得する
                        if (isError)
                        {
                            // Fallback accumulators: total work power and total utility work
                            // power, total work minutes, running minima of the real one-minute
                            // energy and utility readings, and the number of work days used.
                            double waitpower = 0;
                            double utilwaitpower = 0;
                            double worKPower = 0;
                            double utilworKPower = 0;
                            double workMinutes = 0;
                            double? eneThshTemp = null;
                            double? utilThshTemp = null;
                            int countTmp = 0;

                            // Walks every calendar day of the target month itself, not the
                            // previous month, in date order. Days before StartDate are skipped.
                            // The loop ends at the first day past EndDate, or once seven work days
                            // have been used.
                            foreach (var date in GetTargetDateList(Convert.ToDateTime(targetDate)))
                            {
                                //エンド超過
                                if (date > this.EndDate)
                                {
                                    break;
                                }
                                if (date >= this.StartDate && date <= this.EndDate)
                                {
                                    EnergylossDataInfo el = new EnergylossDataInfo();
                                    // Each day's collected data is loaded into a fresh
                                    // EnergylossDataInfo. A load error aborts the whole
                                    // computation with false, while a day whose collection did not
                                    // succeed or lacks one-minute data is just skipped through
                                    // CollectionReplacement.
                                    EnergylossCollectionDataInfo collectionData = new EnergylossCollectionDataInfo(date);
                                    if (collectionData.IsError)
                                    {
                                        return false;
                                    }
                                    ////収集データの置き換え
                                    if (CollectionReplacement(el, collectionData, lineInfo))
                                    {
                                        ////処理年月日
                                        string targetDay = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
                                        ////エネルギーロスデータ取得
                                        var energyLossData1Day = el.GetEnergylossData1Day(targetDay, lineInfo.Id);
                                        // Only days reported as work days contribute. A missing
                                        // day record or a non-work day adds nothing and does not
                                        // count toward the seven.
                                        if (energyLossData1Day != null && energyLossData1Day.IsWorkDay)
                                        {
                                            // waitpower and utilwaitpower receive the day's
                                            // WorkPower and UtilWorkPower, which are then added
                                            // into the running totals through DiagnosisUtils.Add.
                                            waitpower = energyLossData1Day.WorkPower;
                                            utilwaitpower = energyLossData1Day.UtilWorkPower;
                                            var iWorkMinutes = energyLossData1Day.WorkMinutes;
                                            workMinutes += iWorkMinutes;
                                            //合計
                                            worKPower = DiagnosisUtils.Add(worKPower, waitpower);
                                            utilworKPower = DiagnosisUtils.Add(utilworKPower, utilwaitpower);

                                            //日単位の１分単位情報取得
                                            var data1MinutesDict = el.GetData1MinDictByDateLineId(targetDay, lineInfo.Id);
                                            // A missing minute dictionary becomes an empty list.
                                            // For an empty list, Min over nullable values gives
                                            // null instead of throwing, so such a day leaves the
                                            // running minima unchanged.
                                            List<EnergylossData1Min> data1MinutesList = data1MinutesDict == null ? new List<EnergylossData1Min>() : data1MinutesDict.Values.ToList();
                                            //実績値がnull以外の最小値
                                            var minEneRealPower = data1MinutesList.Where(x => x.RealEneValue != null)
                                                .Min(x => x.RealEneValue);
                                            var minUtilRealPower = data1MinutesList.Where(x => x.RealUtilValue != null)
                                                .Min(x => x.RealUtilValue);

                                            // The first non-null day minimum seeds the running
                                            // minimum, and later days replace it only when lower.
                                            // E.g. day minima 7.5, null and 6.2 leave 7.5, then
                                            // 7.5, then 6.2.
                                            eneThshTemp = eneThshTemp ?? minEneRealPower;
                                            utilThshTemp = utilThshTemp ?? minUtilRealPower;
                                            if (minEneRealPower < eneThshTemp && minEneRealPower != null && eneThshTemp != null)
                                            {
                                                eneThshTemp = minEneRealPower;
                                            }

                                            if (minUtilRealPower < utilThshTemp && minUtilRealPower != null && utilThshTemp != null)
                                            {
                                                utilThshTemp = minUtilRealPower;
                                            }

                                            // Counts work days only, so non-work days never bring
                                            // the seven-day limit closer.
                                            countTmp++;
                                        }
                                    }

                                    //稼働日を7日取得したら終了
                                    if (countTmp >= 7)
                                    {
                                        break;
                                    }
                                }
                            }
                            //電力量自動閾値算出
                            if (isEneautoupdate)
                            {
                                // Needs at least one work day and nonzero minutes. Otherwise
                                // eneThsh stays null, and that null is what the update or insert
                                // below writes for the energy threshold.
                                if (countTmp >= 1 && workMinutes != 0)
                                {
                                    //浮動オーバーフロー対応
                                    worKPower = DiagnosisUtils.CheckOverFlow(worKPower);
                                    // Same 0.2/0.8 weighting as the sampled path, but the minimum
                                    // here is the lowest real one-minute reading rather than
                                    // el_day_data.min_power.
                                    double eneAve = worKPower / workMinutes;
                                    double eneMinPower = (double)eneThshTemp;
                                    eneThsh = eneAve * 0.2 + eneMinPower * 0.8;
                                    //閾値の小数点以下桁数
                                    int pointDigit = 2;
                                    if (lineInfo.EnePoint.isValidInDB && lineInfo.EnePoint.DecimalPoint != null)
                                    {
                                        pointDigit = (int)lineInfo.EnePoint.DecimalPoint;
                                    }
                                    //    四捨五入…MidpointRounding.AwayFromZero
                                    eneThsh = Math.Round(eneThsh.Value, pointDigit, MidpointRounding.AwayFromZero);

                                    //オーバーフローチェック
                                    eneThsh = DiagnosisUtils.CheckOverFlow(eneThsh.Value);
                                }
                            }


                            //ユーティリティ電力量自動閾値算出
                            if (isUtilautoupdate)
                            {
                                // Utility counterpart of the fallback formula. It uses the utility
                                // work power total, the shared workMinutes, the lowest real
                                // utility reading, and UtilPoint for decimal places.
                                if (countTmp >= 1 && workMinutes != 0)
                                {
                                    //浮動オーバーフロー対応
                                    utilworKPower = DiagnosisUtils.CheckOverFlow(utilworKPower);

                                    double utilAve = utilworKPower / workMinutes;
                                    double utilMinPower = (double)utilThshTemp;
                                    utilThsh = utilAve * 0.2 + utilMinPower * 0.8;
                                    //閾値の小数点以下桁数
                                    int pointDigit = 2;
                                    if (lineInfo.UtilPoint.isValidInDB && lineInfo.UtilPoint.DecimalPoint != null)
                                    {
                                        pointDigit = (int)lineInfo.UtilPoint.DecimalPoint;
                                    }
                                    //四捨五入…MidpointRounding.AwayFromZero
                                    utilThsh = Math.Round(utilThsh.Value, pointDigit, MidpointRounding.AwayFromZero);
                                    //オーバーフローチェック
                                    utilThsh = DiagnosisUtils.CheckOverFlow(utilThsh.Value);
                                }
                            }

                        }
                        //エネルギーロスデータが未存在の場合は、新規
                        var dtEnegyData2 = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                                    @"SELECT line_id							
                                                , date_time							
                                                , wait_power							
                                                , util_on_power							
                                                , stop_power_thsh							
                                                , utiloff_power_thsh							
                                                FROM energy_data							
                                                WHERE  line_id = ? AND date_time = ? ", new Object[] { lineInfo.Id, targetDate });
                        //エラーの場合
                        if (dtLineDayData == null)
                        {
                            return false;
                        }
                        // Re-reads energy_data so a row is updated when present and inserted
                        // otherwise. On update, a threshold not recomputed keeps its stored value.
                        if (dtEnegyData2.Rows.Count > 0)
                        {
                            if (!isEneautoupdate)
                            {
                                eneThsh = dtEnegyData2.Rows[0].Field<double?>("stop_power_thsh");
                            }
                            if (!isUtilautoupdate)
                            {
                                utilThsh = dtEnegyData2.Rows[0].Field<double?>("utiloff_power_thsh");
                            }
                            //更新
                            if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"UPDATE energy_data 						
                                                SET   stop_power_thsh = ?							
                                                     ,utiloff_power_thsh = ?							
                                                     WHERE  line_id = ? AND date_time = ? ", new Object[] { eneThsh, utilThsh, lineInfo.Id, targetDate }) == -1)
                            {
                                // A -1 from ExecuteNonQuery marks a failed statement. The run
                                // stops with this month's thresholds unsaved and not passed to
                                // AddThsh.
                                return false;
                            }
                        }
                        else
                        {
                            //新規
                            if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"INSERT INTO  energy_data (							
                                                                              line_id							
                                                                             ,date_time							
                                                                             ,stop_power_thsh							
                                                                             ,utiloff_power_thsh)							
                                                     VALUES(?,?,?,?) ", new Object[] { lineInfo.Id, targetDate, eneThsh, utilThsh }) == -1)
                            {
                                // The insert carries only the key and the two thresholds;
                                // wait_power and util_on_power are not set here.
                                return false;
                            }
                        }

                        //表示用に更新
                        _energylossDateInfo.AddThsh(targetDate, lineInfo.Id,eneThsh,utilThsh);
                    }
                    // Thresholds an earlier run stored are handed on too: GetThsh reads only what was added here.
                    else if (dtEnegyData.Rows.Count > 0)
                    {
                        _energylossDateInfo.AddThsh(targetDate, lineInfo.Id, dtEnegyData.Rows[0].Field<double?>("stop_power_thsh"), dtEnegyData.Rows[0].Field<double?>("utiloff_power_thsh"));
                    }


                }
            }
            Console.WriteLine(String.Format("■■■電力量自動閾値算出 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            // Reached only after every line and month was handled without a failed query, write or
            // collection load.
            return true;
        }

        /// <summary>
        /// 指定年月の全ての日付を取得する
        /// </summary>
        /// <param name="targetYearMonth">指定年月</param>
        /// <returns></returns>
        private List<DateTime> GetTargetDateList(DateTime targetYearMonth)
        {
            // Only the Year and Month of the argument matter. The list starts at day 1 and grows
            // until AddDays rolls into the next month, so a 30-day month yields 30 entries and a
            // leap-year February yields 29.
            var ret = new List<DateTime>();

            for (var value = new DateTime(targetYearMonth.Year, targetYearMonth.Month, 1);
                value.Month == targetYearMonth.Month; value = value.AddDays(1))
            {
                ret.Add(value);
            }

            return ret;
        }

        /// <summary>
        /// 収集データ置き換え
        /// </summary>
        /// <param name="energyLossData">エネルギーロスデータ</param>
        /// <param name="collectionData">収集データ毎収集日エネルギーロスデータ</param>
        /// <param name="lineInfo">ライン情報</param>
        /// <returns></returns>
        private bool CollectionReplacement(EnergylossDataInfo energyLossData, EnergylossCollectionDataInfo collectionData, LineInfo lineInfo)
        {
            ////収集成功時
            if (!collectionData.IsSuccess)
            {
                // Collection did not succeed: nothing is replaced, and the caller skips the day.
                return false;
            }

            ///エネルギーロス１分単位情報置き換え元の第一収集日からのデータが置換()
            bool hasData1Min = energyLossData.CheckData1Min(collectionData, lineInfo);

            ///収集データをエネルギーロス１分単位情報に補正置き換える
            if (!hasData1Min)
            {
                // CheckData1Min decides whether usable one-minute data exists; without it, no
                // conversion is attempted.
                return false;
            }

            //エネルギーデータを1分単位データに変換する
            energyLossData.DataConvert1Min(collectionData, lineInfo, hasData1Min);

            // Reached only after DataConvert1Min has filled energyLossData, whose day and
            // one-minute data the caller then reads.
            return true;
        }
        
        /// <summary>
        /// エネルギーロス抽出処理
        /// </summary>
        /// <param name="lineInfo">ライン情報</param>
        /// <returns></returns>
        private bool EnergylossExtractProcess(DateTime targetDate, LineInfo lineInfo)
        {
            // Picks one pattern for this line and day and runs that pattern's steps. False means
            // lineInfo was null, the status query failed, or a checked table write failed; in each
            // of those cases no pattern is recorded in Data1DayDict.
            Console.WriteLine(String.Format("■■■エネルギーロス抽出 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            //パターンA〜D
            string Pattern = "";

            if (lineInfo == null)
            {
                return false;
            }

            // 対象年月日時点での対象ラインのエネルギーロス抽出ステータスを取得
            var selectEnelossSql = string.Format(@"SELECT state_{0}	
                                                     FROM   energyloss_status_data
                                                     WHERE  date_time = ?  ", lineInfo.Id.ToString().PadLeft(3, '0'));

            // The status column is chosen per line by padding the Id to three digits; Id 7 reads
            // state_007 in the row for the target date.
            var elossStateDt = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(selectEnelossSql, new Object[] { targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) });
            if (elossStateDt == null)
            {
                return false;
            }

            // No status row for the date is treated the same as status 0, 3 or empty: pattern A.
            if (elossStateDt.Rows.Count == 0)
            {
                //パターンA
                Pattern = "A";
            }
            else
            {
                //エネルギーロス抽出ステータス取得
                string elossState = elossStateDt.Rows[0][0].ToString();

                // Status mapping: empty, 0 or 3 gives A; 2 gives B; 1 gives D on a work day and C
                // on a non-work day. Status 1 without a day record in _energylossDateInfo, or any
                // other value, leaves Pattern empty. An empty pattern runs the A branch below and
                // is recorded as empty.
                if (string.IsNullOrEmpty(elossState.ToString()) || "0".Equals(elossState.ToString()) || "3".Equals(elossState.ToString()))
                {
                    //パターンA
                    Pattern = "A";
                }
                else if ("2".Equals(elossState.ToString()))
                {
                    //パターンB
                    Pattern = "B";
                }
                else if ("1".Equals(elossState.ToString()))
                {
                    //一日単位取得
                    EnergylossData1Day dayData = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
                    if (dayData != null)
                    {
                        //稼働日・非稼働日判定
                        if (dayData.IsWorkDay)
                        {
                            //パターンD
                            Pattern = "D";
                        }
                        else
                        {
                            //パターンC
                            Pattern = "C";
                        }
                    }
                }
            }

            // Pattern B only copies EL events and per-day loss causes into SQLite. It runs no
            // deletion, estimation or minute-level writes.
            if (Pattern.Equals("B"))
            {
                //ログ記録
                Console.WriteLine("★★★パターンＢ <Start>");

                Console.WriteLine("★★★パターンＢ <End  >");

                //非稼働日＋データなしの場合

                //パターンＢ

                //ELイベント１分単位からSQLite のELイベント１分単位に登録する
                if (!CreateELEvenetDataTable(lineInfo, targetDate))
                {
                    return false;
                }

                //一日単位ロス要因情報からSQLite のロス要因一日単位に登録する
                if (!CreateELDayCauseDataTable(lineInfo, targetDate))
                {
                    return false;
                }
            }
            else if (Pattern.Equals("C"))
            {
                //前回抽出データ削除
                deletePreviousCalculateData(targetDate, lineInfo);

                //ステートレス推定・推定ステートデータ取込
                StateTransitionEstimation(targetDate, lineInfo);

                //一日単位変数情報取得
                _energylossDateInfo.UpdateData1DayInfo(targetDate, lineInfo);
                
                //省エネ観点３（日単位削減候補時間ロス要因抽出１）
                EnergySavingBasic3ViewpointCalculation(targetDate, lineInfo);

                //パターンＣ
                //１日単位、１分単位算出

                //非稼働日かつ電力量データありの場合

                Console.WriteLine("★★★パターンＣ <Start>");

                Console.WriteLine("★★★パターンＣ <End  >");

                //取込データ１日単位からＳＱＬｉｔｅの１日単位データに保存する
                if (!CreateELDayDataTable(lineInfo, targetDate,Pattern))
                {
                    // Pattern is passed so the day table is written for C. A failing write returns
                    // false before the pattern is recorded. Unlike B and D, C writes no EL event
                    // or per-day cause rows.
                    return false;
                }

                //取込データから１分単位データに保存する
                if (!CreateEnelgylossData(lineInfo, targetDate))
                {
                    return false;
                }

                //１分単位からALL／３３工程のSQLite エネルギーロス一日単位情報に登録する
                if (!CreateEnelgylossDataDay(lineInfo.Id, targetDate))
                {
                    // The day aggregate is keyed by line Id alone and built from the one-minute
                    // rows written just above, so it has to come after CreateEnelgylossData.
                    return false;
                }

            }
            else if (Pattern.Equals("D"))
            {

                //前回抽出データ削除
                deletePreviousCalculateData(targetDate, lineInfo);

                //ステートレス推定・推定ステートデータ取込
                StateTransitionEstimation(targetDate, lineInfo);

                //一日単位変数情報取得
                _energylossDateInfo.UpdateData1DayInfo(targetDate, lineInfo);

                //省エネ観点３（日単位削減候補時間ロス要因抽出１）
                EnergySavingBasic3ViewpointCalculation(targetDate, lineInfo);

                //省エネ観点５（日単位削減候補時間ロス要因抽出２）
                EnergySavingEmphasis5ViewpointCalculation(targetDate, lineInfo);

                //パターンＤ
                //１日単位算出

                Console.WriteLine("★★★★★パターンＤ <Start>");

                Console.WriteLine("★★★★★パターンＤ <End  >");

                //ＳＱＬｉｔｅのELイベント１分単位登録
                if (!CreateELEvenetDataTable(lineInfo,targetDate))
                {
                    // Pattern D repeats C's deletion, estimation, day-info refresh and viewpoint
                    // 3, and adds viewpoint 5. It then writes, in this order: EL events, day data,
                    // per-day causes, one-minute data and the day aggregate.
                    return false;
                }

                //取込データ１日単位からＳＱＬｉｔｅの一日単位データに保存する
                if (!CreateELDayDataTable(lineInfo, targetDate,Pattern))
                {
                    return false;
                }

                //一日単位ロス要因情報からELロス要因一日単位に登録する
                if (!CreateELDayCauseDataTable(lineInfo, targetDate))
                {
                    return false;
                }

                //取込データから1分単位データに保存する
                if (!CreateEnelgylossData(lineInfo, targetDate))
                {
                    return false;
                }

                //１分単位からALL／３３工程のSQLite エネルギーロス一日単位情報に登録する
                if (!CreateEnelgylossDataDay(lineInfo.Id, targetDate))
                {
                    return false;
                }
            }
            else
            {
                // Pattern A, or an empty pattern, changes no tables; only the pattern is recorded
                // below.
                Console.WriteLine("★★★★★パターンＡ <Start>");
                //これ以上何も処理無い
                Console.WriteLine("★★★★★パターンＡ <End  >");
            }


            //エネルギーロスデータ情報内の自動・手動の判定のパターン
            String targetDateYmd = targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            // Stores the chosen pattern, possibly empty, on this line's entry for the day in
            // Data1DayDict, looked up by the YYYYMMDD string and then the line Id.
            _energylossDateInfo.Data1DayDict[targetDateYmd][lineInfo.Id].Pattern = Pattern;
            



            Console.WriteLine(String.Format("■■■エネルギーロス抽出 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            return true;
        }

        /// <summary>
        /// 前回データ削除
        /// </summary>
        /// <param name="targetDate">処理対象年月日</param>
        /// <param name="lineInfo">ライン情報</param>
        /// <returns></returns>
        private int deletePreviousCalculateData(DateTime targetDate, LineInfo lineInfo)
        {
            //六時～翌六時
            var sixDayData = DiagnosisUtils.GetTargetPeriod(targetDate, 0, 0).Value;
            // Window bounds come from GetTargetPeriod for the target day and for the day after.
            // Minute-level tables are cleared over that window with both ends inclusive; day-level
            // tables are cleared by the target date alone.
            var sixNextDayData = DiagnosisUtils.GetTargetPeriod(targetDate, 1, 0).Value;

            // The null check runs after the window is computed, so it guards only the deletes.
            if (lineInfo == null)
            {
                return -1;
            }

            var lineId = lineInfo.Id.ToString();

            //エラー判定用
            bool isError = false;

            //ELイベント情報の内容を削除する
            var nDeleteCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                    @"DELETE FROM el_startup_data												
                                                        WHERE  line_id = ? AND date_time >= ? AND date_time <= ? ", new Object[] { lineId, sixDayData.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM), sixNextDayData.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM) });
            // A failed delete only sets isError, so every one of the nine deletes is attempted
            // even after an earlier one fails.
            if (nDeleteCount == -1)
            {
                isError = true;
            }



            //ELイベント情報の内容を削除する
            nDeleteCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                   @"DELETE FROM el_shutdown_data												
                                                        WHERE  line_id = ? AND date_time >= ? AND date_time <= ? ", new Object[] { lineId, sixDayData.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM), sixNextDayData.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM) });
            if (nDeleteCount == -1)
            {
                isError = true;
            }

            //Ｕユーティリティフラグ立ち上がりイベント情報の内容を削除する
            nDeleteCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                   @"DELETE FROM el_util_startup_data												
                                                        WHERE  line_id = ? AND date_time >= ? AND date_time <= ? ", new Object[] { lineId, sixDayData.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM), sixNextDayData.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM) });
            if (nDeleteCount == -1)
            {
                isError = true;
            }


            //Ｕユーティリティフラグ立ち下がりイベント情報の内容を削除する
            nDeleteCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                   @"DELETE FROM el_util_shutdown_data												
                                                        WHERE  line_id = ? AND date_time >= ? AND date_time <= ? ", new Object[] { lineId, sixDayData.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM), sixNextDayData.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM) });
            if (nDeleteCount == -1)
            {
                isError = true;
            }

            //ELエネルギーロス一日単位情報の内容を削除する
            nDeleteCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                   @"DELETE FROM el_day_data												
                                                        WHERE  line_id = ? AND date_time = ? ", new Object[] { lineId, targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) });
            if (nDeleteCount == -1)
            {
                isError = true;
            }

            //ELロス要因一日単位情報の内容を削除する
            nDeleteCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                   @"DELETE FROM el_day_cause_data												
                                                        WHERE  line_id = ? AND date_time = ? ", new Object[] { lineId, targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) });
            if (nDeleteCount == -1)
            {
                isError = true;
            }

            // No line filter here: rows for the date in el_day_cause_data_cmn are removed for all
            // lines, not just this one.
            nDeleteCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                   @"DELETE FROM el_day_cause_data_cmn												

                                                        WHERE  date_time = ? ", new Object[] { targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) });
            if (nDeleteCount == -1)
            {
                isError = true;
            }

            //エネルギーロスデータの内容を削除する
            nDeleteCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                   @"DELETE FROM energyloss_data												
                                                        WHERE  line_id = ? AND date_time >= ? AND date_time <= ? ", new Object[] { lineId, sixDayData.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM), sixNextDayData.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM) });
            if (nDeleteCount == -1)
            {
                isError = true;
            }

            //エネルギーロスデータ１日単位の内容を削除する
            nDeleteCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                   @"DELETE FROM energyloss_data_day												
                                                        WHERE  line_id = ? AND date_time = ? ", new Object[] { lineId, targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) });
            if (nDeleteCount == -1)
            {
                isError = true;
            }

            if (isError)
            {
                return -1;
            }

            // Returns 1 when all nine deletes succeeded, however many rows they removed, and -1 if
            // any failed or lineInfo was null.
            return 1;
        }
        #endregion メソッド
    }
}

/*
 * Shared diagnosis calculations: period boundaries built from the configured day, month and year
 * start settings, timestamps aligned to a collection cycle, null-aware summing, overflow clamping,
 * and the annualized monetary value of an improvement for each viewpoint. ImprovementEffect reads
 * daily energy and line rows from the diagnosis SQLite database and combines them with evaluation
 * values the caller supplies. It then passes its result through CheckOverFlow. GetEvaluationPeriod
 * builds on GetTargetPeriod. Settings are read from the SystemSettings and SystemSettingsDiagnosis
 * singletons on every call, so nothing is cached between calls.
 */
using EdgeApp.Common;
using static EdgeApp.ConstDBData;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using EdgeApp.Models;
using EdgeApp.Main;
using DevExpress.XtraEditors.Controls;
using DevExpress.Spreadsheet;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using static EdgeApp.Common.Constant;

namespace EdgeApp.Common
{
    /// <summary>
    /// Holds no state; every member is static except GetEvaluationPeriod, which needs an instance
    /// even though it reads no instance fields.
    /// </summary>
    public class DiagnosisUtils
    {
        /// <summary>
        /// side側から返される処理データ
        /// </summary>
        public enum E_STATUS_LINE
        {
            /// <summary>
            /// INI is 0, the same value as C_STATUS_INI below.
            /// </summary>
            INI = 0,
            STOP = 1,
            WAIT = 2,
            RUN = 3,
        }

        /// <summary>
        /// side側から返される処理データ
        /// </summary>
        public enum E_STATUS_UTIL
        {
            INI = 0,
            OFF = 1,
            ON = 2,
        }

        /// <summary>
        /// 電力量の異常値とする最大値
        /// </summary>
        public const double OVERFLOW_MAX = 9.99999999999999E+11;
        /// <summary>
        /// 電力量の異常値とする最小値
        /// </summary>
        public const double OVERFLOW_MIN = -9.99999999999999E+11;
        /// <summary>
        /// ラインの状態の初期値
        /// </summary>
        public const int C_STATUS_INI = 0;

        /// <summary>
        /// 日付種別（GetTargetPeriodのdateType）
        /// </summary>
        public enum TargetPeriodType
        {
            /// <summary>
            /// GetTargetPeriod takes these values as a plain int dateType: 0 selects the start, and
            /// any other value selects the end.
            /// </summary>
            TYPE_START = 0,
            TYPE_END = 1,
        }

        /// <summary>
        /// 仕様書通りに、評価期間を変数で受け取る関数
        /// </summary>
        /// <param name="targetDate">評価期間の基準日</param>
        /// <param name="dateType">日付種別Fg（0：開始日、1：終了日）</param>
        /// <param name="shift">ブロック区切日除外処理用</param>
        /// <returns></returns>
        public static DateTime? GetTargetPeriod(DateTime targetDate, int dateType = 0, int shift = 0)
        {
            // Both branches assign result, so the nullable return always holds a value and callers
            // can read .Value directly.
            DateTime? result = null;

            if (dateType == 0)
            {
                // 開始日の設定
                result = new DateTime(targetDate.Year, targetDate.Month, targetDate.Day, SystemSettings.Instance.DayStart, 1, 0);
                // Only a negative shift moves the start; a positive shift is ignored here.
                // Example: DayStart 8 and shift -30 give 07:31 on the target day.
                if (shift < 0)
                {
                    result = result.Value.AddMinutes(shift);
                }
            }
            else
            {
                // 終了日の設定
                DateTime targetDateTimeEn = targetDate.AddDays(+1);
                // The end is DayStart:00 on the next day, so one day's end and the following day's
                // start at DayStart:01 are one minute apart.
                result = new DateTime(targetDateTimeEn.Year, targetDateTimeEn.Month, targetDateTimeEn.Day, SystemSettings.Instance.DayStart, 0, 0);
                // Only a positive shift extends the end. Example: DayStart 8 and shift 45 give
                // 08:45 on the next day.
                if (shift > 0)
                {
                    result = result.Value.AddMinutes(shift);
                }
            }
            return result;
        }


        /// <summary>
        /// ブロック区切日段取時間取得
        /// シフトの最大値、最小値
        /// </summary>
        /// <returns>ブロック区切日段取時間</returns>
        public static Tuple<int, int> GetShiftTime()
        {
            // (0, 0) is returned when the query fails with null, returns no rows, or line_info
            // holds no shift_time values.
            var result = new Tuple<int, int>(0, 0);

            // 設備情報からデータ取得
            DataTable dataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
               query: $"SELECT max(shift_time) AS max_shift_time, min(shift_time) AS min_shift_time FROM line_info",
                values: new object[] { });

            if (dataTable == null)
            {
                return result;
            }

            if (dataTable.Rows.Count > 0)
            {
                // MAX and MIN over zero rows, or over only NULL values, are both NULL, so checking
                // max alone covers min as well.
                if (dataTable.Rows[0]["max_shift_time"] == DBNull.Value)
                {
                    return result;
                }
                // The aggregates come back as long and are narrowed to int.
                var iMax_shiftTime = Convert.ToInt32(dataTable.Rows[0].Field<long>("max_shift_time"));
                var iMin_shiftTime = Convert.ToInt32(dataTable.Rows[0].Field<long>("min_shift_time"));

                // Item1 is the largest shift_time and Item2 is the smallest.
                result = new Tuple<int, int>(iMax_shiftTime, iMin_shiftTime);
            }
            return result;
        }

        /// <summary>
        /// 評価期間の取得
        /// </summary>
        /// <param name="type">着眼点</param>
        /// <param name="startDate">期間開始日</param>
        /// <param name="endDate">期間終了日</param>
        /// <returns>評価期間</returns>
        public Tuple<DateTime, DateTime> GetEvaluationPeriod(ViewPoint type, DateTime startDate, DateTime endDate)
        {
            Tuple<DateTime, DateTime> dateTime;

            //評価期間の始点と終点
            DateTime evaluationStDay = DiagnosisUtils.GetTargetPeriod(startDate, 0, 0).Value;
            DateTime evaluationEnDay = DiagnosisUtils.GetTargetPeriod(endDate, 1, 0).Value;

            // The four emphasis viewpoints keep the exact times from GetTargetPeriod, while every
            // other viewpoint gets date-only bounds. Example: DayStart 8 and end date D give D+1
            // 08:00 for those four and D+1 00:00 otherwise.
            switch (type)
            {
                //改善効果算出
                case (ConstDBData.ViewPoint.EMPHASISPOINT1):
                case (ConstDBData.ViewPoint.EMPHASISPOINT2):
                case (ConstDBData.ViewPoint.EMPHASISPOINT31):
                case (ConstDBData.ViewPoint.EMPHASISPOINT32):
                    dateTime = new Tuple<DateTime, DateTime>(evaluationStDay, evaluationEnDay);
                    break;
                default:
                    dateTime = new Tuple<DateTime, DateTime>(evaluationStDay.Date, evaluationEnDay.Date);
                    break;
            }
            return dateTime;
        }

        /// <summary>
        /// 他の起動子が処理中かどうか確認
        /// </summary>
        public static bool IsExecuteOther()
        {

            // Returns whatever the scheduler reports for these task names; the method adds no
            // logic of its own.
            return Scheduler.Instance.IsExecutingTaskNew("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis", "DashboardUpdate", "DashboardHTML","DataOutput","ReportDaily","ReportMonthly","ReportYearly");
           
        }


        /// <summary>
        /// 稼働日かチェックする
        /// </summary>
        /// <param name="pValue"></param>
        /// <param name="lineInfo"></param>
        /// <returns></returns>
        public static bool isWorkDay(double? pValue, LineInfo lineInfo)
        {
            bool returnValue = false;

            // A line without a PId counts every day as a work day, whatever pValue is.
            if (lineInfo.PId != null)
            {
                // The comparison is strict, and a null pValue never counts. Example: with
                // HolidayPrdctNum 10, a pValue of 10 gives false and 11 gives true.
                if (pValue != null && pValue.Value > lineInfo.HolidayPrdctNum)
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }
            else
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// 電力量計算必要メソッド(オーバーフローチェック)
        /// </summary>
        /// <param name="val">電力量値</param>
        /// <returns>電力量の異常値がある場合、最大値、最小値を返し、ない場合、引数をそのまま返す</returns>
        public static double CheckOverFlow(double val)
        {
            // Values inside the range are returned unchanged. NaN also passes through, because
            // both comparisons are false for it.
            if (val > OVERFLOW_MAX)
            {
                val = OVERFLOW_MAX;
            }
            else if (val < OVERFLOW_MIN)
            {
                val = OVERFLOW_MIN;
            }

            return val;
        }

        /// <summary>
        /// 改善効果、生産金額増減
        /// </summary>
        /// <param name="lineId">ラインID</param>
        /// <param name="standard">着眼点の基準値（改善、原単位ばらつき：改善基準、段取時間、工程能力）</param>
        /// <param name="vp">着眼点</param>
        /// <param name="startDate">期間開始日</param>
        /// <param name="endDate">期間終了日</param>
        /// <param name="lEvaluationValue">対象データのリスト</param>
        /// <param name="targetValue">目標値</param>
        /// <param name="causeEvDate">因子分析日の分析結果テータテーブル</param>
        /// <returns></returns>
        public static double ImprovementEffect(int lineId, ViewPoint vp, double? standard, double targetValue, DateTime startDate, DateTime endDate,
            List<double> lEvaluationValue, List<DataRow> causeEvDate = null)
        {
            // Returns early without touching the database. If only one of the two is null, the
            // branch that needs it throws, and the catch turns that into 0.
            if (lEvaluationValue == null && causeEvDate == null)
            {
                return 0;
            }

            decimal improvementResult = 0;
            // xDay / d scales the period to a year, with d counting both ends. Example: a 30-day
            // period gives 365/30. If d is 0, the division throws and the method returns 0.
            decimal xDay = 365;
            decimal d = endDate.Subtract(startDate).Days + 1;

            try
            {
                //ラインの待ち時間電力量を取得
                DataTable dtElectricityDay = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                    query:
                    $@"SELECT wait_power,util_on_power
                                                            FROM energy_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?",
                    values: new object[] { lineId, startDate.ToString(TIME_FORMAT_YYYYMM), endDate.ToString(TIME_FORMAT_YYYYMM) });

                //待ち時間電力量
                decimal waitPowerPerMonth = 0;
                // Both the energy rows and the averages below use the TIME_FORMAT_YYYYMM bounds.
                // Every averaging divides by the total row count, including rows whose value is
                // NULL.
                if (dtElectricityDay.Rows.Count > 0)
                {
                    // Example: wait_power values 10, NULL and 20 give (10 + 20) / 3 = 10.
                    waitPowerPerMonth = (decimal)dtElectricityDay.Select("wait_power IS NOT NULL").Sum(A => A.Field<double>("wait_power")) / dtElectricityDay.Rows.Count;
                }

                //稼働時のユーティリティ単位電力量合計
                decimal utilityUnitPower = 0;
                if (dtElectricityDay.Rows.Count > 0)
                {
                    // Uses the same averaging as wait_power, but over util_on_power.
                    utilityUnitPower = (decimal)dtElectricityDay.Select("util_on_power IS NOT NULL").Sum(A => A.Field<double>("util_on_power")) / dtElectricityDay.Rows.Count;
                }

                // These four viewpoints value the summed excess of each day over the target.
                if (vp == ConstDBData.ViewPoint.EMPHASISPOINT1 || vp == ConstDBData.ViewPoint.EMPHASISPOINT2
                    || vp == ConstDBData.ViewPoint.EMPHASISPOINT31 || vp == ConstDBData.ViewPoint.EMPHASISPOINT32)
                {
                    var operand = new decimal(0);
                    foreach (var item in lEvaluationValue)
                    {
                        // If standard is null, this lifted comparison is false for every item, so
                        // nothing is counted and the result is 0.
                        if (item >= standard)
                        {
                            // Each qualifying day adds its excess over the target value, which can
                            // be negative when the item sits below the target.
                            operand = operand + (decimal)item - (decimal)targetValue;
                        }
                    }
                    improvementResult = operand;

                    if (vp == ConstDBData.ViewPoint.EMPHASISPOINT1 || vp == ConstDBData.ViewPoint.EMPHASISPOINT2)
                    {
                        // Example: items 5 and 3, standard 4 and target 2 leave an excess of 3.
                        // With a wait power of 10, d of 30 and a unit price of 20, the result is 3
                        // × 10 × 365/30 × 20 = 7300.
                        improvementResult = improvementResult * waitPowerPerMonth * (xDay / d) * SystemSettingsDiagnosis.Instance.ElectricityUnitPrice;
                    }
                    else
                    {
                        // EMPHASISPOINT31 and EMPHASISPOINT32 use the average utility-on power
                        // instead of the wait power.
                        improvementResult = improvementResult * utilityUnitPower * (xDay / d) * SystemSettingsDiagnosis.Instance.ElectricityUnitPrice;
                    }

                    // Rounds to whole units, with halves rounded away from zero: 2.5 becomes 3 and
                    // -2.5 becomes -3.
                    improvementResult = Math.Round(improvementResult, 0, MidpointRounding.AwayFromZero);

                }
                else if (vp == ConstDBData.ViewPoint.EMPHASISPOINT4)
                {
                    //段取時間
                    decimal totalPrepareTime = 0;

                    // On the list path, the evaluation value at index i is paired with row i of
                    // el_day_data.
                    if (lEvaluationValue != null)
                    {
                        // The rows are ordered by date and limited to days with an
                        // evaluation_value_onrate. The caller's list must therefore match these
                        // rows in count and order; a list longer than the result throws, and the
                        // method returns 0.
                        DataTable dtElDay = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                            query:
                                $@"SELECT wait_minutes,
                                                            work_minutes
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            AND evaluation_value_onrate IS NOT NULL
                                                            ORDER BY date_time",
                            values: new object[] { lineId, startDate.ToString(TIME_FORMAT_YYYYMMDD), endDate.ToString(TIME_FORMAT_YYYYMMDD) });

                        //段取時間改善後※段取時間(分)＝－(目標値/1-(目標値))×稼働時間(分)＋待ち時間(分)
                        for (int i = 0; i < lEvaluationValue.Count; i++)
                        {
                            var item = lEvaluationValue[i];
                            // If standard is null, no day qualifies and totalPrepareTime stays 0.
                            if (item >= standard)
                            {
                                decimal workTime = 0;
                                decimal waitTime = 0;
                                if (dtElDay.Rows[i]["work_minutes"] != DBNull.Value)
                                {
                                    workTime = (decimal)dtElDay.Rows[i].Field<long>("work_minutes");
                                }

                                if (dtElDay.Rows[i]["wait_minutes"] != DBNull.Value)
                                {
                                    waitTime = (decimal)dtElDay.Rows[i].Field<long>("wait_minutes");
                                }
                                // Each qualifying day adds -(t/(100-t)) × work + wait. Example: t
                                // 20, work 400 and wait 150 give -(20/80) × 400 + 150 = 50. A NULL
                                // minutes column counts as 0.
                                totalPrepareTime = totalPrepareTime + (0 - (decimal)targetValue / (100 - (decimal)targetValue)) * workTime + waitTime;
                            }
                        }
                    }
                    else
                    {
                        // On the causeEvDate path, each row carries its own evaluation_value,
                        // work_minutes and wait_minutes, so no extra query is needed. A null
                        // standard passed through Convert.ToDecimal becomes 0 here.
                        for (int i = 0; i < causeEvDate.Count; i++)
                        {
                            // A day without an evaluation value (no working or idle minutes) is
                            // not above the standard and adds nothing.
                            if (causeEvDate[i]["evaluation_value"] != DBNull.Value && Convert.ToDecimal(causeEvDate[i]["evaluation_value"]) >= Convert.ToDecimal(standard))
                            {
                                decimal workTime = 0;
                                decimal waitTime = 0;
                                if (causeEvDate[i]["work_minutes"] != DBNull.Value)
                                {
                                    workTime = (decimal)causeEvDate[i].Field<long>("work_minutes");
                                }
                                if (causeEvDate[i]["wait_minutes"] != DBNull.Value)
                                {
                                    waitTime = (decimal)causeEvDate[i].Field<long>("wait_minutes");
                                }
                                // Uses the same formula as the list path. A targetValue of exactly
                                // 100 divides by zero, and the method returns 0.
                                totalPrepareTime = totalPrepareTime + (0 - (decimal)targetValue / (100 - (decimal)targetValue)) * workTime + waitTime;
                            }
                        }
                    }

                    // The total minutes are valued with the average wait power, scaled to a year
                    // and priced.
                    improvementResult = totalPrepareTime * waitPowerPerMonth * (xDay / d) * SystemSettingsDiagnosis.Instance.ElectricityUnitPrice;
                    improvementResult = Math.Round(improvementResult, 0, MidpointRounding.AwayFromZero);
                }
                else if (vp == ConstDBData.ViewPoint.EMPHASISPOINT5)
                {
                    // Accumulates, over the qualifying days, the excess over the target weighted
                    // by that day's product count.
                    decimal workDay = 0;

                    if (lEvaluationValue != null)
                    {

                        // Here the rows are limited to days with an evaluation_value_spcon,
                        // ordered by date and paired with the list by index.
                        DataTable dtElDay = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                             query:
                                 $@"SELECT prdct_num
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            AND evaluation_value_spcon IS NOT NULL
                                                            ORDER BY date_time",
                             values: new object[] { lineId, startDate.ToString(TIME_FORMAT_YYYYMMDD), endDate.ToString(TIME_FORMAT_YYYYMMDD) });

                        for (int i = 0; i < lEvaluationValue.Count; i++)
                        {
                            var item = lEvaluationValue[i];
                            if (item >= standard)
                            {
                                if (dtElDay.Rows[i]["prdct_num"] != DBNull.Value)
                                {
                                    // Example: item 1.5, target 1.2 and prdct_num 100 add 0.3 ×
                                    // 100 = 30.
                                    workDay = workDay + ((decimal)item - (decimal)targetValue) * (decimal)dtElDay.Rows[i].Field<double>("prdct_num");
                                }
                                else
                                {
                                    // A day with a NULL product count adds nothing.
                                    workDay = workDay + ((decimal)item - (decimal)targetValue) * 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < causeEvDate.Count; i++)
                        {
                            // A NULL evaluation_value is treated as 0.0. It still counts when
                            // standard is 0 or below, and then adds (0 - target) × prdct_num.
                            var evVal = 0.0;
                            if (causeEvDate[i]["evaluation_value"] != DBNull.Value)
                                evVal = Convert.ToDouble(causeEvDate[i]["evaluation_value"]);
                            // If standard is null, this comparison is false and the row is
                            // skipped.
                            if (evVal >= standard)
                            {
                                if (causeEvDate[i]["prdct_num"] != DBNull.Value)
                                {
                                    workDay = workDay + ((decimal)evVal - (decimal)targetValue) * (decimal)causeEvDate[i].Field<double>("prdct_num");
                                }
                                else
                                {
                                    workDay = workDay + ((decimal)evVal - (decimal)targetValue) * 0;
                                }
                            }
                        }
                    }
                    // Unlike the other emphasis viewpoints, no power factor is applied; only the
                    // yearly scale and the unit price are.
                    improvementResult = workDay * (xDay / d) * SystemSettingsDiagnosis.Instance.ElectricityUnitPrice;
                    improvementResult = Math.Round(improvementResult, 0, MidpointRounding.AwayFromZero);
                }
                else if (vp == ConstDBData.ViewPoint.BASICPOINT1 || vp == ConstDBData.ViewPoint.BASICPOINT2
                    || vp == ConstDBData.ViewPoint.BASICPOINT31 || vp == ConstDBData.ViewPoint.BASICPOINT32)
                {
                    //基本情報にて使用
                    improvementResult = improvementResult + (decimal)lEvaluationValue.Sum();
                    // The basic viewpoints return the plain rounded sum of the list, without
                    // yearly scaling or price. A null list throws here, and the method returns 0.
                    improvementResult = Math.Round(improvementResult, 0, MidpointRounding.AwayFromZero);
                }
            }
            catch
            {
                // Any exception from the queries, the index pairing or the arithmetic makes the
                // whole result 0 rather than a partial sum.
                return 0;
            }

            //異常値チェック。異常値の場合最大、最小値を返す
            return CheckOverFlow(Convert.ToDouble(improvementResult));
        }

        /// <summary>
        /// 入力時刻より、指定周期時刻を返します。
        /// </summary>
        /// <param name="actionDate">入力時刻</param>
        /// <param name="cycle">周期</param>
        /// <returns></returns>
        public static DateTime GetCycleDateTime(DateTime actionDate, int cycle)
        {
            // Seconds and smaller parts are ignored for the rounding and dropped from every
            // rounded result.
            var hour = actionDate.Hour;
            var minute = actionDate.Minute;

            // A cycle of 0 passes this check and then divides by zero below; the settings offer
            // only 15, 30 and 60, and the extraction steps its loop by this same cycle.
            if (cycle < 0 || cycle > 60)
            {
                // A cycle outside 0 to 60 returns the input unchanged, including its seconds.
                return actionDate;
            }

            // Rounds the minute up to the next cycle boundary. Example: cycle 15 and minute 7 give
            // ceil(0.47) = 1, which becomes minute 15; minute 45 stays 45.
            int divResult = (int)Math.Ceiling(minute * 1.0 / cycle);

            // 0の場合
            if (divResult == 0)
            {
                // Minute 0 maps to the top of the same hour, so 10:00:30 becomes 10:00:00.
                return new DateTime(actionDate.Year, actionDate.Month, actionDate.Day, actionDate.Hour, 0, 0);
            }

            // 上限を超える場合（境界が59分を超える。60を割り切れない周期でも次の正時とする）
            if (divResult > 59 / cycle)
            {
                // Example: cycle 15 and minute 46 give 4, which is above 59/15 = 3, so 10:46
                // becomes 11:00. With cycle 60, every minute above 0 rolls over to the next hour.
                var targetDateTimeEn = actionDate.AddHours(+1);
                return new DateTime(targetDateTimeEn.Year, targetDateTimeEn.Month, targetDateTimeEn.Day, targetDateTimeEn.Hour, 0, 0);
            }

            // それ以外の場合
            return new DateTime(actionDate.Year, actionDate.Month, actionDate.Day, actionDate.Hour, divResult * cycle, 0);
        }

        /// <summary>
        /// データ集計
        /// </summary>
        /// <param name="dt">集計対象データ</param>
        /// <param name="pointIndex">データ項目INDEX</param>
        /// <returns>期間指定の集計</returns>
        public static double? SumValue(DataTable dt, int pointIndex)
        {
            // Stays null when the table is empty or every value in the column is NULL, so callers
            // can tell "no data" apart from a sum of 0.
            double? returnValue = null;

            StringBuilder whereParam = new StringBuilder();
            foreach (DataRow data in dt.Rows)
            {
                // INTEGER columns (util_on_time) come back as long, so the value is converted rather than cast
                double? value = data.IsNull(pointIndex) ? (double?)null : Convert.ToDouble(data[pointIndex]);
                // pointIndex is a column ordinal; NULL cells are skipped rather than added as
                // zero.
                if (value.HasValue)
                {
                    if (whereParam.Length > 0)
                    {
                        whereParam.Append(" + ");
                    }
                    else
                    {
                        // The first value is prefixed with a 0.0 term, and later values are joined
                        // with " + ".
                        whereParam.Append("0.0 + ");
                    }

                    whereParam.Append(value);
                }
            }

            if (whereParam.Length > 0)
            {
                DataTable dt1 = new DataTable();
                // Evaluates the built expression with DataTable.Compute. Example: 1.5, NULL and 2
                // build "0.0 + 1.5 + 2", which evaluates to 3.5.
                object objret = dt1.Compute(whereParam.ToString(), "");
                // The computed object is converted to double by parsing its string form.
                returnValue = double.Parse(objret.ToString());
            }

            return returnValue;
        }

        /// <summary>
        /// 入力日時から集計開始および終了日時を算出します。
        /// </summary>
        /// <param name="counterDate">入力時刻</param>
        /// <param name="collectStart">集計開始日時</param>
        /// <param name="collectEnd">集計終了日時</param>
        public static void CalcCounterTermMonth(DateTime counterDate, out DateTime collectStart, out DateTime collectEnd)
        {
            // 月開始の設定が月終了の設定を上回っていた場合、月跨ぎがあるのでそのフラグ
            int bridge = 0;

            // A start day after the end day means the period ends in the following month.
            if (SystemSettings.Instance.MonthStart > SystemSettings.Instance.MonthEnd)
            {
                bridge = 1;
            }

            // When the period bridges months, this is the first of the next month; otherwise it is
            // the first of the counter month.
            var nextMonth = new DateTime(counterDate.Year, counterDate.Month, 1).AddMonths(bridge);

            //集計開始日時
            if (SystemSettings.Instance.MonthStart <= DateTime.DaysInMonth(counterDate.Year, counterDate.Month))
            {
                // Example: MonthStart 21, MonthEnd 20 and a March counter date give March 21 to
                // April 20.
                collectStart = new DateTime(counterDate.Year, counterDate.Month, SystemSettings.Instance.MonthStart, 0, 0, 0);
            }
            else
            {
                // A start day missing from the month, such as 31 in April, moves the start to the
                // first of the next month.
                collectStart = new DateTime(counterDate.Year, counterDate.Month, 1, 0, 0, 0).AddMonths(1);

            }

            //集計終了日時
            if (SystemSettings.Instance.MonthEnd <= DateTime.DaysInMonth(nextMonth.Year, nextMonth.Month))
            {
                // The end day is used as is when the end month has it.
                collectEnd = new DateTime(nextMonth.Year, nextMonth.Month, SystemSettings.Instance.MonthEnd, 0, 0, 0);
            }
            else
            {
                // Otherwise the end is clamped to the month's last day; a MonthEnd of 31 in
                // February ends on its last day.
                collectEnd = new DateTime(nextMonth.Year, nextMonth.Month, DateTime.DaysInMonth(nextMonth.Year, nextMonth.Month), 0, 0, 0);
            }
        }

        /// <summary>
        /// 入力日時から集計開始および終了日時を算出します。
        /// </summary>
        /// <param name="counterDate">入力時刻</param>
        /// <param name="collectStart">集計開始日時</param>
        /// <param name="collectEnd">集計終了日時</param>
        public static void CalcCounterTermYear(DateTime counterDate, out DateTime collectStart, out DateTime collectEnd)
        {
            // 年開始の設定が年終了の設定を上回っていた場合、年跨ぎがあるのでそのフラグ
            int bridge = 0;

            // A start month after the end month means the period ends in the following year.
            if (SystemSettings.Instance.YearStart > SystemSettings.Instance.YearEnd)
            {
                bridge = 1;
            }

            // Example: YearStart 4 and YearEnd 3 start on April 1 of the counter year and end on
            // March 1 of the next year. The end is always the first day of the YearEnd month.
            var nextYear = new DateTime(counterDate.Year, SystemSettings.Instance.YearEnd, 1, 0, 0, 0).AddYears(bridge);


            //集計開始日時
            collectStart = new DateTime(counterDate.Year, SystemSettings.Instance.YearStart, 1, 0, 0, 0);

            //集計終了日時
            collectEnd = new DateTime(nextYear.Year, nextYear.Month, 1, 0, 0, 0);
        }
        /// <summary>
        /// 加算
        /// </summary>
        /// <param name="optA">演算子A（和）</param>
        /// <param name="optB">演算子B（被加算数）</param>
        /// <returns></returns>
        public static double Add(double optA, double optB)
        {
            // Adding in decimal avoids binary rounding: 0.1 + 0.2 gives 0.3 exactly. Values beyond
            // decimal's range make Convert.ToDecimal throw an OverflowException.
            decimal dValB = Convert.ToDecimal(optB);
            decimal dValA = Convert.ToDecimal(optA);
            return Convert.ToDouble(dValA + dValB);
        }

        /// <summary>
        /// ラインの稼働状態ステータス
        /// </summary>
        public enum E_ACTOIN_LINE
        {
            /// <summary>なし</summary>
            NONE = 0,
            /// <summary>停止中</summary>
            A_STOPPING = 1,           // 停止中
            /// <summary>異常停止</summary>
            B_ABN_SHTDOWN = 2,        // 異常停止
            /// <summary>立上(生産なし)</summary>
            C_STRTUP = 3,             // 立上(生産なし)
            /// <summary>立上(生産あり)</summary>
            D_STRTUP_PRDCT = 4,       // 立上(生産あり)
            /// <summary>終息</summary>
            E_SHTDOWN = 5,            // 終息
            /// <summary>異常終息</summary>
            F_ABN_SHTDOWN = 6,        // 異常終息
            /// <summary>待機</summary>
            G_WAITING = 7,            // 待機
            /// <summary>生産開始</summary>
            H_START_PRDCT = 8,        // 生産開始
            /// <summary>停止(終息あり）</summary>
            I_SHUTDOWN_STPRDCT = 9,   // 停止(終息あり）
            /// <summary>異常停止（終息あり）</summary>
            J_ABN_SHTDOWN = 10,       // 異常停止（終息あり）
            /// <summary>停止(生産あり）</summary>
            K_STPRDCT = 11,           // 停止(生産あり）
            /// <summary>稼働中</summary>
            L_WORKING = 12            // 稼働中
        }

        /// <summary>
        /// ユーティリティの稼働状態ステータス
        /// </summary>
        public enum E_ACTOIN_UTIL
        {
            /// <summary>なし</summary>
            NON = 0,
            /// <summary>設置済み</summary>
            I_STOPPING = 1,          // 設置済み
            /// <summary>停止中</summary>
            II_WORK = 2,             // 停止中
            III_STOP = 3,
            /// <summary>稼働中</summary>
            IV_WORKING = 4          // 稼働中
        }

    }
}

/*
 * Maps timestamps onto the day, month and year periods set by the configured day-start hour,
 * month-start day and year-start month, and evaluates one point's arithmetic expression against
 * observed values. The three converters chain: the year converter calls the month converter, which
 * calls the day converter, so a boundary rule at day level also shifts the coarser periods.
 * CreateOperationData puts each referenced point's value into the shared _expressions text and
 * evaluates it with DataTable.Compute. It then clamps, rounds and stores the result in pointValue
 * at the slot for _pointID, or stores null when _missingFlag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Windows;
using EdgeApp.Models;

namespace EdgeApp
{
    public partial class Compute
    {
        public enum ComputeDataSpan
        {
            SPAN_MINUTE,
            SPAN_DAY,
            SPAN_MONTH,
            SPAN_YEAR
        }
        private Stopwatch sw = new Stopwatch();
        private Stopwatch sw2 = new Stopwatch();
        private Stopwatch sw1 = new Stopwatch();

        #region [" parameters "]

        /// <summary>
        /// CheckOverFlow clamps results to this symmetric range. Keeping values this small also
        /// lets the later cast to decimal succeed.
        /// </summary>
        private double OVERFLOW_MAX = 9.99999999999999E+11;
        private double OVERFLOW_MIN = -9.99999999999999E+11;

        /// <summary>
        /// 欠損値検出フラグ
        /// </summary>
        private bool _missingFlag = true;

        /// <summary>
        /// When true, stored results are rounded to _decimalPoint fractional digits, with midpoints
        /// rounded away from zero.
        /// </summary>
        private bool _decimalFlag = true;
        #endregion

        /// <summary>
        /// 演算日時変換（日）
        /// </summary>
        /// <param name="dtBefore"></param>
        /// <returns></returns>
        private DateTime ConvertDateTimeDay(DateTime dtBefore, bool isStart)
        {
            // The logical day runs from DayStart on the given date to DayEnd, which moves to the
            // next date when DayEnd is not after DayStart. With DayStart 7 and DayEnd 7, 05:00 on
            // the 10th falls before the window and maps to the 9th, while 08:00 maps to the 10th.
            DateTime start = new DateTime(dtBefore.Year, dtBefore.Month, dtBefore.Day, SystemSettings.Instance.DayStart, 0, 0);
            DateTime end = new DateTime(dtBefore.Year, dtBefore.Month, dtBefore.Day, SystemSettings.Instance.DayEnd, 0, 0);

            if (SystemSettings.Instance.DayStart >= SystemSettings.Instance.DayEnd)
            {
                end = end.AddDays(1);
            }
            int value = 0;
            if (start > dtBefore)
            {
                value = -1;
            }
            else if (dtBefore > end)
            {
                value = 1;
            }
            else if (SystemSettings.Instance.DayStart == SystemSettings.Instance.DayEnd && start == dtBefore)
            {
                // When the start and end hours coincide, the boundary instant belongs to two
                // adjacent days. A start timestamp is pushed to the previous date; an end
                // timestamp stays on this date.
                if (isStart) value = -1;
            }
            // The result is always midnight of the chosen date. A time exactly at end is not past
            // it, so it stays on this date.
            return dtBefore.Date.AddDays(value);
        }

        /// <summary>
        /// 演算日時変換（月）
        /// </summary>
        /// <param name="dtBefore"></param>
        /// <param name="isStart"></param>
        /// <returns></returns>
        private DateTime ConvertDateTimeMonth(DateTime dtBefore, bool isStart)
        {
            DateTime afterTime;
            DateTime dtDay = ConvertDateTimeDay(dtBefore, isStart);

            int offset = 0;
            // When MonthStart is after MonthEnd the period ends in the following month. For
            // example, start 21 and end 20 run from the 21st to the 20th of the next month.
            if (SystemSettings.Instance.MonthStart > SystemSettings.Instance.MonthEnd)
            {
                offset = 1;
            }
            DateTime thisMonth = new DateTime(dtDay.Year, dtDay.Month, 1).AddMonths(offset);

            DateTime start, end;

            // A start day beyond the month's length, such as 31 in April, moves start to the 1st
            // of the next month. An end day beyond it is clamped to the month's last day.
            if (SystemSettings.Instance.MonthStart <= DateTime.DaysInMonth(dtDay.Year, dtDay.Month))
                start = new DateTime(dtDay.Year, dtDay.Month, SystemSettings.Instance.MonthStart, 0, 0, 0);
            else
                start = new DateTime(dtDay.Year, dtDay.Month, 1, 0, 0, 0).AddMonths(1);
            if (SystemSettings.Instance.MonthEnd <= DateTime.DaysInMonth(thisMonth.Year, thisMonth.Month))
                end = new DateTime(thisMonth.Year, thisMonth.Month, SystemSettings.Instance.MonthEnd, 0, 0, 0);
            else
                end = new DateTime(thisMonth.Year, thisMonth.Month, DateTime.DaysInMonth(thisMonth.Year, thisMonth.Month), 0, 0, 0);
            // An empty window, as with both days 31 in February, keeps the day's own month. With
            // start 21 and end 20, 10 March lies before the 21 March start and maps to February,
            // while 25 March maps to March.
            if (start > end)
            {
                afterTime = new DateTime(dtDay.Year, dtDay.Month, 1, 0, 0, 0);
            }
            else if (start > dtDay)
            {
                afterTime = new DateTime(dtDay.Year, dtDay.Month, 1, 0, 0, 0).AddMonths(-1);
            }
            else if (dtDay > end)
            {
                afterTime = new DateTime(dtDay.Year, dtDay.Month, 1, 0, 0, 0).AddMonths(1);
            }
            else
            {
                afterTime = new DateTime(dtDay.Year, dtDay.Month, 1, 0, 0, 0);
            }

            return afterTime;
        }

        /// <summary>
        /// 演算日時を変換（年）
        /// </summary>
        /// <param name="dtBefore"></param>
        /// <param name="isStart"></param>
        /// <returns></returns>
        private DateTime ConvertDateTimeYear(DateTime dtBefore, bool isStart)
        {
            DateTime afterTime;

            DateTime dtMonth = ConvertDateTimeMonth(dtBefore, isStart);

            // The year runs from the first of YearStart to the first of YearEnd, ending a year
            // later when YearStart is after YearEnd. With 4 and 3, February of year Y precedes
            // April Y and maps to Y−1, while May Y maps to Y.
            DateTime start = new DateTime(dtMonth.Year, SystemSettings.Instance.YearStart, 1, 0, 0, 0);
            DateTime end;
            if (SystemSettings.Instance.YearStart <= SystemSettings.Instance.YearEnd)
                end = new DateTime(dtMonth.Year, SystemSettings.Instance.YearEnd, 1, 0, 0, 0);
            else
                end = new DateTime(dtMonth.Year, SystemSettings.Instance.YearEnd, 1, 0, 0, 0).AddYears(1);

            if (start > dtMonth)
            {
                afterTime = new DateTime(dtMonth.Year, 1, 1, 0, 0, 0).AddYears(-1);
            }
            else if (dtMonth > end)
            {
                afterTime = new DateTime(dtMonth.Year, 1, 1, 0, 0, 0).AddYears(1);
            }
            else
            {
                afterTime = new DateTime(dtMonth.Year, 1, 1, 0, 0, 0);
            }
            return afterTime;

        }

        /// <summary>
        /// 演算実行
        /// </summary>
        /// <param name="pointValue">演算ログ</param>
        /// <param name="createDateTime">演算時刻</param>
        /// <param name="pointInfoList">演算IDと項目ID情報</param>
        /// <param name="referenceDataList">観測データ（DB）</param>
        /// <returns></returns>
        private bool CreateOperationData(ref double?[] pointValue, string createDateTime, List<PointInfo> pointInfoList, List<DataRow> referenceDataList)
        {
            // Only unexpected exceptions reach the outer catch and return false. Missing or
            // invalid data still returns true, with a null slot.
            try
            {
                //演算式に含まれるポイント群を検索し観測データの該当値を代入した演算式を作成
                Dictionary<string, double?> ids = new Dictionary<string, double?>();
                // Every [#REF] token in the expression becomes 0.
                ids.Add("#REF", 0.0);
                foreach (PointInfo pointInfo in pointInfoList)
                {
                    // A point listed twice is looked up once. Each new id defaults to 0.0 so the
                    // expression still evaluates when data is missing, while the flag marks the
                    // result as unusable.
                    if (!ids.ContainsKey(pointInfo.IdString))
                    {
                        ids.Add(pointInfo.IdString, 0.0);
                        // Rows match on column 0 as the parent id and column 1 as the timestamp
                        // string, which must equal createDateTime exactly.
                        IEnumerable<DataRow> searchResult = referenceDataList.Where(row => row.Field<long>(0) == pointInfo.ParentId && row.Field<string>(1) == createDateTime);
                        if (searchResult.Any())
                        {
                            foreach (DataRow row in searchResult)
                            {
                                // Value columns follow the two key columns, so the point's index
                                // is shifted by 2. If several rows match, the last one that parses
                                // wins.
                                int valueColumn = ConstDBData.PointIndex[pointInfo.Id] + 2;
                                double val;
                                if (double.TryParse(row[valueColumn].ToString(), out val))
                                {
                                    ids[pointInfo.IdString] = val;
                                }
                                else
                                {
                                    // The method only ever sets _missingFlag to true and never
                                    // clears it, so its value on entry carries into the result.
                                    _missingFlag = true;
                                }
                            }
                        }
                        else
                        {
                            _missingFlag = true;
                        }
                    }
                }
                //演算式にIDをはめ込む
                foreach (KeyValuePair<string, double?> item in ids)
                {
                    string s1 = '[' + item.Key + ']';
                    // Invariant culture keeps the decimal separator a dot regardless of the
                    // current culture.
                    string s2 = item.Value?.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // This rewrites the shared _expressions field, so after the call it holds
                    // numbers instead of bracketed ids.
                    _expressions = _expressions.Replace(s1, s2);
                }
                //演算実行
                DataTable t = new DataTable();
                object rt = null;
                try
                {
                    // A literal zero divisor before a closing parenthesis, as in (12/0), is
                    // treated as missing without evaluating. Text such as /0.5) or /10) does not
                    // match this check.
                    if (_expressions.Contains("/0)"))
                    {
                        _missingFlag = true;
                    }
                    else
                    {
                        // Syntax or evaluation errors from Compute are not caught by the handlers
                        // below and fall to the outer catch.
                        rt = t.Compute(_expressions, "");
                        _resultValue = double.Parse(rt.ToString());
                        if (double.IsInfinity(_resultValue))
                        {
                            _missingFlag = true;
                        }
                        if (double.IsNaN(_resultValue))
                        {
                            _missingFlag = true;
                        }
                    }
                }
                catch (DivideByZeroException)
                {
                    _missingFlag = true;
                }
                catch (OverflowException)
                {
                    _missingFlag = true;
                }
                // A _pointID absent from PointIndex throws here and ends in the outer catch.
                int index = ConstDBData.PointIndex[_pointID];
                //演算式中の単位をうまく扱えなかったので、演算結果ログの最大桁をチェックする。
                if (!_missingFlag)
                {
                    // Clamping first keeps the value within decimal range, so the cast below
                    // cannot overflow.
                    _resultValue = CheckOverFlow(_resultValue);
                    //小数点以下をどうするか、DBから取得する。
                    if (_decimalFlag) _resultValue = (double)Math.Round((decimal)_resultValue, _decimalPoint, MidpointRounding.AwayFromZero);

                    pointValue[index] = _resultValue;
                }
                else { pointValue[index] = null; }
                return true;
            }
            catch
            {
                // When an exception escapes, pointValue is left as it was.
                return false;
            }
        }

        private double CheckOverFlow(double data)
        {
            // Values beyond ±9.99999999999999E+11 are pinned to the nearer limit. NaN never
            // arrives here because the caller flags it as missing first.
            if (data > OVERFLOW_MAX)
            {
                data = OVERFLOW_MAX;
            }
            else if (data < OVERFLOW_MIN)
            {
                data = OVERFLOW_MIN;
            }
            return data;
        }
    }
}

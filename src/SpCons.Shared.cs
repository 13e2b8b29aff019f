/*
 * Part of the SpCons class that divides an energy reading by a production reading for one
 * date-time, writes the result into a point-value array, and maps raw timestamps onto business
 * days, months and years. CreateSpConsData picks the energy and production rows from a shared row
 * list and passes the quotient through CheckOverFlow and optional rounding. It then stores that
 * value or null at the result point's index. Its outcome travels through the fields _resultValue
 * and _missingFlag, which are set inside the row loop and read after it. The three Convert methods
 * chain: Year calls Month, which calls Day, and each reads its boundaries from
 * SystemSettings.Instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace EdgeApp
{
    /// <summary>
    /// 負荷集途別原単位クラス
    /// </summary>
    public partial class SpCons
    {
        /// <summary>
        /// 集計データ間隔の選択肢
        /// </summary>
        public enum CalculationDataSpan
        {
            SPAN_MINUTE,
            SPAN_DAY,
            SPAN_MONTH,
            SPAN_YEAR
        }

        #region 計測用変数
        /// <summary>
        /// Stopwatches that time the stages of CreateSpConsData; sw14 to sw25 are started and
        /// stopped around the row filters, the parses, the division and the final store.
        /// </summary>
        private System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw1 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw2 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw3 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw4 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw5 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw6 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw7 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw8 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw9 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw10 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw11 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw12 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw13 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw14 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw15 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw16 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw17 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw18 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw19 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw20 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw21 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw22 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw23 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw24 = new System.Diagnostics.Stopwatch();
        private System.Diagnostics.Stopwatch sw25 = new System.Diagnostics.Stopwatch();
        #endregion
        /// <summary>
        /// Clamp bounds for CheckOverFlow: just under one trillion in either direction, written
        /// with fifteen significant digits.
        /// </summary>
        private double OVERFLOW_MAX = 9.99999999999999e+11;
        private double OVERFLOW_MIN = -9.99999999999999e+11;
        /// <summary>
        /// Read after the row loop to choose between storing the value and storing null; every path
        /// through CreateSpConsData sets it before that read.
        /// </summary>
        private bool _missingFlag = true;    // 欠測が含まれるフラグ
        /// <summary>
        /// When true, CreateSpConsData rounds the stored value to _decimalPoint digits.
        /// </summary>
        private bool _decimalFlag = true;    // 丸める機能を使用するか

        /// <summary>
        /// Maps a timestamp to the date of the business day containing it, using the DayStart and
        /// DayEnd hours; the result has no time part. With DayStart 6 and DayEnd 22, 05:00 on the
        /// 10th gives the 9th and 23:00 on the 10th gives the 11th.
        /// </summary>
        private DateTime ConvertDateTimeDay(DateTime dtBefore, bool isStart)
        {
            //1日の開始時刻・終了時刻
            DateTime ConvertDay_StartTime = new DateTime(dtBefore.Year, dtBefore.Month, dtBefore.Day, SystemSettings.Instance.DayStart, 0, 0);
            DateTime ConvertDay_EndTime = new DateTime(dtBefore.Year, dtBefore.Month, dtBefore.Day, SystemSettings.Instance.DayEnd, 0, 0);

            // An end hour at or before the start hour means the business day runs past midnight,
            // so the end moves to the next day; with 8 and 8 the day spans 08:00 to 08:00 the next
            // day.
            if (SystemSettings.Instance.DayStart >= SystemSettings.Instance.DayEnd)
            {
                ConvertDay_EndTime = ConvertDay_EndTime.AddDays(1);
            }

            //日付変換後日付加算数
            int ConvertDay_AddDate = 0;

            // Times before the start hour belong to the previous day; times after the end belong
            // to the next.
            if (ConvertDay_StartTime > dtBefore)
            {
                ConvertDay_AddDate = -1;
            }
            else if (dtBefore > ConvertDay_EndTime)
            {
                ConvertDay_AddDate = 1;
            }
            else if (SystemSettings.Instance.DayStart == SystemSettings.Instance.DayEnd && ConvertDay_StartTime == dtBefore)
            {
                // Only when the start and end hours match can an instant equal both this day's
                // start and the previous day's end, so isStart decides: true puts exactly 08:00
                // into the previous day, false keeps it in this one.
                if (isStart)
                {
                    ConvertDay_AddDate = -1;
                }
            }

            return dtBefore.Date.AddDays(ConvertDay_AddDate);
        }

        /// <summary>
        /// Maps a timestamp to the first day of its business month, first resolving the business
        /// day and then comparing it with the MonthStart and MonthEnd day numbers. A period is
        /// labelled by the month it starts in: with MonthStart 21 and MonthEnd 20, 10 March gives 1
        /// February and 25 March gives 1 March.
        /// </summary>
        private DateTime ConvertDateTimeMonth(DateTime dtBefore, bool isStart)
        {
            //戻り値格納用変数
            DateTime dtAfter;

            //指定月未来の設定日の場合の調整日数
            int addDate = 0;

            // A start day after the end day means the period ends in the following month, so the
            // end date is built one month later.
            if (SystemSettings.Instance.MonthStart > SystemSettings.Instance.MonthEnd)
            {
                addDate = 1;
            }

            DateTime afterDtBefore = ConvertDateTimeDay(dtBefore, isStart);

            DateTime convertMonth_StartDate;
            DateTime convertMonth_EndDate;

            //月次締日が月の範囲に存在するか
            if (SystemSettings.Instance.MonthStart <= DateTime.DaysInMonth(afterDtBefore.Year, afterDtBefore.Month))
            {
                // If MonthStart fits in this month it is the start day; otherwise, as with 31 in
                // April, the start moves to the 1st of the next month.
                convertMonth_StartDate = new DateTime(afterDtBefore.Year, afterDtBefore.Month, SystemSettings.Instance.MonthStart, 0, 0, 0);
            }
            else
            {
                convertMonth_StartDate = (new DateTime(afterDtBefore.Year, afterDtBefore.Month, 1, 0, 0, 0)).AddMonths(1);
            }

            // The end day is clamped to the last day of its month, so MonthEnd 31 in February
            // gives the 28th or 29th.
            if (SystemSettings.Instance.MonthEnd <= DateTime.DaysInMonth(afterDtBefore.AddMonths(addDate).Year, afterDtBefore.AddMonths(addDate).Month))
            {
                convertMonth_EndDate = new DateTime(afterDtBefore.AddMonths(addDate).Year, afterDtBefore.AddMonths(addDate).Month, SystemSettings.Instance.MonthEnd, 0, 0, 0);
            }
            else
            {
                convertMonth_EndDate = new DateTime(afterDtBefore.AddMonths(addDate).Year, afterDtBefore.AddMonths(addDate).Month, (new DateTime(afterDtBefore.AddMonths(addDate).Year, afterDtBefore.AddMonths(addDate).Month, 1, 0, 0, 0)).AddMonths(1).AddDays(-1).Day, 0, 0, 0);
            }

            // This happens when MonthStart exceeds this month's length while the end stays in this
            // month, e.g. both set to 31 in April: start 1 May, end 30 April; the day then counts
            // in its own calendar month.
            if (convertMonth_StartDate > convertMonth_EndDate)
            {
                dtAfter = new DateTime(afterDtBefore.Year, afterDtBefore.Month, 1, 0, 0, 0);
            }
            else if (convertMonth_StartDate > afterDtBefore)
            {
                // Days before the start day belong to the previous month's period.
                dtAfter = new DateTime(afterDtBefore.Year, afterDtBefore.Month, 1, 0, 0, 0).AddMonths(-1);
            }
            else
            {
                if (afterDtBefore > convertMonth_EndDate)
                {
                    // Days after the end day belong to the next month's period.
                    dtAfter = new DateTime(afterDtBefore.Year, afterDtBefore.Month, 1, 0, 0, 0).AddMonths(1);
                }
                else
                {
                    dtAfter = new DateTime(afterDtBefore.Year, afterDtBefore.Month, 1, 0, 0, 0);
                }
            }
            return dtAfter;
        }

        /// <summary>
        /// Maps a timestamp to 1 January of its business year by resolving the business month and
        /// comparing it with the YearStart and YearEnd months. With YearStart 4 and YearEnd 3, a
        /// business month of February 2024 gives 1 January 2023 and May 2024 gives 1 January 2024.
        /// </summary>
        private DateTime ConvertDateTimeYear(DateTime dtBefore, bool isStart)
        {
            //戻り値格納用変数
            DateTime dtAfter;

            DateTime afterDtBefore = ConvertDateTimeMonth(dtBefore, isStart);
            DateTime convertYear_StartDate = new DateTime(afterDtBefore.Year, SystemSettings.Instance.YearStart, 1, 0, 0, 0);
            DateTime convertYear_EndDate;
            // When the start month comes after the end month the year spans two calendar years, so
            // the end moves one year later.
            if (SystemSettings.Instance.YearStart <= SystemSettings.Instance.YearEnd)
            {
                convertYear_EndDate = new DateTime(afterDtBefore.Year, SystemSettings.Instance.YearEnd, 1, 0, 0, 0);
            }
            else
            {
                convertYear_EndDate = new DateTime(afterDtBefore.Year, SystemSettings.Instance.YearEnd, 1, 0, 0, 0).AddYears(1);
            }

            if (convertYear_StartDate > afterDtBefore)
            {
                dtAfter = new DateTime(afterDtBefore.Year, 1, 1, 0, 0, 0).AddYears(-1);
            }
            else
            {
                if (afterDtBefore > convertYear_EndDate)
                {
                    dtAfter = new DateTime(afterDtBefore.Year, 1, 1, 0, 0, 0).AddYears(1);
                }
                else
                {
                    dtAfter = new DateTime(afterDtBefore.Year, 1, 1, 0, 0, 0);
                }
            }
            return dtAfter;
        }

        /// <summary>
        /// Looks up the energy and production rows for createDateTime, divides energy by
        /// production, and writes the result or null into pointValue at the index of _pointID.
        /// Returns true once the slot is written; if anything throws it returns false and the slot
        /// is left as it was.
        /// </summary>
        private bool CreateSpConsData(ref double?[] pointValue, string createDateTime, List<DataRow> referenceDataList)
        {
            try
            {
                sw14.Start();

                // Column 0 must equal the system ID and column 1 the date-time string. These
                // queries are deferred and run at Any and in the loops, and Field<long> throws on
                // a null or differently typed ID, which lands in the catch.
                IEnumerable<DataRow> energyData = referenceDataList.Where(row => row.Field<long>(0) == _energyLowSystemID && row.Field<string>(1) == createDateTime);

                sw14.Stop();
                sw15.Start();

                IEnumerable<DataRow> productionData = referenceDataList.Where(row => row.Field<long>(0) == _productionLowSystemID && row.Field<string>(1) == createDateTime);

                sw15.Stop();
                sw16.Start();

                sw23.Start();

                // Both readings are required; if either side has no row the result is missing.
                if (energyData.Any() && productionData.Any())
                {
                    sw23.Stop();
                    sw24.Start();
                    // Each energy row is paired with each production row and every pair overwrites
                    // _missingFlag, so the last pair processed decides whether a value is stored.
                    foreach (DataRow energyRow in energyData)
                    {
                        sw24.Stop();
                        sw25.Start();
                        foreach (DataRow productionRow in productionData)
                        {
                            sw25.Stop();
                            sw21.Start();
                            // Row values sit two columns after the point's index, past the ID and
                            // date-time columns used in the filters.
                            int energyIndex = ConstDBData.PointIndex[_energyPointID] + 2;
                            sw21.Stop();
                            // エネルギー測定値取得
                            double energyValue = 0;
                            sw19.Start();
                            // A cell that does not parse as a number, including an empty one,
                            // marks the result missing.
                            if (double.TryParse(energyRow[energyIndex].ToString(), out energyValue))
                            {
                                sw19.Stop();
                                // 測定値がなければ0を返す
                                if (energyValue == 0)
                                {
                                    // Zero energy stores zero without reading production, so the
                                    // production value does not matter in this case.
                                    _resultValue = 0;
                                    _missingFlag = false;

                                }
                                else
                                {
                                    sw22.Start();
                                    int prodIndex = ConstDBData.PointIndex[_productionPointID] + 2;
                                    sw22.Stop();
                                    // 生産量測定値取得
                                    double productionValue = 0;
                                    sw20.Start();
                                    if (double.TryParse(productionRow[prodIndex].ToString(), out productionValue))
                                    {
                                        sw20.Stop();
                                        // Zero production would divide by zero, so the result is
                                        // treated as missing instead.
                                        if (productionValue == 0)
                                        {
                                            _missingFlag = true;
                                        }
                                        else
                                        {
                                            sw18.Start();
                                            // For example, 500 energy over 200 production gives
                                            // 2.5.
                                            _resultValue = energyValue / productionValue;
                                            _missingFlag = false;
                                            sw18.Stop();
                                        }
                                    }
                                    else
                                    {
                                        sw20.Stop();
                                        _missingFlag = true;
                                    }
                                }
                            }
                            else
                            {
                                _missingFlag = true;
                            }
                            sw19.Stop();
                        }
                    }
                }
                else
                {
                    sw23.Stop();
                    _missingFlag = true;
                }
                sw16.Stop();
                sw17.Start();
                // This index has no +2 offset because it addresses pointValue directly rather than
                // a row.
                int resultIndex = ConstDBData.PointIndex[_pointID];
                //測定値が取得できていれば格納
                if (!_missingFlag)
                {
                    // Clamping keeps the value inside the range the decimal cast below accepts;
                    // NaN passes the clamp unchanged and makes that cast throw, ending in the
                    // false return.
                    _resultValue = CheckOverFlow(_resultValue);

                    if (_decimalFlag)
                    {
                        // Rounding through decimal works on the value as written: the
                        // double-to-decimal conversion keeps 15 significant digits, so 2.345 with
                        // _decimalPoint 2 becomes 2.35.
                        _resultValue = (double)Math.Round((decimal)_resultValue, _decimalPoint, MidpointRounding.AwayFromZero);
                    }
                    pointValue[resultIndex] = _resultValue;
                }
                else
                {
                    // A null slot records missing data: no matching rows, an unparsable cell, or
                    // zero production.
                    pointValue[resultIndex] = null;
                }
                sw17.Stop();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Limits data to the range OVERFLOW_MIN to OVERFLOW_MAX; 1.5e12 becomes
        /// 9.99999999999999e11, and values inside the range are returned as given.
        /// </summary>
        private double CheckOverFlow(double data)
        {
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

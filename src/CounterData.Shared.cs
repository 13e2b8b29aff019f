/*
 * Holds private helpers for the partial CounterData class: an empty-result check, conversion of a
 * timestamp to the start of the day, month or year it is counted under, collection of point
 * indexes for time-zone totals, and a column sum. The date helpers chain: the year conversion
 * calls the month conversion, which calls the day conversion, so SystemSettings day boundaries
 * also shift month and year results. CreateTimeZonePointList reads _pointData and appends to
 * _pointList without clearing it, so a second call adds entries after the ones already there.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EdgeApp
{
    /// <summary>
    /// 集計値表示データ作成クラス
    /// </summary>
    public partial class CounterData
    {
        #region メンバ変数

        /// <summary>
        /// Point indexes appended by CreateTimeZonePointList in input row order, with at most one
        /// entry per input row.
        /// </summary>
        private List<int> _pointList = new List<int>();

        /// <summary>
        /// 集計タイプ
        /// </summary>
        public enum CounterDataType
        {
            /// <summary>
            /// Numbering starts at 1, so MANUAL is 2 through TIMEZONE at 5.
            /// </summary>
            AUTO = 1,               //! 自動集計値
            MANUAL,                 //! 手動集計値
            EDIT,                   //! EnergyEditor集計値
            INPUT,                  //! その他の入力で取り込んだデータの集計値
            TIMEZONE                //! タイムゾーン別集計
        };

        /// <summary>
        /// 集計値データ集計期間
        /// </summary>
        public enum CounterDataSpan
        {
            /// <summary>
            /// Numbering starts at 1, giving day 1, month 2, year 3.
            /// </summary>
            SPAN_DAY = 1,               //! 日集計
            SPAN_MONTH,                 //! 月集計
            SPAN_YEAR                   //! 年集計
        };

        #endregion メンバ変数

        #region Private メソッド

        /// <summary>
        /// 取得データチェック。
        /// </summary>
        /// <param name="checkData">チェックデータ</param>
        /// <returns>レコード無し（true） / レコード有り（false）</returns>
        private bool IsNoRecord(DataTable checkData)
        {
            bool iRet = false;

            // Only a table with zero rows counts as empty; a null table throws
            // NullReferenceException here.
            if (checkData.Rows.Count <= 0)
            {
                // DBにレコードがありません。
                iRet = true;
            }

            // 確認終了
            return iRet;

        }

        /// <summary>
        /// 日集計の日付補正
        /// </summary>
        /// <param name="dtBefore">補正前日時</param>
        /// <param name="isStart">集計開始日時（true） / 集計終了日時（false）</param>
        /// <returns>補正後日時（日集計値用）</returns>
        private DateTime ConvertDateTimeDay(DateTime dtBefore, bool isStart)
        {
            // 　1.日開始時間、日終了時間の日時に変換
            DateTime work_day_start = new DateTime(dtBefore.Year, dtBefore.Month, dtBefore.Day,
                SystemSettings.Instance.DayStart, 0, 0);
            // Both bounds are whole hours on dtBefore's calendar day, so minutes and seconds of
            // the settings are not used.
            DateTime work_day_end = new DateTime(dtBefore.Year, dtBefore.Month, dtBefore.Day,
                SystemSettings.Instance.DayEnd, 0, 0);

            // 　2.日開始時間が日終了時間以上なら日終了時間を１日進める
            if (SystemSettings.Instance.DayStart >= SystemSettings.Instance.DayEnd)
            {
                // With DayStart 6 and DayEnd 6 the window becomes 06:00 on day D to 06:00 on day
                // D+1, so a 03:00 reading falls before the start and is counted as day D-1.
                work_day_end = work_day_end.AddDays(1);
            }

            //初期化
            int add_value = 0;

            // 　3.集計日を求める
            if (work_day_start > dtBefore)
            {
                //定義から前
                add_value = -1;
            }
            else if (dtBefore > work_day_end)
            {
                //定義から後
                add_value = 1;
            }
            else if (SystemSettings.Instance.DayStart == SystemSettings.Instance.DayEnd &&
                        work_day_start == dtBefore)
            {
                //日開始時刻ちょうど
                if (isStart)
                {
                    //開始時刻
                    add_value = -1;
                }
            }

            // The result is always midnight of the chosen date. Example with DayStart equal to
            // DayEnd at 6: exactly 06:00 on day D gives D-1 when isStart is true and D when it is
            // false.
            return dtBefore.Date.AddDays(add_value);
        }

        /// <summary>
        /// 月集計の日付補正
        /// </summary>
        /// <param name="dtBefore">補正前日時</param>
        /// <param name="isStart">集計開始日時（true） / 集計終了日時（false）</param>
        /// <returns>補正後日時（月集計値用）</returns>
        private DateTime ConvertDateTimeMonth(DateTime dtBefore, bool isStart)
        {
            // 　1.年月を求める
            DateTime _workdt = ConvertDateTimeDay(dtBefore, isStart);

            // 　2.月開始・月終了の時間を求める
            DateTime workMonthStart = new DateTime();
            // Both bounds are midnights, and _workdt is a midnight too, so the comparisons below
            // work in whole days with the end day included.
            DateTime workMonthEnd = new DateTime();

            // 月開始日 ＞ 月終了日 なら月終了は翌月とする
            int addMonth = 0;
            // For example MonthStart 21 and MonthEnd 20 put the end day in the month after the
            // start day.
            if (SystemSettings.Instance.MonthStart > SystemSettings.Instance.MonthEnd)
            {
                addMonth = 1;
            }
            // workDate is the first day of the month that holds the end day, used only to place
            // and clamp MonthEnd.
            var workDate = new DateTime(_workdt.Year, _workdt.Month, 1).AddMonths(addMonth);

            // 月開始日が当月の日数を超える場合は翌月1日
            if (SystemSettings.Instance.MonthStart <= System.DateTime.DaysInMonth(_workdt.Year, _workdt.Month))
            {
                workMonthStart = new DateTime(_workdt.Year, _workdt.Month, (int)SystemSettings.Instance.MonthStart, 0, 0, 0);
            }
            else
            {
                // A MonthStart of 31 in a 30-day month moves the start to the 1st of the next
                // month.
                workMonthStart = new DateTime(_workdt.Year, _workdt.Month, 1, 0, 0, 0).AddMonths(1);
            }

            // 月終了日が対象月の日数を超える場合は月末日
            if (SystemSettings.Instance.MonthEnd <= System.DateTime.DaysInMonth(workDate.Year, workDate.Month))
            {
                workMonthEnd = new DateTime(workDate.Year, workDate.Month, (int)SystemSettings.Instance.MonthEnd, 0, 0, 0);
            }
            else
            {
                // A MonthEnd of 31 in February is clamped to the 28th or 29th of that month.
                workMonthEnd = new DateTime(workDate.Year, workDate.Month, DateTime.DaysInMonth(workDate.Year, workDate.Month), 0, 0, 0);
            }

            // 　3.集計月を求める
            if (workMonthStart > workMonthEnd)
            {
                //  当月1日
                return new DateTime(_workdt.Year, _workdt.Month, 1, 0, 0, 0);
            }
            else if (workMonthStart > _workdt)
            {
                //    前月1日
                return new DateTime(_workdt.Year, _workdt.Month, 1, 0, 0, 0).AddMonths(-1);
            }
            else if (_workdt > workMonthEnd)
            {
                //    翌月1日
                return new DateTime(_workdt.Year, _workdt.Month, 1, 0, 0, 0).AddMonths(1);
            }

            // Example with MonthStart 21 and MonthEnd 20: day 25 of month M is inside 21 of M to
            // 20 of M+1 and returns the 1st of M, while day 10 of M is before the start and
            // returns the 1st of M-1.
            return new DateTime(_workdt.Year, _workdt.Month, 1, 0, 0, 0);
        }

        /// <summary>
        /// 年集計の日付補正
        /// </summary>
        /// <param name="dtBefore">補正前日時</param>
        /// <param name="isStart">集計開始日時（true） / 集計終了日時（false）</param>
        /// <returns>補正後日時（年集計値用）</returns>
        private DateTime ConvertDateTimeYear(DateTime dtBefore, bool isStart)
        {
            // 　1.年を求める
            DateTime _workdt = ConvertDateTimeMonth(dtBefore, isStart);

            // 　2.年度開始・年度終了の時間を求める
            var workYearStart = new DateTime(_workdt.Year, (int)SystemSettings.Instance.YearStart, 1, 0, 0, 0);

            // YearStart and YearEnd are month numbers, and both bounds are the 1st of those
            // months.
            DateTime workYearEnd;
            // 年度開始月 ≦ 年度終了月 なら同年
            if (SystemSettings.Instance.YearStart <= SystemSettings.Instance.YearEnd)
            {
                // For example YearStart 1 and YearEnd 12 give 1 January to 1 December of the same
                // year.
                workYearEnd = new DateTime(_workdt.Year, (int)SystemSettings.Instance.YearEnd, 1, 0, 0, 0);
            }
            // 年度開始月 ＞ 年度終了月 なら翌年
            else
            {
                // For example YearStart 4 and YearEnd 3 give 1 April of year Y to 1 March of Y+1.
                // Because _workdt is always a month's 1st, the whole March counts as inside.
                workYearEnd = new DateTime(_workdt.Year, (int)SystemSettings.Instance.YearEnd, 1, 0, 0, 0).AddYears(1);
            }

            // 　3.集計年を求める
            if (workYearStart > _workdt)
            {
                //  前年1月1日
                return new DateTime(_workdt.Year, 1, 1, 0, 0, 0).AddYears(-1);
            }
            else if (_workdt > workYearEnd)
            {
                //    翌年1月1日
                return new DateTime(_workdt.Year, 1, 1, 0, 0, 0).AddYears(1);
            }

            // 処理完了
            return new DateTime(_workdt.Year, 1, 1, 0, 0, 0);
        }

        /// <summary>
        /// タイムゾーン用ポイントリストを作成する
        /// </summary>
        private void CreateTimeZonePointList(DataTable pointInfo)
        {
            // These two variables are reused by the three lookups in turn, each of which matches
            // _pointData rows on both low_system_id and point_id.
            int work_LowSystemID;
            int work_PointID;

            foreach (DataRow row in pointInfo.Rows)
            {
                // Field<long> throws on a DBNull value, so point_id and the lookup columns read
                // below must be filled in every row. Convert.ToInt32 throws OverflowException for
                // values outside the int range.
                int point_index = Convert.ToInt32(row.Field<long>("point_id"));
                int cons_point = ConstDBData.PointIndex[point_index];

                // 対象ポイントを検索
                work_LowSystemID = 1001;                                // パワーメーター
                work_PointID = point_index;                             // 対象ポイントリスト
                // First check: the point's own index under the fixed low system ID. The three
                // checks run in order, and the first match adds point_index and skips the rest. A
                // row that matches none of them is left out.
                int count = _pointData.AsEnumerable()
                    .Where(rowPoint => rowPoint.Field<long>("low_system_id") == work_LowSystemID
                    && rowPoint.Field<long>("point_id") == work_PointID).Count();
                if (count > 0)
                {
                    _pointList.Add(point_index);
                    continue;
                }

                // 参照値で対象ポイントを検索
                work_LowSystemID = Convert.ToInt32(row.Field<long>("point_value_lsid"));
                // Second check: the point referenced through point_value_lsid and point_value.
                work_PointID = Convert.ToInt32(row.Field<long>("point_value"));
                count = (from rowPoint in _pointData.AsEnumerable()
                         where rowPoint.Field<long>("low_system_id") == work_LowSystemID
                         && rowPoint.Field<long>("point_id") == work_PointID
                         select rowPoint).Count();
                if (count > 0)
                {
                    _pointList.Add(point_index);
                    continue;
                }

                // タイムゾーン別ポイント値で対象ポイントを検索
                work_LowSystemID = Convert.ToInt32(row.Field<long>("timezone_point_lsid"));
                // Third check: the time-zone point. No continue follows it, because it is the last
                // step of the loop body.
                work_PointID = Convert.ToInt32(row.Field<long>("timezone_point"));
                count = (from rowPoint in _pointData.AsEnumerable()
                         where rowPoint.Field<long>("low_system_id") == work_LowSystemID
                         && rowPoint.Field<long>("point_id") == work_PointID
                         select rowPoint).Count();
                if (count > 0)
                {
                    _pointList.Add(point_index);
                }
            }
        }

        /// <summary>
        /// 指定列の合計を求める(CounterData向け)
        /// </summary>
        /// <param name="dt">対象DataTable</param>
        /// <param name="pointIndex">指定列名</param>
        private double? SumValue(System.Data.DataTable dt, int pointIndex)
        {
            // The result stays null when the table has no rows or every value in the column is
            // null.
            double? result = null;

            // 演算用の文字列を作成
            var expression = new System.Text.StringBuilder();
            // pointIndex is a column ordinal, not a column name.
            foreach (System.Data.DataRow row in dt.Rows)
            {
                // 計算データがnullの場合は除外
                if (row.Field<double?>(pointIndex) != null)
                {
                    // 演算用に、指定列の値を文字列結合
                    if (expression.Length > 0)
                    {
                        expression.Append(" + ");
                    }
                    else
                    {
                        // The first term starts with "0.0 + ", so values 1.5 and 2 build the
                        // string "0.0 + 1.5 + 2".
                        expression.Append("0.0 + ");
                    }
                    // Each value is appended using the invariant culture's number format, so the
                    // expression always uses a decimal point.
                    expression.Append(row.Field<double?>(pointIndex).Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            if (expression.Length > 0)
            {
                // 演算実施
                System.Data.DataTable dummy_dt = new System.Data.DataTable();
                // Compute evaluates the string as a DataTable expression with an empty filter. The
                // temporary table has no columns, so the expression holds only numeric literals.
                var work_sum = dummy_dt.Compute(expression.ToString(), String.Empty);
                // The computed object is turned into a string and parsed back with the current
                // culture, which converts it to a double whatever numeric type Compute returned.
                result = double.Parse(work_sum.ToString());
            }

            return result;
        }

        #endregion Private メソッド

    }
}

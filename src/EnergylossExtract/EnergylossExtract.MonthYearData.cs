/*
 * Rolls one production line's energy-loss records up into longer periods. Daily rows from
 * energyloss_data_day become a month row, and month rows from energyloss_data_month become a year
 * row. Both methods take the same path: build the period key and counter-term bounds from the
 * target date, read the source rows, sum each column into nullable totals, and derive an on-rate
 * and a specific consumption from those totals. They then check whether a row for the key exists
 * and either insert or update it. The yearly roll-up reads what the monthly one writes, so a
 * term's month records need to be current before its year record is built.
 */
using EdgeApp.Common;
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace EdgeApp.EnergylossExtract
{
    public partial class EnergylossExtract
    {
        /// <summary>
        /// Sums one line's daily records over the monthly counter term and upserts the month
        /// record. It returns false only on a failed read or write. The addDays parameter is not
        /// read or changed here.
        /// </summary>
        public bool CreateEnelgylossDataMonth(int lineId, DateTime targetDate, ref int addDays, ref DateTime collectEndDate)
        {
            // This string is the month record's key. The yearly roll-up matches month records by
            // their leading characters, so a change here affects it too.
            string date_time = targetDate.ToString(Constant.TIME_FORMAT_YYYYMM);
            // The counter term can differ from the calendar month, so the day range comes from
            // CalcCounterTermMonth. The record is still keyed by the target date's month string.
            DiagnosisUtils.CalcCounterTermMonth(targetDate, out DateTime CounterTermStart, out DateTime CounterTermEnd);
            // The caller receives the end of the counter term through the ref parameter even when
            // nothing is written or a read fails afterwards.
            collectEndDate = CounterTermEnd;

            // The bounds are formatted with TIME_FORMAT_YYYYMMDD and compared as text against the
            // stored date_time, inclusive at both ends, so the first and last days of the term
            // both count. ev_onrate, ev_spcon and work_power are selected but never summed. They
            // still fill positions 4, 5 and 18, and that keeps the SumValue indexes below pointing
            // at the intended columns.
            System.Data.DataTable ds = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                        @"SELECT
                                                            ev_startup AS ev_startup
                                                            ,ev_shutdown AS ev_shutdown
                                                            ,ev_util_startup AS ev_util_startup
                                                            ,ev_util_shutdown AS ev_util_shutdown
                                                            ,ev_onrate AS ev_onrate
                                                            ,ev_spcon AS ev_spcon
                                                            ,line_standby_power AS line_standby_power
                                                            ,util_standby_power AS util_standby_power
                                                            ,breaktimeSUM_line_power AS breaktimeSUM_line_power
                                                            ,breaktimeSUM_util_power AS breaktimeSUM_util_power
                                                            ,breaktime1_line_power AS breaktime1_line_power
                                                            ,breaktime1_util_power AS breaktime1_util_power
                                                            ,breaktime2_line_power AS breaktime2_line_power
                                                            ,breaktime2_util_power AS breaktime2_util_power
                                                            ,breaktime3_line_power AS breaktime3_line_power
                                                            ,breaktime3_util_power AS breaktime3_util_power
                                                            ,wait_minutes AS wait_minutes
                                                            ,work_minutes AS work_minutes
                                                            ,work_power AS work_power
                                                            ,prdct_num AS prdct_num
                                                            ,specific_power AS specific_power
                                                            FROM energyloss_data_day
                                                            WHERE line_id=?
                                                            AND date_time>=? AND date_time<=?",
                        lineId,
                        CounterTermStart.ToString(Constant.TIME_FORMAT_YYYYMMDD),
                        CounterTermEnd.ToString(Constant.TIME_FORMAT_YYYYMMDD));

            // A null table is how the query helper signals a failed read. An empty table is not a
            // failure and leads to the all-null path below.
            if (ds is null)
            {
                // The message goes only to the console. The caller sees just the false result,
                // with collectEndDate already set to the term end.
                Console.WriteLine("DB読み込みに失敗");
                // Returning here leaves any existing month record for this key unchanged.
                return false;
            }

            // Each total starts as null, meaning no data, and becomes a number only if its column
            // has at least one non-null value. Counts and minutes are int, and power and product
            // figures are double. A total that stays null is passed as null to the insert or
            // update below.
            int? evStartup = null;
            int? evShutdown = null;
            int? evUtilStartup = null;
            int? evUtilShutdown = null;
            // evOnrate and evSpcon are never summed from the source rows. They are filled only
            // after all sums are known, from the minute totals and from specific power and the
            // product count.
            double? evOnrate = null;
            double? evSpcon = null;
            double? lineStandbyPower = null;
            double? utilStandbyPower = null;
            double? breaktimesumLinePower = null;
            double? breaktimesumUtilPower = null;
            double? breaktime1LinePower = null;
            double? breaktime1UtilPower = null;
            double? breaktime2LinePower = null;
            double? breaktime2UtilPower = null;
            double? breaktime3LinePower = null;
            double? breaktime3UtilPower = null;
            int? waitMinutes = null;
            int? workMinutes = null;
            // prdctNum is a double because it is summed through SumValue like the power columns
            // and is later used as a divisor.
            double? prdctNum = null;
            double? specificPower = null;

            // With no rows, every total stays null and the method ends before writing.
            if (0 < ds.Rows.Count)
            {
                // DataTable.Compute returns DBNull when every value in the column is null. The
                // check keeps such a column null in the month record instead of letting
                // Convert.ToInt32 turn it into 0.
                if (!(ds.Compute("sum(ev_startup)", null) is DBNull))
                {
                    // Convert.ToInt32 throws OverflowException if the summed count does not fit in
                    // an int.
                    evStartup = Convert.ToInt32(ds.Compute("sum(ev_startup)", null));
                }

                // Each count sum is computed twice, once for the DBNull test and once for the
                // conversion. Both calls run over the same table, so they return the same value.
                if (!(ds.Compute("sum(ev_shutdown)", null) is DBNull))
                {
                    // Convert.ToInt32 takes the boxed numeric result of Compute, so the column's
                    // storage type only needs to be numeric and the sum within int range.
                    evShutdown = Convert.ToInt32(ds.Compute("sum(ev_shutdown)", null));
                }

                // The utility startup and shutdown counts are summed separately from the line
                // counts above and stored in their own columns.
                if (!(ds.Compute("sum(ev_util_startup)", null) is DBNull))
                {
                    evUtilStartup = Convert.ToInt32(ds.Compute("sum(ev_util_startup)", null));
                }

                if (!(ds.Compute("sum(ev_util_shutdown)", null) is DBNull))
                {
                    evUtilShutdown = Convert.ToInt32(ds.Compute("sum(ev_util_shutdown)", null));
                }

                // SumValue takes a zero-based column position in the SELECT list, so 6 is
                // line_standby_power, 19 is prdct_num and 20 is specific_power. Reordering or
                // adding columns in the query shifts every one of these indexes.
                if (DiagnosisUtils.SumValue(ds, 6).HasValue)
                {
                    // The sum is requested from SumValue twice, first for the HasValue test and
                    // then for the value. The value passes through CheckOverFlow before it is
                    // stored.
                    lineStandbyPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 6).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 7).HasValue)
                {
                    // Utility standby power at position 7 is summed on its own, independently of
                    // the line figure at position 6.
                    utilStandbyPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 7).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 8).HasValue)
                {
                    // breaktimeSUM in the SELECT and breaktimesum in the INSERT and UPDATE differ
                    // only in letter case. SQLite matches column names case-insensitively, so both
                    // name the same column.
                    breaktimesumLinePower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 8).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 9).HasValue)
                {
                    breaktimesumUtilPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 9).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 10).HasValue)
                {
                    // The three break-time pairs at positions 10 to 15 are each summed on their
                    // own. The break-time total at positions 8 and 9 comes from its own column and
                    // is not rebuilt from these three.
                    breaktime1LinePower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 10).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 11).HasValue)
                {
                    breaktime1UtilPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 11).Value);
                }

                // From position 12 the break-time pairs continue in SELECT order, line power first
                // and then utility power, for breaks 2 and 3.
                if (DiagnosisUtils.SumValue(ds, 12).HasValue)
                {
                    breaktime2LinePower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 12).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 13).HasValue)
                {
                    breaktime2UtilPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 13).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 14).HasValue)
                {
                    breaktime3LinePower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 14).Value);
                }

                // Position 15 is the last summed power column before the minute and work_power
                // columns at 16 to 18.
                if (DiagnosisUtils.SumValue(ds, 15).HasValue)
                {
                    breaktime3UtilPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 15).Value);
                }

                // Wait minutes are summed by column name, so unlike the positional sums they do
                // not depend on the SELECT order.
                if (!(ds.Compute("sum(wait_minutes)", null) is DBNull))
                {
                    // Minute sums are kept as int, so the total over the period must stay within
                    // int range or Convert.ToInt32 throws.
                    waitMinutes = Convert.ToInt32(ds.Compute("sum(wait_minutes)", null));
                }

                if (!(ds.Compute("sum(work_minutes)", null) is DBNull))
                {
                    // Both minute totals are needed for the on-rate below. If either one is null,
                    // the on-rate stays null even though the other total is still stored.
                    workMinutes = Convert.ToInt32(ds.Compute("sum(work_minutes)", null));
                }

                if (DiagnosisUtils.SumValue(ds, 19).HasValue)
                {
                    // The product count total is stored as is and is also the divisor for specific
                    // consumption, so a zero or null here leaves evSpcon null.
                    prdctNum = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 19).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 20).HasValue)
                {
                    // specificPower is stored as its plain sum. The per-product figure is derived
                    // from it separately as evSpcon.
                    specificPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 20).Value);
                }

                // Both minute sums must exist and their total must be non-zero. Otherwise the
                // on-rate stays null rather than becoming NaN from 0 / 0.
                if (waitMinutes.HasValue && workMinutes.HasValue && ((waitMinutes.Value + workMinutes.Value) != 0))
                {
                    // The on-rate is the share of wait minutes in wait plus work minutes, as a
                    // percentage to one decimal. For example, 120 wait and 360 work minutes give
                    // 120 / 480 * 100 = 25.0. The cast to double before dividing keeps integer
                    // division from truncating the share to 0.
                    evOnrate = Math.Round((double)waitMinutes.Value / (waitMinutes.Value + workMinutes.Value) * 100.0, 1, MidpointRounding.AwayFromZero);
                }

                // The zero test on prdctNum avoids dividing by zero. A double division would give
                // infinity or NaN, not an exception, and that value would then be written to the
                // database.
                if (specificPower.HasValue && prdctNum.HasValue && prdctNum != 0)
                {
                    // Specific consumption is the summed specific power divided by the summed
                    // product count, rounded to five decimals. For example, 1234.5 / 300 = 4.115.
                    // The result goes through the overflow check again because a small count can
                    // make the quotient far larger than either sum.
                    evSpcon = DiagnosisUtils.CheckOverFlow(Math.Round(specificPower.Value / prdctNum.Value, 5, MidpointRounding.AwayFromZero));
                }

            }

            // COUNT(1) always yields exactly one row, even when no record matches. Once dr is
            // known to be non-null, dr.Rows[0][0] can be read without a row check.
            DataTable dr = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                        @"SELECT COUNT(1)
                                                            FROM energyloss_data_month
                                                            WHERE line_id=?
                                                            AND date_time=?",
                        lineId,
                        date_time);

            // The existence check is read before deciding whether to insert or update, so a failed
            // read stops the method without writing.
            if (dr is null)
            {
                // This read happens before the all-null test, so a failed existence check returns
                // false even for a period that would have had nothing to write.
                Console.WriteLine("DB読み込みに失敗");
                return false;
            }

            // 更新 or 挿入する値が無ければ終了
            if (evStartup is null && evShutdown is null && evUtilStartup is null && evUtilShutdown is null && evOnrate is null && evSpcon is null && lineStandbyPower is null && utilStandbyPower is null && breaktimesumLinePower is null && breaktimesumUtilPower is null && breaktime1LinePower is null && breaktime1UtilPower is null && breaktime2LinePower is null && breaktime2UtilPower is null && breaktime3LinePower is null && breaktime3UtilPower is null && waitMinutes is null && workMinutes is null && prdctNum is null && specificPower is null)
            {
                // True here means nothing needed writing, for example a month with no day rows for
                // this line. A month record written by an earlier run stays as it was, because no
                // update is issued to clear it.
                return true;
            }

            // -1 is below the success threshold, so the final check would report a failure if
            // neither write ran.
            int ret = -1;

            // 挿入
            if (Convert.ToInt32(dr.Rows[0][0]) == 0)
            {
                // The 23 placeholders match the 23 arguments in order: line_id, the month key, the
                // twenty computed totals, and a literal null for work_power placed between the
                // minute totals and prdct_num, so work_power is always stored empty. The UPDATE
                // below takes the same values in the same order but moves line_id and the key to
                // the end to fill its WHERE clause.
                ret = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                    @"INSERT INTO energyloss_data_month
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,ev_startup
	                                                    ,ev_shutdown
	                                                    ,ev_util_startup
	                                                    ,ev_util_shutdown
	                                                    ,ev_onrate
	                                                    ,ev_spcon
	                                                    ,line_standby_power
	                                                    ,util_standby_power
	                                                    ,breaktimesum_line_power
	                                                    ,breaktimesum_util_power
	                                                    ,breaktime1_line_power
	                                                    ,breaktime1_util_power
	                                                    ,breaktime2_line_power
	                                                    ,breaktime2_util_power
	                                                    ,breaktime3_line_power
	                                                    ,breaktime3_util_power
	                                                    ,wait_minutes
	                                                    ,work_minutes
	                                                    ,work_power
	                                                    ,prdct_num
	                                                    ,specific_power
                                                    )
                                                    VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    lineId,
                    date_time,
                    evStartup,
                    evShutdown,
                    evUtilStartup,
                    evUtilShutdown,
                    evOnrate,
                    evSpcon,
                    lineStandbyPower,
                    utilStandbyPower,
                    breaktimesumLinePower,
                    breaktimesumUtilPower,
                    breaktime1LinePower,
                    breaktime1UtilPower,
                    breaktime2LinePower,
                    breaktime2UtilPower,
                    breaktime3LinePower,
                    breaktime3UtilPower,
                    waitMinutes,
                    workMinutes,
                    null,
                    prdctNum,
                    specificPower
                    );
            }
            else
            {
                // 更新
                ret = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                    @"UPDATE energyloss_data_month
                                                    SET	ev_startup=?
	                                                    ,ev_shutdown=?
	                                                    ,ev_util_startup=?
	                                                    ,ev_util_shutdown=?
	                                                    ,ev_onrate=?
	                                                    ,ev_spcon=?
	                                                    ,line_standby_power=?
	                                                    ,util_standby_power=?
	                                                    ,breaktimesum_line_power=?
	                                                    ,breaktimesum_util_power=?
	                                                    ,breaktime1_line_power=?
	                                                    ,breaktime1_util_power=?
	                                                    ,breaktime2_line_power=?
	                                                    ,breaktime2_util_power=?
	                                                    ,breaktime3_line_power=?
	                                                    ,breaktime3_util_power=?
	                                                    ,wait_minutes=?
	                                                    ,work_minutes=?
	                                                    ,work_power=?
	                                                    ,prdct_num=?
	                                                    ,specific_power=?
	                                                    WHERE line_id=?
	                                                    AND date_time=?",
                    evStartup,
                    evShutdown,
                    evUtilStartup,
                    evUtilShutdown,
                    evOnrate,
                    evSpcon,
                    lineStandbyPower,
                    utilStandbyPower,
                    breaktimesumLinePower,
                    breaktimesumUtilPower,
                    breaktime1LinePower,
                    breaktime1UtilPower,
                    breaktime2LinePower,
                    breaktime2UtilPower,
                    breaktime3LinePower,
                    breaktime3UtilPower,
                    waitMinutes,
                    workMinutes,
                    null,
                    prdctNum,
                    specificPower,
                    lineId,
                    date_time
                    );

            }

            // An affected-row count below 1 is treated as a failed write. That includes an update
            // whose WHERE clause matched no row.
            if (ret < 1)
            {
                // As with the read failures, only the console receives this message, and the
                // caller gets false.
                Console.WriteLine("DB書き込みに失敗");
                // This is the only false return after a write was attempted. The other false
                // returns happen before any write.
                return false;
            }

            // Reached only after a write returned an affected-row count of at least 1 for this
            // line and month key.
            return true;
        }

        /// <summary>
        /// Sums one line's monthly records over the yearly counter term and upserts the year
        /// record. It uses the same totals, derived rates and true/false rules as the monthly
        /// roll-up.
        /// </summary>
        public bool CreateEnelgylossDataYearly(int lineId, DateTime targetDate, ref int addDays, ref DateTime collectEndDate)
        {
            // The year key is the target date formatted with TIME_FORMAT_YYYY and must match the
            // key used by readers of the yearly table.
            string date_time = Convert.ToDateTime(targetDate).ToString(Constant.TIME_FORMAT_YYYY);
            // The yearly counter term, not the calendar year, sets which month records are summed.
            // The result is stored under the target date's year string.
            DiagnosisUtils.CalcCounterTermYear(targetDate, out DateTime CounterTermStart, out DateTime CounterTermEnd);
            // Set before any query, so the caller receives the term end on every return path.
            collectEndDate = CounterTermEnd;

            // The term bounds are formatted with the same TIME_FORMAT_YYYYMM that the monthly
            // roll-up uses for its keys. The first seven characters of each stored key are
            // compared with them as text, inclusive at both ends. Text comparison orders these
            // keys correctly only while that format puts the year before the month with fixed
            // widths.
            System.Data.DataTable ds = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                        @"SELECT
                                                            ev_startup AS ev_startup
                                                            ,ev_shutdown AS ev_shutdown
                                                            ,ev_util_startup AS ev_util_startup
                                                            ,ev_util_shutdown AS ev_util_shutdown
                                                            ,ev_onrate AS ev_onrate
                                                            ,ev_spcon AS ev_spcon
                                                            ,line_standby_power AS line_standby_power
                                                            ,util_standby_power AS util_standby_power
                                                            ,breaktimeSUM_line_power AS breaktimeSUM_line_power
                                                            ,breaktimeSUM_util_power AS breaktimeSUM_util_power
                                                            ,breaktime1_line_power AS breaktime1_line_power
                                                            ,breaktime1_util_power AS breaktime1_util_power
                                                            ,breaktime2_line_power AS breaktime2_line_power
                                                            ,breaktime2_util_power AS breaktime2_util_power
                                                            ,breaktime3_line_power AS breaktime3_line_power
                                                            ,breaktime3_util_power AS breaktime3_util_power
                                                            ,wait_minutes AS wait_minutes
                                                            ,work_minutes AS work_minutes
                                                            ,work_power AS work_power
                                                            ,prdct_num AS prdct_num
                                                            ,specific_power AS specific_power
                                                            FROM energyloss_data_month
                                                            WHERE line_id=?
                                                            AND SUBSTR(date_time,1,7) BETWEEN ? AND ?",
                        lineId,
                        CounterTermStart.ToString(Constant.TIME_FORMAT_YYYYMM),
                        CounterTermEnd.ToString(Constant.TIME_FORMAT_YYYYMM));

            // A null result means the read of the monthly table failed, and nothing is written.
            if (ds is null)
            {
                // Same console-only report as the monthly read failure.
                Console.WriteLine("DB読み込みに失敗");
                // collectEndDate already holds the yearly term end when this false is returned.
                return false;
            }

            // These totals have the same types and null meaning as in the monthly roll-up. Each
            // yearly column holds the sum of the monthly values and stays null when every month
            // had null there.
            int? evStartup = null;
            int? evShutdown = null;
            int? evUtilStartup = null;
            int? evUtilShutdown = null;
            double? evOnrate = null;
            double? evSpcon = null;
            double? lineStandbyPower = null;
            double? utilStandbyPower = null;
            double? breaktimesumLinePower = null;
            double? breaktimesumUtilPower = null;
            double? breaktime1LinePower = null;
            double? breaktime1UtilPower = null;
            double? breaktime2LinePower = null;
            double? breaktime2UtilPower = null;
            double? breaktime3LinePower = null;
            double? breaktime3UtilPower = null;
            int? waitMinutes = null;
            int? workMinutes = null;
            double? prdctNum = null;
            double? specificPower = null;

            // If the term has no month rows, every total stays null and the method returns true
            // below without writing a year record.
            if (0 < ds.Rows.Count)
            {
                // Convert.ToInt32 throws OverflowException if the yearly event total exceeds int
                // range. The exception is not caught in this method.
                if (!(ds.Compute("sum(ev_startup)", null) is DBNull))
                {
                    evStartup = Convert.ToInt32(ds.Compute("sum(ev_startup)", null));
                }

                if (!(ds.Compute("sum(ev_shutdown)", null) is DBNull))
                {
                    evShutdown = Convert.ToInt32(ds.Compute("sum(ev_shutdown)", null));
                }

                // Utility counts are again summed apart from the line counts, one month record at
                // a time.
                if (!(ds.Compute("sum(ev_util_startup)", null) is DBNull))
                {
                    evUtilStartup = Convert.ToInt32(ds.Compute("sum(ev_util_startup)", null));
                }

                if (!(ds.Compute("sum(ev_util_shutdown)", null) is DBNull))
                {
                    evUtilShutdown = Convert.ToInt32(ds.Compute("sum(ev_util_shutdown)", null));
                }

                // Column positions must match the SELECT above: 6 is line_standby_power through 15
                // is breaktime3_util_power, then 19 and 20 are prdct_num and specific_power.
                // Positions 16 to 18 are handled by name or not summed.
                if (DiagnosisUtils.SumValue(ds, 6).HasValue)
                {
                    // Each yearly power total is a sum of monthly sums, which were themselves sums
                    // of daily values. These figures therefore equal the day totals across the
                    // term only while every month record is current.
                    lineStandbyPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 6).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 7).HasValue)
                {
                    utilStandbyPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 7).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 8).HasValue)
                {
                    // The break-time total columns at positions 8 and 9 are summed from the month
                    // rows directly, as in the monthly roll-up.
                    breaktimesumLinePower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 8).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 9).HasValue)
                {
                    breaktimesumUtilPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 9).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 10).HasValue)
                {
                    // The per-break pairs at positions 10 to 15 are summed independently of the
                    // break-time total.
                    breaktime1LinePower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 10).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 11).HasValue)
                {
                    breaktime1UtilPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 11).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 12).HasValue)
                {
                    breaktime2LinePower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 12).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 13).HasValue)
                {
                    breaktime2UtilPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 13).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 14).HasValue)
                {
                    breaktime3LinePower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 14).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 15).HasValue)
                {
                    breaktime3UtilPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 15).Value);
                }

                // Yearly wait minutes are the total of the monthly wait totals and feed the yearly
                // on-rate.
                if (!(ds.Compute("sum(wait_minutes)", null) is DBNull))
                {
                    waitMinutes = Convert.ToInt32(ds.Compute("sum(wait_minutes)", null));
                }

                if (!(ds.Compute("sum(work_minutes)", null) is DBNull))
                {
                    // Yearly work minutes are the other half of the on-rate denominator.
                    workMinutes = Convert.ToInt32(ds.Compute("sum(work_minutes)", null));
                }

                // The yearly product count becomes the divisor for the yearly specific
                // consumption.
                if (DiagnosisUtils.SumValue(ds, 19).HasValue)
                {
                    prdctNum = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 19).Value);
                }

                if (DiagnosisUtils.SumValue(ds, 20).HasValue)
                {
                    // The yearly specific-power sum is stored as is and also serves as the
                    // numerator for evSpcon.
                    specificPower = DiagnosisUtils.CheckOverFlow(DiagnosisUtils.SumValue(ds, 20).Value);
                }

                // The yearly rate is rebuilt from the summed minutes, not averaged from the
                // monthly ev_onrate values. Months of 10 wait / 90 work (10.0) and 30 wait / 20
                // work (60.0) give 40 / 150 * 100 = 26.7, not 35.0. With 1 wait and 15 work
                // minutes the share is exactly 6.25, which rounds to 6.3 because midpoints go away
                // from zero.
                if (waitMinutes.HasValue && workMinutes.HasValue && ((waitMinutes.Value + workMinutes.Value) != 0))
                {
                    // Same on-rate rule as the monthly roll-up: wait / (wait + work) * 100,
                    // rounded to one decimal with midpoints away from zero. For example, 45 wait
                    // and 135 work minutes give 25.0.
                    evOnrate = Math.Round((double)waitMinutes.Value / (waitMinutes.Value + workMinutes.Value) * 100.0, 1, MidpointRounding.AwayFromZero);
                }

                // evSpcon is likewise recomputed from the yearly sums. The monthly ev_spcon column
                // is selected but not used.
                if (specificPower.HasValue && prdctNum.HasValue && prdctNum != 0)
                {
                    // Same specific-consumption rule as the monthly roll-up, to five decimals. The
                    // prdctNum != 0 guard keeps a zero product count from producing infinity.
                    evSpcon = DiagnosisUtils.CheckOverFlow(Math.Round(specificPower.Value / prdctNum.Value, 5, MidpointRounding.AwayFromZero));
                }

            }

            // Same existence test as the monthly roll-up, run against energyloss_data_yearly with
            // the year key. COUNT(1) returns one row whether or not a record matches.
            System.Data.DataTable dr = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                        @"SELECT COUNT(1)
                                                            FROM energyloss_data_yearly
                                                            WHERE line_id=?
                                                            AND date_time=?",
                        lineId,
                        date_time);

            // A failed existence read stops the yearly roll-up before any write.
            if (dr is null)
            {
                // As in the monthly roll-up, this read comes before the all-null test, so a failed
                // check returns false even when nothing would be written.
                Console.WriteLine("DB読み込みに失敗");
                // collectEndDate keeps the yearly term end set at the start.
                return false;
            }

            // 更新 or 挿入する値が無ければ終了
            if (evStartup is null && evShutdown is null && evUtilStartup is null && evUtilShutdown is null && evOnrate is null && evSpcon is null && lineStandbyPower is null && utilStandbyPower is null && breaktimesumLinePower is null && breaktimesumUtilPower is null && breaktime1LinePower is null && breaktime1UtilPower is null && breaktime2LinePower is null && breaktime2UtilPower is null && breaktime3LinePower is null && breaktime3UtilPower is null && waitMinutes is null && workMinutes is null && prdctNum is null && specificPower is null)
            {
                // A term with no month rows, or with only null values in them, ends here as
                // success and leaves any earlier year record untouched.
                return true;
            }

            // -1 makes the final check report failure unless one of the writes returns a positive
            // count.
            int ret = -1;

            // 挿入
            if (Convert.ToInt32(dr.Rows[0][0]) == 0)
            {
                // The yearly insert uses the same column list and argument order as the monthly
                // one, including the null for work_power. The UPDATE branch below again places
                // line_id and the year key last for its WHERE clause.
                ret = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                    @"INSERT INTO energyloss_data_yearly
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,ev_startup
	                                                    ,ev_shutdown
	                                                    ,ev_util_startup
	                                                    ,ev_util_shutdown
	                                                    ,ev_onrate
	                                                    ,ev_spcon
	                                                    ,line_standby_power
	                                                    ,util_standby_power
	                                                    ,breaktimesum_line_power
	                                                    ,breaktimesum_util_power
	                                                    ,breaktime1_line_power
	                                                    ,breaktime1_util_power
	                                                    ,breaktime2_line_power
	                                                    ,breaktime2_util_power
	                                                    ,breaktime3_line_power
	                                                    ,breaktime3_util_power
	                                                    ,wait_minutes
	                                                    ,work_minutes
	                                                    ,work_power
	                                                    ,prdct_num
	                                                    ,specific_power
                                                    )
                                                    VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    lineId,
                    date_time,
                    evStartup,
                    evShutdown,
                    evUtilStartup,
                    evUtilShutdown,
                    evOnrate,
                    evSpcon,
                    lineStandbyPower,
                    utilStandbyPower,
                    breaktimesumLinePower,
                    breaktimesumUtilPower,
                    breaktime1LinePower,
                    breaktime1UtilPower,
                    breaktime2LinePower,
                    breaktime2UtilPower,
                    breaktime3LinePower,
                    breaktime3UtilPower,
                    waitMinutes,
                    workMinutes,
                    null,
                    prdctNum,
                    specificPower
                    );
            }
            else
            {
                // 更新
                ret = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                    @"UPDATE energyloss_data_yearly
                                                    SET	ev_startup=?
	                                                    ,ev_shutdown=?
	                                                    ,ev_util_startup=?
	                                                    ,ev_util_shutdown=?
	                                                    ,ev_onrate=?
	                                                    ,ev_spcon=?
	                                                    ,line_standby_power=?
	                                                    ,util_standby_power=?
	                                                    ,breaktimesum_line_power=?
	                                                    ,breaktimesum_util_power=?
	                                                    ,breaktime1_line_power=?
	                                                    ,breaktime1_util_power=?
	                                                    ,breaktime2_line_power=?
	                                                    ,breaktime2_util_power=?
	                                                    ,breaktime3_line_power=?
	                                                    ,breaktime3_util_power=?
	                                                    ,wait_minutes=?
	                                                    ,work_minutes=?
	                                                    ,work_power=?
	                                                    ,prdct_num=?
	                                                    ,specific_power=?
	                                                    WHERE line_id=?
	                                                    AND date_time=?",
                    evStartup,
                    evShutdown,
                    evUtilStartup,
                    evUtilShutdown,
                    evOnrate,
                    evSpcon,
                    lineStandbyPower,
                    utilStandbyPower,
                    breaktimesumLinePower,
                    breaktimesumUtilPower,
                    breaktime1LinePower,
                    breaktime1UtilPower,
                    breaktime2LinePower,
                    breaktime2UtilPower,
                    breaktime3LinePower,
                    breaktime3UtilPower,
                    waitMinutes,
                    workMinutes,
                    null,
                    prdctNum,
                    specificPower,
                    lineId,
                    date_time
                    );

            }

            // Zero or negative affected rows means nothing was stored for this year, and the call
            // reports false.
            if (ret < 1)
            {
                // Only the console receives this message, and the caller gets false.
                Console.WriteLine("DB書き込みに失敗");
                // The year record for this key may be missing or still hold its earlier values
                // when this returns.
                return false;
            }

            // Reached only after a write returned an affected-row count of at least 1 for this
            // line and year key.
            return true;
        }
    }
}

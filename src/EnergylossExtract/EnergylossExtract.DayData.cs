/*
 * Builds per-day energy-loss records in the diagnosis SQLite database and drives the monthly and
 * yearly roll-ups, with every read and write going through SQLiteDBAccess.DiagnosisInstance. The
 * daily method sums event counts from energyloss_data for one line, derives ratios from that day's
 * el_day_data row, and inserts or updates one energyloss_data_day row. The cause-data methods walk
 * the StartDate to EndDate range held by the class: one adds a calendar row per date, the other
 * sets each line's working-day type and copies each day's production figures onto the following
 * day. Every method logs to the console and returns false at the first failed step, so rows
 * written before that point stay in place.
 */
using EdgeApp;
using EdgeApp.Common;
using EdgeApp.Models;
using System;
using System.Data;

namespace EdgeApp.EnergylossExtract
{
    public partial class EnergylossExtract
    {
        //②ｴﾈﾙｷﾞｰﾛｽﾃﾞｰﾀ①集計②日毎
        public bool CreateEnelgylossDataDay(int lineId, DateTime targetDateTime)
        {
            // The start and end banners bracket the run with millisecond timestamps, so the two
            // log lines give the elapsed time. Early returns print only a failure message and no
            // end banner.
            Console.WriteLine(String.Format("■■■(ｽ) エネルギーロスデータ集計②日毎 開始| （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // targetDate is the day key used for el_day_data and energyloss_data_day. The sum
            // query instead uses the minute-precision period bounds below.
            var targetDate = targetDateTime.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            // The second argument moves the bound by one day, so the sum covers the period
            // GetTargetPeriod gives for targetDateTime up to the one for the next day. Both ends
            // are matched with >= and <=, which means a record stamped exactly on toPeriod is
            // counted.
            var fromPeriod = DiagnosisUtils.GetTargetPeriod(targetDateTime, 0, 0).Value.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);
            var toPeriod = DiagnosisUtils.GetTargetPeriod(targetDateTime, 1, 0).Value.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);

            // An aggregate query without GROUP BY always returns one row. When no records match,
            // each SUM is NULL, and the DBNull checks below then leave the counters null.
            const string elDay001Query = @"SELECT sum(ev_startup) AS ev_startup
	                                                        ,sum(ev_shutdown) AS ev_shutdown
	                                                        ,sum(ev_util_startup) AS ev_util_startup
	                                                        ,sum(ev_util_shutdown)  AS ev_util_shutdown
                                                        FROM energyloss_data
                                                        WHERE line_id = ? 
                                                        AND date_time>=?
                                                        AND date_time<=?";

            // Only the first row this query returns is read.
            const string elDay002Query = @"SELECT *
                                                FROM el_day_data
                                                WHERE line_id = ?
                                                AND date_time =?";

            // The line id and both period strings are bound in order to the three ? placeholders.
            var dtElDay001 = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(elDay001Query, new object[] { lineId, fromPeriod, toPeriod });
            var dtElDay002 = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(elDay002Query, new object[] { lineId, targetDate });

            // A null table means the read failed. An empty table only means there is no data, and
            // that case is handled further down.
            if (dtElDay001 == null || dtElDay002 == null)
            {
                Console.WriteLine("DB読み込みに失敗");
                return false;
            }

            //データクレンジング
            int? EV_T1 = null;
            int? EV_T2 = null;
            int? EV_T3 = null;
            int? EV_T4 = null;

            // Every value starts as null and is set only from a non-null source column, so missing
            // inputs are written to the database as NULL rather than 0.
            double? onrate = null;
            double? spcon = null;
            double? lineStandbyPower = null;
            double? utilStandbyPower = null;
            double? breaktimeSumLinePower = null;
            double? breaktimeSumUtilPower = null;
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

            if (dtElDay001.Rows.Count > 0)
            {
                if (!(dtElDay001.Rows[0]["ev_startup"] is DBNull))
                {
                    // Convert.ToInt32 rounds a fractional sum to the nearest integer. It also
                    // throws if the sum does not fit in an int.
                    EV_T1 = Convert.ToInt32(dtElDay001.Rows[0]["ev_startup"]);
                }
                if (!(dtElDay001.Rows[0]["ev_shutdown"] is DBNull))
                {
                    EV_T2 = Convert.ToInt32(dtElDay001.Rows[0]["ev_shutdown"]);
                }
                if (!(dtElDay001.Rows[0]["ev_util_startup"] is DBNull))
                {
                    EV_T3 = Convert.ToInt32(dtElDay001.Rows[0]["ev_util_startup"]);
                }
                if (!(dtElDay001.Rows[0]["ev_util_shutdown"] is DBNull))
                {
                    EV_T4 = Convert.ToInt32(dtElDay001.Rows[0]["ev_util_shutdown"]);
                }
            }

            // When there is no el_day_data row for the day, all the derived values stay null, and
            // only the event sums can trigger a write.
            if (dtElDay002.Rows.Count > 0)
            {
                // The zero check on work plus wait keeps the division below from dividing by zero.
                // When both are 0, onrate stays null.
                if (!(dtElDay002.Rows[0]["work_minutes"] is DBNull) && !(dtElDay002.Rows[0]["wait_minutes"] is DBNull)
                        && !((Convert.ToDouble(dtElDay002.Rows[0]["work_minutes"]) + Convert.ToDouble(dtElDay002.Rows[0]["wait_minutes"])) == 0))
                {
                    // onrate is the share of wait minutes in the total, as a percentage rounded to
                    // one decimal place with halves rounded up. For example, wait 30 and work 90
                    // give 30 / 120 * 100 = 25.0, and wait 1 and work 7 give 12.5.
                    onrate = Math.Round(Convert.ToDouble(dtElDay002.Rows[0]["wait_minutes"]) / (Convert.ToDouble(dtElDay002.Rows[0]["work_minutes"])
                            + Convert.ToDouble(dtElDay002.Rows[0]["wait_minutes"])) * 100, 1, MidpointRounding.AwayFromZero);
                }

                // A prdct_num of 0 would divide by zero, so in that case spcon stays null.
                if (!(dtElDay002.Rows[0]["specific_power"] is DBNull) && !(dtElDay002.Rows[0]["prdct_num"] is DBNull) && Convert.ToDouble(dtElDay002.Rows[0]["prdct_num"]) != 0)
                {
                    // spcon is specific_power divided by prdct_num, rounded to five decimals and
                    // then passed through CheckOverFlow. For example, 12.5 / 4 gives 3.125.
                    spcon = DiagnosisUtils.CheckOverFlow(Math.Round(Convert.ToDouble(dtElDay002.Rows[0]["specific_power"]) / Convert.ToDouble(dtElDay002.Rows[0]["prdct_num"]), 5, MidpointRounding.AwayFromZero));
                }

                // Field<double?> returns null for DBNull. The non-null Field<double> read inside
                // the branch is therefore only reached when there is a value.
                if (dtElDay002.Rows[0].Field<double?>("line_standby_power") != null)
                {
                    lineStandbyPower = DiagnosisUtils.CheckOverFlow(dtElDay002.Rows[0].Field<double>("line_standby_power"));
                }

                if (dtElDay002.Rows[0].Field<double?>("util_standby_power") != null)
                {
                    utilStandbyPower = DiagnosisUtils.CheckOverFlow(dtElDay002.Rows[0].Field<double>("util_standby_power"));
                }

                if (dtElDay002.Rows[0].Field<double?>("breaktime_line_power_sum") != null)
                {
                    breaktimeSumLinePower = DiagnosisUtils.CheckOverFlow(dtElDay002.Rows[0].Field<double>("breaktime_line_power_sum"));
                }

                if (dtElDay002.Rows[0].Field<double?>("breaktime_util_power_sum") != null)
                {
                    breaktimeSumUtilPower = DiagnosisUtils.CheckOverFlow(dtElDay002.Rows[0].Field<double>("breaktime_util_power_sum"));
                }

                if (dtElDay002.Rows[0].Field<double?>("breaktime_line_power_001") != null)
                {
                    breaktime1LinePower = DiagnosisUtils.CheckOverFlow(dtElDay002.Rows[0].Field<double>("breaktime_line_power_001"));
                }

                if (dtElDay002.Rows[0].Field<double?>("breaktime_util_power_001") != null)
                {
                    breaktime1UtilPower = DiagnosisUtils.CheckOverFlow(dtElDay002.Rows[0].Field<double>("breaktime_util_power_001"));
                }

                if (dtElDay002.Rows[0].Field<double?>("breaktime_line_power_002") != null)
                {
                    breaktime2LinePower = DiagnosisUtils.CheckOverFlow(dtElDay002.Rows[0].Field<double>("breaktime_line_power_002"));
                }

                if (dtElDay002.Rows[0].Field<double?>("breaktime_util_power_002") != null)
                {
                    breaktime2UtilPower = DiagnosisUtils.CheckOverFlow(dtElDay002.Rows[0].Field<double>("breaktime_util_power_002"));
                }

                if (dtElDay002.Rows[0].Field<double?>("breaktime_line_power_003") != null)
                {
                    breaktime3LinePower = DiagnosisUtils.CheckOverFlow(dtElDay002.Rows[0].Field<double>("breaktime_line_power_003"));
                }

                if (dtElDay002.Rows[0].Field<double?>("breaktime_util_power_003") != null)
                {
                    breaktime3UtilPower = DiagnosisUtils.CheckOverFlow(dtElDay002.Rows[0].Field<double>("breaktime_util_power_003"));
                }

                // The raw minutes are stored as well, converted to int. This is separate from the
                // onrate condition, so one of them can be set while onrate stays null.
                if (!(dtElDay002.Rows[0]["wait_minutes"] is DBNull))
                {
                    waitMinutes = Convert.ToInt32(dtElDay002.Rows[0]["wait_minutes"]);
                }

                if (!(dtElDay002.Rows[0]["work_minutes"] is DBNull))
                {
                    workMinutes = Convert.ToInt32(dtElDay002.Rows[0]["work_minutes"]);
                }

                // prdct_num and specific_power are stored even when spcon could not be computed.
                // For example, prdct_num 0 is still written as 0.
                if (!(dtElDay002.Rows[0]["prdct_num"] is DBNull))
                {
                    prdctNum = DiagnosisUtils.CheckOverFlow(Convert.ToDouble(dtElDay002.Rows[0]["prdct_num"]));
                }

                if (!(dtElDay002.Rows[0]["specific_power"] is DBNull))
                {
                    specificPower = DiagnosisUtils.CheckOverFlow(Convert.ToDouble(dtElDay002.Rows[0]["specific_power"]));
                }
            }

            // The row is written when at least one value is known. If the day has no event sums
            // and no el_day_data row, nothing is written and the method still returns true.
            if (EV_T1 != null || EV_T2 != null || EV_T3 != null || EV_T4 != null || onrate != null
                    || spcon != null || lineStandbyPower != null || utilStandbyPower != null || breaktimeSumLinePower != null
                    || breaktimeSumUtilPower != null || breaktime1LinePower != null || breaktime1UtilPower != null
                    || breaktime2LinePower != null || breaktime2UtilPower != null || breaktime3LinePower != null
                    || breaktime3UtilPower != null || waitMinutes != null || workMinutes != null || prdctNum != null
                    || specificPower != null)
            {
                // COUNT(1) always returns exactly one row, which is why Rows[0][0] can be read
                // below without checking the row count.
                const string elDayDataQuery = @"SELECT COUNT(1)
                                                            FROM energyloss_data_day
                                                            WHERE line_id=?
                                                            AND date_time=?";

                // This has 23 columns and 23 placeholders. The value arrays below must keep the
                // same order, with line_id and date_time first.
                const string elDayDataInsertQuery = @"INSERT INTO energyloss_data_day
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
                                                    VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // This has 21 SET placeholders followed by the two WHERE keys. The argument array
                // must therefore end with lineId and targetDate.
                const string elDayDataUpdateQuery = @"UPDATE energyloss_data_day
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
	                                                    AND date_time=?";

                var dtElDayData = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(elDayDataQuery, new object[] { lineId, targetDate });
                if (dtElDayData == null)
                {
                    Console.WriteLine("DB読み込みに失敗");
                    return false;
                }

                int executeResult = -1;

                // A count of 0 means there is no row for this line and day, so a new one is
                // inserted. Any other count updates the existing row.
                if (Convert.ToInt32(dtElDayData.Rows[0][0]) == 0)
                {
                    // work_power is always written as NULL, both here and in the update.
                    executeResult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(elDayDataInsertQuery, new object[] {
                                    lineId, targetDate, EV_T1, EV_T2, EV_T3, EV_T4, onrate, spcon,
                                    lineStandbyPower, utilStandbyPower, breaktimeSumLinePower, breaktimeSumUtilPower, breaktime1LinePower,
                                    breaktime1UtilPower, breaktime2LinePower, breaktime2UtilPower, breaktime3LinePower,
                                    breaktime3UtilPower, waitMinutes, workMinutes, null, prdctNum,
                                    specificPower });
                }
                else
                {
                    // The update overwrites every column with the newly computed values, so a
                    // value that is null now clears any value stored earlier.
                    executeResult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(elDayDataUpdateQuery, new object[] {
                                    EV_T1, EV_T2, EV_T3, EV_T4, onrate, spcon,
                                    lineStandbyPower, utilStandbyPower, breaktimeSumLinePower, breaktimeSumUtilPower, breaktime1LinePower,
                                    breaktime1UtilPower, breaktime2LinePower, breaktime2UtilPower, breaktime3LinePower,
                                    breaktime3UtilPower, waitMinutes, workMinutes, null, prdctNum,
                                    specificPower,                                    lineId, targetDate });
                }

                // A result below 1 counts as a failure, covering both an error and zero affected
                // rows. executeResult starts at -1, so it reads as a failure unless one of the two
                // calls sets it.
                if (executeResult < 1)
                {
                    Console.WriteLine("DB書き込みに失敗");
                    return false;
                }
            }

            Console.WriteLine(String.Format("■■■(ｽ) エネルギーロスデータ集計②日毎 終了| （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            return true;
        }

        //⑤ｴﾈﾙｷﾞｰ要因診断③元ﾃﾞｰﾀ作成（日毎、設備共通）
        private bool CreateELDayCauseDataCMNTable()
        {
            // Each date in the range gets at most one shared row that is not tied to any line.
            Console.WriteLine(String.Format("■■■(ｼ) エネルギーロス要因診断元データ作成③日毎（設備共通） 開始| （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // This counts rows by date only, because el_day_cause_data_cmn has no line key.
            const string elDayCauseDataCMNQuery = @"SELECT COUNT(1)　                   
                                                    FROM el_day_cause_data_cmn             
                                                    WHERE date_time =?";

            const string elDayCauseDataCMNInsert = @"INSERT INTO el_day_cause_data_cmn
                                                    (
                                                        date_time
                                                        ,day_of_week
                                                        ,month	
                                                        ,ten_days
                                                    )
                                                    VALUES
                                                    (?,?,?,?)";

            string targetDate = "";
            // The loop steps one day at a time, and both StartDate and EndDate are included.
            for (DateTime date = StartDate; date <= EndDate; date = date.AddDays(1))
            {
                targetDate = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

                var dtElDayCause = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(elDayCauseDataCMNQuery, new object[] { targetDate });
                if (dtElDayCause == null)
                {
                    Console.WriteLine("DB読み込みに失敗");
                    return false;
                }

                // Dates that already have a row are skipped rather than updated, so running the
                // method again does not duplicate or change rows.
                if (Convert.ToInt32(dtElDayCause.Rows[0][0]) == 0)
                {
                    // The switch maps the day to the numbers 1 to 7, with Monday as 1 and Sunday
                    // as 7 instead of DayOfWeek's Sunday = 0.
                    int dayOfWeek = 0;
                    switch (date.DayOfWeek)
                    {
                        case DayOfWeek.Sunday:
                            dayOfWeek = 7;
                            break;
                        case DayOfWeek.Monday:
                            dayOfWeek = 1;
                            break;
                        case DayOfWeek.Tuesday:
                            dayOfWeek = 2;
                            break;
                        case DayOfWeek.Wednesday:
                            dayOfWeek = 3;
                            break;
                        case DayOfWeek.Thursday:
                            dayOfWeek = 4;
                            break;
                        case DayOfWeek.Friday:
                            dayOfWeek = 5;
                            break;
                        case DayOfWeek.Saturday:
                            dayOfWeek = 6;
                            break;
                        default:
                            break;
                    }

                    // The month is split into three ten-day blocks. Days 1 to 10 give 1, days 11
                    // to 20 give 2, and day 21 up to the month's end gives 3. For example, day 15
                    // gives 2 and day 31 gives 3.
                    int tenDay = 1;
                    if (date.Day >= 1 && date.Day <= 10)
                    {
                        tenDay = 1;
                    }
                    else if (date.Day >= 11 && date.Day <= 20)
                    {
                        tenDay = 2;
                    }
                    else if (date.Day >= 21)
                    {
                        tenDay = 3;
                    }

                    // The date, weekday number, month number and block number are bound in the
                    // column order of the insert.
                    if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(elDayCauseDataCMNInsert, new object[] {
                        targetDate, dayOfWeek, date.Month, tenDay}) < 1)
                    {
                        Console.WriteLine("DB書き込みに失敗");
                        return false;
                    }
                }
            }

            Console.WriteLine(String.Format("■■■(ｼ) エネルギーロス要因診断元データ作成③日毎（設備共通） 終了| （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            return true;
        }

        //⑥ｴﾈﾙｷﾞｰ要因診断③元ﾃﾞｰﾀ更新（ﾌﾟﾗﾝﾄ単位の稼働日種別、前日の生産数、及び、前日の最終生産終了時間）
        //1.	ﾌﾟﾗﾝﾄ単位の稼働日種別更新
        //2.	ﾌﾟﾗﾝﾄ単位の生産数（前日）・生産終了時刻（前日）更新
        private bool UpdateELDayCauseDataTable()
        {
            Console.WriteLine(String.Format("■■■(ﾀ) 稼働日種別・生産数（前日）・生産終了時刻（前日）更新 開始| （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // These flags, dayType and the production values are declared outside both loops. Each
            // is reassigned before every use, so no value from an earlier line or day is written.
            bool isWorkDay = true;
            bool beforeWorkDay = true;

            // The four branches below cover all four combinations of the two flags. dayType is
            // therefore always set before the update that uses it.
            int? dayType = null;

            int? plantId = null;

            double? prdctnumYest = null;
            int? prdctEndHourYst = null;

            DateTime targetDate;

            // el_day_data supplies prdct_num for the working-day test.
            const string elDayDataQuery = @"SELECT *
                                                FROM el_day_data
                                                WHERE line_id = ?
                                                AND date_time =?";

            // el_day_cause_data is the per-line row that is updated, and it is also the source of
            // the day's production figures.
            const string elDayCauseQuery = @"SELECT *
                                                    FROM el_day_cause_data 
                                                    WHERE line_id=?
                                                    AND date_time=?";

            const string elDayCauseDayUpdateQuery = @"UPDATE el_day_cause_data
                                                        SET day_type=?
                                                        WHERE line_id=?
                                                        AND date_time=?";

            // The target date given to this update is the following day, so that row receives the
            // current day's figures as its previous-day values.
            const string elDayCauseUpdateQuery = @"UPDATE el_day_cause_data
                                                        SET prdctnum_yest=?
                                                            ,prdct_end_hour_yst=?
                                                        WHERE line_id=?
                                                        AND date_time=?";

            const string elDayCauseExistQuery = @"SELECT COUNT(1)　                   
                                                    FROM el_day_cause_data             
                                                    WHERE line_id=?
                                                    AND date_time =?";

            // Every line in _lineInfoList is processed, and a failure on any line stops the whole
            // method.
            foreach (LineInfo lineInfo in _lineInfoList)
            {
                //当該行情報からプラントの主キーを取得
                plantId = lineInfo.PId;

                int lineId = lineInfo.Id;


                // The walk starts one day before StartDate and ends one day after EndDate. This
                // lets StartDate's row get a day type and the previous day's figures, and lets the
                // row after EndDate get EndDate's figures.
                targetDate = StartDate.AddDays(-1);
                while (targetDate <= EndDate.AddDays(1))
                {
                    // The previous-day key is used for the working-day test. The next-day key is
                    // where the current day's production is copied.
                    string beforeDayDateTime = targetDate.AddDays(-1).ToString(Constant.TIME_FORMAT_YYYYMMDD);
                    string nextDayDateTime = targetDate.AddDays(1).ToString(Constant.TIME_FORMAT_YYYYMMDD);

                    //当日ﾃﾞｰﾀ取得（読み込み失敗時はエラー処理）
                    var dtCurentDay = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(elDayCauseQuery
                            , new object[] { lineId, targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) });
                    // The current day's cause row is read once and used by both steps: to decide
                    // whether the day-type update runs, and as the source of the values copied
                    // forward.
                    if (dtCurentDay == null)
                    {
                        Console.WriteLine("DB読み込みに失敗");
                        return false;
                    }

                    // When the line has no plant id, the day-type step is skipped, but the
                    // previous-day copy below still runs.
                    if (plantId != null)
                    {
                        // isWorkDay is taken from targetDate itself and beforeWorkDay from the day
                        // before it. Both days must have a prdct_num, or the day type
                        // is left as it is.
                        var dtCurDayDataResult = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(elDayDataQuery
                            , new object[] { lineId, targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) });

                        // Despite its name, this table holds the el_day_data row for the day
                        // before targetDate.
                        var dtNextDayDataResult = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(elDayDataQuery
                            , new object[] { lineId, beforeDayDateTime });

                        if (dtCurDayDataResult == null || dtNextDayDataResult == null)
                        {
                            Console.WriteLine("DB読み込みに失敗");
                            return false;
                        }

                        // This needs a row with a non-null prdct_num on both days. Otherwise the
                        // stored day_type is not changed.
                        if (dtCurDayDataResult.Rows.Count > 0 && !(dtCurDayDataResult.Rows[0]["prdct_num"] is DBNull) &&
                            dtNextDayDataResult.Rows.Count > 0 && !(dtNextDayDataResult.Rows[0]["prdct_num"] is DBNull))
                        {
                            // Whether a day counts as working is decided by
                            // DiagnosisUtils.isWorkDay from that day's production count and the
                            // line's settings.
                            isWorkDay = DiagnosisUtils.isWorkDay(Convert.ToDouble(dtCurDayDataResult.Rows[0]["prdct_num"]), lineInfo);
                            beforeWorkDay = DiagnosisUtils.isWorkDay(Convert.ToDouble(dtNextDayDataResult.Rows[0]["prdct_num"]), lineInfo);

                            // The type is 1 when both days are working days, and 2 when the
                            // current day is working and the previous one is not. It is 3 when the
                            // current day is not working but the previous one was, and 4 when
                            // neither is.
                            if (isWorkDay && beforeWorkDay)
                            {
                                //稼働日
                                dayType = 1;
                            }
                            else if (isWorkDay && !beforeWorkDay)
                            {
                                //稼働終了日（前日が非稼働日）
                                dayType = 2;
                            }
                            else if (!isWorkDay && beforeWorkDay)
                            {
                                //稼働開始日（前日が非稼働日だった）
                                dayType = 3;
                            }
                            else if (!isWorkDay && !beforeWorkDay)
                            {
                                //非稼働日（前日も非稼働日）
                                dayType = 4;
                            }

                            // The update runs only when the cause row exists. Because of that
                            // check, zero affected rows really does mean a write failure.
                            if (dtCurentDay.Rows.Count > 0)
                            {
                                // ﾌﾟﾗﾝﾄ単位の稼働日更新
                                if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(elDayCauseDayUpdateQuery, new object[] {
                            dayType, lineId, targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD)}) < 1)
                                {
                                    Console.WriteLine("DB書き込みに失敗");
                                    return false;
                                }
                            }
                        }
                    }

                    // 翌日が存在する場合、ﾌﾟﾗﾝﾄ単位の生産数（前日）・生産終了時刻（前日）更新
                    var dtNextDay = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(elDayCauseExistQuery
                            , new object[] { lineId, nextDayDateTime });
                    if (dtNextDay == null)
                    {
                        Console.WriteLine("DB読み込みに失敗");
                        return false;
                    }

                    // The copy needs both a current-day cause row to read from and a next-day
                    // cause row to write to. When either is missing, nothing is copied for this
                    // date.
                    if (Convert.ToInt32(dtNextDay.Rows[0][0]) > 0 && dtCurentDay.Rows.Count > 0)
                    {
                        // The values are reset on every pass so that a null column on this day is
                        // written as NULL and no value from an earlier day carries over.
                        prdctnumYest = null;
                        prdctEndHourYst = null;

                        // The source columns are prdctnum and prdct_end_hour on the current day's
                        // row. They are written to prdctnum_yest and prdct_end_hour_yst on the
                        // next day's row.
                        if (!(dtCurentDay.Rows[0]["prdctnum"] is DBNull))
                        {
                            prdctnumYest = Convert.ToDouble(dtCurentDay.Rows[0]["prdctnum"]);
                        }

                        if (!(dtCurentDay.Rows[0]["prdct_end_hour"] is DBNull))
                        {
                            prdctEndHourYst = Convert.ToInt32(dtCurentDay.Rows[0]["prdct_end_hour"]);
                        }

                        if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(elDayCauseUpdateQuery, new object[] {
                        prdctnumYest, prdctEndHourYst, lineId, nextDayDateTime}) < 1)
                        {
                            Console.WriteLine("DB書き込みに失敗");
                            return false;
                        }
                    }

                    // The date advances only at the end of the pass, so every exit inside the loop
                    // is a failure return.
                    targetDate = targetDate.AddDays(1);
                }
            }

            Console.WriteLine(String.Format("■■■(ﾀ) 稼働日種別・生産数（前日）・生産終了時刻（前日）更新 終了| （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            return true;
        }

        /// <summary>
        /// Works out month-aligned and year-aligned ranges that cover StartDate to EndDate, using
        /// the boundary days and months in SystemSettings. For every line, it then calls the
        /// monthly aggregation once per month step and the yearly aggregation once per year step.
        /// batDayCount and zansatuDate are passed by ref, so those calls can change them and steer
        /// the loops here.
        /// </summary>
        private bool CreateEnelgylossDataMonthYear()
        {
            string title3 = "■■■(ｽ) エネルギーロスデータ集計③月毎～④年毎 開始 | （{0}）";
            Console.WriteLine(String.Format(title3, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            //集計月毎範囲開始日取得
            DateTime monthStart;
            DateTime monthEnd;
            int monthLength = 0;
            // If the configured start day is later than StartDate's day, the range starts one
            // month back, because StartDate then belongs to the period that began in the previous
            // month. For example, MonthStart 21 and a StartDate on day 10 start the range on day
            // 10 of the month before. The day is kept, not replaced by MonthStart.
            if (SystemSettings.Instance.MonthStart > StartDate.Day)
            {
                monthLength = -1;
            }
            monthStart = StartDate.AddMonths(monthLength);

            //集計月毎範囲終了日取得
            monthEnd = EndDate;
            monthLength = 0;
            // If EndDate falls after the configured end day, its period ends in the next month, so
            // the end date is moved one month forward first.
            if (SystemSettings.Instance.MonthEnd < EndDate.Day)
            {
                monthLength = 1;
            }
            DateTime tempDate = EndDate.AddMonths(monthLength);
            // The end day is capped at the length of the month. For example, a MonthEnd of 31 in a
            // 30-day month gives day 30. MonthEnd must be at least 1, or the DateTime constructor
            // throws.
            if (SystemSettings.Instance.MonthEnd <= DateTime.DaysInMonth(tempDate.Year, tempDate.Month))
            {
                monthEnd = new DateTime(tempDate.Year, tempDate.Month, SystemSettings.Instance.MonthEnd, 0, 0, 0);
            }
            else
            {
                monthEnd = new DateTime(tempDate.Year, tempDate.Month, DateTime.DaysInMonth(tempDate.Year, tempDate.Month), 0, 0, 0);
            }

            DateTime countStart = monthStart;
            // batDayCount starts at 1 here and is not reset before the yearly pass, so whatever
            // the monthly calls leave in it carries into the yearly calls.
            int batDayCount = 1;
            // zansatuDate starts at the range start. The only other changes to it come from the
            // ref calls below.
            DateTime zansatuDate = countStart;

            // The loop steps one month at a time. It continues past monthEnd for as long as
            // zansatuDate is still earlier than monthEnd.
            for (DateTime date = countStart; date <= monthEnd || zansatuDate < monthEnd; date = date.AddMonths(1))
            {
                // From the second step on, the loop stops once zansatuDate equals monthEnd
                // exactly. The first step always runs.
                if (date != countStart && zansatuDate == monthEnd)
                {
                    break;
                }

                // For each date, every line is aggregated before the date advances, and a failure
                // on any line ends the method.
                foreach (LineInfo lineInfo in _lineInfoList)
                {
                    //ｴﾈﾙｷﾞｰﾛｽﾃﾞｰﾀ①集計②月毎
                    if (!CreateEnelgylossDataMonth(lineInfo.Id, date, ref batDayCount, ref zansatuDate))
                    {
                        return false;
                    }
                }
            }

            //集計年毎範囲開始日取得
            DateTime yearStart;
            DateTime yearEnd;
            int yearLength = 0;
            // The year range goes back one year when StartDate comes before the configured start
            // month, or falls in that month but before MonthStart. For example, YearStart 4 and a
            // StartDate in month 2 give a start in month 2 of the year before.
            if (SystemSettings.Instance.YearStart > StartDate.Month || (SystemSettings.Instance.YearStart == StartDate.Month && SystemSettings.Instance.MonthStart > StartDate.Day))
            {
                yearLength = -1;
            }
            yearStart = StartDate.AddYears(yearLength);

            //集計年毎範囲終了日取得
            yearEnd = EndDate;
            // YearEnd must be between 1 and 12, or this constructor throws. The end month is first
            // placed in EndDate's own year.
            DateTime tempYE  = new DateTime(EndDate.Year, SystemSettings.Instance.YearEnd, 1, 0, 0, 0);
            // As with the monthly end, MonthEnd is capped at the length of the end month.
            if (SystemSettings.Instance.MonthEnd <= DateTime.DaysInMonth(tempYE.Year, tempYE.Month))
            {
                yearEnd = new DateTime(tempYE.Year, tempYE.Month, SystemSettings.Instance.MonthEnd, 0, 0, 0);
            }
            else
            {
                yearEnd = new DateTime(tempYE.Year, tempYE.Month, DateTime.DaysInMonth(tempYE.Year, tempYE.Month), 0, 0, 0);
            }
            // If the end in EndDate's year is already past, the period ends a year later. For
            // example, YearEnd 3 and MonthEnd 20 with an EndDate in month 5 move the end to month
            // 3 of the next year.
            if (yearEnd < EndDate)
            {
                yearEnd = yearEnd.AddYears(1);
            }

            //集計年毎範囲開始日を整形
            yearStart = new DateTime(yearStart.Year, yearStart.Month, 1, 0, 0, 0);
            // Both yearly bounds are moved to the first day of their month, so the yearly loop
            // compares month starts, unlike the monthly loop.
            countStart = yearStart;

            //集計年毎範囲終了日を整形
            yearEnd = new DateTime(yearEnd.Year, yearEnd.Month, 1, 0, 0, 0);
            // zansatuDate is reset to the yearly start, but batDayCount keeps the value left by
            // the monthly pass.
            zansatuDate = countStart;

            // The loop steps one year at a time and uses the same continue and stop rules as the
            // monthly loop, this time against yearEnd.
            for (DateTime date = countStart; date <= yearEnd || zansatuDate < yearEnd; date = date.AddYears(1))
            {
                if (date != countStart && zansatuDate == yearEnd)
                {
                    break;
                }

                foreach (LineInfo lineInfo in _lineInfoList)
                {
                    //ｴﾈﾙｷﾞｰﾛｽﾃﾞｰﾀ①集計②年毎
                    if (!CreateEnelgylossDataYearly(lineInfo.Id, date, ref batDayCount, ref zansatuDate))
                    {
                        return false;
                    }
                }
            }

            string title1 = "■■■(ｽ) エネルギーロスデータ集計③月毎～④年毎 終了 | （{0}）";
            Console.WriteLine(String.Format(title1, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            return true;
        }

    }
}

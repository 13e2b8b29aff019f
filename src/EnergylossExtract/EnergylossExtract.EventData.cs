/*
 * Builds and refreshes the per-event energy-loss diagnosis rows of one production line for one day
 * in four SQLite tables: startup, shutdown, utility startup and utility shutdown.
 * CreateELEvenetDataTable reads the line's status. For status 1 it takes the day's event and cycle
 * tables from the energy-loss data holder and passes each event table through InsertELEvenetData,
 * which inserts a new row or updates the existing one keyed by line and event time. For status 2
 * it reads back the rows already stored for that day and passes them through UpdateELEvenetData,
 * which rewrites only the twenty value_usr columns. Both helpers read a shared string-keyed
 * dictionary that the caller refills before each table, and both get the value_usr figures from
 * GetValueUsr over a three-hour window that follows startup-type events and precedes shutdown-type
 * ones. The first failed read or write stops the run with false, and tables already handled stay
 * as written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EdgeApp.Models;
using EdgeApp.Common;

namespace EdgeApp.EnergylossExtract
{
    /// <summary>
    /// エネルギーロス要因診断元データ作成クラス
    /// </summary>
    public partial class EnergylossExtract
    {
        /// <summary>
        /// イベントデータ作成
        /// </summary>
        /// <param name="targetLineInfo">ライン</param>
        /// <param name="targetDate">年月日</param>
        private bool CreateELEvenetDataTable(LineInfo targetLineInfo, DateTime targetDate)
        {
            // The start message carries a millisecond timestamp so it can be paired with the end
            // message written just before the successful return.
            string logMsg = "■■■(ｼ) エネルギーロス要因診断元データ作成①イベントごと 開始" +
                            "| （{0}）";
            // The {0} placeholder in logMsg is filled with the current local time; only this
            // console output is produced here, and no data depends on it.
            Console.WriteLine(string.Format(logMsg, DateTime.Now.ToString(
                                            "yyyy/MM/dd HH:mm:ss.fff")));

            //ラインＩＤ
            int curLineId = targetLineInfo.Id;

            //年月日
            string targetDateStr = targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            // Nullable status from GetLineStatus. Only 1 (build or refresh everything) and 2
            // (refresh value_usr only) lead to writes; null or any other value skips both branches
            // and the method still logs its end and returns true.
            int? lineStatus;

            //ラインのステータス取得
            if (!GetLineStatus(out lineStatus, curLineId, targetDateStr))
            {
                //SQLite読み込みに失敗
                return (false);
            }

            // Parameter bag shared with InsertELEvenetData and UpdateELEvenetData. Every key is
            // added up front so later code can use the indexer to overwrite values; the helpers
            // read them back by these exact key names and cast them, so a renamed key would fail
            // only at run time. Keys a branch never sets stay null.
            var par = new Dictionary<string, object>();
            par.Add("targetLineInfo", targetLineInfo);
            par.Add("dtCycleLine", null);
            par.Add("dtElEventData", null);
            par.Add("columnName", null);
            par.Add("selectCountSqlName", null);
            par.Add("insertSqlName", null);
            par.Add("updateSqlName", null);
            // Status 1: every event of the day is written with its evaluation value, cycle hours
            // and value_usr figures, one table at a time in a fixed order.
            if (lineStatus == 1)
            {
                //EL診断データを取得
                EnergylossData1Day energylossData = _energylossDateInfo.GetEnergylossData1Day
                                                                        (targetDateStr, curLineId);

                // The cycle table is the same for all four event tables; InsertELEvenetData looks
                // up each event's cycle row in it by cycle_no.
                DataTable dtCycleLine = energylossData.dtCycleLine;
                par["dtCycleLine"] = dtCycleLine;

                // Startup events. Each event row is read for date_time, evaluation_value and
                // cycle_no, and for this table also strtup_time when a row is inserted or updated.
                DataTable dtTachiageLine = energylossData.dtTachiageLine;
                // Shutdown events; besides the common columns, shtdwn_time is read from each row
                // for the last SQL parameter.
                DataTable dtTachisageLine = energylossData.dtTachisageLine;
                // Events for el_util_startup_data; their last SQL parameter is the hour of the
                // event time itself, so no extra time column is read from these rows.
                DataTable dtPoint3a = energylossData.dtPoint3a;
                // Events for el_util_shutdown_data, handled like the previous table but with the
                // descending window.
                DataTable dtPoint3b = energylossData.dtPoint3b;

                //el_startup_data作成
                par["dtElEventData"] = dtTachiageLine;
                // Names the cycle-row column whose hour becomes strtup_hour; for example a cycle
                // strtup_time of 06:45 stores 6.
                par["columnName"] = "strtup_time";

                // Decides per event whether to insert or update: a count of 0 for this line and
                // formatted event time leads to an INSERT, anything else to an UPDATE.
                par["selectCountSqlName"] = @"SELECT COUNT(1) FROM el_startup_data
                                                        WHERE line_id=?
                                                        AND date_time=?";

                // Twenty-seven placeholders, filled by position from the insert array: line, time,
                // evaluation value, three hours, twenty value_usr values, then the type-specific
                // last column. Column order here must stay in step with that array layout.
                par["insertSqlName"] = @"INSERT INTO el_startup_data
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,evaluation_value
	                                                    ,strtup_hour
	                                                    ,prdct_strt_hour
	                                                    ,prdct_end_hour
	                                                    ,value_usr_001
	                                                    ,value_usr_002
	                                                    ,value_usr_003
	                                                    ,value_usr_004
	                                                    ,value_usr_005
	                                                    ,value_usr_006
	                                                    ,value_usr_007
	                                                    ,value_usr_008
	                                                    ,value_usr_009
	                                                    ,value_usr_010
	                                                    ,value_usr_011
	                                                    ,value_usr_012
	                                                    ,value_usr_013
	                                                    ,value_usr_014
	                                                    ,value_usr_015
	                                                    ,value_usr_016
	                                                    ,value_usr_017
	                                                    ,value_usr_018
	                                                    ,value_usr_019
	                                                    ,value_usr_020
                                                        ,strtup_date_time
                                                    )
                                                    VALUES
                                                    (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // No WHERE clause on purpose: InsertELEvenetData appends " WHERE line_id=? AND
                // date_time=?" and puts the line id and event time at indexes 25 and 26, after the
                // 25 SET values.
                par["updateSqlName"] = @"UPDATE el_startup_data
                                                SET evaluation_value=?
	                                                ,strtup_hour=?
	                                                ,prdct_strt_hour=?
	                                                ,prdct_end_hour=?
                                                    ,value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                    ,strtup_date_time=?";

                // Ascending order makes GetValueUsr look at the three hours starting at each
                // startup event.
                if (!InsertELEvenetData(par, ORDER_ASC, EL_DATA_TYPE.EL_STARTUP_DATA))
                {
                    //SQLite書き込みに失敗
                    return (false);
                }

                //el_shutdown_data作成
                par["dtElEventData"] = dtTachisageLine;
                // For shutdowns the shutdown hour comes from the cycle row's shtdwn_time column.
                par["columnName"] = "shtdwn_time";

                // Same insert-or-update decision as for startup rows, against el_shutdown_data.
                par["selectCountSqlName"] = @"SELECT COUNT(1) FROM el_shutdown_data
                                                        WHERE line_id =?
                                                        AND date_time =?";
                // Same 27-slot layout as the startup insert, with shtdwn_hour in slot 3 and
                // shtdwn_date_time taking the formatted shtdwn_time of the event row.
                par["insertSqlName"] = @"INSERT INTO el_shutdown_data
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,evaluation_value
	                                                    ,shtdwn_hour
	                                                    ,prdct_strt_hour
	                                                    ,prdct_end_hour
	                                                    ,value_usr_001
	                                                    ,value_usr_002
	                                                    ,value_usr_003
	                                                    ,value_usr_004
	                                                    ,value_usr_005
	                                                    ,value_usr_006
	                                                    ,value_usr_007
	                                                    ,value_usr_008
	                                                    ,value_usr_009
	                                                    ,value_usr_010
	                                                    ,value_usr_011
	                                                    ,value_usr_012
	                                                    ,value_usr_013
	                                                    ,value_usr_014
	                                                    ,value_usr_015
	                                                    ,value_usr_016
	                                                    ,value_usr_017
	                                                    ,value_usr_018
	                                                    ,value_usr_019
	                                                    ,value_usr_020
                                                        ,shtdwn_date_time
                                                    )
                                                    VALUES
                                                    (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // Left without WHERE; the key condition and its two parameters are appended by
                // InsertELEvenetData.
                par["updateSqlName"] = @"UPDATE el_shutdown_data
                                                SET  evaluation_value=?
	                                                ,shtdwn_hour=?
	                                                ,prdct_strt_hour=?
	                                                ,prdct_end_hour=?
                                                    ,value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                    ,shtdwn_date_time=?";

                // Descending order makes the value_usr window the three hours ending at each
                // shutdown event, for example 14:40 to 17:40 for an event at 17:40.
                if (!InsertELEvenetData(par, ORDER_DESC, EL_DATA_TYPE.EL_SHUTDOWN_DATA))
                {
                    //SQLite書き込みに失敗
                    return (false);
                }

                //el_util_startup_data作成
                par["dtElEventData"] = dtPoint3a;
                // The utility startup rows reuse the cycle row's strtup_time for strtup_hour, just
                // like the plain startup table.
                par["columnName"] = "strtup_time";

                // Existence check for the utility startup table, keyed by line and formatted event
                // time.
                par["selectCountSqlName"] = @"SELECT COUNT(1) FROM el_util_startup_data
                                                        WHERE line_id =?
                                                        AND date_time =?";

                // The last column, util_strtup_hour, gets the hour of the event's own time rather
                // than a formatted time, so an event at 21:05 stores 21.
                par["insertSqlName"] = @"INSERT INTO el_util_startup_data
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,evaluation_value
	                                                    ,strtup_hour
	                                                    ,prdct_strt_hour
	                                                    ,prdct_end_hour
	                                                    ,value_usr_001
	                                                    ,value_usr_002
	                                                    ,value_usr_003
	                                                    ,value_usr_004
	                                                    ,value_usr_005
	                                                    ,value_usr_006
	                                                    ,value_usr_007
	                                                    ,value_usr_008
	                                                    ,value_usr_009
	                                                    ,value_usr_010
	                                                    ,value_usr_011
	                                                    ,value_usr_012
	                                                    ,value_usr_013
	                                                    ,value_usr_014
	                                                    ,value_usr_015
	                                                    ,value_usr_016
	                                                    ,value_usr_017
	                                                    ,value_usr_018
	                                                    ,value_usr_019
	                                                    ,value_usr_020
	                                                    ,util_strtup_hour
                                                    )
                                                    VALUES
                                                    (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // Last SET value util_strtup_hour takes the same event-hour value as the insert;
                // the WHERE clause is appended later.
                par["updateSqlName"] = @"UPDATE el_util_startup_data
                                                SET evaluation_value=?
	                                                ,strtup_hour=?
	                                                ,prdct_strt_hour=?
	                                                ,prdct_end_hour=?
                                                    ,value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                    ,util_strtup_hour=?";

                // Ascending window as for plain startup events.
                if (!InsertELEvenetData(par, ORDER_ASC, EL_DATA_TYPE.EL_UTIL_STARTUP_DATA))
                {
                    //SQLite書き込みに失敗
                    return (false);
                }

                //el_util_shutdown_data作成
                par["dtElEventData"] = dtPoint3b;
                // Shutdown hour for utility shutdown rows also comes from the cycle row's
                // shtdwn_time.
                par["columnName"] = "shtdwn_time";
                // Existence check for the utility shutdown table.
                par["selectCountSqlName"] = @"SELECT COUNT(1) FROM el_util_shutdown_data
                                                        WHERE line_id =?
                                                        AND date_time =?";

                // The last column, util_shtdwn_hour, gets the hour of the event time, as for the
                // utility startup table.
                par["insertSqlName"] = @"INSERT INTO el_util_shutdown_data
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,evaluation_value
	                                                    ,shtdwn_hour
	                                                    ,prdct_strt_hour
	                                                    ,prdct_end_hour
	                                                    ,value_usr_001
	                                                    ,value_usr_002
	                                                    ,value_usr_003
	                                                    ,value_usr_004
	                                                    ,value_usr_005
	                                                    ,value_usr_006
	                                                    ,value_usr_007
	                                                    ,value_usr_008
	                                                    ,value_usr_009
	                                                    ,value_usr_010
	                                                    ,value_usr_011
	                                                    ,value_usr_012
	                                                    ,value_usr_013
	                                                    ,value_usr_014
	                                                    ,value_usr_015
	                                                    ,value_usr_016
	                                                    ,value_usr_017
	                                                    ,value_usr_018
	                                                    ,value_usr_019
	                                                    ,value_usr_020
	                                                    ,util_shtdwn_hour
                                                    )
                                                    VALUES
                                                    (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // Final SET value is util_shtdwn_hour; key condition appended by
                // InsertELEvenetData.
                par["updateSqlName"] = @"UPDATE el_util_shutdown_data
                                                SET  evaluation_value=?
	                                                ,shtdwn_hour=?
	                                                ,prdct_strt_hour=?
	                                                ,prdct_end_hour=?
                                                    ,value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                    ,util_shtdwn_hour=?";

                // Last table of status 1; a failure here leaves the three earlier tables already
                // written.
                if (!InsertELEvenetData(par, ORDER_DESC, EL_DATA_TYPE.EL_UTIL_SHUTDOWN_DATA))
                {
                    //SQLite書き込みに失敗
                    return (false);
                }
            }
            else if (lineStatus == 2)
            {
                // Status 2: only rows already stored for this line and day are touched. The date
                // test compares STRFTIME('%Y-%m-%d') of date_time with targetDateStr, so rows
                // match only when the day string comes out in that same text form.
                DataTable dtEl1Results = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT date_time
                                                    FROM el_startup_data
                                                    WHERE line_id=?
                                                    AND STRFTIME('%Y-%m-%d',date_time)=?",
                                                   curLineId,
                                                   targetDateStr);

                // Only date_time is selected because UpdateELEvenetData reads nothing else from
                // these rows.
                DataTable dtEl2Results = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT date_time
                                                    FROM el_shutdown_data
                                                    WHERE line_id=?
                                                    AND STRFTIME('%Y-%m-%d',date_time)=?",
                                                   curLineId,
                                                   targetDateStr);

                // Stored utility startup rows of the day.
                DataTable dtEl3aResults = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT date_time
                                                    FROM el_util_startup_data
                                                    WHERE line_id=?
                                                    AND STRFTIME('%Y-%m-%d',date_time)=?",
                                                   curLineId,
                                                   targetDateStr);

                // Stored utility shutdown rows of the day.
                DataTable dtEl3bResults = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT date_time
                                                    FROM el_util_shutdown_data
                                                    WHERE line_id=?
                                                    AND STRFTIME('%Y-%m-%d',date_time)=?",
                                                   curLineId,
                                                   targetDateStr);

                // All four reads are done and checked before any update runs, so a failed read
                // stops the method before any status-2 table is changed.
                if (dtEl1Results == null ||
                    dtEl2Results == null ||
                    dtEl3aResults == null ||
                    dtEl3bResults == null)
                {
                    // A null result from ExecuteQuery is treated as a read failure; an empty table
                    // is not, and just leads to no updates.
                    Console.WriteLine("DB読み込みに失敗");
                    return (false);
                }

                // UpdateELEvenetData uses only the targetLineInfo, dtElEventData and updateSqlName
                // entries; the other keys keep the null they were given at creation.
                par["dtElEventData"] = dtEl1Results;
                // Twenty value_usr placeholders followed by line_id and date_time, matching the
                // 22-slot parameter array built in UpdateELEvenetData.
                par["updateSqlName"] = @"UPDATE el_startup_data
                                                SET 
                                                    value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                WHERE line_id=?
                                                AND date_time=?";

                // Ascending: value_usr for each startup row is recomputed over the three hours
                // after its stored time.
                if (!UpdateELEvenetData(par, ORDER_ASC))
                {
                    //SQLite書き込みに失敗
                    return (false);
                }

                // The shutdown rows replace the startup rows in the shared bag before the next
                // update.
                par["dtElEventData"] = dtEl2Results;
                // Same 22-parameter shape as the startup update, applied to el_shutdown_data.
                par["updateSqlName"] = @"UPDATE el_shutdown_data
                                                SET 
                                                    value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                WHERE line_id=?
                                                AND date_time=?";

                // Descending: the window ends at each stored shutdown time.
                if (!UpdateELEvenetData(par, ORDER_DESC))
                {
                    //SQLite書き込みに失敗
                    return (false);
                }

                // Utility startup rows are refreshed next.
                par["dtElEventData"] = dtEl3aResults;
                // Only the value_usr columns change; evaluation value, hours and util_strtup_hour
                // stay as stored.
                par["updateSqlName"] = @"UPDATE el_util_startup_data
                                                SET 
                                                    value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                WHERE line_id=?
                                                AND date_time=?";

                // Ascending window, as for the plain startup table.
                if (!UpdateELEvenetData(par, ORDER_ASC))
                {
                    //SQLite書き込みに失敗
                    return (false);
                }

                // Utility shutdown rows are refreshed last.
                par["dtElEventData"] = dtEl3bResults;
                // Same 22-parameter update for el_util_shutdown_data.
                par["updateSqlName"] = @"UPDATE el_util_shutdown_data
                                                SET 
                                                    value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                WHERE line_id=?
                                                AND date_time=?";

                // Descending window; a failure here keeps the three tables already refreshed.
                if (!UpdateELEvenetData(par, ORDER_DESC))
                {
                    //SQLite書き込みに失敗
                    return (false);
                }
            }

            // The end message is reached only when no step failed, including the case where the
            // status matched neither branch.
            logMsg = "■■■(ｼ) エネルギーロス要因診断元データ作成①イベントごと 終了" +
                            "| （{0}）";
            // Same timestamp format as the start message, for timing the run.
            Console.WriteLine(string.Format(logMsg, DateTime.Now.ToString(
                                            "yyyy/MM/dd HH:mm:ss.fff")));
            // True means every table attempted was written without a reported failure, or that
            // nothing was to be done for this status.
            return (true);
        }

        /// <summary>
        /// ValueUsr更新
        /// </summary>
        /// <param name="par">引数</param>
        /// <param name="orderby">ソート順</param>
        /// <returns>処理結果</returns>
        private bool UpdateELEvenetData(Dictionary<string, object> par, string orderby)
        {
            // The line id is the only value taken from the line info here; it feeds GetValueUsr
            // and the WHERE clause.
            LineInfo targetLineInfo = (LineInfo)par["targetLineInfo"];
            // Rows of stored events; only their date_time column is read.
            DataTable dtElEventData = (DataTable)par["dtElEventData"];
            // UPDATE with 20 SET placeholders and a two-part WHERE, already complete unlike the
            // status-1 updates.
            string updateSqlName = (string)par["updateSqlName"];

            //ラインＩＤ
            int curLineId = targetLineInfo.Id;

            // Window start passed to GetValueUsr; reset for every row by the branch below.
            string tmpEventTime = "";

            // Window end passed to GetValueUsr.
            string nstEventTime = "";

            // Every row is processed, with no check for a null evaluation value as
            // InsertELEvenetData has; an empty table ends the loop at once and returns true.
            for (int idx = 0; idx < dtElEventData.Rows.Count; idx++)
            {
                //イベント日時
                string eventTime = (Convert.ToDateTime(dtElEventData.Rows[idx]
                                                        ["date_time"])).ToString(
                                                        Constant.TIME_FORMAT_YYYYMMDDHHMM);

                // Exactly ORDER_ASC selects the forward window; any other string is treated as
                // descending. Example: an event at 08:15 gives 08:15 to 11:15 ascending, 05:15 to
                // 08:15 otherwise. The window edges come from re-parsing the formatted text, so
                // any precision the format drops is dropped from both edges too.
                if (orderby.CompareTo(ORDER_ASC) == 0)
                {
                    //昇順始点
                    tmpEventTime = eventTime;

                    //3時間後
                    nstEventTime = (Convert.ToDateTime(eventTime)).AddHours(
                                                       3).ToString(
                                                       Constant.TIME_FORMAT_YYYYMMDDHHMM);
                }
                else
                {
                    //降順終点
                    nstEventTime = eventTime;

                    //3時間前
                    tmpEventTime = (Convert.ToDateTime(eventTime)).AddHours(-3).ToString(
                                                    Constant.TIME_FORMAT_YYYYMMDDHHMM);
                }

                // Filled by GetValueUsr; its values are copied by position into the first SET
                // placeholders.
                Nullable<double>[] valueUsr;

                //各ソート順に応じるイベント用のValueUsrを取得
                if (!GetValueUsr(out valueUsr, curLineId, tmpEventTime, nstEventTime, orderby))
                {
                    //SQLite読み込みに失敗
                    return (false);
                }

                //パラメータをセット
                object[] par31 = new object[22];
                // Copies the value_usr results into slots 0 upward; with 20 values they fill slots
                // 0 to 19, leaving slots 20 and 21 for the WHERE parameters set next.
                Array.Copy(valueUsr, par31, valueUsr.Length);
                // WHERE line_id parameter.
                par31[20] = curLineId;
                // WHERE date_time parameter; a stored row is matched only if its date_time text
                // equals this formatted value.
                par31[21] = eventTime;

                //更新
                if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(updateSqlName, par31) < 0)
                {
                    //SQLite書き込みに失敗
                    Console.WriteLine("DB書き込みに失敗");
                    // Only a negative result counts as failure, so an update that matches no row
                    // still lets the loop continue.
                    return (false);
                }
            }

            // Reached after all rows were updated or when there were none.
            return (true);
        }

        /// <summary>
        /// イベントデータ作成
        /// </summary>
        /// <param name="parList">引数リスト</param>
        /// <returns>処理結果</returns>
        private bool InsertELEvenetData(params object[] parList)
        {
            //引数
            Dictionary<string, object> par = (Dictionary<string, object>)parList[0];

            //ソート順
            string orderby = (string)parList[1];

            //データタイプ
            EL_DATA_TYPE dataType = (EL_DATA_TYPE)parList[2];


            //ラインＩＤ
            LineInfo targetLineInfo = (LineInfo)par["targetLineInfo"];

            //企画イベント
            DataTable dtElEventData = (DataTable)par["dtElEventData"];

            //企画
            DataTable dtCycleLine = (DataTable)par["dtCycleLine"];

            //カラム名
            string columnName = (string)par["columnName"];

            // COUNT query taking line id and formatted event time, choosing between insert and
            // update.
            string selectCountSqlName = (string)par["selectCountSqlName"];

            // INSERT with 27 placeholders whose order matches the insert array below.
            string insertSqlName = (string)par["insertSqlName"];

            // UPDATE without WHERE; the key condition is appended per row before execution.
            string updateSqlName = (string)par["updateSqlName"];

            // Start of the value_usr window; set freshly for every event.
            string tmpEventTime = "";

            // End of the value_usr window.
            string nstEventTime = "";

            // Used in the existence check, the value_usr lookup and the first insert slot or the
            // appended WHERE clause.
            int curLineId = targetLineInfo.Id;

            // One pass per event row; rows are handled independently and each is written before
            // the next is read.
            for (int idx = 0; idx < dtElEventData.Rows.Count; idx++)
            {
                //イベントがない場合
                if (!(dtElEventData.Rows[idx].Field<int?>("evaluation_value").HasValue))
                {
                    // A row without an evaluation value is skipped entirely, so it is neither
                    // inserted nor updated.
                    continue;
                }

                //イベント日時
                string eventTime = (Convert.ToDateTime(dtElEventData.Rows[idx]
                                                        ["date_time"])).ToString(
                                                         Constant.TIME_FORMAT_YYYYMMDDHHMM);


                //件数取得
                DataTable dtResults = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                                                    selectCountSqlName, curLineId, eventTime);

                // A null result means the count query failed; the method stops before writing
                // anything for this row.
                if (dtResults == null)
                {
                    // Rows written earlier in this loop stay in the table.
                    Console.WriteLine("DB読み込みに失敗");
                    return (false);
                }

                // Evaluation value stored in the first data column; the null case was already
                // skipped above.
                int valEvValue = Convert.ToInt32(dtElEventData.Rows[idx]["evaluation_value"]);

                // Builds a DataTable.Select filter; cycle number 12 gives the expression
                // cycle_no='12'. A DBNull cycle_no makes Convert.ToInt32 throw.
                string filterByCycleNo = "cycle_no='" + Convert.ToInt32(dtElEventData.Rows[idx]
                                                                        ["cycle_no"]) + "'";

                // Only the first matching cycle row is used below; with no match all three hours
                // stay null.
                DataRow[] dtCycleRows = dtCycleLine.Select(filterByCycleNo);

                // Hour of the line's start or stop taken from the cycle row; null when there is no
                // cycle row or the column is empty.
                Nullable<int> valStrHr = null;
                Nullable<int> valPHr = null;
                Nullable<int> valEHr = null;

                //行データが存在し
                if (dtCycleRows.Length != 0)
                {
                    //開始・終了時間を取得
                    if (dtCycleRows[0].Field<DateTime?>(columnName).HasValue)
                    {
                        // Hour only, minutes dropped: a time of 06:45 gives 6.
                        valStrHr = (dtCycleRows[0].Field<DateTime>(columnName)).Hour;
                    }

                    //立上り・立下りラインの場合
                    if (targetLineInfo.PId.HasValue)
                    {
                        // Production start and end hours are read only when the line's PId has a
                        // value; otherwise both stay null even if the cycle row holds them.
                        if (dtCycleRows[0].Field<DateTime?>("prdct_strt_hour").HasValue)
                        {
                            // Hour of the production start time, for example 07:30 gives 7.
                            valPHr = (dtCycleRows[0].Field<DateTime>("prdct_strt_hour")).Hour;
                        }

                        // Null-safe check before the non-nullable read below.
                        if (dtCycleRows[0].Field<DateTime?>("prdct_end_hour").HasValue)
                        {
                            // Hour of the production end time.
                            valEHr = (dtCycleRows[0].Field<DateTime>("prdct_end_hour")).Hour;
                        }
                    }
                }

                //昇順始点
                if (orderby.CompareTo(ORDER_ASC) == 0)
                {
                    //始点
                    tmpEventTime = eventTime;

                    //3時間後
                    nstEventTime = (Convert.ToDateTime(eventTime)).AddHours(
                                                          3).ToString(
                                                          Constant.TIME_FORMAT_YYYYMMDDHHMM);
                }
                else
                {
                    //終点
                    nstEventTime = eventTime;

                    //3時間前
                    tmpEventTime = (Convert.ToDateTime(eventTime)).AddHours(-3).ToString(
                                                        Constant.TIME_FORMAT_YYYYMMDDHHMM);
                }

                // Twenty value_usr figures for this event's window; they land at slots 6 to 25 on
                // insert and 4 to 23 on update.
                Nullable<double>[] valueUsr;

                //各ソート順に応じるイベント用のValueUsrを取得
                if (!GetValueUsr(out valueUsr, curLineId, tmpEventTime, nstEventTime, orderby))
                {
                    // Read failure inside GetValueUsr aborts the run before this row is written.
                    return (false);
                }

                // Rows affected by the insert or update; starts at -1 so that a write that never
                // ran would also count as failure.
                int count = -1;
                // Holds the update statement with its WHERE clause appended.
                string tmpSql = "";

                //件数が0場合
                if (Convert.ToInt32(dtResults.Rows[0][0]) == 0)
                {
                    //インサート
                    //パラメータをセット
                    object[] par31 = new object[27];
                    //ラインＩＤ
                    par31[0] = curLineId;
                    //イベント日時
                    par31[1] = eventTime;
                    //評価用数値
                    par31[2] = valEvValue;
                    //立上げ・立下げ時刻
                    par31[3] = valStrHr;
                    //生産開始・終了時刻
                    par31[4] = valPHr;
                    // Slots 3 to 5 may hold null, which is passed on as an empty value for those
                    // hour columns.
                    par31[5] = valEHr;
                    //ValueUSR
                    Array.Copy(valueUsr, 0, par31, 6, valueUsr.Length);

                    // Slot 26 depends on the table: a formatted time taken from the event row for
                    // startup and shutdown, the event hour for both utility tables.
                    if (dataType == EL_DATA_TYPE.EL_STARTUP_DATA)
                    {
                        // strtup_time comes from the event row itself, not the cycle row; a DBNull
                        // there stores null.
                        par31[26] = !Convert.IsDBNull(dtElEventData.Rows[idx]["strtup_time"]) ?
                                    ((Convert.ToDateTime(dtElEventData.Rows[idx]["strtup_time"]))
                                    .ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)) : null;
                    }
                    else if (dataType == EL_DATA_TYPE.EL_SHUTDOWN_DATA)
                    {
                        // Same rule using the event row's shtdwn_time.
                        par31[26] = !Convert.IsDBNull(dtElEventData.Rows[idx]["shtdwn_time"]) ?
                                    ((Convert.ToDateTime(dtElEventData.Rows[idx]["shtdwn_time"]))
                                    .ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)) : null;
                    }
                    else
                    {
                        // Utility tables store the hour of the event time, for example 21 for an
                        // event at 21:05.
                        par31[26] = (Convert.ToDateTime(eventTime)).Hour;
                    }

                    // A successful insert is expected to report one affected row.
                    count = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(insertSqlName, par31);
                }
                else
                {
                    //アップデート
                    //パラメータをセット
                    object[] par31 = new object[27];
                    //評価用数値
                    par31[0] = valEvValue;
                    //立上げ・立下げ時刻
                    par31[1] = valStrHr;
                    //生産開始・終了時刻
                    par31[2] = valPHr;
                    // Slots 0 to 3 follow the SET order: evaluation value, then the three hours.
                    par31[3] = valEHr;
                    //ValueUSR
                    Array.Copy(valueUsr, 0, par31, 4, valueUsr.Length);

                    // Slot 24 gets the same table-specific value as slot 26 of the insert, since
                    // it is the last SET column.
                    if (dataType == EL_DATA_TYPE.EL_STARTUP_DATA)
                    {
                        // Event row's strtup_time, formatted, or null when it is DBNull.
                        par31[24] = !Convert.IsDBNull(dtElEventData.Rows[idx]["strtup_time"]) ?
                                    ((Convert.ToDateTime(dtElEventData.Rows[idx]["strtup_time"]))
                                    .ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)) : null;
                    }
                    else if (dataType == EL_DATA_TYPE.EL_SHUTDOWN_DATA)
                    {
                        // Event row's shtdwn_time, formatted, or null when it is DBNull.
                        par31[24] = !Convert.IsDBNull(dtElEventData.Rows[idx]["shtdwn_time"]) ?
                                    ((Convert.ToDateTime(dtElEventData.Rows[idx]["shtdwn_time"]))
                                    .ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)) : null;
                    }
                    else
                    {
                        // Event hour for both utility tables.
                        par31[24] = (Convert.ToDateTime(eventTime)).Hour;
                    }

                    //ラインＩＤ
                    par31[25] = curLineId;
                    //イベント日時
                    par31[26] = eventTime;

                    // Copied into a local string so the shared SQL text in the bag is never
                    // changed between rows.
                    tmpSql = updateSqlName;
                    // The leading space keeps the clause apart from the final SET column; its two
                    // placeholders take slots 25 and 26.
                    tmpSql += " WHERE line_id=? AND date_time=?";

                    // Updates the row found by the count query for this line and formatted event
                    // time.
                    count = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(tmpSql, par31);
                }

                // Fewer than one affected row is a failure for both paths, so an update that
                // matches nothing also stops the run.
                if (count < 1)
                {
                    //SQLite書き込みに失敗
                    Console.WriteLine("DB書き込みに失敗");
                    // Rows written earlier in this loop stay in place.
                    return (false);
                }
            }

            // True once every event row with an evaluation value has been inserted or updated.
            return (true);
        }
    }
}

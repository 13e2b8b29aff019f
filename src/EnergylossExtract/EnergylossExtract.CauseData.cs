/*
 * Builds daily and per-cycle energy-loss records for each production line and stores them in the
 * diagnosis SQLite database. The inputs are four: per-cause settings from possible_cause_info,
 * minute readings from collection_data_1min, the line's state column in energyloss_status_data,
 * and the cached day summary from _energylossDateInfo. CreateELDayCauseDataTable reads the line
 * state through GetLineStatus and gets up to twenty cause values from GetValueUsrByDataType. It
 * then inserts or updates the line's el_day_cause_data row for the day. CreateEnelgylossData sums
 * the summary's startup, shutdown and point evaluation values into cycle-length windows and
 * upserts one energyloss_data row for each window that has data. UpdateEnergyLossExtractionStatus
 * moves every listed line's state for a date from 1 or 2 to 3, and GetValueUsr takes the first or
 * last raw reading in a period instead of an aggregate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp.EnergylossExtract
{
    public partial class EnergylossExtract
    {


        /// <summary>
        /// 該当line_idのpossible_cause_infoに対して
        /// 基礎計算処理２回目
        /// </summary>
        /// <param name="valueUsr"></param>
        /// <param name="lineId"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        private bool GetValueUsr(out double?[] valueUsr,int lineId, string fromDate, string toDate,string orderby)
        {
            // Twenty slots, indexed by cause_id minus one; a slot stays null when its cause has no
            // setting row or no usable reading in the period.
            valueUsr = new double?[20];
            for (int i = 0; i < valueUsr.Length; i++)
            {
                valueUsr[i] = null;
            }

            string strSql = string.Empty;
            // Only "desc" (any letter case) gives descending order; null or any other text falls
            // back to "asc", so the first row returned is the earliest reading unless "desc" was
            // asked for.
            string strOrder = string.Equals(orderby, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            // Cause settings come from the settings database, while the readings queried in the
            // loop come from the diagnosis database.
            DataTable dtPossibleCuaseInfo =SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT *
                                                            FROM possible_cause_info
                                                            WHERE line_id=?", new object[] { lineId });
            // A null table means the read failed; the method returns false with every slot still
            // null.
            if (dtPossibleCuaseInfo == null)
            {
                Console.WriteLine("DB読み込みに失敗");
                return false;
            }

            string strSelect = "";


            for (int i = 0; i < dtPossibleCuaseInfo.Rows.Count; i++)
            {
                int iCauseId = Convert.ToInt32(dtPossibleCuaseInfo.Rows[i]["cause_id"]);
                int iLowSysteId = Convert.ToInt32(dtPossibleCuaseInfo.Rows[i]["lowsystem_id"]);
                int iPointId = Convert.ToInt32(dtPossibleCuaseInfo.Rows[i]["point_id"]);

                // The reading column is chosen by point id padded to four digits, so point_id 7
                // reads column value_0007.
                strSelect = "value_" + iPointId.ToString().PadLeft(4, '0');

                // The {0} placeholder is filled with the column name by string.Format at the query
                // call, after the exclusion and ordering clauses have been appended.
                strSql = @"SELECT {0}
                                                        FROM collection_data_1min
                                                        WHERE low_system_id=?
                                                        AND date_time BETWEEN ? AND ?";
                // Each non-null excluded_data value adds a "column != number" condition, so
                // readings equal to any of up to three configured values are ignored.
                if (!(dtPossibleCuaseInfo.Rows[i]["excluded_data1"] is DBNull))
                {
                    strSql += " AND " + strSelect + " !=" + Convert.ToDouble(dtPossibleCuaseInfo.Rows[i]["excluded_data1"]);
                }
                if (!(dtPossibleCuaseInfo.Rows[i]["excluded_data2"] is DBNull))
                {
                    strSql += " AND " + strSelect + " !=" + Convert.ToDouble(dtPossibleCuaseInfo.Rows[i]["excluded_data2"]);
                }
                if (!(dtPossibleCuaseInfo.Rows[i]["excluded_data3"] is DBNull))
                {
                    strSql += " AND " + strSelect + " !=" + Convert.ToDouble(dtPossibleCuaseInfo.Rows[i]["excluded_data3"]);
                }

                // Null readings are dropped, and sorting by date_time makes row 0 the earliest or
                // latest remaining reading in the period.
                strSql += " AND " + strSelect + " IS NOT NULL"+" ORDER BY date_time "+ strOrder + " ";

                // The three parameters bind in order to low_system_id and the two BETWEEN bounds,
                // which SQL treats as inclusive at both ends.
                DataTable dtCollectionData1Min = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(string.Format(strSql, strSelect), new object[] { iLowSysteId, fromDate, toDate });
                // A failure on any cause returns false at once, but valueUsr keeps the slots
                // already filled for earlier causes.
                if (dtCollectionData1Min == null)
                {
                    Console.WriteLine("DB読み込みに失敗");
                    return false;
                }
                if (dtCollectionData1Min.Rows.Count > 0)
                {
                    // cause_id must lie in 1..20 or indexing throws; if two setting rows share a
                    // cause_id, the later row overwrites the earlier value.
                    valueUsr[iCauseId - 1] = dtCollectionData1Min.Rows[0].Field<double?>(0);
                }
            }
            return true;
        }


        /// <summary>
        /// ラインのステータスを取得
        /// </summary>
        /// <param name="status"></param>
        /// <param name="lineId"></param>
        /// <returns></returns>
        private bool GetLineStatus(out int? status, int lineId,string strTargetDate)
        {
            // status stays null on every failure path, so callers must check the returned bool
            // before using it.
            status = null;
            string strSql = @"SELECT {0}
                                                        FROM energyloss_status_data
                                                        WHERE date_time=?";
            string strSelect = "state_"+lineId.ToString().PadLeft(3, '0');

            strSql = string.Format(strSql, strSelect);

            // date_time is matched by equality, so strTargetDate must have exactly the text form
            // stored in energyloss_status_data.
            DataTable dtEnergylossStatusData = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(strSql, new object[] { strTargetDate });

            if (dtEnergylossStatusData == null)
            {
                Console.WriteLine("DB読み込みに失敗");
                return false;
            }

            

            // A missing row for the date counts as a failure too, so CreateELDayCauseDataTable
            // stops without writing.
            if (dtEnergylossStatusData.Rows.Count == 0)
            {
                Console.WriteLine("対象のエネルギーロス抽出状態は存在しません");
                return false;
            }

            // Only the first matching row's single selected column is read.
            status = Convert.ToInt32(dtEnergylossStatusData.Rows[0][0]);
                    


            return true;
        }


        /// <summary>
        /// エネルギーロス要因診断元データ②日毎を作成
        /// </summary>
        /// <param name="targetLineInfo"></param>
        /// <param name="targetDate"></param>
        /// <returns></returns>
        private bool CreateELDayCauseDataTable(LineInfo targetLineInfo, DateTime targetDate)
        {
            string strDebugLog = "■■■(ｼ) エネルギーロス要因診断元データ作成②日毎（設備ごと） 開始| （{0}）";
            Console.WriteLine(string.Format(strDebugLog, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // PId is nullable; when it is null the production-related fields below stay null and
            // only startup, shutdown and cause values are filled.
            int iLineId = targetLineInfo.Id;
            int? iPLineId = targetLineInfo.PId;

            string strTargetDate = targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            //DBに存在チェック
            //存在する場合は、UPDATE
            DataTable dtResult = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT COUNT(1)　                   
                                                    FROM el_day_cause_data             
                                                    WHERE line_id=?
                                                    AND date_time =?", new object[] { iLineId, strTargetDate });
            // The row count read here decides INSERT or UPDATE in the state-1 branch and gates the
            // state-2 branch, so it is taken before the state is checked.
            if (dtResult == null)
            {
                Console.WriteLine("DB読み込みに失敗");
                return false;
            }

            //ラインのステータスを取得
            int? iLinestatus = null;
            // Any failure in GetLineStatus, including a missing state row for the date, ends the
            // method with false.
            if (!GetLineStatus(out iLinestatus, iLineId, strTargetDate))
            {
                return false;
            }

            #region 処理


            // State 1 writes the full day row, and state 2 refreshes only the twenty cause values
            // of an existing row. Any other state, or state 2 with no row yet, writes nothing and
            // still returns true.
            if (iLinestatus == 1)
            {

                // The cached day summary supplies the cycle table used for the hours and the
                // production figures copied below.
                EnergylossData1Day energylossData1Day = _energylossDateInfo.GetEnergylossData1Day(strTargetDate, iLineId);
                DataTable dt = energylossData1Day.dtCycleLine;

                string strSql = string.Empty;


                // Every field starts as null and stays null when its source is missing, so the row
                // is written with those columns empty rather than skipped.
                double? prdctnum = null;
                double? prdctnum_yest = null;
                int? strtup_hour = null;
                int? prdct_strt_hour = null;
                int? prdct_end_hour = null;
                int? prdct_end_hour_yst = null;
                int? shtdwn_hour = null;
                int? onrate_worst_hour = null;
                int? spcon_worst_hour = null;
                int? production_stop_num = null;
                int? production_stop_time = null;

                // Yesterday's figures, production hours and summary values are gathered only for
                // lines that have a PId.
                if (iPLineId != null)
                {

                    //前日データ取得
                    DataTable dtYesterdayResult = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT *
                                                    FROM el_day_cause_data 
                                                    WHERE line_id=?
                                                    AND date_time=?", new object[] { iLineId, targetDate.AddDays(-1).ToString(Constant.TIME_FORMAT_YYYYMMDD) });

                    // The previous day is targetDate minus one day, formatted with the same date
                    // format as the target date.
                    if (dtYesterdayResult == null)
                    {
                        Console.WriteLine("DB読み込みに失敗");
                        return false;
                    }
                    // Yesterday's production count and end hour are taken only when that day's row
                    // exists and each column is non-null.
                    if (dtYesterdayResult.Rows.Count > 0)
                    {
                        if (!(dtYesterdayResult.Rows[0]["prdctnum"] is DBNull))
                        {
                            prdctnum_yest = Convert.ToDouble(dtYesterdayResult.Rows[0]["prdctnum"]);
                        }
                        if (!(dtYesterdayResult.Rows[0]["prdct_end_hour"] is DBNull))
                        {
                            prdct_end_hour_yst = Convert.ToInt32(dtYesterdayResult.Rows[0]["prdct_end_hour"]);
                        }

                    }

                    // The earliest non-null production start is taken and only its hour is kept;
                    // starts at 08:45 and 09:10 give 8.
                    if (dt.Select("prdct_strt_hour is not null", "prdct_strt_hour asc").Length > 0)
                    {
                        prdct_strt_hour = Convert.ToDateTime(dt.Select("prdct_strt_hour is not null", "prdct_strt_hour asc")[0]["prdct_strt_hour"]).Hour;
                    }

                    // The latest non-null production end gives the end hour; ends at 17:20 and
                    // 18:05 give 18.
                    if (dt.Select("prdct_end_hour is not null", "prdct_end_hour desc").Length > 0)
                    {
                        prdct_end_hour = Convert.ToDateTime(dt.Select("prdct_end_hour is not null", "prdct_end_hour desc")[0]["prdct_end_hour"]).Hour;
                    }

                    // Production count, worst-hour values and stop count and time come straight
                    // from the day summary's own fields.
                    prdctnum = energylossData1Day.CalPValue;
                    onrate_worst_hour = energylossData1Day.onrate_worst_hour;
                    spcon_worst_hour = energylossData1Day.spcon_worst_hour;
                    production_stop_num = energylossData1Day.production_stop_num;
                    production_stop_time = energylossData1Day.production_stop_time;

                }

                // Startup and shutdown hours are filled whether or not the line has a PId, using
                // the earliest startup and the latest shutdown.
                if (dt.Select("strtup_time is not null", "strtup_time asc").Length > 0)
                {
                    strtup_hour = Convert.ToDateTime(dt.Select("strtup_time is not null", "strtup_time asc")[0]["strtup_time"]).Hour;
                }

                if (dt.Select("shtdwn_time is not null", "shtdwn_time desc").Length > 0)
                {
                    shtdwn_hour = Convert.ToDateTime(dt.Select("shtdwn_time is not null", "shtdwn_time desc")[0]["shtdwn_time"]).Hour;
                }
                double?[] value_usr2;
                // The twenty cause values are fetched before any write, so a read failure here
                // leaves the stored row untouched.
                if (!GetValueUsrByDataType(out value_usr2, iLineId, targetDate))
                {
                    return false;
                }


                int iresult = -1;

                // A count of 0 from the existence check means no row exists yet for this line and
                // date.
                if (Convert.ToInt32(dtResult.Rows[0][0]) == 0)
                {
                    //INSERT文作成
                    //el_day_cause_data
                    strSql = @"INSERT INTO el_day_cause_data
                                                (
	                                             line_id
                                                ,date_time
                                                ,day_type
                                                ,prdctnum_yest
                                                ,prdctnum
                                                ,strtup_hour
                                                ,prdct_strt_hour
                                                ,prdct_end_hour
                                                ,prdct_end_hour_yst
                                                ,shtdwn_hour
                                                ,onrate_worst_hour
                                                ,spcon_worst_hour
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
                                                ,stop_production_number
                                                ,stop_production_minutes
                                                )
                                                VALUES
                                                (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                    // Parameter slots follow the column list: 0 line, 1 date, 2 day_type (always
                    // NULL here), 3 to 11 day figures, 12 to 31 the cause values, 32 and 33 stop
                    // count and minutes.
                    object[] strSqlColumnValues = new object[34];
                    strSqlColumnValues[0] = iLineId;
                    strSqlColumnValues[1] = strTargetDate;
                    strSqlColumnValues[2] = DBNull.Value;
                    strSqlColumnValues[3] = prdctnum_yest;
                    strSqlColumnValues[4] = prdctnum;
                    strSqlColumnValues[5] = strtup_hour;
                    strSqlColumnValues[6] = prdct_strt_hour;
                    strSqlColumnValues[7] = prdct_end_hour;
                    strSqlColumnValues[8] = prdct_end_hour_yst;
                    strSqlColumnValues[9] = shtdwn_hour;
                    strSqlColumnValues[10] = onrate_worst_hour;
                    strSqlColumnValues[11] = spcon_worst_hour;
                    // The twenty cause values land in slots 12 to 31, matching value_usr_001 to
                    // value_usr_020 in order.
                    Array.Copy(value_usr2, 0, strSqlColumnValues, 12, value_usr2.Length);
                    strSqlColumnValues[32] = production_stop_num;
                    strSqlColumnValues[33] = production_stop_time;

                    // iresult holds the number of affected rows reported by the database helper.
                    iresult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(strSql, strSqlColumnValues);
                }
                else
                {
                    //UPDATE文作成
                    //el_day_cause_data
                    strSql = @"UPDATE el_day_cause_data
                                                SET day_type=?
                                                    ,prdctnum_yest=?
                                                    ,prdctnum=?
                                                    ,strtup_hour=?
                                                    ,prdct_strt_hour=?
                                                    ,prdct_end_hour=?
                                                    ,prdct_end_hour_yst=?
                                                    ,shtdwn_hour=?
                                                    ,onrate_worst_hour=?
                                                    ,spcon_worst_hour=?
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
                                                    ,stop_production_number=?
                                                    ,stop_production_minutes=?
                                                WHERE line_id=?
                                                AND date_time=?";

                    // Here the SET values take slots 0 to 31 and the WHERE keys take slots 32 and
                    // 33, so the layout differs from the INSERT by two positions.
                    object[] strSqlColumnValues = new object[34];
                    strSqlColumnValues[0] = DBNull.Value;
                    strSqlColumnValues[1] = prdctnum_yest;
                    strSqlColumnValues[2] = prdctnum;
                    strSqlColumnValues[3] = strtup_hour;
                    strSqlColumnValues[4] = prdct_strt_hour;
                    strSqlColumnValues[5] = prdct_end_hour;
                    strSqlColumnValues[6] = prdct_end_hour_yst;
                    strSqlColumnValues[7] = shtdwn_hour;
                    strSqlColumnValues[8] = onrate_worst_hour;
                    strSqlColumnValues[9] = spcon_worst_hour;
                    // In the UPDATE the cause values fill slots 10 to 29.
                    Array.Copy(value_usr2, 0, strSqlColumnValues, 10, value_usr2.Length);
                    strSqlColumnValues[30] = production_stop_num;
                    strSqlColumnValues[31] = production_stop_time;
                    strSqlColumnValues[32] = iLineId;
                    strSqlColumnValues[33] = strTargetDate;

                    iresult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(strSql, strSqlColumnValues);

                }

                // A result below 1 means no row was written, which is treated as a write failure.
                if (iresult < 1)
                {
                    Console.WriteLine("DB書き込みに失敗");
                    return false;
                }
            }
            else if (iLinestatus == 2 && Convert.ToInt32(dtResult.Rows[0][0]) > 0)
            {
                // State 2 keeps the existing day figures and refreshes only the cause values.
                double?[] value_usr2;

                //usr値1～20
                if (!GetValueUsrByDataType(out value_usr2, iLineId, targetDate))
                {
                    return false;
                }

                //UPDATE文作成
                //el_day_cause_data
                string strSql = @"UPDATE el_day_cause_data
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

                // The parameters are the twenty cause values in slots 0 to 19, then line id and
                // date for the WHERE clause.
                object[] strSqlColumnValues = new object[22];
                // This copies into the start of the array, so cause value n goes to value_usr_n.
                Array.Copy(value_usr2, strSqlColumnValues, value_usr2.Length);
                strSqlColumnValues[20] = iLineId;
                strSqlColumnValues[21] = strTargetDate;

                // Zero affected rows counts as a failure here too.
                if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(strSql, strSqlColumnValues) < 1)
                {
                    Console.WriteLine("DB書き込みに失敗");
                    return false;
                }

            }
                              

            #endregion

            strDebugLog = "■■■(ｼ) エネルギーロス要因診断元データ作成②日毎（設備ごと） 終了| （{0}）";
            Console.WriteLine(string.Format(strDebugLog, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            return true;
        }

        /// <summary>
        /// value_usrをdata_typeによって取得する
        /// 
        /// </summary>
        /// <param name="valueUsr"></param>
        /// <param name="lineId"></param>
        /// <param name="targetDate"></param>
        /// <returns></returns>
        private bool GetValueUsrByDataType(out double?[] valueUsr, int lineId, DateTime targetDate)
        {
            // As in GetValueUsr, slot cause_id minus one holds each cause's value and missing data
            // leaves null.
            valueUsr = new double?[20];
            for (int i = 0; i < valueUsr.Length; i++)
            {
                valueUsr[i] = null;
            }

            string strSql = string.Empty;

            DataTable dtPossibleCuaseInfo = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT *
                                                            FROM possible_cause_info
                                                            WHERE line_id=?", new object[] { lineId });
            if (dtPossibleCuaseInfo == null)
            {
                Console.WriteLine("DB読み込みに失敗");
                return false;
            }

            string strSelect = "";

            // The period ends come from DiagnosisUtils.GetTargetPeriod with offsets 0 and 1. The
            // query compares them with >= and <=, so both ends are inclusive.
            DateTime fromDateTime = (DateTime)DiagnosisUtils.GetTargetPeriod(targetDate, 0, 0);
            DateTime ToDateTime = (DateTime)DiagnosisUtils.GetTargetPeriod(targetDate, 1, 0);



            for (int i = 0; i < dtPossibleCuaseInfo.Rows.Count; i++)
            {
                int iCauseId = Convert.ToInt32(dtPossibleCuaseInfo.Rows[i]["cause_id"]);
                int iLowSysteId = Convert.ToInt32(dtPossibleCuaseInfo.Rows[i]["lowsystem_id"]);
                int iPointId = Convert.ToInt32(dtPossibleCuaseInfo.Rows[i]["point_id"]);
                // data_type picks the statistic; only the values 1 to 4 build a query.
                int iDataType = Convert.ToInt32(dtPossibleCuaseInfo.Rows[i]["data_type"]);

                strSql = "";
                strSelect = "value_" + iPointId.ToString().PadLeft(4, '0');
                // Types 1, 2 and 3 take MAX, AVG and MIN of the reading column, aliased as value
                // so the result is read the same way for every type.
                if (iDataType == 1)
                {
                    //最大値
                    strSql = @"SELECT MAX(" + strSelect + ") ";
                    strSql += @" AS value 
                                                        FROM collection_data_1min 　　
                                                        WHERE low_system_id=?
                                                        AND date_time>=? 
                                                        AND date_time<=?";
                    strSql +=" AND "+strSelect + " IS NOT NULL";
                }
                else if (iDataType == 2)
                {
                    //平均値
                    strSql = @"SELECT AVG(" + strSelect + ") ";
                    strSql += @" AS value 
                                                        FROM collection_data_1min 　　
                                                        WHERE low_system_id=?
                                                        AND date_time>=? 
                                                        AND date_time<=?";
                    strSql += " AND " + strSelect + " IS NOT NULL";
                }
                else if (iDataType == 3)
                {
                    //最小値
                    strSql = @"SELECT MIN(" + strSelect + ") ";
                    strSql += @" AS value 
                                                        FROM collection_data_1min 　　
                                                        WHERE low_system_id=?
                                                        AND date_time>=? 
                                                        AND date_time<=?";
                    strSql += " AND " + strSelect + " IS NOT NULL";
                }
                else if (iDataType == 4)
                {
                    //最頻値
                    strSql = @"SELECT COUNT(*) AS cnt," + strSelect + " ";
                    strSql += @" AS value 
                                                        FROM collection_data_1min 　　
                                                        WHERE low_system_id=?
                                                        AND date_time>=? 
                                                        AND date_time<=?";
                    strSql += " AND " + strSelect + " IS NOT NULL";
                }

                // The exclusion conditions are appended to the WHERE clause before any GROUP BY,
                // so excluded values never reach the aggregate or the mode count.
                if (!(dtPossibleCuaseInfo.Rows[i]["excluded_data1"] is DBNull))
                {
                    strSql += " AND " + strSelect + " !=" + Convert.ToDouble(dtPossibleCuaseInfo.Rows[i]["excluded_data1"]);
                }
                if (!(dtPossibleCuaseInfo.Rows[i]["excluded_data2"] is DBNull))
                {
                    strSql += " AND " + strSelect + " !=" + Convert.ToDouble(dtPossibleCuaseInfo.Rows[i]["excluded_data2"]);
                }
                if (!(dtPossibleCuaseInfo.Rows[i]["excluded_data3"] is DBNull))
                {
                    strSql += " AND " + strSelect + " !=" + Convert.ToDouble(dtPossibleCuaseInfo.Rows[i]["excluded_data3"]);
                }

                // For the mode, readings are grouped by value and sorted by count, with ties going
                // to the smaller value: readings 5, 5, 7, 7, 9 give 5.
                if (iDataType == 4)
                {
                    //最頻値
                    strSql += " GROUP BY " + strSelect;
                    strSql += " ORDER BY COUNT(*) DESC,value asc";
                }

                // The period bounds are sent as text in the minute-level format used by
                // collection_data_1min.
                DataTable dtCollectionData1Min = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(strSql, new object[] { iLowSysteId, fromDateTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM), ToDateTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM) });
                if (dtCollectionData1Min == null)
                {
                    Console.WriteLine("DB読み込みに失敗");
                    return false;
                }
                // MAX, AVG and MIN over no rows return one row with a NULL value, and the mode
                // query returns no rows. Both cases leave the slot null.
                if (dtCollectionData1Min.Rows.Count >= 1)
                {
                    if (!(dtCollectionData1Min.Rows[0]["value"] is DBNull))
                    {
                        valueUsr[iCauseId - 1] = Convert.ToDouble(dtCollectionData1Min.Rows[0]["value"]);

                        // Only averages are passed through DiagnosisUtils.CheckOverFlow before
                        // being stored.
                        if (iDataType == 2)
                        {
                            valueUsr[iCauseId - 1] = DiagnosisUtils.CheckOverFlow(Convert.ToDouble(dtCollectionData1Min.Rows[0]["value"]));
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// エネルギーロス抽出状態テーブルを更新
        /// </summary>
        /// <returns>エネルギーロスデータを更新した件数</returns>
        public int UpdateEnergyLossExtractionStatus(DateTime DateTime)
        {

            // iResult is overwritten for each line, so it ends up holding the outcome of the last
            // UPDATE run.
            int iResult = 0;

            foreach (LineInfo lineInfo in this._lineInfoList)
            {

                // The column name is state_ plus the line id with three digits, matching the
                // column GetLineStatus reads.
                string strStatusColumn = "state_" + string.Format("{0:000}", lineInfo.Id);
                // This date text uses a fixed "yyyy-MM-dd" pattern and must match the stored
                // date_time exactly.
                string strTargetDate = DateTime.ToString("yyyy-MM-dd");
                // Only states 1 and 2 move to 3; rows already in any other state are left alone,
                // and zero rows changed is not treated as an error.
                string strUpdateSql = string.Format(@"UPDATE energyloss_status_data 							
                                                                                SET {0} = 3 							
                                                                                 WHERE
                                                                                    date_time = ?
                                                                                    and {1} IN (1,2)", strStatusColumn, strStatusColumn);
                iResult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(strUpdateSql, new object[] { strTargetDate });

                // A result of -1 stops the loop, so lines later in _lineInfoList are not updated
                // for this date.
                if (iResult == -1)
                {
                    Console.WriteLine("DB書き込みに失敗");
                    break;
                }

            }

            // The caller gets the row count of the last line processed, or -1 when a write failed.
            return iResult;
        }
        /// <summary>
        /// エネルギーロスデータを作成
        /// </summary>
        /// <param name="targetLineInfo"></param>
        /// <param name="targetDateTime"></param>
        /// <returns></returns>
        private bool CreateEnelgylossData(LineInfo targetLineInfo, DateTime targetDateTime)
        {
            string strDebugLog = "■■■(ｽ) エネルギーロスデータ集計①時間毎 開始| （{0}）";
            Console.WriteLine(string.Format(strDebugLog, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            int iLineId = targetLineInfo.Id;
            string strTargetDate = targetDateTime.ToString(Constant.TIME_FORMAT_YYYYMMDD);


            //サイクルタイム取得
            int iCycle = SystemSettings.Instance.GetCycle;

            //tachiage_line(コピーして更新)
            //tachisage_line(コピーして更新)
            //point3a
            //point3b

            EnergylossData1Day energylossData1Day = _energylossDateInfo.GetEnergylossData1Day(strTargetDate, iLineId);

            // The startup and shutdown tables are copied because their date_time column is
            // rewritten below, and the cached day summary must keep its own values.
            DataTable dtTachiageLine = energylossData1Day.dtTachiageLine.Copy();

            //instup用にdate_timeをコピー
            foreach (DataRow dr in dtTachiageLine.Rows)
            {
                // Rows with a startup time are placed in cycles by that time; rows without one
                // keep their date_time.
                dr["date_time"] = dr["strtup_time"] is DBNull ? dr["date_time"] : dr["strtup_time"];
            }




            DataTable dtTachisageLine = energylossData1Day.dtTachisageLine.Copy();

            //instup用にdate_timeをコピー
            foreach (DataRow dr in dtTachisageLine.Rows)
            {
                // Shutdown rows likewise use shtdwn_time when present.
                dr["date_time"] = dr["shtdwn_time"] is DBNull ? dr["date_time"] : dr["shtdwn_time"];
            }

            // The point tables are only read through Select and Compute, so they are used without
            // copying.
            DataTable dtPoint3a = energylossData1Day.dtPoint3a;
            DataTable dtPoint3b = energylossData1Day.dtPoint3b;

            // The default DateTime value stands for "not set" in the range search below.
            DateTime fromDateTime = new DateTime();
            if (dtTachiageLine.Rows.Count > 0)
            {
                // The range starts at the earliest startup time.
                fromDateTime = Convert.ToDateTime(dtTachiageLine.Select(null, "date_time asc")[0]["date_time"]);
            }
            // The earliest point3a time replaces the start when none is set yet or when it is
            // earlier.
            if (dtPoint3a.Rows.Count > 0)
            {
                DataRow[] drs = dtPoint3a.Select(null, "date_time asc");
                if (fromDateTime == new DateTime())
                {
                    fromDateTime = Convert.ToDateTime(drs[0]["date_time"]);
                }
                //取得されたPOINT3Aデータの最早取得時刻tがt<Fであれば置換え、
                else if (fromDateTime > Convert.ToDateTime(drs[0]["date_time"]))
                {
                    fromDateTime = Convert.ToDateTime(drs[0]["date_time"]);
                }
            }

            // The range ends at the latest shutdown time, or at a later point3b time.
            DateTime ToDateTime = new DateTime();
            if (dtTachisageLine.Rows.Count > 0)
            {
                ToDateTime = Convert.ToDateTime(dtTachisageLine.Select(null, "date_time desc")[0]["date_time"]);
            }
            if (dtPoint3b.Rows.Count > 0)
            {
                DataRow[] drs = dtPoint3b.Select(null, "date_time desc");
                if (ToDateTime == new DateTime())
                {
                    ToDateTime = Convert.ToDateTime(drs[0]["date_time"]);
                }
                //取得されたPOINT3Bデータの最年取得時刻tが
                //t>Tであれば置換え、
                else if (ToDateTime < Convert.ToDateTime(drs[0]["date_time"]))
                {
                    ToDateTime = Convert.ToDateTime(drs[0]["date_time"]);
                }
            }

            // Both ends must be found; otherwise no energyloss_data rows are written and the
            // method still returns true.
            if (fromDateTime != new DateTime() && ToDateTime != new DateTime())
            {


                // Both ends are aligned to the cycle length by DiagnosisUtils.GetCycleDateTime
                // before stepping.
                DateTime dtLoopFrom = DiagnosisUtils.GetCycleDateTime(fromDateTime, iCycle);
                DateTime dtLoopTo = DiagnosisUtils.GetCycleDateTime(ToDateTime, iCycle);

                double? dstartup_evaluation_value = null;
                double? dshutdown_evaluation_value = null;
                double? dstartup_evaluation_value2 = null;
                double? dshutdown_evaluation_value2 = null;

                string strWhere = "";
                // Each pass handles one cycle ending at dtLoopFrom and advances by iCycle minutes,
                // so iCycle must be positive for the loop to finish.
                while (dtLoopFrom <= dtLoopTo)
                {
                    // The four sums are reset every pass so a cycle never inherits the previous
                    // cycle's values.
                    dstartup_evaluation_value = null;
                    dshutdown_evaluation_value = null;
                    dstartup_evaluation_value2 = null;
                    dshutdown_evaluation_value2 = null;


                    // The window covers the cycle minutes up to its end; with a 30-minute cycle
                    // ending at 10:30 it runs from 10:01 to 10:30, both inclusive, so adjacent
                    // cycles never overlap.
                    strWhere = "date_time>='";
                    DateTime dtCycleFrom = dtLoopFrom.AddMinutes(-iCycle);
                    dtCycleFrom = dtCycleFrom.AddMinutes(1);
                    strWhere += dtCycleFrom.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM) + "'";
                    strWhere += " and date_time<='" + dtLoopFrom.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM) + "'";

                    // Compute returns DBNull when no row falls in the window, and the sum then
                    // stays null instead of becoming zero.
                    if (!(dtTachiageLine.Compute("sum(evaluation_value)", strWhere) is DBNull))
                    {
                        dstartup_evaluation_value = Convert.ToDouble(dtTachiageLine.Compute("sum(evaluation_value)", strWhere));
                    }
                    if (!(dtTachisageLine.Compute("sum(evaluation_value)", strWhere) is DBNull))
                    {
                        dshutdown_evaluation_value = Convert.ToDouble(dtTachisageLine.Compute("sum(evaluation_value)", strWhere));
                    }
                    if (!(dtPoint3a.Compute("sum(evaluation_value)", strWhere) is DBNull))
                    {
                        dstartup_evaluation_value2 = Convert.ToDouble(dtPoint3a.Compute("sum(evaluation_value)", strWhere));
                    }
                    if (!(dtPoint3b.Compute("sum(evaluation_value)", strWhere) is DBNull))
                    {
                        dshutdown_evaluation_value2 = Convert.ToDouble(dtPoint3b.Compute("sum(evaluation_value)", strWhere));
                    }
                    //すべての値がNULLである場合、対象サイクルはスキップする。
                    if (dstartup_evaluation_value == null && dshutdown_evaluation_value == null && dstartup_evaluation_value2 == null && dshutdown_evaluation_value2 == null)
                    {
                        // A cycle with no data in any of the four tables is skipped, and any
                        // energyloss_data row already stored for it is left as it is.
                        dtLoopFrom = dtLoopFrom.AddMinutes(iCycle);
                        continue;
                    }

                    #region データ作成

                    //データベースから、該当データ分の存在チェック
                    DataTable dtResult = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT COUNT(1)
                                    FROM energyloss_data
                                    WHERE line_id=?
                                    AND date_time=?", new object[] { iLineId, dtLoopFrom.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM) });
                    // The existence check is keyed by line id and the cycle end time, the same
                    // keys used by the INSERT and the UPDATE.
                    if (dtResult == null)
                    {
                        Console.WriteLine("DB読み込みに失敗");
                        return false;
                    }

                    int iresult = -1;

                    // A new row stores the four sums, with any sum that had no data left null.
                    if (Convert.ToInt32(dtResult.Rows[0][0]) == 0)
                    {
                        iresult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"INSERT INTO energyloss_data
                                                (
	                                                line_id
	                                                ,date_time
	                                                ,ev_startup
	                                                ,ev_shutdown
	                                                ,ev_util_startup
	                                                ,ev_util_shutdown

                                                )
                                                VALUES(?,?,?,?,?,?)", new object[] { iLineId
                                                                                , dtLoopFrom.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)
                                                                                , dstartup_evaluation_value
                                                                                , dshutdown_evaluation_value
                                                                                , dstartup_evaluation_value2
                                                                                , dshutdown_evaluation_value2 });
                    }
                    else
                    {
                        // An existing row has all four sums overwritten, including with null for
                        // tables that had no data in this cycle.
                        iresult = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"UPDATE energyloss_data
                                                SET ev_startup=?
	                                                ,ev_shutdown=?
	                                                ,ev_util_startup=?
	                                                ,ev_util_shutdown=?
                                                WHERE line_id=?
                                                AND date_time=?", new object[] { dstartup_evaluation_value
                                                                        , dshutdown_evaluation_value
                                                                        , dstartup_evaluation_value2
                                                                        , dshutdown_evaluation_value2
                                                                        , iLineId
                                                                        , dtLoopFrom.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM) });
                    }

                    // A failed write returns false at once, and the cycles already written in
                    // earlier passes stay in the table.
                    if (iresult < 1)
                    {
                        Console.WriteLine("DB書き込みに失敗");
                        return false;
                    }


                    #endregion


                    dtLoopFrom = dtLoopFrom.AddMinutes(iCycle);
                }
            }

            dtTachiageLine = null;
            dtTachisageLine = null;

            strDebugLog = "■■■(ｽ) エネルギーロスデータ集計①時間毎 終了| （{0}）";
            Console.WriteLine(string.Format(strDebugLog, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));



            return true;
        }

    }
}

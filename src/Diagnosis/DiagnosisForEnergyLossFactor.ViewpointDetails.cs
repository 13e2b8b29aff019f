/*
 * Loads the rows this form diagnoses from the diagnosis SQLite database by running one
 * parameterized query per signal kind for the line in lineId, each narrowed by the optional
 * originalFrom/originalTo range and sorted by time. The three event queries read el_shutdown_data,
 * el_util_startup_data and el_util_shutdown_data, and each assigns every event to a production day
 * using the configured day-start hour, which GetTimeStr formats. The two daily queries read
 * el_day_data joined on equal dates and drop rows that lack the chosen evaluation value. All five
 * read the shared fields lineId, originalFrom and originalTo, and each returns its score under the
 * column name evaluation_value. IsQuanlity separately classifies a category number, consulting
 * possible_cause_info in the settings database for values of 51 and up.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EdgeApp.Diagnosis
{
    public partial class DiagnosisForEnergyLossFactor : DevExpress.XtraEditors.XtraForm
    {
        #region データ取得

        /// <summary>
        /// 稼働停止信号の取得処理
        /// </summary>
        private DataTable LineShutDownTimeBussiness()
        {
            // The {0} slot takes the day-start time as "HH:00", and the CASE maps each event to
            // the production day it belongs to. With DayStart 8, an event at 07:30 gives '07:30'
            // <= '08:00', so it is joined to the day cause row dated the previous calendar day.
            // One at 09:15 joins the row for its own date. An event at exactly 08:00 also goes to
            // the previous day, because the test is <=. The equality only holds if
            // el_day_cause_data.date_time is stored in the 'YYYY-MM-DD' form that strftime
            // produces here.
            string sql = string.Format(@"select
                                                         el_shutdown_data.date_time               
                                                         ,strftime('%Y/%m/%d %H:%M', el_shutdown_data.shtdwn_date_time) as date_time2             
                                                         ,el_shutdown_data.evaluation_value                        
                                                         ,el_shutdown_data.shtdwn_hour                  
                                                         ,el_shutdown_data.prdct_strt_hour              
                                                         ,el_shutdown_data.prdct_end_hour               
                                                         ,el_day_cause_data.prdct_end_hour_yst          
                                                         ,el_day_cause_data_cmn.day_of_week             
                                                         ,el_day_cause_data.day_type                    
                                                         ,el_day_cause_data_cmn.ten_days                
                                                         ,el_day_cause_data_cmn.month                   
                                                         ,el_day_cause_data.prdctnum_yest               
                                                         ,el_day_cause_data.prdctnum                    
                                                         ,el_shutdown_data.value_usr_001                
                                                         ,el_shutdown_data.value_usr_002                
                                                         ,el_shutdown_data.value_usr_003                
                                                         ,el_shutdown_data.value_usr_004                
                                                         ,el_shutdown_data.value_usr_005                
                                                         ,el_shutdown_data.value_usr_006                
                                                         ,el_shutdown_data.value_usr_007                
                                                         ,el_shutdown_data.value_usr_008                
                                                         ,el_shutdown_data.value_usr_009                
                                                         ,el_shutdown_data.value_usr_010                
                                                         ,el_shutdown_data.value_usr_011                
                                                         ,el_shutdown_data.value_usr_012                
                                                         ,el_shutdown_data.value_usr_013                
                                                         ,el_shutdown_data.value_usr_014                
                                                         ,el_shutdown_data.value_usr_015                
                                                         ,el_shutdown_data.value_usr_016                
                                                         ,el_shutdown_data.value_usr_017                
                                                         ,el_shutdown_data.value_usr_018                
                                                         ,el_shutdown_data.value_usr_019                
                                                         ,el_shutdown_data.value_usr_020                
                                                         from el_shutdown_data,el_day_cause_data,el_day_cause_data_cmn
                                                         where
                                                         el_shutdown_data.line_id=? and                                                                        
                                                         el_shutdown_data.line_id=el_day_cause_data.line_id and                                                 
                                                         el_day_cause_data.date_time = (case when strftime('%H:%M', el_shutdown_data.date_time)<='{0}' then strftime('%Y-%m-%d', el_shutdown_data.date_time,'-1 day')
                                                         else strftime('%Y-%m-%d', el_shutdown_data.date_time) end) and
                                                         el_day_cause_data_cmn.date_time = el_day_cause_data.date_time "
                                                         , GetTimeStr(SystemSettings.Instance.DayStart));
            // The ? placeholders are positional. lineId binds to the first one, in the WHERE
            // clause above, and each optional bound is appended to this list in the same order its
            // ? is appended to the SQL text, so the two must always be extended together.
            var parameters = new List<object> { this.lineId };

            // This variable only receives the parse result and is not read afterwards. TryParse
            // serves solely to decide whether a bound clause is added.
            DateTime datetime;
            // A null, empty or unparseable originalFrom adds no lower bound at all. When it
            // parses, the raw string is bound rather than the parsed DateTime, so the database
            // compares the text exactly as the caller wrote it.
            if (!string.IsNullOrEmpty(this.originalFrom) && DateTime.TryParse(this.originalFrom, out datetime))
            {
                // The bound applies to the production day chosen by the CASE join, not to the
                // event's own timestamp. With DayStart 8 and originalFrom set to a given date, an
                // event at 07:30 on that date is assigned to the day before and so falls outside
                // the range.
                sql += " And  el_day_cause_data.date_time>=? ";
                parameters.Add(this.originalFrom);
            }
            // The upper bound is inclusive (<=). Events assigned to the originalTo day itself are
            // therefore kept, including those up to the day-start hour of the following calendar
            // date.
            if (!string.IsNullOrEmpty(this.originalTo) && DateTime.TryParse(this.originalTo, out datetime))
            {
                sql += "  And el_day_cause_data.date_time<=? ";
                parameters.Add(this.originalTo);
            }
            // ORDER BY is appended only after every optional condition, because SQL requires it to
            // follow the whole WHERE clause. Rows are sorted by the raw event timestamp, not by
            // the assigned production day.
            sql += "  ORDER BY el_shutdown_data.date_time  asc";
            // The query goes to the diagnosis database instance, while IsQuanlity below reads a
            // separate settings instance.
            return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
        }

        /// <summary>
        /// 立ち上がり時間信号の取得処理
        /// </summary>
        private DataTable UtilityStartUpTimeussiness()
        {
            // This query applies the same day-start mapping as the shutdown query, but date_time2
            // is a plain copy of date_time rather than a reformatted second timestamp. It also
            // returns util_strtup_hour, which the other queries lack.
            string sql = string.Format(@"select        
                                                            el_util_startup_data.date_time
                                                            ,el_util_startup_data.date_time as date_time2              
                                                            ,el_util_startup_data.evaluation_value                            
                                                            ,el_util_startup_data.strtup_hour                  
                                                            ,el_util_startup_data.prdct_strt_hour              
                                                            ,el_util_startup_data.prdct_end_hour               
                                                            ,el_day_cause_data.prdct_end_hour_yst              
                                                            ,el_util_startup_data.util_strtup_hour             
                                                            ,el_day_cause_data_cmn.day_of_week                 
                                                            ,el_day_cause_data.day_type                        
                                                            ,el_day_cause_data_cmn.ten_days                    
                                                            ,el_day_cause_data_cmn.month                       
                                                            ,el_day_cause_data.prdctnum_yest                   
                                                            ,el_day_cause_data.prdctnum                        
                                                            ,el_util_startup_data.value_usr_001                
                                                            ,el_util_startup_data.value_usr_002                
                                                            ,el_util_startup_data.value_usr_003                
                                                            ,el_util_startup_data.value_usr_004                
                                                            ,el_util_startup_data.value_usr_005                
                                                            ,el_util_startup_data.value_usr_006                
                                                            ,el_util_startup_data.value_usr_007                
                                                            ,el_util_startup_data.value_usr_008                
                                                            ,el_util_startup_data.value_usr_009                
                                                            ,el_util_startup_data.value_usr_010                
                                                            ,el_util_startup_data.value_usr_011                
                                                            ,el_util_startup_data.value_usr_012                
                                                            ,el_util_startup_data.value_usr_013                
                                                            ,el_util_startup_data.value_usr_014                
                                                            ,el_util_startup_data.value_usr_015                
                                                            ,el_util_startup_data.value_usr_016                
                                                            ,el_util_startup_data.value_usr_017                
                                                            ,el_util_startup_data.value_usr_018                
                                                            ,el_util_startup_data.value_usr_019                
                                                            ,el_util_startup_data.value_usr_020                
                                                            from el_util_startup_data,el_day_cause_data,el_day_cause_data_cmn
                                                            where
                                                            el_util_startup_data.line_id=? and                                                                           
                                                            el_util_startup_data.line_id=el_day_cause_data.line_id and                                                    
                                                            el_day_cause_data.date_time = (case when strftime('%H:%M', el_util_startup_data.date_time)<='{0}' then strftime('%Y-%m-%d', el_util_startup_data.date_time,'-1 day')
                                                            else strftime('%Y-%m-%d', el_util_startup_data.date_time) end) and
                                                            el_day_cause_data_cmn.date_time = el_day_cause_data.date_time "
                                                            , GetTimeStr(SystemSettings.Instance.DayStart));
            // As in the shutdown query, lineId fills the first placeholder and any range bounds
            // follow in order.
            var parameters = new List<object> { this.lineId };

            DateTime datetime;
            // The lower bound is skipped unless originalFrom parses as a date. It filters on the
            // assigned production day from el_day_cause_data.
            if (!string.IsNullOrEmpty(this.originalFrom) && DateTime.TryParse(this.originalFrom, out datetime))
            {
                sql += " And  el_day_cause_data.date_time>=? ";
                parameters.Add(this.originalFrom);
            }
            if (!string.IsNullOrEmpty(this.originalTo) && DateTime.TryParse(this.originalTo, out datetime))
            {
                sql += "  And el_day_cause_data.date_time<=? ";
                parameters.Add(this.originalTo);
            }
            // The sort is ascending by startup timestamp, appended after all conditions.
            sql += "  ORDER BY el_util_startup_data.date_time  asc";
            return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
        }

        /// <summary>
        /// 収束時間信号の取得処理
        /// </summary>
        private DataTable UtilityShutDownTimeBussiness()
        {
            // This query has the same structure and day-start mapping as the startup query, over
            // el_util_shutdown_data. It returns util_shtdwn_hour, and evaluation_value is aliased
            // to its own name so the result column matches the other four queries.
            string sql = string.Format(@"select        
                                                             el_util_shutdown_data.date_time
                                                             ,el_util_shutdown_data.date_time as date_time2        
                                                             ,el_util_shutdown_data.evaluation_value   as evaluation_value                             
                                                             ,el_util_shutdown_data.shtdwn_hour                  
                                                             ,el_util_shutdown_data.prdct_strt_hour              
                                                             ,el_util_shutdown_data.prdct_end_hour               
                                                             ,el_day_cause_data.prdct_end_hour_yst               
                                                             ,el_util_shutdown_data.util_shtdwn_hour             
                                                             ,el_day_cause_data_cmn.day_of_week                  
                                                             ,el_day_cause_data.day_type                         
                                                             ,el_day_cause_data_cmn.ten_days                     
                                                             ,el_day_cause_data_cmn.month                        
                                                             ,el_day_cause_data.prdctnum_yest                    
                                                             ,el_day_cause_data.prdctnum                         
                                                             ,el_util_shutdown_data.value_usr_001                
                                                             ,el_util_shutdown_data.value_usr_002                
                                                             ,el_util_shutdown_data.value_usr_003                
                                                             ,el_util_shutdown_data.value_usr_004                
                                                             ,el_util_shutdown_data.value_usr_005                
                                                             ,el_util_shutdown_data.value_usr_006                
                                                             ,el_util_shutdown_data.value_usr_007                
                                                             ,el_util_shutdown_data.value_usr_008                
                                                             ,el_util_shutdown_data.value_usr_009                
                                                             ,el_util_shutdown_data.value_usr_010                
                                                             ,el_util_shutdown_data.value_usr_011                
                                                             ,el_util_shutdown_data.value_usr_012                
                                                             ,el_util_shutdown_data.value_usr_013                
                                                             ,el_util_shutdown_data.value_usr_014                
                                                             ,el_util_shutdown_data.value_usr_015                
                                                             ,el_util_shutdown_data.value_usr_016                
                                                             ,el_util_shutdown_data.value_usr_017                
                                                             ,el_util_shutdown_data.value_usr_018                
                                                             ,el_util_shutdown_data.value_usr_019                
                                                             ,el_util_shutdown_data.value_usr_020                
                                                             from el_util_shutdown_data,el_day_cause_data,el_day_cause_data_cmn
                                                             where
                                                             el_util_shutdown_data.line_id=? and                                                                                
                                                             el_util_shutdown_data.line_id=el_day_cause_data.line_id and                                                         
                                                             el_day_cause_data.date_time = (case when strftime('%H:%M',el_util_shutdown_data.date_time)<='{0}' then strftime('%Y-%m-%d', el_util_shutdown_data.date_time,'-1 day')
                                                             else strftime('%Y-%m-%d', el_util_shutdown_data.date_time) end) and      
                                                             el_day_cause_data_cmn.date_time = el_day_cause_data.date_time "
                                                             , GetTimeStr(SystemSettings.Instance.DayStart));
            // The parameter list starts with lineId alone, so a query with no valid range bounds
            // binds exactly one value.
            var parameters = new List<object> { this.lineId };

            DateTime datetime;
            // Each bound is added independently. If only originalTo is valid, it becomes the
            // second parameter, matching the single appended placeholder.
            if (!string.IsNullOrEmpty(this.originalFrom) && DateTime.TryParse(this.originalFrom, out datetime))
            {
                sql += " And  el_day_cause_data.date_time>=? ";
                parameters.Add(this.originalFrom);
            }
            if (!string.IsNullOrEmpty(this.originalTo) && DateTime.TryParse(this.originalTo, out datetime))
            {
                sql += "  And el_day_cause_data.date_time<=? ";
                parameters.Add(this.originalTo);
            }
            // The sort is by shutdown timestamp, ascending.
            sql += "  ORDER BY el_util_shutdown_data.date_time  asc";
            return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
        }

        /// <summary>
        /// 可動率信号の取得処理
        /// </summary>
        private DataTable OccupancyRateBussiness()
        {
            // This query is not passed through string.Format and applies no day-start shift.
            // el_day_data, el_day_cause_data and el_day_cause_data_cmn must share the same
            // date_time and line. Rows whose evaluation_value_onrate is null are excluded, and
            // that column is renamed evaluation_value. Besides the event columns, it also returns
            // strtup_hour, shtdwn_hour, onrate_worst_hour and the two stop_production columns.
            string sql = @"select        
                                                    el_day_data.date_time
                                                    ,el_day_data.date_time as date_time2        
                                                    ,el_day_data.evaluation_value_onrate  as evaluation_value                
                                                    ,el_day_cause_data.strtup_hour          
                                                    ,el_day_cause_data.shtdwn_hour         
                                                    ,el_day_cause_data.prdct_strt_hour     
                                                    ,el_day_cause_data.prdct_end_hour      
                                                    ,el_day_cause_data.prdct_end_hour_yst  
                                                    ,el_day_cause_data.onrate_worst_hour   
                                                    ,el_day_cause_data_cmn.day_of_week     
                                                    ,el_day_cause_data.day_type            
                                                    ,el_day_cause_data_cmn.ten_days        
                                                    ,el_day_cause_data_cmn.month           
                                                    ,el_day_cause_data.prdctnum_yest       
                                                    ,el_day_cause_data.prdctnum            
                                                    ,el_day_cause_data.value_usr_001       
                                                    ,el_day_cause_data.value_usr_002       
                                                    ,el_day_cause_data.value_usr_003       
                                                    ,el_day_cause_data.value_usr_004       
                                                    ,el_day_cause_data.value_usr_005       
                                                    ,el_day_cause_data.value_usr_006       
                                                    ,el_day_cause_data.value_usr_007       
                                                    ,el_day_cause_data.value_usr_008       
                                                    ,el_day_cause_data.value_usr_009       
                                                    ,el_day_cause_data.value_usr_010       
                                                    ,el_day_cause_data.value_usr_011       
                                                    ,el_day_cause_data.value_usr_012       
                                                    ,el_day_cause_data.value_usr_013       
                                                    ,el_day_cause_data.value_usr_014       
                                                    ,el_day_cause_data.value_usr_015       
                                                    ,el_day_cause_data.value_usr_016       
                                                    ,el_day_cause_data.value_usr_017       
                                                    ,el_day_cause_data.value_usr_018       
                                                    ,el_day_cause_data.value_usr_019       
                                                    ,el_day_cause_data.value_usr_020
                                                    ,el_day_cause_data.stop_production_number
                                                    ,el_day_cause_data.stop_production_minutes       
                                                    from el_day_data,el_day_cause_data,el_day_cause_data_cmn
                                                    where
                                                    el_day_cause_data.line_id=? and                                              
                                                    el_day_cause_data.line_id=el_day_data.line_id and                       
                                                    el_day_cause_data_cmn.date_time = el_day_data.date_time and                   
                                                    el_day_cause_data_cmn.date_time = el_day_cause_data.date_time and 
                                                    el_day_data.evaluation_value_onrate is not null";
            // The WHERE clause already ends in a complete condition, so each appended bound starts
            // with "And" and one parameter is added for it.
            var parameters = new List<object> { this.lineId };

            DateTime datetime;
            // Here the range compares the day row's own date directly, because day rows are not
            // shifted by the day-start hour.
            if (!string.IsNullOrEmpty(this.originalFrom) && DateTime.TryParse(this.originalFrom, out datetime))
            {
                sql += " And  el_day_cause_data.date_time>=? ";
                parameters.Add(this.originalFrom);
            }
            if (!string.IsNullOrEmpty(this.originalTo) && DateTime.TryParse(this.originalTo, out datetime))
            {
                sql += "  And el_day_cause_data.date_time<=? ";
                parameters.Add(this.originalTo);
            }
            // Daily rows are sorted by their date.
            sql += "  ORDER BY el_day_data.date_time asc";
            return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
        }

        /// <summary>
        /// 比消⼒信号の取得処理
        /// </summary>
        private DataTable SpconsBussiness()
        {
            // This query has the same shape and join as the occupancy query. It keeps only rows
            // with a non-null evaluation_value_spcon, returns it as evaluation_value, and returns
            // spcon_worst_hour in place of onrate_worst_hour.
            string sql = @"select        
                                                                   el_day_data.date_time
                                                                   ,el_day_data.date_time as date_time2   
                                                                   ,el_day_data.evaluation_value_spcon    as evaluation_value               
                                                                   ,el_day_cause_data.strtup_hour        
                                                                   ,el_day_cause_data.shtdwn_hour        
                                                                   ,el_day_cause_data.prdct_strt_hour    
                                                                   ,el_day_cause_data.prdct_end_hour     
                                                                   ,el_day_cause_data.prdct_end_hour_yst 
                                                                   ,el_day_cause_data.spcon_worst_hour   
                                                                   ,el_day_cause_data_cmn.day_of_week    
                                                                   ,el_day_cause_data.day_type           
                                                                   ,el_day_cause_data_cmn.ten_days       
                                                                   ,el_day_cause_data_cmn.month          
                                                                   ,el_day_cause_data.prdctnum_yest      
                                                                   ,el_day_cause_data.prdctnum           
                                                                   ,el_day_cause_data.value_usr_001      
                                                                   ,el_day_cause_data.value_usr_002      
                                                                   ,el_day_cause_data.value_usr_003      
                                                                   ,el_day_cause_data.value_usr_004      
                                                                   ,el_day_cause_data.value_usr_005      
                                                                   ,el_day_cause_data.value_usr_006      
                                                                   ,el_day_cause_data.value_usr_007      
                                                                   ,el_day_cause_data.value_usr_008      
                                                                   ,el_day_cause_data.value_usr_009      
                                                                   ,el_day_cause_data.value_usr_010      
                                                                   ,el_day_cause_data.value_usr_011      
                                                                   ,el_day_cause_data.value_usr_012      
                                                                   ,el_day_cause_data.value_usr_013      
                                                                   ,el_day_cause_data.value_usr_014      
                                                                   ,el_day_cause_data.value_usr_015      
                                                                   ,el_day_cause_data.value_usr_016      
                                                                   ,el_day_cause_data.value_usr_017      
                                                                   ,el_day_cause_data.value_usr_018      
                                                                   ,el_day_cause_data.value_usr_019      
                                                                   ,el_day_cause_data.value_usr_020
                                                                   ,el_day_cause_data.stop_production_number
                                                                   ,el_day_cause_data.stop_production_minutes       
                                                                   from el_day_data,el_day_cause_data,el_day_cause_data_cmn
                                                                   where
                                                                   el_day_cause_data.line_id=? and                                           
                                                                   el_day_cause_data.line_id=el_day_data.line_id and                    
                                                                   el_day_cause_data_cmn.date_time = el_day_data.date_time and                
                                                                   el_day_cause_data_cmn.date_time = el_day_cause_data.date_time and 
                                                                   el_day_data.evaluation_value_spcon is not null";
            // lineId binds to the single ? in the base WHERE clause. Bounds are appended after it
            // in text order.
            var parameters = new List<object> { this.lineId };

            DateTime datetime;
            // An unparseable originalFrom is ignored rather than reported, so the query silently
            // returns rows from the earliest date.
            if (!string.IsNullOrEmpty(this.originalFrom) && DateTime.TryParse(this.originalFrom, out datetime))
            {
                sql += " And  el_day_cause_data.date_time>=? ";
                parameters.Add(this.originalFrom);
            }
            if (!string.IsNullOrEmpty(this.originalTo) && DateTime.TryParse(this.originalTo, out datetime))
            {
                sql += "  And el_day_cause_data.date_time<=? ";
                parameters.Add(this.originalTo);
            }
            // The ascending date sort is appended last, after any bounds.
            sql += "  ORDER BY el_day_data.date_time  asc";
            return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
        }

        /// <summary>
        /// 0埋め行変換
        /// </summary>
        private string GetTimeStr(int onlyHour)
        {
            // This builds a zero-padded "HH:00" text for the lexical time comparison in the SQL. 8
            // becomes "08:00" and 14 becomes "14:00". Padding matters because, unpadded, "10:00"
            // <= "8:00" would be true as text. Minutes are always 00, so the day boundary falls on
            // a whole hour.
            return onlyHour.ToString().PadLeft(2,'0') + ":00";
        }

        /// <summary>
        /// 品質を判定
        /// </summary>
        private bool IsQuanlity(string lineId, int categoryType)
        {
            var dt = new DataTable();
            // Categories 30 to 33 count as true immediately, without any database lookup.
            if (categoryType == 30
                || categoryType == 31
                || categoryType == 32
                || categoryType == 33)
            {
                return true;
            }

            // Categories of 51 and above refer to a cause entry, with the cause id equal to
            // categoryType minus 50. For example, 53 looks up cause_id 3 for the given line in
            // possible_cause_info.
            if (categoryType >= 51)
            {
                // データ項目
                dt = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery($@"SELECT cause_name
                                                  ,data_type
                                                  ,divid_method
                                              FROM possible_cause_info
                                              WHERE line_id = ?
                                              AND cause_id = ?", lineId, categoryType - 50);

                // Only the first returned row is examined, and the result is true when its
                // data_type is 1, 2 or 3. A null or non-numeric data_type makes int.Parse throw
                // instead of returning false.
                if (dt != null && dt.Rows.Count > 0 && (new int[] { 1, 2, 3 }).Contains(int.Parse(Convert.ToString(dt.Rows[0]["data_type"]))))
                {
                    return true;
                }
            }
            // Every other case returns false: categories below 30, categories 34 to 50, a missing
            // cause row, or a data_type outside 1 to 3.
            return false;
        }

        #endregion データ取得

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not when disposing
            // is false.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base form's cleanup runs in both cases, after the components are released.
            base.Dispose(disposing);
        }
    }
}

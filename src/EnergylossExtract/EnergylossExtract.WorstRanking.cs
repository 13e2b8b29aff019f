/*
 * Ranks each production line by how much energy loss it could still cut, and stores the figures
 * per line and per extraction type (the integer value of ExtractType) in attention_line_data.
 * WorstRankingExtract walks _lineInfoList. For each evaluation point enabled in
 * SystemSettingsDiagnosis, it reads that line's values for the period from the startup, shutdown
 * or day tables. It then computes a population standard deviation and an improvement effect
 * through DiagnosisUtils, and adds the effects into two running totals. The results go into one
 * row per line, inserted or updated. The first read or write failure stops the run and returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp.EnergylossExtract
{
    /// <summary>
    /// エネルギーロス抽出
    /// </summary>
    public partial class EnergylossExtract
    {
        #region Constant.

        /// <summary>
        /// 抽出種類
        /// 0=自動実行、1=手動実行
        /// </summary>
        public enum EXTRACT_TYPE
        {
            /// <summary>
            /// 自動実行
            /// </summary>
            AUTO,

            /// <summary>
            /// 手動実行
            /// </summary>
            MANUAL
        };

        /// <summary>
        /// 劣化度種類
        /// 0=自動厳、1=自動標準、2=自動緩、10=手動
        /// </summary>
        public enum DETERIORATION_TYPE
        {
            /// <summary>
            /// 自動厳
            /// </summary>
            AUTO_STRICT,

            /// <summary>
            /// 自動標準
            /// </summary>
            AUTO_STANDARDD,

            /// <summary>
            /// 自動緩
            /// </summary>
            AUTO_LOOSEN,

            /// <summary>
            /// 手動
            /// </summary>
            MANUAL = 10
        };

        /// <summary>
        /// 改善効果評価項目
        /// </summary>
        public enum FIVE_POINTS
        {
            /// <summary>「立ち上げ時間」の値を定義
            /// </summary>
            VIEW_SETTING_START_UP = 1,

            /// <summary>「停止時間」の値を定義
            /// </summary>
            VIEW_SETTING_SHUT_DOWN = 2,

            /// <summary>「立ち上げ時間(稼働率測定用)」の値を定義
            /// </summary>
            VIEW_SETTING_UTIL_START_UP = 3,

            /// <summary>「立ち下げ時間(稼働率測定用)」の値を定義
            /// </summary>
            VIEW_SETTING_UTIL_SHUT_UP = 4,

            /// <summary>「本来無駄な稼働率」の値を定義
            /// </summary>
            VIEW_SETTING_ONRATE = 5,

            /// <summary>「比エネルギー」の値を定義
            /// </summary>
            VIEW_SETTING_SPCON = 6
        }

        /// <summary>
        /// ER抽出元テーブル
        /// </summary>
        public enum EL_DATA_TYPE
        {
            /// <summary>立上げ時間ERテーブル
            /// </summary>
            EL_STARTUP_DATA = 1,

            /// <summary>直間比測定用立上げ時間ERテーブル
            /// </summary>
            EL_UTIL_STARTUP_DATA = 3,

            /// <summary>停止時間ERテーブル
            /// </summary>
            EL_SHUTDOWN_DATA = 2,

            /// <summary>直間比測定用停止時間ERテーブル
            /// </summary>
            EL_UTIL_SHUTDOWN_DATA = 4
        }

        // ステータス起動テーブル用
        private enum E_ST_TABLE
        {
            /// <summary>
            /// Members take the implicit values 0 to 4 in declaration order, so inserting or
            /// reordering a member shifts the integer of every member after it.
            /// </summary>
            TIME,
            ACTION,
            STATUS,
            POWER,
            PRDCU_NUM
        }

        // peak系統番号
        private enum E_ELECTRICPOWER_TYPE
        {
            /// <summary>
            /// NOTEXISI is 0 and EXISI is 1 by declaration order.
            /// </summary>
            NOTEXISI,   //存在なし
            EXISI       //存在あり
        }

        // サイクルテーブル用
        public enum E_CYCLE_TABLE
        {
            /// <summary>
            /// Implicit values run 0 to 4 in this order; code that casts these members to int
            /// depends on the order staying fixed.
            /// </summary>
            CYCLENO,
            STRTUPTIME,
            PRDCTSTRTTIME,
            PRDCTENDTIME,
            SHTDWNTIME
        }

        // 直間比評価サイクルテーブル用
        public enum E_UTILCYCLE_TABLE
        {
            /// <summary>
            /// Implicit values 0 to 2 in declaration order.
            /// </summary>
            UCYCLENO,
            USTRTUPTIME,
            USHTDWNTIME
        }

        // ライン稼働中サイクル
        private enum E_LINE_CYCLE
        {
            /// <summary>
            /// UNSETTLED is 0, WORKING 1 and STOPPING 2 by declaration order.
            /// </summary>
            UNSETTLED,          //未定  
            WORKING,            //稼働中
            STOPPING            //停止中
        }

        #endregion

        /// <summary>
        /// ワーストランキング抽出処理。
        /// </summary>
        /// <returns>成否。true="成功", false="失敗"。</returns>
        public bool WorstRankingExtract()
        {
            // 開始ログ出力
            Console.WriteLine("■■■(ﾂ) ワーストランキングの抽出 開始| （{0}）",
                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));

            // Reassigned for every line; it holds the result of that line's existence check until
            // the insert-or-update decision at the end of the iteration.
            DataTable countTable;

            // 戻り値
            bool ret = false;

            // Lines are processed one after another, and each one is written before the next
            // begins. If a later line fails, this method leaves the rows already written for
            // earlier lines in place.
            foreach (LineInfo line in this._lineInfoList)
            {
                // Counts existing result rows for this line and extraction type, so that the
                // method can later choose between INSERT and UPDATE. The type is passed as
                // (int)ExtractType, so AUTO is 0 and MANUAL is 1.
                countTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT COUNT(1)
                                                            FROM attention_line_data 						
                                                            WHERE line_id = ?
                                                            AND manual_flg = ? ",
                    line.Id,
                    (int)this.ExtractType);

                // A null table is treated as a read failure and aborts the whole extraction with
                // false, before anything is computed for this line.
                if (countTable == null)
                {
                    Console.WriteLine("DB読み込みに失敗");
                    return ret;
                }

                // Nothing in this method assigns it, so the variation column is written as null on
                // both insert and update.
                Nullable<double> rg_allerdis = null;
                // Running total of the improvement effects for the startup, shutdown, utilisation
                // startup and shutdown, ON rate and SpCon points. It is stored in
                // roomfor_kaizen_5.
                double jamandis = 0;
                // Running total of the improvement effects for the four standby and break-time
                // power points. It is stored in roomfor_kaizen_3.
                double jappliancesdis = 0;

                // Indexed by the integer value of ConstDBData.ViewPoint. Position i says whether
                // point i is evaluated, so the Add calls must stay in this exact order. Positions
                // 0 and 7 to 9 are fixed false, so those points are never computed.
                List<bool> showList = new List<bool>();
                // Position 0 is a filler that keeps the indexes 1 to 6 aligned with the six
                // settings below.
                showList.Add(false);
                showList.Add(SystemSettingsDiagnosis.Instance.ViewSettingStartUp);
                showList.Add(SystemSettingsDiagnosis.Instance.ViewSettingShutDown);
                showList.Add(SystemSettingsDiagnosis.Instance.ViewSettingUtilStartUp);
                showList.Add(SystemSettingsDiagnosis.Instance.ViewSettingUtilShutDown);
                showList.Add(SystemSettingsDiagnosis.Instance.ViewSettingOnRate);
                showList.Add(SystemSettingsDiagnosis.Instance.ViewSettingSpCon);
                // Positions 7, 8 and 9 are padding so that the four power settings land at indexes
                // 10 to 13.
                showList.Add(false);
                showList.Add(false);
                showList.Add(false);
                // Index 10, followed by 11, 12 and 13. These are the keys that the INSERT and
                // UPDATE read for the kaizen and roomfor power columns.
                showList.Add(SystemSettingsDiagnosis.Instance.ViewSettingStopPower);       // 停止時
                showList.Add(SystemSettingsDiagnosis.Instance.ViewSettingUtillOffPower);   // 直間比測定用停止時
                showList.Add(SystemSettingsDiagnosis.Instance.ViewSettingUtillBreakTimePower);   // 直間比測定用休止時
                showList.Add(SystemSettingsDiagnosis.Instance.ViewBreakTimePower);   // 休止時


                // Both dictionaries are keyed by the ViewPoint integer. A key whose point is
                // hidden or has no data keeps null, and null is written to its column.
                Dictionary<int, Nullable<double>> dcEnergyLossValues = new Dictionary<int, Nullable<double>>();
                Dictionary<int, Nullable<double>> dcStandardDeviation = new Dictionary<int, Nullable<double>>();

                // 抽出期間切替により、ERの取得元DBが変更したので
                // ERの取得年月が同じ値も取得できるようにした
                foreach (int i in Enum.GetValues(typeof(ConstDBData.ViewPoint)).Cast<int>().Distinct())
                {
                    // Every key is seeded with null before the visibility check. This way the
                    // fixed-index lookups in the INSERT and UPDATE find an entry even for points
                    // that are switched off. Distinct() keeps Add from throwing on a repeated key
                    // when enum members share a value.
                    dcEnergyLossValues.Add(i, null);
                    dcStandardDeviation.Add(i, null);

                    // 5ポイントの立上げ/停止/ON/SpCon およびERの立上げ/停止の場合
                    if (showList[i])
                    {
                        // GetEvaluationPeriod derives the window for this point from StartDate and
                        // EndDate. Only the four time tables and the power improvement call use
                        // this window. The day-table queries below filter on StartDate and EndDate
                        // directly.
                        DiagnosisUtils DUtils = new DiagnosisUtils();
                        Tuple<DateTime, DateTime> Term = DUtils.GetEvaluationPeriod(
                            (ConstDBData.ViewPoint)i, StartDate, EndDate);

                        DateTime _term_startDate = Term.Item1;
                        DateTime _term_endDate = Term.Item2;

                        // Stays an empty table when no case below matches i. The row-count check
                        // then skips all calculation, and the point stays null.
                        DataTable _dataTable = new DataTable();

                        // 改善効果用の比較基準
                        double _compare_standard = 0;
                        // Comparison inputs passed to ImprovementEffect. They stay 0 for every
                        // point except SpCon, which replaces both with the stored lowest
                        // threshold.
                        Nullable<double> _compare_value = 0;

                        // Each case only loads data. The per-point statistics are computed after
                        // the switch from whichever column the case selected.
                        switch (i)
                        {
                            // The four time cases differ only in table name. Each filters on the
                            // derived term formatted with TIME_FORMAT_YYYYMMDDHHMM and returns
                            // evaluation_value in date order.
                            case (int)ConstDBData.ViewPoint.STARTUPTIME:
                                _dataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT evaluation_value
                                                            FROM el_startup_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time",
                                    line.Id,
                                    _term_startDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM),
                                    _term_endDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM));
                                break;
                            case (int)ConstDBData.ViewPoint.SHUTDOWNTIME:
                                _dataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT evaluation_value
                                                            FROM el_shutdown_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time",
                                    line.Id,
                                    _term_startDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM),
                                    _term_endDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM));
                                break;
                            case (int)ConstDBData.ViewPoint.UTIL_STARTUPTIME:
                                _dataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT evaluation_value
                                                            FROM el_util_startup_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time",
                                    line.Id,
                                    _term_startDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM),
                                    _term_endDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM));
                                break;
                            case (int)ConstDBData.ViewPoint.UTIL_SHUTDOWNTIME:
                                _dataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT evaluation_value
                                                            FROM el_util_shutdown_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time",
                                    line.Id,
                                    _term_startDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM),
                                    _term_endDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM));
                                break;
                            // Reads the daily ON-rate values over the full StartDate to EndDate
                            // range, formatted date-only with TIME_FORMAT_YYYYMMDD, not over the
                            // derived term.
                            case (int)ConstDBData.ViewPoint.ON_RATE:
                                _dataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT evaluation_value_onrate
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time",
                                    line.Id,
                                    StartDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD),
                                    EndDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD)
                                    );

                                // Explicit zeros keep the ON-rate improvement effect measured
                                // against 0.
                                _compare_standard = 0.0;
                                _compare_value = 0.0;

                                break;

                            // Reads daily SpCon values over the full extraction range. It then
                            // looks up this line's stored threshold, which becomes the comparison
                            // basis.
                            case (int)ConstDBData.ViewPoint.SUPPLY_CONTROL:
                                _dataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT evaluation_value_spcon
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time",
                                    line.Id,
                                    StartDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD),
                                    EndDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD)
                                    );

                                // 最低日原単位を取得
                                double lastThsh = 0.0;

                                // The threshold is looked up by line, by ev_type equal to the
                                // ViewPoint integer i, and by extraction type. Only the first
                                // returned row is used.
                                DataTable dtd = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"select 
                                                    last_thsh             
                                                    from last_thsh_data   
                                                    where 
                                                    line_id=? and        
                                                    ev_type=? and       
                                                    manual_flg=? ", line.Id, i, (int)this.ExtractType);
                                // With no matching row or a NULL threshold, lastThsh keeps 0.0, so
                                // the SpCon comparison falls back to the same zero basis as ON
                                // rate.
                                if (dtd.Rows.Count > 0)
                                {
                                    if (dtd.Rows[0]["last_thsh"] != DBNull.Value)
                                    {
                                        // The value goes through its string form and double.Parse
                                        // before use.
                                        lastThsh = double.Parse(dtd.Rows[0]["last_thsh"].ToString());

                                    }
                                }
                                // 改善効果の比較基準は「最低原単位」にする
                                _compare_standard = lastThsh;
                                // Both comparison inputs get the threshold. For example, a stored
                                // threshold of 1.8 passes 1.8 as both the standard and the value.
                                _compare_value = lastThsh;

                                break;
                            // The four power cases alias their differing columns as power. That
                            // lets one shared read loop below handle all of them.
                            case (int)ConstDBData.ViewPoint.LINE_OFFTIME: // 停止時
                                _dataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT line_standby_power as power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time",
                                   line.Id,
                                   StartDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD),
                                   EndDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD));
                                break;
                            case (int)ConstDBData.ViewPoint.UTIL_OFFTIME: // 直間比測定用停止時
                                _dataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT util_standby_power as power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time",
                                   line.Id,
                                   StartDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD),
                                   EndDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD));
                                break;
                            case (int)ConstDBData.ViewPoint.BREAKTIME_POWER: // 休止時
                                _dataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT breaktime_line_power_sum as power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time",
                                    line.Id,
                                    StartDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD),
                                    EndDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD));
                                break;
                            case (int)ConstDBData.ViewPoint.UTIL_BREAKTIME_POWER: // 直間比測定用休止時
                                _dataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT breaktime_util_power_sum as power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time",
                                    line.Id,
                                    StartDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD),
                                    EndDate.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD));
                                break;
                        }

                        // 標準偏差
                        Nullable<double> sd = null;
                        // sum collects the squared deviations from the mean, for example values 2,
                        // 4 and 6 give a mean of 4 and a sum of 8. sd is the square root of sum
                        // divided by the value count, and stays null when there are no values.
                        double sum = 0;
                        // Mean of the collected values. It is used only to build the squared
                        // deviations for sd.
                        double average = 0;
                        // Stays null when a point returns no usable values, and that null is
                        // stored as the point's kaizen or roomfor value.
                        Nullable<double> avgImproveEffect = null;

                        // Gathers the numeric values of one point. It is passed to
                        // ImprovementEffect together with the comparison inputs and the date
                        // range.
                        List<double> evaluationValueList = new List<double>();

                        // An empty result leaves both sd and avgImproveEffect null for this point,
                        // and neither running total changes.
                        if (_dataTable.Rows.Count > 0)
                        {
                            // 立上げ/立下げ/ø立上げ/ø立下げ
                            if (i == (int)ConstDBData.ViewPoint.STARTUPTIME || i == (int)ConstDBData.ViewPoint.SHUTDOWNTIME
                                || i == (int)ConstDBData.ViewPoint.UTIL_STARTUPTIME || i == (int)ConstDBData.ViewPoint.UTIL_SHUTDOWNTIME)
                            {
                                // The time tables are read without a DBNull check, unlike the
                                // day-table branches below, which skip NULL cells.
                                foreach (DataRow row in _dataTable.Rows)
                                {
                                    evaluationValueList.Add(Convert.ToDouble(row["evaluation_value"].ToString()));
                                }

                                // The same three steps follow in the ON-rate and SpCon branches
                                // below: mean, population standard deviation, then improvement
                                // effect.
                                if (evaluationValueList.Count > 0)
                                {
                                    // Example: values 10, 12 and 14 give an average of 12 and
                                    // squared deviations of 4, 0 and 4.
                                    average = evaluationValueList.Average();
                                    foreach (double dv in evaluationValueList)
                                    {
                                        sum = DiagnosisUtils.Add(sum, Math.Pow(dv - average, 2));
                                    }
                                    sd = Math.Sqrt(sum / evaluationValueList.Count);

                                    // The effect uses the full StartDate to EndDate range, even
                                    // though the rows were filtered by the derived term.
                                    avgImproveEffect = DiagnosisUtils.ImprovementEffect(line.Id, (ConstDBData.ViewPoint)i,
                                        _compare_standard,
                                        _compare_value.Value, StartDate, EndDate, evaluationValueList, null);
                                    // The effect is cast to double and added into the five-point
                                    // total through DiagnosisUtils.Add.
                                    jamandis = DiagnosisUtils.Add(jamandis, (double)avgImproveEffect);
                                }
                            }
                            // ON/SpCon用ER算出
                            else
                            {
                                // 原単位
                                if (i == (int)ConstDBData.ViewPoint.ON_RATE)
                                {
                                    // NULL cells are skipped, so days with no ON-rate value do not
                                    // count toward the average or the divisor of sd.
                                    foreach (DataRow row in _dataTable.Rows)
                                    {
                                        if (row["evaluation_value_onrate"] != DBNull.Value)
                                        {
                                            evaluationValueList.Add(Convert.ToDouble(row["evaluation_value_onrate"].ToString()));
                                        }
                                    }

                                    if (evaluationValueList.Count > 0)
                                    {
                                        average = evaluationValueList.Average();
                                        foreach (double dv in evaluationValueList)
                                        {
                                            sum = DiagnosisUtils.Add(sum, Math.Pow(dv - average, 2));
                                        }
                                        sd = Math.Sqrt(sum / evaluationValueList.Count);

                                        // Called with comparison inputs of 0, which are set in the
                                        // ON_RATE case.
                                        avgImproveEffect = DiagnosisUtils.ImprovementEffect(line.Id, (ConstDBData.ViewPoint)i,
                                            _compare_standard,
                                            _compare_value.Value, StartDate, EndDate, evaluationValueList, null);
                                        // Example: an ON-rate effect of 1.5 and a SpCon effect of
                                        // 2.0, with the time points switched off, make jamandis
                                        // 3.5 before the overflow check.
                                        jamandis = DiagnosisUtils.Add(jamandis, (double)avgImproveEffect);
                                    }
                                }
                                // 比エネルギー
                                else if (i == (int)ConstDBData.ViewPoint.SUPPLY_CONTROL)
                                {
                                    // As with ON rate, only non-NULL SpCon values are collected.
                                    foreach (DataRow row in _dataTable.Rows)
                                    {
                                        if (row["evaluation_value_spcon"] != DBNull.Value)
                                        {
                                            evaluationValueList.Add(Convert.ToDouble(row["evaluation_value_spcon"].ToString()));
                                        }
                                    }

                                    if (evaluationValueList.Count > 0)
                                    {
                                        average =  evaluationValueList.Average();
                                        foreach (double dv in evaluationValueList)
                                        {
                                            sum = DiagnosisUtils.Add(sum, Math.Pow(dv - average, 2));
                                        }
                                        sd = Math.Sqrt(sum / evaluationValueList.Count);
                                        // Because _compare_value is set in the SpCon case, the
                                        // shown flow always reaches the else branch with the
                                        // threshold.
                                        if( _compare_value == null)
                                        {
                                            avgImproveEffect = null;
                                        }
                                        else
                                        {
                                            avgImproveEffect = DiagnosisUtils.ImprovementEffect(line.Id, (ConstDBData.ViewPoint)i,
                                            _compare_standard,
                                            _compare_value.Value, StartDate, EndDate, evaluationValueList, null);
                                        }
                                        // The SpCon effect joins the same five-point total as the
                                        // time and ON-rate points.
                                        jamandis = DiagnosisUtils.Add(jamandis, (double)avgImproveEffect);
                                    }
                                }
                                // 停止時/休止時 電力原単位
                                else if (i == (int)ConstDBData.ViewPoint.LINE_OFFTIME || i == (int)ConstDBData.ViewPoint.UTIL_OFFTIME
                                    || i == (int)ConstDBData.ViewPoint.BREAKTIME_POWER || i == (int)ConstDBData.ViewPoint.UTIL_BREAKTIME_POWER)
                                {
                                    // The column read here is the power alias from whichever of
                                    // the four power queries ran.
                                    foreach (DataRow row in _dataTable.Rows)
                                    {
                                        if (row["power"] != DBNull.Value)
                                        {
                                            evaluationValueList.Add(Convert.ToDouble(row["power"].ToString()));
                                        }
                                    }

                                    // No average or standard deviation is computed for power
                                    // points, so their dcStandardDeviation entries stay null.
                                    // Those entries are never written to any column in any case.
                                    if (evaluationValueList.Count > 0)
                                    {
                                        // Unlike the other branches, power points pass the derived
                                        // term dates from GetEvaluationPeriod as the range, with
                                        // the comparison inputs left at 0.
                                        avgImproveEffect = DiagnosisUtils.ImprovementEffect(line.Id, (ConstDBData.ViewPoint)i,
                                            _compare_standard,
                                            _compare_value.Value, _term_startDate, _term_endDate, evaluationValueList, null);
                                        // Power effects are summed separately from the five-point
                                        // total and end up in roomfor_kaizen_3.
                                        jappliancesdis = DiagnosisUtils.Add(jappliancesdis, (double)avgImproveEffect);
                                    }
                                }
                            }
                        }

                        // Overwrites the seeded null only for visible points. A visible point with
                        // no data also writes null here.
                        dcEnergyLossValues[i] = avgImproveEffect;
                        dcStandardDeviation[i] = sd;
                    }
                }
                // Both totals pass through CheckOverFlow once per line, after every point has been
                // added and before they are stored.
                jamandis = DiagnosisUtils.CheckOverFlow(jamandis);
                jappliancesdis = DiagnosisUtils.CheckOverFlow(jappliancesdis);

                // Starts below 1 so that the write-failure check fails unless the chosen statement
                // reports an affected row.
                int res = -1;

                // The count read at the start of the iteration decides the statement. Zero rows
                // means INSERT; one or more means UPDATE of the rows matching the line and
                // extraction type.
                if (Convert.ToInt32(countTable.Rows[0][0]) == 0)
                {
                    // There are 23 placeholders, bound in order: line, type, two dates, six
                    // deviations for keys 1 to 6, six effects for keys 1 to 6, four effects for
                    // keys 10 to 13, then variation and the two totals. Any new column must be
                    // added at the same position in both lists.
                    res = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"INSERT INTO attention_line_data
                                                        (
                                                                line_id
                                                                ,manual_flg
                                                                ,original_from_date
                                                                ,original_to_date
                                                                ,stddev_startup
                                                                ,stddev_shutdown
                                                                ,stddev_util_startup
                                                                ,stddev_util_shutdown
                                                                ,stddev_onrate
                                                                ,stddev_spcon
                                                                ,kaizen_startup
                                                                ,kaizen_shutdown
                                                                ,kaizen_util_startup
                                                                ,kaizen_util_shutdown
                                                                ,kaizen_onrate
                                                                ,kaizen_spcon
                                                                ,kaizen_line_standby
                                                                ,kaizen_util_standby
                                                                ,roomfor_line_breaktime
                                                                ,roomfor_util_breaktime
                                                                ,variation
                                                                ,roomfor_kaizen_5
                                                                ,roomfor_kaizen_3
                                                        )
                                                        VALUES
                                                        (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                                                        line.Id,
                                                        (int)ExtractType,
                                                        StartDate.ToString("yyyy-MM-dd"),
                                                        EndDate.ToString("yyyy-MM-dd"),
                                                        dcStandardDeviation[1],
                                                        dcStandardDeviation[2],
                                                        dcStandardDeviation[3],
                                                        dcStandardDeviation[4],
                                                        dcStandardDeviation[5],
                                                        dcStandardDeviation[6],
                                                        dcEnergyLossValues[1],
                                                        dcEnergyLossValues[2],
                                                        dcEnergyLossValues[3],
                                                        dcEnergyLossValues[4],
                                                        dcEnergyLossValues[5],
                                                        dcEnergyLossValues[6],
                                                        dcEnergyLossValues[10],
                                                        dcEnergyLossValues[11],
                                                        dcEnergyLossValues[12],
                                                        dcEnergyLossValues[13],
                                                        rg_allerdis, jamandis, jappliancesdis);
                }
                else
                {
                    // Binds the same 21 values in the same order as the INSERT, minus the leading
                    // line and type. Those two come last as the WHERE parameters, so this list and
                    // the INSERT list must stay in step.
                    res = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"UPDATE attention_line_data 						
                                                            SET original_from_date = ?,
                                                                original_to_date = ?,
                                                                stddev_startup = ?,
                                                                stddev_shutdown = ?,
                                                                stddev_util_startup = ?,
                                                                stddev_util_shutdown = ?,
                                                                stddev_onrate = ?,
                                                                stddev_spcon = ?,
                                                                kaizen_startup = ?,
                                                                kaizen_shutdown = ?,
                                                                kaizen_util_startup = ?,
                                                                kaizen_util_shutdown = ?,
                                                                kaizen_onrate = ?,
                                                                kaizen_spcon = ?,
                                                                kaizen_line_standby = ?,
                                                                kaizen_util_standby = ?,
                                                                roomfor_line_breaktime = ?,
                                                                roomfor_util_breaktime = ?,
                                                                variation = ?,
                                                                roomfor_kaizen_5 = ?,
                                                                roomfor_kaizen_3 = ?
                                                            WHERE line_id = ?
                                                            AND manual_flg = ? ",
                                                            StartDate.ToString("yyyy-MM-dd"),
                                                            EndDate.ToString("yyyy-MM-dd"),
                                                            dcStandardDeviation[1],
                                                            dcStandardDeviation[2],
                                                            dcStandardDeviation[3],
                                                            dcStandardDeviation[4],
                                                            dcStandardDeviation[5],
                                                            dcStandardDeviation[6],
                                                            dcEnergyLossValues[1],
                                                            dcEnergyLossValues[2],
                                                            dcEnergyLossValues[3],
                                                            dcEnergyLossValues[4],
                                                            dcEnergyLossValues[5],
                                                            dcEnergyLossValues[6],
                                                            dcEnergyLossValues[10],
                                                            dcEnergyLossValues[11],
                                                            dcEnergyLossValues[12],
                                                            dcEnergyLossValues[13],
                                                            rg_allerdis, jamandis,
                                                            jappliancesdis,
                                                            line.Id,
                                                            (int)ExtractType);
                }

                // A result below 1 means no row was written for this line. The method logs the
                // failure and returns false without processing the remaining lines.
                if (res < 1)
                {
                    Console.WriteLine("DB書き込みに失敗");
                    return ret;
                }
            }
            // 終了ログ出力
            Console.WriteLine("■■■(ﾂ) ワーストランキングの抽出 終了| （{0}）",
                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
            // Reached only after every line has been written. An empty line list therefore also
            // returns true.
            ret = true;

            return ret;
        }
    }
}

/*
 * Runs energy-loss extraction inside one diagnosis-database transaction. Extract loads the line
 * list, then runs unevaluated-loss extraction, deterioration-location extraction and worst-ranking
 * extraction in that order, committing only when every step succeeds and rolling back on any
 * failure or exception. UnEvaluatedExtract builds per-line target lists, trims retained detail
 * rows to a retention window and computes thresholds. It then diagnoses each day from StartDate to
 * EndDate, writes the cached per-time values into line_data_latest, clears the per-minute cache in
 * _energylossDateInfo for the next day, and finally runs the aggregation steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using EdgeApp.Models;
using EdgeApp.Common;
using EdgeApp.Calculation;

namespace EdgeApp.EnergylossExtract
{
    public partial class EnergylossExtract
    {
        #region クラス変数 
        private const int HOUR_MAX = 24;
        private const int DEFAULT_DECIMAL_POINT = 2;
        private const int DEFAULT_THSH_VALUE = 0;

        private const string ORDER_ASC = "ASC";
        private const string ORDER_DESC = "DESC";
        private const double OVERFLOW_MAX = 999999999999.999;
        private const double OVERFLOW_MIN = -999999999999.999;
        // 対象の年月リスト
        private Dictionary<int, List<string>> _targetDateYearMonthList = null;
        // 系統情報リスト
        private List<LineInfo> _lineInfoList = null;
        /// <summary>
        /// 同一日におけるエネルギロス情報格納用キャッシュ
        /// </summary>
        private EnergylossDataInfo _energylossDateInfo = null;

        #endregion

        #region プロパティ
        /// <summary>
        /// Holds the result of the last Extract run: false on every failure path, otherwise the
        /// result of Commit, so callers can read it after Extract returns.
        /// </summary>
        public bool IsSuccess { get; private set;}
        /// <summary>
        /// Only EXTRACT_TYPE.MANUAL changes behaviour here; it makes CreateUpdateTargetList drop
        /// lines whose points fail validation before any day is processed.
        /// </summary>
        public EXTRACT_TYPE ExtractType { get; set; }
        /// <summary>
        /// StartDate and EndDate bound the day loop inclusively, and their day strings bound the
        /// status-table query; the loop steps whole days from StartDate, so its time of day carries
        /// into every target date.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        #endregion

        #region Public メソッド
        /// <summary>
        /// エネルギーログ抽出処理を実施する
        /// </summary>
        /// <returns>処理結果(true：正常,false：異常)</returns>
        public bool Extract()
        {
            //トランザクションスタート
            bool ret = SQLiteDBAccess.DiagnosisInstance.TransactionStart();
            // A failed transaction start returns at once without a rollback, since nothing was
            // opened.
            if (!ret)
            {
                IsSuccess = false;
                return IsSuccess;
            }

            try
            {
                // Kept in a field because UnEvaluatedExtract and its helpers read it; in manual
                // mode CreateUpdateTargetList removes entries, so the deterioration step below
                // receives the pruned list.
                _lineInfoList = LineInfo.GetLineInfoList();
                if (_lineInfoList == null)
                { 
                    IsSuccess = false;
                    SQLiteDBAccess.DiagnosisInstance.RollBack();
                    return IsSuccess;
                }

                //未評価分エネルギーロス抽出処理
                IsSuccess = UnEvaluatedExtract();
                if (!IsSuccess)
                {
                    SQLiteDBAccess.DiagnosisInstance.RollBack();
                    return IsSuccess;
                }

                //劣化箇所抽出処理
                if (DeteriorationLocationExtract(_lineInfoList) < 0)
                {
                    // A negative return is failure; zero or positive values let the run continue
                    // to the ranking step.
                    IsSuccess = false;
                    SQLiteDBAccess.DiagnosisInstance.RollBack();
                    return IsSuccess;
                }

                // Worst-ranking extraction runs last, and a false result here also undoes every
                // earlier write in the same transaction.
                if(!WorstRankingExtract())
                {
                    IsSuccess = false;
                    SQLiteDBAccess.DiagnosisInstance.RollBack();
                    return IsSuccess;
                }

                // Success depends on the commit itself, so a failed commit reports false even
                // though every step passed.
                IsSuccess = SQLiteDBAccess.DiagnosisInstance.Commit();
            }
            catch
            {
                // Any exception from the steps lands here, including a failed cast of a
                // retention-window bound; ret is always true at this point because a failed start
                // has already returned, so the rollback runs.
                if (ret) {
                    SQLiteDBAccess.DiagnosisInstance.RollBack();
                }
                IsSuccess = false;
            }

            return IsSuccess;
        }
        #endregion

        #region privateメソッド
        /// <summary>
        /// 未評価分エネルギーロス抽出処理を実施する
        /// </summary>
        /// <returns>処理結果</returns>
        public bool UnEvaluatedExtract()
        {
            Console.WriteLine(string.Format("■■■未評価分エネルギーロス抽出処理 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            //同日分のデータを格納するクラス
            _energylossDateInfo = new EnergylossDataInfo();
            // CreateUpdateTargetList reads _lineInfoList, so this method relies on Extract having
            // loaded it first; a failed status query ends the run here.
            if (!CreateUpdateTargetList())
            {
                return false;
            }

            // Checked after target-list creation because manual validation may have removed every
            // line; with no lines left the extraction fails instead of committing nothing.
            if (_lineInfoList == null || _lineInfoList.Count == 0) {
                Console.WriteLine(string.Format("■■■未評価分エネルギーロス抽出処理 設備が存在しないです | （{0}）", DateTime.Now));
                return false;
            }

            //直近運転期間内の詳細データの削除
            if (DeleteLatestLineData() == -1) {
                // Only -1 is failure; any row count, including 0 in demo mode, continues.
                return false;
            }

            // 閾値(平均値)の算出を行う
            if (!EnergyThshAutoCompute())
            {
                return false;
            }

            DateTime target_date;
            // Inclusive day loop: StartDate on the 1st and EndDate on the 3rd give three passes;
            // if StartDate is after EndDate the body never runs and the aggregation steps still
            // follow.
            for (target_date = StartDate; target_date <= EndDate; target_date = target_date.AddDays(1))
            {
                Console.WriteLine("");
                Console.WriteLine(string.Format("■■■■  対象診断日（{0}）開始 | （{1}）", target_date.ToString(), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                Console.WriteLine(string.Format("■■■▲▲  詳細データ読み出し 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                // Detail data for the day is loaded at most once and shared by every line. It
                // stays null when every line's pattern is "A", which does no harm because the next
                // loop skips all such lines.
                EnergylossCollectionDataInfo lineDaily = null;
                foreach (var line in _lineInfoList)
                {
                    //未抽出データのあるものだけ読み出す
                    if (GetPattern(target_date, line.Id) != "A") {
                        // The first line whose pattern is not "A" triggers the read, and the break
                        // stops further checks; with three lines where only the first is "A", the
                        // read happens on the second visit.
                        Console.WriteLine(string.Format("■■■▲▲▲  詳細データ読み出し(未抽出データ有) 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                        lineDaily = new EnergylossCollectionDataInfo(target_date);
                        Console.WriteLine(string.Format("■■■▲▲▲  詳細データ読み出し(未抽出データ有) 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                        break;
                    }
                }
                Console.WriteLine(string.Format("■■■▲▲  詳細データ読み出し 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

                foreach (var line in _lineInfoList)
                {
                    //未抽出部分のみ診断する
                    if (GetPattern(target_date, line.Id) == "A") {
                        // Uses the same pattern test as the read loop, so lineDaily has been
                        // loaded for every line that reaches CollectionReplacement.
                        continue;
                    }

                    Console.WriteLine(string.Format("■■■■■  設備ID（{0}）診断開始 | （{1}）", line.Id.ToString(), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                    //データ情報クラスの生成・群管の配置
                    if (!CollectionReplacement(_energylossDateInfo, lineDaily, line))
                    {
                        // A line that cannot be set up is skipped for this day without failing the
                        // run.
                        continue;
                    }

                    //1分間のエネルギー・生産高計算処理
                    if (_energylossDateInfo.GetEnergylossData1Day(target_date.ToString(Constant.TIME_FORMAT_YYYYMMDD), line.Id) != null &&
                        !EnergylossExtractProcess(target_date, line))
                    {
                        // The per-minute computation runs only when the cache holds a day entry
                        // for this line, and its failure aborts the whole extraction, unlike the
                        // skip above.
                        return false;
                    }

                    Console.WriteLine(string.Format("■■■■■  設備ID（{0}）診断終了 | （{1}）", line.Id.ToString(), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                    Console.WriteLine("");
                }
                // 直近詳細データの書き込み
                if (UpdateLatestLineDate(target_date) == -1) {
                    // Writes this day's cached per-time values into line_data_latest before the
                    // cache is cleared below; -1 aborts the run.
                    return false;
                }
                //エネルギー診断ステータスの更新
                if(UpdateEnergyLossExtractionStatus(target_date) == -1)
                {
                    return false;
                }

                // Only the two per-minute dictionaries are cleared, and only after both writes for
                // the day, so the next day's UpdateLatestLineDate sees only its own data; other
                // cache contents are left as they are.
                _energylossDateInfo.Data1MinDict.Clear();
                _energylossDateInfo.Data1MinDictTimeKey.Clear(); 

                Console.WriteLine(string.Format("■■■■  対象診断日（{0}）終了 | （{1}）", target_date.ToString(), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            }

            //エネルギーロス(日時)テーブル原因系データ合算処理
            if (!CreateELDayCauseDataCMNTable()) {
                // These steps run once after all days, in fixed order: day-table cause totals,
                // their update, month and year data, then waiting power; any false result ends the
                // run.
                return false;
            }

            if (!UpdateELDayCauseDataTable())
            {
                return false;
            }

            if (!CreateEnelgylossDataMonthYear())
            {
                return false;
            }

            // 待機電力
            if (!WaitPowerCompute())
            {
                return false;
            }

            Console.WriteLine(string.Format("■■■未評価分エネルギーロス抽出処理 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            return true;
        }

        /// <summary>
        /// エネルギログ抽出対象日リスト作成
        /// </summary>
        private bool CreateUpdateTargetList()
        {
            //手動で行う場合、計算式のテストを行う
            if (ExtractType == EXTRACT_TYPE.MANUAL) {
                // Walks the list backwards so that removing the current entry does not shift any
                // entry still to be visited.
                for (int i = _lineInfoList.Count - 1; i >= 0; i--) {
                    var line = _lineInfoList[i];
                    // A line stays valid only if its energy point reads from the database and,
                    // when it has a production or utility id, those points do too.
                    bool isValid = line.EnePoint.isValidInDB;
                    if (line.PId.HasValue) {
                        isValid &= line.PPoint.isValidInDB;
                    }
                    if (line.UtilId.HasValue) {
                        isValid &= line.UtilPoint.isValidInDB;
                    }

                    // Each non-empty Operation expression must also pass
                    // DiagnosisCompute.IsPointExist; a single failing check is enough to drop the
                    // line.
                    DiagnosisCompute diagnosisCompute = new DiagnosisCompute();
                    if (!string.IsNullOrEmpty(line.EnePoint.Operation)) {
                        isValid &= diagnosisCompute.IsPointExist(line.EnePoint.Operation);
                    }
                    if (line.PId.HasValue && !string.IsNullOrEmpty(line.PPoint.Operation)) {
                        isValid &= diagnosisCompute.IsPointExist(line.PPoint.Operation);
                    }
                    if (line.UtilId.HasValue && !string.IsNullOrEmpty(line.UtilPoint.Operation)) {
                        isValid &= diagnosisCompute.IsPointExist(line.UtilPoint.Operation);
                    }

                    //正常に読め無いデータがあった場合はリストから削除
                    if (!isValid) {
                        // Remove deletes the first entry equal to line; every later step,
                        // including the deterioration extraction in Extract, sees the shortened
                        // list.
                        _lineInfoList.Remove(line);
                    }
                }
            }
            // Rebuilt on every call with one entry per remaining line id; Dictionary.Add throws if
            // two lines share an id.
            _targetDateYearMonthList = new Dictionary<int, List<string>>();

            foreach (var line in _lineInfoList)
            {
                _targetDateYearMonthList.Add(line.Id, new List<string>());
                string sqlStr = string.Format(
                                            @"SELECT SUBSTR(date_time, 0, 8) AS ym 
                                                     FROM   energyloss_status_data
                                                     WHERE  date_time >= ? AND date_time <= ? AND state_{0} = 1 
                                                     GROUP BY ym",
                                                    string.Format("{0:D3}", line.Id));

                //対象日の抽出
                var dt = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sqlStr, new object[] { StartDate.ToString(Constant.TIME_FORMAT_YYYYMMDD),
                                                                                              EndDate.ToString(Constant.TIME_FORMAT_YYYYMMDD)});
                // A null table means the query failed; the method stops here, leaving entries only
                // for lines already processed.
                if (dt == null)
                {
                    return false;
                }

                if (dt.Rows.Count > 0)
                {
                    dt.AsEnumerable().ToList().ForEach(
                        x =>
                        {
                            // Each prefix string from the first column is stored under the line's
                            // id; a line with no flagged rows keeps an empty list.
                            _targetDateYearMonthList[line.Id].Add(x[0].ToString());
                        });
                }
            }

            return true;
        }

        /// <summary>
        /// 「直近」運転期間内の詳細データ削除処理
        /// </summary>
        /// <returns>処理結果(-1:失敗,0以上:削除時の影響行数)</returns>
        private int DeleteLatestLineData()
        {
            Console.WriteLine(string.Format("■■■直近詳細データ削除 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            //「詳細直近データ保存保持期間」にもとづき、「削除対象として取り扱う"期間"」の最古日時の取得
            DateTime xdt_at_start_period = 
                SystemTimeUtils.Now().AddDays( - SystemSettingsDiagnosis.Instance.SavePeriodDayDetailedData );
            // The window start is now minus SavePeriodDayDetailedData days, moved forward a day
            // when that moment is at or past the DayStart hour, then passed through
            // GetTargetPeriod. With seven days, DayStart 8 and now at 09:00 on the 10th, the start
            // is 09:00 on the 3rd, moved to the 4th.
            if( xdt_at_start_period.Hour >= SystemSettings.Instance.DayStart) {
                xdt_at_start_period = xdt_at_start_period.AddDays( 1 );
            }
            xdt_at_start_period =
                (DateTime)(DiagnosisUtils.GetTargetPeriod( xdt_at_start_period, 0, 0 ));

            //「詳細直近データ保存保持期間」にもとづき、「削除対象として取り扱う"期間"」の最新日時を取得
            DateTime xdt_at_end_period = 
                xdt_at_start_period.AddDays( SystemSettingsDiagnosis.Instance.SavePeriodDayDetailedData - 1 );
            // The end is SavePeriodDayDetailedData minus one days after the start, so seven days
            // span the 4th to the 10th before GetTargetPeriod is applied with 1;
            // UpdateLatestLineDate repeats this calculation, so both must be changed together.
            xdt_at_end_period =
                (DateTime)(DiagnosisUtils.GetTargetPeriod( xdt_at_end_period, 1, 0 ));

            // 条件用時刻の作成
            string startTime = xdt_at_start_period.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);
            string endTime = xdt_at_end_period.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);

            Console.WriteLine(
                string.Format(
                    "■■■直近詳細データ削除 （削除対象外の期間：{0}～{1}） | （{2}）",
                    startTime, endTime,
                    DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")
                ));

            // 保持期間外の詳細データを削除する
            int ret = -1;
            // In demo mode nothing is deleted and 0 is reported as success.
            if (EdgeApp._Demo.ClsDemo.IsDemo())
            {
                ret = 0;
            }
            else
            {
                // Deletes rows on either side of the window and keeps those from startTime to
                // endTime inclusive; a -1 from ExecuteNonQuery is passed up as failure.
                ret = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                                        @"DELETE FROM line_data_latest
                                                     WHERE       date_time < ? OR  date_time > ?",
                                                    // 条件指定（下限値未満、および上限値超過に該当する期間データが削除の対象）
                                                    new object[] { startTime, endTime });
            }

            Console.WriteLine(string.Format("■■■直近詳細データ削除 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            return ret;
        }

        /// <summary>
        /// 「直近」運転期間内の詳細データ書き込み処理
        /// </summary>
        /// <returns>処理結果(-1:失敗,0以上:更新時の影響行数)</returns>
        private int UpdateLatestLineDate(DateTime targetDate)
        {
            Console.WriteLine(string.Format("■■■詳細直近データ書き込み 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // The same window as in DeleteLatestLineData, recomputed here from the current time by
            // the same steps.
            DateTime cur_date_time = SystemTimeUtils.Now();
            int affectedRows = 0;
            // 「現在日時」に対して「詳細直近データ保存保持期間」を算出
            DateTime xdt_at_start_period = 
                cur_date_time.AddDays(-SystemSettingsDiagnosis.Instance.SavePeriodDayDetailedData);
            if (xdt_at_start_period.Hour >= SystemSettings.Instance.DayStart)
            {
                xdt_at_start_period = xdt_at_start_period.AddDays(1);
            }
            xdt_at_start_period = (DateTime)(DiagnosisUtils.GetTargetPeriod( xdt_at_start_period, 0, 0 ));

            DateTime xdt_at_end_period =
                xdt_at_start_period.AddDays(SystemSettingsDiagnosis.Instance.SavePeriodDayDetailedData - 1);
            xdt_at_end_period = 
                (DateTime)(DiagnosisUtils.GetTargetPeriod( xdt_at_end_period, 1, 0 ));

            // Days outside the window are not written and count as success with 0 rows; the
            // comparison uses the full DateTime, so targetDate's time of day matters at the edges.
            if (targetDate < xdt_at_start_period || targetDate > xdt_at_end_period)
            {
                // 詳細直近データ管理対象外のため、書き込み処理を行わない
                Console.WriteLine(string.Format("■■■詳細直近データ書き込み 終了(詳細直近データ管理対象外) | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                return affectedRows;
            }
            string strTarget = targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD);
                
            // The cached values for the day, keyed first by time string and then by line id; a
            // missing or empty set writes nothing and returns 0.
            Dictionary<string, Dictionary<int, EnergylossData1Min>> data_oper_set = _energylossDateInfo.GetData1MinDictByDate(strTarget);
            if (data_oper_set == null || data_oper_set.Count == 0)
            {
                // エネルギーロスデータ情報が存在していない場合
                Console.WriteLine(string.Format("■■■詳細直近データ書き込み 終了(エネルギーロスデータ情報無) | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                return affectedRows;
            }


            // The first ten characters of the first time key serve as the day key for every
            // pattern lookup in the loop, so all keys in the set are taken to belong to that one
            // day.
            string kijun_ymd = data_oper_set.Keys.First().Substring(0, 10);

            foreach (KeyValuePair<string, Dictionary<int, EnergylossData1Min>> _1minElem in data_oper_set)
            {
                // --- --- --- 分刻みデータ 取得済みの場合 --- --- ---

                // 探索用共通データ生成
                string as_oper = _1minElem.Key;

                // 指定の「運転期間」に該当する分刻みデータが存在するか判定
                System.Data.DataTable dt = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                                @"SELECT COUNT(1) as count
                                                     FROM   line_data_latest
                                                     WHERE  date_time = ? ",
                                        new object[] { as_oper });
                if (dt == null)
                {
                    // DBアクセスに異常が発生した場合、処理を終了する
                    Console.WriteLine(string.Format("■■■詳細直近データ書き込み 終了(DB読み込み失敗orデータ無) | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                    // A failed existence query ends the write with -1, so the caller treats it as
                    // failure and the transaction is rolled back.
                    return -1;
                }
                // COUNT always yields exactly one row, so Rows[0] exists; a match leads to an
                // UPDATE of that row, and no match leads to an INSERT.
                if (Convert.ToInt32(dt.Rows[0].Field<Int64>("count")) > 0)
                {
                    // --- --- --- --- １．一致データあり。UPDATE処理 --- --- --- ---

                    // 更新するフィールド指定
                    StringBuilder sbSel_line = new StringBuilder();
                    // 更新するフィールドの値
                    List<object> setValues = new List<object>();

                    // さらに内側のループでフィールド指定
                    bool hasValidField = false;
                    foreach (KeyValuePair<int, EnergylossData1Min> _2fd_elem in _1minElem.Value)
                    {
                        EnergylossData1Day diag_info = _energylossDateInfo.GetEnergylossData1Day(kijun_ymd, _2fd_elem.Key);
                        // Only lines that have a day entry and whose Pattern is contained in "CD"
                        // are written; any other line adds no columns.
                        if (diag_info == null || !"CD".Contains(diag_info.Pattern))
                        {
                            // 書き込み対象外の場合、次の設備へ
                            continue;
                        }
                            EnergylossData1Min minData = _2fd_elem.Value;
                        // 各フィールドの「設備IDの４桁ゼロ埋め表現　※ex. "0013"」
                        string ass_field_line_zero = string.Format("{0:D4}", minData.LineId);
                        // 更新用の各フィールドの「電力量」
                        string ass_field = "ene_" + ass_field_line_zero;
                        // A null value becomes DBNull, so on update a null clears whatever value
                        // that column held before.
                        object ass_field_val = minData.EneValue == null ? (object)DBNull.Value : minData.EneValue.Value;
                        // 更新用の各フィールドの「生産高」
                        string ass_field2 = "prdct_" + ass_field_line_zero;
                        object ass_field_val2 = minData.PValue == null ? (object)DBNull.Value : minData.PValue.Value;
                        // 更新用の各フィールドの「util」
                        string ass_field3 = "util_" + ass_field_line_zero;
                        object ass_field_val3 = minData.UtilValue == null ? (object)DBNull.Value : minData.UtilValue.Value;
                        // A time is written only if at least one written line has a non-null
                        // value, yet all three columns of every written line are still set.
                        if (minData.EneValue != null || minData.PValue != null || minData.UtilValue != null) 
                        {
                            hasValidField = true;
                        }
                        // SET句の一部追加
                        sbSel_line.Append(
                            string.Format("{0}=?, {1}=?, {2}=?, ", ass_field, ass_field2, ass_field3)
                        );
                        // Three parameters per line, in the same order as the three placeholders
                        // appended to the SET clause.
                        setValues.Add(ass_field_val);
                        setValues.Add(ass_field_val2);
                        setValues.Add(ass_field_val3);
                    }

                    // Skipping here leaves the existing row untouched, even where some lines would
                    // have set columns to NULL.
                    if (!hasValidField) {
                        // 有効な値が無い場合、次の時刻へ
                        continue;
                    }
                    if (sbSel_line.Length > 0) 
                    {
                        // StringBuilder上の最後につく「,」を削除する
                        // ※ カラムが１つでも有効なら必ず','が末尾に付く
                        sbSel_line.Remove(sbSel_line.ToString().LastIndexOf(','), 1);
                    }

                    // ・この時点で引数の「period」内で未登録のカラムについては
                    // 　本テーブルのそのカラムはNULLのままになっている。

                    //   そこで、name="date_time", value="as_oper" で
                    //   合致する「line_data_latest テーブル」内のデータを
                    //   EnergylossData1Minオブジェクトの値で更新

                    // SQL文（UPDATE文）
                    string sqlStr = string.Format(
                                            @"UPDATE line_data_latest 
                                                     SET   {0}
                                                     WHERE  date_time = ? ",
                                                    sbSel_line);

                    // SQL条件文（date_time）は最後の引数
                    setValues.Add(as_oper);

                    int cnt_o = -1;
                    // Demo mode reports 0 rows without touching the table, here and in the insert
                    // branch.
                    if (EdgeApp._Demo.ClsDemo.IsDemo())
                    {
                        cnt_o = 0;
                    }
                    else
                    {
                        cnt_o = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(sqlStr,
                                                    // 更新するカラムに設定する値と条件の値
                                                    setValues.ToArray());
                    }
                    if (cnt_o == -1)
                    {
                        // DBアクセスに異常が発生した場合、本メソッドを処理失敗として返す
                        Console.WriteLine(string.Format("■■■詳細直近データ書き込み 終了(詳細直近データ更新失敗) | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                        return -1;
                    }

                    // Update counts are summed over all times of the day into the return value.
                    affectedRows += cnt_o;
                }
                else
                {
                    // --- --- --- --- ２．一致データなし。INSERT処理 --- --- --- ---

                    // 登録するフィールド指定 "ex. ", ene_0001, prdct_0001, util_0001"
                    StringBuilder sbSel_line_field = new StringBuilder();   // " , { 設備IDのゼロ埋めフィールド名 }"
                    StringBuilder sbSel_line_value = new StringBuilder();   // " , ? "
                    List<object> paramArray = new List<object>();           // 各フィールドの値

                    // さらに内側のループでフィールド指定
                    bool hasValidField = false;
                    foreach (KeyValuePair<int, EnergylossData1Min> _2fd_elem in _1minElem.Value)
                    {
                        EnergylossData1Day diag_info = _energylossDateInfo.GetEnergylossData1Day(kijun_ymd, _2fd_elem.Key);
                        if (diag_info == null || !"CD".Contains(diag_info.Pattern))
                        {
                            // 書き込み対象外の場合、次の設備へ
                            continue;
                        }
                        EnergylossData1Min minData = _2fd_elem.Value;

                        // フィールドの設定用共通データ生成
                        string ass_field_line_zero = string.Format("{0:D4}", minData.LineId);        // 設備IDの４桁ゼロ埋め表現　※ex. 1→"0001"
                        string ass_field_line = "ene_" + ass_field_line_zero;   // ※ex. 1→"ene_0001"
                        object ass_field_line_val = minData.EneValue == null ? (object)DBNull.Value : minData.EneValue.Value;     // 電力量
                        string ass_field_line_prd = "prdct_" + ass_field_line_zero;   // ※ex. 1→"prdct_0001"
                        object ass_field_line_prd_val = minData.PValue == null ? (object)DBNull.Value : minData.PValue.Value;     // 生産高
                        string ass_field_line_util = "util_" + ass_field_line_zero;   // ※ex. 1→"util_0001"
                        object ass_field_line_util_val = minData.UtilValue == null ? (object)DBNull.Value : minData.UtilValue.Value;

                        // フィールド名追加
                        sbSel_line_field.Append(", " + ass_field_line + ", " + ass_field_line_prd + ", " + ass_field_line_util);

                        // フィールド値追加
                        sbSel_line_value.Append(", ?, ?, ?");
                        // Each written line adds its three column names and ", ?, ?, ?" together
                        // with three parameters, keeping names, placeholders and values in step.
                        paramArray.Add(ass_field_line_val);
                        paramArray.Add(ass_field_line_prd_val);
                        paramArray.Add(ass_field_line_util_val);

                        if (minData.EneValue != null || minData.PValue != null || minData.UtilValue != null)
                        {
                            hasValidField = true;
                        }
                    }

                    if (hasValidField)
                    {
                        // SQL文（INSERT文）　
                        string sqlStr = string.Format(
                                                @"INSERT INTO  line_data_latest (
                                                                              date_time
                                                                             {0} )
                                                     VALUES(?{1}) ",
                                    // 登録するフィールド名（※ex. , ene_0013, prdct_0013, util_0013）
                                    sbSel_line_field,
                                    // 登録する値のプレースホルダ（※ex. , ?, ?, ?）
                                    sbSel_line_value);

                        // The time key goes first because the leading placeholder in VALUES
                        // belongs to date_time.
                        paramArray.Insert(0, as_oper);    // インデックス0番 date_time

                        int cnt = -1;
                        if (EdgeApp._Demo.ClsDemo.IsDemo())
                        {
                            cnt = 0;
                        }
                        else
                        {
                            cnt = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(sqlStr, paramArray.ToArray());
                        }

                        // A failed insert returns -1 at once, and rows already written for earlier
                        // times remain until the caller rolls back.
                        if (cnt == -1)
                        {
                            // DBアクセスに異常が発生した場合、本メソッドを処理失敗として返す
                            Console.WriteLine(string.Format("■■■詳細直近データ書き込み 終了(詳細直近データ更新失敗) | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                            return -1;
                        }

                        affectedRows += cnt;
                    }
                }
            }

            Console.WriteLine(string.Format("■■■詳細直近データ書き込み 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            // The total is the sum of update and insert counts; demo mode and skipped times add
            // nothing to it.
            return affectedRows;

        }

        #endregion
    }
}

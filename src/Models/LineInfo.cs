/*
 * Loads equipment (line) settings from the SQLite diagnosis-settings database into LineInfo
 * objects. GetLineInfoList queries every row of line_info and hands each row to the DataRow
 * constructor. That constructor converts the integer columns, which SQLite returns as long, to
 * int, and keeps the optional columns nullable. It builds the PointInfo objects and then runs its
 * own query on break_time_info for that line. When a query yields no table, the result is null,
 * either the whole list or a line's BreakTimeInfo, rather than an empty collection.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace EdgeApp.Models
{
    /// <summary>
    /// 設備情報格納
    /// </summary>
    public class LineInfo
    {
        // HHmm形式の時刻
        private const string WORK_TIME_FMT = "HHmm";

        /// <summary>
        /// Names the three kinds of point a line can reference: energy, production count and
        /// utilization, matching the EnePoint, PPoint and UtilPoint properties below.
        /// </summary>
        public enum LinePointType
        {
            /// <summary>
            /// Numbered from zero, unlike ThshType, whose values start at 1.
            /// </summary>
            ENE_POINT = 0,

            P_POINT = 1,

            UTIL_POINT = 2
        }

        /// <summary>
        /// 閾値タイプ
        /// </summary>
        public enum ThshType
        {
            /// <summary>
            /// 自動
            /// </summary>
            AUTO = 1,

            /// <summary>
            /// 手動
            /// </summary>
            MANUAL = 2
        }

        /// <summary>
        /// 設備ID
        /// </summary>
        public int Id { get; set; }


        /// <summary>
        /// 設備名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// エネルギーポイント下位システムID
        /// </summary>
        public int EneLowsystemId { get; set; }

        /// <summary>
        /// エネルギーポイントID
        /// </summary>
        public int EneId { get; set; }

        /// <summary>
        /// 生産数ポイント下位システムID
        /// </summary>
        public int? PLowsystemId { get; set; }

        /// <summary>
        /// 生産ポイントID
        /// </summary>
        public int? PId { get; set; }

        /// <summary>
        /// 稼動ポイント下位システムID
        /// </summary>
        public int? UtilLowsystemId { get; set; }

        /// <summary>
        /// 稼動ポイントID
        /// </summary>
        public int? UtilId { get; set; }

        /// <summary>
        /// エネルギー閾値タイプ
        /// </summary>
        public int EneThsh { get; set; }

        /// <summary>
        /// エネルギー閾値
        /// </summary>
        public double? EneThshValue { get; set; }

        /// <summary>
        /// 稼働閾値タイプ
        /// </summary>
        public int UtilThsh { get; set; }

        /// <summary>
        /// 稼働閾値
        /// </summary>
        public double? UtilThshValue { get; set; }

        /// <summary>
        /// 生産数計算方法
        /// </summary>
        public int PSetting { get; set; }

        /// <summary>
        /// 日別生産数日誤差
        /// </summary>
        public double HolidayPrdctNum { get; set; }

        /// <summary>
        /// 立上げ時の計算除外時間
        /// </summary>
        public int StartupMaskTime { get; set; }

        /// <summary>
        /// 立下げ時の計算除外時間
        /// </summary>
        public int ShutdownMaskTime { get; set; }

        /// <summary>
        /// シフト時間
        /// </summary>
        public int ShiftTime { get; set; }

        /// <summary>
        /// 想定タクトタイム
        /// </summary>
        public int? TaktTime { get; set; }

        /// <summary>
        /// 開始時刻（HHmm形式）
        /// </summary>
        public string WorkStartTime { get; set; }

        /// <summary>
        /// 終了時刻（HHmm形式）
        /// </summary>
        public string WorkEndTime { get; set; }

        /// <summary>
        /// エネルギー値ポイント情報
        /// </summary>
        public PointInfo EnePoint { get; private set; }

        /// <summary>
        /// 生産数値ポイント情報
        /// </summary>
        public PointInfo PPoint { get; private set; }

        /// <summary>
        ///  稼働値ポイント情報
        /// </summary>
        public PointInfo UtilPoint { get; private set; }

        /// <summary>
        /// 休憩時間情報
        /// </summary>
        public List<DataRow> BreakTimeInfo { get; set; }

        /// <summary>
        /// Leaves every property at its default, so EnePoint, PPoint, UtilPoint and BreakTimeInfo
        /// stay null. The point properties have private setters, so only the DataRow constructor
        /// can fill them.
        /// </summary>
        public LineInfo()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">登録した設備情報</param>
        public LineInfo(DataRow row)
        {
            // 設備ID
            Id = Convert.ToInt32(row.Field<long>("line_id"));
            // 設備名
            Name = row.Field<string>("line_name");
            // エネルギーポイント下位システムID
            EneLowsystemId = Convert.ToInt32(row.Field<long>("ene_lowsystem_id"));
            // エネルギーポイントID
            EneId = Convert.ToInt32(row.Field<long>("ene_id"));
            // 生産数ポイント下位システムID
            PLowsystemId = (row.Field<long?>("p_lowsystem_id") != null) ? Convert.ToInt32(row.Field<long?>("p_lowsystem_id")) : (int?)null;
            // 生産ポイントID
            PId = (row.Field<long?>("p_id") != null) ? Convert.ToInt32(row.Field<long?>("p_id")) : (int?)null;
            // 稼動ポイント下位システムID
            UtilLowsystemId = (row.Field<long?>("util_lowsystem_id") != null) ? Convert.ToInt32(row.Field<long?>("util_lowsystem_id")) : (int?)null;
            // 稼動ポイントID
            UtilId = (row.Field<long?>("util_id") != null) ? Convert.ToInt32(row.Field<long?>("util_id")) : (int?)null;
            // エネルギー閾値タイプ
            EneThsh = Convert.ToInt32(row.Field<long>("ene_thsh"));
            // エネルギー閾値
            EneThshValue = row.Field<double?>("ene_thsh_value");
            // 稼働閾値タイプ
            UtilThsh = Convert.ToInt32(row.Field<long>("util_thsh"));
            // 稼働閾値
            UtilThshValue = row.Field<double?>("util_thsh_value");
            // 生産数計算方法
            PSetting = Convert.ToInt32(row.Field<long>("p_setting"));
            // 日別生産数日誤差
            HolidayPrdctNum = row.Field<double?>("holiday_prdct_num") ?? 0;
            // 立上げ時の計算除外時間
            StartupMaskTime = Convert.ToInt32(row.Field<long>("startup_mask_time"));
            // 立下げ時の計算除外時間
            ShutdownMaskTime = Convert.ToInt32(row.Field<long>("shutdowm_mask_time"));
            // シフト時間
            ShiftTime = Convert.ToInt32(row.Field<long>("shift_time"));
            // 想定タクトタイム
            TaktTime = (row.Field<long?>("takt_time") != null) ? Convert.ToInt32(row.Field<long?>("takt_time")) : (int?)null;
            // 開始時刻（HHmm形式）
            WorkStartTime = row.Field<string>("work_start_time");
            // 終了時刻（HHmm形式）
            WorkEndTime = row.Field<string>("work_end_time");

            // The energy point is built unconditionally. Its two ids are read with Field<long>, so
            // a NULL in either column throws before this line is reached.
            EnePoint = new PointInfo(EneLowsystemId, EneId);
            // The production point exists only when both ids are non-null. For example,
            // p_lowsystem_id = 3 with p_id NULL leaves PPoint null, so consumers must null-check
            // it.
            if ((PLowsystemId != null) && (PId != null))
            {
                // PLowsystemId.Value and PId.Value are safe here only because the condition above
                // checked both for null.
                PPoint = new PointInfo(PLowsystemId.Value, PId.Value);
            }
            // Same rule as the production point: a utilization point needs both util_lowsystem_id
            // and util_id, otherwise UtilPoint stays null.
            if ((UtilLowsystemId != null) && (UtilId != null))
            {
                UtilPoint = new PointInfo(UtilLowsystemId.Value, UtilId.Value);
            }

            // 休憩時間
            DataTable breakTimeTbl = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                    "SELECT\t" +
                                        "break_id\t\t\t" +
                                        ",break_start_time\r\n\t" +
                                        ",break_end_time\r\n\t" +
                                        "FROM break_time_info\r\n\t" +
                                        "WHERE line_id = ?\r\n\t" +
                                        "ORDER BY break_id ASC"
                                        , new object[] { Id }
                                    );
            // A fresh list is created for each line. It holds the rows of that line's break
            // periods, filtered by the line Id set above.
            BreakTimeInfo = new List<DataRow>();

            // When the query returns no table, BreakTimeInfo ends up null. An empty list therefore
            // means a table came back with zero break rows, while null means no table came back at
            // all.
            if (breakTimeTbl != null)
            {
                // 休憩時間設定情報
                foreach (DataRow row1 in breakTimeTbl.Rows)
                {
                    // Each entry is a DataRow from breakTimeTbl with break_id, break_start_time
                    // and break_end_time columns. Entries are added in ascending break_id order,
                    // as set by the query.
                    BreakTimeInfo.Add(row1);
                }
            }
            else

            {
                // Replaces the empty list created above, so callers must handle null as well as an
                // empty list.
                BreakTimeInfo = null;
            }
        }

        /// <summary>
        /// 設備情報取得
        /// </summary>
        /// <returns></returns>
        public static List<LineInfo> GetLineInfoList()
        {
            // Writes a start marker with the current time to the console. The matching end marker
            // is written only on the success path.
            Console.WriteLine(string.Format("■■■全設備情報取得 開始 | （{0}）", DateTime.Now));

            // Results are collected here and returned only after every row has been converted.
            List<LineInfo> Line_Info = new List<LineInfo>();

            // 設備情報
            DataTable lineInfoTbl = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                    "SELECT\t" +
                                        "line_id\t\t\t" +
                                        ",line_name\r\n\t" +
                                        ",ene_lowsystem_id\r\n\t" +
                                        ",ene_id\r\n\t" +
                                        ",p_lowsystem_id\r\n\t" +
                                        ",p_id\r\n\t" +
                                        ",util_lowsystem_id\r\n\t" +
                                        ",util_id\r\n\t" +
                                        ",ene_thsh_value\r\n\t" +
                                        ",util_thsh_value\r\n\t" +
                                        ",holiday_prdct_num\r\n\t" +
                                        ",startup_mask_time\r\n\t" +
                                        ",shutdowm_mask_time\r\n\t" +
                                        ",shift_time\r\n\t" +
                                        ",takt_time\t\t\t" +
                                        ",work_start_time\t\t\t" +
                                        ",work_end_time\t\t" +
                                        ",ene_thsh\t\t" +
                                        ",util_thsh\t\t" +
                                        ",p_setting\t\t\t" +
                                        "FROM line_info");
            // Every column the constructor reads must appear in the SELECT above, including
            // shutdowm_mask_time spelled as the table has it; a missing column makes the
            // constructor throw.
            if (lineInfoTbl == null)
            {
                // Returns null rather than an empty list, and skips the end log, when no table
                // comes back. A table with zero rows instead yields an empty list.
                return null;
            }

            // Rows are converted in the order the query returns them. No ORDER BY is given, so the
            // order is whatever SQLite produces.
            foreach (DataRow row in lineInfoTbl.Rows)
            {
                // Each construction runs its own break-time query, so n lines cost n + 1 queries.
                // An exception from any single row, such as a NULL in a non-nullable column,
                // aborts the whole load.
                Line_Info.Add(new LineInfo(row));
            }

            // The end marker is reached only when every row was converted without an exception.
            Console.WriteLine(string.Format("■■■全設備情報取得 終了 | （{0}）", DateTime.Now));

            // One LineInfo per line_info row. Each carries its points and break times already
            // loaded, so callers need no further queries.
            return Line_Info;
        }

    }
}

/*
 * Builds one row in timezone_data for each cycle step between a start time and an end time.
 * CollectTimeZoneData first loads and caches point definitions from timezone_point_info.
 * CreateTimeZoneData then reads the existing timezone_data rows and the combined collection_data
 * and manual_data rows for the window. For each step and each point, it takes a value from a
 * value-source row whose paired time-zone row carries a marker equal to the configured type. Each
 * step's row is then deleted and re-inserted with 256 values. Start, end and task info come in
 * through write-only properties; an optional point table filters points and is extended as it
 * goes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using EdgeApp.Common;
using static EdgeApp.Main.Scheduler;
using System.Linq;

namespace EdgeApp
{
    /// <summary>タイムゾーンのクラス / Time Zone Class</summary>
    public class TimeZone
    {
        /// <summary>インサートできた数を保存する変数</summary>
        private int InsertCount;
        /// <summary>計測する開始日</summary>
        private DateTime _collectionStartDateTime;
        /// <summary>計測する終了日</summary>
        private DateTime _collectionEndDateTime;
        /// <summary>データベースから取得したタイムゾーンの情報を保存する変数</summary>
        private DataTable _timeZoneInfoTable;
        /// <summary>データベースから取得したタイムゾーンの情報を保存するリスト変数</summary>
        private List<DataRow> _timeZoneInfoList;
        /// <summary>時間フォーマットを保存する変数</summary>
        private string _timeFormat;
        /// <summary>最終行のPCから見た接続を確認し、なければ追加する</summary>
        private DataTable _pointData;
        /// <summary>タスクの情報を保存する変数</summary>
        private TaskInfo _taskInfo;

        /// <summary>計測点情報取得の計測用 / Stopwatch for time zone point info</summary>
        private Stopwatch sw = new Stopwatch();
        /// <summary>品種時間帯収集データ取得の計測用 / Stopwatch for time zone data</summary>
        private Stopwatch sw1 = new Stopwatch();
        /// <summary>収集データ＆手入力データ取得の計測用 / Stopwatch for collection and manual data</summary>
        private Stopwatch sw2 = new Stopwatch();
        /// <summary>品種時間帯データ作成の計測用 / Stopwatch for time zone data creation</summary>
        private Stopwatch sw3 = new Stopwatch();

        /// <summary>計測する開始日のセッター / Setter of _collectionStartDateTime</summary> 
        public DateTime CollectionStartDateTime
        {
            // Write-only: there is no getter, so only this class reads the value.
            // CreateTimeZoneData formats it with _timeFormat as the lower bound of both SQL
            // queries and uses it as the first step of the cycle loop. If it is never set, it
            // stays DateTime.MinValue, and both the query window and the loop start from that
            // date. The bound is inclusive, so with a start of 10:00 the row stamped exactly 10:00
            // is read and processed as the first step.
            set
            {
                // Stored as given, with no check against the end. If the start is later than the
                // end, the cycle loop runs zero times and nothing is deleted or inserted.
                // CreateTimeZoneData still returns true after printing its timings. The SQL
                // queries also return no rows in that case, because no date_time can be at or
                // after the start and at or before the end at once.
                this._collectionStartDateTime = value;
            }
        }

        /// <summary>計測する終了日のセッター / Setter of _collectionEndDateTime</summary> 
        public DateTime CollectionEndDateTime
        {
            // Write-only upper bound of the window. It is inclusive both in the SQL filters
            // (date_time <= ?) and in the loop condition (dateTime <= end). For example, a start
            // of 10:00, an end of 10:30 and a 10-minute cycle give four steps: 10:00, 10:10, 10:20
            // and 10:30. If the end is not reached exactly, the last step is the latest one not
            // past it: with an end of 10:25 the steps stop at 10:20.
            set
            {
                // Stored unchanged. The loop compares DateTime values directly, while both queries
                // compare strings produced by _timeFormat. The two views of the range agree only
                // when that format keeps text order the same as time order, for example when it
                // writes fixed-width fields with the largest unit first. A step's string must also
                // equal the stored date_time text exactly for its rows to be used.
                this._collectionEndDateTime = value;
            }
        }

        /// <summary>最終行のPCから見た接続を確認し、なければ追加する / setter of _pointData</summary>
        public DataTable PointData
        {
            // Optional table of (low system id, point id) pairs, read as long values from columns
            // 0 and 1. When it is null, every point in timezone_point_info is processed at every
            // step. When it is set, a point is processed only if one of three pairs is listed in
            // it: its own id under low system id 1001, its time-zone source pair, or its value
            // source pair. Points without any of these are skipped.
            set
            {
                // The setter keeps the reference; the language does not copy a DataTable on
                // assignment. So rows that CreateTimeZoneData adds for missing (1001, pointID)
                // pairs appear in the caller's own table after the call. They stay there for later
                // steps, for later calls on this instance, and for any other code holding the same
                // table.
                this._pointData = value;
            }
        }

        /// <summary>タスクの情報 / Taks Info</summary>
        public TaskInfo TaskInfo
        {
            // Write-only holder for the task whose IsCanceled flag is checked once at the top of
            // every cycle step. It must be set before CollectTimeZoneData whenever the window has
            // at least one step, because the loop reads it without a null check. If it is null,
            // the resulting exception is caught inside CreateTimeZoneData and the call returns
            // false before any step is written.
            set
            {
                // Stored by reference, so a cancel set on the same TaskInfo object elsewhere is
                // seen at the next step. The step being processed when the flag changes finishes
                // first, because the flag is only read at the start of a step. Steps finished
                // before the cancel stay in timezone_data, since each step runs its own DELETE and
                // INSERT before the next step begins.
                this._taskInfo = value;
            }
        }

        /// <summary>タイムゾーンのデータ作る / Collect the Time Zone Data.</summary>  
        /// <returns>False : Error / True : No Error</returns>  
        public bool CollectTimeZoneData()
        {
            // データベースの時間帯計測点情報を取得する関数 / 
            // Get Time Zone Point Info by Database.
            if (!GetDatabaseTimeZoneInfo())
            {
                // The point definitions could not be loaded because the query returned null, so no
                // aggregation is attempted and nothing is written. GetDatabaseTimeZoneInfo has no
                // try block and none surrounds this call. An exception thrown while loading the
                // definitions therefore reaches the caller of CollectTimeZoneData instead of being
                // turned into false.
                return false;
            }

            // タイムゾーンのデータを作る / Create Time Zone Data.
            if (!CreateTimeZoneData())
            {
                // Every failure inside CreateTimeZoneData ends here as false: a cancel, a failed
                // query, a failed DELETE or INSERT, or an exception it caught. Steps processed
                // before the failure have already been rewritten in timezone_data. So false does
                // not mean the table is unchanged; it means the run stopped at some step, or
                // before the first one.
                return false;
            }

            // 正常終了 / Normal End
            return true;
        }

        /// <summary>データーベースから時間帯計測点情報を取得する / Get Time Zone Point Info by Database.</summary>
        /// <returns>False : Error / True : No Error</returns>
        private bool GetDatabaseTimeZoneInfo()
        {
            // データベースの時間帯計測点情報を持っている場合の処理 /
            // If there is a database time zone point information.
            if (_timeZoneInfoTable != null && _timeZoneInfoList != null)
            {
                // Cache hit. Both fields are assigned together after a successful load, so a later
                // call on the same instance reuses the definitions and skips the query. Changes
                // made to timezone_point_info after the first load are not seen by this instance.
                // sw is not restarted on this path, so the timing printed later still shows the
                // duration of the first load.
                return true;
            }

            // Stopwatchのリスタート / Restart Stopwatch
            this.sw.Restart();

            // 高速集計「品種時間帯計測点情報」テーブルからすべての時間帯計測点情報を取得する
            // Get all time zone point information from "Timezone Point Info" table.
            this._timeZoneInfoTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                                                          ,point_name
                                                                                          ,point_unit
                                                                                          ,point_type
                                                                                          ,point_value_lsid
                                                                                          ,point_value
                                                                                          ,timezone_point_lsid
                                                                                          ,timezone_point
                                                                                          ,timezone_type
                                                                                          ,decimal_point
                                                                                          ,1001 AS low_system_id 
                                                                                  FROM     timezone_point_info
                                                                                  ORDER BY point_id");

            // データベースから時間帯計測点情報を取得できない場合の処理 /
            // If time zone point information could not be acquired from the database.
            if (_timeZoneInfoTable == null)
            {
                // The query returned null, and the list was never built from it. The cache check
                // above therefore fails on the next call, and the query is tried again. sw is left
                // running on this path. Because CollectTimeZoneData returns false at once, no
                // timing line is printed for this attempt.
                return false;
            }

            // リスート型に変更 / Change _timeZoneInfoTable to _timeZoneInfoList
            this._timeZoneInfoList = this._timeZoneInfoTable.AsEnumerable().ToList();

            // Stopwatchを止める / Stop Stopwatch
            this.sw.Stop();

            // 正常終了 / Normal End
            return true;
        }

        /// <summary>タイムゾーンデータを作る / Create Time Zone Data.</summary>
        /// <returns>False : Error / True : No Error</returns>
        private bool CreateTimeZoneData()
        {
            // Everything from here on runs inside one try whose catch turns any exception into
            // false: both queries, the cycle loop, and every DELETE and INSERT. For example, an
            // invalid cast from Field<long> on a NULL column, or a slot index outside the 256-slot
            // array, ends the whole run at the step where it happens. Steps finished before that
            // step stay written.
            try
            {
                // 時間のフォーマットを作る
                this._timeFormat = Constant.TIME_FORMAT_YYYYMMDDHHMM;

                // 品種時間帯収集データからすべての情報を取得する
                this.sw1.Restart();
                // Reads the rows already stored in timezone_data for the window. Column 0 is
                // date_time and columns 1 to 256 are value_0001 to value_0256, the same layout
                // written back later; the preload copies column i + 1 into slot i. Both bounds are
                // bound as strings from _timeFormat, so SQLite compares text. A row stamped
                // between two steps is returned here, but only rows whose date_time equals a
                // step's string are used.
                DataTable targetTzTable = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   date_time
                                                                                          ,value_0001
                                                                                          ,value_0002
                                                                                          ,value_0003
                                                                                          ,value_0004
                                                                                          ,value_0005
                                                                                          ,value_0006
                                                                                          ,value_0007
                                                                                          ,value_0008
                                                                                          ,value_0009
                                                                                          ,value_0010
                                                                                          ,value_0011
                                                                                          ,value_0012
                                                                                          ,value_0013
                                                                                          ,value_0014
                                                                                          ,value_0015
                                                                                          ,value_0016
                                                                                          ,value_0017
                                                                                          ,value_0018
                                                                                          ,value_0019
                                                                                          ,value_0020
                                                                                          ,value_0021
                                                                                          ,value_0022
                                                                                          ,value_0023
                                                                                          ,value_0024
                                                                                          ,value_0025
                                                                                          ,value_0026
                                                                                          ,value_0027
                                                                                          ,value_0028
                                                                                          ,value_0029
                                                                                          ,value_0030
                                                                                          ,value_0031
                                                                                          ,value_0032
                                                                                          ,value_0033
                                                                                          ,value_0034
                                                                                          ,value_0035
                                                                                          ,value_0036
                                                                                          ,value_0037
                                                                                          ,value_0038
                                                                                          ,value_0039
                                                                                          ,value_0040
                                                                                          ,value_0041
                                                                                          ,value_0042
                                                                                          ,value_0043
                                                                                          ,value_0044
                                                                                          ,value_0045
                                                                                          ,value_0046
                                                                                          ,value_0047
                                                                                          ,value_0048
                                                                                          ,value_0049
                                                                                          ,value_0050
                                                                                          ,value_0051
                                                                                          ,value_0052
                                                                                          ,value_0053
                                                                                          ,value_0054
                                                                                          ,value_0055
                                                                                          ,value_0056
                                                                                          ,value_0057
                                                                                          ,value_0058
                                                                                          ,value_0059
                                                                                          ,value_0060
                                                                                          ,value_0061
                                                                                          ,value_0062
                                                                                          ,value_0063
                                                                                          ,value_0064
                                                                                          ,value_0065
                                                                                          ,value_0066
                                                                                          ,value_0067
                                                                                          ,value_0068
                                                                                          ,value_0069
                                                                                          ,value_0070
                                                                                          ,value_0071
                                                                                          ,value_0072
                                                                                          ,value_0073
                                                                                          ,value_0074
                                                                                          ,value_0075
                                                                                          ,value_0076
                                                                                          ,value_0077
                                                                                          ,value_0078
                                                                                          ,value_0079
                                                                                          ,value_0080
                                                                                          ,value_0081
                                                                                          ,value_0082
                                                                                          ,value_0083
                                                                                          ,value_0084
                                                                                          ,value_0085
                                                                                          ,value_0086
                                                                                          ,value_0087
                                                                                          ,value_0088
                                                                                          ,value_0089
                                                                                          ,value_0090
                                                                                          ,value_0091
                                                                                          ,value_0092
                                                                                          ,value_0093
                                                                                          ,value_0094
                                                                                          ,value_0095
                                                                                          ,value_0096
                                                                                          ,value_0097
                                                                                          ,value_0098
                                                                                          ,value_0099
                                                                                          ,value_0100
                                                                                          ,value_0101
                                                                                          ,value_0102
                                                                                          ,value_0103
                                                                                          ,value_0104
                                                                                          ,value_0105
                                                                                          ,value_0106
                                                                                          ,value_0107
                                                                                          ,value_0108
                                                                                          ,value_0109
                                                                                          ,value_0110
                                                                                          ,value_0111
                                                                                          ,value_0112
                                                                                          ,value_0113
                                                                                          ,value_0114
                                                                                          ,value_0115
                                                                                          ,value_0116
                                                                                          ,value_0117
                                                                                          ,value_0118
                                                                                          ,value_0119
                                                                                          ,value_0120
                                                                                          ,value_0121
                                                                                          ,value_0122
                                                                                          ,value_0123
                                                                                          ,value_0124
                                                                                          ,value_0125
                                                                                          ,value_0126
                                                                                          ,value_0127
                                                                                          ,value_0128
                                                                                          ,value_0129
                                                                                          ,value_0130
                                                                                          ,value_0131
                                                                                          ,value_0132
                                                                                          ,value_0133
                                                                                          ,value_0134
                                                                                          ,value_0135
                                                                                          ,value_0136
                                                                                          ,value_0137
                                                                                          ,value_0138
                                                                                          ,value_0139
                                                                                          ,value_0140
                                                                                          ,value_0141
                                                                                          ,value_0142
                                                                                          ,value_0143
                                                                                          ,value_0144
                                                                                          ,value_0145
                                                                                          ,value_0146
                                                                                          ,value_0147
                                                                                          ,value_0148
                                                                                          ,value_0149
                                                                                          ,value_0150
                                                                                          ,value_0151
                                                                                          ,value_0152
                                                                                          ,value_0153
                                                                                          ,value_0154
                                                                                          ,value_0155
                                                                                          ,value_0156
                                                                                          ,value_0157
                                                                                          ,value_0158
                                                                                          ,value_0159
                                                                                          ,value_0160
                                                                                          ,value_0161
                                                                                          ,value_0162
                                                                                          ,value_0163
                                                                                          ,value_0164
                                                                                          ,value_0165
                                                                                          ,value_0166
                                                                                          ,value_0167
                                                                                          ,value_0168
                                                                                          ,value_0169
                                                                                          ,value_0170
                                                                                          ,value_0171
                                                                                          ,value_0172
                                                                                          ,value_0173
                                                                                          ,value_0174
                                                                                          ,value_0175
                                                                                          ,value_0176
                                                                                          ,value_0177
                                                                                          ,value_0178
                                                                                          ,value_0179
                                                                                          ,value_0180
                                                                                          ,value_0181
                                                                                          ,value_0182
                                                                                          ,value_0183
                                                                                          ,value_0184
                                                                                          ,value_0185
                                                                                          ,value_0186
                                                                                          ,value_0187
                                                                                          ,value_0188
                                                                                          ,value_0189
                                                                                          ,value_0190
                                                                                          ,value_0191
                                                                                          ,value_0192
                                                                                          ,value_0193
                                                                                          ,value_0194
                                                                                          ,value_0195
                                                                                          ,value_0196
                                                                                          ,value_0197
                                                                                          ,value_0198
                                                                                          ,value_0199
                                                                                          ,value_0200
                                                                                          ,value_0201
                                                                                          ,value_0202
                                                                                          ,value_0203
                                                                                          ,value_0204
                                                                                          ,value_0205
                                                                                          ,value_0206
                                                                                          ,value_0207
                                                                                          ,value_0208
                                                                                          ,value_0209
                                                                                          ,value_0210
                                                                                          ,value_0211
                                                                                          ,value_0212
                                                                                          ,value_0213
                                                                                          ,value_0214
                                                                                          ,value_0215
                                                                                          ,value_0216
                                                                                          ,value_0217
                                                                                          ,value_0218
                                                                                          ,value_0219
                                                                                          ,value_0220
                                                                                          ,value_0221
                                                                                          ,value_0222
                                                                                          ,value_0223
                                                                                          ,value_0224
                                                                                          ,value_0225
                                                                                          ,value_0226
                                                                                          ,value_0227
                                                                                          ,value_0228
                                                                                          ,value_0229
                                                                                          ,value_0230
                                                                                          ,value_0231
                                                                                          ,value_0232
                                                                                          ,value_0233
                                                                                          ,value_0234
                                                                                          ,value_0235
                                                                                          ,value_0236
                                                                                          ,value_0237
                                                                                          ,value_0238
                                                                                          ,value_0239
                                                                                          ,value_0240
                                                                                          ,value_0241
                                                                                          ,value_0242
                                                                                          ,value_0243
                                                                                          ,value_0244
                                                                                          ,value_0245
                                                                                          ,value_0246
                                                                                          ,value_0247
                                                                                          ,value_0248
                                                                                          ,value_0249
                                                                                          ,value_0250
                                                                                          ,value_0251
                                                                                          ,value_0252
                                                                                          ,value_0253
                                                                                          ,value_0254
                                                                                          ,value_0255
                                                                                          ,value_0256
                                                                                  FROM     timezone_data
                                                                                  WHERE    date_time >= ?
                                                                                  AND      date_time <= ?",
                                                                                  this._collectionStartDateTime.ToString(_timeFormat),
                                                                                  this._collectionEndDateTime.ToString(_timeFormat));                                                                              
                
                // ExecuteQuery signals failure here by returning null. An empty table is not a
                // failure. It only means no step has stored values to preload, so every slot
                // starts as null before the points are processed.
                if (targetTzTable == null)
                {
                    // Returns before sw1 is stopped and before any write. At this point the
                    // database has not been changed by this run, so a false result from here
                    // leaves timezone_data as it was.
                    return false;
                }

                // リスート型に変更 / Change targetTzTable to targetTzList
                var targetTzList = targetTzTable.AsEnumerable().ToList();

                // Stopwatchの停止 / Stop Stopwatch
                this.sw1.Stop();

                // 特定の日付での収集データを取る
                this.sw2.Restart();
                // Reads all source rows for the window from collection_data and manual_data as one
                // result. Column 0 is low_system_id, column 1 is date_time, and value_0001 starts
                // at column 2, so later lookups add 2 to the PointIndex position. Manual rows get
                // the literal 1000 as their low system id and one null per collection-only column
                // (value_1001 to value_1255, 31 columns). This gives both SELECTs the same column
                // count, which UNION requires. UNION also drops rows identical in every column.
                DataTable rawDataTables = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   low_system_id
                                                                                         ,date_time
                                                                                         ,value_0001
                                                                                         ,value_0002
                                                                                         ,value_0003
                                                                                         ,value_0004
                                                                                         ,value_0005
                                                                                         ,value_0006
                                                                                         ,value_0007
                                                                                         ,value_0008
                                                                                         ,value_0009
                                                                                         ,value_0010
                                                                                         ,value_0011
                                                                                         ,value_0012
                                                                                         ,value_0013
                                                                                         ,value_0014
                                                                                         ,value_0015
                                                                                         ,value_0016
                                                                                         ,value_0017
                                                                                         ,value_0018
                                                                                         ,value_0019
                                                                                         ,value_0020
                                                                                         ,value_0021
                                                                                         ,value_0022
                                                                                         ,value_0023
                                                                                         ,value_0024
                                                                                         ,value_0025
                                                                                         ,value_0026
                                                                                         ,value_0027
                                                                                         ,value_0028
                                                                                         ,value_0029
                                                                                         ,value_0030
                                                                                         ,value_0031
                                                                                         ,value_0032
                                                                                         ,value_0033
                                                                                         ,value_0034
                                                                                         ,value_0035
                                                                                         ,value_0036
                                                                                         ,value_0037
                                                                                         ,value_0038
                                                                                         ,value_0039
                                                                                         ,value_0040
                                                                                         ,value_0041
                                                                                         ,value_0042
                                                                                         ,value_0043
                                                                                         ,value_0044
                                                                                         ,value_0045
                                                                                         ,value_0046
                                                                                         ,value_0047
                                                                                         ,value_0048
                                                                                         ,value_0049
                                                                                         ,value_0050
                                                                                         ,value_0051
                                                                                         ,value_0052
                                                                                         ,value_0053
                                                                                         ,value_0054
                                                                                         ,value_0055
                                                                                         ,value_0056
                                                                                         ,value_0057
                                                                                         ,value_0058
                                                                                         ,value_0059
                                                                                         ,value_0060
                                                                                         ,value_0061
                                                                                         ,value_0062
                                                                                         ,value_0063
                                                                                         ,value_0064
                                                                                         ,value_0065
                                                                                         ,value_0066
                                                                                         ,value_0067
                                                                                         ,value_0068
                                                                                         ,value_0069
                                                                                         ,value_0070
                                                                                         ,value_0071
                                                                                         ,value_0072
                                                                                         ,value_0073
                                                                                         ,value_0074
                                                                                         ,value_0075
                                                                                         ,value_0076
                                                                                         ,value_0077
                                                                                         ,value_0078
                                                                                         ,value_0079
                                                                                         ,value_0080
                                                                                         ,value_0081
                                                                                         ,value_0082
                                                                                         ,value_0083
                                                                                         ,value_0084
                                                                                         ,value_0085
                                                                                         ,value_0086
                                                                                         ,value_0087
                                                                                         ,value_0088
                                                                                         ,value_0089
                                                                                         ,value_0090
                                                                                         ,value_0091
                                                                                         ,value_0092
                                                                                         ,value_0093
                                                                                         ,value_0094
                                                                                         ,value_0095
                                                                                         ,value_0096
                                                                                         ,value_0097
                                                                                         ,value_0098
                                                                                         ,value_0099
                                                                                         ,value_0100
                                                                                         ,value_0101
                                                                                         ,value_0102
                                                                                         ,value_0103
                                                                                         ,value_0104
                                                                                         ,value_0105
                                                                                         ,value_0106
                                                                                         ,value_0107
                                                                                         ,value_0108
                                                                                         ,value_0109
                                                                                         ,value_0110
                                                                                         ,value_0111
                                                                                         ,value_0112
                                                                                         ,value_0113
                                                                                         ,value_0114
                                                                                         ,value_0115
                                                                                         ,value_0116
                                                                                         ,value_0117
                                                                                         ,value_0118
                                                                                         ,value_0119
                                                                                         ,value_0120
                                                                                         ,value_0121
                                                                                         ,value_0122
                                                                                         ,value_0123
                                                                                         ,value_0124
                                                                                         ,value_0125
                                                                                         ,value_0126
                                                                                         ,value_0127
                                                                                         ,value_0128
                                                                                         ,value_0129
                                                                                         ,value_0130
                                                                                         ,value_0131
                                                                                         ,value_0132
                                                                                         ,value_0133
                                                                                         ,value_0134
                                                                                         ,value_0135
                                                                                         ,value_0136
                                                                                         ,value_0137
                                                                                         ,value_0138
                                                                                         ,value_0139
                                                                                         ,value_0140
                                                                                         ,value_0141
                                                                                         ,value_0142
                                                                                         ,value_0143
                                                                                         ,value_0144
                                                                                         ,value_0145
                                                                                         ,value_0146
                                                                                         ,value_0147
                                                                                         ,value_0148
                                                                                         ,value_0149
                                                                                         ,value_0150
                                                                                         ,value_0151
                                                                                         ,value_0152
                                                                                         ,value_0153
                                                                                         ,value_0154
                                                                                         ,value_0155
                                                                                         ,value_0156
                                                                                         ,value_0157
                                                                                         ,value_0158
                                                                                         ,value_0159
                                                                                         ,value_0160
                                                                                         ,value_0161
                                                                                         ,value_0162
                                                                                         ,value_0163
                                                                                         ,value_0164
                                                                                         ,value_0165
                                                                                         ,value_0166
                                                                                         ,value_0167
                                                                                         ,value_0168
                                                                                         ,value_0169
                                                                                         ,value_0170
                                                                                         ,value_0171
                                                                                         ,value_0172
                                                                                         ,value_0173
                                                                                         ,value_0174
                                                                                         ,value_0175
                                                                                         ,value_0176
                                                                                         ,value_0177
                                                                                         ,value_0178
                                                                                         ,value_0179
                                                                                         ,value_0180
                                                                                         ,value_0181
                                                                                         ,value_0182
                                                                                         ,value_0183
                                                                                         ,value_0184
                                                                                         ,value_0185
                                                                                         ,value_0186
                                                                                         ,value_0187
                                                                                         ,value_0188
                                                                                         ,value_0189
                                                                                         ,value_0190
                                                                                         ,value_0191
                                                                                         ,value_0192
                                                                                         ,value_0193
                                                                                         ,value_0194
                                                                                         ,value_0195
                                                                                         ,value_0196
                                                                                         ,value_0197
                                                                                         ,value_0198
                                                                                         ,value_0199
                                                                                         ,value_0200
                                                                                         ,value_0201
                                                                                         ,value_0202
                                                                                         ,value_0203
                                                                                         ,value_0204
                                                                                         ,value_0205
                                                                                         ,value_0206
                                                                                         ,value_0207
                                                                                         ,value_0208
                                                                                         ,value_0209
                                                                                         ,value_0210
                                                                                         ,value_0211
                                                                                         ,value_0212
                                                                                         ,value_0213
                                                                                         ,value_0214
                                                                                         ,value_0215
                                                                                         ,value_0216
                                                                                         ,value_0217
                                                                                         ,value_0218
                                                                                         ,value_0219
                                                                                         ,value_0220
                                                                                         ,value_0221
                                                                                         ,value_0222
                                                                                         ,value_0223
                                                                                         ,value_0224
                                                                                         ,value_0225
                                                                                         ,value_0226
                                                                                         ,value_0227
                                                                                         ,value_0228
                                                                                         ,value_0229
                                                                                         ,value_0230
                                                                                         ,value_0231
                                                                                         ,value_0232
                                                                                         ,value_0233
                                                                                         ,value_0234
                                                                                         ,value_0235
                                                                                         ,value_0236
                                                                                         ,value_0237
                                                                                         ,value_0238
                                                                                         ,value_0239
                                                                                         ,value_0240
                                                                                         ,value_0241
                                                                                         ,value_0242
                                                                                         ,value_0243
                                                                                         ,value_0244
                                                                                         ,value_0245
                                                                                         ,value_0246
                                                                                         ,value_0247
                                                                                         ,value_0248
                                                                                         ,value_0249
                                                                                         ,value_0250
                                                                                         ,value_0251
                                                                                         ,value_0252
                                                                                         ,value_0253
                                                                                         ,value_0254
                                                                                         ,value_0255
                                                                                         ,value_0256
                                                                                         ,value_1001
                                                                                         ,value_1032
                                                                                         ,value_1033
                                                                                         ,value_1034
                                                                                         ,value_1035
                                                                                         ,value_1036
                                                                                         ,value_1037
                                                                                         ,value_1038
                                                                                         ,value_1039
                                                                                         ,value_1040
                                                                                         ,value_1041
                                                                                         ,value_1183
                                                                                         ,value_1186
                                                                                         ,value_1235
                                                                                         ,value_1236
                                                                                         ,value_1237
                                                                                         ,value_1238
                                                                                         ,value_1241
                                                                                         ,value_1242
                                                                                         ,value_1243
                                                                                         ,value_1244
                                                                                         ,value_1245
                                                                                         ,value_1246
                                                                                         ,value_1247
                                                                                         ,value_1248
                                                                                         ,value_1249
                                                                                         ,value_1250
                                                                                         ,value_1251
                                                                                         ,value_1253
                                                                                         ,value_1254
                                                                                         ,value_1255
                                                                                 FROM     collection_data
                                                                                 WHERE    date_time >= ?
                                                                                 AND      date_time <= ?
                                                                                 UNION
                                                                                 SELECT   1000 AS low_system_id 
                                                                                         ,date_time
                                                                                         ,value_0001
                                                                                         ,value_0002
                                                                                         ,value_0003
                                                                                         ,value_0004
                                                                                         ,value_0005
                                                                                         ,value_0006
                                                                                         ,value_0007
                                                                                         ,value_0008
                                                                                         ,value_0009
                                                                                         ,value_0010
                                                                                         ,value_0011
                                                                                         ,value_0012
                                                                                         ,value_0013
                                                                                         ,value_0014
                                                                                         ,value_0015
                                                                                         ,value_0016
                                                                                         ,value_0017
                                                                                         ,value_0018
                                                                                         ,value_0019
                                                                                         ,value_0020
                                                                                         ,value_0021
                                                                                         ,value_0022
                                                                                         ,value_0023
                                                                                         ,value_0024
                                                                                         ,value_0025
                                                                                         ,value_0026
                                                                                         ,value_0027
                                                                                         ,value_0028
                                                                                         ,value_0029
                                                                                         ,value_0030
                                                                                         ,value_0031
                                                                                         ,value_0032
                                                                                         ,value_0033
                                                                                         ,value_0034
                                                                                         ,value_0035
                                                                                         ,value_0036
                                                                                         ,value_0037
                                                                                         ,value_0038
                                                                                         ,value_0039
                                                                                         ,value_0040
                                                                                         ,value_0041
                                                                                         ,value_0042
                                                                                         ,value_0043
                                                                                         ,value_0044
                                                                                         ,value_0045
                                                                                         ,value_0046
                                                                                         ,value_0047
                                                                                         ,value_0048
                                                                                         ,value_0049
                                                                                         ,value_0050
                                                                                         ,value_0051
                                                                                         ,value_0052
                                                                                         ,value_0053
                                                                                         ,value_0054
                                                                                         ,value_0055
                                                                                         ,value_0056
                                                                                         ,value_0057
                                                                                         ,value_0058
                                                                                         ,value_0059
                                                                                         ,value_0060
                                                                                         ,value_0061
                                                                                         ,value_0062
                                                                                         ,value_0063
                                                                                         ,value_0064
                                                                                         ,value_0065
                                                                                         ,value_0066
                                                                                         ,value_0067
                                                                                         ,value_0068
                                                                                         ,value_0069
                                                                                         ,value_0070
                                                                                         ,value_0071
                                                                                         ,value_0072
                                                                                         ,value_0073
                                                                                         ,value_0074
                                                                                         ,value_0075
                                                                                         ,value_0076
                                                                                         ,value_0077
                                                                                         ,value_0078
                                                                                         ,value_0079
                                                                                         ,value_0080
                                                                                         ,value_0081
                                                                                         ,value_0082
                                                                                         ,value_0083
                                                                                         ,value_0084
                                                                                         ,value_0085
                                                                                         ,value_0086
                                                                                         ,value_0087
                                                                                         ,value_0088
                                                                                         ,value_0089
                                                                                         ,value_0090
                                                                                         ,value_0091
                                                                                         ,value_0092
                                                                                         ,value_0093
                                                                                         ,value_0094
                                                                                         ,value_0095
                                                                                         ,value_0096
                                                                                         ,value_0097
                                                                                         ,value_0098
                                                                                         ,value_0099
                                                                                         ,value_0100
                                                                                         ,value_0101
                                                                                         ,value_0102
                                                                                         ,value_0103
                                                                                         ,value_0104
                                                                                         ,value_0105
                                                                                         ,value_0106
                                                                                         ,value_0107
                                                                                         ,value_0108
                                                                                         ,value_0109
                                                                                         ,value_0110
                                                                                         ,value_0111
                                                                                         ,value_0112
                                                                                         ,value_0113
                                                                                         ,value_0114
                                                                                         ,value_0115
                                                                                         ,value_0116
                                                                                         ,value_0117
                                                                                         ,value_0118
                                                                                         ,value_0119
                                                                                         ,value_0120
                                                                                         ,value_0121
                                                                                         ,value_0122
                                                                                         ,value_0123
                                                                                         ,value_0124
                                                                                         ,value_0125
                                                                                         ,value_0126
                                                                                         ,value_0127
                                                                                         ,value_0128
                                                                                         ,value_0129
                                                                                         ,value_0130
                                                                                         ,value_0131
                                                                                         ,value_0132
                                                                                         ,value_0133
                                                                                         ,value_0134
                                                                                         ,value_0135
                                                                                         ,value_0136
                                                                                         ,value_0137
                                                                                         ,value_0138
                                                                                         ,value_0139
                                                                                         ,value_0140
                                                                                         ,value_0141
                                                                                         ,value_0142
                                                                                         ,value_0143
                                                                                         ,value_0144
                                                                                         ,value_0145
                                                                                         ,value_0146
                                                                                         ,value_0147
                                                                                         ,value_0148
                                                                                         ,value_0149
                                                                                         ,value_0150
                                                                                         ,value_0151
                                                                                         ,value_0152
                                                                                         ,value_0153
                                                                                         ,value_0154
                                                                                         ,value_0155
                                                                                         ,value_0156
                                                                                         ,value_0157
                                                                                         ,value_0158
                                                                                         ,value_0159
                                                                                         ,value_0160
                                                                                         ,value_0161
                                                                                         ,value_0162
                                                                                         ,value_0163
                                                                                         ,value_0164
                                                                                         ,value_0165
                                                                                         ,value_0166
                                                                                         ,value_0167
                                                                                         ,value_0168
                                                                                         ,value_0169
                                                                                         ,value_0170
                                                                                         ,value_0171
                                                                                         ,value_0172
                                                                                         ,value_0173
                                                                                         ,value_0174
                                                                                         ,value_0175
                                                                                         ,value_0176
                                                                                         ,value_0177
                                                                                         ,value_0178
                                                                                         ,value_0179
                                                                                         ,value_0180
                                                                                         ,value_0181
                                                                                         ,value_0182
                                                                                         ,value_0183
                                                                                         ,value_0184
                                                                                         ,value_0185
                                                                                         ,value_0186
                                                                                         ,value_0187
                                                                                         ,value_0188
                                                                                         ,value_0189
                                                                                         ,value_0190
                                                                                         ,value_0191
                                                                                         ,value_0192
                                                                                         ,value_0193
                                                                                         ,value_0194
                                                                                         ,value_0195
                                                                                         ,value_0196
                                                                                         ,value_0197
                                                                                         ,value_0198
                                                                                         ,value_0199
                                                                                         ,value_0200
                                                                                         ,value_0201
                                                                                         ,value_0202
                                                                                         ,value_0203
                                                                                         ,value_0204
                                                                                         ,value_0205
                                                                                         ,value_0206
                                                                                         ,value_0207
                                                                                         ,value_0208
                                                                                         ,value_0209
                                                                                         ,value_0210
                                                                                         ,value_0211
                                                                                         ,value_0212
                                                                                         ,value_0213
                                                                                         ,value_0214
                                                                                         ,value_0215
                                                                                         ,value_0216
                                                                                         ,value_0217
                                                                                         ,value_0218
                                                                                         ,value_0219
                                                                                         ,value_0220
                                                                                         ,value_0221
                                                                                         ,value_0222
                                                                                         ,value_0223
                                                                                         ,value_0224
                                                                                         ,value_0225
                                                                                         ,value_0226
                                                                                         ,value_0227
                                                                                         ,value_0228
                                                                                         ,value_0229
                                                                                         ,value_0230
                                                                                         ,value_0231
                                                                                         ,value_0232
                                                                                         ,value_0233
                                                                                         ,value_0234
                                                                                         ,value_0235
                                                                                         ,value_0236
                                                                                         ,value_0237
                                                                                         ,value_0238
                                                                                         ,value_0239
                                                                                         ,value_0240
                                                                                         ,value_0241
                                                                                         ,value_0242
                                                                                         ,value_0243
                                                                                         ,value_0244
                                                                                         ,value_0245
                                                                                         ,value_0246
                                                                                         ,value_0247
                                                                                         ,value_0248
                                                                                         ,value_0249
                                                                                         ,value_0250
                                                                                         ,value_0251
                                                                                         ,value_0252
                                                                                         ,value_0253
                                                                                         ,value_0254
                                                                                         ,value_0255
                                                                                         ,value_0256
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                         ,null
                                                                                 FROM     manual_data
                                                                                 WHERE    date_time >= ?
                                                                                 AND      date_time <= ?",
                                                                                 this._collectionStartDateTime.ToString(_timeFormat),
                                                                                 this._collectionEndDateTime.ToString(_timeFormat),
                                                                                 this._collectionStartDateTime.ToString(_timeFormat),
                                                                                 this._collectionEndDateTime.ToString(_timeFormat));

                // The four bound arguments fill the placeholders in order: start and end for
                // collection_data, then start and end again for manual_data. A null result means
                // the query failed. An empty table is valid: no pair can then pass, so every
                // processed point gets a null slot at each step, even if the preload had found a
                // stored value for it.
                if (rawDataTables == null)
                {
                    // Returns with sw1 stopped and sw2 still running. Nothing has been written
                    // yet, because every DELETE and INSERT happens inside the cycle loop below, so
                    // timezone_data is unchanged by this run.
                    return false;
                }

                // リスート型に変更 / Change rawDataTables to rawDataList
                var rawDataList = rawDataTables.AsEnumerable().ToList();

                // Stopwatchの停止 / Stop Stopwatch
                this.sw2.Stop();

                #region 品種時間帯データを作る / Create Time Zone Data.
                // Stopwatchのリスタート / Restart Stopwatch
                this.sw3.Restart();

                // 集計周期分で回す
                // Rotate at the aggregation cycle.
                for (DateTime dateTime = _collectionStartDateTime ;
                    dateTime <= _collectionEndDateTime ;
                    dateTime = dateTime.AddMinutes(SystemSettings.Instance.GetCycle))
                {
                    // 作業をキャンセルしたら処理を止める / End this function
                    if (_taskInfo.IsCanceled)
                    {
                        // Cancellation is checked once per step, before any work for that step.
                        // Earlier steps have already been deleted and re-inserted, so after a
                        // cancel timezone_data is updated up to the previous step. The loop adds
                        // SystemSettings.Instance.GetCycle minutes per step, and it reaches the
                        // end only if that step size is positive. A cycle larger than the window
                        // gives just the start step.
                        return false;
                    }

                    // 品種時間帯データ(新規INSERT)を初期化 /
                    // Intialize timezone data
                    var targetTzEntryData = new double?[256];

                    // 集計日時を求める / Determine the aggregation date and time.
                    string createDateTime = dateTime.ToString(_timeFormat);

                    // 品種時間帯カウントを初期化 / Initialize Time Zone Count
                    int timezoneCount = 0;

                    // 品種時間帯データにない場合は挿入する / Insert
                    if (targetTzList.Where(row =>
                                            row.Field<string>(0) == createDateTime)
                                    .Any())
                    {
                        // Preload. If timezone_data already has a row for this step, its stored
                        // values are copied into targetTzEntryData first. Points skipped later by
                        // the _pointData filter, and slots that no point definition maps to, then
                        // keep their old values when the row is deleted and re-inserted, instead
                        // of becoming null. Field<string>(0) requires date_time to be text. data
                        // is shared by all iterations, and only successful parses are stored from
                        // it.
                        double data = 0;
                        // This Where is evaluated again here, separately from the Any check above,
                        // and each time it scans every preloaded row. If several rows share this
                        // date_time, they are copied one after another. Each slot is overwritten
                        // each time, including with null, so the values of the last row win slot
                        // by slot.
                        foreach (DataRow row in targetTzList.Where(row => row.Field<string>(0) == createDateTime))
                        {
                            // 各カラム分まわす / Each column
                            for (int i = 0; i < row.ItemArray.Length - 1; i++)
                            {
                                // The loop bound ItemArray.Length - 1 is 256 for the 257-column
                                // timezone_data result, so i covers slots 0 to 255, and column i +
                                // 1 skips date_time. Each cell is turned into text and parsed back
                                // with double.TryParse. Both steps use the current culture, so a
                                // stored 12.5 becomes 12.5 in the slot, and an integer 7 becomes
                                // 7.0.
                                if (double.TryParse(row[i + 1].ToString(), out data))
                                {
                                    // Slot i holds the value of column value_(i+1). For example,
                                    // value_0003 is copied into targetTzEntryData[2]. After
                                    // Array.Copy that slot becomes parameterList[3], which is
                                    // bound to the value_0003 column of the INSERT. So an
                                    // unchanged slot is written back to the same column it came
                                    // from.
                                    targetTzEntryData[i] = data;
                                }
                                else
                                {
                                    // A NULL cell comes back as DBNull, whose text is empty, and
                                    // TryParse rejects it, so a stored NULL stays null in the
                                    // array and is written back as NULL. Any other non-numeric
                                    // text is also turned into null here. It does not stop the
                                    // run, but that text is lost when the row is rewritten.
                                    targetTzEntryData[i] = null;
                                }
                            }
                        }
                    }

                    // 特定日時に収集データを取る / Get collection data for specific date and time.

                    List<DataRow> collectList = rawDataList
                                                .Where(row =>
                                                        row.Field<string>(1) == createDateTime)
                                                .ToList();

                    // 品種時間帯計測点の全ルーチンを回す / Rotate to all routines of time stop
                    foreach (DataRow row in this._timeZoneInfoList)
                    {
                        // The value chosen for this point at this step. It is reset for every
                        // point, so a result never carries over from the previous point. It stays
                        // 0 unless a pair passes both checks below. When no pair passes, the slot
                        // is set from isPointValueNull instead, so this 0 is never written.
                        double pointValue = 0;
                        // Set to false only when a time-zone row and a value row both pass their
                        // checks. If it stays true, the point's slot is set to null, even if the
                        // preload copied a stored value into it. So a processed point with no
                        // matching source data at this step loses its old value on rewrite.
                        bool isPointValueNull = true;

                        // 品種時間帯の計測点のすべて持ってきます / This bring all the time stop of the measuring point.
                        var pointID = Convert.ToInt32(row.Field<long>(0));
                        // Columns 4 to 8 are point_value_lsid, point_value, timezone_point_lsid,
                        // timezone_point and timezone_type, in SELECT order. Field<long> requires
                        // each to hold a non-null integer; a NULL throws, and the catch turns that
                        // into false. Convert.ToInt32 throws the same way for values outside the
                        // int range. This value is the low system id of the rows that supply the
                        // number to copy.
                        var valueLowSystemID = Convert.ToInt32(row.Field<long>(4));
                        // Point id whose column in the value-source row holds the number to copy.
                        // Further down it becomes a column position:
                        // ConstDBData.PointIndex[valuePointID] + 2. The +2 skips low_system_id and
                        // date_time in the combined source rows.
                        var valuePointID = Convert.ToInt32(row.Field<long>(5));
                        // Low system id of the rows that carry the time-zone marker. Rows in
                        // collectList with this id in column 0 are the candidates checked against
                        // timeZoneType. manual_data rows carry the literal 1000 in that column, so
                        // a definition with 1000 here matches manual rows, together with any
                        // collection_data rows that also have 1000.
                        var timeZoneLowSystemID = Convert.ToInt32(row.Field<long>(6));
                        // Point id of the time-zone marker. Its PointIndex position plus 2 selects
                        // the column in the time-zone row whose number is compared with
                        // timeZoneType.
                        var timeZonePointID = Convert.ToInt32(row.Field<long>(7));
                        // Converted to double so it can be compared with the parsed marker value.
                        // The comparison is exact equality: a marker stored as 3 or 3.0 matches a
                        // type of 3, but a marker of 3.5 does not. A NULL timezone_type throws at
                        // Field<long> and ends the run as false.
                        var timeZoneType = Convert.ToDouble(row.Field<long>(8));

                        // 最終行のPCから見た場合のDB接続にてPC接続が見つからない場合追加
						// If PC connection cannot be found in DB connection when viewed from the PC
                        if (this._pointData != null)
                        {
                            // 最終行のPCから見た場合のDB接続にてPC接続が見つからない場合追加
                            // If PC connection cannot be found in DB connection when viewed from the PC
                            var mySelfLowSystemID = int.Parse("1001");
                            // Each of the three checks scans all of _pointData, and they run again
                            // for every point at every step, so the cost grows with table size
                            // times points times steps. This check asks whether the point itself
                            // is listed under low system id 1001, the literal also returned as
                            // low_system_id by the point-info query. Field<long> requires columns
                            // 0 and 1 to hold non-null 64-bit integers; the int ids are widened
                            // for the comparison.
                            var isMySelf = this._pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<long>(0) == mySelfLowSystemID && rowPoint.Field<long>(1) == pointID).Any();
                            // Whether the time-zone source pair (timeZoneLowSystemID,
                            // timeZonePointID) is listed in _pointData. This match alone is enough
                            // to keep the point, even when neither its own pair nor its value
                            // source is listed.
                            var isTimeZone = this._pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<long>(0) == timeZoneLowSystemID && rowPoint.Field<long>(1) == timeZonePointID).Any();
                            // Whether the value source pair (valueLowSystemID, valuePointID) is
                            // listed in _pointData. Any one of the three matches keeps the point
                            // at this step.
                            var isValue = this._pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<long>(0) == valueLowSystemID && rowPoint.Field<long>(1) == valuePointID).Any();

                            // 集計対象計測点ではないデータの場合
                            // In case of non-tabulation measurement point data
                            if (!isMySelf && !isTimeZone && !isValue)
                            {
                                // A point with none of the three pairs listed is skipped. It is
                                // not counted in timezoneCount, and its slot keeps whatever the
                                // preload copied from the stored row, or null if there was no row.
                                // If every point is skipped, timezoneCount stays 0 and nothing is
                                // deleted or inserted for this step.
                                continue;
                            }

                            // Reached only when at least one of the three pairs matched. If the
                            // point's own pair is missing, it is added below, so later checks find
                            // it.
                            if (!isMySelf)
                            {
                                // The new row changes the caller's table, because _pointData is
                                // the same object the caller set. From the next step on, isMySelf
                                // is true for this point, so the point is kept even if its source
                                // pairs are later removed from the table. Both values are passed
                                // as int. If the table's columns cannot take them, the exception
                                // ends the run as false.
                                this._pointData.Rows.Add(mySelfLowSystemID, pointID);
                            }
                        }
                        
                        // Source rows at this step whose low system id is the time-zone source.
                        // The Where is lazy, so it runs again each time it is enumerated. Its
                        // date_time condition is already true for every row of collectList, which
                        // was filtered on the same string.
                        var collectTimeZoneData = collectList.Where(sTZRow =>
                                                                        sTZRow.Field<long>(0) == timeZoneLowSystemID &&
                                                                        sTZRow.Field<string>(1) == createDateTime);

                        // Source rows at this step whose low system id is the value source. This
                        // enumerable is lazy and is looped inside the loop over time-zone rows, so
                        // it is scanned again for each time-zone row. With 2 time-zone rows and 3
                        // value rows, 6 pairs are checked.
                        var collectTimePointValueData = collectList.Where(sTZRow =>
                                                                            sTZRow.Field<long>(0) == valueLowSystemID &&
                                                                            sTZRow.Field<string>(1) == createDateTime);

                        // Every time-zone row is paired with every value row of the same step. If
                        // either set is empty, no pair exists and the point ends with a null slot.
                        // When the same low system id is both the time-zone source and the value
                        // source, a row can be paired with itself. In that case the marker and the
                        // value come from one row.
                        foreach (DataRow tZRow in collectTimeZoneData)
                        {
                            // Pairs are visited in result order, and every pair that passes both
                            // checks overwrites pointValue, so the last passing pair decides the
                            // value. The query has no ORDER BY, and SQL does not fix the order of
                            // a UNION result. So with several passing pairs, which value is kept
                            // depends on the order the database returns.
                            foreach (DataRow pointItemRow in collectTimePointValueData)
                            {
                                // タイムゾーンが設定値と同じかチェック / Check if the time zone is the same as the set value

                                var timeIndex = ConstDBData.PointIndex[timeZonePointID] + 2;
                                double returnValue = 0;
                                // The marker column is PointIndex[timeZonePointID] + 2, because
                                // the first two columns are low_system_id and date_time. The cell
                                // is turned into text and parsed, so an empty, NULL or non-numeric
                                // cell fails the parse. The pair counts only when the parsed
                                // number equals timeZoneType exactly. For example, a marker of 2
                                // against a configured type of 2 passes; against a type of 1 it
                                // does not.
                                if (!(double.TryParse(tZRow[timeIndex].ToString(), out returnValue) && returnValue == timeZoneType))
                                {
                                    // The time-zone marker does not match, or is not a number, so
                                    // this pair is ignored. The check depends only on tZRow, so a
                                    // failing time-zone row fails the same way with every value
                                    // row it is paired with.
                                    continue;
                                }

                                // 対象時間帯の場合の処理 / Processing for the duration
                                var valueIndex = ConstDBData.PointIndex[valuePointID] + 2;

                                // Receives the parsed source value. TryParse sets it to 0 on
                                // failure, but that 0 is never used, because the pair is skipped
                                // in that case.
                                double value = 0;
                                // The value column is PointIndex[valuePointID] + 2, using the same
                                // offset as the marker column. If PointIndex maps a value point
                                // into the collection-only columns past value_0256, manual rows
                                // have null there and the parse fails for them. A cell holding
                                // 12.5 gives value 12.5.
                                if (!double.TryParse(pointItemRow[valueIndex].ToString(), out value))
                                {
                                    // A NULL or non-numeric value cell skips only this pair.
                                    // pointValue keeps the value from an earlier passing pair, if
                                    // there was one, and later pairs are still tried.
                                    continue;
                                }

                                // Overwritten by each later passing pair, so values are not summed
                                // or averaged. For example, passing pairs with values 4 and then 9
                                // leave 9 in the slot.
                                pointValue = value;
                                // use point_valueの判別 / Determining point_value to use
                                isPointValueNull = false;
                            }
                        }

                        // データが見つからなかった場合の処理 / Processing when data is not found
                        if (isPointValueNull)
                        {
                            // No pair passed, so the slot is set to null, replacing any value the
                            // preload copied in. The slot is chosen by PointIndex[pointID] without
                            // the +2 offset, because targetTzEntryData has no leading columns:
                            // position 0 is value_0001. A position outside 0 to 255 throws and
                            // ends the run as false.
                            targetTzEntryData[ConstDBData.PointIndex[pointID]] = null;
                        }
                        else
                        {
                            // Stores the last passing pair's value in the point's own slot. After
                            // Array.Copy this slot becomes INSERT parameter PointIndex[pointID] +
                            // 1, because parameter 0 is date_time. For example, a point at
                            // position 4 is written to value_0005.
                            targetTzEntryData[ConstDBData.PointIndex[pointID]] = pointValue;
                        }

                        // Counts points that were processed, whether they got a value or null;
                        // skipped points are not counted. Any count above zero makes the row for
                        // this step be rewritten, even when every processed point came out null.
                        timezoneCount++;
                    }

                    // 品種時間帯対象情報がある場合の処理 / Processing when time zone target information is available
                    if (timezoneCount > 0)
                    {
                        // 引数配列 / Argument Array
                        object[] parameterList = null;

                        // 新規追加は削除して Insertに変更
                        if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"DELETE FROM  timezone_data
                                                                      WHERE date_time = ?",
                                                                    new object[]
                                                                    {
                                                                        createDateTime
                                                                    }) <
                            0)
                        {
                            // The DELETE runs before the INSERT so that this date_time has one row
                            // after the rewrite. Deleting zero rows returns 0 and is accepted;
                            // only a negative result counts as failure. Every stored row with this
                            // date_time is removed here. Their values live on only through the
                            // preload, which for duplicate rows kept the last row's values.
                            return false;
                        }

                        // 引数配列の作成(DB挿入用) / Create Argument Array (for DB insertion)
                        parameterList = new object[257];

                        // 集計日時 / Aggregation date and time
                        parameterList[0] = createDateTime;

                        // 値の取得
                        // Fetch value
                        Array.Copy(targetTzEntryData, 0, parameterList, 1, targetTzEntryData.Length);

                        // （新規追加用SQL作成、挿入）/
                        // (new SQL creation and insertion)
                        if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                             @"INSERT INTO timezone_data( date_time
                                                         ,value_0001
                                                         ,value_0002
                                                         ,value_0003
                                                         ,value_0004
                                                         ,value_0005
                                                         ,value_0006
                                                         ,value_0007
                                                         ,value_0008
                                                         ,value_0009
                                                         ,value_0010
                                                         ,value_0011
                                                         ,value_0012
                                                         ,value_0013
                                                         ,value_0014
                                                         ,value_0015
                                                         ,value_0016
                                                         ,value_0017
                                                         ,value_0018
                                                         ,value_0019
                                                         ,value_0020
                                                         ,value_0021
                                                         ,value_0022
                                                         ,value_0023
                                                         ,value_0024
                                                         ,value_0025
                                                         ,value_0026
                                                         ,value_0027
                                                         ,value_0028
                                                         ,value_0029
                                                         ,value_0030
                                                         ,value_0031
                                                         ,value_0032
                                                         ,value_0033
                                                         ,value_0034
                                                         ,value_0035
                                                         ,value_0036
                                                         ,value_0037
                                                         ,value_0038
                                                         ,value_0039
                                                         ,value_0040
                                                         ,value_0041
                                                         ,value_0042
                                                         ,value_0043
                                                         ,value_0044
                                                         ,value_0045
                                                         ,value_0046
                                                         ,value_0047
                                                         ,value_0048
                                                         ,value_0049
                                                         ,value_0050
                                                         ,value_0051
                                                         ,value_0052
                                                         ,value_0053
                                                         ,value_0054
                                                         ,value_0055
                                                         ,value_0056
                                                         ,value_0057
                                                         ,value_0058
                                                         ,value_0059
                                                         ,value_0060
                                                         ,value_0061
                                                         ,value_0062
                                                         ,value_0063
                                                         ,value_0064
                                                         ,value_0065
                                                         ,value_0066
                                                         ,value_0067
                                                         ,value_0068
                                                         ,value_0069
                                                         ,value_0070
                                                         ,value_0071
                                                         ,value_0072
                                                         ,value_0073
                                                         ,value_0074
                                                         ,value_0075
                                                         ,value_0076
                                                         ,value_0077
                                                         ,value_0078
                                                         ,value_0079
                                                         ,value_0080
                                                         ,value_0081
                                                         ,value_0082
                                                         ,value_0083
                                                         ,value_0084
                                                         ,value_0085
                                                         ,value_0086
                                                         ,value_0087
                                                         ,value_0088
                                                         ,value_0089
                                                         ,value_0090
                                                         ,value_0091
                                                         ,value_0092
                                                         ,value_0093
                                                         ,value_0094
                                                         ,value_0095
                                                         ,value_0096
                                                         ,value_0097
                                                         ,value_0098
                                                         ,value_0099
                                                         ,value_0100
                                                         ,value_0101
                                                         ,value_0102
                                                         ,value_0103
                                                         ,value_0104
                                                         ,value_0105
                                                         ,value_0106
                                                         ,value_0107
                                                         ,value_0108
                                                         ,value_0109
                                                         ,value_0110
                                                         ,value_0111
                                                         ,value_0112
                                                         ,value_0113
                                                         ,value_0114
                                                         ,value_0115
                                                         ,value_0116
                                                         ,value_0117
                                                         ,value_0118
                                                         ,value_0119
                                                         ,value_0120
                                                         ,value_0121
                                                         ,value_0122
                                                         ,value_0123
                                                         ,value_0124
                                                         ,value_0125
                                                         ,value_0126
                                                         ,value_0127
                                                         ,value_0128
                                                         ,value_0129
                                                         ,value_0130
                                                         ,value_0131
                                                         ,value_0132
                                                         ,value_0133
                                                         ,value_0134
                                                         ,value_0135
                                                         ,value_0136
                                                         ,value_0137
                                                         ,value_0138
                                                         ,value_0139
                                                         ,value_0140
                                                         ,value_0141
                                                         ,value_0142
                                                         ,value_0143
                                                         ,value_0144
                                                         ,value_0145
                                                         ,value_0146
                                                         ,value_0147
                                                         ,value_0148
                                                         ,value_0149
                                                         ,value_0150
                                                         ,value_0151
                                                         ,value_0152
                                                         ,value_0153
                                                         ,value_0154
                                                         ,value_0155
                                                         ,value_0156
                                                         ,value_0157
                                                         ,value_0158
                                                         ,value_0159
                                                         ,value_0160
                                                         ,value_0161
                                                         ,value_0162
                                                         ,value_0163
                                                         ,value_0164
                                                         ,value_0165
                                                         ,value_0166
                                                         ,value_0167
                                                         ,value_0168
                                                         ,value_0169
                                                         ,value_0170
                                                         ,value_0171
                                                         ,value_0172
                                                         ,value_0173
                                                         ,value_0174
                                                         ,value_0175
                                                         ,value_0176
                                                         ,value_0177
                                                         ,value_0178
                                                         ,value_0179
                                                         ,value_0180
                                                         ,value_0181
                                                         ,value_0182
                                                         ,value_0183
                                                         ,value_0184
                                                         ,value_0185
                                                         ,value_0186
                                                         ,value_0187
                                                         ,value_0188
                                                         ,value_0189
                                                         ,value_0190
                                                         ,value_0191
                                                         ,value_0192
                                                         ,value_0193
                                                         ,value_0194
                                                         ,value_0195
                                                         ,value_0196
                                                         ,value_0197
                                                         ,value_0198
                                                         ,value_0199
                                                         ,value_0200
                                                         ,value_0201
                                                         ,value_0202
                                                         ,value_0203
                                                         ,value_0204
                                                         ,value_0205
                                                         ,value_0206
                                                         ,value_0207
                                                         ,value_0208
                                                         ,value_0209
                                                         ,value_0210
                                                         ,value_0211
                                                         ,value_0212
                                                         ,value_0213
                                                         ,value_0214
                                                         ,value_0215
                                                         ,value_0216
                                                         ,value_0217
                                                         ,value_0218
                                                         ,value_0219
                                                         ,value_0220
                                                         ,value_0221
                                                         ,value_0222
                                                         ,value_0223
                                                         ,value_0224
                                                         ,value_0225
                                                         ,value_0226
                                                         ,value_0227
                                                         ,value_0228
                                                         ,value_0229
                                                         ,value_0230
                                                         ,value_0231
                                                         ,value_0232
                                                         ,value_0233
                                                         ,value_0234
                                                         ,value_0235
                                                         ,value_0236
                                                         ,value_0237
                                                         ,value_0238
                                                         ,value_0239
                                                         ,value_0240
                                                         ,value_0241
                                                         ,value_0242
                                                         ,value_0243
                                                         ,value_0244
                                                         ,value_0245
                                                         ,value_0246
                                                         ,value_0247
                                                         ,value_0248
                                                         ,value_0249
                                                         ,value_0250
                                                         ,value_0251
                                                         ,value_0252
                                                         ,value_0253
                                                         ,value_0254
                                                         ,value_0255
                                                         ,value_0256)
                                           VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", parameterList) != 1)
                        {
                            // The INSERT binds 257 parameters: date_time, then the 256 values in
                            // column order. Array.Copy boxes each double? into object, and a null
                            // slot becomes a null parameter, stored as NULL. Any result other than
                            // exactly one affected row counts as failure. Earlier steps stay
                            // written, and later steps are not processed.
                            return false;
                        }

                        // カウントアップ / Count Up
                        this.InsertCount++;
                    }
                }

                // Stopwatchの停止 / Stop Stopwatch
                this.sw3.Stop();
                #endregion
                #region パフォーマンス / Performance

                // This timing report is printed only after every step has finished; the early
                // returns skip it. The first line uses sw and the row count of _timeZoneInfoTable.
                // On a call that used the cache, both still describe the first load on this
                // instance.
                Console.WriteLine(
                    $"■■■データベース（品種時間帯計測点情報）取得 | 経過時間：{this.sw.ElapsedMilliseconds}ミリ秒 | 取得件数：{this._timeZoneInfoTable.Rows.Count}件");
                // sw1 covers the timezone_data read and its conversion to a list. The count is the
                // number of stored rows in the window, which is not the same as the number of
                // steps.
                Console.WriteLine(
                    $"■■■データベース（品種時間帯収集データ）取得 | 経過時間：{this.sw1.ElapsedMilliseconds}ミリ秒 | 取得件数：{targetTzTable.Rows.Count}件");
                // sw2 covers the combined collection_data and manual_data read. The count is taken
                // after UNION has removed rows identical in every column.
                Console.WriteLine(
                    $"■■■データベース（収集データ＆手入力データ）取得 | 経過時間：{this.sw2.ElapsedMilliseconds}ミリ秒 | 取得件数：{rawDataTables.Rows.Count}件");
                // sw3 covers the whole cycle loop: the preload, the _pointData scans, and all
                // DELETE and INSERT statements. InsertCount is an instance field that nothing here
                // resets, so on a reused instance the printed count includes inserts from every
                // earlier call.
                Console.WriteLine(
                    $"■■■データベース（品種時間帯収集データ）インサート | 経過時間：{this.sw3.ElapsedMilliseconds}ミリ秒  | インサート件数：{this.InsertCount}件");

                #endregion パフォーマンス / Performance

                // 正常終了 / Normal End
                return true;
            }
            catch
            {
                // Any exception in the try is swallowed and reported only as false, with no
                // message: a cast failure, an out-of-range slot, or an exception thrown by a
                // database call. Stopwatches running at that moment stay running. Steps already
                // rewritten remain in timezone_data.
                return false;
            }
        }
    }
}

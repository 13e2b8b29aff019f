/*
 * Recomputes daily results for each day from the compute start to the compute end and writes one
 * row per day into operation_data_day. It first loads the daily rows already stored there, then a
 * reference set built from collection_data_day, manual_data_day and timezone_data_day. It then
 * walks the days in order and seeds a 256-slot array from that day's stored row. For each
 * operation that passes the point filter, it passes the same array by reference to
 * CreateOperationData. Shared fields such as _referenceDataList, _pointData and the per-operation
 * fields carry state into those calls. Any failed query, write or cancellation ends the run with
 * false.
 */
using DevExpress.XtraSplashScreen;
using EdgeApp.Common;
using EdgeApp.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EdgeApp
{
    /// <summary>
    /// 演算クラス
    /// </summary>
    public partial class Compute
    {
        /// <summary>
        /// 演算(日)
        /// </summary>
        /// <returns>演算結果</returns>
        private bool ComputeDay()
        {
            // Step, in days, between iterations of the main loop, passed to AddDays. With 1, every
            // calendar day between the two bounds is visited exactly once. A larger step would
            // leave some days out entirely. Those days would get no DELETE and no INSERT, so any
            // row already stored for them would stay exactly as it was, while the two SELECT
            // statements would still load their rows for nothing.
            int _intervalTime = 1;

            // Sets the shared format for every date string in this method: the query parameters,
            // the text comparisons that pick rows for a day, and the date_time value written back.
            // Row selection compares strings, not dates, so the stored date_time values must use
            // this same format. Otherwise no row matches, each day starts from an empty array and
            // sees an empty reference list. This is a field, so other members of the partial class
            // that run after this point see the daily format.
            _timeFormat = Constant.TIME_FORMAT_YYYYMMDD;
            // Both bounds pass through ConvertDateTimeDay, with true for the start and false for
            // the end. The converted values serve as the inclusive range of both SELECT statements
            // and as the first and last day of the loop. If the start comes out later than the
            // end, the queries return empty tables rather than null, the loop body never runs, and
            // the method logs zero inserts and still returns true.
            DateTime sDataFrom = ConvertDateTimeDay(_computeStartDateTime, true);
            // The end bound is inclusive in the SQL, through date_time <= ?, and in the loop,
            // through _sDate <= sDataTo. When the converted start and end are equal, both queries
            // cover that single key and the loop runs exactly once. Keeping the same two values
            // for the queries and the loop means no loaded row falls outside the days that are
            // processed.
            DateTime sDataTo = ConvertDateTimeDay(_computeEndDateTime, false);

            // データベース取込情報の取得 開始
            sw.Restart();
            // sw is a stopwatch field shared by every phase of this method. Restart zeroes it and
            // starts it, so each logged elapsed time covers only its own phase, whatever state an
            // earlier run left it in. This message marks the start of loading the stored daily
            // results and is stamped with the local clock, so it can be lined up with the end
            // message that follows.
            Console.WriteLine(string.Format($"■■■データベース（演算データ - 日毎）取得 開始 | （{DateTime.Now}）"));

            // Reads all stored daily results for the whole range in one query instead of one query
            // per day. Column order matters: date_time is column 0 and value_0001 to value_0256
            // are columns 1 to 256. The copy loop below relies on that when it reads column i + 1
            // into slot i. The two ? placeholders are bound by position, the start string first
            // and the end string second.
            string sSql = @"SELECT     date_time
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
                                                      FROM       operation_data_day
                                                      WHERE      date_time >= ?
                                                      AND        date_time <= ?";

            // ExecuteQuery takes the SQL text followed by the parameter values in placeholder
            // order. Both bounds are formatted with _timeFormat, the same format used later to
            // match rows and to write the date_time column. The range test in SQLite and the
            // per-day string match in memory therefore compare values of the same shape. Changing
            // the format for only one of these uses would let rows load that no day then matches.
            DataTable dtRecordSet = SQLiteDBAccess.Instance.ExecuteQuery(sSql,
                sDataFrom.ToString(_timeFormat),
                sDataTo.ToString(_timeFormat));

            // A null table is the only failure signal checked here. An empty table is not an
            // error: it means no day in the range has a stored row yet. In that case every day
            // starts from an all-null array and the operations fill it from scratch.
            if (dtRecordSet == null)
            {
                // Nothing has been deleted or inserted yet, so stopping here leaves
                // operation_data_day untouched. The caller receives the same false it would get
                // for a cancellation or a later write failure.
                return false;
            }

            // The rows are copied into a list once, so the per-day filters below enumerate a plain
            // list rather than going back through the table. Each day still scans this whole list,
            // so the cost of the lookups grows with the number of days times the number of stored
            // rows loaded here.
            List<DataRow> operationDataList = dtRecordSet.AsEnumerable().ToList();

            // Stopping before reading ElapsedMilliseconds fixes the measured time for this phase.
            // The logged value then covers the query and the list copy, not the time spent
            // building the log text.
            sw.Stop();
            // Logs the end of the load phase with local time, elapsed milliseconds and the number
            // of stored daily rows returned. A count of zero here explains why every day below
            // starts from null values instead of previously stored results.
            Console.WriteLine(string.Format($"■■■データベース（演算データ - 日毎）取得 終了 | （{DateTime.Now}） | 経過時間：{sw.ElapsedMilliseconds}ミリ秒" +
                $" | 取得件数：{dtRecordSet.Rows.Count}件"));
            // Reset zeroes the stopwatch and leaves it stopped. The Restart that opens the next
            // phase would zero it as well, so each phase is timed on its own.
            sw.Reset();
            // データベース取込情報の取得 終了

            // データベース取込情報の取得 開始
            sw.Restart();
            // Opens the second load phase. It gathers the reference rows for the same date range
            // from three daily tables in a single round trip, and its elapsed time is logged
            // separately from the first query.
            Console.WriteLine(string.Format($"■■■データベース（収集データ＆手入力データ＆品種時間帯データ - 日毎）取得 開始 | （{DateTime.Now}）"));

            // Builds one result set from three daily tables joined with UNION. The first branch
            // takes low_system_id straight from collection_data_day. The other two supply a fixed
            // value, 1000 for manual_data_day and 1001 for timezone_data_day, so column 0 tells
            // the sources apart. After date_time and the 256 shared value columns, the first
            // branch adds 31 columns only collection_data_day has; the other branches pad those
            // positions with null, since every UNION branch must return the same number of
            // columns. UNION, unlike UNION ALL, also drops rows identical in every column.
            sSql = @"SELECT   low_system_id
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
                                                                         FROM     collection_data_day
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
                                                                         FROM     manual_data_day
                                                                         WHERE    date_time >= ?
                                                                         AND      date_time <= ?
                                                                         UNION
                                                                         SELECT   1001 AS low_system_id 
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
                                                                         FROM     timezone_data_day
                                                                         WHERE    date_time >= ?
                                                                         AND      date_time <= ?";

            // Six parameters are passed because each of the three branches has its own pair of
            // placeholders. The pairs bind in order: start and end for collection_data_day, then
            // for manual_data_day, then for timezone_data_day. All pairs use the same range, so
            // every source covers the same days. The result goes into the field
            // _referenceDataTable rather than a local, so it stays available to other members of
            // the partial class after this load.
            _referenceDataTable = SQLiteDBAccess.Instance.ExecuteQuery(sSql,
                sDataFrom.ToString(_timeFormat),
                sDataTo.ToString(_timeFormat),
                sDataFrom.ToString(_timeFormat),
                sDataTo.ToString(_timeFormat),
                sDataFrom.ToString(_timeFormat),
                sDataTo.ToString(_timeFormat));

            // As with the first query, only null counts as failure. An empty reference set still
            // lets the loop run, and each day then passes an empty reference list to
            // CreateOperationData.
            if (_referenceDataTable == null)
            {
                // No DELETE or INSERT has run yet, so failing here leaves every stored daily row
                // exactly as it was.
                return false;
            }

            // Copied into the _referenceDataList field so the per-day filter below works on a
            // list. In these rows column 1, not column 0, holds date_time, because low_system_id
            // comes first in every UNION branch. The daily filter reads index 1 for that reason,
            // while the first result set is matched on index 0.
            _referenceDataList = _referenceDataTable.AsEnumerable().ToList();

            // Ends timing of the reference load. The elapsed time covers the three-branch UNION
            // query and the list copy.
            sw.Stop();
            // The reported count is the number of rows left after UNION removes exact duplicates,
            // across all three source tables and all days in the range. It is not a per-day
            // figure.
            Console.WriteLine(string.Format($"■■■データベース（収集データ＆手入力データ＆品種時間帯データ - 日毎）取得 終了 | （{DateTime.Now}） | 経過時間：{sw.ElapsedMilliseconds}ミリ秒" +
                $" | 取得件数：{_referenceDataTable.Rows.Count}件"));
            // Zeroed so the write phase that follows is timed from the start of the loop only.
            sw.Reset();
            // データベース取込情報の取得 終了

            sw.Restart();
            // Opens the write phase. From here on, each processed day deletes and re-adds its row
            // in operation_data_day. The elapsed time logged at the end covers the whole loop,
            // including filtering and calculation, not just the database writes.
            Console.WriteLine(string.Format($"■■■データベース（演算データ - 日毎）インサート 開始 | （{DateTime.Now}）"));

            // InsertCount is a member, not a local, so it is zeroed at the start of each run. It
            // then counts only the days whose INSERT affected exactly one row during this run. The
            // closing log line, and anything that reads the member after this method returns, see
            // that count, including after an early return.
            InsertCount = 0;
            // Walks the range day by day with both ends included. Example: a start of day D and an
            // end of day D+2 with an interval of 1 gives three passes, D, D+1 and D+2. Each pass
            // builds its own array and writes its own row. Rows that one day adds to _pointData
            // stay in that table, though, so the filter on a later day can let through operations
            // that an earlier day skipped.
            for (DateTime _sDate = sDataFrom; _sDate <= sDataTo; _sDate = _sDate.AddDays(_intervalTime))
            {
                // Cancellation is checked once per day, before any work for that day starts. A day
                // that has begun therefore runs all its operations and its DELETE and INSERT
                // before the loop can notice a cancel. Days completed earlier in this run keep the
                // rows this run wrote for them.
                if (_taskInfo.IsCanceled)
                {
                    // Cancellation returns false just like an error, so the caller cannot tell the
                    // two apart from the return value alone. InsertCount still shows how many days
                    // were written before stopping.
                    return false;
                }
                // Copy of the loop variable for this day. The lambdas below capture
                // strCreateDateTime, which is built from it, and both filters finish running
                // inside this iteration.
                DateTime createDateTime = _sDate;

                // A fresh array per day, with one slot for each value column value_0001 to
                // value_0256; slot i holds column i + 1. All slots start null, so a day with no
                // stored row begins empty and nothing from the previous day leaks into this one.
                // The same array is passed by reference to CreateOperationData for every operation
                // of the day, so whatever one call writes into it is seen by the next call.
                Double?[] operationData = new Double?[256];
                // The day key in _timeFormat. The same text is compared with date_time in both row
                // lists and is written as column 0 of the inserted row. Using one string for all
                // three keeps them consistent, and a row written now will match this key on a
                // later run.
                string strCreateDateTime = createDateTime.ToString(_timeFormat);

                // Counts the operations that actually ran for this day, and decides whether the
                // day is written at all. When the point filter skips every operation, k stays 0,
                // and the stored row for that day is neither deleted nor replaced, so it keeps
                // whatever values it had before this run.
                int k = 0;

                // Picks the stored result rows for this day by exact string equality on column 0.
                // The query is deferred, so Any() and the foreach below each enumerate
                // operationDataList again. Both scans see the same rows because the list is not
                // changed inside the loop.
                var creteRows = operationDataList.Where(row => row.Field<String>(0) == strCreateDateTime);

                // When no stored row exists for the day, the array keeps its all-null start and
                // the operations run against that.
                if (creteRows.Any())
                {
                    // Receives each parsed value. TryParse sets it on both success and failure, so
                    // no value left over from an earlier column can reach the array through the
                    // null branch.
                    double outvalue = 0;
                    // If more than one stored row shared the same date_time, each would be copied
                    // in turn. The later row's values would then overwrite the earlier row's slot
                    // by slot, including writing null over a number.
                    foreach (var currentOperationData in creteRows)
                    {
                        // Runs over every column except date_time. With 257 columns,
                        // ItemArray.Length - 1 is 256, so i goes from 0 to 255 and exactly fills
                        // the 256-slot array. Column i + 1 maps to slot i, so value_0001 lands in
                        // slot 0 and value_0256 in slot 255. Adding or removing a column in the
                        // SELECT would shift this mapping and the array size together.
                        for (int i = 0; i < currentOperationData.ItemArray.Length - 1; i++)
                        {
                            // Each cell is converted to text and parsed back to double, so any
                            // numeric type SQLite returns for the column is accepted the same way.
                            // A database null does not give parsable text, so it goes to the null
                            // branch instead of becoming 0, and missing values stay
                            // distinguishable from real zeros.
                            if (double.TryParse(currentOperationData[i + 1].ToString(), out outvalue))
                            {
                                // A parsed value becomes the starting value of the slot.
                                // Operations run later for the same day may read it or overwrite
                                // it.
                                operationData[i] = outvalue;
                            }
                            else
                            {
                                // Keeps missing or non-numeric cells apart from zero. The explicit
                                // assignment also clears any value that an earlier matching row
                                // for the same day put into this slot.
                                operationData[i] = null;
                            }
                        }
                    }
                }

                // Selects this day's reference rows from all three sources by string equality on
                // column 1, the date_time column of the UNION result. ToList runs the filter once,
                // and that single list is then passed to every CreateOperationData call for the
                // day instead of the filter running again for each operation.
                var referenceCreteRows = _referenceDataList.Where(row => row.Field<String>(1) == strCreateDateTime).ToList();

                // 演算ID別に該当する演算式を反映する
                foreach (var _operationInfo in _operationInfoList)
                {
                    // These are class fields rather than locals. They are reset for each operation
                    // so that nothing from the previous operation, or from the previous day,
                    // carries into this one. _resultValue starts at 0.
                    _resultValue = 0;
                    // _missingFlag starts false for each operation, so a value set during an
                    // earlier operation does not carry over into this one.
                    _missingFlag = false;
                    // _decimalFlag starts true and is turned off below only when column 5 of the
                    // operation row cannot be read as an int.
                    _decimalFlag = true;
                    // Column 0 of the operation row is read as long and narrowed to int. It is the
                    // key for _pointInfoMap and the value compared in the _pointData checks below.
                    // Convert.ToInt32 throws OverflowException for a value outside the int range
                    // instead of wrapping.
                    _pointID = Convert.ToInt32(_operationInfo.Field<long>(0));
                    // Column 4 of the operation row, read as a string. Field<String> returns null
                    // for a database null, so _expressions can be null here.
                    _expressions = _operationInfo.Field<String>(4);
                    // Receives the parsed decimal setting. int.TryParse sets it to 0 whenever
                    // parsing fails, so it always has a defined value afterwards.
                    int i;
                    // Column 5 is read as a nullable long and turned into text before being parsed
                    // as an int. A null column gives text with no digits, and a value outside the
                    // int range also fails. In both cases _decimalFlag becomes false and i is 0.
                    // Example: a column value of 2 parses, leaving _decimalFlag true and
                    // _decimalPoint 2.
                    if (!int.TryParse(_operationInfo.Field<long?>(5).ToString(), out i))
                    {
                        // Marks the operation as having no usable decimal setting. _decimalPoint
                        // is still assigned just below, with the 0 that TryParse left in i.
                        _decimalFlag = false;
                    }
                    // Assigned on every path, so _decimalPoint always belongs to the current
                    // operation: the parsed value, or 0 when _decimalFlag is false.
                    _decimalPoint = i;

                    // Gets the output point entries for this operation. The indexer is used
                    // directly, so the map is expected to hold an entry for every point ID in
                    // _operationInfoList. The list drives both the _pointData check below and the
                    // call to CreateOperationData.
                    List<PointInfo> outputPointInfoList = _pointInfoMap[_pointID];

                    // When _pointData is null, no filtering takes place and every operation runs
                    // for every day. When it is set, an operation runs only if its own point, or
                    // one of its output point entries, is listed in _pointData.
                    if (_pointData != null)
                    {
                        // Becomes true once any entry of outputPointInfoList matches a row of
                        // _pointData. It never goes back to false within this operation.
                        bool eqFlag = false;
                        // Column 0 value 1002 marks rows in _pointData that list an operation's
                        // own point ID. The same value is used for the check just below and for
                        // the row added further down, so both always agree.
                        int mySelfLowSystemID = int.Parse("1002");
                        // Looks for a _pointData row whose column 0 is 1002 and whose column 1 is
                        // this operation's point ID. Both columns are read as long, and the int
                        // values they are compared with are widened first. Any() stops at the
                        // first match.
                        var mySelfFlag = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<long>(0) == mySelfLowSystemID && rowPoint.Field<long>(1) == _pointID).Any();
                        // Checks every output point entry. There is no early exit, but eqFlag only
                        // ever moves from false to true, so the outcome is the same as stopping at
                        // the first hit.
                        foreach (var pointInfo in outputPointInfoList)
                        {
                            // An entry matches when a _pointData row has the entry's ParentId in
                            // column 0 and its Id in column 1. Each check scans the whole table,
                            // so the cost of this filter grows with the number of entries times
                            // the number of rows, and the table grows as rows are added below.
                            var pointFlag = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<long>(0) == pointInfo.ParentId && rowPoint.Field<long>(1) == pointInfo.Id).Any();
                            // A miss leaves eqFlag untouched, so a later entry that does not match
                            // cannot undo an earlier hit.
                            if (pointFlag)
                            {
                                // pointFlag is always true in this branch, so this sets eqFlag to
                                // true.
                                eqFlag = pointFlag;
                            }
                        }
                        // The operation runs if its own point is listed or any output entry is
                        // listed, and is skipped only when neither is. Example: an operation whose
                        // own point is missing from _pointData, but whose second output entry is
                        // present, still runs.
                        if (!mySelfFlag && !eqFlag)
                        {
                            // A skipped operation neither touches the array nor increases k, so it
                            // adds nothing to this day's row.
                            continue;
                        }
                        else
                        {
                            // A marker row is added only when the operation runs through an output
                            // entry and its own point is not listed yet, so the same pair is never
                            // added twice by this code.
                            if (!mySelfFlag)
                            {
                                // Adds a row with 1002 and this point ID to the shared _pointData
                                // table. From then on, this operation's own-point check passes on
                                // every later day. Any later operation, on this day or a later
                                // one, with an output entry whose ParentId is 1002 and whose Id is
                                // this point ID also passes the filter. The order of
                                // _operationInfoList therefore decides whether such a dependent
                                // operation already runs on the first day.
                                _pointData.Rows.Add(new object[] { mySelfLowSystemID, _pointID });
                            }
                        }
                    }

                    // 演算式を反映する
                    if (!CreateOperationData(ref operationData, strCreateDateTime, outputPointInfoList, referenceCreteRows))
                    {
                        // A failed calculation stops the whole run at once. This method has not
                        // yet run the DELETE for the current day, so it leaves that day's stored
                        // row alone; days finished earlier keep the rows this run wrote.
                        return false;
                    }

                    // Incremented only after CreateOperationData returns true, so k counts the
                    // operations that ran to completion for the day.
                    k++;
                }

                // 演算結果レコードセット格納を格納する。
                if (k > 0)
                {
                    // 演算結果レコードセット格納の格納を削除する。
                    sSql = @"DELETE FROM  operation_data_day
                                                       WHERE date_time = ?";

                    // Removes any existing row for the day before inserting, so running the same
                    // range again replaces rows instead of adding duplicates. The date is bound as
                    // the same formatted string used for matching, so it hits exactly the row the
                    // first query returned for this day.
                    int result = SQLiteDBAccess.Instance.ExecuteNonQuery(sSql, strCreateDateTime);

                    // Zero affected rows is normal, for example on a day being computed for the
                    // first time. Only a negative result is treated as failure.
                    if (result < 0)
                    {
                        // Returning here ends the run before this day's INSERT. Days already
                        // written earlier in the loop stay as written.
                        return false;
                    }

                    // One slot for date_time plus 256 value slots, in the same order as the column
                    // list and the 257 placeholders of the INSERT below.
                    var insertData = new object[257];
                    // Slot 0 binds to date_time and holds the day key, so the new row will match
                    // this day's lookups on a later run.
                    insertData[0] = strCreateDateTime;
                    // Copies all 256 results into slots 1 to 256. Each Double? is boxed into an
                    // object, and a null Double? becomes a null reference in the parameter array,
                    // so unset slots reach the INSERT as nulls rather than zeros.
                    Array.Copy(operationData, 0, insertData, 1, operationData.Length);

                    // 演算結果レコードセット格納の格納を追加する。
                    sSql = @"INSERT INTO operation_data_day( date_time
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
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                    // The INSERT lists date_time and value_0001 to value_0256 with 257 positional
                    // placeholders, so insertData must hold exactly 257 values in that order. Any
                    // affected-row count other than one is treated as failure.
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(sSql, insertData) != 1)
                    {
                        // This method has already run the DELETE for this day and does not restore
                        // the old row before returning false. Days written earlier in the loop
                        // keep their new rows.
                        return false;
                    }

                    // Counts written days, not operations. At the end of a full run it equals the
                    // number of days where k was greater than 0.
                    InsertCount++;
                }
            }

            // Stops timing after the last day, so the elapsed time covers every day's filtering,
            // calculation, DELETE and INSERT.
            sw.Stop();
            // Reports the write phase with local time, elapsed milliseconds and InsertCount. This
            // line is reached only when the loop finished without an early return, so a stopped
            // run logs no end message for this phase.
            Console.WriteLine(string.Format($"■■■データベース（演算データ - 日毎）インサート 終了 | （{DateTime.Now}） | 経過時間：{sw.ElapsedMilliseconds}ミリ秒" +
                $" | インサート件数：{InsertCount}件"));
            // Zeroed so the next use of the stopwatch starts its timing from nothing.
            sw.Reset();

            // True means every day in the range went through the loop. Days whose operations were
            // all skipped count as processed even though nothing was written for them.
            return true;
        }
    }
}

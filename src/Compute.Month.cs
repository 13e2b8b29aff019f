/*
 * Recomputes monthly results and writes them to operation_data_month, one row per month. Before
 * any month is processed it reads two sets for the whole range into memory: the stored monthly
 * results, and a combined set of monthly reference rows from three sources. A month cursor then
 * filters both lists by the month key. For each formula in _operationInfoList that passes the
 * point filter, the method sets per-formula fields on the instance. It then passes the month's
 * 256-slot array by reference to CreateOperationData, together with the key, the formula's point
 * list and the month's reference rows. The point filter can add rows to _pointData as the loop
 * runs, so the order of formulas affects which ones are selected. Each phase is timed on the
 * stopwatch sw and logged to the console.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp
{
    /// <summary>
    /// 演算クラス
    /// </summary>
    public partial class Compute
    {
        /// <summary>
        /// コンピューター(月)
        /// </summary>
        /// <returns>正常 / 異常</returns>
        private bool ComputeMonth()
        {
            // Rebuilds operation_data_month one month at a time, from the month of startTime to
            // the month of endTime. For each month it fills a 256-slot array with that month's
            // stored results and lets every selected formula write into it. It then replaces the
            // month's row with the array. The method returns false on a failed query, a failed
            // formula, a failed delete or insert, or a cancellation. Months finished before that
            // point keep their new rows. setTimeRows has two roles that depend on each other and
            // must both stay 1. It is the number of leading date_time columns in an
            // operation_data_month row, so value_0001 sits at column 1 and lands in outValues[0].
            // It is also the number of months the loop advances per pass. Changing it for one role
            // changes the other.
            int setTimeRows = 1;
            // Every month key in this method is a string made with this format. That covers the
            // range filters of both queries, the per-month lookups in both lists, the DELETE key
            // and the date_time written by the INSERT. The range filters compare text with >= and
            // <=, so the format must sort as text in the same order as the dates it encodes;
            // otherwise some months fall outside the range. _timeFormat is a field, so it stays
            // set to the month format after this method returns.
            _timeFormat = Constant.TIME_FORMAT_YYYYMM;
            // startTime is both the lower bound of both queries and the first value of the loop
            // cursor, so the first month written is the month of startTime.
            DateTime startTime = ConvertDateTimeMonth(_computeStartDateTime, true);
            // The loop compares full DateTime values with endTime, not only the formatted month.
            // The cursor carries startTime's time of day and its day, which AddMonths may clamp.
            // The last month is visited only when the cursor is not later than endTime. If
            // startTime is later than endTime, no month is visited, nothing is written, and the
            // method still returns true.
            DateTime endTime = ConvertDateTimeMonth(_computeEndDateTime, false);

            // The stopwatch is restarted for each phase, so each logged time covers only that
            // phase: loading stored results, loading reference data, then the write loop.
            sw.Restart();
            // Restart runs before this log line, so the time spent writing this start message
            // counts toward the first phase's elapsed time. The start and end messages of a phase
            // share the text before 開始 and 終了, which lets them be paired in the console output.
            Console.WriteLine(string.Format("■■■データベース（演算データ - 月毎）取得 開始 | （{0}）", DateTime.Now));

            //演算データ取得(必要に応じて条件追加）
            DataTable compute_rows = SQLiteDBAccess.Instance.ExecuteQuery(
                                            @"SELECT   date_time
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
                                                        FROM    operation_data_month
                                                        WHERE   date_time >= ?
                                                        AND     date_time <= ?",
                                                        startTime.ToString(_timeFormat), endTime.ToString(_timeFormat));

            // A null table is the failure signal here. An empty table is not a failure; it only
            // means no month starts with stored values. Columns are date_time at index 0, then
            // value_0001 to value_0256 at indexes 1 to 256. The copy into outValues relies on this
            // order.
            if (compute_rows == null)
            {
                // Nothing has been written yet, so no month changes when returning here. The
                // stopwatch is left running and the end log is not written.
                return false;
            }
            // Materialised once, so the month loop filters an in-memory list each month instead of
            // querying the database per month.
            List<DataRow> computeRowsList = compute_rows.AsEnumerable().ToList();
            // The stopwatch stops after computeRowsList is built, so the logged time covers both
            // the query and the copy into the list. It stops before the end message is written, so
            // that message is not included.
            sw.Stop();
            // The count is stored rows across the whole range, not per month.
            Console.WriteLine(string.Format("■■■データベース（演算データ - 月毎）取得 終了 | （{0}） | 経過時間：{1}ミリ秒 | 取得件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, compute_rows.Rows.Count));
            // The elapsed value was already read into the message above. Reset leaves the
            // stopwatch stopped at zero, so nothing between the two phases is timed.
            sw.Reset();

            // Timing of the second phase starts here. It covers the three-source query and the
            // copy into _referenceDataList, and it stops before that phase's end message is
            // written.
            sw.Restart();
            // The query below stacks three monthly sources into one table with a single layout.
            // Column 0 is low_system_id, column 1 is date_time, and columns 2 to 257 are
            // value_0001 to value_0256. Then come 31 columns that only collection_data_month has:
            // value_1001, value_1032 to value_1041, value_1183, value_1186, value_1235 to
            // value_1238, value_1241 to value_1251 and value_1253 to value_1255. The manual and
            // time-slot sources have no low_system_id column, so they are tagged with the fixed
            // ids 1000 and 1001. They are padded with 31 nulls each. UNION needs the same column
            // count in every SELECT, so adding or removing one of the extra collection columns
            // means changing the padding of both other SELECTs by the same amount. UNION also
            // drops rows that are identical in every column across the whole result. The six
            // parameters bind by position, two per SELECT, start then end, in the order the
            // SELECTs appear.
            Console.WriteLine(string.Format("■■■データベース（収集データ＆手入力データ＆品種時間帯データ - 月毎）取得 開始 | （{0}）", DateTime.Now));
            //収集データ&手入力データ取得(必要に応じて条件追加）
            _referenceDataTable = SQLiteDBAccess.Instance.ExecuteQuery(
                                          @"SELECT   low_system_id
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
                                                                         FROM     collection_data_month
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
                                                                         FROM     manual_data_month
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
                                                                         FROM     timezone_data_month
                                                                         WHERE    date_time >= ?
                                                                         AND      date_time <= ?",
                                                                    startTime.ToString(_timeFormat), endTime.ToString(_timeFormat),
                                                                    startTime.ToString(_timeFormat), endTime.ToString(_timeFormat),
                                                                    startTime.ToString(_timeFormat), endTime.ToString(_timeFormat));
            // Null again marks a failed query. An empty table is accepted, and rowsList is then
            // empty for every month.
            if (_referenceDataTable == null)
            {
                // Stored results were read but no month has been written, so returning here leaves
                // the table as it was.
                return false;
            }
            // The full reference list is kept in a field and stays there after the method returns.
            // Each month filters it again by date_time at column 1.
            _referenceDataList = _referenceDataTable.AsEnumerable().ToList();
            // This line is reached only with a non-null reference table. On the null return just
            // above, the stopwatch is left running and this phase's end message is never logged.
            sw.Stop();
            // The count covers all three sources and all months of the range together.
            Console.WriteLine(string.Format("■■■データベース（収集データ＆手入力データ＆品種時間帯データ - 月毎）取得 終了 | （{0}） | 経過時間：{1}ミリ秒 | 取得件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, _referenceDataTable.Rows.Count));
            // The elapsed time for the reference phase was read into the log line before this
            // Reset, so the Reset does not change the logged figure.
            sw.Reset();
            // Restart zeroes and starts the stopwatch, so the time logged at the end covers the
            // month loop alone.
            sw.Restart();
            // The insert-phase start message is written even when the range holds no month.
            // Because Restart runs first, the time spent writing it counts toward the insert
            // phase.
            Console.WriteLine(string.Format("■■■データベース（演算データ - 月毎）インサート 開始 | （{0}）", DateTime.Now));
            // Counts month rows written by this call. After an early return it still holds the
            // number of months rewritten before the stop.
            InsertCount = 0;
            // DateTime is a value type, so advancing time leaves startTime unchanged. Example: the
            // cursor starts on day 15 at midnight, and endTime falls on day 10 at midnight two
            // months later. The first and second months are processed. The third-month cursor, day
            // 15, is later than endTime, so the third month is not visited.
            DateTime time = startTime;
            // Both ends are inclusive: the month of endTime is processed when the cursor does not
            // pass endTime.
            while (time <= endTime)
            {
                //キャンセル要求のチェック
                if (_taskInfo.IsCanceled)
                {
                    // Cancellation is checked once per month, before any work for that month. Once
                    // a month's formulas start, the month runs to its write or to a failure.
                    // Months already rewritten are not rolled back, and InsertCount holds how many
                    // there were.
                    return false;
                }
                // A fresh array each month, so a value from one month cannot leak into the next.
                // The 256 slots map one to one onto value_0001 to value_0256. Every slot starts as
                // null and stays null unless the stored row or a formula sets it.
                double?[] outValues = new double?[256];
                // The same key feeds the stored-result lookup, the reference lookup, the DELETE
                // and the INSERT, so all four agree on which month is meant.
                string createDateTime = time.ToString(_timeFormat);
                // Counts the formulas evaluated for this month. It decides whether the month's row
                // is replaced at all.
                int setRows = 0;

                //演算データ取得結果（演算結果対象日時のデータを配列に格納）
                IEnumerable<DataRow> rowCompute = computeRowsList.Where(row => row.Field<string>(0) == createDateTime);
                // The stored row fills outValues first because the month's row is deleted and
                // rewritten whole from this array. A slot that CreateOperationData leaves
                // unchanged, including the slot of every formula skipped by the point filter,
                // keeps the value read here instead of becoming null. rowCompute is a deferred
                // query, so Any() and the foreach each scan computeRowsList. When more than one
                // stored row has this date_time, each later row overwrites what an earlier one
                // set, and the last row in list order wins. Field<string>(0) requires date_time to
                // come back as text; Field<string> throws on a column of another type.
                if (rowCompute.Any())
                {
                    // TryParse writes workValue on every call. When parsing fails, workValue is 0,
                    // but it is not read in that case because the else branch stores null in the
                    // slot instead. Declaring it outside both loops lets every column of every
                    // stored row reuse it.
                    double workValue;
                    // All rows in rowCompute come from the same DataTable, so they share one
                    // column layout. The inner bound is therefore 256 for every row, and each row
                    // rewrites all 256 slots, with either a parsed value or null.
                    foreach (DataRow dr in rowCompute)
                    {
                        // The loop bound is the column count minus the leading date_time column:
                        // 257 - 1 = 256 passes. Column i + 1 therefore lands in outValues[i]. For
                        // example, value_0001 at column 1 goes to outValues[0], and value_0256 at
                        // column 256 goes to outValues[255]. The SELECT above must return exactly
                        // date_time followed by at most 256 value columns, or i runs past the end
                        // of outValues.
                        for (int i = 0; i < dr.ItemArray.Length - setTimeRows; i++)
                        {
                            // Each value goes through ToString before parsing. DBNull turns into
                            // an empty string, which does not parse, so a NULL column becomes a
                            // null slot rather than 0.
                            if (double.TryParse(dr[i + setTimeRows].ToString(), out workValue))
                            {
                                // TryParse without a culture argument uses the current culture,
                                // and so does the ToString that produced the text, so a numeric
                                // column parses back to its own value. For example, an integer 42
                                // gives "42" and a slot value of 42.0. A text value that is not a
                                // number, such as "abc", fails to parse and takes the else branch.
                                outValues[i] = workValue;
                            }
                            else
                            {
                                // Set explicitly rather than left alone, so a later stored row for
                                // the same month can also clear a slot that an earlier row had
                                // filled.
                                outValues[i] = null;
                            }
                        }
                    }
                }
                //収集データ&手入力データ取得結果
                List<DataRow> rowsList = _referenceDataList.Where(row => row.Field<string>(1) == createDateTime).ToList();

                //品種数繰り返し（対象DB数分繰り返し）
                foreach (DataRow row in _operationInfoList) //演算式
                {
                    // rowsList, built just above, holds this month's reference rows from all three
                    // sources, matched on column 1 (date_time). Every formula of the month
                    // receives the same list. These fields carry state for a single formula on the
                    // instance and are reset for each formula, so nothing from the previous
                    // formula or an earlier month carries over.
                    _resultValue = 0;
                    // Within this method _missingFlag is only ever set to false, here, before each
                    // formula. Nothing in this method sets it to true.
                    _missingFlag = false;
                    // _decimalFlag starts each formula as true. The only step in this method that
                    // clears it is the failed parse of column 5 just below, so a formula with a
                    // parsable decimal count passes into evaluation with the flag still true.
                    _decimalFlag = true;

                    //演算式取得
                    _pointID = Convert.ToInt32(row.Field<long>(0)); //演算結果出力先
                    // The point id read just above must be non-null and within int range.
                    // Field<long> throws on a NULL column, and Convert.ToInt32 throws
                    // OverflowException beyond int.MaxValue. Column 4 holds the expression text,
                    // and Field<string> returns null when that column is NULL.
                    _expressions = row.Field<string>(4); //演算式

                    //少数点以下有効桁数
                    if (!int.TryParse(row.Field<long?>(5).ToString(), out _decimalPoint))
                    {
                        // Column 5 is read as long? and passed through text. A NULL column gives
                        // an empty string, TryParse fails, _decimalPoint is set to 0 and the flag
                        // is cleared. For example, a stored 2 gives "2", _decimalPoint 2, and the
                        // flag stays true. A value outside int range also fails to parse and
                        // clears the flag.
                        _decimalFlag = false;
                    }

                    //対象演算式'演算式取得
                    List<PointInfo> psAllList = _pointInfoMap[_pointID];
                    //取得したポイントが演算データに登録されているか確認
                    if (_pointData != null)
                    {
                        // The point filter runs only when _pointData is non-null. With no
                        // _pointData, every formula in _operationInfoList is evaluated for every
                        // month. Rows of _pointData are read as a pair of longs: column 0 is a
                        // parent id and column 1 a point id. A formula is evaluated when its own
                        // output is listed as (1002, _pointID), or when any point in its list is
                        // listed as (ParentId, Id).
                        bool setLowContainChildFlag = false;                               //自分自身の下位コンテナが設備コンテナか
                        // The fixed value 1002 is the id under which this method's own output
                        // points are listed in _pointData, both when checking and when
                        // registering.
                        int mySelfLowSystemID = int.Parse("1002"); //自身のシステムID
                        // True when (1002, _pointID) is already in _pointData. That is the case if
                        // it was listed before this run, or if an earlier formula in this run, in
                        // this month or a previous one, registered it below.
                        bool setChengeLowSystemFlag = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<long>(0) == mySelfLowSystemID && rowPoint.Field<long>(1) == _pointID).Any();  //自分自身が演算対象かどうか
                        // The loop does not stop at the first match. Once the flag is true, later
                        // points cannot turn it back to false. An empty point list leaves the flag
                        // false.
                        foreach (PointInfo ps in psAllList)
                        {
                            // Each point's match result is kept in its own variable. Only a true
                            // result is copied into setLowContainChildFlag, so a point that does
                            // not match never resets a match found earlier.
                            bool innerDr;
                            // A match needs both the parent id and the point id. The same point id
                            // under a different parent does not count.
                            innerDr = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<long>(0) == ps.ParentId && rowPoint.Field<long>(1) == ps.Id).Any();
                            // Each point scans every row of _pointData again. A formula with P
                            // points against R rows therefore makes about P times R comparisons,
                            // plus one more full scan for the output check above, and this repeats
                            // for every formula in every month of the range.
                            if (innerDr)
                            {
                                // Only true is ever assigned here. Example with three points where
                                // only the second matches: after each point the flag reads false,
                                // true, true. The formula is then selected even though its first
                                // and third points are not listed in _pointData.
                                setLowContainChildFlag = innerDr;
                            }
                        }
                        // Neither this formula's output nor any of its input points is listed in
                        // _pointData, so the formula is skipped for this month. setRows is not
                        // incremented and CreateOperationData is not called. The formula's slot
                        // keeps whatever the stored row put there. If every formula of a month is
                        // skipped this way, the month's row is not touched at all.
                        if (setChengeLowSystemFlag == false && setLowContainChildFlag == false)
                        {
                            //対象のポイントじゃなければスルー
                            continue;
                        }
                        // Reached only when an input point matched but the output point was not
                        // yet registered. Adding the row (1002, _pointID) makes later checks see
                        // this output as a target. A formula further down _operationInfoList is
                        // then selected if its point list holds an entry with ParentId 1002 and Id
                        // equal to this output. The order of _operationInfoList therefore decides
                        // whether a dependent formula is picked up in the same pass. The added row
                        // stays in _pointData for the remaining months and after the method
                        // returns. The check above prevents adding it a second time.
                        if (setChengeLowSystemFlag == false)
                        {
                            //上位のデータセットに対象のポイントを登録を登録
                            _pointData.Rows.Add(mySelfLowSystemID, _pointID);
                        }
                    }

                    //値部分だけ取得し、演算式にセットし、さらに演算式をセットした値に差し替える
                    //縮退演算（月毎）演算式に渡された結果を算出する
                    if (!CreateOperationData(ref outValues, createDateTime, psAllList, rowsList))
                    {
                        // A failed formula ends the whole run. This month is neither deleted nor
                        // rewritten, later months are not visited, and earlier months keep the
                        // rows already written.
                        return false;
                    }
                    // Counted only for formulas that passed the point filter and whose evaluation
                    // succeeded.
                    setRows += 1;
                } //演算式(end)
                //演算結果が存在する場合は更新処理を通す
                if (setRows > 0)
                {
                    //■ 演算 - 結果登録
                    //演算対象月日時分データ登録前に削除
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                        @"DELETE FROM  operation_data_month
                         WHERE date_time = ?",
                        createDateTime) < 0)
                    {
                        // A negative result from ExecuteNonQuery is treated as failure. Zero
                        // deleted rows is normal for a month that had no stored row yet. The
                        // delete matches on date_time only, so every row with this key is removed,
                        // and several stored rows for one month collapse into the single row
                        // inserted next.
                        return false;
                    }
                    //演算対象月日時分データ登録
                    object[] values = new object[outValues.Length + setTimeRows];
                    // This array must mirror the INSERT column list: the month key first, then the
                    // 256 slots in column order. Its length is 256 + 1 = 257, one entry per
                    // placeholder.
                    values[0] = createDateTime;
                    // Array.Copy boxes each double? into object. A null slot becomes a null
                    // reference and a set slot becomes a boxed double. Slot k lands at values[k +
                    // 1], so outValues[0] binds to value_0001.
                    Array.Copy(outValues, 0, values, setTimeRows, outValues.Length);
                    // The statement has 257 positional placeholders, 12 lines of 20 plus a last
                    // line of 17, matching date_time plus value_0001 to value_0256. The values
                    // array binds to them by position. Success is exactly one affected row. Any
                    // other result returns false, and at that point the delete above has already
                    // run for this month.
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                        @"INSERT INTO operation_data_month( date_time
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
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                        values) != 1)
                    {
                        // This month is not counted in InsertCount, so InsertCount covers only the
                        // months finished before it. As with the other early returns, the
                        // stopwatch keeps running and the insert-phase end message is not logged.
                        return false;
                    }
                    // One per month row rewritten. Months skipped because no formula was evaluated
                    // are not counted.
                    InsertCount += 1;
                }
                // Advances by setTimeRows months, which is one. AddMonths clamps the day to the
                // length of the target month: January 31 becomes February 28 or 29, and the
                // clamped day then carries into later months. The month still advances by exactly
                // one each pass, so no month is visited twice or skipped.
                time = time.AddMonths(setTimeRows);
            }

            // This line is reached only when the loop runs out of months, never after an early
            // return. The measured time covers stored-row parsing, formula evaluation, and the
            // deletes and inserts for every month in the range.
            sw.Stop();
            // The count logged is month rows rewritten, not formulas evaluated.
            Console.WriteLine(string.Format("■■■データベース（演算データ - 月毎）インサート 終了 | （{0}） | 経過時間：{1}ミリ秒 | インサート件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, InsertCount));
            // sw is not declared in this method. Reset leaves it stopped at zero for whatever uses
            // it next, and the insert-phase figure has already been written to the log line above.
            sw.Reset();
            // Returned even when no month was rewritten, for example when every formula was
            // filtered out or the range holds no month.
            return true;
        }
    }
}

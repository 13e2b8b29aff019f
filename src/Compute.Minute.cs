/*
 * Rebuilds the interval rows of operation_data for the range in _computeStartDateTime and
 * _computeEndDateTime, within Compute. Before the call, _operationInfoList and _pointInfoMap must
 * hold the point definitions and per-point entries and _taskInfo must be set; a null _pointData
 * skips the access check. Each admitted point goes to CreateOperationData with the slot's
 * reference rows and the resultValues array passed by ref. All reads and writes use
 * SQLiteDBAccess.Instance; if it is not connected, the first query returns null and the method
 * returns false. Afterwards _timeFormat, _referenceDataList, InsertCount and sw keep this run's
 * values.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using EdgeApp.Common;
using EdgeApp.Models;
using EdgeApp.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EdgeApp
{
    public partial class Compute
    {
        #region プライベートメソッド
        /// <summary>
        /// アプリケーションの各種演算(15/30/60分毎)
        /// </summary>
        /// <returns></returns>
        private bool ComputeMinute()
        {
            // 演算感覚設定値を取得する
            int intervalTime = SystemSettings.Instance.GetCycle;

            // 時刻をフォーマットする
            _timeFormat = Constant.TIME_FORMAT_YYYYMMDDHHMM;

            // ストップウォッチを起動（ミリ秒計算用）
            sw.Restart();

            // This method computes every in-scope point for each slot in the period and rewrites
            // operation_data one slot at a time. _timeFormat is set before the queries because
            // both the range parameters and the per-slot keys are built with it, and the stored
            // date_time strings must match it exactly. It returns false on a null query result, on
            // cancellation, on a failed computation, or on a failed delete or insert. Slots
            // written before the failure stay written.
            Console.WriteLine(String.Format("■■■データベース（演算データ - 15/30/60分毎）取得 開始 | （{0}）", DateTime.Now));

            // 演算データを取得する
            DataTable operationDataTable = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT    date_time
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
                                                                                  FROM      operation_data
                                                                                  WHERE     date_time >= ?
                                                                                  AND       date_time <= ?", new object[] { _computeStartDateTime.ToString(_timeFormat), _computeEndDateTime.ToString(_timeFormat) });

            // The range filter compares date_time as strings, inclusive at both ends. It matches
            // the right rows only if _timeFormat sorts in time order, with a fixed width and the
            // largest unit first. A null result is treated as a failed query and ends the run. An
            // empty table is not a failure: the run goes on, and every slot starts from nulls.
            if (operationDataTable == null)
                return false;

            // The rows are copied once so that each slot can filter them in memory. The filter is
            // a linear scan, so the cost grows with slots × rows.
            List<DataRow> operationDataList = operationDataTable.AsEnumerable().ToList();

            // Stopping here freezes ElapsedMilliseconds before the log message is formatted, so
            // string work is not counted. The count beside it is operationDataTable.Rows.Count,
            // every stored row whose date_time string sorts inside the range. Rows off the step
            // grid and duplicate times are included, so it need not equal the number of slots, and
            // off-grid rows are never matched by any slot's exact-string filter below.
            sw.Stop();

            // The elapsed time covers only the operation_data query and the copy into a list.
            Console.WriteLine(String.Format("■■■データベース（演算データ - 15/30/60分毎）取得 終了 | （{0}） | 経過時間：{1}ミリ秒 | 取得件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, operationDataTable.Rows.Count));

            // Reset followed by Restart leaves the watch at zero and running, so the next phase is
            // timed on its own rather than added to the first.
            sw.Reset();

            // Restart zeroes the watch and starts it before the opening message is printed and
            // before the six parameter strings are formatted, so this phase's figure includes
            // both. Because ExecuteQuery first waits on the connection's shared lock, a long
            // statement from another user of SQLiteDBAccess.Instance also shows up in this time.
            sw.Restart();

            // The next query stacks three sources into one table keyed by column 0 (low_system_id)
            // and column 1 (date_time). collection_data supplies its own low_system_id.
            // manual_data rows are tagged 1000 and timezone_data rows 1001, which is the only
            // thing that tells them apart in the combined table. collection_data has 31 extra
            // columns after value_0256, and each of the other two SELECTs pads with one null per
            // extra column, because UNION needs equal column counts. Every row therefore has 2 +
            // 256 + 31 = 289 columns. A column added to one SELECT must be matched in the other
            // two at the same position. UNION drops rows that are identical in every column; UNION
            // ALL would keep them. The six positional parameters are start and end for each SELECT
            // in turn, so their order must follow the three WHERE clauses.
            Console.WriteLine(String.Format("■■■データベース（収集データ＆手入力データ＆品種時間帯データ - 15/30/60分毎）取得 開始 | （{0}）", DateTime.Now));

            // 演算に必要な収集・手入力・品種時間帯データを取得する
            _referenceDataTable = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   low_system_id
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
                                                                         FROM     timezone_data
                                                                         WHERE    date_time >= ?
                                                                         AND      date_time <= ?", new object[] { _computeStartDateTime.ToString(_timeFormat), _computeEndDateTime.ToString(_timeFormat),
                                                                                                                     _computeStartDateTime.ToString(_timeFormat), _computeEndDateTime.ToString(_timeFormat),
                                                                                                                     _computeStartDateTime.ToString(_timeFormat), _computeEndDateTime.ToString(_timeFormat)});

            // A null result ends the run before the time loop. On that path _referenceDataList
            // still holds whatever the previous run left, but nothing here reads it. The list is
            // kept in a field so that each slot can filter it by column 1 (date_time) and pass the
            // matching rows from all three sources to CreateOperationData.
            if (_referenceDataTable == null)
                return false;
            else
                _referenceDataList = _referenceDataTable.AsEnumerable().ToList();

            // The elapsed time covers the three-source query and the copy into _referenceDataList.
            sw.Stop();

            // Rows.Count is taken from the combined table after UNION has dropped rows identical
            // in all 289 columns, so it can be lower than the sum of matching rows in
            // collection_data, manual_data and timezone_data. It includes rows whose date_time
            // lies between grid steps; those sit in _referenceDataList, but no slot's exact-match
            // filter ever picks them.
            Console.WriteLine(String.Format("■■■データベース（収集データ＆手入力データ＆品種時間帯データ - 15/30/60分毎）取得 終了 | （{0}） | 経過時間：{1}ミリ秒 | 取得件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, _referenceDataTable.Rows.Count));

            // As before, the insert phase is timed from zero rather than added to the query
            // phases.
            sw.Reset();

            // Besides each slot's own work, the figure started here includes the wait for
            // SQLiteDBAccess.Instance's lock before every DELETE and INSERT. If operation_data is
            // registered there as a monitor table and no transaction is open, it also includes the
            // time observers take, because ExecuteNonQuery calls them synchronously after each
            // write that changed rows.
            sw.Restart();

            // No transaction is opened here, so unless the caller started one on
            // SQLiteDBAccess.Instance, each DELETE and INSERT commits on its own and the
            // connection lock is released between them; another statement on that instance can run
            // in between and find the slot with no row. If the caller did start a transaction,
            // both statements join it, and operation_data notifications wait until its Commit.
            Console.WriteLine(String.Format("■■■データベース（演算データ - 15/30/60分毎）インサート 開始 | （{0}）", DateTime.Now));

            // InsertCount counts rewritten slots, not points, and starts from zero on each run.
            // The loop below walks slots from _computeStartDateTime to _computeEndDateTime
            // inclusive, stepping by intervalTime minutes. intervalTime is read once at the start,
            // so a setting changed mid-run applies only from the next call. It must be greater
            // than zero. At zero or below, targetDateTime never passes the end and only
            // cancellation leaves the loop. Example: 10:00 to 11:00 at 15 gives 10:00, 10:15,
            // 10:30, 10:45 and 11:00, which is five slots. If the end is not on the step grid, the
            // last slot is the last step before it.
            InsertCount = 0;

            // 対象時間帯分ループする
            DateTime targetDateTime = _computeStartDateTime;

            // 対象時間帯分ループする
            while (targetDateTime <= _computeEndDateTime)
            {
                // Cancellation is checked once per slot, before any work for it. A slot already in
                // its point loop runs to the end and is written before the cancel is seen. Slots
                // finished earlier keep their rewritten rows. Returning false here writes nothing
                // for the current slot.
                if (_taskInfo.IsCanceled)
                    return false;

                // 演算結果を格納する変数を初期化する
                Nullable<Double>[] resultValues = new Nullable<Double>[256];

                // 対象時刻を取得する
                string createDateTime = targetDateTime.ToString(_timeFormat);

                // 対象時刻が演算データに存在する場合は、配列に保持する
                int targetCount = 0;
                // These values are the results already stored for this slot, and they seed
                // resultValues before any point is computed. The whole row is deleted and
                // rewritten below, so a point skipped by the access check keeps its stored value
                // only because it is loaded here first. Without this step, that point's column
                // would be written back as null. The match is exact string equality on date_time.
                // A stored time written in any other format than _timeFormat is not found, and the
                // slot then starts from all nulls. This query is lazy: it scans operationDataList
                // once for Any and again for the foreach.
                IEnumerable<DataRow> temp = operationDataList.Where(row => row.Field<string>(0) == createDateTime);
                // With no stored row for this slot, every element of resultValues stays null,
                // including those of points the access check skips.
                if (temp.Any())
                {
                    // TryParse overwrites value on every call, including failed ones. A failed
                    // parse stores null in the array, not the 0 left in value.
                    double value = 0;
                    // If more than one operation_data row has this time, each later row overwrites
                    // the earlier one column by column, nulls included. The query has no ORDER BY,
                    // so which row ends up last is not fixed.
                    foreach (DataRow row in temp)
                    {
                        // ItemArray.Length - 1 leaves out column 0, the date_time string. With 257
                        // selected columns, i runs from 0 to 255 and column i + 1 lands in
                        // resultValues[i], so value_0001 goes to index 0 and value_0256 to index
                        // 255. The SELECT above must keep date_time first and exactly 256 value
                        // columns, or the indexes shift or run past the end of the array.
                        for (int i = 0; i < row.ItemArray.Length - 1; i++)
                        {
                            // A stored NULL arrives as DBNull, whose string form is empty. Parsing
                            // the empty string fails, so that index is set to null rather than
                            // left at 0. The value goes through a string and back using the
                            // current culture on both sides.
                            if (Double.TryParse(row[i + 1].ToString(), out value))
                                resultValues[i] = value;
                            else
                                resultValues[i] = null;
                        }
                    }
                }
                
                // 演算に必要な全データ（収集・手入力・品種時間帯）を取得する
                var referenceDatas = _referenceDataList.Where(row => row.Field<string>(1) == createDateTime).ToList();

                // ポイント毎の演算を行う
                foreach (DataRow row in _operationInfoList)
                {
                    // _resultValue, _missingFlag and _decimalFlag are fields, not locals, so each
                    // point's values would carry over into the next point without this reset. The
                    // reset also runs for points the access check then skips.
                    _resultValue = 0;
                    // _pointID, _expressions and _decimalPoint need no reset of this kind, because
                    // each is overwritten below for every point before the access check. After the
                    // loop, and after any early return, all six fields still hold what the last
                    // point examined left in them, even when that point was skipped.
                    _missingFlag = false;
                    // _decimalFlag starts true and turns false only when column 5 cannot be read
                    // as an integer. A null column 5 gives an empty string, which fails to parse,
                    // leaves _decimalPoint at 0 and sets the flag to false.
                    _decimalFlag = true;

                    // ポイントIDを取得する
                    _pointID = Convert.ToInt32(row.Field<Int64>(0));

                    // 演算式を取得する
                    _expressions = row.Field<string>(4);

                    // 演算小数点を取得する
                    if (!Int32.TryParse(row.Field<Int64?>(5).ToString(), out _decimalPoint))
                        _decimalFlag = false;

                    // データ取得したうちの対象ポイント情報を取得する
                    List<PointInfo> pointInfoList = _pointInfoMap[_pointID];

                    // ポイントデータが存在する場合は、子孫ポイントのアクセス可能権限があるか確認する
                    if (_pointData != null)
                    {
                        // 子孫アクセス権限の有無確認スタンバイ
                        bool noParentIDFlag = false;

                        // 自階層の下位システムIDを取得する
                        int mySelfLowSystemID = Int32.Parse("1002");

                        // 子孫アクセス権限の有無を確認する
                        bool mySelfFlag = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == mySelfLowSystemID && rowPoint.Field<Int64>(1) == _pointID).Any();

                        // A point is in scope if _pointData already holds the pair (1002, point
                        // id). It is also in scope if any of its PointInfo entries has its
                        // (ParentId, Id) pair in _pointData. With an empty pointInfoList, only the
                        // first test can admit the point. A point admitted only through a parent
                        // gets a (1002, point id) row added below, and that row stays in
                        // _pointData for the rest of the run. From the next slot on, that point
                        // passes the first test directly. In the same slot, a later point whose
                        // entry has ParentId 1002 and that Id is also admitted. So the order of
                        // _operationInfoList can change which points are computed in the first
                        // slot. Example: B's entry is (1002, A). If A comes before B, both are
                        // computed from the first slot. If B comes first, B is skipped in the
                        // first slot and computed from the second. When _pointData is null, no
                        // check is made and every point is computed.
                        foreach(PointInfo pointInfo in pointInfoList)
                        {
                            // Each test scans every row of _pointData. The work grows with slots ×
                            // points × entries per point × rows in _pointData.
                            bool temp1 = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == pointInfo.ParentId && rowPoint.Field<Int64>(1) == pointInfo.Id).Any();
                            // Despite its name, noParentIDFlag turns true when a matching pair is
                            // found and never goes back to false. The loop therefore acts as an
                            // Any over the entries, but it checks every entry instead of stopping
                            // at the first match.
                            if (temp1)
                                noParentIDFlag = temp1;
                        }

                        // システムデータテーブルにポイントと自階層と親の自階層がない場合はスキップする
                        if (!mySelfFlag && !noParentIDFlag)
                            continue;

                        // システムデータテーブルにポイントが割り当てられていない場合は、割り当てる
                        if (!mySelfFlag)
                            _pointData.Rows.Add(new object[] { mySelfLowSystemID, _pointID });
                    }

                    // 演算処理を行う
                    var result = CreateOperationData(ref resultValues, createDateTime, pointInfoList, referenceDatas);

                    // 演算処理に失敗した場合は、処理を中止する
                    if (!result)
                        return false;

                    // Only points that passed the access check and were handed to
                    // CreateOperationData are counted. If the count stays at zero, the slot's
                    // stored row is neither deleted nor rewritten and keeps its old values. With
                    // one or more, all 256 columns are rewritten from resultValues. The columns of
                    // points not computed carry the values loaded from operation_data above.
                    targetCount++;
                }

                // 取得した演算データ（15/30/60分毎）が存在する場合は、当該時刻のデータをインサートする
                if (targetCount > 0)
                {
                    // objList holds the time string at index 0 and the 256 results at indexes 1 to
                    // 256, one per placeholder in the insert. Copying a null Nullable<Double> into
                    // an object[] leaves that element null.
                    object[] objList = null;

                    // 同一時刻データが存在する場合は削除する
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"DELETE FROM  operation_data
                                                                   WHERE date_time = ?", new object[] { createDateTime }) < 0)
                    {
                        // A negative count is the failure signal. Zero deleted rows is normal for
                        // a slot with no stored row yet. Returning here writes nothing for this
                        // slot, and later slots are not processed. Slots already written keep
                        // their new rows.
                        return false;
                    }

                    // 時刻＋演算結果の256個の値を格納する
                    objList = new object[257];

                    // 時刻を格納する
                    objList[0] = createDateTime;

                    // 演算結果を格納する
                    Array.Copy(resultValues, 0, objList, 1, resultValues.Length);

                    // 演算データ（15/30/60分毎）インサートを実行する
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"INSERT INTO operation_data( date_time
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
                                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", objList) != 1)
                    {
                        // The insert must report exactly one affected row. The 257 placeholders
                        // must stay equal in number to objList, one for the time and one per
                        // value_0001 to value_0256. The delete above has already run, and nothing
                        // in this method restores the old row. Returning here leaves this slot
                        // without a stored row, and later slots are not processed.
                        return false;
                    }

                    // One row is written per slot, so after the loop this equals the number of
                    // slots rewritten.
                    InsertCount++;
                }

                // 次の対象時刻に進める
                targetDateTime = targetDateTime.AddMinutes(intervalTime);
            }

            // The insert-phase time covers every slot: the filtering, the point computations, and
            // each delete and insert.
            sw.Stop();

            // The logged count is InsertCount, the number of rewritten slots. Points computed are
            // not counted here.
            Console.WriteLine(String.Format("■■■データベース（演算データ - 15/30/60分毎）インサート 終了 | （{0}） | 経過時間：{1}ミリ秒 | インサート件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, InsertCount));

            // The watch is left stopped at zero only on this successful path. Every return false
            // after the first Restart leaves it running, so code reading sw after a failed or
            // canceled run sees time still growing; a cancel during the insert phase, for example,
            // leaves it counting from the insert-phase Restart.
            sw.Reset();

            // True is also returned when no slot had an in-scope point and nothing was written.
            // Only InsertCount tells that case apart from a run that wrote rows.
            return true;
        }
        #endregion
    }
}

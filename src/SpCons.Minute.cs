/*
 * Recomputes the stored spcons_data rows for each time step from _calculationStartDateTime to
 * _calculationEndDateTime, both ends inclusive, moving forward by the configured cycle in minutes.
 * It first loads two sets of rows for that range into in-memory DataRow lists. One is the
 * spcons_data rows already stored; the other is a single UNION of collection, manual, timezone and
 * operation rows. For each step it seeds a 256-slot value array from any stored row for that time,
 * then calls CreateSpConsData for each point in _spConsInfoList that passes the optional
 * _pointData filter. Per-point state is handed over through instance fields rather than
 * parameters. When at least one point was computed for a step, the step's row is deleted and
 * inserted again from the array. The method returns false on a null query result, a cancel, a
 * failed calculation or a failed write, and true after printing the stopwatch readings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Constant = EdgeApp.Common.Constant;

namespace EdgeApp
{
    /// <summary>
    /// 原単位演算クラス
    /// </summary>
    public partial class SpCons
    {
        #region メソッド
        #region プライベートメソッド
        /// <summary>
        /// 原単位演算（15/30/60分）
        /// </summary>
        /// <returns></returns>
        private bool CalculationMinute()
        {
            //演算周期を取得
            int cycle = SystemSettings.Instance.GetCycle;
            // _timeFormat is an instance field, not a local, so setting it here also changes what
            // any other member reading it sees for the rest of this run. Every date string this
            // method produces comes from this format: the query bounds, the per-step key and the
            // date_time it writes. Every match against date_time is a plain text comparison, so
            // stored rows written in any other text form neither fall inside the range nor match a
            // step. The >= and <= filters also select the right span only when the format's text
            // sorts in the same order as the times.
            _timeFormat = Constant.TIME_FORMAT_YYYYMMDDHHMM;

            // sw1 to sw13 are instance stopwatches that this method starts and stops around each
            // phase and reads only at the end. This method never resets them, so unless something
            // else does, each reading adds to whatever they held from earlier runs. Every early
            // return below leaves the currently running stopwatch unstopped and skips the
            // printout, so readings are complete only after a successful run.
            sw1.Start();
            #region データベース（原単位データ - 15/30/60分毎）
            // Loads the spcons_data rows already stored for the range, inclusive at both ends.
            // Column 0 is date_time and columns 1 to 256 are value_0001 to value_0256. The step
            // loop depends on that fixed layout: it matches rows by the text in column 0 and
            // copies column i+1 into slot i of the value array. Changing the order or count of
            // columns in this SELECT therefore shifts or breaks that copy. The two ? markers bind
            // by position to the start and end strings in the array that follows.
            DataTable spConsDataTable = SQLiteDBAccess.Instance.ExecuteQuery
                                                      (@"SELECT   date_time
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
                                                 FROM    spcons_data
                                                 WHERE   date_time >= ?
                                                 AND     date_time <= ?", new object[] { _calculationStartDateTime.ToString(_timeFormat), //演算開始日時
                                                                                         _calculationEndDateTime.ToString(_timeFormat) });   //演算終了日時

            // Only a null table is treated as a failed query. An empty table is accepted and
            // simply means that no step is seeded with stored values, so each step's array starts
            // all null.
            if (spConsDataTable == null)
            {
                // Failing here leaves sw1 running and skips every later phase. No spcons_data row
                // is read for a step, deleted or written, and the caller gets false with
                // InsertCount unchanged from before this call.
                return false;
            }
            // Copying the rows into a list once lets each step scan memory instead of querying the
            // database again for its own time. AsEnumerable yields the table's own DataRow
            // objects, so the list and the table refer to the same rows. The work still grows with
            // steps times rows: with 4 steps and 4 stored rows, each step's filter walks all 4
            // rows, 16 comparisons per pass.
            List<DataRow> spConsDataList = spConsDataTable.AsEnumerable().ToList();
            // sw1 covers the first query and the list copy, but not the later per-step filtering
            // of that list, which sw5 and sw6 cover.
            sw1.Stop();
            #endregion

            // sw2 times the second load, the reference rows that are later filtered by step time
            // and handed to CreateSpConsData for each point.
            sw2.Start();
            #region データベース（収集データ＆手入力データ＆品種時間帯データ＆演算データ - 15/30/60分毎）

            // Merges four tables into one result for the same inclusive range. Column 0 is
            // low_system_id: collection_data supplies its own, while manual_data, timezone_data
            // and operation_data rows are tagged with the literals 1000, 1001 and 1002, so a row's
            // source can be read from that column. Column 1 is date_time, then value_0001 to
            // value_0256. collection_data adds the extra value_1001 to value_1255 columns, and the
            // other three branches fill those positions with null, because each UNION branch must
            // return the same number of columns. UNION, unlike UNION ALL, drops rows identical in
            // every column.
            _referenceDataTable = SQLiteDBAccess.Instance.ExecuteQuery
                                                   (@"SELECT   low_system_id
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
                                                                         AND      date_time <= ?
                                                                         UNION
                                                                         SELECT   1002 AS low_system_id 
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
                                                                         FROM     operation_data
                                                                         WHERE    date_time >= ?
                                                                         AND      date_time <= ?", new object[] { _calculationStartDateTime.ToString(_timeFormat), //演算開始日時
                                                                                                                  _calculationEndDateTime.ToString(_timeFormat), //演算終了日時
                                                                                                                  _calculationStartDateTime.ToString(_timeFormat), //演算開始日時
                                                                                                                  _calculationEndDateTime.ToString(_timeFormat), //演算終了日時
                                                                                                                  _calculationStartDateTime.ToString(_timeFormat), //演算開始日時
                                                                                                                  _calculationEndDateTime.ToString(_timeFormat), //演算終了日時
                                                                                                                  _calculationStartDateTime.ToString(_timeFormat), //演算開始日時
                                                                                                                  _calculationEndDateTime.ToString(_timeFormat) }); //演算終了日時

            // The eight positional parameters bind in order to the four WHERE clauses, a start and
            // end pair for each branch. Adding, removing or reordering a branch means changing
            // that array to match, or the bounds land on the wrong branch. As with the first
            // query, only a null result counts as failure; an empty result lets the loop run with
            // empty reference lists.
            if (_referenceDataTable == null)
            {
                // Returning here leaves sw2 running. sw1 has already stopped and nothing has yet
                // been deleted or written, so the stored data is unchanged.
                return false;
            }
            // _referenceDataList is an instance field, so the loaded rows outlive this call and
            // other members of the class can reach them. Within this method it is only filtered,
            // once per step, by column 1, which is the date_time text in the UNION result, to
            // build the rows passed to CreateSpConsData.
            _referenceDataList = _referenceDataTable.AsEnumerable().ToList();
            // sw2 covers the UNION query and the list copy, not the per-step filtering done inside
            // the loop.
            sw2.Stop();
            #endregion

            // sw3 spans the whole step loop, so time also counted by the nested timers sw4 to sw13
            // is included in its reading, together with the reference filtering and each call to
            // CreateSpConsData.
            sw3.Start();
            // InsertCount counts steps whose row was deleted and written again, not points
            // computed. It is reset here so the printed figure covers this call. After an early
            // return it still holds the number of steps completed before that return.
            InsertCount = 0;
            #region データベース（原単位データ - 15/30/60分毎）インサート
            // The first step is exactly _calculationStartDateTime, so any offset from the cycle
            // carries through every step. For example, a 10:05 start with a 15-minute cycle visits
            // 10:05, 10:20, 10:35 and so on, and the stored rows and reference rows must carry
            // those same times as text to be matched.
            DateTime processingDateTime = _calculationStartDateTime;
            // Both ends are inclusive. A 10:00 start, 11:00 end and 15-minute cycle give 10:00,
            // 10:15, 10:30, 10:45 and 11:00, five steps; an end of 10:50 gives four. The loop
            // advances only through AddMinutes(cycle) at the bottom, so it relies on cycle being
            // positive to reach the end. If the start is after the end, no step runs and the
            // method returns true with InsertCount 0.
            while (processingDateTime <= _calculationEndDateTime)
            {
                // sw4 times only the cancellation check at the top of each step.
                sw4.Start();
                #region キャンセル押下確認
                //キャンセルが押下された場合
                if (_taskInfo.IsCanceled)
                {
                    // Cancellation is checked once per step, before any of that step's work, so a
                    // step already under way is not interrupted by a cancel. Steps written before
                    // the cancel stay in spcons_data, since nothing in this method removes them.
                    // The caller receives the same false it would get for an error and cannot tell
                    // the two apart from the return value.
                    return false;
                }
                // Reached only when the task is not cancelled; on cancel sw4 is left running.
                sw4.Stop();
                #endregion

                //指示値を配列に格納
                double?[] convertedEnergyValue = new double?[256];
                // createDateTime is the step's key. It is compared with column 0 of stored
                // spcons_data rows and with column 1 of reference rows, it is the value used by
                // the DELETE, and it is written as date_time. All four uses must share
                // _timeFormat's text. The value array declared just above is new for each step, so
                // its 256 slots start as null and nothing from the previous step carries over.
                string createDateTime = processingDateTime.ToString(_timeFormat);
                // insertCount is local and counts the points that CreateSpConsData handled at this
                // step. No row is inserted per point; the count only decides, after the point
                // loop, whether the step's row is deleted and written again.
                int insertCount = 0;

                // sw5 is meant to time finding the stored row for this step.
                sw5.Start();
                #region 原単位演算データから同じ時間のデータを取得
                // Selects the stored rows whose date_time text equals the step key. The query is
                // deferred: it runs once when Any() is called and again in the foreach below, and
                // each run scans the stored list until it finds a match or, in the foreach, to the
                // end. sw5 therefore times only the building of the query, and the scans fall
                // under sw6.
                var SpConsRows = from row in spConsDataList
                                 where row.Field<string>(0) == createDateTime
                                 select row;
                // Nothing has been enumerated yet at this point, so this reading is close to zero
                // for each step.
                sw5.Stop();
                #endregion

                // sw6 covers both runs of the deferred query and the parsing of every matching row
                // into the value array.
                sw6.Start();
                #region 取得した原単位演算データを指示値の配列に格納
                // When no stored row exists for the step, the array stays all null. The row
                // written for this step then holds only the slots that the point loop sets, and
                // null for the rest.
                if (SpConsRows.Any())
                {
                    // value is reused for every cell. TryParse overwrites it on each call and sets
                    // it to 0 on failure, which is why the else branch stores null explicitly
                    // instead of copying value.
                    double value = 0;
                    // Normally one row matches. If several stored rows share this date_time, each
                    // is copied in turn and the last one's cells win in every slot, including
                    // nulls that overwrite numbers from an earlier row. The DELETE later removes
                    // all of them and one row replaces them.
                    foreach (DataRow spConsRow in SpConsRows)
                    {
                        // ItemArray.Length is 257 for these rows, date_time plus 256 values, so i
                        // runs from 0 to 255 and fills exactly the 256 slots. The upper bound
                        // follows the SELECT's column count, so adding a column to that query
                        // would push i past the array. ItemArray builds a new object array each
                        // time it is read, and here it is read on every pass of the loop.
                        for (int i = 0; i < spConsRow.ItemArray.Length - 1; i++)
                        {
                            // Each cell is turned into text with ToString and parsed back with
                            // double.TryParse. A numeric cell becomes its number, and a DBNull
                            // cell, whose text is empty, fails and becomes null. For example, a
                            // stored 12.5 in value_0003, which is column 3, gives i = 2 and lands
                            // in slot 2.
                            if (double.TryParse(spConsRow[i + 1].ToString(), out value))
                            {
                                // Slot i corresponds to value_(i+1): slot 0 to value_0001 and slot
                                // 255 to value_0256. The INSERT uses the same mapping when it
                                // copies slot i to parameter i+1, so values read here are written
                                // back to their own columns.
                                convertedEnergyValue[i] = value;
                            }
                            else
                            {
                                // A blank or non-numeric cell becomes null rather than 0, keeping
                                // "no value" distinct from a real zero when the row is written
                                // again.
                                convertedEnergyValue[i] = null;
                            }
                        }
                    }
                }

                // sw6 stops after the stored row, if any, has been parsed into the array.
                sw6.Stop();
                #endregion

                // Picks this step's reference rows once, by column 1, the date_time text in the
                // UNION result. They are held in a list so that each point at this step reuses it
                // instead of rescanning the full reference set. The list may hold rows from
                // several sources for the same time, told apart by column 0. An empty list is
                // still passed on.
                List<DataRow> referenceDataRows = _referenceDataList.Where(row => row.Field<string>(1) == createDateTime).ToList();
                //原単位計測点情報のDataRowをループ
                foreach (DataRow spConsInfoRow in _spConsInfoList)
                {
                    // sw7 times loading one point's definition into the shared fields, including
                    // the decimal-place parse.
                    sw7.Start();
                    #region 原単位計測点情報を変数に格納
                    // _resultValue, _missingFlag and _decimalFlag are instance fields, not locals,
                    // so other members of the class such as CreateSpConsData can reach them. They
                    // are reset for each point so that one point does not start with what the
                    // previous point left behind. The starting state is a result of 0 with both
                    // flags set.
                    _resultValue = 0;
                    // The missing flag starts true for each point. Nothing later in this method
                    // changes it, so any change comes from the calculation for that point.
                    _missingFlag = true;
                    // The decimal flag starts true and is cleared below only when column 7 of the
                    // point row does not yield an int.
                    _decimalFlag = true;

                    //原単位の計測点情報を変数に格納
                    _pointID = Convert.ToInt32(spConsInfoRow.Field<long>(0));
                    // Column 0, read just above into _pointID, and columns 3 and 4 are read as
                    // long. Field<long> throws on a null cell, and Convert.ToInt32 throws for a
                    // value outside int range. Either ends the method with an exception rather
                    // than a false return. Columns 3 and 4 give the energy source as a low system
                    // id and point id pair.
                    _energyLowSystemID = Convert.ToInt32(spConsInfoRow.Field<long>(3));
                    // The energy point id pairs with _energyLowSystemID. The _pointData check
                    // below matches on both parts, so the same point id under another low system
                    // id does not count.
                    _energyPointID = Convert.ToInt32(spConsInfoRow.Field<long>(4));
                    // Columns 5 and 6 give the production source as a pair in the same way.
                    // Columns 1 and 2 of the point row are not read in this method.
                    _productionLowSystemID = Convert.ToInt32(spConsInfoRow.Field<long>(5));
                    // All five ids are stored in fields before the filter runs, because the
                    // filter's lambdas read these fields. A point that is skipped still leaves its
                    // own ids in them until the next point overwrites them.
                    _productionPointID = Convert.ToInt32(spConsInfoRow.Field<long>(6));

                    //小数点以下桁数の文字型を数値型に変換できない場合
                    if (!int.TryParse(spConsInfoRow.Field<long?>(7).ToString(), out _decimalPoint))
                    {
                        // Column 7 is read as a nullable long and turned into text for
                        // int.TryParse. A null cell gives empty text, and a number outside int
                        // range also fails to parse. In both cases _decimalPoint becomes 0 and the
                        // flag is cleared. A stored 2 gives _decimalPoint 2 with the flag still
                        // true.
                        _decimalFlag = false;
                    }
                    // sw7 stops only after the parse, so its reading includes the decimal-place
                    // check.
                    sw7.Stop();
                    #endregion

                    //計測点情報にデータ固定値の計測点が存在する場合
                    if (_pointData != null)
                    {
                        //自分自身の計測点か確認
                        int mySelfLowSystemID = int.Parse("1003");

                        // When _pointData is present, it limits which points are computed. Each of
                        // the three checks scans its rows, reading column 0 as low system id and
                        // column 1 as point id, both as long, so those cells must hold non-null
                        // integers. The first check looks for this point itself under 1003, the
                        // low system id this method uses for its own points.
                        sw8.Start();
                        // Where(...).Any() stops at the first matching row. A row of (1003,
                        // _pointID) means the point is listed itself, whether it was loaded that
                        // way or added at an earlier step.
                        bool containsMySelfPoint = _pointData.AsEnumerable()
                            .Where(rowPoint => rowPoint.Field<long>(0) == mySelfLowSystemID && rowPoint.Field<long>(1) == _pointID)
                            .Any();
                        // sw8 times only the check for the point itself.
                        sw8.Stop();

                        // The second check asks whether the point's energy source pair appears in
                        // _pointData. It runs even when the first check already matched, so all
                        // three scans happen for every point while the filter is active.
                        sw9.Start();
                        //エネルギー量計測点に紐づけられた計測点か確認
                        bool containsEnergyPoint = _pointData.AsEnumerable()
                            .Where(rowPoint => rowPoint.Field<long>(0) == _energyLowSystemID && rowPoint.Field<long>(1) == _energyPointID)
                            .Any();
                        // sw9 times only the energy source check.
                        sw9.Stop();

                        // The third check does the same for the production source pair. Together
                        // the checks let a point through when it is listed itself or when either
                        // of its sources is listed. For example, with _pointData holding only
                        // (1003, 7), point 7 passes on the first check, and a point whose energy
                        // source is (1003, 7) passes on the second.
                        sw10.Start();
                        //生産数計測点に紐づけられた計測点か確認
                        bool containsProductionPoint = _pointData.AsEnumerable()
                            .Where(rowPoint => rowPoint.Field<long>(0) == _productionLowSystemID && rowPoint.Field<long>(1) == _productionPointID)
                            .Any();
                        // A point matching none of the three checks is skipped. A point that
                        // passed only through a source is added to _pointData as (1003, _pointID).
                        // At later steps it then passes on the first check, and any point later in
                        // _spConsInfoList that uses it as a source now passes too. A point earlier
                        // in the list sees the addition only from the next step on. Added rows
                        // stay in _pointData after this method returns.
                        sw10.Stop();

                        //３項目ともTrueでない場合
                        if (!containsMySelfPoint && !containsEnergyPoint && !containsProductionPoint)
                        {
                            //次のレコードへ
                            continue;
                        }

                        //自分自身の計測点でない場合
                        if (!containsMySelfPoint)
                        {
                            //データ固定値の計測点情報に追加
                            _pointData.Rows.Add(mySelfLowSystemID, _pointID);
                        }
                    }

                    //原単位演算処理
                    if (!CreateSpConsData(ref convertedEnergyValue, createDateTime, referenceDataRows))
                    {
                        // A failed calculation ends the whole run at once. This step's delete and
                        // insert are not done, earlier steps keep their rewritten rows, and the
                        // log lines are skipped. Because the array is passed by ref,
                        // CreateSpConsData can change its elements or replace it. Whatever the
                        // variable holds when the point loop ends is what gets written for this
                        // step.
                        return false;
                    }
                    // Counted only after a successful calculation, so skipped points do not count.
                    // One computed point is enough to have the step's row written again.
                    ++insertCount;
                }

                //インサートが行われていた場合
                if (insertCount > 0)
                {
                    // parameters is filled below before use; the null start only gives the local a
                    // definite value.
                    object[] parameters = null;

                    // sw11 times the delete of this step's existing rows.
                    sw11.Start();
                    #region 既存データ削除
                    // The stored row for this time is removed before inserting, so a run replaces
                    // rather than duplicates the step's row. The array began with the stored
                    // values, so slots the calculation left untouched are written back as they
                    // were. Deleting by date_time text removes every row with that text, so
                    // duplicates found earlier end up as a single row.
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"DELETE FROM  spcons_data
                                                    WHERE date_time = ?"
                                                   , new object[] { createDateTime }) < 0)   //日時
                    {
                        // Only a negative count is treated as failure. Deleting zero rows is
                        // normal for a time with no stored row. A failure here stops the run
                        // before this step's insert, so the stored row may or may not still exist
                        // depending on how far the delete got.
                        return false;
                    }
                    // sw11 stops only after a successful delete.
                    sw11.Stop();
                    #endregion

                    // sw12 times building the parameter array from the value array.
                    sw12.Start();
                    #region テーブルに追加パラメータを作成
                    // The array has 257 slots, one for date_time and one for each of the 256 value
                    // columns. This matches both the INSERT's column list and its 257 ? markers;
                    // if either count changes, this length must change with it.
                    parameters = new object[257];
                    // Slot 0 binds to date_time, the first column in the INSERT list, and uses the
                    // same step key the DELETE just used.
                    parameters[0] = createDateTime;
                    // Copies slot i of the value array to parameter i+1, so slot 0 goes to
                    // value_0001 and slot 255 to value_0256. Copying double? into object boxes
                    // each element. A null element boxes to a null reference, so empty slots reach
                    // the database as null parameters rather than 0.
                    Array.Copy(convertedEnergyValue, 0, parameters, 1, convertedEnergyValue.Length);
                    #endregion
                    // sw12 covers only the allocation and copy, which are done entirely in memory.
                    sw12.Stop();

                    // sw13 times the insert of this step's row.
                    sw13.Start();
                    #region テーブルに追加
                    // Writes one row: date_time followed by the 256 values, bound to parameters
                    // strictly by position. The column order here must match the parameter order
                    // built above. The VALUES list holds 257 markers, twelve lines of 20 and a
                    // last line of 17, and the result must be exactly 1 affected row for the step
                    // to count.
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"INSERT INTO spcons_data( date_time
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
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)"
                                                       , parameters) != 1)  //原単位演算値
                    {
                        // Any result other than 1, including 0, ends the run after the delete for
                        // this step has already run, so this time may be left with no row. sw13 is
                        // left running.
                        return false;
                    }
                    // sw13 stops only after a successful insert.
                    sw13.Stop();
                    #endregion

                    // A step is counted only after both its delete and insert succeeded, so
                    // InsertCount never includes a step that failed partway.
                    InsertCount++;
                }

                //演算周期分の時間を加算
                processingDateTime = processingDateTime.AddMinutes(cycle);
            }
            // sw3 stops only when the loop finishes normally; every early return above leaves it
            // running.
            sw3.Stop();
            // The log lines run only on success. sw, with no number, is not started or stopped in
            // this method, and _spConsInfoTable is read here only for its row count; both are set
            // up elsewhere in the class.
            Console.WriteLine(
                             $"■■■データベース（原単位計測点情報）取得 | 経過時間：{sw.ElapsedMilliseconds}ミリ秒 | 取得件数：{_spConsInfoTable.Rows.Count}件");
            // Reports the row count of the first query, the stored spcons_data rows found for the
            // range before any were rewritten.
            Console.WriteLine(
                             $"■■■データベース（原単位データ - 15/30/60分毎）取得 |  経過時間：{sw1.ElapsedMilliseconds}ミリ秒 | 取得件数：{spConsDataTable.Rows.Count}件");
            // Reports the row count of the UNION result after duplicate rows were merged, across
            // all four sources together.
            Console.WriteLine(
                             $"■■■データベース（収集データ＆手入力データ＆品種時間帯データ＆演算データ - 15/30/60分毎）取得 | 経過時間：{sw2.ElapsedMilliseconds}ミリ秒 | 取得件数：{_referenceDataTable.Rows.Count}件");
            // The count printed here is steps written, not points computed, and sw3's time
            // includes every CreateSpConsData call.
            Console.WriteLine(
                             $"■■■データベース（原単位データ - 15/30/60分毎）インサート | 経過時間：{sw3.ElapsedMilliseconds}ミリ秒 | インサート件数：{InsertCount}件");
            // Time spent checking for cancellation, summed over every step.
            Console.WriteLine(
                             $"■■■■データベース（原単位データ - 15/30/60分毎）インサート キャンセル押下確認 | 経過時間：{sw4.ElapsedMilliseconds}ミリ秒");
            // Because the query is deferred, this reading covers only building it and not the
            // scans.
            Console.WriteLine(
                             $"■■■■データベース（原単位データ - 15/30/60分毎）インサート 原単位演算データから同じ時間のデータを取得 | 経過時間：{sw5.ElapsedMilliseconds}ミリ秒");
            // Includes both scans of the stored list and the parsing of matching rows, summed over
            // every step.
            Console.WriteLine(
                             $"■■■■データベース（原単位データ - 15/30/60分毎）インサート 取得した原単位演算データを指示値の配列に格納 | 経過時間：{sw6.ElapsedMilliseconds}ミリ秒");
            // Time spent loading point definitions into fields, summed over every point at every
            // step.
            Console.WriteLine(
                             $"■■■■データベース（原単位データ - 15/30/60分毎）インサート 原単位計測点情報を変数に格納 | 経過時間：{sw7.ElapsedMilliseconds}ミリ秒");
            // Time for the check for the point itself; it accumulates only while _pointData is
            // present.
            Console.WriteLine(
                             $"■■■■データベース（原単位データ - 15/30/60分毎）インサート 自分自身の計測点か確認 | 経過時間：{sw8.ElapsedMilliseconds}ミリ秒");
            // Time for the energy source check, under the same condition as the previous line.
            Console.WriteLine(
                             $"■■■■データベース（原単位データ - 15/30/60分毎）インサート エネルギー量計測点に紐づけられた計測点か確認 | 経過時間：{sw9.ElapsedMilliseconds}ミリ秒");
            // Time for the production source check, under the same condition.
            Console.WriteLine(
                             $"■■■■データベース（原単位データ - 15/30/60分毎）インサート 生産数計測点に紐づけられた計測点か確認 | 経過時間：{sw10.ElapsedMilliseconds}ミリ秒");
            // sw14 to sw25 are never started or stopped in this method; their readings come from
            // other members of the class. The printed order does not follow their numbers.
            Console.WriteLine(
                            $"■■■■データベース（原単位データ - 15/30/60分毎）インサート 参照データテーブルからエネルギー量計測点のレコードを抽出 | 経過時間：{sw14.ElapsedMilliseconds}ミリ秒");
            // The production-side counterpart of the previous reading, also timed outside this
            // method.
            Console.WriteLine(
                            $"■■■■データベース（原単位データ - 15/30/60分毎）インサート 参照データテーブルから生産数計測点のレコードを抽出 | 経過時間：{sw15.ElapsedMilliseconds}ミリ秒");
            // Time for building values, timed outside this method, likely overlapping the two
            // readings above it.
            Console.WriteLine(
                            $"■■■■データベース（原単位データ - 15/30/60分毎）インサート 計測値を作成 | 経過時間：{sw16.ElapsedMilliseconds}ミリ秒");
            // A finer reading nested under the value-building time, timed outside this method.
            Console.WriteLine(
                            $"■■■■■データベース（原単位データ - 15/30/60分毎）インサート 計測値を作成 計測点のAny()処理 | 経過時間：{sw23.ElapsedMilliseconds}ミリ秒");
            // Another nested reading timed outside this method, for the energy side.
            Console.WriteLine(
                            $"■■■■■データベース（原単位データ - 15/30/60分毎）インサート 計測値を作成 エネルギー量計測点のListからDataRow取得 | 経過時間：{sw24.ElapsedMilliseconds}ミリ秒");
            // The production-side counterpart of the previous reading, timed outside this method.
            Console.WriteLine(
                            $"■■■■■データベース（原単位データ - 15/30/60分毎）インサート 計測値を作成 生産数計測点のListからDataRow取得 | 経過時間：{sw25.ElapsedMilliseconds}ミリ秒");
            // A nested reading timed outside this method, for locating the energy column.
            Console.WriteLine(
                            $"■■■■■データベース（原単位データ - 15/30/60分毎）インサート 計測値を作成 エネルギー量計測点の列位置取得 | 経過時間：{sw21.ElapsedMilliseconds}ミリ秒");
            // A nested reading timed outside this method, for the energy difference value.
            Console.WriteLine(
                            $"■■■■■データベース（原単位データ - 15/30/60分毎）インサート 計測値を作成 エネルギー量計測点の差分値取得 | 経過時間：{sw19.ElapsedMilliseconds}ミリ秒");
            // The production-side counterpart of the column lookup, timed outside this method.
            Console.WriteLine(
                            $"■■■■■データベース（原単位データ - 15/30/60分毎）インサート 計測値を作成 生産数計測点の列位置取得 | 経過時間：{sw22.ElapsedMilliseconds}ミリ秒");
            // The production-side counterpart of the difference value, timed outside this method.
            Console.WriteLine(
                            $"■■■■■データベース（原単位データ - 15/30/60分毎）インサート 計測値を作成 生産数計測点の差分値取得 | 経過時間：{sw20.ElapsedMilliseconds}ミリ秒");
            // A nested reading timed outside this method, for the division step.
            Console.WriteLine(
                            $"■■■■■データベース（原単位データ - 15/30/60分毎）インサート 計測値を作成 原単位計算（割り算） | 経過時間：{sw18.ElapsedMilliseconds}ミリ秒");
            // A reading timed outside this method, printed among the per-point timings.
            Console.WriteLine(
                            $"■■■■データベース（原単位データ - 15/30/60分毎）インサート 計測点を設定 | 経過時間：{sw17.ElapsedMilliseconds}ミリ秒");
            // Delete time summed only over steps where at least one point was computed.
            Console.WriteLine(
                             $"■■■■データベース（原単位データ - 15/30/60分毎）インサート 既存データ削除 | 経過時間：{sw11.ElapsedMilliseconds}ミリ秒");
            // Time to build the parameter arrays, summed over the same steps as the delete.
            Console.WriteLine(
                             $"■■■■データベース（原単位データ - 15/30/60分毎）インサート Array.Copy処理 | 経過時間：{sw12.ElapsedMilliseconds}ミリ秒");
            // Insert time summed over the same steps, the last reading before the method returns.
            Console.WriteLine(
                             $"■■■■データベース（原単位データ - 15/30/60分毎）インサート テーブルに追加 | 経過時間：{sw13.ElapsedMilliseconds}ミリ秒");
            #endregion


            // true means each step from start to end was visited without a cancel or failure. It
            // does not mean any row was written, since steps where no point was computed are left
            // as they were.
            return true;
        }
        #endregion
        #endregion
    }
}

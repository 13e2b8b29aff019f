/*
 * Recomputes the year-level rows of operation_data_year for every year between the converted start
 * and end of a run. It first loads two sets for the whole range: the existing operation rows, and
 * one combined reference set built from the collection, manual and timezone year tables, with each
 * row tagged by a low_system_id. It then walks the range one year at a time. For each year it
 * seeds a 256-slot array from any stored operation row, then calls CreateOperationData once for
 * each entry of _operationInfoList that passes the _pointData check. If any of those calls ran, it
 * replaces that year's row with a delete followed by an insert. Class fields such as _timeFormat,
 * _referenceDataList, _pointData, the per-operation fields and InsertCount carry state to other
 * members. A null query result, a cancellation, a failed computation or a failed write returns
 * false at once, and this method does not undo years it has already written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EdgeApp;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp
{
    public partial class Compute
    {
        /// <summary>
        /// 手動演算　年データ取得
        /// </summary>
        private bool ComputeYear()
        {
            // Step passed to AddYears in the year loop. Nothing in the method changes it, so each
            // pass advances exactly one year. The copy loop further down uses the name i2 because
            // C# does not allow a nested local named i while this one is in scope.
            int i = 1;

            // Set before anything else because this one format is used in three places: the query
            // bounds, the per-year key built in the loop, and the date_time value written back.
            // Rows are matched by string equality, so a stored date_time written in any other
            // format never matches a year key. Because it is a field, the format also stays set
            // for other members of the class that run during this pass.
            this._timeFormat = Constant.TIME_FORMAT_YYYY;
            // ConvertDateTimeYear is called with true for the start and false for the end. Its
            // result is used unchanged as the first loop value, so the exact instant it returns
            // decides which year keys the loop produces. Both converted values are formatted with
            // _timeFormat before they reach SQL.
            DateTime startDateTime = this.ConvertDateTimeYear(_computeStartDateTime, true);
            // The end bound is inclusive in both SQL ranges (<=) and in the loop condition (<=),
            // so the final year can be processed. If the converted end falls before the converted
            // start, the loop body never runs and the method returns true with InsertCount at
            // zero.
            DateTime endDateTime = this.ConvertDateTimeYear(_computeEndDateTime, false);

            // Timing for the first query phase begins here. The matching Stop runs only after the
            // result has become a list, and the closing log line reports ElapsedMilliseconds.
            sw.Restart();
            // Opening log line for the operation-data read. It carries only the current time; the
            // row count appears in the closing line.
            Console.WriteLine(string.Format("■■■データベース（演算データ - 年毎）取得 開始 | （{0}）", DateTime.Now));

            // Loads every stored year row in the range, so each year can start from its current
            // values instead of from nothing. Column order matters: position 0 is date_time and
            // positions 1 to 256 are value_0001 to value_0256. The copy loop maps these to
            // resultValue[0] to resultValue[255] by shifting the index by one. The two
            // placeholders take the formatted start and end in that order, and >= with <= makes
            // the range include both end years.
            DataTable dtOperationData = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT    date_time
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
                                                       FROM      operation_data_year
                                                       WHERE     date_time >= ?
                                                       AND       date_time <= ?"
                ,new object[] { startDateTime.ToString(this._timeFormat), endDateTime.ToString(this._timeFormat) });

            // 取得結果がNULLなら処理中断
            if (dtOperationData == null)
            {
                // A null table counts as a failed query. The method stops before the closing log
                // line and before any delete or insert, so nothing is written. An empty table is
                // not null, so processing continues and every year starts from an all-null array.
                return false;
            }

            // 取得結果をList型に格納        
            List<DataRow> operationDataList = dtOperationData.AsEnumerable().ToList();

            // The table has just become a list, built once and reused by every year's filter. Each
            // per-year lookup is therefore a scan of this in-memory list rather than another
            // database call. Stop comes after the conversion, so the logged time includes it.
            sw.Stop();
            // Reports the elapsed milliseconds and the number of rows read. Rows.Count here equals
            // the number of entries in operationDataList.
            Console.WriteLine(string.Format("■■■データベース（演算データ - 年毎）取得 終了 | （{0}） | 経過時間：{1}ミリ秒 | 取得件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, dtOperationData.Rows.Count));
            // Clears the measurement so the next phase's reading starts from zero rather than
            // adding to this one.
            sw.Reset();

            // Timing for the reference query begins. It covers only the UNION query and its
            // conversion to a list.
            sw.Restart();
            // Opening log line for the combined reference read over the three year tables.
            Console.WriteLine(string.Format("■■■データベース（収集データ＆手入力データ＆品種時間帯データ - 年毎）取得 開始 | （{0}）", DateTime.Now));

            // Builds one table from three year tables, with column 0 (low_system_id) telling the
            // sources apart: collection rows keep their stored id, manual rows get 1000 and
            // timezone rows get 1001. All three SELECTs must return the same number of columns, so
            // the manual and timezone parts fill the 31 collection-only columns (value_1001
            // onward) with null. Column 1 is date_time, which the per-year filter reads. UNION
            // drops rows that are identical in every column. The six parameters fill the
            // placeholders in order, one start/end pair per SELECT.
            this._referenceDataTable = SQLiteDBAccess.Instance.ExecuteQuery(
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
         FROM     collection_data_year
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
         FROM     manual_data_year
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
         FROM     timezone_data_year
         WHERE    date_time >= ?
         AND      date_time <= ?"

                , new object[] {
                         startDateTime.ToString(_timeFormat), endDateTime.ToString(_timeFormat)
                        ,startDateTime.ToString(_timeFormat), endDateTime.ToString(_timeFormat)
                        ,startDateTime.ToString(_timeFormat), endDateTime.ToString(_timeFormat)
                  });

            // 取得結果がNULLなら処理中断
            if (this._referenceDataTable == null)
            {
                // As with the first query, a null result stops the run before any write and before
                // the closing log line. _referenceDataTable keeps the null in that case, so code
                // reading the field after a false return cannot assume it holds a table.
                return false;
            }

            // Stored in a field rather than a local, so the list stays available to other members
            // of the class after this assignment. Inside this method it is filtered once per year
            // to build infoRefDataList.
            this._referenceDataList = this._referenceDataTable.AsEnumerable().ToList();

            // Ends timing of the reference phase, after the list conversion so that the conversion
            // is included.
            sw.Stop();
            // Logs elapsed time and the number of rows the UNION returned. That count covers all
            // three tables together, after identical rows were dropped.
            Console.WriteLine(string.Format("■■■データベース（収集データ＆手入力データ＆品種時間帯データ - 年毎）取得 終了 | （{0}） | 経過時間：{1}ミリ秒 | 取得件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, _referenceDataTable.Rows.Count));
            // Clears the reading so the compute-and-write phase is measured on its own.
            sw.Reset();

            // Timing for the per-year compute and write phase begins. The matching Stop and
            // closing log are reached only if every year completes without an early return.
            sw.Restart();
            // Opening log line for the compute-and-insert phase.
            Console.WriteLine(string.Format("■■■データベース（演算データ - 年毎）インサート 開始 | （{0}）", DateTime.Now));

            // Reset here and raised once per successful insert, so after a true return it equals
            // the number of years whose row was rewritten. Because it is a field, it keeps its
            // partial count when the method returns false partway through.
            InsertCount = 0;

            // One pass per year. Example: a converted start in year N and end in year N+2 give
            // three passes, with dtTime in N, N+1 and N+2. AddYears keeps the start's month, day
            // and time of day, so the end year gets a pass only if that stepped value is still <=
            // endDateTime.
            for (DateTime dtTime = startDateTime; dtTime <= endDateTime; dtTime = dtTime.AddYears(i))
            {
                // Cancellation is checked once per year, before any work on that year. A cancel
                // requested while a year's operations are running is only seen at the start of the
                // next year. Returning here skips the closing log and leaves earlier years' rows
                // as already written.
                if (_taskInfo.IsCanceled)
                    return false;

                // DIメインテーブル格納用配列初期化
                Nullable<double>[] resultValue = new Nullable<double>[256];

                // Key for this year, made with the same format as the query bounds. It matches
                // operation rows by column 0 and reference rows by column 1, is passed to
                // CreateOperationData, and is the date_time used by both the DELETE and the
                // INSERT. resultValue, declared just above, is a new all-null array for each year,
                // so values never carry from one year into the next.
                String createDateTime = dtTime.ToString(this._timeFormat);

                // Counts the operations that reached CreateOperationData and returned true this
                // year. If it stays at zero, no write happens and any stored row for the year is
                // left as it is.
                int dataCount = 0;

                // 演算事前取得データから条件に一致するデータリストを抽出する
                IEnumerable<DataRow> query = from row in operationDataList
                                             where row.Field<string>(0) == createDateTime
                                             select row;
                // The query is deferred: Any() runs it once and the foreach runs it again, and
                // each run scans the whole operationDataList. When no stored row exists for the
                // key, the array stays all null and the operations start with nothing loaded.
                if (query.Any())
                {
                    // Shared output target for TryParse. Each call overwrites it, setting it to 0
                    // on failure, and it is read only when parsing succeeded.
                    double outDouble = 0.0;

                    // 取得データからDIメインテーブルに格納するデータを格納する
                    foreach (DataRow row in query)
                    {
                        // Walks columns 1 to Length-1 of the row. With the 257 columns selected
                        // above, i2 runs from 0 to 255 and fills every slot of the 256-element
                        // array. If several rows share the key, each one overwrites the slots and
                        // the last row enumerated wins.
                        for (int i2 = 0; (i2) < (row.ItemArray.Length) - 1; i2++)
                        {
                            // Values go through their string form. A DBNull becomes an empty
                            // string, fails to parse and leaves the slot null. A stored 12.5 comes
                            // back as "12.5" and parses to 12.5. Both the ToString and the parse
                            // use the current culture's number format.
                            if (double.TryParse(row[i2 + 1].ToString(), out outDouble))
                                resultValue[i2] = outDouble;
                            else
                                resultValue[i2] = null;
                        }
                    }
                }
                // Picks this year's reference rows from all three sources. Here date_time is
                // column 1 because column 0 is low_system_id. Field<string> casts the value, so
                // date_time must come back as text.
                var queryRefData = from row in _referenceDataList
                                   where row.Field<string>(1) == createDateTime
                                   select row;
                // Materialized once per year, so every operation in the loop below receives the
                // same list without rescanning _referenceDataList.
                List<DataRow> infoRefDataList = queryRefData.ToList();

                // Each row of _operationInfoList is one operation. Their order matters: an
                // operation can add a row to _pointData, and a later operation's check can then
                // find that row, in this year and in later ones.
                foreach (DataRow info in this._operationInfoList)
                {
                    // Per-operation fields are reset before each operation so nothing from the
                    // previous operation carries over. The result starts at 0.0 for every
                    // operation, whether or not the one before it set a value.
                    this._resultValue = 0.0;
                    // Starts each operation marked as not missing. Only code run after this point,
                    // during this operation, can set the flag again.
                    this._missingFlag = false;
                    // Defaults to true. It is cleared just below only when column 5 cannot be read
                    // as an integer.
                    this._decimalFlag = true;
                    // Column 0 holds the operation's point id as a 64-bit integer, and
                    // Convert.ToInt32 throws OverflowException if the value does not fit in an
                    // int. This id keys _pointInfoMap and is compared with column 1 of _pointData.
                    this._pointID = Convert.ToInt32(info.Field<Int64>(0));
                    // Column 4 holds this operation's expression text. It goes into a field, not
                    // an argument, so it has to be set here before CreateOperationData is called
                    // below.
                    this._expressions = info.Field<string>(4);

                    // Column 5 is a nullable integer. A null becomes an empty string, TryParse
                    // fails, _decimalPoint is set to 0 and _decimalFlag to false. A value of 2
                    // gives _decimalPoint 2 with the flag still true. Going through the string
                    // form lets one call handle both null and a number.
                    if (!int.TryParse(info.Field<Int64?>(5).ToString(), out _decimalPoint))
                        this._decimalFlag = false;

                    // This operation's point list, looked up by _pointID. It is passed to
                    // CreateOperationData and, when _pointData exists, scanned for pairs
                    // registered there.
                    List<PointInfo> pointList = this._pointInfoMap[this._pointID];

                    // When _pointData is null, the check is skipped and every operation in the
                    // list is computed. Otherwise an operation runs only if its own id or one of
                    // its points is registered in that table.
                    if (this._pointData != null)
                    {
                        // Becomes true when any point in pointList has its (ParentId, Id) pair in
                        // _pointData.
                        bool is_SQLiteExisted = false;
                        // 1002 is the low_system_id under which this code registers an operation's
                        // own point id in _pointData. Parsing the fixed text simply yields the
                        // integer 1002.
                        int myselfLowSystemID = int.Parse("1002");

                        // Checks whether _pointData already has a row with column 0 equal to 1002
                        // and column 1 equal to this point id. Field<Int64> casts, so both columns
                        // must hold 64-bit integers. The int values on the right are widened to
                        // long for the comparison.
                        bool is_SQLiteExistedMyself = this._pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == myselfLowSystemID && rowPoint.Field<Int64>(1) == this._pointID).Any();

                        // Scans every point of the operation without stopping at the first match,
                        // so the cost grows with the size of the point list times the size of
                        // _pointData.
                        foreach (PointInfo pointInfo in pointList)
                        {
                            // Looks each point up by ParentId in column 0 and Id in column 1,
                            // using a full scan of _pointData for each point.
                            bool dr = this._pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == pointInfo.ParentId && rowPoint.Field<Int64>(1) == pointInfo.Id).Any();

                            // Only a match changes the flag, and it is never set back to false.
                            // After the loop the flag therefore means that at least one point
                            // matched.
                            if (dr)
                            {
                                // Records the match. Later points that do not match leave it true.
                                is_SQLiteExisted = dr;
                            }
                        }

                        // An operation is skipped when neither its own id under 1002 nor any of
                        // its points is registered in _pointData.
                        if (!is_SQLiteExistedMyself && !is_SQLiteExisted)
                        {
                            // Skipping bypasses CreateOperationData and the dataCount increment
                            // for this operation. resultValue is left as it was loaded for
                            // anything this operation would have produced.
                            continue;
                        }

                        // Registers the operation's own id under 1002 when it qualified only
                        // through one of its points. Because _pointData is a shared field, the new
                        // row stays for later operations and later years. A later operation whose
                        // point list holds the pair (1002, this id) now passes its check, and this
                        // operation passes through is_SQLiteExistedMyself in every following year.
                        if (!is_SQLiteExistedMyself)
                        {
                            // The two values go into columns 0 and 1 in that order, matching the
                            // columns the checks above read.
                            this._pointData.Rows.Add(new object[] {
                                                                     myselfLowSystemID,
                                                                     this._pointID
                            });
                        }
                    }

                    // resultValue is passed by ref, so whatever array the call leaves in the
                    // variable, changed in place or replaced, is what gets inserted. The
                    // per-operation fields set above and infoRefDataList supply the rest of its
                    // input. A false return ends the whole run before this year is written, so the
                    // year's stored row stays unchanged.
                    if (!CreateOperationData(ref resultValue, createDateTime, pointList, infoRefDataList))
                    {
                        return false;
                    }

                    // Counted only after a successful call, so skipped operations never cause a
                    // write.
                    dataCount++;
                }

                // The year is written only if at least one operation ran. A year where every
                // operation was skipped keeps its stored row and adds nothing to InsertCount.
                if (dataCount > 0)
                {
                    // DIメインテーブルの情報を削除し、新規にデータ格納
                    object[] paramValues = new object[257];

                    // Delete then insert replaces the year's row. The delete comes first so that
                    // the insert does not add a second row with the same date_time. Deleting when
                    // no row exists is not treated as a failure here, because only a negative
                    // return value counts as one.
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"DELETE FROM  operation_data_year
                                                        WHERE date_time = ?",
                                                      new object[] { createDateTime }) < 0)
                    {
                        // Returns before the insert is attempted, so the closing log is skipped
                        // and later years are not processed.
                        return false;
                    }

                    // Slot 0 matches the date_time placeholder, and slots 1 to 256 follow
                    // value_0001 to value_0256. That is why the array has 257 entries, the same as
                    // the placeholders in the INSERT.
                    paramValues[0] = createDateTime;
                    // Array.Copy boxes each double? into an object slot, and null entries stay
                    // null. Example: resultValue[0] = 3.0 lands in paramValues[1], the placeholder
                    // for value_0001.
                    Array.Copy(resultValue, 0, paramValues, 1, resultValue.Length);

                    //取得したデータを演算データテーブルにインサート
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"INSERT INTO operation_data_year( date_time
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

                                                      , paramValues) != 1)
                    {
                        // The insert must report exactly one row, and anything else returns false.
                        // By this point the delete has already run, so the year's previous row is
                        // gone and has not been replaced.
                        return false;
                    }

                    else
                        InsertCount++;
                }
            }

            // Reached only when every year in the range finished. It stops the timing for the
            // whole compute-and-write phase.
            sw.Stop();
            // Logs the elapsed time and InsertCount, the number of years whose row was rewritten
            // in this run.
            Console.WriteLine(string.Format("■■■データベース（演算データ - 年毎）インサート 終了 | （{0}） | 経過時間：{1}ミリ秒 | インサート件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, InsertCount));
            // Clears the reading so the next use starts from zero.
            sw.Reset();


            // True means every year in the range was handled: either rewritten, or left alone
            // because no operation ran for it. An empty range also returns true.
            return true;
        }
    }
}

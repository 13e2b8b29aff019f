/*
 * Builds the monthly rows of spcons_data_month for every month from the converted start to the
 * converted end. It first loads the stored monthly rows for that range, then loads one combined
 * table of the matching monthly rows from four source tables into the shared fields
 * _referenceDataTable and _referenceDataList. It then walks forward one month at a time. Each
 * month it seeds a 256-slot buffer from that month's stored row and passes it, with the month's
 * reference rows, to CreateSpConsData once for each eligible entry of _spConsInfoList. If any
 * entry was processed, the month's old row is deleted and the buffer is inserted in its place. Any
 * failed query, failed write, cancellation or false result from CreateSpConsData makes the method
 * return false at once; otherwise it returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;//SQLITE
using EdgeApp.Common;

namespace EdgeApp
{
    /// <summary>
    /// 原単位データ作成（バックグラウンド）
    /// </summary>
    public partial class SpCons
    {
        #region 月単位

        #region Method

        /// <summary>
        /// 月単位データ集計
        /// </summary>
        /// <remarks></remarks>
        private bool CalculationMonth()
        {
            // 作成タイプ
            const int type = 1;
            // _timeFormat is a field, so it stays set to the month format after this method
            // returns, and any other member that reads it sees the same format. In this method it
            // formats the query bounds, the loop key createDateTime and the value stored in
            // date_time. Stored date_time values are compared with strings produced from it, both
            // by the SQL range filters and by the string equality lookups, so every stored month
            // value must have been written with this same format for the filters and lookups to
            // find the rows.
            _timeFormat = Constant.TIME_FORMAT_YYYYMM;

            // ConvertDateTimeMonth is called with true for the range start and false for the range
            // end; the flag is the only difference between the two calls. The two results set the
            // bounds of both SELECT statements and also drive the month loop, which steps from
            // sTime while t <= eTime. That loop test compares full DateTime values, not formatted
            // months, so the day and time of day that the conversion leaves in these two values
            // decide whether the final month passes the loop test.
            DateTime sTime = ConvertDateTimeMonth(_calculationStartDateTime, true); //開始日時
            // eTime is the inclusive upper bound for both queries (date_time <= ?) and for the
            // loop. If the converted end falls before the converted start, both queries still run
            // and may return no rows, the loop body never runs, nothing is deleted or inserted,
            // and the method reports zero inserts and returns true. The end is converted only once
            // here, so a change to _calculationEndDateTime after this point has no effect on this
            // run.
            DateTime eTime = ConvertDateTimeMonth(_calculationEndDateTime, false);  //終了日時

            // ストップウォッチ開始
            sw.Restart();
            // Each phase is timed with the shared stopwatch field sw. Restart zeroes and starts it
            // here, and the matching Stop and log after the query report the elapsed time for this
            // phase only. The timestamps come from DateTime.Now, which is local time. Because sw
            // is a field, another caller that uses the same stopwatch while this method runs would
            // change these timings. The log lines affect no data.
            Console.WriteLine($"■■■データベース（原単位データ - 月毎）取得 開始 | （{DateTime.Now}）");

            // Reads the stored monthly rows in the range, with date_time first and value_0001 to
            // value_0256 after it, giving 257 columns in all. The later copy loop relies on this
            // layout: column 0 is the key and columns 1 to 256 map to buffer slots 0 to 255.
            // Reading these rows before any delete is what lets each month keep the values of
            // columns that no definition recomputes, because those values are copied into the
            // buffer before the month's old row is removed. The two ? placeholders are bound in
            // order to the formatted start and end.
            DataTable dt = SQLiteDBAccess.Instance.ExecuteQuery($@"SELECT  date_time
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
                                                 FROM        spcons_data_month
                                                 WHERE       date_time >= ?
                                                 AND         date_time <= ?"
                                                , sTime.ToString(_timeFormat)
                                                , eTime.ToString(_timeFormat)
                                                );
            // ExecuteQuery reporting failure with null is the only error case handled here. An
            // empty table is not an error: it means no stored rows exist in the range, so every
            // month later starts from an all-null buffer. Returning false at this point happens
            // before any reference data is loaded and before anything is deleted or written, so
            // the database is left exactly as it was.
            if (dt == null)
            {
                // The stopwatch is still running and no end-of-phase line is logged on this path.
                // The caller only learns that the monthly calculation did not complete.
                return false;
            }
            // Materialising the rows into a List lets each month filter them with LINQ using
            // Field<string>(0) on the date_time column. Every month scans the whole list, so the
            // cost grows with the number of months times the number of stored rows in the range.
            // The list keeps the values as they were read before any month is rewritten. Deletes
            // and inserts made later in the loop do not change it.
            List<DataRow> dtList = dt.AsEnumerable().ToList();

            // ストップウォッチ終了
            sw.Stop();
            // ElapsedMilliseconds is read while the watch is stopped, so it covers the query and
            // the list conversion. dt.Rows.Count is the number of stored monthly rows found in the
            // range. Zero here is normal for months never calculated before and means nothing is
            // carried forward into the buffers.
            Console.WriteLine($"■■■データベース（原単位データ - 月毎）取得 終了 | （{DateTime.Now}） | 経過時間：{sw.ElapsedMilliseconds}ミリ秒 | 取得件数：{dt.Rows.Count}件");
            // Reset zeroes the stopped watch. Restart on the next phase would also zero it, so
            // this call only ensures the watch is idle and at zero between phases.
            sw.Reset();

            // ストップウォッチ開始
            sw.Restart();
            // Starts the timer for the second query, which combines four monthly source tables.
            // The log text names those four sources in the same order as the UNION branches below:
            // collection_data_month, manual_data_month, timezone_data_month and
            // operation_data_month.
            Console.WriteLine($"■■■データベース（収集データ＆手入力データ＆品種時間帯データ＆演算データ - 月毎）取得 開始 | （{DateTime.Now}）");

            #region 日別グラフ参照データ取得(GraphForm互換)

            // Combines four monthly tables into one result keyed by low_system_id in column 0 and
            // date_time in column 1. collection_data_month supplies its own low_system_id plus 31
            // extra columns after value_0256. The manual, timezone and operation branches use
            // fixed ids 1000, 1001 and 1002 and pad the extra columns with null, because every
            // UNION branch must return the same number of columns. SQLite takes result column
            // names from the first branch. UNION, unlike UNION ALL, drops rows identical in every
            // column. The eight arguments bind positionally, one start and end pair per branch in
            // branch order.
            _referenceDataTable = SQLiteDBAccess.Instance.ExecuteQuery($@"SELECT   low_system_id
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
                                                                         FROM     operation_data_month
                                                                         WHERE    date_time >= ?
                                                                         AND      date_time <= ?", 
                                                                         sTime.ToString(_timeFormat), eTime.ToString(_timeFormat), 
                                                                         sTime.ToString(_timeFormat), eTime.ToString(_timeFormat),
                                                                         sTime.ToString(_timeFormat), eTime.ToString(_timeFormat),
                                                                         sTime.ToString(_timeFormat), eTime.ToString(_timeFormat));
            // A null result means the combined query failed. The method then stops before the
            // month loop, so nothing is deleted or inserted, but _referenceDataTable is left
            // holding null. An empty, non-null table is not treated as failure: the loop still
            // runs, and each call to CreateSpConsData simply receives an empty list of reference
            // rows for its month.
            if (_referenceDataTable == null)
            {
                // As with the first query, the stopwatch is left running and no end line is
                // logged. Unlike the first query, this failure also leaves the shared field
                // _referenceDataTable set to null for any later reader.
                return false;
            }
            // _referenceDataList is a field that holds every combined row in the range. Each month
            // later filters it on column 1 (date_time) and hands only that month's rows to
            // CreateSpConsData. Column 0 keeps the low_system_id of each row, so rows from the
            // four source tables for the same month remain distinguishable inside that list.
            _referenceDataList = _referenceDataTable.AsEnumerable().ToList();
            #endregion

            // ストップウォッチ終了
            sw.Stop();
            // The count logged here is the number of rows left after UNION has removed exact
            // duplicates, summed over all four sources and all months in the range. It is not a
            // per-table or per-month figure.
            Console.WriteLine($"■■■データベース（収集データ＆手入力データ＆品種時間帯データ＆演算データ - 月毎）取得 終了 | （{DateTime.Now}） | 経過時間：{sw.ElapsedMilliseconds}ミリ秒 | 取得件数：{_referenceDataTable.Rows.Count}件");
            // Zeroes the idle stopwatch so that the insert phase, timed next, reports only its own
            // elapsed time.
            sw.Reset();

            // ストップウォッチ開始
            sw.Restart();
            // The insert phase covers the whole month loop: reading buffers, calling
            // CreateSpConsData for each definition, and the delete and insert per month. Its end
            // line is logged only when the loop finishes normally. Early returns for cancellation
            // or failure skip it.
            Console.WriteLine($"■■■データベース（原単位データ - 月毎）インサート 開始 | （{DateTime.Now}）");
            // InsertCount is a field that counts months actually written in this run. It is zeroed
            // here and increased once per successful insert. It is not reset on early return, so
            // after a failure it still holds the number of months already written before the
            // failure.
            InsertCount = 0;

            // 月別積み上げループ
            var t = sTime;
            // Steps one month per pass, using the type constant in AddMonths, and includes the end
            // month. If eTime is exactly two months after sTime, the body runs three times.
            // AddMonths clamps the day to the target month's length, so a start on day 31 becomes
            // day 30 or earlier after a short month and keeps that day afterwards. The formatted
            // key is unaffected, but the full DateTime comparison with eTime is not.
            while (t <= eTime)
            {
                // 計算中止
                if (_taskInfo.IsCanceled)
                {
                    // Cancellation is checked once at the start of each month, before that month's
                    // buffer is built or written. Months completed earlier in this run stay
                    // deleted and reinserted; the current month is left untouched. The return
                    // value is the same false used for failures, so a caller can only tell the two
                    // apart by reading _taskInfo.
                    return false;
                }

                // A new buffer is made for each month, so no value carries over from the previous
                // month. Slot i corresponds to column value_(i+1), so slot 0 is value_0001 and
                // slot 255 is value_0256. All slots start as null and stay null unless the stored
                // row or CreateSpConsData sets them.
                var fleshData = new double?[256];
                // createDateTime is the single key for this month. It selects the stored row and
                // the reference rows by string equality, and it is the date_time used by the
                // delete and the insert. It is formatted with the same _timeFormat as the query
                // bounds, so it matches the stored values that fell inside the range.
                string createDateTime = t.ToString(_timeFormat);
                // rowCount counts the definitions that reached CreateSpConsData this month.
                // Definitions skipped by the point check are not counted. The count only decides
                // whether the month's row is rewritten: zero leaves any stored row for the month
                // unchanged.
                int rowCount = 0; //時間帯データ件数

                // 収集データから一致するデータを取得
                var targetDataRows = dtList.Where(row => { return row.Field<string>(0) == createDateTime; });
                // The Where query is lazy, so Any and the following foreach each run it over
                // dtList, which means two passes. When no stored row exists for the month, the
                // buffer stays all null. Then every slot that CreateSpConsData does not set is
                // inserted as null.
                if (targetDataRows.Any())
                {
                    // convTmp is only the out target of TryParse. Its starting value never reaches
                    // the buffer, because each slot is set either from a successful parse or to
                    // null.
                    double convTmp = 0d;
                    // If more than one stored row shares the month key, the rows are copied in
                    // list order, and each later row overwrites every slot written by earlier
                    // ones. So the last matching row decides the carried-forward values.
                    foreach (DataRow dr in targetDataRows)
                    {
                        // The bound is the column count minus one, because column 0 is the
                        // date_time key. With the 257-column query above, i runs from 0 to 255. It
                        // reads column i+1 into slot i: i = 0 copies value_0001 into slot 0, and i
                        // = 255 copies value_0256 into slot 255.
                        for (int i = 0; i < dr.ItemArray.Length - 1; i++)
                        {
                            // Each value is turned into text and parsed again. A database null
                            // becomes DBNull, whose text is empty, so the parse fails and the slot
                            // is set to null. A stored 12.5 in value_0001 becomes 12.5 in slot 0.
                            // Parsing uses the current culture's number format, so the text must
                            // follow that format to parse.
                            if (double.TryParse(dr[i + 1].ToString(), out convTmp))
                            {
                                // Stores the parsed value, so the column keeps its previous result
                                // unless CreateSpConsData later overwrites this slot for the same
                                // month.
                                fleshData[i] = convTmp;
                            }
                            else
                            {
                                // Setting null explicitly matters when several stored rows match
                                // the month. A null in a later row clears a value that an earlier
                                // row had put in the same slot.
                                fleshData[i] = null;
                            }
                        }
                    }
                }

                // 日別グラフ参照データから一致するデータを取得
                var refeDataRows = _referenceDataList.Where(row => { return row.Field<string>(1) == createDateTime; }).ToList();

                // S&Pcons.定義ループ
                foreach (DataRow dataRow in _spConsInfoList)
                {
                    #region 【原単位定義定数】

                    //※必要な設定値で初期化
                    _resultValue = 0d;          //作成結果値を初期値0：データ未作成:数値0として返却
                    // _resultValue, _missingFlag and _decimalFlag are fields shared with
                    // CreateSpConsData. They are reset at the start of every definition so that
                    // the outcome of the previous definition, or of the previous month, cannot
                    // leak into this one.
                    _missingFlag = true;        //欠損データフラグは”true”で初期化（”false”の場合、当データの欠損が一つでもあれば計算しない）
                    // _decimalFlag starts true and is turned false only when the decimal position
                    // below cannot be read.
                    _decimalFlag = true;        //少数フラグは”true”で初期化

                    // Column 0 of the definition row becomes _pointID. Field<Int64> throws
                    // InvalidCastException if the cell is DBNull, and Convert.ToInt32 throws
                    // OverflowException for values outside the int range. Neither exception is
                    // caught in this method. _pointID is also the point id used with fixed low
                    // system id 1003 in the _pointData checks below.
                    _pointID = Convert.ToInt32(dataRow.Field<Int64>(0)); //ポイントID
                    // Column 3 gives the low system id of the energy result point. Together with
                    // column 4 it forms the pair searched for in _pointData. Being a field, it is
                    // also visible to CreateSpConsData. Columns 1 and 2 of the definition row are
                    // not read in this method.
                    _energyLowSystemID = Convert.ToInt32(dataRow.Field<Int64>(3)); //エネルギ実績低位システムID
                    // Column 4 is the energy point id that pairs with _energyLowSystemID. The same
                    // DBNull and overflow rules as column 0 apply: a null cell or an out-of-range
                    // value throws here instead of skipping the definition.
                    _energyPointID = Convert.ToInt32(dataRow.Field<Int64>(4)); //エネルギ実績ポイントID
                    // Column 5 gives the low system id of the production point. Together with
                    // column 6 it forms the third pair checked against _pointData. A definition is
                    // kept if this pair, the energy pair or its own 1003 entry is present.
                    _productionLowSystemID = Convert.ToInt32(dataRow.Field<Int64>(5)); //区画生産量低位システムID
                    // Column 6 is the production point id that pairs with _productionLowSystemID.
                    // Like the other id columns it must be non-null and within int range, or the
                    // read throws.
                    _productionPointID = Convert.ToInt32(dataRow.Field<Int64>(6)); //区画生産量ポイントID
                    // The decimal position is read as a nullable Int64 and then converted through
                    // text. A null cell gives empty text, so TryParse fails and _decimalFlag
                    // becomes false. A stored 2 gives _decimalPoint = 2. A value too large for int
                    // also fails the parse. On failure TryParse sets _decimalPoint to 0.
                    if (!int.TryParse(dataRow.Field<Int64?>(7).ToString(), out _decimalPoint))//小数点位置
                    {
                        // When the position could not be read, _decimalPoint is left at 0 by the
                        // failed TryParse, and the false flag is the signal CreateSpConsData
                        // receives for this definition.
                        _decimalFlag = false;  //小数点位置取得が取得できなかった場合、整数計算　
                    }
                    #endregion

                    // ポイントデータに自画面製造量が存在しない場合、登録不要
                    if (_pointData != null)
                    {
                        // Parsing the literal always yields 1003. This is the low system id under
                        // which a definition's own point is registered in _pointData. It differs
                        // from the fixed ids 1000, 1001 and 1002 given to the UNION branches
                        // above.
                        int mySelfLowSystemID = int.Parse("1003");
                        // Scans _pointData for a row whose first column equals 1003 and whose
                        // second column equals _pointID. Any stops at the first match. The int
                        // values are widened to long for the comparison. A DBNull in either column
                        // of a scanned row makes Field<Int64> throw. Each definition scans
                        // _pointData up to three times per month.
                        bool isContainsMySelfItem = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == mySelfLowSystemID && rowPoint.Field<Int64>(1) == _pointID).Any();

                        // Same scan for the definition's energy pair (_energyLowSystemID,
                        // _energyPointID). Its result matters only for deciding whether the
                        // definition is skipped entirely.
                        bool isContainsEnergyItem = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == _energyLowSystemID && rowPoint.Field<Int64>(1) == _energyPointID).Any();

                        // Same scan for the production pair (_productionLowSystemID,
                        // _productionPointID). Together with the two earlier results, it decides
                        // whether the definition is processed or skipped.
                        bool isContainsProductionItem = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == _productionLowSystemID && rowPoint.Field<Int64>(1) == _productionPointID).Any();

                        // A definition is skipped only when none of the three pairs is present.
                        // For example, with the energy pair present, the production pair absent
                        // and no 1003 entry, it is still processed, and a 1003 entry is added for
                        // it. When _pointData is null, no check runs and every definition is
                        // processed.
                        if (!isContainsMySelfItem && !isContainsEnergyItem && !isContainsProductionItem)
                        {
                            // A skipped definition does not call CreateSpConsData and does not add
                            // to rowCount. Its slot keeps whatever the stored row supplied. If
                            // every definition is skipped, the month is not rewritten at all.
                            continue;
                        }

                        // 登録されていない場合、追加する
                        if (!isContainsMySelfItem)
                        {
                            // Adds the (1003, _pointID) pair to the shared _pointData table. The
                            // change persists after this method returns, and later months find the
                            // pair already present, so no duplicate is added for the same point
                            // id. It is added only when the energy or production pair was found.
                            _pointData.Rows.Add(mySelfLowSystemID, _pointID);
                        }
                    }


                    // 原単位データ作成
                    if (!CreateSpConsData(ref fleshData, createDateTime, refeDataRows))
                    {
                        // A false result from CreateSpConsData ends the whole calculation at once.
                        // The current month is neither deleted nor inserted, while months finished
                        // earlier in this run stay written. The buffer is passed by ref, so
                        // whatever array CreateSpConsData leaves in fleshData is what later gets
                        // inserted.
                        return false;
                    }
                    // Counting happens only after CreateSpConsData has succeeded, so a non-zero
                    // count means at least one definition ran to completion for this month.
                    rowCount++;
                }

                // 1件以上データを登録した場合
                if (rowCount > 0)
                {
                    //「原単位データ作成年月日時」で既存データをクリア
                    object[] param = null;
                    // Removes the month's stored row before inserting the new one, so the month
                    // ends with just the row written here. Deleting is safe for columns no
                    // definition recomputed, because their old values were copied into the buffer
                    // before the loop. ExecuteNonQuery returns 0 when no old row exists, which
                    // passes; only a negative result counts as failure.
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery($@"DELETE FROM  spcons_data_month
                                                         WHERE date_time = ?", createDateTime) < 0)
                    {
                        // When the delete fails, the method stops before inserting, so this month
                        // is not written and its old row is not duplicated.
                        return false;
                    }

                    // 257 parameters are one date_time key plus 256 values. This matches the 257
                    // columns listed in the INSERT and the 257 placeholders in VALUES, which are
                    // twelve lines of 20 and one of 17. Changing the buffer size requires changing
                    // all three together.
                    param = new object[257];
                    // The key goes first because date_time is the first column in the INSERT list
                    // and placeholders are bound by position.
                    param[0] = createDateTime;
                    // Copies slots 0 to 255 into parameters 1 to 256. Copying from a double? array
                    // into an object array boxes each element, and a null element becomes a null
                    // reference. For example, slot 0 holding 12.5 becomes parameter 1 and is
                    // stored in value_0001.
                    Array.Copy(fleshData, 0, param, 1, fleshData.Length);
                    // データベースに登録
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery($@"INSERT INTO spcons_data_month( date_time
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
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", param) != 1)
                    {
                        // The insert must report exactly one affected row. Any other count stops
                        // the method. The delete for this month has already run at that point, and
                        // earlier months stay written.
                        return false;
                    }

                    // Counted only after a successful insert, so InsertCount equals the number of
                    // months whose row was replaced in this run. That is the figure shown in the
                    // final log line.
                    InsertCount++;
                }

                // 1ヶ月進める
                t = t.AddMonths(type);
            }

            // ストップウォッチ終了
            sw.Stop();
            // Logs the time spent on the whole month loop and the number of months inserted. This
            // line is reached only when every month completed without cancellation or failure.
            Console.WriteLine($"■■■データベース（原単位データ - 月毎）インサート 終了 | （{DateTime.Now}） | 経過時間：{sw.ElapsedMilliseconds}ミリ秒| インサート件数：{InsertCount}件");
            // Leaves the shared stopwatch stopped and zeroed for whatever uses it next.
            sw.Reset();

            // True means every month in the range was processed. That includes runs where no month
            // was written, for example an empty range or one in which every definition was
            // skipped.
            return true;
        }

        #endregion

        #endregion
    }
}

/*
 * Rebuilds the yearly rows of spcons_data_year for a date range. It first reads the stored yearly
 * rows for the whole range, and the yearly source rows of collection_data_year, manual_data_year,
 * timezone_data_year and operation_data_year, once each. It then walks the range one year at a
 * time, seeding a 256-slot value array from any stored row of that year and calling
 * CreateSpConsData for every entry of _spConsInfoList that passes the _pointData checks. When at
 * least one entry ran, it deletes the year's row and inserts the array in its place. A null query
 * result, a failed write, a failed CreateSpConsData call or a cancellation returns false;
 * finishing the range returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EdgeApp.Common;
using System.Data;

namespace EdgeApp
{
    /// <summary>
    /// 原単位算出クラス
    /// </summary>
    public partial class SpCons
    {
        /// <summary>
        /// 年間集計処理
        /// </summary>
        /// <returns></returns>
        private bool CalculationYear()
        {
            // The value is the step given to AddYears at the bottom of the loop, so each pass
            // moves forward exactly one calendar year. Every key used in a pass is built from
            // currentDateTime, so a larger step would skip whole years in the in-memory lookups,
            // the CreateSpConsData calls, the DELETE and the INSERT alike.
            const int MONTH = 1;
            // _timeFormat is an instance field, not a local, and it stays set after the method
            // returns. Every date string in this method comes from it: the bounds of both queries,
            // the keys compared with date_time in memory, and the date_time value used by the
            // DELETE and the INSERT. The in-memory filters use exact string equality, so a stored
            // row is found only when its date_time text is identical to the text this format
            // produces.
            _timeFormat = Constant.TIME_FORMAT_YYYY;
            // ConvertDateTimeYear is called with true for the start bound and with false for the
            // end bound. The two results set both the SQL range of both reads and the range of the
            // while loop, and the loop begins exactly at this start value. If the start result is
            // later than the end result, both queries still run, but the loop body never executes,
            // nothing is deleted or inserted, and the method returns true with InsertCount at 0.
            DateTime startDateTime = ConvertDateTimeYear(_calculationStartDateTime, true);
            // The end value is compared with <= in both queries and in the while condition, so the
            // year it falls in is included. Example: with a start of 2020-01-01 and an end of
            // 2022-01-01, the loop runs three times, for 2020, 2021 and 2022, and the queries
            // bound the range with the formatted text of those two values.
            DateTime endDateTime = ConvertDateTimeYear(_calculationEndDateTime, false);

            // 原単位データテーブルからレコードを取得する
            //★処理時間計測-START
            sw.Restart();
            // Start marker for the first read, stamped with DateTime.Now. Together with the
            // matching end line after the read, it brackets the time spent fetching the stored
            // yearly rows, and both lines go to the console only.
            Console.WriteLine("■■■データベース（原単位データ - 年毎）取得 開始 | （" + DateTime.Now + "）");
            // Reads every stored yearly row between the two bounds in one query, so the loop below
            // can filter them in memory instead of querying once per year. Column order matters:
            // date_time is column 0 and value_0001 to value_0256 are columns 1 to 256, which the
            // copy loop relies on when it maps column i+1 to slot i. The two '?' placeholders are
            // bound by position from the array, start first, and the range test compares the
            // formatted strings.
            DataTable spConsDataTable = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   date_time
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
                                                 FROM        spcons_data_year
                                                 WHERE       date_time >= ?
                                                 AND         date_time <= ?",
                                                new object[] { startDateTime.ToString(_timeFormat),
                                                                endDateTime.ToString(_timeFormat) });
            // Only null counts as failure here, and returning at this point means no DELETE or
            // INSERT has run yet. An empty table is a valid result: no year in the range has a
            // stored row, and every year then begins with an array whose 256 slots are all null.
            if (spConsDataTable == null)
            {
                // データのみが作成できない場合、エラー
                return false;
            }
            // The rows are materialised into a list once. Each year then scans the whole list with
            // a Where filter on column 0, so the work per year grows with the number of rows read
            // here rather than with the rows of that year alone.
            List<DataRow> spConsDataList = spConsDataTable.AsEnumerable().ToList();
            sw.Stop();
            // End marker for the first read, with the elapsed milliseconds and Rows.Count. The
            // count covers every stored row in the whole range, not the rows of a single year, so
            // it can exceed the number of years when several rows share a date_time.
            Console.WriteLine("■■■データベース（原単位データ - 年毎）取得 終了 | （" + DateTime.Now + "）"
                                + " | 経過時間：" + sw.ElapsedMilliseconds + "ミリ秒"
                                + " | 取得件数：" + spConsDataTable.Rows.Count + "件");
            //★処理時間計測-END
            sw.Reset();

            // 収集データ、手入力データ、品種時間帯データ、演算データ値からレコードを取得する
            //★処理時間計測-START
            sw.Restart();
            // Start marker for the combined source read, stamped with DateTime.Now; the end line
            // after the read reports the elapsed milliseconds and the number of rows the UNION
            // returned.
            Console.WriteLine("■■■データベース（収集データ＆手入力データ＆品種時間帯データ＆演算データ - 年毎）取得 開始 | （" + DateTime.Now + "）");
            // Reads the yearly source rows of four tables in one UNION into the
            // _referenceDataTable field. Collection rows keep their own low_system_id; the other
            // branches are tagged 1000, 1001 and 1002 in column 0, so rows stay distinguishable by
            // source. Column 1 is date_time everywhere, which the per-year filter depends on. Only
            // the collection branch has value_1001 to value_1255; the others pad them with literal
            // nulls because UNION branches must have equal column counts. UNION drops rows
            // identical in every column. The eight placeholders take four start/end pairs in
            // branch order.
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
                                                                         FROM     operation_data_year
                                                                         WHERE    date_time >= ?
                                                                         AND      date_time <= ?",
                                                new object[] { startDateTime.ToString(_timeFormat)
                                                                ,endDateTime.ToString(_timeFormat)
                                                                ,startDateTime.ToString(_timeFormat)
                                                                ,endDateTime.ToString(_timeFormat)
                                                                ,startDateTime.ToString(_timeFormat)
                                                                ,endDateTime.ToString(_timeFormat)
                                                                ,startDateTime.ToString(_timeFormat)
                                                                ,endDateTime.ToString(_timeFormat) });
            // Same rule as the first read: null aborts before any DELETE or INSERT has run. An
            // empty result is allowed; each year then hands CreateSpConsData an empty list of
            // source rows, and the points still run against the seeded value array.
            if (_referenceDataTable == null)
            {
                // 参照値データのみが作成できない場合、エラー
                return false;
            }

            // _referenceDataList is an instance field, so the materialised source rows stay
            // reachable from the rest of the class while this run is in progress and after it
            // ends. Each year below takes its own slice of this list by comparing column 1 with
            // the year key.
            _referenceDataList = _referenceDataTable.AsEnumerable().ToList();
            sw.Stop();
            // End marker for the source read. The count is taken from _referenceDataTable after
            // the UNION has dropped identical rows, and it covers all four tables over the whole
            // range, not a single year.
            Console.WriteLine("■■■データベース（収集データ＆手入力データ＆品種時間帯データ＆演算データ - 年毎）取得 終了 | （" + DateTime.Now + "）"
                                + " | 経過時間：" + sw.ElapsedMilliseconds + "ミリ秒"
                                + " | 取得件数：" + _referenceDataTable.Rows.Count + "件");
            //★処理時間計測-END
            sw.Reset();

            // 原単位データテーブルにインサートする
            //★処理時間計測-START
            sw.Restart();
            // Start marker for the write phase. The matching end line reports InsertCount, which
            // by then holds the number of yearly rows actually inserted.
            Console.WriteLine("■■■データベース（原単位データ - 年毎）インサート 開始 | （" + DateTime.Now + "）");
            // InsertCount is reset only after both reads have succeeded, and it is raised only
            // after an INSERT reports exactly one row. When the method returns false part-way
            // through, it holds the number of years written before the failure; when it returns
            // true, it holds the number written in the whole range.
            InsertCount = 0;

            // 指定した期間のレコードを処理ループする。
            DateTime currentDateTime = startDateTime;
            // Each pass handles one year: seed the value array, run every point, then replace the
            // stored row. currentDateTime changes only at the bottom of the body, and no continue
            // is used at this level, so every way out of the body other than finishing it is a
            // return false. The bound is inclusive, so the year of endDateTime is processed too.
            while (currentDateTime <= endDateTime)
            {
                // Cancellation is polled once per year, before any work for that year. A cancel
                // raised while the points of a year are running is seen only at the start of the
                // next year, after that year's row has been written. Years already written stay
                // written, because nothing on this return path deletes them.
                if (_taskInfo.IsCanceled)
                {
                    // キャンセル時の終了処理
                    return false;
                }

                // 値クリア
                Nullable<double>[] spConsValueList = new Nullable<double>[256];
                // createDateTime is the single key for this year. It filters the stored rows by
                // column 0 and the source rows by column 1, it is passed to CreateSpConsData for
                // every point, and it is the date_time used by the DELETE and the INSERT. Because
                // it comes from the same format as the query bounds, a row returned by either
                // query matches exactly one year key.
                string createDateTime = currentDateTime.ToString(_timeFormat);
                // rowCount counts the points whose CreateSpConsData call succeeded this year.
                // Points skipped by the _pointData check do not count, and a failed call returns
                // before counting. Its value after the points loop decides whether the year's row
                // is rewritten at all.
                int rowCount = 0;
                // 該当年月日のデータを原単位データから全て取得する
                IEnumerable<DataRow> spConsQuery = spConsDataList.Where(row => row.Field<string>(0) == createDateTime);
                // The query is lazy: Any() runs the filter once and the foreach runs it again.
                // When no stored row exists for the year, the array stays all null, so every slot
                // left untouched by the points loop is written to the database as null rather than
                // as zero.
                if (spConsQuery.Any())
                {
                    // outValue is shared by every column of every matching row. Its content
                    // matters only when TryParse returns true; the else branch writes null without
                    // reading it, so a value from an earlier column can never leak into a later
                    // slot.
                    double outValue = 0d;
                    // If more than one stored row has the same date_time, each is copied in turn
                    // into the same 256 slots, so for every column the value of the last row
                    // enumerated is the one that remains, including a null that overwrites an
                    // earlier number.
                    foreach (DataRow rowData in spConsQuery)
                    {
                        // 原単位データ値を退避
                        for (int i = 0; i < rowData.ItemArray.Length - 1; i++)
                        {
                            // Column i+1 goes to slot i because column 0 is date_time. With the
                            // 257 columns of the first query, i runs from 0 to 255, so value_0001
                            // fills slot 0 and value_0256 fills slot 255. A database null, or any
                            // text that Double.TryParse rejects under the current culture, leaves
                            // null in the slot, so such a stored value is not carried into the
                            // rewritten row.
                            if (Double.TryParse(rowData[i + 1].ToString(), out outValue))
                            {
                                // 値が取得できた場合
                                spConsValueList[i] = outValue;
                            }
                            else
                            {
                                // 値が取得できなかった場合、Nullをセットする
                                spConsValueList[i] = null;
                            }
                        }
                    }
                }
                // The source rows for the year are copied into a new list once per year, and the
                // same list is handed to every CreateSpConsData call of that year. When no source
                // row carries this key, an empty list is passed and the points still run.
                List<DataRow> referenceDataList = _referenceDataList.Where(row => row.Field<string>(1) == createDateTime).ToList();

                // 原単位データレコードをループし、算出に必要となる情報を取得する。
                foreach (DataRow dataRow in _spConsInfoList)
                {
                    // 変数初期化
                    _resultValue = 0d;
                    // _missingFlag and _decimalFlag are reset to true for every point, together
                    // with _resultValue set to 0 just above, so values left by the previous point
                    // are not still in these fields when the next CreateSpConsData call runs. All
                    // of these are instance fields rather than locals.
                    _missingFlag = true;
                    // Starting true means a point is treated as having a decimal-place setting;
                    // only the TryParse of column 7 below turns it false, and nothing in this
                    // method sets it back to true for the same point.
                    _decimalFlag = true;
                    // Column 0 of the info row gives _pointID, which is also the second half of
                    // the (1003, _pointID) key checked in _pointData. Field<Int64> expects a
                    // non-null 64-bit value, and Convert.ToInt32 throws an OverflowException for a
                    // value outside the Int32 range; neither case is caught in this method.
                    _pointID = Convert.ToInt32(dataRow.Field<Int64>(0));
                    // Column 3 gives _energyLowSystemID, the first half of the energy pair that is
                    // looked up in _pointData column 0. It is converted the same way as column 0,
                    // so a null or an out-of-range value throws here.
                    _energyLowSystemID = Convert.ToInt32(dataRow.Field<Int64>(3));
                    // Column 4 gives _energyPointID; together with _energyLowSystemID it forms one
                    // key, and both halves must match the same _pointData row for energyDataFlag
                    // to be true.
                    _energyPointID = Convert.ToInt32(dataRow.Field<Int64>(4));
                    // Column 5 gives _productionLowSystemID, the first half of the production pair
                    // looked up in _pointData column 0, converted with the same Int32 range rule
                    // as the other columns.
                    _productionLowSystemID = Convert.ToInt32(dataRow.Field<Int64>(5));
                    // Column 6 gives _productionPointID; with _productionLowSystemID it forms the
                    // production key. Columns 1 and 2 of the info row are not read in this method.
                    _productionPointID = Convert.ToInt32(dataRow.Field<Int64>(6));
                    // Column 7 is read as a nullable Int64 and passed through its text to
                    // Int32.TryParse. A null, or a value outside the Int32 range, is rejected,
                    // which sets _decimalFlag false and leaves _decimalPoint at 0 as TryParse does
                    // on failure. Example: a stored 2 gives _decimalPoint = 2 with the flag left
                    // true; a null gives _decimalPoint = 0 with the flag false.
                    if (!Int32.TryParse(dataRow.Field<Int64?>(7).ToString(), out _decimalPoint))
                    {
                        //小数点以下桁数がNULLの場合
                        _decimalFlag = false;
                    }

                    // When _pointData is null, all three presence checks are skipped and every
                    // info row goes straight to CreateSpConsData, so no point is skipped and no
                    // row is added to any table.
                    if (_pointData != null)
                    {
                        // 対象原単位データのデータが存在しない場合
                        int mySelfLowSystemID = Int32.Parse("1003");
                        // Each check scans every row of _pointData, matching column 0 against a
                        // system id and column 1 against a point id; this one looks for the pair
                        // of 1003 and _pointID. Both columns are read with Field<Int64>, so they
                        // must hold 64-bit values. The scan repeats for every point of every year,
                        // so its cost grows with the size of _pointData.
                        bool spConsDataFlag = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == mySelfLowSystemID
                                                                                        && rowPoint.Field<Int64>(1) == _pointID).Any();
                        // エネルギー監視点に対応する収集データが存在しない場合
                        bool energyDataFlag = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == _energyLowSystemID
                                                                                        && rowPoint.Field<Int64>(1) == _energyPointID).Any();
                        // 生産監視点に対応する収集データが存在しない場合
                        bool productionDataFlag = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == _productionLowSystemID
                                                                                        && rowPoint.Field<Int64>(1) == _productionPointID).Any();
                        // A point is skipped only when none of the three pairs is present; any one
                        // of them is enough for it to run. A skipped point does not raise rowCount
                        // and CreateSpConsData is not called for it, so it changes nothing in the
                        // value array for this year.
                        if (!spConsDataFlag && !energyDataFlag && !productionDataFlag)
                        {
                            // 原単位データ、エネルギー、生産に関わる収集データが存在しないならスキップ
                            continue;
                        }
                        else
                        {
                            // Reaching the else branch means at least one of the three pairs was
                            // found. When the point's own pair is the one that is missing, it is
                            // added below before the point runs.
                            if (!spConsDataFlag)
                            {
                                // Adds the pair of 1003 and _pointID to the shared _pointData
                                // table, in column order. In later years of this run, and for any
                                // later reader of the table, spConsDataFlag is then true for this
                                // point, so it is no longer skipped even when its energy and
                                // production pairs are absent.
                                _pointData.Rows.Add(mySelfLowSystemID, _pointID);
                            }
                        }
                    }

                    // The same array is passed by ref to every point of the year, so each call
                    // sees what earlier calls and the seeding loop left in it, and whatever it
                    // holds after the last point is what the INSERT writes. The year key and the
                    // year's source rows are the same for every point of the year.
                    if (!CreateSpConsData(ref spConsValueList
                                            , createDateTime
                                            , referenceDataList))
                    {
                        // A failed point ends the whole run at once. The DELETE and INSERT for
                        // this year are not reached, so this year's stored row is left as it was,
                        // while rows already written for earlier years remain.
                        return false;
                    }

                    // Counted only after CreateSpConsData has succeeded, so rowCount equals the
                    // number of points that ran this year without failing.
                    rowCount++;
                }     // foreach (DataRow dataRow in _spConsInfoList)

                // When no point ran for this year, either because _spConsInfoList is empty or
                // because every point was skipped, no DELETE or INSERT is issued. Any existing row
                // for the year is then left untouched and is not counted in InsertCount.
                if (rowCount > 0)
                {
                    // Declared here and filled only after the DELETE has succeeded, so no
                    // parameter array is built for a year whose DELETE fails.
                    object[] objSpConsData = null;

                    // 原単位データテーブルに日付が同じレコードがあった場合、削除する。
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"DELETE FROM  spcons_data_year
                                                        WHERE date_time = ?",
                                                new object[] { createDateTime }) < 0)
                    {
                        // Only a negative result from the DELETE is treated as failure; zero
                        // deleted rows is the normal case for a year that had no stored row.
                        // Returning here skips this year's INSERT and every later year.
                        return false;
                    }

                    // 257 entries: one for date_time plus one for each of the 256 slots. This
                    // matches the 257 listed columns and the 257 placeholders of the INSERT, so
                    // the array size, the column list and the placeholder count must change
                    // together.
                    objSpConsData = new object[257];
                    // Slot 0 binds to date_time, the first column and first placeholder of the
                    // INSERT, and holds the same key that the DELETE just used.
                    objSpConsData[0] = createDateTime;
                    // Copies the 256 nullable doubles into slots 1 to 256, boxing each one. A null
                    // slot becomes a null object, so the column is sent null rather than 0.
                    // Example: spConsValueList[0] = 1.5 lands in objSpConsData[1] and binds to
                    // value_0001, and spConsValueList[255] binds to value_0256.
                    Array.Copy(spConsValueList, 0, objSpConsData, 1, spConsValueList.Length);
                    // Writes the year's row. The placeholders are bound by position, so
                    // objSpConsData index k goes to the k-th column listed. Any result other than
                    // exactly one affected row is treated as failure. Because the DELETE ran first
                    // with the same key, an earlier row with this date_time does not remain beside
                    // the new one.
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"INSERT INTO spcons_data_year( date_time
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
                                                objSpConsData) != 1)
                    {
                        // This return comes after the DELETE has already succeeded, so when the
                        // INSERT fails the year's earlier row has been removed and is not replaced
                        // by this method; later years are not processed.
                        return false;
                    }

                    // Counts years written, not points: one increment per successful INSERT,
                    // however many points ran for that year.
                    InsertCount++;
                }

                // 次の1年データに進める。
                currentDateTime = currentDateTime.AddYears(MONTH);
            }     // while (currentDateTime <= endDateTime)
            sw.Stop();
            // End marker for the write phase with the elapsed milliseconds and InsertCount; it is
            // printed only when the loop finishes the whole range without returning false.
            Console.WriteLine("■■■データベース（原単位データ - 年毎）インサート 終了 | （" + DateTime.Now + "）"
                                + " | 経過時間：" + sw.ElapsedMilliseconds + "ミリ秒"
                                + " | インサート件数：" + InsertCount + "件");
            //★処理時間計測-END
            sw.Reset();

            // True means every year in the range was visited without a failure or cancellation. It
            // does not mean any row was written: an empty range, or years in which no point ran,
            // also end here, with InsertCount at 0 for those years.
            return true;
        }
    }
}

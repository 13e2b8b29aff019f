/*
 * Builds one row of collection_data_month for the device in this._lowSystemID from that device's
 * rows in collection_data_day, choosing per point how the month value is formed. The points
 * configured in point_info, read from the settings database, drive the work. Pulse points go
 * through SumValue over every day row between _collectStart and _collectEnd. Analog, power and
 * contact points take the value stored for the _collectStart day, and the three demand types take
 * the column maximum over the range. With an empty _pointList the whole row is rebuilt; otherwise
 * the stored monthly row is loaded first and only the listed points are cleared and recomputed.
 * The row keyed by _counterDate is then replaced by a delete followed by an insert, and the bool
 * result is false on a null query result, a failed write or any exception.
 */
using EdgeApp.Common;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace EdgeApp
{
    /// <summary>
    /// カウンターデータ管理クラス
    /// </summary>
    public partial class CounterData
    {
        /// <summary>
        /// 月次カウンターデータ集計
        /// </summary>
        /// <returns>True：正常終了／False：異常終了</returns>
        private bool CounterMonthPoint()
        {
            bool ret = true;

            // Every step below runs inside this try. An exception from a query, a DataRow.Field
            // cast, the PointIndex lookup, Enum.ToObject or Convert.ToInt32 lands in the bare
            // catch at the end and becomes a false return.
            try
            {
                // DB検索：低圧集中計測装置に紐づくポイント情報取得
                DataTable pointInfoTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                 @"SELECT low_system_id
                                         ,point_id
                                         ,point_name
                                         ,point_unit
                                         ,point_type
                                         ,decimal_point
                                         ,multiplier
                                         ,column_position
                                         ,data_type
                                 FROM     point_info
                                 WHERE    low_system_id = ?
                                 ORDER BY point_id",
                                 new object[] { this._lowSystemID });

                // A null table from ExecuteQuery is taken as a failed lookup, so the method stops
                // before reading any measurement data. Nothing in collection_data_month has been
                // touched at this point.
                if (pointInfoTable == null)
                {
                    // Failure result; the caller sees false without any detail of what went wrong.
                    return false;
                }

                // With no points configured for this device there is no column to fill. Returning
                // true here skips all three day queries and leaves any existing monthly row
                // exactly as it is.
                if (pointInfoTable.Rows.Count <= 0)
                {
                    return true;
                }

                // DB検索：該当の日次測定データ集計
                DataTable total = null;
                // Fetches every day row of the device whose date_time text lies between the
                // formatted _collectStart and _collectEnd, with both ends included. The bounds are
                // compared as text in the Constant.TIME_FORMAT_YYYYMMDD format, so the range is
                // right only as far as that format sorts in date order. The select list fixes the
                // column order: position n here is the same value column as position n in analog,
                // aggregate, baseTable, monthData and the INSERT list. That shared order is what
                // lets one PointIndex lookup address all of them. Only the pulse case reads this
                // table.
                total = SQLiteDBAccess.Instance.ExecuteQuery(
                                @"SELECT   value_0001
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
                                                        WHERE    low_system_id = ?
                                                          AND    date_time >= ?
                                                          AND    date_time <= ?",
                                                         new object[] { this._lowSystemID, this._collectStart.ToString(Constant.TIME_FORMAT_YYYYMMDD), this._collectEnd.ToString(Constant.TIME_FORMAT_YYYYMMDD) });

                // Null means the day range query failed. The method returns false before the
                // analog and aggregate queries run, and no data has been written yet.
                if (total == null)
                {
                    return false;
                }

                // Unlike total, this query matches date_time exactly on the formatted
                // _collectStart, so it yields only the rows for the first day of the range.
                // Analog, power and contact points later read row 0 of it, so their month value is
                // that day's stored value, not a value over the range. If that day has no row, the
                // table is empty and those points are skipped. If several rows share the key, only
                // the first row returned is used.
                DataTable analog = SQLiteDBAccess.Instance.ExecuteQuery(
                                    @"SELECT   value_0001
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
                                                            WHERE    low_system_id = ?
                                                              AND    date_time = ?",
                                                             new object[] { this._lowSystemID, this._collectStart.ToString(Constant.TIME_FORMAT_YYYYMMDD) });

                // Same rule as for total: a null table ends the run with false before any write.
                if (analog == null)
                {
                    return false;
                }

                // Computes max of each value column over the same inclusive range as total. SQLite
                // max skips NULLs, so a column gives its largest non-NULL value and is NULL only
                // when every day is NULL. The GROUP BY low_system_id matters when the range is
                // empty: the grouped query then returns zero rows instead of one row of NULLs.
                // That is why the demand case can use aggregate.Rows.Count as its "any data in
                // range" test. Example: daily cells 3.2, NULL and 4.5 give 4.5.
                DataTable aggregate = SQLiteDBAccess.Instance.ExecuteQuery(
                                       @"SELECT   max(value_0001)
                                                                ,max(value_0002)
                                                                ,max(value_0003)
                                                                ,max(value_0004)
                                                                ,max(value_0005)
                                                                ,max(value_0006)
                                                                ,max(value_0007)
                                                                ,max(value_0008)
                                                                ,max(value_0009)
                                                                ,max(value_0010)
                                                                ,max(value_0011)
                                                                ,max(value_0012)
                                                                ,max(value_0013)
                                                                ,max(value_0014)
                                                                ,max(value_0015)
                                                                ,max(value_0016)
                                                                ,max(value_0017)
                                                                ,max(value_0018)
                                                                ,max(value_0019)
                                                                ,max(value_0020)
                                                                ,max(value_0021)
                                                                ,max(value_0022)
                                                                ,max(value_0023)
                                                                ,max(value_0024)
                                                                ,max(value_0025)
                                                                ,max(value_0026)
                                                                ,max(value_0027)
                                                                ,max(value_0028)
                                                                ,max(value_0029)
                                                                ,max(value_0030)
                                                                ,max(value_0031)
                                                                ,max(value_0032)
                                                                ,max(value_0033)
                                                                ,max(value_0034)
                                                                ,max(value_0035)
                                                                ,max(value_0036)
                                                                ,max(value_0037)
                                                                ,max(value_0038)
                                                                ,max(value_0039)
                                                                ,max(value_0040)
                                                                ,max(value_0041)
                                                                ,max(value_0042)
                                                                ,max(value_0043)
                                                                ,max(value_0044)
                                                                ,max(value_0045)
                                                                ,max(value_0046)
                                                                ,max(value_0047)
                                                                ,max(value_0048)
                                                                ,max(value_0049)
                                                                ,max(value_0050)
                                                                ,max(value_0051)
                                                                ,max(value_0052)
                                                                ,max(value_0053)
                                                                ,max(value_0054)
                                                                ,max(value_0055)
                                                                ,max(value_0056)
                                                                ,max(value_0057)
                                                                ,max(value_0058)
                                                                ,max(value_0059)
                                                                ,max(value_0060)
                                                                ,max(value_0061)
                                                                ,max(value_0062)
                                                                ,max(value_0063)
                                                                ,max(value_0064)
                                                                ,max(value_0065)
                                                                ,max(value_0066)
                                                                ,max(value_0067)
                                                                ,max(value_0068)
                                                                ,max(value_0069)
                                                                ,max(value_0070)
                                                                ,max(value_0071)
                                                                ,max(value_0072)
                                                                ,max(value_0073)
                                                                ,max(value_0074)
                                                                ,max(value_0075)
                                                                ,max(value_0076)
                                                                ,max(value_0077)
                                                                ,max(value_0078)
                                                                ,max(value_0079)
                                                                ,max(value_0080)
                                                                ,max(value_0081)
                                                                ,max(value_0082)
                                                                ,max(value_0083)
                                                                ,max(value_0084)
                                                                ,max(value_0085)
                                                                ,max(value_0086)
                                                                ,max(value_0087)
                                                                ,max(value_0088)
                                                                ,max(value_0089)
                                                                ,max(value_0090)
                                                                ,max(value_0091)
                                                                ,max(value_0092)
                                                                ,max(value_0093)
                                                                ,max(value_0094)
                                                                ,max(value_0095)
                                                                ,max(value_0096)
                                                                ,max(value_0097)
                                                                ,max(value_0098)
                                                                ,max(value_0099)
                                                                ,max(value_0100)
                                                                ,max(value_0101)
                                                                ,max(value_0102)
                                                                ,max(value_0103)
                                                                ,max(value_0104)
                                                                ,max(value_0105)
                                                                ,max(value_0106)
                                                                ,max(value_0107)
                                                                ,max(value_0108)
                                                                ,max(value_0109)
                                                                ,max(value_0110)
                                                                ,max(value_0111)
                                                                ,max(value_0112)
                                                                ,max(value_0113)
                                                                ,max(value_0114)
                                                                ,max(value_0115)
                                                                ,max(value_0116)
                                                                ,max(value_0117)
                                                                ,max(value_0118)
                                                                ,max(value_0119)
                                                                ,max(value_0120)
                                                                ,max(value_0121)
                                                                ,max(value_0122)
                                                                ,max(value_0123)
                                                                ,max(value_0124)
                                                                ,max(value_0125)
                                                                ,max(value_0126)
                                                                ,max(value_0127)
                                                                ,max(value_0128)
                                                                ,max(value_0129)
                                                                ,max(value_0130)
                                                                ,max(value_0131)
                                                                ,max(value_0132)
                                                                ,max(value_0133)
                                                                ,max(value_0134)
                                                                ,max(value_0135)
                                                                ,max(value_0136)
                                                                ,max(value_0137)
                                                                ,max(value_0138)
                                                                ,max(value_0139)
                                                                ,max(value_0140)
                                                                ,max(value_0141)
                                                                ,max(value_0142)
                                                                ,max(value_0143)
                                                                ,max(value_0144)
                                                                ,max(value_0145)
                                                                ,max(value_0146)
                                                                ,max(value_0147)
                                                                ,max(value_0148)
                                                                ,max(value_0149)
                                                                ,max(value_0150)
                                                                ,max(value_0151)
                                                                ,max(value_0152)
                                                                ,max(value_0153)
                                                                ,max(value_0154)
                                                                ,max(value_0155)
                                                                ,max(value_0156)
                                                                ,max(value_0157)
                                                                ,max(value_0158)
                                                                ,max(value_0159)
                                                                ,max(value_0160)
                                                                ,max(value_0161)
                                                                ,max(value_0162)
                                                                ,max(value_0163)
                                                                ,max(value_0164)
                                                                ,max(value_0165)
                                                                ,max(value_0166)
                                                                ,max(value_0167)
                                                                ,max(value_0168)
                                                                ,max(value_0169)
                                                                ,max(value_0170)
                                                                ,max(value_0171)
                                                                ,max(value_0172)
                                                                ,max(value_0173)
                                                                ,max(value_0174)
                                                                ,max(value_0175)
                                                                ,max(value_0176)
                                                                ,max(value_0177)
                                                                ,max(value_0178)
                                                                ,max(value_0179)
                                                                ,max(value_0180)
                                                                ,max(value_0181)
                                                                ,max(value_0182)
                                                                ,max(value_0183)
                                                                ,max(value_0184)
                                                                ,max(value_0185)
                                                                ,max(value_0186)
                                                                ,max(value_0187)
                                                                ,max(value_0188)
                                                                ,max(value_0189)
                                                                ,max(value_0190)
                                                                ,max(value_0191)
                                                                ,max(value_0192)
                                                                ,max(value_0193)
                                                                ,max(value_0194)
                                                                ,max(value_0195)
                                                                ,max(value_0196)
                                                                ,max(value_0197)
                                                                ,max(value_0198)
                                                                ,max(value_0199)
                                                                ,max(value_0200)
                                                                ,max(value_0201)
                                                                ,max(value_0202)
                                                                ,max(value_0203)
                                                                ,max(value_0204)
                                                                ,max(value_0205)
                                                                ,max(value_0206)
                                                                ,max(value_0207)
                                                                ,max(value_0208)
                                                                ,max(value_0209)
                                                                ,max(value_0210)
                                                                ,max(value_0211)
                                                                ,max(value_0212)
                                                                ,max(value_0213)
                                                                ,max(value_0214)
                                                                ,max(value_0215)
                                                                ,max(value_0216)
                                                                ,max(value_0217)
                                                                ,max(value_0218)
                                                                ,max(value_0219)
                                                                ,max(value_0220)
                                                                ,max(value_0221)
                                                                ,max(value_0222)
                                                                ,max(value_0223)
                                                                ,max(value_0224)
                                                                ,max(value_0225)
                                                                ,max(value_0226)
                                                                ,max(value_0227)
                                                                ,max(value_0228)
                                                                ,max(value_0229)
                                                                ,max(value_0230)
                                                                ,max(value_0231)
                                                                ,max(value_0232)
                                                                ,max(value_0233)
                                                                ,max(value_0234)
                                                                ,max(value_0235)
                                                                ,max(value_0236)
                                                                ,max(value_0237)
                                                                ,max(value_0238)
                                                                ,max(value_0239)
                                                                ,max(value_0240)
                                                                ,max(value_0241)
                                                                ,max(value_0242)
                                                                ,max(value_0243)
                                                                ,max(value_0244)
                                                                ,max(value_0245)
                                                                ,max(value_0246)
                                                                ,max(value_0247)
                                                                ,max(value_0248)
                                                                ,max(value_0249)
                                                                ,max(value_0250)
                                                                ,max(value_0251)
                                                                ,max(value_0252)
                                                                ,max(value_0253)
                                                                ,max(value_0254)
                                                                ,max(value_0255)
                                                                ,max(value_0256)
                                                                ,max(value_1001)
                                                                ,max(value_1032)
                                                                ,max(value_1033)
                                                                ,max(value_1034)
                                                                ,max(value_1035)
                                                                ,max(value_1036)
                                                                ,max(value_1037)
                                                                ,max(value_1038)
                                                                ,max(value_1039)
                                                                ,max(value_1040)
                                                                ,max(value_1041)
                                                                ,max(value_1183)
                                                                ,max(value_1186)
                                                                ,max(value_1235)
                                                                ,max(value_1236)
                                                                ,max(value_1237)
                                                                ,max(value_1238)
                                                                ,max(value_1241)
                                                                ,max(value_1242)
                                                                ,max(value_1243)
                                                                ,max(value_1244)
                                                                ,max(value_1245)
                                                                ,max(value_1246)
                                                                ,max(value_1247)
                                                                ,max(value_1248)
                                                                ,max(value_1249)
                                                                ,max(value_1250)
                                                                ,max(value_1251)
                                                                ,max(value_1253)
                                                                ,max(value_1254)
                                                                ,max(value_1255)
                                                        FROM     collection_data_day
                                                        WHERE    low_system_id = ?
                                                          AND    date_time >= ?
                                                          AND    date_time <= ?
                                                        GROUP BY low_system_id",
                                                         new object[] { this._lowSystemID, this._collectStart.ToString(Constant.TIME_FORMAT_YYYYMMDD), this._collectEnd.ToString(Constant.TIME_FORMAT_YYYYMMDD) });

                // Null means the maximum query failed; the method returns false and the monthly
                // table is still unchanged.
                if (aggregate == null)
                {
                    return false;
                }

                // 集計対象データなし
                if (ret == true
                    && IsNoRecord(total) == true
                    && IsNoRecord(analog) == true
                    && IsNoRecord(aggregate) == true)
                {
                    // When IsNoRecord reports each of the three result sets as empty, there is
                    // nothing to compute. The method returns success without the delete and insert
                    // below, so an existing monthly row for _counterDate stays untouched. If even
                    // one table has data, processing continues and the month row is rewritten.
                    return true;
                }

                //----------------------------------------------------------
                //  月次データ作成
                //----------------------------------------------------------
                Nullable<double>[] monthData = new Nullable<double>[ConstDBData.PointIndex.Count];

                // 指定されたポイントの現値リスト上書き処理を実施する場合
                if (this._pointList.Count > 0)
                {
                    // DB検索：該当の月次測定データの現値リスト
                    DataTable baseTable = SQLiteDBAccess.Instance.ExecuteQuery(
                                           @"SELECT   value_0001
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
                                                              WHERE    low_system_id = ?
                                                                AND    date_time = ?",
                                                               new object[] { this._lowSystemID, this._counterDate.ToString(Constant.TIME_FORMAT_YYYYMM) });

                    // 該当の月次測定データがあれば現値として設定
                    if (baseTable.Rows.Count > 0)
                    {
                        // Copies the stored month row column by column into monthData, so points
                        // that are not in _pointList keep their previous month values through the
                        // rewrite. The loop is bounded by baseTable's column count, which the
                        // select list fixes at 287. monthData, sized by
                        // ConstDBData.PointIndex.Count, has to have at least that many slots, or
                        // the assignment throws and the catch returns false. If no monthly row
                        // exists yet, monthData stays all null and only the recomputed points get
                        // values.
                        for (int colNo = 0; colNo < baseTable.Columns.Count; colNo++)
                        {
                            // Field<Nullable<double>> turns DBNull into null. A non-null cell has
                            // to come back as a boxed double for this cast to work; any other
                            // stored type throws, and the method returns false through the catch.
                            monthData[colNo] = baseTable.Rows[0].Field<Nullable<double>>(colNo);
                        }
                    }

                    // 現値リストをNULLに更新
                    foreach (int pointId in this._pointList)
                    {
                        // PointIndex turns a point id into its column position, the same position
                        // used by total, analog, aggregate and the INSERT parameters.
                        int index = ConstDBData.PointIndex[pointId];
                        // Clearing the listed points before the main loop means that a listed
                        // point whose source table turns out empty ends as NULL in the new row,
                        // rather than keeping the value from the last run. Example: _pointList
                        // holds only point 5, whose stored month value is 120.0, and total has no
                        // rows. The pulse case then skips point 5, and its slot is written as
                        // null.
                        monthData[index] = null;
                    }
                }

                // 低圧集中計測装置に紐づくポイント毎に月次データを集計
                foreach (DataRow pointInfoRow in pointInfoTable.Rows)
                {
                    // point_id is read as Int64 and narrowed with Convert.ToInt32. A DBNull id
                    // throws, and so does a value outside the int range; either one ends the run
                    // with false.
                    int    pointId = Convert.ToInt32(pointInfoRow.Field<Int64>("point_id"));

                    // An empty _pointList selects every configured point, which gives a full
                    // rebuild. Otherwise only the listed points are recomputed and the others keep
                    // the values copied from baseTable. A listed id that has no point_info row is
                    // never visited here, so its slot stays null after the clearing above.
                    if (this._pointList.Count <= 0 || this._pointList.Contains(pointId))
                    {
                        // point_type is narrowed to int and turned into ConstDBData.PointType with
                        // Enum.ToObject, which accepts any integer. A number with no matching case
                        // label falls to the default branch, and that point's slot is left as it
                        // is.
                        ConstDBData.PointType pointType = (ConstDBData.PointType) Enum.ToObject(typeof(ConstDBData.PointType), Convert.ToInt32(pointInfoRow.Field<Int64>("point_type")));
                        // Because every result table shares one select-list order, this index
                        // addresses the same value column in total, analog, aggregate and
                        // monthData.
                        int    index = ConstDBData.PointIndex[pointId];

                        // The switch chooses how a month value is formed from the point's type.
                        // Inside it, continue moves on to the next point_info row; nothing follows
                        // the switch in the loop body, so continue and break end the same way.
                        switch (pointType)
                        {
                            // パルス数の場合
                            case ConstDBData.PointType.PULSE:
                                // A pulse point needs at least one day row in the range. With
                                // none, the point is skipped and its slot stays null, both in a
                                // full rebuild and after the clearing in a partial run.
                                if (total.Rows.Count <= 0)
                                {
                                    continue;
                                }
                                // SumValue receives the whole total table together with the column
                                // index, so the month value is derived from that column across
                                // every day row in the range rather than from a single day.
                                monthData[index] = this.SumValue(total, index);
                                break;

                            // アナログ・電力量・接点の場合
                            case ConstDBData.PointType.ANALOG:
                            case ConstDBData.PointType.POWER:
                            case ConstDBData.PointType.CONTACT:
                                // Analog, power and contact points all take a single stored value
                                // from the _collectStart day. They are skipped when that day has
                                // no row.
                                if (analog.Rows.Count <= 0)
                                {
                                    // A missing first-day row leaves the slot null in either mode.
                                    // Unlike the demand case, there is no fallback to other days
                                    // in the range.
                                    continue;
                                }
                                // Row 0 of analog is the row whose date_time equals the formatted
                                // _collectStart, so the value stored for that one day becomes the
                                // month value. Example: if the first day holds 101.3 in this
                                // column, the month row gets 101.3 even when later days differ. A
                                // NULL cell gives null.
                                monthData[index] = analog.Rows[0].Field<Nullable<double>>(index);
                                break;

                            // デマンドの場合
                            case ConstDBData.PointType.DEMAND:
                            case ConstDBData.PointType.DEMAND_15:
                            case ConstDBData.PointType.DEMAND_30:
                                // Demand points take the maximum over the range. The Rows.Count
                                // check is needed because the GROUP BY query returns no row at all
                                // when no day rows match; in that case the slot keeps whatever it
                                // already holds. Example: daily cells 48.0, 52.5 and 50.1 give
                                // 52.5 for the month.
                                if (aggregate.Rows.Count > 0)
                                {
                                    // The column maximum from the single grouped row is stored as
                                    // is; a column that is NULL on every day gives null.
                                    monthData[index] = aggregate.Rows[0].Field<Nullable<double>>(index);
                                }
                                break;

                            // Point types outside the listed cases contribute nothing. Their slot
                            // keeps its initial null in a full rebuild, and stays null in a
                            // partial run because listed points were cleared beforehand.
                            default:
                                continue;
                        }
                    }
                }

                // DB操作：月次測定データの既存データを削除
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                                    @"DELETE FROM collection_data_month
                                                               WHERE low_system_id = ?
                                                                 AND date_time = ?",
                                                                 new object[] { this._lowSystemID, this._counterDate.ToString(Constant.TIME_FORMAT_YYYYMM) }) < 0)
                {
                    // This return follows the delete of the device's rows for the _counterDate
                    // month. The delete comes first so that the insert below does not add a second
                    // row for the same device and month. A negative count from ExecuteNonQuery is
                    // treated as failure and stops the method before the insert. A count of zero,
                    // meaning there was no earlier row, is accepted.
                    return false;
                }

                // DB操作 ：月次測定データの新規登録
                object[] param = new object[monthData.Length + 2];
                // Parameter order has to follow the INSERT column list: low_system_id first,
                // date_time second, then the value columns in select-list order.
                param[0] = this._lowSystemID;
                // The month key is _counterDate in Constant.TIME_FORMAT_YYYYMM, the same text used
                // for baseTable and for the delete, so all three refer to one row.
                param[1] = this._counterDate.ToString(Constant.TIME_FORMAT_YYYYMM);
                // Array.Copy boxes each Nullable<double> into the object slots from index 2
                // onward, and a null slot becomes a null reference. monthData index n lands in
                // param n+2, which lines up with the n-th value column of the INSERT. The INSERT
                // names 287 value columns and has 289 placeholders, so the counts match only when
                // PointIndex.Count is 287.
                Array.Copy(monthData, 0, param, 2, monthData.Length);

                // The insert has to report exactly one affected row; any other count, including a
                // negative failure code, makes the method return false. By this point the delete
                // has already run, so a failed insert leaves the month without a row for this
                // device.
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                                    @"INSERT INTO collection_data_month( low_system_id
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
                                                                                        ,value_1255)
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
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?)",
                                                                 param) != 1)
                {
                    // Insert failure is reported as false; the monthly row for this key is not
                    // restored here.
                    return false;
                }

                // Success means the monthly row for _lowSystemID and _counterDate was replaced
                // with the values assembled in monthData.
                return true;
            }
            catch
            {
                // The bare catch takes every exception type and drops its details, so callers see
                // only false and cannot tell a database error from a cast or lookup failure.
                // Writes that finished before the exception are not undone here.
                return false;
            }           
        }
    }
}

/*
 * Builds one yearly row of manually entered point values and stores it in manual_data_year under
 * the year string of _counterDate. Point ids and types come from manual_point_info in the settings
 * store. Values come from manual_data_month in the data store: the rows in the _collectStart to
 * _collectEnd month range, and the row for the start month. Pulse points get SumValue over the
 * range rows at their column, analog points copy the start-month column, and other types are left
 * unfilled. A non-empty _pointList restricts recomputation to those ids and carries all other
 * columns over from the stored year row.
 */
using System;
using System.Data;
using System.Linq;
using EdgeApp.Common;

namespace EdgeApp
{
    public partial class CounterData
    {
        /// <summary>
        /// 年度カウンター生成（手入力）
        /// </summary>
        /// <returns></returns>
        private bool CounterYearManualPoint()
        {
            bool isSuccess = true;

            // Every step from the first query to the insert runs inside this try. An exception
            // thrown by the database wrapper, a DataRow.Field cast, Convert.ToInt32 or an index
            // into yearValue therefore lands in the catch at the bottom, and the method returns
            // false. The caller only ever sees the boolean. Code added inside this block inherits
            // the same behaviour: throwing is silently turned into a failed result.
            try
            {
                // Reads the manual point definitions through SettingInstance, a different accessor
                // from the Instance used by every later query and by the delete and insert. From
                // these rows the loop below reads only point_id and point_type, which select the
                // slot and the rule used to fill it. The rows come back in point_id order because
                // of the ORDER BY. The constant low_system_id column is produced by the SQL itself
                // rather than read from the table.
                DataTable infos = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                                                      ,point_name
                                                                                      ,point_unit
                                                                                      ,point_type
                                                                                      ,decimal_point
                                                                                      ,1000 AS low_system_id 
                                                                                FROM     manual_point_info
                                                                                ORDER BY point_id");
                // A null table is treated as a failed read of the settings store. It stops the
                // method with false before any data-store query runs and before manual_data_year
                // is touched. This check has to come before the Rows.Count test on the next line,
                // because that property access on a null reference would throw. The throw would
                // also end in false through the catch, but only by way of the exception path.
                if (infos == null)
                {
                    // Returning here leaves the stored year row for _counterDate exactly as it
                    // was. No delete or insert has been issued yet, so a failed settings read
                    // never clears previously computed yearly values.
                    return false;
                }

                // Zero configured manual points means there is nothing to compute. The method
                // treats this as success rather than failure and returns before any month data is
                // read. Because the data store is not queried at all on this path, the emptiness
                // of manual_data_month has no effect here.
                if (infos.Rows.Count <= 0)
                {
                    // Success without a write. A year row stored earlier for _counterDate is
                    // neither deleted nor replaced, so any values it holds stay in place even
                    // though no manual point is configured now.
                    return true;
                }

                // Fetches the value columns of every manual_data_month row whose date_time lies
                // between the start and end month strings, both ends included because of >= and
                // <=. The bounds are strings built with TIME_FORMAT_YYYYMM and compared against
                // the stored date_time values, so the stored values and this format must order the
                // same way for the intended months to be selected. The outer SELECT lists only
                // value_0001 to value_0256, so column ordinal i is value_(i+1); for example,
                // ordinal 0 is value_0001. The dummy_lsid column added by the subquery is not
                // selected and does not shift the ordinals.
                DataTable monthValues = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   value_0001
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
                                                                                FROM     (SELECT 1 as dummy_lsid,* FROM manual_data_month)
                                                                                WHERE    date_time >= ?
                                                                                  AND    date_time <= ?",
                                                                               new object[] {
                                _collectStart.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMM),
                                _collectEnd.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMM)
                                                                                       });
                // A null month table is treated as a failed data-store read and ends the method
                // with false. An empty table is not a failure. It is handled later by the
                // IsNoRecord test and, for pulse points, by the row-count check that leaves their
                // slot unfilled when the range returned no rows.
                if (monthValues == null)
                {
                    // Only reads have run so far, so returning false here leaves manual_data_year
                    // unchanged for this year.
                    return false;
                }

                // Despite its variable name, this query reads manual_data_month, not
                // manual_data_year. It selects the month row whose date_time equals the start
                // month string alone; _collectEnd plays no part. Analog points later copy their
                // column from the first row of this result, so their yearly value is the value
                // stored for the start month of the range. The same column list is used as in the
                // range query, so ordinal i is value_(i+1) here too and lines up with the slots
                // from PointIndex.
                DataTable yearValues = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   value_0001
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
                                                                                FROM     manual_data_month
                                                                                WHERE    date_time = ?",
                                                                               new object[] {
                                _collectStart.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMM)
                                                                                  });
                // A null start-month table is likewise treated as a failed read and ends with
                // false. An empty table is allowed. It only means analog points keep an unfilled
                // slot, while pulse points can still be computed from the range rows.
                if (yearValues == null)
                {
                    // Still no write has happened on this path, so the stored year row is
                    // untouched when the method fails here.
                    return false;
                }

                // When IsNoRecord reports both the range rows and the start-month row as empty,
                // the method ends successfully without deleting or inserting. The year row keeps
                // whatever it held before. If only one of the two is empty, the method continues.
                // For example, range rows present but no start-month row means pulse points
                // receive SumValue while analog points end null in the rewritten row.
                if (isSuccess && IsNoRecord(monthValues) && IsNoRecord(yearValues))
                {
                    // Success with no write: the stored year row is left as it is, including any
                    // columns that a recomputation would have cleared.
                    return true;
                }

                // This is the working row for the year, with one slot per value column; slot i is
                // written to value_(i+1) by the insert. A new double?[] starts with every slot
                // null, so any column that no later step fills is stored as null. Its length of
                // 256 must match the 256 value columns selected and inserted. Every index returned
                // by PointIndex must be below 256, or the assignment throws and the catch returns
                // false.
                double?[] yearValue = new double?[256];

                // A non-empty _pointList switches the method to partial recomputation. Only the
                // listed point ids are rebuilt, and every other column keeps the value found in
                // the currently stored year row. An empty list means every point from
                // manual_point_info is recomputed and the stored year row is not read at all. In
                // that case columns that belong to no configured point end up null after the
                // rewrite.
                if (_pointList.Count > 0)
                {
                    // Reads the currently stored year row, keyed by _counterDate formatted with
                    // TIME_FORMAT_YYYY. The columns are again value_0001 to value_0256 in order,
                    // so ordinal i lines up with yearValue[i]. This read must stay ahead of the
                    // DELETE further down, because that DELETE removes exactly this row; after it,
                    // the carried-over values could no longer be read. A null result here would
                    // throw at the Rows access below and end in the catch with false.
                    DataTable oldYearValues = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   value_0001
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
                                                                                     FROM     manual_data_year
                                                                                     WHERE    date_time = ?",
                                                                                            new object[] { _counterDate.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYY) });

                    // When no row is stored yet for this year, nothing is copied and every slot
                    // stays null, so the new row contains only what the loop over manual points
                    // fills in. If several rows share the same date_time, only the first row
                    // returned is used as the source of carried-over values.
                    if (oldYearValues.Rows.Count > 0)
                    {
                        // Copies column by column. The count is 256 because the SELECT above names
                        // exactly value_0001 to value_0256, which matches the length of yearValue.
                        // If that SELECT list grew beyond the array length, this loop would index
                        // past the end of yearValue and throw, ending in false through the catch.
                        for (int i = 0; i < oldYearValues.Columns.Count; ++i)
                        {
                            // Field<double?> turns a DBNull cell into null, so an empty stored
                            // column stays empty in the new row. A cell whose boxed value is not a
                            // double cannot be cast by Field to double?; it throws and the method
                            // returns false through the catch.
                            yearValue[i] = oldYearValues.Rows[0].Field<double?>(i);
                        }
                    }

                    // Each listed point has its slot cleared after the copy. A listed point that
                    // the loop below does not fill is therefore stored as null rather than keeping
                    // its old yearly value. Such points include a pulse point with no range rows,
                    // an analog point without a start-month row, a point of another type, or an id
                    // absent from manual_point_info. For example, if the stored row holds 12 in
                    // slot 4 and the listed point for slot 4 is a pulse point with no range rows,
                    // the new row holds null in slot 4.
                    foreach (int pointId in _pointList)
                    {
                        // ConstDBData.PointIndex turns a point id into its zero-based slot. That
                        // slot serves both as the index into yearValue and as the column ordinal
                        // in every value table above, where ordinal 0 is value_0001. The loop over
                        // manual points looks the same id up again, and both lookups must give the
                        // same slot for the clearing and the recomputation to hit the same column.
                        int index = ConstDBData.PointIndex[pointId];
                        // Clearing comes after the copy from the stored row. Swapping the two
                        // steps would let the copy overwrite the cleared slots with the old
                        // values, so listed points that are not recomputed would silently keep
                        // their previous yearly numbers.
                        yearValue[index] = null;
                    }
                }

                // Walks every configured manual point and chooses the value for its slot by point
                // type. Each iteration writes at most the one slot that PointIndex gives for that
                // point. Slots of points that are skipped or not configured keep what the earlier
                // steps left in them: carried-over values in partial mode, null otherwise.
                foreach (DataRow row in infos.Rows)
                {
                    // Field<Int64> expects the point_id cell to hold a 64-bit integer; a DBNull or
                    // a value of another CLR type throws inside Field. A value outside the Int32
                    // range makes Convert.ToInt32 throw OverflowException. Both cases end in the
                    // catch, so one malformed settings row makes the whole yearly rebuild fail
                    // before any write.
                    int pointId = Convert.ToInt32(row.Field<Int64>("point_id"));

                    // This is the filter for partial recomputation. With an empty _pointList every
                    // configured point passes; otherwise only ids contained in the list pass. For
                    // example, with _pointList holding 3 and 7, the row for point 5 is skipped, so
                    // slot PointIndex[5] keeps the value copied from the stored year row. Ids in
                    // _pointList without a row in manual_point_info never reach this point and
                    // stay null from the clearing step.
                    if (_pointList.Count <= 0 || _pointList.Contains(pointId))
                    {
                        // Enum.ToObject converts the stored integer to ConstDBData.PointType
                        // without checking that it names a defined member. An unknown type code
                        // therefore does not throw here; it simply matches no case in the switch
                        // below, and the point's slot keeps the null it already holds. The
                        // point_type cell is read as Int64, and a DBNull or another CLR type in it
                        // throws and ends in false.
                        ConstDBData.PointType pointType =
                            (ConstDBData.PointType)Enum.ToObject(typeof(ConstDBData.PointType),
                                                                 Convert.ToInt32(row.Field<Int64>("point_type")));
                        // This is the same PointIndex lookup as in the clearing loop. With an
                        // empty _pointList it is the only lookup for this point, and it decides
                        // which of the 256 slots the computed value goes into and which column of
                        // the month tables is read.
                        int index = ConstDBData.PointIndex[pointId];

                        // Only PULSE and ANALOG have cases, and there is no default branch. A
                        // point of any other type leaves its slot unchanged: null from the freshly
                        // created array, or null from the clearing step when _pointList is in use.
                        switch (pointType)
                        {
                            //---------------------------------
                            // 積算
                            //---------------------------------
                            case ConstDBData.PointType.PULSE:

                                // A pulse point needs at least one month row in the range; with
                                // none, its slot keeps its null. The test looks at the row count
                                // only. SumValue is called whenever the range query returned any
                                // rows, whatever their cells hold for this point.
                                if (monthValues.Rows.Count > 0)
                                {
                                    // SumValue receives the whole range table and this point's
                                    // slot, so it works on the value_(index+1) column across every
                                    // month row in the range. Its result becomes the point's
                                    // yearly value. For example, slot 4 with three month rows in
                                    // range hands all three rows' value_0005 cells to SumValue.
                                    // How null cells in that column affect the result is decided
                                    // inside SumValue.
                                    yearValue[index] = SumValue(monthValues, index);
                                }

                                break;

                            //---------------------------------
                            // アナログ
                            //---------------------------------
                            case ConstDBData.PointType.ANALOG:

                                // An analog point takes its value only from the start-month row;
                                // with no such row, its slot keeps its null even when other months
                                // in the range have rows. For example, if the range has rows for
                                // its second and third months but none for the start month, an
                                // analog point is stored as null while a pulse point in the same
                                // run still gets its SumValue result.
                                if (yearValues.Rows.Count > 0)
                                {
                                    // Copies the cell at this point's slot from the first
                                    // start-month row. Field<double?> turns DBNull into null, so
                                    // an empty start-month cell yields an empty yearly value. As
                                    // with the copy from the stored year row, a cell holding a
                                    // value that is not a double throws inside Field, and the
                                    // method returns false before anything is written.
                                    yearValue[index] = yearValues.Rows[0].Field<double?>(index);
                                }

                                break;
                        }
                    }
                }

                // Removes the stored year row for _counterDate so that the insert below does not
                // meet an existing row with the same year string. Its old values were already
                // copied into yearValue when needed, which is why the read of the stored year row
                // must stay ahead of this statement. A negative return from ExecuteNonQuery is
                // taken as failure. Zero deleted rows is a normal outcome when the year had no row
                // yet.
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"DELETE FROM manual_data_year
                                                              WHERE date_time = ?",
                                                             new object[]
                                                             {
                _counterDate.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYY)
                                                             }) < 0)
                {
                    // A failed delete ends the method before any insert is attempted, so no
                    // additional row for this year is written on this path.
                    return false;
                }

                // Parameter array for the insert: one element for date_time followed by the 256
                // values, 257 in total. The order must match the column list of the INSERT:
                // date_time first, then value_0001 to value_0256. Adding or removing a value
                // column means changing this length, the four column lists and the placeholders
                // together.
                var prams = new object[yearValue.Length + 1];
                // The year key uses TIME_FORMAT_YYYY on _counterDate, the same expression used in
                // the read of the stored row and in the DELETE. If these three ever produced
                // different strings, the carried-over values and the deleted row would belong to a
                // different key than the inserted one.
                prams[0] = _counterDate.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYY);
                // Array.Copy moves yearValue[0..255] into prams[1..256] and boxes each double?
                // into object. A null slot becomes a null reference and a filled slot becomes a
                // boxed double. For example, yearValue[0] lands in prams[1] and is bound to
                // value_0001, and yearValue[255] lands in prams[256] and is bound to value_0256.
                Array.Copy(yearValue, 0, prams, 1, yearValue.Length);

                // Writes the new year row, binding the positional ? parameters from prams in
                // order. Any result other than exactly one affected row is treated as failure. The
                // column list here, the SELECT lists above and the prams layout all rely on the
                // same value_0001 to value_0256 order; keeping them in step is what makes slot i
                // of yearValue end up in value_(i+1).
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"INSERT INTO manual_data_year( date_time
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
                                                            prams) != 1)
                {
                    // The caller receives false with no indication of which step failed, just as
                    // on every other false return in this method. On this path the delete has
                    // already run.
                    return false;
                }

                // Reached only after the delete reported no error and the insert affected exactly
                // one row.
                return true;
            }
            catch
            {
                // Catches every exception and reports it as false; nothing is logged or rethrown
                // here, so the exception's type and message are not available to the caller.
                return false;
            }
        }
    }
}

/*
 * Rebuilds one row of collection_data_year for the system in _lowSystemID and the year of
 * _counterDate from rows of collection_data_month, then replaces the stored row with a delete
 * followed by an insert. Point definitions from the settings database choose, per point type, one
 * of three monthly result sets: every month from _collectStart to _collectEnd, the single month of
 * _collectStart, or per-column maxima over that range. When _pointList has entries, only those
 * points are recomputed and the other columns keep the stored year row's values. Null query
 * results, bad write counts and exceptions give false; the no-data paths give true without
 * writing.
 */
using System;
using System.Data;
using System.Linq;

namespace EdgeApp
{
    public partial class CounterData
    {
        /// <summary>
        /// Returns true in two different situations: when the year row was deleted and rewritten,
        /// and when there was nothing to do because no points are configured or IsNoRecord holds
        /// for all three monthly result sets. It returns false when a query gives a null table, the
        /// delete reports a negative count, the insert reports anything but one row, or any
        /// exception is thrown. A caller therefore cannot tell a skipped run from a written one by
        /// the return value. The method takes no arguments, so _lowSystemID, _collectStart,
        /// _collectEnd, _counterDate and _pointList must all be set before it is called.
        /// </summary>
        private bool CounterYearPoint()
        {
            bool bSuccess = true;
            // The try block covers every query, the copy and classification loops and both writes.
            // An exception anywhere in them becomes a plain false from the catch rather than
            // reaching the caller. Sources include the database layer, a Field<T> cast on an
            // unexpected type, a Convert.ToInt32 overflow, an index outside values, or a dt4 that
            // came back null.
            try
            {
                // Point definitions come from SQLiteDBAccess.SettingInstance, a different access
                // object from the SQLiteDBAccess.Instance used for the collection tables. Only
                // rows for this system are read. ORDER BY point_id fixes the order of the
                // classification loop further down, but each point writes only the slot that
                // PointIndex gives it. So the order does not change the row that is written,
                // unless two ids share a slot.
                DataTable dtPoint = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id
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
                                                _lowSystemID);
                // A null table is treated as a failed query. The method returns false before any
                // collection data is read or any write is made.
                if (dtPoint == null) return false;
                // With no points configured for this system there is nothing to aggregate. The
                // method reports success and leaves any existing year row exactly as it was,
                // neither deleting nor rewriting it.
                if (dtPoint.Rows.Count <= 0) return true;

                DataTable dt = null;
                // Source for pulse points: every monthly row of this system whose date_time lies
                // between the formatted _collectStart and _collectEnd, both ends included. The
                // bounds are passed as strings from ToString with TIME_FORMAT_YYYYMM, so they pick
                // out the intended months only if date_time is stored in that same format. There
                // is no ORDER BY, and the row order is whatever the database returns. The 287
                // columns, value_0001 through value_0256 followed by 31 higher-numbered ones,
                // appear in the same order in every query and in the INSERT. Each column's
                // position is also its index into values.
                dt = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   value_0001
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
                                                            AND    date_time >= ?
                                                            AND    date_time <= ?",
                                                _lowSystemID,
                                                _collectStart.ToString(Common.Constant.TIME_FORMAT_YYYYMM),
                                                _collectEnd.ToString(Common.Constant.TIME_FORMAT_YYYYMM));
                // Null means the query failed. An empty table is allowed here, because a range
                // with no monthly rows only means pulse points get no value. The switch below
                // checks Rows.Count before using it.
                if (dt == null) return false;

                // Source for analog, power and contact points: only the monthly row whose
                // date_time equals the formatted _collectStart. These points take the value
                // recorded for the first month of the range, never a later month and never a
                // total. The result can be empty when that month has no row. If several rows
                // matched, only Rows[0] is read below, and which one that is depends on the order
                // the database returns them in.
                DataTable dt2 = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   value_0001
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
                                                _lowSystemID, _collectStart.ToString(Common.Constant.TIME_FORMAT_YYYYMM));
                // Null means the query failed. An empty table is not an error here, because the
                // switch skips the affected points when dt2 has no rows.
                if (dt2 == null) return false;

                // Source for demand points: the maximum of each value column over the same month
                // range as dt. Because of GROUP BY low_system_id, no matching month yields no row
                // at all, where an ungrouped aggregate would yield one all-NULL row. That makes
                // dt3.Rows.Count a real emptiness test. max skips NULLs, so a result column is
                // NULL only when every matching month is NULL there. Example: months holding 12.5,
                // NULL and 30 in one column give 30 for that column.
                DataTable dt3 = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   max(value_0001)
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
                                                          FROM     collection_data_month
                                                          WHERE    low_system_id = ?
                                                            AND    date_time >= ?
                                                            AND    date_time <= ?
                                                          GROUP BY low_system_id",
                                                _lowSystemID,
                                                _collectStart.ToString(Common.Constant.TIME_FORMAT_YYYYMM),
                                                _collectEnd.ToString(Common.Constant.TIME_FORMAT_YYYYMM));
                // Null means the query failed. An empty result means no month in the range had a
                // row for this system.
                if (dt3 == null) return false;

                // When IsNoRecord holds for all three monthly result sets, the method returns true
                // before reading, deleting or inserting the year row. An existing year row
                // therefore survives a run that found no monthly data. If any one set passes, the
                // method goes on and rewrites the whole row, even for points whose own source set
                // is empty; those points end up null or, in partial mode, keep their stored value
                // only if they are not listed.
                if (bSuccess && IsNoRecord(dt) && IsNoRecord(dt2) && IsNoRecord(dt3)) return true;

                // One slot per entry of ConstDBData.PointIndex. Elements of a double? array start
                // as null, so a slot that is never assigned below is passed to the insert as null.
                // The INSERT binds exactly 287 value columns after the two keys, so
                // PointIndex.Count has to be 287. Its indexes have to follow the column order of
                // the SELECT and INSERT lists, or values land in the wrong columns without any
                // error.
                double?[] values = new double?[ConstDBData.PointIndex.Count];

                // A non-empty _pointList switches to partial recalculation. The stored year row is
                // loaded first so that points outside the list keep their values, and only listed
                // points are recomputed. With an empty list, nothing is loaded: every slot starts
                // null, and every point in dtPoint is classified below. Any slot not filled from
                // monthly data is written as null.
                if (_pointList.Count > 0)
                {
                    // Reads the existing year row for this system and the year of _counterDate.
                    // This must happen before the DELETE further down removes that row; moving it
                    // later would lose the values of points outside _pointList. Unlike the other
                    // queries, this result is not checked for null. A null table makes the Rows
                    // access on the next line throw, and the catch then returns false with nothing
                    // written.
                    DataTable dt4 = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   value_0001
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
                                                             WHERE    low_system_id = ?
                                                               AND    date_time = ?",
                        _lowSystemID,
                        _counterDate.ToString(Common.Constant.TIME_FORMAT_YYYY));
                    // With no stored year row, the copy is skipped and every slot stays null. In
                    // partial mode the points outside _pointList are then written as null as well,
                    // because there is nothing to carry over.
                    if (dt4.Rows.Count > 0)
                    {
                        // Copies the stored row position by position, relying on this SELECT
                        // listing its columns in the same order as values. The loop is bounded by
                        // the result's column count, 287 here, which must not exceed
                        // values.Length, or the assignment throws IndexOutOfRangeException. Only
                        // Rows[0] is used; other rows for the same key would be ignored.
                        for (int i = 0; i < dt4.Columns.Count; i++)
                        {
                            // Field<double?> turns a DBNull into null. A stored value that the
                            // DataTable holds as a type other than double throws
                            // InvalidCastException, which ends in the catch. Example: a stored row
                            // with 120.0 in value_0001 and NULL in value_0002 gives values[0] =
                            // 120.0 and values[1] = null.
                            values[i] = dt4.Rows[0].Field<double?>(i);
                        }
                    }

                    // Clears the loaded value of each listed point so it is rebuilt from monthly
                    // data alone. If the point's source set is empty, or its type matches no case,
                    // the slot stays null instead of keeping the old yearly value. A listed id
                    // with no row in dtPoint is also left null, because the classification loop
                    // never reaches it.
                    foreach (int pid in _pointList)
                    {
                        // PointIndex turns a point id into its slot in values, which is also its
                        // column position in every result set and in the INSERT list.
                        int idx = ConstDBData.PointIndex[pid];
                        // The clearing has to come after the copy loop. In the opposite order, the
                        // copy would overwrite the cleared slots with the old stored values.
                        values[idx] = null;
                    }
                }

                // Walks the configured points in point_id order and fills each point's slot from
                // the result set its type selects. The dt, dt2 and dt3 tables were all fetched
                // once, before the loop, so the loop runs no further queries.
                foreach (DataRow row in dtPoint.Rows)
                {
                    // The code requires point_id to arrive in the DataTable as a long. Any other
                    // type, or NULL, makes Field<long> throw. Convert.ToInt32 throws
                    // OverflowException for ids outside the int range. Either way the catch
                    // returns false before any write has happened.
                    int pid = Convert.ToInt32(row.Field<long>("point_id"));
                    // In partial mode a point outside _pointList is skipped, so its slot keeps the
                    // value copied from the stored year row. Example: with _pointList holding 3
                    // and 7 and points 1, 3 and 7 configured, point 1 keeps its stored value and
                    // points 3 and 7 are recomputed. With an empty list the first test is false
                    // and nothing is skipped.
                    if (_pointList.Count > 0 && !_pointList.Contains(pid)) continue;

                    // point_type is read the same way as point_id, so NULL or an out-of-range
                    // value throws. Enum.ToObject accepts any integer, including one with no named
                    // PointType member. Such a value reaches the switch, matches no case and
                    // leaves the slot null: in full mode nothing was loaded, and in partial mode
                    // only listed points get here, and their slots were cleared.
                    ConstDBData.PointType type = (ConstDBData.PointType)Enum.ToObject(typeof(ConstDBData.PointType), Convert.ToInt32(row.Field<long>("point_type")));
                    // The same index serves as the slot in values and as the column position read
                    // from dt2 and dt3 and passed to SumValue. A wrong mapping would copy another
                    // column's data into this point without raising an error.
                    int idx = ConstDBData.PointIndex[pid];
                    // Each case reads its own result set. When that set is empty the case uses
                    // continue, which in C# applies to the enclosing foreach rather than the
                    // switch. It moves to the next point and leaves this slot as it was: null in
                    // full mode, and null for a listed point after the clearing in partial mode.
                    switch(type)
                    {
                        // Pulse points draw on every monthly row in the range, not on a single
                        // month.
                        case ConstDBData.PointType.PULSE:
                            // With no monthly rows in the range, SumValue is not called and the
                            // point gets no yearly value.
                            if (dt.Rows.Count <= 0) continue;
                            // SumValue receives the whole range table and this point's column
                            // position, and its result becomes the yearly value. How months with
                            // NULL in this column affect the result is decided inside SumValue.
                            values[idx] = SumValue(dt, idx);
                            break;
                        // Analog, power and contact points share one body. Each takes the value
                        // stored for the month of _collectStart as is, not a sum or a maximum.
                        case ConstDBData.PointType.ANALOG:
                        case ConstDBData.PointType.POWER:
                        case ConstDBData.PointType.CONTACT:
                            // With no row for the start month, these points get no value, even
                            // when later months in the range hold data.
                            if (dt2.Rows.Count <= 0) continue;
                            // Only Rows[0] is read, and the column is chosen by position. Example:
                            // a point whose index is 4 takes the fifth selected column,
                            // value_0005, from the start month. A NULL there gives null, and a
                            // non-double value throws InvalidCastException.
                            values[idx] = dt2.Rows[0].Field<double?>(idx);
                            break;
                        // The three demand kinds share one body, so DEMAND_15 and DEMAND_30 get
                        // exactly the same treatment as DEMAND: the highest monthly value over the
                        // range.
                        case ConstDBData.PointType.DEMAND:
                        case ConstDBData.PointType.DEMAND_15:
                        case ConstDBData.PointType.DEMAND_30:
                            // Because of the GROUP BY, dt3 is empty exactly when no month in the
                            // range had a row for this system. The demand points then get no
                            // value.
                            if (dt3.Rows.Count <= 0) continue;
                            // The grouped query returns at most one row, so Rows[0] is the only
                            // row. Example: monthly values of 40, 55 and 48 in this point's column
                            // give 55. If every month was NULL in that column, max gives NULL and
                            // the slot stays null.
                            values[idx] = dt3.Rows[0].Field<double?>(idx);
                            break;
                    }
                }

                // Removes the stored year row for this system and year. By now every read is
                // finished, including the partial-mode copy in dt4, so nothing still depends on
                // the old row. A count of zero, meaning no row existed yet, is accepted; only a
                // negative count is treated as a failed statement. If the insert below then fails
                // or throws, the method returns false after this delete has run, and nothing in
                // the method puts the old row back.
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"DELETE FROM collection_data_year
                                                              WHERE low_system_id = ?
                                                                AND date_time = ?",
                    _lowSystemID,
                    _counterDate.ToString(Common.Constant.TIME_FORMAT_YYYY)) < 0)
                    return false;

                // Parameters are bound by position: the two key values first, then the 287 slots.
                // This matches the INSERT's column list of low_system_id, date_time and then the
                // value columns in slot order.
                object[] param = new object[values.Length + 2];
                // The system key is the same _lowSystemID used in every query above, so the new
                // row replaces the one read into dt4 and removed by the DELETE.
                param[0] = _lowSystemID;
                // The year key is _counterDate formatted with TIME_FORMAT_YYYY, the same text used
                // in the dt4 read and the DELETE, so all three address the same row. The month
                // range comes from _collectStart and _collectEnd instead, and this method never
                // checks those against _counterDate.
                param[1] = _counterDate.ToString(Common.Constant.TIME_FORMAT_YYYY);
                // Array.Copy boxes each double? into the object array. A null element becomes a
                // null reference and a present value becomes a boxed double. Example: values[0] =
                // 120.0 ends up at param[2] as a boxed 120.0, and values[286] ends up at
                // param[288].
                Array.Copy(values, 0, param, 2, values.Length);

                // The statement names 289 columns and has 289 placeholders, 14 lines of 20 plus 9,
                // so param must be exactly values.Length + 2 = 289 long. Success requires exactly
                // one affected row. Any other count, including zero, is a failure reported after
                // the DELETE has already run.
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(@"INSERT INTO collection_data_year( low_system_id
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
                    // Reached when the insert did not report exactly one row. The earlier DELETE
                    // is not undone here, so no year row may remain for this system and year.
                    return false;
                }

                // Reached only after the delete reported a non-negative count and the insert
                // reported exactly one row.
                return true;
            }
            catch
            {
                // Every exception raised in the try block is swallowed and reported as the same
                // false as a failed query. No detail is kept, so a caller cannot tell which step
                // failed. An exception raised after the DELETE, during parameter building or the
                // insert, leaves the year row removed.
                return false;
            }
        }
    }
}

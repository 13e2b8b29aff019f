/*
 * Builds one day's row of manually entered point values in manual_data_day from the manual_data
 * readings of the counting period. The point definitions come from manual_point_info in the
 * settings database reached through SQLiteDBAccess.SettingInstance. The readings and the day rows
 * are in the database reached through SQLiteDBAccess.Instance. Pulse points get a value from
 * SumValue over every reading between _pulseStart and _pulseEnd, and analog points take the
 * reading stamped exactly _analogStart. When _pointList is non-empty, only the listed points are
 * recomputed and all other columns keep the values already stored for the day. The day row for
 * _counterDate is then replaced by a delete followed by an insert of the date plus 256 values, so
 * _pulseStart, _pulseEnd, _analogStart, _counterDate and _pointList must be set before the call.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Concurrent;

using EdgeApp.Common;

namespace EdgeApp
{
    public partial class CounterData
    {
        /// <summary>
        /// Returns true in three cases: the day row was rewritten, no manual points are configured,
        /// or neither reading window holds any data. Returns false when a query returns null, when
        /// the delete reports a negative count, when the insert does not affect exactly one row, or
        /// when anything inside throws. The method works in two modes chosen by _pointList. In full
        /// mode (empty list) every configured point is recomputed from scratch. In partial mode
        /// only the listed points change and the rest of the stored row is carried over.
        /// </summary>
        private Boolean CounterDayManualPoint()
        { 
            // Starts true and is tested together with the two empty-result checks before any day
            // value is built; every exit below returns a literal true or false.
            Boolean functionReturnValue = true;
            // Holds the rows of manual_point_info, one per manual point, ordered by point_id. The
            // loop further down reads only point_id and point_type from each row.
            DataTable res_point;
            // Holds the readings inside the pulse window, which may be any number of rows. Each
            // row has the 256 value columns in order value_0001 to value_0256 at positions 0 to
            // 255.
            DataTable res_pulse;
            // Holds the readings stamped exactly _analogStart, with the same 256-column layout as
            // res_pulse; only its first row is ever used.
            DataTable res_analog;
            // Holds the stored day row for _counterDate. It is read only in partial mode, so that
            // points outside _pointList keep the values already saved for the day.
            DataTable res_day;
            // Holds the insert arguments: the date string at index 0, then the 256 day values, one
            // for each remaining placeholder of the INSERT statement.
            object[] param_day;

            // Each failure path inside returns false, and the catch at the end turns any exception
            // into false too, so a caller only ever sees a Boolean and never an exception from
            // this method.
            try
            {
                // Point definitions are read from the settings database, not the data database
                // used by every later query. Sorting by point_id fixes the order in which points
                // are processed. It does not affect where values land, because each point writes
                // only to its own slot given by ConstDBData.PointIndex.
                res_point = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                     @"SELECT point_id
                             ,point_name
                             ,point_unit
                             ,point_type
                             ,decimal_point
                             ,1000 AS low_system_id 
                       FROM     manual_point_info
                       ORDER BY point_id");
                // A null table is taken to mean the settings query failed. The method aborts
                // before any reading is fetched or any day row is touched, so the stored day row
                // stays as it was.
                if (res_point == null)
                {
                    return false;
                }
                // With no manual points configured there is nothing to compute. The method reports
                // success without querying readings and without touching manual_data_day, so an
                // existing day row is neither cleared nor rewritten.
                if (res_point.Rows.Count <= 0)
                {
                    return true;
                }

                // Fetches every reading whose date_time lies in the pulse window, inclusive at
                // both ends. Both bounds are formatted with Constant.TIME_FORMAT_YYYYMMDDHHMM so
                // they compare against the stored stamps in the same textual form. The order of
                // the select list is what later indexing relies on: position k of a row holds
                // value_(k+1), e.g. position 0 holds value_0001 and position 255 holds value_0256.
                // The inner subquery only adds a constant column that the outer list does not
                // select, so the result has the same 256 columns as the analog query.
                res_pulse = SQLiteDBAccess.Instance.ExecuteQuery(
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
                       FROM     (SELECT 1 as dummy_lsid,* FROM manual_data)
                       WHERE    date_time >= ?
                         AND    date_time <= ?"
                    , _pulseStart.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)
                    , _pulseEnd.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)
                );
                // Null means the pulse query failed and ends the run with false. An empty table is
                // valid here; it only means pulse points get no new value.
                if (res_pulse == null)
                {
                    return false;
                }

                // Reads the analog snapshot, matching only readings whose date_time equals the
                // formatted _analogStart exactly, so a reading stamped even one minute away is not
                // found. The select list has the same 256-column order as the pulse query, so one
                // column index addresses the same point in both tables and in the day array.
                res_analog = SQLiteDBAccess.Instance.ExecuteQuery(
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
                       FROM     manual_data
                       WHERE    date_time = ?"
                    , _analogStart.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)
                );

                // Null fails the whole run before anything is written. Zero rows is allowed and
                // simply leaves analog slots as they are: null in full mode, or null after
                // clearing in partial mode.
                if (res_analog == null)
                {
                    return false;
                }

                // When neither window holds any reading, no value is computed and manual_data_day
                // is not touched. This check comes before the partial-mode clearing below, so in
                // partial mode the listed points also keep their stored values instead of being
                // set to NULL. IsNoRecord decides what counts as empty for each table.
                if (functionReturnValue && IsNoRecord(res_pulse) && IsNoRecord(res_analog))
                {
                    return true;
                }

                // Working copy of the day row: slot k is bound later to column value_(k+1). Every
                // slot starts null, so in full mode any column without a configured point, or
                // whose point produced no value, is written as NULL.
                Double?[] day = new Double?[256];
                // A non-empty _pointList selects partial mode. The day array is seeded from the
                // stored row instead of all nulls, so only the listed points change.
                if (_pointList.Count > 0)
                {
                    // The stored row must be read before the delete further down. Reading it
                    // afterwards would find nothing, and every unlisted point would then be
                    // written back as NULL. The date uses Constant.TIME_FORMAT_YYYYMMDD, the same
                    // format the delete and insert use, so all three statements address the same
                    // row.
                    res_day = SQLiteDBAccess.Instance.ExecuteQuery(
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
                           FROM     manual_data_day
                           WHERE    date_time = ?"
                        , _counterDate.ToString(Constant.TIME_FORMAT_YYYYMMDD)
                    );

                    // With no stored row for the date, day stays all null, and partial mode then
                    // produces the same result for unlisted points as full mode would. If several
                    // rows share the date, only the first one is copied.
                    if (res_day.Rows.Count > 0)
                    {
                        // The select lists exactly 256 columns, so colIdx runs 0 to 255 and stays
                        // inside day's 256 slots. Column 0 (value_0001) is copied to day[0],
                        // column 255 (value_0256) to day[255].
                        for (Int32 colIdx = 0; colIdx < res_day.Columns.Count; colIdx++)
                        {
                            // Field<Double?> turns a database NULL into a null Double? instead of
                            // throwing, so columns that were empty in the stored row stay empty in
                            // the working copy.
                            day[colIdx] = res_day.Rows[0].Field<Double?>(colIdx);
                        }
                    }

                    // Clears each listed point before it is recomputed. Without this step, a
                    // listed pulse point with no pulse rows, a listed analog point with no analog
                    // row, or a listed point of a type the switch skips would keep its old stored
                    // value. This runs whether or not a stored row was found.
                    foreach (Int32 pointID in _pointList)
                    {
                        // PointIndex gives the point's 0-based slot, the same index used for the
                        // day array and for the result columns. For example, a slot of 0 means
                        // column value_0001.
                        Int32 colIdx = ConstDBData.PointIndex[pointID];
                        day[colIdx] = null;
                    }
                }

                // Walks every configured manual point in point_id order. In partial mode, points
                // not in _pointList are skipped, so their slots keep the values copied from the
                // stored row.
                foreach (DataRow row in res_point.Rows)
                {
                    // Field<Int64> requires the column to arrive as a 64-bit integer, otherwise it
                    // throws. Convert.ToInt32 then narrows the value for PointIndex and _pointList
                    // and throws if it is out of Int32 range. Either exception ends the run with
                    // false through the catch.
                    Int32 pointID = Convert.ToInt32(row.Field<Int64>("point_id"));
                    // An empty _pointList means full mode, so every point passes this test.
                    // Otherwise only points whose id is in the list are recomputed.
                    if (_pointList.Count <= 0 || _pointList.Contains(pointID))
                    {
                        // Enum.ToObject does not check that the number names a defined member. A
                        // point_type outside the enum therefore does not throw here; it simply
                        // falls to the default branch and gets no value.
                        ConstDBData.PointType pointType = (ConstDBData.PointType)Enum.ToObject(typeof(ConstDBData.PointType), Convert.ToInt32(row.Field<Int64>("point_type")));
                        // This is the same slot that was cleared and seeded above, so the value
                        // computed below overwrites exactly this point's column and no other.
                        Int32 colIdx = ConstDBData.PointIndex[pointID];

                        // Only PULSE and ANALOG points produce a value. In both branches an empty
                        // source table leaves the slot as it is, which for a point that reaches
                        // this loop is null in either mode.
                        switch (pointType)
                        {
                            case ConstDBData.PointType.PULSE:
                                // No readings fell in the pulse window, so this point is left
                                // alone. Its slot was already null from the initial array or from
                                // the clearing step.
                                if (res_pulse.Rows.Count <= 0)
                                {
                                    // Inside the switch, continue moves straight to the next point
                                    // row, with the same effect as break here since nothing
                                    // follows the switch in the loop body.
                                    continue;
                                }
                                // SumValue is given the whole pulse table and this point's column
                                // position, and its result becomes the day value. For example,
                                // colIdx 4 selects column value_0005 across every row of the pulse
                                // window.
                                day[colIdx] = SumValue(res_pulse, colIdx);
                                break;
                            case ConstDBData.PointType.ANALOG:
                                // Analog points take the single reading at _analogStart. If that
                                // reading is missing, the slot is not written and stays null.
                                if (res_analog.Rows.Count > 0)
                                {
                                    // Only the first matching row is used. A NULL in that column
                                    // stores null rather than throwing, because of the nullable
                                    // Field type.
                                    day[colIdx] = res_analog.Rows[0].Field<Double?>(colIdx);
                                }
                                break;

                            // Any other point type gets no day value. Its slot stays null because
                            // it started null in full mode or was cleared in partial mode.
                            default:
                                continue;
                        }
                    }
                }

                // Removes any existing row for the date so that the insert below leaves a single
                // row per date. A delete that matches no row returns 0 and is not treated as
                // failure; only a negative result aborts the run.
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                         @"DELETE FROM manual_data_day
                           WHERE date_time = ?"
                        , _counterDate.ToString(Constant.TIME_FORMAT_YYYYMMDD)
                    ) < 0)
                {
                    return false;
                }

                // Sized one larger than the day array: 256 values plus the date gives 257
                // arguments. This matches the 257 placeholders of the INSERT (twelve lines of 20
                // plus a final line of 17).
                param_day = new object[day.Length + 1];
                // Index 0 binds to date_time, the first column named in the insert list. It uses
                // the same YYYYMMDD-format string as the stored-row query and the delete.
                param_day[0] = _counterDate.ToString(Constant.TIME_FORMAT_YYYYMMDD);
                // Shifts every value up by one position, so day[k] lands at param_day[k + 1] and
                // binds to value_(k+1). For example, day[0] becomes argument 1 for value_0001 and
                // day[255] becomes argument 256 for value_0256. Copying Double? into object[]
                // boxes each value, and a null slot becomes a null reference.
                Array.Copy(day, 0, param_day, 1, day.Length);
                // Writes the rebuilt day row. The call must report exactly one affected row;
                // anything else, including a negative failure code, ends the run with false. The
                // column list and the placeholders must stay in the same order as param_day.
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                         @"INSERT INTO manual_data_day( date_time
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
                        , param_day
                    ) != 1)
                {
                    return false;
                }

                // Reached only after the delete and the insert have both reported success, so the
                // date now has exactly the row built above.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends the run with false, including a failed query, a Field cast on
                // an unexpected column type, a number out of Int32 range, or a throwing lookup or
                // SumValue call.
                return false;
            }
        }
    }
}

/*
 * Rebuilds the stored monthly time-zone totals for one month from the daily time-zone rows, and
 * replaces that month's row with a delete followed by an insert. Point settings are read through
 * the settings database access, while daily and monthly rows go through the data access, and both
 * must be reachable in one call. The method depends on instance state set before it runs:
 * _counterDate picks the month key, _collectStart and _collectEnd bound the daily rows, _pointData
 * chooses a full or a partial rebuild, and _pointList filters the points. CreateTimeZonePointList
 * is called only on the partial path, and SumValue produces each point's monthly value from the
 * daily table.
 */
using System;
using System.Data;
using EdgeApp.Common;

namespace EdgeApp
{
    public partial class CounterData
    {
        /*----------------------------------------------------------------------------*/
        /* 自月積算(tz)データを更新                                                   */
        /*----------------------------------------------------------------------------*/
        private bool CounterMonthTimezonePoint()
        {
            // Rebuilds the stored monthly time-zone row for _counterDate from the daily rows
            // between _collectStart and _collectEnd. It returns false when a read, the delete or
            // the insert fails, or when any exception is thrown. It returns true when there is
            // nothing to do or the new row is written. When _pointData is null, the new row holds
            // only the points summed below, and every other slot is written as NULL. When
            // _pointData is set, only the points in _pointList are recomputed, and the other slots
            // keep the values already stored for the month. Slot i always stands for column
            // value_(i+1) in the daily table, the monthly table and monthData alike.
            try
            {
                /*----------------------------------------------------------------------------*/
                /* タイムゾーンポイント情報から、ポイントデータを取得する                     */
                /*----------------------------------------------------------------------------*/
                const string SQL_SELECT = @"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,point_value_lsid
                                                            ,point_value
                                                            ,timezone_point_lsid
                                                            ,timezone_point
                                                            ,timezone_type
                                                            ,decimal_point
                                                            ,1001 AS low_system_id 
                                                    FROM     timezone_point_info
                                                    ORDER BY point_id";
                // The point settings come from SettingInstance, while the daily and monthly data
                // use Instance, so this read and the later ones use two separate database
                // accesses. Rows come back ordered by point_id, and the same table is passed to
                // CreateTimeZonePointList and drives the summing loop below.
                DataTable pointTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(SQL_SELECT);
                // The point table fixes the order of the summing loop further down, which runs by
                // ascending point_id. If two point_ids map to the same index through PointIndex,
                // both write the same monthData slot, and the larger point_id is written last, so
                // its sum is the one stored. The constant low_system_id column is added to every
                // row by the query itself, so it carries the same value for every point and does
                // not come from timezone_point_info.
                if (pointTable == null)
                {
                    // A null table is treated as a failed read, and nothing in the monthly table
                    // has been touched yet.
                    return false;
                }
                // No points are configured, so there is nothing to total, and the stored monthly
                // row is left exactly as it is.
                if (pointTable.Rows.Count <= 0)
                {
                    // This check runs before the daily table is queried, so an empty settings
                    // table costs only the one settings read. The caller gets the same true as
                    // after a full rewrite, so true cannot tell a configuration with no points
                    // apart from a month that was actually rebuilt. _pointData and _pointList are
                    // not looked at on this path.
                    return true;
                }

                // Both date bounds are inclusive. They are formatted with the same day format, so
                // they must match the form in which date_time is stored in timezone_data_day. Only
                // the 256 value columns are selected, so column index n of this table is
                // value_(n+1), the same position that PointIndex gives for monthData.
                DataTable tzDayTable = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   value_0001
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
                                                      FROM     (SELECT 1 as dummy_lsid,* FROM timezone_data_day)
                                                      WHERE    date_time >= ?
                                                        AND    date_time <= ?", _collectStart.ToString(Constant.TIME_FORMAT_YYYYMMDD), _collectEnd.ToString(Constant.TIME_FORMAT_YYYYMMDD));
                // A null table is treated as a failed read, before any change to the monthly
                // table.
                if (tzDayTable == null)
                {
                    // The inner subquery adds a dummy_lsid column to each daily row, but the outer
                    // select names only the 256 value columns, so dummy_lsid never reaches
                    // tzDayTable and column positions start at value_0001. The settings table read
                    // above is simply dropped on this return, and a later call reads it again. No
                    // field of the instance has been changed at this point.
                    return false;
                }
                // With no daily rows in the range, the method returns before the delete, so the
                // stored monthly row keeps its old totals, even for points that were selected for
                // a rebuild.
                if (tzDayTable.Rows.Count <= 0)
                {
                    // A range with no matching days ends here, and so does a range whose start is
                    // later than its end. For example, _collectStart on the 10th and _collectEnd
                    // on the 5th give date_time >= 10th AND date_time <= 5th, which matches no
                    // row, so the method returns true without writing. This return comes before
                    // _pointData is checked, so the full path and the partial path behave the same
                    // when the range is empty.
                    return true;
                }

                // There is one nullable slot per value column, value_0001 to value_0256. A slot
                // left null is written as NULL in the new monthly row. The array length also fixes
                // how many values are copied into the insert below.
                double?[] monthData = new double?[256];

                /*----------------------------------------------------------------------------*/
                /* 自月積算(tz)データから、自月積算(tz)データを取得                           */
                /*----------------------------------------------------------------------------*/
                if (_pointData != null)
                {
                    /*----------------------------------------------------------------------------*/
                    /* ポイント計算用の情報を作成                                                 */
                    /*----------------------------------------------------------------------------*/
                    CreateTimeZonePointList(pointTable);
                    // Points were requested but the list built from pointTable is empty. The
                    // method returns success without reading, deleting or rewriting the monthly
                    // row.
                    if (_pointList.Count <= 0)
                    {
                        // _pointList is interpreted in two different ways. On this path, where
                        // _pointData is set and CreateTimeZonePointList has run, an empty list
                        // ends the method with nothing written. When _pointData is null,
                        // CreateTimeZonePointList is not called, and the same empty list later
                        // means that every configured point is summed. The list's contents
                        // therefore depend on which of the two paths is taken.
                        return true;
                    }

                    /*----------------------------------------------------------------------------*/
                    /* 自月積算(tz)データから、指定した月が存在するか確認する                     */
                    /*----------------------------------------------------------------------------*/
                    const string SQL_SELECT_ONEMONTH = @"SELECT   value_0001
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
                                                            FROM     timezone_data_month
                                                            WHERE    date_time = ?";

                    // The stored row is keyed by _counterDate in the month format. The delete and
                    // the insert below use the same key string, so all three must stay in the same
                    // format.
                    DataTable oneMonthTable = SQLiteDBAccess.Instance.ExecuteQuery(SQL_SELECT_ONEMONTH, _counterDate.ToString(Constant.TIME_FORMAT_YYYYMM));

                    // When the month has no stored row yet, every slot stays null, so points
                    // outside the selection come out as NULL in the new row. Only the first row is
                    // read when several share this date_time, while the delete below removes all
                    // of them.
                    if (oneMonthTable.Rows.Count > 0)
                    {
                        // The select lists exactly value_0001 to value_0256 in order, so column i
                        // lands in monthData[i]. Adding a column to that select would shift every
                        // slot and overrun the 256-slot array.
                        for (int i = 0; i < oneMonthTable.Columns.Count; i++)
                        {
                            // Field<double?> turns a database NULL into null. It unboxes the
                            // value, so a stored value not returned as a double throws, and the
                            // catch then returns false.
                            monthData[i] = oneMonthTable.Rows[0].Field<double?>(i);
                        }
                    }

                    /*----------------------------------------------------------------------------*/
                    /* 対象ポイントの積算データをクリアする                                       */
                    /*----------------------------------------------------------------------------*/
                    foreach (int id in _pointList)
                    {
                        // A selected point's old monthly total is dropped before summing. A
                        // selected point that the loop below never reaches is then written back as
                        // NULL rather than keeping its old total. Points not in _pointList keep
                        // the values just read.
                        int ptIndex = ConstDBData.PointIndex[id];
                        // Example: _pointList holds ids 3 and 7, and the stored month has values
                        // in the slots for ids 3, 7 and 9. After this loop, the slots
                        // PointIndex[3] and PointIndex[7] are null and the slot for id 9 keeps its
                        // stored value. The summing loop then refills slots 3 and 7 from the daily
                        // rows, if those ids appear in pointTable. Every listed id is looked up in
                        // PointIndex here, so an id it does not know throws before the monthly
                        // table is changed.
                        monthData[ptIndex] = null;
                    }
                }

                /*----------------------------------------------------------------------------*/
                /* ポイント情報を基に、指定した月の積算値を取得する                           */
                /*----------------------------------------------------------------------------*/
                foreach (DataRow row in pointTable.Rows)
                {
                    // point_id is read as Int64, the type the data table holds for this column,
                    // and narrowed to int to match _pointList and PointIndex.
                    int point_id = Convert.ToInt32(row.Field<Int64>("point_id"));
                    // An empty _pointList means no filter, so every configured point is
                    // recomputed. A non-empty list limits the work to the listed ids, and every
                    // other slot keeps what was loaded above or stays null.
                    if (0 < _pointList.Count)
                    {
                        // Example: pointTable has ids 1, 2 and 3, and _pointList holds only 2.
                        // Rows 1 and 3 are skipped, and only the slot for id 2 gets a new sum. A
                        // listed id that has no row in pointTable is never summed here. On the
                        // partial path it was already set to null by the clearing loop, so it is
                        // written to the new row as NULL.
                        if (!_pointList.Contains(point_id))
                        {
                            // Skipping happens before the PointIndex lookup below, so a configured
                            // point_id that PointIndex cannot resolve does not fail the method
                            // when the filter leaves it out. Its slot is not written in this loop.
                            // On the partial path it keeps the value read from the stored month,
                            // and on the full path it stays null and becomes NULL in the insert.
                            continue;
                        }
                    }

                    // The same index selects both the slot in monthData and the column read from
                    // tzDayTable. For example, index 4 is value_0005 in both the daily and the
                    // monthly table. A lookup that throws for an unknown id ends in the catch and
                    // returns false, with the monthly table not yet changed.
                    int ptIndex = ConstDBData.PointIndex[point_id];

                    // The result of SumValue over the daily rows for this column replaces whatever
                    // value was loaded from the stored month for this slot.
                    monthData[ptIndex] = SumValue(tzDayTable, ptIndex);
                }

                /*----------------------------------------------------------------------------*/
                /* 自月積算(tz)データから、指定した月を削除する                               */
                /*----------------------------------------------------------------------------*/
                const string SQL_DELETE_ONEMONTH = @"DELETE FROM timezone_data_month
                                                             WHERE date_time = ?";

                // The old row is removed before the insert so that the month keeps a single row
                // under this key. Only a negative result counts as failure, and zero is accepted,
                // so a month that had no stored row goes on to the insert.
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(SQL_DELETE_ONEMONTH, _counterDate.ToString(Constant.TIME_FORMAT_YYYYMM)) < 0)
                {
                    /*----------------------------------------------------------------------------*/
                    /* 削除に失敗した場合                                                         */
                    /*----------------------------------------------------------------------------*/
                    return false;
                }

                /*----------------------------------------------------------------------------*/
                /* 自月積算(tz)データを追加する                                               */
                /*----------------------------------------------------------------------------*/
                object[] valueList = new object[monthData.Length + 1];
                // Position 0 is the date_time key. It uses the same month string as the select and
                // the delete above.
                valueList[0] = _counterDate.ToString(Constant.TIME_FORMAT_YYYYMM);
                // Positions 1 to 256 take monthData[0] to monthData[255], so slot i is bound to
                // value_(i+1) by the parameter order of the insert. Copying double? into object
                // boxes each value, and a null slot becomes a null reference, which is stored as
                // NULL.
                Array.Copy(monthData, 0, valueList, 1, monthData.Length);

                /*----------------------------------------------------------------------------*/
                /* 自月積算(tz)データを追加                                                   */
                /*----------------------------------------------------------------------------*/
                const string SQL_INSERT_MONTH = @"INSERT INTO timezone_data_month( date_time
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
                                                                     ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // Exactly one inserted row counts as success. Any other count returns false after
                // the old row has already been deleted above.
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(SQL_INSERT_MONTH, valueList) != 1)
                {
                    // At this point the delete above has already succeeded, and this method wraps
                    // neither statement in a transaction, so the month has no row under this key
                    // after this return. On a later call with _pointData set, the stored-month
                    // read finds nothing, so every point outside _pointList is then written as
                    // NULL and not with its earlier total. A call with _pointData null rebuilds
                    // every summed point from the daily rows regardless of what was stored.
                    return false;
                }

                // Reaching this return means the month key now holds exactly one new row, made of
                // the key and the 256 values built above. The caller gets the same true from the
                // early returns where nothing was written: no configured points, no daily rows in
                // the range, or an empty point list on the partial path. A true result alone
                // cannot show which of these cases took place.
                return true;
            }
            catch
            {
                // Every exception, including a failed cast in Field or a failed PointIndex lookup,
                // is reported only as false, and no detail of the error is kept.
                return false;
            }
        }
    }
}

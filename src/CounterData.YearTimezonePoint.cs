/*
 * Rebuilds the yearly timezone totals by adding up monthly timezone rows, one nullable value per
 * slot across 256 slots that map to the columns value_0001 to value_0256. CounterYearTimezonePoint
 * reads the point list from the settings database and the month rows from the data database. It
 * sums each selected point's slot over the months and replaces the year row keyed by
 * _counterDate's year with a delete followed by an insert. When _pointData is set, the year row
 * already stored is loaded first so that only the points in _pointList are recomputed and every
 * other slot keeps its stored value. The method reads the fields _collectStart, _collectEnd,
 * _counterDate, _pointData and _pointList, works with CreateTimeZonePointList and SumValue, and
 * reports success as a bool.
 */
using EdgeApp.Common;
using System;
using System.Data;
using System.Linq;

namespace EdgeApp
{
    /// <summary>
    /// 積算データ取得クラス
    /// </summary>
    public partial class CounterData
    {
        /// <summary>
        /// タイムゾーンポイント情報取得SQL
        /// </summary>
        private const string TimeZonePointInfoSelect =
            @"SELECT point_id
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

        /// <summary>
        /// タイムゾーン月データ取得SQL
        /// </summary>
        private const string TimeZoneMonthDataSelect =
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
FROM     (SELECT 1 as dummy_lsid,* FROM timezone_data_month)
WHERE    date_time >= ?
  AND    date_time <= ?";

        /// <summary>
        /// タイムゾーン年データ取得SQL
        /// </summary>
        private const string TimeZoneYearDataSelect =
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
FROM     timezone_data_year
WHERE    date_time = ?";

        /// <summary>
        /// タイムゾーン年データ削除SQL
        /// </summary>
        private const string TimeZoneYearDataDelete =
            @"DELETE FROM timezone_data_year
WHERE date_time = ?";

        /// <summary>
        /// タイムゾーン年データ挿入SQL
        /// </summary>
        private const string TimeZoneYearDataInsert =
            @"INSERT INTO timezone_data_year( date_time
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

        /// <summary>
        /// 当年タイムゾーン集計処理
        /// </summary>
        /// <returns></returns> 
        private bool CounterYearTimezonePoint()
        {
            // Every step below runs inside this try, so any exception from a query, from
            // CreateTimeZonePointList, from the PointIndex lookup or from SumValue is turned into
            // a false result by the catch at the end rather than passed to the caller.
            try
            {
                // タイムゾーン積算データ年から取得対象のタイムゾーンポイントを取得
                DataTable timeZonelsList =
                    SQLiteDBAccess.SettingInstance.ExecuteQuery(TimeZonePointInfoSelect, Array.Empty<object>());

                // The point list comes from the settings database through SettingInstance, while
                // every later query uses Instance. A null table is the failure signal from
                // ExecuteQuery, which is different from an empty result.
                if (timeZonelsList == null)
                {
                    // タイムゾーンポイント取得に失敗した場合
                    return false;
                }

                // With no timezone points configured there is nothing to add up, so this counts as
                // success and the year row is not touched.
                if (timeZonelsList.Rows.Count <= 0)
                {
                    // 当年タイムゾーンデータがない場合
                    return true;
                }

                // 集計対象月データを取得
                DataTable monthList =
                    SQLiteDBAccess.Instance.ExecuteQuery(TimeZoneMonthDataSelect,
                        new object[]
                        {
                            _collectStart.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMM),
                            _collectEnd.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMM),
                        });

                // 取得失敗の場合
                if (monthList == null)
                {
                    // A null month table means the month query itself failed, so the year row is
                    // left as it was and the caller gets false.
                    return false;
                }

                // データがない場合
                if (monthList.Rows.Count <= 0)
                {
                    // With no month rows between _collectStart and _collectEnd there is nothing to
                    // total. The method returns true before any delete, so a year row that already
                    // exists stays as it is.
                    return true;
                }

                // There is one slot per value_NNNN column, from index 0 for value_0001 to index
                // 255 for value_0256. A slot that is never assigned stays null and is written to
                // the year row as a null reference.
                Nullable<double>[] insertData = new Nullable<double>[256];

                // The parameter array is filled only after the delete. It holds the year string
                // followed by the 256 slot values, which makes 257 entries, the same as the number
                // of placeholders in TimeZoneYearDataInsert.
                object[] parameter;

                // 対象ポイント設定方式判定
                if (_pointData != null)
                {
                    // POINTデータを取得
                    CreateTimeZonePointList(timeZonelsList);

                    // 新規ポイント有無判定
                    if (_pointList.Count <= 0)
                    {
                        // In this mode an empty _pointList after CreateTimeZonePointList means no
                        // point needs recomputing. The method returns success without deleting or
                        // rewriting the stored year row.
                        return true;
                    }

                    // 既存年データ取得
                    DataTable counterYearResultData =
                        SQLiteDBAccess.Instance.ExecuteQuery(TimeZoneYearDataSelect,
                            new object[]
                            {
                            _counterDate.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYY)
                            });

                    // 旧年データ存在するの場合、データをInsertDataにセットする
                    if (counterYearResultData.Rows.Count > 0)
                    {
                        // データをセットする
                        for (int seqNo = 0; seqNo < counterYearResultData.Columns.Count; seqNo++)
                        {
                            // TimeZoneYearDataSelect returns exactly the 256 value columns in
                            // order, so column position seqNo lands in the same slot. For example,
                            // value_0005 is read at seqNo 4 and goes into insertData[4]. Only the
                            // first matching row is used, and this carries every existing point
                            // total into the row that is written back.
                            insertData[seqNo] = counterYearResultData.Rows[0].Field<Nullable<double>>(seqNo);
                        }
                    }

                    // 対象ポイントの初期化
                    foreach (int pointId in _pointList)
                    {
                        // ポイントindex取得
                        int pointIndex = ConstDBData.PointIndex[pointId];

                        // NULLにする
                        insertData[pointIndex] = null;
                    }
                }

                // 集計
                foreach (DataRow row in timeZonelsList.Rows)
                {

                    // ポイントID
                    int pointId = Convert.ToInt32(row.Field<Int64>("point_id"));

                    // 対象ポイント設定方式判定
                    // 新規ポイント判定
                    if (_pointList.Count <= 0 ||
                        _pointList.Contains(pointId))
                    {
                        // PointIndex turns a point ID into the zero-based slot that lines up with
                        // value_NNNN, and the same index is used to read the month column in
                        // SumValue. When _pointList is empty every point in timeZonelsList is
                        // summed. Otherwise only the listed points are summed, and they overwrite
                        // the slots that were loaded from the old row and then cleared. A point
                        // that is listed but has no row in timeZonelsList keeps the null it was
                        // given above.
                        int pointIndex = ConstDBData.PointIndex[pointId];

                        // タイムゾーン積算データ中合計集計
                        insertData[pointIndex] = SumValue(monthList, pointIndex);
                    }
                }

                // タイムゾーン積算データを削除する
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(TimeZoneYearDataDelete,
                    new object[] { _counterDate.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYY) }) < 0)
                {
                    // The old year row is removed first because the write is a plain INSERT keyed
                    // by the year string. Without the delete the same year would get a second row.
                    // Deleting zero rows still passes, because only a negative count is treated as
                    // failure, and in that case nothing has been inserted yet.
                    return false;
                }

                // 挿入処理
                parameter = new object[insertData.Length + 1];

                // 集計時刻
                parameter[0] = _counterDate.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYY);

                // 挿入値
                Array.Copy(insertData, 0, parameter, 1, insertData.Length);

                // Array.Copy boxes each nullable double into the object array, so null slots
                // become null references and other slots become boxed doubles. The insert must
                // report exactly one affected row. Any other count, including a negative failure
                // value, is treated as an error.
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(TimeZoneYearDataInsert, parameter) != 1)
                {
                    // When this branch is taken, the delete above has already run for this year,
                    // and the method returns false without inserting the recomputed values.
                    return false;
                }

                // The year row for _counterDate now holds the recomputed sums for the selected
                // points. In the _pointData mode it also holds the unchanged values of every other
                // slot.
                return true;
            }
            catch
            {
                // The catch has no filter, so any exception is reduced to the same false result
                // used for query failures, with no detail passed to the caller.
                return false;
            }
        }
    }
}

/*
 * Rebuilds one day's row of timezone point totals. It reads the configured points from the
 * settings database and loads the timezone_data rows between _pulseStart and _pulseEnd. It sums
 * each selected point's column and replaces the timezone_data_day row for _counterDate with the
 * result. All 256 value columns travel as one positional array, so the array index, the query
 * column index and the ConstDBData.PointIndex value must line up. When _pointData is set, only the
 * points in _pointList are recomputed and the day's other stored values are kept. A null result or
 * an exception returns false, while having nothing to aggregate returns true without writing.
 */
using System;
using System.Data;
using EdgeApp.Common;

namespace EdgeApp
{
    public partial class CounterData
    {
        private bool CounterDayTimezonePoint()
        {
            // Column list in value_0001 to value_0256 order, shared by both selects and the
            // insert, so a column's position here is its index in points and in the query results.
            const string valueColumns =
                @"value_0001,value_0002,value_0003,value_0004,value_0005,value_0006,value_0007,value_0008,
                  value_0009,value_0010,value_0011,value_0012,value_0013,value_0014,value_0015,value_0016,
                  value_0017,value_0018,value_0019,value_0020,value_0021,value_0022,value_0023,value_0024,
                  value_0025,value_0026,value_0027,value_0028,value_0029,value_0030,value_0031,value_0032,
                  value_0033,value_0034,value_0035,value_0036,value_0037,value_0038,value_0039,value_0040,
                  value_0041,value_0042,value_0043,value_0044,value_0045,value_0046,value_0047,value_0048,
                  value_0049,value_0050,value_0051,value_0052,value_0053,value_0054,value_0055,value_0056,
                  value_0057,value_0058,value_0059,value_0060,value_0061,value_0062,value_0063,value_0064,
                  value_0065,value_0066,value_0067,value_0068,value_0069,value_0070,value_0071,value_0072,
                  value_0073,value_0074,value_0075,value_0076,value_0077,value_0078,value_0079,value_0080,
                  value_0081,value_0082,value_0083,value_0084,value_0085,value_0086,value_0087,value_0088,
                  value_0089,value_0090,value_0091,value_0092,value_0093,value_0094,value_0095,value_0096,
                  value_0097,value_0098,value_0099,value_0100,value_0101,value_0102,value_0103,value_0104,
                  value_0105,value_0106,value_0107,value_0108,value_0109,value_0110,value_0111,value_0112,
                  value_0113,value_0114,value_0115,value_0116,value_0117,value_0118,value_0119,value_0120,
                  value_0121,value_0122,value_0123,value_0124,value_0125,value_0126,value_0127,value_0128,
                  value_0129,value_0130,value_0131,value_0132,value_0133,value_0134,value_0135,value_0136,
                  value_0137,value_0138,value_0139,value_0140,value_0141,value_0142,value_0143,value_0144,
                  value_0145,value_0146,value_0147,value_0148,value_0149,value_0150,value_0151,value_0152,
                  value_0153,value_0154,value_0155,value_0156,value_0157,value_0158,value_0159,value_0160,
                  value_0161,value_0162,value_0163,value_0164,value_0165,value_0166,value_0167,value_0168,
                  value_0169,value_0170,value_0171,value_0172,value_0173,value_0174,value_0175,value_0176,
                  value_0177,value_0178,value_0179,value_0180,value_0181,value_0182,value_0183,value_0184,
                  value_0185,value_0186,value_0187,value_0188,value_0189,value_0190,value_0191,value_0192,
                  value_0193,value_0194,value_0195,value_0196,value_0197,value_0198,value_0199,value_0200,
                  value_0201,value_0202,value_0203,value_0204,value_0205,value_0206,value_0207,value_0208,
                  value_0209,value_0210,value_0211,value_0212,value_0213,value_0214,value_0215,value_0216,
                  value_0217,value_0218,value_0219,value_0220,value_0221,value_0222,value_0223,value_0224,
                  value_0225,value_0226,value_0227,value_0228,value_0229,value_0230,value_0231,value_0232,
                  value_0233,value_0234,value_0235,value_0236,value_0237,value_0238,value_0239,value_0240,
                  value_0241,value_0242,value_0243,value_0244,value_0245,value_0246,value_0247,value_0248,
                  value_0249,value_0250,value_0251,value_0252,value_0253,value_0254,value_0255,value_0256";

            const string selectTimezonePointInfo =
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

            // Both bounds are inclusive. Only the value columns are returned, so column i of the
            // result is value_(i+1), which SumValue reads by the same index used for points.
            const string selectTimezoneDataByDateRange =
                "SELECT " + valueColumns + @"
                  FROM     (SELECT 1 as dummy_lsid,* FROM timezone_data)
                  WHERE    date_time >= ?
                    AND    date_time <= ?";

            const string selectTimezoneDataDayByDate =
                "SELECT " + valueColumns + @"
                  FROM     timezone_data_day
                  WHERE    date_time = ?";

            const string deleteTimezoneDataDayByDate =
                @"DELETE FROM timezone_data_day
                  WHERE date_time = ?";

            // There are 257 placeholders: one for date_time, then 256 for the value columns. This
            // matches the values array built below.
            const string insertTimezoneDataDay =
                "INSERT INTO timezone_data_day( date_time," + valueColumns + @")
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

            try
            {
                DataTable pointInfo = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                    selectTimezonePointInfo);
                // A null table is treated as a query failure, whereas an empty one means there are
                // no points to aggregate and counts as success.
                if (pointInfo == null)
                {
                    return false;
                }
                if (pointInfo.Rows.Count <= 0)
                {
                    return true;
                }

                // Point settings come from SettingInstance, while the counter data and the day row
                // use Instance.
                DataTable counterData = SQLiteDBAccess.Instance.ExecuteQuery(
                    selectTimezoneDataByDateRange,
                    _pulseStart.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM),
                    _pulseEnd.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM));
                if (counterData == null)
                {
                    return false;
                }
                if (counterData.Rows.Count <= 0)
                {
                    return true;
                }

                // One slot per value column; a slot still null at the end is written as NULL in
                // the day row.
                double?[] points = new double?[256];
                if (_pointData != null)
                {
                    // Partial recompute: the stored day values are loaded first so points outside
                    // _pointList keep their existing totals.
                    CreateTimeZonePointList(pointInfo);
                    if (_pointList.Count <= 0)
                    {
                        return true;
                    }

                    var data = SQLiteDBAccess.Instance.ExecuteQuery(
                        selectTimezoneDataDayByDate,
                        _counterDate.ToString(Constant.TIME_FORMAT_YYYYMMDD));
                    // With no stored row for the day, the slots stay null. Field<double?> turns a
                    // NULL cell into null.
                    if (data.Rows.Count > 0)
                    {
                        for (int i = 0; i < data.Columns.Count; i++)
                        {
                            points[i] = data.Rows[0].Field<double?>(i);
                        }
                    }

                    // Listed points are cleared before summing, so a listed point with no row in
                    // pointInfo ends up NULL instead of keeping its old total.
                    foreach (int signalSlaveNo in _pointList)
                    {
                        int index = ConstDBData.PointIndex[signalSlaveNo];
                        points[index] = null;
                    }
                }

                // When _pointData is null, _pointList is not rebuilt here, and its current
                // contents decide the filter; an empty list sums every configured point. Example:
                // if PointIndex maps a point to 0, its sum lands in points[0] and is bound to
                // value_0001.
                foreach (DataRow row in pointInfo.Rows)
                {
                    // point_id is read as Int64, as the query returns it, then narrowed to int for
                    // the index lookup.
                    int pointId = Convert.ToInt32(row.Field<Int64>("point_id"));
                    if (_pointList.Count <= 0 || _pointList.Contains(pointId))
                    {
                        int index = ConstDBData.PointIndex[pointId];
                        points[index] = SumValue(counterData, index);
                    }
                }

                // The delete followed by the insert replaces the day's row. Deleting zero rows is
                // normal for a day not yet stored, so only a negative count fails.
                int rowsAffected = SQLiteDBAccess.Instance.ExecuteNonQuery(
                    deleteTimezoneDataDayByDate,
                    _counterDate.ToString(Constant.TIME_FORMAT_YYYYMMDD));
                if (rowsAffected < 0)
                {
                    return false;
                }

                // The date goes first to match date_time in the insert. The points shift by one,
                // so points[0] becomes values[1].
                object[] values = new object[points.Length + 1];
                values[0] = _counterDate.ToString(Constant.TIME_FORMAT_YYYYMMDD);
                Array.Copy(points, 0, values, 1, points.Length);

                rowsAffected = SQLiteDBAccess.Instance.ExecuteNonQuery(
                        insertTimezoneDataDay, values);
                // Exactly one inserted row counts as success.
                if (rowsAffected != 1)
                {
                    return false;
                }

                return true;
            }
            catch
            {
                // Any exception from a query, an index lookup or a conversion is reported as false
                // rather than thrown.
                return false;
            }
        }
    }
}

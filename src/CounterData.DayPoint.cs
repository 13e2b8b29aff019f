/*
 * Builds the day row for the current system and counter date and stores it as one row. Point
 * definitions are read first, then three collection-data sets whose time windows come from the
 * class's pulse, analog and demand fields. Each point's value is placed at its PointIndex slot.
 * When _pointList has entries, the existing day row is loaded and only those points are cleared
 * and recomputed. The old day row is then deleted and the new one inserted. Returns false on a
 * failed query, a failed write or any exception, and true otherwise.
 */
using System;
using System.Data;
using EdgeApp.Common;

namespace EdgeApp
{
    /// <summary>
    /// 日データ取込処理クラス
    /// </summary>
    public partial class CounterData
    {
        /// <summary>
        /// 日データ取込
        /// </summary>
        private bool CounterDayPoint()
        {
            // Stays true through the method; every failure path returns false directly.
            var ret = true;

            try
            {
                // POINT_INFOからデータを取得
                var ptInfo = SQLiteDBAccess.SettingInstance.ExecuteQuery(PointInfoDataOneLine.SELECT_SQL, _lowSystemID);
                // A null result is treated as a query failure, while an empty table means there is
                // simply nothing to do.
                if (ptInfo == null)
                {
                    return false;
                }

                if (ptInfo.Rows.Count <= 0)
                {
                    // POINT_INFOにデータが無い場合
                    return true;
                }

                // PULSE用COLLECTION_DATAからデータを取得
                var cdataPulse
                    = SQLiteDBAccess.Instance.ExecuteQuery(CollectionDataOneLine.SELECT_PULSE_SQL
                                                         , _lowSystemID
                                                         , _pulseStart.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)
                                                         , _pulseEnd.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM));
                if (cdataPulse == null)
                {
                    return false;
                }

                // ANALOG用COLLECTION_DATAからデータを取得
                var cdataAnalog
                    = SQLiteDBAccess.Instance.ExecuteQuery(CollectionDataOneLine.SELECT_ANALOG_SQL
                                                         , _lowSystemID
                                                         , _analogStart.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM));
                if (cdataAnalog == null)
                {
                    return false;
                }

                // COLLECTION_DATAからデマント値取得の最大値を取得
                var cdataMax
                    = SQLiteDBAccess.Instance.ExecuteQuery(CollectionDataOneLine.SELECT_MAX_SQL
                                                         , _lowSystemID
                                                         , _dmStart.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)
                                                         , _dmEnd.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM));
                if (cdataMax == null)
                {
                    return false;
                }

                // When IsNoRecord holds for all three result sets, the existing day row is left
                // untouched and the call still counts as success.
                if (ret && IsNoRecord(cdataPulse) && IsNoRecord(cdataAnalog) && IsNoRecord(cdataMax))
                {
                    return true;
                }

                // COLLECTION_DATA_DAYのデータ作成
                var dayData = new double?[ConstDBData.PointIndex.Count];

                // 差分印字時、データ書き込む前に日データ集計用として現状のデータを取得
                if (_pointList.Count > 0)
                {
                    // In the partial case, the current stored values are kept for every point that
                    // is not being recomputed, so the later delete and insert do not lose them.
                    var ptDay = SQLiteDBAccess.Instance.ExecuteQuery(CollectionDataDayOneLine.SELECT_SQL
                                                                   , _lowSystemID
                                                                   , _counterDate.ToString(Constant.TIME_FORMAT_YYYYMMDD));
                    if (ptDay.Rows.Count > 0)
                    {
                        for (var j = 0; j < ptDay.Columns.Count; j++)
                        {
                            // Copies by column position, so column j of the day row lands in slot
                            // j, the same slot PointIndex gives that point.
                            dayData[j] = ptDay.Rows[0].Field<double?>(j);
                        }
                    }

                    // 指定点のみクリアする
                    foreach (var targetPoint in _pointList)
                    {
                        // Listed points start from null, so a listed point that finds no source
                        // data is stored as null rather than keeping its old value.
                        var vidx = ConstDBData.PointIndex[targetPoint];
                        dayData[vidx] = null;
                    }
                }

                // 取得したPOINT_INFOのだけループ
                foreach (DataRow row in ptInfo.Rows)
                {
                    var pointID = Convert.ToInt32(row.Field<long>("point_id"));
                    // Points outside the list keep whatever was loaded from the existing day row.
                    if (_pointList.Count > 0 && !_pointList.Contains(pointID))
                    {
                        // 追加で指定されている場合、それ以外のポイントは再計算しない
                        continue;
                    }

                    // The stored point_type integer is converted to the enum, and that value picks
                    // the source table below.
                    var pointType = (ConstDBData.PointType)Enum.ToObject(typeof(ConstDBData.PointType), Convert.ToInt32(row.Field<long>("point_type")));
                    var fidx = ConstDBData.PointIndex[pointID];
                    switch (pointType)
                    {
                        case ConstDBData.PointType.PULSE:
                            {
                                // パルスの場合はCOLLECTION_DATAの指定月の値を合算して登録
                                if (cdataPulse.Rows.Count <= 0)
                                {
                                    // With no pulse rows, the point's slot is left as it was,
                                    // either null or the loaded value.
                                    continue;
                                }

                                // Pulse values come from SumValue over the rows in the pulse
                                // window, read at this point's column.
                                dayData[fidx] = SumValue(cdataPulse, fidx);
                                break;
                            }

                        case ConstDBData.PointType.ANALOG:
                        case ConstDBData.PointType.POWER:
                        case ConstDBData.PointType.CONTACT:
                            {
                                // アナログ、電力の場合はCOLLECTION_DATAの指定時刻の値を登録
                                // 接点の場合はCOLLECTION_DATAの指定時刻の値を登録
                                if (cdataAnalog.Rows.Count <= 0)
                                {
                                    continue;
                                }

                                // Only the first row of the analog query is used, which is the
                                // reading at the analog start time.
                                dayData[fidx] = cdataAnalog.Rows[0].Field<double?>(fidx);
                                break;
                            }
                        case ConstDBData.PointType.DEMAND:
                        case ConstDBData.PointType.DEMAND_15:
                        case ConstDBData.PointType.DEMAND_30:
                            {
                                // デマンドの場合は指定時間区切りの最大値を登録
                                if (cdataMax.Rows.Count > 0)
                                {
                                    // With no max row, the slot is left unchanged but the point is
                                    // not treated as skipped.
                                    dayData[fidx] = cdataMax.Rows[0].Field<double?>(fidx);
                                }

                                break;
                            }
                        default:
                            // Unlisted point types are left at their current slot value.
                            continue;
                    }
                }

                // 日データを先に削除
                // (月に1日以降の日付がある場合に、日データだけ集計することがあるためデータを
                //  上書きしないよう先にデータを削除しておく)
                var delCnt = SQLiteDBAccess.Instance.ExecuteNonQuery(CollectionDataDayOneLine.DELETE_SQL
                                                                   , _lowSystemID
                                                                   , _counterDate.ToString(Constant.TIME_FORMAT_YYYYMMDD));
                // Zero deleted rows is normal when no day row existed yet; only a negative count
                // is treated as failure.
                if (delCnt < 0)
                {
                    // 登録失敗
                    return false;
                }

                // 日データを登録
                var input = new object[dayData.Length + 2];
                // Parameter layout is system ID, date, then one value per point slot. For example,
                // with three point slots the array holds five entries.
                input[0] = _lowSystemID;
                input[1] = _counterDate.ToString(Constant.TIME_FORMAT_YYYYMMDD);
                // Array.Copy boxes each nullable double, so null slots become null parameters.
                Array.Copy(dayData, 0, input, 2, dayData.Length);
                
                var insCnt = SQLiteDBAccess.Instance.ExecuteNonQuery(CollectionDataDayOneLine.INSERT_SQL, input);

                // Exactly one inserted row counts as success. Any other count means the day row is
                // now missing, because the delete has already run.
                if (insCnt != 1)
                {
                    // 登録失敗
                    return false;
                }
                return true;
            }
            catch
            {
                // Any exception, such as a point ID that PointIndex cannot resolve or a conversion
                // error, is reported only as false.
                return false;
            }
        }
    }
}

/*
 * Turns parsed collection tables into Edgecross rows in SQLite. ConversionDataEdgecross writes
 * per-cycle values to collection_data. ConversionDataEdgecrossAI writes one-minute values to
 * collection_data_1min and then rebuilds last_time_data. Both build an indicated-value table and
 * pass it to WriteEdgecrossData, which turns each row into a value array through
 * CreatCollectionDataEdgecross; on success each appends true to its creation-status list. Pulse
 * differences are carried from row to row in _beforeValue, which is cleared at the start of every
 * table so one write never takes over another's previous values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using EdgeApp.Common;

namespace EdgeApp
{
    /// <summary>
    /// 収集情報（列挙・フィールド・Edgecrossデータ変換）
    /// </summary>
    public partial class Collection
    {
        #region 列挙

        /// <summary>
        /// データ収集タイプ
        /// </summary>
        public enum CollectionType
        {
            /// <summary>
            /// AUTO is 1 and MANUAL is 2; the int value is what SaveLastTimeData stores in
            /// last_time_data.collection_type.
            /// </summary>
            AUTO = 1,    // 1:定期
            MANUAL       // 2:手動
        }

        /// <summary>
        /// 収集エラー発生理由（0:未設定）
        /// </summary>
        public enum CollectionErrorType
        {
            /// <summary>
            /// Numbering starts at 1 so that 0 stays free to mean no reason set.
            /// </summary>
            OTHER = 1,
            FILE_COPY,
            FILE_READ,
            HTTP_COMMUNICATION,
            HTTP_FILE_NOT_FOUND,
            DATE_FORMAT
        }

        /// <summary>
        /// 収集ファイルタイプ
        /// </summary>
        public enum FileType
        {
            /// <summary>
            /// TYPE_NONE is 0, so it is the default value of a FileType field.
            /// </summary>
            TYPE_NONE,
            ZOOM_LOG_DATA,
            DEMAND_LOG_DATA
        }

        /// <summary>
        /// データ収集手段（system_info.acquisition 1:HTTP 2:フォルダ）
        /// </summary>
        public enum Acquisition
        {
            HTTP_COMMUNICATION = 1,
            FOLDER_REFERENCE
        }

        /// <summary>
        /// 指示値日時/差分値日時（system_info.integration_type 1:指示値 2:差分値）
        /// </summary>
        public enum Integration
        {
            /// <summary>
            /// Only INDICATED_VALUE makes pulse points store differences between consecutive
            /// readings; with DIFFERENCE_VALUE the read value is stored as it is.
            /// </summary>
            INDICATED_VALUE = 1,
            DIFFERENCE_VALUE
        }

        #endregion

        #region 定数・フィールド

        /// <summary>
        /// 重複列名・0時列名に付与する翌日判定用の文字列
        /// </summary>
        private const string SECOND_TIME = "#SECOND";

        /// <summary>
        /// 値の上限/下限
        /// </summary>
        private const double OVERFLOW_MAX = 9.99999999999999E+11;
        /// <summary>
        /// CheckOverFlow replaces values beyond these limits with the limit itself rather than
        /// dropping them.
        /// </summary>
        private const double OVERFLOW_MIN = -9.99999999999999E+11;

        /// <summary>
        /// Defaults to AUTO until a run sets it otherwise.
        /// </summary>
        private CollectionType _collectType = CollectionType.AUTO;
        private int _lowSystemID = -1;
        private string _lowSystemType = "";
        private string _host = "";
        private int _encoding;
        private string _referencePathCollection = "";
        private string _referencePathDemand = "";
        private string _referencePathHistorical = "";
        private bool _collectionPoint;
        private bool _collectionDemand;
        private string _prefix = "";
        private string _format = "";
        private string _downLoadURL = "";
        private string _collectFilePath = "";
        private string _lastCollectedFile = "";
        private List<string> _collectFileName = new List<string>();
        private List<string> _collectFilePathList = new List<string>();
        private List<DateTime> _collectionStartDateTime = new List<DateTime>();
        private List<DateTime> _collectionEndDateTime = new List<DateTime>();
        private List<DateTime> _aiCollectionStartDateTime = new List<DateTime>();
        private List<DateTime> _aiCollectionEndDateTime = new List<DateTime>();
        private List<DateTime> _historicalFirstTime = new List<DateTime>();
        /// <summary>
        /// Each successful ConversionDataEdgecross call appends one true here, and each successful
        /// ConversionDataEdgecrossAI call appends one to _creationStatusAI; failures append
        /// nothing.
        /// </summary>
        private List<bool> _creationStatus = new List<bool>();
        private List<bool> _creationStatusAI = new List<bool>();
        private readonly object _lockObject = new object();

        /// <summary>
        /// ポイントID毎の前回値（パルスの差分算出用）
        /// </summary>
        private Dictionary<int, double?> _beforeValue = ConstDBData.PointIndex.Keys.ToDictionary(key => key, key => (double?)null);

        /// <summary>
        /// 日時書式の解析結果（各位置、未解析は-1）
        /// </summary>
        private Dictionary<string, int> _analysisResult = new Dictionary<string, int>
        {
            { "yearStartPos", -1 }, { "yearEndPos", -1 }, { "monthPos", -1 }, { "dayPos", -1 }, { "hourPos", -1 },
            { "minutePos", -1 }, { "secondsPos", -1 }, { "decimalStartPos", -1 }, { "decimalEndPos", -1 }
        };

        #endregion

        #region 共通メソッド

        /// <summary>
        /// 一時ファイル削除
        /// </summary>
        /// <param name="filePath">一時ファイルパス</param>
        private void DeleteTempFile(string filePath)
        {
            // Any exception during the existence check or delete is swallowed, so this method
            // never throws.
            try
            {
                if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch
            {
                // 次回のコピーで上書きされるため、削除失敗は無視する
            }
        }

        /// <summary>
        /// 指定桁で四捨五入（ReportOutput.DoubleRoundと同じ）
        /// </summary>
        private double DoubleRound(double value, int decimals)
        {
            // The custom format keeps up to 17 fractional digits and never uses exponent notation,
            // so an integral value yields a string without a point.
            string val = value.ToString("0.#################");
            if (val.IndexOf(".") > -1)
            {
                // Rounds in decimal to avoid binary midpoint errors; 2.345 with decimals 2 becomes
                // 2.35, and -2.345 becomes -2.35 because of AwayFromZero.
                return (double)Math.Round((decimal)double.Parse(val), decimals, MidpointRounding.AwayFromZero);
            }
            if (val.Equals("0"))
            {
                return 0.0;
            }
            // Integral values are returned unchanged whatever the requested decimals.
            return value;
        }

        /// <summary>
        /// 上限/下限で丸める
        /// </summary>
        private double? CheckOverFlow(double data)
        {
            // The result is never null; the nullable return only matches the double? array it
            // fills.
            if (data > OVERFLOW_MAX)
            {
                return OVERFLOW_MAX;
            }
            if (data < OVERFLOW_MIN)
            {
                return OVERFLOW_MIN;
            }
            return data;
        }

        #endregion

        #region Edgecross データ変換

        /// <summary>
        /// Edgecross 収集周期データ（collection_data）作成
        /// </summary>
        private bool ConversionDataEdgecross()
        {
            // Any exception ends the conversion with false, and no status is appended in that
            // case.
            try
            {
                DateTime createStartDate;
                // A null table means there is nothing to write, which is reported as failure.
                DataTable indicatedData = CreatIndicatedData(out createStartDate);
                if (indicatedData == null)
                {
                    return false;
                }

                // 先頭行（CSV最初の日時）より前の行は前回値としてのみ使う
                if (!WriteEdgecrossData(indicatedData, DateTime.Parse(_csvDataTable.Rows[0].Field<string>(0)),
                                        SQLiteDBAccess.Instance, "collection_data", ConstDBData.PointIndex.Count))
                {
                    return false;
                }

                // The status is appended only after every row has been written.
                _creationStatus.Add(true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Edgecross 1分データ（collection_data_1min）作成、および直前値（last_time_data）保存
        /// </summary>
        private bool ConversionDataEdgecrossAI()
        {
            // Any exception, including one from SaveLastTimeData, yields false without appending
            // to _creationStatusAI.
            try
            {
                DateTime createStartDate;
                DataTable indicatedDataAI = CreatIndicatedDataAI(out createStartDate);
                if (indicatedDataAI == null)
                {
                    return false;
                }

                // Passing 256 limits the write to the first 256 PointIndex positions, value_0001
                // through value_0256, so the 31 later points are not written to
                // collection_data_1min.
                if (!WriteEdgecrossData(indicatedDataAI, DateTime.Parse(_AiCsvDataTable.Rows[0].Field<string>(0)),
                                        SQLiteDBAccess.DiagnosisInstance, "collection_data_1min", 256))
                {
                    return false;
                }

                // Runs only after the one-minute rows are in place; if it fails, the written rows
                // remain but the status is not recorded.
                if (!SaveLastTimeData())
                {
                    return false;
                }

                _creationStatusAI.Add(true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 指示値テーブル（datetime + value_0NNN）から各時刻の値を求め、firstTime以降の行を書き込む
        /// </summary>
        private bool WriteEdgecrossData(DataTable indicatedData, DateTime firstTime, SQLiteDBAccess db, string tableName, int valueCount)
        {
            // Resets every previous value so the first pulse reading in this table has nothing to
            // subtract from and yields null.
            foreach (int key in new List<int>(_beforeValue.Keys))
            {
                _beforeValue[key] = null;
            }

            // Column names follow PointIndex position order; with valueCount 256 this is
            // value_0001..value_0256, and with the full count of 287 it continues with the IDs
            // after 256, such as value_1001.
            string columns = string.Join(",", ConstDBData.PointIndex.OrderBy(x => x.Value).Take(valueCount).Select(x => string.Format("value_{0:D4}", x.Key)));
            string deleteSql = "DELETE FROM " + tableName + " WHERE low_system_id = ? AND date_time = ?";
            // The placeholder count is valueCount plus two, for low_system_id and date_time,
            // matching the parameter array built per row.
            string insertSql = "INSERT INTO " + tableName + "(low_system_id,date_time," + columns + ") VALUES(?,?" + string.Concat(Enumerable.Repeat(",?", valueCount)) + ")";

            foreach (DataRow row in indicatedData.Rows)
            {
                // The row is converted before the date check so that rows earlier than firstTime
                // still seed _beforeValue for the first row that is written.
                double?[] values = CreatCollectionDataEdgecross(row);
                string dateTime = row.Field<string>("datetime");
                if (DateTime.Parse(dateTime) < firstTime)
                {
                    continue;
                }

                // values holds one entry per PointIndex position (287), so copying the first
                // valueCount entries always fits.
                object[] insertParameters = new object[valueCount + 2];
                insertParameters[0] = _lowSystemID;
                insertParameters[1] = dateTime;
                Array.Copy(values, 0, insertParameters, 2, valueCount);

                // Deleting before inserting replaces any row already stored for this system and
                // time; only a negative result counts as failure, so deleting nothing is fine.
                if (db.ExecuteNonQuery(deleteSql, _lowSystemID, dateTime) < 0)
                {
                    return false;
                }
                // The insert must affect exactly one row, otherwise writing stops with false and
                // later rows are not written.
                if (db.ExecuteNonQuery(insertSql, insertParameters) != 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 1行分のポイント値作成（PointIndex順）。指示値のパルスは前回値との差分（桁あふれ対応）。
        /// </summary>
        private double?[] CreatCollectionDataEdgecross(DataRow row)
        {
            // Positions of points absent from _pointDataTable, or whose cells are empty, stay
            // null.
            double?[] pointValue = new double?[ConstDBData.PointIndex.Count];

            foreach (DataRow item in _pointDataTable.Rows)
            {
                int id = Convert.ToInt32(item.Field<long>("point_id"));
                // Point ID 5 reads the column value_0005.
                object cell = row[string.Format("value_0{0:D3}", id)];
                if (cell == null || cell == DBNull.Value)
                {
                    continue;
                }

                double value = Convert.ToDouble(cell);
                double result = value;
                // The stored point_type number is cast to PointType; it decides whether the
                // difference logic applies.
                var pointType = (ConstDBData.PointType)Enum.ToObject(typeof(ConstDBData.PointType), Convert.ToInt32(item.Field<long>("point_type")));

                if (pointType == ConstDBData.PointType.PULSE && _integrationType == Integration.INDICATED_VALUE)
                {
                    double? before = _beforeValue[id];
                    // The raw reading is saved before the difference is taken, so the next row
                    // subtracts from the raw value, not from the scaled or rounded result.
                    _beforeValue[id] = value;
                    // With no earlier reading there is no difference, so the position is left null
                    // and multiplier, rounding and clamping are skipped.
                    if (!before.HasValue)
                    {
                        continue;
                    }

                    if (before.Value <= value)
                    {
                        // Subtracting in decimal avoids binary error; for example 0.3 minus 0.1
                        // gives exactly 0.2.
                        result = (double)((decimal)value - (decimal)before.Value);
                    }
                    else
                    {
                        // A drop is treated as the counter rolling over at the width of the
                        // previous reading: before 9990 and value 5 give beforeLength 4, number
                        // 9999, and result 9999 + 1 + 5 - 9990 = 15.
                        var beforeLength = Math.Truncate(Math.Abs(before.Value)).ToString().Length;
                        var number = Convert.ToDouble("9".PadRight(beforeLength, '9'));
                        result = (double)((decimal)number + 1 + (decimal)value - (decimal)before.Value);
                    }
                }

                double? multiplier = item.Field<double?>("multiplier");
                if (multiplier.HasValue)
                {
                    // The multiplier is applied after the difference, so scaling acts on the
                    // increment, not on the raw counter.
                    result *= multiplier.Value;
                }

                long? decimalPoint = item.Field<long?>("decimal_point");
                if (decimalPoint.HasValue)
                {
                    result = DoubleRound(result, (int)decimalPoint.Value);
                }

                // An ID missing from PointIndex, or from _beforeValue for pulses, throws
                // KeyNotFoundException, which the calling conversion turns into false.
                pointValue[ConstDBData.PointIndex[id]] = CheckOverFlow(result);
            }

            return pointValue;
        }

        /// <summary>
        /// 直前値保存：次回収集の前回値・未完了周期の分として、最終周期の3周期前以降の生データを残す
        /// </summary>
        private bool SaveLastTimeData()
        {
            // A cycle of zero makes the division below throw, which ConversionDataEdgecrossAI
            // reports as false.
            TimeSpan cycle = TimeSpan.FromMinutes(SystemSettings.Instance.GetCycle);
            DateTime last = DateTime.Parse(_AiCsvDataTable.Rows[_AiCsvDataTable.Rows.Count - 1].Field<string>(0));
            // Rounds the last CSV time up to a cycle boundary: with a 5-minute cycle, 10:07
            // becomes 10:10 and 10:10 stays 10:10.
            last = new DateTime((last.Ticks + cycle.Ticks - 1) / cycle.Ticks * cycle.Ticks, last.Kind);
            // Rows are kept from three cycles before that boundary; with a 5-minute cycle and
            // boundary 10:10, keepFrom is 09:55.
            string keepFrom = last.AddMinutes(-3 * SystemSettings.Instance.GetCycle).ToString(LAST_TIME_DATE_FORMAT);

            // Every earlier row for this system is removed first, so the table then holds only the
            // rows inserted below.
            if (SQLiteDBAccess.Instance.ExecuteNonQuery("DELETE FROM last_time_data WHERE low_system_id = ?", _lowSystemID) < 0)
            {
                return false;
            }

            string columns = string.Join(",", Enumerable.Range(1, 256).Select(x => string.Format("value_{0:D4}", x)));
            // The 257 extra placeholders after date_time are the 256 values plus collection_type,
            // 259 parameters in all.
            string insertSql = "INSERT INTO last_time_data(low_system_id,date_time," + columns + ",collection_type) VALUES(?,?" + string.Concat(Enumerable.Repeat(",?", 257)) + ")";

            foreach (DataRow row in _lastTimeCollectionTable.Rows)
            {
                string dateTime = row.Field<string>("date_time");
                // The string comparison matches time order only because LAST_TIME_DATE_FORMAT
                // writes fixed-width fields from largest to smallest unit, as keepFrom is
                // formatted with it.
                if (string.CompareOrdinal(dateTime, keepFrom) < 0)
                {
                    continue;
                }

                object[] parameters = new object[259];
                parameters[0] = _lowSystemID;
                parameters[1] = dateTime;
                for (int i = 1; i <= 256; i++)
                {
                    object value = row[string.Format("value_{0:D4}", i)];
                    // DBNull is turned into null before it is passed as a parameter.
                    parameters[i + 1] = value == DBNull.Value ? null : value;
                }
                // Every kept row is tagged with the current run's type, AUTO 1 or MANUAL 2.
                parameters[258] = (int)_collectType;

                if (SQLiteDBAccess.Instance.ExecuteNonQuery(insertSql, parameters) != 1)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}

/*
 * Creates, validates, stores and removes rows of the timezone_point_info table in the settings
 * SQLite database. The rows describe display-period conversion points, which extend PointInfo with
 * a measured-value reference, a timezone reference and a timezone type. Load methods read all rows
 * into TimezonePointDataTable or one row into a new instance. The insert check adds ID range and
 * duplicate tests and then runs the update check. The insert and update tasks write inside a
 * transaction that they commit or roll back. Static helpers find rows that reference points being
 * removed and set those references to NotFound without opening a transaction. Every SELECT adds a
 * constant low_system_id column of 1001.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// 表示期間変換のポイント情報を作成・変更を行うクラスです
    /// </summary>
    public class SettingTimezonePointModel : PointInfo
    {
        #region Constant
        /// <summary>表示期間変換の種別の最大値</summary>
        public const int TIMEZONE_TIMEZONE_TYPE_VALUE = 65535;
        /// <summary>小数点表示位数の最大値</summary>
        public const int TIMEZONE_DECIMAL_POINT_MAX_VALUE = 16;
        #endregion
        /// <summary>
        /// Gets or sets measureValue low system ID.
        /// </summary>
        public int MeasureValuePointLowSystemID { get; set; }
        /// <summary>
        /// Gets or sets measureValue point ID.
        /// </summary>
        public int MeasureValuePointID { get; set; }
        /// <summary>
        /// Gets or sets timezonePoint low system ID.
        /// </summary>
        public int TimezonePointLowSystemID { get; set; }
        /// <summary>
        /// Gets or sets timezonePoint point ID.
        /// </summary>
        public int TimezonePointID { get; set; }
        /// <summary>
        /// Gets or sets timezone type.
        /// </summary>
        public int TimezoneType { get; set; }
        /// <summary>
        /// ロードした全ての表示期間変換のポイント情報
        /// </summary>
        public DataTable TimezonePointDataTable { get; set; }
        #region method

        /// <summary>
        /// 表示期間変換のポイント情報を <see cref="SettingTimezonePointModel"/>に格納する
        /// </summary>
        /// <param name="pointId">パワー計算ポイント番号</param>
        /// <param name="name">表示名称</param>
        /// <param name="unit">単位</param>
        /// <param name="decimalPoint">小数点表示の桁数</param>
        public void SetModelPointInfo(int pointId, string name, string unit, int? decimalPoint)
        {
             // Fixes the parent ID to the SettingPoint low system ID and the type to
             // TimeZonePoint. The reference IDs and TimezoneType are not changed here.
             this._parentId = (int)ConstDBData.LOW_SYSTEM_ID.SettingPoint;
              this._id = pointId;
              this._name = name;
              this._type = (int)ConstDBData.PointType.TimeZonePoint;
              this._unit = unit;
              this._decimalPoint = decimalPoint;
        }

        /// <summary>
        /// 表示期間変換のポイント情報取得
        /// </summary>
        /// <returns>処理の成否</returns>
        public async Task<bool> LoadPointInfoDataTable()
        {
            // Runs the query on the thread pool and stores the whole table. It returns false only
            // when ExecuteQuery returns null, so an empty table counts as success.
            var isSucceed = await Task.Run(() =>
            {
                this.TimezonePointDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                    "SELECT point_id"
                    + ",point_name"
                    + ",point_unit"
                    + ",point_type"
                    + ",point_value_lsid"
                    + ",point_value"
                    + ",timezone_point_lsid"
                    + ",timezone_point"
                    + ",timezone_type"
                    + ",decimal_point"
                    + ",1001 AS low_system_id "
                      + "FROM     timezone_point_info "
                      + "ORDER BY point_id");
                if (this.TimezonePointDataTable == null)
                {
                    return false;
                }

                return true;
            });

            return isSucceed;
        }

        /// <summary>
        /// <paramref name="editPointId"/>のポイント情報から表示期間変換のポイント情報取得
        /// <note>指定したポイントが見つからなかった場合はリターンヌルを返します。</note>
        /// </summary>
        /// <param name="editPointId">ポイント番号</param>
        /// <returns>表示期間変換のポイント情報</returns>        
        public static SettingTimezonePointModel GetInstanceLoadedPointInfo(int editPointId)
        {
            // Reads the single row with this point_id, passed as a query parameter.
            var resultTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                "SELECT point_id"
                + ",point_name"
                + ",point_unit"
                + ",point_type"
                + ",point_value_lsid"
                + ",point_value"
                + ",timezone_point_lsid"
                + ",timezone_point"
                + ",timezone_type"
                + ",decimal_point"
                + ",1001 AS low_system_id "
                  + "FROM   timezone_point_info "
                  + "WHERE  point_id = ?",
                editPointId);
            // Both a read failure and a missing point return null, so callers cannot tell the two
            // apart.
            if (resultTable == null)
            {
                return null;
            }

            if (resultTable.Rows.Count < 1)
            {
                // ポイントが存在しない場合は、リターンヌルを返す
                return null;
            }

            // Fills the instance from the first row. SQLite integers arrive as Int64 and are
            // narrowed to int. Only decimal_point is read as nullable, so a NULL there becomes
            // null. A NULL in any other Int64 column throws InvalidCastException. _parentId is not
            // assigned here.
            var returnValue = new SettingTimezonePointModel()
            {
                _id = editPointId,
                _name = resultTable.Rows[0].Field<string>("point_name"),
                _type = (int)resultTable.Rows[0].Field<Int64>("point_type"),
                _unit = resultTable.Rows[0].Field<string>("point_unit"),
                MeasureValuePointLowSystemID = (int)resultTable.Rows[0].Field<Int64>("point_value_lsid"),
                MeasureValuePointID = (int)resultTable.Rows[0].Field<Int64>("point_value"),
                TimezonePointLowSystemID = (int)resultTable.Rows[0].Field<Int64>("timezone_point_lsid"),
                TimezonePointID = (int)resultTable.Rows[0].Field<Int64>("timezone_point"),
                TimezoneType = (int)resultTable.Rows[0].Field<Int64>("timezone_type"),
                _decimalPoint = (int?)resultTable.Rows[0].Field<Int64?>("decimal_point")
            };
            // The returned instance has no TimezonePointDataTable.
            return returnValue;
        }

        /// <summary>
        /// 表示期間変換のポイント情報の登録入力値のチェック
        /// </summary>
        /// <param name="message">エラー時のメッセージ(エラーが無い場合はnull)</param>
        /// <returns>処理の成否</returns>
        public bool CheckInsertDBTimezonePointInfomation(out string message)
        {
            // The ID must be between 1 and AggLimit inclusive. With an AggLimit of 100, for
            // example, both 0 and 101 are rejected.
            if (this._id < 1 || SystemSettings.Instance.AggLimit < this._id)
            {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_POINTID_MAX_VALUE, SystemSettings.Instance.AggLimit);
                return false;
            }

            // Builds the array of existing point IDs from the same full-table query. A null array
            // means the read failed.
            var pointIdArray = SettingPointUtility.CreatePointIdArray(
                "SELECT point_id"
                + ",point_name"
                + ",point_unit"
                + ",point_type"
                + ",point_value_lsid"
                + ",point_value"
                + ",timezone_point_lsid"
                + ",timezone_point"
                + ",timezone_type"
                + ",decimal_point"
                + ",1001 AS low_system_id "
                  + "FROM     timezone_point_info "
                  + "ORDER BY point_id");
            if (pointIdArray == null)
            {
                message = Constant.SETTING_MSG_ERROR_DB_READ;
                return false;
            }

            // Any existing row with the same ID rejects the insert.
            if (0 <= Array.IndexOf(pointIdArray, this._id))
            {
                message = Constant.SETTING_POINT_MSG_WARNING_POINTID_DUPLICATE;
                return false;
            }

            // The remaining field checks are shared with update, and the message comes from that
            // method.
            if (CheckUpdateDBTimezonePointInfomation(out message) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 表示期間変換のポイント情報の変更入力値のチェック
        /// </summary>
        /// <param name="message">エラー時のメッセージ(エラーが無い場合はnull)</param>
        /// <returns>処理の成否</returns>
        public bool CheckUpdateDBTimezonePointInfomation(out string message)
        {
            // 表示名称
            if (SettingPointUtility.CheckMaxLengthPointInfo(out message, this._name, nameof(message)) == false)
            {
                // The message set by CheckMaxLengthPointInfo is returned unchanged.
                return false;
            }

            // 小数点表示桁数
            if ((this._decimalPoint < 0) ||
                (TIMEZONE_DECIMAL_POINT_MAX_VALUE < this._decimalPoint))
            {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_DECIMAL_VALUE, TIMEZONE_DECIMAL_POINT_MAX_VALUE);
                return false;
            }

            // Rejects the input if either the low system ID or the point ID of the measured-value
            // reference equals NotSelected.
            if ((this.MeasureValuePointLowSystemID == (int)ConstDBData.LOW_SYSTEM_ID.NotSelected) ||
                this.MeasureValuePointID == (int)ConstDBData.LOW_SYSTEM_ID.NotSelected)
            {
                message = Constant.SETTING_POINT_MSG_WARNING_MEASUREVALUEPOINT_NULL;
                return false;
            }

            // The reference must first pass the shared reference-error check, then exist in the
            // database according to PointInfo.Create.
            if (SettingPointUtility.IsErrorRefferencePoint(this.MeasureValuePointLowSystemID, this.MeasureValuePointID))
            {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_REFERENCE_ERROR, Constant.POINT_MEASUREVALUEPOINT);
                return false;
            }

            if (PointInfo.Create(this.MeasureValuePointLowSystemID, this.MeasureValuePointID).isValidInDB == false)
            {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_REFFERENCE_POINT_NOT_FOUND, Constant.POINT_MEASUREVALUEPOINT);
                return false;
            }

            // The timezone reference goes through the same three checks as the measured-value
            // reference.
            if ((this.TimezonePointLowSystemID == (int)ConstDBData.LOW_SYSTEM_ID.NotSelected) ||
                this.TimezonePointID == (int)ConstDBData.LOW_SYSTEM_ID.NotSelected)
            {
                message = Constant.SETTING_POINT_MSG_WARNING_TIMEZONEPOINT_NULL;
                return false;
            }

            if (SettingPointUtility.IsErrorRefferencePoint(this.TimezonePointLowSystemID, this.TimezonePointID))
            {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_REFERENCE_ERROR, Constant.POINT_TIMEZONEPOINT);
                return false;
            }

            if (PointInfo.Create(this.TimezonePointLowSystemID, this.TimezonePointID).isValidInDB == false)
            {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_REFFERENCE_POINT_NOT_FOUND, Constant.POINT_TIMEZONEPOINT);
                return false;
            }

            // An unselected type gets its own message before the 0 to 65535 range check.
            if ((int)ConstDBData.LOW_SYSTEM_ID.NotSelected == this.TimezoneType)
            {
                message = Constant.SETTING_POINT_MSG_WARNING_TIMEZONETYPE_NULL;
                return false;
            }

            if ((this.TimezoneType < 0) ||
                (TIMEZONE_TIMEZONE_TYPE_VALUE < this.TimezoneType))
            {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_TIMEZONE_TIMEZONE_MAX_VALUE, TIMEZONE_TIMEZONE_TYPE_VALUE);
                return false;
            }
            // Checks run in a fixed order, and the first failure decides the message.
            return true;
        }
        #endregion

        #region TASK
        /// <summary>
        /// 表示期間変換のポイント情報登録実行タスク
        /// </summary>
        /// <param name="task">実行中のタスク</param>
        /// <param name="userParams">ユーザパラメータ</param>
        /// <returns>処理の成否</returns>
        public int InsertDBTimezonePointInfomationTask(OneShotTask task, object[] userParams)
        {
            // Returns ERROR without writing if the transaction cannot be started.
            if (SQLiteDBAccess.SettingInstance.TransactionStart() == false)
            {
                return (int)ConstDBData.ResultStatusError.ERROR;
            }

            // Inserts the ten columns. point_type is always written as TimeZonePoint, whatever
            // _type holds.
            var queryCount = SQLiteDBAccess.SettingInstance.ExecuteNonQuery(
                "INSERT INTO timezone_point_info( point_id"
                                                + ",point_name"
                                                + ",point_unit"
                                                + ",point_type"
                                                + ",point_value_lsid"
                                                + ",point_value"
                                                + ",timezone_point_lsid"
                                                + ",timezone_point"
                                                + ",timezone_type"
                                                + ",decimal_point )"
                                               + "VALUES(?,?,?,?,?,?,?,?,?,?)",
                                                this._id,
                                                this._name,
                                                this._unit,
                                                (int)ConstDBData.PointType.TimeZonePoint,
                                                this.MeasureValuePointLowSystemID,
                                                this.MeasureValuePointID,
                                                this.TimezonePointLowSystemID,
                                                this.TimezonePointID,
                                                this.TimezoneType,
                                                this._decimalPoint);
            // When no row is inserted, the transaction is rolled back before ERROR is returned.
            if (queryCount < 1)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return (int)ConstDBData.ResultStatusError.ERROR;
            }

            // A failed commit returns ERROR.
            if (SQLiteDBAccess.SettingInstance.Commit() == false)
            {
                return (int)ConstDBData.ResultStatusError.ERROR;
            }
            return (int)ConstDBData.ResultStatusError.SUCCESS;
        }

        /// <summary>
        /// 表示期間変換のポイント情報変更実行タスク
        /// </summary>
        /// <param name="task">実行中のタスク</param>
        /// <param name="userParams">ユーザパラメータ</param>
        /// <returns>処理の成否</returns>
        public int UpdateDBTimezonePointInfomationTask(OneShotTask task, object[] userParams)
        {
            if (SQLiteDBAccess.SettingInstance.TransactionStart() == false)
            {
                return (int)ConstDBData.ResultStatusError.ERROR;
            }

            // The row is matched by the current _id, and point_id is set to that same value, so
            // this update never changes a point's ID.
            var queryCount = SQLiteDBAccess.SettingInstance.ExecuteNonQuery(
                "UPDATE timezone_point_info "
                                               + "SET    point_id = ?"
                                               + "      ,point_name = ?"
                                               + "      ,point_unit = ?"
                                               + "      ,point_type = ?"
                                               + "      ,point_value_lsid = ?"
                                               + "      ,point_value = ?"
                                               + "      ,timezone_point_lsid = ?"
                                               + "      ,timezone_point = ?"
                                               + "      ,timezone_type = ?"
                                               + "      ,decimal_point = ? "
                                               + "WHERE  point_id = ?",
                                               this._id,
                                               this._name,
                                               this._unit,
                                               (int)ConstDBData.PointType.TimeZonePoint,
                                               this.MeasureValuePointLowSystemID,
                                               this.MeasureValuePointID,
                                               this.TimezonePointLowSystemID,
                                               this.TimezonePointID,
                                               this.TimezoneType,
                                               this._decimalPoint,
                                               this._id);
            // Zero affected rows means no row has this ID; the transaction is rolled back and
            // ERROR is returned.
            if (queryCount < 1)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return (int)ConstDBData.ResultStatusError.ERROR;
            }

            if (SQLiteDBAccess.SettingInstance.Commit() == false)
            {
                return (int)ConstDBData.ResultStatusError.ERROR;
            }
            return (int)ConstDBData.ResultStatusError.SUCCESS;
        }
        /// <summary>
        /// 表示期間変換のポイント情報をDBから削除する
        /// </summary>
        /// <param name="pointId">削除ポイントのID</param>
        /// <returns>処理の成否</returns>
        public static bool DeletePointsDataFromDB(int pointId)
        {
            // Runs without its own transaction. It returns false when no row is deleted, including
            // when the ID does not exist.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(
                "DELETE FROM timezone_point_info "
                                               + "WHERE  point_id = ?",
                                                pointId) < 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 削除ポイントを使用しているポイント情報を取得する
        /// </summary>
        /// <param name="pointIdList">削除ポイントリスト</param>
        /// <returns>表示期間変換ポイント設定DataTable</returns>
        public static List<DataRow> CheckRemoveRelatedMenber(List<PointId> pointIdList)
        {
            if (pointIdList == null)
            {
                // A null list throws; an empty list gives an empty result.
                throw new ArgumentNullException();
            }

            // Reads every row. A read failure returns null, unlike an empty result list.
            var timezonePointInfoDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                "SELECT point_id"
                + ",point_name"
                + ",point_unit"
                + ",point_type"
                + ",point_value_lsid"
                + ",point_value"
                + ",timezone_point_lsid"
                + ",timezone_point"
                + ",timezone_type"
                + ",decimal_point"
                + ",1001 AS low_system_id "
                  + "FROM     timezone_point_info "
                  + "ORDER BY point_id");
            if (timezonePointInfoDataTable == null)
            {
                return null;
            }

            var relatedDataRow = new List<DataRow>();
            foreach (var pointId in pointIdList)
            {
                // Adds the matching rows for each point in turn, so a row that references two
                // listed points appears twice.
                relatedDataRow.AddRange(timezonePointInfoDataTable.AsEnumerable().Where(x => IsRelatedPoint(x, pointId.ParentId, pointId.Id)).ToArray());
            }

            return relatedDataRow;
        }

        /// <summary>
        /// 指定したポイントを参照しているかを判定する
        /// </summary>
        /// <param name="dataRow">表示期間変換のポイント情報</param>
        /// <param name="lowSystemId">ポイントのlow system id</param>
        /// <param name="pointId">ポイントのID</param>
        /// <returns>参照している場合はtrue</returns>
        private static bool IsRelatedPoint(DataRow dataRow, int lowSystemId, int pointId)
        {
            // A row matches when either reference pair equals both the given low system ID and the
            // given point ID. Matching only one of the two is not enough.
            if ((dataRow.Field<Int64>("point_value_lsid") == lowSystemId)
                && (dataRow.Field<Int64>("point_value") == pointId))
            {
                return true;
            }

            if ((dataRow.Field<Int64>("timezone_point_lsid") == lowSystemId)
                && (dataRow.Field<Int64>("timezone_point") == pointId))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 影響を受けたポイント情報の参照ポイントにNotFound設定する処理
        /// </summary>
        /// <param name="erroredDataRow">"影響を受けたポイント情報"にトランザクション無しでNotFoundを設定します。</param>
        /// <param name="removePointLowSystemId">削除ポイントのlow system id</param>
        /// <param name="removePointId">削除ポイントのID</param>
        /// <returns>処理の成否</returns>
        public static bool UpdateRelatedErrorPointNonTransaction(DataRow[] erroredDataRow, int removePointLowSystemId, int removePointId)
        {
            // Changes the caller's DataRow objects in place as well as the database.
            if (erroredDataRow == null)
            {
                throw new ArgumentNullException();
            }

            // Stops at the first failure. Rows already written earlier in the loop stay written,
            // because no transaction is opened here.
            for (var index = 0; index < erroredDataRow.Length; index++)
            {
                try
                {
                    var isChanged = false;
                    if ((erroredDataRow[index].Field<Int64>("point_value_lsid") == removePointLowSystemId)
                        && (erroredDataRow[index].Field<Int64>("point_value") == removePointId))
                    {
                        isChanged = true;
                        // Both parts of a matching pair are set to NotFound, so the reference is
                        // clearly broken and not half-valid.
                        erroredDataRow[index]["point_value_lsid"] = (Int64)ConstDBData.LOW_SYSTEM_ID.NotFound;
                        erroredDataRow[index]["point_value"] = (Int64)ConstDBData.LOW_SYSTEM_ID.NotFound;
                    }

                    if ((erroredDataRow[index].Field<Int64>("timezone_point_lsid") == removePointLowSystemId)
                        && (erroredDataRow[index].Field<Int64>("timezone_point") == removePointId))
                    {
                        isChanged = true;
                        erroredDataRow[index]["timezone_point_lsid"] = (Int64)ConstDBData.LOW_SYSTEM_ID.NotFound;
                        erroredDataRow[index]["timezone_point"] = (Int64)ConstDBData.LOW_SYSTEM_ID.NotFound;
                    }

                    if (isChanged == false)
                    {
                        // Rows that do not reference the removed point are not written.
                        continue;
                    }

                    // Writes all four reference columns from the row. A pair that was not changed
                    // is written back with its current values, and the row is located by point_id.
                    if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(
                        "UPDATE timezone_point_info "
                               + "SET    point_value_lsid = ?"
                               + "      ,point_value = ?"
                               + "      ,timezone_point_lsid = ?"
                               + "      ,timezone_point = ? "
                               + "WHERE  point_id = ?",
                               erroredDataRow[index].Field<Int64>("point_value_lsid"),
                               erroredDataRow[index].Field<Int64>("point_value"),
                               erroredDataRow[index].Field<Int64>("timezone_point_lsid"),
                               erroredDataRow[index].Field<Int64>("timezone_point"),
                               erroredDataRow[index].Field<Int64>("point_id")
                               ) < 1)
                    {
                        return false;
                    }
                }
                catch (InvalidCastException)
                {
                    // Raised when a column holds DBNull or a type other than Int64.
                    return false;
                }
                catch (ArgumentException)    // 列名が存在しない場合
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}

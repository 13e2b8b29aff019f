/*
 * Reads, validates, inserts, updates and deletes rows of the spcons_point_info table in the
 * settings SQLite database. Each row holds a point's name, unit and decimal places, plus two
 * references to other points, energy and production, each given as a low system ID and a point ID.
 * GetInstanceLoadedPointInfo fills an instance from one row, the Check methods validate it, and
 * the Insert and Update methods write it through a OneShotTask inside their own transaction. The
 * static delete and repair helpers open no transaction, so the caller supplies one.
 * CheckRemoveRelatedMenber finds rows that refer to given points, and
 * UpdateRelatedErrorPointNonTransaction resets those references to -1/-1, which
 * GetRelationErrorPoints later searches for.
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
    public class SettingSpconsPointModel : PointInfo
    {
        /// <summary>
        /// Upper bound on unit length that CheckUpdateDBSpconsPointInfomation enforces and also
        /// puts into its warning text.
        /// </summary>
        public const int SPCONS_POINT_UNIT_MAX_LENGTH = 20;

        /// <summary>
        /// The validation rejects -2 in either half of this pair, and
        /// UpdateRelatedErrorPointNonTransaction writes -1 into both halves when the point it names
        /// is removed.
        /// </summary>
        public int EnergyPointLowSystemID { get; set; }
        public int EnergyPointID { get; set; }
        public int ProductionPointLowSystemID { get; set; }
        public int ProductionPointID { get; set; }
        /// <summary>
        /// Holds the whole table after LoadPointInfoDataTable runs, and is null when that read
        /// failed.
        /// </summary>
        public DataTable SpconsPointDataTable { get; set; }

        // パラメータを用いた内部変数の初期化（個別ポイント情報）
        public void SetInternalVariablesPointInfo(int pointId, string name, int? type, string unit, int? decimalPoint)
        {
            // The parent ID is fixed at 1003, the same constant that every SELECT here returns as
            // low_system_id, so rows and instances carry the same parent.
            _parentId = 1003;
            _id = pointId;
            _name = name;
            _type = type;
            _unit = unit;
            _decimalPoint = decimalPoint;
        }

        // Spconsポイント情報設定データベーステーブルからのデータの読み込み
        public async Task<bool> LoadPointInfoDataTable()
        {
            bool resultLoadFlag = false;

            // Runs the query on the thread pool and sets the flag inside the lambda, which is read
            // only after the await finishes.
            await Task.Run(() =>
            {
                this.SpconsPointDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                        ,point_name
                                                        ,point_unit
                                                        ,energy_point_lsid
                                                        ,energy_point
                                                        ,production_point_lsid
                                                        ,production_point
                                                        ,decimal_point
                                                        ,1003 AS low_system_id 
                                                  FROM     spcons_point_info
                                                  ORDER BY point_id");

                // A null table means the read failed, while an empty table still counts as a
                // successful load.
                if (this.SpconsPointDataTable == null) { resultLoadFlag = false; return; }

                resultLoadFlag = true;
                return;
            });

            return resultLoadFlag;
        }

        // ポイント情報インスタンスの生成（Spconsポイント情報設定データベーステーブルからデータを読み込む）
        public static SettingSpconsPointModel GetInstanceLoadedPointInfo(int editPointId)
        {
            // Looks up one row by point ID and reads it synchronously, unlike
            // LoadPointInfoDataTable.
            DataTable queryResult =
            SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                                ,point_name
                                                                ,point_unit
                                                                ,energy_point_lsid
                                                                ,energy_point
                                                                ,production_point_lsid
                                                                ,production_point
                                                                ,decimal_point
                                                                ,1003 AS low_system_id 
                                                          FROM   spcons_point_info
                                                          WHERE  point_id = ?", editPointId);

            if (queryResult == null) { return null; }

            // A missing row returns null just like a failed read, so a caller cannot tell the two
            // apart.
            if (queryResult.Rows.Count < 1) { return null; }

            // SQLite integers come back as long and are narrowed to int. Only decimal_point is
            // read as nullable, so a NULL in any of the four reference columns makes Field<long>
            // throw.
            return new SettingSpconsPointModel
            {
                _id = editPointId,
                _name = queryResult.Rows[0].Field<string>("point_name"),
                _unit = queryResult.Rows[0].Field<string>("point_unit"),
                EnergyPointLowSystemID = (int)queryResult.Rows[0].Field<long>("energy_point_lsid"),
                EnergyPointID = (int)queryResult.Rows[0].Field<long>("energy_point"),
                ProductionPointLowSystemID = (int)queryResult.Rows[0].Field<long>("production_point_lsid"),
                ProductionPointID = (int)queryResult.Rows[0].Field<long>("production_point"),
                _decimalPoint = (int?)queryResult.Rows[0].Field<long?>("decimal_point")
            };
        }

        // 各種の入力制限チェック
        public bool CheckInsertDBSpconsPointInfomation(out string message)
        {
            // The ID must lie in 1..UnitLimit. For example, with UnitLimit 100, the IDs 0 and 101
            // both fail and the limit is put into the message.
            if (this._id > SystemSettings.Instance.UnitLimit || this._id < 1)
            {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_POINTID_MAX_VALUE, SystemSettings.Instance.UnitLimit);
                return false;
            }

            // Builds the list of existing IDs from the same full-table query, and a null result is
            // reported as a database read error.
            int[] pointIdArray = SettingPointUtility.CreatePointIdArray(
                      @"SELECT point_id
                                                        ,point_name
                                                        ,point_unit
                                                        ,energy_point_lsid
                                                        ,energy_point
                                                        ,production_point_lsid
                                                        ,production_point
                                                        ,decimal_point
                                                        ,1003 AS low_system_id 
                                                  FROM     spcons_point_info
                                                  ORDER BY point_id");

            if (pointIdArray == null) { message = Constant.SETTING_MSG_ERROR_DB_READ; return false; }

            // 登録済みのポイントIDか
            if (Array.IndexOf(pointIdArray, this._id) >= 0)
            {
                // An ID that already exists is refused here, before any field checks run, so
                // insertion never reaches the primary-key conflict.
                message = Constant.SETTING_POINT_MSG_WARNING_POINTID_DUPLICATE;
                return false;
            }

            // Insert validation adds the ID range and duplicate checks in front of the shared
            // field checks, and the message from the first failing check is passed through
            // unchanged.
            if (!CheckUpdateDBSpconsPointInfomation(out message))
            {
                return false;
            }

            return true;
        }

        // 各種の入力制限チェック
        public bool CheckUpdateDBSpconsPointInfomation(out string message)
        {
            // The checks run in a fixed order and stop at the first failure, so the returned
            // message always describes one problem only. A name is required and may have at most
            // 30 characters.
            if (string.IsNullOrEmpty(this._name)) { message = Constant.SETTING_POINT_MSG_WARNING_POINTNAME_NULL; return false; }
            if (this._name.Length > 30) { message = string.Format(Constant.SETTING_POINT_MSG_WARNING_POINTNAME_MAX_LENGTH, 30); return false; }

            if (string.IsNullOrEmpty(this._unit)) { message = Constant.SETTING_POINT_MSG_WARNING_POINTUNIT_NULL; return false; }
            if (this._unit.Length > SPCONS_POINT_UNIT_MAX_LENGTH) { message = string.Format(Constant.SETTING_POINT_MSG_WARNING_SPCONS_POINT_UINT_MAX_LENGTH, SPCONS_POINT_UNIT_MAX_LENGTH); return false; }

            // Decimal places are judged by SettingPointUtility, and the message is always
            // formatted with 5 whatever that check rejected.
            if (!SettingPointUtility.CheckMaxValueDecimalPointInfo(this._decimalPoint)) { message = string.Format(Constant.SETTING_POINT_MSG_WARNING_DECIMAL_VALUE, 5); return false; }

            // Either half of the pair being -2 counts as an unset energy reference.
            if (this.EnergyPointLowSystemID == -2 || this.EnergyPointID == -2)
            { message = Constant.SETTING_POINT_MSG_WARNING_ENERGYPOINT_NULL; return false; }

            // Checks the pair with SettingPointUtility first, then confirms through
            // PointInfo.Create that the referenced point exists in the database.
            if (SettingPointUtility.IsErrorRefferencePoint(this.EnergyPointLowSystemID, this.EnergyPointID))
            { message = string.Format(Constant.SETTING_POINT_MSG_WARNING_REFERENCE_ERROR, Constant.POINT_ENERGYPOINT); return false; }
            
            if (!PointInfo.Create(this.EnergyPointLowSystemID, this.EnergyPointID).isValidInDB)
            { message = string.Format(Constant.SETTING_POINT_MSG_WARNING_REFFERENCE_POINT_NOT_FOUND, Constant.POINT_ENERGYPOINT); return false; }

            // The production reference goes through the same three steps as the energy reference.
            if (this.ProductionPointLowSystemID == -2 || this.ProductionPointID == -2)
            { message = Constant.SETTING_POINT_MSG_WARNING_PRODUCTIONPOINT_NULL; return false; }

            if (SettingPointUtility.IsErrorRefferencePoint(this.ProductionPointLowSystemID, this.ProductionPointID))
            { message = string.Format(Constant.SETTING_POINT_MSG_WARNING_REFERENCE_ERROR, Constant.POINT_PRODUCTIONPOINT); return false; }
            
            if (!PointInfo.Create(this.ProductionPointLowSystemID, this.ProductionPointID).isValidInDB)
            { message = string.Format(Constant.SETTING_POINT_MSG_WARNING_REFFERENCE_POINT_NOT_FOUND, Constant.POINT_PRODUCTIONPOINT); return false; }

            // On success the message is null, so callers should test the return value rather than
            // the message.
            message = null;
            return true;
        }

        // ポイント情報インスタンスの内容をデータベーステーブルに登録する（pointInfoが未登録のポイント）
        public async Task<bool> InsertDBSpconsPointInfomation()
        {
            // Runs the insert through OneShotTask with no parameters, and only a result of 0
            // counts as success.
            var task = new OneShotTask();
            int result = await task.Start("SettingSpconsPointModel", this.InsertDBSpconsPointInfomationTask, new object[0]);

            if (result == 0) { return true; }
            else { return false; }
        }

        /// <summary>
        /// Returns 0 or -1 so that OneShotTask can report the outcome. The insert and its commit
        /// happen inside one transaction on the shared settings connection.
        /// </summary>
        public int InsertDBSpconsPointInfomationTask(OneShotTask task, object[] userParams)
        {
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                return -1;
            }

            // （Spconsポイント）点情報追加---------------------------------------------------
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"INSERT INTO spcons_point_info( point_id
                                                                            ,point_name
                                                                            ,point_unit
                                                                            ,energy_point_lsid
                                                                            ,energy_point
                                                                            ,production_point_lsid
                                                                            ,production_point
                                                                            ,decimal_point )
                                                       VALUES(?,?,?,?,?,?,?,?)"
                , this._id, this._name, this._unit, this.EnergyPointLowSystemID, this.EnergyPointID, this.ProductionPointLowSystemID, this.ProductionPointID, this._decimalPoint) < 1)
            {
                // The insert affected no row, so the open transaction is rolled back before -1 is
                // returned and nothing is left half written.
                SQLiteDBAccess.SettingInstance.RollBack();
                return -1;
            }

            // A failed commit returns -1 without an explicit rollback.
            if (!SQLiteDBAccess.SettingInstance.Commit())
            {
                return -1;
            }

            return 0;
        }

        // ポイント情報インスタンスの内容をデータベーステーブルに更新する
        public async Task<bool> UpdateDBSpconsPointInfomation()
        {
            var task = new OneShotTask();
            // Same wrapping as the insert: any result other than 0 becomes false.
            int result = await task.Start("SettingSpconsPointModel", this.UpdateDBSpconsPointInfomationTask, new object[0]);

            if (result == 0) { return true; }
            else { return false; }
        }

        /// <summary>
        /// The row is found by the instance's own ID and point_id is written back with the same
        /// value, so this method cannot change a point's ID.
        /// </summary>
        public int UpdateDBSpconsPointInfomationTask(OneShotTask task, object[] userParams)
        {
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                return -1;
            }

            // （Spconsポイント）点情報更新---------------------------------------------------
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE  spcons_point_info
                                                  SET     point_id = ?
                                                         ,point_name = ?
                                                         ,point_unit = ?
                                                         ,energy_point_lsid = ?
                                                         ,energy_point = ?
                                                         ,production_point_lsid = ?
                                                         ,production_point = ?
                                                         ,decimal_point = ?
                                                  WHERE  point_id = ?"
                , this._id, this._name, this._unit, this.EnergyPointLowSystemID, this.EnergyPointID, this.ProductionPointLowSystemID, this.ProductionPointID, this._decimalPoint, this._id) < 1)
            {
                // Zero affected rows means no row has this ID, so the update is treated as a
                // failure and rolled back.
                SQLiteDBAccess.SettingInstance.RollBack();
                return -1;
            }

            if (!SQLiteDBAccess.SettingInstance.Commit())
            {
                return -1;
            }

            return 0;
        }

        // Spconsポイント情報設定データベースを削除する（DeletePointsDataFromDB()呼び出し元からトランザクション実行のため、トランザクション処理は含めない）
        public static bool DeletePointsDataFromDB(int pointId)
        {
            // Negative IDs throw, but 0 is accepted here even though insertion requires at least
            // 1. Zero deleted rows returns false, and the caller's transaction decides what to do
            // with that.
            if (pointId < 0) { throw new ArgumentOutOfRangeException(); }

            // 点情報削除（Spconsポイント情報設定データベーステーブル）---------------------------------------------------
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"DELETE FROM spcons_point_info
                                                  WHERE  point_id = ?", pointId) < 1) { return false; }

            return true;
        }

        // データ削除のためのポイントの紐付けチェック
        public static List<DataRow> CheckRemoveRelatedMenber(List<PointId> pointIdList)
        {
            // A null list throws, while an empty list returns an empty result without filtering
            // anything.
            if (pointIdList == null) { throw new ArgumentNullException(); }

            // Spconsポイント情報設定データベースからの読み込み
            DataTable spconsPointDataTable = (SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                        ,point_name
                                                        ,point_unit
                                                        ,energy_point_lsid
                                                        ,energy_point
                                                        ,production_point_lsid
                                                        ,production_point
                                                        ,decimal_point
                                                        ,1003 AS low_system_id 
                                                  FROM     spcons_point_info
                                                  ORDER BY point_id"));

            // A read failure returns null, unlike the empty list returned when nothing matches.
            if (spconsPointDataTable == null) { return null; }

            List<DataRow> retDataRowList = new List<DataRow>();
            // Each ID is matched on its own, so a row can be added more than once. For example, a
            // row whose energy reference is A and production reference is B, searched with [A, B],
            // appears twice.
            foreach (PointId pointId in pointIdList)
            {
                retDataRowList.AddRange(
                    spconsPointDataTable.AsEnumerable()
                                    .Where(x => IsRelatedPoint(x, pointId.ParentId, pointId.Id)).ToArray());
            }

            return retDataRowList;
        }

        // 紐付けポイントが関連付けられているか
        private static bool IsRelatedPoint(DataRow dataRow, int lowSystemId, int pointId)
        {
            // A reference matches only when both its low system ID and its point ID equal the
            // pair, and either the energy or the production reference is enough.
            if (dataRow.Field<long>("energy_point_lsid") == lowSystemId && dataRow.Field<long>("energy_point") == pointId) { return true; }
            if (dataRow.Field<long>("production_point_lsid") == lowSystemId && dataRow.Field<long>("production_point") == pointId) { return true; }

            return false;
        }

        // エラーがある関連ポイントを更新(トランザクション処理は呼び出し元で行うため、非トランザクションモードで動作させる)
        public static bool UpdateRelatedErrorPointNonTransaction(DataRow[] erroredDataRow, int removePointLowSystemId, int removePointId)
        {
            // A null array or a negative ID throws, so -1 is only ever written here, never
            // searched for.
            if (erroredDataRow == null) { throw new ArgumentNullException(); }
            if (removePointLowSystemId < 0 || removePointId < 0) { throw new ArgumentOutOfRangeException(); }

            // An empty array is treated as success and needs no database access.
            if (erroredDataRow.Length == 0) { return true; }

            for (int i = 0; i < erroredDataRow.Length; i++)
            {
                bool hitFlag = false;

                // The energy and production references are tested separately, so one row can have
                // both cleared. The DataRow is changed in memory first and then written back
                // below.
                if (erroredDataRow[i].Field<long>("energy_point_lsid") == removePointLowSystemId && erroredDataRow[i].Field<long>("energy_point") == removePointId)
                {
                    hitFlag = true;
                    erroredDataRow[i]["energy_point_lsid"] = -1;
                    erroredDataRow[i]["energy_point"] = -1;
                }

                if (erroredDataRow[i].Field<long>("production_point_lsid") == removePointLowSystemId && erroredDataRow[i].Field<long>("production_point") == removePointId)
                {
                    hitFlag = true;
                    erroredDataRow[i]["production_point_lsid"] = -1;
                    erroredDataRow[i]["production_point"] = -1;
                }

                if (hitFlag)
                {
                    // Writes the whole row back by its point_id, using the values it now holds.
                    // The first failure returns false, and rows updated before it stay changed
                    // until the caller's transaction rolls them back or commits them.
                    if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE  spcons_point_info
                                                  SET     point_id = ?
                                                         ,point_name = ?
                                                         ,point_unit = ?
                                                         ,energy_point_lsid = ?
                                                         ,energy_point = ?
                                                         ,production_point_lsid = ?
                                                         ,production_point = ?
                                                         ,decimal_point = ?
                                                  WHERE  point_id = ?"
                    , (int)erroredDataRow[i].Field<long>("point_id"), erroredDataRow[i].Field<string>("point_name"), erroredDataRow[i].Field<string>("point_unit"), (int)erroredDataRow[i].Field<long>("energy_point_lsid"), (int)erroredDataRow[i].Field<long>("energy_point"), (int)erroredDataRow[i].Field<long>("production_point_lsid"), (int)erroredDataRow[i].Field<long>("production_point"), (int?)erroredDataRow[i].Field<long?>("decimal_point"), (int)erroredDataRow[i].Field<long>("point_id")) < 1)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        // エラー起因となるデータ行の取得
        public static List<DataRow> GetRelationErrorPoints()
        {
            // Searches for the -1/-1 pair written by UpdateRelatedErrorPointNonTransaction, so the
            // result lists rows whose energy or production reference was cleared.
            List<PointId> pointIdList = new List<PointId>() { new PointId(-1, -1) };
            return SettingSpconsPointModel.CheckRemoveRelatedMenber(pointIdList);
        }
    }
}

/*
 * Reads, validates and writes rows of the manual_point_info table in the settings SQLite database,
 * carrying one point's id, name, unit, type and decimal places in the fields inherited from
 * PointInfo. An edit screen either fills those fields with SetModelPointInfo or gets a populated
 * instance from GetInstanceLoadedPointInfo. It then runs CheckInsertDBManualPointInfomation or
 * CheckUpdateDBManualPointInfomation, and only afterwards the matching insert or update task,
 * which writes inside a transaction. LoadPointInfoDataTable fills a table of every manual point
 * for listing, and DeletePointsDataFromDB removes one row by id without building an instance.
 */
using ConstDBData = EdgeApp.ConstDBData;
using System;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// Class that defines the data required to created the manual point setting screen.
    /// </summary>
    public class SettingManualPointModel : EdgeApp.Models.PointInfo
    {
        /// <summary>
        /// Manual input point information list.
        /// </summary>
        public DataTable ManualPointDataTable { get; set; } = null;

        /// <summary>
        /// Copies caller input into the inherited fields so that the check and write methods below
        /// can use it; no validation beyond the enum check happens here.
        /// </summary>
        public void SetModelPointInfo(int pointId, string name, ConstDBData.PointType type, string unit, int? decimalPoint)
        {
            // A cast such as (PointType)99 still compiles, so values outside the enum's defined
            // members are rejected here before anything is stored.
            if (!Enum.IsDefined(typeof(ConstDBData.PointType), type))
            {
                throw new InvalidEnumArgumentException();
            }

            this._parentId = 1000; // System ID =1000 For Manual
            this._id = pointId;
            this._name = name;
            // The enum is stored as its integer value, matching the integer point_type column that
            // the insert and update statements write.
            this._type = (int)type;
            this._unit = unit;
            this._decimalPoint = decimalPoint;
        }


        public async Task<bool> LoadPointInfoDataTable()
        {
            // The query runs on a thread-pool thread, and ManualPointDataTable is assigned from
            // that thread before the awaited result returns.
            bool bf = await Task.Run(() =>
            {
                // Every row gets the constant 1000 as low_system_id, the same value
                // SetModelPointInfo puts in _parentId, so listed rows carry that system id without
                // a stored column.
                ManualPointDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                        ,point_name
                                                        ,point_unit
                                                        ,point_type
                                                        ,decimal_point
                                                        ,1000 AS low_system_id 
                                                  FROM     manual_point_info
                                                  ORDER BY point_id");


                // A null table is reported as false; an empty table still counts as success and
                // returns true.
                if (ManualPointDataTable == null)
                {
                    return false;
                }
                return true;
            });
            return bf;
        }


        /// <summary>
        /// Get and save information for input point ID.
        /// </summary>
        /// <param name="editPointId">PointId of input point information to obtain.</param>
        /// <returns></returns>
        public static SettingManualPointModel GetInstanceLoadedPointInfo(int editPointId)
        {
            // The id is passed as a positional parameter bound to the single placeholder rather
            // than concatenated into the SQL.
            var dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                                ,point_name
                                                                ,point_unit
                                                                ,point_type
                                                                ,decimal_point
                                                                ,1000 AS low_system_id 
                                                          FROM   manual_point_info
                                                          WHERE  point_id = ?", editPointId);


            // Both a failed query (null) and an unknown id (zero rows) give null, so callers
            // cannot tell the two apart from the return value.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count < 1)
            {
                return null;
            }

            // Only the first row is read, since point_id is matched exactly; the id comes from the
            // argument instead of the row.
            var instance = new SettingManualPointModel
            {
                _id = editPointId,
                _name = dt.Rows[0].Field<string>("point_name"),
                _type = (int)dt.Rows[0].Field<long>("point_type"),
                _unit = dt.Rows[0].Field<string>("point_unit"),
                _decimalPoint = (int?)dt.Rows[0].Field<long?>("decimal_point")
            };

            return instance;
        }


        /// <summary>
        ///  Check input value and return error reason.
        /// </summary>
        /// <param name="message">Reason if the input value is not valid.</param>
        /// <returns></returns>
        public bool CheckInsertDBManualPointInfomation(out string message)
        {

            // The id must lie in 1..ManualLimit inclusive; with a limit of 50, ids 0 and 51 are
            // rejected while 1 and 50 pass.
            if (this._id < 1 || SystemSettings.Instance.ManualLimit < this._id)
            {
                message = String.Format(EdgeApp.Common.Constant.SETTING_POINT_MSG_WARNING_POINTID_MAX_VALUE, EdgeApp.SystemSettings.Instance.ManualLimit);
                return false;
            }

            // Only the point_id values of the result are used for the duplicate test that follows.
            var idArray = SettingPointUtility.CreatePointIdArray(@"SELECT point_id
                                                        ,point_name
                                                        ,point_unit
                                                        ,point_type
                                                        ,decimal_point
                                                        ,1000 AS low_system_id 
                                                  FROM     manual_point_info
                                                  ORDER BY point_id");
            // When the existing ids cannot be read, the insert check fails instead of risking a
            // duplicate key.
            if (idArray == null)
            {
                message = EdgeApp.Common.Constant.SETTING_MSG_ERROR_DB_READ;
                return false;
            }
            // Array.IndexOf returns -1 when the id is absent, so any index of zero or more means
            // the id is already taken.
            if (0 <= Array.IndexOf(idArray, _id))
            {
                message = EdgeApp.Common.Constant.SETTING_POINT_MSG_WARNING_POINTID_DUPLICATE;
                return false;
            }

            // The range and duplicate tests apply only to inserts; the length and decimal-place
            // tests are shared with the update path.
            if (!(CheckUpdateDBManualPointInfomation(out message)))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Check input value and return error reason.
        /// </summary>
        /// <param name="message">Reason if the input value is not valid.</param>
        /// <returns></returns>
        public bool CheckUpdateDBManualPointInfomation(out string message)
        {
            // Number of characters
            if (!(SettingPointUtility.CheckMaxLengthPointInfo(out message, this._name, this._unit)))
            {
                return false;
            }

            if (!(SettingPointUtility.CheckMaxValueDecimalPointInfo(this._decimalPoint)))
            {
                // The helper returns only a bool, so the warning text is built here with the value
                // 5 inserted into the format string.
                message = String.Format(EdgeApp.Common.Constant.SETTING_POINT_MSG_WARNING_DECIMAL_VALUE, 5);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Execute insert processing of input point.
        /// </summary>
        /// <param name="task"> OneShotTask</param>
        /// <param name="userParams"> None(always null)</param>
        /// <returns> Processing result</returns>
        public int InsertDBManualPointInfomationTask(EdgeApp.Main.OneShotTask task, object[] userParams)
        {
            // Returns -1 on any failure and 0 on success; the task and userParams arguments are
            // not read.
            if (!(SQLiteDBAccess.SettingInstance.TransactionStart())) return -1;

            // Zero affected rows is treated as failure and the open transaction is rolled back
            // before reporting -1.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"INSERT INTO manual_point_info( point_id
                                                                                ,point_name
                                                                                ,point_unit
                                                                                ,point_type
                                                                                ,decimal_point )
                                                                         VALUES(?,?,?,?,?)", this._id,
                                                                                             this._name,
                                                                                             this._unit,
                                                                                             this._type,
                                                                                             this._decimalPoint) < 1)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return -1;
            }


            // A failed commit also reports -1, and only success reaches the 0 return.
            if (!(SQLiteDBAccess.SettingInstance.Commit())) return -1;


            return 0;
        }


        /// <summary>
        /// Execute update processing of input point.
        /// </summary>
        /// <param name="task"> OneShotTask</param>
        /// <param name="userParams"> None(always null)</param>
        /// <returns> Processing result</returns>
        public int UpdateDBManualPointInfomationTask(EdgeApp.Main.OneShotTask task, object[] userParams)
        {
            if (!(SQLiteDBAccess.SettingInstance.TransactionStart())) return -1;


            // The same _id fills both the SET and the WHERE placeholders, so this statement
            // changes the name, unit, type and decimal places of the row whose id is _id.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE manual_point_info
                                                  SET    point_id = ?
                                                        ,point_name = ?
                                                        ,point_unit = ?
                                                        ,point_type = ?
                                                        ,decimal_point = ?
                                                  WHERE  point_id = ?", this._id,
                                                                        this._name,
                                                                        this._unit,
                                                                        this._type,
                                                                        this._decimalPoint,
                                                                        this._id) < 1)
            {
                // If no row has this id, zero rows are affected and the transaction is rolled
                // back, giving -1.
                SQLiteDBAccess.SettingInstance.RollBack();
                return -1;
            }


            if (!(SQLiteDBAccess.SettingInstance.Commit())) return -1;

            return 0;
        }



        /// <summary>
        /// Delete an input point.
        /// </summary>
        /// <param name="pointId">Id of the point to delete.</param>
        /// <returns>Resut</returns>
        public static bool DeletePointsDataFromDB(int pointId)
        {
            // Runs without an explicit transaction; an id with no matching row deletes nothing and
            // returns false.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"DELETE FROM manual_point_info
                                                  WHERE  point_id = ?", pointId) < 1)
            {
                return false;
            }

            return true;
        }

    }
}

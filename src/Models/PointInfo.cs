/*
 * Extends PointId with a point's name, unit, type, decimal places and operation, read lazily from
 * the settings or diagnosis database. Each metadata getter calls FillInfo, which queries once for
 * this point and records the outcome in _isFill, _isValid and _isError. CreatePoints and
 * FillFromDB instead group many points by ParentId and run one query per group through
 * GetPointInfoDB, which picks table and database by id range. SetDataRowToPointInfo copies each
 * returned row into every matching instance. Constructors given a row or a known type mark the
 * point filled, so no query runs.
 */
using EdgeApp.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EdgeApp.Models
{
    public class PointInfo : PointId
    {
        /// <summary>帳票計算で使う計測種別（値は格納される point_type = ConstDBData.PointType、ANALOG_INSTANT は格納値なし）</summary>
        public enum POINT_PRODUCT_TYPE
        {
            PULSE = (int)ConstDBData.PointType.PULSE,
            ANALOG = (int)ConstDBData.PointType.ANALOG,
            POWER = (int)ConstDBData.PointType.POWER,
            DEMAND = (int)ConstDBData.PointType.DEMAND,
            ANALOG_DEMAND = (int)ConstDBData.PointType.DEMAND_15,
            ENERGY_COUNTER = (int)ConstDBData.PointType.DEMAND_30,
            ANALOG_INSTANT = 10,
        }

        /// <summary>
        /// _isFill means a load was attempted and stops further queries once set, even after a
        /// failed one. _isValid means a row was found, and _isError means the query returned null.
        /// </summary>
        protected bool _isFill;
        protected bool _isValid;
        protected bool _isError;

        protected string _name;
        protected string _unit;
        protected int? _type;
        protected int? _decimalPoint;
        protected string _operation;
        /// <summary>
        /// A display flag held only in memory; no constructor or database read sets it.
        /// </summary>
        private bool _isAxisY;

        #region --- Public Method ---

        /// <summary>
        /// Each of these getters may run a database query on first use, so reading them across many
        /// unfilled points costs one query per point. Filling them first through FillFromDB avoids
        /// that.
        /// </summary>
        public virtual bool isValidInDB
        {
            get
            {
                FillInfo(true);

                return _isValid;
            }
        }

        /// <summary>
        /// True only when the lookup query returned null. A point simply absent from its table is
        /// invalid but not in error.
        /// </summary>
        public virtual bool IsError
        {
            get
            {
                FillInfo(true);

                return _isError;
            }
        }

        public virtual string Name
        {
            get
            {
                FillInfo(true);

                return _name;
            }
        }

        public virtual string Unit
        {
            get
            {
                FillInfo(true);

                return _unit;
            }
        }

        public virtual int? Type
        {
            get
            {
                FillInfo(true);

                return _type;
            }
        }

        public virtual int? DecimalPoint
        {
            get
            {
                FillInfo(true);

                return _decimalPoint;
            }
        }

        public virtual string Operation
        {
            get
            {
                FillInfo(true);

                return _operation;
            }
        }

        public virtual bool IsAxisY
        {
            get
            {
                return this._isAxisY;
            }
            set
            {
                this._isAxisY = value;
            }
        }

        #endregion

        #region --- Constructor ---

        /// <summary>
        /// Gives ids 0 and 0 with nothing loaded, so the first getter call queries point 0 of
        /// system 0.
        /// </summary>
        protected PointInfo() : this(0, 0)
        {

        }

        public PointInfo(int lowSystemId, int pointId) : base(lowSystemId, pointId)
        {
            _isFill = false;
            _isValid = false;
            _isError = false;

            _name = null;
            _unit = null;
            _type = null;
            _decimalPoint = null;
            _operation = null;
        }

        /// <summary>
        /// A string that fails to parse gives the -1 sentinel ids. A later fill then queries with
        /// low system id -1, which falls in the below-1000 branch of GetPointInfoDB.
        /// </summary>
        public PointInfo(string idString) : base(idString)
        {
            _isFill = false;
            _isValid = false;
            _isError = false;

            _name = null;
            _unit = null;
            _type = null;
            _decimalPoint = null;
            _operation = null;
        }

        public PointInfo(PointId pointId) : base(pointId)
        {
            _isFill = false;
            _isValid = false;
            _isError = false;

            _name = null;
            _unit = null;
            _type = null;
            _decimalPoint = null;
            _operation = null;
        }


        /// <summary>
        /// Reading the source's getters fills the source first, then its values pass to the
        /// six-argument constructor.
        /// </summary>
        public PointInfo(PointInfo pointInfo) : this(pointInfo.ParentId, pointInfo.Id, pointInfo.Name, pointInfo.Unit, pointInfo.Type, pointInfo.DecimalPoint)
        {

        }


        public PointInfo(int parentId, int id, string name, string unit, int? type, int? decimalPoint) : base(parentId, id)
        {
            // A known type is treated as a complete record, so no query runs. A null type leaves
            // the point unfilled, and the first getter call then replaces the passed name, unit
            // and decimal places with database values if a row is found.
            if (type.HasValue)
            {
                _isFill = true;
                _isValid = true;
            }
            else
            {
                _isFill = false;
                _isValid = false;
            }

            _name = name;
            _unit = unit;
            _type = type;
            _decimalPoint = decimalPoint;
        }

        /// <summary>
        /// base(row) throws on a null row and maps missing or zero ids to -1. The point is marked
        /// filled but not valid, so no query ever runs and isValidInDB stays false even when every
        /// column is present.
        /// </summary>
        public PointInfo(DataRow row) : base(row)
        {
            _isFill = true;
            _isValid = false;
            _isError = false;

            _name = null;
            _unit = null;
            _type = null;
            _decimalPoint = null;
            _operation = null;

            if (row.Table.Columns.Contains("point_name"))
            {
                _name = row.Field<string>("point_name");
            }

            if (row.Table.Columns.Contains("point_unit"))
            {
                _unit = row.Field<string>("point_unit");
            }

            if (row.Table.Columns.Contains("point_type"))
            {
                // Convert.ToInt32 turns a NULL point_type into 0, not null, and decimal_point
                // below behaves the same way. SetDataRowToPointInfo keeps null instead.
                _type = Convert.ToInt32(row.Field<Int64?>("point_type"));
            }

            if (row.Table.Columns.Contains("decimal_point"))
            {
                _decimalPoint = Convert.ToInt32(row.Field<Int64?>("decimal_point"));
            }

            if (row.Table.Columns.Contains("operation"))
            {
                _operation = row.Field<string>("operation");
            }


        }

        #endregion

        #region --- Override ---
        public override string ToString()
        {
            // Either sentinel id yields the reference-error text before any getter can trigger a
            // query.
            if (this.ParentId == -1 || this.Id == -1)
            {
                return Constant.POINT_REF_ERROR;
            }
            else
            {
                // For example, system 5, point 12, name Flow and unit m3 give "005_0012:
                // Flow[m3]", and an empty unit drops the brackets. Reading Unit and Name fills the
                // point, so ToString can query the database.
                if (string.IsNullOrEmpty(Unit))
                {
                    return string.Format("{0}: ", IdString) + string.Format("{0}", Name);
                }
                else
                {
                    return string.Format("{0}: ", IdString) + string.Format("{0}[{1}]", Name, Unit);

                }
            }
        }

        public string ToStringNoUnit()
        {
            if (this.ParentId == -1 || this.Id == -1)
            {
                return Constant.POINT_REF_ERROR;
            }
            else
            {
                return string.Format("{0}: ", IdString) + string.Format("{0}", Name);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() != typeof(PointInfo))
            {
                return base.Equals(obj);
            }

            PointInfo pointInfo = obj as PointInfo;

            // Each getter may load from the database, so comparing two unfilled points can issue
            // two queries.
            if (pointInfo.ParentId == this.ParentId && pointInfo.Id == this.Id && pointInfo.Name == this.Name && pointInfo.Unit == this.Unit && pointInfo.Type == this.Type && pointInfo.DecimalPoint == this.DecimalPoint && pointInfo.Operation == this.Operation)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Hashing on the two ids alone keeps equal PointInfos hashing equal, because
            // field-by-field equality includes equal ids.
            return base.GetHashCode();
        }

        #endregion

        #region --- Static method ---
        public void FillInfo(bool isFromProperty = false)
        {
            if (_isFill)
            {
                return;
            }

            // A one-element id list, so the IN clause holds just this point.
            DataTable result = GetPointInfoDB(ParentId, new[] { Id });

            // Set before the result is inspected, so later getter calls never retry a failed or
            // empty lookup.
            _isFill = true;

            if (result == null || result.Rows.Count == 0)
            {
                _isValid = false;

                if(result == null)
                {
                    _isError = true;
                }
                else
                {
                    _isError = false;
                }
            }
            else
            {
                _isValid = true;
                // Only the first row is used. ParentId is passed so the stored parent stays this
                // point's own whatever the row reports.
                SetDataRowToPointInfo(ParentId, result.Rows[0]);
            }

            return;
        }

        public static PointInfo Create(int lowSystemId, int pointId)
        {
            // Goes through the batch path, so the returned point is already filled and a missing
            // or failed row shows in its flags.
            List<PointInfo> pointInfos = CreatePoints(new PointId[] { new PointId(lowSystemId, pointId) });

            if(pointInfos == null || pointInfos.Count == 0)
            {
                return null;
            }
            else
            {
                return pointInfos[0];
            }
        }

        public static List<PointInfo> CreatePoints(string[] idStrings)
        {
            if (idStrings == null)
            {
                return new List<PointInfo>();
            }

            // Each string is parsed into a PointInfo only for its ids, and the next overload wraps
            // each again in a fresh PointInfo. Unparsable strings therefore become -1 sentinel
            // points rather than being dropped.
            PointId[] pointIds = idStrings.Select(x => new PointInfo(x)).ToArray();

            return CreatePoints(pointIds);
        }

        public static List<PointInfo> CreatePoints(PointId[] points)
        {
            if(points == null || points.Length == 0)
            {
                return new List<PointInfo>();
            }

            // New instances are built even when the inputs are already PointInfo objects, so
            // previously loaded values are not reused. Output order and duplicates follow the
            // input.
            PointInfo[] pointInfos = points.Select(x => new PointInfo(x)).ToArray();

            FillFromDB(pointInfos);

            return new List<PointInfo>(pointInfos);
        }

        public static void FillFromDB(PointInfo[] pointInfos)
        {
            if (pointInfos == null || pointInfos.Length == 0)
            {
                return;
            }

            // For example, points 005_0001, 005_0002, 005_0001 and 007_0003 give two queries:
            // system 5 with IN (1,2) and system 7 with IN (3).
            int[] lowSystemIds = pointInfos.Select(x => x.ParentId).Distinct().ToArray();

            for (int i = 0; i < lowSystemIds.Length; ++i)
            {
                int lowSystemId = lowSystemIds[i];

                int[] targetPointIds = pointInfos.Where(x => x.ParentId == lowSystemId).Select(x => x.Id).Distinct().ToArray();

                DataTable dataTable = GetPointInfoDB(lowSystemId, targetPointIds);

                // A null result marks every point in the array as filled, invalid and in error,
                // including groups already filled. It then stops before the remaining groups are
                // queried.
                if (dataTable == null)
                {
                    foreach (PointInfo pointInfo in pointInfos)
                    {
                        pointInfo._isFill = true;
                        pointInfo._isValid = false;
                        pointInfo._isError = true;
                    }

                    return;
                }

                // Points whose id has no returned row stay unfilled, so a later getter call
                // queries each of them alone through FillInfo.
                foreach (DataRow row in dataTable.Rows)
                {
                    int pointId = Convert.ToInt32(row.Field<Int64>("point_id"));

                    // Duplicate instances of one id each receive the same row.
                    foreach (PointInfo pointInfo in pointInfos.Where(x => x.ParentId == lowSystemId && x.Id == pointId).ToArray())
                    {
                        pointInfo.SetDataRowToPointInfo(lowSystemId, row);
                    }
                }
            }
        }

        public static string LowSystemIDToTableName(int lowSystemId)
        {
            // Ranges match GetPointInfoDB: below 1000, then 2001 to 2000 plus MaxLineDiagnosis.
            // 2000 itself and all other ids fall to the switch, and unknown ids give null.
            if (lowSystemId < 1000)
            {
                return "point_info";
            }
            else if (lowSystemId > 2000 && lowSystemId <= 2000 + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis)
            {
                return "line_point_info";
            }
            else
            {
                switch ((ConstDBData.LowSystemID)lowSystemId)
                {
                    case ConstDBData.LowSystemID.MANUAL:
                        return "manual_point_info";

                    case ConstDBData.LowSystemID.OPERATION:
                        return "operation_point_info";

                    case ConstDBData.LowSystemID.TIMEZONE:
                        return "timezone_point_info";

                    case ConstDBData.LowSystemID.SPCONS:
                        return "spcons_point_info";

                    case ConstDBData.LowSystemID.D_OPERATION:
                        return "d_operation_point_info";

                    default:
                        return null;
                }
            }
        }

        public static string PointTypeToString(long? type)
        {
            int typeVal = 0;

            // A null type maps to NONE and so to an empty string, as does any value outside the
            // listed members. The long is cast to int before matching.
            if (type.HasValue == false)
            {
                typeVal = (int)ConstDBData.PointType.NONE;
            }
            else
            {
                typeVal = (int)type;
            }

            switch ((ConstDBData.PointType)typeVal)
            {
                case ConstDBData.PointType.PULSE:
                    return Constant.POINT_TYPE_PULSE;

                case ConstDBData.PointType.ANALOG:
                    return Constant.POINT_TYPE_ANALOG;

                case ConstDBData.PointType.POWER:
                    return Constant.POINT_TYPE_POWER;

                case ConstDBData.PointType.CONTACT:
                    return Constant.POINT_TYPE_CONTACT;

                case ConstDBData.PointType.DEMAND:
                    return Constant.POINT_TYPE_DEMAND;

                case ConstDBData.PointType.DEMAND_15:
                    return Constant.POINT_TYPE_DEMAND15;

                case ConstDBData.PointType.DEMAND_30:
                    return Constant.POINT_TYPE_DEMAND30;

                case ConstDBData.PointType.NONE:
                default:
                    return "";
            }
        }
        #endregion


        #region --- Helper ---
        internal static List<PointInfo> GetPointInfoListFromDataTable(DataTable dataTable)
        {
            List<PointInfo> result = new List<PointInfo>();

            // Treats every column other than date_time as a point id string such as "005_0012".
            // Columns keep table order, and names that do not parse become -1 sentinel points.
            // FillFromDB updates these same objects because the array holds references to them.
            foreach (DataColumn column in dataTable.Columns)
            {
                if (column.ColumnName == "date_time")
                {
                    continue;
                }

                PointInfo pointInfo = new PointInfo(column.ColumnName);

                result.Add(pointInfo);
            }
            
            FillFromDB(result.ToArray());

            return result;
        }

        private static DataTable GetPointInfoDB(int lowSystemId, int[] pointIds)
        {
            // For example, ids 1, 2 and 3 become "1,2,3" for the IN clause. The values are
            // integers, so only digits, minus signs and commas enter the SQL text.
            string pointIdsString = string.Join(",", pointIds);

            DataTable result = null;

            // Branch order picks the source. System ids below 1000 read point_info with
            // low_system_id bound as a parameter, SPCONS and D_OPERATION have their own queries,
            // and the line range reads the diagnosis database. Every other id reads the table
            // named by LowSystemIDToTableName.
            if (lowSystemId < 1000)
            {
                string sqlQuery
                    = string.Format
                        (@"SELECT
                                                             low_system_id 
                                                            ,point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,decimal_point                
                                                           FROM   point_info
                                                           WHERE  low_system_id = ?
                                                           AND   point_id IN ({0})" , pointIdsString);

                result = SQLiteDBAccess.SettingInstance.ExecuteQuery(sqlQuery, new object[] { lowSystemId });
            }
            else if (lowSystemId == (int)ConstDBData.LowSystemID.SPCONS)
            {
                // This table has no point_type column, so NULL is selected in its place and
                // SetDataRowToPointInfo leaves Type null. low_system_id here is a fixed literal
                // rather than a stored column.
                string sqlQuery
                    = string.Format
                        (@"SELECT 
                                                                 point_id
                                                                ,point_name
                                                                ,point_unit
                                                                ,null AS point_type
                                                                ,decimal_point
                                                                ,1003 AS low_system_id                 
                                                               FROM  spcons_point_info
                                                               WHERE point_id IN ({0})" , pointIdsString);

                result = SQLiteDBAccess.SettingInstance.ExecuteQuery(sqlQuery);
            }
            else if (lowSystemId > 2000 && lowSystemId <= 2000 + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis)
            {
                // The line table is keyed by line number, so 2000 is subtracted for the bound
                // parameter, while the original id is written into the result as low_system_id.
                int lineId = lowSystemId - 2000;
                string sqlQuery
                    = string.Format
                        (@"SELECT 
                                                                 line_id
                                                                ,point_id
                                                                ,point_name
                                                                ,point_unit
                                                                ,point_type
                                                                ,decimal_point                
                                                                ,{0} AS low_system_id                
                                                               FROM line_point_info
                                                               WHERE line_id=?
                                                                AND point_id in ({1})", lowSystemId, pointIdsString);

                result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(sqlQuery, new object[] { lineId });
            }
            else if (lowSystemId == (int)ConstDBData.LowSystemID.D_OPERATION)
            {
                // This is the only query that selects operation, so only D_OPERATION points get a
                // non-null Operation from a database load.
                string sqlQuery
                    = string.Format
                        (@"SELECT 
                                                                     point_id
                                                                    ,point_name
                                                                    ,point_unit
                                                                    ,point_type
                                                                    ,operation
                                                                    ,decimal_point
                                                                    ,3000 AS low_system_id                 
                                                                   FROM  d_operation_point_info
                                                                   WHERE point_id IN ({0})", pointIdsString);

                result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(sqlQuery);

            }
            else
            {
                // SetDataRowToPointInfo reads point_id, point_name, point_unit, point_type and
                // decimal_point from every row. Any new branch must supply all of them.
                string sqlQuery
                    = string.Format
                        (@"SELECT 
                                                                 point_id
                                                                ,point_name
                                                                ,point_unit
                                                                ,point_type
                                                                ,decimal_point                
                                                                ,{2} AS low_system_id                
                                                               FROM   {0}
                                                               WHERE point_id IN ({1})", LowSystemIDToTableName(lowSystemId), pointIdsString, lowSystemId);

                result = SQLiteDBAccess.SettingInstance.ExecuteQuery(sqlQuery);
            }

            return result;
        }

        private void SetDataRowToPointInfo(int lowSystemId, DataRow row)
        {
            _isFill = true;
            _isValid = true;

            // The parent id comes from the caller, not from the row's low_system_id column.
            _parentId = lowSystemId;
            // Field<Int64> is non-nullable, so a NULL point_id throws here.
            _id = Convert.ToInt32(row.Field<Int64>("point_id"));

            _name = row.Field<string>("point_name");
            _unit = row.Field<string>("point_unit");

            // Rows without an operation column leave any earlier _operation untouched.
            if (row.Table.Columns.Contains("operation"))
            {
                _operation = row.Field<string>("operation");
            }

            // NULL type and decimal place values stay null here, unlike the DataRow constructor,
            // which turns them into 0.
            Int64? pointType = row.Field<Int64?>("point_type");

            if (pointType.HasValue)
            {
                _type = Convert.ToInt32(pointType);
            }
            else
            {
                _type = null;
            }

            Int64? decimalPoint = row.Field<Int64?>("decimal_point");

            if (decimalPoint.HasValue)
            {
                _decimalPoint = Convert.ToInt32(decimalPoint);
            }
            else
            {
                _decimalPoint = null;
            }
        }
        #endregion
    }
}

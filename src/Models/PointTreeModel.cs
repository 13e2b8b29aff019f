/*
 * Builds a flat parent/child DataTable of systems and their points from the SQLite settings
 * databases, for display in a DevExpress tree list. LoadPointList runs the queries on a background
 * task, merges each group of points under a synthesized root row with PARENTID 0, and stores the
 * result in DataSource and IsSuccess. On a DataException or an empty result, DataSource becomes a
 * one-row message table from CreateDummyTable instead. CreatePointInfoWithNode reads a point
 * node's columns back into a PointInfo, and PointTypeFormatter turns point type values into
 * display text through PointInfo.PointTypeToString. Callers should await LoadPointList before
 * reading DataSource, since each call replaces both properties.
 */
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using EdgeApp.Common;
using System;
using System.Data;
using System.Diagnostics;
using System.Threading.Tasks;

namespace EdgeApp.Models 
{
    /// <summary>
    /// ポイントツリーを構成するモデル
    /// </summary>
    public class PointTreeModel
    {

        /// <summary>
        /// ID given to the single message row built by CreateDummyTable, so it can be told apart
        /// from real system and point rows.
        /// </summary>
        public const int INVALID_ID = 99999999;

        //データソース
        public virtual DataTable DataSource { get; private set; }

        /// <summary>
        /// Set only inside LoadPointList, together with DataSource; it is true only when the merged
        /// table has at least one row.
        /// </summary>
        public bool IsSuccess { get; private set; }

        /// <summary>
        /// Every value is read with ToString, so a DBNull cell becomes an empty string. That is why
        /// an empty point_type or decimal_point yields null here; for example, spcons rows have no
        /// point_type column of their own and hold DBNull after the merge.
        /// </summary>
        public static PointInfo CreatePointInfoWithNode(TreeListNode pointNode)
        {
            // Throws ArgumentNullException before any column is read.
            if (pointNode == null)
            {
                throw new ArgumentNullException();
            }

            string lsidStr = pointNode.GetValue("low_system_id").ToString();
            string ptidStr = pointNode.GetValue("point_id").ToString();
            string name = pointNode.GetValue("point_name").ToString();
            string unit = pointNode.GetValue("point_unit").ToString();
            string typeStr = pointNode.GetValue("point_type").ToString();
            string dpStr = pointNode.GetValue("decimal_point").ToString();

            // These two parses need numeric text, so the node must be a point row. A system root
            // row has DBNull in point_id, which gives "" and makes int.Parse throw
            // FormatException.
            int lowSystemId = int.Parse(lsidStr);
            int pointId = int.Parse(ptidStr);

            int? type = null;
            if ((typeStr != null) && typeStr.Length > 0)
            {
                type = int.Parse(typeStr);
            }
            int? dp = null;
            if ((dpStr != null) && dpStr.Length > 0)
            {
                dp = int.Parse(dpStr);
            }

            return new PointInfo(lowSystemId, pointId, name, unit, type, dp);
        }

        /// <summary>
        /// 機器とポイントの一覧を取得
        /// </summary>
        /// <returns></returns>
        public async virtual Task<bool> LoadPointList(
                                                    bool loadLinePoint = false,
                                                    bool loadDOperationPoint = false)
        {
            var swatch = Stopwatch.StartNew();

            // All queries and assignments run on a thread-pool thread. Only DataException is
            // caught below; any other exception reaches the caller through the await and leaves
            // DataSource and IsSuccess unchanged.
            await Task.Run(() =>
            {
                try
                {
                    //DB検索
                    DataTable rootsTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                                    @"SELECT
                                                       0 as PARENTID
                                                      ,low_system_id as ID
                                                      ,printf('%03d',low_system_id) || ': ' ||low_system_name as DISPNAME
                                                      ,low_system_type
                                                FROM   system_info");
                    // Each query result is checked for null and turned into a DataException, so a
                    // failed query ends in the ERRMSG_GETDATA message table.
                    if (rootsTable == null) { throw new DataException(); }
                    rootsTable.Columns["PARENTID"].DataType = typeof(Int64);
                    rootsTable.Columns["DISPNAME"].DataType = typeof(String);

                    // Builds a comma-separated ID list such as "1,2,5". A comma goes before every
                    // row except the first, which is found by reference comparison with Rows[0].
                    string lowSystemIdString = "";
                    //低位を検索するクエリ文
                    foreach (DataRow root in rootsTable.Rows)
                    {
                        if (!Object.ReferenceEquals(root, rootsTable.Rows[0]))
                        {
                            lowSystemIdString += ",";
                        }
                        lowSystemIdString += $"{root["ID"]}";
                    }
                    // With no rows in system_info the list is empty, so the point query is skipped
                    // rather than sent with an empty IN clause.
                    if (lowSystemIdString.Length > 0)
                    {
                        // Point IDs are low_system_id * 10000 + point_id, so system 5, point 12
                        // gets ID 50012 and PARENTID 5, which places it under root row 5.
                        string query = String.Format(
                                                    @"SELECT 
                                                         low_system_id as PARENTID
                                                        ,(low_system_id * 10000) + point_id as ID
                                                        ,printf('%03d',low_system_id) || '_' || printf('%04d',point_id) || ': ' || point_name as DISPNAME
                                                        ,low_system_id
                                                        ,point_id
                                                        ,point_name
                                                        ,point_unit
                                                        ,point_type
                                                        ,decimal_point
                                                        ,multiplier
                                                        ,column_position
                                                        ,data_type
                                                    FROM     point_info
                                                    WHERE    low_system_id IN ({0})",
                                                                                    lowSystemIdString);
                        DataTable childrenTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(query);
                        if (childrenTable == null) { throw new DataException(); }
                        if (childrenTable.Rows.Count > 0)
                        {
                            //合算
                            rootsTable.Merge(childrenTable, false, MissingSchemaAction.Add);
                        }
                    }

                    // Manual points all get PARENTID 1000 and ID 10000000 + point_id, so they
                    // attach to the manual root row only if its ID equals 1000.
                    DataTable manualTable
                        = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                                                @"SELECT 1000 as PARENTID, (1000 * 10000) + point_id as ID, 'MAN_' || printf('%04d',point_id) || ': ' || point_name as DISPNAME, 1000 as low_system_id, point_id, point_name, point_unit, point_type, decimal_point FROM manual_point_info");
                    if (manualTable == null) { throw new DataException(); }
                    // A root row is added only when the table has rows, so an empty category does
                    // not appear in the tree. The timezone, operation and spcons blocks below work
                    // the same way with parents 1001, 1002 and 1003.
                    if (manualTable.Rows.Count > 0)
                    {
                        //ルート
                        DataRow rootsRow = rootsTable.NewRow();
                        rootsRow["PARENTID"] = 0;
                        rootsRow["ID"] = ConstDBData.LowSystemID.MANUAL;
                        rootsRow["DISPNAME"] = Constant.POINT_NAME_MANUAL;
                        rootsRow["low_system_type"] = PointId.LowSystemSymbol(1000); ;
                        rootsTable.Rows.Add(rootsRow);
                        //合算
                        rootsTable.Merge(manualTable, false, MissingSchemaAction.Add);
                    }

                    // Brings the extra columns point_value_lsid, point_value, timezone_point_lsid,
                    // timezone_point and timezone_type into the merged table through the merge
                    // below.
                    DataTable timeZoneTable
                                = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                    @"SELECT 1001 as PARENTID, (1001 * 10000) + point_id as ID, 'TIM_' || printf('%04d',point_id) || ': ' || point_name as DISPNAME, 1001 as low_system_id, point_id, point_name, point_unit, point_type, decimal_point, point_value_lsid, point_value, timezone_point_lsid, timezone_point, timezone_type FROM timezone_point_info");
                    if (timeZoneTable == null) { throw new DataException(); }
                    if (timeZoneTable.Rows.Count > 0)
                    {
                        //ルート
                        DataRow rootsRow = rootsTable.NewRow();
                        rootsRow["PARENTID"] = 0;
                        rootsRow["ID"] = ConstDBData.LowSystemID.TIMEZONE;
                        rootsRow["DISPNAME"] = Constant.POINT_NAME_TIMEZONE;
                        rootsRow["low_system_type"] = PointId.LowSystemSymbol(1001); ;
                        rootsTable.Rows.Add(rootsRow);
                        //合算
                        rootsTable.Merge(timeZoneTable, false, MissingSchemaAction.Add);
                    }

                    // Brings the operation column into the merged table through the merge below.
                    DataTable operaTable
                            = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                @"SELECT 1002 as PARENTID, (1002 * 10000) + point_id as ID, 'OPE_' || printf('%04d',point_id) || ': ' || point_name as DISPNAME, 1002 as low_system_id, point_id, point_name, point_unit, point_type, decimal_point, operation FROM operation_point_info");
                    if (operaTable == null) { throw new DataException(); }
                    if (operaTable.Rows.Count > 0)
                    {
                        //ルート
                        DataRow rootsRow = rootsTable.NewRow();
                        rootsRow["PARENTID"] = 0;
                        rootsRow["ID"] = ConstDBData.LowSystemID.OPERATION;
                        rootsRow["DISPNAME"] = Constant.POINT_NAME_CALCULATION;
                        rootsRow["low_system_type"] = PointId.LowSystemSymbol(1002);
                        rootsTable.Rows.Add(rootsRow);
                        //合算
                        rootsTable.Merge(operaTable, false, MissingSchemaAction.Add);
                    }

                    // This query has no point_type column, so after the merge these rows hold
                    // DBNull for it.
                    DataTable spConsTable
                            = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                @"SELECT 1003 as PARENTID,(1003 * 10000) + point_id as ID, 'SPC_' || printf('%04d',point_id) || ': ' || point_name as DISPNAME,1003 as low_system_id, point_id, point_name, point_unit, decimal_point, energy_point_lsid, energy_point, production_point_lsid, production_point FROM spcons_point_info");
                    if (spConsTable == null) { throw new DataException(); }
                    if (spConsTable.Rows.Count > 0)
                    {
                        //ルート
                        DataRow rootsRow = rootsTable.NewRow();
                        rootsRow["PARENTID"] = 0;
                        rootsRow["ID"] = ConstDBData.LowSystemID.SPCONS;
                        rootsRow["DISPNAME"] = Constant.POINT_NAME_SPCONS;
                        rootsRow["low_system_type"] = PointId.LowSystemSymbol(1003); ;
                        rootsTable.Rows.Add(rootsRow);
                        //合算
                        rootsTable.Merge(spConsTable, false, MissingSchemaAction.Add);
                    }

                    // ライン系統表示
                    if (loadLinePoint)
                    {
                        DataTable lineTable
                            = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                @"SELECT 2000 as PARENTID, 2000 + line_id as ID, printf('D%02d',line_id) || ': ' ||line_name as DISPNAME, 2000 as low_system_id FROM   line_info");
                        if (lineTable == null) { throw new DataException(); }
                        if (lineTable.Rows.Count > 0)
                        {
                            //ルート
                            DataRow rootsRow = rootsTable.NewRow();
                            rootsRow["PARENTID"] = 0;
                            rootsRow["ID"] = ConstDBData.LowSystemID.LINE;
                            rootsRow["DISPNAME"] = ConstantAI.POINT_NAME_LINE;
                            rootsRow["low_system_type"] = PointId.LowSystemSymbol(2000);
                            rootsTable.Rows.Add(rootsRow);

                            foreach (DataRow line in lineTable.Rows)
                            {
                                // Recovers line_id from the node ID: 2003 - 2000 gives "3".
                                string lineId = $"{Convert.ToInt32(line["ID"]) - 2000}";
                                
                                // ラインポイント情報を取得
                                DataTable linePointTabele = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                    String.Format(
                                            @"SELECT 2000 + line_id as PARENTID, (2000 + line_id) * 10000 + point_id as ID, printf('D%02d',line_id) || '_' || printf('%04d',point_id) || ': ' || point_name as DISPNAME, 2000 + line_id as low_system_id, point_id, point_name, point_unit, point_type, decimal_point FROM   line_point_info WHERE  line_id IN ({0})",
                                        lineId));
                                if (linePointTabele == null) { throw new DataException(); }
                                // A line row is merged in only when it has points, so lines
                                // without points are left out of the tree.
                                if (linePointTabele.Rows.Count > 0)
                                {
                                    //親要素を１つのテーブル化して、合算
                                    DataTable tmpTable = lineTable.Clone();
                                    tmpTable.Rows.Add(line.ItemArray);
                                    rootsTable.Merge(tmpTable, false, MissingSchemaAction.Add);
                                    //合算
                                    rootsTable.Merge(linePointTabele, false, MissingSchemaAction.Add);
                                }
                            }
                        }
                    }

                    // 日注系統表示
                    if (loadDOperationPoint)
                    {
                        // Daily-operation points sit under parent 3000 with ID 30000000 +
                        // point_id, and are loaded only when the caller asks for them.
                        DataTable dopTable
                            = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                @"SELECT 3000 as PARENTID, (3000 * 10000) + point_id as ID, 'DOP_' || printf('%04d',point_id) || ': ' || point_name as DISPNAME, 3000 as low_system_id, point_id, point_name, point_unit, point_type, decimal_point FROM   d_operation_point_info ");
                        if (dopTable == null) { throw new DataException(); }
                        if (dopTable.Rows.Count > 0)
                        {
                            //ルート
                            DataRow rootsRow = rootsTable.NewRow();
                            rootsRow["PARENTID"] = 0;
                            rootsRow["ID"] = ConstDBData.LowSystemID.D_OPERATION;
                            rootsRow["DISPNAME"] = ConstantAI.POINT_NAME_D_OPERATION;
                            rootsRow["low_system_type"] = PointId.LowSystemSymbol(3000);
                            rootsTable.Rows.Add(rootsRow);
                            //合算
                            rootsTable.Merge(dopTable, false, MissingSchemaAction.Add);
                        }
                    }

                    // This check is true whenever any system row or any synthesized root row was
                    // added; otherwise the tree shows the ERRMSG_NOPOINT message.
                    if (rootsTable.Rows.Count > 0)
                    {
                        DataSource = rootsTable;
                        IsSuccess = true;
                    }
                    else
                    {
                        DataSource = CreateDummyTable(Constant.ERRMSG_NOPOINT);
                        IsSuccess = false;
                    }
                }
                catch (DataException ex)
                {
                    Console.WriteLine(ex.Message);
                    DataSource = CreateDummyTable(Constant.ERRMSG_GETDATA);
                    IsSuccess = false;
                }

            });

            // Stops after the awaited task finishes, so the logged time covers every query and
            // merge.
            swatch.Stop();
            Console.WriteLine($"経過時間:{swatch.ElapsedMilliseconds}");

            // Returns the value set inside the task, which matches the DataSource just assigned.
            return IsSuccess;
        }

        /// <summary>
        /// エラーメッセージ用のデータテーブル
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DataTable CreateDummyTable(string message)
        {
            // The columns are untyped, so they default to string. The table has only the three
            // columns the tree needs to show one root node.
            DataTable messageTable
                = new DataTable()
                {
                    Columns = { "PARENTID", "ID", "DISPNAME" }
                };

            DataRow messageRow = messageTable.NewRow();
            // PARENTID 0 makes the message a root node, and INVALID_ID marks it as not a point.
            messageRow["PARENTID"] = 0;
            messageRow["ID"] = INVALID_ID;
            messageRow["DISPNAME"] = message;
            messageTable.Rows.Add(messageRow);
            return messageTable;
        }
    }
    /// <summary>
    /// ポイント種類表示用フォーマッタ
    /// </summary>
    class PointTypeFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// A null argument, or one whose text is not an integer, is treated as type 0 before
        /// conversion, so the formatter never throws on bad input.
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            int value;

            if (arg == null)
            {
                value = 0;
            }
            else if (!Int32.TryParse(arg.ToString(), out value))
            {
                value = 0;
            }

            return PointInfo.PointTypeToString(value);
        }

        /// <summary>
        /// Returns itself for every requested type, so the same instance serves as both the format
        /// provider and the custom formatter.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            return this;
        }
    }
}

/*
 * Turns rows of the point_group_member settings table into a tree data source and reads point data
 * back out of tree nodes. LoadGroupList queries the table on a worker thread and adds display and
 * point columns, filled from each point row's point_string. It stores that table in DataSource, or
 * a one-row message table on failure or when there is no data. The static helpers read the same
 * column names from a DevExpress TreeListNode: node_type tells a point from a group, and the IDs 0
 * and INVALID_ID mark message rows. Read failures are mapped to null or false instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraTreeList.Nodes;
using EdgeApp.Common;

namespace EdgeApp.Models
{
    public class GroupTreeModel
    {
        /// <summary>
        /// ID of the one-row table built after a read error; IsPointNode and IsGroupNode treat it
        /// as neither kind.
        /// </summary>
        public const long INVALID_ID = 99999999;
        /// <summary>
        /// ID of the message row used when the query returns no rows.
        /// </summary>
        public const long NOTHING_DATA_ID = 0;

        /// <summary>
        /// node_type values stored in the tree, compared as long because the helpers unbox node
        /// values with (long).
        /// </summary>
        private const long NODE_TYPE_GROUP = 0;
        private const long NODE_TYPE_POINT = 1;

        /// <summary>
        /// Property
        /// </summary>
        public virtual DataTable DataSource { get; private set; }

        /// <summary>
        /// ポイント情報生成
        /// </summary>
        /// <param name="pointNode">TreeListNode(ポイントノード)</param>
        /// <returns>ポイント情報</returns>
        public static PointInfo CreatePointInfoWithNode(TreeListNode pointNode)
        {
            if (pointNode == null)
            {
                throw new ArgumentNullException();
            }

            try
            {
                // The (long) unbox throws InvalidCastException unless the cell holds a long, and a
                // null cell ends in NullReferenceException; both are caught below and turned into
                // null.
                if ((long)pointNode.GetValue("node_type") == NODE_TYPE_POINT)
                {
                    string lowSystemId = pointNode.GetValue("low_system_id").ToString();
                    string pointId = pointNode.GetValue("point_id").ToString();
                    string pointName = pointNode.GetValue("point_name").ToString();
                    string pointUnit = pointNode.GetValue("point_unit").ToString();
                    // point_type and decimal_point may be null or empty and then stay null, while
                    // the four values above must be present.
                    string pointType = pointNode.GetValue("point_type")?.ToString();
                    string decimalPoint = pointNode.GetValue("decimal_point")?.ToString();

                    // Int32.Parse throws FormatException on non-numeric text, which also yields
                    // null.
                    int parentId = Int32.Parse(lowSystemId);
                    int id = Int32.Parse(pointId);
                    int? type = null;
                    int? decimalPointVal = null;
                    if (pointType != null && pointType.Length > 0)
                    {
                        type = Int32.Parse(pointType);
                    }
                    if (decimalPoint != null && decimalPoint.Length > 0)
                    {
                        decimalPointVal = Int32.Parse(decimalPoint);
                    }

                    return new PointInfo(parentId, id, pointName, pointUnit, type, decimalPointVal);
                }
            }
            catch(InvalidCastException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
            catch(NullReferenceException)
            {
                return null;
            }
            // Group nodes and nodes of other types also return null.
            return null;

        }

        /// <summary>
        /// ポイント情報生成(子ノードのポイント情報含む)
        /// </summary>
        /// <param name="pointNode">TreeListNode(ポイントノード)</param>
        /// <returns>ポイント情報</returns>
        public static PointInfo[] CreatePointInfoWithInNode(TreeListNode pointNode)
        {
            if (pointNode == null)
            {
                throw new ArgumentNullException();
            }

            List<PointInfo> pointInfoList = new List<PointInfo>();
            try
            {
                // A point node yields a one-element array built the same way as in
                // CreatePointInfoWithNode.
                if ((long)pointNode.GetValue("node_type") == NODE_TYPE_POINT)
                {
                    string lowSystemId = pointNode.GetValue("low_system_id").ToString();
                    string pointId = pointNode.GetValue("point_id").ToString();
                    string pointName = pointNode.GetValue("point_name").ToString();
                    string pointUnit = pointNode.GetValue("point_unit").ToString();
                    string pointType = pointNode.GetValue("point_type")?.ToString();
                    string decimalPoint = pointNode.GetValue("decimal_point")?.ToString();

                    int parentId = Int32.Parse(lowSystemId);
                    int id = Int32.Parse(pointId);
                    int? type = null;
                    int? decimalPointVal = null;
                    if (pointType != null && pointType.Length > 0)
                    {
                        type = Int32.Parse(pointType);
                    }
                    if (decimalPoint != null && decimalPoint.Length > 0)
                    {
                        decimalPointVal = Int32.Parse(decimalPoint);
                    }

                    pointInfoList.Add(new PointInfo(parentId, id, pointName, pointUnit, type, decimalPointVal));
                }
                else
                {
                    // A group contributes the points of all its descendants, depth first in child
                    // order; a group with no children gives an empty array.
                    if ((long)pointNode.GetValue("node_type") == NODE_TYPE_GROUP)
                    {
                        foreach (TreeListNode node in pointNode.Nodes)
                        {
                            pointInfoList.AddRange(CreatePointInfoWithInNode(node));
                        }
                    }
                    else
                    {
                        // An unknown node_type makes the whole call return null.
                        return null;
                    }
                }
            }
            catch (InvalidCastException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
            catch (NullReferenceException)
            {
                return null;
            }

            return pointInfoList.ToArray();

        }

        /// <summary>
        /// ポイント(最下層のグループ)のノードか判定
        /// </summary>
        /// <param name="checkNode">TreeListNode</param>
        /// <returns>true:ポイント, false:ポイント以外</returns>
        public static bool IsPointNode(TreeListNode checkNode)
        {
            if (checkNode == null)
            {
                throw new ArgumentNullException();
            }

            try
            {
                // Message rows, ID 0 or INVALID_ID, are rejected before node_type is read; the
                // message table has no node_type column.
                if ((long)checkNode.GetValue("ID") == NOTHING_DATA_ID)
                {
                    return false;
                }
                else if ((long)checkNode.GetValue("ID") != INVALID_ID &&
                         (long)checkNode.GetValue("node_type") == NODE_TYPE_POINT)
                {
                    return true;
                }
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch(NullReferenceException)
            {
                return false;
            }
        }

        /// <summary>
        /// グループのノードか判定
        /// </summary>
        /// <param name="checkNode">TreeListNode</param>
        /// <returns>true:グループ, false:グループ以外</returns>
        public static bool IsGroupNode(TreeListNode checkNode)
        {
            if (checkNode == null)
            {
                throw new ArgumentNullException();
            }

            try
            {
                // Same ID checks as IsPointNode, ahead of the node_type comparison.
                if ((long)checkNode.GetValue("ID") == NOTHING_DATA_ID)
                {
                    return false;
                }
                else if ((long)checkNode.GetValue("ID") != INVALID_ID &&
                         (long)checkNode.GetValue("node_type") == NODE_TYPE_GROUP)
                {
                    return true;
                }
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
        }

        /// <summary>
        /// グループ／ツリー情報読み込み
        /// </summary>
        /// <returns>true:データあり, false:エラーまたはデータなし</returns>
        public virtual async Task<bool> LoadGroupList()
        {
            // The query and the row filling run on a thread-pool thread, and DataSource is
            // assigned on that thread before the awaited result returns.
            bool result = await Task.Run(()=>
            {
            DataTable dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                          @"SELECT
                                                                  parent_node_id as PARENTID
                                                                 ,node_id as ID
                                                                 ,parent_node_rank
                                                                 ,node_type
                                                                 ,group_name
                                                                 ,point_string
                                                           FROM   point_group_member
                                                         ORDER BY parent_node_rank");

            if (dt == null)
            {
                DataSource = CreateDummyTable(Constant.ERRMSG_GETDATA, INVALID_ID);
                return false;
            }

            dt.Columns["PARENTID"].DataType = typeof(Int64);
            // These columns are filled only for point rows; group rows leave them null and take
            // DISPNAME from group_name.
            dt.Columns.Add("low_system_id", typeof(Int32));
            dt.Columns.Add("point_id", typeof(Int32));
            dt.Columns.Add("point_name", typeof(string));
            dt.Columns.Add("point_unit", typeof(string));
            dt.Columns.Add("point_type", typeof(Int32));
            dt.Columns.Add("decimal_point", typeof(Int32));
            dt.Columns.Add("DISPNAME", typeof(string));

            for (int rowCnt = 0; rowCnt < dt.Rows.Count; rowCnt++)
            {
                // node_type is stored as Int64 and converted to the NodeType enum; POINT is
                // compared by enum value and GROUP by the local constant 0.
                ConstDBData.NodeType nodeType = (ConstDBData.NodeType)Convert.ToInt32(dt.Rows[rowCnt].Field<Int64>("node_type"));
                if (nodeType == ConstDBData.NodeType.POINT)
                {
                    string pointString = dt.Rows[rowCnt].Field<string>("point_string");
                    // point_string is parsed into a PointId and resolved by CreatePoints, and only
                    // the first resulting point is used.
                    var points = PointInfo.CreatePoints(new PointId[] { new PointId(pointString) });
                    dt.Rows[rowCnt]["low_system_id"] = points[0].ParentId;
                    dt.Rows[rowCnt]["point_id"] = points[0].Id;
                    dt.Rows[rowCnt]["point_name"] = points[0].Name;
                    dt.Rows[rowCnt]["point_unit"] = points[0].Unit;
                    // A missing type or decimal place is stored as DBNull; CreatePointInfoWithNode
                    // later reads its text as empty and keeps the value null.
                    if (!points[0].Type.HasValue)
                    {
                        dt.Rows[rowCnt]["point_type"] = System.DBNull.Value;
                    }
                    else {
                        dt.Rows[rowCnt]["point_type"] = (int)points[0].Type;
                    }
                    if (!points[0].DecimalPoint.HasValue) {
                        dt.Rows[rowCnt]["decimal_point"] = System.DBNull.Value; }
                    else { dt.Rows[rowCnt]["decimal_point"] = (int)points[0].DecimalPoint; }
                    dt.Rows[rowCnt]["DISPNAME"] = points[0].ToStringNoUnit();
                }
                else if ((long)nodeType == NODE_TYPE_GROUP)
                {
                    dt.Rows[rowCnt]["DISPNAME"] = dt.Rows[rowCnt].Field<string>("group_name");
                }
                else
                {
                    // Any other node type discards the whole table and shows the read-error
                    // message instead.
                    DataSource = CreateDummyTable(Constant.ERRMSG_GETDATA, INVALID_ID);
                    return false;
                }
            }

            if (dt.Rows.Count > 0)
            {
                // 読み取れたらデータあり
                DataSource = dt;
                return true;
            }
            else
            {
                // データないんだよのダミーデータ
                DataSource = CreateDummyTable(Constant.ERRMSG_NOPOINT, (int)NOTHING_DATA_ID);
                return false;
            }
            });
            return result;
        }

        /// <summary>
        /// エラーメッ生成(表示用)
        /// </summary>
        /// <param name="message">表示用文字列</param>
        /// <param name="errorId">表示ID</param>
        /// <returns>DataTable</returns>
        private static DataTable CreateDummyTable(string message, long errorId)
        {
            // エラー発生時のダミーデータ作成
            DataTable dt = new DataTable
            {
                Columns =
                {
                    { "PARENTID",typeof(long)},
                    { "ID",typeof(long)},
                    "DISPNAME"
                }
            };
            // One row with PARENTID 0 and the given ID carries the message as DISPNAME, so a
            // single node holds the text.
            DataRow row = dt.NewRow();
            row["PARENTID"] = 0;
            row["ID"] = errorId;
            row["DISPNAME"] = message;
            dt.Rows.Add(row);
            return dt;
        }

    }
}

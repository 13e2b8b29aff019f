/*
 * Stores the point-group tree in the point_group_member table of the settings SQLite database.
 * SaveGroupDataTable replaces the whole table from a DataTable inside one transaction. It returns
 * 0 on success and -1 on failure, rolling back when a step after the transaction start fails.
 * RemovePointsNonTransaction deletes the nodes that carry the given point strings, together with
 * their direct children, and opens no transaction of its own. The constants bound name length,
 * record counts and tree depth.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using EdgeApp.Main;
using EdgeApp.Models;
using Int8 = System.SByte;
using Int16 = System.Int16;
using Int32 = System.Int32;
using Int64 = System.Int64;
using UInt8 = System.Byte;
using UInt16 = System.UInt16;
using UInt32 = System.UInt32;
using UInt64 = System.UInt64;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// Point Group 設定モデル
    /// </summary>
    public class SettingGroupModel
    {
        /// <summary>
        /// グループ名の最大文字数
        /// </summary>
        public const int GROUP_NAME_MAX_LENGTH = 32;

        /// <summary>
        /// Point の登録可能最大件数
        /// </summary>
        public const int POINT_MAX_RECORDS = 7000;

        /// <summary>
        /// Gropu の登録可能最大件数
        /// </summary>
        public const int GROUP_MAX_RECORDS = 256;

        /// <summary>
        /// 各Group内にPointを登録できる最大件数
        /// </summary>
        public const int IN_GROUP_MAX_RECORDS = 256;

        /// <summary>
        /// デフォルトグループ名（接頭辞）
        /// </summary>
        public const string GROUP_DEFAULT_NAME = "group";

        /// <summary>
        /// グループの最大階層構造
        /// </summary>
        public const int TREE_NODE_MAX_LEVEL = 4;

        /// <summary>
        /// point_group_member テーブルのデータを保存する
        /// </summary>
        /// <param name="task"></param>
        /// <param name="userParams">０：データを格納したＤａｔａＴａｂｌｅ</param>
        /// <returns></returns>
        public static int SaveGroupDataTable(OneShotTask task, object[] userParams)
        {
            // task is only checked for null; nothing else in this method reads it.
            if (task == null) throw new ArgumentNullException();
            if (userParams == null || userParams.Length < 1) throw new ArgumentNullException();

            // The cast throws InvalidCastException for a non-DataTable element, while a null
            // element passes the cast and is rejected on the next line.
            var table = (DataTable)userParams[0];
            if (table == null) throw new ArgumentNullException();

            // Failure here returns -1 with no rollback, because no transaction was opened.
            if (SQLiteDBAccess.SettingInstance.TransactionStart() == false)
            {
                return -1;
            }

            // Every existing row is cleared first, so after commit the table holds exactly the
            // DataTable's rows; a negative result means the delete failed.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery("DELETE FROM point_group_member") < 0)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return -1;
            }

            int count = 0;

            foreach (DataRow row in table.Rows)
            {
                try
                {
                    // Field<Int64> throws InvalidCastException when a column holds another type,
                    // and ArgumentException when the column is missing; both roll back. Each
                    // successful insert adds 1 to count.
                    count += SQLiteDBAccess.SettingInstance.ExecuteNonQuery(
                        "INSERT INTO  point_group_member\r\n                                                               (node_id\r\n                                                               ,parent_node_id\r\n                                                               ,parent_node_rank\r\n                                                               ,node_type\r\n                                                               ,group_name\r\n                                                               ,point_string)\r\n                                                   VALUES      (?,?,?,?,?,?)",
                        row.Field<Int64>("node_id")
                        , row.Field<Int64>("parent_node_id")
                        , row.Field<Int64>("parent_node_rank")
                        , row.Field<Int64>("node_type")
                        , row.Field<string>("group_name")
                        , row.Field<string>("point_string")
                    );
                }
                catch (InvalidCastException)
                {
                    SQLiteDBAccess.SettingInstance.RollBack();
                    return -1;
                }
                catch (ArgumentException)
                {
                    SQLiteDBAccess.SettingInstance.RollBack();
                    return -1;
                }
            }

            // A negative or zero insert result lowers count, so for example 5 rows with 4 counted
            // inserts roll back. An empty DataTable gives 0 == 0 and commits an emptied table.
            if (count != table.Rows.Count)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return -1;
            }

            // A failed commit returns -1 without calling RollBack.
            if (SQLiteDBAccess.SettingInstance.Commit() == false)
            {
                return -1;
            }

            return 0;
        }



        /// <summary>
        /// 渡された Point 配列をすべてトランザクションブロック外で削除する
        ///
        /// SQL 文での Point 指定は point_string を使う
        /// 削除対象 Point node を親とするノードを先に削除し、その後 Point node を削除する
        /// </summary>
        /// <param name="points">削除する Point 配列</param>
        public static bool RemovePointsNonTransaction(PointId[] points)
        {
            if (points == null) throw new ArgumentNullException();
            if (points.Length == 0) return true;

            // Ids are boxed to object so they can be bound as positional ? parameters.
            var idStrings = points.Select(p => (object)p.IdString).ToArray();
            // Three points give "?,?,?", reused by both statements that filter on point_string.
            var joinedIdStrings = string.Join(",", idStrings.Select(_ => "?"));



            // Selects the direct children of the nodes whose point_string matches, so they can be
            // deleted before their parents; deeper descendants are not selected.
            string command = string.Format(
                @"SELECT  node_id
                                                                    FROM point_group_member
                                                                    WHERE parent_node_id IN ( SELECT node_id FROM point_group_member WHERE point_string IN ({0}) )",
                joinedIdStrings
            );

            // A null table means the query failed, and nothing has been deleted yet.
            DataTable table = SQLiteDBAccess.SettingInstance.ExecuteQuery(command, idStrings);
            if (table == null)
            {
                return false;
            }

            if (table.Rows.Count > 0)
            {
                // The child ids are Int64 values read back from the database and are formatted
                // straight into the IN list.
                var nodes = table.AsEnumerable().Select(row => row.Field<Int64>("node_id")).ToArray();
                var nodesArray = string.Join(",", nodes);

                command = string.Format(@"DELETE FROM point_group_member
                                                              WHERE       node_id IN ({0})",
                    nodesArray
                );

                int rowCount = SQLiteDBAccess.SettingInstance.ExecuteNonQuery(command);
                // If 3 children are found but 2 are deleted, the method returns false. Those
                // deletions stay, because no transaction wraps this method.
                if (nodes.Length != rowCount)
                {
                    return false;
                }
            }

            // Deletes the point nodes themselves, using the same placeholders and argument array
            // as the first query.
            command = string.Format(@"DELETE FROM point_group_member
                                                                   WHERE       point_string IN ({0})",
                joinedIdStrings
            );

            int ret = SQLiteDBAccess.SettingInstance.ExecuteNonQuery(command, idStrings);
            // Zero deleted rows still counts as success; only a negative result fails.
            if (ret < 0)
            {
                return false;
            }

            return true;
        }
    }
}

/*
 * Calculated points are stored in the operation_point_info table of the settings SQLite database,
 * and this model loads, validates, inserts, updates and deletes them. It also keeps other
 * calculated points consistent when a point they reference is removed. Validation runs as a chain:
 * the insert check tests the id range and uniqueness, then calls the edit check, which tests
 * lengths and decimal places and finally the formula. The formula check pulls out bracketed point
 * references, replaces each with "(1)", rejects any leftover character that is not arithmetic, and
 * test-evaluates the result with DataTable.Compute. Inserts and updates run inside a OneShotTask
 * with a transaction, while the deletion helpers work without one and rewrite references to a
 * removed point as [#REF].
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// Builds on PointInfo and writes its protected fields directly; calculated points carry the
    /// parent id 1002, the same value every SELECT here returns as low_system_id.
    /// </summary>
    public class SettingOperationPointModel : PointInfo
    {
        /// <summary>
        /// Opening bracket of a point reference in a formula; used both to trim regex matches and
        /// to build the exact search text when a point is deleted.
        /// </summary>
        public const char POINT_START_MARK = '[';

        /// <summary>
        /// Closing bracket of a point reference, paired with POINT_START_MARK.
        /// </summary>
        public const char POINT_END_MARK = ']';

        /// <summary>
        /// Each reference is replaced by this text so the formula becomes plain arithmetic that
        /// DataTable.Compute can evaluate; the parentheses keep the substitute a single operand.
        /// </summary>
        private const string OPERATION_IN_POINT_REPLACE_STRING = "(1)";

        /// <summary>
        /// A reference is three uppercase letters or digits, an underscore and four digits inside
        /// brackets, e.g. "[AB1_0012]"; text that does not match stays in the replaced formula, and
        /// its letters or brackets then fail the fault-word check.
        /// </summary>
        public const string OPERATION_IN_POINT_EXPRESSION_PATTERN = @"\[[A-Z0-9]{3}_[0-9]{4}\]";

        /// <summary>
        /// Regex for the literal text "[#REF]", which UpdateRelatedErrorPointNonTransaction writes
        /// into a formula in place of a deleted point.
        /// </summary>
        public const string REF_ERR_STRING = @"\[#REF\]";

        /// <summary>
        /// Matches any character other than whitespace, digits, parentheses, dot, plus, minus,
        /// asterisk and slash; a single match in the replaced formula makes it invalid.
        /// </summary>
        private const string OPERATION_IN_FAULT_WORD_EXPRESSION_PATTERN = @"[^\s0-9\(\)\.\+\*\/\-]";

        /// <summary>
        /// Formula text exactly as stored in the operation column, brackets and point ids included.
        /// </summary>
        public string Operation { get; set; }

        /// <summary>
        /// Filled by LoadPointInfoDataTable; stays null when the query returns null.
        /// </summary>
        public DataTable OperationPointDataTable { get; set; }

        public void SetInternalVariablesPointInfo(int pointId, string name, int? type, string unit, int? decimalPoint)
        {
            // Fixed parent id of calculated points, matching the low_system_id column the queries
            // return.
            _parentId = 1002;
            _id = pointId;
            _name = name;
            _type = type;
            _unit = unit;
            _decimalPoint = decimalPoint;
        }

        /// <summary>
        /// 計算値情報をDBから出力し、フィールドに格納する
        /// </summary>
        /// <returns></returns>
        public async Task<bool> LoadPointInfoDataTable()
        {
            bool resultLoadFlag = false;
            // The query runs on a thread-pool thread; the flag is captured by the lambda and read
            // only after the await completes.
            await Task.Run(() =>
            {
                OperationPointDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,operation
                                                            ,decimal_point
                                                            ,1002 AS low_system_id 
                                                    FROM     operation_point_info
                                                   ORDER BY  point_id");
                // A null table means the query failed; an empty table still counts as a successful
                // load.
                if (OperationPointDataTable == null)
                {
                    resultLoadFlag = false;
                    return;
                }
                resultLoadFlag = true;
                return;
            });
            return resultLoadFlag;
        }

        /// <summary>
        /// 計算値登録編集で使用する情報をDBから読み込む
        /// </summary>
        /// <param name="editPointId"></param>
        /// <returns></returns>
        public static SettingOperationPointModel GetInstanceLoadedPointInfo(int editPointId)
        {
            // The point id is bound to the ? placeholder rather than built into the SQL text.
            DataTable infoDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                                   ,point_name
                                                                   ,point_unit
                                                                   ,point_type
                                                                   ,operation
                                                                   ,decimal_point
                                                                   ,1002 AS low_system_id 
                                                             FROM   operation_point_info
                                                             WHERE  point_id = ?",editPointId);
            // Both a failed query and a missing row return null, so the caller cannot tell them
            // apart.
            if (infoDataTable == null)
            { return null; }
            if (infoDataTable.Rows.Count < 1)
            { return null; }
            // SQLite integers come back as Int64, hence the long reads and casts; decimal_point is
            // read as long? so a NULL column stays null, while point_type is read as a
            // non-nullable long.
            SettingOperationPointModel resultInfo = new SettingOperationPointModel
            {
                _id = editPointId,
                _name = infoDataTable.Rows[0].Field<string>("point_name"),
                _type = (int)infoDataTable.Rows[0].Field<long>("point_type"),
                _unit = infoDataTable.Rows[0].Field<string>("point_unit"),
                Operation = infoDataTable.Rows[0].Field<string>("operation"),
                _decimalPoint = (int?)(infoDataTable.Rows[0].Field<long?>("decimal_point")),
            };
            return resultInfo;
        }

        /// <summary>
        /// 計算値新規入力時のデータベース登録情報確認
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool CheckInsertDBOperationPointInfomation(out string message)
        {
            // The id must lie in 1..CalcLimit; with a CalcLimit of 100, ids 0 and 101 are both
            // rejected.
            if ((_id < 1) || (SystemSettings.Instance.CalcLimit < _id))
            {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_POINTID_MAX_VALUE, SystemSettings.Instance.CalcLimit);
                return false;
            }
            // The full point query is reused only to collect the existing ids; a null array is
            // reported as a read error.
            int[] idArray = SettingPointUtility.CreatePointIdArray(@"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,operation
                                                            ,decimal_point
                                                            ,1002 AS low_system_id 
                                                    FROM     operation_point_info
                                                   ORDER BY  point_id");
            if (idArray == null)
            {
                message = Constant.SETTING_MSG_ERROR_DB_READ;
                return false;
            }
            // Only inserts test for a duplicate, because an edited point's id is already in the
            // table.
            if (Array.IndexOf(idArray, _id) >= 0)
            {
                message = Constant.SETTING_POINT_MSG_WARNING_POINTID_DUPLICATE;
                return false;
            }

            // After the insert-only checks, an insert goes through the same checks as an edit, and
            // that message is passed out.
            if (!CheckUpdateDBOperationPointInfomation(out message))
            { return false; }
            return true;
        }

        /// <summary>
        /// 計算値編集時のデータベース登録情報確認
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool CheckUpdateDBOperationPointInfomation(out string message)
        {
            // On failure the utility sets message itself, so it is returned unchanged.
            if (!SettingPointUtility.CheckMaxLengthPointInfo(out message, _name, _unit))
            { return false; }
            if (!SettingPointUtility.CheckMaxValueDecimalPointInfo(DecimalPoint))
            {
                // The message shows 5 as the allowed number of decimal places.
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_DECIMAL_VALUE, 5);
                return false;
            }
            // The length limit applies to the raw stored formula, so brackets and point ids count
            // toward it.
            if (Operation.Length > SystemSettings.Instance.CalcStringLimit)
            {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_MAX_LENGTH, SystemSettings.Instance.CalcStringLimit);
                return false;
            }


            // The formula check runs last and supplies its own error message.
            if (!CheckOperationFormula(Operation, out message))
            { return false; }
            return true;
        }
        /// <summary>
        /// 計算値情報をリストへ登録する
        /// </summary>
        /// <returns></returns>
        public async Task<bool> InsertDBOperationPointInfomation()
        {
            OneShotTask task = new OneShotTask();
            // Only a return value of 0 counts as success, matching the 0 the task method returns
            // after a commit.
            int returnValue = await task.Start(nameof(SettingOperationPointModel), InsertDBOperationPointInfomationTask);
            if (returnValue == 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// 計算値情報を登録する
        /// </summary>
        /// <param name="task"></param>
        /// <param name="userParams"></param>
        /// <returns></returns>
        public int InsertDBOperationPointInfomationTask(OneShotTask task, object[] userParams)
        {
            // The transaction is opened before any write; if it cannot start, -1 is returned and
            // nothing is written.
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            { return -1; }
            // _type.Value requires the type to be set before this runs; if fewer than one row is
            // inserted, the transaction is rolled back.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"INSERT INTO operation_point_info( point_id
                                                                                      ,point_name
                                                                                      ,point_unit
                                                                                      ,point_type
                                                                                      ,operation
                                                                                      ,decimal_point )
                                                             VALUES(?,?,?,?,?,?)", _id, _name, _unit, _type.Value, Operation, _decimalPoint)<1)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return -1;
            }
            // A failed commit also reports -1.
            if (!SQLiteDBAccess.SettingInstance.Commit())
            { return -1; }
            return 0;
        }


        /// <summary>
        /// 計算値情報を更新する
        /// </summary>
        /// <returns></returns>
        public async Task<bool> UpdateDBOperationPointInfomation()
        {
            OneShotTask task = new OneShotTask();
            // Same success rule as the insert: only 0 from the task becomes true.
            int returnValue = await task.Start(nameof(SettingOperationPointModel), UpdateDBOperationPointInfomationTask);
            if (returnValue == 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// 計算値情報を更新する
        /// </summary>
        /// <param name="task"></param>
        /// <param name="userParams"></param>
        /// <returns></returns>
        public int UpdateDBOperationPointInfomationTask(OneShotTask task, object[] userParams)
        {
            // Same transaction pattern as the insert task.
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            { return -1; }
            // point_id is set to the same _id it is matched on, so this update cannot change a
            // point's id; zero affected rows, for example for an id no longer in the table, rolls
            // back and fails.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE  operation_point_info
                                                     SET     point_id = ?
                                                            ,point_name = ?
                                                            ,point_unit = ?
                                                            ,point_type = ?
                                                            ,operation = ?
                                                            ,decimal_point = ?
                                                     WHERE   point_id = ?", _id, _name, _unit, _type.Value, Operation, _decimalPoint, _id) < 1)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return -1;
            }

            if (!SQLiteDBAccess.SettingInstance.Commit())
            { return -1; }
            return 0;
        }
        /// <summary>
        /// 演算式のチェック
        /// </summary>
        /// <param name="operationFomula">演算式(FROMATなし)</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <returns>チェック結果</returns>
        private bool CheckOperationFormula(string operationFomula, out string errorMessage)
        {
            // Tests the Operation property rather than the parameter; the only caller passes
            // Operation, so both are the same text.
            if (String.IsNullOrWhiteSpace(Operation))
            {
                errorMessage = Constant.SETTING_POINT_MSG_WARNING_OPERATION_NULL;
                return false;
            }
            // A formula that still holds a [#REF] marker from a deleted point is rejected before
            // it is parsed.
            if (CheckReferenceErrorInOperationFomula(operationFomula))
            {
                errorMessage = string.Format(Constant.SETTING_POINT_MSG_WARNING_REFERENCE_ERROR, Constant.POINT_OPERATION);
                return false;
            }
            string replaceFomula;
            // Every match is counted, so a repeated reference counts each time:
            // "[ABC_0001]+[ABC_0001]" gives a count of 2 against CalcPointLimit.
            List<string> pickedUpPointList = PickupPointDataFromOperationFomula(operationFomula, out replaceFomula);
            if (pickedUpPointList.Count > SystemSettings.Instance.CalcPointLimit)
            {
                errorMessage = string.Format(Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_MAX_RECORD, SystemSettings.Instance.CalcPointLimit);
                return false;
            }
            // Each picked-up id string becomes a PointInfo; if any one of them is not valid in the
            // database, the whole formula is rejected.
            List<PointInfo> referencePoint = PointInfo.CreatePoints(pickedUpPointList.ToArray());
            if (referencePoint.Where(p => !p.isValidInDB).Count() > 0)
            {
                errorMessage = string.Format(Constant.SETTING_POINT_MSG_WARNING_REFFERENCE_POINT_NOT_FOUND, Constant.POINT_OPERATION);
                return false;
            }
            // Referenced points must have a parent id of 1001 or below; calculated points use
            // 1002, so a formula cannot refer to another calculated point.
            if (!ValidationCheckReferencePoint(referencePoint))
            {
                errorMessage = Constant.SETTING_POINT_MSG_OPERATION_INVAILD_REFERENCE_POINT;
                return false;
            }
            // Runs on the replaced formula, so only characters left outside valid references are
            // tested.
            if(CheckReplaceFomulaInFaultWord(replaceFomula))
            {
                errorMessage = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_ERROR;
                return false;
            }
            // The final test evaluates the formula; on failure its message has already been set.
            if(!CheckReplaceFomula(replaceFomula, out errorMessage))
            {
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// 関連演算式の入力チェック
        /// </summary>
        /// <param name="referencePoint"></param>
        /// <returns></returns>
        private static bool ValidationCheckReferencePoint(List<PointInfo> referencePoint)
        {
            // True only when no reference has a parent id above 1001; an empty list also passes.
            if (referencePoint.Where(x => x.ParentId > 1001).Count() == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 演算式中の参照エラーの文字列があるか確認する
        /// </summary>
        /// <param name="operationFomula"></param>
        /// <returns></returns>
        private static bool CheckReferenceErrorInOperationFomula(string operationFomula)
        {
            // A new Regex is built on each call; the method returns whether the text contains
            // "[#REF]" anywhere.
            Regex r = new Regex(REF_ERR_STRING);
            return r.Match(operationFomula).Success;
        }

        /// <summary>
        /// 演算式に存在するポイントを抜き出しリストで返す
        /// </summary>
        /// <param name="operationFomula"></param>
        /// <param name="replaceFomula"></param>
        /// <returns></returns>
        public static List<string> PickupPointDataFromOperationFomula(string operationFomula, out string replaceFomula)
        {
            Regex r = new Regex(OPERATION_IN_POINT_EXPRESSION_PATTERN);
            // The matches are walked in order, so the list keeps the order of the references in
            // the formula.
            Match m = r.Match(operationFomula);
            List<string> pointDataList = new List<string>();
            while (m.Success)
            {
                // Trimming the brackets turns "[ABC_0001]" into "ABC_0001", the form passed to
                // PointInfo.CreatePoints.
                string pointString = m.Value.Trim(POINT_START_MARK, POINT_END_MARK);
                pointDataList.Add(pointString);
                m = m.NextMatch();
            }
            // "[ABC_0001]*2+[XYZ_0002]" becomes "(1)*2+(1)", with the list holding "ABC_0001" and
            // "XYZ_0002".
            replaceFomula = r.Replace(operationFomula, OPERATION_IN_POINT_REPLACE_STRING);
            // [#REF] does not match the reference pattern, so it stays in the replaced formula;
            // one "#REF" entry is added to the list however many markers there are.
            if (CheckReferenceErrorInOperationFomula(operationFomula))
            { pointDataList.Add("#REF"); }
            return pointDataList;
        }

        /// <summary>
        /// 不正な文字を演算式に置き換えて残った文字列がないかチェックする
        /// </summary>
        /// <param name="replaceFomula"></param>
        /// <returns></returns>
        private bool CheckReplaceFomulaInFaultWord(string replaceFomula)
        {
            Regex r = new Regex(OPERATION_IN_FAULT_WORD_EXPRESSION_PATTERN);
            // For example "(1)*2a" matches on the letter a and is rejected.
            return r.Match(replaceFomula).Success;
        }

        /// <summary>
        /// 演算式の計算を試行してエラーが返ってくるかどうかチェックする
        /// </summary>
        /// <param name="replaceFomula"></param>
        /// <param name="errorMessasge"></param>
        /// <returns></returns>
        private bool CheckReplaceFomula(string replaceFomula, out string errorMessasge)
        {

            // The empty DataTable serves only as an expression evaluator; it has no columns or
            // rows.
            DataTable dataTable = new DataTable();

            try
            {
                double result = 0;
                // The result is turned into text and parsed as a double; any result that does not
                // parse fails with the formula error message.
                if (!Double.TryParse(dataTable.Compute(replaceFomula, string.Empty).ToString(), out result))
                {
                    errorMessasge = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_ERROR;
                    return false;
                }
                errorMessasge = null;
                return true;
            }
            //【///】などはシンタクスエラーが発生
            catch (SyntaxErrorException)
            {
                // Malformed expressions such as repeated operators fail with the general formula
                // error.
                errorMessasge = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_ERROR;
                return false;
            }
            catch (OverflowException)
            {
                // Overflow during evaluation fails with the overflow message.
                errorMessasge = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_OVERFLOW;
                return false;
            }
            //0で除算
            catch (DivideByZeroException)
            {
                // Division by zero during the test evaluation is accepted, so the formula passes.
                errorMessasge = null;
                return true;
            }
            catch (EvaluateException)
            {
                // Evaluation errors get the overflow message, the same as OverflowException.
                errorMessasge = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_OVERFLOW;
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                // Index errors from the evaluator are reported as a general formula error.
                errorMessasge = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_ERROR;
                return false;
            }
        }

        /// <summary>
        /// DBから【計算値情報】のポイント情報を削除する
        /// データを削除するだけで、後処理は行わない
        /// </summary>
        /// <param name="pointId"></param>
        /// <returns></returns>
        public static bool DeletePointDataFromDB(int pointId)
        {
            // Negative ids throw, while 0 is allowed through to the DELETE; if no row is deleted,
            // for example because the id is absent, the result is false.
            if (pointId < 0)
            { throw new ArgumentOutOfRangeException(); }
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"DELETE FROM operation_point_info
                                                     WHERE   point_id = ?", pointId) < 1)
            { return false; }
            return true;
        }

        /// <summary>
        /// 削除できるポイントのチェック 演算値で使われているかどうか
        /// </summary>
        /// <param name="pointIdList"></param>
        /// <returns></returns>
        public static List<DataRow> CheckRemoveRelatedMenber(List<PointId> pointIdList)
        {
            // A null list throws; an empty list returns an empty result.
            if (pointIdList == null)
            { throw new ArgumentNullException(); }
            // All calculated points are loaded once and searched in memory for each id in the
            // list.
            DataTable infoDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,operation
                                                            ,decimal_point
                                                            ,1002 AS low_system_id 
                                                    FROM     operation_point_info
                                                   ORDER BY  point_id");
            if (infoDataTable == null)
            { return null; }
            List<DataRow> returnDataRowList = new List<DataRow>();
            foreach (PointId pointId in pointIdList)
            {
                // This is a plain substring match on IdString without brackets, and a row is added
                // once for every id it contains, so the result can hold duplicates.
                returnDataRowList.AddRange(infoDataTable.AsEnumerable().Where(x => x.Field<string>("operation").Contains(pointId.IdString)).ToArray());
            }

            return returnDataRowList;
        }

        /// <summary>
        /// ポイント削除時に関連ポイントを無効にする
        /// ノントランザクションで処理し、戻り値で更新に成功しているか確認する
        /// </summary>
        /// <param name="erroredDataRow"></param>
        /// <returns></returns>
        public static bool UpdateRelatedErrorPointNonTransaction(DataRow[] erroredDataRow, int removePointLowSystemId, int removePointId)
        {
            if (erroredDataRow == null)
            { throw new ArgumentNullException(); }
            // Negative ids throw, and this check runs before the empty-array shortcut.
            if ((removePointLowSystemId < 0) || (removePointId < 0))
            { throw new ArgumentOutOfRangeException(); }
            // With no rows there is nothing to rewrite, and that counts as success.
            if (erroredDataRow.Length == 0)
            { return true; }

            // The point is built only to get the IdString used in the search text.
            PointInfo removePoint = PointInfo.Create(removePointLowSystemId, removePointId);
            for (int i = 0; i < erroredDataRow.Length; i++)
            {
                // Unlike CheckRemoveRelatedMenber, this match includes the brackets, so only a
                // full reference to the removed point is rewritten.
                if (erroredDataRow[i].Field<string>("operation").Contains($"{POINT_START_MARK}{removePoint.IdString}{POINT_END_MARK}"))
                {
                    // Every occurrence is replaced, e.g. "[ABC_0001]*2+[ABC_0001]" becomes
                    // "[#REF]*2+[#REF]".
                    string errorFomula = erroredDataRow[i].Field<string>("operation").Replace($"{POINT_START_MARK}{removePoint.IdString}{POINT_END_MARK}", $@"[#REF]");
                    // The caller's DataRow is changed in place, and the UPDATE below reads the new
                    // formula back from that row.
                    erroredDataRow[i]["operation"] = errorFomula;
                    // No transaction is used: the first row that fails returns false, and rows
                    // updated before it keep their changes.
                    if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE  operation_point_info
                                                     SET     point_id = ?
                                                            ,point_name = ?
                                                            ,point_unit = ?
                                                            ,point_type = ?
                                                            ,operation = ?
                                                            ,decimal_point = ?
                                                     WHERE   point_id = ?"
                                                     ,(int)erroredDataRow[i].Field<long>("point_id")
                                                     , erroredDataRow[i].Field<string>("point_name")
                                                     , erroredDataRow[i].Field<string>("point_unit")
                                                     , (int)erroredDataRow[i].Field<long>("point_type")
                                                     , erroredDataRow[i].Field<string>("operation")
                                                     , (int?)erroredDataRow[i].Field<long?>("decimal_point")
                                                     , (int)erroredDataRow[i].Field<long>("point_id")) < 1)
                    { return false; }

                }
            }
            // True only when every row that held the reference was updated.
            return true;
        }

        /// <summary>
        /// 【参照エラー[#REF]】があるレコードをリストで返す
        /// </summary>
        /// <returns></returns>
        public static List<DataRow> GetRelationErrorPoints()
        {
            // All calculated points are read, and rows whose formula contains the [#REF] marker
            // are picked out in memory.
            DataTable infoDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,operation
                                                            ,decimal_point
                                                            ,1002 AS low_system_id 
                                                    FROM     operation_point_info
                                                   ORDER BY  point_id");
            // A failed query returns null, while a table with no such formulas yields an empty
            // list.
            if (infoDataTable == null)
            { return null; }

            return infoDataTable.AsEnumerable().Where(x => x.Field<string>("operation").Contains("[#REF]")).ToList();
        }
    }
}

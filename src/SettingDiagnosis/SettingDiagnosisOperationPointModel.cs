/*
 * Holds one calculated point's settings: id, name, unit, type, decimal places and an arithmetic
 * formula. It moves them between the d_operation_point_info table of the diagnosis-settings SQLite
 * database and the setting screens, reading either the whole table or a single row.
 * CheckInsertDBOperationPointInfomation adds id-range and duplicate checks, then runs the same
 * field and formula checks as CheckUpdateDBOperationPointInfomation. The formula check pulls out
 * bracketed point references and validates them through PointInfo, then swaps each for (1) and
 * evaluates the rest with DataTable.Compute. Insert and update do not re-run these checks; each
 * writes inside a transaction on a OneShotTask and then adds six action-log entries.
 */
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace EdgeApp.SettingDiagnosis
{
    /// <summary>
    ///  演算点情報クラス
    /// </summary>
    public class SettingDiagnosisOperationPointModel : PointInfo
    {
        /// <summary>演算式の参照地点マーク、開始</summary>
        public const Char POINT_START_MARK = '[';
        /// <summary>演算式の参照地点マーク、終了</summary>
        public const Char POINT_END_MARK = ']';
        /// <summary>演算式置換函数の正規表現</summary>
        private const string OPERATION_IN_POINT_REPLACE_STRING = "(1)";
        /// <summary>演算式参照地点の正規表現</summary>
        public const string OPERATION_IN_POINT_EXPRESSION_PATTERN = "\\[[A-Z0-9]{3}_[0-9]{4}\\]";
        /// <summary>参照エラーの正規表現</summary>
        public const string REF_ERR_STRING = "\\[#REF\\]";
        /// <summary>演算式置換函数で有りうる文字の正規表現</summary>
        private const string OPERATION_IN_FAULT_WORD_EXPRESSION_PATTERN = @"[^\s0-9\(\)\.\+\*\/\-]";

        /// <summary>演算式</summary>
        public string Operation { get; set; }
        /// <summary>地点情報データテーブル</summary>
        public DataTable OperationPointDataTable { get; set; }

        /// <summary>
        /// 演算点情報クラスのデフォルトコンストラクタ
        /// </summary>
        public SettingDiagnosisOperationPointModel() : base()
        {
            // Every instance starts with parent id 3000, the same value
            // SetInternalVariablesPointInfo assigns.
            _parentId = 3000;
        }

        /// <summary>
        /// 演算地点情報参照設定画面用の情報設定
        /// </summary>
        /// <param name="pointId">地点ID</param>
        /// <param name="name">地点名</param>
        /// <param name="type">地点種別</param>
        /// <param name="unit">地点単位</param>
        /// <param name="decimalPoint">小数点桁数</param>
        public void SetInternalVariablesPointInfo(int pointId, string name, int? type, string unit, int? decimalPoint)
        {
            // Only the base PointInfo fields are overwritten; Operation and
            // OperationPointDataTable keep whatever they held before.
            _parentId = 3000;
            _id = pointId;
            _name = name;
            _type = type;
            _unit = unit;
            _decimalPoint = decimalPoint;
        }


        /// <summary>
        /// 地点情報参照設定画面用の地点情報取得
        /// </summary>
        /// <returns>true : 成功 false : 失敗</returns>
        public async Task<bool> LoadPointInfoDataTable()
        {
            // Captured by the Task.Run lambda, assigned on the worker thread and read only after
            // the await completes.
            bool resultLoadFlag = false;
            //地点情報を取得する。
            await Task.Run(() =>
            {
                // This reads d_operation_point_info through DiagnosisSettingInstance, like the other
                // methods. Every row gets the
                // fixed low_system_id 1002.
                OperationPointDataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                    @"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,operation
                                                            ,decimal_point
                                                            ,1002 AS low_system_id 
                                                    FROM     d_operation_point_info
                                                   ORDER BY  point_id"
                );

                // A null result is reported as failure, while an empty table with zero rows still
                // counts as success.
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
        /// 演算地点情報編集画面用の地点情報取得
        /// </summary>
        /// <param name="editPointId">編集対象地点ID</param>
        /// <returns>演算地点情報</returns>
        public static SettingDiagnosisOperationPointModel GetInstanceLoadedPointInfo(int editPointId)
        {
            // The single ? placeholder is bound to editPointId.
            DataTable pointInfoTable =
                SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                    @"SELECT point_id
                                                        , point_name
                                                        , point_unit
                                                        , point_type
                                                        , operation
                                                        , decimal_point
                                                        FROM d_operation_point_info		
                                                        WHERE point_id = ?", editPointId);
            // A query failure and a missing row both return null, so callers cannot tell them
            // apart.
            if (pointInfoTable == null)
            {
                return null;    //DBアクセスエラー
            }
            if (pointInfoTable.Rows.Count < 1)
            {
                return null;
            }
            // _id comes from the argument rather than the row. point_type is read as a
            // non-nullable long and narrowed to int, so the row must hold a value in that column.
            SettingDiagnosisOperationPointModel pointInfo = new SettingDiagnosisOperationPointModel
            {
                _id = editPointId,
                _name = (string)pointInfoTable.Rows[0].Field<string>("point_name"),
                _type = (int)pointInfoTable.Rows[0].Field<long>("point_type"),
                _unit = (string)pointInfoTable.Rows[0].Field<string>("point_unit"),
                Operation = (string)pointInfoTable.Rows[0].Field<string>("operation"),
            };

            // A NULL decimal_point stays null in _decimalPoint; otherwise the long is narrowed,
            // e.g. 2 becomes 2.
            long? dbDecimalPoint = (long?)pointInfoTable.Rows[0].Field<long?>("decimal_point");
            pointInfo._decimalPoint = dbDecimalPoint == null
                ? (int?)null
                : (int)dbDecimalPoint;

            return pointInfo;
        }

        /// <summary>
        /// 演算地点情報参照設定画面用の演算地点情報チェック
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>true : 登録可能 false : 登録不可能</returns>
        public bool CheckInsertDBOperationPointInfomation(out string message)
        {
            //演算ポイント数の取得
            int pointMax = SystemSettingsDiagnosis.Instance.CalcPointLimitDiagnosis;

            // The id must lie in 1..CalcPointLimitDiagnosis; with a limit of 150, both 0 and 151
            // are rejected here.
            if (this._id < 1 || pointMax < this._id)
            {
                message = String.Format(Constant.SETTING_POINT_MSG_WARNING_POINTID_MAX_VALUE,
                    SystemSettingsDiagnosis.Instance.CalcPointLimitDiagnosis);
                return false;
            }

            // Only the point_id column of this query is used, giving every id already stored in
            // the table.
            int[] dbPointIds =
                SettingDiagnosisPointUtility.CreatePointIdArray(
                    @"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,operation
                                                            ,decimal_point
                                                    FROM     d_operation_point_info
                                                   ORDER BY  point_id");

            // Null covers a failed query, a missing point_id column or a value that could not be
            // cast.
            if (dbPointIds == null)
            {
                message = Constant.SETTING_MSG_ERROR_DB_READ;
                return false;
            }

            // Any existing row with the same id blocks the insert.
            if (0 <= Array.IndexOf(dbPointIds, this._id))
            {
                message = Constant.SETTING_POINT_MSG_WARNING_POINTID_DUPLICATE;
                return false;
            }

            // The remaining name, unit, decimal and formula checks are shared with the edit
            // screen, and their message is passed straight through.
            if (!CheckUpdateDBOperationPointInfomation(out message))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 演算地点情報編集画面用の演算地点情報チェック
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>true : 登録可能 false : 登録不可能</returns>
        public bool CheckUpdateDBOperationPointInfomation(out string message)
        {
            //地点情報チェック
            if (!SettingDiagnosisPointUtility.CheckMaxLengthPointInfo(out message, (string)this._name, (string)this._unit))
            {
                return false;
            }
            // A null decimal count passes; otherwise it must be 0..DECIMAL_POINT_MAX_VALUE.
            if (!SettingDiagnosisPointUtility.CheckMaxValueDecimalPointInfo(this.DecimalPoint))
            {
                message = String.Format(Constant.SETTING_POINT_MSG_WARNING_DECIMAL_VALUE, SettingDiagnosisPointUtility.DECIMAL_POINT_MAX_VALUE);
                return false;
            }

            //演算式チェック
            if (string.IsNullOrEmpty(this.Operation))
            {
                message = String.Format(Constant.SETTING_POINT_MSG_WARNING_OPERATION_NULL);
                return false;
            }
            // The length limit comes from the diagnosis system settings and is checked before any
            // parsing of the formula.
            if (this.Operation.Length > SystemSettingsDiagnosis.Instance.CalcStringLimitDiagnosis)
            {
                message = String.Format(Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_MAX_LENGTH,
                    SystemSettingsDiagnosis.Instance.CalcStringLimitDiagnosis);
                return false;
            }

            // Runs the reference, character and evaluation checks on the formula.
            if (!CheckOperationFormula(this.Operation, out message))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 演算地点情報参照設定画面用の演算地点情報挿入        
        /// </summary>
        public async Task<bool> InsertDBOperationPointInfomation()
        {
            // The delegate returns 0 on success and -1 on failure; only a 0 result from Start maps
            // to true.
            var newTask = new OneShotTask();
            int ret = await newTask.Start("SettingDiagnosisOperationPointModel", InsertDBOperationPointInfomationTask);
            if (ret == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 演算地点情報参照設定画面用の演算地点情報挿入処理
        /// </summary>
        /// <param name="task">処理実行用タスク</param>
        /// <param name="userParams">ユーザー定義パラメータ</param>
        /// <returns>実行状態</returns>
        public int InsertDBOperationPointInfomationTask(OneShotTask task, object[] userParams)
        {
            // If no transaction can be opened, nothing is written and -1 is returned.
            if (!SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
            {
                return -1;
            }

            // _type.Value requires _type to be set. Fewer than one affected row rolls the insert
            // back.
            if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                    @"INSERT INTO d_operation_point_info  
                                                            (point_id, point_name, point_unit, point_type, operation, decimal_point)
                                                            VALUES  (?, ?, ?,?,?,?)", this._id, this._name, this._unit, this._type.Value, this.Operation, this._decimalPoint) < 1)
            {
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                return -1;
            }

            // Log entries are written only after the commit.
            SQLiteDBAccess.DiagnosisSettingInstance.Commit();

            // One timestamp is shared by all six entries so they record the same moment.
            System.DateTime nowDate = System.DateTime.Now;
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_ADDITION, Constant.SETTING_POINT_POINTID_LABEL.Replace(":", ""), this._id.ToString());
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_ADDITION, Constant.SETTING_POINT_NAME_COLUMN, this._name);
            // The type entry records the constant POINT_TYPE_PULSE rather than this._type.
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_ADDITION, Constant.SETTING_POINT_POINTTYPE_LABEL.Replace(":", ""), Constant.POINT_TYPE_PULSE);
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_ADDITION, Constant.SETTING_POINT_POINTUNIT_LABEL.Replace(":", ""), this._unit);
            // A null _decimalPoint is logged as an empty string, since Nullable ToString returns
            // "" when no value is present.
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_ADDITION, Constant.SETTING_POINT_DECIMALPOINT_LABEL.Replace(":", ""), this._decimalPoint.ToString());
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_ADDITION, Constant.SETTING_POINT_OPERATION_LABEL.Replace(":", ""), this.Operation);


            return 0;
        }

        /// <summary>
        /// 地点情報参照設定画面用の地点情報更新
        /// </summary>
        public async Task<bool> UpdateDBOperationPointInfomation()
        {
            var newTask = new OneShotTask();
            int ret = await newTask.Start("SettingDiagnosisOperationPointModel", UpdateDBOperationPointInfomationTask);
            if (ret == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 地点情報参照設定画面用の地点情報更新処理
        /// </summary>
        /// <param name="task">処理実行用タスク</param>
        /// <param name="userParams">ユーザー定義パラメータ</param>
        /// <returns>実行状態</returns>
        public int UpdateDBOperationPointInfomationTask(OneShotTask task, object[] userParams)
        {
            if (!SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
            {
                return -1;
            }

            // The row is matched by _id. If no row has that id, zero rows are affected, so the
            // update rolls back and returns -1.
            if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                    @"UPDATE d_operation_point_info
                                                        SET point_name = ?
                                                             , point_unit = ?
                                                             , point_type = ?
                                                             , operation = ?
                                                             , decimal_point = ?
                                                        WHERE point_id= ?", this._name, this._unit, this._type.Value, this.Operation, this._decimalPoint, this._id) < 1)
            {
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                return -1;
            }

            // Committed before logging, as in the insert path; the entries use the CHANGE title
            // instead of ADDITION.
            SQLiteDBAccess.DiagnosisSettingInstance.Commit();

            System.DateTime nowDate = System.DateTime.Now;
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_CHANGE, Constant.SETTING_POINT_POINTID_LABEL.Replace(":", ""), this._id.ToString());
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_CHANGE, Constant.SETTING_POINT_NAME_COLUMN, this._name);
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_CHANGE, Constant.SETTING_POINT_POINTTYPE_LABEL.Replace(":", ""), Constant.POINT_TYPE_PULSE);
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_CHANGE, Constant.SETTING_POINT_POINTUNIT_LABEL.Replace(":", ""), this._unit);
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_CHANGE, Constant.SETTING_POINT_DECIMALPOINT_LABEL.Replace(":", ""), this._decimalPoint.ToString());
            DiagnosisActionLogManagement.Instance.AddLog("0", nowDate, ConstantAI.SETTING_LINE_OPERATION_TITLE_CHANGE, Constant.SETTING_POINT_OPERATION_LABEL.Replace(":", ""), this.Operation);

            return 0;
        }

        /// <summary>
        /// 演算式チェック
        /// </summary>
        /// <param name="operationFomula">演算式</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <returns>true : チェック成功 false : チェック失敗</returns>
        private bool CheckOperationFormula(string operationFomula, out string errorMessage)
        {
            //演算式チェック
            if (String.IsNullOrWhiteSpace(this.Operation))
            {
                // Checks this.Operation, which both callers also pass in as operationFomula. This
                // rejects a whitespace-only formula that the earlier IsNullOrEmpty check let
                // through.
                errorMessage = Constant.SETTING_POINT_MSG_WARNING_OPERATION_NULL;
                return false;
            }

            // A literal [#REF] anywhere in the formula rejects it before any references are
            // parsed.
            if (CheckReferenceErrorInOperationFomula(operationFomula))
            {
                errorMessage = String.Format(Constant.SETTING_POINT_MSG_WARNING_REFERENCE_ERROR, Constant.POINT_OPERATION);
                return false;
            }

            string replaceFomula = null;
            // Given "[ABC_0001]*2+[ABC_0002]", this returns {"ABC_0001","ABC_0002"} and sets
            // replaceFomula to "(1)*2+(1)".
            List<string> referencePointStrings = SettingDiagnosisOperationPointModel.PickupPointDataFromOperationFomula(operationFomula, out replaceFomula);

            // Repeated references are counted each time, so "[ABC_0001]+[ABC_0001]" counts as 2
            // against MaxLopPointDiagnosis.
            if (referencePointStrings.Count > SystemSettingsDiagnosis.Instance.MaxLopPointDiagnosis)
            {
                errorMessage = String.Format(Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_MAX_RECORD,
                    SystemSettingsDiagnosis.Instance.MaxLopPointDiagnosis);
                return false;
            }

            List<PointInfo> referencedPoints = PointInfo.CreatePoints(referencePointStrings.ToArray<string>());

            // If any referenced point has isValidInDB false, the whole formula is rejected.
            if (referencedPoints.Where(p => p.isValidInDB == false).Count() > 0)
            {
                errorMessage = String.Format(Constant.SETTING_POINT_MSG_WARNING_REFFERENCE_POINT_NOT_FOUND, Constant.POINT_OPERATION);
                return false;
            }



            // Rejects formulas whose references fall in the id and parent ranges tested by
            // ValidationCheckReferencePoint.
            if (!SettingDiagnosisOperationPointModel.ValidationCheckReferencePoint(referencedPoints))
            {
                errorMessage = Constant.SETTING_POINT_MSG_OPERATION_INVAILD_REFERENCE_POINT;
                return false;
            }

            // Text that did not match the reference pattern stays in replaceFomula. For example,
            // "[abc_1]" leaves letters behind and is caught here.
            if (CheckReplaceFomulaInFaultWord(replaceFomula))
            {
                errorMessage = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_ERROR;
                return false;
            }

            // The final step evaluates the substituted formula; errorMessage is set inside
            // CheckReplaceFomula.
            if (!CheckReplaceFomula(replaceFomula, out errorMessage))
            {
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// 演算式に対する、参照地点チェック
        /// </summary>
        /// <param name="referencePoint">参照地点</param>
        /// <returns>ture : 正常 false : 不正</returns>
        private static bool ValidationCheckReferencePoint(List<PointInfo> referencePoint)
        {
            // The list passes only when no element has ParentId of 1000 or more and none has an Id
            // in 1001..1255. An empty list passes.
            if (referencePoint.Where(x => x.ParentId >= 1000 || (x.Id > 1000 && x.Id <= 1255)).Count() == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///  エラー時の参照文字列を含んでいるか
        /// </summary>
        /// <param name="operationFomula">演算式</param>
        /// <returns>true : 含んでいる false : 正常</returns>
        private static bool CheckReferenceErrorInOperationFomula(string operationFomula)
        {
            // Looks for the literal text [#REF]; the brackets are escaped in the pattern.
            Regex regex = new Regex(SettingDiagnosisOperationPointModel.REF_ERR_STRING);
            return regex.Match(operationFomula).Success;
        }

        /// <summary>
        /// 演算式から地点参照文字抽出
        /// </summary>
        /// <param name="operationFomula">演算式</param>
        /// <param name="replaceFomula">置換演算式</param>
        /// <returns>参照地点文字列</returns>
        public static List<string> PickupPointDataFromOperationFomula(string operationFomula, out string replaceFomula)
        {
            Regex regex;

            // Matches '[' followed by three uppercase letters or digits, '_', four digits and ']',
            // e.g. [AB1_0012].
            regex = new Regex(SettingDiagnosisOperationPointModel.OPERATION_IN_POINT_EXPRESSION_PATTERN);

            Match m = regex.Match(operationFomula);

            List<string> referencePointStrings = new List<string>();

            while (m.Success)
            {
                // Removes the surrounding brackets, so [AB1_0012] is stored as AB1_0012.
                string str = m.Value.Trim(SettingDiagnosisOperationPointModel.POINT_START_MARK, SettingDiagnosisOperationPointModel.POINT_END_MARK);
                referencePointStrings.Add(str);
                m = m.NextMatch();
            }

            // Each reference becomes (1), so the formula can be evaluated without real point
            // values.
            replaceFomula = regex.Replace(operationFomula, SettingDiagnosisOperationPointModel.OPERATION_IN_POINT_REPLACE_STRING);

            // Adds the REFERENCE_ERROR_STRING marker when [#REF] is present, so callers see the
            // reference error in the returned list.
            if (CheckReferenceErrorInOperationFomula(operationFomula))
            {
                referencePointStrings.Add(SettingDiagnosisPointUtility.REFERENCE_ERROR_STRING);
            }

            return referencePointStrings;

        }

        /// <summary>
        /// 置換演算式にあり得ない文字列が含まれているか
        /// </summary>
        /// <param name="replaceFomula">置換演算式</param>
        /// <returns>true : 含まれている false : 含まれていない</returns>
        private bool CheckReplaceFomulaInFaultWord(string replaceFomula)
        {
            Regex regex;

            // Any character other than whitespace, a digit, parentheses, '.', '+', '*', '/' or '-'
            // counts as a fault.
            regex = new Regex(SettingDiagnosisOperationPointModel.OPERATION_IN_FAULT_WORD_EXPRESSION_PATTERN);



            return regex.Match(replaceFomula).Success;
        }


        /// <summary>
        /// 演算式チェック
        /// </summary>
        /// <param name="replaceFomula">置換演算式</param>
        /// <param name="errorMessasge">エラーメッセージ</param>
        /// <returns>true : チェック成功 false : チェック失敗</returns>
        private bool CheckReplaceFomula(string replaceFomula, out string errorMessasge)
        {
            // An empty table serves only as the expression evaluator for Compute.
            DataTable table = new DataTable();

            Double result;
            try
            {
                // The empty filter evaluates the expression on its own, e.g. "(1)*2+(1)" gives 3.
                // A result whose text does not parse as a double is rejected.
                if (!Double.TryParse(table.Compute(replaceFomula, String.Empty).ToString(), out result))
                {
                    errorMessasge = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_ERROR;
                    return false;
                }

                errorMessasge = null;
                return true;
            }
            catch (SyntaxErrorException)
            {
                // Malformed input such as "(1)+" ends up here.
                errorMessasge = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_ERROR;
                return false;

            }
            catch (OverflowException)
            {
                errorMessasge = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_OVERFLOW;
                return false;
            }
            //0除算はエラーとしない
            catch (DivideByZeroException)
            {
                // A division by zero still counts as a valid formula.
                errorMessasge = null;
                return true;
            }
            catch (EvaluateException)
            {
                // Evaluation errors share the overflow message instead of the general formula
                // error.
                errorMessasge = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_OVERFLOW;
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                errorMessasge = Constant.SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_ERROR;
                return false;
            }
        }
    }
}

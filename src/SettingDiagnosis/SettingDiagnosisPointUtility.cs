/*
 * Static helpers for the point-setting screens. They read point ids from a caller's query, find
 * the lowest unused id, and check name and unit lengths and the decimal-place count. The mask
 * constants are regex fragments for input ranges; POINT_ID_MASK, for example, accepts 1 to 150.
 * Both query helpers return null rather than throwing when the table is missing, has no point_id
 * column, or holds values that cannot be cast.
 */
using EdgeApp.Common;
using EdgeApp.Main;
using System;
using System.Data;

namespace EdgeApp.SettingDiagnosis
{
    public class SettingDiagnosisPointUtility
    {
        /// <summary>地点名の最大文字数</summary>
        public const int POINT_NAME_MAX_LENGTH = 30;
        /// <summary>単位の最大文字数</summary>
        public const int POINT_UNIT_MAX_LENGTH = 8;
        /// <summary> 小数点の最大桁数 </summary>
        public const int DECIMAL_POINT_MAX_VALUE = 5;

        /// <summary>地点IDマスク</summary>
        public const string POINT_ID_MASK = @"([1-9]|[1-9][0-9]|1[0-4][0-9]|150)";
        /// <summary>データ取込周期マスク</summary>
        public const string TAST_TIME_MASK = @"([1-9]|[1-9][0-9]|[1-9][0-9][0-9]|1[0-3][0-9][0-9]|14[0-3][0-9]|1440)";
        /// <summary>日付開始時刻(分)マスク</summary>
        public const string START_TIME_MASK = @"([0-9]|[1-9][0-9]|[1-2][0-9][0-9]|3[0-5][0-9]|360)";
        /// <summary>日付終了時刻(分)マスク</summary>
        public const string SHUTDOWN_TIME_MASK = @"([0-9]|[1-9][0-9]|[1-2][0-9][0-9]|3[0-5][0-9]|360)";
        /// <summary>日付切替時刻(分)マスク</summary>
        public const string SHIFT_TIME_MASK = @"(-?([0-9]|[1-5][0-9]|60))";
        /// <summary>基準エネルギー原単位マスク</summary>
        public const string ENETHSH_TIME_MASK = @"([0-9]{1,12}(\.[0-9]{0,5})?)";
        /// <summary>基準稼動時間マスク</summary>
        public const string UTILTHSH_TIME_MASK = @"([0-9]{1,12}(\.[0-9]{0,5})?)";
        /// <summary> 休日日数</summary>
        public const string HOLIDAY_TIME_MASK = @"([0-9]{0,12})";

        /// <summary>参照エラー</summary>
        public const string REFERENCE_ERROR_STRING = "#REF";

        /// <summary>地点IDOperationMark Null (-2)</summary>
        public const int REFERENCE_POINT_NULL_VALUE = -2;

        /// <summary>画面表示用の表示可能な地点メッセージ最大数</summary>
        private const int VISIBLE_POINTS_MESSAGE_MAX_COUNT = 10;
        /// <summary>VISIBLE_POINTS_MESSAGE_MAX_COUNTを超えた場合に付与される文字列</summary>
        private const string VISIBLE_POINTS_MESSAGE_AFTER_STRING = "…";

        /// <summary>
        /// 指定SQLで取得した地点IDを配列に格納
        /// </summary>
        /// <param name="sqlCommand">地点ID検索SQLコマンド</param>
        /// <returns>地点IDを収めたIDの配列</returns>
        public static int[] CreatePointIdArray(String sqlCommand)
        {
            // A null or empty command throws, while a failed query only returns null.
            if (String.IsNullOrEmpty(sqlCommand))
            {
                throw new ArgumentNullException();
            }

            DataTable dataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(sqlCommand);

            if (dataTable == null) return null;

            if (!dataTable.Columns.Contains("point_id")) return null;

            try
            {
                // Ids keep the row order of the query and are narrowed from Int64 to int.
                int[] ids = new int[dataTable.Rows.Count];

                for (int i = 0; i < dataTable.Rows.Count; ++i)
                {
                    ids[i] = (int)dataTable.Rows[i].Field<Int64>("point_id");
                }

                return ids;

            }
            catch (InvalidCastException)
            {
                // A value that cannot be read as Int64, such as a NULL point_id, makes the whole
                // result null.
                return null;
            }
        }

        /// <summary>
        /// 地点名・単位の入力有無と最大文字数をチェック
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="name">地点名</param>
        /// <param name="unit">単位</param>
        /// <returns>true: 正常 false: 異常</returns>
        public static bool CheckMaxLengthPointInfo(out string message, String name, String unit)
        {
            // Checked in order: name empty, name over 30 characters, unit empty, unit over 8. The
            // first failure sets the message, so a 31-character name is rejected before the unit
            // is looked at.
            if (String.IsNullOrEmpty(name))
            {
                message = Constant.SETTING_POINT_MSG_WARNING_POINTNAME_NULL;
                return false;
            }
            if (name.Length > POINT_NAME_MAX_LENGTH)
            {
                message = String.Format(Constant.SETTING_POINT_MSG_WARNING_POINTNAME_MAX_LENGTH, POINT_NAME_MAX_LENGTH);
                return false;
            }

            if (String.IsNullOrEmpty(unit))
            {
                message = Constant.SETTING_POINT_MSG_WARNING_POINTUNIT_NULL;
                return false;
            }
            if (unit.Length > POINT_UNIT_MAX_LENGTH)
            {
                message = String.Format(Constant.SETTING_POINT_MSG_WARNING_POINTUNIT_MAX_LENGTH, POINT_UNIT_MAX_LENGTH);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        ///  空いている地点IDを返す
        /// </summary>
        /// <param name="sqlCommand">検索SQLコマンド</param>
        /// <returns>新しい地点ID</returns>
        public static int? CreateNewPointID(String sqlCommand)
        {
            // The supplied query must return point_id sorted ascending for the gap search below to
            // work.
            if (String.IsNullOrEmpty(sqlCommand)) { throw new ArgumentNullException(); }

            DataTable dataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(sqlCommand);

            if (dataTable == null) { return null; }

            if (!dataTable.Columns.Contains("point_id")) { return null; }

            for (int i = 0; i < dataTable.Rows.Count; ++i)
            {
                try
                {
                    int bef = (int)dataTable.Rows[i].Field<long>("point_id");
                    // Returns the first position whose id differs from its 1-based index. For
                    // example, ids 1,2,4 return 3 at i = 2.
                    if ((i + 1) != bef)
                    {
                        return i + 1;
                    }
                }
                catch (InvalidCastException)
                {
                    return null;
                }
            }

            // With no gap, the next id after the last row is returned: ids 1,2,3 give 4, and an
            // empty table gives 1.
            return (dataTable.Rows.Count + 1);
        }

        /// <summary>
        /// 小数点桁数の最大桁数制限
        /// </summary>
        /// <param name="decimalPoint">小数点桁数</param>
        /// <returns>true : 正常 false : 異常</returns>
        public static Boolean CheckMaxValueDecimalPointInfo(int? decimalPoint)
        {
            if (decimalPoint == null) return true; //nullの場合はなにもしない

            // Valid counts are 0..5, so 6 or -1 fail.
            if (decimalPoint < 0 || DECIMAL_POINT_MAX_VALUE < decimalPoint)
            {
                return false;
            }

            return true;
        }
    }
}

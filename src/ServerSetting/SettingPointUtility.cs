/*
 * Validates point settings, picks point IDs and deletes points from the settings SQLite database.
 * The static query helpers each run one SQL command through SQLiteDBAccess.SettingInstance and
 * read its point_id column. Deletion runs in order: CheckRemovedPointsRefferenceError gathers rows
 * from the timezone, operation and spcons models that still refer to the doomed points.
 * DeletePoints then runs DeletePointsTask through a OneShotTask, which opens one transaction,
 * rewrites those references, deletes each point, removes it from groups, and commits. The instance
 * field _oneShotTask is the only state, shared between DeletePoints and CancelDelete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Linq;
using EdgeApp.Common;
using EdgeApp.Models;
using EdgeApp.Main;

namespace EdgeApp.ServerSetting {
    public class SettingPointUtility {
        // 定数
        public const int POINT_NAME_MAX_LENGTH = 30;                // 地点名称の最大文字数
        public const int POINT_UNIT_MAX_LENGTH = 8;                 // 地点単位名称の最大文字数
        public const int DECIMAL_POINT_MAX_VALUE = 5;               // 小数点以下の桁数最大値
        /// <summary>
        /// The alternatives cover the decimal numbers 1 through 256 without leading zeros; the
        /// pattern has no anchors of its own.
        /// </summary>
        public const string POINT_ID_MASK = "([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-6])";      // 地点No判定用正規表現
        public const string REFERENCE_ERROR_STRING = "#REF";        // 参照先エラーを表す文字列
        /// <summary>
        /// Kept apart from -1, which IsErrorRefferencePoint treats as a reference error.
        /// </summary>
        public const int REFERENCE_POINT_NULL_VALUE = -2;           // 参照先IDが未定の場合のDB格納用値,IDは-2以下であることはありえないため、
                                                                    // エラーになることはない。

        private const int VISIBLE_POINTS_MESSAGE_MAX_COUNT = 10;    // 表示される地点の件数の最大値
        /// <summary>
        /// Replaces the eleventh entry in CreateVisibleMessageString, so an over-long list shows
        /// ten points and then this marker.
        /// </summary>
        private const string VISIBLE_POINTS_MESSAGE_AFTER_STRING = "…";     // 表示件数超過の場合に末尾に挿入する文字列

        /// <summary>
        /// Set only while DeletePoints is awaiting its run, and null otherwise, so CancelDelete has
        /// nothing to cancel between runs.
        /// </summary>
        private OneShotTask _oneShotTask;

        /// <summary>
        /// 指定された地点テーブルのID配列を作成する。
        /// </summary>
        /// <param name="sqlCommand">SQLコマンド</param>
        /// <returns>地点ID配列。エラー時はnull。</returns>
        public static int[] CreatePointIdArray(string sqlCommand) {

            // クエリ文応答処理 -(1)-
            if (string.IsNullOrEmpty(sqlCommand)) {
                // An empty string is rejected here as well as null.
                throw new ArgumentNullException();
            }
            DataTable dtPoint = SQLiteDBAccess.SettingInstance.ExecuteQuery(sqlCommand);
            if (dtPoint == null) {
                // クエリ文失敗
                return null;
            }
  
            // A query that does not select point_id is treated like a failed query.
            if (!dtPoint.Columns.Contains("point_id")) {
                return null;
            }

            try {
                int[] idArray = new int[dtPoint.Rows.Count];        //idArray[]の添え字は0から
                for (int i = 0; i < dtPoint.Rows.Count; i++) {
                    // Field<long> throws InvalidCastException when the column is not a long or the
                    // cell is DBNull, and the catch turns that into a null result for the whole
                    // array.
                    idArray[i] = (int)dtPoint.Rows[i].Field<long>("point_id");
                }
                return idArray;
            } catch (InvalidCastException) {
                return null;
            }
        }

        /// <summary>
        /// 指定地点テーブルに追加可能な地点IDを返す。
        /// 空きが見つかればその最小ID、見つからなければ最終行の次のIDを返す。
        /// 地点IDは1始まりとする。IDは0は表示用に特別割当されているため。
        /// </summary>
        /// <param name="sqlCommand">SQLコマンド</param>
        /// <returns>地点IDを返す。取得できない場合はnull。</returns>
        public static int? CreateNewPointID(string sqlCommand) {

            // クエリ文応答処理 -(1)-
            if (string.IsNullOrEmpty(sqlCommand)) {
                throw new ArgumentNullException();
            }
            DataTable dtPoint = SQLiteDBAccess.SettingInstance.ExecuteQuery(sqlCommand);
            if (dtPoint == null) {
                // クエリ文失敗
                return null;
            }
            if (!dtPoint.Columns.Contains("point_id")) {
                return null;
            }

            // 欠番探し -(2)-
            for (int i = 0; i < dtPoint.Rows.Count; i++) {
                try {
                    // Assumes the query returns rows sorted by point_id ascending; the search
                    // compares each ID with its 1-based row position.
                    int tmpId = (int)dtPoint.Rows[i].Field<long>("point_id");
                    // With IDs 1, 2, 4, row index 2 holds 4, not 3, so 3 is returned. With 1, 2,
                    // 3, no gap is found and Rows.Count + 1 = 4 is returned. With no rows, 1 is
                    // returned.
                    if ((i + 1) != tmpId) {
                        return i + 1;
                    }
                } catch (InvalidCastException) {
                    return null;
                }
            }
            // 欠番なければ最終行の次を返す -(3)-
            return dtPoint.Rows.Count + 1;
        }

        /// <summary>
        /// 地点設定固有の設定値の最大数を探す。
        /// </summary>
        /// <param name="sqlCommand">問い合わせSQL</param>
        /// <param name="maxRecords">最大数</param>
        /// <returns>最大数以上なら1、未満なら0、クエリ失敗時は-1。</returns>
        public static int CheckMaxRecord(string sqlCommand, int maxRecords) {

            // クエリ文応答処理 -(1)-
            if (string.IsNullOrEmpty(sqlCommand)) {
                throw new ArgumentNullException();
            }
            DataTable dtPoint = SQLiteDBAccess.SettingInstance.ExecuteQuery(sqlCommand);
            if (dtPoint == null) {
                // クエリ文失敗
                return -1;
            }

            // The count of returned rows is compared with the limit, so maxRecords = 10 with 10
            // rows gives 1 and with 9 rows gives 0.
            if (dtPoint.Rows.Count >= maxRecords) {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// 地点情報(地点名称、単位)の最大文字数をチェック。
        /// </summary>
        /// <param name="message">エラー時のメッセージ</param>
        /// <param name="name">地点名称</param>
        /// <param name="unit">地点単位</param>
        /// <returns>異常であればfalse。</returns>
        public static bool CheckMaxLengthPointInfo(out string message, string name, string unit) {
            // Checks run in order (name empty, name length, unit empty, unit length), and only the
            // first failure's message is returned.
            if (string.IsNullOrEmpty(name)) {
                message = Constant.SETTING_POINT_MSG_WARNING_POINTNAME_NULL;
                return false;
            }
            if (name.Length > POINT_NAME_MAX_LENGTH) {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_POINTNAME_MAX_LENGTH, POINT_NAME_MAX_LENGTH);
                return false;
            }
            if (string.IsNullOrEmpty(unit)) {
                message = Constant.SETTING_POINT_MSG_WARNING_POINTUNIT_NULL;
                return false;
            }
            if (unit.Length > POINT_UNIT_MAX_LENGTH) {
                message = string.Format(Constant.SETTING_POINT_MSG_WARNING_POINTUNIT_MAX_LENGTH, POINT_UNIT_MAX_LENGTH);
                return false;
            }
            // The out parameter must be assigned on every path, so success reports null.
            message = null;
            return true;
        }

        /// <summary>
        /// 小数点以下の最大桁数をチェック。
        /// </summary>
        /// <param name="decimalPoint">小数点以下の桁数</param>
        /// <returns>異常であればfalse。</returns>
        public static bool CheckMaxValueDecimalPointInfo(int? decimalPoint) {
            // A missing digit count counts as valid; only a given value is range-checked.
            if (!decimalPoint.HasValue) {
                return true;
            }

            // Accepts 0 through DECIMAL_POINT_MAX_VALUE inclusive, so 5 passes and 6 or -1 fail.
            if (decimalPoint < 0 || DECIMAL_POINT_MAX_VALUE < decimalPoint) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// エラー時のIDのチェック
        /// </summary>
        /// <param name="refferenceErrorPointLowSystemId"></param>
        /// <param name="refferenceErrorPointId"></param>
        /// <returns>異常の場合はtrue。</returns>
        public static bool IsErrorRefferencePoint(int refferenceErrorPointLowSystemId, int refferenceErrorPointId) {
            // -1 in either the low system ID or the point ID marks the reference as an error.
            if (refferenceErrorPointLowSystemId == -1
                || refferenceErrorPointId == -1) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 参照先になっている地点がないかチェックする。
        /// </summary>
        /// <param name="removePoints">削除地点一覧</param>
        /// <returns>関連有りの場合はリストを返す。</returns>
        public async static Task<List<DataRow>> CheckRemovedPointsRefferenceError(List<PointId> removePoints) {
            if (removePoints == null) {
                throw new ArgumentNullException();
            }

            // The lookups and sorting run on a thread-pool thread so the caller can await them.
            List<DataRow> errorPointList = await Task.Run(() => {

                // A failed lookup in any of the three models makes the whole result null.
                var relatedPointInfo = GetRelatedPoint(removePoints);
                if (relatedPointInfo == null) {
                    return null;
                }

                // 地点種別ごとの並び順
                Dictionary<long, int> lowSystemOrder = new Dictionary<long, int> { { 1002L, 1 },
                                                                                   { 1003L, 2 },
                                                                                   { 1001L, 3 } };

                // Rows are ordered by low_system_id, with 1002 first, 1003 second and 1001 third,
                // then by point_id. Distinct keeps the first of each row the comparer treats as
                // equal, so duplicates from the merged tables collapse and the order is kept. A
                // low_system_id missing from the dictionary throws KeyNotFoundException inside the
                // task.
                return relatedPointInfo.AsEnumerable().OrderBy(row => lowSystemOrder[row.Field<long>("low_system_id")])
                                                      .ThenBy(row => row.Field<long>("point_id"))
                                                      .Distinct(new PointId.PointIdDataRowComparer()).ToList();
            });
            return errorPointList;
        }

        /// <summary>
        /// Builds one table of the rows that refer to any of checkPoint, collected from the
        /// timezone, operation and spcons models in that order. A null from any model stops the
        /// method and returns null.
        /// </summary>
        public static DataTable GetRelatedPoint(List<PointId> checkPoint) {
            var timezonePointInfo = SettingTimezonePointModel.CheckRemoveRelatedMenber(checkPoint);
            if (timezonePointInfo == null) {
                return null;
            }
            // An empty list becomes a table with no columns. Merge adds missing columns from later
            // tables, so this still works as the merge target.
            DataTable dtTimezonePoint = CreatePointErrorListDataTable(timezonePointInfo);

            var operationPointInfo = SettingOperationPointModel.CheckRemoveRelatedMenber(checkPoint);
            if (operationPointInfo == null) {
                return null;
            }
            DataTable dtOperationPoint = CreatePointErrorListDataTable(operationPointInfo);

            var spconsPointInfo = SettingSpconsPointModel.CheckRemoveRelatedMenber(checkPoint);
            if (spconsPointInfo == null) {
                return null;
            }
            DataTable dtSpconrPoint = CreatePointErrorListDataTable(spconsPointInfo);

            // 上記関連地点が重複している場合がある
            dtTimezonePoint.Merge(dtOperationPoint);
            // The tables have no primary key, so Merge appends rows and keeps duplicates; callers
            // remove them with Distinct.
            dtTimezonePoint.Merge(dtSpconrPoint);

            return dtTimezonePoint;
        }

        /// <summary>
        /// DataRow型のリストからDataTable型に変換して返す。
        /// </summary>
        /// <param name="errorDataRow"></param>
        /// <returns>DataTable</returns>
        private static DataTable CreatePointErrorListDataTable(List<DataRow> errorDataRow) {

            // CopyToDataTable throws InvalidOperationException on an empty sequence, so that case
            // is handled here first.
            if (errorDataRow.Count <= 0) {
                // 見つからなかった場合は空のDataTableを返す。
                return new DataTable();
            }
            return errorDataRow.CopyToDataTable();
        }

        /// <summary>
        /// 該当地点を削除し、参照IDを地点IDにリセットする。
        /// </summary>
        /// <param name="refErrorDataRows">削除エラー地点一覧</param>
        /// <param name="pointInfoList">(地点種別ID, 地点ID)の構造体配列</param>
        /// <returns>処理に成功した場合はtrue。</returns>
        public static bool DeleteAndChangeErrorPoint(List<DataRow> refErrorDataRows, List<PointId> pointInfoList) {
            if (refErrorDataRows == null || pointInfoList == null) {
                throw new ArgumentNullException();
            }

            // The reference rows are split once by low_system_id, and every point in the loop then
            // reuses the same three arrays.
            DataRow[] timezoneDataRow = refErrorDataRows.Where(row => row.Field<long>("low_system_id") == 1001L).ToArray();
            DataRow[] spconsDataRow = refErrorDataRows.Where(row => row.Field<long>("low_system_id") == 1003L).ToArray();
            DataRow[] operationDataRow = refErrorDataRows.Where(row => row.Field<long>("low_system_id") == 1002L).ToArray();
  
            foreach (var pointInfo in pointInfoList) {
                // Stops at the first point that fails and does no rollback itself;
                // DeletePointsTask rolls back the whole transaction.
                if (!DeleteAndChangeErrorPointDB(timezoneDataRow, spconsDataRow, operationDataRow, pointInfo.ParentId, pointInfo.Id)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// First rewrites references in the timezone, spcons and operation models, then deletes the
        /// point itself. Every call runs in the caller's open transaction, and any false stops the
        /// sequence.
        /// </summary>
        private static bool DeleteAndChangeErrorPointDB(DataRow[] timezoneDataRow, DataRow[] spconsDataRow, DataRow[] operationDataRow
                                                        , int lowSystemId, int pointId) {
            
            // 削除関連を置き換える。
            if (!SettingTimezonePointModel.UpdateRelatedErrorPointNonTransaction(timezoneDataRow, lowSystemId, pointId)) {
                return false;
            }
            if (!SettingSpconsPointModel.UpdateRelatedErrorPointNonTransaction(spconsDataRow, lowSystemId, pointId)) {
                return false;
            }
            if (!SettingOperationPointModel.UpdateRelatedErrorPointNonTransaction(operationDataRow, lowSystemId, pointId)) {
                return false;
            }

            // 削除する
            bool isSucceeded = true;
            // The model that owns the point is chosen by low system ID: 1000 manual, 1001
            // timezone, 1002 operation, 1003 spcons.
            switch (lowSystemId) {
                case 1000:
                    isSucceeded = SettingManualPointModel.DeletePointsDataFromDB(pointId);
                    break;
                case 1001:
                    isSucceeded = SettingTimezonePointModel.DeletePointsDataFromDB(pointId);
                    break;
                case 1002:
                    isSucceeded = SettingOperationPointModel.DeletePointDataFromDB(pointId);
                    break;
                case 1003:
                    isSucceeded = SettingSpconsPointModel.DeletePointsDataFromDB(pointId);
                    break;
                default:
                    // Any other low system ID is deleted through SettingLowSystemPointModel, which
                    // also receives the ID.
                    isSucceeded = SettingLowSystemPointModel.DeletePointsDataFromDB(lowSystemId, pointId);
                    break;
            }
            return isSucceeded;
        }

        /// <summary>
        /// 現在行っている削除作業をキャンセルする。
        /// </summary>
        public void CancelDelete() {
            // The null check covers a cancel when no deletion is running.
            _oneShotTask?.Cancel();
        }

        /// <summary>
        /// 選択した地点を削除する。
        /// </summary>
        /// <param name="refErrorDataRows">地点参照エラーを含む行のリスト</param>
        /// <param name="pointIds">選択地点のリスト</param>
        /// <returns>正常終了は0、Canceled終了は1、エラー終了は-1。</returns>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task<int> DeletePoints(List<DataRow> refErrorDataRows, List<PointId> pointIds) {
            if (refErrorDataRows == null || pointIds == null) {
                throw new ArgumentNullException();
            }
            // A new OneShotTask is made for each call. The field is cleared after the await so a
            // later CancelDelete does not reach a finished task.
            _oneShotTask = new OneShotTask();
            // The two lists are passed in this order, and DeletePointsTask reads them back by
            // position.
            int retv = await _oneShotTask.StartAsync("SettingPointUtility", DeletePointsTask, refErrorDataRows, pointIds);
            _oneShotTask = null;
            return retv;
        }

        private async Task<int> DeletePointsTask(OneShotTask task, object[] userParams) {

            return await Task.Run(() => {
                // userParams[0] and [1] match the argument order given to StartAsync in
                // DeletePoints.
                var refErrorDataRows = (List<DataRow>)userParams[0];
                var pointIds = (List<PointId>)userParams[1];
                
                // トランザクション開始
                if (!SQLiteDBAccess.SettingInstance.TransactionStart()) {
                    // Returns -1 without rollback because no transaction was opened.
                    return -1;
                }

                // 対象地点と関連づけを削除
                if (!DeleteAndChangeErrorPoint(refErrorDataRows, pointIds)) {
                    // Any failure to rewrite or delete rolls back everything done so far in this
                    // run.
                    SQLiteDBAccess.SettingInstance.RollBack();
                    return -1;
                }

                // キャンセル要求処理
                if (task.IsCanceled) {
                    // Cancellation is checked only after all point and reference changes are made.
                    // Rolling back there undoes them and reports 1 instead of -1.
                    SQLiteDBAccess.SettingInstance.RollBack();
                    return 1;
                }

                // グループ設定削除
                if (!SettingGroupModel.RemovePointsNonTransaction(pointIds.ToArray())) {
                    // Group entries are removed in the same transaction, so a failure here also
                    // undoes the point deletions.
                    SQLiteDBAccess.SettingInstance.RollBack();
                    return -1;
                }

                // commit
                if (!SQLiteDBAccess.SettingInstance.Commit()) {
                    // Success (0) is reported only after the commit succeeds.
                    return -1;
                }

                return 0;
            });

        }

        /// <summary>
        /// 削除警告メッセージ(非同期)から渡されたPointInfo型のリストから警告で表示する文字列をつくる。
        /// </summary>
        /// <param name="visiblePoints">該当地点一覧</param>
        /// <returns>整形された文字列</returns>
        public static string CreateVisibleMessageString(List<PointInfo> visiblePoints) {
            if (visiblePoints == null) {
                throw new ArgumentNullException();
            }

            // The query is lazy, so Count() and Take() each enumerate it and call ToString()
            // again.
            var lists = visiblePoints.Select(p => { return p.ToString(); });

            string[] showPoints;
            if (lists.Count() > VISIBLE_POINTS_MESSAGE_MAX_COUNT) {
                // Takes one entry more than the limit so index 10 exists to be overwritten. With
                // 15 points, this gives ten point strings followed by "…".
                showPoints = lists.Take(VISIBLE_POINTS_MESSAGE_MAX_COUNT+1).ToArray();
                showPoints[VISIBLE_POINTS_MESSAGE_MAX_COUNT] = VISIBLE_POINTS_MESSAGE_AFTER_STRING;
            } else {
                showPoints = lists.ToArray();
            }

            // Each entry goes on its own line; an empty list gives an empty string.
            return String.Join("\n", showPoints);
        }
    }
}

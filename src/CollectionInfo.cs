/*
 * Decides, for each collected file of a lower system, whether its data still needs collecting, and
 * records the outcome in the SQLite collection_info table. The caller sets the write-only
 * properties (system id and type, file name list, start time list, file path, execution time,
 * collection type), calls UpdateCollectionInfo, then reads UpdateResult. For each index,
 * CheckUpdateNecessary compares the entry with the stored row for the same system and execution
 * type and sets _updateResult to SUCCESS, NO_NEED or FAULT. The EcoServerⅢ or Edgecross update
 * method then rewrites that row unless the result is NO_NEED, and always rewrites the
 * execution_type 5 row. _updateResult and _collectType carry state between these calls, and
 * CheckUpdateNecessary overwrites _collectType for EcoServerⅢ.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using EdgeApp.Common;
using System.Data;

namespace EdgeApp {
    /// <summary>
    /// 収集情報クラス
    /// </summary>
    public class CollectionInfo {

        // データ収集タイプ
        public enum CollectionType {
            AUTO = 1,    // 1:定期
            MANUAL,      // 2:手動
            ZOOM,        // 3:ズーム
            DEMAND        // 4:デマンド
        }

        // データ収集結果
        public enum UpdateResults {
            SUCCESS = 0,  // 0:成功
            FAULT,        // 1:失敗
            NO_NEED       // 2:収集不要
        }

        // 収集(実施)タイプ
        private CollectionType _collectType = CollectionType.AUTO;

        /// <summary>
        /// MIN and MAX are appended to "prefix_" to detect the two ends of the 8-digit hex file
        /// range. FORMAT gives 8 uppercase hex digits, so seqStep 10 becomes "0000000A".
        /// </summary>
        private const string HISTORICAL_FILENAME_MIN    = "00000001.csv";
        private const string HISTORICAL_FILENAME_MAX    = "FFFFFFFF.csv";
        private const string HISTORICAL_FILENAME_FORMAT = "{0,0:X8}";

        // 下位システムID
        private int _lowSystemID = -1;

        // 下位システム種別
        private string _lowSystemType = "";

        // 収集ファイル名
        private List<string> _collectFileName = null;

        // 収集ファイルパス
        private string _collectFilePath = "";

        // 実行時間
        private DateTime _executeTime;

        // 収集開始日時
        private List<DateTime> _collectionStartDateTime = null;

        // 更新結果
        private UpdateResults _updateResult = UpdateResults.SUCCESS;

        /// <summary>
        /// 収集(実施)タイプ
        /// </summary>
        public CollectionType CollectType { set { _collectType = value; } }

        /// <summary>
        /// 下位システムID
        /// </summary>
        public int LowSystemID { set { _lowSystemID = value; } }

        /// <summary>
        /// 下位システム種別
        /// </summary>
        public string LowSystemType { set { _lowSystemType = value; } }

        /// <summary>
        /// 収集ファイル名
        /// </summary>
        public List<string> CollectFileName { set { _collectFileName = value; } }

        /// <summary>
        /// 収集ファイルパス
        /// </summary>
        public string CollectFilePath { set { _collectFilePath = value; } }

        /// <summary>
        /// 実行時間
        /// </summary>
        public DateTime ExecuteTime { set { _executeTime = value; } }

        /// <summary>
        /// 収集開始日時
        /// </summary>
        public List<DateTime> CollectionStartDateTime { set { _collectionStartDateTime = value; } }

        /// <summary>
        /// 更新結果
        /// </summary>
        public UpdateResults UpdateResult { get { return _updateResult; } }

        /// <summary>
        /// 収集情報更新
        /// </summary>
        /// <returns>True：取得成功、false：取得失敗</returns>
        public bool UpdateCollectionInfo() {
			
			// Both lists are read by the same index, so the file name list must have at least as
			// many entries as the start time list. A null list throws on access. An empty list
			// returns true without any database work and leaves UpdateResult as it was.
			for(int i = 0; i < _collectionStartDateTime.Count; i++) {

                // データ収集不要チェック
                if (!CheckUpdateNecessary(_collectFileName[i], _collectionStartDateTime[i])) {
                    // The check returns false only on FAULT. A NO_NEED result returns true, so the
                    // update method below still runs for that entry. The loop stops at the first
                    // failure, and rows already written for earlier entries are kept.
                    return false;
                }

                // 下位システムにより呼び出す関数の実行
                if (_lowSystemType.Equals("EcoServerⅢ")) {
                    // エコサーバの場合
                    if (!UpdateCollectionInfoEcoServer(_collectionStartDateTime[i])) {
                        // The type strings are matched exactly and case-sensitively. Any other
                        // system type gets the check query but no database write.
                        return false;
                    }

                } else if (_lowSystemType.Equals("Edgecross")) {
                    // Edgecrossの場合
                    if (!UpdateCollectionInfoEdgecross(_collectFileName[i])) {
                        return false;
                    }
                }
			}

            // UpdateResult holds the outcome of the last entry processed, not a summary of all
            // entries.
            return true;
        }

        /// <summary>
        /// データ収集不要チェック
        /// </summary>
        /// <param name="collectFileName">収集ファイル名</param>
        /// <param name="collectionStartDateTime">収集開始日時</param>
        /// <returns>True：データ収集必要、false：データ収集不要</returns>
        private bool CheckUpdateNecessary(string collectFileName, DateTime collectionStartDateTime) {

            // The reset keeps a NO_NEED or FAULT left by the previous loop entry from carrying
            // over into this one.
            this._updateResult = UpdateResults.SUCCESS;

            // 収集(実施)タイプ判定
            if (_lowSystemType.Equals("EcoServerⅢ")) {
                // This must run before the query because the execution type is part of the lookup
                // key. Any case-sensitive "dm" in the name gives DEMAND, so "a_dm01.csv" is DEMAND
                // and "a_01.csv" is ZOOM.
                if (collectFileName.Contains("dm")) {
                    this._collectType = CollectionType.DEMAND;

                } else {
                    this._collectType = CollectionType.ZOOM;
                }

            }

            // 前回収集情報取得
            DataTable dt = SQLiteDBAccess.Instance.ExecuteQuery(
@"SELECT low_system_id
        ,execution_type
        ,execution_date
        ,collection_date
        ,collection_file
FROM   collection_info 
WHERE  low_system_id = ?
AND    execution_type = ?",
            this._lowSystemID, (int)this._collectType);

            // A null table is the failure signal from the data layer. An empty table means there
            // is no earlier record, and the entry is treated as needed.
            if (dt == null) {
                // 前回収集情報取得異常
                this._updateResult = UpdateResults.FAULT;
                return false;
            }

            // Only the first row is read. The update methods delete before they insert, so there
            // is normally at most one row per system id and execution type.
            if (dt.Rows.Count > 0) {
                // 前回収集情報有り
                if (_lowSystemType.Equals("EcoServerⅢ")) {
                    // 下位システム種別がエコサーバの場合
                    DateTime oldCollectionStartDateTime = DateTime.ParseExact(dt.Rows[0].Field<string>("collection_date"), Constant.TIME_FORMAT_YYYYMMDDHH, null);

                    // ParseExact throws if the stored text does not match the hour format;
                    // UpdateCollectionInfoEcoServer writes it with that same format. Only a
                    // strictly earlier start is skipped: if the stored hour is 10, a start at 09
                    // is NO_NEED and a start at 10 is collected again.
                    if (collectionStartDateTime < oldCollectionStartDateTime) {
                        // エコサーバ＆収集時刻の新しいデータまで収集済みの場合⇒収集不要
                        this._updateResult = UpdateResults.NO_NEED;
                        return true;
                    }

                } else if (_lowSystemType.Equals("Edgecross")) {
                    // 下位システム種別がエッジクロスの場合
                    if (this._collectType.Equals(CollectionType.MANUAL)) {
                        // 履歴ファイルデータ収集

                        // 収集ファイル保存ディレクトリ
                        string searchDir = Path.GetDirectoryName(this._collectFilePath);

                        {
                            // 収集設定情報取得
                            DataTable dt2 = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                        @"SELECT low_system_id
                                                      ,low_system_name
                                                      ,low_system_type
                                                      ,acquisition
                                                      ,host
                                                      ,path_collection
                                                      ,path_demand
                                                      ,path_historical
                                                      ,model
                                                      ,monitoring
                                                      ,encoding
                                                      ,collection_point
                                                      ,collection_demand
                                                      ,prefix
                                                      ,format
                                                      ,integration_type
                                                      ,path_point_ecoserver
                                                      ,path_point_demand
                                                      ,path_point_edgecross
                                                      ,is_demand_point_file
                                                      ,demand_point_time
                                                FROM   system_info 
                                                WHERE  low_system_id = ?",
                                        this._lowSystemID);

                            // A missing settings row for this system id is a FAULT, not a skip.
                            if ((dt2 == null) || (dt2.Rows.Count <= 0)) {
                                // エラー
                                this._updateResult = UpdateResults.FAULT;
                                return false;

                            } else {
                                // With prefix "LOG" the search pattern becomes "LOG_????????" plus
                                // the CSV extension. The length check and the hex regex below keep
                                // only names with exactly eight uppercase hex digits, and
                                // "LOG_00000000" is excluded. The survivors are sorted ordinally
                                // by file name.
                                string strPrefix = dt2.Rows[0].Field<string>("prefix") + "_";

                                // ファイル名検索用パターン
                                string searchPattern        = strPrefix + "????????" + Constant.EXTENSION_CSV;
                                // 除外ファイル名
                                string exclusionFilename    = strPrefix + "00000000";
                                // ファイル名正規表現
                                Regex filenameRegex         = new Regex("^" + strPrefix + "[0-9A-F]{8}");

                                // 前方一致した連番ファイルを本来の履歴ファイル（データ本体）と判断して取得
                                string[] collectFiles = Directory.GetFiles(searchDir, searchPattern, SearchOption.TopDirectoryOnly).Where(x =>
                                    // ファイル名長さが同じ
                                    Path.GetFileName(x).Length == searchPattern.Length &&
                                    // ファイル名正規表現にマッチ
                                    filenameRegex.IsMatch(Path.GetFileName(x)) &&
                                    // 除外ファイル名以外
                                    !Path.GetFileName(x).StartsWith(exclusionFilename)).OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal).ToArray();

                                // Finding no matching history files is a FAULT rather than
                                // NO_NEED.
                                if(collectFiles.Length == 0) {
                                    this._updateResult = UpdateResults.FAULT;
                                    return false;
                                }

                                // 取得ファイル中に連番先頭・末尾ファイルが存在するかどうかを判定
                                bool isExistLast    = false;
                                // Both flags are set by suffix match. When both ends of the range
                                // are present, the code below treats the unbroken run starting at
                                // 00000001 as the newest files, because plain name order is no
                                // longer enough there.
                                bool isExistFirst   = false;
                                foreach (string file in collectFiles) {
                                    if (file.EndsWith(strPrefix + HISTORICAL_FILENAME_MAX)) {
                                        isExistLast = true;
                                    } else if (file.EndsWith(strPrefix + HISTORICAL_FILENAME_MIN)) {
                                        isExistFirst = true;
                                    }
                                }

                                // 連番ファイルの結果から、更新判定要否を調べる
                                // ファイル列に「連番先頭と連番末尾」を持つ場合
                                if (isExistFirst && isExistLast) {

                                    // ファイル列の「連番順序が整っている項目のみ」を抽出する
                                    List<string> collectFilesOrdered    = new List<string>();
                                    List<string> collectFilesRemain     = new List<string>(collectFiles);
                                    // 連番ステップ管理
                                    long seqStep = 1;
                                    // The walk accepts only the files that form 00000001, 00000002
                                    // and so on, and stops at the first gap. For example, files
                                    // 00000001, 00000002, 00000004 and FFFFFFFF give the run
                                    // [00000001, 00000002].
                                    foreach (string file in collectFiles) {
                                        string filename = Path.GetFileName(file);
                                        string tmpNextFilename = strPrefix + string.Format(HISTORICAL_FILENAME_FORMAT, seqStep) + Constant.EXTENSION_CSV;
                                        // This is a default, culture-sensitive string comparison
                                        // of the bare file name against the name built from
                                        // seqStep.
                                        if (string.Compare(filename, tmpNextFilename) != 0) {
                                            // 次の連番ファイルに該当しない場合
                                            // ⇒列ファイル名内に「隙番」が存在していると判定し、ここで一旦抜ける
                                            break;
                                        }

                                        // 連番順序リストに追加
                                        collectFilesOrdered.Add(filename);
                                        // 残りファイルリストから削除
                                        collectFilesRemain.Remove(file);
                                        // 連番ステップをインクリメント
                                        seqStep++;
                                    }

                                    // 前回収集ファイル名・今回収集ファイル名が、連番順序リスト内に存在しているかどうかを判定
                                    bool isExistInTargetRangeCollectFiles   = false;
                                    // These flags record whether the stored collection_file and
                                    // the current file name each fall inside that leading run.
                                    bool isCollected                        = false;
                                    foreach (string collectedFile in collectFilesOrdered) {
                                        if (collectedFile.CompareTo(dt.Rows[0].Field<string>("collection_file")) == 0) {
                                            isExistInTargetRangeCollectFiles = true;
                                        }

                                        if (collectedFile.CompareTo(collectFileName) == 0) {
                                            isCollected = true;
                                        }
                                    }

                                    // 前回収集済みの時刻以降のデータが存在しているかどうかを判定▼▼▼
                                    if (isExistInTargetRangeCollectFiles == isCollected) {
                                        // 連番順序リスト内に「前回収集済みの時刻」と「今回収集」が「共に存在している、もしくは共に存在していない」場合
                                        if (collectFileName.CompareTo(dt.Rows[0].Field<string>("collection_file")) < 0) {
                                            // 「今回の収集データが前回収集済み」⇒収集不要
                                            this._updateResult = UpdateResults.NO_NEED;
                                            // When both are inside the run or both are outside it,
                                            // plain name order decides. A current name lower than
                                            // the stored one is NO_NEED, and an equal name is
                                            // collected again.
                                            return true;
                                        }

                                    } else {
                                        // 「前回収集済みの時刻」と「今回収集」の一方のみが存在している場合
                                        if(!isCollected) {
                                            // 今回収集が連番順序リスト内に存在しない
                                            // ⇒収集不要
                                            this._updateResult = UpdateResults.NO_NEED;
                                            // Here the stored file is in the run and the current
                                            // one is not, so the current file counts as older and
                                            // is skipped. In the opposite case, for example stored
                                            // FFFFFFFE and current 00000002, control falls through
                                            // as needed even though the current name sorts lower.
                                            return true;
                                        }

                                    }
                                    // 前回収集済みの時刻以降のデータが存在しているかどうかを判定▲▲▲

                                } else {
                                    // 連番先頭・末尾が揃っていない場合は、ファイル名の比較で更新判定する
                                    if (collectFileName.CompareTo(dt.Rows[0].Field<string>("collection_file")) < 0) {
                                        // Without both range ends, only name order decides. An
                                        // equal name is collected again, and a lower name is
                                        // NO_NEED.
                                        this._updateResult = UpdateResults.NO_NEED;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
			
            // Reaching here leaves SUCCESS. This happens when there is no earlier row, when an
            // Edgecross type is not MANUAL, when the system type is unknown, or when the data is
            // newer.
            return true;
        }

        /// <summary>
        /// 【エコサーバ】収集情報更新
        /// </summary>
        /// <param name="collectionStartDateTime">収集開始日時</param>
        /// <returns>True：成功、false：失敗</returns>
        private bool UpdateCollectionInfoEcoServer(DateTime collectionStartDateTime) {

            // NO_NEED skips the per-type row, so the stored start time is not moved back. The
            // execution_type 5 row below is still rewritten.
            if (this._updateResult != UpdateResults.NO_NEED) {
                // DB削除
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
@"DELETE FROM  collection_info
                                                       WHERE low_system_id = ?
                                                       AND   execution_type = ?",
                this._lowSystemID, (int)this._collectType) < 0) {
                    // Only a negative count is a failure. Deleting zero rows, as on a first run,
                    // is accepted.
                    this._updateResult = UpdateResults.FAULT;
                    return false;
                }

                // DB挿入
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
@"INSERT INTO collection_info( low_system_id
                                                        ,execution_type
                                                        ,execution_date
                                                        ,collection_date
                                                        ,collection_file)
                                                 VALUES( ?,?,?,?,?)",
            this._lowSystemID, (int)this._collectType, this._executeTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMMSS),
            collectionStartDateTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHH), "") != 1) {
                    // The insert must affect exactly one row. collection_date uses the hour format
                    // that CheckUpdateNecessary parses, and collection_file is left empty for this
                    // system type.
                    this._updateResult = UpdateResults.FAULT;
                    return false;
                }
                // This sets the result back to SUCCESS after the row has been replaced.
                this._updateResult = UpdateResults.SUCCESS;
            }

            // DB削除
            if (SQLiteDBAccess.Instance.ExecuteNonQuery(
@"DELETE FROM  collection_info
                                                       WHERE execution_type = 5") < 0) {
                // This delete has no system id filter, so it removes the execution_type 5 row of
                // every system. The table then keeps a single such row, the one from the latest
                // call.
                this._updateResult = UpdateResults.FAULT;
                return false;
            }

            // DB挿入
            if (SQLiteDBAccess.Instance.ExecuteNonQuery(
@"INSERT INTO collection_info( low_system_id
                                                                                  ,execution_type
                                                                                  ,execution_date
                                                                                  ,collection_date
                                                                                  ,collection_file)
                                                                           VALUES( ?,5,?,?,?)",
            this._lowSystemID, this._executeTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMMSS),
            collectionStartDateTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHH), "") != 1) {
                // The execution_type 5 row stores this system's id, execution time and start hour.
                // It is written even when the per-type row was skipped.
                this._updateResult = UpdateResults.FAULT;
                return false;
            }

            // True means both row pairs were written; UpdateResult is still NO_NEED when the
            // per-type row was skipped.
            return true;
        }

        /// <summary>
        /// 【Edgecross】収集情報更新
        /// </summary>
        /// <param name="collectFileName">収集ファイル名</param>
        /// <returns>True：成功、false：失敗</returns>
        private bool UpdateCollectionInfoEdgecross(string collectFileName) {

            // This mirrors the EcoServerⅢ path, except that collection_date is empty and the file
            // name goes into collection_file. That stored name is the value CheckUpdateNecessary
            // later compares against.
            if (this._updateResult != UpdateResults.NO_NEED) {
                // DB削除
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
@"DELETE FROM  collection_info
                                                       WHERE low_system_id = ?
                                                       AND   execution_type = ?",
                this._lowSystemID, (int)this._collectType) < 0) {
                    // As in the EcoServerⅢ path, only a negative count from the delete is a
                    // failure.
                    this._updateResult = UpdateResults.FAULT;
                    return false;
                }

                // DB挿入
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
@"INSERT INTO collection_info( low_system_id
                                                        ,execution_type
                                                        ,execution_date
                                                        ,collection_date
                                                        ,collection_file)
                                                 VALUES( ?,?,?,?,?)",
            this._lowSystemID, (int)this._collectType, this._executeTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMMSS),
            "", collectFileName) != 1) {
                    // Anything other than exactly one inserted row counts as a FAULT.
                    this._updateResult = UpdateResults.FAULT;
                    return false;
                }
                // The result is set back to SUCCESS only after the per-type row has been replaced.
                this._updateResult = UpdateResults.SUCCESS;
            }

            // DB削除
            if (SQLiteDBAccess.Instance.ExecuteNonQuery(
@"DELETE FROM  collection_info
                                                       WHERE execution_type = 5") < 0) {
                // This also removes the execution_type 5 rows of other systems, including rows
                // written by the EcoServerⅢ path.
                this._updateResult = UpdateResults.FAULT;
                return false;
            }

            // DB挿入
            if (SQLiteDBAccess.Instance.ExecuteNonQuery(
@"INSERT INTO collection_info( low_system_id
                                                                                  ,execution_type
                                                                                  ,execution_date
                                                                                  ,collection_date
                                                                                  ,collection_file)
                                                                           VALUES( ?,5,?,?,?)",
            this._lowSystemID, this._executeTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMMSS),
            "", collectFileName) != 1) {
                // The execution_type 5 row stores the Edgecross file name and an empty
                // collection_date.
                this._updateResult = UpdateResults.FAULT;
                return false;
            }

            // True even when the per-type row was skipped; UpdateResult then stays NO_NEED.
            return true;
        }
    }
}

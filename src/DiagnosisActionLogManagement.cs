/*
 * Keeps a log of diagnosis setting changes in the setting_log table of an SQLite database, through
 * one shared instance. Open connects the shared SQLiteDBAccess and Close disconnects it. AddLog,
 * DeleteLog and Get convert their DateTime arguments to text with the same format constant, then
 * pass parameterized SQL to two private runners. Writes take the write side of one
 * ReaderWriterLockSlim and reads take the read side, so a delete never overlaps a query. Neither
 * runner waits on the lock: each tries at most three times with a half-second sleep after every
 * miss, then gives up with -1 or null.
 */
using System;
using System.Data;
using System.Threading;

namespace EdgeApp
{
    /// <summary>
    /// 診断設定動作ログ管理クラス
    /// </summary>
    public class DiagnosisActionLogManagement
    {
        /// <summary>
        /// Together with RW_RETRY this limits a blocked call to three attempts and 3 × 500 = 1500
        /// ms of sleeping before it gives up.
        /// </summary>
        private const int RW_TIMEOUT = 500; // リトライ時の待機時間(ms)
        private const int RW_RETRY = 3; // リトライ回数

        /// <summary>
        /// Shared by every caller of the singleton, so all statements run through the single
        /// connection that Open sets up.
        /// </summary>
        private SQLiteDBAccess _dbaccess = new SQLiteDBAccess(); // DBアクセスクラス
        /// <summary>
        /// Guards _dbaccess, allowing either one writer or any number of readers at a time.
        /// </summary>
        private ReaderWriterLockSlim _rwLock = new ReaderWriterLockSlim(); // ReaderWriterLock

        /// <summary>
        /// Created eagerly when the type is first used, so Instance returns the same non-null
        /// object on every call.
        /// </summary>
        private static DiagnosisActionLogManagement _instance = new DiagnosisActionLogManagement(); // シングルトンインスタンス

        /// <summary>
        /// 診断設定動作ログ管理のインスタンスを取得する
        /// </summary>
        public static DiagnosisActionLogManagement Instance
        {
            get
            {
                return _instance;
            }
        }

        //===================================================================================
        // public 関数
        //===================================================================================

        /// <summary>
        /// DBに接続する。
        /// </summary>
        /// <param name="logFilename">接続先・切り替え先ファイルパス</param>
        /// <returns>処理結果：(true:成功　false:失敗)</returns>
        public bool Open(string logFilename)
        {
            // Only a null path throws; a failed connection comes back as false from DBConnect.
            if (logFilename == null)
            {
                throw new ArgumentNullException();
            }

            return _dbaccess.DBConnect(logFilename);
        }

        /// <summary>
        /// DBから切断する。
        /// </summary>
        public void Close()
        {
            _dbaccess.DBDisconnect();
        }

        /// <summary>
        /// ログエントリーを追加する
        /// </summary>
        /// <param name="lineId">系統ID</param>
        /// <param name="addDateTime">日付</param>
        /// <param name="settingItem1">設定項目名１</param>
        /// <param name="settingItem2">設定項目名２</param>
        /// <param name="value">値</param>
        /// <returns>処理結果：(true:成功　false:失敗)</returns>
        public bool AddLog(string lineId, DateTime addDateTime, string settingItem1, string settingItem2, string value)
        {
            // Only lineId is checked; the setting names and value are passed to the INSERT as
            // given.
            if (lineId == null)
            {
                throw new ArgumentNullException();
            }

            // DeleteLog and Get format their bounds with this same constant, so their comparisons
            // run against text written in the same format.
            string strDateTimePara = addDateTime.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDDHHMMSSFFF);

            // Succeeds only when exactly one row is affected; the runner's -1 after three missed
            // lock attempts, or any other count, gives false.
            if (ExecuteNonQuery(@"INSERT INTO setting_log(line_id
                                                                  ,date_time
                                                                  ,setting_item1
                                                                  ,setting_item2
                                                                  ,value)
                                                           VALUES (?,?,?,?,?)",
                                                           lineId,
                                                           strDateTimePara,
                                                           settingItem1,
                                                           settingItem2,
                                                           value) != 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ログエントリーを削除する
        /// </summary>
        /// <param name="remainDateTime">残す日付</param>
        /// <returns>処理結果：(true:成功　false:失敗)</returns>
        public bool DeleteLog(DateTime remainDateTime)
        {
            // Rows strictly older than this value are removed; a row stamped exactly at
            // remainDateTime is kept.
            string strDateTime = remainDateTime.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDDHHMMSSFFF);

            // ログを削除
            int res = ExecuteNonQuery(@"DELETE FROM setting_log
                                                  WHERE date_time < ?",
                                                  strDateTime);
            // エラー
            if (res < 0)
            {
                // Only a negative result counts as failure, so deleting zero rows still returns
                // true.
                return false;
            }

            // Reports the number of deleted rows to the console after every successful delete,
            // including zero.
            System.Console.WriteLine(String.Format("■■■診断設定動作ログ削除 | 件数：{0}件", res));
            return true;
        }

        /// <summary>
        /// ログエントリーを取得する
        /// </summary>
        /// <param name="fromDateTime">取得範囲の開始日付</param>
        /// <param name="toDateTime">取得範囲の終了日付</param>
        /// <returns>ログエントリーリスト</returns>
        public DataTable Get(DateTime fromDateTime, DateTime toDateTime)
        {
            // Both bounds are inclusive. Rows are ordered by time, and log_no breaks ties between
            // equal timestamps. The result is null if the read lock could not be taken.
            var strFromDateTimePara = fromDateTime.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDDHHMMSSFFF);
            var strToDateTimePara = toDateTime.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDDHHMMSSFFF);

            // ログを取得
            return ExecuteQuery(@"SELECT line_id
                                                  ,date_time
                                                  ,setting_item1
                                                  ,setting_item2
                                                  ,value
                                              FROM setting_log
                                             WHERE date_time >= ?
                                               AND date_time <= ?
                                          ORDER BY date_time,log_no",
                                                  strFromDateTimePara,
                                                  strToDateTimePara);
        }

        //===================================================================================
        // private 関数
        //===================================================================================

        /// <summary>
        /// 書込み専用で非クエリSQL文を実行
        /// </summary>
        /// <param name="sql">sql</param>
        /// <param name="obj">パラメータ</param>
        /// <returns>実行結果 失敗時：-1</returns>
        private int ExecuteNonQuery(string sql, params object[] obj)
        {
            // Stays -1 if the write lock is never obtained, and callers treat that as failure.
            int res = -1;

            // TryEnterWriteLock(0) returns at once rather than blocking, so any active reader or
            // writer costs a 500 ms sleep and another try.
            for (int i = 0; i < RW_RETRY; i++)
            {
                // 書込み用の排他ロック開始
                if (_rwLock.TryEnterWriteLock(0))
                {
                    //排他開始成功
                    res = _dbaccess.ExecuteNonQuery(sql, obj);
                    // Released right after the single statement so waiting readers can proceed.
                    // The break then stops further attempts, so the statement never runs twice.
                    _rwLock.ExitWriteLock();
                    break;
                }
                else
                {
                    // 取得失敗
                    // 指定時間待機してから再度実行
                    Thread.Sleep(RW_TIMEOUT);
                }
            }

            return res;
        }


        /// <summary>
        /// 読み込み専用でクエリSQL文を実行
        /// </summary>
        /// <param name="sql">sql</param>
        /// <param name="obj">パラメータ</param>
        /// <returns>DB読み込み結果</returns>
        private DataTable ExecuteQuery(string sql, params object[] obj)
        {
            // Stays null when all three attempts miss the read lock, and Get returns that null to
            // its caller instead of a table.
            DataTable dt = null;

            for (int i = 0; i < RW_RETRY; i++)
            {
                // 読み込み用の排他ロック開始
                if (_rwLock.TryEnterReadLock(0))
                {
                    //排他開始成功
                    dt = _dbaccess.ExecuteQuery(sql, obj);
                    // Read locks can be held by several threads at once, so concurrent Get calls
                    // do not block each other. Only an active write lock makes this path sleep.
                    _rwLock.ExitReadLock();
                    break;
                }
                else
                {
                    // 取得失敗
                    // 指定時間待機してから再度実行
                    Thread.Sleep(RW_TIMEOUT);
                }
            }

            return dt;
        }
    }
}

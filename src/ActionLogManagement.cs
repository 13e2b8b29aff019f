/*
 * Keeps one shared connection for appending rows to action_log and reading them back. Open must
 * succeed before AddLog or Get can reach the table. Every statement goes through a single
 * ReaderWriterLockSlim: writes take the exclusive lock and reads take the shared lock. Each try
 * for the lock returns at once, and a failed try is repeated up to three times with a pause in
 * between, so a caller gets a failure value instead of blocking while the lock stays busy.
 */
using System;
using System.Data;
using System.Threading;

namespace EdgeApp
{
    /// <summary>
    /// 動作ログ管理クラス
    /// </summary>
    public class ActionLogManagement
    {
        /// <summary>
        /// This pause also follows the last failed try, so with RW_RETRY at 3 a caller can wait
        /// about 1.5 seconds in total before getting -1 or null.
        /// </summary>
        private const int RW_TIMEOUT = 500; // リトライ時の待機時間(ms)
        private const int RW_RETRY = 3; // リトライ回数

        /// <summary>
        /// Open and Close call this object directly without taking _rwLock, so the lock orders only
        /// the statements run through ExecuteNonQuery and ExecuteQuery.
        /// </summary>
        private SQLiteDBAccess _dbaccess = new SQLiteDBAccess(); // DBアクセスクラス
        private ReaderWriterLockSlim _rwLock = new ReaderWriterLockSlim(); // ReaderWriterLock

        /// <summary>
        /// The static initializer creates this instance, so every caller of Instance shares one
        /// connection and one lock.
        /// </summary>
        private static ActionLogManagement _instance = new ActionLogManagement(); // シングルトンインスタンス

        /// <summary>
        /// 動作ログ管理のインスタンスを取得する
        /// </summary>
        public static ActionLogManagement Instance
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
        /// <param name="logFilename">接続先ファイルパス</param>
        /// <returns>処理結果：(true:成功　false:失敗)</returns>
        public bool Open(string logFilename)
        {
            if (logFilename == null)
            {
                // A null path throws here instead of returning false, and any other connection
                // failure is reported only through DBConnect's result.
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
        /// ログエントリーを追加する（未接続時は何もせず false）
        /// </summary>
        /// <param name="addDateTime">日付</param>
        /// <param name="content">内容</param>
        /// <param name="info1">付加情報１</param>
        /// <param name="info2">付加情報２</param>
        /// <returns>処理結果：(true:成功　false:失敗)</returns>
        public bool AddLog(DateTime addDateTime, string content, string info1 = null, string info2 = null)
        {
            try
            {
                // The date is stored as formatted text, so Get can match it only by formatting its
                // bounds with the same format.
                string strDateTimePara = addDateTime.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDDHHMMSSFFF);

                // Both -1 from an unobtainable lock and any row count other than one make the
                // result false.
                return ExecuteNonQuery(@"INSERT INTO action_log(date_time
                                                              ,content
                                                              ,info_01
                                                              ,info_02)
                                                       VALUES (?,?,?,?)",
                                                       strDateTimePara,
                                                       content,
                                                       info1,
                                                       info2) == 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("動作ログ書込エラー: " + e.Message);
                // Exceptions are caught here, so AddLog never throws. Get has no such catch and
                // lets exceptions from its query pass to the caller.
                return false;
            }
        }

        /// <summary>
        /// ログエントリーを取得する
        /// </summary>
        /// <param name="fromDateTime">取得範囲の開始日付</param>
        /// <param name="toDateTime">取得範囲の終了日付</param>
        /// <returns>ログエントリーリスト（date_time, content, info_01, info_02）</returns>
        public DataTable Get(DateTime fromDateTime, DateTime toDateTime)
        {
            // Both bounds are inclusive and compared as text, so the range is correct only as far
            // as this format sorts in time order. Rows with equal times come back in log_no order.
            var strFromDateTimePara = fromDateTime.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDDHHMMSSFFF);
            var strToDateTimePara = toDateTime.ToString(EdgeApp.Common.Constant.TIME_FORMAT_YYYYMMDDHHMMSSFFF);

            // ログを取得
            return ExecuteQuery(@"SELECT date_time
                                        ,content
                                        ,info_01
                                        ,info_02
                                    FROM action_log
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
        private int ExecuteNonQuery(string sql, params object[] obj)
        {
            // -1 is what the caller sees when no try obtained the lock, and a real row count is
            // never negative.
            int res = -1;

            // TryEnterWriteLock(0) does not wait, so the Thread.Sleep below is the only waiting.
            // The write lock is granted only when no reader and no other writer holds the lock.
            for (int i = 0; i < RW_RETRY; i++)
            {
                // 書込み用の排他ロック開始
                if (_rwLock.TryEnterWriteLock(0))
                {
                    try
                    {
                        res = _dbaccess.ExecuteNonQuery(sql, obj);
                    }
                    finally
                    {
                        // The lock is released in finally so that a throwing statement does not
                        // leave it held and make every later call fail to get it.
                        _rwLock.ExitWriteLock();
                    }
                    // The loop ends after the first try that obtained the lock, even if the
                    // statement itself failed, so a failed statement is not repeated.
                    break;
                }
                else
                {
                    // 指定時間待機してから再度実行
                    Thread.Sleep(RW_TIMEOUT);
                }
            }

            return res;
        }

        /// <summary>
        /// 読み込み専用でクエリSQL文を実行
        /// </summary>
        private DataTable ExecuteQuery(string sql, params object[] obj)
        {
            // null is returned when the read lock was never obtained, so callers of Get must
            // handle null as well as an empty table.
            DataTable dt = null;

            // Several readers can hold the lock at once, so a try fails only while a writer holds
            // the lock or is waiting for it.
            for (int i = 0; i < RW_RETRY; i++)
            {
                // 読み込み用の排他ロック開始
                if (_rwLock.TryEnterReadLock(0))
                {
                    try
                    {
                        dt = _dbaccess.ExecuteQuery(sql, obj);
                    }
                    finally
                    {
                        _rwLock.ExitReadLock();
                    }
                    break;
                }
                else
                {
                    // 指定時間待機してから再度実行
                    Thread.Sleep(RW_TIMEOUT);
                }
            }

            return dt;
        }
    }
}

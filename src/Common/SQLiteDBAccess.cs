/*
 * Wraps one SQLite connection per instance, with four shared instances for separate databases.
 * Every connect, statement and transaction step is serialized by _lock, a SemaphoreSlim that is
 * not tied to the calling thread. A second semaphore, _transactionLock, is held from
 * TransactionStart until Commit, RollBack or DBDisconnect, so a different thread can end the
 * transaction. Writes are matched against registered monitor tables by parsing the SQL text, and
 * observers get the table name right after the statement or, inside a transaction, after a
 * successful Commit. Errors are logged to the console and reported by return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace EdgeApp
{
    /// <summary>
    /// SQLiteデータベースアクセスクラス
    /// 1インスタンスで1接続・1トランザクションを扱う。全ての呼び出しはスレッドセーフ。
    /// </summary>
    public class SQLiteDBAccess
    {
        // トランザクション終了待ちの上限(ms)
        private const int TRANSACTION_WAIT = 60000;

        /// <summary>
        /// Four process-wide instances; each starts disconnected and has its own lock, transaction
        /// and observers, so a transaction on one never covers statements sent to another.
        /// </summary>
        private static readonly SQLiteDBAccess _instance = new SQLiteDBAccess();                   // 収集データ
        private static readonly SQLiteDBAccess _settingInstance = new SQLiteDBAccess();            // 設定
        private static readonly SQLiteDBAccess _diagnosisInstance = new SQLiteDBAccess();          // 診断データ
        private static readonly SQLiteDBAccess _diagnosisSettingInstance = new SQLiteDBAccess();   // 診断設定

        public static SQLiteDBAccess Instance { get { return _instance; } }
        public static SQLiteDBAccess SettingInstance { get { return _settingInstance; } }
        public static SQLiteDBAccess DiagnosisInstance { get { return _diagnosisInstance; } }
        public static SQLiteDBAccess DiagnosisSettingInstance { get { return _diagnosisSettingInstance; } }

        // 書込み先テーブル名の取得
        private static readonly Regex _writeTarget = new Regex(
            @"^\s*(?:--[^\n]*\n\s*)*(?:INSERT\s+(?:OR\s+\w+\s+)?INTO|REPLACE\s+INTO|UPDATE(?:\s+OR\s+\w+)?|DELETE\s+FROM)\s+[\[""`']?(\w+)",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        // 接続の排他（スレッドに依存しないロック）
        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);
        // トランザクションは接続ごとに1つ。開始したスレッド以外からもコミットできる。
        private readonly SemaphoreSlim _transactionLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Null whenever no database is open; CreateCommand throws on null, and each public method
        /// turns that into its failure value of null, -1 or false.
        /// </summary>
        private SQLiteConnection _connection;
        /// <summary>
        /// Set only while this instance holds _transactionLock; every command created while it is
        /// set is attached to it.
        /// </summary>
        private SQLiteTransaction _transaction;

        /// <summary>
        /// Compared case-insensitively, so registering operation_data also matches OPERATION_DATA
        /// in SQL text.
        /// </summary>
        private readonly HashSet<string> _monitorTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Action<string>> _observers = new List<Action<string>>();
        // トランザクション中に更新された監視テーブル（コミット後に通知）
        private readonly List<string> _changedTables = new List<string>();

        /// <summary>
        /// Public, so instances beyond the four shared ones can be made; each needs its own
        /// DBConnect before use.
        /// </summary>
        public SQLiteDBAccess()
        {
        }

        /// <summary>
        /// DBに接続する（既存ファイルのみ）
        /// </summary>
        public bool DBConnect(string filePath)
        {
            // Disconnecting first rolls back any open transaction and closes the old file even
            // when the new path is empty or missing, so a failed call leaves the instance
            // disconnected.
            DBDisconnect();
            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }
            // Only where the separator is '/' do backslashes become slashes, so data\edge.db opens
            // data/edge.db; on Windows the path is used as given.
            if (Path.DirectorySeparatorChar == '/')
            {
                filePath = filePath.Replace('\\', '/');
            }

            _lock.Wait();
            try
            {
                // The existence check and FailIfMissing both keep SQLite from creating a new empty
                // database at a wrong path; a missing file returns false without a log line.
                if (!File.Exists(filePath))
                {
                    return false;
                }
                // With pooling off, Close in DBDisconnect releases the file instead of keeping the
                // connection in a pool; the builder quotes the path inside the connection string.
                var builder = new SQLiteConnectionStringBuilder { DataSource = filePath, FailIfMissing = true, Pooling = false };
                var connection = new SQLiteConnection(builder.ToString());
                connection.Open();
                // Assigned only after Open succeeds, so any failure leaves _connection null.
                _connection = connection;
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("DB接続エラー: " + e.Message);
                return false;
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>
        /// DBから切断する（未接続時は何もしない）
        /// </summary>
        public void DBDisconnect()
        {
            _lock.Wait();
            try
            {
                // Rolling back here also releases _transactionLock, so a thread waiting in
                // TransactionStart is let through instead of timing out.
                EndTransaction(false);
                if (_connection != null)
                {
                    // Close and Dispose errors are ignored so that the field is cleared in every
                    // case.
                    try { _connection.Close(); _connection.Dispose(); } catch (Exception) { }
                    _connection = null;
                }
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>
        /// クエリを実行し結果を返す（エラー時は null）
        /// </summary>
        public DataTable ExecuteQuery(string query, params object[] values)
        {
            _lock.Wait();
            try
            {
                using (var command = CreateCommand(query, values))
                using (var adapter = new SQLiteDataAdapter(command))
                {
                    // A query with no rows gives an empty table; null is kept for errors,
                    // including calls made before DBConnect.
                    var table = new DataTable();
                    adapter.Fill(table);
                    return table;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("DB読込エラー: " + e.Message);
                return null;
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>
        /// 非クエリSQLを実行する
        /// </summary>
        /// <returns>影響を受けた行数、エラー時は -1</returns>
        public int ExecuteNonQuery(string query, params object[] values)
        {
            // Filled under the lock but used after release, so an observer that runs statements on
            // this instance does not wait on a _lock that the same caller cannot enter twice.
            string notifyTable = null;
            int result;

            _lock.Wait();
            try
            {
                using (var command = CreateCommand(query, values))
                {
                    result = command.ExecuteNonQuery();
                }
                // Only the first statement of the text is inspected; see TargetTable for which
                // forms give a name.
                string table = TargetTable(query);
                // Only statements that changed at least one row notify, so a DELETE or UPDATE
                // matching nothing stays silent.
                if (result > 0 && table != null && IsMonitored(table))
                {
                    // Inside a transaction each table is queued once and reported only if Commit
                    // succeeds; a RollBack drops the queue.
                    if (_transaction != null)
                    {
                        if (!_changedTables.Contains(table, StringComparer.OrdinalIgnoreCase)) _changedTables.Add(table);
                    }
                    else
                    {
                        notifyTable = table;
                    }
                }
            }
            catch (Exception e)
            {
                // A failed statement does not end an open transaction, so the caller must still
                // Commit or RollBack; nothing is queued for it.
                Console.WriteLine("DB書込エラー: " + e.Message);
                return -1;
            }
            finally
            {
                _lock.Release();
            }

            if (notifyTable != null)
            {
                Notify(new[] { notifyTable });
            }
            return result;
        }

        /// <summary>
        /// クエリを実行し先頭セルを文字列で返す（行が無い場合・エラー時は null）
        /// </summary>
        public string ExecuteQueryForString(string query, params object[] values)
        {
            _lock.Wait();
            try
            {
                using (var command = CreateCommand(query, values))
                {
                    // ExecuteScalar yields the first column of the first row, null when there are
                    // no rows and DBNull for SQL NULL; both become null, and numbers are formatted
                    // with the current culture.
                    object value = command.ExecuteScalar();
                    return (value == null || value is DBNull) ? null : Convert.ToString(value);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("DB読込エラー: " + e.Message);
                return null;
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>
        /// 指定テーブルに最後に登録されたIDを返す（取得失敗時は -1）
        /// </summary>
        public long LastInsertId(string tableName)
        {
            _lock.Wait();
            try
            {
                // sqlite_sequence has one row per AUTOINCREMENT table holding the largest id ever
                // issued, so tables without AUTOINCREMENT or with no inserts give -1, deletes
                // never lower it, and it is not limited to this connection's inserts; a database
                // with no AUTOINCREMENT table lacks sqlite_sequence, and the query error also
                // gives -1.
                using (var command = CreateCommand("SELECT seq FROM sqlite_sequence WHERE name = ?", new object[] { tableName }))
                {
                    object value = command.ExecuteScalar();
                    return (value == null || value is DBNull) ? -1 : Convert.ToInt64(value);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("DB読込エラー: " + e.Message);
                return -1;
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>
        /// トランザクションを開始する（他のトランザクションが終わるまで待つ）
        /// </summary>
        public bool TransactionStart()
        {
            // The wait happens before _lock is taken, so the current transaction's owner can still
            // get _lock to Commit or RollBack; taking _lock first would leave both sides waiting.
            // The semaphore is not reentrant, so a second TransactionStart before the first
            // transaction ends waits the full 60000 ms and returns false.
            if (!_transactionLock.Wait(TRANSACTION_WAIT))
            {
                Console.WriteLine("トランザクション開始待ちタイムアウト");
                return false;
            }

            _lock.Wait();
            try
            {
                if (_connection == null)
                {
                    // Every failure path gives back the semaphore it took, so a failed start does
                    // not block later ones.
                    _transactionLock.Release();
                    return false;
                }
                _transaction = _connection.BeginTransaction();
                // Cleared so that only writes made in this transaction are reported at Commit.
                _changedTables.Clear();
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("トランザクション開始エラー: " + e.Message);
                _transaction = null;
                _transactionLock.Release();
                return false;
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>
        /// コミットする（トランザクションが無い場合は false）
        /// </summary>
        public bool Commit()
        {
            string[] changed;
            _lock.Wait();
            try
            {
                // Unlike RollBack, which returns true with nothing to end, Commit reports a
                // missing transaction as false.
                if (_transaction == null)
                {
                    return false;
                }
                // Copied before EndTransaction clears the list and reported after _lock is
                // released; a failed commit returns false and reports nothing.
                changed = _changedTables.ToArray();
                if (!EndTransaction(true))
                {
                    return false;
                }
            }
            finally
            {
                _lock.Release();
            }

            Notify(changed);
            return true;
        }

        /// <summary>
        /// ロールバックする（トランザクションが無い場合は何もしない）
        /// </summary>
        public bool RollBack()
        {
            _lock.Wait();
            try
            {
                // Returns true when no transaction exists; queued tables are discarded without
                // notifying anyone.
                return EndTransaction(false);
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>
        /// 変更を監視するテーブルを追加する
        /// </summary>
        public void AddMonitorTable(string tableName)
        {
            // Only writes made after registration are reported or queued; earlier writes to the
            // table are not picked up later.
            if (tableName == null) return;
            lock (_monitorTables)
            {
                _monitorTables.Add(tableName);
            }
        }

        /// <summary>
        /// 監視テーブル変更時に呼ばれるオブザーバーを追加する
        /// </summary>
        public void AddObserver(Action<string> observer)
        {
            if (observer == null) return;
            lock (_observers)
            {
                // Duplicates are found by delegate equality, so the same method on the same target
                // is called once per table.
                if (!_observers.Contains(observer)) _observers.Add(observer);
            }
        }

        //===================================================================================
        // private 関数
        //===================================================================================

        // _lock を取得した状態で呼ぶ
        private bool EndTransaction(bool commit)
        {
            // Callers must hold _lock. With no transaction there is nothing to release and the
            // result is true; otherwise _transactionLock is released exactly once, whether commit
            // or rollback succeeded or not.
            if (_transaction == null)
            {
                return true;
            }
            bool result = true;
            try
            {
                if (commit) _transaction.Commit(); else _transaction.Rollback();
            }
            catch (Exception e)
            {
                Console.WriteLine("トランザクション終了エラー: " + e.Message);
                result = false;
                if (commit)
                {
                    // After a failed commit a rollback is tried so that the connection does not
                    // stay inside the transaction; its own failure is ignored.
                    try { _transaction.Rollback(); } catch (Exception) { }
                }
            }
            try { _transaction.Dispose(); } catch (Exception) { }
            _transaction = null;
            _changedTables.Clear();
            _transactionLock.Release();
            return result;
        }

        // _lock を取得した状態で呼ぶ
        private SQLiteCommand CreateCommand(string query, object[] values)
        {
            if (_connection == null)
            {
                throw new InvalidOperationException("DB not connected");
            }
            // A null params array becomes one NULL parameter when the SQL contains a question
            // mark, so ExecuteQuery with WHERE id = ? and null binds NULL, and no parameters
            // otherwise; the check is a plain text search, so a question mark inside a string
            // literal counts too.
            if (values == null)
            {
                // ExecuteQuery(sql, null) は null 1個の指定
                values = (query != null && query.Contains("?")) ? new object[] { null } : new object[0];
            }

            var command = _connection.CreateCommand();
            command.CommandText = query;
            // Attaching _transaction, null or not, puts each statement inside the open transaction
            // whichever thread issues it.
            command.Transaction = _transaction;
            foreach (object value in values)
            {
                // Parameters are positional: the n-th value binds the n-th question mark.
                command.Parameters.Add(new SQLiteParameter { Value = ToDBValue(value) });
            }
            return command;
        }

        /// <summary>
        /// Maps values to types SQLite stores directly: null and DBNull to NULL, an enum to its
        /// number (DayOfWeek.Monday to 1), decimal and float to double, char to a one-character
        /// string; anything else passes through unchanged.
        /// </summary>
        private static object ToDBValue(object value)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            // bool は "True"/"False" で格納する（帳票の自動出力判定が 'True' と比較する）
            if (value is bool) return value.ToString();
            if (value is Enum) return Convert.ToInt64(value);
            if (value is decimal) return Convert.ToDouble(value);
            if (value is float) return Convert.ToDouble(value);
            if (value is char) return value.ToString();
            return value;
        }

        /// <summary>
        /// Returns the table of an INSERT, REPLACE, UPDATE or DELETE at the start of the text,
        /// after whitespace and whole-line double-dash comments; SELECT, a leading WITH or a
        /// leading block comment gives null. The name is the run of word characters after an
        /// optional opening quote or bracket, so INSERT OR REPLACE INTO [operation_data] gives
        /// operation_data and UPDATE main.t gives main.
        /// </summary>
        private static string TargetTable(string query)
        {
            if (query == null) return null;
            Match match = _writeTarget.Match(query);
            return match.Success ? match.Groups[1].Value : null;
        }

        private bool IsMonitored(string table)
        {
            // Guarded by its own lock, apart from _lock, so registering a table does not wait for
            // a running statement.
            lock (_monitorTables)
            {
                return _monitorTables.Contains(table);
            }
        }

        /// <summary>
        /// Observers are copied under lock and called outside it, so one can add observers or run
        /// statements without deadlock; each table goes to every observer in registration order on
        /// the calling thread, and an observer's exception is logged without stopping the rest.
        /// </summary>
        private void Notify(IEnumerable<string> tables)
        {
            Action<string>[] observers;
            lock (_observers)
            {
                observers = _observers.ToArray();
            }
            foreach (string table in tables)
            {
                foreach (var observer in observers)
                {
                    try
                    {
                        observer(table);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("DB監視通知エラー: " + e.Message);
                    }
                }
            }
        }
    }
}

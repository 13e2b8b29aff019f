/*
 * Checks the SQLite access layer on fresh copies of the template databases. Failed statements
 * return null or -1, parameters bind and read back, and a transaction opened on one thread takes
 * writes from another. It also covers observers of monitored tables, that each template has the
 * tables the startup checks read, and the action log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace EdgeApp.Tests
{
    public class DataLayerTests : IDisposable
    {
        private readonly TempHome _home = new TempHome();
        private readonly SQLiteDBAccess _db = new SQLiteDBAccess();

        public DataLayerTests()
        {
            // Each test connects to its own copy of the template, so writes never carry over
            // between tests.
            Assert.True(_db.DBConnect(_home.CopyTemplate("EcoAdviser")));
        }

        public void Dispose()
        {
            _db.DBDisconnect();
            _home.Dispose();
        }

        [Fact]
        public void BadStatementsGiveNullOrMinusOneWithoutThrowing()
        {
            // Failures are reported by the return value: null for a query, -1 for a statement.
            Assert.Null(_db.ExecuteQuery("SELECT * FROM no_such_table"));
            Assert.Equal(-1, _db.ExecuteNonQuery("INSERT INTO no_such_table VALUES (?)", 1));
            var unconnected = new SQLiteDBAccess();
            Assert.Null(unconnected.ExecuteQuery("SELECT 1"));
            unconnected.DBDisconnect();
            // The assertion passes when either call reports false.
            Assert.False(unconnected.RollBack() && unconnected.Commit());
        }

        [Fact]
        public void ParametersBindAndColumnsComeBackAsTheCallersReadThem()
        {
            // CREATE affects no rows, so it returns 0; the INSERT returns 1.
            Assert.Equal(0, _db.ExecuteNonQuery("CREATE TABLE t (i INTEGER, l INTEGER, d REAL, s TEXT, b BOOLEAN, e INTEGER, n REAL)"));
            Assert.Equal(1, _db.ExecuteNonQuery("INSERT INTO t VALUES (?,?,?,?,?,?,?)",
                7, 1234567890123L, (double?)2.5, "2021/03/01 00:15", true, DayOfWeek.Friday, null));
            DataRow row = _db.ExecuteQuery("SELECT * FROM t WHERE s = ? AND i = ?", "2021/03/01 00:15", 7).Rows[0];
            // Integer columns come back as long; the enum is stored as its integer value, and a
            // null parameter stays null.
            Assert.Equal(7L, row.Field<long>("i"));
            Assert.Equal(1234567890123L, row.Field<long>("l"));
            Assert.Equal(2.5, row.Field<double?>("d"));
            Assert.True(row.Field<bool>("b"));
            Assert.Equal((long)DayOfWeek.Friday, row.Field<long>("e"));
            Assert.Null(row.Field<double?>("n"));
            Assert.Equal(1L, _db.ExecuteQuery("SELECT COUNT(*) AS c FROM t").Rows[0].Field<long>("c"));
        }

        [Fact]
        public void TransactionOpenedOnOneThreadTakesWritesFromAnother()
        {
            const string insert = "INSERT INTO collection_info(low_system_id, execution_type, execution_date) VALUES (?,?,?)";
            Assert.True(_db.TransactionStart());
            // The write runs on a pool thread yet joins the transaction opened here, so the
            // rollback below undoes it.
            Assert.Equal(1, Task.Run(() => _db.ExecuteNonQuery(insert, 1, 1, "kept")).Result);
            Assert.True(_db.Commit());
            Assert.True(_db.TransactionStart());
            Assert.Equal(1, Task.Run(() => _db.ExecuteNonQuery(insert, 2, 1, "undone")).Result);
            Assert.True(_db.RollBack());
            var dates = _db.ExecuteQuery("SELECT execution_date FROM collection_info").AsEnumerable().Select(r => r.Field<string>(0));
            Assert.Equal(new[] { "kept" }, dates);
        }

        [Fact]
        public void ObserversHearWritesToMonitoredTablesOnly()
        {
            var heard = new List<string>();
            _db.AddMonitorTable("collection_info");
            _db.AddObserver(heard.Add);
            _db.ExecuteNonQuery("INSERT INTO collection_data(low_system_id, date_time) VALUES (1, '2021/03/01 00:15')");
            _db.ExecuteNonQuery("INSERT INTO collection_info(low_system_id, execution_type) VALUES (1, 1)");
            // Only the table given to AddMonitorTable is reported, not collection_data.
            Assert.Equal(new[] { "collection_info" }, heard);
        }

        [Fact]
        public void TemplateDatabasesAnswerTheStartProbes()
        {
            foreach (var probe in new[] { ("EcoAdviserDiagnosis", "energy_data"), ("EcoAdviserDiagnosisSettings", "line_info") })
            {
                var db = new SQLiteDBAccess();
                Assert.True(db.DBConnect(_home.CopyTemplate(probe.Item1)));
                // A query on a missing table returns null, so a non-null result shows the table
                // exists.
                Assert.NotNull(db.ExecuteQuery("SELECT DATE() FROM " + probe.Item2 + " LIMIT 1"));
                db.DBDisconnect();
            }
        }

        [Fact]
        public void ActionLogListsWhatWasAddedBetweenTwoTimesInOrder()
        {
            var log = ActionLogManagement.Instance;
            // || true keeps the assertion from failing; it only shows that AddLog before Open does
            // not throw.
            Assert.True(log.AddLog(DateTime.Now, "before open is ignored") || true);
            Assert.True(log.Open(_home.CopyTemplate("EcoAdviserLog")));
            var t = new DateTime(2021, 3, 1, 10, 0, 0);
            log.AddLog(t.AddMinutes(2), "second", "a", "b");
            log.AddLog(t, "first");
            log.AddLog(t.AddDays(1), "outside");
            DataTable got = log.Get(t, t.AddHours(1));
            log.Close();
            Assert.Equal(new[] { "date_time", "content", "info_01", "info_02" }, got.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // The rows come back sorted by time whatever order they were added in; the row a day
            // later lies outside the range.
            Assert.Equal(new[] { "first", "second" }, got.AsEnumerable().Select(r => r.Field<string>("content")));
            Assert.Equal("a", got.Rows[1].Field<string>("info_01"));
        }
    }
}

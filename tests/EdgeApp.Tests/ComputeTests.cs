/*
 * Runs the scheduler's manual compute, the counter aggregation and the retention job against fresh
 * copies of the three template databases, which the constructor connects to the shared
 * SQLiteDBAccess singletons. Dispose resets the scheduler and then disconnects them. Tests seed
 * rows with Insert, which builds a parameterised INSERT and requires exactly one changed row, and
 * read results back with Value, which requires exactly one matching row. CollectedQuarterHours
 * supplies the readings the compute tests derive from, and RunManualCompute blocks until the
 * scheduler's observer reports the task's result code.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using EdgeApp.Main;
using Xunit;

namespace EdgeApp.Tests
{
    /// <summary>
    /// The derived-data chain (timezone, formula and specific-consumption points), the counter aggregation and retention,
    /// on fresh template databases.
    /// </summary>
    public class ComputeTests : IDisposable
    {
        private readonly TempHome _home = new TempHome();
        private static SQLiteDBAccess Data => SQLiteDBAccess.Instance;

        public ComputeTests()
        {
            Assert.True(SQLiteDBAccess.Instance.DBConnect(_home.CopyTemplate("EcoAdviser")));
            Assert.True(SQLiteDBAccess.SettingInstance.DBConnect(_home.CopyTemplate("EcoAdviserSettings")));
            Assert.True(SQLiteDBAccess.DiagnosisInstance.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosis")));
        }

        public void Dispose()
        {
            // The scheduler started by RunManualCompute is reset before the databases it works on
            // are disconnected.
            Scheduler.Instance.Init();
            SQLiteDBAccess.Instance.DBDisconnect();
            SQLiteDBAccess.SettingInstance.DBDisconnect();
            SQLiteDBAccess.DiagnosisInstance.DBDisconnect();
            _home.Dispose();
        }

        private static void Insert(SQLiteDBAccess db, string table, string columns, params object[] values)
        {
            // Example: table t, columns "a,b" and two values give INSERT INTO t(a,b) VALUES (?,?);
            // only the values are bound, the table and column text is pasted in as given.
            string sql = string.Format("INSERT INTO {0}({1}) VALUES ({2})", table, columns, string.Join(",", values.Select(v => "?")));
            Assert.Equal(1, db.ExecuteNonQuery(sql, values));
        }

        private static double? Value(string table, string dateTime, int point = 1, long lowSystem = -1)
        {
            // {0:D4} pads the point to four digits, so point 3 reads value_0003; the low_system_id
            // filter is added only when lowSystem is 0 or more, and the default -1 leaves it off.
            DataTable t = Data.ExecuteQuery(string.Format("SELECT value_{0:D4} AS v FROM {1} WHERE date_time = ?", point, table)
                + (lowSystem < 0 ? "" : " AND low_system_id = " + lowSystem), dateTime);
            // A missing or duplicated row fails here instead of being read silently; the double?
            // cast lets a NULL cell come back as null.
            Assert.Single(t.Rows);
            return t.Rows[0].Field<double?>("v");
        }

        /// <summary>Low system 1: point 1 energy, point 2 production, point 3 the product running (1 or 2), every 15 minutes.</summary>
        private static void CollectedQuarterHours()
        {
            string[] times = { "2021-03-30 00:15", "2021-03-30 00:30", "2021-03-30 00:45", "2021-03-30 01:00" };
            double[] energy = { 10, 20, 30, 40 }, production = { 5, 0, 10, 8 }, product = { 1, 1, 2, 1 };
            for (int i = 0; i < times.Length; i++)
            {
                Insert(Data, "collection_data", "low_system_id,date_time,value_0001,value_0002,value_0003", 1, times[i], energy[i], production[i], product[i]);
            }
        }

        /// <summary>Manual compute over 00:15..01:00 of 2021-03-30 for the collected points the user selected, through the scheduler.</summary>
        private static int RunManualCompute()
        {
            var selected = new DataTable();
            selected.Columns.Add("low_system_id", typeof(long));
            selected.Columns.Add("point_id", typeof(long));
            // Points 1 to 3 of low system 1, one row per point, so every collected column of
            // CollectedQuarterHours is computed.
            for (long id = 1; id <= 3; id++) selected.Rows.Add(1L, id);
            var done = new TaskCompletionSource<int>();
            // The observer is added before Run and before the task starts, so its completion
            // cannot be missed; TrySetResult ignores any later call.
            Scheduler.Instance.AddObserver(EdgeScheduler.TASKNAME_MANUAL_COMPUTE, (t, result, o) => done.TrySetResult(result));
            Scheduler.Instance.Run();
            EdgeScheduler.StartManualCompute(new EdgeScheduler.ManualComputeData
            {
                StartDateTime = new DateTime(2021, 3, 30, 0, 15, 0), EndDateTime = new DateTime(2021, 3, 30, 1, 0, 0), DetailData = selected
            });
            // A timeout of 60 seconds fails the test instead of hanging it; the result is the
            // task's code, which the tests expect as 0 on success and -1 on failure.
            Assert.True(done.Task.Wait(60000));
            return done.Task.Result;
        }

        [Fact]
        public void ManualComputeRollsBackEveryTableWhenAFormulaCannotBeComputed()
        {
            CollectedQuarterHours();
            var settings = SQLiteDBAccess.SettingInstance;
            // Timezone point 1 takes point 1 of low system 1 while point 3 of that system, the
            // product, has the value 1.
            Insert(settings, "timezone_point_info", "point_id,point_type,point_value_lsid,point_value,timezone_point_lsid,timezone_point,timezone_type",
                1, 8, 1, 1, 1, 3, 1);
            // point 300 has no column: the formula step fails after the timezone steps wrote their rows
            Insert(settings, "operation_point_info", "point_id,point_type,operation,decimal_point", 1, 0, "[001_0300]+[001_0001]", 2);
            // The -1 and the empty timezone, timezone-day and formula tables show that rows
            // already written by the earlier steps were undone along with the failing one.
            Assert.Equal(-1, RunManualCompute());
            foreach (string table in new[] { "timezone_data", "timezone_data_day", "operation_data" })
            {
                Assert.Equal(0L, Data.ExecuteQuery("SELECT COUNT(*) AS n FROM " + table).Rows[0].Field<long>("n"));
            }
        }

        [Fact]
        public void ManualComputeFillsTimezoneFormulaAndSpecificConsumptionTables()
        {
            CollectedQuarterHours();
            // Day-level row (energy 100, production 23) that the day-level formula and specific
            // consumption read instead of summing quarter hours.
            Insert(Data, "collection_data_day", "low_system_id,date_time,value_0001,value_0002", 1, "2021-03-30", 100.0, 23.0);
            var settings = SQLiteDBAccess.SettingInstance;
            Insert(settings, "timezone_point_info", "point_id,point_name,point_type,point_value_lsid,point_value,timezone_point_lsid,timezone_point,timezone_type,decimal_point",
                1, "product 1 energy", 8, 1, 1, 1, 3, 1, 2);
            Insert(settings, "operation_point_info", "point_id,point_name,point_type,operation,decimal_point", 1, "formula", 0, "[001_0001]*2+[TIM_0001]", 2);
            // The energy side refers to the formula point, as the quarter-hour results show
            // (formula result divided by production point 2), and decimal_point 3 rounds to three
            // places.
            Insert(settings, "spcons_point_info", "point_id,point_name,energy_point_lsid,energy_point,production_point_lsid,production_point,decimal_point",
                1, "per piece", 1002, 1, 1, 2, 3);

            Assert.Equal(0, RunManualCompute());

            // the product-1 energy: NULL while product 2 runs; summed per day, month and year
            Assert.Equal(new double?[] { 10, 20, null, 40 }, new[] { "00:15", "00:30", "00:45", "01:00" }.Select(m => Value("timezone_data", "2021-03-30 " + m)));
            // Energy 10, 20, 30, 40 against products 1, 1, 2, 1 leaves 10, 20, NULL, 40, and
            // 10+20+40 = 70 becomes the day, month and year value.
            Assert.Equal(70, Value("timezone_data_day", "2021-03-30"));
            Assert.Equal(70, Value("timezone_data_month", "2021-03"));
            Assert.Equal(70, Value("timezone_data_year", "2021"));
            // energy*2 + product-1 energy; a NULL operand gives NULL
            Assert.Equal(new double?[] { 30, 60, null, 120 }, new[] { "00:15", "00:30", "00:45", "01:00" }.Select(m => Value("operation_data", "2021-03-30 " + m)));
            // Quarter hours give 10*2+10 = 30, 20*2+20 = 60, NULL and 40*2+40 = 120, yet the day
            // is 270, not 210: it is worked from the day rows, 100*2 from collection_data_day plus
            // 70 from timezone_data_day.
            Assert.Equal(270, Value("operation_data_day", "2021-03-30"));
            // formula result / production; zero production gives NULL
            Assert.Equal(new double?[] { 6, null, null, 15 }, new[] { "00:15", "00:30", "00:45", "01:00" }.Select(m => Value("spcons_data", "2021-03-30 " + m)));
            // Quarter hours: 30/5 = 6, 60/0 gives NULL, NULL/10 stays NULL, 120/8 = 15; the day is
            // 270 over the day production 23 = 11.7391…, cut to three decimals.
            Assert.Equal(11.739, Value("spcons_data_day", "2021-03-30"));
        }

        [Fact]
        public void CounterAggregatesCollectedPointsByDayMonthAndYear()
        {
            for (int id = 1; id <= 3; id++)
            {
                // Points 1, 2 and 3 of low system 1 are registered as pulse, analog and demand,
                // which chooses how each one is aggregated.
                Insert(SQLiteDBAccess.SettingInstance, "point_info", "low_system_id,point_id,point_type",
                    1, id, (int)new[] { ConstDBData.PointType.PULSE, ConstDBData.PointType.ANALOG, ConstDBData.PointType.DEMAND }[id - 1]);
            }
            string[] times = { "2021-01-01 00:00", "2021-01-01 00:15", "2021-01-02 00:00", "2021-01-02 00:15" };
            double[] pulse = { 1, 10, 20, 5 }, analog = { 50, 51, 52, 53 }, demand = { 7, 9, 3, 4 };
            for (int i = 0; i < times.Length; i++)
            {
                Insert(Data, "collection_data", "low_system_id,date_time,value_0001,value_0002,value_0003", 1, times[i], pulse[i], analog[i], demand[i]);
            }
            // With the window starting at 00:15, the 2 January 00:00 reading counts as 24:00 of 1
            // January: pulse 10+20 = 30 and demand max(9, 3) = 9 leave out the 7 at 00:00, while
            // analog takes 50, the 00:00 reading.
            foreach (var span in new[] { CounterData.CounterDataSpan.SPAN_DAY, CounterData.CounterDataSpan.SPAN_MONTH, CounterData.CounterDataSpan.SPAN_YEAR })
            {
                Assert.True(new CounterData
                {
                    CounterSpan = span, CounterType = CounterData.CounterDataType.AUTO, LowSystemID = 1,
                    CounterDateStart = new DateTime(2021, 1, 1, 0, 15, 0), CounterDateEnd = new DateTime(2021, 1, 2, 0, 15, 0)
                }.Counter());
            }
            // pulse: sum over 00:15..24:00; analog: the 00:00 reading; demand: the maximum
            Assert.Equal(new double?[] { 30, 50, 9 }, new[] { 1, 2, 3 }.Select(p => Value("collection_data_day", "2021-01-01", p, 1)));
            // 2 January keeps only its 00:15 row (pulse 5, demand 4) and analog its 00:00 reading
            // 52; month and year give pulse 30+5 = 35, demand maximum 9 and analog 50, the first
            // day's value.
            Assert.Equal(new double?[] { 5, 52, 4 }, new[] { 1, 2, 3 }.Select(p => Value("collection_data_day", "2021-01-02", p, 1)));
            Assert.Equal(new double?[] { 35, 50, 9 }, new[] { 1, 2, 3 }.Select(p => Value("collection_data_month", "2021-01", p, 1)));
            Assert.Equal(new double?[] { 35, 50, 9 }, new[] { 1, 2, 3 }.Select(p => Value("collection_data_year", "2021", p, 1)));
        }

        [Fact]
        public void RetentionDeletesRowsOlderThanTheSavePeriodsAndKeepsTheRest()
        {
            var settings = SystemSettings.Instance;
            int[] saved = { settings.SavePeriodCycle, settings.SavePeriodDay, settings.SavePeriodMonth, settings.SavePeriodYear };
            // Small periods put each fixed row pair just either side of a cut-off; the old values
            // are restored in finally because SystemSettings.Instance is shared by every test.
            settings.SavePeriodCycle = 1; settings.SavePeriodDay = 2; settings.SavePeriodMonth = 3; settings.SavePeriodYear = 4;
            SystemSettingsDiagnosis.Instance.SavePeriod1MDetailedData = 62;
            try
            {
                // Each row holds a table, a value that should be deleted and one that should be
                // kept.
                string[,] rows =
                {
                    { "collection_data", "2020-03-31 23:45", "2020-04-01 00:00" }, { "operation_data_day", "2019-03-31", "2019-04-01" },
                    { "timezone_data_month", "2018-03", "2018-04" }, { "spcons_data_year", "2016", "2017" },
                };
                for (int i = 0; i < rows.GetLength(0); i++)
                {
                    string columns = rows[i, 0] == "collection_data" ? "low_system_id,date_time" : "date_time";
                    // collection_data also needs low_system_id, so 1 is put ahead of the date for
                    // that table only.
                    for (int k = 1; k <= 2; k++) Insert(Data, rows[i, 0], columns, (rows[i, 0] == "collection_data" ? new object[] { 1 } : new object[0]).Concat(new object[] { rows[i, k] }).ToArray());
                }
                Insert(SQLiteDBAccess.DiagnosisInstance, "collection_data_1min", "low_system_id,date_time", 1, "2021-02-11 23:59");
                Insert(SQLiteDBAccess.DiagnosisInstance, "collection_data_1min", "low_system_id,date_time", 1, "2021-02-12 00:00");

                // From 15 April 2021 the cut-offs fall at the start of April: 1 year keeps
                // 2020-04-01 00:00, 2 years keeps 2019-04-01, 3 years keeps 2018-04 and 4 years
                // keeps 2017. For the detail rows, 62 days back keeps 2021-02-12 00:00 and drops
                // 23:59 of the day before.
                var retention = new PeriodManagement { DateNow = new DateTime(2021, 4, 15, 10, 0, 0) };
                Assert.True(retention.DataManagement());
                Assert.True(retention.DiagnosisDataManagement());
                for (int i = 0; i < rows.GetLength(0); i++)
                {
                    var left = Data.ExecuteQuery("SELECT date_time FROM " + rows[i, 0]).AsEnumerable().Select(r => r.Field<string>(0));
                    Assert.Equal(new[] { rows[i, 2] }, left);
                }
                var detail = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery("SELECT date_time FROM collection_data_1min").AsEnumerable().Select(r => r.Field<string>(0));
                Assert.Equal(new[] { "2021-02-12 00:00" }, detail);
            }
            finally
            {
                settings.SavePeriodCycle = saved[0]; settings.SavePeriodDay = saved[1]; settings.SavePeriodMonth = saved[2]; settings.SavePeriodYear = saved[3];
            }
        }
    }
}

/*
 * Reads diagnosis data back through the collection model and through the scheduler's status step.
 * Each test runs against its own copy of the template diagnosis database, kept in a temporary
 * home. The constructor connects the shared DiagnosisInstance to that copy, and Dispose
 * disconnects it before the home is disposed, so every test starts from the template's contents.
 * The scheduler's result type and status method are private, so the second test builds and calls
 * them by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using EdgeApp.Main;
using EdgeApp.Models;
using Xunit;

namespace EdgeApp.Tests
{
    /// <summary>Reading collected values back for the graphs and the data screen, on a fresh template database.</summary>
    public class CollectionTests : IDisposable
    {
        private readonly TempHome _home = new TempHome();

        public CollectionTests()
        {
            // DBConnect reports success as a bool; asserting it makes a missing template fail at
            // once rather than in a later query.
            Assert.True(SQLiteDBAccess.DiagnosisInstance.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosis")));
        }

        public void Dispose()
        {
            // The connection is closed before the temporary home is disposed, the reverse of the
            // order the constructor set them up in.
            SQLiteDBAccess.DiagnosisInstance.DBDisconnect();
            _home.Dispose();
        }

        [Fact]
        public void HourlyValuesOfADiagnosisLineAreSummedIntoEachHour()
        {
            foreach (string time in new[] { "2021-03-30 09:30", "2021-03-30 10:00", "2021-03-30 10:30", "2021-03-30 11:00" })
            {
                Assert.Equal(1, SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("INSERT INTO energyloss_data(line_id,date_time,ev_startup) VALUES (?,?,?)", 1, time, 2.0));
            }
            var startupLoss = new PointInfo(2001, 1, "startup", "kWh", null, 0);

            // The HOUR load returns 0 on success and labels each hour by its end. 10:00 sums 09:30
            // and 10:00 (2 + 2 = 4), and 11:00 sums 10:30 and 11:00 (also 4).
            Assert.Equal(0, new CollectDataModel().LoadCollectDataSync(new[] { startupLoss }, new DateTime(2021, 3, 30, 10, 0, 0),
                new DateTime(2021, 3, 30, 11, 0, 0), CollectDataModel.PeriodType.HOUR, out DataTable table));

            // The point's column is named by its IdString, and the rows come back ordered by time.
            Assert.Equal(new[] { "10:00 4", "11:00 4" }, table.AsEnumerable().Select(r => r.Field<DateTime>("date_time").ToString("HH:mm") + " " + r[startupLoss.IdString]));
        }

        /// <summary>One collected system's result as the collection step hands it on: file names, and the 1-minute files' statuses and hours.</summary>
        private static object CollectResult(Type type, int lowSystemId, string[] files, params DateTime[] hours)
        {
            // The type is private to EdgeScheduler, so it is made with Activator and filled
            // property by property by name. Each given hour becomes a successful 1-minute file
            // covering that hour, e.g. 10:00 gives start 10:00 and end 11:00.
            object result = Activator.CreateInstance(type);
            var values = new Dictionary<string, object>
            {
                { "LowSystemID", lowSystemId }, { "LowSystemType", "EcoServerⅢ" }, { "CollectFileName", files.ToList() },
                { "CreationStatusAI", hours.Select(h => true).ToList() }, { "AICollectionStartDateTime", hours.ToList() },
                { "AICollectionEndDateTime", hours.Select(h => h.AddHours(1)).ToList() }, { "HistoricalFirstTime", new List<DateTime>() },
            };
            foreach (var value in values) type.GetProperty(value.Key).SetValue(result, value.Value);
            return result;
        }

        [Fact]
        public void CollectedDatesAreMarkedInTheirOwnSystemsStatusColumn()
        {
            // The list must be a List of the private type itself, made with MakeGenericType, for
            // the private method to accept it through Invoke.
            Type resultType = typeof(EdgeScheduler).GetNestedType("CollectResult", BindingFlags.NonPublic);
            var results = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(resultType));
            results.Add(CollectResult(resultType, 1, new[] { "21030110.csv" }, new DateTime(2021, 3, 1, 10, 0, 0)));
            // a demand file sorts ahead of the same day's 1-minute file
            results.Add(CollectResult(resultType, 2, new[] { "dm210305.csv", "21030510.csv" }, new DateTime(2021, 3, 5, 10, 0, 0)));
            results.Add(CollectResult(resultType, 3, new[] { "21030710.csv" }, new DateTime(2021, 3, 7, 10, 0, 0)));
            var args = new object[] { results, null };

            // The static private method returns 0 on success; null is passed for its second
            // parameter.
            Assert.Equal(0, typeof(EdgeScheduler).GetMethod("UpdLowSystemStatusDataProcess", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args));

            DataTable status = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                "SELECT date_time, state_001, state_002, state_003 FROM lowsystem_status_data WHERE date_time IN ('2021-03-01', '2021-03-07') ORDER BY date_time");
            // Only 1 March and 7 March are read back. Each date is 1 in the column of its own
            // system (state_001 for system 1, state_003 for system 3) and 0 in the others.
            Assert.Equal(new[] { "2021-03-01 1 0 0", "2021-03-07 0 0 1" }, status.AsEnumerable().Select(r => string.Join(" ", r.ItemArray)));
        }
    }
}

/*
 * For each test, the diagnosis singleton connects to a fresh copy of the diagnosis template and
 * disconnects again in Dispose. The test checks that loading by hour sums the half-hour
 * startup-loss rows of one diagnosis line into the hour they fall in.
 */
using System;
using System.Data;
using System.Linq;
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
            Assert.True(SQLiteDBAccess.DiagnosisInstance.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosis")));
        }

        public void Dispose()
        {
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

            Assert.Equal(0, new CollectDataModel().LoadCollectDataSync(new[] { startupLoss }, new DateTime(2021, 3, 30, 10, 0, 0),
                new DateTime(2021, 3, 30, 11, 0, 0), CollectDataModel.PeriodType.HOUR, out DataTable table));

            // Each hour is labelled by its end: 10:00 holds 09:30 and 10:00 (2+2 = 4), and 11:00
            // holds 10:30 and 11:00, so the 09:30 row before the start time still counts.
            Assert.Equal(new[] { "10:00 4", "11:00 4" }, table.AsEnumerable().Select(r => r.Field<DateTime>("date_time").ToString("HH:mm") + " " + r[startupLoss.IdString]));
        }
    }
}

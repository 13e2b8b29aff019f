using System;
using System.Data;
using System.Linq;
using EdgeApp.EnergylossExtract;
using Xunit;
using Extract = EdgeApp.EnergylossExtract.EnergylossExtract;

namespace EdgeApp.Tests
{
    /// <summary>
    /// Diagnosis jobs on a line made here: line 1 measures power (point 1), production (point 2) and running (point 3)
    /// of low system 1 in 1-minute data. Each day the line starts at 07:00, produces until 17:00 and stops at 17:30;
    /// on other days it starts between 07:50 and 08:06; on Mondays production starts only at 10:00, so the startup takes three hours (the cause built into the data).
    /// </summary>
    public class DiagnosisTests : IDisposable
    {
        private readonly TempHome _home = new TempHome();
        private static SQLiteDBAccess Diag => SQLiteDBAccess.DiagnosisInstance;
        private static SQLiteDBAccess DSet => SQLiteDBAccess.DiagnosisSettingInstance;
        internal static readonly DateTime From = new DateTime(2020, 7, 1);

        public DiagnosisTests()
        {
            Assert.True(SQLiteDBAccess.SettingInstance.DBConnect(_home.CopyTemplate("EcoAdviserSettings")));
            Assert.True(Diag.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosis")));
            Assert.True(DSet.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosisSettings")));
        }

        public void Dispose()
        {
            foreach (var db in new[] { SQLiteDBAccess.SettingInstance, Diag, DSet }) db.DBDisconnect();
            _home.Dispose();
        }

        internal static void MakeLine(int days)
        {
            var set = SQLiteDBAccess.SettingInstance;
            foreach (var p in new[] { Tuple.Create(1, "power", "kWh", 1), Tuple.Create(2, "products", "pcs", 1), Tuple.Create(3, "running", "", 4) })
                set.ExecuteNonQuery("INSERT INTO point_info(low_system_id, point_id, point_name, point_unit, point_type, decimal_point) VALUES (1,?,?,?,?,2)", p.Item1, p.Item2, p.Item3, p.Item4);
            DSet.ExecuteNonQuery(@"INSERT INTO line_info(line_id, line_name, ene_lowsystem_id, ene_id, p_lowsystem_id, p_id, util_lowsystem_id, util_id,
                ene_thsh, ene_thsh_value, util_thsh, util_thsh_value, p_setting, holiday_prdct_num, startup_mask_time, shutdowm_mask_time, shift_time, takt_time,
                work_start_time, work_end_time) VALUES (1,'Line A',1,1,1,2,1,3,2,1.0,2,0.5,0,0,0,0,0,60,'0700','1800')");
            for (int ev = 1; ev <= 6; ev++) DSet.ExecuteNonQuery("INSERT INTO deterioration_thsh_info(line_id, ev_id, deterioration_id, thsh) VALUES (1,?,1,NULL)", ev);
            Diag.TransactionStart();
            for (int d = 0; d < days; d++)
            {
                DateTime day = From.AddDays(d);
                int prodStart = day.DayOfWeek == DayOfWeek.Monday ? 600 : 470 + d * 37 % 17;
                Diag.ExecuteNonQuery("INSERT INTO energyloss_status_data(date_time, state_001) VALUES (?, 1)", day.ToString("yyyy-MM-dd"));
                for (int m = 0; m < 1440; m++)
                {
                    bool on = m >= 420 && m < 1050, producing = m >= prodStart && m < 1020;
                    Diag.ExecuteNonQuery("INSERT INTO collection_data_1min(low_system_id, date_time, value_0001, value_0002, value_0003) VALUES (1,?,?,?,?)",
                        day.AddMinutes(m).ToString("yyyy-MM-dd HH:mm"), producing ? 10.0 : on ? 5.0 : 0.1, producing ? 1.0 : 0.0, on ? 1.0 : 0.0);
                }
            }
            Diag.Commit();
        }

        internal static bool RunExtract(int days) =>
            new Extract { ExtractType = Extract.EXTRACT_TYPE.MANUAL, StartDate = From, EndDate = From.AddDays(days - 1) }.Extract();

        private static long Count(SQLiteDBAccess db, string table) => Convert.ToInt64(db.ExecuteQueryForString("SELECT COUNT(*) FROM " + table));

        [Fact]
        public void ExtractionOverDaysOfMinuteDataFillsTheLossTablesAndTheRanking()
        {
            MakeLine(35);
            Assert.True(RunExtract(35));
            foreach (var table in new[] { "el_startup_data", "el_shutdown_data", "el_day_data", "el_day_cause_data", "energyloss_data_day", "attention_line_data" })
                Assert.True(Count(Diag, table) > 0, table);
            Assert.Equal("3", Diag.ExecuteQueryForString("SELECT DISTINCT state_001 FROM energyloss_status_data"));
        }
        internal static System.Collections.Generic.List<Models.CauseDiagnosisResultModel> Diagnose(int days) =>
            new Cause.CauseDiagnosis().DiagnosisAnalysis(new EdgeApp.Main.EdgeScheduler.ManualDiagnosisData
            {
                LineId = "1", StartDate = From.ToString("yyyy-MM-dd"), EndDate = From.AddDays(days - 1).ToString("yyyy-MM-dd"),
                EvId = Cause.CauseDiagnosis.EvType.LINE_STRTUP_TIME, IsAuto = Cause.CauseDiagnosis.DivMethod.Manual, IsInsertDB = true,
            });

        [Fact]
        public void DiagnosisOverExtractedDaysRanksTheBuiltInCauseFirst()
        {
            MakeLine(28);
            Assert.True(RunExtract(28));
            var result = Diagnose(28);
            // Monday (day_of_week 1) ties with the causes that come with it (later production start, fewer products)
            Assert.Contains(result.TakeWhile(r => r.EvValue == result[0].EvValue), r => r.EnergyLoseCondition.ToString() == "day_of_week" && r.EnergyLoseConditionId == "1");
            Assert.Equal(result.Count, Count(Diag, "diagnosis_result_data"));
        }
    }
}

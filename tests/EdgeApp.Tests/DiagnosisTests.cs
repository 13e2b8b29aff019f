/*
 * Integration tests for the energy-loss diagnosis. They build a synthetic line in freshly copied
 * SQLite databases, then run it through the extraction, the cause diagnosis, the factor dialog and
 * the diagnosis screen. MakeLine writes the settings and minute data. RunExtract has to fill the
 * loss tables before Diagnose or any dialog can read them. The three database singletons are
 * connected per test by the constructor and released in Dispose, so every test starts from the
 * templates. Static settings singletons that a test changes are put back in finally blocks,
 * because later tests share them.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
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
        /// <summary>
        /// Each test instance copies the database templates into its own temporary folder, which
        /// Dispose removes.
        /// </summary>
        private readonly TempHome _home = new TempHome();
        /// <summary>
        /// Shortcuts to process-wide singletons; the constructor reconnects them to this test's
        /// copies.
        /// </summary>
        private static SQLiteDBAccess Diag => SQLiteDBAccess.DiagnosisInstance;
        private static SQLiteDBAccess DSet => SQLiteDBAccess.DiagnosisSettingInstance;
        /// <summary>
        /// Day 0 of every synthetic period; day d is From.AddDays(d), and a run over n days ends at
        /// From.AddDays(n - 1).
        /// </summary>
        internal static readonly DateTime From = new DateTime(2020, 7, 1);

        /// <summary>
        /// Each connection is asserted, so a missing template fails the test here rather than in a
        /// later query.
        /// </summary>
        public DiagnosisTests()
        {
            Assert.True(SQLiteDBAccess.SettingInstance.DBConnect(_home.CopyTemplate("EcoAdviserSettings")));
            Assert.True(Diag.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosis")));
            Assert.True(DSet.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosisSettings")));
        }

        /// <summary>
        /// Disconnects the three databases before deleting the folder, since their files are still
        /// open until then.
        /// </summary>
        public void Dispose()
        {
            foreach (var db in new[] { SQLiteDBAccess.SettingInstance, Diag, DSet }) db.DBDisconnect();
            _home.Dispose();
        }

        internal static void MakeLine(int days)
        {
            var set = SQLiteDBAccess.SettingInstance;
            set.ExecuteNonQuery("INSERT INTO system_info(low_system_id, low_system_name) VALUES (1, 'Meter 1')");
            // Each tuple is point id, name, unit and point type; the running signal is the one
            // point of type 4.
            foreach (var p in new[] { Tuple.Create(1, "power", "kWh", 1), Tuple.Create(2, "products", "pcs", 1), Tuple.Create(3, "running", "", 4) })
                set.ExecuteNonQuery("INSERT INTO point_info(low_system_id, point_id, point_name, point_unit, point_type, decimal_point) VALUES (1,?,?,?,?,2)", p.Item1, p.Item2, p.Item3, p.Item4);
            // Energy threshold mode 2 with value 1.0, utilisation mode 2 with 0.5, takt time 60
            // and working hours 0700 to 1800; tests override single columns with UPDATE.
            DSet.ExecuteNonQuery(@"INSERT INTO line_info(line_id, line_name, ene_lowsystem_id, ene_id, p_lowsystem_id, p_id, util_lowsystem_id, util_id,
                ene_thsh, ene_thsh_value, util_thsh, util_thsh_value, p_setting, holiday_prdct_num, startup_mask_time, shutdowm_mask_time, shift_time, takt_time,
                work_start_time, work_end_time) VALUES (1,'Line A',1,1,1,2,1,3,2,1.0,2,0.5,0,0,0,0,0,60,'0700','1800')");
            // the line's derived points as the diagnosis settings register them (times, rates, standby and break power)
            foreach (var p in new[] { "1|min", "2|min", "3|min", "4|min", "5|%", "6|kWh/pcs", "10|kWh", "11|kWh", "12|kWh", "13|kWh" }.Select(x => x.Split('|')))
                DSet.ExecuteNonQuery("INSERT INTO line_point_info(line_id, point_id, point_name, point_unit, point_type, decimal_point) VALUES (1,?,?,?,'',2)", int.Parse(p[0]), "Point " + p[0], p[1]);
            // One threshold row per evaluation 1 to 6, each with deterioration_id 1 and a NULL
            // threshold; tests switch one to 10 with a value to set a manual threshold.
            for (int ev = 1; ev <= 6; ev++) DSet.ExecuteNonQuery("INSERT INTO deterioration_thsh_info(line_id, ev_id, deterioration_id, thsh) VALUES (1,?,1,NULL)", ev);
            // All the minute inserts share one transaction, which keeps tens of thousands of
            // single-row inserts fast.
            Diag.TransactionStart();
            for (int d = 0; d < days; d++)
            {
                DateTime day = From.AddDays(d);
                // On weekdays other than Monday the start is 470 + (d * 37) % 17, always between
                // minute 470 and 486 (07:50 to 08:06). For example, d = 1 gives 470 + 37 % 17 =
                // 473 (07:53). Mondays start at minute 600, leaving 180 on-but-idle minutes after
                // 07:00.
                int prodStart = day.DayOfWeek == DayOfWeek.Monday ? 600 : 470 + d * 37 % 17;
                Diag.ExecuteNonQuery("INSERT INTO energyloss_status_data(date_time, state_001) VALUES (?, 1)", day.ToString("yyyy-MM-dd"));
                Diag.ExecuteNonQuery("INSERT INTO lowsystem_status_data(date_time, state_001) VALUES (?, 1)", day.ToString("yyyy-MM-dd"));
                for (int m = 0; m < 1440; m++)
                {
                    // The line is on for minutes 420 to 1049 (07:00 up to 17:30) and produces for
                    // prodStart to 1019 (up to 17:00).
                    bool on = m >= 420 && m < 1050, producing = m >= prodStart && m < 1020;
                    // Power is 10 per producing minute, 5 when on but idle and 0.1 when off. One
                    // product is counted per producing minute, and the running flag is 1 while on.
                    Diag.ExecuteNonQuery("INSERT INTO collection_data_1min(low_system_id, date_time, value_0001, value_0002, value_0003) VALUES (1,?,?,?,?)",
                        day.AddMinutes(m).ToString("yyyy-MM-dd HH:mm"), producing ? 10.0 : on ? 5.0 : 0.1, producing ? 1.0 : 0.0, on ? 1.0 : 0.0);
                }
            }
            Diag.Commit();
        }

        /// <summary>
        /// Manual extraction over the inclusive range From to From + days - 1; returns the
        /// extractor's success flag.
        /// </summary>
        internal static bool RunExtract(int days) =>
            new Extract { ExtractType = Extract.EXTRACT_TYPE.MANUAL, StartDate = From, EndDate = From.AddDays(days - 1) }.Extract();

        /// <summary>
        /// COUNT(*) comes back as a string and is converted, so counts can be compared with longs.
        /// </summary>
        private static long Count(SQLiteDBAccess db, string table) => Convert.ToInt64(db.ExecuteQueryForString("SELECT COUNT(*) FROM " + table));

        [Fact]
        public void ExtractionOverDaysOfMinuteDataFillsTheLossTablesAndTheRanking()
        {
            // Thirty-five days cover several Mondays and more than one month.
            MakeLine(35);
            Assert.True(RunExtract(35));
            foreach (var table in new[] { "el_startup_data", "el_shutdown_data", "el_day_data", "el_day_cause_data", "energyloss_data_day", "attention_line_data" })
                Assert.True(Count(Diag, table) > 0, table);
            // After extraction every day's status row is expected to read 3 instead of the 1
            // MakeLine wrote.
            Assert.Equal("3", Diag.ExecuteQueryForString("SELECT DISTINCT state_001 FROM energyloss_status_data"));
        }

        [Fact]
        public void LineWithoutProductionCountStartsUpFromPowerOnToTheWorkStartUnderTheStoredMonthlyThreshold()
        {
            MakeLine(3);
            // Clearing the production and running points leaves only power. ene_thsh = 1 makes the
            // extraction take the monthly threshold stored below instead of a fixed value.
            DSet.ExecuteNonQuery("UPDATE line_info SET p_lowsystem_id = NULL, p_id = NULL, util_lowsystem_id = NULL, util_id = NULL, ene_thsh = 1, p_setting = 0, work_start_time = '08:00', work_end_time = '17:00'");
            // the automatic threshold an earlier extraction stored for the month
            Diag.ExecuteNonQuery("INSERT INTO energy_data (line_id, date_time, stop_power_thsh) VALUES (1, '2020-07', 2.0)");
            Assert.True(RunExtract(3));
            // Power of 5 lies above the stored 2.0 from minute 420, and work starts at 08:00
            // (minute 480). The expected 61 equals 480 - 420 + 1, the minutes 420 through 480.
            Assert.Equal("61", Diag.ExecuteQueryForString("SELECT CAST(evaluation_value AS INTEGER) FROM el_startup_data WHERE line_id = 1 AND strtup_date_time LIKE '2020-07-01%'"));
        }

        [Fact]
        public void ExtractionStoresTheStandardDeviationOfTheStartupTimes()
        {
            MakeLine(7);
            Assert.True(RunExtract(7));
            Assert.NotNull(Diag.ExecuteQueryForString("SELECT stddev_startup FROM attention_line_data WHERE line_id = 1"));
        }

        [Fact]
        public void DayWithoutProductionIsTypedFromItselfAndTheDayBefore()
        {
            MakeLine(5);
            // Day index 2 keeps power and running but counts no products, which makes it an idle
            // day.
            Diag.ExecuteNonQuery("UPDATE collection_data_1min SET value_0002 = 0 WHERE date_time LIKE '2020-07-03%'");
            Assert.True(RunExtract(5));
            // the idle day itself gets no row; the day before it works after a working day, the day after it works after an idle one
            Assert.Equal("1|2", Diag.ExecuteQueryForString("SELECT group_concat(day_type, '|') FROM (SELECT day_type FROM el_day_cause_data WHERE line_id = 1 AND date_time IN ('2020-07-02', '2020-07-04') ORDER BY date_time)"));
        }

        [Fact]
        public void ExtractionKeepsTheMonthlyValuesAlreadyStored()
        {
            MakeLine(3);
            // With both threshold modes set to 1, the stored monthly values must be read, not
            // recalculated and overwritten.
            DSet.ExecuteNonQuery("UPDATE line_info SET ene_thsh = 1, util_thsh = 1");
            Diag.ExecuteNonQuery("INSERT INTO energy_data (line_id, date_time, wait_power, stop_power_thsh) VALUES (1, '2020-07', 3.0, 2.0)");
            Assert.True(RunExtract(3));
            Assert.Equal("3.0|2.0", Diag.ExecuteQueryForString("SELECT wait_power || '|' || stop_power_thsh FROM energy_data WHERE line_id = 1 AND date_time = '2020-07'"));
        }

        private static EdgeApp.Main.EdgeScheduler.ManualDiagnosisData Request(int days) => new EdgeApp.Main.EdgeScheduler.ManualDiagnosisData
        {
            LineId = "1", StartDate = From.ToString("yyyy-MM-dd"), EndDate = From.AddDays(days - 1).ToString("yyyy-MM-dd"),
            EvId = Cause.CauseDiagnosis.EvType.LINE_STRTUP_TIME, IsAuto = Cause.CauseDiagnosis.DivMethod.Manual, IsInsertDB = true,
        };

        /// <summary>
        /// Runs the cause diagnosis directly, without the scheduler, and returns its ranked list.
        /// </summary>
        internal static System.Collections.Generic.List<Models.CauseDiagnosisResultModel> Diagnose(int days) => new Cause.CauseDiagnosis().DiagnosisAnalysis(Request(days));

        [Fact]
        public void DiagnosisOverExtractedDaysRanksTheBuiltInCauseFirst()
        {
            MakeLine(28);
            Assert.True(RunExtract(28));
            // Diagnose reads the loss tables RunExtract has just filled, so the extraction must
            // come first.
            var result = Diagnose(28);
            // Monday (day_of_week 1) ties with the causes that come with it (later production start, fewer products)
            Assert.Contains(result.TakeWhile(r => r.EvValue == result[0].EvValue), r => r.EnergyLoseCondition.ToString() == "day_of_week" && r.EnergyLoseConditionId == "1");
            // Every returned cause is expected to be stored as exactly one row of
            // diagnosis_result_data.
            Assert.Equal(result.Count, Count(Diag, "diagnosis_result_data"));
        }

        [Fact]
        public void OccupancyDiagnosisCountsTheSavingOfEachMondayThatHasARate()
        {
            MakeLine(28);
            // Sets a manual threshold of 20 for evaluation 5 (occupancy); wait_power 3.0 below is
            // the monthly standby power the saving is priced with.
            DSet.ExecuteNonQuery("UPDATE deterioration_thsh_info SET deterioration_id = 10, thsh = '20' WHERE line_id = 1 AND ev_id = 5");
            Diag.ExecuteNonQuery("INSERT INTO energy_data (line_id, date_time, wait_power) VALUES (1, '2020-07', 3.0)");
            Assert.True(RunExtract(28));
            // the days idle 5% of their minutes, the Mondays half of them
            Diag.ExecuteNonQuery("UPDATE el_day_data SET wait_minutes = 30, evaluation_value_onrate = 5");
            // These are the four Mondays of the 28 days, made much idler than the rest so the
            // Monday cause carries the saving.
            Diag.ExecuteNonQuery("UPDATE el_day_data SET work_minutes = 300, wait_minutes = 300, evaluation_value_onrate = 50 WHERE date_time IN ('2020-07-06', '2020-07-13', '2020-07-20', '2020-07-27')");
            var request = Request(28);
            request.EvId = Cause.CauseDiagnosis.EvType.OCCUPANCY_RATE;
            // A process-wide setting; the finally block resets it to 0 so other tests are not
            // affected.
            SystemSettingsDiagnosis.Instance.ElectricityUnitPrice = 20;
            try
            {
                // Looks up the Monday cause (cause 1, detail "1") and returns its money saving;
                // Single fails if it is missing or duplicated.
                double Monday() => Convert.ToDouble(new Cause.CauseDiagnosis().DiagnosisAnalysis(request).Single(r => r.CauseId == 1 && r.CauseDetId == "1").ImproveEffectMoney);
                double four = Monday();
                Assert.True(four > 0);
                // one Monday has no working or idle minutes, so no rate: the other three still count
                Diag.ExecuteNonQuery("UPDATE el_day_data SET work_minutes = 0, wait_minutes = 0, evaluation_value_onrate = NULL WHERE date_time = '2020-07-13'");
                // Three Mondays with a rate out of four should give about three quarters of the
                // saving. With the result 800, for example, the range is 599 to 601.
                Assert.InRange(Monday(), four * 3 / 4 - 1, four * 3 / 4 + 1);
            }
            finally { SystemSettingsDiagnosis.Instance.ElectricityUnitPrice = 0; }
        }
    
        /// <summary>
        /// Reads a field by name through reflection; a wrong name makes GetField return null and
        /// the call throw a NullReferenceException.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>The factor dialog as the screen's factor button opens it for the stored result of line 1, startup viewpoint.</summary>
        private static Diagnosis.DiagnosisForEnergyLossFactor OpenFactorDialog(int days)
        {
            var form = new Diagnosis.DiagnosisForEnergyLossFactor(new Hashtable { { "lineId", 1 }, { "evId", 1 }, { "originalFrom", From.ToString("d") },
                { "originalTo", From.AddDays(days - 1).ToString("d") }, { "diagnosisTarget", "Line A" }, { "perspective", "(1)Startup" }, { "graphUnit", "min" }, { "lastThsh", (decimal?)60m } });
            // Show, not ShowDialog, so the test keeps control and pumps messages itself while the
            // dialog loads.
            form.Show();
            // Waits up to five seconds for the ranking grid to fill. On timeout the form is
            // returned anyway, and the caller's assertions report the failure.
            for (var end = DateTime.Now.AddSeconds(5); DateTime.Now < end && Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "energyLossGridView").RowCount == 0;)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return form;
        }

        [Fact]
        public void FactorDialogShowsTheRankingAndTheLossGraphOfTheFocusedCause()
        {
            MakeLine(28);
            RunExtract(28);
            var result = Diagnose(28);
            using var form = OpenFactorDialog(28);
            var grid = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "energyLossGridView");
            // The dialog lists at most five causes, in the diagnosis order.
            Assert.Equal(Math.Min(5, result.Count), grid.RowCount);
            // The grid's cat column holds the cause id of the ranking row.
            Assert.Equal((long)result[0].CauseId, Convert.ToInt64(grid.GetRowCellValue(0, "cat")));
            Assert.NotEmpty(Field<DevExpress.XtraCharts.ChartControl>(form, "comparisonGraph").Series);
            // the loss graph of a row is drawn from these day series (on the scheduler thread in the program)
            Assert.NotEmpty(form.mapCauseEnergyLossGraphDic[result[0].CauseId + "-" + result[0].CauseDetId].Rows);
        }

        [Fact]
        public void FactorDialogWithoutAStoredResultDiagnosesThePeriodAndFinishesLoading()
        {
            MakeLine(28);
            RunExtract(28);
            using var form = OpenFactorDialog(28);
            // The evaluate button is enabled once the diagnosis started on opening has finished;
            // the loop waits up to ten seconds for that.
            var evaluate = Field<DevExpress.XtraEditors.SimpleButton>(form, "evaluationBtn");
            for (var end = DateTime.Now.AddSeconds(10); DateTime.Now < end && !evaluate.Enabled;)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(evaluate.Enabled);
            // the diagnosis run on opening is stored, and the production-count causes it found are listed
            var stored = Diag.ExecuteQuery("SELECT rank, cat FROM diagnosis_result_data WHERE cat IN (30, 31) ORDER BY rank").AsEnumerable().Select(r => r[0] + "|" + r[1]);
            Assert.NotEmpty(stored);
            // The dialog's result table must list those causes with the same ranks, in the same
            // order.
            Assert.Equal(stored, Field<DataTable>(form, "diagnosisResultTable").AsEnumerable().Select(r => r["no"] + "|" + r["cat"]));
        }

        [Fact]
        public void EvaluatingACauseAsNotRelevantLowersItInTheNextRun()
        {
            MakeLine(28);
            RunExtract(28);
            // The Monday cause, identified by cause 1 and detail "1".
            Func<Models.CauseDiagnosisResultModel, bool> monday = r => r.CauseId == 1 && r.CauseDetId == "1";
            var before = Diagnose(28).Single(monday);
            using (var form = OpenFactorDialog(28))
            {
                // the user rates the Monday cause "no" (index 1 of the rating radio group), then presses evaluate
                Field<DataTable>(form, "diagnosisResultTable").AsEnumerable().Single(r => Convert.ToInt32(r["cat"]) == 1)["rate"] = 1;
                // saveResultInfo writes inside a transaction the test opens and commits itself; it
                // returns 0 on success.
                Assert.True(Diag.TransactionStart());
                // Both arguments are null, as for an event handler whose sender and arguments are
                // not used.
                Assert.Equal(0, (int)form.GetType().GetMethod("saveResultInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null }));
                Assert.True(Diag.Commit());
            }
            // The "no" feedback must lower the Monday cause's evaluation value when the diagnosis
            // runs again.
            Assert.True(Diagnose(28).Single(monday).EvValue < before.EvValue);
        }

        [Fact]
        public void RepeatedEvaluationsKeepSavingWhenRejectedCausesLeaveTheRanking()
        {
            MakeLine(28);
            RunExtract(28);
            Diagnose(28);
            using var form = OpenFactorDialog(28);
            var table = Field<DataTable>(form, "diagnosisResultTable");
            // the user rates ranks 2 and 4 "no" and rank 5 "yes" and evaluates, three times over the same ranking;
            // the rejected causes fall out of the re-run diagnosis, so ranks 5 and 6 are then empty there
            for (int round = 0; round < 3; round++)
            {
                // Row indexes 1, 3 and 4 are ranks 2, 4 and 5; rate 1 means "no" and 0 means
                // "yes".
                table.Rows[1]["rate"] = 1;
                table.Rows[3]["rate"] = 1;
                table.Rows[4]["rate"] = 0;
                Assert.True(Diag.TransactionStart());
                Assert.Equal(0, (int)form.GetType().GetMethod("saveResultInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null }));
                Assert.True(Diag.Commit());
            }
            // After three rounds no feedback point in either user table may be zero or negative.
            Assert.Equal("0", Diag.ExecuteQueryForString("SELECT COUNT(*) FROM (SELECT point FROM user_fbpA_data UNION ALL SELECT point FROM user_fbpB_data) WHERE point <= 0"));
        }
    
        /// <summary>The diagnosis screen in the main window, the scheduler running; message boxes are answered with OK and their texts kept.</summary>
        private sealed class Screen : IDisposable
        {
            /// <summary>
            /// A main window hosts the diagnosis view, as in the program.
            /// </summary>
            public readonly Main.MainForm Main = new Main.MainForm();
            public readonly Diagnosis.Diagnosis View;
            public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
            public string PanelName = "Panel";
            public Action<Form> OnFactorDialog;
            /// <summary>
            /// Polls every 50 ms for dialogs the handlers open, so modal boxes do not block the
            /// test.
            /// </summary>
            private readonly Timer _timer = new Timer { Interval = 50 };

            /// <summary>
            /// Writes the diagnosis settings file, opens both action logs, starts the scheduler,
            /// then builds and attaches the view.
            /// </summary>
            public Screen(TempHome home)
            {
                // the settings file a run saves, kept in this test's own folder
                Assert.Equal(0, SystemSettingsDiagnosis.Instance.WriteInitiaFile(System.IO.Path.Combine(home.Path, Program.GetSystemDiagnosisFileName())));
                // Reuses a log database already in the folder, so a second Screen in the same test
                // opens the same file instead of a new copy.
                string Log(string name) => System.IO.File.Exists(System.IO.Path.Combine(home.Path, name + ".db")) ? System.IO.Path.Combine(home.Path, name + ".db") : home.CopyTemplate(name);
                ActionLogManagement.Instance.Open(Log("EcoAdviserLog"));
                DiagnosisActionLogManagement.Instance.Open(Log("EcoAdviserDiagnosisSettingsLog"));
                // Screen handlers queue their work on the scheduler, so it must run before any
                // handler is called.
                EdgeApp.Main.Scheduler.Instance.Run();
                View = new Diagnosis.Diagnosis { Dock = DockStyle.Fill };
                Main.Controls.Add(View);
                // Index 0 places the view in front of the main form's other controls.
                Main.Controls.SetChildIndex(View, 0);
                // Reading Handle creates the window handle now, so the view's invokes work before
                // it is ever shown.
                IntPtr handle = View.Handle;
                // Each tick handles at most one dialog and returns, leaving any other for the next
                // tick.
                _timer.Tick += (s, e) =>
                {
                    // the save-as-panel dialog: the first free panel number, a name, save
                    var save = Application.OpenForms.OfType<Diagnosis.DiagnosisPanelSave>().FirstOrDefault(f => f.Visible);
                    if (save != null)
                    {
                        // The first list item whose Tag is false is taken as the first free panel
                        // slot.
                        Field<ListView>(save, "panelListView").Items.Cast<ListViewItem>().First(i => !(bool)i.Tag).Selected = true;
                        Field<DevExpress.XtraEditors.TextEdit>(save, "panelNameTextEdit").Text = PanelName;
                        Field<DevExpress.XtraEditors.SimpleButton>(save, "okButton").PerformClick();
                        return;
                    }
                    // The factor dialog is not modal, so the test decides its steps through
                    // OnFactorDialog.
                    var factor = Application.OpenForms.OfType<Diagnosis.DiagnosisForEnergyLossFactor>().FirstOrDefault(f => f.Visible);
                    if (factor != null && OnFactorDialog != null) OnFactorDialog(factor);
                    // Message boxes are found by their type name; their string fields are joined
                    // into one entry of Messages.
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal && f.GetType().Name.Contains("MessageBox"))
                        {
                            Messages.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                            // Setting DialogResult closes the modal box as if OK had been pressed.
                            f.DialogResult = DialogResult.OK;
                            return;
                        }
                };
                _timer.Start();
            }

            /// <summary>
            /// Invokes a private handler of the view by name, then waits until the view is usable
            /// again.
            /// </summary>
            public void Call(string handler)
            {
                var method = View.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
                // Handlers with parameters receive a null sender and EventArgs.Empty.
                method.Invoke(View, method.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
                // The tab control is disabled while a run is in progress; its being enabled again
                // marks the end of the handler's work.
                Until(() => Get<DevExpress.XtraTab.XtraTabControl>("xtraTabControl1").Enabled);
            }

            /// <summary>
            /// Pumps messages until the condition holds or the time runs out. It returns silently
            /// on timeout, so callers assert afterwards.
            /// </summary>
            public void Until(Func<bool> done, int seconds = 30)
            {
                // DoEvents lets the timer and the scheduler's invokes run on this thread between
                // checks.
                for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end && !done();)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }

            public T Get<T>(string name) => Field<T>(View, name);

            /// <summary>
            /// The timer stops before the form is disposed; Init resets the scheduler for the next
            /// test, and the logs close last.
            /// </summary>
            public void Dispose()
            {
                _timer.Dispose();
                Main.Dispose();
                EdgeApp.Main.Scheduler.Instance.Init();
                ActionLogManagement.Instance.Close();
                DiagnosisActionLogManagement.Instance.Close();
            }
        }

        /// <summary>
        /// Enters the period into the screen's date fields and presses the diagnosis button;
        /// maxDays sets the longest period allowed.
        /// </summary>
        private static void RunFromScreen(Screen screen, int days, int maxDays = 366)
        {
            screen.Get<DevExpress.XtraBars.BarEditItem>("fromDateEdit").EditValue = From;
            screen.Get<DevExpress.XtraBars.BarEditItem>("toDateEdit").EditValue = From.AddDays(days - 1);
            // A process-wide setting; the refusal test puts it back to 366 afterwards.
            SystemSettingsDiagnosis.Instance.MaxDayDiagnosis = maxDays;
            screen.Call("diagnosisPerformLcButton_Click");
        }

        [Fact]
        public void DiagnosisButtonExtractsThePeriodAndShowsTheRankingAndTheDailyResults()
        {
            MakeLine(14);
            using var screen = new Screen(_home);
            RunFromScreen(screen, 14);
            // Any message box shown during the run fails the test, with the texts as the failure
            // message.
            Assert.True(screen.Messages.Count == 0, string.Join(" / ", screen.Messages));
            // One line gives one row in the worst ranking; the daily grid has one row per day of
            // the period.
            Assert.Equal(1, screen.Get<DevExpress.XtraGrid.Views.Grid.GridView>("worstRankingDataGridView").RowCount);
            Assert.Equal(14, screen.Get<DevExpress.XtraGrid.Views.Grid.GridView>("diagnosisDataGridView").RowCount);
            Assert.Equal("3", Diag.ExecuteQueryForString("SELECT DISTINCT state_001 FROM energyloss_status_data"));
            // the line's name and the period are shown beside their captions, not under them
            foreach (var pair in new[] { Tuple.Create("diagnosisTargetNameLabelEnergyLoss", "diagnosisTargetEnergyLoss"), Tuple.Create("diagnosisPeriodLabel", "diagnosisPeriod") })
                Assert.True(screen.Get<Control>(pair.Item1).Right <= screen.Get<Control>(pair.Item2).Left, pair.Item1);
        }

        [Fact]
        public void ManualThresholdSavedIsUsedByTheNextDiagnosisAndShownAgain()
        {
            MakeLine(14);
            using var screen = new Screen(_home);
            RunFromScreen(screen, 14);
            // Checks the manual option and enters 100 as the startup threshold before saving it.
            screen.Get<DevExpress.XtraEditors.CheckEdit>("manualThresholdCheckEdit").Checked = true;
            screen.Get<DevExpress.XtraEditors.TextEdit>("manualThresholdTextEdit").Text = "100";
            screen.Call("manualThresholdSaveSimpleButton_Click");
            screen.Until(() => screen.Messages.Count > 0);
            // The save stores the manual threshold as deterioration_id 10 with the value as text.
            Assert.Equal("10|100", DSet.ExecuteQueryForString("SELECT deterioration_id || '|' || thsh FROM deterioration_thsh_info WHERE line_id = 1 AND ev_id = 1"));
            screen.Messages.Clear();
            RunFromScreen(screen, 14);
            // The next run records the manual threshold it used, with manual_flg set.
            Assert.Equal(100.0, Convert.ToDouble(Diag.ExecuteQueryForString("SELECT last_thsh FROM last_thsh_data WHERE line_id = 1 AND ev_type = 1 AND manual_flg = 1")));
            Assert.Equal("100", screen.Get<DevExpress.XtraEditors.TextEdit>("manualThresholdTextEdit").Text);
        }

        [Fact]
        public void DiagnosisIsRefusedForTooLongAPeriodAndOfferedOnlyWithALine()
        {
            // Without a line the diagnosis button stays disabled; this screen is disposed before
            // the line is made.
            using (var empty = new Screen(_home))
                Assert.False(empty.Get<DevExpress.XtraBars.BarButtonItem>("diagnosisButton").Enabled);
            MakeLine(14);
            using var screen = new Screen(_home);
            Assert.True(screen.Get<DevExpress.XtraBars.BarButtonItem>("diagnosisButton").Enabled);
            // Fourteen days against a maximum of seven must be refused.
            try { RunFromScreen(screen, 14, 7); }
            finally { SystemSettingsDiagnosis.Instance.MaxDayDiagnosis = 366; }
            // Exactly one message, the period input error, is expected, and nothing may be
            // extracted.
            Assert.Equal(new[] { Common.ConstantAI.ENELOS01_MSG_DIAGNOSISPERIOD_INPUT_ERROR }, screen.Messages.Select(m => m.Trim()));
            Assert.Equal(0L, Count(Diag, "el_startup_data"));
        }
    
        [Fact]
        public void ImprovementCheckSumsThePowerOfTheBeforeAndAfterPeriods()
        {
            MakeLine(14);
            RunExtract(14);
            using var screen = new Screen(_home);
            // Before period is days 0 to 6 and after period is days 7 to 13.
            foreach (var edit in new[] { Tuple.Create("fromDateEditBefore", 0), Tuple.Create("toDateEditBefore", 6), Tuple.Create("fromDateEditAfter", 7), Tuple.Create("toDateEditAfter", 13) })
                screen.Get<DevExpress.XtraBars.BarEditItem>(edit.Item1).EditValue = From.AddDays(edit.Item2);
            screen.Call("CheckPowerDataElem");
            Assert.True(screen.Messages.Count == 0, string.Join(" / ", screen.Messages));
            // The expected texts use the same number format the panel shows, so they are compared
            // as strings.
            string Sum(int first, int last) => string.Format("{0:#,##0.#####}", Convert.ToDecimal(Diag.ExecuteQueryForString("SELECT SUM(power + util_power) FROM el_day_data WHERE date_time BETWEEN ? AND ?",
                From.AddDays(first).ToString("yyyy-MM-dd"), From.AddDays(last).ToString("yyyy-MM-dd"))));
            // Item1Value and Item2Value hold the before and after sums of power plus utility
            // power.
            var panel = screen.Get<Diagnosis.ImprovementChartPanel>("powerConsumptionChartPanel");
            Assert.Equal(Sum(0, 6), panel.Item1Value);
            Assert.Equal(Sum(7, 13), panel.Item2Value);
        }
    
        [Fact]
        public void RankingAndResultPanelsAreRegisteredWithTheirRows()
        {
            MakeLine(14);
            using var screen = new Screen(_home);
            RunFromScreen(screen, 14);
            screen.PanelName = "Worst lines";
            screen.Call("diagnosisPanelStartButtonClick");
            screen.PanelName = "Line A loss";
            screen.Call("PanelSaveStart");
            Assert.True(screen.Messages.Count == 0, string.Join(" / ", screen.Messages));
            // Each row is joined with "|"; a NULL line_id becomes an empty string in the join.
            var panels = DSet.ExecuteQuery("SELECT id, type, title, line_id FROM panel_data ORDER BY id").AsEnumerable().Select(r => string.Join("|", r.ItemArray));
            Assert.Equal(new[] { "1|10|Worst lines|", "2|11|Line A loss|1" }, panels);
            Assert.Equal("1|1", DSet.ExecuteQueryForString("SELECT worst_rank || '|' || line_id FROM panel_data_worst_ranking WHERE id = 1"));
        }
    
        [Fact]
        public void ManualDiagnosisIsNgWhenNoDayIsAboveTheThreshold()
        {
            MakeLine(14);
            DSet.ExecuteNonQuery("UPDATE deterioration_thsh_info SET deterioration_id = 10, thsh = '1000' WHERE line_id = 1 AND ev_id = 1");
            RunExtract(14);
            // Calls the scheduler's private manual-diagnosis step directly, with the request as
            // the task's user data.
            int Process() => (int)typeof(EdgeApp.Main.EdgeScheduler).GetMethod("ManualDiagnosisProcess", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new EdgeApp.Main.Scheduler.TaskInfo { UserData = Request(14) } });
            // A manual threshold of 1000 is above every day's startup loss, so no day counts, the
            // process returns NG and nothing is stored.
            Assert.Equal(Common.Constant.NG, Process());
            Assert.Equal(0L, Count(Diag, "diagnosis_result_data"));
            // Back to the automatic threshold with no value; after a new extraction the same
            // request must succeed.
            DSet.ExecuteNonQuery("UPDATE deterioration_thsh_info SET deterioration_id = 1, thsh = NULL WHERE line_id = 1 AND ev_id = 1");
            Assert.True(RunExtract(14));
            Assert.Equal(Common.Constant.OK, Process());
        }

        [Fact]
        public void FactorButtonOpensTheRankingWhoseFactorPanelIsRegistered()
        {
            MakeLine(28);
            using var screen = new Screen(_home);
            RunFromScreen(screen, 28);
            // Row count seen when the register is pressed; -1 until then.
            int shown = -1;
            screen.PanelName = "Startup factors";
            // Runs on every timer tick while the factor dialog is visible: first press register
            // once, then close the dialog once it has committed.
            screen.OnFactorDialog = form =>
            {
                var grid = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "energyLossGridView");
                // Waits until the grid has rows and the register button is enabled, so the click
                // sees the loaded ranking.
                if (shown < 0 && grid.RowCount > 0 && Field<DevExpress.XtraEditors.SimpleButton>(form, "dashboardRegisterButton").Enabled)
                {
                    shown = grid.RowCount;
                    // BeginInvoke posts the click, so the timer tick returns before the
                    // registering code runs.
                    form.BeginInvoke((Action)(() => form.GetType().GetMethod("dashboardRegisterButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty })));
                }
                // closed once the register has committed (its transaction ended), so nothing of it runs into the next test
                else if (shown > 0 && DSet.ExecuteQueryForString("SELECT COUNT(*) FROM panel_data WHERE type = 12") == "1" && Field<object>(DSet, "_transaction") == null) form.Close();
            };
            // The factor button opens the dialog; the loop then waits until the dialog has closed.
            screen.Call("manualDiagnosisFactorBtnClick");
            screen.Until(() => !Application.OpenForms.OfType<Diagnosis.DiagnosisForEnergyLossFactor>().Any());
            // The factor dialog lists at most five causes, and 28 days yield five.
            Assert.Equal(5, shown);
            Assert.Equal("12|Startup factors|1|1", DSet.ExecuteQueryForString("SELECT type || '|' || title || '|' || line_id || '|' || factor_evtype FROM panel_data"));
            // The registered factor panel holds one ranking row per stored diagnosis result.
            Assert.Equal(Count(Diag, "diagnosis_result_data"), Count(DSet, "panel_data_ranking"));
        }
    }
}

/*
 * Exercises the diagnosis settings screen inside a main window whose own load is suppressed, on
 * temporary copies of six databases and two freshly written settings files. Tests set private
 * controls, call private handlers by reflection and pump the message loop, while a timer answers
 * modal forms: it records message-box texts in _messages and hands any other modal dialog to the
 * one-shot _dialog action. Click returns once the expected number of messages has arrived, which
 * is how each test knows that an asynchronous save, delete or sync has finished. Results are read
 * back with SQL counts on the settings and diagnosis databases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.SettingDiagnosis;
using Xunit;

namespace EdgeApp.Tests
{
    /// <summary>
    /// The diagnosis settings screen as the main window holds it, on one low system with points 1 (kWh), 2 (pcs), 3 (kWh).
    /// Message boxes are answered as a user would (Yes / OK); the texts they showed are kept in _messages.
    /// </summary>
    public class DiagnosisSettingsTests : IDisposable
    {
        /// <summary>
        /// OnLoad does nothing, so showing the window skips the main form's own startup, and only
        /// the screen added below loads.
        /// </summary>
        private sealed class Host : MainForm { protected override void OnLoad(EventArgs e) { } }

        private readonly TempHome _home = new TempHome();
        /// <summary>
        /// Shown in the constructor; disposing it disposes the panel and the screen inside it.
        /// </summary>
        private readonly Host _main = new Host { Width = 1400, Height = 900 };
        private readonly SettingDiagnosis.SettingDiagnosis _screen;
        private readonly System.Windows.Forms.Timer _answer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly List<string> _messages = new List<string>();
        /// <summary>
        /// One-shot handler for the next modal form that is not a message box; the timer clears it
        /// before calling, so a test can check that it was used by finding it null.
        /// </summary>
        private Action<Form> _dialog;
        /// <summary>
        /// Folder holding SystemInfo.xml and SystemInfoDiagnosis.xml, read back by the price test.
        /// </summary>
        private readonly string _config;
        private static SQLiteDBAccess DSet => SQLiteDBAccess.DiagnosisSettingInstance;
        private static SQLiteDBAccess Diag => SQLiteDBAccess.DiagnosisInstance;

        public DiagnosisSettingsTests()
        {
            string cfg = _config = _home.Path;
            // Both files are written with defaults and then loaded, so the two settings singletons
            // start from known values.
            SystemSettings.Instance.WriteInitiaFile(Path.Combine(cfg, "SystemInfo.xml"), SystemSettings.LANG_JA);
            SystemSettings.Instance.Load(Path.Combine(cfg, "SystemInfo.xml"));
            SystemSettingsDiagnosis.Instance.WriteInitiaFile(Path.Combine(cfg, "SystemInfoDiagnosis.xml"));
            SystemSettingsDiagnosis.Instance.Load(Path.Combine(cfg, "SystemInfoDiagnosis.xml"));
            // Every store gets a fresh copy of its template; the two action logs are opened as
            // well, since saves and deletes write log rows that the tests count.
            Assert.True(SQLiteDBAccess.Instance.DBConnect(_home.CopyTemplate("EcoAdviser")));
            Assert.True(SQLiteDBAccess.SettingInstance.DBConnect(_home.CopyTemplate("EcoAdviserSettings")));
            Assert.True(Diag.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosis")));
            Assert.True(DSet.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosisSettings")));
            Assert.True(DiagnosisActionLogManagement.Instance.Open(_home.CopyTemplate("EcoAdviserDiagnosisSettingsLog")));
            Assert.True(ActionLogManagement.Instance.Open(_home.CopyTemplate("EcoAdviserLog")));
            var set = SQLiteDBAccess.SettingInstance;
            // One low system with id 1, named Press.
            set.ExecuteNonQuery("INSERT INTO system_info (low_system_id, low_system_name, low_system_type) VALUES (1, 'Press', '1')");
            // Points 1 to 3: point 2 counts pcs and 1 and 3 are kWh, matching the texts that
            // SaveLine1 types.
            for (int i = 1; i <= 3; i++)
                set.ExecuteNonQuery("INSERT INTO point_info (low_system_id, point_id, point_name, point_unit, point_type, decimal_point) VALUES (1, ?, ?, ?, 1, 1)", i, "P" + i, i == 2 ? "pcs" : "kWh");
            Scheduler.Instance.Run();
            // Skips the main window and non-modal forms; boxes are matched by a type name
            // containing MessageBox.
            _answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f == _main || !f.Modal) continue;
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // Uses the private msgbox_text field when the box type has one, and the
                        // caption otherwise.
                        _messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Text);
                        // Yes is set and the box is closed, so the waiting code resumes as after a
                        // user's Yes.
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                    else if (_dialog != null) { var d = _dialog; _dialog = null; d(f); }
                }
            };
            // The timer only ticks while a message loop runs, which Pump and the modal loops
            // provide.
            _answer.Start();
            // The screen fills a panel in the main window.
            var panel = new Panel { Dock = DockStyle.Fill };
            _main.Controls.Add(panel);
            _screen = new SettingDiagnosis.SettingDiagnosis { Dock = DockStyle.Fill };
            panel.Controls.Add(_screen);
            _main.Show();
            // 800 ms for the screen's load to fill its grids before any test focuses a row.
            Pump(800);
        }

        public void Dispose()
        {
            // Timer first so no tick reaches a disposed form; then the window, the scheduler
            // reset, the logs and databases, and last the folder whose files they held open.
            _answer.Dispose();
            _main.Dispose();
            Scheduler.Instance.Init();
            DiagnosisActionLogManagement.Instance.Close();
            ActionLogManagement.Instance.Close();
            foreach (var db in new[] { SQLiteDBAccess.Instance, SQLiteDBAccess.SettingInstance, Diag, DSet }) db.DBDisconnect();
            _home.Dispose();
        }

        private static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
        }

        /// <summary>
        /// Looks only at fields declared on the runtime type itself, not on its base classes.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        private T C<T>(string name) => Field<T>(_screen, name);
        private GridView Grid(string name) => C<GridView>(name);

        /// <summary>Runs a handler of the screen (or a dialog) and waits for the message that ends the job.</summary>
        private string Click(object target, string handler, int messages = 1)
        {
            // Counting starts here, so texts from earlier steps do not end the wait.
            int before = _messages.Count;
            // The handler gets a null sender and empty event args.
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
            var end = DateTime.Now.AddSeconds(30);
            // Waits up to 30 s for the given number of new texts; with messages = 0 it does not
            // wait at all.
            while (_messages.Count < before + messages && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
            // A short extra pump lets work after the last message finish, such as fields cleared
            // after a delete.
            Pump(100);
            // The newest text, or null if none arrived; for a confirmation followed by a result,
            // this is the result.
            return _messages.Count > before ? _messages.Last() : null;
        }

        /// <summary>
        /// Reads the first cell of the first row as a long, for COUNT queries.
        /// </summary>
        private static long Count(SQLiteDBAccess db, string sql, params object[] values) => Convert.ToInt64(db.ExecuteQuery(sql, values).Rows[0][0]);

        /// <summary>Fills line 1 on the equipment page (points as the point tree drops them) with the given takt time and saves.</summary>
        private string SaveLine1(string takt)
        {
            Grid("diagnosisTargetDataGridView").FocusedRowHandle = 0;
            Pump(200);
            C<Control>("lineNameText").Text = "LineA";
            // Texts take the form id: name[unit], as the point tree drops them; the ids decide
            // which points are stored.
            C<Control>("energyPointText").Text = "001_0001: P1[kWh]";
            C<Control>("productionPointText").Text = "001_0002: P2[pcs]";
            C<Control>("measurePointTxt").Text = "001_0003: P3[kWh]";
            C<Control>("taktTimeTxt").Text = takt;
            return Click(_screen, "saveButtonFromLineinfo_Click");
        }

        [Fact]
        public void SavedLineIsInAllItsTablesAndReloads()
        {
            // APPLY_OK is the text the save ends on.
            Assert.Equal(ConstantAI.LSTG05_MSG_APPLY_OK, SaveLine1("60"));
            var line = DSet.ExecuteQuery("SELECT line_name, ene_lowsystem_id, ene_id, p_id, util_id, takt_time FROM line_info WHERE line_id = 1").Rows[0];
            // Energy system 1, energy point 1, production point 2, utility point 3 from the
            // measure-point text, takt 60.
            Assert.Equal("LineA,1,1,2,3,60", string.Join(",", line.ItemArray));
            var points = DSet.ExecuteQuery("SELECT point_id FROM line_point_info WHERE line_id = 1").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
            // Eight point rows for the line: besides the three chosen points, the save adds 4, 5,
            // 6, 10 and 11.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 10, 11 }, points.OrderBy(p => p));
            // Thresholds are stored for six distinct evaluation ids.
            Assert.Equal(6, Count(DSet, "SELECT COUNT(DISTINCT ev_id) FROM deterioration_thsh_info WHERE line_id = 1"));
            // The save wrote at least one diagnosis action log row within the last hour.
            Assert.True(DiagnosisActionLogManagement.Instance.Get(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)).Rows.Count > 0);
            // Focusing row 1, an empty line, clears the fields; going back to row 0 reloads the
            // saved values from the database.
            Grid("diagnosisTargetDataGridView").FocusedRowHandle = 1;
            Pump(300);
            Assert.Equal("", C<Control>("lineNameText").Text);
            Grid("diagnosisTargetDataGridView").FocusedRowHandle = 0;
            Pump(300);
            Assert.Equal("LineA", C<Control>("lineNameText").Text);
            Assert.Equal("60", C<Control>("taktTimeTxt").Text);
            Assert.Contains("P2", C<Control>("productionPointText").Text);
        }

        [Fact]
        public void ClearedWorkStartTimeIsAskedForWhenSaving()
        {
            // Ticking this check and then clearing the start date makes the save stop with the
            // missing-value message that names the work start time.
            C<CheckEdit>("productNumNoneExistCheckEdit").Checked = true;
            C<BaseEdit>("startupDateEdit").EditValue = null;
            Assert.Equal(string.Format(ConstantAI.SETTING_LOWSYSTEM_MSG_NULL, ConstantAI.LSTG01_CTRL_START_WORK_TIME), SaveLine1("60"));
            // The refused save stored no line.
            Assert.Equal(0, Count(DSet, "SELECT COUNT(*) FROM line_info"));
        }

        [Fact]
        public void TaktTimeOutOfRangeIsRefused()
        {
            // 1441 is refused with some message other than APPLY_OK, and no line row is stored.
            Assert.NotEqual(ConstantAI.LSTG05_MSG_APPLY_OK, SaveLine1("1441"));
            Assert.Equal(0, Count(DSet, "SELECT COUNT(*) FROM line_info"));
        }

        [Fact]
        public void DeleteRemovesTheLineFromEveryTable()
        {
            SaveLine1("60");
            DSet.ExecuteNonQuery("INSERT INTO possible_cause_info (line_id, cause_id, cause_name, lowsystem_id, point_id) VALUES (1, 1, 'Heat', 1, 3)");
            Diag.ExecuteNonQuery("INSERT INTO user_fbpA_data (line_id, ev_type, cause_id, point) VALUES (1, 1, 1, 2.5)");
            Diag.ExecuteNonQuery("INSERT INTO el_day_data (line_id, date_time) VALUES (1, '2020-07-01')");
            Grid("diagnosisTargetDataGridView").FocusedRowHandle = 0;
            Pump(200);
            // the confirmation, then the end message
            Assert.Equal(ConstantAI.LINEINFO_SUCCESS_DELETE_MESSAGE, Click(_screen, "deleteButtonFromLineinfo_Click", 2));
            // Every settings table keyed by line_id is checked, with the table name as the failure
            // message.
            foreach (var table in new[] { "line_info", "break_time_info", "line_point_info", "deterioration_thsh_info", "possible_cause_info" })
                Assert.True(Count(DSet, "SELECT COUNT(*) FROM " + table + " WHERE line_id = 1") == 0, table);
            foreach (var table in new[] { "user_fbpA_data", "el_day_data" })
                Assert.True(Count(Diag, "SELECT COUNT(*) FROM " + table + " WHERE line_id = 1") == 0, table);
            // The edit fields are cleared after the delete.
            Assert.Equal("", C<Control>("lineNameText").Text);
        }

        [Fact]
        public void DeleteCancelledBeforeItsTaskStartsKeepsTheLineAndTheNextDeleteRuns()
        {
            for (int id = 1; id <= 3; id++)
            {
                // Three ready-made lines, each with one day row in the diagnosis database.
                DSet.ExecuteNonQuery("INSERT INTO line_info (line_id, line_name, ene_lowsystem_id, ene_id, p_setting, takt_time, shift_time, startup_mask_time, shutdowm_mask_time, holiday_prdct_num, ene_thsh, util_thsh, work_start_time, work_end_time) VALUES (?, ?, 1, 1, 0, 60, 0, 0, 0, 0, 2, 2, '08:00', '17:00')", id, "L" + id);
                Diag.ExecuteNonQuery("INSERT INTO el_day_data (line_id, date_time) VALUES (?, '2020-07-01')", id);
            }
            // InitializeLineInfo reloads the line grid after the direct inserts.
            _screen.GetType().GetMethod("InitializeLineInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_screen, null);
            Grid("diagnosisTargetDataGridView").FocusedRowHandle = 1;
            Pump(300);
            var errors = new List<Exception>();
            // Exceptions raised on the UI thread during the cancel are collected instead of ending
            // the run.
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += onError;
            // the scheduler is busy with another task, so the delete's task still waits when the user presses the wait panel's cancel
            var busy = new ManualResetEventSlim();
            // Busy blocks on the event and holds the scheduler, so the delete task queued after it
            // cannot start.
            Scheduler.Instance.AddTask(new Scheduler.TaskInfo { TaskName = "Busy", ExecuteTime = DateTime.Now, ExecuteProcess = t => { busy.Wait(); return 0; } });
            try
            {
                // Waits until Busy really runs, otherwise the delete could start first.
                ScreenDriver.WaitFor(() => Scheduler.Instance.GetTask("Busy")?.IsExecuting == true);
                // Click returns after one message, the delete confirmation answered Yes.
                Click(_screen, "deleteButtonFromLineinfo_Click");
                // The wait panel is a direct child of the screen, and its only SimpleButton is the
                // cancel.
                var cancel = _screen.Controls.Find("apputilWaitPanel", false).Single().Controls.OfType<SimpleButton>().Single();
                cancel.Focus();   // as the click on it does
                cancel.PerformClick();
                // Released only after the cancel, so the delete task is still waiting when it is
                // cancelled.
                busy.Set();
                ScreenDriver.WaitFor(() => _messages.Last() == ConstantAI.LINEINFO_CANCEL_DELETE_MESSAGE);
                Pump(300);
                Assert.Empty(errors);
                Assert.Equal(2, Count(DSet, "SELECT COUNT(*) FROM line_info WHERE line_id = 2") + Count(Diag, "SELECT COUNT(*) FROM el_day_data WHERE line_id = 2"));
                Grid("diagnosisTargetDataGridView").FocusedRowHandle = 2;
                Pump(300);
                Assert.Equal(ConstantAI.LINEINFO_SUCCESS_DELETE_MESSAGE, Click(_screen, "deleteButtonFromLineinfo_Click", 2));
                Assert.Equal(0, Count(DSet, "SELECT COUNT(*) FROM line_info WHERE line_id = 3") + Count(Diag, "SELECT COUNT(*) FROM el_day_data WHERE line_id = 3"));
                // Only the completed delete wrote a log row; the cancelled one wrote none.
                Assert.Equal(1, DiagnosisActionLogManagement.Instance.Get(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)).Rows.Count);
            }
            finally { busy.Set(); Application.ThreadException -= onError; }
        }

        [Fact]
        public void WorkTimesOfTheFocusedLineAreAppliedToAllLinesWithoutProductionCount()
        {
            foreach (var l in new[] { Tuple.Create(1, 0, "08:00", "17:00"), Tuple.Create(2, 0, "09:30", "18:30"), Tuple.Create(3, 1, "06:00", "15:00") })
                DSet.ExecuteNonQuery("INSERT INTO line_info (line_id, line_name, ene_lowsystem_id, ene_id, p_setting, takt_time, shift_time, startup_mask_time, shutdowm_mask_time, holiday_prdct_num, ene_thsh, util_thsh, work_start_time, work_end_time) VALUES (?, ?, 1, 1, ?, 60, 0, 0, 0, 0, 2, 2, ?, ?)",
                    l.Item1, "L" + l.Item1, l.Item2, l.Item3, l.Item4);
            _screen.GetType().GetMethod("InitializeLineInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_screen, null);
            Grid("diagnosisTargetDataGridView").FocusedRowHandle = 1;
            Pump(200);
            Grid("diagnosisTargetDataGridView").FocusedRowHandle = 0;
            Pump(300);
            Click(_screen, "SyncDiagnosisTimeButton_Click");
            var times = DSet.ExecuteQuery("SELECT line_id, work_start_time, work_end_time FROM line_info ORDER BY line_id").Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray));
            Assert.Equal(new[] { "1,08:00,17:00", "2,08:00,17:00", "3,06:00,15:00" }, times);
        }

        [Fact]
        public void BreakTimesOfTheFocusedLineAreAppliedToAllLines()
        {
            for (int id = 1; id <= 3; id++)
                DSet.ExecuteNonQuery("INSERT INTO line_info (line_id, line_name, ene_lowsystem_id, ene_id, p_setting, takt_time, shift_time, startup_mask_time, shutdowm_mask_time, holiday_prdct_num, ene_thsh, util_thsh, work_start_time, work_end_time) VALUES (?, ?, 1, 1, 0, 60, 0, 0, 0, 0, 2, 2, '08:00', '17:00')", id, "L" + id);
            foreach (var b in new[] { "1,10:00,10:10", "2,12:00,13:00", "3,15:00,15:10" })
                DSet.ExecuteNonQuery("INSERT INTO break_time_info (line_id, break_id, break_start_time, break_end_time) VALUES (1, ?, ?, ?)", b.Split(','));
            DSet.ExecuteNonQuery("INSERT INTO break_time_info (line_id, break_id, break_start_time, break_end_time) VALUES (2, 1, '09:00', '09:30')");
            _screen.GetType().GetMethod("InitializeLineInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_screen, null);
            Grid("diagnosisTargetDataGridView").FocusedRowHandle = 1;
            Pump(200);
            Grid("diagnosisTargetDataGridView").FocusedRowHandle = 0;
            Pump(300);
            // No message is awaited; the job runs as a scheduler task, and its disappearance marks
            // the end.
            Click(_screen, "syncDiagnosisBreakTimeButton_Click", 0);
            ScreenDriver.WaitFor(() => Scheduler.Instance.GetTask("syncDiagnosisBreakTimeProcess") == null);
            Pump(500);
            var breaks = DSet.ExecuteQuery("SELECT line_id, break_id, break_start_time, break_end_time FROM break_time_info ORDER BY line_id, break_id").Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray));
            Assert.Equal(Enumerable.Range(1, 3).SelectMany(l => new[] { l + ",1,10:00,10:10", l + ",2,12:00,13:00", l + ",3,15:00,15:10" }), breaks);
        }

        [Fact]
        public void CauseRowIsEditedInItsDialogAndDeleted()
        {
            SaveLine1("60");
            // The cause rows live on the energy loss page.
            C<DevExpress.XtraBars.Navigation.NavigationPane>("settingDiagnosisPane").SelectedPage = C<DevExpress.XtraBars.Navigation.NavigationPage>("energyLossFactorSettingPage");
            Grid("targetEquipmentGridView").FocusedRowHandle = 1;
            Pump(200);
            Grid("targetEquipmentGridView").FocusedRowHandle = 0;
            Pump(300);
            // Row 1 of the cause grid is the row to edit.
            Grid("addInfoGridView").FocusedRowHandle = 1;
            Pump(200);
            // Set before the edit button is invoked, since that button opens the cause dialog
            // modally.
            _dialog = f =>
            {
                Field<Control>(f, "causeNameText").Text = "Shift";
                // The combo indexes pick point 3 and data type 4, as the stored row shows.
                Field<ComboBoxEdit>(f, "pointCombo").SelectedIndex = 2;
                Field<ComboBoxEdit>(f, "dataTypeCombo").SelectedIndex = 3;
                f.GetType().GetMethod("saveButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            };
            // Returns when the dialog closes, by which time the timer has used _dialog.
            _screen.GetType().GetMethod("addInfoEditButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_screen, new object[] { null, EventArgs.Empty });
            Assert.Null(_dialog);
            // Cause id 2 is row 1 plus one; low system 1, point 3, data type 4.
            Assert.Equal("2,Shift,1,3,4", string.Join(",", DSet.ExecuteQuery("SELECT cause_id, cause_name, lowsystem_id, point_id, data_type FROM possible_cause_info WHERE line_id = 1").Rows[0].ItemArray));
            Pump(200);
            Assert.Equal("Shift", Grid("addInfoGridView").GetRowCellValue(1, "cause_name"));
            // A confirmation, then LSTG02_MSG_DELETE_OK; afterwards no cause rows remain.
            Assert.Equal(ConstantAI.LSTG02_MSG_DELETE_OK, Click(_screen, "deleteButtonFromPossibleCause_Click", 2));
            Assert.Equal(0, Count(DSet, "SELECT COUNT(*) FROM possible_cause_info"));
        }

        [Fact]
        public void CalculatedPointWithABadFormulaIsRefusedAndAGoodOneSaved()
        {
            // The first formula ends on a dangling operator and is refused; the second is saved.
            foreach (var formula in new[] { "[001_0001] +* ", "[001_0001] + [001_0003]" })
            {
                // Shown modelessly, so the test can fill it and read its DialogResult.
                using (var dialog = new SettingDiagOperationDialogView())
                {
                    dialog.Show();
                    Pump(300);
                    Field<Control>(dialog, "nameText").Text = "Calc";
                    Field<Control>(dialog, "unitCombo").Text = "kWh";
                    Field<Control>(dialog, "operationText").Text = formula;
                    int before = _messages.Count;
                    dialog.GetType().GetMethod("okButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    // The wait stops on acceptance, on a message box (the refusal) or after 15 s.
                    var end = DateTime.Now.AddSeconds(15);
                    while (dialog.DialogResult != DialogResult.OK && _messages.Count == before && DateTime.Now < end) Pump(20);
                    // A refusal leaves DialogResult not OK and adds no row.
                    Assert.Equal(formula.Contains("*"), dialog.DialogResult != DialogResult.OK);
                    // The good formula adds one row to d_operation_point_info, so the count is 0
                    // after the first pass and 1 after the second.
                    Assert.Equal(formula.Contains("*") ? 0 : 1, Count(DSet, "SELECT COUNT(*) FROM d_operation_point_info"));
                }
            }
        }

        [Fact]
        public void ResetSetsTheLearnedWeightsBackToOne()
        {
            foreach (var line in new[] { 1, 2 })
                foreach (var ev in new[] { 1, 2 })
                {
                    Diag.ExecuteNonQuery("INSERT INTO user_fbpA_data (line_id, ev_type, cause_id, point) VALUES (?, ?, 3, 2.5)", line, ev);
                    Diag.ExecuteNonQuery("INSERT INTO user_fbpB_data (line_id, ev_type, cause_id, cause_det_id, point) VALUES (?, ?, 3, 1, 0.5)", line, ev);
                }
            // Focus is moved away and back so that evaluation row 0 loads.
            Grid("evaluateInfoGridView").FocusedRowHandle = 1;
            Pump(100);
            Grid("evaluateInfoGridView").FocusedRowHandle = 0;
            // With checkEdit1 ticked, both update buttons are expected to be enabled.
            C<CheckEdit>("checkEdit1").Checked = true;
            Pump(200);
            Assert.True(C<Control>("partUpdateButton").Enabled);
            Assert.True(C<Control>("simpleButton1").Enabled);   // weights learned after the screen opened can be reset for all lines
            Assert.Equal(ConstantAI.LSTG06_MSG_EQUIPMENT_RESET_END, Click(_screen, "resetButtonFromEquipmentSetting_Click", 2));
            foreach (var table in new[] { "user_fbpA_data", "user_fbpB_data" })
                Assert.Equal("1,1", string.Join(",", Diag.ExecuteQuery(string.Format("SELECT line_id, ev_type FROM {0} WHERE point = 1", table)).Rows.Cast<DataRow>().Select(r => r[0] + "," + r[1])));
            // The all-lines update then sets every row to 1: 4 + 4 = 8.
            Click(_screen, "allUpdateButton_Click", 2);
            Assert.Equal(8, Count(Diag, "SELECT (SELECT COUNT(*) FROM user_fbpA_data WHERE point = 1) + (SELECT COUNT(*) FROM user_fbpB_data WHERE point = 1)"));
        }

        [Fact]
        public void ElectricityPriceIsSavedToTheDiagnosisSettingsFile()
        {
            // Typing a unit and a price enables the apply button.
            C<Control>("unitNameText").Text = "EUR";
            C<Control>("unitPriceText").Text = "25.5";
            Pump(100);
            Assert.True(C<Control>("priceApplyButton").Enabled);
            // Applying writes both values into SystemInfoDiagnosis.xml and disables the button
            // again.
            Click(_screen, "priceApplyButton_Click");
            string xml = File.ReadAllText(Path.Combine(_config, "SystemInfoDiagnosis.xml"));
            Assert.Contains("<UnitMoney>EUR</UnitMoney>", xml);
            Assert.Contains("<ElectricityUnitPrice>25.5</ElectricityUnitPrice>", xml);
            Assert.False(C<Control>("priceApplyButton").Enabled);
        }
    }
}

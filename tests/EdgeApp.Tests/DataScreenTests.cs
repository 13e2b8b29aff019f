/*
 * Drives the data management screen on a real main window, with four SQLite databases copied from
 * templates into a temporary home and seeded with one source, two points, one calculated point and
 * six quarter-hour rows. Each test calls the screen's private handlers by reflection, then pumps
 * the message loop until asynchronous work lands, and reads private fields to check the grid, tree
 * and selection. A timer answers every message box with Yes and keeps its text in _messages, so
 * tests can assert on what a user would have seen. Dialogs that a handler opens modally are
 * answered through Answer, which must be armed before the handler that opens them runs.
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
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EdgeApp.Common;
using EdgeApp.DataManagement;
using EdgeApp.Main;
using EdgeApp.Models;
using Xunit;

namespace EdgeApp.Tests
{
    /// <summary>The data screen (navigation "data") on a source, points and collected rows written here.</summary>
    public class DataScreenTests : IDisposable
    {
        /// <summary>
        /// Owns the temporary folder that holds the database copies and output files; it is
        /// disposed last, after every connection is closed.
        /// </summary>
        private readonly TempHome _home = new TempHome();
        /// <summary>
        /// Disposing this window in Dispose also disposes the screen added to its controls.
        /// </summary>
        private readonly MainForm _host = new MainForm();
        private readonly DataManagementView _view;
        /// <summary>
        /// Texts of every message box the timer closed, in the order they appeared; tests compare
        /// them to Constant values or expect none.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        /// <summary>
        /// Ticks every 50 ms on the UI thread, so it only fires while a message loop runs: inside a
        /// modal box's own loop, or during Pump and PumpUntil.
        /// </summary>
        private readonly System.Windows.Forms.Timer _boxes = new System.Windows.Forms.Timer { Interval = 50 };
        private static SQLiteDBAccess Settings => SQLiteDBAccess.SettingInstance;

        public DataScreenTests()
        {
            // Each singleton connects to a fresh copy of its template, so tests never share rows;
            // the assert stops the test at once if a copy cannot be opened.
            Assert.True(SQLiteDBAccess.Instance.DBConnect(_home.CopyTemplate("EcoAdviser")));
            Assert.True(Settings.DBConnect(_home.CopyTemplate("EcoAdviserSettings")));
            Assert.True(SQLiteDBAccess.DiagnosisInstance.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosis")));
            Assert.True(SQLiteDBAccess.DiagnosisSettingInstance.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosisSettings")));
            // One source with id 1; the asserts below show its points as 001_0001 and 001_0002 in
            // the grid and the calculated point as OPE_0001 in the tree.
            Settings.ExecuteNonQuery("INSERT INTO system_info(low_system_id,low_system_name,low_system_type,acquisition,path_collection,path_demand) VALUES (1,'Meter A','EcoServerⅢ',2,'x','y')");
            // The formula refers to point 001_0001; the tree lists this point as OPE_0001: Sum.
            Settings.ExecuteNonQuery("INSERT INTO operation_point_info(point_id,point_name,point_unit,point_type,decimal_point,operation) VALUES (1,'Sum','kWh',1,2,'[001_0001]*2')");
            // Point 1 keeps two decimals and point 2 one, which is why the CSV test expects 0,50
            // for 0.5 but 20,3 for 20.25.
            Settings.ExecuteNonQuery("INSERT INTO point_info(low_system_id,point_id,point_name,point_unit,point_type,decimal_point,multiplier) VALUES (1,1,'Power','kWh',1,2,1),(1,2,'Temp','C',2,1,1)");
            // quarter hours 10:00..11:15 of 2021-03-30
            for (int q = 0; q < 6; q++)
            {
                // For q = 0..5 this writes 10:00, 10:15, ... 11:15 with value_0001 = q + 0.5 (0.5
                // up to 5.5) and value_0002 fixed at 20.25; times are stored as yyyy-MM-dd HH:mm
                // text.
                SQLiteDBAccess.Instance.ExecuteNonQuery("INSERT INTO collection_data(low_system_id,date_time,value_0001,value_0002) VALUES (1,?,?,?)",
                    new DateTime(2021, 3, 30, 10, 0, 0).AddMinutes(15 * q).ToString("yyyy-MM-dd HH:mm"), q + 0.5, 20.25);
            }
            // every message box is answered Yes/OK and its text kept
            _boxes.Tick += (s, e) =>
            {
                // Boxes are matched by type name, so any visible form named MessageBoxForm counts;
                // the list is copied first so closing boxes does not change the sequence being
                // enumerated.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    // The text comes from the box's private msgbox_text field, not from its
                    // caption.
                    _messages.Add((string)Field(box, "msgbox_text"));
                    // Setting DialogResult on a modal form ends its ShowDialog, so the code that
                    // raised the box resumes as if the user had pressed Yes or OK.
                    box.DialogResult = DialogResult.Yes;
                }
            };
            _boxes.Start();
            // Started before the view exists so any task the screen places on the scheduler can
            // run; Dispose resets it with Init.
            Scheduler.Instance.Run();
            _view = new DataManagementView { Dock = DockStyle.Fill };
            // the screen lives in the main window (its wait panel disables the navigation bar); its Load runs as on showing
            _host.Controls.Add(_view);
            // Load is invoked by reflection rather than by showing the window; the rest of the
            // handler finishes while the message loop is pumped below.
            Call("DataManagementView_Load", _view, EventArgs.Empty);
            PumpUntil(() => Field(_view, "_lowSystemDataTable") != null); // the last step of Load after its awaits
        }

        public void Dispose()
        {
            // The timer goes first so no tick can reach a form being disposed.
            _boxes.Dispose();
            _host.Dispose();
            // Init returns the shared scheduler to its start state; the next test's constructor
            // calls Run again.
            Scheduler.Instance.Init();
            foreach (var db in new[] { SQLiteDBAccess.Instance, Settings, SQLiteDBAccess.DiagnosisInstance, SQLiteDBAccess.DiagnosisSettingInstance })
            {
                // Connections close before the temporary home is deleted, since the database files
                // inside it stay open until then.
                db.DBDisconnect();
            }
            _home.Dispose();
        }

        /// <summary>
        /// Walks up the base types because GetField with NonPublic does not return private fields
        /// declared on a base class; MissingFieldException is thrown when no type in the chain has
        /// the name, so a renamed field fails the test plainly.
        /// </summary>
        private static object Field(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        private object Call(string name, params object[] args) => CallOn(_view, name, args);

        /// <summary>
        /// Finds only non-public instance methods of the runtime type; an exception thrown inside
        /// the handler arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object CallOn(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Pumps the UI message loop every 5 ms until the condition holds, for at most 30 seconds;
        /// the final assert turns a timeout into a failure rather than a hang. The test runs on the
        /// UI thread, so the continuations of the screen's awaits and the timer ticks only run
        /// inside DoEvents here.
        /// </summary>
        private static void PumpUntil(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
            Assert.True(done());
        }

        /// <summary>
        /// Pumps for a fixed time, for effects with nothing to poll, such as a mode change
        /// settling.
        /// </summary>
        private static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
        }

        /// <summary>Runs the action on the first shown form of type T (a user answering a dialog).</summary>
        private static void Answer<T>(Action<T> action) where T : Form
        {
            // Each call gets its own timer, which disposes itself on the first tick that finds a
            // visible T, so the action runs once. It must be armed before the call that shows the
            // dialog: ShowDialog blocks the test, and only ticks inside the dialog's own loop can
            // reach it.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Private controls and state of the screen, looked up afresh on every access.
        /// </summary>
        private TreeList Tree => (TreeList)Field(_view, "extractionPointTreeList");
        private ComboBoxEdit Interval => (ComboBoxEdit)Field(_view, "extractionIntervalComboBox");
        private List<PointInfo> Selected => (List<PointInfo>)Field(_view, "_selectedPointList");
        /// <summary>
        /// Null until an extraction has bound a table to the grid, which
        /// NothingRunsWithoutAChosenPoint relies on.
        /// </summary>
        private DataTable Grid => (DataTable)((DevExpress.XtraGrid.GridControl)Field(_view, "extractionDataGrid")).DataSource;

        /// <summary>
        /// Yields nodes depth first, each parent before its children, over every level of the tree.
        /// </summary>
        private static IEnumerable<TreeListNode> All(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (var c in All(n.Nodes)) yield return c;
            }
        }

        /// <summary>
        /// Checking a bar item switches the screen's mode; the 200 ms pump gives the screen time to
        /// react before the test goes on.
        /// </summary>
        private void Mode(string barCheck)
        {
            ((DevExpress.XtraBars.BarCheckItem)Field(_view, barCheck)).Checked = true;
            Pump(200);
        }

        /// <summary>Checks the point leaves of one source in the point tree as the user does.</summary>
        private void CheckPoints(long lowSystemId)
        {
            // Only leaves qualify: a node with a parent and no children whose low_system_id cell
            // equals the given id; the list is taken first so the loop is not over a live
            // enumeration while handlers run.
            foreach (var n in All(Tree.Nodes).Where(n => n.ParentNode != null && n.Nodes.Count == 0 && Convert.ToInt64(n.GetValue("low_system_id")) == lowSystemId).ToList())
            {
                n.Checked = true;
                // The AfterCheckNode handler is called by hand after each check, as the tree
                // raises it for a user's click, so the point reaches _selectedPointList.
                Call("extractionPointTreeList_AfterCheckNode", Tree, new NodeEventArgs(n));
            }
        }

        /// <summary>
        /// Sets both date editors; the screen's own handlers may move either end, as
        /// TooLongRangesAreRefusedOrCut shows.
        /// </summary>
        private void Range(DateTime start, DateTime end)
        {
            ((DateEdit)Field(_view, "extractionStartDateEdit")).DateTime = start;
            ((DateEdit)Field(_view, "extractionEndDateEdit")).DateTime = end;
        }

        private void ExtractQuarterHours()
        {
            Mode("barCheckExtraction");
            CheckPoints(1);
            // Index 0 is used as the quarter-hour interval, matching the 15-minute rows this
            // helper expects.
            Interval.SelectedIndex = 0;
            // the screen rounds both ends down to the hour: 11:40 is 11:00
            Range(new DateTime(2021, 3, 30, 10, 0, 0), new DateTime(2021, 3, 30, 11, 40, 0));
            var b = (Button)Field(_view, "multiFunctionButton");
            // The extraction completes asynchronously, so the grid is polled until a DataTable is
            // bound.
            Call("extractionButton_Click", Field(_view, "multiFunctionButton"), EventArgs.Empty);
            PumpUntil(() => Grid != null);
        }

        [Fact]
        public void ExtractionFillsTheGridWithTheCollectedRowsOfTheChosenPoints()
        {
            ExtractQuarterHours();
            // Columns are date_time plus the point ids in selection order; the display names
            // appear only in the CSV headers.
            Assert.Equal(new[] { "date_time", "001_0001", "001_0002" }, Grid.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // With the end cut to 11:00 the five rows run 10:00 to 11:00 inclusive and the 11:15
            // row is left out; column 1 is q + 0.5, column 2 the fixed 20.25.
            Assert.Equal(new[] { "10:00 0.5 20.25", "10:15 1.5 20.25", "10:30 2.5 20.25", "10:45 3.5 20.25", "11:00 4.5 20.25" },
                Grid.Rows.Cast<DataRow>().Select(r => $"{(DateTime)r[0]:HH:mm} {r[1]} {r[2]}"));
            Assert.True(((Button)Field(_view, "dataOutputButton")).Enabled);
            Assert.Empty(_messages);
        }
        [Fact]
        public void CsvOutputTakesTheSeparatorQuoteDecimalAndDateFormatSetInTheFormatDialog()
        {
            // A fresh system settings file gives the format dialog a file to save into, and the
            // test reads back what it wrote.
            string xml = Path.Combine(_home.Path, Program.GetSystemFileName());
            // 0 is the success code.
            Assert.Equal(0, SystemSettings.Instance.WriteInitiaFile(xml, SystemSettings.Instance.Language));
            ExtractQuarterHours();
            // Armed first, because outputSettingBarItem_ItemClick opens DataOutputSettingCSVFrom
            // modally and waits for it.
            Answer<DataOutputSettingCSVFrom>(form =>
            {
                ((ComboBoxEdit)Field(form, "comboBoxEditEncode")).SelectedIndex = 1; // UTF-8 (with BOM)
                ((ComboBoxEdit)Field(form, "comboBoxEditDecimal")).SelectedIndex = 1;
                ((ComboBoxEdit)Field(form, "comboBoxEditSplit")).SelectedIndex = 2;
                ((ComboBoxEdit)Field(form, "comboBoxEditQuote")).SelectedIndex = 1;
                ((Control)Field(form, "textEditTimeFormat")).Text = "DD.MM.YYYY hh-mm";
                ((Control)Field(form, "textEditDateName")).Text = "Zeit";
                ((Control)Field(form, "textEditFolder")).Text = _home.Path;
                // okButton_Click stores the chosen options; the expected output shows separator
                // index 2 as a semicolon, quote index 1 as double quotes and decimal index 1 as a
                // comma.
                CallOn(form, "okButton_Click", null, EventArgs.Empty);
            });
            // Returns only after the armed answer has pressed OK, so the chosen time format is
            // already in the settings file.
            Call("outputSettingBarItem_ItemClick", null, null);
            Assert.Contains("DD.MM.YYYY hh-mm", File.ReadAllText(xml));

            // the rows in the grid's order, written as the output button writes them after its save dialog
            string csv = Path.Combine(_home.Path, "out.csv");
            // ExtractDataGridToDataTable returns the rows as the grid shows them, and the writer
            // applies the stored format; 0 means success.
            Assert.Equal(0, DataCSVFileOutput.OutPutDataFile(csv, (DataTable)Call("ExtractDataGridToDataTable")));
            // The file starts with the UTF-8 byte order mark that encoding index 1 selects.
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, File.ReadAllBytes(csv).Take(3));
            // Worked for q = 4: hour 10 + 4/4 = 11, minutes 4 % 4 * 15 = 00, value 4,50, so the
            // line reads "30.03.2021 11-00";"4,50";"20,3"; headers are names with units in
            // brackets, and the date column takes the name Zeit.
            Assert.Equal("\"Zeit\";\"Power[kWh]\";\"Temp[C]\"\r\n" + string.Concat(Enumerable.Range(0, 5).Select(q =>
                $"\"30.03.2021 {10 + q / 4}-{q % 4 * 15:D2}\";\"{q},50\";\"20,3\"\r\n")), File.ReadAllText(csv));
        }

        [Fact]
        public void CsvOutputKeepsThePointBeforeFractionalSeconds()
        {
            Assert.Equal(0, SystemSettings.Instance.WriteInitiaFile(Path.Combine(_home.Path, Program.GetSystemFileName()), SystemSettings.Instance.Language));
            // Set on the in-memory settings only; the writer reads it, as the expected text shows.
            SystemSettings.Instance.DataFileCsvDateFormat = "hh:mm:ss.sss";
            ExtractQuarterHours();
            string csv = Path.Combine(_home.Path, "out.csv");
            Assert.Equal(0, DataCSVFileOutput.OutPutDataFile(csv, (DataTable)Call("ExtractDataGridToDataTable")));
            // The point before the fractional seconds survives as written, while the field
            // separator stays the default comma.
            Assert.Equal("10:00:00.000", File.ReadAllLines(csv)[1].Split(',')[0]);
        }

        [Fact]
        public void AnImportedSheetSpansOnlyTheRowsInsideTheSavePeriod()
        {
            ExtractQuarterHours();
            // The grid's table is exported as it is, then reopened with ClosedXML to be altered.
            string xlsx = Path.Combine(_home.Path, "data.xlsx");
            Assert.True(DataExcelExportImport.Export(Grid, xlsx));
            using (var wb = new ClosedXML.Excel.XLWorkbook(xlsx))
            {
                // a first row from before the save period (ten years), left in the sheet
                var ws = wb.Worksheet(1);
                // Inserting above row 2 keeps the header in row 1 and makes the extra row the
                // first data row.
                ws.Row(2).InsertRowsAbove(1);
                ws.Cell(2, 1).Value = new DateTime(2011, 3, 30, 10, 0, 0);
                ws.Cell(2, 2).Value = 1;
                ws.Cell(2, 3).Value = 2;
                wb.Save();
            }
            // The error's type is the failure message, so a refused import shows why.
            Assert.True(DataExcelExportImport.Import(xlsx, out DataTable imported, out _, out _, out var error), error?.ErrType.ToString());
            // Six data rows sit in the sheet, but only the five 2021 rows are imported.
            Assert.Equal(5, imported.Rows.Count);
        }

        [Fact]
        public void ASavedSettingOpensWithItsPointsAndInterval()
        {
            Mode("barCheckExtraction");
            CheckPoints(1);
            // Index 1 makes the saved data_period differ from the default 0, so reopening can be
            // checked.
            Interval.SelectedIndex = 1;
            // The outer answer drives the setting list; inside it, the name dialog is armed before
            // acceptButton_Click, which opens that dialog.
            Answer<DataOutputSettingForm>(form =>
            {
                Answer<NameInputDialog>(dialog =>
                {
                    ((Control)Field(dialog, "nameTextEdit")).Text = "daily A";
                    CallOn(dialog, "okButton_Click", null, EventArgs.Empty);
                });
                ((GridView)Field(form, "settingGridView")).FocusedRowHandle = 2;
                CallOn(form, "acceptButton_Click", null, EventArgs.Empty);
            });
            // Runs modally through both dialogs and returns once they are answered, so the row is
            // stored by the next line.
            Call("barButtonSaveAs_ItemClick", null, null);
            var row = Settings.ExecuteQuery("SELECT id, name, data_period, points FROM datafile_output_setting").Rows.Cast<DataRow>().Single();
            // The fields are id, name, data_period and the selected point ids joined by commas.
            Assert.Equal("3 daily A 1 001_0001,001_0002", string.Join(" ", row.ItemArray));

            // A new setting clears the selection and sets the interval back to index 0, so the
            // reload below proves that the values come from the stored row.
            Call("barButtonSettinNew_ItemClick", null, null);
            Assert.Empty(Selected);
            Assert.Equal(0, Interval.SelectedIndex);
            Answer<DataOutputSettingForm>(form =>
            {
                ((GridView)Field(form, "settingGridView")).FocusedRowHandle = 2;
                CallOn(form, "acceptButton_Click", null, EventArgs.Empty);
            });
            Call("barButtonSettingOpen_ItemClick", null, null);
            Assert.Equal(new[] { "001_0001", "001_0002" }, Selected.Select(p => p.IdString));
            Assert.Equal(1, Interval.SelectedIndex);
            // Two checked non-root nodes: the tree itself shows the restored points, not only the
            // list.
            Assert.Equal(2, All(Tree.Nodes).Count(n => n.Checked && n.ParentNode != null));
        }

        [Fact]
        public void ADeletedSettingIsGone()
        {
            // Two stored settings; row 0 of the list is id 1, which the delete below removes.
            Settings.ExecuteNonQuery("INSERT INTO datafile_output_setting(id,name,data_output,data_period,points) VALUES (1,'one',0,0,'001_0001'),(2,'two',0,1,'001_0002')");
            Answer<DataOutputSettingForm>(form =>
            {
                var view = (GridView)Field(form, "settingGridView");
                view.FocusedRowHandle = 0;
                // The row is both focused and selected before accepting.
                view.SelectRow(0);
                CallOn(form, "acceptButton_Click", null, EventArgs.Empty);
                // The deletion happens while the form is still open, so the answer waits for the
                // table to shrink and then closes the form itself.
                PumpUntil(() => Settings.ExecuteQuery("SELECT id FROM datafile_output_setting").Rows.Count == 1);
                form.Close();
            });
            Call("barButtonSettingDelete_ItemClick", null, null);
            Assert.Equal(new object[] { 2L }, Settings.ExecuteQuery("SELECT id FROM datafile_output_setting").Rows.Cast<DataRow>().Select(r => r[0]));
            // The confirmation box was shown and answered Yes by the timer.
            Assert.Contains(Constant.DATA_DELETE_CONFIRMATION_MESSAGE, _messages);
        }

        [Fact]
        public void TheFileListShowsTheSourcesCsvFilesAndMarksTheLastCollected()
        {
            // ClsDemo gives the zoom and demand folders of source 1, both below a demo root four
            // levels up.
            string zoom = EdgeApp._Demo.ClsDemo.GetDataFolderPathZoom(1), demand = EdgeApp._Demo.ClsDemo.GetDataFolderPathDemand(1);
            string demoRoot = Path.GetFullPath(Path.Combine(zoom, "..", "..", "..", "..")); // <exe>/_DemoData
            // The root must not exist yet, so the finally below deletes only what this test
            // created.
            Assert.False(Directory.Exists(demoRoot));
            try
            {
                Directory.CreateDirectory(zoom);
                Directory.CreateDirectory(demand);
                // Two days back; the file names use the same yyMMdd pattern as the expected list.
                DateTime day = DateTime.Today.AddDays(-2);
                // Two files of that day plus two other names; the asserted list holds only the
                // day's two files.
                foreach (string name in new[] { day.ToString("yyMMdd") + "01.csv", day.ToString("yyMMdd") + "00.csv", "99010100.csv", "notes.csv" })
                {
                    File.WriteAllText(Path.Combine(zoom, name), "");
                }
                File.WriteAllText(Path.Combine(demand, "dm" + day.ToString("yyMMdd") + ".csv"), "");
                // Two collection rows for source 1, at the day plus one hour and at the day
                // itself, in TIME_FORMAT_YYYYMMDDHH; the stars in the asserts show these marking
                // ...01.csv and the demand file as last collected.
                SQLiteDBAccess.Instance.ExecuteNonQuery("INSERT INTO collection_info(low_system_id,execution_type,execution_date,collection_date,collection_file) VALUES (1,3,'',?,''),(1,4,'',?,'')",
                    day.AddHours(1).ToString(Constant.TIME_FORMAT_YYYYMMDDHH), day.ToString(Constant.TIME_FORMAT_YYYYMMDDHH));

                ((CheckEdit)Field(_view, "collectionByFileCheckEdit")).Checked = true;
                // GetLowsystemFiles returns a Task; blocking on it would stop the loop the test
                // pumps, so it is polled.
                var task = (System.Threading.Tasks.Task)Call("GetLowsystemFiles", new List<int> { 1 });
                PumpUntil(() => task.IsCompleted);
                Assert.Null(task.Exception);
                var model = (DataFileModel)Field(_view, "_dataFileModel");
                // Lists the titles in table order, adding * where IsLastCollectionFileData marks
                // the row as the last collected.
                string Files(DataTable t) => string.Join(",", t.Rows.Cast<DataRow>().Select(r => r["title"] + ((bool)Call("IsLastCollectionFileData", r) ? "*" : "")));
                // 00 comes before 01, and only 01 is starred.
                Assert.Equal($"{day:yyMMdd}00.csv,{day:yyMMdd}01.csv*", Files(model.GridDataSource));
                Assert.Equal($"dm{day:yyMMdd}.csv*", Files(model.GridDataSourceDemand));
                Assert.Empty(_messages);
            }
            finally
            {
                Directory.Delete(demoRoot, true);
            }
        }

        [Fact]
        public void NothingRunsWithoutAChosenPoint()
        {
            Mode("barCheckExtraction");
            // Three refusals, one per call, each raising a box that the timer records in order.
            Call("extractionButton_Click", null, EventArgs.Empty);
            Call("barButtonSaveAs_ItemClick", null, null);
            Mode("barCheckCalculation");
            Call("extractionButton_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { Constant.DATA_SELECT_GET_POINT_ERROR_MESSAGE, Constant.DATA_SELECT_POINT_ERROR_MESSAGE, Constant.DATA_CALC_SELECT_ERROR_MESSAGE }, _messages);
            // No table was ever bound to the grid.
            Assert.Null(Grid);
        }

        [Fact]
        public void TooLongRangesAreRefusedOrCut()
        {
            // calculation: more than 62 days is refused
            Mode("barCheckCalculation");
            // In calculation mode the leaves under id 1002 are checked; exactly one is selected.
            CheckPoints(1002);
            Assert.Single(Selected);
            // Ends yesterday, so the whole range lies in the past.
            DateTime end = DateTime.Today.AddDays(-1);
            // 63 days, one more than the 62 that the message quotes through COLLECT_DAYS_LIMIT.
            Range(end.AddDays(-63), end);
            Call("extractionButton_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { string.Format(Constant.DATA_CALC_LIMIT_DAYS_ERROR_MESSAGE, DataManagementView.COLLECT_DAYS_LIMIT) }, _messages);
            // manual edit: the other end is moved to keep 44639 minutes at most
            Mode("barCheckManualEdit");
            // Setting start and then end fires the editors' handlers in turn.
            Range(end.AddDays(-40), end);
            // (the start moved to end-44639 min, rounded down to the quarter, pulls the end back to fit)
            Assert.Equal(end.AddDays(-31), ((DateEdit)Field(_view, "extractionStartDateEdit")).DateTime);
            // The end is then start plus 44639 minutes, that is end minus one minute, rounded down
            // to the quarter: end minus 15 minutes.
            Assert.Equal(end.AddMinutes(-15), ((DateEdit)Field(_view, "extractionEndDateEdit")).DateTime);
        }

        [Fact]
        public void AnEmptySettingNameIsNotSaved()
        {
            Mode("barCheckExtraction");
            CheckPoints(1);
            bool stayedOpen = false;
            Answer<DataOutputSettingForm>(form =>
            {
                Answer<NameInputDialog>(dialog =>
                {
                    ((Control)Field(dialog, "nameTextEdit")).Text = "  ";
                    // A name of spaces only counts as empty.
                    CallOn(dialog, "okButton_Click", null, EventArgs.Empty);
                    // An empty name leaves DialogResult not OK, so the dialog stays open; the test
                    // then cancels it so the save flow can end.
                    stayedOpen = dialog.DialogResult != DialogResult.OK;
                    dialog.DialogResult = DialogResult.Cancel;
                });
                ((GridView)Field(form, "settingGridView")).FocusedRowHandle = 0;
                // The setting form is accepted on row 0, but with the name cancelled nothing is
                // stored; the answer then closes the form.
                CallOn(form, "acceptButton_Click", null, EventArgs.Empty);
                form.Close();
            });
            Call("barButtonSaveAs_ItemClick", null, null);
            Assert.True(stayedOpen);
            Assert.Equal(new[] { Constant.DATA_NAMEINPUTDIALOG_EMPTYERROR_TEXT }, _messages);
            Assert.Empty(Settings.ExecuteQuery("SELECT id FROM datafile_output_setting").Rows);
        }
        [Fact]
        public void ScheduledOutputWritesEachAutomaticSettingUpToTheHour()
        {
            Assert.Equal(0, SystemSettings.Instance.WriteInitiaFile(Path.Combine(_home.Path, Program.GetSystemFileName()), SystemSettings.Instance.Language));
            // Output goes to a subfolder of the home, so the search below finds only this run's
            // file.
            SystemSettings.Instance.DataFilePath = Path.Combine(_home.Path, "out");
            // data_output 1 marks the setting that the schedule writes; the one with 0 is skipped,
            // so exactly one file results.
            Settings.ExecuteNonQuery("INSERT INTO datafile_output_setting(id,name,data_output,data_period,points) VALUES (1,'auto',1,0,'001_0001'),(2,'manual',0,0,'001_0002')");
            // the "DataOutput" task's observer, at 11:10: the day so far, cut to the hour
            Call("AutoDataOutput", new Scheduler.TaskInfo { ExecuteTime = new DateTime(2021, 3, 30, 11, 10, 0) }, 0, null);
            // (the program joins the folder and name with a backslash)
            string file = Directory.GetFiles(_home.Path, "*data_*.csv", SearchOption.AllDirectories).Single();
            // Searching all directories finds the file wherever the join puts it below the home.
            Assert.EndsWith("data_0001.csv", file);
            // At 11:10 the day is cut to 11:00, giving five rows from 10:00 to 11:00; q = 4 gives
            // 2021/03/30 11:00,4.50 with the default comma separator, a decimal point and the
            // DateTime header.
            Assert.Equal("DateTime,Power[kWh]\r\n" + string.Concat(Enumerable.Range(0, 5).Select(q => $"2021/03/30 {10 + q / 4}:{q % 4 * 15:D2},{q}.50\r\n")), File.ReadAllText(file));
        }
        [Fact]
        public void ADeletedPointLeavesTheSelectionAndTheGrid()
        {
            ExtractQuarterHours();
            Assert.NotEqual(IntPtr.Zero, _view.Handle); // the change notice is marshalled to the screen's thread through its window
            // Removing point 2 from the settings database is the change; the screen then drops it
            // from the selection, the grid and the tree.
            Settings.ExecuteNonQuery("DELETE FROM point_info WHERE low_system_id = 1 AND point_id = 2");
            PumpUntil(() => Selected.Count == 1);
            Assert.Equal("001_0001", Selected[0].IdString);
            Assert.Equal(new[] { "date_time", "001_0001" }, Grid.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Tree labels read id: name, and the calculated point OPE_0001 stays.
            Assert.Equal(new[] { "001_0001: Power", "OPE_0001: Sum" }, All(Tree.Nodes).Where(n => n.ParentNode != null).Select(n => (string)n.GetValue(0)));
        }
    }
}

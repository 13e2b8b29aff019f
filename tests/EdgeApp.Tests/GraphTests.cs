/*
 * Runs the graph screen against real SQLite files on a Windows Forms form and checks what it shows
 * and stores. The constructor connects the four database singletons to fresh template copies and
 * writes one low system with three points, a month of daily values and one day of hourly values.
 * It then runs the scheduler and places a Graph control on a MainForm. Tests call Graph's private
 * handlers by reflection and answer the modal dialogs those handlers open with form timers that
 * poll Application.OpenForms, since ShowDialog keeps pumping messages on the test thread. Results
 * are read back from private fields, chart series and the settings tables, and Dispose resets the
 * shared singletons for the next test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using EdgeApp.Main;
using Xunit;
using Xunit.Abstractions;

namespace EdgeApp.Tests
{
    /// <summary>The graph screen (navigation "graph") on collected data written here: tiles, saved graphs, periods, points.</summary>
    public class GraphTests : IDisposable
    {
        /// <summary>
        /// Supplies the template copies and is disposed last, once no connection still holds its
        /// files.
        /// </summary>
        private readonly TempHome _home = new TempHome();
        private readonly ITestOutputHelper _out;
        /// <summary>
        /// Parent for the Graph control; it is shown on screen only where a test needs real
        /// drawing.
        /// </summary>
        private readonly MainForm _main = new MainForm();
        private Graph _graph;

        public GraphTests(ITestOutputHelper output)
        {
            _out = output;
            // Each connection must succeed before anything else runs; a failed assert here stops
            // the test before any control exists.
            Assert.True(SQLiteDBAccess.Instance.DBConnect(_home.CopyTemplate("EcoAdviser")));
            Assert.True(SQLiteDBAccess.SettingInstance.DBConnect(_home.CopyTemplate("EcoAdviserSettings")));
            Assert.True(SQLiteDBAccess.DiagnosisInstance.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosis")));
            Assert.True(SQLiteDBAccess.DiagnosisSettingInstance.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosisSettings")));
            var set = SQLiteDBAccess.SettingInstance;
            // One low system with id 1; every point row and every value row below refers to it.
            set.ExecuteNonQuery("INSERT INTO system_info(low_system_id, low_system_name, low_system_type, acquisition) VALUES (?,?,?,?)", 1, "Line A", "csv", 1);
            // Tuples are (point id, name, point type): points 1 and 2 have type 0 and point 3 has
            // type 1, the measured-data type that the expectations treat as a bar that is summed.
            foreach (var p in new[] { (1, "Power A", 0), (2, "Power B", 0), (3, "Gas C", 1) })
            {
                set.ExecuteNonQuery("INSERT INTO point_info(low_system_id, point_id, point_name, point_unit, point_type, decimal_point) VALUES (1,?,?,?,?,1)", p.Item1, p.Item2, "kWh", p.Item3);
            }
            // Column value_000n carries point n, so each row stores points 1, 2 and 3 of system 1
            // at one time.
            const string insert = "INSERT INTO {0}(low_system_id, date_time, value_0001, value_0002, value_0003) VALUES (1,?,?,?,?)";
            var db = SQLiteDBAccess.Instance;
            // Daily rows for March 2021: day d stores d, 2d and 100, for example 2021-03-05 stores
            // 5, 10 and 100.
            for (int d = 1; d <= 31; d++) db.ExecuteNonQuery(string.Format(insert, "collection_data_day"), $"2021-03-{d:D2}", d, 2 * d, 100);
            // Hourly rows on 30 March only: hour h stores h, 1 and 2, for example 07:00 stores 7,
            // 1 and 2; the histogram and box plot read these.
            for (int h = 0; h < 24; h++) db.ExecuteNonQuery(string.Format(insert, "collection_data"), $"2021-03-30 {h:D2}:00", h, 1, 2);
            // The scheduler runs before Graph is built, and Dispose resets it with Init so the
            // next test starts from a fresh one.
            Scheduler.Instance.Run();
            _graph = new Graph();
            // Gives the graph a parent form; its window handle is still made only when something
            // asks for it.
            _main.Controls.Add(_graph);
        }

        /// <summary>
        /// Controls go first, then the scheduler and the connections, and the temp home goes last
        /// so its files are no longer open when it is removed.
        /// </summary>
        public void Dispose()
        {
            _graph.Dispose();
            _main.Dispose();
            Scheduler.Instance.Init();
            foreach (var db in new[] { SQLiteDBAccess.Instance, SQLiteDBAccess.SettingInstance, SQLiteDBAccess.DiagnosisInstance, SQLiteDBAccess.DiagnosisSettingInstance })
            {
                db.DBDisconnect();
            }
            _home.Dispose();
        }

        /// <summary>
        /// Keeps pumping messages while waiting so work posted back to the UI thread can finish.
        /// After 30 seconds, Result blocks without pumping, and a faulted task throws there.
        /// </summary>
        private static T Pump<T>(Task<T> task)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!task.IsCompleted && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
            return task.Result;
        }

        /// <summary>
        /// Finds only fields declared on the object's runtime type. An unknown name makes GetField
        /// return null, and the test then fails with a NullReferenceException rather than a clear
        /// message.
        /// </summary>
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private object Call(string name, params object[] args)
        {
            // Calls a Graph method by name with the given arguments. Anything the handler throws
            // arrives wrapped in a TargetInvocationException.
            return typeof(Graph).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(_graph, args);
        }

        /// <summary>Runs the action on the first open form of type T as soon as it shows (a user answering a dialog).</summary>
        private static System.Windows.Forms.Timer Answer<T>(Action<T> action) where T : Form
        {
            // The tick fires on the UI thread, also inside the nested loop of ShowDialog, so the
            // action runs while the dialog is modal.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault();
                // A form can be in OpenForms before it is shown, so the timer waits until it is
                // visible.
                if (form == null || !form.Visible) return;
                // Disposed before the action so it fires only once, even when the action itself
                // pumps messages, as the wizard answers do.
                timer.Dispose();
                action(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Pumps messages for up to 10 seconds, then asserts the condition one last time, so a
        /// timeout fails the test instead of letting it go on.
        /// </summary>
        private static void PumpUntil(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
            Assert.True(done());
        }

        /// <summary>
        /// Reads the field on every access, so a count taken before an action can be compared with
        /// the live list after it.
        /// </summary>
        private List<PanelControl> Panels => (List<PanelControl>)Field(_graph, "_panelList");

        /// <summary>New button: the wizard is answered through its view model as its three pages set it (type, axes, interval, first period, points), then a tile is made.</summary>
        private EDGChart NewGraph(PanelData.GraphType type, PanelData.Axis axisX, PanelData.Axis axisY, int interval, DateTime from, DateTime to, params int[] points)
        {
            // Taken before the click, so the new tile shows up as exactly one more panel.
            int count = Panels.Count;
            Answer<CreateNewItemForm>(form =>
            {
                // The view model is set directly, in the order its three pages would set it,
                // without driving the page controls.
                var vm = (CreateNewItemFormViewModel)Field(form, "_viewModel");
                vm.ChangeGraphType(type);
                vm.ChangeAxisX(axisX);
                vm.ChangeAxisY(axisY);
                vm.ChangeInterval(interval);
                vm.ChangeDateFirst(from, to);
                // Date comparison also needs a second period: 10 to 12 March is marked present,
                // and it becomes the shorter series in the comparison expectation.
                if (axisY == PanelData.Axis.COMP_DATE)
                {
                    vm.ChangeDateSecond(new DateTime(2021, 3, 10), new DateTime(2021, 3, 12));   // a second, shorter period
                    vm.ChangeExistPeriodSecond(true);
                }
                foreach (int id in points)
                {
                    // Low system 1 and the given point, checked and placed on axis 1.
                    var point = new PanelData.PointData(1, id) { Check = true, Axis = 1 };
                    // Any chart type other than time series is used for every point. In a time
                    // series a measured-data point is drawn as a bar and any other point as a
                    // line, so point 3 is a bar and point 1 a line.
                    point.Graph = type != PanelData.GraphType.TIME_SERIES ? type : point.Type == (int)PanelData.PointType.MEAS_DATA ? PanelData.GraphType.BAR : PanelData.GraphType.LINE;
                    vm.GraphData.PointList.Add(point);
                }
                form.DialogResult = DialogResult.OK;
            });
            // Arms nothing itself: the Answer timer set above must already be running, because
            // this call blocks inside the wizard's ShowDialog.
            Call("newButton_ItemClick", null, null);
            // The new tile is taken as the last panel once the list has grown by one.
            PumpUntil(() => Panels.Count == count + 1);
            return Chart(Panels.Last());
        }

        private static EDGChart Chart(PanelControl panel)
        {
            // A tile holds one tab control whose first page holds exactly one chart; Single throws
            // if either count differs.
            return panel.Controls.OfType<XtraTabControl>().Single().TabPages[0].Controls.OfType<EDGChart>().Single();
        }

        /// <summary>Each series as "name:value,value,…" (argument=value where the argument is a number).</summary>
        private static string Values(EDGChart chart)
        {
            // Date arguments are left out and numeric ones are kept, so a daily line gives "Power
            // A[kWh]:1,2,…" while a scatter point gives "1=2". Several values of one point are
            // joined with "/", as in a quartile's "0=2/2".
            return string.Join(" | ", chart.Series.Cast<Series>().Select(s => s.Name + ":" + string.Join(",", s.Points.Cast<SeriesPoint>()
                .Select(p => (p.Argument != null && double.TryParse(p.Argument, out _) ? p.Argument + "=" : "") + string.Join("/", p.Values)))));
        }

        /// <summary>
        /// One entry per day of March, for example Days(d =&gt; 2 * d) gives "2,4,…,62".
        /// </summary>
        private static string Days(Func<int, object> value) => string.Join(",", Enumerable.Range(1, 31).Select(value));

        /// <summary>
        /// Each row is chart type, interval (1 for days, 0 for hours), point ids and the expected
        /// Values text; a negative id asks for date comparison. For the pie, point 1 at the start
        /// is 1 and point 3 summed is 31 × 100 = 3100. For the scatter, point 2 against point 1 is
        /// exactly y = 2x, so the fitted line runs from 1=2 to 31=62. The histogram's counts add up
        /// to 24, one per hour. The second comparison period has only three days, so positions 4 to
        /// 31 are NaN.
        /// </summary>
        public static IEnumerable<object[]> Graphs => new[]
        {
            // Point 1 (a line) day by day and point 3 (a bar, the measured-data type) side by side.
            new object[] { PanelData.GraphType.TIME_SERIES, 1, new[] { 1, 3 }, "Power A[kWh]:" + Days(d => d) + " | Gas C[kWh]:" + Days(d => 100) },
            // A measured-data point is summed over the period, another takes the value at the start.
            // Date comparison (point -1): point 1 over two periods, each counted in days from its own start.
            new object[] { PanelData.GraphType.TIME_SERIES, 1, new[] { -1 }, "[1]-[31]:" + Days(d => d + "=" + d)
                + " | [10]-[12]:1=10,2=11,3=12," + string.Join(",", Enumerable.Range(4, 28).Select(i => i + "=NaN")) },
            new object[] { PanelData.GraphType.PIE, 1, new[] { 1, 3 }, "データ値:1,3100" },
            new object[] { PanelData.GraphType.SCATTER, 1, new[] { 1, 2 }, "Scattered:" + Days(d => d + "=" + 2 * d) + " | Approximated:1=2,31=62" },
            // 24 hourly values 0..23 of point 1 in ten classes.
            new object[] { PanelData.GraphType.HISTOGRAM, 0, new[] { 1 }, "Power A[kWh]:2,2,2,2,2,2,2,2,2,6" },
        };

        [Theory]
        [MemberData(nameof(Graphs))]
        public void EachGraphTypeShowsTheCollectedValues(PanelData.GraphType type, int interval, int[] points, string expected)
        {
            // Hourly rows exist only for 30 March, so an hourly graph starts on that day.
            bool hour = interval == 0;
            // Non time series graphs use ITEM on both axes; a time series compares dates for a
            // negative id and compares points otherwise.
            var axis = type != PanelData.GraphType.TIME_SERIES ? PanelData.Axis.ITEM : points[0] < 0 ? PanelData.Axis.COMP_DATE : PanelData.Axis.COMP_POINT;
            // The sign only chooses the axis; the point ids themselves are passed without it.
            EDGChart chart = NewGraph(type, PanelData.Axis.ITEM, axis, interval, new DateTime(2021, 3, hour ? 30 : 1), new DateTime(2021, 3, 31), points.Select(Math.Abs).ToArray());
            // [d]: 2021-03-d in the current culture's short date, as the series names show it
            Assert.Equal(System.Text.RegularExpressions.Regex.Replace(expected, @"\[(\d+)\]", m => new DateTime(2021, 3, int.Parse(m.Groups[1].Value)).ToString("d")), Values(chart));
            if (axis == PanelData.Axis.COMP_POINT)
            {
                // Views follow the order of the points, so point 1 is a line and point 3 a bar.
                Assert.Equal(new[] { ViewType.Line, ViewType.Bar }, chart.Series.Cast<Series>().Select(s => s.View is LineSeriesView ? ViewType.Line : ViewType.Bar).ToArray());
            }
        }

        /// <summary>Answers every message box that shows until disposed, keeping their texts.</summary>
        private sealed class MessageBoxes : IDisposable
        {
            /// <summary>
            /// Texts are kept in the order the boxes were found.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };

            public MessageBoxes()
            {
                _timer.Tick += (s, e) =>
                {
                    // Boxes are matched by type name, and every visible one is answered on each
                    // tick.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        // The text is read from a private field before the answer closes the box.
                        Texts.Add((string)Field(box, "msgbox_text"));
                        // Yes also confirms deletes; setting DialogResult on a modal form closes
                        // it.
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                _timer.Start();
            }

            /// <summary>
            /// Stops answering: any box that opens after this stays open.
            /// </summary>
            public void Dispose() => _timer.Dispose();
        }

        /// <summary>
        /// The PanelData of the tile that is currently selected; PanelId is its saved slot.
        /// </summary>
        private PanelData Selected => (PanelData)Field(_graph, "_selectedGraphData");

        /// <summary>A graph-list dialog (open, save as or delete) answered by picking slot rows and OK.</summary>
        private void ListDialog(string button, params int[] rows)
        {
            // Row handles are zero based, and the tests save row 2 as slot 3.
            Answer<GraphPanelListDialog>(dialog =>
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(dialog, "graphPanelListGridView");
                // The first row is focused and all rows are selected, so a single pick and a
                // multiple delete both work.
                view.FocusedRowHandle = rows[0];
                foreach (int row in rows) view.SelectRow(row);
                ((Button)Field(dialog, "okButton")).PerformClick();
                // If OK was refused and the dialog is still open, closing it lets the handler's
                // ShowDialog return.
                if (dialog.Visible) dialog.Close();
            });
            // Runs after the timer is armed, because the handler blocks in the dialog.
            Call(button, null, null);
        }

        /// <summary>
        /// Counts panel_data rows with this id, so it returns 1 for a saved slot and 0 for a free
        /// or deleted one.
        /// </summary>
        private static int SavedCount(int slot) => Convert.ToInt32(SQLiteDBAccess.SettingInstance.ExecuteQuery("SELECT COUNT(*) AS c FROM panel_data WHERE id = ?", slot).Rows[0]["c"]);

        [Fact]
        public void ASavedGraphReopensWithItsPointsPeriodsAndAppearanceAndADeletedOneIsGone()
        {
            NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 1, 3);
            // Opens the tile's popup menu so its check items act on the selected graph.
            Call("menuButtonClick", null, EventArgs.Empty);   // the tile's menu button
            ((DevExpress.XtraBars.BarCheckItem)Field(_graph, "legendPositionLeftCheckItem")).Checked = true;
            ((DevExpress.XtraBars.BarCheckItem)Field(_graph, "showPanelTitleCheckItem")).Checked = false;
            ((DevExpress.XtraBars.PopupMenu)Field(_graph, "graphPanelPopupMenu")).HidePopup();
            Selected.ColorPaletteName = "Blue";
            // The second point, point 3, is moved to axis 2; the reopened graph shows this as
            // "1:3:BAR:2".
            Selected.PointList[1].Axis = 2;

            // Save as slot 3: an empty name is refused, then a name is taken.
            using (var boxes = new MessageBoxes())
            {
                // Counts name attempts: the first enters only a space and must be refused, the
                // second enters a name.
                int tries = 0;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<NameInputDialog>().FirstOrDefault(f => f.Visible);
                    // The second attempt waits until the refusal box has been recorded, so the
                    // name is not typed while the message is still open.
                    if (dialog == null || boxes.Texts.Count < tries) return;
                    ((TextEdit)Field(dialog, "nameTextEdit")).Text = tries++ == 0 ? " " : "Kept graph";
                    // The button without a preset DialogResult is the one whose handler checks the
                    // name instead of just closing the dialog.
                    dialog.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.None).PerformClick();
                    // After the second attempt no more name dialogs are expected, so the timer
                    // stops.
                    if (tries == 2) timer.Dispose();
                };
                timer.Start();
                ListDialog("saveAsButton_ItemClick", 2);
                // Only the blank name was refused; the valid name caused no message.
                Assert.Equal(new[] { Common.Constant.GRAPH_MSG_EMPTY_PANELTITLE }, boxes.Texts);
            }
            Assert.Equal(1, SavedCount(3));
            // After the save, the selected tile belongs to slot 3.
            Assert.Equal(3, Selected.PanelId);

            ListDialog("openButton_ItemClick", 2);
            // Opening slot 3 adds a second tile beside the first, which is still open.
            PumpUntil(() => Panels.Count == 2);
            PanelData opened = (PanelData)Panels[1].Tag;
            Assert.Equal("Kept graph", opened.PanelName);
            // Each entry is system:point:chart type:axis, so the line and bar kinds and the axis
            // change survived the save.
            Assert.Equal(new[] { "1:1:LINE:1", "1:3:BAR:2" }, opened.PointList.Select(p => $"{p.ParentId}:{p.Id}:{p.Graph}:{p.Axis}").ToArray());
            // The first period is stored, and no second period exists.
            Assert.Equal((new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), true, false), (opened.FromDate1, opened.ToDate1, opened.ExistDate1, opened.ExistDate2));
            Assert.Equal((PanelData.LegendPosition.LEFT, false, "Blue", PanelData.Interval.DAY), (opened.Legend, opened.GraphTitleVisible, opened.ColorPaletteName, opened.DisplayInterval));
            // The reopened tile loads the same data as the tile that was saved.
            Assert.Equal("Power A[kWh]:" + Days(d => d) + " | Gas C[kWh]:" + Days(d => 100), Values(Chart(Panels[1])));

            using (var boxes = new MessageBoxes())
            {
                // The box confirming the delete is answered Yes.
                ListDialog("deleteButton_ItemClick", 2);
            }
            Assert.Equal(0, SavedCount(3));
            // The delete also removes the slot's point rows, not only its panel_data row.
            Assert.Equal(0, SQLiteDBAccess.SettingInstance.ExecuteQuery("SELECT * FROM panel_point WHERE panel_data_id = 3").Rows.Count);
        }

        [Fact]
        public void AGraphSavedAgainIntoItsDeletedSlotCanBeOverwrittenWhenSelectedAgain()
        {
            NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 1);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            // Every name dialog gets the same name until the timer is disposed after the second
            // save.
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<NameInputDialog>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                ((TextEdit)Field(dialog, "nameTextEdit")).Text = "Kept graph";
                dialog.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.None).PerformClick();
            };
            timer.Start();
            ListDialog("saveAsButton_ItemClick", 0);
            using (var boxes = new MessageBoxes())
            {
                // Slot 1 is deleted while the saved tile is still open and selected.
                ListDialog("deleteButton_ItemClick", 0);
            }
            ListDialog("saveAsButton_ItemClick", 0);   // slot 1 again
            timer.Dispose();
            Assert.Equal(1, SavedCount(1));
            // A second tile takes the selection, so the first must be selected again below.
            NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 3);
            // A left button press on the first tile selects it again.
            Call("panel_MouseDown", Panels[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));   // the saved tile selected again
            Assert.Equal(1, Selected.PanelId);
            // An enabled overwrite button shows that the tile is still linked to slot 1 after the
            // delete and the new save.
            Assert.True(((DevExpress.XtraBars.BarButtonItem)Field(_graph, "overWriteButton")).Enabled);
        }

        [Fact]
        public void SlotsDeletedTogetherAndOneSavedAgainLeaveThatGraphOverwritable()
        {
            NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 1);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<NameInputDialog>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                ((TextEdit)Field(dialog, "nameTextEdit")).Text = "Kept graph";
                dialog.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.None).PerformClick();
            };
            timer.Start();
            ListDialog("saveAsButton_ItemClick", 0);
            // Saving the same tile again into slot 2 leaves both slots filled before they are
            // deleted together.
            ListDialog("saveAsButton_ItemClick", 1);
            using (var boxes = new MessageBoxes())
            {
                // Both rows are selected in one delete, and the confirmation is answered Yes.
                ListDialog("deleteButton_ItemClick", 0, 1);   // slots 1 and 2 together
            }
            ListDialog("saveAsButton_ItemClick", 0);   // slot 1 again
            timer.Dispose();
            // As in the single-slot case, a second tile takes the selection before the first is
            // selected again.
            NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 3);
            Call("panel_MouseDown", Panels[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));   // the saved tile selected again
            Assert.Equal(1, Selected.PanelId);
            Assert.True(((DevExpress.XtraBars.BarButtonItem)Field(_graph, "overWriteButton")).Enabled);
        }

        [Fact]
        public void ABoxPlotShowsTheBoxOfAPointWithASingleValue()
        {
            // Point 3 keeps only its 05:00 value of 2, so every statistic of the box plot comes
            // from that one value and equals 2.
            SQLiteDBAccess.Instance.ExecuteNonQuery("UPDATE collection_data SET value_0003 = NULL WHERE date_time <> ?", "2021-03-30 05:00");
            EDGChart chart = NewGraph(PanelData.GraphType.BOX, PanelData.Axis.ITEM, PanelData.Axis.ITEM, 0, new DateTime(2021, 3, 30), new DateTime(2021, 3, 31), 3);
            Assert.Equal("001_0003:0=2,-1500=2,1500=2,0=2,0=2,0=2,0=2,-1500=2,1500=2,0=2 | 第1 四分位数:0=2/2 | 第3 四分位数:0=2/2 | 中央値:0=2/2 | 平均:0=2", Values(chart));
        }

        /// <summary>
        /// The first n values of the first series, for example "10,11" for days 10 and 11 of point
        /// 1.
        /// </summary>
        private static string FirstValues(EDGChart chart, int n) => string.Join(",", chart.Series[0].Points.Cast<SeriesPoint>().Take(n).Select(p => p.Values[0]));

        [Fact]
        public void TheDisplayPeriodIsClampedToAYearOfDaysAndTheTileReloads()
        {
            // Both clamps keep the period to 365 days counted inclusively: 2021-06-02 plus 364
            // days is 2022-06-01, and 2021-03-10 plus 364 days is 2022-03-09.
            EDGChart chart = NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 1);
            var fromEdit = (DevExpress.XtraBars.BarEditItem)Field(_graph, "fromDateEdit");
            var toEdit = (DevExpress.XtraBars.BarEditItem)Field(_graph, "toDateEdit");

            toEdit.EditValue = new DateTime(2022, 6, 1);        // the start follows to 364 days before
            Assert.Equal((new DateTime(2021, 6, 2), new DateTime(2022, 6, 1)), (Selected.FromDate1, Selected.ToDate1));
            Assert.Equal(new DateTime(2021, 6, 2), fromEdit.EditValue);

            fromEdit.EditValue = new DateTime(2021, 3, 10);    // the end is pulled to 364 days after
            Assert.Equal((new DateTime(2021, 3, 10), new DateTime(2022, 3, 9)), (Selected.FromDate1, Selected.ToDate1));
            // After reloading, the series starts on 10 March, so its first values are the day
            // numbers 10 and 11.
            PumpUntil(() => FirstValues(chart, 2) == "10,11");
        }

        [Fact]
        public void APointDeletedFromTheSettingsDropsOutOfTheGraph()
        {
            EDGChart chart = NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 1, 3);
            Assert.NotEqual(IntPtr.Zero, _graph.Handle);   // the settings observer reaches the screen through BeginInvoke
            // Point 3 is removed directly in the settings database, not through the screen.
            SQLiteDBAccess.SettingInstance.ExecuteNonQuery("DELETE FROM point_info WHERE low_system_id = ? AND point_id = ?", 1, 3);
            // Waits until both the tile's data and its chart have dropped the point.
            PumpUntil(() => Selected.PointList.Count == 1 && chart.Series.Count == 1);
            Assert.Equal("Power A[kWh]:" + Days(d => d), Values(chart));
        }

        [Fact]
        public void AManualCollectionReloadsEveryTile()
        {
            EDGChart chart = NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 1);
            Assert.NotEqual(IntPtr.Zero, _graph.Handle);
            // Only the stored value of point 1 on 1 March changes, from 1 to 99.
            SQLiteDBAccess.Instance.ExecuteNonQuery("UPDATE collection_data_day SET value_0001 = ? WHERE date_time = ?", 99, "2021-03-01");
            // A ManualCollection task whose work only returns 0; Pump waits until it finishes.
            Pump(new OneShotTask().Start("ManualCollection", (task, data) => 0));
            // The tile reloads without any action on the screen, so it now starts with 99 and then
            // 2.
            PumpUntil(() => FirstValues(chart, 2) == "99,2");
        }

        [Fact]
        public void TheWeekdayFilterDropsTheDaysLeftOut()
        {
            EDGChart chart = NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 1);
            var weekdays = (DevExpress.XtraBars.BarEditItem)Field(_graph, "dayOfTheWeekEdit");
            weekdays.EditValue = new List<object> { Common.Constant.GRAPH_WEEK_TUESDAY, Common.Constant.GRAPH_WEEK_WEDNESDAY, Common.Constant.GRAPH_WEEK_THURSDAY,
                                                    Common.Constant.GRAPH_WEEK_FRIDAY, Common.Constant.GRAPH_WEEK_SATURDAY };   // 1 March 2021 is a Monday
            // Worked through: 1 March is a Monday and empty, 2 to 6 are Tuesday to Saturday, 7 is
            // a Sunday and 8 a Monday, both empty, and 9 is a Tuesday again.
            PumpUntil(() => FirstValues(chart, 9) == "NaN,2,3,4,5,6,NaN,NaN,9");   // left-out days stay on the axis, empty
        }

        private static void Click(Control page, string handler, object sender = null, EventArgs e = null)
        {
            // Invokes a private two-argument handler declared on the control's runtime type; e
            // defaults to EventArgs.Empty.
            page.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new[] { sender, e ?? EventArgs.Empty });
        }

        [Fact]
        public void APointDraggedIntoATileRightAfterTheScreenOpensIsAdded()
        {
            EDGChart chart = NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 1);
            var tree = (DevExpress.XtraTreeList.TreeList)Field(_graph, "measurePointTreeList");
            // The point tree fills itself after the tile exists; the test waits for one system
            // node holding three points.
            PumpUntil(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 3);
            // Node index 1 is point 2, Power B.
            tree.Selection.Add(tree.Nodes[0].Nodes[1]);
            var target = Field(_graph, "targetPointTreeList");
            // The data object wraps the node; Copy is allowed and the effect starts at None, so
            // DragOver must be the one to set it.
            var drag = new DragEventArgs(new DataObject(tree.Nodes[0].Nodes[1]), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Click(_graph, "targetPointTreeList_DragOver", target, drag);
            Assert.Equal(DragDropEffects.Copy, drag.Effect);
            Click(_graph, "targetPointTreeList_DragDrop", target, drag);
            // The dropped point is added to the existing tile, and the chart reloads with point
            // 2's values 2d.
            PumpUntil(() => Values(chart) == "Power A[kWh]:" + Days(d => d) + " | Power B[kWh]:" + Days(d => 2 * d));
        }

        [Fact]
        public void TheScatterWizardTakesAPointDroppedOnEachOfItsTwoLists()
        {
            Answer<CreateNewItemForm>(form =>
            {
                var first = form.Controls.OfType<CreateNewItemControlFirst>().Single();
                ((DevExpress.XtraEditors.RadioGroup)Field(first, "typeRadioGroup")).SelectedIndex = 4;    // scatter
                Click(first, "simpleButtonNext_Click");
                Click(form.Controls.OfType<CreateNewItemControlSecond>().Single(), "simpleButtonNext_Click");
                var third = form.Controls.OfType<CreateNewItemControlThird>().Single();
                var tree = (DevExpress.XtraTreeList.TreeList)Field(third, "measurePointTreeList");
                // Can pump inside the dialog because the Answer timer was disposed before this
                // action began.
                PumpUntil(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 3);
                var layout = (Control)Field(third, "layoutControl1");
                foreach (var (list, point) in new[] { ("targetPointTreeList", 0), ("targetSubPointTreeList", 1) })
                {
                    // dropped on the list that shows where this list is placed, as a user would
                    var bounds = ((Control)Field(third, list)).Bounds;
                    // The control actually found at the list's centre becomes the sender, so the
                    // drop handler sees the list a user's drop would reach.
                    var at = layout.GetChildAtPoint(new System.Drawing.Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2), GetChildAtPointSkip.Invisible);
                    tree.Selection.Clear();
                    tree.Selection.Add(tree.Nodes[0].Nodes[point]);
                    // No data is passed: the drop takes its point from the source tree's
                    // selection.
                    Click(third, "targetPointTreeList_DragDrop", at, new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                }
                Click(third, "okButton_Click");
                // If OK was refused the wizard is still open; closing it lets the test go on, but
                // then no tile is made.
                if (form.Visible) form.Close();   // OK refused: no tile
            });
            // Any message the wizard shows is answered while newButton_ItemClick blocks.
            using (new MessageBoxes())
            {
                Call("newButton_ItemClick", null, null);
            }
            PumpUntil(() => Panels.Count == 1);
            // Point 1 went to the first list and point 2 to the second, which puts it on the Y
            // axis.
            Assert.Equal(new[] { (1, false), (2, true) }, Selected.PointList.Select(p => (p.Id, p.IsAxisY)).ToArray());
        }

        [Fact]
        public void TheItemPanelMovedToTheOtherSideLeavesTheTileFillingItsArea()
        {
            NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_POINT, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 1);
            var graphPanel = (Control)Field(_graph, "graphPanel");
            // Gaps between the graph panel and its parent's client area, as left, top, right and
            // bottom.
            Func<string> margins = () => { var b = graphPanel.Bounds; var p = graphPanel.Parent.ClientSize; return $"{b.Left},{b.Top},{p.Width - b.Right},{p.Height - b.Bottom}"; };
            string before = margins();
            ((DevExpress.XtraBars.BarCheckItem)Field(_graph, "itemPanelRightCheckItem")).Checked = true;   // left to right: the split container swaps its panels
            // After the swap the graph panel lives in the split container's first panel.
            Assert.Same(((SplitContainerControl)Field(_graph, "splitContainerControl")).Panel1, graphPanel.Parent);
            // The gaps stay the same, so the graph area does not shrink or shift inside its new
            // panel.
            Assert.Equal(before, margins());
            Assert.Equal(graphPanel.ClientRectangle, Panels[0].Bounds);   // the tile, with its menu and close buttons, within reach
        }

        [Fact]
        public void TheWizardRefusesNoPointAndTooManyPointsAndSaveAsRefusesAGraphWithoutPoints()
        {
            using (var boxes = new MessageBoxes())
            {
                Answer<CreateNewItemForm>(form =>
                {
                    var first = form.Controls.OfType<CreateNewItemControlFirst>().Single();
                    ((DevExpress.XtraEditors.RadioGroup)Field(first, "typeRadioGroup")).SelectedIndex = 5;    // histogram: one point
                    Click(first, "simpleButtonNext_Click");
                    Click(form.Controls.OfType<CreateNewItemControlSecond>().Single(), "simpleButtonNext_Click");
                    var third = form.Controls.OfType<CreateNewItemControlThird>().Single();
                    var tree = (DevExpress.XtraTreeList.TreeList)Field(third, "measurePointTreeList");
                    var target = Field(third, "targetPointTreeList");
                    PumpUntil(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 3);
                    // OK with no point is refused, which gives the first message.
                    Click(third, "okButton_Click");
                    // Two points dropped on a one-point list are refused, which gives the second
                    // message, with limit 1.
                    tree.Selection.AddRange(new[] { tree.Nodes[0].Nodes[0], tree.Nodes[0].Nodes[1] });
                    var drop = new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                    Click(third, "targetPointTreeList_DragDrop", target, drop);
                    tree.Selection.RemoveAt(1);
                    // With one point selected, the drop is accepted.
                    Click(third, "targetPointTreeList_DragDrop", target, drop);
                    Click(third, "okButton_Click");
                });
                Call("newButton_ItemClick", null, null);
                PumpUntil(() => Panels.Count == 1);
                // One tile with the single histogram point, point 1.
                Assert.Equal(new[] { (PanelData.GraphType.HISTOGRAM, 1) }, Selected.PointList.Select(p => (p.Graph, p.Id)).ToArray());

                // Empties the tile's point list so that Save As has nothing to save.
                Selected.PointList.Clear();
                Call("saveAsButton_ItemClick", null, null);
                PumpUntil(() => boxes.Texts.Count == 3);
                // The three refusals appear in order: no point, too many points and nothing to
                // save.
                Assert.Equal(new[] { Common.Constant.GRAPH_CREATE_MSG_EMPTY_POINT, string.Format(Common.Constant.GRAPH_CREATE_MSG_MAX_POINT, 1), Common.Constant.GRAPH_MSG_ERROR_NOTHING_POINT }, boxes.Texts);
            }
        }

        [Fact]
        public void ThePeriodListScrollsARowAnArrowClickOrWheelNotchAndAClickChecksTheThirdPeriod()
        {
            EDGChart chart = NewGraph(PanelData.GraphType.TIME_SERIES, PanelData.Axis.ITEM, PanelData.Axis.COMP_DATE, 1, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31), 1);
            // The form must be shown so the list is drawn; only then does its scroll bar appear.
            _main.Show();
            var list = (DevExpress.XtraTreeList.TreeList)Field(_graph, "periodTreeList");
            // The period list draws its rows in a DataGridView with its own vertical scroll bar.
            var grid = list.Controls.OfType<DataGridView>().Single();
            var bar = grid.Controls.OfType<VScrollBar>().Single();
            PumpUntil(() => bar.Visible);   // the list is one row high: its bar shows once it is drawn
            // Hit-testing just inside the first data cell gives the index of the row shown at the
            // top.
            int TopRow() => grid.HitTest(grid.RowHeadersWidth + 5, grid.ColumnHeadersHeight + 5).RowIndex;
            // Calls the control's protected mouse handlers directly with a left-button event
            // carrying the given position and wheel delta.
            void Mouse(Control c, string name, int x, int y, int delta = 0) =>
                typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, delta) });

            var rows = new List<int>();
            // Points 3 pixels from each end of the bar hit its arrows: bottom for down, top for
            // up.
            foreach (var (x, y) in new[] { (bar.Width / 2, bar.Height - 3), (bar.Width / 2, bar.Height - 3), (bar.Width / 2, 3) })   // the bar's arrows: down, down, up
            {
                Mouse(bar, "OnMouseDown", x, y);
                Mouse(bar, "OnMouseUp", x, y);
                Application.DoEvents();
                rows.Add(TopRow());
            }
            // A negative delta scrolls down and a positive one up, one notch at a time.
            foreach (int delta in new[] { -120, 120, -120 })   // wheel notches: down, up, down
            {
                Mouse(grid, "OnMouseWheel", 50, 30, delta);
                Application.DoEvents();
                rows.Add(TopRow());
            }
            // Each arrow click and each wheel notch moves the top row by exactly one: from row 0
            // to 1, 2 and 1, then 2, 1 and 2.
            Assert.Equal(new[] { 1, 2, 1, 2, 1, 2 }, rows);

            // Column 0 of row 2, the third period, is the row currently on top after the last
            // scroll.
            var cell = grid.GetCellDisplayRectangle(0, 2, false);   // the third period's check box, on the row shown
            // Eight pixels into the cell reaches its check box.
            Mouse(grid, "OnMouseDown", cell.X + 8, cell.Y + cell.Height / 2);
            Mouse(grid, "OnMouseUp", cell.X + 8, cell.Y + cell.Height / 2);
            Assert.True(Selected.ExistDate3);
            // The checked third period adds a third series to the chart.
            PumpUntil(() => chart.Series.Count == 3);
        }
    }
}

/*
 * Exercises the source and point settings models, view models and dialogs against copies of the
 * application's SQLite databases in a temporary folder. The constructor writes and loads a fresh
 * SystemInfo.xml, connects the settings, data, diagnosis and log stores, resets and runs the
 * shared scheduler, and seeds source 1 with points 1 to 3. The Windows Forms context auto-install
 * is switched off for the class and switched back on in Dispose; the one test whose handlers await
 * sets its own ThisThreadContext. The dialog tests show forms on the test thread, reach private
 * controls by reflection and pump messages until the state they expect appears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;
using EdgeApp.ServerSetting;
using Xunit;

namespace EdgeApp.Tests
{
    /// <summary>
    /// The source and point settings jobs through their models and dialogs, on one meter-server source (id 1) with
    /// points 1..3 (kWh).
    /// </summary>
    public class SourceSettingsTests : IDisposable
    {
        /// <summary>
        /// Owns the per-test folder that the database copies and the test files are written to.
        /// </summary>
        private readonly TempHome _home = new TempHome();
        /// <summary>
        /// The settings database, which holds system_info, point_info and the point tables the
        /// tests check.
        /// </summary>
        private static SQLiteDBAccess Set => SQLiteDBAccess.SettingInstance;

        public SourceSettingsTests()
        {
            // With auto-install off, creating controls leaves this thread's synchronization
            // context as it is, so awaits in the model tests resume without a message loop on this
            // thread.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            string cfg = Program.GetConfigPath();
            Directory.CreateDirectory(cfg);
            // Writes the initial settings file in one language and loads it, so limits such as
            // ServerLimit and ManualLimit take their initial values.
            SystemSettings.Instance.WriteInitiaFile(Path.Combine(cfg, "SystemInfo.xml"), SystemSettings.LANG_JA);
            SystemSettings.Instance.Load(Path.Combine(cfg, "SystemInfo.xml"));
            Assert.True(Set.DBConnect(_home.CopyTemplate("EcoAdviserSettings")));
            Assert.True(SQLiteDBAccess.Instance.DBConnect(_home.CopyTemplate("EcoAdviser")));
            Assert.True(SQLiteDBAccess.DiagnosisInstance.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosis")));
            Assert.True(SQLiteDBAccess.DiagnosisSettingInstance.DBConnect(_home.CopyTemplate("EcoAdviserDiagnosisSettings")));
            Assert.True(ActionLogManagement.Instance.Open(_home.CopyTemplate("EcoAdviserLog")));
            // Reset, then started, so tasks queued by the code under test get executed.
            Scheduler.Instance.Init();
            Scheduler.Instance.Run();
            // The only source, with id 1; the next free id is therefore 2.
            Set.ExecuteNonQuery("INSERT INTO system_info(low_system_id,low_system_name,low_system_type,acquisition,encoding,collection_point,collection_demand) VALUES (1,'src1','EcoServerⅢ',2,'UTF-8',1,2)");
            // Points 1 to 3 named p1 to p3 in kWh, which the grid, export and formula tests
            // expect.
            for (int i = 1; i <= 3; i++)
                Set.ExecuteNonQuery("INSERT INTO point_info(low_system_id,point_id,point_name,point_unit,point_type,decimal_point) VALUES (1,?,?,'kWh',1,2)", i, "p" + i);
        }

        public void Dispose()
        {
            Set.DBDisconnect();
            SQLiteDBAccess.Instance.DBDisconnect();
            SQLiteDBAccess.DiagnosisInstance.DBDisconnect();
            SQLiteDBAccess.DiagnosisSettingInstance.DBDisconnect();
            _home.Dispose();
            // Restored last, after the stores are closed.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        private static DataTable Query(string sql) => Set.ExecuteQuery(sql);

        /// <summary>Posts to the thread that made it. Mono's WindowsFormsSynchronizationContext posts through one control made on
        /// the first thread that touched the type, which in this test host is another test's thread: nothing pumps its queue
        /// here, so an await in a handler never came back.</summary>
        private sealed class ThisThreadContext : System.Threading.SynchronizationContext, IDisposable
        {
            /// <summary>
            /// The control's handle is created on the thread that builds the context, so
            /// BeginInvoke and Invoke run callbacks on that thread whenever its messages are
            /// pumped.
            /// </summary>
            private readonly System.Windows.Forms.Control _to = new System.Windows.Forms.Control();
            public ThisThreadContext() { _to.CreateControl(); }
            /// <summary>
            /// Post goes through BeginInvoke and returns at once, while Send goes through Invoke
            /// and waits for the callback.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback d, object state) { _to.BeginInvoke(d, state); }
            public override void Send(System.Threading.SendOrPostCallback d, object state) { _to.Invoke(d, state); }
            /// <summary>
            /// Copies are the same instance, so they all post to the same control.
            /// </summary>
            public override System.Threading.SynchronizationContext CreateCopy() { return this; }
            public void Dispose() { _to.Dispose(); }
        }

        [Fact]
        public void ScreenOpensOnTheFirstSourceWithItsPoints()
        {
            using (var form = new System.Windows.Forms.Form { Width = 1200, Height = 800 })
            {
                var view = new SettingServerView { Dock = System.Windows.Forms.DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(SettingServerView).GetField("pointGridView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
                var end = DateTime.Now.AddSeconds(10);
                // The view loads its points asynchronously; polling stops at three rows or after
                // ten seconds, and the Equal reports what was loaded.
                while (grid.RowCount != 3 && DateTime.Now < end) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(5); }
                Assert.Equal(new[] { "p1", "p2", "p3" }, Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellValue(i, "point_name")));
            }
        }

        [Fact]
        public async Task SourceRegisteredFromPointCsvHasItsPointsInPointInfo()
        {
            string csv = Path.Combine(_home.Path, "points.csv");
            // Header columns No, Terminal, Model, Name and Unit are followed by one column per
            // timestamp; the points have ids 1, 2 and 4, and the file has no byte-order mark.
            File.WriteAllText(csv, "No,Terminal,Model,Name,Unit,2020/01/01 00:00,2020/01/01 00:30\r\n1,T1,M1,Line A,kWh,10.5,11.25\r\n2,T1,M1,Line B,kWh,3,3.5\r\n4,T2,M2,Water,m3,1,2\r\n", new UTF8Encoding(false));
            var vm = new SettingCreatePointsViewModel { LaunchingFormStatus = SettingCreatePointsViewModel.Mode.ADDITION };
            // The next free id is 2, since only source 1 exists.
            vm.LowSystemIdText = SettingCreatePointsModel.CreateNewLowSystemID().ToString();
            Assert.Equal("2", vm.LowSystemIdText);
            vm.LowSystemType = 0; vm.Acquisition = 1; vm.ModelName = "MES3-255C"; vm.CollectPathText = _home.Path;
            vm.CollectionPoint = 0; vm.PointDataFilePath = csv; vm.Encoding = "UTF-8";
            string msg;
            // No name has been set yet, so the name-missing message comes back.
            Assert.False(vm.CheckInsertOrUpdateDB(out msg, 0));
            Assert.Equal(Constant.SETTING_LOWSYSTEM_MSG_INPUT_NAME_NULL, msg);
            // A 31-character name is refused.
            vm.LowSystemNameText = new string('n', 31);
            Assert.False(vm.CheckInsertOrUpdateDB(out msg, 0));
            vm.LowSystemNameText = "new source";
            // Id 1 is already taken, so the duplicate message comes back.
            vm.LowSystemIdText = "1";
            Assert.False(vm.CheckInsertOrUpdateDB(out msg, 0));
            Assert.Equal(Constant.SETTING_LOWSYSTEM_MSG_INPUT_ID_DUPLICATE, msg);
            // An id one above ServerLimit is refused with the id message.
            vm.LowSystemIdText = (SystemSettings.Instance.ServerLimit + 1).ToString();
            Assert.False(vm.CheckInsertOrUpdateDB(out msg, 0));
            Assert.Equal(Constant.SETTING_LOWSYSTEM_MSG_INPUT_ID, msg);
            vm.LowSystemIdText = "2";
            // msg becomes the assertion message if the valid input is refused.
            Assert.True(vm.CheckInsertOrUpdateDB(out msg, 0), msg);

            // The value 99 remains if the callback never runs.
            int read = 99; string readMsg = null;
            vm.NotifyCompleteGetDataFile = (r, m) => { read = r; readMsg = m; };
            // The result is asserted right after the call without waiting, so the callback has
            // already run when InitializeDataSource returns.
            vm.InitializeDataSource();
            Assert.True(read == 0, readMsg);
            Assert.Equal(3, vm.AfterPointData.Rows.Count);
            // Registers the source together with the points read from the file; the first list is
            // empty.
            Assert.True(await vm.RegistServerAndAfterPointData(new List<DataRow>(), vm.RemovePoints.ToList()));
            Assert.Equal("new source", Query("SELECT low_system_name FROM system_info WHERE low_system_id=2").Rows[0][0]);
            var names = Query("SELECT point_id, point_name FROM point_info WHERE low_system_id=2 ORDER BY point_id").AsEnumerable();
            // Point ids come from the file as they stand, including the gap at 3.
            Assert.Equal(new[] { "1:Line A", "2:Line B", "4:Water" }, names.Select(r => r[0] + ":" + r[1]));
        }

        [Fact]
        public void TheWizardsRegisterButtonSavesTheSourceAndLeavesTheProgramRunningAndAnsweredNoLeavesTheKeysOnTheWizard()
        {
            string csv = Path.Combine(_home.Path, "points.csv");
            // Two points with ids 1 and 3.
            File.WriteAllText(csv, "No,Terminal,Model,Name,Unit,2026/12/15 00:00,2026/12/15 00:01\r\n1,T1,MES3,Line A power,kWh,12.5,13.25\r\n3,T2,MES3,Flow,m3/h,100,101\r\n", new UTF8Encoding(false));
            var errors = new List<Exception>();
            // Collects exceptions from the UI thread's handlers so they can be asserted instead of
            // reaching the default handler.
            System.Threading.ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
            // Saved so that the finally block can restore it.
            var context = System.Threading.SynchronizationContext.Current;
            var thisThread = new ThisThreadContext();   // the handler's awaits come back to this thread, as to the program's UI thread
            System.Threading.SynchronizationContext.SetSynchronizationContext(thisThread);
            System.Windows.Forms.Application.ThreadException += onError;
            var answer = new System.Windows.Forms.Timer { Interval = 50 };   // each message box is answered as the user does: No first, then Yes
            var reply = System.Windows.Forms.DialogResult.No;
            answer.Tick += (s, e) =>
            {
                // Only modal forms whose type name contains MessageBox are answered and closed;
                // reply switches to Yes after the first answer, so the first register click is
                // answered No.
                foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal && f.GetType().Name.Contains("MessageBox")).ToArray())
                { box.DialogResult = reply; box.Close(); reply = System.Windows.Forms.DialogResult.Yes; }
            };
            answer.Start();
            try
            {
                using (var form = new SettingCreatePointsWizardForm())
                {
                    form.Show();
                    var vm = ScreenDriver.Field<SettingCreatePointsViewModel>(form, "_viewModel");
                    // The wizard's load has proposed the next free id, 2.
                    ScreenDriver.WaitFor(() => vm.LowSystemIdText == "2");
                    vm.LowSystemNameText = "Press line"; vm.LowSystemType = 0; vm.Acquisition = 1; vm.ModelName = "MES3-255C";
                    vm.CollectPathText = _home.Path; vm.CollectionPoint = 0; vm.PointDataFilePath = csv; vm.Encoding = "UTF-8";
                    // Next on the first page moves to the second page, which reads the file.
                    ScreenDriver.Field<DevExpress.XtraEditors.SimpleButton>(ScreenDriver.Field<object>(form, "_firstView"), "nextButton").PerformClick();
                    var page = ScreenDriver.Field<object>(form, "_secondView");
                    // Both points of the file have been read.
                    ScreenDriver.WaitFor(() => vm.AfterPointData?.Rows.Count == 2);
                    var register = ScreenDriver.Field<DevExpress.XtraEditors.SimpleButton>(page, "completeButton");
                    register.Focus();   // as the click on it does
                    register.PerformClick();
                    // Waits until the No has been given (reply has switched) and the button is
                    // enabled again, meaning the first attempt has finished.
                    ScreenDriver.WaitFor(() => reply == System.Windows.Forms.DialogResult.Yes && register.Enabled);
                    // A further 300 ms of pumping lets any focus change that follows show up.
                    for (var end = DateTime.Now.AddMilliseconds(300); DateTime.Now < end; ) System.Windows.Forms.Application.DoEvents();
                    Func<System.Windows.Forms.Control, System.Windows.Forms.Control> focused = null;
                    // Searches the control tree for the focused control; the variable is declared
                    // first so that the lambda can call itself.
                    focused = c => c.Focused ? c : c.Controls.Cast<System.Windows.Forms.Control>().Select(focused).FirstOrDefault(f => f != null);
                    // After the No, some control of the page other than the page itself still
                    // holds the keyboard focus.
                    Assert.True(focused((System.Windows.Forms.Control)page) is System.Windows.Forms.Control key && key != page, "no control of the page has the keys");
                    register.Focus();
                    // The second click is answered Yes and registers the source.
                    register.PerformClick();
                    // The wizard hides once the registration succeeds.
                    ScreenDriver.WaitFor(() => !form.Visible);
                    for (var end = DateTime.Now.AddMilliseconds(300); DateTime.Now < end; ) System.Windows.Forms.Application.DoEvents();
                    // Nothing was thrown in the handlers, including their awaits, which resumed
                    // through ThisThreadContext.
                    Assert.Empty(errors);
                    Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
                }
            }
            finally
            {
                // Undone in reverse: the timer, the handler, the previous context, and finally the
                // posting control.
                answer.Dispose();
                System.Windows.Forms.Application.ThreadException -= onError;
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                thisThread.Dispose();
            }
            Assert.Equal("Press line", Query("SELECT low_system_name FROM system_info WHERE low_system_id=2").Rows[0][0]);
            // Both points of the file are stored under source 2.
            Assert.Equal(2, Query("SELECT point_id FROM point_info WHERE low_system_id=2").Rows.Count);
        }

        [Fact]
        public void TheWizardsHostFieldTakesAnIPv4AddressTypedDigitByDigit()
        {
            const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (var form = new SettingCreatePointsWizardForm())
            {
                form.Show();
                var page = typeof(SettingCreatePointsWizardForm).GetField("_firstView", Private).GetValue(form);
                var host = ((SettingCreatePointsWizardControl1)page).ecoserverHostText;
                var box = host.Controls.OfType<System.Windows.Forms.TextBox>().Single();
                // Characters are appended one at a time, as typing does; the result keeps the four
                // numeric parts and drops the letter and the final dot.
                foreach (char c in "192.168.1.10x.")
                    box.Text += c;
                Assert.Equal("192.168.1.10", box.Text);
                // The view model's HostText follows the text box.
                Assert.Equal("192.168.1.10", ((SettingCreatePointsViewModel)typeof(SettingCreatePointsWizardForm).GetField("_viewModel", Private).GetValue(form)).HostText);
            }
        }

        [Fact]
        public async Task FormulaPointIsCheckedAndSaved()
        {
            var model = new SettingOperationPointModel();
            // The first argument is the point id, as the saved row with point_id 1 confirms below.
            model.SetInternalVariablesPointInfo(1, "sum", 1, "kWh", 2);
            string msg;
            // Refused: a reference to point 9, which source 1 does not have, a word that is not a
            // point, a trailing operator, and an empty formula; each of them yields a message.
            foreach (var bad in new[] { "[001_0009]*2", "[001_0001]+abc", "[001_0001]+", "" })
            {
                model.Operation = bad;
                Assert.False(model.CheckInsertDBOperationPointInfomation(out msg), bad);
                Assert.NotNull(msg);
            }
            // An unknown reference gives the not-found warning with POINT_OPERATION filled in.
            model.Operation = "[001_0009]*2";
            model.CheckInsertDBOperationPointInfomation(out msg);
            Assert.Equal(string.Format(Constant.SETTING_POINT_MSG_WARNING_REFFERENCE_POINT_NOT_FOUND, Constant.POINT_OPERATION), msg);
            // The average of points 1 and 2, both of which are seeded.
            model.Operation = "([001_0001]+[001_0002])/2";
            Assert.True(model.CheckInsertDBOperationPointInfomation(out msg), msg);
            Assert.True(await model.InsertDBOperationPointInfomation());
            // The formula is stored exactly as typed.
            Assert.Equal("([001_0001]+[001_0002])/2", Query("SELECT operation FROM operation_point_info WHERE point_id=1").Rows[0][0]);
            // Checking again after the save: id 1 is now taken, so the duplicate warning comes
            // back.
            Assert.False(model.CheckInsertDBOperationPointInfomation(out msg));
            Assert.Equal(Constant.SETTING_POINT_MSG_WARNING_POINTID_DUPLICATE, msg);
            model.SetInternalVariablesPointInfo(2, "sum", 1, "kWh", 2);
            // A reference with letters in its source part is refused as well.
            model.Operation = "[A02_0001]*2";
            Assert.False(model.CheckInsertDBOperationPointInfomation(out msg));
        }

        [Fact]
        public void APointDraggedFromTheTreeIsInsertedInTheFormulaAndASourceIsRefused()
        {
            const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (var dialog = new SettingOperationDialogView())
            {
                dialog.Show();
                var tree = (DevExpress.XtraTreeList.TreeList)typeof(SettingOperationDialogView).GetField("pointTreeList", Private).GetValue(dialog);
                var box = (System.Windows.Forms.Control)typeof(SettingOperationDialogView).GetField("operationText", Private).GetValue(dialog);
                var id = (System.Windows.Forms.Control)typeof(SettingOperationDialogView).GetField("idText", Private).GetValue(dialog);
                var end = DateTime.Now.AddSeconds(10);
                // the tree and the dialog's own load (it ends with the new id) done, so none of it runs after the dialog is gone
                while ((tree.Nodes.Count == 0 || id.Text.Length == 0) && DateTime.Now < end) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(5); }
                // The caret sits at the start of the text, so the dropped point lands before "*2".
                box.Text = "*2";
                // the drop as the editor raises it: DragEnter decides, DragDrop inserts at the caret (the text's start)
                System.Windows.Forms.DragEventArgs Drag(string raise, DevExpress.XtraTreeList.Nodes.TreeListNode node)
                {
                    // The node itself is the drag data; all effects are allowed, and Effect stays
                    // None until a handler sets it.
                    var e = new System.Windows.Forms.DragEventArgs(new System.Windows.Forms.DataObject(node), 0, 0, 0, System.Windows.Forms.DragDropEffects.All, System.Windows.Forms.DragDropEffects.None);
                    // OnDragEnter and OnDragDrop are protected on Control, so they are invoked by
                    // reflection on the editor.
                    typeof(System.Windows.Forms.Control).GetMethod(raise, Private).Invoke(box, new object[] { e });
                    return e;
                }
                // The root node is refused, so Effect stays None.
                Assert.Equal(System.Windows.Forms.DragDropEffects.None, Drag("OnDragEnter", tree.Nodes[0]).Effect);
                // The root's third child is point 3 of source 1, and it is accepted as a copy.
                Assert.Equal(System.Windows.Forms.DragDropEffects.Copy, Drag("OnDragEnter", tree.Nodes[0].Nodes[2]).Effect);
                Drag("OnDragDrop", tree.Nodes[0].Nodes[2]);
                // The point is inserted in the formula's reference form in front of the existing
                // text.
                Assert.Equal("[001_0003]*2", box.Text);
            }
        }

        [Fact]
        public async Task DeletingAPointUsedByAFormulaListsItAsAReferenceError()
        {
            // Formula point 1 refers to points 1 and 2 of source 1.
            Set.ExecuteNonQuery("INSERT INTO operation_point_info(point_id,point_name,point_unit,point_type,operation,decimal_point) VALUES (1,'sum','kWh',1,'[001_0001]+[001_0002]',2)");
            var removed = new List<PointId> { new PointId(1, 1) };
            // Removing point 1 of source 1 finds the formula that refers to it.
            List<DataRow> refs = await SettingPointUtility.CheckRemovedPointsRefferenceError(removed);
            Assert.Equal(1002L, Assert.Single(refs).Field<long>("low_system_id"));
            // There are no relation errors before the delete.
            Assert.Empty(SettingOperationPointModel.GetRelationErrorPoints());
            // DeletePoints returns 0 when it succeeds.
            Assert.Equal(0, await new SettingPointUtility().DeletePoints(refs, removed));
            // Three seeded points minus the deleted one leaves 2.
            Assert.Equal(2, Query("SELECT * FROM point_info").Rows.Count);
            // The reference to the deleted point is replaced by [#REF].
            Assert.Contains("[#REF]", (string)Query("SELECT operation FROM operation_point_info").Rows[0][0]);
            // The formula now counts as a relation error.
            Assert.Single(SettingOperationPointModel.GetRelationErrorPoints());
            // what the error list dialog shows
            var list = SettingPointUtility.GetRelatedPoint(new List<PointId> { new PointId(-1, -1) });
            // The one related row is the formula point, id 1.
            Assert.Equal(1L, Assert.Single(list.AsEnumerable()).Field<long>("point_id"));
        }

        [Fact]
        public void ManualPointChecks()
        {
            var model = new SettingManualPointModel();
            string msg;
            // Id 0 is refused.
            model.SetModelPointInfo(0, "hand", ConstDBData.PointType.PULSE, "kWh", 2);
            Assert.False(model.CheckInsertDBManualPointInfomation(out msg));
            // An id one above ManualLimit is refused.
            model.SetModelPointInfo(SystemSettings.Instance.ManualLimit + 1, "hand", ConstDBData.PointType.PULSE, "kWh", 2);
            Assert.False(model.CheckInsertDBManualPointInfomation(out msg));
            // An empty name gives the name-missing warning.
            model.SetModelPointInfo(1, "", ConstDBData.PointType.PULSE, "kWh", 2);
            Assert.False(model.CheckInsertDBManualPointInfomation(out msg));
            Assert.Equal(Constant.SETTING_POINT_MSG_WARNING_POINTNAME_NULL, msg);
            // A 31-character name is refused.
            model.SetModelPointInfo(1, new string('x', 31), ConstDBData.PointType.PULSE, "kWh", 2);
            Assert.False(model.CheckInsertDBManualPointInfomation(out msg));
            // The last argument raised from 2 to 6 is refused.
            model.SetModelPointInfo(1, "hand", ConstDBData.PointType.PULSE, "kWh", 6);
            Assert.False(model.CheckInsertDBManualPointInfomation(out msg));
            // The same values with an id of 1 pass while no manual point exists yet.
            model.SetModelPointInfo(1, "hand", ConstDBData.PointType.PULSE, "kWh", 2);
            Assert.True(model.CheckInsertDBManualPointInfomation(out msg), msg);
            // Once a manual point with id 1 exists, the same check gives the duplicate warning.
            Set.ExecuteNonQuery("INSERT INTO manual_point_info(point_id,point_name,point_unit,point_type,decimal_point) VALUES (1,'m','kWh',1,2)");
            Assert.False(model.CheckInsertDBManualPointInfomation(out msg));
            Assert.Equal(Constant.SETTING_POINT_MSG_WARNING_POINTID_DUPLICATE, msg);
        }

        [Fact]
        public async Task GroupsSaveAndLoad()
        {
            var dialog = new SettingGroupDialog();
            Assert.True(await dialog.LoadData());
            // A null parent adds a top-level group; a null result means no error.
            Assert.Null(dialog.AddGroup(null));
            DataRow g1 = dialog.GroupTable.Rows[0];
            // Point 1 of source 1 is passed twice; the six rows read back below fit four groups
            // and two distinct points.
            Assert.Null(dialog.AddPoints(g1, new[] { new PointInfo(1, 1), new PointInfo(1, 2), new PointInfo(1, 1) }));
            Assert.Null(dialog.AddGroup(g1));
            DataRow g2 = dialog.GroupTable.AsEnumerable().Last();
            Assert.Null(dialog.RenameGroup(g2, "child"));
            // A 33-character name returns an error text.
            Assert.NotNull(dialog.RenameGroup(g2, new string('x', 33)));
            Assert.Null(dialog.AddGroup(g2));
            Assert.Null(dialog.AddGroup(dialog.GroupTable.AsEnumerable().Last()));
            Assert.NotNull(dialog.AddGroup(dialog.GroupTable.AsEnumerable().Last())); // depth 5
            // Writes the dialog's group table to the database.
            Assert.True(await dialog.SaveAsync());

            // A separate model reads the saved groups back, independent of the dialog.
            var model = new GroupTreeModel();
            Assert.True(await model.LoadGroupList());
            var rows = model.DataSource.AsEnumerable().ToList();
            Assert.Equal(6, rows.Count);
            Assert.Contains(rows, r => r.Field<string>("DISPNAME") == "child");
            // Points appear as "001_0002", in the same padded source_point form that formulas use.
            Assert.Contains(rows, r => r.Field<string>("point_string") == "001_0002");

            var again = new SettingGroupDialog();
            Assert.True(await again.LoadData());
            // A second dialog deletes the group named child after a fresh load.
            again.DeleteNode(again.GroupTable.AsEnumerable().First(r => r.Field<string>("group_name") == "child"));
            Assert.True(await again.SaveAsync());
            // Three rows remain in point_group_member after the delete.
            Assert.Equal(3L, Query("SELECT COUNT(*) c FROM point_group_member").Rows[0].Field<long>("c"));
        }

        [Fact]
        public async Task ExportedPointListReimportsWithChangedName()
        {
            string path = Path.Combine(_home.Path, "points.xlsx");
            // Exports source 1's three points to a workbook.
            Assert.True(SettingLowSystemPointModel.ExportLowSystemPointToExcelFile(path, 1));
            using (var wb = new ClosedXML.Excel.XLWorkbook(path))
            {
                // Row 3, column 3 holds point 2's name; the header takes row 1, so point 1 sits in
                // row 2.
                wb.Worksheet("PointList").Cell(3, 3).Value = "renamed";
                wb.Save();
            }
            var control = new SettingImportPointsWizarControl(1, path);
            // Null means the import found no error.
            Assert.Null(control.LoadImportData());
            // Only point 2 is marked as edited.
            Assert.Equal(new[] { new PointId(1, 2) }, control.PointModel.EditPoints);
            Assert.True(await control.PointModel.RegistAfterPointData(1));
            var t = Query("SELECT point_name, point_unit FROM point_info WHERE low_system_id=1 ORDER BY point_id");
            Assert.Equal(new[] { "p1", "renamed", "p3" }, t.AsEnumerable().Select(r => r.Field<string>("point_name")));
            // The unit column is left unchanged by the rename.
            Assert.Equal("kWh", t.Rows[1].Field<string>("point_unit"));

            using (var wb = new ClosedXML.Excel.XLWorkbook(path))
            {
                // Setting the first column of the first point row to 5 makes the import return an
                // error text.
                wb.Worksheet("PointList").Cell(2, 1).Value = 5;
                wb.Save();
            }
            Assert.NotNull(new SettingImportPointsWizarControl(1, path).LoadImportData());
        }

        [Fact]
        public void ImportWithANewPointIdOnTwoRowsIsRefusedAsDuplicate()
        {
            string path = Path.Combine(_home.Path, "points.xlsx");
            Assert.True(SettingLowSystemPointModel.ExportLowSystemPointToExcelFile(path, 1));
            using (var wb = new ClosedXML.Excel.XLWorkbook(path))
            {
                // Column 2 holds the point id; two rows get the same id 4, which no point has yet.
                wb.Worksheet("PointList").Cell(3, 2).Value = 4;
                wb.Worksheet("PointList").Cell(4, 2).Value = 4;
                wb.Save();
            }
            // The expected error is a duplicate point id reported at row 4, the second of the two
            // rows.
            var duplicate = new CheckErrorInfo { ErrorCode = CheckErrorInfo.ErrorCodeType.DUPRICATE, ErrorColumn = CheckErrorInfo.ErrorColumnType.POINT_ID, ErrorRow = 4 };
            // The exact message that CreateErrorMessage builds for that error is what
            // LoadImportData returns.
            Assert.Equal(SettingImportPointsWizarControl.CreateErrorMessage(duplicate), new SettingImportPointsWizarControl(1, path).LoadImportData());
        }
    }
}

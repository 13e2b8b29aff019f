/*
 * Drives the dashboard screen end to end inside a main window, calling its private handlers by
 * reflection. It checks the settings store, the exported files and what the controls draw. Before
 * the dashboard is made, the constructor starts the scheduler, opens the program's stores in a
 * temporary home and seeds one system, one kW point, one panel-list entry and thirty-one daily
 * values. A 50 ms timer answers every message box and keeps its text, and Drive uses the same
 * timer approach to work modal dialogs while they block. Dispose undoes the setup in reverse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;
using EdgeApp.Models;
using EdgeApp.Common;
using EdgeApp.Dashboard;
using Xunit;

namespace EdgeApp.Tests
{
    /// <summary>The dashboard screen on a board it builds itself: books, sheets, panels, HTML export.</summary>
    public class DashboardTests : IDisposable
    {
        private readonly TempHome _home = new TempHome();
        /// <summary>
        /// A real MainForm is used because later tests reach its navigation bar and settings screen
        /// through it.
        /// </summary>
        private readonly EdgeApp.Main.MainForm _host = new EdgeApp.Main.MainForm { Size = new Size(1400, 1000) };
        private readonly Dashboard.Dashboard _dash;
        /// <summary>
        /// Texts of the message boxes answered, in the order they appeared. Tests compare the whole
        /// list, so any unexpected box fails them.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread even while a modal dialog or message box runs
        /// its own loop. That is what lets Answer close boxes that block the code under test.
        /// </summary>
        private readonly Timer _answerer = new Timer { Interval = 50 };
        /// <summary>
        /// Reply given to Yes/No boxes; every other box is answered OK.
        /// </summary>
        private DialogResult _reply = DialogResult.Yes;

        public DashboardTests()
        {
            // The scheduler is started before the dashboard exists; tests that queue scheduler
            // entries or wait on them rely on it running.
            EdgeApp.Main.Scheduler.Instance.Init();
            EdgeApp.Main.Scheduler.Instance.Run();
            // The stores must be open before the inserts below and before the dashboard is
            // created.
            TempHome.OpenProgramStores();
            var s = SQLiteDBAccess.SettingInstance;
            s.ExecuteNonQuery("INSERT INTO system_info(low_system_id, low_system_name, acquisition) VALUES (1, 'Plant A', 1)");
            s.ExecuteNonQuery("INSERT INTO point_info VALUES (1, 1, 'Line 1 power', 'kW', 2, 1, 1.0, 1, 0)");
            // One saved panel-list entry, with all three from/to date pairs set to 1–31 March. It
            // is row 0 of the list that DropGraphPanel drags from, and the panel_point row gives
            // it the point added above.
            s.ExecuteNonQuery("INSERT INTO panel_data VALUES (1,'Power March','2021/03/31 10:00:00','Line power',1,'Line power',0,0,0,0,?,?,?,?,?,?,1,0,0,1,12,1,31,0,23,0,1,1,'',0,'Office')",
                "2021/03/01 0:00:00", "2021/03/31 0:00:00", "2021/03/01 0:00:00", "2021/03/31 0:00:00", "2021/03/01 0:00:00", "2021/03/31 0:00:00");
            s.ExecuteNonQuery("INSERT INTO panel_point VALUES (1, 1, 1, 'Line 1 power', 8, -16776961, 0, 1)");
            // Day d holds 100.5 + d, so 31 March holds 131.5, the value that cards over 1–31 March
            // show as " 131.5[kW]".
            for (int day = 1; day <= 31; day++)
            {
                SQLiteDBAccess.Instance.ExecuteNonQuery("INSERT INTO collection_data_day(low_system_id, date_time, value_0001) VALUES (1, ?, ?)", $"2021-03-{day:D2}", 100.5 + day);
            }
            // The answerer starts before the dashboard is built, so a box raised while the
            // dashboard loads is answered too.
            _answerer.Tick += (o, e) => Answer();
            _answerer.Start();
            _dash = new Dashboard.Dashboard(false) { Dock = DockStyle.Fill };
            _host.Controls.Add(_dash);
            // Brought to the front so the main window's own controls do not cover it.
            _dash.BringToFront();
            _host.Show();
            // Processes the messages that Show queued, so layout and painting are done before the
            // first test step.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The answerer stops first so it does not tick on forms being disposed. The scheduler
            // is re-initialised and the stores closed only after the screens are gone.
            _answerer.Dispose();
            _host.Dispose();
            EdgeApp.Main.Scheduler.Instance.Init();
            TempHome.CloseProgramStores();
            _home.Dispose();
        }

        /// <summary>Message boxes are noted and answered with _reply, as a user would click.</summary>
        private void Answer()
        {
            // Message boxes are the program's own MessageBoxForm, found by type name and read
            // through private fields. The list is copied because closing a form changes OpenForms
            // while it is being walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                _messages.Add(Get<string>(f, "msgbox_text"));
                f.DialogResult = Get<MessageBoxButtons>(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? _reply : DialogResult.OK;
                f.Close();
            }
        }

        /// <summary>
        /// Read from the dashboard on every use instead of being kept in a field.
        /// </summary>
        private DashboardViewModel Vm => Get<DashboardViewModel>(_dash, "_viewModel");

        /// <summary>
        /// If the name matches no private instance field, GetField returns null and this line
        /// throws NullReferenceException.
        /// </summary>
        private static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        private static object Call(object o, string method, params object[] args)
        {
            // Same lookup for private instance methods; an overloaded name makes GetMethod throw
            // AmbiguousMatchException.
            object result = o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
            // Async handlers are waited for by pumping messages, because their continuations come
            // back to this UI thread. Blocking on the task instead would stall them.
            if (result is Task task)
            {
                while (!task.IsCompleted) Application.DoEvents();
                // The result type is not known here, so a Task<T>'s Result is read by reflection.
                // This is how orverwriteDashboard and htmlExport hand back their int codes.
                return task.GetType().GetProperty("Result")?.GetValue(task);
            }
            return result;
        }

        /// <summary>Opens a dialog with show() and, once it is up, lets act drive it; returns when it has closed.</summary>
        private static void Drive<T>(Action show, Action<T> act) where T : Form
        {
            // show blocks until the dialog closes, so act has to run from a timer tick inside the
            // dialog's own message loop. acted limits it to one run, though the timer keeps
            // ticking.
            bool acted = false;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault();
                // Waits for the form to be visible, not only created, before acting on it.
                if (form == null || !form.Visible || acted) return;
                acted = true;
                act(form);
            };
            timer.Start();
            // The timer is disposed even if show throws, so it cannot act on a later dialog of the
            // same type.
            try { show(); }
            finally { timer.Dispose(); }
        }

        private static void PumpUntil(Func<bool> done)
        {
            // Gives up silently after 30 seconds; the caller's next assertion is what reports a
            // timeout.
            for (DateTime end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end;) Application.DoEvents();
        }

        /// <summary>Queues a scheduler entry under the name, so that the observers the screens registered for it run.</summary>
        private static void RunTask(string name)
        {
            // The delegate does nothing and returns 0. The wait pumps messages so that handlers
            // the entry sets off on the UI thread get to run.
            Task<int> task = new EdgeApp.Main.OneShotTask().Start(name, (t, d) => 0);
            PumpUntil(() => task.IsCompleted);
        }

        /// <summary>The book dialog (save as / delete): pick slot No. id, type a name, press OK; a refused OK leaves it open, so it is cancelled.</summary>
        private void Operate(string button, int id, string name = null, bool refused = false)
        {
            Drive<DashboardOperationForm>(() => Call(_dash, button, null, null), f =>
            {
                // Row handle id - 1 is taken to be slot No. id, with rows running from slot 1:
                // SaveAs(3, ...) selects row 2.
                var view = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "bookGridView");
                view.FocusedRowHandle = id - 1;
                view.SelectRow(id - 1);
                Get<TextEdit>(f, "nameTextEdit").Text = name;
                Call(f, "okButton_Click", null, EventArgs.Empty);
                if (refused) f.Close();
            });
        }

        private void SaveAs(int id, string name, bool refused = false) => Operate("saveBarButtonItem_ItemClick", id, name, refused);

        private void DropGraphPanel(Point at)
        {
            // Row 0 of the panel list is the entry seeded in the constructor.
            Get<DevExpress.XtraGrid.Views.Grid.GridView>(_dash, "graphPanelListGridView").FocusedRowHandle = 0;
            // DragEventArgs takes screen coordinates, so the board point is converted first. The
            // drop carries no data and relies on the focused row.
            Point screen = _dash.PointToScreen(at);
            Call(_dash, "dashboardPanel_DragDrop", _dash, new DragEventArgs(null, 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private static PanelData Card()
        {
            var point = new PointInfo(1, 1);
            point.FillInfo(false);
            // A card gets type PANEL_TYPE_GRAPH, while a panel dropped from the list has
            // PANEL_TYPE_NUMERICAL; the tests tell the two kinds apart by these values. DAY over
            // past 1–31 March makes the card's latest value day 31's 131.5.
            var card = new PanelData { PanelType = Constant.PANEL_TYPE_GRAPH, DisplayInterval = PanelData.Interval.DAY, DataDisplayPeriod = PanelData.DataPeriod.PAST,
                                       FromDate1 = new DateTime(2021, 3, 1), ToDate1 = new DateTime(2021, 3, 31), PanelTitle = "Card", PanelWidth = 300, PanelHeight = 200,
                                       PanelTitleFont = new Font(Constant.FONT_NAME, 12), CardKindFont = new Font(Constant.FONT_NAME, 12), CardValueFont = new Font(Constant.FONT_NAME, 24) };
            card.PointList.Add(new PanelData.PointData(point));
            return card;
        }

        /// <summary>
        /// The 40 x 30 bitmap size is checked again after a save and reload.
        /// </summary>
        private static PanelData Picture() => new PanelData { PanelType = Constant.PANEL_TYPE_IMAGE, PanelTitle = "Picture", PanelWidth = 120, PanelHeight = 80,
                                                              Image = new Bitmap(40, 30), PanelTitleFont = new Font(Constant.FONT_NAME, 12) };

        /// <summary>A new book with two sheets: a graph panel and a card on the first, a picture on the second.</summary>
        private void BuildBook()
        {
            Call(_dash, "newButton_ItemClick", null, null);
            DropGraphPanel(new Point(700, 300));
            Vm.AddPanel(Card());
            // The Plus header button adds a sheet and makes it current, so the rename and the
            // picture below land on the second sheet.
            Call(_dash, "dashboardTab_CustomHeaderButtonClick", null, new CustomHeaderButtonEventArgs(new CustomHeaderButton(ButtonPredefines.Plus)));
            Vm.CurrentTab.Name = "Second";
            Vm.AddPanel(Picture());
            Application.DoEvents();
        }

        /// <summary>
        /// SQLite returns COUNT(*) as a 64-bit integer, hence the cast to long and the 1L and 0L in
        /// the assertions.
        /// </summary>
        private static long Count(SQLiteDBAccess db, string table) => (long)db.ExecuteQuery("SELECT COUNT(*) FROM " + table).Rows[0][0];

        [Fact]
        public void BookSavedWithTwoSheetsAndThreePanelKindsReopensTheSame()
        {
            BuildBook();
            // The two panels get opposite legend settings, so a reload that swapped or reset them
            // would show up.
            Vm.Panels.Single(p => p.PanelType == Constant.PANEL_TYPE_NUMERICAL).LegendExist = DevExpress.Utils.DefaultBoolean.True;
            Vm.Panels.Single(p => p.PanelType == Constant.PANEL_TYPE_GRAPH).LegendExist = DevExpress.Utils.DefaultBoolean.False;
            // Saved into slot 2. No message is expected, and the book takes that slot's number as
            // its Id.
            SaveAs(2, "Board A");
            Assert.Empty(_messages);
            Assert.Equal(2, Vm.Book.Id);

            // A separate view model loads slot 2 straight from the store, so nothing of the live
            // screen is reused.
            var vm = new DashboardViewModel();
            Assert.Equal(0, vm.Load(2));
            Assert.Equal("Board A", vm.Book.BookName);
            Assert.Equal(Vm.Dashboards.Select(d => d.Name), vm.Dashboards.Select(d => d.Name));
            // The types are sorted because the load order is not relied on.
            Assert.Equal(new[] { Constant.PANEL_TYPE_NUMERICAL, Constant.PANEL_TYPE_GRAPH, Constant.PANEL_TYPE_IMAGE }, vm.Panels.Select(p => p.PanelType).OrderBy(t => t));
            PanelData graph = vm.Panels.Single(p => p.PanelType == Constant.PANEL_TYPE_NUMERICAL);
            // The dropped panel's single point keeps parent 1 and id 1, joined here as "1_1".
            Assert.Equal("1_1", string.Join(",", graph.PointList.Select(p => p.ParentId + "_" + p.Id)));
            Assert.Equal(DevExpress.Utils.DefaultBoolean.True, graph.LegendExist);
            Assert.Equal(DevExpress.Utils.DefaultBoolean.False, vm.Panels.Single(p => p.PanelType == Constant.PANEL_TYPE_GRAPH).LegendExist);
            Assert.Equal(new DateTime(2021, 3, 31), vm.Panels.Single(p => p.PanelType == Constant.PANEL_TYPE_GRAPH).ToDate1);
            PanelData picture = vm.Panels.Single(p => p.PanelType == Constant.PANEL_TYPE_IMAGE);
            Assert.Equal(new Size(40, 30), picture.Image.Size);
            // The picture must come back on the second sheet, where BuildBook put it.
            Assert.Equal(vm.Dashboards[1].Id, picture.DashboardId);
        }
        private static SQLiteDBAccess Setting => SQLiteDBAccess.SettingInstance;

        /// <summary>
        /// The expected export tree, sorted and without stylesheets: a page and a picture in each
        /// sheet's folder, a page in folder 99, and the parent index.
        /// </summary>
        private static readonly string[] Pages = { "01/index.html", "01/index.png", "02/index.html", "02/index.png", "99/index.html", "index.html" };

        /// <summary>
        /// Returns paths relative to folder: the Substring drops the folder and its separator, so
        /// root\01\index.png becomes 01\index.png.
        /// </summary>
        private static string[] Files(string folder) => Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).OrderBy(f => f).ToArray();

        [Fact]
        public void DeleteRemovesTheRowsAndPictureFolderOfABookButRefusesTheOpenOne()
        {
            BuildBook();
            SaveAs(1, "Board A");
            // Picture folders are named by book id in four digits, so book 1 uses 0001.
            string pictures = Path.Combine(DashboardCommon.ImageRootPath, "0001");
            // The saved book leaves exactly one file there.
            Assert.Single(Files(pictures));

            // Deleting the book that is open is refused with a message, and the book row stays.
            Operate("deleteButton_ItemClick", 1, refused: true);
            Assert.Equal(new[] { Constant.DASHBOARD_DELETE_ERROR_MESSAGE_ALREADY_OPENED }, _messages);
            Assert.Equal(1L, Count(Setting, "dashboard_book"));

            // Once the book is closed, the same delete goes through and clears its rows in all
            // four tables as well as its picture folder.
            Call(_dash, "DashboardClose");
            Operate("deleteButton_ItemClick", 1);
            foreach (string table in new[] { "dashboard_book", "dashboard_data", "dashboard_panel_data", "dashboard_panel_point" })
            {
                Assert.Equal(0L, Count(Setting, table));
            }
            Assert.False(Directory.Exists(pictures));
        }

        [Fact]
        public void OverwriteThatFailsLeavesTheSavedBookAndPicturesAsTheyWere()
        {
            BuildBook();
            SaveAs(1, "Board A");
            string pictures = Path.Combine(DashboardCommon.ImageRootPath, "0001");
            // Unsaved changes (a new name and one panel fewer), so a partial overwrite would show
            // in either the name or the panel count.
            Vm.Book.BookName = "Board B";
            Vm.RemovePanel();
            // Every insert into dashboard_panel_point now aborts, so the overwrite fails after its
            // earlier writes could already have run.
            Setting.ExecuteNonQuery("CREATE TRIGGER no_points BEFORE INSERT ON dashboard_panel_point BEGIN SELECT RAISE(ABORT, 'disk full'); END");

            // The overwrite returns -1, and the store keeps the old name, all three panel rows and
            // the picture.
            Assert.Equal(-1, Call(_dash, "orverwriteDashboard"));
            Assert.Equal(new[] { Constant.DASHBOARD_SAVE_ERROR_MESSAGE }, _messages);
            Assert.Equal("Board A", Setting.ExecuteQuery("SELECT book_nm FROM dashboard_book WHERE id = 1").Rows[0][0]);
            Assert.Equal(3L, Count(Setting, "dashboard_panel_data"));
            Assert.Single(Files(pictures));

            Setting.ExecuteNonQuery("DROP TRIGGER no_points");
            // the first sheet's row fails, the second sheet's is written
            Setting.ExecuteNonQuery("CREATE TRIGGER no_first_sheet BEFORE INSERT ON dashboard_data WHEN NEW.name = 'sheet1' BEGIN SELECT RAISE(ABORT, 'disk full'); END");
            // After this failure too, the old name remains and the sheet table still has two rows.
            Assert.Equal(-1, Call(_dash, "orverwriteDashboard"));
            Assert.Equal("Board A", Setting.ExecuteQuery("SELECT book_nm FROM dashboard_book WHERE id = 1").Rows[0][0]);
            Assert.Equal(2L, Count(Setting, "dashboard_data"));

            Setting.ExecuteNonQuery("DROP TRIGGER no_first_sheet");
            // With nothing failing, the overwrite succeeds and stores the new name and two panels.
            Assert.Equal(0, Call(_dash, "orverwriteDashboard"));
            Assert.Equal("Board B", Setting.ExecuteQuery("SELECT book_nm FROM dashboard_book WHERE id = 1").Rows[0][0]);
            Assert.Equal(2L, Count(Setting, "dashboard_panel_data"));
        }

        /// <summary>The colour of the panel's left edge as the panel draws itself.</summary>
        private static Color LeftEdge(Control panel)
        {
            // DrawToBitmap captures what the panel paints itself, without using the screen. The
            // pixel is taken halfway down its leftmost column.
            using (var bitmap = new Bitmap(panel.Width, panel.Height))
            {
                panel.DrawToBitmap(bitmap, new Rectangle(Point.Empty, panel.Size));
                return bitmap.GetPixel(0, panel.Height / 2);
            }
        }

        [Fact]
        public void AnOpenedBookDrawsItsPanelsAsWhenTheyWereMadeAndAStoreThatCannotBeReadIsALoadFailure()
        {
            Call(_dash, "newButton_ItemClick", null, null);
            DropGraphPanel(new Point(700, 300));
            SaveAs(1, "Board A");
            // Looked up afresh on each call, since reopening a book builds new panel controls.
            Control Graph() => _dash.GetAllControls("EdgePanel").Single(c => ((PanelData)c.Tag).PanelType == Constant.PANEL_TYPE_NUMERICAL);
            Color made = LeftEdge(Graph());
            Call(_dash, "DashboardClose");

            Operate("openButton_ItemClick", 1);
            Assert.Equal("Board A", Vm.Book.BookName);
            // The reopened panel's left edge has the same colour it had when it was dropped.
            Assert.Equal(made, LeftEdge(Graph()));
            Call(_dash, "DashboardClose");

            // the book is picked while the settings store can be read; it fails before OK is pressed
            Drive<DashboardOperationForm>(() => Call(_dash, "openButton_ItemClick", null, null), f =>
            {
                var view = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "bookGridView");
                view.FocusedRowHandle = 0;
                view.SelectRow(0);
                // The store is disconnected after the row is chosen, so the failure comes from
                // loading the book when OK is pressed.
                Setting.DBDisconnect();
                Call(f, "okButton_Click", null, EventArgs.Empty);
            });
            Assert.Equal(new[] { Constant.DASHBOARD_LOAD_FAILED_MESSAGE }, _messages);
            // After the failure the dashboard is enabled again, not left locked.
            Assert.True(_dash.Enabled);
        }

        [Fact]
        public void HtmlExportWritesAPageAndPictureForEachSheetAndTheSwitchingAndParentPages()
        {
            BuildBook();
            SaveAs(3, "Board A");
            // The export target must exist before htmlExport writes into it.
            string root = Path.Combine(_home.Path, "html");
            Directory.CreateDirectory(root);

            Assert.Equal(0, Call(_dash, "htmlExport", root));
            // The book's export folder is its slot number in four digits: slot 3 gives 0003.
            string book = Path.Combine(root, "0003");
            // Separators are normalised so the comparison holds whatever separator the platform
            // uses.
            Assert.Equal(Pages, Files(book).Where(f => !f.EndsWith(".css")).Select(f => f.Replace('\\', '/')));
            // The parent page names the second sheet.
            Assert.Contains("Second", File.ReadAllText(Path.Combine(book, "index.html")));
            using (var png = Image.FromFile(Path.Combine(book, "01", "index.png")))
            {
                // The first sheet's picture is as wide as its board.
                Assert.Equal(Vm.Dashboards[0].BoardWidth, png.Width);
            }
            // Exactly one completion message, naming the book's folder.
            Assert.Equal(new[] { string.Format(Constant.DASHBOARD_EXPORT_COMPLETE_MESSAGE, book) }, _messages);
        }

        [Fact]
        public void CardPanelShowsTheLatestValueWrittenForItsPeriod()
        {
            Call(_dash, "newButton_ItemClick", null, null);
            PanelData card = Card();
            Vm.AddPanel(card);
            // The card's period is 1–31 March, whose latest day holds 100.5 + 31 = 131.5.
            Vm.UpdateCardPanel();
            Application.DoEvents();
            Assert.Equal(" 131.5[kW]", card.CardValue);
            // The same text appears on a visible control named value somewhere in the dashboard.
            Assert.Contains(DashboardCommon.GetAllControls(_dash), c => c.Name == "value" && c.Text == card.CardValue && c.Visible);
        }

        [Fact]
        public void TheCardDialogOpensOnNowAndItsCardShowsTheNewestValue()
        {
            // A minute row half an hour old, in the yyyy-MM-dd HH:mm form used by the inserts, is
            // the newest value the card can find.
            SQLiteDBAccess.Instance.ExecuteNonQuery("INSERT INTO collection_data(low_system_id, date_time, value_0001) VALUES (1, ?, 131.5)", DateTime.Now.AddMinutes(-30).ToString("yyyy-MM-dd HH:mm"));
            Call(_dash, "newButton_ItemClick", null, null);
            Drive<CreatePanelForm>(() => Call(_dash, "cardPanelButton_ItemClick", null, null), f =>
            {
                var card = f.Controls.OfType<CreateCardPanel>().Single();
                var points = Get<DevExpress.XtraTreeList.TreeList>(card, "measurementPointTreeList");
                // The point tree fills in later, so messages are pumped until its first system has
                // a child point.
                PumpUntil(() => points.Nodes.Count > 0 && points.Nodes[0].Nodes.Count > 0);
                points.FocusedNode = points.Nodes[0].Nodes[0];
                // The focused point is dropped onto the target list; the drop carries no data and
                // relies on the focus.
                Call(card, "targetItemTreeList_DragDrop", Get<DevExpress.XtraTreeList.TreeList>(card, "targetItemTreeList"), new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // The period choice starts on its first entry, which the created panel below shows
                // to be NOW.
                Assert.Equal(0, Get<RadioGroup>(card, "dataDisplayPeriodRadioGroup").SelectedIndex);
                Call(card, "okButton_Click", null, EventArgs.Empty);
            });
            Application.DoEvents();
            Assert.Equal(PanelData.DataPeriod.NOW, Assert.Single(Vm.Panels).DataDisplayPeriod);
            Assert.Contains(DashboardCommon.GetAllControls(_dash), c => c.Name == "value" && c.Text == " 131.5[kW]" && c.Visible);
        }

        [Fact]
        public void PanelLimitsAndAnEmptyBookNameAreRefused()
        {
            Call(_dash, "newButton_ItemClick", null, null);
            // One drop more than the maximum: the last drop is refused with a message, and the
            // count stops at the maximum.
            for (int i = 0; i <= SystemSettings.Instance.MaxNumDashboardGraphPanel; i++)
            {
                DropGraphPanel(new Point(700, 300));
            }
            Assert.Equal(SystemSettings.Instance.MaxNumDashboardGraphPanel, Vm.GraphPanelCount());
            for (int i = 0; i < SystemSettings.Instance.MaxNumDashboardImagePanel; i++)
            {
                // Image panels added straight through the view model raise no message; only the
                // button checks the limit, so exactly two messages are expected.
                Vm.AddPanel(Picture());
            }
            Call(_dash, "imagePanelButton_ItemClick", null, null);
            Assert.Equal(new[] { string.Format(ConstantAI.DASHBOARD_ADD_GRAPH_AND_DIAGNOSIS_PANEL_ERROR_MESSAGE, SystemSettings.Instance.MaxNumDashboardGraphPanel),
                                 string.Format(Constant.DASHBOARD_ADD_IMAGE_PANEL_ERROR_MESSAGE, SystemSettings.Instance.MaxNumDashboardImagePanel) }, _messages);

            // A name made of spaces counts as empty: the dialog refuses it, nothing is stored, and
            // the book stays unsaved with Id -1.
            SaveAs(1, "  ", refused: true);
            Assert.Equal(Constant.NAME_INPUT_DIALOG_ERROR_TEXT, _messages.Last());
            Assert.Equal(0L, Count(Setting, "dashboard_book"));
            Assert.Equal(-1, Vm.Book.Id);
        }

        [Fact]
        public void DeletingASheetOfAFullBookLetsASheetBeAddedAgain()
        {
            Call(_dash, "newButton_ItemClick", null, null);
            var tabs = Get<DevExpress.XtraTab.XtraTabControl>(_dash, "_dashboardTab");
            // A new book starts with one sheet, and nine Plus clicks bring it to ten.
            for (int i = 1; i < 10; i++)
            {
                Call(_dash, "dashboardTab_CustomHeaderButtonClick", null, new CustomHeaderButtonEventArgs(new CustomHeaderButton(ButtonPredefines.Plus)));
            }
            Assert.False(tabs.CustomHeaderButtons[0].Enabled);   // ten sheets, the most a book holds
            // Closing the current sheet leaves nine sheets and enables Plus again.
            Call(_dash, "dashboardTab_CustomHeaderButtonClick", null, new CustomHeaderButtonEventArgs(new CustomHeaderButton(ButtonPredefines.Close)));
            Assert.Equal(9, tabs.TabPages.Count);
            Assert.True(tabs.CustomHeaderButtons[0].Enabled);
        }

        [Fact]
        public void ACopiedAndRenamedSheetIsSavedWithCopiesOfItsPanels()
        {
            BuildBook();
            // The copy is made of the first sheet, which holds the dropped panel and the card.
            Get<DevExpress.XtraTab.XtraTabControl>(_dash, "_dashboardTab").SelectedTabPageIndex = 0;
            Call(_dash, "copyTabButton_ItemClick", null, null);
            // The rename editor takes the new name, and CheckTabRenameText commits it to the
            // copied sheet.
            _dash.RenameEditor.Text = "Copy";
            Call(_dash, "CheckTabRenameText");
            SaveAs(1, "Board A");

            var vm = new DashboardViewModel();
            Assert.Equal(0, vm.Load(1));
            // Sheets come back in display order with the copy last. By its panel types, the third
            // loaded sheet is the copy, holding copies of both first-sheet panels.
            Assert.Equal(new[] { "sheet1", "Second", "Copy" }, vm.Dashboards.OrderBy(d => d.DisplayIndex).Select(d => d.Name));
            Assert.Equal(new[] { Constant.PANEL_TYPE_NUMERICAL, Constant.PANEL_TYPE_GRAPH }, vm.Panels.Where(p => p.DashboardId == vm.Dashboards[2].Id).Select(p => p.PanelType).OrderBy(t => t));
            // Five panels: the three from BuildBook plus the two copies.
            Assert.Equal(5, vm.Panels.Count);
        }

        [Fact]
        public void InDisplayModeAManualCollectionRefreshesTheCards()
        {
            Call(_dash, "newButton_ItemClick", null, null);
            PanelData card = Card();
            Vm.AddPanel(card);
            // Entering display mode starts the card updates, and the first pass shows 131.5.
            Call(_dash, "displayModeButton_ItemClick", null, null);
            PumpUntil(() => card.CardValue == " 131.5[kW]");
            // Only the stored value changes. The card shows it once a ManualAfterCollection entry
            // makes the screen refresh.
            SQLiteDBAccess.Instance.ExecuteNonQuery("UPDATE collection_data_day SET value_0001 = 140.5 WHERE date_time = '2021-03-31'");
            RunTask("ManualAfterCollection");
            PumpUntil(() => card.CardValue == " 140.5[kW]");
            Assert.Equal(" 140.5[kW]", card.CardValue);
        }

        [Fact]
        public void InDisplayModeTheBoardAndPanelTitlesAreShownInTheirOwnFonts()
        {
            Call(_dash, "newButton_ItemClick", null, null);
            DropGraphPanel(new Point(700, 300));
            PanelData panel = Vm.Panels.Single();
            Call(_dash, "displayModeButton_ItemClick", null, null);
            // Waits until no DashboardUpdate entry is queued or running, so the title copies are
            // in place.
            PumpUntil(() => EdgeApp.Main.Scheduler.Instance.GetTask("DashboardUpdate") == null && !EdgeApp.Main.Scheduler.Instance.IsExecutingTask("DashboardUpdate"));
            // the copies shown in place of the titles are drawn as the user sees them
            var copies = Get<LabelControl[]>(_dash, "_dashboardTitleLabels").Concat(Get<List<LabelControl>>(_dash, "_panelTitleLabels")).ToList();
            copies.ForEach(l => l.DrawToBitmap(new Bitmap(l.Width, l.Height), new Rectangle(0, 0, l.Width, l.Height)));
            // Each copy keeps the font size of the title it stands for: the board title first,
            // then the panel title.
            Assert.Equal(new[] { Vm.CurrentTab.TitleFont.Size, panel.PanelTitleFont.Size }, copies.Select(l => l.Font.Size));
        }

        /// <summary>The main window's own dashboard screen, opened from the navigation bar, with a new book.</summary>
        private Dashboard.Dashboard MainDashboard()
        {
            // Opens the dashboard through the navigation bar and takes the instance the main
            // window holds, not the one the constructor built.
            ScreenDriver.Click(_host, "accordionDashboard");
            var dash = ScreenDriver.Field<Dashboard.Dashboard>(_host, "_dashboardControl");
            Call(dash, "newButton_ItemClick", null, null);
            return dash;
        }

        [Fact]
        public void AThemeAppliedOnTheSettingsScreenRecoloursTheBoardAndCardsWhoseColourWasNeverSetAndKeepsAChosenOne()
        {
            // the settings files the first start writes, which the settings screen saves to
            SystemSettings.Instance.WriteInitiaFile(Path.Combine(Program.GetConfigPath(), Program.GetSystemFileName()), "en-US");
            SystemSettingsDiagnosis.Instance.WriteInitiaFile(Path.Combine(Program.GetConfigPath(), Program.GetSystemDiagnosisFileName()));
            var dash = MainDashboard();
            var vm = Get<DashboardViewModel>(dash, "_viewModel");
            // Two cards: one left at its default colour, one set to gold with the flag that marks
            // its colour as chosen.
            PanelData plain = Card(), chosen = Card();
            chosen.CardBackColor = Color.Gold;
            chosen.ChangeCardBackColorFlg = true;
            vm.AddPanel(plain);
            vm.AddPanel(chosen);
            Control board = dash.GetAllControls("dashboardPanel").Single();
            Control Panel(PanelData card) => dash.GetAllControls("EdgePanel").Single(c => c.Tag == card);
            ScreenDriver.Click(_host, "accordionSystemSetting");
            var settings = ScreenDriver.Field<EdgeApp.Settings.SettingSystem>(_host, "_settingSystemControl");
            // A colour whose brightness is under 0.5 counts as dark.
            bool Dark(Control c) => c.BackColor.GetBrightness() < 0.5;
            // The order is grey, white, black: the light theme sits between two dark ones, so the
            // colours must change both ways.
            foreach (var (theme, dark) in new[] { (SystemSettings.THEME_GREY, true), (SystemSettings.THEME_WHITE, false), (SystemSettings.THEME_BLACK, true) })
            {
                ScreenDriver.Field<ComboBox>(settings, "themeComboBox").SelectedItem = theme;
                Call(settings, "applyButton_Click", null, EventArgs.Empty);
                // the card's title, in the skin's text colour, lies on the card's colour
                Assert.Equal((dark, dark, dark), (Dark(board), Dark(Panel(plain)), Dark(Panel(plain).GetAllControls("cardTitle").Single())));
                // The chosen gold stays under every theme.
                Assert.Equal(Color.Gold, Panel(chosen).BackColor);
            }
        }

        /// <summary>Display mode on the main window's dashboard, then Esc: true when Esc left it (the ribbon is back).</summary>
        private bool EscapeLeavesDisplayMode(Dashboard.Dashboard dash, bool fullScreen)
        {
            var ribbon = Get<DevExpress.XtraBars.Ribbon.RibbonControl>(dash, "dashboardRibbonControl");
            Get<DashboardViewModel>(dash, "_viewModel").DashboardModel.FullScreenChecked = fullScreen;
            Call(dash, "displayModeButton_ItemClick", null, null);
            PumpUntil(() => EdgeApp.Main.Scheduler.Instance.GetTask("DashboardUpdate") == null && !EdgeApp.Main.Scheduler.Instance.IsExecutingTask("DashboardUpdate"));
            // A disabled ribbon shows that display mode is on.
            Assert.False(ribbon.Enabled);
            PressEscape();
            return ribbon.Enabled;
        }

        [Fact]
        public void EscapeLeavesDisplayModeAfterSaveAsWithAndWithoutFullScreenAndTheScreenIsBackBesideTheNavigationBar()
        {
            var dash = MainDashboard();
            var mainPanel = ScreenDriver.Field<PanelControl>(_host, "mainPanel");
            // The screen's position beside the navigation bar, compared after each exit.
            Point beside = mainPanel.Location;
            // the user types the book's name into the save-as dialog, which has the focus when it closes
            Drive<DashboardOperationForm>(() => Call(dash, "saveBarButtonItem_ItemClick", null, null), f =>
            {
                var name = Get<TextEdit>(f, "nameTextEdit");
                name.Focus();
                name.Text = "Board A";
                Call(f, "okButton_Click", null, EventArgs.Empty);
            });
            // Windowed first, then full screen, both on the same saved book.
            foreach (bool fullScreen in new[] { false, true })
            {
                Assert.True(EscapeLeavesDisplayMode(dash, fullScreen));
                Assert.Equal(beside, mainPanel.Location);
            }
        }

        [Fact]
        public void APanelAndASheetDeletedWithTheFocusInThemLeaveItInTheWindowAndEscapeLeavesDisplayMode()
        {
            var dash = MainDashboard();
            var vm = Get<DashboardViewModel>(dash, "_viewModel");
            var tabs = Get<DevExpress.XtraTab.XtraTabControl>(dash, "_dashboardTab");
            PanelData card = Card();
            // The title is made visible so it can take the focus.
            card.PanelTitleVisible = true;
            vm.AddPanel(card);
            Control panel = dash.GetAllControls("EdgePanel").Single(c => c.Tag == card);
            panel.GetAllControls("cardTitle").Single().Focus();
            Assert.True(panel.ContainsFocus);
            // The panel is closed through its close button's handler while the focus is inside it.
            Call(dash, "CloseClick", panel.GetAllControls("closebtn").Single(), EventArgs.Empty);
            Assert.Empty(vm.Panels);
            // The focus must stay in the main window instead of being lost with the panel.
            Assert.True(_host.ContainsFocus);

            Call(dash, "dashboardTab_CustomHeaderButtonClick", null, new CustomHeaderButtonEventArgs(new CustomHeaderButton(ButtonPredefines.Plus)));
            var sheet = tabs.SelectedTabPage;
            sheet.GetAllControls("dashboardTitle").Single().Focus();
            Assert.True(sheet.ContainsFocus);
            // Switching tabs shows the focus left the sheet with its tab. The sheet is then
            // selected again and focused anew before it is closed.
            tabs.SelectedTabPageIndex = 0;
            Assert.False(sheet.ContainsFocus);
            tabs.SelectedTabPage = sheet;
            sheet.GetAllControls("dashboardTitle").Single().Focus();
            Call(dash, "dashboardTab_CustomHeaderButtonClick", null, new CustomHeaderButtonEventArgs(new CustomHeaderButton(ButtonPredefines.Close)));
            Assert.Equal(1, tabs.TabPages.Count);
            Assert.True(_host.ContainsFocus);
            // Esc still leaves display mode from wherever the focus ended up.
            Assert.True(EscapeLeavesDisplayMode(dash, false));
        }

        /// <summary>Esc as Mono's message loop hands it on: to the control that holds the keyboard focus (none when the focus is on
        /// a window that no control of the main window owns), the key and then its character, each previewed by the form.</summary>
        private void PressEscape()
        {
            if (!_host.ContainsFocus) return;
            Control focused = _host;
            while (focused.Controls.Cast<Control>().FirstOrDefault(c => c.ContainsFocus) is Control inner) focused = inner;
            // The key-down message with Keys.Escape, then the character message with code 27.
            foreach (Message key in new[] { Message.Create(focused.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero), Message.Create(focused.Handle, 0x102, (IntPtr)27, IntPtr.Zero) })
            {
                Message m = key;
                // PreProcessMessage lets the form and parent controls preview the key, as the
                // message loop does. Only a message they leave unhandled reaches the control's
                // window procedure.
                if (!focused.PreProcessMessage(ref m)) focused.WindowTarget.OnMessage(ref m);
            }
            // Lets the work that the key set off run.
            Application.DoEvents();
        }

        [Fact]
        public void TheSchedulersHtmlTaskExportsTheTargetBookThroughTheMainForm()
        {
            BuildBook();
            SaveAs(3, "Board A");
            string root = Path.Combine(_home.Path, "auto");
            // The settings pick book 3 and the export root for the scheduler's HTML task.
            SystemSettings.Instance.DashboardHTMLTargetNo = 3;
            SystemSettings.Instance.DashboardHTMLPath = root;
            try
            {
                RunTask("DashboardHTML");
            }
            finally
            {
                // The target number is reset even on failure, because SystemSettings.Instance is
                // shared with the other tests.
                SystemSettings.Instance.DashboardHTMLTargetNo = 0;
            }
            // The task writes the same tree as the screen's own export, under the configured root.
            Assert.Equal(Pages, Files(Path.Combine(root, "0003")).Where(f => !f.EndsWith(".css")).Select(f => f.Replace('\\', '/')));
        }
    }
}

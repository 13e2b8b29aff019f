using System;
using System.Collections.Generic;
using System.Data;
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
        private static readonly string[] Stores = { "EcoAdviser", "EcoAdviserSettings", "EcoAdviserDiagnosis", "EcoAdviserDiagnosisSettings", "EcoAdviserLog" };
        private readonly TempHome _home = new TempHome();
        private readonly Form _host = new Form { Size = new Size(1400, 1000) };
        private readonly Dashboard.Dashboard _dash;
        private readonly List<string> _messages = new List<string>();
        private readonly Timer _answerer = new Timer { Interval = 50 };
        private DialogResult _reply = DialogResult.Yes;

        public DashboardTests()
        {
            EdgeApp.Main.Scheduler.Instance.Init();
            EdgeApp.Main.Scheduler.Instance.Run();
            string config = Program.GetConfigPath();
            Directory.CreateDirectory(config);
            foreach (string name in Stores)
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", name + ".db"), Path.Combine(config, name + ".db"));
            }
            Assert.True(SQLiteDBAccess.Instance.DBConnect(Path.Combine(config, "EcoAdviser.db")));
            Assert.True(SQLiteDBAccess.SettingInstance.DBConnect(Path.Combine(config, "EcoAdviserSettings.db")));
            Assert.True(SQLiteDBAccess.DiagnosisInstance.DBConnect(Path.Combine(config, "EcoAdviserDiagnosis.db")));
            Assert.True(SQLiteDBAccess.DiagnosisSettingInstance.DBConnect(Path.Combine(config, "EcoAdviserDiagnosisSettings.db")));
            ActionLogManagement.Instance.Open(Path.Combine(config, "EcoAdviserLog.db"));
            var s = SQLiteDBAccess.SettingInstance;
            s.ExecuteNonQuery("INSERT INTO system_info(low_system_id, low_system_name, acquisition) VALUES (1, 'Plant A', 1)");
            s.ExecuteNonQuery("INSERT INTO point_info VALUES (1, 1, 'Line 1 power', 'kW', 2, 1, 1.0, 1, 0)");
            s.ExecuteNonQuery("INSERT INTO panel_data VALUES (1,'Power March','2021/03/31 10:00:00','Line power',1,'Line power',0,0,0,0,?,?,?,?,?,?,1,0,0,1,12,1,31,0,23,0,1,1,'',0,'Office')",
                "2021/03/01 0:00:00", "2021/03/31 0:00:00", "2021/03/01 0:00:00", "2021/03/31 0:00:00", "2021/03/01 0:00:00", "2021/03/31 0:00:00");
            s.ExecuteNonQuery("INSERT INTO panel_point VALUES (1, 1, 1, 'Line 1 power', 8, -16776961, 0, 1)");
            for (int day = 1; day <= 31; day++)
            {
                SQLiteDBAccess.Instance.ExecuteNonQuery("INSERT INTO collection_data_day(low_system_id, date_time, value_0001) VALUES (1, ?, ?)", $"2021-03-{day:D2}", 100.5 + day);
            }
            _answerer.Tick += (o, e) => Answer();
            _answerer.Start();
            _dash = new Dashboard.Dashboard(false) { Dock = DockStyle.Fill };
            _host.Controls.Add(_dash);
            _host.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _answerer.Dispose();
            _host.Dispose();
            EdgeApp.Main.Scheduler.Instance.Init();
            ActionLogManagement.Instance.Close();
            foreach (var db in new[] { SQLiteDBAccess.Instance, SQLiteDBAccess.SettingInstance, SQLiteDBAccess.DiagnosisInstance, SQLiteDBAccess.DiagnosisSettingInstance })
            {
                db.DBDisconnect();
            }
            _home.Dispose();
        }

        /// <summary>Message boxes are noted and answered with _reply, as a user would click.</summary>
        private void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                _messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                bool yesNo = f.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes);
                f.DialogResult = yesNo ? _reply : DialogResult.OK;
                f.Close();
            }
        }

        private DashboardViewModel Vm => Get<DashboardViewModel>(_dash, "_viewModel");

        private static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        private static object Call(object o, string method, params object[] args)
        {
            object result = o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
            if (result is Task task)
            {
                while (!task.IsCompleted) Application.DoEvents();
                return task.GetType().GetProperty("Result")?.GetValue(task);
            }
            return result;
        }

        /// <summary>Opens a dialog with show() and, once it is up, lets act drive it; returns when it has closed.</summary>
        private static void Drive<T>(Action show, Action<T> act) where T : Form
        {
            bool acted = false;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null || acted) return;
                acted = true;
                act(form);
            };
            timer.Start();
            try { show(); }
            finally { timer.Dispose(); }
        }

        private static void Click(Form form, string name) => form.Controls.OfType<SimpleButton>().First(b => b.Name == name || b.Text == name).PerformClick();

        /// <summary>The save-as dialog: pick slot No. id, type a name, press save; waits until the dialog has closed.</summary>
        private void SaveAs(int id, string name)
        {
            Drive<DashboardOperationForm>(() => Call(_dash, "saveBarButtonItem_ItemClick", null, null), f =>
            {
                Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "bookGridView").FocusedRowHandle = id - 1;
                Get<TextEdit>(f, "nameTextEdit").Text = name;
                Get<SimpleButton>(f, "okButton").PerformClick();
            });
        }

        private void DropGraphPanel(Point at)
        {
            Get<DevExpress.XtraGrid.Views.Grid.GridView>(_dash, "graphPanelListGridView").FocusedRowHandle = 0;
            Point screen = _dash.PointToScreen(at);
            Call(_dash, "dashboardPanel_DragDrop", _dash, new DragEventArgs(null, 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private static PanelData Card()
        {
            var point = new PointInfo(1, 1);
            point.FillInfo(false);
            var card = new PanelData { PanelType = Constant.PANEL_TYPE_GRAPH, DisplayInterval = PanelData.Interval.DAY, DataDisplayPeriod = PanelData.DataPeriod.PAST,
                                       FromDate1 = new DateTime(2021, 3, 1), ToDate1 = new DateTime(2021, 3, 31), PanelTitle = "Card", PanelWidth = 300, PanelHeight = 200,
                                       PanelTitleFont = new Font(Constant.FONT_NAME, 12), CardKindFont = new Font(Constant.FONT_NAME, 12), CardValueFont = new Font(Constant.FONT_NAME, 24) };
            card.PointList.Add(new PanelData.PointData(point));
            return card;
        }

        private static PanelData Picture() => new PanelData { PanelType = Constant.PANEL_TYPE_IMAGE, PanelTitle = "Picture", PanelWidth = 120, PanelHeight = 80,
                                                              Image = new Bitmap(40, 30), PanelTitleFont = new Font(Constant.FONT_NAME, 12) };

        /// <summary>A new book with two sheets: a graph panel and a card on the first, a picture on the second.</summary>
        private void BuildBook()
        {
            Call(_dash, "newButton_ItemClick", null, null);
            DropGraphPanel(new Point(700, 300));
            Vm.AddPanel(Card());
            Call(_dash, "dashboardTab_CustomHeaderButtonClick", null, new CustomHeaderButtonEventArgs(new CustomHeaderButton(ButtonPredefines.Plus)));
            Vm.CurrentTab.Name = "Second";
            Vm.AddPanel(Picture());
            Application.DoEvents();
        }

        private static long Count(SQLiteDBAccess db, string table) => (long)db.ExecuteQuery("SELECT COUNT(*) FROM " + table).Rows[0][0];

        [Fact]
        public void BookSavedWithTwoSheetsAndThreePanelKindsReopensTheSame()
        {
            BuildBook();
            SaveAs(2, "Board A");
            Assert.Empty(_messages);
            Assert.Equal(2, Vm.Book.Id);

            var vm = new DashboardViewModel();
            Assert.Equal(0, vm.Load(2));
            Assert.Equal("Board A", vm.Book.BookName);
            Assert.Equal(Vm.Dashboards.Select(d => d.Name), vm.Dashboards.Select(d => d.Name));
            Assert.Equal(new[] { Constant.PANEL_TYPE_NUMERICAL, Constant.PANEL_TYPE_GRAPH, Constant.PANEL_TYPE_IMAGE }, vm.Panels.Select(p => p.PanelType).OrderBy(t => t));
            PanelData graph = vm.Panels.Single(p => p.PanelType == Constant.PANEL_TYPE_NUMERICAL);
            Assert.Equal("1_1", string.Join(",", graph.PointList.Select(p => p.ParentId + "_" + p.Id)));
            Assert.Equal(new DateTime(2021, 3, 31), vm.Panels.Single(p => p.PanelType == Constant.PANEL_TYPE_GRAPH).ToDate1);
            PanelData picture = vm.Panels.Single(p => p.PanelType == Constant.PANEL_TYPE_IMAGE);
            Assert.Equal(new Size(40, 30), picture.Image.Size);
            Assert.Equal(vm.Dashboards[1].Id, picture.DashboardId);
        }
    }
}

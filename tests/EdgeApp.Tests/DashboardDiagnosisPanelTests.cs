using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using EdgeApp.Common;
using EdgeApp.Dashboard;
using Xunit;

namespace EdgeApp.Tests
{
    /// <summary>A diagnosis panel on a dashboard sheet, filled from diagnosis results and refreshed by the dashboard's update.</summary>
    public class DashboardDiagnosisPanelTests : IDisposable
    {
        private readonly TempHome _home = new TempHome();
        private readonly Form _host = new Form { Size = new Size(1400, 1000) };
        private readonly Dashboard.Dashboard _dash;

        public DashboardDiagnosisPanelTests()
        {
            EdgeApp.Main.Scheduler.Instance.Init();
            EdgeApp.Main.Scheduler.Instance.Run();
            TempHome.OpenProgramStores();
            var s = SQLiteDBAccess.DiagnosisSettingInstance;
            s.ExecuteNonQuery("INSERT INTO line_info(line_id, line_name) VALUES (1, 'Press line'), (2, 'Paint line')");
            s.ExecuteNonQuery("INSERT INTO panel_data(id, type, update_datetime, title, original_from_date, original_to_date, worst_type) VALUES (1, 10, '2021-03-31 10:00:00', 'Worst lines', '2021-03-01', '2021-03-07', 0)");
            s.ExecuteNonQuery("INSERT INTO panel_data_worst_ranking VALUES (1, 1, 1), (1, 2, 2)");
            SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("INSERT INTO attention_line_data(line_id, manual_flg, original_from_date, original_to_date, variation) VALUES (1, 0, '2021-03-01', '2021-03-31', 5), (2, 0, '2021-03-01', '2021-03-31', 9)");
            _dash = new Dashboard.Dashboard(false) { Dock = DockStyle.Fill };
            _host.Controls.Add(_dash);
            _host.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _host.Dispose();
            EdgeApp.Main.Scheduler.Instance.Init();
            TempHome.CloseProgramStores();
            _home.Dispose();
        }

        private static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        private static void Call(object o, string method, params object[] args)
        {
            object result = o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
            while (result is Task task && !task.IsCompleted) Application.DoEvents();
        }

        /// <summary>The line names the panel's grid shows, top row first, once it has rows (a panel that gets no data shows none).</summary>
        private string[] ShownLines(CustomPanel panel)
        {
            var view = (GridView)panel.DiagnosisGridCtrl.MainView;
            for (int i = 0; i < 200 && view.RowCount == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            return Enumerable.Range(0, view.RowCount).Select(r => Convert.ToString(view.GetRowCellValue(r, "name"))).ToArray();
        }

        [Fact]
        public void WorstRankingPanelDroppedFromTheListShowsTheLatestResultAndFollowsTheDashboardUpdate()
        {
            // As on the program's UI thread, the panels' background loads come back to this thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // On a new board the user switches the list to diagnosis panels and drags the saved worst-ranking panel onto the sheet.
            Call(_dash, "newButton_ItemClick", null, null);
            Get<DevExpress.XtraBars.BarButtonItem>(_dash, "diagnosisPanelButton").Down = true;
            Call(_dash, "diagnosisPanelButton_DownChanged", null, null);
            Get<GridView>(_dash, "graphPanelListGridView").FocusedRowHandle = 0;
            Point screen = _dash.PointToScreen(new Point(600, 300));
            Call(_dash, "dashboardPanel_DragDrop", _dash, new DragEventArgs(null, 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));

            var panel = AppUtils.GetAllControls(_dash, "EdgePanel").OfType<CustomPanel>().Single();
            Assert.Equal(new[] { "Paint line", "Press line" }, ShownLines(panel));
            Assert.Contains("2021-03-31", panel.DiagnosisInfo.Text);
            // its title lies within the panel, as on the other panel kinds
            Assert.InRange(panel.Title.Right, 0, panel.TitlePanel.ClientSize.Width);

            // A new automatic diagnosis puts the press line first; the dashboard's update shows it.
            SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("UPDATE attention_line_data SET variation = 20 WHERE line_id = 1");
            Call(_dash, "UpdateDiagnosisPanel", false);
            Assert.Equal(new[] { "Press line", "Paint line" }, ShownLines(panel));
        }
    }
}

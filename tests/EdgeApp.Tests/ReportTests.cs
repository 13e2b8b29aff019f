/*
 * Exercises report settings and report output end to end against SQLite databases copied into a
 * temporary folder. The constructor points the shared SystemSettings report paths into that
 * folder, connects the data and settings databases, and seeds one source's two points with a day
 * of readings. Dispose resets the scheduler, disconnects both databases and puts the saved paths
 * back, so every test starts from the same singleton state. SaveSetting stores a setting, its
 * pages and template copies the way the setting dialog does, and Cells reads a saved workbook back
 * for assertions. The dialog tests show forms on the test thread and pump messages while a timer
 * answers the message boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EdgeApp.Main;
using Xunit;
using ReportItem = EdgeApp.ReportSetting.ReportPage.ReportItem;

namespace EdgeApp.Tests
{
    /// <summary>
    /// Report settings, the Excel reports made from them (through the Excel stand-in) and the automatic daily run.
    /// Input: source 1 has an energy meter (pulses, point 1) and a thermometer (analog, point 2). On 2020-04-01 the
    /// meter counts h+1 at h:30 and the thermometer reads h at h:00 (24 at 24:00), so hour h+1 of the day shows h+1
    /// for both: the day's energy is 1+..+24 = 300 kWh and the temperature averages 12.5, max 24, min 1.
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// The test day: every seeded reading and every report period below is derived from it.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2020, 4, 1);
        /// <summary>
        /// Owns the per-test folder that the databases and report paths point into; Dispose
        /// releases it last, after the connections into it are closed.
        /// </summary>
        private readonly TempHome _home = new TempHome();
        /// <summary>
        /// The four SystemSettings paths as they were before the constructor changed them, kept in
        /// the order Dispose restores them.
        /// </summary>
        private readonly string[] _paths;
        /// <summary>
        /// The settings database, which holds point_info and the report tables; collection data
        /// goes to SQLiteDBAccess.Instance instead.
        /// </summary>
        private static SQLiteDBAccess Settings => SQLiteDBAccess.SettingInstance;

        public ReportTests()
        {
            // templates and reports go under this test's own folder (the code's paths join with '\', which stay part
            // of the file name where no MONO_IOMAP maps them)
            var s = SystemSettings.Instance;
            // Saved before any assignment, because SystemSettings is a shared singleton and other
            // test classes would otherwise inherit this test's folder.
            _paths = new[] { s.DataRootPath, s.ReportDailyPath, s.ReportMonthlyPath, s.ReportYearlyPath };
            s.DataRootPath = Path.Combine(_home.Path, "data");
            // The three report folders are built from the new data root, so they have to be set
            // after it.
            s.ReportDailyPath = s.DataRootPath + "\\Report\\DailyReport";
            s.ReportMonthlyPath = s.DataRootPath + "\\Report\\MonthlyReport";
            s.ReportYearlyPath = s.DataRootPath + "\\Report\\YearlyReport";
            // The data database is a fresh copy of the template, so seeded rows never reach the
            // template itself; a failed connect fails the constructor and so every test.
            Assert.True(SQLiteDBAccess.Instance.DBConnect(_home.CopyTemplate("EcoAdviser")));
            Assert.True(Settings.DBConnect(_home.CopyTemplate("EcoAdviserSettings")));
            // Source 1 gets point 1 (type 1, two decimals) and point 2 (type 2, one decimal);
            // ExecuteNonQuery returns the affected row count, which must be 2.
            Assert.Equal(2, Settings.ExecuteNonQuery("INSERT INTO point_info(low_system_id, point_id, point_name, point_unit, point_type, decimal_point) VALUES (1,1,'Energy','kWh',1,2), (1,2,'Temp','C',2,1)"));
            // The 48 inserts below are grouped into one transaction that Commit ends.
            Assert.True(SQLiteDBAccess.Instance.TransactionStart());
            for (int h = 0; h < 24; h++)
            {
                // Point 1 gets h+1 at half past hour h: for h=0 that is 1 at 00:30, and for h=23
                // it is 24 at 23:30.
                SQLiteDBAccess.Instance.ExecuteNonQuery("INSERT INTO collection_data(low_system_id, date_time, value_0001) VALUES (1,?,?)", Day.AddHours(h).AddMinutes(30).ToString("yyyy-MM-dd HH:mm"), h + 1);
                // Point 2 gets h+1 at the start of the next hour, so h=23 writes 24 at the
                // following midnight; each reading is stamped at the end of the hour it closes.
                SQLiteDBAccess.Instance.ExecuteNonQuery("INSERT INTO collection_data(low_system_id, date_time, value_0002) VALUES (1,?,?)", Day.AddHours(h + 1).ToString("yyyy-MM-dd HH:mm"), h + 1);
            }
            Assert.True(SQLiteDBAccess.Instance.Commit());
        }

        public void Dispose()
        {
            // Resets the shared scheduler before the databases its tasks would read are
            // disconnected.
            Scheduler.Instance.Init();
            SQLiteDBAccess.Instance.DBDisconnect();
            Settings.DBDisconnect();
            var s = SystemSettings.Instance;
            (s.DataRootPath, s.ReportDailyPath, s.ReportMonthlyPath, s.ReportYearlyPath) = (_paths[0], _paths[1], _paths[2], _paths[3]);
            // Released last, once nothing holds files inside it open.
            _home.Dispose();
        }

        /// <summary>
        /// Returns a new array on every call, so each page saved by SaveSetting gets its own item
        /// objects; CellsNumber 1 and 2 fix the order, with Energy in column B of the report and
        /// Temp in column C.
        /// </summary>
        private static ReportItem[] Items()
        {
            return new[]
            {
                new ReportItem { Point = 1, PanelDataId = 1, PointIdName = "001_0001", Title = "Energy", Unit = "kWh", GroupName = "Line A", DecimalPoint = 2, CellsNumber = 1 },
                new ReportItem { Point = 1, PanelDataId = 2, PointIdName = "001_0002", Title = "Temp", Unit = "C", GroupName = "Line A", DecimalPoint = 1, CellsNumber = 2 },
            };
        }

        /// <summary>A setting with one page of both points per cycle, and its templates, as the setting dialog leaves them.</summary>
        private static DataRow SaveSetting(long id, bool autoDay)
        {
            var setting = Report.CreateSetting(id, null);
            setting.SettingName = "Setting " + id;
            setting.AutoOutputDay = autoDay;
            // The setting row is stored first, because every page below is saved under the
            // setting's id.
            Assert.True(setting.SavaToDB());
            // One page for each cycle type from 1 to 3, and each page holds both items.
            for (int cycle = 1; cycle <= 3; cycle++)
            {
                Assert.True(new ReportSetting.ReportPage { Cycle_type = cycle, PageNumber = 1, Title = "Page" }.SaveToDB(id));
                // The id of the page that was just saved, used as the items' parent key; it is
                // read right after that page's insert and before any other.
                long pageId = Settings.LastInsertId("report_page");
                Assert.All(Items(), item => Assert.True(item.SaveToDB(pageId)));
            }
            // Each template path gets a copy of its master workbook from TemplatePath; the folder
            // is created first, because File.Copy does not create folders.
            foreach (var (master, path) in new[] { ("DailyReport", ReportCommon.DayTemplatePath(id)), ("MonthlyReport", ReportCommon.MonthTemplatePath(id)), ("YearlyReport", ReportCommon.YearTemplatePath(id)) })
            {
                Assert.True(ReportCommon.SafeCreateDirectory(path));
                File.Copy(Path.Combine(SystemSettings.Instance.TemplatePath, master + ".xlsx"), path);
            }
            // The setting is read back in the row form that LoadSettings returns, which
            // OutputReport and the dialog work with; Single fails if the id matches no row or
            // several.
            return Report.LoadSettings().Select("id = " + id).Single();
        }

        /// <summary>The filled cells of one sheet of a saved workbook, by address (a date as yyyy-MM-dd HH:mm; a time of day is a date of 1899-12-30).</summary>
        private static System.Collections.Generic.Dictionary<string, string> Cells(string path, string sheet)
        {
            // The using block closes the workbook file again, so the report can be reopened or
            // written afterwards.
            using (var book = new ClosedXML.Excel.XLWorkbook(path))
            {
                // Each used cell becomes an address/text pair: dates are formatted as text and
                // other values use the invariant culture, so an average reads "12.5" on any
                // machine. Cells whose text is empty are dropped, so only values reach the
                // dictionary.
                return book.Worksheet(sheet).CellsUsed().Select(c => (c.Address.ToString(), c.Value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm") : Convert.ToString(c.Value, System.Globalization.CultureInfo.InvariantCulture)))
                    .Where(c => c.Item2 != "").ToDictionary(c => c.Item1, c => c.Item2);
            }
        }

        private static T Field<T>(object target, string name)
        {
            // Reads a private instance field by reflection; with a wrong name GetField returns
            // null and the call throws instead of failing an assertion.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Pumps the window messages until done; a timer answers each message box with OK as a user would.</summary>
        private static void PumpUntil(Func<bool> done)
        {
            // A Windows Forms timer ticks on this thread, and only while messages are pumped,
            // which the loop below does.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Message boxes are found by the type name MessageBoxForm; setting DialogResult on
                // a modal form closes it, ending its ShowDialog with OK. ToArray takes a snapshot
                // because closing forms changes OpenForms.
                timer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray()) box.DialogResult = DialogResult.OK; };
                timer.Start();
                // At most 400 rounds of 25 ms, about ten seconds plus the time spent in DoEvents.
                for (int i = 0; i < 400 && !done(); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(25);
                }
            }
            // done is checked once more here, so running out of rounds fails the test at this
            // point.
            Assert.True(done());
        }

        [Fact]
        public void ASettingMadeInTheDialogIsStoredWithItsPageItemsAndTemplates()
        {
            // The dialog opens with Mode 0; the test later waits for Mode to become 1 as the sign
            // that OK has finished.
            using (var dialog = new ReportSettingDialog { Setting = Report.CreateSetting(3, null), Mode = 0 })
            {
                dialog.Show();
                // _dayList is filled during the dialog's load after Show, so the wait makes sure
                // the fields set below belong to the loaded dialog.
                PumpUntil(() => Field<BindingList<ReportSetting.ReportPage>>(dialog, "_dayList") != null);
                Field<DevExpress.XtraEditors.TextEdit>(dialog, "textEditSettingName").Text = "Plant A";
                Field<DevExpress.XtraEditors.CheckEdit>(dialog, "checkEditAutoDay").Checked = true;
                // the page dialog leaves the points dropped on page 1 in the day list
                var page = Field<BindingList<ReportSetting.ReportPage>>(dialog, "_dayList")[0];
                foreach (var item in Items()) page.SetItemList.Add(item);
                Scheduler.Instance.Run();   // the save runs as a one-shot scheduler task
                Field<DevExpress.XtraEditors.SimpleButton>(dialog, "okButton").PerformClick();
                // The save finishes asynchronously; the using block must not dispose the dialog
                // before Mode changes.
                PumpUntil(() => dialog.Mode == 1);
            }
            // Single: exactly one setting was stored, under the id the dialog was given.
            DataRow setting = Report.LoadSettings().Rows.Cast<DataRow>().Single();
            Assert.Equal(3L, setting["id"]);
            Assert.Equal("Plant A", setting["setting_name"]);
            Assert.True(Convert.ToBoolean(setting["auto_output_day"]));
            // Ordering by cells_no puts Energy before Temp.
            var items = Settings.ExecuteQuery("SELECT p.cycle_type, p.page_number, i.reference_point_lsid, i.reference_point_id, i.title, i.cells_no FROM report_page p JOIN report_item i ON i.report_page_id = p.id WHERE p.report_setting_id = 3 ORDER BY i.cells_no");
            // Each row is joined with "/" in column order (cycle type, page number, source, point
            // id, title, cell number), so only the cycle-1 page got items.
            Assert.Equal(new[] { "1/1/1/1/Energy/1", "1/1/1/2/Temp/2" }, items.Rows.Cast<DataRow>().Select(row => string.Join("/", row.ItemArray)));
            Assert.All(new[] { ReportCommon.DayTemplatePath(3), ReportCommon.MonthTemplatePath(3), ReportCommon.YearTemplatePath(3) }, path => Assert.True(File.Exists(path), path));
            // The saved day template carries the item's title in B7 and its unit in B11 of sheet
            // Day1.
            var titles = Cells(ReportCommon.DayTemplatePath(3), "Day1");
            Assert.Equal("Energy", titles["B7"]);
            Assert.Equal("kWh", titles["B11"]);
        }

        [Fact]
        public void CancellingThePageDialogAsksOnceAndNoKeepsItOpen()
        {
            // The list is filled with as many cycle-1 pages as ReportPageEachLimit allows,
            // numbered 1 to the limit.
            var pages = new BindingList<ReportSetting.ReportPage>(Enumerable.Range(1, SystemSettings.Instance.ReportPageEachLimit).Select(n => new ReportSetting.ReportPage { Cycle_type = 1, PageNumber = n }).ToList());
            // asked counts the boxes that were answered; askedAfterNo and openAfterNo are sampled
            // on tick 25, and -1 means they were never sampled.
            int asked = 0, askedAfterNo = -1, ticks = 0;
            bool openAfterNo = false;
            using (var dialog = new ReportSettingPageDialog(pages, 0))
            using (var boxes = new System.Windows.Forms.Timer { Interval = 50 })
            using (var user = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // the first question is answered No, the next Yes
                boxes.Tick += (s, e) =>
                {
                    // Only visible boxes are answered, so one that is still being shown is not
                    // answered twice.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToArray())
                    {
                        // The first box gets No and every later one gets Yes.
                        box.DialogResult = ++asked == 1 ? DialogResult.No : DialogResult.Yes;
                    }
                };
                // Cancel is pressed, and once more a second later
                var cancel = Field<DevExpress.XtraEditors.SimpleButton>(dialog, "cancelButton");
                user.Tick += (s, e) =>
                {
                    // At 50 ms per tick, tick 5 is about 250 ms in and tick 25 about 1250 ms in;
                    // sampling comes before the second click, so it records the state that the No
                    // answer left.
                    if (++ticks == 25)
                    {
                        (askedAfterNo, openAfterNo) = (asked, dialog.Visible);
                    }
                    if (ticks == 5 || ticks == 25)
                    {
                        // BeginInvoke posts the click, so the tick handler returns first and the
                        // modal box opens from the message loop rather than from inside the
                        // handler.
                        dialog.BeginInvoke((Action)cancel.PerformClick);
                    }
                };
                boxes.Start();
                user.Start();
                // ShowDialog runs its own message loop, which drives both timers; it returns only
                // after the Yes answer lets the dialog close.
                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            }
            // After the No, exactly one question had been asked and the dialog was still showing.
            Assert.Equal((1, true), (askedAfterNo, openAfterNo));
            // The second Cancel asked again, got Yes and closed the dialog.
            Assert.Equal(2, asked);
        }

        [Fact]
        public void ADailyReportHoldsTheHourlyValuesAndTheDaysTotals()
        {
            DataRow setting = SaveSetting(1, false);
            // OutputReport runs on a pool thread while the test blocks on its result; 0 is the
            // result the test requires.
            Assert.Equal(0, Task.Run(() => new ReportOutput().OutputReport(setting, ReportCommon.REPORT_TYPE.DAY, Day, Day, null)).Result);
            // DayReportPath returns the path without its extension.
            var cells = Cells(ReportCommon.DayReportPath(1, Day) + ".xlsx", "Day1");
            // Row 12 is the first hour: time 01:00 (a time of day reads back as a date in 1899),
            // energy 1 from the 00:30 reading, temperature 1 from the 01:00 reading.
            Assert.Equal(("1899-12-30 01:00", "1", "1"), (cells["A12"], cells["B12"], cells["C12"]));
            // Row 35 is the 24th hour, which is shown as 00:00, the end of the day.
            Assert.Equal(("1899-12-30 00:00", "24", "24"), (cells["A35"], cells["B35"], cells["C35"]));
            // 1+2+…+24 = 24×25/2 = 300.
            Assert.Equal("300", cells["B36"]);   // energy total
            // Over hours 1 to 24 the maximum is 24, the minimum is 1 and the average is 300/24 =
            // 12.5.
            Assert.Equal(new[] { "24", "1", "12.5" }, new[] { "C37", "C38", "C39" }.Select(a => cells[a]));  // temperature max, min, average
        }

        [Theory]
        [InlineData(ReportCommon.REPORT_TYPE.MONTH, "Month1", "12")]   // day 1 of April
        [InlineData(ReportCommon.REPORT_TYPE.YEAR, "Year1", "15")]     // April of 2020
        public void MonthlyAndYearlyReportsSumTheDayIntoItsDatedRow(ReportCommon.REPORT_TYPE type, string sheet, string row)
        {
            DataRow setting = SaveSetting(1, false);
            // The start of the month or year that contains the test day; with from equal to to,
            // exactly one period is output.
            DateTime from = Report.PeriodStart(type, Day);
            Assert.Equal(0, Task.Run(() => new ReportOutput().OutputReport(setting, type, from, from, null)).Result);
            var cells = Cells((type == ReportCommon.REPORT_TYPE.MONTH ? ReportCommon.MonthReportPath(1, from) : ReportCommon.YearReportPath(1, from)) + ".xlsx", sheet);
            // The day's row carries the test day at midnight, the energy total 300 and the
            // temperature average 12.5. Day d of the month sits in row 11+d (day 1 → 12), and
            // month m of the year in row 11+m (the fourth month → 15).
            Assert.Equal(("2020-04-01 00:00", "300", "12.5"), (cells["A" + row], cells["B" + row], cells["C" + row]));
            // The following row has no energy value, because no other day or month has data.
            Assert.False(cells.ContainsKey("B" + (int.Parse(row) + 1)));
        }

        [Fact]
        public void ARangeOverTheManualLimitOrReversedIsRefused()
        {
            var settings = SystemSettings.Instance;
            // Null means no error: a daily range whose end lies limit−1 days after its start
            // passes, and one that is a day longer is refused.
            Assert.Null(Report.CheckOutputRange(ReportCommon.REPORT_TYPE.DAY, Day, Day.AddDays(settings.ReportManualCreateLimitDaily - 1)));
            Assert.NotNull(Report.CheckOutputRange(ReportCommon.REPORT_TYPE.DAY, Day, Day.AddDays(settings.ReportManualCreateLimitDaily)));
            // Month and year ranges whose end lies the limit after their start are refused as
            // well.
            Assert.NotNull(Report.CheckOutputRange(ReportCommon.REPORT_TYPE.MONTH, Day, Day.AddMonths(settings.ReportManualCreateLimitMonthly)));
            Assert.NotNull(Report.CheckOutputRange(ReportCommon.REPORT_TYPE.YEAR, Day, Day.AddYears(settings.ReportManualCreateLimitYearly)));
            // An end before the start is refused.
            Assert.NotNull(Report.CheckOutputRange(ReportCommon.REPORT_TYPE.DAY, Day, Day.AddDays(-1)));
        }

        [Fact]
        public void DeletingASettingRemovesItsRowsAndTemplatesOnly()
        {
            SaveSetting(1, false);
            SaveSetting(2, false);
            Assert.True(Report.DeleteSetting(1));
            Assert.Equal(new[] { 2L }, Report.LoadSettings().Rows.Cast<DataRow>().Select(row => row.Field<long>("id")));
            // Each setting had 3 pages with 2 items each; after the delete only setting 2's 3
            // pages and 6 items remain.
            Assert.Equal(3L, Settings.ExecuteQuery("SELECT COUNT(*) FROM report_page").Rows[0][0]);
            Assert.Equal(6L, Settings.ExecuteQuery("SELECT COUNT(*) FROM report_item").Rows[0][0]);
            // None of setting 1's three templates is left, while setting 2 keeps its own.
            Assert.False(File.Exists(ReportCommon.DayTemplatePath(1)) || File.Exists(ReportCommon.MonthTemplatePath(1)) || File.Exists(ReportCommon.YearTemplatePath(1)));
            Assert.True(File.Exists(ReportCommon.DayTemplatePath(2)));
        }

        [Fact]
        public void TheAutomaticDailyRunReportsYesterdayForTheSettingsFlaggedForIt()
        {
            SaveSetting(1, true);
            SaveSetting(2, false);
            // The report tasks are started as of the day after the test day, so yesterday is the
            // test day.
            new ReportOutput().startAutoReport();
            EdgeScheduler.StartReportTasks(Day.AddDays(1));   // due at 2020-04-02 00:15, long past
            Scheduler.Instance.Run();
            string report = ReportCommon.DayReportPath(1, Day) + ".xlsx";
            string total = null;
            // Up to 400 tries, sleeping 50 ms only after a failed read; a scheduler task writes
            // the report on another thread, so reads fail until the file exists and has the cell.
            for (int i = 0; i < 400 && total == null; i++)
            {
                try { total = Cells(report, "Day1")["B36"]; }
                catch (Exception) { Thread.Sleep(50); }   // not written yet
            }
            // Stopped before the assertions, so a failing assertion leaves no report task running.
            EdgeScheduler.StopReportTasks();
            Assert.Equal("300", total);
            // Setting 2 is not flagged for the daily run, so it gets no report.
            Assert.False(File.Exists(ReportCommon.DayReportPath(2, Day) + ".xlsx"));
        }
    }
}

/*
 * Refreshes the dashboard's chart panels and diagnosis panels on every tab page. UpdateGraphPanel
 * collects the chart controls inside each EdgePanel and awaits UpdateGraphPanelDataSouce for each
 * one in turn. That method restores each panel's saved date window and, for NOW and NOWFIXED
 * periods, moves it relative to the current clock. It then loads data through ChartDataModel,
 * either asynchronously or synchronously, and binds the result to the chart. Each PanelData is
 * changed in place: FromDate1 and ToDate1 always, and DisplayInterval for fixed-period box plots.
 * UpdateDiagnosisPanel collects the diagnosis panels and refreshes them in the same sequential,
 * timed way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using EdgeApp.Common;

namespace EdgeApp.Dashboard
{
    using EdgeApp.Models;

    public partial class Dashboard : DevExpress.XtraEditors.XtraUserControl
    {
        #region Private Method


        /// <summary>
        /// グラフパネルの更新
        /// </summary> 
        private async Task UpdateGraphPanel(bool asyncFlg)
        {
            // Charts are gathered from every tab page, not only the visible one. They are the
            // direct children named "chart" of each control that GetAllControls returns for
            // "EdgePanel".
            List<EDGChart> allGraphPanels = new List<EDGChart>();

            for (int i = 0; i < _dashboardTab.TabPages.Count; i++)
            {
                var allControls = _dashboardTab.TabPages[i].GetAllControls("EdgePanel");

                foreach (Control control in allControls)
                {
                    // With searchAllChildren set to false, Find looks only at the panel's own
                    // children and not at deeper descendants.
                    var graphs = control.Controls.Find("chart", false).Select(c => c as EDGChart).ToArray();
                    allGraphPanels.AddRange(graphs);
                }
            }

            // sw times the whole pass and sw2 times each panel. sw2 is restarted at the start of
            // every panel, so each per-panel figure covers only that panel.
            Stopwatch sw = Stopwatch.StartNew();
            Stopwatch sw2 = Stopwatch.StartNew();
            int count = 0;

            Console.WriteLine($"■■グラフパネル更新 開始 |（{DateTime.Now}）");

            sw.Restart();
            foreach (EDGChart item in allGraphPanels)
            {
                Console.WriteLine($"■■■{++count}パネル目更新 開始 |（{DateTime.Now}）| グラフ種別：{item.PanelData.Graph} | 比較方法：X:{item.PanelData.AxisX} Y:{item.PanelData.AxisY}" +
                    $"  | 表示間隔：{item.PanelData.DisplayInterval} | 表示期間：{item.PanelData.DataDisplayPeriod}");
                sw2.Restart();

                // Panels are awaited one at a time, so refreshes never overlap and the total time
                // is roughly the sum of the per-panel times. Passing updateFlg as true makes each
                // panel recompute its window before loading.
                await UpdateGraphPanelDataSouce(item, true, asyncFlg);

                Console.WriteLine($"■■■{count}パネル目更新 終了 |（{DateTime.Now}）| 経過時間：{sw2.ElapsedMilliseconds}ミリ秒");
                sw2.Stop();
            }

            Console.WriteLine($"■■グラフパネル更新 終了 |（{DateTime.Now}）| 経過時間：{sw.ElapsedMilliseconds}ミリ秒 | 更新件数：{allGraphPanels.Count}");
            sw.Stop();
        }

        /// <summary>
        /// グラフパネルデータ取得
        /// </summary>        
        /// <param name="edgeChart">パネルデータ</param>
        private async Task UpdateGraphPanelDataSouce(EDGChart edgeChart, bool updateFlg, bool asyncFlg)
        {
            // With updateFlg set, the NOW and NOWFIXED branches below move the window first; every
            // panel then reloads its data at the end.
            if (updateFlg)
            {
                // Each refresh starts again from the saved original window, so repeated refreshes
                // do not pile shifts on top of earlier ones. The spans measured below come from
                // this restored window.
                edgeChart.PanelData.FromDate1 = edgeChart.PanelData.OriginalFromDate;
                edgeChart.PanelData.ToDate1 = edgeChart.PanelData.OriginalToDate;

                // NOW keeps the length of the saved window and slides it so that it ends at the
                // most recent period boundary for the display interval.
                if (edgeChart.PanelData.DataDisplayPeriod == PanelData.DataPeriod.NOW)
                {
                    DateTime endDate;
                    DateTime todayEndDate;
                    TimeSpan diffDate;
                    int monthCount;
                    int yearCount;

                    switch (edgeChart.PanelData.DisplayInterval)
                    {
                        case PanelData.Interval.DAY:

                            //差分TS
                            diffDate = edgeChart.PanelData.ToDate1 - edgeChart.PanelData.FromDate1;
                            //date初期化
                            endDate = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 00:00"));
                            // The day counts as started only from DayStart o'clock. For example,
                            // with DayStart 6, a refresh at 04:00 finds today's 06:00 still ahead,
                            // so the window ends at yesterday's midnight. At 07:00 it ends at
                            // today's midnight, and the TimeSpan span is kept either way.
                            todayEndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayStart, 0, 0);

                            if(todayEndDate.CompareTo(DateTime.Now) == 1)
                            {
                                endDate = endDate.AddDays(-1);
                            }

                            edgeChart.PanelData.FromDate1 = endDate - diffDate;
                            edgeChart.PanelData.ToDate1 = endDate;

                            break;

                        case PanelData.Interval.MONTH:
                            
                            //差分TS
                            monthCount = GetElapsedMonths(edgeChart.PanelData.FromDate1, edgeChart.PanelData.ToDate1);
                            //date初期化
                            endDate = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/01 00:00"));
                            // If the current month has fewer days than MonthStart, the boundary
                            // moves to the first of the next month at DayStart. That moment is
                            // always later than now, so the window ends at the first of the
                            // previous month. An example is MonthStart 31 in a 30-day month.
                            if (System.DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) < SystemSettings.Instance.MonthStart)
                            {
                                todayEndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, SystemSettings.Instance.DayStart, 0, 0);
                                todayEndDate = todayEndDate.AddMonths(1);
                            }
                            else
                            {
                                todayEndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, SystemSettings.Instance.MonthStart, SystemSettings.Instance.DayStart, 0, 0);
                            }
                            
                            // CompareTo returning 1 means the boundary is still ahead of the
                            // current time. In that case the current month is not yet counted, and
                            // the end steps back one month.
                            if (todayEndDate.CompareTo(DateTime.Now) == 1)
                            {
                                endDate = endDate.AddMonths(-1);
                            }
                            
                            // The start is moved back by whole months rather than by a TimeSpan,
                            // so the window stays aligned to month starts whatever the month
                            // lengths.
                            edgeChart.PanelData.FromDate1 = endDate.AddMonths(monthCount * -1);
                            edgeChart.PanelData.ToDate1 = endDate;

                            break;

                        // Whole years come from the month count by integer division, so a 23-month
                        // span gives one year.
                        case PanelData.Interval.YEAR:
                            
                            //差分TS
                            yearCount = GetElapsedMonths(edgeChart.PanelData.FromDate1, edgeChart.PanelData.ToDate1) / 12;
                            //date初期化
                            endDate = DateTime.Parse(DateTime.Now.ToString("yyyy/01/01 00:00"));
                            // The yearly boundary is day MonthStart of month YearStart at DayStart
                            // o'clock. If that month is too short, the first of the following
                            // month is used instead.
                            if (System.DateTime.DaysInMonth(DateTime.Now.Year, SystemSettings.Instance.YearStart) < SystemSettings.Instance.MonthStart)
                            {
                                todayEndDate = new DateTime(DateTime.Now.Year, SystemSettings.Instance.YearStart, 1, SystemSettings.Instance.DayStart, 0, 0);
                                todayEndDate = todayEndDate.AddMonths(1);
                            }
                            else
                            {
                                todayEndDate = new DateTime(DateTime.Now.Year, SystemSettings.Instance.YearStart, SystemSettings.Instance.MonthStart, SystemSettings.Instance.DayStart, 0, 0);
                            }

                            // Until that boundary passes, the window ends at the first of January
                            // of the previous year instead of this year.
                            if (todayEndDate.CompareTo(DateTime.Now) == 1)
                            {
                                endDate = endDate.AddYears(-1);
                            }

                            edgeChart.PanelData.FromDate1 = endDate.AddYears(yearCount * -1);
                            edgeChart.PanelData.ToDate1 = endDate;

                            break;

                        default:

                            // Box plots keep their span but always end at 23:45 of today.
                            if (edgeChart.PanelData.Graph == PanelData.GraphType.BOX)
                            {
                                //差分TS
                                TimeSpan differenceDate = edgeChart.PanelData.ToDate1 - edgeChart.PanelData.FromDate1;
                                //date初期化
                                DateTime date = DateTime.Now;
                                endDate = new DateTime(date.Year, date.Month, date.Day, 23, 45, 0);
                                
                                DateTime toDate = DateTime.Parse(endDate.ToString());
                                //結果
                                edgeChart.PanelData.FromDate1 = toDate - differenceDate;
                                edgeChart.PanelData.ToDate1 = toDate;

                                break;
                            }
                         
                            //差分TS
                            TimeSpan diffDate3 = edgeChart.PanelData.ToDate1 - edgeChart.PanelData.FromDate1;
                            //date初期化
                            endDate = DateTime.Parse(DateTime.Now.ToString(DATETIME_FORMAT_YYYYMMDDHH));
                         
                            edgeChart.PanelData.FromDate1 = endDate - diffDate3;
                            edgeChart.PanelData.ToDate1 = endDate;

                            break;
                    }
                }

                // NOWFIXED keeps the window's position within its period: day of month, month of
                // year, year block or time of day. It moves the start to the latest such point
                // that is not after the current one. The results go to SetNowFixedDateTime as
                // strings.
                if (edgeChart.PanelData.DataDisplayPeriod == PanelData.DataPeriod.NOWFIXED)
                {
                    var newSettingFromDateTime = "";

                    // This override is written into PanelData itself. The DAY branch below
                    // switches box plots to HOUR, so the override has to restore DAY on each
                    // refresh.
                    if(edgeChart.PanelData.Graph == PanelData.GraphType.BOX)
                    {
                        // 箱ひげ図で固定期間の場合は、デフォルト日付単位の表示期間を使用する
                        edgeChart.PanelData.DisplayInterval = PanelData.Interval.DAY;
                    }

                    switch (edgeChart.PanelData.DisplayInterval)
                    {
                        case PanelData.Interval.DAY:

                            var endDD = edgeChart.PanelData.FromDate1.ToString("dd 00:00");
                            var endDate = edgeChart.PanelData.FromDate1;
                            var todayDD = DateTime.Now.ToString("dd 00:00");
                            // Both strings are a two-digit day followed by the same suffix, so
                            // comparing them compares From's day of month with today's.
                            var compareDDResponse = endDD.CompareTo(todayDD);

                            // If From's day is later than today's, that day has not arrived yet
                            // this month, so the start is placed in the previous month.
                            if (compareDDResponse == 1)
                            {
                                endDD = AdjustmentFromDateTime(DateTime.Now.AddMonths(-1), edgeChart.PanelData.FromDate1.Day);
                                //再生成
                                newSettingFromDateTime = DateTime.Now.AddMonths(-1).ToString(DATETIME_FORMAT_YYYYMM) + "/" + endDD;
                                endDate = DateTime.Parse(newSettingFromDateTime);
                                //月末日付を超えならば、1日にしとく
                                if (edgeChart.PanelData.FromDate1.Day > DateTime.DaysInMonth(endDate.Year, endDate.Month))
                                {
                                    // If From's day does not exist in the previous month, the
                                    // start becomes the first of the current month. This branch
                                    // rewrites only the start string; endDate, which monthLength
                                    // uses, keeps the previous-month value.
                                    endDD = "01 00:00";
                                    //再生成
                                    newSettingFromDateTime = DateTime.Now.ToString(DATETIME_FORMAT_YYYYMM) + "/" + endDD;
                                }
                            }
                            else
                            {
                                endDD = AdjustmentFromDateTime(DateTime.Now, edgeChart.PanelData.FromDate1.Day);
                                //再生成
                                newSettingFromDateTime = DateTime.Now.ToString(DATETIME_FORMAT_YYYYMM) + "/" + endDD;
                                endDate = DateTime.Parse(newSettingFromDateTime);
                            }

                            // Counts the months from From's month to endDate's month, across year
                            // boundaries. For example, From in March and endDate in May of the
                            // same year give 2.
                            var monthLength = (endDate.Month + (endDate.Year - edgeChart.PanelData.FromDate1.Year) * 12) - edgeChart.PanelData.FromDate1.Month;
                            // To is moved by the same number of months, so its offset from the
                            // start is kept.
                            var toDateStart = edgeChart.PanelData.ToDate1.AddMonths(monthLength);
                            // toDate is the day before From's day comes round again one month
                            // later. For example, From on the 15th with monthLength 2 gives the
                            // 14th, three months after From's month; the day is subtracted only
                            // when From's day exists in the target month.
                            var toDate = edgeChart.PanelData.FromDate1.AddMonths(monthLength + 1);

                            if (edgeChart.PanelData.FromDate1.Day <= DateTime.DaysInMonth(toDate.Year, toDate.Month))
                                toDate = toDate.AddDays(-1);

                            // The moved end is clamped so it never reaches the next recurrence.
                            // Otherwise, when From and To share a month number and both days
                            // exceed the target month, the end is pushed one day forward. This is
                            // needed because AddMonths clamps an overflowing day to the last day
                            // of the month.
                            if (toDateStart > toDate)
                                toDateStart = toDate;
                            else if(edgeChart.PanelData.FromDate1.Month == edgeChart.PanelData.ToDate1.Month)
                            {
                                if(edgeChart.PanelData.FromDate1.Day > DateTime.DaysInMonth(toDateStart.Year, toDateStart.Month))
                                {
                                    if(edgeChart.PanelData.ToDate1.Day > DateTime.DaysInMonth(toDateStart.Year, toDateStart.Month))
                                    {
                                        toDateStart = toDateStart.AddDays(1);
                                    }
                                }

                            }
                            // 終了日の年月日を取得し終点t・始点tをセットとく
                            var settingToDateTime = toDateStart.ToString("yyyy/MM/dd 00:00");

                            // The end is passed as a date only, with the time fixed at 00:00.
                            SetNowFixedDateTime(edgeChart.PanelData, newSettingFromDateTime, settingToDateTime);

                            // Box plots are stretched to 23:45 of the end day and switched to
                            // HOUR. The override above sets them back to DAY on the next refresh.
                            if (edgeChart.PanelData.Graph == PanelData.GraphType.BOX)
                            {
                                edgeChart.PanelData.ToDate1 = edgeChart.PanelData.ToDate1.AddHours(23).AddMinutes(45);
                                edgeChart.PanelData.DisplayInterval = PanelData.Interval.HOUR;
                            }

                            break;

                        case PanelData.Interval.MONTH:  
                            
                            endDD = edgeChart.PanelData.FromDate1.ToString("MM/01 00:00");
                            todayDD = DateTime.Now.ToString("MM/01 00:00");
                            // Comparing "MM/01 00:00" strings compares months. If From's month is
                            // later than the current month, it has not come round yet this year,
                            // so last year is used.
                            compareDDResponse = endDD.CompareTo(todayDD);

                            if (compareDDResponse == 1)
                            {
                                newSettingFromDateTime = DateTime.Now.AddYears(-1).ToString(DATETIME_FORMAT_YYYY) + "/" + endDD;
                            }
                            else
                            {
                                newSettingFromDateTime = DateTime.Now.ToString(DATETIME_FORMAT_YYYY) + "/" + endDD;
                            }

                            //差分取得
                            var monthLengthBy = (edgeChart.PanelData.ToDate1.Month + (edgeChart.PanelData.ToDate1.Year - edgeChart.PanelData.FromDate1.Year) * 12 - edgeChart.PanelData.FromDate1.Month) + 1;
                            // Counts the months in the saved window, including both ends, and caps
                            // the count at 12. For example, From in April and To in June give 3.
                            var monthLengthToBeUsed = Math.Min(12, monthLengthBy);

                            //終点
                            var toDateTime = DateTime.Parse(newSettingFromDateTime);
                            toDateTime = toDateTime.AddMonths(monthLengthToBeUsed);
                            // Adding the months and stepping back one day lands on the last day of
                            // the final month. The end string keeps only the year and month, so
                            // April plus 3 months becomes the last day of June, written as the
                            // first of June.
                            toDateTime = toDateTime.AddDays(-1);

                            // 終了日の年月日を取得し終点t・始点tをセットとく
                            var settingToDateTimeMonth = toDateTime.ToString("yyyy/MM/01 00:00");

                            SetNowFixedDateTime(edgeChart.PanelData, newSettingFromDateTime, settingToDateTimeMonth);

                            break;

                        case PanelData.Interval.YEAR:

                            // Year strings are compared here. The start then moves by whole
                            // multiples of MAX_RETENTION_PERIOD, so it stays in step with the
                            // original block boundaries.
                            endDD = edgeChart.PanelData.FromDate1.ToString(DATETIME_FORMAT_YYYY);
                            todayDD = DateTime.Now.ToString(DATETIME_FORMAT_YYYY);

                            var currentTerm = 0;
                            compareDDResponse = endDD.CompareTo(todayDD);

                            if (compareDDResponse == 1)
                            {
                                // A start year ahead of now moves back by enough blocks to land at
                                // or before the current year. For example, if MAX_RETENTION_PERIOD
                                // were 5, a start 3 years ahead would get term 1 and move back 5
                                // years, to 2 years ago.
                                currentTerm = (edgeChart.PanelData.FromDate1.Year - DateTime.Now.Year) / MAX_RETENTION_PERIOD + 1;
                                newSettingFromDateTime = (edgeChart.PanelData.FromDate1.AddYears(MAX_RETENTION_PERIOD * -currentTerm)).ToString();
                            }
                            else
                            {
                                // For a past start year, integer division counts the whole blocks
                                // that have passed. For example, if MAX_RETENTION_PERIOD were 5, a
                                // start 12 years back would get term 2 and move forward 10 years.
                                currentTerm = (DateTime.Now.Year - edgeChart.PanelData.FromDate1.Year) / MAX_RETENTION_PERIOD;
                                newSettingFromDateTime = (edgeChart.PanelData.FromDate1.AddYears(MAX_RETENTION_PERIOD * currentTerm)).ToString();
                            }

                            //差分取得
                            var yearLengthBy = edgeChart.PanelData.ToDate1.Year - edgeChart.PanelData.FromDate1.Year + 1;
                            // Counts the years in the saved window, including both ends, and caps
                            // the count at MAX_RETENTION_PERIOD.
                            var yearLengthToBeUsed = Math.Min(MAX_RETENTION_PERIOD, yearLengthBy);

                            //終点
                            var toDateTimeYear = DateTime.Parse(newSettingFromDateTime);
                            toDateTimeYear = toDateTimeYear.AddYears(yearLengthToBeUsed);
                            // The end is the start plus those years, less one month. Both the
                            // start and the end strings use the default DateTime text form, which
                            // Parse reads back.
                            toDateTimeYear = toDateTimeYear.AddMonths(-1);

                            // 終了日の年月日を取得し終点t・始点tをセットとく
                            var settingToDateTimeYear = toDateTimeYear.ToString();

                            SetNowFixedDateTime(edgeChart.PanelData, newSettingFromDateTime, settingToDateTimeYear);

                            break;

                        default:

                            endDD = edgeChart.PanelData.FromDate1.ToString("HH:mm");
                            todayDD = DateTime.Now.ToString("HH:mm");

                            compareDDResponse = endDD.CompareTo(todayDD);

                            // Comparing "HH:mm" strings compares times of day. If From's time is
                            // later than the current time, today's slot has not begun, so
                            // yesterday is used. For example, From 18:00 with the clock at 09:30
                            // starts at yesterday 18:00.
                            if (compareDDResponse == 1)
                            {
                                newSettingFromDateTime = DateTime.Now.AddDays(-1).ToString(DATETIME_FORMAT_YYYYMMDD) + " " + endDD;
                            }
                            else
                            {
                                newSettingFromDateTime = DateTime.Now.ToString(DATETIME_FORMAT_YYYYMMDD) + " " + endDD;
                            }

                            //差分取得
                            var differenceDate4 = edgeChart.PanelData.ToDate1 - edgeChart.PanelData.FromDate1;
                            // The span in hours is capped at 24, and fractional hours are kept.
                            // Continuing the example, a 6-hour window from yesterday 18:00 ends at
                            // today 00:00.
                            double hourToBeUsed = Math.Min(24, differenceDate4.TotalHours); ;

                            //終点
                            var toDateTimeHour = DateTime.Parse(newSettingFromDateTime);
                            toDateTimeHour = toDateTimeHour.AddHours(hourToBeUsed);

                            // 終了日の年月日を取得し終点t・始点tをセットとく
                            var settingToDateTimeHour = toDateTimeHour.ToString("yyyy/MM/dd HH:mm");
                            
                            SetNowFixedDateTime(edgeChart.PanelData, newSettingFromDateTime, settingToDateTimeHour);

                            break;
                    }
                }
            }

            // A new ChartDataModel is created on every call, and it loads using the PanelData
            // window set above.
            EdgeApp.Models.ChartDataModel dataModel = new ChartDataModel();

            // asyncFlg only chooses between LoadDataAsync and LoadDataSync. Both branches handle
            // the result the same way.
            if (asyncFlg)
            {
                int ret = await dataModel.LoadDataAsync(edgeChart.PanelData);

                // A return of 0 counts as success. Any other value clears the series and blanks
                // the title text, so no stale data or title is shown.
                if (ret == 0)
                {
                    SetGraphTitle(edgeChart.PanelData);

                    //最初は、ChartTitleがない為追加
                    if (edgeChart.Titles.Count == 0)
                    {
                        // A chart with no titles gets one blank 9-point title in
                        // Constant.FONT_NAME. It is added only on the first successful load, and
                        // later refreshes reuse it.
                        ChartTitle tit1 = new ChartTitle();
                        tit1.Text = "";
                        tit1.Font = new Font(Constant.FONT_NAME, 9, FontStyle.Regular);
                        edgeChart.Titles.Add(tit1);
                    }

                    edgeChart.UpdatePanelTitle(edgeChart.PanelData);
                    // The data source is bound only after the title text has been updated.
                    edgeChart.DataSource = dataModel.DataSource;
                }
                else
                {
                    // The title is blanked only if one exists, which covers a panel that has never
                    // loaded successfully.
                    edgeChart.Series.Clear();

                    if (edgeChart.Titles.Count > 0)
                    {
                        edgeChart.Titles[0].Text = "";
                    }
                }

            }
            else
            {
                // Same handling as the asynchronous branch, except that the load blocks the
                // caller.
                var ret = dataModel.LoadDataSync(edgeChart.PanelData);

                if (ret == 0)
                {
                    SetGraphTitle(edgeChart.PanelData);

                    //最初は、ChartTitleがない為追加
                    if (edgeChart.Titles.Count == 0)
                    {
                        ChartTitle tit1 = new ChartTitle();
                        tit1.Text = "";
                        tit1.Font = new Font(Constant.FONT_NAME, 9, FontStyle.Regular);
                        edgeChart.Titles.Add(tit1);
                    }

                    edgeChart.UpdatePanelTitle(edgeChart.PanelData);
                    edgeChart.DataSource = dataModel.DataSource;
                }
                else
                {
                    edgeChart.Series.Clear();

                    if (edgeChart.Titles.Count > 0)
                    {
                        edgeChart.Titles[0].Text = "";
                    }
                }

            }
        }

        /// <summary>
        /// 診断パネルの更新
        /// </summary> 
        private async Task UpdateDiagnosisPanel(bool asyncFlg)
        {
            // Diagnosis panels are the EdgePanel controls themselves, chosen when they own a
            // direct child keyed "diagnosisGrid" or "diagnosisChart". Unlike the graph pass, the
            // panel is passed on rather than its child.
            List<CustomPanel> allDiagnosisPanels = new List<CustomPanel>();

            for (int i = 0; i < _dashboardTab.TabPages.Count; i++)
            {
                var allControls = _dashboardTab.TabPages[i].GetAllControls("EdgePanel");

                // Tab pages without any EdgePanel controls are skipped.
                if (allControls.Any())
                {
                    var diagnosis = allControls.Where(x => x.Controls.ContainsKey("diagnosisGrid") || x.Controls.ContainsKey("diagnosisChart")).Select(c => c as CustomPanel).ToList();

                    if (diagnosis.Any())
                    {
                        allDiagnosisPanels.AddRange(diagnosis);
                    }

                }
            }

            Stopwatch sw = Stopwatch.StartNew();
            Stopwatch sw2 = Stopwatch.StartNew();
            int count = 0;

            Console.WriteLine($"■■診断パネル更新 開始 |（{DateTime.Now}）");

            sw.Restart();

            foreach (CustomPanel item in allDiagnosisPanels)
            {
                Console.WriteLine($"■■■{++count}パネル目更新 開始 |（{DateTime.Now}）");
                sw2.Restart();
                // Panels go through the same sequential, individually timed loop as the graph
                // pass, with updateFlg set to true.
                await UpdateDiagnosisPanelDataSouce(item, true, asyncFlg);
                Console.WriteLine($"■■■{count}パネル目更新 終了 |（{DateTime.Now}）| 経過時間：{sw2.ElapsedMilliseconds}ミリ秒");
                sw2.Stop();
            }

            Console.WriteLine($"■■診断パネル更新 終了 |（{DateTime.Now}）| 経過時間：{sw.ElapsedMilliseconds}ミリ秒 | 更新件数：{allDiagnosisPanels.Count}");
            sw.Stop();

        }

        #endregion
    }
}

/*
 * Keeps the graph's three comparison periods in step with the interval toggle buttons and the
 * start and end pickers. ChangeInterval runs when the interval changes. It rebuilds every period's
 * start from its end, writes period 1 into the pickers and all three periods into the period tree
 * list, then retitles the graph. The date and hour handlers act on period 1 only. The date
 * handlers round the picked date to the interval's granularity, then move the opposite end so the
 * span stays within the interval's maximum and the end is not before the start, and finally reload
 * the selected panel. While a handler writes pickers itself, it detaches the EditValueChanged
 * handlers those writes would fire and reattaches them afterwards.
 */
using System;
using System.Windows.Forms;
using EdgeApp.Common;
using DevExpress.XtraCharts.Native;
using EdgeApp._Demo;

namespace EdgeApp
{
    public partial class Graph : DevExpress.XtraEditors.XtraUserControl
    {
        #region メッソート
        /// <summary>
        /// グラフ間隔時に値を更新
        /// </summary>
        private void ChangeInterval()
        {
            // All four picker handlers are detached before the pickers are written further down,
            // so those writes do not re-enter the handlers, which would show messages or reload
            // data. They are reattached only at the very end, so if anything in between throws,
            // they stay detached.
            fromHourEdit.EditValueChanged -= new System.EventHandler(this.barEditItemFromHour_EditValueChanged);
            toHourEdit.EditValueChanged -= new System.EventHandler(this.barEditItemToHour_EditValueChanged);
            toDateEdit.EditValueChanged -= new System.EventHandler(this.barEditItemTo_EditValueChanged);
            fromDateEdit.EditValueChanged -= new System.EventHandler(this.barEditItemFrom_EditValueChanged);

            // The buttons are tested in the order day, month, year, hour, and the first one found
            // Down decides. Each branch acts only when the interval really changes, so pressing
            // the already selected interval keeps the user's periods. The pickers and tree list
            // are still refreshed below in every case.
            if (intervalDayButton.Down)
            {
                if (_selectedGraphData.DisplayInterval != PanelData.Interval.DAY)
                {
                    _selectedGraphData.DisplayInterval = PanelData.Interval.DAY;
                    // The starts below are computed from whatever ToDate1 to ToDate3 hold after
                    // InitPeriod returns.
                    this.InitPeriod(PanelData.Interval.DAY);
                    // When a new interval is chosen, each of the three comparison periods gets a
                    // default start derived from its own end. For the day interval the start is 30
                    // days before the end. If that would fall before DateTime.MinValue, the start
                    // is clamped to the minimum date instead, because AddDays(-DEFAULT_PERIOD_DAY)
                    // would throw.
                    if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddDays(DEFAULT_PERIOD_DAY))
                        _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, 0, 0, 0);
                    else
                        _selectedGraphData.FromDate1 = _selectedGraphData.ToDate1.AddDays(-DEFAULT_PERIOD_DAY);

                    // Periods 2 and 3 follow exactly the same rule as period 1, each based on its
                    // own end.
                    if (_selectedGraphData.ToDate2 < DateTime.MinValue.AddDays(DEFAULT_PERIOD_DAY))
                        _selectedGraphData.FromDate2 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, 0, 0, 0);
                    else
                        _selectedGraphData.FromDate2 = _selectedGraphData.ToDate2.AddDays(-DEFAULT_PERIOD_DAY);

                    if (_selectedGraphData.ToDate3 < DateTime.MinValue.AddDays(DEFAULT_PERIOD_DAY))
                        _selectedGraphData.FromDate3 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, 0, 0, 0);
                    else
                        _selectedGraphData.FromDate3 = _selectedGraphData.ToDate3.AddDays(-DEFAULT_PERIOD_DAY);

                    //デモ専用
                    if (ClsDemo.IsDemo())
                    {
                        // Demo mode runs after the computed defaults and overwrites them, so all
                        // three periods get the same fixed day range from ClsDemo.
                        _selectedGraphData.FromDate1 = ClsDemo.GRAPH_FROMDATE_DATE;
                        _selectedGraphData.ToDate1 = ClsDemo.GRAPH_TODATE_DATE;
                        _selectedGraphData.FromDate2 = ClsDemo.GRAPH_FROMDATE_DATE;
                        _selectedGraphData.ToDate2 = ClsDemo.GRAPH_TODATE_DATE;
                        _selectedGraphData.FromDate3 = ClsDemo.GRAPH_FROMDATE_DATE;
                        _selectedGraphData.ToDate3 = ClsDemo.GRAPH_TODATE_DATE;
                    }
                }
            }
            else if (intervalMonthButton.Down)
            {
                // AddMonths keeps the end's day and hour and clips the day to the target month's
                // length. For example, 31 March minus one month lands on the last day of February.
                // The fallback start is the first day of DateTime.MinValue's month at midnight.
                if (_selectedGraphData.DisplayInterval != PanelData.Interval.MONTH)
                {
                    _selectedGraphData.DisplayInterval = PanelData.Interval.MONTH;
                    this.InitPeriod(PanelData.Interval.MONTH);
                    // For the month interval the start is set DEFAULT_PERIOD_MONTH months back, the
                    // same number the overflow test uses.
                    if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddMonths(DEFAULT_PERIOD_MONTH))
                        _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1, 0, 0, 0);
                    else
                        _selectedGraphData.FromDate1 = _selectedGraphData.ToDate1.AddMonths(-DEFAULT_PERIOD_MONTH);

                    if (_selectedGraphData.ToDate2 < DateTime.MinValue.AddMonths(DEFAULT_PERIOD_MONTH))
                        _selectedGraphData.FromDate2 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1, 0, 0, 0);
                    else
                        _selectedGraphData.FromDate2 = _selectedGraphData.ToDate2.AddMonths(-DEFAULT_PERIOD_MONTH);

                    if (_selectedGraphData.ToDate3 < DateTime.MinValue.AddMonths(DEFAULT_PERIOD_MONTH))
                        _selectedGraphData.FromDate3 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1, 0, 0, 0);
                    else
                        _selectedGraphData.FromDate3 = _selectedGraphData.ToDate3.AddMonths(-DEFAULT_PERIOD_MONTH);

                    //デモ専用
                    if (ClsDemo.IsDemo())
                    {
                        // Demo mode again replaces all three computed periods with one fixed month
                        // range.
                        _selectedGraphData.FromDate1 = ClsDemo.GRAPH_FROMDATE_MONTH;
                        _selectedGraphData.ToDate1 = ClsDemo.GRAPH_TODATE_MONTH;
                        _selectedGraphData.FromDate2 = ClsDemo.GRAPH_FROMDATE_MONTH;
                        _selectedGraphData.ToDate2 = ClsDemo.GRAPH_TODATE_MONTH;
                        _selectedGraphData.FromDate3 = ClsDemo.GRAPH_FROMDATE_MONTH;
                        _selectedGraphData.ToDate3 = ClsDemo.GRAPH_TODATE_MONTH;
                    }
                }
            }
            else if (intervalYearButton.Down)
            {
                if (_selectedGraphData.DisplayInterval != PanelData.Interval.YEAR)
                {
                    _selectedGraphData.DisplayInterval = PanelData.Interval.YEAR;
                    this.InitPeriod(PanelData.Interval.YEAR);
                    // For the year interval the start is DEFAULT_PERIOD_YEAR years before the end,
                    // with month, day and hour kept. A 29 February end lands on 28 February in a
                    // non-leap year. The fallback start is 1 January of DateTime.MinValue's year.
                    if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddYears(DEFAULT_PERIOD_YEAR))
                        _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, 1, 1, 0, 0, 0);
                    else
                        _selectedGraphData.FromDate1 = _selectedGraphData.ToDate1.AddYears(-DEFAULT_PERIOD_YEAR);

                    if (_selectedGraphData.ToDate2 < DateTime.MinValue.AddYears(DEFAULT_PERIOD_YEAR))
                        _selectedGraphData.FromDate2 = new DateTime(DateTime.MinValue.Year, 1, 1, 0, 0, 0);
                    else
                        _selectedGraphData.FromDate2 = _selectedGraphData.ToDate2.AddYears(-DEFAULT_PERIOD_YEAR);

                    if (_selectedGraphData.ToDate3 < DateTime.MinValue.AddYears(DEFAULT_PERIOD_YEAR))
                        _selectedGraphData.FromDate3 = new DateTime(DateTime.MinValue.Year, 1, 1, 0, 0, 0);
                    else
                        _selectedGraphData.FromDate3 = _selectedGraphData.ToDate3.AddYears(-DEFAULT_PERIOD_YEAR);

                    //デモ専用
                    if (ClsDemo.IsDemo())
                    {
                        // Demo mode replaces all three periods with one fixed year range.
                        _selectedGraphData.FromDate1 = ClsDemo.GRAPH_FROMDATE_YEAR;
                        _selectedGraphData.ToDate1 = ClsDemo.GRAPH_TODATE_YEAR;
                        _selectedGraphData.FromDate2 = ClsDemo.GRAPH_FROMDATE_YEAR;
                        _selectedGraphData.ToDate2 = ClsDemo.GRAPH_TODATE_YEAR;
                        _selectedGraphData.FromDate3 = ClsDemo.GRAPH_FROMDATE_YEAR;
                        _selectedGraphData.ToDate3 = ClsDemo.GRAPH_TODATE_YEAR;
                    }
                }
            }
            else if (intervalHourButton.Down)
            {
                if (_selectedGraphData.DisplayInterval != PanelData.Interval.HOUR)
                {
                    _selectedGraphData.DisplayInterval = PanelData.Interval.HOUR;
                    this.InitPeriod(PanelData.Interval.HOUR);
                    // For the hour interval the start is DEFAULT_PERIOD_HOUR hours before the end.
                    // Near the lower bound the fallback keeps DateTime.MinValue's own date and
                    // hour.
                    if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddDays(DEFAULT_PERIOD_HOUR))
                        _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                    else
                        _selectedGraphData.FromDate1 = _selectedGraphData.ToDate1.AddHours(-1 * DEFAULT_PERIOD_HOUR);

                    if (_selectedGraphData.ToDate2 < DateTime.MinValue.AddDays(DEFAULT_PERIOD_HOUR))
                        _selectedGraphData.FromDate2 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                    else
                        _selectedGraphData.FromDate2 = _selectedGraphData.ToDate2.AddHours(-1 * DEFAULT_PERIOD_HOUR);

                    if (_selectedGraphData.ToDate3 < DateTime.MinValue.AddDays(DEFAULT_PERIOD_HOUR))
                        _selectedGraphData.FromDate3 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                    else
                        _selectedGraphData.FromDate3 = _selectedGraphData.ToDate3.AddHours(-1 * DEFAULT_PERIOD_HOUR);

                    //デモ専用
                    if (ClsDemo.IsDemo())
                    {
                        // Demo mode replaces all three periods with one fixed hour range.
                        _selectedGraphData.FromDate1 = ClsDemo.GRAPH_FROMDATE_HOUR;
                        _selectedGraphData.ToDate1 = ClsDemo.GRAPH_TODATE_HOUR;
                        _selectedGraphData.FromDate2 = ClsDemo.GRAPH_FROMDATE_HOUR;
                        _selectedGraphData.ToDate2 = ClsDemo.GRAPH_TODATE_HOUR;
                        _selectedGraphData.FromDate3 = ClsDemo.GRAPH_FROMDATE_HOUR;
                        _selectedGraphData.ToDate3 = ClsDemo.GRAPH_TODATE_HOUR;
                    }
                }
            }

            // Only period 1 is shown in the pickers. The hour pickers hold strings of the form
            // "H:00" with no zero padding, so hour 9 becomes "9:00".
            // barEditItemFromHour_EditValueChanged parses this string back.
            this.fromDateEdit.EditValue = _selectedGraphData.FromDate1;
            this.fromHourEdit.EditValue = string.Format("{0}:00", _selectedGraphData.FromDate1.Hour);
            this.toDateEdit.EditValue = _selectedGraphData.ToDate1;
            // For box plots the end hour picker is not written here and keeps its previous text.
            if (_selectedGraphData.Graph != PanelData.GraphType.BOX)
            {
                this.toHourEdit.EditValue = string.Format("{0}:00", _selectedGraphData.ToDate1.Hour);
            }

            // Tree list rows 0 to 2 hold periods 1 to 3, with column 0 as the start and column 1
            // as the end. These lines assume the list already has at least three nodes.
            this.periodTreeList.Nodes[0][0] = _selectedGraphData.FromDate1; this.periodTreeList.Nodes[0][1] = _selectedGraphData.ToDate1;
            this.periodTreeList.Nodes[1][0] = _selectedGraphData.FromDate2; this.periodTreeList.Nodes[1][1] = _selectedGraphData.ToDate2;
            this.periodTreeList.Nodes[2][0] = _selectedGraphData.FromDate3; this.periodTreeList.Nodes[2][1] = _selectedGraphData.ToDate3;

            // The title is set only after all period values have been settled, so it reflects the
            // final state.
            SetGraphTitle();

            // The handlers are restored in the same set that was detached at the top, so the
            // pickers react to user edits again.
            fromHourEdit.EditValueChanged += new System.EventHandler(this.barEditItemFromHour_EditValueChanged);
            toHourEdit.EditValueChanged += new System.EventHandler(this.barEditItemToHour_EditValueChanged);
            toDateEdit.EditValueChanged += new System.EventHandler(this.barEditItemTo_EditValueChanged);
            fromDateEdit.EditValueChanged += new System.EventHandler(this.barEditItemFrom_EditValueChanged);
        }

        /// <summary>
        /// 開始日付変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barEditItemFrom_EditValueChanged(object sender, EventArgs e)
        {
            // When IsExecuteOther reports that other work is running, the change is refused with a
            // message. The picker keeps showing the value just entered, but FromDate1 is left
            // unchanged.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(EdgeApp.Common.Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }
            // A cleared picker gives null, and nothing happens in that case.
            if (this.fromDateEdit.EditValue != null)
            {

                // The cast assumes the date picker's EditValue is a DateTime.
                DateTime dt = (DateTime)fromDateEdit.EditValue;
                DateTime fromDateTime;
                // The new start is rebuilt at the interval's granularity, always on the hour. The
                // day and hour intervals take the picked date and keep FromDate1's hour. Month
                // takes the picked year and month and keeps FromDate1's day and hour. Year takes
                // only the picked year. For example, with FromDate1 on 31 January and the month
                // interval, picking any February date asks for 31 February, and the DateTime
                // constructor throws ArgumentOutOfRangeException.
                if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
                {
                    fromDateTime = new DateTime(dt.Year, dt.Month, dt.Day, _selectedGraphData.FromDate1.Hour, 0, 0);
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    fromDateTime = new DateTime(dt.Year, dt.Month, _selectedGraphData.FromDate1.Day, _selectedGraphData.FromDate1.Hour, 0, 0);
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    fromDateTime = new DateTime(dt.Year, _selectedGraphData.FromDate1.Month, _selectedGraphData.FromDate1.Day, _selectedGraphData.FromDate1.Hour, 0, 0);
                }
                else
                {
                    // Any interval not matched above, which includes hour, is handled the same way
                    // as day.
                    fromDateTime = new DateTime(dt.Year, dt.Month, dt.Day, _selectedGraphData.FromDate1.Hour, 0, 0);
                }
                // The rest of the work runs only when the rounded value really differs. Picking
                // another day in the same month under the month interval, for example, changes
                // nothing and triggers no reload.
                if (_selectedGraphData.FromDate1 != fromDateTime)
                {
                    _selectedGraphData.FromDate1 = fromDateTime;

                    // Only the end handlers are detached, because only the end pickers are written
                    // below. The start handlers stay attached and are not triggered by this code.
                    toHourEdit.EditValueChanged -= new System.EventHandler(this.barEditItemToHour_EditValueChanged);
                    toDateEdit.EditValueChanged -= new System.EventHandler(this.barEditItemTo_EditValueChanged);
                    if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
                    {
                        // Near the top of the DateTime range the end is only kept from falling
                        // before the start. Otherwise FromDate1.AddDays(MAX_PERIOD_DAY) below would
                        // throw ArgumentOutOfRangeException.
                        if (_selectedGraphData.FromDate1 > DateTime.MaxValue.AddDays(-MAX_PERIOD_DAY))
                        {
                            // Near the upper bound the span cap is skipped. The end is moved to
                            // midnight of DateTime.MaxValue's date only when the start has passed
                            // it.
                            if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.ToDate1 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                                toDateEdit.EditValue = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                                toHourEdit.EditValue = _selectedGraphData.ToDate1.Hour.ToString() + ":00";
                            }
                        }
                        else
                        {
                            // The cap is the start plus MAX_PERIOD_DAY days, at the start's hour.
                            // For a start of 2024-01-01 08:00, the cap is that moment plus
                            // MAX_PERIOD_DAY days. An end later than the cap is pulled back to it.
                            // An end earlier than the start is also set to the cap, so the period
                            // becomes the full maximum span rather than a single point.
                            DateTime toDate = _selectedGraphData.FromDate1.AddDays(MAX_PERIOD_DAY);
                            if (_selectedGraphData.ToDate1 > toDate || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.ToDate1 = toDate;
                                toDateEdit.EditValue = toDate;
                                // The end pickers are written as well as ToDate1, so the display
                                // matches the stored end. Their handlers are detached, so these
                                // writes do not call back into this code.
                                toHourEdit.EditValue = toDate.Hour.ToString() + ":00";
                            }
                        }
                    }
                    else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
                    {
                        // The month branch uses a fixed margin of 119 days before
                        // DateTime.MaxValue. Inside that margin, an end that is before the start
                        // becomes the first day of DateTime.MaxValue's month.
                        if (_selectedGraphData.FromDate1 > DateTime.MaxValue.AddDays(-119))
                        {
                            if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.ToDate1 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, 1, 0, 0, 0);
                                toDateEdit.EditValue = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, 1, 0, 0, 0);
                                toHourEdit.EditValue = _selectedGraphData.ToDate1.Hour.ToString() + ":00";
                            }
                        }
                        else
                        {
                            // The cap is the start plus MAX_PERIOD_MONTH months, keeping the
                            // start's day and hour, with the day clipped to the month's length by
                            // AddMonths. The two conditions work the same way as in the day
                            // branch.
                            DateTime toDate = _selectedGraphData.FromDate1.AddMonths(MAX_PERIOD_MONTH);
                            if (_selectedGraphData.ToDate1 > toDate || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.ToDate1 = toDate;
                                toDateEdit.EditValue = toDate;
                                toHourEdit.EditValue = toDate.Hour.ToString() + ":00";
                            }
                        }
                    }
                    else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
                    {
                        // Guards FromDate1.AddYears(MAX_PERIOD_YEAR) against overflowing
                        // DateTime.MaxValue. Near the upper bound only the end-before-start case is
                        // corrected.
                        if (_selectedGraphData.FromDate1 > DateTime.MaxValue.AddDays(-119))
                        {
                            // The year branch has the same 119-day margin. Inside it, an end that
                            // is before the start becomes 1 January of DateTime.MaxValue's year.
                            if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.ToDate1 = new DateTime(DateTime.MaxValue.Year, 1, 1, 0, 0, 0);
                                toDateEdit.EditValue = new DateTime(DateTime.MaxValue.Year, 1, 1, 0, 0, 0);
                                toHourEdit.EditValue = _selectedGraphData.ToDate1.Hour.ToString() + ":00";
                            }
                        }
                        else
                        {
                            // The cap is the start plus MAX_PERIOD_YEAR years, with month, day and
                            // hour kept.
                            DateTime toDate = _selectedGraphData.FromDate1.AddYears(MAX_PERIOD_YEAR);
                            if (_selectedGraphData.ToDate1 > toDate || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.ToDate1 = toDate;
                                toDateEdit.EditValue = toDate;
                                toHourEdit.EditValue = toDate.Hour.ToString() + ":00";
                            }
                        }
                    }
                    else
                    {
                        // For the hour interval the allowed span in days depends on the graph
                        // type. A box plot uses MaxNumGraphBoxPlotDateComp - 1 whole days, and
                        // other graphs use MAX_PERIOD_HOUR.
                        int day;
                        // A box plot limits the period by the MaxNumGraphBoxPlotDateComp setting
                        // instead of MAX_PERIOD_HOUR. Together with the 23:45 added below, this
                        // covers that many calendar days. For a setting of 7 and a start of
                        // 2024-01-01 00:00, the cap is 2024-01-07 23:45.
                        if (_selectedGraphData.Graph == PanelData.GraphType.BOX)
                        {
                            day = SystemSettings.Instance.MaxNumGraphBoxPlotDateComp - 1;
                        }
                        else
                        {
                            day = MAX_PERIOD_HOUR;
                        }
                        if (_selectedGraphData.FromDate1 > DateTime.MaxValue.AddDays(-day))
                        {
                            if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                if (_selectedGraphData.Graph == PanelData.GraphType.BOX)
                                {
                                    // For box plots the fallback end is 23:45 on
                                    // DateTime.MaxValue's date, while other graphs use midnight.
                                    // The date picker gets midnight either way, and the hour
                                    // picker shows the stored hour.
                                    _selectedGraphData.ToDate1 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 23, 45, 0);

                                }
                                else
                                {
                                    _selectedGraphData.ToDate1 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                                }
                                toDateEdit.EditValue = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                                toHourEdit.EditValue = _selectedGraphData.ToDate1.Hour.ToString() + ":00";
                            }
                        }
                        else
                        {
                            // The cap is day whole days after the start. For box plots a further
                            // 23 hours 45 minutes is added, so the last day is covered up to
                            // 23:45.
                            DateTime toDate = _selectedGraphData.FromDate1.AddDays(day);
                            if (_selectedGraphData.Graph == PanelData.GraphType.BOX)
                            {
                                toDate = toDate.AddHours(23);
                                toDate = toDate.AddMinutes(45);
                            }
                            if (_selectedGraphData.ToDate1 > toDate || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                // Here the pickers are written before ToDate1 is stored. Because
                                // their handlers are detached, this order has no effect.
                                toDateEdit.EditValue = toDate;
                                toHourEdit.EditValue = toDate.Hour.ToString() + ":00";
                                _selectedGraphData.ToDate1 = toDate;
                            }
                        }
                    }

                    // The end handlers are reattached before the reload, so later user edits of
                    // the end are handled again.
                    toHourEdit.EditValueChanged += new System.EventHandler(this.barEditItemToHour_EditValueChanged);
                    toDateEdit.EditValueChanged += new System.EventHandler(this.barEditItemTo_EditValueChanged);

                    // The reload runs only when the start really changed, and it uses the
                    // currently selected panel entry. Its second argument is true.
                    ReloadAllPanelData(_panelList[_selectedIndex], true);
                }
            }
        }

        /// <summary>
        /// 開始時刻変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barEditItemFromHour_EditValueChanged(object sender, EventArgs e)
        {
            // This has the same refusal as the date handlers: a message is shown and FromDate1 is
            // not touched.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(EdgeApp.Common.Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }
            if (this.fromHourEdit.EditValue != null)
            {
                // The previous start date is kept. Only the hour is taken from the picker's "H:00"
                // string. For example, "14:00" parsed with DateTime.Parse gives a time of 14:00,
                // and FromDate1 becomes the old date at 14:00:00.
                DateTime dt = _selectedGraphData.FromDate1;
                // The cast assumes EditValue holds a string. DateTime.Parse uses the current
                // culture and throws FormatException on text it cannot read.
                _selectedGraphData.FromDate1 = DateTime.Parse((string)fromHourEdit.EditValue);
                _selectedGraphData.FromDate1 = new DateTime(dt.Year, dt.Month, dt.Day, _selectedGraphData.FromDate1.Hour, 0, 0);

                // Unlike the date handlers, this one does not compare with the end or apply a span
                // cap. It reloads even when the hour is the same as before.
                ReloadAllPanelData(_panelList[_selectedIndex], true);
            }
        }

        /// <summary>
        /// 終了日付変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barEditItemTo_EditValueChanged(object sender, EventArgs e)
        {
            // When other work is running, the edit is refused with a message, and ToDate1 stays as
            // it was while the picker shows the new date.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(EdgeApp.Common.Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }
            if (this.toDateEdit.EditValue != null)
            {
                // The cast assumes the end date picker's EditValue is a DateTime.
                DateTime dt = (DateTime)toDateEdit.EditValue;

                DateTime toDateTime;
                // The end is rebuilt the same way as the start in
                // barEditItemFrom_EditValueChanged, keeping ToDate1's hour. For month it also
                // keeps ToDate1's day, and for year it also keeps the month and day. A kept day
                // that does not exist in the picked month or year throws
                // ArgumentOutOfRangeException.
                if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
                {
                    toDateTime = new DateTime(dt.Year, dt.Month, dt.Day, _selectedGraphData.ToDate1.Hour, 0, 0);
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    toDateTime = new DateTime(dt.Year, dt.Month, _selectedGraphData.ToDate1.Day, _selectedGraphData.ToDate1.Hour, 0, 0);
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    toDateTime = new DateTime(dt.Year, _selectedGraphData.ToDate1.Month, _selectedGraphData.ToDate1.Day, _selectedGraphData.ToDate1.Hour, 0, 0);
                }
                else
                {
                    toDateTime = new DateTime(dt.Year, dt.Month, dt.Day, _selectedGraphData.ToDate1.Hour, 0, 0);
                }
                // Nothing further happens, and there is no reload, unless the rounded end really
                // differs from ToDate1.
                if (_selectedGraphData.ToDate1 != toDateTime)
                {
                    _selectedGraphData.ToDate1 = toDateTime;

                    // Only the start handlers are detached, because only the start pickers are
                    // written in the steps below.
                    fromHourEdit.EditValueChanged -= new System.EventHandler(this.barEditItemFromHour_EditValueChanged);
                    fromDateEdit.EditValueChanged -= new System.EventHandler(this.barEditItemFrom_EditValueChanged);
                    if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
                    {
                        // Mirror of the start-date handler. Near DateTime.MinValue,
                        // ToDate1.AddDays(-MAX_PERIOD_DAY) would throw, so only a start that now falls
                        // after the end is reset.
                        if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddDays(MAX_PERIOD_DAY))
                        {
                            if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, 0, 0, 0);
                                fromDateEdit.EditValue = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, 0, 0, 0);
                                fromHourEdit.EditValue = _selectedGraphData.FromDate1.Hour.ToString() + ":00";
                            }
                        }
                        else
                        {
                            // The lower limit is the end minus MAX_PERIOD_DAY days, at the end's
                            // hour. A start earlier than that is moved up to it. A start later
                            // than the end is moved back to it as well, so the period becomes the
                            // full maximum span.
                            DateTime fromDate = _selectedGraphData.ToDate1.AddDays(-MAX_PERIOD_DAY);
                            if (_selectedGraphData.FromDate1 < fromDate || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.FromDate1 = fromDate;
                                fromDateEdit.EditValue = fromDate;
                                fromHourEdit.EditValue = fromDate.Hour.ToString() + ":00";
                            }

                        }
                    }
                    else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
                    {
                        // Inside the margin near DateTime.MinValue, a start that is after the end
                        // becomes the first day of DateTime.MinValue's month at midnight.
                        if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddMonths(MAX_PERIOD_MONTH))
                        {
                            if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1, 0, 0, 0);
                                fromDateEdit.EditValue = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1, 0, 0, 0);
                                fromHourEdit.EditValue = _selectedGraphData.FromDate1.Hour.ToString() + ":00";
                            }
                        }
                        else
                        {
                            // The end-date handler pulls the start back by MAX_PERIOD_MONTH months,
                            // the same number it guards on.
                            DateTime fromDate = _selectedGraphData.ToDate1.AddMonths(-MAX_PERIOD_MONTH);
                            if (_selectedGraphData.FromDate1 < fromDate || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.FromDate1 = fromDate;
                                fromDateEdit.EditValue = fromDate;
                                // This is the same step as in the day branch. The start's pickers
                                // are written here while their handlers are detached.
                                fromHourEdit.EditValue = fromDate.Hour.ToString() + ":00";
                            }
                        }
                    }
                    else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
                    {
                        // For the year interval the margin is MAX_PERIOD_YEAR years. Inside it, a
                        // start that is after the end becomes 1 January of DateTime.MinValue's
                        // year.
                        if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddYears(MAX_PERIOD_YEAR))
                        {
                            if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, 1, 1, 0, 0, 0);
                                fromDateEdit.EditValue = new DateTime(DateTime.MinValue.Year, 1, 1, 0, 0, 0);
                                fromHourEdit.EditValue = _selectedGraphData.FromDate1.Hour.ToString() + ":00";
                            }
                        }
                        else
                        {
                            // The lower limit is the end minus MAX_PERIOD_YEAR years, with the
                            // end's month, day and hour kept.
                            DateTime fromDate = _selectedGraphData.ToDate1.AddYears(-MAX_PERIOD_YEAR);
                            if (_selectedGraphData.FromDate1 < fromDate || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.FromDate1 = fromDate;
                                fromDateEdit.EditValue = fromDate;
                                fromHourEdit.EditValue = fromDate.Hour.ToString() + ":00";
                            }
                        }
                    }
                    else
                    {
                        // The span in days is chosen the same way as in the start-date handler, so
                        // both directions use one limit for box plots and for other graphs.
                        int day;
                        if (_selectedGraphData.Graph == PanelData.GraphType.BOX)
                        {
                            day = SystemSettings.Instance.MaxNumGraphBoxPlotDateComp - 1;
                        }
                        else
                        {
                            day = MAX_PERIOD_HOUR;
                        }

                        if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddDays(day))
                        {
                            if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                // Near the lower bound the fallback start keeps
                                // DateTime.MinValue's date and hour, on the hour.
                                _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                                fromDateEdit.EditValue = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                                fromHourEdit.EditValue = _selectedGraphData.FromDate1.Hour.ToString() + ":00";
                            }
                        }
                        else
                        {
                            // This is the inverse of the start-date handler. For box plots an
                            // extra 23 hours 45 minutes is taken off. For a setting of 7 and an
                            // end of 2024-01-07 23:45, the lower limit is 2024-01-01 00:00.
                            DateTime fromDate = _selectedGraphData.ToDate1.AddDays(-day);
                            if (_selectedGraphData.Graph == PanelData.GraphType.BOX)
                            {
                                fromDate = fromDate.AddHours(-23);
                                fromDate = fromDate.AddMinutes(-45);
                            }
                            // A start earlier than the lower limit, or later than the end, is set
                            // to the lower limit and shown in both start pickers.
                            if (_selectedGraphData.FromDate1 < fromDate || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                            {
                                _selectedGraphData.FromDate1 = fromDate;
                                fromDateEdit.EditValue = fromDate;
                                fromHourEdit.EditValue = fromDate.Hour.ToString() + ":00";
                            }
                        }

                    }
                    // The handlers are reattached before the redraw, so a picker edit made during
                    // ReloadAllPanelData is still handled.
                    fromHourEdit.EditValueChanged += new System.EventHandler(this.barEditItemFromHour_EditValueChanged);
                    fromDateEdit.EditValueChanged += new System.EventHandler(this.barEditItemFrom_EditValueChanged);

                    // The reload happens only when the end really changed, after both start
                    // handlers have been reattached.
                    ReloadAllPanelData(_panelList[_selectedIndex], true);
                }
            }
        }

        #endregion
    }
}

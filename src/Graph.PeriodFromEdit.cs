/*
 * Handles a change to the start date of one of three comparison periods in the graph screen. It
 * truncates the picked time to the hour and stores it as that period's start. It then moves the
 * period's end so it is not earlier than the start and not beyond a per-interval maximum span. The
 * selected tree-list row decides which period is edited. The row's end cell is kept equal to the
 * stored end, and every panel is reloaded afterwards.
 */
using System;

namespace EdgeApp {
    partial class Graph {

        /// <summary>
        /// Runs when the editor's value changes. A period counts only if the tree list's first
        /// selected node is one of its first three rows; for any other row no date changes, but the
        /// reload still runs.
        /// </summary>
        private void repositoryItemDateEditPeriodFrom_EditValueChanged(object sender, EventArgs e)
        {
            // While other work is running, a notice is shown and nothing is stored or reloaded, so
            // the edited value does not reach the graph data.
            if (IsExecuteOther())
            {
                Common.AppUtils.ShowMessageOK(Common.Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // The sender is the date editor that raised the event; its DateTime holds the value
            // the user just picked.
            var period = ((DevExpress.XtraEditors.DateEdit)sender).DateTime;


            // Row 0 maps to FromDate1/ToDate1, row 1 to FromDate2/ToDate2 and row 2 to
            // FromDate3/ToDate3; the three blocks follow the same steps.
            if (periodTreeList.Selection[0] == periodTreeList.Nodes[0])//  (1)表示開始日時
            {
                // Minutes and seconds are dropped and the hour is kept, so 10:47:12 is stored as
                // 10:00:00.
                _selectedGraphData.FromDate1 = new DateTime(period.Year, period.Month, period.Day, period.Hour, 0, 0);

                // The allowed span depends on the display interval: MAX_PERIOD_DAY days,
                // MAX_PERIOD_MONTH months, MAX_PERIOD_YEAR years, or otherwise MAX_PERIOD_HOUR,
                // which is added as a number of days.
                if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
                {
                    // When the start lies within the maximum span of DateTime.MaxValue, start plus
                    // span would be past the largest DateTime and AddDays would throw, so only the
                    // order check is done here.
                    if (_selectedGraphData.FromDate1 > DateTime.MaxValue.AddDays(-MAX_PERIOD_DAY))
                    {
                        // The end is changed only if it now falls before the new start; an end
                        // that is later than the start is kept as is.
                        if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            // The end becomes midnight of the last day DateTime can represent.
                            _selectedGraphData.ToDate1 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                            // Column 1 of the row shows the period's end, so it is written
                            // together with the stored value to keep the grid and the data in
                            // step.
                            periodTreeList.Nodes[0][1] = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                        }

                    }
                    else
                    {
                        // This is the latest end the span allows. For example, with a start at day
                        // D 10:00 and a limit of N days, the limit is day D+N at 10:00.
                        var dt = _selectedGraphData.FromDate1.AddDays(MAX_PERIOD_DAY);

                        // The end is clamped to that limit if it lies past it, or if it lies
                        // before the start. In both cases the period becomes exactly the maximum
                        // span long; an end already inside the range is kept.
                        if (_selectedGraphData.ToDate1 > dt || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            _selectedGraphData.ToDate1 = dt;
                            periodTreeList.Nodes[0][1] = dt;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    //月度の場合の見ってん
                    if (_selectedGraphData.FromDate1 > DateTime.MaxValue.AddMonths(- MAX_PERIOD_MONTH))
                    {
                        // Same near-maximum case as for days, measured in months.
                        if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            // The month cap is the first day of DateTime.MaxValue's month, at
                            // midnight.
                            _selectedGraphData.ToDate1 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, 1, 0, 0, 0);
                            periodTreeList.Nodes[0][1] = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, 1, 0, 0, 0);
                        }
                    }
                    else
                    {
                        // AddMonths keeps the day of month when it can and otherwise uses the
                        // target month's last day. A start of 31 January moved by one month gives
                        // the last day of February.
                        var dt = _selectedGraphData.FromDate1.AddMonths(MAX_PERIOD_MONTH);

                        // Same clamp rule as for days: an end that is past the limit or before the
                        // start becomes the limit.
                        if (_selectedGraphData.ToDate1 > dt || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            _selectedGraphData.ToDate1 = dt;
                            periodTreeList.Nodes[0][1] = dt;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    // Same near-maximum case, measured in years.
                    if (_selectedGraphData.FromDate1 > DateTime.MaxValue.AddYears(-MAX_PERIOD_YEAR))
                    {
                        if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            // The year cap is 1 January of DateTime.MaxValue's year.
                            _selectedGraphData.ToDate1 = new DateTime(DateTime.MaxValue.Year, 1, 1, 0, 0, 0);
                            periodTreeList.Nodes[0][1] = new DateTime(DateTime.MaxValue.Year, 1, 1, 0, 0, 0);
                        }
                    }
                    else
                    {
                        // AddYears moves a 29 February start to 28 February in a year that is not
                        // a leap year.
                        var dt = _selectedGraphData.FromDate1.AddYears(MAX_PERIOD_YEAR);

                        // Same clamp rule, with the limit in years.
                        if (_selectedGraphData.ToDate1 > dt || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            _selectedGraphData.ToDate1 = dt;
                            periodTreeList.Nodes[0][1] = dt;
                        }
                    }
                }
                else
                {
                    // The end's hour is saved before any change. At the end of this branch it is
                    // put back, so this interval changes the end's date and keeps the user's end
                    // hour.
                    var toDateHour1 = _selectedGraphData.ToDate1.Hour;

                    //以外の場合は、、、７日
                    if (_selectedGraphData.FromDate1 > DateTime.MaxValue.AddDays(-MAX_PERIOD_HOUR))
                    {
                        // Same near-maximum check, with MAX_PERIOD_HOUR counted as days.
                        if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            // Here the cap keeps DateTime.MaxValue's hour, unlike the day cap,
                            // which uses midnight.
                            _selectedGraphData.ToDate1 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, DateTime.MaxValue.Hour, 0, 0);
                            periodTreeList.Nodes[0][1] = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, DateTime.MaxValue.Hour, 0, 0);
                        }
                    }
                    else
                    {
                        // The span for this interval is added in days, starting from the truncated
                        // start.
                        var dt = _selectedGraphData.FromDate1.AddDays(MAX_PERIOD_HOUR);

                        // Same clamp rule, applied to the date before the saved hour is put back.
                        if (_selectedGraphData.ToDate1 > dt || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            _selectedGraphData.ToDate1 = dt;
                            periodTreeList.Nodes[0][1] = dt;
                        }
                    }

                    // The saved hour replaces whatever hour the clamp produced. For example, start
                    // day D 10:00 and end day D+20 15:00 with a limit of N days (N below 20): the
                    // end first becomes D+N 10:00 and then D+N 15:00.
                    _selectedGraphData.ToDate1 = new DateTime(_selectedGraphData.ToDate1.Year, _selectedGraphData.ToDate1.Month, _selectedGraphData.ToDate1.Day, toDateHour1, 0, 0);
                    // The grid cell is written again because the hour reset can differ from the
                    // value written inside the branches above.
                    periodTreeList.Nodes[0][1] = _selectedGraphData.ToDate1;
                }
            }
            else if (periodTreeList.Selection[0] == periodTreeList.Nodes[1])
            {
                // Second period: the same truncation and clamping steps as above, applied to
                // FromDate2/ToDate2 and row 1's end cell.
                _selectedGraphData.FromDate2 = new DateTime(period.Year, period.Month, period.Day, period.Hour, 0, 0);

                // The interval is read once for the whole view, so all three periods use the same
                // span rule.
                if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
                {
                    if (_selectedGraphData.FromDate2 > DateTime.MaxValue.AddDays(-MAX_PERIOD_DAY))
                    {
                        if (_selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.ToDate2 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                            periodTreeList.Nodes[1][1] = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                        }
                    }
                    else
                    {
                        var dt = _selectedGraphData.FromDate2.AddDays(MAX_PERIOD_DAY);

                        if (_selectedGraphData.ToDate2 > dt || _selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.ToDate2 = dt;
                            periodTreeList.Nodes[1][1] = dt;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    //月度の場合の見ってん
                    if (_selectedGraphData.FromDate2 > DateTime.MaxValue.AddMonths(- MAX_PERIOD_MONTH))
                    {
                        if (_selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.ToDate2 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, 1, 0, 0, 0);
                            periodTreeList.Nodes[1][1] = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, 1, 0, 0, 0);
                        }
                    }
                    else
                    {
                        var dt = _selectedGraphData.FromDate2.AddMonths(MAX_PERIOD_MONTH);

                        if (_selectedGraphData.ToDate2 > dt || _selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.ToDate2 = dt;
                            periodTreeList.Nodes[1][1] = dt;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    if (_selectedGraphData.FromDate2 > DateTime.MaxValue.AddYears(-MAX_PERIOD_YEAR))
                    {
                        if (_selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.ToDate2 = new DateTime(DateTime.MaxValue.Year, 1, 1, 0, 0, 0);
                            periodTreeList.Nodes[1][1] = new DateTime(DateTime.MaxValue.Year, 1, 1, 0, 0, 0);
                        }
                    }
                    else
                    {
                        var dt = _selectedGraphData.FromDate2.AddYears(MAX_PERIOD_YEAR);

                        if (_selectedGraphData.ToDate2 > dt || _selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.ToDate2 = dt;
                            periodTreeList.Nodes[1][1] = dt;
                        }
                    }
                }
                else
                {
                    // Same saving of the end hour as for the first period, so the hour kept for
                    // ToDate2 is the one it had before this edit.
                    var toDateHour2 = _selectedGraphData.ToDate2.Hour;

                    //以外の場合は、、、７日
                    if (_selectedGraphData.FromDate2 > DateTime.MaxValue.AddDays(-MAX_PERIOD_HOUR))
                    {
                        if (_selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.ToDate2 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, DateTime.MaxValue.Hour, 0, 0);
                            periodTreeList.Nodes[1][1] = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, DateTime.MaxValue.Hour, 0, 0);
                        }
                    }
                    else
                    {
                        var dt = _selectedGraphData.FromDate2.AddDays(MAX_PERIOD_HOUR);

                        if (_selectedGraphData.ToDate2 > dt || _selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.ToDate2 = dt;
                            periodTreeList.Nodes[1][1] = dt;
                        }
                    }

                    // Puts the saved hour back on the clamped end date of the second period.
                    _selectedGraphData.ToDate2 = new DateTime(_selectedGraphData.ToDate2.Year, _selectedGraphData.ToDate2.Month, _selectedGraphData.ToDate2.Day, toDateHour2, 0, 0);
                    periodTreeList.Nodes[1][1] = _selectedGraphData.ToDate2;
                }
            }
            else if (periodTreeList.Selection[0] == periodTreeList.Nodes[2])
            {
                // Third period: same steps, applied to FromDate3/ToDate3 and row 2's end cell.
                _selectedGraphData.FromDate3 = new DateTime(period.Year, period.Month, period.Day, period.Hour, 0, 0);

                
                if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
                {
                    if (_selectedGraphData.FromDate3 > DateTime.MaxValue.AddDays(-MAX_PERIOD_DAY))
                    {
                        if (_selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.ToDate3 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                            periodTreeList.Nodes[2][1] = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                        }
                    }
                    else
                    {
                        var dt = _selectedGraphData.FromDate3.AddDays(MAX_PERIOD_DAY);

                        if (_selectedGraphData.ToDate3 > dt || _selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.ToDate3 = dt;
                            periodTreeList.Nodes[2][1] = dt;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    //月度の場合の見ってん
                    if (_selectedGraphData.FromDate3 > DateTime.MaxValue.AddMonths(- MAX_PERIOD_MONTH))
                    {
                        if (_selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.ToDate3 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, 1, 0, 0, 0);
                            periodTreeList.Nodes[2][1] = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, 1, 0, 0, 0);
                        }
                    }
                    else
                    {
                        var dt = _selectedGraphData.FromDate3.AddMonths(MAX_PERIOD_MONTH);

                        if (_selectedGraphData.ToDate3 > dt || _selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.ToDate3 = dt;
                            periodTreeList.Nodes[2][1] = dt;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    if (_selectedGraphData.FromDate3 > DateTime.MaxValue.AddYears(-MAX_PERIOD_YEAR))
                    {
                        if (_selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.ToDate3 = new DateTime(DateTime.MaxValue.Year, 1, 1, 0, 0, 0);
                            periodTreeList.Nodes[2][1] = new DateTime(DateTime.MaxValue.Year, 1, 1, 0, 0, 0);
                        }
                    }
                    else
                    {
                        var dt = _selectedGraphData.FromDate3.AddYears(MAX_PERIOD_YEAR);

                        if (_selectedGraphData.ToDate3 > dt || _selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.ToDate3 = dt;
                            periodTreeList.Nodes[2][1] = dt;
                        }
                    }
                }
                else
                {
                    // The end hour of the third period is saved before clamping and restored
                    // afterwards.
                    var toDateHour3 = _selectedGraphData.ToDate3.Hour;

                    //以外の場合は、、、７日
                    if (_selectedGraphData.FromDate3 > DateTime.MaxValue.AddDays(-MAX_PERIOD_HOUR))
                    {
                        if (_selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.ToDate3 = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, DateTime.MaxValue.Hour, 0, 0);
                            periodTreeList.Nodes[2][1] = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, DateTime.MaxValue.Hour, 0, 0);
                        }
                    }
                    else
                    {
                        var dt = _selectedGraphData.FromDate3.AddDays(MAX_PERIOD_HOUR);

                        if (_selectedGraphData.ToDate3 > dt || _selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.ToDate3 = dt;
                            periodTreeList.Nodes[2][1] = dt;
                        }
                    }

                    // Puts the saved hour back on the third period's end date.
                    _selectedGraphData.ToDate3 = new DateTime(_selectedGraphData.ToDate3.Year, _selectedGraphData.ToDate3.Month, _selectedGraphData.ToDate3.Day, toDateHour3, 0, 0);
                    periodTreeList.Nodes[2][1] = _selectedGraphData.ToDate3;
                }
            }

            // Runs after any of the branches, including when no date changed, so the selected
            // panel and the other panels redraw with the stored periods; the true argument is
            // passed unchanged to ReloadAllPanelData.
            this.ReloadAllPanelData(_panelList[_selectedIndex], true);


        }
    }
}

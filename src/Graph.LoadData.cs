/*
 * Keeps the graph's period settings and the data grid under the chart in step with the user's
 * choices. Editing an end date or ticking a period node writes into the selected graph's PanelData
 * and into the period tree, then reloads the selected panel. Both of those handlers first do
 * nothing while another job is running. One-shot tasks load chart data through LoadDataAction,
 * which takes the task's cancel token, and UpdateGraphManualData queues a reload of every panel on
 * the control's thread. SettingGridColumn rebinds a panel's grid and hands it to a per-graph-type
 * routine that captions, hides and formats the columns before widths are fitted.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using EdgeApp.Common;
using EdgeApp.Main;
using static EdgeApp.Main.Scheduler;
using EdgeApp.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
#pragma warning disable CS1591 // Disable warnings about missing XML comments in this file.
namespace EdgeApp
{
    /// <summary>
    /// Graphコントロール
    /// </summary>
    public partial class Graph : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Runs when the To date of a period is edited. The node selected in periodTreeList picks
        /// which of the three period slots changes: node 0, 1 or 2 for To/From 1, 2 or 3. Each
        /// branch stores the new To, then moves From so that it is not after To and not further
        /// back than the interval's maximum span. Every From change is mirrored into column 0 of
        /// the same tree node so the tree and _selectedGraphData agree. If another node is
        /// selected, no dates change but the panel still reloads.
        /// </summary>
        private void repositoryItemDateEditPeriodTo_EditValueChanged(object sender, EventArgs e)
        {
            // Scheduler/Inspector実行中の場合はアラートを発報して何もしない
            if (IsExecuteOther())
            {
                //メッセージ表示
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                // Returning before any assignment leaves _selectedGraphData and the chart
                // untouched while the other job runs.
                return;
            }

            // The value is read from the sending editor rather than from the tree cell, so it is
            // the one just typed or picked.
            DateTime value = ((DateEdit)sender).DateTime;

            if (this.periodTreeList.Selection[0] == this.periodTreeList.Nodes[0])
            {
                // Minutes and seconds are dropped so every To sits on a whole hour; a pick of
                // 14:37:12 is stored as 14:00:00. The same truncation is applied in all three
                // slots.
                _selectedGraphData.ToDate1 = new DateTime(value.Year, value.Month, value.Day, value.Hour, 0, 0);

                // グラフ表示間隔に沿ってFromを修正する
                if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
                {
                    // Subtracting MAX_PERIOD_DAY days from a To this close to DateTime.MinValue
                    // would throw ArgumentOutOfRangeException. In that case the span is not
                    // enforced, and only the order of From and To is repaired.
                    if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddDays(MAX_PERIOD_DAY))
                    {
                        // When To lies under MinValue plus the span, any From at or before To is
                        // already within the span, so only a From after To needs fixing.
                        if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            // Falls back to midnight of the earliest representable day, which can
                            // never be after To.
                            _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day);
                            // The tree cell is set as well; otherwise the period tree would keep
                            // showing the old From.
                            this.periodTreeList.Nodes[0][0] = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day);
                        }
                    }
                    else
                    {
                        // Despite its name, max is the earliest From allowed: To minus the maximum
                        // span in days.
                        DateTime max = _selectedGraphData.ToDate1.AddDays(-MAX_PERIOD_DAY);
                        // One test covers both rules. A From too far back is pulled forward, and a
                        // From after To is pulled back to the same point, so either way the period
                        // becomes exactly the maximum span ending at To. A From already inside the
                        // window is kept.
                        if (_selectedGraphData.FromDate1 < max || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            _selectedGraphData.FromDate1 = max;
                            this.periodTreeList.Nodes[0][0] = max;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    // Same guard as in the day case, measured in months so that AddMonths below
                    // cannot go under DateTime.MinValue.
                    if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddMonths(MAX_PERIOD_MONTH))
                    {
                        if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            // Month periods reset to the first day of the earliest representable
                            // month.
                            _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1);
                            this.periodTreeList.Nodes[0][0] = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1);
                        }
                    }
                    else
                    {
                        // AddMonths clamps the day when the target month is shorter, so a To on
                        // the 31st that lands in a 30-day month gives a From on the 30th.
                        DateTime max = _selectedGraphData.ToDate1.AddMonths(-MAX_PERIOD_MONTH);
                        if (_selectedGraphData.FromDate1 < max || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            _selectedGraphData.FromDate1 = max;
                            this.periodTreeList.Nodes[0][0] = max;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    // This guard keeps AddYears(-MAX_PERIOD_YEAR) from going under
                    // DateTime.MinValue, which would throw.
                    if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddYears(MAX_PERIOD_YEAR))
                    {
                        if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            // Year periods reset to January 1 of the earliest representable year.
                            _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, 1, 1);
                            this.periodTreeList.Nodes[0][0] = new DateTime(DateTime.MinValue.Year, 1, 1);
                        }
                    }
                    else
                    {
                        // AddYears keeps month and day, except that February 29 becomes February
                        // 28 when the target year is not a leap year.
                        DateTime max = _selectedGraphData.ToDate1.AddYears(-MAX_PERIOD_YEAR);
                        if (_selectedGraphData.FromDate1 < max || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            _selectedGraphData.FromDate1 = max;
                            this.periodTreeList.Nodes[0][0] = max;
                        }
                    }
                }
                else
                {
                    // Hourだけ時間単位のため項目が異なる
                    int hour = _selectedGraphData.FromDate1.Hour;

                    // For the hour interval the window is 6 days. This guard keeps
                    // AddDays(-MAX_PERIOD_HOUR) from going under DateTime.MinValue.
                    if (_selectedGraphData.ToDate1 < DateTime.MinValue.AddDays(MAX_PERIOD_HOUR))
                    {
                        // Under the guard only an inverted order is repaired; the hour is
                        // reapplied after this if/else in every case.
                        if (_selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            // Resets to the first hour of the earliest representable day; the
                            // rebuild below then moves it to the hour From had before the edit.
                            _selectedGraphData.FromDate1 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                            this.periodTreeList.Nodes[0][0] = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                        }
                    }
                    else
                    {
                        // In the hour case the window is still measured with AddDays, so max
                        // carries the new To's hour until the rebuild below replaces it.
                        DateTime max = _selectedGraphData.ToDate1.AddDays(-MAX_PERIOD_HOUR);
                        if (_selectedGraphData.FromDate1 < max || _selectedGraphData.FromDate1 > _selectedGraphData.ToDate1)
                        {
                            _selectedGraphData.FromDate1 = max;
                            this.periodTreeList.Nodes[0][0] = max;
                        }
                    }

                    // Rebuilds From from its current date and the hour captured before any
                    // clamping. Example: From was 09:00 and To is set to 18:00 far enough ahead to
                    // force a clamp. max is then the earlier day at 18:00, and this line turns it
                    // into that same day at 09:00. When no clamp happened, From is rewritten
                    // unchanged.
                    _selectedGraphData.FromDate1 = new DateTime(_selectedGraphData.FromDate1.Year, _selectedGraphData.FromDate1.Month, _selectedGraphData.FromDate1.Day, hour, 0, 0);
                    // Written to the tree every time, since the rebuild may have changed the hour
                    // that was set into the cell above.
                    this.periodTreeList.Nodes[0][0] = _selectedGraphData.FromDate1;
                }
            }
            else if (this.periodTreeList.Selection[0] == this.periodTreeList.Nodes[1])
            {
                // Period 2 follows the same rules as period 1, applied to ToDate2/FromDate2 and
                // tree node 1.
                _selectedGraphData.ToDate2 = new DateTime(value.Year, value.Month, value.Day, value.Hour, 0, 0);

                // グラフ表示間隔に沿ってFromを修正する
                if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
                {
                    if (_selectedGraphData.ToDate2 < DateTime.MinValue.AddDays(MAX_PERIOD_DAY))
                    {
                        if (_selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.FromDate2 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day);
                            this.periodTreeList.Nodes[1][0] = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day);
                        }
                    }
                    else
                    {
                        DateTime max = _selectedGraphData.ToDate2.AddDays(-MAX_PERIOD_DAY);
                        if (_selectedGraphData.FromDate2 < max || _selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.FromDate2 = max;
                            this.periodTreeList.Nodes[1][0] = max;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    if (_selectedGraphData.ToDate2 < DateTime.MinValue.AddMonths(MAX_PERIOD_MONTH))
                    {
                        if (_selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.FromDate2 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1);
                            this.periodTreeList.Nodes[1][0] = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1);
                        }
                    }
                    else
                    {
                        DateTime max = _selectedGraphData.ToDate2.AddMonths(-MAX_PERIOD_MONTH);
                        if (_selectedGraphData.FromDate2 < max || _selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.FromDate2 = max;
                            this.periodTreeList.Nodes[1][0] = max;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    if (_selectedGraphData.ToDate2 < DateTime.MinValue.AddYears(MAX_PERIOD_YEAR))
                    {
                        if (_selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.FromDate2 = new DateTime(DateTime.MinValue.Year, 1, 1);
                            this.periodTreeList.Nodes[1][0] = new DateTime(DateTime.MinValue.Year, 1, 1);
                        }
                    }
                    else
                    {
                        DateTime max = _selectedGraphData.ToDate2.AddYears(-MAX_PERIOD_YEAR);
                        if (_selectedGraphData.FromDate2 < max || _selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.FromDate2 = max;
                            this.periodTreeList.Nodes[1][0] = max;
                        }
                    }
                }
                else
                {
                    // Hourだけ時間単位のため項目が異なる
                    int hour = _selectedGraphData.FromDate2.Hour;

                    if (_selectedGraphData.ToDate2 < DateTime.MinValue.AddDays(MAX_PERIOD_HOUR))
                    {
                        if (_selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.FromDate2 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                            this.periodTreeList.Nodes[1][0] = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                        }
                    }
                    else
                    {
                        DateTime max = _selectedGraphData.ToDate2.AddDays(-MAX_PERIOD_HOUR);
                        if (_selectedGraphData.FromDate2 < max || _selectedGraphData.FromDate2 > _selectedGraphData.ToDate2)
                        {
                            _selectedGraphData.FromDate2 = max;
                            this.periodTreeList.Nodes[1][0] = max;
                        }
                    }

                    _selectedGraphData.FromDate2 = new DateTime(_selectedGraphData.FromDate2.Year, _selectedGraphData.FromDate2.Month, _selectedGraphData.FromDate2.Day, hour, 0, 0);
                    this.periodTreeList.Nodes[1][0] = _selectedGraphData.FromDate2;
                }
            }
            else if (this.periodTreeList.Selection[0] == this.periodTreeList.Nodes[2])
            {
                // Period 3 follows the same rules again, on ToDate3/FromDate3 and tree node 2.
                _selectedGraphData.ToDate3 = new DateTime(value.Year, value.Month, value.Day, value.Hour, 0, 0);

                // グラフ表示間隔に沿ってFromを修正する
                if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
                {
                    if (_selectedGraphData.ToDate3 < DateTime.MinValue.AddDays(MAX_PERIOD_DAY))
                    {
                        if (_selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.FromDate3 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day);
                            this.periodTreeList.Nodes[2][0] = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day);
                        }
                    }
                    else
                    {
                        DateTime max = _selectedGraphData.ToDate3.AddDays(-MAX_PERIOD_DAY);
                        if (_selectedGraphData.FromDate3 < max || _selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.FromDate3 = max;
                            this.periodTreeList.Nodes[2][0] = max;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
                {
                    if (_selectedGraphData.ToDate3 < DateTime.MinValue.AddMonths(MAX_PERIOD_MONTH))
                    {
                        if (_selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.FromDate3 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1);
                            this.periodTreeList.Nodes[2][0] = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1);
                        }
                    }
                    else
                    {
                        DateTime max = _selectedGraphData.ToDate3.AddMonths(-MAX_PERIOD_MONTH);
                        if (_selectedGraphData.FromDate3 < max || _selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.FromDate3 = max;
                            this.periodTreeList.Nodes[2][0] = max;
                        }
                    }
                }
                else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
                {
                    if (_selectedGraphData.ToDate3 < DateTime.MinValue.AddYears(MAX_PERIOD_YEAR))
                    {
                        if (_selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.FromDate3 = new DateTime(DateTime.MinValue.Year, 1, 1);
                            this.periodTreeList.Nodes[2][0] = new DateTime(DateTime.MinValue.Year, 1, 1);
                        }
                    }
                    else
                    {
                        DateTime max = _selectedGraphData.ToDate3.AddYears(-MAX_PERIOD_YEAR);
                        if (_selectedGraphData.FromDate3 < max || _selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.FromDate3 = max;
                            this.periodTreeList.Nodes[2][0] = max;
                        }
                    }
                }
                else
                {
                    // Hourだけ時間単位のため項目が異なる
                    int hour = _selectedGraphData.FromDate3.Hour;

                    if (_selectedGraphData.ToDate3 < DateTime.MinValue.AddDays(MAX_PERIOD_HOUR))
                    {
                        if (_selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.FromDate3 = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                            this.periodTreeList.Nodes[2][0] = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                        }
                    }
                    else
                    {
                        DateTime max = _selectedGraphData.ToDate3.AddDays(-MAX_PERIOD_HOUR);
                        if (_selectedGraphData.FromDate3 < max || _selectedGraphData.FromDate3 > _selectedGraphData.ToDate3)
                        {
                            _selectedGraphData.FromDate3 = max;
                            this.periodTreeList.Nodes[2][0] = max;
                        }
                    }

                    _selectedGraphData.FromDate3 = new DateTime(_selectedGraphData.FromDate3.Year, _selectedGraphData.FromDate3.Month, _selectedGraphData.FromDate3.Day, hour, 0, 0);
                    this.periodTreeList.Nodes[2][0] = _selectedGraphData.FromDate3;
                }

            }

            // Reloads only the currently selected panel with true, whereas the task callback below
            // reloads every panel with false.
            ReloadAllPanelData(this._panelList[_selectedIndex], true);
        }

        /// <summary>
        /// Handles a check change in the period tree, where each node's check turns one of the
        /// three periods on or off.
        /// </summary>
        private void periodTreeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Scheduler/Inspector実行中の場合はアラートを発報して何もしない
            if (IsExecuteOther())
            {
                //メッセージ表示
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // The event does not say which flag to change. Each ExistDate flag is therefore
            // compared in order with its node's checked state, and only the first mismatch is
            // copied per event.
            if (this._selectedGraphData.ExistDate1 != this.periodTreeList.Nodes[0].Checked)
            {
                this._selectedGraphData.ExistDate1 = this.periodTreeList.Nodes[0].Checked;
            }
            else if (this._selectedGraphData.ExistDate2 != this.periodTreeList.Nodes[1].Checked)
            {
                this._selectedGraphData.ExistDate2 = this.periodTreeList.Nodes[1].Checked;
            }
            else if (this._selectedGraphData.ExistDate3 != this.periodTreeList.Nodes[2].Checked)
            {
                this._selectedGraphData.ExistDate3 = this.periodTreeList.Nodes[2].Checked;
            }

            // Update the graph
            ReloadAllPanelData(this._panelList[this._selectedIndex], true);
        }

        /// <summary>
        /// 1-shotタスクで呼ばれるグラフ表示データの更新処理
        /// </summary>
        private void UpdateGraphManualData(TaskInfo taskInfo, int result, object resultObj)
        {
            // Update all panel
            foreach (PanelControl target in this._panelList)
            {
                // BeginInvoke posts each reload to the thread that owns the control and returns at
                // once, so the reloads do not run on the caller's thread. The result and result
                // object are not used; every panel is reloaded with false, unlike the true passed
                // by the period handlers.
                this.BeginInvoke(new UpdateCollectTableDelegate(this.ReloadAllPanelData), new object[] { target, false });

            }
        }

        /// <summary>
        /// <see cref="UpdateGraphManualData(TaskInfo, int, object)"/>から呼ばれるグラフデータの準備を行う処理
        /// </summary>
        private int LoadDataAction(OneShotTask task, object[] userData)
        {
            // userData is positional. Element 0 must be the index into _chartDataModelList and
            // element 1 the PanelData to load; other types make these casts throw
            // InvalidCastException.
            int dataModelIndex = (int)userData[0];
            // The task's CancelTokenSource is passed to LoadDataSync so cancelling the task can
            // stop the load. The int that LoadDataSync returns becomes this action's result.
            PanelData data = (PanelData)userData[1];

            // Update the target DataModel
            return this._chartDataModelList[dataModelIndex].LoadDataSync(data, task.CancelTokenSource);
           
        }

        /// <summary>
        /// Asks the current _task to cancel. When no task exists, the null-conditional call does
        /// nothing.
        /// </summary>
        private void CancelChartData(object sender, EventArgs e)
        {
            _task?.Cancel();
        }

        /// <summary>
        /// GraphStatusPanelの表示列を設定する
        /// </summary>
        private void SettingGridColumn(GridControl grid, PanelData data)
        {
            // Disable the binding context that can be created by BeginDataUpdate, and regenerate another BindingContext.
            grid.BindingContext = new BindingContext();
            // ForceInitialize makes the grid build its view and columns now, so the lookups by
            // name and by index in the routines below can find them.
            grid.ForceInitialize();
            // MainView is cast directly, so a main view that is not a GridView would throw
            // InvalidCastException here.
            GridView view = (GridView)grid.MainView;

            // At most one branch runs per graph type. A time-series graph whose Y axis is neither
            // COMP_POINT nor COMP_DATE, or any other graph type, gets no column setup, only the
            // width fitting below.
            if (data.Graph == PanelData.GraphType.BOX)
            {
                // ボックスプロットの場合は以下の列を表示する
                // 項目名/映像時間/単位/最小値/第1四分位/中央値/第3四分位/最大値/平均値
                SettingGridColumnBox(grid, data, view);
            }
            else if (data.Graph == PanelData.GraphType.PIE)
            {
                // 円グラフの場合
                SettingGridColumnPie(grid, data, view);
            }
            else if (data.Graph == PanelData.GraphType.RANK)
            {
                SettingGridColumnRank(grid, data, view);
            }
            else if (data.Graph == PanelData.GraphType.TIME_SERIES
                && data.AxisY.Equals(PanelData.Axis.COMP_POINT)
                )
            {
                SettingGridColumnTimeSeriesPoint(grid, data, view);
            }
            else if (data.Graph == PanelData.GraphType.TIME_SERIES
                && data.AxisY.Equals(PanelData.Axis.COMP_DATE)
                )
            {
                SettingGridColumnTimeSeriesDate(grid, data, view);
            }
            else if (data.Graph == PanelData.GraphType.SCATTER)
            {
                SettingGridColumnScatter(grid, data, view);
            }
            else if (data.Graph == PanelData.GraphType.HISTOGRAM)
            {
                SettingGridColumnHistogram(grid, data, view);
            }
            else if (data.Graph == PanelData.GraphType.PARETO)
            {
                SettingGridColumnPareto(grid, data, view);
            }
            // Widths are fitted to content first. Auto width is then turned off so the grid keeps
            // those widths instead of stretching columns to fill its width.
            view.BestFitColumns();
            view.OptionsView.ColumnAutoWidth = false;
        }

        /// <summary>
        /// ボックスプロットの場合に列を表示する処理
        /// </summary>
        private void SettingGridColumnBox(GridControl grid, PanelData data, GridView view)
        {
            // 項目名/映像時間/単位/最小値/第1四分位/中央値/第3四分位/最大値/平均値

            if (data.AxisX == PanelData.Axis.ITEM)
            {
                // For the item axis, rows are identified by Name, so the Id column is hidden and
                // Name is captioned.
                view.Columns["Id"].Visible = false;
                view.Columns["Name"].Caption = Constant.GRAPH_DATA_COLUMN_NAME;
            }
            else
            {
                // For a date axis, the DateTime column carries the row label and Name is hidden
                // instead.
                view.Columns["DateTime"].Caption = Constant.GRAPH_DATA_COLUMN_DATETIME;

                var repositoryItemDateEditField = new RepositoryItemDateEdit();
                repositoryItemDateEditField.Mask.MaskType = MaskType.DateTime;
                // "d" is the current culture's short date pattern, so box rows show dates without
                // time.
                repositoryItemDateEditField.Mask.EditMask = "d";
                repositoryItemDateEditField.Mask.UseMaskAsDisplayFormat = true;
                // The editor must be in the grid's RepositoryItems before a column can use it; a
                // new one is added on every call.
                grid.RepositoryItems.Add(repositoryItemDateEditField);

                view.Columns["DateTime"].ColumnEdit = repositoryItemDateEditField;
                view.Columns["Name"].Visible = false;
            }

            view.Columns["Unit"].Caption = Constant.GRAPH_DATA_COLUMN_UNIT;
            view.Columns["min"].Caption = Constant.GRAPH_DATA_COLUMN_MIN;
            view.Columns["Quartile1"].Caption = Constant.GRAPH_DATA_COLUMN_FIRST_QUARTILE;
            view.Columns["median"].Caption = Constant.GRAPH_DATA_COLUMN_MEDIAN;
            view.Columns["Quartile3"].Caption = Constant.GRAPH_DATA_COLUMN_THIRD_QUARTILE;
            view.Columns["max"].Caption = Constant.GRAPH_DATA_COLUMN_MAX;
            view.Columns["ave"].Caption = Constant.GRAPH_DATA_COLUMN_AVERAGE;

            // Specify the maximum number of digits displayed at the time of average display.
            view.Columns["ave"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Shows up to sixteen decimal places and drops trailing zeros: 2.5 shows as 2.5, and
            // one third as 0.3333333333333333.
            view.Columns["ave"].DisplayFormat.FormatString = "0.################";

            // Outliers are not sorted because it is difficult to determine the number of outliers.
            view.Columns["outlier"].Caption = Constant.GRAPH_DATA_COLUMN_OUTLIER;
            // A custom sort mode together with AllowSort turned off keeps the outlier column from
            // being sorted from its header.
            view.Columns["outlier"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            view.Columns["outlier"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // Filters on the displayed text of the outliers rather than on their underlying value.
            view.Columns["outlier"].FilterMode = ColumnFilterMode.DisplayText;
        }

        /// <summary>
        /// 円グラフの場合に列を表示する処理
        /// </summary>
        private void SettingGridColumnPie(GridControl grid, PanelData data, GridView view)
        {
            // Pie columns are addressed by position except Id. Column 0 holds the category (name
            // or date), column 1 the value and column 2 the percentage.
            if (data.AxisX == PanelData.Axis.ITEM)
            {
                view.Columns[0].Caption = Constant.GRAPH_DATA_COLUMN_NAME;

                view.Columns["Id"].Visible = false;
            }
            else
            {
                view.Columns[0].Caption = Constant.GRAPH_DATA_COLUMN_DATETIME;

                // The date mask follows the display interval, so each row's label matches how the
                // data is grouped.
                var repositoryItemDateEditField = new RepositoryItemDateEdit();
                repositoryItemDateEditField.Mask.MaskType = MaskType.DateTime;
                if (data.DisplayInterval == PanelData.Interval.DAY)
                {
                    repositoryItemDateEditField.Mask.EditMask = "d";
                }
                else if (data.DisplayInterval == PanelData.Interval.MONTH)
                {
                    repositoryItemDateEditField.Mask.EditMask = this.DATETIME_FORMAT_MONTH;
                }
                else if (data.DisplayInterval == PanelData.Interval.YEAR)
                {
                    repositoryItemDateEditField.Mask.EditMask = DATETIME_FORMAT_YEAR;
                }
                else
                {
                    // The else branch catches every interval other than DAY, MONTH and YEAR. "g"
                    // is short date plus short time, so the hour stays visible.
                    repositoryItemDateEditField.Mask.EditMask = "g";
                }
                repositoryItemDateEditField.Mask.UseMaskAsDisplayFormat = true;
                grid.RepositoryItems.Add(repositoryItemDateEditField);

                view.Columns[0].ColumnEdit = repositoryItemDateEditField;

                // Column 3 is hidden for date rows, while Id is hidden by name for item rows.
                view.Columns[3].Visible = false;
            }
            view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // "n1" gives one decimal place with group separators, so 12.34 shows as 12.3 and
            // 1234.56 as 1,234.6 in an English culture.
            view.Columns[2].DisplayFormat.FormatString = "n1";
            // These captions apply to both axis variants, after the branch-specific setup.
            view.Columns[1].Caption = Constant.GRAPH_DATA_COLUMN_VALUE;
            view.Columns[2].Caption = Constant.GRAPH_DATA_COLUMN_PERCENTAGE;
        }
    }
}

#pragma warning restore CS1591 // Restore warnings about missing XML comments.

/*
 * Switches the Graph control's period editors and the selected panel's stored dates between hour,
 * day, month and year granularity, builds the graph title, and keeps the weekday filter and the
 * panel name in step with user edits. InitInterval is the main entry: it presses the interval
 * button that matches DisplayInterval, calls InitPeriod to restyle the calendars and truncate the
 * stored dates, then copies those dates into the ribbon editors and the period tree list. Handlers
 * are detached while editors are filled from code and attached again afterwards, so programmatic
 * EditValue changes do not cause reloads. The hour and weekday handlers check IsExecuteOther first
 * and end by reloading the panel at _selectedIndex. Every method reads or changes the shared
 * _selectedGraphData, so it must be set before any of them runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using System.Linq;
using DevExpress.XtraBars;
using EdgeApp.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using static EdgeApp.Common.Constant;
using DevExpress.XtraLayout;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors.Controls;

namespace EdgeApp
{
    public partial class Graph : DevExpress.XtraEditors.XtraUserControl
    {
    private void barEditItemToHour_EditValueChanged(object sender, EventArgs e)
        {
            // If another operation is already running, only a message is shown and the stored end
            // date and the panel are left as they were.
            if (IsExecuteOther())
            {
                EdgeApp.Common.AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // A null value means no hour is chosen, so nothing is stored or reloaded.
            if (toHourEdit.EditValue != null)
            {
                // The local holds ToDate1 despite its name; only its year, month and day are kept
                // for the rebuild below.
                DateTime fromDay = _selectedGraphData.ToDate1;
                // The editor text is in the "{0}:00" form written by InitInterval, for example
                // "14:00"; the parse attaches today's date to it, and only the Hour of the result
                // is used below.
                _selectedGraphData.ToDate1 = DateTime.Parse((string)toHourEdit.EditValue);
                // Puts the chosen hour onto the old end day with minutes and seconds zeroed; for
                // example, an end of day 5 at 09:30 with "14:00" chosen becomes day 5 at 14:00:00.
                _selectedGraphData.ToDate1 = new DateTime(fromDay.Year, fromDay.Month, fromDay.Day,
                    _selectedGraphData.ToDate1.Hour, 0, 0);
                // Reloads the selected panel so the chart uses the new end hour.
                ReloadAllPanelData(_panelList[_selectedIndex], true);
            }
        }

        /// <summary>
        /// 初始化期間
        /// </summary>
        /// <param name="interval"></param>
        private void InitPeriod(PanelData.Interval interval)
        {
            // Each interval gets its own editor layout and date truncation; an interval value not
            // listed here changes nothing.
            if (interval == PanelData.Interval.DAY)
            {
                InitPeriodDay();
            }
            else if (interval == PanelData.Interval.MONTH)
            {
                InitPeriodMonth();
            }
            else if (interval == PanelData.Interval.YEAR)
            {
                InitPeriodYear();
            }
            else if (interval == PanelData.Interval.HOUR)
            {
                // A box plot in hour mode still works on whole days, so it takes the day layout
                // (which sets its own end hour) instead of the hour editors.
                if (_selectedGraphData.Graph == PanelData.GraphType.BOX)
                {
                    InitPeriodDay();
                }
                else
                {
                    InitPeriodHour();
                }
            }
        }

        /// <summary>
        /// 「日」選択時の初期化操作
        /// </summary>
        private void InitPeriodDay()
        {
            // The start and end editors are styled alike: the calendar can move between month,
            // year and years-group views but opens at year view, and "d" shows and masks the
            // culture's short date with no time.
            fromDateEdit.EditWidth = PERIOD_WIDTH_DAY;
            this.repositoryItemFromDateEdit.VistaCalendarViewStyle =
                VistaCalendarViewStyle.MonthView | VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
            repositoryItemFromDateEdit.VistaCalendarInitialViewStyle =
                DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearView;
            this.repositoryItemFromDateEdit.DisplayFormat.FormatString = "d";
            this.repositoryItemFromDateEdit.EditMask = "d";

            toDateEdit.EditWidth = PERIOD_WIDTH_DAY;
            this.repositoryItemToDateEdit.VistaCalendarViewStyle =
                VistaCalendarViewStyle.MonthView | VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
            repositoryItemToDateEdit.VistaCalendarInitialViewStyle =
                DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearView;
            this.repositoryItemToDateEdit.DisplayFormat.FormatString = "d";
            this.repositoryItemToDateEdit.EditMask = "d";

            // The two period tree list editors get the same day styling, and time editing in their
            // calendars is switched off so only a date can be picked.
            this.repositoryItemDateEditPeriodFrom.VistaCalendarViewStyle =
                VistaCalendarViewStyle.MonthView | VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
            repositoryItemDateEditPeriodFrom.VistaCalendarInitialViewStyle =
                DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearView;
            this.repositoryItemDateEditPeriodFrom.DisplayFormat.FormatString = "d";
            this.repositoryItemDateEditPeriodFrom.EditMask = "d";
            this.repositoryItemDateEditPeriodFrom.CalendarTimeEditing = DefaultBoolean.False;

            this.repositoryItemDateEditPeriodTo.VistaCalendarViewStyle =
                VistaCalendarViewStyle.MonthView | VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
            repositoryItemDateEditPeriodTo.VistaCalendarInitialViewStyle =
                DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearView;
            this.repositoryItemDateEditPeriodTo.DisplayFormat.FormatString = "d";
            this.repositoryItemDateEditPeriodTo.EditMask = "d";
            this.repositoryItemDateEditPeriodTo.CalendarTimeEditing = DefaultBoolean.False;

            // The hour pickers are hidden because a day range has no hour part, and the weekday
            // filter is enabled here, while the month and year layouts disable it.
            fromHourEdit.Visibility = BarItemVisibility.Never;
            toHourEdit.Visibility = BarItemVisibility.Never;
            dayOfTheWeekEdit.Enabled = true;

            // Truncates the start to midnight so a day range always begins at 00:00, whatever hour
            // the hour view left behind.
            _selectedGraphData.FromDate1 = new DateTime(_selectedGraphData.FromDate1.Year,
                _selectedGraphData.FromDate1.Month, _selectedGraphData.FromDate1.Day, 0, 0, 0);
            // For a box plot the end keeps its day but gets hour DEFAULT_PERIOD_HOUR and minute
            // 45; other graphs end at midnight of the end day.
            if (_selectedGraphData.Graph == PanelData.GraphType.BOX)
            {
                _selectedGraphData.ToDate1 = new DateTime(_selectedGraphData.ToDate1.Year,
                    _selectedGraphData.ToDate1.Month, _selectedGraphData.ToDate1.Day, DEFAULT_PERIOD_HOUR, 45, 0);
            }
            else
            {
                _selectedGraphData.ToDate1 = new DateTime(_selectedGraphData.ToDate1.Year,
                    _selectedGraphData.ToDate1.Month, _selectedGraphData.ToDate1.Day, 0, 0, 0);
            }

            // The second and third comparison periods are truncated only when the Y axis compares
            // dates; otherwise those fields are left untouched.
            if (_selectedGraphData.AxisY == PanelData.Axis.COMP_DATE)
            {
                _selectedGraphData.FromDate2 = new DateTime(_selectedGraphData.FromDate2.Year,
                    _selectedGraphData.FromDate2.Month, _selectedGraphData.FromDate2.Day, 0, 0, 0);
                _selectedGraphData.ToDate2 = new DateTime(_selectedGraphData.ToDate2.Year,
                    _selectedGraphData.ToDate2.Month, _selectedGraphData.ToDate2.Day, 0, 0, 0);
                _selectedGraphData.FromDate3 = new DateTime(_selectedGraphData.FromDate3.Year,
                    _selectedGraphData.FromDate3.Month, _selectedGraphData.FromDate3.Day, 0, 0, 0);
                _selectedGraphData.ToDate3 = new DateTime(_selectedGraphData.ToDate3.Year,
                    _selectedGraphData.ToDate3.Month, _selectedGraphData.ToDate3.Day, 0, 0, 0);
            }
        }

        /// <summary>
        /// 「月」選択時の初期化操作
        /// </summary>
        private void InitPeriodMonth()
        {
            // Month layout limits the calendars to year and years-group views, so a pick resolves
            // to a month, opens at the years group and uses the month display and edit mask.
            fromDateEdit.EditWidth = PERIOD_WIDTH_MONTH;
            this.repositoryItemFromDateEdit.VistaCalendarViewStyle = VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
            this.repositoryItemFromDateEdit.VistaCalendarInitialViewStyle =
                DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearsGroupView;
            this.repositoryItemFromDateEdit.DisplayFormat.FormatString = DATETIME_FORMAT_MONTH;
            this.repositoryItemFromDateEdit.EditMask = DATETIME_FORMAT_MONTH;

            toDateEdit.EditWidth = PERIOD_WIDTH_MONTH;
            this.repositoryItemToDateEdit.VistaCalendarViewStyle = VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
            this.repositoryItemToDateEdit.VistaCalendarInitialViewStyle =
                DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearsGroupView;
            this.repositoryItemToDateEdit.DisplayFormat.FormatString = DATETIME_FORMAT_MONTH;
            this.repositoryItemToDateEdit.EditMask = DATETIME_FORMAT_MONTH;

            this.repositoryItemDateEditPeriodFrom.VistaCalendarViewStyle = VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
            this.repositoryItemDateEditPeriodFrom.VistaCalendarInitialViewStyle =
                DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearsGroupView;
            this.repositoryItemDateEditPeriodFrom.DisplayFormat.FormatString = DATETIME_FORMAT_MONTH;
            this.repositoryItemDateEditPeriodFrom.EditMask = DATETIME_FORMAT_MONTH;
            this.repositoryItemDateEditPeriodFrom.CalendarTimeEditing = DefaultBoolean.False;

            this.repositoryItemDateEditPeriodTo.VistaCalendarViewStyle = VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.YearsGroupView;
            this.repositoryItemDateEditPeriodTo.VistaCalendarInitialViewStyle =
                DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearsGroupView;
            this.repositoryItemDateEditPeriodTo.DisplayFormat.FormatString = DATETIME_FORMAT_MONTH;
            this.repositoryItemDateEditPeriodTo.EditMask = DATETIME_FORMAT_MONTH;
            this.repositoryItemDateEditPeriodTo.CalendarTimeEditing = DefaultBoolean.False;

            // Month ranges hide the hour pickers and disable the weekday filter.
            fromHourEdit.Visibility = BarItemVisibility.Never;
            toHourEdit.Visibility = BarItemVisibility.Never;
            dayOfTheWeekEdit.Enabled = false;

            // Both ends snap to the first of their month at midnight; for example, the 17th at
            // 13:00 becomes the 1st at 00:00, so a one-month range has equal start and end.
            _selectedGraphData.FromDate1 = new DateTime(_selectedGraphData.FromDate1.Year,
                _selectedGraphData.FromDate1.Month, 1, 0, 0, 0);
            _selectedGraphData.ToDate1 = new DateTime(_selectedGraphData.ToDate1.Year,
                _selectedGraphData.ToDate1.Month, 1, 0, 0, 0);
            // As in the day layout, periods two and three are truncated only for date comparison.
            if (_selectedGraphData.AxisY == PanelData.Axis.COMP_DATE)
            {
                _selectedGraphData.FromDate2 = new DateTime(_selectedGraphData.FromDate2.Year,
                    _selectedGraphData.FromDate2.Month, 1, 0, 0, 0);
                _selectedGraphData.ToDate2 = new DateTime(_selectedGraphData.ToDate2.Year,
                    _selectedGraphData.ToDate2.Month, 1, 0, 0, 0);
                _selectedGraphData.FromDate3 = new DateTime(_selectedGraphData.FromDate3.Year,
                    _selectedGraphData.FromDate3.Month, 1, 0, 0, 0);
                _selectedGraphData.ToDate3 = new DateTime(_selectedGraphData.ToDate3.Year,
                    _selectedGraphData.ToDate3.Month, 1, 0, 0, 0);
            }
        }

        /// <summary>
        /// 「年」選択時の初期化操作
        /// </summary>
        private void InitPeriodYear()
        {
            // Year layout offers only the years-group view and the year format, so a pick resolves
            // to a whole year.
            fromDateEdit.EditWidth = PERIOD_WIDTH_YEAR;
            this.repositoryItemFromDateEdit.VistaCalendarViewStyle = VistaCalendarViewStyle.YearsGroupView;
            this.repositoryItemFromDateEdit.DisplayFormat.FormatString = DATETIME_FORMAT_YEAR;
            this.repositoryItemFromDateEdit.EditMask = DATETIME_FORMAT_YEAR;

            toDateEdit.EditWidth = PERIOD_WIDTH_YEAR;
            this.repositoryItemToDateEdit.VistaCalendarViewStyle = VistaCalendarViewStyle.YearsGroupView;
            this.repositoryItemToDateEdit.DisplayFormat.FormatString = DATETIME_FORMAT_YEAR;
            this.repositoryItemToDateEdit.EditMask = DATETIME_FORMAT_YEAR;

            this.repositoryItemDateEditPeriodFrom.VistaCalendarViewStyle = VistaCalendarViewStyle.YearsGroupView;
            this.repositoryItemDateEditPeriodFrom.DisplayFormat.FormatString = DATETIME_FORMAT_YEAR;
            this.repositoryItemDateEditPeriodFrom.EditMask = DATETIME_FORMAT_YEAR;
            this.repositoryItemDateEditPeriodFrom.CalendarTimeEditing = DefaultBoolean.False;

            this.repositoryItemDateEditPeriodTo.VistaCalendarViewStyle = VistaCalendarViewStyle.YearsGroupView;
            this.repositoryItemDateEditPeriodTo.DisplayFormat.FormatString = DATETIME_FORMAT_YEAR;
            this.repositoryItemDateEditPeriodTo.EditMask = DATETIME_FORMAT_YEAR;
            this.repositoryItemDateEditPeriodTo.CalendarTimeEditing = DefaultBoolean.False;

            // Year ranges hide the hour pickers and disable the weekday filter.
            fromHourEdit.Visibility = BarItemVisibility.Never;
            toHourEdit.Visibility = BarItemVisibility.Never;
            dayOfTheWeekEdit.Enabled = false;

            // Both ends snap to the first of January at midnight, leaving only the year
            // significant.
            _selectedGraphData.FromDate1 = new DateTime(_selectedGraphData.FromDate1.Year, 1, 1, 0, 0, 0);
            _selectedGraphData.ToDate1 = new DateTime(_selectedGraphData.ToDate1.Year, 1, 1, 0, 0, 0);
            if (_selectedGraphData.AxisY == PanelData.Axis.COMP_DATE)
            {
                _selectedGraphData.FromDate2 = new DateTime(_selectedGraphData.FromDate2.Year, 1, 1, 0, 0, 0);
                _selectedGraphData.ToDate2 = new DateTime(_selectedGraphData.ToDate2.Year, 1, 1, 0, 0, 0);
                _selectedGraphData.FromDate3 = new DateTime(_selectedGraphData.FromDate3.Year, 1, 1, 0, 0, 0);
                _selectedGraphData.ToDate3 = new DateTime(_selectedGraphData.ToDate3.Year, 1, 1, 0, 0, 0);
            }
        }
        /// <summary>
        /// グラフタイトル設定
        /// </summary>
        private void SetGraphTitle()
        {
            // Builds the title from three parts: an interval label (graphName), the first point's
            // name (pointName), and the range text (fromName and toName); each part stays empty if
            // its case does not apply.
            string graphName = "";
            string fromName = "";
            string toName = "";
            string pointName = "";
            // Only the first point names the title; with no points the name part is empty.
            if (_selectedGraphData.PointList.Count >= 1)
            {
                pointName = string.Format("{0}", _selectedGraphData.PointList[0].Name);
                // A non-null unit is appended in brackets, for example name "Temp" and unit "C"
                // give "Temp[C]".
                if (_selectedGraphData.PointList[0].Unit != null)
                {
                    pointName += string.Format("[{0}]", _selectedGraphData.PointList[0].Unit);
                }
            }

            //箱ひげ図場合、専用の期間設定
            if (_selectedGraphData.Graph == PanelData.GraphType.BOX)
            {
                graphName = Constant.GRAPH_RIBBON_HOUR;
                string dateFormat = "d";
                fromName = _selectedGraphData.FromDate1.ToString(dateFormat);
                toName = _selectedGraphData.ToDate1.ToString(dateFormat);
            }
            else if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
            {
                // Day interval uses short dates with no time.
                graphName = Constant.GRAPH_RIBBON_DAY;
                string dateFormat = "d";
                fromName = _selectedGraphData.FromDate1.ToString(dateFormat);
                toName = _selectedGraphData.ToDate1.ToString(dateFormat);
            }
            else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
            {
                // Month interval formats both ends with the year-and-month format constant.
                graphName = Constant.GRAPH_RIBBON_MONTH;
                string dateFormat = EdgeApp.Common.Constant.DATETIME_FORMAT_YYYYMM;
                fromName = _selectedGraphData.FromDate1.ToString(dateFormat);
                toName = _selectedGraphData.ToDate1.ToString(dateFormat);
            }
            else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
            {
                // Year interval formats both ends with the year-only format.
                graphName = Constant.GRAPH_RIBBON_YEAR;
                string dateFormat = DATETIME_FORMAT_YEAR;
                fromName = _selectedGraphData.FromDate1.ToString(dateFormat);
                toName = _selectedGraphData.ToDate1.ToString(dateFormat);
            }
            else
            {
                // Any other interval is treated as hourly; "g" gives the culture's short date plus
                // short time.
                graphName = Constant.GRAPH_RIBBON_HOUR;
                string dateFormat = "g";
                fromName = _selectedGraphData.FromDate1.ToString(dateFormat);
                toName = _selectedGraphData.ToDate1.ToString(dateFormat);
            }

            //グラフタイトル設定
            if (_selectedGraphData.Graph == PanelData.GraphType.TIME_SERIES && _selectedGraphData.AxisY == PanelData.Axis.COMP_DATE)
            {
                _selectedGraphData.GraphTitle = String.Format("{0} {1}",
                                                                graphName, pointName );
            }
            else if (_selectedGraphData.Graph == PanelData.GraphType.HISTOGRAM)
            {
                // The histogram format ends with two spaces, which become part of the stored
                // title.
                _selectedGraphData.GraphTitle = String.Format("{0} {1} {2} - {3}  ", graphName, pointName, fromName, toName);
            }
            else if (_selectedGraphData.AxisX == PanelData.Axis.POINT)
            {
                _selectedGraphData.GraphTitle = String.Format("{0} {1}", graphName, pointName);
            }
            else
            {
                _selectedGraphData.GraphTitle = String.Format("{0} {1} - {2}",
                                                                graphName, fromName, toName);
            }
        }
        /// <summary>
        /// 波形区分(曜日)設定
        /// </summary>
        private void SetExtraction()
        {
            // The handler is detached so that filling the editor from code does not run
            // dayOfTheWeekEdit_EditValueChanged and reload the panel; it is attached again at the
            // end.
            dayOfTheWeekEdit.EditValueChanged -= dayOfTheWeekEdit_EditValueChanged;
            var list = new List<string>();
            // Each stored DayOfWeek is turned into its display label, keeping the stored order.
            foreach (DayOfWeek elem in _selectedGraphData.ExtractionDayOfWeekList)
            {
                switch (elem)
                {
                    case DayOfWeek.Sunday: list.Add(EdgeApp.Common.Constant.GRAPH_WEEK_SUNDAY); break;
                    case DayOfWeek.Monday: list.Add(EdgeApp.Common.Constant.GRAPH_WEEK_MONDAY); break;
                    case DayOfWeek.Tuesday: list.Add(EdgeApp.Common.Constant.GRAPH_WEEK_TUESDAY); break;
                    case DayOfWeek.Wednesday: list.Add(EdgeApp.Common.Constant.GRAPH_WEEK_WEDNESDAY); break;
                    case DayOfWeek.Thursday: list.Add(EdgeApp.Common.Constant.GRAPH_WEEK_THURSDAY); break;
                    case DayOfWeek.Friday: list.Add(EdgeApp.Common.Constant.GRAPH_WEEK_FRIDAY); break;
                    case DayOfWeek.Saturday: list.Add(EdgeApp.Common.Constant.GRAPH_WEEK_SATURDAY); break;
                    default: break;
                }
            }
            // The new list replaces the editor value as a whole and becomes the set of checked
            // labels.
            dayOfTheWeekEdit.EditValue = list;
            dayOfTheWeekEdit.EditValueChanged += dayOfTheWeekEdit_EditValueChanged;
        }

        /// <summary>
        /// トレンド編集「曜日」変更時の処理
        /// </summary>
        private void dayOfTheWeekEdit_EditValueChanged(object sender, EventArgs e)
        {
            // While another operation runs, the message is shown and the stored weekday list is
            // not changed.
            if (IsExecuteOther())
            {
                EdgeApp.Common.AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }
            bool isUpdate = false;
            // The editor value is cast to a list of objects holding the checked labels; each item
            // is then read as a string.
            List<object> list = (List<object>)dayOfTheWeekEdit.EditValue;
            // A count difference alone is enough to rebuild the stored list.
            if (_selectedGraphData.ExtractionDayOfWeekList.Count != list.Count)
            {
                isUpdate = true;
            }
            else
            {
                // With equal counts, each checked label is looked up among the stored days: a
                // match sets isUpdate to false and stops the inner loop, and each mismatch before
                // it sets true. Example: stored Monday and Tuesday with labels for Tuesday and
                // Saturday; Tuesday matches on the second element, while Saturday fails against
                // both, so isUpdate ends true. When both lists are empty, isUpdate stays false.
                foreach (string item in list)
                {
                    foreach (var elem in _selectedGraphData.ExtractionDayOfWeekList)
                    {
                        if (item == EdgeApp.Common.Constant.GRAPH_WEEK_SUNDAY && elem == DayOfWeek.Sunday)
                        {
                            isUpdate = false;
                            break;
                        }
                        else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_MONDAY && elem == DayOfWeek.Monday)
                        {
                            isUpdate = false;
                            break;
                        }
                        else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_TUESDAY && elem == DayOfWeek.Tuesday)
                        {
                            isUpdate = false;
                            break;
                        }
                        else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_WEDNESDAY && elem == DayOfWeek.Wednesday)
                        {
                            isUpdate = false;
                            break;
                        }
                        else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_THURSDAY && elem == DayOfWeek.Thursday)
                        {
                            isUpdate = false;
                            break;
                        }
                        else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_FRIDAY && elem == DayOfWeek.Friday)
                        {
                            isUpdate = false;
                            break;
                        }
                        else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_SATURDAY && elem == DayOfWeek.Saturday)
                        {
                            isUpdate = false;
                            break;
                        }
                        else
                        {
                            isUpdate = true;
                        }
                    }
                    // The first label with no stored match decides that an update is needed, so
                    // later labels are not checked.
                    if (isUpdate == true)
                    {
                        break;
                    }
                }
            }
            if (isUpdate == true)
            {
                // The stored list is rebuilt from the checked labels in their list order, and a
                // label that matches none of the seven constants is dropped.
                _selectedGraphData.ExtractionDayOfWeekList.Clear();
                foreach (string item in list)
                {
                    if (item == EdgeApp.Common.Constant.GRAPH_WEEK_SUNDAY)
                    {
                        _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Sunday);
                    }
                    else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_MONDAY)
                    {
                        _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Monday);
                    }
                    else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_TUESDAY)
                    {
                        _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Tuesday);
                    }
                    else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_WEDNESDAY)
                    {
                        _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Wednesday);
                    }
                    else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_THURSDAY)
                    {
                        _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Thursday);
                    }
                    else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_FRIDAY)
                    {
                        _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Friday);
                    }
                    else if (item == EdgeApp.Common.Constant.GRAPH_WEEK_SATURDAY)
                    {
                        _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Saturday);
                    }
                }
                // The panel is reloaded only when the weekday set has changed.
                ReloadAllPanelData(_panelList[_selectedIndex], true);
            }
        }
        /// <summary>
        /// 「名前変更」ボタン押下時の処理
        /// </summary>
        private void changePanelNameButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The panel at _selectedIndex carries its PanelData in Tag, and that object holds the
            // name that is edited here.
            var index = _selectedIndex;
            var targetPanel = _panelList[index];
            var panelData = (PanelData)targetPanel.Tag;
            // The dialog is given a caption, an empty-name error message, the MAX_PANEL_NAME
            // length limit and the current name as its starting text.
            var dialog = new NameInputDialog();
            dialog.Text = Constant.GRAPH_EDIT_NAME;
            dialog.CaptionText = Constant.GRAPH_MSG_INPUT_PANEL_NAME;
            dialog.EmptyErrorMassage = Constant.GRAPH_MSG_EMPTY_PANELTITLE;
            dialog.MaxLength = MAX_PANEL_NAME;
            dialog.DefaultText = panelData.GraphName;
            // On OK, the first control named "panelTitle" in the panel gets the new text and the
            // data keeps the same name; indexing [0] throws if the lookup finds no such control.
            // On cancel, nothing changes.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                EdgeApp.Common.AppUtils.GetAllControls(targetPanel, "panelTitle")[0].Text = dialog.InputName;
                panelData.GraphName = dialog.InputName;
            }
        }
        private void InitInterval()
        {
            // The button that matches DisplayInterval is pressed with its DownChanged handler
            // detached, so barButtonItemInterval_DownChanged does not run while the interval is
            // only being shown.
            if (_selectedGraphData.DisplayInterval == PanelData.Interval.DAY)
            {
                intervalDayButton.DownChanged -= barButtonItemInterval_DownChanged;
                if (!intervalDayButton.Down)

                {
                    intervalDayButton.Down = true;
                }
                intervalDayButton.DownChanged += barButtonItemInterval_DownChanged;
            }

            else if (_selectedGraphData.DisplayInterval == PanelData.Interval.MONTH)
            {
                intervalMonthButton.DownChanged -= barButtonItemInterval_DownChanged;
                if (!intervalMonthButton.Down)

                {
                    intervalMonthButton.Down = true;
                }
                intervalMonthButton.DownChanged += barButtonItemInterval_DownChanged;
            }
            else if (_selectedGraphData.DisplayInterval == PanelData.Interval.YEAR)
            {
                intervalYearButton.DownChanged -= barButtonItemInterval_DownChanged;
                if (!intervalYearButton.Down)

                {
                    intervalYearButton.Down = true;
                }
                intervalYearButton.DownChanged += barButtonItemInterval_DownChanged;
            }
            else
            {
                // Any interval other than day, month or year presses the hour button.
                intervalHourButton.DownChanged -= barButtonItemInterval_DownChanged;
                if (!intervalHourButton.Down)

                {
                    intervalHourButton.Down = true;
                }
                intervalHourButton.DownChanged += barButtonItemInterval_DownChanged;
            }

            // All four date and hour handlers are detached before the editors are filled;
            // otherwise each EditValue assignment below would run its handler and could reload the
            // panel partway through setup.
            fromHourEdit.EditValueChanged -= barEditItemFromHour_EditValueChanged;
            toHourEdit.EditValueChanged -= barEditItemToHour_EditValueChanged;
            fromDateEdit.EditValueChanged -= barEditItemFrom_EditValueChanged;
            toDateEdit.EditValueChanged -= barEditItemTo_EditValueChanged;

            // InitPeriod must run before the editors are filled so they receive the truncated
            // dates and the matching format.
            InitPeriod(_selectedGraphData.DisplayInterval);
            fromDateEdit.EditValue = _selectedGraphData.FromDate1;
            toDateEdit.EditValue = _selectedGraphData.ToDate1;
            //時間を表示
            fromHourEdit.EditValue = string.Format("{0}:00", _selectedGraphData.FromDate1.Hour);
            toHourEdit.EditValue = string.Format("{0}:00", _selectedGraphData.ToDate1.Hour);

            // The handlers are attached again only after every editor holds its new value, so
            // later changes come from the user.
            fromHourEdit.EditValueChanged += barEditItemFromHour_EditValueChanged;
            toHourEdit.EditValueChanged += barEditItemToHour_EditValueChanged;
            fromDateEdit.EditValueChanged += barEditItemFrom_EditValueChanged;
            toDateEdit.EditValueChanged += barEditItemTo_EditValueChanged;

            // Row 0 of the period tree list holds period one, with the start in column 0 and the
            // end in column 1.
            periodTreeList.Nodes[0][0] = _selectedGraphData.FromDate1;
            periodTreeList.Nodes[0][1] = _selectedGraphData.ToDate1;
            // For date comparison, rows 1 and 2 receive periods two and three and the period
            // layout item is shown, so the tree list must have at least three nodes in that case;
            // otherwise the layout item is hidden and those rows are left as they were.
            if (_selectedGraphData.AxisY == PanelData.Axis.COMP_DATE)
            {
                periodTreeList.Nodes[1][0] = _selectedGraphData.FromDate2;
                periodTreeList.Nodes[1][1] = _selectedGraphData.ToDate2;
                periodTreeList.Nodes[2][0] = _selectedGraphData.FromDate3;
                periodTreeList.Nodes[2][1] = _selectedGraphData.ToDate3;
                periodLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                periodLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
  }
}

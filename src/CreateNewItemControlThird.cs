/*
 * Keeps up to three comparison periods of a graph in step with the From and To date editors of a
 * period grid, and sets the text of a graph-creation step. When a date cell changes or its popup
 * closes, the handler reads the focused row and snaps the date to the graph's display interval. It
 * then calls a clamp method that moves the opposite end so the period stays ordered and within the
 * span that interval allows. Finally it passes that row's pair to the view model and redraws the
 * grid. These methods share _peliodList, which is also the grid's data source, and they read
 * GraphData, which is copied from the parent form when the control is attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EdgeApp.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace EdgeApp
{
    public partial class CreateNewItemControlThird : DevExpress.XtraEditors.XtraUserControl
    {
        #region Event
        /// <summary>
        /// Handles a new start date for the focused period row: it snaps the date, clamps the end
        /// to it, notifies the view model and refreshes the grid.
        /// </summary>
        private void fromDateEdit_DateTimeChanged(object sender, EventArgs e)
        {
            // シート選択行のIndexを取得する
            var selectedIndex = this.gridViewPeriod.GetFocusedDataSourceRowIndex();

            // The cast assumes the sender is a DateEdit. The Closed handler forwards its own
            // sender here, so both paths read the editor's current value.
            var fromDate = (sender as DateEdit).DateTime;
            // 表示間隔
            if (GraphData.DisplayInterval == PanelData.Interval.DAY)
            {
                // The day interval drops the time so the start sits at midnight, e.g. 2021-03-05
                // 14:20 becomes 2021-03-05 00:00.
                this._peliodList[selectedIndex].from = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, 0, 0, 0);
                // The clamp must run after the snapped start is stored, because it compares the
                // stored start against the stored end.
                this.ChangeFromDateDay(selectedIndex);
            }
            else if (GraphData.DisplayInterval == PanelData.Interval.MONTH)
            {
                // The month interval moves the start to the first day of its month at midnight.
                this._peliodList[selectedIndex].from = new DateTime(fromDate.Year, fromDate.Month, 1, 0, 0, 0);
                this.ChangeFromDateMonth(selectedIndex);
            }
            else if (GraphData.DisplayInterval == PanelData.Interval.YEAR)
            {
                // The year interval moves the start to 1 January of its year.
                this._peliodList[selectedIndex].from = new DateTime(fromDate.Year, 1, 1, 0, 0, 0);
                this.ChangeFromDateYear(selectedIndex);
            }
            else
            {
                // Any other interval, hourly included, keeps the hour and clears minutes and
                // seconds.
                this._peliodList[selectedIndex].from = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, fromDate.Hour, 0, 0);
                this.ChangeFromDateHour(selectedIndex);
            }

            // Only the first three rows reach the view model, each through its own method. A row
            // index of 3 or more updates the list but nothing downstream.
            switch (selectedIndex)
            {
                case 0:
                    this._viewModel.ChangeDateFirst(this._peliodList[0].from, this._peliodList[0].to);
                    break;
                case 1:
                    this._viewModel.ChangeDateSecond(this._peliodList[1].from, this._peliodList[1].to);
                    break;
                case 2:
                    this._viewModel.ChangeDateThird(this._peliodList[2].from, this._peliodList[2].to);
                    break;
            }
            
            // Redraws the grid so it shows the end date the clamp may have changed.
            this.gridViewPeriod.RefreshData();
        }

        private void repositoryItemFromDateEdit_Closed(object sender, ClosedEventArgs e)
        {
            // Runs the same update when the start-date popup closes. The close arguments are
            // passed on as plain EventArgs, which the handler never reads.
            this.fromDateEdit_DateTimeChanged(sender, e);
        }

        /// <summary>
        /// Keeps the end between the start and 364 days after it. A reversed period is not
        /// collapsed: its end is pushed to the full 364 days past the start.
        /// </summary>
        private void ChangeFromDateDay(int selectedIndex)
        {
            // AddDays(364) would pass DateTime.MaxValue here and throw. In this range only a
            // reversed period is fixed, by moving the end to midnight of the last representable
            // day.
            if (this._peliodList[selectedIndex].from > DateTime.MaxValue.AddDays(-364))
            {
                if (this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].to = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, 0, 0, 0);
                }
            }
            else
            {
                // Example: start 2021-01-01 and end 2022-06-01 give an end of 2021-12-31, because
                // 2021-01-01 plus 364 days is 2021-12-31.
                if (this._peliodList[selectedIndex].to > this._peliodList[selectedIndex].from.AddDays(364)
                        || this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].to = this._peliodList[selectedIndex].from.AddDays(364);
                }
            }
        }

        /// <summary>
        /// Month counterpart of ChangeFromDateDay. An end more than MAX_PERIOD_MONTH months after
        /// the start, or before it, is set to exactly that many months later. Near the top of the
        /// range only a reversed end is moved, to the first of the last month.
        /// </summary>
        private void ChangeFromDateMonth(int selectedIndex)
        {
            // The overflow guard keeps AddMonths(MAX_PERIOD_MONTH) below from passing
            // DateTime.MaxValue.
            if (this._peliodList[selectedIndex].from > DateTime.MaxValue.AddMonths(-MAX_PERIOD_MONTH))
            {
                if (this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].to = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, 1, 0, 0, 0);
                }
            }
            else
            {
                if (this._peliodList[selectedIndex].to > this._peliodList[selectedIndex].from.AddMonths(MAX_PERIOD_MONTH)
                        || this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].to = this._peliodList[selectedIndex].from.AddMonths(MAX_PERIOD_MONTH);
                }
            }
        }

        /// <summary>
        /// Year counterpart: the end is kept within 9 years of the start. Example: start 2015-01-01
        /// and end 2030-01-01 give an end of 2024-01-01.
        /// </summary>
        private void ChangeFromDateYear(int selectedIndex)
        {
            // Guards against AddYears(9) passing DateTime.MaxValue. A reversed end becomes 1
            // January of the last year.
            if (this._peliodList[selectedIndex].from > DateTime.MaxValue.AddYears(-9))
            {
                if (this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].to = new DateTime(DateTime.MaxValue.Year, 1, 1, 0, 0, 0);
                }
            }
            else
            {
                if (this._peliodList[selectedIndex].to > this._peliodList[selectedIndex].from.AddYears(9)
                        || this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].to = this._peliodList[selectedIndex].from.AddYears(9);
                }
            }
        }

        /// <summary>
        /// Hourly clamp whose span depends on the graph type. Box plots allow
        /// MaxNumGraphBoxPlotDateComp minus one days; other graphs allow 6 days.
        /// </summary>
        private void ChangeFromDateHour(int selectedIndex)
        {
            if (GraphData.Graph == PanelData.GraphType.BOX)
            {
                // With a setting of 7, the span is 6 days, so the guard starts 6 days before
                // DateTime.MaxValue.
                if (this._peliodList[selectedIndex].from > DateTime.MaxValue.AddDays(-(SystemSettings.Instance.MaxNumGraphBoxPlotDateComp - 1)))
                {
                    if (this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                    {
                        this._peliodList[selectedIndex].to = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, DateTime.MaxValue.Hour, 0, 0);
                    }
                }
                else
                {
                    if (this._peliodList[selectedIndex].to > this._peliodList[selectedIndex].from.AddDays(SystemSettings.Instance.MaxNumGraphBoxPlotDateComp - 1)
                            || this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                    {
                        // The end becomes the start plus the allowed days and keeps the start's
                        // hour, because this branch does not restore the end's hour.
                        this._peliodList[selectedIndex].to = this._peliodList[selectedIndex].from.AddDays(SystemSettings.Instance.MaxNumGraphBoxPlotDateComp - 1);
                    }
                }
            }
            else
            {
                // 分、時、日は期間変更１週間fromToとも同一日と仮定
                var toTimeHour = this._peliodList[selectedIndex].to.Hour;
                // Guards against AddDays(6) passing DateTime.MaxValue. A reversed end then becomes
                // the last representable day at its last hour, before its own hour is reapplied
                // below.
                if (this._peliodList[selectedIndex].from > DateTime.MaxValue.AddDays(-6))
                {
                    if (this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                    {
                        this._peliodList[selectedIndex].to = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, DateTime.MaxValue.Hour, 0, 0);
                    }
                }
                else
                {
                    if(this._peliodList[selectedIndex].to > this._peliodList[selectedIndex].from.AddDays(6)
                            || this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                    {
                        this._peliodList[selectedIndex].to = this._peliodList[selectedIndex].from.AddDays(6);
                    }
                }
                // Restores the end's hour, which was captured before clamping. Example: start
                // 2021-03-01 08:00 and end 2021-03-20 17:00 clamp to 2021-03-07 08:00, then become
                // 2021-03-07 17:00.
                this._peliodList[selectedIndex].to = new DateTime(this._peliodList[selectedIndex].to.Year, this._peliodList[selectedIndex].to.Month, this._peliodList[selectedIndex].to.Day, toTimeHour, 0, 0);
            }
        }

        /// <summary>
        /// Mirror of the start-date handler: it snaps the new end date, clamps the start to it,
        /// notifies the view model and refreshes the grid.
        /// </summary>
        private void toDateEdit_DateTimeChanged(object sender, EventArgs e)
        {
            // シート選択行のIndexを取得する
            var selectedIndex = this.gridViewPeriod.GetFocusedDataSourceRowIndex();

            // Reads the editor value the same way as the start handler, so the Closed path works
            // here too.
            var toDate = (sender as DateEdit).DateTime;
            // 表示間隔
            if (GraphData.DisplayInterval == PanelData.Interval.DAY)
            {
                this._peliodList[selectedIndex].to = new DateTime(toDate.Year, toDate.Month, toDate.Day, 0, 0, 0);
                // The clamp moves the start, not the end, so the date the user just picked is
                // kept.
                this.ChangeToDateDay(selectedIndex);
            }
            else if (GraphData.DisplayInterval == PanelData.Interval.MONTH)
            {
                this._peliodList[selectedIndex].to = new DateTime(toDate.Year, toDate.Month, 1, 0, 0, 0);
                this.ChangeToDateMonth(selectedIndex);
            }
            else if (GraphData.DisplayInterval == PanelData.Interval.YEAR)
            {
                this._peliodList[selectedIndex].to = new DateTime(toDate.Year, 1, 1, 0, 0, 0);
                this.ChangeToDateYear(selectedIndex);
            }
            else
            {
                // Non-day, non-month, non-year intervals keep the hour and clear minutes and
                // seconds.
                this._peliodList[selectedIndex].to = new DateTime(toDate.Year, toDate.Month, toDate.Day, toDate.Hour, 0, 0);
                this.ChangeToDateHour(selectedIndex);
            }

            // Same row-to-view-model dispatch as the start handler. Rows past the third are not
            // forwarded.
            switch (selectedIndex)
            {
                case 0:
                    this._viewModel.ChangeDateFirst(this._peliodList[0].from, this._peliodList[0].to);
                    break;
                case 1:
                    this._viewModel.ChangeDateSecond(this._peliodList[1].from, this._peliodList[1].to);
                    break;
                case 2:
                    this._viewModel.ChangeDateThird(this._peliodList[2].from, this._peliodList[2].to);
                    break;
            }
            
            this.gridViewPeriod.RefreshData();
        }
        
        private void repositoryItemToDateEdit_Closed(object sender, ClosedEventArgs e)
        {
            // Reapplies the end-date update when its popup closes.
            this.toDateEdit_DateTimeChanged(sender, e);
        }

        /// <summary>
        /// Keeps the start between 364 days before the end and the end. Example: end 2021-12-31 and
        /// start 2020-06-01 give a start of 2021-01-01.
        /// </summary>
        private void ChangeToDateDay(int selectedIndex)
        {
            // Subtracting 364 days would fall below DateTime.MinValue and throw. In this range
            // only a reversed start is moved, to midnight of the first representable day.
            if (this._peliodList[selectedIndex].to < DateTime.MinValue.AddDays(364))
            {
                if (this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].from = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, 0, 0, 0);
                }
            }
            else
            {
                if (this._peliodList[selectedIndex].from < this._peliodList[selectedIndex].to.AddDays(-364)
                        || this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].from = this._peliodList[selectedIndex].to.AddDays(-364);
                }
            }
        }

        /// <summary>
        /// Month-interval clamp: the start is kept within MAX_PERIOD_MONTH months before the end.
        /// </summary>
        private void ChangeToDateMonth(int selectedIndex)
        {
            // Guards AddMonths(-MAX_PERIOD_MONTH) below from falling under DateTime.MinValue. Only
            // a reversed start is moved, to the first of the earliest month.
            if (this._peliodList[selectedIndex].to < DateTime.MinValue.AddMonths(MAX_PERIOD_MONTH))
            {
                if (this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].from = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 1, 0, 0, 0);
                }
            }
            else
            {
                // A start that is too early or after the end is set to exactly MAX_PERIOD_MONTH
                // months before the end.
                if (this._peliodList[selectedIndex].from < this._peliodList[selectedIndex].to.AddMonths(-MAX_PERIOD_MONTH)
                        || this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].from = this._peliodList[selectedIndex].to.AddMonths(-MAX_PERIOD_MONTH);
                }
            }
        }

        /// <summary>
        /// Year counterpart: the start is kept within 9 years before the end. Example: end
        /// 2030-01-01 and start 2015-01-01 give a start of 2021-01-01.
        /// </summary>
        private void ChangeToDateYear(int selectedIndex)
        {
            if (this._peliodList[selectedIndex].to < DateTime.MinValue.AddYears(9))
            {
                if (this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].from = new DateTime(DateTime.MinValue.Year, 1, 1, 0, 0, 0);
                }
            }
            else
            {
                if (this._peliodList[selectedIndex].from < this._peliodList[selectedIndex].to.AddYears(-9)
                        || this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                {
                    this._peliodList[selectedIndex].from = this._peliodList[selectedIndex].to.AddYears(-9);
                }
            }
        }

        /// <summary>
        /// Hourly clamp for the start, using the same box-plot and 6-day spans as
        /// ChangeFromDateHour.
        /// </summary>
        private void ChangeToDateHour(int selectedIndex)
        {
            if (GraphData.Graph == PanelData.GraphType.BOX)
            {
                if (this._peliodList[selectedIndex].to < DateTime.MinValue.AddDays(SystemSettings.Instance.MaxNumGraphBoxPlotDateComp - 1))
                {
                    if (this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                    {
                        this._peliodList[selectedIndex].from = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                    }
                }
                else
                {
                    if (this._peliodList[selectedIndex].from < this._peliodList[selectedIndex].to.AddDays(-(SystemSettings.Instance.MaxNumGraphBoxPlotDateComp - 1))
                            || this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                    {
                        // The box branch leaves the start at the end's hour, because no hour is
                        // restored here.
                        this._peliodList[selectedIndex].from = this._peliodList[selectedIndex].to.AddDays(-(SystemSettings.Instance.MaxNumGraphBoxPlotDateComp - 1));
                    }
                }
            }
            else
            {
                // 分、時、日は期間変更１週間fromToとも同一日と仮定
                var fromTimeHour = this._peliodList[selectedIndex].from.Hour;
                // Guards AddDays(-6) from falling under DateTime.MinValue. Only a reversed start
                // is moved.
                if (this._peliodList[selectedIndex].to < DateTime.MinValue.AddDays(6))
                {
                    if (this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                    {
                        this._peliodList[selectedIndex].from = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, 0, 0);
                    }
                }
                else
                {
                    if (this._peliodList[selectedIndex].from < this._peliodList[selectedIndex].to.AddDays(-6)
                            || this._peliodList[selectedIndex].from > this._peliodList[selectedIndex].to)
                    {
                        this._peliodList[selectedIndex].from = this._peliodList[selectedIndex].to.AddDays(-6);
                    }
                }
                // Puts back the start's hour, so only the day of the start changes. Example: end
                // 2021-03-20 17:00 and start 2021-03-01 08:00 give 2021-03-14 08:00.
                this._peliodList[selectedIndex].from = new DateTime(this._peliodList[selectedIndex].from.Year, this._peliodList[selectedIndex].from.Month, this._peliodList[selectedIndex].from.Day, fromTimeHour, 0, 0);
            }
        }

        /// <summary>
        /// Sets fonts, captions and combo items from Constant. Each header font keeps its current
        /// size and style and only takes the shared font name.
        /// </summary>
        private void InitializeText()
        {
            this.headerFirstLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, this.headerFirstLabel.Appearance.Font.Size, this.headerFirstLabel.Appearance.Font.Style);
            this.headerSecondLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, this.headerSecondLabel.Appearance.Font.Size, this.headerSecondLabel.Appearance.Font.Style);
            this.headerThirdLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, this.headerThirdLabel.Appearance.Font.Size, this.headerThirdLabel.Appearance.Font.Style);
            this.headerFirstLabel.Text = Constant.GRAPH_CREATE_TITLE_SELECTION_METHOD;
            this.headerSecondLabel.Text = Constant.GRAPH_CREATE_TITLE_SELECTION_VIEWPOINT;
            this.headerThirdLabel.Text = Constant.GRAPH_CREATE_TITLE_SELECTION_ITEM;
            this.captionLabel.Text = Constant.GRAPH_CREATE_LABEL_SELECTION_ITEM;
            this.groupControlPoint.Text = Constant.GRAPH_CREATE_LABEL_ITEM_POINT;
            this.groupControlRange.Text = Constant.GRAPH_CREATE_LABEL_RANGE;
            this.groupControlTarget.Text = Constant.GRAPH_CREATE_LABEL_TARGET;
            this.simpleLabelItemMethod.Text = Constant.GRAPH_CREATE_LABEL_ANALYSIS_METHOD;
            this.dragLabel.Text = Constant.GRAPH_CREATE_LABEL_DRAG;
            this.intervalLabel.Text = Constant.GRAPH_CREATE_LABEL_INTERVAL;
            this.periodLabel.Text = Constant.GRAPH_CREATE_LABEL_PERIOD;
            this.periodNumberLabelControl.Text = Constant.GRAPH_CREATE_LABEL_PERIOD_NUMBER;
            // The edit value is set before the items are added, and it equals the first of the two
            // items added next.
            this.measurePointComboBox.EditValue = Constant.GRAPH_CREATE_ITEM_ALL_POINT;
            this.measurePointComboBox.Properties.Items.AddRange(new object[] {
            Constant.GRAPH_CREATE_ITEM_ALL_POINT,
            Constant.GRAPH_CREATE_ITEM_MODEL});
            this.nameColumn.Caption = Constant.GRAPH_CREATE_ITEM_POINT;
            
            // Replaces the first four entries in place, so the combo must already hold at least
            // four items. The order shown to the user is hour, day, month, year.
            this.intervalComboBox.Properties.Items[0] = Constant.GRAPH_CREATE_ITEM_HOUR;
            this.intervalComboBox.Properties.Items[1] = Constant.GRAPH_CREATE_ITEM_DAY;
            this.intervalComboBox.Properties.Items[2] = Constant.GRAPH_CREATE_ITEM_MONTH;
            this.intervalComboBox.Properties.Items[3] = Constant.GRAPH_CREATE_ITEM_YEAR;
            this.gridColumnFrom.Caption = Constant.GRAPH_CREATE_LABEL_FROM1;
            this.gridColumnTo.Caption = Constant.GRAPH_CREATE_LABEL_TO1;
            this.backButton.Text = Constant.GRAPH_CREATE_BUTTON_BACK;
            this.okButton.Text = Constant.GRAPH_CREATE_BUTTON_OK;
            this.cancelButton.Text = Constant.GRAPH_CREATE_BUTTON_CANCEL;
            this.graphTypeChangeButtonItem.Caption = Constant.GRAPH_CREATE_MENU_TYPE;
            this.deleteButtonItem.Caption = Constant.GRAPH_CREATE_MENU_DELETE;
            this.graphTypeChangeSubButtonItem.Caption = Constant.GRAPH_CREATE_MENU_TYPE;
            this.deleteSubButtonItem.Caption = Constant.GRAPH_CREATE_MENU_DELETE;
            this.scatterXLabel.Text = Constant.GRAPH_CREATE_LABEL_AXIS_X;
            this.scatterYLabel.Text = Constant.GRAPH_CREATE_LABEL_AXIS_Y;
        }

        /// <summary>
        /// Binds the shared period list to the grid and fits the grid's height to its rows.
        /// </summary>
        private void gridControlPeriod_Load(object sender, EventArgs e)
        {
            this.gridControlPeriod.DataSource = this._peliodList;
            this.gridViewPeriod.BestFitColumns();
            
            // Measuring against an unbounded rectangle gives the height the view needs for its
            // content, so the control is sized to that instead of its designed height.
            var height = this.gridViewPeriod.GetViewInfo().CalcRealViewHeight(new Rectangle(0, 0, Int32.MaxValue, Int32.MaxValue), true);
            this.gridControlPeriod.Height = height;
        }
        
        /// <summary>
        /// Copies GraphData from the parent form once the control is attached. The date handlers
        /// read it, so they depend on this having run.
        /// </summary>
        private void CreateNewItemControlThird_ParentChanged(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                // The cast throws if the parent form is not a CreateNewItemForm.
                this.GraphData = ((CreateNewItemForm)this.ParentForm).GraphData;
            }
        }
        private void measurePointTreeList_CalcNodeDragImageIndex(object sender, DevExpress.XtraTreeList.CalcNodeDragImageIndexEventArgs e)
        {
            // An image index of -1 shows no drag image while a tree node is dragged.
            e.ImageIndex = -1;
        }
        #endregion

        /// <summary>
        /// Stops the grid's own mouse handling for the middle button.
        /// </summary>
        private void gridViewPeriod_MouseDown(object sender, MouseEventArgs e)
        {
            // マウス中ボタンを押下した場合、選択を奪わない
            if (e.Button == MouseButtons.Middle)
            {
                ((DevExpress.Utils.DXMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// Standard dispose: the components container is released only on an explicit dispose,
        /// before the base class runs its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

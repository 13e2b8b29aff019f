/*
 * Sets up the data grids shown beside the graph panels and handles each panel's header buttons.
 * The SettingGridColumn methods each handle one graph type (rank, time series by point or by date,
 * scatter, histogram, Pareto) and receive the grid, its view and the panel's PanelData. They match
 * columns by FieldName or position, then set captions from point names and units and choose which
 * columns are visible. Wherever a date column appears, they attach a RepositoryItemDateEdit whose
 * mask follows PanelData.DisplayInterval. The close and menu buttons are built here and wired to
 * closeClick and menuButtonClick, which act on the shared panel list, its parallel lists and the
 * selection state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using EdgeApp.Common;
using EdgeApp.Models;
using EdgeApp.Properties;

namespace EdgeApp
{
    public partial class Graph : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Works by column position, so the view must have at least three columns. For the ITEM
        /// axis, column 0 holds names and column 2 is hidden. Otherwise column 0 is a date column
        /// and column 1 is captioned from the first point, for example name "Flow" with unit "L"
        /// gives "Flow[L]". This needs PointList to have at least one entry.
        /// </summary>
        private void SettingGridColumnRank(GridControl grid, PanelData data, DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            if (data.AxisX == PanelData.Axis.ITEM)
            {
                view.Columns[0].Caption = Constant.GRAPH_DATA_COLUMN_NAME;
                view.Columns[2].Visible = false;
            }
            else
            {
                view.Columns[0].Caption = Constant.GRAPH_DATA_COLUMN_DATETIME;
                view.Columns[1].Caption = string.Format("{0}", data.PointList[0].Name);
                if (data.PointList[0].Unit != null)
                {
                    view.Columns[1].Caption += string.Format("[{0}]", data.PointList[0].Unit);
                }

                // 採用開始日時 に日付編集セルをセット
                RepositoryItemDateEdit repositoryItemDateEdit = new RepositoryItemDateEdit();
                // The mask picks the date format from the interval: DAY uses "d" (short date),
                // MONTH and YEAR use the class constants, and any other interval uses "g" (short
                // date plus short time).
                repositoryItemDateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
                if(data.DisplayInterval == PanelData.Interval.DAY)
                {
                    repositoryItemDateEdit.Mask.EditMask = "d";
                }
                else if (data.DisplayInterval == PanelData.Interval.MONTH)
                {
                    repositoryItemDateEdit.Mask.EditMask = DATETIME_FORMAT_MONTH;
                }
                else if (data.DisplayInterval == PanelData.Interval.YEAR)
                {
                    repositoryItemDateEdit.Mask.EditMask = DATETIME_FORMAT_YEAR;
                }
                else
                {
                    repositoryItemDateEdit.Mask.EditMask = "g";
                }

                // Without this flag the mask would apply only while editing, and cells would show
                // the default date format.
                repositoryItemDateEdit.Mask.UseMaskAsDisplayFormat = true;
                // Registering the item with the grid's RepositoryItems collection puts it under
                // the grid's ownership before the column uses it.
                grid.RepositoryItems.Add(repositoryItemDateEdit);
                view.Columns[0].ColumnEdit = repositoryItemDateEdit;

                // Column 2 is hidden on both axis branches.
                view.Columns[2].Visible = false;
            }
        }

        /// <summary>
        /// Matches columns by FieldName. "date_time" becomes the date column, "DateTimeString" is
        /// hidden, and any other column is matched to a point by IdString, or by "Power " plus
        /// IdString. A column that matches nothing keeps the caption and visibility it already had.
        /// </summary>
        private void SettingGridColumnTimeSeriesPoint(GridControl grid, PanelData data, DevExpress.XtraGrid.Views.Grid.GridView view)
        {

            DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit;
            foreach (GridColumn col in view.Columns)
            {
                // Writes each column's name, caption, editor name and field name to the console
                // while the columns are processed.
                Console.WriteLine(string.Format("Name={0}:Caption={1}:ColumnEditName={2}:FieldName={3}", col.Name, col.Caption, col.ColumnEditName, col.FieldName));
                if (col.FieldName == "date_time")
                {
                    col.Caption = Constant.GRAPH_DATA_COLUMN_DATETIME;

                    // 採用開始日時 に日付編集セルをセット
                    repositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
                    repositoryItemDateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
                    if (data.DisplayInterval == PanelData.Interval.DAY)
                    {
                        repositoryItemDateEdit.Mask.EditMask = "d";
                    }
                    else if (data.DisplayInterval == PanelData.Interval.MONTH)
                    {
                        repositoryItemDateEdit.Mask.EditMask = DATETIME_FORMAT_MONTH;
                    }
                    else if (data.DisplayInterval == PanelData.Interval.YEAR)
                    {
                        repositoryItemDateEdit.Mask.EditMask = DATETIME_FORMAT_YEAR;
                    }
                    else
                    {
                        repositoryItemDateEdit.Mask.EditMask = "g";
                    }

                    repositoryItemDateEdit.Mask.UseMaskAsDisplayFormat = true;
                    grid.RepositoryItems.Add(repositoryItemDateEdit);
                    col.ColumnEdit = repositoryItemDateEdit;
                }
                else if(col.FieldName == "DateTimeString")
                {
                    col.Visible = false;
                }
                else
                {
                    // The two lookups differ only in the prefix. For a point with IdString "12",
                    // column "12" matches points, while column "Power 12" (with a space) matches
                    // points1.
                    PanelData.PointData[] points = data.PointList.Where(p => { return p.IdString == col.FieldName; }).ToArray();
                    PanelData.PointData[] points1 = data.PointList.Where(p => { return string.Format("Power {0}", p.IdString) == col.FieldName; }).ToArray();
                    if (points.Length != 0)
                    {
                        col.Caption = string.Format("{0}", points[0].Name);
                        if (points[0].Unit != null)
                        {
                            col.Caption += string.Format("[{0}]", points[0].Unit);
                        }

                        // On a direct IdString match, a power-tag point's column is always hidden.
                        // Other columns follow the point's Check flag.
                        if (points[0].Type == PointTableData.PointType.POINT_TYPE_POWER_TAG)
                        {
                            col.Visible = false;
                        }
                        else
                        {
                            col.Visible = points[0].Check;
                        }
                    }
                    else if (points1.Length != 0)
                    {
                        col.Caption = string.Format("{0}", points1[0].Name);
                        if (points1[0].Unit != null)
                        {
                            col.Caption += string.Format("[{0}]", points1[0].Unit);
                        }
                        // A "Power ..." column's visibility follows Check, whatever the point's
                        // type.
                        col.Visible = points1[0].Check;
                    }
                }

                // Runs after the branches above, so a Boolean-typed column ends up hidden even if
                // a point's Check flag made it visible.
                if (col.ColumnType == System.Type.GetType("System.Boolean"))
                {
                    col.Visible = false;
                }
            }
        }

        /// <summary>
        /// The counters hold the next expected suffix for each column family: DateTimeN, plain
        /// numbers "N", CumulationN and PowerN. Each counter moves on only when its column is
        /// matched, so the view must list each family in ascending order. For example, "DateTime1"
        /// matches while trendCount is 1, and after that only "DateTime2" can match.
        /// </summary>
        private void SettingGridColumnTimeSeriesDate(GridControl grid, PanelData data, DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            int trendCount = 1;
            int count = 1;
            int cumlationCount = 1;
            int powerCount = 1;
            foreach (GridColumn col in view.Columns)
            {

                // The plain "DateTime" column is always hidden. Its caption names the elapsed
                // unit: days, months or years for those intervals, otherwise hours when the system
                // cycle is 60 and minutes for any other cycle.
                if (col.FieldName == "DateTime")
                {
                    col.Visible = false;

                    if (data.DisplayInterval == PanelData.Interval.DAY)
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_DAYS_ELAPSED;
                    }
                    else if (data.DisplayInterval == PanelData.Interval.MONTH)
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_MONTHS_ELAPSED;
                    }
                    else if (data.DisplayInterval == PanelData.Interval.YEAR)
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_YEARS_ELAPSED;
                    }
                    else if (SystemSettings.Instance.GetCycle == 60)
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_TIME_ELAPSED_HOUR;
                    }
                    else
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_TIME_ELAPSED_MINUTES;
                    }
                }
                else if (col.FieldName == string.Format("DateTime{0}", trendCount))
                {
                    // 採用開始日時 に日付編集セルをセット
                    col.Caption = Constant.GRAPH_DATA_COLUMN_DATETIME;
                    RepositoryItemDateEdit repositoryItemDateEdit = new RepositoryItemDateEdit();
                    repositoryItemDateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
                    if (data.DisplayInterval == PanelData.Interval.DAY)
                    {
                        repositoryItemDateEdit.Mask.EditMask = "d";
                    }
                    else if (data.DisplayInterval == PanelData.Interval.MONTH)
                    {
                        repositoryItemDateEdit.Mask.EditMask = DATETIME_FORMAT_MONTH;
                    }
                    else if (data.DisplayInterval == PanelData.Interval.YEAR)
                    {
                        repositoryItemDateEdit.Mask.EditMask = DATETIME_FORMAT_YEAR;
                    }
                    else
                    {
                        repositoryItemDateEdit.Mask.EditMask = "g";
                    }

                    repositoryItemDateEdit.Mask.UseMaskAsDisplayFormat = true;
                    grid.RepositoryItems.Add(repositoryItemDateEdit);
                    col.ColumnEdit = repositoryItemDateEdit;
                    // Trend sets 1 to 3 are shown only when PanelData reports data for that date.
                    // A DateTimeN column with N above 3 keeps its default visibility.
                    if (col.FieldName == "DateTime1")
                    {
                        col.Visible = data.ExistDate1;
                    }
                    else if (col.FieldName == "DateTime2")
                    {
                        col.Visible = data.ExistDate2;
                    }
                    else if (col.FieldName == "DateTime3")
                    {
                        col.Visible = data.ExistDate3;
                    }
                    trendCount++;
                }
                else
                {
                    // These predicates ignore p and compare only the current counter with the
                    // FieldName. Each array therefore holds either every point or none, and
                    // element [0] is always the first entry of PointList. If PointList is empty,
                    // no branch runs and the column is left unchanged.
                    PanelData.PointData[] points = data.PointList.Where(p => { return count.ToString() == col.FieldName; }).ToArray();
                    PanelData.PointData[] points1 = data.PointList.Where(p => { return string.Format("Cumulation{0}", cumlationCount.ToString()) == col.FieldName; }).ToArray();
                    PanelData.PointData[] points2 = data.PointList.Where(p => { return string.Format("Power{0}", powerCount.ToString()) == col.FieldName; }).ToArray();
                    if (points.Length != 0)
                    {
                        col.Caption = string.Format("{0}", points[0].Name);
                        if (points[0].Unit != null)
                        {
                            col.Caption += string.Format("[{0}]", points[0].Unit);
                        }
                        // The count advances only here, so the next value column must be named
                        // with the following number.
                        count++;

                        // 表示は電力グループ、保存用データはトレンドグループに格納されている。
                        if (points[0].Type == PointTableData.PointType.POINT_TYPE_POWER_TAG)
                        {
                            // Power-tag data is hidden in the numbered and Cumulation columns and
                            // shown only through the PowerN columns handled below.
                            col.Visible = false;
                        }
                        else if (col.FieldName == "1")
                        {
                            col.Visible = data.ExistDate1;
                        }
                        else if (col.FieldName == "2")
                        {
                            col.Visible = data.ExistDate2;
                        }
                        else if (col.FieldName == "3")
                        {
                            col.Visible = data.ExistDate3;
                        }
                    }
                    else if (points1.Length != 0)
                    {
                        // Unlike the other captions, this one uses a fixed constant instead of the
                        // point name, and puts a space before the bracketed unit.
                        col.Caption = string.Format("{0}", Constant.GRAPH_DATA_COLUMN_CUMULATIVE_VALUE);
                        if (points1[0].Unit != null)
                        {
                            col.Caption += string.Format(" [{0}]", points1[0].Unit);
                        }
                        cumlationCount++;
                        // 表示は電力グループ、保存用データはトレンドグループに格納されている。
                        if (points1[0].Type == PointTableData.PointType.POINT_TYPE_POWER_TAG)
                        {
                            col.Visible = false;
                        }
                        else if (col.FieldName == "Cumulation1")
                        {
                            col.Visible = data.ExistDate1;
                        }
                        else if (col.FieldName == "Cumulation2")
                        {
                            col.Visible = data.ExistDate2;
                        }
                        else if (col.FieldName == "Cumulation3")
                        {
                            col.Visible = data.ExistDate3;
                        }
                    }
                    else if (points2.Length != 0)
                    {
                        col.Caption = string.Format("{0}", points2[0].Name);
                        if (points2[0].Unit != null)
                        {
                            col.Caption += string.Format("[{0}]", points2[0].Unit);
                        }
                        powerCount++;

                        // This is the reverse of the branches above: PowerN columns are shown only
                        // for power-tag data, and then only when the matching ExistDate flag is
                        // set. For any other point type they are hidden.
                        if (points2[0].Type == PointTableData.PointType.POINT_TYPE_POWER_TAG)
                        {
                            if (col.FieldName == "Power1")
                            {
                                col.Visible = data.ExistDate1;
                            }
                            else if (col.FieldName == "Power2")
                            {
                                col.Visible = data.ExistDate2;
                            }
                            else if (col.FieldName == "Power3")
                            {
                                col.Visible = data.ExistDate3;
                            }
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                }
                // As in the point-based method, Boolean columns are hidden last, which overrides
                // any visibility set above.
                if (col.ColumnType == System.Type.GetType("System.Boolean"))
                {
                    col.Visible = false;
                }
            }
        }

        /// <summary>
        /// Only the "date_time" column gets a date editor. Other columns take the caption of the
        /// point whose IdString equals their FieldName. Visibility is never changed here, so every
        /// column keeps its default state.
        /// </summary>
        private void SettingGridColumnScatter(GridControl grid, PanelData data, DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            // 散布図
            foreach (GridColumn col in view.Columns)
            {
                if (col.FieldName == "date_time")
                {
                    col.Caption = Constant.GRAPH_DATA_COLUMN_DATETIME;
                    // 採用開始日時 に日付編集セルをセット
                    RepositoryItemDateEdit repositoryItemDateEdit = new RepositoryItemDateEdit();
                    repositoryItemDateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
                    if (data.DisplayInterval == PanelData.Interval.DAY)
                    {
                        repositoryItemDateEdit.Mask.EditMask = "d";
                    }
                    else if (data.DisplayInterval == PanelData.Interval.MONTH)
                    {
                        repositoryItemDateEdit.Mask.EditMask = DATETIME_FORMAT_MONTH;
                    }
                    else if (data.DisplayInterval == PanelData.Interval.YEAR)
                    {
                        repositoryItemDateEdit.Mask.EditMask = DATETIME_FORMAT_YEAR;
                    }
                    else
                    {
                        repositoryItemDateEdit.Mask.EditMask = "g";
                    }

                    repositoryItemDateEdit.Mask.UseMaskAsDisplayFormat = true;
                    grid.RepositoryItems.Add(repositoryItemDateEdit);
                    col.ColumnEdit = repositoryItemDateEdit;
                }
                else
                {
                    PanelData.PointData[] points = data.PointList.Where(p => { return p.IdString == col.FieldName; }).ToArray();
                    if (points.Length != 0)
                    {
                        col.Caption = string.Format("{0}", points[0].Name);
                        if (points[0].Unit != null)
                        {
                            col.Caption += string.Format("[{0}]", points[0].Unit);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The "DateTime" column here holds the histogram classes and is captioned accordingly. A
        /// column whose FieldName equals a point's Name gets the score caption. Matching is by Name
        /// here, not by IdString.
        /// </summary>
        private void SettingGridColumnHistogram(GridControl grid, PanelData data, DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            foreach (GridColumn col in view.Columns)
            {
                if (col.FieldName == "DateTime")
                {
                    col.Caption = Constant.GRAPH_DATA_COLUMN_CLASS;
                }
                else
                {
                    PanelData.PointData[] points = data.PointList.Where(p => { return p.Name == col.FieldName; }).ToArray();
                    if (points.Length != 0)
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_SCORE;
                    }
                }
            }
        }

        /// <summary>
        /// Same column layout on both axes. Name, Amount and Ratio get captions. The hidden helper
        /// column is Id for the ITEM axis and DateTimeString for the TIME axis. For any other axis
        /// value no column is changed.
        /// </summary>
        private void SettingGridColumnPareto(GridControl grid, PanelData data, DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            if (data.AxisX.Equals(PanelData.Axis.ITEM))
            {
                foreach (GridColumn col in view.Columns)
                {
                    if (col.FieldName == "Name")
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_NAME;
                    }
                    else if (col.FieldName == "Amount")
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_VALUE;
                    }
                    else if (col.FieldName == "Ratio")
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_RATIO;
                        // Format "n1" shows the ratio with one decimal place and group separators,
                        // so 12.345 is shown as "12.3".
                        col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        col.DisplayFormat.FormatString = "n1";
                    }
                    else if (col.FieldName == "Id")
                    {
                        col.Visible = false;
                    }
                }
            }
            else if (data.AxisX.Equals(PanelData.Axis.TIME))
            {
                foreach (GridColumn col in view.Columns)
                {
                    // On the time axis the Name column holds dates, so it gets the same
                    // interval-dependent date editor as the other graph types.
                    if (col.FieldName == "Name")
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_DATETIME;
                        RepositoryItemDateEdit repositoryItemDateEdit = new RepositoryItemDateEdit();
                        repositoryItemDateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
                        if (data.DisplayInterval == PanelData.Interval.DAY)
                        {
                            repositoryItemDateEdit.Mask.EditMask = "d";
                        }
                        else if (data.DisplayInterval == PanelData.Interval.MONTH)
                        {
                            repositoryItemDateEdit.Mask.EditMask = DATETIME_FORMAT_MONTH;
                        }
                        else if (data.DisplayInterval == PanelData.Interval.YEAR)
                        {
                            repositoryItemDateEdit.Mask.EditMask = DATETIME_FORMAT_YEAR;
                        }
                        else
                        {
                            repositoryItemDateEdit.Mask.EditMask = "g";
                        }

                        repositoryItemDateEdit.Mask.UseMaskAsDisplayFormat = true;
                        grid.RepositoryItems.Add(repositoryItemDateEdit);
                        col.ColumnEdit = repositoryItemDateEdit;
                    }
                    else if (col.FieldName == "Amount")
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_VALUE;
                    }
                    else if (col.FieldName == "Ratio")
                    {
                        col.Caption = Constant.GRAPH_DATA_COLUMN_RATIO;
                        col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        col.DisplayFormat.FormatString = "n1";
                    }
                    else if (col.FieldName == "DateTimeString")
                    {
                        col.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only Box graphs are affected. For the "outlier" column, the stored List&lt;double&gt; is
        /// shown as comma-separated text, so [1.5, 20] displays as "1.5,20".
        /// </summary>
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            ColumnView view = sender as ColumnView;
            // The PanelData is found through the grid's third ancestor, which must be a
            // PanelControl whose Tag holds the panel's PanelData. Any other control hierarchy
            // makes these casts throw.
            PanelData panelData = (PanelData)((PanelControl)((GridControl)view.GridControl).Parent.Parent.Parent).Tag;
            if (panelData.Graph == PanelData.GraphType.BOX)
            {
                // The outlier cell is read from the underlying list row for each column's display
                // text. The checks below decide whether it replaces the text.
                object value = view.GetListSourceRowCellValue(e.ListSourceRowIndex, "outlier");

                if (e.Column.FieldName == "outlier" && value != System.DBNull.Value && value != null)
                {
                    // A non-null value that is not a List<double> makes this cast throw.
                    List<double> values = (List<double>)value;
                    e.DisplayText = string.Join(",", values);
                }
            }
        }

        /// <summary>
        /// The button's image comes from the control's resource set, under the
        /// "closeButton.ImageOptions.Image" key.
        /// </summary>
        private SimpleButton CreateCloseButton(System.Windows.Forms.Control ctrl)
        {
            DevExpress.XtraEditors.SimpleButton closeButton;

            closeButton = new DevExpress.XtraEditors.SimpleButton();
            closeButton.ImageOptions.Image = ((System.Drawing.Image)(this._resources.GetObject("closeButton.ImageOptions.Image")));
            closeButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            closeButton.Appearance.Options.UseBackColor = true;
            closeButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            closeButton.Size = new Size(25, 25);
            // Places the 25-pixel button 35 pixels in from the parent's current right edge, so a
            // 400-pixel-wide panel puts it at x = 365. The right and top anchor keeps that gap
            // when the panel resizes.
            closeButton.Location = new System.Drawing.Point(ctrl.Width - 35, 1);
            closeButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            closeButton.Click += new EventHandler(closeClick);
            // With AllowFocus false, clicking the button leaves keyboard focus where it was.
            closeButton.AllowFocus = false;
            return closeButton;
        }

        /// <summary>
        /// Handles a click on a panel's close button; the sender's parent is the panel being
        /// closed. The list entries at the closed panel's position are dropped, whether or not
        /// that panel is the selected one.
        /// </summary>
        private void closeClick(object sender, System.EventArgs e)
        {
            Control ctrl = (Control)sender;
            // The panel is taken off the layout before the list lookup. The lookup compares
            // references, so it still finds the same control object.
            graphPanel.Controls.Remove(ctrl.Parent);
            int closedIndex = _panelList.FindIndex(p => p == ctrl.Parent);
            if (closedIndex >= 0)
            {
                // _panelList, _chartDataModelList and _cancelFlagList are parallel, so entries at
                // the same index belong to the same panel. All three are shortened at the closed
                // panel's index.
                _selectedIndex = closedIndex;
                // リストから削除
                _panelList.Remove(_panelList[_selectedIndex]);

                _chartDataModelList[_selectedIndex] = null;
                _chartDataModelList.Remove(_chartDataModelList[_selectedIndex]);

                _cancelFlagList.Remove(_cancelFlagList[_selectedIndex]);

                _selectedGraphData = null;

                // The detail area is cleared first. If any panels remain, it is filled again below
                // for the new selection.
                updateFlowLayoutPanel(null);
            }
            // With no panels left, the interval, date, save and panel buttons are disabled, and
            // the split container shows only Panel2.
            if (_panelList.Count == 0)
            {
                saveButton.Enabled = false;
                intervalHourButton.Enabled = false;
                intervalDayButton.Enabled = false;
                intervalMonthButton.Enabled = false;
                intervalYearButton.Enabled = false;
                fromDateEdit.Enabled = false;
                fromHourEdit.Enabled = false;
                toDateEdit.Enabled = false;
                toHourEdit.Enabled = false;
                dayOfTheWeekEdit.Enabled = false;
                changeThemeButton.Enabled = false;
                changePanelNameButton.Enabled = false;
                displaySelectItemPanelButton.Enabled = false;
                splitContainerControl.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
                displaySelectItemPanelButton.Down = false;
            }
            else
            {
                // 新しく選ばれたグラフを選択状態にする。
                _selectedIndex = _panelList.Count - 1;
                _selectedGraphData = (PanelData)_panelList[_selectedIndex].Tag;

                // パネルが新規だった場合、上書き保存ボタンを無効化する。
                if (_selectedGraphData.PanelId == 0)
                {
                    overWriteButton.Enabled = false;
                }
                else
                {
                    overWriteButton.Enabled = true;
                }
                // Interval, extraction settings and highlighting are refreshed from the newly
                // selected panel's data before its details are shown.
                InitInterval();
                SetExtraction();
                EmphasizeSelectedPanel();

                updateFlowLayoutPanel(_selectedGraphData);
            }

            // 作成順で番号付
            UpdatePanelName();

            // Both calls run after the lists are shortened, so the remaining panels are renumbered
            // and laid out without the closed one.
            UpdateGraphPanelArea();

            // Every control collected under the closed panel is disposed once it is off the layout
            // and out of the lists. Setting each array element to null clears only the local
            // array.
            Control[] controls = AppUtils.GetAllControls(ctrl.Parent, null);
            for (int i = 0; i < controls.Count(); i++)
            {
                controls[i].Dispose();
                controls[i] = null;
            };
        }

        /// <summary>
        /// Built like the close button but with the bullet-list image. At Width - 65, its 25-pixel
        /// width leaves a 5-pixel gap before the close button at Width - 35.
        /// </summary>
        private SimpleButton CreateMenuButton(System.Windows.Forms.Control ctrl)
        {
            DevExpress.XtraEditors.SimpleButton MenuButton;

            MenuButton = new DevExpress.XtraEditors.SimpleButton();
            MenuButton.ImageOptions.Image = Resources.ListBullets_16x16;
            MenuButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            MenuButton.Appearance.Options.UseBackColor = true;
            MenuButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            MenuButton.Size = new Size(25, 25);
            MenuButton.Location = new System.Drawing.Point(ctrl.Width - 65, 1);
            MenuButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            MenuButton.Click += new EventHandler(menuButtonClick);
            MenuButton.AllowFocus = false;
            return MenuButton;
        }

        private void menuButtonClick(object sender, System.EventArgs e)
        {
            // MousePosition is in screen coordinates, so the popup menu opens at the cursor
            // wherever the panel is.
            this.graphPanelPopupMenu.ShowPopup(MousePosition);
        }
    }
}

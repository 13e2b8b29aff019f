/*
 * Handles the context menu, layout and file commands for a control that holds up to four chart
 * panels. The menu's Popup handler finds the selected panel's chart and stores it in targetChart,
 * and it syncs the check items from _selectedGraphData; the title, legend and legend-position
 * handlers then change that chart and write the choice back to _selectedGraphData.
 * UpdateGraphPanelArea tiles the panels in _panelList across graphPanel, and TabControlSizeChange
 * resizes the tab control, chart and grid inside each panel. The new and open commands set up
 * _selectedGraphData and the side controls, build a panel, append it to _panelList and make it the
 * selected one. Overwrite, save-as and delete pass _selectedGraphData and the _deleteId list to
 * the view model or the list dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using EdgeApp.Common;

namespace EdgeApp
{
    using static Common.AppUtils;
    using static Common.Constant;

    /// <summary>
    /// Present to serve as the graph output class.
    /// </summary>
    public partial class Graph : XtraUserControl
    {

        /// <summary>
        ///  GraphPanelPopupMenu_Popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void graphPanelPopupMenu_Popup(object sender, EventArgs e)
        {
            // sender is cast without a check, so this handler must only be attached to a
            // PopupMenu.
            var popup = (PopupMenu)sender;
            // _selectedIndex must point into _panelList here. The handlers below use the chart
            // found in this loop.
            var selectedPanel = _panelList[_selectedIndex];
            foreach (Control control in selectedPanel.Controls)
            {
                // The type must match exactly, so a subclass of XtraTabControl is skipped. When no
                // tab control is found, targetChart keeps whatever chart it held from an earlier
                // popup.
                if (control.GetType().Equals(typeof(XtraTabControl)))
                {
                    // The chart is expected to be the first control on the first tab page. The
                    // cast throws if some other control is there.
                    XtraTabPage chartPage = ((XtraTabControl)control).TabPages[0];
                    this.targetChart = (EDGChart)chartPage.Controls[0];
                }
            }

            // The check items are synced from the stored data each time the menu opens, so the
            // menu reflects the selected panel rather than the last panel that was changed.
            this.showPanelTitleCheckItem.Checked = _selectedGraphData.GraphTitleVisible;

            // LegendExist is a DefaultBoolean. Only False clears the check; True and Default both
            // show it as checked.
            if (_selectedGraphData.LegendExist == DefaultBoolean.False)
            {
                this.showLegendCheckItem.Checked = false;
            }
            else
            {
                this.showLegendCheckItem.Checked = true;
            }

            // Only the item for the stored position is set to checked here. The other position
            // items keep their current state.
            switch (_selectedGraphData.Legend)
            {
                case PanelData.LegendPosition.TOP:
                    this.legendPositionTopCheckItem.Checked = true;
                    break;
                case PanelData.LegendPosition.BOTTOM:
                    this.legendPositionBottomCheckItem.Checked = true;
                    break;
                case PanelData.LegendPosition.LEFT:
                    this.legendPositionLeftCheckItem.Checked = true;
                    break;
                case PanelData.LegendPosition.RIGHT:
                    this.legendPositionRightCheckItem.Checked = true;
                    break;
            }

            // For scatter graphs the legend items are reused. Their captions switch to the
            // correlation-coefficient texts, and their handlers act on the chart's second title
            // instead of the legend.
            if (_selectedGraphData.Graph == PanelData.GraphType.SCATTER)
            {
                this.showLegendCheckItem.Visibility = BarItemVisibility.Always;
                this.selectLegendPositionSubItem.Visibility = BarItemVisibility.Always;
                this.showLegendCheckItem.Caption = GRAPH_MENU_CORRELATION_COEFFICIENT_DISPLAY;
                this.selectLegendPositionSubItem.Caption = GRAPH_MENU_CORRELATION_COEFFICIENT_POSITION;
            }
            else if (_selectedGraphData.Graph == PanelData.GraphType.BOX || _selectedGraphData.Graph == PanelData.GraphType.HISTOGRAM)
            {
                this.showLegendCheckItem.Visibility = BarItemVisibility.Never;
                this.selectLegendPositionSubItem.Visibility = BarItemVisibility.Never;
            }
            else
            {
                this.showLegendCheckItem.Visibility = BarItemVisibility.Always;
                this.selectLegendPositionSubItem.Visibility = BarItemVisibility.Always;
                this.showLegendCheckItem.Caption = GRAPH_MENU_LEGEND_DISPLAY;
                this.selectLegendPositionSubItem.Caption = GRAPH_MENU_LEGEND_POSITION;
            }
        }

        /// <summary>
        /// Process when changing the ShowPanelTitleCheckItem the value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showPanelTitleCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The title is taken to be the panel's LabelControl, matched by exact type. Every
            // exact-type label in the panel is toggled.
            var selectedPanel = _panelList[_selectedIndex];

            foreach (Control control in selectedPanel.Controls)
            {
                if (control.GetType().Equals(typeof(LabelControl)))
                {
                    LabelControl panelTitleLabel = (LabelControl)control;

                    // The flag is written only inside the loop. If the panel has no exact-type
                    // LabelControl, GraphTitleVisible stays unchanged.
                    if (showPanelTitleCheckItem.Checked)
                    {
                        panelTitleLabel.Visible = true;
                        _selectedGraphData.GraphTitleVisible = true;
                    }
                    else
                    {
                        panelTitleLabel.Visible = false;
                        _selectedGraphData.GraphTitleVisible = false;
                    }
                }
            }
        }

        /// <summary>
        ///  Process when changing the ShowLegendCheckItem the value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showLegendCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // This relies on targetChart having been set by the Popup handler for the same panel.
            if (showLegendCheckItem.Checked)
            {
                // On a scatter chart, Titles[1] stands in for the legend, so the chart must have
                // at least two titles.
                if (_selectedGraphData.Graph == PanelData.GraphType.SCATTER)
                {
                    this.targetChart.Titles[1].Visibility = DefaultBoolean.True;
                }
                else
                {
                    // Showing the legend sets Default rather than True, and the stored LegendExist
                    // matches. The Popup handler treats Default as checked.
                    this.targetChart.Legend.Visibility = DefaultBoolean.Default;
                }
                _selectedGraphData.LegendExist = DefaultBoolean.Default;
            }
            else
            {
                if (_selectedGraphData.Graph == PanelData.GraphType.SCATTER)
                {
                    this.targetChart.Titles[1].Visibility = DefaultBoolean.False;
                }
                else
                {
                    this.targetChart.Legend.Visibility = DefaultBoolean.False;
                }
                _selectedGraphData.LegendExist = DefaultBoolean.False;
            }
        }

        /// <summary>
        ///  Process when changing the LegendPositionTopCheckItem the value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void legendPositionTopCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Only the item being checked acts. When the item is unchecked nothing is changed, and
            // the stored position keeps its last value.
            if (legendPositionTopCheckItem.Checked)
            {
                if (_selectedGraphData.Graph == PanelData.GraphType.SCATTER)
                {
                    // On scatter charts only the dock side of the second title changes. Alignment
                    // and direction apply to legends only.
                    this.targetChart.Titles[1].Dock = DevExpress.XtraCharts.ChartTitleDockStyle.Top;
                }
                else
                {
                    // Top and bottom place the legend outside the diagram, centred, with entries
                    // laid out left to right.
                    this.targetChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
                    this.targetChart.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.TopOutside;
                    this.targetChart.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
                }
                _selectedGraphData.Legend = PanelData.LegendPosition.TOP;
            }
        }

        /// <summary>
        ///  Process when changing the LegendPositionBottomCheckItem the value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void legendPositionBottomCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // This works like the top handler but docks or aligns at the bottom, and it stores
            // BOTTOM.
            if (legendPositionBottomCheckItem.Checked)
            {
                if (_selectedGraphData.Graph == PanelData.GraphType.SCATTER)
                {
                    this.targetChart.Titles[1].Dock = DevExpress.XtraCharts.ChartTitleDockStyle.Bottom;
                }
                else
                {
                    // BottomOutside places the legend below the diagram, centred, with entries
                    // running horizontally.
                    this.targetChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
                    this.targetChart.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
                    this.targetChart.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
                }
                _selectedGraphData.Legend = PanelData.LegendPosition.BOTTOM;
            }
        }

        /// <summary>
        ///  Process when changing the LegendPositionLeftCheckItem the value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void legendPositionLeftCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // This works like the top handler but for the left side, and it stores LEFT.
            if (legendPositionLeftCheckItem.Checked)
            {
                if (_selectedGraphData.Graph == PanelData.GraphType.SCATTER)
                {
                    this.targetChart.Titles[1].Dock = DevExpress.XtraCharts.ChartTitleDockStyle.Left;
                }
                else
                {
                    // Left and right place the legend outside the diagram, aligned to the top,
                    // with entries stacked top to bottom.
                    this.targetChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.LeftOutside;
                    this.targetChart.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Top;
                    this.targetChart.Legend.Direction = DevExpress.XtraCharts.LegendDirection.TopToBottom;
                }
                _selectedGraphData.Legend = PanelData.LegendPosition.LEFT;
            }
        }

        /// <summary>
        ///  Process when changing the LegendPositionRightCheckItem the value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void legendPositionRightCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // This works like the left handler but for the right side, and it stores RIGHT.
            if (legendPositionRightCheckItem.Checked)
            {
                if (_selectedGraphData.Graph == PanelData.GraphType.SCATTER)
                {
                    this.targetChart.Titles[1].Dock = DevExpress.XtraCharts.ChartTitleDockStyle.Right;
                }
                else
                {
                    // RightOutside with Top alignment puts a vertical legend along the right edge
                    // of the diagram.
                    this.targetChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.RightOutside;
                    this.targetChart.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Top;
                    this.targetChart.Legend.Direction = DevExpress.XtraCharts.LegendDirection.TopToBottom;
                }
                _selectedGraphData.Legend = PanelData.LegendPosition.RIGHT;
            }
        }

        /// <summary>
        /// Method to update the panel name
        /// </summary>
        private void UpdatePanelName()
        {
            // Panels are renumbered from 1 in the order of graphPanel.Controls. With three panels
            // the names become "1", "2" and "3", whatever names they had before.
            int num = 1;
            foreach (Control control in graphPanel.Controls)
            {
                // Only controls whose exact type is PanelControl are counted, so other child
                // controls do not take a number.
                if (control.GetType().Equals(typeof(PanelControl)))
                {
                    PanelControl panel = (PanelControl)control;
                    panel.Name = num.ToString();
                    num++;
                }
            }
        }

        /// <summary>
        /// Method to update the graph panel view area
        /// </summary>
        private void UpdateGraphPanelArea()
        {
            // The layout depends only on how many panels there are. Each panel is matched to its
            // slot by reference to its entry in _panelList, so the order of graphPanel.Controls
            // does not matter. A count of 0 or more than 4 skips every layout branch, and only the
            // emphasis is refreshed.
            if (_panelList.Count == 1)
            {

                foreach (Control control in graphPanel.Controls)
                {
                    if (control == _panelList[0])
                    {
                        PanelControl panel = (PanelControl)control;
                        // A single panel fills the whole graph area.
                        panel.Size = new Size(graphPanel.Width, graphPanel.Height);
                        panel.Location = new Point(0, 0);
                        TabControlSizeChange(panel);
                    }
                }
            }
            else if (_panelList.Count == 2)
            {
                foreach (Control control in graphPanel.Controls)
                {
                    if (control == _panelList[0])
                    {
                        PanelControl panel = (PanelControl)control;
                        // Two panels are stacked. With an area of 800x600, each is 800x300, at
                        // (0,0) and (0,300). Integer division makes an odd height lose one pixel
                        // at the bottom.
                        panel.Size = new Size(graphPanel.Width, graphPanel.Height / 2);
                        panel.Location = new Point(0, 0);
                        TabControlSizeChange(panel);
                    }
                    else if (control == _panelList[1])
                    {
                        PanelControl panel = (PanelControl)control;
                        panel.Size = new Size(graphPanel.Width, graphPanel.Height / 2);
                        panel.Location = new Point(0, graphPanel.Height / 2);
                        TabControlSizeChange(panel);
                    }
                }
            }
            else if (_panelList.Count == 3)
            {
                foreach (Control control in graphPanel.Controls)
                {
                    if (control == _panelList[0])
                    {
                        PanelControl panel = (PanelControl)control;
                        // Three panels use a 2x2 grid with the bottom-right cell empty. With
                        // 800x600, each is 400x300, at (0,0), (400,0) and (0,300).
                        panel.Size = new Size(graphPanel.Width / 2, graphPanel.Height / 2);
                        panel.Location = new Point(0, 0);
                        TabControlSizeChange(panel);
                    }
                    else if (control == _panelList[1])
                    {
                        PanelControl panel = (PanelControl)control;
                        panel.Size = new Size(graphPanel.Width / 2, graphPanel.Height / 2);
                        // Dock is set to None here so that the Location assignment that follows
                        // positions the panel.
                        panel.Dock = DockStyle.None;
                        panel.Location = new Point(graphPanel.Width / 2, 0);
                        TabControlSizeChange(panel);
                    }
                    else if (control == _panelList[2])
                    {
                        PanelControl panel = (PanelControl)control;
                        panel.Size = new Size(graphPanel.Width / 2, graphPanel.Height / 2);
                        panel.Dock = DockStyle.None;
                        panel.Location = new Point(0, graphPanel.Height / 2);
                        TabControlSizeChange(panel);
                    }
                }
            }
            else if (_panelList.Count == 4)
            {
                foreach (Control control in graphPanel.Controls)
                {
                    if (control == _panelList[0])
                    {
                        PanelControl panel = (PanelControl)control;
                        // Four panels fill the 2x2 grid in reading order. With 800x600 they sit at
                        // (0,0), (400,0), (0,300) and (400,300).
                        panel.Size = new Size(graphPanel.Width / 2, graphPanel.Height / 2);
                        panel.Location = new Point(0, 0);
                        TabControlSizeChange(panel);
                    }
                    else if (control == _panelList[1])
                    {
                        PanelControl panel = (PanelControl)control;
                        panel.Size = new Size(graphPanel.Width / 2, graphPanel.Height / 2);
                        panel.Location = new Point(graphPanel.Width / 2, 0);
                        TabControlSizeChange(panel);
                    }
                    else if (control == _panelList[2])
                    {
                        PanelControl panel = (PanelControl)control;
                        panel.Size = new Size(graphPanel.Width / 2, graphPanel.Height / 2);
                        panel.Location = new Point(0, graphPanel.Height / 2);
                        TabControlSizeChange(panel);
                    }
                    else if (control == _panelList[3])
                    {
                        PanelControl panel = (PanelControl)control;
                        panel.Size = new Size(graphPanel.Width / 2, graphPanel.Height / 2);
                        panel.Location = new Point(graphPanel.Width / 2, graphPanel.Height / 2);
                        TabControlSizeChange(panel);
                    }
                }
            }

            // Emphasis is reapplied after every layout, including when the count matched no
            // branch.
            EmphasizeSelectedPanel();
        }

        /// <summary>
        /// Method to change the width is changed the panel
        /// </summary>
        /// <param name="panel"></param>
        private void TabControlSizeChange(PanelControl panel)
        {
            // Only an exact-type XtraTabControl is resized. Its first page must hold the chart and
            // its second page the grid, each as the page's first control, or the casts below
            // throw.
            foreach (Control control in panel.Controls)
            {
                if (control.GetType().Equals(typeof(XtraTabControl)))
                {
                    XtraTabControl tabControl = (XtraTabControl)control;
                    // For a 400x300 panel the tab control becomes 380x270 and the chart and grid
                    // 350x215.
                    tabControl.Size = new Size(panel.Width - 20, panel.Height - 30);
                    ((EDGChart)tabControl.TabPages[0].Controls[0]).Size = new Size(tabControl.Width - 30, tabControl.Height - 55);
                    ((GridControl)tabControl.TabPages[1].Controls[0]).Size = new Size(tabControl.Width - 30, tabControl.Height - 55);
                }
            }
        }

        /// <summary>
        /// Every resize of the graph area re-tiles all panels, so the panel sizes follow the
        /// window.
        /// </summary>
        private void graphPanel_Resize(object sender, EventArgs e)
        {
            UpdateGraphPanelArea();
        }



        /// <summary>
        ///  New button to create a new graph
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void newButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The command is refused while IsExecuteOther reports another operation running. The
            // user sees a message and nothing changes.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }          
            // Four is the most panels the layout code can place, so a fifth is refused before the
            // dialog opens.
            if (_panelList.Count == 4)
            {
                AppUtils.ShowMessageOK(GRAPH_MSG_OVER_PANEL_COUNT);
                return;
            }

            // The dialog is disposed when the block ends. Its GraphData is read before that, while
            // the dialog is still open.
            using (var form = new CreateNewItemForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The new data gets default title visibility, palette and names before
                    // SetGraphTitle runs, so the title is built from these defaults.
                    _selectedGraphData = form.GraphData;
                    _selectedGraphData.GraphTitleVisible = true;
                    _selectedGraphData.ColorPaletteName = DEFAULT_PALETTE_NAME;
                    _selectedGraphData.GraphName = DEFAULT_PANEL_NAME;
                    _selectedGraphData.PanelName = DEFAULT_PANEL_NAME;
                    SetGraphTitle();
                    // The extraction filter starts with all seven days of the week. This assumes
                    // the list from the dialog is empty; otherwise the days are added a second
                    // time.
                    _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Sunday);
                    _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Monday);
                    _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Tuesday);
                    _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Wednesday);
                    _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Thursday);
                    _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Friday);
                    _selectedGraphData.ExtractionDayOfWeekList.Add(DayOfWeek.Saturday);

                    // Control updates are suspended while the side panel and toolbar change, and
                    // resumed before ChangeInterval and panel creation.
                    AppUtils.BeginControlUpdate(splitContainerControl);
                    this.saveButton.Enabled = true;
                    // A new graph has not been saved yet, so overwrite stays disabled until
                    // save-as succeeds.
                    this.overWriteButton.Enabled = false;

                    this.intervalHourButton.Enabled = true;
                    // Box graphs keep only the hour interval enabled. The day, month and year
                    // buttons are only enabled for other types, and are never disabled here.
                    if (_selectedGraphData.Graph != PanelData.GraphType.BOX)
                    {
                        this.intervalDayButton.Enabled = true;
                        this.intervalMonthButton.Enabled = true;
                        this.intervalYearButton.Enabled = true;

                    }
                    this.fromDateEdit.Enabled = true;
                    this.fromHourEdit.Enabled = true;
                    this.toDateEdit.Enabled = true;
                    this.toHourEdit.Enabled = true;
                    this.dayOfTheWeekEdit.Enabled = true;

                    this.changeThemeButton.Enabled = true;
                    this.changePanelNameButton.Enabled = true;
                    this.displaySelectItemPanelButton.Enabled = true;

                    splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
                    displaySelectItemPanelButton.Down = true;

                    // The three period nodes mirror the ExistDate flags. periodTreeList must have
                    // at least three root nodes.
                    periodTreeList.Nodes[0].Checked = _selectedGraphData.ExistDate1;
                    periodTreeList.Nodes[1].Checked = _selectedGraphData.ExistDate2;
                    periodTreeList.Nodes[2].Checked = _selectedGraphData.ExistDate3;

                    // InitInterval and SetExtraction run after the period nodes are set and before
                    // the item layout is refreshed from the new data.
                    InitInterval();
                    SetExtraction();

                    this.updateFlowLayoutPanel(_selectedGraphData);

                    AppUtils.EndControlUpdate(splitContainerControl);

                    ChangeInterval();

                    // The panel is built asynchronously. The handler resumes on the UI thread, so
                    // adding the panel to the list and to graphPanel stays on that thread.
                    PanelControl panel = await PanelCreate(_selectedGraphData);
                    _panelList.Add(panel);
                    // The new panel becomes the selected one by taking the last index in
                    // _panelList.
                    _selectedIndex = _panelList.Count - 1;
                    graphPanel.Controls.Add(panel);

                    EmphasizeSelectedPanel();

                    // Update part that changes the size of the panel
                    UpdateGraphPanelArea();
                    // The view model refreshes the file buttons last, once the panel is in place.
                    _viewModel.ChangeFileButtonEnabled();
                }
            }
        }

        /// <summary>
        /// Open button to open the saved graph
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void openButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The same busy and four-panel guards as for a new graph apply before the open dialog
            // is shown.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }        
            if (_panelList.Count == 4)
            {
                AppUtils.ShowMessageOK(GRAPH_MSG_OVER_PANEL_COUNT);
                return;
            }
            using (var form = new GraphPanelListDialog(GraphPanelListDialog.Mode.OPEN, _viewModel))
            {

                if (form.ShowDialog() == DialogResult.OK)
                {
                    _selectedGraphData = form.GraphData;
                    // A dialog closed with OK can still return no data. In that case nothing
                    // changes.
                    if (_selectedGraphData != null)
                    {
                        // The ids of points no longer valid in the database are joined with
                        // trailing commas. For example, ids A and B give "A,B,", which is trimmed
                        // to "A,B" for the message.
                        string invalidPoint = "";
                        foreach (var point in _selectedGraphData.PointList)
                        {
                            if (point.isValidInDB == false)
                            {
                                invalidPoint += string.Format("{0},", point.IdString);
                            }
                        }

                        if (!string.IsNullOrEmpty(invalidPoint))
                        {
                            invalidPoint = invalidPoint.Remove(invalidPoint.Length - 1, 1);
                            AppUtils.ShowMessageOK(string.Format(GRAPH_LIST_MSG_ISVALID_POINT, invalidPoint));
                            // After the warning, the invalid points are removed, so the panel is
                            // built only from points that are still valid.
                            _selectedGraphData.PointList.RemoveAll(point => point.isValidInDB == false);
                        }

                        AppUtils.BeginControlUpdate(splitContainerControl);
                        this.saveButton.Enabled = true;
                        // Unlike a new graph, an opened graph already has a stored record, so
                        // overwrite is enabled at once.
                        this.overWriteButton.Enabled = true;

                        this.intervalHourButton.Enabled = true;
                        // Box graphs keep only the hour interval enabled, as when creating a new
                        // graph.
                        if (_selectedGraphData.Graph != PanelData.GraphType.BOX)
                        {
                            this.intervalDayButton.Enabled = true;
                            this.intervalMonthButton.Enabled = true;
                            this.intervalYearButton.Enabled = true;
                        }
                        this.fromDateEdit.Enabled = true;
                        this.fromHourEdit.Enabled = true;
                        this.toDateEdit.Enabled = true;
                        this.toHourEdit.Enabled = true;
                        this.dayOfTheWeekEdit.Enabled = true;

                        this.changeThemeButton.Enabled = true;
                        this.changePanelNameButton.Enabled = true;
                        this.displaySelectItemPanelButton.Enabled = true;

                        splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
                        displaySelectItemPanelButton.Down = true;
                        periodTreeList.Nodes[0].Checked = _selectedGraphData.ExistDate1;
                        periodTreeList.Nodes[1].Checked = _selectedGraphData.ExistDate2;
                        periodTreeList.Nodes[2].Checked = _selectedGraphData.ExistDate3;

                        InitInterval();
                        SetExtraction();

                        this.updateFlowLayoutPanel(_selectedGraphData);

                        // Resuming updates is split in two, so that each path resumes exactly
                        // once. When this is the first panel, updates resume before the panel is
                        // built. When panels already exist, the count after adding is above 1, and
                        // updates resume only after the new layout.
                        if (_panelList.Count == 0)
                        {
                            AppUtils.EndControlUpdate(splitContainerControl);
                        }

                        PanelControl panel = await PanelCreate(_selectedGraphData);
                        _panelList.Add(panel);
                        _selectedIndex = _panelList.Count - 1;
                        graphPanel.Controls.Add(panel);
                        // The area is invalidated after the panel is added, so it is repainted
                        // with the new panel.
                        graphPanel.Invalidate();
                        EmphasizeSelectedPanel();

                        // Update part that changes the size of the panel
                        UpdateGraphPanelArea();

                        // This branch is reached only when other panels already existed before
                        // this open. It is the second half of the split resume.
                        if (_panelList.Count > 1)
                        {
                            AppUtils.EndControlUpdate(splitContainerControl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overwrite button to overwrite the selected graph
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void overWriteButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An overwrite with no points is refused. The stored record is left untouched.
            if (_selectedGraphData.PointList.Count == 0)
            {
                AppUtils.ShowMessageOK(GRAPH_MSG_ERROR_NOTHING_POINT);
                return;
            }

            // Overwrite deletes the stored record first and then saves the current data under the
            // same PanelId and name, stamped with the current time. If the delete fails, nothing
            // is saved.
            bool isDeleteSuccessed = _viewModel.DeletePanelData(_selectedGraphData.PanelId);
            if (isDeleteSuccessed)
            {
                bool isSaveSuccessed = _viewModel.SavePanelData(_selectedGraphData, _selectedGraphData.PanelId, _selectedGraphData.PanelName, DateTime.Now);

                // A failed save after a successful delete shows an error. By then the delete has
                // already been carried out.
                if (!isSaveSuccessed)
                {
                    AppUtils.ShowErrorMessage(GRAPH_LIST_MSG_FAIL_SAVE);
                    return;
                }
            }
            else
            {
                AppUtils.ShowErrorMessage(GRAPH_LIST_MSG_FAIL_SAVE);
            }
        }

        /// <summary>
        /// Save button to save the chart to DB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveAsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saving with an empty point list is refused before the dialog opens.
            if (_selectedGraphData.PointList.Count == 0)
            {
                AppUtils.ShowMessageOK(GRAPH_MSG_ERROR_NOTHING_POINT);
                return;
            }

            using (var form = new GraphPanelListDialog(GraphPanelListDialog.Mode.SAVE, _viewModel))
            {
                // The dialog receives the current data and the pending ids in _deleteId. On OK,
                // the data it returns replaces _selectedGraphData.
                form.GraphData = _selectedGraphData;
                form.DeleteId = _deleteId;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    _selectedGraphData = form.GraphData;
                    _viewModel.ChangeFileButtonEnabled();
                    // A saved graph now has a stored record, so overwrite is enabled.
                    this.overWriteButton.Enabled = true;
                }
            }

            return;
        }

        /// <summary>
        /// Delete button to delete the graph that has been saved
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The delete dialog gets the current data and pending ids. Its result is read whether
            // it was closed with OK or not.
            using (var form = new GraphPanelListDialog(GraphPanelListDialog.Mode.DELETE, _viewModel))
            {

                form.GraphData = _selectedGraphData;
                form.DeleteId = _deleteId;

                form.ShowDialog();

                // A non-null DeleteId from the dialog replaces _deleteId, but only when a graph is
                // selected. With no selection, the returned ids are not kept.
                if (form.DeleteId != null)
                {
                    if (_selectedGraphData == null)
                        return;

                    _deleteId = form.DeleteId;

                    // An id n matches the current graph when n + 1 equals its PanelId. For
                    // example, PanelId 5 matches an entry of 4. Overwrite is then disabled, since
                    // the graph's stored record was deleted.
                    if (_deleteId.Exists((n) => n + 1 == _selectedGraphData.PanelId))
                    {
                        overWriteButton.Enabled = false;
                    }
                }

                return;
            }
        }

        /// <summary>
        /// Select item display button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void displaySelectItemPanelButton_DownChanged(object sender, ItemClickEventArgs e)
        {
            // When the button is down both sides of the split are shown. When it is up, the side
            // left visible depends on the top and left placement items.
            if (displaySelectItemPanelButton.Down)
            {
                splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
            }
            else if (itemPanelTopCheckItem.Checked || itemPanelLeftCheckItem.Checked)
            {
                splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel2;
            }
            else
            {
                splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel1;
            }
        }

        /// <summary>
        /// Button to select the aggregation period
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemInterval_DownChanged(object sender, ItemClickEventArgs e)
        {
            // Interval changes are refused while another operation is running, and the button
            // states are left as they are.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }  
            // ChangeInterval applies the new interval first. Then only the selected panel is
            // reloaded, with true as the second argument.
            ChangeInterval();

            // Graph update
            ReloadAllPanelData(_panelList[_selectedIndex], true);
        }

    }
}

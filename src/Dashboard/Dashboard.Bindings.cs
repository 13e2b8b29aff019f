/*
 * Binds the dashboard's view-model collections to DevExpress WinForms controls and drives the
 * panel-list grid. TabBinding keeps one XtraTabPage per DashboardData. Each new page stores its
 * inner "dashboardPanel" and "emptySpacePanel" containers in fields, and PanelBinding then adds
 * and removes panel controls in the stored _dashboardPanel. Both bindings match a control to its
 * item through the control's Tag. The list grid is reloaded, retitled and iconised according to
 * whether diagnosisPanelButton is down. Its MouseDown and MouseMove handlers share downHitInfo, so
 * that a left press on a row followed by a move starts a drag of that row's DataRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

using EdgeApp.Common;
namespace EdgeApp.Dashboard
{
    /// <summary>
    /// ダッシュボードクラス
    /// </summary>
    public partial class Dashboard : XtraUserControl
    {
        /// <summary>
        /// パネル/タブデータとViewModelのバインド処理
        /// </summary>
        /// <param name="fluent">MVVM</param>
        private void PanelBinding(MVVMContextFluentAPI<DashboardViewModel> fluent)
        {
            // The arguments are, in order: the target control, its control collection, the source
            // items, a match test, a factory for new items, a removal callback and an update
            // callback that copies item properties onto an existing control.
            fluent.SetItemsSourceBinding(
                this,
                x => x._panels,
                x => x.Panels,
                (c, d) =>
                {
                    // Each control keeps its PanelData in Tag, so a control matches an item when
                    // Tag equals the item by Object.Equals, which also tolerates null on either
                    // side.
                    return Object.Equals(c.Tag, d);
                },
                (d) =>
                {
                    // The cast to PanelData throws InvalidCastException if the item is of another
                    // type.
                    return CreatePanel((PanelData)d);
                },
                (c, d) =>
                {
                    // Removal always uses _dashboardPanel, the container last stored by the
                    // tab-creation callback in TabBinding. The control is then disposed.
                    _dashboardPanel.Controls.Remove(c);
                    c.Dispose();
                    // Assigning null clears only this lambda's parameter and leaves other
                    // references to the control untouched.
                    c = null;
                },
                (c, d) =>
                {
                    //格納panel（branch panel）
                    (c as CustomPanel).Size = new Size(d.PanelWidth, d.PanelHeight);
                    (c as CustomPanel).Location = new Point(d.PanelPositionX, d.PanelPositionY);
                    (c as CustomPanel).BackColor = d.CardBackColor;
                    // The border colour is copied and the panel repainted only when the colour
                    // actually changed, so an unchanged update causes no extra Invalidate.
                    if ((c as CustomPanel).BorderColor != d.PanelBorderColor)
                    {
                        (c as CustomPanel).BorderColor = d.PanelBorderColor;
                        (c as CustomPanel).Invalidate();
                    }

                    //下にpanel表示
                    if ((c as CustomPanel).Chart != null)
                    {
                        // Non-scatter charts use the chart's own Legend. Top and bottom place it
                        // centred outside with a horizontal flow, and left and right place it
                        // outside, top-aligned, with a vertical flow. A LegendPosition matching
                        // none of the four leaves the alignment as it was.
                        if (d.Graph != PanelData.GraphType.SCATTER)
                        {
                            (c as CustomPanel).Chart.Legend.Visibility = d.LegendExist;
                            if (d.Legend == PanelData.LegendPosition.TOP)//上凡例
                            {
                                (c as CustomPanel).Chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
                                (c as CustomPanel).Chart.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
                                (c as CustomPanel).Chart.Legend.Direction = LegendDirection.LeftToRight;
                            }
                            else if (d.Legend == PanelData.LegendPosition.BOTTOM)//下凡例
                            {
                                (c as CustomPanel).Chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
                                (c as CustomPanel).Chart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
                                (c as CustomPanel).Chart.Legend.Direction = LegendDirection.LeftToRight;
                            }
                            else if (d.Legend == PanelData.LegendPosition.LEFT)//左凡例
                            {
                                (c as CustomPanel).Chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.LeftOutside;
                                (c as CustomPanel).Chart.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
                                (c as CustomPanel).Chart.Legend.Direction = LegendDirection.TopToBottom;
                            }
                            else if (d.Legend == PanelData.LegendPosition.RIGHT)//右凡例
                            {
                                (c as CustomPanel).Chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.RightOutside;
                                (c as CustomPanel).Chart.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
                                (c as CustomPanel).Chart.Legend.Direction = LegendDirection.TopToBottom;
                            }
                        }
                        else//散布図
                        {
                            // For scatter charts the second title serves as the legend. It is
                            // touched only when exactly two titles exist, and otherwise every
                            // legend setting is skipped.
                            if ((c as CustomPanel).Chart.Titles.Count == 2)
                            {
                                (c as CustomPanel).Chart.Titles[1].Visibility = d.LegendExist;
                                // These four checks are independent ifs, so a position matching
                                // none of them keeps the current Dock.
                                if (d.Legend == PanelData.LegendPosition.TOP) (c as CustomPanel).Chart.Titles[1].Dock = ChartTitleDockStyle.Top;    //上凡例
                                if (d.Legend == PanelData.LegendPosition.BOTTOM) (c as CustomPanel).Chart.Titles[1].Dock = ChartTitleDockStyle.Bottom;    //下凡例
                                if (d.Legend == PanelData.LegendPosition.LEFT) (c as CustomPanel).Chart.Titles[1].Dock = ChartTitleDockStyle.Left;    //左凡例
                                if (d.Legend == PanelData.LegendPosition.RIGHT) (c as CustomPanel).Chart.Titles[1].Dock = ChartTitleDockStyle.Right;    //右凡例
                            }
                        }


                    }

                    //タイトル panel（上panel）
                    if ((c as CustomPanel).Title != null)
                    {
                        (c as CustomPanel).Title.Font = d.PanelTitleFont;
                        (c as CustomPanel).Title.ForeColor = d.PanelTitleColor;
                        (c as CustomPanel).Title.Width = d.PanelTitleWidth;
                    }
                    // TitlePanel is checked separately from the Title label, so either one may be
                    // null without affecting the other.
                    if ((c as CustomPanel).TitlePanel != null)
                    {
                        (c as CustomPanel).TitlePanel.Visible = d.PanelTitleVisible;
                        (c as CustomPanel).TitlePanel.Height = d.PanelTitleHeight;
                    }

                    //中panel
                    //中panel（label）
                    if ((c as CustomPanel).CardKind != null)
                    {
                        (c as CustomPanel).CardKind.Visible = d.CardKindVisible;
                        (c as CustomPanel).CardKind.Font = d.CardKindFont;
                        (c as CustomPanel).CardKind.ForeColor = d.CardKindColor;
                    }
                    //中panel（number）
                    if ((c as CustomPanel).CardValue != null)
                    {
                        (c as CustomPanel).CardValue.Font = d.CardValueFont;
                        (c as CustomPanel).CardValue.ForeColor = d.CardValueColor;
                        (c as CustomPanel).CardValue.Appearance.TextOptions.HAlignment = d.CardValuePosition;
                    }

                    //故障診断パネル
                    if ((c as CustomPanel).DiagnosisGridCtrl != null)
                    {
                        // The MainView cast to GridView throws if the grid uses another kind of
                        // view.
                        GridView diagnosisGridView = (GridView)(c as CustomPanel).DiagnosisGridCtrl.MainView;
                        DevExpress.Utils.DefaultBoolean visible;
                        DevExpress.XtraEditors.Repository.RepositoryItem item;
                        bool visibleWrapText;
                        // The wrap-text setting picks one of two repository items already held by
                        // the grid control: index 1 when visible and index 0 otherwise. The same
                        // flag drives header auto-height and row auto-height, so the grid needs at
                        // least two repository items here.
                        if (d.WraptextVisible == PanelData.Visible.VISIBLE)
                        {
                            visible = DevExpress.Utils.DefaultBoolean.True;
                            visibleWrapText = true;
                            item = (c as CustomPanel).DiagnosisGridCtrl.RepositoryItems[1];
                        }
                        else
                        {
                            visible = DevExpress.Utils.DefaultBoolean.False;
                            visibleWrapText = false;
                            item = (c as CustomPanel).DiagnosisGridCtrl.RepositoryItems[0];
                        }

                        diagnosisGridView.OptionsView.ColumnHeaderAutoHeight = visible;
                        diagnosisGridView.OptionsView.RowAutoHeight = visibleWrapText;
                        // Every column gets the chosen editor, replacing any editor previously set
                        // per column.
                        foreach (GridColumn col in diagnosisGridView.Columns)
                        {
                            col.ColumnEdit = item;
                        }
                    }

                    //故障診断推移図
                    //下panel（chart）
                    if ((c as CustomPanel).DiagnosisChart != null)
                    {
                        (c as CustomPanel).DiagnosisChart.Legend.Visibility = d.LegendExist;
                        // Same mapping as the chart legend above, except that the left and right
                        // positions are centred vertically instead of top-aligned.
                        if (d.Legend == PanelData.LegendPosition.TOP)
                        {
                            //上
                            (c as CustomPanel).DiagnosisChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
                            (c as CustomPanel).DiagnosisChart.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
                            (c as CustomPanel).DiagnosisChart.Legend.Direction = LegendDirection.LeftToRight;
                        }
                        else if (d.Legend == PanelData.LegendPosition.BOTTOM)
                        {
                            //下
                            (c as CustomPanel).DiagnosisChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
                            (c as CustomPanel).DiagnosisChart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
                            (c as CustomPanel).DiagnosisChart.Legend.Direction = LegendDirection.LeftToRight;
                        }
                        else if (d.Legend == PanelData.LegendPosition.LEFT)
                        {
                            //左
                            (c as CustomPanel).DiagnosisChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.LeftOutside;
                            (c as CustomPanel).DiagnosisChart.Legend.AlignmentVertical = LegendAlignmentVertical.Center;
                            (c as CustomPanel).DiagnosisChart.Legend.Direction = LegendDirection.TopToBottom;
                        }
                        else if (d.Legend == PanelData.LegendPosition.RIGHT)
                        {
                            //右
                            (c as CustomPanel).DiagnosisChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.RightOutside;
                            (c as CustomPanel).DiagnosisChart.Legend.AlignmentVertical = LegendAlignmentVertical.Center;
                            (c as CustomPanel).DiagnosisChart.Legend.Direction = LegendDirection.TopToBottom;
                        }
                        // The series are renamed only when the collection exists and is not empty.
                        if ((c as CustomPanel).DiagnosisChart.Series != null && (c as CustomPanel).DiagnosisChart.Series.Count > 0)
                        {
                            // The two series names come from two methods on d, each given its own
                            // constant legend label.
                            string seriesName1 = d.KaizenKaizenEvDate(ConstantAI.DASHBOARD_DIAGNOSIS_CHART_LEGEND_BEFORE);
                            string seriesName2 = d.KaizenOriginalDate(ConstantAI.DASHBOARD_DIAGNOSIS_CHART_LEGEND_AFTER);
                            (c as CustomPanel).DiagnosisChart.Series[ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_LIST_CHART_INDEX_ZERO].Name = seriesName1;
                            (c as CustomPanel).DiagnosisChart.Series[ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_LIST_CHART_INDEX_ONE].Name = seriesName2;
                        }
                    }

                });

        }

        /// <summary>
        /// パネル/タブデータとViewModelのバインド処理
        /// </summary>
        /// <param name="fluent">MVVM</param>
        private void TabBinding(MVVMContextFluentAPI<DashboardViewModel> fluent)
        {
            // One tab page per DashboardData: pages are matched by Tag, created by CreateTab,
            // removed with their header-button state adjusted, and updated by copying Tag and
            // Name.
            fluent.SetItemsSourceBinding<XtraTabControl, XtraTabPage, DashboardData>(
                _dashboardTab,
                d => d.TabPages,
                x => x.Dashboards,
                (t, d) =>
                {
                    return Object.Equals(t.Tag, d);
                },
                (d) =>
                {
                    var tab = CreateTab(d);

                    //10個で追加ボタン無効
                    if (_dashboardTab.TabPages.Count == MAX_RETENTION_PERIOD - 1)
                    {
                        // Header button 0 is the add button and button 1 is the remove button. These
                        // indexes must follow the order the buttons are defined on the tab
                        // control.
                        _dashboardTab.CustomHeaderButtons[0].Enabled = false;
                    }
                    //２個以上ならコピー有効
                    if (_dashboardTab.TabPages.Count > ConstantAI.DASHBOARD_TAB_COUNT_ZERO)
                    {
                        // Button 1 is enabled once the page count read in this callback exceeds
                        // the zero constant.
                        _dashboardTab.CustomHeaderButtons[1].Enabled = true;
                    }

                    // Searches the new page's whole control tree by Name. CreateTab must produce
                    // controls named "dashboardPanel" and "emptySpacePanel", or [0] throws, and
                    // "as Panel" gives null if the named control is not a Panel.
                    Control[] conts = AppUtils.GetAllControls(tab, null);

                    Control[] dashboardPanel = conts.Where(c => c.Name == "dashboardPanel").ToArray();
                    // Storing these fields makes this page's containers the target of later panel
                    // creation and removal in PanelBinding.
                    _dashboardPanel = dashboardPanel[0] as Panel;
                    Control[] emptySpacePanel = conts.Where(c => c.Name == "emptySpacePanel").ToArray();
                    _emptySpacePanel = emptySpacePanel[0] as Panel;

                    // The binding receives the new page.
                    return tab;
                },
                (t, d) =>
                {
                    //10個未満で追加ボタン有効
                    if (_dashboardTab.TabPages.Count <= MAX_RETENTION_PERIOD)
                    {
                        // The counts here are read before the Remove call below, so they still
                        // include page t if it belongs to the control.
                        _dashboardTab.CustomHeaderButtons[0].Enabled = true;
                    }
                    //１個になったらコピー無効
                    if (_dashboardTab.TabPages.Count == 1)
                    {
                        // When the count read here is 1, button 1 is disabled.
                        _dashboardTab.CustomHeaderButtons[1].Enabled = false;
                    }

                    //タブページを削除
                    _dashboardTab.TabPages.Remove(t);

                    // Disposes the removed page. Setting t to null only clears the local
                    // parameter.
                    t.Dispose();
                    t = null;
                },
                (t, d) =>
                {
                    // Tag holds the item so the match callback can find this page again. The page
                    // text follows the item's Name.
                    t.Tag = d;
                    t.Text = d.Name;
                });

        }

        /// <summary>
        /// グラフパネルリストのタイトルを変更
        /// </summary>
        private void changeGraphPanelListTitle()
        {
            // The mode chosen by diagnosisPanelButton sets the label texts and the FieldName of
            // the first three columns. Only the middle field name differs between modes, and the
            // width and editor settings in graphPanelListGridView_Load look columns up by these
            // names.
            if (diagnosisPanelButton.Down)
            {
                this.graphPanelTitleLabel.Text = ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_LIST_TITLE_TEXT;
                this.graphPanelDescriptionLabel.Text = ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_LIST_DESCRIPTION_TEXT;
                if (graphPanelListGridView.Columns.Count > 0)
                {
                    /// カラムのFieldNameを変更
                    string[] fieldName = { Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE,
                                           ConstantAI.DASHBOARD_GRID_HEADER_DIAGNOSISPANEL_NAME_TEXT,
                                           Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE };
                    // Column i takes fieldName[i], so whenever columns exist the grid must hold at
                    // least three of them, or the indexer fails.
                    for (int i = 0; i < fieldName.Length; ++i)
                    {
                        graphPanelListGridView.Columns[i].FieldName = fieldName[i];
                    }
                }
            }
            else
            {
                // Graph-panel mode uses the general title, description and name-column field name.
                this.graphPanelTitleLabel.Text = Constant.DASHBOARD_GRAPH_PANEL_LIST_TITLE_TEXT;
                this.graphPanelDescriptionLabel.Text = Constant.DASHBOARD_GRAPH_PANEL_LIST_DESCRIPTION_TEXT;
                if (graphPanelListGridView.Columns.Count > 0)
                {
                    /// カラムのFieldNameを変更
                    string[] fieldName = { Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE,
                                           Constant.DASHBOARD_GRID_HEADER_GRAPHPANEL_NAME_TEXT,
                                           Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE };
                    for (int i = 0; i < fieldName.Length; ++i)
                    {
                        this.graphPanelListGridView.Columns[i].FieldName = fieldName[i];
                    }
                }
            }
        }

        /// <summary>
        /// グラフパネルリストグリッドの生成
        /// </summary>
        /// <param name="tableName"></param>
        private void graphPanelListGridView_Load(string tableName)
        {
            // Only the "panel_data" table triggers a reload. Any other name returns without
            // touching the grid.
            if (tableName != "panel_data") return;

            // カラムのリポジトリをクリア
            if (graphPanelListGridControl.RepositoryItems.Count > ConstantAI.DASHBOARD_COUNT_ZERO)
            {
                // Clearing first keeps repeated loads from piling up date editors, since each
                // successful load adds one below.
                graphPanelListGridControl.RepositoryItems.Clear();
            }

            // Existing filters and sort orders are reset before the data source is replaced.
            for (int i = 0; i < this.graphPanelListGridView.Columns.Count; ++i)
            {
                this.graphPanelListGridView.Columns[i].ClearFilter();
                this.graphPanelListGridView.Columns[i].SortOrder = DevExpress.Data.ColumnSortOrder.None;
            }

            // A null result from CreateData shows the error text for the current mode and returns,
            // leaving the grid empty and without repository items.
            this.graphPanelListGridControl.DataSource = this._viewModel.CreateData();
            //　DataSource == null　でエラー表示　return
            if (this.graphPanelListGridControl.DataSource == null)
            {
                if (diagnosisPanelButton.Down)
                {
                    AppUtils.ShowErrorMessage(ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_LIST_CREATE_ERROR_MESSAGE);
                }
                else
                {
                    AppUtils.ShowErrorMessage(Constant.DASHBOARD_GRAPH_PANEL_LIST_CREATE_ERROR_TEXT);
                }
                return;
            }

            //リポジトリ カレンダーコントロール作成
            RepositoryItemDateEdit date = new RepositoryItemDateEdit();
            // The "G" mask gives the general date/long-time pattern, and UseMaskAsDisplayFormat
            // shows values in that same pattern outside editing.
            date.Mask.MaskType = MaskType.DateTime;//日付
            date.Mask.EditMask = "G";
            date.Mask.UseMaskAsDisplayFormat = true;

            // The date editor is registered with the grid control before it is assigned to the
            // update column.
            graphPanelListGridControl.RepositoryItems.Add(date);
            // The update column is looked up by its field-name constant, which must match the
            // names set in changeGraphPanelListTitle.
            graphPanelListGridView.Columns[Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE].ColumnEdit = date;
            //連番,名前の幅調整
            graphPanelListGridView.Columns[Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE].Width = 45;
            // The number column gets 45 pixels. The name column's width of 90 is set only for the
            // field name of the active mode.
            if (diagnosisPanelButton.Down)
            {
                graphPanelListGridView.Columns[ConstantAI.DASHBOARD_GRID_HEADER_DIAGNOSISPANEL_NAME_TEXT].Width = 90;
            }
            // This check is separate from the one above, so if neither button is down no
            // name-column width is set.
            if (graphPanelButton.Down)
            {
                graphPanelListGridView.Columns[Constant.DASHBOARD_GRID_HEADER_GRAPHPANEL_NAME_TEXT].Width = 90;
            }

            for (int i = 0; i < graphPanelListGridView.Columns.Count; ++i)
            {
                // Every column is made read-only.
                graphPanelListGridView.Columns[i].OptionsColumn.AllowEdit = false;
            }

            if (diagnosisPanelButton.Down)
            {
                // The list data is filled after the grid layout is set. A return value of -1
                // signals failure: the grid is detached from its data and the mode's error message
                // is shown.
                if (_viewModel.SetDiagnosisPanelListData() == -1)
                {
                    this.graphPanelListGridControl.DataSource = null;
                    AppUtils.ShowErrorMessage(ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_LIST_CREATE_ERROR_MESSAGE);
                    return;
                }
            }
            else
            {
                if (_viewModel.SetGraphPanelListData() == -1)
                {
                    this.graphPanelListGridControl.DataSource = null;
                    AppUtils.ShowErrorMessage(Constant.DASHBOARD_GRAPH_PANEL_LIST_CREATE_ERROR_TEXT);
                    return;
                }
            }
        }

        /// <summary>
        /// マウスが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void graphPanelListGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Resets downHitInfo on every press. A hit is recorded only for a left press on a data
            // row (RowHandle >= 0), and any held modifier key means no drag is prepared.
            DashboardCommon.SetAllowFocus(true, this.graphPanelListGridView);

            GridView view = sender as GridView;
            downHitInfo = null;

            // Converts the mouse position to a grid hit before the modifier check.
            GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None)
                return;
            if (e.Button == MouseButtons.Left && hit.RowHandle >= 0)
                downHitInfo = hit;
        }

        /// <summary>
        /// マウスが動いた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void graphPanelListGridView_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            // The first move with the left button held after a recorded press starts a Move drag
            // carrying the pressed row's DataRow. Clearing downHitInfo means one press starts at
            // most one drag, and marking the event handled stops the grid from processing this
            // move further.
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                DataRow row = view.GetDataRow(downHitInfo.RowHandle);
                view.GridControl.DoDragDrop(row, DragDropEffects.Move);
                downHitInfo = null;
                DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            }
        }
        /// <summary>
        /// 画像の表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void graphPanelListGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // カラム名が連番なら
            if (e.Column.FieldName == Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE)
            {
                // In the number column, each cell's value is compared with the PanelId of every
                // panel in GraphPanelList. The (int) cast throws if the value is null or not a
                // boxed int, and the scan does not stop at a match, so duplicate ids each redraw
                // the icon and the last one wins.
                foreach (PanelData panel in _viewModel.GraphPanelList)
                {
                    if (panel.PanelId == (int)e.CellValue)
                    {
                        TextEditViewInfo viewInfo = (((e.Cell as GridCellInfo).ViewInfo) as TextEditViewInfo);

                        if (diagnosisPanelButton.Down)
                        {
                            // In diagnosis mode the icon index is PanelType minus
                            // MAX_RETENTION_PERIOD. For example, if that constant were 10,
                            // PanelType 12 would select image 2, and an index below the zero
                            // constant draws no icon.
                            if (panel.PanelType - MAX_RETENTION_PERIOD >= ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_TYPE_INDEX_ZERO)
                            {
                                viewInfo.ContextImage = diagnosisImageCollection.Images[panel.PanelType - MAX_RETENTION_PERIOD];
                            }
                        }
                        else
                        {
                            // In graph mode the icon index is the numeric value of the Graph enum.
                            viewInfo.ContextImage = graphImageCollection.Images[((int)panel.Graph)];
                        }

                        // Recalculates the cell's view info so that the newly set image is laid
                        // out before drawing.
                        viewInfo.CalcViewInfo();
                    }
                }
            }
        }

        /// <summary>
        /// ダッシュボードのリサイズした時
        /// WaitPanelを中央に位置する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dashboard_Resize(object sender, EventArgs e)
        {
            // WaitPanelを中央に位置する
            AppUtils.CenteringWaitPanel(this);
        }

        /// <summary>
        /// ダッシュボード表示し直しの時
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">イベント引数</param>
        private void Dashboard_VisibleChanged(object sender, EventArgs e)
        {
            // The valid state is written to the DB and the message shown only when the control
            // becomes visible, the settings flag is set, and a Book with a nonzero Id is loaded.
            if ((sender as Dashboard).Visible && _settingDataChangeFlg && _viewModel.Book != null && _viewModel.Book.Id != 0)
            {
                _viewModel.UpdateValidInDB();
                //このbookを表示してくださいメッセージ追加
                AppUtils.ShowMessageOK(Constant.DASHBOARD_SETTING_POINT_INFO_CHANGE_MESSAGE);
            }
            // The flag is cleared on every visibility change, including hiding, so a pending
            // change that does not meet the conditions above is dropped.
            _settingDataChangeFlg = false;
        }

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-held components only on an explicit dispose, then lets the
            // base class release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

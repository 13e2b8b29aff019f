/*
 * Keeps the point-selection side panel and the selected graph panel's PanelData in step, in both
 * directions. updateFlowLayoutPanel copies a PanelData's points, period flags and graph-type rules
 * into the tree lists and editors, and updatePointList rebuilds the selected panel's PointList
 * from the tree nodes and reloads that panel. InitializePointTreeList registers the database
 * observer, sets up the columns and awaits both tree loads before binding the data source. Both
 * loads then prune every panel's points that are no longer valid in the database and refresh the
 * side panel. The remaining handlers move the item panel to any side of the split container, close
 * it, and limit what may be dragged between the trees.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;

using EdgeApp.Common;
using EdgeApp.Models;


using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTab;

namespace EdgeApp
{
    public partial class Graph : XtraUserControl
    {
        /// <summary>
        /// Fills the target-point trees and the editor states from the given PanelData, and sets
        /// _targetPointLimit, the number of points the current graph type allows. Each node keeps
        /// its PointData in Tag, which updatePointList and the check handler read back later.
        /// </summary>
        private void updateFlowLayoutPanel(PanelData panelData)
        {
            // Both lists are cleared first, so a null panelData leaves them empty and leaves every
            // other control as it was.
            targetPointTreeList.Nodes.Clear();
            targetPointSubTreeList.Nodes.Clear();

            if (panelData != null)
            {

                // ポイント情報を表示
                if (panelData.Graph == PanelData.GraphType.SCATTER)
                {
                    // A scatter plot splits its points over two lists: index 0 goes to the main
                    // tree and index 1 to the sub tree. Any points after the second are not shown.
                    if (panelData.PointList.Count >= 1)
                    {
                        PanelData.PointData point = panelData.PointList[0];

                        TreeListNode targetPointNode = targetPointTreeList.AppendNode(new object[] { point.ToString() }, null, point);

                        // ChangeIcon gets the node as well as the point, so the node's icon is set
                        // from that point.
                        ChangeIcon(point, targetPointNode);

                        targetPointNode.Checked = point.Check;
                    }

                    if (panelData.PointList.Count >= 2)
                    {
                        PanelData.PointData subPoint = panelData.PointList[1];

                        TreeListNode targetPointNode = targetPointSubTreeList.AppendNode(new object[] { subPoint.ToString() }, null, subPoint);

                        ChangeIcon(subPoint, targetPointNode);

                        targetPointNode.Checked = subPoint.Check;
                    }
                }
                else
                {
                    // Every other graph type puts all points into the main tree, in PointList
                    // order.
                    for (int i = 0; i < panelData.PointList.Count; i++)
                    {
                        PanelData.PointData point = panelData.PointList[i];

                        TreeListNode targetPointNode = targetPointTreeList.AppendNode(new object[] { point.ToString() }, null, point);

                        ChangeIcon(point, targetPointNode);

                        targetPointNode.Checked = point.Check;
                    }
                }

                // 日時の設定
                periodTreeList.Nodes[0].Checked = panelData.ExistDate1;
                // periodTreeList must already hold at least three nodes, one for each ExistDate
                // flag, or this indexing throws.
                periodTreeList.Nodes[1].Checked = panelData.ExistDate2;
                periodTreeList.Nodes[2].Checked = panelData.ExistDate3;

                // グラフの種類変更
                if (panelData.Graph == PanelData.GraphType.TIME_SERIES)
                {
                    graphTypeChangeButtonItem.Enabled = true;
                }
                else
                {
                    graphTypeChangeButtonItem.Enabled = false;
                }

                // グラフに表示できるポイント数
                if (panelData.Graph == PanelData.GraphType.TIME_SERIES && panelData.AxisY == PanelData.Axis.COMP_DATE)
                {
                    // The branches are tried in order and the first match wins. For example,
                    // TIME_SERIES with AxisY COMP_DATE gives 1, while TIME_SERIES with other axes
                    // and an AxisX other than POINT falls through to 12.
                    _targetPointLimit = 1;
                }
                else if (panelData.AxisX == PanelData.Axis.POINT)
                {
                    _targetPointLimit = 1;
                }
                else if (panelData.Graph == PanelData.GraphType.HISTOGRAM)
                {
                    _targetPointLimit = 1;
                }
                else if (panelData.Graph == PanelData.GraphType.SCATTER)
                {
                    _targetPointLimit = 1; // 散布図は2つ表示するので上限は1
                }
                else
                {
                    _targetPointLimit = 12;
                }

                // The day, month and year interval buttons are disabled only for BOX graphs.
                if (panelData.Graph != PanelData.GraphType.BOX)
                {
                    intervalDayButton.Enabled = true;
                    intervalMonthButton.Enabled = true;
                    intervalYearButton.Enabled = true;
                }
                else
                {
                    intervalDayButton.Enabled = false;
                    intervalMonthButton.Enabled = false;
                    intervalYearButton.Enabled = false;
                }

                // 散布図表示時の対象子ポイント表示
                if (panelData.Graph == PanelData.GraphType.SCATTER)
                {
                    // The sub target list, which holds the scatter plot's second point, is shown
                    // only for SCATTER.
                    targetPointSubLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    targetPointSubLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                
                // 日時、時刻の活性化
                if (panelData.Graph == PanelData.GraphType.TIME_SERIES && panelData.AxisY == PanelData.Axis.COMP_DATE)
                {
                    // The date and hour range editors are disabled for a COMP_DATE time series and
                    // enabled for every other case.
                    fromDateEdit.Enabled = false;
                    fromHourEdit.Enabled = false;
                    toDateEdit.Enabled = false;
                    toHourEdit.Enabled = false;
                }
                else
                {
                    fromDateEdit.Enabled = true;
                    fromHourEdit.Enabled = true;
                    toDateEdit.Enabled = true;
                    toHourEdit.Enabled = true;
                }

                // 列サイズの調整
                measurePointTreeList.BestFitColumns();
            }
        }

        /// <summary>
        /// Reverse of updateFlowLayoutPanel: rebuilds the selected panel's PointList from the
        /// current tree nodes, then redraws that panel.
        /// </summary>
        private void updatePointList()
        {
            PanelData panelData = (PanelData)_panelList[_selectedIndex].Tag;
            // The list is emptied first, so after this call it holds only what the trees hold. If
            // both trees are empty, it stays empty.
            panelData.PointList.Clear();

            if (panelData.Graph == PanelData.GraphType.SCATTER)
            {
                if (targetPointTreeList.Nodes.Count >= 1)
                {
                    TreeListNode targetPointNode = targetPointTreeList.Nodes[0];
                    PanelData.PointData point = (PanelData.PointData)targetPointNode.Tag;

                    // A fresh PointData is built from ParentId and Id, and the display settings
                    // are copied onto it. Building it anew is what lets isValidInDB be checked for
                    // the point in the non-scatter branch below.
                    PanelData.PointData pointData = new PanelData.PointData(point.ParentId, point.Id);
                    pointData.Graph = point.Graph;
                    pointData.Check = point.Check;
                    pointData.Color = point.Color;
                    pointData.Pattern = point.Pattern;
                    pointData.Axis = point.Axis;

                    // The node's Tag is replaced with the new object, so the tree node and
                    // PanelData.PointList share one instance. Later changes to Check through the
                    // tree are then seen in PanelData.
                    targetPointNode.Tag = pointData;

                    ChangeIcon((PanelData.PointData)targetPointNode.Tag, targetPointNode);

                    panelData.PointList.Add((PanelData.PointData)targetPointNode.Tag);
                }

                // The sub tree supplies the scatter plot's second point, so after this branch
                // PointList has at most two entries, in main then sub order.
                if (targetPointSubTreeList.Nodes.Count >= 1)
                {
                    TreeListNode targetPointNode = targetPointSubTreeList.Nodes[0];
                    PanelData.PointData point = (PanelData.PointData)targetPointNode.Tag;

                    PanelData.PointData pointData = new PanelData.PointData(point.ParentId, point.Id);
                    pointData.Graph = point.Graph;
                    pointData.Check = point.Check;
                    pointData.Color = point.Color;
                    pointData.Pattern = point.Pattern;
                    pointData.Axis = point.Axis;

                    targetPointNode.Tag = pointData;

                    ChangeIcon((PanelData.PointData)targetPointNode.Tag, targetPointNode);

                    panelData.PointList.Add((PanelData.PointData)targetPointNode.Tag);
                }
            }
            else
            {
                // システムDBに存在するポイントのみを取得
                foreach (TreeListNode node in targetPointTreeList.Nodes)
                {
                    PanelData.PointData point = (PanelData.PointData)node.Tag;

                    PanelData.PointData pointData = new PanelData.PointData(point.ParentId, point.Id);

                    // In the non-scatter branch, a point that fails isValidInDB is left out of
                    // PointList. Its node keeps the old Tag.
                    if (pointData.isValidInDB)
                    {
                        pointData.Graph = point.Graph;
                        pointData.Check = point.Check;
                        pointData.Color = point.Color;
                        pointData.Pattern = point.Pattern;
                        pointData.Axis = point.Axis;

                        node.Tag = pointData;

                        ChangeIcon((PanelData.PointData)node.Tag, node);

                        panelData.PointList.Add((PanelData.PointData)node.Tag); 
                    }
                }
            }

            // The panel is redrawn from the rebuilt PointList.
            ReloadAllPanelData(_panelList[_selectedIndex], true);
        }
        private void graphPanel_Paint(object sender, PaintEventArgs e)
        {
            // パネルの強調表示
            EmphasizeSelectedPanel();
        }

        /// <summary>
        /// Highlights the selected panel. Every panel in graphPanel is first reset to the skin mask
        /// color, then only _panelList[_selectedIndex] gets a color derived from the skin's Window
        /// color.
        /// </summary>
        private void EmphasizeSelectedPanel()
        {
            if (_panelList.Count == 0)
            {
                return;
            }

            // Resetting all panels first clears the highlight from the panel that was selected
            // before.
            foreach (PanelControl panel in graphPanel.Controls)
            {
                panel.BackColor = LookAndFeel.SkinMaskColor;
            }

            // 現在の色を取得
            Color color = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel).Colors.GetColor(DevExpress.Skins.CommonColors.Window);

            // If any channel is above 120, the window counts as light and is darkened by 20,
            // floored at 0. For example, (240,240,240) becomes (220,220,220), and (200,10,10)
            // becomes (180,0,0). Otherwise all channels are at most 120, so adding 20 stays within
            // 140. For example, (30,30,30) becomes (50,50,50).
            if (color.R > 120 || color.G > 120 || color.B > 120)
            {
                // 黒っぽく表示
                _panelList[_selectedIndex].BackColor = System.Drawing.Color.FromArgb(Math.Max(color.R - 20, 0), Math.Max(color.G - 20, 0), Math.Max(color.B - 20, 0));
            }
            else
            {
                // 白っぽく表示
                _panelList[_selectedIndex].BackColor = System.Drawing.Color.FromArgb(color.R + 20, color.G + 20, color.B + 20);
            }
        }

        /// <summary>
        /// async void, so the caller does not wait for it. The trees are filled only after both
        /// awaited loads finish, and DataSource is assigned only after that.
        /// </summary>
        private async void InitializePointTreeList(TreeList treeList)
        {
            // Listener(Observer)の登録
            foreach (string table in this._monitoringTables)
            {
                // Each table in _monitoringTables is registered with the setting database before
                // the observer is added, so updateTables is called for changes to those tables.
                SQLiteDBAccess.SettingInstance.AddMonitorTable(table);
            }
            SQLiteDBAccess.SettingInstance.AddObserver(updateTables);

            // TreeListコントロールの設定
            typeColumn.Format.Format = new PointTypeFormatter();
            // A Custom format type makes the column use PointTypeFormatter. Filtering by
            // DisplayText then matches the formatted text rather than the raw value.
            typeColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            typeColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // カラム名称の変更
            nameColumn.Caption = Constant.POINT_NAME;
            typeColumn.Caption = Constant.POINT_TYPE;
            unitColumn.Caption = Constant.POINT_UNIT;

            // ツリーのデータを更新
            await UpdatePointTreeList();
            // The group tree is loaded after the point tree. Both loads end by pruning the panels'
            // points and refreshing the side panel.
            await UpdateGroupTreeList();


            // dataSourceのセット
            treeList.DataSource = _treeModel.DataSource;
        }

        /// <summary>
        /// ポイント情報ツリーを更新
        /// </summary>
        /// <returns></returns>
        private async Task UpdatePointTreeList()
        {
            // ポイントツリー更新
            bool isConnected = await _treeModel.LoadPointList(false, false);
            // LoadPointList returns whether the connection succeeded. The type and unit columns
            // are shown only when it did, and panels are pruned only in that case.
            if (isConnected)
            {
                typeColumn.Visible = true;
                unitColumn.Visible = true;

                // グラフの更新
                if (_panelList.Count == 0)
                {
                    // With no panels there is nothing to prune, and updateFlowLayoutPanel is
                    // skipped as well.
                    return;
                }
                foreach (PanelControl panelControl in _panelList)
                {
                    PanelData panelData = (PanelData)panelControl.Tag;

                    // システムDBに存在するポイントのみを取得
                    List<PanelData.PointData> ectPoint = new List<PanelData.PointData>();
                    foreach (PanelData.PointData point in panelData.PointList)
                    {
                        // Each point is rebuilt from ParentId and Id so isValidInDB can be
                        // checked. Points that fail the check are dropped, and the survivors keep
                        // their display settings and their order.
                        PanelData.PointData pointData = new PanelData.PointData(point.ParentId, point.Id);

                        if (pointData.isValidInDB)
                        {
                            pointData.Graph = point.Graph;
                            pointData.Check = point.Check;
                            pointData.Color = point.Color;
                            pointData.Pattern = point.Pattern;
                            pointData.Axis = point.Axis;
                            ectPoint.Add(pointData);
                        }
                    }
                    // A new list is assigned instead of changing the old one in place, so the loop
                    // over the old PointList is not disturbed.
                    panelData.PointList = ectPoint;

                    ReloadAllPanelData(panelControl, true);
                }

                // After all panels are pruned, the side panel is refilled from _selectedGraphData
                // so it no longer shows dropped points.
                updateFlowLayoutPanel(_selectedGraphData);
            }
            else
            {
                // On a failed connection the type and unit columns are hidden, and the panels'
                // PointLists are left untouched.
                typeColumn.Visible = false;
                unitColumn.Visible = false;
            }
        }

        /// <summary>
        /// グループツリーを更新
        /// </summary>
        /// <returns></returns>
        private async Task UpdateGroupTreeList()
        {
            // Unlike UpdatePointTreeList, this path does not check a connection result. It always
            // prunes and reloads every panel after the group list loads.
            await _groupTreeModel.LoadGroupList();

            // グラフの更新
            if (_panelList.Count == 0)
            {
                return;
            }
            foreach (PanelControl panelControl in _panelList)
            {
                PanelData panelData = (PanelData)panelControl.Tag;

                // システムDBに存在するポイントのみを取得
                List<PanelData.PointData> ectPoint = new List<PanelData.PointData>();
                foreach (PanelData.PointData point in panelData.PointList)
                {
                    PanelData.PointData pointData = new PanelData.PointData(point.ParentId, point.Id);

                    if (pointData.isValidInDB)
                    {
                        pointData.Graph = point.Graph;
                        pointData.Check = point.Check;
                        pointData.Color = point.Color;
                        pointData.Pattern = point.Pattern;
                        pointData.Axis = point.Axis;
                        ectPoint.Add(pointData);
                    }
                }
                panelData.PointList = ectPoint;

                ReloadAllPanelData(panelControl, true);
            }

            updateFlowLayoutPanel(_selectedGraphData);
        }
        #region アイテムパネルの表示・非表示

        /// <summary>
        /// アイテムパネルの右上のバツボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // The Top and Left handlers put displayItemsPanel in Panel1, and Bottom and Right put
            // it in Panel2. Closing therefore shows only the other panel, the one holding the
            // graphs.
            if(itemPanelTopCheckItem.Checked || itemPanelLeftCheckItem.Checked)
            {
                splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel2;
            }
            else
            {
                splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel1;
            }

            // The toggle button is released so it matches the now hidden item panel.
            displaySelectItemPanelButton.Down = false;
        }

        /// <summary>
        /// アイテムパネルの右上のメニューボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonMenu_Click(object sender, EventArgs e)
        {
            // The menu opens at the current screen position of the mouse.
            itemPanelPopupMenu.ShowPopup(Control.MousePosition);
        }
        #endregion

        #region アイテムパネルの右上メニュー

        /// <summary>
        /// 表示項目一覧（上下左右）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemPanelTopCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Acts only when the item becomes checked. Unchecking does nothing here, and the
            // layout of the newly checked side replaces it.
            if(itemPanelTopCheckItem.Checked)
            {
                measurePointComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                measurePointTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                targetPointTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                periodTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                // SwapPanels makes sure displayItemsPanel ends up in Panel1, which is the top when
                // the split is vertical. If it is already there, no swap happens.
                if (splitContainerControl.Panel2.Controls[0] == displayItemsPanel)
                {
                    splitContainerControl.SwapPanels();
                }
                splitContainerControl.Horizontal = false;
                // Horizontal = false stacks the panels vertically. The item panel's height is set
                // by VERTICAL_SPLITTER_POSITION.
                splitContainerControl.SplitterPosition = VERTICAL_SPLITTER_POSITION;

                measurePointComboBox.Location = MEASURE_POINT_COMBO_BOX_VERTICAL_LOCATION;
                measurePointComboBox.Size = MEASURE_POINT_COMBO_BOX_SIZE;
                measurePointTreeList.Location = MEASURE_POINT_TREE_LIST_VERTICAL_LOCATION;
                measurePointTreeList.Size = MEASURE_POINT_TREE_LIST_SIZE;
                targetPointTreeList.Location = TARGET_POINT_TREE_LIST_VERTICAL_LOCATION;
                targetPointTreeList.Size = TARGET_POINT_TREE_LIST_SIZE;
                periodTreeList.Location = PERIOD_TREE_LIST_VERTICAL_LOCATION;
                periodTreeList.Size = PERIOD_TREE_LIST_SIZE;
            }
        }

        private void itemPanelBottomCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (itemPanelBottomCheckItem.Checked)
            {
                measurePointComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                measurePointTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                targetPointTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                periodTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                if (splitContainerControl.Panel1.Controls[0] == displayItemsPanel)
                {
                    splitContainerControl.SwapPanels();
                }
                splitContainerControl.Horizontal = false;
                // For the bottom layout the item panel is in Panel2. The splitter is measured from
                // the top, so subtracting from the control's height gives the item panel the same
                // height as in the top layout.
                splitContainerControl.SplitterPosition = this.Height - VERTICAL_SPLITTER_POSITION;

                measurePointComboBox.Location = MEASURE_POINT_COMBO_BOX_VERTICAL_LOCATION;
                measurePointComboBox.Size = MEASURE_POINT_COMBO_BOX_SIZE;
                measurePointTreeList.Location = MEASURE_POINT_TREE_LIST_VERTICAL_LOCATION;
                measurePointTreeList.Size = MEASURE_POINT_TREE_LIST_SIZE;
                targetPointTreeList.Location = TARGET_POINT_TREE_LIST_VERTICAL_LOCATION;
                targetPointTreeList.Size = TARGET_POINT_TREE_LIST_SIZE;
                periodTreeList.Location = PERIOD_TREE_LIST_VERTICAL_LOCATION;
                periodTreeList.Size = PERIOD_TREE_LIST_SIZE;
            }
        }

        private void itemPanelLeftCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (itemPanelLeftCheckItem.Checked)
            {
                // In the side layouts the controls are also anchored to the right, so they stretch
                // with the width of the item panel.
                measurePointComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                measurePointTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                targetPointTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                periodTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                if (splitContainerControl.Panel2.Controls[0] == displayItemsPanel)
                {
                    splitContainerControl.SwapPanels();
                }
                // Horizontal = true puts the panels side by side, with the item panel in Panel1 on
                // the left.
                splitContainerControl.Horizontal = true;
                splitContainerControl.SplitterPosition = HORIZONTAL_SPLITTER_POSITION;

                measurePointComboBox.Location = MEASURE_POINT_COMBO_BOX_HORIZONTAL_LOCATION;
                measurePointComboBox.Size = MEASURE_POINT_COMBO_BOX_SIZE;
                measurePointTreeList.Location = MEASURE_POINT_TREE_LIST_HORIZONTAL_LOCATION;
                measurePointTreeList.Size = MEASURE_POINT_TREE_LIST_SIZE;
                targetPointTreeList.Location = TARGET_POINT_TREE_LIST_HORIZONTAL_LOCATION;
                targetPointTreeList.Size = TARGET_POINT_TREE_LIST_SIZE;
                periodTreeList.Location = PERIOD_TREE_LIST_HORIZONTAL_LOCATION;
                periodTreeList.Size = PERIOD_TREE_LIST_SIZE;
            }
        }

        private void itemPanelRightCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (itemPanelRightCheckItem.Checked)
            {
                measurePointComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                measurePointTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                targetPointTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                periodTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                if (splitContainerControl.Panel1.Controls[0] == displayItemsPanel)
                {
                    splitContainerControl.SwapPanels();
                }
                splitContainerControl.Horizontal = true;
                // The item panel is in Panel2 here, so measuring from the control's width gives it
                // the same width as in the left layout.
                splitContainerControl.SplitterPosition = this.Width - HORIZONTAL_SPLITTER_POSITION;

                measurePointComboBox.Location = MEASURE_POINT_COMBO_BOX_HORIZONTAL_LOCATION;
                measurePointComboBox.Size = MEASURE_POINT_COMBO_BOX_SIZE;
                measurePointTreeList.Location = MEASURE_POINT_TREE_LIST_HORIZONTAL_LOCATION;
                measurePointTreeList.Size = MEASURE_POINT_TREE_LIST_SIZE;
                targetPointTreeList.Location = TARGET_POINT_TREE_LIST_HORIZONTAL_LOCATION;
                targetPointTreeList.Size = TARGET_POINT_TREE_LIST_SIZE;
                periodTreeList.Location = PERIOD_TREE_LIST_HORIZONTAL_LOCATION;
                periodTreeList.Size = PERIOD_TREE_LIST_SIZE;
            }
        }

        /// <summary>
        /// 表示切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemPanelCloseButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same rule as the close button: the item panel is in Panel1 for Top and Left, so the
            // other panel is the one left visible.
            if (itemPanelTopCheckItem.Checked || itemPanelLeftCheckItem.Checked)
            {
                splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel2;
            }
            else
            {
                splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel1;
            }

            displaySelectItemPanelButton.Down = false;
        }

        #endregion

        #region 表示項目一覧（測定ポイント、日時、計測点）

        /// <summary>
        /// 計測点ツリー　チェック状態をパネルデータに反映
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void targetPointTreeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // While another operation runs, the user is shown a message and the new check state is
            // not written to PanelData.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            //nodeのCheck状態を設定
            // パネルデータに反映
            PanelData.PointData node = (PanelData.PointData)e.Node.Tag;
            // The Tag is the PointData shared with PanelData.PointList, which updatePointList set
            // up, so this writes the check state straight into the panel's data.
            node.Check = e.Node.Checked;


            // Only the nodes of the list that raised the event are counted. For a scatter plot
            // that is either the main list or the sub list.
            bool isCheckedNode = false;
            foreach (TreeListNode node2 in ((TreeList)sender).Nodes)
            {
                if (node2.Checked)
                {
                    isCheckedNode = true;
                    break;
                }
            }

            // If at least one node is still checked, the point list is rebuilt and the chart
            // redrawn.
            if (isCheckedNode)
            {
                // ポイントリストの情報をPanelDataに登録
                updatePointList();
                return;
            }

            // With no node checked, the chart is emptied without a reload. Each XtraTabControl in
            // the selected panel has the series cleared on the chart in its first tab page.
            foreach (Control panelControl in _panelList[_selectedIndex].Controls)
            {
                if (panelControl.GetType().Equals(typeof(XtraTabControl)))
                {
                    XtraTabPage existPage = ((XtraTabControl)panelControl).TabPages[0];

                    ((EDGChart)existPage.Controls[0]).Series.Clear();

                    // A scatter chart whose Titles count is exactly two loses its second title.
                    // The first title, if present, is then blanked.
                    if (_selectedGraphData.Graph == PanelData.GraphType.SCATTER && ((EDGChart)existPage.Controls[0]).Titles.Count == 2)
                    {
                        ((EDGChart)existPage.Controls[0]).Titles.Remove(((EDGChart)existPage.Controls[0]).Titles[1]);
                    }

                    if (((EDGChart)existPage.Controls[0]).Titles.Count != 0)
                    {
                        ((EDGChart)existPage.Controls[0]).Titles[0].Text = "";
                    }
                }
            }

        }

        /// <summary>
        /// 測定ポイントツリー　DragCursors
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void measurePointTreeList_DragOver(object sender, DragEventArgs e)
        {
            // Any drop that would insert a node into the measurement point tree is refused, so
            // nodes can only be dragged out of it.
            if (measurePointTreeList.GetDXDragEventArgs(e).DragInsertPosition != DragInsertPosition.None)
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// 測定ポイントツリー　ドラッグアイコン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void measurePointTreeList_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // An image index of -1 shows no drag indicator image while a measurement point node is
            // dragged.
            e.ImageIndex = -1;
        }

        /// <summary>
        /// 計測点ツリー　ドラッグ同士はクリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void targetPointTreeList_MouseDown(object sender, MouseEventArgs e)
        {
            // The measurement tree is always cleared, and so is the target list that was not
            // clicked. After a click, only the clicked list keeps a selection.
            measurePointTreeList.ClearSelection();

            if(sender == targetPointTreeList)
            {
                targetPointSubTreeList.ClearSelection();
            }
            else if(sender == targetPointSubTreeList)
            {
                targetPointTreeList.ClearSelection();
            }
            
        }


        /// <summary>
        /// 計測点ツリー　DragCursors
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void targetPointTreeList_DragOver(object sender, DragEventArgs e)
        {

            // ドラッグ中はCopy
            if (!e.Data.GetDataPresent(typeof(TreeListNode)))
                return;

            // Only drags that carry a TreeListNode get this far. args.Node is the dragged node,
            // and its Level decides below whether it may be copied.
            DXDragEventArgs args = ((TreeList)sender).GetDXDragEventArgs(e);

            // 測定ポイントで選択出来るポイント判定
            switch (measurePointComboBox.SelectedIndex)
            {
                // With the first combo entry selected, only nodes below the root level (Level > 0)
                // may be copied. Root nodes keep the default effect.
                case 0:
                    if (args.Node.Level > 0)
                    {
                        args.Effect = DragDropEffects.Copy;    
                    }
                    break;
                // With the second entry selected, any node may be copied, whatever its level.
                case 1:
                    args.Effect = DragDropEffects.Copy;
                    break;
                // For any other index the effect is left unchanged.
                default:
                    break;
            }
        }

        #endregion
    }
}

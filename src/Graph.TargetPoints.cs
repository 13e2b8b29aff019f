/*
 * Manages the list of measurement points shown on the selected graph. Points dragged in from the
 * measurement tree are checked and turned into PointData rows, each with an axis, a chart style
 * and an icon. The list's popup menu and buttons then change a point's axis, change chart styles
 * across the whole point list, or delete rows. Most handlers first stop if another edit mode is
 * running (IsExecuteOther). They work on the shared _selectedGraphData.PointList, and afterwards
 * they call updatePointList or ReloadAllPanelData so the legend or the graph is redrawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;

using EdgeApp.Common;
using EdgeApp.Models;

using static EdgeApp.PanelData;

namespace EdgeApp
{
    public partial class Graph : XtraUserControl
    {
        /// <summary>
        /// 測定点リストにマウスボタンを離したときに実行されます。
        /// </summary>
        /// <param name="sender">targetPointTreeList</param>
        /// <param name="e">DragEventArgs</param>
        private void targetPointTreeList_DragDrop(object sender, DragEventArgs e)
        {
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // A drop onto a node as a child reports no effect to the drag source. New rows are
            // still appended at root level below, because AppendNode is given a null parent.
            if (targetPointTreeList.GetDXDragEventArgs(e).DragInsertPosition == DragInsertPosition.AsChild)
                e.Effect = DragDropEffects.None;

            // The sender is the list that receives the rows, but the points are read from the
            // measurePointTreeList selection and not from the drag data.
            var dropTreeList = (TreeList)sender;
            var nodes = new List<PointInfo>();

            // 測定点リストで選択されたノードをnodesにいれる
            foreach (TreeListNode node in measurePointTreeList.Selection)
            {
                PointInfo[] pointInfo;
                // The combo index picks how a selected node becomes points: 0 means single points
                // and 1 means group expansion. Any other index throws.
                switch (measurePointComboBox.SelectedIndex)
                {
                    // 個別の測定点
                    case 0:
                        // ルートノードの下がメインメータ以下になっている
                        if (node.Level > 0)
                        {
                            // Level-0 root nodes give no point, so only nodes below the root can
                            // be added in single-point mode.
                            pointInfo = new PointInfo[] { PointTreeModel.CreatePointInfoWithNode(node) };
                        }
                        else
                        {
                            pointInfo = new PointInfo[0];
                        }
                        break;
                    // グループ化機能
                    case 1:
                        // A group node is expanded into all the points it contains, so one
                        // selected node can give several PointInfo entries.
                        pointInfo = GroupTreeModel.CreatePointInfoWithInNode(node);
                        break;
                    default:
                        throw new InvalidOperationException();
                }

                // ノード結合
                nodes.AddRange(pointInfo);
            }

            // 重複を削除
            nodes = nodes.Distinct().ToList();

            // 現在ある対象機器とドラッグアンドドロップしたノードフルレングスが上限を超えていたら処理を抜ける
            if (dropTreeList.Nodes.Count + nodes.Count > _targetPointLimit)
            {
                // The limit counts distinct new points plus the rows already present. For example,
                // with a limit of 10, 8 rows and 3 new points make 11, so the whole drop is
                // rejected and nothing is added.
                AppUtils.ShowMessageOK(string.Format(Constant.GRAPH_CREATE_MSG_MAX_POINT, _targetPointLimit));
                return;
            }

            // Every point is checked before any is added, so one bad point cancels the whole drop.
            foreach (var node in nodes)
            {
                // 円グラフ、パレート図、ランキング表の場合は、積算電力の測定点、配下に含まれないかをチェックします
                // メインメータの配下で 電力を選択した場合は追加されてしまうので
                if (_selectedGraphData.Graph == GraphType.PIE || _selectedGraphData.Graph == GraphType.PARETO || _selectedGraphData.Graph == GraphType.RANK)
                {
                    // 現在ある対象機器とドラッグアンドドロップしたノードに積算電力があったら処理を抜ける
                    if (node.Type == 3)
                    {
                        // Pie, Pareto and ranking graphs refuse a point of Type 3. One such point
                        // in a group expansion is enough to stop the drop.
                        AppUtils.ShowMessageOK(Constant.GRAPH_MSG_NOT_ADD_POINT_POWER);
                        return;
                    }
                }

                // nodeに入っているデータがtargetPointListに入ってないかチェックする
                foreach (var data in _selectedGraphData.PointList)
                {
                    // Points already on the graph are matched by their display string, not by
                    // object equality.
                    if (data.ToString() == node.ToString())
                    {
                        AppUtils.ShowMessageOK(Constant.GRAPH_CREATE_MSG_SAME_POINT);
                        return;
                    }
                }
            }

            // The list can be empty here, for example when only root nodes were selected in
            // single-point mode. The checks above then passed with nothing to add.
            if (nodes.Count == 0)
            {
                return;
            }

            // counter counts every entry looked at, null ones too, and later sets how many
            // trailing rows get selected.
            int counter = 0;
            foreach (PointInfo node in nodes)
            {
                // MeasurePointのPointInfoをtargetPointListのViewModelに入る形に変更する
                if (node != null)
                {
                    // Every new point starts on the first axis, whatever the graph's axis setting.
                    PointData data = new PointData(node);
                    data.Axis = 1;

                    if (_selectedGraphData.Graph == GraphType.TIME_SERIES)
                    {
                        // On a time-series graph, a point with ParentId 1001 or Type 1 is drawn as
                        // bars and any other point as a line.
                        if (data.ParentId == 1001 || data.Type == 1)
                        {
                            data.Graph = GraphType.BAR;
                        }
                        else
                        {
                            data.Graph = GraphType.LINE;
                        }
                    }
                    else
                    {
                        data.Graph = _selectedGraphData.Graph;
                    }

                    if (_selectedGraphData.Graph == GraphType.TIME_SERIES)
                    {
                        // New points follow the stacking already used. If a STACK point exists, a
                        // new bar becomes STACK. If a FULLSTACK point exists, every new point
                        // becomes FULLSTACK, lines included.
                        if (_selectedGraphData.PointList.Any<PointData>(point => { return point.Graph == GraphType.STACK; }))
                        {
                            if (data.Graph == GraphType.BAR)
                            {
                                data.Graph = GraphType.STACK;
                            }
                        }
                        else if (_selectedGraphData.PointList.Any<PointData>(point => { return point.Graph == GraphType.FULLSTACK; }))
                        {
                            data.Graph = GraphType.FULLSTACK;
                        }
                    }
                    // targetPointListにnodeの測定点を追加
                    TreeListNode graphViewModel = dropTreeList.AppendNode(new object[] {
                        data.ToString()
                    }, null, data);

                    // The icon index is the GraphType's numeric value, so the image list order has
                    // to follow the enum order. ChangeIcon uses the same mapping.
                    graphViewModel.ImageIndex = (int)data.Graph;
                    graphViewModel.SelectImageIndex = (int)data.Graph;
                    // The row's check box and data.Check are set together so that both start as
                    // visible.
                    graphViewModel.CheckState = CheckState.Checked;
                    data.Check = true;
                }

                counter++;
            }

            // 追加したノードを選択状態にする
            dropTreeList.Focus();
            // The new rows are the last counter rows. For example, 5 existing rows plus 3 added
            // select rows 5 to 7 and focus row 7.
            dropTreeList.ClearSelection();
            dropTreeList.SelectNodes(dropTreeList.Nodes.Count - counter, dropTreeList.Nodes.Count - 1);
            dropTreeList.FocusedNode = dropTreeList.Nodes[dropTreeList.Nodes.Count - 1];

            // 凡例を更新
            updatePointList();
        }


        /// <summary>
        /// 種別に合わせたアイコンに変更する
        /// </summary>
        /// <param name="data">PointDataクラス</param>
        /// <param name="node">TreeListNodeクラス</param>
        public void ChangeIcon(PointData data, TreeListNode node)
        {
            if (data == null)
            {
                throw new ArgumentNullException();
            }

            if (node == null)
            {
                throw new ArgumentNullException();
            }

            // Both arguments are required. The icon is taken from the point's current Graph value,
            // as when rows are added by a drop.
            node.ImageIndex = (int)data.Graph;
            node.SelectImageIndex = (int)data.Graph;
        }


        /// <summary>
        /// Before the point menu opens on a right-click, the three axis menu items are set to match
        /// the focused point. An Axis value other than 2 or 3 shows as the first axis.
        /// </summary>
        private void targetPointTreeList_RowClick(object sender, RowClickEventArgs e)
        {
            //右クリック押下の場合
            if (((MouseEventArgs)e).Button == MouseButtons.Right)
            {
                PointData data;

                //targetPointSubTreeListで右クリックした場合
                if (((Control)sender).Name == "targetPointSubTreeList")
                {
                    // The clicked list is found by control name, and its focused node's Tag holds
                    // the PointData.
                    data = (PointData)this.targetPointSubTreeList.FocusedNode.Tag;
                }
                else
                {
                    data = (PointData)this.targetPointTreeList.FocusedNode.Tag;
                }

                if (data.Axis == 2)
                {
                    axisFirstCheckItem.Checked = false;
                    axisSecondCheckItem.Checked = true;
                    axisThirdCheckItem.Checked = false;
                }
                else if (data.Axis == 3)
                {
                    axisFirstCheckItem.Checked = false;
                    axisSecondCheckItem.Checked = false;
                    axisThirdCheckItem.Checked = true;
                }
                else
                {
                    axisFirstCheckItem.Checked = true;
                    axisSecondCheckItem.Checked = false;
                    axisThirdCheckItem.Checked = false;
                }

                //ポップアップを表示
                pointListPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Does the same as the right-click handler, but for the menu button inside a row. The
        /// owning list is the editor's parent control, not the sender.
        /// </summary>
        private void repositoryItemMenuButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            PointData data;

            //targetPointSubTreeListで右クリックした場合
            if (((Control)sender).Parent.Name == "targetPointSubTreeList")
            {
                data = (PointData)this.targetPointSubTreeList.FocusedNode.Tag;
            }
            else
            {
                data = (PointData)this.targetPointTreeList.FocusedNode.Tag;
            }

            if (data.Axis == 2)
            {
                axisFirstCheckItem.Checked = false;
                axisSecondCheckItem.Checked = true;
                axisThirdCheckItem.Checked = false;
            }
            else if (data.Axis == 3)
            {
                axisFirstCheckItem.Checked = false;
                axisSecondCheckItem.Checked = false;
                axisThirdCheckItem.Checked = true;
            }
            else
            {
                axisFirstCheckItem.Checked = true;
                axisSecondCheckItem.Checked = false;
                axisThirdCheckItem.Checked = false;
            }

            //ポップアップを表示
            pointListPopupMenu.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// 表示するポップアップメニューの設定を行います。
        /// </summary>
        private void pointListPopupMenu_Popup(object sender, EventArgs e)
        {
            // 2軸の場合のみ軸変更の表示を行う
            if (_selectedGraphData.AxisY == PanelData.Axis.COMP_POINT)
            {
                // Moving a point to another axis is offered only when the graph's Y axis mode is
                // COMP_POINT.
                setAxisSubItem.Enabled = true;
            }
            else
            {
                setAxisSubItem.Enabled = false;
            }
        }

        /// <summary>
        /// グラフ種類変更ボタンクリック時の処理を行います。
        /// </summary>
        private void graphTypeChangeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // 他編集モードが編集中の場合は処理を抜ける
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // nullの場合は処理を抜ける
            if (sender == null)
            {
                throw new ArgumentNullException();
            }

            if (e == null)
            {
                throw new ArgumentNullException();
            }

            // The style change always works on the focused row of the main list, never the sub
            // list.
            PanelData.PointData data = (PanelData.PointData)targetPointTreeList.FocusedNode.Tag;
            using (var dialog = new GraphTypeSelectDialog())
            {
                // The dialog gets the graph data and starts with the point's current style
                // selected.
                dialog.GraphData = _selectedGraphData;
                dialog.type = data.Graph;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // STACK is applied to the focused point and to every BAR or FULLSTACK point,
                    // so bars never mix plain and stacked styles.
                    if (dialog.type == GraphType.STACK)
                    {
                        data.Graph = GraphType.STACK;
                        foreach (var point in _selectedGraphData.PointList)
                        {
                            if (point.Graph == GraphType.BAR || point.Graph == GraphType.FULLSTACK)
                            {
                                point.Graph = GraphType.STACK;
                            }
                        }
                    }
                    else if (dialog.type == GraphType.FULLSTACK)
                    {
                        // FULLSTACK is applied to every point on the graph, lines included.
                        foreach (var point in _selectedGraphData.PointList)
                        {
                            point.Graph = GraphType.FULLSTACK;
                        }
                    }
                    else if (dialog.type == GraphType.BAR)
                    {
                        // Choosing BAR turns the focused point and every STACK or FULLSTACK point
                        // back into plain bars.
                        data.Graph = dialog.type;
                        foreach (var point in _selectedGraphData.PointList)
                        {
                            if (point.Graph == GraphType.STACK || point.Graph == GraphType.FULLSTACK)
                            {
                                point.Graph = dialog.type;
                            }
                        }
                    }
                    else
                    {
                        // Any other style changes only the focused point, but also pulls every
                        // FULLSTACK point along. For example, with points A (LINE) and B
                        // (FULLSTACK), choosing LINE for A makes B a line too.
                        data.Graph = dialog.type;
                        foreach (var point in _selectedGraphData.PointList)
                        {
                            if (point.Graph == GraphType.FULLSTACK)
                            {
                                point.Graph = dialog.type;
                            }
                        }
                    }

                    // The list is refreshed only when the dialog returns OK, so cancelling leaves
                    // every point unchanged.
                    updatePointList();
                }
            };
        }

        /// <summary>
        /// axisFirstCheckItmのチェック状態が変更された場合、
        /// </summary>
        private void axisFirstCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // 他編集モードが編集中の場合は処理を抜ける
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // データを更新する
            PanelData.PointData data = (PanelData.PointData)targetPointTreeList.FocusedNode.Tag;
            // A point already on this axis is left alone, so the graph is not reloaded.
            if (data.Axis == 1)
            {
                return;
            }
            // Only a change to checked sets the axis. Unchecking the item changes nothing.
            if (axisFirstCheckItem.Checked)
            {
                data.Axis = 1;

                // グラフ更新
                ReloadAllPanelData(_panelList[_selectedIndex], true);
            }
        }

        /// <summary>
        /// axisSecondCheckItmのチェック状態が変更された場合、
        /// </summary>
        private void axisSecondCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // 他編集モードが編集中の場合は処理を抜ける
            if (IsExecuteOther())
            {
                // Same guard and flow as the first-axis handler, but for axis 2.
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // データを更新する
            PanelData.PointData data = (PanelData.PointData)targetPointTreeList.FocusedNode.Tag;
            if (data.Axis == 2)
            {
                return;
            }
            if (axisSecondCheckItem.Checked)
            {
                data.Axis = 2;

                // グラフ更新
                ReloadAllPanelData(_panelList[_selectedIndex], true);
            }
        }

        /// <summary>
        /// axisThirdCheckItmのチェック状態が変更された場合、
        /// </summary>
        private void axisThirdCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // 他編集モードが編集中の場合は処理を抜ける
            if (IsExecuteOther())
            {
                // Same guard and flow as the first-axis handler, but for axis 3.
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // データを更新する
            PanelData.PointData data = (PanelData.PointData)targetPointTreeList.FocusedNode.Tag;
            if (data.Axis == 3)
            {
                return;
            }
            if (axisThirdCheckItem.Checked)
            {
                data.Axis = 3;

                // グラフ更新
                ReloadAllPanelData(_panelList[_selectedIndex], true);
            }
        }

        /// <summary>
        /// 測定点の選択を削除する
        /// </summary>
        /// <param name="sender">適用</param>
        /// <param name="e">ItemClickEventArgs</param>
        private void deletePointButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // 他編集モードが編集中の場合は処理を抜ける
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // Rows selected in the main list are removed first. The sub list is used only when the
            // main list has no selection.
            if (targetPointTreeList.Selection.Count >= 1)
            {
                // The count is read before the loop and index 0 is taken on each pass, because
                // each removal changes the selection collection.
                int maxNum = targetPointTreeList.Selection.Count;
                for (int i = 0; i < maxNum; i++)
                {
                    targetPointTreeList.Selection[0].Remove();
                }
            }
            else if (targetPointSubTreeList.Selection.Count >= 1)
            {
                // Only one selected row of the sub list is removed per click.
                targetPointSubTreeList.Selection[0].Remove();
            }

            // 凡例を更新
            updatePointList();
        }
    }
}

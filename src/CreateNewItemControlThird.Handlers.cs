/*
 * Handles the third wizard page, where the user sets the display interval, the date periods and
 * the measurement points for the graph. Load copies captions and visibility flags from the shared
 * view model, refills the target lists, applies the stored interval (which resets the default
 * periods) and then shows the source tree. Points are dragged from the measurement-point tree into
 * one target list, or into an X list and a Y list for scatter graphs, and each target node's Tag
 * holds a PanelData.PointData. OK writes the lists back into the view model and sets the form's
 * result, while Back saves them and rebuilds page two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EdgeApp.Common;
using EdgeApp.Models;
using EdgeApp._Demo;

namespace EdgeApp
{
    /// <summary>
    /// グラフ新規作成 3ページめ（項目選択）：表示間隔・表示期間・対象計測点
    /// </summary>
    public partial class CreateNewItemControlThird
    {
        /// <summary>
        /// グラフ表示期間制限値（月）
        /// </summary>
        private const int MAX_PERIOD_MONTH = 119;

        /// <summary>
        /// グラフ表示期間デフォルト値.月
        /// </summary>
        private const int DEFAULT_PERIOD_MONTH = 11;

        /// <summary>
        /// 期間グリッドの日時書式
        /// </summary>
        private string TIME_FORMAT_YYYYMMDDHH = Constant.TIME_FORMAT_YYYYMMDDHH;

        /// <summary>
        /// ViewModel
        /// </summary>
        private CreateNewItemFormViewModel _viewModel;

        /// <summary>
        /// 期間グリッドの行（表示する期間数だけ）
        /// </summary>
        private List<GraphPeriod> _peliodList = new List<GraphPeriod>();

        /// <summary>
        /// These are the data sources for the two views of the source tree. Both are loaded
        /// asynchronously in Load, and measurePointComboBox index 0 or 1 chooses between them.
        /// </summary>
        private PointTreeModel _treeModel = new PointTreeModel();
        private GroupTreeModel _groupTreeModel = new GroupTreeModel();

        /// <summary>
        /// グラフの描画に必要なデータ内容
        /// </summary>
        public PanelData GraphData { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateNewItemControlThird()
        {
            // The view-model constructor chains to this one, so the designer controls exist before
            // _viewModel is assigned.
            InitializeComponent();
            InitializeText();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewModel">CreateNewItemViewModel</param>
        public CreateNewItemControlThird(CreateNewItemFormViewModel viewModel) : this()
        {
            // Load and every handler depend on _viewModel, so a null one is rejected at
            // construction.
            if (viewModel == null)
            {
                throw new ArgumentNullException();
            }
            _viewModel = viewModel;
        }

        /// <summary>
        /// 設定画面のロード時イベント
        /// </summary>
        private async void CreateNewItemControlThird_Load(object sender, EventArgs e)
        {
            // Every handler below reads the graph type, interval and periods through GraphData, so
            // it is set before anything else.
            GraphData = _viewModel.GraphData;

            // 選択内容の表示
            analysisMethodLabel.Text = _viewModel.AnalysisMethodLabel;
            simpleLabelItemAxisX.Text = _viewModel.AxisXLabel;
            axisXLabel.Text = _viewModel.AxisXLabelEx;
            simpleLabelItemAxisY.Text = _viewModel.AxisYLabel;
            axisYLabel.Text = _viewModel.AxisYLabelEx;
            // The Y-axis caption and its layout item are shown or hidden together.
            var yVisibility = _viewModel.AxisYLabelVisible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            simpleLabelItemAxisY.Visibility = yVisibility;
            layoutControlItemAxisY.Visibility = yVisibility;

            // 散布図はX軸・Y軸の2つのリスト
            bool scatter = GraphData.Graph == PanelData.GraphType.SCATTER;
            // Only scatter graphs use the second (Y) list. For other types, that list, its
            // captions and its layout items are hidden, so targetPointTreeList holds every point.
            targetSubPointTreeList.Visible = scatter;
            scatterXLabel.Visible = scatter;
            scatterYLabel.Visible = scatter;
            var scatterVisibility = scatter ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem3.Visibility = scatterVisibility;
            layoutControlItem4.Visibility = scatterVisibility;
            layoutControlItem5.Visibility = scatterVisibility;

            // グラフ種類の変更は時系列のみ
            graphTypeChangeButtonItem.Enabled = GraphData.Graph == PanelData.GraphType.TIME_SERIES;
            // The Y list's type-change button always starts disabled, whatever the graph type.
            graphTypeChangeSubButtonItem.Enabled = false;

            // 対象計測点
            targetPointTreeList.Nodes.Clear();
            targetSubPointTreeList.Nodes.Clear();
            // Both lists are cleared first, so whatever the view model puts in starts from empty
            // lists.
            _viewModel.SetTreeList(targetPointTreeList, targetSubPointTreeList);

            // 期間数（日付比較のみ）
            periodNumberLabelControl.Visible = _viewModel.SettingPeriodDateVisible;
            // The period-count label and combo appear only when the view model says date
            // comparison applies.
            periodNumberComboBoxEdit.Visible = _viewModel.SettingPeriodDateVisible;

            // 間隔（選択で期間の既定値を設定）
            intervalComboBox.Enabled = _viewModel.IntervalComboBoxEnabled;
            // The handler is detached while the stored index is set and then called once by hand.
            // This way it runs exactly once, even when the index does not actually change.
            intervalComboBox.SelectedIndexChanged -= comboInterval_SelectedIndexChanged;
            intervalComboBox.SelectedIndex = _viewModel.IntervalComboBoxSelectedIndex;
            intervalComboBox.SelectedIndexChanged += comboInterval_SelectedIndexChanged;
            comboInterval_SelectedIndexChanged(intervalComboBox, EventArgs.Empty);

            // 計測点ツリー
            typeColumn.Format.Format = new PointTypeFormatter();
            typeColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            // The trees load asynchronously. The source combo is set only after both loads finish,
            // so the chosen DataSource is already filled.
            await _treeModel.LoadPointList(false, false);
            await _groupTreeModel.LoadGroupList();
            measurePointComboBox.SelectedIndex = _viewModel.MeasurePointComboBoxSelectedIndex;
            // It is called directly because assigning an unchanged index may not raise the event.
            measurePointComboBox_SelectedIndexChanged(measurePointComboBox, EventArgs.Empty);
        }

        /// <summary>
        /// 間隔の変更：既定の表示期間を設定する
        /// </summary>
        private void comboInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The view model is told first, and the branches below read the interval back from
            // GraphData.
            _viewModel.ChangeInterval(intervalComboBox.SelectedIndex);
            var interval = GraphData.DisplayInterval;
            DateTime now = DateTime.Now;
            DateTime to, from;
            // Daily: 'to' is today at midnight and 'from' is 30 days earlier. For example, at
            // 15:40 on the 20th, 'to' is 00:00 on the 20th.
            if (interval == PanelData.Interval.DAY)
            {
                to = now.Date;
                from = to.AddDays(-30);
                // In demo mode, the computed range is replaced by fixed ClsDemo dates; the same
                // applies to each branch.
                if (ClsDemo.IsDemo()) { from = ClsDemo.GRAPH_FROMDATE_DATE; to = ClsDemo.GRAPH_TODATE_DATE; }
            }
            else if (interval == PanelData.Interval.MONTH)
            {
                // Monthly periods sit on the 1st. With DEFAULT_PERIOD_MONTH at 11, a 'to' of 1
                // June gives a 'from' of 1 July of the previous year, which spans 12 month starts.
                to = new DateTime(now.Year, now.Month, 1);
                from = to.AddMonths(-DEFAULT_PERIOD_MONTH);
                if (ClsDemo.IsDemo()) { from = ClsDemo.GRAPH_FROMDATE_MONTH; to = ClsDemo.GRAPH_TODATE_MONTH; }
            }
            else if (interval == PanelData.Interval.YEAR)
            {
                // Yearly: 1 January of this year back to 1 January two years earlier, which covers
                // three years.
                to = new DateTime(now.Year, 1, 1);
                from = to.AddYears(-2);
                if (ClsDemo.IsDemo()) { from = ClsDemo.GRAPH_FROMDATE_YEAR; to = ClsDemo.GRAPH_TODATE_YEAR; }
            }
            else
            {
                // Any other interval is treated as hourly, truncated to the hour. A 'to' of 14:00
                // gives a 'from' of 15:00 the previous day, which is 24 hourly points.
                to = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0);
                from = to.AddHours(-23);
                if (ClsDemo.IsDemo()) { from = ClsDemo.GRAPH_FROMDATE_HOUR; to = ClsDemo.GRAPH_TODATE_HOUR; }
            }
            // All three periods get the same default range, and the period count decides how many
            // of them are shown.
            _viewModel.ChangeDateFirst(from, to);
            _viewModel.ChangeDateSecond(from, to);
            _viewModel.ChangeDateThird(from, to);

            // 日時の表示書式
            string format = interval == PanelData.Interval.HOUR ? TIME_FORMAT_YYYYMMDDHH : _viewModel.FormatString;
            // Hourly intervals use TIME_FORMAT_YYYYMMDDHH, and the others use the view model's
            // FormatString.
            gridColumnFrom.DisplayFormat.FormatString = format;
            gridColumnTo.DisplayFormat.FormatString = format;

            // If the count combo is visible, its value rebuilds the grid and flags which periods
            // exist. Otherwise exactly one period row is shown.
            if (_viewModel.SettingPeriodDateVisible)
            {
                periodNumberComboBoxEdit_SelectedValueChanged(periodNumberComboBoxEdit, EventArgs.Empty);
            }
            else
            {
                SetPeriodList(1);
            }
        }

        /// <summary>
        /// 表示期間数の変更（日付比較）
        /// </summary>
        private void periodNumberComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            // The second and third periods are marked present only when the count reaches 2 or 3.
            int number = Convert.ToInt32(periodNumberComboBoxEdit.EditValue);
            _viewModel.ChangeExistPeriodSecond(number >= 2);
            _viewModel.ChangeExistPeriodThird(number >= 3);
            SetPeriodList(number);
        }

        /// <summary>
        /// 期間グリッドの行を GraphData の期間から作り直す
        /// </summary>
        private void SetPeriodList(int number)
        {
            DateTime[] from = { GraphData.FromDate1, GraphData.FromDate2, GraphData.FromDate3 };
            DateTime[] to = { GraphData.ToDate1, GraphData.ToDate2, GraphData.ToDate3 };
            // Rows are taken from the first 'number' periods, so number must be between 0 and 3,
            // since 'from' and 'to' hold three entries. For example, 2 gives rows 1 and 2 with
            // FromDate1/ToDate1 and FromDate2/ToDate2.
            _peliodList = Enumerable.Range(0, number).Select(i => new GraphPeriod { no = i + 1, from = from[i], to = to[i] }).ToList();
            // The grid is rebound by calling its load handler with the new _peliodList.
            gridControlPeriod_Load(gridControlPeriod, EventArgs.Empty);
        }

        /// <summary>
        /// 計測点の表示切替（全計測点／グループ）
        /// </summary>
        private void measurePointComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the point tree and index 1 shows the group tree. Any other index
            // leaves the current DataSource in place.
            _viewModel.ChangeTreeList(measurePointComboBox.SelectedIndex);
            switch (measurePointComboBox.SelectedIndex)
            {
                case 0:
                    measurePointTreeList.DataSource = _treeModel.DataSource;
                    break;
                case 1:
                    measurePointTreeList.DataSource = _groupTreeModel.DataSource;
                    break;
            }
        }

        /// <summary>
        /// 計測点ツリー内へのドロップは不可
        /// </summary>
        private void measurePointTreeList_DragOver(object sender, DragEventArgs e)
        {
            // Whenever DevExpress reports an insert position inside the source tree, the drop is
            // refused, so that tree cannot be rearranged by dragging.
            if (measurePointTreeList.GetDXDragEventArgs(e).DragInsertPosition != DragInsertPosition.None)
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void targetPointTreeList_DragEnter(object sender, DragEventArgs e)
        {
            // Drags are accepted, as a copy, only when the payload is a TreeListNode.
            e.Effect = e.Data.GetDataPresent(typeof(TreeListNode)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// 対象計測点リストへのドロップ
        /// </summary>
        private void targetPointTreeList_DragDrop(object sender, DragEventArgs e)
        {
            var dropTreeList = (TreeList)sender;
            var nodes = new List<PointInfo>();
            // The dropped points come from the source tree's current selection, not from e.Data.
            foreach (TreeListNode node in measurePointTreeList.Selection)
            {
                // In the group view, each selected node expands to the points within it. In the
                // point view, top-level nodes (Level 0) are skipped and only the nodes beneath
                // them are points.
                if (measurePointComboBox.SelectedIndex == 1)
                {
                    nodes.AddRange(GroupTreeModel.CreatePointInfoWithInNode(node));
                }
                else if (node.Level > 0)
                {
                    nodes.Add(PointTreeModel.CreatePointInfoWithNode(node));
                }
            }
            // Null results and repeated points are dropped, using PointInfo's own equality. An
            // empty result ends the drop silently.
            nodes = nodes.Where(n => n != null).Distinct().ToList();
            if (nodes.Count == 0)
            {
                return;
            }

            // 上限数
            if (dropTreeList.Nodes.Count + nodes.Count > _viewModel.TargetPointLimit)
            {
                // The limit counts only the list receiving the drop. With a limit of 10, 8 nodes
                // there and 3 new points, the whole drop is refused and nothing is added.
                AppUtils.ShowMessageOK(string.Format(Constant.GRAPH_CREATE_MSG_MAX_POINT, _viewModel.TargetPointLimit));
                return;
            }
            // Strings from both lists are compared, so one point cannot sit in the X list and the
            // Y list at the same time.
            var existing = targetPointTreeList.Nodes.Cast<TreeListNode>().Concat(targetSubPointTreeList.Nodes.Cast<TreeListNode>()).Select(n => n.Tag.ToString()).ToList();
            // Every point is checked before any is added, so a single rejected point cancels the
            // whole drop.
            foreach (var node in nodes)
            {
                // 円グラフ、パレート図、ランキング表には積算電力を追加しない
                if ((GraphData.Graph == PanelData.GraphType.PIE || GraphData.Graph == PanelData.GraphType.PARETO || GraphData.Graph == PanelData.GraphType.RANK)
                    && node.Type == (int)PanelData.PointType.CALC_DATA)
                {
                    // Points of type CALC_DATA are refused for pie, Pareto and ranking graphs.
                    AppUtils.ShowMessageOK(Constant.GRAPH_MSG_NOT_ADD_POINT_POWER);
                    return;
                }
                if (existing.Contains(node.ToString()))
                {
                    AppUtils.ShowMessageOK(Constant.GRAPH_CREATE_MSG_SAME_POINT);
                    return;
                }
            }

            foreach (var node in nodes)
            {
                var data = new PanelData.PointData(node);
                data.Axis = 1;
                data.Check = true;
                // IsAxisY marks points dropped on the Y list.
                data.IsAxisY = dropTreeList == targetSubPointTreeList;
                if (GraphData.Graph == PanelData.GraphType.TIME_SERIES)
                {
                    data.Graph = (data.ParentId != 1001 && data.Type != (int)PanelData.PointType.MEAS_DATA) ? PanelData.GraphType.LINE : PanelData.GraphType.BAR;
                    // 積み上げの状態に合わせる
                    var points = AllTargetPoints();
                    // A new point follows the existing stacking. Any FULLSTACK point makes it
                    // FULLSTACK, and a bar becomes STACK if any point is STACK, while a line stays
                    // a line unless FULLSTACK applies.
                    if (points.Any(p => p.Graph == PanelData.GraphType.FULLSTACK))
                    {
                        data.Graph = PanelData.GraphType.FULLSTACK;
                    }
                    else if (data.Graph == PanelData.GraphType.BAR && points.Any(p => p.Graph == PanelData.GraphType.STACK))
                    {
                        data.Graph = PanelData.GraphType.STACK;
                    }
                }
                else
                {
                    // Every graph type other than time series gives each point the graph's own
                    // type.
                    data.Graph = GraphData.Graph;
                }
                // The Tag holds the PointData and the column shows data.ToString(). That string is
                // what the duplicate check reads back through Tag.ToString().
                TreeListNode newNode = dropTreeList.AppendNode(new object[] { data.ToString() }, null, data);
                // The icon is set after the Tag, because SetIcon reads the Tag.
                SetIcon(newNode);
            }
        }

        /// <summary>
        /// 対象計測点（X・Y の両リスト）
        /// </summary>
        private List<PanelData.PointData> AllTargetPoints()
        {
            // The cast expects every node's Tag to be a PanelData.PointData, which is how the drop
            // handler appends nodes.
            return targetPointTreeList.Nodes.Cast<TreeListNode>().Concat(targetSubPointTreeList.Nodes.Cast<TreeListNode>())
                .Select(n => (PanelData.PointData)n.Tag).ToList();
        }

        /// <summary>
        /// 種別に合わせたアイコン（時系列は計測点ごとの種別、それ以外はグラフ種別）
        /// </summary>
        private void SetIcon(TreeListNode node)
        {
            // The image index is the numeric GraphType value, so the image list order has to
            // follow the GraphType enum.
            int index = GraphData.Graph == PanelData.GraphType.TIME_SERIES ? (int)((PanelData.PointData)node.Tag).Graph : (int)GraphData.Graph;
            node.ImageIndex = index;
            node.SelectImageIndex = index;
        }

        /// <summary>
        /// 右クリックでメニュー表示
        /// </summary>
        private void targetTreeList_RowClick(object sender, RowClickEventArgs e)
        {
            // A right-click opens the menu for whichever list was clicked.
            if (((MouseEventArgs)e).Button == MouseButtons.Right)
            {
                (sender == targetSubPointTreeList ? targetSubPointPopupMenu : targetPointPopupMenu).ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// 行のメニューボタン
        /// </summary>
        private void repositoryItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The editor's Parent picks the list. Anything other than the Y list gets the X list's
            // menu.
            bool sub = ((Control)sender).Parent == targetSubPointTreeList;
            (sub ? targetSubPointPopupMenu : targetPointPopupMenu).ShowPopup(Control.MousePosition);
        }

        private void toolStripMenuItemType_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangePointType(targetPointTreeList);
        }

        private void toolStripMenuItemTypeSub_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangePointType(targetSubPointTreeList);
        }

        private void toolStripMenuItemDelete_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeletePoint(targetPointTreeList);
        }

        private void toolStripMenuItemDeleteSub_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeletePoint(targetSubPointTreeList);
        }

        /// <summary>
        /// 計測点のグラフ種類を変更（GraphTypeSelectDialog）
        /// </summary>
        private void ChangePointType(TreeList treeList)
        {
            // Without a focused node there is no point to change.
            if (treeList.FocusedNode == null)
            {
                return;
            }
            var data = (PanelData.PointData)treeList.FocusedNode.Tag;
            using (var dialog = new GraphTypeSelectDialog())
            {
                // The dialog starts from the point's current type and gets the panel data.
                dialog.GraphData = GraphData;
                dialog.type = data.Graph;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // 他の計測点の積み上げ状態は ViewModel が合わせる
                    _viewModel.GraphData.PointList = AllTargetPoints();
                    _viewModel.ChangePointGraphType(data, dialog.type);
                    foreach (TreeListNode node in targetPointTreeList.Nodes.Cast<TreeListNode>().Concat(targetSubPointTreeList.Nodes.Cast<TreeListNode>()))
                    {
                        SetIcon(node);
                    }
                }
            }
        }

        /// <summary>
        /// 選択した計測点を削除
        /// </summary>
        private void DeletePoint(TreeList treeList)
        {
            var nodes = treeList.Selection.Cast<TreeListNode>().ToList();
            // With nothing selected, the focused node is removed instead. The selection is copied
            // to a list first so that removing nodes does not change the collection being looped
            // over.
            if (nodes.Count == 0 && treeList.FocusedNode != null)
            {
                nodes.Add(treeList.FocusedNode);
            }
            foreach (var node in nodes)
            {
                treeList.Nodes.Remove(node);
            }
        }

        /// <summary>
        /// OKボタン：対象計測点を確定してダイアログを閉じる
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            bool scatter = GraphData.Graph == PanelData.GraphType.SCATTER;
            // At least one point is required, and scatter graphs also need at least one in the Y
            // list.
            if (targetPointTreeList.Nodes.Count == 0 || (scatter && targetSubPointTreeList.Nodes.Count == 0))
            {
                AppUtils.ShowMessageOK(Constant.GRAPH_CREATE_MSG_EMPTY_POINT);
                return;
            }
            if (scatter)
            {
                // Scatter graphs pass both lists, while other types pass only the X list.
                _viewModel.ChangePointList(targetPointTreeList.Nodes, targetSubPointTreeList.Nodes);
            }
            else
            {
                _viewModel.ChangePointList(targetPointTreeList.Nodes);
            }
            // The parent form's result is set to OK only after the points are stored in the view
            // model.
            ParentForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Backボタン：2ページめへ戻る
        /// </summary>
        private void simpleButtonBack_Click(object sender, EventArgs e)
        {
            // 選択中の計測点を残す
            _viewModel.GraphData.PointList = AllTargetPoints();

            // The form is captured before Clear and Dispose, because afterwards ParentForm no
            // longer reaches this control.
            Control parent = (CreateNewItemForm)ParentForm;
            parent.Controls.Clear();
            base.Dispose();
            CreateNewItemControlSecond control = new CreateNewItemControlSecond(_viewModel);
            control.Dock = DockStyle.Fill;
            parent.Controls.Add(control);
        }

        /// <summary>
        /// Cancelボタン
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes the form without writing the target points to the view model.
            ParentForm.Close();
        }
    }
}

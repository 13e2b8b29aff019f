/*
 * Drives two parts of the data management screen: a group tree whose check boxes add points to or
 * remove them from the shared, size-capped and sorted _selectedPointList, and a collection panel
 * where the user checks subsystems in a grid and then either fetches file lists or starts
 * collection by period. The period and file check edits switch the subsystem grid between an
 * EcoServerⅢ-only copy of _lowSystemDataTable with multi-select and the full table with one check
 * at a time. InitializeLowsystemList must load _lowSystemDataTable first, because the mode
 * handlers do nothing while it is null. GetLowsystemFiles fills _dataFileModel, and
 * UpdateCollectionInfo then fills the three last-collection maps before the file grids are
 * refreshed, since row styling and scroll-to-row look up those maps by subsystem id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EdgeApp.Common;
using EdgeApp.Models;
using DevExpress.Spreadsheet;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using System.Threading.Tasks;
using EdgeApp._Demo;

namespace EdgeApp.DataManagement
{
    public partial class DataManagementView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 選択接続一覧のチェック変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void groupTreeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // The handler acts only when raised by a TreeList, because it reads the tree's
            // Selection below.
            var tree = sender as TreeList;
            if (tree == null)
            {
                return;
            }

            // If the clicked node is not in the current selection, only that node is affected; if
            // it is, every selected node gets the same check state as the clicked one.
            List<TreeListNode> selectedGroupNodeList = new List<TreeListNode>();
            // 選択ノードが変更した状態で、変更していないノードのチェックボックスを変化したとき
            // クリックしたノード一つのみを編集対象とする処理を通す。
            if (!e.Node.Selected)
            {
                selectedGroupNodeList.Add(e.Node);
            }
            else
            {
                selectedGroupNodeList.AddRange(tree.Selection);
            }

            List<PointInfo> selectedPoints = new List<PointInfo>();

            foreach (TreeListNode groupNode in selectedGroupNodeList)
            {
                // Gathers the points under each affected group node, so checking several groups at
                // once is handled as one batch.
                PointInfo[] pointInfos = Models.GroupTreeModel.CreatePointInfoWithInNode(groupNode);
                selectedPoints.AddRange(pointInfos);
            }

            // 保持処理

            // グループノードにチェックしていたとき、そのグループに含まれるポイントは下記の通りに扱う
            // チェック時：現在の選択状態に付き加える
            // 非チェック時：現在の選択状態から外す
            // なお、この関数は既選択、非選択は判定しない。
            if (e.Node.Checked)
            {
                // The whole batch is added or rejected as a unit, so a partial add never happens;
                // on rejection the node is unchecked and the method returns before descendants are
                // touched.
                if (!CanAddSelectedPoints(selectedPoints, ref _selectedPointList))
                {
                    // The message is formatted with MAX_POINT_NUM so the user sees the limit.
                    AppUtils.ShowMessageOK(string.Format(Constant.DATA_SELECTION_ERROR_MESSAGE, MAX_POINT_NUM));

                    //チェックを外す
                    e.Node.Checked = false;
                    return;
                }
            }
            else
            {
                //チェック外す
                _selectedPointList.RemoveAll(s => selectedPoints.Contains(s));
            }

            // Child check boxes are synced only after the selection list has been updated, so the
            // tree and the list stay in step.
            foreach (TreeListNode selectedGroupNode in selectedGroupNodeList)
            {
                ChildNodeCheckSameAsParent(selectedGroupNode, e.Node.Checked);
            }

            // Refreshes the group nodes from the final point list, which by now holds the added or
            // removed points.
            UpdateGroupNodeBySelectedPoints(_selectedPointList);
        }

        /// <summary>
        /// 選択可能ポイントかCheck
        /// ポイントの選択可否を返す
        /// 選択不可であれば変更を行わない
        /// </summary>
        /// <param name="appendPoints"></param>
        /// <param name="selectedPointList"></param>
        /// <returns></returns>
        private bool CanAddSelectedPoints(List<PointInfo> appendPoints, ref List<PointInfo> selectedPointList)
        {
            // Builds the candidate list on a copy, so the caller's list is left unchanged when the
            // limit is exceeded.
            List<PointInfo> checkTargetPoints = new List<PointInfo>(selectedPointList.Count);
            selectedPointList.ForEach(item => checkTargetPoints.Add(item));
            checkTargetPoints.AddRange(appendPoints);
            // Distinct drops points that are already selected (by PointInfo equality), so a point
            // counts against the limit once. For example, 95 selected plus 10 new with 3 overlaps
            // gives 102 distinct, which a limit of 100 would reject.
            checkTargetPoints = checkTargetPoints.Distinct().ToList();

            // The limit is inclusive: exactly MAX_POINT_NUM points is still accepted.
            if (checkTargetPoints.Count > MAX_POINT_NUM)
            {
                return false;
            }
            
            // Only on success is the ref argument replaced with the new sorted list, which is how
            // the caller's field is updated.
            selectedPointList = checkTargetPoints;
            selectedPointList.Sort();

            return true;
        }

        /// <summary>
        /// 選択中接続以下のノードの選択状態を一致させる
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="isCecked"></param>
        private void ChildNodeCheckSameAsParent(TreeListNode parent, bool isCecked)
        {
            // Sets the node itself first, then recurses into its children.
            parent.Checked = isCecked;

            // Point nodes are leaves for this purpose, so the recursion stops there.
            if (GroupTreeModel.IsPointNode(parent)) return;

            foreach (TreeListNode childNode in parent.Nodes)
            {
                ChildNodeCheckSameAsParent(childNode, isCecked);
            }
        }

        /// <summary>
        /// 下位システム一覧の内容を初期化
        /// </summary>
        void InitializeLowsystemList()
        {
            // Each call loads a fresh table of all subsystems from the settings database, ordered
            // by id.
            _lowSystemDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT low_system_id
                        ,low_system_name
                        ,low_system_type
                        ,acquisition
                        ,host
                        ,path_collection
                        ,path_demand
                        ,path_historical
                        ,model
                        ,monitoring
                        ,encoding
                        ,collection_point
                        ,collection_demand
                        ,prefix
                        ,format
                        ,integration_type
                        ,path_point_ecoserver
                        ,path_point_demand
                        ,path_point_edgecross
                        ,is_demand_point_file
                        ,demand_point_time
                  FROM   system_info
                  ORDER BY low_system_id");


            // A null result means the query failed; the grid shows an error label and keeps
            // whatever it had before.
            if (_lowSystemDataTable == null)
            {
                AppUtils.AddMessageLabel(collectionLowsystemGrid, Constant.ERRMSG_GETDATA);
                return;
            }
            AppUtils.RemoveMessageLabel(collectionLowsystemGrid);

            // Adds the in-memory check column used for selection; it is not part of the query, so
            // the new table has no such column yet.
            _lowSystemDataTable.Columns.Add(CHECKBOX_COLUMN_NAME, typeof(bool));

            // Every row starts unchecked, so GetSelectedLowsystem can read a bool from each row
            // instead of DBNull.
            ClearSelectedLowsystem();

            // Setting the grid's data source here, before PopulateColumns below, lets the columns
            // be generated from the chosen table.
            if (collectionByPeriodCheckEdit.Checked)
            {
                // 期間指定はエコサーバⅢのみ対応
                FilterLowsystemGridToEcoserver();
            }
            else
            {
                ClearFilterLowsytemGrid();
            }


            // gridのカラム表示設定
            GridView gridView = collectionLowsystemGrid.MainView as GridView;
            gridView.BeginUpdate(); // 一気に表示をしないようにすることで描画を速くする
            AppUtils.InitReadOnlyGrid(collectionLowsystemGrid);
            if (collectionByPeriodCheckEdit.Checked)
            {
                // 期間指定のときは複数選択
                collectionLowsystemGridView.OptionsSelection.MultiSelect = true;
            }
            else
            {
                // 1ファイル指定の時は1つの下位システムのみ選択
                collectionLowsystemGridView.OptionsSelection.MultiSelect = false;
            }
            // Columns are rebuilt from the current data source, then all are hidden so that only
            // the check box and name are shown.
            gridView.PopulateColumns(); //カラム自動生成

            // カラム表示設定
            foreach (GridColumn c in gridView.Columns)
            {
                c.OptionsColumn.AllowEdit = false;// カラムを編集できなくする
                c.Visible = false;
            }

            // チェックボックス
            gridView.Columns[CHECKBOX_COLUMN_NAME].Visible = true;
            // Only the check column is editable; the subsystem name is read-only.
            gridView.Columns[CHECKBOX_COLUMN_NAME].VisibleIndex = 1;
            gridView.Columns[CHECKBOX_COLUMN_NAME].OptionsColumn.AllowEdit = true;
            gridView.Columns[CHECKBOX_COLUMN_NAME].Caption = " ";

            // 下位システム名
            gridView.Columns["low_system_name"].Visible = true;
            gridView.Columns["low_system_name"].VisibleIndex = 2;
            gridView.Columns["low_system_name"].Caption = Constant.DATA_GRID_LOWSYSTEMNAME_COLUMN_CAPTION;

            // Column widths are fitted while updates are suspended, then the grid redraws once at
            // EndUpdate.
            gridView.BestFitColumns();
            gridView.EndUpdate();
        }

        /// <summary>
        /// 下位システム選択をなしにする
        /// </summary>
        void ClearSelectedLowsystem()
        {
            // Safe to call before the table is loaded; it only clears the check column of the
            // master table.
            if (_lowSystemDataTable == null)
            {
                return;
            }

            foreach (var row in _lowSystemDataTable.Rows)
            {
                (row as DataRow)[CHECKBOX_COLUMN_NAME] = false;
            }
        }

        /// <summary>
        /// 期間指定の選択切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void collectionByPeriodCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing until the subsystem list has been loaded.
            if (_lowSystemDataTable == null)
            {
                return;
            }

            // 期間指定にチェックするとき
            if ((sender as CheckEdit).Checked)
            {
                // 手動収集、自動収集ボタンを押せなくする
                collectionDataCollectButton.Enabled = false;
                // 期間指定UIを再表示
                collectionPeriodLayoutGroup.Visibility = LayoutVisibility.Always;
                // 下位システム一覧をエコサーバのみにする
                FilterLowsystemGridToEcoserver();
                // 収集ファイル一覧を隠す
                ChangeFileGridVisibility(LayoutVisibility.Never);
                // [ファイル収集]ボタンの表示を[収集開始]にする
                collectionButton.Text = Constant.DATA_COLLECTION_BUTTON_TEXT_COLL;

                // デモ時は収集ボタンを押せなくする
                if (ClsDemo.IsDemo())
                {
                    // In demo mode the start-collection button cannot be pressed in period mode.
                    collectionButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// ファイル選択の選択切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void collectionByFileCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as the period handler: no action until the subsystem table exists.
            if (_lowSystemDataTable == null)
            {
                return;
            }

            // ファイル選択にチェックするとき
            if ((sender as CheckEdit).Checked)
            {
                // 手動収集、自動収集ボタンを押せなくする
                collectionDataCollectButton.Enabled = false;
                // 期間指定UIを隠す
                collectionPeriodLayoutGroup.Visibility = LayoutVisibility.Never;
                // 下位システム一覧のフィルターをなしにする
                ClearFilterLowsytemGrid();
                // 収集ファイル一覧を再表示
                ChangeFileGridVisibility(LayoutVisibility.Always);
                // [収集開始]ボタンの表示を[ファイル収集]にする
                collectionButton.Text = Constant.DATA_COLLECTION_BUTTON_TEXT_FILE;

                // デモ時は収集ボタン(ファイル一覧取得)を押せるようにする
                if (ClsDemo.IsDemo())
                {
                    // In demo mode, fetching the file list stays available in file mode, undoing
                    // the period-mode disable.
                    collectionButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// ファイル取得ボタンの表示切替
        /// </summary>
        /// <param name="visibilty"></param>
        private void ChangeFileGridVisibility(LayoutVisibility visibilty)
        {
            // Empties the model's lists first so both grids show the empty sources and the no-data
            // label.
            _dataFileModel.ClearFileListData();
            UpdateFileListGridControl(collectionFileGrid, _dataFileModel.GridDataSource);
            UpdateFileListGridControl(collectionDemandFileGrid, _dataFileModel.GridDataSourceDemand);

            // Shows or hides the file grid and its start button together with the mode.
            collectionFileGridLayoutGroup.Visibility = visibilty;
            collectionStartButtonLayoutItem.Visibility = visibilty;

            // The demand grid and splitter are always hidden here; GetLowsystemFiles shows them
            // again only if the fetched list has demand or both kinds of rows.
            collectionDemandFileGridLayoutGroup.Visibility = LayoutVisibility.Never;
            collectionSplitterInGrids.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// 下位システム一覧からエコサーバⅢ以外を削除して一覧を更新する
        /// </summary>
        void FilterLowsystemGridToEcoserver()
        {
            // Checks are cleared on the master table before copying, so the copied rows start
            // unchecked.
            ClearSelectedLowsystem();
            DataTable table;
            // Matches low_system_type exactly, so only rows with that exact string stay.
            var query = _lowSystemDataTable.AsEnumerable()
                        .Where(row => row.Field<string>("low_system_type") == "EcoServerⅢ");
            // CopyToDataTable throws on an empty sequence, so an empty clone with the same columns
            // is used when no EcoServerⅢ exists.
            if (query.Count() > 0)
            {
                table = query.CopyToDataTable();
            }
            else
            {
                table = _lowSystemDataTable.Clone();
            }
            collectionLowsystemGrid.BeginUpdate();
            // The grid is bound to a copy, so later checks in period mode change the copy, not
            // _lowSystemDataTable.
            collectionLowsystemGrid.DataSource = table;

            // 期間指定のときは複数選択
            collectionLowsystemGridView.OptionsSelection.MultiSelect = true;
            collectionLowsystemGrid.EndUpdate();
        }

        /// <summary>
        /// 下位システム一覧のフィルターをなしにして一覧を更新する
        /// </summary>
        void ClearFilterLowsytemGrid()
        {
            // Rebinds the master table with all checks cleared, so checks made in the filtered
            // copy are not carried over.
            ClearSelectedLowsystem();
            collectionLowsystemGrid.BeginUpdate();
            collectionLowsystemGrid.DataSource = _lowSystemDataTable;

            // 1ファイル指定の時は1つの下位システムのみ選択
            collectionLowsystemGridView.OptionsSelection.MultiSelect = false;
            collectionLowsystemGrid.EndUpdate();
        }

        /// <summary>
        /// 一覧表示取得ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void collectionFileListButton_Click(object sender, EventArgs e)
        {
            // Null means the grid has no DataTable bound; the click is then ignored with no
            // message.
            List<int> selectedLowSystem = GetSelectedLowsystem();
            if (selectedLowSystem == null)
            {
                return;       
            }

            if (selectedLowSystem.Count == 0)
            {
                AppUtils.ShowMessageOK(Constant.DATA_NOT_LOWSYSTEM_SELECTION_MESSAGE);
                return;
            }

            // File mode fetches the file list; otherwise collection by period starts, except in
            // demo mode where nothing happens.
            if (collectionByFileCheckEdit.Checked)
            {
                await GetLowsystemFiles(selectedLowSystem);
            }
            else
            {
                if (ClsDemo.IsDemo())
                {
                    return;
                }

                await StartManualCollectionByPeriod(selectedLowSystem);
            }
        }

        /// <summary>
        /// 一覧表示取得ボタン押下処理
        /// 下位システム一覧から収集ファイル一覧を取得する
        /// </summary>
        /// <param name="selectedLowSystem"></param>
        private async Task GetLowsystemFiles(List<int> selectedLowSystem)
        {
            // 現在の年を取得
            DateTime now = DateTime.Now;
            // 現在の年から保存期間分を取得する
            DateTime start
                    = new DateTime(now.Year - SystemSettings.Instance.SavePeriodCycle, now.Month, 1, 0, 0, 0);
            // The range ends at the current moment.
            DateTime end = DateTime.Now;

            // The wait panel's cancel action asks the model to stop; cancellation then shows up as
            // return code 1.
            ShowWaitPanel(new Action<object, EventArgs>((object obj, EventArgs arg) => {
                // 中断
                _dataFileModel?.Cancel();
            }), false);

            // Return codes handled below: 1 cancelled, negative failed, 3 partial error, 4 no
            // uncollected files; any other non-negative code is treated as success with no
            // message.
            int retCode = await _dataFileModel.CreateFileListData(selectedLowSystem.ToArray(), start, end);

            // The wait panel is hidden before any message box is shown.
            HideWaitPanel();

            // On cancel the method returns before the grids are refreshed, so they keep their
            // earlier content.
            if (retCode == 1)
            {
                AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
                return;
            }

            // After a failure, the grids are still refreshed below with whatever the model holds.
            if (retCode < 0)
            {
                AppUtils.ShowErrorMessage(Constant.DATA_GET_LIST_FAIL_MESSAGE);
            }
            else
            {
                // さっき集めた下位システムの一覧の取得状況を読み込んでおく
                if (UpdateCollectionInfo(selectedLowSystem.ToArray(), _dataFileModel) == false)
                {
                    AppUtils.ShowErrorMessage(Constant.DATA_MSG_ERROR_DB_READ);
                    return;
                }

                if (retCode == 3)
                {
                    AppUtils.ShowMessageOK(Constant.DATA_FILE_COLLECT_PARTIALERROR_MESSAGE);
                }

                if (retCode == 4)
                {
                    AppUtils.ShowMessageOK(Constant.DATA_DONT_FOUND_FILE_FOR_NOTCOLLECTION_MESSAGE);
                }
            }

            UpdateFileListGridControl(collectionFileGrid, _dataFileModel.GridDataSource);
            UpdateFileListGridControl(collectionDemandFileGrid, _dataFileModel.GridDataSourceDemand);

            // hasRecord decides whether manual collection is enabled and which of the two grids
            // and the splitter are shown.
            if (_dataFileModel.hasRecord)
            {
                // 収集データファイル/デマンド一覧のいずれかにデータがあれば

                // 手動収集ボタンを押せるようにする
                collectionDataCollectButton.Enabled = true;

                // デモ時は手動収集ボタンを押せないようにする
                if (ClsDemo.IsDemo())
                {
                    collectionDataCollectButton.Enabled = false;
                }

                // Each grid is shown only if the list has rows of its kind; the splitter only when
                // both kinds are present.
                collectionFileGridLayoutGroup.Visibility = this.VisibilityFromBool(_dataFileModel.hasNormal);
                collectionDemandFileGridLayoutGroup.Visibility = this.VisibilityFromBool(_dataFileModel.hasDemand);
                collectionSplitterInGrids.Visibility = this.VisibilityFromBool(_dataFileModel.hasBoth);
            }
            else
            {
                // どちらにもデータがなければ
                collectionFileGridLayoutGroup.Visibility = LayoutVisibility.Always;
                collectionDemandFileGridLayoutGroup.Visibility = LayoutVisibility.Never;
                collectionSplitterInGrids.Visibility = LayoutVisibility.Never;
            }

        }

        /// <summary>
        /// 選択されている下位システムのID一覧を返す。
        /// </summary>
        /// <returns></returns>
        List<int> GetSelectedLowsystem()
        {
            // Reads whichever table is bound, the master table or the filtered copy, so the result
            // matches what the user sees.
            var dataSource = collectionLowsystemGrid.DataSource as DataTable;
            if (dataSource == null)
            {
                return null;
            }

            // Returns an empty list when nothing is checked. Ids stored as Int64 by the database
            // are converted to int, which throws if an id exceeds the int range.
            return dataSource.AsEnumerable()
                        .Where(row => row.Field<bool>(CHECKBOX_COLUMN_NAME))
                        .Select(row => Convert.ToInt32(row.Field<Int64>("low_system_id")))
                        .ToList();
        }

        /// <summary>
        /// 下位システムの選択状態を復帰する
        /// </summary>
        /// <param name="selectedLowsystemIds"></param>
        void SetSelectedLowsystem(List<int> selectedLowsystemIds)
        {
            // Does nothing if no table is bound or the id list is null.
            var dataSource = collectionLowsystemGrid.DataSource as DataTable;
            if (dataSource == null || selectedLowsystemIds == null)
            {
                return;
            }

            // Each row is set explicitly, so a row not in the list is unchecked rather than left
            // as it was.
            foreach (var row in dataSource.Rows)
            {
                var dr = row as DataRow;
                int id = Convert.ToInt32(dr.Field<Int64>("low_system_id"));
                if (selectedLowsystemIds.Contains(id))
                {
                    dr[CHECKBOX_COLUMN_NAME] = true;
                }
                else
                {
                    dr[CHECKBOX_COLUMN_NAME] = false;
                }

            }
            collectionLowsystemGrid.Update();
        }

        /// <summary>
        /// 収集ファイル一覧のグリッド表示を更新する
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="dataSource"></param>
        void UpdateFileListGridControl(GridControl grid, DataTable dataSource)
        {
            // The check column is added to the table before binding, so PopulateColumns creates
            // it. Columns.Add throws if the table already has that column, so each table is
            // expected to pass through here once.
            if (dataSource != null)
            {
                InitFileDataSourceForSelection(dataSource, false);
            }

            GridView gridView = grid.MainView as GridView;
            
            grid.BeginUpdate(); // 一気に表示をしないようにすることで描画を速くする
            grid.DataSource = dataSource;
            gridView.PopulateColumns(); //カラム自動生成

            if (dataSource != null)
            {
                // 全カラムを非表示に
                foreach (GridColumn c in gridView.Columns)
                {
                    c.Visible = false;
                }

                // The check column is shown only in file mode; in period mode the list is
                // display-only.
                if (collectionByFileCheckEdit.Checked)
                {
                    // チェックボックス
                    gridView.Columns[CHECKBOX_COLUMN_NAME].Caption = " ";
                    gridView.Columns[CHECKBOX_COLUMN_NAME].VisibleIndex = 1;
                    gridView.Columns[CHECKBOX_COLUMN_NAME].Visible = true;
                    gridView.Columns[CHECKBOX_COLUMN_NAME].OptionsColumn.ReadOnly = false;
                    gridView.Columns[CHECKBOX_COLUMN_NAME].OptionsColumn.AllowEdit = true;
                }

                // 収集ファイル名
                gridView.Columns["title"].Caption = Constant.DATA_GRID_FILENAME_COLUMN_CAPTION;
                gridView.Columns["title"].VisibleIndex = 2;
                gridView.Columns["title"].Visible = true;
                gridView.Columns["title"].OptionsColumn.ReadOnly = true;
                gridView.Columns["title"].OptionsColumn.AllowEdit = false;
                gridView.BestFitColumns();
            }

            grid.EndUpdate();

            // An empty or null source gets the no-data label, and there is no scrolling.
            if (dataSource == null || dataSource.Rows.Count == 0)
            {
                AppUtils.AddMessageLabel(grid, Constant.DATA_NO_DATA_MESSAGE);
                return;
            }

            AppUtils.RemoveMessageLabel(grid);

            // 最後に収集したファイルの行を表示する
            {
                // Scrolls to the first row that IsLastCollectionFileData marks, using the row's
                // position in the table as the row index.
                int rowIndex = 0;
                foreach (DataRow row in dataSource.Rows)
                {
                    if (IsLastCollectionFileData(row))
                    {
                        gridView.MakeRowVisible(gridView.GetRowHandle(rowIndex));
                        break;
                    }
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// 収集ファイル一覧のデータソースに選択用にチェック列を追加
        /// </summary>
        /// <param name="dataSource"></param>
        void InitFileDataSourceForSelection(DataTable dataSource, bool isChecked)
        {
            dataSource.Columns.Add(CHECKBOX_COLUMN_NAME, typeof(bool));

            foreach (var row in dataSource.Rows)
            {
                (row as DataRow)[CHECKBOX_COLUMN_NAME] = isChecked;
            }
        }

        /// <summary>
        /// 収集ファイルの一覧表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileGridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null)
            {
                return;
            }

            // Handles that do not map to a data row, such as group rows, get no styling.
            DataRow row = view.GetDataRow(e.RowHandle);
            if (row == null)
            {
                return;
            }

            if (IsLastCollectionFileData(row))
            {
                e.Appearance.BackColor = System.Drawing.Color.DarkGreen;
                e.Appearance.ForeColor = System.Drawing.Color.White;
                e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            }
        }

        /// <summary>
        /// 収集する下位システムのリストのチェック変更時の処理。
        /// 手動収集の場合、チェックは一つを除き外す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lowsystemListGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null)
            {
                return;
            }

            // Only the check column matters; edits to other columns are ignored.
            if (e.Column.FieldName != CHECKBOX_COLUMN_NAME)
            {
                return;
            }

            // In period mode several subsystems may be checked, so no other checks are cleared.
            if (collectionByPeriodCheckEdit.Checked)
            {
                // 期間指定時は対象外
                return;
            }

            var value = (bool)e.Value;
            if (value == false)
            {
                // チェック外しは処理不要
                return;
            }

            // Clears the check on every row of the bound table, leaving the cell being edited to
            // take its pending true value, so only one subsystem stays checked.
            var gridControl = (view as GridView).GridControl;
            int rows = (gridControl.DataSource as DataTable).Rows.Count;
            for (int i = 0; i < rows; i++)
            {
                int rowHandle = view.GetRowHandle(i);
                view.SetRowCellValue(rowHandle, e.Column, false);
            }
        }

        /// <summary>
        /// 収集ファイル一覧のチェック変更時の処理。
        /// 複数行が選択されていたときは、選択されていたものすべてをチェックする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null)
            {
                return;
            }

            if (e.Column.FieldName != CHECKBOX_COLUMN_NAME)
            {
                return;
            }

            // Applies the new value to every selected row, so one click checks or unchecks a
            // multi-row selection together; if the edited row is not selected, only its own edit
            // applies.
            foreach (var rowHandle in view.GetSelectedRows())
            {
                view.SetRowCellValue(rowHandle, e.Column, e.Value);
            }
        }

        /// <summary>
        /// Left clicks on the check column are passed to AppUtils.GridViewMultiCheckSelectedRow;
        /// when it returns true, the event is marked handled so the grid skips its default click
        /// handling.
        /// </summary>
        private void GridView_MouseDown(object sender, MouseEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView == null)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (AppUtils.GridViewMultiCheckSelectedRow(gridView, e.Location, CHECKBOX_COLUMN_NAME))
            {
                (e as DevExpress.Utils.DXMouseEventArgs).Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the last-collection date, demand date and file maps for the given subsystems.
        /// It returns false as soon as any lookup returns null, leaving the maps partly filled. A
        /// duplicate id would make Dictionary.Add throw.
        /// </summary>
        bool UpdateCollectionInfo(int[] lowSystemIds, DataFileModel dataModel)
        {
            _lastCollectionDates.Clear();
            _lastCollectionDemandDates.Clear();
            _lastCollectionFiles.Clear();

            foreach (int lowsystemId in lowSystemIds)
            {
                // エコサーバⅢはファイルの日付が重要
                var dates = DataFileModel.GetLastCollectionDates(lowsystemId, false);
                var demandDates = DataFileModel.GetLastCollectionDates(lowsystemId, true);
                // エコサーバ・エコサーバⅡでは最後に収集したファイル名でチェックすることを前提にしている「ので戻り値のみ
                var lastCollectFiles = DataFileModel.GetLastCollectionFile(lowsystemId);
                if (dates == null || demandDates == null || lastCollectFiles == null)
                {
                    return false;
                }

                // Defaults for a subsystem with no history: DateTime.MinValue and an empty string,
                // which match no real file row.
                DateTime lastCollectDate = DateTime.MinValue;
                DateTime lastCollectDemandDate = DateTime.MinValue;
                string lastCollectFile = string.Empty;
                if (dates.Count > 0)
                {
                    // The newest date in each list is the one compared against each row's
                    // fileDate.
                    lastCollectDate = dates.Max();
                }

                if (demandDates.Count > 0)
                {
                    lastCollectDemandDate = demandDates.Max();
                }

                // Only rows whose PARENTID equals the id exactly, without the flag bit, and whose
                // title is in the collected-file list are matched.
                if (lastCollectFiles.Count > 0 && dataModel.GridDataSource != null)
                {
                    // 最後に収集したファイル名と一致するファイル
                    var allMatchFiles = dataModel.GridDataSource.AsEnumerable()
                                .Where(row => row.Field<int>("PARENTID") == lowsystemId) // GetFileListで包含している下位システムと一致
                                .Where(row => lastCollectFiles.Contains(row.Field<string>("title")));
                    if (allMatchFiles.Count() > 0)
                    {
                        // IDが最大の行
                        int maxId = allMatchFiles.Max(row => row.Field<int>("ID"));
                        var errorMatchFile = dataModel.GridDataSource.AsEnumerable()
                                            .Where(row => row.Field<int>("ID") == maxId);
                        lastCollectFile = errorMatchFile.Select(row => row.Field<string>("title")).ToArray()[0];
                    }
                }


                _lastCollectionDates.Add(lowsystemId, lastCollectDate);
                _lastCollectionDemandDates.Add(lowsystemId, lastCollectDemandDate);
                _lastCollectionFiles.Add(lowsystemId, lastCollectFile);
            }

            return true;
        }

        /// <summary>
        /// Needs UpdateCollectionInfo to have filled all three maps for this row's subsystem id;
        /// the indexers throw KeyNotFoundException otherwise.
        /// </summary>
        bool IsLastCollectionFileData(DataRow row)
        {
            bool isLastCollectionFileData = false;
            int lowsystemId = LowsystemIdByRow(row);

            //エコサーバⅢ以外は、チェック要因の判定のみ
            if (row.Field<string>("systemtype") == "EcoServerⅢ")
            {
                // エコサーバⅢのときは最後に収集したファイルに印をつける(通常 or デマンド)
                int isNormal = IsDemandRow(row) ? 0 : 1;
                var fileDate = row.Field<DateTime>("fileDate");
                if (isNormal != 0)
                {
                    isLastCollectionFileData = _lastCollectionDemandDates[lowsystemId] == fileDate;
                }
                else
                {
                    isLastCollectionFileData = _lastCollectionDates[lowsystemId] == fileDate;
                }
            }
            else
            {
                // エコサーバ・エコサーバⅡでは最後に収集したファイル名でチェックする
                string title = row.Field<string>("title");
                isLastCollectionFileData = _lastCollectionFiles[lowsystemId] == title;
            }

            return isLastCollectionFileData;
        }

        private static bool IsDemandRow(DataRow row)
        {
            // Bit 0x40000000 of PARENTID marks the row kind: the method returns true when the bit
            // is clear. For example, PARENTID 5 gives true and 0x40000005 gives false.
            return (row.Field<int>("PARENTID") & 0x40000000) == 0;
        }

        private static int LowsystemIdByRow(DataRow row)
        {
            // Clears the flag bit to recover the subsystem id, so both 5 and 0x40000005 give 5.
            return row.Field<int>("PARENTID") & ~0x40000000;
        }
    }
}

/*
 * Switches the data management screen between four ribbon modes: collection, calculation,
 * extraction and manual edit. Each mode handler acts only when its check item becomes checked,
 * swaps the visible layout, resets the interval combo, date edits, grid and buttons, then filters
 * or rebinds the point tree and clears all check marks and _selectedPointList. That list is the
 * shared record of chosen points: the after-check handler adds to or removes from it, and the
 * refresh methods rebuild both trees' check marks from it when a tree is rebound or the combo
 * switches trees. Tree data comes from _pointTreeModel and _groupTreeModel, loaded asynchronously.
 */
namespace EdgeApp.DataManagement
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;

    using EdgeApp._Demo;
    using EdgeApp.Common;
    using EdgeApp.Main;
    using EdgeApp.Models;

    /// <summary>
    /// DataManagement画面のDesignerイベントハンドラのパーシャルクラス。
    /// </summary>
    public partial class DataManagementView
    {
        /// <summary>
        /// RibbonControl.ShowCustomizeMenuイベントハンドラ。<br/>
        /// RibbonControlでBarButtonがユーザーの手で消されないように、メニュー表示をキャンセルします。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void ribbonControl_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            // Setting ShowCustomizationMenu to false stops the ribbon's customization menu from
            // opening, so users cannot hide or rearrange the mode buttons.
            e.ShowCustomizationMenu = false;
        }

        /// <summary>
        /// 収集編集bar button item押した時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void barCheckCollection_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Only the transition to checked does anything; the same event raised when an item
            // becomes unchecked falls through with no change, and this holds for all four mode
            // handlers.
            if ((sender as BarCheckItem).Checked)
            {
                // Ribbon group visibility differs per mode: collection and calculation hide both
                // groups, extraction shows only the setting group, and manual edit shows only the
                // file group.
                this.ribbonSettingGroup.Visible = false;
                this.ribbonFileGroup.Visible = false;

                // レイアウト変更 ZeniLayout[CollectionView]
                this.collectionLayoutControl.Visible = true;
                this.collectionLayoutControl.Dock = DockStyle.Fill;
                // The collection and extraction layouts are never visible together; whichever is
                // shown is docked to fill the view.
                this.extractionLayoutControl.Visible = false;

                // 収集実行ボタンの初期化
                this.collectionDataCollectButton.Enabled = false;

                // 収集時間の項目を初期化
                DateTime now = DateTime.Now;
                // AdjustDateTime rounds to the hour unless manual edit is checked. Start is
                // adjusted before end, so if the new start is later than the old end, both edits
                // take the new time before end is set. Example: old end 09:00, now 10:20, start
                // becomes 10:00 > 09:00, both become 10:00, then end is set to 10:00 again.
                this.AdjustDateTime(this.collectionStartDateEdit, now);
                this.AdjustDateTime(this.collectionEndDateEdit, now);

                // ローカールシステムデータテーブルを初期化
                if (this.collectionLowsystemGrid.DataSource != null)
                {
                    // Rows are counted in the bound table, which must be a DataTable here.
                    // GetRowHandle maps each data-source index to its view handle, so every row's
                    // checkbox is cleared even when the view is sorted or filtered. Nothing
                    // happens when no table has been bound yet.
                    var rowCount = ((DataTable)this.collectionLowsystemGrid.DataSource).Rows.Count;
                    for (var i = 0; i < rowCount; i++)
                    {
                        var row = this.collectionLowsystemGridView.GetRowHandle(i);
                        // Writing false into the CHECKBOX_COLUMN_NAME column of each row leaves no
                        // low system selected when collection mode opens.
                        this.collectionLowsystemGridView.SetRowCellValue(row, this.collectionLowsystemGridView.Columns[CHECKBOX_COLUMN_NAME], false);
                    }
                }

                // ポイントツリーデータを閉じて初期化
                this.extractionPointTreeList.CollapseAll();
                // Collection mode only collapses both trees; their check marks are not reset here
                // as in the other three modes, though the selection list is still cleared below.
                this.extractionGroupTreeList.CollapseAll();

                // 収集方法を期間指定に初期化
                if (this.collectionByFileCheckEdit.Checked)
                {
                    // Switches back to the period option only when the by-file option is checked;
                    // otherwise the options are left as they are.
                    this.collectionByPeriodCheckEdit.Checked = true;
                }

                // 選択ポイントリストを初期化
                this._selectedPointList.Clear();

                // 各SplitterItemの位置を初期化
                this.InitializeSplitter();

            }
        }

        /// <summary>
        /// 計算実行bar button item押した時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void barCheckCalculation_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if ((sender as BarCheckItem).Checked)
            {
                this.ribbonSettingGroup.Visible = false;
                this.ribbonFileGroup.Visible = false;

                // レイアウト変更 ZeniLayout[ExtractionView]
                this.collectionLayoutControl.Visible = false;
                this.extractionLayoutControl.Visible = true;
                this.extractionLayoutControl.Dock = DockStyle.Fill;

                // 表示項目をすべて隠して初期化
                // 抽出間隔項目を初期化
                this.extractionIntervalComboBox.SelectedIndex = 0;
                // Calculation mode does not replace the interval items as extraction and manual
                // edit do; it only selects index 0 and hides the group, so no interval choice is
                // offered.
                this.extractionIntervalLayoutGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // 抽出実行のボタンの表示を変更
                this.multiFunctionButton.Text = Constant.DATA_MULTI_FUNCTION_BUTTON_TEXT_CALC;

                // グリッドビューを初期化
                this.extractionDataGridLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // The result grid is emptied, and it and the output button layout are hidden, so
                // calculation mode shows neither.
                this.ClearGridData(this.extractionDataGrid);
                this.dataOutputButtonLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // 抽出時間の項目を初期化
                // デモ操作用の処理
                DateTime now = DateTime.Now;
                if (ClsDemo.IsDemo())
                {
                    // In demo mode fixed ClsDemo start and end hours replace the current time;
                    // outside demo mode both edits receive the same current time, rounded by
                    // AdjustDateTime.
                    now = ClsDemo.CALC_FROMDATE_HOUR;
                }

                this.AdjustDateTime(this.extractionStartDateEdit, now);

                // デモ操作用の処理
                if (ClsDemo.IsDemo())
                {
                    now = ClsDemo.CALC_TODATE_HOUR;
                }

                this.AdjustDateTime(this.extractionEndDateEdit, now);

                // ポイントツリーデータを編炉演算子機のもと絞って初期化
                this.pointTreeDataComboBox.SelectedIndex = 0;
                this.pointTreeDataComboLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // Index 0 is the point-list entry in pointTreeDataComboBox_SelectedIndexChanged,
                // so the point tree stays the active tree while the combo is hidden. The tree is
                // then rebound to a copy holding only the rows IsEnzanTreeRow accepts.
                this.FilteringPointTreeDataSource(this.IsEnzanTreeRow);

                // ポイントツリーデータを初期化
                this.UncheckedNode(this.extractionPointTreeList.Nodes);
                // Check marks are cleared recursively in both trees after the rebinding above, so
                // the nodes of the new data source are the ones reset.
                this.UncheckedNode(this.extractionGroupTreeList.Nodes);

                // 選択ポイントリストを初期化
                this._selectedPointList.Clear();

                // 各SplitterItemの位置を初期化
                this.InitializeSplitter();

                // ポイントツリーデータをソートを初期化
                this.extractionPointTreeList.LeftCoord = 0;
                // LeftCoord 0 scrolls both trees back to their left edge; column filters and sort
                // orders are cleared below as well, so each mode starts from the same tree view.
                this.extractionGroupTreeList.LeftCoord = 0;

                // ポイントツリーデータを絞るを初期化
                this.extractionPointTreeList.ClearColumnsFilter();
                this.extractionGroupTreeList.ClearColumnsFilter();

                // ポイントツリーデータをソートを初期化
                this.extractionPointTreeList.ClearSorting();
                this.extractionGroupTreeList.ClearSorting();
            }
        }

        /// <summary>
        /// 抽出表示bar button item押した時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void barCheckExtraction_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if ((sender as BarCheckItem).Checked)
            {
                this.ribbonSettingGroup.Visible = true;
                this.ribbonFileGroup.Visible = false;

                // レイアウト変更 ZeniLayout[ExtractionView]
                this.collectionLayoutControl.Visible = false;
                this.extractionLayoutControl.Visible = true;
                this.extractionLayoutControl.Dock = DockStyle.Fill;

                // 表示項目をすべて隠して初期化
                // 抽出間隔項目を初期化
                this.extractionIntervalComboBox.Properties.Items.Clear();
                // The interval items are replaced each time with hourly, daily, monthly and yearly
                // entries in that order, so index 0 is hourly in this mode.
                this.extractionIntervalComboBox.Properties.Items.AddRange(new object[]
                {
                    Constant.DATA_COMBO_ITEM_TIME_TEXT, // 1時間毎
                    Constant.DATA_COMBO_ITEM_DAY_TEXT, // 日毎
                    Constant.DATA_COMBO_ITEM_MONTH_TEXT, // 月毎
                    Constant.DATA_COMBO_ITEM_YEAR_TEXT // 年毎
                });
                this.extractionIntervalComboBox.SelectedIndex = 0;
                this.extractionIntervalLayoutGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // 抽出実行のボタンの表示を変更
                this.multiFunctionButton.Text = Constant.DATA_MULTI_FUNCTION_BUTTON_TEXT_EXTR;

                // グリッドビューを初期化
                this.extractionDataGridLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.ClearGridData(this.extractionDataGrid);

                // エクスポートボタンの表示を変更
                this.dataOutputButtonLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.dataOutputButton.Text = Constant.DATA_DATAOUTPUT_BUTTON_TEXT_OUTPUT;
                // The output button gets its output caption and starts disabled.
                this.dataOutputButton.Enabled = false;

                // ポイントツリーデータを収集ポイントツリーに変更
                this.pointTreeDataComboLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.extractionPointTreeList.BeginUpdate();
                // Extraction mode binds the full, unfiltered model table, undoing any filtering
                // that calculation or manual edit applied; BeginUpdate and EndUpdate hold redraws
                // until the columns are refitted.
                this.extractionPointTreeList.DataSource = this._pointTreeModel.DataSource;
                this.extractionPointTreeList.BestFitColumns();
                this.extractionPointTreeList.EndUpdate();

                // ポイントツリーデータの警告文表示を初期化
                AppUtils.RemoveMessageLabel(this.extractionPointTreeList);

                // 抽出間隔項目を初期化
                this.extractionIntervalComboBox.SelectedIndex = 0;

                // 抽出時間１の項目を初期化
                DateTime now = DateTime.Now;

                // デモ操作用の処理
                if (ClsDemo.IsDemo())
                {
                    // In demo mode start and end come from getDemoFromTime and getDemoToTime
                    // instead of the current time.
                    now = this.getDemoFromTime();
                }

                this.AdjustDateTime(this.extractionStartDateEdit, now);

                // デモ操作用の処理
                if (ClsDemo.IsDemo())
                {
                    now = this.getDemoToTime();
                }

                this.AdjustDateTime(this.extractionEndDateEdit, now);

                // ポイントツリーデータを初期化
                this.UncheckedNode(this.extractionPointTreeList.Nodes);
                this.UncheckedNode(this.extractionGroupTreeList.Nodes);

                // 選択ポイントリストを初期化
                this._selectedPointList.Clear();

                // 各SplitterItemの位置を初期化
                this.InitializeSplitter();

                // ポイントツリーデータをソートを初期化
                this.extractionPointTreeList.LeftCoord = 0;
                this.extractionGroupTreeList.LeftCoord = 0;

                // ポイントツリーデータを絞るを初期化
                this.extractionPointTreeList.ClearColumnsFilter();
                this.extractionGroupTreeList.ClearColumnsFilter();

                // ポイントツリーデータをソートを初期化
                this.extractionPointTreeList.ClearSorting();
                this.extractionGroupTreeList.ClearSorting();

                // 抽出グリッドビューデータを警告文を表示する
                AppUtils.AddMessageLabel(this.extractionDataGrid, Constant.DATA_NOT_ACQUIRED_MESSAGE);
            }
        }

        /// <summary>
        /// 手動編集BarButtonItemの押した時のイベントハンドラ。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void barCheckManualEdit_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if ((sender as BarCheckItem).Checked)
            {
                this.ribbonSettingGroup.Visible = false;
                this.ribbonFileGroup.Visible = true;

                // レイアウト変更 ZeniLayout[ExtractionView]
                this.collectionLayoutControl.Visible = false;
                this.extractionLayoutControl.Visible = true;
                this.extractionLayoutControl.Dock = DockStyle.Fill;

                // 表示項目をすべて隠して初期化
                // 抽出間隔項目を初期化
                this.extractionIntervalComboBox.Properties.Items.Clear();
                // Manual edit offers 15, 30 and 60 minute and 24 hour intervals. This matches the
                // 15-minute rounding AdjustDateTime applies while manual edit is checked.
                this.extractionIntervalComboBox.Properties.Items.AddRange(new object[]
                {
                    Constant.DATA_COMBO_ITEM_QUARTER_TEXT, // 15分毎
                    Constant.DATA_COMBO_ITEM_HALF_TEXT, // 30分毎
                    Constant.DATA_COMBO_ITEM_HOUR_TEXT, // 60毎
                    Constant.DATA_COMBO_ITEM_24HOURS_TEXT, // 24時間毎
                });

                this.extractionIntervalComboBox.SelectedIndex = 0;
                this.extractionIntervalLayoutGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // 抽出実行のボタンの表示を変更
                this.multiFunctionButton.Text = Constant.DATA_MULTI_FUNCTION_BUTTON_TEXT_EXTR;

                // グリッドビューを初期化
                this.extractionDataGridLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.ClearGridData(this.extractionDataGrid);

                // 登録保存ボタンの表示を変更
                this.dataOutputButtonLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.dataOutputButton.Text = Constant.DATA_DATAOUTPUT_BUTTON_TEXT_REGIST;
                // The output button becomes the register button and starts disabled.
                this.dataOutputButton.Enabled = false;

                // ボタンを非表示に変更
                this.barButtonExport.Enabled = false;
                // Import is enabled and export disabled, but demo mode turns import off as well.
                this.barButtonImport.Enabled = true;

                // デモ操作用の処理
                if (ClsDemo.IsDemo())
                {
                    this.barButtonImport.Enabled = false;
                }

                // ポイントツリーデータを絞る
                this.pointTreeDataComboBox.SelectedIndex = 0;
                // The combo is reset to the point-list entry and hidden, so only the point tree is
                // used. That tree is then filtered with IsEditableTreeRow.
                this.pointTreeDataComboLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // 抽出間隔を項目を初期化
                DateTime now = DateTime.Now;
                // Because barCheckManualEdit is checked here, AdjustDateTime rounds both edits to
                // 15 minutes. With both set from the same time, the span is zero and the one-month
                // cap has nothing to clip.
                this.extractionIntervalComboBox.SelectedIndex = 0;

                // 抽出間隔を選択した際
                this.AdjustDateTime(this.extractionStartDateEdit, now);

                // 抽出間隔を選択した際
                this.AdjustDateTime(this.extractionEndDateEdit, now);

                // ポイントツリーデータを編集可能ポイントのもと絞って初期化
                this.FilteringPointTreeDataSource(this.IsEditableTreeRow);

                // ポイントツリーデータを初期化
                this.UncheckedNode(this.extractionPointTreeList.Nodes);
                this.UncheckedNode(this.extractionGroupTreeList.Nodes);

                // 選択ポイントリストを初期化
                this._selectedPointList.Clear();

                // 各SplitterItemの位置を初期化
                this.InitializeSplitter();

                // ポイントツリーデータをソートを初期化
                this.extractionPointTreeList.LeftCoord = 0;
                this.extractionGroupTreeList.LeftCoord = 0;

                // ポイントツリーデータを絞るを初期化
                this.extractionPointTreeList.ClearColumnsFilter();
                this.extractionGroupTreeList.ClearColumnsFilter();

                // ポイントツリーデータをソートを初期化
                this.extractionPointTreeList.ClearSorting();
                this.extractionGroupTreeList.ClearSorting();
            }
        }
        /// <summary>
        /// 各SplitterItemの位置と各TimeEditの長さを初期化
        /// </summary>
        private void InitializeSplitter()
        {
            // Both the extraction and collection splitters and their time edit widths return to
            // the same default constants, whichever mode is active, so every mode switch restores
            // the initial layout.
            this.extractionSplitterItem.X = DEFAULT_SPLITTER_LOCATION_X;
            this.startTimePeriodLayoutControlItem.Width = DEFAULT_TIME_EDIT_WIDTH;
            this.tildeLayoutControlItem.Width = DEFAULT_TILDE_WIDTH;

            this.collectionSplitterItem.X = DEFAULT_SPLITTER_LOCATION_X;
            this.collectionStartTimePeriodLayoutControlItem.Width = DEFAULT_TIME_EDIT_WIDTH;
            this.collectionTildeLayoutControlItem.Width = DEFAULT_TILDE_WIDTH;
        }

        /// <summary>
        /// 指定したノードを未選択の状態に設定します。
        /// 親ノードを未選択化する場合、子ノードも未選択化されます
        /// </summary>
        /// <param name="parentNode">親ノードコレクション</param>
        private void UncheckedNode(TreeListNodes parentNode)
        {
            // Depth-first: a node's whole subtree is unchecked before the node itself, at any
            // depth; an empty collection does nothing.
            foreach (TreeListNode node in parentNode)
            {
                if (node.Nodes.Count != 0)
                {
                    this.UncheckedNode(node.Nodes);
                }

                node.Checked = false;
            }
        }

        /// <summary>
        /// ポイントツリーコントロールのデータソースを基準に絞る
        /// </summary>
        /// <param name="IsTargetRow">対象行チェックする処理</param>
        private void FilteringPointTreeDataSource(Func<DataRow, bool> IsTargetRow)
        {
            // ポイントツリーデータが取られていない
            if (!this._pointTreeModel.IsSuccess)
            {
                // If the model failed to load, the current data source is kept and only the
                // columns are refitted; no filter or warning label is applied.
                this.extractionPointTreeList.BestFitColumns();
                return;
            }

            // The Where is deferred, so the predicate runs once for Count() and again for
            // CopyToDataTable.
            EnumerableRowCollection<DataRow> result = this._pointTreeModel.DataSource.AsEnumerable()
                                                                            .Where(row => IsTargetRow(row));

            this.extractionPointTreeList.BeginUpdate();
            // The count check is needed because CopyToDataTable throws InvalidOperationException
            // on an empty sequence. With no matches the tree is unbound and shows the load error
            // label instead. EndUpdate below runs in both branches.
            if (result.Count() > 0)
            {
                // ポイントツリーデータの警告文表示を初期化
                AppUtils.RemoveMessageLabel(this.extractionPointTreeList);

                this.extractionPointTreeList.DataSource = result.CopyToDataTable();
                this.extractionPointTreeList.BestFitColumns();
            }
            else
            {
                // ポイントツリーデータの警告文表示する
                AppUtils.AddMessageLabel(this.extractionPointTreeList, Constant.DATA_TREE_LOAD_ERROR_MESSAGE);

                // データソースを初期化
                this.extractionPointTreeList.DataSource = null;
            }
            this.extractionPointTreeList.EndUpdate();
        }

        /// <summary>
        /// ポイントツリーデータの行レコードの編炉演算子が条件を満たしているかをチェックする処理。
        /// 基準：編炉演算子→ポイント
        /// </summary>
        /// <param name="row">ポイントレコード</param>
        /// <returns>true：条件を満たす／false：条件を満たさない</returns>
        private bool IsEnzanTreeRow(DataRow row)
        {
            // 演算子・プロセス演算・現在演算のIDを格納しているリスト
            long[] arrayStringId = { 1002, 1003, 1001 };

            // Root rows (PARENTID 0) are matched on their own ID, and child rows on low_system_id,
            // against the three listed IDs. Example: a root with ID 1003 and a child with
            // low_system_id 1001 are kept; a root with ID 1500 is dropped. Field<long> throws on
            // DBNull, so these columns must be filled in every row.
            if (row.Field<long>("PARENTID") == 0)
            {
                // 編炉演算子で一致する場合
                if (arrayStringId.Contains(row.Field<long>("ID")))
                {
                    return true;
                }
            }
            else
            {
                // 編炉演算子で一致する場合
                if (arrayStringId.Contains(row.Field<long>("low_system_id")))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ポイントツリーデータの行レコードの編集可能データが条件を満たしているかをチェックする処理。
        /// 基準：ポイントレベルIDが1000以下
        /// </summary>
        /// <param name="row">ポイントレコード</param>
        /// <returns>true：条件を満たす／false：条件を満たさない</returns>
        private bool IsEditableTreeRow(DataRow row)
        {
            // ポイントレベルIDが1000以下
            long ID = 1000;
            // Same root and child split as IsEnzanTreeRow, but a row is kept when the compared
            // value is at most 1000, inclusive. A root with ID 1000 is kept, one with 1001 is
            // dropped, and a child with low_system_id 999 is kept.
            if (row.Field<long>("PARENTID") == 0)
            {
                // ポイントレベルIDが1000以下
                if (row.Field<long>("ID") <= ID)
                {
                    return true;
                }
            }
            else
            {
                // ポイントレベルIDが1000以下
                if (row.Field<long>("low_system_id") <= ID)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// サイズ変更
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void ControlResize(object sender, EventArgs e)
        {
            // Re-centres the message label that AppUtils.AddMessageLabel placed on the resized
            // control; the sender must be a Control.
            AppUtils.CenteringMessageLabel((Control)sender);
        }

        /// <summary>
        /// サイズ変更
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void DataView_Resize(object sender, EventArgs e)
        {
            // Keeps the wait panel centred in the view as the view is resized.
            AppUtils.CenteringWaitPanel(this);
        }

        /// <summary>
        /// ｺﾝｽﾄ圧縮機と原単位選択后ポイントツリーtableの切替
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void pointTreeDataComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the point tree and 1 shows the group tree. The tree being shown gets
            // its check marks rebuilt from _selectedPointList, because that list, not either tree,
            // holds the selection. Any other index, including -1, changes nothing.
            switch (this.pointTreeDataComboBox.SelectedIndex)
            {
                case 0: // ポイント選択
                    this.extractionPoint.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.groupTree.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    // ポイントツリーリストの選択状態を更新する
                    this.UpdatePointNodeBySelectedPoints(this._selectedPointList);

                    // 一番長い文字に合わせてカラムの横幅を調整する
                    this.extractionPointTreeList.BestFitColumns();
                    break;
                case 1: // グループ選択
                    this.extractionPoint.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.groupTree.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    // ポイントツリーリストの選択状態を更新する
                    this.UpdateGroupNodeBySelectedPoints(this._selectedPointList);

                    // 一番長い文字に合わせてカラムの横幅を調整する
                    this.extractionGroupTreeList.BestFitColumns();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ポイントツリーをデータソース変更された後
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void extractionPointTreeList_DataSourceChanged(object sender, EventArgs e)
        {
            // ポイントツリーリストの選択状態を更新する
            this.UpdatePointNodeBySelectedPoints(this._selectedPointList);
        }

        /// <summary>
        /// グループのポインタツリーをデータソース変更された後
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void extractionGroupTreeList_DataSourceChanged(object sender, EventArgs e)
        {
            // ポイントツリーリストの選択状態を更新する
            this.UpdateGroupNodeBySelectedPoints(this._selectedPointList);
        }

        /// <summary>
        /// ポインタツリーのチェック状態を更新する
        /// </summary>
        /// <param name="selectedPoints">選択されたポイントリスト</param>
        private void UpdatePointTreeListCheckState(List<PointInfo> selectedPoints)
        {
            // ポイントツリーリストの選択状態を更新する
            this.UpdatePointNodeBySelectedPoints(selectedPoints);

            // グループ化ツリーリストの選択状態を更新する
            this.UpdateGroupNodeBySelectedPoints(selectedPoints);
        }

        /// <summary>
        /// ポイントツリーリストの選択状態を更新する
        /// </summary>
        /// <param name="points">ポイント選択状態を更新する対象のポイントリスト</param>
        private void UpdatePointNodeBySelectedPoints(List<PointInfo> points)
        {
            // UncheckAll on each root clears the marks below it. Nodes on the next two levels are
            // then rechecked when their IdString matches any selected point; roots and deeper
            // levels are not rechecked. Example: if the list holds a point with the same IdString
            // as a second-level node, that node ends up Checked and its siblings stay unchecked.
            foreach (TreeListNode parentNode in this.extractionPointTreeList.Nodes)
            {
                parentNode.UncheckAll();
                foreach (TreeListNode childNode in parentNode.Nodes)
                {
                    DataRow row = this.extractionPointTreeList.GetDataRow(childNode.Id);
                    // A node without a backing DataRow is skipped, and so are its own children,
                    // because the child loop sits inside this iteration.
                    if (row == null)
                    {
                        continue;
                    }
                    var point = new PointId(row);

                    // [親ポイント] チェック状態を更新する
                    // IDで比較するが、PointInfoの文字列型の比較が常に false になるため、IdString で比較。
                    if (points.Where(p => p.IdString == point.IdString).Count() > 0)
                    {
                        childNode.CheckState = CheckState.Checked;
                    }

                    if (childNode.Nodes.Count > 0)
                    {
                        // The third level is matched in the same way, skipping individual nodes
                        // that have no DataRow.
                        foreach (TreeListNode subChildNode in childNode.Nodes)
                        {
                            DataRow childRow = this.extractionPointTreeList.GetDataRow(subChildNode.Id);
                            if (childRow == null)
                            {
                                continue;
                            }
                            var childPoint = new PointId(childRow);

                            // [子ポイント] チェック状態を更新する
                            // IDで比較するが、PointInfoの文字列型の比較が常に false になるため、IdString で比較。
                            if (points.Where(p => p.IdString == childPoint.IdString).Count() > 0)
                            {
                                subChildNode.CheckState = CheckState.Checked;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// グループ化ツリーリストの選択状態を更新する
        /// </summary>
        /// <param name="selectedPoints">グループツリー画面で選択したポイントリスト</param>
        private void UpdateGroupNodeBySelectedPoints(List<PointInfo> selectedPoints)
        {
            // Each root is walked by the recursive method below against _selectedPointList.
            foreach (TreeListNode parentNode in this.extractionGroupTreeList.Nodes)
            {
                // グループツリーノードの選択状態を更新する
                this.UpdateGroupChildNodeBySelectedPoints(parentNode, this._selectedPointList);
            }
        }

        /// <summary>
        /// グループツリーリスト子ノード選択状態を更新する
        /// </summary>
        /// <param name="parent">親ノード</param>
        /// <param name="selectedPoints">グループツリー画面で選択したポイントリスト</param>
        /// <returns>選択したポイントをカウント</returns>
        private int UpdateGroupChildNodeBySelectedPoints(TreeListNode parent, List<PointInfo> selectedPoints)
        {
            // Post-order walk: children are updated first and their counts summed, then the node
            // itself is set. A point node is Checked or Unchecked by whether its IdString is
            // selected. A group is forced to Unchecked when nothing below it is selected, and is
            // otherwise left as it was. The count is only tested for zero.
            int selectedPointCount = 0;
            foreach (TreeListNode child in parent.Nodes)
            {
                // グループ化されたポイントと選択したポイントリストを比較して、選択状態を更新する
                if (GroupTreeModel.IsPointNode(child) && IsSelectedPointNode(child, selectedPoints))
                {
                    selectedPointCount++;
                }

                // グループツリーリスト子ノード選択状態を更新する
                selectedPointCount += this.UpdateGroupChildNodeBySelectedPoints(child, selectedPoints);
            }

            // 親ノードはグループの場合
            if (GroupTreeModel.IsGroupNode(parent))
            {
                // 選択したポイントは 0 ならば
                if (selectedPointCount == 0)
                {
                    // グループを未選択に設定する
                    parent.CheckState = CheckState.Unchecked;
                }
            }
            else if (GroupTreeModel.IsPointNode(parent)) // ポイントの場合
            {
                // 親ノードはグループ化したノードとポイント選択リストにチェック
                if (IsSelectedPointNode(parent, selectedPoints))
                {
                    selectedPointCount++;
                    parent.CheckState = CheckState.Checked;
                }
                else
                {
                    parent.CheckState = CheckState.Unchecked;
                }
            }

            return selectedPointCount;
        }

        /// <summary>
        /// 選択したポイントNodeかを判断する
        /// </summary>
        /// <param name="node">指定したのノード</param>
        /// <param name="selectedPoints">ポイント選択リスト</param>
        /// <returns>比較結果</returns>
        private static bool IsSelectedPointNode(TreeListNode node, List<PointInfo> selectedPoints)
        {
            // The node is turned into a PointInfo through GroupTreeModel and matched by IdString;
            // an empty list gives false.
            PointInfo point = GroupTreeModel.CreatePointInfoWithNode(node);
            // IDで比較するが、PointInfoの文字列型の比較が常に false になるため、IdString で比較。
            if (selectedPoints.Where(p => p.IdString == point.IdString).Count() > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// pointTreeList初期化
        /// </summary>
        /// <param name="treeList">対象のTreeListコントロール</param>
        /// <returns>非同期処理</returns>
        private async Task InitializePointTreeList(TreeList treeList)
        {
            // The formatter and captions are set before the await, so they are in place when the
            // loaded data is bound.
            this.typeColumn.Format.Format = new PointTypeFormatter();
            this.typeColumn.Format.FormatType = FormatType.Custom;

            // StringIdで取得文字をラベルで設定する
            this.nameColumn.Caption = Constant.POINT_NAME;
            this.typeColumn.Caption = Constant.POINT_TYPE;
            this.unitColumn.Caption = Constant.POINT_UNIT;

            await this.UpdatePointTreeList(treeList);
        }

        /// <summary>
        /// groupTreeList初期化
        /// </summary>
        /// <param name="treeList">対象のTreeListコントロール</param>
        /// <returns>非同期処理</returns>
        private async Task InitializeGroupTreeList(TreeList treeList)
        {
            // Same set-up as the point tree, applied to the group tree's own columns, before the
            // group data is loaded.
            this.groupTypeColumn.Format.Format = new PointTypeFormatter();
            this.groupTypeColumn.Format.FormatType = FormatType.Custom;

            // StringIdで取得文字をラベルで設定する
            this.groupNameColumn.Caption = Constant.POINT_NAME;
            this.groupTypeColumn.Caption = Constant.POINT_TYPE;
            this.groupUnitColumn.Caption = Constant.POINT_UNIT;

            await this.UpdateGroupTreeList(treeList);
        }

        /// <summary>
        /// pointTreeListの内容の更新
        /// </summary>
        /// <param name="treeList">対象のTreeListコントロール</param>
        /// <returns>非同期処理</returns>
        private async Task UpdatePointTreeList(TreeList treeList)
        {
            // When the load fails, the type and unit columns are hidden, but the mode-based
            // binding below still runs. Calculation and manual edit filter through
            // FilteringPointTreeDataSource, which works on extractionPointTreeList rather than the
            // treeList argument; any other mode binds the full table.
            bool isSuccess = await this._pointTreeModel.LoadPointList(true, false);
            if (isSuccess)
            {
                this.typeColumn.Visible = true;
                this.unitColumn.Visible = true;
            }
            else
            {
                this.typeColumn.Visible = false;
                this.unitColumn.Visible = false;
            }

            // スクロール状態の設定: 必要に応じて表示する
            treeList.HorzScrollVisibility = ScrollVisibility.Auto;
            treeList.OptionsView.AutoWidth = false;

            if (this.barCheckCalculation.Checked)
            {
                this.FilteringPointTreeDataSource(this.IsEnzanTreeRow);
            }
            else if (this.barCheckManualEdit.Checked)
            {
                this.FilteringPointTreeDataSource(this.IsEditableTreeRow);
            }
            else
            {
                treeList.BeginUpdate();
                treeList.DataSource = this._pointTreeModel.DataSource;
                treeList.BestFitColumns();
                treeList.EndUpdate();
            }
        }

        /// <summary>
        /// groupTreeListの内容の更新
        /// </summary>
        /// <param name="treeList">対象のTreeListコントロール</param>
        /// <returns>非同期処理</returns>
        private async Task UpdateGroupTreeList(TreeList treeList)
        {
            // On success root nodes get check boxes; on failure they get radio-style marks and the
            // type and unit columns are hidden. The model's DataSource is bound in both cases.
            bool isSuccess = await this._groupTreeModel.LoadGroupList();

            // 列表示の設定
            if (isSuccess)
            {
                this.groupTypeColumn.Visible = true;
                this.groupUnitColumn.Visible = true;
                treeList.OptionsView.RootCheckBoxStyle = NodeCheckBoxStyle.Check;
            }
            else
            {
                this.groupTypeColumn.Visible = false;
                this.groupUnitColumn.Visible = false;
                treeList.OptionsView.RootCheckBoxStyle = NodeCheckBoxStyle.Radio;
            }

            treeList.BeginUpdate();
            treeList.DataSource = this._groupTreeModel.DataSource;

            // スクロール状態の設定: 必要に応じて表示する
            treeList.HorzScrollVisibility = ScrollVisibility.Auto;
            treeList.OptionsView.AutoWidth = false;

            treeList.BestFitColumns();
            treeList.EndUpdate();
        }

        /// <summary>
        /// ツリーリストチェック状態の変更が完了したイベント。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントハンドラ</param>
        private void extractionPointTreeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // ツリーリストがない場合は、処理終了
            if (!(sender is TreeList treeList))
            {
                // Only events raised by a TreeList are handled.
                return;
            }

            // If the toggled node is not highlighted, only it is affected. If it is highlighted,
            // the whole selection is, so checking one of several highlighted nodes gives all of
            // them the same state.
            List<TreeListNode> selectedNodes = new List<TreeListNode>();

            // チェックを変更したしたノードが選択していない場合は、そのノードを対象とする
            if (!e.Node.Selected)
            {
                selectedNodes.Add(e.Node);
            }
            else // 選択状態にある場合は複数ノード選択の可能性があるので、そのリストを対象とする
            {
                selectedNodes.AddRange(treeList.Selection);
            }

            // 指定ノードと複数選択状態にあるノードの選択状態の反映元となったポイント情報リスト
            List<PointInfo> selectedPoints = new List<PointInfo>();

            // Root nodes, and nodes whose low_system_id reads "2000" (maintenance points per the
            // existing comment), are left out of selectedPoints, although the final loop still
            // sets their check state.
            foreach (TreeListNode node in selectedNodes)
            {
                // 親がいる項目かつメインテナンスポイントではない場合、
                if (node.ParentNode != null && !"2000".Equals(node.GetValue("low_system_id").ToString()))
                {
                    // PointTreeModel builds the PointInfo here, while group tree matching builds
                    // it through GroupTreeModel.
                    PointInfo point = PointTreeModel.CreatePointInfoWithNode(node);
                    selectedPoints.Add(point);
                }

                // メインテナンスポイントの場合、選択処理を行わない
            }

            if (e.Node.Checked)
            {
                // CanAddSelectedPoints receives _selectedPointList by reference. When it returns
                // false, the limit message with MAX_POINT_NUM is shown, only e.Node is unchecked
                // again, and the method returns before the other selected nodes are touched.
                if (!this.CanAddSelectedPoints(selectedPoints, ref this._selectedPointList))
                {
                    AppUtils.ShowMessageOK(string.Format(Constant.DATA_SELECTION_ERROR_MESSAGE, MAX_POINT_NUM));
                    e.Node.Checked = false;
                    return;
                }
            }
            else
            {
                // Unchecking removes points through List.Contains, which relies on PointInfo's
                // Equals rather than on the IdString matching that the refresh methods use.
                this._selectedPointList.RemoveAll(s => selectedPoints.Contains(s));
            }

            foreach (TreeListNode node in selectedNodes)
            {
                // Every gathered node takes e.Node's new state, so a multi-selection ends up all
                // checked or all unchecked.
                node.Checked = e.Node.Checked;
            }
        }
    }
}

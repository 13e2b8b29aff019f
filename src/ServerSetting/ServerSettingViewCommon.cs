/*
 * Shared grid view setup for the server setting screens. One method sets view-wide behaviour
 * options. The other rebuilds the columns from the bound data, hides and locks them all, then lets
 * a caller-supplied callback choose which columns to show before the widths are fitted.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using EdgeApp.Models;
using System;

namespace EdgeApp.ServerSetting
{
    static class ServerSettingViewCommon
    {

        #region Public Method
        /// <summary>
        /// グリッドビューの列の初期化
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="gridColumnInitialize"></param>
        public static void InitGridViewColumns(GridView gridView, Action<GridView> gridColumnInitialize) 
        {
            // Both arguments are required; the exception carries no parameter name.
            if (gridView == null || gridColumnInitialize == null) { throw new ArgumentNullException(); }
            
            //カラム初期化
            gridView.PopulateColumns(); // カラムを表示させる
            //データソースがある場合のみ
            if(gridView.GridControl.DataSource != null && 
                (gridView.GridControl.DataSource as System.Data.DataTable).Columns.Contains("point_type"))
            {
                // Only a bound table with a point_type column gets PointTypeFormatter for that
                // column's display text; the stored values stay as they are.
                gridView.Columns["point_type"].DisplayFormat.Format = new PointTypeFormatter();
            }
            // All focus and selection highlighting is turned off so the grid shows no focus cue;
            // this style overrides the RowFocus style from InitGridViewOption when this method
            // runs after it.
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None; // RowFocusにすると列移動でフォーカスが移るとマーク付きの行でも枠線が表示されるのでなしにしている
            // Every column starts hidden and read-only, so only columns the callback makes visible
            // appear; with no data source the callback is skipped and no columns show.
            foreach (GridColumn col in gridView.Columns)
            {
                col.OptionsColumn.AllowEdit = false; // 編集不可
                col.Visible = false; // Visibleがtrueの列だけArrangeColumnsで調整する
            }

            //列の調整
            if(gridView.GridControl.DataSource != null) { gridColumnInitialize(gridView); }
            // Runs after the callback so the widths fit the columns it made visible.
            gridView.BestFitColumns(); // 列幅の調整
        }

        /// <summary>
        /// 各データグリッドビューのオプションの初期化
        /// </summary>
        /// <param name="gridView"></param>
        public static void InitGridViewOption(GridView gridView) 
        {
            if (gridView == null) { throw new ArgumentNullException(); }

            //オプション設定
            gridView.OptionsCustomization.AllowColumnMoving = false; // 列移動不可
            gridView.OptionsMenu.EnableColumnMenu = false; // ヘッダクリック時のメニューを無効
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false; // フォーカスセル強調しない(フォーカスセルつまRowFocusにしたときのフォーカス行のこと)
            gridView.OptionsView.ShowGroupPanel = false; // 上のグループ化する行を非表示
            gridView.OptionsView.ShowIndicator = false; // 右端の▶を非表示
            // Whichever of this method and InitGridViewColumns runs last decides the focus style,
            // since they set it differently.
            gridView.FocusRectStyle = DrawFocusRectStyle.RowFocus; // フォーカス行を点線表示

        }

        #endregion
    }
}

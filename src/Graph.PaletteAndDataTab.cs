/*
 * Handles part of the Graph user control: it sets up the day-based period date editors, links the
 * palette/theme popup to the chart of the selected panel, and stores palette changes on the
 * selected graph data. Palette changes are refused while any of a fixed set of scheduler tasks is
 * executing. It also handles the data tab's right-click copy menu, switches the measurement point
 * tree between its two data sources, and disposes the designer components. Event handlers share
 * state through _panelList, _selectedIndex, _selectedGraphData and _selectedGrid.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraEditors.Repository;

using EdgeApp.Common;
using EdgeApp.Models;
using System.Data.SQLite;
using DevExpress.Spreadsheet;
using DevExpress.XtraRichEdit;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Mvvm;

namespace EdgeApp
{
    public partial class Graph : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Both editor pairs open their calendars in year view. The period pair uses the "d"
        /// standard format for display and mask, so it holds only a date. The repeat-period pair
        /// uses "g" with calendar time editing on, so a time can be chosen too. The hour bar items
        /// and the weekday editor are shown and enabled at the end.
        /// </summary>
        void InitPeriodHour()
        {
            // 期間(日別)
            fromDateEdit.EditWidth = PERIOD_WIDTH_DAY;
            repositoryItemFromDateEdit.VistaCalendarViewStyle = (DevExpress.XtraEditors.VistaCalendarViewStyle)11;
            repositoryItemFromDateEdit.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearView;
            repositoryItemFromDateEdit.DisplayFormat.FormatString = "d";
            repositoryItemFromDateEdit.EditMask = "d";

            toDateEdit.EditWidth = PERIOD_WIDTH_DAY;
            repositoryItemToDateEdit.VistaCalendarViewStyle = (DevExpress.XtraEditors.VistaCalendarViewStyle)11;
            repositoryItemToDateEdit.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearView;
            repositoryItemToDateEdit.DisplayFormat.FormatString = "d";
            repositoryItemToDateEdit.EditMask = "d";

            //繰り返し期間(日別)
            repositoryItemDateEditPeriodFrom.VistaCalendarViewStyle = (DevExpress.XtraEditors.VistaCalendarViewStyle)11;
            repositoryItemDateEditPeriodFrom.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearView;
            repositoryItemDateEditPeriodFrom.DisplayFormat.FormatString = "g";
            repositoryItemDateEditPeriodFrom.EditMask = "g";
            repositoryItemDateEditPeriodFrom.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;

            repositoryItemDateEditPeriodTo.VistaCalendarViewStyle = (DevExpress.XtraEditors.VistaCalendarViewStyle)11;
            repositoryItemDateEditPeriodTo.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearView;
            repositoryItemDateEditPeriodTo.DisplayFormat.FormatString = "g";
            repositoryItemDateEditPeriodTo.EditMask = "g";
            repositoryItemDateEditPeriodTo.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;

            // 表示設定
            fromHourEdit.Visibility = BarItemVisibility.Always;
            toHourEdit.Visibility = BarItemVisibility.Always;

            dayOfTheWeekEdit.Enabled = true;

        }

        // チャートのプロパティダイアログ下部に配置されている名前空間やパレットのネイティブコントロール
        // 検索が面倒なので、タブページ構成のチャートの1ページ目を前提でアクセスする。
        private void popupControlContainer_Popup(object sender, EventArgs e)
        {
            // Looks at the controls of the currently selected panel and passes the first control
            // on the first page of each XtraTabControl to themeEditControl. If there are several
            // tab controls, the last one wins. If that first control is not an EDGChart, the cast
            // throws InvalidCastException.
            foreach (Control control in _panelList[_selectedIndex].Controls)
            {
                if (control.GetType().Equals(typeof(XtraTabControl))) {
                    XtraTabPage page = ((XtraTabControl)control).TabPages[0];
                    themeEditControl.Chart = (EDGChart)page.Controls[0];
                }
            }
        }
        private void paletteEditControl_OnPaletteChanged(object sender, EventArgs e)
        {
            // While a listed scheduler task runs, the user only gets a message and the stored
            // palette name stays unchanged.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }
            //プロパティダイアログに表示しているパレット名をチャートに設定している
            _selectedGraphData.ColorPaletteName = themeEditControl.SelectedPalette.Name;

            // Only box graphs trigger a full reload of the selected panel here; for any other
            // graph type this handler just records the name.
            if (_selectedGraphData.Graph == PanelData.GraphType.BOX)
            {
                ReloadAllPanelData(_panelList[_selectedIndex], true);
            }
        }

        private void paletteEditControl_OnNeedClose(object sender, EventArgs e)
        {
            // Closes the popup that hosts the palette editor when the editor asks to close.
            popupControlContainer.HidePopup();
        }

        // リボンのカスタマイズメニューを表示しないようにする。
        private void ribbonControl_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            e.ShowCustomizationMenu = false;
        }
        private void DataTab_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right-click opens the menu. The clicked control is kept in _selectedGrid so
            // the copy item knows which grid to copy from. The copy item casts it to GridControl,
            // so this handler is expected to be attached to grids.
            if (e.Button == MouseButtons.Right)
            {
                _selectedGrid = (Control)sender;
                dataTabPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        // データタブコピーメニュー
        private void tabDataCopyButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((DevExpress.XtraGrid.GridControl)_selectedGrid).MainView.CopyToClipboard();
        }
        #region 測定点treelist
        private void measurePointComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 binds the plain measurement point tree and index 1 the group tree. Any other
            // index, such as -1 when nothing is selected, leaves the current data source in place.
            switch (measurePointComboBox.SelectedIndex)
            {
                case 0:
                    measurePointTreeList.DataSource = _treeModel.DataSource;
                    break;
                case 1:
                    measurePointTreeList.DataSource = _groupTreeModel.DataSource;
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// エコサーバー収集、edgecross収集、測定点自動収集、帳票(日報、月報、年報)、データ出力、ダッシュボード更新、故障診断のいずれかが実行中か
        /// </summary>
        private static bool IsExecuteOther()
        {
            // Passes these nine task names to the scheduler singleton in a single call, so its
            // answer covers the whole set.
            return Main.Scheduler.Instance.IsExecutingTask(
                 "CollectionEcoServer",
                 "CollectionEdgecross",
                 "AutoCollection",
                 "ReportDaily",
                 "ReportMonthly",
                 "ReportYearly",
                 "DataOutput",
                 "DashboardHTML",
                 "AutoDiagnosis"
                );

        }

        // override
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on explicit disposal, not from
            // a finalizer; the base Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * A user control for managing data-collection sources and their measurement points. The left grid
 * lists the sources from the model, with four fixed group rows appended after them. Changing the
 * selection there rebinds the right grid to one of five BindingSources; the shared
 * collection-source table is filtered by the focused source id. Ribbon and right-click commands
 * open add, edit and import dialogs, run a delete flow (confirm, reference-error check,
 * cancellable wait panel) or export to Excel, and most of them refuse to run while the scheduler
 * has a collection or diagnosis task running. After each change, the two load methods refresh the
 * models and swap BindingSource contents so the grids stay bound.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;

namespace EdgeApp.ServerSetting
{
    public partial class SettingServerView : XtraUserControl
    {
        #region Members

        // 収集元、計測点のデータモデル
        private SettingCreatePointsModel _lowsystemModel;
        /// <summary>
        /// Holds points for every ordinary collection source in one table.
        /// ChangeEnabledLowSystemButton sets its LowSystemID, and the source-delete flow uses it to
        /// delete sources and their points.
        /// </summary>
        private SettingLowSystemPointModel _lowSystemPointModel;
        /// <summary>
        /// Bound to the point grid when an ordinary source is focused, with a column filter on
        /// low_system_id narrowing the shared table to that source.
        /// </summary>
        private BindingSource _lowSystemPointSource;

        // 手入力計測点
        private SettingManualPointModel _manualModel;
        /// <summary>
        /// Point grid source for the fixed group id 1000. Its DataSource is refreshed only when
        /// every point model loads successfully.
        /// </summary>
        private BindingSource _manualPointSource;

        // SP値コンサル計測点
        private SettingSpconsPointModel _spconsModel;
        /// <summary>
        /// Point grid source for the fixed group id 1003, refreshed together with the other four
        /// sources.
        /// </summary>
        private BindingSource _spconsPointSource;

        // 品種時間帯計測点
        private SettingTimezonePointModel _timezoneModel;
        /// <summary>
        /// Point grid source for the fixed group id 1001, refreshed together with the other four
        /// sources.
        /// </summary>
        private BindingSource _timezonePointSource;

        // 演算計測点
        private SettingOperationPointModel _operationModel;
        /// <summary>
        /// Point grid source for the fixed group id 1002, refreshed together with the other four
        /// sources.
        /// </summary>
        private BindingSource _operationPointSource;

        // 削除処理用
        private SettingPointUtility _pointUtils;

        #endregion

        #region Public Methods

        /// <summary>
        /// Only builds controls and empty models here; no data is read until the Load event, so the
        /// grids start unbound.
        /// </summary>
        public SettingServerView()
        {
            InitializeComponent();

            // Turns off Alt and F10 activation of the ribbon's menu keys for this control's bar
            // manager.
            this.mainRibbonControl.Manager.UseAltKeyForMenu = false;
            this.mainRibbonControl.Manager.UseF10KeyForMenu = false;

            // Replaces the designer captions with the Constant texts, so the Constant values are
            // what the user actually sees.
            InitializeText();

            // テーブルの初期化
            this.typeColumn.DisplayFormat.Format = new PointTypeFormatter();
            // Formatters change only how point_type and low_system_id are displayed; sorting and
            // the id filter still work on the raw values.
            this.lowSystemIdColumn.DisplayFormat.Format = new LowSystemIDFormatter();
            _lowsystemModel = new SettingCreatePointsModel();
            _lowSystemPointModel = new SettingLowSystemPointModel();
            _manualModel = new SettingManualPointModel();
            _spconsModel = new SettingSpconsPointModel();
            _timezoneModel = new SettingTimezonePointModel();
            _operationModel = new SettingOperationPointModel();
            _pointUtils = new SettingPointUtility();

            // These sources start empty and get their DataSource in LoadPointDataTableFromDB. The
            // point grid is attached to one of them in ChangeEnabledLowSystemButton.
            _lowSystemPointSource = new BindingSource();
            _manualPointSource = new BindingSource();
            _spconsPointSource = new BindingSource();
            _timezonePointSource = new BindingSource();
            _operationPointSource = new BindingSource();
        }

        private async void SettingServer_Load(object sender, EventArgs e)
        {
            // Loads points first and then sources. The result is false if either part failed.
            bool ret = await LoadLowSystemDataTable();
            if (ret == true)
            {
                // 右クリックメニューを使用可能にする
                this.lowSystemGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(lowSystemGridView_MouseDown);
                // The right-click popups are wired only after a successful first load, so a failed
                // load leaves no context menu as well as no ribbon.
                this.pointGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(pointGridView_MouseDown);
            }
            else
            {
                // With the initial read failed, every ribbon command is blocked for the lifetime
                // of the control; nothing here re-enables it.
                this.mainRibbonControl.Enabled = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs once from the constructor; later code only toggles Enabled on these items, never
        /// their text.
        /// </summary>
        private void InitializeText()
        {
            // リボンボタン初期化
            this.lowSystemAddButton.Caption = Constant.SETTING_LOWSYSTEM_ADD_BUTTON;
            this.lowSystemEditButton.Caption = Constant.SETTING_LOWSYSTEM_EDIT_BUTTON;
            this.manualAddButton.Caption = Constant.SETTING_MANUAL_ADD_BUTTON;
            this.operationAddButton.Caption = Constant.SETTING_OPERATION_ADD_BUTTON;
            this.timezoneAddButton.Caption = Constant.SETTING_TIMEZONE_ADD_BUTTON;
            this.spconsAddButton.Caption = Constant.SETTING_SPCONS_ADD_BUTTON;
            this.pointGroupButton.Caption = Constant.SETTING_POINT_GROUP_BUTTON;
            this.pointEditButton.Caption = Constant.SETTING_POINT_EDIT_BUTTON;
            this.pointDeleteButton.Caption = Constant.SETTING_POINT_DELETE_BUTTON;
            this.lowSystemDeleteButton.Caption = Constant.SETTING_LOWSYSTEM_DELETE_BUTTON;
            this.importButton.Caption = Constant.SETTING_IMPORT_BUTTON;
            this.exportButton.Caption = Constant.SETTING_EXPORT_BUTTON;
            this.errorListButton.Caption = Constant.SETTING_ERROR_LIST_BUTTON;

            // リボンページグループ
            this.lowSystemRibbonPageGroup.Text = Constant.SETTING_LOWSYSTEM_RIBBON_PAGE_GROUP_TEST;
            this.pointRibbonPageGroup.Text = Constant.SETTING_POINT_RIBBON_PAGE_GROUP_TEST;
            this.pointGroupRibbonPageGroup.Text = Constant.SETTING_POINTGROUP_RIBBON_PAGE_GROUP_TEST;
            this.errorListRibbonPageGroup.Text = Constant.SETTING_ERRORLIST_RIBBON_PAGE_GROUP_TEST;

            // グリッドビュー
            this.lowSystemIdColumn.Caption = Constant.SETTING_LOWSYSTEM_ID_COLUMN;
            this.lowSystemNameColumn.Caption = Constant.SETTING_LOESYSTEM_NAME_COLUMN;
            this.pointIdColumn.Caption = Constant.SETTING_POINT_ID_COLUMN;
            this.pointNameColumn.Caption = Constant.SETTING_POINT_NAME_COLUMN;
            this.unitColumn.Caption = Constant.SETTING_POINT_UNIT_COLUMN;
            this.typeColumn.Caption = Constant.SETTING_POINT_TYPE_COLUMN;
            // ヒント
            this.hintLabel.Text = Constant.SETTING_HINT_LABEL;
        }

        private async void lowSystemAddButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Checks the scheduler for any of these four named tasks. If it reports one running,
            // the add is refused with a message and nothing is opened.
            if (Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis"))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                return;
            }
            using (SettingCreatePointsWizardForm dialog = new SettingCreatePointsWizardForm())
            {
                // Only an OK result reloads both tables, because a new source adds a row on the
                // left and possibly points on the right.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    bool ret = await LoadLowSystemDataTable();
                }
            }
        }
        private async void lowSystemEditButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis"))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                return;
            }
            // Passes the focused source id as a string to the same wizard used for adding, which
            // switches it into edit mode for that source.
            using (SettingCreatePointsWizardForm dialog = new SettingCreatePointsWizardForm(this.lowSystemGridView.GetFocusedRowCellValue("low_system_id").ToString()))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The reload rebinds the source grid, which loses focus and selection. The row
                    // is restored by position rather than by id, so this relies on the reloaded
                    // table keeping the same row order.
                    int rowHandle = this.lowSystemGridView.FocusedRowHandle;
                    bool ret = await LoadLowSystemDataTable();
                    this.lowSystemGridView.FocusedRowHandle = rowHandle;
                    // Clearing and then selecting exactly one row raises SelectionChanged, which
                    // rebinds the point grid to the restored source.
                    this.lowSystemGridView.ClearSelection();
                    this.lowSystemGridView.SelectRow(rowHandle);
                }
            }
        }

        private async void manualAddButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis"))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                return;
            }

            // The dialog is opened in addition mode. Only the point tables are reloaded
            // afterwards, because the source list is unchanged by adding a point.
            SettingManualDialogView form = new SettingManualDialogView();
            form.FormStatus = SettingManualDialogView.FormStatusType.ADDITION;
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                await LoadPointDataTable();
            }
        }
        private async void operationAddButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis"))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                return;
            }

            // Same pattern as the other add buttons: addition mode, modal, and a point reload only
            // on OK.
            SettingOperationDialogView form = new SettingOperationDialogView();
            form.FormStatus = SettingOperationDialogView.FormStatusType.ADDITION;
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                await LoadPointDataTable();
            }
        }
        private async void timezoneAddButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis"))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                return;
            }

            // Same pattern as the other add buttons: addition mode, modal, and a point reload only
            // on OK.
            SettingTimezoneDialogView form = new SettingTimezoneDialogView();
            form.FormStatus = SettingTimezoneDialogView.FormStatusType.ADDITION;
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                await LoadPointDataTable();
            }
        }
        private async void spconsAddButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis"))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                return;
            }
            // Same pattern as the other add buttons: addition mode, modal, and a point reload only
            // on OK.
            SettingSpconsDialogView form = new SettingSpconsDialogView();
            form.FormStatus = SettingSpconsDialogView.FormStatusType.ADDITION;
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                await LoadPointDataTable();
            }
        }

        private void pointGroupButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis"))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                return;
            }

            // The group dialog is shown modally and no grid is reloaded afterwards, whatever the
            // dialog returns.
            SettingGroupDialog form = new SettingGroupDialog();
            form.ShowDialog();
        }

        /// <summary>
        /// Deletes every selected point under the focused source. For example, selecting points 5
        /// and 7 while source 3 is focused builds PointInfo(3,5) and PointInfo(3,7).
        /// </summary>
        private async void pointDeleteButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis"))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                return;
            }

            int rowHandle = this.lowSystemGridView.FocusedRowHandle;
            int focusedLowSystemId = Convert.ToInt32(this.lowSystemGridView.GetFocusedRowCellValue(this.lowSystemIdColumn));
            // Uses the grid's multi-selection, not just the focused row, and pairs every selected
            // id with the one focused source id.
            var panels = GetFocusedPointIdArray()
                .AsEnumerable()
                .Select(x => new PointInfo(focusedLowSystemId, x)).ToList();

            // データベースから削除できない計測点が含まれるときはメッセージ表示
            if (0 < panels.Where(p => p.isValidInDB == false).Count())
            {
                // If any selected point is marked invalid in the database, the whole request is
                // stopped before the user is asked anything.
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                return;
            }

            // 参照エラーチェック前に、削除計測点確認を行う
            string pointString = SettingPointUtility.CreateVisibleMessageString(panels);
            // The confirmation defaults to the second button, so pressing Enter does not delete
            // anything.
            if (AppUtils.ShowMessageYesNo(String.Format(Constant.SETTING_POINT_MSG_DELETE, pointString), MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

            // The same PointInfo objects are passed on as PointId values for the reference check
            // and for the delete itself.
            List<PointId> pointIds = panels.Cast<PointId>().ToList();

            // データを削除するので、参照エラーが発生する計測点を取得する
            // V2のチェック
            List<DataRow> referenceErrorRows = await SettingPointUtility.CheckRemovedPointsRefferenceError(pointIds.Cast<PointId>().ToList());
            // A null list is treated as a failed read; an empty list means no other point refers
            // to the ones being deleted.
            if (referenceErrorRows == null)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                return;
            }
            // 参照エラーがある場合
            if (referenceErrorRows.Count > 0)
            {
                // Lists the points that would end up with broken references. Here the default
                // button is the first one, so Enter continues with the delete.
                string message = SettingPointUtility.CreateVisibleMessageString(
                    referenceErrorRows.Select(
                        row => new PointInfo(row)).ToList());
                if (AppUtils.ShowAlertMessageYesNo(string.Format(Constant.SETTING_POINT_MSG_REFERENCE, message), MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }
            }

            // The wait panel carries CancelDelete, so the user can interrupt the delete. The panel
            // also disables the ribbon and layout until HideWaitPanel runs.
            ShowWaitPanel(CancelDelete);
            // The reference-error rows are handed over too, so the delete step receives the rows
            // found by the check alongside the ids.
            var result = await _pointUtils.DeletePoints(referenceErrorRows, pointIds);
            // メッセージ表示
            switch (result)
            {
                // -1 shows the write-error message.
                case -1:
                    AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                    break;
                // 1 shows the stop message, and the grid is not reloaded.
                case 1:
                    AppUtils.ShowMessageOK(Constant.SETTING_MSG_STOP);
                    break;
                // Any other value reloads only the point tables, and the wait panel is hidden
                // afterwards in every case.
                default:
                    bool b = await LoadPointDataTable();
                    break;
            }
            HideWaitPanel();
        }

        /// <summary>
        /// Deletes all selected sources together with their points, after a confirmation and the
        /// same reference-error check used for points.
        /// </summary>
        private async void lowSystemDeleteButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            if (Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis"))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                return;
            }

            int rowHandle = this.lowSystemGridView.FocusedRowHandle;
            int focusedLowSystemId = Convert.ToInt32(this.lowSystemGridView.GetFocusedRowCellValue(this.lowSystemIdColumn));
            int focusedCollectionPointId = Convert.ToInt32(this.pointGridView.GetFocusedRowCellValue(this.pointIdColumn));
            var focusedLowSystemIds = GetFocusedLowSystemIdArray();
            var focusedLowSystemNames = GetFocusedLowSystemNameArray();

            string visibleMessage = null;
            // Builds one "id:name" line per selected row. For example, rows 2 "A" and 4 "B" give
            // "2:A\n4:B\n". The string starts as null, and concatenating onto null yields just the
            // first line.
            for (int i = 0; i < focusedLowSystemIds.Length; i++)
            {
                // Pairs the two arrays by index, which depends on both helpers reading
                // GetSelectedRows in the same order.
                visibleMessage += string.Format("{0}:{1}\n", focusedLowSystemIds[i], focusedLowSystemNames[i]);
            }

            // 計測点一覧から収集元に設定されている計測点を除外しない。
            // 確認メッセージ表示 収集元とその配下の計測点が削除される旨を表示する
            if (AppUtils.ShowMessageYesNo(String.Format(Constant.SETTING_LOWSYSTEM_MSG_DELETE, visibleMessage), MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

            // 実データ（計測点マスタ）を渡して関連性チェックを行う
            DataTable pointInfoDt = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                "SELECT low_system_id\r\n" +
                "                                                   ,point_id\r\n" +
                "                                                   ,point_name\r\n" +
                "                                                   ,point_unit\r\n" +
                "                                                   ,point_type\r\n" +
                "                                                   ,decimal_point\r\n" +
                "                                                   ,multiplier\r\n" +
                "                                                   ,column_position\r\n" +
                "                                                   ,data_type\r\n" +
                "                                            FROM    point_info\r\n" +
                "                                            ORDER BY point_id");
            // A null table from the query aborts the delete with the write-error message before
            // anything is changed.
            if (pointInfoDt == null)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // 削除対象となる計測点を取得
            List<PointId> pointIds = new List<PointId>();
            // Collects the points of every selected source by filtering the full point_info table
            // in memory.
            foreach (var focusedLowSysId in focusedLowSystemIds)
            {
                // low_system_id is read as long and compared with the int id. For example, with
                // sources 2 and 4 selected, every row whose low_system_id is 2 or 4 becomes a
                // PointId.
                pointIds.AddRange(pointInfoDt.AsEnumerable()
                    .Where(p => p.Field<long>("low_system_id") == focusedLowSysId)
                    .Select(x => new PointId(x)));
            }
            // データを削除するので、参照エラーが発生する計測点を取得する
            // V2のチェック
            List<DataRow> referenceErrorRows = await SettingPointUtility.CheckRemovedPointsRefferenceError(pointIds);
            // A null list is treated as a failed check, and the deletion stops with the
            // write-error message.
            if (referenceErrorRows == null)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }
            // 参照エラーがある場合
            if (referenceErrorRows.Count > 0)
            {
                string message = SettingPointUtility.CreateVisibleMessageString(referenceErrorRows.Select(row => new PointInfo(row)).ToList());
                if (AppUtils.ShowAlertMessageYesNo(string.Format(Constant.SETTING_POINT_MSG_REFERENCE, message), MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }
            }
            // The panel's cancel calls CancelDelete, which cancels both the point utility and this
            // model; here only the model's delete is running.
            ShowWaitPanel(CancelDelete);

            // 収集元と計測点削除
            var result = await this._lowSystemPointModel.DeleteLowSystems(focusedLowSystemIds, pointIds);

            // メッセージ表示
            switch (result)
            {
                case -1:
                    AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                    break;
                case 1:
                    AppUtils.ShowMessageOK(Constant.SETTING_MSG_STOP);
                    break;
                default:
                    // On success both tables are reloaded, because rows disappear from both grids.
                    bool b = await LoadLowSystemDataTable();
                    break;
            }
            HideWaitPanel();
        }

        /// <summary>
        /// Opens the error list whether or not tasks are running; only the Modifi flag changes.
        /// </summary>
        private async void errorListButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If a task is running, the user is told the list is view-only, and the dialog is
            // still opened with Modifi set to false.
            bool enableStart = !Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis");
            if (!enableStart) AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING_MODIFI);

            SettingErrorListDialog errorView = new SettingErrorListDialog() { Modifi = enableStart };
            errorView.ShowDialog();
            // Any result other than Abort reloads the point tables, and a failed reload shows the
            // read-error message.
            if (errorView.DialogResult != DialogResult.Abort)
            {
                if (!await LoadPointDataTable())
                {
                    AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                }
            }
        }

        /// <summary>
        /// Imports an Excel file into the focused source. It requires no running task and an Excel
        /// installation, and reloads the point tables only when the import wizard returns OK.
        /// </summary>
        private async void importButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 自動計測停止中チェック
            if (Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis"))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                return;
            }

            // Excelインストールチェック
            if (!AppUtils.CheckExcelInstalled())
            {
                // The missing-Excel case is written to the action log as well as shown to the
                // user.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_EXCEL, null, null);
                AppUtils.ShowMessageOK(Constant.MSG_EXCEL_NOT_INSTALLED);
                return;
            }

            // The focused source id decides which source the wizard imports into. No focused row
            // gives 0, because Convert.ToInt32 turns null into 0.
            int lowSysId = Convert.ToInt32(this.lowSystemGridView.GetFocusedRowCellValue(this.lowSystemIdColumn));
            string lowSysName = Convert.ToString(this.lowSystemGridView.GetFocusedRowCellValue(this.lowSystemNameColumn));

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = Constant.SETTING_IMPORT_DIALOG_TITLE;
            openFileDialog.InitialDirectory = AppUtils.GetInitialPath(string.Empty);
            openFileDialog.Filter = Constant.SETTING_IMPORT_DIALOG_FILTER;

            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                String filePath = openFileDialog.FileName;
                // Guards against an OK result that carries a blank file name.
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    AppUtils.ShowMessageOK(Constant.SETTING_IMPORT_ERROR_MESSAGE);
                    return;
                }

                SettingImportPointsWizardForm wizardForm = new SettingImportPointsWizardForm(lowSysId, filePath);

                if (DialogResult.OK == wizardForm.ShowDialog())
                {
                    await LoadPointDataTable();
                }
            }
        }

        /// <summary>
        /// Exports the focused source's points to an Excel file. This handler does not consult the
        /// scheduler, unlike the editing commands.
        /// </summary>
        private void exportButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Excelインストールチェック
            if (!AppUtils.CheckExcelInstalled())
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_NO_EXCEL, null, null);
                AppUtils.ShowMessageOK(Constant.MSG_EXCEL_NOT_INSTALLED);
                return;
            }

            int lowSysId = Convert.ToInt32(this.lowSystemGridView.GetFocusedRowCellValue(this.lowSystemIdColumn));
            string lowSysName = Convert.ToString(this.lowSystemGridView.GetFocusedRowCellValue(this.lowSystemNameColumn));

            // 出力するか確認
            if (DialogResult.No == AppUtils.ShowMessageYesNo(string.Format(Constant.SETTING_EXPORT_MESSAGE, lowSysName), MessageBoxDefaultButton.Button1)) return;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = Constant.SETTING_EXPORT_DIALOG_TITLE;
            saveFileDialog.InitialDirectory = AppUtils.GetInitialPath(string.Empty);
            saveFileDialog.Filter = Constant.SETTING_EXPORT_DIALOG_FILTER;

            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                String filePath = saveFileDialog.FileName;
                String fileName = System.IO.Path.GetFileName(filePath);
                // Rejects a blank name and a name that is only the extension. For example, saving
                // as ".xlsx" fails, while "points.xlsx" passes.
                if (string.IsNullOrWhiteSpace(fileName) || fileName.Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    AppUtils.ShowMessageOK(Constant.SETTING_EXPORT_ERROR_MESSAGE);
                    return;
                }

                bool b;
                // Ids 1000 to 1003 each have their own exporter. Any other id goes to the generic
                // exporter, which is given that id.
                switch (lowSysId)
                {
                    case 1000: // 手入力
                        b = SettingLowSystemPointModel.ExportManualPointToExcelFile(filePath);
                        break;
                    case 1001: // 品種時間帯
                        b = SettingLowSystemPointModel.ExportTimeZonePointToExcelFile(filePath);
                        break;
                    case 1003: // SP値コンサル
                        b = SettingLowSystemPointModel.ExportSpConsPointToExcelFile(filePath);
                        break;
                    case 1002: // 演算
                        b = SettingLowSystemPointModel.ExportOperationPointToExcelFile(filePath);
                        break;
                    default:
                        b = SettingLowSystemPointModel.ExportLowSystemPointToExcelFile(filePath, lowSysId);
                        break;
                }

                if (b)
                {
                    AppUtils.ShowMessageOK(Constant.SETTING_EXPORT_EXCEL_COMPLETE_MESSAGE);
                }
                else
                {
                    AppUtils.ShowErrorMessage(Constant.SETTING_EXPORT_EXCEL_ERROR_MESSAGE);
                }
            }
        }

        /// <summary>
        /// Opens the editor that matches the focused source for the focused point. While a task is
        /// running the dialog still opens, but with Modifi set to false.
        /// </summary>
        private async void pointEditButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool enableStart = !Scheduler.Instance.IsExecutingTask("CollectionEdgecross", "CollectionEcoServer", "AutoCollection", "AutoDiagnosis");

            int lowsysID = Convert.ToInt32(this.lowSystemGridView.GetFocusedRowCellValue(this.lowSystemIdColumn));
            int pointID = Convert.ToInt32(this.pointGridView.GetFocusedRowCellValue(this.pointIdColumn));

            DialogResult ret;
            // Fixed groups are chosen by id. For ordinary sources the editor depends on the source
            // type string stored for that id.
            switch (lowsysID)
            {
                case 1000: // 手入力
                    SettingManualDialogView manualView = new SettingManualDialogView(pointID);
                    manualView.Modifi = enableStart;
                    manualView.ShowDialog();
                    ret = manualView.DialogResult;
                    break;
                case 1001: // 品種時間帯
                    SettingTimezoneDialogView timezoneView = new SettingTimezoneDialogView(pointID);
                    timezoneView.Modifi = enableStart;
                    timezoneView.ShowDialog();
                    ret = timezoneView.DialogResult;
                    break;
                case 1002: // 演算
                    SettingOperationDialogView operationView = new SettingOperationDialogView(pointID);
                    operationView.Modifi = enableStart;
                    operationView.ShowDialog();
                    ret = operationView.DialogResult;
                    break;
                case 1003: // SP値コンサル
                    SettingSpconsDialogView spconsView = new SettingSpconsDialogView(pointID);
                    spconsView.Modifi = enableStart;
                    spconsView.ShowDialog();
                    ret = spconsView.DialogResult;
                    break;
                default:
                    // Looks up the source's type by id. Only the two type strings below have an
                    // editor.
                    string type = SettingCreatePointsModel.GetLowSystemType(lowsysID);
                    switch (type)
                    {
                        case "EcoServerⅢ":
                            SettingEcoServerPointDialogView ecoServerView = new SettingEcoServerPointDialogView(lowsysID, pointID);
                            ecoServerView.Modifi = enableStart;
                            ecoServerView.ShowDialog();
                            ret = ecoServerView.DialogResult;
                            break;
                        case "Edgecross":
                            SettingEdgecrossPointDialogView edgecrossView = new SettingEdgecrossPointDialogView(lowsysID, pointID);
                            edgecrossView.Modifi = enableStart;
                            edgecrossView.ShowDialog();
                            ret = edgecrossView.DialogResult;
                            break;
                        default:
                            // Any other type string throws from this async void handler instead of
                            // returning a dialog result.
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
            }

            if (ret == DialogResult.OK)
            {
                // The row position is saved before the reload. Because only BindingSource contents
                // change, the grid stays bound and the same position can be selected and focused
                // again.
                int rowHandle = this.pointGridView.FocusedRowHandle;
                bool b = await LoadPointDataTable();
                this.pointGridView.SelectRow(rowHandle);
                this.pointGridView.FocusedRowHandle = rowHandle;
            }
        }

        private void lowSystemGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every selection change on the left rebinds the right grid and recomputes which
            // source buttons are enabled.
            ChangeEnabledLowSystemButton();
        }

        // 右クリックメニューを使用可能にする
        private void pointGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Suppresses the grid's built-in menus; the custom popup is shown from the MouseDown
            // handler instead.
            e.Allow = false;
        }

        private void lowSystemGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Suppresses the built-in grid menus so that only the popup shown on a right mouse
            // press appears.
            e.Allow = false;
        }

        private void lowSystemGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Opens at the screen cursor position. Its items are the ribbon's own buttons, so
                // their enabled state carries over.
                this.popupMenuLowSystemGridControl.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
        }

        private void pointGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Offers the point edit and delete items, which are disabled until a point row is
                // focused.
                this.popupMenuPointGridControl.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
        }

        // リボンのカスタマイズメニューを非表示にする
        private void mainRibbonControl_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            e.ShowCustomizationMenu = false;
        }

        #endregion

        #region Private Event Handler

        /// <summary>
        /// One handler serves both delete flows, so it cancels in both the point utility and the
        /// source model, whichever is running.
        /// </summary>
        private void CancelDelete(object sender, EventArgs e)
        {
            _pointUtils.CancelDelete();
            _lowSystemPointModel.CancelDelete();
        }
       
        #endregion

        #region Private Methods
        /// <summary>
        /// Reloads points and then sources under a wait panel. Both loads are always attempted, and
        /// the result is true only if neither failed.
        /// </summary>
        private async Task<bool> LoadLowSystemDataTable()
        {
            ShowWaitPanel();
            bool resultFlag = true;

            if (!await LoadPointDataTableFromDB())
            {
                resultFlag = false;
            }

            if (!await LoadLowSystemDataTableFromDB())
            {
                resultFlag = false;
            }

            HideWaitPanel();
            return resultFlag;
        }

        /// <summary>
        /// Reloads only the point models and leaves the source grid and its selection untouched.
        /// </summary>
        private async Task<bool> LoadPointDataTable()
        {
            ShowWaitPanel();
            bool result = await LoadPointDataTableFromDB();
            HideWaitPanel();
            return result;
        }

        /// <summary>
        /// Unbinds the source grid, reloads the model, and binds a copy of its table with the four
        /// fixed group rows appended. On failure the grid stays unbound and the read error is
        /// shown.
        /// </summary>
        private async Task<bool> LoadLowSystemDataTableFromDB()
        {
            // 計測点一覧が自動更新にならないようこの場で外しておく。
            this.lowSystemGridControl.DataSource = null;

            // When loading fails, the error message is shown here, so callers only receive false.
            if (!await _lowsystemModel.LoadLowSystemDataTableFromDB())
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                return false;
            }

            // Works on a copy so that the appended group rows never enter the model's own table.
            DataTable lowSystemDataTable = _lowsystemModel.LowSystemDataTable.Copy();

            // 手入力を追加
            object[] manualRow = new object[2] { ConstDBData.LowSystemID.MANUAL, Constant.POINT_NAME_MANUAL };
            // Each row array fills the first two columns in order, id then name. The four group
            // rows always appear after the loaded sources, in this order.
            lowSystemDataTable.Rows.Add(manualRow);
            // 品種時間帯を追加
            object[] timezoneRow = new object[2] { ConstDBData.LowSystemID.TIMEZONE, Constant.POINT_NAME_TIMEZONE };
            lowSystemDataTable.Rows.Add(timezoneRow);
            // 演算を追加
            object[] operationRow = new object[2] { ConstDBData.LowSystemID.OPERATION, Constant.POINT_NAME_CALCULATION };
            lowSystemDataTable.Rows.Add(operationRow);
            // SP値コンサルを追加
            object[] spconsRow = new object[2] { ConstDBData.LowSystemID.SPCONS, Constant.POINT_NAME_SPCONS };
            lowSystemDataTable.Rows.Add(spconsRow);

            //収集元一覧再設定
            this.lowSystemGridControl.DataSource = lowSystemDataTable;

            return true;
        }

        /// <summary>
        /// Reloads all five point models and swaps their tables into the BindingSources, keeping
        /// the point grid's scroll position and selection.
        /// </summary>
        private async Task<bool> LoadPointDataTableFromDB()
        {
            // Saves the top visible row so the list does not jump back to the beginning after the
            // refresh.
            int rowIndex = pointGridView.TopRowIndex;
            bool resultFlag = true;

            // 収集元点
            if (!await _lowSystemPointModel.LoadLowSystemPointInfo())
            {
                resultFlag = false;
            }

            //手入力点
            if (!await _manualModel.LoadPointInfoDataTable())
            {
                resultFlag = false;
            }

            //品種時間帯点
            if (!await _timezoneModel.LoadPointInfoDataTable())
            {
                resultFlag = false;
            }

            // 演算点
            if (!await _operationModel.LoadPointInfoDataTable())
            {
                resultFlag = false;
            }

            //SP値コンサル点
            if (!await _spconsModel.LoadPointInfoDataTable())
            {
                resultFlag = false;
            }

            // All five loads are tried even after one fails. The sources are updated only if every
            // load succeeded; otherwise they keep their previous tables.
            if (resultFlag)
            {
                // Changing BindingSource.DataSource refreshes whichever grid is bound to it
                // without reattaching the grid or its id filter.
                this._lowSystemPointSource.DataSource = this._lowSystemPointModel.LowSystemPointDataTable;
                this._manualPointSource.DataSource = this._manualModel.ManualPointDataTable;
                this._timezonePointSource.DataSource = this._timezoneModel.TimezonePointDataTable;
                this._operationPointSource.DataSource = this._operationModel.OperationPointDataTable;
                this._spconsPointSource.DataSource = this._spconsModel.SpconsPointDataTable;
            }

            // Restores the scroll position and re-selects the focused row, because the data swap
            // can leave nothing selected.
            pointGridView.TopRowIndex = rowIndex;
            pointGridView.SelectRow(pointGridView.FocusedRowHandle);

            return resultFlag;
        }

        /// <summary>
        /// Recomputes button states and rebinds the point grid for the focused source row.
        /// Selection decides the delete button; the focused row decides everything else.
        /// </summary>
        private void ChangeEnabledLowSystemButton()
        {
            // Export starts enabled and is turned off only in the final case, where the focused id
            // matches nothing.
            this.exportButton.Enabled = true;

            // Detaching first and clearing the filter keeps the previous source's id filter from
            // applying to a fixed group's table.
            this.pointGridControl.DataSource = null;

            this.pointGridView.ActiveFilter.Clear();

            // With several source rows selected, any fixed group among them disables the delete
            // button.
            foreach (int lowSysID in this.GetFocusedLowSystemIdArray())
            {
                // Deletion is allowed only when every selected id is below 1000. For example, a
                // selection of [2, 1001] enables the button at 2 and then disables it at 1001. An
                // empty selection leaves the button as it was.
                if (lowSysID >= 1000) // 収集元以外
                {
                    this.lowSystemDeleteButton.Enabled = false;
                    break;
                }
                else
                    this.lowSystemDeleteButton.Enabled = true;
            }
            // The focused row, not the selection, picks the point list. With no focused row the
            // value is null, which converts to 0.
            int id = Convert.ToInt32(this.lowSystemGridView.GetFocusedRowCellValue(this.lowSystemIdColumn));
            // Ids from 1 up to the server limit are ordinary sources and share one point table,
            // filtered by id.
            if (0 < id && id <= SystemSettings.Instance.ServerLimit) // 収集元
            {
                _lowSystemPointModel.LowSystemID = id;
                this.pointGridControl.DataSource = _lowSystemPointSource;
                // Filters on the hidden parentIdColumn, which is also bound to low_system_id. For
                // example, id 3 gives "[low_system_id] = '3'".
                DevExpress.XtraGrid.Views.Base.ViewColumnFilterInfo customColumnFilter = new ViewColumnFilterInfo(
                    this.parentIdColumn,
                    new DevExpress.XtraGrid.Columns.ColumnFilterInfo(
                        String.Format("[low_system_id] = '{0}'", id), ""));
                this.pointGridView.ActiveFilter.Add(customColumnFilter);
                this.lowSystemEditButton.Enabled = true;
                this.importButton.Enabled = true;

                return; // 計測点のイベント発火するために必要な処理なためここでreturn
            }
            // Each fixed group has its own table, so no filter is needed. Edit and import are
            // disabled for groups 1000 to 1003.
            if (id == 1000) // 手入力
            {
                this.pointGridControl.DataSource = _manualPointSource;
                this.lowSystemEditButton.Enabled = false;
                this.importButton.Enabled = false;
                return; // 計測点のイベント発火するために必要な処理なためここでreturn
            }
            if (id == 1001) // 品種時間帯
            {
                this.pointGridControl.DataSource = _timezonePointSource;
                this.lowSystemEditButton.Enabled = false;
                this.importButton.Enabled = false;
                return; // 計測点のイベント発火するために必要な処理なためここでreturn
            }
            if (id == 1002) // 演算
            {
                this.pointGridControl.DataSource = _operationPointSource;
                this.lowSystemEditButton.Enabled = false;
                this.importButton.Enabled = false;
                return; // 計測点のイベント発火するために必要な処理なためここでreturn
            }
            if (id == 1003) // SP値コンサル
            {
                this.pointGridControl.DataSource = _spconsPointSource;
                this.lowSystemEditButton.Enabled = false;
                this.importButton.Enabled = false;
                return; // 計測点のイベント発火するために必要な処理なためここでreturn
            }
            
            // どれでもない場合
            this.lowSystemEditButton.Enabled = false;
            // Reached for 0 (nothing focused) or an id above the limit that is not a group id;
            // every source command is disabled and the point grid stays unbound.
            this.lowSystemDeleteButton.Enabled = false;
            this.importButton.Enabled = false;
            this.exportButton.Enabled = false;
        }

        private void pointGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Edit and delete depend only on whether a row object is focused. Rebinding or
            // unbinding the grid moves focus and so updates them.
            if (pointGridView.GetFocusedRow() == null)
            {
                this.pointEditButton.Enabled = false;
                this.pointDeleteButton.Enabled = false;
            }
            else
            {
                this.pointEditButton.Enabled = true;
                this.pointDeleteButton.Enabled = true;
            }
        }

        private int[] GetFocusedPointIdArray()
        {
            // Reads the ids of all selected rows in GetSelectedRows order. An empty selection
            // returns an empty array.
            int[] rows = pointGridView.GetSelectedRows();
            int[] pointIdArray = new int[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                pointIdArray[i] = Convert.ToInt32(pointGridView.GetRowCellValue(rows[i], this.pointIdColumn));
            }
            return pointIdArray;
        }

        /// <summary>
        /// Returns the ids of all selected source rows. A null cell converts to 0, which matches no
        /// source.
        /// </summary>
        private int[] GetFocusedLowSystemIdArray()
        {
            int[] lowSystemRows = lowSystemGridView.GetSelectedRows();
            int[] lowSystemIdArray = new int[lowSystemRows.Length];
            for (int i = 0; i < lowSystemRows.Length; i++)
            {
                lowSystemIdArray[i] = Convert.ToInt32(
                                lowSystemGridView.GetRowCellValue(lowSystemRows[i], this.lowSystemIdColumn));
            }
            return lowSystemIdArray;
        }
        /// <summary>
        /// Built with the same GetSelectedRows order as the id array, so index i of both arrays
        /// describes the same row.
        /// </summary>
        private string[] GetFocusedLowSystemNameArray()
        {
            int[] lowSystemRows = lowSystemGridView.GetSelectedRows();
            string[] lowSystemNameArray = new string[lowSystemRows.Length];
            for (int i = 0; i < lowSystemRows.Length; i++)
            {
                lowSystemNameArray[i] = Convert.ToString(
                                lowSystemGridView.GetRowCellValue(lowSystemRows[i], this.lowSystemNameColumn));
            }
            return lowSystemNameArray;
        }

        /// <summary>
        /// Shows the centred wait panel, optionally with a cancel handler. It disables the ribbon
        /// and layout so that no other command can start while an await is pending.
        /// </summary>
        private void ShowWaitPanel(Action<object, EventArgs> cancelEvent = null)
        {
            // The panel is created for this control and then centred on it.
            AppUtils.CenteringWaitPanel(AppUtils.ShowWaitPanel(this, cancelEvent, false));
            mainRibbonControl.Enabled = false;
            mainLayoutControl.Enabled = false;
        }

        private void HideWaitPanel()
        {
            // Re-enables the two containers that ShowWaitPanel disabled, then removes this
            // control's wait panel.
            mainRibbonControl.Enabled = true;
            mainLayoutControl.Enabled = true;
            AppUtils.HideWaitPanel(this);
        }
        #endregion
    }
}

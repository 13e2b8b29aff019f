/*
 * Shows a grid of measurement points from the database, with columns low_system_id, point_id and
 * point_name, and lets the user edit or delete them. Loading is deferred past the Load event; a
 * failed read aborts and closes the dialog. "Modify" opens an edit dialog chosen by the focused
 * row's low_system_id and reloads the grid after OK. "Delete" gathers every selected row, asks for
 * confirmation, checks for referencing points, deletes through the shared _pointUtil behind a
 * cancellable wait panel, then reloads. When Modifi is false, both buttons stay disabled for the
 * life of the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Base;
using EdgeApp.Common;
using EdgeApp.Models;
using DevExpress.XtraGrid.Views.Grid;

namespace EdgeApp.ServerSetting {
    /// <summary>
    /// 参照エラーの一覧を表示するダイアログです。
    /// </summary>
    public partial class SettingErrorListDialog : XtraForm {

        /// <summary>
        /// 変更が可能か否かを設定または表示します。
        /// </summary>
        public bool Modifi { get; set; } = true;

        private SettingSpconsPointModel _spconsModel;
        private SettingTimezonePointModel _timezoneModel;
        private SettingOperationPointModel _operationModel;
        /// <summary>
        /// One instance is shared by deleteButton_Click and CancelDelete, so a cancel request
        /// reaches the deletion that is already running.
        /// </summary>
        private SettingPointUtility _pointUtil;

        /// <summary>
        /// SettingErrorListDialogクラスの新しいインスタンスを初期化します。
        /// </summary>
        public SettingErrorListDialog() {
            this.InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the designer's texts and
            // captions and needs those controls to exist.
            this.InitializeText();

            // Only the displayed text changes. GetRowCellValue still returns the raw id, which
            // modifiButton_Click and GetFocusedLowSystemIdArray convert to int.
            this.lowSystemIdColumn.DisplayFormat.Format = new PointCategoryFormatter();
            this._spconsModel = new SettingSpconsPointModel();
            this._timezoneModel = new SettingTimezonePointModel();
            this._operationModel = new SettingOperationPointModel();
            this._pointUtil = new SettingPointUtility();
        }



        /// <summary>
        /// ダイアログのLoadイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingErrorListDialog_Load(object sender, EventArgs e) {
            // Posts loadSub to the message queue so the Load handler returns first. The database
            // read, any message boxes and a possible Close then happen after loading completes.
            this.BeginInvoke(new MethodInvoker(this.loadSub));
        }

        /// <summary>
        /// データを読み込みます。
        /// </summary>
        private void loadSub() {
            //まずDBから一覧を読み込む
            if(!this.LoadDataTableFromDB()) {
                // Setting Abort lets the caller tell a failed read apart from a normal close,
                // whose result stays at its default.
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return;
            }
            // Modifi is read only here, so it must be set before the dialog is shown. Detaching
            // the handler keeps later focus changes from re-enabling the buttons.
            if(!this.Modifi) {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING);
                this.modifiButton.Enabled = false;
                this.deleteButton.Enabled = false;
                this.errorGridView.FocusedRowChanged -= this.errorGridView_FocusedRowChanged;
            }
        }

        /// <summary>
        /// テキストなどを初期化   
        /// </summary>
        private void InitializeText() {
            this.Text = Constant.SETTING_REFERENCE_ERROR_TITLE;
            this.closeButton.Text = Constant.SETTING_CLOSE_BUTTON;
            this.modifiButton.Text = Constant.SETTING_REFERENCE_ERROR_CHANGE;
            this.deleteButton.Text = Constant.SETTING_REFERENCE_ERROR_DELETE;
            this.hintLabel.Text = Constant.SETTING_REFERENCE_ERROR_HINT;
            this.lowSystemIdColumn.Caption = Constant.SETTING_REFERENCE_ERROR_LOWSYSTEM_ID_COLUMN;
            this.pointIdColumn.Caption = Constant.SETTING_REFERENCE_ERROR_POINT_ID_COLUMN;
            this.nameColumn.Caption = Constant.SETTING_REFERENCE_ERROR_POINT_NAME_COLUMN;
        }



        /// <summary>
        /// データベースからデータを読み込みます。
        /// </summary>
        /// <returns></returns>
        private bool LoadDataTableFromDB() {
            // Clearing first means a failed read leaves an empty grid, not the previous rows.
            this.errorGridControl.DataSource = null;

            DataTable table = SettingPointUtility.GetRelatedPoint(new List<PointId>() { new PointId(-1, -1) });

            // A null table is the only failure signal checked, and it makes the method return
            // false.
            if(table != null) {
                this.errorGridControl.DataSource = table;
                // With MultiSelect enabled, selection is separate from focus. This adds the
                // focused row to the selection that the delete methods read.
                this.errorGridView.SelectRow(this.errorGridView.FocusedRowHandle);
                return true;
            }

            return false;
        }



        /// <summary>
        /// closeButtonのClickイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// modifiButtonのClickイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void modifiButton_Click(object sender, EventArgs e) {
            // Reads the focused row only, even when several rows are selected.
            int lowSystemId = Convert.ToInt32(this.errorGridView.GetFocusedRowCellValue(this.lowSystemIdColumn));
            int pointId = Convert.ToInt32(this.errorGridView.GetFocusedRowCellValue(this.pointIdColumn));
            DialogResult result = DialogResult.None;

            // 1001 opens the timezone dialog, 1002 the operation dialog and 1003 the spcons
            // dialog. Any other id opens nothing, so result stays None and no reload happens.
            switch(lowSystemId) {
            case 1001:
                Form tz = new SettingTimezoneDialogView(pointId);
                tz.ShowDialog();
                result = tz.DialogResult;
                break;
            case 1002:
                Form op = new SettingOperationDialogView(pointId);
                op.ShowDialog();
                result = op.DialogResult;
                break;
            case 1003:
                Form sp = new SettingSpconsDialogView(pointId);
                sp.ShowDialog();
                result = sp.DialogResult;
                break;
            }

            // Reloads only after OK, so a cancelled edit leaves the grid untouched.
            if(result == DialogResult.OK) {
                this.LoadDataTableFromDB();
            }
        }

        /// <summary>
        /// deleteButtonのClickイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void deleteButton_Click(object sender, EventArgs e) {
            // Both arrays come from GetSelectedRows in the same order, so index i in each array
            // refers to the same row.
            int[] lowSystemIdArray = this.GetFocusedLowSystemIdArray();
            int[] pointIdArray = this.GetFocusedPointIdArray();
            List<PointId> pointsId = new List<PointId>();


            for(int i = 0; i < lowSystemIdArray.Length; i++) {
                pointsId.Add(new PointId(lowSystemIdArray[i], pointIdArray[i]));
            }

            List<PointInfo> points = PointInfo.CreatePoints(pointsId.ToArray());
            // An empty list is reported as a read error and nothing is deleted.
            if(points.Count < 1) {//エラー発生
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                return;
            }

            string visibleString = SettingPointUtility.CreateVisibleMessageString(points);
            // Button2 makes "No" the default, so pressing Enter does not delete.
            if(AppUtils.ShowMessageYesNo(string.Format(Constant.SETTING_POINT_MSG_DELETE, visibleString),
                MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
                return;
            }

            //関連付けチェック
            List<DataRow> references = await SettingPointUtility.CheckRemovedPointsRefferenceError(pointsId);
            // A null list means the check failed. A non-empty list holds rows that still refer to
            // the points being deleted, and the user must confirm again. That prompt defaults to
            // Button1.
            if(references == null) {//エラー発生
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                return;
            } else if(references.Count > 0) {
                visibleString = SettingPointUtility.CreateVisibleMessageString(
                    references.Select(row => new PointInfo(row)).ToList()
                    );//再利用
                if(AppUtils.ShowAlertMessageYesNo(
                    string.Format(Constant.SETTING_POINT_MSG_REFERENCE, visibleString), MessageBoxDefaultButton.Button1)
                     != DialogResult.Yes) {
                    return;
                }
            }

            //前処理
            this.mainLayoutControl.Enabled = false;
            // The layout is disabled and the wait panel shown so the user cannot act on the grid
            // while the awaited deletion runs. The panel's cancel action calls CancelDelete.
            AppUtils.ShowWaitPanel(this, this.CancelDelete, false);

            //削除
            int result = await this._pointUtil.DeletePoints(references, pointsId);
            if(result == -1) {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
            } else if(result == 1) {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_STOP);
            }

            //読み込み
            this.LoadDataTableFromDB();

            //終了処理
            AppUtils.HideWaitPanel(this);
            // Re-enabled only after the reload, matching the disable before the wait panel.
            this.mainLayoutControl.Enabled = true;
        }

        /// <summary>
        /// 削除処理をキャンセルします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelDelete(object sender, EventArgs e) {
            this._pointUtil.CancelDelete();
        }

        /// <summary>
        /// 選択された行に対応する計測点IDの配列を返します。
        /// </summary>
        /// <returns></returns>
        private int[] GetFocusedPointIdArray() {
            // Returns handles for all selected rows. An empty selection gives a zero-length array.
            int[] rowHandles = this.errorGridView.GetSelectedRows();
            int[] pointIds = new int[rowHandles.Length];

            for(int i = 0; i < rowHandles.Length; i++) {
                pointIds[i] =
                    Convert.ToInt32(this.errorGridView.GetRowCellValue(rowHandles[i], this.pointIdColumn));
            }

            return pointIds;
        }

        /// <summary>
        /// 選択された行に対応する計測点種別IDの配列を返します。
        /// </summary>
        /// <returns></returns>
        private int[] GetFocusedLowSystemIdArray() {
            int[] rowHandles = this.errorGridView.GetSelectedRows();
            int[] lowSystemIds = new int[rowHandles.Length];

            for(int i = 0; i < rowHandles.Length; i++) {
                lowSystemIds[i] =
                    Convert.ToInt32(this.errorGridView.GetRowCellValue(rowHandles[i], this.lowSystemIdColumn));
            }

            return lowSystemIds;
        }



        /// <summary>
        /// errorGridViewのPopupMenuShowingイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void errorGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            // Setting Allow to false suppresses every grid context menu.
            e.Allow = false;
        }

        /// <summary>
        /// errorGridViewのFocusedRowChangedイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void errorGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            // GetFocusedRow returns null when no row is focused, for example in an empty grid, so
            // both buttons are disabled. Otherwise both are enabled.
            if(this.errorGridView.GetFocusedRow() == null) {
                this.modifiButton.Enabled = false;
                this.deleteButton.Enabled = false;
            } else {
                this.modifiButton.Enabled = true;
                this.deleteButton.Enabled = true;
            }
        }
    }
}

/*
 * Button handlers for the diagnosis-settings control that delete a line, save line info, delete a
 * possible cause, reset equipment settings and delete measuring points. Apart from save, which
 * runs CommonCheck instead, each asks for Yes/No confirmation first. Each then disables the main
 * form's navigation bar and the settings pane, shows a wait panel and awaits a background job.
 * Afterwards it re-enables the UI and branches on the integer result, where -1 means a write error
 * and 1 a cancellation. Most jobs go through OneShotTask.Start with a worker delegate, while line
 * delete awaits StartDeleteLine directly. The main form is reached as Parent.Parent, so the
 * control must sit two levels below a MainForm.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;

using EdgeApp.Common;
using DevExpress.XtraBars;
using EdgeApp.Main;

namespace EdgeApp.SettingDiagnosis
{
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        #region minimalDB 使用時
        /// <summary>
        /// 削除ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void deleteButtonFromLineinfo_Click(object sender, EventArgs e)
        {
            #region 削除用データ取得処理
            string iLineId;
            // A negative focused row handle means no data row is focused, so there is nothing to
            // delete.
            int focusRowHandle = diagnosisTargetDataGridView.FocusedRowHandle;
            if (focusRowHandle < 0)
            {
                return;
            }
            iLineId = diagnosisTargetDataGridView.GetFocusedRowCellValue(colLineId).ToString();
            // Button2 is the default, so pressing Enter does not confirm. Any answer but Yes
            // returns before the UI is locked.
            if (AppUtils.ShowAlertMessageYesNo(string.Format(ConstantAI.SETTING_LINEINFO_MSG_DELETE,
                iLineId + ":" +
                diagnosisTargetDataGridView.GetFocusedRowCellValue(colLineName).ToString()),
                System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            #endregion

            // The try covers the parent cast and the await, so a failure in either is recovered in
            // the catch, which unlocks the UI.
            try
            {
                // Main画面参照、ナビゲーションバー無効にする
                MainForm mainForm = (MainForm)Parent.Parent;
                mainForm.NaviBarEnabled(false);
                settingDiagnosisPane.Enabled = false;

                // CancelDelete is passed as the wait panel's handler.
                AppUtils.ShowWaitPanel(this, CancelDelete, true);

                // The branches below treat 0 as success, 1 as cancelled and any other value as a
                // database write error.
                int result = await StartDeleteLine(iLineId);

                // インフォメーション非表示
                mainForm.NaviBarEnabled(true);
                // The UI is unlocked before any message box appears, whatever the result.
                settingDiagnosisPane.Enabled = true;
                AppUtils.HideWaitPanel(this);

                // 削除成功メッセージ出力
                if (result == 0)
                {
                    // The deletion is logged with the current time under the
                    // _gridViewCurrentFocusLineId field, with empty detail text.
                    DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, DateTime.Now,
                        ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, ConstantAI.LSTG01_CTRL_DIAGNOSIS_DELETE,
                        "");

                    AppUtils.ShowMessageOK(ConstantAI.LINEINFO_SUCCESS_DELETE_MESSAGE);

                    // The detail pane is cleared, then the grid is rebuilt with up to
                    // MaxLineDiagnosis rows.
                    InitializeLineInfoDetail();

                    // 診断対象設定滓取り直し
                    int maxLineDiagnosis = SystemSettingsDiagnosis.Instance.MaxLineDiagnosis;
                    DataTable lineGrid = GetLineinfoTable(maxLineDiagnosis);
                    diagnosisTargetGrid.DataSource = lineGrid;

                    // フォーカス、削除してもその場の行をフォーカス
                    diagnosisTargetDataGridView.FocusedRowHandle = focusRowHandle;
                    _gridViewCurrentFocusLineName = "";

                    //全てラインが初期化される場合、ライン０がセットされる
                    bool isNotEmpty = false;
                    // A row counts as used when line_name is non-empty. A null value becomes ""
                    // through ??, and DBNull.ToString() also yields "".
                    foreach ( DataRow row in ((DataTable)diagnosisTargetGrid.DataSource).Rows )
                    {
                        if (!string.IsNullOrEmpty( ( row[ "line_name" ] ?? "" ).ToString()))
                        {
                            isNotEmpty = true;
                        }
                    }
                    // When no row has a name, focus tracking falls back to row 0 and line id "1".
                    // For example, deleting the only named line leaves every name empty, which
                    // triggers this reset.
                    if( isNotEmpty == false )
                    {
                        _gridViewCurrentFocusRowHandle = 0;
                        _gridViewCurrentFocusLineId = "1";
                    }
                }
                // 削除中止メッセージ出力
                else if (result == 1)
                {
                    AppUtils.ShowMessageOK( ConstantAI.LINEINFO_CANCEL_DELETE_MESSAGE );
                }
                // エラー処理
                else
                {
                    AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                }

                mainForm = null;

            }
            catch (System.Exception)
            {
                // The catch uses "as" and null checks so that a missing or different parent cannot
                // throw a second time here.
                MainForm parentForm = Parent != null ? Parent.Parent as MainForm : null;
                if (parentForm != null)
                {
                    parentForm.NaviBarEnabled(true);
                }
                settingDiagnosisPane.Enabled = true;
                AppUtils.HideWaitPanel(this);
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
            }

        }


        private async void saveButtonFromLineinfo_Click(object sender, EventArgs e)
        {
            // 入力チェック
            if (!CommonCheck())
            {
                return;
            }

            // Each click creates its own OneShotTask, so no task state is shared between runs.
            OneShotTask saveTask = new OneShotTask();

            // Main画面参照、ナビゲーションバー無効にする
            MainForm mainForm = (MainForm)Parent.Parent;
            mainForm.NaviBarEnabled(false);
            settingDiagnosisPane.Enabled = false;

            AppUtils.ShowWaitPanel(this, null, false);

            // SaveLineInfoTask runs as the worker and receives this control as its user data.
            int result = await saveTask.Start( "SettingDiagnosis", SaveLineInfoTask, this);

            // インフォメーション非表示
            mainForm.NaviBarEnabled(true);
            settingDiagnosisPane.Enabled = true;
            // The sync button is re-enabled only when productNumNoneExistCheckEdit is checked.
            if( productNumNoneExistCheckEdit.Checked == true )
            {
                syncDiagnosisTimeButton.Enabled = true;
            }
            AppUtils.HideWaitPanel( this );

            // 保存成功メッセージ出力
            if( result == -1 )
            {
                AppUtils.ShowErrorMessage( Constant.SETTING_MSG_ERROR_DB_WRITE );
                return;
            }
            // Only 0 refreshes the "line_info" data and reports success. Any other value besides
            // -1 shows nothing.
            if( result == 0 )
            {
                UpdateLineInfoPageData( "line_info" );
                AppUtils.ShowMessageOK( ConstantAI.LSTG05_MSG_APPLY_OK );
            }
        }



        /// <summary>
        /// ProgressReport, AfterDelete and updateTableDelegate are callback signatures.
        /// SaveLineInfo takes the running OneShotTask and the user-data array and returns an int
        /// status.
        /// </summary>
        public delegate void ProgressReport( object curObj, object allObj );
        public delegate void AfterDelete( int result, object resultObject );
        /// <summary>
        /// 書込み処理
        /// </summary>
        public delegate int SaveLineInfo( OneShotTask taskInfo, object[] userDatas );
        public delegate void updateTableDelegate( string tableName );


        /// <summary>
        /// 削除ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void deleteButtonFromPossibleCause_Click( object sender, EventArgs e )
        {
            #region 削除用データ取得処理
            // The focused row handle is captured before the job, so focus can be restored after
            // the grid is rebound.
            int rowHandle = this.addInfoGridView.FocusedRowHandle;
            // The line id comes from the equipment grid's focused row, while the cause id and
            // cause name come from the possible-cause grid.
            string LineId = targetEquipmentGridView.GetFocusedRowCellValue( "line_id" ).ToString();
            string iCauseID = this.addInfoGridView.GetFocusedRowCellValue( "cause_id" ).ToString();
            string iCauseName = this.addInfoGridView.GetFocusedRowCellValue( "cause_name" ).ToString();
            // The same confirmation text is passed to the worker as user data.
            String msg = ConstantAI.LSTG02_MSG_DELETE_COMFIRM + iCauseID + ":" +
                                                                    iCauseName;

            if( AppUtils.ShowAlertMessageYesNo( msg, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes )
            {
                return;
            }
            #endregion

            OneShotTask saveTask = new OneShotTask();
            // Main画面参照、ナビゲーションバー無効にする
            MainForm mainForm = (MainForm)Parent.Parent;
            mainForm.NaviBarEnabled(false); 
            settingDiagnosisPane.Enabled = false;

            // The cancel lambda captures saveTask, so the task must be created before the panel is
            // shown.
            AppUtils.ShowWaitPanel( this, ( obj, ev ) =>
            {
                saveTask.Cancel();
            }, false );

            // deleteInfo receives LineId, iCauseID and msg as its user data.
            int result = await saveTask.Start( "SettingDiagnosis", deleteInfo, LineId, iCauseID, msg );

            // インフォメーション非表示
            mainForm.NaviBarEnabled(true); 
            settingDiagnosisPane.Enabled = true;
            // Focus is restored here and again after the rebind, because assigning a new
            // DataSource resets the grid's focused row.
            this.addInfoGridView.Focus();
            this.addInfoGridView.FocusedRowHandle = rowHandle;
            AppUtils.HideWaitPanel(this);

            // タスク成功判定
            if (result == -1)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }
            else if( result == 1 )
            {
                AppUtils.ShowMessageOK( ConstantAI.LSTG02_MSG_DELETE_CANCEL );
                return;
            }

            // The grid is reloaded with the possible causes of the same line, so the deleted cause
            // disappears.
            this.addInfoGridControl.DataSource = GetPossibleCauseInfoByLineIdCauseId( LineId );

            this.addInfoGridView.Focus();
            this.addInfoGridView.FocusedRowHandle = rowHandle;

            // 削除成功メッセージ出力
            AppUtils.ShowMessageOK( ConstantAI.LSTG02_MSG_DELETE_OK );

            // BeginInvoke queues checkDeleteButtonFromAddinfo to run after this handler returns to
            // the message loop, once the grid has settled.
            BeginInvoke( new MethodInvoker( checkDeleteButtonFromAddinfo ) );
            mainForm = null;
        }

        private async void resetButtonFromEquipmentSetting_Click(object sender, EventArgs e)
        {
            // Confirmation defaults to No, and anything but Yes leaves the settings untouched.
            if( AppUtils.ShowAlertMessageYesNo( ConstantAI.LSTG06_MSG_EQUIPMENT_RESET_CONFIRM, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes )
            {
                return;
            }

            // result starts at -1, so an error is assumed until the task reports otherwise.
            int result = -1;

            // Main画面参照、ナビゲーションバー無効にする
            MainForm mainForm = ( MainForm )Parent.Parent;
            mainForm.NaviBarEnabled( false );
            settingDiagnosisPane.Enabled = false;

            OneShotTask saveTask = new OneShotTask();

            AppUtils.ShowWaitPanel( this, null, false );

            // partUpdateAction runs with null user data.
            result = await saveTask.Start( "SettingDiagnosis", partUpdateAction, null );

            mainForm.NaviBarEnabled( true );
            settingDiagnosisPane.Enabled = true;

            AppUtils.HideWaitPanel(this);

            // タスク成功判定
            if (result == -1)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // Any result other than -1, including a cancellation, is reported as a completed
            // reset.
            AppUtils.ShowMessageOK( ConstantAI.LSTG06_MSG_EQUIPMENT_RESET_END );

            mainForm = null;
        }

        /// <summary>
        /// グリッドB上にある削除ボタンをクリックした際に、表示されている
        /// <para>データを削除するメソッド。</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void deleteButtonFromMeasuringPoint_Click( object sender, EventArgs e )
        {
            #region 削除用データ取得処理
            int iPointId = Convert.ToInt32( this.measuringPointgridView.GetFocusedRowCellValue( this.ColumnPointId ) );
            // Every selected row contributes an id, name and unit, which are shown in the prompt
            // and passed to the delete job.
            int[] selectedRows = this.measuringPointgridView.GetSelectedRows();
            int[] iPointIdArr = new int[ selectedRows.Length ];
            string[] pointNameArr = new string[selectedRows.Length];
            string[] pointUnitArr = new string[ selectedRows.Length ];
            // messageStr starts as null. String concatenation treats null as empty, so the first
            // += yields just the first line.
            string messageStr = null;

            for( int i = 0; i < selectedRows.Length; i++ )
            {
                iPointIdArr[i] = Convert.ToInt32( measuringPointgridView.GetRowCellValue( selectedRows[i], ColumnPointId ) );
                pointNameArr[i] = Convert.ToString( measuringPointgridView.GetRowCellValue( selectedRows[i], ColumnPointName ) );
                pointUnitArr[i] = Convert.ToString( measuringPointgridView.GetRowCellValue( selectedRows[i], ColumnPointUnit ) );

                if( string.IsNullOrEmpty( pointUnitArr[i] ) == true )
                {
                    // Ids are padded to four digits. For example, id 12 named Temp with no unit
                    // gives "DOP_0012: Temp", and with unit mm gives "DOP_0012: Temp[mm]".
                    messageStr += string.Format( "DOP_{0}: {1}\n", string.Format( "{0:0000}", iPointIdArr[i] ), pointNameArr[i] );
                }
                else
                {
                    messageStr += string.Format( "DOP_{0}: {1}[{2}]\n", string.Format( "{0:0000}", iPointIdArr[i] ), pointNameArr[i], pointUnitArr[i] );
                }
            }
            #endregion


            // The list of points is inserted into the confirmation text, and the default button is
            // No.
            if( AppUtils.ShowMessageYesNo(string.Format(Constant.SETTING_POINT_MSG_DELETE, messageStr), System.Windows.Forms.MessageBoxDefaultButton.Button2 ) != System.Windows.Forms.DialogResult.Yes )
            {
                return;
            }

            OneShotTask saveTask = new OneShotTask();

            // Main画面参照、ナビゲーションバー無効にする
            MainForm mainForm = ( MainForm )Parent.Parent;
            mainForm.NaviBarEnabled(false);
            settingDiagnosisPane.Enabled = false;

            // キャンセル可能であるが、DBアクセス中にキャンセル出来ないインフォメーション表示
            AppUtils.ShowWaitPanel( this, ( obj, ev ) =>
            {
                saveTask.Cancel();
            }, false );

            // Only the array of selected point ids is passed to DeletePointInfo.
            int result = await saveTask.Start( "SettingDiagnosis", DeletePointInfo, iPointIdArr );

            // インフォメーション非表示
            mainForm.NaviBarEnabled(true);
            settingDiagnosisPane.Enabled = true;
            AppUtils.HideWaitPanel(this);

            // A -1 result returns without showing any message.
            if( result == -1 )
            {
                return;
            }

            // 削除中止メッセージ出力
            if( result == 1 )
            {
                AppUtils.ShowMessageOK( ConstantAI.LSTG03_MSG_DELETE_CANCEL );
                return;
            }

            // On success the measuring-point settings are reinitialised, which reloads the point
            // list.
            InitCalculationMeasurementPointSettingInfo();
        }
        #endregion

    }
}

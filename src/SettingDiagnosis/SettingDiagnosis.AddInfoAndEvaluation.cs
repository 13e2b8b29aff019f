/*
 * Builds and refreshes the lists on the diagnosis settings screen and writes the changes made
 * there to the SQLite databases. When a row in the target equipment grid gets focus, the cause
 * details for that line are loaded into the add-info grid, and the remove and edit buttons are
 * re-enabled to match. Table-change notifications are passed to the UI thread through BeginInvoke,
 * where the line lists are rebuilt with InitializeHyoka. The write routines deleteInfo,
 * allUpdateAction and partUpdateAction take a OneShotTask and an object array and return 0 on
 * success or -1 on failure, as OneShotTask.Start expects in allUpdateButton_Click. They write
 * inside transactions, roll back when a statement returns -1, and add action-log entries. The
 * measurement point list is rebuilt from d_operation_point_info, and the user's selection and
 * focus are restored afterwards.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using EdgeApp.Common;
using EdgeApp.Main;
using System;
using System.Data;
using System.Windows.Forms;

namespace EdgeApp.SettingDiagnosis
{
    /// <summary>
    /// 初期設定（診断）画面
    /// </summary>
    public partial class SettingDiagnosis : XtraUserControl
    {
        /// <summary>
        /// 診断対象詳細の取得処理
        /// </summary>
        /// <param name="lineId"></param>
        public DataTable GetPossibleCauseInfoByLineIdCauseId(string lineId)
        {
            // The result has one row per cause slot, so row index i always holds cause_id i+1.
            // Both branches of the loop add exactly one row, and that is what lets table.Rows[i]
            // address the row just added.
            DataTable table = new DataTable();
            table.Columns.Add(new DataColumn("cause_id"));
            table.Columns.Add(new DataColumn("cause_name"));
            table.Columns.Add(new DataColumn("data_type"));
            table.Columns.Add(new DataColumn("divid_method"));
            string maxTitle = ConstantAI.LSTG02_EDIT_CTRL_MAXVAL;
            string avgTitle = ConstantAI.LSTG02_EDIT_CTRL_AVGVAL;
            string minTitle = ConstantAI.LSTG02_EDIT_CTRL_MINVAL;
            string moreTitle = ConstantAI.LSTG02_EDIT_CTRL_MOREVAL;
            string dataType = ConstantAI.LSTG02_EDIT_CTRL_RADIOBUTTON_AUTO;
            string dataType2 = ConstantAI.LSTG02_EDIT_CTRL_RADIOBUTTON_MANUAL;
            string hyphen = "-";

            // The slot count comes from the system settings. With 3, for example, the table gets
            // rows for cause_id 1, 2 and 3, whether or not they exist in the database. With 0 or
            // less, only the empty four-column table is returned.
            int maxTempPointCount = SystemSettingsDiagnosis.Instance.MaxPointDiagnosis;
            if (maxTempPointCount != 0)
            {
                for (int i = 0; i < maxTempPointCount; i++)
                {
                    // Each slot is looked up with its own query, and cause_id is passed as the int
                    // i+1.
                    DataTable dataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                              "SELECT cause_name, data_type, divid_method FROM possible_cause_info WHERE line_id = ? AND cause_id = ?",
                                              lineId, (i + 1));
                    // A null result means the read failed. The error message is shown here and
                    // null is returned, so callers must handle a null table; loadAddinfoByFocus
                    // then leaves the grid as it was.
                    if (dataTable == null)
                    {
                        AppUtils.ShowErrorMessage(ConstantAI.LSTG02_MSG_READ_ERROR);
                        return null;
                    }

                    // Only the first matching row is used, because row stays 0.
                    int row = 0;
                    if (row < dataTable.Rows.Count)
                    {
                        table.Rows.Add();
                        table.Rows[i][0] = i + 1;
                        table.Rows[i][1] = dataTable.Rows[row]["cause_name"];

                        // ToString on a DBNull cell gives an empty string. An empty string matches
                        // none of the codes below, so the display columns stay empty.
                        string tmpDataType = dataTable.Rows[row]["data_type"].ToString();
                        string tmpDivid_Method = dataTable.Rows[row]["divid_method"].ToString();

                        //表示区分
                        if ("1".Equals(tmpDataType))
                        {
                            // data_type codes "1" to "4" map to the max, average, min and "more"
                            // titles. Any other code leaves the column empty.
                            table.Rows[i][2] = maxTitle;
                        }
                        else if ("2".Equals(tmpDataType))
                        {
                            table.Rows[i][2] = avgTitle;
                        }
                        else if ("3".Equals(tmpDataType))
                        {
                            table.Rows[i][2] = minTitle;
                        }
                        else if ("4".Equals(tmpDataType))
                        {
                            table.Rows[i][2] = moreTitle;
                        }

                        //分割方法
                        if ("0".Equals(tmpDivid_Method) || tmpDivid_Method == null)
                        {
                            table.Rows[i][3] = dataType;
                        }
                        else if ("1".Equals(tmpDivid_Method))
                        {
                            table.Rows[i][3] = dataType2;
                        }
                        // This runs after the division step on purpose: data_type "4" replaces
                        // whatever division label was set with a hyphen.
                        if ("4".Equals(tmpDataType))
                        {
                            table.Rows[i][3] = hyphen;
                        }
                    }
                    else
                    {
                        // A slot with no database row gets cause_id set and cause_name null. The
                        // empty name is what later disables the remove button for that row.
                        table.Rows.Add((i + 1), null);
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// 診断設定の対象機器でフォーカスが移動した際の動作
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">FocusedRowChangedEventArgs</param>
        private void targetEquipmentGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The detail list is reloaded first. Then the selection is cleared, and the focused
            // row and keyboard focus are set back on the target equipment grid.
            loadAddinfoByFocus();
            addInfoGridView.ClearSelection();
            targetEquipmentGridView.FocusedRowHandle = e.FocusedRowHandle;
            targetEquipmentGridView.Focus();
        }

        /// <summary>
        /// 対象機器でフォーカスされた際に、追加情報を読み込む処理
        /// </summary>
        private void loadAddinfoByFocus()
        {
            // GetFocusedRowCellValue returns null when no row has focus, and Convert.ToString
            // turns that into an empty string.
            string lineId = Convert.ToString(targetEquipmentGridView.GetFocusedRowCellValue("line_id"));
            // An empty line_name marks a line slot with no line_info row, since InitializeHyoka
            // leaves the name null for such slots. The detail grid is then cleared, a placeholder
            // label is shown, and both buttons are disabled.
            if (string.IsNullOrEmpty(Convert.ToString(targetEquipmentGridView.GetFocusedRowCellValue("line_name"))))
            {
                addInfoGridControl.DataSource = null;
                AppUtils.AddMessageLabel(addInfoGridControl, ConstantAI.LSTG02_CTRL_ADD_INFO_NONE);
                addInfoRemoveButton.Enabled = false;
                addInfoEditButton.Enabled = false;
                return;
            }

            // On a read failure the error has already been shown, so the method returns without
            // touching the grid or the buttons.
            DataTable dataTable = GetPossibleCauseInfoByLineIdCauseId(lineId);
            if (dataTable == null)
            {
                return;
            }
            addInfoGridControl.DataSource = dataTable;
            // checkDatabaseFromAddInfo can still reset the grid to its empty state if the target
            // equipment grid has no data source.
            checkDatabaseFromAddInfo();
            AppUtils.RemoveMessageLabel(addInfoGridControl);
            addInfoEditButton.Enabled = true;

            // Remove is enabled only when the focused cause row has a name. An empty slot, or no
            // focused row at all, leaves it disabled.
            if (string.IsNullOrEmpty(Convert.ToString(addInfoGridView.GetFocusedRowCellValue("cause_name"))))
            {
                addInfoRemoveButton.Enabled = false;
            }
            else
            {
                addInfoRemoveButton.Enabled = true;
            }
        }

        /// <summary>
        /// possible_cause_info, el_startup_data, el_shutdown_data, el_util_startup_data, el_util_shutdown_data, el_day_cause_dataの削除
        /// </summary>
        private int deleteInfo(OneShotTask task, object[] userDatas)
        {
            // Both databases are changed, each inside its own transaction. The setting database is
            // opened first, so if the diagnosis transaction cannot start, the setting transaction
            // is rolled back.
            if (!SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
            {
                return -1;
            }

            if (!SQLiteDBAccess.DiagnosisInstance.TransactionStart())
            {
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                return -1;
            }

            // 診断対象詳細削除
            string lineId = (string)userDatas[0];
            // userDatas must hold strings in the order line id, cause id, automatic/manual type. A
            // value of any other type makes these casts throw InvalidCastException.
            string causeId = (string)userDatas[1];
            string autoManualType = (string)userDatas[2];

            //要因情報の削除
            int causeInfo = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                                "DELETE FROM possible_cause_info WHERE line_id = ? AND cause_id = ?",
                                lineId, causeId);

            //診断テーブルよりカラム指定のデータ消去
            string causeName = "value_usr_" + causeId.ToString().PadLeft(3, '0');

            // A column name cannot be passed as a SQL parameter, so it is placed in the text with
            // string.Format. For cause "7" the column is value_usr_007, and for "12" it is
            // value_usr_012. The stored data rows are kept; only that column is set to NULL for
            // the line.
            string elStartUpQuery = string.Format("UPDATE el_startup_data SET {0} = NULL WHERE line_id = ?", causeName);
            string elShutDownQuery = string.Format("UPDATE el_shutdown_data SET {0} = NULL WHERE line_id = ?", causeName);
            string elUtillStartUpQuery = string.Format("UPDATE el_util_startup_data SET {0} = NULL WHERE line_id = ?", causeName);
            string elUtilShutDownQuery = string.Format("UPDATE el_util_shutdown_data SET {0} = NULL WHERE line_id = ?", causeName);
            string elDayCauseQuery = string.Format("UPDATE el_day_cause_data SET {0} = NULL WHERE line_id = ?", causeName);
            // All five updates run even if an earlier one failed; their results are checked
            // together below.
            int startUpData = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(elStartUpQuery, lineId);
            int shutDownData = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(elShutDownQuery, lineId);
            int utillStartUp = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(elUtillStartUpQuery, lineId);
            int utilShutDown = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(elUtilShutDownQuery, lineId);
            int dayCause = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(elDayCauseQuery, lineId);

            // -1 is the failure value from ExecuteNonQuery. Zero affected rows still counts as
            // success.
            if (causeInfo == -1 || startUpData == -1 || shutDownData == -1 || utillStartUp == -1 || utilShutDown == -1 || dayCause == -1)
            {
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return -1;
            }
            // The commits run in order, and || stops at the first failure. Any commit failure
            // leads to RollBack on both connections and a -1 return.
            if (!SQLiteDBAccess.DiagnosisSettingInstance.Commit() || !SQLiteDBAccess.DiagnosisInstance.Commit())
            {
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return -1;
            }

            // The log entry is written only after both commits succeed, with the cause id as its
            // detail.
            DiagnosisActionLogManagement.Instance.AddLog(lineId
                                      , DateTime.Now
                                      , ConstantAI.LSTG02_CTRL_ENELOS_SET
                                      , ConstantAI.LSTG02_CTRL_DELETE_BUTTON
                                      , causeId
                                      );

            return 0;
        }

        /// <summary>
        /// 表示中の対象機器一覧
        /// </summary>
        private void checkDatabaseFromAddInfo()
        {
            //対象機器一覧
            if (targetEquipmentGridControl.DataSource == null)
            {
                // With no target equipment list bound, the detail panel goes to the same empty
                // state loadAddinfoByFocus uses for an unregistered line.
                addInfoGridControl.DataSource = null;
                AppUtils.AddMessageLabel(addInfoGridControl, ConstantAI.LSTG02_CTRL_ADD_INFO_NONE);
                addInfoRemoveButton.Enabled = false;
                addInfoEditButton.Enabled = false;
                return;
            }
            // An unbound detail grid disables both buttons here, but no placeholder label is
            // added.
            if (addInfoGridControl.DataSource == null)
            {
                addInfoRemoveButton.Enabled = false;
                addInfoEditButton.Enabled = false;
            }
            return;
        }

        /// <summary>
        /// 診断対象詳細で編集ボタン押下時の動作
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void addInfoEditButton_Click(object sender, EventArgs e)
        {
            // The focused row handle is saved so that the same row gets focus again after the list
            // is reloaded.
            int rowPlace = addInfoGridView.FocusedRowHandle;
            // The line id goes to the dialog as an int and back to the loader as a string. For
            // example, 3 becomes "3".
            int tmp = Convert.ToInt32(targetEquipmentGridView.GetFocusedRowCellValue("line_id"));
            int causeNumber = Convert.ToInt32(addInfoGridView.GetFocusedRowCellValue("cause_id"));

            var data = new DiagnosisAddInfoDialogView(tmp, causeNumber);

            if (data.ShowDialog() == DialogResult.OK)
            {
                addInfoGridControl.DataSource = GetPossibleCauseInfoByLineIdCauseId(tmp.ToString());
                addInfoGridView.FocusedRowHandle = rowPlace;
                // BeginInvoke queues the delete-button check to run after this handler returns, so
                // it reads the rebound grid's focused row.
                BeginInvoke(new MethodInvoker(checkDeleteButtonFromAddinfo));
            }

        }

        /// <summary>
        /// 診断設定の診断対象詳細でフォーカスが移動した際の動作
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">FocusedRowChangedEventArgs</param>
        private void addInfoGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            checkDeleteButtonFromAddinfo();
        }

        /// <summary>
        /// 診断対象詳細で名称が消されているとき、削除ボタンを非表示にする
        /// </summary>
        private void checkDeleteButtonFromAddinfo()
        {
            // With no focused row the value is null, and the button state is left unchanged. An
            // empty name, including a DBNull cell, disables the button.
            if (addInfoGridView.GetFocusedRowCellValue("cause_name") != null)
            {
                if (string.IsNullOrEmpty(addInfoGridView.GetFocusedRowCellValue("cause_name").ToString()))
                {
                    addInfoRemoveButton.Enabled = false;
                    return;
                }
                addInfoRemoveButton.Enabled = true;
            }
        }

        /// <summary>
        /// SQLite更新の通知を取得し、初期状態を設定する(対象機器初期値)
        /// </summary>
        /// <param name="tableName">更新の通知を受け取ったテーブル</param>
        private void InitializeLineinfoFromAddinfoByObserver(string tableName)
        {
            // Only line_info changes affect this panel. BeginInvoke runs the reload on the
            // control's UI thread, because the notification can arrive from another thread.
            if (tableName == "line_info")
            {
                BeginInvoke(new MethodInvoker(AddinfoByObserver));
            }
        }

        /// <summary>
        /// SQLite更新の通知を取得し、初期状態を設定する(対象機器初期値)(別スレッドとして起動)
        /// </summary>
        private void AddinfoByObserver()
        {
            // InitializeHyoka returns null on a read error. The grid then has no source, the
            // focused line_name reads as empty, and loadAddinfoByFocus clears the detail panel.
            targetEquipmentGridControl.DataSource = InitializeHyoka("line_info");
            loadAddinfoByFocus();
            checkAddInfoButton();
        }
        /// <summary>
        /// 全更新ボタンクリック時の動作
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private async void allUpdateButton_Click(object sender, EventArgs e)
        {
            // The second button is the default, so the reset runs only on an explicit Yes.
            if (AppUtils.ShowAlertMessageYesNo(ConstantAI.LSTG06_MSG_ALL_EQUIPMENT_RESET_CONFIRM, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            // 全更新実行(全対象機器リセット)
            var task = new OneShotTask();

            // The wait panel covers the control while allUpdateAction runs through OneShotTask. It
            // is passed no user data.
            AppUtils.ShowWaitPanel(this, null, false);

            int result = await task.Start("SettingDiagnosis", new Func<OneShotTask, object[], int>(allUpdateAction), null);

            // The panel is hidden before either result message is shown.
            AppUtils.HideWaitPanel(this);

            // -1 is the only failure value that allUpdateAction returns.
            if (result == -1)
            {
                //更新失敗時(DBエラー)の処理
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            AppUtils.ShowMessageOK(ConstantAI.LSTG06_MSG_ALL_EQUIPMENT_RESET_END);
        }

        /// <summary>
        /// 全更新を実行
        /// </summary>
        /// <returns>
        /// 成功:0 or 失敗:-1
        /// </returns>
        private int allUpdateAction(OneShotTask task, object[] userDatas)
        {
            // user_fbpA_dataの更新処理
            if (!SQLiteDBAccess.DiagnosisInstance.TransactionStart())
            {
                return -1;
            }

            // There is no WHERE clause, so every row of both tables is set to point 1, for all
            // lines and evaluation types.
            int updateA = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("UPDATE user_fbpA_data SET point = 1");

            // user_fbpB_dataの更新処理
            int updateB = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("UPDATE user_fbpB_data SET point = 1");

            // Both tables are updated in one transaction, so they are reset together or not at
            // all.
            if (updateA == -1 || updateB == -1)
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return -1;
            }
            // The action-log entries that follow are written only after a successful commit. The
            // diagnosis log uses "0" as the line id to mean all lines.
            if (!SQLiteDBAccess.DiagnosisInstance.Commit())
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return -1;
            }

            // アクション履歴登録
            DateTime date = DateTime.Now;

            // 診断アクション履歴登録
            DiagnosisActionLogManagement.Instance.AddLog("0",
                                                           date,
                                                           ConstantAI.LSTG06_CTRL_ENELOS_RESET,
                                                           ConstantAI.LSTG06_CTRL_LABEL1_RUN_BUTTON,
                                                           "");

            // 共通アクション履歴登録
            ActionLogManagement.Instance.AddLog(date,
                                                  ConstantAI.LSTG06_CTRL_LOG_ENELOS_RESET,
                                                  ConstantAI.LSTG06_CTRL_LOG_ALL_RESET,
                                                  "");

            // Returns 0 for success, matching the -1 check in allUpdateButton_Click.
            return 0;
        }

        /// <summary>
        /// user_fbpA_data、user_fbpB_dataのcheck処理
        /// </summary>
        private int partUpdateAction(OneShotTask task, object[] userDatas)
        {
            // checkboxの状態取得
            bool checked1 = checkEdit1.Checked;
            // The six check boxes map to ev_type "1" to "6" in the order of checkEdit1 to
            // checkEdit6.
            bool checked2 = checkEdit2.Checked;
            bool checked3 = checkEdit3.Checked;
            bool checked4 = checkEdit4.Checked;
            bool checked5 = checkEdit5.Checked;
            bool checked6 = checkEdit6.Checked;

            // One timestamp is shared by every log entry in this run.
            DateTime date = DateTime.Now;
            // アクション履歴登録        
            string lineIDKEy = evaluateInfoGridView.GetFocusedRowCellValue("line_id").ToString();
            // This needs a focused evaluation row with non-null line_id and line_name; a null
            // value makes ToString throw.
            string lineName = evaluateInfoGridView.GetFocusedRowCellValue("line_name").ToString();

            // user_fbpA_data, user_fbpB_dataの更新処理
            int resultCheckTilde = 0;
            // Results start at 0, so an unchecked item counts as a success. updateUserFabpValue
            // returns 1 on success and -1 on failure.
            int resultCheckTilde2 = 0;
            int resultCheckFD = 0;
            int resultCheckF = 0;
            int resultCheckT = 0;
            int resultCheckS = 0;
            // A checked item updates the tables and writes a diagnosis log entry marked "1" plus a
            // common log entry. An unchecked item writes only a diagnosis log entry marked "0".
            if (checked1)
            {
                //更新
                resultCheckTilde = updateUserFabpValue(lineIDKEy, "1");
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_1
                                                  , "1"
                                                  );
                ActionLogManagement.Instance.AddLog(date,
                                                      ConstantAI.LSTG06_CTRL_LOG_ENELOS_RESET,
                                                      lineName,
                                                      ConstantAI.LSTG06_CTRL_POINT_1);
            }
            else
            {
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_1
                                                  , "0"
                                                  );
            }
            // checkEdit2 resets ev_type "2" and logs under the point-2 label.
            if (checked2)
            {
                //更新
                resultCheckTilde2 = updateUserFabpValue(lineIDKEy, "2");
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_2
                                                  , "1"
                                                  );
                ActionLogManagement.Instance.AddLog(date,
                                                      ConstantAI.LSTG06_CTRL_LOG_ENELOS_RESET,
                                                      lineName,
                                                      ConstantAI.LSTG06_CTRL_POINT_2);
            }
            else
            {
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_2
                                                  , "0"
                                                  );
            }
            // checkEdit3 resets ev_type "3" and logs under the point-3-1 label.
            if (checked3)
            {
                //更新
                resultCheckFD = updateUserFabpValue(lineIDKEy, "3");
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_3_1
                                                  , "1"
                                                  );
                ActionLogManagement.Instance.AddLog(date,
                                                      ConstantAI.LSTG06_CTRL_LOG_ENELOS_RESET,
                                                      lineName,
                                                      ConstantAI.LSTG06_CTRL_POINT_3_1);
            }
            else
            {
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_3_1
                                                  , "0"
                                                  );
            }
            // checkEdit4 resets ev_type "4" and logs under the point-3-2 label.
            if (checked4)
            {
                //更新
                resultCheckF = updateUserFabpValue(lineIDKEy, "4");
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_3_2
                                                  , "1"
                                                  );
                ActionLogManagement.Instance.AddLog(date,
                                                      ConstantAI.LSTG06_CTRL_LOG_ENELOS_RESET,
                                                      lineName,
                                                      ConstantAI.LSTG06_CTRL_POINT_3_2);
            }
            else
            {
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_3_2
                                                  , "0"
                                                  );
            }
            // checkEdit5 resets ev_type "5" and logs under the point-5 label.
            if (checked5)
            {
                //更新
                resultCheckT = updateUserFabpValue(lineIDKEy, "5");
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_5
                                                  , "1"
                                                  );
                ActionLogManagement.Instance.AddLog(date,
                                                      ConstantAI.LSTG06_CTRL_LOG_ENELOS_RESET,
                                                      lineName,
                                                      ConstantAI.LSTG06_CTRL_POINT_5);
            }
            else
            {
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_5
                                                  , "0"
                                                  );            
            }
            // checkEdit6 resets ev_type "6" but logs under the point-4 label.
            if (checked6)
            {
                //更新
                resultCheckS = updateUserFabpValue(lineIDKEy, "6");
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_4
                                                  , "1"
                                                  );
                ActionLogManagement.Instance.AddLog(date,
                                                      ConstantAI.LSTG06_CTRL_LOG_ENELOS_RESET,
                                                      lineName,
                                                      ConstantAI.LSTG06_CTRL_POINT_4);
            }
            else
            {
                //ログ登録
                DiagnosisActionLogManagement.Instance.AddLog(lineIDKEy
                                                  , date
                                                  , ConstantAI.LSTG06_CTRL_ENELOS_RESET
                                                  , ConstantAI.LSTG06_CTRL_POINT_4
                                                  , "0"
                                                  );
            }
            // Each ev_type is committed in its own transaction. When one fails, the ones already
            // done stay committed and their log entries stay written; this return only reports the
            // failure.
            if (resultCheckTilde == -1 || resultCheckTilde2 == -1 || resultCheckFD == -1 || resultCheckF == -1 || resultCheckT == -1 || resultCheckS == -1)
            {
                return -1;
            }

            return 0;

        }

        /// <summary>
        /// 評価情報一覧でフォーカスが移動した際の動作
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">FocusedRowChangedEventArgs</param>
        private void evaluateInfoGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            checkRunButton();
        }

        /// <summary>
        /// check処理機能が変化した際の動作
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void checkEvType_CheckedChanged(object sender, EventArgs e)
        {
            checkRunButton();
        }

        /// <summary>
        /// check処理実行ボタンの有効/無効切り替え
        /// </summary>
        private void checkRunButton()
        {
            // 実行ボタンを非活性に
            partUpdateButton.Enabled = false;

            // 対象機器名称取得
            string lineName = Convert.ToString(evaluateInfoGridView.GetFocusedRowCellValue("line_name"));

            // The run button was disabled first, so every early exit leaves it disabled. It is
            // enabled only when at least one box is checked and the focused line has rows in
            // either table.
            if (getEditValue())
            {
                // 対象機器ID取得
                string lineIDKEy = Convert.ToString(evaluateInfoGridView.GetFocusedRowCellValue("line_id"));

                // With no focused row, the line id is an empty string, no rows match, and the
                // button stays disabled.
                DataTable dataTableA = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery("SELECT * FROM user_fbpA_data WHERE line_id = ?", lineIDKEy);
                DataTable dataTableB = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery("SELECT * FROM user_fbpB_data WHERE line_id = ?", lineIDKEy);
                // A failed read shows a database error and keeps the button disabled.
                if (dataTableA == null || dataTableB == null)
                {
                    AppUtils.ShowErrorMessage(ConstantAI.LSTG06_MSG_DB_ERROR);
                    return;
                }

                else if (dataTableA.Rows.Count > 0 || dataTableB.Rows.Count > 0)
                {
                    // UserFbpAデータに値が存在する場合、実行ボタンをアクティブに
                    partUpdateButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// check処理が有効な項目が無い場合、falseを返す
        /// </summary>
        private bool getEditValue()
        {

            // checkboxの状態取得
            bool checked1 = checkEdit1.Checked;
            bool checked2 = checkEdit2.Checked;
            bool checked4 = checkEdit4.Checked;
            bool checked3 = checkEdit3.Checked;
            bool checked6 = checkEdit6.Checked;
            bool checked5 = checkEdit5.Checked;
            // 全チェックがfalseの場合、実行ボタンを非活性化する記述
            if (!checked1 && !checked2 && !checked4 && !checked3 && !checked6 && !checked5)
            {
                // Returns false only when all six boxes are unchecked.
                return false;
            }

            return true;
        }

        /// <summary>
        /// user_fbpA_data、user_fbpB_dataの更新処理
        /// </summary>
        /// <param name="lineId"></param>
        /// <param name="evType"></param>
        /// <returns></returns>
        private int updateUserFabpValue(string lineId, string evType)
        {
            // Every call opens, commits or rolls back its own transaction, so each call from
            // partUpdateAction stands on its own.
            if (!SQLiteDBAccess.DiagnosisInstance.TransactionStart())
            {
                return -1;
            }

            // user_fbpA_dataの更新処理
            int updateA = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("UPDATE user_fbpA_data SET point = 1 WHERE line_id = ? AND ev_type = ?", lineId, evType);

            // user_fbpB_dataの更新処理
            int updateB = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery("UPDATE user_fbpB_data SET point = 1 WHERE line_id = ? AND ev_type = ?", lineId, evType);

            // Zero matching rows is not a failure; only a -1 from ExecuteNonQuery rolls back.
            if ( updateA == -1 || updateB == -1)
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return -1;
            }
            if (!SQLiteDBAccess.DiagnosisInstance.Commit())
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return -1;
            }
            // Success returns 1, not 0. partUpdateAction checks only for -1.
            return 1;
        }

        /// <summary>
        /// user_fbpA_dataの存在チェックし、一件以上データがあればボタンをアクティブに、なければ非アクティブに
        /// </summary>
        private void checkEvaluateInfo()
        {
            // COUNT(1) always returns exactly one row, so Rows[0] exists whenever the query itself
            // succeeded.
            DataTable dataTableA = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery("SELECT COUNT(1) AS count FROM user_fbpA_data");
            DataTable dataTableB = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery("SELECT COUNT(1) AS count FROM user_fbpB_data");
            if (dataTableA == null || dataTableB == null)
            {
                // A failed read disables simpleButton1 without showing a message.
                simpleButton1.Enabled = false;
                return;
            }
            // SQLite returns COUNT as a 64-bit integer, so the value is read as long.
            long count = dataTableA.Rows[0].Field<long>("count");
            long count2 =dataTableB.Rows[0].Field<long>("count");

            // A row in either table is enough to enable simpleButton1.
            if (count > 0 || count2 > 0)
            {
                simpleButton1.Enabled = true;
                return;
            }
            simpleButton1.Enabled = false;

        }

        /// <summary>
        /// SQLite更新の通知を取得し、評価情報を再設定する
        /// </summary>
        private void InitializeLineinfoFromEvaluateByObserver(string tableName)
        {
            // Changes to the line list and to either evaluation table all trigger a rebuild.
            // BeginInvoke moves the rebuild onto the UI thread.
            if (tableName == "line_info" || tableName == "user_fbpA_data" || tableName == "user_fbpB_data")
            {
                BeginInvoke(new MethodInvoker(EvaluateByObserver));
            }
        }

        /// <summary>
        /// 診断対象詳細診断対象(診断対象機器)の初期化処理
        /// </summary>
        private void EvaluateByObserver()
        {
            // The line list is rebuilt first, so that checkRunButton reads the focused row of the
            // new data.
            evaluateInfogridControl.DataSource = InitializeHyoka("line_info");
            checkEvaluateInfo();
            checkRunButton();
        }

        /// <summary>
        /// 診断設定を初期化する処理(対象機器)
        /// </summary>
        private DataTable InitializeHyoka(string tableName)
        {
            // Only "line_info" produces a table; any other name returns null.
            if (tableName == "line_info")
            {
                DataTable table = new DataTable();
                table.Columns.Add(new DataColumn("line_id"));
                table.Columns.Add(new DataColumn("line_name"));

                // One row is made per line slot, 1 to MaxLineDiagnosis. For example, with 3 slots
                // and line_info rows for ids 1 and 3 only, the rows are (1,name), (2,null) and
                // (3,name).
                int maxTempLineCount = SystemSettingsDiagnosis.Instance.MaxLineDiagnosis;
                if (maxTempLineCount != 0)
                {
                    for (int i = 0; i < maxTempLineCount; i++)
                    {
                        DataTable dataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT line_name FROM line_info WHERE line_id = ?", (i + 1));
                        if (dataTable == null)
                        {
                            AppUtils.ShowErrorMessage(ConstantAI.LSTG06_MSG_DB_ERROR);
                            // A read failure shows the error and returns null, which callers bind
                            // straight to their grids.
                            return null;
                        }

                        int row = 0;
                        if (row < dataTable.Rows.Count)
                        {
                            table.Rows.Add();
                            table.Rows[i][0] = (i + 1);
                            table.Rows[i][1] = dataTable.Rows[row]["line_name"];
                        }
                        else
                        {
                            table.Rows.Add((i + 1), null);
                        }
                    }

                }
                return table;
            }
            return null;
        }

        /// <summary>
        /// 診断設定で対象機器削除ボタンを押した時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ItemClickEventArgs</param>
        private void lineIdRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// 計測ポイント情報を初期化する処理
        /// </summary>
        private void InitCalculationMeasurementPointSettingInfo()
        {
            // The selected row handles and the focused row are saved before rebinding and applied
            // again by position afterwards. If the list changed size or order, the same positions
            // are selected, not the same points.
            var tempRowIndexs = measuringPointgridView.GetSelectedRows();
            var tempFocusRow = measuringPointgridView.FocusedRowHandle;

            // point_id is typed int so the grid treats it as a number. The other columns are left
            // untyped.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("point_id", typeof(int)));
            dt.Columns.Add(new DataColumn("point_name"));
            dt.Columns.Add(new DataColumn("point_unit"));
            dt.Columns.Add(new DataColumn("point_type"));
            // The rows are ordered by point_id, and that order becomes the grid's row order.
            DataTable serchTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                         "SELECT point_id, point_name, point_unit, point_type FROM d_operation_point_info order by point_id asc");
            if (serchTable == null)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                return;
            }
            // With no points, the change and delete controls, both the buttons and the menu items,
            // are disabled.
            int maxRowIndex = serchTable.Rows.Count;
            if (maxRowIndex > 0)
            {
                changeOfMeasurementPointButton.Enabled = true;
                deleteMeasurementPointButton.Enabled = true;
                changeButtonItem.Enabled = true;
                deleteButtonItem.Enabled = true;

                // sourceRow moves in step with i, so the guard always holds and row i copies
                // source row i.
                int sourceRow = 0;
                for (int i = 0; i < maxRowIndex; i++)
                {
                    if (sourceRow < maxRowIndex)
                    {
                        dt.Rows.Add();
                        // SQLite integers come back as Int64. Convert.ToInt32 throws
                        // OverflowException for ids outside the int range.
                        int ID = Convert.ToInt32(serchTable.Rows[sourceRow].Field<Int64>("point_id"));
                        dt.Rows[i][0] = ID;
                        dt.Rows[i][1] = serchTable.Rows[sourceRow]["point_name"];
                        dt.Rows[i][2] = serchTable.Rows[sourceRow]["point_unit"];
                        // Only point_type "1" gets the pulse label; other types leave the column
                        // empty.
                        if (serchTable.Rows[sourceRow]["point_type"].ToString().Equals("1"))
                        {
                            dt.Rows[i][3] = Constant.POINT_TYPE_PULSE;
                        }
                        sourceRow++;
                    }
                }
            }
            else
            {
                measuringPointListgridControl.DataSource = null;
                changeOfMeasurementPointButton.Enabled = false;
                deleteMeasurementPointButton.Enabled = false;
                changeButtonItem.Enabled = false;
                deleteButtonItem.Enabled = false;
            }

            // The grid is bound even when dt is empty, so an empty point list shows as an empty
            // grid.
            measuringPointListgridControl.DataSource = dt;
            measuringPointgridView.ClearSelection();
            foreach (var selectedRow in tempRowIndexs)
            {
                measuringPointgridView.SelectRow(selectedRow);
            }
            // Setting the handle back may refer to a row that no longer exists when the list has
            // shrunk.
            measuringPointgridView.FocusedRowHandle = tempFocusRow;
        }
    }
}

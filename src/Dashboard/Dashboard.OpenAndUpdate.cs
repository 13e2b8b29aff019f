/*
 * Manages the dashboard tab strip, opening dashboards, overwriting a saved dashboard and
 * refreshing the displayed panels. Before a dashboard is opened, the user may save the current
 * one: a registered dashboard is overwritten, and an unregistered one goes through the save form.
 * An overwrite disables the UI and starts transactions on the setting and diagnosis databases. It
 * then backs up the dashboard folder, runs the delete and overwrite steps through a OneShotTask,
 * and either commits everything or rolls back the databases and folder before restoring the UI.
 * The overwrite returns 0 on success, 1 on cancel and -1 on error, and the open goes ahead only on
 * 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EdgeApp.Common;
using EdgeApp.Diagnosis;
using EdgeApp.Main;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraBars;
using static EdgeApp.Dashboard.DashboardCommon;
using System.IO;
using DevExpress.XtraEditors;

namespace EdgeApp.Dashboard
{
    public partial class Dashboard : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Builds a tab for the given data and sets the header buttons from the page count. Button
        /// 0 is disabled when the count equals MAX_RETENTION_PERIOD - 1; for example, with a limit
        /// of 5 it is disabled at four pages. The shared panel fields are then pointed at the new
        /// tab, so later panel work targets it.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage _dashboardTab_AddCustomButtonAction(DashboardData data)
        {
            var tabPage = CreateTab(data);
            //保存上限数に達した場合
            if (_dashboardTab.TabPages.Count == MAX_RETENTION_PERIOD - 1)
            {
                //ボタンを押せないように
                _dashboardTab.CustomHeaderButtons[0].Enabled = false;
            }

            //タブが一つ以上のとき
            if (_dashboardTab.TabPages.Count > 0)
            {
                //タブが削除ボタンを押せるように
                _dashboardTab.CustomHeaderButtons[1].Enabled = true;
            }

            // 1ダッシュボードに含まれている、全てのコントロールを取得
            var controls = tabPage.GetAllControls();
            // ToArray()[0] requires the tab built by CreateTab to hold a control with this exact
            // name; with no match it throws IndexOutOfRangeException.
            _dashboardPanel = (Panel)controls.Where(c => c.Name == "dashboardPanel").ToArray()[0];
            _emptySpacePanel = (Panel)controls.Where(c => c.Name == "emptySpacePanel").ToArray()[0];

            return tabPage;
        }

        /// <summary>
        /// Both count checks read TabPages.Count before the tab is removed, so they compare against
        /// the count that includes the closing tab.
        /// </summary>
        private void _dashboardTab_CloseCustomButtonAction(DevExpress.XtraTab.XtraTabPage tab, DashboardData data)
        {

            //保存上限数未満の場合
            if (_dashboardTab.TabPages.Count < MAX_RETENTION_PERIOD)
            {
                //ボタンを押せるように
                _dashboardTab.CustomHeaderButtons[0].Enabled = true;
            }

            //タブが一つしかない場合
            if (_dashboardTab.TabPages.Count == 1)
            {
                //タブが削除ボタンを押せないように
                _dashboardTab.CustomHeaderButtons[1].Enabled = false;
            }

            _dashboardTab.TabPages.Remove(tab);

            // Disposing the page releases its child controls once it has left the tab collection.
            tab.Dispose();
            tab = null;
        }

        /// <summary>
        /// A save prompt appears only when a book is loaded and its Id is not 0. Yes saves first
        /// and opens only if the save returned 0, and No opens without saving. Any other dialog
        /// result opens nothing. The main form gets focus on every path except a failed save.
        /// </summary>
        async void OnOpenFileAction()
        {
            if (_viewModel.Book != null && _viewModel.Book.Id != 0)
            {
                var question_dialog = AppUtils.ShowAlertMessage(Constant.DASHBOARD_SAVE_QUESTION_MESSAGE, MessageBoxDefaultButton.Button1);

                //「はい」押下時
                if (question_dialog == DialogResult.Yes)
                {
                    // Starts at -1 so that a save form closed without OK counts as a failure and
                    // blocks the open.
                    var ret = -1;

                    //登録済みのダッシュボード
                    if (_viewModel.Book.Id != -1)
                    {
                        //上書き保存処理
                        ret = await orverwriteDashboard();
                    }
                    //未登録のダッシュボード
                    else
                    {
                        //ダッシュボード操作画面（「保存」画面）を開く
                        var form = new DashboardOperationForm(DashboardOperationForm.Mode.SAVE, _viewModel);
                        form.Text = Constant.DASHBOARD_SAVE_WINDOW_TEXT;

                        //ダッシュボードの保存に成功した場合
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            ret = 0;
                        }

                        // Runs whatever the save form's result was, so the file buttons match the
                        // view model's state after the dialog.
                        _viewModel.ChangeFileButtonEnabled();
                    }

                    //保存に失敗した場合
                    if (ret != 0)
                    {
                        // Leaves before the focus call, so the current dashboard stays shown.
                        return;
                    }

                    //ダッシュボードを開く。
                    OpenDashboard();
                }
                //「いいえ」押下時
                else if (question_dialog == DialogResult.No)
                {
                    //ダッシュボードを開く。
                    OpenDashboard();
                }
            }
            else
            {
                //ダッシュボードを開く
                OpenDashboard();
            }

            ((MainForm)ParentForm).Focus();
        }

        /// <summary>
        /// Every exit path re-enables the split container and ribbon, re-enables the navigation bar
        /// and hides the wait panel that this method shows. Once the folder backup has been made,
        /// each failure also restores the folder.
        /// </summary>
        async Task<int> orverwriteDashboard()
        {
            // The Id is captured once, so the delete, overwrite, backup and folder commit or
            // restore all use the same value.
            var dashboard_id = _viewModel.Book.Id;

            splitContainerControl.Enabled = false;
            dashboardRibbonControl.Enabled = false;

            // OrverwriteCancel is passed as the wait panel's cancel action; the cancel shows up
            // later as result 1 from the task.
            AppUtils.ShowWaitPanel(this, OrverwriteCancel, false);

            ((MainForm)ParentForm).NaviBarEnabled(false);

            // トランザクションの開始
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                AppUtils.ShowErrorMessage(Constant.DASHBOARD_SAVE_ERROR_MESSAGE);
                _orverwriteTask = null;
                //タスクバー操作可能
                ((MainForm)ParentForm).NaviBarEnabled(true);
                AppUtils.HideWaitPanel(this);
                splitContainerControl.Enabled = true;
                dashboardRibbonControl.Enabled = true;
                return -1;
            }

            // If the diagnosis transaction cannot start, the setting transaction already begun is
            // rolled back, so neither database stays open.
            if (!SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                AppUtils.ShowErrorMessage(Constant.DASHBOARD_SAVE_ERROR_MESSAGE);
                _orverwriteTask = null;
                //タスクバー操作可能
                ((MainForm)ParentForm).NaviBarEnabled(true);
                AppUtils.HideWaitPanel(this);
                splitContainerControl.Enabled = true;
                dashboardRibbonControl.Enabled = true;
                return -1;
            }

            // The backup folder lives under the user's Personal folder, below
            // DIR_MES3_EAP/Config/DashboardConfig.
            var backupDbPath = Path.Combine(
                       Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                       , DashboardCommon.DIR_MES3_EAP
                       , "Config"
                       , "DashboardConfig"
                   );

            // A -1 here rolls back both databases. RollbackFolder is not called on this path.
            if (DashboardCommon.DeleteFolderTran(dashboard_id, backupDbPath) == -1)
            {
                //ダイアグロールバック
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                //基板ロールバック
                SQLiteDBAccess.SettingInstance.RollBack();

                _orverwriteTask = null;

                //タスクバー操作可能
                ((MainForm)ParentForm).NaviBarEnabled(true);

                //ウィンドウ操作可能
                AppUtils.HideWaitPanel(this);

                splitContainerControl.Enabled = true;
                dashboardRibbonControl.Enabled = true;

                AppUtils.ShowErrorMessage(Constant.DASHBOARD_SAVE_ERROR_MESSAGE);
                return -1;
            }



            _orverwriteTask = new OneShotTask();

            // Delete runs first with false as its extra argument, and OrverWrite runs only if
            // Delete returned 0. In both calls 0 means success, 1 means cancelled and any other
            // value means an error.
            var result = await _orverwriteTask.StartAsync("Dashboard", _viewModel.Delete, dashboard_id, false);

            if (result == 0)
            {
                result = await _orverwriteTask.StartAsync("Dashboard", _viewModel.OrverWrite, dashboard_id);

                if (result == 0)
                {
                    //上書きの場合、コミット
                    if(
                        SQLiteDBAccess.DiagnosisSettingInstance.Commit()
                        && SQLiteDBAccess.SettingInstance.Commit()
                        )
                    {
                        //DBのコミットに成功した場合は、
                        //フォルダのコミットを試みて、失敗しても処理をすすめる。
                        try
                        {
                            // Once both databases have committed, any exception from the folder
                            // commit is swallowed and the method still returns 0.
                            DashboardCommon.CommitFolder(dashboard_id, backupDbPath);
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        //ダイアグロールバック
                        SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                        //基板ロールバック
                        SQLiteDBAccess.SettingInstance.RollBack();

                        // The folder is restored from the backup path together with the two
                        // database rollbacks, so files and records go back to their state before
                        // the overwrite.
                        DashboardCommon.RollbackFolder(dashboard_id, backupDbPath);

                        _orverwriteTask = null;

                        //タスクバー操作可能
                        ((MainForm)ParentForm).NaviBarEnabled(true);

                        //ウィンドウ操作可能
                        AppUtils.HideWaitPanel(this);

                        splitContainerControl.Enabled = true;
                        dashboardRibbonControl.Enabled = true;

                        AppUtils.ShowErrorMessage(Constant.DASHBOARD_SAVE_ERROR_MESSAGE);
                        return -1;

                    }
                }
                else if (result == 1)
                {
                    //キャンセル
                    //内部的にはエラーとして処理する。
                    SQLiteDBAccess.DiagnosisSettingInstance.RollBack();

                    SQLiteDBAccess.SettingInstance.RollBack();

                    DashboardCommon.RollbackFolder(dashboard_id, backupDbPath);

                    // A cancel during the overwrite step is rolled back like an error but returns
                    // 1, which OnOpenFileAction also treats as not saved.
                    AppUtils.ShowMessageOK(Constant.DASHBOARD_CANCEL_MESSAGE);

                    _orverwriteTask = null;

                    //タスクバー操作可能
                    ((MainForm)ParentForm).NaviBarEnabled(true);

                    //ウィンドウ操作可能
                    AppUtils.HideWaitPanel(this);

                    splitContainerControl.Enabled = true;
                    dashboardRibbonControl.Enabled = true;

                    return 1;
                }
                else
                {
                    //ダイアグロールバック
                    SQLiteDBAccess.DiagnosisSettingInstance.RollBack();

                    //基板ロールバック
                    SQLiteDBAccess.SettingInstance.RollBack();

                    DashboardCommon.RollbackFolder(dashboard_id, backupDbPath);

                    //タスクバー操作可能
                    ((MainForm)ParentForm).NaviBarEnabled(true);

                    //ウィンドウ操作可能
                    AppUtils.HideWaitPanel(this);

                    splitContainerControl.Enabled = true;
                    dashboardRibbonControl.Enabled = true;

                    AppUtils.ShowErrorMessage(Constant.DASHBOARD_SAVE_ERROR_MESSAGE);
                    return -1;
                }
            }
            else if (result == 1)
            {
                //キャンセル
                //内部的にはエラーとして処理する。
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                SQLiteDBAccess.SettingInstance.RollBack();

                // A cancel during the delete step is handled the same way, and OrverWrite never
                // runs.
                DashboardCommon.RollbackFolder(dashboard_id, backupDbPath);

                AppUtils.ShowMessageOK(Constant.DASHBOARD_CANCEL_MESSAGE);

                _orverwriteTask = null;

                //タスクバー操作可能
                ((MainForm)ParentForm).NaviBarEnabled(true);

                //ウィンドウ操作可能
                AppUtils.HideWaitPanel(this);

                splitContainerControl.Enabled = true;
                dashboardRibbonControl.Enabled = true;

                return 1;
            }
            else
            {
                //ダイアグロールバック
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                //基板ロールバック
                SQLiteDBAccess.SettingInstance.RollBack();

                DashboardCommon.RollbackFolder(dashboard_id, backupDbPath);

                //タスクバー操作可能
                ((MainForm)ParentForm).NaviBarEnabled(true);

                //ウィンドウ操作可能
                AppUtils.HideWaitPanel(this);

                splitContainerControl.Enabled = true;
                dashboardRibbonControl.Enabled = true;

                AppUtils.ShowErrorMessage(Constant.DASHBOARD_SAVE_ERROR_MESSAGE);
                return -1;
            }

            // Reached only after both steps returned 0 and both commits succeeded.
            _orverwriteTask = null;

            //タスクバー操作可能
            ((MainForm)ParentForm).NaviBarEnabled(true);

            //ウィンドウ操作可能
            AppUtils.HideWaitPanel(this);

            splitContainerControl.Enabled = true;
            dashboardRibbonControl.Enabled = true;

            return 0;
        }

        /// <summary>
        /// Does nothing unless ShowFlg is set. Start and end entries go to the action log only
        /// while the auto-update check box is checked, and the timing line always goes to the
        /// console.
        /// </summary>
        async Task OnUpdateAsync()
        {
            if (ShowFlg)
            {
                var stopwatch = Stopwatch.StartNew();

                Console.WriteLine($"■ダッシュボード更新 開始 |（{DateTime.Now}）");
                //更新処理開始ログを出力
                stopwatch.Restart();
                if ((Boolean)autoUpdateCheckEdit.EditValue)
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_DASHBOARD_DISPLAY_UPDATE_START, "", "");
                }

                var isComplete = false;

                //ダッシュボードの表示はメインスレッドでのみ実行可能
                Invoke(new MethodInvoker(async () =>
                {
                    _viewModel.UpdateTimeStampData();                //タイムスタンプ用のデータを更新
                    UpdateTimeStampView();                           //タイムスタンプ用のデータを更新

                    _viewModel.UpdateCardPanel();                    //カードデータを更新
                    // The graph and diagnosis refreshes are awaited one after the other, so
                    // isComplete is set only after both finish.
                    await UpdateGraphPanel(true);                    //グラフデータを更新
                    await UpdateDiagnosisPanel(true);                //診断結果を更新

                    isComplete = true;
                }));
                // Polls every 10 ms on a thread-pool thread, so the caller waits for the UI-thread
                // work without blocking the UI thread that must finish it.
                await Task.Run(() =>
                {
                    while (!isComplete)
                    {
                        Thread.Sleep(10);
                    }
                });

                //更新終了ログを出力
                if ((Boolean)autoUpdateCheckEdit.EditValue)
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_DASHBOARD_DISPLAY_UPDATE_END, "", "");
                }
                // The elapsed time counts from the Restart call, so it covers the UI update and
                // the logging calls.
                Console.WriteLine($"■ダッシュボード更新 終了 |（{DateTime.Now}）| 経過時間：{stopwatch.ElapsedMilliseconds}ミリ秒");
                stopwatch.Stop();
                stopwatch = null;
            }
        }
    }
}

/*
 * Provides a two-page panel: one page backs up and restores the Config folder under
 * SystemSettings.DataRootPath, and the other extracts action-log rows by date range into a grid
 * and exports them as delimited text. Backup and restore copy directory trees recursively on a
 * OneShotTask. While a copy runs, the running scheduled jobs captured by StopScheduler are
 * stopped, the navigation bar and pane are disabled, and a wait panel is shown. Whether the
 * buttons are enabled depends on free and needed byte counts kept in fields, which the path and
 * radio handlers recompute. Before a restore, ExistsRestoreFiles classifies the source folder with
 * executeMode and stores _executeMode and _isAiBackUp, which restoreButton_Click and Restore then
 * read, so it must run first. Log export re-reads the bound rows in grid order and quotes each
 * field with the configured characters.
 */
using EdgeApp.Common;
using EdgeApp.Main;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using EdgeApp._Demo;

namespace EdgeApp
{
    /// <summary>
    /// システム管理
    /// </summary>
    public partial class SystemManagement : DevExpress.XtraEditors.XtraUserControl
    {
        #region 定数

        /// <summary>
        /// Picked in outputButton_Click only when SystemSettings.LogEncodeType equals
        /// Constant.ENCODING_SHIFT_JIS; every other setting falls through to the UTF-8 page below.
        /// </summary>
        private const int ENCODING_SHIFT_JIS_ID = 932;    // Shift_JISコードページ

        /// <summary>
        /// Fallback code page for the CSV export whenever the configured encoding is not the
        /// Shift_JIS constant.
        /// </summary>
        private const int ENCODING_UTF_8_ID = 65001;    // UTF-8コードページ

        /// <summary>
        /// Header texts for the export's first line. ConvertCSVData wraps each one in the
        /// configured quote character like any data field, and the configured separator is placed
        /// between them.
        /// </summary>
        private const string CSV_COLUMN_DATETIME = "DateTime";    // 日時

        private const string CSV_COLUMN_EVENT = "Event";    // イベント内容

        private const string CSV_COLUMN_INFO1 = "Information 1";    // 情報1

        private const string CSV_COLUMN_INFO2 = "Information 2";    // 情報2

        /// <summary>
        /// Appended to Constant.ACTION_LOG_SAVEDIALOG_CSV_FILTER, so that constant must supply the
        /// description half of the dialog's "description|pattern" filter pair.
        /// </summary>
        private const string SAVEDIALOG_CSV_FILTER = "(*.csv)|*.csv"; // ログファイル期限切れCSVフィルター

        /// <summary>
        /// Joined to DataRootPath, this gives the backup source and the restore destination. Joined
        /// to the executable's folder, it gives the place the diagnosis files are copied from
        /// during a non-AI restore.
        /// </summary>
        private const string DIR_CONFIG = "Config";

        /// <summary>
        /// Must exist in every restore source. Its absence is listed by ExistsRestoreFiles, and
        /// executeMode's four recognised patterns all require it.
        /// </summary>
        private const string FILE_SYSTEMINFO = "SystemInfo.xml";

        /// <summary>
        /// Data file. The settings-only choice leaves it out of the backup copy and out of the
        /// needed-size figures, and a full restore requires it in the source folder.
        /// </summary>
        private const string FILE_COLLECT = "EcoAdviser.db";

        private const string FILE_LOG = "EcoAdviserLog.db";

        /// <summary>
        /// Settings file that every restore source must contain. No size calculation or copy filter
        /// ever excludes it.
        /// </summary>
        private const string FILE_SETTING = "EcoAdviserSettings.db";

        /// <summary>
        /// The four diagnosis names below feed executeMode; whether they are present in the restore
        /// folder separates DA-style backups from AI-style ones.
        /// </summary>
        private const string FILE_DIAGNOSIS_SYSTEMINFO = "SystemInfoDiagnosis.xml";

        private const string FILE_DIAGNOSIS = "EcoAdviserDiagnosis.db";

        private const string FILE_DIAGNOSIS_SETTING = "EcoAdviserDiagnosisSettings.db";

        private const string FILE_DIAGNOSIS_LOG = "EcoAdviserDiagnosisSettingsLog.db";

        /// <summary>
        /// Return values of executeMode, stored in _executeMode. Values 1–4 are the four recognised
        /// file patterns, and 5 means the folder matched none of them.
        /// </summary>
        private const int DA_BACKUP_SETTING_MODE = 1;

        private const int DA_BACKUP_ALL_MODE = 2;

        private const int AI_BACKUP_SETTING_MODE = 3;

        private const int AI_BACKUP_ALL_MODE = 4;

        private const int OTHER_MODE = 5;

        #endregion

        #region メンバ変数
        /// <summary>
        /// Drive holding DataRootPath, re-created by ShowDataBackup on load and after each backup.
        /// </summary>
        private DriveInfo _drive = null;
        /// <summary>
        /// Free bytes on the drive of the chosen backup folder. It is 0 when that path cannot be
        /// resolved, which keeps the backup button disabled.
        /// </summary>
        private long _backupFreeSize;
        /// <summary>
        /// Bytes the selected backup would copy. It stays 0 until a backup radio is checked, and
        /// any value ≤ 0 disables the button.
        /// </summary>
        private long _backupNeedSize;
        /// <summary>
        /// Free bytes on the DataRootPath drive, the drive a restore writes to.
        /// </summary>
        private long _restoreFreeSize;
        /// <summary>
        /// Bytes a restore would copy from the chosen folder. It is reset to 0 whenever no radio is
        /// checked or no folder is chosen.
        /// </summary>
        private long _restoreNeedSize;

        /// <summary>
        /// Snapshot written by StopScheduler and read by RestartScheduler, so that only the jobs
        /// that were running before the copy are started again.
        /// </summary>
        private bool _isRunAutoCollect;
        private bool _isRunDashboardUpdate;
        private bool _isRunDashboardHTML;
        private bool _isRunDataOutput;
        private bool _isRunReport;

        /// <summary>
        /// Written on the task by GetDataLog and read on the UI thread after the await in
        /// selectButton_Click. It is null when the store returned nothing.
        /// </summary>
        private DataTable _logData;

        /// <summary>
        /// Set by ExistsRestoreFiles. Restore reads it to decide whether to replace the diagnosis
        /// files, and restoreButton_Click reads it to decide whether to ask the extra confirmation.
        /// </summary>
        private bool _isAiBackUp;
        /// <summary>
        /// Mode last computed by ExistsRestoreFiles. Restore's per-file filter switches on it, so
        /// it must be refreshed before each restore.
        /// </summary>
        private int _executeMode;
        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemManagement()
        {
            // Must precede InitializeText, which writes captions into the controls this call
            // creates.
            InitializeComponent();
            // Replaces the designer's fixed captions with texts from Constant.
            InitializeText();
        }

        #endregion

        #region コントロールイベントメソッド

        /// <summary>
        /// システム管理 ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemManagement_Load(object sender, EventArgs e)
        {
            // バックアップ/リストア画面の表示
            ShowDataBackup();

            // 動作ログ画面の表示
            ShowDataLog();
        }

        /// <summary>
        /// システム管理パネル Page切替前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void managementPanel_StateChanging(object sender, StateChangingEventArgs e)
        {
            //ページ切換え禁止
            e.Cancel = true;
        }

        #endregion

        #region バックアップ/リストア

        /// <summary>
        /// バックアップ先テキストEditValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backupPathText_EditValueChanged(object sender, EventArgs e)
        {
            // ストレージ空き容量を表示する
            ShowLabelBackupFree();

            // バックアップボタンの活性化を制御する
            ControlBackupButton();
        }

        /// <summary>
        /// バックアップパス選択ボタンCLick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backupPathButton_Click(object sender, EventArgs e)
        {
            // The same dialog object serves the restore picker too, so its description is set
            // again on every open.
            backupFolderBrowserDialog.Description = Constant.BACKUP_DIALOG_MESSAGE;
            // Starts the browser from the current text through AppUtils.GetInitialPath, so
            // reopening begins near the last choice.
            backupFolderBrowserDialog.SelectedPath = AppUtils.GetInitialPath(backupPathText.Text);
            if (backupFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The executable's folder. Choosing that folder or any folder below it is refused
                // by CheckSelectedPath.
                string rootPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // rootPath配下の指定かチェック
                if (CheckSelectedPath(backupFolderBrowserDialog.SelectedPath, rootPath) == false)
                {
                    // メッセージ表示
                    AppUtils.ShowAlertMessageOK(Constant.BACKUP_NG_FOLDER);

                    // 処理を終了する
                    return;
                }

                // 設定情報DataRootPath配下の指定かチェック
                if (CheckSelectedPath(backupFolderBrowserDialog.SelectedPath, SystemSettings.Instance.DataRootPath) == false)
                {
                    // メッセージ表示
                    AppUtils.ShowAlertMessageOK(Constant.BACKUP_NG_FOLDER);

                    // 処理を終了する
                    return;
                }

                // The text box is read-only, so this assignment is its only way in. It raises
                // EditValueChanged, which recomputes the free space and the button state.
                backupPathText.Text = backupFolderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// バックアップ対象ラジオCheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backupCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between the two radios also raises CheckedChanged on the one being
            // unchecked. Returning here makes the recalculation run once, for the newly checked
            // radio.
            if ((sender as CheckEdit).Checked == false)
            {
                return;
            }

            // 必要空き容量を表示する
            ShowLabelBackupNeed();

            // バックアップボタンの活性化を制御する
            ControlBackupButton();
        }

        /// <summary>
        /// バックアップボタンClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void backupButton_Click(object sender, EventArgs e)
        {
            // Returns without any message in demo mode. ControlBackupButton also keeps the button
            // disabled in that mode.
            if (ClsDemo.IsDemo())
            {
                return;
            }

            // The first button is the default for this confirmation, while the overwrite prompt
            // below defaults to its second.
            if (AppUtils.ShowMessageYesNo(Constant.BACKUP_EXECUTION_MESSAGE, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            // 既存の場合は上書き確認
            if (ExistsBackup(Path.Combine(SystemSettings.Instance.DataRootPath, DIR_CONFIG), backupPathText.Text))
            {
                // Asked only when ExistsBackup finds at least one file that the copy would
                // replace, judged with the same skip rule the copy uses.
                if (AppUtils.ShowMessageYesNo(Constant.BACKUP_OVERWRITE_MESSAGE, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
            }

            // ワンショットタスク生成
            OneShotTask task = new OneShotTask();

            // スケジューラを停止します
            StopScheduler();

            // メイン画面を取得
            MainForm mForm = (MainForm)this.Parent.Parent;

            // 画面を操作禁止にする
            mForm.NaviBarEnabled(false);
            // Disabling the pane blocks page switches and every input on both pages until the copy
            // finishes.
            this.managementPanel.Enabled = false;

            // Waitパネルを中央に表示
            AppUtils.CenteringToParent(this.waitPanel);
            // Centered before it becomes visible, so it appears in the middle of the current
            // parent size.
            this.waitPanel.Visible = true;

            //バックアップ
            int result = await task.Start("SystemManagement", new Func<OneShotTask, object[], int>(Backup), null);

            // Waitパネルを非表示
            this.waitPanel.Visible = false;

            // 画面を操作可にする
            this.managementPanel.Enabled = true;
            // Input is restored before the scheduler restarts, and both happen before the result
            // message, so a modal message is never shown over a disabled screen.
            mForm.NaviBarEnabled(true);

            // スケジューラを再開します
            RestartScheduler();

            // ストレージ空き容量再取得
            ShowLabelBackupFree();
            // Free space at the destination has dropped by the copied amount, so the free and
            // needed figures are recomputed before the button state is evaluated again.
            ShowLabelBackupNeed();

            // DriveInfo再取得
            ShowDataBackup();
            // ShowDataBackup refreshes the restore-side free space. The restore need is recomputed
            // as well, because the restore folder may be the one just written.
            ShowLabelRestoreNeed();

            // バックアップボタンの活性化を制御する
            ControlBackupButton();

            // リストアボタンの活性化を制御する
            ControlRestoreButton();

            // Backup(task, data) returns 0 only when every file and subfolder copied. Any failure
            // returns -1.
            if (result == 0)
            {
                // 処理成功
                AppUtils.ShowMessageOK(Constant.BACKUP_SUCCESS_MESSAGE);
            }
            else
            {
                // 処理失敗：エラー表示
                AppUtils.ShowErrorMessage(Constant.BACKUP_FAIL_MESSAGE);
            }
        }

        /// <summary>
        /// リストア先TextEditValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void restorePathText_EditValueChanged(object sender, EventArgs e)
        {
            // 必要空き容量を表示する
            ShowLabelRestoreNeed();

            // リストアボタンの活性化を制御する
            ControlRestoreButton();
        }

        /// <summary>
        /// リストアパス選択ボタンClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void restorePathButton_Click(object sender, EventArgs e)
        {
            // Same flow as the backup picker, sharing its dialog instance. Only the description
            // and the rejection message differ.
            backupFolderBrowserDialog.Description = Constant.RESTORE_DIALOG_MESSAGE;
            backupFolderBrowserDialog.SelectedPath = AppUtils.GetInitialPath(restorePathText.Text);
            // A cancelled dialog leaves restorePathText and the computed sizes unchanged.
            if (backupFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The executable's folder and everything below it are refused as a restore source.
                string rootPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // rootPath配下の指定かチェック
                if (CheckSelectedPath(backupFolderBrowserDialog.SelectedPath, rootPath) == false)
                {
                    // メッセージ表示
                    AppUtils.ShowAlertMessageOK(Constant.RESTORE_NG_FOLDER);

                    // 処理を終了する
                    return;
                }

                // 設定情報DataRootPath配下の指定かチェック
                if (CheckSelectedPath(backupFolderBrowserDialog.SelectedPath, SystemSettings.Instance.DataRootPath) == false)
                {
                    // メッセージ表示
                    AppUtils.ShowAlertMessageOK(Constant.RESTORE_NG_FOLDER);

                    // 処理を終了する
                    return;
                }

                // Raises EditValueChanged, which recomputes the needed size and the restore button
                // state.
                restorePathText.Text = backupFolderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// リストア対象ラジオCheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void restoreCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Handles only the radio that became checked, for the same reason as the backup radio
            // handler.
            if ((sender as CheckEdit).Checked == false)
            {
                return;
            }

            // 必要空き容量を表示する
            ShowLabelRestoreNeed();

            // リストアボタンの活性化を制御する
            ControlRestoreButton();
        }

        /// <summary>
        /// リストアボタンClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void restoreButton_Click(object sender, EventArgs e)
        {
            // Demo mode returns silently, and ControlRestoreButton keeps the button disabled
            // there.
            if (ClsDemo.IsDemo())
            {
                return;
            }

            // Shown as an alert with the first button as default. The diagnosis-reset prompt
            // further down defaults to its second button.
            if (AppUtils.ShowAlertMessageYesNo(Constant.RESTORE_EXECUTION_MESSAGE, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            // リストアフォルダチェック
            if (ExistsRestoreFiles() == false)
            {
                // ExistsRestoreFiles shows its own message on failure. It also sets _isAiBackUp
                // and _executeMode, which the next check and Restore depend on.
                return;
            }

            // AIバックアップ以外からのリストアの場合は切断機診断の初期化を確認する
            if (_isAiBackUp == false)
            {
                // For any folder not classified as an AI backup, Restore replaces the diagnosis
                // files and resets the diagnosis settings, so the user must confirm that here.
                if (AppUtils.ShowAlertMessageYesNo(ConstantAI.RESTORE_DIAGNOSIS_MESSAGE, MessageBoxDefaultButton.Button2) != DialogResult.Yes) 
                {
                    return;
                }
            }

            // ワンショットタスク生成
            OneShotTask task = new OneShotTask();

            // スケジューラを停止します
            StopScheduler();

            // メイン画面を取得
            MainForm mForm = (MainForm)this.Parent.Parent;

            // 画面を操作禁止にする
            mForm.NaviBarEnabled(false);
            // Nothing re-enables the pane after a restore, because both outcomes below end in
            // Program.ApplicationRestart.
            this.managementPanel.Enabled = false;

            // Waitパネルを中央に表示
            AppUtils.CenteringToParent(this.waitPanel);
            // The wait panel is never hidden on this path. The restart replaces the whole screen.
            this.waitPanel.Visible = true;

            //リストア
            int result = await task.Start("SystemManagement", new Func<OneShotTask, object[], int>(Restore), null);

            // Restore(task, data) returns 0 on full success and -1 on any failure. Either way the
            // scheduler is not restarted here, and the application restarts instead.
            if (result == 0)
            {
                // 処理成功：成功メッセージ
                AppUtils.ShowMessageOK(Constant.RESTORE_SUCCESS_MESSAGE);
            }
            else
            {
                // 処理失敗：エラー表示
                AppUtils.ShowErrorMessage(Constant.RESTORE_FAIL_MESSAGE);
            }

            // メイン画面を有効化
            mForm.NaviBarEnabled(true);

            // アプリケーション再起動
            Program.ApplicationRestart();
        }

        #endregion

        #region 動作ログ

        /// <summary>
        /// 抽出ボタンClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void selectButton_Click(object sender, EventArgs e)
        {
            // データ取得中はログデータを再取得しない
            if (IsExecuteOther())
            {
                // Extraction is refused while IsExecuteOther reports any listed job running,
                // before any UI is disabled.
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // The end date is taken as a whole day.
            DateTime selectEnd = this.endDateEdit.DateTime;
            // Adding a day and then subtracting one millisecond turns a midnight value into
            // 23:59:59.999 of the same day, so rows from the whole end day are included.
            selectEnd = selectEnd.AddDays(1);
            selectEnd = selectEnd.AddMilliseconds(-1);

            // The task is created before the wait panel so that the panel's cancel callback can
            // forward to task.Cancel.
            OneShotTask task = new OneShotTask();
            // The cancel handler only calls task.Cancel. The task result is compared with
            // DataBlockResult.CANCEL below.
            AppUtils.ShowWaitPanel(this, (obj, args) => { task.Cancel(); }, false);
            ((MainForm)this.ParentForm).NaviBarEnabled(false);
            // Both the navigation bar and the pane stay disabled until the query returns.
            this.managementPanel.Enabled = false;

            // データ取得
            int result = await task.Start(
                "SystemManagement", new Func<OneShotTask, object[], int>(GetDataLog),
                new object[] { startDateEdit.DateTime, selectEnd });

            // UI is restored before any message, so every return path below leaves the screen
            // usable.
            AppUtils.HideWaitPanel(this);
            ((MainForm)this.ParentForm).NaviBarEnabled(true);
            this.managementPanel.Enabled = true;

            // キャンセルの場合は画面生成をしない
            if (result == (int)DataManagement.DataBlockResult.CANCEL)
            {
                // On cancel, the grid keeps its previous contents and the export button keeps its
                // previous state.
                AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
                return;
            }

            // ログ情報の確認
            if (_logData == null)
            {
                // A null table means the store returned nothing; this is shown as an error, unlike
                // an empty result.
                AppUtils.ShowErrorMessage(Constant.ACTION_LOG_ERROR_READ_DB_NULL);
                return;
            }

            // An empty result is reported as information and leaves the grid unchanged.
            if (_logData.Rows.Count <= 0)
            {
                AppUtils.ShowMessageOK(Constant.ACTION_LOG_WARNING_READ_DB_NO_VALUE);
                return;
            }

            // DataTable.Clone copies the schema without rows. The added DateTime column "logdate"
            // is what dateGridColumn binds to, so the grid can show and sort real date values.
            DataTable UseData = this._logData.Clone();
            // Appended after all source columns, so index 4 below refers to it only when the
            // source table has exactly four columns.
            UseData.Columns.Add("logdate", Type.GetType("System.DateTime"));
            // The writes below assume the source columns are ordered date_time, content, info_01,
            // info_02, because they assign by position.
            for (int i = 0; i < _logData.Rows.Count; i++)
            {
                // Rows.Add() appends an empty row, so UseData.Rows[i] stays aligned with source
                // row i.
                UseData.Rows.Add();

                // The raw date string is kept in its own column as well. The export later
                // re-parses it rather than using the grid's display format.
                UseData.Rows[i][0] = this._logData.Rows[i].Field<string>("date_time");
                UseData.Rows[i][1] = this._logData.Rows[i].Field<string>("content");
                UseData.Rows[i][2] = this._logData.Rows[i].Field<string>("info_01");
                UseData.Rows[i][3] = this._logData.Rows[i].Field<string>("info_02");
                // ParseExact with a null provider uses the current culture. A stored value not in
                // TIME_FORMAT_YYYYMMDDHHMMSSFFF throws FormatException.
                UseData.Rows[i][4] = DateTime.ParseExact(this._logData.Rows[i].Field<string>("date_time"),
                    Common.Constant.TIME_FORMAT_YYYYMMDDHHMMSSFFF, null);
            }

            // グリッドコントロールにバインドする
            this.logGrid.DataSource = UseData;

            // 出力ボタン活性化
            outputButton.Enabled = true;
        }

        /// <summary>
        /// DBからデータを取得する
        /// </summary>
        /// <param name="task"></param>
        /// <param name="userDatas"></param>
        /// <returns></returns>
        private int GetDataLog(OneShotTask task, object[] userDatas)
        {
            // The argument order is fixed by selectButton_Click: index 0 is the start date and
            // index 1 is the inclusive end date already pushed to 23:59:59.999.
            DateTime beginTime = (DateTime)userDatas[0];
            DateTime endTime = (DateTime)userDatas[1];

            // Runs on the task thread. The result reaches the UI only through the _logData field.
            _logData = ActionLogManagement.Instance.Get(beginTime, endTime);
            // Returns OK even when Get yields null. The null case is detected on the UI side after
            // the await.
            return (int)DataManagement.DataBlockResult.OK;
        }

        /// <summary>
        /// データ取得中判定
        /// </summary>
        /// <returns>データ取得中フラグ</returns>
        private static bool IsExecuteOther()
        {
            // データ取得中はログデータを再取得しない
            if (Scheduler.Instance.IsExecutingTask(new string[] {
                    "CollectionEcoServer",
                    "CollectionEdgecross",
                    "AutoCollection",
                    "ReportDaily",
                    "ReportMonthly",
                    "ReportYearly",
                    "DataOutput",
                    "DashboardHTML",
                    "AutoDiagnosis" }))
            {
                // true as soon as the scheduler reports any of the named collection, report,
                // output, HTML or diagnosis jobs running.
                return true;
            }
            // No listed job is running, so extraction may proceed.
            return false;
        }

        /// <summary>
        /// 動作ログ設定ボタンClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void settingButton_Click(object sender, EventArgs e)
        {
            // Modal settings dialog, disposed by the using block when it closes.
            using (SettingOperationLog view = new SettingOperationLog())
            {
                view.ShowDialog();
            }
        }

        /// <summary>
        /// ファイル出力ボタンClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void outputButton_Click(object sender, EventArgs e)
        {
            // Starts in the user's Documents folder on every open, not in the last folder used.
            saveLogFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Cleared so the dialog does not offer the previous export name.
            saveLogFileDialog.FileName = "";
            // The filter string is the Constant description followed by "(*.csv)|*.csv".
            saveLogFileDialog.Filter = Constant.ACTION_LOG_SAVEDIALOG_CSV_FILTER + SAVEDIALOG_CSV_FILTER;
            // Returns when the dialog is cancelled, so nothing is written.
            if (saveLogFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            System.Text.Encoding encode;
            // Any LogEncodeType value that does not equal Constant.ENCODING_SHIFT_JIS selects
            // UTF-8.
            if (SystemSettings.Instance.LogEncodeType.Equals(Constant.ENCODING_SHIFT_JIS))
            {
                encode = System.Text.Encoding.GetEncoding(ENCODING_SHIFT_JIS_ID);
            }
            else
            {
                encode = System.Text.Encoding.GetEncoding(ENCODING_UTF_8_ID);
            }

            try
            {
                // The append flag is false, so an existing file is truncated and rewritten.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(saveLogFileDialog.FileName, false, encode))
                {
                    // 1列目ヘッダのみ日時
                    string output = ConvertCSVData(CSV_COLUMN_DATETIME)
                        + SystemSettings.Instance.LogSplitCharacter
                        + ConvertCSVData(CSV_COLUMN_EVENT)
                        + SystemSettings.Instance.LogSplitCharacter
                        + ConvertCSVData(CSV_COLUMN_INFO1)
                        + SystemSettings.Instance.LogSplitCharacter
                        + ConvertCSVData(CSV_COLUMN_INFO2)
                        + "\r\n";
                    // Lines end in CRLF regardless of settings; only the quote and separator
                    // characters are configurable.
                    sw.Write(output);

                    // Iterates by visible index, so the file follows the grid's current sort order
                    // and not the order of the bound table.
                    for (int rowCnt = 0; rowCnt < logView.RowCount; rowCnt++)
                    {
                        // Converts the visible index into a row handle. GetRow then returns the
                        // DataRowView of the bound table row in that position.
                        int visibleRow = logView.GetVisibleRowHandle(rowCnt);
                        // The cast holds because DataSource is a DataTable, whose rows come out of
                        // the grid as DataRowView.
                        DataRowView row = (DataRowView)logView.GetRow(visibleRow);

                        // ヘッダ項目（日時）
                        string buf = ConvertDateFormat(DateTime.ParseExact(row.Row.Field<string>("date_time"),
                            Common.Constant.TIME_FORMAT_YYYYMMDDHHMMSSFFF, null));
                        // Every field, including the formatted date, goes through ConvertCSVData,
                        // so embedded quote characters are doubled.
                        output = ConvertCSVData(buf)
                            + SystemSettings.Instance.LogSplitCharacter
                            // ヘッダ項目（イベント内容）
                            + ConvertCSVData(row.Row.Field<string>("content"))
                            + SystemSettings.Instance.LogSplitCharacter
                            // ヘッダ項目（情報１）：内容
                            + ConvertCSVData(row.Row.Field<string>("info_01"))
                            + SystemSettings.Instance.LogSplitCharacter
                            // ヘッダ項目（情報２）：備考
                            + ConvertCSVData(row.Row.Field<string>("info_02"))
                            + "\r\n";
                        // Written row by row inside the using block, so the file is flushed and
                        // closed even when writing stops early.
                        sw.Write(output);
                    }
                }
            }
            catch (IOException ex)
            {
                // Write errors are logged with the target path and exception message, then
                // reported. Exceptions of other types are not caught here.
                ActionLogManagement.Instance.AddLog(
                    DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, saveLogFileDialog.FileName, ex.Message);
                AppUtils.ShowErrorMessage(Constant.ACTION_LOG_EXPORT_CSV_ERROR_MESSAGE);
            }
            catch (UnauthorizedAccessException ex)
            {
                // Handled the same way as IOException; this covers read-only files and folders the
                // user may not write to.
                ActionLogManagement.Instance.AddLog(
                    DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, saveLogFileDialog.FileName, ex.Message);
                AppUtils.ShowErrorMessage(Constant.ACTION_LOG_EXPORT_CSV_ERROR_MESSAGE);
            }
        }

        #endregion

        #region システム管理パネル Page切替後
        /// <summary>
        /// Runs on every page change. Only a switch to the log page adjusts the date limits.
        /// </summary>
        private void managementPanel_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            // The limits are recomputed on each visit, so they follow the current date while the
            // application stays open.
            if( e.Page == actionLogPage)
            {
                // Date part only, with time 00:00.
                DateTime selectStart = DateTime.Today;
                // Moves to the first day of the current month.
                DateTime selectStartMin = new DateTime(selectStart.Year, selectStart.Month, 1);
                // Goes back LogSaveYearsLimit years. For example, with a limit of 3, any day in a
                // month gives the first day of the same month three years earlier.
                selectStartMin = selectStartMin.AddYears(-SystemSettings.Instance.LogSaveYearsLimit);

                // 画面表示時に表示期間制御日付を再取得
                startDateEdit.Properties.MinValue = selectStartMin;
                // The same lower bound applies to both editors, so neither end can be placed
                // before the retention window.
                endDateEdit.Properties.MinValue = selectStartMin;

            }
        }
        #endregion

        #region 共通メソッド

        /// <summary>
        /// 表示文言設定
        /// </summary>
        private void InitializeText()
        {
            // バックアップ/リストア
            backupPage.PageText = Constant.BACKUP_RESTORE_TITLE;
            // Every caption below overwrites the designer's fixed Japanese text with the matching
            // Constant value.
            backupPage.Caption = Constant.BACKUP_RESTORE_CAPTION;
            backupLayout.Text = Constant.BACKUP_TITLE;
            backupPathLabel.Text = Constant.BACKUP_PATH_LABEL;
            backupContentsLabel.Text = Constant.BACKUP_CONTENTS_LABEL;
            backupSettingCheck.Text = Constant.BACKUP_CHECK_SETTING;
            backupAllCheck.Text = Constant.BACKUP_CHECK_ALL;
            backupButton.Text = Constant.BACKUP_EXECUTION_BUTTON;

            restoreLayout.Text = Constant.RESTORE_TITLE;
            restorePathLabel.Text = Constant.RESTORE_PATH_LABEL;
            restoreContentsLabel.Text = Constant.RESTORE_CONTENTS_LABEL;
            restoreSettingCheck.Text = Constant.RESTORE_CHECK_SETTING;
            restoreAllCheck.Text = Constant.RESTORE_CHECK_ALL;
            restoreButton.Text = Constant.RESTORE_EXECUTION_BUTTON;


            // 動作ログ
            actionLogPage.PageText = Constant.ACTION_LOG_TITLE;
            actionLogPage.Caption = Constant.ACTION_LOG_CAPTION; // 動作ログ
            periodLayout.Text = Constant.ACTION_LOG_OUTPUT_PERIOD;
            startLayout.Text = Constant.ACTION_LOG_START;
            endLayout.Text = Constant.ACTION_LOG_END;
            selectButton.Text = Constant.ACTION_LOG_EXTACTION;
            settingButton.Text = Constant.ACTION_LOG_SETTING;
            outputButton.Text = Constant.ACTION_LOG_FILE_OUTPUT;
            dateGridColumn.Caption = Constant.ACTION_LOG_FILE_DATETIME;
            eventGridColumn.Caption = Constant.ACTION_LOG_FILE_EVENT_CONTENT;
            info01GridColumn.Caption = Constant.ACTION_LOG_INFO_1;
            info02GridColumn.Caption = Constant.ACTION_LOG_INFO_2;
        }

        /// <summary>
        /// バックアップ
        /// </summary>
        private void ShowDataBackup()
        {
            // 空き容量情報取得
            _drive = new DriveInfo(Path.GetPathRoot(SystemSettings.Instance.DataRootPath));            
            // Root of DataRootPath, for example "D:\" for "D:\data". Any exception from DriveInfo
            // propagates to the caller, which is Load or backupButton_Click.
            _restoreFreeSize = _drive.TotalFreeSpace;
            // Only the restore-side label is filled here; the backup labels are filled by their
            // own handlers.
            restoreFreeCapacityLabel.Text = DisplayDataSize(Constant.RESTORE_STORAGE_FREE_SPACE, _restoreFreeSize);
        }

        /// <summary>
        /// ファイルサイズ取得
        /// </summary>
        /// <param name="fileName">ファイルパス</param>
        /// <returns>ファイルサイズ</returns>
        private long GetFileSize(string fileName)
        {
            // A missing file contributes 0, so the subtractions in the size calculations stay
            // valid when data files are absent.
            long fileSize = 0;
            FileInfo file = new FileInfo(fileName);
            if (file.Exists)
            {
                fileSize = file.Length;
            }
            return fileSize;
        }

        /// <summary>
        /// ディレクトリまたはサブディレクトリ内にあるファイルの合計サイズを取得する
        /// </summary>
        /// <param name="dirInfo">ディレクトリ情報</param>
        /// <returns>ファイルの合計サイズ</returns>
        private long GetDirectorySize(DirectoryInfo dirInfo)
        {
            // Sum of all file lengths below dirInfo, found by recursion through every subfolder.
            long dirSize = 0;

            try
            {
                // カレントディレクトリにあるファイルを処理する
                foreach (FileInfo file in dirInfo.GetFiles())
                {
                    dirSize += file.Length;
                }

                // 配下のディレクトリすべてを処理する
                foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                {
                    // Each recursive call returns its own partial total, so a failure deep in the
                    // tree only loses that branch.
                    dirSize += GetDirectorySize(subDir);
                }
            }
            catch
            {
                // 処理無し
            }

            // On any exception, the bytes counted so far at this level are returned; a missing
            // folder yields 0.
            return dirSize;
        }

        /// <summary>
        /// サイズ表示用文字列を作成する
        /// </summary>
        /// <param name="displayText">表示文言</param>
        /// <param name="dirSize">サイズ</param>
        private string DisplayDataSize(string displayText, long dirSize)
        {
            // Produces text like "(label : 3GB)".
            StringBuilder buf = new StringBuilder();
            buf.Append("(" + displayText + " : ");
            // Uses 1024-based thresholds with integer division, so values are truncated. For
            // example, 1,610,612,736 bytes gives "1GB" and 5,000 bytes gives "4KB".
            if (dirSize >= (Math.Pow(1024, 3)))
            {
                buf.Append((dirSize / (long)Math.Pow(1024, 3)).ToString() + "GB");
            }
            else if (dirSize >= (Math.Pow(1024, 2)))
            {
                buf.Append((dirSize / (long)Math.Pow(1024, 2)).ToString() + "MB");
            }
            else if (dirSize >= 1024)
            {
                buf.Append((dirSize / 1024).ToString() + "KB");
            }
            else
            {
                // Values below 1024, including 0 and any negative value, are printed as a plain
                // "Byte" count.
                buf.Append(dirSize.ToString() + "Byte");
            }
            buf.Append(")");

            return buf.ToString();
        }
        #endregion

        #region バックアップ共通メソッド
        /// <summary>
        /// ストレージ空き容量ラベルを表示する
        /// </summary>
        private void ShowLabelBackupFree()
        {
            try
            {
                // An empty or unresolvable path makes this throw. The catch then zeroes the size
                // and hides the label.
                DriveInfo drive = new DriveInfo(Path.GetPathRoot(backupPathText.Text));
                _backupFreeSize = drive.TotalFreeSpace;
                this.backupFreeCapacityLabel.Text = DisplayDataSize(Constant.BACKUP_STORAGE_FREE_SPACE, _backupFreeSize);
                // The label is shown only after both the drive lookup and the free-space read
                // succeed.
                this.backupFreeCapacityLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            catch
            {
                // A free size of 0 keeps ControlBackupButton from enabling the backup.
                _backupFreeSize = 0;
                this.backupFreeCapacityLabel.Text = "";
                this.backupFreeCapacityLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
        #endregion

        #region バックアップメソッド
        /// <summary>
        /// 必要空き容量ラベルを表示する
        /// </summary>
        private void ShowLabelBackupNeed()
        {
            // フォルダサイズを算出する
            long fileSize = 0;
            long dirSize = 0;
            // Settings-only subtracts the three data files from the Config total. For example, 500
            // MB total minus 300, 50 and 20 MB leaves 130 MB needed. Only files at Config's top
            // level are subtracted.
            if (backupSettingCheck.Checked)
            {
                // 設定値とデータ保存ファイルそれぞれを算出する
                fileSize = GetFileSize(Path.Combine(SystemSettings.Instance.DataRootPath, DIR_CONFIG, FILE_COLLECT));
                fileSize += GetFileSize(Path.Combine(SystemSettings.Instance.DataRootPath, DIR_CONFIG, FILE_LOG));
                fileSize += GetFileSize(Path.Combine(SystemSettings.Instance.DataRootPath, DIR_CONFIG, FILE_DIAGNOSIS));
            }
            // The full Config tree is measured for both radio choices.
            DirectoryInfo dirInfo = new DirectoryInfo(Path.Combine(SystemSettings.Instance.DataRootPath, DIR_CONFIG));
            dirSize = GetDirectorySize(dirInfo);

            // バックアップ必要容量の表示
            _backupNeedSize = dirSize - fileSize;
            // The label becomes visible on the first radio selection and stays visible afterwards.
            this.backupNeedCapacityLabel.Text = DisplayDataSize(Constant.BACKUP_REQUIRED_FREE_SPACE, _backupNeedSize);
            this.backupNeedCapacityLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// バックアップボタンの活性化を制御する
        /// </summary>
        private void ControlBackupButton()
        {
            // デモ版
            if (ClsDemo.IsDemo() == true)
            {
                // Demo mode is checked first, so no size combination can enable the button there.
                this.backupButton.Enabled = false;
                return;
            }

            // バッファ容量が０の場合は処理を抜ける
            if (_backupNeedSize <= 0)
            {
                // Needed size is 0 until a radio is checked, and also when Config is empty or
                // unreadable.
                this.backupButton.Enabled = false;
                return;
            }

            // 保存先の容量が０の場合は処理を抜ける
            if (_backupFreeSize <= 0)
            {
                // Free size is 0 when no folder is chosen or its drive could not be read.
                this.backupButton.Enabled = false;
                return;
            }

            // バッファ容量が保存先の容量より少ない場合は活性化
            if (_backupNeedSize <= _backupFreeSize)
            {
                // Equal sizes enable the button. For example, 130 MB needed with 2 GB free enables
                // it, while 3 GB needed does not.
                this.backupButton.Enabled = true;
                return;
            }

            this.backupButton.Enabled = false;
        }

        /// <summary>
        /// バックアップ情報が既存か判定する
        /// </summary>
        /// <param name="sourceDirName">コピー前フォルダパス</param>
        /// <param name="destDirName">コピー先フォルダパス</param>
        /// <returns>true:存在する、false:存在しない</returns>
        private bool ExistsBackup(string sourceDirName, string destDirName)
        {
            // コピー前フォルダ情報の取得
            DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceDirName);

            // コピー先フォルダ情報の取得
            DirectoryInfo destDirInfo = new DirectoryInfo(destDirName);

            // A destination that does not exist yet cannot be overwritten.
            if (destDirInfo.Exists == false)
            {
                return false;
            }

            // フォルダのファイルを確認
            foreach (FileInfo file in sourceDirInfo.GetFiles())
            {
                // 設定のみが選択されているかつ、対象のファイルの場合は確認対象外
                if (backupSettingCheck.Checked && (file.Name.Equals(FILE_COLLECT)
                                                   || file.Name.Equals(FILE_LOG)
                                                   || file.Name.Equals(FILE_DIAGNOSIS)))
                {
                    // Uses the same name-based skip as Backup, applied at every depth, so files
                    // the copy will skip never trigger the overwrite prompt.
                    continue;
                }

                // Only the name is compared; any existing file at the mirrored path counts,
                // whatever its content.
                string destFileName = Path.Combine(destDirInfo.FullName, file.Name);

                // ファイルが存在したら
                if (File.Exists(destFileName))
                {
                    return true;
                }
            }

            // 配下のフォルダすべてを処理
            foreach (DirectoryInfo subDir in sourceDirInfo.GetDirectories())
            {
                string destSubDir = Path.Combine(destDirInfo.FullName, subDir.Name);
                // Returns at the first match found in the recursion, without scanning the rest of
                // the tree.
                if (ExistsBackup(subDir.FullName, destSubDir))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// バックアップ
        /// </summary>
        /// <param name="task">ワンショットタスク</param>
        /// <param name="userData">ユーザーデータ</param>
        /// <returns>処理結果</returns>
        private int Backup(OneShotTask task, object[] userData)
        {
            // Reads backupPathText.Text while running as the task body. The bool copy result is
            // mapped to 0 or -1 for the caller.
            if (!Backup(Path.Combine(SystemSettings.Instance.DataRootPath, DIR_CONFIG), backupPathText.Text))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// バックアップファイルコピーメソッド
        /// </summary>
        /// <param name="sourceDirName">コピー前フォルダパス</param>
        /// <param name="destDirName">コピー先フォルダパス</param>
        /// <returns>処理結果</returns>
        private bool Backup(string sourceDirName, string destDirName)
        {
            try
            {
                // コピー前フォルダ情報の取得
                DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceDirName);

                // コピー先フォルダ情報の取得
                DirectoryInfo destDirInfo = new DirectoryInfo(destDirName);

                // Creates the destination folder when it is missing, recursively for each
                // subfolder.
                if (destDirInfo.Exists == false)
                {
                    // The source folder's attributes are copied only onto folders created here.
                    // Existing folders keep their own attributes.
                    destDirInfo.Create();

                    // 属性もコピー
                    destDirInfo.Attributes = sourceDirInfo.Attributes;
                }

                // フォルダのファイルをコピー
                foreach (FileInfo file in sourceDirInfo.GetFiles())
                {
                    // 設定のみが選択されているかつ、対象のファイルの場合はコピー対象外
                    if (backupSettingCheck.Checked && (file.Name.Equals(FILE_COLLECT)
                                                       || file.Name.Equals(FILE_LOG)
                                                       || file.Name.Equals(FILE_DIAGNOSIS)))
                    {
                        // The skip is by file name at every level of the tree, not only in
                        // Config's top folder.
                        continue;
                    }

                    try
                    {
                        // Overwrites an existing file of the same name.
                        file.CopyTo(Path.Combine(destDirInfo.FullName, file.Name), true);
                    }
                    catch
                    {
                        // Logs the source and target, then rethrows to the outer catch, which
                        // returns false. Files already copied stay in place.
                        ActionLogManagement.Instance.AddLog(
                            DateTime.Now, Constant.LOG_ERROR_FILE_COPY, file.FullName, Path.Combine(destDirInfo.FullName, file.Name));
                        throw;
                    }
                }

                // 配下のフォルダすべてを処理
                foreach (DirectoryInfo subDir in sourceDirInfo.GetDirectories())
                {
                    // Stops at the first subfolder that fails; later subfolders are not copied.
                    if (Backup(subDir.FullName, Path.Combine(destDirInfo.FullName, subDir.Name)) == false)
                    {
                        // バックアップのメソッドが失敗したら全体失敗で戻る
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                // Any exception, including listing or creating folders, becomes a false result.
                return false;
            }
        }
        #endregion

        #region リストアメソッド
        /// <summary>
        /// 必要空き容量ラベルを表示する
        /// </summary>
        private void ShowLabelRestoreNeed()
        {
            // ディレクトリが選択されていない場合は処理を抜ける
            if ((this.restoreSettingCheck.Checked | this.restoreAllCheck.Checked) == false)
            {
                // With neither radio checked, the need is reset, so ControlRestoreButton's size
                // check cannot use a stale value.
                _restoreNeedSize = 0;
                this.restoreNeedCapacityLabel.Text = "";
                this.restoreNeedCapacityLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                return;
            }

            // リストア先フォルダが選択されていない場合は処理を抜ける
            if (String.IsNullOrEmpty(restorePathText.Text))
            {
                // Handles the same reset when no folder has been chosen.
                _restoreNeedSize = 0;
                this.restoreNeedCapacityLabel.Text = "";
                this.restoreNeedCapacityLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                return;
            }

            // 必要容量の取得
            _restoreNeedSize = GetRestoreNeedSize();

            // 必要サイズ表示
            this.restoreNeedCapacityLabel.Text = DisplayDataSize(Constant.RESTORE_REQUIRED_FREE_SPACE, _restoreNeedSize);
            // The label is shown only when a radio is checked and a folder is chosen.
            this.restoreNeedCapacityLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// 必要容量の取得
        /// </summary>
        private long GetRestoreNeedSize()
        {
            long fileSize = 0;
            if (restoreSettingCheck.Checked)
            {
                // 設定値のみが選択されている場合、設定値ファイルとデータ保存ファイルそれぞれを算出する
                fileSize = GetFileSize(Path.Combine(restorePathText.Text, FILE_COLLECT));
                fileSize += GetFileSize(Path.Combine(restorePathText.Text, FILE_LOG));
                fileSize += GetFileSize(Path.Combine(restorePathText.Text, FILE_DIAGNOSIS));
            }
            // The whole chosen tree is measured, and the data file sizes are then taken away.
            DirectoryInfo dirInfo = new DirectoryInfo(restorePathText.Text);

            // 設定値から引いた値がリストアに必要な容量とする
            return (GetDirectorySize(dirInfo) - fileSize);
        }

        /// <summary>
        /// リストアボタンの活性化を制御する
        /// </summary>
        private void ControlRestoreButton()
        {
            // デモ版
            if (ClsDemo.IsDemo() == true)
            {
                // Demo mode disables restore before any other check.
                this.restoreButton.Enabled = false;
                return;
            }

            // ディレクトリが選択されていない場合は処理を抜ける
            if ((this.restoreSettingCheck.Checked | this.restoreAllCheck.Checked) == false)
            {
                this.restoreButton.Enabled = false;
                return;
            }

            // リストア先フォルダが選択されていない場合は処理を抜ける
            if (String.IsNullOrEmpty(restorePathText.Text))
            {
                this.restoreButton.Enabled = false;
                return;
            }

            // 必要容量がストレージの空き容量を超える場合は処理を抜ける
            if (_restoreNeedSize > _restoreFreeSize)
            {
                // Needing more than the free space disables restore; an equal amount is allowed.
                this.restoreButton.Enabled = false;
                return;
            }

            // A need of 0, for example from an empty folder, still reaches here.
            // ExistsRestoreFiles then rejects that folder at click time.
            this.restoreButton.Enabled = true;
        }

        /// <summary>
        /// リストアしようとしているフォルダにファイルが存在するかを確認する
        /// </summary>
        /// <returns>追加可否</returns>
        private bool ExistsRestoreFiles()
        {
            // Collects the full paths of missing required files, separated by CRLF.
            StringBuilder buf = new StringBuilder();

            // The system-info and settings files are required for both radio choices.
            string restoreFileName = Path.Combine(restorePathText.Text, FILE_SYSTEMINFO);
            if (!File.Exists(restoreFileName))
            {
                buf.Append(restoreFileName);
            }
            restoreFileName = Path.Combine(restorePathText.Text, FILE_SETTING);
            if (!File.Exists(restoreFileName))
            {
                if (buf.Length > 0)
                {
                    buf.Append("\r\n");
                }
                buf.Append(restoreFileName);
            }
            // A full restore also requires the data and log files.
            if (this.restoreAllCheck.Checked)
            {
                restoreFileName = Path.Combine(restorePathText.Text, FILE_COLLECT); 
                if (!File.Exists(restoreFileName))
                {
                    if (buf.Length > 0)
                    {
                        buf.Append("\r\n");
                    }
                    buf.Append(restoreFileName);
                }
                restoreFileName = Path.Combine(restorePathText.Text, FILE_LOG); 
                if (!File.Exists(restoreFileName))
                {
                    if (buf.Length > 0)
                    {
                        buf.Append("\r\n");
                    }
                    buf.Append(restoreFileName);
                }
            }

            // リストアすべきモードを判定する
            _executeMode = executeMode();

            // AI切断機診断からバックアップかを判別する
            if ( _executeMode == AI_BACKUP_SETTING_MODE || _executeMode == AI_BACKUP_ALL_MODE)
            {
                _isAiBackUp = true;
            }
            else
            {
                _isAiBackUp = false;
            }

            StringBuilder buf2 = new StringBuilder();
            // An AI settings-only backup has no data files, so choosing the full restore from it
            // is refused with its own message.
            if (_executeMode == AI_BACKUP_SETTING_MODE && restoreAllCheck.Checked)
            {
                buf2.Append(string.Format(Constant.AI_BACKUP_FILE_ERROR));
            }
            else if (_executeMode == 5)
            {
                // 5 is the OTHER_MODE value. An unrecognised file pattern gets the generic error
                // without the list of missing files.
                buf2.Append(string.Format(Constant.RESTORE_FILE_ERROR));
            }
            else if (buf.Length > 0)
            {
                // A recognised pattern that still lacks required files, such as a DA settings-only
                // folder with the full restore chosen, lists the missing paths.
                buf2.Append(string.Format(Constant.RESTORE_FILE_ERROR));
                buf2.Append("\r\n");
                buf2.Append(buf.ToString());
            }

            if (buf2.Length > 0)
            {
                // The alert is shown here, and the false result makes restoreButton_Click return
                // without a further message.
                AppUtils.ShowAlertMessageOK(buf2.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// リストア
        /// </summary>
        /// <param name="task">ワンショットタスク</param>
        /// <param name="userData">ユーザーデータ</param>
        /// <returns>処理結果</returns>
        private int Restore(OneShotTask task, object[] userData)
        {
            // Copies from the chosen folder into DataRootPath\Config, the reverse of Backup(task,
            // data).
            if (!Restore(restorePathText.Text, Path.Combine(SystemSettings.Instance.DataRootPath, DIR_CONFIG)))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// リストアメソッド
        /// </summary>
        /// <param name="sourceDirName">コピー前フォルダパス</param>
        /// <param name="destDirName">コピー先フォルダパス</param>
        /// <returns>処理結果</returns>
        private bool Restore(string sourceDirName, string destDirName)
        {
            try
            {
                // コピー前フォルダ情報の取得
                DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceDirName);

                // コピー先フォルダ情報の取得
                DirectoryInfo destDirInfo = new DirectoryInfo(destDirName);

                // Missing destination folders are created and given the source folder's
                // attributes, as in Backup.
                if (destDirInfo.Exists == false)
                {
                    destDirInfo.Create();

                    // 属性もコピー
                    destDirInfo.Attributes = sourceDirInfo.Attributes;
                }


                // フォルダのファイルをコピー
                foreach (FileInfo file in sourceDirInfo.GetFiles())
                {
                    // In C#, continue inside this switch moves to the next file of the foreach.
                    // Modes other than the two full-backup modes copy every file.
                    switch (_executeMode)
                    {    // データ保存のみ設定値のみ選択時のリストア対象外とする
                        case DA_BACKUP_ALL_MODE:
                            // From a DA full backup, settings-only leaves the data and log files
                            // out.
                            if (restoreSettingCheck.Checked)
                            {
                                if (file.Name.Equals(FILE_COLLECT))
                                {
                                    continue;
                                }
                                else if (file.Name.Equals(FILE_LOG))
                                {
                                    continue;
                                }
                            }
                            break;
                        case AI_BACKUP_ALL_MODE:
                            // 切断機診断の設定値のみ選択時のリストア対象外とする
                            if (restoreSettingCheck.Checked && (file.Name.Equals(FILE_COLLECT)
                                                                || file.Name.Equals(FILE_LOG)
                                                                || file.Name.Equals(FILE_DIAGNOSIS)) )
                            {
                                continue;
                            }
                            break;                    
                        default:
                            break;
                    }

                    try
                    {
                        // Overwrites the live file of the same name. A failure is logged and
                        // rethrown, which makes the whole call return false.
                        file.CopyTo(Path.Combine(destDirInfo.FullName, file.Name), true);
                    }
                    catch
                    {
                        ActionLogManagement.Instance.AddLog(
                            DateTime.Now, Constant.LOG_ERROR_FILE_COPY, file.FullName, Path.Combine(destDirInfo.FullName, file.Name));
                        throw;
                    }
                }
                
                // For any non-AI source, the diagnosis files are replaced from the executable's
                // own Config folder.
                if( _isAiBackUp == false )
                {
                    //EcoAdviser内にある切断機関連のファイルが存在しない末リストアした場合は切断機診断のファイルをそのままに置き換えるように制御
                    if (destDirInfo.FullName.Equals(Path.Combine(SystemSettings.Instance.DataRootPath, DIR_CONFIG)))
                    {
                        // フォルダのファイルをコピー
                        DirectoryInfo adDirInfo = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), DIR_CONFIG));
                        // A missing executable Config folder throws here, and the outer catch
                        // turns that into false.
                        foreach (FileInfo file in adDirInfo.GetFiles())
                        {
                            if (file.Name.Equals(FILE_DIAGNOSIS)
                                || file.Name.Equals(FILE_DIAGNOSIS_SETTING)
                                || file.Name.Equals(FILE_DIAGNOSIS_LOG)
                                || file.Name.Equals(FILE_DIAGNOSIS_SYSTEMINFO))
                            {
                                try
                                {
                                    // Each of the four diagnosis names present in the executable's
                                    // folder overwrites the destination copy.
                                    file.CopyTo(Path.Combine(destDirInfo.FullName, file.Name), true);
                                }
                                catch
                                {
                                    ActionLogManagement.Instance.AddLog(
                                        DateTime.Now, Constant.LOG_ERROR_FILE_COPY, file.FullName, Path.Combine(destDirInfo.FullName, file.Name));
                                    throw;
                                }
                            }
                        }
                        // After the files are copied, the diagnosis settings are reset in memory
                        // and saved. A failed save fails the whole restore.
                        SystemSettingsDiagnosis.Instance.RevertToInternalInitialValue();
                        if (SystemSettingsDiagnosis.Instance.Save() != (int)SaveResult.E_SUCCESS)
                        {
                            return false;
                        }

                    }
                }

                // 配下のフォルダすべてを処理
                foreach (DirectoryInfo subDir in sourceDirInfo.GetDirectories())
                {
                    // Recursion reads the same _executeMode filter at every depth.
                    if (Restore(subDir.FullName, Path.Combine(destDirInfo.FullName, subDir.Name)) == false)
                    {
                        // リストアのメソッドが失敗したら全体失敗で戻る
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Classifies the chosen folder by which of eight files are present directly in it.
        /// </summary>
        private int executeMode()
        {
            // システム情報ファイル有無
            bool existSystemInfo = false;
            // Each existence check below looks only at the top of the chosen folder.
            if (File.Exists(Path.Combine(restorePathText.Text, FILE_SYSTEMINFO)))
            {
                existSystemInfo = true;
            }
            // EcoAdviserファイル有無
            bool existEcoAdviser = false;
            if (File.Exists(Path.Combine(restorePathText.Text, FILE_COLLECT)))
            {
                existEcoAdviser = true;
            }
            // 各種設定ファイル有無
            bool existEcoAdviserSettings = false;
            if (File.Exists(Path.Combine(restorePathText.Text, FILE_SETTING)))
            {
                existEcoAdviserSettings = true;
            }
            // ログファイル有無
            bool existEcoAdviserLog = false;
            if (File.Exists(Path.Combine(restorePathText.Text, FILE_LOG)))
            {
                existEcoAdviserLog = true;
            }
            // 診断機システム情報ファイル有無
            bool existDiagnosisSystemInfo = false;
            if (File.Exists(Path.Combine(restorePathText.Text, FILE_DIAGNOSIS_SYSTEMINFO)))
            {
                existDiagnosisSystemInfo = true;
            }
            // 診断機ファイル有無
            bool existDiagnosis = false;
            if (File.Exists(Path.Combine(restorePathText.Text, FILE_DIAGNOSIS)))
            {
                existDiagnosis = true;
            }
            // 診断機設定ファイル有無
            bool existDiagnosisSettings = false;
            if (File.Exists(Path.Combine(restorePathText.Text, FILE_DIAGNOSIS_SETTING)))
            {
                existDiagnosisSettings = true;
            }
            // 診断機ログファイル有無
            bool existDiagnosisLog = false;
            if (File.Exists(Path.Combine(restorePathText.Text, FILE_DIAGNOSIS_LOG)))
            {
                existDiagnosisLog = true;
            }
            // The patterns are matched in order, and all eight flags must match. DA settings-only
            // has just the system-info and settings files. DA full adds the data and log files. AI
            // settings-only is DA settings-only plus the diagnosis system-info, settings and log
            // files, but without the diagnosis data file. AI full has all eight.
            if (existSystemInfo && !existEcoAdviser && existEcoAdviserSettings && !existEcoAdviserLog && !existDiagnosisSystemInfo && !existDiagnosis && !existDiagnosisSettings && !existDiagnosisLog)
            {   // DAバックアップ時の設定値のみ
                return DA_BACKUP_SETTING_MODE;
            }
            else if (existSystemInfo && existEcoAdviser && existEcoAdviserSettings && existEcoAdviserLog && !existDiagnosisSystemInfo && !existDiagnosis && !existDiagnosisSettings && !existDiagnosisLog)
            {   // DAバックアップ時の設定値＋データ保存
                return DA_BACKUP_ALL_MODE;
            }
            else if (existSystemInfo && !existEcoAdviser && existEcoAdviserSettings && !existEcoAdviserLog && existDiagnosisSystemInfo && !existDiagnosis && existDiagnosisSettings && existDiagnosisLog)
            {   // AIバックアップ時の設定値のみ
                return AI_BACKUP_SETTING_MODE;
            }
            else if (existSystemInfo && existEcoAdviser && existEcoAdviserSettings && existEcoAdviserLog && existDiagnosisSystemInfo && existDiagnosis && existDiagnosisSettings && existDiagnosisLog)
            {   // AIバックアップ時の設定値＋データ保存
                return AI_BACKUP_ALL_MODE;
            }
            else
            {
                // Any other combination, including an empty folder, returns OTHER_MODE, which
                // ExistsRestoreFiles rejects.
                return OTHER_MODE;
            }
        }
        #endregion

        #region 動作ログ共通メソッド
        /// <summary>
        /// データ表示
        /// </summary>
        private void ShowDataLog()
        {
            // Both editors start on the current day, so the first extraction covers exactly one
            // day once the end date is pushed to 23:59:59.999.
            this.startDateEdit.DateTime = DateTime.Today;
            this.endDateEdit.DateTime = DateTime.Today;
        }
        #endregion

        #region 動作ログメソッド
        /// <summary>
        /// ログ日付の変換処理
        /// </summary>
        /// <param name="logDate">ログ日付</param>
        /// <returns>変換後のログ日付</returns>
        private string ConvertDateFormat(DateTime logDate)
        {
            // Longer fractional tokens are replaced before shorter ones, so ".sss" is consumed
            // before ".ss" or ".s" could match part of it. With 123 ms, ".sss" gives ".123", ".ss"
            // gives ".12" and ".s" gives ".1". Forms longer than three digits are padded with zeros,
            // because only millisecond precision is held.
            return (SystemSettings.Instance.LogDateFormat.Replace(".sssssssss", "." + logDate.Millisecond.ToString("000") + "000000")
                                                        .Replace(".ssssssss", "." + logDate.Millisecond.ToString("000") + "00000")
                                                        .Replace(".sssssss", "." + logDate.Millisecond.ToString("000") + "0000")
                                                        .Replace(".ssssss", "." + logDate.Millisecond.ToString("000") + "000")
                                                        .Replace(".sssss", "." + logDate.Millisecond.ToString("000") + "00")
                                                        .Replace(".ssss", "." + logDate.Millisecond.ToString("000") + "0")
                                                        .Replace(".sss", "." + logDate.Millisecond.ToString("000"))
                                                        .Replace(".ss", "." + (logDate.Millisecond / 10).ToString("00"))
                                                        .Replace(".s", "." + (logDate.Millisecond / 100).ToString("0"))
                                                        .Replace("YYYY", logDate.Year.ToString("0000"))
                                                        .Replace("YY", (logDate.Year % 100).ToString("00"))
                                                        .Replace("MM", logDate.Month.ToString("00"))
                                                        .Replace("DD", logDate.Day.ToString("00"))
                                                        .Replace("hh", logDate.Hour.ToString("00"))
                                                        .Replace("mm", logDate.Minute.ToString("00"))
                                                        .Replace("ss", logDate.Second.ToString("00"))
                                                        .Replace("ms", logDate.Millisecond.ToString("000"))
                                                        .Replace("us", logDate.Millisecond.ToString("000") + "000")
                                                        .Replace("ns", logDate.Millisecond.ToString("000") + "000000"));
        }

        /// <summary>
        /// CSVデータの変換処理
        /// </summary>
        /// <param name="columnData">列データ</param>
        /// <returns>変換後の列データ</returns>
        private string ConvertCSVData(string columnData)
        {
            StringBuilder buf = new StringBuilder();

            // A null or empty value becomes an empty field that is still quoted.
            string nullData = "";
            if (!string.IsNullOrEmpty(columnData))
            {
                nullData = columnData;
            }

            // The quote character is doubled inside the value. With a double quote, a"b is written
            // as "a""b".
            buf.Append(SystemSettings.Instance.LogQuoteCharacter);
            buf.Append(nullData.Replace(
                SystemSettings.Instance.LogQuoteCharacter,
                SystemSettings.Instance.LogQuoteCharacter + SystemSettings.Instance.LogQuoteCharacter));
            buf.Append(SystemSettings.Instance.LogQuoteCharacter);

            return buf.ToString();
        }
        #endregion

        #region Sheduler
        /// <summary>
        /// スケジュール停止
        /// </summary>
        private void StopScheduler()
        {
            // 現在のスケジューラの状態を取得する
            _isRunAutoCollect = EdgeScheduler.IsRunAutoCollect;
            // The state is read before anything is stopped, so RestartScheduler resumes exactly
            // the jobs that were running.
            _isRunDashboardUpdate = EdgeScheduler.IsRunDashboardUpdate;
            _isRunDashboardHTML = EdgeScheduler.IsRunDashboardHTML;
            _isRunDataOutput = EdgeScheduler.IsRunDataOutput;
            _isRunReport = EdgeScheduler.IsRunReport;

            // 各スケジューラを停止します。
            if (_isRunAutoCollect)
            {
                // Each stop call is made only for a job that reported itself running.
                EdgeScheduler.StopAutoCollect();
            }
            if (_isRunDashboardUpdate)
            {
                EdgeScheduler.StopDashboardUpdate();
            }
            if (_isRunDashboardHTML)
            {
                EdgeScheduler.StopDashboardHTML();
            }
            if (_isRunDataOutput)
            {
                EdgeScheduler.StopDataOutput();
            }
            if (_isRunReport)
            {
                EdgeScheduler.StopReportTasks();
            }
        }

        /// <summary>
        /// スケジュール開始
        /// </summary>
        private void RestartScheduler()
        {
            // One timestamp is shared by every restarted job. restoreButton_Click never calls this
            // method; the application restart takes its place.
            DateTime nowTime = DateTime.Now;

            // スケジューラが起動中であれば再開します。
            if (_isRunAutoCollect)
            {
                // Only jobs whose flag StopScheduler captured as true are started again.
                EdgeScheduler.StartAutoCollect(nowTime);
            }
            if (_isRunDashboardUpdate)
            {
                EdgeScheduler.StartDashboardUpdate(nowTime);
            }
            if (_isRunDashboardHTML)
            {
                EdgeScheduler.StartDashboardHTML(nowTime);
            }
            if (_isRunDataOutput)
            {
                EdgeScheduler.StartDataOutput(nowTime);
            }
            if (_isRunReport)
            {
                EdgeScheduler.StartReportTasks(nowTime);
            }
        }
        #endregion


        /// <summary>
        /// EcoAdviser以下のフォルダか判定する
        /// </summary>
        /// <param name="checkPath">チェック対象フォルダ</param>
        /// <param name="ngPath">指定不可のフォルダ</param>
        /// <returns>true：不正のパスでない</returns>
        private bool CheckSelectedPath(string checkPath, string ngPath)
        {
            // 指定したディレクトリから一つずつ親ディレクトリへ上がって行って、ルートディレクトリに到達したら終了
            for (DirectoryInfo dirInfo = new DirectoryInfo(checkPath); dirInfo != null; dirInfo = dirInfo.Parent)
            {
                // 不正のパスとの一致判定
                if (dirInfo.FullName.Equals(ngPath))
                {
                    // Walks from the chosen folder up through its parents and returns false if any
                    // of them equals ngPath. For example, ngPath C:\App rejects C:\App\Backup. The
                    // comparison is ordinal and case-sensitive.
                    return false;
                }
            }

            // Reaching the drive root without a match means the folder is neither ngPath nor below
            // it.
            return true;
        }
    }
}

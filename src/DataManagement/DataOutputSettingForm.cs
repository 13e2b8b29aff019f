/*
 * Loads the saved data-output settings from the datafile_output_setting table into a grid padded
 * to a fixed number of numbered slots, then lets the user open, save, delete or bulk-register them
 * depending on the Mode given to the constructor. The constructor fills _settingList through
 * ReadData, which hands it to MakeGridView to insert blank placeholder rows for unused slots; the
 * Load handler then sets columns, selection and captions for the mode. acceptButton_Click branches
 * by mode and runs database work through OneShotTask behind a wait panel, reading its int result
 * as 0 success, 1 cancelled, -1 failure. Placeholder rows (empty Name) cannot be opened, deleted
 * or marked for automatic output, and List mode hides them. ModelData, DataCount and DialogResult
 * are the public results left on the form.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EdgeApp.DataManagement
{
    /// <summary>
    /// データ出力設定一覧画面
    /// </summary>
    public partial class DataOutputSettingForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 設定一覧モード
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// 開く
            /// </summary>
            Open,
            /// <summary>
            /// 保存
            /// </summary>
            Save,
            /// <summary>
            /// 削除
            /// </summary>
            Delete,
            /// <summary>
            /// 一覧
            /// </summary>
            List,
        }
        /// <summary>
        /// チェックボックスカラム名
        /// </summary>
        private const string CHECKBOX_COLUMN_NAME = "IsAuto";
        /// <summary>
        /// モデルデータ
        /// </summary>
        public DataSettingModel ModelData { get; set; } = null;
        /// <summary>
        /// Adjusted only by this form's own actions: plus one when Save writes into an empty slot,
        /// minus one for each slot cleared by Delete. Nothing here loads it from the database, so
        /// its starting value is whatever the caller assigns.
        /// </summary>
        public int DataCount = 0;
        /// <summary>
        /// 設定一覧モード
        /// </summary>
        public Mode OpenMode { get; set; } = Mode.Open;
        /// <summary>
        /// 設定一覧リスト
        /// </summary>
        private System.ComponentModel.BindingList<DataSettingModel> _settingList;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataOutputSettingForm(Mode openMode)
        {
            // OpenMode must be set before InitializeText, which picks the cancel button caption
            // from it.
            OpenMode = openMode;
            InitializeComponent();
            InitializeText();
            // The list must exist before ReadData, which adds the loaded rows to it and then binds
            // it to the grid.
            _settingList = new System.ComponentModel.BindingList<DataSettingModel>();
            ReadData(openMode);
        }

        /// <summary>
        /// テキスト初期化
        /// </summary>
        private void InitializeText()
        {
            // Captions set in the designer are replaced here by the shared constants, so text
            // changes belong in Constant rather than the designer file.
            idColumn.Caption = Constant.DATA_GRID_HEADER_ID_TITLE;
            nameColumn.Caption = Constant.DATA_GRID_HEADER_NAME_TITLE;
            autoFlagColumn.Caption = Constant.DATA_GRID_HEADER_AUTOFLAG_TITLE;
            // Only List mode takes the cancel caption; the Open, Save and Delete modes label the
            // same button as a close button.
            if(OpenMode == Mode.List)
            {
                cancelButton.Text = Constant.DATA_CANCEL_BUTTON_TEXT;
            }
            else
            {
                cancelButton.Text = Constant.DATA_CLOSE_BUTTON_TEXT;
            }
            Text = Constant.DATA_OUTPUT_LIST_TITLE;
            labelDescription.Text = Constant.DATA_OUTPUT_SETTING_DESCRIPTION;
            //かんたんモード対応
            labelDescription.Text = ConstantAI.DATA_OUTPUT_SETTING_DESCRIPTION_AI;
        }

        /// <summary>
        /// データを読み込む
        /// </summary>
        private void ReadData(Mode openMode)
        {
            //対象設定を取得
            var dataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT
                                                        id
                                                       ,name
                                                       ,data_output
                                                       ,data_period
                                                       ,points
                                                FROM
                                                        datafile_output_setting
                                                ORDER BY id");
            //取得チェック
            if (dataTable == null)
            {
                // The user sees the read error first; the exception then aborts construction, so
                // the form is never shown with a partial list.
                AppUtils.ShowErrorMessage(Constant.DATA_DB_READ_ERROR_MESSAGE);
                throw new ArgumentNullException();
            }
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Only List mode filters rows while loading; the other modes keep every stored
                // setting.
                if (openMode.Equals(Mode.List))
                {
                    //単回帰診断は除外
                    var array = dataRow.Field<string>("points").Split(',').ToArray();
                    // points is a comma-separated string; an empty or null value is handed on to
                    // PointInfo.CreatePoints as it stands.
                    var pointList = PointInfo.CreatePoints(array);
                    bool addFlag = true;
                    // A row is dropped when any of its points has a ParentId in the range from
                    // 2001 up to 2000 plus MaxLineDiagnosis; for example, with MaxLineDiagnosis 5,
                    // ParentId 2003 excludes the row while 2000 or 2006 do not.
                    foreach(var point in pointList)
                    {
                        //単回帰診断なら除外
                        if (point.ParentId > 2000 &&
                            point.ParentId <= (2000 + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis))
                        {
                            addFlag = false;
                            break;
                        }
                    }
                    // Skipped rows leave a gap in the numbering, which MakeGridView later fills
                    // with an empty placeholder for that slot.
                    if(!addFlag)
                    {
                        continue;
                    }
                }
                //設定データ追加
                _settingList.Add(new DataSettingModel(dataRow));
            }
            //グリッド初期化
            MakeGridView();
        }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        private void MakeGridView()
        {
            // Column field names are bound after the shared read-only grid setup so the columns
            // map onto the No, Name and IsAuto properties of DataSettingModel.
            AppUtils.InitReadOnlyGrid(settingGridControl);
            idColumn.FieldName = "No";
            nameColumn.FieldName = "Name";
            // Placeholder rows have a null Name, so this NullText is what the grid shows for an
            // unused slot.
            nameColumn.RealColumnEdit.NullText = Constant.COMMON_LIST_DATA_EMPTY;
            autoFlagColumn.FieldName = CHECKBOX_COLUMN_NAME;
            //保存個数で設定個数取得
            int dataSettingListCount = _settingList.Count;
            // Pads the list so slot index i always holds No = i + 1, for every slot up to
            // DataFileSettingLimit. With a limit of 5 and loaded Nos 1 and 3: slot 0 matches; slot
            // 1 finds No 3, so a placeholder No 2 is inserted; slot 2 then matches No 3; slots 3
            // and 4 are appended, giving 1 to 5.
            for (int no = 0; no < SystemSettings.Instance.DataFileSettingLimit; no++)
            {
                //取得できなかった分は新規作成
                if (no < dataSettingListCount)
                {
                    // This comparison relies on the loaded entries being in ascending No order; an
                    // entry that already sits in its own slot is left untouched.
                    if(_settingList[no].No == no + 1)
                    {
                        continue;
                    }
                    // Inserting shifts the real entry one position later, so the known count is
                    // raised to keep comparing it in later slots instead of appending over it.
                    _settingList.Insert(no, new DataSettingModel()
                    {
                        No = no + 1,
                    });
                    dataSettingListCount++;
                }
                else
                {
                    //新規作成
                    _settingList.Add(new DataSettingModel()
                    {
                        No = no + 1,
                    });
                }
            }
            //グリッドコントロールに表示
            settingGridControl.DataSource = _settingList;
        }

        /// <summary>
        /// FormLoad
        /// </summary>
        private void DataOutputSettingForm_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has already loaded and bound the data, so this only
            // changes presentation per mode.
            switch (OpenMode)
            {
                // Open and Save work on one focused row, so multi-select is off and the
                // automatic-output column is hidden.
                case Mode.Open:
                    //データ出力フラグカラム非表示
                    autoFlagColumn.Visible = false;
                    //シングル選択
                    settingGridView.OptionsSelection.MultiSelect = false;
                    //ボタン設定
                    acceptButton.Text = Constant.DATA_OPEN_TITLE;
                    //タイトル名設定
                    Text = Constant.DATA_OPEN_TITLE;
                    //説明はかくす
                    labelDescriptionContainer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
                case Mode.Save:
                    //データ出力フラグカラム非表示
                    autoFlagColumn.Visible = false;
                    //シングル選択
                    settingGridView.OptionsSelection.MultiSelect = false;
                    //ボタン設定
                    acceptButton.Text = Constant.DATA_SAVE_TITLE;
                    //タイトル名設定
                    Text = Constant.DATA_SAVE_TITLE;
                    //説明はかくす
                    labelDescriptionContainer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
                // Delete allows several rows to be selected at once; acceptButton_Click reads all
                // of them through GetSelectedRows.
                case Mode.Delete:
                    //データ出力フラグカラム非表示
                    autoFlagColumn.Visible = false;
                    //マルチ選択
                    settingGridView.OptionsSelection.MultiSelect = true;
                    //ボタン設定
                    acceptButton.Text = Constant.DATA_DELETE_TITLE;
                    //タイトル名設定
                    Text = Constant.DATA_DELETE_TITLE;
                    //説明はかくす
                    labelDescriptionContainer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
                // List is the only mode that shows and edits the automatic-output checkbox column
                // and the description label.
                case Mode.List:
                    //データ出力フラグカラム表示
                    autoFlagColumn.Visible = true;
                    //マルチ選択
                    settingGridView.OptionsSelection.MultiSelect = true;
                    //ボタン設定
                    acceptButton.Text = Constant.DATA_REGISTRATION_BUTTON_TEXT;
                    //タイトル名設定
                    Text = Constant.DATA_SETTINGLIST_TITLE;
                    //説明はみせる
                    labelDescriptionContainer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    //２回目以降のチェックをクリック時にチェックボックスにフォーカスを移動させないよう対応
                    RepositoryItemCheckEdit checkBox = new RepositoryItemCheckEdit();
                    // The handler is attached to this repository item, so it fires only for
                    // checkbox edits made in List mode.
                    checkBox.CheckedChanged += settingGridView_CheckedChanged;
                    // Index 2 is autoFlagColumn, the third column in the order the designer adds
                    // them.
                    settingGridView.Columns[2].ColumnEdit = checkBox;
                    break;
            }
            return;
        }

        /// <summary>
        /// GridViewチェックボックスチェンジ事件
        /// </summary>
        private void settingGridView_CheckedChanged(object sender, EventArgs e)
        {
            //新規作成ならチェックボタンが押せないように
            DataSettingModel checkModel = (DataSettingModel)settingGridView.GetRow(settingGridView.FocusedRowHandle);
            // Unchecks the box straight away when the focused row is an empty placeholder, so an
            // unused slot can never be marked for automatic output.
            if (string.IsNullOrEmpty(checkModel.Name))
            {
                settingGridView.SetFocusedRowCellValue(autoFlagColumn, false);
            }
        }

        /// <summary>
        /// OKボタンClick判定
        /// </summary>
        private async void acceptButton_Click(object sender, EventArgs e)
        {
            //モードに合わせて処理分け
            switch (OpenMode)
            {
                // ModelData becomes the focused row object itself; an empty slot keeps the form
                // open with a message.
                case Mode.Open:
                    //モデルデータ
                    ModelData = (DataSettingModel)settingGridView.GetRow(settingGridView.FocusedRowHandle);
                    //新規作成選択しているかチェック
                    if (string.IsNullOrEmpty(ModelData.Name))
                    {
                        //未設定場合はメッセージ表示してフォームは閉じない
                        AppUtils.ShowMessageOK(Constant.DATA_OPEN_SELECTION_ERROR_MESSAGE);
                        break;
                    }
                    //リターンバリューをOKにして画面を閉じる
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
                // SaveModelData shows its own messages on failure or cancel, so the form stays
                // open whenever it returns false.
                case Mode.Save:
                    //登録できたらリターンバリューをOKにして画面を閉じる
                    if (await SaveModelData())
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    break;
                case Mode.Delete:
                    //選択している行のNoのリスト
                    List<int> selectedList = new List<int>();
                    // Placeholder rows (null Name) are skipped, so only stored settings have their
                    // No passed to DeleteSelected.
                    foreach (var rowIndex in settingGridView.GetSelectedRows())
                    {
                        //選択している行のモデルデータ
                        var model = (DataSettingModel)settingGridView.GetRow(rowIndex);
                        //未設定データ選択しているかチェック
                        if(model.Name == null)
                        {
                            continue;
                        }
                        selectedList.Add(model.No);
                    }
                    //新規作成のみ選択して削除したら選択行なしになる
                    if (selectedList.Count == 0)
                    {
                        //選択行なしアラートメッセージ
                        AppUtils.ShowMessageOK(Constant.DATA_DELETE_SELECTION_ERROR_MESSAGE);
                        break;
                    }
                    //削除確認アラート
                    if (DialogResult.Yes !=
                        AppUtils.ShowMessageYesNo(Constant.DATA_DELETE_CONFIRMATION_MESSAGE, MessageBoxDefaultButton.Button2))
                    {
                        break;
                    }
                    //削除処理
                    OneShotTask deleteTask = new OneShotTask();
                    // The wait panel's cancel callback asks the running task to stop; a result of
                    // 1 is then reported as cancelled below.
                    AppUtils.ShowWaitPanel(this, (obj, ev) => deleteTask?.Cancel(), false);
                    int deleteResult = await deleteTask.Start(nameof(DataOutputSettingForm), DeleteSelected, new object[] { selectedList });
                    AppUtils.HideWaitPanel(this);
                    //結果の判定
                    if (deleteResult == -1)
                    {
                        //削除失敗
                        AppUtils.ShowErrorMessage(Constant.DATA_DELETE_FAILED_MESSAGE);
                        break;
                    }
                    else if (deleteResult == 1)
                    {
                        //キャンセル
                        AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
                        break;
                    }
                    //対象データ検索、ちょっと以上向け
                    foreach (var selected in selectedList)
                    {
                        // On success the matching slots are cleared in place rather than removed,
                        // so the grid keeps its fixed number of numbered rows.
                        foreach (var target in _settingList)
                        {
                            if (target.No.Equals(selected))
                            {
                                //データ数減算
                                DataCount--;
                                target.IsAuto = false;
                                target.Name = null;
                                target.Points = null;
                                break;
                            }
                        }
                    }
                    //グリッド更新
                    settingGridView.RefreshData();
                    // Also invoked from GridView_MouseDown with null arguments on double-click,
                    // which is why sender and e are never read here.
                    selectedList = null;
                    break;
                // Writes the checkbox state and name of the visible rows back to the database,
                // then closes with OK.
                case Mode.List:
                    //確認アラート
                    if (DialogResult.Yes != AppUtils.ShowMessageYesNo(Constant.DATA_REGISTRATION_CONFIRMATION_MESSAGE, MessageBoxDefaultButton.Button1))
                    {
                        break;
                    }
                    //アラートメッセージがYesなら再登録を行いフォームを閉じる
                    OneShotTask registrationTask = new OneShotTask();
                    AppUtils.ShowWaitPanel(this, (obj, ev) => registrationTask?.Cancel(), false);
                    int registrationResult = await registrationTask.Start(nameof(DataOutputSettingForm), RegistrationData, new object[0]);
                    AppUtils.HideWaitPanel(this);
                    //結果の判定
                    if (registrationResult == -1)
                    {
                        //登録失敗
                        AppUtils.ShowErrorMessage(Constant.DATA_REGISTRATION_FAILED_MESSAGE);
                        break;
                    }
                    else if (registrationResult == 1)
                    {
                        //キャンセル
                        AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
                        break;
                    }
                    //リターンバリューをOKにして画面を閉じる
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
            }
        }

        /// <summary>
        /// 再登録
        /// </summary>
        private int RegistrationData(OneShotTask task, object[] userData)
        {
            //トランザクション開始
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                // Runs through OneShotTask; -1 means failure to the caller, 0 success, matching
                // the codes acceptButton_Click checks.
                return -1;
            }
            //再登録
            for (int rowIndex = 0; rowIndex < settingGridView.RowCount; rowIndex++)
            {
                // Loops over row handles 0 to RowCount - 1, which are the rows currently shown
                // after the List-mode filter; rows with a null name are not written.
                if (settingGridView.GetRowCellValue(rowIndex, settingGridView.Columns[nameColumn.FieldName]) != null)
                {
                    var id = (int)settingGridView.GetRowCellValue(rowIndex, settingGridView.Columns[idColumn.FieldName]);
                    var name = (string)settingGridView.GetRowCellValue(rowIndex, settingGridView.Columns[nameColumn.FieldName]);
                    // The IsAuto value is cast to bool directly, so each written row must hold a
                    // non-null flag.
                    var autoFlag = (bool)(settingGridView.GetRowCellValue(rowIndex, settingGridView.Columns[CHECKBOX_COLUMN_NAME]));
                    // Every row goes through one transaction; the first failing UPDATE rolls the
                    // whole batch back.
                    if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE datafile_output_setting
                                                        SET    data_output = ?
                                                              ,name = ?
                                                        WHERE  id = ?", autoFlag, name, id) == -1)
                    {
                        SQLiteDBAccess.SettingInstance.RollBack();
                        return -1;
                    }
                }
            }
            //コミット
            if (!SQLiteDBAccess.SettingInstance.Commit())
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// データ保存
        /// </summary>
        private async Task<bool> SaveModelData()
        {
            //名称入力ダイアログ表示
            NameInputDialog nameInputDialog = new NameInputDialog();
            // isOverwrite decides later whether DataCount grows: writing over an existing slot
            // leaves the count unchanged.
            bool isOverwrite = false;
            // The focused row picks the target slot; a slot with a name first needs the user to
            // confirm overwriting it.
            DataSettingModel target = (DataSettingModel)settingGridView.GetRow(settingGridView.FocusedRowHandle);
            if (!string.IsNullOrEmpty(target.Name))
            {
                //アラートメッセージ
                DialogResult result = AppUtils.ShowMessageYesNo(Constant.DATA_ORVERWRITE_CONFIRMATION_MESSAGE, MessageBoxDefaultButton.Button1);
                //上書き確認ダイアログのNoならメソッド終了
                if (result == DialogResult.No)
                {
                    // Declining the overwrite returns false, which keeps the form open without any
                    // further message.
                    return false;
                }
                //対象データの名前をデフォルトで
                nameInputDialog.DefaultText = target.Name;
                //上書きフラグをトゥルー
                isOverwrite = true;
            }
            //テキスト設定
            nameInputDialog.Text = Constant.DATA_NAMEINPUTDIALOG_TEXT;
            nameInputDialog.CaptionText = Constant.DATA_NAMEINPUTDIALOG_CAPTION_TEXT;
            nameInputDialog.EmptyErrorMassage = Constant.DATA_NAMEINPUTDIALOG_EMPTYERROR_TEXT;
            //最大入力文字数を設定
            nameInputDialog.MaxLength = 30;
            //ダイアログ処理できなかったり決定じゃなかったらメソッド終了
            if (nameInputDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // The chosen slot number and typed name are written onto ModelData, the object that is
            // saved; the grid row itself is not changed here.
            ModelData.No = (int)settingGridView.GetRowCellValue(settingGridView.FocusedRowHandle, settingGridView.Columns[idColumn.FieldName]);
            ModelData.Name = nameInputDialog.InputName;
            // SaveToDB uses the same result codes as the other background jobs: -1 failure, 1
            // cancelled, anything else success.
            switch (await SaveToDB(isOverwrite))
            {
                //-1はセーブ失敗メッセージ表示
                case -1:
                    AppUtils.ShowErrorMessage(Constant.DATA_SAVE_FAILED_MESSAGE);
                    return false;
                //1はキャンセルメッセージ表示
                case 1:
                    AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
                    return false;
                default:
                    break;
            }
            //上書きじゃないならカウント加算
            if (!isOverwrite)
            {
                DataCount++;
            }
            //保存成功
            return true;
        }

        /// <summary>
        /// データベースに保存
        /// </summary>
        private async Task<int> SaveToDB(bool isOverwrite)
        {
            // The save runs as ModelData.SaveToDBWithTransaction inside a OneShotTask, receiving
            // isOverwrite as its only user data item.
            OneShotTask saveTask = new OneShotTask();
            AppUtils.ShowWaitPanel(this, (obj, ev) => saveTask?.Cancel(), false);
            var result = await saveTask.Start(nameof(DataOutputSettingForm), ModelData.SaveToDBWithTransaction, new object[] { isOverwrite });
            // The wait panel is hidden after the task ends whatever its result, before the caller
            // shows any message.
            AppUtils.HideWaitPanel(this);
            return result;
        }

        /// <summary>
        /// 選択した行を削除
        /// </summary>
        private bool DeleteSelectedDB(int id)
        {       //IDで削除
            // Only a negative return counts as failure, so deleting an id with no matching row
            // still reports success.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"DELETE FROM datafile_output_setting
                                                    WHERE  id = ?", id) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// キャンセルボタンClick判定
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closing here goes through DataOutputSettingForm_FormClosing, which may ask for
            // confirmation in List mode.
            Close();
        }

        /// <summary>
        /// Form閉じる判定
        /// </summary>
        private void DataOutputSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //DroupDownButtonからならそのまま閉じる
            if (DialogResult == DialogResult.OK)
            {
                // A close that a successful accept action already marked OK skips the confirmation
                // below.
                return;
            }
            //自動出力設定一覧画面かつ操作取り消しのYesならそのまま閉じる
            if (OpenMode == Mode.List
                && AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                //クローズに行かない
                e.Cancel = true;
            }
            // Any close that did not succeed reports Cancel to the caller.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 選択している行を削除
        /// </summary>
        private int DeleteSelected(OneShotTask task, object[] userData)
        {
            //対象のリスト
            var targetList = (List<int>)userData[0];
            //トランザクション開始
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                // Returns -1 when the transaction cannot start, before any row is touched.
                return -1;
            }
            //選択している行を削除
            foreach (var target in targetList)
            {
                // Deletes by No, used here as the table id; the first failure rolls back all
                // deletions made so far in this call.
                if (!DeleteSelectedDB(target))
                {
                    SQLiteDBAccess.SettingInstance.RollBack();
                    return -1;
                }
            }
            //上記の削除をコミット
            if (!SQLiteDBAccess.SettingInstance.Commit())
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// GridViewClick判定
        /// </summary>
        private void GridView_MouseDown(object sender, MouseEventArgs e)
        {
            // The handler is attached only to settingGridView, so other senders are ignored.
            var gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gridView is null)
            {
                return;
            }
            //左ボタン以外押した場合は何もしない
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The hit test turns the click point into a row handle and column; a click outside the
            // data rows yields no row object and ends the handler.
            GridHitInfo ghi = gridView.CalcHitInfo(e.Location);
            DataSettingModel clickedModel = (DataSettingModel)settingGridView.GetRow(ghi.RowHandle);
            if (clickedModel is null)
            {
                return;
            }
            // Marking the event handled stops a click on an empty slot's checkbox from reaching
            // the editor, so it cannot be ticked.
            if(string.IsNullOrEmpty(clickedModel.Name) && ghi.Column != null && (ghi.Column.FieldName == CHECKBOX_COLUMN_NAME))
            {
                ((DevExpress.Utils.DXMouseEventArgs)e).Handled = true;
            }
            //データ設定保存一覧あるいはデータ設定開く一覧
            if (OpenMode == Mode.Save
                || OpenMode == Mode.Open)
            {//ダブルクリックで選択したら決定とする
                // A double-click focuses the clicked row first, because acceptButton_Click reads
                // the focused row.
                if (e.Clicks == 2)
                {
                    gridView.FocusedRowHandle = ghi.RowHandle;
                    acceptButton_Click(null, null);
                }
                return;
            }
            else if (OpenMode == Mode.List)
            {
                //行選択イベント
                if (AppUtils.GridViewMultiCheckSelectedRow(gridView, e.Location, CHECKBOX_COLUMN_NAME, nameof(DataSettingModel.Name)))
                {
                    ((DevExpress.Utils.DXMouseEventArgs)e).Handled = true;
                }
                //選択中のチェックボックスと自動出力データ再チェック
                int index = 0;
                // After each List-mode click every placeholder is swept again and its flag cleared
                // in both the model and the grid cell.
                foreach (var setting in _settingList)
                {
                    if (string.IsNullOrEmpty(setting.Name))
                    {
                        //新規作成画面で自動出力チェックを外す
                        setting.IsAuto = false;
                        // The position in _settingList is turned into a row handle because the
                        // filter hides placeholders and view positions no longer match list
                        // positions.
                        int rowHandle = gridView.GetRowHandle(index);
                        gridView.SetRowCellValue(rowHandle, CHECKBOX_COLUMN_NAME, false);
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// キー押したイベント
        /// </summary>
        private void settingGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            //スペースを押したイベントは無効にして動作しないようにする
            if (e.KeyChar == ' ')
            {
                // Blocking the space key keeps the keyboard from toggling a checkbox or selection,
                // so changes come only through mouse clicks.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 行フィルターイベント
        /// </summary>
        private void settingGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gridView is null)
            {
                return;
            }
            // Only List mode filters; in the other modes the view applies its default filtering
            // and every slot stays visible.
            if (OpenMode == Mode.List)
            {
                // ListSourceRow indexes the bound data source, which is _settingList itself.
                DataSettingModel model = _settingList[e.ListSourceRow];
                if (model != null)
                {
                    e.Visible = false;
                    // A row is shown only when it has a name and DataPeriod is 0; placeholders and
                    // settings with any other period stay hidden.
                    if (!string.IsNullOrEmpty(model.Name) && model.DataPeriod == 0)
                    {
                        e.Visible = true;
                    }
                    // Setting Handled makes this decision replace the grid's built-in filter
                    // result for the row.
                    e.Handled = true;
                }
            }
        }
    }
}

/*
 * Shows a dialog for adding a new timezone point record or editing an existing one, with the point
 * form on the left and a draggable tree of candidate points on the right. Each constructor sets
 * the mode and the point model, starts filling the tree, and hooks a Load handler. That handler
 * configures the editors and queues an async loader, which reads units from the database and then
 * either checks the record limit and proposes a new ID (add) or fills the controls from the stored
 * point (edit). The two point boxes are filled only by dragging tree nodes onto them, and their
 * PointInfo is kept in each box's Tag. The OK button copies the controls into the shared point
 * model and inserts or updates it, and a FormClosing handler asks for confirmation unless the
 * dialog ends with OK or Abort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;
using System.Threading.Tasks;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// 時間帯計測点表示フォーム
    /// </summary>
    public class SettingTimezoneDialogView : DevExpress.XtraEditors.XtraForm
    {
        #region フィールド変数
        /// <summary>
        /// Editable flag read only by LoadChangeSub after Load, so a caller must set Modifi before
        /// the form is shown; false turns the edit dialog into a read-only viewer.
        /// </summary>
        bool modifi = true;
        /// <summary>
        /// File names start with a backslash because InitializeToolTip appends them directly to
        /// ResourcesPath with no separator of its own.
        /// </summary>
        private const string TOOLTIP_MEASURE_VALUE_POINT_IMAGE_FILENAME = @"\Setting_Timezone_PointValue.png";
        private const string TOOLTIP_TIMEZONE_POINT_IMAGE_FILENAME = @"\Setting_Timezone_Timezone.png";


        /// <summary>
        /// Supplies the unit list; both loaders require LoadDataTablePointUnitFromDB to succeed
        /// before they continue.
        /// </summary>
        SettingUnitModel unitModel = null;
        /// <summary>
        /// Shared record passed between the loaders, the OK handler and the insert/update tasks;
        /// the OK handler writes every field into it before it is validated and saved.
        /// </summary>
        SettingTimezonePointModel pointModel = null;
        /// <summary>
        /// Set only by the constructors, and selects between InsertPointData and UpdatePointData in
        /// okButton_Click.
        /// </summary>
        public FormStatusType FormStatus { set; get; }
        public bool Modifi { get => modifi; set => modifi = value; }
        /// <summary>
        /// Source of the "all points" tree; its DataSource is filtered by IsVisiblePoint before
        /// display.
        /// </summary>
        private PointTreeModel _treeListModel = null;         // リストモデルデータ
        /// <summary>
        /// Source of the grouped tree shown when treeCombo index 1 is selected.
        /// </summary>
        private GroupTreeModel _groupTreeModel = null;        // グループモデルデータ
        /// <summary>
        /// Filtered copy of the point table, kept so treeCombo can switch back to it without
        /// reloading.
        /// </summary>
        DataTable _lowSystemTreeDataSource = null;            // TreeListデータ保持

        #endregion

        /// <summary>
        /// フォームの状態
        /// </summary>
        public enum FormStatusType : int
        {
            /// <summary>
            /// Add mode: the ID box is editable and okButton_Click inserts a new record.
            /// </summary>
            ADDITION = 0,
            /// <summary>
            /// Edit mode: the ID box is disabled and okButton_Click updates the loaded record.
            /// </summary>
            CHANGE = 1,
        }

        /// <summary>
        /// Add-mode constructor; pointModel starts empty and is filled entirely from the controls
        /// when OK is pressed.
        /// </summary>
        public SettingTimezoneDialogView()                                              // 追加画面用        
        {
            InitializeComponent();
            FormStatus = FormStatusType.ADDITION;

            // Only one of the two Load handlers is attached, so the constructor alone decides
            // which initialisation path runs.
            Load += SettingTimezoneDialogView_AdditionLoad;

            _treeListModel = new PointTreeModel();
            _groupTreeModel = new GroupTreeModel();

            // async void call that is not awaited, so the constructor returns while the tree is
            // still loading and DataSource is assigned once loading completes.
            InitializePointTreeList(pointTreeList);  // TreeListの初期化

            this.pointModel = new SettingTimezonePointModel();
            this.unitModel = new SettingUnitModel();

            // Runs after InitializeComponent and overwrites the labels and hint texts set by the
            // designer.
            InitializeText();            
            InitializeToolTip();
        }
        /// <summary>
        /// Edit-mode constructor; editPointId selects the stored record to load into pointModel.
        /// </summary>
        public SettingTimezoneDialogView(int editPointId)                               // 編集画面用   
        {
            InitializeComponent();
            FormStatus = FormStatusType.CHANGE;
            // An empty ContextMenu is assigned to both point boxes, so right-clicking them offers
            // no menu items in edit mode.
            measureValuePointText.ContextMenu = new ContextMenu();
            timezonePointText.ContextMenu = new ContextMenu();
            Load += SettingTimezoneDialogView_ChangeLoad;

            _treeListModel = new PointTreeModel();
            _groupTreeModel = new GroupTreeModel();

            InitializePointTreeList(pointTreeList);  // TreeListの初期化

            // May yield null; LoadChangeSub treats null as a read error and aborts the dialog.
            this.pointModel = SettingTimezonePointModel.GetInstanceLoadedPointInfo(editPointId);
            this.unitModel = new SettingUnitModel();

            InitializeText();
            InitializeToolTip();
        }
        #region フォーム初期化
        /// <summary>
        /// 追加用のフォーム初期化処理
        /// </summary>
        private void SettingTimezoneDialogView_AdditionLoad(object sender, EventArgs e)
        {
            // Add-mode Load: sets captions and limits, then defers the database work to
            // LoadAdditionSub.
            this.Text = Constant.SETTING_TIMEZONE_TITLE_ADDITION;
            this.okButton.Text = Constant.SETTING_OK_BUTTON_ADDITION;
            this.idText.Enabled = true;

            // Must run before any code that sets decimalCombo by index, since index 0 is the blank
            // entry added here.
            this.AddDecimalPointComboBoxDropDownList();
            this.idText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Replaces the designer mask "[0-9]+" so that only 1 to 256 can be typed: the
            // alternatives cover 1-9, 10-99, 100-199, 200-249 and 250-256.
            this.idText.Properties.Mask.EditMask = @"([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-6])";
            // The 30-character limit matches the value formatted into nameHintLabel by
            // InitializeText.
            this.nameText.Properties.MaxLength = 30;
            this.unitCombo.Properties.MaxLength = 8;

            // BeginInvoke posts the loader to the message queue, so it runs after this Load
            // handler has returned rather than inside it.
            BeginInvoke(new MethodInvoker(LoadAdditionSub));
        }
        /// <summary>
        /// 編集用のフォーム初期化処理
        /// </summary>
        private void SettingTimezoneDialogView_ChangeLoad(object sender, EventArgs e)
        {
            // Edit-mode Load: the ID stays disabled because the record being edited keeps its ID;
            // the designer mask is left in place.
            this.Text = Constant.SETTING_TIMEZONE_TITLE_CHANGE;
            this.okButton.Text = Constant.SETTING_OK_BUTTON_CHANGE;
            this.idText.Enabled = false;

            // Fills the decimal list before LoadChangeSub runs, which
            // SetControlsValuePointInfomation needs to select index 0.
            this.AddDecimalPointComboBoxDropDownList();
            nameText.Properties.MaxLength = 30;
            this.unitCombo.Properties.MaxLength = 8;

            // Queued like the add path so the database reads run after Load completes.
            BeginInvoke(new MethodInvoker(LoadChangeSub));
        }
        /// <summary>
        /// 追加用フォーム情報の初期化
        /// </summary>
        private async void LoadAdditionSub()
        {
            // 単位選択コンボボックスの件数を取得
            bool _unitListLoaded = await unitModel.LoadDataTablePointUnitFromDB();

            // Without a unit list the dialog cannot continue; Abort lets FormClosing close it
            // without the cancel prompt.
            if (!_unitListLoaded)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            //計測点数が最大数を超えていた場合の処理
            //取得可能な行数を取得
            int pointResult = SettingPointUtility.CheckMaxRecord(@"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,point_value_lsid
                                                            ,point_value
                                                            ,timezone_point_lsid
                                                            ,timezone_point
                                                            ,timezone_type
                                                            ,decimal_point
                                                            ,1001 AS low_system_id 
                                                    FROM     timezone_point_info
                                                    ORDER BY point_id", SystemSettings.Instance.AggLimit);

            // CheckMaxRecord returning 1 means the table has already reached AggLimit rows, so
            // adding is refused with a message showing that limit.
            if (pointResult == 1)
            {
                AppUtils.ShowMessageOK(string.Format(Constant.SETTING_POINT_MSG_WARNING_TIMEZONE_MAX_ROCORDS, SystemSettings.Instance.AggLimit));
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // -1 from CheckMaxRecord is handled as a database read error; any other value lets the
            // add continue.
            if (pointResult == -1)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // Proposes an ID computed by CreateNewPointID from the same query; the user can still
            // overwrite it within the 1-256 mask.
            idText.Text = SettingPointUtility.CreateNewPointID(@"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,point_value_lsid
                                                            ,point_value
                                                            ,timezone_point_lsid
                                                            ,timezone_point
                                                            ,timezone_type
                                                            ,decimal_point
                                                            ,1001 AS low_system_id 
                                                    FROM     timezone_point_info
                                                    ORDER BY point_id").ToString();
        }
        /// <summary>
        /// 編集用フォーム情報の初期化
        /// </summary>
        private async void LoadChangeSub()
        {
            // Null here means GetInstanceLoadedPointInfo in the constructor could not load the
            // record.
            if (this.pointModel == null)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // 単位選択コンボボックスの件数を取得
            bool _unitListLoaded = await unitModel.LoadDataTablePointUnitFromDB();

            if (!_unitListLoaded)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // Runs only after the unit list has loaded, so the controls are filled last.
            this.SetControlsValuePointInfomation();

            // Read-only mode: after the notice, OK is disabled, Cancel becomes Close and every
            // input is disabled.
            if (!modifi)
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING_MODIFI);

                this.okButton.Enabled = false;                                          //登録ボタン
                this.cancelButton.Text = Constant.SETTING_CLOSE_BUTTON;              //キャンセルボタン

                //テキスト全て無効化
                this.nameText.Enabled = false;                                          //計測点名称
                this.typeCombo.Enabled = false;                                         //計測種別
                this.unitCombo.Enabled = false;                                         //計測点単位
                this.measureValuePointText.Enabled = false;                             //計測値計測点
                this.timezonePointText.Enabled = false;                                 //時間帯計測点
                this.timezoneType.Enabled = false;                                      //時間帯種別

                // The decimal combo is disabled separately, as it is not among the point inputs
                // listed above.
                this.decimalCombo.Enabled = false;

                //閉じるイベントを削除
                this.FormClosing -= SettingTimezoneDialogView_FormClosing;
            }
        }
        /// <summary>
        /// 管理ファイルデータをコントロールにセット
        /// </summary>
        private void SetControlsValuePointInfomation()
        {
            // The ID is shown as text although idText is disabled in edit mode; okButton_Click
            // parses it back.
            this.idText.Text = pointModel.Id.ToString();                                // IDテキスト
            this.nameText.Text = pointModel.Name;                                       // 名称テキスト
            this.unitCombo.Text = pointModel.Unit;                                      // 単位コンボボックス

            // PointInfo built from the stored low-system ID and point ID is kept in Tag, so OK
            // saves the same pair unless the user drops a new point.
            PointInfo measureValuePoint = PointInfo.Create(pointModel.MeasureValuePointLowSystemID, pointModel.MeasureValuePointID);
            this.measureValuePointText.Tag = measureValuePoint;                     // 計測値計測点タグ
            this.measureValuePointText.Text = measureValuePoint.ToString();            // 計測値計測点テキスト

            // Same Tag convention for the timezone point; okButton_Click reads ParentId and Id
            // back from it.
            PointInfo timezonePoint = PointInfo.Create(pointModel.TimezonePointLowSystemID, pointModel.TimezonePointID);
            this.timezonePointText.Tag = timezonePoint;                             // 時間帯計測点タグ
            this.timezonePointText.Text = timezonePoint.ToString();                    // 時間帯計測点テキスト
            this.timezoneType.Text = pointModel.TimezoneType.ToString();                // 時間帯種別テキスト

            // A missing decimal value selects index 0, the blank item, which okButton_Click turns
            // back into null.
            if (!pointModel.DecimalPoint.HasValue)
            {
                this.decimalCombo.SelectedIndex = 0;                                  // 小数点以下桁数有効桁数コンボ
            }
            else
            {
                this.decimalCombo.Text = pointModel.DecimalPoint.ToString();          // 小数点以下桁数有効桁数テキスト
            }
        }

        /// <summary>
        /// 小数点以下桁数コンボボックスにアイテムを追加
        /// </summary>
        private void AddDecimalPointComboBoxDropDownList()
        {
            // The blank first item stands for "no value"; with 0 to 16 after it the list holds 18
            // entries, so index 0 is always the blank one.
            this.decimalCombo.Properties.Items.Add("");
            for (int i = 0; i <= 16; i++)
            {
                this.decimalCombo.Properties.Items.Add(i);
            }
        }
        /// <summary>
        /// テキスト初期化
        /// </summary>
        private void InitializeText()
        {
            // Replaces designer captions with the Constant texts; several hints are built with
            // string.Format.
            this.cancelButton.Text = Constant.SETTING_CANCEL_BUTTON;
            this.idLabel.Text = Constant.SETTING_POINT_POINTID_LABEL;
            // The ID hint shows AggLimit, the same limit LoadAdditionSub checks with
            // CheckMaxRecord.
            this.idHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTID_HINT_LABEL ,SystemSettings.Instance.AggLimit);
            this.nameLabel.Text = Constant.SETTING_POINT_POINTNAME_LABEL;
            this.nameHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTNAME_HINT_LABEL, 30);

            this.typeLabel.Text = Constant.SETTING_POINT_POINTTYPE_LABEL;
            this.typeHintLabel.Text = Constant.SETTING_POINT_TIMEZONE_POINTTYPE_HINT_LABEL;
            // The type combo holds a single fixed item and is disabled in the designer, so the
            // user cannot change it.
            this.typeCombo.EditValue = Constant.POINT_TYPE_PULSE;
            this.typeCombo.Properties.Items.AddRange(new object[] {
                                                        Constant.POINT_TYPE_PULSE});
            this.unitLabel.Text = Constant.SETTING_POINT_POINTUNIT_LABEL;
            this.unitHintLabel.Text = Constant.SETTING_POINT_TIMEZONE_POINTUNIT_HINT_LABEL;
            this.measureValuePointLabel.Text = Constant.SETTING_POINT_MEASUREVALUEPOINT_LABEL;
            this.measureValuePointHintLabel.Text = Constant.SETTING_POINT_MEASUREVALUEPOINT_HINT_LABEL;
            this.timezonePointLabel.Text = Constant.SETTING_POINT_TIMEZONEPOINT_LABEL;
            this.timezonePointHintLabel.Text = Constant.SETTING_POINT_TIMEZONEPOINT_HINT_LABEL;
            this.timezonePointTypeLabel.Text = Constant.SETTING_POINT_TIMEZONETYPE_LABEL;
            // The timezone type hint is formatted with 65535, while the designer limits the box to
            // five digits.
            this.timezoneTypeHintLabel.Text = string.Format(Constant.SETTING_POINT_TIMEZONETYPE_HINT_LABEL, 65535);
            this.treeListHintLabel.Text = Constant.SETTING_TIMEZONE_TREELIST_HINT_LABEL;

            this.decimalLabel.Text = Constant.SETTING_POINT_DECIMALPOINT_LABEL;
            // 16 matches the largest entry added by AddDecimalPointComboBoxDropDownList.
            this.decimalHintLabel.Text = string.Format(Constant.SETTING_POINT_DECIMAL_HINT_LABEL , 16);

            this.treeCombo.EditValue = Constant.SETTING_TREELIST_COMBO_ITEM_ALL;
            // The item order matters: index 0 (all points) and index 1 are the indexes tested in
            // treeCombo_SelectedIndexChanged and both DragEnter handlers.
            this.treeCombo.Properties.Items.AddRange(new object[] { Constant.SETTING_TREELIST_COMBO_ITEM_ALL, Constant.SETTING_TREELIST_COMBO_ITEM_MODEL });
        }
        /// <summary>
        /// ツールチップ初期化
        /// </summary>
        private void InitializeToolTip()
        {
            // Attaches an image tooltip to each help label, built from ResourcesPath plus the
            // file-name constant.
            AppUtils.AddToolTipItem(this.measureValuePointToolTipLabel, $"{SystemSettings.Instance.ResourcesPath}{TOOLTIP_MEASURE_VALUE_POINT_IMAGE_FILENAME}");
            AppUtils.AddToolTipItem(this.timezonePointToolTipLabel, $"{SystemSettings.Instance.ResourcesPath}{TOOLTIP_TIMEZONE_POINT_IMAGE_FILENAME}");
        }

        #endregion

        #region TreeList 操作
        /// <summary>
        /// TreeListの初期化
        /// </summary>
        /// <param name="treeList">TreeListコントロール</param>
        private async void InitializePointTreeList(TreeList treeList)
        {
            // Point type values in the tree are rendered through PointTypeFormatter instead of
            // showing the raw field value.
            this.typeColumn.Format.Format = new PointTypeFormatter();
            this.typeColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.nameColumn.Caption = Constant.POINT_NAME;
            this.typeColumn.Caption = Constant.POINT_TYPE;
            this.unitColumn.Caption = Constant.POINT_UNIT;
            // Awaited here, but the caller does not await this async void method.
            await UpdatePointTreeList();
        }

        /// <summary>
        /// Fills _lowSystemTreeDataSource and then binds it to the tree; the group list loads in
        /// between so both views are ready when the binding happens.
        /// </summary>
        private async Task UpdatePointTreeList()
        {
            // On success, only rows passing IsVisiblePoint are kept; copying them into a new table
            // leaves the model's own DataSource unfiltered.
            if (await _treeListModel.LoadPointList(false, false))
            {
                var rows = _treeListModel.DataSource.AsEnumerable().Where(x => IsVisiblePoint(x)).ToArray();
                if (rows.Length > 0)
                {
                    _lowSystemTreeDataSource = rows.CopyToDataTable();
                }
                else
                {
                    // With no matching rows, a one-row table holding the no-point message is shown
                    // instead of an empty tree.
                    _lowSystemTreeDataSource = PointTreeModel.CreateDummyTable(Constant.ERRMSG_NOPOINT);
                }
            }
            else
            {
                // If loading fails, the model's DataSource is bound unfiltered, whatever it holds.
                _lowSystemTreeDataSource = _treeListModel.DataSource;
            }
            await _groupTreeModel.LoadGroupList();
            // Binds the filtered view, matching treeCombo's initial "all points" selection.
            this.pointTreeList.DataSource = _lowSystemTreeDataSource;
        }

        /// <summary>
        /// 自動＆手動計測点定義画面に行を表示させるか判定
        /// </summary>
        /// <param name="row">データ行</param>
        /// <returns>true:可視化</returns>
        private bool IsVisiblePoint(DataRow row)
        {
            // Both columns are read as non-null long, so every row must carry PARENTID and ID.
            long parentId = row.Field<long>("PARENTID");
            long pId = row.Field<long>("ID");
            // A row is kept if its parent ID or its own ID lies in 1..1000; e.g. PARENTID 0 with
            // ID 5 is kept, while PARENTID 2000 with ID 2001 is dropped.
            if (0 < parentId && parentId <= 1000)
            {
                return true;
            }

            if (0 < pId && pId <= 1000)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region ボタンクリックイベントハンドラ
        /// <summary>
        /// キャンセルボタン クリックイベントハンドラ
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel still goes through FormClosing, which asks for confirmation because the
            // result is neither OK nor Abort.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// OKボタン クリックイベントハンドラ
        /// </summary>
        private async void okButton_Click(object sender, EventArgs e)
        {
            int id;
            // An empty or non-numeric ID stops here with a warning before the model is touched.
            if (!int.TryParse(this.idText.Text, out id))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_POINT_MSG_WARNING_POINTID_NULL);
                return;
            }
            //小数点以下有効桁数が空文字なら空をセット，そうでなければIntにパースしてセット
            int? decimalPoint = (this.decimalCombo.Text.Length == 0) ? null : (int?)int.Parse(this.decimalCombo.Text);
            // Writes the basic fields first; the point pairs and timezone type are set into the
            // same model below.
            this.pointModel.SetModelPointInfo(id, this.nameText.Text, this.unitCombo.Text, decimalPoint);

            //measureValuePointText計測値計測点が空なら、サーバタイプ-2、ポイントID-2、そうでなければ
            if (measureValuePointText.Tag == null)
            {
                // An empty box stores -2 for both IDs; the model's check methods then decide
                // whether that is allowed.
                this.pointModel.MeasureValuePointLowSystemID = -2;
                this.pointModel.MeasureValuePointID = -2;
            }
            else
            {
                // Tag always holds a PointInfo, set either by a drop handler or by
                // SetControlsValuePointInfomation.
                PointInfo point = (PointInfo)measureValuePointText.Tag;
                this.pointModel.MeasureValuePointLowSystemID = point.ParentId;
                this.pointModel.MeasureValuePointID = point.Id;
            }

            if (timezonePointText.Tag == null)
            {
                this.pointModel.TimezonePointLowSystemID = -2;
                this.pointModel.TimezonePointID = -2;
            }
            else
            {
                PointInfo point = (PointInfo)timezonePointText.Tag;
                this.pointModel.TimezonePointLowSystemID = point.ParentId;
                this.pointModel.TimezonePointID = point.Id;
            }

            int timezoneType;
            // The designer allows up to five digits, so any typed value fits an int; a blank box
            // gives -2.
            if (int.TryParse(this.timezoneType.Text, out timezoneType))
            {
                this.pointModel.TimezoneType = timezoneType;
            }
            else
            {
                this.pointModel.TimezoneType = -2;
            }

            // The form is disabled while the save runs so the OK button cannot start a second
            // save.
            this.Enabled = false;
            AppUtils.ShowWaitPanel(this);

            // Only one branch runs; on success, each path sets DialogResult to OK and closes the
            // form itself.
            switch (FormStatus)
            {
                case FormStatusType.ADDITION:// 追加登録ボタンをクリック
                    await InsertPointData();
                    break;

                case FormStatusType.CHANGE: // 更新登録ボタンをクリック
                    await UpdatePointData();
                    break;
            }

            AppUtils.HideWaitPanel(this);
            this.Enabled = true;
        }
        #endregion
        #region コントロールイベントハンドラ
        /// <summary>
        /// コンボボックスの統合点イベントハンドラ
        /// </summary>
        private void treeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 rebinds the cached filtered table without reloading; any other index shows
            // the group tree.
            if (treeCombo.SelectedIndex == 0) // 全計測点選択時
            {
                this.pointTreeList.DataSource = _lowSystemTreeDataSource;
            }
            else // システム定義選択時
            {
                this.pointTreeList.DataSource = _groupTreeModel.DataSource;
            }
        }

        private void pointTreeList_DragOver(object sender, DragEventArgs e)
        {
            // Refusing every drop on the tree itself keeps nodes from being moved or copied within
            // it; nodes can only be dropped on the point boxes.
            e.Effect = DragDropEffects.None;
        }

        override protected void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 計測値計測点入力に対するドラッグアンドドロップイベントハンドラ
        /// 画面左側の統合点リストで選択された計測点データ行が有効かどうかチェックする
        /// </summary>
        private void measureValuePoint_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags that carry a TreeListNode are considered; anything else falls through to
            // None.
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                // A new TreeList is used only to turn the WinForms drag arguments into DevExpress
                // ones that expose the dragged Node.
                var args = new TreeList().GetDXDragEventArgs(e);
                PointInfo info = null;
                switch (treeCombo.SelectedIndex)
                {
                    case 0: // 全計測点選択時
                        // In the all-points view, top-level nodes (Level 0) are rejected; only
                        // their children become PointInfo.
                        if (args.Node.Level > 0)
                        {
                            info = PointTreeModel.CreatePointInfoWithNode(args.Node);
                        }
                        break;
                    case 1: // システム定義選択時
                        // In the group view a node at any level is converted through
                        // GroupTreeModel.
                        info = GroupTreeModel.CreatePointInfoWithNode(args.Node);
                        break;
                }

                // Accepted only when the parent ID lies in 1..1000 and Type is 1; Copy is what
                // lets the DragDrop handler run.
                if (info != null && 0 < info.ParentId && info.ParentId <= 1000 && info.Type == 1)
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        ///計測値計測点入力操作のドロップイベントハンドラ
        ///選択された計測点データを本画面コントロールにセット
        /// </summary>
        private void measurteValuePointText_DragDrop(object sender, DragEventArgs e)
        {
            var args = new TreeList().GetDXDragEventArgs(e);
            // Runs only after DragEnter allowed Copy; the node becomes the PointInfo kept in Tag.
            var info = PointTreeModel.CreatePointInfoWithNode(args.Node);

            measureValuePointText.Text = info.ToString();
            measureValuePointText.Tag = info;
            // Unit and decimal places follow the dropped point, since both of those controls are
            // disabled in the designer.
            this.unitCombo.Text = info.Unit;

            // A point without decimal places clears the combo to the blank entry.
            if (!info.DecimalPoint.HasValue)
            {
                this.decimalCombo.Text = string.Empty;
            }
            else
            {
                this.decimalCombo.Text = info.DecimalPoint.ToString();
            }
        }
        /// <summary>
        /// 計測値計測点入力のキーダウンイベントハンドラ
        /// 【BackSpace】入力に対して、入力データを全て削除する
        /// </summary>
        private void measureValuePointText_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace clears the whole selection, Tag included, so OK then stores -2 for this
            // point.
            if (e.KeyData == Keys.Back)
            {
                measureValuePointText.Text = string.Empty;
                measureValuePointText.Tag = null;
            }
            else // それ以外の入力
            {
                // Every other key is swallowed, so the box can only be filled by a drop.
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// 時間帯計測点入力に対するドラッグアンドドロップイベントハンドラ
        /// 画面左側の統合点リストで選択された計測点データ行が有効かどうかチェックする
        /// </summary>
        private void timezonePointText_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                // Same conversion as the measured-value handler; only the accepted Type differs.
                var args = new TreeList().GetDXDragEventArgs(e);
                PointInfo info = null;
                switch (treeCombo.SelectedIndex)
                {
                    case 0: // 全計測点選択時
                        if (args.Node.Level > 0)
                        {
                            info = PointTreeModel.CreatePointInfoWithNode(args.Node);
                        }
                        break;
                    case 1: // システム定義選択時
                        info = GroupTreeModel.CreatePointInfoWithNode(args.Node);
                        break;
                }

                // The timezone box accepts Type 2 nodes with a parent ID in 1..1000.
                if (info != null && 0 < info.ParentId && info.ParentId <= 1000 && info.Type == 2)
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        ///時間帯計測点入力操作のドロップイベントハンドラ
        ///選択された計測点データを本画面コントロールにセット
        /// </summary>
        private void timezonePointText_DragDrop(object sender, DragEventArgs e)
        {
            var args = new TreeList().GetDXDragEventArgs(e);
            var info = PointTreeModel.CreatePointInfoWithNode(args.Node);

            timezonePointText.Text = info.ToString();
            // Unlike the measured-value drop, this leaves the unit and decimal places unchanged.
            timezonePointText.Tag = info;
        }
        /// <summary>
        /// 時間帯計測点入力のキーダウンイベントハンドラ
        /// 【BackSpace】入力に対して、入力データを全て削除する
        /// </summary>
        private void timezonePointText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Back)
            {
                // Clearing Tag makes OK store -2 for the timezone point pair.
                timezonePointText.Text = string.Empty;
                timezonePointText.Tag = null;
            }
            else // それ以外の入力
            {
                // Typing is blocked, so text and Tag cannot drift apart.
                e.SuppressKeyPress = true;
            }
        }
        #endregion

        #region DB操作
        /// <summary>
        /// 追加モードDB挿入処理
        /// </summary>
        private async Task InsertPointData()
        {
            // コントロール情報を適正にチェックしない限り DB 書き込みを許さない
            string err;
            // The model checks its own fields; on failure its message is shown and the dialog
            // stays open for correction.
            if (!pointModel.CheckInsertDBTimezonePointInfomation(out err))
            {
                AppUtils.ShowMessageOK(err);
                return;
            }

            // DBへ登録を行う
            var result = await new OneShotTask().Start(nameof(SettingTimezonePointModel), pointModel.InsertDBTimezonePointInfomationTask);

            // A negative task result is treated as a write failure; the dialog stays open so the
            // user can retry.
            if (result < 0)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // ダイアログ強制終了
            DialogResult = DialogResult.OK;
            // Closing with DialogResult OK skips the confirmation in FormClosing.
            Close();
        }
        /// <summary>
        /// 編集モードDB挿入処理
        /// </summary>
        private async Task UpdatePointData()
        {
            // コントロール情報を適正にチェックしない限り DB 書き込みを許さない
            string err;
            // Same validation path as insert, using the update-specific check.
            if (!pointModel.CheckUpdateDBTimezonePointInfomation(out err))
            {
                AppUtils.ShowMessageOK(err);
                return;
            }

            // Unlike insert, an update needs explicit Yes confirmation (first button as default);
            // any other answer returns without saving.
            if (AppUtils.ShowMessageYesNo(Constant.SETTING_MSG_RECORD, System.Windows.Forms.MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // DBへの登録を行う
            var result = await new OneShotTask().Start(nameof(SettingTimezonePointModel), pointModel.UpdateDBTimezonePointInfomationTask);

            // Negative results from the update task are reported as write errors.
            if (result < 0)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // ダイアログ強制終了
            DialogResult = DialogResult.OK;
            // The OK result lets FormClosing return without the prompt.
            Close();
        }
        #endregion
        #region 独自イベント
        /// <summary>
        /// フォーム閉じる前の保存確認イベントの実装
        /// </summary>
        private void SettingTimezoneDialogView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 正常な動作の場合はそのまま終了する
            if (DialogResult == DialogResult.OK || DialogResult == DialogResult.Abort)
            {
                // OK comes from a successful save and Abort from a failed load, so neither needs
                // the prompt.
                return;
            }

            // The prompt defaults to its second button; any answer other than Yes cancels the
            // close and keeps the form open.
            if (AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL,MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// Holds designer components released by Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit nameText;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.LabelControl unitLabel;
        private DevExpress.XtraEditors.LabelControl typeLabel;
        private DevExpress.XtraEditors.TextEdit measureValuePointText;
        private DevExpress.XtraEditors.LabelControl measureValuePointLabel;
        private DevExpress.XtraEditors.TextEdit timezonePointText;
        private DevExpress.XtraEditors.LabelControl timezonePointLabel;
        /// <summary>
        /// Free-text editor for the timezone type, limited by the designer to up to five digits.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit timezoneType;
        private DevExpress.XtraEditors.LabelControl timezonePointTypeLabel;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.ComboBoxEdit typeCombo;
        private DevExpress.XtraEditors.TextEdit idText;
        private DevExpress.XtraEditors.LabelControl idLabel;
        /// <summary>
        /// Disabled in the designer; filled from the dropped measured-value point.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit unitCombo;
        private DevExpress.XtraEditors.LabelControl measureValuePointHintLabel;
        private DevExpress.XtraEditors.LabelControl timezonePointHintLabel;
        private DevExpress.XtraEditors.LabelControl decimalLabel;
        private DevExpress.XtraEditors.LabelControl timezonePointToolTipLabel;
        private DevExpress.XtraEditors.LabelControl measureValuePointToolTipLabel;
        /// <summary>
        /// The left-hand layout holding every input field and hint label.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem idLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem idLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem typeLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem typeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem unitLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem unitLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem measureValuePointLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem measureValuePointToolTipLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem measureValuePointLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem timezonePointLabelLayoutControl;
        private DevExpress.XtraLayout.LayoutControlItem timezonePointToolTipLayoutControl;
        private DevExpress.XtraLayout.LayoutControlItem timezonePointLayoutControl;
        private DevExpress.XtraLayout.LayoutControlItem timezoneTypeLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem timezoneTypeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem measureValuePointHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem timezonePointHintLayoutItem;
        private DevExpress.XtraEditors.LabelControl timezoneTypeHintLabel;
        private DevExpress.XtraEditors.LabelControl decimalHintLabel;
        private DevExpress.XtraEditors.LabelControl nameHintLabel;
        private DevExpress.XtraEditors.LabelControl idHintLabel;
        private DevExpress.XtraLayout.LayoutControlItem idHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem timezoneTypeHintLayoutItem;
        /// <summary>
        /// Drop-down whose list is built by AddDecimalPointComboBoxDropDownList; disabled and not
        /// editable as text in the designer.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit decimalCombo;
        private DevExpress.XtraLayout.LayoutControlItem decimalLayoutItem;
        private DevExpress.XtraLayout.LayoutControl treeListLayoutControl;
        /// <summary>
        /// Drag source for both point boxes; its own DragOver handler refuses drops on itself.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList pointTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn unitColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn typeColumn;
        /// <summary>
        /// Switches the tree between the filtered point table (index 0) and the group table (index
        /// 1).
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit treeCombo;
        private DevExpress.XtraLayout.LayoutControlGroup treeListLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem treeListLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem treeListComboLayoutItem;
        private DevExpress.XtraEditors.LabelControl treeListHintLabel;
        private DevExpress.XtraLayout.LayoutControlItem treeListHintLabelLayoutItem;
        private DevExpress.XtraEditors.LabelControl typeHintLabel;
        private DevExpress.XtraEditors.LabelControl unitHintLabel;
        private DevExpress.XtraLayout.LayoutControlItem unitHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem typeHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingTimezoneDialogView));
            this.nameText = new DevExpress.XtraEditors.TextEdit();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.typeHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.decimalCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.timezoneTypeHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.decimalHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.idHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.timezonePointToolTipLabel = new DevExpress.XtraEditors.LabelControl();
            this.measureValuePointToolTipLabel = new DevExpress.XtraEditors.LabelControl();
            this.timezonePointHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.measureValuePointHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.decimalLabel = new DevExpress.XtraEditors.LabelControl();
            this.timezonePointTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.timezoneType = new DevExpress.XtraEditors.TextEdit();
            this.unitCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.idLabel = new DevExpress.XtraEditors.LabelControl();
            this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.timezonePointText = new DevExpress.XtraEditors.TextEdit();
            this.timezonePointLabel = new DevExpress.XtraEditors.LabelControl();
            this.idText = new DevExpress.XtraEditors.TextEdit();
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.typeLabel = new DevExpress.XtraEditors.LabelControl();
            this.measureValuePointLabel = new DevExpress.XtraEditors.LabelControl();
            this.measureValuePointText = new DevExpress.XtraEditors.TextEdit();
            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.mainLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.idLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.idLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.typeLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.typeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.measureValuePointLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.measureValuePointToolTipLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.measureValuePointLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.timezonePointLabelLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.timezonePointToolTipLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.timezonePointLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.timezoneTypeLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.timezoneTypeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.measureValuePointHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.timezonePointHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.idHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.timezoneTypeHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.typeHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.treeListLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.treeListHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.pointTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.unitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.typeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.treeListLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.treeListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeListComboLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeListHintLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.nameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decimalCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezoneType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezonePointText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureValuePointText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureValuePointLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureValuePointToolTipLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureValuePointLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezonePointLabelLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezonePointToolTipLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezonePointLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezoneTypeLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezoneTypeLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureValuePointHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezonePointHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezoneTypeHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutControl)).BeginInit();
            this.treeListLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pointTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListComboLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListHintLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // nameText
            // 
            this.nameText.Location = new System.Drawing.Point(32, 102);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(414, 22);
            this.nameText.StyleController = this.mainLayoutControl;
            this.nameText.TabIndex = 1;
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomization = false;
            this.mainLayoutControl.Controls.Add(this.typeHintLabel);
            this.mainLayoutControl.Controls.Add(this.unitHintLabel);
            this.mainLayoutControl.Controls.Add(this.decimalCombo);
            this.mainLayoutControl.Controls.Add(this.timezoneTypeHintLabel);
            this.mainLayoutControl.Controls.Add(this.decimalHintLabel);
            this.mainLayoutControl.Controls.Add(this.nameHintLabel);
            this.mainLayoutControl.Controls.Add(this.idHintLabel);
            this.mainLayoutControl.Controls.Add(this.timezonePointToolTipLabel);
            this.mainLayoutControl.Controls.Add(this.measureValuePointToolTipLabel);
            this.mainLayoutControl.Controls.Add(this.timezonePointHintLabel);
            this.mainLayoutControl.Controls.Add(this.measureValuePointHintLabel);
            this.mainLayoutControl.Controls.Add(this.decimalLabel);
            this.mainLayoutControl.Controls.Add(this.timezonePointTypeLabel);
            this.mainLayoutControl.Controls.Add(this.timezoneType);
            this.mainLayoutControl.Controls.Add(this.unitCombo);
            this.mainLayoutControl.Controls.Add(this.idLabel);
            this.mainLayoutControl.Controls.Add(this.typeCombo);
            this.mainLayoutControl.Controls.Add(this.timezonePointText);
            this.mainLayoutControl.Controls.Add(this.timezonePointLabel);
            this.mainLayoutControl.Controls.Add(this.idText);
            this.mainLayoutControl.Controls.Add(this.nameLabel);
            this.mainLayoutControl.Controls.Add(this.nameText);
            this.mainLayoutControl.Controls.Add(this.typeLabel);
            this.mainLayoutControl.Controls.Add(this.measureValuePointLabel);
            this.mainLayoutControl.Controls.Add(this.measureValuePointText);
            this.mainLayoutControl.Controls.Add(this.unitLabel);
            this.mainLayoutControl.Location = new System.Drawing.Point(12, 12);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(820, 261, 808, 569);
            this.mainLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.mainLayoutControl.Root = this.mainLayoutGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(448, 519);
            this.mainLayoutControl.TabIndex = 13;
            this.mainLayoutControl.Text = "layoutControl2";
            // 
            // typeHintLabel
            // 
            this.typeHintLabel.Location = new System.Drawing.Point(386, 138);
            this.typeHintLabel.Name = "typeHintLabel";
            this.typeHintLabel.Size = new System.Drawing.Size(60, 15);
            this.typeHintLabel.StyleController = this.mainLayoutControl;
            this.typeHintLabel.TabIndex = 18;
            this.typeHintLabel.Text = "(パルスのみ)";
            // 
            // unitHintLabel
            // 
            this.unitHintLabel.Location = new System.Drawing.Point(299, 193);
            this.unitHintLabel.Name = "unitHintLabel";
            this.unitHintLabel.Size = new System.Drawing.Size(147, 15);
            this.unitHintLabel.StyleController = this.mainLayoutControl;
            this.unitHintLabel.TabIndex = 17;
            this.unitHintLabel.Text = "(計測値計測点より自動選択)";
            // 
            // decimalCombo
            // 
            this.decimalCombo.EditValue = "";
            this.decimalCombo.Enabled = false;
            this.decimalCombo.Location = new System.Drawing.Point(32, 267);
            this.decimalCombo.Name = "decimalCombo";
            this.decimalCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.decimalCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.decimalCombo.Size = new System.Drawing.Size(414, 22);
            this.decimalCombo.StyleController = this.mainLayoutControl;
            this.decimalCombo.TabIndex = 4;
            // 
            // timezoneTypeHintLabel
            // 
            this.timezoneTypeHintLabel.Location = new System.Drawing.Point(360, 415);
            this.timezoneTypeHintLabel.Name = "timezoneTypeHintLabel";
            this.timezoneTypeHintLabel.Size = new System.Drawing.Size(86, 15);
            this.timezoneTypeHintLabel.StyleController = this.mainLayoutControl;
            this.timezoneTypeHintLabel.TabIndex = 16;
            this.timezoneTypeHintLabel.Text = "(範囲:0-99999)";
            // 
            // decimalHintLabel
            // 
            this.decimalHintLabel.Location = new System.Drawing.Point(388, 248);
            this.decimalHintLabel.Name = "decimalHintLabel";
            this.decimalHintLabel.Size = new System.Drawing.Size(58, 15);
            this.decimalHintLabel.StyleController = this.mainLayoutControl;
            this.decimalHintLabel.TabIndex = 15;
            this.decimalHintLabel.Text = "(範囲:0-5)";
            // 
            // nameHintLabel
            // 
            this.nameHintLabel.Location = new System.Drawing.Point(381, 83);
            this.nameHintLabel.Name = "nameHintLabel";
            this.nameHintLabel.Size = new System.Drawing.Size(65, 15);
            this.nameHintLabel.StyleController = this.mainLayoutControl;
            this.nameHintLabel.TabIndex = 13;
            this.nameHintLabel.Text = "(最大0文字)";
            // 
            // idHintLabel
            // 
            this.idHintLabel.Location = new System.Drawing.Point(374, 28);
            this.idHintLabel.Name = "idHintLabel";
            this.idHintLabel.Size = new System.Drawing.Size(72, 15);
            this.idHintLabel.StyleController = this.mainLayoutControl;
            this.idHintLabel.TabIndex = 12;
            this.idHintLabel.Text = "(範囲:1-256)";
            // 
            // timezonePointToolTipLabel
            // 
            this.timezonePointToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("timezonePointToolTipLabel.ImageOptions.Image")));
            this.timezonePointToolTipLabel.Location = new System.Drawing.Point(90, 359);
            this.timezonePointToolTipLabel.Name = "timezonePointToolTipLabel";
            this.timezonePointToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.timezonePointToolTipLabel.StyleController = this.mainLayoutControl;
            this.timezonePointToolTipLabel.TabIndex = 11;
            // 
            // measureValuePointToolTipLabel
            // 
            this.measureValuePointToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("measureValuePointToolTipLabel.ImageOptions.Image")));
            this.measureValuePointToolTipLabel.Location = new System.Drawing.Point(90, 303);
            this.measureValuePointToolTipLabel.Name = "measureValuePointToolTipLabel";
            this.measureValuePointToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.measureValuePointToolTipLabel.StyleController = this.mainLayoutControl;
            this.measureValuePointToolTipLabel.TabIndex = 11;
            // 
            // timezonePointHintLabel
            // 
            this.timezonePointHintLabel.Location = new System.Drawing.Point(378, 359);
            this.timezonePointHintLabel.Name = "timezonePointHintLabel";
            this.timezonePointHintLabel.Size = new System.Drawing.Size(68, 15);
            this.timezonePointHintLabel.StyleController = this.mainLayoutControl;
            this.timezonePointHintLabel.TabIndex = 1;
            this.timezonePointHintLabel.Text = "(アナログのみ)";
            // 
            // measureValuePointHintLabel
            // 
            this.measureValuePointHintLabel.Location = new System.Drawing.Point(386, 303);
            this.measureValuePointHintLabel.Name = "measureValuePointHintLabel";
            this.measureValuePointHintLabel.Size = new System.Drawing.Size(60, 15);
            this.measureValuePointHintLabel.StyleController = this.mainLayoutControl;
            this.measureValuePointHintLabel.TabIndex = 1;
            this.measureValuePointHintLabel.Text = "(パルスのみ)";
            // 
            // decimalLabel
            // 
            this.decimalLabel.Location = new System.Drawing.Point(2, 248);
            this.decimalLabel.Name = "decimalLabel";
            this.decimalLabel.Size = new System.Drawing.Size(96, 15);
            this.decimalLabel.StyleController = this.mainLayoutControl;
            this.decimalLabel.TabIndex = 1;
            this.decimalLabel.Text = "小数点以下桁数：";
            // 
            // timezonePointTypeLabel
            // 
            this.timezonePointTypeLabel.Location = new System.Drawing.Point(2, 415);
            this.timezonePointTypeLabel.Name = "timezonePointTypeLabel";
            this.timezonePointTypeLabel.Size = new System.Drawing.Size(72, 15);
            this.timezonePointTypeLabel.StyleController = this.mainLayoutControl;
            this.timezonePointTypeLabel.TabIndex = 1;
            this.timezonePointTypeLabel.Text = "時間帯種別：";
            // 
            // timezoneType
            // 
            this.timezoneType.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.timezoneType.Location = new System.Drawing.Point(32, 434);
            this.timezoneType.Name = "timezoneType";
            this.timezoneType.Properties.Mask.EditMask = "[0-9]+";
            this.timezoneType.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timezoneType.Properties.MaxLength = 5;
            this.timezoneType.Size = new System.Drawing.Size(414, 22);
            this.timezoneType.StyleController = this.mainLayoutControl;
            this.timezoneType.TabIndex = 7;
            // 
            // unitCombo
            // 
            this.unitCombo.Enabled = false;
            this.unitCombo.Location = new System.Drawing.Point(32, 212);
            this.unitCombo.Name = "unitCombo";
            this.unitCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unitCombo.Size = new System.Drawing.Size(414, 22);
            this.unitCombo.StyleController = this.mainLayoutControl;
            this.unitCombo.TabIndex = 3;
            // 
            // idLabel
            // 
            this.idLabel.Location = new System.Drawing.Point(2, 28);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(72, 15);
            this.idLabel.StyleController = this.mainLayoutControl;
            this.idLabel.TabIndex = 1;
            this.idLabel.Text = "計測点ＩＤ：";
            // 
            // typeCombo
            // 
            this.typeCombo.EditValue = "パルス";
            this.typeCombo.Enabled = false;
            this.typeCombo.Location = new System.Drawing.Point(32, 157);
            this.typeCombo.Name = "typeCombo";
            this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typeCombo.Properties.Items.AddRange(new object[] {
            "パルス"});
            this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.typeCombo.Size = new System.Drawing.Size(414, 22);
            this.typeCombo.StyleController = this.mainLayoutControl;
            this.typeCombo.TabIndex = 2;
            // 
            // timezonePointText
            // 
            this.timezonePointText.AllowDrop = true;
            this.timezonePointText.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.timezonePointText.Location = new System.Drawing.Point(32, 379);
            this.timezonePointText.Name = "timezonePointText";
            this.timezonePointText.Properties.DragDrop += new System.Windows.Forms.DragEventHandler(this.timezonePointText_DragDrop);
            this.timezonePointText.Properties.DragEnter += new System.Windows.Forms.DragEventHandler(this.timezonePointText_DragEnter);
            this.timezonePointText.Size = new System.Drawing.Size(414, 22);
            this.timezonePointText.StyleController = this.mainLayoutControl;
            this.timezonePointText.TabIndex = 6;
            this.timezonePointText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.timezonePointText_KeyDown);
            // 
            // timezonePointLabel
            // 
            this.timezonePointLabel.Location = new System.Drawing.Point(2, 359);
            this.timezonePointLabel.Name = "timezonePointLabel";
            this.timezonePointLabel.Size = new System.Drawing.Size(84, 15);
            this.timezonePointLabel.StyleController = this.mainLayoutControl;
            this.timezonePointLabel.TabIndex = 1;
            this.timezonePointLabel.Text = "時間帯計測点：";
            // 
            // idText
            // 
            this.idText.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.idText.Location = new System.Drawing.Point(32, 47);
            this.idText.Name = "idText";
            this.idText.Properties.Mask.EditMask = "[0-9]+";
            this.idText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.idText.Properties.MaxLength = 5;
            this.idText.Size = new System.Drawing.Size(414, 22);
            this.idText.StyleController = this.mainLayoutControl;
            this.idText.TabIndex = 0;
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(2, 83);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(72, 15);
            this.nameLabel.StyleController = this.mainLayoutControl;
            this.nameLabel.TabIndex = 1;
            this.nameLabel.Text = "計測点名称：";
            // 
            // typeLabel
            // 
            this.typeLabel.Location = new System.Drawing.Point(2, 138);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(60, 15);
            this.typeLabel.StyleController = this.mainLayoutControl;
            this.typeLabel.TabIndex = 1;
            this.typeLabel.Text = "計測種別：";
            // 
            // measureValuePointLabel
            // 
            this.measureValuePointLabel.Location = new System.Drawing.Point(2, 303);
            this.measureValuePointLabel.Name = "measureValuePointLabel";
            this.measureValuePointLabel.Size = new System.Drawing.Size(84, 15);
            this.measureValuePointLabel.StyleController = this.mainLayoutControl;
            this.measureValuePointLabel.TabIndex = 1;
            this.measureValuePointLabel.Text = "計測値計測点：";
            // 
            // measureValuePointText
            // 
            this.measureValuePointText.AllowDrop = true;
            this.measureValuePointText.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.measureValuePointText.Location = new System.Drawing.Point(32, 323);
            this.measureValuePointText.Name = "measureValuePointText";
            this.measureValuePointText.Properties.DragDrop += new System.Windows.Forms.DragEventHandler(this.measurteValuePointText_DragDrop);
            this.measureValuePointText.Properties.DragEnter += new System.Windows.Forms.DragEventHandler(this.measureValuePoint_DragEnter);
            this.measureValuePointText.Size = new System.Drawing.Size(414, 22);
            this.measureValuePointText.StyleController = this.mainLayoutControl;
            this.measureValuePointText.TabIndex = 5;
            this.measureValuePointText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.measureValuePointText_KeyDown);
            // 
            // unitLabel
            // 
            this.unitLabel.Location = new System.Drawing.Point(2, 193);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(72, 15);
            this.unitLabel.StyleController = this.mainLayoutControl;
            this.unitLabel.TabIndex = 1;
            this.unitLabel.Text = "計測点単位：";
            // 
            // mainLayoutGroup
            // 
            this.mainLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.mainLayoutGroup.GroupBordersVisible = false;
            this.mainLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.idLabelLayoutItem,
            this.idLayoutItem,
            this.nameLabelLayoutItem,
            this.nameLayoutItem,
            this.typeLabelLayoutItem,
            this.typeLayoutItem,
            this.unitLabelLayoutItem,
            this.unitLayoutItem,
            this.measureValuePointLabelLayoutItem,
            this.measureValuePointToolTipLayoutItem,
            this.measureValuePointLayoutItem,
            this.timezonePointLabelLayoutControl,
            this.timezonePointToolTipLayoutControl,
            this.timezonePointLayoutControl,
            this.timezoneTypeLabelLayoutItem,
            this.timezoneTypeLayoutItem,
            this.measureValuePointHintLayoutItem,
            this.timezonePointHintLayoutItem,
            this.idHintLayoutItem,
            this.nameHintLayoutItem,
            this.timezoneTypeHintLayoutItem,
            this.unitHintLayoutItem,
            this.typeHintLayoutItem,
            this.decimalLayoutItem,
            this.decimalLabelLayoutItem,
            this.decimalHintLayoutItem,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.mainLayoutGroup.Name = "Root";
            this.mainLayoutGroup.Size = new System.Drawing.Size(448, 519);
            this.mainLayoutGroup.TextVisible = false;
            // 
            // idLabelLayoutItem
            // 
            this.idLabelLayoutItem.Control = this.idLabel;
            this.idLabelLayoutItem.Location = new System.Drawing.Point(0, 26);
            this.idLabelLayoutItem.Name = "idLabelLayoutItem";
            this.idLabelLayoutItem.Size = new System.Drawing.Size(76, 19);
            this.idLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.idLabelLayoutItem.TextVisible = false;
            // 
            // idLayoutItem
            // 
            this.idLayoutItem.Control = this.idText;
            this.idLayoutItem.Location = new System.Drawing.Point(0, 45);
            this.idLayoutItem.Name = "idLayoutItem";
            this.idLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.idLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.idLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.idLayoutItem.TextVisible = false;
            // 
            // nameLabelLayoutItem
            // 
            this.nameLabelLayoutItem.Control = this.nameLabel;
            this.nameLabelLayoutItem.Location = new System.Drawing.Point(0, 81);
            this.nameLabelLayoutItem.Name = "nameLabelLayoutItem";
            this.nameLabelLayoutItem.Size = new System.Drawing.Size(76, 19);
            this.nameLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.nameLabelLayoutItem.TextVisible = false;
            // 
            // nameLayoutItem
            // 
            this.nameLayoutItem.Control = this.nameText;
            this.nameLayoutItem.Location = new System.Drawing.Point(0, 100);
            this.nameLayoutItem.Name = "nameLayoutItem";
            this.nameLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.nameLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.nameLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.nameLayoutItem.TextVisible = false;
            // 
            // typeLabelLayoutItem
            // 
            this.typeLabelLayoutItem.Control = this.typeLabel;
            this.typeLabelLayoutItem.Location = new System.Drawing.Point(0, 136);
            this.typeLabelLayoutItem.Name = "typeLabelLayoutItem";
            this.typeLabelLayoutItem.Size = new System.Drawing.Size(64, 19);
            this.typeLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.typeLabelLayoutItem.TextVisible = false;
            // 
            // typeLayoutItem
            // 
            this.typeLayoutItem.Control = this.typeCombo;
            this.typeLayoutItem.Location = new System.Drawing.Point(0, 155);
            this.typeLayoutItem.Name = "typeLayoutItem";
            this.typeLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.typeLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.typeLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.typeLayoutItem.TextVisible = false;
            // 
            // unitLabelLayoutItem
            // 
            this.unitLabelLayoutItem.Control = this.unitLabel;
            this.unitLabelLayoutItem.Location = new System.Drawing.Point(0, 191);
            this.unitLabelLayoutItem.Name = "unitLabelLayoutItem";
            this.unitLabelLayoutItem.Size = new System.Drawing.Size(76, 19);
            this.unitLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.unitLabelLayoutItem.TextVisible = false;
            // 
            // unitLayoutItem
            // 
            this.unitLayoutItem.Control = this.unitCombo;
            this.unitLayoutItem.Location = new System.Drawing.Point(0, 210);
            this.unitLayoutItem.Name = "unitLayoutItem";
            this.unitLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.unitLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.unitLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.unitLayoutItem.TextVisible = false;
            // 
            // measureValuePointLabelLayoutItem
            // 
            this.measureValuePointLabelLayoutItem.Control = this.measureValuePointLabel;
            this.measureValuePointLabelLayoutItem.Location = new System.Drawing.Point(0, 301);
            this.measureValuePointLabelLayoutItem.Name = "measureValuePointLabelLayoutItem";
            this.measureValuePointLabelLayoutItem.Size = new System.Drawing.Size(88, 20);
            this.measureValuePointLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.measureValuePointLabelLayoutItem.TextVisible = false;
            // 
            // measureValuePointToolTipLayoutItem
            // 
            this.measureValuePointToolTipLayoutItem.Control = this.measureValuePointToolTipLabel;
            this.measureValuePointToolTipLayoutItem.Location = new System.Drawing.Point(88, 301);
            this.measureValuePointToolTipLayoutItem.Name = "measureValuePointToolTipLayoutItem";
            this.measureValuePointToolTipLayoutItem.Size = new System.Drawing.Size(20, 20);
            this.measureValuePointToolTipLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.measureValuePointToolTipLayoutItem.TextVisible = false;
            // 
            // measureValuePointLayoutItem
            // 
            this.measureValuePointLayoutItem.Control = this.measureValuePointText;
            this.measureValuePointLayoutItem.Location = new System.Drawing.Point(0, 321);
            this.measureValuePointLayoutItem.Name = "measureValuePointLayoutItem";
            this.measureValuePointLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.measureValuePointLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.measureValuePointLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.measureValuePointLayoutItem.TextVisible = false;
            // 
            // timezonePointLabelLayoutControl
            // 
            this.timezonePointLabelLayoutControl.Control = this.timezonePointLabel;
            this.timezonePointLabelLayoutControl.Location = new System.Drawing.Point(0, 357);
            this.timezonePointLabelLayoutControl.Name = "timezonePointLabelLayoutControl";
            this.timezonePointLabelLayoutControl.Size = new System.Drawing.Size(88, 20);
            this.timezonePointLabelLayoutControl.TextSize = new System.Drawing.Size(0, 0);
            this.timezonePointLabelLayoutControl.TextVisible = false;
            // 
            // timezonePointToolTipLayoutControl
            // 
            this.timezonePointToolTipLayoutControl.Control = this.timezonePointToolTipLabel;
            this.timezonePointToolTipLayoutControl.Location = new System.Drawing.Point(88, 357);
            this.timezonePointToolTipLayoutControl.Name = "timezonePointToolTipLayoutControl";
            this.timezonePointToolTipLayoutControl.Size = new System.Drawing.Size(20, 20);
            this.timezonePointToolTipLayoutControl.TextSize = new System.Drawing.Size(0, 0);
            this.timezonePointToolTipLayoutControl.TextVisible = false;
            // 
            // timezonePointLayoutControl
            // 
            this.timezonePointLayoutControl.Control = this.timezonePointText;
            this.timezonePointLayoutControl.Location = new System.Drawing.Point(0, 377);
            this.timezonePointLayoutControl.Name = "timezonePointLayoutControl";
            this.timezonePointLayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.timezonePointLayoutControl.Size = new System.Drawing.Size(448, 36);
            this.timezonePointLayoutControl.TextSize = new System.Drawing.Size(0, 0);
            this.timezonePointLayoutControl.TextVisible = false;
            // 
            // timezoneTypeLabelLayoutItem
            // 
            this.timezoneTypeLabelLayoutItem.Control = this.timezonePointTypeLabel;
            this.timezoneTypeLabelLayoutItem.Location = new System.Drawing.Point(0, 413);
            this.timezoneTypeLabelLayoutItem.Name = "timezoneTypeLabelLayoutItem";
            this.timezoneTypeLabelLayoutItem.Size = new System.Drawing.Size(76, 19);
            this.timezoneTypeLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.timezoneTypeLabelLayoutItem.TextVisible = false;
            // 
            // timezoneTypeLayoutItem
            // 
            this.timezoneTypeLayoutItem.Control = this.timezoneType;
            this.timezoneTypeLayoutItem.Location = new System.Drawing.Point(0, 432);
            this.timezoneTypeLayoutItem.Name = "timezoneTypeLayoutItem";
            this.timezoneTypeLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.timezoneTypeLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.timezoneTypeLayoutItem.Text = "timezonePointLayoutItem";
            this.timezoneTypeLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.timezoneTypeLayoutItem.TextVisible = false;
            // 
            // measureValuePointHintLayoutItem
            // 
            this.measureValuePointHintLayoutItem.Control = this.measureValuePointHintLabel;
            this.measureValuePointHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.measureValuePointHintLayoutItem.Location = new System.Drawing.Point(108, 301);
            this.measureValuePointHintLayoutItem.Name = "measureValuePointHintLayoutItem";
            this.measureValuePointHintLayoutItem.Size = new System.Drawing.Size(340, 20);
            this.measureValuePointHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.measureValuePointHintLayoutItem.TextVisible = false;
            // 
            // timezonePointHintLayoutItem
            // 
            this.timezonePointHintLayoutItem.Control = this.timezonePointHintLabel;
            this.timezonePointHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.timezonePointHintLayoutItem.Location = new System.Drawing.Point(108, 357);
            this.timezonePointHintLayoutItem.Name = "timezonePointHintLayoutItem";
            this.timezonePointHintLayoutItem.Size = new System.Drawing.Size(340, 20);
            this.timezonePointHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.timezonePointHintLayoutItem.TextVisible = false;
            // 
            // idHintLayoutItem
            // 
            this.idHintLayoutItem.Control = this.idHintLabel;
            this.idHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.idHintLayoutItem.Location = new System.Drawing.Point(76, 26);
            this.idHintLayoutItem.Name = "idHintLayoutItem";
            this.idHintLayoutItem.Size = new System.Drawing.Size(372, 19);
            this.idHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.idHintLayoutItem.TextVisible = false;
            // 
            // nameHintLayoutItem
            // 
            this.nameHintLayoutItem.Control = this.nameHintLabel;
            this.nameHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.nameHintLayoutItem.Location = new System.Drawing.Point(76, 81);
            this.nameHintLayoutItem.Name = "nameHintLayoutItem";
            this.nameHintLayoutItem.Size = new System.Drawing.Size(372, 19);
            this.nameHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.nameHintLayoutItem.TextVisible = false;
            // 
            // timezoneTypeHintLayoutItem
            // 
            this.timezoneTypeHintLayoutItem.Control = this.timezoneTypeHintLabel;
            this.timezoneTypeHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.timezoneTypeHintLayoutItem.Location = new System.Drawing.Point(76, 413);
            this.timezoneTypeHintLayoutItem.Name = "timezoneTypeHintLayoutItem";
            this.timezoneTypeHintLayoutItem.Size = new System.Drawing.Size(372, 19);
            this.timezoneTypeHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.timezoneTypeHintLayoutItem.TextVisible = false;
            // 
            // unitHintLayoutItem
            // 
            this.unitHintLayoutItem.Control = this.unitHintLabel;
            this.unitHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.unitHintLayoutItem.Location = new System.Drawing.Point(76, 191);
            this.unitHintLayoutItem.Name = "unitHintLayoutItem";
            this.unitHintLayoutItem.Size = new System.Drawing.Size(372, 19);
            this.unitHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.unitHintLayoutItem.TextVisible = false;
            // 
            // typeHintLayoutItem
            // 
            this.typeHintLayoutItem.Control = this.typeHintLabel;
            this.typeHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.typeHintLayoutItem.Location = new System.Drawing.Point(64, 136);
            this.typeHintLayoutItem.Name = "typeHintLayoutItem";
            this.typeHintLayoutItem.Size = new System.Drawing.Size(384, 19);
            this.typeHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.typeHintLayoutItem.TextVisible = false;
            // 
            // decimalLayoutItem
            // 
            this.decimalLayoutItem.Control = this.decimalCombo;
            this.decimalLayoutItem.Location = new System.Drawing.Point(0, 265);
            this.decimalLayoutItem.Name = "decimalLayoutItem";
            this.decimalLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.decimalLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.decimalLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.decimalLayoutItem.TextVisible = false;
            // 
            // decimalLabelLayoutItem
            // 
            this.decimalLabelLayoutItem.Control = this.decimalLabel;
            this.decimalLabelLayoutItem.Location = new System.Drawing.Point(0, 246);
            this.decimalLabelLayoutItem.Name = "decimalLabelLayoutItem";
            this.decimalLabelLayoutItem.Size = new System.Drawing.Size(100, 19);
            this.decimalLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.decimalLabelLayoutItem.TextVisible = false;
            // 
            // decimalHintLayoutItem
            // 
            this.decimalHintLayoutItem.Control = this.decimalHintLabel;
            this.decimalHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.decimalHintLayoutItem.Location = new System.Drawing.Point(100, 246);
            this.decimalHintLayoutItem.Name = "decimalHintLayoutItem";
            this.decimalHintLayoutItem.Size = new System.Drawing.Size(348, 19);
            this.decimalHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.decimalHintLayoutItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 468);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(448, 51);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(448, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(642, 545);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(136, 22);
            this.okButton.StyleController = this.layoutControl1;
            this.okButton.TabIndex = 9;
            this.okButton.Text = "登録";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.treeListLayoutControl);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.mainLayoutControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1000, 339, 650, 400);
            this.layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(950, 579);
            this.layoutControl1.TabIndex = 15;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(792, 545);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(136, 22);
            this.cancelButton.StyleController = this.layoutControl1;
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // treeListLayoutControl
            // 
            this.treeListLayoutControl.AllowCustomization = false;
            this.treeListLayoutControl.Controls.Add(this.treeListHintLabel);
            this.treeListLayoutControl.Controls.Add(this.pointTreeList);
            this.treeListLayoutControl.Controls.Add(this.treeCombo);
            this.treeListLayoutControl.Location = new System.Drawing.Point(464, 12);
            this.treeListLayoutControl.Name = "treeListLayoutControl";
            this.treeListLayoutControl.Root = this.treeListLayoutGroup;
            this.treeListLayoutControl.Size = new System.Drawing.Size(474, 519);
            this.treeListLayoutControl.TabIndex = 14;
            this.treeListLayoutControl.Text = "layoutControl1";
            // 
            // treeListHintLabel
            // 
            this.treeListHintLabel.Appearance.Options.UseTextOptions = true;
            this.treeListHintLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.treeListHintLabel.Location = new System.Drawing.Point(2, 2);
            this.treeListHintLabel.Name = "treeListHintLabel";
            this.treeListHintLabel.Size = new System.Drawing.Size(470, 15);
            this.treeListHintLabel.StyleController = this.treeListLayoutControl;
            this.treeListHintLabel.TabIndex = 11;
            this.treeListHintLabel.Text = "左側の『計測値計測点』と『時間帯計測点』にドラッグ＆ドロップすると、計測点を登録できます。";
            // 
            // pointTreeList
            // 
            this.pointTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn,
            this.unitColumn,
            this.typeColumn});
            this.pointTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.pointTreeList.Location = new System.Drawing.Point(2, 47);
            this.pointTreeList.Name = "pointTreeList";
            this.pointTreeList.OptionsBehavior.Editable = false;
            this.pointTreeList.OptionsCustomization.AllowBandMoving = false;
            this.pointTreeList.OptionsCustomization.AllowBandResizing = false;
            this.pointTreeList.OptionsCustomization.AllowColumnMoving = false;
            this.pointTreeList.OptionsDragAndDrop.AcceptOuterNodes = true;
            this.pointTreeList.OptionsDragAndDrop.CanCloneNodesOnDrop = true;
            this.pointTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.pointTreeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Advanced;
            this.pointTreeList.OptionsDragAndDrop.ExpandNodeOnDrag = false;
            this.pointTreeList.OptionsDragAndDrop.InsertNodesInSelectionOrder = false;
            this.pointTreeList.OptionsFilter.AllowFilterEditor = false;
            this.pointTreeList.OptionsFind.AllowFindPanel = false;
            this.pointTreeList.OptionsMenu.EnableColumnMenu = false;
            this.pointTreeList.OptionsMenu.EnableFooterMenu = false;
            this.pointTreeList.OptionsMenu.ShowAutoFilterRowItem = false;
            this.pointTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.pointTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.pointTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.pointTreeList.OptionsView.ShowHorzLines = false;
            this.pointTreeList.OptionsView.ShowIndicator = false;
            this.pointTreeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.pointTreeList.OptionsView.ShowVertLines = false;
            this.pointTreeList.Size = new System.Drawing.Size(470, 470);
            this.pointTreeList.TabIndex = 11;
            this.pointTreeList.TabStop = false;
            this.pointTreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.pointTreeList_DragOver);
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "名称";
            this.nameColumn.FieldName = "DISPNAME";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 0;
            this.nameColumn.Width = 241;
            // 
            // unitColumn
            // 
            this.unitColumn.Caption = "計測点単位";
            this.unitColumn.FieldName = "point_unit";
            this.unitColumn.Name = "unitColumn";
            this.unitColumn.Visible = true;
            this.unitColumn.VisibleIndex = 2;
            this.unitColumn.Width = 68;
            // 
            // typeColumn
            // 
            this.typeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.typeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.typeColumn.Caption = "計測種別";
            this.typeColumn.FieldName = "point_type";
            this.typeColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.Visible = true;
            this.typeColumn.VisibleIndex = 1;
            this.typeColumn.Width = 77;
            // 
            // treeCombo
            // 
            this.treeCombo.EditValue = "全計測点";
            this.treeCombo.Location = new System.Drawing.Point(2, 21);
            this.treeCombo.Name = "treeCombo";
            this.treeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.treeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.treeCombo.Size = new System.Drawing.Size(470, 22);
            this.treeCombo.StyleController = this.treeListLayoutControl;
            this.treeCombo.TabIndex = 8;
            this.treeCombo.SelectedIndexChanged += new System.EventHandler(this.treeCombo_SelectedIndexChanged);
            // 
            // treeListLayoutGroup
            // 
            this.treeListLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.treeListLayoutGroup.GroupBordersVisible = false;
            this.treeListLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.treeListLayoutItem,
            this.treeListComboLayoutItem,
            this.treeListHintLabelLayoutItem});
            this.treeListLayoutGroup.Name = "treeListLayoutGroup";
            this.treeListLayoutGroup.Size = new System.Drawing.Size(474, 519);
            this.treeListLayoutGroup.TextVisible = false;
            // 
            // treeListLayoutItem
            // 
            this.treeListLayoutItem.Control = this.pointTreeList;
            this.treeListLayoutItem.Location = new System.Drawing.Point(0, 45);
            this.treeListLayoutItem.Name = "treeListLayoutItem";
            this.treeListLayoutItem.Size = new System.Drawing.Size(474, 474);
            this.treeListLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.treeListLayoutItem.TextVisible = false;
            // 
            // treeListComboLayoutItem
            // 
            this.treeListComboLayoutItem.Control = this.treeCombo;
            this.treeListComboLayoutItem.Location = new System.Drawing.Point(0, 19);
            this.treeListComboLayoutItem.Name = "treeListComboLayoutItem";
            this.treeListComboLayoutItem.Size = new System.Drawing.Size(474, 26);
            this.treeListComboLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.treeListComboLayoutItem.TextVisible = false;
            // 
            // treeListHintLabelLayoutItem
            // 
            this.treeListHintLabelLayoutItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.treeListHintLabelLayoutItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListHintLabelLayoutItem.Control = this.treeListHintLabel;
            this.treeListHintLabelLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.treeListHintLabelLayoutItem.Name = "treeListHintLabelLayoutItem";
            this.treeListHintLabelLayoutItem.OptionsPrint.AppearanceItemCaption.Options.UseTextOptions = true;
            this.treeListHintLabelLayoutItem.OptionsPrint.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListHintLabelLayoutItem.Size = new System.Drawing.Size(474, 19);
            this.treeListHintLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.treeListHintLabelLayoutItem.TextVisible = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(950, 579);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.mainLayoutControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(452, 523);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.treeListLayoutControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(452, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(478, 523);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.emptySpaceItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 523);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(930, 36);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 10);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(630, 26);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.okButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(630, 10);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(140, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(140, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(140, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cancelButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(780, 10);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(140, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(140, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(140, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(770, 10);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(920, 10);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(930, 10);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SettingTimezoneDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 579);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(952, 611);
            this.Name = "SettingTimezoneDialogView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "品種時間帯計測点の登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingTimezoneDialogView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.decimalCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezoneType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezonePointText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureValuePointText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureValuePointLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureValuePointToolTipLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureValuePointLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezonePointLabelLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezonePointToolTipLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezonePointLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezoneTypeLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezoneTypeLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureValuePointHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezonePointHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timezoneTypeHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutControl)).EndInit();
            this.treeListLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListComboLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListHintLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

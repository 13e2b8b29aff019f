/*
 * Provides a modal dialog for adding or editing one record in spcons_point_info: an ID, a name, a
 * unit, a decimal-digit count, and two linked points (energy and production). The linked points
 * can only be set by dragging nodes from the tree on the right. The constructor you call fixes the
 * mode and the Load handler. Each Load handler posts a follow-up step that either assigns a new ID
 * or fills the controls from the loaded model. The register button copies the controls into
 * _pointModel, then runs the insert path or the update path. Closing asks for confirmation unless
 * DialogResult is OK or Abort.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EdgeApp.Common;
using EdgeApp.Models;
using DevExpress.XtraTreeList;
using System.Threading.Tasks;
using System.Data;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;

namespace EdgeApp.ServerSetting
{
    public partial class SettingSpconsDialogView : XtraForm
    {
        #region プロパティ
        /// <summary>
        /// フォームの表示モード
        /// </summary>
        public FormStatusType FormStatus { get; set; }

        /// <summary>
        /// データ修正可否(修正：true)
        /// </summary>
        public Boolean Modifi { get; set; } = true;
        #endregion

        #region 列挙定義
        /// <summary>
        /// ダイアログの表示モードを設定する値
        /// </summary>
        public enum FormStatusType
        {
            /// <summary>
            /// 追加
            /// </summary>
            ADDITION,
            /// <summary>
            /// 変更
            /// </summary>
            CHANGE
        }
        #endregion

        #region 変数		
        /// <summary>
        /// ファイル名：エネルギー量計測点のツールチップ用画像
        /// </summary>
        private const string TOOLTIP_ENERGY_POINT_IMAGE_FILENAME = @"\Setting_Spcons_Energy.png";
        /// <summary>
        /// ファイル名：生産数計測点のツールチップ用画像
        /// </summary>
        private const string TOOLTIP_PRODUCT_POINT_IMAGE_FILENAME = @"\Setting_Spcons_Product.png";

        /// <summary>
        /// データモデル
        /// </summary>
        private SettingSpconsPointModel _pointModel;
        /// <summary>
        /// 計測点データモデル
        /// </summary>
        private PointTreeModel _treeListModel;
        /// <summary>
        /// グループ計測点データモデル
        /// </summary>
        private GroupTreeModel _groupTreeModel;
        /// <summary>
        /// treelistで表示する低位系統データ
        /// </summary>
        private DataTable _lowSystemTreeDataSource;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ(追加用)
        /// </summary>
        public SettingSpconsDialogView()
        {
            InitializeComponent();
            // The add-mode constructor. FormStatus decides whether the register button calls
            // InsertPointData or UpdatePointData.
            FormStatus = FormStatusType.ADDITION;

            // An empty context menu is assigned, so the two point boxes offer no edit commands.
            // Together with the KeyDown handlers, this leaves drag-and-drop as the only way to
            // fill them.
            energyPointText.ContextMenu = new ContextMenu();
            productionPointText.ContextMenu = new ContextMenu();

            this.Load += new EventHandler(SettingSpconsDialogView_AdditionLoad);

            // データモデル初期化
            _treeListModel = new PointTreeModel();
            // Both tree models must exist before InitializePointTreeList runs, because its async
            // refresh reads both of them.
            _groupTreeModel = new GroupTreeModel();
            // ツリーリストの初期化
            InitializePointTreeList(this.pointTreeList);

            // 原単位計測点データの取得
            _pointModel = new SettingSpconsPointModel();

            // 部品にテキストを設定
            InitializeText();
            // ツールチップ初期化
            InitializeToolTip();

        }

        /// <summary>
        /// コンストラクタ(変更用)
        /// </summary>
        /// <param name="editPointId">変更対象計測点ID</param>
        public SettingSpconsDialogView(int editPointId)
        {
            InitializeComponent();
            // The change-mode constructor. The record is loaded synchronously here and may come
            // back null; LoadChangeSub checks for that.
            FormStatus = FormStatusType.CHANGE;

            this.energyPointText.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.productionPointText.ContextMenu = new System.Windows.Forms.ContextMenu();

            // The Load handler is chosen per mode, so the Load handlers never test FormStatus
            // themselves.
            this.Load += new EventHandler(SettingSpconsDialogView_ChangeLoad);
            
            // データモデル初期化
            _treeListModel = new PointTreeModel();
            // InitializePointTreeList is async void. It runs up to its first await and then
            // returns, so the tree may still be loading after the constructor finishes.
            _groupTreeModel = new GroupTreeModel();
            // ツリーリストの初期化
            InitializePointTreeList(this.pointTreeList);

            // 原単位計測点データの取得
            _pointModel = SettingSpconsPointModel.GetInstanceLoadedPointInfo(editPointId);

            // 部品にテキストを設定
            InitializeText();
            // ツールチップ初期化
            InitializeToolTip();
                       
        }
        #endregion

        /// <summary>
        /// フォーム読込時の初期化処理(追加用)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingSpconsDialogView_AdditionLoad(object sender, EventArgs e)
        {
            // Add-mode Load: sets the captions, makes the ID editable and restricts its input.
            this.Text = Constant.SETTING_SPCONS_TITLE_ADDITION;
            this.okButton.Text = Constant.SETTING_OK_BUTTON_ADDITION;

            this.idText.Enabled = true;
            // The "" item has to be added here as the first combo item.
            // SetControlsValuePointInfomation selects index 0 to represent "no value".
            AddDecimalPointComboBoxDropDownList();

            this.idText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The mask accepts only whole numbers from 1 to 256 with no leading zero, so "0" and
            // "257" cannot be typed. The designer also caps the ID at 5 characters.
            this.idText.Properties.Mask.EditMask = "([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-6])";
            // These limits (30 and 20) match the numbers formatted into the name and unit hint
            // labels in InitializeText. Change both places together.
            this.nameText.Properties.MaxLength = 30;
            this.unitText.Properties.MaxLength = 20;

            // BeginInvoke queues LoadAdditionSub to run after this Load handler returns, on the UI
            // thread. It can then show messages and close the dialog once the form exists.
            BeginInvoke(new MethodInvoker(this.LoadAdditionSub));

        }

        /// <summary>
        /// フォーム読込時の初期化処理(変更用)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingSpconsDialogView_ChangeLoad(object sender, EventArgs e)
        {
            // Change-mode Load: the ID is shown but disabled, because the ID identifies the record
            // being edited.
            this.Text = Constant.SETTING_SPCONS_TITLE_CHANGE;
            this.okButton.Text = Constant.SETTING_OK_BUTTON_CHANGE;

            this.idText.Enabled = false;
            AddDecimalPointComboBoxDropDownList();

            this.nameText.Properties.MaxLength = 30;
            this.unitText.Properties.MaxLength = 20;

            // Posted for the same reason as in add mode. LoadChangeSub also reads Modifi, so a
            // caller that sets Modifi after construction but before showing the dialog still gets
            // the effect.
            BeginInvoke(new MethodInvoker(this.LoadChangeSub));
        }

        /// <summary>
        /// フォーム読込時の初期化処理(追加用)
        /// </summary>
        private void LoadAdditionSub()
        {
            // 計測点情報の最大レコード数をチェック

            string queryselect =             
                @"SELECT point_id
                        ,point_name
                        ,point_unit
                        ,energy_point_lsid
                        ,energy_point
                        ,production_point_lsid
                        ,production_point
                        ,decimal_point
                        ,1003 AS low_system_id 
                  FROM     spcons_point_info
                  ORDER BY point_id";

            // CheckMaxRecord gives three outcomes: 1 means the table is already at
            // SystemSettings.Instance.UnitLimit, -1 means the read failed, and any other value
            // allows an add.
            int checkMaxRecord = SettingPointUtility.CheckMaxRecord(queryselect, SystemSettings.Instance.UnitLimit);

            if (checkMaxRecord == 1)
            {
                //MAXレコードオーバー時
                AppUtils.ShowMessageOK(string.Format(Constant.SETTING_POINT_MSG_WARNING_SPCONS_MAX_ROCORDS, SystemSettings.Instance.UnitLimit));
                // Abort lets the FormClosing handler close the dialog without its confirmation
                // prompt.
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
            else if (checkMaxRecord == -1)
            {
                //取得失敗時
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                this.DialogResult = DialogResult.Abort;
                // A read failure also closes with Abort, so the caller can tell it apart from
                // Cancel and OK.
                this.Close();
            }
            else
            {
                // 新規時は画面に採番した値を表示させる
                this.idText.Text = SettingPointUtility.CreateNewPointID(queryselect).ToString();
            }

        }

        /// <summary>
        /// フォーム読込時の初期化処理(変更用)
        /// </summary>
        private void LoadChangeSub()
        {
            // データ取得できているかチェック
            if (this._pointModel == null)
            {
                // A null model means GetInstanceLoadedPointInfo could not load the record. The
                // dialog closes with Abort, and return skips filling the controls.
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return;
            }

            // テキスト部品に取得データを反映
            SetControlsValuePointInfomation();

            // 計測監視の登録状態により、IDの編集状態および更新許可を設定する
            if (!this.Modifi)
            {
                // 計測点が自動収集で使用されており、且つ、
                //データ件数が存在する場合はデータ変更を認めない
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING_MODIFI);
                // In read-only mode every editable control and the register button are disabled,
                // and Cancel is relabelled as Close. The FormClosing handler is then detached, so
                // closing never asks for confirmation.
                this.okButton.Enabled = false;
                this.cancelButton.Text = Constant.SETTING_CLOSE_BUTTON;
                this.nameText.Enabled = false;
                this.unitText.Enabled = false;
                this.energyPointText.Enabled = false;
                this.productionPointText.Enabled = false;
                this.decimalCombo.Enabled = false;

                // 閉じる前の確認メッセージの実装を削除する
                this.FormClosing -= this.SettingSpconsDialogView_FormClosing;
            }
        }

        /// <summary>
        /// DBから取得した計測点情報をフォームに反映
        /// </summary>
        private void SetControlsValuePointInfomation()
        {
            // Copies the loaded record into the controls.
            this.idText.Text = _pointModel.Id.ToString();
            this.nameText.Text = _pointModel.Name;
            this.unitText.Text = _pointModel.Unit;
            //エネルギー量計測点
            PointInfo energyPointInfo = PointInfo.Create(_pointModel.EnergyPointLowSystemID, _pointModel.EnergyPointID);
            // Tag holds the PointInfo that okButton_Click reads back. The box text is only its
            // display form.
            this.energyPointText.Tag = energyPointInfo;
            this.energyPointText.Text = energyPointInfo.ToString();
            //生産数計測点
            PointInfo productPointInfo = PointInfo.Create(_pointModel.ProductionPointLowSystemID, _pointModel.ProductionPointID);
            this.productionPointText.Tag = productPointInfo;
            this.productionPointText.Text = productPointInfo.ToString();

            //小数点桁数
            if (_pointModel.DecimalPoint == null)
            {
                //小数桁数がnullの場合先頭値を"空白"で初期化
                this.decimalCombo.SelectedIndex = 0;
            }
            else
            {
                //null以外の場合、取得データを反映
                this.decimalCombo.Text = _pointModel.DecimalPoint.ToString();
            }            
        }
        /// <summary>
        /// 小数点以下桁数のコンボボックスに値を登録する
        /// </summary>
        private void AddDecimalPointComboBoxDropDownList()
        {
            // Yields seven items: "" at index 0, then the numbers 0 to 5 at indexes 1 to 6. The
            // text editor is disabled in the designer, so only these values can reach
            // okButton_Click.
            decimalCombo.Properties.Items.Add("");
            for (int decimalDigit = 0; decimalDigit <= 5; decimalDigit++)
            {
                decimalCombo.Properties.Items.Add(decimalDigit);
            }

        }
        /// <summary>
        /// 部品にテキストを設定
        /// </summary>
        private void InitializeText()
        {
            // BUTTON
            this.cancelButton.Text = Constant.SETTING_CANCEL_BUTTON;

            // LABEL
            this.idLabel.Text = Constant.SETTING_POINT_POINTID_LABEL;
            // The hint numbers must match the limits actually applied: UnitLimit, the 30 and 20
            // MaxLength values set in Load, and the 0–5 combo range.
            this.idHintLabel.Text  = string.Format(Constant.SETTING_POINT_POINTID_HINT_LABEL, SystemSettings.Instance.UnitLimit);
            this.nameLabel.Text = Constant.SETTING_POINT_POINTNAME_LABEL;
            this.nameHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTNAME_HINT_LABEL, 30);
            this.unitLabel.Text = Constant.SETTING_POINT_POINTUNIT_LABEL;
            this.unitHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTUNIT_HINT_LABEL, 20);
            this.energyPointLabel.Text = Constant.SETTING_POINT_ENERGYPOINT_LABEL;
            this.energyPointHintLabel.Text = Constant.SETTING_POINT_ENERGYPOINT_HINT_LABEL;
            this.productionPointLabel.Text = Constant.SETTING_POINT_PRODUCTIONPOINT_LABEL;
            this.productionPointHintLabel.Text = Constant.SETTING_POINT_PRODUCTIONPOINT_HINT_LABEL;
            this.treeListHintLabel.Text = Constant.SETTING_SPCONS_TREELIST_HINT_LABEL;
            this.decimalLabel.Text = Constant.SETTING_POINT_DECIMALPOINT_LABEL;
            this.decimalHintLabel.Text = string.Format(Constant.SETTING_POINT_DECIMAL_HINT_LABEL, 5);

            // COMBOBOX
            this.treeCombo.EditValue = Constant.SETTING_TREELIST_COMBO_ITEM_ALL;
            // Item order matters. Index 0 (all points) and index 1 (the group tree) are what the
            // drag handlers and treeCombo_SelectedIndexChanged branch on.
            this.treeCombo.Properties.Items.AddRange(new object[] { Constant.SETTING_TREELIST_COMBO_ITEM_ALL, Constant.SETTING_TREELIST_COMBO_ITEM_MODEL });
        }

        /// <summary>
        /// ツールチップ初期化
        /// </summary>
        private void InitializeToolTip()
        {
            // The file constants start with a backslash, so the image path is ResourcesPath
            // followed directly by the file name.
            AppUtils.AddToolTipItem(this.energyPointToolTipLabel, SystemSettings.Instance.ResourcesPath + TOOLTIP_ENERGY_POINT_IMAGE_FILENAME);
            AppUtils.AddToolTipItem(this.productionPointToolTipLabel, SystemSettings.Instance.ResourcesPath + TOOLTIP_PRODUCT_POINT_IMAGE_FILENAME);
        }

        /// <summary>
        /// 計測点情報ツリーリスト初期化
        /// </summary>
        /// <param name="treeList"></param>
        private async void InitializePointTreeList(TreeList treeList)
        {
            // PointTypeFormatter with FormatType.Custom controls how the numeric point_type column
            // is shown.
            this.typeColumn.Format.Format = new PointTypeFormatter();
            this.typeColumn.Format.FormatType = FormatType.Custom;
            this.nameColumn.Caption = Constant.POINT_NAME;
            this.typeColumn.Caption = Constant.POINT_TYPE;
            this.unitColumn.Caption = Constant.POINT_UNIT;
            await this.UpdatePointTreeList();
        }

        /// <summary>
        /// ツリーリストを更新する
        /// </summary>
        /// <returns></returns>
        private async Task UpdatePointTreeList()
        {
            // LoadPointList(false, false) returns whether the point list was read. On success, the
            // model's DataSource holds one row per tree node, with ID and PARENTID columns.
            var getSystemInfoOnLowSystem = await _treeListModel.LoadPointList(false, false);

            if (getSystemInfoOnLowSystem)
            {

                // Filters the rows through IsVisiblePoint. The length check is needed because
                // CopyToDataTable throws when the sequence has no rows. When nothing is left, a
                // one-row dummy table showing Constant.ERRMSG_NOPOINT is used instead.
                var patternMatchRows = this._treeListModel.DataSource.AsEnumerable().Where(x => IsVisiblePoint(x)).ToArray();
                if (patternMatchRows.Length != 0)
                {
                    //不要データを削除したデータソース
                    _lowSystemTreeDataSource = patternMatchRows.CopyToDataTable();
                }
                else
                {
                    //不要データを削除した結果0件の時はダミー表示
                    _lowSystemTreeDataSource = PointTreeModel.CreateDummyTable(Constant.ERRMSG_NOPOINT);
                }

            }
            else
            {
                //取得失敗時はそのまま表示
                _lowSystemTreeDataSource = this._treeListModel.DataSource;
            }

            // グループ計測点を読み込む
            await _groupTreeModel.LoadGroupList();

            // Binding happens after the group list loads. That list is only shown when the combo
            // switches to index 1.
            pointTreeList.DataSource = _lowSystemTreeDataSource;
        }

        /// <summary>
        /// ツリーリストに表示する必要のない計測点かの判別処理
        /// </summary>
        /// <param name="row">調査対象の行</param>
        /// <returns>true：表示 false：表示しない</returns>
        private bool IsVisiblePoint(DataRow row)
        {
            // Both columns are cast directly to long, so they must hold Int64 values or the cast
            // throws.
            long parent_id = (long)row["PARENTID"];
            long point_id = (long)row["ID"];

            // Example: a row with PARENTID 1003 is hidden, a row with ID 1003 is hidden, and a row
            // with ID 12 and PARENTID 5 is shown.
            if(parent_id == 1003)
            {
                //低位系統オブジェクト配下の場合
                return false;
            }

            if (point_id == 1003)
            {
                //低位系統オブジェクト
                return false;
            }

            //表示する
            return true;
        }

        /// <summary>
        /// キャンセルボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Setting Cancel makes the FormClosing handler ask for confirmation. Answering No
            // keeps the dialog open.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 登録ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void okButton_Click(object sender, EventArgs e)
        {
            // 共通チェック
            //int制御チェック
            int id;
            // Catches an empty or non-numeric ID before anything is copied into the model. A value
            // such as "1" that passed the mask parses cleanly.
            if (!int.TryParse(this.idText.Text, out id))
            {
                AppUtils.ShowMessageOK(Constant.SETTING_POINT_MSG_WARNING_POINTID_NULL);
                return;
            }

            //小数点桁アイテム取得
            int? decimalPoint = string.IsNullOrEmpty(this.decimalCombo.Text) ? (int?)null : (int?)int.Parse(this.decimalCombo.Text);

            //データをモデルにセットする
            _pointModel.SetInternalVariablesPointInfo(id, this.nameText.Text, null, this.unitText.Text,decimalPoint);

            //エネルギー計測点情報(低位系統ID,計測点ID)をモデルにセットする

            if (this.energyPointText.Tag == null)
            {
                //何もリンクさせてない時
                _pointModel.EnergyPointLowSystemID = -2;
                // -2 on both IDs is the value stored when no energy point is linked. Clearing the
                // box with Backspace leads here.
                _pointModel.EnergyPointID = -2;
            }
            else
            {
                var pointInfo = (PointInfo)this.energyPointText.Tag;
                // ParentId and Id come from the PointInfo that was placed in Tag by a drop or by
                // SetControlsValuePointInfomation.
                _pointModel.EnergyPointLowSystemID = pointInfo.ParentId;
                _pointModel.EnergyPointID = pointInfo.Id;
            }

            //生産数計測点情報(低位系統ID,計測点ID)をモデルにセットする
            if (this.productionPointText.Tag == null)
            {
                //何もリンクさせてない時
                _pointModel.ProductionPointLowSystemID = -2;
                // Same -2 pair for an unlinked production point.
                _pointModel.ProductionPointID = -2;
            }
            else
            {
                var pointInfo = (PointInfo)this.productionPointText.Tag;
                _pointModel.ProductionPointLowSystemID = pointInfo.ParentId;
                _pointModel.ProductionPointID = pointInfo.Id;
            }

            //二重起動防止
            this.Enabled = false;
            //ウェイト表示
            AppUtils.ShowWaitPanel(this);

            switch (this.FormStatus)
            {
                case FormStatusType.ADDITION:
                    // A successful insert or update closes the dialog before the lines below run.
                    // They still run afterwards on the closed form.
                    await this.InsertPointData();
                    break;
                case FormStatusType.CHANGE:
                    await this.UpdatePointData();
                    break;
                default:
                    break;
            }

            //ウェイト非表示
            AppUtils.HideWaitPanel(this);
            // Restores input after a validation message, a declined confirmation or a write error,
            // all of which leave the dialog open.
            this.Enabled = true;

        }

        /// <summary>
        /// 低位系統のどこかの計測点をドラッグした場合の制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void energyPoint_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Accepts a drag only when it carries a TreeListNode. The event args are converted to
            // DevExpress form to reach the dragged node.
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                DXDragEventArgs args = new TreeList().GetDXDragEventArgs(e);
                PointInfo pointInfo = null;
                switch (this.treeCombo.SelectedIndex)
                {
                    case 0:
                        // In the all-points view, level-0 nodes are never accepted. In the group
                        // view, any node is passed to GroupTreeModel for conversion.
                        if (args.Node.Level > 0)
                        {
                            pointInfo = PointTreeModel.CreatePointInfoWithNode(args.Node);
                        }
                        break;
                    case 1:
                        pointInfo = GroupTreeModel.CreatePointInfoWithNode(args.Node);
                        break;
                    default:
                        break;
                }
                // 単位計測点のときエネルギー計測点ボックスにドラッグを許可する
                if (pointInfo != null && (0 < pointInfo.ParentId && pointInfo.ParentId <= 1002) && pointInfo.Type == 1)
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// 低位系統にある計測点がドロップされた場合
        /// DXDragEventArgs.Nodeに、ドロップ位置にあるノード情報が格納される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void energyPointText_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Runs only after DragEnter allowed Copy. The dropped node becomes a PointInfo, whose
            // text is displayed and which is stored in Tag for saving.
            DXDragEventArgs extendeddEvent = new TreeList().GetDXDragEventArgs(e);
            PointInfo pointInfo = PointTreeModel.CreatePointInfoWithNode(extendeddEvent.Node);
            this.energyPointText.Text = pointInfo.ToString();
            this.energyPointText.Tag = pointInfo;
        }

        /// <summary>
        /// キーダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void energyPointText_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace clears the text and the Tag together, which unlinks the point (saved as
            // -2). Every other key is swallowed, so the box cannot be typed into.
            if (e.KeyData == Keys.Back)
            {
                this.energyPointText.Text = "";
                this.energyPointText.Tag = null;
            }
            else
            {
                //文字入力を抑止します
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// 生産数計測点ボックスのドラッグ中の制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void productionPointText_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Same acceptance rule as energyPoint_DragEnter: in view 0, only non-root nodes
            // qualify. The point must also have ParentId in 1–1002 and Type 1.
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                DXDragEventArgs args = new TreeList().GetDXDragEventArgs(e);
                PointInfo pointInfo = null;
                switch (this.treeCombo.SelectedIndex)
                {
                    case 0:
                        if (args.Node.Level > 0)
                        {
                            pointInfo = PointTreeModel.CreatePointInfoWithNode(args.Node);
                        }
                        break;
                    case 1:
                        pointInfo = GroupTreeModel.CreatePointInfoWithNode(args.Node);
                        break;
                    default:
                        break;
                }
                // 単位計測点のとき生産数計測点ボックスにドラッグを許可する
                if (pointInfo != null && (0 < pointInfo.ParentId && pointInfo.ParentId <= 1002) && pointInfo.Type == 1)
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// ドロップダウンが変更されたら、ドロップダウンリストに従ってツリーリスト内のツリー構造を更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Swaps the bound table without reloading. Index 0 shows the filtered table built in
            // UpdatePointTreeList, and any other index shows the group tree.
            if (this.treeCombo.SelectedIndex == 0)
            {
                this.pointTreeList.DataSource = _lowSystemTreeDataSource;
            }
            else
            {
                this.pointTreeList.DataSource = this._groupTreeModel.DataSource;
            }
        }

        /// <summary>
        /// 低位系統にある計測点がドロップされた場合
        /// DXDragEventArgs.Nodeに、ドロップ位置にあるノード情報が格納される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void productionPointText_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Mirrors energyPointText_DragDrop for the production box.
            DXDragEventArgs extendeddEvent = new TreeList().GetDXDragEventArgs(e);
            PointInfo pointInfo = PointTreeModel.CreatePointInfoWithNode(extendeddEvent.Node);
            this.productionPointText.Text = pointInfo.ToString();
            this.productionPointText.Tag = pointInfo;
        }

        /// <summary>
        /// キーダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void productionPointText_KeyDown(object sender, KeyEventArgs e)
        {
            // Same rule as the energy box: Backspace unlinks the point, and all other keys are
            // suppressed.
            if (e.KeyData == Keys.Back)
            {
                this.productionPointText.Text = "";
                this.productionPointText.Tag = null;
            }
            else
            {
                //文字入力を抑止します
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// ツリーリストのドラッグ中の制御を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pointTreeList_DragOver(object sender, DragEventArgs e)
        {
            // The tree itself refuses every drop, so dragging a node can only fill the two point
            // boxes.
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// 原単位計測点データを新規登録
        /// </summary>
        private async Task InsertPointData()
        {
            // 追加用チェック
            string errMassage;
            // Add-specific validation runs on the values okButton_Click has just copied into the
            // model. A failure shows the returned message and leaves the dialog open.
            if (!_pointModel.CheckInsertDBSpconsPointInfomation(out errMassage))
            {
                //バリデーションアラートが発生したため、登録処理中断
                AppUtils.ShowMessageOK(errMassage);
                return;
            }

            //登録処理
            Boolean result = await _pointModel.InsertDBSpconsPointInfomation();

            // 失敗時はエラーを表示してダイアログを開いたままにする
            if (!result)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // OK lets FormClosing close the dialog without a prompt and tells the caller a record
            // was written.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 原単位計測点データを更新
        /// </summary>
        private async Task UpdatePointData()
        {
            // 修正用チェック
            string errMassage;
            // Update-specific validation, same pattern as InsertPointData.
            if (!_pointModel.CheckUpdateDBSpconsPointInfomation(out errMassage))
            {
                //バリデーションアラートが発生したため、登録処理中断
                AppUtils.ShowMessageOK(errMassage);
                return;
            }

            // 入力チェック終了
            // 入力チェックOKなら修正の確認ダイアログ表示
            DialogResult dialogResultMessageBox =
                AppUtils.ShowMessageYesNo(Constant.SETTING_MSG_RECORD, MessageBoxDefaultButton.Button1);

            // Anything other than Yes cancels the save and leaves the dialog open with its edits
            // intact.
            if (dialogResultMessageBox != DialogResult.Yes)
            {
                return;
            }

            //更新処理
            Boolean result = await _pointModel.UpdateDBSpconsPointInfomation();

            // 失敗時はエラーを表示してダイアログを開いたままにする
            if (!result)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // Closing with OK skips the confirmation in FormClosing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 閉じる前の確認メッセージ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingSpconsDialogView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK (a successful save) and Abort (a load or limit failure) close the dialog
            // directly. Cancel, the title-bar close button and any other DialogResult ask first,
            // with No as the default button. Answering No sets e.Cancel, which keeps the dialog
            // open.
            if (this.DialogResult != DialogResult.OK && this.DialogResult != DialogResult.Abort)
            {
                if (AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
    }
}

/*
 * Runs a modal dialog that adds a new operation point or edits an existing one. The user types a
 * formula into a rich-edit field and can drag measuring points from a tree into it, where each
 * drops in as "[id]". The constructor chosen sets FormStatus, hooks the matching Load handler and
 * fills the point model. That handler sets limits and posts an async loader, which reads units,
 * checks limits and fills the controls. On OK, the inputs are copied into _pointModel, validated
 * and inserted or updated. DialogResult OK or Abort lets FormClosing close without asking the user
 * to confirm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Office.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using EdgeApp.Common;
using EdgeApp.Models;
using static EdgeApp.ConstDBData;

namespace EdgeApp.ServerSetting
{
    public partial class SettingOperationDialogView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the unit rows loaded from the database. AddPointTypeComboBoxDropDownList filters
        /// them by point type, so they must be loaded before the unit list is filled.
        /// </summary>
        private SettingUnitModel       _unitModel;

        /// <summary>
        /// Holds the point being edited. It is new and empty in add mode, and loaded by id in
        /// change mode, where a null result makes LoadChangeSub abort the dialog. okButton_Click
        /// writes the user input into it before it is validated and saved.
        /// </summary>
        private SettingOperationPointModel _pointModel;

        /// <summary>
        /// Supplies the full point list. UpdatePointTreeList filters it into
        /// _lowSystemTreeDataSource.
        /// </summary>
        private PointTreeModel _treeListModel;

        /// <summary>
        /// Supplies the group tree that is shown when the tree combo's second item is selected.
        /// </summary>
        private GroupTreeModel _groupTreeModel;

        /// <summary>
        /// Keeps the filtered point table, so that treeCombo_SelectedIndexChanged can switch back
        /// to it without reloading.
        /// </summary>
        private DataTable      _lowSystemTreeDataSource;

        //! 演算文フィールドの横幅
        private const int OPERATION_TEXT_WIDTH_DOCUMENT_SIZE = 1600;

        //! 演算式フォーム状態
        public FormStatusType FormStatus { get; set; }

        //! フォーム状態
        public enum FormStatusType
        {
            /// <summary>
            /// Set by the parameterless constructor. okButton_Click then inserts a new record.
            /// </summary>
            ADDITION = 0,
            /// <summary>
            /// Set by the constructor that takes an id. okButton_Click then updates the existing
            /// record after asking the user to confirm.
            /// </summary>
            CHANGE   = 1
        }

        /// <summary>
        /// Read only in LoadChangeSub, after the point is shown. When it is false, the dialog
        /// becomes read-only. Callers must set it before the Load event fires for it to take
        /// effect.
        /// </summary>
        public bool Modifi { get; set; } = true;

        //--------------------------------------------
        //--------------- コンストラクタ ---------------

        //! 追加専用コンストラクタ
        public SettingOperationDialogView()
        {
            // InitializeComponent must run first, because every step below uses the controls it
            // creates.
            InitializeComponent();
            FormStatus = FormStatusType.ADDITION;
            // The Load handler, not the constructor, does the database-dependent setup. This way
            // the window exists before any error dialog or Close call is made.
            this.Load += SettingOperationDialogView_AdditionLoad;

            //-- ModelViewの初期化
            _pointModel         = new SettingOperationPointModel();
            _unitModel          = new SettingUnitModel();
            _treeListModel      = new PointTreeModel();
            _groupTreeModel     = new GroupTreeModel();

            //-- コントロールの初期化
            InitializePointTreeList(pointTreeList);
            // Fills the type and tree combos. It must run before the loaders pick items by index.
            InitializeText();
            // Strips rich-edit command shortcuts from the formula field, so it behaves like plain
            // expression input.
            OperationTextRemoveShortcutsKeys();

            //フォントの設定
            operationText.Document.DefaultCharacterProperties.FontName = Constant.FONT_NAME;
            // Sets the formula document's default font size to the form's own font size.
            operationText.Document.DefaultCharacterProperties.FontSize = this.Font.Size;
        }

        //! 変更専用コンストラクタ
        public SettingOperationDialogView(int editPointId)
        {
            // Mirrors the add constructor, except that the point model is loaded for editPointId.
            // That load can return null, which LoadChangeSub checks.
            InitializeComponent();
            FormStatus = FormStatusType.CHANGE;
            this.Load += SettingOperationDialogView_ChangeLoad;

            //-- ModelViewの初期化
            _pointModel         = SettingOperationPointModel.GetInstanceLoadedPointInfo(editPointId);
            _unitModel          = new SettingUnitModel();
            _treeListModel      = new PointTreeModel();
            _groupTreeModel     = new GroupTreeModel();

            //-- コントロールの初期化
            InitializePointTreeList(pointTreeList);
            InitializeText();
            OperationTextRemoveShortcutsKeys();

            //フォントの設定
            operationText.Document.DefaultCharacterProperties.FontName = Constant.FONT_NAME;
            operationText.Document.DefaultCharacterProperties.FontSize = this.Font.Size;
        }

        //------------------ ロード処理 ------------------
        //! 追加専用フォームのロード処理(演算式のロード)
        private void SettingOperationDialogView_AdditionLoad( object sender, EventArgs e )
        {
            // Title and button texts are set here, in the add-mode Load handler.
            this.Text = Constant.SETTING_OPERATION_TITLE_ADDITION;
            okButton.Text = Constant.SETTING_OK_BUTTON_ADDITION;
            idText.Enabled = true;

            // Must run once per form, because it appends items to the decimal combo without
            // clearing the list first.
            AddDecimalPointComboBoxDropDownList();

            //マスクの設定 1～256
            idText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Accepts only 1 to 256. For example, "256" matches the 25[0-6] branch, "257" matches
            // no branch, and "0" fails because the first digit must be 1 to 9.
            idText.Properties.Mask.EditMask = @"([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-6])";

            //最大文字数の制御
            nameText.Properties.MaxLength = 30;
            unitCombo.Properties.MaxLength = 8;

            // BeginInvoke posts LoadAdditionSub to the UI message queue. The async loading then
            // starts after this Load handler returns, not inside it.
            this.BeginInvoke(new MethodInvoker( LoadAdditionSub));
        }

        // 表示処理
        private async void LoadAdditionSub()
        {
            //選択可能な計測単位の情報を取得
            if (!await _unitModel.LoadDataTablePointUnitFromDB())
            {
                // Abort is set before Close, so FormClosing returns at once without the cancel
                // confirmation.
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            //計測種別のコンボボックスに選択可能な項目を代入
            AddPointTypeComboBoxDropDownList(PointType.PULSE);

            //コントロールにデフォルト値を設定
            int checkNumber = SettingPointUtility.CheckMaxRecord(@"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,operation
                                                            ,decimal_point
                                                            ,1002 AS low_system_id 
                                                    FROM     operation_point_info
                                                   ORDER BY  point_id",
                SystemSettings.Instance.CalcLimit);
            // CheckMaxRecord returns 1 when the operation-point count has reached CalcLimit, and
            // -1 when the read fails. Both values end the dialog with Abort; any other value
            // carries on.
            if (checkNumber == 1)
            {
                AppUtils.ShowMessageOK(string.Format(Constant.SETTING_POINT_MSG_WARNING_OPERATION_MAX_ROCORDS,
                    SystemSettings.Instance.CalcLimit));
                DialogResult = DialogResult.Abort;
                Close();
                return;  
            }
            if (checkNumber == -1)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // Proposes the next free id. It uses the same query over operation_point_info as the
            // limit check above.
            idText.Text = SettingPointUtility.CreateNewPointID(@"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,operation
                                                            ,decimal_point
                                                            ,1002 AS low_system_id 
                                                    FROM     operation_point_info
                                                   ORDER BY  point_id").ToString();

            //演算文フィールドの設定
            operationText.Document.Sections[0].Page.Width = OPERATION_TEXT_WIDTH_DOCUMENT_SIZE;
            // Overtype was enabled in the designer. It is turned off and disallowed here, so
            // typing always inserts.
            operationText.Overtype = false;
            operationText.Options.Behavior.OvertypeAllowed = false;
        }

        //! 変更専用フォームのロード処理(演算式のロード)
        private void SettingOperationDialogView_ChangeLoad( object sender, EventArgs e )
        {
            // Edit mode shows the id but locks it, because the id identifies the record being
            // updated.
            this.Text = Constant.SETTING_OPERATION_TITLE_CHANGE;
            okButton.Text = Constant.SETTING_OK_BUTTON_CHANGE;
            idText.Enabled = false;

            AddDecimalPointComboBoxDropDownList();

            //最大文字数の制御
            nameText.Properties.MaxLength = 30;
            unitCombo.Properties.MaxLength = 8;

            // Deferred like the add path, so the load errors and the read-only notice appear after
            // the form is shown.
            this.BeginInvoke(new MethodInvoker(LoadChangeSub));            
        }

        //表示処理
        private async void LoadChangeSub()
        {
            // GetInstanceLoadedPointInfo returns null when the point could not be read. The dialog
            // then aborts before touching any control.
            if (_pointModel == null)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            //選択可能な計測単位の情報を取得
            if (!await _unitModel.LoadDataTablePointUnitFromDB())
            {
                // The unit rows must be loaded before SetControlsValuePointInfomation runs,
                // because setting the type index there refills the unit list from _unitModel.
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            //計測種別のコンボボックスに選択可能な項目を代入
            AddPointTypeComboBoxDropDownList(PointType.PULSE);

            //変更対象のデータを表示
            SetControlsValuePointInfomation();

            //演算文フィールドの設定
            operationText.Document.Sections[0].Page.Width = OPERATION_TEXT_WIDTH_DOCUMENT_SIZE;
            operationText.Overtype = false;
            operationText.Options.Behavior.OvertypeAllowed = false;

            // Read-only mode disables OK and every input, and turns Cancel into a close button.
            if (!Modifi)
            {
                //編集不可のため、機能自体を制限をかける。
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING_MODIFI);
                okButton.Enabled = false;
                cancelButton.Text = Constant.SETTING_CLOSE_BUTTON;
                // Unhooking the handler lets the close button shut the form without asking about
                // discarding changes.
                this.FormClosing -= this.SettingOperationDialogView_FormClosing; // 閉じる際の確認を行わない。
                nameText.Enabled = false;
                typeCombo.Enabled = false;
                unitCombo.Enabled = false;
                decimalCombo.Enabled = false;
                operationText.Enabled = false;
            }
        }

        //! 編集対象の計測点情報を表示
        private void SetControlsValuePointInfomation()
        {
            // Copies the loaded point into the inputs.
            idText.Text = _pointModel.Id.ToString();
            nameText.Text = _pointModel.Name;
            unitCombo.Text = _pointModel.Unit;

            // Stored type 1 maps to the first combo item and type 2 to the second, matching the
            // order added in InitializeText. Any other value leaves the default first item.
            switch (_pointModel.Type)
            {
                case 1:
                    // Changing SelectedIndex raises typeCombo_SelectedIndexChanged, which rebuilds
                    // the unit list for that type.
                    typeCombo.SelectedIndex = 0;
                    break;
                case 2:
                    typeCombo.SelectedIndex = 1;
                    break;
                default:
                    break;
            }

            operationText.Text = _pointModel.Operation;

            // A null decimal place selects the blank first entry. okButton_Click turns that blank
            // back into null.
            if (_pointModel.DecimalPoint == null)
            {
                decimalCombo.SelectedIndex = 0;
                return;
            } 

            // For a stored value of 3, the text becomes "3", which selects the matching entry
            // among the 0 to 5 items.
            decimalCombo.Text = _pointModel.DecimalPoint.ToString();
        }

        //! 小数点以下桁数のコンボボックスにドロップダウンリストを追加
        private void AddDecimalPointComboBoxDropDownList()
        {
            // The empty first item stands for "not set". Index 0 is therefore blank, and the
            // values 0 to 5 sit at indexes 1 to 6.
            decimalCombo.Properties.Items.Add(string.Empty);

            for (int i = 0; i <= 5; i++)
            {
                decimalCombo.Properties.Items.Add(i);
            }        
        }

        //! コントロールの文言を追加
        private void InitializeText()
        {
            //ButtonText
            cancelButton.Text = Constant.SETTING_CANCEL_BUTTON;

            // 計測点ＩＤ
            idLabel.Text = Constant.SETTING_POINT_POINTID_LABEL;
            // The id hint is formatted with CalcLimit. The name, unit and decimal hints use the
            // fixed values 30, 8 and 5.
            idHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTID_HINT_LABEL,
                SystemSettings.Instance.CalcLimit);

            // 計測点名称
            nameLabel.Text = Constant.SETTING_POINT_POINTNAME_LABEL;
            nameHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTNAME_HINT_LABEL, 30);

            // 計測種別
            typeLabel.Text = Constant.SETTING_POINT_POINTTYPE_LABEL;
            // PULSE comes first and ANALOG second. ConvertToPointTypeSelectedIndex and
            // SetControlsValuePointInfomation depend on this order.
            typeCombo.EditValue = Constant.POINT_TYPE_PULSE;
            typeCombo.Properties.Items.AddRange(new object[]{
                                                Constant.POINT_TYPE_PULSE,
                                                Constant.POINT_TYPE_ANALOG});

            //計測単位
            unitLabel.Text = Constant.SETTING_POINT_POINTUNIT_LABEL;
            unitHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTUNIT_HINT_LABEL, 8);

            //演算式
            operationLabel.Text = Constant.SETTING_POINT_OPERATION_LABEL;
            operationHintLabel.Text = string.Format(Constant.SETTING_POINT_OPERATION_HINT_LABEL,
                SystemSettings.Instance.CalcStringLimit, SystemSettings.Instance.CalcPointLimit);

            //計測点情報のLabel
            treeListHintLabel.Text = Constant.SETTING_OPERATION_TREELIST_HINT_LABEL;

            //小数点桁数
            decimalLabel.Text = Constant.SETTING_POINT_DECIMALPOINT_LABEL;
            decimalHintLabel.Text = string.Format(Constant.SETTING_POINT_DECIMAL_HINT_LABEL, 5);

            // 計測点情報の切り替えコンボボックスの初期化
            treeCombo.EditValue = Constant.SETTING_TREELIST_COMBO_ITEM_ALL;
            // Index 0 shows the filtered point list and index 1 shows the group tree.
            // treeCombo_SelectedIndexChanged and operationText_DragEnter both branch on these
            // indexes.
            treeCombo.Properties.Items.AddRange(new object[]{
                                                Constant.SETTING_TREELIST_COMBO_ITEM_ALL,
                                                Constant.SETTING_TREELIST_COMBO_ITEM_MODEL});
        }

        //! 計測点情報一覧のTreeListControl
        private async void InitializePointTreeList(TreeList treeList)
        {
            // A custom formatter renders the point_type column's display text.
            typeColumn.Format.Format = new PointTypeFormatter();
            typeColumn.Format.FormatType = FormatType.Custom;

            nameColumn.Caption = Constant.POINT_NAME;
            typeColumn.Caption = Constant.POINT_TYPE;
            unitColumn.Caption = Constant.POINT_UNIT;
            // Runs from the constructor as async void. The tree's data source is assigned whenever
            // the loads finish.
            await UpdatePointTreeList();
        }

        //! TreeListControlのデータの更新
        private async Task UpdatePointTreeList()
        {
            // Calls LoadPointList with both flags false.
            if (await _treeListModel.LoadPointList(false, false))
            {
                DataRow[] visibleRows = _treeListModel.DataSource.AsEnumerable().Where(x => IsVisiblePoint(x)).ToArray();
                // The length check is needed because CopyToDataTable throws on an empty sequence.
                // A table with only the no-point message is shown instead.
                if (visibleRows.Length > 0)
                {
                    _lowSystemTreeDataSource = visibleRows.CopyToDataTable();
                }
                else
                {
                    _lowSystemTreeDataSource = PointTreeModel.CreateDummyTable(Constant.ERRMSG_NOPOINT);
                }                
            }
            else
            {
                // When loading fails, the model's own DataSource is shown without filtering.
                _lowSystemTreeDataSource = _treeListModel.DataSource;                
            }


            // The group list is loaded here, so it is ready when the user switches the tree combo
            // to its second item.
            await _groupTreeModel.LoadGroupList();
            pointTreeList.DataSource = _lowSystemTreeDataSource;
        }

        //! 表示対象データかどうかを判定
        private bool IsVisiblePoint(DataRow row)
        {
            // A row is kept when either its PARENTID or its ID lies in 1 to 1001. For example, ID
            // 5000 with PARENTID 3 is kept, while ID 5000 with PARENTID 0 is dropped.
            long parentId = row.Field<long>("PARENTID");
            long id       = row.Field<long>("ID");

            if (parentId > 0 && parentId <= 1001)
            {
                return true;
            }
            else if (id > 0 && id <= 1001)
            {
                return true;
            }

            return false;
        }

        //--------------------- コントロールのコールバック ---------------------
        //! キャンセルボタンを押したときのコールバック
        private void cancelButton_Click( object sender, EventArgs e )
        {
            // Cancel is neither OK nor Abort, so FormClosing asks the user to confirm.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        //! ＯＫボタンを押したときのコールバック        
        private async void okButton_Click( object sender, EventArgs e )
        {
            //入力チェック
            int pointId = 0;

            //ポイントIDが空白の場合は、起動しない
            if (!int.TryParse(idText.Text, out pointId))
            {
                // An empty or non-numeric id stops here, before the model is changed.
                AppUtils.ShowMessageOK(Constant.SETTING_POINT_MSG_WARNING_POINTID_NULL);
                return;
            }

            int? decimalPoint;
            // The blank combo entry becomes null. Any other entry is one of 0 to 5.
            if (string.IsNullOrEmpty(decimalCombo.Text))
            {
                decimalPoint = null;
            }
            else
            {
                decimalPoint = int.Parse(decimalCombo.Text);
            }

            //演算式モデルにユーザーデータを代入
            _pointModel.SetInternalVariablesPointInfo(
                            pointId: pointId,
                            name: nameText.Text,
                            type: (int)ConvertToPointTypeSelectedIndex(),
                            unit: unitCombo.Text,
                            decimalPoint: decimalPoint);

            // The formula is stored as the document's plain text, exactly as typed.
            _pointModel.Operation = operationText.Text;

            //DBにユーザーが登録した情報を書き込む
            this.Enabled = false;
            AppUtils.ShowWaitPanel(this);
            switch (FormStatus)
            {
                case FormStatusType.ADDITION:
                    await InsertPointData();
                    break;
                case FormStatusType.CHANGE:
                    await UpdatePointData();
                    break;
                default:
                    break;
            }
            AppUtils.HideWaitPanel(this);
            this.Enabled = true;
        }

        //! 演算モデルにデータを登録
        private async Task InsertPointData()
        {
            // The model's check returns false with message text, which is shown while the dialog
            // stays open for correction.
            string errors;
            if (!_pointModel.CheckInsertDBOperationPointInfomation(out errors))
            {
                AppUtils.ShowMessageOK(errors);
                return;
            }

            if (!await _pointModel.InsertDBOperationPointInfomation())
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // OK lets FormClosing close the form without the confirmation prompt.
            DialogResult = DialogResult.OK;
            Close();
        }

        //! 演算モデルのデータを更新
        private async Task UpdatePointData()
        {
            string errors;
            if (!_pointModel.CheckUpdateDBOperationPointInfomation(out errors))
            {
                AppUtils.ShowMessageOK(errors);
                return;
            }

            // Only updates ask for confirmation before writing. Any answer other than Yes leaves
            // the dialog open with the input unchanged.
            if (AppUtils.ShowMessageYesNo(Constant.SETTING_MSG_RECORD) != DialogResult.Yes)
            {
                return;
            }

            if (!await _pointModel.UpdateDBOperationPointInfomation())
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        //! 計測種別に応じた計測単位をコンボボックスに追加
        private void AddPointTypeComboBoxDropDownList(PointType selectedType)
        {
            // The list is cleared first, because this runs again on every type change.
            unitCombo.Properties.Items.Clear();

            foreach (DataRow row in _unitModel.FillLanguageAndPointType(selectedType))
            {
                unitCombo.Properties.Items.Add(row.Field<string>("point_unit"));
            }
        }

        //! 計測種別コンボボックスの選択項目を計測種別に変換
        private PointType ConvertToPointTypeSelectedIndex()
        {
            // Index 1 gives ANALOG. Every other index, including -1 for no selection, falls back
            // to PULSE.
            switch (typeCombo.SelectedIndex)
            {
                case 1:
                    return PointType.ANALOG;
                default:
                    return PointType.PULSE;
            }
        }

        //! 所属する配列の種別コンボボックスが変更されたときのコールバック
        private void typeCombo_SelectedIndexChanged( object sender, EventArgs e )
        {
            AddPointTypeComboBoxDropDownList(ConvertToPointTypeSelectedIndex());
        }

        //! 演算ツリー情報のコンボボックスが変更された時のコールバック
        private void treeCombo_SelectedIndexChanged( object sender, EventArgs e )
        {
            
            // Switches the tree's data source between the stored filtered table and the group
            // tree, without reloading either.
            if (treeCombo.SelectedIndex == 0)
            {
                pointTreeList.DataSource = _lowSystemTreeDataSource;
            }
            else
            {
                pointTreeList.DataSource = _groupTreeModel.DataSource;
            }
        }

        //! 演算式内でのドラッグアンドドロップ完了時のコールバック
        private void operationText_DragDrop( object sender, DragEventArgs e )
        {
            //ドラッグしたデータの情報を取得
            DXDragEventArgs args          = new TreeList().GetDXDragEventArgs(e);
            // A throwaway TreeList reads the dragged node out of the drag data, and that node
            // becomes a PointInfo.
            PointInfo       dropPointInfo = PointTreeModel.CreatePointInfoWithNode(args.Node);

            //演算式にドロップした場合は、計測点ＩＤの文字列を挿入
            operationText.Document.InsertText(operationText.Document.CaretPosition,
                string.Format("{0}{1}{2}", '[',
                                            dropPointInfo.IdString,
                                            ']'));
        }

        //! 演算式内の上でドラッグ中のコールバック
        private void operationText_DragEnter( object sender, DragEventArgs e )
        {
            //ドラッグしたデータの情報を取得
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                // Which model builds the PointInfo depends on the tree currently shown, because
                // the two trees hold different node data.
                DXDragEventArgs args = new TreeList().GetDXDragEventArgs(e);
                PointInfo       dropPointInfo = null;

                switch (treeCombo.SelectedIndex)
                {
                    // In the point tree, root nodes are skipped and only child nodes are
                    // considered.
                    case 0:
                        //ルートノード以外のみ対象とする
                        if (args.Node.Level > 0)
                        {
                            dropPointInfo = PointTreeModel.CreatePointInfoWithNode(args.Node);
                        }
                        break;
                    case 1:
                        dropPointInfo = GroupTreeModel.CreatePointInfoWithNode(args.Node);
                        break;
                    default:
                        break;
                }


                //演算対象のデータの場合のみドロップを許可
                if (dropPointInfo != null && 0 < dropPointInfo.ParentId && dropPointInfo.ParentId <= 1001)
                {
                    // Only nodes whose ParentId lies in 1 to 1001 are accepted, as a copy. The
                    // field is focused so the caret can follow the mouse.
                    e.Effect = DragDropEffects.Copy;

                    //演算式のフィールドをアクティブにする
                    operationText.Focus();
                    return;
                }
            }

            //演算式の演算対象となるデータ種類以外は許可しない
            e.Effect = DragDropEffects.None;
        }

        //! 演算式内のドラッグ中のコールバック
        private void operationText_DragOver( object sender, DragEventArgs e )
        {
            // Converts the mouse position from screen pixels to client pixels, then to document
            // units. The caret is moved there so the drop lands where the pointer is.
            Point screenPoint    = new Point(e.X, e.Y);
            Point controlPoint = operationText.PointToClient(screenPoint);
            Point documentPoint = Units.PixelsToDocuments(controlPoint, operationText.DpiX, operationText.DpiY);
            DocumentPosition position = operationText.GetPositionFromPoint(documentPoint);
            // GetPositionFromPoint can return null, for example past the end of the text. The
            // caret then stays where it was.
            if (position != null)
                operationText.Document.CaretPosition = position;
        }

        //! 計測点情報一覧のコールバック
        private void pointTreeList_DragOver( object sender, DragEventArgs e )
        {
            // Refuses any drop onto the source tree. Nodes can only be copied out into the formula
            // field.
            e.Effect = DragDropEffects.None;
        }

        //! ショートカットキー無効
        private void OperationTextRemoveShortcutsKeys()
        {
            // Removes formatting, navigation and command key bindings from the rich-edit field,
            // Ctrl+V among them. Pasting is then done only by operationText_KeyDown.
            operationText.RemoveShortcutKey(Keys.Left, Keys.P | Keys.Alt);
            operationText.RemoveShortcutKey(Keys.Alt, Keys.F9);
            operationText.RemoveShortcutKey(Keys.Alt, Keys.I);
            operationText.RemoveShortcutKey(Keys.C, Keys.Control | Keys.Alt);
            operationText.RemoveShortcutKey(Keys.I, Keys.Control | Keys.Alt);
            operationText.RemoveShortcutKey(Keys.OemPeriod, Keys.Control | Keys.Alt);
            operationText.RemoveShortcutKey(Keys.R, Keys.Control | Keys.Alt);
            operationText.RemoveShortcutKey(Keys.Subtract, Keys.Control | Keys.Alt);
            operationText.RemoveShortcutKey(Keys.T, Keys.Control | Keys.Alt);
            operationText.RemoveShortcutKey(Keys.V, Keys.Control | Keys.Alt);
            operationText.RemoveShortcutKey(Keys.D, Keys.Shift | Keys.Control);
            operationText.RemoveShortcutKey(Keys.D8, Keys.Shift | Keys.Control);
            operationText.RemoveShortcutKey(Keys.F11, Keys.Shift | Keys.Control);
            operationText.RemoveShortcutKey(Keys.Return, Keys.Shift | Keys.Control);
            operationText.RemoveShortcutKey(Keys.Oemcomma, Keys.Shift | Keys.Control);
            operationText.RemoveShortcutKey(Keys.OemPeriod, Keys.Shift | Keys.Control);
            operationText.RemoveShortcutKey(Keys.Oemplus, Keys.Shift | Keys.Control);
            operationText.RemoveShortcutKey(Keys.Next, Keys.Shift | Keys.Control);
            operationText.RemoveShortcutKey(Keys.Prior, Keys.Shift | Keys.Control);
            operationText.RemoveShortcutKey(Keys.Control, Keys.F9);
            operationText.RemoveShortcutKey(Keys.Control, Keys.F11);
            operationText.RemoveShortcutKey(Keys.Control, Keys.B);
            operationText.RemoveShortcutKey(Keys.Control, Keys.Back);
            operationText.RemoveShortcutKey(Keys.Control, Keys.Clear);
            operationText.RemoveShortcutKey(Keys.Control, Keys.D);
            operationText.RemoveShortcutKey(Keys.Control, Keys.D1);
            operationText.RemoveShortcutKey(Keys.Control, Keys.D2);
            operationText.RemoveShortcutKey(Keys.Control, Keys.D5);
            operationText.RemoveShortcutKey(Keys.Control, Keys.E);
            operationText.RemoveShortcutKey(Keys.Control, Keys.Return);
            operationText.RemoveShortcutKey(Keys.Control, Keys.F);
            operationText.RemoveShortcutKey(Keys.Control, Keys.H);
            operationText.RemoveShortcutKey(Keys.Control, Keys.I);
            operationText.RemoveShortcutKey(Keys.Control, Keys.Insert);
            operationText.RemoveShortcutKey(Keys.Control, Keys.J);
            operationText.RemoveShortcutKey(Keys.Control, Keys.K);
            operationText.RemoveShortcutKey(Keys.Control, Keys.L);
            operationText.RemoveShortcutKey(Keys.Control, Keys.N);
            operationText.RemoveShortcutKey(Keys.Control, Keys.NumPad5);
            operationText.RemoveShortcutKey(Keys.Control, Keys.O);
            operationText.RemoveShortcutKey(Keys.Control, Keys.OemCloseBrackets);
            operationText.RemoveShortcutKey(Keys.Control, Keys.OemOpenBrackets);
            operationText.RemoveShortcutKey(Keys.Control, Keys.Oemplus);
            operationText.RemoveShortcutKey(Keys.Control, Keys.P);
            operationText.RemoveShortcutKey(Keys.Control, Keys.Next);
            operationText.RemoveShortcutKey(Keys.Control, Keys.Prior);
            operationText.RemoveShortcutKey(Keys.Control, Keys.R);
            operationText.RemoveShortcutKey(Keys.Control, Keys.S);
            operationText.RemoveShortcutKey(Keys.Control, Keys.Subtract);
            operationText.RemoveShortcutKey(Keys.Control, Keys.U);
            operationText.RemoveShortcutKey(Keys.Control, Keys.V);
            operationText.RemoveShortcutKey(Keys.Shift, Keys.F3);
            operationText.RemoveShortcutKey(Keys.Shift, Keys.F4);
            operationText.RemoveShortcutKey(Keys.Shift, Keys.Next);
            operationText.RemoveShortcutKey(Keys.Shift, Keys.Prior);
            operationText.RemoveShortcutKey(Keys.Space, Keys.Shift | Keys.Control);
            operationText.RemoveShortcutKey(Keys.Shift, Keys.Tab);
        }

        //! フォームを閉じたときのイベント
        private void SettingOperationDialogView_FormClosing( object sender, FormClosingEventArgs e )
        {
            // OK and Abort are set by code just before Close, so no confirmation is needed. Any
            // other close, such as Cancel or the title bar button, asks first.
            if ((DialogResult == DialogResult.OK) ||
                (DialogResult == DialogResult.Abort))
            {
                return;
            }

            if (AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                // Any answer other than Yes cancels the close and keeps the dialog open.
                e.Cancel = true;
            }
        }

        //! 演算式欄でキーが押された時のイベント
        private void operationText_KeyDown( object sender, KeyEventArgs e )
        {
            // Ctrl+V is handled here because its built-in binding was removed. Only clipboard text
            // is pasted.
            if (e.KeyCode == Keys.V && e.Control)
            {
                if (Clipboard.ContainsText())
                {
                    // Newline sequences are stripped so the formula stays on one line. For
                    // example, "A+", a newline and "B" become "A+B".
                    string buffer = Clipboard.GetText().Replace(Environment.NewLine, string.Empty); // 改行文字を削除
                    operationText.Document.InsertText(operationText.Document.CaretPosition,buffer);
                }
            }
        }
    }
}

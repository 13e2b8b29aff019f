/*
 * Runs the dialog that adds or edits one diagnosis operation point: an ID, name, type, unit,
 * decimal places and an expression typed into a rich edit control or built by dragging points from
 * a tree on the right. The constructor picks the mode, and its Load handler sets up the fields. It
 * then posts a second step that loads units from the database and fills the fields, aborting the
 * dialog when a load fails. Dropping a tree node inserts its ID in brackets at the caret, which
 * DragOver keeps under the mouse. The register button copies the fields into the point model,
 * validates it and writes it, and only an OK or Abort result closes without a confirmation prompt.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraRichEdit.API.Native;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using EdgeApp.Common;
using EdgeApp.ServerSetting;
using EdgeApp.Models;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
using ConstDBData = EdgeApp.ConstDBData;
using ConstAI = EdgeApp.Common.ConstantAI;

namespace EdgeApp.SettingDiagnosis
{
    public partial class SettingDiagOperationDialogView : XtraForm
    {
        #region  Declare Form and Variable
        /// <summary>
        /// Chosen by whichever constructor is used; okButton_Click reads it to choose between
        /// inserting and updating the point.
        /// </summary>
        public enum FormStatusType
        {
            ADDITION,
            CHANGE
        }      
        
        /// <summary>
        /// Supplies the unit list for unitCombo; it is loaded from the database in the posted load
        /// step, not in the constructor.
        /// </summary>
        private ServerSetting.SettingUnitModel _unitModel;
        /// <summary>
        /// Holds the point being added or edited; okButton_Click writes the form fields into it
        /// before it validates and saves itself. In change mode it is null when the point could not
        /// be loaded, which LoadChangeSub treats as a read error.
        /// </summary>
        private SettingDiagnosisOperationPointModel _pointModel;
        private PointTreeModel _treeListModel;
        private GroupTreeModel _groupTreeModel;
        /// <summary>
        /// Filtered point tree, kept so treeCombo can switch back to it without reloading.
        /// </summary>
        private DataTable _lowSystemTreeDataSource;
        /// <summary>
        /// Applied as the page width of the first section once loading finishes; with word wrap off
        /// in the designer, this keeps a long expression on one line.
        /// </summary>
        private const int OPERATION_TEXT_WIDTH_DOCUMENT_SIZE = 1600; // 4000 char x 0.4 pixel

        public FormStatusType FormStatus { get; set; }

        /// <summary>
        /// Set from the ID field when the register button is pressed, so the caller can read it
        /// after the dialog closes.
        /// </summary>
        public int PointId { get; set; }

        /// <summary>
        /// Read only in LoadChangeSub, so it must be set before the dialog is shown; when false,
        /// the edit dialog opens read-only and closes without the cancel prompt.
        /// </summary>
        public bool Modifi { get; set; } = true;
        #endregion
        #region  Contructor
        /// <summary>
        /// Addition mode starts from an empty point model; its Load handler sets up the ID mask,
        /// and the posted step proposes a new ID.
        /// </summary>
        public SettingDiagOperationDialogView()
        {
            InitializeComponent();
            FormStatus = FormStatusType.ADDITION;
            Load += SettingOperationDialogView_AdditionLoad;
            _pointModel = new SettingDiagnosisOperationPointModel();
            _unitModel = new ServerSetting.SettingUnitModel();
            _treeListModel = new PointTreeModel();
            _groupTreeModel = new GroupTreeModel();
            // Runs async and returns at its first await, so the tree fills after the constructor
            // has finished.
            InitializePointTreeList(pointTreeList);
            InitializeText();
            OperationTextRemoveShortcutsKeys();
            // Default character properties give text typed or inserted into the expression the
            // dialog's font name and the form's font size.
            operationText.Document.DefaultCharacterProperties.FontName = Common.Constant.FONT_NAME;
            operationText.Document.DefaultCharacterProperties.FontSize = Font.Size;
        }

        /// <summary>
        /// Change mode loads the point with editPointId up front; a failed load leaves the model
        /// null, and LoadChangeSub then aborts the dialog.
        /// </summary>
        public SettingDiagOperationDialogView(int editPointId)
        {
            InitializeComponent();
            FormStatus = FormStatusType.CHANGE;
            Load += SettingOperationDialogView_ChangeLoad;
            _pointModel = SettingDiagnosisOperationPointModel.GetInstanceLoadedPointInfo(editPointId);
            _unitModel = new ServerSetting.SettingUnitModel();
            _treeListModel = new PointTreeModel();
            _groupTreeModel = new GroupTreeModel();
            InitializePointTreeList(pointTreeList);
            InitializeText();
            OperationTextRemoveShortcutsKeys();
            operationText.Document.DefaultCharacterProperties.FontName = Common.Constant.FONT_NAME;
            operationText.Document.DefaultCharacterProperties.FontSize = Font.Size;
        }
        #endregion
        #region Private method

        /// <summary>
        /// Sets up the form for adding: the ID stays editable, the type is fixed to pulse, and a
        /// RegEx mask on the ID accepts only whole numbers from 1 up to the diagnosis point limit,
        /// capped at 150.
        /// </summary>
        private void SettingOperationDialogView_AdditionLoad(object sender, EventArgs e)
        {
            Text = ConstAI.SETTING_LINE_OPERATION_TITLE_ADDITION;
            okButton.Text = Constant.SETTING_OK_BUTTON_ADDITION;
            idText.Enabled = true;
            typeCombo.Text = Constant.POINT_TYPE_PULSE;
            typeCombo.Enabled = false;

            //List DecimalPoint in CombboBox decimal after 2 decimal point (十進数 小数点桁下げ数)
            AddDecimalPointComboBoxDropDownList();

            // bizMaskTextEdit Mask
            idText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // For a limit of 150 or more, the fixed pattern accepts 1-9, 10-99, 100-149 and 150.
            int limitPointPoint = SystemSettingsDiagnosis.Instance.CalcPointLimitDiagnosis;
            if (limitPointPoint >= 150) {
                idText.Properties.Mask.EditMask = @"([1-9]|[1-9][0-9]|1[0-4][0-9]|150)";
            }
            else {
                int lenMaxNum = limitPointPoint.ToString().Length;
                if (lenMaxNum == 1) {
                    // A one-digit limit such as 5 gives ([1-5]).
                    string maskId = @"([1-{0}])"; // Format: ([1-5])
                    idText.Properties.Mask.EditMask = string.Format(maskId, limitPointPoint);
                }
                else if (lenMaxNum == 2) {
                    // The tens digit decides which full decades below the top one are allowed. A
                    // limit of 40 gives lowerTens "[1-3][0-9]|" and the mask
                    // ([1-9]|[1-3][0-9]|40), while 15 gives no lowerTens and the mask
                    // ([1-9]|1[0-5]).
                    int leftMostNum = (limitPointPoint % 100) / 10;
                    int rightMostNum = limitPointPoint % 10;
                    string lowerTens = leftMostNum > 1 ? "[1-" + (leftMostNum - 1) + "][0-9]|" : string.Empty;
                    if (rightMostNum == 0) {
                        string maskId = @"([1-9]|{0}{1})";  // Format: ([1-9]|{0}{1})
                        idText.Properties.Mask.EditMask = string.Format(
                            maskId,
                            lowerTens,
                            limitPointPoint);
                    }
                    else {
                        // With a non-zero units digit the lower tens are covered fully and the top
                        // tens up to the units digit. For example, 47 gives
                        // ([1-9]|[1-3][0-9]|4[0-7]), which accepts 1-9 and 10-47.
                        string maskId = @"([1-9]|{0}{1}[0-{2}])"; // Format: ([1-9]|{0}{1}[0-{2}])
                        idText.Properties.Mask.EditMask = string.Format(
                            maskId,
                            lowerTens,
                            leftMostNum.ToString(),
                            rightMostNum.ToString());
                    }
                }
                else if (lenMaxNum == 3) {
                    // For a three-digit limit below 150, the pattern assumes a leading 1 and uses
                    // the middle digit and the units digit. For example, 125 gives
                    // ([1-9]|[1-9][0-9]|1[0-1][0-9]|12[0-5]|125).
                    int secondLeftMostNum = (limitPointPoint % 100) / 10;
                    // For a limit of 100, the middle digit is 0, so lowerTens is empty and the
                    // mask becomes ([1-9]|[1-9][0-9]|10[0-0]|100).
                    int rightMostNum = limitPointPoint % 10;
                    string lowerTens = secondLeftMostNum > 0 ? "1[0-" + (secondLeftMostNum - 1) + "][0-9]|" : string.Empty;
                    string maskId = @"([1-9]|[1-9][0-9]|{3}1{0}[0-{1}]|{2})"; // Format: ([1-9]|[1-9][0-9]|{3}1{0}[0-{1}]|{2})
                    idText.Properties.Mask.EditMask = string.Format(maskId,
                                                                    secondLeftMostNum.ToString(),
                                                                    rightMostNum.ToString(),
                                                                    limitPointPoint.ToString(),
                                                                    lowerTens);
                }
            }

            // These are the same limits the hint labels show from InitializeText: 30 characters
            // for the name and 8 for the unit.
            nameText.Properties.MaxLength = 30;
            unitCombo.Properties.MaxLength = 8;

            // UnitCombo SelectedItem from event post
            BeginInvoke(new MethodInvoker(LoadAdditionSub));
        }

        /// <summary>
        /// Sets up the form for editing: the ID stays fixed and no mask is set, and LoadChangeSub
        /// fills the fields with the stored values.
        /// </summary>
        private void SettingOperationDialogView_ChangeLoad(object sender, EventArgs e)
        {
            Text = ConstAI.SETTING_LINE_OPERATION_TITLE_CHANGE;
            okButton.Text = Constant.SETTING_OK_BUTTON_CHANGE;
            idText.Enabled = false;
            typeCombo.Text = Constant.POINT_TYPE_PULSE;
            typeCombo.Enabled = false;

            //List DecimalPoint in CombboBox decimal after 2 decimal point (十進数 小数点桁下げ数)
            AddDecimalPointComboBoxDropDownList();
            nameText.Properties.MaxLength = 30;
            unitCombo.Properties.MaxLength = 8;

            // Posted so the database load runs after the Load handler has returned.
            BeginInvoke(new MethodInvoker(LoadChangeSub));

        }

        /// <summary>
        /// Second step of adding. A failed unit load shows a read error and closes the dialog with
        /// Abort, which FormClosing lets through without asking.
        /// </summary>
        private async void LoadAdditionSub()
        {
            if (!await _unitModel.LoadDataTablePointUnitFromDB())
            {
                Common.AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // List PointType
            AddPointTypeComboBoxDropDownList(ConstDBData.PointType.PULSE);

            // Set Size document and sections[0] document
            operationText.Document.Sections[0].Page.Width = OPERATION_TEXT_WIDTH_DOCUMENT_SIZE;
            // Proposes a new point ID from the existing operation points, which are read in
            // ascending ID order.
            idText.Text = SettingDiagnosisPointUtility.CreateNewPointID
                (@"SELECT point_id,
                                                            point_name,
                                                            point_unit,
                                                            point_type
                                                    FROM d_operation_point_info			
                                                    order by point_id asc").ToString();

            // string mode
            operationText.Overtype = false;
            // The designer starts the editor in overtype; switching that off here and forbidding
            // it leaves typing in insert mode.
            operationText.Options.Behavior.OvertypeAllowed = false;
        }

        /// <summary>
        /// Second step of editing. It aborts the same way as LoadAdditionSub when the point or the
        /// units could not be loaded; otherwise it copies the stored values into the fields.
        /// </summary>
        private async void LoadChangeSub()
        {
            if (_pointModel == null)
            {
                Common.AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }
            if (!await _unitModel.LoadDataTablePointUnitFromDB())
            {
                Common.AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            //list PointType
            AddPointTypeComboBoxDropDownList(ConstDBData.PointType.PULSE);

            // ID, name, unit, decimal places and expression come from the loaded model; the type
            // stays pulse, as the Load handler set it.
            idText.Text = _pointModel.Id.ToString();
            nameText.Text = _pointModel.Name.ToString();
            unitCombo.Text = _pointModel.Unit.ToString();
            decimalCombo.Text = _pointModel.DecimalPoint.ToString();
            operationText.Text = _pointModel.Operation.ToString();

            // Set Size document and sections[0] document
            operationText.Document.Sections[0].Page.Width = OPERATION_TEXT_WIDTH_DOCUMENT_SIZE;

            // string mode
            operationText.Overtype = false;
            operationText.Options.Behavior.OvertypeAllowed = false;

            // Read-only mode shows a notice, disables the register button and every editable
            // field, and relabels cancel as close. It also removes the closing handler, so the
            // dialog closes without a question.
            if (!Modifi)
            {
                Common.AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING_MODIFI);
                okButton.Enabled = false;
                cancelButton.Text = Constant.SETTING_CLOSE_BUTTON;
                nameText.Enabled = false;
                typeCombo.Enabled = false;
                unitCombo.Enabled = false;
                decimalCombo.Enabled = false;
                operationText.Enabled = false;
                FormClosing -= SettingOperationDialogView_FormClosing;
            }
        }
        /// <summary>
        /// Refills the unit drop-down with the point_unit values the unit model returns for the
        /// type; a null result leaves the list empty. The unit box still accepts typed text up to 8
        /// characters.
        /// </summary>
        private void AddPointTypeComboBoxDropDownList(ConstDBData.PointType selectedType)
        {
            //List langSample in CombboBoxRelatedunit (接続装置によって 選択できる単位)
            unitCombo.Properties.Items.Clear();
            DataRow[] computerRows = _unitModel.FillLanguageAndPointType(selectedType);
            if (computerRows != null)
            {
                foreach (DataRow computerRow in computerRows)
                {
                    unitCombo.Properties.Items.Add(computerRow.Field<string>("point_unit"));
                }
            }
        }
        /// <summary>
        /// Adds an empty entry before 0 to 5; okButton_Click sends that empty choice as a null
        /// decimal count.
        /// </summary>
        private void AddDecimalPointComboBoxDropDownList()
        {
            decimalCombo.Properties.Items.Add(""); // Add empty string
            for (int i = 0; i <= 5; i++)
            {
                decimalCombo.Properties.Items.Add(i);
            }
        }

        /// <summary>
        /// Replaces the designer texts with shared constants and fills two combos whose item order
        /// matters. In typeCombo, index 0 is pulse and 1 is analog, matching
        /// ConvertToPointTypeSelectedIndex; in treeCombo, index 0 shows the point tree and 1 the
        /// group tree.
        /// </summary>
        private void InitializeText()
        {
            cancelButton.Text = Constant.SETTING_CANCEL_BUTTON;
            idLabel.Text = Constant.SETTING_POINT_POINTID_LABEL;
            // The ID hint shows the same diagnosis point limit that caps the ID mask in the
            // addition Load handler.
            idHintLabel.Text = string.Format(ConstAI.SETTING_LINE_OPERATION_POINTID_HINT_LABEL, SystemSettingsDiagnosis.Instance.CalcPointLimitDiagnosis);
            nameLabel.Text = Constant.SETTING_POINT_POINTNAME_LABEL;
            nameHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTNAME_HINT_LABEL, 30);
            typeLabel.Text = Constant.SETTING_POINT_POINTTYPE_LABEL;
            typeCombo.EditValue = Constant.POINT_TYPE_PULSE;
            typeCombo.Properties.Items.AddRange(new object[] {
                                                               Constant.POINT_TYPE_PULSE,
                                                               Constant.POINT_TYPE_ANALOG
                                                               });
            unitLabel.Text = Constant.SETTING_POINT_POINTUNIT_LABEL;
            unitHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTUNIT_HINT_LABEL, 8);
            operationLabel.Text = Constant.SETTING_POINT_OPERATION_LABEL;
            operationHintLabel.Text = string.Format(ConstAI.SETTING_LINE_OPERATION_HINT_LABEL, SystemSettingsDiagnosis.Instance.CalcStringLimitDiagnosis, SystemSettingsDiagnosis.Instance.MaxLopPointDiagnosis);
            treeListHintLabel.Text = Constant.SETTING_OPERATION_TREELIST_HINT_LABEL;
            decimalLabel.Text = Constant.SETTING_POINT_DECIMALPOINT_LABEL;
            decimalHintLabel.Text = string.Format(Constant.SETTING_POINT_DECIMAL_HINT_LABEL, 5);
            treeCombo.EditValue = Constant.SETTING_TREELIST_COMBO_ITEM_ALL;
            treeCombo.Properties.Items.AddRange(new object[] {
                                                               Constant.SETTING_TREELIST_COMBO_ITEM_ALL,
                                                               Constant.SETTING_TREELIST_COMBO_ITEM_MODEL
                                                               });
        }

        /// <summary>
        /// Sets the column captions from the label constants with their colons removed, formats the
        /// type column through PointTypeFormatter, and then loads the tree data.
        /// </summary>
        private async void InitializePointTreeList(TreeList treeList)
        {
            typeColumn.Format.Format = new Models.PointTypeFormatter();
            typeColumn.Format.FormatType = FormatType.Custom;
            nameColumn.Caption = Constant.SETTING_POINT_NAME_COLUMN;
            typeColumn.Caption = Constant.SETTING_POINT_POINTTYPE_LABEL.Replace(":", "");
            unitColumn.Caption = Constant.SETTING_POINT_POINTUNIT_LABEL.Replace(":", "");
            await UpdatePointTreeList();
        }

        /// <summary>
        /// Builds the point tree source from the rows that pass IsVisiblePoint. When no row passes,
        /// a dummy table carrying the no-point message is shown instead; when the load fails, the
        /// unfiltered source is used. The group list is loaded as well, but the tree starts on the
        /// point source.
        /// </summary>
        private async Task UpdatePointTreeList()
        {
            var loadResult = await _treeListModel.LoadPointList(false, false);
            // define datasource lowsystem  
            if (loadResult)
            {
                var collectLowSystemRow = (from x in _treeListModel.DataSource.AsEnumerable()
                                           where IsVisiblePoint(x)
                                           select x).ToArray();

                if (collectLowSystemRow.Length != 0)
                {
                    _lowSystemTreeDataSource = collectLowSystemRow.CopyToDataTable<DataRow>();
                }
                else
                {
                    _lowSystemTreeDataSource = PointTreeModel.CreateDummyTable(Constant.ERRMSG_NOPOINT);
                }
            }
            else
            {
                // for my safety net
                _lowSystemTreeDataSource = _treeListModel.DataSource;
            }

            // define datasoure group point 
            await _groupTreeModel.LoadGroupList();
            // The tree starts on the point source, matching treeCombo, which begins on its first
            // item.
            pointTreeList.DataSource = _lowSystemTreeDataSource;
        }

        /// <summary>
        /// Keeps a row when its parent ID or its own ID lies between 1 and 999. For example, ID
        /// 1005 under parent 3 is kept, while ID 2000 under parent 0 is dropped.
        /// </summary>
        private bool IsVisiblePoint(DataRow row)
        {
            // Point group and custom point
            long parentClass = row.Field<long>("PARENTID");
            long id = row.Field<long>("ID");
            if (0 < parentClass && parentClass < 1000)
            {
                return true;
            }

            // Root group as node
            if (0 < id && id < 1000)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Closing with Cancel still goes through FormClosing, which asks for confirmation.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }


        /// <summary>
        /// Copies the fields into the point model and saves it, with the form disabled behind a
        /// wait panel while the save runs. On success the save closes the dialog; otherwise
        /// validation or write errors are shown and the form is enabled again.
        /// </summary>
        private async void okButton_Click(object sender, EventArgs e)
        {

            if (!int.TryParse(idText.Text, out int pointId))
            {
                // Hidden, if MaskEditBox can be input only number
                Common.AppUtils.ShowMessageOK(Constant.SETTING_POINT_MSG_WARNING_POINTID_NULL);
                return;
            }
            PointId = pointId;

            // Empty text becomes null; any other text is one of 0 to 5, since the decimal combo
            // only accepts picks from its list.
            int? getDecimalPoint = string.IsNullOrEmpty(decimalCombo.Text) ? default(int?) : int.Parse(decimalCombo.Text);
            _pointModel.SetInternalVariablesPointInfo(
                pointId,
                nameText.Text,
                (int)ConvertToPointTypeSelectedIndex(),
                unitCombo.Text,
                getDecimalPoint
            );
            _pointModel.Operation = operationText.Text;
            Enabled = false;
            Common.AppUtils.ShowWaitPanel(this, null, false);
            switch (FormStatus)
            {
                case FormStatusType.ADDITION:
                    await InsertPointData();
                    break;
                case FormStatusType.CHANGE:
                    await UpdatePointData();
                    break;
            }
            // Reached after InsertPointData or UpdatePointData returns, whether it closed the
            // dialog or left it open.
            Common.AppUtils.HideWaitPanel(this);
            Enabled = true;
        }

        private async Task InsertPointData()
        {
            // A failed check shows the model's message and leaves the dialog open for corrections.
            if (!_pointModel.CheckInsertDBOperationPointInfomation(out string checkMessage))
            {
                Common.AppUtils.ShowMessageOK(checkMessage);
                return;
            }

            if (!await _pointModel.InsertDBOperationPointInfomation())
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // An OK result lets FormClosing close the dialog without asking.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Works like InsertPointData, except that after validation the user must confirm the save;
        /// any answer but Yes leaves the dialog open and nothing is written.
        /// </summary>
        private async Task UpdatePointData()
        {
            if (!_pointModel.CheckUpdateDBOperationPointInfomation(out string checkMessage))
            {
                Common.AppUtils.ShowMessageOK(checkMessage);
                return;
            }
            // 計測点情報の診断演算計測点を登録完了時に、確認メッセージが表示されるように現行（確定）の運転画面に合せる
            if (AppUtils.ShowMessageYesNo(Constant.SETTING_MSG_RECORD, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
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

        /// <summary>
        /// Index 0 shows the filtered point tree and any other index shows the group tree;
        /// UpdatePointTreeList loads both.
        /// </summary>
        private void treeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (treeCombo.SelectedIndex == 0)
            {
                // Switch data of the tree list in pattern low system -> group
                pointTreeList.DataSource = _lowSystemTreeDataSource;
                return;
            }

            pointTreeList.DataSource = _groupTreeModel.DataSource;
        }

        /// <summary>
        /// Inserts the dropped node's ID in square brackets at the caret, which
        /// operationText_DragOver has moved to the mouse position; if IdString is 12, the text [12]
        /// is inserted. The node is always read with PointTreeModel, whichever tree is shown.
        /// </summary>
        private void operationText_DragDrop(object sender, DragEventArgs e)
        {
            TreeListNode sourceNode = DXDragEventArgsExtension.GetDXDragEventArgs(new TreeList(), e).Node;
            PointInfo insertInfo = PointTreeModel.CreatePointInfoWithNode(sourceNode);
            operationText.Document.InsertText(operationText.Document.CaretPosition, string.Format("{0}{1}{2}",
                                                                                                  '[',
                                                                                                  insertInfo.IdString,
                                                                                                  ']'));
        }

        /// <summary>
        /// Decides whether a drag may drop into the expression. A node is accepted only when its
        /// parent ID is 1 to 999 and its own ID is outside 1001 to 1255, so ID 1100 is refused
        /// while 1256 or 500 is accepted. When the point tree is shown, only non-root nodes are
        /// considered.
        /// </summary>
        private void operationText_DragEnter(object sender, DragEventArgs e)
        {
            // Hidden, if treelist not display
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                TreeList treeList = new TreeList();
                DXDragEventArgs originArgs = DXDragEventArgsExtension.GetDXDragEventArgs(treeList, e);
                PointInfo node = null;

                // Low System tab
                if (treeCombo.SelectedIndex == 0)
                {
                    // Get infomation of node
                    if (originArgs.Node.Level > 0)
                    {
                        // A node is System object and data is ID, Point Name, Point unit, Point type
                        node = PointTreeModel.CreatePointInfoWithNode(originArgs.Node);
                    }
                }
                else if (treeCombo.SelectedIndex == 1)
                {
                    // Get infomation of node
                    node = GroupTreeModel.CreatePointInfoWithNode(originArgs.Node);
                }

                // Accept Low System
                if ((node != null) && (node.ParentId > 0 && node.ParentId < 1000))
                {
                    // Refusing data unable back to calculate, ParentId
                    if (node.Id <= 1000 || node.Id > 1255)
                    {
                        // Copy leaves the tree node in place, and focus moves to the editor so its
                        // caret shows where the drop will land.
                        e.Effect = DragDropEffects.Copy;

                        // Set focus to Operation text box
                        operationText.Focus();
                        return;
                    }
                }
            }

            // Except case above, not allow drop anything
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Moves the caret to the point under the mouse so that the drop inserts there. Screen
        /// coordinates are converted to client pixels and then to document units using the
        /// control's DPI; outside the text no position is found and the caret stays where it was.
        /// </summary>
        private void operationText_DragOver(object sender, DragEventArgs e)
        {
            Point location = new Point(e.X, e.Y);
            Point point = operationText.PointToClient(location);
            Point position = DevExpress.Office.Utils.Units.PixelsToDocuments(point, operationText.DpiX, operationText.DpiY);
            DocumentPosition documentPosition = operationText.GetPositionFromPoint(position);

            // movement of the caret position
            if (documentPosition != null)
            {
                operationText.Document.CaretPosition = documentPosition;
            }
        }

        /// <summary>
        /// The tree's designer options let it accept and clone dropped nodes, so refusing every
        /// drop here keeps drags from copying nodes within the tree.
        /// </summary>
        private void pointTreeList_DragOver(object sender, DragEventArgs e)
        {
            // Before event 'operationText_DragEnter', Initialization is DragDropEffects.None
            e.Effect = DragDropEffects.None;
        }
        #endregion
        #region Data work method

        /// <summary>
        /// Index 0 maps to pulse and 1 to analog; no selection (-1) falls back to pulse.
        /// </summary>
        private ConstDBData.PointType ConvertToPointTypeSelectedIndex()
        {
            switch (typeCombo.SelectedIndex)
            {
                case 0:
                    {
                        return ConstDBData.PointType.PULSE;
                    }
                case 1:
                    {
                        return ConstDBData.PointType.ANALOG;
                    }
                default:
                    return ConstDBData.PointType.PULSE;
            }
        }

        /// <summary>
        /// Unregisters these key pairs from the rich edit control so their built-in commands don't
        /// act on the expression; pasting is handled in operationText_KeyDown instead.
        /// </summary>
        private void OperationTextRemoveShortcutsKeys()
        {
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


        /// <summary>
        /// Asks before closing unless the result is OK or Abort, and any answer but Yes cancels the
        /// close. The prompt defaults to its second button.
        /// </summary>
        private void SettingOperationDialogView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && DialogResult != DialogResult.Abort)
            {
                if (AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion
        #region Ctrl + V operationText
        /// <summary>
        /// Ctrl+V pastes clipboard text with its Environment.NewLine sequences removed, keeping the
        /// expression on one line; for example, "A\r\nB" is inserted at the caret as "AB".
        /// </summary>
        private void operationText_KeyDown(object sender, KeyEventArgs e)
        {
            // Handle Paste event
            if (e.KeyCode == Keys.V && e.Control && Clipboard.ContainsText())
            {
                string pasteText = Clipboard.GetText();
                // Replace Enter character, pasteText isn't contain '\r'
                pasteText = pasteText.Replace(Environment.NewLine, string.Empty);
                operationText.Document.InsertText(operationText.Document.CaretPosition, pasteText);
            }
        }
        #endregion
    }
}

namespace EdgeApp.SettingDiagnosis {
    partial class SettingDiagOperationDialogView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.nameText = new DevExpress.XtraEditors.TextEdit();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.operationText = new DevExpress.XtraRichEdit.RichEditControl();
            this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.unitHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.operationHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.operationLabel = new DevExpress.XtraEditors.LabelControl();
            this.decimalCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.decimalLabel = new DevExpress.XtraEditors.LabelControl();
            this.decimalHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.idHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.typeLabel = new DevExpress.XtraEditors.LabelControl();
            this.idLabel = new DevExpress.XtraEditors.LabelControl();
            this.idText = new DevExpress.XtraEditors.TextEdit();
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.mainLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.idHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.idLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.idLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.typeLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.operationLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.operationHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.typeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.operationLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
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
            this.mainUserControl = new DevExpress.XtraEditors.XtraUserControl();
            this.formLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.formLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mainLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.nameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutControl)).BeginInit();
            this.treeListLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pointTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListComboLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListHintLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formLayoutControl)).BeginInit();
            this.formLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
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
            this.nameText.TabIndex = 2;
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomization = false;
            this.mainLayoutControl.Controls.Add(this.operationText);
            this.mainLayoutControl.Controls.Add(this.typeCombo);
            this.mainLayoutControl.Controls.Add(this.unitHintLabel);
            this.mainLayoutControl.Controls.Add(this.operationHintLabel);
            this.mainLayoutControl.Controls.Add(this.operationLabel);
            this.mainLayoutControl.Controls.Add(this.decimalCombo);
            this.mainLayoutControl.Controls.Add(this.decimalLabel);
            this.mainLayoutControl.Controls.Add(this.decimalHintLabel);
            this.mainLayoutControl.Controls.Add(this.nameHintLabel);
            this.mainLayoutControl.Controls.Add(this.idHintLabel);
            this.mainLayoutControl.Controls.Add(this.unitLabel);
            this.mainLayoutControl.Controls.Add(this.unitCombo);
            this.mainLayoutControl.Controls.Add(this.typeLabel);
            this.mainLayoutControl.Controls.Add(this.idLabel);
            this.mainLayoutControl.Controls.Add(this.idText);
            this.mainLayoutControl.Controls.Add(this.nameLabel);
            this.mainLayoutControl.Controls.Add(this.nameText);
            this.mainLayoutControl.Location = new System.Drawing.Point(12, 12);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1071, 379, 650, 594);
            this.mainLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.mainLayoutControl.Root = this.mainLayoutGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(448, 519);
            this.mainLayoutControl.TabIndex = 101;
            this.mainLayoutControl.Text = "layoutControl2";
            // 
            // operationText
            // 
            this.operationText.AcceptsEscape = false;
            this.operationText.AcceptsReturn = false;
            this.operationText.AcceptsTab = false;
            this.operationText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.operationText.DragDropMode = DevExpress.XtraRichEdit.DragDropMode.Manual;
            this.operationText.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.operationText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.operationText.Location = new System.Drawing.Point(32, 337);
            this.operationText.Margin = new System.Windows.Forms.Padding(0);
            this.operationText.Name = "operationText";
            this.operationText.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Enabled;
            this.operationText.Options.Behavior.OfficeScrolling = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.operationText.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.operationText.Options.Behavior.Zooming = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.operationText.Options.Comments.ShowAllAuthors = false;
            this.operationText.Options.CopyPaste.InsertOptions = DevExpress.XtraRichEdit.API.Native.InsertOptions.UseDestinationStyles;
            this.operationText.Options.DocumentCapabilities.InlinePictures = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.operationText.Options.DocumentCapabilities.ParagraphFormatting = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.operationText.Options.DocumentCapabilities.ParagraphFrames = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.operationText.Options.DocumentCapabilities.Paragraphs = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.operationText.Options.DocumentCapabilities.ParagraphStyle = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.operationText.Options.DocumentCapabilities.ParagraphTabs = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.operationText.Options.HorizontalRuler.ShowLeftIndent = false;
            this.operationText.Options.HorizontalRuler.ShowRightIndent = false;
            this.operationText.Options.HorizontalRuler.ShowTabs = false;
            this.operationText.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.operationText.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.operationText.Options.Layout.DraftView.AllowTablesToExtendIntoMargins = false;
            this.operationText.Options.Layout.SimpleView.AllowTablesToExtendIntoMargins = false;
            this.operationText.Options.Layout.SimpleView.MatchHorizontalTableIndentsToTextEdge = false;
            this.operationText.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.operationText.Overtype = true;
            this.operationText.Size = new System.Drawing.Size(414, 170);
            this.operationText.TabIndex = 6;
            this.operationText.Views.DraftView.Padding = new System.Windows.Forms.Padding(0);
            this.operationText.Views.PrintLayoutView.AllowDisplayLineNumbers = false;
            this.operationText.Views.SimpleView.Padding = new System.Windows.Forms.Padding(0);
            this.operationText.Views.SimpleView.WordWrap = false;
            this.operationText.DragDrop += new System.Windows.Forms.DragEventHandler(this.operationText_DragDrop);
            this.operationText.DragEnter += new System.Windows.Forms.DragEventHandler(this.operationText_DragEnter);
            this.operationText.DragOver += new System.Windows.Forms.DragEventHandler(this.operationText_DragOver);
            this.operationText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.operationText_KeyDown);
            // 
            // typeCombo
            // 
            this.typeCombo.EditValue = "積算値";
            this.typeCombo.Location = new System.Drawing.Point(32, 157);
            this.typeCombo.Name = "typeCombo";
            this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.typeCombo.Size = new System.Drawing.Size(414, 22);
            this.typeCombo.StyleController = this.mainLayoutControl;
            this.typeCombo.TabIndex = 3;
            // 
            // unitHintLabel
            // 
            this.unitHintLabel.Appearance.Options.UseTextOptions = true;
            this.unitHintLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.unitHintLabel.Location = new System.Drawing.Point(381, 193);
            this.unitHintLabel.Name = "unitHintLabel";
            this.unitHintLabel.Size = new System.Drawing.Size(65, 15);
            this.unitHintLabel.StyleController = this.mainLayoutControl;
            this.unitHintLabel.TabIndex = 17;
            this.unitHintLabel.Text = "(最大8文字)";
            // 
            // operationHintLabel
            // 
            this.operationHintLabel.Appearance.Options.UseTextOptions = true;
            this.operationHintLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.operationHintLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.operationHintLabel.Location = new System.Drawing.Point(360, 303);
            this.operationHintLabel.Name = "operationHintLabel";
            this.operationHintLabel.Size = new System.Drawing.Size(86, 30);
            this.operationHintLabel.StyleController = this.mainLayoutControl;
            this.operationHintLabel.TabIndex = 13;
            this.operationHintLabel.Text = "(最大4000文字)\r\n(最大計測点30)";
            // 
            // operationLabel
            // 
            this.operationLabel.Appearance.Options.UseTextOptions = true;
            this.operationLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.operationLabel.Location = new System.Drawing.Point(2, 303);
            this.operationLabel.Name = "operationLabel";
            this.operationLabel.Size = new System.Drawing.Size(48, 15);
            this.operationLabel.StyleController = this.mainLayoutControl;
            this.operationLabel.TabIndex = 1;
            this.operationLabel.Text = "演算式：";
            // 
            // decimalCombo
            // 
            this.decimalCombo.EditValue = "";
            this.decimalCombo.Location = new System.Drawing.Point(32, 267);
            this.decimalCombo.Name = "decimalCombo";
            this.decimalCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.decimalCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.decimalCombo.Size = new System.Drawing.Size(414, 22);
            this.decimalCombo.StyleController = this.mainLayoutControl;
            this.decimalCombo.TabIndex = 5;
            // 
            // decimalLabel
            // 
            this.decimalLabel.Appearance.Options.UseTextOptions = true;
            this.decimalLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.decimalLabel.Location = new System.Drawing.Point(2, 248);
            this.decimalLabel.Name = "decimalLabel";
            this.decimalLabel.Size = new System.Drawing.Size(96, 15);
            this.decimalLabel.StyleController = this.mainLayoutControl;
            this.decimalLabel.TabIndex = 1;
            this.decimalLabel.Text = "小数点以下桁数：";
            // 
            // decimalHintLabel
            // 
            this.decimalHintLabel.Appearance.Options.UseTextOptions = true;
            this.decimalHintLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.decimalHintLabel.Location = new System.Drawing.Point(388, 248);
            this.decimalHintLabel.Name = "decimalHintLabel";
            this.decimalHintLabel.Size = new System.Drawing.Size(58, 15);
            this.decimalHintLabel.StyleController = this.mainLayoutControl;
            this.decimalHintLabel.TabIndex = 15;
            this.decimalHintLabel.Text = "(範囲:0-5)";
            // 
            // nameHintLabel
            // 
            this.nameHintLabel.Appearance.Options.UseTextOptions = true;
            this.nameHintLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.nameHintLabel.Location = new System.Drawing.Point(374, 83);
            this.nameHintLabel.Name = "nameHintLabel";
            this.nameHintLabel.Size = new System.Drawing.Size(72, 15);
            this.nameHintLabel.StyleController = this.mainLayoutControl;
            this.nameHintLabel.TabIndex = 13;
            this.nameHintLabel.Text = "(最大30文字)";
            // 
            // idHintLabel
            // 
            this.idHintLabel.Appearance.Options.UseTextOptions = true;
            this.idHintLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.idHintLabel.Location = new System.Drawing.Point(374, 28);
            this.idHintLabel.Name = "idHintLabel";
            this.idHintLabel.Size = new System.Drawing.Size(72, 15);
            this.idHintLabel.StyleController = this.mainLayoutControl;
            this.idHintLabel.TabIndex = 12;
            this.idHintLabel.Text = "(範囲:1-150)";
            // 
            // unitLabel
            // 
            this.unitLabel.Appearance.Options.UseTextOptions = true;
            this.unitLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.unitLabel.Location = new System.Drawing.Point(2, 193);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(72, 15);
            this.unitLabel.StyleController = this.mainLayoutControl;
            this.unitLabel.TabIndex = 1;
            this.unitLabel.Text = "計測点単位：";
            // 
            // unitCombo
            // 
            this.unitCombo.Location = new System.Drawing.Point(32, 212);
            this.unitCombo.Name = "unitCombo";
            this.unitCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unitCombo.Size = new System.Drawing.Size(414, 22);
            this.unitCombo.StyleController = this.mainLayoutControl;
            this.unitCombo.TabIndex = 4;
            // 
            // typeLabel
            // 
            this.typeLabel.Appearance.Options.UseTextOptions = true;
            this.typeLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.typeLabel.Location = new System.Drawing.Point(2, 138);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(60, 15);
            this.typeLabel.StyleController = this.mainLayoutControl;
            this.typeLabel.TabIndex = 1;
            this.typeLabel.Text = "計測種別：";
            // 
            // idLabel
            // 
            this.idLabel.Appearance.Options.UseTextOptions = true;
            this.idLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.idLabel.Location = new System.Drawing.Point(2, 28);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(72, 15);
            this.idLabel.StyleController = this.mainLayoutControl;
            this.idLabel.TabIndex = 1;
            this.idLabel.Text = "計測点ＩＤ：";
            // 
            // idText
            // 
            this.idText.Location = new System.Drawing.Point(32, 47);
            this.idText.Name = "idText";
            this.idText.Properties.MaxLength = 5;
            this.idText.Size = new System.Drawing.Size(414, 22);
            this.idText.StyleController = this.mainLayoutControl;
            this.idText.TabIndex = 1;
            // 
            // nameLabel
            // 
            this.nameLabel.Appearance.Options.UseTextOptions = true;
            this.nameLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.nameLabel.Location = new System.Drawing.Point(2, 83);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(72, 15);
            this.nameLabel.StyleController = this.mainLayoutControl;
            this.nameLabel.TabIndex = 1;
            this.nameLabel.Text = "計測点名称：";
            // 
            // mainLayoutGroup
            // 
            this.mainLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.mainLayoutGroup.GroupBordersVisible = false;
            this.mainLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.idHintLayoutItem,
            this.nameHintLayoutItem,
            this.idLabelLayoutItem,
            this.idLayoutItem,
            this.nameLabelLayoutItem,
            this.nameLayoutItem,
            this.typeLabelLayoutItem,
            this.unitLabelLayoutItem,
            this.decimalLabelLayoutItem,
            this.decimalLayoutItem,
            this.decimalHintLayoutItem,
            this.operationLabelLayoutItem,
            this.operationHintLayoutItem,
            this.unitLayoutItem,
            this.typeLayoutItem,
            this.unitHintLayoutItem,
            this.operationLayoutItem,
            this.emptySpaceItem7});
            this.mainLayoutGroup.Name = "Root";
            this.mainLayoutGroup.Size = new System.Drawing.Size(448, 519);
            this.mainLayoutGroup.TextVisible = false;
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
            this.typeLabelLayoutItem.Size = new System.Drawing.Size(448, 19);
            this.typeLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.typeLabelLayoutItem.TextVisible = false;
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
            // decimalLabelLayoutItem
            // 
            this.decimalLabelLayoutItem.Control = this.decimalLabel;
            this.decimalLabelLayoutItem.Location = new System.Drawing.Point(0, 246);
            this.decimalLabelLayoutItem.Name = "decimalLabelLayoutItem";
            this.decimalLabelLayoutItem.Size = new System.Drawing.Size(100, 19);
            this.decimalLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.decimalLabelLayoutItem.TextVisible = false;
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
            // operationLabelLayoutItem
            // 
            this.operationLabelLayoutItem.Control = this.operationLabel;
            this.operationLabelLayoutItem.Location = new System.Drawing.Point(0, 301);
            this.operationLabelLayoutItem.Name = "operationLabelLayoutItem";
            this.operationLabelLayoutItem.Size = new System.Drawing.Size(52, 34);
            this.operationLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.operationLabelLayoutItem.TextVisible = false;
            // 
            // operationHintLayoutItem
            // 
            this.operationHintLayoutItem.Control = this.operationHintLabel;
            this.operationHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.operationHintLayoutItem.Location = new System.Drawing.Point(52, 301);
            this.operationHintLayoutItem.Name = "operationHintLayoutItem";
            this.operationHintLayoutItem.Size = new System.Drawing.Size(396, 34);
            this.operationHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.operationHintLayoutItem.TextVisible = false;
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
            // operationLayoutItem
            // 
            this.operationLayoutItem.Control = this.operationText;
            this.operationLayoutItem.Location = new System.Drawing.Point(0, 335);
            this.operationLayoutItem.Name = "operationLayoutItem";
            this.operationLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.operationLayoutItem.Size = new System.Drawing.Size(448, 184);
            this.operationLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.operationLayoutItem.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(448, 26);
            this.emptySpaceItem7.Text = "emptySpaceItem2";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // treeListLayoutControl
            // 
            this.treeListLayoutControl.AllowCustomization = false;
            this.treeListLayoutControl.Controls.Add(this.treeListHintLabel);
            this.treeListLayoutControl.Controls.Add(this.pointTreeList);
            this.treeListLayoutControl.Controls.Add(this.treeCombo);
            this.treeListLayoutControl.Location = new System.Drawing.Point(464, 12);
            this.treeListLayoutControl.Name = "treeListLayoutControl";
            this.treeListLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(988, 272, 650, 400);
            this.treeListLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.treeListLayoutControl.Root = this.treeListLayoutGroup;
            this.treeListLayoutControl.Size = new System.Drawing.Size(474, 519);
            this.treeListLayoutControl.TabIndex = 102;
            this.treeListLayoutControl.Text = "layoutControl1";
            // 
            // treeListHintLabel
            // 
            this.treeListHintLabel.Appearance.Options.UseTextOptions = true;
            this.treeListHintLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.treeListHintLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.treeListHintLabel.Location = new System.Drawing.Point(2, 2);
            this.treeListHintLabel.Name = "treeListHintLabel";
            this.treeListHintLabel.Size = new System.Drawing.Size(470, 15);
            this.treeListHintLabel.StyleController = this.treeListLayoutControl;
            this.treeListHintLabel.TabIndex = 11;
            this.treeListHintLabel.Text = "左側の『演算式』にドラッグ＆ドロップすると、計測点を登録できます。";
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
            this.pointTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Multiple;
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
            this.pointTreeList.TabIndex = 10;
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
            this.nameColumn.Width = 219;
            // 
            // unitColumn
            // 
            this.unitColumn.Caption = "計測点単位";
            this.unitColumn.FieldName = "point_unit";
            this.unitColumn.Name = "unitColumn";
            this.unitColumn.Visible = true;
            this.unitColumn.VisibleIndex = 2;
            this.unitColumn.Width = 136;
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
            this.typeColumn.Width = 113;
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
            this.treeCombo.TabIndex = 7;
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
            this.treeListLayoutGroup.Name = "Root";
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
            // mainUserControl
            // 
            this.mainUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainUserControl.Location = new System.Drawing.Point(0, 0);
            this.mainUserControl.Name = "mainUserControl";
            this.mainUserControl.Size = new System.Drawing.Size(950, 579);
            this.mainUserControl.TabIndex = 19;
            this.mainUserControl.TabStop = false;
            // 
            // formLayoutControl
            // 
            this.formLayoutControl.AllowCustomization = false;
            this.formLayoutControl.Controls.Add(this.treeListLayoutControl);
            this.formLayoutControl.Controls.Add(this.mainLayoutControl);
            this.formLayoutControl.Controls.Add(this.okButton);
            this.formLayoutControl.Controls.Add(this.cancelButton);
            this.formLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.formLayoutControl.Name = "formLayoutControl";
            this.formLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1000, 339, 650, 400);
            this.formLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.formLayoutControl.Root = this.formLayoutGroup;
            this.formLayoutControl.Size = new System.Drawing.Size(950, 579);
            this.formLayoutControl.TabIndex = 100;
            this.formLayoutControl.Text = "layoutControl1";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(642, 545);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(136, 22);
            this.okButton.StyleController = this.formLayoutControl;
            this.okButton.TabIndex = 9;
            this.okButton.Text = "登録";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(792, 545);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(136, 22);
            this.cancelButton.StyleController = this.formLayoutControl;
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // formLayoutGroup
            // 
            this.formLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.formLayoutGroup.GroupBordersVisible = false;
            this.formLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.mainLayoutItem,
            this.treeLayoutItem,
            this.layoutControlGroup2});
            this.formLayoutGroup.Name = "Root";
            this.formLayoutGroup.Size = new System.Drawing.Size(950, 579);
            this.formLayoutGroup.TextVisible = false;
            // 
            // mainLayoutItem
            // 
            this.mainLayoutItem.Control = this.mainLayoutControl;
            this.mainLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutItem.MinSize = new System.Drawing.Size(166, 347);
            this.mainLayoutItem.Name = "mainLayoutItem";
            this.mainLayoutItem.Size = new System.Drawing.Size(452, 523);
            this.mainLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.mainLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.mainLayoutItem.TextVisible = false;
            // 
            // treeLayoutItem
            // 
            this.treeLayoutItem.Control = this.treeListLayoutControl;
            this.treeLayoutItem.Location = new System.Drawing.Point(452, 0);
            this.treeLayoutItem.Name = "treeLayoutItem";
            this.treeLayoutItem.Size = new System.Drawing.Size(478, 523);
            this.treeLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.treeLayoutItem.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.emptySpaceItem4});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 523);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(930, 36);
            this.layoutControlGroup2.Text = "layoutControlGroup1";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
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
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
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
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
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
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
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
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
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
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(930, 10);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SettingDiagOperationDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 579);
            this.Controls.Add(this.formLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(952, 611);
            this.Name = "SettingDiagOperationDialogView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "診断用演算計測点の登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingOperationDialogView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutControl)).EndInit();
            this.treeListLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListComboLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListHintLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formLayoutControl)).EndInit();
            this.formLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.TextEdit nameText;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.LabelControl unitLabel;
        private DevExpress.XtraEditors.LabelControl typeLabel;
        private DevExpress.XtraEditors.LabelControl decimalLabel;
        private DevExpress.XtraEditors.TextEdit idText;
        private DevExpress.XtraEditors.LabelControl idLabel;
        private DevExpress.XtraEditors.LabelControl operationLabel;
        private DevExpress.XtraEditors.LabelControl operationHintLabel;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraEditors.ComboBoxEdit decimalCombo;
        private DevExpress.XtraEditors.LabelControl decimalHintLabel;
        private DevExpress.XtraEditors.LabelControl nameHintLabel;
        private DevExpress.XtraEditors.LabelControl idHintLabel;
        private DevExpress.XtraEditors.ComboBoxEdit unitCombo;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem unitLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem idLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem idLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem typeLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem unitLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem operationLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem operationHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControl treeListLayoutControl;
        private DevExpress.XtraEditors.LabelControl treeListHintLabel;
        private DevExpress.XtraTreeList.TreeList pointTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn unitColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn typeColumn;
        private DevExpress.XtraEditors.ComboBoxEdit treeCombo;
        private DevExpress.XtraLayout.LayoutControlGroup treeListLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem treeListLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem treeListComboLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem treeListHintLabelLayoutItem;
        private DevExpress.XtraEditors.ComboBoxEdit typeCombo;
        private DevExpress.XtraLayout.LayoutControlItem typeLayoutItem;
        private DevExpress.XtraEditors.LabelControl unitHintLabel;
        private DevExpress.XtraLayout.LayoutControlItem unitHintLayoutItem;
        private DevExpress.XtraRichEdit.RichEditControl operationText;
        private DevExpress.XtraLayout.LayoutControlItem operationLayoutItem;
        private DevExpress.XtraEditors.XtraUserControl mainUserControl;
        private DevExpress.XtraLayout.LayoutControl formLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup formLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem mainLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem treeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem idHintLayoutItem;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
    }
}

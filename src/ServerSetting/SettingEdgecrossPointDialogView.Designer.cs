namespace EdgeApp.ServerSetting
{
    partial class SettingEdgecrossPointDialogView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.typeLabel = new DevExpress.XtraEditors.LabelControl();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.multiplierHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.dataTypeCombo = new DevExpress.XtraEditors.TextEdit();
            this.dataTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.multiplierText = new DevExpress.XtraEditors.TextEdit();
            this.columnPositionText = new DevExpress.XtraEditors.TextEdit();
            this.multiplierLabel = new DevExpress.XtraEditors.LabelControl();
            this.columnPositionLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.decimalHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.decimalCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.decimalLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.idLabel = new DevExpress.XtraEditors.LabelControl();
            this.idText = new DevExpress.XtraEditors.TextEdit();
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameText = new DevExpress.XtraEditors.TextEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.mainLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.idLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.idTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.typeLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.typeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitHintLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.columnPositionLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.columnPositionLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dataTypeLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dataTypeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.multiplierLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.multiplierLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.multiplierHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiplierText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnPositionText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalTextLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitHintLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnPositionLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnPositionLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiplierLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiplierLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiplierHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // typeLabel
            // 
            this.typeLabel.Location = new System.Drawing.Point(12, 232);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(60, 15);
            this.typeLabel.StyleController = this.mainLayoutControl;
            this.typeLabel.TabIndex = 6;
            this.typeLabel.Text = "計測種別：";
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomization = false;
            this.mainLayoutControl.Controls.Add(this.multiplierHintLabel);
            this.mainLayoutControl.Controls.Add(this.dataTypeCombo);
            this.mainLayoutControl.Controls.Add(this.dataTypeLabel);
            this.mainLayoutControl.Controls.Add(this.multiplierText);
            this.mainLayoutControl.Controls.Add(this.columnPositionText);
            this.mainLayoutControl.Controls.Add(this.multiplierLabel);
            this.mainLayoutControl.Controls.Add(this.columnPositionLabel);
            this.mainLayoutControl.Controls.Add(this.unitCombo);
            this.mainLayoutControl.Controls.Add(this.decimalHintLabel);
            this.mainLayoutControl.Controls.Add(this.unitHintLabel);
            this.mainLayoutControl.Controls.Add(this.nameHintLabel);
            this.mainLayoutControl.Controls.Add(this.decimalCombo);
            this.mainLayoutControl.Controls.Add(this.typeCombo);
            this.mainLayoutControl.Controls.Add(this.decimalLabel);
            this.mainLayoutControl.Controls.Add(this.unitLabel);
            this.mainLayoutControl.Controls.Add(this.idLabel);
            this.mainLayoutControl.Controls.Add(this.idText);
            this.mainLayoutControl.Controls.Add(this.typeLabel);
            this.mainLayoutControl.Controls.Add(this.nameLabel);
            this.mainLayoutControl.Controls.Add(this.nameText);
            this.mainLayoutControl.Controls.Add(this.okButton);
            this.mainLayoutControl.Controls.Add(this.cancelButton);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(423, 288, 650, 400);
            this.mainLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.mainLayoutControl.Root = this.mainLayoutGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(373, 528);
            this.mainLayoutControl.TabIndex = 13;
            this.mainLayoutControl.Text = "layoutControl1";
            // 
            // multiplierHintLabel
            // 
            this.multiplierHintLabel.Location = new System.Drawing.Point(236, 342);
            this.multiplierHintLabel.Name = "multiplierHintLabel";
            this.multiplierHintLabel.Size = new System.Drawing.Size(125, 15);
            this.multiplierHintLabel.StyleController = this.mainLayoutControl;
            this.multiplierHintLabel.TabIndex = 21;
            this.multiplierHintLabel.Text = "(範囲:0.00001-99999)";
            // 
            // dataTypeCombo
            // 
            this.dataTypeCombo.Enabled = false;
            this.dataTypeCombo.Location = new System.Drawing.Point(42, 141);
            this.dataTypeCombo.Name = "dataTypeCombo";
            this.dataTypeCombo.Size = new System.Drawing.Size(319, 22);
            this.dataTypeCombo.StyleController = this.mainLayoutControl;
            this.dataTypeCombo.TabIndex = 2;
            // 
            // dataTypeLabel
            // 
            this.dataTypeLabel.Location = new System.Drawing.Point(12, 122);
            this.dataTypeLabel.Name = "dataTypeLabel";
            this.dataTypeLabel.Size = new System.Drawing.Size(52, 15);
            this.dataTypeLabel.StyleController = this.mainLayoutControl;
            this.dataTypeLabel.TabIndex = 20;
            this.dataTypeLabel.Text = "データ型：";
            // 
            // multiplierText
            // 
            this.multiplierText.Location = new System.Drawing.Point(42, 361);
            this.multiplierText.Name = "multiplierText";
            this.multiplierText.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.multiplierText.Properties.Mask.EditMask = "-?\\d+(\\R.\\d{0,5})?";
            this.multiplierText.Properties.Mask.IgnoreMaskBlank = false;
            this.multiplierText.Properties.Mask.SaveLiteral = false;
            this.multiplierText.Properties.Mask.ShowPlaceHolders = false;
            this.multiplierText.Size = new System.Drawing.Size(319, 22);
            this.multiplierText.StyleController = this.mainLayoutControl;
            this.multiplierText.TabIndex = 6;
            // 
            // columnPositionText
            // 
            this.columnPositionText.Enabled = false;
            this.columnPositionText.Location = new System.Drawing.Point(42, 86);
            this.columnPositionText.Name = "columnPositionText";
            this.columnPositionText.Size = new System.Drawing.Size(319, 22);
            this.columnPositionText.StyleController = this.mainLayoutControl;
            this.columnPositionText.TabIndex = 1;
            // 
            // multiplierLabel
            // 
            this.multiplierLabel.Location = new System.Drawing.Point(12, 342);
            this.multiplierLabel.Name = "multiplierLabel";
            this.multiplierLabel.Size = new System.Drawing.Size(36, 15);
            this.multiplierLabel.StyleController = this.mainLayoutControl;
            this.multiplierLabel.TabIndex = 17;
            this.multiplierLabel.Text = "乗率：";
            // 
            // columnPositionLabel
            // 
            this.columnPositionLabel.Location = new System.Drawing.Point(12, 67);
            this.columnPositionLabel.Name = "columnPositionLabel";
            this.columnPositionLabel.Size = new System.Drawing.Size(48, 15);
            this.columnPositionLabel.StyleController = this.mainLayoutControl;
            this.columnPositionLabel.TabIndex = 16;
            this.columnPositionLabel.Text = "列位置：";
            // 
            // unitCombo
            // 
            this.unitCombo.Location = new System.Drawing.Point(42, 306);
            this.unitCombo.Name = "unitCombo";
            this.unitCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unitCombo.Size = new System.Drawing.Size(319, 22);
            this.unitCombo.StyleController = this.mainLayoutControl;
            this.unitCombo.TabIndex = 5;
            // 
            // decimalHintLabel
            // 
            this.decimalHintLabel.Location = new System.Drawing.Point(255, 397);
            this.decimalHintLabel.Name = "decimalHintLabel";
            this.decimalHintLabel.Size = new System.Drawing.Size(106, 15);
            this.decimalHintLabel.StyleController = this.mainLayoutControl;
            this.decimalHintLabel.TabIndex = 15;
            this.decimalHintLabel.Text = "(範囲:nullまたは0-5)";
            // 
            // unitHintLabel
            // 
            this.unitHintLabel.Location = new System.Drawing.Point(320, 287);
            this.unitHintLabel.Name = "unitHintLabel";
            this.unitHintLabel.Size = new System.Drawing.Size(41, 15);
            this.unitHintLabel.StyleController = this.mainLayoutControl;
            this.unitHintLabel.TabIndex = 14;
            this.unitHintLabel.Text = "(4文字)";
            // 
            // nameHintLabel
            // 
            this.nameHintLabel.Location = new System.Drawing.Point(313, 177);
            this.nameHintLabel.Name = "nameHintLabel";
            this.nameHintLabel.Size = new System.Drawing.Size(48, 15);
            this.nameHintLabel.StyleController = this.mainLayoutControl;
            this.nameHintLabel.TabIndex = 13;
            this.nameHintLabel.Text = "(24文字)";
            // 
            // decimalCombo
            // 
            this.decimalCombo.EditValue = "";
            this.decimalCombo.Location = new System.Drawing.Point(42, 416);
            this.decimalCombo.Name = "decimalCombo";
            this.decimalCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.decimalCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.decimalCombo.Size = new System.Drawing.Size(319, 22);
            this.decimalCombo.StyleController = this.mainLayoutControl;
            this.decimalCombo.TabIndex = 7;
            // 
            // typeCombo
            // 
            this.typeCombo.EditValue = "パルス";
            this.typeCombo.Location = new System.Drawing.Point(42, 251);
            this.typeCombo.Name = "typeCombo";
            this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.typeCombo.Size = new System.Drawing.Size(319, 22);
            this.typeCombo.StyleController = this.mainLayoutControl;
            this.typeCombo.TabIndex = 4;
            this.typeCombo.SelectedIndexChanged += new System.EventHandler(this.typeCombo_SelectedIndexChanged);
            // 
            // decimalLabel
            // 
            this.decimalLabel.Location = new System.Drawing.Point(12, 397);
            this.decimalLabel.Name = "decimalLabel";
            this.decimalLabel.Size = new System.Drawing.Size(96, 15);
            this.decimalLabel.StyleController = this.mainLayoutControl;
            this.decimalLabel.TabIndex = 8;
            this.decimalLabel.Text = "小数点以下桁数：";
            // 
            // unitLabel
            // 
            this.unitLabel.Location = new System.Drawing.Point(12, 287);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(72, 15);
            this.unitLabel.StyleController = this.mainLayoutControl;
            this.unitLabel.TabIndex = 7;
            this.unitLabel.Text = "計測点単位：";
            // 
            // idLabel
            // 
            this.idLabel.Location = new System.Drawing.Point(12, 12);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(72, 15);
            this.idLabel.StyleController = this.mainLayoutControl;
            this.idLabel.TabIndex = 8;
            this.idLabel.Text = "計測点ＩＤ：";
            // 
            // idText
            // 
            this.idText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.idText.Enabled = false;
            this.idText.Location = new System.Drawing.Point(42, 31);
            this.idText.Name = "idText";
            this.idText.Properties.Mask.EditMask = "[0-9]+";
            this.idText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.idText.Properties.MaxLength = 5;
            this.idText.Size = new System.Drawing.Size(319, 22);
            this.idText.StyleController = this.mainLayoutControl;
            this.idText.TabIndex = 0;
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 177);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(72, 15);
            this.nameLabel.StyleController = this.mainLayoutControl;
            this.nameLabel.TabIndex = 8;
            this.nameLabel.Text = "計測点名称：";
            // 
            // nameText
            // 
            this.nameText.Location = new System.Drawing.Point(42, 196);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(319, 22);
            this.nameText.StyleController = this.mainLayoutControl;
            this.nameText.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(65, 494);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(136, 22);
            this.okButton.StyleController = this.mainLayoutControl;
            this.okButton.TabIndex = 9;
            this.okButton.Text = "登録";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(215, 494);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(136, 22);
            this.cancelButton.StyleController = this.mainLayoutControl;
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // mainLayoutGroup
            // 
            this.mainLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutGroup.GroupBordersVisible = false;
            this.mainLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.idLabelLayoutItem,
            this.idTextLayoutItem,
            this.nameLabelLayoutItem,
            this.nameTextLayoutItem,
            this.typeLabelLayoutItem,
            this.typeLayoutItem,
            this.unitLabelLayoutItem,
            this.decimalLabelLayoutItem,
            this.decimalTextLayoutItem,
            this.nameHintLayoutItem,
            this.unitHintLabelLayoutItem,
            this.decimalHintLayoutItem,
            this.unitLayoutItem,
            this.columnPositionLabelLayoutItem,
            this.columnPositionLayoutItem,
            this.dataTypeLabelLayoutItem,
            this.dataTypeLayoutItem,
            this.multiplierLabelLayoutItem,
            this.multiplierLayoutItem,
            this.multiplierHintLayoutItem,
            this.layoutControlGroup2,
            this.emptySpaceItem1});
            this.mainLayoutGroup.Name = "Root";
            this.mainLayoutGroup.Size = new System.Drawing.Size(373, 528);
            this.mainLayoutGroup.TextVisible = false;
            // 
            // idLabelLayoutItem
            // 
            this.idLabelLayoutItem.Control = this.idLabel;
            this.idLabelLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.idLabelLayoutItem.Name = "idLabelLayoutItem";
            this.idLabelLayoutItem.Size = new System.Drawing.Size(353, 19);
            this.idLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.idLabelLayoutItem.TextVisible = false;
            // 
            // idTextLayoutItem
            // 
            this.idTextLayoutItem.Control = this.idText;
            this.idTextLayoutItem.Location = new System.Drawing.Point(0, 19);
            this.idTextLayoutItem.Name = "idTextLayoutItem";
            this.idTextLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.idTextLayoutItem.Size = new System.Drawing.Size(353, 36);
            this.idTextLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.idTextLayoutItem.TextVisible = false;
            // 
            // nameLabelLayoutItem
            // 
            this.nameLabelLayoutItem.Control = this.nameLabel;
            this.nameLabelLayoutItem.Location = new System.Drawing.Point(0, 165);
            this.nameLabelLayoutItem.Name = "nameLabelLayoutItem";
            this.nameLabelLayoutItem.Size = new System.Drawing.Size(76, 19);
            this.nameLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.nameLabelLayoutItem.TextVisible = false;
            // 
            // nameTextLayoutItem
            // 
            this.nameTextLayoutItem.Control = this.nameText;
            this.nameTextLayoutItem.Location = new System.Drawing.Point(0, 184);
            this.nameTextLayoutItem.Name = "nameTextLayoutItem";
            this.nameTextLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.nameTextLayoutItem.Size = new System.Drawing.Size(353, 36);
            this.nameTextLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.nameTextLayoutItem.TextVisible = false;
            // 
            // typeLabelLayoutItem
            // 
            this.typeLabelLayoutItem.Control = this.typeLabel;
            this.typeLabelLayoutItem.Location = new System.Drawing.Point(0, 220);
            this.typeLabelLayoutItem.Name = "typeLabelLayoutItem";
            this.typeLabelLayoutItem.Size = new System.Drawing.Size(353, 19);
            this.typeLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.typeLabelLayoutItem.TextVisible = false;
            // 
            // typeLayoutItem
            // 
            this.typeLayoutItem.Control = this.typeCombo;
            this.typeLayoutItem.Location = new System.Drawing.Point(0, 239);
            this.typeLayoutItem.Name = "typeLayoutItem";
            this.typeLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.typeLayoutItem.Size = new System.Drawing.Size(353, 36);
            this.typeLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.typeLayoutItem.TextVisible = false;
            // 
            // unitLabelLayoutItem
            // 
            this.unitLabelLayoutItem.Control = this.unitLabel;
            this.unitLabelLayoutItem.Location = new System.Drawing.Point(0, 275);
            this.unitLabelLayoutItem.Name = "unitLabelLayoutItem";
            this.unitLabelLayoutItem.Size = new System.Drawing.Size(76, 19);
            this.unitLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.unitLabelLayoutItem.TextVisible = false;
            // 
            // decimalLabelLayoutItem
            // 
            this.decimalLabelLayoutItem.Control = this.decimalLabel;
            this.decimalLabelLayoutItem.Location = new System.Drawing.Point(0, 385);
            this.decimalLabelLayoutItem.Name = "decimalLabelLayoutItem";
            this.decimalLabelLayoutItem.Size = new System.Drawing.Size(100, 19);
            this.decimalLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.decimalLabelLayoutItem.TextVisible = false;
            // 
            // decimalTextLayoutItem
            // 
            this.decimalTextLayoutItem.Control = this.decimalCombo;
            this.decimalTextLayoutItem.Location = new System.Drawing.Point(0, 404);
            this.decimalTextLayoutItem.Name = "decimalTextLayoutItem";
            this.decimalTextLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.decimalTextLayoutItem.Size = new System.Drawing.Size(353, 36);
            this.decimalTextLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.decimalTextLayoutItem.TextVisible = false;
            // 
            // nameHintLayoutItem
            // 
            this.nameHintLayoutItem.Control = this.nameHintLabel;
            this.nameHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.nameHintLayoutItem.Location = new System.Drawing.Point(76, 165);
            this.nameHintLayoutItem.Name = "nameHintLayoutItem";
            this.nameHintLayoutItem.Size = new System.Drawing.Size(277, 19);
            this.nameHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.nameHintLayoutItem.TextVisible = false;
            // 
            // unitHintLabelLayoutItem
            // 
            this.unitHintLabelLayoutItem.Control = this.unitHintLabel;
            this.unitHintLabelLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.unitHintLabelLayoutItem.Location = new System.Drawing.Point(76, 275);
            this.unitHintLabelLayoutItem.Name = "unitHintLabelLayoutItem";
            this.unitHintLabelLayoutItem.Size = new System.Drawing.Size(277, 19);
            this.unitHintLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.unitHintLabelLayoutItem.TextVisible = false;
            // 
            // decimalHintLayoutItem
            // 
            this.decimalHintLayoutItem.Control = this.decimalHintLabel;
            this.decimalHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.decimalHintLayoutItem.Location = new System.Drawing.Point(100, 385);
            this.decimalHintLayoutItem.Name = "decimalHintLayoutItem";
            this.decimalHintLayoutItem.Size = new System.Drawing.Size(253, 19);
            this.decimalHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.decimalHintLayoutItem.TextVisible = false;
            // 
            // unitLayoutItem
            // 
            this.unitLayoutItem.Control = this.unitCombo;
            this.unitLayoutItem.Location = new System.Drawing.Point(0, 294);
            this.unitLayoutItem.Name = "unitLayoutItem";
            this.unitLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.unitLayoutItem.Size = new System.Drawing.Size(353, 36);
            this.unitLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.unitLayoutItem.TextVisible = false;
            // 
            // columnPositionLabelLayoutItem
            // 
            this.columnPositionLabelLayoutItem.Control = this.columnPositionLabel;
            this.columnPositionLabelLayoutItem.Location = new System.Drawing.Point(0, 55);
            this.columnPositionLabelLayoutItem.Name = "columnPositionLabelLayoutItem";
            this.columnPositionLabelLayoutItem.Size = new System.Drawing.Size(353, 19);
            this.columnPositionLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.columnPositionLabelLayoutItem.TextVisible = false;
            // 
            // columnPositionLayoutItem
            // 
            this.columnPositionLayoutItem.Control = this.columnPositionText;
            this.columnPositionLayoutItem.Location = new System.Drawing.Point(0, 74);
            this.columnPositionLayoutItem.Name = "columnPositionLayoutItem";
            this.columnPositionLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.columnPositionLayoutItem.Size = new System.Drawing.Size(353, 36);
            this.columnPositionLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.columnPositionLayoutItem.TextVisible = false;
            // 
            // dataTypeLabelLayoutItem
            // 
            this.dataTypeLabelLayoutItem.Control = this.dataTypeLabel;
            this.dataTypeLabelLayoutItem.Location = new System.Drawing.Point(0, 110);
            this.dataTypeLabelLayoutItem.Name = "dataTypeLabelLayoutItem";
            this.dataTypeLabelLayoutItem.Size = new System.Drawing.Size(353, 19);
            this.dataTypeLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.dataTypeLabelLayoutItem.TextVisible = false;
            // 
            // dataTypeLayoutItem
            // 
            this.dataTypeLayoutItem.Control = this.dataTypeCombo;
            this.dataTypeLayoutItem.Location = new System.Drawing.Point(0, 129);
            this.dataTypeLayoutItem.Name = "dataTypeLayoutItem";
            this.dataTypeLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.dataTypeLayoutItem.Size = new System.Drawing.Size(353, 36);
            this.dataTypeLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.dataTypeLayoutItem.TextVisible = false;
            // 
            // multiplierLabelLayoutItem
            // 
            this.multiplierLabelLayoutItem.Control = this.multiplierLabel;
            this.multiplierLabelLayoutItem.Location = new System.Drawing.Point(0, 330);
            this.multiplierLabelLayoutItem.Name = "multiplierLabelLayoutItem";
            this.multiplierLabelLayoutItem.Size = new System.Drawing.Size(40, 19);
            this.multiplierLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.multiplierLabelLayoutItem.TextVisible = false;
            // 
            // multiplierLayoutItem
            // 
            this.multiplierLayoutItem.Control = this.multiplierText;
            this.multiplierLayoutItem.Location = new System.Drawing.Point(0, 349);
            this.multiplierLayoutItem.Name = "multiplierLayoutItem";
            this.multiplierLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.multiplierLayoutItem.Size = new System.Drawing.Size(353, 36);
            this.multiplierLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.multiplierLayoutItem.TextVisible = false;
            // 
            // multiplierHintLayoutItem
            // 
            this.multiplierHintLayoutItem.Control = this.multiplierHintLabel;
            this.multiplierHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.multiplierHintLayoutItem.Location = new System.Drawing.Point(40, 330);
            this.multiplierHintLayoutItem.Name = "multiplierHintLayoutItem";
            this.multiplierHintLayoutItem.Size = new System.Drawing.Size(313, 19);
            this.multiplierHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.multiplierHintLayoutItem.TextVisible = false;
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
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 472);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(353, 36);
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
            this.emptySpaceItem3.Size = new System.Drawing.Size(53, 26);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.okButton;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(53, 10);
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
            this.layoutControlItem4.Location = new System.Drawing.Point(203, 10);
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
            this.emptySpaceItem5.Location = new System.Drawing.Point(193, 10);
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
            this.emptySpaceItem6.Location = new System.Drawing.Point(343, 10);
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
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(104, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(353, 10);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 440);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(353, 32);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SettingEdgecrossPointDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 528);
            this.Controls.Add(this.mainLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(375, 560);
            this.Name = "SettingEdgecrossPointDialogView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edgecross計測点の変更";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingEdgecrossPointDialogView_FormClosing);
            this.Load += new System.EventHandler(this.SettingEdgecrossPointDialogView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiplierText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnPositionText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalTextLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitHintLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnPositionLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnPositionLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiplierLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiplierLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiplierHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl typeLabel;
        private DevExpress.XtraEditors.LabelControl unitLabel;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.TextEdit nameText;
        private DevExpress.XtraEditors.ComboBoxEdit typeCombo;
        private DevExpress.XtraEditors.TextEdit idText;
        private DevExpress.XtraEditors.LabelControl idLabel;
        private DevExpress.XtraEditors.LabelControl decimalLabel;
        private DevExpress.XtraEditors.ComboBoxEdit decimalCombo;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraEditors.LabelControl decimalHintLabel;
        private DevExpress.XtraEditors.LabelControl unitHintLabel;
        private DevExpress.XtraEditors.LabelControl nameHintLabel;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem idLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem idTextLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameTextLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem typeLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem typeLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem unitLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalTextLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem unitHintLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalHintLayoutItem;
        private DevExpress.XtraEditors.ComboBoxEdit unitCombo;
        private DevExpress.XtraLayout.LayoutControlItem unitLayoutItem;
        private DevExpress.XtraEditors.TextEdit multiplierText;
        private DevExpress.XtraEditors.TextEdit columnPositionText;
        private DevExpress.XtraEditors.LabelControl multiplierLabel;
        private DevExpress.XtraEditors.LabelControl columnPositionLabel;
        private DevExpress.XtraLayout.LayoutControlItem columnPositionLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem multiplierLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem columnPositionLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem multiplierLayoutItem;
        private DevExpress.XtraEditors.TextEdit dataTypeCombo;
        private DevExpress.XtraEditors.LabelControl dataTypeLabel;
        private DevExpress.XtraLayout.LayoutControlItem dataTypeLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem dataTypeLayoutItem;
        private DevExpress.XtraEditors.LabelControl multiplierHintLabel;
        private DevExpress.XtraLayout.LayoutControlItem multiplierHintLayoutItem;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}

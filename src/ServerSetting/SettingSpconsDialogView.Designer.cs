namespace EdgeApp.ServerSetting
{
    partial class SettingSpconsDialogView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingSpconsDialogView));
            this.nameText = new DevExpress.XtraEditors.TextEdit();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.productionPointToolTipLabel = new DevExpress.XtraEditors.LabelControl();
            this.productionPointHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.energyPointHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.energyPointToolTipLabel = new DevExpress.XtraEditors.LabelControl();
            this.decimalLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.productionPointText = new DevExpress.XtraEditors.TextEdit();
            this.decimalCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.productionPointLabel = new DevExpress.XtraEditors.LabelControl();
            this.decimalHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.energyPointText = new DevExpress.XtraEditors.TextEdit();
            this.energyPointLabel = new DevExpress.XtraEditors.LabelControl();
            this.idHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.idLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.idText = new DevExpress.XtraEditors.TextEdit();
            this.unitText = new DevExpress.XtraEditors.TextEdit();
            this.mainLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.unitLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.idHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.idLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.idLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.energyPointLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.energyPointToolTipLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.energyPointLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.productionLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.productionPointToolTipLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.productionPointLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.energyPointHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.productionPointHintLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.decimalHintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.treeListLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.treeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pointTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.unitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.typeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.treeListLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.treeListHintLabelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeListLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeListComboLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.nameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productionPointText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointToolTipLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionPointToolTipLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionPointLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionPointHintLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalHintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutControl)).BeginInit();
            this.treeListLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListHintLabelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListComboLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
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
            this.mainLayoutControl.Controls.Add(this.productionPointToolTipLabel);
            this.mainLayoutControl.Controls.Add(this.productionPointHintLabel);
            this.mainLayoutControl.Controls.Add(this.energyPointHintLabel);
            this.mainLayoutControl.Controls.Add(this.energyPointToolTipLabel);
            this.mainLayoutControl.Controls.Add(this.decimalLabel);
            this.mainLayoutControl.Controls.Add(this.unitHintLabel);
            this.mainLayoutControl.Controls.Add(this.productionPointText);
            this.mainLayoutControl.Controls.Add(this.decimalCombo);
            this.mainLayoutControl.Controls.Add(this.productionPointLabel);
            this.mainLayoutControl.Controls.Add(this.decimalHintLabel);
            this.mainLayoutControl.Controls.Add(this.nameHintLabel);
            this.mainLayoutControl.Controls.Add(this.energyPointText);
            this.mainLayoutControl.Controls.Add(this.energyPointLabel);
            this.mainLayoutControl.Controls.Add(this.idHintLabel);
            this.mainLayoutControl.Controls.Add(this.idLabel);
            this.mainLayoutControl.Controls.Add(this.nameLabel);
            this.mainLayoutControl.Controls.Add(this.unitLabel);
            this.mainLayoutControl.Controls.Add(this.nameText);
            this.mainLayoutControl.Controls.Add(this.idText);
            this.mainLayoutControl.Controls.Add(this.unitText);
            this.mainLayoutControl.Location = new System.Drawing.Point(12, 12);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1092, 153, 650, 400);
            this.mainLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.mainLayoutControl.Root = this.mainLayoutGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(448, 519);
            this.mainLayoutControl.TabIndex = 14;
            this.mainLayoutControl.Text = "layoutControl2";
            // 
            // productionPointToolTipLabel
            // 
            this.productionPointToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("productionPointToolTipLabel.ImageOptions.Image")));
            this.productionPointToolTipLabel.Location = new System.Drawing.Point(90, 304);
            this.productionPointToolTipLabel.Name = "productionPointToolTipLabel";
            this.productionPointToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.productionPointToolTipLabel.StyleController = this.mainLayoutControl;
            this.productionPointToolTipLabel.TabIndex = 13;
            // 
            // productionPointHintLabel
            // 
            this.productionPointHintLabel.Location = new System.Drawing.Point(386, 304);
            this.productionPointHintLabel.Name = "productionPointHintLabel";
            this.productionPointHintLabel.Size = new System.Drawing.Size(60, 15);
            this.productionPointHintLabel.StyleController = this.mainLayoutControl;
            this.productionPointHintLabel.TabIndex = 9;
            this.productionPointHintLabel.Text = "(パルスのみ)";
            // 
            // energyPointHintLabel
            // 
            this.energyPointHintLabel.Location = new System.Drawing.Point(386, 248);
            this.energyPointHintLabel.Name = "energyPointHintLabel";
            this.energyPointHintLabel.Size = new System.Drawing.Size(60, 15);
            this.energyPointHintLabel.StyleController = this.mainLayoutControl;
            this.energyPointHintLabel.TabIndex = 10;
            this.energyPointHintLabel.Text = "(パルスのみ)";
            // 
            // energyPointToolTipLabel
            // 
            this.energyPointToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("energyPointToolTipLabel.ImageOptions.Image")));
            this.energyPointToolTipLabel.Location = new System.Drawing.Point(115, 248);
            this.energyPointToolTipLabel.Name = "energyPointToolTipLabel";
            this.energyPointToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.energyPointToolTipLabel.StyleController = this.mainLayoutControl;
            this.energyPointToolTipLabel.TabIndex = 12;
            // 
            // decimalLabel
            // 
            this.decimalLabel.Location = new System.Drawing.Point(2, 193);
            this.decimalLabel.Name = "decimalLabel";
            this.decimalLabel.Size = new System.Drawing.Size(96, 15);
            this.decimalLabel.StyleController = this.mainLayoutControl;
            this.decimalLabel.TabIndex = 1;
            this.decimalLabel.Text = "小数点以下桁数：";
            // 
            // unitHintLabel
            // 
            this.unitHintLabel.Location = new System.Drawing.Point(299, 138);
            this.unitHintLabel.Name = "unitHintLabel";
            this.unitHintLabel.Size = new System.Drawing.Size(147, 15);
            this.unitHintLabel.StyleController = this.mainLayoutControl;
            this.unitHintLabel.TabIndex = 17;
            this.unitHintLabel.Text = "(計測値計測点より自動選択)";
            // 
            // productionPointText
            // 
            this.productionPointText.AllowDrop = true;
            this.productionPointText.Location = new System.Drawing.Point(32, 324);
            this.productionPointText.Name = "productionPointText";
            this.productionPointText.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.productionPointText_KeyDown);
            this.productionPointText.Size = new System.Drawing.Size(414, 22);
            this.productionPointText.StyleController = this.mainLayoutControl;
            this.productionPointText.TabIndex = 5;
            this.productionPointText.DragDrop += new System.Windows.Forms.DragEventHandler(this.productionPointText_DragDrop);
            this.productionPointText.DragEnter += new System.Windows.Forms.DragEventHandler(this.productionPointText_DragEnter);
            // 
            // decimalCombo
            // 
            this.decimalCombo.EditValue = "";
            this.decimalCombo.Location = new System.Drawing.Point(32, 212);
            this.decimalCombo.Name = "decimalCombo";
            this.decimalCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.decimalCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.decimalCombo.Size = new System.Drawing.Size(414, 22);
            this.decimalCombo.StyleController = this.mainLayoutControl;
            this.decimalCombo.TabIndex = 3;
            // 
            // productionPointLabel
            // 
            this.productionPointLabel.Location = new System.Drawing.Point(2, 304);
            this.productionPointLabel.Name = "productionPointLabel";
            this.productionPointLabel.Size = new System.Drawing.Size(84, 15);
            this.productionPointLabel.StyleController = this.mainLayoutControl;
            this.productionPointLabel.TabIndex = 1;
            this.productionPointLabel.Text = "生産数計測点：";
            // 
            // decimalHintLabel
            // 
            this.decimalHintLabel.Location = new System.Drawing.Point(388, 193);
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
            // energyPointText
            // 
            this.energyPointText.AllowDrop = true;
            this.energyPointText.Location = new System.Drawing.Point(32, 268);
            this.energyPointText.Name = "energyPointText";
            this.energyPointText.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.energyPointText_KeyDown);
            this.energyPointText.Size = new System.Drawing.Size(414, 22);
            this.energyPointText.StyleController = this.mainLayoutControl;
            this.energyPointText.TabIndex = 4;
            this.energyPointText.DragDrop += new System.Windows.Forms.DragEventHandler(this.energyPointText_DragDrop);
            this.energyPointText.DragEnter += new System.Windows.Forms.DragEventHandler(this.energyPoint_DragEnter);
            // 
            // energyPointLabel
            // 
            this.energyPointLabel.Location = new System.Drawing.Point(2, 248);
            this.energyPointLabel.Name = "energyPointLabel";
            this.energyPointLabel.Size = new System.Drawing.Size(109, 15);
            this.energyPointLabel.StyleController = this.mainLayoutControl;
            this.energyPointLabel.TabIndex = 1;
            this.energyPointLabel.Text = "エネルギー量計測点：";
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
            // idLabel
            // 
            this.idLabel.Location = new System.Drawing.Point(2, 28);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(72, 15);
            this.idLabel.StyleController = this.mainLayoutControl;
            this.idLabel.TabIndex = 1;
            this.idLabel.Text = "計測点ＩＤ：";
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
            // unitLabel
            // 
            this.unitLabel.Location = new System.Drawing.Point(2, 138);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(72, 15);
            this.unitLabel.StyleController = this.mainLayoutControl;
            this.unitLabel.TabIndex = 1;
            this.unitLabel.Text = "計測点単位：";
            // 
            // idText
            // 
            this.idText.Location = new System.Drawing.Point(32, 47);
            this.idText.Name = "idText";
            this.idText.Properties.MaxLength = 5;
            this.idText.Size = new System.Drawing.Size(414, 22);
            this.idText.StyleController = this.mainLayoutControl;
            this.idText.TabIndex = 0;
            // 
            // unitText
            // 
            this.unitText.Location = new System.Drawing.Point(32, 157);
            this.unitText.Name = "unitText";
            this.unitText.Size = new System.Drawing.Size(414, 22);
            this.unitText.StyleController = this.mainLayoutControl;
            this.unitText.TabIndex = 2;
            // 
            // mainLayoutGroup
            // 
            this.mainLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.mainLayoutGroup.GroupBordersVisible = false;
            this.mainLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.unitLayoutItem,
            this.idHintLayoutItem,
            this.nameHintLayoutItem,
            this.unitHintLayoutItem,
            this.idLabelLayoutItem,
            this.idLayoutItem,
            this.nameLabelLayoutItem,
            this.nameLayoutItem,
            this.unitLabelLayoutItem,
            this.energyPointLabelLayoutItem,
            this.energyPointToolTipLayoutItem,
            this.energyPointLayoutItem,
            this.productionLabelLayoutItem,
            this.productionPointToolTipLayoutItem,
            this.productionPointLayoutItem,
            this.energyPointHintLayoutItem,
            this.productionPointHintLabelLayoutItem,
            this.decimalLayoutItem,
            this.decimalLabelLayoutItem,
            this.decimalHintLayoutItem,
            this.emptySpaceItem1,
            this.emptySpaceItem7});
            this.mainLayoutGroup.Name = "Root";
            this.mainLayoutGroup.Size = new System.Drawing.Size(448, 519);
            this.mainLayoutGroup.TextVisible = false;
            // 
            // unitLayoutItem
            // 
            this.unitLayoutItem.Control = this.unitText;
            this.unitLayoutItem.Location = new System.Drawing.Point(0, 155);
            this.unitLayoutItem.Name = "unitLayoutItem";
            this.unitLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.unitLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.unitLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.unitLayoutItem.TextVisible = false;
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
            // unitHintLayoutItem
            // 
            this.unitHintLayoutItem.Control = this.unitHintLabel;
            this.unitHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.unitHintLayoutItem.Location = new System.Drawing.Point(76, 136);
            this.unitHintLayoutItem.Name = "unitHintLayoutItem";
            this.unitHintLayoutItem.Size = new System.Drawing.Size(372, 19);
            this.unitHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.unitHintLayoutItem.TextVisible = false;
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
            // unitLabelLayoutItem
            // 
            this.unitLabelLayoutItem.Control = this.unitLabel;
            this.unitLabelLayoutItem.Location = new System.Drawing.Point(0, 136);
            this.unitLabelLayoutItem.Name = "unitLabelLayoutItem";
            this.unitLabelLayoutItem.Size = new System.Drawing.Size(76, 19);
            this.unitLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.unitLabelLayoutItem.TextVisible = false;
            // 
            // energyPointLabelLayoutItem
            // 
            this.energyPointLabelLayoutItem.Control = this.energyPointLabel;
            this.energyPointLabelLayoutItem.Location = new System.Drawing.Point(0, 246);
            this.energyPointLabelLayoutItem.Name = "energyPointLabelLayoutItem";
            this.energyPointLabelLayoutItem.Size = new System.Drawing.Size(113, 20);
            this.energyPointLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLabelLayoutItem.TextVisible = false;
            // 
            // energyPointToolTipLayoutItem
            // 
            this.energyPointToolTipLayoutItem.Control = this.energyPointToolTipLabel;
            this.energyPointToolTipLayoutItem.Location = new System.Drawing.Point(113, 246);
            this.energyPointToolTipLayoutItem.Name = "energyPointToolTipLayoutItem";
            this.energyPointToolTipLayoutItem.Size = new System.Drawing.Size(20, 20);
            this.energyPointToolTipLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointToolTipLayoutItem.TextVisible = false;
            // 
            // energyPointLayoutItem
            // 
            this.energyPointLayoutItem.Control = this.energyPointText;
            this.energyPointLayoutItem.Location = new System.Drawing.Point(0, 266);
            this.energyPointLayoutItem.Name = "energyPointLayoutItem";
            this.energyPointLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.energyPointLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.energyPointLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLayoutItem.TextVisible = false;
            // 
            // productionLabelLayoutItem
            // 
            this.productionLabelLayoutItem.Control = this.productionPointLabel;
            this.productionLabelLayoutItem.Location = new System.Drawing.Point(0, 302);
            this.productionLabelLayoutItem.Name = "productionLabelLayoutItem";
            this.productionLabelLayoutItem.Size = new System.Drawing.Size(88, 20);
            this.productionLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.productionLabelLayoutItem.TextVisible = false;
            // 
            // productionPointToolTipLayoutItem
            // 
            this.productionPointToolTipLayoutItem.Control = this.productionPointToolTipLabel;
            this.productionPointToolTipLayoutItem.Location = new System.Drawing.Point(88, 302);
            this.productionPointToolTipLayoutItem.Name = "productionPointToolTipLayoutItem";
            this.productionPointToolTipLayoutItem.Size = new System.Drawing.Size(20, 20);
            this.productionPointToolTipLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.productionPointToolTipLayoutItem.TextVisible = false;
            // 
            // productionPointLayoutItem
            // 
            this.productionPointLayoutItem.Control = this.productionPointText;
            this.productionPointLayoutItem.Location = new System.Drawing.Point(0, 322);
            this.productionPointLayoutItem.Name = "productionPointLayoutItem";
            this.productionPointLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.productionPointLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.productionPointLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.productionPointLayoutItem.TextVisible = false;
            // 
            // energyPointHintLayoutItem
            // 
            this.energyPointHintLayoutItem.Control = this.energyPointHintLabel;
            this.energyPointHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.energyPointHintLayoutItem.Location = new System.Drawing.Point(133, 246);
            this.energyPointHintLayoutItem.Name = "energyPointHintLayoutItem";
            this.energyPointHintLayoutItem.Size = new System.Drawing.Size(315, 20);
            this.energyPointHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointHintLayoutItem.TextVisible = false;
            // 
            // productionPointHintLabelLayoutItem
            // 
            this.productionPointHintLabelLayoutItem.Control = this.productionPointHintLabel;
            this.productionPointHintLabelLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.productionPointHintLabelLayoutItem.Location = new System.Drawing.Point(108, 302);
            this.productionPointHintLabelLayoutItem.Name = "productionPointHintLabelLayoutItem";
            this.productionPointHintLabelLayoutItem.Size = new System.Drawing.Size(340, 20);
            this.productionPointHintLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.productionPointHintLabelLayoutItem.TextVisible = false;
            // 
            // decimalLayoutItem
            // 
            this.decimalLayoutItem.Control = this.decimalCombo;
            this.decimalLayoutItem.Location = new System.Drawing.Point(0, 210);
            this.decimalLayoutItem.Name = "decimalLayoutItem";
            this.decimalLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.decimalLayoutItem.Size = new System.Drawing.Size(448, 36);
            this.decimalLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.decimalLayoutItem.TextVisible = false;
            // 
            // decimalLabelLayoutItem
            // 
            this.decimalLabelLayoutItem.Control = this.decimalLabel;
            this.decimalLabelLayoutItem.Location = new System.Drawing.Point(0, 191);
            this.decimalLabelLayoutItem.Name = "decimalLabelLayoutItem";
            this.decimalLabelLayoutItem.Size = new System.Drawing.Size(100, 19);
            this.decimalLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.decimalLabelLayoutItem.TextVisible = false;
            // 
            // decimalHintLayoutItem
            // 
            this.decimalHintLayoutItem.Control = this.decimalHintLabel;
            this.decimalHintLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.decimalHintLayoutItem.Location = new System.Drawing.Point(100, 191);
            this.decimalHintLayoutItem.Name = "decimalHintLayoutItem";
            this.decimalHintLayoutItem.Size = new System.Drawing.Size(348, 19);
            this.decimalHintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.decimalHintLayoutItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 358);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(448, 161);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem2";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(448, 26);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.Text = "emptySpaceItem2";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // treeListLayoutControl
            // 
            this.treeListLayoutControl.AllowCustomization = false;
            this.treeListLayoutControl.Controls.Add(this.treeCombo);
            this.treeListLayoutControl.Controls.Add(this.pointTreeList);
            this.treeListLayoutControl.Controls.Add(this.treeListHintLabel);
            this.treeListLayoutControl.Location = new System.Drawing.Point(464, 12);
            this.treeListLayoutControl.Name = "treeListLayoutControl";
            this.treeListLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1033, 163, 650, 400);
            this.treeListLayoutControl.Root = this.treeListLayoutGroup;
            this.treeListLayoutControl.Size = new System.Drawing.Size(474, 519);
            this.treeListLayoutControl.TabIndex = 15;
            this.treeListLayoutControl.Text = "layoutControl1";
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
            this.treeCombo.TabIndex = 6;
            this.treeCombo.SelectedIndexChanged += new System.EventHandler(this.treeCombo_SelectedIndexChanged);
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
            // treeListHintLabel
            // 
            this.treeListHintLabel.Appearance.Options.UseTextOptions = true;
            this.treeListHintLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.treeListHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.treeListHintLabel.Location = new System.Drawing.Point(2, 2);
            this.treeListHintLabel.Name = "treeListHintLabel";
            this.treeListHintLabel.Size = new System.Drawing.Size(470, 15);
            this.treeListHintLabel.StyleController = this.treeListLayoutControl;
            this.treeListHintLabel.TabIndex = 16;
            this.treeListHintLabel.Text = "左側の『計測値計測点』と『時間帯計測点』にドラッグ＆ドロップすると、計測点を登録できます。";
            // 
            // treeListLayoutGroup
            // 
            this.treeListLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.treeListLayoutGroup.GroupBordersVisible = false;
            this.treeListLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.treeListHintLabelLayoutItem,
            this.treeListLayoutItem,
            this.treeListComboLayoutItem});
            this.treeListLayoutGroup.Name = "treeListLayoutGroup";
            this.treeListLayoutGroup.Size = new System.Drawing.Size(474, 519);
            this.treeListLayoutGroup.TextVisible = false;
            // 
            // treeListHintLabelLayoutItem
            // 
            this.treeListHintLabelLayoutItem.Control = this.treeListHintLabel;
            this.treeListHintLabelLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.treeListHintLabelLayoutItem.Name = "treeListHintLabelLayoutItem";
            this.treeListHintLabelLayoutItem.Size = new System.Drawing.Size(474, 19);
            this.treeListHintLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.treeListHintLabelLayoutItem.TextVisible = false;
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
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.treeListLayoutControl);
            this.layoutControl1.Controls.Add(this.mainLayoutControl);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1000, 339, 650, 400);
            this.layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(950, 579);
            this.layoutControl1.TabIndex = 16;
            this.layoutControl1.Text = "layoutControl1";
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
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlGroup2});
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
            this.layoutControlItem2.MinSize = new System.Drawing.Size(108, 73);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(478, 523);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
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
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 533);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(445, 26);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(445, 26);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(930, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SettingSpconsDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 579);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(952, 611);
            this.Name = "SettingSpconsDialogView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "原単位計測点の追加";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingSpconsDialogView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.productionPointText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointToolTipLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionPointToolTipLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionPointLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionPointHintLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalHintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutControl)).EndInit();
            this.treeListLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListHintLabelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListComboLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion
        private DevExpress.XtraEditors.TextEdit nameText;
        private DevExpress.XtraEditors.TextEdit energyPointText;
        private DevExpress.XtraEditors.TextEdit productionPointText;
        private DevExpress.XtraEditors.LabelControl unitLabel;
        private DevExpress.XtraEditors.LabelControl energyPointLabel;
        private DevExpress.XtraEditors.LabelControl productionPointLabel;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.TextEdit idText;
        private DevExpress.XtraEditors.LabelControl idLabel;
        private DevExpress.XtraEditors.LabelControl decimalLabel;
        private DevExpress.XtraEditors.LabelControl productionPointHintLabel;
        private DevExpress.XtraEditors.LabelControl energyPointHintLabel;
        private DevExpress.XtraEditors.LabelControl energyPointToolTipLabel;
        private DevExpress.XtraEditors.LabelControl productionPointToolTipLabel;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraEditors.ComboBoxEdit decimalCombo;
        private DevExpress.XtraEditors.LabelControl decimalHintLabel;
        private DevExpress.XtraEditors.LabelControl nameHintLabel;
        private DevExpress.XtraEditors.LabelControl idHintLabel;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem unitLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem idHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem idLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem idLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem nameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem unitLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem energyPointLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem energyPointToolTipLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem energyPointLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem productionLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem productionPointToolTipLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem productionPointLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem decimalLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem energyPointHintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem productionPointHintLabelLayoutItem;
        private DevExpress.XtraLayout.LayoutControl treeListLayoutControl;
        private DevExpress.XtraEditors.LabelControl treeListHintLabel;
        private DevExpress.XtraLayout.LayoutControlGroup treeListLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem treeListHintLabelLayoutItem;
        private DevExpress.XtraTreeList.TreeList pointTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn unitColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn typeColumn;
        private DevExpress.XtraLayout.LayoutControlItem treeListLayoutItem;
        private DevExpress.XtraEditors.ComboBoxEdit treeCombo;
        private DevExpress.XtraLayout.LayoutControlItem treeListComboLayoutItem;
        private DevExpress.XtraEditors.LabelControl unitHintLabel;
        private DevExpress.XtraLayout.LayoutControlItem unitHintLayoutItem;
        private DevExpress.XtraEditors.TextEdit unitText;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}

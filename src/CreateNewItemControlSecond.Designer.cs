namespace EdgeApp
{
    partial class CreateNewItemControlSecond
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.bodyPanel = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlSetting = new DevExpress.XtraLayout.LayoutControl();
            this.panelControlAxisY = new DevExpress.XtraEditors.PanelControl();
            this.axisYLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.axisYLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControlAxisX = new DevExpress.XtraEditors.PanelControl();
            this.axisXLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.divisionNumberComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.axisXLabel = new DevExpress.XtraEditors.LabelControl();
            this.analysisMethodLabel = new DevExpress.XtraEditors.LabelControl();
            this.captionLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroupSetting = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemText = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMethod = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAxisX = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAxisXText = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemAxisYText = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAxisY = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemCenter = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemAxisTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItemMethod = new DevExpress.XtraLayout.SimpleLabelItem();
            this.footerPanel = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlButton = new DevExpress.XtraLayout.LayoutControl();
            this.backButton = new DevExpress.XtraEditors.SimpleButton();
            this.nextButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroupButton = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNext = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemButtonTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemButtonBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemButtonRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.headerPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerThirdPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerThirdLabel = new DevExpress.XtraEditors.LabelControl();
            this.headerBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerSecondPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerSecondLabel = new DevExpress.XtraEditors.LabelControl();
            this.headerTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerFirstPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerFirstLabel = new DevExpress.XtraEditors.LabelControl();
            this.headerRightPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerLeftPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).BeginInit();
            this.bodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSetting)).BeginInit();
            this.layoutControlSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlAxisY)).BeginInit();
            this.panelControlAxisY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axisYLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlAxisX)).BeginInit();
            this.panelControlAxisX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axisXLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divisionNumberComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisXText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisYText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemAxisTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerPanel)).BeginInit();
            this.footerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButton)).BeginInit();
            this.layoutControlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemButtonTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemButtonBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemButtonRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerThirdPanel)).BeginInit();
            this.headerThirdPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerBottomPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerSecondPanel)).BeginInit();
            this.headerSecondPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerTopPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerFirstPanel)).BeginInit();
            this.headerFirstPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerRightPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerLeftPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // bodyPanel
            // 
            this.bodyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bodyPanel.Controls.Add(this.layoutControlSetting);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(0, 56);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(817, 462);
            this.bodyPanel.TabIndex = 23;
            // 
            // layoutControlSetting
            // 
            this.layoutControlSetting.AllowCustomization = false;
            this.layoutControlSetting.Controls.Add(this.panelControlAxisY);
            this.layoutControlSetting.Controls.Add(this.axisYLabel);
            this.layoutControlSetting.Controls.Add(this.panelControlAxisX);
            this.layoutControlSetting.Controls.Add(this.axisXLabel);
            this.layoutControlSetting.Controls.Add(this.analysisMethodLabel);
            this.layoutControlSetting.Controls.Add(this.captionLabel);
            this.layoutControlSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlSetting.Location = new System.Drawing.Point(0, 0);
            this.layoutControlSetting.Name = "layoutControlSetting";
            this.layoutControlSetting.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1173, 293, 650, 400);
            this.layoutControlSetting.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlSetting.Root = this.layoutControlGroupSetting;
            this.layoutControlSetting.Size = new System.Drawing.Size(817, 462);
            this.layoutControlSetting.TabIndex = 18;
            this.layoutControlSetting.Text = "layoutControl1";
            // 
            // panelControlAxisY
            // 
            this.panelControlAxisY.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlAxisY.Controls.Add(this.axisYLookUpEdit);
            this.panelControlAxisY.Location = new System.Drawing.Point(441, 97);
            this.panelControlAxisY.Name = "panelControlAxisY";
            this.panelControlAxisY.Size = new System.Drawing.Size(334, 37);
            this.panelControlAxisY.TabIndex = 18;
            // 
            // axisYLookUpEdit
            // 
            this.axisYLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisYLookUpEdit.Location = new System.Drawing.Point(0, 0);
            this.axisYLookUpEdit.Name = "axisYLookUpEdit";
            this.axisYLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.axisYLookUpEdit.Properties.DropDownRows = 3;
            this.axisYLookUpEdit.Properties.PopupSizeable = false;
            this.axisYLookUpEdit.Properties.ShowFooter = false;
            this.axisYLookUpEdit.Size = new System.Drawing.Size(334, 22);
            this.axisYLookUpEdit.TabIndex = 2;
            this.axisYLookUpEdit.EditValueChanged += new System.EventHandler(this.lookUpEdit_EditValueChanged);
            // 
            // axisYLabel
            // 
            this.axisYLabel.Appearance.Options.UseTextOptions = true;
            this.axisYLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.axisYLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.axisYLabel.Location = new System.Drawing.Point(411, 78);
            this.axisYLabel.Name = "axisYLabel";
            this.axisYLabel.Size = new System.Drawing.Size(374, 15);
            this.axisYLabel.StyleController = this.layoutControlSetting;
            this.axisYLabel.TabIndex = 17;
            this.axisYLabel.Text = "系列：";
            // 
            // panelControlAxisX
            // 
            this.panelControlAxisX.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlAxisX.Controls.Add(this.axisXLookUpEdit);
            this.panelControlAxisX.Controls.Add(this.divisionNumberComboBoxEdit);
            this.panelControlAxisX.Location = new System.Drawing.Point(79, 97);
            this.panelControlAxisX.Name = "panelControlAxisX";
            this.panelControlAxisX.Size = new System.Drawing.Size(318, 37);
            this.panelControlAxisX.TabIndex = 17;
            // 
            // axisXLookUpEdit
            // 
            this.axisXLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisXLookUpEdit.Location = new System.Drawing.Point(0, 0);
            this.axisXLookUpEdit.Name = "axisXLookUpEdit";
            this.axisXLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.axisXLookUpEdit.Properties.DropDownRows = 3;
            this.axisXLookUpEdit.Properties.PopupSizeable = false;
            this.axisXLookUpEdit.Properties.ShowFooter = false;
            this.axisXLookUpEdit.Size = new System.Drawing.Size(318, 22);
            this.axisXLookUpEdit.TabIndex = 0;
            this.axisXLookUpEdit.EditValueChanged += new System.EventHandler(this.lookUpEdit_EditValueChanged);
            // 
            // divisionNumberComboBoxEdit
            // 
            this.divisionNumberComboBoxEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.divisionNumberComboBoxEdit.EditValue = "10";
            this.divisionNumberComboBoxEdit.Location = new System.Drawing.Point(0, 0);
            this.divisionNumberComboBoxEdit.Name = "divisionNumberComboBoxEdit";
            this.divisionNumberComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.divisionNumberComboBoxEdit.Properties.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "20"});
            this.divisionNumberComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.divisionNumberComboBoxEdit.Size = new System.Drawing.Size(318, 22);
            this.divisionNumberComboBoxEdit.TabIndex = 1;
            this.divisionNumberComboBoxEdit.Visible = false;
            this.divisionNumberComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.divisionNumberComboBoxEdit_SelectedIndexChanged);
            // 
            // axisXLabel
            // 
            this.axisXLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.axisXLabel.Location = new System.Drawing.Point(49, 78);
            this.axisXLabel.Name = "axisXLabel";
            this.axisXLabel.Size = new System.Drawing.Size(358, 15);
            this.axisXLabel.StyleController = this.layoutControlSetting;
            this.axisXLabel.TabIndex = 16;
            this.axisXLabel.Text = "項目(X軸)：";
            // 
            // analysisMethodLabel
            // 
            this.analysisMethodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.analysisMethodLabel.Location = new System.Drawing.Point(203, 45);
            this.analysisMethodLabel.Name = "analysisMethodLabel";
            this.analysisMethodLabel.Size = new System.Drawing.Size(582, 15);
            this.analysisMethodLabel.StyleController = this.layoutControlSetting;
            this.analysisMethodLabel.TabIndex = 16;
            this.analysisMethodLabel.Text = "分析手法（グラフ種類）：";
            // 
            // captionLabel
            // 
            this.captionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.captionLabel.Location = new System.Drawing.Point(32, 12);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(753, 15);
            this.captionLabel.StyleController = this.layoutControlSetting;
            this.captionLabel.TabIndex = 15;
            this.captionLabel.Text = "分析視点を選択します。";
            // 
            // layoutControlGroupSetting
            // 
            this.layoutControlGroupSetting.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupSetting.GroupBordersVisible = false;
            this.layoutControlGroupSetting.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemText,
            this.layoutControlItemMethod,
            this.layoutControlItemAxisX,
            this.layoutControlItemAxisXText,
            this.emptySpaceItemLeft,
            this.layoutControlItemAxisYText,
            this.layoutControlItemAxisY,
            this.emptySpaceItemCenter,
            this.emptySpaceItemTop,
            this.emptySpaceItemAxisTop,
            this.simpleLabelItemMethod});
            this.layoutControlGroupSetting.Name = "layoutControlGroupSetting";
            this.layoutControlGroupSetting.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 30, 10, 10);
            this.layoutControlGroupSetting.Size = new System.Drawing.Size(817, 462);
            this.layoutControlGroupSetting.TextVisible = false;
            // 
            // layoutControlItemText
            // 
            this.layoutControlItemText.Control = this.captionLabel;
            this.layoutControlItemText.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemText.Name = "layoutControlItemText";
            this.layoutControlItemText.Size = new System.Drawing.Size(757, 19);
            this.layoutControlItemText.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemText.TextVisible = false;
            // 
            // layoutControlItemMethod
            // 
            this.layoutControlItemMethod.Control = this.analysisMethodLabel;
            this.layoutControlItemMethod.Location = new System.Drawing.Point(171, 33);
            this.layoutControlItemMethod.Name = "layoutControlItemMethod";
            this.layoutControlItemMethod.Size = new System.Drawing.Size(586, 19);
            this.layoutControlItemMethod.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMethod.TextVisible = false;
            // 
            // layoutControlItemAxisX
            // 
            this.layoutControlItemAxisX.Control = this.panelControlAxisX;
            this.layoutControlItemAxisX.Location = new System.Drawing.Point(17, 85);
            this.layoutControlItemAxisX.MaxSize = new System.Drawing.Size(362, 41);
            this.layoutControlItemAxisX.MinSize = new System.Drawing.Size(362, 41);
            this.layoutControlItemAxisX.Name = "layoutControlItemAxisX";
            this.layoutControlItemAxisX.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 12, 2, 2);
            this.layoutControlItemAxisX.Size = new System.Drawing.Size(362, 41);
            this.layoutControlItemAxisX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAxisX.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAxisX.TextVisible = false;
            // 
            // layoutControlItemAxisXText
            // 
            this.layoutControlItemAxisXText.Control = this.axisXLabel;
            this.layoutControlItemAxisXText.Location = new System.Drawing.Point(17, 66);
            this.layoutControlItemAxisXText.Name = "layoutControlItemAxisXText";
            this.layoutControlItemAxisXText.Size = new System.Drawing.Size(362, 19);
            this.layoutControlItemAxisXText.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAxisXText.TextVisible = false;
            // 
            // emptySpaceItemLeft
            // 
            this.emptySpaceItemLeft.AllowHotTrack = false;
            this.emptySpaceItemLeft.Location = new System.Drawing.Point(0, 66);
            this.emptySpaceItemLeft.Name = "emptySpaceItemLeft";
            this.emptySpaceItemLeft.Size = new System.Drawing.Size(17, 60);
            this.emptySpaceItemLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemAxisYText
            // 
            this.layoutControlItemAxisYText.Control = this.axisYLabel;
            this.layoutControlItemAxisYText.Location = new System.Drawing.Point(379, 66);
            this.layoutControlItemAxisYText.Name = "layoutControlItemAxisYText";
            this.layoutControlItemAxisYText.Size = new System.Drawing.Size(378, 19);
            this.layoutControlItemAxisYText.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAxisYText.TextVisible = false;
            // 
            // layoutControlItemAxisY
            // 
            this.layoutControlItemAxisY.Control = this.panelControlAxisY;
            this.layoutControlItemAxisY.Location = new System.Drawing.Point(379, 85);
            this.layoutControlItemAxisY.MaxSize = new System.Drawing.Size(0, 41);
            this.layoutControlItemAxisY.MinSize = new System.Drawing.Size(35, 41);
            this.layoutControlItemAxisY.Name = "layoutControlItemAxisY";
            this.layoutControlItemAxisY.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 12, 2, 2);
            this.layoutControlItemAxisY.Size = new System.Drawing.Size(378, 41);
            this.layoutControlItemAxisY.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAxisY.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAxisY.TextVisible = false;
            // 
            // emptySpaceItemCenter
            // 
            this.emptySpaceItemCenter.AllowHotTrack = false;
            this.emptySpaceItemCenter.Location = new System.Drawing.Point(0, 126);
            this.emptySpaceItemCenter.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItemCenter.Name = "emptySpaceItemCenter";
            this.emptySpaceItemCenter.Size = new System.Drawing.Size(757, 316);
            this.emptySpaceItemCenter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemCenter.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemTop
            // 
            this.emptySpaceItemTop.AllowHotTrack = false;
            this.emptySpaceItemTop.Location = new System.Drawing.Point(0, 19);
            this.emptySpaceItemTop.MaxSize = new System.Drawing.Size(0, 14);
            this.emptySpaceItemTop.MinSize = new System.Drawing.Size(10, 14);
            this.emptySpaceItemTop.Name = "emptySpaceItemTop";
            this.emptySpaceItemTop.Size = new System.Drawing.Size(757, 14);
            this.emptySpaceItemTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemAxisTop
            // 
            this.emptySpaceItemAxisTop.AllowHotTrack = false;
            this.emptySpaceItemAxisTop.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItemAxisTop.MaxSize = new System.Drawing.Size(0, 14);
            this.emptySpaceItemAxisTop.MinSize = new System.Drawing.Size(10, 14);
            this.emptySpaceItemAxisTop.Name = "emptySpaceItemAxisTop";
            this.emptySpaceItemAxisTop.Size = new System.Drawing.Size(757, 14);
            this.emptySpaceItemAxisTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemAxisTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItemMethod
            // 
            this.simpleLabelItemMethod.AllowHotTrack = false;
            this.simpleLabelItemMethod.Location = new System.Drawing.Point(0, 33);
            this.simpleLabelItemMethod.Name = "simpleLabelItemMethod";
            this.simpleLabelItemMethod.Size = new System.Drawing.Size(171, 19);
            this.simpleLabelItemMethod.Text = "分析手法（グラフ種類）：";
            this.simpleLabelItemMethod.TextSize = new System.Drawing.Size(133, 15);
            // 
            // footerPanel
            // 
            this.footerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.footerPanel.Controls.Add(this.layoutControlButton);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Location = new System.Drawing.Point(0, 518);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(817, 62);
            this.footerPanel.TabIndex = 3;
            // 
            // layoutControlButton
            // 
            this.layoutControlButton.AllowCustomization = false;
            this.layoutControlButton.Controls.Add(this.backButton);
            this.layoutControlButton.Controls.Add(this.nextButton);
            this.layoutControlButton.Controls.Add(this.cancelButton);
            this.layoutControlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.layoutControlButton.Location = new System.Drawing.Point(393, 0);
            this.layoutControlButton.Name = "layoutControlButton";
            this.layoutControlButton.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(628, 172, 650, 400);
            this.layoutControlButton.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlButton.Root = this.layoutControlGroupButton;
            this.layoutControlButton.Size = new System.Drawing.Size(424, 62);
            this.layoutControlButton.TabIndex = 31;
            this.layoutControlButton.Text = "layoutControl6";
            // 
            // backButton
            // 
            this.backButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.backButton.Location = new System.Drawing.Point(10, 20);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(117, 22);
            this.backButton.StyleController = this.layoutControlButton;
            this.backButton.TabIndex = 2;
            this.backButton.Text = "戻る";
            this.backButton.Click += new System.EventHandler(this.simpleButtonBack_Click);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nextButton.Location = new System.Drawing.Point(147, 20);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(116, 22);
            this.nextButton.StyleController = this.layoutControlButton;
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = "次へ";
            this.nextButton.Click += new System.EventHandler(this.simpleButtonNext_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.Location = new System.Drawing.Point(283, 20);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(117, 22);
            this.cancelButton.StyleController = this.layoutControlButton;
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // layoutControlGroupButton
            // 
            this.layoutControlGroupButton.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupButton.GroupBordersVisible = false;
            this.layoutControlGroupButton.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemBack,
            this.layoutControlItemCancel,
            this.layoutControlItemNext,
            this.emptySpaceItemButtonTop,
            this.emptySpaceItemButtonBottom,
            this.emptySpaceItemButtonRight});
            this.layoutControlGroupButton.Name = "layoutControlGroupButton";
            this.layoutControlGroupButton.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupButton.Size = new System.Drawing.Size(424, 62);
            this.layoutControlGroupButton.TextLocation = DevExpress.Utils.Locations.Default;
            this.layoutControlGroupButton.TextVisible = false;
            // 
            // layoutControlItemBack
            // 
            this.layoutControlItemBack.Control = this.backButton;
            this.layoutControlItemBack.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemBack.Location = new System.Drawing.Point(0, 10);
            this.layoutControlItemBack.Name = "layoutControlItemBack";
            this.layoutControlItemBack.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItemBack.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItemBack.Size = new System.Drawing.Size(137, 42);
            this.layoutControlItemBack.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBack.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.cancelButton;
            this.layoutControlItemCancel.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemCancel.Location = new System.Drawing.Point(273, 10);
            this.layoutControlItemCancel.Name = "layoutControlItemCancel";
            this.layoutControlItemCancel.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemCancel.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItemCancel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItemCancel.Size = new System.Drawing.Size(137, 42);
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // layoutControlItemNext
            // 
            this.layoutControlItemNext.Control = this.nextButton;
            this.layoutControlItemNext.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemNext.Location = new System.Drawing.Point(137, 10);
            this.layoutControlItemNext.Name = "layoutControlItemNext";
            this.layoutControlItemNext.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemNext.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItemNext.Size = new System.Drawing.Size(136, 42);
            this.layoutControlItemNext.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemNext.TextVisible = false;
            // 
            // emptySpaceItemButtonTop
            // 
            this.emptySpaceItemButtonTop.AllowHotTrack = false;
            this.emptySpaceItemButtonTop.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItemButtonTop.Name = "emptySpaceItemButtonTop";
            this.emptySpaceItemButtonTop.Size = new System.Drawing.Size(410, 10);
            this.emptySpaceItemButtonTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemButtonBottom
            // 
            this.emptySpaceItemButtonBottom.AllowHotTrack = false;
            this.emptySpaceItemButtonBottom.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItemButtonBottom.Name = "emptySpaceItemButtonBottom";
            this.emptySpaceItemButtonBottom.Size = new System.Drawing.Size(410, 10);
            this.emptySpaceItemButtonBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemButtonRight
            // 
            this.emptySpaceItemButtonRight.AllowHotTrack = false;
            this.emptySpaceItemButtonRight.BestFitWeight = 10;
            this.emptySpaceItemButtonRight.Location = new System.Drawing.Point(410, 0);
            this.emptySpaceItemButtonRight.Name = "emptySpaceItemButtonRight";
            this.emptySpaceItemButtonRight.Size = new System.Drawing.Size(14, 62);
            this.emptySpaceItemButtonRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // headerPanel
            // 
            this.headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerPanel.Controls.Add(this.headerThirdPanel);
            this.headerPanel.Controls.Add(this.headerBottomPanel);
            this.headerPanel.Controls.Add(this.headerSecondPanel);
            this.headerPanel.Controls.Add(this.headerTopPanel);
            this.headerPanel.Controls.Add(this.headerFirstPanel);
            this.headerPanel.Controls.Add(this.headerRightPanel);
            this.headerPanel.Controls.Add(this.headerLeftPanel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(817, 56);
            this.headerPanel.TabIndex = 31;
            // 
            // headerThirdPanel
            // 
            this.headerThirdPanel.Appearance.BackColor = System.Drawing.Color.Gray;
            this.headerThirdPanel.Appearance.Options.UseBackColor = true;
            this.headerThirdPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerThirdPanel.Controls.Add(this.headerThirdLabel);
            this.headerThirdPanel.Location = new System.Drawing.Point(524, 11);
            this.headerThirdPanel.Name = "headerThirdPanel";
            this.headerThirdPanel.Size = new System.Drawing.Size(223, 33);
            this.headerThirdPanel.TabIndex = 31;
            // 
            // headerThirdLabel
            // 
            this.headerThirdLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerThirdLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerThirdLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this.headerThirdLabel.Appearance.Options.UseBackColor = true;
            this.headerThirdLabel.Appearance.Options.UseFont = true;
            this.headerThirdLabel.Appearance.Options.UseForeColor = true;
            this.headerThirdLabel.Appearance.Options.UseTextOptions = true;
            this.headerThirdLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.headerThirdLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.headerThirdLabel.Location = new System.Drawing.Point(9, 2);
            this.headerThirdLabel.Name = "headerThirdLabel";
            this.headerThirdLabel.Size = new System.Drawing.Size(196, 24);
            this.headerThirdLabel.TabIndex = 0;
            this.headerThirdLabel.Text = "項目選択";
            // 
            // headerBottomPanel
            // 
            this.headerBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.headerBottomPanel.Location = new System.Drawing.Point(41, 43);
            this.headerBottomPanel.Name = "headerBottomPanel";
            this.headerBottomPanel.Size = new System.Drawing.Size(705, 13);
            this.headerBottomPanel.TabIndex = 26;
            // 
            // headerSecondPanel
            // 
            this.headerSecondPanel.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.headerSecondPanel.Appearance.Options.UseBackColor = true;
            this.headerSecondPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerSecondPanel.Controls.Add(this.headerSecondLabel);
            this.headerSecondPanel.Location = new System.Drawing.Point(279, 11);
            this.headerSecondPanel.Name = "headerSecondPanel";
            this.headerSecondPanel.Size = new System.Drawing.Size(252, 33);
            this.headerSecondPanel.TabIndex = 29;
            // 
            // headerSecondLabel
            // 
            this.headerSecondLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerSecondLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerSecondLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this.headerSecondLabel.Appearance.Options.UseBackColor = true;
            this.headerSecondLabel.Appearance.Options.UseFont = true;
            this.headerSecondLabel.Appearance.Options.UseForeColor = true;
            this.headerSecondLabel.Appearance.Options.UseTextOptions = true;
            this.headerSecondLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.headerSecondLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.headerSecondLabel.Location = new System.Drawing.Point(7, 2);
            this.headerSecondLabel.Name = "headerSecondLabel";
            this.headerSecondLabel.Size = new System.Drawing.Size(226, 24);
            this.headerSecondLabel.TabIndex = 0;
            this.headerSecondLabel.Text = "視点選択";
            // 
            // headerTopPanel
            // 
            this.headerTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerTopPanel.Location = new System.Drawing.Point(41, 0);
            this.headerTopPanel.Name = "headerTopPanel";
            this.headerTopPanel.Size = new System.Drawing.Size(705, 11);
            this.headerTopPanel.TabIndex = 25;
            // 
            // headerFirstPanel
            // 
            this.headerFirstPanel.Appearance.BackColor = System.Drawing.Color.Gray;
            this.headerFirstPanel.Appearance.Options.UseBackColor = true;
            this.headerFirstPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerFirstPanel.Controls.Add(this.headerFirstLabel);
            this.headerFirstPanel.Location = new System.Drawing.Point(41, 11);
            this.headerFirstPanel.Name = "headerFirstPanel";
            this.headerFirstPanel.Size = new System.Drawing.Size(245, 33);
            this.headerFirstPanel.TabIndex = 30;
            // 
            // headerFirstLabel
            // 
            this.headerFirstLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerFirstLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.headerFirstLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this.headerFirstLabel.Appearance.Options.UseBackColor = true;
            this.headerFirstLabel.Appearance.Options.UseFont = true;
            this.headerFirstLabel.Appearance.Options.UseForeColor = true;
            this.headerFirstLabel.Appearance.Options.UseTextOptions = true;
            this.headerFirstLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.headerFirstLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.headerFirstLabel.Location = new System.Drawing.Point(12, 2);
            this.headerFirstLabel.Name = "headerFirstLabel";
            this.headerFirstLabel.Size = new System.Drawing.Size(202, 24);
            this.headerFirstLabel.TabIndex = 0;
            this.headerFirstLabel.Text = "手法選択";
            // 
            // headerRightPanel
            // 
            this.headerRightPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.headerRightPanel.Location = new System.Drawing.Point(746, 0);
            this.headerRightPanel.Name = "headerRightPanel";
            this.headerRightPanel.Size = new System.Drawing.Size(71, 56);
            this.headerRightPanel.TabIndex = 24;
            // 
            // headerLeftPanel
            // 
            this.headerLeftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.headerLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.headerLeftPanel.Name = "headerLeftPanel";
            this.headerLeftPanel.Size = new System.Drawing.Size(41, 56);
            this.headerLeftPanel.TabIndex = 23;
            // 
            // CreateNewItemControlSecond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bodyPanel);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.headerPanel);
            this.Name = "CreateNewItemControlSecond";
            this.Size = new System.Drawing.Size(817, 580);
            this.Load += new System.EventHandler(this.CreateNewItemControlSecond_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSetting)).EndInit();
            this.layoutControlSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlAxisY)).EndInit();
            this.panelControlAxisY.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axisYLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlAxisX)).EndInit();
            this.panelControlAxisX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axisXLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divisionNumberComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisXText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisYText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemAxisTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerPanel)).EndInit();
            this.footerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButton)).EndInit();
            this.layoutControlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemButtonTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemButtonBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemButtonRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerThirdPanel)).EndInit();
            this.headerThirdPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerBottomPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerSecondPanel)).EndInit();
            this.headerSecondPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerTopPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerFirstPanel)).EndInit();
            this.headerFirstPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerRightPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerLeftPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl captionLabel;
        private DevExpress.XtraEditors.PanelControl footerPanel;
        private DevExpress.XtraEditors.LabelControl analysisMethodLabel;
        private DevExpress.XtraEditors.LabelControl axisYLabel;
        private DevExpress.XtraEditors.LabelControl axisXLabel;
        private DevExpress.XtraEditors.PanelControl bodyPanel;
        private DevExpress.XtraEditors.PanelControl headerPanel;
        private DevExpress.XtraEditors.PanelControl headerBottomPanel;
        private DevExpress.XtraEditors.PanelControl headerTopPanel;
        private DevExpress.XtraEditors.PanelControl headerRightPanel;
        private DevExpress.XtraEditors.PanelControl headerLeftPanel;
        private DevExpress.XtraEditors.PanelControl headerThirdPanel;
        private DevExpress.XtraEditors.LabelControl headerThirdLabel;
        private DevExpress.XtraEditors.PanelControl headerSecondPanel;
        private DevExpress.XtraEditors.LabelControl headerSecondLabel;
        private DevExpress.XtraEditors.PanelControl headerFirstPanel;
        private DevExpress.XtraEditors.LabelControl headerFirstLabel;
        private DevExpress.XtraEditors.LookUpEdit axisYLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit axisXLookUpEdit;
        private DevExpress.XtraEditors.ComboBoxEdit divisionNumberComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControlButton;
        private DevExpress.XtraEditors.SimpleButton backButton;
        private DevExpress.XtraEditors.SimpleButton nextButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBack;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNext;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemButtonTop;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemButtonBottom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemButtonRight;
        private DevExpress.XtraLayout.LayoutControl layoutControlSetting;
        private DevExpress.XtraEditors.PanelControl panelControlAxisX;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSetting;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMethod;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAxisX;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAxisXText;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemLeft;
        private DevExpress.XtraEditors.PanelControl panelControlAxisY;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAxisYText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAxisY;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemCenter;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTop;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemAxisTop;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItemMethod;
    }
}

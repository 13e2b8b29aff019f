namespace EdgeApp.ServerSetting {
    public partial class SettingCreatePointsWizardControl1 : DevExpress.XtraEditors.XtraUserControl {

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingCreatePointsWizardControl1));
            this.footerPanel = new DevExpress.XtraEditors.PanelControl();
            this.footerLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.backButton = new DevExpress.XtraEditors.SimpleButton();
            this.nextButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.bodyPanel = new DevExpress.XtraEditors.PanelControl();
            this.lowsystemLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.navi1Group = new DevExpress.XtraEditors.GroupControl();
            this.navi1LayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.nameHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameText = new DevExpress.XtraEditors.TextEdit();
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.idHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.idText = new DevExpress.XtraEditors.TextEdit();
            this.idLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.navi2Group = new DevExpress.XtraEditors.GroupControl();
            this.navi2LayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.lowSystemTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lowSystemLabel = new DevExpress.XtraEditors.LabelControl();
            this.ecoserverAcquisitionLabel = new DevExpress.XtraEditors.LabelControl();
            this.ecoserverAcquisitionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ecoserverHostLabel = new DevExpress.XtraEditors.LabelControl();
            this.ecoserverHostText = new DevExpress.XtraEditors.TextEdit();
            this.ecoserverModelLabel = new DevExpress.XtraEditors.LabelControl();
            this.ecoserverModelGetButton = new DevExpress.XtraEditors.SimpleButton();
            this.ecoserverModelCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ecoserverSourceInfoLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ecoserverHostTextLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup16 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ecoserverHostButtonLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.navi3Group = new DevExpress.XtraEditors.GroupControl();
            this.ecoserverUsercontrol = new DevExpress.XtraLayout.LayoutControl();
            this.demandPointRegistCsvFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.pointRegistCsvFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.demandTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.demandRegistMethodLabel = new DevExpress.XtraEditors.LabelControl();
            this.ecoserverPathButton = new DevExpress.XtraEditors.SimpleButton();
            this.ecoserverCollectionDemandCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ecoserverCollectionPointCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ecoserverPathLabel = new DevExpress.XtraEditors.LabelControl();
            this.ecoserverPathText = new DevExpress.XtraEditors.TextEdit();
            this.ecoserverPathDemandText = new DevExpress.XtraEditors.TextEdit();
            this.demandFolderLabel = new DevExpress.XtraEditors.LabelControl();
            this.ecoserverPathDemandButton = new DevExpress.XtraEditors.SimpleButton();
            this.demandRegistMethodDataCheck = new DevExpress.XtraEditors.CheckEdit();
            this.demandRegistMethodTimePeriodCheck = new DevExpress.XtraEditors.CheckEdit();
            this.demandTimeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pointRegistCsvFileText = new DevExpress.XtraEditors.TextEdit();
            this.pointRegistCsvFileButton = new DevExpress.XtraEditors.SimpleButton();
            this.demandPointRegistCsvFileText = new DevExpress.XtraEditors.TextEdit();
            this.demandPointRegistCsvFileButton = new DevExpress.XtraEditors.SimpleButton();
            this.collectDataLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ecoserverCollectionDemandGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.demandCollectionLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.demandRegistMethodTimePeriodCheckLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.demandPointTimeLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dataCollectMethodLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.demandPointFileLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.demandPathLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ecoserverCollectionPointGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ecoserverCollectionLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.collectFolderPathLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ecoserverPathButtonLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edgecrossUsercontrol = new DevExpress.XtraLayout.LayoutControl();
            this.edgecrossIntegrationLabel = new DevExpress.XtraEditors.LabelControl();
            this.edgecrossPathButton = new DevExpress.XtraEditors.SimpleButton();
            this.edgecrossFormatLabel = new DevExpress.XtraEditors.LabelControl();
            this.edgecrossFormatText = new DevExpress.XtraEditors.TextEdit();
            this.edgecrossPrefixText = new DevExpress.XtraEditors.TextEdit();
            this.edgecrossPrefixLabel = new DevExpress.XtraEditors.LabelControl();
            this.edgecrossPathText = new DevExpress.XtraEditors.TextEdit();
            this.edgecrossPathLabel = new DevExpress.XtraEditors.LabelControl();
            this.edgecrossEncodingLabel = new DevExpress.XtraEditors.LabelControl();
            this.edgecrossEncodingCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edgecrossIntegrationCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edgecrossPointPathText = new DevExpress.XtraEditors.TextEdit();
            this.edgecrossPointPathButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edgecrossHintLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ContentBaseLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.navi1LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.navi2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.navi3LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.headerSecondLabel = new DevExpress.XtraEditors.LabelControl();
            this.headerFirstLabel = new DevExpress.XtraEditors.LabelControl();
            this.headerPanel = new DevExpress.XtraEditors.PanelControl();
            this.titleLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.headerEmptySpaceTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.headerEmptySpaceBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.headerEmptySpaceLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.headerEmptySpaceRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.footerPanel)).BeginInit();
            this.footerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.footerLayoutControl)).BeginInit();
            this.footerLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).BeginInit();
            this.bodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowsystemLayoutControl)).BeginInit();
            this.lowsystemLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navi1Group)).BeginInit();
            this.navi1Group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navi1LayoutControl)).BeginInit();
            this.navi1LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navi2Group)).BeginInit();
            this.navi2Group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navi2LayoutControl)).BeginInit();
            this.navi2LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowSystemTypeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverAcquisitionCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverHostText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverModelCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverSourceInfoLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverHostTextLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverHostButtonLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navi3Group)).BeginInit();
            this.navi3Group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverUsercontrol)).BeginInit();
            this.ecoserverUsercontrol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverCollectionDemandCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverCollectionPointCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverPathText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverPathDemandText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandRegistMethodDataCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandRegistMethodTimePeriodCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandTimeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointRegistCsvFileText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandPointRegistCsvFileText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectDataLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverCollectionDemandGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandCollectionLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandRegistMethodTimePeriodCheckLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandPointTimeLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataCollectMethodLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandPointFileLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandPathLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverCollectionPointGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverCollectionLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectFolderPathLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverPathButtonLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossUsercontrol)).BeginInit();
            this.edgecrossUsercontrol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossFormatText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossPrefixText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossPathText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossEncodingCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossIntegrationCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossPointPathText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossHintLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentBaseLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navi1LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navi2LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navi3LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleLayoutControl)).BeginInit();
            this.titleLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // footerPanel
            // 
            this.footerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.footerPanel.Controls.Add(this.footerLayoutControl);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Location = new System.Drawing.Point(0, 563);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(931, 62);
            this.footerPanel.TabIndex = 0;
            // 
            // footerLayoutControl
            // 
            this.footerLayoutControl.AllowCustomization = false;
            this.footerLayoutControl.Controls.Add(this.okButton);
            this.footerLayoutControl.Controls.Add(this.backButton);
            this.footerLayoutControl.Controls.Add(this.nextButton);
            this.footerLayoutControl.Controls.Add(this.cancelButton);
            this.footerLayoutControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.footerLayoutControl.Location = new System.Drawing.Point(371, 0);
            this.footerLayoutControl.Name = "footerLayoutControl";
            this.footerLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(628, 172, 650, 400);
            this.footerLayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.footerLayoutControl.Root = this.layoutControlGroup5;
            this.footerLayoutControl.Size = new System.Drawing.Size(560, 62);
            this.footerLayoutControl.TabIndex = 0;
            this.footerLayoutControl.Text = "layoutControl6";
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(283, 20);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(116, 22);
            this.okButton.StyleController = this.footerLayoutControl;
            this.okButton.TabIndex = 0;
            this.okButton.Text = "登録";
            this.okButton.Click += new System.EventHandler(this.next_Click);
            // 
            // backButton
            // 
            this.backButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.backButton.Enabled = false;
            this.backButton.Location = new System.Drawing.Point(10, 20);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(116, 22);
            this.backButton.StyleController = this.footerLayoutControl;
            this.backButton.TabIndex = 0;
            this.backButton.Text = "戻る";
            // 
            // nextButton
            // 
            this.nextButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nextButton.Location = new System.Drawing.Point(146, 20);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(117, 22);
            this.nextButton.StyleController = this.footerLayoutControl;
            this.nextButton.TabIndex = 0;
            this.nextButton.Text = "次へ";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.Location = new System.Drawing.Point(419, 20);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(117, 22);
            this.cancelButton.StyleController = this.footerLayoutControl;
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layoutControlItem15});
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(560, 62);
            this.layoutControlGroup5.TextLocation = DevExpress.Utils.Locations.Default;
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.backButton;
            this.layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 10);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItem14.Size = new System.Drawing.Size(136, 42);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cancelButton;
            this.layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem12.Location = new System.Drawing.Point(409, 10);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem12.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItem12.Size = new System.Drawing.Size(137, 42);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.nextButton;
            this.layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem13.Location = new System.Drawing.Point(136, 10);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItem13.Size = new System.Drawing.Size(137, 42);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(546, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(546, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.BestFitWeight = 10;
            this.emptySpaceItem3.Location = new System.Drawing.Point(546, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(14, 62);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.okButton;
            this.layoutControlItem15.Location = new System.Drawing.Point(273, 10);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItem15.Size = new System.Drawing.Size(136, 42);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // bodyPanel
            // 
            this.bodyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bodyPanel.Controls.Add(this.lowsystemLayoutControl);
            this.bodyPanel.Location = new System.Drawing.Point(0, 191);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(931, 372);
            this.bodyPanel.TabIndex = 0;
            // 
            // lowsystemLayoutControl
            // 
            this.lowsystemLayoutControl.AllowCustomization = false;
            this.lowsystemLayoutControl.Controls.Add(this.navi1Group);
            this.lowsystemLayoutControl.Controls.Add(this.navi2Group);
            this.lowsystemLayoutControl.Controls.Add(this.navi3Group);
            this.lowsystemLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowsystemLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.lowsystemLayoutControl.Name = "lowsystemLayoutControl";
            this.lowsystemLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1258, 337, 650, 400);
            this.lowsystemLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.lowsystemLayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.lowsystemLayoutControl.Root = this.ContentBaseLayout;
            this.lowsystemLayoutControl.Size = new System.Drawing.Size(931, 372);
            this.lowsystemLayoutControl.TabIndex = 0;
            this.lowsystemLayoutControl.Text = "layoutControl1";
            // 
            // navi1Group
            // 
            this.navi1Group.AppearanceCaption.Font = new System.Drawing.Font("Meiryo UI", 12F);
            this.navi1Group.AppearanceCaption.Options.UseFont = true;
            this.navi1Group.Controls.Add(this.navi1LayoutControl);
            this.navi1Group.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.navi1Group.Location = new System.Drawing.Point(20, -90);
            this.navi1Group.Name = "navi1Group";
            this.navi1Group.Size = new System.Drawing.Size(426, 160);
            this.navi1Group.TabIndex = 0;
            this.navi1Group.Text = "1.IDと名称を設定します。";
            // 
            // navi1LayoutControl
            // 
            this.navi1LayoutControl.AllowCustomization = false;
            this.navi1LayoutControl.Controls.Add(this.nameHintLabel);
            this.navi1LayoutControl.Controls.Add(this.nameText);
            this.navi1LayoutControl.Controls.Add(this.nameLabel);
            this.navi1LayoutControl.Controls.Add(this.idHintLabel);
            this.navi1LayoutControl.Controls.Add(this.idText);
            this.navi1LayoutControl.Controls.Add(this.idLabel);
            this.navi1LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navi1LayoutControl.Location = new System.Drawing.Point(0, 20);
            this.navi1LayoutControl.Name = "navi1LayoutControl";
            this.navi1LayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(554, 0, 650, 400);
            this.navi1LayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.navi1LayoutControl.Root = this.layoutControlGroup2;
            this.navi1LayoutControl.Size = new System.Drawing.Size(426, 140);
            this.navi1LayoutControl.TabIndex = 0;
            this.navi1LayoutControl.Text = "layoutControl2";
            // 
            // nameHintLabel
            // 
            this.nameHintLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.nameHintLabel.Location = new System.Drawing.Point(366, 67);
            this.nameHintLabel.Name = "nameHintLabel";
            this.nameHintLabel.Size = new System.Drawing.Size(48, 15);
            this.nameHintLabel.StyleController = this.navi1LayoutControl;
            this.nameHintLabel.TabIndex = 0;
            this.nameHintLabel.Text = "(30文字)";
            // 
            // nameText
            // 
            this.nameText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.nameText.Location = new System.Drawing.Point(42, 86);
            this.nameText.Name = "nameText";
            this.nameText.Properties.MaxLength = 24;
            this.nameText.Size = new System.Drawing.Size(372, 22);
            this.nameText.StyleController = this.navi1LayoutControl;
            this.nameText.TabIndex = 0;
            // 
            // nameLabel
            // 
            this.nameLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.nameLabel.Location = new System.Drawing.Point(12, 67);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(72, 15);
            this.nameLabel.StyleController = this.navi1LayoutControl;
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "収集元名称：";
            // 
            // idHintLabel
            // 
            this.idHintLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.idHintLabel.Location = new System.Drawing.Point(342, 12);
            this.idHintLabel.Name = "idHintLabel";
            this.idHintLabel.Size = new System.Drawing.Size(72, 15);
            this.idHintLabel.StyleController = this.navi1LayoutControl;
            this.idHintLabel.TabIndex = 0;
            this.idHintLabel.Text = "(範囲:1～20)";
            // 
            // idText
            // 
            this.idText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.idText.Location = new System.Drawing.Point(42, 31);
            this.idText.Name = "idText";
            this.idText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.idText.Properties.Mask.EditMask = "(0?[1-9]|1[0-9]|2[0])";
            this.idText.Properties.Mask.IgnoreMaskBlank = false;
            this.idText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.idText.Properties.Mask.ShowPlaceHolders = false;
            this.idText.Properties.MaxLength = 2;
            this.idText.Size = new System.Drawing.Size(372, 22);
            this.idText.StyleController = this.navi1LayoutControl;
            this.idText.TabIndex = 0;
            // 
            // idLabel
            // 
            this.idLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.idLabel.Location = new System.Drawing.Point(12, 12);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(62, 15);
            this.idLabel.StyleController = this.navi1LayoutControl;
            this.idLabel.TabIndex = 0;
            this.idLabel.Text = "収集元ID：";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.emptySpaceItem8});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(426, 140);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.idLabel;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(66, 19);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.idText;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem18.Size = new System.Drawing.Size(406, 36);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.idHintLabel;
            this.layoutControlItem19.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem19.Location = new System.Drawing.Point(66, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(340, 19);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.nameLabel;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 55);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(76, 19);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.nameText;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem21.Size = new System.Drawing.Size(406, 36);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.nameHintLabel;
            this.layoutControlItem22.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem22.Location = new System.Drawing.Point(76, 55);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(330, 19);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 110);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(406, 10);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // navi2Group
            // 
            this.navi2Group.AppearanceCaption.Font = new System.Drawing.Font("Meiryo UI", 12F);
            this.navi2Group.AppearanceCaption.Options.UseFont = true;
            this.navi2Group.Controls.Add(this.navi2LayoutControl);
            this.navi2Group.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.navi2Group.Location = new System.Drawing.Point(20, 90);
            this.navi2Group.Name = "navi2Group";
            this.navi2Group.Size = new System.Drawing.Size(426, 262);
            this.navi2Group.TabIndex = 0;
            this.navi2Group.Text = "2.収集元を選択します。";
            // 
            // navi2LayoutControl
            // 
            this.navi2LayoutControl.AllowCustomization = false;
            this.navi2LayoutControl.Controls.Add(this.lowSystemTypeCombo);
            this.navi2LayoutControl.Controls.Add(this.lowSystemLabel);
            this.navi2LayoutControl.Controls.Add(this.ecoserverAcquisitionLabel);
            this.navi2LayoutControl.Controls.Add(this.ecoserverAcquisitionCombo);
            this.navi2LayoutControl.Controls.Add(this.ecoserverHostLabel);
            this.navi2LayoutControl.Controls.Add(this.ecoserverHostText);
            this.navi2LayoutControl.Controls.Add(this.ecoserverModelLabel);
            this.navi2LayoutControl.Controls.Add(this.ecoserverModelGetButton);
            this.navi2LayoutControl.Controls.Add(this.ecoserverModelCombo);
            this.navi2LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navi2LayoutControl.Location = new System.Drawing.Point(0, 20);
            this.navi2LayoutControl.Name = "navi2LayoutControl";
            this.navi2LayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(995, 191, 703, 741);
            this.navi2LayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.navi2LayoutControl.Root = this.layoutControlGroup7;
            this.navi2LayoutControl.Size = new System.Drawing.Size(426, 242);
            this.navi2LayoutControl.TabIndex = 0;
            this.navi2LayoutControl.Text = "layoutControl8";
            // 
            // lowSystemTypeCombo
            // 
            this.lowSystemTypeCombo.EditValue = "EcoServerⅢ";
            this.lowSystemTypeCombo.Location = new System.Drawing.Point(42, 31);
            this.lowSystemTypeCombo.Name = "lowSystemTypeCombo";
            this.lowSystemTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lowSystemTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lowSystemTypeCombo.Size = new System.Drawing.Size(372, 22);
            this.lowSystemTypeCombo.StyleController = this.navi2LayoutControl;
            this.lowSystemTypeCombo.TabIndex = 0;
            // 
            // lowSystemLabel
            // 
            this.lowSystemLabel.Location = new System.Drawing.Point(12, 12);
            this.lowSystemLabel.Name = "lowSystemLabel";
            this.lowSystemLabel.Size = new System.Drawing.Size(72, 15);
            this.lowSystemLabel.StyleController = this.navi2LayoutControl;
            this.lowSystemLabel.TabIndex = 0;
            this.lowSystemLabel.Text = "収集元種別：";
            // 
            // ecoserverAcquisitionLabel
            // 
            this.ecoserverAcquisitionLabel.Location = new System.Drawing.Point(12, 67);
            this.ecoserverAcquisitionLabel.Name = "ecoserverAcquisitionLabel";
            this.ecoserverAcquisitionLabel.Size = new System.Drawing.Size(88, 15);
            this.ecoserverAcquisitionLabel.StyleController = this.navi2LayoutControl;
            this.ecoserverAcquisitionLabel.TabIndex = 0;
            this.ecoserverAcquisitionLabel.Text = "データ取得方法：";
            // 
            // ecoserverAcquisitionCombo
            // 
            this.ecoserverAcquisitionCombo.EditValue = "HTTP通信";
            this.ecoserverAcquisitionCombo.Location = new System.Drawing.Point(42, 86);
            this.ecoserverAcquisitionCombo.Name = "ecoserverAcquisitionCombo";
            this.ecoserverAcquisitionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ecoserverAcquisitionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ecoserverAcquisitionCombo.Size = new System.Drawing.Size(372, 22);
            this.ecoserverAcquisitionCombo.StyleController = this.navi2LayoutControl;
            this.ecoserverAcquisitionCombo.TabIndex = 0;
            // 
            // ecoserverHostLabel
            // 
            this.ecoserverHostLabel.Location = new System.Drawing.Point(12, 122);
            this.ecoserverHostLabel.Name = "ecoserverHostLabel";
            this.ecoserverHostLabel.Size = new System.Drawing.Size(97, 15);
            this.ecoserverHostLabel.StyleController = this.navi2LayoutControl;
            this.ecoserverHostLabel.TabIndex = 0;
            this.ecoserverHostLabel.Text = "接続先ホスト(IP)：";
            // 
            // ecoserverHostText
            // 
            this.ecoserverHostText.Location = new System.Drawing.Point(42, 141);
            this.ecoserverHostText.Name = "ecoserverHostText";
            this.ecoserverHostText.Properties.Appearance.Options.UseTextOptions = true;
            this.ecoserverHostText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ecoserverHostText.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.ecoserverHostText.Properties.Mask.EditMask = ECOSERVER_HOST_MASK;
            this.ecoserverHostText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.ecoserverHostText.Size = new System.Drawing.Size(372, 22);
            this.ecoserverHostText.StyleController = this.navi2LayoutControl;
            this.ecoserverHostText.TabIndex = 0;
            // 
            // ecoserverModelLabel
            // 
            this.ecoserverModelLabel.Location = new System.Drawing.Point(12, 177);
            this.ecoserverModelLabel.Name = "ecoserverModelLabel";
            this.ecoserverModelLabel.Size = new System.Drawing.Size(36, 15);
            this.ecoserverModelLabel.StyleController = this.navi2LayoutControl;
            this.ecoserverModelLabel.TabIndex = 0;
            this.ecoserverModelLabel.Text = "形名：";
            // 
            // ecoserverModelGetButton
            // 
            this.ecoserverModelGetButton.Enabled = false;
            this.ecoserverModelGetButton.Location = new System.Drawing.Point(247, 196);
            this.ecoserverModelGetButton.MaximumSize = new System.Drawing.Size(167, 22);
            this.ecoserverModelGetButton.Name = "ecoserverModelGetButton";
            this.ecoserverModelGetButton.Size = new System.Drawing.Size(167, 22);
            this.ecoserverModelGetButton.StyleController = this.navi2LayoutControl;
            this.ecoserverModelGetButton.TabIndex = 0;
            this.ecoserverModelGetButton.Text = "形名取得";
            this.ecoserverModelGetButton.Click += new System.EventHandler(this.ecoserverHostButton_Click);
            // 
            // ecoserverModelCombo
            // 
            this.ecoserverModelCombo.EditValue = "";
            this.ecoserverModelCombo.Location = new System.Drawing.Point(42, 196);
            this.ecoserverModelCombo.Name = "ecoserverModelCombo";
            this.ecoserverModelCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ecoserverModelCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ecoserverModelCombo.Size = new System.Drawing.Size(201, 22);
            this.ecoserverModelCombo.StyleController = this.navi2LayoutControl;
            this.ecoserverModelCombo.TabIndex = 0;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.ecoserverSourceInfoLayout,
            this.emptySpaceItem9});
            this.layoutControlGroup7.Name = "Root";
            this.layoutControlGroup7.Size = new System.Drawing.Size(426, 242);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.lowSystemLabel;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(406, 19);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.lowSystemTypeCombo;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem24.Size = new System.Drawing.Size(406, 36);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // ecoserverSourceInfoLayout
            // 
            this.ecoserverSourceInfoLayout.GroupBordersVisible = false;
            this.ecoserverSourceInfoLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem34,
            this.ecoserverHostTextLayout,
            this.layoutControlGroup16});
            this.ecoserverSourceInfoLayout.Location = new System.Drawing.Point(0, 55);
            this.ecoserverSourceInfoLayout.Name = "ecoserverSourceInfoLayout";
            this.ecoserverSourceInfoLayout.Size = new System.Drawing.Size(406, 165);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.ecoserverAcquisitionLabel;
            this.layoutControlItem25.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(406, 19);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.ecoserverAcquisitionCombo;
            this.layoutControlItem34.CustomizationFormText = "layoutControlItem34";
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem34.Size = new System.Drawing.Size(406, 36);
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextVisible = false;
            // 
            // ecoserverHostTextLayout
            // 
            this.ecoserverHostTextLayout.CustomizationFormText = "ecoserverHostTextLayout";
            this.ecoserverHostTextLayout.GroupBordersVisible = false;
            this.ecoserverHostTextLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem35,
            this.layoutControlItem36});
            this.ecoserverHostTextLayout.Location = new System.Drawing.Point(0, 55);
            this.ecoserverHostTextLayout.Name = "layoutControlGroup10";
            this.ecoserverHostTextLayout.Size = new System.Drawing.Size(406, 55);
            this.ecoserverHostTextLayout.Text = "ecoserverHostTextLayout";
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.ecoserverHostLabel;
            this.layoutControlItem35.CustomizationFormText = "layoutControlItem35";
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(406, 19);
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.ecoserverHostText;
            this.layoutControlItem36.CustomizationFormText = "layoutControlItem36";
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem36.Size = new System.Drawing.Size(406, 36);
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;
            // 
            // layoutControlGroup16
            // 
            this.layoutControlGroup16.CustomizationFormText = "layoutControlGroup16";
            this.layoutControlGroup16.GroupBordersVisible = false;
            this.layoutControlGroup16.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem39,
            this.ecoserverHostButtonLayout,
            this.layoutControlItem40});
            this.layoutControlGroup16.Location = new System.Drawing.Point(0, 110);
            this.layoutControlGroup16.Name = "layoutControlGroup16";
            this.layoutControlGroup16.Size = new System.Drawing.Size(406, 55);
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.ecoserverModelLabel;
            this.layoutControlItem39.CustomizationFormText = "layoutControlItem39";
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(406, 19);
            this.layoutControlItem39.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem39.TextVisible = false;
            // 
            // ecoserverHostButtonLayout
            // 
            this.ecoserverHostButtonLayout.Control = this.ecoserverModelGetButton;
            this.ecoserverHostButtonLayout.CustomizationFormText = "ecoserverHostButtonLayout";
            this.ecoserverHostButtonLayout.Location = new System.Drawing.Point(235, 19);
            this.ecoserverHostButtonLayout.Name = "layoutControlItem46";
            this.ecoserverHostButtonLayout.Size = new System.Drawing.Size(171, 36);
            this.ecoserverHostButtonLayout.Text = "ecoserverHostButtonLayout";
            this.ecoserverHostButtonLayout.TextSize = new System.Drawing.Size(0, 0);
            this.ecoserverHostButtonLayout.TextVisible = false;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.ecoserverModelCombo;
            this.layoutControlItem40.CustomizationFormText = "layoutControlItem40";
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem40.Size = new System.Drawing.Size(235, 36);
            this.layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem40.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 220);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(4, 2);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(406, 2);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // navi3Group
            // 
            this.navi3Group.AppearanceCaption.Font = new System.Drawing.Font("Meiryo UI", 12F);
            this.navi3Group.AppearanceCaption.Options.UseFont = true;
            this.navi3Group.Controls.Add(this.ecoserverUsercontrol);
            this.navi3Group.Controls.Add(this.edgecrossUsercontrol);
            this.navi3Group.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.navi3Group.Location = new System.Drawing.Point(466, -90);
            this.navi3Group.Name = "navi3Group";
            this.navi3Group.Size = new System.Drawing.Size(428, 442);
            this.navi3Group.TabIndex = 0;
            this.navi3Group.Text = "3.収集元に必要な情報を入力します。";
            // 
            // ecoserverUsercontrol
            // 
            this.ecoserverUsercontrol.AllowCustomization = false;
            this.ecoserverUsercontrol.Controls.Add(this.demandPointRegistCsvFileLabel);
            this.ecoserverUsercontrol.Controls.Add(this.pointRegistCsvFileLabel);
            this.ecoserverUsercontrol.Controls.Add(this.demandTimeLabel);
            this.ecoserverUsercontrol.Controls.Add(this.demandRegistMethodLabel);
            this.ecoserverUsercontrol.Controls.Add(this.ecoserverPathButton);
            this.ecoserverUsercontrol.Controls.Add(this.ecoserverCollectionDemandCombo);
            this.ecoserverUsercontrol.Controls.Add(this.ecoserverCollectionPointCombo);
            this.ecoserverUsercontrol.Controls.Add(this.ecoserverPathLabel);
            this.ecoserverUsercontrol.Controls.Add(this.ecoserverPathText);
            this.ecoserverUsercontrol.Controls.Add(this.ecoserverPathDemandText);
            this.ecoserverUsercontrol.Controls.Add(this.demandFolderLabel);
            this.ecoserverUsercontrol.Controls.Add(this.ecoserverPathDemandButton);
            this.ecoserverUsercontrol.Controls.Add(this.demandRegistMethodDataCheck);
            this.ecoserverUsercontrol.Controls.Add(this.demandRegistMethodTimePeriodCheck);
            this.ecoserverUsercontrol.Controls.Add(this.demandTimeComboBox);
            this.ecoserverUsercontrol.Controls.Add(this.pointRegistCsvFileText);
            this.ecoserverUsercontrol.Controls.Add(this.pointRegistCsvFileButton);
            this.ecoserverUsercontrol.Controls.Add(this.demandPointRegistCsvFileText);
            this.ecoserverUsercontrol.Controls.Add(this.demandPointRegistCsvFileButton);
            this.ecoserverUsercontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ecoserverUsercontrol.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.collectDataLayoutGroup,
            this.demandRegistMethodTimePeriodCheckLayout,
            this.layoutControlItem9,
            this.layoutControlItem8,
            this.layoutControlItem48,
            this.layoutControlItem11,
            this.demandPointTimeLayout});
            this.ecoserverUsercontrol.Location = new System.Drawing.Point(0, 20);
            this.ecoserverUsercontrol.Name = "ecoserverUsercontrol";
            this.ecoserverUsercontrol.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(556, 130, 888, 916);
            this.ecoserverUsercontrol.OptionsView.UseDefaultDragAndDropRendering = false;
            this.ecoserverUsercontrol.Root = this.layoutControlGroup9;
            this.ecoserverUsercontrol.Size = new System.Drawing.Size(428, 422);
            this.ecoserverUsercontrol.TabIndex = 0;
            this.ecoserverUsercontrol.Text = "layoutControl10";
            // 
            // demandPointRegistCsvFileLabel
            // 
            this.demandPointRegistCsvFileLabel.Location = new System.Drawing.Point(32, 303);
            this.demandPointRegistCsvFileLabel.Name = "demandPointRegistCsvFileLabel";
            this.demandPointRegistCsvFileLabel.Size = new System.Drawing.Size(182, 15);
            this.demandPointRegistCsvFileLabel.StyleController = this.ecoserverUsercontrol;
            this.demandPointRegistCsvFileLabel.TabIndex = 0;
            this.demandPointRegistCsvFileLabel.Text = "デマンド計測点登録用データファイル：";
            // 
            // pointRegistCsvFileLabel
            // 
            this.pointRegistCsvFileLabel.Location = new System.Drawing.Point(34, 125);
            this.pointRegistCsvFileLabel.Name = "pointRegistCsvFileLabel";
            this.pointRegistCsvFileLabel.Size = new System.Drawing.Size(146, 15);
            this.pointRegistCsvFileLabel.StyleController = this.ecoserverUsercontrol;
            this.pointRegistCsvFileLabel.TabIndex = 0;
            this.pointRegistCsvFileLabel.Text = "計測点登録用データファイル：";
            // 
            // demandTimeLabel
            // 
            this.demandTimeLabel.Location = new System.Drawing.Point(32, 303);
            this.demandTimeLabel.Name = "demandTimeLabel";
            this.demandTimeLabel.Size = new System.Drawing.Size(72, 15);
            this.demandTimeLabel.StyleController = this.ecoserverUsercontrol;
            this.demandTimeLabel.TabIndex = 0;
            this.demandTimeLabel.Text = "デマンド時限：";
            // 
            // demandRegistMethodLabel
            // 
            this.demandRegistMethodLabel.Location = new System.Drawing.Point(32, 303);
            this.demandRegistMethodLabel.Name = "demandRegistMethodLabel";
            this.demandRegistMethodLabel.Size = new System.Drawing.Size(132, 15);
            this.demandRegistMethodLabel.StyleController = this.ecoserverUsercontrol;
            this.demandRegistMethodLabel.TabIndex = 0;
            this.demandRegistMethodLabel.Text = "デマンド計測点登録方法：";
            // 
            // ecoserverPathButton
            // 
            this.ecoserverPathButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ecoserverPathButton.ImageOptions.Image")));
            this.ecoserverPathButton.Location = new System.Drawing.Point(380, 99);
            this.ecoserverPathButton.MaximumSize = new System.Drawing.Size(23, 22);
            this.ecoserverPathButton.Name = "ecoserverPathButton";
            this.ecoserverPathButton.Size = new System.Drawing.Size(23, 22);
            this.ecoserverPathButton.StyleController = this.ecoserverUsercontrol;
            this.ecoserverPathButton.TabIndex = 0;
            this.ecoserverPathButton.Click += new System.EventHandler(this.ecoserverPathButton_Click);
            // 
            // ecoserverCollectionDemandCombo
            // 
            this.ecoserverCollectionDemandCombo.EditValue = "収集しない";
            this.ecoserverCollectionDemandCombo.Location = new System.Drawing.Point(22, 217);
            this.ecoserverCollectionDemandCombo.Name = "ecoserverCollectionDemandCombo";
            this.ecoserverCollectionDemandCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ecoserverCollectionDemandCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ecoserverCollectionDemandCombo.Size = new System.Drawing.Size(384, 22);
            this.ecoserverCollectionDemandCombo.StyleController = this.ecoserverUsercontrol;
            this.ecoserverCollectionDemandCombo.TabIndex = 0;
            // 
            // ecoserverCollectionPointCombo
            // 
            this.ecoserverCollectionPointCombo.EditValue = "収集する";
            this.ecoserverCollectionPointCombo.Location = new System.Drawing.Point(24, 44);
            this.ecoserverCollectionPointCombo.Name = "ecoserverCollectionPointCombo";
            this.ecoserverCollectionPointCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ecoserverCollectionPointCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ecoserverCollectionPointCombo.Size = new System.Drawing.Size(380, 22);
            this.ecoserverCollectionPointCombo.StyleController = this.ecoserverUsercontrol;
            this.ecoserverCollectionPointCombo.TabIndex = 0;
            // 
            // ecoserverPathLabel
            // 
            this.ecoserverPathLabel.Location = new System.Drawing.Point(34, 80);
            this.ecoserverPathLabel.Name = "ecoserverPathLabel";
            this.ecoserverPathLabel.Size = new System.Drawing.Size(130, 15);
            this.ecoserverPathLabel.StyleController = this.ecoserverUsercontrol;
            this.ecoserverPathLabel.TabIndex = 0;
            this.ecoserverPathLabel.Text = "参照先データフォルダパス：";
            // 
            // ecoserverPathText
            // 
            this.ecoserverPathText.Location = new System.Drawing.Point(54, 99);
            this.ecoserverPathText.Name = "ecoserverPathText";
            this.ecoserverPathText.Properties.MaxLength = 200;
            this.ecoserverPathText.Properties.ReadOnly = true;
            this.ecoserverPathText.Size = new System.Drawing.Size(322, 22);
            this.ecoserverPathText.StyleController = this.ecoserverUsercontrol;
            this.ecoserverPathText.TabIndex = 0;
            // 
            // ecoserverPathDemandText
            // 
            this.ecoserverPathDemandText.Location = new System.Drawing.Point(52, 272);
            this.ecoserverPathDemandText.Name = "ecoserverPathDemandText";
            this.ecoserverPathDemandText.Properties.MaxLength = 200;
            this.ecoserverPathDemandText.Properties.ReadOnly = true;
            this.ecoserverPathDemandText.Size = new System.Drawing.Size(327, 22);
            this.ecoserverPathDemandText.StyleController = this.ecoserverUsercontrol;
            this.ecoserverPathDemandText.TabIndex = 0;
            // 
            // demandFolderLabel
            // 
            this.demandFolderLabel.Location = new System.Drawing.Point(32, 253);
            this.demandFolderLabel.Name = "demandFolderLabel";
            this.demandFolderLabel.Size = new System.Drawing.Size(130, 15);
            this.demandFolderLabel.StyleController = this.ecoserverUsercontrol;
            this.demandFolderLabel.TabIndex = 0;
            this.demandFolderLabel.Text = "参照先データフォルダパス：";
            // 
            // ecoserverPathDemandButton
            // 
            this.ecoserverPathDemandButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ecoserverPathDemandButton.ImageOptions.Image")));
            this.ecoserverPathDemandButton.Location = new System.Drawing.Point(383, 272);
            this.ecoserverPathDemandButton.MaximumSize = new System.Drawing.Size(23, 22);
            this.ecoserverPathDemandButton.Name = "ecoserverPathDemandButton";
            this.ecoserverPathDemandButton.Size = new System.Drawing.Size(23, 22);
            this.ecoserverPathDemandButton.StyleController = this.ecoserverUsercontrol;
            this.ecoserverPathDemandButton.TabIndex = 0;
            this.ecoserverPathDemandButton.Click += new System.EventHandler(this.ecoserverDemandPathButton_Click);
            // 
            // demandRegistMethodDataCheck
            // 
            this.demandRegistMethodDataCheck.EditValue = true;
            this.demandRegistMethodDataCheck.Location = new System.Drawing.Point(52, 322);
            this.demandRegistMethodDataCheck.Name = "demandRegistMethodDataCheck";
            this.demandRegistMethodDataCheck.Properties.Caption = "データファイルによる登録";
            this.demandRegistMethodDataCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.demandRegistMethodDataCheck.Properties.RadioGroupIndex = 1;
            this.demandRegistMethodDataCheck.Size = new System.Drawing.Size(337, 19);
            this.demandRegistMethodDataCheck.StyleController = this.ecoserverUsercontrol;
            this.demandRegistMethodDataCheck.TabIndex = 0;
            // 
            // demandRegistMethodTimePeriodCheck
            // 
            this.demandRegistMethodTimePeriodCheck.Location = new System.Drawing.Point(52, 345);
            this.demandRegistMethodTimePeriodCheck.Name = "demandRegistMethodTimePeriodCheck";
            this.demandRegistMethodTimePeriodCheck.Properties.Caption = "デマンド時限指定による登録";
            this.demandRegistMethodTimePeriodCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.demandRegistMethodTimePeriodCheck.Properties.RadioGroupIndex = 1;
            this.demandRegistMethodTimePeriodCheck.Size = new System.Drawing.Size(337, 19);
            this.demandRegistMethodTimePeriodCheck.StyleController = this.ecoserverUsercontrol;
            this.demandRegistMethodTimePeriodCheck.TabIndex = 0;
            this.demandRegistMethodTimePeriodCheck.TabStop = false;
            // 
            // demandTimeComboBox
            // 
            this.demandTimeComboBox.EditValue = "";
            this.demandTimeComboBox.Location = new System.Drawing.Point(52, 303);
            this.demandTimeComboBox.Name = "demandTimeComboBox";
            this.demandTimeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.demandTimeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.demandTimeComboBox.Size = new System.Drawing.Size(354, 22);
            this.demandTimeComboBox.StyleController = this.ecoserverUsercontrol;
            this.demandTimeComboBox.TabIndex = 0;
            // 
            // pointRegistCsvFileText
            // 
            this.pointRegistCsvFileText.Location = new System.Drawing.Point(54, 144);
            this.pointRegistCsvFileText.Name = "pointRegistCsvFileText";
            this.pointRegistCsvFileText.Properties.MaxLength = 200;
            this.pointRegistCsvFileText.Properties.ReadOnly = true;
            this.pointRegistCsvFileText.Size = new System.Drawing.Size(322, 22);
            this.pointRegistCsvFileText.StyleController = this.ecoserverUsercontrol;
            this.pointRegistCsvFileText.TabIndex = 0;
            // 
            // pointRegistCsvFileButton
            // 
            this.pointRegistCsvFileButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pointRegistCsvFileButton.ImageOptions.Image")));
            this.pointRegistCsvFileButton.Location = new System.Drawing.Point(380, 144);
            this.pointRegistCsvFileButton.MaximumSize = new System.Drawing.Size(23, 22);
            this.pointRegistCsvFileButton.Name = "pointRegistCsvFileButton";
            this.pointRegistCsvFileButton.Size = new System.Drawing.Size(23, 22);
            this.pointRegistCsvFileButton.StyleController = this.ecoserverUsercontrol;
            this.pointRegistCsvFileButton.TabIndex = 0;
            this.pointRegistCsvFileButton.Click += new System.EventHandler(this.pointRegistCsvFileButton_Click);
            // 
            // demandPointRegistCsvFileText
            // 
            this.demandPointRegistCsvFileText.Location = new System.Drawing.Point(52, 322);
            this.demandPointRegistCsvFileText.Name = "demandPointRegistCsvFileText";
            this.demandPointRegistCsvFileText.Properties.ReadOnly = true;
            this.demandPointRegistCsvFileText.Size = new System.Drawing.Size(326, 22);
            this.demandPointRegistCsvFileText.StyleController = this.ecoserverUsercontrol;
            this.demandPointRegistCsvFileText.TabIndex = 0;
            // 
            // demandPointRegistCsvFileButton
            // 
            this.demandPointRegistCsvFileButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("demandPointRegistCsvFileButton.ImageOptions.Image")));
            this.demandPointRegistCsvFileButton.Location = new System.Drawing.Point(382, 322);
            this.demandPointRegistCsvFileButton.MaximumSize = new System.Drawing.Size(23, 22);
            this.demandPointRegistCsvFileButton.Name = "demandPointRegistCsvFileButton";
            this.demandPointRegistCsvFileButton.Size = new System.Drawing.Size(23, 22);
            this.demandPointRegistCsvFileButton.StyleController = this.ecoserverUsercontrol;
            this.demandPointRegistCsvFileButton.TabIndex = 0;
            this.demandPointRegistCsvFileButton.Click += new System.EventHandler(this.demandPointRegistCsvFileButton_Click);
            // 
            // collectDataLayoutGroup
            // 
            this.collectDataLayoutGroup.GroupBordersVisible = false;
            this.collectDataLayoutGroup.Location = new System.Drawing.Point(0, 176);
            this.collectDataLayoutGroup.Name = "collectDataLayoutGroup";
            this.collectDataLayoutGroup.Size = new System.Drawing.Size(417, 1);
            this.collectDataLayoutGroup.Text = "計測データ収集有無";
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup9.GroupBordersVisible = false;
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ecoserverCollectionDemandGroup,
            this.emptySpaceItem15,
            this.ecoserverCollectionPointGroup});
            this.layoutControlGroup9.Name = "Root";
            this.layoutControlGroup9.Size = new System.Drawing.Size(428, 422);
            this.layoutControlGroup9.TextVisible = false;
            // 
            // ecoserverCollectionDemandGroup
            // 
            this.ecoserverCollectionDemandGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.ecoserverCollectionDemandGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.demandCollectionLayout,
            this.layoutControlItem44,
            this.demandPathLayout});
            this.ecoserverCollectionDemandGroup.Location = new System.Drawing.Point(0, 175);
            this.ecoserverCollectionDemandGroup.Name = "ecoserverCollectionDemandLabel";
            this.ecoserverCollectionDemandGroup.Size = new System.Drawing.Size(408, 176);
            this.ecoserverCollectionDemandGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.ecoserverCollectionDemandGroup.Text = "デマンドデータ収集";
            // 
            // demandCollectionLayout
            // 
            this.demandCollectionLayout.GroupBordersVisible = false;
            this.demandCollectionLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.dataCollectMethodLayoutGroup});
            this.demandCollectionLayout.Location = new System.Drawing.Point(0, 86);
            this.demandCollectionLayout.Name = "demandCollectionLayout";
            this.demandCollectionLayout.Size = new System.Drawing.Size(388, 50);
            this.demandCollectionLayout.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.demandCollectionLayout.Text = "デマンド計測点：収集する";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.demandRegistMethodLabel;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(371, 19);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.demandRegistMethodDataCheck;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 2);
            this.layoutControlItem9.Size = new System.Drawing.Size(371, 23);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // demandRegistMethodTimePeriodCheckLayout
            // 
            this.demandRegistMethodTimePeriodCheckLayout.AppearanceItemCaption.Options.UseTextOptions = true;
            this.demandRegistMethodTimePeriodCheckLayout.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.demandRegistMethodTimePeriodCheckLayout.Control = this.demandRegistMethodTimePeriodCheck;
            this.demandRegistMethodTimePeriodCheckLayout.Location = new System.Drawing.Point(0, 42);
            this.demandRegistMethodTimePeriodCheckLayout.Name = "demandRegistMethodTimePeriodCheckLayout";
            this.demandRegistMethodTimePeriodCheckLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 2);
            this.demandRegistMethodTimePeriodCheckLayout.Size = new System.Drawing.Size(371, 23);
            this.demandRegistMethodTimePeriodCheckLayout.TextLocation = DevExpress.Utils.Locations.Right;
            this.demandRegistMethodTimePeriodCheckLayout.TextSize = new System.Drawing.Size(0, 0);
            this.demandRegistMethodTimePeriodCheckLayout.TextVisible = false;
            // 
            // demandPointTimeLayout
            // 
            this.demandPointTimeLayout.GroupBordersVisible = false;
            this.demandPointTimeLayout.Location = new System.Drawing.Point(0, 0);
            this.demandPointTimeLayout.Name = "demandPointTimeLayout";
            this.demandPointTimeLayout.Size = new System.Drawing.Size(388, 49);
            this.demandPointTimeLayout.Text = "デマンド時限選択";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.demandTimeComboBox;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 7);
            this.layoutControlItem11.Size = new System.Drawing.Size(388, 31);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.demandTimeLabel;
            this.layoutControlItem48.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem48.Size = new System.Drawing.Size(371, 19);
            this.layoutControlItem48.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem48.TextVisible = false;
            // 
            // dataCollectMethodLayoutGroup
            // 
            this.dataCollectMethodLayoutGroup.GroupBordersVisible = false;
            this.dataCollectMethodLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.demandPointFileLayout});
            this.dataCollectMethodLayoutGroup.Location = new System.Drawing.Point(0, 0);
            this.dataCollectMethodLayoutGroup.Name = "dataCollectMethodLayoutGroup";
            this.dataCollectMethodLayoutGroup.Size = new System.Drawing.Size(388, 50);
            this.dataCollectMethodLayoutGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.dataCollectMethodLayoutGroup.Text = "フォルダ参照";
            // 
            // demandPointFileLayout
            // 
            this.demandPointFileLayout.GroupBordersVisible = false;
            this.demandPointFileLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem51,
            this.layoutControlItem56,
            this.layoutControlItem55});
            this.demandPointFileLayout.Location = new System.Drawing.Point(0, 0);
            this.demandPointFileLayout.Name = "demandPointFileLayout";
            this.demandPointFileLayout.Size = new System.Drawing.Size(388, 50);
            this.demandPointFileLayout.Text = "デマンド計測点登録用データファイルパス";
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.demandPointRegistCsvFileText;
            this.layoutControlItem51.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 7);
            this.layoutControlItem51.Size = new System.Drawing.Size(360, 31);
            this.layoutControlItem51.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem51.TextVisible = false;
            // 
            // layoutControlItem56
            // 
            this.layoutControlItem56.Control = this.demandPointRegistCsvFileButton;
            this.layoutControlItem56.CustomizationFormText = "layoutControlItem45";
            this.layoutControlItem56.Location = new System.Drawing.Point(360, 19);
            this.layoutControlItem56.Name = "layoutControlItem56";
            this.layoutControlItem56.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 7);
            this.layoutControlItem56.Size = new System.Drawing.Size(28, 31);
            this.layoutControlItem56.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem56.Text = "layoutControlItem45";
            this.layoutControlItem56.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem56.TextVisible = false;
            // 
            // layoutControlItem55
            // 
            this.layoutControlItem55.Control = this.demandPointRegistCsvFileLabel;
            this.layoutControlItem55.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem55.Size = new System.Drawing.Size(388, 19);
            this.layoutControlItem55.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem55.TextVisible = false;
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.ecoserverCollectionDemandCombo;
            this.layoutControlItem44.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 12);
            this.layoutControlItem44.Size = new System.Drawing.Size(388, 36);
            this.layoutControlItem44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem44.TextVisible = false;
            // 
            // demandPathLayout
            // 
            this.demandPathLayout.GroupBordersVisible = false;
            this.demandPathLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem2});
            this.demandPathLayout.Location = new System.Drawing.Point(0, 36);
            this.demandPathLayout.Name = "demandPathLayout";
            this.demandPathLayout.Size = new System.Drawing.Size(388, 50);
            this.demandPathLayout.Text = "デマンド計測点収集用データフォルダパス";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.demandFolderLabel;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem37";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem6.Size = new System.Drawing.Size(388, 19);
            this.layoutControlItem6.Text = "layoutControlItem37";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.ecoserverPathDemandButton;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem45";
            this.layoutControlItem7.Location = new System.Drawing.Point(361, 19);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(27, 31);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "layoutControlItem45";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ecoserverPathDemandText;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem38";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 7);
            this.layoutControlItem2.Size = new System.Drawing.Size(361, 31);
            this.layoutControlItem2.Text = "layoutControlItem38";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem15
            // 
            this.emptySpaceItem15.AllowHotTrack = false;
            this.emptySpaceItem15.Location = new System.Drawing.Point(0, 351);
            this.emptySpaceItem15.MinSize = new System.Drawing.Size(4, 2);
            this.emptySpaceItem15.Name = "emptySpaceItem15";
            this.emptySpaceItem15.Size = new System.Drawing.Size(408, 51);
            this.emptySpaceItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ecoserverCollectionPointGroup
            // 
            this.ecoserverCollectionPointGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.ecoserverCollectionPointGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem42,
            this.ecoserverCollectionLayout});
            this.ecoserverCollectionPointGroup.Location = new System.Drawing.Point(0, 0);
            this.ecoserverCollectionPointGroup.Name = "ecoserverCollectionPointLabel";
            this.ecoserverCollectionPointGroup.Size = new System.Drawing.Size(408, 175);
            this.ecoserverCollectionPointGroup.Text = "計測データ収集";
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.ecoserverCollectionPointCombo;
            this.layoutControlItem42.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 12);
            this.layoutControlItem42.Size = new System.Drawing.Size(384, 36);
            this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem42.TextVisible = false;
            // 
            // ecoserverCollectionLayout
            // 
            this.ecoserverCollectionLayout.GroupBordersVisible = false;
            this.ecoserverCollectionLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.collectFolderPathLayoutGroup,
            this.layoutControlGroup12});
            this.ecoserverCollectionLayout.Location = new System.Drawing.Point(0, 36);
            this.ecoserverCollectionLayout.Name = "ecoserverCollectionLayout";
            this.ecoserverCollectionLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.ecoserverCollectionLayout.Size = new System.Drawing.Size(384, 95);
            this.ecoserverCollectionLayout.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.ecoserverCollectionLayout.Text = "通常計測点：収集する";
            // 
            // collectFolderPathLayoutGroup
            // 
            this.collectFolderPathLayoutGroup.GroupBordersVisible = false;
            this.collectFolderPathLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem38,
            this.layoutControlItem37,
            this.ecoserverPathButtonLayout});
            this.collectFolderPathLayoutGroup.Location = new System.Drawing.Point(0, 0);
            this.collectFolderPathLayoutGroup.Name = "collectFolderPathLayoutGroup";
            this.collectFolderPathLayoutGroup.Size = new System.Drawing.Size(384, 45);
            this.collectFolderPathLayoutGroup.Text = "通常計測点収集用データフォルダパス";
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.ecoserverPathText;
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 2);
            this.layoutControlItem38.Size = new System.Drawing.Size(356, 26);
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextVisible = false;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.ecoserverPathLabel;
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem37.Size = new System.Drawing.Size(384, 19);
            this.layoutControlItem37.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem37.TextVisible = false;
            // 
            // ecoserverPathButtonLayout
            // 
            this.ecoserverPathButtonLayout.Control = this.ecoserverPathButton;
            this.ecoserverPathButtonLayout.Location = new System.Drawing.Point(356, 19);
            this.ecoserverPathButtonLayout.Name = "ecoserverPathButtonLayout";
            this.ecoserverPathButtonLayout.Size = new System.Drawing.Size(28, 26);
            this.ecoserverPathButtonLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ecoserverPathButtonLayout.TextSize = new System.Drawing.Size(0, 0);
            this.ecoserverPathButtonLayout.TextVisible = false;
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.GroupBordersVisible = false;
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem52,
            this.layoutControlItem53,
            this.layoutControlItem54});
            this.layoutControlGroup12.Location = new System.Drawing.Point(0, 45);
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.Size = new System.Drawing.Size(384, 50);
            this.layoutControlGroup12.Text = "通常計測点登録用データファイルパス";
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.Control = this.pointRegistCsvFileLabel;
            this.layoutControlItem52.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem52.Size = new System.Drawing.Size(384, 19);
            this.layoutControlItem52.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem52.TextVisible = false;
            // 
            // layoutControlItem53
            // 
            this.layoutControlItem53.Control = this.pointRegistCsvFileText;
            this.layoutControlItem53.CustomizationFormText = "layoutControlItem38";
            this.layoutControlItem53.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 7);
            this.layoutControlItem53.Size = new System.Drawing.Size(356, 31);
            this.layoutControlItem53.Text = "layoutControlItem38";
            this.layoutControlItem53.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem53.TextVisible = false;
            // 
            // layoutControlItem54
            // 
            this.layoutControlItem54.Control = this.pointRegistCsvFileButton;
            this.layoutControlItem54.CustomizationFormText = "layoutControlItem45";
            this.layoutControlItem54.Location = new System.Drawing.Point(356, 19);
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem54.Size = new System.Drawing.Size(28, 31);
            this.layoutControlItem54.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem54.Text = "layoutControlItem45";
            this.layoutControlItem54.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem54.TextVisible = false;
            // 
            // edgecrossUsercontrol
            // 
            this.edgecrossUsercontrol.AllowCustomization = false;
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossIntegrationLabel);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossPathButton);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossFormatLabel);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossFormatText);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossPrefixText);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossPrefixLabel);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossPathText);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossPathLabel);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossEncodingLabel);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossEncodingCombo);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossIntegrationCombo);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossPointPathText);
            this.edgecrossUsercontrol.Controls.Add(this.edgecrossPointPathButton);
            this.edgecrossUsercontrol.Controls.Add(this.labelControl4);
            this.edgecrossUsercontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgecrossUsercontrol.Location = new System.Drawing.Point(0, 20);
            this.edgecrossUsercontrol.Name = "edgecrossUsercontrol";
            this.edgecrossUsercontrol.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1268, 268, 650, 400);
            this.edgecrossUsercontrol.OptionsView.UseDefaultDragAndDropRendering = false;
            this.edgecrossUsercontrol.Root = this.layoutControlGroup8;
            this.edgecrossUsercontrol.Size = new System.Drawing.Size(428, 422);
            this.edgecrossUsercontrol.TabIndex = 0;
            this.edgecrossUsercontrol.Text = "layoutControl9";
            // 
            // edgecrossIntegrationLabel
            // 
            this.edgecrossIntegrationLabel.Location = new System.Drawing.Point(12, 271);
            this.edgecrossIntegrationLabel.Name = "edgecrossIntegrationLabel";
            this.edgecrossIntegrationLabel.Size = new System.Drawing.Size(72, 15);
            this.edgecrossIntegrationLabel.StyleController = this.edgecrossUsercontrol;
            this.edgecrossIntegrationLabel.TabIndex = 0;
            this.edgecrossIntegrationLabel.Text = "積算値種別：";
            // 
            // edgecrossPathButton
            // 
            this.edgecrossPathButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("edgecrossPathButton.ImageOptions.Image")));
            this.edgecrossPathButton.Location = new System.Drawing.Point(393, 70);
            this.edgecrossPathButton.MaximumSize = new System.Drawing.Size(23, 22);
            this.edgecrossPathButton.Name = "edgecrossPathButton";
            this.edgecrossPathButton.Size = new System.Drawing.Size(23, 22);
            this.edgecrossPathButton.StyleController = this.edgecrossUsercontrol;
            this.edgecrossPathButton.TabIndex = 0;
            this.edgecrossPathButton.Click += new System.EventHandler(this.edgecrossPathButton_Click);
            // 
            // edgecrossFormatLabel
            // 
            this.edgecrossFormatLabel.Location = new System.Drawing.Point(12, 216);
            this.edgecrossFormatLabel.Name = "edgecrossFormatLabel";
            this.edgecrossFormatLabel.Size = new System.Drawing.Size(86, 15);
            this.edgecrossFormatLabel.StyleController = this.edgecrossUsercontrol;
            this.edgecrossFormatLabel.TabIndex = 0;
            this.edgecrossFormatLabel.Text = "日時フォーマット：";
            // 
            // edgecrossFormatText
            // 
            this.edgecrossFormatText.Location = new System.Drawing.Point(42, 235);
            this.edgecrossFormatText.Name = "edgecrossFormatText";
            this.edgecrossFormatText.Properties.MaxLength = 200;
            this.edgecrossFormatText.Properties.ReadOnly = true;
            this.edgecrossFormatText.Size = new System.Drawing.Size(374, 22);
            this.edgecrossFormatText.StyleController = this.edgecrossUsercontrol;
            this.edgecrossFormatText.TabIndex = 0;
            // 
            // edgecrossPrefixText
            // 
            this.edgecrossPrefixText.Location = new System.Drawing.Point(42, 180);
            this.edgecrossPrefixText.Name = "edgecrossPrefixText";
            this.edgecrossPrefixText.Properties.MaxLength = 200;
            this.edgecrossPrefixText.Size = new System.Drawing.Size(374, 22);
            this.edgecrossPrefixText.StyleController = this.edgecrossUsercontrol;
            this.edgecrossPrefixText.TabIndex = 0;
            // 
            // edgecrossPrefixLabel
            // 
            this.edgecrossPrefixLabel.Location = new System.Drawing.Point(12, 161);
            this.edgecrossPrefixLabel.Name = "edgecrossPrefixLabel";
            this.edgecrossPrefixLabel.Size = new System.Drawing.Size(94, 15);
            this.edgecrossPrefixLabel.StyleController = this.edgecrossUsercontrol;
            this.edgecrossPrefixLabel.TabIndex = 0;
            this.edgecrossPrefixLabel.Text = "ファイル名接続語：";
            // 
            // edgecrossPathText
            // 
            this.edgecrossPathText.Location = new System.Drawing.Point(42, 70);
            this.edgecrossPathText.Name = "edgecrossPathText";
            this.edgecrossPathText.Properties.MaxLength = 200;
            this.edgecrossPathText.Properties.ReadOnly = true;
            this.edgecrossPathText.Size = new System.Drawing.Size(347, 22);
            this.edgecrossPathText.StyleController = this.edgecrossUsercontrol;
            this.edgecrossPathText.TabIndex = 0;
            // 
            // edgecrossPathLabel
            // 
            this.edgecrossPathLabel.Location = new System.Drawing.Point(12, 51);
            this.edgecrossPathLabel.Name = "edgecrossPathLabel";
            this.edgecrossPathLabel.Size = new System.Drawing.Size(130, 15);
            this.edgecrossPathLabel.StyleController = this.edgecrossUsercontrol;
            this.edgecrossPathLabel.TabIndex = 0;
            this.edgecrossPathLabel.Text = "参照先データフォルダパス：";
            // 
            // edgecrossEncodingLabel
            // 
            this.edgecrossEncodingLabel.Location = new System.Drawing.Point(12, 106);
            this.edgecrossEncodingLabel.Name = "edgecrossEncodingLabel";
            this.edgecrossEncodingLabel.Size = new System.Drawing.Size(90, 15);
            this.edgecrossEncodingLabel.StyleController = this.edgecrossUsercontrol;
            this.edgecrossEncodingLabel.TabIndex = 0;
            this.edgecrossEncodingLabel.Text = "ファイルエンコード：";
            // 
            // edgecrossEncodingCombo
            // 
            this.edgecrossEncodingCombo.Location = new System.Drawing.Point(42, 125);
            this.edgecrossEncodingCombo.Name = "edgecrossEncodingCombo";
            this.edgecrossEncodingCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edgecrossEncodingCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.edgecrossEncodingCombo.Size = new System.Drawing.Size(374, 22);
            this.edgecrossEncodingCombo.StyleController = this.edgecrossUsercontrol;
            this.edgecrossEncodingCombo.TabIndex = 0;
            // 
            // edgecrossIntegrationCombo
            // 
            this.edgecrossIntegrationCombo.Location = new System.Drawing.Point(42, 290);
            this.edgecrossIntegrationCombo.Name = "edgecrossIntegrationCombo";
            this.edgecrossIntegrationCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edgecrossIntegrationCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.edgecrossIntegrationCombo.Size = new System.Drawing.Size(374, 22);
            this.edgecrossIntegrationCombo.StyleController = this.edgecrossUsercontrol;
            this.edgecrossIntegrationCombo.TabIndex = 0;
            // 
            // edgecrossPointPathText
            // 
            this.edgecrossPointPathText.Location = new System.Drawing.Point(42, 345);
            this.edgecrossPointPathText.Name = "edgecrossPointPathText";
            this.edgecrossPointPathText.Properties.MaxLength = 200;
            this.edgecrossPointPathText.Properties.ReadOnly = true;
            this.edgecrossPointPathText.Size = new System.Drawing.Size(347, 22);
            this.edgecrossPointPathText.StyleController = this.edgecrossUsercontrol;
            this.edgecrossPointPathText.TabIndex = 0;
            // 
            // edgecrossPointPathButton
            // 
            this.edgecrossPointPathButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("edgecrossPointPathButton.ImageOptions.Image")));
            this.edgecrossPointPathButton.Location = new System.Drawing.Point(393, 345);
            this.edgecrossPointPathButton.MaximumSize = new System.Drawing.Size(23, 22);
            this.edgecrossPointPathButton.Name = "edgecrossPointPathButton";
            this.edgecrossPointPathButton.Size = new System.Drawing.Size(23, 22);
            this.edgecrossPointPathButton.StyleController = this.edgecrossUsercontrol;
            this.edgecrossPointPathButton.TabIndex = 0;
            this.edgecrossPointPathButton.Click += new System.EventHandler(this.edgecrossPointRegistCsvFileButton_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 326);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(146, 15);
            this.labelControl4.StyleController = this.edgecrossUsercontrol;
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "計測点登録用データファイル：";
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup8.GroupBordersVisible = false;
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.layoutControlItem33,
            this.layoutControlItem47,
            this.edgecrossHintLabel,
            this.layoutControlItem49,
            this.layoutControlItem50,
            this.layoutControlItem28,
            this.layoutControlItem27,
            this.layoutControlItem26,
            this.layoutControlItem41,
            this.layoutControlItem43,
            this.layoutControlItem46,
            this.emptySpaceItem11});
            this.layoutControlGroup8.Name = "Root";
            this.layoutControlGroup8.Size = new System.Drawing.Size(428, 422);
            this.layoutControlGroup8.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.edgecrossPathText;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem29.Size = new System.Drawing.Size(381, 36);
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.edgecrossPrefixLabel;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 149);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(408, 19);
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.edgecrossPrefixText;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem31.Size = new System.Drawing.Size(408, 36);
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.edgecrossFormatLabel;
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 204);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(408, 19);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.edgecrossFormatText;
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 223);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem33.Size = new System.Drawing.Size(408, 36);
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.edgecrossPathButton;
            this.layoutControlItem47.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem47.Location = new System.Drawing.Point(381, 58);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(27, 36);
            this.layoutControlItem47.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem47.TextVisible = false;
            // 
            // edgecrossHintLabel
            // 
            this.edgecrossHintLabel.AllowHotTrack = false;
            this.edgecrossHintLabel.Location = new System.Drawing.Point(0, 0);
            this.edgecrossHintLabel.Name = "edgecrossHintLabel";
            this.edgecrossHintLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 22);
            this.edgecrossHintLabel.Size = new System.Drawing.Size(408, 39);
            this.edgecrossHintLabel.Text = "EdgecrossのヒストリカルデータI/F(CSV形式)を取り込みます。";
            this.edgecrossHintLabel.TextSize = new System.Drawing.Size(301, 15);
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.edgecrossIntegrationLabel;
            this.layoutControlItem49.Location = new System.Drawing.Point(0, 259);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Size = new System.Drawing.Size(408, 19);
            this.layoutControlItem49.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem49.TextVisible = false;
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.edgecrossIntegrationCombo;
            this.layoutControlItem50.Location = new System.Drawing.Point(0, 278);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem50.Size = new System.Drawing.Size(408, 36);
            this.layoutControlItem50.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem50.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.edgecrossPathLabel;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(408, 19);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.edgecrossEncodingCombo;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 113);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem27.Size = new System.Drawing.Size(408, 36);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.edgecrossEncodingLabel;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 94);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(408, 19);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.edgecrossPointPathText;
            this.layoutControlItem41.CustomizationFormText = "layoutControlItem29";
            this.layoutControlItem41.Location = new System.Drawing.Point(0, 333);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItem41.Size = new System.Drawing.Size(381, 36);
            this.layoutControlItem41.Text = "layoutControlItem29";
            this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem41.TextVisible = false;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.edgecrossPointPathButton;
            this.layoutControlItem43.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem43.CustomizationFormText = "layoutControlItem47";
            this.layoutControlItem43.Location = new System.Drawing.Point(381, 333);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(27, 36);
            this.layoutControlItem43.Text = "layoutControlItem47";
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem43.TextVisible = false;
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.labelControl4;
            this.layoutControlItem46.CustomizationFormText = "layoutControlItem28";
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 314);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(408, 19);
            this.layoutControlItem46.Text = "layoutControlItem28";
            this.layoutControlItem46.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem46.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 369);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(408, 33);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ContentBaseLayout
            // 
            this.ContentBaseLayout.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.ContentBaseLayout.GroupBordersVisible = false;
            this.ContentBaseLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.navi1LayoutControlItem,
            this.navi2LayoutControlItem,
            this.navi3LayoutControlItem});
            this.ContentBaseLayout.Name = "ContentBaseLayout";
            this.ContentBaseLayout.ShowInCustomizationForm = false;
            this.ContentBaseLayout.Size = new System.Drawing.Size(914, 482);
            this.ContentBaseLayout.TextVisible = false;
            // 
            // navi1LayoutControlItem
            // 
            this.navi1LayoutControlItem.Control = this.navi1Group;
            this.navi1LayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.navi1LayoutControlItem.Name = "navi1LayoutControlItem";
            this.navi1LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.navi1LayoutControlItem.Size = new System.Drawing.Size(446, 180);
            this.navi1LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.navi1LayoutControlItem.TextVisible = false;
            // 
            // navi2LayoutControlItem
            // 
            this.navi2LayoutControlItem.Control = this.navi2Group;
            this.navi2LayoutControlItem.Location = new System.Drawing.Point(0, 180);
            this.navi2LayoutControlItem.Name = "navi2LayoutControlItem";
            this.navi2LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.navi2LayoutControlItem.Size = new System.Drawing.Size(446, 282);
            this.navi2LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.navi2LayoutControlItem.TextVisible = false;
            // 
            // navi3LayoutControlItem
            // 
            this.navi3LayoutControlItem.Control = this.navi3Group;
            this.navi3LayoutControlItem.Location = new System.Drawing.Point(446, 0);
            this.navi3LayoutControlItem.Name = "navi3LayoutControlItem";
            this.navi3LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.navi3LayoutControlItem.Size = new System.Drawing.Size(448, 462);
            this.navi3LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.navi3LayoutControlItem.TextVisible = false;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.headerSecondLabel);
            this.panelControl4.Controls.Add(this.headerFirstLabel);
            this.panelControl4.Location = new System.Drawing.Point(42, 12);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(847, 33);
            this.panelControl4.TabIndex = 0;
            // 
            // headerSecondLabel
            // 
            this.headerSecondLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.headerSecondLabel.Appearance.BackColor = System.Drawing.Color.Gray;
            this.headerSecondLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this.headerSecondLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this.headerSecondLabel.Appearance.Options.UseBackColor = true;
            this.headerSecondLabel.Appearance.Options.UseFont = true;
            this.headerSecondLabel.Appearance.Options.UseForeColor = true;
            this.headerSecondLabel.Appearance.Options.UseTextOptions = true;
            this.headerSecondLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.headerSecondLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.headerSecondLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.headerSecondLabel.Location = new System.Drawing.Point(415, 0);
            this.headerSecondLabel.Margin = new System.Windows.Forms.Padding(0);
            this.headerSecondLabel.Name = "headerSecondLabel";
            this.headerSecondLabel.Padding = new System.Windows.Forms.Padding(4);
            this.headerSecondLabel.Size = new System.Drawing.Size(431, 33);
            this.headerSecondLabel.StyleController = this.navi2LayoutControl;
            this.headerSecondLabel.TabIndex = 0;
            this.headerSecondLabel.Text = "計測点の登録";
            // 
            // headerFirstLabel
            // 
            this.headerFirstLabel.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.headerFirstLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this.headerFirstLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this.headerFirstLabel.Appearance.Options.UseBackColor = true;
            this.headerFirstLabel.Appearance.Options.UseFont = true;
            this.headerFirstLabel.Appearance.Options.UseForeColor = true;
            this.headerFirstLabel.Appearance.Options.UseTextOptions = true;
            this.headerFirstLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.headerFirstLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.headerFirstLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.headerFirstLabel.Location = new System.Drawing.Point(0, 0);
            this.headerFirstLabel.Margin = new System.Windows.Forms.Padding(0);
            this.headerFirstLabel.Name = "headerFirstLabel";
            this.headerFirstLabel.Padding = new System.Windows.Forms.Padding(4);
            this.headerFirstLabel.Size = new System.Drawing.Size(431, 33);
            this.headerFirstLabel.StyleController = this.navi2LayoutControl;
            this.headerFirstLabel.TabIndex = 0;
            this.headerFirstLabel.Text = "収集元の登録";
            // 
            // headerPanel
            // 
            this.headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerPanel.Controls.Add(this.titleLayoutControl);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(931, 56);
            this.headerPanel.TabIndex = 0;
            // 
            // titleLayoutControl
            // 
            this.titleLayoutControl.AllowCustomization = false;
            this.titleLayoutControl.Controls.Add(this.panelControl4);
            this.titleLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.titleLayoutControl.Margin = new System.Windows.Forms.Padding(0);
            this.titleLayoutControl.Name = "titleLayoutControl";
            this.titleLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(661, 255, 650, 400);
            this.titleLayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.titleLayoutControl.Root = this.layoutControlGroup6;
            this.titleLayoutControl.Size = new System.Drawing.Size(931, 56);
            this.titleLayoutControl.TabIndex = 0;
            this.titleLayoutControl.TabStop = false;
            this.titleLayoutControl.Text = "layoutControl7";
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.AllowCustomizeChildren = false;
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.headerEmptySpaceTop,
            this.headerEmptySpaceBottom,
            this.headerEmptySpaceLeft,
            this.headerEmptySpaceRight});
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6.ShowInCustomizationForm = false;
            this.layoutControlGroup6.Size = new System.Drawing.Size(931, 56);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl4;
            this.layoutControlItem3.Location = new System.Drawing.Point(42, 12);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(847, 33);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // headerEmptySpaceTop
            // 
            this.headerEmptySpaceTop.AllowHotTrack = false;
            this.headerEmptySpaceTop.Location = new System.Drawing.Point(42, 0);
            this.headerEmptySpaceTop.Name = "headerEmptySpaceTop";
            this.headerEmptySpaceTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.headerEmptySpaceTop.Size = new System.Drawing.Size(847, 12);
            this.headerEmptySpaceTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // headerEmptySpaceBottom
            // 
            this.headerEmptySpaceBottom.AllowHotTrack = false;
            this.headerEmptySpaceBottom.Location = new System.Drawing.Point(42, 45);
            this.headerEmptySpaceBottom.Name = "headerEmptySpaceBottom";
            this.headerEmptySpaceBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.headerEmptySpaceBottom.Size = new System.Drawing.Size(847, 11);
            this.headerEmptySpaceBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // headerEmptySpaceLeft
            // 
            this.headerEmptySpaceLeft.AllowHotTrack = false;
            this.headerEmptySpaceLeft.BestFitWeight = 10;
            this.headerEmptySpaceLeft.Location = new System.Drawing.Point(0, 0);
            this.headerEmptySpaceLeft.Name = "headerEmptySpaceLeft";
            this.headerEmptySpaceLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.headerEmptySpaceLeft.Size = new System.Drawing.Size(42, 56);
            this.headerEmptySpaceLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // headerEmptySpaceRight
            // 
            this.headerEmptySpaceRight.AllowHotTrack = false;
            this.headerEmptySpaceRight.BestFitWeight = 10;
            this.headerEmptySpaceRight.Location = new System.Drawing.Point(889, 0);
            this.headerEmptySpaceRight.Name = "headerEmptySpaceRight";
            this.headerEmptySpaceRight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.headerEmptySpaceRight.Size = new System.Drawing.Size(42, 56);
            this.headerEmptySpaceRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 229);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(433, 114);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 19);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(377, 53);
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SettingCreatePointsWizardControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bodyPanel);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.headerPanel);
            this.Name = "SettingCreatePointsWizardControl1";
            this.Size = new System.Drawing.Size(931, 625);
            this.Load += new System.EventHandler(this.SettingCreatePointsWizardControl1_Load);
            this.SizeChanged += new System.EventHandler(this.SettingCreatePointsWizardControl1_SizeChanged);
            this.Resize += new System.EventHandler(this.SettingCreatePointsWizardControl1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.footerPanel)).EndInit();
            this.footerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.footerLayoutControl)).EndInit();
            this.footerLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowsystemLayoutControl)).EndInit();
            this.lowsystemLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navi1Group)).EndInit();
            this.navi1Group.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navi1LayoutControl)).EndInit();
            this.navi1LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navi2Group)).EndInit();
            this.navi2Group.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navi2LayoutControl)).EndInit();
            this.navi2LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowSystemTypeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverAcquisitionCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverHostText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverModelCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverSourceInfoLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverHostTextLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverHostButtonLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navi3Group)).EndInit();
            this.navi3Group.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverUsercontrol)).EndInit();
            this.ecoserverUsercontrol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverCollectionDemandCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverCollectionPointCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverPathText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverPathDemandText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandRegistMethodDataCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandRegistMethodTimePeriodCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandTimeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointRegistCsvFileText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandPointRegistCsvFileText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectDataLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverCollectionDemandGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandCollectionLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandRegistMethodTimePeriodCheckLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandPointTimeLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataCollectMethodLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandPointFileLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.demandPathLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverCollectionPointGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverCollectionLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectFolderPathLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoserverPathButtonLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossUsercontrol)).EndInit();
            this.edgecrossUsercontrol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossFormatText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossPrefixText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossPathText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossEncodingCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossIntegrationCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossPointPathText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgecrossHintLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentBaseLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navi1LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navi2LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navi3LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.titleLayoutControl)).EndInit();
            this.titleLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl footerPanel;
        private DevExpress.XtraEditors.PanelControl bodyPanel;
        private DevExpress.XtraEditors.PanelControl headerPanel;
        public DevExpress.XtraLayout.LayoutControl footerLayoutControl;
        private DevExpress.XtraEditors.SimpleButton backButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton nextButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        public DevExpress.XtraLayout.LayoutControl lowsystemLayoutControl;
        private DevExpress.XtraLayout.LayoutControl titleLayoutControl;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        public DevExpress.XtraEditors.LabelControl headerSecondLabel;
        public DevExpress.XtraEditors.LabelControl headerFirstLabel;
        public DevExpress.XtraLayout.LayoutControlGroup ContentBaseLayout;
        public DevExpress.XtraEditors.GroupControl navi1Group;
        public DevExpress.XtraLayout.LayoutControl navi1LayoutControl;
        public DevExpress.XtraEditors.LabelControl nameHintLabel;
        public DevExpress.XtraEditors.TextEdit nameText;
        public DevExpress.XtraEditors.LabelControl nameLabel;
        public DevExpress.XtraEditors.LabelControl idHintLabel;
        public DevExpress.XtraEditors.TextEdit idText;
        public DevExpress.XtraEditors.LabelControl idLabel;
        public DevExpress.XtraEditors.GroupControl navi2Group;
        public DevExpress.XtraLayout.LayoutControl navi2LayoutControl;
        public DevExpress.XtraEditors.ComboBoxEdit ecoserverAcquisitionCombo;
        public DevExpress.XtraEditors.GroupControl navi3Group;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        public DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        public DevExpress.XtraLayout.LayoutControlItem navi1LayoutControlItem;
        public DevExpress.XtraLayout.LayoutControlItem navi2LayoutControlItem;
        public DevExpress.XtraLayout.LayoutControlItem navi3LayoutControlItem;
        public DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        public DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        public DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        public DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        public DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        public DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        public DevExpress.XtraLayout.EmptySpaceItem headerEmptySpaceTop;
        public DevExpress.XtraLayout.EmptySpaceItem headerEmptySpaceBottom;
        public DevExpress.XtraLayout.EmptySpaceItem headerEmptySpaceLeft;
        public DevExpress.XtraLayout.EmptySpaceItem headerEmptySpaceRight;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        public DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        public DevExpress.XtraEditors.TextEdit ecoserverPathText;
        public DevExpress.XtraEditors.LabelControl ecoserverPathLabel;
        public DevExpress.XtraEditors.SimpleButton ecoserverPathButton;
        public DevExpress.XtraEditors.ComboBoxEdit ecoserverCollectionPointCombo;
        public DevExpress.XtraLayout.LayoutControlGroup ecoserverCollectionLayout;
        public DevExpress.XtraLayout.LayoutControlGroup collectFolderPathLayoutGroup;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        public DevExpress.XtraEditors.ComboBoxEdit ecoserverCollectionDemandCombo;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        public DevExpress.XtraLayout.LayoutControlItem ecoserverPathButtonLayout;
        public DevExpress.XtraLayout.LayoutControlGroup ecoserverCollectionPointGroup;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        public DevExpress.XtraLayout.LayoutControlGroup ecoserverCollectionDemandGroup;
        public DevExpress.XtraLayout.LayoutControlGroup demandPathLayout;
        public DevExpress.XtraEditors.LabelControl demandFolderLabel;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        public DevExpress.XtraEditors.SimpleButton ecoserverPathDemandButton;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        public DevExpress.XtraEditors.TextEdit ecoserverPathDemandText;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        public DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        public DevExpress.XtraEditors.RadioGroup ecoserverUseRadioGroup;
        public DevExpress.XtraEditors.CheckEdit demandRegistMethodDataCheck;
        public DevExpress.XtraEditors.CheckEdit demandRegistMethodTimePeriodCheck;
        public DevExpress.XtraEditors.LabelControl demandTimeLabel;
        public DevExpress.XtraEditors.ComboBoxEdit demandTimeComboBox;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        public DevExpress.XtraLayout.LayoutControlItem demandRegistMethodTimePeriodCheckLayout;
        public DevExpress.XtraLayout.LayoutControlGroup demandPointTimeLayout;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.LabelControl demandRegistMethodLabel;
        public DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        public DevExpress.XtraEditors.LabelControl ecoserverAcquisitionLabel;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        public DevExpress.XtraEditors.LabelControl pointRegistCsvFileLabel;
        public DevExpress.XtraEditors.TextEdit pointRegistCsvFileText;
        public DevExpress.XtraEditors.SimpleButton pointRegistCsvFileButton;
        public DevExpress.XtraLayout.LayoutControlGroup demandCollectionLayout;
        public DevExpress.XtraLayout.LayoutControlGroup dataCollectMethodLayoutGroup;
        public DevExpress.XtraLayout.LayoutControlGroup collectDataLayoutGroup;
        public DevExpress.XtraEditors.LabelControl ecoserverHostLabel;
        public DevExpress.XtraEditors.TextEdit ecoserverHostText;
        public DevExpress.XtraLayout.LayoutControlGroup ecoserverHostTextLayout;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        public DevExpress.XtraLayout.LayoutControlGroup ecoserverSourceInfoLayout;
        public DevExpress.XtraEditors.LabelControl ecoserverModelLabel;
        public DevExpress.XtraEditors.SimpleButton ecoserverModelGetButton;
        public DevExpress.XtraEditors.ComboBoxEdit ecoserverModelCombo;
        public DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup16;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        public DevExpress.XtraLayout.LayoutControlItem ecoserverHostButtonLayout;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        public DevExpress.XtraEditors.LabelControl demandPointRegistCsvFileLabel;
        public DevExpress.XtraLayout.LayoutControlGroup demandPointFileLayout;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        public DevExpress.XtraEditors.TextEdit demandPointRegistCsvFileText;
        public DevExpress.XtraEditors.SimpleButton demandPointRegistCsvFileButton;
        public DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.LabelControl lowSystemLabel;
        public DevExpress.XtraEditors.ComboBoxEdit lowSystemTypeCombo;
        public DevExpress.XtraLayout.LayoutControl ecoserverUsercontrol;
        public DevExpress.XtraLayout.LayoutControl edgecrossUsercontrol;
        public DevExpress.XtraEditors.LabelControl edgecrossPathLabel;
        public DevExpress.XtraEditors.TextEdit edgecrossPathText;
        public DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        public DevExpress.XtraEditors.SimpleButton edgecrossPathButton;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        public DevExpress.XtraLayout.SimpleLabelItem edgecrossHintLabel;
        public DevExpress.XtraEditors.LabelControl edgecrossPrefixLabel;
        public DevExpress.XtraEditors.TextEdit edgecrossPrefixText;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        public DevExpress.XtraEditors.LabelControl edgecrossEncodingLabel;
        public DevExpress.XtraEditors.ComboBoxEdit edgecrossEncodingCombo;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        public DevExpress.XtraEditors.LabelControl edgecrossFormatLabel;
        public DevExpress.XtraEditors.TextEdit edgecrossFormatText;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        public DevExpress.XtraEditors.LabelControl edgecrossIntegrationLabel;
        public DevExpress.XtraEditors.ComboBoxEdit edgecrossIntegrationCombo;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        public DevExpress.XtraEditors.TextEdit edgecrossPointPathText;
        public DevExpress.XtraEditors.SimpleButton edgecrossPointPathButton;
        public DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        public DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        public DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        public DevExpress.XtraLayout.LayoutControlGroup collectDataMethodLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        public DevExpress.XtraLayout.LayoutControlItem ecoserverCheckBoxLayout;
        public DevExpress.XtraEditors.GroupControl emptyGroupControl;
        public DevExpress.XtraLayout.LayoutControlItem demandRadioGroupLayout;
        public DevExpress.XtraEditors.LabelControl lowSystemGetConfigTimeoutHint;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        public DevExpress.XtraEditors.SimpleButton ecoserverHostButtonCancelButton;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        public DevExpress.XtraLayout.LayoutControlItem ecoserverHostButtonCancelButtonLayout;
    }
}

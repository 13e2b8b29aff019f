namespace EdgeApp.Diagnosis
{
    partial class Diagnosis
    {
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraLayout.LayoutControlItem emptyLCI;

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.ribbonControlEnergyLoss = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.diagnosisPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.diagnosisButton = new DevExpress.XtraBars.BarButtonItem();
            this.perspectivePageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.changePerspectiveGroup = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.advancedSettingButton = new DevExpress.XtraBars.BarButtonItem();
            this.fromDateEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.diagnosisPeriodPageGroupEnergyLoss = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.toDateEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.checkCollectionStatusButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosticSourcePageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelManagementPageGroupEnergyLoss = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.diagnosticPanelButtonEnergyLoss = new DevExpress.XtraBars.BarButtonItem();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.layoutControlLeftEnergyLoss = new DevExpress.XtraLayout.LayoutControl();
            this.worstRankingLabel = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.worstRankingDataGrid = new DevExpress.XtraGrid.GridControl();
            this.worstRankingDataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dashboardRegisterButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.sortTypeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlRightEnergyLoss = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.manualThresholdSaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.manualThresholdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.manualThresholdCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem18 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.automaticThresholdComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.automaticThresholdCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem17 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.perspectiveLabelEnergyLoss = new DevExpress.XtraEditors.LabelControl();
            this.factorDiagnosisButton = new DevExpress.XtraEditors.SimpleButton();
            this.perspectiveComboBoxEnergyLoss = new DevExpress.XtraEditors.ComboBoxEdit();
            this.diagnosisTargetEnergyLoss = new DevExpress.XtraEditors.LabelControl();
            this.diagnosisPeriod = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.diagnosisTargetNameLabelEnergyLoss = new DevExpress.XtraEditors.LabelControl();
            this.diagnosisPeriodLabel = new DevExpress.XtraEditors.LabelControl();
            this.diagnosisDataGrid = new DevExpress.XtraGrid.GridControl();
            this.dashboardRegisterButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.detailedGraphGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.automaticThresholdLCI = new DevExpress.XtraLayout.LayoutControlItem();
            this.manualThresholdLCI = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.reductionAdvices = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.reductionEffectComments = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ribbonControlImprovement = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.checkEffectButton = new DevExpress.XtraBars.BarButtonItem();
            this.fromDateEditBefore = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.toDateEditBefore = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.checkEffectPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.diagnosisPeriodPageGroupImprovement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barEditItem4 = new DevExpress.XtraBars.BarEditItem();
            this.fromDateEditAfter = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.toDateEditAfter = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.diagnosticPanelButtonImprovement = new DevExpress.XtraBars.BarButtonItem();
            this.panelManagementPageGroupImprovement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.layoutControlLeftImprovement = new DevExpress.XtraLayout.LayoutControl();
            this.diagnosisTargetLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.diagnosisTargetGrid = new DevExpress.XtraGrid.GridControl();
            this.diagnosisTargetDataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlRightImprovement = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.diagnosisTargetImprovement = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.diagnosisTargetNameLabelImprovement = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dashboardRegisterButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.powerConsumptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.powerConsumptionChartPanel = new ImprovementChartPanel();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dashboardRegisterButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.perspectiveLabelImprovement = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.perspectiveComboBoxImprovement = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.improvementChartPanel = new ImprovementChartPanel();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.detailedGraph = new DevExpress.XtraCharts.ChartControl();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.diagnosisDataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.AnlyzColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AnlyzColumnDateButton = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AnlyzColumnFacilityUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AnlyzColumnFacilityDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AnlyzColumnUtilityUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AnlyzColumnUtilityDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.changePerspectiveLabel = new DevExpress.XtraBars.BarStaticItem();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.viewPointValidLC = new DevExpress.XtraEditors.LabelControl();
            this.viewPointValidLCI = new DevExpress.XtraLayout.LayoutControlItem();
            this.colounItemRichTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.emptyLCI = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLeftEnergyLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRightEnergyLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLeftImprovement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRightImprovement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlEnergyLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlImprovement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailedGraph)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(1200, 860);
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.splitContainerControl1);
            this.xtraTabPage1.Controls.Add(this.ribbonControlEnergyLoss);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1198, 835);
            // 
            // ribbonControlEnergyLoss
            // 
            this.ribbonControlEnergyLoss.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControlEnergyLoss.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.diagnosisButton,
            this.changePerspectiveLabel,
            this.changePerspectiveGroup,
            this.advancedSettingButton,
            this.fromDateEdit,
            this.toDateEdit,
            this.checkCollectionStatusButton,
            this.diagnosticPanelButtonEnergyLoss});
            this.ribbonControlEnergyLoss.Name = "ribbonControlEnergyLoss";
            this.ribbonControlEnergyLoss.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControlEnergyLoss.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRadioGroup1,
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2});
            this.ribbonControlEnergyLoss.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControlEnergyLoss.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControlEnergyLoss.Size = new System.Drawing.Size(1198, 120);
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.diagnosisPageGroup,
            this.perspectivePageGroup,
            this.diagnosisPeriodPageGroupEnergyLoss,
            this.diagnosticSourcePageGroup,
            this.panelManagementPageGroupEnergyLoss});
            this.ribbonPage1.Name = "ribbonPage1";
            this.diagnosisPageGroup.ItemLinks.Add(this.diagnosisButton);
            this.diagnosisPageGroup.Name = "diagnosisPageGroup";
            this.perspectivePageGroup.ItemLinks.Add(this.changePerspectiveLabel);
            this.perspectivePageGroup.ItemLinks.Add(this.changePerspectiveGroup);
            this.perspectivePageGroup.ItemLinks.Add(this.advancedSettingButton);
            this.perspectivePageGroup.Name = "perspectivePageGroup";
            this.diagnosisPeriodPageGroupEnergyLoss.ItemLinks.Add(this.fromDateEdit);
            this.diagnosisPeriodPageGroupEnergyLoss.ItemLinks.Add(this.toDateEdit);
            this.diagnosisPeriodPageGroupEnergyLoss.Name = "diagnosisPeriodPageGroupEnergyLoss";
            this.diagnosticSourcePageGroup.ItemLinks.Add(this.checkCollectionStatusButton);
            this.diagnosticSourcePageGroup.Name = "diagnosticSourcePageGroup";
            this.panelManagementPageGroupEnergyLoss.ItemLinks.Add(this.diagnosticPanelButtonEnergyLoss);
            this.panelManagementPageGroupEnergyLoss.Name = "panelManagementPageGroupEnergyLoss";
            // 
            // diagnosisButton
            // 
            this.diagnosisButton.Name = "diagnosisButton";
            this.diagnosisButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.diagnosisPerformLcButton_Click);
            // 
            // changePerspectiveGroup
            // 
            this.changePerspectiveGroup.Edit = this.repositoryItemRadioGroup1;
            this.changePerspectiveGroup.EditValue = 0;
            this.changePerspectiveGroup.EditWidth = 160;
            this.changePerspectiveGroup.Name = "changePerspectiveGroup";
            this.changePerspectiveGroup.EditValueChanged += new System.EventHandler(this.changePerspectiveGroup_EditValueChange);
            this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "5"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "3")});
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            this.changePerspectiveLabel.Name = "changePerspectiveLabel";
            this.advancedSettingButton.Name = "advancedSettingButton";
            this.advancedSettingButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.advancedSettingButton_ItemClick);
            // 
            // fromDateEdit / toDateEdit
            // 
            this.fromDateEdit.Edit = this.repositoryItemDateEdit1;
            this.fromDateEdit.Name = "fromDateEdit";
            this.fromDateEdit.EditValueChanged += new System.EventHandler(this.fromDate_EditValueChange);
            this.toDateEdit.Edit = this.repositoryItemDateEdit2;
            this.toDateEdit.Name = "toDateEdit";
            this.toDateEdit.EditValueChanged += new System.EventHandler(this.toDate_EditValueChange);
            this.checkCollectionStatusButton.Name = "checkCollectionStatusButton";
            this.checkCollectionStatusButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkCollectionStatusButton_ItemClick);
            this.diagnosticPanelButtonEnergyLoss.Name = "diagnosticPanelButtonEnergyLoss";
            this.diagnosticPanelButtonEnergyLoss.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.diagnosticPanelButtonEnergyLoss_ItemClick);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.layoutControlLeftEnergyLoss);
            this.splitContainerControl1.Panel2.Controls.Add(this.layoutControlRightEnergyLoss);
            this.splitContainerControl1.Size = new System.Drawing.Size(1198, 715);
            this.splitContainerControl1.SplitterPosition = 300;
            // 
            // layoutControlLeftEnergyLoss
            // 
            this.layoutControlLeftEnergyLoss.Controls.Add(this.worstRankingLabel);
            this.layoutControlLeftEnergyLoss.Controls.Add(this.sortTypeComboBox);
            this.layoutControlLeftEnergyLoss.Controls.Add(this.worstRankingDataGrid);
            this.layoutControlLeftEnergyLoss.Controls.Add(this.labelControl18);
            this.layoutControlLeftEnergyLoss.Controls.Add(this.dashboardRegisterButton1);
            this.layoutControlLeftEnergyLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlLeftEnergyLoss.Name = "layoutControlLeftEnergyLoss";
            this.layoutControlLeftEnergyLoss.Root = this.Root;
            this.layoutControlLeftEnergyLoss.Size = new System.Drawing.Size(300, 715);
            this.worstRankingLabel.Location = new System.Drawing.Point(12, 12);
            this.worstRankingLabel.Name = "worstRankingLabel";
            this.worstRankingLabel.Size = new System.Drawing.Size(276, 20);
            this.sortTypeComboBox.Location = new System.Drawing.Point(12, 38);
            this.sortTypeComboBox.Name = "sortTypeComboBox";
            this.sortTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sortTypeComboBox.Size = new System.Drawing.Size(276, 22);
            this.sortTypeComboBox.SelectedValueChanged += new System.EventHandler(this.sortTypeComboBox_SelectedValueChange);
            this.worstRankingDataGrid.Location = new System.Drawing.Point(12, 66);
            this.worstRankingDataGrid.MainView = this.worstRankingDataGridView;
            this.worstRankingDataGrid.Name = "worstRankingDataGrid";
            this.worstRankingDataGrid.Size = new System.Drawing.Size(276, 560);
            this.worstRankingDataGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.worstRankingDataGridView.GridControl = this.worstRankingDataGrid;
            this.worstRankingDataGridView.Name = "worstRankingDataGridView";
            this.worstRankingDataGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.worstRankingDataGridView_FocusedRowChanged);
            this.labelControl18.Location = new System.Drawing.Point(12, 632);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(276, 20);
            this.dashboardRegisterButton1.Location = new System.Drawing.Point(12, 658);
            this.dashboardRegisterButton1.Name = "dashboardRegisterButton1";
            this.dashboardRegisterButton1.Size = new System.Drawing.Size(276, 26);
            this.dashboardRegisterButton1.Click += (s, e) => this.diagnosisPanelStartButtonClick();
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem15,
            this.emptySpaceItem2,
            this.emptySpaceItem3});
            this.Root.Name = "Root";
            this.layoutControlItem1.Control = this.worstRankingLabel;
            this.layoutControlItem2.Control = this.worstRankingDataGrid;
            this.layoutControlItem3.Control = this.labelControl18;
            this.layoutControlItem4.Control = this.sortTypeComboBox;
            this.layoutControlItem15.Control = this.dashboardRegisterButton1;
            // 
            // layoutControlRightEnergyLoss
            // 
            this.layoutControlRightEnergyLoss.Controls.Add(this.diagnosisTargetNameLabelEnergyLoss);
            this.layoutControlRightEnergyLoss.Controls.Add(this.diagnosisTargetEnergyLoss);
            this.layoutControlRightEnergyLoss.Controls.Add(this.diagnosisPeriodLabel);
            this.layoutControlRightEnergyLoss.Controls.Add(this.diagnosisPeriod);
            this.layoutControlRightEnergyLoss.Controls.Add(this.perspectiveLabelEnergyLoss);
            this.layoutControlRightEnergyLoss.Controls.Add(this.perspectiveComboBoxEnergyLoss);
            this.layoutControlRightEnergyLoss.Controls.Add(this.labelControl14);
            this.layoutControlRightEnergyLoss.Controls.Add(this.labelControl12);
            this.layoutControlRightEnergyLoss.Controls.Add(this.factorDiagnosisButton);
            this.layoutControlRightEnergyLoss.Controls.Add(this.dashboardRegisterButton2);
            this.layoutControlRightEnergyLoss.Controls.Add(this.viewPointValidLC);
            this.layoutControlRightEnergyLoss.Controls.Add(this.diagnosisDataGrid);
            this.layoutControlRightEnergyLoss.Controls.Add(this.layoutControl2);
            this.layoutControlRightEnergyLoss.Controls.Add(this.layoutControl3);
            this.layoutControlRightEnergyLoss.Controls.Add(this.detailedGraph);
            this.layoutControlRightEnergyLoss.Controls.Add(this.groupControl1);
            this.layoutControlRightEnergyLoss.Controls.Add(this.groupControl2);
            this.layoutControlRightEnergyLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRightEnergyLoss.Name = "layoutControlRightEnergyLoss";
            this.layoutControlRightEnergyLoss.Root = this.layoutControlGroup7;
            this.layoutControlRightEnergyLoss.Size = new System.Drawing.Size(890, 715);
            this.diagnosisTargetNameLabelEnergyLoss.Location = new System.Drawing.Point(12, 10);
            this.diagnosisTargetNameLabelEnergyLoss.Size = new System.Drawing.Size(150, 20);
            this.diagnosisTargetEnergyLoss.Location = new System.Drawing.Point(180, 10);
            this.diagnosisTargetEnergyLoss.Size = new System.Drawing.Size(200, 20);
            this.diagnosisPeriodLabel.Location = new System.Drawing.Point(390, 10);
            this.diagnosisPeriodLabel.Size = new System.Drawing.Size(150, 20);
            this.diagnosisPeriod.Location = new System.Drawing.Point(560, 10);
            this.diagnosisPeriod.Size = new System.Drawing.Size(260, 20);
            this.perspectiveLabelEnergyLoss.Location = new System.Drawing.Point(12, 38);
            this.perspectiveLabelEnergyLoss.Size = new System.Drawing.Size(100, 20);
            this.perspectiveComboBoxEnergyLoss.Location = new System.Drawing.Point(116, 36);
            this.perspectiveComboBoxEnergyLoss.Name = "perspectiveComboBoxEnergyLoss";
            this.perspectiveComboBoxEnergyLoss.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.perspectiveComboBoxEnergyLoss.Size = new System.Drawing.Size(240, 22);
            this.perspectiveComboBoxEnergyLoss.SelectedValueChanged += new System.EventHandler(this.perspectiveCombobox_SelectedValueChanged);
            this.labelControl14.Location = new System.Drawing.Point(362, 38);
            this.labelControl14.Size = new System.Drawing.Size(10, 20);
            this.labelControl12.Location = new System.Drawing.Point(376, 38);
            this.labelControl12.Size = new System.Drawing.Size(10, 20);
            this.factorDiagnosisButton.Location = new System.Drawing.Point(560, 34);
            this.factorDiagnosisButton.Name = "factorDiagnosisButton";
            this.factorDiagnosisButton.Size = new System.Drawing.Size(150, 26);
            this.factorDiagnosisButton.Click += (s, e) => this.manualDiagnosisFactorBtnClick();
            this.dashboardRegisterButton2.Location = new System.Drawing.Point(720, 34);
            this.dashboardRegisterButton2.Name = "dashboardRegisterButton2";
            this.dashboardRegisterButton2.Size = new System.Drawing.Size(150, 26);
            this.dashboardRegisterButton2.Click += (s, e) => this.PanelSaveStart();
            this.viewPointValidLC.Location = new System.Drawing.Point(12, 66);
            this.viewPointValidLC.Size = new System.Drawing.Size(860, 20);
            this.diagnosisDataGrid.Location = new System.Drawing.Point(12, 90);
            this.diagnosisDataGrid.MainView = this.diagnosisDataGridView;
            this.diagnosisDataGrid.Name = "diagnosisDataGrid";
            this.diagnosisDataGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2,
            this.colounItemRichTextEdit});
            this.diagnosisDataGrid.Size = new System.Drawing.Size(860, 250);
            this.diagnosisDataGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.AnlyzColumnDateButton,
            this.AnlyzColumnDate,
            this.AnlyzColumnFacilityUp,
            this.AnlyzColumnFacilityDown,
            this.AnlyzColumnUtilityUp,
            this.AnlyzColumnUtilityDown});
            this.diagnosisDataGridView.GridControl = this.diagnosisDataGrid;
            this.diagnosisDataGridView.Name = "diagnosisDataGridView";
            this.diagnosisDataGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.diagnosisDataGV_CustomDrawCell);
            this.diagnosisDataGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.diagnosisDataGridView_CustomRowCellEdit);
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.colounItemRichTextEdit.Name = "colounItemRichTextEdit";
            // 
            // layoutControl2 (自動閾値)
            // 
            this.layoutControl2.Controls.Add(this.automaticThresholdCheckEdit);
            this.layoutControl2.Controls.Add(this.automaticThresholdComboBox);
            this.layoutControl2.Location = new System.Drawing.Point(12, 346);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup4;
            this.layoutControl2.Size = new System.Drawing.Size(420, 34);
            this.automaticThresholdCheckEdit.Location = new System.Drawing.Point(4, 6);
            this.automaticThresholdCheckEdit.Name = "automaticThresholdCheckEdit";
            this.automaticThresholdCheckEdit.Properties.Caption = "";
            this.automaticThresholdCheckEdit.Size = new System.Drawing.Size(150, 22);
            this.automaticThresholdCheckEdit.Checked = true;
            this.automaticThresholdCheckEdit.CheckedChanged += new System.EventHandler(this.thresholdCheckEdit_CheckedChanged);
            this.automaticThresholdComboBox.Location = new System.Drawing.Point(160, 6);
            this.automaticThresholdComboBox.Name = "automaticThresholdComboBox";
            this.automaticThresholdComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.automaticThresholdComboBox.Size = new System.Drawing.Size(200, 22);
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.emptySpaceItem17});
            this.layoutControlItem18.Control = this.automaticThresholdCheckEdit;
            this.layoutControlItem19.Control = this.automaticThresholdComboBox;
            // 
            // layoutControl3 (手動閾値)
            // 
            this.layoutControl3.Controls.Add(this.manualThresholdCheckEdit);
            this.layoutControl3.Controls.Add(this.manualThresholdTextEdit);
            this.layoutControl3.Controls.Add(this.manualThresholdSaveButton);
            this.layoutControl3.Location = new System.Drawing.Point(440, 346);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup5;
            this.layoutControl3.Size = new System.Drawing.Size(432, 34);
            this.manualThresholdCheckEdit.Location = new System.Drawing.Point(4, 6);
            this.manualThresholdCheckEdit.Name = "manualThresholdCheckEdit";
            this.manualThresholdCheckEdit.Properties.Caption = "";
            this.manualThresholdCheckEdit.Size = new System.Drawing.Size(120, 22);
            this.manualThresholdCheckEdit.CheckedChanged += new System.EventHandler(this.thresholdCheckEdit_CheckedChanged);
            this.manualThresholdTextEdit.Location = new System.Drawing.Point(128, 6);
            this.manualThresholdTextEdit.Name = "manualThresholdTextEdit";
            this.manualThresholdTextEdit.Size = new System.Drawing.Size(190, 22);
            this.manualThresholdSaveButton.Location = new System.Drawing.Point(326, 4);
            this.manualThresholdSaveButton.Name = "manualThresholdSaveButton";
            this.manualThresholdSaveButton.Size = new System.Drawing.Size(100, 26);
            this.manualThresholdSaveButton.Click += new System.EventHandler(this.manualThresholdSaveSimpleButton_Click);
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.emptySpaceItem18});
            this.layoutControlItem21.Control = this.manualThresholdCheckEdit;
            this.layoutControlItem22.Control = this.manualThresholdTextEdit;
            this.layoutControlItem23.Control = this.manualThresholdSaveButton;
            // 
            // detailedGraph
            // 
            this.detailedGraph.Location = new System.Drawing.Point(12, 410);
            this.detailedGraph.Name = "detailedGraph";
            this.detailedGraph.Size = new System.Drawing.Size(860, 170);
            // 
            // groupControl1 / groupControl2 (削減効果・削減提案)
            // 
            this.groupControl1.Controls.Add(this.reductionEffectComments);
            this.groupControl1.Location = new System.Drawing.Point(12, 588);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(425, 110);
            this.reductionEffectComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reductionEffectComments.Name = "reductionEffectComments";
            this.groupControl2.Controls.Add(this.reductionAdvices);
            this.groupControl2.Location = new System.Drawing.Point(447, 588);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(425, 110);
            this.reductionAdvices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reductionAdvices.Name = "reductionAdvices";
            // 
            // layoutControlGroup7 (右側のルート)
            // 
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1});
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem13,
            this.layoutControlItem11,
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem12,
            this.viewPointValidLCI,
            this.layoutControlGroup11,
            this.layoutControlGroup3,
            this.detailedGraphGroup,
            this.layoutControlGroup6});
            this.layoutControlItem5.Control = this.diagnosisTargetNameLabelEnergyLoss;
            this.layoutControlItem6.Control = this.diagnosisTargetEnergyLoss;
            this.layoutControlItem7.Control = this.diagnosisPeriodLabel;
            this.layoutControlItem9.Control = this.diagnosisPeriod;
            this.layoutControlItem10.Control = this.perspectiveLabelEnergyLoss;
            this.layoutControlItem13.Control = this.perspectiveComboBoxEnergyLoss;
            this.layoutControlItem13.TextVisible = false;
            this.layoutControlItem11.Control = this.labelControl14;
            this.layoutControlItem14.Control = this.labelControl12;
            this.layoutControlItem16.Control = this.factorDiagnosisButton;
            this.layoutControlItem12.Control = this.dashboardRegisterButton2;
            this.viewPointValidLCI.Control = this.viewPointValidLC;
            this.layoutControlGroup11.GroupBordersVisible = false;
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControlItem8.Control = this.diagnosisDataGrid;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.automaticThresholdLCI,
            this.manualThresholdLCI,
            this.emptySpaceItem7});
            this.automaticThresholdLCI.Control = this.layoutControl2;
            this.manualThresholdLCI.Control = this.layoutControl3;
            this.detailedGraphGroup.ExpandButtonVisible = true;
            this.detailedGraphGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem40});
            this.detailedGraphGroup.Location = new System.Drawing.Point(0, 384);
            this.detailedGraphGroup.Size = new System.Drawing.Size(884, 200);
            this.layoutControlItem40.Control = this.detailedGraph;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem26,
            this.layoutControlItem27});
            this.layoutControlItem26.Control = this.groupControl1;
            this.layoutControlItem27.Control = this.groupControl2;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.splitContainerControl2);
            this.xtraTabPage2.Controls.Add(this.ribbonControlImprovement);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1198, 835);
            // 
            // ribbonControlImprovement
            // 
            this.ribbonControlImprovement.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControlImprovement.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.checkEffectButton,
            this.barStaticItem2,
            this.fromDateEditBefore,
            this.toDateEditBefore,
            this.barStaticItem3,
            this.fromDateEditAfter,
            this.toDateEditAfter,
            this.diagnosticPanelButtonImprovement});
            this.ribbonControlImprovement.Name = "ribbonControlImprovement";
            this.ribbonControlImprovement.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage2});
            this.ribbonControlImprovement.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit3,
            this.repositoryItemDateEdit4,
            this.repositoryItemDateEdit5,
            this.repositoryItemDateEdit6});
            this.ribbonControlImprovement.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControlImprovement.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControlImprovement.Size = new System.Drawing.Size(1198, 120);
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.checkEffectPageGroup,
            this.diagnosisPeriodPageGroupImprovement,
            this.panelManagementPageGroupImprovement});
            this.ribbonPage2.Name = "ribbonPage2";
            this.checkEffectPageGroup.ItemLinks.Add(this.checkEffectButton);
            this.checkEffectPageGroup.Name = "checkEffectPageGroup";
            this.diagnosisPeriodPageGroupImprovement.ItemLinks.Add(this.barStaticItem2);
            this.diagnosisPeriodPageGroupImprovement.ItemLinks.Add(this.fromDateEditBefore);
            this.diagnosisPeriodPageGroupImprovement.ItemLinks.Add(this.toDateEditBefore);
            this.diagnosisPeriodPageGroupImprovement.ItemLinks.Add(this.barStaticItem3);
            this.diagnosisPeriodPageGroupImprovement.ItemLinks.Add(this.fromDateEditAfter);
            this.diagnosisPeriodPageGroupImprovement.ItemLinks.Add(this.toDateEditAfter);
            this.diagnosisPeriodPageGroupImprovement.Name = "diagnosisPeriodPageGroupImprovement";
            this.panelManagementPageGroupImprovement.ItemLinks.Add(this.diagnosticPanelButtonImprovement);
            this.panelManagementPageGroupImprovement.Name = "panelManagementPageGroupImprovement";
            this.checkEffectButton.Name = "checkEffectButton";
            this.checkEffectButton.ItemClick += (s, e) => this.CheckPowerDataElem();
            this.fromDateEditBefore.Edit = this.repositoryItemDateEdit3;
            this.fromDateEditBefore.Name = "fromDateEditBefore";
            this.fromDateEditBefore.EditValueChanged += new System.EventHandler(this.fromDateEditBefore_EditValueChanged);
            this.toDateEditBefore.Edit = this.repositoryItemDateEdit4;
            this.toDateEditBefore.Name = "toDateEditBefore";
            this.toDateEditBefore.EditValueChanged += new System.EventHandler(this.toDateEditBefore_EditValueChanged);
            this.fromDateEditAfter.Edit = this.repositoryItemDateEdit5;
            this.fromDateEditAfter.Name = "fromDateEditAfter";
            this.fromDateEditAfter.EditValueChanged += new System.EventHandler(this.fromDateEditAfter_EditValueChanged);
            this.toDateEditAfter.Edit = this.repositoryItemDateEdit6;
            this.toDateEditAfter.Name = "toDateEditAfter";
            this.toDateEditAfter.EditValueChanged += new System.EventHandler(this.toDateEditAfter_EditValueChanged);
            this.diagnosticPanelButtonImprovement.Name = "diagnosticPanelButtonImprovement";
            this.diagnosticPanelButtonImprovement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.diagnosticPanelButtonImprovement_ItemClick);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.layoutControlLeftImprovement);
            this.splitContainerControl2.Panel2.Controls.Add(this.layoutControlRightImprovement);
            this.splitContainerControl2.Size = new System.Drawing.Size(1198, 715);
            this.splitContainerControl2.SplitterPosition = 300;
            // 
            // layoutControlLeftImprovement
            // 
            this.layoutControlLeftImprovement.Controls.Add(this.diagnosisTargetLabel);
            this.layoutControlLeftImprovement.Controls.Add(this.diagnosisTargetGrid);
            this.layoutControlLeftImprovement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlLeftImprovement.Name = "layoutControlLeftImprovement";
            this.layoutControlLeftImprovement.Root = this.layoutControlGroup8;
            this.layoutControlLeftImprovement.Size = new System.Drawing.Size(300, 715);
            this.diagnosisTargetLabel.Location = new System.Drawing.Point(12, 12);
            this.diagnosisTargetLabel.Size = new System.Drawing.Size(276, 20);
            this.diagnosisTargetGrid.Location = new System.Drawing.Point(12, 38);
            this.diagnosisTargetGrid.MainView = this.diagnosisTargetDataGridView;
            this.diagnosisTargetGrid.Name = "diagnosisTargetGrid";
            this.diagnosisTargetGrid.Size = new System.Drawing.Size(276, 640);
            this.diagnosisTargetDataGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5});
            this.diagnosisTargetDataGridView.GridControl = this.diagnosisTargetGrid;
            this.diagnosisTargetDataGridView.Name = "diagnosisTargetDataGridView";
            this.diagnosisTargetDataGridView.OptionsBehavior.Editable = false;
            this.diagnosisTargetDataGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.diagnosisTargetDataGridView_FocusedRowChanged);
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.layoutControlGroup8.GroupBordersVisible = false;
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem28});
            this.layoutControlItem25.Control = this.diagnosisTargetLabel;
            this.layoutControlItem28.Control = this.diagnosisTargetGrid;
            // 
            // layoutControlRightImprovement
            // 
            this.layoutControlRightImprovement.Controls.Add(this.diagnosisTargetNameLabelImprovement);
            this.layoutControlRightImprovement.Controls.Add(this.labelControl8);
            this.layoutControlRightImprovement.Controls.Add(this.diagnosisTargetImprovement);
            this.layoutControlRightImprovement.Controls.Add(this.powerConsumptionLabel);
            this.layoutControlRightImprovement.Controls.Add(this.dashboardRegisterButton3);
            this.layoutControlRightImprovement.Controls.Add(this.powerConsumptionChartPanel);
            this.layoutControlRightImprovement.Controls.Add(this.perspectiveLabelImprovement);
            this.layoutControlRightImprovement.Controls.Add(this.labelControl11);
            this.layoutControlRightImprovement.Controls.Add(this.perspectiveComboBoxImprovement);
            this.layoutControlRightImprovement.Controls.Add(this.dashboardRegisterButton4);
            this.layoutControlRightImprovement.Controls.Add(this.improvementChartPanel);
            this.layoutControlRightImprovement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRightImprovement.Name = "layoutControlRightImprovement";
            this.layoutControlRightImprovement.Root = this.layoutControlGroup10;
            this.layoutControlRightImprovement.Size = new System.Drawing.Size(890, 715);
            this.diagnosisTargetNameLabelImprovement.Location = new System.Drawing.Point(12, 10);
            this.diagnosisTargetNameLabelImprovement.Size = new System.Drawing.Size(150, 20);
            this.labelControl8.Location = new System.Drawing.Point(116, 10);
            this.labelControl8.Size = new System.Drawing.Size(10, 20);
            this.diagnosisTargetImprovement.Location = new System.Drawing.Point(180, 10);
            this.diagnosisTargetImprovement.Size = new System.Drawing.Size(350, 20);
            this.powerConsumptionLabel.Location = new System.Drawing.Point(12, 40);
            this.powerConsumptionLabel.Size = new System.Drawing.Size(400, 20);
            this.dashboardRegisterButton3.Location = new System.Drawing.Point(720, 36);
            this.dashboardRegisterButton3.Name = "dashboardRegisterButton3";
            this.dashboardRegisterButton3.Size = new System.Drawing.Size(150, 26);
            this.dashboardRegisterButton3.Click += (s, e) => this.CheckPowerDataSave();
            this.powerConsumptionChartPanel.Location = new System.Drawing.Point(12, 66);
            this.powerConsumptionChartPanel.Name = "powerConsumptionChartPanel";
            this.powerConsumptionChartPanel.Size = new System.Drawing.Size(860, 300);
            this.perspectiveLabelImprovement.Location = new System.Drawing.Point(12, 378);
            this.perspectiveLabelImprovement.Size = new System.Drawing.Size(100, 20);
            this.labelControl11.Location = new System.Drawing.Point(116, 378);
            this.labelControl11.Size = new System.Drawing.Size(10, 20);
            this.perspectiveComboBoxImprovement.Location = new System.Drawing.Point(130, 376);
            this.perspectiveComboBoxImprovement.Name = "perspectiveComboBoxImprovement";
            this.perspectiveComboBoxImprovement.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.perspectiveComboBoxImprovement.Size = new System.Drawing.Size(260, 22);
            this.perspectiveComboBoxImprovement.SelectedValueChanged += new System.EventHandler(this.perspectiveComboBoxImprovement_SelectedValueChanged);
            this.dashboardRegisterButton4.Location = new System.Drawing.Point(720, 374);
            this.dashboardRegisterButton4.Name = "dashboardRegisterButton4";
            this.dashboardRegisterButton4.Size = new System.Drawing.Size(150, 26);
            this.dashboardRegisterButton4.Click += (s, e) => this.CheckValuePointDataSave();
            this.improvementChartPanel.Location = new System.Drawing.Point(12, 404);
            this.improvementChartPanel.Name = "improvementChartPanel";
            this.improvementChartPanel.Size = new System.Drawing.Size(860, 300);
            this.layoutControlGroup10.GroupBordersVisible = false;
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup9,
            this.emptyLCI});
            this.layoutControlGroup9.GroupBordersVisible = false;
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem31,
            this.layoutControlItem30,
            this.layoutControlItem29,
            this.layoutControlItem34,
            this.layoutControlItem33,
            this.layoutControlItem32,
            this.layoutControlGroup13,
            this.emptySpaceItem8,
            this.emptySpaceItem14});
            this.layoutControlItem31.Control = this.diagnosisTargetNameLabelImprovement;
            this.layoutControlItem30.Control = this.labelControl8;
            this.layoutControlItem29.Control = this.diagnosisTargetImprovement;
            this.layoutControlItem34.Control = this.powerConsumptionLabel;
            this.layoutControlItem33.Control = this.dashboardRegisterButton3;
            this.layoutControlItem32.Control = this.powerConsumptionChartPanel;
            this.layoutControlGroup13.GroupBordersVisible = false;
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem35,
            this.layoutControlItem36,
            this.layoutControlItem38,
            this.layoutControlItem37,
            this.layoutControlItem39,
            this.emptySpaceItem1});
            this.layoutControlItem35.Control = this.perspectiveLabelImprovement;
            this.layoutControlItem36.Control = this.labelControl11;
            this.layoutControlItem38.Control = this.perspectiveComboBoxImprovement;
            this.layoutControlItem37.Control = this.dashboardRegisterButton4;
            this.layoutControlItem39.Control = this.improvementChartPanel;
            this.emptyLCI.Name = "emptyLCI";
            this.emptyLCI.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // barManager1
            // 
            this.barManager1.Form = this;
            // 
            // Diagnosis
            // 
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "Diagnosis";
            this.Size = new System.Drawing.Size(1200, 860);
            this.Resize += new System.EventHandler(this.Diagnosis_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.detailedGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlImprovement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlEnergyLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRightImprovement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLeftImprovement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRightEnergyLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLeftEnergyLoss)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

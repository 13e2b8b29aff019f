namespace EdgeApp.DataManagement
{
    partial class DataManagementView
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataManagementView));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barCheckExtraction = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckManualEdit = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckCollection = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonSettinNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSettingDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSettingOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonImport = new DevExpress.XtraBars.BarButtonItem();
            this.barSubSave = new DevExpress.XtraBars.BarSubItem();
            this.barButtonSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckCalculation = new DevExpress.XtraBars.BarCheckItem();
            this.outputFormatSettingBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSettingList = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonDataGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonSettingGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonFileGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonExport = new DevExpress.XtraBars.BarButtonItem();
            this.collectionLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.collectionFileGrid = new DevExpress.XtraGrid.GridControl();
            this.collectionFileGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.collectionLowsystemGrid = new DevExpress.XtraGrid.GridControl();
            this.collectionLowsystemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.collectionEndTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.collectionStartTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.collectionNamisenLabel = new DevExpress.XtraEditors.LabelControl();
            this.collectionButton = new DevExpress.XtraEditors.SimpleButton();
            this.collectionStartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.collectionEndDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.collectionDataCollectButton = new DevExpress.XtraEditors.SimpleButton();
            this.collectionByPeriodCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.collectionByFileCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.collectionDemandFileGrid = new DevExpress.XtraGrid.GridControl();
            this.collectionDemandFileGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.collectionMethodLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.collectionLowsytemGridLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.collectionSplitterItem = new DevExpress.XtraLayout.SplitterItem();
            this.collectionGridLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.collectionFileGridLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.collectionFileGridLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.collectionSplitterInGrids = new DevExpress.XtraLayout.SplitterItem();
            this.collectionDemandFileGridLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.collectionDemandFileGridLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.collectionStartButtonLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.collectionStartButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.collectionPeriodLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.collectionStartTimePeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.collectionEndTimePeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.collectionTildeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.extractionLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.extractionPointTreeList = new EdgeApp.Common.CustomTreeList();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.typeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.unitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pointTreeDataComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.extractionIntervalComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.multiFunctionButton = new DevExpress.XtraEditors.SimpleButton();
            this.extractionStartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.extractionEndDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.extractionNamisenLabel = new DevExpress.XtraEditors.LabelControl();
            this.extractionStartTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.extractionEndTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.dataOutputButton = new DevExpress.XtraEditors.SimpleButton();
            this.extractionGroupTreeList = new DevExpress.XtraTreeList.TreeList();
            this.groupNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupUnitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.extractionDataGrid = new DevExpress.XtraGrid.GridControl();
            this.extractionDataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.extractionPointTreeLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.pointTreeDataComboLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.extractionPoint = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupTree = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.extractionSplitterItem = new DevExpress.XtraLayout.SplitterItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.extractionPeriodLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.startTimePeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.endTimePeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tildeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.extractionIntervalLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dataOutputButtonLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.extractionDataGridLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.outputDataFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.exportXlsxDialog = new System.Windows.Forms.SaveFileDialog();
            this.importXlsxDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionLayoutControl)).BeginInit();
            this.collectionLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collectionFileGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionFileGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionLowsystemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionLowsystemGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionStartDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionStartDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionEndDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionEndDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionByPeriodCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionByFileCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDemandFileGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDemandFileGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionMethodLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionLowsytemGridLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionSplitterItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionGridLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionFileGridLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionFileGridLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionSplitterInGrids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDemandFileGridLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDemandFileGridLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionStartButtonLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionStartButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionPeriodLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionStartTimePeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionEndTimePeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionTildeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionLayoutControl)).BeginInit();
            this.extractionLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extractionPointTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointTreeDataComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionIntervalComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionStartDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionStartDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionEndDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionEndDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionGroupTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionPointTreeLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointTreeDataComboLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionSplitterItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionPeriodLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimePeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endTimePeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tildeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionIntervalLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOutputButtonLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionDataGridLayout)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.AllowKeyTips = false;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barCheckExtraction,
            this.barCheckManualEdit,
            this.barCheckCollection,
            this.barButtonSettinNew,
            this.barButtonSettingDelete,
            this.barButtonSettingOpen,
            this.barButtonImport,
            this.barSubSave,
            this.barButtonSave,
            this.barButtonSaveAs,
            this.barCheckCalculation,
            this.outputFormatSettingBarItem,
            this.barButtonSettingList});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 26;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1020, 99);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbonControl_ShowCustomizationMenu);
            // 
            // barCheckExtraction
            // 
            this.barCheckExtraction.Caption = "抽出";
            this.barCheckExtraction.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.barCheckExtraction.GroupIndex = 1;
            this.barCheckExtraction.Id = 10;
            this.barCheckExtraction.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckExtraction.ImageOptions.Image")));
            this.barCheckExtraction.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckExtraction.ImageOptions.LargeImage")));
            this.barCheckExtraction.Name = "barCheckExtraction";
            this.barCheckExtraction.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckExtraction_CheckedChanged);
            // 
            // barCheckManualEdit
            // 
            this.barCheckManualEdit.Caption = "手入力/編集";
            this.barCheckManualEdit.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.barCheckManualEdit.GroupIndex = 1;
            this.barCheckManualEdit.Id = 11;
            this.barCheckManualEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckManualEdit.ImageOptions.Image")));
            this.barCheckManualEdit.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckManualEdit.ImageOptions.LargeImage")));
            this.barCheckManualEdit.Name = "barCheckManualEdit";
            this.barCheckManualEdit.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckManualEdit_CheckedChanged);
            // 
            // barCheckCollection
            // 
            this.barCheckCollection.BindableChecked = true;
            this.barCheckCollection.Caption = "収集";
            this.barCheckCollection.Checked = true;
            this.barCheckCollection.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.barCheckCollection.GroupIndex = 1;
            this.barCheckCollection.Id = 12;
            this.barCheckCollection.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckCollection.ImageOptions.Image")));
            this.barCheckCollection.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckCollection.ImageOptions.LargeImage")));
            this.barCheckCollection.Name = "barCheckCollection";
            this.barCheckCollection.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckCollection_CheckedChanged);
            // 
            // barButtonSettinNew
            // 
            this.barButtonSettinNew.Caption = "新規";
            this.barButtonSettinNew.Id = 14;
            this.barButtonSettinNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonSettinNew.ImageOptions.Image")));
            this.barButtonSettinNew.Name = "barButtonSettinNew";
            this.barButtonSettinNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonSettinNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSettinNew_ItemClick);
            // 
            // barButtonSettingDelete
            // 
            this.barButtonSettingDelete.Caption = "削除";
            this.barButtonSettingDelete.Id = 15;
            this.barButtonSettingDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonSettingDelete.ImageOptions.Image")));
            this.barButtonSettingDelete.Name = "barButtonSettingDelete";
            this.barButtonSettingDelete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonSettingDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSettingDelete_ItemClick);
            // 
            // barButtonSettingOpen
            // 
            this.barButtonSettingOpen.Caption = "開く";
            this.barButtonSettingOpen.Id = 18;
            this.barButtonSettingOpen.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonSettingOpen.ImageOptions.Image")));
            this.barButtonSettingOpen.Name = "barButtonSettingOpen";
            this.barButtonSettingOpen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonSettingOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSettingOpen_ItemClick);
            // 
            // barButtonImport
            // 
            this.barButtonImport.Caption = "インポート";
            this.barButtonImport.Enabled = false;
            this.barButtonImport.Id = 37;
            this.barButtonImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonImport.ImageOptions.Image")));
            this.barButtonImport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonImport.ImageOptions.LargeImage")));
            this.barButtonImport.Name = "barButtonImport";
            this.barButtonImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonImport_ItemClick);
            // 
            // barSubSave
            // 
            this.barSubSave.Caption = "保存";
            this.barSubSave.Id = 19;
            this.barSubSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubSave.ImageOptions.Image")));
            this.barSubSave.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSaveAs)});
            this.barSubSave.Name = "barSubSave";
            this.barSubSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // barButtonSave
            // 
            this.barButtonSave.Caption = "上書き保存";
            this.barButtonSave.Enabled = false;
            this.barButtonSave.Id = 20;
            this.barButtonSave.Name = "barButtonSave";
            this.barButtonSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSave_ItemClick);
            // 
            // barButtonSaveAs
            // 
            this.barButtonSaveAs.Caption = "名前を付けて保存";
            this.barButtonSaveAs.Id = 21;
            this.barButtonSaveAs.Name = "barButtonSaveAs";
            this.barButtonSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSaveAs_ItemClick);
            // 
            // barCheckCalculation
            // 
            this.barCheckCalculation.Caption = "演算";
            this.barCheckCalculation.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.barCheckCalculation.GroupIndex = 1;
            this.barCheckCalculation.Id = 22;
            this.barCheckCalculation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckCalculation.ImageOptions.Image")));
            this.barCheckCalculation.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckCalculation.ImageOptions.LargeImage")));
            this.barCheckCalculation.Name = "barCheckCalculation";
            this.barCheckCalculation.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckCalculation_CheckedChanged);
            // 
            // outputFormatSettingBarItem
            // 
            this.outputFormatSettingBarItem.Caption = "書式/出力先";
            this.outputFormatSettingBarItem.Id = 24;
            this.outputFormatSettingBarItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("outputFormatSettingBarItem.ImageOptions.Image")));
            this.outputFormatSettingBarItem.Name = "outputFormatSettingBarItem";
            this.outputFormatSettingBarItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.outputFormatSettingBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.outputSettingBarItem_ItemClick);
            // 
            // barButtonSettingList
            // 
            this.barButtonSettingList.Caption = "設定一覧";
            this.barButtonSettingList.Id = 25;
            this.barButtonSettingList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonSettingList.ImageOptions.Image")));
            this.barButtonSettingList.Name = "barButtonSettingList";
            this.barButtonSettingList.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonSettingList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSettingList_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonDataGroup,
            this.ribbonSettingGroup,
            this.ribbonFileGroup});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonDataGroup
            // 
            this.ribbonDataGroup.ItemLinks.Add(this.barCheckCollection);
            this.ribbonDataGroup.ItemLinks.Add(this.barCheckCalculation);
            this.ribbonDataGroup.ItemLinks.Add(this.barCheckExtraction);
            this.ribbonDataGroup.ItemLinks.Add(this.barCheckManualEdit);
            this.ribbonDataGroup.Name = "ribbonDataGroup";
            this.ribbonDataGroup.ShowCaptionButton = false;
            this.ribbonDataGroup.Text = "データ";
            // 
            // ribbonSettingGroup
            // 
            this.ribbonSettingGroup.ItemLinks.Add(this.barButtonSettinNew);
            this.ribbonSettingGroup.ItemLinks.Add(this.barButtonSettingOpen);
            this.ribbonSettingGroup.ItemLinks.Add(this.barSubSave);
            this.ribbonSettingGroup.ItemLinks.Add(this.barButtonSettingDelete);
            this.ribbonSettingGroup.ItemLinks.Add(this.barButtonSettingList);
            this.ribbonSettingGroup.ItemLinks.Add(this.outputFormatSettingBarItem);
            this.ribbonSettingGroup.Name = "ribbonSettingGroup";
            this.ribbonSettingGroup.ShowCaptionButton = false;
            this.ribbonSettingGroup.Text = "設定";
            this.ribbonSettingGroup.Visible = false;
            // 
            // ribbonFileGroup
            // 
            this.ribbonFileGroup.ItemLinks.Add(this.barButtonExport);
            this.ribbonFileGroup.ItemLinks.Add(this.barButtonImport);
            this.ribbonFileGroup.Name = "ribbonFileGroup";
            this.ribbonFileGroup.ShowCaptionButton = false;
            this.ribbonFileGroup.Text = "ファイル";
            this.ribbonFileGroup.Visible = false;
            // 
            // barButtonExport
            // 
            this.barButtonExport.Caption = "エクスポート";
            this.barButtonExport.Enabled = false;
            this.barButtonExport.Id = 38;
            this.barButtonExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonExport.ImageOptions.Image")));
            this.barButtonExport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonExport.ImageOptions.LargeImage")));
            this.barButtonExport.Name = "barButtonExport";
            this.barButtonExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExport_ItemClick);
            // 
            // collectionLayoutControl
            // 
            this.collectionLayoutControl.AllowCustomization = false;
            this.collectionLayoutControl.Controls.Add(this.collectionFileGrid);
            this.collectionLayoutControl.Controls.Add(this.collectionLowsystemGrid);
            this.collectionLayoutControl.Controls.Add(this.collectionEndTimeLabel);
            this.collectionLayoutControl.Controls.Add(this.collectionStartTimeLabel);
            this.collectionLayoutControl.Controls.Add(this.collectionNamisenLabel);
            this.collectionLayoutControl.Controls.Add(this.collectionButton);
            this.collectionLayoutControl.Controls.Add(this.collectionStartDateEdit);
            this.collectionLayoutControl.Controls.Add(this.collectionEndDateEdit);
            this.collectionLayoutControl.Controls.Add(this.collectionDataCollectButton);
            this.collectionLayoutControl.Controls.Add(this.collectionByPeriodCheckEdit);
            this.collectionLayoutControl.Controls.Add(this.collectionByFileCheckEdit);
            this.collectionLayoutControl.Controls.Add(this.collectionDemandFileGrid);
            this.collectionLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.collectionLayoutControl.Location = new System.Drawing.Point(0, 99);
            this.collectionLayoutControl.Name = "collectionLayoutControl";
            this.collectionLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(590, 192, 826, 752);
            this.collectionLayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.collectionLayoutControl.Root = this.layoutControlGroup1;
            this.collectionLayoutControl.Size = new System.Drawing.Size(1020, 727);
            this.collectionLayoutControl.TabIndex = 1;
            this.collectionLayoutControl.Text = "layoutControl1";
            // 
            // collectionFileGrid
            // 
            this.collectionFileGrid.Location = new System.Drawing.Point(436, 44);
            this.collectionFileGrid.MainView = this.collectionFileGridView;
            this.collectionFileGrid.MenuManager = this.ribbonControl;
            this.collectionFileGrid.Name = "collectionFileGrid";
            this.collectionFileGrid.Size = new System.Drawing.Size(259, 633);
            this.collectionFileGrid.TabIndex = 26;
            this.collectionFileGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.collectionFileGridView});
            this.collectionFileGrid.Resize += new System.EventHandler(this.ControlResize);
            // 
            // collectionFileGridView
            // 
            this.collectionFileGridView.GridControl = this.collectionFileGrid;
            this.collectionFileGridView.Name = "collectionFileGridView";
            this.collectionFileGridView.OptionsCustomization.AllowColumnMoving = false;
            this.collectionFileGridView.OptionsFilter.AllowFilterEditor = false;
            this.collectionFileGridView.OptionsFind.AllowFindPanel = false;
            this.collectionFileGridView.OptionsView.ShowGroupPanel = false;
            this.collectionFileGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.collectionFileGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.FileGridView_RowStyle);
            this.collectionFileGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.FileGridView_CellValueChanging);
            this.collectionFileGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridView_MouseDown);
            // 
            // collectionLowsystemGrid
            // 
            this.collectionLowsystemGrid.Location = new System.Drawing.Point(24, 134);
            this.collectionLowsystemGrid.MainView = this.collectionLowsystemGridView;
            this.collectionLowsystemGrid.MenuManager = this.ribbonControl;
            this.collectionLowsystemGrid.Name = "collectionLowsystemGrid";
            this.collectionLowsystemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.collectionLowsystemGrid.Size = new System.Drawing.Size(372, 284);
            this.collectionLowsystemGrid.TabIndex = 25;
            this.collectionLowsystemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.collectionLowsystemGridView});
            this.collectionLowsystemGrid.Resize += new System.EventHandler(this.ControlResize);
            // 
            // collectionLowsystemGridView
            // 
            this.collectionLowsystemGridView.GridControl = this.collectionLowsystemGrid;
            this.collectionLowsystemGridView.Name = "collectionLowsystemGridView";
            this.collectionLowsystemGridView.OptionsCustomization.AllowColumnMoving = false;
            this.collectionLowsystemGridView.OptionsFilter.AllowFilterEditor = false;
            this.collectionLowsystemGridView.OptionsFind.AllowFindPanel = false;
            this.collectionLowsystemGridView.OptionsView.ShowGroupPanel = false;
            this.collectionLowsystemGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.collectionLowsystemGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.lowsystemListGridView_CellValueChanging);
            this.collectionLowsystemGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridView_MouseDown);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // collectionEndTimeLabel
            // 
            this.collectionEndTimeLabel.Appearance.Options.UseTextOptions = true;
            this.collectionEndTimeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.collectionEndTimeLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.collectionEndTimeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.collectionEndTimeLabel.Location = new System.Drawing.Point(226, 486);
            this.collectionEndTimeLabel.Name = "collectionEndTimeLabel";
            this.collectionEndTimeLabel.Size = new System.Drawing.Size(170, 15);
            this.collectionEndTimeLabel.StyleController = this.collectionLayoutControl;
            this.collectionEndTimeLabel.TabIndex = 20;
            this.collectionEndTimeLabel.Text = "終了";
            // 
            // collectionStartTimeLabel
            // 
            this.collectionStartTimeLabel.Appearance.Options.UseTextOptions = true;
            this.collectionStartTimeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.collectionStartTimeLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.collectionStartTimeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.collectionStartTimeLabel.Location = new System.Drawing.Point(24, 486);
            this.collectionStartTimeLabel.Name = "collectionStartTimeLabel";
            this.collectionStartTimeLabel.Size = new System.Drawing.Size(169, 15);
            this.collectionStartTimeLabel.StyleController = this.collectionLayoutControl;
            this.collectionStartTimeLabel.TabIndex = 19;
            this.collectionStartTimeLabel.Text = "開始";
            // 
            // collectionNamisenLabel
            // 
            this.collectionNamisenLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.collectionNamisenLabel.Appearance.Options.UseTextOptions = true;
            this.collectionNamisenLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.collectionNamisenLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.collectionNamisenLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.collectionNamisenLabel.Location = new System.Drawing.Point(197, 505);
            this.collectionNamisenLabel.Name = "collectionNamisenLabel";
            this.collectionNamisenLabel.Size = new System.Drawing.Size(25, 22);
            this.collectionNamisenLabel.StyleController = this.collectionLayoutControl;
            this.collectionNamisenLabel.TabIndex = 18;
            this.collectionNamisenLabel.Text = "～";
            // 
            // collectionButton
            // 
            this.collectionButton.Enabled = false;
            this.collectionButton.Location = new System.Drawing.Point(272, 693);
            this.collectionButton.Name = "collectionButton";
            this.collectionButton.Size = new System.Drawing.Size(136, 22);
            this.collectionButton.StyleController = this.collectionLayoutControl;
            this.collectionButton.TabIndex = 4;
            this.collectionButton.Click += new System.EventHandler(this.collectionFileListButton_Click);
            // 
            // collectionStartDateEdit
            // 
            this.collectionStartDateEdit.EditValue = null;
            this.collectionStartDateEdit.Location = new System.Drawing.Point(24, 505);
            this.collectionStartDateEdit.MenuManager = this.ribbonControl;
            this.collectionStartDateEdit.Name = "collectionStartDateEdit";
            this.collectionStartDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.collectionStartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.collectionStartDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.collectionStartDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.collectionStartDateEdit.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.collectionStartDateEdit.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.collectionStartDateEdit.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.collectionStartDateEdit.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.collectionStartDateEdit.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.collectionStartDateEdit.Properties.CalendarTimeProperties.EditValueChanged += new System.EventHandler(this.DateEdit_Properties_CalendarTimeProperties_EditValueChanged);
            this.collectionStartDateEdit.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.collectionStartDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.collectionStartDateEdit.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.collectionStartDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.collectionStartDateEdit.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.collectionStartDateEdit.Size = new System.Drawing.Size(169, 22);
            this.collectionStartDateEdit.StyleController = this.collectionLayoutControl;
            this.collectionStartDateEdit.TabIndex = 5;
            this.collectionStartDateEdit.EditValueChanged += new System.EventHandler(this.DateEdit_EditValueChanged);
            // 
            // collectionEndDateEdit
            // 
            this.collectionEndDateEdit.EditValue = null;
            this.collectionEndDateEdit.Location = new System.Drawing.Point(226, 505);
            this.collectionEndDateEdit.MenuManager = this.ribbonControl;
            this.collectionEndDateEdit.Name = "collectionEndDateEdit";
            this.collectionEndDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.collectionEndDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.collectionEndDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.collectionEndDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.collectionEndDateEdit.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.collectionEndDateEdit.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.collectionEndDateEdit.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.collectionEndDateEdit.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.collectionEndDateEdit.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.collectionEndDateEdit.Properties.CalendarTimeProperties.EditValueChanged += new System.EventHandler(this.DateEdit_Properties_CalendarTimeProperties_EditValueChanged);
            this.collectionEndDateEdit.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.collectionEndDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.collectionEndDateEdit.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.collectionEndDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.collectionEndDateEdit.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.collectionEndDateEdit.Size = new System.Drawing.Size(170, 22);
            this.collectionEndDateEdit.StyleController = this.collectionLayoutControl;
            this.collectionEndDateEdit.TabIndex = 6;
            this.collectionEndDateEdit.EditValueChanged += new System.EventHandler(this.DateEdit_EditValueChanged);
            // 
            // collectionDataCollectButton
            // 
            this.collectionDataCollectButton.Enabled = false;
            this.collectionDataCollectButton.Location = new System.Drawing.Point(872, 693);
            this.collectionDataCollectButton.Name = "collectionDataCollectButton";
            this.collectionDataCollectButton.Size = new System.Drawing.Size(136, 22);
            this.collectionDataCollectButton.StyleController = this.collectionLayoutControl;
            this.collectionDataCollectButton.TabIndex = 22;
            this.collectionDataCollectButton.Text = "データ収集";
            this.collectionDataCollectButton.Click += new System.EventHandler(this.collectionDataCollectButton_Click);
            // 
            // collectionByPeriodCheckEdit
            // 
            this.collectionByPeriodCheckEdit.EditValue = true;
            this.collectionByPeriodCheckEdit.Location = new System.Drawing.Point(24, 44);
            this.collectionByPeriodCheckEdit.MenuManager = this.ribbonControl;
            this.collectionByPeriodCheckEdit.Name = "collectionByPeriodCheckEdit";
            this.collectionByPeriodCheckEdit.Properties.Caption = "期間指定";
            this.collectionByPeriodCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.collectionByPeriodCheckEdit.Properties.RadioGroupIndex = 1;
            this.collectionByPeriodCheckEdit.Size = new System.Drawing.Size(372, 19);
            this.collectionByPeriodCheckEdit.StyleController = this.collectionLayoutControl;
            this.collectionByPeriodCheckEdit.TabIndex = 23;
            this.collectionByPeriodCheckEdit.CheckedChanged += new System.EventHandler(this.collectionByPeriodCheckEdit_CheckedChanged);
            // 
            // collectionByFileCheckEdit
            // 
            this.collectionByFileCheckEdit.Location = new System.Drawing.Point(24, 67);
            this.collectionByFileCheckEdit.MenuManager = this.ribbonControl;
            this.collectionByFileCheckEdit.Name = "collectionByFileCheckEdit";
            this.collectionByFileCheckEdit.Properties.Caption = "ファイル選択";
            this.collectionByFileCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.collectionByFileCheckEdit.Properties.RadioGroupIndex = 1;
            this.collectionByFileCheckEdit.Size = new System.Drawing.Size(372, 19);
            this.collectionByFileCheckEdit.StyleController = this.collectionLayoutControl;
            this.collectionByFileCheckEdit.TabIndex = 24;
            this.collectionByFileCheckEdit.TabStop = false;
            this.collectionByFileCheckEdit.CheckedChanged += new System.EventHandler(this.collectionByFileCheckEdit_CheckedChanged);
            // 
            // collectionDemandFileGrid
            // 
            this.collectionDemandFileGrid.Location = new System.Drawing.Point(735, 44);
            this.collectionDemandFileGrid.MainView = this.collectionDemandFileGridView;
            this.collectionDemandFileGrid.MenuManager = this.ribbonControl;
            this.collectionDemandFileGrid.Name = "collectionDemandFileGrid";
            this.collectionDemandFileGrid.Size = new System.Drawing.Size(261, 633);
            this.collectionDemandFileGrid.TabIndex = 28;
            this.collectionDemandFileGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.collectionDemandFileGridView});
            this.collectionDemandFileGrid.Resize += new System.EventHandler(this.ControlResize);
            // 
            // collectionDemandFileGridView
            // 
            this.collectionDemandFileGridView.GridControl = this.collectionDemandFileGrid;
            this.collectionDemandFileGridView.Name = "collectionDemandFileGridView";
            this.collectionDemandFileGridView.OptionsCustomization.AllowColumnMoving = false;
            this.collectionDemandFileGridView.OptionsFilter.AllowFilterEditor = false;
            this.collectionDemandFileGridView.OptionsFind.AllowFindPanel = false;
            this.collectionDemandFileGridView.OptionsView.ShowGroupPanel = false;
            this.collectionDemandFileGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.collectionDemandFileGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.FileGridView_RowStyle);
            this.collectionDemandFileGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridView_MouseDown);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.collectionMethodLayoutGroup,
            this.collectionLowsytemGridLayoutGroup,
            this.layoutControlGroup2,
            this.emptySpaceItem6,
            this.collectionSplitterItem,
            this.collectionGridLayoutGroup,
            this.collectionPeriodLayoutGroup});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1020, 727);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // collectionMethodLayoutGroup
            // 
            this.collectionMethodLayoutGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.collectionMethodLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12});
            this.collectionMethodLayoutGroup.Location = new System.Drawing.Point(0, 0);
            this.collectionMethodLayoutGroup.Name = "collectionMethodLayoutGroup";
            this.collectionMethodLayoutGroup.Size = new System.Drawing.Size(400, 90);
            this.collectionMethodLayoutGroup.Text = "収集ファイルの指定方法を選択してください。";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.collectionByPeriodCheckEdit;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(376, 23);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.collectionByFileCheckEdit;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(376, 23);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // collectionLowsytemGridLayoutGroup
            // 
            this.collectionLowsytemGridLayoutGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.collectionLowsytemGridLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.emptySpaceItem10});
            this.collectionLowsytemGridLayoutGroup.Location = new System.Drawing.Point(0, 90);
            this.collectionLowsytemGridLayoutGroup.Name = "collectionLowsytemGridLayoutGroup";
            this.collectionLowsytemGridLayoutGroup.Size = new System.Drawing.Size(400, 352);
            this.collectionLowsytemGridLayoutGroup.Text = "下位システムを選択してください。";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.collectionLowsystemGrid;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(376, 288);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 288);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(376, 20);
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 681);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(400, 26);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(260, 26);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.collectionButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(260, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(140, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(140, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(140, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 531);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(326, 1);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(400, 150);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // collectionSplitterItem
            // 
            this.collectionSplitterItem.AllowHotTrack = true;
            this.collectionSplitterItem.Location = new System.Drawing.Point(400, 0);
            this.collectionSplitterItem.Name = "collectionSplitterItem";
            this.collectionSplitterItem.Size = new System.Drawing.Size(12, 707);
            // 
            // collectionGridLayoutGroup
            // 
            this.collectionGridLayoutGroup.GroupBordersVisible = false;
            this.collectionGridLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.collectionFileGridLayoutGroup,
            this.collectionSplitterInGrids,
            this.collectionDemandFileGridLayoutGroup,
            this.collectionStartButtonLayoutGroup});
            this.collectionGridLayoutGroup.Location = new System.Drawing.Point(412, 0);
            this.collectionGridLayoutGroup.Name = "collectionGridLayoutGroup";
            this.collectionGridLayoutGroup.Size = new System.Drawing.Size(588, 707);
            // 
            // collectionFileGridLayoutGroup
            // 
            this.collectionFileGridLayoutGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.collectionFileGridLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.collectionFileGridLayoutItem});
            this.collectionFileGridLayoutGroup.Location = new System.Drawing.Point(0, 0);
            this.collectionFileGridLayoutGroup.Name = "collectionFileGridLayoutGroup";
            this.collectionFileGridLayoutGroup.Size = new System.Drawing.Size(287, 681);
            this.collectionFileGridLayoutGroup.Text = "収集元データファイル";
            // 
            // collectionFileGridLayoutItem
            // 
            this.collectionFileGridLayoutItem.Control = this.collectionFileGrid;
            this.collectionFileGridLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.collectionFileGridLayoutItem.Name = "collectionFileGridLayoutItem";
            this.collectionFileGridLayoutItem.Size = new System.Drawing.Size(263, 637);
            this.collectionFileGridLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.collectionFileGridLayoutItem.TextVisible = false;
            // 
            // collectionSplitterInGrids
            // 
            this.collectionSplitterInGrids.AllowHotTrack = true;
            this.collectionSplitterInGrids.Location = new System.Drawing.Point(287, 0);
            this.collectionSplitterInGrids.Name = "collectionSplitterInGrids";
            this.collectionSplitterInGrids.Size = new System.Drawing.Size(12, 681);
            // 
            // collectionDemandFileGridLayoutGroup
            // 
            this.collectionDemandFileGridLayoutGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.collectionDemandFileGridLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.collectionDemandFileGridLayoutItem});
            this.collectionDemandFileGridLayoutGroup.Location = new System.Drawing.Point(299, 0);
            this.collectionDemandFileGridLayoutGroup.Name = "collectionDemandFileGridLayoutGroup";
            this.collectionDemandFileGridLayoutGroup.Size = new System.Drawing.Size(289, 681);
            this.collectionDemandFileGridLayoutGroup.Text = "収集元デマンドデータファイル";
            // 
            // collectionDemandFileGridLayoutItem
            // 
            this.collectionDemandFileGridLayoutItem.Control = this.collectionDemandFileGrid;
            this.collectionDemandFileGridLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.collectionDemandFileGridLayoutItem.Name = "collectionDemandFileGridLayoutItem";
            this.collectionDemandFileGridLayoutItem.Size = new System.Drawing.Size(265, 637);
            this.collectionDemandFileGridLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.collectionDemandFileGridLayoutItem.TextVisible = false;
            // 
            // collectionStartButtonLayoutGroup
            // 
            this.collectionStartButtonLayoutGroup.GroupBordersVisible = false;
            this.collectionStartButtonLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.collectionStartButtonLayoutItem});
            this.collectionStartButtonLayoutGroup.Location = new System.Drawing.Point(0, 681);
            this.collectionStartButtonLayoutGroup.Name = "collectionStartButtonLayoutGroup";
            this.collectionStartButtonLayoutGroup.Size = new System.Drawing.Size(588, 26);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(448, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // collectionStartButtonLayoutItem
            // 
            this.collectionStartButtonLayoutItem.Control = this.collectionDataCollectButton;
            this.collectionStartButtonLayoutItem.Location = new System.Drawing.Point(448, 0);
            this.collectionStartButtonLayoutItem.MaxSize = new System.Drawing.Size(140, 26);
            this.collectionStartButtonLayoutItem.MinSize = new System.Drawing.Size(140, 26);
            this.collectionStartButtonLayoutItem.Name = "collectionStartButtonLayoutItem";
            this.collectionStartButtonLayoutItem.Size = new System.Drawing.Size(140, 26);
            this.collectionStartButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.collectionStartButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.collectionStartButtonLayoutItem.TextVisible = false;
            // 
            // collectionPeriodLayoutGroup
            // 
            this.collectionPeriodLayoutGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.collectionPeriodLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.collectionStartTimePeriodLayoutControlItem,
            this.collectionEndTimePeriodLayoutControlItem,
            this.collectionTildeLayoutControlItem,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem1});
            this.collectionPeriodLayoutGroup.Location = new System.Drawing.Point(0, 442);
            this.collectionPeriodLayoutGroup.Name = "collectionPeriodLayoutGroup";
            this.collectionPeriodLayoutGroup.Size = new System.Drawing.Size(400, 89);
            this.collectionPeriodLayoutGroup.Text = "期間を選択してください。";
            // 
            // collectionStartTimePeriodLayoutControlItem
            // 
            this.collectionStartTimePeriodLayoutControlItem.BestFitWeight = 49;
            this.collectionStartTimePeriodLayoutControlItem.Control = this.collectionStartDateEdit;
            this.collectionStartTimePeriodLayoutControlItem.Location = new System.Drawing.Point(0, 19);
            this.collectionStartTimePeriodLayoutControlItem.Name = "collectionStartTimePeriodLayoutControlItem";
            this.collectionStartTimePeriodLayoutControlItem.Size = new System.Drawing.Size(173, 26);
            this.collectionStartTimePeriodLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.collectionStartTimePeriodLayoutControlItem.TextVisible = false;
            // 
            // collectionEndTimePeriodLayoutControlItem
            // 
            this.collectionEndTimePeriodLayoutControlItem.BestFitWeight = 49;
            this.collectionEndTimePeriodLayoutControlItem.Control = this.collectionEndDateEdit;
            this.collectionEndTimePeriodLayoutControlItem.Location = new System.Drawing.Point(202, 19);
            this.collectionEndTimePeriodLayoutControlItem.Name = "collectionEndTimePeriodLayoutControlItem";
            this.collectionEndTimePeriodLayoutControlItem.Size = new System.Drawing.Size(174, 26);
            this.collectionEndTimePeriodLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.collectionEndTimePeriodLayoutControlItem.TextVisible = false;
            // 
            // collectionTildeLayoutControlItem
            // 
            this.collectionTildeLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.collectionTildeLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.collectionTildeLayoutControlItem.AppearanceItemCaption.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.collectionTildeLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.collectionTildeLayoutControlItem.BestFitWeight = 2;
            this.collectionTildeLayoutControlItem.Control = this.collectionNamisenLabel;
            this.collectionTildeLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.collectionTildeLayoutControlItem.Location = new System.Drawing.Point(173, 19);
            this.collectionTildeLayoutControlItem.MinSize = new System.Drawing.Size(DEFAULT_TILDE_WIDTH, 1);
            this.collectionTildeLayoutControlItem.Name = "collectionTildeLayoutControlItem";
            this.collectionTildeLayoutControlItem.Size = new System.Drawing.Size(29, 26);
            this.collectionTildeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.collectionTildeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.collectionTildeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.collectionTildeLayoutControlItem.TextToControlDistance = 0;
            this.collectionTildeLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.BestFitWeight = 49;
            this.layoutControlItem6.Control = this.collectionStartTimeLabel;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(173, 19);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.BestFitWeight = 49;
            this.layoutControlItem7.Control = this.collectionEndTimeLabel;
            this.layoutControlItem7.Location = new System.Drawing.Point(202, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(174, 19);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.BestFitWeight = 2;
            this.emptySpaceItem1.Location = new System.Drawing.Point(173, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(29, 19);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // extractionLayoutControl
            // 
            this.extractionLayoutControl.AllowCustomization = false;
            this.extractionLayoutControl.Controls.Add(this.extractionPointTreeList);
            this.extractionLayoutControl.Controls.Add(this.pointTreeDataComboBox);
            this.extractionLayoutControl.Controls.Add(this.extractionIntervalComboBox);
            this.extractionLayoutControl.Controls.Add(this.multiFunctionButton);
            this.extractionLayoutControl.Controls.Add(this.extractionStartDateEdit);
            this.extractionLayoutControl.Controls.Add(this.extractionEndDateEdit);
            this.extractionLayoutControl.Controls.Add(this.extractionNamisenLabel);
            this.extractionLayoutControl.Controls.Add(this.extractionStartTimeLabel);
            this.extractionLayoutControl.Controls.Add(this.extractionEndTimeLabel);
            this.extractionLayoutControl.Controls.Add(this.dataOutputButton);
            this.extractionLayoutControl.Controls.Add(this.extractionGroupTreeList);
            this.extractionLayoutControl.Controls.Add(this.extractionDataGrid);
            this.extractionLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extractionLayoutControl.Location = new System.Drawing.Point(0, 99);
            this.extractionLayoutControl.Name = "extractionLayoutControl";
            this.extractionLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(837, 346, 960, 633);
            this.extractionLayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.extractionLayoutControl.Root = this.Root;
            this.extractionLayoutControl.Size = new System.Drawing.Size(1020, 727);
            this.extractionLayoutControl.TabIndex = 24;
            this.extractionLayoutControl.Text = "layoutControl2";
            this.extractionLayoutControl.Visible = false;
            // 
            // extractionPointTreeList
            // 
            this.extractionPointTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extractionPointTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.extractionPointTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn,
            this.typeColumn,
            this.unitColumn});
            this.extractionPointTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.extractionPointTreeList.CustomizationFormBounds = new System.Drawing.Rectangle(774, 486, 260, 242);
            this.extractionPointTreeList.Location = new System.Drawing.Point(24, 70);
            this.extractionPointTreeList.MinWidth = 23;
            this.extractionPointTreeList.Name = "extractionPointTreeList";
            this.extractionPointTreeList.OptionsCustomization.AllowBandMoving = false;
            this.extractionPointTreeList.OptionsFilter.AllowFilterEditor = false;
            this.extractionPointTreeList.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.extractionPointTreeList.OptionsFind.AllowFindPanel = false;
            this.extractionPointTreeList.OptionsMenu.EnableColumnMenu = false;
            this.extractionPointTreeList.OptionsPrint.AutoWidth = false;
            this.extractionPointTreeList.OptionsSelection.MultiSelect = true;
            this.extractionPointTreeList.OptionsView.AutoWidth = false;
            this.extractionPointTreeList.OptionsView.BestFitMode = DevExpress.XtraTreeList.TreeListBestFitMode.Smart;
            this.extractionPointTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.extractionPointTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.extractionPointTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.extractionPointTreeList.OptionsView.ShowHorzLines = false;
            this.extractionPointTreeList.OptionsView.ShowIndicator = false;
            this.extractionPointTreeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.extractionPointTreeList.OptionsView.ShowVertLines = false;
            this.extractionPointTreeList.Size = new System.Drawing.Size(372, 207);
            this.extractionPointTreeList.TabIndex = 39;
            this.extractionPointTreeList.TreeLevelWidth = 21;
            this.extractionPointTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.extractionPointTreeList_AfterCheckNode);
            this.extractionPointTreeList.DataSourceChanged += new System.EventHandler(this.extractionPointTreeList_DataSourceChanged);
            this.extractionPointTreeList.Resize += new System.EventHandler(this.ControlResize);
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "計測点";
            this.nameColumn.FieldName = "DISPNAME";
            this.nameColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.nameColumn.MinWidth = 23;
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowEdit = false;
            this.nameColumn.OptionsColumn.AllowFocus = false;
            this.nameColumn.OptionsColumn.AllowMove = false;
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 0;
            this.nameColumn.Width = 146;
            // 
            // typeColumn
            // 
            this.typeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.typeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.typeColumn.Caption = "計測種別";
            this.typeColumn.FieldName = "point_type";
            this.typeColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.OptionsColumn.AllowFocus = false;
            this.typeColumn.OptionsColumn.AllowMove = false;
            this.typeColumn.Visible = true;
            this.typeColumn.VisibleIndex = 1;
            // 
            // unitColumn
            // 
            this.unitColumn.Caption = "計測点単位";
            this.unitColumn.FieldName = "point_unit";
            this.unitColumn.Name = "unitColumn";
            this.unitColumn.OptionsColumn.AllowFocus = false;
            this.unitColumn.OptionsColumn.AllowMove = false;
            this.unitColumn.Visible = true;
            this.unitColumn.VisibleIndex = 2;
            // 
            // pointTreeDataComboBox
            // 
            this.pointTreeDataComboBox.Location = new System.Drawing.Point(24, 44);
            this.pointTreeDataComboBox.MenuManager = this.ribbonControl;
            this.pointTreeDataComboBox.Name = "pointTreeDataComboBox";
            this.pointTreeDataComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pointTreeDataComboBox.Properties.Items.AddRange(new object[] {
            "全計測点",
            "計測点モデル"});
            this.pointTreeDataComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.pointTreeDataComboBox.Size = new System.Drawing.Size(372, 22);
            this.pointTreeDataComboBox.StyleController = this.extractionLayoutControl;
            this.pointTreeDataComboBox.TabIndex = 38;
            this.pointTreeDataComboBox.SelectedIndexChanged += new System.EventHandler(this.pointTreeDataComboBox_SelectedIndexChanged);
            // 
            // extractionIntervalComboBox
            // 
            this.extractionIntervalComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extractionIntervalComboBox.Location = new System.Drawing.Point(24, 538);
            this.extractionIntervalComboBox.Name = "extractionIntervalComboBox";
            this.extractionIntervalComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.extractionIntervalComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.extractionIntervalComboBox.Size = new System.Drawing.Size(372, 22);
            this.extractionIntervalComboBox.StyleController = this.extractionLayoutControl;
            this.extractionIntervalComboBox.TabIndex = 21;
            this.extractionIntervalComboBox.SelectedIndexChanged += new System.EventHandler(this.intervalComboBox_SelectedIndexChanged);
            // 
            // multiFunctionButton
            // 
            this.multiFunctionButton.Location = new System.Drawing.Point(272, 693);
            this.multiFunctionButton.Name = "multiFunctionButton";
            this.multiFunctionButton.Size = new System.Drawing.Size(136, 22);
            this.multiFunctionButton.StyleController = this.extractionLayoutControl;
            this.multiFunctionButton.TabIndex = 4;
            this.multiFunctionButton.Text = "抽出";
            this.multiFunctionButton.Click += new System.EventHandler(this.extractionButton_Click);
            // 
            // extractionStartDateEdit
            // 
            this.extractionStartDateEdit.EditValue = null;
            this.extractionStartDateEdit.Location = new System.Drawing.Point(24, 627);
            this.extractionStartDateEdit.Name = "extractionStartDateEdit";
            this.extractionStartDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.extractionStartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.extractionStartDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.extractionStartDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.extractionStartDateEdit.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.extractionStartDateEdit.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.extractionStartDateEdit.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.extractionStartDateEdit.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.extractionStartDateEdit.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.extractionStartDateEdit.Properties.CalendarTimeProperties.EditValueChanged += new System.EventHandler(this.DateEdit_Properties_CalendarTimeProperties_EditValueChanged);
            this.extractionStartDateEdit.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.extractionStartDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.extractionStartDateEdit.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.extractionStartDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.extractionStartDateEdit.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.extractionStartDateEdit.Size = new System.Drawing.Size(171, 22);
            this.extractionStartDateEdit.StyleController = this.extractionLayoutControl;
            this.extractionStartDateEdit.TabIndex = 5;
            this.extractionStartDateEdit.EditValueChanged += new System.EventHandler(this.DateEdit_EditValueChanged);
            // 
            // extractionEndDateEdit
            // 
            this.extractionEndDateEdit.EditValue = null;
            this.extractionEndDateEdit.Location = new System.Drawing.Point(227, 627);
            this.extractionEndDateEdit.Name = "extractionEndDateEdit";
            this.extractionEndDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.extractionEndDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.extractionEndDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.extractionEndDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.extractionEndDateEdit.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.extractionEndDateEdit.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.extractionEndDateEdit.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.extractionEndDateEdit.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.extractionEndDateEdit.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.extractionEndDateEdit.Properties.CalendarTimeProperties.EditValueChanged += new System.EventHandler(this.DateEdit_Properties_CalendarTimeProperties_EditValueChanged);
            this.extractionEndDateEdit.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.extractionEndDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.extractionEndDateEdit.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.extractionEndDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.extractionEndDateEdit.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.extractionEndDateEdit.Size = new System.Drawing.Size(169, 22);
            this.extractionEndDateEdit.StyleController = this.extractionLayoutControl;
            this.extractionEndDateEdit.TabIndex = 6;
            this.extractionEndDateEdit.EditValueChanged += new System.EventHandler(this.DateEdit_EditValueChanged);
            // 
            // extractionNamisenLabel
            // 
            this.extractionNamisenLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extractionNamisenLabel.Appearance.Options.UseTextOptions = true;
            this.extractionNamisenLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.extractionNamisenLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.extractionNamisenLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.extractionNamisenLabel.Location = new System.Drawing.Point(199, 627);
            this.extractionNamisenLabel.Name = "extractionNamisenLabel";
            this.extractionNamisenLabel.Size = new System.Drawing.Size(24, 22);
            this.extractionNamisenLabel.StyleController = this.extractionLayoutControl;
            this.extractionNamisenLabel.TabIndex = 18;
            this.extractionNamisenLabel.Text = "～";
            // 
            // extractionStartTimeLabel
            // 
            this.extractionStartTimeLabel.Appearance.Options.UseTextOptions = true;
            this.extractionStartTimeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.extractionStartTimeLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.extractionStartTimeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.extractionStartTimeLabel.Location = new System.Drawing.Point(24, 608);
            this.extractionStartTimeLabel.Name = "extractionStartTimeLabel";
            this.extractionStartTimeLabel.Size = new System.Drawing.Size(171, 15);
            this.extractionStartTimeLabel.StyleController = this.extractionLayoutControl;
            this.extractionStartTimeLabel.TabIndex = 19;
            this.extractionStartTimeLabel.Text = "開始";
            // 
            // extractionEndTimeLabel
            // 
            this.extractionEndTimeLabel.Appearance.Options.UseTextOptions = true;
            this.extractionEndTimeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.extractionEndTimeLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.extractionEndTimeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.extractionEndTimeLabel.Location = new System.Drawing.Point(227, 608);
            this.extractionEndTimeLabel.Name = "extractionEndTimeLabel";
            this.extractionEndTimeLabel.Size = new System.Drawing.Size(169, 15);
            this.extractionEndTimeLabel.StyleController = this.extractionLayoutControl;
            this.extractionEndTimeLabel.TabIndex = 20;
            this.extractionEndTimeLabel.Text = "終了";
            // 
            // dataOutputButton
            // 
            this.dataOutputButton.Enabled = false;
            this.dataOutputButton.Location = new System.Drawing.Point(872, 693);
            this.dataOutputButton.Name = "dataOutputButton";
            this.dataOutputButton.Size = new System.Drawing.Size(136, 22);
            this.dataOutputButton.StyleController = this.extractionLayoutControl;
            this.dataOutputButton.TabIndex = 40;
            this.dataOutputButton.Text = "データ出力";
            this.dataOutputButton.Click += new System.EventHandler(this.dataOutputOrRegistButton_Click);
            // 
            // extractionGroupTreeList
            // 
            this.extractionGroupTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extractionGroupTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.extractionGroupTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.groupNameColumn,
            this.groupTypeColumn,
            this.groupUnitColumn});
            this.extractionGroupTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.extractionGroupTreeList.CustomizationFormBounds = new System.Drawing.Rectangle(774, 486, 260, 242);
            this.extractionGroupTreeList.Location = new System.Drawing.Point(24, 281);
            this.extractionGroupTreeList.MinWidth = 23;
            this.extractionGroupTreeList.Name = "extractionGroupTreeList";
            this.extractionGroupTreeList.OptionsCustomization.AllowBandMoving = false;
            this.extractionGroupTreeList.OptionsFilter.AllowFilterEditor = false;
            this.extractionGroupTreeList.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.extractionGroupTreeList.OptionsFind.AllowFindPanel = false;
            this.extractionGroupTreeList.OptionsMenu.EnableColumnMenu = false;
            this.extractionGroupTreeList.OptionsPrint.AutoWidth = false;
            this.extractionGroupTreeList.OptionsSelection.MultiSelect = true;
            this.extractionGroupTreeList.OptionsView.AutoWidth = false;
            this.extractionGroupTreeList.OptionsView.BestFitMode = DevExpress.XtraTreeList.TreeListBestFitMode.Smart;
            this.extractionGroupTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.extractionGroupTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.extractionGroupTreeList.OptionsView.RootCheckBoxStyle = DevExpress.XtraTreeList.NodeCheckBoxStyle.Check;
            this.extractionGroupTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.extractionGroupTreeList.OptionsView.ShowHorzLines = false;
            this.extractionGroupTreeList.OptionsView.ShowIndicator = false;
            this.extractionGroupTreeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.extractionGroupTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.extractionGroupTreeList.OptionsView.ShowVertLines = false;
            this.extractionGroupTreeList.Size = new System.Drawing.Size(372, 209);
            this.extractionGroupTreeList.TabIndex = 39;
            this.extractionGroupTreeList.TreeLevelWidth = 21;
            this.extractionGroupTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.groupTreeList_AfterCheckNode);
            this.extractionGroupTreeList.DataSourceChanged += new System.EventHandler(this.extractionGroupTreeList_DataSourceChanged);
            this.extractionGroupTreeList.Resize += new System.EventHandler(this.ControlResize);
            // 
            // groupNameColumn
            // 
            this.groupNameColumn.Caption = "計測点";
            this.groupNameColumn.FieldName = "DISPNAME";
            this.groupNameColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.groupNameColumn.MinWidth = 23;
            this.groupNameColumn.Name = "groupNameColumn";
            this.groupNameColumn.OptionsColumn.AllowEdit = false;
            this.groupNameColumn.OptionsColumn.AllowFocus = false;
            this.groupNameColumn.OptionsColumn.AllowMove = false;
            this.groupNameColumn.Visible = true;
            this.groupNameColumn.VisibleIndex = 0;
            this.groupNameColumn.Width = 146;
            // 
            // groupTypeColumn
            // 
            this.groupTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.groupTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.groupTypeColumn.Caption = "計測種別";
            this.groupTypeColumn.FieldName = "point_type";
            this.groupTypeColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.groupTypeColumn.Name = "groupTypeColumn";
            this.groupTypeColumn.OptionsColumn.AllowFocus = false;
            this.groupTypeColumn.OptionsColumn.AllowMove = false;
            this.groupTypeColumn.Visible = true;
            this.groupTypeColumn.VisibleIndex = 1;
            // 
            // groupUnitColumn
            // 
            this.groupUnitColumn.Caption = "計測点単位";
            this.groupUnitColumn.FieldName = "point_unit";
            this.groupUnitColumn.Name = "groupUnitColumn";
            this.groupUnitColumn.OptionsColumn.AllowFocus = false;
            this.groupUnitColumn.OptionsColumn.AllowMove = false;
            this.groupUnitColumn.Visible = true;
            this.groupUnitColumn.VisibleIndex = 2;
            // 
            // extractionDataGrid
            // 
            this.extractionDataGrid.Location = new System.Drawing.Point(424, 12);
            this.extractionDataGrid.MainView = this.extractionDataGridView;
            this.extractionDataGrid.MenuManager = this.ribbonControl;
            this.extractionDataGrid.Name = "extractionDataGrid";
            this.extractionDataGrid.Size = new System.Drawing.Size(584, 677);
            this.extractionDataGrid.TabIndex = 41;
            this.extractionDataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.extractionDataGridView});
            this.extractionDataGrid.Resize += new System.EventHandler(this.ControlResize);
            // 
            // extractionDataGridView
            // 
            this.extractionDataGridView.GridControl = this.extractionDataGrid;
            this.extractionDataGridView.Name = "extractionDataGridView";
            this.extractionDataGridView.OptionsCustomization.AllowColumnMoving = false;
            this.extractionDataGridView.OptionsFilter.AllowFilterEditor = false;
            this.extractionDataGridView.OptionsFind.AllowFindPanel = false;
            this.extractionDataGridView.OptionsMenu.EnableColumnMenu = false;
            this.extractionDataGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.extractionDataGridView.OptionsView.ShowGroupPanel = false;
            this.extractionDataGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.extractionDataGridView_ValidatingEditor);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.extractionPointTreeLayoutGroup,
            this.layoutControlItem10,
            this.extractionSplitterItem,
            this.emptySpaceItem7,
            this.extractionPeriodLayoutGroup,
            this.emptySpaceItem9,
            this.extractionIntervalLayoutGroup,
            this.layoutControlGroup9,
            this.extractionDataGridLayout});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1020, 727);
            this.Root.TextVisible = false;
            // 
            // extractionPointTreeLayoutGroup
            // 
            this.extractionPointTreeLayoutGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.extractionPointTreeLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.pointTreeDataComboLayoutItem,
            this.extractionPoint,
            this.groupTree});
            this.extractionPointTreeLayoutGroup.Location = new System.Drawing.Point(0, 0);
            this.extractionPointTreeLayoutGroup.Name = "extractionPointTreeLayoutGroup";
            this.extractionPointTreeLayoutGroup.Size = new System.Drawing.Size(400, 494);
            this.extractionPointTreeLayoutGroup.Text = "計測点を選択してください。";
            // 
            // pointTreeDataComboLayoutItem
            // 
            this.pointTreeDataComboLayoutItem.Control = this.pointTreeDataComboBox;
            this.pointTreeDataComboLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.pointTreeDataComboLayoutItem.Name = "pointOrGroupSelectComboLayoutItem";
            this.pointTreeDataComboLayoutItem.Size = new System.Drawing.Size(376, 26);
            this.pointTreeDataComboLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.pointTreeDataComboLayoutItem.TextVisible = false;
            // 
            // extractionPoint
            // 
            this.extractionPoint.Control = this.extractionPointTreeList;
            this.extractionPoint.Location = new System.Drawing.Point(0, 26);
            this.extractionPoint.Name = "extractionPoint";
            this.extractionPoint.Size = new System.Drawing.Size(376, 211);
            this.extractionPoint.TextSize = new System.Drawing.Size(0, 0);
            this.extractionPoint.TextVisible = false;
            // 
            // groupTree
            // 
            this.groupTree.Control = this.extractionGroupTreeList;
            this.groupTree.CustomizationFormText = "layoutControlItem20";
            this.groupTree.Location = new System.Drawing.Point(0, 237);
            this.groupTree.Name = "groupTree";
            this.groupTree.Size = new System.Drawing.Size(376, 213);
            this.groupTree.Text = "layoutControlItem20";
            this.groupTree.TextSize = new System.Drawing.Size(0, 0);
            this.groupTree.TextVisible = false;
            this.groupTree.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.multiFunctionButton;
            this.layoutControlItem10.Location = new System.Drawing.Point(260, 681);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(140, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(140, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(140, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // extractionSplitterItem
            // 
            this.extractionSplitterItem.AllowHotTrack = true;
            this.extractionSplitterItem.Location = new System.Drawing.Point(400, 0);
            this.extractionSplitterItem.Name = "extractionSplitterItem";
            this.extractionSplitterItem.Size = new System.Drawing.Size(12, 707);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 681);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(260, 26);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // extractionPeriodLayoutGroup
            // 
            this.extractionPeriodLayoutGroup.CustomizationFormText = "期間を選択してください。";
            this.extractionPeriodLayoutGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.extractionPeriodLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.startTimePeriodLayoutControlItem,
            this.endTimePeriodLayoutControlItem,
            this.tildeLayoutControlItem,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.emptySpaceItem8});
            this.extractionPeriodLayoutGroup.Location = new System.Drawing.Point(0, 564);
            this.extractionPeriodLayoutGroup.Name = "extractionPeriodLayoutGroup";
            this.extractionPeriodLayoutGroup.Size = new System.Drawing.Size(400, 89);
            this.extractionPeriodLayoutGroup.Text = "期間を選択してください。";
            // 
            // startTimePeriodLayoutControlItem
            // 
            this.startTimePeriodLayoutControlItem.Control = this.extractionStartDateEdit;
            this.startTimePeriodLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.startTimePeriodLayoutControlItem.Location = new System.Drawing.Point(0, 19);
            this.startTimePeriodLayoutControlItem.Name = "startTimePeriodLayoutControlItem";
            this.startTimePeriodLayoutControlItem.Size = new System.Drawing.Size(175, 26);
            this.startTimePeriodLayoutControlItem.Text = "layoutControlItem2";
            this.startTimePeriodLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.startTimePeriodLayoutControlItem.TextVisible = false;
            // 
            // endTimePeriodLayoutControlItem
            // 
            this.endTimePeriodLayoutControlItem.Control = this.extractionEndDateEdit;
            this.endTimePeriodLayoutControlItem.CustomizationFormText = "layoutControlItem3";
            this.endTimePeriodLayoutControlItem.Location = new System.Drawing.Point(203, 19);
            this.endTimePeriodLayoutControlItem.Name = "endTimePeriodLayoutControlItem";
            this.endTimePeriodLayoutControlItem.Size = new System.Drawing.Size(173, 26);
            this.endTimePeriodLayoutControlItem.Text = "layoutControlItem3";
            this.endTimePeriodLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.endTimePeriodLayoutControlItem.TextVisible = false;
            // 
            // tildeLayoutControlItem
            // 
            this.tildeLayoutControlItem.Control = this.extractionNamisenLabel;
            this.tildeLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.tildeLayoutControlItem.CustomizationFormText = "layoutControlItem5";
            this.tildeLayoutControlItem.Location = new System.Drawing.Point(175, 19);
            this.tildeLayoutControlItem.MinSize = new System.Drawing.Size(DEFAULT_TILDE_WIDTH, 1);
            this.tildeLayoutControlItem.Name = "tildeLayoutControlItem";
            this.tildeLayoutControlItem.Size = new System.Drawing.Size(28, 26);
            this.tildeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.tildeLayoutControlItem.Text = "layoutControlItem5";
            this.tildeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.tildeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.tildeLayoutControlItem.TextToControlDistance = 0;
            this.tildeLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.extractionStartTimeLabel;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(175, 19);
            this.layoutControlItem16.Text = "layoutControlItem6";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.extractionEndTimeLabel;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem17.Location = new System.Drawing.Point(203, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(173, 19);
            this.layoutControlItem17.Text = "layoutControlItem7";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem8.Location = new System.Drawing.Point(175, 0);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(28, 19);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.Text = "emptySpaceItem1";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 653);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(326, 1);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(400, 28);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // extractionIntervalLayoutGroup
            // 
            this.extractionIntervalLayoutGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.extractionIntervalLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18});
            this.extractionIntervalLayoutGroup.Location = new System.Drawing.Point(0, 494);
            this.extractionIntervalLayoutGroup.Name = "extractionIntervalLayoutGroup";
            this.extractionIntervalLayoutGroup.Size = new System.Drawing.Size(400, 70);
            this.extractionIntervalLayoutGroup.Text = "出力データ周期を選択してください。";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.extractionIntervalComboBox;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(376, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.GroupBordersVisible = false;
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem4,
            this.dataOutputButtonLayout});
            this.layoutControlGroup9.Location = new System.Drawing.Point(412, 681);
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup9.Size = new System.Drawing.Size(588, 26);
            this.layoutControlGroup9.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(448, 26);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // dataOutputButtonLayout
            // 
            this.dataOutputButtonLayout.Control = this.dataOutputButton;
            this.dataOutputButtonLayout.Location = new System.Drawing.Point(448, 0);
            this.dataOutputButtonLayout.MaxSize = new System.Drawing.Size(140, 26);
            this.dataOutputButtonLayout.MinSize = new System.Drawing.Size(140, 26);
            this.dataOutputButtonLayout.Name = "dataOutputButtonLayout";
            this.dataOutputButtonLayout.Size = new System.Drawing.Size(140, 26);
            this.dataOutputButtonLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.dataOutputButtonLayout.TextSize = new System.Drawing.Size(0, 0);
            this.dataOutputButtonLayout.TextVisible = false;
            // 
            // extractionDataGridLayout
            // 
            this.extractionDataGridLayout.Control = this.extractionDataGrid;
            this.extractionDataGridLayout.Location = new System.Drawing.Point(412, 0);
            this.extractionDataGridLayout.Name = "extractionDataGridLayout";
            this.extractionDataGridLayout.Size = new System.Drawing.Size(588, 681);
            this.extractionDataGridLayout.TextSize = new System.Drawing.Size(0, 0);
            this.extractionDataGridLayout.TextVisible = false;
            // 
            // exportXlsxDialog
            // 
            this.exportXlsxDialog.DefaultExt = "xlsx";
            // 
            // DataManagementView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.extractionLayoutControl);
            this.Controls.Add(this.collectionLayoutControl);
            this.Controls.Add(this.ribbonControl);
            this.Name = "DataManagementView";
            this.Size = new System.Drawing.Size(1020, 826);
            this.Load += new System.EventHandler(this.DataManagementView_Load);
            this.Resize += new System.EventHandler(this.DataView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionLayoutControl)).EndInit();
            this.collectionLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collectionFileGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionFileGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionLowsystemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionLowsystemGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionStartDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionStartDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionEndDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionEndDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionByPeriodCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionByFileCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDemandFileGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDemandFileGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionMethodLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionLowsytemGridLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionSplitterItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionGridLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionFileGridLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionFileGridLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionSplitterInGrids)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDemandFileGridLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDemandFileGridLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionStartButtonLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionStartButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionPeriodLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionStartTimePeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionEndTimePeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionTildeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionLayoutControl)).EndInit();
            this.extractionLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extractionPointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointTreeDataComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionIntervalComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionStartDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionStartDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionEndDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionEndDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionGroupTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionPointTreeLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointTreeDataComboLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionSplitterItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionPeriodLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimePeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endTimePeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tildeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionIntervalLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOutputButtonLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extractionDataGridLayout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonProjectGroup;
    }
}
